using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	/// <summary>
	/// Fenêtre d'information de l'interface Micro-Orphy (port, version, numéro de série), ouverte
	/// par le bouton Info de FirstMicroOrphy. Les valeurs sont celles gardées à la connexion :
	/// la liaison n'est pas interrogée.
	/// </summary>
	public class FrmInfoMorphy : Form
	{
		public FrmInfoMorphy()
		{
			Text = "Informations Micro-Orphy";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 150);
			string strVersion = InterfaceMOrphy.xVersions();
			Label lblInfo = new Label();
			lblInfo.Location = new Point(12, 12);
			lblInfo.Size = new Size(296, 90);
			lblInfo.Text = "Interface : MICRO-ORPHY\r\n"
				+ "Port : " + (string.IsNullOrEmpty(InterfaceMOrphy.ComSerie) ? "-" : InterfaceMOrphy.ComSerie) + "\r\n"
				+ "Version : " + (string.IsNullOrEmpty(strVersion) ? "-" : strVersion.Trim()) + "\r\n"
				+ "N° de série : " + (string.IsNullOrEmpty(InterfaceMOrphy.m_NumSerie) ? "-" : InterfaceMOrphy.m_NumSerie) + "\r\n"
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
