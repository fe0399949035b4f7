#!/usr/bin/env python3
"""Stand-in du boîtier Multimex (stubs/serial) : simulateur des commandes de miniCAPTO.cs
(InterfaceCAPTO2ALL.cs) sur un pseudo-terminal (voir boitier.py). Une prise, voies EA0 et EA1 ;
les acquisitions ont les mêmes commandes que le Micro-Orphy (microorphy.py). La mémoire (ZMEMO)
rend les mesures que le boîtier a enregistrées seul : la voie EA0 lue toutes les --memo-periode s
depuis le lancement du simulateur, --memo enregistrements au plus.

    python3 stubs/serial/multimex.py --port /dev/ttyUSB1 --capteurs 1 --sinus 2:1
"""
import struct

from boitier import options
from microorphy import MicroOrphy


class Multimex(MicroOrphy):
    def __init__(self, args):
        super().__init__(args)
        self.capteurs = self.capteurs[:1]
        self.gammes = self.gammes[:1]

    def memoire(self):
        """Enregistrements de 13 octets : gamme, capteur, calibre, maxi (entier, millièmes),
        mini (entier, millièmes), valeur 16 bits (10 bits cadrés à gauche)."""
        n = min(self.args.memo, int(self.maintenant() / self.args.memo_periode) + 1)
        bornes = []
        for v in (self.vmax, self.vmin):
            entier = int(v)
            bornes += [entier, int(round((v - entier) * 1000))]
        donnees = struct.pack("<H", n)
        for i in range(n):
            donnees += bytes([self.gammes[0], self.capteurs[0], 0]) + struct.pack("<hhhh", *bornes)
            donnees += struct.pack("<H", self.analogique(0, i * self.args.memo_periode))
        self.ecrire(donnees)

    def texte(self, ligne):
        mots = ligne.split()
        if mots and mots[0] == "ZRECO":
            t = self.maintenant()
            self.ecrire(struct.pack("<HBBHH", self.front(0) if self.capteurs[0] == 30 else 0,
                                    self.gammes[0], self.capteurs[0],
                                    self.analogique(0, t), self.analogique(1, t)))
        elif mots and mots[0] == "ZMEMO":
            self.memoire()
        else:
            super().texte(ligne)


if __name__ == "__main__":
    p = options(__doc__.split("\n")[0], "MULTIMEX V. 1.20", 1, "1")
    p.add_argument("--memo", type=int, default=20, help="nombre d'enregistrements en mémoire (au plus)")
    p.add_argument("--memo-periode", type=float, default=1.0, help="période d'enregistrement (s)")
    Multimex(p.parse_args()).tourne()
