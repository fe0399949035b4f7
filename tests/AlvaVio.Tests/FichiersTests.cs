using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Fichiers de mesures et de TP : enregistrés par le programme (Fichier > Enregistrer), rouverts
    /// par lui au lancement suivant (bouton Ouvrir de la fenêtre de détection), sur le GTI2 du
    /// stand-in stubs/gti2.
    /// </summary>
    public class FichiersTests
    {
        /// <summary>
        /// Lance le programme comme Program.Main ; à chaque tick (300 ms), "utilisateur" voit
        /// chaque fenêtre ouverte et y répond. Les boîtes modales s'ouvrent hors du tick (BeginInvoke).
        /// </summary>
        internal static void Lance(Action<Form> utilisateur)
        {
            Exception erreur = null;
            Thread fil = new Thread(() =>
            {
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                t.Interval = 300;
                t.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                        try { if (!f.IsDisposed) utilisateur(f); } catch (Exception ex) { erreur = ex; }
                };
                t.Start();
                MDIGTI2 fenetre = MDIGTI2.Default;
                try { Application.Run(fenetre); }
                catch (ObjectDisposedException) { }
                t.Dispose();
                // le serveur DDE du programme, qui ne s'arrête qu'avec le processus
                ((IDisposable)typeof(MDIGTI2).GetField("m_ServeurDDE", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(fenetre))?.Dispose();
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(4)), "le programme ne s'est pas terminé");
            Assert.Null(erreur);
        }

        /// <summary>
        /// Répond à une boîte Ouvrir / Enregistrer de Mono : nom du fichier, puis son bouton de validation.
        /// </summary>
        internal static bool ChoisitFichier(Form f, string fichier)
        {
            ComboBox nom = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (f is MDIGTI2 || nom == null || !(f.AcceptButton is Button)) return false;
            nom.Text = fichier;
            ((Button)f.AcceptButton).PerformClick();
            return true;
        }

        /// <summary>
        /// Page d'accueil du GTI2 chargée : son Load finit par Connexion, qui laisse passer les messages
        /// (WaitTime) puis démarre la lecture des multimètres. Un clic sur Acquisition pendant ce
        /// chargement (boîtier lent à répondre) ferait tourner les étapes suivantes du test dans le
        /// Load : ShowDialog ne rendrait la main qu'à la fin, et ouvrirait alors le fichier enregistré.
        /// De même après le clic : sous Mono, la boucle de ShowDialog fermée fait encore tourner les
        /// minuteries tant qu'aucun message n'arrive ; la suite attend donc que MDIGTI2 ait rendu
        /// (Dispose) la page d'accueil, sans quoi un fichier enregistré y serait rouvert.
        /// </summary>
        internal static bool AccueilGTI2Charge(Form f)
        {
            Thread lecture = (Thread)CapteursBoitiersTests.Champ(f, "GTIThread");
            return lecture != null && (lecture.ThreadState & ThreadState.Unstarted) == 0;
        }

        internal static void Menu(Form f, Func<MDIGTI2, ToolStripItem> item)
        {
            f.BeginInvoke(new Action(() => item((MDIGTI2)f).PerformClick()));
        }

        static string[] Feuilles(Form f)
        {
            return f.MdiChildren.OfType<FrmGraphPlus>().Select(g => g.Text).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Les courbes, la base des capteurs et le fichier chargés par le programme ne restent pas aux tests suivants.
        /// </summary>
        static void SansTrace(Action corps)
        {
            ClBD._DB15[] capteurs = ClsVariables.Courbes.CapteurDB15;
            try { corps(); }
            finally
            {
                ClsVariables.Courbes.Clear();
                ClsVariables.Courbes.CapteurDB15 = capteurs;
                // fichier ouvert et type qu'il a imposé : le lancement suivant part de zéro
                gData.FICHIER_TP = "";
                gData.PATH_TP = "";
                Orphys.TYPE_INTERFACE = 254;
            }
        }

        static string s_Fichier;
        static List<PointF> s_Points;
        static string[] s_Feuilles;

        /// <summary>
        /// Premier lancement : le GTI2 répond (type posé comme la détection d'un poste 32 bits),
        /// Y1 sur l'axe Y, acquisition temporelle sur stubs/gti2, Y1 renommé, Fichier > Enregistrer ; puis,
        /// si "rouvre", Fichier > Ouvrir du même fichier, et Quitter.
        /// </summary>
        static void EnregistreMesuresGTI2(Action<MDIGTI2> rouvre)
        {
            string fichier = Path.Combine(gData.strPATH_DOCS, "MESURES", "essai.SNx");
            Directory.CreateDirectory(Path.GetDirectoryName(fichier));
            File.Delete(fichier);
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            gData.FICHIER_TP = "";
            ClsVariables.Courbes.Clear();
            int etape = 0;
            Form accueil = null;
            Lance(f =>
            {
                if (f is FrmShareware) DemarrageTests.Clique(f, "Continuer");
                else if (f is frmDetection && DemarrageTests.Textes(f).Contains("Aucune interface détectée"))
                {
                    Orphys.TYPE_INTERFACE = 0;
                    f.Close();
                }
                else if (f is FirstPageGTI2 && etape == 0 && DemarrageTests.Textes(f).Contains("Acquisition") && AccueilGTI2Charge(f))
                {
                    if (ClsVariables.Courbes.Signal.Count == 0) gData.AjouteCapteurDansListe(245, 0, 0, 255);   // Y1 déposé sur l'axe Y, +/- 15 V
                    if (DemarrageTests.Clique(f, "Acquisition")) { accueil = f; etape = 1; }
                }
                else if (f is MDIGTI2 && f.Enabled && etape == 1 && accueil.IsDisposed)
                {
                    etape = 2;
                    MDIGTI2 m = (MDIGTI2)f;
                    m.ConfigUnitCmb.SelectedIndex = m.ConfigUnitCmb.Items.IndexOf("5 s");   // durée choisie : 1000 points en 5 s
                    m.ConfigNbPointsTxt.Text = "1000";
                    Menu(f, x => x.ToolStripRun);
                }
                else if (f is MDIGTI2 && etape == 2 && !((MDIGTI2)f).ToolStripRun.Visible) etape = 20;   // acquisition en cours
                else if (f is MDIGTI2 && etape == 20 && ((MDIGTI2)f).ToolStripRun.Visible)
                {
                    // « Editer » Y1 dans la liste des signaux : l'utilisateur le renomme
                    etape = 21;
                    ((MDIGTI2)f).ListBoxPlus1.SelectedIndex = 0;
                    f.BeginInvoke(new Action(() => ((MDIGTI2)f).BtEdit.PerformClick()));
                }
                else if (f is FrmModifCapteurSTD && f.Visible && etape == 21)
                {
                    etape = 22;
                    ((FrmModifCapteurSTD)f).TextBox1.Text = Renomme;
                    ((FrmModifCapteurSTD)f).OK_Button.PerformClick();
                }
                else if (f is MDIGTI2 && etape == 22 && !Application.OpenForms.OfType<FrmModifCapteurSTD>().Any(e => e.Visible))
                {
                    etape = 3;
                    Menu(f, m => m.SaveAlltoolStripMenu);
                }
                else if ((etape == 3 || etape == 6) && ChoisitFichier(f, fichier)) etape++;
                else if (f is MDIGTI2 && etape == 4 && File.Exists(fichier))
                {
                    s_Feuilles = Feuilles(f);
                    s_Points = new List<PointF>(ClsVariables.Courbes.Signal[0].m_InitTab);
                    s_Fichier = fichier;
                    etape = rouvre == null ? 8 : 6;
                    Menu(f, m => rouvre == null ? m.ExitToolStripMenuItem : m.OpenAlltoolStripMenu);
                }
                else if (f is MDIGTI2 && etape == 7 && gData.FICHIER_TP.Contains("_tmp") && Attend(f))
                {
                    etape = 8;
                    rouvre((MDIGTI2)f);
                    Menu(f, m => m.ExitToolStripMenuItem);
                }
            });
            Assert.Equal(8, etape);
            Assert.True(s_Points.Count > 100 && s_Points.Max(p => p.Y) > 5, s_Points.Count + " points, max " + s_Points.Max(p => p.Y));   // sinus de stubs/gti2 : +/- 11 V sur Y1 (Y0 recopie le générateur)
        }

        static int s_Attente;
        /// <summary>nom donné à Y1 avant l'enregistrement : une esperluette et des chevrons</summary>
        const string Renomme = "Tension R&C <Y1>";

        /// <summary>
        /// Fichier chargé : courbes lues et titres des feuilles posés au dessin (au plus 6 s).
        /// </summary>
        static bool Attend(Form f)
        {
            return f.Enabled && ClsVariables.Courbes.Signal.Count > 0 && (Feuilles(f).SequenceEqual(s_Feuilles) || ++s_Attente > 20);
        }

        /// <summary>
        /// Mêmes courbes (points), noms de capteurs et feuilles que ceux enregistrés.
        /// </summary>
        static void MemesMesures(string[] feuilles)
        {
            Assert.Single(ClsVariables.Courbes.Signal);
            Assert.Equal("Y1", ClsVariables.Courbes.Signal[0].Info.NomSignal);
            Assert.Equal(Renomme, ClsVariables.Courbes.Signal[0].Info.NomSignalComplet);
            Assert.Equal(245, ClsVariables.Courbes.Signal[0].Info.RECO);
            List<PointF> rouverts = ClsVariables.Courbes.Signal[0].m_InitTab;
            Assert.Equal(s_Points.Count, rouverts.Count);
            for (int i = 0; i < s_Points.Count; i++)
                Assert.True(Math.Abs(s_Points[i].X - rouverts[i].X) < 1e-5 && Math.Abs(s_Points[i].Y - rouverts[i].Y) < 1e-4, "point " + i);
            Assert.Equal(s_Feuilles, feuilles);
        }

        /// <summary>
        /// Fichier > Enregistrer après une acquisition, puis Fichier > Ouvrir du même fichier.
        /// </summary>
        [Fact]
        public void Mesures_enregistrees_puis_rouvertes_par_le_menu_Fichier()
        {
            SansTrace(() =>
            {
                string[] feuilles = null;
                s_Attente = 0;
                EnregistreMesuresGTI2(m => feuilles = Feuilles(m));
                MemesMesures(feuilles);
            });
        }

        /// <summary>
        /// Au lancement suivant, aucun boîtier série ne répond (la détection s'arrête sur ORPHY LAB) ;
        /// Ouvrir dans la fenêtre de détection charge le fichier GTI2 : la fenêtre principale est
        /// celle du GTI2, avec les mêmes courbes, noms de capteurs et feuilles.
        /// </summary>
        [Fact]
        public void Fichier_GTI2_ouvert_depuis_la_detection_d_une_autre_interface()
        {
            SansTrace(() =>
            {
                if (s_Fichier == null || !File.Exists(s_Fichier)) EnregistreMesuresGTI2(null);
                ClsVariables.Courbes.Clear();
                Orphys.TYPE_INTERFACE = 254;
                gData.FICHIER_TP = "";
                s_Attente = 0;
                int etape = 0;
                string titre = "", filtre = "";
                string[] feuilles = null;
                Lance(f =>
                {
                    if (f is FrmShareware) DemarrageTests.Clique(f, "Continuer");
                    else if (f is frmDetection && etape == 0 && DemarrageTests.Textes(f).Contains("Aucune interface détectée"))
                    {
                        etape = 1;
                        f.BeginInvoke(new Action(() => DemarrageTests.Clique(f, "Ouvrir")));
                    }
                    else if (etape == 1 && !(f is MDIGTI2) && f.Controls.OfType<ComboBox>().Any(c => c.Text.StartsWith("Fichier OrphyLAB")))
                    {
                        filtre = f.Controls.OfType<ComboBox>().First(c => c.Text.StartsWith("Fichier")).Text;
                        if (ChoisitFichier(f, s_Fichier)) etape = 2;
                    }
                    else if (f is MDIGTI2 && etape == 2 && Attend(f))
                    {
                        etape = 3;
                        titre = f.Text;
                        feuilles = Feuilles(f);
                        Menu(f, m => m.ExitToolStripMenuItem);
                    }
                });
                Assert.Equal(3, etape);
                Assert.Equal("Fichier OrphyLAB LABx (*.LABx)", filtre);   // filtre de l'interface détectée en premier
                Assert.StartsWith("Interface GTI2", titre);
                Assert.Equal(0, Orphys.TYPE_INTERFACE);
                Assert.Equal("SNx", gData.g_TypeFichiers);
                MemesMesures(feuilles);
            });
        }
    }
}
