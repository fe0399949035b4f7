using System;
using System.Collections.Generic;
using System.Drawing;
using FuncMaths;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Traitement du signal du programme (FuncMaths) : mesures d'une courbe.
    /// </summary>
    public class TraitementTests
    {
        [Fact]
        public void CalculStat_mesure_frequence_et_extremes_d_un_sinus()
        {
            List<PointF> y = new List<PointF>();
            for (int i = 0; i < 1000; i++) y.Add(new PointF(i / 1000f, (float)(2 * Math.Sin(2 * Math.PI * 5 * i / 1000.0) + 1)));
            double min = 0, max = 0, eff = 0, moy = 0, offset = 0, freq = 0;
            Traitement.CalculStat(y.Count, y, ref min, ref max, ref eff, ref moy, ref offset, ref freq);
            Assert.Equal(5, freq, 1);
            Assert.Equal(3, max, 2);
            Assert.Equal(-1, min, 2);
            // un signal qui ne passe pas par zéro (de 2 à 4 V) n'a pas de fréquence mesurée
            y.Clear();
            for (int i = 0; i < 1000; i++) y.Add(new PointF(i / 1000f, (float)(Math.Sin(2 * Math.PI * 5 * i / 1000.0) + 3)));
            Traitement.CalculStat(y.Count, y, ref min, ref max, ref eff, ref moy, ref offset, ref freq);
            Assert.Equal(0, freq);
        }

        [Fact]
        public void Filtre_passe_haut_retire_la_composante_continue()
        {
            // 1 V continu et un sinus de 1 V à 100 Hz, échantillonnés à 1 kHz ; coupure à 5 Hz
            List<PointF> x = new List<PointF>();
            for (int i = 0; i < 1000; i++) x.Add(new PointF(i / 1000f, (float)(1 + Math.Sin(2 * Math.PI * 100 * i / 1000.0))));
            List<PointF> s = new List<PointF>(x);
            Filtres.FILTRE_FREQUENCE = 1000;
            Filtres.FiltreHAUT_FIR(5, 5, x.Count, x, ref s);
            double moy = 0, amplitude = 0;
            for (int i = 500; i < 1000; i++) { moy += s[i].Y / 500; amplitude = Math.Max(amplitude, s[i].Y); }
            Assert.InRange(moy, -0.05, 0.05);
            Assert.InRange(amplitude, 0.9, 1.05);
        }
    }
}
