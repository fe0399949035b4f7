/*
 * Edits the network settings held in gData._Config_Logiciel. The load handler copies the enable
 * flag, starting port and connection count into the controls. The VALIDER handler checks the port
 * and the count, writes them back, saves them with Fichiers.SaveConfigLogiciel and closes the
 * form. ANNULER closes without writing anything. Both text boxes share one key filter and one
 * mouse handler, which forwards to gData.TabletteEvent.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VisuOutils;

#endregion

namespace AlvaVio
{
    public class frmConfigReseau : Form
    {
        //-----------------------------------------------------
        public frmConfigReseau()
        {
            InitializeComponent();
        }
        //-------------------------------------------------------------
        private void frmConfig_Load(object sender, EventArgs e)
        {
            //----------------------------------
            lblInfo.Text = "Ce mode permet de de créer un ou plusieur canaux de\n"
                           + "communication. Les ports ouverts s'incrementent en\n"
                           + "partant du port d'origine (ci dessous)\n"
                           + "Chaque Client devrait disposer de son propre port afin\n"
                           + "d'eviter tout ralentissement dans les transferts";
            //-----------------------------------
            gData.CreateNewObjet = -1;
            //---------------------------------------------------
            chkNetwork.Checked =  (gData._Config_Logiciel._Network_Enable>0)?true:false;
            // Any nonzero _Network_Enable ticks the checkbox above, and the port and count are
            // shown as plain decimal text.
            txtPort.Text     = gData._Config_Logiciel._Network_NumPort.ToString();
            txtNB.Text = gData._Config_Logiciel._Network_NbConnect.ToString();
        }
        //---------------------------------------------------------------
        private void button1_Click(object sender, EventArgs e)
        {
            //----------------------------------
            bool bOK = false;
            //----------------------------------
            int nBaudrate = 0;
            // nBaudrate holds the port number and nNB the client count. bOK is set to true when
            // either field is rejected, so false means the values can be saved.
            byte nNB = 0;
            //---------
            //----------------------------
            int.TryParse(txtPort.Text, out nBaudrate);
            // byte.TryParse limits the count to 0 through 255, so "300" (possible with MaxLength
            // 3) or an empty box is rejected, while "0" passes.
            bool bNbValide = byte.TryParse(txtNB.Text, out nNB);
            // The range 2000 to 65535 is inclusive. An empty box leaves nBaudrate at 0, which
            // falls below 2000 and is flagged.
            if (nBaudrate < 2000 || nBaudrate > 65535)
            {
                errorProvider1.SetError(txtPort, "Valeur de Port incorrecte");
                bOK = true;
            }
            else
            {
                // An empty message removes the error icon left by an earlier failed attempt.
                errorProvider1.SetError(txtPort, "");
            }
            if (!bNbValide)
            {
                errorProvider1.SetError(txtNB, "Nombre de clients incorrect");
                bOK = true;
            }
            else
            {
                errorProvider1.SetError(txtNB, "");
            }
            //--------------------------------------
            if (bOK == false)
            {
                // The shared configuration is written only when both checks passed, and the
                // checkbox is stored as 1 or 0 before the save.
                gData._Config_Logiciel._Network_Enable    = (chkNetwork.Checked == true) ? (byte) 1 : (byte) 0;
                gData._Config_Logiciel._Network_NumPort    = nBaudrate;
                gData._Config_Logiciel._Network_NbConnect = nNB;
                Fichiers.SaveConfigLogiciel();
                Close();
            }
        }

        private void txtNB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets backspace (char 8) and digits through and drops every other typed key; txtPort
            // uses the same handler.
            if (e.KeyChar != (char)8)
                if (!char.IsDigit(e.KeyChar))
                    e.Handled = true;
        }

        private void btCANCEL_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // The checkbox is passed along with the clicked box to gData.TabletteEvent.
            gData.TabletteEvent(sender, e, chkNetwork);
        }

        #region Designer

        private IContainer components;
        private Button button1;
        private CheckBox chkNetwork;
        private PictureBox pictureBox1;
        private Label label1;
        private TextBox txtPort;
        private Label lblInfo;
        private TextBox txtNB;
        private Label label4;
        private Label label3;
        private Label label2;
        private ErrorProvider errorProvider1;
        private Button btCANCEL;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConfigReseau));
            this.button1 = new Button();
            this.chkNetwork = new CheckBox();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.txtPort = new TextBox();
            this.lblInfo = new Label();
            this.txtNB = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.btCANCEL = new Button();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            //
            // button1
            //
            this.button1.Location = new Point(119, 188);
            this.button1.Name = "button1";
            this.button1.Size = new Size(105, 24);
            this.button1.TabIndex = 0;
            this.button1.Text = "VALIDER";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            //
            // chkNetwork
            //
            this.chkNetwork.AutoSize = true;
            this.chkNetwork.Location = new Point(12, 119);
            this.chkNetwork.Name = "chkNetwork";
            this.chkNetwork.Size = new Size(59, 17);
            this.chkNetwork.TabIndex = 1;
            this.chkNetwork.Text = "Activer";
            this.chkNetwork.UseVisualStyleBackColor = true;
            //
            // pictureBox1
            //
            this.pictureBox1.BackgroundImage = ((Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(122, 101);
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(193, 121);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Port de départ :";
            //
            // txtPort
            //
            this.txtPort.Location = new Point(281, 117);
            this.txtPort.MaxLength = 5;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(63, 20);
            this.txtPort.TabIndex = 36;
            this.txtPort.Tag = "POS";
            this.txtPort.KeyPress += new KeyPressEventHandler(this.txtNB_KeyPress);
            this.txtPort.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            //
            // lblInfo
            //
            this.lblInfo.Location = new Point(147, 15);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(294, 97);
            this.lblInfo.TabIndex = 38;
            //
            // txtNB
            //
            this.txtNB.Location = new Point(281, 143);
            this.txtNB.MaxLength = 3;
            this.txtNB.Name = "txtNB";
            this.txtNB.Size = new Size(63, 20);
            this.txtNB.TabIndex = 40;
            this.txtNB.Tag = "POS";
            this.txtNB.KeyPress += new KeyPressEventHandler(this.txtNB_KeyPress);
            this.txtNB.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(153, 147);
            this.label4.Name = "label4";
            this.label4.Size = new Size(122, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "Nombre de connexions :";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(355, 147);
            this.label3.Name = "label3";
            this.label3.Size = new Size(92, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "(255 au maximum)";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(356, 121);
            this.label2.Name = "label2";
            this.label2.Size = new Size(94, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "(de 2000 à 65535)";
            //
            // errorProvider1
            //
            this.errorProvider1.ContainerControl = this;
            //
            // btCANCEL
            //
            this.btCANCEL.Location = new Point(230, 188);
            this.btCANCEL.Name = "btCANCEL";
            this.btCANCEL.Size = new Size(105, 24);
            this.btCANCEL.TabIndex = 43;
            this.btCANCEL.Text = "ANNULER";
            this.btCANCEL.UseVisualStyleBackColor = true;
            this.btCANCEL.Click += new EventHandler(this.btCANCEL_Click);
            //
            // frmConfigReseau
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Wheat;
            this.ClientSize = new Size(455, 225);
            this.ControlBox = false;
            this.Controls.Add(this.btCANCEL);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNB);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chkNetwork);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigReseau";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuration Réseau ...";
            this.Load += new EventHandler(this.frmConfig_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
