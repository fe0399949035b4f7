/*
 * Computes measurements on sampled curves stored as List<PointF>, with X as time and Y as value: a
 * zero crossing, a derivative, midpoint upsampling, mean, RMS, offset and frequency. CalculStat
 * ties them together. It takes min, max, mean and RMS over the list and picks a frequency from an
 * FFT result. It then calls GetZERO twice, starting the second search about one estimated period
 * after the first, and recomputes RMS over that span. GetZERO hands its search position back
 * through the ref Start argument, which is how the second call is placed. All members are static
 * and there are no fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VisuControls;

namespace FuncMaths
{
    sealed class Traitement
    {
        /// <summary>
        /// Sort comparer ordering by ascending Y. It never returns 0, so a point with equal Y is
        /// reported as greater.
        /// </summary>
        private static Int32 TriListCompareY(PointF a, PointF b)
        {
            if (a.Y < b.Y)
                return -1;
            return 1;
        }
        /// <summary>
        ///  REcherche le zero d'une sinusoide
        /// </summary>
        /// <param name="BufferIn"></param>
        /// <param name="Max"></param>
        /// <param name="ZERO"></param>
        /// <param name="Start"></param>
        /// <param name="Seuil"></param>
        /// <returns></returns>
        public static bool GetZERO(List<PointF> BufferIn,
                    float Max,
                    out PointF ZERO,
                    ref Int32 Start,
                    double Seuil=0.5
                )
        {
 

            // Finds a rising crossing: first a point near −Seuil, then the next point near +Seuil.
            // ZERO receives the X where the straight line through them reaches Y = 0. The method
            // returns false when no rise or crossing is found or when Max is infinite or NaN; Max
            // has no other use. Example: (1.0, −0.5) and (1.2, 0.5) give slope 5, intercept −5.5
            // and ZERO.X = 1.1.
            int i = 0;
            int j = 0;
            int k = -1;
            const ushort MINI_ANTICIPATION = 10;

            List<PointF> BufferCopy = new List<PointF>();
            BufferCopy.AddRange (BufferIn);


            ZERO = new PointF(0, 0);
            PointF bufferMin = new PointF(0, 0);
            PointF bufferMax = new PointF(0,0);
            
            bool ok;
            // A Start of 0 means begin a fifth of the way into the buffer, for example index 20
            // for 100 points.
            if (Start == 0)
                Start = BufferIn.Count / 5;
            if (float.IsInfinity(Max))
                return false;
            if (float.IsNaN(Max))
                return false;
            // procedure
            ok = false;
            // Moves forward to the first index whose value ten samples later is higher, so the
            // search begins on a rising part; Start becomes that index. With fewer than 11 points,
            // or no such rise, the method returns false.
            for (i = Start; i < (BufferIn.Count - MINI_ANTICIPATION); i++)
            {
                if (BufferIn[i + MINI_ANTICIPATION].Y > BufferIn[i].Y)
                {
                    ok = true;
                    break;
                }
            }
            if (!ok)
                return false;

            Start = i;
            float seuilS = (float)-Seuil;
            float variationSeuil = 0;
            bool end = false;
            ok = false;
            do
            {
                // Looks for consecutive points j−1 and j where Y[j−1] is at or below the level and
                // Y[j] is at or above it, both widened by variationSeuil. Of the pair, it keeps
                // the point whose |level − |Y|| is smaller; for the negative level this is the
                // point with the smaller |Y|.
                for (j = i + 1; j < BufferCopy.Count; j++)
                {
                    float resultat1 = seuilS - Math.Abs(BufferCopy[j - 1].Y);
                    float resultat2 = seuilS - Math.Abs(BufferCopy[j].Y);
                    resultat1 = Math.Abs(resultat1);
                    resultat2 = Math.Abs(resultat2);

                    if (BufferCopy[j].Y >= (seuilS - variationSeuil))
                    {
                        if (BufferCopy[j - 1].Y <= (seuilS +variationSeuil))
                        {
                            if (resultat1 > resultat2)
                            {
                                k = j;
                            }
                            else
                            {
                                k = j - 1;
                            }
                            bufferMin = new PointF(BufferCopy[k].X, BufferCopy[k].Y);
                            ok = true;
                            end = true;
                            break;
                        }
                    }
                }
                // Each full pass without a match widens the tolerance by 0.001; the search gives
                // up once it reaches 1.0, after about a thousand scans.
                variationSeuil += (float)0.001;
                if (variationSeuil >= 1.0)
                {
                    end = true;
                    
                }

            } while (!end);
            if (!ok)
                return false;
            // The caller receives a position ten samples before the first crossing point. The
            // second search continues from the matched j.
            Start = k - 10;

            i = j;
            // The second search uses +Seuil and keeps whichever point of the pair has |Y| closest
            // to Seuil.
            seuilS = (float)Seuil;
            variationSeuil = 0;
            end = false;
            ok = false;

            do
            {
                for (j = i + 1; j < BufferCopy.Count; j++)
                {
                    float resultat1 = seuilS - Math.Abs(BufferCopy[j - 1].Y);
                    float resultat2 = seuilS - Math.Abs(BufferCopy[j].Y);
                    resultat1 = Math.Abs(resultat1);
                    resultat2 = Math.Abs(resultat2);

                    if (BufferCopy[j].Y >= seuilS - variationSeuil)
                    {
                        if (BufferCopy[j - 1].Y <= seuilS + variationSeuil)
                        {
                            if (resultat1 > resultat2)
                            {
                                k = j;
                            }
                            else
                            {
                                k = j - 1;
                            }
                            bufferMax = new PointF(BufferCopy[k].X, BufferCopy[k].Y);
                            ok = true;
                            end = true;
                            break;
                        }
                    }
                }

                variationSeuil += (float)0.001;

                if (variationSeuil >= 1.0 )
                {
                    end = true;
                }
            } while (!end);

            if (!ok)
                return false;

            // A vertical or flat line makes ZERO.X NaN or infinite. That case is reported as X =
            // −1 while still returning true.
            float pente = (bufferMax.Y - bufferMin.Y) / (bufferMax.X - bufferMin.X);
            float ordoOrigine = bufferMin.Y - (pente * bufferMin.X);
            ZERO = new PointF(-(ordoOrigine / pente), 0);
            if (double.IsNaN(ZERO.X))
                ZERO = new PointF(-1, 0);
            else if (double.IsInfinity(ZERO.X))
                ZERO = new PointF(-1, 0);

            return true;
        }
        /// <summary>
        /// Calcul la derivee dy/dt
        /// </summary>
        /// <param name="src"></param>
        /// <param name="srcTime"></param>
        /// <param name="dest"></param>
        public static void Derivee(double[] src, double[] srcTime, out double[] dest)
        {
            // Backward differences: dest[i] = (src[i] − src[i−1]) / (t[i] − t[i−1]), with dest[0]
            // = 0. For src 0, 2, 6 at times 0, 1, 3 the result is 0, 2, 2. Equal consecutive times
            // give infinity or NaN, an empty src throws when dest[0] is set, and srcTime must be
            // at least as long as src.
            int i = 0;
            dest = new double[src.Length];
            dest[i] = 0;
            double reference = src[i];
            for (i = 1; i < src.Length; i++)
            {
                double dt = srcTime[i] - srcTime[i - 1];
                dest[i] = (src[i] - src[i - 1]) / dt;

            }

        }
        /// <summary>
        /// Transformation d'une liste de <PointF> en liste sur echantillonné
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static List<PointF> SurEch(List<PointF> src)
        {
            PointF pt;
            pt = new PointF();
            List<PointF> dest = new List<PointF>();
            // Each point is followed by the midpoint to its successor, so n points become 2(n − 1)
            // and the last source point is not emitted. (0,0),(2,4) gives (0,0),(1,2); fewer than
            // two points give an empty list.
            for (int i = 1; i < src.Count; i++)
            {
                pt = src[i-1];
                dest.Add(pt);
                dest.Add(new PointF((src[i].X + pt.X) / 2, (src[i].Y + pt.Y) / 2));
                
            }
            return dest;
        }
        /// <summary>
        /// calcul les vals min max moy eff d'une liste <PointF>
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="y"></param>
        /// <param name="valMin"></param>
        /// <param name="valMax"></param>
        /// <param name="valEff"></param>
        /// <param name="valMoy"></param>
        /// <param name="ValOffset"></param>
        /// <param name="ValFreq"></param>
        public static void CalculStat(long nombre, List<PointF> y, ref double valMin, ref double valMax, ref double valEff, ref double valMoy, ref double ValOffset, ref double ValFreq)
        {
            double val1 = 0;
            double eff = 0;
            // min and max start at ±100000, so data lying entirely beyond that range leaves one of
            // them at its starting value.
            double min = 100000;
            double max = -100000;
            double moy = 0;
            double dy = 0;
            double dx = 0;
            double val = 0;
            if (nombre > 0)
            {
                // Sums start at index 1: the mean divides the sum of y[1..nombre−1] by nombre. The
                // RMS adds val²·dx over intervals with increasing X and then divides by the last
                // X. For a constant 2 at X = 0, 0.5, 1 this gives eff = 4 and RMS = 2.
                for (long cpt = 1; cpt < nombre; cpt++)
                {
                    val = y[(int)cpt].Y;
                    dx = y[(int)cpt].X - y[(int)(cpt - 1)].X;
                    moy += val;
                    if (dx > 0)
                        eff += val * val * dx;
                    if (val > max)
                        max = val;
                    if (val < min)
                        min = val;
                }
                val1 = eff / (y[(int)(nombre - 1)].X);
                valEff = Math.Sqrt(val1);
                valMoy = moy / (nombre);
                valMax = max;
                valMin = min;

                // Offset is max + min when min ≤ 0 and max − min otherwise; max 3 and min −1 give
                // 2.
                if (valMin <= 0)
                    ValOffset = valMax + valMin;
                else
                    ValOffset = valMax - valMin;
                // mesure Frequence
                clsFFT fft = new clsFFT();
                List<PointF> lstResultFFT;
                List<PointF> lstResultClone = new List<PointF>();
                // The FFT result is copied and sorted by Y, and the X of its largest-Y point is
                // taken. That X is then replaced by the X of the point just before it in the
                // unsorted result, unless the match is the first point.
                lstResultFFT = fft.FFT(y);
                lstResultClone.AddRange(lstResultFFT);
                lstResultClone.Sort(TriListCompareY);
                PointF ZERO1;
                PointF ZERO2;
                int start1 = 0;
                int start2 = 0;
                // dT is taken from the first two samples, so the list is assumed evenly spaced.
                float dT = (float)(y[1].X - y[0].X);
                float freq = lstResultClone[(lstResultClone.Count - 1)].X;
                for (int i = 0; i < lstResultFFT.Count; i++)
                {
                    if (lstResultFFT[i].X == freq)
                    {
                        if (i > 0)
                        {
                            freq = lstResultFFT[(i - 1)].X;
                            break;
                        }
                    }
                }
                // Without two zero crossings no frequency is given.
                ValFreq = 0;
                // start1 is 0, so the first search starts at Count/5. On success start1 holds a
                // position ten samples before that crossing.
                bool ok = GetZERO(y, (float)valMax, out ZERO1, ref start1, Seuil: 0.5);
                if (!ok || dT * freq <= 0)
                    return;
                // The second search begins about one period later, at 1/(dT·freq) samples minus
                // ten. With dT = 0.001 and freq = 50 this is 20 − 10 = 10 samples after start1.
                start2 = start1 + ((int)((1 / (dT * freq)) - 10));
                ok = GetZERO(y, (float)valMax, out ZERO2, ref start2, Seuil: 0.5);
                if (!ok)
                    return;

                 // Frequency is the inverse of the X distance between the two crossings, rounded
                 // to two decimals; crossings 0.02 apart give 50.
                 ValFreq = Math.Abs(Math.Round((1 / (ZERO2.X - ZERO1.X)), 2));
                 eff = 0;
                 try
                 {
                     // RMS is recomputed over samples start1..start2 − 1 and divided by the X at
                     // index start2 − start1 − 1. Any exception leaves the whole-list RMS computed
                     // above in valEff.
                     for (int cpt = start1 ; cpt < start2 ; cpt++)
                    {
                        val = y[cpt].Y;
                        dx = y[cpt].X - y[cpt - 1].X;
                        if (dx > 0)
                            eff += val * val * dx;
                    }
                    val1 = eff / (y[start2 - start1 - 1].X);
                    valEff = Math.Sqrt(val1);
                 }
                 catch
                 {
                 }
            }

        }

        /// <summary>
        /// Calcule la valeur moyenne  d'une liste de <PointF>
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static double ValMoyenne(long nombre, List<PointF> y)
        {
            // Mean of the first nombre Y values; a nombre of 0 gives 0/0, which is NaN.
            double Moyenne = 0;
            for (int cpt = 0; cpt < nombre; cpt++)
            {
                Moyenne += y[cpt].Y;
            }
            return Moyenne / (double)(nombre);
        }

        /// <summary>
        /// Calcul la valeur efficace d'une liste de <PointF>
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static double ValEfficace(long nombre, List<PointF> y)
        {
            // Same RMS as in CalculStat: the sum of Y²·ΔX over intervals with increasing X,
            // starting at index 1, divided by the X of the last point. If that X is 0, the result
            // is infinite or NaN.
            double Efficace = 0;
            double temps = 0;
            double valEff = 0;



            for (int cpt = 1; cpt < nombre; cpt++)
            {
                valEff = (y[cpt].Y * y[cpt].Y);
                temps = y[cpt].X - y[cpt - 1].X;
                if (temps > 0)
                    Efficace += valEff * temps;
            }
            return Math.Sqrt(Efficace / y[(int)(nombre - 1)].X);
        }
        /// <summary>
        /// Calcul FFT a partir d'une liste de <PointF>
        /// </summary>
        /// <param name="y"></param>
        public static void CalcFFT (List<PointF> y)
        {
            // on calcul la fft
            if (y.Count > 2)
            {
                // inialisation
                FncFFT VisuFFT = new FncFFT();
                // donnees sur le tableau de valeurs
                float[] rslt = new float[y.Count];
                for (int cpt = 0; cpt < y.Count; cpt++)
                {
                    rslt[cpt] = y[cpt].Y;
                }
                float Temps = y[1].X;
                float dt = y[0].X;
                // Needs more than two points. rslt is an out argument, so AjusteFFT supplies its
                // value, and nothing is returned to the caller.
                VisuFFT.AjusteFFT(y, out rslt);
            }
        }
    }
}
