/*
 * Asks how the ΔT tool value is shown. ShowD displays the dialog modally, maps the checked radio
 * button to an Outils.eTypeDeltaT value returned as an int, then disposes the form, so each
 * instance serves a single call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VisuOutils
{
    /// <summary>
    /// Choix de l'affichage de l'outil ΔT (<see cref="Outils.eTypeDeltaT"/>) : temps, fréquence
    /// ou pulsation (60/ΔT).
    /// </summary>
    public class FrmOutils : Form
    {
        private RadioButton OptTemporel;
        private RadioButton OptFrequence;
        private RadioButton OptPulsation;
        private Button BtOK;

        public FrmOutils()
        {
            this.Text = "Affichage du ΔT";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            // The options are stacked 24 px apart at y 8, 32 and 56, with Temporel checked by
            // default.
            this.OptTemporel = this.AjouteChoix("Temps (s)", 8);
            this.OptFrequence = this.AjouteChoix("Fréquence (1/ΔT)", 32);
            this.OptPulsation = this.AjouteChoix("Pulsation (60/ΔT, bpm)", 56);
            this.OptTemporel.Checked = true;

            this.BtOK = new Button();
            this.BtOK.Text = "OK";
            this.BtOK.Location = new Point(128, 86);
            // Setting DialogResult closes the modal dialog when OK is clicked, with no click
            // handler.
            this.BtOK.DialogResult = DialogResult.OK;
            this.Controls.Add(this.BtOK);

            this.AcceptButton = this.BtOK;
            this.ClientSize = new Size(212, 118);
        }

        private RadioButton AjouteChoix(string Texte, int Y)
        {
            RadioButton opt = new RadioButton();
            opt.Text = Texte;
            opt.Location = new Point(12, Y);
            opt.Width = 190;
            this.Controls.Add(opt);
            return opt;
        }

        /// <summary>
        /// Rend le type choisi (<see cref="Outils.eTypeDeltaT"/>).
        /// </summary>
        public int ShowD()
        {
            this.ShowDialog();
            // Temporel is the fallback. Closing by the window box still returns whichever option
            // is checked.
            Outils.eTypeDeltaT choix = Outils.eTypeDeltaT.Temporel;
            if (this.OptFrequence.Checked) choix = Outils.eTypeDeltaT.Frequence;
            else if (this.OptPulsation.Checked) choix = Outils.eTypeDeltaT.pulsation;
            // The form is disposed only after the buttons have been read, and it cannot be shown
            // again.
            this.Dispose();
            return (int)choix;
        }
    }
}
