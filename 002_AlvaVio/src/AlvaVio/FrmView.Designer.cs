namespace AlvaVio
{
    partial class FrmView
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictPlay = new System.Windows.Forms.PictureBox();
            this.cmbListeDevicesA = new System.Windows.Forms.ComboBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pictPlay);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cmbListeDevicesA);
            this.splitContainer1.Size = new System.Drawing.Size(363, 324);
            this.splitContainer1.SplitterDistance = 295;
            this.splitContainer1.TabIndex = 0;
            // 
            // pictPlay
            // 
            this.pictPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictPlay.Location = new System.Drawing.Point(0, 0);
            this.pictPlay.Name = "pictPlay";
            this.pictPlay.Size = new System.Drawing.Size(363, 295);
            this.pictPlay.TabIndex = 2;
            this.pictPlay.TabStop = false;
            this.pictPlay.Move += new System.EventHandler(this.FormResize_Move);
            // 
            // cmbListeDevicesA
            // 
            this.cmbListeDevicesA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbListeDevicesA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbListeDevicesA.FormattingEnabled = true;
            this.cmbListeDevicesA.Location = new System.Drawing.Point(0, 0);
            this.cmbListeDevicesA.Name = "cmbListeDevicesA";
            this.cmbListeDevicesA.Size = new System.Drawing.Size(363, 21);
            this.cmbListeDevicesA.TabIndex = 0;
            this.cmbListeDevicesA.SelectedIndexChanged += new System.EventHandler(this.cmbListeDevicesA_SelectedIndexChanged);
            // 
            // FrmView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 324);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.Name = "FrmView";
            this.Text = "Caméra :";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmView_FormClosing);
            this.Load += new System.EventHandler(this.FrmView_Load);
            this.Move += new System.EventHandler(this.FormResize_Move);
            this.Resize += new System.EventHandler(this.FormResize_Move);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictPlay)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PictureBox pictPlay;
        private System.Windows.Forms.ComboBox cmbListeDevicesA;
    }
}
