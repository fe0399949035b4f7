/*
 * Event handlers for the main MDI window: acquisition settings, the generator checkboxes, the
 * duration slider and text box that set the point count, spectrometer controls, keyboard shortcuts
 * and which child windows are open. Two timers do the measuring. timer2 adds one point per signal
 * on each tick and sets its own next interval. timer3 refreshes live readings while a graph child
 * is open, guarded by WaitTimer3, and shows wavelength dialogs requested through the
 * _SPECTRE_CHOIX flags. Both read and write entries of ClsVariables.Courbes.Signal and the gData
 * settings.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using static AlvaVio.ClBD;
using static AlvaVio.ClsNetwork;
using NDde.Server;
using XVideo;
using VisuControls;
using AlvaVio.Properties;
using VisuOutils;

namespace AlvaVio
{
	public partial class MDIGTI2 : Form
	{
		/// <summary>
		/// Also called directly with null arguments by AjusteValeurBio, so it must not use sender
		/// or e. CalculFrequence takes the point count by ref and may adjust it, so the adjusted
		/// count is written back to the text box. Exceptions are ignored.
		/// </summary>
		private void ConfigUnitCmb_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				string NewTexte = this.ConfigNbPointsTxt.Text;
				this.ConfigTEchTxt.Text = gData.CalculFrequence(ref NewTexte, this.ConfigUnitCmb.Text, 1);
				this.ConfigNbPointsTxt.Text = NewTexte;
			}
			catch (Exception ex)
			{
			}
		}

		private void toolStripButton1_Click(object sender, System.EventArgs e)
		{
			// Only after the user answers Yes, every FrmGraphPlus child loses its
			// listeObjetsLines; other child types are left alone.
			if (MessageBox.Show("Cela effacera tous les outils de toutes les feuilles.\n Etes vous sur de vouloir continuer ?", "Suppression", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				foreach (object FicheAffichage in this.MdiChildren)
				{
					if (FicheAffichage is FrmGraphPlus)
					{
						(FicheAffichage as FrmGraphPlus).listeObjetsLines.Clear();
					}
				}
			}
		}

		/// <summary>
		/// Each block re-enables its generator and the other checkbox unless the clicked box is its
		/// own and is now checked. Checking SA0 therefore disables ctrlGenerateur2 and SA1, and
		/// checking SA1 disables ctrlGenerateur3 and SA0.
		/// </summary>
		private void chkSA0SA1_GENEACQUI_Click(object sender, System.EventArgs e)
		{
			if (sender == this.chkSA0_GENEACQUI && this.chkSA0_GENEACQUI.Checked)
			{
				this.ctrlGenerateur2.Enabled = false;
				this.chkSA1_GENEACQUI.Enabled = false;
			}
			else
			{
				this.ctrlGenerateur2.Enabled = true;
				this.chkSA1_GENEACQUI.Enabled = true;
			}
			if (sender == this.chkSA1_GENEACQUI && this.chkSA1_GENEACQUI.Checked)
			{
				this.ctrlGenerateur3.Enabled = false;
				this.chkSA0_GENEACQUI.Enabled = false;
			}
			else
			{
				this.ctrlGenerateur3.Enabled = true;
				this.chkSA0_GENEACQUI.Enabled = true;
			}
		}

		private void SK_TRACK1ValueChanged(object sender, System.EventArgs e)
		{
			// The cast truncates, so a slider value of 42.7 shows "42 %".
			this.lblTaux.Text = ((int)this.sK_TRACK1.Value).ToString() + " %";
		}

		/// <summary>
		/// Does nothing unless grpSVT is visible and the text parses to a value above zero. The dot
		/// is swapped for a comma before parsing with the current culture. The value is rounded to
		/// two decimals and scaled by the unit index (0 ×0.001, 1 ×1, 2 ×60, 3 ×3600), so 5 with
		/// index 2 becomes 300. That result gives the point count, and the KeyUp handler then
		/// recomputes the sampling field.
		/// </summary>
		private void AjusteValeurBio()
		{
			if (this.grpSVT.Visible)
			{
				float nb_valeur = 0f;
				float.TryParse(this.txtSVT.Text.Replace('.', ','), out nb_valeur);
				if (nb_valeur > 0f)
				{
					nb_valeur = (float)Math.Round(nb_valeur, 2);
					switch (this.cmbSVT.SelectedIndex)
					{
					case 0:
						nb_valeur *= 0.001f;
						break;
					case 1:
						nb_valeur *= 1f;
						break;
					case 2:
						nb_valeur *= 60f;
						break;
					case 3:
						nb_valeur *= 3600f;
						break;
					}
					// The combo text is built from the slider value, not the typed text.
					this.ConfigUnitCmb.Text = ((int)this.sK_TRACK_SVT.Value).ToString() + " " + this.cmbSVT.Text;
					this.ConfigNbPointsTxt.Text = Orphys.CalculNbPtsAcqui(nb_valeur).ToString();
					this.ConfigUnitCmb_KeyUp(null, null);
				}
			}
		}

		private void cmbSVT_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Sets the slider maximum from the unit: 1000, 60, 60 or 24. A value above the new
			// maximum drops to half of it, so 45 with index 3 becomes 12.
			switch (this.cmbSVT.SelectedIndex)
			{
			case 0:
				this.sK_TRACK_SVT.Maximum = 1000f;
				break;
			case 1:
				this.sK_TRACK_SVT.Maximum = 60f;
				break;
			case 2:
				this.sK_TRACK_SVT.Maximum = 60f;
				break;
			case 3:
				this.sK_TRACK_SVT.Maximum = 24f;
				break;
			}
			if (this.sK_TRACK_SVT.Value > this.sK_TRACK_SVT.Maximum)
			{
				this.sK_TRACK_SVT.Value = this.sK_TRACK_SVT.Maximum / 2f;
			}
			this.txtSVT.Text = ((int)this.sK_TRACK_SVT.Value).ToString();
			this.AjusteValeurBio();
		}

		private void sK_TRACK_SVT_ValueChanged(object sender, System.EventArgs e)
		{
			this.txtSVT.Text = ((int)this.sK_TRACK_SVT.Value).ToString();
			this.AjusteValeurBio();
		}

		/// <summary>
		/// Positive values are pushed to the slider. If the slider ends up lower than the typed
		/// value, as when the value is above its maximum, the box shows the slider's value instead.
		/// </summary>
		private void txtSVT_TextChanged(object sender, System.EventArgs e)
		{
			float nb_valeur = 0f;
			float.TryParse(this.txtSVT.Text.Replace('.', ','), out nb_valeur);
			if (nb_valeur > 0f)
			{
				this.sK_TRACK_SVT.Value = nb_valeur;
				if (nb_valeur > this.sK_TRACK_SVT.Value)
				{
					this.txtSVT.Text = this.sK_TRACK_SVT.Value.ToString();
				}
				this.AjusteValeurBio();
			}
		}

		private void txtSVT_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only '/' to '9', backspace and '-' survive; anything else becomes '\0' and is
			// dropped.
			if ((e.KeyChar > '9' || e.KeyChar < '/') && e.KeyChar != '.' && e.KeyChar != '\b' && e.KeyChar != '-')
			{
				e.KeyChar = '\0';
			}
			else if (e.KeyChar == '.')
			{
				e.KeyChar = '\0';
			}
		}

		private void toolStripTerrain_Click(object sender, System.EventArgs e)
		{
			FrmMEMO FicheAffichage = new FrmMEMO();
			FicheAffichage.ShowD();
		}

		private void timer2_Tick(object sender, System.EventArgs e)
		{
			this.timer2.Enabled = false;
			float chronoDeb = Environment.TickCount;
			float m_valeur = 0f;
			try
			{
				if (!gData._Config_Logiciel.SPECTRO)
				{
					// Outside spectro mode, every signal is read once per tick. Each point's x is
					// point index × m_LONG_TECH / 1000, so point 10 with m_LONG_TECH 500 sits at x
					// = 5.
					Orphys.ModeMultimetre1();
					for (byte i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
					{
						m_valeur = Orphys.AcquiSelectionVoie(ClsVariables.Courbes.Signal[i], false);
						_AFFICHE_SIGNAL_N value = ClsVariables.Courbes.Signal[i];
						value.MultimetreActu = m_valeur;
						value.NbData = this.m_LONG_NB_DATA;
						value.m_InitTab.Add(new PointF((float)(this.m_LONG_NB_DATA * this.m_LONG_TECH / 1000f), m_valeur));
						ClsVariables.Courbes.Signal[i] = value;
					}
				}
				else
				{
					// In spectro mode only signal 0 is sampled. Calibre 0 reads transmittance and
					// shows it with "%"; any other value reads absorbance.
					_AFFICHE_SIGNAL_N value2 = ClsVariables.Courbes.Signal[0];
					if (value2.Info.Calibre == 0)
					{
						m_valeur = ClsVariables.m_Spectro.GetTransmitance((int)this.numSpectroLO1.Value);
						this.lblSpectroA2.Text = (this.lblSpectroA1.Text = m_valeur.ToString("0.00") + "%");
					}
					else
					{
						m_valeur = ClsVariables.m_Spectro.GetAbsorbance((int)this.numSpectroLO1.Value);
						this.lblSpectroA2.Text = (this.lblSpectroA1.Text = m_valeur.ToString("0.00"));
					}
					value2.MultimetreActu = m_valeur;
					value2.NbData = this.m_LONG_NB_DATA;
					value2.m_InitTab.Add(new PointF((float)(this.m_LONG_NB_DATA * this.m_LONG_TECH / 1000f), m_valeur));
					ClsVariables.Courbes.Signal[0] = value2;
				}
				// Processing runs with -1 first, then again with the new point count after the
				// counter is incremented.
				gData.TraitementDonnees(-1);
				this.m_LONG_NB_DATA++;
				this.BarretxtNbpts.Text = this.m_LONG_NB_DATA.ToString() + " Points";
				gData.TraitementDonnees(this.m_LONG_NB_DATA);
				this.RafraichiZoom();
				float chronoFin = Environment.TickCount - chronoDeb;
				// The next interval is m_LONG_TECH minus the time this tick took, or 1 if the tick
				// took at least that long. With 500 and 120 ms of work, the next tick comes after
				// 380, which keeps the period close to m_LONG_TECH.
				this.timer2.Interval = ((this.m_LONG_TECH <= chronoFin) ? 1 : (int)(this.m_LONG_TECH - chronoFin));
			}
			catch (Exception ex)
			{
			}
			this.timer2.Enabled = true;
		}

		private void timer3_Tick(object sender, System.EventArgs e)
		{
			bool flag = true;
			bool activite = false;
			string m_RetourChaine = "";
			// WaitTimer3 blocks re-entry while a previous tick is still working.
			if (this.WaitTimer3)
			{
				return;
			}
			if (!this.chkMultimetre.Checked)
			{
				return;
			}
			this.WaitTimer3 = true;
			this.timer3.Interval = 200;
			if (this.FLAG_GENERATEUR)
			{
				this.EnvoiMaterielUSB_Bis();
				this.FLAG_GENERATEUR = false;
			}
			// flag is always true, so activite is true as soon as any FrmGraphPlus child is open.
			foreach (object FicheAffichage in this.MdiChildren)
			{
				if (FicheAffichage is FrmGraphPlus)
				{
					activite |= flag;
				}
			}
			if (!activite)
			{
				this.WaitTimer3 = false;
				return;
			}
			if (this.ACQUI_FINI)
			{
				try
				{
					if (!gData._Config_Logiciel.SPECTRO)
					{
						// If switching to fast multimeter mode fails, the switch is retried once,
						// but only after IsConnected succeeds.
						if (!Orphys.ModeMultimetreRapide())
						{
							if (Orphys.IsConnected(ref m_RetourChaine, true))
							{
								Orphys.ModeMultimetreRapide();
							}
						}
						for (byte i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
						{
							_AFFICHE_SIGNAL_N value = ClsVariables.Courbes.Signal[i];
							// Signals with Numserie from 100 to 200 inclusive are computed from
							// their parser formula; all others are read from the hardware.
							value.MultimetreActu = ((value.Numserie < 100 || value.Numserie > 200) ? Orphys.AcquiSelectionVoie(value, false) : gData.loadParserMultimetre(value.Parser.Formule, i, "0"));
							ClsVariables.Courbes.Signal[i] = value;
						}
					}
					else if (Orphys.IsConnected(ref m_RetourChaine, true))
					{
						int num = (int)this.numSpectroLO1.Value;
						// The second wavelength is used when radioSpectroM is checked.
						if (this.radioSpectroM.Checked)
						{
							num = (int)this.numSpectroLO2.Value;
						}
						_AFFICHE_SIGNAL_N value2 = ClsVariables.Courbes.Signal[0];
						float m_Mesures = (value2.Info.Calibre == 0) ? ClsVariables.m_Spectro.GetTransmitance(num) : ClsVariables.m_Spectro.GetAbsorbance(num);
						// Infinite or NaN readings are skipped, so MultimetreActu and the labels
						// keep their previous values.
						if (!float.IsPositiveInfinity(m_Mesures) && !float.IsNegativeInfinity(m_Mesures) && !float.IsNaN(m_Mesures))
						{
							value2.MultimetreActu = m_Mesures;
							if (value2.Info.Calibre == 0)
							{
								this.lblSpectroA2.Text = (this.lblSpectroA1.Text = m_Mesures.ToString("0.00") + "%");
							}
							else
							{
								this.lblSpectroA2.Text = (this.lblSpectroA1.Text = m_Mesures.ToString("0.00"));
							}
						}
						ClsVariables.Courbes.Signal[0] = value2;
					}
				}
				catch (Exception ex)
				{
				}
				// Dialogs requested by the LO buttons open here, after the readings. The returned
				// value is clamped to the control's bounds, so 900 with a maximum of 800 becomes
				// 800. Then the request flag is cleared.
				if (this._SPECTRE_CHOIX1)
				{
					FrmSpectroChoix fenetreChoix2 = new FrmSpectroChoix();
					int numOrdre = fenetreChoix2.ShowD((int)this.numSpectroLO1.Value);
					if ((decimal)numOrdre > this.numSpectroLO1.Maximum)
					{
						numOrdre = (int)this.numSpectroLO1.Maximum;
					}
					else if ((decimal)numOrdre < this.numSpectroLO1.Minimum)
					{
						numOrdre = (int)this.numSpectroLO1.Minimum;
					}
					this.numSpectroLO1.Value = numOrdre;
					this._SPECTRE_CHOIX1 = false;
				}
				else if (this._SPECTRE_CHOIX2)
				{
					FrmSpectroChoix fenetreChoix = new FrmSpectroChoix();
					int numOrdre2 = fenetreChoix.ShowD((int)this.numSpectroLO2.Value);
					if ((decimal)numOrdre2 > this.numSpectroLO2.Maximum)
					{
						numOrdre2 = (int)this.numSpectroLO2.Maximum;
					}
					else if ((decimal)numOrdre2 < this.numSpectroLO2.Minimum)
					{
						numOrdre2 = (int)this.numSpectroLO2.Minimum;
					}
					this.numSpectroLO2.Value = numOrdre2;
					this._SPECTRE_CHOIX2 = false;
				}
			}
			this.WaitTimer3 = false;
		}

		private void chkMultimetre_CheckedChanged(object sender, System.EventArgs e)
		{
			// Clearing WaitTimer3 here lets the next tick run even if an earlier one left the
			// guard set.
			this.timer3.Enabled = this.chkMultimetre.Checked;
			this.WaitTimer3 = false;
		}

		/// <summary>
		/// Toggles the manual-entry graph, identified by NumFiche 50000. If it is absent, it opens
		/// on ClsVariables.TabManuel.Signal and the children are tiled. If it exists, it is closed,
		/// and the remaining children are tiled or, if only one is listed, maximized.
		/// </summary>
		private void toolStripButton3_Click(object sender, System.EventArgs e)
		{
			Form FicheTmp = new Form();
			bool sortie = false;
			foreach (object FicheAffichage in this.MdiChildren)
			{
				if (FicheAffichage is FrmGraphPlus && (FicheAffichage as FrmGraphPlus).NumFiche == 50000)
				{
					FicheTmp = (Form)FicheAffichage;
					sortie = true;
					break;
				}
			}
			if (!sortie)
			{
				FrmGraphPlus frmGraph = new FrmGraphPlus();
				frmGraph.MdiParent = this;
				frmGraph.NumFiche = 50000;
				frmGraph.ShowPlus(ref ClsVariables.TabManuel.Signal, true);
				frmGraph.InitZOOM(1);
				base.LayoutMdi(MdiLayout.TileVertical);
			}
			else
			{
				(FicheTmp as FrmGraphPlus).Close();
				if (base.MdiChildren.Length > 1)
				{
					base.LayoutMdi(MdiLayout.TileVertical);
				}
				else
				{
					Form[] mdiChildren = base.MdiChildren;
					foreach (Form form in mdiChildren)
					{
						form.WindowState = FormWindowState.Maximized;
					}
				}
			}
		}

		private void sK_TRACK_SVT_Load(object sender, System.EventArgs e)
		{
		}

		private void ConfigScrollSeuil_ValueChanged(object sender, System.EventArgs e)
		{
			this.CalculSeuil();
		}

		/// <summary>
		/// Toggles a single FrmView among all open forms. A new one is top-most and placed 50
		/// pixels from the top and 50 pixels left of this window's right edge, measured by its own
		/// width.
		/// </summary>
		private void cmdCAM_Click(object sender, System.EventArgs e)
		{
			try
			{
				Form FicheAffichage = new Form();
				bool sortie = false;
				foreach (Form mdiChildren in System.Windows.Forms.Application.OpenForms)
				{
					if (mdiChildren is FrmView)
					{
						FicheAffichage = mdiChildren;
						sortie = true;
						break;
					}
				}
				if (!sortie)
				{
					FrmView m_frmImage = new FrmView();
					m_frmImage.TopMost = true;
					m_frmImage.ShowD(base.Width - m_frmImage.Width - 50, 50);
				}
				else
				{
					FicheAffichage.Close();
					FicheAffichage.Dispose();
				}
			}
			catch (Exception ex)
			{
			}
		}

		private void radioSpectroC_Click(object sender, System.EventArgs e)
		{
		}

		private void cmdSpectroREGLAGE1_Click(object sender, System.EventArgs e)
		{
			// The dialog is refused while ToolStripSTOP is visible.
			if (!this.ToolStripSTOP.Visible)
			{
				FrmSpectro fenetre = new FrmSpectro();
				fenetre.ShowDialog();
			}
		}

		private void cmdSpectroREGLAGE2_Click(object sender, System.EventArgs e)
		{
			if (!this.ToolStripSTOP.Visible)
			{
				FrmSpectroMini fenetre = new FrmSpectroMini();
				fenetre.ShowDialog();
			}
		}

		/// <summary>
		/// Only sets a flag; timer3 opens the dialog on a later tick, once ACQUI_FINI is true.
		/// </summary>
		private void cmdSpectroLO2_Click(object sender, System.EventArgs e)
		{
			if (this.radioSpectroM.Checked)
			{
				this._SPECTRE_CHOIX2 = true;
			}
		}

		private void cmdSpectroLO1_Click(object sender, System.EventArgs e)
		{
			if (this.radioSpectroC.Checked)
			{
				this._SPECTRE_CHOIX1 = true;
			}
		}

		/// <summary>
		/// F5 runs only while the Run button is visible. F12 adds an "INDEX" object of type 3 to
		/// every graph only while Run is hidden. Both keys are consumed even when nothing happens;
		/// all other keys go to the base class.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			switch (keyData)
			{
			case Keys.F5:
				if (this.ToolStripRun.Visible)
				{
					this.ToolStripRUN_Click(null, null);
				}
				break;
			case Keys.F12:
				if (!this.ToolStripRun.Visible)
				{
					foreach (object FicheAffichage in this.MdiChildren)
					{
						if (FicheAffichage is FrmGraphPlus)
						{
							(FicheAffichage as FrmGraphPlus).AddObjet(3, "INDEX");
						}
					}
				}
				break;
			default:
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}

		/// <summary>
		/// Opens FrmCAPTEURS only if no instance is already open.
		/// </summary>
		private void ContentsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			bool sortie = false;
			foreach (Form formAffichage in System.Windows.Forms.Application.OpenForms)
			{
				if (formAffichage is FrmCAPTEURS)
				{
					sortie = true;
					break;
				}
			}
			if (!sortie)
			{
				FrmCAPTEURS frmCapteur = new FrmCAPTEURS();
				frmCapteur.Show();
			}
		}

		private void sytemeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			frmConfig frm = new frmConfig();
			frm.ShowDialog();
			// After the dialog closes, visibility of the toolbar and panels is re-applied from the
			// settings it may have changed, then the data is processed again.
			this.toolStripOutils.Visible = gData._Config_Logiciel._Config_Outils == 1;
			this.barreDoutilsToolStripMenuItem.Checked = gData._Config_Logiciel._Config_Outils == 1;
			this.grpAcquiNormal.Visible = gData._Config_Logiciel._Config_SVT == 0;
			this.grpSVT.Visible = gData._Config_Logiciel._Config_SVT == 1;
			this.GrpGene.Visible = gData._Config_Logiciel._Config_G0 == 1;
			this.ResizeForms();
			gData.TraitementDonnees(-1);
		}

		private void réseauToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			// The server or the client dialog is chosen by role; ConfigReseau runs after either
			// one.
			if (gData.m_ComReseau.RESEAU_SERVEUR)
			{
				frmConfigReseau frm = new frmConfigReseau();
				frm.ShowDialog();
				this.ConfigReseau();
			}
			else
			{
				frmConfigReseauCLI frmClient = new frmConfigReseauCLI();
				frmClient.ShowDialog();
				this.ConfigReseau();
			}
		}

		private void ConfigUnitCmb_TextUpdate(object sender, System.EventArgs e)
		{
			gData.m_TextConfigUnitCmb = this.ConfigUnitCmb.Text;
		}

		private void toolStripSplitButton1_ButtonClick(object sender, System.EventArgs e)
		{
		}

		private void toolStripSplitButton2_ButtonClick(object sender, System.EventArgs e)
		{
			gData.m_ComReseau.Request_Cheksum(this.m_ServeurUDP, ClsNetwork.eCmdReseau.chkOutils);
			// Only a client starts TimerNetwork after the checksum request.
			if (!gData.m_ComReseau.RESEAU_SERVEUR) this.TimerNetwork.Start();
		}

		private void toolStripButton5_Click(object sender, System.EventArgs e)
		{
			// Any nonzero value becomes 0 and 0 becomes 1.
			gData._Config_Logiciel._config_Stats = (gData._Config_Logiciel._config_Stats > 0) ? (byte)0 : (byte)1;
			this.ResizeForms();
		}

		/// <summary>
		/// Values are shown only when the selected index is valid and the statistics panel is
		/// visible; frequency goes through CalculFreqEnHz rather than MiseEnForme. Otherwise only
		/// min, max, mean and RMS are reset to "---", and frequency and offset keep their old text.
		/// </summary>
		private void RefreshStatistiques()
		{
			int sigAffiche = this.cmbStatsSignaux.SelectedIndex;
			if (sigAffiche >= 0 && this.grpStats.Visible && sigAffiche < ClsVariables.Courbes.Signal.Count)
			{
				try
				{
					this.txtStatsMin.Text = gData.MiseEnForme((float)ClsVariables.Courbes.Signal[sigAffiche].Statistiques.ValMin, ClsVariables.Courbes.Signal[sigAffiche]);
					this.txtStatsMax.Text = gData.MiseEnForme((float)ClsVariables.Courbes.Signal[sigAffiche].Statistiques.ValMax, ClsVariables.Courbes.Signal[sigAffiche]);
					this.txtStatsMoy.Text = gData.MiseEnForme((float)ClsVariables.Courbes.Signal[sigAffiche].Statistiques.ValMoyenne, ClsVariables.Courbes.Signal[sigAffiche]);
					this.txtStatsEff.Text = gData.MiseEnForme((float)ClsVariables.Courbes.Signal[sigAffiche].Statistiques.ValEfficace, ClsVariables.Courbes.Signal[sigAffiche]);
					this.txtStatFreq.Text = gData.CalculFreqEnHz((float)ClsVariables.Courbes.Signal[sigAffiche].Statistiques.ValFreq);
					this.txtStatOffset.Text = gData.MiseEnForme((float)ClsVariables.Courbes.Signal[sigAffiche].Statistiques.ValOffset, ClsVariables.Courbes.Signal[sigAffiche]);
				}
				catch (Exception ex)
				{
				}
			}
			else
			{
				this.txtStatsMin.Text = "---";
				this.txtStatsMax.Text = "---";
				this.txtStatsMoy.Text = "---";
				this.txtStatsEff.Text = "---";
			}
		}

		private void cmbStatsSignaux_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.RefreshStatistiques();
		}

		private void ConfigNbPointsTxt_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void TabletteMouseDown(object sender, MouseEventArgs e)
		{
			// Forwards the mouse event to gData.TabletteEvent together with btFOCUS.
			gData.TabletteEvent(sender, e, this.btFOCUS);
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components container, then lets the base form release the
			// rest.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
