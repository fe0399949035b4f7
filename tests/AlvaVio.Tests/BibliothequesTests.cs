/*
 * Exercises the VisuOutils and VisuControls code directly, without starting the main program:
 * formula parsing and evaluation, the FFT with its Hanning window, median smoothing and power
 * regression, a collapsible group box, the RMS tool drawn onto an off-screen bitmap, and the
 * signal generator control. Each test builds its own objects and checks numbers that can be worked
 * out by hand, so the tests share no state and can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using VisuControls;
using VisuOutils;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Tests des deux bibliothèques (VisuControls, VisuOutils) par leur propre code.
    /// </summary>
    public class BibliothequesTests
    {
        [Fact]
        public void FormuleParser_evalue_les_formules_du_generateur()
        {
            FormuleParser FP = new FormuleParser();
            // Worked value: at x = 0.1, sin(0.2π) ≈ 0.5878 and cos(4π) = 1, so the expected result
            // is 4 × 0.5878 + 8 ≈ 10.351. x goes in the first slot of the array, which the formula
            // reads as var1.
            Assert.True(FP.PrepareFormule("4*sin(2*pi*var1)*cos(40*pi*var1)+2^3", 3));
            double x = 0.1;
            Assert.Equal(4 * Math.Sin(2 * Math.PI * x) * Math.Cos(40 * Math.PI * x) + 8, FP.eval(new double[] { x, 0, 0 }), 6);
            Assert.True(FP.PrepareFormule("2*ln(10*var1+1)-(-3)", 3));
            // 10 × 0.1 + 1 = 2, so the result is 2·ln 2 + 3 ≈ 4.386; "-(-3)" checks that a unary
            // minus inside parentheses is accepted.
            Assert.Equal(2 * Math.Log(2) + 3, FP.eval(new double[] { x, 0, 0 }), 6);
            // Formule incomplète : refusée, et eval donne 0
            Assert.False(FP.PrepareFormule("4*(var1", 3));
            Assert.Equal(0, FP.eval(new double[] { x, 0, 0 }));
        }

        [Fact]
        public void FncFFT_donne_le_module_des_raies()
        {
            List<PointF> ys = new List<PointF>();
            // A cosine of amplitude 3 with exactly 8 periods over 64 samples falls on a single
            // bin, so no energy leaks into its neighbours.
            for (int i = 0; i < 64; i++) ys.Add(new PointF(i, (float)(3 * Math.Cos(2 * Math.PI * 8 * i / 64))));
            float[] Coefs;
            Assert.Equal(64, new FncFFT().AjusteFFT(ys, out Coefs));
            // raie 8 : N/2 × 3 / racine(N) ; les autres raies sont nulles
            Assert.Equal(3 * 32 / 8.0, Coefs[8], 3);
            Assert.Equal(0, Coefs[5], 3);
            // fenêtre appliquée une fois : un signal constant de 1 garde en raie 0 la somme de la
            // fenêtre (0,54 × N) / racine(N)
            float[] constant = new float[64];
            for (int i = 0; i < 64; i++) constant[i] = 1;
            Assert.Equal(64, new FncFFT().FFT_Hanning(64, ref constant));
            // Expected value: 0.54 × 64 / 8 = 4.32.
            Assert.Equal(0.54 * 64 / 8, constant[0], 3);
        }

        [Fact]
        public void Analyse_filtre_median_et_regression_puissance()
        {
            // médiane des cinq points centrés : une rampe reste la rampe
            double[] lisse;
            Analyse.LineaireBinaire(new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }, out lisse);
            Assert.Equal(3, lisse[3]);
            Assert.Equal(7, lisse[7]);
            // y = 2·x³ : exposant 3, coefficient 2
            List<PointF> y = new List<PointF>();
            // The points are (1,2), (2,16), (3,54), (4,128), (5,250). They fit exactly, so the
            // correlation r must come out as 1.
            for (int x = 1; x <= 5; x++) y.Add(new PointF(x, 2 * x * x * x));
            double a, b, r;
            Analyse.CalculPuissance(y, out a, out b, out r);
            Assert.Equal(3, a, 4);
            Assert.Equal(2, b, 4);
            Assert.Equal(1, r, 4);
        }

        [Fact]
        public void XPGroupBox_replie_puis_rouvert_a_sa_hauteur()
        {
            using (VisuControls.XPGroupBox.XPGroupBox groupe = new VisuControls.XPGroupBox.XPGroupBox())
            {
                groupe.Size = new Size(120, 80);
                // déjà ouvert (comme l'écrit le concepteur) : il garde sa hauteur
                groupe.IsCollapse = VisuControls.XPGroupBox.XPGroupBox.GroupBoxState.Expanded;
                Assert.Equal(80, groupe.Height);
                groupe.IsCollapse = VisuControls.XPGroupBox.XPGroupBox.GroupBoxState.Collapsed;
                // The collapsed height is only required to be smaller, not equal to any fixed
                // value.
                Assert.True(groupe.Height < 80);
                groupe.IsCollapse = VisuControls.XPGroupBox.XPGroupBox.GroupBoxState.Expanded;
                Assert.Equal(80, groupe.Height);
            }
        }

        [Fact]
        public void Outil_RMS_calcule_la_valeur_efficace_sur_la_fenetre()
        {
            List<PointF> signal = new List<PointF>();
            // 1001 samples of a sine with amplitude 2 at 5 Hz over 1 s, i.e. five whole periods.
            for (int i = 0; i <= 1000; i++) signal.Add(new PointF(i / 1000f, (float)(2 * Math.Sin(2 * Math.PI * 5 * i / 1000.0))));
            RMS outil = new RMS(0.001f, 1000);
            outil._GraphAxeY = new Outils._GRAPH { Left = 50, Width = 500, Height = 300, G_Top = 20, Max = 3, Min = -3, strUnite = "V" };
            outil._GraphAxeX = outil._GraphAxeY;
            outil._PT1 = new PointF(0, 1);
            // The two points span x from 0 to 1, so the window covers the whole signal.
            outil._PT2 = new PointF(1, 1);
            Outils._ZOOM zoom = new Outils._ZOOM { fDebutX = 0, fFinX = 1, fDebutY = -3, fFinY = 3 };
            using (Bitmap bmp = new Bitmap(600, 400))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                outil.Affiche(g, new Rectangle(0, 0, 600, 400), zoom, 0, 0, false, MODE.SIGNAL, signal, signal);
                // The RMS of a sine is its amplitude over √2: 2 / 1.414 ≈ 1.41 after rounding to
                // two places.
                Assert.Equal(Math.Round(2 / Math.Sqrt(2), 2).ToString() + "V RMS", outil.strLegende);
                // hors du mode signal, la valeur n'a pas de sens
                outil.Affiche(g, new Rectangle(0, 0, 600, 400), zoom, 0, 0, false, MODE.XY, signal, signal);
                Assert.Equal("non quantifiable", outil.strLegende);
            }
        }

        [Fact]
        public void CtrlGenerateur_calcule_le_signal_sinus()
        {
            using (System.Windows.Forms.Form fen = new System.Windows.Forms.Form())
            {
                // le signal se calcule au tracé : le contrôle doit être affiché
                CtrlGenerateur gene = new CtrlGenerateur();
                fen.Controls.Add(gene);
                fen.Show();
                System.Windows.Forms.Application.DoEvents();
                gene.NbPoints = 1000;
                // The assertions below expect peaks at 3 and −1, a swing of 2 around 1.
                gene.FncUpdate(2, 1, 50, "Hz", 50, "", 2, true);
                Assert.True(gene.SIGNAL.Length > 100);
                float max = float.MinValue, min = float.MaxValue;
                foreach (float v in gene.SIGNAL) { max = Math.Max(max, v); min = Math.Min(min, v); }
                Assert.Equal(3, max, 1);
                Assert.Equal(-1, min, 1);
                // un signal continu (10 points) puis de nouveau le sinus : il retrouve ses 1000 points
                gene.FncUpdate(2, 1, 50, "Hz", 50, "", 1, true);
                gene.FncUpdate(2, 1, 50, "Hz", 50, "", 2, true);
                Assert.True(gene.SIGNAL.Length > 100);
                // un carré (type 8) après le sinus reste un carré
                gene.FncUpdate(2, 1, 50, "Hz", 50, "", 8, true);
                Assert.Equal(8, gene._TYPE_SIGNAL);
            }
        }
    }
}
