/*
 * Filters sampled curves held as List<PointF> (or float arrays). Each method reads the input Y
 * values and writes results into the Y of a caller-supplied output list, keeping that list's X.
 * The four recursive filters first call CalculCoefficients, which fills the shared static RIF_C
 * from FILTRE_FREQUENCE, the cut-off and the bandwidth; they then run one difference equation that
 * feeds back earlier outputs already written into ys2. FILTRE_FREQUENCE must therefore be set
 * first, and each call overwrites the coefficients of the previous one. The other methods are
 * self-contained windowed filters, and every loop calls Application.DoEvents so the UI keeps
 * processing messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace FuncMaths
{
    sealed class Filtres
    {
        #region VARIABLES
        /// <summary>
        /// Frequence  d'acquisition des donnees
        /// </summary>
        public static float FILTRE_FREQUENCE;
        /// <summary>
        /// tableau de coefficients utilise pour le FILTRAGE RIF
        /// </summary>
        struct _CoefsRIF
        {
            /// <summary>
            /// A0..A2 weight the current input and the two previous inputs; B1..B4 weight the one
            /// to four previous outputs in the shared difference equation of the recursive filters.
            /// </summary>
            public float A0;
            public float A1;
            public float A2;
            public float B1;
            public float B2;
            public float B3;
            public float B4;
        }
        /// <summary>
        /// Coeff des filtres RIF
        /// </summary>
        static _CoefsRIF RIF_C=new _CoefsRIF ();
        #endregion


        /// <summary>
        /// Selects the coefficient set built in CalculCoefficients: low-pass and high-pass use only
        /// E, while band-pass and band-stop use the centre-frequency terms A and B.
        /// </summary>
        public enum tFILTRE
        {
            PASSE_BAS,
            PASSE_HAUT,
            PASSE_BANDE,
            COUPE_BANDE
        }
        /// <summary>
        /// No coefficient changes here. Output i is 0.1 times the sum of the last ten inputs, which
        /// is their plain mean once the buffer is full. While the buffer is filling, the partial
        /// sum is still multiplied by 0.1 rather than divided by the count, so a constant input of
        /// 5 gives 0.5, 1.0, 1.5 … and reaches 5 at i = 9. With fewer than ten samples nothing is
        /// written; y and ys2 need at least nombre entries.
        /// </summary>
        public static void AdaptatifOLD(long nombre, List<PointF> y, ref List<PointF> ys2)
        {
            const byte ORDRE = 10;
            const float COEF_ADAPTATIF = (float)0.1;
            int i;
            int indiceBoucle = 0;
            float[] tampon = new float[ORDRE];
            float sortie = (float)0.0;


            // si le nbe de valeurs acquises est insuf, on abandonne
            if (nombre < ORDRE)
                return;
            for (i = 0; i < nombre; i++)
            {
                Application.DoEvents();
                // on met a jours le tableau FILTRAGE_ADAPTATIF tampon contient les donnees acquises
                sortie = (float)0.0;
                // The first ten samples fill tampon from the back (sample 0 goes to index 9,
                // sample 9 to index 0). After that, each new sample enters index 0 and the oldest
                // one drops off index 9.
                if (indiceBoucle < ORDRE)
                {
                    tampon[(ORDRE - 1) - indiceBoucle] = y[i].Y;
                    indiceBoucle++;
                }
                else  // calcul court
                {
                    tampon[9] = tampon[8];
                    tampon[8] = tampon[7];
                    tampon[7] = tampon[6];
                    tampon[6] = tampon[5];
                    tampon[5] = tampon[4];
                    tampon[4] = tampon[3];
                    tampon[3] = tampon[2];
                    tampon[2] = tampon[1];
                    tampon[1] = tampon[0];
                    tampon[0] = (float)y[i].Y;
                }
                // calcul de la valeur filtre
                if (indiceBoucle < ORDRE)
                {
                    // While filling, only the indiceBoucle slots stored so far (indices 9 down to
                    // 10 − indiceBoucle) are summed; empty slots are never read.
                    for (int cpt = 0; cpt < indiceBoucle; cpt++)
                    {
                        sortie += COEF_ADAPTATIF * tampon[(ORDRE - 1) - cpt];
                    }
                }
                else
                {
                    for (int cpt = 0; cpt < ORDRE; cpt++)
                    {
                        sortie += COEF_ADAPTATIF * tampon[(ORDRE - 1) - cpt];
                    }
                }
                // on depose le resultat ds la courbe
                ys2[i] = new PointF(ys2[i].X ,sortie); 
            }
        }
        /// <summary>
        /// Filtre Adaptatif
        /// on adapte les coefficients du filtre pour attenuer le signal choisi
        /// </summary>
        /// <param name="nombre">nombre de valeurs</param>
        /// <param name="y">tableau de valeurs a filtrer</param>
        /// <param name="ys2">tableau de sorties</param>
        public static void Adaptatif(long nombre, List<PointF> y, ref List<PointF> ys2)
        {
            // Ten-tap adaptive predictor. Each output is the weighted sum of y[i−10..i−1]. After
            // each step, weights 1..9 move by 0.05 times the error between y[i−10] and that sum,
            // multiplied by the matching input sample.
            const byte ORDRE = 10;
            int i, j;
            float rapideAdapt = (float)0.05;
            float estimation;
            float[] FILTRAGE_ADAPTATIF = new float[ORDRE];
            float sortie = (float)0.0;
            float Err;
            List<double> erreurs = new List<double>();

            // si le nbe de valeurs acquises est insuf, on abandonne
            if (nombre < ORDRE)
                return;
            // on demarre a la valeur ORDRE
            try
            {
                // Starting at i = 10 keeps the window y[i−10..i−1] inside the list. The result is
                // stored at ys2[i−10], so the last ten entries of ys2 keep their previous Y.
                for (i = ORDRE; i < nombre; i++)
                {
                    sortie = (float)0.0;
                    // The target is the oldest sample of the window, which is also the sample
                    // multiplied by weight 0 in the sum.
                    estimation = y[i - ORDRE].Y;
                    for (j = 0; j < ORDRE; j++)
                    {
                        // All weights start at zero, so the first output is exactly 0.
                        sortie += (FILTRAGE_ADAPTATIF[j] * y[i - ORDRE + j].Y);
                    }
                    // Err carries the step size 0.05, so a window whose error is 2 moves each
                    // weight by 0.1 times its input sample.
                    Err = ((estimation - sortie) * rapideAdapt);
                    erreurs.Add(estimation - sortie);
                    // Weight 0 is not updated here; it is set separately below.
                    for (j = 0; j < ORDRE - 1; j++)
                    {
                        FILTRAGE_ADAPTATIF[j + 1] = FILTRAGE_ADAPTATIF[j + 1] + (Err * y[i - ORDRE + j + 1].Y);
                    }

                    // Weight 0 is reset to 0.1 after every update, so from the second window on
                    // the oldest sample always contributes a tenth of its value.
                    FILTRAGE_ADAPTATIF[0] = (float)0.1;
                    // on depose le resultat ds la courbe
                    ys2[i - ORDRE] = new PointF(ys2[i - ORDRE].X, (float)(sortie)); 

                }
            }
            catch
            {
                // Any exception, for example an ys2 shorter than nombre, ends the loop silently;
                // outputs already written stay in ys2.
                i = 0;
            }

        }
        /// <summary>
        /// MODELE NON OK
        /// Filtage adaptatif version 2
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="y"></param>
        /// <param name="ys2"></param>
        /// <remarks>le modele ne convient pas c'est juste pour etre modifier par la suite</remarks>
        public static void Adaptatif2ss(long nombre, float[] x, ref float [] ys2)
        {
            int i;
            int indiceBoucle = 0;
            // tampon has 25 slots, but the weighted sum below reads only indices 1..9, one per
            // entry of COEFS.
            const byte ORDRE = 25;
            float[] tampon = new float[ORDRE];
            float sortie = (float)0.0;
            // array de coefficients
            float[] COEFS = {   86,
                               -142,
                               -193,
                               -126,
                                0,
                                126,
                                193,
                                142,
                               -86
                           };
            // The fill phase and the sum both index from Taille_COEFS (9), not from ORDRE.
            Int32 Taille_COEFS = COEFS.Length;
            float gain = (float)1188;
            // Outputs are 0 for i = 0..7. From i = 8 on, each output is the sum of tampon[9 −
            // cpt]·COEFS[cpt] for cpt 0..8, divided by gain. x and ys2 must hold at least nombre
            // values.
            for (i = 0; i < nombre; i++)
            {
                Application.DoEvents();
                // on met a jours le tableau FILTRAGE_ADAPTATIF tampon contient les donnees acquises
                 if (indiceBoucle < Taille_COEFS)
                {
                    // The fill puts sample 0 at index 9 and sample 8 at index 1; index 0 stays 0
                    // until shifting begins.
                    tampon[(Taille_COEFS) - indiceBoucle] = x[i];
                    indiceBoucle++;
                }
                else  // calcul court
                {
                     // Shift register: every slot moves one place towards index 24 and the newest
                     // sample enters index 0.
                     tampon[24] = tampon[23];
                     tampon[23] = tampon[22];
                     tampon[22] = tampon[21];
                     tampon[21] = tampon[20];
                     tampon[20] = tampon[19];
                     tampon[19] = tampon[18];
                     tampon[18] = tampon[17];
                     tampon[17] = tampon[16];
                     tampon[16] = tampon[15];
                     tampon[15] = tampon[14];
                     tampon[14] = tampon[13];
                     tampon[13] = tampon[12];
                     tampon[12] = tampon[11];
                     tampon[11] = tampon[10];
                     tampon[10] = tampon[9];
                     tampon[9] = tampon[8];
                     tampon[8] = tampon[7];
                     tampon[7] = tampon[6];
                     tampon[6] = tampon[5];
                     tampon[5] = tampon[4];
                     tampon[4] = tampon[3];
                     tampon[3] = tampon[2];
                     tampon[2] = tampon[1];
                     tampon[1] = tampon[0];
                     tampon[0] = x[i];

                }
                // calcul de la valeur filtre
                sortie = (float)0.0;
                if (indiceBoucle < Taille_COEFS)
                {
                    for (int cpt = 0; cpt < indiceBoucle; cpt++)
                    {
                        sortie = (float)0;
                    }
                }
                else
                {
                     for (int cpt = 0; cpt < Taille_COEFS; cpt++)
                    {
                        sortie += tampon[Taille_COEFS - cpt] * COEFS[cpt];
                    }
                }
                // Every output, including the zeros of the fill phase, is divided by the fixed
                // gain.
                sortie = sortie / gain;
                // on depose le resultat ds la courbe
                ys2[i] = sortie ;
            }
        }
        /// <summary>
        /// Filtre Lineaire Binaire
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="y"></param>
        /// <param name="ys2"></param>
        public static void LineaireBinaire(long nombre, List<PointF> y, ref List<PointF> ys2)
        {
            // Running median of five. For each i from 5 to nombre − 1, the window y[i−4..i] is
            // sorted and its middle value is written to ys2[i−2], the window's centre. For the
            // window 3, 9, 1, 7, 5 the sorted copy is 1, 3, 5, 7, 9, so 5 is written. ys2[0..2]
            // and the last two entries are not written.
            const Int32 FILTRAGE_BINAIRE_ORDRE = 5;
            int i,j, k, start, nb;
            start = 5;
            nb = 5;


            float[] tampon = new float[FILTRAGE_BINAIRE_ORDRE];
            for (i = start; i < nombre; i++)
            {
                Application.DoEvents();
                // on met a jours le tableau FILTRAGE_ADAPTATIF tampon contient les donnees acquises
                for (k = 0; k < FILTRAGE_BINAIRE_ORDRE; k++)
                {
                    // The buffer is refilled before each sort, so the in-place Array.Sort of the
                    // previous window does not affect the next one.
                    tampon[k] = y[i - k].Y;
                }
                // calcul la mediane
                Array.Sort(tampon);
                // (5 − 1) / 2 = 2, the middle index of five sorted values.
                j = (nb - 1) / 2;
                // on depose le resultat ds la courbe
                ys2[i - 2] = new PointF(ys2[i - 2].X, tampon[j]); 
            }
        }
        /// <summary>
        /// Filtre Lineaire du marcheur
        /// </summary>
        /// <param name="nombre"></param>
        /// <param name="y"></param>
        /// <param name="ys2"></param>
        public static void Lineaire(long nombre, Int32 nbFiltre, List<PointF> y, ref List<PointF> ys2)
        {
            // Moving average of nbFiltre points ending at index i. Nothing is written when nombre
            // < nbFiltre.
            Int32 start = nbFiltre;
            int i, k;
            float sortie = 0;
            int indiceBoucle = start / 2;
            if (nombre < start)
                return;
            // filtrage premiers points (a 0 plus fin a start)
            // en start trois on prend 3 valeurs ce sera 3 la moyenne des 3 premieres
            ys2[0] = new PointF(ys2[0].X, ys2[0].Y);
            // Ramp-up for i = 1..nbFiltre − 1 averages y[1..i] (y[0] is never included), dividing
            // by k, which equals i when the inner loop ends. With nbFiltre = 3: ys2[1] = y1,
            // ys2[2] = (y1 + y2)/2, and the main loop then gives ys2[3] = (y1 + y2 + y3)/3.
            for (i = 1; i < start; i++)
            {
                Application.DoEvents();
                sortie = (float)0;
                for (k = 0; k < i; k++)
                {
                    sortie += y[i - k].Y;
                }
                sortie /= k;
                // on depose le resultat ds la courbe
                ys2[i] = new PointF(ys2[i].X, sortie);
            }
            // The bound is y.Count, not nombre, so the whole input list is filtered and ys2 must
            // be at least as long as y.
            for (i = start; i < y.Count; i++)
            {
                Application.DoEvents();
                sortie = (float)0;
                for (k = 0; k < start; k++)
                {
                    sortie += y[i - k].Y;
                }
                // Full windows always divide by nbFiltre; a window of 4, 6, 8 with nbFiltre 3
                // gives 6.
                sortie /= start;
                // on depose le resultat ds la courbe
                ys2[i] = new PointF(ys2[i].X, sortie);
            }
        }

        /// <summary>
        /// Cette fonction calcule les coefficients A et B des filtres 
        /// Elle est utilisee par les filtres RIF et RII
        /// </summary>
        static Int32 CalculCoefficients (float FreqEch ,
                                        float FC,
                                        float BandePassante ,
                                        tFILTRE SelectFiltre)
         {
            // F and R are the cut-off and the bandwidth as fractions of the sampling rate. A and B
            // feed only the band filters, and E = exp(−2πF) feeds only the low-pass and high-pass
            // filters. Example: FreqEch 1000, FC 100 and bandwidth 50 give F = 0.1, R = 0.05, B =
            // 0.85, cos(2πF) ≈ 0.809, A ≈ 0.347/0.382 ≈ 0.909 and E ≈ 0.534.
            float F,R;
            float A,B,E;

            F = FC/FreqEch;          // frequence centralisee

            R = BandePassante/FreqEch;
            B = (float) 1.0- (float)(3.0  * R) ;
                                    
            A = (float)1.0 - (float)2.0 * B * (float)Math.Cos((2.0  * Math.PI * F)) + (float)(B * B);
            // The denominator 2 − 2cos(2πF) is zero when FC is 0 or a multiple of FreqEch. A
            // FreqEch of 0 makes F infinite. In float arithmetic both cases give infinite or NaN
            // coefficients rather than an exception.
            A =(float)(A / (2.0                 -  (2.0* Math.Cos(2.0  * Math.PI * F))));


            E = (float)Math.Exp(-2  *Math.PI * F);

           // Every coefficient is cleared first, so taps the chosen filter does not set contribute
           // nothing to the shared equation.
           RIF_C.A0=0;
           RIF_C.A1=0;
           RIF_C.A2=0;
           RIF_C.B1=0;
           RIF_C.B2=0;
           RIF_C.B3=0;
           RIF_C.B4=0;
            switch (SelectFiltre)
            {
                // Low-pass: A0 = (1 − E)^4, and B1..B4 follow the binomial expansion of (1 −
                // E·z⁻¹)^4 moved to the feedback side: 4E, −6E², 4E³, −E⁴. With E ≈ 0.534 this
                // gives A0 ≈ 0.047 and B1 ≈ 2.14.
                case tFILTRE.PASSE_BAS:
                    RIF_C.A0=(float)Math.Pow((1-E),4);
                    RIF_C.B1=(float)(4.0* E);
                    RIF_C.B2=(float)-(6.0 * E*E);
                    RIF_C.B3=(float)(4.0 * Math.Pow (E,3));
                    RIF_C.B4=(float)-Math.Pow (E,4);
                    // The return value (4 or 2) is the first sample index the calling filter
                    // processes; 0 is returned only for a value outside the enum.
                    return 4;
                case tFILTRE.PASSE_HAUT:
                    // High-pass: output = (1 + E)/2·(x[n] − x[n−1]) + E·y[n−1]; every other tap
                    // stays zero.
                    RIF_C.A0=(float)((1.0 + E) / 2.0);
                    RIF_C.A1=(float)-((1.0 + E) / 2.0);
                    RIF_C.B1=E;
                    return 4;
                case tFILTRE.PASSE_BANDE:
                    // Band-pass uses the current input, two past inputs and two past outputs, with
                    // feedback 2B·cos(2πF) and −B².
                    RIF_C.A0=(float)(1.0 -  A);
                    RIF_C.A1=(float)(2.0*(A-B)* Math.Cos(2  * Math.PI*F));
                    RIF_C.A2=(float)((B*B) - A);
                    RIF_C.B1=(float)(2.0 * B * Math.Cos(2  * Math.PI*F));
                    RIF_C.B2=(float)- (B*B);
                    return 2;
                case tFILTRE.COUPE_BANDE:
                    // Band-stop uses A on the current input and on the input two steps back, and
                    // −2A·cos(2πF) on the previous input, with the same feedback as the band-pass
                    // filter.
                    RIF_C.A0=A;
                    RIF_C.A1=(float)- (2.0 * A * Math.Cos(2  * Math.PI*F));
                    RIF_C.A2=A;
                    RIF_C.B1=(float)(2.0 * B * Math.Cos(2  * Math.PI*F));
                    RIF_C.B2=(float)- (B*B);
                    return 2;
             }
            return 0;
        }
        /// <summary>
        /// Filtre recurssif coupe bande
        /// </summary>
        /// <param name="FREQ"></param>
        /// <param name="Plage"></param>
        /// <param name="nombre"></param>
        /// <param name="Z"></param>
        /// <param name="ys2"></param>
        public static void FiltreREJECT_FIR(float FREQ, float Plage, long nombre, List<PointF> Z, ref List<PointF> ys2)
        {
            // Band-stop run of y[n] = A0·Z[n] + A1·Z[n−1] + A2·Z[n−2] + B1·y[n−1] + … + B4·y[n−4].
            // Past outputs are read back from ys2 while it is being overwritten.
            // CalculCoefficients returns 2 here, so processing starts at index 2 and ys2[0..1]
            // keep their Y.
            int abc ;
            float sortie = 0;
            float Zp1 = 0;
            float Zp2 = 0;
            float Sp1 = 0;
            float Sp2 = 0;
            float Sp3 = 0;
            float Sp4 = 0;
            for (abc = CalculCoefficients(Filtres.FILTRE_FREQUENCE  ,
                                           FREQ,
                                          Plage  ,
                                           tFILTRE.COUPE_BANDE  );
                               abc < nombre;
                               abc++)
            {
                Application.DoEvents();
                // History terms are forced to zero near the start: Z[n−1] is used only from index
                // 2, Z[n−2] from 3, y[n−1] from 4, y[n−2] from 5, y[n−3] from 6 and y[n−4] from 7.
                // At index 2, only A0·Z[2] and A1·Z[1] contribute.
                if (abc > 1)
                    Zp1 = (float)Z[abc - 1].Y;
                else
                    Zp1 = 0;
                if (abc > 2)
                    Zp2 = (float)Z[abc - 2].Y;
                else
                    Zp2 = 0;

                if (abc > 3)
                    Sp1 = (float)ys2[abc - 1].Y;
                else
                    Sp1 = 0;

                if (abc > 4)
                    Sp2 = (float)ys2[abc - 2].Y;
                else
                    Sp2 = 0;

                if (abc > 5)
                    Sp3 = (float)ys2[abc - 3].Y;
                else
                    Sp3 = 0;

                if (abc > 6)
                    Sp4 = (float)ys2[abc - 4].Y;
                else
                    Sp4 = 0;
                // on recupere la valeur filtre dans le tableeau resultat
                sortie = (float)((RIF_C.A0 * Z[abc].Y) +
                                    (RIF_C.A1 * Zp1)+
                                    (RIF_C.A2 * Zp2) +
                                    (RIF_C.B1 * Sp1) +
                                    (RIF_C.B2 * Sp2) +
                                    (RIF_C.B3 * Sp3) +
                                    (RIF_C.B4 * Sp4)
                                    );
                // on depose le resultat ds la courbe
                ys2[abc] = new PointF(ys2[abc].X, sortie);
            }
        }
        /// <summary>
        /// Filtre recursif passe bande
        /// </summary>
        /// <param name="FREQ"></param>
        /// <param name="Plage"></param>
        /// <param name="nombre"></param>
        /// <param name="Z"></param>
        /// <param name="ys2"></param>
        public static void FiltrePBANDE_FIR(float FREQ, float Plage, long nombre, List<PointF> Z, ref List<PointF> ys2)
        {
            // Same loop with the band-pass coefficients; processing again starts at index 2,
            // leaving ys2[0..1] as the caller set them.
            int abc;
                float sortie = 0;
                float Zp1 = 0;
                float Zp2 = 0;
                float Sp1 = 0;
                float Sp2 = 0;
                float Sp3 = 0;
                float Sp4 = 0;
                for (abc = CalculCoefficients(Filtres.FILTRE_FREQUENCE, 
                                               FREQ,
                                               Plage,
                                               tFILTRE.PASSE_BANDE);
                                   abc < nombre;
                                   abc++)
                    {
                        Application.DoEvents();
                        if (abc > 1)
                            Zp1 = (float)Z[abc - 1].Y;
                        else
                            Zp1 = 0; 
                        if (abc > 2)
                            Zp2 = (float)Z[abc - 2].Y;
                        else
                            Zp2 = 0;

                        if (abc > 3)
                            Sp1 = (float)ys2[abc - 1].Y;
                        else
                            Sp1 = 0;

                        if (abc > 4)
                            Sp2 = (float)ys2[abc - 2].Y;
                        else
                           Sp2=0;

                        if (abc > 5)
                            Sp3 = (float)ys2[abc - 3].Y;
                        else
                            Sp3 = 0;

                        if (abc > 6)
                            Sp4 = (float)ys2[abc - 4].Y;
                        else
                            Sp4 = 0;
                        // on recupere la valeur filtre dans le tableeau resultat
                        sortie = (float)((RIF_C.A0 * Z[abc].Y) +
                                            (RIF_C.A1 * Zp1) +
                                            (RIF_C.A2 * Zp2) +
                                            (RIF_C.B1 * Sp1) +
                                            (RIF_C.B2 * Sp2) +
                                            (RIF_C.B3 * Sp3) +
                                            (RIF_C.B4 * Sp4)
                                            );
                        // on depose le resultat ds la courbe
                        ys2[abc] = new PointF(ys2[abc].X, sortie); 
                }
        }
        /// <summary>
        /// Filtre recursif passe haut
        /// </summary>
        /// <param name="FREQ"></param>
        /// <param name="Plage"></param>
        /// <param name="nombre"></param>
        /// <param name="Z"></param>
        /// <param name="ys2"></param>
        public static void FiltreHAUT_FIR(float FREQ, float Plage, long nombre, List<PointF> Z, ref List<PointF> ys2)
        {
            // High-pass version. Processing starts at index 4, and only A0, A1 and B1 are
            // non-zero.
            int abc;
            float sortie = 0;
                float Zp1 = 0;
                float Zp2 = 0;
                float Sp1 = 0;
                float Sp2 = 0;
                float Sp3 = 0;
                float Sp4 = 0;
                for (abc = CalculCoefficients(Filtres.FILTRE_FREQUENCE, FREQ, Plage, tFILTRE.PASSE_HAUT);
                                     abc < nombre;
                                     abc++)
                    {
                        Application.DoEvents();
                        if (abc > 1)
                            Zp1 = (float)Z[abc - 1].Y;
                        else
                            Zp1 = 0;
                        if (abc > 2)
                            Zp2 = (float)Z[abc - 2].Y;
                        else
                            Zp2 = 0;

                        // With start index 4, the first step reads ys2[3] as y[n−1], a value this
                        // call never wrote, so the caller's initial ys2 content affects the first
                        // outputs.
                        if (abc > 3)
                            Sp1 = (float)ys2[abc - 1].Y;
                        else
                            Sp1 = 0;

                        if (abc > 4)
                            Sp2 = (float)ys2[abc - 2].Y;
                        else
                            Sp2 = 0;

                        if (abc > 5)
                            Sp3 = (float)ys2[abc - 3].Y;
                        else
                            Sp3 = 0;

                        if (abc > 6)
                            Sp4 = (float)ys2[abc - 4].Y;
                        else
                            Sp4 = 0;
                        // on recupere la valeur filtre dans le tableeau resultat
                        sortie = (float)((RIF_C.A0 * Z[abc].Y) +
                                            (RIF_C.A1 * Zp1) +
                                            (RIF_C.A2 * Zp2) +
                                            (RIF_C.B1 * Sp1) +
                                            (RIF_C.B2 * Sp2) +
                                            (RIF_C.B3 * Sp3) +
                                            (RIF_C.B4 * Sp4)
                                            );
                        // on depose le resultat ds la courbe
                        ys2[abc] = new PointF(ys2[abc].X, sortie); 
                }
        }
        /// <summary>
        /// Filtre recursif passe bas
        /// </summary>
        /// <param name="FREQ"></param>
        /// <param name="Plage"></param>
        /// <param name="nombre"></param>
        /// <param name="Z"></param>
        /// <param name="ys2"></param>
        public static void FiltreBAS_FIR(float FREQ, float Plage, long nombre, List<PointF> Z, ref List<PointF> ys2)
        {
            // Low-pass version. It starts at index 4 and uses all four feedback taps, so each
            // output depends on up to four earlier ys2 values. At index 4 only Sp1 = ys2[3] is
            // non-zero among them.
            int abc;
            float sortie = 0;
                float Zp1 = 0;
                float Zp2 = 0;
                float Sp1 = 0;
                float Sp2 = 0;
                float Sp3 = 0;
                float Sp4 = 0;
                for (abc = CalculCoefficients(Filtres.FILTRE_FREQUENCE, FREQ, Plage, tFILTRE.PASSE_BAS);
                                     abc < nombre;
                                     abc++)
                    {
                        Application.DoEvents();
                        if (abc > 1)
                            Zp1 = (float)Z[abc - 1].Y;
                        else
                            Zp1 = 0;
                        if (abc > 2)
                            Zp2 = (float)Z[abc - 2].Y;
                        else
                            Zp2 = 0;

                        if (abc > 3)
                            Sp1 = (float)ys2[abc - 1].Y;
                        else
                            Sp1 = 0;

                        if (abc > 4)
                            Sp2 = (float)ys2[abc - 2].Y;
                        else
                            Sp2 = 0;

                        if (abc > 5)
                            Sp3 = (float)ys2[abc - 3].Y;
                        else
                            Sp3 = 0;

                        if (abc > 6)
                            Sp4 = (float)ys2[abc - 4].Y;
                        else
                            Sp4 = 0;
                        // on recupere la valeur filtre dans le tableeau resultat
                        sortie = (float)((RIF_C.A0 * Z[abc].Y) +
                                    (RIF_C.A1 * Zp1) +
                                    (RIF_C.A2 * Zp2) +
                                    (RIF_C.B1 * Sp1) +
                                    (RIF_C.B2 * Sp2) +
                                    (RIF_C.B3 * Sp3) +
                                    (RIF_C.B4 * Sp4)
                                    );
                        // on depose le resultat ds la courbe
                        ys2[abc] = new PointF(ys2[abc].X, sortie); 
                }
        }

    }
}
