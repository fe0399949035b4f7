using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Acquisition temporelle sur l'ORPHY LAB simulé, lancée comme l'utilisateur
    /// (AcquisitionsTests.Acquisition) : déclenchement sur seuil, PreTRIG, mode relaxé, prolonger,
    /// arrêt. Voltmètres (-10 V..10 V) sur C1 et C2 ; 1000 points, un toutes les 0,1 ms sauf mention.
    /// </summary>
    public class DeclenchementTests
    {
        /// <summary>Synchro sur la voie n de la liste, curseur du niveau (0..4096 sur le calibre du capteur).</summary>
        static void Seuil(MDIGTI2 mdi, int voie, int curseur, bool montant)
        {
            mdi.RadioModeTemporel.Checked = true;
            mdi.ConfigSynch.SelectedIndex = voie;
            mdi.optTrigH.Checked = montant;
            mdi.optTrigB.Checked = !montant;
            mdi.ConfigScrollSeuil.Value = curseur;
        }

        static void Clique(MDIGTI2 mdi, string bouton)
        {
            ((ToolStripButton)typeof(MDIGTI2).GetField(bouton, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(mdi)).PerformClick();
        }

        /// <summary>
        /// Seuil de 1 V en montant sur C1 (sinus de 2 V à 50 Hz) : la feuille part du passage à
        /// 1 V (à un demi-pas près), en montant, et garde 1000 intervalles du sinus. Le pilote
        /// lançait par ZGOI (le nom « Voltmètre » n'a pas de chiffre en 3e lettre) : la course
        /// partait d'une phase quelconque (premier point 1,28 V) ou ne finissait pas.
        /// </summary>
        [Fact]
        public void Seuil_montant_le_premier_point_au_niveau()
        {
            List<PointF>[] voies = AcquisitionsTests.Acquisition("2:50,1:100", mdi =>
            {
                Seuil(mdi, 1, 2253, true);
                Assert.Equal(1f, mdi._SEUIL_TRIG);
            }, (tic, mdi) => false);
            Assert.Equal(new[] { 1001, 1001 }, voies.Select(v => v.Count));
            Assert.InRange(voies[0][0].Y, 0.95f, 1.05f);
            Assert.True(voies[0][1].Y > voies[0][0].Y);
            Assert.InRange(voies[0].Last().X, 0.0999f, 0.1001f);
            Assert.InRange(GenerateurSpectroTests.Frequence(voies[0]), 49.0, 51.0);
            Assert.InRange(voies[0].Max(p => p.Y) - voies[0].Min(p => p.Y), 3.8f, 4.2f);
        }

        /// <summary>
        /// Seuil de 0,5 V en descendant sur le second « Voltmètre » de la liste (C2 : sinus de 1 V
        /// à 100 Hz ; C1 : 2 V à 30 Hz) : C2 part de 0,5 V en descendant. Les deux entrées portant
        /// le même nom, le déclenchement se faisait sur C1.
        /// </summary>
        [Fact]
        public void Seuil_descendant_sur_le_second_voltmetre()
        {
            List<PointF>[] voies = AcquisitionsTests.Acquisition("2:30,1:100", mdi =>
            {
                Seuil(mdi, 2, 2150, false);
                Assert.Equal(0.5f, mdi._SEUIL_TRIG);
            }, (tic, mdi) => false);
            Assert.Equal(1001, voies[1].Count);
            Assert.InRange(voies[1][0].Y, 0.45f, 0.55f);
            Assert.True(voies[1][1].Y < voies[1][0].Y);
            Assert.InRange(GenerateurSpectroTests.Frequence(voies[1]), 99.0, 101.0);
            Assert.InRange(voies[1].Max(p => p.Y) - voies[1].Min(p => p.Y), 1.8f, 2.2f);
        }

        /// <summary>
        /// PreTRIG de 20 % : 200 points d'avant le passage à 1 V en montant ; le point 200
        /// (20 ms) est au niveau, le point 150 est le sinus 5 ms avant, 2 sin(π/6 - π/2) = -1,73 V.
        /// </summary>
        [Fact]
        public void PreTRIG_les_points_d_avant_le_declenchement()
        {
            List<PointF>[] voies = AcquisitionsTests.Acquisition("2:50,1:100", mdi =>
            {
                Seuil(mdi, 1, 2253, true);
                mdi.chkPRETRIG.Checked = true;
                mdi.sK_Preacq.Value = 20;
            }, (tic, mdi) => false);
            Assert.Equal(1001, voies[0].Count);
            Assert.InRange(voies[0][200].X, 0.0199f, 0.0201f);
            Assert.InRange(voies[0][200].Y, 0.93f, 1.07f);
            Assert.InRange(voies[0][150].Y, -1.83f, -1.63f);
            Assert.InRange(GenerateurSpectroTests.Frequence(voies[0]), 49.0, 51.0);
        }

        /// <summary>
        /// Mode relaxé : les acquisitions se répètent (la voie repart de zéro point) jusqu'à
        /// « Stop » ; la feuille garde le sinus de la dernière.
        /// </summary>
        [Fact]
        public void Mode_relaxe_repete_jusqu_a_stop()
        {
            int courses = 0, avant = 0;
            List<PointF>[] voies = AcquisitionsTests.Acquisition("2:5,1:10", mdi =>
            {
                mdi.RadioModeTemporel.Checked = true;
                mdi.ConfigUnitCmb.SelectedItem = "1 s";
            }, (tic, mdi) =>
            {
                int n = ClsVariables.Courbes.Signal[0].m_InitTab.Count;
                if (n < avant) courses++;
                avant = n;
                if (courses < 2 || n < 500) return tic < 60;
                Clique(mdi, "ToolStripSTOP");
                return false;
            }, mdi => mdi.toolStripRELAXE);
            Assert.Equal(2, courses);
            Assert.InRange(voies[0].Count, 100, 1001);
            Assert.InRange(GenerateurSpectroTests.Frequence(voies[0]), 4.9, 5.1);
        }

        /// <summary>
        /// « Prolonger l'acquisition » pendant la course (1000 points en 2 s), depuis le démarrage
        /// du programme (le bouton n'est visible que sur la fenêtre affichée) : voltmètres de C1
        /// et C2 glissés sur l'axe, puis 2000 intervalles, les points de 0 à 4 s du sinus de 2 V
        /// à 5 Hz.
        /// </summary>
        [Fact]
        public void Prolonger_double_la_duree()
        {
            using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB3", "--capteurs", "1,1", "--sinus", "2:5,1:10"))
            {
                int etape = 0;
                List<PointF> points = null;
                CapteursBoitiersTests.Lance(f =>
                {
                    MDIGTI2 m = f as MDIGTI2;
                    if (f is FirstOrphyLAB && etape == 0 && ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA1")).Text == "Voltmètre")
                    {
                        CapteursBoitiersTests.GlisseSurAxeY(f, "Zone_EA0");
                        CapteursBoitiersTests.GlisseSurAxeY(f, "Zone_EA1");
                        if (DemarrageTests.Clique(f, "Acquisition")) etape = 1;
                    }
                    else if (m != null && m.Enabled && m.Visible && etape == 1)
                    {
                        etape = 2;
                        m.RadioModeTemporel.Checked = true;
                        m.ConfigUnitCmb.SelectedItem = "2 s";
                        m.ConfigNbPointsTxt.Text = "1000";
                        m.ConfigSynch.SelectedItem = "Sans";
                        f.BeginInvoke(new Action(() => m.ToolStripRun.PerformClick()));
                    }
                    else if (m != null && etape == 2 && m.toolProlonger.Visible && ClsVariables.Courbes.Signal[0].m_InitTab.Count > 100)
                    {
                        etape = 3;
                        m.toolProlonger.PerformClick();
                    }
                    else if (m != null && etape == 3 && m.ToolStripRun.Visible)
                    {
                        etape = 4;
                        points = ClsVariables.Courbes.Signal[0].m_InitTab.ToList();
                        CapteursBoitiersTests.Quitte(f);
                    }
                });
                Assert.Equal(4, etape);
                Assert.Equal(2001, points.Count);
                Assert.InRange(points.Last().X, 3.999f, 4.001f);
                Assert.InRange(GenerateurSpectroTests.Frequence(points), 4.9, 5.1);
                Assert.InRange(points.Max(p => p.Y) - points.Min(p => p.Y), 3.8f, 4.2f);
            }
        }

        /// <summary>
        /// « Stop » une seconde après le lancement d'une acquisition de 10 s : la course s'arrête,
        /// la feuille garde les points reçus, un toutes les 10 ms, du sinus de 2 V à 5 Hz.
        /// </summary>
        [Fact]
        public void Stop_arrete_la_course()
        {
            List<PointF>[] voies = AcquisitionsTests.Acquisition("2:5,1:10", mdi =>
            {
                mdi.RadioModeTemporel.Checked = true;
                mdi.ConfigUnitCmb.SelectedItem = "10 s";
            }, (tic, mdi) =>
            {
                if (tic < 5) return true;
                Clique(mdi, "ToolStripSTOP");
                return false;
            });
            Assert.InRange(voies[0].Count, 50, 300);
            Assert.InRange(voies[0][voies[0].Count - 1].X, (voies[0].Count - 1) * 0.01f - 0.001f, (voies[0].Count - 1) * 0.01f + 0.001f);
            Assert.InRange(GenerateurSpectroTests.Frequence(voies[0]), 4.9, 5.1);
            Assert.InRange(voies[0].Max(p => p.Y) - voies[0].Min(p => p.Y), 3.8f, 4.2f);
        }
    }
}
