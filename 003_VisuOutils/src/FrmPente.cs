/*
 * Two modal dialogs that edit a tool setting and give back the old value when cancelled: one picks
 * the slope tool's legend as a code, 0 for the slope alone and 1 for the y = a.x + b equation. The
 * form is built in the constructor and shown once by ShowD, which reads the choice and then
 * disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisuOutils
{
    /// <summary>
    /// Choix de la légende de l'outil pente : 0 la pente seule, 1 l'équation y = a.x + b.
    /// </summary>
    public class FrmPente : Form
    {
        private RadioButton OptPente;
        private RadioButton OptEquation;
        private Button BtOK;
        private Button BtAnnuler;

        public FrmPente()
        {
            this.Text = "Légende de la pente";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            this.OptPente = new RadioButton();
            this.OptPente.Text = "Pente = a";
            this.OptPente.Location = new Point(12, 8);
            this.OptPente.Width = 190;
            this.Controls.Add(this.OptPente);

            this.OptEquation = new RadioButton();
            this.OptEquation.Text = "Equation y = a.x + b";
            this.OptEquation.Location = new Point(12, 32);
            this.OptEquation.Width = 190;
            this.Controls.Add(this.OptEquation);

            this.BtOK = new Button();
            this.BtOK.Text = "OK";
            this.BtOK.Location = new Point(47, 64);
            this.BtOK.DialogResult = DialogResult.OK;
            this.Controls.Add(this.BtOK);

            this.BtAnnuler = new Button();
            this.BtAnnuler.Text = "Annuler";
            this.BtAnnuler.Location = new Point(128, 64);
            this.BtAnnuler.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.BtAnnuler);

            // Enter triggers OK and Escape triggers Annuler, and both buttons close the dialog
            // through their DialogResult.
            this.AcceptButton = this.BtOK;
            this.CancelButton = this.BtAnnuler;
            this.ClientSize = new Size(212, 96);
        }

        /// <summary>
        /// TypePente : choix actuel ; rendu inchangé si on annule.
        /// </summary>
        public int ShowD(byte TypePente)
        {
            // The incoming code is the default answer, so a cancelled dialog returns exactly what
            // the caller passed, even a value other than 0 or 1.
            int resultat = TypePente;
            this.OptEquation.Checked = (TypePente == 1);
            // Any code other than 1 preselects the slope option. For example, 2 checks OptPente,
            // but cancelling still returns 2.
            this.OptPente.Checked = (TypePente != 1);
            if (this.ShowDialog() == DialogResult.OK)
                resultat = this.OptEquation.Checked ? 1 : 0;
            // The form is disposed here, so an instance serves for a single ShowD. The caller must
            // create a new FrmPente each time.
            this.Dispose();
            return resultat;
        }
    }
}
