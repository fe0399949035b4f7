#!/usr/bin/env python3
"""Stand-in du boîtier ORPHY LAB (stubs/serial) : simulateur des commandes d'InterfaceORPHYLAB.cs
sur un pseudo-terminal (voir boitier.py). Boîtier filaire ("ORPHYLAB") ou Bluetooth
(--bluetooth, "ORPHYLABB"). 4 prises ; voies n = 0..7 EA0..EA7, 8..15 UAD1..IAD4, 16..19 EF0..EF3 ;
valeurs brutes sur 12 bits. La sortie du générateur (ZGENE) est rebouclée sur la voie --boucle.

    python3 stubs/serial/orphylab.py --port /dev/ttyUSB2 --capteurs 1,2 --boucle 1
"""
import struct

from boitier import Boitier, options


class OrphyLAB(Boitier):
    BITS = 12
    GAUCHE = 0

    def __init__(self, args):
        super().__init__(args, 4)
        if args.bluetooth and args.version.startswith("ORPHYLAB "):
            self.version = "ORPHYLABB" + args.version[9:]
        self.config = None
        self.sens = {}
        self.gene = None            # (instant de départ, pas en s, codes 0..4095)

    def tension(self, voie, t):
        if voie == self.args.boucle and self.gene is not None:
            depart, pas, codes = self.gene
            i = int((t - depart) / pas) % len(codes)
            return (codes[i] - 2048) / 2048 * 5
        return super().tension(voie, t)

    def brute(self, n, t):
        """Valeur brute de la voie n : convertisseur (0..15) ou fréquence de l'entrée front."""
        if n < 16:
            return self.analogique(n, t)
        return int(round(self.frequence(n - 16)))

    def texte(self, ligne):
        mots = ligne.split()
        if not mots:
            return
        nom = mots[0]
        if nom == "ZRECO":
            t = self.maintenant()
            donnees = b"".join(struct.pack("<H", self.brute(16 + i, t) if self.capteurs[i] == 30 else 0)
                               for i in range(4))
            donnees += bytes(self.gammes) + bytes(self.capteurs)
            donnees += b"".join(struct.pack("<H", self.analogique(v, t)) for v in range(16))
            self.ecrire(donnees)
        elif nom == "ZSECTEUR":
            self.ecrire(bytes([0 if self.args.pile else 1]))
        elif nom == "ZAPL" and len(mots) > 3:
            voies = [int(v) for v in mots[3:]]
            self.config = (lambda t: [self.brute(v, t) for v in voies], float(mots[2]) * 1e-6, len(voies))
        elif nom == "ZCONFEF" and len(mots) > 2:
            # entrée front EFs ; avec un niveau (12 bits) : seuil sur la voie analogique n
            self.sens[int(mots[1])] = (mots[2], int(mots[3]) if len(mots) > 3 else None)
        elif nom in ("ZGOI", "ZGENEACQUI"):
            self.demarre()
        elif nom == "ZGOF" and len(mots) > 1:
            s = int(mots[1])
            sens, niveau = self.sens.get(s, ("M", None))
            periode = self.config[1] if self.config else 0.0
            if niveau is None:
                self.declenche(s, sens)
            else:
                self.declenche_seuil(lambda t: self.brute(s, t), niveau, sens, periode)
            # PreTRIG : les points d'avant le déclenchement
            avant = int(mots[2]) if len(mots) > 2 else 0
            self.decalage -= avant * periode
            self.depart -= avant * periode
        elif nom == "ZRESUL!" and len(mots) > 2 and self.config is not None:
            trame, periode, par_trame = self.config
            self.lance(trame, periode, int(mots[2]), par_trame)
        elif nom == "ZSPECTRO" and len(mots) > 2:
            self.mots(self.spectre(int(mots[1]), int(mots[2])))
        elif nom == "ZSGENE":
            self.gene = None
        elif nom == "ZGENE" and len(mots) > 2:
            nb, pas = int(mots[1]), float(mots[2]) * 1e-6
            codes = list(struct.unpack("<%dH" % nb, self.lire(2 * nb)))
            self.gene = (self.maintenant(), max(pas, 1e-6), codes)
        # ZVITESSE (le pseudo-terminal n'a pas de vitesse), ZBIN ... : rien à répondre

    def commande(self, octet):
        c = octet[0]
        if c == 0xDE:
            self.ecrire(self.version.encode("latin-1") + b"\r")
        elif octet == b"Z":
            self.texte(self.ligne(octet))
        elif 0x40 <= c < 0x40 + 20:
            self.mots([self.brute(c - 0x40, self.maintenant())])
        elif octet == b"m":
            self.stoppe()
        elif octet == b"6":
            self.lire(1)        # mode binaire (0) ou ASCII (1) : seul le binaire est servi
        # "+" et le reste : silence


if __name__ == "__main__":
    p = options(__doc__.split("\n")[0], "ORPHYLAB  V1.05", 4, "1,2")
    p.add_argument("--bluetooth", action="store_true", help="boîtier Bluetooth (version ORPHYLABB)")
    p.add_argument("--pile", action="store_true", help="sur piles : ZSECTEUR répond 0")
    p.add_argument("--boucle", type=int, default=1, help="voie qui reçoit la sortie du générateur")
    OrphyLAB(p.parse_args()).tourne()
