using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VisuControls;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Options, claviers virtuels, pages TP et aide, depuis le démarrage du programme avec un GTI2.
    /// </summary>
    public class OptionsAideTests
    {
        static string Textes(Control parent)
        {
            string s = "";
            foreach (Control c in parent.Controls) s += c.Text + "\n" + Textes(c);
            return s;
        }

        internal static T Controle<T>(Control parent, string nom) where T : Control
        {
            return (T)parent.Controls.Find(nom, true).First();
        }

        internal static T Ouverte<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        /// <summary>
        /// Ce que fait l'utilisateur en posant le doigt (ou la souris) sur un champ.
        /// </summary>
        internal static void Appuie(Control c)
        {
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        /// <summary>
        /// Tape sur le pavé à l'écran (ses touches portent leur caractère), puis OK.
        /// </summary>
        internal static void Tape(Form clavier, string touches)
        {
            foreach (char t in touches + "\n")
                ClsGlobal.ControlsAvecRecursivite(clavier).OfType<Button>().First(b => b.Text == (t == '\n' ? "OK" : t.ToString())).PerformClick();
        }

        /// <summary>
        /// Démarre le programme comme Program.Main. L'utilisateur passe l'avertissement de démonstration ;
        /// la détection 32 bits du GTI2 (absente d'un Mono 64 bits) est jouée par le test : type 0, pilote
        /// stubs/gti2 ; la page d'accueil GTI2 ouvre l'acquisition. Ensuite chaque étape est rejouée à chaque
        /// tick jusqu'à rendre true (une étape qui ouvre une fenêtre modale passe par BeginInvoke), puis la
        /// fenêtre principale est fermée.
        /// </summary>
        internal static void Demarre(params Func<MDIGTI2, bool>[] etapes)
        {
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            // sans fichier en argument, comme Program.Main ; pas de courbes d'un test précédent
            gData.FICHIER_TP = "";
            gData.PATH_TP = "";
            ClsVariables.Courbes.Clear();
            Exception erreur = null;
            int etape = 0;
            Thread fil = new Thread(() =>
            {
                MDIGTI2 principale = MDIGTI2.Default;
                bool prete = false;
                principale.Shown += (s, e) => prete = true;
                System.Windows.Forms.Timer utilisateur = new System.Windows.Forms.Timer();
                utilisateur.Interval = 200;
                bool occupe = false;
                utilisateur.Tick += (s, e) =>
                {
                    if (occupe) return;
                    occupe = true;
                    try
                    {
                        FrmShareware demo = Ouverte<FrmShareware>();
                        frmDetection detection = Ouverte<frmDetection>();
                        FirstPageGTI2 accueil = Ouverte<FirstPageGTI2>();
                        if (demo != null)
                            demo.Controls.OfType<Button>().First(b => b.Text == "Continuer").PerformClick();
                        else if (detection != null && Textes(detection).Contains("Aucune interface") && Controle<Button>(detection, "BtFICHIER").Enabled)
                        {
                            Orphys.TYPE_INTERFACE = 0;
                            detection.Dispose();
                        }
                        else if (accueil != null && Controle<Button>(accueil, "Bt_ACQUISITION").Enabled)
                            Controle<Button>(accueil, "Bt_ACQUISITION").PerformClick();
                        else if (prete && etape < etapes.Length)
                        {
                            if (etapes[etape](principale)) etape++;
                        }
                        else if (prete)
                        {
                            utilisateur.Stop();
                            principale.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        erreur = ex;
                        utilisateur.Stop();
                        principale.Close();
                    }
                    occupe = false;
                };
                utilisateur.Start();
                try { Application.Run(principale); }
                catch (ObjectDisposedException) { }
                utilisateur.Dispose();
                // le serveur DDE de la fenêtre finit avec le processus du programme : ici avec le test
                IDisposable serveurDDE = (IDisposable)typeof(MDIGTI2).GetField("m_ServeurDDE", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(principale);
                if (serveurDDE != null) serveurDDE.Dispose();
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(3)), "le programme ne s'est pas terminé");
            if (erreur != null) throw new Exception("étape " + etape, erreur);
            Assert.Equal(etapes.Length, etape);
        }

        [Fact]
        public void Options_Systeme_reglages_gardes_au_demarrage_suivant()
        {
            string config = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/AlvaVio/Config.cfg";
            string avant = File.Exists(config) ? File.ReadAllText(config) : null;
            try
            {
                if (avant != null) File.Delete(config);
                bool barreAvant = false;
                // 1er démarrage : Options > Système, barre d'outils retirée, mode tablette coché
                Demarre(m =>
                {
                    barreAvant = m.toolStripOutils.Visible;
                    m.BeginInvoke(new Action(m.systemeToolStripMenuItem.PerformClick));
                    return true;
                }, m =>
                {
                    frmConfig options = Ouverte<frmConfig>();
                    if (options == null) return false;
                    Controle<CheckBox>(options, "chkOutils").Checked = false;
                    Controle<CheckBox>(options, "chkTablette").Checked = true;
                    Controle<Button>(options, "button1").PerformClick();
                    return true;
                }, m => !m.toolStripOutils.Visible && !m.barreDoutilsToolStripMenuItem.Checked);
                Assert.True(barreAvant);
                Assert.Contains("<Outils>0</Outils>", File.ReadAllText(config));
                Assert.Contains("<Tactile>True</Tactile>", File.ReadAllText(config));

                // 2e démarrage, mémoire neuve comme un nouveau processus : les réglages relus du fichier
                gData._Config_Logiciel = new gData._CONFIG_LOG();
                ClsGlobal.isTablette = false;
                bool barre = true, menu = true, listes = false;
                Demarre(m =>
                {
                    barre = m.toolStripOutils.Visible;
                    menu = m.barreDoutilsToolStripMenuItem.Checked;
                    // disposition tablette : les listes de la fenêtre ne se saisissent plus qu'au choix
                    listes = m.ConfigUnitCmb.DropDownStyle == ComboBoxStyle.DropDownList;
                    return true;
                });
                Assert.False(barre);
                Assert.False(menu);
                Assert.True(listes);
                Assert.True(ClsGlobal.isTablette);
            }
            finally
            {
                ClsGlobal.isTablette = false;
                gData._Config_Logiciel.isTablette = false;
                if (avant != null) File.WriteAllText(config, avant);
                else File.Delete(config);
            }
        }

        [Fact]
        public void Clavier_virtuel_en_mode_tablette_la_valeur_tapee_arrive_dans_le_champ()
        {
            string valeur = null;
            try
            {
                Demarre(m =>
                {
                    // le mode tablette, tel que frmConfig le règle
                    gData._Config_Logiciel.isTablette = true;
                    ClsGlobal.isTablette = true;
                    // champ "POS" de la saisie clavier : pavé numérique positif
                    TextBox champ = Controle<TextBox>(m, "txtSaisieClavierMin");
                    m.BeginInvoke(new Action(() => Appuie(champ)));
                    return true;
                }, m =>
                {
                    FrmClavierNUM pave = Ouverte<FrmClavierNUM>();
                    if (pave == null) return false;
                    Tape(pave, "12,5");
                    return true;
                }, m =>
                {
                    valeur = Controle<TextBox>(m, "txtSaisieClavierMin").Text;
                    return true;
                });
            }
            finally
            {
                gData._Config_Logiciel.isTablette = false;
                ClsGlobal.isTablette = false;
            }
            Assert.Equal("12,5", valeur);
        }

        [Fact]
        public void Pages_TP_la_page_JPG_du_TP_s_affiche()
        {
            string dossier = Path.Combine(Path.GetTempPath(), "alvavio-pages-tp");
            Directory.CreateDirectory(dossier);
            string page = Path.Combine(dossier, "page1.jpg");
            using (Bitmap image = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.SteelBlue);
                image.Save(page, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            bool visible = false;
            Size taille = Size.Empty;
            try
            {
                Demarre(m =>
                {
                    // la liste des pages telle que la lecture d'un fichier TP la remplit (FILES_TP)
                    Fichiers.Convert_string_TP("Consignesõ" + page + "õFalse");
                    m.ToolStripButton2.PerformClick();
                    return true;
                }, m =>
                {
                    FrmFeuilleTP feuille = m.MdiChildren.OfType<FrmFeuilleTP>().FirstOrDefault();
                    if (feuille == null) return false;
                    PictureBox image = Controle<PictureBox>(feuille, "pctIMAGE");
                    visible = image.Visible;
                    if (image.BackgroundImage != null) taille = image.BackgroundImage.Size;
                    // le même bouton referme les pages
                    m.ToolStripButton2.PerformClick();
                    return true;
                }, m => !m.MdiChildren.OfType<FrmFeuilleTP>().Any());
            }
            finally
            {
                gData.ListStringTP.Clear();
                Directory.Delete(dossier, true);
            }
            Assert.True(visible);
            // l'image est mise à l'échelle de la zone, proportions gardées (4/3)
            Assert.True(taille.Width > 0);
            Assert.Equal(4.0 / 3, (double)taille.Width / taille.Height, 1);
        }

        [Fact]
        public void Aide_Information_Capteurs_liste_la_base_du_boitier()
        {
            // base du GTI2 livrée à côté de l'exécutable (002_AlvaVio/Donnees)
            string baseGTI2 = Path.Combine(Application.StartupPath, "DB15.XML");
            System.Xml.XmlDocument attendu = new System.Xml.XmlDocument();
            attendu.Load(baseGTI2);
            System.Xml.XmlNodeList noms = attendu.SelectNodes("//CAPTEUR/Nom");
            string[] lignes = null;
            Demarre(m =>
            {
                m.ContentsToolStripMenuItem.PerformClick();
                return true;
            }, m =>
            {
                FrmCAPTEURS capteurs = Ouverte<FrmCAPTEURS>();
                if (capteurs == null) return false;
                lignes = capteurs.Controls.OfType<ListView>().First().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                capteurs.Close();
                return true;
            });
            Assert.Equal(noms.Count, lignes.Length);
            Assert.Equal(noms[0].InnerText, lignes[0]);
        }
    }
}
