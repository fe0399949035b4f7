using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	/// <summary>
	/// Fenêtre d'information de l'interface GTI2, ouverte par le bouton Info de FirstPageGTI2.
	/// Les valeurs sont celles de la configuration en cours : la GTI2 n'est pas interrogée
	/// (InterfaceGTI2.xVersions ferme la liaison, ce qui couperait l'acquisition en cours).
	/// </summary>
	public class FrmInfoGTI2 : Form
	{
		public FrmInfoGTI2()
		{
			Text = "Informations GTI2";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 150);
			Label lblInfo = new Label();
			lblInfo.Location = new Point(12, 12);
			lblInfo.Size = new Size(296, 90);
			lblInfo.Text = "Interface : GTI2 (USB)\r\n"
				+ "Voies rapides : " + Orphys.SYS_NBVoiesR.ToString() + "   Voies lentes : " + Orphys.SYS_NBVoiesL.ToString() + "\r\n"
				+ "Points par acquisition : " + Orphys.SYS_NBDATA.ToString() + "\r\n"
				+ "Générateur : " + Orphys.FREQ_MAX_GENE.ToString() + " Hz max\r\n"
				+ "Logiciel : " + Application.ProductVersion;
			Button Bt_QUITTER = new Button();
			Bt_QUITTER.Location = new Point(220, 110);
			Bt_QUITTER.Size = new Size(88, 30);
			Bt_QUITTER.Text = "Fermer";
			Bt_QUITTER.DialogResult = DialogResult.OK;
			Controls.Add(lblInfo);
			Controls.Add(Bt_QUITTER);
			AcceptButton = Bt_QUITTER;
		}
	}
}
