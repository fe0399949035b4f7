using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Export d'une feuille graphique vers Regressi et le tableur, copie dans le presse-papier,
    /// impression, commande DDE d'un autre programme. Les courbes sont posées dans
    /// ClsVariables.Courbes comme le fait le chargement d'un fichier de mesures.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// Ajoute une courbe de 20 points connus, placée sur une feuille (axe "x" ou "y").
        /// </summary>
        static void Courbe(string nom, int feuille, string axe, Func<int, PointF> point)
        {
            ClBD._AFFICHE_SIGNAL_N signal = new ClBD._AFFICHE_SIGNAL_N();
            signal.Initialize();
            signal.Info.NomSignal = nom;
            signal.Info.NomSignalComplet = nom;
            signal.Info.Unite = "V";
            signal.Graph.Couleur = Color.Blue;
            signal.GraphsAssocies = "";
            signal.SignauxAssocies = "";
            signal.Parser.Formule = "";
            signal.TimeStep = 0.25;
            signal.NbData = signal.NbMaxData = 20;
            gData.AjouteFicheDansGraph(ref signal, feuille, "S", axe);
            for (int k = 0; k < 20; k++) signal.m_InitTab.Add(point(k));
            ClsVariables.Courbes.AddManuel(signal);
        }

        /// <summary>
        /// UA (feuille 8, en fonction du temps) ; UB en abscisse et UC en ordonnée (feuille 7).
        /// </summary>
        static void Courbes()
        {
            ClsVariables.Courbes.Clear();
            Courbe("UA", 8, "y", k => new PointF(k * 0.25f, 2 * k + 1));
            Courbe("UB", 7, "x", k => new PointF(k * 0.25f, k * 0.5f));
            Courbe("UC", 7, "y", k => new PointF(k * 0.25f, k * k));
            gData.TraitementDonnees(-1);
        }

        /// <summary>
        /// Lance le travail sur un fil d'IHM ; l'utilisateur répond aux fenêtres ouvertes.
        /// </summary>
        static void CommeUtilisateur(Action travail, Action<Form> utilisateur)
        {
            Exception erreur = null;
            Thread fil = new Thread(() =>
            {
                System.Windows.Forms.Timer minuterie = new System.Windows.Forms.Timer();
                minuterie.Interval = 200;
                minuterie.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) utilisateur(f);
                };
                minuterie.Start();
                try { travail(); }
                catch (Exception ex) { erreur = ex; }
                minuterie.Dispose();
                // rien ne reste aux tests suivants : la fenêtre principale que les feuilles ont
                // créée sur ce fil, les courbes posées
                MDIGTI2.Default.Dispose();
                ClsVariables.Courbes.Clear();
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(2)), "le travail ne s'est pas terminé");
            if (erreur != null) throw new Exception("erreur du travail", erreur);
        }

        /// <summary>
        /// Boîte Enregistrer de Mono : le nom du fichier est tapé, puis "Save".
        /// </summary>
        internal static bool Enregistre(Form f, string titre, string fichier)
        {
            if (f.Text != titre || f.Tag != null) return false;
            f.Tag = fichier;
            ComboBox nom = f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            nom.Text = fichier;
            Button enregistrer = f.Controls.OfType<Button>().First(b => b.Text == "Save");
            f.BeginInvoke(new Action(enregistrer.PerformClick));
            return true;
        }

        static List<string> Lignes(string fichier)
        {
            return File.ReadAllLines(fichier, System.Text.Encoding.GetEncoding(1252)).ToList();
        }

        /// <summary>
        /// Valeur écrite comme le fait le programme (culture du poste).
        /// </summary>
        static string Texte(float valeur)
        {
            return valeur.ToString();
        }

        [Fact]
        public void Export_Regressi_et_tableur_une_colonne_par_courbe()
        {
            string Dossier = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Dossier);
            string regressi = Path.Combine(Dossier, "feuille7.rw3");
            string tableur7 = Path.Combine(Dossier, "feuille7.xls");
            string tableur8 = Path.Combine(Dossier, "feuille8.xls");
            List<string> messages = new List<string>();
            Queue<string> tableurs = new Queue<string>(new[] { tableur7, tableur8 });
            Courbes();
            CommeUtilisateur(() =>
            {
                Fichiers.RegressiSaveFile("", 7);
                Fichiers.ExcelSaveFile("", 7, true);
                Fichiers.ExcelSaveFile("", 8, false);
            }, f =>
            {
                if (Enregistre(f, "Sauvegarde du fichier Regressi ...", regressi)) return;
                if (f.Tag == null && Enregistre(f, "Sauvegarde du fichier Excel ...", tableurs.Peek())) tableurs.Dequeue();
                if (f.GetType().Name == "MessageBoxForm") { messages.Add(f.Text); f.Close(); }
            });
            Assert.Empty(messages);

            // Regressi : la courbe en abscisse (UB) vient en premier, puis UC ; décimales en point
            List<string> r = Lignes(regressi);
            List<string> t7 = Lignes(tableur7);
            List<string> t8 = Lignes(tableur8);
            Directory.Delete(Dossier, true);
            Assert.Equal("EVARISTE REGRESSI WINDOWS 1.0", r[0]);
            Assert.Equal("£2 NOM VAR", r[1]);
            Assert.StartsWith("UB_", r[2]);
            Assert.StartsWith("UC_", r[3]);
            int debut = r.FindIndex(l => l.StartsWith("&"));
            Assert.Equal("&20 VALEUR VAR", r[debut]);
            for (int k = 0; k < 20; k++)
                Assert.Equal((Texte(k * 0.5f) + " " + Texte(k * k) + " ").Replace(",", "."), r[debut + 1 + k]);

            // tableur : sans colonne du temps quand une courbe est en abscisse, avec sinon
            Assert.Equal("UB\tUC\t", t7[0]);
            for (int k = 0; k < 20; k++)
                Assert.Equal(Texte(k * 0.5f) + "\t" + Texte(k * k) + "\t", t7[2 + k]);
            Assert.Equal("t\tUA\t", t8[0]);
            for (int k = 0; k < 20; k++)
                Assert.Equal(Texte(k * 0.25f) + "\t" + Texte(2 * k + 1) + "\t", t8[2 + k]);
        }

        /// <summary>
        /// Ouvre la feuille graphique d'un numéro avec les courbes de ClsVariables.Courbes.
        /// </summary>
        static FrmGraphPlus Feuille(int numero)
        {
            FrmGraphPlus feuille = new FrmGraphPlus();
            feuille.NumFiche = numero;
            feuille.Text = "Fenêtre " + numero;
            feuille.ShowPlus(ref ClsVariables.Courbes.Signal, false);
            feuille.InitZOOM(1);
            feuille.RefreshLISTE();
            Application.DoEvents();
            return feuille;
        }

        /// <summary>
        /// Choisit un article du menu du clic droit de la feuille.
        /// </summary>
        static void Menu(FrmGraphPlus feuille, string article)
        {
            BindingFlags prive = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(FrmGraphPlus).GetMethod("PrepareMenuContext", prive).Invoke(feuille, null);
            ContextMenuStrip menu = (ContextMenuStrip)typeof(FrmGraphPlus).GetField("contextMenu", prive).GetValue(feuille);
            menu.Items.OfType<ToolStripMenuItem>().First(m => m.Text == article).PerformClick();
        }

        static int PixelsBleus(Bitmap image)
        {
            int n = 0;
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                {
                    Color c = image.GetPixel(x, y);
                    if (c.B > 200 && c.R < 80 && c.G < 80) n++;
                }
            return n;
        }

        [Fact]
        public void Copie_de_l_image_de_la_feuille_dans_le_presse_papier()
        {
            Courbes();
            Bitmap image = null;
            Size taille = Size.Empty;
            CommeUtilisateur(() =>
            {
                Clipboard.Clear();
                FrmGraphPlus feuille = Feuille(7);
                Menu(feuille, "Copier dans presse-Papier");
                taille = feuille.Controls.Find("Picture1", true)[0].Size;
                // un autre programme lit le presse-papier de l'écran X (xclip le sert dès qu'il l'a pris)
                for (int essai = 0; essai < 5 && image == null; essai++)
                {
                    ProcessStartInfo xclip = new ProcessStartInfo("timeout", "3 xclip -selection clipboard -t image/png -o");
                    xclip.UseShellExecute = false;
                    xclip.RedirectStandardOutput = true;
                    using (Process lecteur = Process.Start(xclip))
                    {
                        MemoryStream png = new MemoryStream();
                        lecteur.StandardOutput.BaseStream.CopyTo(png);
                        lecteur.WaitForExit();
                        if (png.Length > 0) image = new Bitmap(png);
                    }
                }
                // le presse-papier repris, xclip s'arrête
                Clipboard.SetText("fin");
                feuille.Destruction();
            }, f => { });
            Assert.NotNull(image);
            Assert.Equal(taille, image.Size);
            // la courbe UC (bleue) est dessinée dans l'image
            Assert.True(PixelsBleus(image) > 20);
        }

        /// <summary>
        /// Dossier où cups-pdf (la file PDF de .ci/run) écrit les impressions : ~/PDF de l'utilisateur.
        /// </summary>
        static string DossierPDF()
        {
            string[] compte = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(c => c[0] == Environment.UserName);
            return Path.Combine(compte[5], "PDF");
        }

        /// <summary>
        /// Attend un fichier que cups-pdf écrit pour une impression (écrit depuis debut, cups-pdf
        /// reprend le même nom), le prend (déplacé : une autre impression de la machine ne le prend
        /// pas aussi), le lit et l'efface.
        /// </summary>
        static string PDFImprime(DateTime debut)
        {
            for (int essai = 0; essai < 60; essai++)
            {
                Thread.Sleep(500);
                foreach (string pdf in Directory.Exists(DossierPDF()) ? Directory.GetFiles(DossierPDF(), "*.pdf") : new string[0])
                {
                    if (File.GetLastWriteTimeUtc(pdf) < debut) continue;
                    Thread.Sleep(500);
                    string pris = Path.Combine(DossierPDF(), Path.GetRandomFileName() + ".pris");
                    try { File.Move(pdf, pris); }
                    catch (IOException) { continue; }
                    string texte = File.ReadAllText(pris, System.Text.Encoding.GetEncoding(28591));
                    File.Delete(pris);
                    return texte;
                }
            }
            return "";
        }

        /// <summary>
        /// Les flux de la page décompressés (zlib) : les ordres de dessin.
        /// </summary>
        static string Dessin(string pdf)
        {
            string dessin = "";
            foreach (System.Text.RegularExpressions.Match flux in System.Text.RegularExpressions.Regex.Matches(pdf, "/FlateDecode[^>]*>>\\s*stream\r?\n"))
            {
                byte[] octets = System.Text.Encoding.GetEncoding(28591).GetBytes(pdf.Substring(flux.Index + flux.Length + 2));
                StreamReader lecture = new StreamReader(new System.IO.Compression.DeflateStream(new MemoryStream(octets), System.IO.Compression.CompressionMode.Decompress), System.Text.Encoding.GetEncoding(28591));
                try { dessin += lecture.ReadToEnd(); }
                catch (InvalidDataException) { }
            }
            return dessin;
        }

        [Fact]
        public void Impression_de_la_feuille_sur_la_file_PDF()
        {
            Courbes();
            DateTime debut = DateTime.UtcNow.AddSeconds(-1);
            string[] pdf = new string[2];
            CommeUtilisateur(() =>
            {
                FrmGraphPlus feuille = Feuille(7);
                for (int i = 0; i < 2; i++)
                {
                    Menu(feuille, "Imprimer");
                    pdf[i] = PDFImprime(debut);
                }
                feuille.Destruction();
            }, f =>
            {
                // boîte d'impression de Mono : OK
                Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                if (f.GetType().Name == "DialogForm" && f.Visible && ok != null && f.Tag == null)
                {
                    f.Tag = "clic";
                    f.BeginInvoke(new Action(() => { ok.PerformClick(); f.Tag = null; }));
                }
            });
            // une page à chaque impression, et la seconde ne dessine pas la feuille deux fois
            foreach (string texte in pdf)
            {
                Assert.StartsWith("%PDF", texte);
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(texte, @"/Type\s*/Page[^s]"));
            }
            Assert.NotEmpty(Dessin(pdf[0]));
            Assert.Equal(Dessin(pdf[0]), Dessin(pdf[1]));
        }

        /// <summary>
        /// Le programme lancé sur le GTI2 (stubs/gti2) fait une acquisition temporelle et enregistre
        /// les mesures ; un autre programme (DdeExec, comme l'explorateur pour un fichier associé)
        /// envoie alors [open("...")] au service DDE "ALVAVIO"/"System", et le programme rouvre le
        /// fichier : les mêmes points.
        /// </summary>
        [Fact]
        public void Commande_DDE_d_un_autre_programme_ouvre_un_fichier()
        {
            string Dossier = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Dossier);
            string fichier = Path.Combine(Dossier, "mesures.SNx");
            ClBD._DB15[] capteurs = ClsVariables.Courbes.CapteurDB15;
            List<PointF> enregistres = null, rouverts = null;
            Process expediteur = null;
            string reponse = "";
            int etape = 0;
            Form accueil = null;
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            gData.FICHIER_TP = "";
            // dossiers de l'utilisateur, créés par Program.Main
            Directory.CreateDirectory(gData.strPATH_TEMPORAIRE);
            Directory.CreateDirectory(gData.strPATH_DOCS + "\\MESURES");
            ClsVariables.Courbes.Clear();
            try
            {
                FichiersTests.Lance(f =>
                {
                    if (f is FrmShareware) DemarrageTests.Clique(f, "Continuer");
                    else if (f is frmDetection && DemarrageTests.Textes(f).Contains("Aucune interface détectée"))
                    {
                        Orphys.TYPE_INTERFACE = 0;      // le GTI2, comme sur un poste 32 bits
                        f.Close();
                    }
                    else if (f is FirstPageGTI2 && etape == 0 && DemarrageTests.Textes(f).Contains("Acquisition") && FichiersTests.AccueilGTI2Charge(f))
                    {
                        if (ClsVariables.Courbes.Signal.Count == 0) gData.AjouteCapteurDansListe(245, 0, 0, 255);
                        if (DemarrageTests.Clique(f, "Acquisition")) { accueil = f; etape = 1; }
                    }
                    else if (f is MDIGTI2 && f.Enabled && etape == 1 && accueil.IsDisposed)
                    {
                        etape = 2;
                        ((MDIGTI2)f).ConfigNbPointsTxt.Text = "200";
                        FichiersTests.Menu(f, m => m.ToolStripRun);
                    }
                    else if (f is MDIGTI2 && etape == 2 && !((MDIGTI2)f).ToolStripRun.Visible) etape = 3;
                    else if (f is MDIGTI2 && etape == 3 && ((MDIGTI2)f).ToolStripRun.Visible)
                    {
                        etape = 4;
                        FichiersTests.Menu(f, m => m.SaveAlltoolStripMenu);
                    }
                    else if (etape == 4 && FichiersTests.ChoisitFichier(f, fichier)) etape = 5;
                    else if (f is MDIGTI2 && etape == 5 && File.Exists(fichier))
                    {
                        etape = 6;
                        enregistres = new List<PointF>(ClsVariables.Courbes.Signal[0].m_InitTab);
                        ProcessStartInfo dde = new ProcessStartInfo("mono", "DdeExec.exe ALVAVIO System \"[open(\\\"" + fichier + "\\\")]\"");
                        dde.UseShellExecute = false;
                        dde.RedirectStandardOutput = true;
                        dde.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                        expediteur = Process.Start(dde);
                    }
                    else if (f is MDIGTI2 && etape == 6 && expediteur.HasExited)
                    {
                        etape = 7;
                        reponse = expediteur.StandardOutput.ReadToEnd().Trim();
                    }
                    else if (f is MDIGTI2 && etape == 7 && gData.FICHIER_TP.Contains("_tmp") && ClsVariables.Courbes.Signal.Count > 0
                             && ClsVariables.Courbes.Signal[0].m_InitTab.Count == enregistres.Count)
                    {
                        etape = 8;
                        rouverts = new List<PointF>(ClsVariables.Courbes.Signal[0].m_InitTab);
                    }
                    // Quitter, redemandé tant que le chargement (qui laisse passer les messages) n'a
                    // pas rendu la main
                    else if (f is MDIGTI2 && etape >= 8 && etape++ % 10 == 8) FichiersTests.Menu(f, m => m.ExitToolStripMenuItem);
                });
            }
            finally
            {
                ClsVariables.Courbes.Clear();
                ClsVariables.Courbes.CapteurDB15 = capteurs;
                Directory.Delete(Dossier, true);
            }
            Assert.True(etape >= 8, "étape " + etape);
            Assert.Equal("0", reponse);
            Assert.True(enregistres.Count > 100, enregistres.Count + " points");
            // les mêmes points, aux décimales écrites dans le fichier près
            Assert.Equal(enregistres.Count, rouverts.Count);
            for (int k = 0; k < enregistres.Count; k++)
            {
                Assert.InRange(rouverts[k].X - enregistres[k].X, -1e-6f, 1e-6f);
                Assert.InRange(rouverts[k].Y - enregistres[k].Y, -1e-3f, 1e-3f);
            }
        }
    }
}