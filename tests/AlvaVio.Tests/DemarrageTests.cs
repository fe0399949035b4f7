using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Démarrage du programme comme Program.Main, sous Xvfb : l'utilisateur ferme l'avertissement
    /// de démonstration, puis répond à la fenêtre de détection.
    /// </summary>
    public class DemarrageTests
    {
        /// <summary>
        /// Clique, comme l'utilisateur, le premier bouton visible portant ce texte.
        /// </summary>
        internal static bool Clique(Control parent, string texte)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Visible && c.Enabled && c.Text == texte) { ((Button)c).PerformClick(); return true; }
                if (Clique(c, texte)) return true;
            }
            return false;
        }

        internal static string Textes(Control parent)
        {
            string s = "";
            foreach (Control c in parent.Controls) s += c.Text + "\n" + Textes(c);
            return s;
        }

        [Fact]
        public void Demarrage_avertissement_demo_puis_detection_de_l_interface()
        {
            List<string> vus = new List<string>();
            // la recherche de mise à jour interroge cette machine, pas le serveur du code
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            Thread fil = new Thread(() =>
            {
                System.Windows.Forms.Timer utilisateur = new System.Windows.Forms.Timer();
                utilisateur.Interval = 300;
                utilisateur.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (f is FrmShareware && !vus.Contains("demo"))
                        {
                            vus.Add("demo");
                            vus.Add(Textes(f));
                            Clique(f, "Continuer");
                        }
                        else if (f is frmDetection && Textes(f).Contains("Aucune interface détectée") && Clique(f, "Quitter"))
                            vus.Add("detection");
                    }
                };
                utilisateur.Start();
                try { Application.Run(MDIGTI2.Default); }
                catch (ObjectDisposedException) { }
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(3)), "le programme ne s'est pas terminé");
            Assert.Equal("demo", vus[0]);
            Assert.Contains("version de démonstration", vus[1]);
            Assert.Contains("30 jours", vus[1]);
            // GTI2 n'est pas cherché par un programme 64 bits, et aucun boîtier série n'est branché
            Assert.Equal("detection", vus[2]);
            Assert.Equal(254, Orphys.TYPE_INTERFACE);
        }

        /// <summary>
        /// Ce que frmDetection fait pour le GTI2 sur un poste 32 bits : connexion par le pilote
        /// (stand-in stubs/gti2) et lecture des versions des deux parties du boîtier.
        /// </summary>
        [Fact]
        public void Detection_GTI2_par_son_pilote()
        {
            string port = "";
            Orphys.TYPE_INTERFACE = 0;
            Assert.True(Orphys.IsConnected(ref port, true));
            string versions = Orphys.BOOTVersions();
            Orphys.Deconnexion();
            Assert.StartsWith("GTI2 -> Partie Rapide :", versions);
            Assert.Equal("1.00", versions.Substring(24, 4));
            Assert.Equal("1.00", versions.Substring(50, 4));
        }
    }
}
