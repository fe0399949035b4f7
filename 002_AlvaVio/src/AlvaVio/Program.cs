using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AlvaVio.Tests")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Eleve")]

namespace AlvaVio
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée : la fenêtre principale MDIGTI2 (son Load lit la configuration, vérifie
        /// la licence, détecte l'interface, charge le fichier passé en argument et démarre le serveur DDE).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Fichier TP ou de mesures passé au lancement (association des fichiers : "%1")
            gData.FICHIER_TP = (args.Length > 0) ? args[0] : "";
            gData.PATH_TP = gData.FICHIER_TP.Substring(0, gData.FICHIER_TP.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            // Dossiers de l'utilisateur que l'installation crée : configuration, mesures, temporaires
            System.IO.Directory.CreateDirectory(gData.strPATH_TEMPORAIRE);
            System.IO.Directory.CreateDirectory(gData.strPATH_DOCS + "\\MESURES");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(MDIGTI2.Default);
            }
            catch (ObjectDisposedException)
            {
                // Sous Mono, Application.Exit() appelé pendant MDIGTI_Load (pas d'interface, licence
                // terminée) libère la fenêtre avant que Run ne l'affiche : le programme est fini.
            }
        }
    }
}
