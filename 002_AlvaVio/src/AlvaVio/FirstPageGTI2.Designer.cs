namespace AlvaVio
{
    partial class FirstPageGTI2 
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlvaVio.FirstPageGTI2));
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
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBarre1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemGES = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBarre2 = new System.Windows.Forms.ToolStripSeparator();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.Button1 = new System.Windows.Forms.Button();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.VuMulti4 = new VuMetre.nvu();
            this.VuMulti3 = new VuMetre.nvu();
            this.VuMulti2 = new VuMetre.nvu();
            this.VuMulti1 = new VuMetre.nvu();
            this.PictTime = new System.Windows.Forms.PictureBox();
            this.PictWrite = new System.Windows.Forms.PictureBox();
            this.PicturePoub = new System.Windows.Forms.PictureBox();
            this.BT_CONNECTION = new System.Windows.Forms.Button();
            this.Bt_QUITTER = new System.Windows.Forms.Button();
            this.Bt_ACQUISITION = new System.Windows.Forms.Button();
            this.Bt_TP = new System.Windows.Forms.Button();
            this.BTVue12 = new System.Windows.Forms.PictureBox();
            this.BTVue11 = new System.Windows.Forms.PictureBox();
            this.BTVue10 = new System.Windows.Forms.PictureBox();
            this.BTVue9 = new System.Windows.Forms.PictureBox();
            this.BTVue8 = new System.Windows.Forms.PictureBox();
            this.BTVue7 = new System.Windows.Forms.PictureBox();
            this.BTVue6 = new System.Windows.Forms.PictureBox();
            this.BTVue5 = new System.Windows.Forms.PictureBox();
            this.BTVue4 = new System.Windows.Forms.PictureBox();
            this.BTVue3 = new System.Windows.Forms.PictureBox();
            this.BTVue2 = new System.Windows.Forms.PictureBox();
            this.BTVue1 = new System.Windows.Forms.PictureBox();
            this.PictAxeY = new System.Windows.Forms.PictureBox();
            this.PictGraphe = new System.Windows.Forms.PictureBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.ZoneGTI2_0 = new System.Windows.Forms.PictureBox();
            this.ZoneGTI2_Y0 = new System.Windows.Forms.PictureBox();
            this.ZoneGTI2_Y3 = new System.Windows.Forms.PictureBox();
            this.ZoneGTI2_Y2 = new System.Windows.Forms.PictureBox();
            this.ZoneGTI2_Y1 = new System.Windows.Forms.PictureBox();
            this.ZoneGTI2_YD3 = new System.Windows.Forms.PictureBox();
            this.ZoneGTI2_YD0 = new System.Windows.Forms.PictureBox();
            this.ZoneGTI2_YD1 = new System.Windows.Forms.PictureBox();
            this.ZoneGTI2_YD2 = new System.Windows.Forms.PictureBox();
            this.ZoneGTI2_G = new System.Windows.Forms.Label();
            this.ZoneGTI2_J = new System.Windows.Forms.Label();
            this.ZoneGTI2_I = new System.Windows.Forms.Label();
            this.ZoneGTI2_H = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.PictPas = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ZoneGTI2_EA5 = new System.Windows.Forms.Label();
            this.ZoneGTI2_EA6 = new System.Windows.Forms.Label();
            this.ZoneGTI2_EA4 = new System.Windows.Forms.Label();
            this.ZoneGTI2_EA7 = new System.Windows.Forms.Label();
            this.ZoneGTI2_EA1 = new System.Windows.Forms.Label();
            this.ZoneGTI2_EA2 = new System.Windows.Forms.Label();
            this.ZoneGTI2_EA0 = new System.Windows.Forms.Label();
            this.ZoneGTI2_EA3 = new System.Windows.Forms.Label();
            this.ListBox1 = new System.Windows.Forms.ListBox();
            this.btCalibre1 = new System.Windows.Forms.Button();
            this.btCalibre2 = new System.Windows.Forms.Button();
            this.btCalibre4 = new System.Windows.Forms.Button();
            this.btCalibre3 = new System.Windows.Forms.Button();
            this.btCalibre5 = new System.Windows.Forms.Button();
            this.btCalibre6 = new System.Windows.Forms.Button();
            this.btCalibre7 = new System.Windows.Forms.Button();
            this.btCalibre8 = new System.Windows.Forms.Button();
            this.btCalibre9 = new System.Windows.Forms.Button();
            this.btCalibre10 = new System.Windows.Forms.Button();
            this.btCalibre12 = new System.Windows.Forms.Button();
            this.btCalibre11 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btRAZAll = new System.Windows.Forms.Button();
            this.PictAxeType = new System.Windows.Forms.Label();
            this.BtInfo = new System.Windows.Forms.Button();
            this.PictAxeY16 = new System.Windows.Forms.Label();
            this.PictAxeY15 = new System.Windows.Forms.Label();
            this.PictAxeY14 = new System.Windows.Forms.Label();
            this.PictAxeY13 = new System.Windows.Forms.Label();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.ctrlGenerateurLong1 = new VisuControls.CtrlGenerateurLong();
            this.Vu12 = new VuMetre.nvu();
            this.Vu11 = new VuMetre.nvu();
            this.Vu10 = new VuMetre.nvu();
            this.Vu8 = new VuMetre.nvu();
            this.Vu6 = new VuMetre.nvu();
            this.Vu4 = new VuMetre.nvu();
            this.Vu9 = new VuMetre.nvu();
            this.Vu7 = new VuMetre.nvu();
            this.Vu5 = new VuMetre.nvu();
            this.Vu3 = new VuMetre.nvu();
            this.Vu2 = new VuMetre.nvu();
            this.Vu1 = new VuMetre.nvu();
            this.ContextMenu1.SuspendLayout();
            this.Panel1.SuspendLayout();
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
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_Y0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_Y3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_Y2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_Y1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_YD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_YD0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_YD1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_YD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictPas)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PictAxeX
            // 
            this.PictAxeX.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PictAxeX, "PictAxeX");
            this.PictAxeX.ForeColor = System.Drawing.Color.Black;
            this.PictAxeX.Name = "PictAxeX";
            this.toolTip1.SetToolTip(this.PictAxeX, resources.GetString("PictAxeX.ToolTip"));
            // 
            // PictAxeY12
            // 
            this.PictAxeY12.AllowDrop = true;
            this.PictAxeY12.BackColor = System.Drawing.Color.White;
            this.PictAxeY12.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY12, "PictAxeY12");
            this.PictAxeY12.Name = "PictAxeY12";
            this.PictAxeY12.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY12.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY11
            // 
            this.PictAxeY11.AllowDrop = true;
            this.PictAxeY11.BackColor = System.Drawing.Color.White;
            this.PictAxeY11.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY11, "PictAxeY11");
            this.PictAxeY11.Name = "PictAxeY11";
            this.PictAxeY11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY11.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY10
            // 
            this.PictAxeY10.AllowDrop = true;
            this.PictAxeY10.BackColor = System.Drawing.Color.White;
            this.PictAxeY10.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY10, "PictAxeY10");
            this.PictAxeY10.Name = "PictAxeY10";
            this.PictAxeY10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY10.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY9
            // 
            this.PictAxeY9.AllowDrop = true;
            this.PictAxeY9.BackColor = System.Drawing.Color.White;
            this.PictAxeY9.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY9, "PictAxeY9");
            this.PictAxeY9.Name = "PictAxeY9";
            this.PictAxeY9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY9.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY8
            // 
            this.PictAxeY8.AllowDrop = true;
            this.PictAxeY8.BackColor = System.Drawing.Color.White;
            this.PictAxeY8.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY8, "PictAxeY8");
            this.PictAxeY8.Name = "PictAxeY8";
            this.PictAxeY8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY8.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY7
            // 
            this.PictAxeY7.AllowDrop = true;
            this.PictAxeY7.BackColor = System.Drawing.Color.White;
            this.PictAxeY7.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY7, "PictAxeY7");
            this.PictAxeY7.Name = "PictAxeY7";
            this.PictAxeY7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY7.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY6
            // 
            this.PictAxeY6.AllowDrop = true;
            this.PictAxeY6.BackColor = System.Drawing.Color.White;
            this.PictAxeY6.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY6, "PictAxeY6");
            this.PictAxeY6.Name = "PictAxeY6";
            this.PictAxeY6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY6.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY5
            // 
            this.PictAxeY5.AllowDrop = true;
            this.PictAxeY5.BackColor = System.Drawing.Color.White;
            this.PictAxeY5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY5, "PictAxeY5");
            this.PictAxeY5.Name = "PictAxeY5";
            this.PictAxeY5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY5.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY4
            // 
            this.PictAxeY4.AllowDrop = true;
            this.PictAxeY4.BackColor = System.Drawing.Color.White;
            this.PictAxeY4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY4, "PictAxeY4");
            this.PictAxeY4.Name = "PictAxeY4";
            this.PictAxeY4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY4.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY3
            // 
            this.PictAxeY3.AllowDrop = true;
            this.PictAxeY3.BackColor = System.Drawing.Color.White;
            this.PictAxeY3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY3, "PictAxeY3");
            this.PictAxeY3.Name = "PictAxeY3";
            this.PictAxeY3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY3.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY2
            // 
            this.PictAxeY2.AllowDrop = true;
            this.PictAxeY2.BackColor = System.Drawing.Color.White;
            this.PictAxeY2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY2, "PictAxeY2");
            this.PictAxeY2.Name = "PictAxeY2";
            this.PictAxeY2.DoubleClick += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY2.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY1
            // 
            this.PictAxeY1.AllowDrop = true;
            this.PictAxeY1.BackColor = System.Drawing.Color.White;
            this.PictAxeY1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY1, "PictAxeY1");
            this.PictAxeY1.Name = "PictAxeY1";
            this.PictAxeY1.DoubleClick += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.ForeColor = System.Drawing.Color.DarkRed;
            this.Label1.Name = "Label1";
            // 
            // CheckVue12
            // 
            resources.ApplyResources(this.CheckVue12, "CheckVue12");
            this.CheckVue12.BackColor = System.Drawing.Color.Black;
            this.CheckVue12.Name = "CheckVue12";
            this.CheckVue12.UseVisualStyleBackColor = false;
            this.CheckVue12.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue11
            // 
            resources.ApplyResources(this.CheckVue11, "CheckVue11");
            this.CheckVue11.BackColor = System.Drawing.Color.Black;
            this.CheckVue11.Name = "CheckVue11";
            this.CheckVue11.UseVisualStyleBackColor = false;
            this.CheckVue11.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue10
            // 
            resources.ApplyResources(this.CheckVue10, "CheckVue10");
            this.CheckVue10.BackColor = System.Drawing.Color.Black;
            this.CheckVue10.Name = "CheckVue10";
            this.CheckVue10.UseVisualStyleBackColor = false;
            this.CheckVue10.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue9
            // 
            resources.ApplyResources(this.CheckVue9, "CheckVue9");
            this.CheckVue9.BackColor = System.Drawing.Color.Black;
            this.CheckVue9.Name = "CheckVue9";
            this.CheckVue9.UseVisualStyleBackColor = false;
            this.CheckVue9.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue8
            // 
            resources.ApplyResources(this.CheckVue8, "CheckVue8");
            this.CheckVue8.BackColor = System.Drawing.Color.Black;
            this.CheckVue8.Name = "CheckVue8";
            this.CheckVue8.UseVisualStyleBackColor = false;
            this.CheckVue8.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue7
            // 
            resources.ApplyResources(this.CheckVue7, "CheckVue7");
            this.CheckVue7.BackColor = System.Drawing.Color.Black;
            this.CheckVue7.Name = "CheckVue7";
            this.CheckVue7.UseVisualStyleBackColor = false;
            this.CheckVue7.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue6
            // 
            resources.ApplyResources(this.CheckVue6, "CheckVue6");
            this.CheckVue6.BackColor = System.Drawing.Color.Black;
            this.CheckVue6.Name = "CheckVue6";
            this.CheckVue6.UseVisualStyleBackColor = false;
            this.CheckVue6.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue5
            // 
            resources.ApplyResources(this.CheckVue5, "CheckVue5");
            this.CheckVue5.BackColor = System.Drawing.Color.Black;
            this.CheckVue5.Name = "CheckVue5";
            this.CheckVue5.UseVisualStyleBackColor = false;
            this.CheckVue5.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue4
            // 
            resources.ApplyResources(this.CheckVue4, "CheckVue4");
            this.CheckVue4.BackColor = System.Drawing.Color.Black;
            this.CheckVue4.Name = "CheckVue4";
            this.CheckVue4.UseVisualStyleBackColor = false;
            this.CheckVue4.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue3
            // 
            resources.ApplyResources(this.CheckVue3, "CheckVue3");
            this.CheckVue3.BackColor = System.Drawing.Color.Black;
            this.CheckVue3.Name = "CheckVue3";
            this.CheckVue3.UseVisualStyleBackColor = false;
            this.CheckVue3.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue2
            // 
            resources.ApplyResources(this.CheckVue2, "CheckVue2");
            this.CheckVue2.BackColor = System.Drawing.Color.Black;
            this.CheckVue2.Name = "CheckVue2";
            this.CheckVue2.UseVisualStyleBackColor = false;
            this.CheckVue2.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // CheckVue1
            // 
            resources.ApplyResources(this.CheckVue1, "CheckVue1");
            this.CheckVue1.BackColor = System.Drawing.Color.Black;
            this.CheckVue1.Name = "CheckVue1";
            this.CheckVue1.UseVisualStyleBackColor = false;
            this.CheckVue1.Click += new System.EventHandler(this.CheckVues_Click);
            // 
            // ContextMenu1
            // 
            this.ContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem1,
            this.ToolStripMenuItem2,
            this.ToolStripMenuItemBarre1,
            this.ToolStripMenuItemGES,
            this.ToolStripMenuItemBarre2});
            this.ContextMenu1.Name = "ContextMenu1";
            resources.ApplyResources(this.ContextMenu1, "ContextMenu1");
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            resources.ApplyResources(this.ToolStripMenuItem1, "ToolStripMenuItem1");
            this.ToolStripMenuItem1.Click += new System.EventHandler(this.ToolStripMenuItem1_Click);
            // 
            // ToolStripMenuItem2
            // 
            this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            resources.ApplyResources(this.ToolStripMenuItem2, "ToolStripMenuItem2");
            this.ToolStripMenuItem2.Click += new System.EventHandler(this.ToolStripMenuItem2_Click);
            // 
            // ToolStripMenuItemBarre1
            // 
            this.ToolStripMenuItemBarre1.Name = "ToolStripMenuItemBarre1";
            resources.ApplyResources(this.ToolStripMenuItemBarre1, "ToolStripMenuItemBarre1");
            // 
            // ToolStripMenuItemGES
            // 
            this.ToolStripMenuItemGES.Name = "ToolStripMenuItemGES";
            resources.ApplyResources(this.ToolStripMenuItemGES, "ToolStripMenuItemGES");
            this.ToolStripMenuItemGES.Click += new System.EventHandler(this.ToolStripMenuItemGES_Click);
            // 
            // ToolStripMenuItemBarre2
            // 
            this.ToolStripMenuItemBarre2.Name = "ToolStripMenuItemBarre2";
            resources.ApplyResources(this.ToolStripMenuItemBarre2, "ToolStripMenuItemBarre2");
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
            // Button1
            // 
            resources.ApplyResources(this.Button1, "Button1");
            this.Button1.Name = "Button1";
            this.Button1.Tag = "50";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.VuMulti4);
            this.Panel1.Controls.Add(this.VuMulti3);
            this.Panel1.Controls.Add(this.VuMulti2);
            this.Panel1.Controls.Add(this.VuMulti1);
            this.Panel1.Controls.Add(this.Button1);
            resources.ApplyResources(this.Panel1, "Panel1");
            this.Panel1.Name = "Panel1";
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
            this.VuMulti4._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.VuMulti4.BackColor = System.Drawing.Color.Transparent;
            this.VuMulti4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.VuMulti4, "VuMulti4");
            this.VuMulti4.Name = "VuMulti4";
            this.VuMulti4.Tag = "4";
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
            this.VuMulti3._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.VuMulti3.BackColor = System.Drawing.Color.Transparent;
            this.VuMulti3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.VuMulti3, "VuMulti3");
            this.VuMulti3.Name = "VuMulti3";
            this.VuMulti3.Tag = "3";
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
            this.VuMulti2._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.VuMulti2.BackColor = System.Drawing.Color.Transparent;
            this.VuMulti2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.VuMulti2, "VuMulti2");
            this.VuMulti2.Name = "VuMulti2";
            this.VuMulti2.Tag = "2";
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
            this.VuMulti1._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.VuMulti1.BackColor = System.Drawing.Color.Transparent;
            this.VuMulti1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.VuMulti1, "VuMulti1");
            this.VuMulti1.Name = "VuMulti1";
            this.VuMulti1.Tag = "1";
            // 
            // PictTime
            // 
            this.PictTime.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PictTime, "PictTime");
            this.PictTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictTime.Name = "PictTime";
            this.PictTime.TabStop = false;
            this.toolTip1.SetToolTip(this.PictTime, resources.GetString("PictTime.ToolTip"));
            this.PictTime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictWrite
            // 
            this.PictWrite.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PictWrite, "PictWrite");
            this.PictWrite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictWrite.Name = "PictWrite";
            this.PictWrite.TabStop = false;
            this.toolTip1.SetToolTip(this.PictWrite, resources.GetString("PictWrite.ToolTip"));
            this.PictWrite.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictWrite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PicturePoub
            // 
            this.PicturePoub.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PicturePoub, "PicturePoub");
            this.PicturePoub.Cursor = System.Windows.Forms.Cursors.Default;
            this.PicturePoub.Name = "PicturePoub";
            this.PicturePoub.TabStop = false;
            this.toolTip1.SetToolTip(this.PicturePoub, resources.GetString("PicturePoub.ToolTip"));
            // 
            // BT_CONNECTION
            // 
            resources.ApplyResources(this.BT_CONNECTION, "BT_CONNECTION");
            this.BT_CONNECTION.ForeColor = System.Drawing.Color.Black;
            this.BT_CONNECTION.Image = global::AlvaVio.Properties.Resources.GTI2mini1;
            this.BT_CONNECTION.Name = "BT_CONNECTION";
            this.BT_CONNECTION.UseVisualStyleBackColor = true;
            this.BT_CONNECTION.Click += new System.EventHandler(this.BT_CONNECTION_Click);
            // 
            // Bt_QUITTER
            // 
            resources.ApplyResources(this.Bt_QUITTER, "Bt_QUITTER");
            this.Bt_QUITTER.ForeColor = System.Drawing.Color.Black;
            this.Bt_QUITTER.Name = "Bt_QUITTER";
            this.Bt_QUITTER.UseVisualStyleBackColor = true;
            this.Bt_QUITTER.Click += new System.EventHandler(this.Bt_QUITTER_Click);
            // 
            // Bt_ACQUISITION
            // 
            resources.ApplyResources(this.Bt_ACQUISITION, "Bt_ACQUISITION");
            this.Bt_ACQUISITION.ForeColor = System.Drawing.Color.Black;
            this.Bt_ACQUISITION.Name = "Bt_ACQUISITION";
            this.toolTip1.SetToolTip(this.Bt_ACQUISITION, resources.GetString("Bt_ACQUISITION.ToolTip"));
            this.Bt_ACQUISITION.UseVisualStyleBackColor = true;
            this.Bt_ACQUISITION.Click += new System.EventHandler(this.Bt_ACQUISITION_Click);
            // 
            // Bt_TP
            // 
            resources.ApplyResources(this.Bt_TP, "Bt_TP");
            this.Bt_TP.ForeColor = System.Drawing.Color.Black;
            this.Bt_TP.Name = "Bt_TP";
            this.toolTip1.SetToolTip(this.Bt_TP, resources.GetString("Bt_TP.ToolTip"));
            this.Bt_TP.UseVisualStyleBackColor = true;
            this.Bt_TP.Click += new System.EventHandler(this.Bt_TP_Click);
            // 
            // BTVue12
            // 
            this.BTVue12.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue12, "BTVue12");
            this.BTVue12.Name = "BTVue12";
            this.BTVue12.TabStop = false;
            this.BTVue12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue11
            // 
            this.BTVue11.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue11, "BTVue11");
            this.BTVue11.Name = "BTVue11";
            this.BTVue11.TabStop = false;
            this.BTVue11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue10
            // 
            this.BTVue10.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue10, "BTVue10");
            this.BTVue10.Name = "BTVue10";
            this.BTVue10.TabStop = false;
            this.BTVue10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue9
            // 
            this.BTVue9.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue9, "BTVue9");
            this.BTVue9.Name = "BTVue9";
            this.BTVue9.TabStop = false;
            this.BTVue9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue8
            // 
            this.BTVue8.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue8, "BTVue8");
            this.BTVue8.Name = "BTVue8";
            this.BTVue8.TabStop = false;
            this.BTVue8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue7
            // 
            this.BTVue7.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue7, "BTVue7");
            this.BTVue7.Name = "BTVue7";
            this.BTVue7.TabStop = false;
            this.BTVue7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue6
            // 
            this.BTVue6.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue6, "BTVue6");
            this.BTVue6.Name = "BTVue6";
            this.BTVue6.TabStop = false;
            this.BTVue6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue5
            // 
            this.BTVue5.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue5, "BTVue5");
            this.BTVue5.Name = "BTVue5";
            this.BTVue5.TabStop = false;
            this.BTVue5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue4
            // 
            this.BTVue4.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue4, "BTVue4");
            this.BTVue4.Name = "BTVue4";
            this.BTVue4.TabStop = false;
            this.BTVue4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue3
            // 
            this.BTVue3.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue3, "BTVue3");
            this.BTVue3.Name = "BTVue3";
            this.BTVue3.TabStop = false;
            this.BTVue3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue2
            // 
            this.BTVue2.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue2, "BTVue2");
            this.BTVue2.Name = "BTVue2";
            this.BTVue2.TabStop = false;
            this.BTVue2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // BTVue1
            // 
            this.BTVue1.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.BTVue1, "BTVue1");
            this.BTVue1.Name = "BTVue1";
            this.BTVue1.TabStop = false;
            this.BTVue1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BTVues_MouseDown);
            // 
            // PictAxeY
            // 
            this.PictAxeY.BackColor = System.Drawing.Color.White;
            this.PictAxeY.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.PictAxeY, "PictAxeY");
            this.PictAxeY.Name = "PictAxeY";
            this.PictAxeY.TabStop = false;
            this.toolTip1.SetToolTip(this.PictAxeY, resources.GetString("PictAxeY.ToolTip"));
            // 
            // PictGraphe
            // 
            this.PictGraphe.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PictGraphe, "PictGraphe");
            this.PictGraphe.Name = "PictGraphe";
            this.PictGraphe.TabStop = false;
            // 
            // GroupBox1
            // 
            this.GroupBox1.BackgroundImage = global::AlvaVio.Properties.Resources.GTI2___Gris;
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Controls.Add(this.button2);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_0);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_Y0);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_Y3);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_Y2);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_Y1);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_YD3);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_YD0);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_YD1);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_YD2);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_G);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_J);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_I);
            this.GroupBox1.Controls.Add(this.ZoneGTI2_H);
            this.GroupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.toolTip1.SetToolTip(this.button2, resources.GetString("button2.ToolTip"));
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // ZoneGTI2_0
            // 
            this.ZoneGTI2_0.BackColor = System.Drawing.Color.Transparent;
            this.ZoneGTI2_0.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_0, "ZoneGTI2_0");
            this.ZoneGTI2_0.Name = "ZoneGTI2_0";
            this.ZoneGTI2_0.TabStop = false;
            this.toolTip1.SetToolTip(this.ZoneGTI2_0, resources.GetString("ZoneGTI2_0.ToolTip"));
            this.ZoneGTI2_0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_Y0
            // 
            this.ZoneGTI2_Y0.BackColor = System.Drawing.Color.Transparent;
            this.ZoneGTI2_Y0.BackgroundImage = global::AlvaVio.Properties.Resources.GTI2_NB_Uni;
            resources.ApplyResources(this.ZoneGTI2_Y0, "ZoneGTI2_Y0");
            this.ZoneGTI2_Y0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoneGTI2_Y0.Name = "ZoneGTI2_Y0";
            this.ZoneGTI2_Y0.TabStop = false;
            this.toolTip1.SetToolTip(this.ZoneGTI2_Y0, resources.GetString("ZoneGTI2_Y0.ToolTip"));
            this.ZoneGTI2_Y0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_Y0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_Y3
            // 
            this.ZoneGTI2_Y3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ZoneGTI2_Y3, "ZoneGTI2_Y3");
            this.ZoneGTI2_Y3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoneGTI2_Y3.Name = "ZoneGTI2_Y3";
            this.ZoneGTI2_Y3.TabStop = false;
            this.toolTip1.SetToolTip(this.ZoneGTI2_Y3, resources.GetString("ZoneGTI2_Y3.ToolTip"));
            this.ZoneGTI2_Y3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_Y3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_Y2
            // 
            this.ZoneGTI2_Y2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ZoneGTI2_Y2, "ZoneGTI2_Y2");
            this.ZoneGTI2_Y2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoneGTI2_Y2.Name = "ZoneGTI2_Y2";
            this.ZoneGTI2_Y2.TabStop = false;
            this.toolTip1.SetToolTip(this.ZoneGTI2_Y2, resources.GetString("ZoneGTI2_Y2.ToolTip"));
            this.ZoneGTI2_Y2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_Y2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_Y1
            // 
            this.ZoneGTI2_Y1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ZoneGTI2_Y1, "ZoneGTI2_Y1");
            this.ZoneGTI2_Y1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoneGTI2_Y1.Name = "ZoneGTI2_Y1";
            this.ZoneGTI2_Y1.TabStop = false;
            this.toolTip1.SetToolTip(this.ZoneGTI2_Y1, resources.GetString("ZoneGTI2_Y1.ToolTip"));
            this.ZoneGTI2_Y1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_Y1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_YD3
            // 
            this.ZoneGTI2_YD3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ZoneGTI2_YD3, "ZoneGTI2_YD3");
            this.ZoneGTI2_YD3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoneGTI2_YD3.Name = "ZoneGTI2_YD3";
            this.ZoneGTI2_YD3.TabStop = false;
            this.toolTip1.SetToolTip(this.ZoneGTI2_YD3, resources.GetString("ZoneGTI2_YD3.ToolTip"));
            this.ZoneGTI2_YD3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_YD3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_YD0
            // 
            this.ZoneGTI2_YD0.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ZoneGTI2_YD0, "ZoneGTI2_YD0");
            this.ZoneGTI2_YD0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoneGTI2_YD0.Name = "ZoneGTI2_YD0";
            this.ZoneGTI2_YD0.TabStop = false;
            this.toolTip1.SetToolTip(this.ZoneGTI2_YD0, resources.GetString("ZoneGTI2_YD0.ToolTip"));
            this.ZoneGTI2_YD0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_YD0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_YD1
            // 
            this.ZoneGTI2_YD1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ZoneGTI2_YD1, "ZoneGTI2_YD1");
            this.ZoneGTI2_YD1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoneGTI2_YD1.Name = "ZoneGTI2_YD1";
            this.ZoneGTI2_YD1.TabStop = false;
            this.toolTip1.SetToolTip(this.ZoneGTI2_YD1, resources.GetString("ZoneGTI2_YD1.ToolTip"));
            this.ZoneGTI2_YD1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_YD1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_YD2
            // 
            this.ZoneGTI2_YD2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ZoneGTI2_YD2, "ZoneGTI2_YD2");
            this.ZoneGTI2_YD2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZoneGTI2_YD2.Name = "ZoneGTI2_YD2";
            this.ZoneGTI2_YD2.TabStop = false;
            this.toolTip1.SetToolTip(this.ZoneGTI2_YD2, resources.GetString("ZoneGTI2_YD2.ToolTip"));
            this.ZoneGTI2_YD2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_YD2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_G
            // 
            this.ZoneGTI2_G.AllowDrop = true;
            this.ZoneGTI2_G.BackColor = System.Drawing.Color.Gainsboro;
            this.ZoneGTI2_G.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_G, "ZoneGTI2_G");
            this.ZoneGTI2_G.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ZoneGTI2_G.Name = "ZoneGTI2_G";
            this.toolTip1.SetToolTip(this.ZoneGTI2_G, resources.GetString("ZoneGTI2_G.ToolTip"));
            this.ZoneGTI2_G.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_G.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_J
            // 
            this.ZoneGTI2_J.AllowDrop = true;
            this.ZoneGTI2_J.BackColor = System.Drawing.Color.YellowGreen;
            this.ZoneGTI2_J.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_J, "ZoneGTI2_J");
            this.ZoneGTI2_J.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ZoneGTI2_J.Name = "ZoneGTI2_J";
            this.toolTip1.SetToolTip(this.ZoneGTI2_J, resources.GetString("ZoneGTI2_J.ToolTip"));
            this.ZoneGTI2_J.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_J.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_I
            // 
            this.ZoneGTI2_I.AllowDrop = true;
            this.ZoneGTI2_I.BackColor = System.Drawing.Color.Gainsboro;
            this.ZoneGTI2_I.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_I, "ZoneGTI2_I");
            this.ZoneGTI2_I.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ZoneGTI2_I.Name = "ZoneGTI2_I";
            this.toolTip1.SetToolTip(this.ZoneGTI2_I, resources.GetString("ZoneGTI2_I.ToolTip"));
            this.ZoneGTI2_I.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_I.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_H
            // 
            this.ZoneGTI2_H.AllowDrop = true;
            this.ZoneGTI2_H.BackColor = System.Drawing.Color.Gainsboro;
            this.ZoneGTI2_H.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_H, "ZoneGTI2_H");
            this.ZoneGTI2_H.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ZoneGTI2_H.Name = "ZoneGTI2_H";
            this.toolTip1.SetToolTip(this.ZoneGTI2_H, resources.GetString("ZoneGTI2_H.ToolTip"));
            this.ZoneGTI2_H.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_H.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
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
            resources.ApplyResources(this.PictPas, "PictPas");
            this.PictPas.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictPas.Name = "PictPas";
            this.PictPas.TabStop = false;
            this.toolTip1.SetToolTip(this.PictPas, resources.GetString("PictPas.ToolTip"));
            this.PictPas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictPas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Silver;
            this.groupBox2.Controls.Add(this.ZoneGTI2_EA5);
            this.groupBox2.Controls.Add(this.ZoneGTI2_EA6);
            this.groupBox2.Controls.Add(this.ZoneGTI2_EA4);
            this.groupBox2.Controls.Add(this.ZoneGTI2_EA7);
            this.groupBox2.Controls.Add(this.ZoneGTI2_EA1);
            this.groupBox2.Controls.Add(this.ZoneGTI2_EA2);
            this.groupBox2.Controls.Add(this.ZoneGTI2_EA0);
            this.groupBox2.Controls.Add(this.ZoneGTI2_EA3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // ZoneGTI2_EA5
            // 
            this.ZoneGTI2_EA5.AllowDrop = true;
            this.ZoneGTI2_EA5.BackColor = System.Drawing.Color.Silver;
            this.ZoneGTI2_EA5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ZoneGTI2_EA5.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_EA5, "ZoneGTI2_EA5");
            this.ZoneGTI2_EA5.ForeColor = System.Drawing.Color.Black;
            this.ZoneGTI2_EA5.Name = "ZoneGTI2_EA5";
            this.toolTip1.SetToolTip(this.ZoneGTI2_EA5, resources.GetString("ZoneGTI2_EA5.ToolTip"));
            this.ZoneGTI2_EA5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_EA5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_EA6
            // 
            this.ZoneGTI2_EA6.AllowDrop = true;
            this.ZoneGTI2_EA6.BackColor = System.Drawing.Color.Silver;
            this.ZoneGTI2_EA6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ZoneGTI2_EA6.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_EA6, "ZoneGTI2_EA6");
            this.ZoneGTI2_EA6.ForeColor = System.Drawing.Color.Black;
            this.ZoneGTI2_EA6.Name = "ZoneGTI2_EA6";
            this.toolTip1.SetToolTip(this.ZoneGTI2_EA6, resources.GetString("ZoneGTI2_EA6.ToolTip"));
            this.ZoneGTI2_EA6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_EA6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_EA4
            // 
            this.ZoneGTI2_EA4.AllowDrop = true;
            this.ZoneGTI2_EA4.BackColor = System.Drawing.Color.Silver;
            this.ZoneGTI2_EA4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ZoneGTI2_EA4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_EA4, "ZoneGTI2_EA4");
            this.ZoneGTI2_EA4.ForeColor = System.Drawing.Color.Black;
            this.ZoneGTI2_EA4.Name = "ZoneGTI2_EA4";
            this.toolTip1.SetToolTip(this.ZoneGTI2_EA4, resources.GetString("ZoneGTI2_EA4.ToolTip"));
            this.ZoneGTI2_EA4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_EA4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_EA7
            // 
            this.ZoneGTI2_EA7.AllowDrop = true;
            this.ZoneGTI2_EA7.BackColor = System.Drawing.Color.Silver;
            this.ZoneGTI2_EA7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ZoneGTI2_EA7.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_EA7, "ZoneGTI2_EA7");
            this.ZoneGTI2_EA7.ForeColor = System.Drawing.Color.Black;
            this.ZoneGTI2_EA7.Name = "ZoneGTI2_EA7";
            this.toolTip1.SetToolTip(this.ZoneGTI2_EA7, resources.GetString("ZoneGTI2_EA7.ToolTip"));
            this.ZoneGTI2_EA7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_EA7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_EA1
            // 
            this.ZoneGTI2_EA1.AllowDrop = true;
            this.ZoneGTI2_EA1.BackColor = System.Drawing.Color.Silver;
            this.ZoneGTI2_EA1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ZoneGTI2_EA1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_EA1, "ZoneGTI2_EA1");
            this.ZoneGTI2_EA1.ForeColor = System.Drawing.Color.Black;
            this.ZoneGTI2_EA1.Name = "ZoneGTI2_EA1";
            this.toolTip1.SetToolTip(this.ZoneGTI2_EA1, resources.GetString("ZoneGTI2_EA1.ToolTip"));
            this.ZoneGTI2_EA1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_EA1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_EA2
            // 
            this.ZoneGTI2_EA2.AllowDrop = true;
            this.ZoneGTI2_EA2.BackColor = System.Drawing.Color.Silver;
            this.ZoneGTI2_EA2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ZoneGTI2_EA2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_EA2, "ZoneGTI2_EA2");
            this.ZoneGTI2_EA2.ForeColor = System.Drawing.Color.Black;
            this.ZoneGTI2_EA2.Name = "ZoneGTI2_EA2";
            this.toolTip1.SetToolTip(this.ZoneGTI2_EA2, resources.GetString("ZoneGTI2_EA2.ToolTip"));
            this.ZoneGTI2_EA2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_EA2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_EA0
            // 
            this.ZoneGTI2_EA0.AllowDrop = true;
            this.ZoneGTI2_EA0.BackColor = System.Drawing.Color.Silver;
            this.ZoneGTI2_EA0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ZoneGTI2_EA0.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_EA0, "ZoneGTI2_EA0");
            this.ZoneGTI2_EA0.ForeColor = System.Drawing.Color.Black;
            this.ZoneGTI2_EA0.Name = "ZoneGTI2_EA0";
            this.toolTip1.SetToolTip(this.ZoneGTI2_EA0, resources.GetString("ZoneGTI2_EA0.ToolTip"));
            this.ZoneGTI2_EA0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_EA0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ZoneGTI2_EA3
            // 
            this.ZoneGTI2_EA3.AllowDrop = true;
            this.ZoneGTI2_EA3.BackColor = System.Drawing.Color.Silver;
            this.ZoneGTI2_EA3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ZoneGTI2_EA3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ZoneGTI2_EA3, "ZoneGTI2_EA3");
            this.ZoneGTI2_EA3.ForeColor = System.Drawing.Color.Black;
            this.ZoneGTI2_EA3.Name = "ZoneGTI2_EA3";
            this.toolTip1.SetToolTip(this.ZoneGTI2_EA3, resources.GetString("ZoneGTI2_EA3.ToolTip"));
            this.ZoneGTI2_EA3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.ZoneGTI2_EA3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // ListBox1
            // 
            this.ListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListBox1.ForeColor = System.Drawing.Color.Black;
            this.ListBox1.FormattingEnabled = true;
            resources.ApplyResources(this.ListBox1, "ListBox1");
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ListBox1_MouseUp);
            this.ListBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListBox1_MouseMove);
            this.ListBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListBox1_MouseDown);
            this.ListBox1.MouseLeave += new System.EventHandler(this.ListBox1_MouseLeave);
            // 
            // btCalibre1
            // 
            this.btCalibre1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre1, "btCalibre1");
            this.btCalibre1.Name = "btCalibre1";
            this.btCalibre1.UseVisualStyleBackColor = false;
            this.btCalibre1.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre2
            // 
            this.btCalibre2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre2, "btCalibre2");
            this.btCalibre2.Name = "btCalibre2";
            this.btCalibre2.UseVisualStyleBackColor = false;
            this.btCalibre2.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre4
            // 
            this.btCalibre4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre4, "btCalibre4");
            this.btCalibre4.Name = "btCalibre4";
            this.btCalibre4.UseVisualStyleBackColor = false;
            this.btCalibre4.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre3
            // 
            this.btCalibre3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre3, "btCalibre3");
            this.btCalibre3.Name = "btCalibre3";
            this.btCalibre3.UseVisualStyleBackColor = false;
            this.btCalibre3.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre5
            // 
            this.btCalibre5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre5, "btCalibre5");
            this.btCalibre5.Name = "btCalibre5";
            this.btCalibre5.UseVisualStyleBackColor = false;
            this.btCalibre5.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre6
            // 
            this.btCalibre6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre6, "btCalibre6");
            this.btCalibre6.Name = "btCalibre6";
            this.btCalibre6.UseVisualStyleBackColor = false;
            this.btCalibre6.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre7
            // 
            this.btCalibre7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre7, "btCalibre7");
            this.btCalibre7.Name = "btCalibre7";
            this.btCalibre7.UseVisualStyleBackColor = false;
            this.btCalibre7.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre8
            // 
            this.btCalibre8.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre8, "btCalibre8");
            this.btCalibre8.Name = "btCalibre8";
            this.btCalibre8.UseVisualStyleBackColor = false;
            this.btCalibre8.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre9
            // 
            this.btCalibre9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre9, "btCalibre9");
            this.btCalibre9.Name = "btCalibre9";
            this.btCalibre9.UseVisualStyleBackColor = false;
            this.btCalibre9.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre10
            // 
            this.btCalibre10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre10, "btCalibre10");
            this.btCalibre10.Name = "btCalibre10";
            this.btCalibre10.UseVisualStyleBackColor = false;
            this.btCalibre10.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre12
            // 
            this.btCalibre12.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre12, "btCalibre12");
            this.btCalibre12.Name = "btCalibre12";
            this.btCalibre12.UseVisualStyleBackColor = false;
            this.btCalibre12.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btCalibre11
            // 
            this.btCalibre11.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btCalibre11, "btCalibre11");
            this.btCalibre11.Name = "btCalibre11";
            this.btCalibre11.UseVisualStyleBackColor = false;
            this.btCalibre11.Click += new System.EventHandler(this.btCalibre1_Click);
            // 
            // btRAZAll
            // 
            resources.ApplyResources(this.btRAZAll, "btRAZAll");
            this.btRAZAll.ForeColor = System.Drawing.Color.Black;
            this.btRAZAll.Image = global::AlvaVio.Properties.Resources.Wire;
            this.btRAZAll.Name = "btRAZAll";
            this.toolTip1.SetToolTip(this.btRAZAll, resources.GetString("btRAZAll.ToolTip"));
            this.btRAZAll.UseVisualStyleBackColor = true;
            this.btRAZAll.Click += new System.EventHandler(this.btRAZAll_Click);
            // 
            // PictAxeType
            // 
            this.PictAxeType.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PictAxeType, "PictAxeType");
            this.PictAxeType.ForeColor = System.Drawing.Color.Black;
            this.PictAxeType.Name = "PictAxeType";
            this.toolTip1.SetToolTip(this.PictAxeType, resources.GetString("PictAxeType.ToolTip"));
            // 
            // BtInfo
            // 
            resources.ApplyResources(this.BtInfo, "BtInfo");
            this.BtInfo.ForeColor = System.Drawing.Color.Black;
            this.BtInfo.Name = "BtInfo";
            this.toolTip1.SetToolTip(this.BtInfo, resources.GetString("BtInfo.ToolTip"));
            this.BtInfo.UseVisualStyleBackColor = true;
            this.BtInfo.Click += new System.EventHandler(this.BtInfo_Click);
            // 
            // PictAxeY16
            // 
            this.PictAxeY16.AllowDrop = true;
            this.PictAxeY16.BackColor = System.Drawing.Color.White;
            this.PictAxeY16.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY16, "PictAxeY16");
            this.PictAxeY16.Name = "PictAxeY16";
            this.PictAxeY16.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY16.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY16.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY15
            // 
            this.PictAxeY15.AllowDrop = true;
            this.PictAxeY15.BackColor = System.Drawing.Color.White;
            this.PictAxeY15.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY15, "PictAxeY15");
            this.PictAxeY15.Name = "PictAxeY15";
            this.PictAxeY15.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY15.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY14
            // 
            this.PictAxeY14.AllowDrop = true;
            this.PictAxeY14.BackColor = System.Drawing.Color.White;
            this.PictAxeY14.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY14, "PictAxeY14");
            this.PictAxeY14.Name = "PictAxeY14";
            this.PictAxeY14.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY14.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // PictAxeY13
            // 
            this.PictAxeY13.AllowDrop = true;
            this.PictAxeY13.BackColor = System.Drawing.Color.White;
            this.PictAxeY13.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.PictAxeY13, "PictAxeY13");
            this.PictAxeY13.Name = "PictAxeY13";
            this.PictAxeY13.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictTures_MouseMove);
            this.PictAxeY13.Click += new System.EventHandler(this.PictAxeY_floatClick);
            this.PictAxeY13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Controls_MouseDown);
            // 
            // timer3
            // 
            this.timer3.Interval = 2000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // ctrlGenerateurLong1
            // 
            this.ctrlGenerateurLong1.Amplitude = 5F;
            this.ctrlGenerateurLong1.BackColor = System.Drawing.Color.Silver;
            this.ctrlGenerateurLong1.Formule = "";
            this.ctrlGenerateurLong1.Frequence = "1 KHz";
            this.ctrlGenerateurLong1.FrequenceMax = 150000F;
            resources.ApplyResources(this.ctrlGenerateurLong1, "ctrlGenerateurLong1");
            this.ctrlGenerateurLong1.Name = "ctrlGenerateurLong1";
            this.ctrlGenerateurLong1.NbPoints = ((short)(2));
            this.ctrlGenerateurLong1.Offset = 0F;
            this.ctrlGenerateurLong1.Rapport = ((short)(50));
            this.ctrlGenerateurLong1.TensionMax = 10F;
            this.ctrlGenerateurLong1.TensionMin = -10F;
            this.ctrlGenerateurLong1.TypeGenerateur = VisuControls.CtrlGenerateurLong.eTypeInterfaceGenerateur.Oscillo;
            this.ctrlGenerateurLong1.TypeSignal = ((byte)(0));
            this.ctrlGenerateurLong1.ApresStatusEvent += new System.EventHandler<VisuControls.CustomEventArgs>(this.ctrlGenerateur1_ApresStatusEvent);
            this.ctrlGenerateurLong1.AvantStatusEvent += new System.EventHandler<VisuControls.CustomEventArgs>(this.ctrlGenerateur1_AvantStatusEvent);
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
            this.Vu12._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu12.BackColor = System.Drawing.Color.Transparent;
            this.Vu12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu12, "Vu12");
            this.Vu12.Name = "Vu12";
            this.Vu12.Tag = "11";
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
            this.Vu11._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu11.BackColor = System.Drawing.Color.Transparent;
            this.Vu11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu11, "Vu11");
            this.Vu11.Name = "Vu11";
            this.Vu11.Tag = "10";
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
            this.Vu10._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu10.BackColor = System.Drawing.Color.Transparent;
            this.Vu10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu10, "Vu10");
            this.Vu10.Name = "Vu10";
            this.Vu10.Tag = "9";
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
            this.Vu8._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu8.BackColor = System.Drawing.Color.Transparent;
            this.Vu8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu8, "Vu8");
            this.Vu8.Name = "Vu8";
            this.Vu8.Tag = "7";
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
            this.Vu6._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu6.BackColor = System.Drawing.Color.Transparent;
            this.Vu6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu6, "Vu6");
            this.Vu6.Name = "Vu6";
            this.Vu6.Tag = "5";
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
            this.Vu4._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu4.BackColor = System.Drawing.Color.Transparent;
            this.Vu4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu4, "Vu4");
            this.Vu4.Name = "Vu4";
            this.Vu4.Tag = "3";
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
            this.Vu9._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu9.BackColor = System.Drawing.Color.Transparent;
            this.Vu9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu9, "Vu9");
            this.Vu9.Name = "Vu9";
            this.Vu9.Tag = "8";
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
            this.Vu7._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu7.BackColor = System.Drawing.Color.Transparent;
            this.Vu7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu7, "Vu7");
            this.Vu7.Name = "Vu7";
            this.Vu7.Tag = "6";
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
            this.Vu5._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu5.BackColor = System.Drawing.Color.Transparent;
            this.Vu5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu5, "Vu5");
            this.Vu5.Name = "Vu5";
            this.Vu5.Tag = "4";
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
            this.Vu3._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu3.BackColor = System.Drawing.Color.Transparent;
            this.Vu3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu3, "Vu3");
            this.Vu3.Name = "Vu3";
            this.Vu3.Tag = "2";
            this.Vu3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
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
            this.Vu2._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu2.BackColor = System.Drawing.Color.Transparent;
            this.Vu2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.Vu2, "Vu2");
            this.Vu2.Name = "Vu2";
            this.Vu2.Tag = "1";
            this.Vu2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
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
            this.Vu1._type_VU = VuMetre.nvu.typeVU.Nouveau3D;
            this.Vu1.BackColor = System.Drawing.Color.Transparent;
            this.Vu1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Vu1.ContextMenuStrip = this.ContextMenu1;
            resources.ApplyResources(this.Vu1, "Vu1");
            this.Vu1.Name = "Vu1";
            this.Vu1.Tag = "0";
            this.Vu1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Vu1_MouseDown);
            // 
            // FirstPageGTI2
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ControlBox = false;
            this.Controls.Add(this.BT_CONNECTION);
            this.Controls.Add(this.Bt_TP);
            this.Controls.Add(this.Bt_QUITTER);
            this.Controls.Add(this.BtInfo);
            this.Controls.Add(this.PictAxeY16);
            this.Controls.Add(this.PictAxeY15);
            this.Controls.Add(this.PictAxeY14);
            this.Controls.Add(this.PictAxeY13);
            this.Controls.Add(this.ListBox1);
            this.Controls.Add(this.btRAZAll);
            this.Controls.Add(this.PictAxeType);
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
            this.Controls.Add(this.btCalibre2);
            this.Controls.Add(this.btCalibre1);
            this.Controls.Add(this.PictPas);
            this.Controls.Add(this.PictTime);
            this.Controls.Add(this.PictWrite);
            this.Controls.Add(this.PicturePoub);
            this.Controls.Add(this.Bt_ACQUISITION);
            this.Controls.Add(this.Label1);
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
            this.Controls.Add(this.PictGraphe);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.Vu12);
            this.Controls.Add(this.Vu11);
            this.Controls.Add(this.Vu10);
            this.Controls.Add(this.Vu8);
            this.Controls.Add(this.Vu6);
            this.Controls.Add(this.Vu4);
            this.Controls.Add(this.Vu9);
            this.Controls.Add(this.Vu7);
            this.Controls.Add(this.Vu5);
            this.Controls.Add(this.Vu3);
            this.Controls.Add(this.Vu2);
            this.Controls.Add(this.Vu1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.ctrlGenerateurLong1);
            this.DoubleBuffered = true;
            this.Name = "FirstPageGTI2";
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
            this.Panel1.ResumeLayout(false);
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
            this.GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_Y0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_Y3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_Y2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_Y1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_YD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_YD0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_YD1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoneGTI2_YD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictPas)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
