using System;
using System.Collections.Generic;
using System.Drawing;

namespace FuncMaths
{
    /// <summary>
    /// Spectre d'amplitude d'une courbe échantillonnée (X = temps en s, pas constant) par FFT
    /// radix-2, utilisé par Traitement.CalculStat pour estimer la fréquence d'un signal.
    /// </summary>
    sealed class clsFFT
    {
        /// <summary>
        /// Rend une liste de points X = fréquence (Hz), Y = amplitude, pour les raies 1 à N/2
        /// (la composante continue est laissée de côté). N est la plus grande puissance de 2
        /// ne dépassant pas le nombre de points ; le pas est y[1].X - y[0].X. Moins de 2 points,
        /// ou un pas nul, donnent une liste vide.
        /// </summary>
        public List<PointF> FFT(List<PointF> y)
        {
            List<PointF> spectre = new List<PointF>();
            if (y == null || y.Count < 2)
                return spectre;
            double dt = y[1].X - y[0].X;
            if (dt <= 0)
                return spectre;

            int n = 1;
            int log2n = 0;
            while (n * 2 <= y.Count)
            {
                n *= 2;
                log2n++;
            }

            double[] reel = new double[n];
            double[] imag = new double[n];
            // Rangement des échantillons dans l'ordre inversé des bits.
            for (int i = 0; i < n; i++)
            {
                int j = 0;
                for (int b = 0, m = i; b < log2n; b++, m >>= 1)
                    j = (j << 1) | (m & 1);
                reel[j] = y[i].Y;
            }

            // Papillons, étage par étage (blocs de taille 2, 4, ... n).
            for (int taille = 2; taille <= n; taille *= 2)
            {
                double angle = -2 * Math.PI / taille;
                for (int debut = 0; debut < n; debut += taille)
                {
                    for (int k = 0; k < taille / 2; k++)
                    {
                        double wr = Math.Cos(angle * k);
                        double wi = Math.Sin(angle * k);
                        int p = debut + k;
                        int q = p + taille / 2;
                        double tr = wr * reel[q] - wi * imag[q];
                        double ti = wr * imag[q] + wi * reel[q];
                        reel[q] = reel[p] - tr;
                        imag[q] = imag[p] - ti;
                        reel[p] += tr;
                        imag[p] += ti;
                    }
                }
            }

            // Amplitude crête de chaque raie : 2 |X(k)| / N.
            double df = 1.0 / (n * dt);
            for (int k = 1; k <= n / 2; k++)
            {
                double amplitude = 2 * Math.Sqrt(reel[k] * reel[k] + imag[k] * imag[k]) / n;
                spectre.Add(new PointF((float)(k * df), (float)amplitude));
            }
            return spectre;
        }
    }
}
