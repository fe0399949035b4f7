/*
 * Signal-generator panel: button-style radio buttons pick a waveform, and sliders, dialogs and a
 * combo set amplitude, offset, frequency range, duty cycle or a formula. Each recalculation goes
 * from MAJ_Affichage through DrawToBufferGene and RemplitAfficheTableau to one generator, which
 * fills SIGNAL with volts and SIGNAL_TMP with device codes; AfficheSignalGene then draws one
 * period in Picture1. Inputs are read back from the label texts, so the labels hold the settings.
 * Passes with Calcule true raise AvantStatusEvent before generating and ApresStatusEvent after
 * drawing. CtrlGenerateur_Load must run first: it allocates the drawing buffer and starts timer1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VisuControls;

namespace VisuControls
{
    public partial class CtrlGenerateurLong : UserControl
    {
        /// <summary>
        /// Raised by RemplitAfficheTableau just before the generator runs, and only in passes where
        /// Calcule is true (button clicks, slider release, formula entry, FncUpdate); timer ticks
        /// and slider drags never raise it.
        /// </summary>
        public event EventHandler<CustomEventArgs> AvantStatusEvent;
        /// <summary>
        /// Raised after the curve is drawn, when SIGNAL_TMP already holds the new codes, so a
        /// handler can call FuncRecupereTableau; the same Calcule condition applies as for
        /// AvantStatusEvent.
        /// </summary>
        public event EventHandler<CustomEventArgs> ApresStatusEvent;

        #region "Variables privees de la classe"

        /// <summary>
        /// Buffer context and buffer sized to Picture1, both created in CtrlGenerateur_Load; a draw
        /// attempted before that throws inside MAJ_Affichage, where the exception is swallowed.
        /// </summary>
        BufferedGraphicsContext contextGene;
        BufferedGraphics grafxGene;

        /// <summary>
        /// Display settings set in CtrlGenerateur_Load: black background, yellow curve, type_graph
        /// 1. DrawToBufferGene draws the 0 V axes when type_graph is above 0 and TensionMin is
        /// negative, and adds the grid only when type_graph is 2.
        /// </summary>
        private _TY_ECRAN ECRAN;
        public struct _TY_ECRAN
        {
            public Color couleur_ecran;
            public Color couleur_signal;
            public byte type_graph;
            public byte type_ligne;
        }
        
        /// <summary>
        /// Last sender handled by TypeSignal_CheckedChanged; a second call with the same sender
        /// returns at once, which stops the double run when OptSinus raises CheckedChanged and then
        /// Click for one user click.
        /// </summary>
        private object OldSender;

        /// <summary>
        /// Samples in volts of one period, replaced by each generator call; arrays are sized
        /// _NbPoints + 10 (12 for the zero and continuous forms) so the index _NbPoints written by
        /// the inclusive loops fits.
        /// </summary>
        public float[] SIGNAL = new float[0];
        /// <summary>
        /// _RESOL is the code span of the output and _VMAX the voltage span mapped onto it, applied
        /// as value * _RESOL / _VMAX in CalculeValeurExacte. TypeGenerateur sets both, while
        /// TensionMax and TensionMin also set _VMAX, so whichever setter runs last wins.
        /// </summary>
        private short _RESOL = 4096;// tension maximum /*le signal va de –VMAX à VMAX d'où le facteur 2 */
        private float _VMAX = 20;
                
        /// <summary>
        /// Device codes for the same samples, filled through the ref parameter of
        /// RemplitAfficheTableau. Generators write up to index _NbPoints, so _NbPoints must stay
        /// below 16000.
        /// </summary>
        public int[] SIGNAL_TMP = new int[16000];
        
        /// <summary>
        /// Frequency number and unit as shown by lblFreq, e.g. 1.5 and "KHz"; RemplitAfficheTableau
        /// refreshes both from the label on each pass.
        /// </summary>
        private float _ValFreq = 1;
        private string _UnitFreq = "Hz";

        /// <summary>
        /// Formula list shared by every instance. Its order matches txtFormule.Items index for
        /// index, which BtSupprimer_Click relies on, and the first four entries are treated as
        /// examples that cannot be deleted.
        /// </summary>
        public static string[] strFonctions = new string[4];

        /// <summary>
        /// Several names share a value: GTS2_SA0 equals GTI2_SA0 (10), GTS2_SA1 equals GTI2_SA1
        /// (11), and Analogique and Oscillo equal GTI2_G0 (0), so every switch case written for a
        /// GTI2 name also handles its twins.
        /// </summary>
        public enum eTypeInterfaceGenerateur
        {
            GTI2_G0 = 00,
            OrphyLAB = 01,
            GTI2_SA0 = 10,
            GTI2_SA1 = 11,
            GTS2_SA0 = 10,
            GTS2_SA1 = 11,
            // sortie analogique G0 du GTI2 (FirstPageGTI2 : Oscillo dans le concepteur, Analogique ensuite)
            Analogique = 00,
            Oscillo = 00
        }

        /// <summary>
        /// Codes des formes d'onde (_TYPE_SIGNAL), les mêmes que les case 0..8 de CtrlGenerateur.
        /// </summary>
        public enum eGene : byte
        {
            /// <summary>
            /// No member has code 7: TypeSignal accepts 7 without ticking a button, and
            /// RemplitAfficheTableau then leaves the point count at 0, drawing a flat line.
            /// </summary>
            ZERO = 0,       // signal nul
            COU = 1,        // continu
            SIN = 2,        // sinus
            ARC = 3,        // rampe / triangle à rapport cyclique
            REQ = 4,        // carré à rapport cyclique
            TRIANGLE = 5,
            FORMULE = 6,
            S8 = 8          // carré avec alternance variable
        }

        /// <summary>
        /// Assign TypeGenerateur before generating so _RESOL and _VMAX match the interface; until
        /// then they keep their field defaults 4096 and 20 while the interface reads as 0.
        /// </summary>
        eTypeInterfaceGenerateur _TYPE_INTERFACE;
        /// <summary>
        /// Holds an eGene code; RemplitAfficheTableau picks the generator from it.
        /// </summary>
        public byte _TYPE_SIGNAL = 0;
        /// <summary>
        /// Display voltage range used by CalculPointY and by the slider-to-volt formula; the
        /// defaults -10 to 10 give a span of 20, matching the initial _VMAX.
        /// </summary>
        private float _TensionMax = 10;
        private float _TensionMin = -10;

        private float _Amplitude;
        private float _Offset = 0;

        /// <summary>
        /// _FrequenceMax decides how many ranges the combo lists. _NbPointsDemande is the requested
        /// sample count; _NbPoints is reset to it before each generator call and then replaced by
        /// the count the generator returns.
        /// </summary>
        private float _FrequenceMax = 150000;
        private short _NbPoints = 1000;
        private short _NbPointsDemande = 1000;

        

        #endregion

        public CtrlGenerateurLong()
        {
            InitializeComponent();
            // Hands the three value labels to CtrlGenerateur.CadreValeurs once InitializeComponent
            // has created them.
            CtrlGenerateur.CadreValeurs(this.lblAmp, this.lblDec, this.lblFreq);
        }

        // Sous Mono, les enfants gardent leur place du concepteur (voir CtrlGenerateur.ScaleChildren).
        protected override bool ScaleChildren
        {
            get { return false; }
        }

        #region "Interface utilisateur du Generateur"

        [Category("Interface"),]
        public eTypeInterfaceGenerateur TypeGenerateur
        {
            get { return _TYPE_INTERFACE; }
            set
            {
                // Sets the code span and the voltage span of the output; e.g. OrphyLAB gives 4096
                // codes over 10 V, so 1 V is 409.6 codes. Values outside the four cases leave both
                // unchanged.
                _TYPE_INTERFACE = value;
                switch (_TYPE_INTERFACE)
                {
                    case eTypeInterfaceGenerateur.GTI2_G0:
                        _VMAX = 20; //VMAX centrée sur 0
                        _RESOL = 16384;
                        break;

                    case eTypeInterfaceGenerateur.OrphyLAB:
                        _VMAX = 10; //VMAX décallée de +5V
                        _RESOL = 4096;
                        break;

                    case eTypeInterfaceGenerateur.GTI2_SA0:
                        _RESOL = 255;
                        _VMAX = 5;
                        break;

                    case eTypeInterfaceGenerateur.GTI2_SA1:
                        _RESOL = 255;
                        _VMAX = 10;
                        break;
                }
            }
        }

        [Category("Interface"),]
        public byte TypeSignal
        {
            get { return _TYPE_SIGNAL; }
            set
            {
                // Only ticks the matching button. Only OptSinus is wired to CheckedChanged; the
                // other buttons react to Click, which setting Checked does not raise.
                _TYPE_SIGNAL = value;
                switch (_TYPE_SIGNAL)
                {
                    case 0:
                        OptZERO.Checked = true;
                        break;

                    case 1:
                        OptCC.Checked = true;
                        break;

                    case 2:
                        OptSinus.Checked = true;
                        break;

                    case 3:
                        OptTriangleRC.Checked = true;
                        break;

                    case 4:
                        OptCarreRC.Checked = true;
                        break;

                    case 5:
                        OptTriangle.Checked = true;
                        break;

                    case 6:
                        OptArbitraire.Checked = true;
                        break;

                    case 7:
                        break;

                    case 8: //Carré avec alternance variable
                        optCarre.Checked = true;
                        break;

                    default:
                        break;
                }
            }
        }

        [Category("Interface"),]
        public float Offset
        {
            get { return _Offset; }
            set
            {
                // Slider position is volts × 10 + 100, the inverse of the label formula in
                // SlideAmp_ValueChanged for the default -10..10 range: 2.5 V gives 125, and 125 ×
                // 20 / 200 − 10 = 2.5.
                _Offset = value;
                SlideDec.Value = (int)(_Offset * 10 + 100);
                lblDec.Text = _Offset.ToString() + " V";
            }
        }

        [Category("Interface"),]
        public float Amplitude
        {
            get { return _Amplitude; }
            set
            {
                // Same mapping as Offset: 5 V puts SlideAmp at 150. The label is written after the
                // slider, so it keeps the exact value.
                _Amplitude = value;
                SlideAmp.Value = (int)(_Amplitude * 10 + 100);
                lblAmp.Text = _Amplitude.ToString() + " V";
            }
        }

        [Category("Interface"),]
        public float ValFreq
        {
            get { return _ValFreq; }
        }

        [Category("Interface"),]
        public string UnitFreq
        {
            get { return _UnitFreq; }
        }

        [Category("Interface"),]
        public short NbPoints
        {
            // Reading gives the count of the last generated waveform, e.g. 999 after the S8 square
            // with 1000 requested; writing sets both the current and the requested counts.
            get { return _NbPoints; }
            set { _NbPoints = value; _NbPointsDemande = value; }
        }

        [Category("Interface"),]
        public float TensionMax
        {
            get { return _TensionMax; }
            set
            {
                // _VMAX follows the span, e.g. TensionMin 0 and TensionMax 10 give 10, overriding
                // what TypeGenerateur set.
                _TensionMax = value;
                _VMAX = _TensionMax - _TensionMin;
            }
        }

        [Category("Interface"),]
        public float TensionMin
        {
            get { return _TensionMin; }
            set
            {
                _TensionMin = value;
                _VMAX = _TensionMax - _TensionMin;
            }
        }

        [Category("Interface"),]
        public float FrequenceMax
        {
            get { return _FrequenceMax; }
            set
            {
                // Rebuilds the range list, and clearing Items leaves no selection. The two lower
                // ranges are always listed; e.g. 5000 adds the 2–20 kHz range, and only values
                // above 20000 add the fourth.
                _FrequenceMax = value;

                CmbGammeFreq.Items.Clear();
                CmbGammeFreq.Items.Add("0Hz à 200Hz");
                CmbGammeFreq.Items.Add("200Hz à 2KHz");
                if (FrequenceMax > 2000)
                {
                    CmbGammeFreq.Items.Add("2KHz à 20KHz");
                }
                if (FrequenceMax > 20000)
                {
                    CmbGammeFreq.Items.Add("20KHz à 150KHz");
                }
            }
        }

        [Category("Interface"),]
        public string Formule
        {
            get { return txtFormule.Text; }
            set { txtFormule.Text = value; }
        }

        [Category("Interface"),]
        public short Rapport
        {
            // Rounded here, whereas SlideRC_ValueChanged truncates for the label; e.g. 49.6 reads
            // as 50 but shows "49 %".
            get { return (short)System.Math.Round(SlideRC.Value, 0); }
            set
            {
                SlideRC.Value = value;
                lblRapport.Text = value.ToString() + " %";
            }
        }

        [Category("Interface"),]
        public string Frequence
        {
            // Raw label text such as "1.5 KHz"; RemplitAfficheTableau splits it into number and
            // unit.
            get { return lblFreq.Text; }
            set { lblFreq.Text = value; }
        }
        #endregion

        #region "Methodes de la Classe"
        public void FuncRecupereTableau(ref int[] TableauSource)
        {
            // Copies the first _NbPoints codes, that is, the count from the last generator call (2
            // for the zero signal), into the caller's array, which must be at least that long.
            for (int i=0; i <= _NbPoints - 1; i++)
            {
                TableauSource[i] = SIGNAL_TMP[i]; 
            }
        }

        /// <summary>
        /// Procedure appellée lors d'une mise à jour du signal par l'extérieur
        /// </summary>
        /// <remarks></remarks>
        public void FncUpdate(float amp, float off, float freq, string unit, short rapport, string Formule, byte forme)
        {
            // Each differing value is stored and flags a recalculation; the duty cycle is compared
            // with SlideRC rather than with a field.
            bool recalculconseille = false;
            if (this._Amplitude != amp) { this._Amplitude = amp; recalculconseille = true; }
            if (this._Offset != off) { this._Offset = off; recalculconseille = true; }
            if (this._ValFreq != freq) { this._ValFreq = freq; recalculconseille = true; }
            if (this._UnitFreq != unit) { this._UnitFreq = unit; recalculconseille = true; }
            if (this._TYPE_SIGNAL != forme) { this._TYPE_SIGNAL = forme; recalculconseille = true; }

            if (SlideRC.Value != rapport)
            {
                recalculconseille = true;
            }

            if ((recalculconseille == true))
            {
                // Amplitude and offset labels are written directly without moving their sliders;
                // the next pass reads these labels.
                lblAmp.Text = _Amplitude.ToString() + " V";
                lblDec.Text = _Offset.ToString() + " V";

                txtFormule.Text = Formule;

                // Values above 100 are ignored, leaving the slider and its label unchanged.
                if ((rapport <= 100))
                {
                    SlideRC.Value = rapport;
                    lblRapport.Text = rapport.ToString() + " %";
                }


                //chercher si la frequence appartient à une gamme
                // ---- calcul fréquence -----
                int freq_INTTMP = 0;
                int CMB_GAMMETMP = 0;

                // Gets the range index and the integer frequency in Hz; e.g. 1.5 with "KHz" gives
                // range 1 and 1500.
                CMB_GAMMETMP = ChercheCmbFREQ(ref freq_INTTMP);

                
                // An index beyond the listed ranges, e.g. 5000 Hz when FrequenceMax is 2000,
                // leaves lblFreq unchanged, so the next pass reads the old label and _ValFreq
                // reverts to it.
                if ((CMB_GAMMETMP >= 0) && (CMB_GAMMETMP < CmbGammeFreq.Items.Count))
                {
                    //les cmd list ne sont pas evenementielles a l'envoi
                    CmbGammeFreq.SelectedIndex = CMB_GAMMETMP;
                    // The SelectedIndex assignment just above raises SelectedIndexChanged when the
                    // index changes, which resets slider and label to the range defaults; these
                    // two lines then overwrite them. Ranges 0 and 1 keep the slider in hundredths
                    // of a hertz: 1500 Hz → 150000.
                    SlideFreq.Value = (CMB_GAMMETMP < 2) ? freq_INTTMP * 100 : freq_INTTMP;
                    lblFreq.Text = MiseEnFormeString(freq_INTTMP, "Hz");
                }


                object obj = null;

                // Setting OldSender to the control itself makes the handler call below run even
                // when the same button was the last one handled.
                OldSender = this;

                // Setting OptSinus.Checked already runs the handler through CheckedChanged. The
                // explicit call for that button then returns early because OldSender already
                // matches.
                switch (_TYPE_SIGNAL)
                {
                    case 0:
                        obj = OptZERO;
                        OptZERO.Checked = true;
                        break;

                    case 1:
                        obj = OptCC;
                        OptCC.Checked = true;
                        break;

                    case 2:
                        obj = OptSinus;
                        OptSinus.Checked = true;
                        break;

                    case 3:
                        obj = OptTriangleRC;
                        OptTriangleRC.Checked = true;
                        break;

                    case 4:
                        obj = OptCarreRC;
                        OptCarreRC.Checked = true;
                        break;

                    case 5:
                        obj = OptTriangle;
                        OptTriangle.Checked = true;
                        break;

                    case 6:
                        obj = OptArbitraire;
                        OptArbitraire.Checked = true;
                        break;

                    case 8:
                        obj = optCarre;
                        optCarre.Checked = true;
                        break;
                }
                // For code 7 or any unknown code obj stays null: the handler clears every button
                // highlight, matches no branch and still redraws. This call draws with events, and
                // the MAJ_Affichage below draws again.
                TypeSignal_CheckedChanged(obj, null);
            }

            // Runs even when nothing changed, in that case with Calcule false, so no events are
            // raised.
            MAJ_Affichage(recalculconseille);

        }

        /// <summary>
        /// Recherche de la situation dans la liste déroulante par rapport
        /// à la fréquence
        /// </summary>
        /// <param name="BACK1">valeur native de la frequence</param>
        /// <returns>Numero de gamme</returns>
        /// <remarks></remarks>
        public int ChercheCmbFREQ(ref int BACK1)
        {
            float temp = 1;

            // An empty or null unit is stored back as "Hz". Only "Hz" and "kHz" in any letter case
            // are recognised; any other unit keeps the factor 1.
            if (string.IsNullOrEmpty(_UnitFreq)) _UnitFreq = "Hz";
            switch (_UnitFreq.ToUpper())
            {
                case "HZ":
                    temp = 1;
                    break;

                case "KHZ":
                    temp = 1000;
                    break;
            }

            float VALFREQ; 

            VALFREQ = (_ValFreq * temp);

            // Each threshold sits 0.01 above a range limit, so a value on a limit falls in the
            // lower range: 200 Hz → 0, 2000 Hz → 1, 20000 Hz → 2, 150000 Hz → 3.
            if (VALFREQ < 200.01)
            {
                temp = 0; //0 Hz à 200Hz
            }
            else if (VALFREQ < 2000.01)
            {
                temp = 1; //200Hz à 2KHz
            }
            else if (VALFREQ < 20000.01)
            {
                temp = 2; //2KHz à 20KHz
            }
            else
            {
                temp = 3; //20KHz à 150KHz
            }

            // Fractions of a hertz are truncated: 199.7 Hz gives 199.
            BACK1 = (int)VALFREQ;
            return (int)temp;
        }

        public void FuncMAJ_Liste()
        {
            // Built-in examples written in x; they become the first four list entries unless the
            // config file replaces the whole list.
            strFonctions[0] = "4*sin(2*pi*x)*cos(40*pi*x)";
            strFonctions[1] = "3*cos(10*pi*x+sin(20*pi*x))+noise(1)";
            strFonctions[2] = "0.1*tan(pi*x)+noise(1)";
            strFonctions[3] = "2*ln(10*x+1)";

            // When the file exists, it replaces the array entirely, so the list then holds exactly
            // the file's lines.
            LireConfigGenerateur();

            // Items are added in array order, so each combo index equals its array index.
            this.txtFormule.Items.Clear();
            for (int i=0; i <= strFonctions.Length - 1; i++)
            {
                txtFormule.Items.Add(strFonctions[i]);
            }
        }

        private bool LireConfigGenerateur()
        {
            string ligne;
            int i;
            int compteur;
            // The file is GTI2Gene.cfg in the AlvaVio folder under the user's Personal folder.
            string strFichierConfig = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\GTI2Gene.cfg";
            
            // Two passes over the file: the first counts lines so the array can be sized, the
            // second reads them. A missing file returns false and leaves strFonctions as it was;
            // an empty file gives an empty list.
            if (System.IO.File.Exists(strFichierConfig))
            {
                compteur = 0;
                System.IO.StreamReader FicConfig = new System.IO.StreamReader(strFichierConfig);
                
                //premiere lecture
                while (!FicConfig.EndOfStream)
                {
                    ligne = FicConfig.ReadLine();
                    compteur += 1;
                }
                FicConfig.Close();
                

                // fichier config existant
                FicConfig = new System.IO.StreamReader(strFichierConfig);
                
                //dimension
                strFonctions = new string[compteur];
                for (i = 0; i <= compteur - 1; i++)
                {
                    ligne = FicConfig.ReadLine();
                    strFonctions[i] = ligne;
                }
                FicConfig.Close();
                
                return true;
            }
            return false; // erreur
        }

        private void SaveConfigGenerateur()
        {
            int i;
            string strFichierConfig = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\GTI2Gene.cfg";
            
            // Rewrites the whole file, one formula per line. The AlvaVio folder is created when
            // missing.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strFichierConfig));
            System.IO.StreamWriter FicConfig = new System.IO.StreamWriter(strFichierConfig);
            
            for (i = 0; i <= strFonctions.Length - 1; i++)
            {
                FicConfig.WriteLine(strFonctions[i]);
            }
                        
            FicConfig.Close();
            
        }

        private float MiseEnForme(string strvalue)
        {
            float valeur;
            string strNombre;
            // Label values are written with the current culture. The dot is turned into the
            // current decimal separator, e.g. "2.5 V" gives "2,5" under a comma culture.
            strNombre = strvalue.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            // Keeps the text before the first space; without a space IndexOf returns -1, Substring
            // throws, and the whole string is kept.
            try { strNombre = strNombre.Substring(0, strNombre.IndexOf(' ')); }
            catch { }

            try
            {
                // Text that cannot be parsed, such as an empty label, yields 0. No unit scaling
                // happens here: "1.5 KHz" gives 1.5.
                valeur = float.Parse(strNombre);
            }
            catch
            {
                valeur = 0;
            }
            return valeur;
        }

        private float MiseEnForme2(string strvalue)
        {
            float val;
            strvalue = strvalue.Replace('.', ',');
            
            val = float.Parse(strvalue);
            
            string strSuffixe = strvalue.Substring(strvalue.IndexOf(" "));
            
            if (strSuffixe.Substring(0) == "K")
            {
                val = val * 1000;
            }
            else if (strSuffixe.Substring(0) == "M")
            {
                val = val * 1000000;
            }
            else
            {
                val = val * 1;
            }
            return val;
        }

        public string MiseEnFormeString(float strvalue, string strUnit)
        {
            float valAff;
            //definition: ToUpper excute une comparaison insensible à la casse.

            if (strUnit.ToUpper() == "HZ")
            {
                string strUnitAff ;
                
                // Divides by 1000 once or twice and rounds to two decimals: 1500 → "1.5 KHz",
                // 2500000 → "2.5 MHz", 150 → "150 Hz", with the decimal separator of the current
                // culture. Any unit other than Hz is shown in volts.
                if (strvalue >= 1000)
                {
                    strvalue = (strvalue / 1000);
                    strUnitAff = " KHz";
                    if (strvalue >= 1000)
                    {
                        strvalue = strvalue / 1000;
                        strUnitAff = " MHz";
                    }
                    valAff = (float)System.Math.Round(strvalue, 2);
                    return valAff + strUnitAff;
                }
                else
                {
                    strUnitAff = " Hz";
                    valAff = (float)System.Math.Round(strvalue, 2);
                    return valAff + strUnitAff;
                }
            }
            else
            {
                valAff = (float)System.Math.Round(strvalue, 2);
                return valAff + " V";
            }
        }

        private void RemplitAfficheTableau(ref int[] Tableau, bool Calcule)
        {

            short NbreData = 0;
            float offset;
            float amplitude;
            float frequence;
            string unite_freq = "";

            int Rapport = 0;

            // All inputs come from the label texts, not from the sliders; e.g. "50 %" gives a duty
            // cycle of 50.
            amplitude = MiseEnForme(lblAmp.Text);
            offset = MiseEnForme(lblDec.Text);
            frequence = MiseEnForme(lblFreq.Text);

            Rapport = (int)MiseEnForme(lblRapport.Text);

            // The unit is the text after the first space; with no space IndexOf gives -1 and the
            // whole text is taken.
            try { unite_freq = lblFreq.Text.Substring(lblFreq.Text.IndexOf(' ') + 1); }
            catch { unite_freq = "Hz"; }


            // ces variables seront utilisees par les autres fonctions
            this._Offset = offset;
            // Because the fields are written back here, values pushed by FncUpdate or the property
            // setters last only as long as they match the labels.
            this._Amplitude = amplitude;
            this._ValFreq = frequence;
            this._UnitFreq = unite_freq;
            // AvantStatusEvent fires before SIGNAL and SIGNAL_TMP change.
            if (Calcule) { OnRaiseCustomEvent1(new CustomEventArgs("Did something")); }
            // Each generator starts from the requested point count.
            this._NbPoints = _NbPointsDemande;

            // Chooses the generator by eGene code; for 7 or an unknown code no case runs and
            // NbreData stays 0, which draws a flat line. No generator uses the frequency except to
            // return 0 when it is zero, so each draws one period over the same sample count.
            switch (this._TYPE_SIGNAL)
            {
                case (byte)eGene.ZERO:
                    NbreData = FncZERO(ref Tableau, offset, amplitude, frequence, unite_freq, 0);
                    break;
                case (byte)eGene.COU:
                    NbreData = FncCC(ref Tableau, offset, amplitude, frequence, unite_freq, 0);
                    break;
                case (byte)eGene.SIN:
                    NbreData = FncSinus(ref Tableau, offset, amplitude, frequence, unite_freq, 0);
                    break;
                case (byte)eGene.ARC:
                    NbreData = FncRampe(ref Tableau, offset, amplitude, frequence, unite_freq, Rapport, 0);
                    break;
                case (byte)eGene.REQ:
                    NbreData = FncCarre(ref Tableau, offset, amplitude, frequence, unite_freq, Rapport, 0);
                    break;
                case (byte)eGene.TRIANGLE:
                    NbreData = FncTriangle(ref Tableau, offset, amplitude, frequence, unite_freq, 0);
                    break;
                case (byte)eGene.FORMULE:
                    NbreData = FncFormule(ref Tableau, txtFormule.Text, offset, amplitude, frequence, unite_freq, 0);
                    break;
                case (byte)eGene.S8:
                    NbreData = FncCarre1(ref Tableau, offset, amplitude, frequence, unite_freq, 0);
                    break;
            }

            // The returned count replaces _NbPoints. The timer redraw and FuncRecupereTableau use
            // it; the next generator call starts again from _NbPointsDemande.
            this._NbPoints = (short)NbreData;

            // Draws the curve into the buffer; the caller renders it to the screen.
            AfficheSignalGene(NbreData);

            //Lancement de l'event après l'affichage SIGNAL_TMP est opérationnel.
            //Tableau est une vision par ref de SIGNAL_TMP
            if (Calcule) { OnRaiseCustomEvent2(new CustomEventArgs("Did something")); }

        }

        /// <summary>
        /// Remplit le tableau de mesures du 'Signal'
        /// avec rapport au VMAX
        /// </summary>
        /// <param name="xsinus">valeur a convertir</param>
        /// <param name="numGene">numero du generateur</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private int CalculeValeurExacte(float xsinus, byte numGene)
        {
            //debut calcul pour stockage (circuit)
            /* sur affichage GTI2-G0 VDIV 20V VMAX = 20V
             * Sur display GTI2-SA0 centrage à 2.5 Vdc VMAX correspond à 5V
             * Sur display GTI2-SA1 centrage à 5 Vdc VMAX correspond 10V
             * sur display OrphyLAB centrage à 5 Vdc VMAX correspond 10V
             * Sur AUTRES centrage à 0 Vdc VMAX correspond à 20V
             */

            xsinus = xsinus * _RESOL / _VMAX;
            // Volts are first scaled to codes. GTI2_G0 subtracts from mid-scale, so a higher
            // voltage gives a lower code: 16384 codes over 20 V, 5 V → 4096 → 8192 − 4096 = 4096.
            // OrphyLAB adds to mid-scale: 5 V → 2048 + 2048 = 4096, clamped to 4095. GTI2_SA0 is
            // not centred, so negative volts clamp to 0; GTI2_SA1 centres on 127, the integer half
            // of 255.
            switch (_TYPE_INTERFACE)
            {
                case eTypeInterfaceGenerateur.GTI2_G0: //max min
                    xsinus = _RESOL / 2 - xsinus;
                    if ((int)xsinus > 16383) xsinus = 16383;
                    // Anything below 1 becomes 0, including negative results; the int cast
                    // truncates toward zero.
                    if ((int)xsinus < 1) xsinus = 0;
                    break;

                case eTypeInterfaceGenerateur.OrphyLAB:
                    xsinus = _RESOL / 2 + xsinus;
                    if ((int)xsinus > 4095) xsinus = 4095;
                    if ((int)xsinus < 1) xsinus = 0;
                    break;

                case eTypeInterfaceGenerateur.GTI2_SA0:
                    if ((int)xsinus > 255) xsinus = 255;
                    if ((int)xsinus < 1) xsinus = 0;
                    break;

                case eTypeInterfaceGenerateur.GTI2_SA1:
                    xsinus = _RESOL / 2 + xsinus;
                    if ((int)xsinus > 255) xsinus = 255;
                    if ((int)xsinus < 1) xsinus = 0;
                    break;
            }
            //fin calcul 
            return (int)xsinus;
        }

        //===========================
        private short FncZERO(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq, byte numGene)
        {

            //Remplissage du tableau pour affichage à l'ecran
            SIGNAL = new float[12];
            // Three samples at 0 V; returning 2 makes AfficheSignalGene draw indices 0 to 2.
            for (short i=0; i <= 2; i++)
            {
                SIGNAL[i] = 0;
                Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
            }

            return 2;

        }

        private short FncCC(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq, byte numGene)
        {

            //Remplissage du tableau pour affichage à l'ecran
            SIGNAL = new float[12];
            // Eleven samples at the amplitude level; the offset is not added, so the continuous
            // output is set by amplitude alone.
            for (short i=0; i <= 10; i++)
            {
                SIGNAL[i] = amplitude;
                Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
            }

            return 10;

        }

        private short FncSinus(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq, byte numGene)
        {
            //pas de sinus pour 0Hz
            if (frequence == 0) return 0;
            SIGNAL = new float[_NbPoints + 10];

            //remplissage tableau pour affichage à l'ecran
            for (short i=0; i <= _NbPoints; i++)
            {
                // 6.28 rad over _NbPoints samples gives one period; e.g. 1000 points, amplitude 5,
                // offset 1: i = 250 → 5·sin(1.57) + 1 ≈ 6. The loop is inclusive, writing
                // _NbPoints + 1 samples.
                SIGNAL[i] = amplitude * (float)System.Math.Sin(6.28 * i / _NbPoints) + offset;
                Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
            }

            return _NbPoints;

        }

        private short FncRampe
            (ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq, int rapport, byte numGene)
        {

            int i;

            if (frequence == 0) return 0;

            SIGNAL = new float[_NbPoints + 10];

            // Rise length is the duty-cycle share of the points: 1000 points at 30 % → 300 rising,
            // 700 falling. The rise goes from offset − amplitude up to offset + amplitude. The
            // fall starts again at tempmont, rewriting that peak with the same value, and ends at
            // offset − amplitude at index _NbPoints.
            int tempmont = _NbPoints * rapport / 100;
            int tempdesc = _NbPoints - tempmont;

            if (tempmont > 0)
            {
                for (i=0; i <= tempmont; i++)
                {
                    SIGNAL[i] = (float)((2 * amplitude * i) / tempmont + offset - amplitude);
                    Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
                }
            }
            for (i=tempmont; i <= _NbPoints; i++)
            {
                SIGNAL[i] = (float)(amplitude - (2 * amplitude * (i - tempmont)) / tempdesc + offset);
                Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
            }

            return _NbPoints;

        }

        private short FncCarre
            (ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq, int rapport, byte numGene)
        {

            int i;
            if (frequence == 0) return 0;

            SIGNAL = new float[_NbPoints + 10];

            // High for indices below tempmont, low from tempmont to _NbPoints inclusive: 1000
            // points at 25 % → 250 high, 751 low.
            int tempmont = _NbPoints * rapport / 100;
            int tempdesc = _NbPoints - tempmont;

            if (tempmont > 0)
            {
                for (i=0; i <= tempmont - 1; i++)
                {
                    SIGNAL[i] = amplitude + offset;
                    Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
                }
            }
            for (i=tempmont; i <= _NbPoints; i++)
            {
                SIGNAL[i] = -amplitude + offset;
                Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
            }
            
            return _NbPoints;
        }

        private short FncCarre1
            (ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq, byte numGene)
        {
            int i;
            int tempmont ;
            int tempdesc ;
            
            if (frequence == 0) 
                return 0;
            if (_NbPoints<0)
                return 0;

            SIGNAL = new float[_NbPoints + 10];

            // Fixed 50 % square over indices 0 to _NbPoints − 1: 1000 points → 500 high, 500 low.
            // It returns _NbPoints − 1, so 999 points are drawn and copied by FuncRecupereTableau.
            tempmont = _NbPoints / 2;
            tempdesc = _NbPoints - tempmont;

            if (tempmont > 0)
            {
                for (i=0; i <= tempmont-1; i++)
                {
                    SIGNAL[i] = (amplitude + offset);
                    Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
                }
            }
            for (i=tempmont; i <= _NbPoints-1; i++)
            {
                SIGNAL[i] = -amplitude + offset;
                Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
            }
            return (short)(_NbPoints-1);
        }

        private short FncTriangle
            (ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq, byte numGene)
        {

            short i;
            int tempmont;
            int tempcc;
            int tempdesc;

            if (frequence == 0) return 0;

            SIGNAL = new float[_NbPoints + 10];

            // Quarter, half, quarter: with 1000 points, indices 0–250 rise from offset to offset +
            // amplitude, 250–750 fall to offset − amplitude, and 750–1000 climb back to offset.
            // Each segment rewrites the first index of the next one with the same value.
            tempmont = _NbPoints / 4;
            tempdesc = tempmont;
            tempcc = _NbPoints - tempdesc - tempmont;

            for (i=0; i <= tempmont; i++)
            {
                SIGNAL[i] = (float)(((amplitude) * i) / tempmont + offset);
                Tableau[i] = CalculeValeurExacte(SIGNAL[i], numGene);
            }
            for (i=0; i <= tempcc; i++)
            {
                SIGNAL[tempmont + i] = (float)((amplitude) - ((amplitude) * i) / tempmont + offset);
                Tableau[tempmont + i] = CalculeValeurExacte(SIGNAL[tempmont + i], numGene);
            }
            for (i=0; i <= tempmont; i++)
            {
                SIGNAL[tempcc + tempmont + i] = (float)((amplitude) * i) / tempmont + offset - (amplitude);
                Tableau[tempcc + tempmont + i] = CalculeValeurExacte(SIGNAL[tempcc + tempmont + i], numGene);
            }

            return _NbPoints;

        }

        private short FncFormule(ref int[] Tableau,  string strFormule, float offset, float amplitude, float frequence, string unite_freq, byte numGene)
        {
            //remplissage du tableau par rapport a la formule
            //ENTREE: la formule 

            short i;
            if (frequence == 0)
                return 0;

            SIGNAL = new float[_NbPoints + 10];

            // An empty formula gives _NbPoints + 1 zero samples.
            if (strFormule.Length == 0)
            {
                for (i=1; i <= _NbPoints + 1; i++)
                {
                    SIGNAL[i - 1] = 0;
                    Tableau[i - 1] = this.CalculeValeurExacte(SIGNAL[i - 1], numGene);
                }
            }
            else
            {
                // Every lowercase x in the text is renamed var1 before FormuleParser prepares it.
                string strFormuleNormee = strFormule.Replace("x", "var1");

                FormuleParser InterpreteFormule = new FormuleParser();
                InterpreteFormule.PrepareFormule(strFormuleNormee, 3);

                for (i=0; i <= _NbPoints-1; i++)
                {
                    // x covers one period from 0 to (_NbPoints − 1)/_NbPoints, e.g. 0.25 at i =
                    // 250 of 1000. The third value passed is 1 for the first sample and 0 after
                    // it. Results are taken as volts: amplitude and offset are not applied.
                    double valx = i / (((double)(_NbPoints)));
                    if (i == 0)
                    {
                        SIGNAL[i] = (float)InterpreteFormule.eval(new double[] { valx, 0, 1 });
                    }
                    else
                    {
                        SIGNAL[i] = (float)InterpreteFormule.eval(new double[] { valx, 0, 0 });
                    }
                    Tableau[i] = this.CalculeValeurExacte(SIGNAL[i], numGene);
                }
            }
            return _NbPoints;
        }
        #endregion

        #region "Methodes trate du graphique"

        private void MAJ_Affichage(bool interrupt)
        {
            try
            {
                // The interrupt flag is passed on as Calcule. Any exception, including a null
                // buffer before CtrlGenerateur_Load, is swallowed and nothing is drawn.
                DrawToBufferGene(grafxGene.Graphics, interrupt);
                using (System.Drawing.Graphics ecran = System.Drawing.Graphics.FromHwnd(Picture1.Handle))
                    grafxGene.Render(ecran);
            }
            catch { }
        }

        private int CalculPointY(float y)
        {
            // Pixels per volt = height / voltage range. With TensionMin negative, 0 V sits at
            // mid-height; otherwise it sits at the bottom edge. E.g. height 71, range −10..10 V, 5
            // V → 17.75 px → 35.5 − 17.75 → row 17. Results are kept within rows 0 to height − 4.
            y *= (Picture1.Height) / (_TensionMax - _TensionMin);

            int j;
            if (_TensionMin < 0)
            {
                j = (int)(Picture1.Height / 2f - y);
            }
            else
            {
                j = (int)(Picture1.Height - y);
            }

            //controle si c'est hors champ
            if ((j > (Picture1.Height - 4))) j = Picture1.Height - 4;
            if ((j < 0)) j = 0;

            return j;
        }

        private void DrawToBufferGene(System.Drawing.Graphics g, bool Calcule)
        {
            short i;
            short posY;
            short posX;
            int totalH = Picture1.Height;
            int totalW = Picture1.Width;

            // The buffer is cleared to the background, then grid and axes are drawn, then
            // RemplitAfficheTableau regenerates the curve and draws it on top.
            g.Clear(ECRAN.couleur_ecran);
            g.FillRectangle(new SolidBrush(ECRAN.couleur_ecran), Picture1.Left, Picture1.Top, Picture1.Width, Picture1.Height);

            Color clCouleur1;
            Color clCouleur2;
            // Lighter grid and axis colours on a black background, darker ones on any other.
            if ((ECRAN.couleur_ecran == Color.Black))
            {
                clCouleur1 = Color.White;
                clCouleur2 = Color.LightGray;
            }
            else
            {
                clCouleur1 = Color.Black;
                clCouleur2 = Color.Gray;
            }

            //---------TRAME
            if ((ECRAN.type_graph == 2))
            {
                // Ten vertical lines at tenths of the width, the last on the right edge, and
                // twenty horizontal lines.
                for (i=1; i <= (10); i++)
                {
                    Pen PenR = new Pen(clCouleur2, 1);
                    posX = (short)(((float)i) * totalW / 10);
                    g.DrawLine(PenR, posX, 0, posX, totalH);
                    PenR.Dispose();
                }
                for (i=1; i <= 20; i++)
                {
                    Pen PenH = new Pen(clCouleur2, 1);
                    posY = (short)(((float)i) * totalH / 20);
                    g.DrawLine(PenH, 0, posY, totalW, posY);
                    PenH.Dispose();
                }
            }//FIN TRAME POINTILLEE

            //---------REPERE (AXE 0V)
            if (ECRAN.type_graph > 0 && _TensionMin < 0)
            {
                posY = (short)(totalH / 2.0);
                posX = (short)(totalW / 2.0);
                Pen PenR = new Pen(clCouleur1, 1) ;
                g.DrawLine(PenR, 0, posY, totalW, posY);
                g.DrawLine(PenR, posX, 0, posX, totalH);
                PenR.Dispose();
            }//FIN REPERE

            if (ECRAN.type_graph >= 1)
            {
                posY = (short)(totalH / 2.0 - 1.0);
                posX = (short)(totalH / 2.0 + 1.0);
            }
            // Regenerating on every draw keeps the curve in step with the label texts.
            RemplitAfficheTableau(ref SIGNAL_TMP, Calcule);
        }

        private void AfficheSignalGene(short NbreData)
        {
            int i, j;

            System.Drawing.Pen PenSignal = new Pen(ECRAN.couleur_signal);
            // A count of zero, e.g. for a 0 Hz waveform, draws only a line at mid-height or along
            // the bottom edge.
            if (NbreData == 0)
            {
                //pas d'affichage sauf ligne continue
                if (this._TensionMin < 0)
                    grafxGene.Graphics.DrawLine(PenSignal, 0, Picture1.Height / 2, Picture1.Width, Picture1.Height / 2);
                else
                    grafxGene.Graphics.DrawLine(PenSignal, 0, Picture1.Height, Picture1.Width, Picture1.Height);
            }
            else
            {
                if (NbreData > 0)
                {
                    //Traces sur control Picture
                    System.Drawing.Point[] VSommet = new Point[NbreData + 2];
                    //Tous les points du Signal
                    VSommet[0] = new Point(0, CalculPointY(SIGNAL[0]));
                    // Points 0 and 1 both take sample 0 at x = 0; sample i then sits at x =
                    // i·width/j, e.g. i = 500 of 1000 on width 80 → 40. Negative counts draw
                    // nothing, and a count larger than SIGNAL is cut to its last index.
                    j = NbreData;

                    if (j > SIGNAL.Length)
                        j = SIGNAL.Length - 1;
                    try
                    {
                        for (i = 0; i <= j; i++)
                        {
                            VSommet[i + 1] = new Point((i * (Picture1.Width)) / j, CalculPointY(SIGNAL[i]));
                        }
                    }
                    catch
                    {
                    }

                    grafxGene.Graphics.DrawLines(PenSignal, VSommet);
                }
            }
            PenSignal.Dispose();
        }
        #endregion


        #region "Evenements du UserControl"
       
        private void CtrlGenerateur_Load(object sender, EventArgs e)
        {
            // The buffer is sized to Picture1; grafxGene must exist before any MAJ_Affichage or
            // timer tick can draw.
            contextGene = BufferedGraphicsManager.Current;
            contextGene.MaximumBuffer = new Size(Picture1.Width + 1, Picture1.Height + 1);
            grafxGene = contextGene.Allocate(Picture1.CreateGraphics(), new Rectangle(0, 0, Picture1.Width, Picture1.Height));

            grafxGene.Render(Graphics.FromHwnd(Picture1.Handle)); 
            
            _TYPE_SIGNAL = (byte)eGene.ZERO;

            ECRAN.type_graph = 1;
            ECRAN.couleur_ecran = Color.Black;
            ECRAN.couleur_signal = Color.Yellow;

            // Slider positions use the volts × 10 + 100 mapping (150 ↔ 5 V, 100 ↔ 0 V), but the
            // label lines below are written last and show the field values.
            SlideAmp.Value = 150;
            SlideDec.Value = 100;

            // Fills the range list only when none is selected yet. Choosing index 1 raises
            // SelectedIndexChanged, which sets the slider to 1000 Hz and draws with events, before
            // lblFreq is overwritten from _ValFreq and _UnitFreq below.
            if (CmbGammeFreq.SelectedIndex < 0)
            {
                CmbGammeFreq.Items.Clear();
                CmbGammeFreq.Items.Add("0Hz à 200Hz");
                CmbGammeFreq.Items.Add("200Hz à 2KHz");
                if (FrequenceMax > 2000)
                {
                    CmbGammeFreq.Items.Add("2KHz à 20KHz");
                }
                if (FrequenceMax > 20000)
                {
                    CmbGammeFreq.Items.Add("20KHz à 150KHz");
                }
                CmbGammeFreq.SelectedIndex = 1;
            }

            lblAmp.Text = (System.Math.Round(_Amplitude, 2)).ToString() + " V";
            lblDec.Text = (System.Math.Round(_Offset, 2)).ToString() + " V";
            lblFreq.Text = (System.Math.Round(_ValFreq, 2)).ToString() + " " + _UnitFreq;

            // Loads the formula list, from the config file when it exists.
            FuncMAJ_Liste();

            GrpFormule.Visible = false;
            GrpRapport.Visible = false;

            // Starts the periodic redraws; the designer sets the interval to 1000 ms.
            timer1.Enabled = true;
         }

        /// <summary>
        /// recalcul et redessinne le signal
        /// </summary>
        /// <remarks></remarks>
        private void timer1_Tick(System.Object sender, EventArgs e)
        {
            //Gestions du signal
            DrawToBufferGene(grafxGene.Graphics, false);
            // DrawToBufferGene has already generated and drawn the curve with Calcule false, so no
            // events fire; this draws it again from _NbPoints, the count just returned. Unlike
            // MAJ_Affichage, nothing here catches exceptions.
            AfficheSignalGene(_NbPoints);

            //refraichissement
            using (System.Drawing.Graphics ecran = System.Drawing.Graphics.FromHwnd(Picture1.Handle))
                grafxGene.Render(ecran);
        }

        /// <summary>
        /// Modification du type de signal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void TypeSignal_CheckedChanged(object sender, System.EventArgs e)
        {
            if ((OldSender == sender)) return;

            OldSender = sender;

            // All highlights are cleared first, so only the chosen button ends up with
            // UseVisualStyleBackColor true while the others keep their own BackColor.
            OptZERO.UseVisualStyleBackColor = false;
            OptSinus.UseVisualStyleBackColor = false;
            optCarre.UseVisualStyleBackColor = false;
            OptTriangle.UseVisualStyleBackColor = false;

            OptCC.UseVisualStyleBackColor = false;
            OptCarreRC.UseVisualStyleBackColor = false;
            OptTriangleRC.UseVisualStyleBackColor = false;

            OptArbitraire.UseVisualStyleBackColor = false;

            // Each branch sets _TYPE_SIGNAL and enables only the inputs the waveform uses: the
            // zero signal uses none, the continuous level only amplitude, the formula only
            // frequency plus the formula box, and the two duty-cycle forms show the duty-cycle
            // group.
            if ((sender == OptZERO))
            {
                _TYPE_SIGNAL = (byte)eGene.ZERO;

                OptZERO.UseVisualStyleBackColor = true;

                SlideAmp.Enabled = false;
                lblAmp.Enabled = false;
                lbl0.Enabled = false;
                BtAmp.Enabled = false;

                SlideDec.Enabled = false;
                lblDec.Enabled = false;
                lbl1.Enabled = false;
                BtDec.Enabled = false;

                SlideFreq.Enabled = false;
                lblFreq.Enabled = false;
                lbl2.Enabled = false;
                BtFreq.Enabled = false;

                GrpFormule.Visible = false;
                GrpRapport.Visible = false;

            }
            else if ((sender == OptSinus))
            {
                _TYPE_SIGNAL = (byte)eGene.SIN;

                OptSinus.UseVisualStyleBackColor = true;

                SlideAmp.Enabled = true;
                lblAmp.Enabled = true;
                lbl0.Enabled = true;
                BtAmp.Enabled = true;

                SlideDec.Enabled = true;
                lblDec.Enabled = true;
                lbl1.Enabled = true;
                BtDec.Enabled = true;

                SlideFreq.Enabled = true;
                 lblFreq.Enabled = true;
                lbl2.Enabled = true;
                BtFreq.Enabled = true;

                GrpFormule.Visible = false;
                GrpRapport.Visible = false;
            }
            else if ((sender == OptCC))
            {
                _TYPE_SIGNAL = (byte)eGene.COU;

                OptCC.UseVisualStyleBackColor = true;

                SlideAmp.Enabled = true;
                lblAmp.Enabled = true;
                lbl0.Enabled = true;
                BtAmp.Enabled = true;

                SlideDec.Enabled = false;
                lblDec.Enabled = false;
                lbl1.Enabled = false;
                BtDec.Enabled = false;

                SlideFreq.Enabled = false;
                lblFreq.Enabled = false;
                lbl2.Enabled = false;
                BtFreq.Enabled = false;

                GrpFormule.Visible = false;
                GrpRapport.Visible = false;
                
            }
            else if ((sender == optCarre))
            {
                // optCarre selects the fixed 50 % square (code 8, FncCarre1), not the duty-cycle
                // square.
                _TYPE_SIGNAL = (byte)eGene.S8;

                optCarre.UseVisualStyleBackColor = true;

                SlideAmp.Enabled = true;
                lblAmp.Enabled = true;
                lbl0.Enabled = true;
                BtAmp.Enabled = true;

                SlideDec.Enabled = true;
                lblDec.Enabled = true;
                lbl1.Enabled = true;
                BtDec.Enabled = true;

                SlideFreq.Enabled = true;
                lblFreq.Enabled = true;
                lbl2.Enabled = true;
                BtFreq.Enabled = true;

                GrpFormule.Visible = false;
                GrpRapport.Visible = false;
                
            }
            else if ((sender == OptCarreRC))
            {
                _TYPE_SIGNAL = (byte)eGene.REQ;

                OptCarreRC.UseVisualStyleBackColor = true;

                SlideAmp.Enabled = true;
                lblAmp.Enabled = true;
                lbl0.Enabled = true;
                BtAmp.Enabled = true;

                SlideDec.Enabled = true;
                lblDec.Enabled = true;
                lbl1.Enabled = true;
                BtDec.Enabled = true;

                SlideFreq.Enabled = true;
                lblFreq.Enabled = true;
                lbl2.Enabled = true;
                BtFreq.Enabled = true;

                GrpFormule.Visible = false;
                GrpRapport.Visible = true;

            }
            else if ((sender == OptTriangle))
            {
                _TYPE_SIGNAL = (byte)eGene.TRIANGLE;

                OptTriangle.UseVisualStyleBackColor = true;

                SlideAmp.Enabled = true;
                lblAmp.Enabled = true;
                lbl0.Enabled = true;
                BtAmp.Enabled = true;

                SlideDec.Enabled = true;
                lblDec.Enabled = true;
                lbl1.Enabled = true;
                BtDec.Enabled = true;

                SlideFreq.Enabled = true;
                lblFreq.Enabled = true;
                lbl2.Enabled = true;
                BtFreq.Enabled = true;

                GrpFormule.Visible = false;
                GrpRapport.Visible = false;
            }
            else if ((sender == OptTriangleRC))
            {
                _TYPE_SIGNAL = (byte)eGene.ARC;

                OptTriangleRC.UseVisualStyleBackColor = true;

                SlideAmp.Enabled = true;
                lblAmp.Enabled = true;
                lbl0.Enabled = true;
                BtAmp.Enabled = true;

                SlideDec.Enabled = true;
                lblDec.Enabled = true;
                lbl1.Enabled = true;
                BtDec.Enabled = true;

                SlideFreq.Enabled = true;
                lblFreq.Enabled = true;
                lbl2.Enabled = true;
                BtFreq.Enabled = true;

                GrpFormule.Visible = false;
                GrpRapport.Visible = true;

            }
            else if ((sender == OptArbitraire))
            {
                _TYPE_SIGNAL = (byte)eGene.FORMULE;

                OptArbitraire.UseVisualStyleBackColor = true;

                SlideAmp.Enabled = false;
                lblAmp.Enabled = false;
                lbl0.Enabled = false;
                BtAmp.Enabled = false;

                SlideDec.Enabled = false;
                lblDec.Enabled = false;
                lbl1.Enabled = false;
                BtDec.Enabled = false;

                SlideFreq.Enabled = true;
                lblFreq.Enabled = true;
                lbl2.Enabled = true;
                BtFreq.Enabled = true;

                GrpFormule.Visible = true;
                GrpRapport.Visible = false;
            }

            // Redraws with Calcule true, so choosing a waveform raises both events.
            MAJ_Affichage(true);
        }

        private void SlideAmp_ValueChanged(object sender, System.EventArgs e)
        {
            // Shared by SlideAmp and SlideDec: volts = position × _VMAX / 200 + _TensionMin,
            // rounded to 0.01; with −10..10, position 150 → 5 V.
            if ((sender == SlideAmp))
                lblAmp.Text = (System.Math.Round((SlideAmp.Value) * _VMAX / 200f + _TensionMin, 2)).ToString() + " V";
            else if ((sender == SlideDec))
                lblDec.Text = (System.Math.Round((SlideDec.Value) * _VMAX / 200f + _TensionMin, 2)).ToString() + " V";

            // Calcule false, so dragging only redraws; SlideAmp_MouseUp raises the events on
            // release.
            MAJ_Affichage(false);
        }

        private void SlideFeq_ValueChanged(System.Object sender, EventArgs e)
        {
            float val = SlideFreq.Value;

            // Ranges 0 and 1 keep the slider in hundredths of a hertz, ranges 2 and 3 in hertz.
            if ((CmbGammeFreq.SelectedIndex < 2))
                val = val / 100;

            // Snaps to a step that grows with the value: range 0 whole hertz (123.45 → 123); range
            // 1 tens up to 1000 Hz, else hundreds (1234.56 → 1200); range 2 hundreds up to 10 kHz,
            // else thousands (15500 → 15000); range 3 thousands up to 100 kHz, else ten-thousands
            // (123456 → 120000).
            switch (CmbGammeFreq.SelectedIndex)
            {
                case 3:
                    if ((val <= 100000))
                    {
                        val = (int)((val) / 1000) * 1000;
                    }
                    else
                    {
                        val = (int)((val) / 10000) * 10000;
                    }
                    break;

                case 2:
                    if ((val <= 10000))
                    {
                        val = (int)(val / 100) * 100;
                    }
                    else
                    {
                        val = (int)((val) / 1000) * 1000;
                    }
                    break;

                case 1:
                    if ((val <= 1000))
                    {
                        val = (int)(val / 10) * 10;
                    }
                    else
                    {
                        val = (int)(val / 100) * 100;
                    }
                    break;

                case 0:
                    val = (int)(val);
                    break;
            }
            val = (float)System.Math.Round(val, 1);
            lblFreq.Text = MiseEnFormeString(val, "Hz");
            MAJ_Affichage(false);
        }

        private void SlideRC_ValueChanged(object sender, System.EventArgs e)
        {
            lblRapport.Text = ((int)SlideRC.Value).ToString() + " %";
            MAJ_Affichage(false);
        }

        private void Bt50pc_Click(object sender, EventArgs e)
        {
            SlideRC.Value = 50;
            lblRapport.Text = "50 %";
            // Calcule true: the reset counts as a finished change and raises both events.
            MAJ_Affichage(true);
        }

        private void txtFormule_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter recalculates with events; timer ticks still redraw from the typed text,
            // without events.
            if ((e.KeyChar == '\r'))
            {
                MAJ_Affichage(true);
            }
        }

        private void txtFormule_SelectedIndexChanged(object sender, EventArgs e)
        {
            MAJ_Affichage(true);
        }

        private void CmbGammeFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each range sets the slider limits and a starting value: range 0 is 0–220 Hz starting
            // at 100 Hz, range 1 is 180–2200 Hz at 1000 Hz (both in hundredths), range 2 is
            // 1800–22000 Hz at 10 kHz, range 3 is 18–160 kHz at 100 kHz. With no selection (index
            // −1), the slider keeps its limits and its value is read as hundredths.
            SlideFreq.Minimum = 0;
            switch (CmbGammeFreq.SelectedIndex)
            {
                case 0:
                    SlideFreq.Maximum = 22000;
                    SlideFreq.Minimum = 0;
                    SlideFreq.Value = 10000;
                    break;
                case 1:
                    SlideFreq.Maximum = 220000;
                    SlideFreq.Minimum = 18000;
                    SlideFreq.Value = 100000;
                    break;

                case 2:
                    SlideFreq.Maximum = 22000;
                    SlideFreq.Minimum = 1800;
                    SlideFreq.Value = 10000;
                    break;

                case 3:
                    SlideFreq.Maximum = 160000;
                    SlideFreq.Minimum = 18000;
                    SlideFreq.Value = 100000;
                    break;
            }
            
            float val = SlideFreq.Value;
            if ((CmbGammeFreq.SelectedIndex < 2)) val = val / 100;

            lblFreq.Text = MiseEnFormeString(val, "Hz");
            MAJ_Affichage(true);

        }

        private void BtAmp_Click(object sender, EventArgs e)
        {
            float val;
            float val1 = 0;
            byte type = 0;
            FrmGeneSaisie newFrmGeneSaisie = new FrmGeneSaisie();

            // One handler serves the three small buttons. The type code (1 amplitude, 0 offset, 2
            // frequency) and the current range index go to FrmGeneSaisie.ShowD, which can change
            // the range through val1. A result of 1E9 or more ends the handler with nothing
            // changed.
            if ((sender == BtAmp)) type = 1;
            else if ((sender == BtDec)) type = 0;
            else if ((sender == BtFreq)) type = 2;

            val1 = CmbGammeFreq.SelectedIndex;
           
            val = newFrmGeneSaisie.ShowD(type, _TensionMax, _TensionMin, _FrequenceMax, ref val1);
            if (val >= 1E+09f) return;

            float valAff = (float)System.Math.Round(val, 2);

            if ((sender == BtAmp))
            {
                // E.g. 3.2 V puts the slider at 132 under the volts × 10 + 100 mapping.
                SlideAmp.Value = (int)(val * 10 + 100);
                lblAmp.Text = valAff.ToString() + " V";
            }
            else if ((sender == BtDec))
            {
                SlideDec.Value = (int)(val * 10 + 100);
                lblDec.Text = valAff.ToString() + " V";
            }
            else
            {
                // Assigning the range raises SelectedIndexChanged when it changes, resetting
                // slider and label; the next two lines overwrite them, e.g. 150 in range 0 →
                // slider 15000 and "150 Hz".
                CmbGammeFreq.SelectedIndex = (int)val1;

                SlideFreq.Value = ((int)val1 < 2) ? val * 100 : val;
                lblFreq.Text = MiseEnFormeString(valAff, "Hz");
            }

            MAJ_Affichage(true);
        }

        private void BtEnregistrer_Click(object sender, EventArgs e)
        {
            // Empty text or a case-insensitive duplicate leaves the list unchanged; otherwise the
            // formula is appended to both the array and the combo, keeping their indices aligned,
            // and the file is rewritten.
            if ((txtFormule.Text.Length == 0)) return;

            short i;
            for (i=0; i <= strFonctions.Length - 1; i++)
            {
                if (strFonctions[i].ToUpper() == txtFormule.Text.ToUpper())
                {
                    return;
                }
            }

            i = (short)strFonctions.Length;
            Array.Resize(ref strFonctions, i+1 );
            strFonctions[i] = txtFormule.Text;

            txtFormule.Items.Add(txtFormule.Text);
            SaveConfigGenerateur();
        }

        private void BtSupprimer_Click(object sender, EventArgs e)
        {
            if ((txtFormule.Text.Length == 0)) return;

            MessageBoxButtons Style = MessageBoxButtons.YesNo;
            MessageBoxIcon Icone1 = System.Windows.Forms.MessageBoxIcon.Exclamation;

            for (int i = 0; i <= strFonctions.Length - 1; i++)
            {
                if (strFonctions[i].ToUpper() == txtFormule.Text.ToUpper())
                {
                    // Indices 0 to 3 hold the examples and cannot be deleted.
                    if ((i <= 3))
                    {
                        MessageBox.Show("Formules d'exemple.\nIl est impossible de supprimer cet élément", "Formule d'exemple...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        if ((MessageBox.Show("Voulez vous supprimer cette fonction de la liste :" + ("\n\n" + txtFormule.Text), "Suppression",
                                             Style, Icone1) == System.Windows.Forms.DialogResult.Yes))
                        {
                            // After the combo item is removed, the array is rebuilt from the
                            // remaining items, one entry shorter, so both lists stay aligned
                            // before the file is rewritten.
                            txtFormule.Items.RemoveAt(i);
                            int j = strFonctions.Length-1;
                            strFonctions = new string[j];
                            for (i = 0; i <= j-1; i++)
                            {
                                strFonctions[i] = txtFormule.Items[i].ToString();
                            }
                            SaveConfigGenerateur();
                        }
                    }
                }
            }
        }
        #endregion

        #region "Evenements du Programme"

        protected virtual void OnRaiseCustomEvent1(CustomEventArgs e)
        {
            // The handler is copied first, so an unsubscribe between the test and the call cannot
            // leave it null; the current time is appended to the message.
            EventHandler<CustomEventArgs> handler = AvantStatusEvent;
            if (handler != null)
            {
                e.Message += String.Format(" at {0}", DateTime.Now.ToString());
                handler(this, e);
            }
        }

        protected virtual void OnRaiseCustomEvent2(CustomEventArgs e)
        {
            // Same pattern as OnRaiseCustomEvent1, for the event raised after drawing.
            EventHandler<CustomEventArgs> handler = ApresStatusEvent;
            if (handler != null)
            {
                e.Message += String.Format(" at {0}", DateTime.Now.ToString());
                handler(this, e);
            }
        }

        private void SlideAmp_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shared by all four sliders: releasing the mouse reruns the calculation with Calcule
            // true, so hosts get both events once per adjustment.
            MAJ_Affichage(true);
        }

        private void txtFormule_MouseDown(object sender, MouseEventArgs e)
        {
            //si il n'y a pas le clavier mais une tablette il convient de la lancer.
            ClsGlobal.TabletteEvent(sender, e, this.BtAide, true);
            // Each press in the formula box recalculates with both events raised.
            MAJ_Affichage(true);
        }
        #endregion
    }
}
