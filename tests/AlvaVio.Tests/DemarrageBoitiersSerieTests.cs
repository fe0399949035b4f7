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
    /// Démarrage du programme, comme Program.Main, avec un boîtier série simulé (stubs/serial) :
    /// avertissement de démonstration, détection du boîtier, page d'accueil du boîtier où
    /// l'utilisateur glisse les capteurs reconnus sur l'axe, puis fenêtre principale.
    /// </summary>
    public class DemarrageBoitiersSerieTests
    {
        class Vu
        {
            public string Detection = "", Page = "", Titre = "";
            public List<string> Capteurs = new List<string>(), Signaux = new List<string>();
        }

        static object Champ(object o, string nom)
        {
            return o.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        static void Appelle(object o, string methode, params object[] args)
        {
            o.GetType().GetMethod(methode, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Glisse la prise (capteur reconnu) sur l'axe Y de la page : clic sur la prise (liste des
        /// choix), pointeur sur l'axe, dépôt.
        /// </summary>
        static void GlisseSurAxeY(Form page, Label prise)
        {
            Appelle(page, "Controls_MouseDown", prise, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Control axe = (Control)Champ(page, "PictAxeY");
            Cursor.Position = axe.PointToScreen(new Point(axe.Width / 2, axe.Height / 2));
            Appelle(page, "FirstPage_DragDrop", page, null);
        }

        static Vu Demarre(int nbCapteurs)
        {
            Vu vu = new Vu();
            bool demo = false, detection = false, page = false, prete = false;
            Exception erreur = null;
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            // comme Program.Main, sur un poste neuf : réglages par défaut (reconnaissance des capteurs)
            gData.FICHIER_TP = "";
            Orphys.TYPE_INTERFACE = 0;
            gData.PATH_TP = "";
            System.IO.Directory.CreateDirectory(gData.strPATH_TEMPORAIRE);
            System.IO.File.Delete(gData.strPATH_DOCS + "\\Config.cfg");
            ClsVariables.Courbes.Clear();
            Thread fil = new Thread(() =>
            {
                System.Windows.Forms.Timer utilisateur = new System.Windows.Forms.Timer();
                utilisateur.Interval = 300;
                utilisateur.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (f is FrmShareware && !demo)
                            demo = DemarrageTests.Clique(f, "Continuer");
                        else if (f is frmDetection && !detection && DemarrageTests.Textes(f).Contains("détectée"))
                        {
                            vu.Detection = DemarrageTests.Textes(f);
                            detection = DemarrageTests.Clique(f, "Continuer");
                        }
                        else if (f.GetType().Name.StartsWith("First") && !page)
                        {
                            // les capteurs reconnus sur les prises, par leur nom
                            List<Label> prises = new List<Label>();
                            for (int i = 0; i < nbCapteurs; i++)
                            {
                                Label prise = (Label)Champ(f, "Zone_EA" + i);
                                if (prise.Visible && !prise.Text.StartsWith("Prise")) prises.Add(prise);
                            }
                            if (prises.Count < nbCapteurs) continue;
                            vu.Page = f.GetType().Name;
                            foreach (Label prise in prises)
                            {
                                vu.Capteurs.Add(prise.Text);
                                GlisseSurAxeY(f, prise);
                            }
                            page = DemarrageTests.Clique(f, "Acquisition");
                        }
                        else if (f is MDIGTI2 && page && prete && vu.Titre == "")
                        {
                            vu.Titre = f.Text;
                            foreach (object o in MDIGTI2.Default.ListBoxPlus1.Items) vu.Signaux.Add(o.ToString());
                            f.Close();
                        }
                    }
                };
                utilisateur.Start();
                MDIGTI2 fenetre = MDIGTI2.Default;
                // la fenêtre principale est prête quand son Load (démarrage) est fini
                fenetre.Shown += (s, e) => prete = true;
                try { Application.Run(fenetre); }
                catch (ObjectDisposedException) { }
                catch (Exception ex) { erreur = ex; }
                utilisateur.Dispose();
                // le serveur DDE du programme, qui ne s'arrête qu'avec le processus
                ((IDisposable)Champ(fenetre, "m_ServeurDDE"))?.Dispose();
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(3)), "le programme ne s'est pas terminé");
            if (erreur != null) throw new Exception("démarrage", erreur);
            return vu;
        }

        /// <summary>
        /// Démarre le programme avec le simulateur de ce boîtier, qui porte les capteurs 1
        /// (voltmètre) et 2 (thermomètre) sur ses premières prises.
        /// </summary>
        static Vu DemarreAvec(string simulateur, int nbPrises, params string[] options)
        {
            string capteurs = nbPrises == 1 ? "1" : "1,2";
            using (new SimulateurSerie(simulateur, "/dev/ttyUSB3", new[] { "--capteurs", capteurs }.Concat(options).ToArray()))
                return Demarre(nbPrises);
        }

        /// <summary>
        /// La liste des signaux d'entrée de la fenêtre principale : un signal par capteur glissé.
        /// </summary>
        static void Signaux(Vu vu, int nb)
        {
            Assert.Equal(nb, vu.Signaux.Count);
            for (int i = 0; i < nb; i++)
                Assert.EndsWith(vu.Capteurs[i], vu.Signaux[i]);
        }

        [Fact]
        public void Demarrage_avec_un_Micro_Orphy()
        {
            Vu vu = DemarreAvec("microorphy.py", 2);
            Assert.Contains("Interface Micro-Orphy\ndétectée", vu.Detection);
            Assert.Contains("MICRO-ORPHY 2.10", vu.Detection);
            Assert.Equal("FirstMicroOrphy", vu.Page);
            Assert.Equal(new[] { "Voltmètre", "Thermomètre" }, vu.Capteurs);
            Assert.StartsWith("Interface Micro-Orphy", vu.Titre);
            Signaux(vu, 2);
        }

        /// <summary>
        /// Le Multimex se reconnaît à sa version (MULTIME) ; son adresse vient du nom du port
        /// (/dev/ttyUSB3), qui doit compter un boîtier.
        /// </summary>
        [Fact]
        public void Demarrage_avec_un_Multimex()
        {
            Vu vu = DemarreAvec("multimex.py", 1);
            Assert.Contains("Interface Multimex\ndétectée", vu.Detection);
            Assert.Contains("MULTIMEX V. 1.20", vu.Detection);
            Assert.Equal(4, InterfaceCAPTO2ALL.Ecaptoo[0].m_Adresse);
            Assert.Equal("FirstCAPTO2ALL", vu.Page);
            Assert.Equal(new[] { "Voltmètre" }, vu.Capteurs);
            Assert.StartsWith("Interface Multimex", vu.Titre);
            Signaux(vu, 1);
        }

        /// <summary>
        /// ORPHY LAB filaire : sur secteur, la liaison passe à 115200 bauds après la détection.
        /// </summary>
        [Fact]
        public void Demarrage_avec_une_ORPHY_LAB()
        {
            Vu vu = DemarreAvec("orphylab.py", 2);
            Assert.Contains("Interface OrphyLAB\ndétectée", vu.Detection);
            Assert.Contains("ORPHYLAB  V1.05", vu.Detection);
            Assert.False(InterfaceORPHYLAB.m_bluetooth);
            Assert.True(InterfaceORPHYLAB.m_Secteur);
            Assert.Equal("FirstOrphyLAB", vu.Page);
            Assert.Equal(new[] { "Voltmètre", "Thermomètre" }, vu.Capteurs);
            Assert.StartsWith("Interface ORPHY LAB", vu.Titre);
            Signaux(vu, 2);
        }

        /// <summary>
        /// L'ORPHY LAB détectée puis débranchée : « Relancer » finit sur « Aucune interface
        /// détectée », et « Quitter » ferme le programme.
        /// </summary>
        [Fact]
        public void Relancer_apres_le_depart_de_l_ORPHY_LAB()
        {
            SimulateurSerie boitier = new SimulateurSerie("orphylab.py", "/dev/ttyUSB3", "--capteurs", "1");
            string apres = "";
            try
            {
                CapteursBoitiersTests.Lance(f =>
                {
                    if (!(f is frmDetection)) return;
                    string textes = DemarrageTests.Textes(f);
                    if (boitier != null && textes.Contains("Interface OrphyLAB\ndétectée"))
                    {
                        boitier.Dispose();
                        boitier = null;
                        f.BeginInvoke(new Action(() => DemarrageTests.Clique(f, "Relancer")));
                    }
                    else if (boitier == null && textes.Contains("Aucune interface détectée") && DemarrageTests.Clique(f, "Quitter"))
                        apres = textes;
                }, null);
            }
            finally
            {
                boitier?.Dispose();
            }
            Assert.Contains("Aucune interface détectée", apres);
        }

        /// <summary>
        /// ORPHY LAB Bluetooth (version ORPHYLABB) : sa propre base de capteurs (CAPS2.XML).
        /// </summary>
        [Fact]
        public void Demarrage_avec_une_ORPHY_LAB_Bluetooth()
        {
            Vu vu = DemarreAvec("orphylab.py", 2, "--bluetooth");
            Assert.Contains("Interface OrphyLAB2\ndétectée", vu.Detection);
            Assert.Contains("ORPHYLABB V1.05", vu.Detection);
            Assert.True(InterfaceORPHYLAB.m_bluetooth);
            Assert.Equal("FirstOrphyLAB", vu.Page);
            Assert.Equal(new[] { "Voltmètre", "Thermomètre" }, vu.Capteurs);
            Signaux(vu, 2);
        }
    }
}
