using System;
using System.Collections.Generic;
using System.Drawing;

namespace FuncMaths
{
    /// <summary>
    /// Spectre d'amplitude d'une courbe échantillonnée (X = temps en s, pas constant) par la FFT
    /// de VisuControls (FncFFT.AjusteFFT), utilisé par Traitement.CalculStat pour estimer la
    /// fréquence d'un signal.
    /// </summary>
    sealed class clsFFT
    {
        /// <summary>
        /// Rend une liste de points X = fréquence (Hz), Y = amplitude, des raies N/2 à 1, de la plus
        /// haute fréquence à la plus basse (la composante continue est laissée de côté) : la raie
        /// qui précède le maximum dans la liste, que prend CalculStat, est donc au-dessus de la
        /// fréquence du signal, et la période estimée en dessous. N est la plus grande puissance de 2
        /// ne dépassant pas le nombre de points ; le pas est y[1].X - y[0].X. Moins de 2 points,
        /// ou un pas nul, donnent une liste vide.
        /// </summary>
        public List<PointF> FFT(List<PointF> y)
        {
            List<PointF> spectre = new List<PointF>();
            if (y == null || y.Count < 2 || y[1].X <= y[0].X)
                return spectre;
            float[] Coefs;
            int n = new VisuControls.FncFFT().AjusteFFT(y, out Coefs);
            // Amplitude crête de chaque raie : 2 |X(k)| / N, les modules étant déjà divisés par racine de N.
            double df = 1.0 / (n * (y[1].X - y[0].X));
            for (int k = n / 2; k >= 1; k--)
                spectre.Add(new PointF((float)(k * df), (float)(2 * Coefs[k] / Math.Sqrt(n))));
            return spectre;
        }
    }
}
