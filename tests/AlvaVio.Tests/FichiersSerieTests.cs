using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Fichier de mesures de l'ORPHY LAB simulé (stubs/serial) : acquisition temporelle, Fichier >
    /// Enregistrer (.LABx), puis, au lancement suivant, le même fichier rouvert par le programme.
    /// </summary>
    public class FichiersSerieTests
    {
        static string[] Feuilles(Form f)
        {
            return f.MdiChildren.OfType<FrmGraphPlus>().Select(g => g.Text).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Noms de capteurs, codes et points de chaque courbe.
        /// </summary>
        static List<string> Courbes()
        {
            return ClsVariables.Courbes.Signal.Select(s => string.Join(" ", s.Info.NomSignal, s.Info.NomSignalComplet, s.Info.Grandeur, s.Info.Unite, s.Info.RECO) + " : "
                + string.Join(";", s.m_InitTab.Select(p => p.X.ToString("0.00000") + "/" + p.Y.ToString("0.0000")))).ToList();
        }

        /// <summary>
        /// Fichier chargé : deux courbes, et les titres des feuilles posés à leur dessin (au plus 9 s).
        /// </summary>
        static bool Dessinees(Form f, ref int attente)
        {
            return f.Enabled && ClsVariables.Courbes.Signal.Count == 2 && (Feuilles(f).SequenceEqual(s_Feuilles) || ++attente > 30);
        }

        static string s_Fichier;
        static List<string> s_Enregistrees;
        static string[] s_Feuilles;

        /// <summary>
        /// Premier lancement (une fois par processus) : voltmètre (C1) et thermomètre (C2) glissés
        /// sur l'axe Y, 1000 points en 100 ms, Fichier > Enregistrer, Quitter. Rend le fichier.
        /// </summary>
        static string Enregistre()
        {
            if (s_Fichier != null) return s_Fichier;
            string fichier = Path.Combine(gData.strPATH_DOCS, "MESURES", "essai.LABx");
            Directory.CreateDirectory(Path.GetDirectoryName(fichier));
            File.Delete(fichier);
            int etape = 0;
            Form accueil = null;
            CapteursBoitiersTests.Lance(f =>
            {
                if (f is FirstOrphyLAB && etape == 0 && ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA1")).Text == "Thermomètre")
                {
                    CapteursBoitiersTests.GlisseSurAxeY(f, "Zone_EA0");
                    CapteursBoitiersTests.GlisseSurAxeY(f, "Zone_EA1");
                    if (DemarrageTests.Clique(f, "Acquisition")) { accueil = f; etape = 1; }
                }
                else if (f is MDIGTI2 && f.Enabled && f.Visible && etape == 1 && accueil.IsDisposed)
                {
                    etape = 2;
                    MDIGTI2 m = (MDIGTI2)f;
                    m.ConfigUnitCmb.SelectedItem = "100 ms";
                    m.ConfigNbPointsTxt.Text = "1000";
                    m.ConfigSynch.SelectedItem = "Sans";
                    FichiersTests.Menu(f, x => x.ToolStripRun);
                }
                else if (f is MDIGTI2 && etape == 2 && ClsVariables.Courbes.Signal.Count == 2 && ((MDIGTI2)f).ToolStripRun.Visible)
                {
                    etape = 3;
                    s_Enregistrees = Courbes();
                    s_Feuilles = Feuilles(f);
                    FichiersTests.Menu(f, m => m.SaveAlltoolStripMenu);
                }
                else if (etape == 3 && FichiersTests.ChoisitFichier(f, fichier)) etape = 4;
                else if (f is MDIGTI2 && etape == 4 && File.Exists(fichier))
                {
                    etape = 5;
                    CapteursBoitiersTests.Quitte(f);
                }
            });
            Assert.Equal(5, etape);
            Assert.Equal(new[] { "C1 Voltmètre Tension V 1001", "C2 Thermomètre Température °C 1002" }, s_Enregistrees.Select(c => c.Substring(0, c.IndexOf(" :"))));
            Assert.Equal(1001, s_Enregistrees[0].Split(';').Length);
            return s_Fichier = fichier;
        }

        /// <summary>
        /// L'ORPHY LAB simulé (voltmètre sur C1, thermomètre sur C2 ; sinus de 2 V à 50 Hz sur EA0)
        /// le temps de corps ; puis son port est fermé (un processus neuf ne le trouve pas ouvert)
        /// et les courbes et le fichier chargés ne restent pas aux tests suivants.
        /// </summary>
        static void SurBoitier(Action corps)
        {
            using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB3", "--capteurs", "1,2", "--sinus", "2:50,1:100"))
                try { corps(); }
                finally
                {
                    InterfaceORPHYLAB.Disconnect();
                    ClsVariables.Courbes.Clear();
                    gData.FICHIER_TP = gData.PATH_TP = "";
                }
        }

        /// <summary>
        /// Au lancement suivant, la détection trouve l'ORPHY LAB ; son bouton Ouvrir charge le
        /// fichier enregistré : mêmes courbes (points), noms de capteurs et feuilles.
        /// </summary>
        [Fact]
        public void Mesures_ORPHY_LAB_enregistrees_puis_rouvertes_depuis_la_detection()
        {
            SurBoitier(() =>
            {
                string fichier = Enregistre();
                int etape = 0, attente = 0;
                List<string> rouvertes = null;
                string[] feuilles = null;
                Orphys.TYPE_INTERFACE = 254;
                FichiersTests.Lance(f =>
                {
                    if (f is FrmShareware) DemarrageTests.Clique(f, "Continuer");
                    else if (f is frmDetection && etape == 0 && DemarrageTests.Textes(f).Contains("détectée"))
                    {
                        etape = 1;
                        f.BeginInvoke(new Action(() => DemarrageTests.Clique(f, "Ouvrir")));
                    }
                    else if (etape == 1 && FichiersTests.ChoisitFichier(f, fichier)) etape = 2;
                    else if (f is MDIGTI2 && etape == 2 && Dessinees(f, ref attente))
                    {
                        etape = 3;
                        rouvertes = Courbes();
                        feuilles = Feuilles(f);
                        CapteursBoitiersTests.Quitte(f);
                    }
                });
                Assert.Equal(3, etape);
                Assert.Equal(s_Enregistrees, rouvertes);
                Assert.Equal(s_Feuilles, feuilles);
            });
        }

        /// <summary>
        /// TP rouvert depuis la page d'accueil : au lancement suivant, Continuer, puis « Ouvrir un
        /// TP » de la page ORPHY LAB ; puis, les courbes étant là, bouton « Interface » et de
        /// nouveau « Ouvrir un TP » : FrmAcceuilTP relie les capteurs du fichier aux prises, et
        /// les mêmes courbes, noms de capteurs et feuilles reviennent.
        /// </summary>
        [Fact]
        public void TP_ORPHY_LAB_rouvert_depuis_la_page_d_accueil()
        {
            SurBoitier(() =>
            {
                string fichier = Enregistre();
                int etape = 0, attente = 0;
                List<string>[] rouvertes = new List<string>[2];
                string[][] feuilles = new string[2][];
                CapteursBoitiersTests.Lance(f =>
                {
                    if (f is FirstOrphyLAB && (etape == 0 || etape == 3) && ((System.Windows.Forms.Timer)CapteursBoitiersTests.Champ(f, "timer1")).Enabled)
                    {
                        etape++;
                        f.BeginInvoke(new Action(() => DemarrageTests.Clique(f, "Ouvrir un TP")));
                    }
                    else if ((etape == 1 || etape == 4) && FichiersTests.ChoisitFichier(f, fichier)) etape++;
                    else if (f is FrmAcceuilTP && etape == 5 && ((Button)CapteursBoitiersTests.Champ(f, "BtOK")).Enabled)
                    {
                        etape = 6;
                        f.BeginInvoke(new Action(() => ((Button)CapteursBoitiersTests.Champ(f, "BtOK")).PerformClick()));
                    }
                    else if (f is MDIGTI2 && (etape == 2 || etape == 6) && Dessinees(f, ref attente))
                    {
                        attente = 0;
                        rouvertes[etape / 6] = Courbes();
                        feuilles[etape / 6] = Feuilles(f);
                        etape++;
                        if (etape == 3) FichiersTests.Menu(f, m => (ToolStripItem)CapteursBoitiersTests.Champ(m, "toolStripButtonInterface"));
                        else CapteursBoitiersTests.Quitte(f);
                    }
                });
                Assert.Equal(7, etape);
                Assert.Equal(s_Enregistrees, rouvertes[0]);
                Assert.Equal(s_Feuilles, feuilles[0]);
                // la feuille d'avant, laissée désactivée par la page d'accueil, ne se fermait pas : reprise sans son fil de dessin
                Assert.Equal(s_Feuilles, feuilles[1]);
                Assert.Equal(s_Enregistrees, rouvertes[1]);
            });
        }
    }
}
