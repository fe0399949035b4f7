using System;

using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using VisuOutils;

namespace AlvaVio
{
	public partial class FirstCAPTO2ALL : Form
	{
		/// <summary>
		/// Lets the user pick a measurement file whose extension is gData.g_TypeFichiers, starting
		/// in the AlvaVio\MESURES folder under the user's Personal folder. An accepted file sets
		/// run mode 3, then the form goes through the same shutdown as the acquisition button: save
		/// state, stop the connection, then dispose the graphics and the form.
		/// </summary>
		private void Bt_TP_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog1;
			openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Title = "Importer un fichier ...";
			openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\AlvaVio\MESURES";
			openFileDialog1.Filter = gData.g_TypeFichiers + " (*." + gData.g_TypeFichiers + ")|*." + gData.g_TypeFichiers;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// Keeps everything up to and including the last backslash, so "C:\A\MESURES\x.abc"
				// gives "C:\A\MESURES\".
				gData.PATH_TP = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.LastIndexOf(@"\") + 1);

				gData.FICHIER_TP = openFileDialog1.FileName;

				// Tests only the last four characters; with extension "abc", "x.abc" ends in
				// ".abc", which contains it. On a mismatch PATH_TP is cleared and the form stays
				// open, while FICHIER_TP still holds the chosen name.
				if (gData.FICHIER_TP.Substring(gData.FICHIER_TP.Length - 4, 4).Contains(gData.g_TypeFichiers))
				{
					// Execution de des TP  
					gData.m_APPLICATION_RUN = 3;
				}
				else
				{
					gData.PATH_TP = "";
					return;
				}

				CLOSE_FOR_ACQUI = true;
				gData.FirstPageIsFormGENE = false;

				 SaveEtatGenerateur();
				 
				StopConnexion();

				grafx.Dispose();
				this.Dispose();

			}
		}

		/// <summary>
		/// Switches to run mode 1 with no file, using the same flag, save, disconnect and dispose
		/// sequence as Bt_TP_Click.
		/// </summary>
		private void Bt_ACQUISITION_Click(object sender, EventArgs e)
		{
			CLOSE_FOR_ACQUI = true;
			gData.FirstPageIsFormGENE = false;
			SaveEtatGenerateur();

			gData.m_APPLICATION_RUN = 1;

			StopConnexion();

			grafx.Dispose();
			this.Dispose();


		}


		public void SaveEtatGenerateur()
		{
		}

		public void LoadEtatGenerateur()
		{
		}


		/// <summary>
		/// Shared click handler for the twelve calibration buttons, which map to signal indexes 0
		/// to 11; any other sender leaves Index at 0. The connection and timer1 stay stopped while
		/// the calibration dialog is open.
		/// </summary>
		private void btCalibre1_Click(object sender, EventArgs e)
		{
			int Reco;

			StopConnexion();

			Label1.Text = "INTERFACE" + "\r\n EN MODE" + "\r\nCALIBRAGE";

			timer1.Enabled = false;

			int Index = 0;
			var Button = ((Button)sender);
			if (Button == btCalibre1) Index = 0;
			else if (Button == btCalibre2) Index = 1;
			else if (Button == btCalibre3) Index = 2;
			else if (Button == btCalibre4) Index = 3;
			else if (Button == btCalibre5) Index = 4;
			else if (Button == btCalibre6) Index = 5;
			else if (Button == btCalibre7) Index = 6;
			else if (Button == btCalibre8) Index = 7;
			else if (Button == btCalibre9) Index = 8;
			else if (Button == btCalibre10) Index = 9;
			else if (Button == btCalibre11) Index = 10;
			else if (Button == btCalibre12) Index = 11;

			// With a positive CalibraADJUST, a dialog opens only for RECO 0x448 with GAMME 1; any
			// other signal opens nothing, but the connection is still restarted below.
			if (ClsVariables.Courbes.Signal[Index].Math.CalibraADJUST > 0)
			{
				Reco = ClsVariables.Courbes.Signal[Index].Info.RECO;

				if (Reco == 0x448 && ClsVariables.Courbes.Signal[Index].Info.GAMME == 1)
				{
					var Frm = new FrmMETTLER();
					Frm.ShowD(Index, -1, false);
				}
			}
			else
			{
				var Frm = new FrmCalibrage1();
				Frm.ShowD(Index, -1, false);
			}

			// Briefly sets TopMost around gData.WaitTime(100) to bring this form back in front
			// before Connexion restarts the link.
			TopMost = true;
			gData.WaitTime(100);
			TopMost = false;
			Connexion();

		}


		/// <summary>
		/// Closes every MDI child of MDIGTI2.Default, then empties the list box and all curves, in
		/// that order.
		/// </summary>
		private void btRAZAll_Click(object sender, EventArgs e)
		{

			// Ferme tous les Forms
			foreach (Form Frm in MDIGTI2.Default.MdiChildren)
			{
				Frm.Close();
			}

			// Balaie la Listbox et ferme les courbes ?
			MDIGTI2.Default.ListBoxPlus1.ItemsClear();

			// Raz All Courbes
			ClsVariables.Courbes.Clear();


		}


		private void BtInfo_Click(object sender, EventArgs e)
		{
			var Frm = new FrmInfoCAPTO2();
			Frm.ShowDialog();
		}

		private void timer3_Tick(object sender, EventArgs e)
		{
			// Turns the timer off on its first tick, so it acts as a one-shot.
			timer3.Enabled = false;
		}

		/// <summary>
		/// Shared double-click handler for the sixteen Y-axis pictures. Each maps to a label slot
		/// from 0 to 15, then shifts past the X signal; for example, with SignalAxeX = 2, PictAxeY3
		/// (slot 2) edits curve 3.
		/// </summary>
		private void PictAxeY1_DoubleClick(object sender, EventArgs e)
		{
			int i = 0;

			if (sender == PictAxeY1) i = 0;
			else if (sender == PictAxeY2) i = 1;
			else if (sender == PictAxeY3) i = 2;
			else if (sender == PictAxeY4) i = 3;
			else if (sender == PictAxeY5) i = 4;
			else if (sender == PictAxeY6) i = 5;
			else if (sender == PictAxeY7) i = 6;
			else if (sender == PictAxeY8) i = 7;
			else if (sender == PictAxeY9) i = 8;
			else if (sender == PictAxeY10) i = 9;
			else if (sender == PictAxeY11) i = 10;
			else if (sender == PictAxeY12) i = 11;
			else if (sender == PictAxeY13) i = 12;
			else if (sender == PictAxeY14) i = 13;
			else if (sender == PictAxeY15) i = 14;
			else if (sender == PictAxeY16) i = 15;
			// Labels skip the X signal, so label slots at or past it map one curve further.
			if (SignalAxeX >= 0 && i >= SignalAxeX) i++;

			// Only signals with Numserie of 210 or more open the sensor editor.
			if (ClsVariables.Courbes.Signal[i].Numserie >= 210)
			{
				FrmModifCapteurSTD.Default.Lance(i, true);
			}

		}

		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			int i = 0;

			// mnuButton values 0 to 11 give the same index; any other value leaves i at 0.
			switch (mnuButton)
			{
				case 0: i = 0; break;
				case 1: i = 1; break;
				case 2: i = 2; break;
				case 3: i = 3; break;
				case 4: i = 4; break;
				case 5: i = 5; break;
				case 6: i = 6; break;
				case 7: i = 7; break;
				case 8: i = 8; break;
				case 9: i = 9; break;
				case 10: i = 10; break;
				case 11: i = 11; break;
			}

			if (ClsVariables.Courbes.Signal[i].Numserie >= 210)
			{
				FrmModifCapteurSTD.Default.Lance(i, true);
			}



		}

		/// <summary>
		/// Shared by radioTemporel, radioManuel and a third button, giving type_acqui values of -1,
		/// -2 and -3. The handler does not read Checked, so it runs the same way whether the event
		/// comes from checking or unchecking a button.
		/// </summary>
		private void radioManuel_CheckedChanged(object sender, EventArgs e)
		{
			var Frm = (RadioButton)sender;

			// Leaving manual mode (-2) puts image 1 back on the X axis picture before the new type
			// is set.
			if (type_acqui == -2) PictAxeX.Image = ImageList1.Images[1];

			if (sender == radioTemporel)
			{
				PictAxeType.Image = ImageList1.Images[0];
				type_acqui = -1;
			}
			else if (sender == radioManuel)
			{
				PictAxeType.Image = ImageList1.Images[3];
				type_acqui = -2;
			}
			else
			{
				PictAxeType.Image = ImageList1.Images[5];
				type_acqui = -3;
			}

			gData.TYPE_ACQUI = type_acqui;

			// Manual mode has no X signal, so both the global and the local X axis are reset to
			// -1.
			if (type_acqui == -2)
			{
				gData.AxeX_ALL = -1;
				SignalAxeX = -1;
				PictAxeX.Text = "";
				PictAxeX.Image = ImageList1.Images[3];
			}
		}

		/// <summary>
		/// Cancel in the memo dialog restores the form and reconnects. Otherwise the form switches
		/// to run mode 1 like the acquisition button, but does not call StopConnexion a second
		/// time.
		/// </summary>
		private void BtTerrain_Click(object sender, EventArgs e)
		{
			StopConnexion();

			Label1.Text = "INTERFACE" + "\r\n EN MODE" + "\r\nRECUPERATION TERRAIN";

			// Lancement de la saisie pour demande de verif
			var Frm = new FrmMEMO();
			if (Frm.ShowD() == DialogResult.Cancel)
			{
				TopMost = true;
				gData.WaitTime(100);
				TopMost = false;
				Connexion();
				return;
			}


			// Appel en mode ACQUISITION
			CLOSE_FOR_ACQUI = true;
			gData.FirstPageIsFormGENE = false;
			SaveEtatGenerateur();

			gData.m_APPLICATION_RUN = 1;
			grafx.Dispose();
			this.Dispose();


		}

		/// <summary>
		/// Disposes the designer components only on an explicit dispose, then always calls the base
		/// form's Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
