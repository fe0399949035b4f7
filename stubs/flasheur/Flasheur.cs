// Stand-in for the flasher programs that InterfacePROG.Reprog starts from the MAJ folder
// (MajOrphyLAB.exe, MAJEcap.exe, MAJ-GTI2.exe), on a machine without the interfaces' boot
// loaders: the same program under the three names. It reads the firmware file that its name goes
// with, in its own folder, checks the Intel HEX records (record checksums) and says what it would
// program into the box; nothing is sent to the box.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Flasheur
{
    static class Program
    {
        // programme de reprogrammation -> fichier du micrologiciel et interface
        static readonly string[,] Fichiers =
        {
            { "MajOrphyLAB", "OrphyLAB.hex", "ORPHY LAB" },
            { "MAJEcap", "MULTIME.hex", "Multimex" },
            { "MAJ-GTI2", "GTI2-MAJ.hex", "GTI2" }
        };

        [STAThread]
        static int Main()
        {
            string exe = Assembly.GetEntryAssembly().Location;
            string nom = Path.GetFileNameWithoutExtension(exe);
            string message;
            int retour = 1;
            int i = 0;
            while (i < Fichiers.GetLength(0) && !string.Equals(Fichiers[i, 0], nom, StringComparison.OrdinalIgnoreCase))
                i++;
            if (i == Fichiers.GetLength(0))
                message = nom + " : programme de reprogrammation inconnu";
            else
            {
                string fichier = Path.Combine(Path.GetDirectoryName(exe), Fichiers[i, 1]);
                try
                {
                    message = Lit(fichier, Fichiers[i, 2]);
                    retour = 0;
                }
                catch (Exception ex)
                {
                    message = Fichiers[i, 1] + " : " + ex.Message;
                }
            }
            Console.WriteLine(message);
            MessageBox.Show(message, nom + " (stand-in)");
            return retour;
        }

        /// <summary>
        /// Lit les enregistrements Intel HEX : données (00), fin (01), adresses étendues (02, 04) ;
        /// une somme de contrôle fausse arrête la lecture.
        /// </summary>
        static string Lit(string fichier, string boitier)
        {
            if (!File.Exists(fichier))
                throw new FileNotFoundException("fichier absent");
            long octets = 0, min = long.MaxValue, max = -1, segment = 0;
            int ligne = 0, enregistrements = 0;
            bool fin = false;
            foreach (string texte in File.ReadAllLines(fichier))
            {
                ligne++;
                string l = texte.Trim();
                if (l.Length == 0)
                    continue;
                if (l[0] != ':' || l.Length < 11 || l.Length % 2 == 0)
                    throw new InvalidDataException("ligne " + ligne + " : enregistrement mal formé");
                byte[] b = new byte[(l.Length - 1) / 2];
                for (int k = 0; k < b.Length; k++)
                    b[k] = byte.Parse(l.Substring(1 + 2 * k, 2), NumberStyles.HexNumber);
                int somme = 0;
                foreach (byte x in b)
                    somme += x;
                if (b[0] != b.Length - 5 || (somme & 0xFF) != 0)
                    throw new InvalidDataException("ligne " + ligne + " : somme de contrôle fausse");
                enregistrements++;
                int adresse = (b[1] << 8) | b[2];
                switch (b[3])
                {
                    case 0:
                        if (b[0] > 0)
                        {
                            min = Math.Min(min, segment + adresse);
                            max = Math.Max(max, segment + adresse + b[0] - 1);
                            octets += b[0];
                        }
                        break;
                    case 1:
                        fin = true;
                        break;
                    case 2:
                        segment = ((b[4] << 8) | b[5]) << 4;
                        break;
                    case 4:
                        segment = ((long)((b[4] << 8) | b[5])) << 16;
                        break;
                }
                if (fin)
                    break;
            }
            if (!fin)
                throw new InvalidDataException("enregistrement de fin absent");
            return string.Format("{0} : {1} enregistrements, {2} octets de 0x{3:X4} à 0x{4:X4}, à programmer dans l'interface {5} (stand-in : rien n'est envoyé)",
                Path.GetFileName(fichier), enregistrements, octets, octets > 0 ? min : 0, octets > 0 ? max : 0, boitier);
        }
    }
}
