namespace AlvaVio
{
    using InTheHand.Net.Sockets;
    using InTheHand.Windows.Forms;
    using System;
    using VisuControls;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO.Ports;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;
    using VisuOutils;

    public partial class MDIGTI2 : Form
    {
        

        /// <summary>
        /// Builds every control in fixed order; layout is suspended first and resumed last so the
        /// form lays out once, not per property.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlvaVio.MDIGTI2));
            this.MenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenAlltoolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveAlltoolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.OpenTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveTPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.PrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.UndoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RedoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.SelectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barreDoutilsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.systemeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.réseauToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CloseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ArrangeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblEtatReseau = new System.Windows.Forms.ToolStripTextBox();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonInterface = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTerrain = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.cmdTEST = new System.Windows.Forms.ToolStripButton();
            this.cmdCAM = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.BtMiseAZero = new System.Windows.Forms.ToolStripButton();
            this.ToolStripRun = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSTOP = new System.Windows.Forms.ToolStripButton();
            this.toolStripRELAXE = new System.Windows.Forms.ToolStripButton();
            this.toolProlonger = new System.Windows.Forms.ToolStripButton();
            this.toolStripPPValide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.NewGraphZone = new System.Windows.Forms.PictureBox();
            this.btDeleteSignal = new System.Windows.Forms.Button();
            this.btADDVirtuel = new System.Windows.Forms.Button();
            this.BtEdit = new System.Windows.Forms.Button();
            this.BtTableau = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.txtStatsMin = new System.Windows.Forms.TextBox();
            this.txtStatsMax = new System.Windows.Forms.TextBox();
            this.txtStatsMoy = new System.Windows.Forms.TextBox();
            this.txtStatsEff = new System.Windows.Forms.TextBox();
            this.txtStatFreq = new System.Windows.Forms.TextBox();
            this.txtStatOffset = new System.Windows.Forms.TextBox();
            this.sK_Preacq = new VisuControls.SK_TRACK();
            this.sK_TRACK_SVT = new VisuControls.SK_TRACK();
            this.ConfigTEchTxt = new System.Windows.Forms.TextBox();
            this.sK_TRACK1 = new VisuControls.SK_TRACK();
            this.GrpSignal = new System.Windows.Forms.GroupBox();
            this.chkMultimetre = new System.Windows.Forms.CheckBox();
            this.chkSUPER = new System.Windows.Forms.CheckBox();
            this.ListBoxPlus1 = new VisuControls.ListBoxPlus();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ColorDialog1 = new System.Windows.Forms.ColorDialog();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.ImageList2 = new System.Windows.Forms.ImageList(this.components);
            this.CommonSave = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.BarretxtNbpts = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDEBUG = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolErreurBarre = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.infoOutils = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
            this.grpOutils1 = new System.Windows.Forms.GroupBox();
            this.GrpGeneSA1 = new XPGroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ctrlGenerateur3 = new VisuControls.CtrlGenerateur();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label17 = new System.Windows.Forms.Label();
            this.chkSA1_GENEACQUI = new System.Windows.Forms.CheckBox();
            this.txtSA1_n3 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSA1_V = new System.Windows.Forms.TextBox();
            this.txtSA1_n2 = new System.Windows.Forms.TextBox();
            this.txtSA1_n1 = new System.Windows.Forms.TextBox();
            this.txtSA1_n0 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.GrpSpectroR = new XPGroupBox();
            this.cmdSpectroREGLAGE2 = new System.Windows.Forms.Button();
            this.cmdSpectroREGLAGE1 = new System.Windows.Forms.Button();
            this.GrpGeneSA0 = new XPGroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ctrlGenerateur2 = new VisuControls.CtrlGenerateur();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.chkSA0_GENEACQUI = new System.Windows.Forms.CheckBox();
            this.txtSA0_n3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSA0_V = new System.Windows.Forms.TextBox();
            this.txtSA0_n2 = new System.Windows.Forms.TextBox();
            this.txtSA0_n1 = new System.Windows.Forms.TextBox();
            this.txtSA0_n0 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.GrpGene = new XPGroupBox();
            this.ctrlGenerateur1 = new VisuControls.CtrlGenerateur();
            this.GrpSpectroM = new XPGroupBox();
            this.numSpectroLO2 = new System.Windows.Forms.NumericUpDown();
            this.lblSpectroA2 = new System.Windows.Forms.Label();
            this.cmdSpectroLO2 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtSpectroNomCapteur = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtSaisieSpectroUnite = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.txtSaisieSpectroMin = new System.Windows.Forms.TextBox();
            this.txtSaisieSpectroMax = new System.Windows.Forms.TextBox();
            this.radioSpectroM = new System.Windows.Forms.RadioButton();
            this.GrpSpectroC = new XPGroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbLongPointUnit2 = new System.Windows.Forms.ComboBox();
            this.txtLongPointValue2 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtLongDureeVal2 = new System.Windows.Forms.TextBox();
            this.cmbLongDureeUnit2 = new System.Windows.Forms.ComboBox();
            this.radioSpectroC = new System.Windows.Forms.RadioButton();
            this.numSpectroLO1 = new System.Windows.Forms.NumericUpDown();
            this.lblSpectroA1 = new System.Windows.Forms.Label();
            this.cmdSpectroLO1 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.MnuLabel1 = new VisuControls.OrientedLabel();
            this.GrpSpectroS = new XPGroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.radioSpectroS = new System.Windows.Forms.RadioButton();
            this.grpTemporelLong = new XPGroupBox();
            this.RadioModeTemporelLong = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbLongPointUnit = new System.Windows.Forms.ComboBox();
            this.txtLongPointValue = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtLongDureeVal = new System.Windows.Forms.TextBox();
            this.cmbLongDureeUnit = new System.Windows.Forms.ComboBox();
            this.GrpTemporel = new XPGroupBox();
            this.ConfigSynch = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.RadioModeTemporel = new System.Windows.Forms.RadioButton();
            this.GrpSynch = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.button7 = new System.Windows.Forms.Button();
            this.chkPRETRIG = new System.Windows.Forms.CheckBox();
            this.ConfigTxtInfoSeuil = new System.Windows.Forms.TextBox();
            this.ConfigScrollSeuil = new System.Windows.Forms.HScrollBar();
            this.Label4 = new System.Windows.Forms.Label();
            this.PictureBox3 = new System.Windows.Forms.PictureBox();
            this.PictureBox4 = new System.Windows.Forms.PictureBox();
            this.optTrigB = new System.Windows.Forms.RadioButton();
            this.optTrigH = new System.Windows.Forms.RadioButton();
            this.grpSVT = new System.Windows.Forms.GroupBox();
            this.txtSVT = new System.Windows.Forms.TextBox();
            this.cmbSVT = new System.Windows.Forms.ComboBox();
            this.grpAcquiNormal = new System.Windows.Forms.GroupBox();
            this.ConfigUnitCmb = new System.Windows.Forms.ComboBox();
            this.ConfigNbPointsTxt = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.GrpManuel = new XPGroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSaisieClavierNom = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSaisieClavierUnite = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSaisieClavierMin = new System.Windows.Forms.TextBox();
            this.txtSaisieClavierMx = new System.Windows.Forms.TextBox();
            this.RadioModeManuel = new System.Windows.Forms.RadioButton();
            this.GrpPasPas = new XPGroupBox();
            this.lblTaux = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.RadioModePaPas = new System.Windows.Forms.RadioButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStripOutils = new System.Windows.Forms.ToolStrip();
            this.toolOutils0 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.myToolStripSeparator2 = new VisuControls.MyToolStripSeparator();
            this.toolOutils1 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils4 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils2 = new System.Windows.Forms.ToolStripButton();
            this.myToolStripSeparator4 = new VisuControls.MyToolStripSeparator();
            this.toolOutils3 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils5 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils6 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils13 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolOutilsM15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolOutilsM13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolOutilsM14 = new System.Windows.Forms.ToolStripMenuItem();
            this.myToolStripSeparator3 = new VisuControls.MyToolStripSeparator();
            this.toolOutils7 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils8 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils9 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils11 = new System.Windows.Forms.ToolStripButton();
            this.toolOutils12 = new System.Windows.Forms.ToolStripButton();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.TimerNetwork = new System.Windows.Forms.Timer(this.components);
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.grpStats = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbStatsSignaux = new System.Windows.Forms.ComboBox();
            this.tabCONFIG = new System.Windows.Forms.TabControl();
            this.tabPageSIGNAUX = new System.Windows.Forms.TabPage();
            this.tabPagePARAMETRES = new System.Windows.Forms.TabPage();
            this.tabPageGENERATEUR = new System.Windows.Forms.TabPage();
            this.btFOCUS = new System.Windows.Forms.Button();
            this.myToolStripSeparator1 = new VisuControls.MyToolStripSeparator();
            this.MenuStrip.SuspendLayout();
            this.ToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewGraphZone)).BeginInit();
            this.GrpSignal.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.grpOutils1.SuspendLayout();
            this.GrpGeneSA1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.GrpSpectroR.SuspendLayout();
            this.GrpGeneSA0.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.GrpGene.SuspendLayout();
            this.GrpSpectroM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpectroLO2)).BeginInit();
            this.GrpSpectroC.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpectroLO1)).BeginInit();
            this.GrpSpectroS.SuspendLayout();
            this.grpTemporelLong.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.GrpTemporel.SuspendLayout();
            this.GrpSynch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).BeginInit();
            this.grpSVT.SuspendLayout();
            this.grpAcquiNormal.SuspendLayout();
            this.GrpManuel.SuspendLayout();
            this.GrpPasPas.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.toolStripOutils.SuspendLayout();
            this.grpStats.SuspendLayout();
            this.tabCONFIG.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStrip
            // 
            this.MenuStrip.BackColor = System.Drawing.Color.LightBlue;
            this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.EditMenu,
            this.ViewMenu,
            this.ToolsMenu,
            this.WindowsMenu,
            this.HelpMenu,
            this.lblEtatReseau});
            this.MenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MenuStrip.MdiWindowListItem = this.WindowsMenu;
            this.MenuStrip.Name = "MenuStrip";
            this.MenuStrip.Size = new System.Drawing.Size(1066, 25);
            this.MenuStrip.TabIndex = 5;
            this.MenuStrip.Text = "MenuStrip";
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenAlltoolStripMenu,
            this.SaveAlltoolStripMenu,
            this.ToolStripSeparator3,
            this.OpenTPToolStripMenuItem,
            this.SaveTPToolStripMenuItem,
            this.ToolStripSeparator4,
            this.PrintToolStripMenuItem,
            this.ToolStripSeparator5,
            this.ExitToolStripMenuItem});
            this.FileMenu.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Size = new System.Drawing.Size(54, 21);
            this.FileMenu.Text = "&Fichier";
            // 
            // OpenAlltoolStripMenu
            // 
            this.OpenAlltoolStripMenu.Image = ((System.Drawing.Image)(resources.GetObject("OpenAlltoolStripMenu.Image")));
            this.OpenAlltoolStripMenu.ImageTransparentColor = System.Drawing.Color.Black;
            this.OpenAlltoolStripMenu.Name = "OpenAlltoolStripMenu";
            this.OpenAlltoolStripMenu.Size = new System.Drawing.Size(147, 22);
            this.OpenAlltoolStripMenu.Text = "&Ouvrir";
            this.OpenAlltoolStripMenu.Click += new System.EventHandler(this.OpenAlltoolStripMenu_Click);
            // 
            // SaveAlltoolStripMenu
            // 
            this.SaveAlltoolStripMenu.Image = ((System.Drawing.Image)(resources.GetObject("SaveAlltoolStripMenu.Image")));
            this.SaveAlltoolStripMenu.ImageTransparentColor = System.Drawing.Color.Black;
            this.SaveAlltoolStripMenu.Name = "SaveAlltoolStripMenu";
            this.SaveAlltoolStripMenu.Size = new System.Drawing.Size(147, 22);
            this.SaveAlltoolStripMenu.Text = "&Enregistrer";
            this.SaveAlltoolStripMenu.Click += new System.EventHandler(this.SaveAlltoolStripMenu_Click);
            // 
            // ToolStripSeparator3
            // 
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            this.ToolStripSeparator3.Size = new System.Drawing.Size(144, 6);
            // 
            // OpenTPToolStripMenuItem
            // 
            this.OpenTPToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OpenTPToolStripMenuItem.Image")));
            this.OpenTPToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.OpenTPToolStripMenuItem.Name = "OpenTPToolStripMenuItem";
            this.OpenTPToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.OpenTPToolStripMenuItem.Text = "&Ouvrir TP";
            this.OpenTPToolStripMenuItem.Visible = false;
            this.OpenTPToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItemClick);
            // 
            // SaveTPToolStripMenuItem
            // 
            this.SaveTPToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SaveTPToolStripMenuItem.Image")));
            this.SaveTPToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.SaveTPToolStripMenuItem.Name = "SaveTPToolStripMenuItem";
            this.SaveTPToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.SaveTPToolStripMenuItem.Text = "&Enregistrer TP";
            this.SaveTPToolStripMenuItem.Visible = false;
            this.SaveTPToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItemClick);
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            this.ToolStripSeparator4.Size = new System.Drawing.Size(144, 6);
            this.ToolStripSeparator4.Visible = false;
            // 
            // PrintToolStripMenuItem
            // 
            this.PrintToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PrintToolStripMenuItem.Image")));
            this.PrintToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.PrintToolStripMenuItem.Name = "PrintToolStripMenuItem";
            this.PrintToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.PrintToolStripMenuItem.Text = "&Imprimer";
            this.PrintToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItemClick);
            // 
            // ToolStripSeparator5
            // 
            this.ToolStripSeparator5.Name = "ToolStripSeparator5";
            this.ToolStripSeparator5.Size = new System.Drawing.Size(144, 6);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.ExitToolStripMenuItem.Text = "&Quitter";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // EditMenu
            // 
            this.EditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoToolStripMenuItem,
            this.RedoToolStripMenuItem,
            this.ToolStripSeparator6,
            this.CutToolStripMenuItem,
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.ToolStripSeparator7,
            this.SelectAllToolStripMenuItem});
            this.EditMenu.Name = "EditMenu";
            this.EditMenu.Size = new System.Drawing.Size(56, 21);
            this.EditMenu.Text = "&Edition";
            this.EditMenu.Visible = false;
            // 
            // UndoToolStripMenuItem
            // 
            this.UndoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("UndoToolStripMenuItem.Image")));
            this.UndoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.UndoToolStripMenuItem.Name = "UndoToolStripMenuItem";
            this.UndoToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.UndoToolStripMenuItem.Text = "&Annuler";
            // 
            // RedoToolStripMenuItem
            // 
            this.RedoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("RedoToolStripMenuItem.Image")));
            this.RedoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.RedoToolStripMenuItem.Name = "RedoToolStripMenuItem";
            this.RedoToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.RedoToolStripMenuItem.Text = "&Rétablir";
            // 
            // ToolStripSeparator6
            // 
            this.ToolStripSeparator6.Name = "ToolStripSeparator6";
            this.ToolStripSeparator6.Size = new System.Drawing.Size(161, 6);
            // 
            // CutToolStripMenuItem
            // 
            this.CutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CutToolStripMenuItem.Image")));
            this.CutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.CutToolStripMenuItem.Text = "&Couper";
            this.CutToolStripMenuItem.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("CopyToolStripMenuItem.Image")));
            this.CopyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.CopyToolStripMenuItem.Text = "&Copier";
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PasteToolStripMenuItem.Image")));
            this.PasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.PasteToolStripMenuItem.Text = "&Coller";
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // ToolStripSeparator7
            // 
            this.ToolStripSeparator7.Name = "ToolStripSeparator7";
            this.ToolStripSeparator7.Size = new System.Drawing.Size(161, 6);
            // 
            // SelectAllToolStripMenuItem
            // 
            this.SelectAllToolStripMenuItem.Name = "SelectAllToolStripMenuItem";
            this.SelectAllToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.SelectAllToolStripMenuItem.Text = "Sélectionner &tout";
            // 
            // ViewMenu
            // 
            this.ViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusBarToolStripMenuItem,
            this.barreDoutilsToolStripMenuItem});
            this.ViewMenu.Name = "ViewMenu";
            this.ViewMenu.Size = new System.Drawing.Size(70, 21);
            this.ViewMenu.Text = "&Affichage";
            // 
            // StatusBarToolStripMenuItem
            // 
            this.StatusBarToolStripMenuItem.Checked = true;
            this.StatusBarToolStripMenuItem.CheckOnClick = true;
            this.StatusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StatusBarToolStripMenuItem.Name = "StatusBarToolStripMenuItem";
            this.StatusBarToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.StatusBarToolStripMenuItem.Text = "&Barre d\'état";
            this.StatusBarToolStripMenuItem.Click += new System.EventHandler(this.StatusBarToolStripMenuItemClick);
            // 
            // barreDoutilsToolStripMenuItem
            // 
            this.barreDoutilsToolStripMenuItem.Checked = true;
            this.barreDoutilsToolStripMenuItem.CheckOnClick = true;
            this.barreDoutilsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.barreDoutilsToolStripMenuItem.Name = "barreDoutilsToolStripMenuItem";
            this.barreDoutilsToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.barreDoutilsToolStripMenuItem.Text = "Barre d\'outils";
            this.barreDoutilsToolStripMenuItem.Click += new System.EventHandler(this.barreDoutilsToolStripMenuItem_Click);
            // 
            // ToolsMenu
            // 
            this.ToolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemeToolStripMenuItem,
            this.réseauToolStripMenuItem1});
            this.ToolsMenu.Name = "ToolsMenu";
            this.ToolsMenu.Size = new System.Drawing.Size(61, 21);
            this.ToolsMenu.Text = "&Options";
            // 
            // systemeToolStripMenuItem
            // 
            this.systemeToolStripMenuItem.Name = "systemeToolStripMenuItem";
            this.systemeToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.systemeToolStripMenuItem.Text = "Sytème";
            this.systemeToolStripMenuItem.Click += new System.EventHandler(this.sytemeToolStripMenuItem_Click);
            // 
            // réseauToolStripMenuItem1
            // 
            this.réseauToolStripMenuItem1.Name = "réseauToolStripMenuItem1";
            this.réseauToolStripMenuItem1.Size = new System.Drawing.Size(113, 22);
            this.réseauToolStripMenuItem1.Text = "Réseau";
            this.réseauToolStripMenuItem1.Visible = false;
            this.réseauToolStripMenuItem1.Click += new System.EventHandler(this.réseauToolStripMenuItem1_Click);
            // 
            // WindowsMenu
            // 
            this.WindowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CascadeToolStripMenuItem,
            this.TileVerticalToolStripMenuItem,
            this.TileHorizontalToolStripMenuItem,
            this.CloseAllToolStripMenuItem,
            this.ArrangeIconsToolStripMenuItem});
            this.WindowsMenu.ForeColor = System.Drawing.Color.Black;
            this.WindowsMenu.Name = "WindowsMenu";
            this.WindowsMenu.Size = new System.Drawing.Size(63, 21);
            this.WindowsMenu.Text = "&Fenêtres";
            // 
            // CascadeToolStripMenuItem
            // 
            this.CascadeToolStripMenuItem.Name = "CascadeToolStripMenuItem";
            this.CascadeToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.CascadeToolStripMenuItem.Text = "&Cascade";
            this.CascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // TileVerticalToolStripMenuItem
            // 
            this.TileVerticalToolStripMenuItem.Name = "TileVerticalToolStripMenuItem";
            this.TileVerticalToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.TileVerticalToolStripMenuItem.Text = "Mosaïque &verticale";
            this.TileVerticalToolStripMenuItem.Click += new System.EventHandler(this.TileVerticleToolStripMenuItem_Click);
            // 
            // TileHorizontalToolStripMenuItem
            // 
            this.TileHorizontalToolStripMenuItem.Name = "TileHorizontalToolStripMenuItem";
            this.TileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.TileHorizontalToolStripMenuItem.Text = "Mosaïque &horizontale";
            this.TileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // CloseAllToolStripMenuItem
            // 
            this.CloseAllToolStripMenuItem.Name = "CloseAllToolStripMenuItem";
            this.CloseAllToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.CloseAllToolStripMenuItem.Text = "&Fermer tout";
            this.CloseAllToolStripMenuItem.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // ArrangeIconsToolStripMenuItem
            // 
            this.ArrangeIconsToolStripMenuItem.Name = "ArrangeIconsToolStripMenuItem";
            this.ArrangeIconsToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.ArrangeIconsToolStripMenuItem.Text = "&Réorganiser les icônes";
            this.ArrangeIconsToolStripMenuItem.Click += new System.EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
            // 
            // HelpMenu
            // 
            this.HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContentsToolStripMenuItem,
            this.IndexToolStripMenuItem,
            this.ToolStripSeparator8,
            this.AboutToolStripMenuItem});
            this.HelpMenu.Name = "HelpMenu";
            this.HelpMenu.Size = new System.Drawing.Size(43, 21);
            this.HelpMenu.Text = "&Aide";
            // 
            // ContentsToolStripMenuItem
            // 
            this.ContentsToolStripMenuItem.Name = "ContentsToolStripMenuItem";
            this.ContentsToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.ContentsToolStripMenuItem.Text = "&Information Capteurs";
            this.ContentsToolStripMenuItem.Click += new System.EventHandler(this.ContentsToolStripMenuItem_Click);
            // 
            // IndexToolStripMenuItem
            // 
            this.IndexToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("IndexToolStripMenuItem.Image")));
            this.IndexToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.IndexToolStripMenuItem.Name = "IndexToolStripMenuItem";
            this.IndexToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.IndexToolStripMenuItem.Text = "&Index";
            this.IndexToolStripMenuItem.Click += new System.EventHandler(this.IndexToolStripMenuItem_Click);
            // 
            // ToolStripSeparator8
            // 
            this.ToolStripSeparator8.Name = "ToolStripSeparator8";
            this.ToolStripSeparator8.Size = new System.Drawing.Size(184, 6);
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.AboutToolStripMenuItem.Text = "&à propos de ...";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItemClick);
            // 
            // lblEtatReseau
            // 
            this.lblEtatReseau.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblEtatReseau.AutoSize = false;
            this.lblEtatReseau.BackColor = System.Drawing.Color.LightBlue;
            this.lblEtatReseau.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEtatReseau.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblEtatReseau.Name = "lblEtatReseau";
            this.lblEtatReseau.ReadOnly = true;
            this.lblEtatReseau.Size = new System.Drawing.Size(300, 21);
            this.lblEtatReseau.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ToolStrip
            // 
            this.ToolStrip.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ToolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonInterface,
            this.ToolStripSeparator2,
            this.ToolStripButton2,
            this.toolStripTerrain,
            this.toolStripButton3,
            this.cmdTEST,
            this.cmdCAM,
            this.toolStripSeparator10,
            this.ToolStripLabel1,
            this.BtMiseAZero,
            this.ToolStripRun,
            this.ToolStripSTOP,
            this.toolStripRELAXE,
            this.toolProlonger,
            this.toolStripPPValide,
            this.toolStripButton4,
            this.toolStripButton5});
            this.ToolStrip.Location = new System.Drawing.Point(0, 25);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Size = new System.Drawing.Size(1066, 39);
            this.ToolStrip.TabIndex = 6;
            this.ToolStrip.Text = "ToolStrip";
            // 
            // toolStripButtonInterface
            // 
            this.toolStripButtonInterface.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButtonInterface.Image = global::AlvaVio.Properties.Resources.OrphyLAB_Profil;
            this.toolStripButtonInterface.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInterface.Name = "toolStripButtonInterface";
            this.toolStripButtonInterface.Size = new System.Drawing.Size(88, 36);
            this.toolStripButtonInterface.Text = "Interface";
            this.toolStripButtonInterface.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // ToolStripButton2
            // 
            this.ToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripButton2.Image")));
            this.ToolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButton2.Name = "ToolStripButton2";
            this.ToolStripButton2.Size = new System.Drawing.Size(36, 36);
            this.ToolStripButton2.Text = "Mode Debug";
            this.ToolStripButton2.ToolTipText = "Pages TP";
            this.ToolStripButton2.Click += new System.EventHandler(this.ToolStripButton2Click);
            // 
            // toolStripTerrain
            // 
            this.toolStripTerrain.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTerrain.Image = ((System.Drawing.Image)(resources.GetObject("toolStripTerrain.Image")));
            this.toolStripTerrain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripTerrain.Name = "toolStripTerrain";
            this.toolStripTerrain.Size = new System.Drawing.Size(90, 36);
            this.toolStripTerrain.Text = "TERRAIN";
            this.toolStripTerrain.ToolTipText = "Récupération des données prises sur le terrain.";
            this.toolStripTerrain.Visible = false;
            this.toolStripTerrain.Click += new System.EventHandler(this.toolStripTerrain_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.AutoToolTip = false;
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(36, 36);
            this.toolStripButton3.Text = "Tableau Manuel";
            this.toolStripButton3.ToolTipText = "Tableau Manuel";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // cmdTEST
            // 
            this.cmdTEST.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdTEST.Image = global::AlvaVio.Properties.Resources.ISACard;
            this.cmdTEST.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdTEST.Name = "cmdTEST";
            this.cmdTEST.Size = new System.Drawing.Size(36, 36);
            this.cmdTEST.Text = "Caméra";
            this.cmdTEST.Visible = false;
            // 
            // cmdCAM
            // 
            this.cmdCAM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdCAM.Image = ((System.Drawing.Image)(resources.GetObject("cmdCAM.Image")));
            this.cmdCAM.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdCAM.Name = "cmdCAM";
            this.cmdCAM.Size = new System.Drawing.Size(36, 36);
            this.cmdCAM.Text = "Caméra";
            this.cmdCAM.Click += new System.EventHandler(this.cmdCAM_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.ForeColor = System.Drawing.Color.White;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 39);
            // 
            // ToolStripLabel1
            // 
            this.ToolStripLabel1.Name = "ToolStripLabel1";
            this.ToolStripLabel1.Size = new System.Drawing.Size(91, 36);
            this.ToolStripLabel1.Text = "                            ";
            // 
            // BtMiseAZero
            // 
            this.BtMiseAZero.Image = global::AlvaVio.Properties.Resources.PoubelleVide;
            this.BtMiseAZero.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtMiseAZero.Name = "BtMiseAZero";
            this.BtMiseAZero.Size = new System.Drawing.Size(65, 36);
            this.BtMiseAZero.Text = "RAZ";
            this.BtMiseAZero.ToolTipText = "Remise à ZERO";
            this.BtMiseAZero.Click += new System.EventHandler(this.BtMiseAZero_Click);
            // 
            // ToolStripRun
            // 
            this.ToolStripRun.DoubleClickEnabled = true;
            this.ToolStripRun.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripRun.Image")));
            this.ToolStripRun.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ToolStripRun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripRun.Name = "ToolStripRun";
            this.ToolStripRun.Size = new System.Drawing.Size(145, 36);
            this.ToolStripRun.Text = "Lancer l\'acquisition";
            this.ToolStripRun.ToolTipText = "Lancer l\'acquisition (F5)";
            this.ToolStripRun.Click += new System.EventHandler(this.ToolStripRUN_Click);
            // 
            // ToolStripSTOP
            // 
            this.ToolStripSTOP.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripSTOP.Image")));
            this.ToolStripSTOP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripSTOP.Name = "ToolStripSTOP";
            this.ToolStripSTOP.Size = new System.Drawing.Size(146, 36);
            this.ToolStripSTOP.Text = "Arreter l\'acquisition";
            this.ToolStripSTOP.Visible = false;
            this.ToolStripSTOP.Click += new System.EventHandler(this.ToolStripSTOPClick);
            // 
            // toolStripRELAXE
            // 
            this.toolStripRELAXE.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRELAXE.Image")));
            this.toolStripRELAXE.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRELAXE.Name = "toolStripRELAXE";
            this.toolStripRELAXE.Size = new System.Drawing.Size(110, 36);
            this.toolStripRELAXE.Text = "Mode Relaxé";
            this.toolStripRELAXE.Click += new System.EventHandler(this.ToolStripRUN_Click);
            // 
            // toolProlonger
            // 
            this.toolProlonger.Image = ((System.Drawing.Image)(resources.GetObject("toolProlonger.Image")));
            this.toolProlonger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolProlonger.Name = "toolProlonger";
            this.toolProlonger.Size = new System.Drawing.Size(162, 36);
            this.toolProlonger.Text = "Prolonger l\'acquisition";
            this.toolProlonger.Visible = false;
            this.toolProlonger.Click += new System.EventHandler(this.ToolProlongerClick);
            // 
            // toolStripPPValide
            // 
            this.toolStripPPValide.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPPValide.Image")));
            this.toolStripPPValide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPPValide.Name = "toolStripPPValide";
            this.toolStripPPValide.Size = new System.Drawing.Size(121, 36);
            this.toolStripPPValide.Text = "Valider le Point";
            this.toolStripPPValide.Visible = false;
            this.toolStripPPValide.Click += new System.EventHandler(this.ToolStripPPValideClick);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(90, 36);
            this.toolStripButton4.Text = "TERRAIN";
            this.toolStripButton4.ToolTipText = "Récupération des données prises sur le terrain.";
            this.toolStripButton4.Visible = false;
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(153, 36);
            this.toolStripButton5.Text = "Informations Courbe";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // ToolTip
            // 
            this.ToolTip.AutomaticDelay = 100;
            this.ToolTip.IsBalloon = true;
            // 
            // NewGraphZone
            // 
            this.NewGraphZone.BackColor = System.Drawing.Color.White;
            this.NewGraphZone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NewGraphZone.BackgroundImage")));
            this.NewGraphZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NewGraphZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NewGraphZone.Location = new System.Drawing.Point(4, 34);
            this.NewGraphZone.Name = "NewGraphZone";
            this.NewGraphZone.Size = new System.Drawing.Size(51, 32);
            this.NewGraphZone.TabIndex = 7;
            this.NewGraphZone.TabStop = false;
            this.ToolTip.SetToolTip(this.NewGraphZone, "Deplacez le signal vers cette zone pour créer une nouvelle feuille");
            // 
            // btDeleteSignal
            // 
            this.btDeleteSignal.BackColor = System.Drawing.Color.MistyRose;
            this.btDeleteSignal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btDeleteSignal.ForeColor = System.Drawing.Color.Black;
            this.btDeleteSignal.Image = ((System.Drawing.Image)(resources.GetObject("btDeleteSignal.Image")));
            this.btDeleteSignal.Location = new System.Drawing.Point(181, 33);
            this.btDeleteSignal.Name = "btDeleteSignal";
            this.btDeleteSignal.Size = new System.Drawing.Size(44, 34);
            this.btDeleteSignal.TabIndex = 6;
            this.ToolTip.SetToolTip(this.btDeleteSignal, "Supprimer un capteur");
            this.btDeleteSignal.UseVisualStyleBackColor = false;
            this.btDeleteSignal.Click += new System.EventHandler(this.Button2Click);
            // 
            // btADDVirtuel
            // 
            this.btADDVirtuel.BackColor = System.Drawing.Color.MistyRose;
            this.btADDVirtuel.BackgroundImage = global::AlvaVio.Properties.Resources.EQUATION;
            this.btADDVirtuel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btADDVirtuel.ForeColor = System.Drawing.Color.Black;
            this.btADDVirtuel.Location = new System.Drawing.Point(138, 33);
            this.btADDVirtuel.Name = "btADDVirtuel";
            this.btADDVirtuel.Size = new System.Drawing.Size(44, 34);
            this.btADDVirtuel.TabIndex = 5;
            this.ToolTip.SetToolTip(this.btADDVirtuel, "Ajouter un capteur Virtuel");
            this.btADDVirtuel.UseVisualStyleBackColor = false;
            this.btADDVirtuel.Click += new System.EventHandler(this.Button1_Click);
            // 
            // BtEdit
            // 
            this.BtEdit.BackColor = System.Drawing.Color.MistyRose;
            this.BtEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtEdit.BackgroundImage")));
            this.BtEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtEdit.ForeColor = System.Drawing.Color.Black;
            this.BtEdit.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.BtEdit.Location = new System.Drawing.Point(95, 33);
            this.BtEdit.Name = "BtEdit";
            this.BtEdit.Size = new System.Drawing.Size(41, 34);
            this.BtEdit.TabIndex = 8;
            this.ToolTip.SetToolTip(this.BtEdit, "Editer le signal");
            this.BtEdit.UseVisualStyleBackColor = false;
            this.BtEdit.Click += new System.EventHandler(this.BtEditClick);
            // 
            // BtTableau
            // 
            this.BtTableau.BackColor = System.Drawing.Color.MistyRose;
            this.BtTableau.BackgroundImage = global::AlvaVio.Properties.Resources.Tableau;
            this.BtTableau.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtTableau.ForeColor = System.Drawing.Color.Black;
            this.BtTableau.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.BtTableau.Location = new System.Drawing.Point(55, 33);
            this.BtTableau.Name = "BtTableau";
            this.BtTableau.Size = new System.Drawing.Size(41, 34);
            this.BtTableau.TabIndex = 9;
            this.ToolTip.SetToolTip(this.BtTableau, "Mode Tableau");
            this.BtTableau.UseVisualStyleBackColor = false;
            this.BtTableau.Click += new System.EventHandler(this.BtTableau_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.MistyRose;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button8.ForeColor = System.Drawing.Color.Black;
            this.button8.Image = global::AlvaVio.Properties.Resources.ARW02LT;
            this.button8.Location = new System.Drawing.Point(202, 66);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(24, 18);
            this.button8.TabIndex = 26;
            this.ToolTip.SetToolTip(this.button8, "Fermeture/Ouverture du Volet");
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // txtStatsMin
            // 
            this.txtStatsMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtStatsMin.Location = new System.Drawing.Point(166, 17);
            this.txtStatsMin.Name = "txtStatsMin";
            this.txtStatsMin.ReadOnly = true;
            this.txtStatsMin.Size = new System.Drawing.Size(65, 20);
            this.txtStatsMin.TabIndex = 7;
            this.ToolTip.SetToolTip(this.txtStatsMin, "Valeur Minimale");
            // 
            // txtStatsMax
            // 
            this.txtStatsMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtStatsMax.Location = new System.Drawing.Point(286, 17);
            this.txtStatsMax.Name = "txtStatsMax";
            this.txtStatsMax.ReadOnly = true;
            this.txtStatsMax.Size = new System.Drawing.Size(65, 20);
            this.txtStatsMax.TabIndex = 9;
            this.ToolTip.SetToolTip(this.txtStatsMax, "Valeur Maximale");
            // 
            // txtStatsMoy
            // 
            this.txtStatsMoy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtStatsMoy.Location = new System.Drawing.Point(430, 17);
            this.txtStatsMoy.Name = "txtStatsMoy";
            this.txtStatsMoy.ReadOnly = true;
            this.txtStatsMoy.Size = new System.Drawing.Size(65, 20);
            this.txtStatsMoy.TabIndex = 11;
            this.ToolTip.SetToolTip(this.txtStatsMoy, "Valeur Moyenne\r\n(Intégrale)");
            this.txtStatsMoy.Visible = false;
            // 
            // txtStatsEff
            // 
            this.txtStatsEff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtStatsEff.Location = new System.Drawing.Point(690, 17);
            this.txtStatsEff.Name = "txtStatsEff";
            this.txtStatsEff.ReadOnly = true;
            this.txtStatsEff.Size = new System.Drawing.Size(65, 20);
            this.txtStatsEff.TabIndex = 13;
            this.ToolTip.SetToolTip(this.txtStatsEff, "Valeur Efficace\r\nRacine carrée de la moyenne du carré de la valeur sur une période" +
        "");
            this.txtStatsEff.Visible = false;
            // 
            // txtStatFreq
            // 
            this.txtStatFreq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtStatFreq.Location = new System.Drawing.Point(551, 17);
            this.txtStatFreq.Name = "txtStatFreq";
            this.txtStatFreq.ReadOnly = true;
            this.txtStatFreq.Size = new System.Drawing.Size(65, 20);
            this.txtStatFreq.TabIndex = 15;
            this.ToolTip.SetToolTip(this.txtStatFreq, "Frequence\r\nFFT + détection passage par 0");
            this.txtStatFreq.Visible = false;
            // 
            // txtStatOffset
            // 
            this.txtStatOffset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtStatOffset.Location = new System.Drawing.Point(481, 17);
            this.txtStatOffset.Name = "txtStatOffset";
            this.txtStatOffset.ReadOnly = true;
            this.txtStatOffset.Size = new System.Drawing.Size(65, 20);
            this.txtStatOffset.TabIndex = 17;
            this.ToolTip.SetToolTip(this.txtStatOffset, "Valeur d\'offset\r\nMax - Min");
            this.txtStatOffset.Visible = false;
            // 
            // sK_Preacq
            // 
            this.sK_Preacq.BackColor = System.Drawing.Color.WhiteSmoke;
            this.sK_Preacq.Location = new System.Drawing.Point(117, 90);
            this.sK_Preacq.Margin = new System.Windows.Forms.Padding(0);
            this.sK_Preacq.Maximum = 20F;
            this.sK_Preacq.Minimum = 0F;
            this.sK_Preacq.Name = "sK_Preacq";
            this.sK_Preacq.Size = new System.Drawing.Size(95, 10);
            this.sK_Preacq.TabIndex = 34;
            this.ToolTip.SetToolTip(this.sK_Preacq, "taux de detection");
            this.sK_Preacq.Value = 20F;
            this.sK_Preacq.ValueChanged += new System.EventHandler(this.sK_Preacq_ValueChanged);
            // 
            // sK_TRACK_SVT
            // 
            this.sK_TRACK_SVT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.sK_TRACK_SVT.Location = new System.Drawing.Point(3, 38);
            this.sK_TRACK_SVT.Margin = new System.Windows.Forms.Padding(0);
            this.sK_TRACK_SVT.Maximum = 100F;
            this.sK_TRACK_SVT.Minimum = 1F;
            this.sK_TRACK_SVT.Name = "sK_TRACK_SVT";
            this.sK_TRACK_SVT.Size = new System.Drawing.Size(202, 10);
            this.sK_TRACK_SVT.TabIndex = 34;
            this.ToolTip.SetToolTip(this.sK_TRACK_SVT, "Temps d\'acquisition");
            this.sK_TRACK_SVT.Value = 50F;
            this.sK_TRACK_SVT.ValueChanged += new System.EventHandler(this.sK_TRACK_SVT_ValueChanged);
            this.sK_TRACK_SVT.Load += new System.EventHandler(this.sK_TRACK_SVT_Load);
            // 
            // ConfigTEchTxt
            // 
            this.ConfigTEchTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ConfigTEchTxt.Location = new System.Drawing.Point(132, 32);
            this.ConfigTEchTxt.Name = "ConfigTEchTxt";
            this.ConfigTEchTxt.ReadOnly = true;
            this.ConfigTEchTxt.Size = new System.Drawing.Size(72, 20);
            this.ConfigTEchTxt.TabIndex = 2;
            this.ToolTip.SetToolTip(this.ConfigTEchTxt, "Temps d\'echantillonnage");
            // 
            // sK_TRACK1
            // 
            this.sK_TRACK1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.sK_TRACK1.Location = new System.Drawing.Point(131, 51);
            this.sK_TRACK1.Margin = new System.Windows.Forms.Padding(0);
            this.sK_TRACK1.Maximum = 100F;
            this.sK_TRACK1.Minimum = 1F;
            this.sK_TRACK1.Name = "sK_TRACK1";
            this.sK_TRACK1.Size = new System.Drawing.Size(89, 10);
            this.sK_TRACK1.TabIndex = 33;
            this.ToolTip.SetToolTip(this.sK_TRACK1, "taux de detection");
            this.sK_TRACK1.Value = 50F;
            this.sK_TRACK1.ValueChanged += new System.EventHandler(this.SK_TRACK1ValueChanged);
            // 
            // GrpSignal
            // 
            this.GrpSignal.BackColor = System.Drawing.Color.LightBlue;
            this.GrpSignal.Controls.Add(this.chkMultimetre);
            this.GrpSignal.Controls.Add(this.chkSUPER);
            this.GrpSignal.Controls.Add(this.BtTableau);
            this.GrpSignal.Controls.Add(this.BtEdit);
            this.GrpSignal.Controls.Add(this.NewGraphZone);
            this.GrpSignal.Controls.Add(this.btDeleteSignal);
            this.GrpSignal.Controls.Add(this.btADDVirtuel);
            this.GrpSignal.Controls.Add(this.ListBoxPlus1);
            this.GrpSignal.Location = new System.Drawing.Point(-1, 3);
            this.GrpSignal.Name = "GrpSignal";
            this.GrpSignal.Size = new System.Drawing.Size(229, 182);
            this.GrpSignal.TabIndex = 9;
            this.GrpSignal.TabStop = false;
            this.GrpSignal.Visible = false;
            // 
            // chkMultimetre
            // 
            this.chkMultimetre.AutoSize = true;
            this.chkMultimetre.Location = new System.Drawing.Point(11, 9);
            this.chkMultimetre.Name = "chkMultimetre";
            this.chkMultimetre.Size = new System.Drawing.Size(106, 17);
            this.chkMultimetre.TabIndex = 11;
            this.chkMultimetre.Text = "Afficher Curseurs";
            this.chkMultimetre.UseVisualStyleBackColor = true;
            this.chkMultimetre.CheckedChanged += new System.EventHandler(this.chkMultimetre_CheckedChanged);
            // 
            // chkSUPER
            // 
            this.chkSUPER.AutoSize = true;
            this.chkSUPER.Location = new System.Drawing.Point(125, 9);
            this.chkSUPER.Name = "chkSUPER";
            this.chkSUPER.Size = new System.Drawing.Size(95, 17);
            this.chkSUPER.TabIndex = 10;
            this.chkSUPER.Text = "Superposistion";
            this.chkSUPER.UseVisualStyleBackColor = true;
            // 
            // ListBoxPlus1
            // 
            this.ListBoxPlus1.AllowDrop = true;
            this.ListBoxPlus1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ListBoxPlus1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ListBoxPlus1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ListBoxPlus1.FormattingEnabled = true;
            this.ListBoxPlus1.ImageList = null;
            this.ListBoxPlus1.Location = new System.Drawing.Point(2, 69);
            this.ListBoxPlus1.Name = "ListBoxPlus1";
            this.ListBoxPlus1.Size = new System.Drawing.Size(222, 95);
            this.ListBoxPlus1.TabIndex = 0;
            this.ListBoxPlus1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.ListBoxPlus1_GiveFeedback);
            this.ListBoxPlus1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.ListBoxPlus1_QueryContinueDrag);
            this.ListBoxPlus1.DoubleClick += new System.EventHandler(this.ListBoxPlus1_floatClick);
            this.ListBoxPlus1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListBoxPlus1_MouseDown);
            this.ListBoxPlus1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListBoxPlus1_MouseMove);
            this.ListBoxPlus1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListBoxPlus1_MouseUp);
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.AutoSize = false;
            this.StatusStrip1.BackColor = System.Drawing.Color.LightBlue;
            this.StatusStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.StatusStrip1.Location = new System.Drawing.Point(0, 64);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.StatusStrip1.Size = new System.Drawing.Size(235, 808);
            this.StatusStrip1.SizingGrip = false;
            this.StatusStrip1.TabIndex = 11;
            this.StatusStrip1.Text = "Lancer";
            // 
            // ImageList1
            // 
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList1.Images.SetKeyName(0, "SINEWAVE.ICO");
            this.ImageList1.Images.SetKeyName(1, "Calculator 3D.ico");
            this.ImageList1.Images.SetKeyName(2, "LITENING.ICO");
            this.ImageList1.Images.SetKeyName(3, "Reject.ico");
            this.ImageList1.Images.SetKeyName(4, "continu.ico");
            this.ImageList1.Images.SetKeyName(5, "NOTE16.ICO");
            this.ImageList1.Images.SetKeyName(6, "SawBlade.ico");
            this.ImageList1.Images.SetKeyName(7, "Mounted Pin.ico");
            // 
            // Timer1
            // 
            this.Timer1.Interval = 50;
            this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
            // 
            // ImageList2
            // 
            this.ImageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList2.ImageStream")));
            this.ImageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList2.Images.SetKeyName(0, "Type2.ico");
            this.ImageList2.Images.SetKeyName(1, "Type4.ico");
            this.ImageList2.Images.SetKeyName(2, "Type3.ico");
            this.ImageList2.Images.SetKeyName(3, "Type5.ico");
            this.ImageList2.Images.SetKeyName(4, "Type6.ico");
            this.ImageList2.Images.SetKeyName(5, "Type7.ico");
            // 
            // statusStrip2
            // 
            this.statusStrip2.BackColor = System.Drawing.Color.LightGray;
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BarretxtNbpts,
            this.toolStripDEBUG,
            this.toolStripStatusLabel2,
            this.toolErreurBarre,
            this.toolFile,
            this.infoOutils,
            this.toolStripSplitButton1,
            this.toolStripSplitButton2});
            this.statusStrip2.Location = new System.Drawing.Point(0, 872);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(1066, 22);
            this.statusStrip2.TabIndex = 18;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // BarretxtNbpts
            // 
            this.BarretxtNbpts.BackColor = System.Drawing.Color.Transparent;
            this.BarretxtNbpts.ForeColor = System.Drawing.Color.Black;
            this.BarretxtNbpts.Name = "BarretxtNbpts";
            this.BarretxtNbpts.Size = new System.Drawing.Size(91, 17);
            this.BarretxtNbpts.Text = "                            ";
            // 
            // toolStripDEBUG
            // 
            this.toolStripDEBUG.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDEBUG.ForeColor = System.Drawing.Color.DarkRed;
            this.toolStripDEBUG.Name = "toolStripDEBUG";
            this.toolStripDEBUG.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(133, 17);
            this.toolStripStatusLabel2.Text = "                                          ";
            // 
            // toolErreurBarre
            // 
            this.toolErreurBarre.ActiveLinkColor = System.Drawing.Color.DimGray;
            this.toolErreurBarre.BackColor = System.Drawing.Color.Transparent;
            this.toolErreurBarre.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolErreurBarre.Name = "toolErreurBarre";
            this.toolErreurBarre.Size = new System.Drawing.Size(19, 17);
            this.toolErreurBarre.Text = "...";
            // 
            // toolFile
            // 
            this.toolFile.BackColor = System.Drawing.Color.Transparent;
            this.toolFile.Name = "toolFile";
            this.toolFile.Size = new System.Drawing.Size(166, 17);
            this.toolFile.Text = "                                                     ";
            this.toolFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // infoOutils
            // 
            this.infoOutils.Name = "infoOutils";
            this.infoOutils.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
            this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(32, 20);
            this.toolStripSplitButton1.Text = "toolStripSplitButton1";
            this.toolStripSplitButton1.Visible = false;
            this.toolStripSplitButton1.ButtonClick += new System.EventHandler(this.toolStripSplitButton1_ButtonClick);
            // 
            // toolStripSplitButton2
            // 
            this.toolStripSplitButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton2.Image")));
            this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton2.Name = "toolStripSplitButton2";
            this.toolStripSplitButton2.Size = new System.Drawing.Size(32, 20);
            this.toolStripSplitButton2.Text = "toolStripSplitButton2";
            this.toolStripSplitButton2.Visible = false;
            this.toolStripSplitButton2.ButtonClick += new System.EventHandler(this.toolStripSplitButton2_ButtonClick);
            // 
            // grpOutils1
            // 
            this.grpOutils1.BackColor = System.Drawing.Color.LightBlue;
            this.grpOutils1.Controls.Add(this.GrpGeneSA1);
            this.grpOutils1.Controls.Add(this.GrpSpectroR);
            this.grpOutils1.Controls.Add(this.GrpGeneSA0);
            this.grpOutils1.Controls.Add(this.GrpGene);
            this.grpOutils1.Controls.Add(this.GrpSpectroM);
            this.grpOutils1.Controls.Add(this.GrpSpectroC);
            this.grpOutils1.Controls.Add(this.MnuLabel1);
            this.grpOutils1.Controls.Add(this.GrpSpectroS);
            this.grpOutils1.Controls.Add(this.grpTemporelLong);
            this.grpOutils1.Controls.Add(this.GrpTemporel);
            this.grpOutils1.Controls.Add(this.GrpManuel);
            this.grpOutils1.Controls.Add(this.GrpSignal);
            this.grpOutils1.Controls.Add(this.GrpPasPas);
            this.grpOutils1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grpOutils1.Location = new System.Drawing.Point(2, 75);
            this.grpOutils1.Name = "grpOutils1";
            this.grpOutils1.Size = new System.Drawing.Size(705, 772);
            this.grpOutils1.TabIndex = 22;
            this.grpOutils1.TabStop = false;
            // 
            // GrpGeneSA1
            // 
            this.GrpGeneSA1.BackColor = System.Drawing.Color.LightBlue;
            this.GrpGeneSA1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GrpGeneSA1.CanCollapse = true;
            this.GrpGeneSA1.Controls.Add(this.tabControl2);
            this.GrpGeneSA1.HeaderBackColor = System.Drawing.Color.SpringGreen;
            this.GrpGeneSA1.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpGeneSA1.Icon = null;
            this.GrpGeneSA1.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpGeneSA1.Location = new System.Drawing.Point(233, 452);
            this.GrpGeneSA1.Name = "GrpGeneSA1";
            this.GrpGeneSA1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GrpGeneSA1.Size = new System.Drawing.Size(226, 198);
            this.GrpGeneSA1.TabIndex = 33;
            this.GrpGeneSA1.TabStop = false;
            this.GrpGeneSA1.Text = "Générateur SA1 (Prise H)";
            this.GrpGeneSA1.Visible = false;
            this.GrpGeneSA1.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Location = new System.Drawing.Point(1, 23);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(228, 172);
            this.tabControl2.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage3.Controls.Add(this.ctrlGenerateur3);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(220, 143);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Analogique";
            // 
            // ctrlGenerateur3
            // 
            this.ctrlGenerateur3.Amplitude = 0F;
            this.ctrlGenerateur3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlGenerateur3.Formule = "";
            this.ctrlGenerateur3.Frequence = "1 KHz";
            this.ctrlGenerateur3.FrequenceMax = 150000F;
            this.ctrlGenerateur3.Location = new System.Drawing.Point(-4, -1);
            this.ctrlGenerateur3.Name = "ctrlGenerateur3";
            this.ctrlGenerateur3.NbPoints = ((short)(2));
            this.ctrlGenerateur3.Offset = 0F;
            this.ctrlGenerateur3.Rapport = ((short)(50));
            this.ctrlGenerateur3.Size = new System.Drawing.Size(226, 144);
            this.ctrlGenerateur3.TabIndex = 0;
            this.ctrlGenerateur3.TensionMax = 5F;
            this.ctrlGenerateur3.TensionMin = -5F;
            this.ctrlGenerateur3.TypeGenerateur = VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.INTERFACE5;
            this.ctrlGenerateur3.TypeSignal = ((byte)(0));
            this.ctrlGenerateur3.AvantStatusEvent += new System.EventHandler<VisuControls.CustomEventArgs>(this.ctrlGenerateur3_AvantStatusEvent);
            this.ctrlGenerateur3.ApresStatusEvent += new System.EventHandler<VisuControls.CustomEventArgs>(this.ctrlGenerateur3_ApresStatusEvent);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.chkSA1_GENEACQUI);
            this.tabPage4.Controls.Add(this.txtSA1_n3);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.txtSA1_V);
            this.tabPage4.Controls.Add(this.txtSA1_n2);
            this.tabPage4.Controls.Add(this.txtSA1_n1);
            this.tabPage4.Controls.Add(this.txtSA1_n0);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(220, 143);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Cadencé";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.ForestGreen;
            this.label17.Location = new System.Drawing.Point(1, 127);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(214, 13);
            this.label17.TabIndex = 11;
            this.label17.Text = "une voie lente est nécessaire (EA0 à EAD3)";
            // 
            // chkSA1_GENEACQUI
            // 
            this.chkSA1_GENEACQUI.AutoSize = true;
            this.chkSA1_GENEACQUI.Location = new System.Drawing.Point(9, 113);
            this.chkSA1_GENEACQUI.Name = "chkSA1_GENEACQUI";
            this.chkSA1_GENEACQUI.Size = new System.Drawing.Size(184, 17);
            this.chkSA1_GENEACQUI.TabIndex = 10;
            this.chkSA1_GENEACQUI.Text = "Activé (Lancement à l\'acquisition)";
            this.chkSA1_GENEACQUI.UseVisualStyleBackColor = true;
            this.chkSA1_GENEACQUI.Click += new System.EventHandler(this.chkSA0SA1_GENEACQUI_Click);
            // 
            // txtSA1_n3
            // 
            this.txtSA1_n3.Location = new System.Drawing.Point(150, 90);
            this.txtSA1_n3.Name = "txtSA1_n3";
            this.txtSA1_n3.Size = new System.Drawing.Size(52, 20);
            this.txtSA1_n3.TabIndex = 9;
            this.txtSA1_n3.Tag = "POS";
            this.txtSA1_n3.Text = "1";
            this.txtSA1_n3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA1_n3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(45, 93);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(99, 13);
            this.label18.TabIndex = 8;
            this.label18.Text = "Départ différé (ms) :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(77, 71);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 13);
            this.label19.TabIndex = 7;
            this.label19.Text = "Tension (V) :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(40, 27);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "Largeur du Pic (ms) :";
            // 
            // txtSA1_V
            // 
            this.txtSA1_V.Location = new System.Drawing.Point(150, 68);
            this.txtSA1_V.Name = "txtSA1_V";
            this.txtSA1_V.Size = new System.Drawing.Size(52, 20);
            this.txtSA1_V.TabIndex = 5;
            this.txtSA1_V.Tag = "POS";
            this.txtSA1_V.Text = "5";
            this.txtSA1_V.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA1_V.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // txtSA1_n2
            // 
            this.txtSA1_n2.Location = new System.Drawing.Point(150, 46);
            this.txtSA1_n2.Name = "txtSA1_n2";
            this.txtSA1_n2.Size = new System.Drawing.Size(52, 20);
            this.txtSA1_n2.TabIndex = 4;
            this.txtSA1_n2.Tag = "POS";
            this.txtSA1_n2.Text = "2.048";
            this.txtSA1_n2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA1_n2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // txtSA1_n1
            // 
            this.txtSA1_n1.Location = new System.Drawing.Point(150, 24);
            this.txtSA1_n1.Name = "txtSA1_n1";
            this.txtSA1_n1.Size = new System.Drawing.Size(52, 20);
            this.txtSA1_n1.TabIndex = 3;
            this.txtSA1_n1.Tag = "POS";
            this.txtSA1_n1.Text = "0.512";
            this.txtSA1_n1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA1_n1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // txtSA1_n0
            // 
            this.txtSA1_n0.Location = new System.Drawing.Point(150, 2);
            this.txtSA1_n0.Name = "txtSA1_n0";
            this.txtSA1_n0.Size = new System.Drawing.Size(52, 20);
            this.txtSA1_n0.TabIndex = 2;
            this.txtSA1_n0.Tag = "POS";
            this.txtSA1_n0.Text = "2";
            this.txtSA1_n0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA1_n0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(73, 49);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(71, 13);
            this.label21.TabIndex = 1;
            this.label21.Text = "Periode (ms) :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(35, 5);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(109, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Nombre d\'impulsions :";
            // 
            // GrpSpectroR
            // 
            this.GrpSpectroR.BackColor = System.Drawing.Color.LightBlue;
            this.GrpSpectroR.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GrpSpectroR.CanCollapse = false;
            this.GrpSpectroR.Controls.Add(this.cmdSpectroREGLAGE2);
            this.GrpSpectroR.Controls.Add(this.cmdSpectroREGLAGE1);
            this.GrpSpectroR.ForeColor = System.Drawing.Color.Black;
            this.GrpSpectroR.HeaderBackColor = System.Drawing.Color.SeaGreen;
            this.GrpSpectroR.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpSpectroR.HeaderForeColor = System.Drawing.Color.White;
            this.GrpSpectroR.Icon = null;
            this.GrpSpectroR.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpSpectroR.Location = new System.Drawing.Point(470, 187);
            this.GrpSpectroR.Name = "GrpSpectroR";
            this.GrpSpectroR.Size = new System.Drawing.Size(225, 100);
            this.GrpSpectroR.TabIndex = 34;
            this.GrpSpectroR.TabStop = false;
            this.GrpSpectroR.Text = "Reglages";
            this.GrpSpectroR.Visible = false;
            // 
            // cmdSpectroREGLAGE2
            // 
            this.errorProvider1.SetIconAlignment(this.cmdSpectroREGLAGE2, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.cmdSpectroREGLAGE2.Image = ((System.Drawing.Image)(resources.GetObject("cmdSpectroREGLAGE2.Image")));
            this.cmdSpectroREGLAGE2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSpectroREGLAGE2.Location = new System.Drawing.Point(16, 63);
            this.cmdSpectroREGLAGE2.Name = "cmdSpectroREGLAGE2";
            this.cmdSpectroREGLAGE2.Size = new System.Drawing.Size(193, 28);
            this.cmdSpectroREGLAGE2.TabIndex = 1;
            this.cmdSpectroREGLAGE2.Text = "REFERENCE";
            this.cmdSpectroREGLAGE2.UseVisualStyleBackColor = true;
            this.cmdSpectroREGLAGE2.Click += new System.EventHandler(this.cmdSpectroREGLAGE2_Click);
            // 
            // cmdSpectroREGLAGE1
            // 
            this.errorProvider1.SetIconAlignment(this.cmdSpectroREGLAGE1, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.cmdSpectroREGLAGE1.Image = ((System.Drawing.Image)(resources.GetObject("cmdSpectroREGLAGE1.Image")));
            this.cmdSpectroREGLAGE1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSpectroREGLAGE1.Location = new System.Drawing.Point(16, 26);
            this.cmdSpectroREGLAGE1.Name = "cmdSpectroREGLAGE1";
            this.cmdSpectroREGLAGE1.Size = new System.Drawing.Size(193, 36);
            this.cmdSpectroREGLAGE1.TabIndex = 0;
            this.cmdSpectroREGLAGE1.Text = "Etalonnage Complet";
            this.cmdSpectroREGLAGE1.UseVisualStyleBackColor = true;
            this.cmdSpectroREGLAGE1.Click += new System.EventHandler(this.cmdSpectroREGLAGE1_Click);
            // 
            // GrpGeneSA0
            // 
            this.GrpGeneSA0.BackColor = System.Drawing.Color.LightBlue;
            this.GrpGeneSA0.BackgroundColor = System.Drawing.SystemColors.Control;
            this.GrpGeneSA0.CanCollapse = true;
            this.GrpGeneSA0.Controls.Add(this.tabControl1);
            this.GrpGeneSA0.HeaderBackColor = System.Drawing.Color.SpringGreen;
            this.GrpGeneSA0.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpGeneSA0.Icon = null;
            this.GrpGeneSA0.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpGeneSA0.Location = new System.Drawing.Point(1, 189);
            this.GrpGeneSA0.Name = "GrpGeneSA0";
            this.GrpGeneSA0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GrpGeneSA0.Size = new System.Drawing.Size(226, 198);
            this.GrpGeneSA0.TabIndex = 32;
            this.GrpGeneSA0.TabStop = false;
            this.GrpGeneSA0.Text = "Générateur SA0 (Prise G)";
            this.GrpGeneSA0.Visible = false;
            this.GrpGeneSA0.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(1, 23);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(228, 172);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage1.Controls.Add(this.ctrlGenerateur2);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(220, 143);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Analogique";
            // 
            // ctrlGenerateur2
            // 
            this.ctrlGenerateur2.Amplitude = 0F;
            this.ctrlGenerateur2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlGenerateur2.Formule = "";
            this.ctrlGenerateur2.Frequence = "1 KHz";
            this.ctrlGenerateur2.FrequenceMax = 150000F;
            this.ctrlGenerateur2.Location = new System.Drawing.Point(-4, 0);
            this.ctrlGenerateur2.Name = "ctrlGenerateur2";
            this.ctrlGenerateur2.NbPoints = ((short)(2));
            this.ctrlGenerateur2.Offset = 0F;
            this.ctrlGenerateur2.Rapport = ((short)(50));
            this.ctrlGenerateur2.Size = new System.Drawing.Size(226, 144);
            this.ctrlGenerateur2.TabIndex = 0;
            this.ctrlGenerateur2.TensionMax = 5F;
            this.ctrlGenerateur2.TensionMin = 0F;
            this.ctrlGenerateur2.TypeGenerateur = VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.INTERFACE4;
            this.ctrlGenerateur2.TypeSignal = ((byte)(0));
            this.ctrlGenerateur2.AvantStatusEvent += new System.EventHandler<VisuControls.CustomEventArgs>(this.ctrlGenerateur2_AvantStatusEvent);
            this.ctrlGenerateur2.ApresStatusEvent += new System.EventHandler<VisuControls.CustomEventArgs>(this.ctrlGenerateur2_ApresStatusEvent);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.chkSA0_GENEACQUI);
            this.tabPage2.Controls.Add(this.txtSA0_n3);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.txtSA0_V);
            this.tabPage2.Controls.Add(this.txtSA0_n2);
            this.tabPage2.Controls.Add(this.txtSA0_n1);
            this.tabPage2.Controls.Add(this.txtSA0_n0);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(220, 143);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Cadencé";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.ForestGreen;
            this.label16.Location = new System.Drawing.Point(1, 127);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(214, 13);
            this.label16.TabIndex = 11;
            this.label16.Text = "une voie lente est nécessaire (EA0 à EAD3)";
            // 
            // chkSA0_GENEACQUI
            // 
            this.chkSA0_GENEACQUI.AutoSize = true;
            this.chkSA0_GENEACQUI.Location = new System.Drawing.Point(9, 113);
            this.chkSA0_GENEACQUI.Name = "chkSA0_GENEACQUI";
            this.chkSA0_GENEACQUI.Size = new System.Drawing.Size(184, 17);
            this.chkSA0_GENEACQUI.TabIndex = 10;
            this.chkSA0_GENEACQUI.Text = "Activé (Lancement à l\'acquisition)";
            this.chkSA0_GENEACQUI.UseVisualStyleBackColor = true;
            this.chkSA0_GENEACQUI.Click += new System.EventHandler(this.chkSA0SA1_GENEACQUI_Click);
            // 
            // txtSA0_n3
            // 
            this.txtSA0_n3.Location = new System.Drawing.Point(150, 90);
            this.txtSA0_n3.Name = "txtSA0_n3";
            this.txtSA0_n3.Size = new System.Drawing.Size(52, 20);
            this.txtSA0_n3.TabIndex = 9;
            this.txtSA0_n3.Tag = "POS";
            this.txtSA0_n3.Text = "1";
            this.txtSA0_n3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA0_n3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(45, 93);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(99, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Départ différé (ms) :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(77, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Tension (V) :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(40, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Largeur du Pic (ms) :";
            // 
            // txtSA0_V
            // 
            this.txtSA0_V.Location = new System.Drawing.Point(150, 68);
            this.txtSA0_V.Name = "txtSA0_V";
            this.txtSA0_V.Size = new System.Drawing.Size(52, 20);
            this.txtSA0_V.TabIndex = 5;
            this.txtSA0_V.Tag = "POS";
            this.txtSA0_V.Text = "5";
            this.txtSA0_V.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA0_V.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // txtSA0_n2
            // 
            this.txtSA0_n2.Location = new System.Drawing.Point(150, 46);
            this.txtSA0_n2.Name = "txtSA0_n2";
            this.txtSA0_n2.Size = new System.Drawing.Size(52, 20);
            this.txtSA0_n2.TabIndex = 4;
            this.txtSA0_n2.Tag = "POS";
            this.txtSA0_n2.Text = "2.048";
            this.txtSA0_n2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA0_n2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // txtSA0_n1
            // 
            this.txtSA0_n1.Location = new System.Drawing.Point(150, 24);
            this.txtSA0_n1.Name = "txtSA0_n1";
            this.txtSA0_n1.Size = new System.Drawing.Size(52, 20);
            this.txtSA0_n1.TabIndex = 3;
            this.txtSA0_n1.Tag = "POS";
            this.txtSA0_n1.Text = "0.512";
            this.txtSA0_n1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA0_n1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // txtSA0_n0
            // 
            this.txtSA0_n0.Location = new System.Drawing.Point(150, 2);
            this.txtSA0_n0.Name = "txtSA0_n0";
            this.txtSA0_n0.Size = new System.Drawing.Size(52, 20);
            this.txtSA0_n0.TabIndex = 2;
            this.txtSA0_n0.Tag = "POS";
            this.txtSA0_n0.Text = "2";
            this.txtSA0_n0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSA0_n0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(73, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Periode (ms) :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Nombre d\'impulsions :";
            // 
            // GrpGene
            // 
            this.GrpGene.BackColor = System.Drawing.Color.LightBlue;
            this.GrpGene.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GrpGene.CanCollapse = true;
            this.GrpGene.Controls.Add(this.ctrlGenerateur1);
            this.GrpGene.HeaderBackColor = System.Drawing.Color.Coral;
            this.GrpGene.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpGene.Icon = null;
            this.GrpGene.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpGene.Location = new System.Drawing.Point(236, 11);
            this.GrpGene.Name = "GrpGene";
            this.GrpGene.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.GrpGene.Size = new System.Drawing.Size(226, 180);
            this.GrpGene.TabIndex = 0;
            this.GrpGene.TabStop = false;
            this.GrpGene.Text = "GBF";
            this.GrpGene.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // ctrlGenerateur1
            // 
            this.ctrlGenerateur1.Amplitude = 0F;
            this.ctrlGenerateur1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlGenerateur1.Formule = "";
            this.ctrlGenerateur1.Frequence = "1 KHz";
            this.ctrlGenerateur1.FrequenceMax = 150000F;
            this.ctrlGenerateur1.Location = new System.Drawing.Point(0, 24);
            this.ctrlGenerateur1.Name = "ctrlGenerateur1";
            this.ctrlGenerateur1.NbPoints = ((short)(2));
            this.ctrlGenerateur1.Offset = 0F;
            this.ctrlGenerateur1.Rapport = ((short)(50));
            this.ctrlGenerateur1.Size = new System.Drawing.Size(223, 149);
            this.ctrlGenerateur1.TabIndex = 0;
            this.ctrlGenerateur1.TensionMax = 10F;
            this.ctrlGenerateur1.TensionMin = -10F;
            this.ctrlGenerateur1.TypeGenerateur = VisuControls.CtrlGenerateur.eTypeInterfaceGenerateur.U_TENSION;
            this.ctrlGenerateur1.TypeSignal = ((byte)(0));
            this.ctrlGenerateur1.AvantStatusEvent += new System.EventHandler<VisuControls.CustomEventArgs>(this.ctrlGenerateur1_AvantStatusEvent);
            this.ctrlGenerateur1.ApresStatusEvent += new System.EventHandler<VisuControls.CustomEventArgs>(this.ctrlGenerateur1_ApresStatusEvent);
            // 
            // GrpSpectroM
            // 
            this.GrpSpectroM.BackColor = System.Drawing.Color.LightBlue;
            this.GrpSpectroM.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GrpSpectroM.CanCollapse = true;
            this.GrpSpectroM.Controls.Add(this.numSpectroLO2);
            this.GrpSpectroM.Controls.Add(this.lblSpectroA2);
            this.GrpSpectroM.Controls.Add(this.cmdSpectroLO2);
            this.GrpSpectroM.Controls.Add(this.label34);
            this.GrpSpectroM.Controls.Add(this.label28);
            this.GrpSpectroM.Controls.Add(this.txtSpectroNomCapteur);
            this.GrpSpectroM.Controls.Add(this.label29);
            this.GrpSpectroM.Controls.Add(this.txtSaisieSpectroUnite);
            this.GrpSpectroM.Controls.Add(this.label30);
            this.GrpSpectroM.Controls.Add(this.label31);
            this.GrpSpectroM.Controls.Add(this.label32);
            this.GrpSpectroM.Controls.Add(this.txtSaisieSpectroMin);
            this.GrpSpectroM.Controls.Add(this.txtSaisieSpectroMax);
            this.GrpSpectroM.Controls.Add(this.radioSpectroM);
            this.GrpSpectroM.ForeColor = System.Drawing.Color.Black;
            this.GrpSpectroM.HeaderBackColor = System.Drawing.Color.Gold;
            this.GrpSpectroM.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpSpectroM.HeaderForeColor = System.Drawing.Color.Purple;
            this.GrpSpectroM.Icon = null;
            this.GrpSpectroM.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpSpectroM.Location = new System.Drawing.Point(470, 293);
            this.GrpSpectroM.Name = "GrpSpectroM";
            this.GrpSpectroM.Size = new System.Drawing.Size(225, 163);
            this.GrpSpectroM.TabIndex = 44;
            this.GrpSpectroM.TabStop = false;
            this.GrpSpectroM.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // numSpectroLO2
            // 
            this.numSpectroLO2.BackColor = System.Drawing.Color.White;
            this.numSpectroLO2.Location = new System.Drawing.Point(121, 129);
            this.numSpectroLO2.Maximum = new decimal(new int[] {
            750,
            0,
            0,
            0});
            this.numSpectroLO2.Minimum = new decimal(new int[] {
            420,
            0,
            0,
            0});
            this.numSpectroLO2.Name = "numSpectroLO2";
            this.numSpectroLO2.Size = new System.Drawing.Size(47, 20);
            this.numSpectroLO2.TabIndex = 524;
            this.numSpectroLO2.Value = new decimal(new int[] {
            520,
            0,
            0,
            0});
            // 
            // lblSpectroA2
            // 
            this.lblSpectroA2.AutoSize = true;
            this.lblSpectroA2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpectroA2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpectroA2.Location = new System.Drawing.Point(84, 94);
            this.lblSpectroA2.Name = "lblSpectroA2";
            this.lblSpectroA2.Size = new System.Drawing.Size(71, 31);
            this.lblSpectroA2.TabIndex = 521;
            this.lblSpectroA2.Text = "0.00";
            // 
            // cmdSpectroLO2
            // 
            this.cmdSpectroLO2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdSpectroLO2.BackgroundImage")));
            this.cmdSpectroLO2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.errorProvider1.SetIconAlignment(this.cmdSpectroLO2, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.cmdSpectroLO2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSpectroLO2.Location = new System.Drawing.Point(177, 129);
            this.cmdSpectroLO2.Name = "cmdSpectroLO2";
            this.cmdSpectroLO2.Size = new System.Drawing.Size(37, 20);
            this.cmdSpectroLO2.TabIndex = 522;
            this.cmdSpectroLO2.UseVisualStyleBackColor = true;
            this.cmdSpectroLO2.Click += new System.EventHandler(this.cmdSpectroLO2_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label34.Location = new System.Drawing.Point(6, 133);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(116, 13);
            this.label34.TabIndex = 523;
            this.label34.Text = "Longueur d\'onde (nm) :";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(1, 25);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(124, 18);
            this.label28.TabIndex = 35;
            this.label28.Text = "Capteur Manuel :";
            this.label28.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtSpectroNomCapteur
            // 
            this.txtSpectroNomCapteur.BackColor = System.Drawing.Color.White;
            this.txtSpectroNomCapteur.Location = new System.Drawing.Point(9, 64);
            this.txtSpectroNomCapteur.Name = "txtSpectroNomCapteur";
            this.txtSpectroNomCapteur.Size = new System.Drawing.Size(100, 20);
            this.txtSpectroNomCapteur.TabIndex = 42;
            this.txtSpectroNomCapteur.Tag = "TXT";
            this.txtSpectroNomCapteur.Text = "c";
            this.txtSpectroNomCapteur.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSpectroNomCapteur.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label29.Location = new System.Drawing.Point(41, 48);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(37, 20);
            this.label29.TabIndex = 43;
            this.label29.Text = "Nom :";
            this.label29.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSaisieSpectroUnite
            // 
            this.txtSaisieSpectroUnite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSaisieSpectroUnite.Location = new System.Drawing.Point(160, 24);
            this.txtSaisieSpectroUnite.Name = "txtSaisieSpectroUnite";
            this.txtSaisieSpectroUnite.ReadOnly = true;
            this.txtSaisieSpectroUnite.Size = new System.Drawing.Size(58, 20);
            this.txtSaisieSpectroUnite.TabIndex = 40;
            this.txtSaisieSpectroUnite.Tag = "TXT";
            this.txtSaisieSpectroUnite.Text = "mol/L";
            this.txtSaisieSpectroUnite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSaisieSpectroUnite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label30.Location = new System.Drawing.Point(119, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 20);
            this.label30.TabIndex = 41;
            this.label30.Text = "Unité :";
            this.label30.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label31.Location = new System.Drawing.Point(121, 67);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(39, 20);
            this.label31.TabIndex = 39;
            this.label31.Text = "Min :";
            this.label31.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label32.Location = new System.Drawing.Point(121, 48);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(39, 20);
            this.label32.TabIndex = 38;
            this.label32.Text = "Max :";
            this.label32.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSaisieSpectroMin
            // 
            this.txtSaisieSpectroMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSaisieSpectroMin.Location = new System.Drawing.Point(160, 66);
            this.txtSaisieSpectroMin.Name = "txtSaisieSpectroMin";
            this.txtSaisieSpectroMin.ReadOnly = true;
            this.txtSaisieSpectroMin.Size = new System.Drawing.Size(58, 20);
            this.txtSaisieSpectroMin.TabIndex = 37;
            this.txtSaisieSpectroMin.Tag = "POS";
            this.txtSaisieSpectroMin.Text = "0";
            this.txtSaisieSpectroMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSaisieSpectroMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // txtSaisieSpectroMax
            // 
            this.txtSaisieSpectroMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSaisieSpectroMax.Location = new System.Drawing.Point(160, 45);
            this.txtSaisieSpectroMax.Name = "txtSaisieSpectroMax";
            this.txtSaisieSpectroMax.ReadOnly = true;
            this.txtSaisieSpectroMax.Size = new System.Drawing.Size(58, 20);
            this.txtSaisieSpectroMax.TabIndex = 36;
            this.txtSaisieSpectroMax.Tag = "POS";
            this.txtSaisieSpectroMax.Text = "1";
            this.txtSaisieSpectroMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSaisieSpectroMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // radioSpectroM
            // 
            this.radioSpectroM.AutoSize = true;
            this.radioSpectroM.BackColor = System.Drawing.Color.Transparent;
            this.radioSpectroM.ForeColor = System.Drawing.Color.Black;
            this.radioSpectroM.Location = new System.Drawing.Point(8, 2);
            this.radioSpectroM.Name = "radioSpectroM";
            this.radioSpectroM.Size = new System.Drawing.Size(88, 17);
            this.radioSpectroM.TabIndex = 13;
            this.radioSpectroM.Text = "Saisie Clavier";
            this.radioSpectroM.UseVisualStyleBackColor = false;
            this.radioSpectroM.Click += new System.EventHandler(this.radioSpectroALL_Click);
            // 
            // GrpSpectroC
            // 
            this.GrpSpectroC.BackColor = System.Drawing.Color.LightBlue;
            this.GrpSpectroC.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GrpSpectroC.CanCollapse = true;
            this.GrpSpectroC.Controls.Add(this.groupBox1);
            this.GrpSpectroC.Controls.Add(this.radioSpectroC);
            this.GrpSpectroC.Controls.Add(this.numSpectroLO1);
            this.GrpSpectroC.Controls.Add(this.lblSpectroA1);
            this.GrpSpectroC.Controls.Add(this.cmdSpectroLO1);
            this.GrpSpectroC.Controls.Add(this.label27);
            this.GrpSpectroC.ForeColor = System.Drawing.Color.Black;
            this.GrpSpectroC.HeaderBackColor = System.Drawing.Color.Gold;
            this.GrpSpectroC.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpSpectroC.HeaderForeColor = System.Drawing.Color.Purple;
            this.GrpSpectroC.Icon = null;
            this.GrpSpectroC.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpSpectroC.Location = new System.Drawing.Point(234, 289);
            this.GrpSpectroC.Name = "GrpSpectroC";
            this.GrpSpectroC.Size = new System.Drawing.Size(225, 162);
            this.GrpSpectroC.TabIndex = 43;
            this.GrpSpectroC.TabStop = false;
            this.GrpSpectroC.Visible = false;
            this.GrpSpectroC.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.cmbLongPointUnit2);
            this.groupBox1.Controls.Add(this.txtLongPointValue2);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.label35);
            this.groupBox1.Controls.Add(this.txtLongDureeVal2);
            this.groupBox1.Controls.Add(this.cmbLongDureeUnit2);
            this.groupBox1.Location = new System.Drawing.Point(7, 87);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(211, 65);
            this.groupBox1.TabIndex = 521;
            this.groupBox1.TabStop = false;
            // 
            // cmbLongPointUnit2
            // 
            this.cmbLongPointUnit2.BackColor = System.Drawing.Color.White;
            this.cmbLongPointUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLongPointUnit2.ForeColor = System.Drawing.Color.Black;
            this.cmbLongPointUnit2.FormattingEnabled = true;
            this.cmbLongPointUnit2.Items.AddRange(new object[] {
            "s",
            "min"});
            this.cmbLongPointUnit2.Location = new System.Drawing.Point(158, 13);
            this.cmbLongPointUnit2.Name = "cmbLongPointUnit2";
            this.cmbLongPointUnit2.Size = new System.Drawing.Size(46, 21);
            this.cmbLongPointUnit2.TabIndex = 39;
            // 
            // txtLongPointValue2
            // 
            this.txtLongPointValue2.BackColor = System.Drawing.Color.White;
            this.txtLongPointValue2.Location = new System.Drawing.Point(95, 13);
            this.txtLongPointValue2.Name = "txtLongPointValue2";
            this.txtLongPointValue2.Size = new System.Drawing.Size(61, 20);
            this.txtLongPointValue2.TabIndex = 38;
            this.txtLongPointValue2.Tag = "POS";
            this.txtLongPointValue2.Text = "1";
            this.txtLongPointValue2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Location = new System.Drawing.Point(6, 15);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(88, 13);
            this.label33.TabIndex = 37;
            this.label33.Text = "1 point toute les :";
            this.label33.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(4, 41);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(42, 13);
            this.label35.TabIndex = 36;
            this.label35.Text = "Durée :";
            // 
            // txtLongDureeVal2
            // 
            this.txtLongDureeVal2.BackColor = System.Drawing.Color.White;
            this.txtLongDureeVal2.Location = new System.Drawing.Point(50, 37);
            this.txtLongDureeVal2.Name = "txtLongDureeVal2";
            this.txtLongDureeVal2.Size = new System.Drawing.Size(77, 20);
            this.txtLongDureeVal2.TabIndex = 35;
            this.txtLongDureeVal2.Tag = "POS";
            this.txtLongDureeVal2.Text = "20";
            this.txtLongDureeVal2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // cmbLongDureeUnit2
            // 
            this.cmbLongDureeUnit2.BackColor = System.Drawing.Color.White;
            this.cmbLongDureeUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLongDureeUnit2.ForeColor = System.Drawing.Color.Black;
            this.cmbLongDureeUnit2.FormattingEnabled = true;
            this.cmbLongDureeUnit2.Items.AddRange(new object[] {
            "s",
            "min",
            "h"});
            this.cmbLongDureeUnit2.Location = new System.Drawing.Point(130, 37);
            this.cmbLongDureeUnit2.Name = "cmbLongDureeUnit2";
            this.cmbLongDureeUnit2.Size = new System.Drawing.Size(74, 21);
            this.cmbLongDureeUnit2.TabIndex = 1;
            // 
            // radioSpectroC
            // 
            this.radioSpectroC.AutoSize = true;
            this.radioSpectroC.BackColor = System.Drawing.Color.Transparent;
            this.radioSpectroC.ForeColor = System.Drawing.Color.Black;
            this.radioSpectroC.Location = new System.Drawing.Point(8, 2);
            this.radioSpectroC.Name = "radioSpectroC";
            this.radioSpectroC.Size = new System.Drawing.Size(69, 17);
            this.radioSpectroC.TabIndex = 13;
            this.radioSpectroC.Text = "Cinetique";
            this.radioSpectroC.UseVisualStyleBackColor = false;
            this.radioSpectroC.Click += new System.EventHandler(this.radioSpectroALL_Click);
            // 
            // numSpectroLO1
            // 
            this.numSpectroLO1.BackColor = System.Drawing.Color.White;
            this.numSpectroLO1.Location = new System.Drawing.Point(121, 65);
            this.numSpectroLO1.Maximum = new decimal(new int[] {
            750,
            0,
            0,
            0});
            this.numSpectroLO1.Minimum = new decimal(new int[] {
            420,
            0,
            0,
            0});
            this.numSpectroLO1.Name = "numSpectroLO1";
            this.numSpectroLO1.Size = new System.Drawing.Size(48, 20);
            this.numSpectroLO1.TabIndex = 520;
            this.numSpectroLO1.Tag = "POS";
            this.numSpectroLO1.Value = new decimal(new int[] {
            520,
            0,
            0,
            0});
            this.numSpectroLO1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // lblSpectroA1
            // 
            this.lblSpectroA1.AutoSize = true;
            this.lblSpectroA1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSpectroA1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpectroA1.Location = new System.Drawing.Point(84, 27);
            this.lblSpectroA1.Name = "lblSpectroA1";
            this.lblSpectroA1.Size = new System.Drawing.Size(71, 31);
            this.lblSpectroA1.TabIndex = 2;
            this.lblSpectroA1.Text = "0.00";
            // 
            // cmdSpectroLO1
            // 
            this.cmdSpectroLO1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmdSpectroLO1.BackgroundImage")));
            this.cmdSpectroLO1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.errorProvider1.SetIconAlignment(this.cmdSpectroLO1, System.Windows.Forms.ErrorIconAlignment.TopRight);
            this.cmdSpectroLO1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdSpectroLO1.Location = new System.Drawing.Point(177, 65);
            this.cmdSpectroLO1.Name = "cmdSpectroLO1";
            this.cmdSpectroLO1.Size = new System.Drawing.Size(37, 20);
            this.cmdSpectroLO1.TabIndex = 3;
            this.cmdSpectroLO1.UseVisualStyleBackColor = true;
            this.cmdSpectroLO1.Click += new System.EventHandler(this.cmdSpectroLO1_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label27.Location = new System.Drawing.Point(6, 69);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(116, 13);
            this.label27.TabIndex = 42;
            this.label27.Text = "Longueur d\'onde (nm) :";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MnuLabel1
            // 
            this.MnuLabel1.Angle = 270F;
            this.MnuLabel1.BackColor = System.Drawing.Color.LightBlue;
            this.MnuLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.MnuLabel1.Font = new System.Drawing.Font("Comic Sans MS", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MnuLabel1.Location = new System.Drawing.Point(474, -3);
            this.MnuLabel1.Name = "MnuLabel1";
            this.MnuLabel1.Size = new System.Drawing.Size(29, 187);
            this.MnuLabel1.TabIndex = 28;
            this.MnuLabel1.Text = "Barre de Configuration";
            this.MnuLabel1.Visible = false;
            // 
            // GrpSpectroS
            // 
            this.GrpSpectroS.BackColor = System.Drawing.Color.LightBlue;
            this.GrpSpectroS.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GrpSpectroS.CanCollapse = true;
            this.GrpSpectroS.Controls.Add(this.label26);
            this.GrpSpectroS.Controls.Add(this.radioSpectroS);
            this.GrpSpectroS.ForeColor = System.Drawing.Color.Black;
            this.GrpSpectroS.HeaderBackColor = System.Drawing.Color.Gold;
            this.GrpSpectroS.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpSpectroS.HeaderForeColor = System.Drawing.Color.Purple;
            this.GrpSpectroS.Icon = null;
            this.GrpSpectroS.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpSpectroS.Location = new System.Drawing.Point(234, 192);
            this.GrpSpectroS.Name = "GrpSpectroS";
            this.GrpSpectroS.Size = new System.Drawing.Size(225, 95);
            this.GrpSpectroS.TabIndex = 35;
            this.GrpSpectroS.TabStop = false;
            this.GrpSpectroS.Visible = false;
            this.GrpSpectroS.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label26.Location = new System.Drawing.Point(9, 26);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(202, 56);
            this.label26.TabIndex = 43;
            this.label26.Text = "Acquisition Directe du Spectre\r\n(Absorbance ou Transmittance sont\r\nconfigurables" +
    " par les parametres du\r\ncapteur)";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // radioSpectroS
            // 
            this.radioSpectroS.AutoSize = true;
            this.radioSpectroS.BackColor = System.Drawing.Color.Transparent;
            this.radioSpectroS.ForeColor = System.Drawing.Color.Black;
            this.radioSpectroS.Location = new System.Drawing.Point(8, 2);
            this.radioSpectroS.Name = "radioSpectroS";
            this.radioSpectroS.Size = new System.Drawing.Size(62, 17);
            this.radioSpectroS.TabIndex = 13;
            this.radioSpectroS.Text = "Spectre";
            this.radioSpectroS.UseVisualStyleBackColor = false;
            this.radioSpectroS.Click += new System.EventHandler(this.radioSpectroALL_Click);
            // 
            // grpTemporelLong
            // 
            this.grpTemporelLong.BackColor = System.Drawing.Color.LightBlue;
            this.grpTemporelLong.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grpTemporelLong.CanCollapse = true;
            this.grpTemporelLong.Controls.Add(this.RadioModeTemporelLong);
            this.grpTemporelLong.Controls.Add(this.groupBox3);
            this.grpTemporelLong.ForeColor = System.Drawing.Color.Black;
            this.grpTemporelLong.HeaderBackColor = System.Drawing.Color.Gold;
            this.grpTemporelLong.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpTemporelLong.HeaderForeColor = System.Drawing.Color.Purple;
            this.grpTemporelLong.Icon = null;
            this.grpTemporelLong.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.grpTemporelLong.Location = new System.Drawing.Point(234, 651);
            this.grpTemporelLong.Name = "grpTemporelLong";
            this.grpTemporelLong.Size = new System.Drawing.Size(225, 99);
            this.grpTemporelLong.TabIndex = 32;
            this.grpTemporelLong.TabStop = false;
            this.grpTemporelLong.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // RadioModeTemporelLong
            // 
            this.RadioModeTemporelLong.AutoSize = true;
            this.RadioModeTemporelLong.BackColor = System.Drawing.Color.Transparent;
            this.RadioModeTemporelLong.ForeColor = System.Drawing.Color.Black;
            this.RadioModeTemporelLong.Location = new System.Drawing.Point(8, 3);
            this.RadioModeTemporelLong.Name = "RadioModeTemporelLong";
            this.RadioModeTemporelLong.Size = new System.Drawing.Size(115, 17);
            this.RadioModeTemporelLong.TabIndex = 12;
            this.RadioModeTemporelLong.Text = "Acquisition Longue";
            this.RadioModeTemporelLong.UseVisualStyleBackColor = false;
            this.RadioModeTemporelLong.Click += new System.EventHandler(this.RadioModeTemporelClick);
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox3.Controls.Add(this.cmbLongPointUnit);
            this.groupBox3.Controls.Add(this.txtLongPointValue);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.txtLongDureeVal);
            this.groupBox3.Controls.Add(this.cmbLongDureeUnit);
            this.groupBox3.Location = new System.Drawing.Point(7, 24);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(211, 65);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            // 
            // cmbLongPointUnit
            // 
            this.cmbLongPointUnit.BackColor = System.Drawing.Color.White;
            this.cmbLongPointUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLongPointUnit.ForeColor = System.Drawing.Color.Black;
            this.cmbLongPointUnit.FormattingEnabled = true;
            this.cmbLongPointUnit.Items.AddRange(new object[] {
            "s",
            "min"});
            this.cmbLongPointUnit.Location = new System.Drawing.Point(158, 13);
            this.cmbLongPointUnit.Name = "cmbLongPointUnit";
            this.cmbLongPointUnit.Size = new System.Drawing.Size(46, 21);
            this.cmbLongPointUnit.TabIndex = 39;
            // 
            // txtLongPointValue
            // 
            this.txtLongPointValue.BackColor = System.Drawing.Color.White;
            this.txtLongPointValue.Location = new System.Drawing.Point(95, 13);
            this.txtLongPointValue.Name = "txtLongPointValue";
            this.txtLongPointValue.Size = new System.Drawing.Size(61, 20);
            this.txtLongPointValue.TabIndex = 38;
            this.txtLongPointValue.Tag = "POS";
            this.txtLongPointValue.Text = "1";
            this.txtLongPointValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Location = new System.Drawing.Point(6, 15);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(88, 13);
            this.label25.TabIndex = 37;
            this.label25.Text = "1 point toute les :";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(4, 41);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(42, 13);
            this.label24.TabIndex = 36;
            this.label24.Text = "Durée :";
            // 
            // txtLongDureeVal
            // 
            this.txtLongDureeVal.BackColor = System.Drawing.Color.White;
            this.txtLongDureeVal.Location = new System.Drawing.Point(50, 37);
            this.txtLongDureeVal.Name = "txtLongDureeVal";
            this.txtLongDureeVal.Size = new System.Drawing.Size(77, 20);
            this.txtLongDureeVal.TabIndex = 35;
            this.txtLongDureeVal.Tag = "POS";
            this.txtLongDureeVal.Text = "10";
            this.txtLongDureeVal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // cmbLongDureeUnit
            // 
            this.cmbLongDureeUnit.BackColor = System.Drawing.Color.White;
            this.cmbLongDureeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLongDureeUnit.ForeColor = System.Drawing.Color.Black;
            this.cmbLongDureeUnit.FormattingEnabled = true;
            this.cmbLongDureeUnit.Items.AddRange(new object[] {
            "s",
            "min",
            "h"});
            this.cmbLongDureeUnit.Location = new System.Drawing.Point(130, 37);
            this.cmbLongDureeUnit.Name = "cmbLongDureeUnit";
            this.cmbLongDureeUnit.Size = new System.Drawing.Size(74, 21);
            this.cmbLongDureeUnit.TabIndex = 1;
            // 
            // GrpTemporel
            // 
            this.GrpTemporel.BackColor = System.Drawing.Color.LightBlue;
            this.GrpTemporel.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GrpTemporel.CanCollapse = true;
            this.GrpTemporel.Controls.Add(this.ConfigSynch);
            this.GrpTemporel.Controls.Add(this.label23);
            this.GrpTemporel.Controls.Add(this.RadioModeTemporel);
            this.GrpTemporel.Controls.Add(this.GrpSynch);
            this.GrpTemporel.Controls.Add(this.grpSVT);
            this.GrpTemporel.Controls.Add(this.grpAcquiNormal);
            this.GrpTemporel.ForeColor = System.Drawing.Color.Black;
            this.GrpTemporel.HeaderBackColor = System.Drawing.Color.Gold;
            this.GrpTemporel.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpTemporel.HeaderForeColor = System.Drawing.Color.Purple;
            this.GrpTemporel.Icon = null;
            this.GrpTemporel.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpTemporel.Location = new System.Drawing.Point(0, 573);
            this.GrpTemporel.Name = "GrpTemporel";
            this.GrpTemporel.Size = new System.Drawing.Size(225, 197);
            this.GrpTemporel.TabIndex = 0;
            this.GrpTemporel.TabStop = false;
            this.GrpTemporel.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // ConfigSynch
            // 
            this.ConfigSynch.BackColor = System.Drawing.SystemColors.Control;
            this.ConfigSynch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConfigSynch.ForeColor = System.Drawing.Color.Black;
            this.ConfigSynch.FormattingEnabled = true;
            this.ConfigSynch.Items.AddRange(new object[] {
            "Sans"});
            this.ConfigSynch.Location = new System.Drawing.Point(99, 82);
            this.ConfigSynch.Name = "ConfigSynch";
            this.ConfigSynch.Size = new System.Drawing.Size(117, 21);
            this.ConfigSynch.TabIndex = 3;
            this.ConfigSynch.SelectedIndexChanged += new System.EventHandler(this.ConfigSynch_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(10, 84);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(88, 13);
            this.label23.TabIndex = 32;
            this.label23.Text = "Synchronisation :";
            // 
            // RadioModeTemporel
            // 
            this.RadioModeTemporel.AutoSize = true;
            this.RadioModeTemporel.BackColor = System.Drawing.Color.Transparent;
            this.RadioModeTemporel.ForeColor = System.Drawing.Color.Black;
            this.RadioModeTemporel.Location = new System.Drawing.Point(8, 3);
            this.RadioModeTemporel.Name = "RadioModeTemporel";
            this.RadioModeTemporel.Size = new System.Drawing.Size(131, 17);
            this.RadioModeTemporel.TabIndex = 12;
            this.RadioModeTemporel.Text = "Acquisition Temporelle";
            this.RadioModeTemporel.UseVisualStyleBackColor = false;
            this.RadioModeTemporel.Click += new System.EventHandler(this.RadioModeTemporelClick);
            // 
            // GrpSynch
            // 
            this.GrpSynch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GrpSynch.Controls.Add(this.label11);
            this.GrpSynch.Controls.Add(this.sK_Preacq);
            this.GrpSynch.Controls.Add(this.button7);
            this.GrpSynch.Controls.Add(this.chkPRETRIG);
            this.GrpSynch.Controls.Add(this.ConfigTxtInfoSeuil);
            this.GrpSynch.Controls.Add(this.ConfigScrollSeuil);
            this.GrpSynch.Controls.Add(this.Label4);
            this.GrpSynch.Controls.Add(this.PictureBox3);
            this.GrpSynch.Controls.Add(this.PictureBox4);
            this.GrpSynch.Controls.Add(this.optTrigB);
            this.GrpSynch.Controls.Add(this.optTrigH);
            this.GrpSynch.ForeColor = System.Drawing.Color.Black;
            this.GrpSynch.Location = new System.Drawing.Point(4, 84);
            this.GrpSynch.Name = "GrpSynch";
            this.GrpSynch.Size = new System.Drawing.Size(218, 107);
            this.GrpSynch.TabIndex = 7;
            this.GrpSynch.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(183, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(27, 13);
            this.label11.TabIndex = 35;
            this.label11.Text = "20%";
            // 
            // button7
            // 
            this.button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.Location = new System.Drawing.Point(172, 24);
            this.button7.Margin = new System.Windows.Forms.Padding(0);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(35, 19);
            this.button7.TabIndex = 18;
            this.button7.Text = "0";
            this.button7.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // chkPRETRIG
            // 
            this.chkPRETRIG.Location = new System.Drawing.Point(7, 87);
            this.chkPRETRIG.Name = "chkPRETRIG";
            this.chkPRETRIG.Size = new System.Drawing.Size(68, 16);
            this.chkPRETRIG.TabIndex = 8;
            this.chkPRETRIG.Text = "PreTRIG";
            this.chkPRETRIG.UseVisualStyleBackColor = true;
            // 
            // ConfigTxtInfoSeuil
            // 
            this.ConfigTxtInfoSeuil.BackColor = System.Drawing.Color.PeachPuff;
            this.ConfigTxtInfoSeuil.ForeColor = System.Drawing.Color.Black;
            this.ConfigTxtInfoSeuil.Location = new System.Drawing.Point(40, 61);
            this.ConfigTxtInfoSeuil.Name = "ConfigTxtInfoSeuil";
            this.ConfigTxtInfoSeuil.ReadOnly = true;
            this.ConfigTxtInfoSeuil.Size = new System.Drawing.Size(90, 20);
            this.ConfigTxtInfoSeuil.TabIndex = 7;
            this.ConfigTxtInfoSeuil.Text = "0 V";
            this.ConfigTxtInfoSeuil.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ConfigScrollSeuil
            // 
            this.ConfigScrollSeuil.LargeChange = 40;
            this.ConfigScrollSeuil.Location = new System.Drawing.Point(5, 43);
            this.ConfigScrollSeuil.Maximum = 4095;
            this.ConfigScrollSeuil.Name = "ConfigScrollSeuil";
            this.ConfigScrollSeuil.Size = new System.Drawing.Size(203, 15);
            this.ConfigScrollSeuil.SmallChange = 13;
            this.ConfigScrollSeuil.TabIndex = 6;
            this.ConfigScrollSeuil.Value = 2048;
            this.ConfigScrollSeuil.ValueChanged += new System.EventHandler(this.ConfigScrollSeuil_ValueChanged);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.ForeColor = System.Drawing.Color.Black;
            this.Label4.Location = new System.Drawing.Point(3, 64);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(36, 13);
            this.Label4.TabIndex = 5;
            this.Label4.Text = "Seuil :";
            // 
            // PictureBox3
            // 
            this.PictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictureBox3.BackgroundImage")));
            this.PictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBox3.Location = new System.Drawing.Point(16, 16);
            this.PictureBox3.Name = "PictureBox3";
            this.PictureBox3.Size = new System.Drawing.Size(26, 25);
            this.PictureBox3.TabIndex = 4;
            this.PictureBox3.TabStop = false;
            // 
            // PictureBox4
            // 
            this.PictureBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictureBox4.BackgroundImage")));
            this.PictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBox4.Location = new System.Drawing.Point(58, 16);
            this.PictureBox4.Name = "PictureBox4";
            this.PictureBox4.Size = new System.Drawing.Size(26, 25);
            this.PictureBox4.TabIndex = 3;
            this.PictureBox4.TabStop = false;
            // 
            // optTrigB
            // 
            this.optTrigB.AutoSize = true;
            this.optTrigB.Location = new System.Drawing.Point(46, 24);
            this.optTrigB.Name = "optTrigB";
            this.optTrigB.Size = new System.Drawing.Size(14, 13);
            this.optTrigB.TabIndex = 1;
            this.optTrigB.UseVisualStyleBackColor = true;
            // 
            // optTrigH
            // 
            this.optTrigH.AutoSize = true;
            this.optTrigH.Checked = true;
            this.optTrigH.Location = new System.Drawing.Point(4, 24);
            this.optTrigH.Name = "optTrigH";
            this.optTrigH.Size = new System.Drawing.Size(14, 13);
            this.optTrigH.TabIndex = 0;
            this.optTrigH.TabStop = true;
            this.optTrigH.UseVisualStyleBackColor = true;
            // 
            // grpSVT
            // 
            this.grpSVT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpSVT.Controls.Add(this.txtSVT);
            this.grpSVT.Controls.Add(this.sK_TRACK_SVT);
            this.grpSVT.Controls.Add(this.cmbSVT);
            this.grpSVT.Location = new System.Drawing.Point(7, 24);
            this.grpSVT.Name = "grpSVT";
            this.grpSVT.Size = new System.Drawing.Size(211, 57);
            this.grpSVT.TabIndex = 32;
            this.grpSVT.TabStop = false;
            // 
            // txtSVT
            // 
            this.txtSVT.Location = new System.Drawing.Point(32, 10);
            this.txtSVT.Name = "txtSVT";
            this.txtSVT.Size = new System.Drawing.Size(85, 20);
            this.txtSVT.TabIndex = 35;
            this.txtSVT.Tag = "POS";
            this.txtSVT.TextChanged += new System.EventHandler(this.txtSVT_TextChanged);
            this.txtSVT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSVT_KeyPress);
            this.txtSVT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // cmbSVT
            // 
            this.cmbSVT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSVT.ForeColor = System.Drawing.Color.Black;
            this.cmbSVT.FormattingEnabled = true;
            this.cmbSVT.Items.AddRange(new object[] {
            "ms",
            "s",
            "min",
            "h"});
            this.cmbSVT.Location = new System.Drawing.Point(132, 9);
            this.cmbSVT.Name = "cmbSVT";
            this.cmbSVT.Size = new System.Drawing.Size(74, 21);
            this.cmbSVT.TabIndex = 1;
            this.cmbSVT.SelectedIndexChanged += new System.EventHandler(this.cmbSVT_SelectedIndexChanged);
            // 
            // grpAcquiNormal
            // 
            this.grpAcquiNormal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.grpAcquiNormal.Controls.Add(this.ConfigUnitCmb);
            this.grpAcquiNormal.Controls.Add(this.ConfigNbPointsTxt);
            this.grpAcquiNormal.Controls.Add(this.ConfigTEchTxt);
            this.grpAcquiNormal.Controls.Add(this.Label3);
            this.grpAcquiNormal.Controls.Add(this.Label1);
            this.grpAcquiNormal.Controls.Add(this.Label2);
            this.grpAcquiNormal.Location = new System.Drawing.Point(7, 24);
            this.grpAcquiNormal.Name = "grpAcquiNormal";
            this.grpAcquiNormal.Size = new System.Drawing.Size(211, 57);
            this.grpAcquiNormal.TabIndex = 8;
            this.grpAcquiNormal.TabStop = false;
            // 
            // ConfigUnitCmb
            // 
            this.ConfigUnitCmb.BackColor = System.Drawing.Color.White;
            this.ConfigUnitCmb.ForeColor = System.Drawing.Color.Black;
            this.ConfigUnitCmb.FormattingEnabled = true;
            this.ConfigUnitCmb.Items.AddRange(new object[] {
            "10 µs",
            "20 µs",
            "50 µs",
            "100 µs",
            "200 µs",
            "500 µs",
            "1 ms",
            "2 ms",
            "5 ms",
            "10 ms",
            "20 ms",
            "50 ms",
            "100 ms",
            "200 ms",
            "500 ms",
            "1 s",
            "2 s",
            "5 s",
            "10 s",
            "20 s",
            "30 s",
            "1 min",
            "2 min",
            "5 min",
            "10 min",
            "20 min",
            "30 min",
            "1 h",
            "2 h",
            "5 h",
            "10 h",
            "24 h"});
            this.ConfigUnitCmb.Location = new System.Drawing.Point(132, 9);
            this.ConfigUnitCmb.Name = "ConfigUnitCmb";
            this.ConfigUnitCmb.Size = new System.Drawing.Size(74, 21);
            this.ConfigUnitCmb.TabIndex = 1;
            this.ConfigUnitCmb.Tag = "POS/TXT";
            this.ConfigUnitCmb.SelectedIndexChanged += new System.EventHandler(this.ConfigUnitCmb_SelectedIndexChanged);
            this.ConfigUnitCmb.TextUpdate += new System.EventHandler(this.ConfigUnitCmb_TextUpdate);
            this.ConfigUnitCmb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ConfigUnitCmb_KeyUp);
            this.ConfigUnitCmb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // ConfigNbPointsTxt
            // 
            this.ConfigNbPointsTxt.BackColor = System.Drawing.Color.White;
            this.ConfigNbPointsTxt.ForeColor = System.Drawing.Color.Black;
            this.ConfigNbPointsTxt.Location = new System.Drawing.Point(22, 32);
            this.ConfigNbPointsTxt.Name = "ConfigNbPointsTxt";
            this.ConfigNbPointsTxt.Size = new System.Drawing.Size(48, 20);
            this.ConfigNbPointsTxt.TabIndex = 0;
            this.ConfigNbPointsTxt.Tag = "POS";
            this.ConfigNbPointsTxt.Text = "500";
            this.ConfigNbPointsTxt.TextChanged += new System.EventHandler(this.ConfigNbPointsTxt_TextChanged);
            this.ConfigNbPointsTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ConfigNbPointsTxt_KeyPress);
            this.ConfigNbPointsTxt.Leave += new System.EventHandler(this.ConfigNbPointsTxtLeave);
            this.ConfigNbPointsTxt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.ForeColor = System.Drawing.Color.Black;
            this.Label3.Location = new System.Drawing.Point(94, 35);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(38, 13);
            this.Label3.TabIndex = 6;
            this.Label3.Text = "Tech :";
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.ForeColor = System.Drawing.Color.Black;
            this.Label1.Location = new System.Drawing.Point(5, 6);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(83, 42);
            this.Label1.TabIndex = 4;
            this.Label1.Text = "Nombre de Points :";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.ForeColor = System.Drawing.Color.Black;
            this.Label2.Location = new System.Drawing.Point(90, 12);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(42, 13);
            this.Label2.TabIndex = 5;
            this.Label2.Text = "Durée :";
            // 
            // GrpManuel
            // 
            this.GrpManuel.BackColor = System.Drawing.Color.LightBlue;
            this.GrpManuel.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GrpManuel.CanCollapse = true;
            this.GrpManuel.Controls.Add(this.label6);
            this.GrpManuel.Controls.Add(this.txtSaisieClavierNom);
            this.GrpManuel.Controls.Add(this.label10);
            this.GrpManuel.Controls.Add(this.txtSaisieClavierUnite);
            this.GrpManuel.Controls.Add(this.label9);
            this.GrpManuel.Controls.Add(this.label8);
            this.GrpManuel.Controls.Add(this.label7);
            this.GrpManuel.Controls.Add(this.txtSaisieClavierMin);
            this.GrpManuel.Controls.Add(this.txtSaisieClavierMx);
            this.GrpManuel.Controls.Add(this.RadioModeManuel);
            this.GrpManuel.ForeColor = System.Drawing.Color.Black;
            this.GrpManuel.HeaderBackColor = System.Drawing.Color.Gold;
            this.GrpManuel.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpManuel.HeaderForeColor = System.Drawing.Color.Purple;
            this.GrpManuel.Icon = null;
            this.GrpManuel.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpManuel.Location = new System.Drawing.Point(0, 395);
            this.GrpManuel.Name = "GrpManuel";
            this.GrpManuel.Size = new System.Drawing.Size(225, 95);
            this.GrpManuel.TabIndex = 20;
            this.GrpManuel.TabStop = false;
            this.GrpManuel.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(1, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(124, 18);
            this.label6.TabIndex = 35;
            this.label6.Text = "Capteur Manuel :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtSaisieClavierNom
            // 
            this.txtSaisieClavierNom.BackColor = System.Drawing.Color.White;
            this.txtSaisieClavierNom.Location = new System.Drawing.Point(9, 64);
            this.txtSaisieClavierNom.Name = "txtSaisieClavierNom";
            this.txtSaisieClavierNom.Size = new System.Drawing.Size(100, 20);
            this.txtSaisieClavierNom.TabIndex = 42;
            this.txtSaisieClavierNom.Tag = "TXT";
            this.txtSaisieClavierNom.Text = "Burette";
            this.txtSaisieClavierNom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSaisieClavierNom.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtSaisieClavierNom.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EventKeyUP_clavier);
            this.txtSaisieClavierNom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Location = new System.Drawing.Point(41, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 20);
            this.label10.TabIndex = 43;
            this.label10.Text = "Nom :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSaisieClavierUnite
            // 
            this.txtSaisieClavierUnite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSaisieClavierUnite.Location = new System.Drawing.Point(160, 24);
            this.txtSaisieClavierUnite.Name = "txtSaisieClavierUnite";
            this.txtSaisieClavierUnite.Size = new System.Drawing.Size(58, 20);
            this.txtSaisieClavierUnite.TabIndex = 40;
            this.txtSaisieClavierUnite.Tag = "TXT";
            this.txtSaisieClavierUnite.Text = "mL";
            this.txtSaisieClavierUnite.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSaisieClavierUnite.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtSaisieClavierUnite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EventKeyUP_clavier);
            this.txtSaisieClavierUnite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Location = new System.Drawing.Point(119, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 20);
            this.label9.TabIndex = 41;
            this.label9.Text = "Unité :";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Location = new System.Drawing.Point(121, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 20);
            this.label8.TabIndex = 39;
            this.label8.Text = "Min :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Location = new System.Drawing.Point(121, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 20);
            this.label7.TabIndex = 38;
            this.label7.Text = "Max :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSaisieClavierMin
            // 
            this.txtSaisieClavierMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSaisieClavierMin.Location = new System.Drawing.Point(160, 66);
            this.txtSaisieClavierMin.Name = "txtSaisieClavierMin";
            this.txtSaisieClavierMin.Size = new System.Drawing.Size(58, 20);
            this.txtSaisieClavierMin.TabIndex = 37;
            this.txtSaisieClavierMin.Tag = "POS";
            this.txtSaisieClavierMin.Text = "0";
            this.txtSaisieClavierMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSaisieClavierMin.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtSaisieClavierMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EventKeyUP_clavier);
            this.txtSaisieClavierMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // txtSaisieClavierMx
            // 
            this.txtSaisieClavierMx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSaisieClavierMx.Location = new System.Drawing.Point(160, 45);
            this.txtSaisieClavierMx.Name = "txtSaisieClavierMx";
            this.txtSaisieClavierMx.Size = new System.Drawing.Size(58, 20);
            this.txtSaisieClavierMx.TabIndex = 36;
            this.txtSaisieClavierMx.Tag = "POS";
            this.txtSaisieClavierMx.Text = "25";
            this.txtSaisieClavierMx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSaisieClavierMx.TextChanged += new System.EventHandler(this.Control_TextChanged);
            this.txtSaisieClavierMx.KeyUp += new System.Windows.Forms.KeyEventHandler(this.EventKeyUP_clavier);
            this.txtSaisieClavierMx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TabletteMouseDown);
            // 
            // RadioModeManuel
            // 
            this.RadioModeManuel.AutoSize = true;
            this.RadioModeManuel.BackColor = System.Drawing.Color.Transparent;
            this.RadioModeManuel.ForeColor = System.Drawing.Color.Black;
            this.RadioModeManuel.Location = new System.Drawing.Point(8, 2);
            this.RadioModeManuel.Name = "RadioModeManuel";
            this.RadioModeManuel.Size = new System.Drawing.Size(88, 17);
            this.RadioModeManuel.TabIndex = 13;
            this.RadioModeManuel.Text = "Saisie Clavier";
            this.RadioModeManuel.UseVisualStyleBackColor = false;
            this.RadioModeManuel.Click += new System.EventHandler(this.RadioModeTemporelClick);
            // 
            // GrpPasPas
            // 
            this.GrpPasPas.BackColor = System.Drawing.Color.LightBlue;
            this.GrpPasPas.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GrpPasPas.CanCollapse = true;
            this.GrpPasPas.Controls.Add(this.sK_TRACK1);
            this.GrpPasPas.Controls.Add(this.lblTaux);
            this.GrpPasPas.Controls.Add(this.panel1);
            this.GrpPasPas.Controls.Add(this.RadioModePaPas);
            this.GrpPasPas.ForeColor = System.Drawing.Color.Black;
            this.GrpPasPas.HeaderBackColor = System.Drawing.Color.Gold;
            this.GrpPasPas.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpPasPas.HeaderForeColor = System.Drawing.Color.Purple;
            this.GrpPasPas.Icon = null;
            this.GrpPasPas.IsCollapse = XPGroupBox.GroupBoxState.Normal;
            this.GrpPasPas.Location = new System.Drawing.Point(0, 489);
            this.GrpPasPas.Name = "GrpPasPas";
            this.GrpPasPas.Size = new System.Drawing.Size(225, 77);
            this.GrpPasPas.TabIndex = 16;
            this.GrpPasPas.TabStop = false;
            this.GrpPasPas.Resize += new System.EventHandler(this.GrpXPResize);
            // 
            // lblTaux
            // 
            this.lblTaux.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblTaux.Location = new System.Drawing.Point(136, 36);
            this.lblTaux.Name = "lblTaux";
            this.lblTaux.Size = new System.Drawing.Size(81, 13);
            this.lblTaux.TabIndex = 34;
            this.lblTaux.Text = "50%";
            this.lblTaux.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panel1.Controls.Add(this.radioButton2);
            this.panel1.Controls.Add(this.radioButton1);
            this.panel1.Location = new System.Drawing.Point(14, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(122, 40);
            this.panel1.TabIndex = 15;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.radioButton2.ForeColor = System.Drawing.Color.Black;
            this.radioButton2.Location = new System.Drawing.Point(5, 18);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(114, 17);
            this.radioButton2.TabIndex = 15;
            this.radioButton2.Text = "Mode Automatique";
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.radioButton1.Checked = true;
            this.radioButton1.ForeColor = System.Drawing.Color.Black;
            this.radioButton1.Location = new System.Drawing.Point(5, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(90, 17);
            this.radioButton1.TabIndex = 14;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Mode Manuel";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // RadioModePaPas
            // 
            this.RadioModePaPas.AutoSize = true;
            this.RadioModePaPas.BackColor = System.Drawing.Color.Transparent;
            this.RadioModePaPas.ForeColor = System.Drawing.Color.Black;
            this.RadioModePaPas.Location = new System.Drawing.Point(8, 2);
            this.RadioModePaPas.Name = "RadioModePaPas";
            this.RadioModePaPas.Size = new System.Drawing.Size(130, 17);
            this.RadioModePaPas.TabIndex = 13;
            this.RadioModePaPas.Text = "Acquisition Pas à\u00A0 Pas";
            this.RadioModePaPas.UseVisualStyleBackColor = false;
            this.RadioModePaPas.Click += new System.EventHandler(this.RadioModeTemporelClick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // toolStripOutils
            // 
            this.toolStripOutils.AutoSize = false;
            this.toolStripOutils.BackColor = System.Drawing.Color.LightBlue;
            this.toolStripOutils.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStripOutils.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOutils.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.toolStripOutils.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolOutils0,
            this.toolStripButton1,
            this.myToolStripSeparator2,
            this.toolOutils1,
            this.toolOutils4,
            this.toolOutils2,
            this.myToolStripSeparator4,
            this.toolOutils3,
            this.toolOutils5,
            this.toolOutils6,
            this.toolOutils13,
            this.toolOutils10,
            this.toolStripDropDownButton1,
            this.myToolStripSeparator3,
            this.toolOutils7,
            this.toolOutils8,
            this.toolOutils9,
            this.toolOutils11,
            this.toolOutils12});
            this.toolStripOutils.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripOutils.Location = new System.Drawing.Point(1034, 64);
            this.toolStripOutils.Name = "toolStripOutils";
            this.toolStripOutils.Size = new System.Drawing.Size(32, 808);
            this.toolStripOutils.TabIndex = 30;
            this.toolStripOutils.Text = "toolStrip1";
            // 
            // toolOutils0
            // 
            this.toolOutils0.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils0.Image = global::AlvaVio.Properties.Resources.NO01A;
            this.toolOutils0.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils0.Name = "toolOutils0";
            this.toolOutils0.Size = new System.Drawing.Size(32, 32);
            this.toolOutils0.Text = "Suprimer";
            this.toolOutils0.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::AlvaVio.Properties.Resources.PoubellePleine;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(32, 32);
            this.toolStripButton1.Text = "supprimer TOUT";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // myToolStripSeparator2
            // 
            this.myToolStripSeparator2.AutoSize = false;
            this.myToolStripSeparator2.Name = "myToolStripSeparator2";
            this.myToolStripSeparator2.Size = new System.Drawing.Size(32, 10);
            // 
            // toolOutils1
            // 
            this.toolOutils1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils1.Image = ((System.Drawing.Image)(resources.GetObject("toolOutils1.Image")));
            this.toolOutils1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils1.Name = "toolOutils1";
            this.toolOutils1.Size = new System.Drawing.Size(32, 32);
            this.toolOutils1.Text = "flêche";
            this.toolOutils1.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils4
            // 
            this.toolOutils4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils4.Image = ((System.Drawing.Image)(resources.GetObject("toolOutils4.Image")));
            this.toolOutils4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils4.Name = "toolOutils4";
            this.toolOutils4.Size = new System.Drawing.Size(32, 32);
            this.toolOutils4.Text = "Marqueur (F12)";
            this.toolOutils4.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils2
            // 
            this.toolOutils2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils2.Image = ((System.Drawing.Image)(resources.GetObject("toolOutils2.Image")));
            this.toolOutils2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils2.Name = "toolOutils2";
            this.toolOutils2.Size = new System.Drawing.Size(32, 32);
            this.toolOutils2.Text = "Legende";
            this.toolOutils2.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // myToolStripSeparator4
            // 
            this.myToolStripSeparator4.AutoSize = false;
            this.myToolStripSeparator4.Name = "myToolStripSeparator4";
            this.myToolStripSeparator4.Size = new System.Drawing.Size(32, 10);
            // 
            // toolOutils3
            // 
            this.toolOutils3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils3.Image = global::AlvaVio.Properties.Resources.Pente;
            this.toolOutils3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils3.Name = "toolOutils3";
            this.toolOutils3.Size = new System.Drawing.Size(32, 32);
            this.toolOutils3.Text = "Pente";
            this.toolOutils3.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils5
            // 
            this.toolOutils5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils5.Image = global::AlvaVio.Properties.Resources.DeltaT;
            this.toolOutils5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils5.Name = "toolOutils5";
            this.toolOutils5.Size = new System.Drawing.Size(32, 32);
            this.toolOutils5.Text = "Delta T";
            this.toolOutils5.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils6
            // 
            this.toolOutils6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils6.Image = global::AlvaVio.Properties.Resources.DeltaV;
            this.toolOutils6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils6.Name = "toolOutils6";
            this.toolOutils6.Size = new System.Drawing.Size(32, 32);
            this.toolOutils6.Text = "Delta V";
            this.toolOutils6.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils13
            // 
            this.toolOutils13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils13.Image = global::AlvaVio.Properties.Resources.RMS;
            this.toolOutils13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils13.Name = "toolOutils13";
            this.toolOutils13.Size = new System.Drawing.Size(32, 32);
            this.toolOutils13.Text = "toolStripButton6";
            this.toolOutils13.ToolTipText = "Extraction RMS";
            this.toolOutils13.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils10
            // 
            this.toolOutils10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils10.Image = global::AlvaVio.Properties.Resources.DblTGT;
            this.toolOutils10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils10.Name = "toolOutils10";
            this.toolOutils10.Size = new System.Drawing.Size(32, 32);
            this.toolOutils10.Text = "double tangeante";
            this.toolOutils10.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolOutilsM15,
            this.toolOutilsM13,
            this.toolOutilsM14});
            this.toolStripDropDownButton1.Image = global::AlvaVio.Properties.Resources.SinusA3;
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ShowDropDownArrow = false;
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(32, 32);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.ToolTipText = "Oscillations";
            // 
            // toolOutilsM15
            // 
            this.toolOutilsM15.Image = global::AlvaVio.Properties.Resources.SinusA4;
            this.toolOutilsM15.Name = "toolOutilsM15";
            this.toolOutilsM15.Size = new System.Drawing.Size(175, 22);
            this.toolOutilsM15.Text = "Sinus simple";
            this.toolOutilsM15.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutilsM13
            // 
            this.toolOutilsM13.Image = global::AlvaVio.Properties.Resources.SinusA1;
            this.toolOutilsM13.Name = "toolOutilsM13";
            this.toolOutilsM13.Size = new System.Drawing.Size(175, 22);
            this.toolOutilsM13.Text = "Amorti Linéaire";
            this.toolOutilsM13.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutilsM14
            // 
            this.toolOutilsM14.Image = global::AlvaVio.Properties.Resources.SinusA2;
            this.toolOutilsM14.Name = "toolOutilsM14";
            this.toolOutilsM14.Size = new System.Drawing.Size(175, 22);
            this.toolOutilsM14.Text = "Amorti Exponentiel";
            this.toolOutilsM14.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // myToolStripSeparator3
            // 
            this.myToolStripSeparator3.AutoSize = false;
            this.myToolStripSeparator3.Name = "myToolStripSeparator3";
            this.myToolStripSeparator3.Size = new System.Drawing.Size(32, 10);
            // 
            // toolOutils7
            // 
            this.toolOutils7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils7.Image = global::AlvaVio.Properties.Resources.Affine;
            this.toolOutils7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils7.Name = "toolOutils7";
            this.toolOutils7.Size = new System.Drawing.Size(32, 32);
            this.toolOutils7.Text = "Modelisation Affine";
            this.toolOutils7.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils8
            // 
            this.toolOutils8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils8.Image = global::AlvaVio.Properties.Resources.Poly21;
            this.toolOutils8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils8.Name = "toolOutils8";
            this.toolOutils8.Size = new System.Drawing.Size(32, 32);
            this.toolOutils8.Text = "Modelisation ax^2+bx+c";
            this.toolOutils8.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils9
            // 
            this.toolOutils9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils9.Image = global::AlvaVio.Properties.Resources.Poly31;
            this.toolOutils9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils9.Name = "toolOutils9";
            this.toolOutils9.Size = new System.Drawing.Size(32, 32);
            this.toolOutils9.Text = "Modelisation ax^3+bx^2+cx+d";
            this.toolOutils9.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils11
            // 
            this.toolOutils11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils11.Image = global::AlvaVio.Properties.Resources.Exponetielle1;
            this.toolOutils11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils11.Name = "toolOutils11";
            this.toolOutils11.Size = new System.Drawing.Size(32, 32);
            this.toolOutils11.Text = "Modelisation : b + a . ( 1 - e (-t/TAU))";
            this.toolOutils11.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // toolOutils12
            // 
            this.toolOutils12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOutils12.Image = global::AlvaVio.Properties.Resources.Exponetielle2;
            this.toolOutils12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOutils12.Name = "toolOutils12";
            this.toolOutils12.Size = new System.Drawing.Size(32, 32);
            this.toolOutils12.Text = "Modelisation : b + a . e (-t/TAU)";
            this.toolOutils12.Click += new System.EventHandler(this.toolOutils_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Interval = 500;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // TimerNetwork
            // 
            this.TimerNetwork.Tick += new System.EventHandler(this.TimerNetwork_Tick);
            // 
            // statusStrip3
            // 
            this.statusStrip3.AutoSize = false;
            this.statusStrip3.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.statusStrip3.Location = new System.Drawing.Point(235, 822);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Size = new System.Drawing.Size(799, 50);
            this.statusStrip3.SizingGrip = false;
            this.statusStrip3.TabIndex = 32;
            this.statusStrip3.Text = "statusStrip3";
            // 
            // grpStats
            // 
            this.grpStats.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.grpStats.Controls.Add(this.label41);
            this.grpStats.Controls.Add(this.txtStatFreq);
            this.grpStats.Controls.Add(this.label40);
            this.grpStats.Controls.Add(this.txtStatsEff);
            this.grpStats.Controls.Add(this.label39);
            this.grpStats.Controls.Add(this.txtStatsMoy);
            this.grpStats.Controls.Add(this.label38);
            this.grpStats.Controls.Add(this.txtStatsMax);
            this.grpStats.Controls.Add(this.label37);
            this.grpStats.Controls.Add(this.txtStatsMin);
            this.grpStats.Controls.Add(this.label36);
            this.grpStats.Controls.Add(this.cmbStatsSignaux);
            this.grpStats.Controls.Add(this.txtStatOffset);
            this.grpStats.ForeColor = System.Drawing.Color.Blue;
            this.grpStats.Location = new System.Drawing.Point(248, 775);
            this.grpStats.Name = "grpStats";
            this.grpStats.Size = new System.Drawing.Size(770, 43);
            this.grpStats.TabIndex = 35;
            this.grpStats.TabStop = false;
            this.grpStats.Text = "Informations Courbe :";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.ForeColor = System.Drawing.Color.Black;
            this.label41.Location = new System.Drawing.Point(440, 21);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(41, 13);
            this.label41.TabIndex = 18;
            this.label41.Text = "Offset :";
            this.label41.Visible = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(506, 21);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(34, 13);
            this.label40.TabIndex = 16;
            this.label40.Text = "Freq :";
            this.label40.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(627, 21);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(52, 13);
            this.label39.TabIndex = 14;
            this.label39.Text = "Efficace :";
            this.label39.Visible = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.BackColor = System.Drawing.Color.Transparent;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(362, 21);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(57, 13);
            this.label38.TabIndex = 12;
            this.label38.Text = "Moyenne :";
            this.label38.Visible = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(242, 21);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(33, 13);
            this.label37.TabIndex = 10;
            this.label37.Text = "Max :";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(125, 21);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(30, 13);
            this.label36.TabIndex = 8;
            this.label36.Text = "Min :";
            // 
            // cmbStatsSignaux
            // 
            this.cmbStatsSignaux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatsSignaux.FormattingEnabled = true;
            this.cmbStatsSignaux.Location = new System.Drawing.Point(9, 17);
            this.cmbStatsSignaux.Name = "cmbStatsSignaux";
            this.cmbStatsSignaux.Size = new System.Drawing.Size(116, 21);
            this.cmbStatsSignaux.TabIndex = 0;
            this.cmbStatsSignaux.SelectedIndexChanged += new System.EventHandler(this.cmbStatsSignaux_SelectedIndexChanged);
            // 
            // tabCONFIG
            // 
            this.tabCONFIG.Controls.Add(this.tabPageSIGNAUX);
            this.tabCONFIG.Controls.Add(this.tabPagePARAMETRES);
            this.tabCONFIG.Controls.Add(this.tabPageGENERATEUR);
            this.tabCONFIG.Location = new System.Drawing.Point(675, 72);
            this.tabCONFIG.Name = "tabCONFIG";
            this.tabCONFIG.SelectedIndex = 0;
            this.tabCONFIG.Size = new System.Drawing.Size(189, 237);
            this.tabCONFIG.TabIndex = 37;
            // 
            // tabPageSIGNAUX
            // 
            this.tabPageSIGNAUX.BackColor = System.Drawing.Color.LightBlue;
            this.tabPageSIGNAUX.Location = new System.Drawing.Point(4, 22);
            this.tabPageSIGNAUX.Name = "tabPageSIGNAUX";
            this.tabPageSIGNAUX.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSIGNAUX.Size = new System.Drawing.Size(181, 211);
            this.tabPageSIGNAUX.TabIndex = 0;
            this.tabPageSIGNAUX.Text = "Signaux";
            // 
            // tabPagePARAMETRES
            // 
            this.tabPagePARAMETRES.BackColor = System.Drawing.Color.LightBlue;
            this.tabPagePARAMETRES.Location = new System.Drawing.Point(4, 22);
            this.tabPagePARAMETRES.Name = "tabPagePARAMETRES";
            this.tabPagePARAMETRES.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePARAMETRES.Size = new System.Drawing.Size(181, 211);
            this.tabPagePARAMETRES.TabIndex = 1;
            this.tabPagePARAMETRES.Text = "Paramètres";
            // 
            // tabPageGENERATEUR
            // 
            this.tabPageGENERATEUR.BackColor = System.Drawing.Color.LightBlue;
            this.tabPageGENERATEUR.Location = new System.Drawing.Point(4, 22);
            this.tabPageGENERATEUR.Name = "tabPageGENERATEUR";
            this.tabPageGENERATEUR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGENERATEUR.Size = new System.Drawing.Size(181, 211);
            this.tabPageGENERATEUR.TabIndex = 2;
            this.tabPageGENERATEUR.Text = "Générateurs";
            // 
            // btFOCUS
            // 
            this.btFOCUS.Location = new System.Drawing.Point(908, 171);
            this.btFOCUS.Name = "btFOCUS";
            this.btFOCUS.Size = new System.Drawing.Size(0, 0);
            this.btFOCUS.TabIndex = 39;
            this.btFOCUS.Text = "button1";
            this.btFOCUS.UseVisualStyleBackColor = true;
            // 
            // myToolStripSeparator1
            // 
            this.myToolStripSeparator1.AutoSize = false;
            this.myToolStripSeparator1.Name = "myToolStripSeparator1";
            this.myToolStripSeparator1.Size = new System.Drawing.Size(70, 23);
            // 
            // MDIGTI2
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1066, 894);
            this.Controls.Add(this.grpStats);
            this.Controls.Add(this.btFOCUS);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.tabCONFIG);
            this.Controls.Add(this.statusStrip3);
            this.Controls.Add(this.toolStripOutils);
            this.Controls.Add(this.grpOutils1);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.ToolStrip);
            this.Controls.Add(this.MenuStrip);
            this.Controls.Add(this.statusStrip2);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MenuStrip;
            this.Name = "MDIGTI2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AlvaVio";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.MDIGTI2_Activated);
            this.Deactivate += new System.EventHandler(this.MDIGTI2_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDIGTI2_FormClosing);
            this.Load += new System.EventHandler(this.MDIGTI_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MDIGTI2_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MDIGTI2_DragOver);
            this.Resize += new System.EventHandler(this.MDIGTI_Resize);
            this.MenuStrip.ResumeLayout(false);
            this.MenuStrip.PerformLayout();
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewGraphZone)).EndInit();
            this.GrpSignal.ResumeLayout(false);
            this.GrpSignal.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.grpOutils1.ResumeLayout(false);
            this.GrpGeneSA1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.GrpSpectroR.ResumeLayout(false);
            this.GrpGeneSA0.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.GrpGene.ResumeLayout(false);
            this.GrpSpectroM.ResumeLayout(false);
            this.GrpSpectroM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpectroLO2)).EndInit();
            this.GrpSpectroC.ResumeLayout(false);
            this.GrpSpectroC.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpectroLO1)).EndInit();
            this.GrpSpectroS.ResumeLayout(false);
            this.GrpSpectroS.PerformLayout();
            this.grpTemporelLong.ResumeLayout(false);
            this.grpTemporelLong.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.GrpTemporel.ResumeLayout(false);
            this.GrpTemporel.PerformLayout();
            this.GrpSynch.ResumeLayout(false);
            this.GrpSynch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox4)).EndInit();
            this.grpSVT.ResumeLayout(false);
            this.grpSVT.PerformLayout();
            this.grpAcquiNormal.ResumeLayout(false);
            this.grpAcquiNormal.PerformLayout();
            this.GrpManuel.ResumeLayout(false);
            this.GrpManuel.PerformLayout();
            this.GrpPasPas.ResumeLayout(false);
            this.GrpPasPas.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.toolStripOutils.ResumeLayout(false);
            this.toolStripOutils.PerformLayout();
            this.grpStats.ResumeLayout(false);
            this.grpStats.PerformLayout();
            this.tabCONFIG.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.MenuStrip MenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem FileMenu;
        internal System.Windows.Forms.ToolStripMenuItem OpenAlltoolStripMenu;
        internal System.Windows.Forms.ToolStripMenuItem SaveAlltoolStripMenu;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator3;
        internal System.Windows.Forms.ToolStripMenuItem OpenTPToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem SaveTPToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator4;
        internal System.Windows.Forms.ToolStripMenuItem PrintToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator5;
        internal System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem EditMenu;
        internal System.Windows.Forms.ToolStripMenuItem UndoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem RedoToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator6;
        internal System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator7;
        internal System.Windows.Forms.ToolStripMenuItem SelectAllToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ViewMenu;
        internal System.Windows.Forms.ToolStripMenuItem StatusBarToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ToolsMenu;
        internal System.Windows.Forms.ToolStripMenuItem systemeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem WindowsMenu;
        internal System.Windows.Forms.ToolStripMenuItem CascadeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TileVerticalToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem TileHorizontalToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem CloseAllToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ArrangeIconsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem HelpMenu;
        internal System.Windows.Forms.ToolStripMenuItem ContentsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem IndexToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator8;
        internal System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripTextBox lblEtatReseau;
        internal System.Windows.Forms.ToolStrip ToolStrip;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton ToolStripButton2;
        internal System.Windows.Forms.ToolStripButton toolStripButton3;
        internal System.Windows.Forms.ToolStripButton cmdTEST;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        internal System.Windows.Forms.ToolStripLabel ToolStripLabel1;
        internal System.Windows.Forms.ToolStripButton BtMiseAZero;
        internal System.Windows.Forms.ToolStripButton toolProlonger;
        internal System.Windows.Forms.ToolStripButton toolStripPPValide;
        internal System.Windows.Forms.ToolStripButton toolStripButton4;
        internal System.Windows.Forms.ToolStripButton toolStripButton5;
        internal System.Windows.Forms.ToolTip ToolTip;
        internal System.Windows.Forms.PictureBox NewGraphZone;
        internal System.Windows.Forms.Button btDeleteSignal;
        internal System.Windows.Forms.Button BtEdit;
        internal System.Windows.Forms.Button BtTableau;
        internal System.Windows.Forms.Button button8;
        internal System.Windows.Forms.TextBox txtStatsMin;
        internal System.Windows.Forms.TextBox txtStatsMax;
        internal System.Windows.Forms.TextBox txtStatsMoy;
        internal System.Windows.Forms.TextBox txtStatsEff;
        internal System.Windows.Forms.TextBox txtStatFreq;
        internal System.Windows.Forms.TextBox txtStatOffset;
        internal System.Windows.Forms.TextBox ConfigTEchTxt;
        internal VisuControls.SK_TRACK sK_TRACK1;
        internal System.Windows.Forms.CheckBox chkMultimetre;
        internal System.Windows.Forms.CheckBox chkSUPER;
        internal System.Windows.Forms.ColorDialog ColorDialog1;
        internal System.Windows.Forms.ImageList ImageList2;
        internal System.Windows.Forms.SaveFileDialog CommonSave;
        internal System.Windows.Forms.StatusStrip statusStrip2;
        internal System.Windows.Forms.ToolStripStatusLabel BarretxtNbpts;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripDEBUG;
        internal System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        internal System.Windows.Forms.ToolStripStatusLabel toolErreurBarre;
        internal System.Windows.Forms.ToolStripStatusLabel toolFile;
        internal System.Windows.Forms.ToolStripStatusLabel infoOutils;
        internal System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        internal System.Windows.Forms.ToolStripSplitButton toolStripSplitButton2;
        internal System.Windows.Forms.TabControl tabControl2;
        internal System.Windows.Forms.TabPage tabPage3;
        internal System.Windows.Forms.TabPage tabPage4;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.CheckBox chkSA1_GENEACQUI;
        internal System.Windows.Forms.TextBox txtSA1_n3;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.Label label19;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.TextBox txtSA1_V;
        internal System.Windows.Forms.TextBox txtSA1_n2;
        internal System.Windows.Forms.TextBox txtSA1_n1;
        internal System.Windows.Forms.TextBox txtSA1_n0;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.Label label22;
        internal System.Windows.Forms.Button cmdSpectroREGLAGE2;
        internal System.Windows.Forms.Button cmdSpectroREGLAGE1;
        internal System.Windows.Forms.TabControl tabControl1;
        internal System.Windows.Forms.TabPage tabPage1;
        internal System.Windows.Forms.TabPage tabPage2;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.CheckBox chkSA0_GENEACQUI;
        internal System.Windows.Forms.TextBox txtSA0_n3;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.TextBox txtSA0_V;
        internal System.Windows.Forms.TextBox txtSA0_n2;
        internal System.Windows.Forms.TextBox txtSA0_n1;
        internal System.Windows.Forms.TextBox txtSA0_n0;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.NumericUpDown numSpectroLO2;
        internal System.Windows.Forms.Label lblSpectroA2;
        internal System.Windows.Forms.Button cmdSpectroLO2;
        internal System.Windows.Forms.Label label34;
        internal System.Windows.Forms.Label label28;
        internal System.Windows.Forms.TextBox txtSpectroNomCapteur;
        internal System.Windows.Forms.Label label29;
        internal System.Windows.Forms.TextBox txtSaisieSpectroUnite;
        internal System.Windows.Forms.Label label30;
        internal System.Windows.Forms.Label label31;
        internal System.Windows.Forms.Label label32;
        internal System.Windows.Forms.TextBox txtSaisieSpectroMin;
        internal System.Windows.Forms.TextBox txtSaisieSpectroMax;
        internal System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox txtLongPointValue2;
        internal System.Windows.Forms.Label label33;
        internal System.Windows.Forms.Label label35;
        internal System.Windows.Forms.TextBox txtLongDureeVal2;
        internal System.Windows.Forms.NumericUpDown numSpectroLO1;
        internal System.Windows.Forms.Label lblSpectroA1;
        internal System.Windows.Forms.Button cmdSpectroLO1;
        internal System.Windows.Forms.Label label27;
        internal VisuControls.OrientedLabel MnuLabel1;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.TextBox txtLongPointValue;
        internal System.Windows.Forms.Label label25;
        internal System.Windows.Forms.Label label24;
        internal System.Windows.Forms.TextBox txtLongDureeVal;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.GroupBox GrpSynch;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Button button7;
        internal System.Windows.Forms.TextBox ConfigTxtInfoSeuil;
        internal System.Windows.Forms.HScrollBar ConfigScrollSeuil;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.PictureBox PictureBox3;
        internal System.Windows.Forms.PictureBox PictureBox4;
        internal System.Windows.Forms.RadioButton optTrigB;
        internal System.Windows.Forms.RadioButton optTrigH;
        internal System.Windows.Forms.TextBox ConfigNbPointsTxt;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.TextBox txtSaisieClavierNom;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.TextBox txtSaisieClavierUnite;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.TextBox txtSaisieClavierMin;
        internal System.Windows.Forms.TextBox txtSaisieClavierMx;
        internal System.Windows.Forms.Label lblTaux;
        internal System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.RadioButton radioButton2;
        internal System.Windows.Forms.RadioButton radioButton1;
        internal System.Windows.Forms.ErrorProvider errorProvider1;
        internal System.Windows.Forms.ToolStripButton toolOutils0;
        internal System.Windows.Forms.ToolStripButton toolStripButton1;
        internal VisuControls.MyToolStripSeparator myToolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton toolOutils1;
        internal System.Windows.Forms.ToolStripButton toolOutils4;
        internal System.Windows.Forms.ToolStripButton toolOutils2;
        internal VisuControls.MyToolStripSeparator myToolStripSeparator4;
        internal System.Windows.Forms.ToolStripButton toolOutils3;
        internal System.Windows.Forms.ToolStripButton toolOutils5;
        internal System.Windows.Forms.ToolStripButton toolOutils6;
        internal System.Windows.Forms.ToolStripButton toolOutils13;
        internal System.Windows.Forms.ToolStripButton toolOutils10;
        internal System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        internal System.Windows.Forms.ToolStripMenuItem toolOutilsM15;
        internal System.Windows.Forms.ToolStripMenuItem toolOutilsM13;
        internal System.Windows.Forms.ToolStripMenuItem toolOutilsM14;
        internal VisuControls.MyToolStripSeparator myToolStripSeparator3;
        internal System.Windows.Forms.ToolStripButton toolOutils7;
        internal System.Windows.Forms.ToolStripButton toolOutils8;
        internal System.Windows.Forms.ToolStripButton toolOutils9;
        internal System.Windows.Forms.ToolStripButton toolOutils11;
        internal System.Windows.Forms.ToolStripButton toolOutils12;
        internal System.Windows.Forms.Timer timer2;
        internal System.Windows.Forms.Timer TimerNetwork;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label label40;
        internal System.Windows.Forms.Label label39;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.Label label37;
        internal System.Windows.Forms.Label label36;
        internal System.Windows.Forms.ComboBox cmbStatsSignaux;
        internal System.Windows.Forms.TabPage tabPagePARAMETRES;
        internal System.Windows.Forms.TabPage tabPageGENERATEUR;
        internal System.Windows.Forms.Button btFOCUS;
        internal VisuControls.MyToolStripSeparator myToolStripSeparator1;

        #region " Evenements du concepteur "

        // ** FICHIER ** //
        private void OpenAlltoolStripMenu_Click(object sender, EventArgs e)
        {
            OuvrirFichier(gData.g_TypeFichiers, true);
        }

        private void OpenToolStripMenuItemClick(object sender, EventArgs e)
        {
            OuvrirFichier(gData.g_TypeTP, false);
        }

        /// <summary>
        /// Ouvre un fichier TP (Donnees : avec les mesures) comme le fait la page d'accueil.
        /// </summary>
        private void OuvrirFichier(string Extension, bool Donnees)
        {
            OpenFileDialog dlgOPEN = new OpenFileDialog();
            dlgOPEN.Title = "Ouvrir un fichier ...";
            dlgOPEN.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\MESURES";
            dlgOPEN.Filter = Extension + " (*." + Extension + ")|*." + Extension;
            if (dlgOPEN.ShowDialog() == DialogResult.OK) ChargeFichier(dlgOPEN.FileName, Donnees);
        }

        /// <summary>
        /// Charge un fichier TP ou de mesures (boîte Ouvrir, ou commande DDE [open("...")]).
        /// </summary>
        internal void ChargeFichier(string Fichier, bool Donnees)
        {
            gData.PATH_TP = Fichier.Substring(0, Fichier.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            gData.FICHIER_TP = Fichier;
            try
            {
                ClsVariables.Courbes.Clear();
                DeleteAllMDIChild(500);
                ClsVariables.TabManuel.Initialise(10);
                LoadFileTP(false, null);
                if (Donnees)
                {
                    Fichiers.LectureFichierDonnees(gData.FICHIER_TP);
                    Fichiers.Copy_TP_To_TabManuel();
                    gData.TraitementDonnees(-1);
                    FILE_LOADING = true;
                }
                RafraichiZoom();
            }
            catch (Exception err)
            {
                MessageBox.Show("Fichier non compatible\n\n" + err.Message, "Erreur...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SaveAlltoolStripMenu_Click(object sender, EventArgs e)
        {
            EnregistrerFichier(gData.g_TypeFichiers);
        }

        private void SaveToolStripMenuItemClick(object sender, EventArgs e)
        {
            EnregistrerFichier(gData.g_TypeTP);
        }

        /// <summary>
        /// Enregistre le TP courant (feuilles, outils, signaux, données) sous le nom choisi.
        /// </summary>
        private void EnregistrerFichier(string Extension)
        {
            CommonSave.Title = "Enregistrer le fichier ...";
            CommonSave.InitialDirectory = !string.IsNullOrEmpty(gData.PATH_TP) ? gData.PATH_TP : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            CommonSave.Filter = Extension + " (*." + Extension + ")|*." + Extension;
            if (CommonSave.ShowDialog() != DialogResult.OK) return;
            gData.PATH_TP = CommonSave.FileName.Substring(0, CommonSave.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            gData.FICHIER_TP = CommonSave.FileName;
            SaveFileTP(true);
            toolErreurBarre.Text = "     Fichier : " + gData.FICHIER_TP;
        }

        private void PrintToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FrmGraphPlus) (ActiveMdiChild as FrmGraphPlus).DrawToBufferPrint();
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ** EDITION ** //
        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveControl is TextBoxBase) (ActiveControl as TextBoxBase).Cut();
        }

        /// <summary>
        /// Copie la zone de saisie active, sinon l'image de la feuille active dans le presse-papier.
        /// </summary>
        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveControl is TextBoxBase) (ActiveControl as TextBoxBase).Copy();
            else if (ActiveMdiChild != null)
            {
                Bitmap Image = new Bitmap(ActiveMdiChild.Width, ActiveMdiChild.Height);
                ActiveMdiChild.DrawToBitmap(Image, new Rectangle(0, 0, Image.Width, Image.Height));
                FrmGraphPlus.ImagePressePapier(Image);
            }
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveControl is TextBoxBase) (ActiveControl as TextBoxBase).Paste();
        }

        // ** AFFICHAGE ** //
        private void StatusBarToolStripMenuItemClick(object sender, EventArgs e)
        {
            statusStrip2.Visible = StatusBarToolStripMenuItem.Checked;
        }

        private void barreDoutilsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripOutils.Visible = barreDoutilsToolStripMenuItem.Checked;
            gData._Config_Logiciel._Config_Outils = (byte)(barreDoutilsToolStripMenuItem.Checked ? 1 : 0);
            Fichiers.SaveConfigLogiciel();
            ResizeForms();
        }

        // ** FENETRES ** //
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void TileVerticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        /// <summary>
        /// Ferme les feuilles filles ; la feuille principale (0) refuse elle-même la fermeture.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form Frm in MdiChildren)
            {
                Frm.Close();
            }
        }

        // ** AIDE ** //
        private void IndexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FrmGeneAide().Show();
        }

        private void AboutToolStripMenuItemClick(object sender, EventArgs e)
        {
            string strContent;
            if (!Fichiers.LireReadMeTxt(out strContent)) strContent = Application.ProductName + " " + Application.ProductVersion;
            MessageBox.Show(strContent, "A propos de ...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // ** SIGNAUX ** //
        /// <summary>
        /// Supprime le signal sélectionné de la liste des signaux.
        /// </summary>
        private void Button2Click(object sender, EventArgs e)
        {
            int i = ListBoxPlus1.SelectedIndex;
            if (i < 0) return;
            ClsVariables.Courbes.RemoveAt((short)i);
            MiseAjourListeSignal(true);
        }

        /// <summary>
        /// Ajoute un capteur virtuel (formule sur les autres signaux).
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            FrmModifCapteurVIRT Frm = new FrmModifCapteurVIRT();
            Frm.Lance(-1);
            if (Frm.DialogResult == DialogResult.OK) MiseAjourListeSignal(true);
        }

        /// <summary>
        /// Edite le signal sélectionné : capteur virtuel ou capteur standard.
        /// </summary>
        private void BtEditClick(object sender, EventArgs e)
        {
            int i = ListBoxPlus1.SelectedIndex;
            if (i < 0) return;
            if (i >= ClsVariables.Courbes.LenNormal && i < ClsVariables.Courbes.LenNormal + ClsVariables.Courbes.LenVirtuel)
                new FrmModifCapteurVIRT().Lance(i);
            else
                FrmModifCapteurSTD.Default.Lance(i, true);
        }

        private void BtTableau_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is FrmGraphPlus) (ActiveMdiChild as FrmGraphPlus).BasculeTableau();
        }

        // ** GLISSER-DEPOSER D'UN SIGNAL ** //
        private Rectangle dragBoxFromMouseDown = Rectangle.Empty;

        private void ListBoxPlus1_floatClick(object sender, EventArgs e)
        {
            BtEditClick(sender, e);
        }

        /// <summary>
        /// gData.ObjetMove reçoit l'index du signal + 1 (0 : hors d'un élément), comme l'attendent
        /// les feuilles graphiques au dépôt.
        /// </summary>
        private void ListBoxPlus1_MouseDown(object sender, MouseEventArgs e)
        {
            gData.ObjetMove = ListBoxPlus1.IndexFromPoint(e.X, e.Y) + 1;
            if (e.Button == MouseButtons.Left && gData.ObjetMove > 0)
            {
                Size dragSize = SystemInformation.DragSize;
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
            {
                dragBoxFromMouseDown = Rectangle.Empty;
            }
        }

        private void ListBoxPlus1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
            {
                dragBoxFromMouseDown = Rectangle.Empty;
                ListBoxPlus1.DoDragDrop(ListBoxPlus1.Items[gData.ObjetMove - 1].ToString(), DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        private void ListBoxPlus1_MouseUp(object sender, MouseEventArgs e)
        {
            dragBoxFromMouseDown = Rectangle.Empty;
        }

        private void ListBoxPlus1_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = true;
        }

        private void ListBoxPlus1_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Echap annule le déplacement du signal
            if (e.EscapePressed) e.Action = DragAction.Cancel;
        }

        private void MDIGTI2_DragOver(object sender, DragEventArgs e)
        {
            // Seule la zone "nouvelle feuille" accepte un signal sur la fenêtre principale
            if (gData.ObjetMove > 0 && e.Data.GetDataPresent(typeof(string)) && gData.EstDansLaZone(NewGraphZone))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Un signal déposé sur NewGraphZone ouvre une nouvelle feuille qui l'affiche en ordonnée.
        /// </summary>
        private void MDIGTI2_DragDrop(object sender, DragEventArgs e)
        {
            if (gData.ObjetMove <= 0 || !gData.EstDansLaZone(NewGraphZone)) return;
            int NumFiche = 1;
            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus && (Frm as FrmGraphPlus).NumFiche != 50000 && (Frm as FrmGraphPlus).NumFiche >= NumFiche)
                    NumFiche = (Frm as FrmGraphPlus).NumFiche + 1;
            }
            ClBD._AFFICHE_SIGNAL_N refSignal = ClsVariables.Courbes.Signal[gData.ObjetMove - 1];
            gData.AjouteFicheDansGraph(ref refSignal, NumFiche, "S", "y");
            ClsVariables.Courbes.Signal[gData.ObjetMove - 1] = refSignal;
            gData.ObjetMove = -1;

            FrmGraphPlus frmGra = new FrmGraphPlus();
            frmGra.NumFiche = NumFiche;
            frmGra.Text = "Fenêtre " + NumFiche.ToString();
            frmGra.MdiParent = this;
            frmGra.ShowPlus(ref ClsVariables.Courbes.Signal, false);
            frmGra.InitZOOM(1);
            LayoutMdi(MdiLayout.TileVertical);
        }

        // ** FENETRE PRINCIPALE ** //
        // Câblés par InitializeComponent ; rien dans le programme ne dit ce qu'ils doivent faire
        // de plus que l'activation de la fenêtre elle-même.
        private void MDIGTI2_Activated(object sender, EventArgs e)
        {
        }

        private void MDIGTI2_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Arrête l'acquisition et les timers, sauvegarde la configuration, arrête les feuilles
        /// graphiques, déconnecte l'interface et retire le service DDE (il passait ses commandes à
        /// cette fenêtre).
        /// </summary>
        private void MDIGTI2_FormClosing(object sender, FormClosingEventArgs e)
        {
            ToolStripSTOPClick(null, null);
            Timer1.Enabled = false;
            timer3.Enabled = false;
            Fichiers.SaveConfigLogiciel();
            Fichiers.SaveConfigGenerateur();
            DeleteAllGraph();
            Orphys.Deconnexion();
            if (m_ServeurDDE != null) m_ServeurDDE.Dispose();
            gData.m_ComReseau.DisconnectALL(ref m_ServeurUDP);   // sans quoi le fil d'écoute garde le programme ouvert
        }

        private void MDIGTI_Resize(object sender, EventArgs e)
        {
            ResizeForms();
        }

        // ** GENERATEURS ** //
        /// <summary>
        /// Générateur standard : ±10 V sur GTI2, ±5 V sinon ; nombre de points selon la fréquence.
        /// </summary>
        private void ctrlGenerateur1_AvantStatusEvent(object sender, VisuControls.CustomEventArgs e)
        {
            int v_resolution = 0, v_nb = 0;
            ctrlGenerateur1.TensionMax = Orphys.IsGTI2() ? 10 : 5;
            ctrlGenerateur1.TensionMin = -ctrlGenerateur1.TensionMax;
            ctrlGenerateur1.NbPoints = Orphys.CalculNombrePoints(ctrlGenerateur1.ValFreq, ctrlGenerateur1.UnitFreq, ref v_resolution, ref v_nb);
        }

        /// <summary>
        /// Les réglages et la table du générateur standard sont copiés ; le timer3 les envoie
        /// (FLAG_GENERATEUR) sauf pendant un chargement (RefreshGenerateur à false).
        /// </summary>
        private void ctrlGenerateur1_ApresStatusEvent(object sender, VisuControls.CustomEventArgs e)
        {
            Orphys.GBFsys.Forme = ctrlGenerateur1._TYPE_SIGNAL;
            Orphys.GBFsys.offset = ctrlGenerateur1.Offset;
            Orphys.GBFsys.amplitude = ctrlGenerateur1.Amplitude;
            Orphys.GBFsys.MONO = 1;
            Orphys.GBFsys.ValFreq = ctrlGenerateur1.ValFreq;
            Orphys.GBFsys.unitFreq = ctrlGenerateur1.UnitFreq;
            Orphys.GBFsys.rapport = ctrlGenerateur1.Rapport;
            if (Orphys.Generateur.BufferOut == null) Orphys.Generateur.Initialize();
            ctrlGenerateur1.FuncRecupereTableau(ref Orphys.Generateur.BufferOut);
            Orphys.GBFsys.ChangeForme = true;
            if (RefreshGenerateur) FLAG_GENERATEUR = true;
        }

        // SA0 et SA1 : même traitement, chacun dans sa structure (Orphys.GeneSA0, Orphys.GeneSA1)
        private void ctrlGenerateur2_AvantStatusEvent(object sender, VisuControls.CustomEventArgs e)
        {
            NombrePointsSA(ctrlGenerateur2);
        }

        private void ctrlGenerateur2_ApresStatusEvent(object sender, VisuControls.CustomEventArgs e)
        {
            CopieGenerateurSA(ctrlGenerateur2, ref Orphys.GeneSA0);
        }

        private void ctrlGenerateur3_AvantStatusEvent(object sender, VisuControls.CustomEventArgs e)
        {
            NombrePointsSA(ctrlGenerateur3);
        }

        private void ctrlGenerateur3_ApresStatusEvent(object sender, VisuControls.CustomEventArgs e)
        {
            CopieGenerateurSA(ctrlGenerateur3, ref Orphys.GeneSA1);
        }

        private void NombrePointsSA(VisuControls.CtrlGenerateur Gene)
        {
            int v_reload = 0;
            float v_horloge = 0;
            Gene.NbPoints = Orphys.CalculNombrePointsGTS(Gene.ValFreq, Gene.UnitFreq, ref v_reload, ref v_horloge);
        }

        private void CopieGenerateurSA(VisuControls.CtrlGenerateur Gene, ref Orphys.DATA_GENERATEUR_MINI SA)
        {
            SA.Forme = Gene._TYPE_SIGNAL;
            SA.offset = Gene.Offset;
            SA.amplitude = Gene.Amplitude;
            SA.MONO = 1;
            SA.ValFreq = Gene.ValFreq;
            SA.unitFreq = Gene.UnitFreq;
            if (SA.BufferOut == null) SA.Initialize();
            Gene.FuncRecupereTableau(ref SA.BufferOut);
            SA.ChangeForme = true;
            if (RefreshGenerateur) FLAG_GENERATEUR = true;
        }

        #endregion
    }
}
