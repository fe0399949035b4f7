using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using VisuControls; // Controles d'IHM Orphylab...  
using VisuOutils;   // Classes d'outils Orphylab...

namespace AlvaVio
{
    public partial class MDIGTI2 : System.Windows.Forms.Form
    {

        #region Constantes

        public const Int32 LimitSizeTablette = 768;
        #endregion

        #region Variables
        // Variables ...
        public bool FILE_LOADING = false;

        // Instance unique de la fenêtre principale
        private static MDIGTI2 m_Default;

        /// <summary>
        /// La fenêtre principale de l'application (unique), créée au premier appel.
        /// </summary>
        public static MDIGTI2 Default
        {
            get
            {
                if (m_Default == null || m_Default.IsDisposed)
                {
                    m_Default = new MDIGTI2();
                }
                return m_Default;
            }
        }
        #endregion

        // Acquisition
        public bool ACQUI_PP_RUN = false;              // Acquisition pas à pas, manuelle ou spectre manuel en cours
        public bool ACQUI_PP_VALIDE = false;           // Point validé par l'utilisateur (consommé par la boucle pas à pas)
        public float ACQUI_PP_VALUE = 0;               // Valeur saisie au clavier (mode manuel)
        private int _NB_DATA_ACQUI = 0;                // Nb de données lues, toutes voies
        private int _NB_DATA_ACQUI1 = 0;               // Nb de données lues sur la première carte
        private int _NB_DATA_ACQUI2 = 0;               // Nb de données lues sur la deuxième carte
        private System.Threading.Thread thAcqui;       // Thread de lecture du mode temporel
        private int m_TRIG = 0;                        // Index de la voie de synchro (0 = Sans)
        private bool m_RUN_CLIENT = false;             // Acquisition demandée par un poste client
        private bool _PermetPoursuiteAcqui = true;     // Le bouton prolonger peut apparaitre
        public float _SEUIL_TRIG = 0;                  // Seuil de déclenchement (valeur physique)
        public string _VOIE_TRIG = "";                 // Nom de la voie de déclenchement
        public bool MODE_MULTI = false;                // Lecture multimètre des feuilles
        private int m_LONG_NB_DATA = 0;                // Nb de points acquis en mode temporel long
        private int m_LONG_TECH = 0;                   // Période d'échantillonnage du mode long (ms)
        public bool WaitTimer3 = false;                // Bloque le timer3 (multimètre) pendant un traitement
        public bool FLAG_GENERATEUR = false;           // Réglages générateur à renvoyer au matériel par le timer3
        private bool _SPECTRE_CHOIX1 = false;          // Choix de la longueur d'onde 1 demandé
        private bool _SPECTRE_CHOIX2 = false;          // Choix de la longueur d'onde 2 demandé
        // Réseau : sockets du serveur ou du client (dimensionnées par ClsNetwork.Config)
        private TCPSockets[] m_ServeurUDP = new TCPSockets[0];
        // DDE
        private ServeurDDE m_ServeurDDE;
        // Durées (s) des 18 premiers calibres de ConfigUnitCmb, de 10 µs à 5 s
        private readonly float[] TableEch = { 10e-6f, 20e-6f, 50e-6f, 100e-6f, 200e-6f, 500e-6f,
                                              1e-3f, 2e-3f, 5e-3f, 10e-3f, 20e-3f, 50e-3f,
                                              0.1f, 0.2f, 0.5f, 1f, 2f, 5f };

        #region Constructeur
        public MDIGTI2()
        {
            // Mémorisée avant InitializeComponent : les contrôles peuvent déjà appeler MDIGTI2.Default
            m_Default = this;
            InitializeComponent();
        }
        #endregion

        #region Variables Locales
        /// <summary>
        /// Hauteurs des groupes du panneau de gauche, mémorisées avant repliement.
        /// </summary>
        private struct _SAVEGROUPES
        {
            public int HeightGrpTemporel;
            public int HeightGrpTemporelLong;
            public int HeightGrpPasPas;
            public int HeightGrpManuel;
            public int HeightGrpSpectroC;
            public int HeightGrpSpectroS;
            public int HeightGrpSpectroM;
            public int HeightGrpSpectroR;
        }
        private _SAVEGROUPES SaveGroupes;              // Valeur mémorisée
        private ToolStripButton ToolStripSTOP;
        internal RadioButton RadioModeManuel;
        private XPGroupBox GrpManuel;
        internal CheckBox chkPRETRIG;
        internal ToolStripButton toolStripRELAXE;
        private XPGroupBox GrpGene;
        internal GroupBox GrpSignal;
        internal StatusStrip StatusStrip1;
        internal ToolStripButton ToolStripRun;
        internal ImageList ImageList1;
        internal System.Windows.Forms.Timer Timer1;
        internal ComboBox ConfigUnitCmb;
        internal ComboBox ConfigSynch;
        internal GroupBox grpAcquiNormal;
        private XPGroupBox GrpTemporel;
        internal Button btADDVirtuel;
        internal RadioButton RadioModePaPas;
        internal RadioButton RadioModeTemporel;
        private XPGroupBox GrpPasPas;
        internal ListBoxPlus ListBoxPlus1;
        private ToolStripButton toolStripButtonInterface;
        private System.Windows.Forms.GroupBox grpOutils1;
        public SK_TRACK sK_Preacq;
        public ToolStrip toolStripOutils;
        private XPGroupBox GrpGeneSA0;
        private VisuControls.CtrlGenerateur ctrlGenerateur2;
        private XPGroupBox GrpGeneSA1;
        private VisuControls.CtrlGenerateur ctrlGenerateur3;
        internal System.Windows.Forms.GroupBox grpSVT;
        private System.Windows.Forms.TextBox txtSVT;
        private SK_TRACK sK_TRACK_SVT;
        internal System.Windows.Forms.ComboBox cmbSVT;
        public VisuControls.CtrlGenerateur ctrlGenerateur1;
        private System.Windows.Forms.ToolStripButton toolStripTerrain;
        internal System.Windows.Forms.ToolStripMenuItem barreDoutilsToolStripMenuItem;
        private XPGroupBox grpTemporelLong;
        internal System.Windows.Forms.RadioButton RadioModeTemporelLong;
        internal System.Windows.Forms.ComboBox cmbLongDureeUnit;
        internal System.Windows.Forms.ComboBox cmbLongPointUnit;
        internal System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ToolStripButton cmdCAM;
        // 4 nouveaux controles du SPECTRO
        private XPGroupBox GrpSpectroR;
        private XPGroupBox GrpSpectroS;
        internal System.Windows.Forms.RadioButton radioSpectroS;
        private XPGroupBox GrpSpectroM;
        internal System.Windows.Forms.RadioButton radioSpectroM;
        private XPGroupBox GrpSpectroC;
        internal System.Windows.Forms.RadioButton radioSpectroC;
        internal System.Windows.Forms.ComboBox cmbLongPointUnit2;
        internal System.Windows.Forms.ComboBox cmbLongDureeUnit2;
        private ToolStripMenuItem réseauToolStripMenuItem1;
        private System.Windows.Forms.StatusStrip statusStrip3;
        private System.Windows.Forms.GroupBox grpStats;
        private System.Windows.Forms.TabControl tabCONFIG;
        private System.Windows.Forms.TabPage tabPageSIGNAUX;

        public bool FirstLoad = false;                              // Utilisé pour selection fichier de TP
        #endregion

        #region Variables Publics
        private bool RefreshGenerateur = false;  // Variable pour ne pas déclencher plusieur fois le générateur lors des modifs
        public bool ACQUI_FINI;                  // Terminé à true, quand le visu et le Timer1 sont fini de s'éxecute...
        public int MDIFocus = -1;                // NumFiche de la feuille graphique active (-1 : aucune), mis à jour par FrmGraphPlus
        public int ACTIF_FOCUS = 1;              // 0 : les curseurs ne sont pas tracés sur la feuille active
        #endregion


        // ##################################
        // #### Chargegement de la FORM #####
        // ##################################
        private void MDIGTI_Load(object sender, System.EventArgs e)
        {
            this.réseauToolStripMenuItem1.Visible = true; // set visible en mode conception.

            // Réglages du logiciel : valeurs par défaut, puis ~/AlvaVio/Config.cfg (ou l'ancien Config.bin)
            gData._Config_Logiciel.Initialize();
            Fichiers.LireConfigLogicielOld();

            // V1.0.0.2 Si passage entrelcd a VGA, il faut rattraper visible a false
            // Forcé ici pour etre sur...
            gData.TabletteChangeControl(this, gData._Config_Logiciel.isTablette);

            // V1.0.0.2 Integration FRM_GTI2 dans MdiGTI
            if (System.IO.File.Exists(Application.StartupPath + "\\debug1.txt"))
            {
                StreamReader RO = new StreamReader(Application.StartupPath + "\\debug1.txt");
                string[] Ligne0 = RO.ReadLine().Split(';');
                this.WindowState = FormWindowState.Normal;
                this.Left = Int32.Parse(Ligne0[0]);
                this.Top = Int32.Parse(Ligne0[1]);
                this.Width = Int32.Parse(Ligne0[2]);
                this.Height = Int32.Parse(Ligne0[3]);
            }

            // 0a: Initilisation du tag utilisés pour mémories la taille des groupbox repliable. Mais avant on réinitialise
            this.SaveGroupes.HeightGrpTemporelLong = grpTemporelLong.Height;
            this.SaveGroupes.HeightGrpTemporel = this.GrpTemporel.Height;
            this.SaveGroupes.HeightGrpPasPas = this.GrpPasPas.Height;
            this.SaveGroupes.HeightGrpManuel = this.GrpManuel.Height;
            this.GrpPasPas.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
            this.GrpTemporel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
            this.grpTemporelLong.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
            this.GrpManuel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;

            // MODE NORMAL
            this.GrpGene.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;

            this.GrpGeneSA0.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
            this.GrpGeneSA1.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;

            // Mode Spectro
            this.SaveGroupes.HeightGrpSpectroC = this.GrpSpectroC.Height;
            this.SaveGroupes.HeightGrpSpectroS = this.GrpSpectroS.Height;
            this.SaveGroupes.HeightGrpSpectroM = this.GrpSpectroM.Height;
            this.SaveGroupes.HeightGrpSpectroR = this.GrpSpectroR.Height;
            this.GrpSpectroC.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
            this.GrpSpectroS.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
            this.GrpSpectroM.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
            this.cmbLongPointUnit2.SelectedIndex = 0;
            this.cmbLongDureeUnit2.SelectedIndex = 0;

            // Set Position Controles
            this.ResizeForms();
            // Visibility is forced after ResizeForms so the property change is raised even if the
            // layout left the value unchanged.
            this.GrpTemporel.Visible = true;        // L'instruction set visble est important sinon il n'est pas visible et le property change pas
            this.GrpSignal.Visible = true;          // L'instruction set visble est important sinon il n'est pas visible et le property change pas

            // Test si utilisation en mode démo
            int DATA_FIND;
            DATA_FIND = gData.DonneData();
            // A value below 1000 means a limited licence: the warning dialog is modal, and a value
            // of 0 or less ends the program before any interface is opened.
            if (DATA_FIND < 1000)
            {
                // Form pour avertissement en mode demo.
                FrmShareware FRM_SHAREWARE = new FrmShareware();
                FRM_SHAREWARE.ShowD(DATA_FIND);
                // ShowD Bloquant en MODE MODAL 
                if (DATA_FIND <= 0)
                {
                    Application.Exit();
                    return;
                }
            }
            gData.m_Signal2 = DATA_FIND;  // Chargement du parametre m_Signal2 

            // 0b: Lecture Fichier Interface capto.
            DETECT_INTERFACE();                     // Modif le 07/08/2012 cause fenetre tablette non adaptée
            ClsVariables.Courbes.Initialise();      // Initialisation des variable courbes
            // DETECT_INTERFACE reports 254 when no interface was found; the program exits before
            // the DDE server is started.
            if (Orphys.TYPE_INTERFACE == 254)
            {
                Application.Exit();                 // Si pas d'interface...
                return;
            }

            // V1.0.0.2 Mutation
            InitServeurDDE();                       // Demarrage du DDE.

            // 0c: Sauvegarde du fichier de config.
            Fichiers.SaveConfigLogiciel();

            switch (Orphys.TYPE_INTERFACE)
            {
                case 0:
                    this.Text = "Interface GTI2";
                    // Ajout version SPECTRO dans le titre...
                    if (gData._Config_Logiciel.SPECTRO) this.Text += " < MODE SPECTRO > ";

                    this.toolStripButtonInterface.Image = AlvaVio.Properties.Resources.GTI2mini;
                    break;
                case 1:
                    if (InterfaceORPHYLAB.m_bluetooth) this.Text = "Interface ORPHY LAB";
                    else this.Text = "Interface ORPHY LAB";
                    // Ajout version SPECTRO dans le titre...
                    if (gData._Config_Logiciel.SPECTRO) this.Text += " < MODE SPECTRO > ";

                    this.toolStripButtonInterface.Image = AlvaVio.Properties.Resources.OrphyLAB_Profil;
                    break;
                case 2:
                    this.Text = "Interface Multimex";
                    if (gData._Config_Logiciel.SPECTRO) this.Text += " < MODE SPECTRO > ";

                    this.toolStripButtonInterface.Image = AlvaVio.Properties.Resources.Boitier_Capto;
                    this.toolStripTerrain.Visible = !gData._Config_Logiciel.SPECTRO;   //  En mode normal true, mode spectro false
                    chkPRETRIG.Visible = false;
                    sK_Preacq.Visible = false;
                    break;
                case 3:
                    this.Text = "Interface Micro-Orphy";
                    if (gData._Config_Logiciel.SPECTRO) this.Text += " < MODE SPECTRO > ";

                    this.toolStripButtonInterface.Image = AlvaVio.Properties.Resources.MOrphy;
                    this.toolStripTerrain.Visible = false;
                    chkPRETRIG.Visible = false;
                    sK_Preacq.Visible = false;
                    break;
            }

            // RESEAU_SERVEUR  --> RESEAU_ON
            if (!gData.m_ComReseau.RESEAU_SERVEUR)
            {
                this.GrpPasPas.Enabled = false;
                this.GrpTemporel.Enabled = false;
                this.grpTemporelLong.Enabled = false;   // 26/01/2018
                this.GrpManuel.Enabled = false;
                this.GrpGene.Enabled = false;        // 14/10/2013
                this.GrpGeneSA0.Enabled = false;     // V1.0.0.8 - 08/02/2013 : GrpGeneSA() --> GrpGeneSA0()
                this.GrpGeneSA1.Enabled = false;     // V1.0.0.8 - 08/02/2013 : GrpGeneSA() --> GrpGeneSA0()
                this.ctrlGenerateur1.Enabled = false;
                this.toolStripButtonInterface.Enabled = false;
                this.toolStripButtonInterface.Image = null;
                this.toolStripButtonInterface.Text = "";
                // V1.0.0.4 - non utilisé dans le cas d'une connexion en reseau
                this.cmdCAM.Visible = false;
                this.ToolStripRun.Text = "Connexion simple";
                this.ToolStripSTOP.Text = "Arreter la communication";
                this.toolStripRELAXE.Text = "Connexion continue";
                this.Text = "[ RESEAU ] " + this.Text;
            }

            // Ajout Mode demo dans le titre...
            if (gData.m_Signal2 >= 0 && gData.m_Signal2 < 1000)
            {
                this.Text = this.Text + " Version de démonstration ";
            }

            // 1: Determination de la configuration minimal du système d'acquisition.
            bool LOAD_OK;
            LOAD_OK = false;
            // Keeps generator change handlers from sending output while controls are being
            // initialised; it is set back to true only at the end of loading.
            RefreshGenerateur = false;
            // ** Affiche etat interface 
            Orphys.DEBUG_STR = "Connexion en cours";
            // ** gData.ObjetMove=-1 permet de selectionner le premier objet dans la listbox
            gData.ObjetMove = -1;
            // ** Synchro par défaut à 0
            this.ConfigSynch.SelectedIndex = 0;
            // ** Synchro de variable par défaut à 0
            this.cmbSVT.SelectedIndex = 0; // Initialisation mode SVT, Off
            // Called directly so txtSVT and the SVT track bar match the index just set, since
            // setting the index here may not have reached the handler yet.
            this.cmbSVT_SelectedIndexChanged(null, null); // Synchro TxtSVT et TrackSVT
            // V1.0.0.7
            this.cmbLongPointUnit.SelectedIndex = 0;
            this.cmbLongDureeUnit.SelectedIndex = 0;


            // ATTRIBUTION IMAGELIST DES CAPTEURS
            this.ListBoxPlus1.ImageList = this.ImageList1;

            // ATTRIBUTION UNIT PAR DEFAUT SUR m/s
            this.ConfigUnitCmb.SelectedIndex = 17;

            gData.TrigLogiciel = 2048;   // TRIGGER LOGICIEL PAR DEFAUT SUR 2048...
            // NOUVEAUTE ALVAVIO2 ... 28/07/2004 <Generateurs Arbitraires> et V2.0.3.5 ...
            Orphys.GBFsys.Max = 10;
            Orphys.GBFsys.Min = -10;
            Orphys.GBFsys.MaxFreq = (int)Orphys.FREQ_MAX_GENE;
            Orphys.GBFsys.ChangeForme = false;
            gData.strFonctions[0] = "4*sin(2*pi*x)*cos(40*pi*x)";
            gData.strFonctions[1] = "3*cos(10*pi*x+sin(20*pi*x))+noise(1)";
            gData.strFonctions[2] = "0.1*tan(pi*x)+noise(1)";
            gData.strFonctions[3] = "2*ln(10*x+1)";
            // The generator configuration is read after the built-in defaults so the file
            // overrides them, then written back so a missing file is created with these values.
            Fichiers.LireConfigGenerateur();
            Fichiers.SaveConfigGenerateur();

            // Test si le générateur standard
            if (Orphys.IsGTI2())
            {
                this.ctrlGenerateur1.TypeGenerateur = VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.GTI2_G0;
                this.ctrlGenerateur2.TypeGenerateur = VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.GTI2_SA0;     // V1.0.0.8 - 08/02/2013
                this.ctrlGenerateur3.TypeGenerateur = VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.GTI2_SA1;     // V1.0.0.8 - 08/02/2013
            }
            else
            {
                // Non-GTI2 interfaces drive one generic generator limited to -5..+5 V, and the
                // SA0/SA1 options are cleared so the extra generator panels stay hidden.
                this.ctrlGenerateur1.TypeGenerateur = VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.OrphyLAB;
                this.ctrlGenerateur1.TensionMax = 5;
                this.ctrlGenerateur1.TensionMin = -5;
                gData._Config_Logiciel._Config_SA0 = 0;     // 14/10/2013 - Multimex et OrphyLAB, +Controle Generic
                gData._Config_Logiciel._Config_SA1 = 0;     // 14/10/2013 - Multimex et OrphyLAB, +Controle Generic
            }
            // V2.0.3.9 - Pour éviter dépassement frequence du generateur.
            ctrlGenerateur1.FrequenceMax = (float)Orphys.FREQ_MAX_GENE;
            LOAD_OK = true;   // Sauvegarde des parametres

            // ** Lecture du fichier de configuration de l'environnement.
            Fichiers.LireConfigLogiciel();
            // ** Préchargement si il existe d'un fichier TP (Donnée demarrage)
            // ** Barre d'outils
            this.toolStripOutils.Visible = (gData._Config_Logiciel._Config_Outils == 1) ? true : false;
            this.barreDoutilsToolStripMenuItem.Checked = (gData._Config_Logiciel._Config_Outils == 1) ? true : false;
            this.grpAcquiNormal.Visible = (gData._Config_Logiciel._Config_SVT == 0) ? true : false;  // V2.0.3.0 - Mode SVT
            this.grpSVT.Visible = (gData._Config_Logiciel._Config_SVT == 1) ? true : false;        // V2.0.3.0 - Mode SVT
            this.GrpGene.Visible = (gData._Config_Logiciel._Config_G0 == 1) ? true : false;        // V2.0.3.0 - Mode SVT

            // Tableau manuel vide (10 colonnes), comme au chargement d'un fichier
            ClsVariables.TabManuel.Initialise(10);

            // LOAD_OK is cleared while a lesson file loads; it becomes true again only on a load
            // failure, so after a successful file load the mode selection and timer start below
            // are skipped.
            if (gData.FICHIER_TP.Length > 0)
            {
                // Receuillement Tension laisser a 5 par défaut

                LOAD_OK = false;
                ACQUI_FINI = false;
                if (gData.FICHIER_TP.Contains("." + gData.g_TypeFichiers))            // App_Path & '\'  & strTP & TypeFichier
                {
                    try
                    {
                        ClsVariables.TabManuel.Initialise(10);
                        this.LoadFileTP(false, null);
                        Fichiers.LectureFichierDonnees(gData.FICHIER_TP);
                        Fichiers.Copy_TP_To_TabManuel();
                        gData.TraitementDonnees(-1);
                        this.RafraichiZoom();
                        FILE_LOADING = true;
                        if (Orphys.TYPE_INTERFACE == 2)
                        {
                            toolStripTerrain.Visible = !gData._Config_Logiciel.SPECTRO;   //  En mode normal true, mode spectro false
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fichier non compatible\n\n" + ex.Message, "Erreur...", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        LOAD_OK = true;
                    }
                }
            }

            // Mise a jour de la listebox
            if (LOAD_OK)
            {
                // ** Mise a jour de la liste des signaux d'entrées
                MiseAjourListeSignal(true);
                // 2:  Sélection des bons modes d'acquisition.
                if (gData.TYPE_ACQUI == -2 && gData._Config_Logiciel.SPECTRO)
                {
                    this.radioSpectroM.Checked = true;
                }
                else if (gData.TYPE_ACQUI == -4 && gData._Config_Logiciel.SPECTRO)
                {
                    this.radioSpectroC.Checked = true;
                }
                else if (gData.TYPE_ACQUI == -5 && gData._Config_Logiciel.SPECTRO)
                {
                    this.radioSpectroS.Checked = true;
                }
                else if (gData.TYPE_ACQUI == -2)
                {
                    this.RadioModeManuel.Checked = true;
                }
                else if (gData.TYPE_ACQUI == -3)
                {
                    this.RadioModePaPas.Checked = true;
                }
                else if (gData.TYPE_ACQUI == -4)
                {
                    this.RadioModeTemporelLong.Checked = true;
                }
                else
                {
                    this.RadioModeTemporel.Checked = true;
                }

                // 3:  Verification des fenêtres encore présente...
                bool FrmtableIsAlreadyShow = false;
                foreach (Form frm in this.MdiChildren)
                {
                    if (frm is FrmTable)
                    {
                        FrmtableIsAlreadyShow = true;
                        break;
                    }
                }
                // Manual mode (-2) needs a table window; one is opened only if no FrmTable child
                // already exists.
                if (!FrmtableIsAlreadyShow && gData.TYPE_ACQUI == -2)
                {
                    FrmTable FenTableM = new FrmTable();
                    FenTableM.MdiParent = this;
                    FenTableM.Show();
                }

                // 4: Initialisation de la variable SVT a 5, une avec le track et l'autre avec le txtSVT
                float Tension = 5;
                this.txtSVT.Text = Math.Round(Tension, 0).ToString();
                this.sK_TRACK_SVT.Value = (float)Math.Round(Tension, 0);

                // 5a: Connexion selon le mode normal ou spectro
                if (!gData._Config_Logiciel.SPECTRO)
                {
                    if (gData.m_ComReseau.RESEAU_SERVEUR)
                    {
                        toolStripButton4_Click(null, null);
                        // If the connection attempt stopped the application, loading ends here and
                        // the timers are never started.
                        if (gData.m_APPLICATION_RUN == 0) return;
                    }
                }
                else
                {
                    this.toolStripButtonInterface.Enabled = false;
                    gData.AjouteCapteurDansListe(253, 0, 0, 255);
                    MiseAjourListeSignal(true);
                    this.radioSpectroS.Checked = true;
                    radioSpectroALL_Click(null, null);
                    cmdSpectroREGLAGE1_Click(null, null);
                }

                // V1.0.0.18 Toujours metre your main Top Topmost
                // Correction BUG Focus FrmTable ne se fait ps
                this.TopMost = true;
                this.TopMost = false;

                // 5:   Lancement du Timer...
                Timer1_Tick(null, null);

                // 5b : Affiche la fenetre des feuilles d'acquisition
                RadioModeTemporelClick(null, null);
                // ACQUI_FINI is set before the timer is enabled so the first tick sees the
                // acquisition as ready.
                ACQUI_FINI = true;   // A la fin du timer1 pour etre pret pendant l'acquisition
                this.Timer1.Enabled = true;
                // 6:   Recalcul seuil déclanchement
                this.RefreshGenerateur = false;
                CalculSeuil();
                this.FirstLoad = false;  // FirstLoad est true si le fichier TP est lu donc Set to False
                ACQUI_FINI = true;
                this.RefreshGenerateur = true;

                // Guarantees at least one acquisition sheet exists.
                if (this.NombrFeuilles() == 0) CreerfeuilleALL();
                this.timer3.Enabled = true;
                this.ConfigReseau();
            } // END IF

        } //Méthode MDIGTI_Load

        private void GrpXPResize(object sender, System.EventArgs e)
        {
            // Sous Mono, un groupe déplacé pendant son propre changement de taille garde sa fenêtre
            // à l'ancienne place : la mise en page attend la fin du message en cours.
            if (this.IsHandleCreated) this.BeginInvoke((MethodInvoker)this.ResizeForms);
            else this.ResizeForms();
        }

        private void ResizeForms()
        {
            // The form counts as a tablet when its height is below LimitSizeTablette (768), so the
            // layout is recomputed on every resize and a window crossing that height switches
            // between the two layouts.
            SetPositionControles(this.Height < LimitSizeTablette);
            this.AfficheGroupes(gData._Config_Logiciel.SPECTRO);

        }

        // Affiche les groupes selon setup memoir ou spectro / Normal ou tablette.
        private void AfficheGroupes(bool Spectro)
        {
            // Avant de faire quoi que se soit, on regarde si mode teblette ou pas.
            bool Tablette = this.Height < LimitSizeTablette;

            // btAddVirtuel en mode memoir et pas en mode spectro
            if (this.btADDVirtuel.Visible == Spectro) this.btADDVirtuel.Visible = !Spectro;

            //-------------------------------------------------
            if (this.GrpTemporel.Visible == Spectro)
                this.GrpTemporel.Visible = !Spectro;
            if (this.GrpPasPas.Visible == Spectro)
                this.GrpPasPas.Visible = !Spectro;
            if (this.GrpManuel.Visible == Spectro)
                this.GrpManuel.Visible = !Spectro;
            if (this.GrpGene.Visible == Spectro)
                this.GrpGene.Visible = !Spectro;
            if (this.GrpGeneSA0.Visible == Spectro)
                this.GrpGeneSA0.Visible = !Spectro;
            if (this.GrpGeneSA1.Visible == Spectro)
                this.GrpGeneSA1.Visible = !Spectro;

            if (this.grpTemporelLong.Visible == Spectro) this.grpTemporelLong.Visible = !Spectro;

            if (!Spectro)
            {
                if (gData._Config_Logiciel._config_Stats > 0)
                {
                    if (!this.statusStrip3.Visible) this.statusStrip3.Visible = true;
                    this.grpStats.Left = this.statusStrip3.Left + 5;
                    this.grpStats.Top = this.statusStrip3.Top + 5;
                    this.grpStats.Width = this.statusStrip3.Width - 15;
                    if (!this.grpStats.Visible) this.grpStats.Visible = true;
                }
                else
                {
                    if (this.statusStrip3.Visible) this.statusStrip3.Visible = false;
                    if (this.grpStats.Visible) this.grpStats.Visible = false;
                }
            }

            // Spectro groups use the inverse test of the normal groups: each one is shown only in
            // spectro mode, and Visible is written only when it differs, so repeated resizes do
            // not raise extra visibility events.
            if (this.GrpSpectroC.Visible == !Spectro)
                this.GrpSpectroC.Visible = Spectro;
            if (this.GrpSpectroS.Visible == !Spectro)
                this.GrpSpectroS.Visible = Spectro;
            if (this.GrpSpectroM.Visible == !Spectro)
                this.GrpSpectroM.Visible = Spectro;
            if (this.GrpSpectroR.Visible == !Spectro)
                this.GrpSpectroR.Visible = Spectro;

            // Normal --> Grp en haut lorsque replier ( Fait ) Cf en setproperty des grpbox
            // Spectro--> Le groupe contrôle affichage dois etre en bas...
            this.grpOutils1.Width = 233;  //315 en Windows   //233 en Tablette ou Linux
            this.tabCONFIG.Width = 237;     // 02/01/2007
            this.tabCONFIG.Left = -1;
            this.tabCONFIG.Height = this.StatusStrip1.Height;
            this.tabCONFIG.Top = this.StatusStrip1.Top;
            this.GrpSignal.Left = 2;
            this.GrpTemporel.Left = 2;
            this.GrpPasPas.Left = 2;
            this.GrpManuel.Left = 2;
            this.GrpGene.Left = 2;      // 14/10/2103
            this.GrpGeneSA0.Left = 2;
            this.GrpGeneSA1.Left = 2;
            this.GrpSignal.Left = 2;
            this.grpTemporelLong.Left = 2;   // ici GrpMemoir au lieux de Grpxp. 26/01/2018
            // Modif Spectro
            this.GrpSpectroC.Left = 2;
            this.GrpSpectroS.Left = 2;
            this.GrpSpectroM.Left = 2;
            this.GrpSpectroR.Left = 2;

            if (Spectro)
            {
                // MODE SPECTRO

                SetPositionSpectro(Tablette);

            }
            else
            {
                // MODE NORMAL

                // V1.0.0.2 - Correction bug toolbox 2**********
                // ** Réinitialisation de LA hauteur des GrpTempo avant d'appliquer le SetPosition
                if (this.ConfigSynch.Text == "Sans")
                {
                    // With synchro "Sans" the temporal panel is shorter (115) than with a synchro
                    // (197); the stored height is updated first so a later expand restores the
                    // right size, and a panel of 100 or less counts as collapsed and keeps its
                    // height.
                    this.SaveGroupes.HeightGrpTemporel = 115;
                    if (this.GrpTemporel.Height > 100) GrpTemporel.Height = 115;
                }
                else
                {
                    this.SaveGroupes.HeightGrpTemporel = 197;
                    if (this.GrpTemporel.Height > 100 && this.GrpTemporel.Height != this.SaveGroupes.HeightGrpTemporel)
                        this.GrpTemporel.Height = 197;
                }

                SetPositionNormal(Tablette);
            }
        } //Méthode AfficheGroupes

        // Set la position des controles en mode normal
        private void SetPositionNormal(bool Tablette)
        {
            if (gData._Config_Logiciel.VOLET1 == 1)
            {
                if (this.grpOutils1.Visible == Tablette) this.grpOutils1.Visible = !Tablette;
            }
            if (!Tablette)
            {

                // TABLEAU COMPRIS ENTRE 200 ET 660 DE HAUTEUR  -> Adaptation utilisée pour la Tablette WIKO...
                int Y = this.Height; // Position actuelle sur l'Axe Y
                // Desktop layout stacks panels upward from the bottom of grpOutils1 with a 3-pixel
                // gap: grpTemporelLong last, then GrpTemporel, GrpPasPas, GrpManuel, then the
                // optional generator panels, and Y always holds the top of the highest placed
                // panel.
                this.grpOutils1.Height = this.StatusStrip1.Height - 10;
                this.grpTemporelLong.Top = this.grpOutils1.Height - this.grpTemporelLong.Height - 3;
                this.GrpTemporel.Top = this.grpTemporelLong.Top - this.GrpTemporel.Height - 3;
                Y = this.GrpTemporel.Top;
                this.GrpPasPas.Top = Y - this.GrpPasPas.Height - 3;
                this.GrpManuel.Top = this.GrpPasPas.Top - this.GrpManuel.Height - 3;
                Y = this.GrpManuel.Top;
                if (gData._Config_Logiciel._Config_G0 > 0)
                {
                    this.GrpGene.Visible = true;
                    this.GrpGene.Top = Y - this.GrpGene.Height - 3;
                    Y = this.GrpGene.Top;
                }
                else
                {
                    this.GrpGene.Visible = false;
                }
                // This override runs after the _Config_G0 branch: on these interfaces the
                // generator panel is hidden even if configured, and Y is reset to GrpManuel.Top so
                // the next panels fill its place.
                if (Orphys.IsECAPTOO() || Orphys.IsMORPHY())
                {
                    this.GrpGene.Visible = false;
                    Y = this.GrpManuel.Top;
                }

                // V1.0.0.8 - 08/02/2013 - Ajout du SA0
                if (gData._Config_Logiciel._Config_SA1 > 0 && Orphys.IsNotOrphyLAB())
                {
                    this.GrpGeneSA1.Visible = true;
                    this.GrpGeneSA1.Top = Y - this.GrpGeneSA1.Height - 3;
                    Y = this.GrpGeneSA1.Top;
                }
                else
                {
                    this.GrpGeneSA1.Visible = false;
                }
                if (gData._Config_Logiciel._Config_SA0 > 0 && Orphys.IsNotOrphyLAB())
                {
                    this.GrpGeneSA0.Visible = true;
                    this.GrpGeneSA0.Top = Y - this.GrpGeneSA0.Height - 3;
                    Y = this.GrpGeneSA0.Top;
                }
                else
                {
                    this.GrpGeneSA0.Visible = false;
                }



                // V1.0.0.5 - Ajout des boutons stats... Valeurs en dure considérer a lavenir comme fixe...
                int Temp = Y - this.GrpSignal.Top - 3;
                if (this.GrpSignal.Height != Temp)
                    this.GrpSignal.Height = Temp;

                Temp = this.GrpSignal.Height - 77;
                if (this.ListBoxPlus1.Height != Temp)
                    this.ListBoxPlus1.Height = Temp;


            }
            else
            {

                // TABLEAU COMPRIS ENTRE 0 ET 200 DE HAUTEUR  -> Adaptation utilisée pour la Tablette WIKO...
                int Y = this.StatusStrip1.Height;
                // V1.0.0.5 - Ajout des boutons stats... Valeurs en dure considérer a lavenir comme fixe...
                int Temp = Y - this.GrpSignal.Top - 3;
                if (this.GrpSignal.Height != Temp)
                    this.GrpSignal.Height = Temp;
                Temp = this.GrpSignal.Height - 95;
                if (this.ListBoxPlus1.Height != Temp)
                    this.ListBoxPlus1.Height = Temp;

                this.GrpManuel.Top = 3;
                this.GrpPasPas.Top = this.GrpManuel.Top + this.GrpManuel.Height + 3;
                this.GrpTemporel.Top = this.GrpPasPas.Top + this.GrpPasPas.Height + 3;
                this.grpTemporelLong.Top = this.GrpTemporel.Top + this.GrpTemporel.Height + 3;  // 26/01/2018 GrpXP au lieux de GrpMemoir
                // Y restarts at 3 because generator panels are stacked from the top again,
                // independently of the mode panels above; the order here is SA0, SA1 then GrpGene,
                // the reverse of the desktop stacking.
                Y = 3;

                if (gData._Config_Logiciel._Config_SA0 > 0 && Orphys.IsNotOrphyLAB())
                {
                    this.GrpGeneSA0.Visible = true;
                    this.GrpGeneSA0.Top = Y + 3;
                    Y = this.GrpGeneSA0.Top + this.GrpGeneSA0.Height + 3;
                }
                else
                {
                    this.GrpGeneSA0.Visible = false;
                }
                // V1.0.0.8 - 08/02/2013 - Ajout du SA0
                if (gData._Config_Logiciel._Config_SA1 > 0 && Orphys.IsNotOrphyLAB())
                {
                    this.GrpGeneSA1.Visible = true;
                    this.GrpGeneSA1.Top = Y + 3;
                    Y = this.GrpGeneSA1.Top + this.GrpGeneSA1.Height + 3;
                }
                else
                {
                    this.GrpGeneSA1.Visible = false;
                }
                // V1.0.0.8 - 08/02/2013 - Ajout du SA0
                if (gData._Config_Logiciel._Config_G0 > 0)
                {
                    if (!(Orphys.IsECAPTOO() || Orphys.IsMORPHY()))
                    {
                        this.GrpGene.Visible = true;
                        this.GrpGene.Top = Y + 3;
                        Y = this.GrpGene.Top + this.GrpGene.Height + 3;
                    }
                    else
                    {
                        this.GrpGene.Visible = false;
                    }
                }
                else
                {
                    this.GrpGene.Visible = false;
                }
            }
        }

        // Set la position des controles en mode spectro
        private void SetPositionSpectro(bool Tablette)
        {
            int Y;
            if (!Tablette)
            {

                // TABLEAU COMPRIS ENTRE 200 ET 660 DE HAUTEUR  -> Adaptation utilisée pour la Tablette WIKO...

                Y = this.Height; // Position actuelle sur l'Axe Y
                this.grpOutils1.Height = this.StatusStrip1.Height - 10;
                // Desktop spectro order from the bottom up is M, C, S, R, each 3 pixels above the
                // previous, and GrpSignal then fills the space above GrpSpectroR.
                this.GrpSpectroM.Top = this.grpOutils1.Height - this.GrpSpectroM.Height - 3;       // 1 Dernier en bas  . NORMALEMENT OK
                this.GrpSpectroC.Top = this.GrpSpectroM.Top - this.GrpSpectroC.Height - 3;        // 2 Remonte de 1
                this.GrpSpectroS.Top = this.GrpSpectroC.Top - this.GrpSpectroS.Height - 3;        // 3 Remonte de 2
                this.GrpSpectroR.Top = this.GrpSpectroS.Top - this.GrpSpectroR.Height - 3;        // 4 Remonte de 3
                Y = this.GrpSpectroR.Top;

                // V1.0.0.5 - Ajout des boutons stats... Valeurs en dure considérer a lavenir comme fixe...
                this.GrpSignal.Height = Y - this.GrpSignal.Top - 3;
                this.ListBoxPlus1.Height = this.GrpSignal.Height - 77;

            }
            else
            {

                // TABLEAU COMPRIS ENTRE 0 ET 200 DE HAUTEUR  -> Adaptation utilisée pour la Tablette WIKO...

                int T1;

                // On a tablet only GrpSpectroR sits at the bottom of the signals tab page;
                // GrpSignal ends 6 pixels above it, and S, C, M are stacked downward from the top.
                T1 = this.tabPageSIGNAUX.Height;
                this.GrpSpectroR.Top = T1 - this.GrpSpectroR.Height - 3;       // 1 Dernier en bas  . NORMALEMENT OK
                this.GrpSignal.Height = this.GrpSpectroR.Top - 6;
                this.ListBoxPlus1.Height = this.GrpSignal.Height - 77;
                this.GrpSpectroS.Top = 3;                                       // 4 En haut
                this.GrpSpectroC.Top = this.GrpSpectroS.Top + this.GrpSpectroS.Height + 3;        // 3 Descend de 4
                this.GrpSpectroM.Top = this.GrpSpectroC.Top + this.GrpSpectroC.Height + 3;        // 2 Descend de 3
            }
        }

        #region " INTERFACE, DDE, RESEAU, FEUILLES "

        // ** DETECTION DE L'INTERFACE ** //
        /// <summary>
        /// Recherche de l'interface branchée par la fenêtre de détection, puis initialisation des
        /// variables du système pour ce type. La fenêtre laisse Orphys.TYPE_INTERFACE à 254 quand
        /// l'utilisateur quitte ; le bouton Spectre (retour 1) démarre en mode spectro.
        /// </summary>
        private void DETECT_INTERFACE()
        {
            frmDetection FrmDetect = new frmDetection();
            // Un fichier choisi dans la fenêtre a déjà fixé SPECTRO : il n'est forcé qu'à true.
            if (FrmDetect.ShowD() == 1) gData._Config_Logiciel.SPECTRO = true;
            FrmDetect.Dispose();
            // Sous Mono, une fenêtre modale qui se termine par Dispose() laisse la fenêtre principale désactivée
            Enabled = true;

            // Un fichier passé au lancement impose le type d'interface qu'il porte, comme le bouton Ouvrir
            if (Orphys.TYPE_INTERFACE != 254 && gData.FICHIER_TP.Length > 0)
                try { Orphys.TYPE_INTERFACE = Fichiers.LectureFichierTP(ref gData.FICHIER_TP); } catch { }
            if (Orphys.TYPE_INTERFACE != 254) Orphys.InitVariables(Orphys.TYPE_INTERFACE);
            // capteurs reconnus par l'interface trouvée, lus par sa page d'accueil (ChercheIndexCapteur)
            // et par l'ajout d'une voie (DB15.XML pour le GTI2, qu'il vienne du pilote ou d'un fichier)
            if (Orphys.TYPE_INTERFACE != 254) Fichiers.LectureFichierDB15("");
        }

        // ** SERVEUR DDE ** //
        /// <summary>
        /// Publie le service DDE "ALVAVIO" (sujet "System") que l'association des fichiers
        /// (gData.ConfigRegRun) appelle par [open("%1")]. Si le service est déjà publié, le
        /// programme continue sans serveur.
        /// </summary>
        private void InitServeurDDE()
        {
            try
            {
                m_ServeurDDE = new ServeurDDE("ALVAVIO", this);
                m_ServeurDDE.Register();
            }
            catch (Exception)
            {
                m_ServeurDDE = null;
            }
        }

        /// <summary>
        /// Serveur DDE de la fenêtre principale : les commandes sont passées au fil de l'IHM.
        /// </summary>
        private class ServeurDDE : NDde.Server.DdeServer
        {
            private readonly MDIGTI2 m_Fenetre;

            public ServeurDDE(string service, MDIGTI2 fenetre) : base(service)
            {
                m_Fenetre = fenetre;
            }

            protected override NDde.Server.ExecuteResult OnExecute(NDde.Server.DdeConversation conversation, string command)
            {
                // [open("C:\...\fichier.SNx")] : ouverture d'un fichier depuis l'explorateur
                int debut = command.IndexOf("open(\"");
                int fin = command.LastIndexOf("\")");
                if (debut < 0 || fin < debut) return NDde.Server.ExecuteResult.NotProcessed;
                string fichier = command.Substring(debut + 6, fin - debut - 6);
                m_Fenetre.BeginInvoke(new Action(() => m_Fenetre.ChargeFichier(fichier, fichier.Contains("." + gData.g_TypeFichiers))));
                return NDde.Server.ExecuteResult.Processed;
            }
        }

        // ** RESEAU ** //
        /// <summary>
        /// (Re)crée les connexions réseau selon la configuration : le poste professeur écoute sur
        /// le port configuré et répond aux requêtes des élèves ; le poste élève se connecte au
        /// serveur configuré et cumule les trames reçues dans gData.m_ComReseau.
        /// </summary>
        public void ConfigReseau()
        {
            if (m_ServeurUDP == null) m_ServeurUDP = new TCPSockets[0];
            // Config coupe les anciennes connexions et dimensionne le tableau ; false = réseau coupé
            if (!gData.m_ComReseau.Config(ref m_ServeurUDP)) return;

            for (int i = 0; i < m_ServeurUDP.Length; i++)
            {
                m_ServeurUDP[i] = new TCPSockets();
            }
            if (m_ServeurUDP.Length == 0) return;

            if (gData.m_ComReseau.RESEAU_SERVEUR)
            {
                // Un seul écouteur accepte tous les postes élèves sur le port configuré
                m_ServeurUDP[0].OnReceiveData += (sender, IP, Message) => gData.m_ComReseau.ServeurOnReceiveData((TCPSockets)sender, IP, Message);
                m_ServeurUDP[0].StartServer(gData._Config_Logiciel._Network_NumPort);
            }
            else
            {
                if (string.IsNullOrEmpty(gData._Config_Logiciel._Network_IPserver)) return;
                m_ServeurUDP[0].OnReceiveData += (sender, IP, Message) => gData.m_ComReseau.Add(Message);
                m_ServeurUDP[0].StartClient(gData._Config_Logiciel._Network_IPserver, gData._Config_Logiciel._Network_NumPort);
            }
        }

        /// <summary>
        /// Poste élève (TimerNetwork, lancé par "Lancer l'acquisition") : une réponse du poste
        /// professeur finit par "FIN TRAME". Les sommes de contrôle reçues disent quelles trames ont
        /// changé depuis le dernier chargement : celles-là sont demandées, puis chargées.
        /// </summary>
        private void TimerNetwork_Tick(object sender, EventArgs e)
        {
            ClsNetwork reseau = gData.m_ComReseau;
            if (!reseau.IsComplete("FIN TRAME")) return;
            ClsNetwork.eCmdReseau recu = reseau.mTypeCommande;
            if (recu == ClsNetwork.eCmdReseau.chkALL)
            {
                // Get_Chechsum : outils, données, signaux, configuration complète
                string[] cs = reseau.m_strReceiveIP.Split(',');
                reseau.m_Cheksum.Outils.checksum_wait = cs[0];
                reseau.m_Cheksum.Data.checksum_wait = cs[1];
                reseau.m_Cheksum.Signaux.checksum_wait = cs[2];
                reseau.m_Cheksum.ALL.checksum_wait = cs[3];
            }
            else if (recu == ClsNetwork.eCmdReseau.chkOutils)
            {
                reseau.m_Cheksum.Outils.checksum_wait = reseau.m_strReceiveIP;
            }
            else
            {
                LoadStreamUDP(reseau.GetTrame(), (byte)recu);
                // ce qui vient d'être chargé est à jour
                if (recu == ClsNetwork.eCmdReseau.TrameALL)
                {
                    reseau.m_Cheksum.ALL.checksum_old = reseau.m_Cheksum.ALL.checksum_wait;
                    reseau.m_Cheksum.Signaux.checksum_old = reseau.m_Cheksum.Signaux.checksum_wait;
                }
                if (recu == ClsNetwork.eCmdReseau.TrameALL || recu == ClsNetwork.eCmdReseau.TrameOutils)
                    reseau.m_Cheksum.Outils.checksum_old = reseau.m_Cheksum.Outils.checksum_wait;
                if (recu == ClsNetwork.eCmdReseau.TrameData)
                    reseau.m_Cheksum.Data.checksum_old = reseau.m_Cheksum.Data.checksum_wait;
            }

            if (recu == ClsNetwork.eCmdReseau.chkALL && !reseau.m_Cheksum.ALL.IsGood())
                reseau.Request_Trame(m_ServeurUDP, ClsNetwork.eCmdReseau.TrameALL);
            else if ((recu == ClsNetwork.eCmdReseau.chkALL || recu == ClsNetwork.eCmdReseau.TrameALL) && !reseau.m_Cheksum.Data.IsGood())
                reseau.Request_Trame(m_ServeurUDP, ClsNetwork.eCmdReseau.TrameData);
            else if (recu == ClsNetwork.eCmdReseau.chkOutils && !reseau.m_Cheksum.Outils.IsGood())
                reseau.Request_Trame(m_ServeurUDP, ClsNetwork.eCmdReseau.TrameOutils);
            else if (m_RUN_CLIENT)
                reseau.Request_Cheksum(m_ServeurUDP, ClsNetwork.eCmdReseau.chkALL);   // acquisition continue
            else
                ToolStripSTOPClick(null, null);
        }

        // ** GENERATEUR ** //
        /// <summary>
        /// Renvoi au matériel des réglages générateur modifiés pendant le mode multimètre (timer3) :
        /// seules les sorties dont la forme a changé sont reprogrammées.
        /// </summary>
        private void EnvoiMaterielUSB_Bis()
        {
            if (Orphys.GBFsys.ChangeForme) Orphys.GenereSignal();
            if (Orphys.GeneSA0.ChangeForme) Orphys.GenereSignalSA0();
            if (Orphys.GeneSA1.ChangeForme) Orphys.GenereSignalSA1();
        }

        // ** LISTE DES SIGNAUX ** //
        /// <summary>
        /// Reconstruit la liste des signaux (nom préfixé de sa prise, icône du type de signal,
        /// icônes des filtres, couleur de la courbe), la liste des voies de synchro et celle des
        /// statistiques. use_now : les feuilles graphiques sont rafraîchies tout de suite.
        /// </summary>
        public void MiseAjourListeSignal(bool use_now)
        {
            int selection = ListBoxPlus1.SelectedIndex;
            int selectionStats = cmbStatsSignaux.SelectedIndex;

            ListBoxPlus1.ItemsClear();
            cmbStatsSignaux.Items.Clear();
            for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[i];
                // Icônes de ImageList1 : 0 capteur, 1 grandeur calculée, 5 saisie clavier, 7 sauvegarde
                int image = 0;
                if (signal.Numserie >= 5000) image = 7;
                else if (signal.Numserie == 254) image = 5;
                else if (signal.Numserie >= 100 && signal.Numserie <= 200) image = 1;
                // Icônes des filtres, comme gData.ChangeFontFiche
                int image1 = signal.Filtre.FiltreAdaptatif ? 6 : -1;
                int image2 = (signal.Filtre.Filtre50Hz || signal.Filtre.Filtre100Hz) ? 3 : -1;
                int image3 = signal.Filtre.FiltreLineaire ? 4 : -1;

                ListBoxPlus1.ItemAdd(signal.Info.NomSignalComplet, image, Color.Black, image1, image2, image3, signal.Graph.Couleur);
                // Ajoute le préfixe de la prise (EA0 : , C1 : , SV : ...)
                gData.EditeFiche(signal, (byte)i);
                cmbStatsSignaux.Items.Add(signal.Info.NomSignalComplet);
            }
            if (selection >= 0 && selection < ListBoxPlus1.Items.Count) ListBoxPlus1.SelectedIndex = selection;
            if (cmbStatsSignaux.Items.Count > 0)
                cmbStatsSignaux.SelectedIndex = (selectionStats >= 0 && selectionStats < cmbStatsSignaux.Items.Count) ? selectionStats : 0;

            // Voies de synchro
            AjusteDonneeTRIG();

            if (use_now) RafraichiZoom();
        }

        // ** FEUILLES ** //
        /// <summary>
        /// Nombre de feuilles graphiques ouvertes, sans la feuille des données manuelles (50000).
        /// </summary>
        public int NombrFeuilles()
        {
            int nb = 0;
            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus && (Frm as FrmGraphPlus).NumFiche != 50000) nb++;
            }
            return nb;
        }

        /// <summary>
        /// Crée la feuille principale "ALL" (numéro 0) quand aucune feuille n'est ouverte, avec
        /// tous les signaux en ordonnée (un signal déjà placé sur la feuille 0 garde son axe).
        /// Sans effet si une feuille est déjà ouverte.
        /// </summary>
        public void CreerfeuilleALL()
        {
            if (NombrFeuilles() > 0) return;

            for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                bool AxeY = false;
                if (gData.IsFicheDansGraph(i, 0, ref AxeY)) continue;
                ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[i];
                gData.AjouteFicheDansGraph(ref signal, 0, "S", "y");
                ClsVariables.Courbes.Signal[i] = signal;
            }

            FrmGraphPlus frmGra = new FrmGraphPlus();
            frmGra.NumFiche = 0;
            frmGra.Name = "ALL";
            frmGra.Text = "Fenêtre 0";
            frmGra.MdiParent = this;
            frmGra.ShowPlus(ref ClsVariables.Courbes.Signal, false);
            frmGra.WindowState = FormWindowState.Maximized;
            frmGra.InitZOOM(1);
            frmGra.RefreshLISTE();
        }

        /// <summary>
        /// Place en ordonnée de la première feuille ouverte (plus petit numéro) les signaux qui ne
        /// sont encore sur aucune feuille (capteurs ajoutés), puis rafraîchit les feuilles.
        /// </summary>
        public void AjouteFeuilleALL()
        {
            FrmGraphPlus premiere = null;
            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus && (Frm as FrmGraphPlus).NumFiche != 50000)
                {
                    if (premiere == null || (Frm as FrmGraphPlus).NumFiche < premiere.NumFiche) premiere = Frm as FrmGraphPlus;
                }
            }
            if (premiere == null)
            {
                CreerfeuilleALL();
                return;
            }

            for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[i];
                if (!string.IsNullOrEmpty(signal.GraphsAssocies)) continue;
                gData.AjouteFicheDansGraph(ref signal, premiere.NumFiche, "S", "y");
                ClsVariables.Courbes.Signal[i] = signal;
            }

            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus && (Frm as FrmGraphPlus).NumFiche != 50000)
                {
                    (Frm as FrmGraphPlus).RefreshListeData(ref ClsVariables.Courbes.Signal);
                }
            }
            RafraichiZoom();
        }

        #endregion

    } //Classe MDIGTI
}//namespace
