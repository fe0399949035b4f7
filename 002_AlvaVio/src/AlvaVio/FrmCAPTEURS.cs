// Aide : liste des capteurs de la base de l'interface, lue au démarrage (DB15.XML pour le GTI2,
// CAPS.XML, CAPTO.XML...), avec leur grandeur, leur unité et leur calibre.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
    /// <summary>
    /// The rows are built when the form loads, not in the constructor, so they reflect CapteurDB15
    /// as it stands at that moment.
    /// </summary>
    public class FrmCAPTEURS : Form
    {
        private ListView lstCapteurs;

        public FrmCAPTEURS()
        {
            // The five columns are created in the same order as the sub-items added in
            // FrmCAPTEURS_Load; reordering one without the other shifts the data under the wrong
            // headers.
            lstCapteurs = new ListView();
            lstCapteurs.Dock = DockStyle.Fill;
            lstCapteurs.View = View.Details;
            lstCapteurs.FullRowSelect = true;
            lstCapteurs.GridLines = true;
            lstCapteurs.Columns.Add("Capteur", 180);
            lstCapteurs.Columns.Add("Grandeur", 160);
            lstCapteurs.Columns.Add("Unité", 60);
            lstCapteurs.Columns.Add("Mini", 70);
            lstCapteurs.Columns.Add("Maxi", 70);

            Text = "Informations capteurs";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(560, 400);
            Controls.Add(lstCapteurs);
            Load += new EventHandler(FrmCAPTEURS_Load);
        }

        private void FrmCAPTEURS_Load(object sender, EventArgs e)
        {
            // Clearing first keeps the list from holding rows left from an earlier fill.
            lstCapteurs.Items.Clear();
            for (int i = 0; i < ClsVariables.Courbes.CapteurDB15.Length; i++)
            {
                ClBD._DB15 capteur = ClsVariables.Courbes.CapteurDB15[i];
                // Entries with a null or empty Nom are skipped, so the row count can be smaller
                // than CapteurDB15.Length.
                if (string.IsNullOrEmpty(capteur.Nom)) continue;
                ListViewItem item = new ListViewItem(capteur.Nom);
                // A null Designation or Unite1 gives an empty cell; Mini and Maxi below are
                // printed with the current culture's number format.
                item.SubItems.Add(capteur.Designation ?? "");
                item.SubItems.Add(capteur.Unite1 ?? "");
                item.SubItems.Add(capteur.Mini.ToString());
                item.SubItems.Add(capteur.Maxi.ToString());
                lstCapteurs.Items.Add(item);
            }
        }
    }
}
