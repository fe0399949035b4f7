"""Stand-in des boîtiers série (stubs/serial) : partie commune des simulateurs.

Un simulateur lance socat, qui crée une paire de pseudo-terminaux : le bout du programme est
lié à /dev/ttyUSBn (--port), l'autre bout est lu ici. Il répond aux commandes que le pilote
du boîtier envoie (../../../shared/SERIAL.md, vérifié dans InterfaceMOrphy.cs, miniCAPTO.cs,
InterfaceORPHYLAB.cs, Detection/rBase.cs) et se tait sur tout le reste.
Chaque voie EA0, EA1, ... porte un signal connu : offset + amplitude * sin(2 pi f t), en volts,
donné par --sinus ; les valeurs sont calculées à l'instant lu (multimètre) ou à l'indice x
période demandés par la commande d'acquisition.
"""
import argparse
import math
import os
import signal
import struct
import subprocess
import sys
import threading
import time


def options(description, version, nb_prises, capteurs):
    p = argparse.ArgumentParser(description=description)
    p.add_argument("--port", default="/dev/ttyUSB0", help="lien créé pour le programme")
    p.add_argument("--version", default=version, help="réponse à la demande de version")
    p.add_argument("--capteurs", default=capteurs,
                   help="code brut du capteur de chaque prise, séparés par des virgules (0 : rien)")
    p.add_argument("--gammes", default="", help="gamme de chaque prise (0 par défaut)")
    p.add_argument("--sinus", default="2:1,1:2,3:0.5,1.5:5",
                   help="amplitude:fréquence[:offset] (V, Hz, V) des voies EA0, EA1, ... ; les autres à 0 V")
    p.add_argument("--plage", default="-10:10", help="tension mini:maxi de l'entrée (V) ; code 0 au mini")
    p.add_argument("--lampe", default="560:150:900",
                   help="spectro : lampe centre:largeur:niveau (nm, nm, sur 1023)")
    p.add_argument("--bande", default="",
                   help="spectro : bande d'absorption centre:largeur:absorbance ; SIGUSR1 met ou retire l'échantillon, SIGUSR2 éteint ou rallume la lampe (noir)")
    p.add_argument("--trace", action="store_true", help="écrit les commandes texte reçues sur stderr")
    p.nb_prises = nb_prises
    return p


class Boitier:
    """Port, signaux et flux d'acquisition communs aux trois boîtiers."""

    BITS = 10           # résolution du convertisseur
    GAUCHE = 6          # décalage à gauche des valeurs analogiques (10 bits cadrés à gauche)

    def __init__(self, args, nb_prises):
        self.args = args
        self.version = args.version
        codes = [int(c) for c in args.capteurs.split(",") if c.strip() != ""]
        self.capteurs = (codes + [0] * nb_prises)[:nb_prises]
        gammes = [int(g) for g in args.gammes.split(",") if g.strip() != ""]
        self.gammes = (gammes + [0] * nb_prises)[:nb_prises]
        self.sinus = []
        for s in args.sinus.split(","):
            if s.strip():
                v = [float(x) for x in s.split(":")]
                self.sinus.append((v[0], v[1], v[2] if len(v) > 2 else 0.0))
        self.vmin, self.vmax = [float(x) for x in args.plage.split(":")]
        self.lampe = [float(x) for x in args.lampe.split(":")]
        self.bande = [float(x) for x in args.bande.split(":")] if args.bande else None
        self.echantillon = self.bande is not None
        self.noir = False
        self.t0 = time.time()
        self.verrou = threading.Lock()
        self.flux = None            # fil d'envoi des échantillons en cours
        self.arret = threading.Event()
        self.depart = None          # instant (horloge) du lancement de l'acquisition
        self.decalage = 0.0         # temps du signal au premier échantillon (déclenchement)
        self.fd = None

    # ---- signaux ----
    def tension(self, voie, t):
        """Tension (V) de la voie à l'instant t (s)."""
        if voie < len(self.sinus):
            a, f, o = self.sinus[voie]
            return o + a * math.sin(2 * math.pi * f * t)
        return 0.0

    def frequence(self, voie):
        return self.sinus[voie][1] if voie < len(self.sinus) else 0.0

    def code(self, volts, bits=None):
        """Code du convertisseur (0 au mini de la plage), borné."""
        bits = bits or self.BITS
        pleine = (1 << bits) - 1
        n = int(round((volts - self.vmin) / (self.vmax - self.vmin) * pleine))
        return max(0, min(pleine, n))

    def analogique(self, voie, t):
        """Mot 16 bits envoyé pour une voie analogique."""
        return self.code(self.tension(voie, t)) << self.GAUCHE

    def maintenant(self):
        return time.time() - self.t0

    def spectre(self, poses, temps):
        """500 mots : intensité de 400 à 899 nm, lampe x transmission de l'échantillon, x64."""
        centre, largeur, niveau = self.lampe
        mots = []
        for i in range(500):
            nm = 400 + i
            v = 0 if self.noir else niveau * math.exp(-((nm - centre) / largeur) ** 2)
            if self.echantillon and self.bande:
                bc, bl, absorbance = self.bande
                v *= 10 ** (-absorbance * math.exp(-((nm - bc) / bl) ** 2))
            mots.append(max(0, min(1023, int(round(v)))) << 6)
        return mots

    # ---- liaison ----
    def ecrire(self, donnees):
        with self.verrou:
            while donnees:
                try:
                    n = os.write(self.fd, donnees)
                    donnees = donnees[n:]
                except BlockingIOError:
                    time.sleep(0.005)

    def mots(self, valeurs):
        self.ecrire(b"".join(struct.pack("<H", int(v) & 0xFFFF) for v in valeurs))

    @staticmethod
    def mot32(v):
        """32 bits comme le pilote les relit : bas + haut * 65535."""
        return struct.pack("<HH", v % 65535, v // 65535)

    def lire(self, n=1):
        """n octets ; None si le programme a fermé son bout (on attend qu'il le rouvre)."""
        donnees = b""
        while len(donnees) < n:
            try:
                b = os.read(self.fd, n - len(donnees))
            except OSError:
                b = b""
            if not b:
                time.sleep(0.02)
                continue
            donnees += b
        return donnees

    def ligne(self, debut):
        """Commande texte jusqu'au retour chariot."""
        s = debut
        while not s.endswith(b"\r"):
            s += self.lire(1)
        if self.args.trace:
            print(repr(s), file=sys.stderr, flush=True)
        return s[:-1].decode("latin-1")

    # ---- acquisition ----
    def stoppe(self):
        self.arret.set()
        if self.flux is not None:
            self.flux.join()
            self.flux = None
        self.depart = None

    def lance(self, trame, periode, total, par_trame):
        """Envoie total mots : trame(t) donne les mots d'un point à l'instant t du signal ;
        un point toutes les periode s, au rythme de l'horloge depuis le lancement."""
        self.stoppe()
        self.arret.clear()
        depart = self.depart if self.depart is not None else time.time()
        decalage = self.decalage

        def envoi():
            k = 0
            nb = (total + par_trame - 1) // par_trame if par_trame else 0
            while k < nb and not self.arret.is_set():
                ecoule = time.time() - depart
                fin = min(nb, int(ecoule / periode) + 1) if periode > 0 else nb
                if fin <= k:
                    time.sleep(min(0.02, max(0.001, (k * periode) - ecoule)))
                    continue
                valeurs = []
                for i in range(k, fin):
                    valeurs.extend(trame(decalage + i * periode))
                reste = total - k * par_trame
                self.mots(valeurs[:reste])
                k = fin
        self.flux = threading.Thread(target=envoi, daemon=True)
        self.flux.start()

    def declenche(self, voie, sens):
        """Départ sur le prochain passage (montant M, descendant D) de la voie par sa valeur moyenne."""
        f = self.frequence(voie)
        t = self.maintenant()
        if f <= 0:
            self.decalage = t
        else:
            phase = 0.0 if sens == "M" else 0.5
            n = math.ceil(t * f - phase)
            self.decalage = (n + phase) / f
        self.depart = time.time() + (self.decalage - t)

    def declenche_seuil(self, valeur, niveau, sens, periode):
        """Départ au premier échantillon (un toutes les periode s) où valeur(t) passe le niveau en
        montant (M) ou en descendant (D) ; sans passage dans les 10 s (200000 points), départ immédiat."""
        t = self.maintenant()
        self.decalage = t
        avant = valeur(t)
        for k in range(1, min(200000, int(10 / periode)) if periode > 0 else 0):
            v = valeur(t + k * periode)
            if (avant < niveau <= v) if sens == "M" else (avant > niveau >= v):
                self.decalage = t + k * periode
                break
            avant = v
        self.depart = time.time() + (self.decalage - t)

    def demarre(self):
        self.decalage = self.maintenant()
        self.depart = time.time()

    def commande(self, octet):
        """À définir par chaque boîtier : traite une commande qui commence par cet octet."""
        raise NotImplementedError

    def tourne(self):
        # lancé par Mono (tests), le processus hérite de signaux bloqués
        signal.pthread_sigmask(signal.SIG_UNBLOCK, [signal.SIGTERM, signal.SIGINT, signal.SIGUSR1, signal.SIGUSR2])
        bout = "/tmp/simul-%d-%s" % (os.getpid(), os.path.basename(self.args.port))
        socat = subprocess.Popen(["socat", "pty,raw,echo=0,link=" + self.args.port,
                                  "pty,raw,echo=0,link=" + bout])

        def fin(*_):
            socat.terminate()
            sys.exit(0)
        signal.signal(signal.SIGTERM, fin)
        signal.signal(signal.SIGINT, fin)
        signal.signal(signal.SIGUSR1, lambda *_: setattr(self, "echantillon", not self.echantillon))
        signal.signal(signal.SIGUSR2, lambda *_: setattr(self, "noir", not self.noir))
        for _ in range(200):
            if os.path.exists(bout) and os.path.exists(self.args.port):
                break
            time.sleep(0.02)
        self.fd = os.open(bout, os.O_RDWR | os.O_NOCTTY)
        print("%s prêt sur %s" % (self.version, self.args.port), flush=True)
        try:
            while True:
                self.commande(self.lire(1))
        finally:
            socat.terminate()
