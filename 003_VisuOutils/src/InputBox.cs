/*
 * Modal text-entry dialog: ShowD puts the current text in the box, shows the form and returns the
 * edited text on OK or the original text on cancel, then disposes the form. A mouse press in the
 * box is passed on to ClsGlobal.TabletteEvent along with the OK button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VisuControls;

namespace VisuOutils
{
    /// <summary>
    /// Saisie d'un texte (légende d'un outil, nom de feuille). ShowD rend le texte saisi, ou le
    /// texte d'origine si on annule.
    /// </summary>
    public class InputBox : Form
    {
        private TextBox txtSaisie;
        private Button BtOK;
        private Button BtAnnuler;

        public InputBox()
        {
            this.Text = "Saisie du texte";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            this.txtSaisie = new TextBox();
            this.txtSaisie.Location = new Point(8, 12);
            this.txtSaisie.Width = 300;
            this.txtSaisie.Tag = "TXT";
            this.txtSaisie.MouseDown += new MouseEventHandler(this.txtSaisie_MouseDown);
            this.Controls.Add(this.txtSaisie);

            this.BtOK = new Button();
            this.BtOK.Text = "OK";
            this.BtOK.Location = new Point(152, 44);
            this.BtOK.DialogResult = DialogResult.OK;
            this.Controls.Add(this.BtOK);

            this.BtAnnuler = new Button();
            this.BtAnnuler.Text = "Annuler";
            this.BtAnnuler.Location = new Point(233, 44);
            this.BtAnnuler.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.BtAnnuler);

            // Enter validates and Escape cancels, with no handler needed beyond the buttons'
            // DialogResult.
            this.AcceptButton = this.BtOK;
            this.CancelButton = this.BtAnnuler;
            this.ClientSize = new Size(316, 76);
        }

        public string ShowD(string Texte)
        {
            this.txtSaisie.Text = Texte;
            // The whole text is preselected, so typing replaces it instead of appending to it.
            this.txtSaisie.SelectAll();
            // On cancel the argument is returned as given, and edits made in the box are
            // discarded.
            string resultat = (this.ShowDialog() == DialogResult.OK) ? this.txtSaisie.Text : Texte;
            // Disposing here makes each InputBox usable for one ShowD only.
            this.Dispose();
            return resultat;
        }

        private void txtSaisie_MouseDown(object sender, MouseEventArgs e)
        {
            // clavier à l'écran en mode tablette
            ClsGlobal.TabletteEvent(sender, e, this.BtOK);
        }
    }
}
