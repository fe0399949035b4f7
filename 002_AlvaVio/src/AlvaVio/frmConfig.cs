/*
 * Edits the program's software settings held in gData._Config_Logiciel. On load, each integer flag
 * becomes a checkbox, checked when greater than zero, and the scroll bar takes the number of
 * decimals. Controls are also hidden or moved depending on which Orphys device is detected, and
 * gData.CreateNewObjet is set to -1. The close button writes each control back as 0/1 or a bool,
 * copies tablet mode to ClsGlobal, and calls Fichiers.SaveConfigLogiciel before closing. There is
 * no cancel path, so leaving through the button always saves.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VisuControls;

namespace AlvaVio
{
    /// <summary>
    /// Description résumée de Configuration.
    /// </summary>
    public class frmConfig : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button1;
      
        private System.Windows.Forms.CheckBox chkOutils;
        private System.Windows.Forms.CheckBox chkAcquiAvance;
        private System.Windows.Forms.CheckBox chkFILTRES_VAL;
        private System.Windows.Forms.CheckBox chkFLUIDE;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Number of decimals shown, limited to 0..3 by Maximum = 3; LargeChange = 1 makes every
        /// click a one-step move.
        /// </summary>
        private System.Windows.Forms.HScrollBar ScrollPrecision;
        private System.Windows.Forms.CheckBox chkReco;

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Has no config field of its own: it is selected only when neither SA0 nor SA1 is set, and
        /// choosing it makes button1_Click store 0 for both.
        /// </summary>
        private System.Windows.Forms.RadioButton chkNull;
        private System.Windows.Forms.RadioButton chkSA1;
        private System.Windows.Forms.RadioButton chkSAO;
        /// <summary>
        /// Holds the SA0/SA1 generator radios; Load hides it on OrphyLAB, ECAPTOO and MORPHY
        /// devices.
        /// </summary>
        private XPGroupBox xpGroupBox1;
        private CheckBox chkG0;
        private ComboBox cmbListeDevicesA;
        private ComboBox cmbFiltres;
        private XPGroupBox xpGroupBox2;
        private CheckBox chkBluetooth;
        private Label txtPrecision;
        private CheckBox chkTablette;   // Active le mode Tablette
        private CheckBox chkMOY;

        private System.ComponentModel.IContainer components;

        public frmConfig()
        {
        
             InitializeComponent();
        }

        private void frmConfig_Load(object sender, System.EventArgs e)
        {

            // Désactive une eventuelle création
            gData.CreateNewObjet = -1;

            if (gData._Config_Logiciel._Config_Outils > 0) chkOutils.Checked = true;
            else chkOutils.Checked = false;

            if (gData._Config_Logiciel._Config_Reco > 0) chkReco.Checked = true;
            else chkReco.Checked = false;

            if (gData._Config_Logiciel._Config_G0 > 0) chkG0.Checked = true;
            else chkG0.Checked = false;

            if (gData._Config_Logiciel._Config_SA0 > 0) chkSAO.Checked = true;
            else chkSAO.Checked = false;

            if (gData._Config_Logiciel._Config_SA1 > 0) chkSA1.Checked = true;
            else chkSA1.Checked = false;

            // This flag is inverted: a value above zero leaves advanced acquisition unchecked, and
            // button1_Click writes 0 when the box is checked, so loading and saving stay
            // consistent.
            if (gData._Config_Logiciel._Config_SVT > 0) chkAcquiAvance.Checked = false;
            else chkAcquiAvance.Checked = true;

            if (gData._Config_Logiciel._config_ADJUST > 0) chkFILTRES_VAL.Checked = true;
            else chkFILTRES_VAL.Checked = false;

            chkTablette.Checked = gData._Config_Logiciel.isTablette;

            if (gData._Config_Logiciel.SeriePermanent > 0) chkFLUIDE.Checked = true;
            else chkFLUIDE.Checked = false;

            if (gData._Config_Logiciel._Config_Bluetooth > 0) chkBluetooth.Checked = true;
            else chkBluetooth.Checked = false;

            chkMOY.Checked = gData._Config_Logiciel.StartMoyenne;

            // chkG0 sits at x=306, in the right-hand column; on OrphyLAB it moves to (12,120) so
            // it stays visible once the width of 294 cuts that column off.
            if (Orphys.IsOrphyLAB())
            {          // Déplace G0 et cache les générateurs si c'est un orphyLAB
                chkG0.Left = 12; chkG0.Top = 120;
                this.xpGroupBox1.Visible = false;
                this.Width = 294;
            }

            else if (Orphys.IsECAPTOO() || Orphys.IsMORPHY())
            {  // Cache les parties non utilisées
                chkG0.Visible = false;
                this.xpGroupBox1.Visible = false;
                this.Width = 294;
            }

            // SA0 and SA1 share one group, so checking one unchecks the other: if the config sets
            // both, SA1 wins and SA0 is saved as 0. When the config sets neither, the "not used"
            // radio is selected so the group shows a choice.
            if ((chkSAO.Checked == false) && (chkSA1.Checked == false))
            {
                chkNull.Checked = true;
            }

            // The stored value must lie in 0..3, or the scroll bar throws. The switch below is
            // needed because ValueChanged is not raised when the value equals the designer default
            // of 1, which would leave txtPrecision blank.
            ScrollPrecision.Value = (int)gData._Config_Logiciel._config_decimal;


            switch (gData._Config_Logiciel._config_decimal)
            {
                case 0:
                    txtPrecision.Text = "0.";
                    break;
                case 1:
                    txtPrecision.Text = "0.0";
                    break;
                case 2:
                    txtPrecision.Text = "0.00";
                    break;
                case 3:
                    txtPrecision.Text = "0.000";
                    break;
            }

        }

        private void button1_Click(object sender, System.EventArgs e)
        {

            if (chkOutils.Checked == true) gData._Config_Logiciel._Config_Outils = 1;
            else gData._Config_Logiciel._Config_Outils = 0;

            if (chkReco.Checked == true) gData._Config_Logiciel._Config_Reco = 1;
            else gData._Config_Logiciel._Config_Reco = 0;

            if (chkG0.Checked == true) gData._Config_Logiciel._Config_G0 = 1;
            else gData._Config_Logiciel._Config_G0 = 0;

            if (chkSAO.Checked == true) gData._Config_Logiciel._Config_SA0 = 1;
            else gData._Config_Logiciel._Config_SA0 = 0;

            if (chkSA1.Checked == true) gData._Config_Logiciel._Config_SA1 = 1;
            else gData._Config_Logiciel._Config_SA1 = 0;

            if (chkAcquiAvance.Checked == true) gData._Config_Logiciel._Config_SVT = 0;
            else gData._Config_Logiciel._Config_SVT = 1;

            if (chkFILTRES_VAL.Checked == true) gData._Config_Logiciel._config_ADJUST = 1;
            else gData._Config_Logiciel._config_ADJUST = 0;

            // The cast to byte cannot overflow, since the scroll bar holds only 0..3.
            gData._Config_Logiciel._config_decimal = (byte)ScrollPrecision.Value;

            if (chkFLUIDE.Checked == true) gData._Config_Logiciel.SeriePermanent = 1;
            else gData._Config_Logiciel.SeriePermanent = 0;

            if (chkBluetooth.Checked == true) gData._Config_Logiciel._Config_Bluetooth = 1;
            else gData._Config_Logiciel._Config_Bluetooth = 0;

            // Tablet mode is kept in the saved config and also in ClsGlobal, where the running
            // session reads it.
            gData._Config_Logiciel.isTablette = chkTablette.Checked;
            ClsGlobal.isTablette = chkTablette.Checked;
            gData._Config_Logiciel.StartMoyenne = chkMOY.Checked;
            // Saving comes after every field has been written above, so the file gets the full set
            // of settings from this form.
            Fichiers.SaveConfigLogiciel();
            this.Close();

        }


        /// <summary>
        /// Shows a sample format with as many zeros as decimals, for example Value 2 gives "0.00".
        /// </summary>
        private void ScrollPrecision_ValueChanged(object sender, System.EventArgs e)
        {
            switch (ScrollPrecision.Value)
            {
                case 0:
                    txtPrecision.Text = "0.";
                    break;
                case 1:
                    txtPrecision.Text = "0.0";
                    break;
                case 2:
                    txtPrecision.Text = "0.00";
                    break;
                case 3:
                    txtPrecision.Text = "0.000";
                    break;
            }
        }

        private void frmConfig_Shown(object sender, System.EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }
        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// General options sit in a left column at x=12. The generator and camera groups start at
        /// x=291, and Load can crop them off by narrowing the form. xpGroupBox2 starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.chkOutils = new System.Windows.Forms.CheckBox();
            this.chkAcquiAvance = new System.Windows.Forms.CheckBox();
            this.chkFILTRES_VAL = new System.Windows.Forms.CheckBox();
            this.chkFLUIDE = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ScrollPrecision = new System.Windows.Forms.HScrollBar();
            this.chkReco = new System.Windows.Forms.CheckBox();
            this.chkG0 = new System.Windows.Forms.CheckBox();
            this.chkBluetooth = new System.Windows.Forms.CheckBox();
            this.xpGroupBox2 = new XPGroupBox();
            this.cmbFiltres = new System.Windows.Forms.ComboBox();
            this.cmbListeDevicesA = new System.Windows.Forms.ComboBox();
            this.xpGroupBox1 = new XPGroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkNull = new System.Windows.Forms.RadioButton();
            this.chkSA1 = new System.Windows.Forms.RadioButton();
            this.chkSAO = new System.Windows.Forms.RadioButton();
            this.txtPrecision = new System.Windows.Forms.Label();
            this.chkTablette = new System.Windows.Forms.CheckBox();
            this.chkMOY = new System.Windows.Forms.CheckBox();
            this.xpGroupBox2.SuspendLayout();
            this.xpGroupBox1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(83, 203);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "FERMER";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // chkOutils
            // 
            this.chkOutils.AutoSize = true;
            this.chkOutils.Location = new System.Drawing.Point(12, 28);
            this.chkOutils.Name = "chkOutils";
            this.chkOutils.Size = new System.Drawing.Size(136, 17);
            this.chkOutils.TabIndex = 1;
            this.chkOutils.Text = "Afficher la Barre d\'outils";
            this.chkOutils.UseVisualStyleBackColor = true;
            // 
            // chkAcquiAvance
            // 
            this.chkAcquiAvance.AutoSize = true;
            this.chkAcquiAvance.Location = new System.Drawing.Point(12, 62);
            this.chkAcquiAvance.Name = "chkAcquiAvance";
            this.chkAcquiAvance.Size = new System.Drawing.Size(183, 17);
            this.chkAcquiAvance.TabIndex = 6;
            this.chkAcquiAvance.Text = "Paramètres d\'acquistion Avancés";
            this.chkAcquiAvance.UseVisualStyleBackColor = true;
            // 
            // chkFILTRES_VAL
            // 
            this.chkFILTRES_VAL.AutoSize = true;
            this.chkFILTRES_VAL.Location = new System.Drawing.Point(12, 79);
            this.chkFILTRES_VAL.Name = "chkFILTRES_VAL";
            this.chkFILTRES_VAL.Size = new System.Drawing.Size(222, 17);
            this.chkFILTRES_VAL.TabIndex = 8;
            this.chkFILTRES_VAL.Text = "Ignorer les Premieres et dernieres valeurs.";
            this.chkFILTRES_VAL.UseVisualStyleBackColor = true;
            // 
            // chkFLUIDE
            // 
            this.chkFLUIDE.AutoSize = true;
            this.chkFLUIDE.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.chkFLUIDE.Location = new System.Drawing.Point(12, 140);
            this.chkFLUIDE.Name = "chkFLUIDE";
            this.chkFLUIDE.Size = new System.Drawing.Size(143, 17);
            this.chkFLUIDE.TabIndex = 33;
            this.chkFLUIDE.Text = "Communication Continue";
            this.chkFLUIDE.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Précision :";
            // 
            // ScrollPrecision
            // 
            this.ScrollPrecision.LargeChange = 1;
            this.ScrollPrecision.Location = new System.Drawing.Point(164, 9);
            this.ScrollPrecision.Maximum = 3;
            this.ScrollPrecision.Name = "ScrollPrecision";
            this.ScrollPrecision.Size = new System.Drawing.Size(56, 21);
            this.ScrollPrecision.TabIndex = 11;
            this.ScrollPrecision.Value = 1;
            this.ScrollPrecision.ValueChanged += new System.EventHandler(this.ScrollPrecision_ValueChanged);
            // 
            // chkReco
            // 
            this.chkReco.AutoSize = true;
            this.chkReco.Location = new System.Drawing.Point(12, 45);
            this.chkReco.Name = "chkReco";
            this.chkReco.Size = new System.Drawing.Size(273, 17);
            this.chkReco.TabIndex = 2;
            this.chkReco.Text = "Activer la reconnaissance automatique des capteurs";
            this.chkReco.UseVisualStyleBackColor = true;
            // 
            // chkG0
            // 
            this.chkG0.AutoSize = true;
            this.chkG0.BackColor = System.Drawing.Color.Transparent;
            this.chkG0.Location = new System.Drawing.Point(306, 27);
            this.chkG0.Name = "chkG0";
            this.chkG0.Size = new System.Drawing.Size(128, 17);
            this.chkG0.TabIndex = 7;
            this.chkG0.Text = "GBF Principal (rapide)";
            this.chkG0.UseVisualStyleBackColor = false;
            // 
            // chkBluetooth
            // 
            this.chkBluetooth.AutoSize = true;
            this.chkBluetooth.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.chkBluetooth.Location = new System.Drawing.Point(12, 157);
            this.chkBluetooth.Name = "chkBluetooth";
            this.chkBluetooth.Size = new System.Drawing.Size(198, 17);
            this.chkBluetooth.TabIndex = 34;
            this.chkBluetooth.Text = "Activer la synchronisation BlueTooth";
            this.chkBluetooth.UseVisualStyleBackColor = false;
            // 
            // xpGroupBox2
            // 
            this.xpGroupBox2.BackgroundColor = System.Drawing.Color.Transparent;
            this.xpGroupBox2.CanCollapse = false;
            this.xpGroupBox2.Controls.Add(this.cmbFiltres);
            this.xpGroupBox2.Controls.Add(this.cmbListeDevicesA);
            this.xpGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.xpGroupBox2.HeaderBackColor = System.Drawing.Color.RoyalBlue;
            this.xpGroupBox2.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xpGroupBox2.HeaderForeColor = System.Drawing.Color.White;
            this.xpGroupBox2.Icon = null;
            this.xpGroupBox2.IsCollapse = ((XPGroupBox.GroupBoxState)(0));
            this.xpGroupBox2.Location = new System.Drawing.Point(291, 135);
            this.xpGroupBox2.Name = "xpGroupBox2";
            this.xpGroupBox2.Size = new System.Drawing.Size(243, 80);
            this.xpGroupBox2.TabIndex = 12;
            this.xpGroupBox2.TabStop = false;
            this.xpGroupBox2.Text = "Camera :";
            this.xpGroupBox2.Visible = false;
            // 
            // cmbFiltres
            // 
            this.cmbFiltres.FormattingEnabled = true;
            this.cmbFiltres.Location = new System.Drawing.Point(6, 49);
            this.cmbFiltres.Name = "cmbFiltres";
            this.cmbFiltres.Size = new System.Drawing.Size(229, 21);
            this.cmbFiltres.TabIndex = 13;
            // 
            // cmbListeDevicesA
            // 
            this.cmbListeDevicesA.FormattingEnabled = true;
            this.cmbListeDevicesA.Location = new System.Drawing.Point(6, 26);
            this.cmbListeDevicesA.Name = "cmbListeDevicesA";
            this.cmbListeDevicesA.Size = new System.Drawing.Size(229, 21);
            this.cmbListeDevicesA.TabIndex = 0;
            // 
            // xpGroupBox1
            // 
            this.xpGroupBox1.BackgroundColor = System.Drawing.Color.Transparent;
            this.xpGroupBox1.CanCollapse = false;
            this.xpGroupBox1.Controls.Add(this.groupBox1);
            this.xpGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.xpGroupBox1.HeaderBackColor = System.Drawing.Color.Lime;
            this.xpGroupBox1.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xpGroupBox1.HeaderForeColor = System.Drawing.Color.Black;
            this.xpGroupBox1.Icon = null;
            this.xpGroupBox1.IsCollapse = ((XPGroupBox.GroupBoxState)(0));
            this.xpGroupBox1.Location = new System.Drawing.Point(291, 4);
            this.xpGroupBox1.Name = "xpGroupBox1";
            this.xpGroupBox1.Size = new System.Drawing.Size(243, 127);
            this.xpGroupBox1.TabIndex = 7;
            this.xpGroupBox1.TabStop = false;
            this.xpGroupBox1.Text = "Generateurs :";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.chkNull);
            this.groupBox1.Controls.Add(this.chkSA1);
            this.groupBox1.Controls.Add(this.chkSAO);
            this.groupBox1.Location = new System.Drawing.Point(15, 47);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(218, 73);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sortie Analogique SA0/SA1";
            // 
            // chkNull
            // 
            this.chkNull.AutoSize = true;
            this.chkNull.Location = new System.Drawing.Point(18, 19);
            this.chkNull.Name = "chkNull";
            this.chkNull.Size = new System.Drawing.Size(83, 17);
            this.chkNull.TabIndex = 8;
            this.chkNull.TabStop = true;
            this.chkNull.Text = "non utilisées";
            this.chkNull.UseVisualStyleBackColor = true;
            // 
            // chkSA1
            // 
            this.chkSA1.AutoSize = true;
            this.chkSA1.Location = new System.Drawing.Point(18, 53);
            this.chkSA1.Name = "chkSA1";
            this.chkSA1.Size = new System.Drawing.Size(198, 17);
            this.chkSA1.TabIndex = 7;
            this.chkSA1.TabStop = true;
            this.chkSA1.Text = "Pilotage du générateur SA1 (Prise H)";
            this.chkSA1.UseVisualStyleBackColor = true;
            // 
            // chkSAO
            // 
            this.chkSAO.AutoSize = true;
            this.chkSAO.Location = new System.Drawing.Point(18, 36);
            this.chkSAO.Name = "chkSAO";
            this.chkSAO.Size = new System.Drawing.Size(198, 17);
            this.chkSAO.TabIndex = 6;
            this.chkSAO.TabStop = true;
            this.chkSAO.Text = "Pilotage du générateur SA0 (Prise G)";
            this.chkSAO.UseVisualStyleBackColor = true;
            // 
            // txtPrecision
            // 
            this.txtPrecision.BackColor = System.Drawing.Color.White;
            this.txtPrecision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrecision.Location = new System.Drawing.Point(69, 9);
            this.txtPrecision.Name = "txtPrecision";
            this.txtPrecision.Size = new System.Drawing.Size(87, 20);
            this.txtPrecision.TabIndex = 35;
            this.txtPrecision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkTablette
            // 
            this.chkTablette.AutoSize = true;
            this.chkTablette.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.chkTablette.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTablette.ForeColor = System.Drawing.Color.Blue;
            this.chkTablette.Location = new System.Drawing.Point(12, 175);
            this.chkTablette.Name = "chkTablette";
            this.chkTablette.Size = new System.Drawing.Size(189, 17);
            this.chkTablette.TabIndex = 36;
            this.chkTablette.Text = "Mode Tablette Tactile (Beta)";
            this.chkTablette.UseVisualStyleBackColor = false;
            // 
            // chkMOY
            // 
            this.chkMOY.AutoSize = true;
            this.chkMOY.Location = new System.Drawing.Point(12, 96);
            this.chkMOY.Name = "chkMOY";
            this.chkMOY.Size = new System.Drawing.Size(210, 17);
            this.chkMOY.TabIndex = 37;
            this.chkMOY.Text = "Moyennage par defaut sur les capteurs";
            this.chkMOY.UseVisualStyleBackColor = true;
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Wheat;
            this.ClientSize = new System.Drawing.Size(548, 231);
            this.ControlBox = false;
            this.Controls.Add(this.chkMOY);
            this.Controls.Add(this.chkTablette);
            this.Controls.Add(this.txtPrecision);
            this.Controls.Add(this.chkBluetooth);
            this.Controls.Add(this.chkFLUIDE);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.xpGroupBox2);
            this.Controls.Add(this.ScrollPrecision);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkFILTRES_VAL);
            this.Controls.Add(this.chkG0);
            this.Controls.Add(this.chkAcquiAvance);
            this.Controls.Add(this.chkReco);
            this.Controls.Add(this.chkOutils);
            this.Controls.Add(this.xpGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration ...";
            this.Load += new System.EventHandler(this.frmConfig_Load);
            this.Shown += new System.EventHandler(this.frmConfig_Shown);
            this.xpGroupBox2.ResumeLayout(false);
            this.xpGroupBox1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
