using System;
using System.Collections.Generic;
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
        /// Ajoute une courbe de nb points connus, placée sur une feuille (axe "x" ou "y").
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
    }
}
