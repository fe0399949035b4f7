/*
 * Base dialog whose protected constructor lays out a fixed-size window from the size it is given.
 * The window holds one label with the caller's text followed by the software version, and a Fermer
 * button placed near the bottom-right corner. Subclasses only pass the title, the text and the
 * size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	/// <summary>
	/// Cadre commun des fenêtres d'information des interfaces (FrmInfoGTI2, FrmInfoMorphy,
	/// FrmInfoORPHYLAB) : un texte et un bouton Fermer.
	/// </summary>
	public class FrmInfoInterface : Form
	{
		protected FrmInfoInterface(string Titre, string Info, int Largeur, int Hauteur)
		{
			Text = Titre;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(Largeur, Hauteur);
			Label lblInfo = new Label();
			lblInfo.Location = new Point(12, 12);
			// Example: 360×200 gives a 336×140 label and a button at (260, 160).
			lblInfo.Size = new Size(Largeur - 24, Hauteur - 60);
			// The version text follows Info's last character directly, so it starts on a new line
			// only if Info ends with a line break.
			lblInfo.Text = Info + "Logiciel : " + Application.ProductVersion;
			Button Bt_QUITTER = new Button();
			Bt_QUITTER.Location = new Point(Largeur - 100, Hauteur - 40);
			Bt_QUITTER.Size = new Size(88, 30);
			Bt_QUITTER.Text = "Fermer";
			Bt_QUITTER.DialogResult = DialogResult.OK;
			Controls.Add(lblInfo);
			Controls.Add(Bt_QUITTER);
			AcceptButton = Bt_QUITTER;
		}
	}
}
