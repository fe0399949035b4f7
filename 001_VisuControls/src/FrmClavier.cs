/*
 * Shows a modal on-screen text keyboard built entirely in code: an input box, a panel of keys on a
 * grid of TAILLE_TOUCHE pixels, and OK and Cancel buttons. All keys share one click handler, which
 * types the key's caption at the caret, switches letter case, or deletes. ShowD fills the box,
 * runs the dialog, then disposes the form, so each instance is shown once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisuControls
{
    /// <summary>
    /// Clavier texte à l'écran (mode tablette), disposition AZERTY. ShowD rend le texte saisi,
    /// ou le texte d'origine si on annule.
    /// </summary>
    public class FrmClavier : Form
    {
        /// <summary>
        /// Each string is a row of keys. Row i is drawn at y = i*48 and key j at x = j*48, so a row
        /// must stay at ten characters to fit the 480-pixel panel.
        /// </summary>
        private static readonly string[] LIGNES = { "1234567890", "azertyuiop", "qsdfghjklm", "wxcvbn,.-_" };
        /// <summary>
        /// Pitch of the key grid. Buttons are 4 pixels smaller than the pitch, which leaves gaps
        /// between them.
        /// </summary>
        private const int TAILLE_TOUCHE = 48;

        private TextBox txtSaisie;
        private Panel PnlTouches;
        private Button BtMaj;
        private Button BtOK;
        private Button BtAnnuler;
        /// <summary>
        /// Current case of the letter captions. It starts false to match the lowercase LIGNES.
        /// </summary>
        private bool _Majuscule = false;

        public FrmClavier()
        {
            int i, j;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Text = "Saisie";

            this.txtSaisie = new TextBox();
            this.txtSaisie.Font = new Font("Microsoft Sans Serif", 16F);
            this.txtSaisie.Location = new Point(8, 8);
            this.txtSaisie.Width = 10 * TAILLE_TOUCHE;
            this.Controls.Add(this.txtSaisie);

            this.PnlTouches = new Panel();
            this.PnlTouches.Location = new Point(8, this.txtSaisie.Bottom + 8);
            // Five rows: four from LIGNES, plus the row holding Maj, space and backspace.
            this.PnlTouches.Size = new Size(10 * TAILLE_TOUCHE, 5 * TAILLE_TOUCHE);
            this.Controls.Add(this.PnlTouches);

            for (i = 0; i < LIGNES.Length; i++)
            {
                for (j = 0; j < LIGNES[i].Length; j++)
                {
                    this.AjouteTouche(LIGNES[i][j].ToString(), j * TAILLE_TOUCHE, i * TAILLE_TOUCHE, TAILLE_TOUCHE);
                }
            }
            // dernière ligne : majuscule, espace, effacement
            this.BtMaj = this.AjouteTouche("Maj", 0, 4 * TAILLE_TOUCHE, 2 * TAILLE_TOUCHE);
            // The space bar spans columns 2 to 7, and backspace takes columns 8 and 9.
            this.AjouteTouche(" ", 2 * TAILLE_TOUCHE, 4 * TAILLE_TOUCHE, 6 * TAILLE_TOUCHE);
            this.AjouteTouche("←", 8 * TAILLE_TOUCHE, 4 * TAILLE_TOUCHE, 2 * TAILLE_TOUCHE);

            this.BtOK = new Button();
            this.BtOK.Text = "OK";
            this.BtOK.Size = new Size(5 * TAILLE_TOUCHE - 4, 40);
            this.BtOK.Location = new Point(8, this.PnlTouches.Bottom + 8);
            this.BtOK.DialogResult = DialogResult.OK;
            this.Controls.Add(this.BtOK);

            this.BtAnnuler = new Button();
            this.BtAnnuler.Text = "Annuler";
            this.BtAnnuler.Size = this.BtOK.Size;
            this.BtAnnuler.Location = new Point(8 + 5 * TAILLE_TOUCHE, this.BtOK.Top);
            this.BtAnnuler.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.BtAnnuler);

            this.AcceptButton = this.BtOK;
            this.CancelButton = this.BtAnnuler;
            this.ClientSize = new Size(10 * TAILLE_TOUCHE + 16, this.BtOK.Bottom + 8);
        }

        /// <summary>
        /// Affiche le clavier avec Valeur et rend le texte saisi (Valeur si on annule).
        /// </summary>
        public string ShowD(string Valeur)
        {
            this.txtSaisie.Text = Valeur;
            // Puts the caret at the end, so keys append to the existing text.
            this.txtSaisie.SelectionStart = this.txtSaisie.Text.Length;
            // Cancel, or closing the window, returns the original Valeur unchanged.
            string resultat = (this.ShowDialog() == DialogResult.OK) ? this.txtSaisie.Text : Valeur;
            // The form is disposed after one use, so every entry needs a new FrmClavier.
            this.Dispose();
            return resultat;
        }

        private Button AjouteTouche(string Texte, int X, int Y, int Largeur)
        {
            Button bt = new Button();
            bt.Text = Texte;
            bt.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            bt.Size = new Size(Largeur - 4, TAILLE_TOUCHE - 4);
            bt.Location = new Point(X, Y);
            // Keys are left out of the tab order. The click handler gives focus back to the text
            // box afterwards.
            bt.TabStop = false;
            bt.Click += new EventHandler(this.Touche_Click);
            this.PnlTouches.Controls.Add(bt);
            return bt;
        }

        private void Touche_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            if (bt == this.BtMaj)
            {
                // bascule minuscules / majuscules sur les touches lettres
                this._Majuscule = !this._Majuscule;
                foreach (Control c in this.PnlTouches.Controls)
                {
                    // Only one-letter captions change case. Digits, punctuation, space, "Maj" and
                    // "←" keep their captions.
                    if (c != this.BtMaj && c.Text.Length == 1 && char.IsLetter(c.Text[0]))
                        c.Text = this._Majuscule ? c.Text.ToUpper() : c.Text.ToLower();
                }
            }
            else if (bt.Text == "←")
            {
                // Backspace deletes the selection if there is one. Otherwise it removes the
                // character before the caret and puts the caret back, because setting Text moves
                // it. Example: "abc" with the caret at 3 becomes "ab" with the caret at 2.
                if (this.txtSaisie.SelectionLength > 0)
                    this.txtSaisie.SelectedText = "";
                else if (this.txtSaisie.SelectionStart > 0)
                {
                    int pos = this.txtSaisie.SelectionStart - 1;
                    this.txtSaisie.Text = this.txtSaisie.Text.Remove(pos, 1);
                    this.txtSaisie.SelectionStart = pos;
                }
            }
            else
                this.txtSaisie.SelectedText = bt.Text;
            this.txtSaisie.Focus();
        }
    }
}
