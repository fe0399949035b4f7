using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AlvaVio.Tests")]

namespace AlvaVio
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée : la fenêtre principale MDIGTI2 (son Load lit la configuration, vérifie
        /// la licence, détecte l'interface et démarre le serveur DDE).
        /// </summary>
        [STAThread]
        static void Main()
        {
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
