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
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(2)), "le travail ne s'est pas terminé");
            if (erreur != null) throw new Exception("erreur du travail", erreur);
        }

        /// <summary>
        /// Boîte Enregistrer de Mono : le nom du fichier est tapé, puis "Save".
        /// </summary>
        static bool Enregistre(Form f, string titre, string fichier)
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

        static string Valeur(int signal, int k, bool Y)
        {
            PointF p = ClsVariables.Courbes.Signal[signal].m_ActuTab[k];
            return (Y ? p.Y : p.X).ToString();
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
                Assert.Equal((Valeur(1, k, true) + " " + Valeur(2, k, true) + " ").Replace(",", "."), r[debut + 1 + k]);

            // tableur : sans colonne du temps quand une courbe est en abscisse, avec sinon
            Assert.Equal("UB\tUC\t", t7[0]);
            for (int k = 0; k < 20; k++)
                Assert.Equal(Valeur(1, k, true) + "\t" + Valeur(2, k, true) + "\t", t7[2 + k]);
            Assert.Equal("t\tUA\t", t8[0]);
            for (int k = 0; k < 20; k++)
                Assert.Equal(Valeur(0, k, false) + "\t" + Valeur(0, k, true) + "\t", t8[2 + k]);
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
                // un autre programme lit le presse-papier de l'écran X
                ProcessStartInfo xclip = new ProcessStartInfo("timeout", "10 xclip -selection clipboard -t image/png -o");
                xclip.UseShellExecute = false;
                xclip.RedirectStandardOutput = true;
                using (Process lecteur = Process.Start(xclip))
                {
                    MemoryStream png = new MemoryStream();
                    lecteur.StandardOutput.BaseStream.CopyTo(png);
                    lecteur.WaitForExit();
                    if (png.Length > 0) image = new Bitmap(png);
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
        /// Attend un fichier que cups-pdf écrit pour une impression, absent avant elle, le prend
        /// (déplacé : une autre impression de la machine ne le prend pas aussi), le lit et l'efface.
        /// </summary>
        static string PDFImprime(string[] avant)
        {
            for (int essai = 0; essai < 60; essai++)
            {
                Thread.Sleep(500);
                foreach (string pdf in Directory.Exists(DossierPDF()) ? Directory.GetFiles(DossierPDF(), "*.pdf").Except(avant) : new string[0])
                {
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
            string[] avant = Directory.Exists(DossierPDF()) ? Directory.GetFiles(DossierPDF(), "*.pdf") : new string[0];
            string[] pdf = new string[2];
            CommeUtilisateur(() =>
            {
                FrmGraphPlus feuille = Feuille(7);
                for (int i = 0; i < 2; i++)
                {
                    Menu(feuille, "Imprimer");
                    pdf[i] = PDFImprime(avant);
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
        /// Un autre programme (DdeExec, comme l'explorateur pour un fichier associé) envoie
        /// [open("...")] au serveur DDE "ALVAVIO"/"System" de la fenêtre principale, qui ouvre
        /// le fichier de mesures enregistré.
        /// </summary>
        [Fact]
        public void Commande_DDE_d_un_autre_programme_ouvre_un_fichier()
        {
            string Dossier = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Dossier);
            string fichier = Path.Combine(Dossier, "mesures.SNx");
            string reponse = "";
            Orphys.InitVariables(0);
            BindingFlags prive = BindingFlags.NonPublic | BindingFlags.Instance;
            CommeUtilisateur(() =>
            {
                MDIGTI2 fenetre = MDIGTI2.Default;
                IntPtr poignee = fenetre.Handle;
                typeof(MDIGTI2).GetMethod("InitServeurDDE", prive).Invoke(fenetre, null);
                IDisposable serveur = (IDisposable)typeof(MDIGTI2).GetField("m_ServeurDDE", prive).GetValue(fenetre);
                try
                {
                    // des mesures enregistrées par le programme, puis effacées
                    Courbes();
                    gData.FICHIER_TP = fichier;
                    fenetre.SaveFileTP(true);
                    ClsVariables.Courbes.Clear();
                    gData.FICHIER_TP = "";

                    ProcessStartInfo dde = new ProcessStartInfo("mono", "DdeExec.exe ALVAVIO System \"[open(\\\"" + fichier + "\\\")]\"");
                    dde.UseShellExecute = false;
                    dde.RedirectStandardOutput = true;
                    dde.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    using (Process expediteur = Process.Start(dde))
                    {
                        reponse = expediteur.StandardOutput.ReadToEnd().Trim();
                        expediteur.WaitForExit();
                    }
                    for (int essai = 0; essai < 50 && gData.FICHIER_TP == ""; essai++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                }
                finally
                {
                    serveur.Dispose();
                    fenetre.Dispose();
                }
            }, f =>
            {
                if (f.GetType().Name == "MessageBoxForm") f.Close();
            });
            Directory.Delete(Dossier, true);
            // la commande est traitée et le programme ouvre ce fichier (ChargeFichier)
            Assert.Equal("0", reponse);
            Assert.EndsWith("mesures.SNx", gData.FICHIER_TP);
        }
    }
}