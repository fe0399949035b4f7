using System;
using System.Windows.Forms;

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
            Application.Run(MDIGTI2.Default);
        }
    }
}
