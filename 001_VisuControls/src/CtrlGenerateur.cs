/*
 * Lets the user pick a waveform shape, amplitude, offset, frequency range and duty cycle, turns
 * them into one period of output codes for the chosen interface, and draws a preview. Every redraw
 * runs MAJ_Affichage, then DrawToBufferGene, then RemplitAfficheTableau. That last method parses
 * the value labels, runs the generator for _TYPE_SIGNAL into SIGNAL (volts) and SIGNAL_TMP
 * (codes), and plots SIGNAL into the grafxGene buffer, so handlers change settings by writing
 * label text. FncUpdate pushes outside values while _BREAK holds back handler redraws. A
 * one-second timer repaints once Load has made the buffer, and formulas persist in a static list
 * saved to a file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
    using System.IO;

namespace VisuControls
{
    public partial class CtrlGenerateur : UserControl
    {
    /// <summary>
    /// Shared by every instance. FuncMAJ_Liste fills it with four example formulas, the config file
    /// may replace it, and the save and delete buttons resize it. The formula combo is filled in
    /// the same order, and the delete handler relies on that to use one index for both.
    /// </summary>
    public static string[] strFonctions = new string[4];

        /// <summary>
        /// Display settings for the preview: background and curve colors, and type_graph, which
        /// decides what DrawToBufferGene draws behind the curve (the grid only at 2, the axis cross
        /// from 1 up).
        /// </summary>
        public struct _TY_ECRAN
        {
            public Color couleur_ecran ;
            public Color couleur_signal;
            public byte type_graph;
            public byte type_ligne;
        }
        /// <summary>
        /// Load sets a black background, a yellow curve and type_graph 1, so by default no grid is
        /// drawn.
        /// </summary>
        _TY_ECRAN ECRAN;
        /// <summary>
        /// Volts for each point of the last computed table. Each generator allocates a new array
        /// (NbPoints + 10 entries, or 12 for the zero and DC shapes), and AfficheSignalGene plots
        /// it.
        /// </summary>
        public float[] SIGNAL=new float[0];

        /// <summary>
        /// Selected hardware target; with _RESOL and _VMAX it decides how CalculeValeurExacte turns
        /// volts into codes.
        /// </summary>
        private       eTypeInterfaceGenerateur _TYPE_INTERFACE;
       [Category("Interface")]
        public       eTypeInterfaceGenerateur TypeGenerateur {
            get{return this._TYPE_INTERFACE;}
            // Each known interface sets the volt span _VMAX and the code count _RESOL; any other
            // value keeps the previous pair. TensionMax and TensionMin also write _VMAX, so
            // whichever is set last wins. Names that share a value in the enum, such as GTS2_SA0
            // and INTERFACE4 with GTI2_SA0, take the same branch.
            set { 
                _TYPE_INTERFACE =value ;
                if (this._TYPE_INTERFACE  == eTypeInterfaceGenerateur.GTI2_G0)
                {
                    this._VMAX = 20;
                    this._RESOL = 16384;
                }
                else if (this._TYPE_INTERFACE  == eTypeInterfaceGenerateur.OrphyLAB )
                {
                    this._VMAX = 10;
                    this._RESOL = 4096;
                }
                else if (this._TYPE_INTERFACE  == eTypeInterfaceGenerateur.GTI2_SA0)
                {
                    this._RESOL = 255;
                    this._VMAX = 5;
                }
                else if (this._TYPE_INTERFACE  == eTypeInterfaceGenerateur.GTI2_SA1)
                {
                    this._RESOL = 255;
                    this._VMAX = 10;
                }

             }
        }

        /// <summary>
        /// Shape code: 0 zero, 1 DC, 2 sine, 3 ramp with duty cycle, 4 square with duty cycle, 5
        /// triangle, 6 formula, 8 fixed 50 % square. RemplitAfficheTableau dispatches on it.
        /// </summary>
        public       byte _TYPE_SIGNAL;
        [Category("Interface")]
        public       byte TypeSignal {
            get{return this._TYPE_SIGNAL;}
            // Only stores the code and checks the matching option button. Enabling controls and
            // redrawing are left to TypeSignal_CheckedChanged, which is wired to Click for all
            // options and also to CheckedChanged for OptSinus. Code 7, like any value outside the
            // list, leaves the buttons as they are.
            set {
                this._TYPE_SIGNAL = value;
                switch (this._TYPE_SIGNAL)
                {
                    case 0:
                        this.OptZERO.Checked = true;
                        break;
                    case 1:
                        this.OptCC.Checked = true;
                        break;
                    case 2:
                        this.OptSinus.Checked = true;
                        break;
                    case 3:
                        this.OptTriangleRC.Checked = true;
                        break;
                    case 4:
                        this.OptCarreRC.Checked = true;
                        break;
                    case 5:
                        this.OptTriangle.Checked = true;
                        break;
                    case 6:
                        this.OptArbitraire.Checked = true;
                        break;
                    case 7:
                        break;
                    case 8:
                        this.optCarre.Checked =true;
                        break;
                }
            }
        }
        private        float _Offset;
        [Category("Interface")]
        public float Offset 
        {
            get{return this._Offset;}
            // The slider position is volts × 10 + 100, so 2.5 V gives 125 and -10 V gives 0.
            // SlideAmp_ValueChanged maps it back as position × _VMAX / 200 + TensionMin, which
            // agrees only for a 20 V span starting at -10 V. The label is written last, so it
            // shows the unrounded value.
            set { 
                this._Offset = value;
                this.SlideDec.Value = (int)(this._Offset * 10 + 100);
                this.lblDec.Text = this._Offset.ToString() + " V";
            }
        }

        private        float _Amplitude;
         [Category("Interface")]
        public float Amplitude 
        {
            get{return this._Amplitude;}
            // Same mapping as Offset: 3 V puts SlideAmp at 130, and the label gets the value as
            // given.
            set { 
                this._Amplitude = value;
                this.SlideAmp.Value = (int)(this._Amplitude * 10 + 100);
                this.lblAmp.Text = this._Amplitude.ToString() + " V";
            }
        }

        /// <summary>
        /// Output codes of the last computed table, filled by DrawToBufferGene through
        /// RemplitAfficheTableau. Sine, ramp and square also write index NbPoints, so NbPoints must
        /// stay below the 16000 entries.
        /// </summary>
        public int[] SIGNAL_TMP = new int[16000];
        /// <summary>
        /// _RESOL and _VMAX are the code count and the volt span used by CalculeValeurExacte: code
        /// = volts × _RESOL / _VMAX before the interface offset.
        /// </summary>
        private              short _RESOL = 4096;
        private float _VMAX = 20;
        /// <summary>
        /// _ValFreq and _UnitFreq are written by FncUpdate and by every recomputation, which parses
        /// them back from lblFreq; ValFreq and UnitFreq only read them.
        /// </summary>
        private float _ValFreq = 1;
        [Category("Interface")]
        public float ValFreq 
        {
            get{return this._ValFreq;}
        }

        private string _UnitFreq = "Hz";
         [Category("Interface")]
        public string UnitFreq 
        {
            get{return this._UnitFreq;}
        }

        /// <summary>
        /// The defaults give -10..10 V, a 20 V span equal to the initial _VMAX.
        /// </summary>
        private        float _TensionMax = 10;
                  [Category("Interface")]
        public float TensionMax 
        {
            get{return this._TensionMax;}
            // Both limits recompute _VMAX as their difference, which overrides what TypeGenerateur
            // chose. CalculPointY uses the same difference for the preview scale.
            set { 
                this._TensionMax = value;
                this._VMAX = this._TensionMax - this._TensionMin;
            }
        }
        private float _TensionMin = -10;
                   [Category("Interface")]
        public float TensionMin 
        {
            get{return this._TensionMin;}
            set { 
                this._TensionMin = value;
                this._VMAX = this._TensionMax - this._TensionMin;
            }
        }
               
        /// <summary>
        /// The default of 150 kHz is above both thresholds, so all four ranges are offered.
        /// </summary>
        private        float _FrequenceMax = 150000;
                   [Category("Interface")]
        public float FrequenceMax 
        {
            get{return this._FrequenceMax;}
            // Rebuilds the range list. The first two ranges are always offered, the third above 2
            // kHz and the fourth above 20 kHz. Clearing the items drops the selection, and Load
            // selects a range again only when none is selected.
            set {
                this._FrequenceMax = value;
                this.CmbGammeFreq.Items.Clear();
                this.CmbGammeFreq.Items.Add("0Hz à 200Hz");
                this.CmbGammeFreq.Items.Add("200Hz à 2KHz");
                if (this.FrequenceMax > 2000)    this.CmbGammeFreq.Items.Add("2KHz à 20KHz");
                if (this.FrequenceMax > 20000)    this.CmbGammeFreq.Items.Add("20KHz à 150KHz");
            }
        }

               
        /// <summary>
        /// _NbPointsBase keeps the configured count. _NbPoints is reset to it before each
        /// computation and then replaced by the count the generator returns.
        /// </summary>
        private       short _NbPoints=1000;
        private       short _NbPointsBase=1000;
                          [Category("Interface")]
        public        short NbPoints
        {
            get{return this._NbPoints ;}
            set{this._NbPoints =value; this._NbPointsBase =value;}
        }

                      [Category("Interface")]
        public string Formule
        {
            // Text of the formula combo, read by FncFormule when the shape code is 6.
            get{return this.txtFormule .Text ;}
            set{this.txtFormule .Text =value;}
        }

        #region Mes evenements en créé
        /// <summary>
        /// AvantStatusEvent fires before a table is computed and ApresStatusEvent after it is
        /// drawn, only for redraws asked with true.
        /// </summary>
        public event EventHandler<CustomEventArgs> AvantStatusEvent;
        public event EventHandler<CustomEventArgs> ApresStatusEvent;
        #endregion


        #region Mes évènements en raz sur l'interface pour me permettre de récupérer les info simplement


         [Category("Interface")]
        public short  Rapport  
        {
            // Duty cycle in percent, the rounded SlideRC position (1 to 99 with the designer
            // bounds).
            get{return (short )Math.Round(this.SlideRC.Value,0) ;}
            set{this.SlideRC.Value =value;this.lblRapport.Text =value.ToString() + " %";}
        }
        
        [Category("Interface")]
        public string Frequence 
        {
            // Raw label text such as "1.5 KHz", including the unit and the current culture's
            // decimal separator.
            get{return this.lblFreq.Text ;}
            set{this.lblFreq.Text =value;}
        }
        #endregion


        public CtrlGenerateur()
        {
            this.InitializeComponent();
            // CadreValeurs needs the three labels that InitializeComponent creates.
            CadreValeurs(this.lblAmp, this.lblDec, this.lblFreq);
        }

        // Sous Mono, un Label ne dessine son texte que si la ligne entière tient dans sa zone
        // client : la bordure FixedSingle ne laisse que 12 px de haut, trop peu pour la police
        // de Mono, et les valeurs restaient vides. Le cadre est tracé par-dessus le texte, qui
        // s'arrête 2 px avant (aussi pour CtrlGenerateurLong).
        internal static void CadreValeurs(params Label[] valeurs)
        {
            foreach (Label valeur in valeurs)
            {
                valeur.BorderStyle = BorderStyle.None;
                valeur.Padding = new Padding(0, 0, 2, 0);
                valeur.Paint += (s, e) => ControlPaint.DrawBorder(e.Graphics, ((Label)s).ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
            }
        }

        // Sous Mono, AutoScaleMode.Font (police de 7×14 au lieu des 6×13 du concepteur) agrandit les
        // contrôles enfants, mais la fenêtre hôte impose ensuite la taille du contrôle : BtAmp, BtDec,
        // BtFreq et les valeurs sortaient du contrôle. Les enfants gardent leur place du concepteur.
        protected override bool ScaleChildren
        {
            get { return false; }
        }

        /// <summary>
        /// Off-screen buffer for Picture1, allocated in Load; before that MAJ_Affichage draws
        /// nothing.
        /// </summary>
        BufferedGraphicsContext contextGene;
        BufferedGraphics grafxGene;

        private void CtrlGenerateur_Load(object sender, EventArgs e)
        {
           // The buffer is allocated first because setting SelectedIndex below fires
           // CmbGammeFreq_SelectedIndexChanged, which redraws into it.
           this.contextGene = BufferedGraphicsManager.Current ;
           this.contextGene.MaximumBuffer = new Size(Picture1.Width + 01, Picture1.Height + 1);
           this.grafxGene = contextGene.Allocate(Picture1.CreateGraphics(), new Rectangle(0, 0,Picture1.Width , Picture1.Height));
           this.grafxGene.Render(Graphics.FromHwnd(this.Picture1 .Handle));


            this._TYPE_SIGNAL = 0;
            this.ECRAN.type_graph = 1;
            this.ECRAN.couleur_ecran = Color.Black;
            ECRAN.couleur_signal = Color.Yellow;
            // With the default 20 V span from -10 V these positions stand for 5 V and 0 V. The
            // labels are rewritten below from _Amplitude and _Offset, and the computation reads
            // the labels.
            this.SlideAmp.Value = 150;
            this.SlideDec.Value = 100;

            // Runs only when no range is selected: the list is rebuilt from FrequenceMax and range
            // 1 is chosen. Its handler puts SlideFreq at 100000 and the label at "1 KHz".
            if (this.CmbGammeFreq.SelectedIndex < 0)
            {
                this.CmbGammeFreq.Items.Clear();
                this.CmbGammeFreq.Items.Add("0Hz à 200Hz");
                this.CmbGammeFreq.Items.Add("200Hz à 2KHz");
                if (this.FrequenceMax > 2000)    this.CmbGammeFreq.Items.Add("2KHz à 20KHz");
                if (this.FrequenceMax > 20000)    this.CmbGammeFreq.Items.Add("20KHz à 150KHz");
                this.CmbGammeFreq.SelectedIndex = 1;
            }

            // The three labels are rebuilt from the fields, rounded to two decimals. From here on
            // the computation reads these texts.
            this.lblAmp.Text = Math.Round(_Amplitude ,2).ToString() + " V";
            this.lblDec.Text = Math.Round(_Offset ,2).ToString() + " V";
            this.lblFreq.Text = Math.Round(this._ValFreq , 2).ToString() + " " + this._UnitFreq;
             
            // Loads the formula list, then hides both option groups; OptZERO, checked in the
            // designer, needs neither.
            this.FuncMAJ_Liste();
            GrpFormule.Visible = false;
            GrpRapport.Visible = false;

            // The timer starts last so its first tick finds the buffer and the lists ready.
            this.timer1.Enabled =true;
        }

        /// <summary>
        /// Copies the first _NbPoints codes of the last table into the caller's array, which must
        /// hold at least that many. The count is what the last generator returned, for example 10
        /// after a DC signal, and 0 after a zero frequency, in which case nothing is copied.
        /// </summary>
        public void FuncRecupereTableau(ref int[] TableauSource)
        {
            for ( int I = 0; I < this._NbPoints ; I++)
            {
                TableauSource[I] = SIGNAL_TMP[I];
            }
        }

        //=============================
        // Met à jour les paramètres en fonction des valeurs reçues depuis le PC
        //=============================
        private bool _BREAK =false;         
        /// <summary>
        /// Applies settings coming from outside. _BREAK stays true during the update, so the
        /// slider, range and option handlers fired by the assignments update their labels but skip
        /// their own redraws. Changes are detected field by field, and a duty cycle different from
        /// SlideRC also counts. The final MAJ_Affichage receives whether anything changed, so the
        /// status events fire only for a real change.
        /// </summary>
        public void FncUpdate ( float amp , float off , float freq , string unit , short rapport, string Formule , byte forme  )
        {
            bool _MiseAJOUR = false;

            this._BREAK = true;

            if (this._Amplitude != amp) 
            {   
                this._Amplitude = amp;
                _MiseAJOUR=true ;
            }
            if (this._Offset != off) 
            {
                this._Offset = off;
                _MiseAJOUR=true ;
            }
            if (this._ValFreq != freq)
            {
                this._ValFreq = freq;
                _MiseAJOUR=true ;
            }
            if (this._UnitFreq != unit) 
            {
                this._UnitFreq = unit;
                _MiseAJOUR=true ;
            }
            if (this._TYPE_SIGNAL != forme) 
            {
                this._TYPE_SIGNAL = forme;
                _MiseAJOUR=true ;
            }
            if (this.SlideRC.Value != rapport ) _MiseAJOUR=true ;

            if (_MiseAJOUR)
            {
                this.lblAmp.Text = this._Amplitude.ToString() + " V";
                this.lblDec.Text = this._Offset.ToString() + " V";
                this.txtFormule .Text= Formule;
                // Values above 100 leave the duty cycle untouched, but they still differ from
                // SlideRC and so count as a change.
                if (rapport <= 100) 
                {
                    this.SlideRC.Value = rapport;
                    this.lblRapport.Text = rapport.ToString() + " %";
                }

                //------ Chercher la bonne plage de fréquence  -------
                int BACK1 = 0;
                int rep;
                float val = (float)Math.Round(this._ValFreq ,2);

                // ChercheCmbFREQ gives the range and the frequency in whole hertz. For 1.5 kHz it
                // returns 1 and 1500, so SlideFreq gets 150000 (ranges 0 and 1 count hundredths of
                // a hertz) and the label reads "1.5 KHz".
                rep = this.ChercheCmbFREQ(ref BACK1);

                if (rep >=0 && rep < this.CmbGammeFreq.Items.Count)
                {
                    // Changing the index fires CmbGammeFreq_SelectedIndexChanged, which resets the
                    // slider to its range default. The slider and then the label are set after it,
                    // so they keep the received value. An index beyond the offered ranges,
                    // possible when FrequenceMax trims the list, is skipped.
                    this.CmbGammeFreq.SelectedIndex = rep;
                    this.SlideFreq.Value = rep < 2 ? BACK1 * 100 : BACK1;
                    this.lblFreq.Text = this.MiseEnFormeString(BACK1, "Hz");
                }
                //------ Chercher la bonne plage de fréquence  -------

                Object sd =null;
                // OldSender is reset to the control itself so TypeSignal_CheckedChanged does not
                // dismiss the option below as already handled.
                this.OldSender = this;
                switch (this._TYPE_SIGNAL)
                {
                    case 0:
                        sd =  this.OptZERO;
                        this.OptZERO.Checked = true;
                        break;
                    case 1:
                        sd = this.OptCC;
                        this.OptCC.Checked = true;
                        break;
                    case 2:
                        sd =  this.OptSinus;
                        this.OptSinus.Checked = true;
                        break;
                    case 3:
                        sd =  this.OptTriangleRC;
                        this.OptTriangleRC.Checked = true;
                        break;
                    case 4:
                        sd =  this.OptCarreRC;
                        this.OptCarreRC.Checked = true;
                        break;
                    case 5:
                        sd =  this.OptTriangle;
                        this.OptTriangle.Checked = true;
                        break;
                    case 6:
                        sd =  this.OptArbitraire;
                        this.OptArbitraire.Checked = true;
                        break;
                    // For 7 or unknown types sd stays null.
                    // TypeSignal_CheckedChanged then changes no enabled state, but it still resets
                    // the button styles and redraws.
                    case 8:
                        sd =  this.optCarre;
                        this.optCarre.Checked = true;
                        break;
                }
                // _BREAK is cleared first so this call redraws with status events. The call
                // returns at once if OptSinus's own CheckedChanged already ran for the same
                // button; the MAJ_Affichage below still redraws.
                this._BREAK = false;
                this.TypeSignal_CheckedChanged(sd,null);
            }

            this.MAJ_Affichage(_MiseAJOUR);


            this._BREAK = false;

        }

        //=============================
        // Met à jour les paramètres en fonction des valeurs reçues depuis le PC 
        // En FORCANT la mise à jour
        //=============================
         public void FncUpdate ( float amp , float off , float freq , string unit , short rapport, string Formule , byte forme , bool Force )
        {
            bool _MiseAJOUR = false;

            this._BREAK = true;

            if (this._Amplitude != amp) 
            {   
                this._Amplitude = amp;
                _MiseAJOUR=true ;
            }
            if (this._Offset != off) 
            {
                this._Offset = off;
                _MiseAJOUR=true ;
            }
            if (this._ValFreq != freq)
            {
                this._ValFreq = freq;
                _MiseAJOUR=true ;
            }
            if (this._UnitFreq != unit) 
            {
                this._UnitFreq = unit;
                _MiseAJOUR=true ;
            }
            if (this._TYPE_SIGNAL != forme) 
            {
                this._TYPE_SIGNAL = forme;
                _MiseAJOUR=true ;
            }
            if (this.SlideRC.Value != rapport ) _MiseAJOUR=true ;

            // Force runs the same update block as the overload above even when no value differs.
            // The final redraw still raises the status events only for a real change.
            if ( _MiseAJOUR ||  Force)
            {
                this.lblAmp.Text = this._Amplitude.ToString() + " V";
                this.lblDec.Text = this._Offset.ToString() + " V";
                this.txtFormule .Text= Formule;
                if (rapport <= 100) 
                {
                    this.SlideRC.Value = rapport;
                    this.lblRapport.Text = rapport.ToString() + " %";
                }

                //------ Chercher la bonne plage de fréquence  -------
                int BACK1 = 0;
                int rep;
                float val = (float)Math.Round(this._ValFreq ,2);

                rep = this.ChercheCmbFREQ(ref BACK1);

                if (rep >=0 && rep < this.CmbGammeFreq.Items.Count)
                {
                    this.CmbGammeFreq.SelectedIndex = rep;
                    this.SlideFreq.Value = rep < 2 ? BACK1 * 100 : BACK1;
                    this.lblFreq.Text = this.MiseEnFormeString(BACK1, "Hz");
                }
                //------ Chercher la bonne plage de fréquence  -------

                Object sd =null;
                this.OldSender = this;
                switch (this._TYPE_SIGNAL)
                {
                    case 0:
                        sd =  this.OptZERO;
                        this.OptZERO.Checked = true;
                        break;
                    case 1:
                        sd = this.OptCC;
                        this.OptCC.Checked = true;
                        break;
                    case 2:
                        sd =  this.OptSinus;
                        this.OptSinus.Checked = true;
                        break;
                    case 3:
                        sd =  this.OptTriangleRC;
                        this.OptTriangleRC.Checked = true;
                        break;
                    case 4:
                        sd =  this.OptCarreRC;
                        this.OptCarreRC.Checked = true;
                        break;
                    case 5:
                        sd =  this.OptTriangle;
                        this.OptTriangle.Checked = true;
                        break;
                    case 6:
                        sd =  this.OptArbitraire;
                        this.OptArbitraire.Checked = true;
                        break;
                    case 8:
                        sd =  this.optCarre;
                        this.optCarre.Checked = true;
                        break;
                }
                this._BREAK = false;
                // With Force but no change, this call can still raise the status events through
                // its MAJ_Affichage(true), while the final redraw passes false.
                this.TypeSignal_CheckedChanged(sd,null);
            }

            this.MAJ_Affichage(_MiseAJOUR);


            this._BREAK = false;

        }

       //---------------
       // Comparer le Combo f et les limites de fréquence 
       //---------------
        public int ChercheCmbFREQ(ref int BACK1)
        {
             // Converts _ValFreq to hertz; the unit is matched as HZ or KHZ in any case, and any
             // other unit is taken as hertz. It returns range 0 to 3 for up to 200 Hz, 2 kHz, 20
             // kHz and above, and sets BACK1 to the truncated frequency in hertz. Example: 15 KHz
             // gives 15000 Hz, range 2, BACK1 15000. The bounds are 200.01, 2000.01 and 20000.01,
             // so exactly 200 Hz stays in range 0. An empty unit is first replaced by Hz in the
             // field itself.
             float multiplicateur = 1;
             if (string.IsNullOrEmpty( this._UnitFreq))  this._UnitFreq = "Hz";
                
             switch (this._UnitFreq.ToUpper() )
             {
                case "HZ":
                    multiplicateur = 1;
                    break;
                case "KHZ":
                    multiplicateur = 1000;
                    break;
             }

            float val1 = _ValFreq * multiplicateur;

            //0 à 200Hz
            if (val1 < 200.01)
            { 
                multiplicateur = 0;                 //On calcul le coefficient multiplicateur

            }else if (val1 <2000.01)
            { 
                multiplicateur = 1;  
            }
            else if (val1 <20000.01)
            { 
                multiplicateur = 2;  
            }
            else 
            { 
                multiplicateur = 3; 
            }
            
            // Truncation drops fractions: 123.7 Hz gives 123.
            BACK1 = (int)val1;
      
            
            return (int)multiplicateur;

        }

        //=============================
        // récupère les formule d'exemple + celles de l'utilisateur dans un fichier et initialise la liste
        //=============================
        public void FuncMAJ_Liste()
        {
            // The four examples are written on every call, then LireConfigGenerateur replaces the
            // whole array when the file exists. A file written by SaveConfigGenerateur holds the
            // full array, so the examples stay at indices 0 to 3, which the delete handler
            // protects.
            strFonctions[0] = "4*sin(2*pi*x)*cos(40*pi*x)";
            strFonctions[1] = "3*cos(10*pi*x+sin(20*pi*x))+noise(1)";
            strFonctions[2] = "0.1*tan(pi*x)+noise(1)";
            strFonctions[3] = "2*ln(10*x+1)";

            this.LireConfigGenerateur();
            // The combo is refilled in array order, so a combo index also indexes strFonctions.
            this.txtFormule.Items.Clear();
            for (int i = 0; i < strFonctions.Length; i++)
            {
                this.txtFormule.Items.Add(strFonctions[i]);
            }
        }

        //=============================
        // LIRE le fichier de configuration à partir des formule d'exemple + celles de l'utilisateur
        //=============================
        private bool LireConfigGenerateur()
        {
            // Reads the file twice: the first pass counts lines to size the array, and the second
            // stores them in order. It returns false without touching strFonctions when the file
            // is missing, and an empty file leaves an empty list.
            string cur_line;
            int nbItemList;

            // The file lives in the user's Documents folder under AlvaVio, with one formula per
            // line.
            string filename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\AlvaVio\GTI2Gene.cfg";
            if (File.Exists(filename) == false) return false;

            nbItemList = 0;
            StreamReader ini = new StreamReader(filename);
            while (!ini.EndOfStream)
            {
                cur_line = ini.ReadLine();
                nbItemList++;
            }
            ini.Close();

            ini = new StreamReader(filename);
            strFonctions = new string[nbItemList];
            for (int i = 0; i < nbItemList; i++)
            {
                cur_line = ini.ReadLine();
                strFonctions[i] = cur_line;
            }
            ini.Close();
            return true;
        }

        //=============================
        // Sauvegarde un changement dans les formules
        //=============================
        private void SaveConfigGenerateur()
        {
            // Writes every entry of strFonctions one per line in array order, the format
            // LireConfigGenerateur reads back.
            int i;
            string filename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\AlvaVio\GTI2Gene.cfg";
            // The AlvaVio folder is created when missing, and StreamWriter overwrites the file.
            Directory.CreateDirectory(Path.GetDirectoryName(filename));
            StreamWriter ini = new StreamWriter(filename);
            for (i = 0; i < strFonctions.Length; i++)
            {
                ini.WriteLine(strFonctions[i]);
            }

            ini.Close();
        }

        /// <summary>
        /// Reads the number at the start of a value label, taking the text up to the first space.
        /// "1,5 KHz" gives 1.5 and "50 %" gives 50. Text without a space is parsed whole, because
        /// Substring throws on index -1 and the exception is caught. Anything unparsable gives 0.
        /// </summary>
        private float MiseEnForme(string strvalue)
        {
            float res;
            // The comma is turned into a dot before float.Parse with the invariant culture, so
            // labels are read as expected whichever decimal separator the culture uses.
            string val = strvalue.Replace(',', '.');
            try
            {
                val = val.Substring(0, val.IndexOf(' '));
            }
            catch
            {
 
            }

            try
            {
                res = float.Parse(val, CultureInfo.InvariantCulture);
            }
            catch
            { res = 0; }

            return (res);
        }

        private float MiseEnForme2(string strvalue)
        {
            strvalue=strvalue.Replace('.', ',');
            float res = float.Parse(strvalue);

            string strSuffixe = strvalue.Substring(strvalue.IndexOf(" "));

            if (strSuffixe.Substring(0) == "K")
            {
                res = res * 1000;
            }
            else if (strSuffixe.Substring(0) == "M")
            {
                res = res * 1000000;
            }
            else
            {
                res = res * 1;
            }
            return (res);
        }

        //------ Créer le string pour l'affichage (avec une unité) ------
        public string MiseEnFormeString(float strvalue, string strUnit)
        {
            // For unit Hz in any case, the value is scaled to KHz from 1000 and to MHz from
            // 1000000, then rounded to two decimals: 1500 gives "1.5 KHz", 2500000 gives "2.5 MHz"
            // and 150 gives "150 Hz". Any other unit gets a " V" suffix. The number is formatted
            // in the current culture, which is why MiseEnForme accepts a comma.
            float res;
            string retval;

            if (strUnit.ToUpper()   == "HZ")
            {
                //1KHz
                if (strvalue >= 1000)
                {
                    strvalue = strvalue / 1000 ;
                    retval = " KHz";

                    if (strvalue >= 1000)
                    {
                        strvalue = strvalue / 1000;
                        retval = " MHz";
                    }

                    res = (float)Math.Round(strvalue, 2);
                    return (res.ToString() + retval);
                }
                else
                {
                    retval =" Hz";
                    res = (float)Math.Round(strvalue, 2);
                    return (res.ToString() + retval);
                }
            } 
            else
            {
                res = (float)Math.Round(strvalue, 2);
                return (res.ToString() + " V");
            }
        }

        //------ Calcul les N points d'une fonction pour le générateur ------
        private void RemplitAfficheTableau(ref int[] Tableau , bool Calcule)
        {
            // Rebuilds the table from the label texts, not from the sliders. Amplitude, offset,
            // frequency and duty cycle are parsed, the unit is the text after the first space, and
            // the parsed values replace the fields; "1.5 KHz" stores 1.5 and "KHz". Any code that
            // moves a slider must therefore update its label before redrawing.
            short NbCalcule = 0;
            float off, amp, freq, rc;
            string unite_freq = "";
            int nb = 0;

            amp = MiseEnForme(this.lblAmp.Text);
            off = MiseEnForme(this.lblDec.Text);
            freq = MiseEnForme(this.lblFreq.Text);
            nb = (int)MiseEnForme(this.lblRapport.Text);
            try
            {
                unite_freq = this.lblFreq.Text.Substring(this.lblFreq.Text.IndexOf(' ') + 1);
            }
            catch
            {
                unite_freq = "Hz"; 
            }

            this._Offset   =    (float)off  ;
            this._Amplitude =   (float)amp  ;
            this._ValFreq   =   (float)freq ;
            this._UnitFreq  =   (string)unite_freq ;

            // Status events fire only when the caller passed true; the timer and slider drags pass
            // false.
            if (Calcule)
            {
                this.OnRaiseCustomEvent1(new CustomEventArgs("Did something"));
            }

            // Restores the configured count, since the previous shape may have left 2, 10 or 0.
            this._NbPoints = this._NbPointsBase;
            // Code 7 and unknown codes run no generator, so the count stays 0 and the preview
            // draws a flat line.
            switch (this._TYPE_SIGNAL)
            {
                case 0:
                    // freq never shapes the table. The zero and DC generators ignore it and the
                    // others only return 0 when it is zero, so the frequency travels separately in
                    // the labels and fields.
                    NbCalcule =  FncZERO(ref Tableau, off, amp, freq, unite_freq,0);
                    break;
                case 1:
                     NbCalcule =  FncCC(ref Tableau, off, amp, freq, unite_freq,0);
                    break;
                case 2:
                    if (this._RESOL == 1024)
                         NbCalcule =  FncSinus(ref Tableau, off, amp, freq, unite_freq,0);
                    else if (this._RESOL == 4096)
                         NbCalcule =  FncSinus(ref Tableau, off, amp, freq, unite_freq,0);
                    else
                         NbCalcule =  FncSinus(ref Tableau, off, amp, freq, unite_freq,0);
                    break;
                case 3:
                         NbCalcule = FncRampe (ref Tableau, off, amp, freq, unite_freq, nb,0);
                    break;
                case 4:
                         NbCalcule = FncCarre (ref Tableau, off, amp, freq, unite_freq, nb,0);
                    break;
                case 5:
                         NbCalcule = FncTriangle (ref Tableau, off, amp, freq, unite_freq,0);
                    break;
                case 6:
                     NbCalcule = FncFormule (ref Tableau, this.txtFormule .Text   , off, amp, freq, unite_freq,0);
                    break;
                case 8:
                     NbCalcule = FncCarre1(ref Tableau, off, amp, freq, unite_freq,0);
                    break;
            }

            // _NbPoints is overwritten with the count the generator returned, and is reset to the
            // configured count before the next table is computed. For example, after a DC signal it becomes 10,
            // and after a zero frequency it becomes 0.
            this._NbPoints = NbCalcule ;
            // The preview plots SIGNAL, the volt values, not the codes in Tableau.
            AfficheSignalGene(NbCalcule);

             if (Calcule)
             {
                    this.OnRaiseCustomEvent2(new CustomEventArgs("Did something"));
             }

        }

        //------ Calcul d'une sortie optimisé ------
        private int CalculeValeurExacte(float xsinus ,byte numGene )
        {
            // Scales volts to codes as volts × _RESOL / _VMAX, then places them for the interface.
            // Results below 1 become 0, and any other interface value gets only the scaling.
            xsinus = xsinus * this._RESOL / this._VMAX;
            if (this._TYPE_INTERFACE == eTypeInterfaceGenerateur.GTI2_G0)
            {
                // GTI2_G0 counts down from the middle. With 16384 codes over 20 V, +5 V gives 8192
                // - 4096 = 4096 and -5 V gives 12288; the result is held to 0..16383.
                xsinus = (int)this._RESOL / 2 - xsinus;
                if (xsinus > 16383)
                {
                    xsinus = 16383;
                }
                if (xsinus < 1)
                {
                    xsinus = 0;
                }
            }
            else if (this._TYPE_INTERFACE == eTypeInterfaceGenerateur.OrphyLAB)
            {
                // OrphyLAB counts up from the middle. With 4096 codes over 10 V, +2.5 V gives 2048
                // + 1024 = 3072, held to 0..4095.
                xsinus = this._RESOL / 2 + xsinus;
                if (xsinus > 4095) xsinus = 4095;
                if (xsinus < 1) xsinus = 0;
            }
            else if (this._TYPE_INTERFACE == eTypeInterfaceGenerateur.GTI2_SA0)
            {
                // GTI2_SA0 has no middle offset, so negative volts clamp to 0. With 255 over 5 V,
                // 2 V gives 102.
                if (xsinus > 255) xsinus = 255;
                if (xsinus < 1) xsinus = 0;
            }
             else if (this._TYPE_INTERFACE == eTypeInterfaceGenerateur.GTI2_SA1)
            {
                // GTI2_SA1 adds half of 255 by integer division, that is 127. Over 10 V, +5 V
                // gives 127 + 127.5, truncated to 254.
                xsinus = this._RESOL / 2 + xsinus;
                if (xsinus > 255) xsinus = 255;
                if (xsinus < 1) xsinus = 0;
            }

            return (int)xsinus;
        }

        //------ Utilisée pour générer le Signal Zero ------
        private short FncZERO(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq,byte numGene)
        {

            // Writes three zero-volt points (indices 0 to 2) and returns 2. Zero volts map to the
            // middle code on GTI2_G0, OrphyLAB and GTI2_SA1, and to 0 on GTI2_SA0.
            this.SIGNAL = new float[12];
            for (int i = 0; i <= 2; i++)
            {
                this.SIGNAL[i] = 0;
                Tableau[i] = this.CalculeValeurExacte(SIGNAL[i],numGene);
            }

            return 2;
        }

        //------ Utilisée pour générer le Signal continu ------
        private short FncCC(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq ,byte numGene)
        {
            // Writes eleven points (0 to 10) at the amplitude itself, with the offset unused, and
            // returns 10. This matches TypeSignal_CheckedChanged, which enables only the amplitude
            // controls for DC.
            this.SIGNAL = new  float[12];

            for (int i = 0; i <= 10; i++)
            {
                this.SIGNAL[i] = amplitude;
                Tableau[i] = this.CalculeValeurExacte (this.SIGNAL[i],numGene);
            }

            return 10;
        }

        //------ Utilisée pour générer le Signal Sinusoidal ------
        private short FncSinus(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq ,byte numGene)
        {
            // A zero frequency yields no table and a count of 0.
            if (frequence == 0)
                return 0;

            this.SIGNAL = new float[this._NbPoints +10];


            // Loops from 0 to NbPoints inclusive, so NbPoints + 1 points are written and index
            // NbPoints closes the period, with 6.28 used as the full turn. For 1000 points,
            // amplitude 2 and offset 1, index 250 is near 3 V and index 750 near -1 V.
            for (int I = 0; I <= _NbPoints; I++)
            {
                this.SIGNAL[I] = amplitude * (float)Math.Sin(6.28 * I / this._NbPoints) + offset;
                Tableau[I] = CalculeValeurExacte(SIGNAL[I],numGene);
            }

            return this._NbPoints;
        }

        //------ Utilisée pour générer le Signal Rampe ------
        private short FncRampe(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq, int rapport  ,byte numGene)
        {
            // Rises linearly from offset - amplitude to offset + amplitude over the first rapport
            // % of the points, then falls back over the rest.
            int I = 0;
            if (frequence == 0)
                return 0;

            this.SIGNAL = new float[this._NbPoints+10];

            // Integer split: 1000 points at rapport 25 give 250 rising and 750 falling. Index 250
            // is written by both loops with the same peak value, and index 1000 ends at offset -
            // amplitude.
            int nbH = this._NbPoints  * rapport / 100;
            int nbB = this._NbPoints  - nbH;

            if (nbH > 0)
            {
                for (I = 0; I <= nbH; I++)
                {
                    this.SIGNAL[I] = (2 * amplitude * I / nbH) + offset - amplitude;
                    Tableau[I] = CalculeValeurExacte(SIGNAL[I],numGene);
                }
            }
            for (I = nbH; I <= this._NbPoints ; I++)
            {
                this.SIGNAL[I] = amplitude - (2 * amplitude * (I - nbH) / nbB) + offset;
                Tableau[I] = CalculeValeurExacte(SIGNAL[I],numGene);
            }

            return this._NbPoints;
        }

        //------ Utilisée pour générer le Signal Carré ------
        private short FncCarre(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq, int rapport ,byte numGene)
        {
            // High at offset + amplitude below index nbH, low at offset - amplitude from nbH
            // through NbPoints inclusive. With 1000 points and rapport 30, 300 points are high and
            // 701 low.
            int I = 0;
                if (frequence == 0)
                    return 0;

                 this.SIGNAL = new  float[this._NbPoints +10];

                int nbH = this._NbPoints   * rapport / 100;
                int nbB = this._NbPoints   - nbH;

                if (nbH > 0)
                {
                    for (I = 0; I < nbH; I++)
                    {
                        this.SIGNAL[I] = amplitude + offset;
                        Tableau[I] = CalculeValeurExacte(SIGNAL[I],numGene);
                    }
                }
                for (I = nbH; I <= this._NbPoints ; I++)
                {
                    this.SIGNAL[I] = -amplitude + offset;
                    Tableau[I] = CalculeValeurExacte(SIGNAL[I],numGene);
                }

                return this._NbPoints ;
        }
 
        //------ Utilisée pour générer le Signal Carré ------
        private short FncCarre1(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq , byte numGene)
        {
            // Fixed 50 % square: the first half is high and the rest low, covering indices 0 to
            // NbPoints - 1 only.
            int I = 0;
            int nb = 0;
            if (frequence == 0)
                return 0;
            
            if (this._NbPoints < 0)
                return 0;

            this.SIGNAL = new float[this._NbPoints + 10];

            nb = this._NbPoints / 2;
            int nb2 = this._NbPoints - nb;

            if (nb > 0)
            {
                for (I = 0; I < nb; I++)
                {
                    this.SIGNAL[I] = amplitude + offset;
                    Tableau[I] = CalculeValeurExacte(SIGNAL[I], numGene);
                }
            }
            for (I = nb; I < this._NbPoints; I++)
            {
                this.SIGNAL[I] = -amplitude + offset;
                Tableau[I] = CalculeValeurExacte(SIGNAL[I], numGene);
            }

            // Returns one less than the point count. For 1000 points it returns 999, so the
            // preview plots indices 0 to 999 and FuncRecupereTableau copies 999 codes.
            return (short)(this._NbPoints-1);
        }

        //------ Utilisée pour générer le Signal Triangle ------
        private short FncTriangle(ref int[] Tableau, float offset, float amplitude, float frequence, string unite_freq , byte numGene)
        {
            // Builds three segments, with a quarter of the points as slope length a: up from
            // offset to offset + amplitude over 0..a, down to offset - amplitude over a..a+c, then
            // up to offset at the end. With 1000 points, a is 250 and c is 500, so the peak is at
            // 250, the trough at 750 and index 1000 is back at the offset. Segment ends are
            // written twice with equal values.
            int a, c,b;

            if (frequence == 0)
                return 0;

            this.SIGNAL = new float[this._NbPoints+10];

            a = this._NbPoints  / 4;

            b = a;

            c = this._NbPoints  - b - a;

            for (int I = 0; I <= a; I++)
            {
                this.SIGNAL[I] = amplitude * I / a + offset;
                Tableau[I] = CalculeValeurExacte(SIGNAL[I], numGene);
            }

            for (int I = 0; I <= c; I++)
            {
                this.SIGNAL[a + I] = amplitude - amplitude * I / a + offset;
                Tableau[a + I] = CalculeValeurExacte(SIGNAL[a + I],numGene);
            }

            for (int I = 0; I <= a; I++)
            {
                this.SIGNAL[c + a + I] = amplitude * I / a + offset - amplitude;
                Tableau[c + a + I] = CalculeValeurExacte(SIGNAL[c + a + I],numGene);
            }
            return this._NbPoints;
        }

        //------ Utilisée pour générer le Signal par formule ------
        private short FncFormule(ref int[] Tableau, string strFormule, float offset, float amplitude, float frequence, string unite_freq , byte numGene)
        {
            // Evaluates the combo formula directly in volts, with amplitude and offset unused; the
            // formula shape disables those controls.
            if (frequence == 0)
                return 0;

            this.SIGNAL = new  float[this._NbPoints +10];

            // An empty formula gives a flat zero-volt table of NbPoints + 1 points.
            if (strFormule.Length == 0)
            {
                for (int I = 1; I <= this._NbPoints +1 ; I++)
                {
                    this.SIGNAL[I - 1] = 0;
                    Tableau[I - 1] = CalculeValeurExacte(this.SIGNAL[I - 1],numGene);
                }
            }
            else
            {
                // Every x in the text becomes var1 before PrepareFormule sees it.
                string _strFormule = strFormule.Replace("x", "var1");
                double xvar;
                FormuleParser FP = new FormuleParser(); ;

                FP.PrepareFormule(_strFormule,3);

                // The variable runs over I / NbPoints, from 0 up to just below 1, so with 1000
                // points it steps by 0.001, and the loop stops before index NbPoints. The third
                // value passed to eval is 1 for the first point only and 0 afterwards.
                for (int I = 0; I < _NbPoints  ; I++)
                {
                    xvar = (double)I / (double)_NbPoints ;

                    if (I == 0)
                        SIGNAL[I] =(float)FP.eval(new double[3] { xvar, 0d, 1d });
                    else
                        SIGNAL[I] =(float)FP.eval(new double[3] { xvar, 0d, 0d });
                    Tableau[I] = CalculeValeurExacte(this.SIGNAL[I],numGene);
                }
            }

            return this._NbPoints;
        }


        //------ Cette sub a pour but d'uniquement rafraichir l'affichage ------
        //------ Les datas ne sont pas recalculé (sauf la courbe en cours) ------
        private void MAJ_Affichage(bool interrupt)
        {
            // DrawToBufferGene paints the background, recomputes the table and draws the curve
            // into the buffer, which is then copied to Picture1. Nothing happens before Load
            // allocates grafxGene. An exception is swallowed and the screen keeps its previous
            // image. interrupt is passed on as Calcule and decides whether the status events fire.
            try
            {
                if (grafxGene != null)
                {
                    DrawToBufferGene(grafxGene.Graphics, interrupt);
                    using (Graphics ecran = Graphics.FromHwnd(Picture1.Handle))
                        grafxGene.Render(ecran);
                }
            }
            catch
            {
               
            }
        }


        //------ Utilisé pour remettre le point en forme pour l'affichage ------
        private int CalculPointY(float y)
        {
            // Maps volts to a pixel row: the span TensionMax - TensionMin fills the picture
            // height, and zero sits in the middle when TensionMin is negative, at the bottom
            // otherwise. The row is kept within 0..height - 4. With height 72 and -10..10 V, 5 V
            // gives 36 - 18 = 18, and -10 V gives 72, held to 68.
            int _y = 0;

                y = y * this.Picture1.Height / (this._TensionMax - this._TensionMin );

                if (this._TensionMin < 0)
                {
                    _y = (int)(this.Picture1.Height / 2f - y);
                }
                else
                {
                    _y =(int)( this.Picture1.Height  - y );
                }

                
                if (_y > this.Picture1.Height - 4) 
                    _y = this.Picture1.Height - 4;

                if (_y < 0) 
                    _y = 0;

            return _y;
        }


        //------ met à jour l'affichage ------
        private void DrawToBufferGene(Graphics g , bool Calcule)
        {
            // Paints the background and reference lines into g, then recomputes SIGNAL_TMP through
            // RemplitAfficheTableau, which draws the curve into grafxGene.Graphics. g must be that
            // same graphics for both to land in one buffer, as every caller passes.
            byte nb;
            short x1, y1;
            int hauteur = this.Picture1.Height  ;
            int largeur = this.Picture1.Width ;


            g.Clear(this.ECRAN.couleur_ecran);
            //-----------------------------
            // Rempli le fond l'ecran du Générateur par la couleur du fond.
            //-----------------------------
            g.FillRectangle(new SolidBrush(this.ECRAN.couleur_ecran), Picture1.Left, Picture1.Top, Picture1.Width, Picture1.Height);

            //------ on trace le quadrillage ------
            Color couleur_quad;
            Color couleur_quad2;

            if (ECRAN.couleur_ecran == Color.Black)
            {
                couleur_quad = Color.White;
                couleur_quad2 = Color.LightGray;
            }
            else
            {
                couleur_quad = Color.Black;
                couleur_quad2 = Color.Gray;
            }
            // The grid of 10 vertical and 20 horizontal lines is drawn only when type_graph is 2.
            if ((int)this.ECRAN.type_graph == 2)
            {
               

                for (nb = 1; nb <= 10; nb++)
                {
                    Pen p1 = new Pen(couleur_quad2, 1);
                    int x = (int)((float)nb * (float)largeur/10);
                    g.DrawLine(p1, x, 0, x, hauteur);
                    p1.Dispose();
                }
                for (nb = 1; nb <= 20; nb++)
                {
                    Pen p1 = new Pen(couleur_quad2, 1);
                    int y =(int)((float)nb * (float)hauteur / 20);
                    g.DrawLine(p1, 0, y, largeur, y);
                    p1.Dispose();
                }
            }
            //------ Trace le repère principal ------
            if ((int)this.ECRAN.type_graph > 0)
            {
                // The centre cross is drawn only when the range includes negative volts, matching
                // CalculPointY's zero row.
                if (this._TensionMin < 0)
                {
                    int y =(int)( hauteur / 2);
                    int x =(int)( largeur / 2);
                    Pen p = new Pen(couleur_quad, 1);
                    g.DrawLine(p, 0, y, largeur, y);
                    g.DrawLine(p, x, 0, x, hauteur);
                    p.Dispose();
                }
            }

            //------ Trace les junctions des points a 1.5 ou 2.5 si plusieur juctions ------
            if ((int)this.ECRAN.type_graph >= 1)
            {
                y1 = (short)((float)hauteur / 2 - 1);
                x1 = (short)((float)hauteur / 2 + 1);
            }

            // Recomputing here means every redraw, each timer tick included, regenerates the table
            // from the labels.
            this.RemplitAfficheTableau(ref SIGNAL_TMP,Calcule);
        }


        //------ Calcul et met jour l'affichage (ON EFFECTUE PAS DE SQRT etc :D) ------
        private void AfficheSignalGene(short NbreData)
        {
            // Draws SIGNAL as a polyline across the picture width. A count of 0 draws a flat line
            // on the zero row, the middle or the bottom depending on TensionMin. A negative count
            // draws nothing.
            int I ,N1;
            Pen Pen1 = new Pen(this.ECRAN.couleur_signal);

            if (NbreData == 0)
            {
                if (this._TensionMin < 0)
                {
                    this.grafxGene.Graphics.DrawLine(Pen1, 0, this.Picture1.Height / 2, this.Picture1.Width , this.Picture1.Height / 2);
                }
                else
                {
                    this.grafxGene.Graphics.DrawLine(Pen1, 0, this.Picture1.Height , this.Picture1.Width, this.Picture1.Height );
                }
            }
            else if (NbreData > 0)
            {
                // One extra point at x 0 with SIGNAL[0] comes first, so the array holds NbreData +
                // 2 points for indices 0..NbreData.
                Point[] PtArray=new Point[NbreData +2];

                PtArray[0]=new Point(0, this.CalculPointY(this.SIGNAL[0]) );

                //------ Base de 200 pas  ------
                N1 = (int)NbreData;
                if (N1 > this.SIGNAL.Length) N1 = this.SIGNAL.Length - 1;

                try
                {
                    // x is I × width / N1 in integers. With DC's 10 on a 64-pixel picture the
                    // points fall at 0, 6, 12, 19 and so on up to 64.
                    for (I = 0; I <= N1; I++)
                    {
                        PtArray[I + 1] = new Point((int)I * this.Picture1.Width / N1, (this.CalculPointY(this.SIGNAL[I] ) + 0 ));
                    }
                }
                catch
                {
                }

                this.grafxGene.Graphics.DrawLines(Pen1, PtArray);

            }

            Pen1.Dispose();

        }

        /// <summary>
        /// While the control is visible, repaints the preview each tick without status events;
        /// errors are swallowed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
           if (this.Visible ==true)
           {
               try
               {
                   DrawToBufferGene(grafxGene.Graphics, false);
                   AfficheSignalGene(this._NbPoints);
                   using (Graphics ecran = Graphics.FromHwnd(this.Picture1.Handle))
                       this.grafxGene.Render(ecran);
               }
               catch
               {
               }
           }
        }

       

        /// <summary>
        /// Last option handled by TypeSignal_CheckedChanged, so a repeated event from the same
        /// option is ignored. FncUpdate sets it to the control itself to let the next call through.
        /// </summary>
        private Object OldSender;
        /// <summary>
        /// Shared by all option buttons and called directly by FncUpdate. It stores the shape code,
        /// highlights only the chosen button by turning its visual-style background back on, and
        /// enables the inputs that shape uses: none for zero, amplitude only for DC, frequency plus
        /// the formula group for formula, and the duty-cycle group for the two duty-cycle shapes. A
        /// sender that is no option, such as null, only clears the highlights before redrawing.
        /// </summary>
        private void TypeSignal_CheckedChanged(object sender, EventArgs e)
        {
            if (this.OldSender == sender) return;
            this.OldSender = sender;

            this.OptZERO.UseVisualStyleBackColor = false;
            this.OptSinus.UseVisualStyleBackColor =false;
            this.optCarre.UseVisualStyleBackColor =false;
            this.OptTriangle.UseVisualStyleBackColor =false;
            this.OptCC.UseVisualStyleBackColor =false;
            this.OptCarreRC.UseVisualStyleBackColor =false;
            this.OptTriangleRC.UseVisualStyleBackColor =false;
            this.OptArbitraire.UseVisualStyleBackColor =false;
																						
            if (sender == this.OptZERO)
            {
                this._TYPE_SIGNAL = 0;
                this.OptZERO.UseVisualStyleBackColor  = true;
                                                                                                    
                this.SlideAmp.Enabled = false;
                this.lblAmp.Enabled = false;
                this.lbl0.Enabled = false;
                this.BtAmp.Enabled = false;
                this.SlideDec.Enabled = false;
                this.lblDec.Enabled = false;
                this.lbl1.Enabled = false;
                this.BtDec.Enabled = false;
                this.SlideFreq.Enabled = false;
                this.lblFreq.Enabled = false;
                this.lbl2.Enabled = false;
                this.BtFreq.Enabled = false;
                this.GrpFormule.Visible = false;
                this.GrpRapport.Visible = false;
            }
            else if (sender == this.OptSinus)
            {
                this._TYPE_SIGNAL = 2;
                this.OptSinus.UseVisualStyleBackColor  = true;
                this.SlideAmp.Enabled = true;
                this.lblAmp.Enabled = true;
                this.lbl0.Enabled = true;
                this.BtAmp.Enabled = true;
                this.SlideDec.Enabled = true;
                this.lblDec.Enabled = true;
                this.lbl1.Enabled = true;
                this.BtDec.Enabled = true;
                this.SlideFreq.Enabled = true;
                this.lblFreq.Enabled = true;
                this.lbl2.Enabled = true;
                this.BtFreq.Enabled = true;
                this.GrpFormule.Visible = false;
                this.GrpRapport.Visible = false;
            }
            else if (sender == this.OptCC)
            {
                this._TYPE_SIGNAL = 1;
                this.OptCC.UseVisualStyleBackColor  = true;
                this.SlideAmp.Enabled = true;
                this.lblAmp.Enabled = true;
                this.lbl0.Enabled = true;
                this.BtAmp.Enabled = true;
                this.SlideDec.Enabled = false;
                this.lblDec.Enabled = false;
                this.lbl1.Enabled = false;
                this.BtDec.Enabled = false;
                this.SlideFreq.Enabled = false;
                this.lblFreq.Enabled = false;
                this.lbl2.Enabled = false;
                this.BtFreq.Enabled = false;
                this.GrpFormule.Visible = false;
                this.GrpRapport.Visible = false;
            }
            else if (sender == this.optCarre)
            {
                this._TYPE_SIGNAL = 8;
                this.optCarre.UseVisualStyleBackColor  = true;
                this.SlideAmp.Enabled = true;
                this.lblAmp.Enabled = true;
                this.lbl0.Enabled = true;
                this.BtAmp.Enabled = true;
                this.SlideDec.Enabled = true;
                this.lblDec.Enabled = true;
                this.lbl1.Enabled = true;
                this.BtDec.Enabled = true;
                this.SlideFreq.Enabled = true;
                this.lblFreq.Enabled = true;
                this.lbl2.Enabled = true;
                this.BtFreq.Enabled = true;
                this.GrpFormule.Visible = false;
                this.GrpRapport.Visible = false;
            }
            else if (sender == this.OptCarreRC)
            {
                this._TYPE_SIGNAL = 4;
              this.OptCarreRC.UseVisualStyleBackColor  = true;
                this.SlideAmp.Enabled = true;
                this.lblAmp.Enabled = true;
                this.lbl0.Enabled = true;
                this.BtAmp.Enabled = true;
                this.SlideDec.Enabled = true;
                this.lblDec.Enabled = true;
                this.lbl1.Enabled = true;
                this.BtDec.Enabled = true;
                this.SlideFreq.Enabled = true;
                this.lblFreq.Enabled = true;
                this.lbl2.Enabled = true;
                this.BtFreq.Enabled = true;
                this.GrpFormule.Visible = false;
                this.GrpRapport.Visible = true;
            }
            else if (sender == this.OptTriangle )
            {
                this._TYPE_SIGNAL = 5;
               this.OptTriangle.UseVisualStyleBackColor  = true;
                this.SlideAmp.Enabled = true;
                this.lblAmp.Enabled = true;
                this.lbl0.Enabled = true;
                this.BtAmp.Enabled = true;
                this.SlideDec.Enabled = true;
                this.lblDec.Enabled = true;
                this.lbl1.Enabled = true;
                this.BtDec.Enabled = true;
                this.SlideFreq.Enabled = true;
                this.lblFreq.Enabled = true;
                this.lbl2.Enabled = true;
                this.BtFreq.Enabled = true;
                this.GrpFormule.Visible = false;
                this.GrpRapport.Visible = false;
            }
            else if (sender == this.OptTriangleRC)
            {
                this._TYPE_SIGNAL = 3;
               this.OptTriangleRC.UseVisualStyleBackColor  = true;
                this.SlideAmp.Enabled = true;
                this.lblAmp.Enabled = true;
                this.lbl0.Enabled = true;
                this.BtAmp.Enabled = true;
                this.SlideDec.Enabled = true;
                this.lblDec.Enabled = true;
                this.lbl1.Enabled = true;
                this.BtDec.Enabled = true;
                this.SlideFreq.Enabled = true;
                this.lblFreq.Enabled = true;
                this.lbl2.Enabled = true;
                this.BtFreq.Enabled = true;
                this.GrpFormule.Visible = false;
                this.GrpRapport.Visible = true;
            }
            else if (sender == this.OptArbitraire)
            {
                this._TYPE_SIGNAL = 6;
              this.OptArbitraire.UseVisualStyleBackColor  = true;
                this.SlideAmp.Enabled = false;
                this.lblAmp.Enabled = false;
                this.lbl0.Enabled = false;
                this.BtAmp.Enabled = false;
                this.SlideDec.Enabled = false;
                this.lblDec.Enabled = false;
                this.lbl1.Enabled = false;
                this.BtDec.Enabled = false;
                this.SlideFreq.Enabled = true;
                this.lblFreq.Enabled = true;
                this.lbl2.Enabled = true;
                this.BtFreq.Enabled = true;
                this.GrpFormule.Visible = true;
                this.GrpRapport.Visible = false;
            }

            // During FncUpdate the state is set but the redraw is left to FncUpdate; otherwise the
            // method redraws with status events.
            if (this._BREAK) return;
                this.MAJ_Affichage(true);
        }

        /// <summary>
        /// Handles both SlideAmp and SlideDec: the label gets position × _VMAX / 200 + TensionMin,
        /// rounded to two decimals. With the default 20 V span from -10 V, position 150 reads 5 V
        /// and 100 reads 0 V. The redraw passes false, so the status events wait for MouseUp.
        /// </summary>
        private void SlideAmp_ValueChanged(object sender, EventArgs e)
        {
            if (sender == this.SlideAmp)
            {
                this.lblAmp.Text = Math.Round((float)(this.SlideAmp.Value * this._VMAX / 200 + this._TensionMin), 2).ToString() + " V";
            }
            else if (sender == this.SlideDec)
            {
                this.lblDec.Text = Math.Round((float)(this.SlideDec.Value * this._VMAX / 200 + this._TensionMin), 2).ToString() + " V";
            }

            if (_BREAK) return;
            
            this.MAJ_Affichage(false);
        }

        /// <summary>
        /// Converts the position to hertz (ranges 0 and 1 hold hundredths) and truncates it to a
        /// step that grows with the value. In range 1, 153456 becomes 1534.56, above 1000 so cut to
        /// hundreds: 1500, "1.5 KHz". In range 3, 123456 is above 100000 and is cut to 120000, "120
        /// KHz". It does not check _BREAK, so it also redraws during FncUpdate.
        /// </summary>
        private void SlideFeq_ValueChanged(object sender, EventArgs e)
        {
            float a = SlideFreq.Value;

            if (CmbGammeFreq.SelectedIndex < 2) a = a / 100;

           switch(CmbGammeFreq.SelectedIndex )
           {
               case 3:
                   if (a <= 100000) a = (int)(a / 1000) * 1000; else a = (int)(a / 10000) * 10000;
                   break;
               case 2:
                   if (a <= 10000) a = (int)(a / 100) * 100; else a = (int)(a / 1000) * 1000;
                   break;
               case 1:
                   if (a <= 1000) a = (int)(a / 10) * 10; else a = (int)(a / 100) * 100;
                   break;
               case 0:
                   a = (int)a;
                   break;
           }

            a = (float)Math.Round(a, 1);
            this.lblFreq.Text = MiseEnFormeString(a, "Hz");

            this.MAJ_Affichage(false);
        }

        private void SlideRC_ValueChanged(object sender, EventArgs e)
        {
            // The label shows the position truncated to a whole percent; RemplitAfficheTableau
            // reads the duty cycle back from this text.
            this.lblRapport.Text = (int)this.SlideRC.Value + " %";
            if (_BREAK) return;

            
            this.MAJ_Affichage(false);
        }

        private void Bt50pc_Click(object sender, EventArgs e)
        {
            // Resets the duty cycle and recomputes with status events.
            this.SlideRC.Value = 50;
            this.lblRapport.Text = "50 %";
            this.MAJ_Affichage(true);
        }


        private void txtFormule_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter, character 13, recomputes with the typed formula and raises the status events.
            if (e.KeyChar  == (char ) 13)
                this.MAJ_Affichage(true);
        }

        private void txtFormule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking a saved formula recomputes with it at once.
            this.MAJ_Affichage(true);
        }

        private void CmbGammeFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the slider bounds and a default for the range. Ranges 0 and 1 count hundredths
            // of a hertz (0 to 220 Hz, 180 to 2200 Hz); ranges 2 and 3 count whole hertz (1800 to
            // 22000, 18000 to 160000). The defaults read 100 Hz, 1 KHz, 10 KHz and 100 KHz.
            this.SlideFreq.Minimum = 0;
            switch (this.CmbGammeFreq.SelectedIndex )
            {
                case 0:
                    this.SlideFreq.Maximum = 22000;
                    this.SlideFreq.Minimum = 0;
                    this.SlideFreq.Value = 10000;
                    break;
                case 1:
                    this.SlideFreq.Maximum = 220000;
                    this.SlideFreq.Minimum = 18000;
                    this.SlideFreq.Value = 100000;
                    break;
                case 2:
                    this.SlideFreq.Maximum = 22000;
                    this.SlideFreq.Minimum = 1800;
                    this.SlideFreq.Value = 10000;
                    break;
                case 3:
                    this.SlideFreq.Maximum = 160000;
                    this.SlideFreq.Minimum = 18000;
                    this.SlideFreq.Value = 100000;
                    break;
            }
            

              // The label takes the default without rounding to a step. Under _BREAK the redraw is
              // skipped so FncUpdate can overwrite the slider and label first.
              float a = SlideFreq.Value;

            if (CmbGammeFreq.SelectedIndex < 2) a = a / 100;

            this.lblFreq.Text = this.MiseEnFormeString(a , "Hz");

            if (_BREAK) return;

            this.MAJ_Affichage(true);
        }

        private void BtAmp_Click(object sender, EventArgs e)
        {
            // Shared by BtAmp, BtDec and BtFreq. It opens FrmGeneSaisie with a mode (1 amplitude,
            // 0 offset, 2 frequency), the voltage and frequency limits, and the current range in
            // mid, which comes back through ref.
            float result;
            float mid = 0;
            byte forme = 0 ;

            FrmGeneSaisie f1 = new FrmGeneSaisie();
            if (sender == this.BtAmp)
            {
                forme = 1;
            }
            else if (sender == this.BtDec)
            {
                forme = 0;
            }
            else if (sender == this.BtFreq)
            {
                forme = 2;
            }

            mid =  this.CmbGammeFreq.SelectedIndex ;

            result = f1.ShowD(forme,this.TensionMax ,this.TensionMin ,this.FrequenceMax,ref mid);

            // A result of 1e9 or more ends the handler with nothing changed.
            if (result >= 1000000000) return;

            float val1 = (float)Math.Round((double)result, 2);

            if (sender == this.BtAmp)
            {
                // Same volts × 10 + 100 slider mapping as the Amplitude property; the label gets
                // the value rounded to two decimals.
                this.SlideAmp.Value = (int)(result * 10 + 100);
                this.lblAmp.Text = val1.ToString() + " V";
            }
            else if (sender == this.BtDec)
            {
                this.SlideDec.Value = (int)(result * 10 + 100);
                this.lblDec.Text = val1.ToString() + " V";
            }
            else
            {
                // The range is set first because its handler resets the slider. The slider then
                // gets hundredths of a hertz for ranges 0 and 1, so 150 Hz in range 0 becomes
                // 15000, and the label is written last.
                this.CmbGammeFreq.SelectedIndex = (int)mid;
                this.SlideFreq.Value = ((int)mid < 2) ? result * 100 : result;
                this.lblFreq.Text = this.MiseEnFormeString(val1,"Hz");
            }

            this.MAJ_Affichage(true);
        }

        private void BtEnregistrer_Click(object sender, EventArgs e)
        {
            // Adds the combo text as a new formula unless it is empty or already present, ignoring
            // case. The static array, the combo and the file are all extended, so their orders
            // stay the same.
            if (this.txtFormule.Text.Length == 0) return;

            //------ tester si il existe deja, si non ajout en fim de liste ------
            for (short i = 0; i < CtrlGenerateur.strFonctions.Length ; i++)
            {
                if (CtrlGenerateur.strFonctions[i].ToUpper () == this.txtFormule.Text.ToUpper())
                    return;
            }

            short I =(short)CtrlGenerateur.strFonctions.Length;
            //------ ON ajoute un element au liste ------
            Array.Resize<string>(ref CtrlGenerateur.strFonctions, I + 1);
           CtrlGenerateur .strFonctions[I] = this.txtFormule.Text;
            //------ On ajoute un element à la combo ------
            this.txtFormule.Items.Add( this.txtFormule.Text );
            SaveConfigGenerateur();
        }

        private void BtSupprimer_Click(object sender, EventArgs e)
        {
            // Finds the combo text ignoring case. Indices 0 to 3 are refused; any other asks for
            // confirmation, then the combo item is removed and strFonctions is rebuilt from the
            // combo items before saving.
            if (this.txtFormule.Text.Length == 0) return;

            for (int i = 0; i < CtrlGenerateur.strFonctions.Length; i++)
            {
                if (CtrlGenerateur.strFonctions[i].ToUpper() == this.txtFormule.Text.ToUpper())
                {
                    if (i <= 3)
                    {
                        //~~~~~~~~ protéger les items d'exemple ~~~~~~~~~
                        MessageBox.Show("Formules d'exemple.\nIl est impossible de supprimer cet élément", "Formule d'exemple...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (MessageBox.Show("Voulez vous supprimer cette fonction de la liste :\n\n" + this.txtFormule.Text, "Suppression", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        this.txtFormule.Items.RemoveAt(i);
                        int taille = CtrlGenerateur.strFonctions.Length - 1;
                        CtrlGenerateur.strFonctions = new string[taille];
                        // Reusing i for the rebuild leaves it at the new length, so the outer
                        // search ends after one deletion.
                        for (i = 0; i < taille; i++)
                        {
                            CtrlGenerateur.strFonctions[i] = this.txtFormule.Items[i].ToString();
                        }          

                        SaveConfigGenerateur();
                    }
                }
            }
        }

        #region ne pas toucher...
        // Invoke this method when your event wants to notify subscribers of an event.
        protected virtual void OnRaiseCustomEvent1( CustomEventArgs e)
        {
            // The delegate is copied to a local before the null check, so the call uses the
            // subscriber list seen by the check. The current time is appended to the message
            // before dispatch.
            EventHandler<CustomEventArgs> CustomEvent1 = AvantStatusEvent;
            if (CustomEvent1 != null)
            {
                // support changing the text in the handlers
                e.Message += string.Format(" at {0}", DateTime.Now.ToString());
                CustomEvent1(this, e);
            }
        }
        protected virtual void OnRaiseCustomEvent2( CustomEventArgs e)
        {
            // Same pattern for ApresStatusEvent, raised after the table is computed and drawn.
            EventHandler<CustomEventArgs> CustomEvent2 = ApresStatusEvent;
            if (CustomEvent2 != null)
            {
                // support changing the text in the handlers
                e.Message += string.Format(" at {0}", DateTime.Now.ToString());
                CustomEvent2(this, e);
            }
        }

        #endregion

        private void SlideAmp_MouseUp(object sender, MouseEventArgs e)
        {
            // Wired to the MouseUp of all four sliders, so releasing one recomputes with status
            // events while the ValueChanged redraws during the drag pass false.
            this.MAJ_Affichage(true);
        }

        private void txtFormule_MouseDown(object sender, MouseEventArgs e)
        {
            ClsGlobal.TabletteEvent(sender, e, BtAide, true);
            // Any click in the formula box also recomputes with status events.
            this.MAJ_Affichage(true);
        }

        /// <summary>
        /// Several names share a value: 10 and 11 have three names each and 0 has two, so every
        /// comparison in this class treats those names as the same interface.
        /// </summary>
        public enum eTypeInterfaceGenerateur : int
        {
            GTI2_G0   = 0,
            OrphyLAB = 1,
            GTI2_SA0 = 10,
            GTI2_SA1 = 11,
            GTS2_SA0 = 10,
            GTS2_SA1 = 11,
            // noms du concepteur de MDIGTI2 (ctrlGenerateur1..3 reçoivent ensuite GTI2_G0, GTI2_SA0, GTI2_SA1)
            U_TENSION = 0,
            INTERFACE4 = 10,
            INTERFACE5 = 11
        }

    }
}
