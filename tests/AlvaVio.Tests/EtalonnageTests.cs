/*
 * Drives a simulated ORPHY LAB through one calibration scenario: the callback given to
 * CapteursBoitiersTests.Lance receives forms and advances the counter `etape` one step at a time,
 * so each branch runs only once its form and earlier step are ready. The voltmeter is dragged onto
 * the axis, FrmCalibrage1 takes two points with true values 2m + 1, and the same raw ADC reading
 * is then converted with and without the calibration. The big-screen multimeter is then watched,
 * RAZ is clicked, acquisition starts and the program quits. The asserts after Lance check the
 * values recorded along the way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using VuMetre;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Voies de la page d'accueil de l'ORPHY LAB simulé (stubs/serial) : étalonnage, multimètres
    /// en grand écran, RAZ.
    /// </summary>
    public class EtalonnageTests
    {
        /// <summary>
        /// Voltmètre sur C1, sinus lent de 2 V (0,05 Hz) sur EA0. Le bouton d'étalonnage de la voie
        /// ouvre FrmCalibrage1 : deux points relevés, leurs vraies valeurs tapées (2 × mesure + 1).
        /// Ensuite la lecture brute du boîtier donne 2 × tension + 1 ; les multimètres en grand écran
        /// suivent le sinus étalonné ; RAZ vide la liste de la fenêtre principale et les signaux.
        /// </summary>
        [Fact]
        public void Voie_etalonnee_multimetre_en_grand_ecran_puis_RAZ()
        {
            using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB3", "--capteurs", "1", "--sinus", "2:0.05"))
            {
                // Steps: 0 drag, 1 open calibration, 2–3 take the two points, 4 compare readings,
                // 5 watch the big screen, 6 retry Acquisition, 7 quit, 8 finished.
                int etape = 0;
                float m1 = 0, brut = 0, etalonne = 0;
                List<string> affiches = new List<string>();
                bool affichesJustes = true;
                int signauxApresRAZ = -1, listeApresRAZ = -1;
                CapteursBoitiersTests.Lance(f =>
                {
                    if (f is FirstOrphyLAB && etape == 0 && ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA0")).Text == "Voltmètre")
                    {
                        etape = 1;
                        CapteursBoitiersTests.GlisseSurAxeY(f, "Zone_EA0");
                    }
                    else if (f is FirstOrphyLAB && etape == 1 && ((Button)CapteursBoitiersTests.Champ(f, "btCalibre1")).Visible)
                    {
                        etape = 2;
                        // Posted with BeginInvoke so the click runs after this handler returns,
                        // not inside it.
                        f.BeginInvoke(new Action(() => ((Button)CapteursBoitiersTests.Champ(f, "btCalibre1")).PerformClick()));
                    }
                    else if (f is FrmCalibrage1 && (etape == 2 || etape == 3) && ((Label)CapteursBoitiersTests.Champ(f, "lblMesure")).Text.Contains(" V"))
                    {
                        float m = float.Parse(((Label)CapteursBoitiersTests.Champ(f, "lblMesure")).Text.Split(' ')[0], CultureInfo.CurrentCulture);
                        // The second point must differ from the first by at least 0.5 V, so the
                        // two points are not too close together; with m1 = 1.2, readings between
                        // 0.7 and 1.7 are skipped until the slow sine moves on.
                        if (etape == 3 && Math.Abs(m - m1) < 0.5f) return;
                        // 0 for the first point and 1 for the second; this indexes the btPrendre
                        // and txtVraie arrays.
                        int i = etape - 2;
                        if (etape == 2) m1 = m;
                        ((Button[])CapteursBoitiersTests.Champ(f, "btPrendre"))[i].PerformClick();
                        ((TextBox[])CapteursBoitiersTests.Champ(f, "txtVraie"))[i].Text = (2 * m + 1).ToString(CultureInfo.CurrentCulture);
                        // After the second point the counter reaches 4 and validation is posted.
                        if (++etape == 4)
                            f.BeginInvoke(new Action(() => ((Button)CapteursBoitiersTests.Champ(f, "Bt_VALIDER")).PerformClick()));
                    }
                    else if (f is FirstOrphyLAB && etape == 4 && ClsVariables.Courbes.Signal[0].Calibrage.GrandeurVirtuel && ((Timer)CapteursBoitiersTests.Champ(f, "timer1")).Enabled)
                    {
                        // la même lecture brute, sans et avec l'étalonnage
                        int valeur = Orphys.OrphyLABDetect.ADC[4];
                        ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[0];
                        etalonne = gData.TensionCalcul2(valeur, signal, false, true);
                        // With gain 1 and offset 0, the same call on the same reading gives the
                        // uncalibrated tension, so the result should be about 2 × brut + 1.
                        signal.Calibrage.fGain = 1;
                        signal.Calibrage.fOffset = 0;
                        brut = gData.TensionCalcul2(valeur, signal, false, true);
                        // le multimètre coché, puis « Afficher les Multimètres selectionnés en Grand Ecran »
                        CheckBox coche = (CheckBox)CapteursBoitiersTests.Champ(f, "CheckVue1");
                        coche.Checked = true;
                        // The box's click handler is called with the box as sender, as a real
                        // click would trigger it.
                        f.GetType().GetMethod("CheckVues_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { coche, EventArgs.Empty });
                        ((ToolStripMenuItem)CapteursBoitiersTests.Champ(f, "ToolStripMenuItemGES")).PerformClick();
                        etape = 5;
                    }
                    else if (f is FirstOrphyLAB && etape == 5)
                    {
                        nvu grand = (nvu)CapteursBoitiersTests.Champ(f, "VuMulti1");
                        // Waits on later calls until the big-screen meter is shown.
                        if (!grand.Visible) return;
                        string texte = grand._free_valString;
                        // la dernière lecture du boîtier, étalonnée
                        affichesJustes &= texte == gData.MiseEnForme(ClsVariables.Courbes.Signal[0].MultimetreActu, ClsVariables.Courbes.Signal[0]);
                        // Any single mismatch leaves affichesJustes false for the rest of the
                        // test.
                        if (!affiches.Contains(texte)) affiches.Add(texte);
                        // Four different values show that the display follows the changing sine
                        // rather than staying on one reading.
                        if (affiches.Count < 4) return;
                        etape = 6;
                        ((Button)CapteursBoitiersTests.Champ(f, "Button1")).PerformClick();
                        ((Button)CapteursBoitiersTests.Champ(f, "btRAZAll")).PerformClick();
                        // Read right after RAZ; both counts are expected to be 0.
                        signauxApresRAZ = ClsVariables.Courbes.Signal.Count;
                        listeApresRAZ = MDIGTI2.Default.ListBoxPlus1.Items.Count;
                        // If Acquisition cannot be clicked yet, step 6 tries again on later calls.
                        if (DemarrageTests.Clique(f, "Acquisition")) etape = 7;
                    }
                    else if (f is FirstOrphyLAB && etape == 6)
                    {
                        if (DemarrageTests.Clique(f, "Acquisition")) etape = 7;
                    }
                    else if (f is MDIGTI2 && f.Enabled && f.Visible && etape == 7)
                    {
                        etape = 8;
                        // Quitting ends the program, so Lance returns.
                        CapteursBoitiersTests.Quitte(f);
                    }
                });
                // Reaching 8 shows that every step ran before the values below are checked.
                Assert.Equal(8, etape);
                // les points relevés sont arrondis au millième (affichage de FrmCalibrage)
                Assert.InRange(etalonne, 2 * brut + 1 - 0.02f, 2 * brut + 1 + 0.02f);
                Assert.True(affichesJustes, string.Join(" ; ", affiches));
                Assert.Equal(0, signauxApresRAZ);
                Assert.Equal(0, listeApresRAZ);
            }
        }
    }
}
