using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace VisuControls
{
    /// <summary>
    /// Saisie au clavier d'un réglage du générateur (boutons BtAmp, BtDec, BtFreq de
    /// CtrlGenerateur et CtrlGenerateurLong).
    /// </summary>
    public class FrmGeneSaisie : Form
    {
        /// <summary>
        /// Valeur rendue quand on annule : les appelants ignorent tout résultat >= 1E+09.
        /// </summary>
        public const float ANNULE = 1E+09f;

        // bornes en Hz des gammes de fréquence (index de CmbGammeFreq)
        private static readonly float[] GAMME_MIN = { 0f, 180f, 1800f, 18000f };
        private static readonly float[] GAMME_MAX = { 220f, 2200f, 22000f, 160000f };

        private Label lblInfo;
        private TextBox txtValeur;
        private Label lblUnite;
        private Button BtOK;
        private Button BtAnnuler;

        public FrmGeneSaisie()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;

            this.lblInfo = new Label();
            this.lblInfo.Location = new Point(8, 8);
            this.lblInfo.Size = new Size(240, 32);
            this.Controls.Add(this.lblInfo);

            this.txtValeur = new TextBox();
            this.txtValeur.Font = new Font("Microsoft Sans Serif", 12F);
            this.txtValeur.Location = new Point(8, 44);
            this.txtValeur.Width = 180;
            this.txtValeur.TextAlign = HorizontalAlignment.Right;
            this.txtValeur.Tag = "NUM";
            this.txtValeur.MouseDown += new MouseEventHandler(this.txtValeur_MouseDown);
            this.Controls.Add(this.txtValeur);

            this.lblUnite = new Label();
            this.lblUnite.Location = new Point(196, 48);
            this.lblUnite.AutoSize = true;
            this.Controls.Add(this.lblUnite);

            this.BtOK = new Button();
            this.BtOK.Text = "OK";
            this.BtOK.Location = new Point(8, 84);
            this.BtOK.Size = new Size(116, 30);
            this.BtOK.Click += new EventHandler(this.BtOK_Click);
            this.Controls.Add(this.BtOK);

            this.BtAnnuler = new Button();
            this.BtAnnuler.Text = "Annuler";
            this.BtAnnuler.Location = new Point(132, 84);
            this.BtAnnuler.Size = new Size(116, 30);
            this.BtAnnuler.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.BtAnnuler);

            this.AcceptButton = this.BtOK;
            this.CancelButton = this.BtAnnuler;
            this.ClientSize = new Size(256, 122);
        }

        /// <summary>
        /// forme : 0 décalage, 1 amplitude (en V, bornés par TensionMin..TensionMax), 2 fréquence
        /// (en Hz, bornée par FrequenceMax). Pour la fréquence, Gamme donne la gamme actuelle
        /// (index de CmbGammeFreq) et rend la gamme choisie ; le résultat est en Hz, car
        /// l'appelant en écrit lblFreq, d'où le signal est calculé. Annuler rend ANNULE.
        /// </summary>
        public float ShowD(byte forme, float TensionMax, float TensionMin, float FrequenceMax, ref float Gamme)
        {
            float valeur;
            float fmax = Math.Min(FrequenceMax, GAMME_MAX[3]);
            int nbGammes = (FrequenceMax > 20000) ? 4 : ((FrequenceMax > 2000) ? 3 : 2);
            int gamme;

            if (forme == 2)
            {
                this.Text = "Fréquence";
                this.lblInfo.Text = "Fréquence de 0 à " + fmax.ToString() + " Hz";
                this.lblUnite.Text = "Hz";
            }
            else
            {
                this.Text = (forme == 1) ? "Amplitude" : "Décalage";
                this.lblInfo.Text = this.Text + " de " + TensionMin.ToString() + " à " + TensionMax.ToString() + " V";
                this.lblUnite.Text = "V";
            }

            while (true)
            {
                if (this.ShowDialog() != DialogResult.OK)
                {
                    this.Dispose();
                    return ANNULE;
                }
                if (LireValeur(this.txtValeur.Text, out valeur))
                    break;
                MessageBox.Show("Valeur incorrecte : " + this.txtValeur.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.Dispose();

            if (forme != 2)
                return Math.Max(TensionMin, Math.Min(TensionMax, valeur));

            // fréquence : on garde la gamme actuelle si elle convient, sinon la première qui
            // contient la valeur
            valeur = Math.Max(0, Math.Min(fmax, valeur));
            gamme = (int)Gamme;
            if (gamme < 0 || gamme >= nbGammes || valeur < GAMME_MIN[gamme] || valeur > GAMME_MAX[gamme])
            {
                for (gamme = 0; gamme < nbGammes - 1; gamme++)
                {
                    if (valeur <= GAMME_MAX[gamme])
                        break;
                }
                valeur = Math.Max(GAMME_MIN[gamme], valeur);
            }
            Gamme = gamme;
            return valeur;
        }

        // accepte la virgule ou le point
        private static bool LireValeur(string texte, out float valeur)
        {
            return float.TryParse(texte.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out valeur);
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void txtValeur_MouseDown(object sender, MouseEventArgs e)
        {
            // pavé numérique en mode tablette
            ClsGlobal.TabletteEvent(sender, e, this.BtOK);
        }
    }
}
