#!/usr/bin/env python3
"""Stand-in du boîtier Micro-Orphy (stubs/serial) : simulateur des commandes d'InterfaceMOrphy.cs
sur un pseudo-terminal (voir boitier.py). 4 prises C1..C4, voies EA0..EA7, fronts EF0..EF3.

    python3 stubs/serial/microorphy.py --port /dev/ttyUSB3 --capteurs 1,2 --sinus 2:1,1:2
"""
import math
import struct

from boitier import Boitier, options

RADAR = 85


class MicroOrphy(Boitier):
    NB_VOIES = 8

    def __init__(self, args):
        super().__init__(args, 4)
        self.config = None          # (mots d'une trame à l'instant t, période s, mots par trame)
        self.prise_front = 0
        self.sens = {}              # ZCONFEF : sens du déclenchement par entrée

    # ---- valeurs ----
    def front(self, prise):
        """Valeur d'une entrée front : la fréquence (Hz) du signal de la voie de la prise."""
        return int(round(self.frequence(prise)))

    def radar(self, t):
        """Écho du radar (unités de 25 µs, 320 µs en plus) d'un objet à 0,5 m +/- la voie EA0 / 10."""
        d = 0.5 + self.tension(0, t) / 10
        return max(0, int(round((2 * d / 340.29 * 1e6 - 320) / 25)))

    def trame_voies(self, voies, largeur=0):
        """Trame : un mot par voie dans l'ordre donné ; largeur 16 : mot à l'indice matériel."""
        def trame(t):
            if largeur:
                mots = [0] * largeur
                for v in voies:
                    mots[v] = self.analogique(v, t)
                return mots
            return [self.analogique(v, t) if v < 20 else self.front(v - 20) for v in voies]
        return trame

    # ---- commandes de configuration ----
    def configure(self, mots):
        nom = mots[0]
        n = len(mots)
        if nom in ("ZAPL1", "ZAPL2", "ZAPL3", "ZAPL4", "ZAPR1", "ZAPR2", "ZAPR3", "ZAPR4"):
            nb = int(nom[4])
            if nom.startswith("ZAPL"):
                dt, iter_ = float(mots[-2]), float(mots[-1])
                args = mots[1:-3]
            else:
                dt, iter_ = float(mots[-1]), 1.0
                args = mots[1:-2]
            if len(args) == nb:
                voies = [int(a) for a in args]
            else:
                # un seul chiffre : 0 voies consécutives depuis EA0, 1 depuis EA4
                base = 4 if args and args[0] == "1" else 0
                voies = list(range(base, base + nb))
            self.config = (self.trame_voies(voies), dt * iter_ * 1e-6, len(voies))
        elif nom == "ZAPS" and n >= 5:
            voies = [int(a) for a in mots[5:]]
            self.config = (self.trame_voies(voies), float(mots[3]) * float(mots[4]) * 1e-6, len(voies))
        elif nom == "ZAPL8" and n >= 4:
            self.config = (self.trame_voies(range(8), 16), float(mots[2]) * float(mots[3]) * 1e-6, 16)
        elif nom == "ZAPLEF" and n >= 6:
            # ZAPLEF <voie analogique> <entrée front> L dt iter : deux mots par point
            voies = [int(mots[1]), 20 + int(mots[2])]
            self.config = (self.trame_voies(voies), float(mots[-2]) * float(mots[-1]) * 1e-6, 2)
        elif nom == "ZPEF" and n >= 4:
            self.config = (None, float(mots[2]) * float(mots[3]) * 1e-3, 1)

    def lance_resultats(self, total):
        if self.config is None:
            return
        trame, periode, par_trame = self.config
        # ZAPL8 : le compte demandé est en valeurs des 8 voies, chaque trame en porte 16
        self.lance(trame, periode, total * 2 if par_trame == 16 else total, par_trame)

    def texte(self, ligne):
        mots = ligne.split()
        if not mots:
            return
        nom = mots[0]
        if nom in ("ZAPL", "ZRESET", "ZSCODINC", "ZRADARS") or (nom == "ZGOF" and len(mots) == 1):
            self.stoppe()
            self.config = None
        elif nom == "ZRECO":
            t = self.maintenant()
            donnees = b"".join(struct.pack("<H", self.front(i) if self.capteurs[i] == 30 else 0) for i in range(4))
            donnees += bytes(self.gammes) + bytes(self.capteurs)
            donnees += b"".join(struct.pack("<H", self.analogique(v, t)) for v in range(8))
            self.ecrire(donnees)
        elif nom == "ZRADAR":
            self.mots([self.radar(self.maintenant())])
        elif nom == "ZDEF" and len(mots) > 1:
            self.prise_front = int(mots[1])
        elif nom == "ZLDEF":
            # deux fronts successifs de la prise, en pas de 125 µs
            f = self.frequence(self.prise_front)
            if f > 0:
                t1 = int(math.ceil(self.maintenant() * f) / f / 125e-6)
                self.ecrire(self.mot32(t1) + self.mot32(t1 + int(round(1 / f / 125e-6))))
        elif nom == "ZCONFEF" and len(mots) > 2:
            self.sens[int(mots[1])] = mots[2]
        elif nom in ("ZAPL1", "ZAPL2", "ZAPL3", "ZAPL4", "ZAPR1", "ZAPR2", "ZAPR3", "ZAPR4",
                     "ZAPS", "ZAPL8", "ZAPLEF", "ZPEF"):
            self.configure(mots)
        elif nom == "ZGOEF" and len(mots) > 1:
            f = int(mots[1])
            trame, periode, _ = self.config or (None, 0.01, 1)
            self.config = (self.trame_voies([20 + f]), periode, 1)
            self.demarre()
        elif nom in ("ZGOI", "ZGENEACQUI"):
            self.demarre()
        elif nom == "ZGOF":
            s = int(mots[1])
            self.declenche(s, self.sens.get(s, "M"))
        elif nom == "ZRADARAUTO":
            # une mesure toutes les 32,77 ms (pas de temps du pilote)
            self.config = (lambda t: [self.radar(t)], 0.03277, 1)
            self.demarre()
        elif nom == "ZECHO":
            self.config = (self.trame_voies([0]), 25e-6, 1)
            self.demarre()
        elif nom == "ZCODINC":
            self.config = (None, 0.01, 6)
        elif nom == "ZLCODINC":
            # codeur : enregistrements de 12 octets, temps (pas de 125 ns), valeur, 6 octets libres
            self.demarre()
            self.lance(lambda t: list(struct.unpack("<HH", self.mot32(int(t / 125e-9))))
                       + [self.code(self.tension(0, t)), 0, 0, 0], 0.01, 10 ** 9, 6)
        elif nom == "ZRESUL!" and len(mots) > 2:
            self.lance_resultats(int(mots[2]))
        elif nom == "ZRESUL":
            self.stoppe()
        elif nom == "ZSPECTRO" and len(mots) > 2:
            self.mots(self.spectre(int(mots[1]), int(mots[2])))
        # ZBIN, ZASC, ZRBIT, ZSDEF, ZRPOSITION, ZSPOSITION ... : rien à répondre

    def commande(self, octet):
        c = octet[0]
        if c == 0xDE:
            self.ecrire(self.version.encode("latin-1") + b"\r")
        elif octet == b"Z":
            self.texte(self.ligne(octet))
        elif 0x40 <= c <= 0x47:
            self.mots([self.analogique(c - 0x40, self.maintenant())])
        elif c == 0x0B:
            self.mots([self.radar(self.maintenant())])
        elif c == 0x7F:
            self.stoppe()
        # "+", NUL et le reste : silence


if __name__ == "__main__":
    p = options(__doc__.split("\n")[0], "MICRO-ORPHY 2.10", 4, "1,2")
    a = p.parse_args()
    MicroOrphy(a).tourne()
