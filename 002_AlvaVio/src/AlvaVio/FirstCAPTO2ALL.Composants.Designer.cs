namespace AlvaVio
{
    public partial class FirstCAPTO2ALL : global::System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstCAPTO2ALL));
            this.PictAxeX = new System.Windows.Forms.Label();
            this.PictAxeY12 = new System.Windows.Forms.Label();
            this.PictAxeY11 = new System.Windows.Forms.Label();
            this.PictAxeY10 = new System.Windows.Forms.Label();
            this.PictAxeY9 = new System.Windows.Forms.Label();
            this.PictAxeY8 = new System.Windows.Forms.Label();
            this.PictAxeY7 = new System.Windows.Forms.Label();
            this.PictAxeY6 = new System.Windows.Forms.Label();
            this.PictAxeY5 = new System.Windows.Forms.Label();
            this.PictAxeY4 = new System.Windows.Forms.Label();
            this.PictAxeY3 = new System.Windows.Forms.Label();
            this.PictAxeY2 = new System.Windows.Forms.Label();
            this.PictAxeY1 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.CheckVue12 = new System.Windows.Forms.CheckBox();
            this.CheckVue11 = new System.Windows.Forms.CheckBox();
            this.CheckVue10 = new System.Windows.Forms.CheckBox();
            this.CheckVue9 = new System.Windows.Forms.CheckBox();
            this.CheckVue8 = new System.Windows.Forms.CheckBox();
            this.CheckVue7 = new System.Windows.Forms.CheckBox();
            this.CheckVue6 = new System.Windows.Forms.CheckBox();
            this.CheckVue5 = new System.Windows.Forms.CheckBox();
            this.CheckVue4 = new System.Windows.Forms.CheckBox();
            this.CheckVue3 = new System.Windows.Forms.CheckBox();
            this.CheckVue2 = new System.Windows.Forms.CheckBox();
            this.CheckVue1 = new System.Windows.Forms.CheckBox();
            this.ContextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBarre2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBarre1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemGES = new System.Windows.Forms.ToolStripMenuItem();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PictTime = new System.Windows.Forms.PictureBox();
            this.PictWrite = new System.Windows.Forms.PictureBox();
            this.PicturePoub = new System.Windows.Forms.PictureBox();
            this.BT_CONNECTION = new System.Windows.Forms.Button();
            this.Bt_QUITTER = new System.Windows.Forms.Button();
            this.Bt_ACQUISITION = new System.Windows.Forms.Button();
            this.Bt_TP = new System.Windows.Forms.Button();
            this.BTVue12 = new global::System.Windows.Forms.PictureBox();
            this.BTVue11 = new global::System.Windows.Forms.PictureBox();
            this.BTVue10 = new global::System.Windows.Forms.PictureBox();
            this.BTVue9 = new global::System.Windows.Forms.PictureBox();
            this.BTVue8 = new global::System.Windows.Forms.PictureBox();
            this.BTVue7 = new global::System.Windows.Forms.PictureBox();
            this.BTVue6 = new global::System.Windows.Forms.PictureBox();
            this.BTVue5 = new global::System.Windows.Forms.PictureBox();
            this.BTVue4 = new global::System.Windows.Forms.PictureBox();
            this.BTVue3 = new global::System.Windows.Forms.PictureBox();
            this.BTVue2 = new global::System.Windows.Forms.PictureBox();
            this.BTVue1 = new global::System.Windows.Forms.PictureBox();
            this.PictAxeY = new System.Windows.Forms.PictureBox();
            this.PictGraphe = new global::System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new global::System.Windows.Forms.Timer(this.components);
            this.PictPas = new global::System.Windows.Forms.PictureBox();
            this.Zone_EA1 = new global::System.Windows.Forms.Label();
            this.Zone_EA2 = new global::System.Windows.Forms.Label();
            this.Zone_EA0 = new global::System.Windows.Forms.Label();
            this.Zone_EA3 = new global::System.Windows.Forms.Label();
            this.ListBox1 = new global::System.Windows.Forms.ListBox();
            this.btCalibre1 = new global::System.Windows.Forms.Button();
            this.btCalibre2 = new global::System.Windows.Forms.Button();
            this.btCalibre4 = new global::System.Windows.Forms.Button();
            this.btCalibre3 = new global::System.Windows.Forms.Button();
            this.btCalibre5 = new global::System.Windows.Forms.Button();
            this.btCalibre6 = new global::System.Windows.Forms.Button();
            this.btCalibre7 = new global::System.Windows.Forms.Button();
            this.btCalibre8 = new global::System.Windows.Forms.Button();
            this.btCalibre9 = new global::System.Windows.Forms.Button();
            this.btCalibre10 = new global::System.Windows.Forms.Button();
            this.btCalibre12 = new global::System.Windows.Forms.Button();
            this.btCalibre11 = new global::System.Windows.Forms.Button();
            this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
            this.btRAZAll = new System.Windows.Forms.Button();
            this.PictAxeType = new System.Windows.Forms.Label();
            this.BtInfo = new System.Windows.Forms.Button();
            this.radioTemporel = new System.Windows.Forms.RadioButton();
            this.radioManuel = new System.Windows.Forms.RadioButton();
            this.radioPasPas = new System.Windows.Forms.RadioButton();
            this.Zone_EA6 = new global::System.Windows.Forms.Label();
            this.Zone_EA7 = new global::System.Windows.Forms.Label();
            this.Zone_EA5 = new global::System.Windows.Forms.Label();
            this.Zone_EA4 = new global::System.Windows.Forms.Label();
            this.Zone_EA10 = new global::System.Windows.Forms.Label();
            this.Zone_EA11 = new global::System.Windows.Forms.Label();
            this.Zone_EA9 = new global::System.Windows.Forms.Label();
            this.Zone_EA8 = new global::System.Windows.Forms.Label();
            this.PictAxeY16 = new System.Windows.Forms.Label();
            this.PictAxeY15 = new System.Windows.Forms.Label();
            this.PictAxeY14 = new System.Windows.Forms.Label();
            this.PictAxeY13 = new System.Windows.Forms.Label();
            this.timer3 = new global::System.Windows.Forms.Timer(this.components);
            this.Panel1 = new global::System.Windows.Forms.Panel();
            this.Button1 = new global::System.Windows.Forms.Button();
            this.VuMulti4 = new global::VuMetre.nvu();
            this.VuMulti3 = new global::VuMetre.nvu();
            this.VuMulti2 = new global::VuMetre.nvu();
            this.VuMulti1 = new global::VuMetre.nvu();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BtTerrain = new System.Windows.Forms.Button();
            this.pictureBox2 = new global::System.Windows.Forms.PictureBox();
            this.Vu1 = new global::VuMetre.nvu();
            this.Vu2 = new global::VuMetre.nvu();
            this.Vu12 = new global::VuMetre.nvu();
            this.Vu11 = new global::VuMetre.nvu();
            this.Vu10 = new global::VuMetre.nvu();
            this.Vu8 = new global::VuMetre.nvu();
            this.Vu6 = new global::VuMetre.nvu();
            this.Vu4 = new global::VuMetre.nvu();
            this.Vu9 = new global::VuMetre.nvu();
            this.Vu7 = new global::VuMetre.nvu();
            this.Vu5 = new global::VuMetre.nvu();
            this.Vu3 = new global::VuMetre.nvu();
            this.lblNbreInterface = new global::System.Windows.Forms.Label();
            this.ContextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicturePoub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictAxeY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictGraphe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictPas)).BeginInit();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // PictAxeX
            // 
            this.PictAxeX.BackColor = System.Drawing.Color.White;
            this.PictAxeX.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeX.ForeColor = System.Drawing.Color.Black;
            this.PictAxeX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeX.Location = new System.Drawing.Point(757, 376);
            this.PictAxeX.Name = "PictAxeX";
            this.PictAxeX.Size = new System.Drawing.Size(38, 43);
            this.PictAxeX.TabIndex = 123;
            this.PictAxeX.Text = "???";
            this.PictAxeX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.PictAxeX, "Déplacer un signal ou un type d\'acquistion");
            // 
            // PictAxeY12
            // 
            this.PictAxeY12.AllowDrop = true;
            this.PictAxeY12.BackColor = System.Drawing.Color.White;
            this.PictAxeY12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY12.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY12.Location = new System.Drawing.Point(475, 230);
            this.PictAxeY12.Name = "PictAxeY12";
            this.PictAxeY12.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY12.TabIndex = 122;
            this.PictAxeY12.Text = "YD0";
            this.PictAxeY12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY12.Visible = false;
            this.PictAxeY12.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY11
            // 
            this.PictAxeY11.AllowDrop = true;
            this.PictAxeY11.BackColor = System.Drawing.Color.White;
            this.PictAxeY11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY11.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY11.Location = new System.Drawing.Point(455, 191);
            this.PictAxeY11.Name = "PictAxeY11";
            this.PictAxeY11.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY11.TabIndex = 121;
            this.PictAxeY11.Text = "YD0";
            this.PictAxeY11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY11.Visible = false;
            this.PictAxeY11.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY10
            // 
            this.PictAxeY10.AllowDrop = true;
            this.PictAxeY10.BackColor = System.Drawing.Color.White;
            this.PictAxeY10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY10.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY10.Location = new System.Drawing.Point(435, 230);
            this.PictAxeY10.Name = "PictAxeY10";
            this.PictAxeY10.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY10.TabIndex = 120;
            this.PictAxeY10.Text = "YD0";
            this.PictAxeY10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY10.Visible = false;
            this.PictAxeY10.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY9
            // 
            this.PictAxeY9.AllowDrop = true;
            this.PictAxeY9.BackColor = System.Drawing.Color.White;
            this.PictAxeY9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY9.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY9.Location = new System.Drawing.Point(415, 191);
            this.PictAxeY9.Name = "PictAxeY9";
            this.PictAxeY9.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY9.TabIndex = 119;
            this.PictAxeY9.Text = "YDO";
            this.PictAxeY9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY9.Visible = false;
            this.PictAxeY9.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY8
            // 
            this.PictAxeY8.AllowDrop = true;
            this.PictAxeY8.BackColor = System.Drawing.Color.White;
            this.PictAxeY8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY8.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY8.Location = new System.Drawing.Point(395, 230);
            this.PictAxeY8.Name = "PictAxeY8";
            this.PictAxeY8.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY8.TabIndex = 118;
            this.PictAxeY8.Text = "YD0";
            this.PictAxeY8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY8.Visible = false;
            this.PictAxeY8.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY7
            // 
            this.PictAxeY7.AllowDrop = true;
            this.PictAxeY7.BackColor = System.Drawing.Color.White;
            this.PictAxeY7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY7.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY7.Location = new System.Drawing.Point(375, 191);
            this.PictAxeY7.Name = "PictAxeY7";
            this.PictAxeY7.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY7.TabIndex = 117;
            this.PictAxeY7.Text = "YD0";
            this.PictAxeY7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY7.Visible = false;
            this.PictAxeY7.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY6
            // 
            this.PictAxeY6.AllowDrop = true;
            this.PictAxeY6.BackColor = System.Drawing.Color.White;
            this.PictAxeY6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY6.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY6.Location = new System.Drawing.Point(355, 230);
            this.PictAxeY6.Name = "PictAxeY6";
            this.PictAxeY6.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY6.TabIndex = 116;
            this.PictAxeY6.Text = "YD0";
            this.PictAxeY6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY6.Visible = false;
            this.PictAxeY6.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY5
            // 
            this.PictAxeY5.AllowDrop = true;
            this.PictAxeY5.BackColor = System.Drawing.Color.White;
            this.PictAxeY5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY5.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY5.Location = new System.Drawing.Point(335, 191);
            this.PictAxeY5.Name = "PictAxeY5";
            this.PictAxeY5.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY5.TabIndex = 115;
            this.PictAxeY5.Text = "YD0";
            this.PictAxeY5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY5.Visible = false;
            this.PictAxeY5.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY4
            // 
            this.PictAxeY4.AllowDrop = true;
            this.PictAxeY4.BackColor = System.Drawing.Color.White;
            this.PictAxeY4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY4.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY4.Location = new System.Drawing.Point(315, 230);
            this.PictAxeY4.Name = "PictAxeY4";
            this.PictAxeY4.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY4.TabIndex = 114;
            this.PictAxeY4.Text = "YD0";
            this.PictAxeY4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY4.Visible = false;
            this.PictAxeY4.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY3
            // 
            this.PictAxeY3.AllowDrop = true;
            this.PictAxeY3.BackColor = System.Drawing.Color.White;
            this.PictAxeY3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY3.Location = new System.Drawing.Point(295, 191);
            this.PictAxeY3.Name = "PictAxeY3";
            this.PictAxeY3.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY3.TabIndex = 113;
            this.PictAxeY3.Text = "YD0";
            this.PictAxeY3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY3.Visible = false;
            this.PictAxeY3.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY2
            // 
            this.PictAxeY2.AllowDrop = true;
            this.PictAxeY2.BackColor = System.Drawing.Color.White;
            this.PictAxeY2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY2.Location = new System.Drawing.Point(275, 230);
            this.PictAxeY2.Name = "PictAxeY2";
            this.PictAxeY2.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY2.TabIndex = 112;
            this.PictAxeY2.Text = "YD0";
            this.PictAxeY2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY2.Visible = false;
            this.PictAxeY2.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY1
            // 
            this.PictAxeY1.AllowDrop = true;
            this.PictAxeY1.BackColor = System.Drawing.Color.White;
            this.PictAxeY1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY1.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY1.Location = new System.Drawing.Point(255, 191);
            this.PictAxeY1.Name = "PictAxeY1";
            this.PictAxeY1.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY1.TabIndex = 111;
            this.PictAxeY1.Text = "YD0";
            this.PictAxeY1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY1.Visible = false;
            this.PictAxeY1.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold);
            this.Label1.ForeColor = System.Drawing.Color.DarkRed;
            this.Label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label1.Location = new System.Drawing.Point(1, 65);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(801, 30);
            this.Label1.TabIndex = 146;
            this.Label1.Text = "Label1";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Label1.Visible = false;
            // 
            // CheckVue12
            // 
            this.CheckVue12.AutoSize = true;
            this.CheckVue12.BackColor = System.Drawing.Color.Black;
            this.CheckVue12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue12.Location = new System.Drawing.Point(231, 500);
            this.CheckVue12.Name = "CheckVue12";
            this.CheckVue12.Size = new System.Drawing.Size(15, 14);
            this.CheckVue12.TabIndex = 189;
            this.CheckVue12.UseVisualStyleBackColor = false;
            this.CheckVue12.Visible = false;
            this.CheckVue12.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue11
            // 
            this.CheckVue11.AutoSize = true;
            this.CheckVue11.BackColor = System.Drawing.Color.Black;
            this.CheckVue11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue11.Location = new System.Drawing.Point(107, 500);
            this.CheckVue11.Name = "CheckVue11";
            this.CheckVue11.Size = new System.Drawing.Size(15, 14);
            this.CheckVue11.TabIndex = 188;
            this.CheckVue11.UseVisualStyleBackColor = false;
            this.CheckVue11.Visible = false;
            this.CheckVue11.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue10
            // 
            this.CheckVue10.AutoSize = true;
            this.CheckVue10.BackColor = System.Drawing.Color.Black;
            this.CheckVue10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue10.Location = new System.Drawing.Point(231, 438);
            this.CheckVue10.Name = "CheckVue10";
            this.CheckVue10.Size = new System.Drawing.Size(15, 14);
            this.CheckVue10.TabIndex = 187;
            this.CheckVue10.UseVisualStyleBackColor = false;
            this.CheckVue10.Visible = false;
            this.CheckVue10.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue9
            // 
            this.CheckVue9.AutoSize = true;
            this.CheckVue9.BackColor = System.Drawing.Color.Black;
            this.CheckVue9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue9.Location = new System.Drawing.Point(107, 438);
            this.CheckVue9.Name = "CheckVue9";
            this.CheckVue9.Size = new System.Drawing.Size(15, 14);
            this.CheckVue9.TabIndex = 186;
            this.CheckVue9.UseVisualStyleBackColor = false;
            this.CheckVue9.Visible = false;
            this.CheckVue9.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue8
            // 
            this.CheckVue8.AutoSize = true;
            this.CheckVue8.BackColor = System.Drawing.Color.Black;
            this.CheckVue8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue8.Location = new System.Drawing.Point(231, 376);
            this.CheckVue8.Name = "CheckVue8";
            this.CheckVue8.Size = new System.Drawing.Size(15, 14);
            this.CheckVue8.TabIndex = 185;
            this.CheckVue8.UseVisualStyleBackColor = false;
            this.CheckVue8.Visible = false;
            this.CheckVue8.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue7
            // 
            this.CheckVue7.AutoSize = true;
            this.CheckVue7.BackColor = System.Drawing.Color.Black;
            this.CheckVue7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue7.Location = new System.Drawing.Point(107, 376);
            this.CheckVue7.Name = "CheckVue7";
            this.CheckVue7.Size = new System.Drawing.Size(15, 14);
            this.CheckVue7.TabIndex = 184;
            this.CheckVue7.UseVisualStyleBackColor = false;
            this.CheckVue7.Visible = false;
            this.CheckVue7.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue6
            // 
            this.CheckVue6.AutoSize = true;
            this.CheckVue6.BackColor = System.Drawing.Color.Black;
            this.CheckVue6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue6.Location = new System.Drawing.Point(231, 314);
            this.CheckVue6.Name = "CheckVue6";
            this.CheckVue6.Size = new System.Drawing.Size(15, 14);
            this.CheckVue6.TabIndex = 183;
            this.CheckVue6.UseVisualStyleBackColor = false;
            this.CheckVue6.Visible = false;
            this.CheckVue6.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue5
            // 
            this.CheckVue5.AutoSize = true;
            this.CheckVue5.BackColor = System.Drawing.Color.Black;
            this.CheckVue5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue5.Location = new System.Drawing.Point(107, 314);
            this.CheckVue5.Name = "CheckVue5";
            this.CheckVue5.Size = new System.Drawing.Size(15, 14);
            this.CheckVue5.TabIndex = 182;
            this.CheckVue5.UseVisualStyleBackColor = false;
            this.CheckVue5.Visible = false;
            this.CheckVue5.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue4
            // 
            this.CheckVue4.AutoSize = true;
            this.CheckVue4.BackColor = System.Drawing.Color.Black;
            this.CheckVue4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue4.Location = new System.Drawing.Point(231, 252);
            this.CheckVue4.Name = "CheckVue4";
            this.CheckVue4.Size = new System.Drawing.Size(15, 14);
            this.CheckVue4.TabIndex = 181;
            this.CheckVue4.UseVisualStyleBackColor = false;
            this.CheckVue4.Visible = false;
            this.CheckVue4.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue3
            // 
            this.CheckVue3.AutoSize = true;
            this.CheckVue3.BackColor = System.Drawing.Color.Black;
            this.CheckVue3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue3.Location = new System.Drawing.Point(107, 252);
            this.CheckVue3.Name = "CheckVue3";
            this.CheckVue3.Size = new System.Drawing.Size(15, 14);
            this.CheckVue3.TabIndex = 180;
            this.CheckVue3.UseVisualStyleBackColor = false;
            this.CheckVue3.Visible = false;
            this.CheckVue3.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue2
            // 
            this.CheckVue2.AutoSize = true;
            this.CheckVue2.BackColor = System.Drawing.Color.Black;
            this.CheckVue2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue2.Location = new System.Drawing.Point(231, 190);
            this.CheckVue2.Name = "CheckVue2";
            this.CheckVue2.Size = new System.Drawing.Size(15, 14);
            this.CheckVue2.TabIndex = 179;
            this.CheckVue2.UseVisualStyleBackColor = false;
            this.CheckVue2.Visible = false;
            this.CheckVue2.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue1
            // 
            this.CheckVue1.AutoSize = true;
            this.CheckVue1.BackColor = System.Drawing.Color.Black;
            this.CheckVue1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CheckVue1.Location = new System.Drawing.Point(107, 190);
            this.CheckVue1.Name = "CheckVue1";
            this.CheckVue1.Size = new System.Drawing.Size(15, 14);
            this.CheckVue1.TabIndex = 178;
            this.CheckVue1.UseVisualStyleBackColor = false;
            this.CheckVue1.Visible = false;
            this.CheckVue1.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // ContextMenu1
            // 
            this.ContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.ToolStripMenuItemBarre2,
            this.ToolStripMenuItem1,
            this.ToolStripMenuItem2,
            this.ToolStripMenuItemBarre1,
            this.ToolStripMenuItemGES});
            this.ContextMenu1.Name = "ContextMenu1";
            this.ContextMenu1.Size = new System.Drawing.Size(337, 104);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(336, 22);
            this.toolStripMenuItem3.Text = "Editer";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // ToolStripMenuItemBarre2
            // 
            this.ToolStripMenuItemBarre2.Name = "ToolStripMenuItemBarre2";
            this.ToolStripMenuItemBarre2.Size = new System.Drawing.Size(333, 6);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(336, 22);
            this.ToolStripMenuItem1.Text = "Mode Graphique";
            this.ToolStripMenuItem1.Click += new System.EventHandler(this.ToolStripMenuItem1_Click);
            // 
            // ToolStripMenuItem2
            // 
            this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            this.ToolStripMenuItem2.Size = new System.Drawing.Size(336, 22);
            this.ToolStripMenuItem2.Text = "Mode Numérique";
            this.ToolStripMenuItem2.Click += new System.EventHandler(this.ToolStripMenuItem2_Click);
            // 
            // ToolStripMenuItemBarre1
            // 
            this.ToolStripMenuItemBarre1.Name = "ToolStripMenuItemBarre1";
            this.ToolStripMenuItemBarre1.Size = new System.Drawing.Size(333, 6);
            // 
            // ToolStripMenuItemGES
            // 
            this.ToolStripMenuItemGES.Name = "ToolStripMenuItemGES";
            this.ToolStripMenuItemGES.Size = new System.Drawing.Size(336, 22);
            this.ToolStripMenuItemGES.Text = "Afficher les Multimètres selectionnés en Grand Ecran";
            this.ToolStripMenuItemGES.Click += new System.EventHandler(this.ToolStripMenuItemGES_Click);
            // 
            // ImageList1
            // 
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.White;
            this.ImageList1.Images.SetKeyName(0, "Project3.ico");
            this.ImageList1.Images.SetKeyName(1, "Interro.gif");
            this.ImageList1.Images.SetKeyName(2, "(Globe).gif");
            this.ImageList1.Images.SetKeyName(3, "Project2.ico");
            this.ImageList1.Images.SetKeyName(4, "labview_3D_v2.PNG");
            this.ImageList1.Images.SetKeyName(5, "PASPAS.gif");
            // 
            // PictTime
            // 
            this.PictTime.BackColor = System.Drawing.Color.White;
            this.PictTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictTime.BackgroundImage")));
            this.PictTime.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictTime.InitialImage = ((System.Drawing.Image)(resources.GetObject("PictTime.InitialImage")));
            this.PictTime.Location = new System.Drawing.Point(760, 194);
            this.PictTime.Name = "PictTime";
            this.PictTime.Size = new System.Drawing.Size(38, 38);
            this.PictTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictTime.TabIndex = 108;
            this.PictTime.TabStop = false;
            this.toolTip1.SetToolTip(this.PictTime, "Mode Temporel");
            this.PictTime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictWrite
            // 
            this.PictWrite.BackColor = System.Drawing.Color.White;
            this.PictWrite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PictWrite.BackgroundImage")));
            this.PictWrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictWrite.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictWrite.Location = new System.Drawing.Point(760, 233);
            this.PictWrite.Name = "PictWrite";
            this.PictWrite.Size = new System.Drawing.Size(38, 38);
            this.PictWrite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictWrite.TabIndex = 109;
            this.PictWrite.TabStop = false;
            this.toolTip1.SetToolTip(this.PictWrite, "Mode Manuel");
            this.PictWrite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictWrite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PicturePoub
            // 
            this.PicturePoub.BackColor = System.Drawing.Color.White;
            this.PicturePoub.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PicturePoub.BackgroundImage")));
            this.PicturePoub.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicturePoub.Cursor = System.Windows.Forms.Cursors.Default;
            this.PicturePoub.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PicturePoub.Location = new System.Drawing.Point(760, 503);
            this.PicturePoub.Name = "PicturePoub";
            this.PicturePoub.Size = new System.Drawing.Size(38, 38);
            this.PicturePoub.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicturePoub.TabIndex = 124;
            this.PicturePoub.TabStop = false;
            this.toolTip1.SetToolTip(this.PicturePoub, "Déplacer le signal ici pour le supprimer de l\'acquisition");
            // 
            // BT_CONNECTION
            // 
            this.BT_CONNECTION.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BT_CONNECTION.ForeColor = System.Drawing.Color.Black;
            this.BT_CONNECTION.Image = global::AlvaVio.Properties.Resources.ISACard;
            this.BT_CONNECTION.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BT_CONNECTION.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BT_CONNECTION.Location = new System.Drawing.Point(73, 66);
            this.BT_CONNECTION.Name = "BT_CONNECTION";
            this.BT_CONNECTION.Size = new System.Drawing.Size(176, 65);
            this.BT_CONNECTION.TabIndex = 153;
            this.BT_CONNECTION.Text = "CONNECTION";
            this.BT_CONNECTION.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BT_CONNECTION.UseVisualStyleBackColor = true;
            this.BT_CONNECTION.Click += new System.EventHandler(this.BT_CONNECTION_Click);
            // 
            // Bt_QUITTER
            // 
            this.Bt_QUITTER.Enabled = false;
            this.Bt_QUITTER.ForeColor = System.Drawing.Color.Black;
            this.Bt_QUITTER.Image = ((System.Drawing.Image)(resources.GetObject("Bt_QUITTER.Image")));
            this.Bt_QUITTER.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Bt_QUITTER.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Bt_QUITTER.Location = new System.Drawing.Point(130, 8);
            this.Bt_QUITTER.Name = "Bt_QUITTER";
            this.Bt_QUITTER.Size = new System.Drawing.Size(67, 56);
            this.Bt_QUITTER.TabIndex = 105;
            this.Bt_QUITTER.Text = "Quitter";
            this.Bt_QUITTER.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Bt_QUITTER.UseVisualStyleBackColor = true;
            this.Bt_QUITTER.Click += new System.EventHandler(this.Bt_QUITTER_Click);
            // 
            // Bt_ACQUISITION
            // 
            this.Bt_ACQUISITION.Enabled = false;
            this.Bt_ACQUISITION.ForeColor = System.Drawing.Color.Black;
            this.Bt_ACQUISITION.Image = ((System.Drawing.Image)(resources.GetObject("Bt_ACQUISITION.Image")));
            this.Bt_ACQUISITION.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Bt_ACQUISITION.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Bt_ACQUISITION.Location = new System.Drawing.Point(1, 8);
            this.Bt_ACQUISITION.Name = "Bt_ACQUISITION";
            this.Bt_ACQUISITION.Size = new System.Drawing.Size(71, 56);
            this.Bt_ACQUISITION.TabIndex = 104;
            this.Bt_ACQUISITION.Text = "Acquisition";
            this.Bt_ACQUISITION.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.Bt_ACQUISITION, "Lance l\'acquisition");
            this.Bt_ACQUISITION.UseVisualStyleBackColor = true;
            this.Bt_ACQUISITION.Click += new System.EventHandler(this.Bt_ACQUISITION_Click);
            // 
            // Bt_TP
            // 
            this.Bt_TP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Bt_TP.ForeColor = System.Drawing.Color.Black;
            this.Bt_TP.Image = ((System.Drawing.Image)(resources.GetObject("Bt_TP.Image")));
            this.Bt_TP.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Bt_TP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Bt_TP.Location = new System.Drawing.Point(1, 67);
            this.Bt_TP.Name = "Bt_TP";
            this.Bt_TP.Size = new System.Drawing.Size(71, 64);
            this.Bt_TP.TabIndex = 103;
            this.Bt_TP.Text = "Ouvrir un TP";
            this.Bt_TP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.Bt_TP, "Charger un TP existant");
            this.Bt_TP.UseVisualStyleBackColor = true;
            this.Bt_TP.Click += new System.EventHandler(this.Bt_TP_Click);
            // 
            // BTVue12
            // 
            this.BTVue12.BackColor = System.Drawing.Color.Blue;
            this.BTVue12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue12.BackgroundImage")));
            this.BTVue12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue12.Location = new System.Drawing.Point(130, 498);
            this.BTVue12.Name = "BTVue12";
            this.BTVue12.Size = new System.Drawing.Size(16, 19);
            this.BTVue12.TabIndex = 177;
            this.BTVue12.TabStop = false;
            this.BTVue12.Visible = false;
            this.BTVue12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue11
            // 
            this.BTVue11.BackColor = System.Drawing.Color.Blue;
            this.BTVue11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue11.BackgroundImage")));
            this.BTVue11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue11.Location = new System.Drawing.Point(6, 498);
            this.BTVue11.Name = "BTVue11";
            this.BTVue11.Size = new System.Drawing.Size(16, 19);
            this.BTVue11.TabIndex = 176;
            this.BTVue11.TabStop = false;
            this.BTVue11.Visible = false;
            this.BTVue11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue10
            // 
            this.BTVue10.BackColor = System.Drawing.Color.Blue;
            this.BTVue10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue10.BackgroundImage")));
            this.BTVue10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue10.Location = new System.Drawing.Point(130, 436);
            this.BTVue10.Name = "BTVue10";
            this.BTVue10.Size = new System.Drawing.Size(16, 19);
            this.BTVue10.TabIndex = 175;
            this.BTVue10.TabStop = false;
            this.BTVue10.Visible = false;
            this.BTVue10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue9
            // 
            this.BTVue9.BackColor = System.Drawing.Color.Blue;
            this.BTVue9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue9.BackgroundImage")));
            this.BTVue9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue9.Location = new System.Drawing.Point(6, 436);
            this.BTVue9.Name = "BTVue9";
            this.BTVue9.Size = new System.Drawing.Size(16, 19);
            this.BTVue9.TabIndex = 174;
            this.BTVue9.TabStop = false;
            this.BTVue9.Visible = false;
            this.BTVue9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue8
            // 
            this.BTVue8.BackColor = System.Drawing.Color.Blue;
            this.BTVue8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue8.BackgroundImage")));
            this.BTVue8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue8.Location = new System.Drawing.Point(130, 374);
            this.BTVue8.Name = "BTVue8";
            this.BTVue8.Size = new System.Drawing.Size(16, 19);
            this.BTVue8.TabIndex = 173;
            this.BTVue8.TabStop = false;
            this.BTVue8.Visible = false;
            this.BTVue8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue7
            // 
            this.BTVue7.BackColor = System.Drawing.Color.Blue;
            this.BTVue7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue7.BackgroundImage")));
            this.BTVue7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue7.Location = new System.Drawing.Point(6, 374);
            this.BTVue7.Name = "BTVue7";
            this.BTVue7.Size = new System.Drawing.Size(16, 19);
            this.BTVue7.TabIndex = 172;
            this.BTVue7.TabStop = false;
            this.BTVue7.Visible = false;
            this.BTVue7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue6
            // 
            this.BTVue6.BackColor = System.Drawing.Color.Blue;
            this.BTVue6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue6.BackgroundImage")));
            this.BTVue6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue6.Location = new System.Drawing.Point(130, 312);
            this.BTVue6.Name = "BTVue6";
            this.BTVue6.Size = new System.Drawing.Size(16, 19);
            this.BTVue6.TabIndex = 171;
            this.BTVue6.TabStop = false;
            this.BTVue6.Visible = false;
            this.BTVue6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue5
            // 
            this.BTVue5.BackColor = System.Drawing.Color.Blue;
            this.BTVue5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue5.BackgroundImage")));
            this.BTVue5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue5.Location = new System.Drawing.Point(6, 312);
            this.BTVue5.Name = "BTVue5";
            this.BTVue5.Size = new System.Drawing.Size(16, 19);
            this.BTVue5.TabIndex = 170;
            this.BTVue5.TabStop = false;
            this.BTVue5.Visible = false;
            this.BTVue5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue4
            // 
            this.BTVue4.BackColor = System.Drawing.Color.Blue;
            this.BTVue4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue4.BackgroundImage")));
            this.BTVue4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue4.Location = new System.Drawing.Point(130, 249);
            this.BTVue4.Name = "BTVue4";
            this.BTVue4.Size = new System.Drawing.Size(16, 19);
            this.BTVue4.TabIndex = 169;
            this.BTVue4.TabStop = false;
            this.BTVue4.Visible = false;
            this.BTVue4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue3
            // 
            this.BTVue3.BackColor = System.Drawing.Color.Blue;
            this.BTVue3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue3.BackgroundImage")));
            this.BTVue3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue3.Location = new System.Drawing.Point(6, 249);
            this.BTVue3.Name = "BTVue3";
            this.BTVue3.Size = new System.Drawing.Size(16, 19);
            this.BTVue3.TabIndex = 168;
            this.BTVue3.TabStop = false;
            this.BTVue3.Visible = false;
            this.BTVue3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue2
            // 
            this.BTVue2.BackColor = System.Drawing.Color.Blue;
            this.BTVue2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue2.BackgroundImage")));
            this.BTVue2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue2.Location = new System.Drawing.Point(130, 188);
            this.BTVue2.Name = "BTVue2";
            this.BTVue2.Size = new System.Drawing.Size(16, 19);
            this.BTVue2.TabIndex = 167;
            this.BTVue2.TabStop = false;
            this.BTVue2.Visible = false;
            this.BTVue2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue1
            // 
            this.BTVue1.BackColor = System.Drawing.Color.Blue;
            this.BTVue1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTVue1.BackgroundImage")));
            this.BTVue1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTVue1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BTVue1.Location = new System.Drawing.Point(6, 188);
            this.BTVue1.Name = "BTVue1";
            this.BTVue1.Size = new System.Drawing.Size(16, 19);
            this.BTVue1.TabIndex = 166;
            this.BTVue1.TabStop = false;
            this.BTVue1.Visible = false;
            this.BTVue1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // PictAxeY
            // 
            this.PictAxeY.BackColor = System.Drawing.Color.White;
            this.PictAxeY.Cursor = System.Windows.Forms.Cursors.Default;
            this.PictAxeY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY.Location = new System.Drawing.Point(655, 195);
            this.PictAxeY.Name = "PictAxeY";
            this.PictAxeY.Size = new System.Drawing.Size(38, 38);
            this.PictAxeY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictAxeY.TabIndex = 110;
            this.PictAxeY.TabStop = false;
            this.toolTip1.SetToolTip(this.PictAxeY, "Déplacer les signaux dans cette zone");
            // 
            // PictGraphe
            // 
            this.PictGraphe.BackColor = System.Drawing.Color.White;
            this.PictGraphe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PictGraphe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictGraphe.Location = new System.Drawing.Point(253, 187);
            this.PictGraphe.Name = "PictGraphe";
            this.PictGraphe.Size = new System.Drawing.Size(550, 369);
            this.PictGraphe.TabIndex = 107;
            this.PictGraphe.TabStop = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.Timer2Tick);
            // 
            // PictPas
            // 
            this.PictPas.BackColor = System.Drawing.Color.White;
            this.PictPas.BackgroundImage = global::AlvaVio.Properties.Resources.PASPAS;
            this.PictPas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictPas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictPas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictPas.Location = new System.Drawing.Point(760, 272);
            this.PictPas.Name = "PictPas";
            this.PictPas.Size = new System.Drawing.Size(38, 38);
            this.PictPas.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictPas.TabIndex = 214;
            this.PictPas.TabStop = false;
            this.toolTip1.SetToolTip(this.PictPas, "Mode Point par Point");
            this.PictPas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictPas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA1
            // 
            this.Zone_EA1.AllowDrop = true;
            this.Zone_EA1.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA1.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA1.Location = new System.Drawing.Point(281, 108);
            this.Zone_EA1.Name = "Zone_EA1";
            this.Zone_EA1.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA1.TabIndex = 153;
            this.Zone_EA1.Text = "C2";
            this.Zone_EA1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA1, "cliquer pour sélectionner");
            this.Zone_EA1.Visible = false;
            this.Zone_EA1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA2
            // 
            this.Zone_EA2.AllowDrop = true;
            this.Zone_EA2.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA2.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA2.Location = new System.Drawing.Point(281, 126);
            this.Zone_EA2.Name = "Zone_EA2";
            this.Zone_EA2.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA2.TabIndex = 156;
            this.Zone_EA2.Text = "C3";
            this.Zone_EA2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA2, "cliquer pour sélectionner");
            this.Zone_EA2.Visible = false;
            this.Zone_EA2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA0
            // 
            this.Zone_EA0.AllowDrop = true;
            this.Zone_EA0.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA0.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA0.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA0.Location = new System.Drawing.Point(281, 90);
            this.Zone_EA0.Name = "Zone_EA0";
            this.Zone_EA0.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Zone_EA0.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA0.TabIndex = 154;
            this.Zone_EA0.Text = "C1";
            this.Zone_EA0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA0, "cliquer pour sélectionner");
            this.Zone_EA0.Visible = false;
            this.Zone_EA0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA3
            // 
            this.Zone_EA3.AllowDrop = true;
            this.Zone_EA3.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA3.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA3.Location = new System.Drawing.Point(281, 144);
            this.Zone_EA3.Name = "Zone_EA3";
            this.Zone_EA3.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA3.TabIndex = 155;
            this.Zone_EA3.Text = "C4";
            this.Zone_EA3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA3, "cliquer pour sélectionner");
            this.Zone_EA3.Visible = false;
            this.Zone_EA3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ListBox1
            // 
            this.ListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListBox1.ForeColor = System.Drawing.Color.Black;
            this.ListBox1.FormattingEnabled = true;
            this.ListBox1.Location = new System.Drawing.Point(830, 23);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.Size = new System.Drawing.Size(183, 41);
            this.ListBox1.TabIndex = 216;
            this.ListBox1.Visible = false;
            this.ListBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListBox1_MouseUp);
            this.ListBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListBox1_MouseMove);
            this.ListBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListBox1_MouseDown);
            this.ListBox1.MouseLeave += new System.EventHandler(this.ListBox1_MouseLeave);
            // 
            // btCalibre1
            // 
            this.btCalibre1.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre1.BackgroundImage")));
            this.btCalibre1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre1.Location = new System.Drawing.Point(21, 190);
            this.btCalibre1.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre1.Name = "btCalibre1";
            this.btCalibre1.Size = new System.Drawing.Size(17, 15);
            this.btCalibre1.TabIndex = 217;
            this.btCalibre1.UseVisualStyleBackColor = false;
            this.btCalibre1.Visible = false;
            this.btCalibre1.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre2
            // 
            this.btCalibre2.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre2.BackgroundImage")));
            this.btCalibre2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre2.Location = new System.Drawing.Point(144, 191);
            this.btCalibre2.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre2.Name = "btCalibre2";
            this.btCalibre2.Size = new System.Drawing.Size(17, 15);
            this.btCalibre2.TabIndex = 218;
            this.btCalibre2.Text = "Calibrage";
            this.btCalibre2.UseVisualStyleBackColor = false;
            this.btCalibre2.Visible = false;
            this.btCalibre2.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre4
            // 
            this.btCalibre4.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre4.BackgroundImage")));
            this.btCalibre4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre4.Location = new System.Drawing.Point(144, 251);
            this.btCalibre4.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre4.Name = "btCalibre4";
            this.btCalibre4.Size = new System.Drawing.Size(17, 15);
            this.btCalibre4.TabIndex = 219;
            this.btCalibre4.UseVisualStyleBackColor = false;
            this.btCalibre4.Visible = false;
            this.btCalibre4.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre3
            // 
            this.btCalibre3.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre3.BackgroundImage")));
            this.btCalibre3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre3.Location = new System.Drawing.Point(21, 251);
            this.btCalibre3.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre3.Name = "btCalibre3";
            this.btCalibre3.Size = new System.Drawing.Size(17, 15);
            this.btCalibre3.TabIndex = 220;
            this.btCalibre3.UseVisualStyleBackColor = false;
            this.btCalibre3.Visible = false;
            this.btCalibre3.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre5
            // 
            this.btCalibre5.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre5.BackgroundImage")));
            this.btCalibre5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre5.Location = new System.Drawing.Point(21, 313);
            this.btCalibre5.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre5.Name = "btCalibre5";
            this.btCalibre5.Size = new System.Drawing.Size(17, 15);
            this.btCalibre5.TabIndex = 221;
            this.btCalibre5.UseVisualStyleBackColor = false;
            this.btCalibre5.Visible = false;
            this.btCalibre5.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre6
            // 
            this.btCalibre6.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre6.BackgroundImage")));
            this.btCalibre6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre6.Location = new System.Drawing.Point(144, 313);
            this.btCalibre6.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre6.Name = "btCalibre6";
            this.btCalibre6.Size = new System.Drawing.Size(17, 15);
            this.btCalibre6.TabIndex = 222;
            this.btCalibre6.UseVisualStyleBackColor = false;
            this.btCalibre6.Visible = false;
            this.btCalibre6.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre7
            // 
            this.btCalibre7.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre7.BackgroundImage")));
            this.btCalibre7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre7.Location = new System.Drawing.Point(21, 375);
            this.btCalibre7.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre7.Name = "btCalibre7";
            this.btCalibre7.Size = new System.Drawing.Size(17, 15);
            this.btCalibre7.TabIndex = 223;
            this.btCalibre7.UseVisualStyleBackColor = false;
            this.btCalibre7.Visible = false;
            this.btCalibre7.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre8
            // 
            this.btCalibre8.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre8.BackgroundImage")));
            this.btCalibre8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre8.Location = new System.Drawing.Point(144, 375);
            this.btCalibre8.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre8.Name = "btCalibre8";
            this.btCalibre8.Size = new System.Drawing.Size(17, 15);
            this.btCalibre8.TabIndex = 224;
            this.btCalibre8.UseVisualStyleBackColor = false;
            this.btCalibre8.Visible = false;
            this.btCalibre8.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre9
            // 
            this.btCalibre9.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre9.BackgroundImage")));
            this.btCalibre9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre9.Location = new System.Drawing.Point(21, 437);
            this.btCalibre9.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre9.Name = "btCalibre9";
            this.btCalibre9.Size = new System.Drawing.Size(17, 15);
            this.btCalibre9.TabIndex = 225;
            this.btCalibre9.UseVisualStyleBackColor = false;
            this.btCalibre9.Visible = false;
            this.btCalibre9.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre10
            // 
            this.btCalibre10.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre10.BackgroundImage")));
            this.btCalibre10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre10.Location = new System.Drawing.Point(144, 437);
            this.btCalibre10.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre10.Name = "btCalibre10";
            this.btCalibre10.Size = new System.Drawing.Size(17, 15);
            this.btCalibre10.TabIndex = 226;
            this.btCalibre10.UseVisualStyleBackColor = false;
            this.btCalibre10.Visible = false;
            this.btCalibre10.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre12
            // 
            this.btCalibre12.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre12.BackgroundImage")));
            this.btCalibre12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre12.Location = new System.Drawing.Point(144, 500);
            this.btCalibre12.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre12.Name = "btCalibre12";
            this.btCalibre12.Size = new System.Drawing.Size(17, 15);
            this.btCalibre12.TabIndex = 228;
            this.btCalibre12.UseVisualStyleBackColor = false;
            this.btCalibre12.Visible = false;
            this.btCalibre12.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre11
            // 
            this.btCalibre11.BackColor = System.Drawing.Color.Transparent;
            this.btCalibre11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCalibre11.BackgroundImage")));
            this.btCalibre11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btCalibre11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCalibre11.Location = new System.Drawing.Point(21, 500);
            this.btCalibre11.Margin = new System.Windows.Forms.Padding(0);
            this.btCalibre11.Name = "btCalibre11";
            this.btCalibre11.Size = new System.Drawing.Size(17, 15);
            this.btCalibre11.TabIndex = 227;
            this.btCalibre11.UseVisualStyleBackColor = false;
            this.btCalibre11.Visible = false;
            this.btCalibre11.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btRAZAll
            // 
            this.btRAZAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btRAZAll.ForeColor = System.Drawing.Color.Black;
            this.btRAZAll.Image = global::AlvaVio.Properties.Resources.Wire;
            this.btRAZAll.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btRAZAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btRAZAll.Location = new System.Drawing.Point(72, 8);
            this.btRAZAll.Name = "btRAZAll";
            this.btRAZAll.Size = new System.Drawing.Size(58, 56);
            this.btRAZAll.TabIndex = 229;
            this.btRAZAll.Text = "RAZ";
            this.btRAZAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btRAZAll, "Efface tous les paramètres.");
            this.btRAZAll.UseVisualStyleBackColor = true;
            this.btRAZAll.Click += new System.EventHandler(this.btRAZAll_Click);
            // 
            // PictAxeType
            // 
            this.PictAxeType.BackColor = System.Drawing.Color.White;
            this.PictAxeType.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeType.ForeColor = System.Drawing.Color.Black;
            this.PictAxeType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeType.Location = new System.Drawing.Point(758, 412);
            this.PictAxeType.Name = "PictAxeType";
            this.PictAxeType.Size = new System.Drawing.Size(38, 43);
            this.PictAxeType.TabIndex = 230;
            this.PictAxeType.Text = "???";
            this.PictAxeType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.PictAxeType, "Déplacer un signal ou un type d\'acquistion");
            this.PictAxeType.Visible = false;
            // 
            // BtInfo
            // 
            this.BtInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtInfo.ForeColor = System.Drawing.Color.Black;
            this.BtInfo.Image = ((System.Drawing.Image)(resources.GetObject("BtInfo.Image")));
            this.BtInfo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtInfo.Location = new System.Drawing.Point(197, 8);
            this.BtInfo.Name = "BtInfo";
            this.BtInfo.Size = new System.Drawing.Size(52, 56);
            this.BtInfo.TabIndex = 235;
            this.BtInfo.Text = "Info";
            this.BtInfo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.BtInfo, "Efface tous les paramètres.");
            this.BtInfo.UseVisualStyleBackColor = true;
            this.BtInfo.Click += new System.EventHandler(this.BtInfo_Click);
            // 
            // radioTemporel
            // 
            this.radioTemporel.AutoSize = true;
            this.radioTemporel.BackColor = System.Drawing.Color.White;
            this.radioTemporel.Checked = true;
            this.radioTemporel.ForeColor = System.Drawing.Color.Transparent;
            this.radioTemporel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioTemporel.Location = new System.Drawing.Point(746, 206);
            this.radioTemporel.Name = "radioTemporel";
            this.radioTemporel.Size = new System.Drawing.Size(14, 13);
            this.radioTemporel.TabIndex = 238;
            this.radioTemporel.TabStop = true;
            this.toolTip1.SetToolTip(this.radioTemporel, "Mode Temporel");
            this.radioTemporel.UseVisualStyleBackColor = false;
            this.radioTemporel.CheckedChanged += new System.EventHandler(this.radioManuel_CheckedChanged);
            // 
            // radioManuel
            // 
            this.radioManuel.AutoSize = true;
            this.radioManuel.BackColor = System.Drawing.Color.White;
            this.radioManuel.ForeColor = System.Drawing.Color.Transparent;
            this.radioManuel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioManuel.Location = new System.Drawing.Point(746, 247);
            this.radioManuel.Name = "radioManuel";
            this.radioManuel.Size = new System.Drawing.Size(14, 13);
            this.radioManuel.TabIndex = 239;
            this.toolTip1.SetToolTip(this.radioManuel, "Mode Manuel");
            this.radioManuel.UseVisualStyleBackColor = false;
            this.radioManuel.CheckedChanged += new System.EventHandler(this.radioManuel_CheckedChanged);
            // 
            // radioPasPas
            // 
            this.radioPasPas.AutoSize = true;
            this.radioPasPas.BackColor = System.Drawing.Color.White;
            this.radioPasPas.ForeColor = System.Drawing.Color.Transparent;
            this.radioPasPas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioPasPas.Location = new System.Drawing.Point(746, 285);
            this.radioPasPas.Name = "radioPasPas";
            this.radioPasPas.Size = new System.Drawing.Size(14, 13);
            this.radioPasPas.TabIndex = 240;
            this.toolTip1.SetToolTip(this.radioPasPas, "Mode Point par Point");
            this.radioPasPas.UseVisualStyleBackColor = false;
            this.radioPasPas.CheckedChanged += new System.EventHandler(this.radioManuel_CheckedChanged);
            // 
            // Zone_EA6
            // 
            this.Zone_EA6.AllowDrop = true;
            this.Zone_EA6.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA6.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA6.Location = new System.Drawing.Point(450, 126);
            this.Zone_EA6.Name = "Zone_EA6";
            this.Zone_EA6.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA6.TabIndex = 247;
            this.Zone_EA6.Text = "C7";
            this.Zone_EA6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA6, "cliquer pour sélectionner");
            this.Zone_EA6.Visible = false;
            this.Zone_EA6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA7
            // 
            this.Zone_EA7.AllowDrop = true;
            this.Zone_EA7.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA7.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA7.Location = new System.Drawing.Point(450, 144);
            this.Zone_EA7.Name = "Zone_EA7";
            this.Zone_EA7.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA7.TabIndex = 246;
            this.Zone_EA7.Text = "C8";
            this.Zone_EA7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA7, "cliquer pour sélectionner");
            this.Zone_EA7.Visible = false;
            this.Zone_EA7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA5
            // 
            this.Zone_EA5.AllowDrop = true;
            this.Zone_EA5.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA5.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA5.Location = new System.Drawing.Point(450, 108);
            this.Zone_EA5.Name = "Zone_EA5";
            this.Zone_EA5.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA5.TabIndex = 244;
            this.Zone_EA5.Text = "C6";
            this.Zone_EA5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA5, "cliquer pour sélectionner");
            this.Zone_EA5.Visible = false;
            this.Zone_EA5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA4
            // 
            this.Zone_EA4.AllowDrop = true;
            this.Zone_EA4.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA4.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA4.Location = new System.Drawing.Point(450, 90);
            this.Zone_EA4.Name = "Zone_EA4";
            this.Zone_EA4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Zone_EA4.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA4.TabIndex = 245;
            this.Zone_EA4.Text = "C5";
            this.Zone_EA4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA4, "cliquer pour sélectionner");
            this.Zone_EA4.Visible = false;
            this.Zone_EA4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA10
            // 
            this.Zone_EA10.AllowDrop = true;
            this.Zone_EA10.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA10.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA10.Location = new System.Drawing.Point(620, 126);
            this.Zone_EA10.Name = "Zone_EA10";
            this.Zone_EA10.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA10.TabIndex = 251;
            this.Zone_EA10.Text = "C11";
            this.Zone_EA10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA10, "cliquer pour sélectionner");
            this.Zone_EA10.Visible = false;
            this.Zone_EA10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA11
            // 
            this.Zone_EA11.AllowDrop = true;
            this.Zone_EA11.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA11.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA11.Location = new System.Drawing.Point(620, 144);
            this.Zone_EA11.Name = "Zone_EA11";
            this.Zone_EA11.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA11.TabIndex = 250;
            this.Zone_EA11.Text = "C12";
            this.Zone_EA11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA11, "cliquer pour sélectionner");
            this.Zone_EA11.Visible = false;
            this.Zone_EA11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA9
            // 
            this.Zone_EA9.AllowDrop = true;
            this.Zone_EA9.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA9.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA9.Location = new System.Drawing.Point(620, 108);
            this.Zone_EA9.Name = "Zone_EA9";
            this.Zone_EA9.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA9.TabIndex = 248;
            this.Zone_EA9.Text = "C10";
            this.Zone_EA9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA9, "cliquer pour sélectionner");
            this.Zone_EA9.Visible = false;
            this.Zone_EA9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Zone_EA8
            // 
            this.Zone_EA8.AllowDrop = true;
            this.Zone_EA8.BackColor = System.Drawing.Color.Silver;
            this.Zone_EA8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Zone_EA8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Zone_EA8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.Zone_EA8.ForeColor = System.Drawing.Color.Black;
            this.Zone_EA8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Zone_EA8.Location = new System.Drawing.Point(620, 90);
            this.Zone_EA8.Name = "Zone_EA8";
            this.Zone_EA8.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Zone_EA8.Size = new System.Drawing.Size(168, 18);
            this.Zone_EA8.TabIndex = 249;
            this.Zone_EA8.Text = "C9";
            this.Zone_EA8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.Zone_EA8, "cliquer pour sélectionner");
            this.Zone_EA8.Visible = false;
            this.Zone_EA8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.Zone_EA8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY16
            // 
            this.PictAxeY16.AllowDrop = true;
            this.PictAxeY16.BackColor = System.Drawing.Color.White;
            this.PictAxeY16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY16.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY16.Location = new System.Drawing.Point(555, 230);
            this.PictAxeY16.Name = "PictAxeY16";
            this.PictAxeY16.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY16.TabIndex = 234;
            this.PictAxeY16.Text = "YD0";
            this.PictAxeY16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY16.Visible = false;
            this.PictAxeY16.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY16.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY15
            // 
            this.PictAxeY15.AllowDrop = true;
            this.PictAxeY15.BackColor = System.Drawing.Color.White;
            this.PictAxeY15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY15.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY15.Location = new System.Drawing.Point(535, 191);
            this.PictAxeY15.Name = "PictAxeY15";
            this.PictAxeY15.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY15.TabIndex = 233;
            this.PictAxeY15.Text = "YD0";
            this.PictAxeY15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY15.Visible = false;
            this.PictAxeY15.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY14
            // 
            this.PictAxeY14.AllowDrop = true;
            this.PictAxeY14.BackColor = System.Drawing.Color.White;
            this.PictAxeY14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY14.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY14.Location = new System.Drawing.Point(515, 230);
            this.PictAxeY14.Name = "PictAxeY14";
            this.PictAxeY14.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY14.TabIndex = 232;
            this.PictAxeY14.Text = "YD0";
            this.PictAxeY14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY14.Visible = false;
            this.PictAxeY14.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY14.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY13
            // 
            this.PictAxeY13.AllowDrop = true;
            this.PictAxeY13.BackColor = System.Drawing.Color.White;
            this.PictAxeY13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictAxeY13.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold);
            this.PictAxeY13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PictAxeY13.Location = new System.Drawing.Point(495, 191);
            this.PictAxeY13.Name = "PictAxeY13";
            this.PictAxeY13.Size = new System.Drawing.Size(38, 43);
            this.PictAxeY13.TabIndex = 231;
            this.PictAxeY13.Text = "YDO";
            this.PictAxeY13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PictAxeY13.Visible = false;
            this.PictAxeY13.DoubleClick += new System.EventHandler(this.PictAxeY1_DoubleClick);
            this.PictAxeY13.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // timer3
            // 
            this.timer3.Interval = 2000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.Button1);
            this.Panel1.Controls.Add(this.VuMulti4);
            this.Panel1.Controls.Add(this.VuMulti3);
            this.Panel1.Controls.Add(this.VuMulti2);
            this.Panel1.Controls.Add(this.VuMulti1);
            this.Panel1.Location = new System.Drawing.Point(830, 217);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(338, 176);
            this.Panel1.TabIndex = 236;
            this.Panel1.Visible = false;
            // 
            // Button1
            // 
            this.Button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Button1.Location = new System.Drawing.Point(16, 11);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(159, 27);
            this.Button1.TabIndex = 13;
            this.Button1.Tag = "50";
            this.Button1.Text = "FERMER";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // VuMulti4
            // 
            this.VuMulti4._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.VuMulti4._free_base = System.Drawing.Color.Yellow;
            this.VuMulti4._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.VuMulti4._free_fond_1 = System.Drawing.Color.Blue;
            this.VuMulti4._free_fond_2 = System.Drawing.Color.Black;
            this.VuMulti4._free_grads = System.Drawing.Color.White;
            this.VuMulti4._free_NB_grad = 12F;
            this.VuMulti4._free_offset = 20;
            this.VuMulti4._free_rayon = 75;
            this.VuMulti4._free_text = System.Drawing.Color.Yellow;
            this.VuMulti4._free_txtmax = "25";
            this.VuMulti4._Nom_Signal = "EA0";
            this.VuMulti4._position = 36;
            this.VuMulti4._type_VU = VuMetre.nvu.typeVU.Free180;
            this.VuMulti4.BackColor = System.Drawing.Color.Transparent;
            this.VuMulti4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VuMulti4.Location = new System.Drawing.Point(212, 111);
            this.VuMulti4.Name = "VuMulti4";
            this.VuMulti4.Size = new System.Drawing.Size(120, 59);
            this.VuMulti4.TabIndex = 207;
            this.VuMulti4.Tag = "4";
            this.VuMulti4.Visible = false;
            // 
            // VuMulti3
            // 
            this.VuMulti3._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.VuMulti3._free_base = System.Drawing.Color.Yellow;
            this.VuMulti3._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.VuMulti3._free_fond_1 = System.Drawing.Color.Blue;
            this.VuMulti3._free_fond_2 = System.Drawing.Color.Black;
            this.VuMulti3._free_grads = System.Drawing.Color.White;
            this.VuMulti3._free_NB_grad = 12F;
            this.VuMulti3._free_offset = 20;
            this.VuMulti3._free_rayon = 75;
            this.VuMulti3._free_text = System.Drawing.Color.Yellow;
            this.VuMulti3._free_txtmax = "25";
            this.VuMulti3._Nom_Signal = "EA0";
            this.VuMulti3._position = 36;
            this.VuMulti3._type_VU = VuMetre.nvu.typeVU.Free180;
            this.VuMulti3.BackColor = System.Drawing.Color.Transparent;
            this.VuMulti3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VuMulti3.Location = new System.Drawing.Point(84, 111);
            this.VuMulti3.Name = "VuMulti3";
            this.VuMulti3.Size = new System.Drawing.Size(120, 59);
            this.VuMulti3.TabIndex = 206;
            this.VuMulti3.Tag = "3";
            this.VuMulti3.Visible = false;
            // 
            // VuMulti2
            // 
            this.VuMulti2._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.VuMulti2._free_base = System.Drawing.Color.Yellow;
            this.VuMulti2._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.VuMulti2._free_fond_1 = System.Drawing.Color.Blue;
            this.VuMulti2._free_fond_2 = System.Drawing.Color.Black;
            this.VuMulti2._free_grads = System.Drawing.Color.White;
            this.VuMulti2._free_NB_grad = 12F;
            this.VuMulti2._free_offset = 20;
            this.VuMulti2._free_rayon = 75;
            this.VuMulti2._free_text = System.Drawing.Color.Yellow;
            this.VuMulti2._free_txtmax = "25";
            this.VuMulti2._Nom_Signal = "EA0";
            this.VuMulti2._position = 36;
            this.VuMulti2._type_VU = VuMetre.nvu.typeVU.Free180;
            this.VuMulti2.BackColor = System.Drawing.Color.Transparent;
            this.VuMulti2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VuMulti2.Location = new System.Drawing.Point(212, 46);
            this.VuMulti2.Name = "VuMulti2";
            this.VuMulti2.Size = new System.Drawing.Size(120, 59);
            this.VuMulti2.TabIndex = 205;
            this.VuMulti2.Tag = "2";
            this.VuMulti2.Visible = false;
            // 
            // VuMulti1
            // 
            this.VuMulti1._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.VuMulti1._free_base = System.Drawing.Color.Yellow;
            this.VuMulti1._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.VuMulti1._free_fond_1 = System.Drawing.Color.Blue;
            this.VuMulti1._free_fond_2 = System.Drawing.Color.Black;
            this.VuMulti1._free_grads = System.Drawing.Color.White;
            this.VuMulti1._free_NB_grad = 12F;
            this.VuMulti1._free_offset = 20;
            this.VuMulti1._free_rayon = 75;
            this.VuMulti1._free_text = System.Drawing.Color.Yellow;
            this.VuMulti1._free_txtmax = "25";
            this.VuMulti1._Nom_Signal = "EA0";
            this.VuMulti1._position = 36;
            this.VuMulti1._type_VU = VuMetre.nvu.typeVU.Free180;
            this.VuMulti1.BackColor = System.Drawing.Color.Transparent;
            this.VuMulti1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.VuMulti1.Location = new System.Drawing.Point(86, 46);
            this.VuMulti1.Name = "VuMulti1";
            this.VuMulti1.Size = new System.Drawing.Size(120, 59);
            this.VuMulti1.TabIndex = 204;
            this.VuMulti1.Tag = "1";
            this.VuMulti1.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::AlvaVio.Properties.Resources.Ecaptoo;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox1.Location = new System.Drawing.Point(253, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(571, 186);
            this.pictureBox1.TabIndex = 237;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // BtTerrain
            // 
            this.BtTerrain.Image = ((System.Drawing.Image)(resources.GetObject("BtTerrain.Image")));
            this.BtTerrain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtTerrain.Location = new System.Drawing.Point(73, 67);
            this.BtTerrain.Name = "BtTerrain";
            this.BtTerrain.Size = new System.Drawing.Size(176, 64);
            this.BtTerrain.TabIndex = 242;
            this.BtTerrain.Text = "TERRAIN";
            this.BtTerrain.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtTerrain.UseVisualStyleBackColor = true;
            this.BtTerrain.Click += new System.EventHandler(this.BtTerrain_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(830, 399);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(547, 186);
            this.pictureBox2.TabIndex = 243;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // Vu1
            // 
            this.Vu1._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu1._free_base = System.Drawing.Color.Yellow;
            this.Vu1._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu1._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu1._free_fond_2 = System.Drawing.Color.Black;
            this.Vu1._free_grads = System.Drawing.Color.White;
            this.Vu1._free_NB_grad = 12F;
            this.Vu1._free_offset = 20;
            this.Vu1._free_rayon = 75;
            this.Vu1._free_text = System.Drawing.Color.Yellow;
            this.Vu1._free_txtmax = "25";
            this.Vu1._Nom_Signal = "EA0";
            this.Vu1._position = 36;
            this.Vu1._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu1.BackColor = System.Drawing.Color.Transparent;
            this.Vu1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu1.Location = new System.Drawing.Point(4, 187);
            this.Vu1.Name = "Vu1";
            this.Vu1.Size = new System.Drawing.Size(120, 59);
            this.Vu1.TabIndex = 202;
            this.Vu1.Tag = "0";
            this.Vu1.Visible = false;
            this.Vu1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu2
            // 
            this.Vu2._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu2._free_base = System.Drawing.Color.Yellow;
            this.Vu2._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu2._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu2._free_fond_2 = System.Drawing.Color.Black;
            this.Vu2._free_grads = System.Drawing.Color.White;
            this.Vu2._free_NB_grad = 12F;
            this.Vu2._free_offset = 20;
            this.Vu2._free_rayon = 75;
            this.Vu2._free_text = System.Drawing.Color.Yellow;
            this.Vu2._free_txtmax = "25";
            this.Vu2._Nom_Signal = "EA0";
            this.Vu2._position = 36;
            this.Vu2._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu2.BackColor = System.Drawing.Color.Transparent;
            this.Vu2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu2.Location = new System.Drawing.Point(128, 187);
            this.Vu2.Name = "Vu2";
            this.Vu2.Size = new System.Drawing.Size(120, 59);
            this.Vu2.TabIndex = 203;
            this.Vu2.Tag = "1";
            this.Vu2.Visible = false;
            this.Vu2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu12
            // 
            this.Vu12._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu12._free_base = System.Drawing.Color.Yellow;
            this.Vu12._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu12._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu12._free_fond_2 = System.Drawing.Color.Black;
            this.Vu12._free_grads = System.Drawing.Color.White;
            this.Vu12._free_NB_grad = 12F;
            this.Vu12._free_offset = 20;
            this.Vu12._free_rayon = 75;
            this.Vu12._free_text = System.Drawing.Color.Yellow;
            this.Vu12._free_txtmax = "25";
            this.Vu12._Nom_Signal = "EA0";
            this.Vu12._position = 36;
            this.Vu12._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu12.BackColor = System.Drawing.Color.Transparent;
            this.Vu12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu12.Location = new System.Drawing.Point(128, 495);
            this.Vu12.Name = "Vu12";
            this.Vu12.Size = new System.Drawing.Size(120, 59);
            this.Vu12.TabIndex = 213;
            this.Vu12.Tag = "11";
            this.Vu12.Visible = false;
            this.Vu12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu11
            // 
            this.Vu11._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu11._free_base = System.Drawing.Color.Yellow;
            this.Vu11._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu11._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu11._free_fond_2 = System.Drawing.Color.Black;
            this.Vu11._free_grads = System.Drawing.Color.White;
            this.Vu11._free_NB_grad = 12F;
            this.Vu11._free_offset = 20;
            this.Vu11._free_rayon = 75;
            this.Vu11._free_text = System.Drawing.Color.Yellow;
            this.Vu11._free_txtmax = "25";
            this.Vu11._Nom_Signal = "EA0";
            this.Vu11._position = 36;
            this.Vu11._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu11.BackColor = System.Drawing.Color.Transparent;
            this.Vu11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu11.Location = new System.Drawing.Point(3, 495);
            this.Vu11.Name = "Vu11";
            this.Vu11.Size = new System.Drawing.Size(120, 59);
            this.Vu11.TabIndex = 212;
            this.Vu11.Tag = "10";
            this.Vu11.Visible = false;
            this.Vu11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu10
            // 
            this.Vu10._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu10._free_base = System.Drawing.Color.Yellow;
            this.Vu10._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu10._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu10._free_fond_2 = System.Drawing.Color.Black;
            this.Vu10._free_grads = System.Drawing.Color.White;
            this.Vu10._free_NB_grad = 12F;
            this.Vu10._free_offset = 20;
            this.Vu10._free_rayon = 75;
            this.Vu10._free_text = System.Drawing.Color.Yellow;
            this.Vu10._free_txtmax = "25";
            this.Vu10._Nom_Signal = "EA0";
            this.Vu10._position = 36;
            this.Vu10._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu10.BackColor = System.Drawing.Color.Transparent;
            this.Vu10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu10.Location = new System.Drawing.Point(128, 433);
            this.Vu10.Name = "Vu10";
            this.Vu10.Size = new System.Drawing.Size(120, 59);
            this.Vu10.TabIndex = 211;
            this.Vu10.Tag = "9";
            this.Vu10.Visible = false;
            this.Vu10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu8
            // 
            this.Vu8._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu8._free_base = System.Drawing.Color.Yellow;
            this.Vu8._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu8._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu8._free_fond_2 = System.Drawing.Color.Black;
            this.Vu8._free_grads = System.Drawing.Color.White;
            this.Vu8._free_NB_grad = 12F;
            this.Vu8._free_offset = 20;
            this.Vu8._free_rayon = 75;
            this.Vu8._free_text = System.Drawing.Color.Yellow;
            this.Vu8._free_txtmax = "25";
            this.Vu8._Nom_Signal = "EA0";
            this.Vu8._position = 36;
            this.Vu8._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu8.BackColor = System.Drawing.Color.Transparent;
            this.Vu8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu8.Location = new System.Drawing.Point(128, 371);
            this.Vu8.Name = "Vu8";
            this.Vu8.Size = new System.Drawing.Size(120, 59);
            this.Vu8.TabIndex = 210;
            this.Vu8.Tag = "7";
            this.Vu8.Visible = false;
            this.Vu8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu6
            // 
            this.Vu6._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu6._free_base = System.Drawing.Color.Yellow;
            this.Vu6._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu6._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu6._free_fond_2 = System.Drawing.Color.Black;
            this.Vu6._free_grads = System.Drawing.Color.White;
            this.Vu6._free_NB_grad = 12F;
            this.Vu6._free_offset = 20;
            this.Vu6._free_rayon = 75;
            this.Vu6._free_text = System.Drawing.Color.Yellow;
            this.Vu6._free_txtmax = "25";
            this.Vu6._Nom_Signal = "EA0";
            this.Vu6._position = 36;
            this.Vu6._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu6.BackColor = System.Drawing.Color.Transparent;
            this.Vu6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu6.Location = new System.Drawing.Point(128, 309);
            this.Vu6.Name = "Vu6";
            this.Vu6.Size = new System.Drawing.Size(120, 59);
            this.Vu6.TabIndex = 209;
            this.Vu6.Tag = "5";
            this.Vu6.Visible = false;
            this.Vu6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu4
            // 
            this.Vu4._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu4._free_base = System.Drawing.Color.Yellow;
            this.Vu4._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu4._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu4._free_fond_2 = System.Drawing.Color.Black;
            this.Vu4._free_grads = System.Drawing.Color.White;
            this.Vu4._free_NB_grad = 12F;
            this.Vu4._free_offset = 20;
            this.Vu4._free_rayon = 75;
            this.Vu4._free_text = System.Drawing.Color.Yellow;
            this.Vu4._free_txtmax = "25";
            this.Vu4._Nom_Signal = "EA0";
            this.Vu4._position = 36;
            this.Vu4._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu4.BackColor = System.Drawing.Color.Transparent;
            this.Vu4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu4.Location = new System.Drawing.Point(128, 247);
            this.Vu4.Name = "Vu4";
            this.Vu4.Size = new System.Drawing.Size(120, 59);
            this.Vu4.TabIndex = 208;
            this.Vu4.Tag = "3";
            this.Vu4.Visible = false;
            this.Vu4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu9
            // 
            this.Vu9._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu9._free_base = System.Drawing.Color.Yellow;
            this.Vu9._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu9._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu9._free_fond_2 = System.Drawing.Color.Black;
            this.Vu9._free_grads = System.Drawing.Color.White;
            this.Vu9._free_NB_grad = 12F;
            this.Vu9._free_offset = 20;
            this.Vu9._free_rayon = 75;
            this.Vu9._free_text = System.Drawing.Color.Yellow;
            this.Vu9._free_txtmax = "25";
            this.Vu9._Nom_Signal = "EA0";
            this.Vu9._position = 36;
            this.Vu9._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu9.BackColor = System.Drawing.Color.Transparent;
            this.Vu9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu9.Location = new System.Drawing.Point(4, 433);
            this.Vu9.Name = "Vu9";
            this.Vu9.Size = new System.Drawing.Size(120, 59);
            this.Vu9.TabIndex = 207;
            this.Vu9.Tag = "8";
            this.Vu9.Visible = false;
            this.Vu9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu7
            // 
            this.Vu7._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu7._free_base = System.Drawing.Color.Yellow;
            this.Vu7._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu7._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu7._free_fond_2 = System.Drawing.Color.Black;
            this.Vu7._free_grads = System.Drawing.Color.White;
            this.Vu7._free_NB_grad = 12F;
            this.Vu7._free_offset = 20;
            this.Vu7._free_rayon = 75;
            this.Vu7._free_text = System.Drawing.Color.Yellow;
            this.Vu7._free_txtmax = "25";
            this.Vu7._Nom_Signal = "EA0";
            this.Vu7._position = 36;
            this.Vu7._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu7.BackColor = System.Drawing.Color.Transparent;
            this.Vu7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu7.Location = new System.Drawing.Point(4, 371);
            this.Vu7.Name = "Vu7";
            this.Vu7.Size = new System.Drawing.Size(120, 59);
            this.Vu7.TabIndex = 206;
            this.Vu7.Tag = "6";
            this.Vu7.Visible = false;
            this.Vu7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu5
            // 
            this.Vu5._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu5._free_base = System.Drawing.Color.Yellow;
            this.Vu5._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu5._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu5._free_fond_2 = System.Drawing.Color.Black;
            this.Vu5._free_grads = System.Drawing.Color.White;
            this.Vu5._free_NB_grad = 12F;
            this.Vu5._free_offset = 20;
            this.Vu5._free_rayon = 75;
            this.Vu5._free_text = System.Drawing.Color.Yellow;
            this.Vu5._free_txtmax = "25";
            this.Vu5._Nom_Signal = "EA0";
            this.Vu5._position = 36;
            this.Vu5._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu5.BackColor = System.Drawing.Color.Transparent;
            this.Vu5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu5.Location = new System.Drawing.Point(4, 309);
            this.Vu5.Name = "Vu5";
            this.Vu5.Size = new System.Drawing.Size(120, 59);
            this.Vu5.TabIndex = 205;
            this.Vu5.Tag = "4";
            this.Vu5.Visible = false;
            this.Vu5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // Vu3
            // 
            this.Vu3._Couleur_aiguille = System.Drawing.Color.Yellow;
            this.Vu3._free_base = System.Drawing.Color.Yellow;
            this.Vu3._free_effect = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.Vu3._free_fond_1 = System.Drawing.Color.Blue;
            this.Vu3._free_fond_2 = System.Drawing.Color.Black;
            this.Vu3._free_grads = System.Drawing.Color.White;
            this.Vu3._free_NB_grad = 12F;
            this.Vu3._free_offset = 20;
            this.Vu3._free_rayon = 75;
            this.Vu3._free_text = System.Drawing.Color.Yellow;
            this.Vu3._free_txtmax = "25";
            this.Vu3._Nom_Signal = "EA0";
            this.Vu3._position = 36;
            this.Vu3._type_VU = VuMetre.nvu.typeVU.Free180;
            this.Vu3.BackColor = System.Drawing.Color.Transparent;
            this.Vu3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu3.Location = new System.Drawing.Point(4, 247);
            this.Vu3.Name = "Vu3";
            this.Vu3.Size = new System.Drawing.Size(120, 59);
            this.Vu3.TabIndex = 204;
            this.Vu3.Tag = "2";
            this.Vu3.Visible = false;
            this.Vu3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // lblNbreInterface
            // 
            this.lblNbreInterface.BackColor = System.Drawing.Color.SeaGreen;
            this.lblNbreInterface.Location = new System.Drawing.Point(409, 37);
            this.lblNbreInterface.Name = "lblNbreInterface";
            this.lblNbreInterface.Size = new System.Drawing.Size(260, 30);
            this.lblNbreInterface.TabIndex = 252;
            this.lblNbreInterface.Text = "label2";
            this.lblNbreInterface.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNbreInterface.Visible = false;
            // 
            // FirstCAPTO2ALL
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ControlBox = false;
            this.Controls.Add(this.BtTerrain);
            this.Controls.Add(this.Bt_TP);
            this.Controls.Add(this.BT_CONNECTION);
            this.Controls.Add(this.lblNbreInterface);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Zone_EA10);
            this.Controls.Add(this.Zone_EA11);
            this.Controls.Add(this.Zone_EA9);
            this.Controls.Add(this.Zone_EA8);
            this.Controls.Add(this.Zone_EA6);
            this.Controls.Add(this.Zone_EA7);
            this.Controls.Add(this.Zone_EA5);
            this.Controls.Add(this.Zone_EA4);
            this.Controls.Add(this.radioPasPas);
            this.Controls.Add(this.radioManuel);
            this.Controls.Add(this.radioTemporel);
            this.Controls.Add(this.btCalibre2);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.btCalibre1);
            this.Controls.Add(this.btCalibre12);
            this.Controls.Add(this.btCalibre11);
            this.Controls.Add(this.btCalibre10);
            this.Controls.Add(this.btCalibre9);
            this.Controls.Add(this.btCalibre8);
            this.Controls.Add(this.btCalibre7);
            this.Controls.Add(this.btCalibre6);
            this.Controls.Add(this.btCalibre5);
            this.Controls.Add(this.btCalibre3);
            this.Controls.Add(this.btCalibre4);
            this.Controls.Add(this.PictAxeY16);
            this.Controls.Add(this.ListBox1);
            this.Controls.Add(this.PictAxeY15);
            this.Controls.Add(this.PictAxeY14);
            this.Controls.Add(this.PictAxeY13);
            this.Controls.Add(this.PictAxeType);
            this.Controls.Add(this.PictPas);
            this.Controls.Add(this.PictTime);
            this.Controls.Add(this.PictWrite);
            this.Controls.Add(this.PicturePoub);
            this.Controls.Add(this.PictAxeY12);
            this.Controls.Add(this.PictAxeY11);
            this.Controls.Add(this.PictAxeY10);
            this.Controls.Add(this.PictAxeY9);
            this.Controls.Add(this.PictAxeY8);
            this.Controls.Add(this.PictAxeY7);
            this.Controls.Add(this.PictAxeY6);
            this.Controls.Add(this.PictAxeY5);
            this.Controls.Add(this.PictAxeY4);
            this.Controls.Add(this.PictAxeY3);
            this.Controls.Add(this.PictAxeY2);
            this.Controls.Add(this.PictAxeY1);
            this.Controls.Add(this.PictAxeX);
            this.Controls.Add(this.PictAxeY);
            this.Controls.Add(this.CheckVue12);
            this.Controls.Add(this.CheckVue11);
            this.Controls.Add(this.CheckVue10);
            this.Controls.Add(this.CheckVue9);
            this.Controls.Add(this.CheckVue8);
            this.Controls.Add(this.CheckVue7);
            this.Controls.Add(this.CheckVue6);
            this.Controls.Add(this.CheckVue5);
            this.Controls.Add(this.CheckVue4);
            this.Controls.Add(this.CheckVue3);
            this.Controls.Add(this.CheckVue2);
            this.Controls.Add(this.CheckVue1);
            this.Controls.Add(this.BTVue12);
            this.Controls.Add(this.BTVue11);
            this.Controls.Add(this.BTVue10);
            this.Controls.Add(this.BTVue9);
            this.Controls.Add(this.BTVue8);
            this.Controls.Add(this.BTVue7);
            this.Controls.Add(this.BTVue6);
            this.Controls.Add(this.BTVue5);
            this.Controls.Add(this.BTVue4);
            this.Controls.Add(this.BTVue3);
            this.Controls.Add(this.BTVue2);
            this.Controls.Add(this.BTVue1);
            this.Controls.Add(this.Bt_QUITTER);
            this.Controls.Add(this.BtInfo);
            this.Controls.Add(this.btRAZAll);
            this.Controls.Add(this.Bt_ACQUISITION);
            this.Controls.Add(this.PictGraphe);
            this.Controls.Add(this.Zone_EA2);
            this.Controls.Add(this.Zone_EA3);
            this.Controls.Add(this.Zone_EA1);
            this.Controls.Add(this.Vu1);
            this.Controls.Add(this.Vu2);
            this.Controls.Add(this.Vu12);
            this.Controls.Add(this.Zone_EA0);
            this.Controls.Add(this.Vu11);
            this.Controls.Add(this.Vu10);
            this.Controls.Add(this.Vu8);
            this.Controls.Add(this.Vu6);
            this.Controls.Add(this.Vu4);
            this.Controls.Add(this.Vu9);
            this.Controls.Add(this.Vu7);
            this.Controls.Add(this.Vu5);
            this.Controls.Add(this.Vu3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.Name = "FirstCAPTO2ALL";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FirstPage_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FirstPagePaint);
            this.Shown += new System.EventHandler(this.FirstPage_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FirstPage_DragDrop);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FirstPage_FormClosed);
            this.Resize += new System.EventHandler(this.FirstPage_Resize);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.FirstPage_DragOver);
            this.ContextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicturePoub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BTVue1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictAxeY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictGraphe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictPas)).EndInit();
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
