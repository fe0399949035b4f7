using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VisuOutils;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Feuille graphique, outils de la barre de droite et grandeurs calculées, sur des courbes de
    /// valeurs connues : les voies EA0.. du GTI2 sont ajoutées comme le fait sa page d'accueil
    /// (gData.AjouteCapteurDansListe), remplies comme à la fin d'une acquisition
    /// (m_InitTab, NbData, TimeStep, gData.TraitementDonnees), puis montrées dans une feuille
    /// ouverte par MDIGTI2.AJOUTE_GRAPH. Les gestes de l'utilisateur passent par les événements
    /// des contrôles (bouton de la barre d'outils, souris sur la courbe).
    /// </summary>
    public class FeuilleGraphiqueTests
    {
        const int N = 1001;
        const double DT = 0.001;

        static bool Clique(Control parent, string texte)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Visible && c.Enabled && c.Text == texte) { ((Button)c).PerformClick(); return true; }
                if (Clique(c, texte)) return true;
            }
            return false;
        }

        static string Textes(Control parent)
        {
            string s = "";
            foreach (Control c in parent.Controls) s += c.Text + "\n" + Textes(c);
            return s;
        }

        /// <summary>
        /// Démarre le programme comme Program.Main : l'utilisateur ferme l'avertissement de
        /// démonstration ; la détection, qui ne cherche pas le GTI2 sur un Mono 64 bits, le trouve
        /// comme sur un poste 32 bits (Orphys.TYPE_INTERFACE = 0, pilote stubs/gti2). Le geste est
        /// joué une fois la fenêtre principale chargée, puis le programme est fermé.
        /// </summary>
        static void SurFilUI(Action geste)
        {
            Exception erreur = null;
            bool joue = false;
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            // sans fichier en argument, et les dossiers de l'utilisateur, comme Program.Main
            gData.FICHIER_TP = "";
            gData.PATH_TP = "";
            System.IO.Directory.CreateDirectory(gData.strPATH_TEMPORAIRE);
            System.IO.Directory.CreateDirectory(gData.strPATH_DOCS + "\\MESURES");
            // l'utilisateur a décoché « Moyennage par defaut sur les capteurs » dans les options
            // (réglé par défaut) : les voies gardent les valeurs connues, sans moyenne glissante
            string cfg = gData.strPATH_DOCS + "\\Config.cfg";
            string cfgAvant = System.IO.File.Exists(cfg) ? System.IO.File.ReadAllText(cfg) : null;
            gData._Config_Logiciel.Initialize();
            Fichiers.LireConfigLogiciel();
            gData._Config_Logiciel.StartMoyenne = false;
            Fichiers.SaveConfigLogiciel();
            Thread fil = new Thread(() =>
            {
                System.Windows.Forms.Timer utilisateur = new System.Windows.Forms.Timer();
                utilisateur.Interval = 300;
                utilisateur.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (f is FrmShareware) Clique(f, "Continuer");
                        else if (f is frmDetection && Textes(f).Contains("Aucune interface détectée"))
                        {
                            Orphys.TYPE_INTERFACE = 0;
                            f.Close();
                        }
                        else if (f is FirstPageGTI2 && f.Visible && FichiersTests.AccueilGTI2Charge(f))
                            ((Button)f.Controls.Find("Bt_ACQUISITION", true)[0]).PerformClick();
                    }
                    if (!joue && MDIGTI2.Default.timer3.Enabled)
                    {
                        joue = true;
                        utilisateur.Stop();
                        try { geste(); }
                        catch (Exception ex) { erreur = ex; }
                        MDIGTI2.Default.DeleteAllGraph();
                        MDIGTI2.Default.Close();
                        Application.ExitThread();
                    }
                };
                utilisateur.Start();
                try { Application.Run(MDIGTI2.Default); }
                catch (ObjectDisposedException) { }
                MDIGTI2.Default.Dispose();
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            bool fini = fil.Join(TimeSpan.FromMinutes(3));
            // réglages de l'utilisateur rendus tels qu'avant le test
            if (cfgAvant != null) System.IO.File.WriteAllText(cfg, cfgAvant);
            else System.IO.File.Delete(cfg);
            Assert.True(fini, "le programme ne s'est pas terminé");
            Assert.True(joue, "la fenêtre principale n'a pas fini son chargement");
            if (erreur != null) throw new Exception(erreur.ToString());
        }

        static void Attend(int ms)
        {
            DateTime fin = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < fin) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>
        /// Répond, comme l'utilisateur, à la prochaine fenêtre de type T qui s'ouvre (modale ou non).
        /// </summary>
        static void RepondA<T>(Action<T> reponse) where T : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 200;
            t.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                    if (f is T && f.Visible) { t.Stop(); reponse((T)f); return; }
            };
            t.Start();
        }

        static readonly short[] Voies = { 228, 229, 230, 231, 236 };

        /// <summary>
        /// Voies EA0, EA1… du GTI2 (±10 V) ajoutées comme par sa page d'accueil, remplies des
        /// fonctions données comme à la fin d'une acquisition de 1001 points en 1 s, puis une
        /// nouvelle feuille qui les montre toutes en ordonnée.
        /// </summary>
        static FrmGraphPlus FeuilleAvec(params Func<double, double>[] fonctions)
        {
            // base des capteurs telle que Fichiers.LectureFichierDB15 la remplit
            ClsVariables.Courbes.CapteurDB15 = new ClBD._DB15[Voies.Length];
            for (int k = 0; k < Voies.Length; k++)
                ClsVariables.Courbes.CapteurDB15[k] = new ClBD._DB15 { RECO = Voies[k], Nom = "EA" + k, Unite1 = "V", Maxi = 10, Mini = -10, VMAX = 10, VMIN = -10 };
            ClsVariables.Courbes.Clear();
            for (int k = 0; k < fonctions.Length; k++)
            {
                int s = gData.AjouteCapteurDansListe(Voies[k], 0, 0, 0);
                ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[s];
                signal.TimeStep = DT;
                signal.NbData = N;
                signal.NbDipsoData = N;
                signal.NbMaxData = N;
                for (int i = 0; i < N; i++) signal.m_InitTab.Add(new PointF((float)(i * DT), (float)fonctions[k](i * DT)));
                ClsVariables.Courbes.Signal[s] = signal;
            }
            // fréquence d'échantillonnage des filtres, fixée par InterfaceGTI2 à la configuration
            FuncMaths.Filtres.FILTRE_FREQUENCE = (float)(1 / DT);
            gData.TraitementDonnees(-1);
            // fin d'acquisition : les commandes de la fenêtre principale sont rendues
            typeof(MDIGTI2).GetMethod("EnableControlesAcqui", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(MDIGTI2.Default, new object[] { true });
            MDIGTI2.Default.MiseAjourListeSignal(true);
            MDIGTI2.Default.AJOUTE_GRAPH(0, false);
            FrmGraphPlus feuille = (FrmGraphPlus)MDIGTI2.Default.ActiveMdiChild;
            for (int k = 1; k < fonctions.Length; k++)
            {
                // glisser la voie k de la liste des signaux sur la feuille
                gData.ObjetMove = k + 1;
                Cursor.Position = feuille.Picture1.PointToScreen(new Point(200, 200));
                feuille.GetType().GetMethod("FrmGraph_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(feuille, new object[] { null, null });
            }
            feuille.WindowState = FormWindowState.Maximized;
            Attend(800);
            return feuille;
        }

        static void Souris(Control c, string evenement, int x, int y, int clics = 1)
        {
            MethodInfo m = typeof(Control).GetMethod("On" + evenement, BindingFlags.NonPublic | BindingFlags.Instance);
            m.Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, clics, x, y, 0) });
        }

        /// <summary>
        /// Colonne (pixel) de l'instant t : marge de 50 pixels de chaque côté, enregistrement de 1 s.
        /// </summary>
        static int X(FrmGraphPlus feuille, double t)
        {
            return 50 + (int)Math.Round(t * (feuille.Picture1.Width - 100));
        }

        /// <summary>
        /// Ligne (pixel) de la valeur v (échelle ±10 V) dans la bande de la courbe k sur n, les
        /// bandes étant empilées comme FrmGraphPlus.CalculEcran les dispose.
        /// </summary>
        static int Y(FrmGraphPlus feuille, int k, int n, double v)
        {
            int h = feuille.Picture1.Height;
            int hauteur = (n <= 1) ? h - 60 : (h - 40 * n - 20) / n;
            int haut = 40 + (hauteur + 40) * k;
            return haut + (int)Math.Round(hauteur * (10 - v) / 20);
        }

        /// <summary>
        /// L'utilisateur choisit l'outil dans la barre de droite, puis tire sur la courbe de
        /// (x1, y1) à (x2, y2) en pixels de la zone de tracé.
        /// </summary>
        static Outils TraceOutil(FrmGraphPlus feuille, ToolStripItem bouton, int x1, int y1, int x2, int y2)
        {
            bouton.PerformClick();
            Cursor.Position = feuille.Picture1.PointToScreen(new Point(x1, y1));
            Souris(feuille.Picture1, "MouseDown", x1, y1);
            Cursor.Position = feuille.Picture1.PointToScreen(new Point(x2, y2));
            Souris(feuille.Picture1, "MouseMove", x2, y2);
            Attend(300);
            Souris(feuille.Picture1, "MouseUp", x2, y2);
            Attend(600);
            return feuille.listeObjetsLines[feuille.listeObjetsLines.Count - 1];
        }

        /// <summary>
        /// Valeur nommée dans la légende d'un outil, "b = 0,2" par exemple.
        /// </summary>
        static double Valeur(string legende, string nom)
        {
            foreach (string ligne in legende.Split('\n'))
                if (ligne.Trim().StartsWith(nom + " = ")) return double.Parse(ligne.Trim().Substring(nom.Length + 3));
            throw new Exception(nom + " absent de : " + legende);
        }

        [Fact]
        public void Regressions_affine_et_polynomes_donnent_les_coefficients_de_la_courbe()
        {
            SurFilUI(() =>
            {
                FrmGraphPlus f = FeuilleAvec(t => 2 * t + 1, t => 3 * t * t - t + 0.5, t => 4 * t * t * t - 2 * t * t + 0.5 * t);
                MDIGTI2 m = MDIGTI2.Default;
                Outils affine = TraceOutil(f, m.toolOutils7, X(f, 0.1), Y(f, 0, 3, 0), X(f, 0.9), Y(f, 0, 3, 0));
                Assert.Equal(2, Valeur(affine.strLegende, "a"), 3);
                Assert.Equal(1, Valeur(affine.strLegende, "b"), 3);
                Outils poly2 = TraceOutil(f, m.toolOutils8, X(f, 0.1), Y(f, 1, 3, 0), X(f, 0.9), Y(f, 1, 3, 0));
                Assert.Equal(3, Valeur(poly2.strLegende, "a"), 2);
                Assert.Equal(-1, Valeur(poly2.strLegende, "b"), 2);
                Assert.Equal(0.5, Valeur(poly2.strLegende, "c"), 2);
                Outils poly3 = TraceOutil(f, m.toolOutils9, X(f, 0.1), Y(f, 2, 3, 0), X(f, 0.9), Y(f, 2, 3, 0));
                Assert.Equal(4, Valeur(poly3.strLegende, "a"), 2);
                Assert.Equal(-2, Valeur(poly3.strLegende, "b"), 2);
                Assert.Equal(0.5, Valeur(poly3.strLegende, "c"), 2);
            });
        }

        static double Nombre(string texte)
        {
            return double.Parse(System.Text.RegularExpressions.Regex.Match(texte, @"-?[0-9]+(,[0-9]+)?").Value);
        }

        /// <summary>
        /// Double-clic de l'utilisateur au point (x, y) de la zone de tracé.
        /// </summary>
        static void DoubleClic(FrmGraphPlus feuille, int x, int y)
        {
            Cursor.Position = feuille.Picture1.PointToScreen(new Point(x, y));
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(feuille.Picture1, new object[] { EventArgs.Empty });
            Attend(600);
        }

        [Fact]
        public void Sinus_valeur_efficace_periode_pente_et_reglages_par_double_clic()
        {
            SurFilUI(() =>
            {
                FrmGraphPlus f = FeuilleAvec(t => 2 * Math.Sin(2 * Math.PI * 5 * t), t => 2 * t + 1);
                MDIGTI2 m = MDIGTI2.Default;
                // valeur efficace d'un sinus d'amplitude 2 V sur 4 périodes
                Outils rms = TraceOutil(f, m.toolOutils13, X(f, 0.1), Y(f, 0, 2, 0), X(f, 0.9), Y(f, 0, 2, 0));
                Assert.EndsWith("V RMS", rms.strLegende);
                Assert.Equal(2 / Math.Sqrt(2), Nombre(rms.strLegende), 1);
                // période : ΔT d'une crête à la suivante (0,05 s et 0,25 s), puis en fréquence
                Outils deltaT = TraceOutil(f, m.toolOutils5, X(f, 0.05), Y(f, 0, 2, 2), X(f, 0.25), Y(f, 0, 2, 2));
                Assert.StartsWith("t = ", deltaT.strLegende);
                Assert.InRange(Nombre(deltaT.strLegende), 197, 203);
                RepondA<FrmOutils>(d => { ((RadioButton)d.Controls[1]).Checked = true; ((Button)d.AcceptButton).PerformClick(); });
                DoubleClic(f, X(f, 0.15), Y(f, 0, 2, 2));
                Assert.EndsWith("Hz", deltaT.strLegende);
                Assert.InRange(Nombre(deltaT.strLegende), 4.9, 5.1);
                // pente de la droite 2t + 1, tracée de (0,2 s ; 1,4 V) à (0,8 s ; 2,6 V)
                Outils pente = TraceOutil(f, m.toolOutils3, X(f, 0.2), Y(f, 1, 2, 1.4), X(f, 0.8), Y(f, 1, 2, 2.6));
                Assert.EndsWith(" V/s", pente.strLegende);
                Assert.InRange(Nombre(pente.strLegende), 1.95, 2.05);
                // sinus amorti exponentiel : ses paramètres se règlent à la main après un double-clic
                Outils amorti = TraceOutil(f, m.toolOutilsM14, X(f, 0.1), Y(f, 0, 2, -5), X(f, 0.9), Y(f, 0, 2, -5));
                Assert.Equal(14, amorti.Type);
                FrmAjusteSinusAmorti reglage = null;
                RepondA<FrmAjusteSinusAmorti>(d => reglage = d);
                DoubleClic(f, X(f, 0.5), Y(f, 0, 2, -5));
                Attend(400);
                Assert.NotNull(reglage);
                TextBox b = (TextBox)reglage.Controls.Find("textBox2", true)[0];
                Assert.Equal("b", ((Label)reglage.Controls.Find("label2", true)[0]).Text);
                b.Text = "1,5";
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { new KeyEventArgs(Keys.D2) });
                Attend(600);
                // la valeur saisie reste celle du tracé après plusieurs rafraîchissements
                Assert.Equal(1.5f, amorti._para1[1].Value);
                reglage.Close();
            });
        }

        [Fact]
        public void Regressions_exponentielles_donnent_la_constante_de_temps()
        {
            SurFilUI(() =>
            {
                FrmGraphPlus f = FeuilleAvec(t => 1 + 4 * Math.Exp(-t / 0.2), t => 1 + 3 * (1 - Math.Exp(-t / 0.3)));
                MDIGTI2 m = MDIGTI2.Default;
                Outils e1 = TraceOutil(f, m.toolOutils12, X(f, 0), Y(f, 0, 2, 0), X(f, 1), Y(f, 0, 2, 0));
                Outils e2 = TraceOutil(f, m.toolOutils11, X(f, 0), Y(f, 1, 2, 0), X(f, 1), Y(f, 1, 2, 0));
                // la méthode prend le minimum (décharge) ou le maximum (charge) de la fenêtre pour
                // asymptote : la constante de temps n'est qu'approchée
                Assert.InRange(Valeur(e1.strLegende, "Offset"), 0.95, 1.05);
                Assert.InRange(Valeur(e1.strLegende, "b"), 0.15, 0.25);
                Assert.InRange(Valeur(e2.strLegende, "a"), 2.85, 3.05);
                Assert.InRange(Valeur(e2.strLegende, "Offset"), 0.95, 1.05);
                Assert.InRange(Valeur(e2.strLegende, "b"), 0.18, 0.4);
            });
        }

        /// <summary>
        /// L'utilisateur ajoute une grandeur calculée (bouton de la liste des signaux) : nom, unité,
        /// formule, lissage éventuel, puis OK. Rend l'index du nouveau signal.
        /// </summary>
        static int GrandeurCalculee(string nom, string formule, int lissage, Action<FrmModifCapteurVIRT> reglages = null)
        {
            RepondA<FrmModifCapteurVIRT>(d =>
            {
                d.TextBox1.Text = nom;
                d.TextBox6.Text = formule;
                d.chkMoy.Checked = lissage > 0;
                if (lissage > 0) ((HScrollBar)d.Controls.Find("hScrollBar1", true)[0]).Value = lissage;
                if (reglages != null) reglages(d);
                d.OK_Button.PerformClick();
            });
            Control bouton = MDIGTI2.Default.Controls.Find("btADDVirtuel", true)[0];
            // la fenêtre principale reste désactivée après la page d'accueil du GTI2 (voir le
            // compte rendu) : le clic passe par l'événement du bouton
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bouton, new object[] { EventArgs.Empty });
            for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
                if (ClsVariables.Courbes.Signal[i].Info.NomSignal == nom) return i;
            throw new Exception(nom + " n'a pas été créée");
        }

        [Fact]
        public void Grandeurs_calculees_par_formule_derivee_et_filtres()
        {
            SurFilUI(() =>
            {
                Func<double, double> sinus = t => 2 * Math.Sin(2 * Math.PI * 5 * t);
                FeuilleAvec(sinus, t => 3 * t, t => 1 + Math.Sin(2 * Math.PI * 50 * t));
                int p = GrandeurCalculee("P", "2*{EA0}+{EA1}", 0, d =>
                {
                    // axes de la grandeur réglés à la main
                    d.checkBox1.Checked = true;
                    d.txt_MAX.Text = "20";
                    d.txt_MIN.Text = "-20";
                });
                int q = GrandeurCalculee("Q", "{__TEMP}*{EA1}", 0);
                int v = GrandeurCalculee("V", "DERIV({EA1})", 0);
                int l = GrandeurCalculee("L", "{EA0}", 10);
                int r = GrandeurCalculee("R", "{EA2}", 0, d => d.chk50Hz.Checked = true);
                List<PointF> P = ClsVariables.Courbes.Signal[p].m_ActuTab, Q = ClsVariables.Courbes.Signal[q].m_ActuTab;
                Assert.Equal(N, P.Count);
                foreach (int i in new[] { 0, 130, 500, 1000 })
                {
                    double t = i * DT;
                    Assert.Equal(t, P[i].X, 4);
                    Assert.Equal(2 * sinus(t) + 3 * t, P[i].Y, 3);
                    Assert.Equal(3 * t * t, Q[i].Y, 3);
                }
                Assert.Equal(3, ClsVariables.Courbes.Signal[v].m_ActuTab[500].Y, 2);
                // lissage : moyenne glissante des 10 derniers points
                foreach (int i in new[] { 130, 500 })
                {
                    double moyenne = 0;
                    for (int k = 0; k < 10; k++) moyenne += sinus((i - k) * DT) / 10;
                    Assert.Equal(moyenne, ClsVariables.Courbes.Signal[l].m_ActuTab[i].Y, 3);
                }
                // réjection du 50 Hz : il ne reste que la composante continue
                for (int i = 500; i < 520; i++) Assert.InRange(ClsVariables.Courbes.Signal[r].m_ActuTab[i].Y, 0.85, 1.15);
                // la feuille de P suit les axes réglés dans la fenêtre
                MDIGTI2.Default.AJOUTE_GRAPH(p, false);
                FrmGraphPlus f = (FrmGraphPlus)MDIGTI2.Default.ActiveMdiChild;
                f.WindowState = FormWindowState.Maximized;
                Attend(600);
                Outils outil = TraceOutil(f, MDIGTI2.Default.toolOutils13, X(f, 0.1), 300, X(f, 0.9), 300);
                Assert.Equal(20, outil._GraphAxeY.Max);
                Assert.Equal(-20, outil._GraphAxeY.Min);
            });
        }

        static void Saisit(InputBox d, string texte)
        {
            d.Controls.OfType<TextBox>().First().Text = texte;
            ((Button)d.AcceptButton).PerformClick();
        }

        [Fact]
        public void Marqueur_legende_fleche_double_tangente_et_sinus_poses_sur_la_courbe()
        {
            SurFilUI(() =>
            {
                FrmGraphPlus f = FeuilleAvec(t => 2 * Math.Sin(2 * Math.PI * 5 * t), t => 2 * t + 1);
                MDIGTI2 m = MDIGTI2.Default;
                // le marqueur demande son texte dès le clic
                RepondA<InputBox>(d => Saisit(d, "crête"));
                Outils marqueur = TraceOutil(f, m.toolOutils4, X(f, 0.05), Y(f, 0, 2, 2), X(f, 0.05), Y(f, 0, 2, 2));
                Assert.Equal(3, marqueur.Type);
                Assert.Equal("crête", marqueur.strLegende);
                Assert.Equal(0.05, marqueur._PT1.X, 2);
                Assert.InRange(marqueur._PT1.Y, 1.8, 2.2);
                // la légende demande son texte au relâcher
                RepondA<InputBox>(d => Saisit(d, "droite"));
                Outils legende = TraceOutil(f, m.toolOutils2, X(f, 0.5), Y(f, 1, 2, 5), X(f, 0.7), Y(f, 1, 2, 8));
                Assert.Equal(2, legende.Type);
                Assert.Equal("droite", legende.strLegende);
                Outils fleche = TraceOutil(f, m.toolOutils1, X(f, 0.2), Y(f, 1, 2, -5), X(f, 0.4), Y(f, 1, 2, 1.8));
                Assert.Equal(1, fleche.Type);
                Assert.Equal(0.4, fleche._PT2.X, 2);
                Assert.InRange(fleche._PT2.Y, 1.6, 2.0);
                // double tangente : la deuxième tangente part parallèle à la première
                Outils tangentes = TraceOutil(f, m.toolOutils10, X(f, 0.2), Y(f, 1, 2, 1.4), X(f, 0.8), Y(f, 1, 2, 2.6));
                Assert.Equal(7, tangentes.Type);
                Assert.Equal(tangentes._PT2.Y - tangentes._PT1.Y, tangentes._PT6.Y - tangentes._PT4.Y, 3);
                // sinus simple posé sur une période (0,05 s à 0,25 s) : T = 0,2 s
                Outils sinus = TraceOutil(f, m.toolOutilsM15, X(f, 0.05), Y(f, 0, 2, -8), X(f, 0.25), Y(f, 0, 2, -8));
                Assert.Equal(16, sinus.Type);
                Assert.InRange(sinus._para1[2].Value * 3.14, 0.197, 0.203);
                Assert.InRange(sinus._PT3.Y, 1.95, 2.05);
                // sinus amorti linéaire : réglage à la main de ses cinq paramètres
                Outils amorti = TraceOutil(f, m.toolOutilsM13, X(f, 0.1), Y(f, 0, 2, -5), X(f, 0.9), Y(f, 0, 2, -5));
                Assert.Equal(15, amorti.Type);
                FrmAjusteSinusAmorti reglage = null;
                RepondA<FrmAjusteSinusAmorti>(d => reglage = d);
                DoubleClic(f, X(f, 0.5), Y(f, 0, 2, -5));
                Attend(400);
                Assert.NotNull(reglage);
                Assert.Equal(new[] { "a", "T", "Phi", "C", "D" }, new[] { "label1", "label2", "label3", "label4", "label5" }.Select(n => reglage.Controls.Find(n, true)[0].Text).ToArray());
                reglage.Close();
            });
        }

        /// <summary>
        /// Clic droit sur la feuille puis clic sur l'entrée du menu contextuel (chemin de textes).
        /// </summary>
        static void MenuContextuel(FrmGraphPlus feuille, params string[] chemin)
        {
            Cursor.Position = feuille.Picture1.PointToScreen(new Point(300, 300));
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(feuille.Picture1, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 300, 300, 0) });
            ContextMenuStrip menu = (ContextMenuStrip)typeof(FrmGraphPlus).GetField("contextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(feuille);
            ToolStripItemCollection items = menu.Items;
            ToolStripItem item = null;
            foreach (string texte in chemin)
            {
                item = items.Cast<ToolStripItem>().First(i => i.Text == texte);
                if (item is ToolStripMenuItem) items = ((ToolStripMenuItem)item).DropDownItems;
            }
            item.PerformClick();
            menu.Close();
            Attend(400);
        }

        [Fact]
        public void Feuille_zoom_superposition_choix_de_courbe_informations_et_menu_fenetres()
        {
            SurFilUI(() =>
            {
                FrmGraphPlus f = FeuilleAvec(t => 2 * Math.Sin(2 * Math.PI * 5 * t), t => 2 * t + 1);
                MDIGTI2 m = MDIGTI2.Default;
                // zoom x 2 : la largeur de la feuille montre la première demi-seconde
                MenuContextuel(f, "Zooms", "x 2");
                Outils largeur = TraceOutil(f, m.toolOutils5, X(f, 0), Y(f, 0, 2, 5), X(f, 1), Y(f, 0, 2, 5));
                Assert.InRange(Nombre(largeur.strLegende), 497, 503);
                MenuContextuel(f, "Zooms", "1/1");
                // zoom fenêtré tiré de droite à gauche, de 0,6 s à 0,2 s : la fenêtre va de 0,2 à
                // 0,6 s ; relâché à la colonne du clic, il ne change rien
                Action<double, double> fenetre = (t1, t2) =>
                {
                    MenuContextuel(f, "Zooms", "Fenetré");
                    foreach (var (evenement, t) in new[] { ("MouseDown", t1), ("MouseMove", t2), ("MouseUp", t2) })
                    {
                        Cursor.Position = f.Picture1.PointToScreen(new Point(X(f, t), Y(f, 0, 2, 5)));
                        Souris(f.Picture1, evenement, X(f, t), Y(f, 0, 2, 5));
                    }
                    Attend(300);
                };
                fenetre(0.6, 0.2);
                FrmGraphPlus._ZOOM zoom = (FrmGraphPlus._ZOOM)CapteursBoitiersTests.Champ(f, "ZOOM");
                Assert.InRange(zoom.AxeX.fDebut, 0.19, 0.21);
                Assert.InRange(zoom.AxeX.fFin, 0.59, 0.61);
                fenetre(0.4, 0.4);
                FrmGraphPlus._ZOOM apres = (FrmGraphPlus._ZOOM)CapteursBoitiersTests.Champ(f, "ZOOM");
                Assert.Equal(zoom.AxeX.fDebut, apres.AxeX.fDebut);
                Assert.Equal(zoom.AxeX.fFin, apres.AxeX.fFin);
                MenuContextuel(f, "Zooms", "1/1");
                // courbes superposées : l'outil se pose sur la courbe choisie dans FrmSelectCourbe
                MenuContextuel(f, "Afficher séparément");
                Assert.False(f._separe);
                List<string> proposees = new List<string>();
                RepondA<FrmSelectCourbe>(d =>
                {
                    ListBox liste = (ListBox)d.Controls.Find("lstSignaux", true)[0];
                    foreach (object o in liste.Items) proposees.Add(o.ToString());
                    liste.SelectedIndex = 1;
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(liste, new object[] { EventArgs.Empty });
                });
                Outils surEA1 = TraceOutil(f, m.toolOutils7, X(f, 0.1), 300, X(f, 0.9), 300);
                Assert.Equal(new[] { "EA0", "EA1" }, proposees.ToArray());
                Assert.Equal(1, surEA1._NumZone);
                Assert.Equal(2, Valeur(surEA1.strLegende, "a"), 3);
                // une feuille sans courbe ne propose rien : pas de fenêtre bloquante
                Assert.Equal(0, new FrmSelectCourbe().ShowD(99));
                // informations de la courbe EA0
                ToolStripItem infos = m.MenuStrip.Items.Cast<ToolStripItem>().Concat(m.Controls.OfType<ToolStrip>().SelectMany(b => b.Items.Cast<ToolStripItem>())).First(i => i.Text == "Informations Courbe");
                infos.PerformClick();
                gData._Config_Logiciel._config_decimal = 2;   // décimales affichées (réglage des options)
                m.cmbStatsSignaux.SelectedIndex = 0;
                Attend(600);
                Assert.InRange(Nombre(m.txtStatsEff.Text), 1.40, 1.43);
                Assert.InRange(Nombre(m.txtStatFreq.Text), 4.9, 5.1);
                // une deuxième feuille apparaît dans le menu Fenêtres
                m.AJOUTE_GRAPH(1, true);
                m.WindowsMenu.ShowDropDown();
                Attend(300);
                string[] fenetres = m.WindowsMenu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                m.WindowsMenu.HideDropDown();
                Assert.Contains(fenetres, t => t.Contains("Feuille 1"));
                Assert.Contains(fenetres, t => t.Contains("Feuille 2"));
                // superposition gardée puis effacée : les deux courbes de l'acquisition restent dans la base
                gData.Superposition_Ajoute();
                gData.Superposition_Efface();
                Assert.Equal(1, ClsVariables.Courbes.IsPresent(Voies[1], 0));
            });
        }
    }
}
