/*
 * Lets the user adjust up to five float parameters of a displayed formula, either by typing or by
 * stepping with buttons, in a small always-on-top dialog. ShowD copies each parameter's name and
 * value into a row and shows the form without blocking. The edit handlers write every change
 * straight into the caller's array, so the caller sees new values at once. One handler serves all
 * five text boxes and one serves all twenty step buttons, each mapping its sender to row index i,
 * where textBoxN is row N−1.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace VisuOutils
{
    public partial class FrmAjusteSinusAmorti : Form
    {
        /// <summary>
        /// The same array instance the caller passed to ShowD, so writing pOutil[i].Value changes
        /// the caller's data.
        /// </summary>
        public Outils._PARA[] pOutil;
        public int _select;

        public FrmAjusteSinusAmorti()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills only the first NbPara rows; higher rows keep their designer text. obj needs at
        /// least min(NbPara, 5) elements. Show() returns at once, so the result is always true
        /// before any editing happens, and select is only read, never written back.
        /// </summary>
        public bool ShowD(ref Outils._PARA[] obj, string strFormule, byte NbPara, ref int select)
        {
            pOutil = obj;
            _select = select;

            this.txtFormule.Text = strFormule;
            for (byte b = 0; b < NbPara; b++)
            {
                switch (b)
                {
                    case 0:
                        this.label1.Text = obj[0].Nom;
                        // ToString uses the current culture, so the box may show a comma as
                        // decimal separator; the handlers below accept that as well as a typed
                        // period.
                        this.textBox1.Text = obj[0].Value.ToString();
                        break;
                    case 1:
                        this.label2.Text = obj[1].Nom;
                        this.textBox2.Text = obj[1].Value.ToString();
                        break;
                    case 2:
                        this.label3.Text = obj[2].Nom;
                        this.textBox3.Text = obj[2].Value.ToString();
                        break;
                    case 3:
                        this.label4.Text = obj[3].Nom;
                        this.textBox4.Text = obj[3].Value.ToString();
                        break;
                    case 4:
                        this.label5.Text = obj[4].Nom;
                        this.textBox5.Text = obj[4].Value.ToString();
                        break;

                }
            }
            Show();

            return true;
        }

        /// <summary>
        /// Runs on every key release, so pOutil is updated keystroke by keystroke while the user
        /// types. A sender that matches no box leaves i at 0.
        /// </summary>
        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            int i = 0;
            if (sender == this.textBox1)
            {
                i = 0;
            }
            else if (sender == this.textBox2)
            {
                i = 1;
            }
            else if (sender == this.textBox3)
            {
                i = 2;
            }
            else if (sender == this.textBox4)
            {
                i = 3;
            }
            else if (sender == this.textBox5)
            {
                i = 4;
            }
            float Value;
            // Swapping "." for the culture's decimal separator lets a period typed by the user parse
            // as a decimal under any culture. If parsing fails (empty box, a lone "-"), TryParse leaves
            // Value at 0, and that 0 is stored.
            float.TryParse((sender as TextBox).Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Value);
            // For example, "1.5" typed under a culture whose separator is a comma becomes "1,5",
            // parses to 1.5 and is stored in that row.
            this.pOutil[i].Value = Value;
        }

        /// <summary>
        /// The &lt; and &gt; buttons step by 0.01, and the &lt;&lt; and &gt;&gt; buttons step by
        /// 0.5. An unmatched sender keeps the defaults: row 0, textBox1 and a step of 0.
        /// </summary>
        private void btMM1_Click(object sender, EventArgs e)
        {
            TextBox t = this.textBox1;
            float fl = 0f;
            int i = 0;

            if (sender == this.btM1)
            {
                i = 0;
                fl = -0.01f;
                t = this.textBox1;
            }
            else if (sender == this.btM2)
            {
                i = 1;
                fl = -0.01f;
                t = this.textBox2;
            }
            else if (sender == this.btM3)
            {
                i = 2;
                fl = -0.01f;
                t = this.textBox3;
            }
            else if (sender == this.btM4)
            {
                i = 3;
                fl = -0.01f;
                t = this.textBox4;
            }
            else if (sender == this.btM5)
            {
                i = 4;
                fl = -0.01f;
                t = this.textBox5;
            }
            else if (sender == this.btMM1)
            {
                i = 0;
                fl = -0.5f;
                t = this.textBox1;
            }
            else if (sender == this.btMM2)
            {
                i = 1;
                fl = -0.5f;
                t = this.textBox2;
            }
            else if (sender == this.btMM3)
            {
                i = 2;
                fl = -0.5f;
                t = this.textBox3;
            }
            else if (sender == this.btMM4)
            {
                i = 3;
                fl = -0.5f;
                t = this.textBox4;
            }
            else if (sender == this.btMM5)
            {
                i = 4;
                fl = -0.5f;
                t = this.textBox5;
            }
            else if (sender == this.btP1)
            {
                i = 0;
                fl = 0.01f;
                t = this.textBox1;
            }
            else if (sender == this.btP2)
            {
                i = 1;
                fl = 0.01f;
                t = this.textBox2;
            }
            else if (sender == this.btP3)
            {
                i = 2;
                fl = 0.01f;
                t = this.textBox3;
            }
            else if (sender == this.btP4)
            {
                i = 3;
                fl = 0.01f;
                t = this.textBox4;
            }
            else if (sender == this.btP5)
            {
                i = 4;
                fl = 0.01f;
                t = this.textBox5;
            }
            else if (sender == this.btPP1)
            {
                i = 0;
                fl = 0.5f;
                t = this.textBox1;
            }
            else if (sender == this.btPP2)
            {
                i = 1;
                fl = 0.5f;
                t = this.textBox2;
            }
            else if (sender == this.btPP3)
            {
                i = 2;
                fl = 0.5f;
                t = this.textBox3;
            }
            else if (sender == this.btPP4)
            {
                i = 3;
                fl = 0.5f;
                t = this.textBox4;
            }
            else if (sender == this.btPP5)
            {
                i = 4;
                fl = 0.5f;
                t = this.textBox5;
            }
            float Value;
            // Parsing the box text rather than reading pOutil makes the step start from what the
            // user sees. Unparseable text counts as 0, so ">>" on "abc" gives 0.5.
            float.TryParse(t.Text.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out Value);
            // Example: the box shows "2" and ">" is clicked, so 2 + 0.01 gives 2.01, which goes
            // both to pOutil and back into the box.
            Value += fl;
            this.pOutil[i].Value = Value;
            // Writing Text in code raises no KeyUp, so the assignment above is what keeps pOutil
            // in step with the box here.
            t.Text = Value.ToString();
        }

        private void FrmAjusteSinusAmorti_Load(object sender, EventArgs e)
        {

        }

        private void BtCLOSE_Click(object sender, EventArgs e)
        {
            // The designer sets ControlBox to false, so this button is the form's own way to
            // close. Values already written stay in the caller's array after closing.
            this.Close();
        }
    }
}
