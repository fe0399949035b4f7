/*
 * Modal dialog that edits a delay, a pulse width and a period, each typed in milliseconds, plus a
 * pulse count, and hands them back as short values. Times are kept as whole steps of 0.512 ms: a
 * shared handler rounds each entry to the nearest step, shows the adjusted time beside it and
 * re-checks whether OK may be enabled. Callers use ShowD, which seeds the fields, shows the form
 * and copies the values back only when OK closed it. OK also saves the start checkbox into
 * gData.StimulationStart, which Load reads back to set the checkbox and the diagram.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AlvaVio
{
    public class FrmStimulation : Form
    {
        /// <summary>
        /// Set true only by OK; it decides whether ShowD writes values back.
        /// </summary>
        private bool m_Lancement;
        /// <summary>
        /// Delay, width and period in 0.512 ms steps, then the pulse count.
        /// </summary>
        private short m_N1;
        private short m_N2;
        private short m_N3;
        private short m_NB;
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        public TextBox txt_n1;
        private Label label18;
        private Label label20;
        public TextBox txt_n3;
        public TextBox txt_n2;
        public TextBox txtSA1_n0;
        private Label label21;
        private Label label22;
        private Label label1;
        public TextBox txtC_n1;
        public TextBox txtC_n3;
        public TextBox txtC_n2;
        internal Button Cancel_Button;
        private Button OK_Button;
        internal Button btFOCUS;
        private CheckBox chkSTART;

        public FrmStimulation()
        {
            InitializeComponent();
        }

        public bool ShowD(ref short n1, ref short n2, ref short n3, ref short nb)
        {
            m_N1 = n1;
            m_N2 = n2;
            m_N3 = n3;
            m_NB = nb;
            // Load and the TextChanged handlers update the fields while the dialog is open; on
            // Cancel the caller's variables are left as they were.
            base.ShowDialog();
            if (m_Lancement)
            {
                n1 = m_N1;
                n2 = m_N2;
                n3 = m_N3;
                nb = m_NB;
            }
            return m_Lancement;
        }

        private void txt_n2_TextChanged(object sender, EventArgs e)
        {
            short num = 0;
            float num2 = 0f;
            TextBox txtC_n = this.txtC_n1;
            // Commas become dots before parsing with the invariant culture. If parsing fails, num2
            // stays 0, which gives 0 steps.
            float.TryParse((sender as TextBox).Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out num2);
            // The cast truncates, so the two checks below choose the nearer step. For 1.3 ms the
            // ratio is 2.539, which truncates to 2; the error is 0.276 to step 2 and -0.236 to
            // step 3, so the count becomes 3, shown as 1.54 ms.
            num = (short)(num2 / 0.512f);
            float num3 = num2 - num * 0.512f;
            float num4 = num2 - (num + 1) * 0.512f;
            if (Math.Abs(num3) > Math.Abs(num4))
            {
                num += (short)1;
            }
            // The sender decides which field and which read-only adjusted box get the result.
            if (sender == this.txt_n1)
            {
                txtC_n = this.txtC_n1;
                this.m_N1 = num;
            }
            else if (sender == this.txt_n2)
            {
                txtC_n = this.txtC_n2;
                this.m_N2 = num;
            }
            else if (sender == this.txt_n3)
            {
                txtC_n = this.txtC_n3;
                this.m_N3 = num;
            }
            // OK needs a positive width and a positive period, a width no longer than the period,
            // a delay that is not negative, and a valid pulse count.
            if (this.m_N2 <= 0 || this.m_N3 <= 0 || this.m_N2 > this.m_N3 || this.m_N1 < 0 || this.m_NB <= 0)
            {
                this.OK_Button.Enabled = false;
            }
            else
            {
                this.OK_Button.Enabled = true;
            }
            // At 10000 steps or more the box shows -Err instead of a time, but the field still
            // holds the count.
            if (num < 10000)
            {
                txtC_n.Text = (num * 0.512f).ToString("0.00") + " ms";
            }
            else
            {
                txtC_n.Text = "-Err";
            }
        }

        private void txtSA1_n0_TextChanged(object sender, EventArgs e)
        {
            // Cleared first so that invalid or out-of-range text leaves a count of 0, which keeps
            // OK disabled when the time handler re-checks.
            this.m_NB = 0;
            float num = 0f;
            // Unlike the time boxes, dots become commas and the current culture parses the text.
            float.TryParse((sender as TextBox).Text.Replace('.', ','), out num);
            if (num <= 0f || num >= 10000f)
            {
                this.OK_Button.Enabled = false;
                return;
            }
            this.OK_Button.Enabled = !(this.m_N2 <= 0 || this.m_N3 <= 0 || this.m_N2 > this.m_N3 || this.m_N1 < 0);
            // Fractions are truncated: 12 gives 12 pulses.
            this.m_NB = (short)num;
        }

        private void FrmStimulation_Load(object sender, EventArgs e)
        {
            this.chkSTART.Checked = (gData.StimulationStart > 0);
            if (this.chkSTART.Checked)
            {
                this.pictureBox1.BackgroundImage = (Image)Properties.Resources.Stimulation1;
            }
            else
            {
                this.pictureBox1.BackgroundImage = (Image)Properties.Resources.Stimulation2;
            }
            // A delay of 0 steps loads the defaults: 2, 1 and 4 steps (1.024, 0.512 and 2.048 ms)
            // and 2 pulses. The fields are set after the text, so they keep these values whatever
            // the handlers computed.
            if (this.m_N1 == 0)
            {
                this.txt_n1.Text = "1.024";
                this.txt_n2.Text = "0.512";
                this.txt_n3.Text = "2.048";
                this.txtC_n1.Text = "1.03 ms";
                this.txtC_n2.Text = "0.51 ms";
                this.txtC_n3.Text = "2.05 ms";
                this.m_N1 = 2;
                this.m_N2 = 1;
                this.m_N3 = 4;
                this.m_NB = 2;
            }
            else
            {
                this.txtSA1_n0.Text = this.m_NB.ToString();
                // Writing the text re-runs the handlers, which parse the two-decimal time back to
                // the same count: 3 steps shows 1.54, which rounds back to 3.
                this.txt_n1.Text = (this.m_N1 * 0.512f).ToString("0.00");
                this.txt_n2.Text = (this.m_N2 * 0.512f).ToString("0.00");
                this.txt_n3.Text = (this.m_N3 * 0.512f).ToString("0.00");
            }
            // OK is enabled here whatever values were loaded.
            this.OK_Button.Enabled = true;
        }

        private void Cancel_Button_Click(object sender, EventArgs e)
        {
            this.m_Lancement = false;
            base.Close();
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // Stored as 1 or 0; Load treats any value above 0 as checked.
            gData.StimulationStart = (byte)(this.chkSTART.Checked ? 1 : 0);
            this.m_Lancement = true;
            base.Close();
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // Passes the input box's mouse-down, together with the zero-size btFOCUS button, to
            // gData.TabletteEvent.
            gData.TabletteEvent(sender, e, this.btFOCUS);
        }

        private void chkSTART_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkSTART.Checked)
            {
                this.pictureBox1.BackgroundImage = (Image)Properties.Resources.Stimulation1;
            }
            else
            {
                this.pictureBox1.BackgroundImage = (Image)Properties.Resources.Stimulation2;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three time boxes share one TextChanged handler and the count box has its own; the
        /// adjusted boxes are read-only output.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStimulation));
            this.pictureBox1 = new PictureBox();
            this.txt_n1 = new TextBox();
            this.label18 = new Label();
            this.label20 = new Label();
            this.txt_n3 = new TextBox();
            this.txt_n2 = new TextBox();
            this.txtSA1_n0 = new TextBox();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label1 = new Label();
            this.txtC_n1 = new TextBox();
            this.txtC_n3 = new TextBox();
            this.txtC_n2 = new TextBox();
            this.Cancel_Button = new Button();
            this.OK_Button = new Button();
            this.btFOCUS = new Button();
            this.chkSTART = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.BackgroundImage = (Image)Properties.Resources.Stimulation2;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new Point(6, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(370, 127);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.txt_n1.Location = new Point(122, 200);
            this.txt_n1.Name = "txt_n1";
            this.txt_n1.Size = new Size(66, 20);
            this.txt_n1.TabIndex = 17;
            this.txt_n1.Tag = "NUM";
            this.txt_n1.Text = "1";
            this.txt_n1.TextAlign = HorizontalAlignment.Center;
            this.txt_n1.TextChanged += new EventHandler(this.txt_n2_TextChanged);
            this.txt_n1.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            this.label18.AutoSize = true;
            this.label18.Location = new Point(17, 203);
            this.label18.Name = "label18";
            this.label18.Size = new Size(99, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "Départ différé (ms) :";
            this.label20.AutoSize = true;
            this.label20.Location = new Point(12, 160);
            this.label20.Name = "label20";
            this.label20.Size = new Size(104, 13);
            this.label20.TabIndex = 15;
            this.label20.Text = "Largeur du Pic (ms) :";
            this.txt_n3.Location = new Point(122, 179);
            this.txt_n3.Name = "txt_n3";
            this.txt_n3.Size = new Size(66, 20);
            this.txt_n3.TabIndex = 14;
            this.txt_n3.Tag = "NUM";
            this.txt_n3.Text = "2.048";
            this.txt_n3.TextAlign = HorizontalAlignment.Center;
            this.txt_n3.TextChanged += new EventHandler(this.txt_n2_TextChanged);
            this.txt_n3.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            this.txt_n2.Location = new Point(122, 157);
            this.txt_n2.Name = "txt_n2";
            this.txt_n2.Size = new Size(66, 20);
            this.txt_n2.TabIndex = 13;
            this.txt_n2.Tag = "NUM";
            this.txt_n2.Text = "0.512";
            this.txt_n2.TextAlign = HorizontalAlignment.Center;
            this.txt_n2.TextChanged += new EventHandler(this.txt_n2_TextChanged);
            this.txt_n2.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            this.txtSA1_n0.Location = new Point(122, 135);
            this.txtSA1_n0.Name = "txtSA1_n0";
            this.txtSA1_n0.Size = new Size(65, 20);
            this.txtSA1_n0.TabIndex = 12;
            this.txtSA1_n0.Tag = "NUM";
            this.txtSA1_n0.Text = "2";
            this.txtSA1_n0.TextAlign = HorizontalAlignment.Center;
            this.txtSA1_n0.TextChanged += new EventHandler(this.txtSA1_n0_TextChanged);
            this.txtSA1_n0.MouseDown += new MouseEventHandler(this.Control_MouseDown);
            this.label21.AutoSize = true;
            this.label21.Location = new Point(45, 182);
            this.label21.Name = "label21";
            this.label21.Size = new Size(71, 13);
            this.label21.TabIndex = 11;
            this.label21.Text = "Periode (ms) :";
            this.label22.AutoSize = true;
            this.label22.Location = new Point(7, 138);
            this.label22.Name = "label22";
            this.label22.Size = new Size(109, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Nombre d'impulsions :";
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(213, 138);
            this.label1.Name = "label1";
            this.label1.Size = new Size(50, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Ajusté :";
            this.txtC_n1.Location = new Point(194, 200);
            this.txtC_n1.Name = "txtC_n1";
            this.txtC_n1.ReadOnly = true;
            this.txtC_n1.Size = new Size(82, 20);
            this.txtC_n1.TabIndex = 23;
            this.txtC_n1.Text = "1";
            this.txtC_n1.TextAlign = HorizontalAlignment.Center;
            this.txtC_n3.Location = new Point(194, 179);
            this.txtC_n3.Name = "txtC_n3";
            this.txtC_n3.ReadOnly = true;
            this.txtC_n3.Size = new Size(82, 20);
            this.txtC_n3.TabIndex = 22;
            this.txtC_n3.Text = "2.048";
            this.txtC_n3.TextAlign = HorizontalAlignment.Center;
            this.txtC_n2.Location = new Point(194, 157);
            this.txtC_n2.Name = "txtC_n2";
            this.txtC_n2.ReadOnly = true;
            this.txtC_n2.Size = new Size(82, 20);
            this.txtC_n2.TabIndex = 21;
            this.txtC_n2.Text = "0.512";
            this.txtC_n2.TextAlign = HorizontalAlignment.Center;
            this.Cancel_Button.Anchor = AnchorStyles.None;
            this.Cancel_Button.BackgroundImageLayout = ImageLayout.Stretch;
            this.Cancel_Button.Image = (Image)resources.GetObject("Cancel_Button.Image");
            this.Cancel_Button.Location = new Point(336, 147);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(40, 36);
            this.Cancel_Button.TabIndex = 25;
            this.Cancel_Button.Click += new EventHandler(this.Cancel_Button_Click);
            this.OK_Button.BackgroundImageLayout = ImageLayout.Stretch;
            this.OK_Button.Image = (Image)resources.GetObject("OK_Button.Image");
            this.OK_Button.Location = new Point(336, 184);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(40, 36);
            this.OK_Button.TabIndex = 24;
            this.OK_Button.TabStop = false;
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
            this.btFOCUS.Anchor = AnchorStyles.None;
            this.btFOCUS.BackgroundImageLayout = ImageLayout.Stretch;
            this.btFOCUS.Image = (Image)resources.GetObject("btFOCUS.Image");
            this.btFOCUS.Location = new Point(290, 184);
            this.btFOCUS.Name = "btFOCUS";
            this.btFOCUS.Size = new Size(0, 0);
            this.btFOCUS.TabIndex = 26;
            this.chkSTART.AutoSize = true;
            this.chkSTART.BackColor = Color.White;
            this.chkSTART.Location = new Point(232, 2);
            this.chkSTART.Name = "chkSTART";
            this.chkSTART.Size = new Size(84, 17);
            this.chkSTART.TabIndex = 27;
            this.chkSTART.Text = "Départ Haut";
            this.chkSTART.UseVisualStyleBackColor = false;
            this.chkSTART.CheckedChanged += new EventHandler(this.chkSTART_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(379, 227);
            base.ControlBox = false;
            base.Controls.Add(this.chkSTART);
            base.Controls.Add(this.btFOCUS);
            base.Controls.Add(this.Cancel_Button);
            base.Controls.Add(this.OK_Button);
            base.Controls.Add(this.txtC_n1);
            base.Controls.Add(this.txtC_n3);
            base.Controls.Add(this.txtC_n2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.txt_n1);
            base.Controls.Add(this.label18);
            base.Controls.Add(this.label20);
            base.Controls.Add(this.txt_n3);
            base.Controls.Add(this.txt_n2);
            base.Controls.Add(this.txtSA1_n0);
            base.Controls.Add(this.label21);
            base.Controls.Add(this.label22);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "FrmStimulation";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Capsule Stimulation Nerf detectée ...";
            base.Load += new EventHandler(this.FrmStimulation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
