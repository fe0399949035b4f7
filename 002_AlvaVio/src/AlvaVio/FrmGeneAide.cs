/*
 * Shows a fixed, read-only help text listing the math symbols, the trigonometric and other
 * functions, and the call conventions that formulas accept. The designer leaves the rich text box
 * empty, and the text is written into it when the form loads. The single button disposes the form,
 * which also takes it off the screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlvaVio
{
    /// <summary>
    /// Description résumée de FrmGeneAide.
    /// </summary>
    public class FrmGeneAide : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components;

 
        public FrmGeneAide()
        {
    
             InitializeComponent();
        }
 
        /// <summary>
        /// Runs after InitializeComponent, so richTextBox1 exists; each "\n" starts a new line in
        /// the box and "\\" shows a single backslash.
        /// </summary>
        private void FrmGeneAide_Load(object sender, System.EventArgs e)
        {
            
            richTextBox1.Text = "                    Fonctions et sigles gérés\n\n\n"
                
                   +"symboles mathematiques : \n\n"     
                + "+ , - / \\ * ^ \n\n"
                
                
                + "fonctions trigonometriques : \n\n"

                + "sin, arcsin, harcsin, hsin\n"
                + "cos, arccos, harccos, hcos\n"
                + "sec, arcsec, harcsec, hsec\n"
                + "cosec, arccosec, harccosec, hcosec\n"
                + "tan, atn, harctan, htan\n"
                + "cotan, arccotan, harccotan, hcotan\n\n"

                + "fonctions mathematiques : \n\n"
                + "ln, exp, sqr, abs, int, rnd, f!\n"

    
                +"\nAutres fonctions : \n"
                + "noise\n"
                + "\nconventions d'appel : \n"
                + "t/10E-3 : t/(10E(-3))\n"
                + "4sin(2piT) : 4*sin(2*pi*t)\n"
                ;
            
        }

        /// <summary>
        /// ControlBox is turned off in InitializeComponent, so the title bar has no close button
        /// and this button is the visible way to leave; disposing destroys the window along with
        /// the form.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Designer components are released only when disposing is true, that is when called
        /// through Dispose() and not from finalization; the base Form then frees the window.
        /// </summary>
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

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(91, 338);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(111, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Fermer";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.ForeColor = System.Drawing.Color.Black;
            this.richTextBox1.Location = new System.Drawing.Point(15, 9);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(263, 323);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";
            // 
            // FrmGeneAide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(292, 367);
            this.ControlBox = false;
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "FrmGeneAide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmGeneAide";
            this.Load += new System.EventHandler(this.FrmGeneAide_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
