using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AlvaVio
{
    /// <summary>
    /// Association des extensions de fichiers (SNx, LABx, CAPx, MOPx) au programme dans la base de
    /// registre de l'utilisateur (HKCU\Software\Classes), avec ouverture par ligne de commande et,
    /// si une commande DDE est donnée, par DDE vers l'instance déjà lancée.
    /// </summary>
    class EXTAssociation
    {
        [DllImport("shell32.dll")]
        private static extern void SHChangeNotify(int wEventId, int uFlags, IntPtr dwItem1, IntPtr dwItem2);

        private const int SHCNE_ASSOCCHANGED = 0x08000000;
        private const int SHCNF_IDLIST = 0x0000;

        /// <summary>
        /// Ecrit l'association d'une extension.
        /// </summary>
        /// <param name="strExtension">extension avec le point (".SNx")</param>
        /// <param name="strApplication">nom de l'application (FriendlyAppName du verbe)</param>
        /// <param name="strDescription">description du type de fichier</param>
        /// <param name="strProgID">identifiant du type ("ALVAVIO.1")</param>
        /// <param name="strIcone">icône "fichier,index"</param>
        /// <param name="iEditFlags">EditFlags du type</param>
        /// <param name="strVerbe">nom du verbe ("Ouvrir")</param>
        /// <param name="strTexteVerbe">texte du verbe dans le menu contextuel</param>
        /// <param name="strVerbeDefaut">verbe par défaut du type</param>
        /// <param name="strCommande">ligne de commande ("exe" "%1")</param>
        /// <param name="strDDECommande">commande DDE, "" pour ne pas passer par DDE</param>
        /// <param name="strDDEApplication">service DDE</param>
        /// <param name="strDDETopic">sujet DDE</param>
        /// <param name="strDDEIfExec">commande DDE si le programme vient d'être lancé ("" : aucune)</param>
        public static void FileAssociation(string strExtension, string strApplication, string strDescription,
                                           string strProgID, string strIcone, int iEditFlags,
                                           string strVerbe, string strTexteVerbe, string strVerbeDefaut,
                                           string strCommande, string strDDECommande,
                                           string strDDEApplication, string strDDETopic, string strDDEIfExec)
        {
            using (RegistryKey classes = Registry.CurrentUser.CreateSubKey(@"Software\Classes"))
            {
                // .ext -> ProgID
                using (RegistryKey ext = classes.CreateSubKey(strExtension))
                {
                    ext.SetValue("", strProgID);
                }

                using (RegistryKey prog = classes.CreateSubKey(strProgID))
                {
                    prog.SetValue("", strDescription);
                    prog.SetValue("EditFlags", iEditFlags, RegistryValueKind.DWord);

                    using (RegistryKey icone = prog.CreateSubKey("DefaultIcon"))
                    {
                        icone.SetValue("", strIcone);
                    }

                    using (RegistryKey shell = prog.CreateSubKey("shell"))
                    {
                        shell.SetValue("", strVerbeDefaut);

                        using (RegistryKey verbe = shell.CreateSubKey(strVerbe))
                        {
                            verbe.SetValue("", strTexteVerbe);
                            verbe.SetValue("FriendlyAppName", strApplication);

                            using (RegistryKey commande = verbe.CreateSubKey("command"))
                            {
                                commande.SetValue("", strCommande);
                            }

                            if (strDDECommande.Length > 0)
                            {
                                using (RegistryKey dde = verbe.CreateSubKey("ddeexec"))
                                {
                                    dde.SetValue("", strDDECommande);
                                    using (RegistryKey app = dde.CreateSubKey("application"))
                                    {
                                        app.SetValue("", strDDEApplication);
                                    }
                                    using (RegistryKey topic = dde.CreateSubKey("topic"))
                                    {
                                        topic.SetValue("", strDDETopic);
                                    }
                                    if (strDDEIfExec.Length > 0)
                                    {
                                        using (RegistryKey ifexec = dde.CreateSubKey("ifexec"))
                                        {
                                            ifexec.SetValue("", strDDEIfExec);
                                        }
                                    }
                                    else
                                        dde.DeleteSubKeyTree("ifexec", false);
                                }
                            }
                            else
                            {
                                // sans DDE (programme fermé) : ouverture par la ligne de commande seule
                                verbe.DeleteSubKeyTree("ddeexec", false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prévient l'explorateur que les associations ont changé.
        /// </summary>
        public static void NotifyAssocChanged()
        {
            SHChangeNotify(SHCNE_ASSOCCHANGED, SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero);
        }
    }
}
