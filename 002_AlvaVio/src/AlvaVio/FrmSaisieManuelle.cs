// Fenêtre de saisie au clavier du mode manuel (et spectro manuel) : la valeur tapée devient le
// point courant de la voie clavier, Valider (ou Entrée) ajoute le point ; elle se ferme à l'arrêt,
// et la fermer arrête la saisie (la barre d'outils de la fenêtre principale est grisée).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
    public class FrmSaisieManuelle : Form
    {
        private Label lblValeur;
        private TextBox txtValeur;
        private Button btValider;
        private Timer timerFin;
        private bool acquiEnCours = false;   // vrai dès que la boucle de saisie a démarré

        public FrmSaisieManuelle()
        {
            lblValeur = new Label();
            txtValeur = new TextBox();
            btValider = new Button();
            timerFin = new Timer();

            lblValeur.Text = "Valeur :";
            lblValeur.Location = new Point(10, 14);
            lblValeur.AutoSize = true;

            txtValeur.Location = new Point(70, 10);
            txtValeur.Width = 100;
            txtValeur.Text = "0";
            txtValeur.TextChanged += new EventHandler(txtValeur_TextChanged);
            txtValeur.KeyDown += new KeyEventHandler(txtValeur_KeyDown);

            btValider.Text = "Valider";
            btValider.Location = new Point(180, 8);
            btValider.Click += new EventHandler(btValider_Click);

            timerFin.Interval = 200;
            timerFin.Tick += new EventHandler(timerFin_Tick);

            Text = "Saisie manuelle";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(270, 42);
            Controls.Add(lblValeur);
            Controls.Add(txtValeur);
            Controls.Add(btValider);
            AcceptButton = btValider;
            Load += new EventHandler(FrmSaisieManuelle_Load);
            FormClosed += new FormClosedEventHandler(FrmSaisieManuelle_FormClosed);
        }

        private void FrmSaisieManuelle_Load(object sender, EventArgs e)
        {
            txtValeur_TextChanged(null, null);
            timerFin.Enabled = true;
        }

        // La valeur tapée suit le point courant (accepte le point ou la virgule)
        private void txtValeur_TextChanged(object sender, EventArgs e)
        {
            float val;
            string str = txtValeur.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                                       .Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            if (float.TryParse(str, out val))
            {
                MDIGTI2.Default.ACQUI_PP_VALUE = val;
                txtValeur.BackColor = SystemColors.Window;
            }
            else
            {
                txtValeur.BackColor = Color.MistyRose;
            }
        }

        private void txtValeur_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btValider_Click(null, null);
                e.SuppressKeyPress = true;
            }
        }

        private void btValider_Click(object sender, EventArgs e)
        {
            txtValeur_TextChanged(null, null);
            // valeur refusée (champ rose) : pas de point
            if (txtValeur.BackColor != SystemColors.Window)
                return;
            MDIGTI2.Default.ACQUI_PP_VALIDE = true;
            txtValeur.SelectAll();
            txtValeur.Focus();
        }

        // Fermeture quand l'acquisition est arrêtée (bouton STOP de la fenêtre principale)
        private void timerFin_Tick(object sender, EventArgs e)
        {
            if (!MDIGTI2.Default.ACQUI_FINI)
            {
                acquiEnCours = true;
            }
            else if (acquiEnCours)
            {
                timerFin.Enabled = false;
                Close();
            }
        }

        // Fermée par l'utilisateur : seule fenêtre qu'il a dans ce mode, elle arrête la saisie
        private void FrmSaisieManuelle_FormClosed(object sender, FormClosedEventArgs e)
        {
            MDIGTI2.Default.ACQUI_FINI = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timerFin.Dispose();
            base.Dispose(disposing);
        }
    }
}
