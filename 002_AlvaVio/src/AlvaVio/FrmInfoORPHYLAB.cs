using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	/// <summary>
	/// Fenêtre d'information de l'interface ORPHY LAB (liaison, port, version), ouverte par le
	/// bouton Info de FirstOrphyLAB. Les valeurs sont celles gardées à la connexion : la liaison
	/// n'est pas interrogée. FrmInfoORPHYLABPlus y ajoute les possibilités de la boîte sur secteur.
	/// </summary>
	public class FrmInfoORPHYLAB : Form
	{
		public FrmInfoORPHYLAB() : this(false)
		{
		}

		protected FrmInfoORPHYLAB(bool Secteur)
		{
			Text = "Informations ORPHY LAB";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(340, Secteur ? 190 : 150);
			string strVersion = InterfaceORPHYLAB.xVersions();
			Label lblInfo = new Label();
			lblInfo.Location = new Point(12, 12);
			lblInfo.Size = new Size(316, ClientSize.Height - 60);
			lblInfo.Text = "Interface : ORPHY LAB" + (InterfaceORPHYLAB.m_bluetooth ? " (Bluetooth)" : "") + "\r\n"
				+ "Port : " + (string.IsNullOrEmpty(InterfaceORPHYLAB.ComSerie) ? "-" : InterfaceORPHYLAB.ComSerie) + "\r\n"
				+ "Version : " + (string.IsNullOrEmpty(strVersion) ? "-" : strVersion.Trim()) + "\r\n"
				+ "Logiciel : " + Application.ProductVersion;
			if (Secteur)
			{
				lblInfo.Text += "\r\n\r\nAlimentation secteur : liaison rapide,\r\n"
					+ "échantillonnage jusqu'à 500 kHz sur 2 voies (4 en sinus).";
			}
			Button Bt_QUITTER = new Button();
			Bt_QUITTER.Location = new Point(240, ClientSize.Height - 40);
			Bt_QUITTER.Size = new Size(88, 30);
			Bt_QUITTER.Text = "Fermer";
			Bt_QUITTER.DialogResult = DialogResult.OK;
			Controls.Add(lblInfo);
			Controls.Add(Bt_QUITTER);
			AcceptButton = Bt_QUITTER;
		}
	}
}
