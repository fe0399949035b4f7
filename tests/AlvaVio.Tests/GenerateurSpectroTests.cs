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
        static void SurFilSTA(Action corps)
        {
            Exception erreur = null;
            Thread fil = new Thread(() => { try { corps(); } catch (Exception ex) { erreur = ex; } });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            Assert.True(fil.Join(TimeSpan.FromMinutes(2)), "le test ne s'est pas terminé");
            if (erreur != null) throw new Exception(erreur.Message, erreur);
        }

        static Control Cherche(Control parent, string nom)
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
        static void Saisie(Control gene, string bouton, string valeur)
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
        static double Frequence(List<PointF> points)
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
        /// pilote ; l'acquisition de l'entrée Y0, où le stand-in reboucle la sortie, montre un
        /// sinus de 50 Hz et de 2 V d'amplitude.
        /// </summary>
        [Fact]
        public void Generateur_regle_au_clavier_revient_sur_l_entree_bouclee()
        {
            SurFilSTA(() =>
            {
                string port = "";
                Orphys.TYPE_INTERFACE = 0;
                Assert.True(Orphys.IsConnected(ref port, true));
                MDIGTI2 mdi = MDIGTI2.Default;
                VisuControls.CtrlGenerateur gene = mdi.ctrlGenerateur1;
                Form hote = new Form();
                try
                {
                    // ce que MDIGTI_Load règle pour un GTI2
                    gene.TypeGenerateur = VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.GTI2_G0;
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
                    Orphys.GenereSignal();
                    Assert.False(Orphys.GBFsys.ChangeForme);

                    // acquisition de Y0 : 1000 points en 100 ms, sans synchro
                    // liste des signaux vidée comme le fait la page d'accueil, base DB15.XML du GTI2 lue
                    ClsVariables.Courbes.Clear();
                    ClsVariables.Courbes.Initialise();
                    gData.AjouteCapteurDansListe(244, 0, 0, 255);
                    mdi.ConfigNbPointsTxt.Text = "1000";
                    mdi.ConfigUnitCmb.SelectedItem = "100 ms";
                    mdi.ConfigSynch.SelectedItem = "Sans";
                    Assert.True(Orphys.ConfigAcqui());
                    Orphys.LanceAcquiModeTemporel();
                    long debut = Environment.TickCount;
                    while (ClsVariables.Courbes.Signal[0].m_InitTab.Count < 1000 && Environment.TickCount - debut < 5000)
                    {
                        Orphys.DonwloadDATA_1();
                        Orphys.DonwloadDATA_2();
                        Thread.Sleep(20);
                    }
                    Orphys.StopAcqui();
                    List<PointF> y0 = ClsVariables.Courbes.Signal[0].m_InitTab;
                    Assert.True(y0.Count >= 1000, y0.Count + " points");
                    Assert.InRange(Frequence(y0), 49.0, 51.0);
                    Assert.InRange(y0.Max(p => p.Y) - y0.Min(p => p.Y), 3.8f, 4.2f);
                }
                finally
                {
                    Orphys.StopGenerateur();
                    Orphys.Deconnexion();
                    ClsVariables.Courbes.Clear();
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
