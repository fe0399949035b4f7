using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Mode spectro sur l'ORPHY LAB simulé (stubs/serial, bande d'absorption --bande), depuis le
    /// démarrage : « Spectre » de la détection, réglages, cinétique.
    /// </summary>
    public class SpectroCinetiqueTests
    {
        /// <summary>
        /// Signal envoyé au simulateur : SIGUSR1 met ou retire l'échantillon, SIGUSR2 éteint ou
        /// rallume la lampe ; laisse au simulateur le temps de le prendre.
        /// </summary>
        static void Signal(SimulateurSerie boitier, string signal)
        {
            int pid = ((Process)CapteursBoitiersTests.Champ(boitier, "m_Process")).Id;
            ProcessStartInfo kill = new ProcessStartInfo("kill", "-" + signal + " " + pid);
            kill.UseShellExecute = false;
            Process.Start(kill).WaitForExit();
            Thread.Sleep(300);
        }

        /// <summary>
        /// « Spectre » dans la détection : les réglages (FrmSpectro) s'ouvrent ; noir lampe éteinte,
        /// blanc sans l'échantillon. Cinétique à 580 nm (centre de la bande), en absorbance (calibre
        /// 1 du capteur), un point toutes les 0,5 s pendant 6 s : l'échantillon est retiré puis
        /// remis pendant la mesure ; l'absorbance passe de 0,8 à 0 puis revient à 0,8.
        /// </summary>
        [Fact]
        public void Cinetique_l_absorbance_a_580_nm_suit_l_echantillon()
        {
            using (SimulateurSerie boitier = new SimulateurSerie("orphylab.py", "/dev/ttyUSB3", "--capteurs", "0", "--bande", "580:25:0.8"))
            {
                int etape = 0;
                bool retire = false, remis = false;
                List<float> absorbance = null;
                CapteursBoitiersTests.Lance(f =>
                {
                    if (f is FrmSpectro && etape == 0)
                    {
                        etape = 1;
                        Signal(boitier, "USR2");
                        DemarrageTests.Clique(f, "Noir");
                        Signal(boitier, "USR2");
                        Signal(boitier, "USR1");
                        DemarrageTests.Clique(f, "Blanc");
                        Signal(boitier, "USR1");
                        f.BeginInvoke(new Action(() => DemarrageTests.Clique(f, "Fermer")));
                    }
                    else if (f is MDIGTI2 && f.Enabled && f.Visible && etape == 1)
                    {
                        etape = 2;
                        Assert.True(ClsVariables.m_Spectro.Variables.okZERO);
                        MDIGTI2 m = (MDIGTI2)f;
                        // paramètres du capteur : l'absorbance au calibre 1
                        ClBD._AFFICHE_SIGNAL_N capteur = ClsVariables.Courbes.Signal[0];
                        capteur.Info.Calibre = 1;
                        ClsVariables.Courbes.Signal[0] = capteur;
                        m.radioSpectroC.PerformClick();
                        m.numSpectroLO1.Value = 580;
                        m.txtLongPointValue2.Text = "0,5";
                        m.cmbLongPointUnit2.SelectedItem = "s";
                        m.txtLongDureeVal2.Text = "6";
                        m.cmbLongDureeUnit2.SelectedItem = "s";
                        f.BeginInvoke(new Action(() => m.ToolStripRun.PerformClick()));
                    }
                    else if (f is MDIGTI2 && etape == 2)
                    {
                        MDIGTI2 m = (MDIGTI2)f;
                        int points = ClsVariables.Courbes.Signal[0].m_InitTab.Count;
                        if (m.ToolStripRun.Visible && remis)
                        {
                            etape = 3;
                            absorbance = ClsVariables.Courbes.Signal[0].m_InitTab.Select(p => p.Y).ToList();
                            CapteursBoitiersTests.Quitte(f);
                        }
                        else if (!m.ToolStripRun.Visible && points >= 4 && !retire)
                        {
                            retire = true;
                            Signal(boitier, "USR1");
                        }
                        else if (!m.ToolStripRun.Visible && points >= 8 && retire && !remis)
                        {
                            remis = true;
                            Signal(boitier, "USR1");
                        }
                    }
                }, "Spectre");
                Assert.Equal(3, etape);
                Assert.Equal(13, absorbance.Count);
                // log(1/T) au centre de la bande : 0,8 avec l'échantillon, 0 sans
                Assert.InRange(absorbance[0], 0.75f, 0.85f);
                Assert.InRange(absorbance.Last(), 0.75f, 0.85f);
                Assert.True(absorbance.Count(a => Math.Abs(a) < 0.05f) >= 2, string.Join(" ", absorbance));
                Assert.All(absorbance, a => Assert.True(Math.Abs(a) < 0.05f || Math.Abs(a - 0.8f) < 0.05f, string.Join(" ", absorbance)));
            }
        }

        /// <summary>
        /// GTI2 (stand-in stubs/gti2) : la sortie lente SA0 de la fenêtre principale, réglée au
        /// clavier (sinus 50 Hz, 2 V, décalage 2,5 V : la sortie va de 0 à 5 V), part au pilote par
        /// WTELE et WSYNTH 0 (le timer3 l'envoie) ; le stand-in la reboucle sur l'entrée lente EA6,
        /// dont l'acquisition montre ce sinus.
        /// </summary>
        [Fact]
        public void SA0_GTI2_regle_au_clavier_revient_sur_l_entree_lente_EA6()
        {
            GenerateurSpectroTests.SurFilSTA(() =>
            {
                string port = "";
                Orphys.TYPE_INTERFACE = 0;
                Assert.True(Orphys.IsConnected(ref port, true));
                MDIGTI2 mdi = MDIGTI2.Default;
                VisuControls.CtrlGenerateur gene = (VisuControls.CtrlGenerateur)CapteursBoitiersTests.Champ(mdi, "ctrlGenerateur2");
                Form hote = new Form();
                try
                {
                    // ce que MDIGTI_Load règle pour le GTI2
                    gene.TypeGenerateur = VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.GTI2_SA0;
                    hote.Controls.Add(gene);
                    hote.Show();
                    Application.DoEvents();
                    ((RadioButton)GenerateurSpectroTests.Cherche(gene, "OptSinus")).Checked = true;
                    GenerateurSpectroTests.Saisie(gene, "BtFreq", "50");
                    GenerateurSpectroTests.Saisie(gene, "BtAmp", "2");
                    GenerateurSpectroTests.Saisie(gene, "BtDec", "2,5");
                    Assert.True(Orphys.GeneSA0.ChangeForme);
                    // ce que fait le timer3 de la fenêtre principale (EnvoiMaterielUSB_Bis)
                    Orphys.GenereSignalSA0();
                    Assert.False(Orphys.GeneSA0.ChangeForme);

                    // acquisition de EA6 : 1000 points en 100 ms, sans synchro
                    Fichiers.LectureFichierDB15("");
                    ClsVariables.Courbes.Clear();
                    gData.AjouteCapteurDansListe(238, 0, 0, 255);
                    mdi.ConfigNbPointsTxt.Text = "1000";
                    mdi.ConfigUnitCmb.SelectedItem = "100 ms";
                    mdi.ConfigSynch.SelectedItem = "Sans";
                    Assert.True(Orphys.ConfigAcqui());
                    List<System.Drawing.PointF> entree = GenerateurSpectroTests.Acquiert1000Points();
                    Assert.InRange(GenerateurSpectroTests.Frequence(entree), 49.0, 51.0);
                    Assert.InRange(entree.Min(p => p.Y), 0.3f, 0.7f);
                    Assert.InRange(entree.Max(p => p.Y), 4.3f, 4.7f);
                }
                finally
                {
                    Orphys.Deconnexion();
                    ClsVariables.Courbes.Clear();
                    hote.Dispose();
                    mdi.Dispose();
                }
            });
        }
    }
}
