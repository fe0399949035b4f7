/*
 * Provides static numeric routines for sampled signals and curve fitting: a finite-difference
 * derivative, min and max helpers, median and moving-average filters, a residual norm against five
 * model shapes, and least-squares regressions (linear, exponential, power, polynomial). The
 * lowercase statistics helpers (produittab, covariance, variance, pente, ordonnee, corr) pass
 * intermediate products through the static tab_temp array, so each one must read it right after
 * the call that fills it. Polynomial and exponential fits build normal equations with mise_en_eq,
 * reduce them with triangulation and solve them with resolution, in that order. Some helpers sort
 * or overwrite the arrays they are given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VisuControls
{
    public class Analyse
    {
        /// <summary>
        /// Shared scratch array. produittab and ecart_a_moyenne leave their results here, and
        /// lntab, logtab and invtab replace it with a new zeroed array of length n.
        /// </summary>
        public static double[] tab_temp;

        #region Derivé
        /// <summary>
        /// Backward difference over pas samples: dest[i] = (src[i] - src[i-pas]) / (srcTime[i] -
        /// srcTime[i-pas]). Only indices pas to Length-pas-1 are filled, so the first pas and last
        /// pas entries stay 0. Example with pas 1, src [0,2,6] and times [0,1,2]: only dest[1] = 2
        /// is written, giving [0,2,0]. Equal successive times give an infinite or NaN slope.
        /// </summary>
        public static void Derivee(int pas, double[] src, double[] srcTime, out double[] dest)
        {
            int i;
            double dt;

            dest = new double[src.Length];

            for (i = pas; i < (src.Length - pas); i++)
            {
                dt = srcTime[i] - srcTime[i - pas];
                dest[i] = (src[i] - src[i - pas]) / dt;
            }
        }
        #endregion

        #region Maximum
        /// <summary>
        /// Sorts src in place, so the caller's array comes back in ascending order, and returns the
        /// last element. An empty array throws.
        /// </summary>
        public static double MAX(double[] src)
        {

            Array.Sort(src);
            return src[src.Length - 1];
        }
        #endregion

        #region Minimum
        /// <summary>
        /// Uses the same in-place sort as MAX and returns the first element.
        /// </summary>
        public static double MIN(double[] src)
        {
           
            Array.Sort(src);
            return src[0];
        }
        #endregion

        #region Axe
        /// <summary>
        /// Replaces every element of src with its absolute value, sorts it in place and returns the
        /// smallest magnitude. The caller's array keeps both changes.
        /// </summary>
        public static double AXE(double[] src)
        {
            int i;

            for (i = 0; i < src.Length; i++)
            {
                src[i] = Math.Abs(src[i]);
            }
            Array.Sort(src);
            return src[0];
        }
        #endregion

        #region Filtre Médian
        /// <summary>
        /// Five-sample sliding median. Output index i-2 gets the value at sorted position 2 of
        /// y[i-4..i], so the first three and last two outputs stay 0, and y[0] is never used.
        /// </summary>
        public static void LineaireBinaire(double[] y, out double[] ys2)
        {
            long j = y.Length;
            int taille;

            int idxMedian;

            double[] curValues = new double[5];

            ys2 = new double[j];
            int i;
            int c;
            for (i = 5; i < j; i++)
            {
                for (c = 0; c < 5; c++)
                {
                    // The window holds y[i], y[i-1] down to y[i-4] in reverse order. The sort
                    // makes that order irrelevant, and the array is fully overwritten on each
                    // pass.
                    curValues[c] = y[i - c];
                }
                taille = 5;
                Array.Sort(curValues); 
                // (5-1)/2 = 2, the middle of the sorted five.
                idxMedian = (taille - 1) / 2;
                // Writing at i-2 centres the output on the window, whose middle sample is y[i-2].
                ys2[i - 2] = (curValues[idxMedian]);
            }

        }
        #endregion

        #region Filtre linéaire
        /// <summary>
        /// Trailing moving average, where ys2[k] is the mean of y[k-nbFiltre+1..k]. If y has fewer
        /// than nbFiltre samples, the all-zero array is returned.
        /// </summary>
        public static void Lineaire(int nbFiltre, double[] y, out double[] ys2)
        {
            int N = y.Length;
            int taille = nbFiltre;
            int k;
            int i;

            double moyenne = 0;
            ys2 = new double[N];

            if (N < taille)
                return;

            #region Début du signal

            // Milieu du début du signal
            ys2[0] = y[0];
            // Warm-up: for k below taille the mean covers y[1..k], which is k samples and leaves
            // y[0] out. Example with taille 3 and y = [a,b,c,d]: ys2 = [a, b, (c+b)/2, (d+c+b)/3].
            for (k = 1; k < taille; k++)
            {
                moyenne = 0;
                for (i = 0; i < k; i++)
                    moyenne += y[k - i]; // Somme

                // After the inner loop, i equals k, the number of samples summed.
                moyenne /= i; // Division
                ys2[k] = moyenne;
            }

            #endregion
            #region Reste du signal
            for (k = taille; k < N; k++)
            {
                moyenne = 0;
                for (i = 0; i < taille; i++)
                    moyenne += y[k - i]; // Somme

                moyenne /= taille; // Division
                ys2[k] = moyenne;
            }
            #endregion
        }
        #endregion

        #region Ecart type
        /// <summary>
        /// Square root of the sum of squared differences between data and model. It is not divided
        /// by the count, so it grows with the number of samples. srcModel must be at least as long
        /// as srcData, and the ref modifiers never reassign either array.
        /// </summary>
        public static double EcartType(ref double[] srcData, ref double[] srcModel)
        {
            double S;
            double ecart = 0;

            for (int i = 0; i < srcData.Length; i++)
            {
                S = srcData[i] - srcModel[i];
                S = S * S;

                ecart = ecart + Math.Abs(S);
            }
            ecart = Math.Sqrt(ecart);
            return ecart;
        }

        /// <summary>
        /// Evaluates a model on srcTime and returns its EcartType distance to srcData. fonction
        /// picks the model from para: 1 is linear para[0]+para[1]t, 2 quadratic, 3 cubic, 4 is
        /// para[2]+para[0]e^(para[1]t) and 5 is para[2]+para[0](1-e^(para[1]t)). Any other value
        /// leaves the model at 0, so the result is the norm of srcData itself. Example: fonction 1
        /// with para [3,2] at t 1 gives a model value of 5.
        /// </summary>
        public static double CalculEcartType(byte fonction, ref double[] srcTime, ref double[] srcData, ref double[] para)
        {
            double[] y = new double[srcTime.Length];

            if (fonction == 1)
            {
                for (int i = 0; i < srcTime.Length; i++)
                {
                    y[i] = para[1] * srcTime[i] + para[0];
                }
            }
            else if (fonction == 2)
            {
                for (int i = 0; i < srcTime.Length; i++)
                {
                    y[i] = para[2] * srcTime[i] * srcTime[i] + para[1] * srcTime[i] + para[0];
                }
            }
            else if (fonction == 3)
            {
                for (int i = 0; i < srcTime.Length; i++)
                {
                    y[i] = para[3] * srcTime[i] * srcTime[i] * srcTime[i] + para[2] * srcTime[i] * srcTime[i] + para[1] * srcTime[i] + para[0];
                }
            }
            else if (fonction == 4)
            {
                for (int i = 0; i < srcTime.Length; i++)
                {
                    y[i] = para[2] + para[0] * Math.Exp(srcTime[i] * para[1]);
                }
            }
            else if (fonction == 5)
            {
                for (int i = 0; i < srcTime.Length; i++)
                {
                    y[i] = para[2] + para[0] * (1 - Math.Exp(srcTime[i] * para[1]));
                }
            }
            return EcartType(ref srcData, ref y);
        }
        #endregion

        /// <summary>
        /// Returns the index of the first exact zero among the first n entries, or -1 if there is
        /// none.
        /// </summary>
        public static int test_zero(double[] tab, int n)
        {
            for (int i = 0; i < n; i++)
            {
                if (tab[i] == 0) { return i; }
            }
            return -1;//TAB EXCLUSIVEMENT POSITIF -> test toujours faux
        }

        /// <summary>
        /// Returns the index of the first negative value among the first n entries, or -1 if there
        /// is none.
        /// </summary>
        public static int test_negatif(double[] tab, int n)
        {
            for (int i = 0; i < n; i++)
            {
                if (tab[i] < 0) { return i; }
            }
            return -1;//TAB EXCLUSIVEMENT POSITIF -> test toujours faux
        }

        public static double val_abs(double x)
        {
            if (x < 0) { return -x; }
            return x;
        }

        /// <summary>
        /// Returns the 1-based position of the largest of r[0..4], or 0 when none exceeds 0. The
        /// strict comparison keeps the first of equal maxima and never picks NaN. Example: r =
        /// [0.2, 0.9, 0.9, 0, 0] returns 2.
        /// </summary>
        public static int rmax(double[] r)
        {
            double Max = 0;
            int k = 0;

            for (int n = 0; n < 5; n++)
            {
                if (r[n] > Max)
                {
                    Max = r[n];
                    k = n + 1;
                }
            }
            return k;
        }

        /// <summary>
        /// Sums the first n entries, so n must not exceed the array length.
        /// </summary>
        public static int somme(int[] tab, int n)
        {
            int S = 0;

            for (int i = 0; i < n; i++)
                S = tab[i] + S;

            return S;
        }

        public static double somme(double[] tab, int n)
        {
            double S = 0;

            for (int i = 0; i < n; i++)
                S = tab[i] + S;

            return S;
        }

        /// <summary>
        /// The int sum is divided as a double, so [1,2] with n 2 gives 1.5, and n 0 gives NaN or an
        /// infinity.
        /// </summary>
        public static double moyenne(int[] tab, int n)
        {
            return somme(tab, n) / (double)n;
        }

        public static double moyenne(double[] tab, int n)
        {
            return (double)somme(tab, n) / (double)n;
        }

        public static double moyenne2(double somme, int n)
        {
            return (double)somme / (double)n;
        }

        /// <summary>
        /// Element-wise product of the first n pairs, left in tab_temp rather than returned.
        /// </summary>
        public static void produittab(double[] tab1, double[] tab2, int n)
        {
            int i;

            tab_temp = new double[n];

            for (i = 0; i < n; i++)
            {
                tab_temp[i] = tab1[i] * tab2[i];
            }
        }

        /// <summary>
        /// Writes ln of each of the first n entries into tabTemp, which may be tab itself. Zero
        /// gives -Infinity and negatives give NaN. tab_temp is also reset to a new zero array.
        /// </summary>
        public static void lntab(double[] tab, double[] tabTemp, int n)
        {
            int i;
            tab_temp = new double[n];

            for (i = 0; i < n; i++)
            {
                tabTemp[i] = Math.Log(tab[i]);
            }
        }

        /// <summary>
        /// Base-10 counterpart of lntab, with the same reset of tab_temp.
        /// </summary>
        public static void logtab(double[] tab, double[] tabTemp, int n)
        {
            int i;
            tab_temp = new double[n];

            for (i = 0; i < n; i++)
            {
                tabTemp[i] = Math.Log10(tab[i]);
            }
        }

        /// <summary>
        /// Writes 1/x into tabTemp, so a zero entry gives an infinity.
        /// </summary>
        public static void invtab(double[] tab, double[] tabTemp, int n)
        {
            int i;
            tab_temp = new double[n];
            for (i = 0; i < n; i++)
            {
                tabTemp[i] = 1 / tab[i];
            }
        }

        /// <summary>
        /// Centred values tab[i] - Moyenne, left in tab_temp.
        /// </summary>
        public static void ecart_a_moyenne(double[] tab, double Moyenne, int n)
        {
            int i;
            tab_temp = new double[n];

            for (i = 0; i < n; i++)
            {
                tab_temp[i] = tab[i] - Moyenne;
            }
        }

        /// <summary>
        /// Population covariance, mean(XY) - mean(X)mean(Y). produittab must run just before
        /// moyenne reads tab_temp. Example: X [1,2,3] and Y [2,4,6] give 28/3 - 2*4 = 4/3.
        /// </summary>
        public static double covariance(double[] Xi, double[] Yi, int n)
        {
            double covariance;
            produittab(Xi, Yi, n);
            covariance = moyenne(tab_temp, n) - moyenne(Xi, n) * moyenne(Yi, n);
            return covariance;
        }

        /// <summary>
        /// Population variance, mean(X²) - mean(X)². For [1,2,3] this is 14/3 - 4 = 2/3. A constant
        /// series gives 0, which makes pente and corr divide by zero.
        /// </summary>
        public static double variance(double[] val, int n)
        {
            double variance;
            produittab(val, val, n);
            variance = moyenne(tab_temp, n) - moyenne(val, n) * moyenne(val, n);
            return variance;
        }

        public static double ecarttype(double[] val, int n)
        {
            double ecart;
            ecart = Math.Sqrt(variance(val, n));
            return ecart;
        }

        /// <summary>
        /// Least-squares slope, cov/var. With the data above this is (4/3)/(2/3) = 2.
        /// </summary>
        public static double pente(double[] Xi, double[] Yi, int n)
        {
            double pente;
            pente = covariance(Xi, Yi, n) / variance(Xi, n);
            return pente;
        }

        /// <summary>
        /// Intercept mean(Y) - slope*mean(X). The same data give 4 - 2*2 = 0.
        /// </summary>
        public static double ordonnee(double[] Xi, double[] Yi, int n)
        {
            double ordonnee;

            ordonnee = moyenne(Yi, n) - pente(Xi, Yi, n) * moyenne(Xi, n);

            return ordonnee;
        }

        /// <summary>
        /// Pearson correlation, between -1 and 1 for non-constant data.
        /// </summary>
        public static double corr(double[] Xi, double[] Yi, int n)
        {
            double L;
            L = covariance(Xi, Yi, n) / (ecarttype(Xi, n) * ecarttype(Yi, n));
            return L;
        }

        /// <summary>
        /// Scores five fits by |r|: linear, ln y against x, log y against log x, y against 1/x, and
        /// y against ln x. It returns the 1-based index of the best one through rmax, so 1 means
        /// linear and 3 means power. Negative values make the log transforms NaN, and a NaN score
        /// never wins. The scratch arrays are sized from Xi.Length, which must cover n.
        /// </summary>
        public static int ajustement(double[] Xi, double[] Yi, int n)
        {
            double[] tab_r = new double[5];
            double[] TabA = new double[Xi.Length];
            double[] TabB = new double[Xi.Length];
            double[] TabC = new double[Xi.Length];
            double[] TabD = new double[Xi.Length];
            double[] TabE = new double[Xi.Length];

            int i;
            tab_r[0] = val_abs(corr(Xi, Yi, n));
            lntab(Yi, TabA, n);
            tab_r[1] = val_abs(corr(Xi, TabA, n));
            logtab(Xi, TabB, n);
            logtab(Yi, TabC, n);
            tab_r[2] = val_abs(corr(TabB, TabC, n));
            invtab(Xi, TabD, n);
            tab_r[3] = val_abs(corr(TabD, Yi, n));
            lntab(Xi, TabE, n);
            tab_r[4] = val_abs(corr(TabE, Yi, n));
            i = rmax(tab_r);

            return i;
        }

        /// <summary>
        /// Linear least squares y = a x + b over the points, with r the correlation. The PointF
        /// coordinates are widened to double first.
        /// </summary>
        public static void CalculAffine(List<PointF> y, out double a, out double b, out double r)
        {
            int n = y.Count;
            double[] Xi = new double[y.Count];
            double[] Yi = new double[y.Count];

            for (int i = 0; i < y.Count; i++)
            {
                Xi[i] = y[i].X;
                Yi[i] = y[i].Y;
            }
            int maxa = ajustement(Xi, Yi, n);
            a = pente(Xi, Yi, n);
            b = ordonnee(Xi, Yi, n);
            r = corr(Xi, Yi, n);
        }

        /// <summary>
        /// Fits y = b e^(a x) by regressing ln y on x, and replaces coef_pol with [b, a]. Yi must
        /// be positive for the logarithm.
        /// </summary>
        public static void CalculExponentielle(ref short deg_pol, ref double[] Xi, ref double[] Yi, ref double[] coef_pol)
        {
            int n = Xi.Length;
            double[] Yout = new double[n];

            lntab(Yi, Yout, n);

            double a;
            double b;
            double r;
            a = pente(Xi, Yout, n);
            b = ordonnee(Xi, Yout, n);
            // The intercept of the log fit is ln b, so exponentiating it gives the multiplier.
            b = Math.Exp(b);
            r = corr(Xi, Yout, n);

            coef_pol = new double[2];
            coef_pol[1] = a;
            coef_pol[0] = b;
        }

        /// <summary>
        /// Power law b*x^a: ln y regressed on ln x.
        /// </summary>
        public static void CalculPuissance(List<PointF> y, out double a, out double b, out double r)
        {
            int n = y.Count;
            double[] Xi = new double[y.Count];
            double[] Yi = new double[y.Count];

            for (int i = 0; i < y.Count; i++)
            {
                Xi[i] = y[i].X;
                Yi[i] = y[i].Y;
            }
            int maxa = ajustement(Xi, Yi, n);
            double[] YTemp;
            YTemp = new double[n];
            lntab(Yi, YTemp, n);
            // Overwrites the local Xi with ln x in place. Xi is a copy of the point coordinates,
            // so the caller's list is untouched.
            lntab(Xi, Xi, n);
            a = pente(Xi, YTemp, n);
            double B;
            B = ordonnee(Xi, YTemp, n);
            b = Math.Exp(B);
            r = corr(Xi, YTemp, n);
        }

        #region Fonction réservé aux regressions polynomiales
        /// <summary>
        /// Same product as produittab, but over the whole length into a fresh array and with no
        /// shared state. tab2 must be at least as long as tab1.
        /// </summary>
        private static void Tab_Produit(double[] tab1, double[] tab2, out double[] TabOut)
        {
            int i;

            TabOut = new double[tab1.Length];

            for (i = 0; i < tab1.Length; i++)
            {
                TabOut[i] = tab1[i] * tab2[i];
            }
        }

        /// <summary>
        /// Arithmetic mean over the whole array. An empty array gives NaN.
        /// </summary>
        private static double Tab_Moyenne(double[] tab)
        {
            double moyenne = 0;

            for (int i = 0; i < tab.Length; i++)
            {
                moyenne += tab[i];
            }
            moyenne /= tab.Length;
            return moyenne;
        }

        private static double Tab_Covariance(double[] tab1, double[] tab2)
        {
            double covariance;

            double[] tabTemp;
            Tab_Produit(tab1, tab2, out tabTemp);
            covariance = Tab_Moyenne(tabTemp) - Tab_Moyenne(tab1) * Tab_Moyenne(tab2);
            return covariance;
        }

        private static double Tab_Variance(double[] tab)
        {
            double variance;

            double[] tabTemp;
            Tab_Produit(tab, tab, out tabTemp);
            variance = Tab_Moyenne(tabTemp) - Tab_Moyenne(tab) * Tab_Moyenne(tab);
            return variance;
        }

        private static double Tab_EcartType(double[] tab)
        {
            return Math.Sqrt(Tab_Variance(tab));
        }

        /// <summary>
        /// Root mean square, sqrt(Σx²/N). For example, [3,4] gives sqrt(12.5), about 3.54.
        /// </summary>
        private static double Tab_EcartQuadratique(double[] tab)
        {
            double Quadratique = 0;

            for (int i = 0; i < tab.Length; i++)
            {
                Quadratique = Quadratique + (Math.Abs(tab[i] * tab[i]));
            }
            Quadratique /= tab.Length;
            return Math.Sqrt(Quadratique);
        }

        /// <summary>
        /// Mean squared difference between the two arrays. For example, [1,2] against [0,0] gives
        /// 2.5.
        /// </summary>
        private static double Tab_Erreure(double[] tab1, double[] tab2)
        {
            double t;
            double[] ab = new double[tab1.Length];

            for (int i = 0; i < tab1.Length; i++)
            {
                t = tab1[i] - tab2[i];
                ab[i] = t * t;
            }
            return Tab_Moyenne(ab);
        }

        private static double Tab_correlation(double[] Xi, double[] Yi)
        {
            double R = Tab_Covariance(Xi, Yi) / (Tab_EcartType(Xi) * Tab_EcartType(Yi));

            return R;
        }

        /// <summary>
        /// Builds the normal equations for a degree-p least-squares polynomial through n points:
        /// mat1[k,j] = Σ x^(k+j) and mat2[k] = Σ y·x^k, for k and j from 0 to p. Both outputs must
        /// already be sized p+1. Example with p 1 and points (0,1) and (1,3): mat1 = [[2,1],[1,1]]
        /// and mat2 = [4,3].
        /// </summary>
        private static void mise_en_eq(int n, int p, double[] vect1, double[] vect2, double[,] mat1, double[] mat2)
        {
            int i;
            int j;
            int k;

            for (k = 0; k <= p; k++)
            {
                for (j = 0; j <= p; j++)
                {
                    mat1[k, j] = 0;
                    for (i = 0; i < n; i++)
                    {
                        mat1[k, j] += Math.Pow(vect1[i], k + j);
                    }
                }
            }
            for (k = 0; k <= p; k++)
            {
                mat2[k] = 0;
                for (i = 0; i < n; i++)
                {
                    double A = Math.Pow(vect1[i], k);
                    mat2[k] += vect2[i] * Math.Pow(vect1[i], k);
                }
            }
        }

        /// <summary>
        /// Gaussian elimination without row swaps, turning mat1 and mat2 into the upper-triangular
        /// mat3 and its right side mat4. Stage p of g and y holds the system after column p has
        /// been cleared, so memory grows as n³. A zero pivot g[p,p,p] gives infinities or NaN. With
        /// the mise_en_eq example, the second row becomes [0, 0.5] and its right side becomes 3 -
        /// 1·4/2 = 1.
        /// </summary>
        private static void triangulation(int n, double[,] mat1, double[] mat2, double[,] mat3, double[] mat4)
        {
            int i;
            int j;
            int p;

            double[, ,] g = new double[n, n, n];
            double[,] y = new double[n, n];

            for (i = 0; i < n; i++)
            {
                y[i, 0] = mat2[i];

                for (j = 0; j < n; j++)
                {
                    g[i, j, 0] = mat1[i, j];
                }
            }
            for (p = 0; p < n - 1; p++)
            {
                for (i = 0; i < n; i++)
                {
                    for (j = 0; j < n; j++)
                    {
                        // Rows up to p are already final and are copied forward unchanged.
                        if (i <= p)
                        {
                            g[i, j, p + 1] = g[i, j,p];
                            y[i, p + 1] = y[i, p];
                        }
                        else
                        {
                            // Subtracts the multiple g[i,p,p]/g[p,p,p] of pivot row p. This line
                            // runs for each j and recomputes the same value each time.
                            y[i, p + 1] = y[i,p] - g[i, p, p] * y[p, p] / g[p, p, p];
                            if (j <= p)
                            {
                                // Entries left of the current column are set to exactly 0 rather
                                // than to a rounded remainder.
                                g[i, j, p + 1] = 0;
                            }
                            else
                            {
                                g[i, j, p + 1] = g[i, j, p] - g[i, p, p] * g[p, j, p] / g[p, p, p];
                            }
                        }
                    }
                }
            }
            for (i = 0; i < n; i++)
            {
                mat4[i] = y[i, n - 1];

                for (j = 0; j < n; j++)
                {
                    mat3[i, j] = g[i, j, n - 1];
                }
            }
        }

        /// <summary>
        /// Back substitution from the last row up: X[i] = (mat4[i] - Σ_{j&gt;i} mat3[i,j]X[j]) /
        /// mat3[i,i], with coef_pol[i] the coefficient of x^i. For the triangular example, X1 =
        /// 1/0.5 = 2 and X0 = (4 - 1·2)/2 = 1, so y = 1 + 2x.
        /// </summary>
        private static void resolution(int n, double[,] mat3, double[] mat4, double[] coef_pol)
        {
            int i;
            int j;
            double[] X = new double[n];

            X[n - 1] = mat4[n - 1] / mat3[n - 1, n - 1];
            coef_pol[n - 1] = X[n - 1];

            for (i = n - 2; i >= 0; i--)
            {
                double S = 0;
                for (j = i + 1; j < n; j++)
                {
                    S = S + mat3[i, j] * X[j];
                }
                X[i] = 1 / mat3[i, i] * (mat4[i] - S);
                coef_pol[i] = X[i];
            }
        }

        /// <summary>
        /// Polynomial least squares of degree deg_pol. coef_pol is replaced by deg_pol+1
        /// coefficients, lowest power first. The point count passes through a short, so it must
        /// stay below 32768. With fewer distinct x values than coefficients, the system is
        /// singular.
        /// </summary>
        public static void regression_polynomiale(ref short deg_pol, ref double[] Xi, ref double[] Yi, ref double[] coef_pol)
        {
            short i;
            short n = (short)(deg_pol + 1);

            double[,] Mat1 = new double[n, n];
            double[,] Mat3 = new double[n, n];
            double[] Mat2 = new double[n];
            double[] Mat4 = new double[n];

            coef_pol = new double[deg_pol + 1];

            i = (short)Xi.Length;

            // mise_en_eq takes the degree, while the next two calls take the size deg_pol+1.
            mise_en_eq(i, deg_pol, Xi, Yi, Mat1, Mat2);
            triangulation(n, Mat1, Mat2, Mat3, Mat4);
            resolution(n, Mat3, Mat4, coef_pol);
        }

        /// <summary>
        /// Fits a decay toward the series minimum, y ≈ minm + A·e^(b·x), in two passes, and sets
        /// deg_pol to 1 for the caller. Part 1 starts at the steepest point, index, and fits ln(y -
        /// minm) against x shifted by x0aux. Part 2 repeats the fit from index 0 with unshifted x.
        /// coef_pol has six slots and ends as [A, b, minm, y at x0aux, part 1 rate, minm]. The
        /// return value is x0aux.
        /// </summary>
        public static double regression_exponentielle1(ref short deg_pol, ref double[] Xi, ref double[] Yi, ref double[] coef_pol)
        {
            int i = 0, k = 0;
            deg_pol = 1;
            short n;
            short p = (short)(deg_pol + 1);
            double rr;

            k = 0;
            n = (short)Xi.Length;
            double[,] Mat1 = new double[p, p];
            double[,] Mat3 = new double[p, p];
            double[] Mat2 = new double[p];
            double[] Mat4 = new double[p];
            coef_pol = new double[deg_pol + 5];

            double[] TabDY = new double[n];
            double[] TabDX = new double[n];

            //-----PARTIE 1------

            // trouver le minimum
            System.Array.Copy(Yi, TabDY, Yi.Length);
            // This sorted copy is used only to read the minimum, because the Derivee call below
            // replaces TabDY.
            Array.Sort(TabDY);
            double minm = TabDY[0];

            // TabDY now holds the slopes. With step 1, Derivee leaves the first and last entries
            // 0.
            Analyse.Derivee(1, Yi, Xi, out TabDY);
            System.Array.Copy(TabDY, TabDX, TabDY.Length);


            for (i = 0; i < TabDX.Length; i++)
            {
                TabDX[i] = System.Math.Abs(TabDX[i]);
                TabDY[i] = System.Math.Abs(TabDY[i]);
            }
            Array.Sort(TabDX);
            // Position of the largest absolute slope, moved back two samples.
            int index = Array.LastIndexOf(TabDY, TabDX[TabDX.Length - 1]);
            index -= 2;

            // Because TabDX is sorted ascending, the second test is never true; an index before
            // the start (a decay steepest at the start) or past the end falls back to 0.
            if (index < 0 || index > TabDY.Length - 2 || TabDX[TabDX.Length - 2] > TabDX[TabDX.Length - 1] + 10)
                index = 0;

            double x0aux = Xi[index];

            // Example: with 10 samples and the steepest slope at position 5, index is 3 and the
            // window keeps the last 7 samples.
            n = (short)(Xi.Length - index);
            double y0aux = Yi[index];

            TabDX = new double[n];
            TabDY = new double[n];

            System.Array.Copy(Xi, index, TabDX, 0, n);
            System.Array.Copy(Yi, index, TabDY, 0, n);

            for (i = 0; i < n; i++)
            {
                // Adding 1e-5 keeps the log finite at the minimum, where y = minm gives
                // ln(0.00001) ≈ -11.5. For finite data every rr is positive, so k ends equal to n.
                rr = TabDY[i] - minm + 0.00001;
                if (rr > 0)
                {
                    // Accepted samples are packed at the front. k never passes i, so reads stay
                    // ahead of writes.
                    TabDX[k] = TabDX[i] - x0aux;
                    TabDY[k++] = Math.Log(rr);
                }
            }
            Array.Resize<double>(ref TabDX, k);
            Array.Resize<double>(ref TabDY, k);
            // Degree 1 gives p = 2 unknowns, the intercept and the rate of the log-linear fit.
            mise_en_eq(n, deg_pol, TabDX, TabDY, Mat1, Mat2);
            triangulation(p, Mat1, Mat2, Mat3, Mat4);
            resolution(p, Mat3, Mat4, coef_pol);

            // In part 1 the rate is kept, and the fitted intercept is replaced by the measured
            // y0aux at the window start.
            double b = coef_pol[1];
            double a = y0aux;

            // Slots 3 to 5 are written now because part 2's resolution only overwrites slots 0 and
            // 1.
            coef_pol[3] = a;
            coef_pol[4] = b;
            coef_pol[5] = minm;

            //-----PARTIE 2------

            index = 0;
            k = 0;
            TabDX = new double[n];
            TabDY = new double[n];
            System.Array.Copy(Xi, index, TabDX, 0, n);
            System.Array.Copy(Yi, index, TabDY, 0, n);

            for (i = 0; i < n; i++)
            {
                rr = TabDY[i] - minm + 0.00001;
                if (rr > 0)
                {
                    TabDX[k] = TabDX[i];
                    TabDY[k++] = Math.Log(rr);
                }
            }
            Array.Resize<double>(ref TabDX, k);
            Array.Resize<double>(ref TabDY, k);

            mise_en_eq(n, deg_pol, TabDX, TabDY, Mat1, Mat2);
            triangulation(p, Mat1, Mat2, Mat3, Mat4);
            resolution(p, Mat3, Mat4, coef_pol);

            b = coef_pol[1];
            a = coef_pol[0];
            // The intercept is ln A, so exponentiating it gives the amplitude A.
            a= Math.Exp(a);

            coef_pol[0] = a;
            coef_pol[1] = b;
            coef_pol[2] = minm;

            return x0aux;
        }

        /// <summary>
        /// Fits ln(1 - (y-min)/(max-min)) against x for a rising approach to max. coef_pol is
        /// [max - min, rate, min]. The start is fixed at 0, so it returns Xi[0].
        /// </summary>
        public static double regression_exponentielle2(ref short deg_pol, ref double[] Xi, ref double[] Yi, ref double[] coef_pol)
        {
            int i = 0, k = 0;
            // deg_pol is set to 1 and the caller sees that change. coef_pol gets six slots, of
            // which slots 3 to 5 stay 0.
            deg_pol = 1;
            short n;
            short p = (short)(deg_pol + 1);
            double rr, moyenne = 0;

            int ChgtDerivation, taillehisto;

            n = (short)Xi.Length;
            double[,] Mat1 = new double[p, p];
            double[,] Mat3 = new double[p, p];
            double[] Mat2 = new double[p];
            double[] Mat4 = new double[p];
            coef_pol = new double[deg_pol + 5];

            double[] TabDY = new double[n];
            double[] TabDX = new double[n];
            //-----PARTIE 1------

            System.Array.Copy(Yi, TabDY, Yi.Length);
            //Recup Max & Min
            Array.Sort(TabDY);
            double min = TabDY[0];
            double max = TabDY[Yi.Length - 1];

            //recup Xo
            ChgtDerivation = 0;
            moyenne = Xi[0];

            ChgtDerivation = 0;
            double x0aux = Xi[ChgtDerivation];

            //Select Partie utile
            n = (short)(Xi.Length - ChgtDerivation);
            taillehisto = 0;

            TabDX = new double[n];
            TabDY = new double[n];
            System.Array.Copy(Xi, ChgtDerivation, TabDX, 0, n);
            System.Array.Copy(Yi, ChgtDerivation, TabDY, 0, n);

            for (i = 0; i < n; i++)
            {
                // Normalised distance to the maximum; max = min divides by zero.
                rr = (1 - ((TabDY[i] - min) / (max - min))) + 0.00001;
                // Example with min 0 and max 10: y 5 gives rr 0.50001 and ln ≈ -0.693, while y 10
                // gives about -11.5. Values between min and max always keep rr positive.
                if (rr > 0)
                {
                    TabDX[taillehisto] = TabDX[i];
                    TabDY[taillehisto++] = Math.Log(rr);
                }
            }
            Array.Resize<double>(ref TabDX, taillehisto);
            Array.Resize<double>(ref TabDY, taillehisto);

            mise_en_eq(taillehisto, deg_pol, TabDX, TabDY, Mat1, Mat2);
            triangulation(p, Mat1, Mat2, Mat3, Mat4);
            resolution(p, Mat3, Mat4, coef_pol);

            double b = coef_pol[1];
            double a = coef_pol[0];
            a= Math.Exp(a);

            // The model is y ≈ min + (max - min)(1 - e^(intercept)·e^(b·x)). Only the rate b is
            // stored, and the amplitude is taken from the data range.
            coef_pol[0] = max - min;
            coef_pol[1] = b;
            coef_pol[2] = min;

            return moyenne;
        }
        #endregion
    }
}
