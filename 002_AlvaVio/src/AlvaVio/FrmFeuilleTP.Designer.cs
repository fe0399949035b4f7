namespace AlvaVio
{
	partial class FrmFeuilleTP
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFeuilleTP));
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.grpAvance = new System.Windows.Forms.GroupBox();
			this.BtEdit = new System.Windows.Forms.Button();
			this.BtMoins = new System.Windows.Forms.Button();
			this.BtPlus = new System.Windows.Forms.Button();
			this.BtDown = new System.Windows.Forms.Button();
			this.BtUp = new System.Windows.Forms.Button();
			this.grpEdit = new System.Windows.Forms.GroupBox();
			this.BtOK = new System.Windows.Forms.Button();
			this.BtCancel = new System.Windows.Forms.Button();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.BtFile = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.txtTitre = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lstTitre = new System.Windows.Forms.ListBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.pctIMAGE = new System.Windows.Forms.PictureBox();
			this.webBrowser2 = new System.Windows.Forms.WebBrowser();
			this.btFOCUS = new System.Windows.Forms.Button();
			this.grpAvance.SuspendLayout();
			this.grpEdit.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctIMAGE)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(3, 3);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(311, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// grpAvance
			// 
			this.grpAvance.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.grpAvance.Controls.Add(this.BtEdit);
			this.grpAvance.Controls.Add(this.BtMoins);
			this.grpAvance.Controls.Add(this.BtPlus);
			this.grpAvance.Controls.Add(this.BtDown);
			this.grpAvance.Controls.Add(this.BtUp);
			this.grpAvance.Controls.Add(this.grpEdit);
			this.grpAvance.Controls.Add(this.lstTitre);
			this.grpAvance.Location = new System.Drawing.Point(3, 3);
			this.grpAvance.Name = "grpAvance";
			this.grpAvance.Size = new System.Drawing.Size(393, 135);
			this.grpAvance.TabIndex = 2;
			this.grpAvance.TabStop = false;
			this.grpAvance.Visible = false;
			// 
			// BtEdit
			// 
			this.BtEdit.Location = new System.Drawing.Point(332, 11);
			this.BtEdit.Name = "BtEdit";
			this.BtEdit.Size = new System.Drawing.Size(56, 26);
			this.BtEdit.TabIndex = 9;
			this.BtEdit.Text = "Modifier";
			this.BtEdit.UseVisualStyleBackColor = true;
			this.BtEdit.Click += new System.EventHandler(this.BtALL_Click);
			// 
			// BtMoins
			// 
			this.BtMoins.Location = new System.Drawing.Point(264, 11);
			this.BtMoins.Name = "BtMoins";
			this.BtMoins.Size = new System.Drawing.Size(68, 26);
			this.BtMoins.TabIndex = 8;
			this.BtMoins.Text = "Supprimer";
			this.BtMoins.UseVisualStyleBackColor = true;
			this.BtMoins.Click += new System.EventHandler(this.BtALL_Click);
			// 
			// BtPlus
			// 
			this.BtPlus.Location = new System.Drawing.Point(214, 11);
			this.BtPlus.Name = "BtPlus";
			this.BtPlus.Size = new System.Drawing.Size(50, 26);
			this.BtPlus.TabIndex = 7;
			this.BtPlus.Text = "Ajouter";
			this.BtPlus.UseVisualStyleBackColor = true;
			this.BtPlus.Click += new System.EventHandler(this.BtALL_Click);
			// 
			// BtDown
			// 
			this.BtDown.Image = global::AlvaVio.Properties.Resources.Arrows_259;
			this.BtDown.Location = new System.Drawing.Point(185, 11);
			this.BtDown.Name = "BtDown";
			this.BtDown.Size = new System.Drawing.Size(28, 26);
			this.BtDown.TabIndex = 6;
			this.BtDown.UseVisualStyleBackColor = true;
			this.BtDown.Click += new System.EventHandler(this.BtALL_Click);
			// 
			// BtUp
			// 
			this.BtUp.Image = global::AlvaVio.Properties.Resources.Arrows_256;
			this.BtUp.Location = new System.Drawing.Point(155, 11);
			this.BtUp.Name = "BtUp";
			this.BtUp.Size = new System.Drawing.Size(28, 26);
			this.BtUp.TabIndex = 4;
			this.BtUp.UseVisualStyleBackColor = true;
			this.BtUp.Click += new System.EventHandler(this.BtALL_Click);
			// 
			// grpEdit
			// 
			this.grpEdit.Controls.Add(this.BtOK);
			this.grpEdit.Controls.Add(this.BtCancel);
			this.grpEdit.Controls.Add(this.checkBox1);
			this.grpEdit.Controls.Add(this.BtFile);
			this.grpEdit.Controls.Add(this.label1);
			this.grpEdit.Controls.Add(this.txtPath);
			this.grpEdit.Controls.Add(this.txtTitre);
			this.grpEdit.Controls.Add(this.label2);
			this.grpEdit.Enabled = false;
			this.grpEdit.Location = new System.Drawing.Point(155, 36);
			this.grpEdit.Name = "grpEdit";
			this.grpEdit.Size = new System.Drawing.Size(232, 95);
			this.grpEdit.TabIndex = 5;
			this.grpEdit.TabStop = false;
			// 
			// BtOK
			// 
			this.BtOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BtOK.Image = ((System.Drawing.Image)(resources.GetObject("BtOK.Image")));
			this.BtOK.Location = new System.Drawing.Point(186, 57);
			this.BtOK.Name = "BtOK";
			this.BtOK.Size = new System.Drawing.Size(40, 30);
			this.BtOK.TabIndex = 54;
			this.BtOK.Click += new System.EventHandler(this.BtOK_Click);
			// 
			// BtCancel
			// 
			this.BtCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.BtCancel.Image = ((System.Drawing.Image)(resources.GetObject("BtCancel.Image")));
			this.BtCancel.Location = new System.Drawing.Point(140, 57);
			this.BtCancel.Name = "BtCancel";
			this.BtCancel.Size = new System.Drawing.Size(40, 30);
			this.BtCancel.TabIndex = 55;
			this.BtCancel.Click += new System.EventHandler(this.BtCancel_Click);
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(16, 57);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(118, 32);
			this.checkBox1.TabIndex = 61;
			this.checkBox1.Text = "fichier dans le répertoire du TP";
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// BtFile
			// 
			this.BtFile.Image = global::AlvaVio.Properties.Resources.OPENFOLD;
			this.BtFile.Location = new System.Drawing.Point(197, 26);
			this.BtFile.Name = "BtFile";
			this.BtFile.Size = new System.Drawing.Size(28, 25);
			this.BtFile.TabIndex = 60;
			this.BtFile.UseVisualStyleBackColor = true;
			this.BtFile.Click += new System.EventHandler(this.BtFile_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 58;
			this.label1.Text = "Titre :";
			// 
			// txtPath
			// 
			this.txtPath.Location = new System.Drawing.Point(50, 33);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(141, 20);
			this.txtPath.TabIndex = 57;
			this.txtPath.Tag = "TXT";
			this.txtPath.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPath_MouseDown);
			// 
			// txtTitre
			// 
			this.txtTitre.Location = new System.Drawing.Point(50, 9);
			this.txtTitre.Name = "txtTitre";
			this.txtTitre.Size = new System.Drawing.Size(141, 20);
			this.txtTitre.TabIndex = 56;
			this.txtTitre.Tag = "TXT";
			this.txtTitre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtPath_MouseDown);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 36);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 13);
			this.label2.TabIndex = 59;
			this.label2.Text = "Fichier :";
			// 
			// lstTitre
			// 
			this.lstTitre.FormattingEnabled = true;
			this.lstTitre.Location = new System.Drawing.Point(3, 9);
			this.lstTitre.Name = "lstTitre";
			this.lstTitre.Size = new System.Drawing.Size(146, 121);
			this.lstTitre.TabIndex = 2;
			this.lstTitre.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(3, 6);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(34, 13);
			this.linkLabel1.TabIndex = 4;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "Editer";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.pctIMAGE);
			this.splitContainer1.Panel2.Controls.Add(this.webBrowser2);
			this.splitContainer1.Size = new System.Drawing.Size(879, 635);
			this.splitContainer1.SplitterDistance = 144;
			this.splitContainer1.TabIndex = 5;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer2.IsSplitterFixed = true;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.btFOCUS);
			this.splitContainer2.Panel1.Controls.Add(this.grpAvance);
			this.splitContainer2.Panel1.Controls.Add(this.comboBox1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.linkLabel1);
			this.splitContainer2.Size = new System.Drawing.Size(879, 144);
			this.splitContainer2.SplitterDistance = 833;
			this.splitContainer2.TabIndex = 0;
			// 
			// pctIMAGE
			// 
			this.pctIMAGE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pctIMAGE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pctIMAGE.Location = new System.Drawing.Point(0, 0);
			this.pctIMAGE.Name = "pctIMAGE";
			this.pctIMAGE.Size = new System.Drawing.Size(879, 487);
			this.pctIMAGE.TabIndex = 1;
			this.pctIMAGE.TabStop = false;
			// 
			// webBrowser2
			// 
			this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser2.Location = new System.Drawing.Point(0, 0);
			this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser2.Name = "webBrowser2";
			this.webBrowser2.Size = new System.Drawing.Size(879, 487);
			this.webBrowser2.TabIndex = 0;
			// 
			// btFOCUS
			// 
			this.btFOCUS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btFOCUS.Image = ((System.Drawing.Image)(resources.GetObject("btFOCUS.Image")));
			this.btFOCUS.Location = new System.Drawing.Point(396, 57);
			this.btFOCUS.Name = "btFOCUS";
			this.btFOCUS.Size = new System.Drawing.Size(0, 0);
			this.btFOCUS.TabIndex = 56;
			// 
			// FrmFeuilleTP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(879, 635);
			this.Controls.Add(this.splitContainer1);
			this.Name = "FrmFeuilleTP";
			this.Text = "Eléments du TP";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmFeuilleTP_FormClosed);
			this.Load += new System.EventHandler(this.FrmFeuilleTP_Load);
			this.Resize += new System.EventHandler(this.FrmFeuilleTP_Resize);
			this.grpAvance.ResumeLayout(false);
			this.grpEdit.ResumeLayout(false);
			this.grpEdit.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pctIMAGE)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.GroupBox grpAvance;
		private System.Windows.Forms.ListBox lstTitre;
		private System.Windows.Forms.Button BtUp;
		private System.Windows.Forms.Button BtPlus;
		private System.Windows.Forms.Button BtDown;
		private System.Windows.Forms.GroupBox grpEdit;
		internal System.Windows.Forms.Button BtOK;
		internal System.Windows.Forms.Button BtCancel;
		private System.Windows.Forms.Button BtMoins;
		private System.Windows.Forms.TextBox txtPath;
		private System.Windows.Forms.TextBox txtTitre;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button BtFile;
		private System.Windows.Forms.Button BtEdit;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.WebBrowser webBrowser2;
		private System.Windows.Forms.PictureBox pctIMAGE;
		internal System.Windows.Forms.Button btFOCUS;
	}
}
