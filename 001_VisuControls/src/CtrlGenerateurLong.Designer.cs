using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace VisuControls
{
    public partial class CtrlGenerateurLong
    {
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGenerateurLong));
            this.lblFreq = new System.Windows.Forms.Label();
            this.lblDec = new System.Windows.Forms.Label();
            this.lblAmp = new System.Windows.Forms.Label();
            this.OptZERO = new System.Windows.Forms.RadioButton();
            this.CmbGammeFreq = new System.Windows.Forms.ComboBox();
            this.Picture1 = new System.Windows.Forms.PictureBox();
            this.OptCC = new System.Windows.Forms.RadioButton();
            this.OptTriangle = new System.Windows.Forms.RadioButton();
            this.OptTriangleRC = new System.Windows.Forms.RadioButton();
            this.BtDec = new System.Windows.Forms.Button();
            this.optCarre = new System.Windows.Forms.RadioButton();
            this.BtFreq = new System.Windows.Forms.Button();
            this.OptArbitraire = new System.Windows.Forms.RadioButton();
            this.BtAmp = new System.Windows.Forms.Button();
            this.OptSinus = new System.Windows.Forms.RadioButton();
            this.OptCarreRC = new System.Windows.Forms.RadioButton();
            this.lbl0 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.GrpRapport = new System.Windows.Forms.GroupBox();
            this.SlideRC = new VisuControls.SK_TRACK();
            this.label18 = new System.Windows.Forms.Label();
            this.lblRapport = new System.Windows.Forms.Label();
            this.Bt50pc = new System.Windows.Forms.Button();
            this.GrpFormule = new System.Windows.Forms.GroupBox();
            this.BtAide = new System.Windows.Forms.Button();
            this.BtSupprimer = new System.Windows.Forms.Button();
            this.BtEnregistrer = new System.Windows.Forms.Button();
            this.txtFormule = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SlideFreq = new VisuControls.SK_TRACK();
            this.SlideAmp = new VisuControls.SK_TRACK();
            this.SlideDec = new VisuControls.SK_TRACK();
            this.OptS8 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
            this.GrpRapport.SuspendLayout();
            this.GrpFormule.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFreq
            // 
            this.lblFreq.BackColor = System.Drawing.Color.White;
            this.lblFreq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFreq.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblFreq.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFreq.Location = new System.Drawing.Point(216, 57);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(63, 14);
            this.lblFreq.TabIndex = 52;
            this.lblFreq.Text = "1 Kz";
            this.lblFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDec
            // 
            this.lblDec.BackColor = System.Drawing.Color.White;
            this.lblDec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDec.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDec.Location = new System.Drawing.Point(216, 44);
            this.lblDec.Name = "lblDec";
            this.lblDec.Size = new System.Drawing.Size(63, 14);
            this.lblDec.TabIndex = 51;
            this.lblDec.Text = "0 V";
            this.lblDec.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmp
            // 
            this.lblAmp.BackColor = System.Drawing.Color.White;
            this.lblAmp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAmp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblAmp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAmp.Location = new System.Drawing.Point(216, 31);
            this.lblAmp.Name = "lblAmp";
            this.lblAmp.Size = new System.Drawing.Size(63, 14);
            this.lblAmp.TabIndex = 50;
            this.lblAmp.Text = "0 V";
            this.lblAmp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OptZERO
            // 
            this.OptZERO.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptZERO.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.OptZERO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OptZERO.Checked = true;
            this.OptZERO.Location = new System.Drawing.Point(4, 4);
            this.OptZERO.Name = "OptZERO";
            this.OptZERO.Size = new System.Drawing.Size(26, 22);
            this.OptZERO.TabIndex = 61;
            this.OptZERO.TabStop = true;
            this.OptZERO.UseVisualStyleBackColor = false;
            this.OptZERO.Click += new System.EventHandler(this.TypeSignal_CheckedChanged);
            // 
            // CmbGammeFreq
            // 
            this.CmbGammeFreq.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CmbGammeFreq.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbGammeFreq.ForeColor = System.Drawing.Color.Black;
            this.CmbGammeFreq.FormattingEnabled = true;
            this.CmbGammeFreq.Items.AddRange(new object[] {
            "0 ",
            "1",
            "2",
            "3"});
            this.CmbGammeFreq.Location = new System.Drawing.Point(303, 3);
            this.CmbGammeFreq.Name = "CmbGammeFreq";
            this.CmbGammeFreq.Size = new System.Drawing.Size(153, 21);
            this.CmbGammeFreq.TabIndex = 59;
            this.CmbGammeFreq.SelectedIndexChanged += new System.EventHandler(this.CmbGammeFreq_SelectedIndexChanged);
            // 
            // Picture1
            // 
            this.Picture1.BackColor = System.Drawing.Color.Black;
            this.Picture1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Picture1.Location = new System.Drawing.Point(457, 3);
            this.Picture1.Name = "Picture1";
            this.Picture1.Size = new System.Drawing.Size(80, 71);
            this.Picture1.TabIndex = 60;
            this.Picture1.TabStop = false;
            // 
            // OptCC
            // 
            this.OptCC.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptCC.BackColor = System.Drawing.Color.Wheat;
            this.OptCC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OptCC.BackgroundImage")));
            this.OptCC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OptCC.Location = new System.Drawing.Point(105, 4);
            this.OptCC.Name = "OptCC";
            this.OptCC.Size = new System.Drawing.Size(26, 22);
            this.OptCC.TabIndex = 42;
            this.OptCC.UseVisualStyleBackColor = false;
            this.OptCC.Click += new System.EventHandler(this.TypeSignal_CheckedChanged);
            // 
            // OptTriangle
            // 
            this.OptTriangle.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptTriangle.BackColor = System.Drawing.Color.Wheat;
            this.OptTriangle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OptTriangle.BackgroundImage")));
            this.OptTriangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OptTriangle.Location = new System.Drawing.Point(80, 4);
            this.OptTriangle.Name = "OptTriangle";
            this.OptTriangle.Size = new System.Drawing.Size(26, 22);
            this.OptTriangle.TabIndex = 41;
            this.OptTriangle.UseVisualStyleBackColor = false;
            this.OptTriangle.Click += new System.EventHandler(this.TypeSignal_CheckedChanged);
            // 
            // OptTriangleRC
            // 
            this.OptTriangleRC.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptTriangleRC.BackColor = System.Drawing.Color.Wheat;
            this.OptTriangleRC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OptTriangleRC.BackgroundImage")));
            this.OptTriangleRC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OptTriangleRC.Location = new System.Drawing.Point(155, 4);
            this.OptTriangleRC.Name = "OptTriangleRC";
            this.OptTriangleRC.Size = new System.Drawing.Size(26, 22);
            this.OptTriangleRC.TabIndex = 44;
            this.OptTriangleRC.UseVisualStyleBackColor = false;
            this.OptTriangleRC.Click += new System.EventHandler(this.TypeSignal_CheckedChanged);
            // 
            // BtDec
            // 
            this.BtDec.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtDec.BackgroundImage")));
            this.BtDec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtDec.Location = new System.Drawing.Point(279, 43);
            this.BtDec.Name = "BtDec";
            this.BtDec.Size = new System.Drawing.Size(18, 15);
            this.BtDec.TabIndex = 54;
            this.BtDec.UseVisualStyleBackColor = true;
            this.BtDec.Click += new System.EventHandler(this.BtAmp_Click);
            // 
            // optCarre
            // 
            this.optCarre.Appearance = System.Windows.Forms.Appearance.Button;
            this.optCarre.BackColor = System.Drawing.Color.Wheat;
            this.optCarre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optCarre.BackgroundImage")));
            this.optCarre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.optCarre.Location = new System.Drawing.Point(55, 4);
            this.optCarre.Name = "optCarre";
            this.optCarre.Size = new System.Drawing.Size(26, 22);
            this.optCarre.TabIndex = 40;
            this.optCarre.UseVisualStyleBackColor = false;
            this.optCarre.Click += new System.EventHandler(this.TypeSignal_CheckedChanged);
            // 
            // BtFreq
            // 
            this.BtFreq.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtFreq.BackgroundImage")));
            this.BtFreq.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtFreq.Location = new System.Drawing.Point(279, 57);
            this.BtFreq.Name = "BtFreq";
            this.BtFreq.Size = new System.Drawing.Size(18, 15);
            this.BtFreq.TabIndex = 55;
            this.BtFreq.UseVisualStyleBackColor = true;
            this.BtFreq.Click += new System.EventHandler(this.BtAmp_Click);
            // 
            // OptArbitraire
            // 
            this.OptArbitraire.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptArbitraire.BackColor = System.Drawing.Color.Wheat;
            this.OptArbitraire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OptArbitraire.BackgroundImage")));
            this.OptArbitraire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OptArbitraire.Location = new System.Drawing.Point(179, 4);
            this.OptArbitraire.Name = "OptArbitraire";
            this.OptArbitraire.Size = new System.Drawing.Size(26, 22);
            this.OptArbitraire.TabIndex = 45;
            this.OptArbitraire.UseVisualStyleBackColor = false;
            this.OptArbitraire.Click += new System.EventHandler(this.TypeSignal_CheckedChanged);
            // 
            // BtAmp
            // 
            this.BtAmp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtAmp.BackgroundImage")));
            this.BtAmp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtAmp.Location = new System.Drawing.Point(279, 29);
            this.BtAmp.Name = "BtAmp";
            this.BtAmp.Size = new System.Drawing.Size(18, 15);
            this.BtAmp.TabIndex = 53;
            this.BtAmp.Text = ".";
            this.BtAmp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtAmp.UseVisualStyleBackColor = true;
            this.BtAmp.Click += new System.EventHandler(this.BtAmp_Click);
            // 
            // OptSinus
            // 
            this.OptSinus.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptSinus.AutoEllipsis = true;
            this.OptSinus.BackColor = System.Drawing.Color.Wheat;
            this.OptSinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OptSinus.BackgroundImage")));
            this.OptSinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OptSinus.Location = new System.Drawing.Point(30, 4);
            this.OptSinus.Name = "OptSinus";
            this.OptSinus.Size = new System.Drawing.Size(26, 22);
            this.OptSinus.TabIndex = 39;
            this.OptSinus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.OptSinus.UseVisualStyleBackColor = false;
            this.OptSinus.CheckedChanged += new System.EventHandler(this.TypeSignal_CheckedChanged);
            this.OptSinus.Click += new System.EventHandler(this.TypeSignal_CheckedChanged);
            // 
            // OptCarreRC
            // 
            this.OptCarreRC.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptCarreRC.BackColor = System.Drawing.Color.Wheat;
            this.OptCarreRC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OptCarreRC.BackgroundImage")));
            this.OptCarreRC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OptCarreRC.Location = new System.Drawing.Point(130, 4);
            this.OptCarreRC.Name = "OptCarreRC";
            this.OptCarreRC.Size = new System.Drawing.Size(26, 22);
            this.OptCarreRC.TabIndex = 43;
            this.OptCarreRC.UseVisualStyleBackColor = false;
            this.OptCarreRC.Click += new System.EventHandler(this.TypeSignal_CheckedChanged);
            // 
            // lbl0
            // 
            this.lbl0.BackColor = System.Drawing.Color.Transparent;
            this.lbl0.Location = new System.Drawing.Point(8, 30);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(64, 15);
            this.lbl0.TabIndex = 47;
            this.lbl0.Text = "Amplitude :";
            // 
            // lbl2
            // 
            this.lbl2.BackColor = System.Drawing.Color.Transparent;
            this.lbl2.Location = new System.Drawing.Point(8, 59);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(64, 15);
            this.lbl2.TabIndex = 49;
            this.lbl2.Text = "Fréquence :";
            // 
            // lbl1
            // 
            this.lbl1.BackColor = System.Drawing.Color.Transparent;
            this.lbl1.Location = new System.Drawing.Point(8, 44);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(64, 15);
            this.lbl1.TabIndex = 48;
            this.lbl1.Text = "Décallage :";
            // 
            // GrpRapport
            // 
            this.GrpRapport.BackColor = System.Drawing.Color.Transparent;
            this.GrpRapport.Controls.Add(this.SlideRC);
            this.GrpRapport.Controls.Add(this.label18);
            this.GrpRapport.Controls.Add(this.lblRapport);
            this.GrpRapport.Controls.Add(this.Bt50pc);
            this.GrpRapport.Location = new System.Drawing.Point(301, 20);
            this.GrpRapport.Name = "GrpRapport";
            this.GrpRapport.Size = new System.Drawing.Size(155, 54);
            this.GrpRapport.TabIndex = 62;
            this.GrpRapport.TabStop = false;
            // 
            // SlideRC
            // 
            this.SlideRC.BackColor = System.Drawing.Color.Transparent;
            this.SlideRC.Location = new System.Drawing.Point(5, 36);
            this.SlideRC.Margin = new System.Windows.Forms.Padding(0);
            this.SlideRC.Maximum = 99F;
            this.SlideRC.Minimum = 1F;
            this.SlideRC.Name = "SlideRC";
            this.SlideRC.Size = new System.Drawing.Size(147, 14);
            this.SlideRC.TabIndex = 34;
            this.SlideRC.Value = 50F;
            this.SlideRC.ValueChanged += new System.EventHandler(this.SlideRC_ValueChanged);
            this.SlideRC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SlideAmp_MouseUp);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(2, 7);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(94, 13);
            this.label18.TabIndex = 14;
            this.label18.Text = "Rapport Cyclique :";
            this.label18.Visible = false;
            // 
            // lblRapport
            // 
            this.lblRapport.AutoSize = true;
            this.lblRapport.BackColor = System.Drawing.Color.Transparent;
            this.lblRapport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRapport.Location = new System.Drawing.Point(65, 23);
            this.lblRapport.Name = "lblRapport";
            this.lblRapport.Size = new System.Drawing.Size(30, 13);
            this.lblRapport.TabIndex = 18;
            this.lblRapport.Text = "50 %";
            // 
            // Bt50pc
            // 
            this.Bt50pc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bt50pc.Location = new System.Drawing.Point(119, 10);
            this.Bt50pc.Margin = new System.Windows.Forms.Padding(0);
            this.Bt50pc.Name = "Bt50pc";
            this.Bt50pc.Size = new System.Drawing.Size(35, 19);
            this.Bt50pc.TabIndex = 17;
            this.Bt50pc.Text = "50%";
            this.Bt50pc.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.Bt50pc.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.Bt50pc.UseVisualStyleBackColor = true;
            this.Bt50pc.Click += new System.EventHandler(this.Bt50pc_Click);
            // 
            // GrpFormule
            // 
            this.GrpFormule.BackColor = System.Drawing.Color.Transparent;
            this.GrpFormule.Controls.Add(this.BtAide);
            this.GrpFormule.Controls.Add(this.BtSupprimer);
            this.GrpFormule.Controls.Add(this.BtEnregistrer);
            this.GrpFormule.Controls.Add(this.txtFormule);
            this.GrpFormule.Location = new System.Drawing.Point(300, 20);
            this.GrpFormule.Name = "GrpFormule";
            this.GrpFormule.Size = new System.Drawing.Size(155, 54);
            this.GrpFormule.TabIndex = 63;
            this.GrpFormule.TabStop = false;
            this.GrpFormule.Visible = false;
            // 
            // BtAide
            // 
            this.BtAide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtAide.ForeColor = System.Drawing.Color.Black;
            this.BtAide.Location = new System.Drawing.Point(3, 32);
            this.BtAide.Margin = new System.Windows.Forms.Padding(0);
            this.BtAide.Name = "BtAide";
            this.BtAide.Size = new System.Drawing.Size(47, 20);
            this.BtAide.TabIndex = 20;
            this.BtAide.Text = "AIDE";
            this.BtAide.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.BtAide.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtAide.UseVisualStyleBackColor = true;
            // 
            // BtSupprimer
            // 
            this.BtSupprimer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtSupprimer.BackgroundImage")));
            this.BtSupprimer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtSupprimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtSupprimer.Location = new System.Drawing.Point(96, 31);
            this.BtSupprimer.Margin = new System.Windows.Forms.Padding(0);
            this.BtSupprimer.Name = "BtSupprimer";
            this.BtSupprimer.Size = new System.Drawing.Size(29, 21);
            this.BtSupprimer.TabIndex = 19;
            this.BtSupprimer.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.BtSupprimer.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtSupprimer.UseVisualStyleBackColor = true;
            this.BtSupprimer.Click += new System.EventHandler(this.BtSupprimer_Click);
            // 
            // BtEnregistrer
            // 
            this.BtEnregistrer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtEnregistrer.BackgroundImage")));
            this.BtEnregistrer.BackgroundImageLayout =  ImageLayout.Center;
            this.BtEnregistrer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtEnregistrer.Location = new System.Drawing.Point(123, 31);
            this.BtEnregistrer.Margin = new System.Windows.Forms.Padding(0);
            this.BtEnregistrer.Name = "BtEnregistrer";
            this.BtEnregistrer.Size = new System.Drawing.Size(29, 21);
            this.BtEnregistrer.TabIndex = 18;
            this.BtEnregistrer.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.BtEnregistrer.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.BtEnregistrer.UseVisualStyleBackColor = true;
            this.BtEnregistrer.Click += new System.EventHandler(this.BtEnregistrer_Click);
            // 
            // txtFormule
            // 
            this.txtFormule.ForeColor = System.Drawing.Color.Black;
            this.txtFormule.FormattingEnabled = true;
            this.txtFormule.Location = new System.Drawing.Point(4, 9);
            this.txtFormule.Name = "txtFormule";
            this.txtFormule.Size = new System.Drawing.Size(147, 21);
            this.txtFormule.TabIndex = 16;
            this.txtFormule.SelectedIndexChanged += new System.EventHandler(this.txtFormule_SelectedIndexChanged);
            this.txtFormule.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFormule_KeyPress);
            this.txtFormule.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtFormule_MouseDown);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SlideFreq
            // 
            this.SlideFreq.BackColor = System.Drawing.Color.Transparent;
            this.SlideFreq.Location = new System.Drawing.Point(67, 62);
            this.SlideFreq.Margin = new System.Windows.Forms.Padding(0);
            this.SlideFreq.Maximum = 200F;
            this.SlideFreq.Minimum = 1F;
            this.SlideFreq.Name = "SlideFreq";
            this.SlideFreq.Size = new System.Drawing.Size(144, 10);
            this.SlideFreq.TabIndex = 58;
            this.SlideFreq.Value = 50F;
            this.SlideFreq.ValueChanged += new System.EventHandler(this.SlideFeq_ValueChanged);
            this.SlideFreq.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SlideAmp_MouseUp);
            // 
            // SlideAmp
            // 
            this.SlideAmp.BackColor = System.Drawing.Color.Transparent;
            this.SlideAmp.Location = new System.Drawing.Point(67, 33);
            this.SlideAmp.Margin = new System.Windows.Forms.Padding(0);
            this.SlideAmp.Maximum = 200F;
            this.SlideAmp.Minimum = 1F;
            this.SlideAmp.Name = "SlideAmp";
            this.SlideAmp.Size = new System.Drawing.Size(144, 10);
            this.SlideAmp.TabIndex = 57;
            this.SlideAmp.Value = 50F;
            this.SlideAmp.ValueChanged += new System.EventHandler(this.SlideAmp_ValueChanged);
            this.SlideAmp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SlideAmp_MouseUp);
            // 
            // SlideDec
            // 
            this.SlideDec.BackColor = System.Drawing.Color.Transparent;
            this.SlideDec.Location = new System.Drawing.Point(67, 47);
            this.SlideDec.Margin = new System.Windows.Forms.Padding(0);
            this.SlideDec.Maximum = 200F;
            this.SlideDec.Minimum = 1F;
            this.SlideDec.Name = "SlideDec";
            this.SlideDec.Size = new System.Drawing.Size(144, 10);
            this.SlideDec.TabIndex = 56;
            this.SlideDec.Value = 50F;
            this.SlideDec.ValueChanged += new System.EventHandler(this.SlideAmp_ValueChanged);
            this.SlideDec.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SlideAmp_MouseUp);
            // 
            // OptS8
            // 
            this.OptS8.Appearance = System.Windows.Forms.Appearance.Button;
            this.OptS8.BackColor = System.Drawing.Color.Wheat;
            this.OptS8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OptS8.BackgroundImage")));
            this.OptS8.BackgroundImageLayout =  ImageLayout.Center;
            this.OptS8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OptS8.Location = new System.Drawing.Point(241, 4);
            this.OptS8.Name = "OptS8";
            this.OptS8.Size = new System.Drawing.Size(26, 22);
            this.OptS8.TabIndex = 15;
            this.OptS8.UseVisualStyleBackColor = false;
            this.OptS8.Visible = false;
            // 
            // CtrlGenerateurLong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor =  Color.Silver;
            this.Controls.Add(this.lblFreq);
            this.Controls.Add(this.lblDec);
            this.Controls.Add(this.lblAmp);
            this.Controls.Add(this.SlideFreq);
            this.Controls.Add(this.OptZERO);
            this.Controls.Add(this.CmbGammeFreq);
            this.Controls.Add(this.Picture1);
            this.Controls.Add(this.OptCC);
            this.Controls.Add(this.SlideAmp);
            this.Controls.Add(this.OptTriangle);
            this.Controls.Add(this.SlideDec);
            this.Controls.Add(this.OptTriangleRC);
            this.Controls.Add(this.BtDec);
            this.Controls.Add(this.optCarre);
            this.Controls.Add(this.OptS8);
            this.Controls.Add(this.BtFreq);
            this.Controls.Add(this.OptArbitraire);
            this.Controls.Add(this.BtAmp);
            this.Controls.Add(this.OptSinus);
            this.Controls.Add(this.OptCarreRC);
            this.Controls.Add(this.lbl0);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.GrpFormule);
            this.Controls.Add(this.GrpRapport);
            this.Name = "CtrlGenerateurLong";
            this.Size = new System.Drawing.Size(540, 78);
            this.Load += new System.EventHandler(this.CtrlGenerateur_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
            this.GrpRapport.ResumeLayout(false);
            this.GrpRapport.PerformLayout();
            this.GrpFormule.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private Label lblFreq;
        private Label lblDec;
        private Label lblAmp;
        private SK_TRACK SlideFreq;
        internal System.Windows.Forms.RadioButton OptZERO;
        private ComboBox CmbGammeFreq;
        private PictureBox Picture1;
        internal System.Windows.Forms.RadioButton OptCC;
        private SK_TRACK SlideAmp;
        internal System.Windows.Forms.RadioButton OptTriangle;
        private SK_TRACK SlideDec;
        internal System.Windows.Forms.RadioButton OptTriangleRC;
        private Button BtDec;
        internal System.Windows.Forms.RadioButton optCarre;
        private Button BtFreq;
        internal System.Windows.Forms.RadioButton OptArbitraire;
        private Button BtAmp;
        internal System.Windows.Forms.RadioButton OptSinus;
        internal System.Windows.Forms.RadioButton OptCarreRC;
        private Label lbl0;
        private Label lbl2;
        private Label lbl1;
        private GroupBox GrpRapport;
        private SK_TRACK SlideRC;
        private Label label18;
        private Label lblRapport;
        private Button Bt50pc;
        private GroupBox GrpFormule;
        private Button BtAide;
        private Button BtSupprimer;
        private Button BtEnregistrer;
        private ComboBox txtFormule;
        private System.Windows.Forms.Timer timer1;
        internal System.Windows.Forms.RadioButton OptS8;
    }
}
