using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Capteurs des boîtiers série simulés (stubs/serial), depuis la page d'accueil du boîtier ou la
    /// fenêtre principale : étalonnage, zéro, sonde à oxygène, stimulation, mémoire du Multimex.
    /// </summary>
    public class CapteursBoitiersTests
    {
        /// <summary>champ d'une fenêtre, déclaré par sa classe ou par une classe de base</summary>
        internal static object Champ(object o, string nom)
        {
            Type t = o.GetType();
            while (t.GetField(nom, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) == null) t = t.BaseType;
            return t.GetField(nom, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        static object Appelle(object o, string methode, params object[] args)
        {
            return o.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Démarre le programme comme Program.Main sur un poste neuf ; la démonstration et la
        /// détection sont passées par Continuer (ou le bouton "detection" ; sans lui, la détection
        /// va à "utilisateur") ; puis, à chaque tick
        /// (300 ms), "utilisateur" voit chaque autre fenêtre ouverte et y répond (les boîtes modales
        /// s'ouvrent par BeginInvoke).
        /// </summary>
        internal static void Lance(Action<Form> utilisateur, string detection = "Continuer")
        {
            Exception erreur = null;
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            gData.FICHIER_TP = "";
            gData.PATH_TP = "";
            Orphys.TYPE_INTERFACE = 0;
            System.IO.Directory.CreateDirectory(gData.strPATH_TEMPORAIRE);
            System.IO.File.Delete(gData.strPATH_DOCS + "\\Config.cfg");
            ClsVariables.Courbes.Clear();
            Thread fil = new Thread(() =>
            {
                System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                t.Interval = 300;
                t.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                        try
                        {
                            if (f.IsDisposed) continue;
                            if (f is FrmShareware) DemarrageTests.Clique(f, "Continuer");
                            else if (f is frmDetection && detection != null) { if (DemarrageTests.Textes(f).Contains("détectée")) DemarrageTests.Clique(f, detection); }
                            else utilisateur(f);
                        }
                        catch (Exception ex) { erreur = erreur ?? ex; }
                };
                t.Start();
                MDIGTI2 fenetre = MDIGTI2.Default;
                try { Application.Run(fenetre); }
                catch (ObjectDisposedException) { }
                t.Dispose();
                // Quitter de la détection (Application.Exit, pendant le Load) la ferme sans la libérer
                fenetre.Dispose();
                // le serveur DDE du programme, qui ne s'arrête qu'avec le processus
                ((IDisposable)Champ(fenetre, "m_ServeurDDE"))?.Dispose();
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(3)), "le programme ne s'est pas terminé");
            ClsVariables.Courbes.Clear();
            if (erreur != null) throw new Exception(erreur.Message, erreur);
        }

        /// <summary>
        /// Glisse la prise (capteur reconnu) sur l'axe Y de la page : clic sur la prise, pointeur
        /// sur l'axe, dépôt.
        /// </summary>
        internal static void GlisseSurAxeY(Form page, string prise)
        {
            Appelle(page, "Controls_MouseDown", Champ(page, prise), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Control axe = (Control)Champ(page, "PictAxeY");
            Cursor.Position = axe.PointToScreen(new Point(axe.Width / 2, axe.Height / 2));
            Appelle(page, "FirstPage_DragDrop", page, null);
        }

        internal static void Quitte(Form f)
        {
            f.BeginInvoke(new Action(() => ((MDIGTI2)f).ExitToolStripMenuItem.PerformClick()));
        }

        /// <summary>
        /// ORPHY LAB avec un voltmètre (C1) et le stimulateur (80, RECO 1080, C2) : « Lancer
        /// l'acquisition » ouvre FrmStimulation ; les réglages tapés (5 impulsions, retard 2,048 ms,
        /// largeur 1,024 ms, période 5,12 ms, en pas de 0,512 ms) partent au boîtier par ZGENEACQUI
        /// à la place du lancement, et l'acquisition revient.
        /// </summary>
        [Fact]
        public void Stimulation_ORPHY_LAB_les_reglages_arrivent_au_boitier()
        {
            using (SimulateurSerie boitier = new SimulateurSerie("orphylab.py", "/dev/ttyUSB3", "--capteurs", "1,80", "--gammes", "0,1", "--trace"))
            {
                int etape = 0, points = 0;
                Lance(f =>
                {
                    if (f is FirstOrphyLAB && etape == 0 && ((Label)Champ(f, "Zone_EA1")).Text == "Stimulateur")
                    {
                        GlisseSurAxeY(f, "Zone_EA0");
                        GlisseSurAxeY(f, "Zone_EA1");
                        if (DemarrageTests.Clique(f, "Acquisition")) etape = 1;
                    }
                    else if (f is MDIGTI2 && f.Enabled && f.Visible && etape == 1)
                    {
                        etape = 2;
                        MDIGTI2 m = (MDIGTI2)f;
                        m.ConfigUnitCmb.SelectedItem = "100 ms";
                        m.ConfigNbPointsTxt.Text = "100";
                        m.ConfigSynch.SelectedItem = "Sans";
                        f.BeginInvoke(new Action(() => m.ToolStripRun.PerformClick()));
                    }
                    else if (f is FrmStimulation && etape == 2)
                    {
                        etape = 3;
                        FrmStimulation s = (FrmStimulation)f;
                        s.txtSA1_n0.Text = "5";
                        s.txt_n1.Text = "2,048";
                        s.txt_n2.Text = "1,024";
                        s.txt_n3.Text = "5,12";
                        ((Button)Champ(f, "OK_Button")).PerformClick();
                    }
                    else if (f is MDIGTI2 && etape == 3 && ((MDIGTI2)f).ToolStripRun.Visible)
                    {
                        etape = 4;
                        points = ClsVariables.Courbes.Signal[0].m_InitTab.Count;
                        Quitte(f);
                    }
                });
                Assert.Equal(4, etape);
                Assert.True(points > 50, points + " points");
                string trace;
                lock (boitier.Trace) trace = boitier.Trace.ToString();
                Assert.Contains("ZGENEACQUI 1 5 2 10 4\\r", trace);
                Assert.DoesNotContain("ZGOI", trace);
            }
        }
            /// <summary>
        /// Micro-Orphy avec le fréquencemètre (30, RECO 1030) sur C1 et un signal de 50 Hz : glissé
        /// sur l'axe, la page d'accueil le lit entre deux fronts (ZLDEF) et montre 50 Hz.
        /// </summary>
        [Fact]
        public void Frequencemetre_du_Micro_Orphy_en_Hz()
        {
            using (new SimulateurSerie("microorphy.py", "/dev/ttyUSB3", "--capteurs", "30", "--sinus", "2:50"))
            {
                int etape = 0, lectures = 0;
                float mesure = 0;
                Lance(f =>
                {
                    if (f is FirstMicroOrphy && etape == 0 && ((Label)Champ(f, "Zone_EA0")).Text == "Fréquencemètre")
                    {
                        etape = 1;
                        GlisseSurAxeY(f, "Zone_EA0");
                    }
                    // quelques lectures du multimètre de la page après le dépôt
                    else if (f is FirstMicroOrphy && etape == 1 && ++lectures == 5)
                    {
                        mesure = ClsVariables.Courbes.Signal[0].MultimetreActu;
                        if (DemarrageTests.Clique(f, "Acquisition")) etape = 2;
                    }
                    else if (f is MDIGTI2 && f.Enabled && f.Visible && etape == 2)
                    {
                        etape = 3;
                        Quitte(f);
                    }
                });
                Assert.Equal(3, etape);
                Assert.Equal(50, mesure, 0);
            }
        }

        /// <summary>
        /// Valeur affichée dans une cellule ("1,23 V" : nombre puis unité).
        /// </summary>
        static double Nombre(object cellule)
        {
            return double.Parse(System.Text.RegularExpressions.Regex.Match(cellule.ToString(), @"-?[0-9]+([,.][0-9]+)?").Value.Replace('.', ','), new System.Globalization.CultureInfo("fr-FR"));
        }

        /// <summary>
        /// Multimex (voltmètre, sinus de 2 V à 0,25 Hz sur EA0) qui enregistre seul une mesure par
        /// seconde : TERRAIN de la page d'accueil ouvre FrmMEMO ; « Chargement » lit la mémoire par
        /// ZMEMO et le tableau montre, sous le nom du capteur, les mesures enregistrées à 0, 1, 2
        /// et 3 s : 0, 2, 0, -2 V ; « Exporter » les écrit dans un fichier CSV, une colonne par
        /// capteur. « Fermer et Traiter » (Oui) les montre dans une feuille, en fonction de leur
        /// numéro 0 à 3.
        /// </summary>
        [Fact]
        public void Memoire_du_Multimex_lue_dans_FrmMEMO()
        {
            using (new SimulateurSerie("multimex.py", "/dev/ttyUSB3", "--capteurs", "1", "--sinus", "2:0.25", "--memo", "4", "--memo-periode", "1"))
            {
                Thread.Sleep(4000);
                int etape = 0;
                List<string> colonnes = new List<string>();
                List<double> valeurs = new List<double>();
                List<float> points = null;
                float axeX = 0;
                string csv = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "memo-multimex.csv");
                System.IO.File.Delete(csv);
                Lance(f =>
                {
                    if (f is FirstCAPTO2ALL && etape == 0 && ((Label)Champ(f, "Zone_EA0")).Text == "Voltmètre" && ((Button)Champ(f, "BtTerrain")).Visible)
                    {
                        etape = 1;
                        f.BeginInvoke(new Action(() => ((Button)Champ(f, "BtTerrain")).PerformClick()));
                    }
                    else if (f is FrmMEMO && etape == 1)
                    {
                        etape = 2;
                        DemarrageTests.Clique(f, "Chargement");
                        DataGridView table = (DataGridView)Champ(f, "TABLE1");
                        foreach (DataGridViewColumn c in table.Columns) colonnes.Add(c.Name);
                        foreach (DataGridViewRow r in table.Rows) valeurs.Add(Nombre(r.Cells[1].Value));
                        f.BeginInvoke(new Action(() => DemarrageTests.Clique(f, "Exporter")));
                    }
                    // la boîte d'enregistrement de Mono, sans titre donné par le programme
                    else if (etape == 2 && f.Controls.OfType<Button>().Any(b => b.Text == "Save") && ExportTests.Enregistre(f, f.Text, csv))
                        etape = 3;
                    else if (f is FrmMEMO && etape == 3 && System.IO.File.Exists(csv))
                    {
                        etape = 4;
                        // fermée après ce tour : la page ne se quitte qu'une fois FrmMEMO revenue
                        f.BeginInvoke(new Action(() => DemarrageTests.Clique(f, "Fermer et Traiter")));
                    }
                    // « Oui » : la page d'accueil passe à la fenêtre principale
                    else if (f.GetType().Name == "MessageBoxForm" && etape == 4)
                    {
                        etape = 5;
                        DemarrageTests.Clique(f, "Yes");
                    }
                    else if (f is MDIGTI2 && f.Enabled && f.Visible && etape == 5)
                    {
                        etape = 6;
                        FrmGraphPlus feuille = ((MDIGTI2)f).MdiChildren.OfType<FrmGraphPlus>().Single();
                        points = ClsVariables.Courbes.Signal[0].m_InitTab.Select(p => p.X).ToList();
                        axeX = ((FrmGraphPlus._ZOOM)Champ(feuille, "ZOOM")).AxeX.fFin;
                        Quitte(f);
                    }
                });
                Assert.Equal(6, etape);
                string[] lignes = System.IO.File.ReadAllLines(csv);
                Assert.Equal("Point;Voltmètre", lignes[4]);
                Assert.Equal(9, lignes.Length);
                Assert.StartsWith("2;", lignes[6]);
                Assert.Equal(2, Nombre(lignes[6].Split(';')[1]), 1);
                Assert.Equal(new float[] { 0, 1, 2, 3 }, points);
                Assert.InRange(axeX, 3, 5);
                Assert.Equal(new[] { "Point", "Voltmètre" }, colonnes);
                Assert.Equal(4, valeurs.Count);
                double[] attendu = { 0, 2, 0, -2 };
                for (int i = 0; i < 4; i++)
                    Assert.True(Math.Abs(valeurs[i] - attendu[i]) < 0.05, "mesure " + i + " : " + valeurs[i]);
            }
        }
    }
}
