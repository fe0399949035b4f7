using System;
using System.Collections.Generic;
using System.Drawing;


namespace VisuControls
{
    /// <summary>
    /// Helpers that apply a window to samples and run an in-place radix-2 FFT.
    /// </summary>
    public class FncFFT
    {


        /// <summary>
        /// Uses only the largest power of two not above nombre. For 1000 samples, nl = 10 and 512
        /// are used; for 1024, nl = 11 and 1024 are used. It returns 0 when nombre &lt; 2. ys2 must
        /// hold at least i1 values and is overwritten with the real part of the spectrum.
        /// </summary>
        public int FFT_Hanning(long nombre, ref float[] ys2)
        {
            int nl = 0;
            int i1;
            float FloatNombre = nombre;
            float[] img = new float[nombre];
            // calcul du MSB
            while (FloatNombre >= 1)
            {
                FloatNombre = FloatNombre / 2;
                nl++;
            }
            if (nl < 2)  // pas assez de données
            {
                return 0;

            }
            i1 = (int)Math.Pow(2, nl - 1); // return nb d'echantillons;

            // ajout de la fonction hanning devant chaque trame
            for (int i = 0; i < i1; i++)
            {
                ys2[i] = ys2[i] * (float)(0.54 - 0.46 * Math.Cos((2 * Math.PI * i) / i1));
            }


            // Calcul de la FFT (algo du CCITT)
            fft(ref ys2, ref img, nl - 1, 1);

            return i1;

        }

        private void swap(ref float a, ref float b)
        {
            float tmp = b;
            b = a;
            a = tmp;
        }
        /// <summary>
        /// Takes the Y values of the points as real input, with zero imaginary part, and transforms
        /// the largest power-of-two prefix. It returns that length, or 0 for fewer than 2 points;
        /// Coefs receives the modulus of each line (scaled by 1/sqrt(N), as fft does).
        /// </summary>
        public int AjusteFFT(List<System.Drawing.PointF> ys2, out float[] Coefs)
        {


            int    nl = 0;
            float FloatNombre = ys2.Count;
            float[] reel = new float[ys2.Count];
            float[] imag = new float[ys2.Count];
            Coefs = new float[ys2.Count];
            for (int i = 0; i < ys2.Count; i++)
            {
                reel[i] = ys2[i].Y;
            }
            // attention il faut que le nb de point soit 2^n

            // calcul du MSB
            while (FloatNombre >= 1)
            {
                FloatNombre = FloatNombre / 2;
                nl++;
            }
            if (nl < 2)  // pas assez de données
            {
                return 0;

            }


            // Calcul de la FFT (algo du CCITT)
            fft(ref reel, ref imag, nl - 1, 1); // sin
            for (int i = 0; i < ys2.Count; i++)
            {
                Coefs[i] = (float)Math.Sqrt(reel[i] * reel[i] + imag[i] * imag[i]);   // module de chaque raie
            }

            return (int)Math.Pow(2, nl - 1); // return nb d'echantillons


        }

      
        /// <summary>
        /// In-place iterative radix-2 FFT over the first 2^log2n items of reel and imag. sign
        /// selects the direction of the exponent.
        /// </summary>
        private void fft(ref float[] reel, ref float[] imag, int log2n, int sign)
        {
            int i, j, k, l, m, n;
            float R1, R2, SR1, R1I1;

            int number = 1 << log2n;

            // réordonne les données pour le calcul rapide
            for (i = 0; i < number; i++)
            {
                // Builds j as the log2n-bit reversal of i. For example, with 8 points, 1 (001)
                // pairs with 4 (100).
                for (j = 0, l = log2n - 1, m = i; l >= 0; l--, m >>= 1)
                    j += (m & 1) << l;
                // Swapping only when j > i exchanges each pair once; a second swap would restore
                // the order.
                if (j <= i) continue;
                swap(ref reel[i], ref reel[j]);
                swap(ref imag[i], ref imag[j]);
            }
            // Scales by 1/sqrt(N) before the butterflies, so the same routine with the other sign
            // is its own inverse.
            R1 = 1 / (float)Math.Sqrt((float)number);
            for (i = 0; i < number; i++)
            {
                reel[i] *= R1;
                imag[i] *= R1;
            }

            // Stage l combines blocks of size n = 2^l into blocks of size k = 2n.
            for (l = 0; l < log2n; l++)
            {
                n = 1 << l;
                k = 2 * n;
                R1 = 1;
                R2 = 0;

                for (m = 0; m < n; m++)
                {
                    for (i = m; i < number; i += k)
                    {
                        j = i + n;
                        SR1 = R1 * reel[j] - R2 * imag[j];
                        R1I1 = R1 * imag[j] + R2 * reel[j];
                        reel[j] = reel[i] - SR1; imag[j] = imag[i] - R1I1;
                        reel[i] += SR1; imag[i] += R1I1;
                    }
                    // calcul des coeffs W0 W1 et recursivité sur les calculs
                    SR1 = R1 * (float)Math.Cos(sign * 2 * (float)Math.PI / k) - R2 * (float)Math.Sin(sign * 2 * (float)Math.PI / k);
                    R1I1 = R1 * (float)Math.Sin(sign * 2 * (float)Math.PI / k) + R2 * (float)Math.Cos(sign * 2 * (float)Math.PI / k);
                    R1 = SR1;
                    R2 = R1I1;
                }
            }

        }

    
        /// <summary>
        /// Complex number in single precision.
        /// </summary>
        public struct P_COMPLEX
        {
            public float re;
            public float im;                 /* Real and imaginary part of a complex number */
        }



        private P_COMPLEX _SubComplex(P_COMPLEX res, ref P_COMPLEX z1, ref P_COMPLEX z2)
        {
            res.re = z1.re - z2.re;
            res.im = z1.im - z2.im;
            return (res);
        }
        private P_COMPLEX _AddComplex(P_COMPLEX res, ref P_COMPLEX z1, ref P_COMPLEX z2)
        {
            res.re = z1.re + z2.re;
            res.im = z1.im + z2.im;
            return (res);
        }
        /// <summary>
        /// Computes both parts into temporaries first, so res may be the same variable as z1 or z2.
        /// </summary>
        private P_COMPLEX _MulComplex(ref P_COMPLEX res, ref P_COMPLEX z1, ref P_COMPLEX z2)
        {
            float temp1;
            float temp2;

            temp1 = z1.re * z2.re - z1.im * z2.im;
            temp2 = z1.re * z2.im + z1.im * z2.re;
            res.re = temp1;
            res.im = temp2;
            return (res);
        }
    }
}
