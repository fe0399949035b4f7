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
        static void Lance(Action<Form> utilisateur)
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
                try { Application.Run(MDIGTI2.Default); }
                catch (ObjectDisposedException) { }
                t.Dispose();
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(4)), "le programme ne s'est pas terminé");
            Assert.Null(erreur);
        }

        /// <summary>
        /// Répond à une boîte Ouvrir / Enregistrer de Mono : nom du fichier, puis son bouton de validation.
        /// </summary>
        static bool ChoisitFichier(Form f, string fichier)
        {
            ComboBox nom = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (f is MDIGTI2 || nom == null || !(f.AcceptButton is Button)) return false;
            nom.Text = fichier;
            ((Button)f.AcceptButton).PerformClick();
            return true;
        }

        static void Menu(Form f, Func<MDIGTI2, ToolStripItem> item)
        {
            f.BeginInvoke(new Action(() => item((MDIGTI2)f).PerformClick()));
        }

        static string[] Feuilles(Form f)
        {
            return f.MdiChildren.OfType<FrmGraphPlus>().Select(g => g.Text).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Premier lancement : le GTI2 répond (type posé comme la détection d'un poste 32 bits),
        /// Y0 sur l'axe Y, acquisition temporelle sur stubs/gti2, Fichier > Enregistrer, Quitter.
        /// Second lancement : Ouvrir dans la fenêtre de détection ; la fenêtre principale est celle
        /// du GTI2 et montre les mêmes courbes, noms de capteurs et feuilles.
        /// </summary>
        [Fact]
        public void Mesures_GTI2_enregistrees_puis_rouvertes_depuis_la_detection()
        {
            string fichier = Path.Combine(gData.strPATH_DOCS, "MESURES", "essai.SNx");
            Directory.CreateDirectory(Path.GetDirectoryName(fichier));
            File.Delete(fichier);
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            gData.FICHIER_TP = "";
            ClsVariables.Courbes.Clear();
            int etape = 0;
            string[] feuilles = null;
            List<PointF> points = null;
            Lance(f =>
            {
                if (f is FrmShareware) DemarrageTests.Clique(f, "Continuer");
                else if (f is frmDetection && DemarrageTests.Textes(f).Contains("Aucune interface détectée"))
                {
                    Orphys.TYPE_INTERFACE = 0;
                    f.Close();
                }
                else if (f is FirstPageGTI2 && etape == 0 && DemarrageTests.Textes(f).Contains("Acquisition"))
                {
                    if (ClsVariables.Courbes.Signal.Count == 0) gData.AjouteCapteurDansListe(244, 0, 0, 255);   // Y0 déposé sur l'axe Y, +/- 15 V
                    if (DemarrageTests.Clique(f, "Acquisition")) etape = 1;
                }
                else if (f is MDIGTI2 && f.Enabled && etape == 1)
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
                    etape = 3;
                    Menu(f, m => m.SaveAlltoolStripMenu);
                }
                else if (etape == 3 && ChoisitFichier(f, fichier)) etape = 4;
                else if (f is MDIGTI2 && etape == 4 && File.Exists(fichier))
                {
                    etape = 5;
                    feuilles = Feuilles(f);
                    points = new List<PointF>(ClsVariables.Courbes.Signal[0].m_InitTab);
                    Menu(f, m => m.ExitToolStripMenuItem);
                }
            });
            Assert.Equal(5, etape);
            Assert.True(points.Count > 100 && points.Max(p => p.Y) > 5, points.Count + " points, max " + points.Max(p => p.Y));   // sinus de stubs/gti2 : +/- 11 V sur Y0

            ClsVariables.Courbes.Clear();
            Orphys.TYPE_INTERFACE = 254;
            string titre = "";
            int attente = 0;
            string[] feuillesRouvertes = null;
            Lance(f =>
            {
                if (f is FrmShareware) DemarrageTests.Clique(f, "Continuer");
                else if (f is frmDetection && etape == 5 && DemarrageTests.Textes(f).Contains("Aucune interface détectée"))
                {
                    etape = 6;
                    f.BeginInvoke(new Action(() => DemarrageTests.Clique(f, "Ouvrir")));
                }
                else if (etape == 6 && ChoisitFichier(f, fichier)) etape = 7;
                else if (f is MDIGTI2 && etape == 7 && f.Enabled && ClsVariables.Courbes.Signal.Count > 0
                         && (Feuilles(f).SequenceEqual(feuilles) || ++attente > 20))   // titre des feuilles posé au dessin
                {
                    etape = 8;
                    titre = f.Text;
                    feuillesRouvertes = Feuilles(f);
                    Menu(f, m => m.ExitToolStripMenuItem);
                }
            });
            Assert.Equal(8, etape);
            Assert.StartsWith("Interface GTI2", titre);
            Assert.Equal(0, Orphys.TYPE_INTERFACE);
            Assert.Single(ClsVariables.Courbes.Signal);
            Assert.Equal("Y0", ClsVariables.Courbes.Signal[0].Info.NomSignal);
            Assert.Equal(244, ClsVariables.Courbes.Signal[0].Info.RECO);
            List<PointF> rouverts = ClsVariables.Courbes.Signal[0].m_InitTab;
            Assert.Equal(points.Count, rouverts.Count);
            for (int i = 0; i < points.Count; i++)
                Assert.True(Math.Abs(points[i].X - rouverts[i].X) < 1e-5 && Math.Abs(points[i].Y - rouverts[i].Y) < 1e-4, "point " + i);
            Assert.Equal(feuilles, feuillesRouvertes);
        }
    }
}
