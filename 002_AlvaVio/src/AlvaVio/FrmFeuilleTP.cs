/*
 * Shows and edits the shared list of TP documents in gData.ListStringTP. The combo box picks the
 * document to display: paths containing ".JPG" are scaled into the picture box, and any other path
 * is opened in the web browser. The "Editer" link shows grpAvance, where the list box and the add,
 * edit, delete, up and down buttons change the list. BtOK writes the edit fields back into the
 * list, and FuncRefreshListe rebuilds both the combo box and the list box from it. m_boolEdit
 * carries the edited index from BtALL_Click to BtOK_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	public partial class FrmFeuilleTP : Form
	{
		public FrmFeuilleTP()
		{
			InitializeComponent();
		}

		#region METHODES 

		/// <summary>
		/// Index of the entry being edited, or -1 when BtOK should append a new entry; BtOK_Click
		/// resets it to -1 after replacing.
		/// </summary>
		private int m_boolEdit = -1;

		private void FuncRefresh()
		{
			try
			{

				if (comboBox1.SelectedIndex >= 0)
				{ 
					// Combo indices line up with gData.ListStringTP because FuncRefreshListe fills
					// the combo box from the list in the same order.
					FuncAfficheFile(gData.ListStringTP[comboBox1.SelectedIndex].strPath ); 
				}


				// The fixed top panel is sized to whichever part is visible; with the combo at Top
				// 3 and Height 21, the splitter sits at 29.
				if (grpAvance.Visible == true)
				{
					splitContainer1.SplitterDistance = grpAvance.Height + 5;
				}
				else
				{
					splitContainer1.SplitterDistance = comboBox1.Height + comboBox1.Top + 5;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			
		}

		private void FuncRefreshListe()
		{
			this.lstTitre.Items.Clear();
			this.comboBox1.Items.Clear();
			try
			{
				// The fields and selections are reset to entry 0 on every pass, so after the loop
				// the first entry is shown and both selection handlers fire. With an empty list
				// nothing runs and the edit fields keep their old text.
				for (int i = 0; i < gData.ListStringTP.Count; i++)
				{
					lstTitre.Items.Add(gData.ListStringTP[i].strTitre.ToString());
					comboBox1.Items.Add(gData.ListStringTP [i].strTitre.ToString());

					txtTitre.Text = gData.ListStringTP[0].strTitre; 
					txtPath.Text = gData.ListStringTP[0].strPath; 
					checkBox1.Checked = gData.ListStringTP[0].CopyToPath;

					comboBox1.SelectedIndex = 0;

					lstTitre.SelectedIndex = 0;
 
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void FuncAfficheFile(string Fichier)
		{
			
			if (!string.IsNullOrEmpty(Fichier))
			{
				try
				{
					if (Fichier.ToUpper().Contains(".JPG") == true)
					{
						Bitmap bP;
						// The scaled Bitmap is built inside the using block, so the source Image,
						// which holds the file open, is disposed before display.
						using (Image iIMAGE = Image.FromFile(Fichier))
						{

						// The smaller of the two ratios keeps the aspect ratio and fits both
						// sides; a 1000x500 image in an 879x487 box uses 0.879 and becomes
						// 879x439.
						float Ratio = (float)pctIMAGE.Height / (float)iIMAGE.Height;
						float Ratio2 = (float)pctIMAGE.Width / (float)iIMAGE.Width;

						if (Ratio < Ratio2)
						{

							bP = new Bitmap(iIMAGE, new Size((int)(iIMAGE.Width * Ratio), (int)(iIMAGE.Height * Ratio)));
						}
						else
						{
							bP = new Bitmap(iIMAGE, new Size((int)(iIMAGE.Width * Ratio2), (int)(iIMAGE.Height * Ratio2)));
						}
						}


						pctIMAGE.BackgroundImage = bP;
						pctIMAGE.Visible = true;
					}
					else
					{
						pctIMAGE.Visible = false;
						// new Uri throws on a relative path, which sends control to the catch
						// below.
						webBrowser2.Navigate(new Uri(Fichier));
					}
				}
				catch
				{
					// Any failure, such as an unreadable image or a bad path, shows the error page
					// from the application folder instead.
					webBrowser2.Navigate(new Uri(Application.StartupPath + "\\ErreurOpenFile.htm"));
				}
			}
				else
			{
				webBrowser2.Navigate(new Uri("about:blank"));
			}	

			
		}


		#endregion

		#region EVENT


		private void FrmFeuilleTP_Load(object sender, EventArgs e)
		{
			pctIMAGE.Visible = false;

			// FuncRefresh runs before the lists are filled, so here it only sizes the splitter;
			// FuncRefreshListe then selects entry 0, whose path is shown explicitly.
			FuncRefresh();
			FuncRefreshListe ();
			FuncAfficheFile(txtPath.Text);
		}

		private void FrmFeuilleTP_Resize(object sender, EventArgs e)
		{

			FuncRefresh();
		}


		/// <summary>
		/// Shared handler for the five list buttons. The buttons are locked first; branches that do
		/// not open grpEdit unlock them before returning, while Add and Edit leave them locked
		/// until BtOK or BtCancel.
		/// </summary>
		private void BtALL_Click(object sender, EventArgs e)
		{
			checkBox1.Checked = true;
			ControlesEnables(false);

			if (sender == BtPlus)
			{
				grpEdit.Enabled = true; 
				m_boolEdit = -1; 
				this.txtTitre.Text = "";
				txtPath.Text = "";
				checkBox1.Checked = true;
				return;
			} 
			if (sender == BtEdit)
			{
				if (lstTitre.Items.Count > 0 & lstTitre.SelectedIndex >= 0)
				{
					m_boolEdit = lstTitre.SelectedIndex ; 

					txtTitre.Text = gData.ListStringTP[lstTitre.SelectedIndex].strTitre;
					txtPath.Text = gData.ListStringTP[lstTitre.SelectedIndex].strPath;
					checkBox1.Checked = gData.ListStringTP[lstTitre.SelectedIndex].CopyToPath;
					grpEdit.Enabled = true;
				}
				else
				{
					m_boolEdit = -1; 
					ControlesEnables(true);
					return;
				}

				return;
			}
			if (sender == BtDown)
			{
				if (lstTitre.Items.Count > 0 & lstTitre.SelectedIndex >= 0 & lstTitre.SelectedIndex < lstTitre.Items.Count - 1)
				{
					int i = lstTitre.SelectedIndex;
					gData._STRING_TP sTemp = new gData._STRING_TP();

					sTemp.strTitre = gData.ListStringTP[i].strTitre;

					sTemp.strPath = gData.ListStringTP[i].strPath;
					sTemp.CopyToPath = gData.ListStringTP[i].CopyToPath;
					// RemoveAt(i++) removes at the old index and then advances i, so the entry is
					// reinserted one place lower: A,B,C with B selected becomes A,C,B with index
					// 2.
					gData.ListStringTP.RemoveAt(i++);

					gData.ListStringTP.Insert(i, sTemp);

					FuncRefreshListe();

					// FuncRefreshListe reset the selection to 0, so the moved entry is selected
					// again here.
					this.lstTitre.SelectedIndex = i;
				}
				ControlesEnables(true);
				return;
			}
			if (sender == BtUp)
			{
				if (lstTitre.Items.Count > 0 & lstTitre.SelectedIndex > 0)
				{
					int i = lstTitre.SelectedIndex;
					gData._STRING_TP sTemp = new gData._STRING_TP();

					sTemp.strTitre = gData.ListStringTP[i].strTitre;

					sTemp.strPath = gData.ListStringTP[i].strPath;
					sTemp.CopyToPath = gData.ListStringTP[i].CopyToPath;
					// RemoveAt(i--) mirrors the down case: A,B,C with C selected becomes A,C,B
					// with index 1.
					gData.ListStringTP.RemoveAt(i--);

					gData.ListStringTP.Insert(i, sTemp);

					FuncRefreshListe();

					this.lstTitre.SelectedIndex = i;
				}
				ControlesEnables(true);
				return;
			}
			if (sender == BtMoins)
			{
				if (lstTitre.Items.Count > 0 & lstTitre.SelectedIndex >= 0 & lstTitre.SelectedIndex < lstTitre.Items.Count)
				{
					if (MessageBox.Show("Etes vous sur de vouloir effacer ce document ?", "Effacement", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{

						gData.ListStringTP.RemoveAt(lstTitre.SelectedIndex);

						txtTitre.Text = ""; txtPath.Text = ""; checkBox1.Checked = false;

						FuncRefreshListe();

						FuncAfficheFile("");

					}
				}
				ControlesEnables(true);
				return;
			}

		}

		private void BtOK_Click(object sender, EventArgs e)
		{
			grpEdit.Enabled = false;
			ControlesEnables(true);


			gData._STRING_TP sTemp = new gData._STRING_TP();

			sTemp.strTitre = txtTitre.Text;
			sTemp.strPath = txtPath.Text;
			sTemp.CopyToPath = checkBox1.Checked;

			if (m_boolEdit < 0)
			{
				gData.ListStringTP.Add(sTemp);

			}
			else
			{
				// Replacing in place keeps the edited entry at its position; a one-entry list is
				// cleared and refilled instead.
				if (gData.ListStringTP.Count > 1)
				{
					gData.ListStringTP.RemoveAt(m_boolEdit);
					gData.ListStringTP.Insert(m_boolEdit, sTemp);
				}
				else
				{
					gData.ListStringTP.Clear();
					gData.ListStringTP.Add(sTemp);
				}
				m_boolEdit = -1;
			}


			FuncRefreshListe();


			txtTitre.Text = "";txtPath.Text = "";checkBox1.Checked = false;
			
		}

		private void BtCancel_Click(object sender, EventArgs e)
		{
			grpEdit.Enabled = false;
			ControlesEnables(true);
		}


		/// <summary>
		/// grpEdit is not covered here; callers enable or disable it separately.
		/// </summary>
		private void ControlesEnables(bool Etat)
		{
			BtUp.Enabled = Etat;
			BtDown.Enabled = Etat;
			BtEdit.Enabled = Etat;
			BtMoins.Enabled = Etat;
			BtPlus.Enabled = Etat;
			lstTitre.Enabled = Etat;
		}

		private void BtFile_Click(object sender, EventArgs e)
		{
			OpenFileDialog OpenFile = new OpenFileDialog();

			// Filter entries are description|pattern pairs; the first entry combines all four
			// patterns.
			string extension = "Fichiers compatibles |*.pdf;*.txt;*.swf;*.jpg";
			extension += "|pdf (*.pdf)|*.pdf";
			extension += "|txt (*.txt)|*.txt";
			extension += "|swf (*.swf)|*.swf";
			extension += "|jpeg (*.jpg)|*.jpg";

			OpenFile.Title = "Importer un fichier ...";
			OpenFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			OpenFile.Filter = extension;

			if (OpenFile.ShowDialog() == DialogResult.OK)
			{

				txtPath.Text = OpenFile.FileName;
				FuncAfficheFile(OpenFile.FileName);
			}
		}

		private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstTitre.Items.Count > 0 & lstTitre.SelectedIndex >= 0)
			{

				{

					txtTitre.Text = gData.ListStringTP[lstTitre.SelectedIndex].strTitre;
					txtPath.Text = gData.ListStringTP[lstTitre.SelectedIndex].strPath;
					checkBox1.Checked = gData.ListStringTP[lstTitre.SelectedIndex].CopyToPath;
					FuncAfficheFile(txtPath.Text);

				}

			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBox1.Items.Count > 0& comboBox1.SelectedIndex >= 0)
			{
				FuncAfficheFile(gData.ListStringTP[comboBox1.SelectedIndex].strPath);
			}
			// Resizing goes through FuncRefresh, which also shows the combo's selected file again.
			FrmFeuilleTP_Resize (null, null);
		}


		private void button1_Click(object sender, EventArgs e)
		{

			Fichiers.Convert_string_TP(Fichiers.Convert_TP_String());

		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Showing or hiding grpAvance changes the top panel height, which FuncRefresh then
			// applies to the splitter.
			if (grpAvance.Visible == false)
			{
				linkLabel1.Text = "Retour";
				grpAvance.Visible = true;
			}
			else
			{
				linkLabel1.Text = "Editer";
				grpAvance.Visible = false;
			}

			FuncRefresh();
		}

		#endregion

		private void FrmFeuilleTP_FormClosed(object sender, FormClosedEventArgs e)
		{
			// When the form closes, the browser is moved off the displayed document to the local
			// error page.
			webBrowser2.Navigate(new Uri(Application.StartupPath + "\\ErreurOpenFile.htm"));
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{

			// F5 and F12 return true whether or not their action runs, so these keys never reach
			// the form's controls. F5 runs the main window command only while its Run button is
			// visible; F12 acts only while it is hidden.
			switch (keyData)
			{
				case Keys.F5:
					if (MDIGTI2.Default.ToolStripRun.Visible == true)
					{
						MDIGTI2.Default.ToolStripRUN_Click (null,null);
					}
					return true;
				case Keys.F12:

					if ((MDIGTI2.Default.ToolStripRun.Visible == false))
					{
						foreach (Form oChild in this.MdiChildren)
						{
							if (oChild is FrmGraphPlus)
							{
								(oChild as FrmGraphPlus).AddObjet(3,"INDEX");
							}
						}

					}


					return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void txtPath_MouseDown(object sender, MouseEventArgs e)
		{
			// Both text boxes share this handler and pass the zero-size btFOCUS button along with
			// the event.
			gData.TabletteEvent(sender, e, this.btFOCUS);
		}


	}
}
