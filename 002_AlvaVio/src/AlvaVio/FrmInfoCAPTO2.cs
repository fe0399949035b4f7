/*
 * Shows which CAPTO2ALL interfaces are connected. The whole text is built once in the constructor
 * from InterfaceCAPTO2ALL and the detection list in ClsVariables.m_Detection, so it is not
 * refreshed while the window is open. Each interface gets one line with its port and address and
 * one line with its version. The version is taken from the detection entry on the same COM port.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	/// <summary>
	/// Fenêtre d'information des interfaces CAPTO2ALL connectées (port, adresse, version relevée
	/// à la détection), ouverte par le bouton Info de FirstCAPTO2ALL. La liaison n'est pas
	/// interrogée.
	/// </summary>
	public class FrmInfoCAPTO2 : Form
	{
		public FrmInfoCAPTO2()
		{
			Text = "Informations CAPTO2ALL";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 200);
			string strInfo = "";
			int nb = InterfaceCAPTO2ALL.FuncNbInterfaces();
			for (int i = 0; i < nb; i++)
			{
				miniCAPTO capto = InterfaceCAPTO2ALL.Ecaptoo[i];
				string strVersion = "-";
				// version lue par la détection pour ce port
				if (ClsVariables.m_Detection != null && ClsVariables.m_Detection.m_Liste != null)
				{
					foreach (Detection.rBase.sInterface si in ClsVariables.m_Detection.m_Liste)
					{
						// When several entries share the port, the last one with a non-empty
						// version wins; with none, "-" stays.
						if (si.strCOM == capto.ComSerie && !string.IsNullOrEmpty(si.strVersion))
						{
							strVersion = si.strVersion.Trim();
						}
					}
				}
				strInfo += "Interface " + (i + 1) + " : " + capto.ComSerie + " (adresse " + capto.m_Adresse + ")\r\n"
					+ "   Version : " + strVersion + "\r\n";
			}
			// With no interface, the whole text is replaced by a single message line.
			if (nb == 0)
			{
				strInfo = "Aucune interface connectée\r\n";
			}
			// The software version is appended in every case, after a blank line.
			strInfo += "\r\nLogiciel : " + Application.ProductVersion;
			TextBox txtInfo = new TextBox();
			txtInfo.Multiline = true;
			txtInfo.ReadOnly = true;
			txtInfo.ScrollBars = ScrollBars.Vertical;
			txtInfo.Location = new Point(12, 12);
			txtInfo.Size = new Size(336, 136);
			txtInfo.Text = strInfo;
			Button Bt_QUITTER = new Button();
			Bt_QUITTER.Location = new Point(260, 158);
			Bt_QUITTER.Size = new Size(88, 30);
			Bt_QUITTER.Text = "Fermer";
			// The OK result closes the window when it is shown modally, and AcceptButton lets
			// Enter do the same.
			Bt_QUITTER.DialogResult = DialogResult.OK;
			Controls.Add(txtInfo);
			Controls.Add(Bt_QUITTER);
			AcceptButton = Bt_QUITTER;
		}
	}
}
