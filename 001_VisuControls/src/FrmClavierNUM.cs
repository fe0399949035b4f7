/*
 * Shows a modal on-screen numeric keypad whose keys depend on the Show method called. ShowD,
 * ShowPositive and ShowIP each lay out a character set with PlaceTouches, then call Affiche.
 * Affiche runs the dialog, returns the typed text (or the original on cancel) and disposes the
 * form. Keys sit on a three-column grid, with backspace and clear in a fourth column. The optional
 * ABC button hands the current text to a FrmClavier and closes the keypad with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisuControls
{
    /// <summary>
    /// Pavé numérique à l'écran (mode tablette). ShowD accepte un nombre signé, ShowPositive un
    /// nombre positif, ShowIP une adresse IP. Annuler rend le texte d'origine.
    /// </summary>
    public class FrmClavierNUM : Form
    {
        private TextBox txtSaisie;
        private Panel PnlTouches;
        private Button BtOK;
        private Button BtAnnuler;
        private Button BtTexte;
        private const int TAILLE_TOUCHE = 56;

        public FrmClavierNUM()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.KeyPreview = true;
            this.Text = "Saisie";

            this.txtSaisie = new TextBox();
            this.txtSaisie.Font = new Font("Microsoft Sans Serif", 16F);
            this.txtSaisie.Location = new Point(8, 8);
            this.txtSaisie.Width = 4 * TAILLE_TOUCHE;
            // Numbers are right-aligned, as on a calculator display.
            this.txtSaisie.TextAlign = HorizontalAlignment.Right;
            this.Controls.Add(this.txtSaisie);

            this.PnlTouches = new Panel();
            this.PnlTouches.Location = new Point(8, this.txtSaisie.Bottom + 8);
            this.PnlTouches.Size = new Size(4 * TAILLE_TOUCHE, 4 * TAILLE_TOUCHE);
            this.Controls.Add(this.PnlTouches);

            this.BtOK = new Button();
            this.BtOK.Text = "OK";
            this.BtOK.Size = new Size(2 * TAILLE_TOUCHE - 4, 40);
            this.BtOK.Location = new Point(8, this.PnlTouches.Bottom + 8);
            this.BtOK.DialogResult = DialogResult.OK;
            this.Controls.Add(this.BtOK);

            this.BtAnnuler = new Button();
            this.BtAnnuler.Text = "Annuler";
            this.BtAnnuler.Size = this.BtOK.Size;
            this.BtAnnuler.Location = new Point(8 + 2 * TAILLE_TOUCHE, this.BtOK.Top);
            this.BtAnnuler.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.BtAnnuler);

            // "ABC" passe au clavier texte (combos qui acceptent aussi du texte)
            this.BtTexte = new Button();
            this.BtTexte.Text = "ABC";
            this.BtTexte.Size = new Size(4 * TAILLE_TOUCHE - 4, 32);
            this.BtTexte.Location = new Point(8, this.BtOK.Bottom + 4);
            // Hidden unless ShowPositive is called with Texte set to true.
            this.BtTexte.Visible = false;
            this.BtTexte.Click += new EventHandler(this.BtTexte_Click);
            this.Controls.Add(this.BtTexte);

            this.AcceptButton = this.BtOK;
            this.CancelButton = this.BtAnnuler;
            // This height leaves out the ABC button. ShowPositive grows the form when it shows
            // that button.
            this.ClientSize = new Size(4 * TAILLE_TOUCHE + 16, this.BtOK.Bottom + 8);
        }

        #region "Affichage"
        /// <summary>
        /// Nombre signé (chiffres, virgule, signe moins).
        /// </summary>
        public string ShowD(string Valeur)
        {
            // Twelve keys fill four rows of three: 789, 456, 123, then "-0,".
            this.PlaceTouches("789456123-0,");
            return this.Affiche(Valeur);
        }

        /// <summary>
        /// Nombre positif (pas de signe moins). Texte à true ajoute la touche ABC qui ouvre le
        /// clavier texte.
        /// </summary>
        public string ShowPositive(string Valeur, bool Texte)
        {
            // Eleven keys, so the last row is "0," with its third place empty.
            this.PlaceTouches("7894561230,");
            this.BtTexte.Visible = Texte;
            if (Texte)
                this.ClientSize = new Size(this.ClientSize.Width, this.BtTexte.Bottom + 8);
            return this.Affiche(Valeur);
        }

        /// <summary>
        /// Adresse IP (chiffres et points).
        /// </summary>
        public string ShowIP(string Valeur)
        {
            // A dot replaces the comma, for the parts of an IP address.
            this.PlaceTouches("7894561230.");
            return this.Affiche(Valeur);
        }

        private string Affiche(string Valeur)
        {
            this.txtSaisie.Text = Valeur;
            // The whole value is selected, so the first key pressed replaces it instead of
            // appending.
            this.txtSaisie.SelectAll();
            string resultat = (this.ShowDialog() == DialogResult.OK) ? this.txtSaisie.Text : Valeur;
            // Disposed after the dialog, so each entry needs a new FrmClavierNUM.
            this.Dispose();
            return resultat;
        }
        #endregion

        #region "Touches"
        // une touche par caractère, 3 par ligne, puis la touche d'effacement
        private void PlaceTouches(string Touches)
        {
            int i;
            // Clears any keys from an earlier layout before the new set is placed.
            this.PnlTouches.Controls.Clear();
            for (i = 0; i < Touches.Length; i++)
            {
                // Key i goes to column i%3 and row i/3. For example, i = 9 lands in column 0, row
                // 3.
                this.AjouteTouche(Touches[i].ToString(), i % 3, i / 3);
            }
            // Backspace and clear take rows 0 and 1 of the fourth column. Rows 2 and 3 of that
            // column stay empty.
            this.AjouteTouche("←", 3, 0);
            this.AjouteTouche("C", 3, 1);
        }

        private void AjouteTouche(string Texte, int Colonne, int Ligne)
        {
            Button bt = new Button();
            bt.Text = Texte;
            bt.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            bt.Size = new Size(TAILLE_TOUCHE - 4, TAILLE_TOUCHE - 4);
            bt.Location = new Point(Colonne * TAILLE_TOUCHE, Ligne * TAILLE_TOUCHE);
            bt.TabStop = false;
            bt.Click += new EventHandler(this.Touche_Click);
            this.PnlTouches.Controls.Add(bt);
        }

        private void Touche_Click(object sender, EventArgs e)
        {
            string touche = ((Button)sender).Text;
            // "C" clears the whole entry, whatever the selection.
            if (touche == "C")
                this.txtSaisie.Text = "";
            else if (touche == "←")
            {
                // Deletes the selection if there is one. Otherwise it removes the character before
                // the caret and puts the caret back, since setting Text moves it.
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
                this.txtSaisie.SelectedText = touche;
            this.txtSaisie.Focus();
        }

        private void BtTexte_Click(object sender, EventArgs e)
        {
            FrmClavier FrmFrom = new FrmClavier();
            // The text keyboard's result replaces the entry. If that keyboard was cancelled, its
            // result is the entry it was given.
            this.txtSaisie.Text = FrmFrom.ShowD(this.txtSaisie.Text);
            // Setting DialogResult closes this modal keypad as if OK were pressed, so Affiche
            // returns the text just entered.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
