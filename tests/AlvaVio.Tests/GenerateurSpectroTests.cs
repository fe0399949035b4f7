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
    /// Générateur et spectro sur le stand-in du GTI2 (stubs/gti2) : ce qui est réglé revient par
    /// l'acquisition.
    /// </summary>
    public class GenerateurSpectroTests
    {
        /// <summary>
        /// Lance corps sur un fil STA (formulaires), comme Program.Main.
        /// </summary>
        internal static void SurFilSTA(Action corps)
        {
            Exception erreur = null;
            Thread fil = new Thread(() => { try { corps(); } catch (Exception ex) { erreur = ex; } });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(2)), "le test ne s'est pas terminé");
            if (erreur != null) throw new Exception(erreur.Message, erreur);
        }

        internal static Control Cherche(Control parent, string nom)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Name == nom) return c;
                Control trouve = Cherche(c, nom);
                if (trouve != null) return trouve;
            }
            return null;
        }

        /// <summary>
        /// Clique le bouton du générateur, puis tape la valeur dans FrmGeneSaisie et valide,
        /// comme l'utilisateur.
        /// </summary>
        internal static void Saisie(Control gene, string bouton, string valeur)
        {
            System.Windows.Forms.Timer utilisateur = new System.Windows.Forms.Timer();
            utilisateur.Interval = 200;
            utilisateur.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!(f is VisuControls.FrmGeneSaisie)) continue;
                    utilisateur.Stop();
                    f.Controls.OfType<TextBox>().First().Text = valeur;
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
            };
            utilisateur.Start();
            ((Button)Cherche(gene, bouton)).PerformClick();
            utilisateur.Dispose();
        }

        /// <summary>
        /// Fréquence d'une courbe (temps, valeur) par ses passages montants par la moyenne.
        /// </summary>
        /// <summary>
        /// Acquisition temporelle réglée (ConfigAcqui) lancée, ses données lues jusqu'à 1000
        /// points (5 s au plus), puis arrêtée : les points du premier signal.
        /// </summary>
        internal static List<PointF> Acquiert1000Points()
        {
            Orphys.LanceAcquiModeTemporel();
            long debut = Environment.TickCount;
            while (ClsVariables.Courbes.Signal[0].m_InitTab.Count < 1000 && Environment.TickCount - debut < 5000)
            {
                Orphys.DonwloadDATA_1();
                Orphys.DonwloadDATA_2();
                Thread.Sleep(20);
            }
            Orphys.StopAcqui();
            List<PointF> entree = ClsVariables.Courbes.Signal[0].m_InitTab;
            Assert.True(entree.Count >= 1000, entree.Count + " points");
            return entree;
        }

        internal static double Frequence(List<PointF> points)
        {
            double moyenne = points.Average(p => p.Y);
            List<double> passages = new List<double>();
            for (int i = 1; i < points.Count; i++)
                if (points[i - 1].Y < moyenne && points[i].Y >= moyenne) passages.Add(points[i].X);
            Assert.True(passages.Count >= 3, "trop peu de périodes : " + passages.Count);
            return (passages.Count - 1) / (passages.Last() - passages.First());
        }

        /// <summary>
        /// Le générateur de la fenêtre principale réglé au clavier (sinus, 50 Hz, 2 V) part au
        /// pilote du boîtier déjà connecté ; l'acquisition de la voie du capteur reco (prise
        /// prise), où le boîtier reboucle la sortie, montre un sinus de 50 Hz et de 2 V
        /// d'amplitude. parTimer3 : le GTI2 envoie le signal hors de ConfigAcqui (timer3 de la
        /// fenêtre principale ou boucle d'acquisition), l'ORPHY LAB dans ConfigAcqui.
        /// </summary>
        static void GenerateurRevientSurLEntree(VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur type, short reco, byte prise, bool parTimer3)
        {
            MDIGTI2 mdi = MDIGTI2.Default;
            VisuControls.CtrlGenerateur gene = mdi.ctrlGenerateur1;
            Form hote = new Form();
            try
            {
                // ce que MDIGTI_Load règle pour cette interface
                gene.TypeGenerateur = type;
                hote.Controls.Add(gene);
                hote.Show();
                Application.DoEvents();
                ((RadioButton)Cherche(gene, "OptSinus")).Checked = true;
                Saisie(gene, "BtFreq", "50");
                Saisie(gene, "BtAmp", "2");
                Assert.Equal(2, Orphys.GBFsys.Forme);
                Assert.Equal(50f, Orphys.GBFsys.ValFreq);
                Assert.Equal(2f, Orphys.GBFsys.amplitude);
                Assert.True(Orphys.GBFsys.ChangeForme);
                // ce que fait le timer3 de la fenêtre principale (EnvoiMaterielUSB_Bis)
                if (parTimer3) Orphys.GenereSignal();

                // acquisition : 1000 points en 100 ms, sans synchro ; base des capteurs de
                // l'interface lue comme au démarrage, liste des signaux vidée comme le fait la
                // page d'accueil
                Fichiers.LectureFichierDB15("");
                ClsVariables.Courbes.Clear();
                gData.AjouteCapteurDansListe(reco, 0, 0, prise);
                mdi.ConfigNbPointsTxt.Text = "1000";
                mdi.ConfigUnitCmb.SelectedItem = "100 ms";
                mdi.ConfigSynch.SelectedItem = "Sans";
                Assert.True(Orphys.ConfigAcqui());
                Assert.False(Orphys.GBFsys.ChangeForme);
                List<PointF> entree = Acquiert1000Points();
                Assert.InRange(Frequence(entree), 49.0, 51.0);
                Assert.InRange(entree.Max(p => p.Y) - entree.Min(p => p.Y), 3.8f, 4.2f);
            }
            finally
            {
                Orphys.StopGenerateur();
                Orphys.Deconnexion();
                ClsVariables.Courbes.Clear();
                hote.Dispose();
                mdi.Dispose();
            }
        }

        /// <summary>
        /// GTI2 (stand-in stubs/gti2) : la sortie revient sur l'entrée rapide Y0.
        /// </summary>
        [Fact]
        public void Generateur_GTI2_regle_au_clavier_revient_sur_l_entree_bouclee()
        {
            SurFilSTA(() =>
            {
                string port = "";
                Orphys.TYPE_INTERFACE = 0;
                Assert.True(Orphys.IsConnected(ref port, true));
                GenerateurRevientSurLEntree(VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.GTI2_G0, 244, 255, true);
            });
        }

        /// <summary>
        /// ORPHY LAB simulé (stubs/serial, ZGENE rebouclé sur EA1) : un voltmètre sur la prise C2
        /// voit la sortie dès la première acquisition.
        /// </summary>
        [Fact]
        public void Generateur_ORPHY_LAB_simule_revient_sur_la_voie_bouclee()
        {
            using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB4", "--capteurs", "0,1", "--boucle", "1"))
            {
                SurFilSTA(() =>
                {
                    string port = "";
                    Orphys.TYPE_INTERFACE = 1;
                    InterfaceORPHYLAB.ComSerie = "/dev/ttyUSB4";
                    Assert.True(Orphys.IsConnected(ref port, true));
                    GenerateurRevientSurLEntree(VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.OrphyLAB, 1001, 1, false);
                });
            }
        }

        /// <summary>
        /// Générateur de la fenêtre principale sous Mono, à la taille que lui donne la fenêtre :
        /// BtAmp, BtDec et BtFreq sont dans sa zone, là où l'utilisateur clique, et BtFreq ouvre
        /// FrmGeneSaisie.
        /// </summary>
        [Fact]
        public void Generateur_de_la_fenetre_principale_boutons_de_saisie_dans_le_panneau()
        {
            SurFilSTA(() =>
            {
                MDIGTI2 mdi = MDIGTI2.Default;
                VisuControls.CtrlGenerateur gene = mdi.ctrlGenerateur1;
                Form hote = new Form();
                try
                {
                    foreach (string nom in new string[] { "BtAmp", "BtDec", "BtFreq" })
                    {
                        Control bouton = Cherche(gene, nom);
                        Point centre = new Point(bouton.Left + bouton.Width / 2, bouton.Top + bouton.Height / 2);
                        Assert.True(gene.ClientRectangle.Contains(centre), nom + " " + bouton.Bounds + " hors de " + gene.ClientRectangle);
                        Assert.Same(bouton, gene.GetChildAtPoint(centre));
                    }
                    // montré comme dans GenerateurRevientSurLEntree
                    hote.Controls.Add(gene);
                    hote.Show();
                    Application.DoEvents();
                    Saisie(gene, "BtFreq", "50");
                    Assert.Equal("50 Hz", Cherche(gene, "lblFreq").Text);
                }
                finally
                {
                    hote.Dispose();
                    mdi.Dispose();
                }
            });
        }

        /// <summary>
        /// Réglages du spectro (FrmSpectro) : noir puis blanc pris en changeant ce que le stand-in
        /// a dans son faisceau ; le spectre de l'échantillon en absorbance a son pic au centre de
        /// la bande du stand-in, et la mesure à une longueur d'onde en donne la transmittance.
        /// </summary>
        [Fact]
        public void Spectro_references_puis_pic_d_absorbance_sur_la_bande_du_stand_in()
        {
            string cuve = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("GTI2_CUVE", cuve);
            Environment.SetEnvironmentVariable("GTI2_BANDE", "580 25 0.8");
            SurFilSTA(() =>
            {
                string port = "";
                Orphys.TYPE_INTERFACE = 0;
                Assert.True(Orphys.IsConnected(ref port, true));
                // dossier des réglages, créé par Program.Main
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/AlvaVio");
                FrmSpectro reglages = new FrmSpectro();
                try
                {
                    reglages.Show();
                    File.WriteAllText(cuve, "noir");
                    ((Button)reglages.Controls.Cast<Control>().First(c => c.Text == "Noir")).PerformClick();
                    File.WriteAllText(cuve, "blanc");
                    ((Button)reglages.Controls.Cast<Control>().First(c => c.Text == "Blanc")).PerformClick();
                    Assert.True(ClsVariables.m_Spectro.Variables.okZERO);

                    File.WriteAllText(cuve, "echantillon");
                    float[] absorbance;
                    Assert.True(ClsVariables.m_Spectro.GetSpectre(out absorbance, false, false));
                    Assert.Equal(500, absorbance.Length);
                    int pic = Array.IndexOf(absorbance, absorbance.Max()) - ClsVariables.m_Spectro.Variables.Offset;
                    Assert.InRange(400 + pic, 578, 582);
                    // 10^-0,8 = 15,8 % au centre de la bande, le solvant seul ailleurs
                    Assert.InRange(ClsVariables.m_Spectro.GetTransmitance(580 + ClsVariables.m_Spectro.Variables.Offset), 15f, 16.7f);
                    Assert.InRange(ClsVariables.m_Spectro.GetTransmitance(700 + ClsVariables.m_Spectro.Variables.Offset), 99f, 101f);
                }
                finally
                {
                    reglages.Dispose();
                    Orphys.Deconnexion();
                    Environment.SetEnvironmentVariable("GTI2_CUVE", null);
                    Environment.SetEnvironmentVariable("GTI2_BANDE", null);
                    File.Delete(cuve);
                }
            });
        }
    }
}
