/*
 * Edits the client-side network settings in gData._Config_Logiciel. On load it shows the stored
 * port and server address. On VALIDER it checks the port, stores the port and the address, saves
 * them with Fichiers.SaveConfigLogiciel and closes. Only the port is validated; the address is
 * stored as typed, because its key handler is empty.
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
    public class frmConfigReseauCLI : Form
    {
        //-----------------------------------------------------
        public frmConfigReseauCLI()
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
            txtPort.Text     = gData._Config_Logiciel._Network_NumPort.ToString();
            // The address string is copied as is, with no parsing on load.
            txtIP.Text = gData._Config_Logiciel._Network_IPserver;
        }
        //---------------------------------------------------------------
        private void button1_Click(object sender, EventArgs e)
        {
            //----------------------------------
            bool bOK = false;
            //----------------------------------
            int nBaudrate = 0;
            //---------
            //----------------------------
            int.TryParse(txtPort.Text, out nBaudrate);

            // The port must fall in the inclusive range 2000 to 65535. Text that fails to parse
            // leaves 0 and is rejected.
            if (nBaudrate < 2000 || nBaudrate > 65535)
            {
                errorProvider1.SetError(txtPort, "Valeur de Port incorrecte");
                bOK = true;
            }
            else
            {
                // Clear removes every error icon on the form, and the port icon is the only one
                // this form ever sets.
                errorProvider1.Clear();
            }
            //--------------------------------------
            if (bOK == false)
            {
                // The address is written without any check, so an empty entry is saved as it
                // stands.
                gData._Config_Logiciel._Network_NumPort    = nBaudrate;
                gData._Config_Logiciel._Network_IPserver = txtIP.Text;
                Fichiers.SaveConfigLogiciel();
                Close();
            }
        }

        private void txtNB_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and backspace through; it is wired to txtPort, while txtIP uses the
            // handler below.
            if (e.KeyChar != (char)8)
                if (!char.IsDigit(e.KeyChar))
                    e.Handled = true;
        }

        /// <summary>
        /// The body is empty, so every key typed into txtIP is accepted.
        /// </summary>
        private void txtIP_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void btCANCEL_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // The zero-size btFOCUS button is passed to gData.TabletteEvent along with the clicked
            // box.
            gData.TabletteEvent(sender, e, btFOCUS);
        }

        #region Designer

        private IContainer components;
        private Button button1;
        private PictureBox pictureBox1;
        private Label label1;
        private TextBox txtPort;
        private Label lblInfo;
        private TextBox txtIP;
        private Label label4;
        private Label label2;
        private ErrorProvider errorProvider1;
        private Button btCANCEL;
        /// <summary>
        /// It is sized 0 by 0 in InitializeComponent, so it never shows; its only use is as the
        /// control passed in Control_MouseDown.
        /// </summary>
        private Button btFOCUS;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmConfigReseauCLI));
            this.button1 = new Button();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.txtPort = new TextBox();
            this.lblInfo = new Label();
            this.txtIP = new TextBox();
            this.label4 = new Label();
            this.label2 = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.btCANCEL = new Button();
            this.btFOCUS = new Button();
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
            this.label1.Location = new Point(147, 121);
            this.label1.Name = "label1";
            this.label1.Size = new Size(121, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Port de communication :";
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
            // txtIP
            //
            this.txtIP.Location = new Point(281, 143);
            this.txtIP.MaxLength = 0;
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new Size(132, 20);
            this.txtIP.TabIndex = 40;
            this.txtIP.Tag = "IP";
            this.txtIP.KeyPress += new KeyPressEventHandler(this.txtIP_KeyPress);
            this.txtIP.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(164, 147);
            this.label4.Name = "label4";
            this.label4.Size = new Size(104, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "Adresse du serveur :";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(356, 121);
            this.label2.Name = "label2";
            this.label2.Size = new Size(94, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "(de 2000 à 65000)";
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
            // btFOCUS
            //
            this.btFOCUS.Location = new Point(18, 163);
            this.btFOCUS.Name = "btFOCUS";
            this.btFOCUS.Size = new Size(0, 0);
            this.btFOCUS.TabIndex = 44;
            this.btFOCUS.Text = "button2";
            this.btFOCUS.UseVisualStyleBackColor = true;
            //
            // frmConfigReseauCLI
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Wheat;
            this.ClientSize = new Size(455, 225);
            this.ControlBox = false;
            this.Controls.Add(this.btFOCUS);
            this.Controls.Add(this.btCANCEL);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigReseauCLI";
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
