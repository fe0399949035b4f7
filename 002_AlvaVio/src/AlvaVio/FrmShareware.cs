using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
    /// <summary>
    /// Avertissement modal du mode démonstration, affiché au démarrage par MDIGTI2 quand
    /// gData.DonneData() rend une valeur inférieure à 1000 (nombre de jours d'essai restants).
    /// Il ne fait qu'informer : la décision (continuer ou quitter) reste à l'appelant.
    /// </summary>
    public class FrmShareware : Form
    {
        private Label lblTitre;
        private Label lblMessage;
        private Button BtOK;

        public FrmShareware()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Affiche l'avertissement (bloquant, modal).
        /// </summary>
        /// <param name="DATA_FIND">jours d'essai restants ; 0 ou moins : période terminée</param>
        public void ShowD(int DATA_FIND)
        {
            if (DATA_FIND > 0)
            {
                lblMessage.Text = "Ce logiciel fonctionne en version de démonstration.\n\n" +
                                  "Il vous reste " + DATA_FIND.ToString() + (DATA_FIND > 1 ? " jours" : " jour") + " d'utilisation.\n\n" +
                                  "Les graphiques portent la mention \"DEMONSTRATION\".";
                BtOK.Text = "Continuer";
            }
            else
            {
                lblMessage.Text = "La période d'utilisation de la version de démonstration est terminée.\n\n" +
                                  "Le logiciel va se fermer.";
                BtOK.Text = "Quitter";
            }
            ShowDialog();
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lblTitre = new Label();
            lblMessage = new Label();
            BtOK = new Button();
            SuspendLayout();
            // 
            // lblTitre
            // 
            lblTitre.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTitre.ForeColor = Color.DarkRed;
            lblTitre.Location = new Point(12, 9);
            lblTitre.Name = "lblTitre";
            lblTitre.Size = new Size(380, 30);
            lblTitre.Text = "Version de démonstration";
            lblTitre.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMessage
            // 
            lblMessage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblMessage.Location = new Point(12, 48);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(380, 110);
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BtOK
            // 
            BtOK.Location = new Point(152, 168);
            BtOK.Name = "BtOK";
            BtOK.Size = new Size(100, 30);
            BtOK.Text = "Continuer";
            BtOK.UseVisualStyleBackColor = true;
            BtOK.Click += new EventHandler(BtOK_Click);
            // 
            // FrmShareware
            // 
            AcceptButton = BtOK;
            CancelButton = BtOK;
            ClientSize = new Size(404, 210);
            Controls.Add(lblTitre);
            Controls.Add(lblMessage);
            Controls.Add(BtOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmShareware";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "AlvaVio";
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
