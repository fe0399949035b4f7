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
        }
    }
}
