using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Acquisitions lancées comme l'utilisateur : mode choisi dans la fenêtre principale, puis
    /// « Lancer l'acquisition » (ToolStripRUN_Click) ; l'ORPHY LAB simulé (stubs/serial) porte un
    /// voltmètre sur ses prises C1 et C2, et ses voies EA0, EA1 les signaux demandés.
    /// </summary>
    public class AcquisitionsTests
    {
        /// <summary>
        /// Lance l'acquisition du mode choisi sur l'ORPHY LAB simulé ; pendant la course, le
        /// minuteur de l'utilisateur appelle geste (numéro du tic, fenêtre) toutes les 200 ms ;
        /// bouton : celui qui lance (« Lancer l'acquisition » sans lui).
        /// Rend les points de chaque voie, tels que la feuille les a.
        /// </summary>
        internal static List<PointF>[] Acquisition(string sinus, Action<MDIGTI2> reglages, Func<int, MDIGTI2, bool> geste, Func<MDIGTI2, ToolStripItem> bouton = null)
        {
            List<PointF>[] voies = null;
            using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB5", "--capteurs", "1,1", "--sinus", sinus, "--boucle", "7"))
            {
                GenerateurSpectroTests.SurFilSTA(() =>
                {
                    MDIGTI2 mdi = MDIGTI2.Default;
                    System.Windows.Forms.Timer utilisateur = new System.Windows.Forms.Timer();
                    try
                    {
                        string port = "";
                        Orphys.TYPE_INTERFACE = 1;
                        InterfaceORPHYLAB.ComSerie = "/dev/ttyUSB5";
                        Assert.True(Orphys.IsConnected(ref port, true));
                        // base des capteurs lue comme au démarrage, voltmètres glissés sur l'axe
                        Fichiers.LectureFichierDB15("");
                        ClsVariables.Courbes.Clear();
                        gData.AjouteCapteurDansListe(1001, 0, 0, 0);
                        gData.AjouteCapteurDansListe(1001, 0, 0, 1);
                        // liste des signaux et voies de synchro de la fenêtre principale, comme au
                        // retour de la page d'accueil
                        mdi.MiseAjourListeSignal(true);
                        mdi.RadioModeTemporel.Checked = mdi.RadioModeTemporelLong.Checked = mdi.RadioModePaPas.Checked = mdi.RadioModeManuel.Checked = false;
                        mdi.ConfigNbPointsTxt.Text = "1000";
                        mdi.ConfigUnitCmb.SelectedItem = "100 ms";
                        mdi.ConfigSynch.SelectedItem = "Sans";
                        reglages(mdi);
                        int tic = 0;
                        utilisateur.Interval = 200;
                        utilisateur.Tick += (s, e) => { if (!geste(tic++, mdi)) utilisateur.Stop(); };
                        utilisateur.Start();
                        mdi.ToolStripRUN_Click(bouton != null ? bouton(mdi) : mdi.ToolStripRun, EventArgs.Empty);
                        // la feuille de l'acquisition montre les deux voies
                        FrmGraphPlus feuille = mdi.MdiChildren.OfType<FrmGraphPlus>().Single();
                        bool axeY = false;
                        Assert.True(gData.IsFicheDansGraph(0, feuille.NumFiche, ref axeY) && gData.IsFicheDansGraph(1, feuille.NumFiche, ref axeY));
                        voies = ClsVariables.Courbes.Signal.Select(v => v.m_InitTab.ToList()).ToArray();
                    }
                    finally
                    {
                        utilisateur.Dispose();
                        foreach (Form f in Application.OpenForms.OfType<FrmSaisieManuelle>().ToList()) f.Dispose();
                        Orphys.Deconnexion();
                        ClsVariables.Courbes.Clear();
                        mdi.Dispose();
                    }
                });
            }
            return voies;
        }

        /// <summary>
        /// Temporel : 1000 points en 100 ms, sans synchro ; la course finit seule et la feuille a
        /// les sinus du simulateur (2 V à 50 Hz, 1 V à 100 Hz).
        /// </summary>
        [Fact]
        public void Temporel_deux_voies_les_sinus_du_simulateur_dans_la_feuille()
        {
            List<PointF>[] voies = Acquisition("2:50,1:100", mdi =>
            {
                mdi.RadioModeTemporel.Checked = true;
            }, (tic, mdi) => false);
            // 1000 intervalles : les points de 0 à 100 ms
            Assert.Equal(new[] { 1001, 1001 }, voies.Select(v => v.Count));
            Assert.InRange(voies[0].Last().X, 0.0999f, 0.1001f);
            Assert.InRange(GenerateurSpectroTests.Frequence(voies[0]), 49.0, 51.0);
            Assert.InRange(voies[0].Max(p => p.Y) - voies[0].Min(p => p.Y), 3.8f, 4.2f);
            Assert.InRange(GenerateurSpectroTests.Frequence(voies[1]), 99.0, 101.0);
            Assert.InRange(voies[1].Max(p => p.Y) - voies[1].Min(p => p.Y), 1.8f, 2.2f);
        }

        /// <summary>
        /// Longue durée : un point toutes les 0,5 s pendant 2 s, soit 5 points aux temps 0 ; 0,5 ;
        /// 1 ; 1,5 ; 2 (la division entière donnait 0 ; 0 ; 1 ; 1 ; 2), chacun à la tension de la
        /// voie (continu de 1,5 V et de -0,5 V).
        /// </summary>
        [Fact]
        public void Longue_duree_periode_d_une_demi_seconde()
        {
            List<PointF>[] voies = Acquisition("0:1:1.5,0:1:-0.5", mdi =>
            {
                mdi.RadioModeTemporelLong.Checked = true;
                mdi.txtLongPointValue.Text = "0,5";
                mdi.cmbLongPointUnit.SelectedItem = "s";
                mdi.txtLongDureeVal.Text = "2";
                mdi.cmbLongDureeUnit.SelectedItem = "s";
            }, (tic, mdi) => false);
            Assert.Equal(new[] { 0f, 0.5f, 1f, 1.5f, 2f }, voies[0].Select(p => p.X));
            Assert.All(voies[0], p => Assert.InRange(p.Y, 1.45f, 1.55f));
            Assert.All(voies[1], p => Assert.InRange(p.Y, -0.55f, -0.45f));
        }

        /// <summary>
        /// Saisie manuelle (burette) : à chaque pas, les voies sont lues et la valeur tapée dans
        /// FrmSaisieManuelle validée ; deux valeurs tapées (« abc », refusée, ne fait pas de point)
        /// puis la fenêtre de saisie fermée, qui arrête la course. Chaque voie a deux points, les
        /// voltmètres la tension de leur voie, le signal clavier les valeurs tapées. La case du
        /// minimum de la saisie clavier est laissée vide.
        /// </summary>
        [Fact]
        public void Pas_a_pas_deux_valeurs_tapees_au_clavier()
        {
            string[] tapees = { "1,5", "abc", "3.25" };
            int pas = 0;
            List<PointF>[] voies = Acquisition("0:1:1.5,0:1:-0.5", mdi => { mdi.RadioModeManuel.Checked = true; mdi.txtSaisieClavierMin.Text = ""; }, (tic, mdi) =>
            {
                FrmSaisieManuelle saisie = Application.OpenForms.OfType<FrmSaisieManuelle>().FirstOrDefault();
                // fenêtre ouverte, et le pas précédent pris par la boucle d'acquisition
                if (saisie == null || mdi.ACQUI_PP_VALIDE) return true;
                if (pas < tapees.Length)
                {
                    saisie.Controls.OfType<TextBox>().Single().Text = tapees[pas++];
                    saisie.Controls.OfType<Button>().Single().PerformClick();
                    return true;
                }
                saisie.Close();
                return false;
            });
            Assert.Equal(3, voies.Length);
            Assert.Equal(new[] { 0f, 1f }, voies[2].Select(p => p.X));
            Assert.Equal(new[] { 1.5f, 3.25f }, voies[2].Select(p => p.Y));
            Assert.Equal(2, voies[0].Count);
            Assert.All(voies[0], p => Assert.InRange(p.Y, 1.45f, 1.55f));
            Assert.All(voies[1], p => Assert.InRange(p.Y, -0.55f, -0.45f));
        }

        /// <summary>
        /// Tableau manuel (bouton « Tableau Manuel » dès l'arrivée dans la fenêtre principale) :
        /// nom, unité et valeurs tapés dans ses cellules vont aux signaux du tableau, que sa
        /// feuille trace.
        /// </summary>
        [Fact]
        public void Tableau_manuel_valeurs_tapees_dans_les_cellules()
        {
            ClBD._AFFICHE_SIGNAL_N volume = new ClBD._AFFICHE_SIGNAL_N(), ph = volume;
            int etape = 0;
            using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB5", "--capteurs", "1"))
            CapteursBoitiersTests.Lance(f =>
            {
                if (f is FirstOrphyLAB && etape == 0 && DemarrageTests.Clique(f, "Acquisition")) etape = 1;
                else if (f is MDIGTI2 && f.Enabled && f.Visible && etape == 1)
                {
                    etape = 2;
                    MDIGTI2 mdi = (MDIGTI2)f;
                    mdi.toolStripButton3.PerformClick();
                    FrmGraphPlus tableau = mdi.MdiChildren.OfType<FrmGraphPlus>().Single(g => g.NumFiche == 50000);
                    DataGridView grille = (DataGridView)typeof(FrmGraphPlus).GetField("dgv", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(tableau);
                    string[,] tape = { { "V", "mL", "0", "5", "10" }, { "pH", "", "3.5", "4,25", "7" } };
                    for (int col = 0; col < 2; col++)
                        for (int ligne = 0; ligne < 5; ligne++)
                        {
                            grille.CurrentCell = grille.Rows[ligne].Cells[col];
                            grille.BeginEdit(true);
                            grille.EditingControl.Text = tape[col, ligne];
                            grille.EndEdit();
                        }
                    volume = ClsVariables.TabManuel.Signal[0];
                    ph = ClsVariables.TabManuel.Signal[1];
                    CapteursBoitiersTests.Quitte(f);
                }
            });
            Assert.Equal(2, etape);
            Assert.Equal("V", volume.Info.NomSignalComplet);
            Assert.Equal("mL", volume.Info.Unite);
            Assert.Equal(new[] { new PointF(0, 0), new PointF(1, 5), new PointF(2, 10) }, volume.m_InitTab);
            Assert.Equal("pH", ph.Info.NomSignalComplet);
            Assert.Equal(new[] { new PointF(0, 3.5f), new PointF(1, 4.25f), new PointF(2, 7) }, ph.m_InitTab);
            Assert.Equal(ph.m_InitTab, ph.m_ActuTab);
        }
    }
}
