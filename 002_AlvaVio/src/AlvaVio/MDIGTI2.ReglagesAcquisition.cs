/*
 * Drives the acquisition-settings side of the main MDI form. The mode and spectro radio handlers
 * collapse every option group and then expand the one that matches the checked button. In manual
 * mode and in spectro M, a virtual signal with serial 254 is made to exist in
 * ClsVariables.Courbes.Signal and is attached to each open FrmGraphPlus child. For the trigger,
 * AjusteDonneeTRIG rebuilds the ConfigSynch list and RangSynchro tells apart entries that share a
 * name. CalculSeuil then turns the ConfigScrollSeuil position into _SEUIL_TRIG and _VOIE_TRIG.
 * Timer1_Tick clamps the point count for each interface family and flags frequency problems
 * through errorProvider1. Signal holds struct copies, so each change is made on a local and
 * written back at the same index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Microsoft.Win32;
using NDde;
using NDde.Client;
using VisuControls;
using AlvaVio.Properties;
using VisuOutils;
using VisuControls.XPGroupBox;
using static AlvaVio.MDIGTI2;

namespace AlvaVio
{
	public partial class MDIGTI2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by the four mode radio buttons, which it tells apart by comparing sender. With a
		/// null sender it skips the unchecking and rebuilds the layout from the current Checked
		/// states alone. The groups are hidden first and shown again at the end, so height and
		/// collapse changes happen while they are hidden.
		/// </summary>
		private void RadioModeTemporelClick(object sender, EventArgs e)
		{
			GrpTemporel.Visible = false;
			GrpPasPas.Visible = false;
			GrpManuel.Visible = false;
			grpTemporelLong.Visible = false;
			if (sender != null)
			{
				// The clicked button's siblings are unchecked by hand, which keeps the four modes
				// exclusive; chkSUPER is shown only for the temporal mode.
				if (sender == RadioModeTemporel)
				{
					chkSUPER.Visible = true;
					RadioModePaPas.Checked = false;
					RadioModeManuel.Checked = false;
					RadioModeTemporelLong.Checked = false;
				}
				else if (sender == RadioModePaPas)
				{
					chkSUPER.Visible = false;
					RadioModeTemporel.Checked = false;
					RadioModeManuel.Checked = false;
					RadioModeTemporelLong.Checked = false;
				}
				else if (sender == RadioModeManuel)
				{
					chkSUPER.Visible = false;
					RadioModePaPas.Checked = false;
					RadioModeTemporel.Checked = false;
					RadioModeTemporelLong.Checked = false;
				}
				else if (sender == RadioModeTemporelLong)
				{
					chkSUPER.Visible = false;
					RadioModePaPas.Checked = false;
					RadioModeManuel.Checked = false;
					RadioModeTemporel.Checked = false;
				}
			}
			// Saved heights are restored before the collapse states are set. The mode that is
			// checked is the only group left expanded.
			GrpTemporel.Height = SaveGroupes.HeightGrpTemporel;
			GrpPasPas.Height = SaveGroupes.HeightGrpPasPas;
			GrpManuel.Height = SaveGroupes.HeightGrpManuel;
			grpTemporelLong.Height = SaveGroupes.HeightGrpTemporelLong;
			// If no mode is checked, none of the branches below runs: every group stays collapsed
			// and toolStripRELAXE keeps its previous visibility.
			GrpTemporel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
			GrpPasPas.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
			GrpManuel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
			grpTemporelLong.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
			if (RadioModeTemporel.Checked)
			{
				grpTemporelLong.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpPasPas.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpManuel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpTemporel.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				toolStripRELAXE.Visible = true;
			}
			else if (RadioModePaPas.Checked)
			{
				grpTemporelLong.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpTemporel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpManuel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpPasPas.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				toolStripRELAXE.Visible = false;
			}
			else if (RadioModeManuel.Checked)
			{
				grpTemporelLong.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpTemporel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpPasPas.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpManuel.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				toolStripRELAXE.Visible = false;
			}
			else if (RadioModeTemporelLong.Checked)
			{
				GrpTemporel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpPasPas.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				GrpManuel.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
				grpTemporelLong.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				toolStripRELAXE.Visible = false;
			}
			GrpTemporel.Visible = true;
			GrpPasPas.Visible = true;
			GrpManuel.Visible = true;
			grpTemporelLong.Visible = true;
			// TestAcquisitionModeManuel does nothing unless manual mode is checked, so it can be
			// called for every mode; ResizeForms runs last, after the groups are visible again.
			TestAcquisitionModeManuel();
			ResizeForms();
		}

		/// <summary>
		/// Unlike the mode handler, heights and collapse states are reset before the sender check.
		/// The second pass reads only Checked, so the layout is also rebuilt when sender is null.
		/// </summary>
		private void radioSpectroALL_Click(object sender, EventArgs e)
		{
			GrpSpectroC.Visible = false;
			GrpSpectroM.Visible = false;
			GrpSpectroS.Visible = false;
			GrpSpectroC.Height = SaveGroupes.HeightGrpSpectroC;
			GrpSpectroM.Height = SaveGroupes.HeightGrpSpectroM;
			GrpSpectroS.Height = SaveGroupes.HeightGrpSpectroS;
			GrpSpectroC.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
			GrpSpectroM.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
			GrpSpectroS.IsCollapse = XPGroupBox.GroupBoxState.Collapsed;
			if (sender != null)
			{
				if (sender == radioSpectroC)
				{
					radioSpectroM.Checked = false;
					radioSpectroS.Checked = false;
					GrpSpectroC.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				}
				else if (sender == radioSpectroM)
				{
					radioSpectroC.Checked = false;
					radioSpectroS.Checked = false;
					GrpSpectroM.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				}
				else if (sender == radioSpectroS)
				{
					radioSpectroM.Checked = false;
					radioSpectroC.Checked = false;
					GrpSpectroS.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				}
			}
			// Spectro C and M force the multimeter checkbox on and clear and hide chkSUPER.
			// Spectro S disables the multimeter and shows chkSUPER without changing whether it is
			// checked.
			if (radioSpectroC.Checked)
			{
				radioSpectroM.Checked = false;
				radioSpectroS.Checked = false;
				GrpSpectroC.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				toolStripRELAXE.Visible = false;
				chkMultimetre.Checked = true;
				chkMultimetre.Enabled = true;
				chkSUPER.Checked = false;
				chkSUPER.Visible = false;
			}
			else if (radioSpectroM.Checked)
			{
				radioSpectroC.Checked = false;
				radioSpectroS.Checked = false;
				GrpSpectroM.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				toolStripRELAXE.Visible = false;
				chkMultimetre.Checked = true;
				chkMultimetre.Enabled = true;
				chkSUPER.Checked = false;
				chkSUPER.Visible = false;
			}
			else if (radioSpectroS.Checked)
			{
				radioSpectroM.Checked = false;
				radioSpectroC.Checked = false;
				GrpSpectroS.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
				toolStripRELAXE.Visible = true;
				chkMultimetre.Checked = false;
				chkMultimetre.Enabled = false;
				chkSUPER.Visible = true;
			}
			TestAcquisitionModeManuelSpectro();
			ResizeForms();
		}

		private void button7_Click(object sender, EventArgs e)
		{
			// With a 0..4096 full scale, 2048 puts the threshold in the middle of the calibre:
			// 2048*(cMAX-cMIN)/4096+cMIN. With the 2048-wide scale it sits at cMIN.
			ConfigScrollSeuil.Value = 2048;
			CalculSeuil();
		}

		/// <summary>
		/// Runs only for spectro M. IsPresent gives a negative index when no signal with serial 254
		/// exists; the signal is then built from the spectro text boxes, with a fixed 0..10 voltage
		/// span.
		/// </summary>
		private void TestAcquisitionModeManuelSpectro()
		{
			if (radioSpectroM.Checked)
			{
				int index = ClsVariables.Courbes.IsPresent(254);
				ClBD._AFFICHE_SIGNAL_N signal;
				signal = default(ClBD._AFFICHE_SIGNAL_N);
				if (index < 0)
				{
					signal.Initialize();
					signal.Info.NomSignal = txtSpectroNomCapteur.Text;
					signal.Info.NomSignalComplet = txtSpectroNomCapteur.Text;
					// The palette is indexed by the current signal count, and starts again after its
					// last colour.
					signal.Graph.Couleur = gData.TabColor[ClsVariables.Courbes.Signal.Count % gData.TabColor.Length];
					signal.Math.TensionMIN = 0f;
					signal.Math.TensionMAX = 10f;
					// float.TryParse leaves 0 when these boxes do not hold a number in the current
					// culture.
					float.TryParse(txtSaisieSpectroMin.Text, out signal.Math.CalibreMoins);
					float.TryParse(txtSaisieSpectroMax.Text, out signal.Math.CalibrePlus);
					signal.Info.Unite = txtSaisieSpectroUnite.Text;
					signal.Virtuel.strUnite = txtSaisieSpectroUnite.Text;
					// The new entry is read back from the last slot of Signal, so AddVirtuelle is
					// expected to append it at the end.
					ClsVariables.Courbes.AddVirtuelle(254, 254, signal, 0);
					signal = ClsVariables.Courbes.Signal[ClsVariables.Courbes.Signal.Count - 1];
					// AjouteFicheDansGraph takes the signal by ref and updates the local copy once
					// for each open graph window; the copy is stored back afterwards.
					foreach (Form mdiChild in this.MdiChildren)
					{
						if (mdiChild is FrmGraphPlus)
						{
							gData.AjouteFicheDansGraph(ref signal, (mdiChild as FrmGraphPlus).NumFiche, "S", "x");
						}
					}
					ClsVariables.Courbes.Signal[ClsVariables.Courbes.Signal.Count - 1] = signal;
					MiseAjourListeSignal(use_now: true);
				}
				else
				{
					// For an existing 254 signal, only the graph attachment is redone: its name,
					// calibres and unit are not refreshed from the text boxes here.
					signal = ClsVariables.Courbes.Signal[index];
					foreach (Form child in this.MdiChildren)
					{
						if (child is FrmGraphPlus)
						{
							gData.AjouteFicheDansGraph(ref signal, (child as FrmGraphPlus).NumFiche, "S", "x");
						}
					}
					ClsVariables.Courbes.Signal[index] = signal;
				}
			}
		}

		/// <summary>
		/// Same steps as the spectro version but with the manual-entry text boxes. Both use serial
		/// 254, so whichever mode creates the signal first gives it its name and calibres, and the
		/// other reuses it.
		/// </summary>
		private void TestAcquisitionModeManuel()
		{
			if (RadioModeManuel.Checked)
			{
				int index = ClsVariables.Courbes.IsPresent(254);
				ClBD._AFFICHE_SIGNAL_N signal;
				signal = default(ClBD._AFFICHE_SIGNAL_N);
				if (index < 0)
				{
					signal.Initialize();
					signal.Info.NomSignal = txtSaisieClavierNom.Text;
					signal.Info.NomSignalComplet = txtSaisieClavierNom.Text;
					signal.Graph.Couleur = gData.TabColor[ClsVariables.Courbes.Signal.Count % gData.TabColor.Length];
					signal.Math.TensionMIN = 0f;
					signal.Math.TensionMAX = 10f;
					float.TryParse(txtSaisieClavierMin.Text, out signal.Math.CalibreMoins);
					float.TryParse(txtSaisieClavierMx.Text, out signal.Math.CalibrePlus);
					signal.Info.Unite = txtSaisieClavierUnite.Text;
					signal.Virtuel.strUnite = txtSaisieClavierUnite.Text;
					ClsVariables.Courbes.AddVirtuelle(254, 254, signal, 0);
					signal = ClsVariables.Courbes.Signal[ClsVariables.Courbes.Signal.Count - 1];
					foreach (Form mdiChild in this.MdiChildren)
					{
						if (mdiChild is FrmGraphPlus)
						{
							gData.AjouteFicheDansGraph(ref signal, (mdiChild as FrmGraphPlus).NumFiche, "S", "x");
						}
					}
					ClsVariables.Courbes.Signal[ClsVariables.Courbes.Signal.Count - 1] = signal;
					MiseAjourListeSignal(use_now: true);
				}
				else
				{
					signal = ClsVariables.Courbes.Signal[index];
					foreach (Form child in this.MdiChildren)
					{
						if (child is FrmGraphPlus)
						{
							gData.AjouteFicheDansGraph(ref signal, (child as FrmGraphPlus).NumFiche, "S", "x");
						}
					}
					ClsVariables.Courbes.Signal[index] = signal;
				}
			}
		}

		/// <summary>
		/// Rebuilds the ConfigSynch trigger list. "Sans" is always at index 0, so an indexSelection
		/// left at 0 falls back to "Sans". Signal entries are numbered from 1 through nbVoies, and
		/// the EF inputs follow at nbVoies+1 to nbVoies+4.
		/// </summary>
		private void AjusteDonneeTRIG()
		{
			lock (this)
			{
				string voieCourante = ConfigSynch.Text;
				// rang de l'entrée choisie parmi celles du même nom, gardé à la reconstruction
				int rang = RangSynchro();
				short nbVoies = 0;
				short indexSelection = 0;
				List<string> list = new List<string>();
				list.Add("Sans");
				byte typeVoies = 0;
				// typeVoies is 0 when there are no signals, 1 if any signal has a serial of 240 or
				// more, and 2 otherwise. With 0, only "Sans" is offered.
				if (Orphys.IsGTI2())
				{
					if (ClsVariables.Courbes.Signal.Count > 0)
					{
						typeVoies = 2;
						for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
						{
							if (ClsVariables.Courbes.Signal[i].Numserie >= 240)
							{
								typeVoies = 1;
								break;
							}
						}
					}
					if (typeVoies == 2)
					{
						for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
						{
							// Example: two signals with serials 230 and 235 give Sans, the two
							// names, then EF0 to EF3; a saved "EF1 - [prise H]" selects 2+2 = 4.
							if (ClsVariables.Courbes.Signal[i].Numserie > 228 && ClsVariables.Courbes.Signal[i].Numserie < 240)
							{
								nbVoies++;
								list.Add(ClsVariables.Courbes.Signal[i].Info.NomSignal);
								// Names are compared case-insensitively, and without a rank, so
								// when names repeat the last matching signal is selected.
								if (voieCourante.ToUpper() == ClsVariables.Courbes.Signal[i].Info.NomSignal.ToUpper())
								{
									indexSelection = nbVoies;
								}
							}
						}
						list.Add("EF0 - [prise G]");
						// EF entries match only on exact, case-sensitive text.
						if (voieCourante == "EF0 - [prise G]")
						{
							indexSelection = (short)(nbVoies + 1);
						}
						list.Add("EF1 - [prise H]");
						if (voieCourante == "EF1 - [prise H]")
						{
							indexSelection = (short)(nbVoies + 2);
						}
						list.Add("EF2 - [prise I]");
						if (voieCourante == "EF2 - [prise I]")
						{
							indexSelection = (short)(nbVoies + 3);
						}
						list.Add("EF3 - [prise J]");
						if (voieCourante == "EF3 - [prise J]")
						{
							indexSelection = (short)(nbVoies + 4);
						}
					}
					else if (typeVoies == 1)
					{
						// When any signal has a serial of 240 or more, only those signals are
						// listed and no EF entries are added.
						for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
						{
							if (ClsVariables.Courbes.Signal[i].Numserie >= 240)
							{
								nbVoies++;
								list.Add(ClsVariables.Courbes.Signal[i].Info.NomSignal);
								if (voieCourante.ToUpper() == ClsVariables.Courbes.Signal[i].Info.NomSignal.ToUpper())
								{
									indexSelection = nbVoies;
								}
							}
						}
					}
				}
				else if (Orphys.IsECAPTOO())
				{
					// For ECAPTOO, the two EF entries are offered only with exactly one interface;
					// otherwise the list holds "Sans" alone, and no signals are listed.
					if (InterfaceCAPTO2ALL.m_NB_INTERFACES == 1)
					{
						list.Add("EF0");
						if (voieCourante == "EF0")
						{
							indexSelection = (short)(nbVoies + 1);
						}
						list.Add("EF1");
						if (voieCourante == "EF1")
						{
							indexSelection = (short)(nbVoies + 2);
						}
					}
				}
				else if (Orphys.IsMORPHY())
				{
					// For MORPHY, only the four EF inputs are listed, no signals.
					list.Add("EF0 - [prise C1]");
					if (voieCourante == "EF0 - [prise C1]")
					{
						indexSelection = (short)(nbVoies + 1);
					}
					list.Add("EF1 - [prise C2]");
					if (voieCourante == "EF1 - [prise C2]")
					{
						indexSelection = (short)(nbVoies + 2);
					}
					list.Add("EF2 - [prise C3]");
					if (voieCourante == "EF2 - [prise C3]")
					{
						indexSelection = (short)(nbVoies + 3);
					}
					list.Add("EF3 - [prise C4]");
					if (voieCourante == "EF3 - [prise C4]")
					{
						indexSelection = (short)(nbVoies + 4);
					}
				}
				else
				{
					for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
					{
						// Skips serials below 232, the 254 virtual signal and serials of 5000 or
						// more. The list uses NomSignalComplet here, not NomSignal.
						if (ClsVariables.Courbes.Signal[i].Numserie < 232 || ClsVariables.Courbes.Signal[i].Numserie == 254 || ClsVariables.Courbes.Signal[i].Numserie >= 5000)
						{
							continue;
						}
						nbVoies++;
						string nomVoie = ClsVariables.Courbes.Signal[i].Info.NomSignalComplet;
						list.Add(nomVoie);
						// rang is decremented only when the name matches, so the rang-th match
						// (counting from 0) wins. Example: two "U" entries with the second one
						// selected give rang 1; the first match tests 1==0 and drops rang to 0,
						// the second tests 0==0 and is selected.
						if (voieCourante.ToUpper() == ClsVariables.Courbes.Signal[i].Info.NomSignalComplet.ToUpper() && rang-- == 0)
						{
							indexSelection = nbVoies;
						}
					}
					list.Add("EF0 - [prise C1]");
					if (voieCourante == "EF0 - [prise C1]")
					{
						indexSelection = (short)(nbVoies + 1);
					}
					list.Add("EF1 - [prise C2]");
					if (voieCourante == "EF1 - [prise C2]")
					{
						indexSelection = (short)(nbVoies + 2);
					}
					list.Add("EF2 - [prise C3]");
					if (voieCourante == "EF2 - [prise C3]")
					{
						indexSelection = (short)(nbVoies + 3);
					}
					list.Add("EF3 - [prise C4]");
					if (voieCourante == "EF3 - [prise C4]")
					{
						indexSelection = (short)(nbVoies + 4);
					}
				}
				// The rank was read from the old items before they are cleared here.
				ConfigSynch.Items.Clear();
				ConfigSynch.Items.AddRange(list.ToArray());
				ConfigSynch.SelectedIndex = indexSelection;
			}
		}

		/// <summary>
		/// Rang de l'entrée choisie dans ConfigSynch parmi les entrées qui portent le même nom
		/// (deux voltmètres) : 0 pour la première.
		/// </summary>
		private int RangSynchro()
		{
			int rang = 0;
			// Starting at 1 skips "Sans". The loop counts only entries before the current one, so
			// a SelectedIndex of -1 or 0 gives rank 0.
			for (int j = 1; j < ConfigSynch.SelectedIndex; j++)
				if (ConfigSynch.Items[j].ToString().ToUpper() == ConfigSynch.Text.ToUpper()) rang++;
			return rang;
		}

		private void CalculSeuil()
		{
			string voie = ConfigSynch.Text.ToUpper();
			// With "Sans", the group is hidden and shrunk and the method returns early;
			// _SEUIL_TRIG and _VOIE_TRIG keep their previous values.
			if (voie == "SANS")
			{
				GrpSynch.Enabled = false;
				GrpSynch.Visible = false;
				GrpSynch.Height = 25;
				return;
			}
			GrpSynch.Enabled = true;
			GrpSynch.Height = 107;
			GrpSynch.Visible = true;
			short indexSignal = 0;
			// Takes the first signal whose full name appears in the channel text, compared
			// case-insensitively. The EF entries match no signal and end up in the "Synchro Front"
			// branch.
			// un nom répété dans la liste (deux voltmètres) : la n-ième entrée est le n-ième signal de ce nom
			int rang = RangSynchro();
			int repetitions = rang;
			while (indexSignal < ClsVariables.Courbes.Signal.Count)
			{
				if (voie.Contains(ClsVariables.Courbes.Signal[indexSignal].Info.NomSignalComplet.ToUpper()) && rang-- == 0)
				{
					break;
				}
				indexSignal++;
			}
			if (indexSignal < ClsVariables.Courbes.Signal.Count)
			{
				ConfigScrollSeuil.Enabled = true;
				// Signals with a negative TensionMIN, and any OrphyLAB, use the whole 0..4096
				// range. Other signals get only the upper half, so the scale becomes 2048.
				float pleineEchelle = 4096f;
				if (ClsVariables.Courbes.Signal[indexSignal].Math.TensionMIN < 0f)
				{
					ConfigScrollSeuil.Minimum = 0;
				}
				else if (Orphys.IsOrphyLAB())
				{
					ConfigScrollSeuil.Minimum = 0;
				}
				else
				{
					// Value is moved before Minimum is raised, so it already lies inside the new
					// 2048..4096 range.
					if (ConfigScrollSeuil.Value < 2048)
					{
						ConfigScrollSeuil.Value = 3072;
					}
					ConfigScrollSeuil.Minimum = 2048;
					pleineEchelle = 2048f;
				}
				float cMIN = 0f;
				float cMAX = 0f;
				gData.CalculCalibreMaxMin(indexSignal, ref cMIN, ref cMAX);
				// Example with the 2048 scale: Value 3072 on a 0..10 calibre gives
				// (3072-2048)*10/2048+0 = 5. With the full scale and -10..10: 3072*20/4096-10 = 5.
				float seuil = ConfigScrollSeuil.Value - (4096f - pleineEchelle);
				seuil *= cMAX - cMIN;
				seuil /= pleineEchelle;
				seuil += cMIN;
				seuil = (float)Math.Round(seuil, 1);
				_SEUIL_TRIG = seuil;
				// nom répété : le nom court du signal (C2), que TraitementTRIG cherche d'abord
				_VOIE_TRIG = (repetitions > 0 ? ClsVariables.Courbes.Signal[indexSignal].Info.NomSignal : ConfigSynch.Text).ToUpper();
				string unite = "";
				// Unite2 is used when the signal has a non-zero Calibre, and Unite otherwise.
				unite = ((ClsVariables.Courbes.Signal[indexSignal].Info.Calibre != 0) ? ClsVariables.Courbes.Signal[indexSignal].Info.Unite2 : ClsVariables.Courbes.Signal[indexSignal].Info.Unite);
				// Because of the earlier rounding, a value between 0 and 1 is a multiple of 0.1
				// and is shown in thousandths: 0.3 appears as 300 with an "m" before the unit.
				if (Math.Abs(seuil) >= 1f)
				{
					ConfigTxtInfoSeuil.Text = seuil + " " + unite;
				}
				else if (Math.Abs(seuil) == 0f)
				{
					ConfigTxtInfoSeuil.Text = seuil + " " + unite;
				}
				else
				{
					seuil *= 1000f;
					ConfigTxtInfoSeuil.Text = seuil + " m" + unite;
				}
			}
			else
			{
				// No signal matched, as with the EF entries: the scroll is disabled and the
				// previous threshold and trigger channel stay in place.
				ConfigTxtInfoSeuil.Text = "Synchro Front";
				ConfigScrollSeuil.Enabled = false;
			}
		}

		/// <summary>
		/// Acts only in temporal mode, and only when the point count parses to a non-zero value.
		/// Timer1 is stopped for the body and restarted at the end.
		/// </summary>
		private void Timer1_Tick(object sender, EventArgs e)
		{
			int nbPoints = 0;
			if (!RadioModeTemporel.Checked)
			{
				return;
			}
			int.TryParse(ConfigNbPointsTxt.Text, out nbPoints);
			if (nbPoints != 0)
			{
				Timer1.Enabled = false;
				bool erreur = false;
				MODE_MULTI = true;
				float duree = gData.CalculTempsEnSeconde(Default.ConfigUnitCmb.Text);
				// Frequency is points divided by the duration in seconds: 1000 points over 0.5 s
				// give 2000 Hz.
				float frequence = float.Parse(ConfigNbPointsTxt.Text) / duree;
				if (!string.IsNullOrEmpty(ConfigNbPointsTxt.Text))
				{
					if (Orphys.IsGTI2())
					{
						// With fast channels the count is capped at 15999, otherwise at 59999.
						// Slow channels then share a 60000 budget: 3 slow channels give a cap of
						// 20000, and the frequency is recomputed from the clamped text.
						if (ClsVariables.Courbes.LenRapideGTI2 > 0)
						{
							if (int.Parse(ConfigNbPointsTxt.Text) >= 16000)
							{
								ConfigNbPointsTxt.Text = "15999";
							}
						}
						else if (int.Parse(ConfigNbPointsTxt.Text) >= 60000)
						{
							ConfigNbPointsTxt.Text = "59999";
						}
						try
						{
							nbPoints = int.Parse(ConfigNbPointsTxt.Text);
							int maxPoints = 60000;
							if (ClsVariables.Courbes.LenLentGTI2 > 0)
							{
								maxPoints = 60000 / ClsVariables.Courbes.LenLentGTI2;
							}
							if (nbPoints > maxPoints)
							{
								nbPoints = maxPoints;
							}
							ConfigNbPointsTxt.Text = nbPoints.ToString();
							duree = gData.CalculTempsEnSeconde(Default.ConfigUnitCmb.Text);
							frequence = float.Parse(ConfigNbPointsTxt.Text) / duree;
							// Only the first failing check sets an error: mixed slow and fast
							// channels with PRETRIG, then a sample period above 2 ms (below 500
							// Hz) with PRETRIG, then slow-only capture above 4000 points with the
							// trigger group enabled.
							if (ClsVariables.Courbes.LenLentGTI2 > 0 && ClsVariables.Courbes.LenRapideGTI2 > 0 && chkPRETRIG.Checked)
							{
								errorProvider1.SetError(chkPRETRIG, "PRETRIG interdit en mode Mixte !!! \n Resultats imprévisibles");
								erreur = true;
							}
							else if (1f / frequence > 0.002 && chkPRETRIG.Checked)
							{
								errorProvider1.SetError(chkPRETRIG, "Fréquence d'acquisition trop basse ! \r Les données risquent d'être corrompues dans ce mode.");
								erreur = true;
							}
							else if (ClsVariables.Courbes.LenLentGTI2 > 0 && ClsVariables.Courbes.LenRapideGTI2 == 0 && nbPoints > 4000 && GrpSynch.Enabled)
							{
								errorProvider1.SetError(ConfigNbPointsTxt, "Nombre de points trop important ! \r L'acquisition risque de ne pas fonctionner.");
								erreur = true;
							}
							// Example: 3 slow channels give a cap of 20000, and 12000 points
							// exceed half of it, so _PermetPoursuiteAcqui becomes false.
							if (ClsVariables.Courbes.LenRapideGTI2 > 0 && nbPoints > 8000)
							{
								_PermetPoursuiteAcqui = false;
							}
							else if (ClsVariables.Courbes.LenLentGTI2 > 0 && nbPoints > maxPoints / 2)
							{
								_PermetPoursuiteAcqui = false;
							}
							else
							{
								_PermetPoursuiteAcqui = true;
							}
						}
						catch
						{
							errorProvider1.SetError(ConfigUnitCmb, "Saisie Erronée !!!");
							erreur = true;
						}
						// errorProvider1 is cleared only when no check failed, so an error marker
						// set here stays until a clean tick.
						if (!erreur)
						{
							errorProvider1.Clear();
						}
					}
					else if (Orphys.IsOrphyLAB())
					{
						// With more than 4 normal channels the count is capped at 400, and forced
						// to 400 while the trigger is active. Otherwise points times channels must
						// stay at or below 7500: 3 channels and 3000 points give 9000, so the
						// count drops to 2500. The frequency was computed before these clamps and
						// is not recomputed.
						if (ClsVariables.Courbes.LenNormal > 4)
						{
							if (ConfigScrollSeuil.Enabled && GrpSynch.Enabled)
							{
								ConfigNbPointsTxt.Text = "400";
							}
							else if (int.Parse(ConfigNbPointsTxt.Text) > 400)
							{
								ConfigNbPointsTxt.Text = "400";
							}
						}
						else if (int.Parse(ConfigNbPointsTxt.Text) * ClsVariables.Courbes.LenNormal > 7500)
						{
							ConfigNbPointsTxt.Text = (7500 / ClsVariables.Courbes.LenNormal).ToString();
						}
						if (1f / frequence > 500000f && chkPRETRIG.Checked)
						{
							errorProvider1.SetError(chkPRETRIG, "Fréquence d'acquisition non gérée ! \r Les données risquent d'être corrompues (sous echantillonage).");
							erreur = true;
						}
						else if (InterfaceORPHYLAB.m_Secteur)
						{
							if (ctrlGenerateur1._TYPE_SIGNAL == (byte)CtrlGenerateurLong.eGene.SIN && frequence > 500000f)
							{
								erreur = true;
							}
							else if (ClsVariables.Courbes.LenNormal <= 2 && frequence <= 500001f && !chkPRETRIG.Checked && ctrlGenerateur1._TYPE_SIGNAL != (byte)CtrlGenerateurLong.eGene.SIN)
							{
								erreur = false;
							}
							else if (ClsVariables.Courbes.LenNormal <= 4 && frequence <= 500001f && ctrlGenerateur1._TYPE_SIGNAL == (byte)CtrlGenerateurLong.eGene.SIN)
							{
								erreur = false;
							}
							else if (frequence > 200000f)
							{
								erreur = true;
							}
						}
						else if (ctrlGenerateur1._TYPE_SIGNAL > (byte)CtrlGenerateurLong.eGene.SIN && frequence > 100000f)
						{
							erreur = true;
						}
						else if (frequence > 200000f)
						{
							erreur = true;
						}
						if (erreur)
						{
							errorProvider1.SetError(RadioModeTemporel, "Fréquence d'acquisition trop basse ! \r Les données risquent d'être corrompues dans ce mode.");
						}
						else
						{
							errorProvider1.Clear();
						}
					}
					else if (Orphys.IsMORPHY())
					{
						// Points times channels must stay at or below 29999: 4 channels cap the
						// count at 7499. Each channel needs at least 10 µs of period, so 4
						// channels allow up to 25 kHz.
						if (int.Parse(ConfigNbPointsTxt.Text) * ClsVariables.Courbes.LenNormal > 29999)
						{
							ConfigNbPointsTxt.Text = (29999 / ClsVariables.Courbes.LenNormal).ToString();
						}
						if (1f / frequence < 1E-05 * ClsVariables.Courbes.LenNormal)
						{
							errorProvider1.SetError(RadioModeTemporel, "Fréquence d'acquisition trop basse ! \r Les données risquent d'être corrompues dans ce mode.");
							erreur = true;
						}
						else
						{
							errorProvider1.Clear();
							erreur = false;
						}
					}
					else if (Orphys.IsECAPTOO())
					{
						if (int.Parse(ConfigNbPointsTxt.Text) * ClsVariables.Courbes.LenNormal > 29999)
						{
							ConfigNbPointsTxt.Text = (29999 / ClsVariables.Courbes.LenNormal).ToString();
						}
						if (1f / frequence < 1E-05 * ClsVariables.Courbes.LenNormal)
						{
							errorProvider1.SetError(RadioModeTemporel, "Fréquence d'acquisition trop basse ! \r Les données risquent d'être corrompues dans ce mode.");
							erreur = true;
						}
						else if (InterfaceCAPTO2ALL.m_NB_INTERFACES > 1 && 1f / frequence < 0.1 * (InterfaceCAPTO2ALL.m_NB_INTERFACES - 1))
						{
							errorProvider1.SetError(RadioModeTemporel, "Fréquence d'acquisition trop basse ! \r Les données risquent d'être corrompues dans ce mode.");
							erreur = true;
						}
						else
						{
							errorProvider1.Clear();
							erreur = false;
						}
					}
				}
				// Runs for every interface; the comparison with "Sans" is case-sensitive.
				if (ConfigSynch.Text == "Sans")
				{
					GrpSynch.Enabled = false;
				}
				else
				{
					GrpSynch.Enabled = true;
				}
				// Only OrphyLAB errors disable the run buttons; on the other interfaces an error
				// only shows its marker.
				if (erreur && Orphys.IsOrphyLAB())
				{
					toolStripRELAXE.Enabled = false;
					ToolStripRun.Enabled = false;
				}
				else
				{
					toolStripRELAXE.Enabled = true;
					ToolStripRun.Enabled = true;
				}
				RefreshStatistiques();
				Timer1.Enabled = true;
			}
		}

		private void BtMiseAZero_Click(object sender, EventArgs e)
		{
			// Answering No leaves everything untouched.
			if (MessageBox.Show("Etes vous sur de vouloir effacer cette acquisition ?", "Effacement", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
			{
				// Superposition_Efface runs once for each signal, and never when the list is
				// empty.
				gData.Superposition_Efface();
				// Each signal's tables and counters are emptied on a local copy, which is then
				// written back at its index.
				ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[i];
				signal.m_ActuTab.Clear();
				signal.m_InitTab.Clear();
				signal.NbDipsoData = 0;
				signal.NbMaxData = 0;
				signal.NbData = 0;
				ClsVariables.Courbes.Signal[i] = signal;
			}
			BtMiseAZero.Image = Resources.PoubelleVide;
			BarretxtNbpts.Text = "0 Points";
			// A failure to delete the video file is silently ignored.
			try
			{
				File.Delete(gData.strPATH_VIDEO);
			}
			catch
			{
			}
			// The network checksum is reset to its default value along with the data.
			gData.m_ComReseau.m_Cheksum = default(ClsNetwork._STR_CheckData);
		}

		private void BtMinimize_Click(object sender, EventArgs e)
		{
			StatusStrip1.Width = 20;
		}

		private void button8_Click(object sender, EventArgs e)
		{
			// VOLET1 holds the panel state (1 open, 0 closed) and is flipped on each click. The
			// button is docked at the strip's right edge: 235 - 3 - button width.
			if (gData._Config_Logiciel.VOLET1 == 1)
			{
				button8.Left = 3;
				StatusStrip1.Width = button8.Width + 6;
				button8.Image = Resources.ARW02RT;
				grpOutils1.Visible = false;
				tabCONFIG.Visible = false;
				gData._Config_Logiciel.VOLET1 = 0;
				MnuLabel1.Left = 1;
				MnuLabel1.Visible = true;
			}
			else
			{
				gData._Config_Logiciel.VOLET1 = 1;
				StatusStrip1.Width = 235;
				button8.Left = StatusStrip1.Width - 3 - button8.Width;
				button8.Image = Resources.ARW02LT;
				MnuLabel1.Left = 1;
				MnuLabel1.Visible = false;
				// Below LimitSizeTablette, opening the panel shows tabCONFIG and returns, so
				// grpOutils1 stays hidden.
				if (base.Height < LimitSizeTablette)
				{
					tabCONFIG.Visible = true;
					return;
				}
				grpOutils1.Visible = true;
			}
		}

		private void Control_TextChanged(object sender, EventArgs e)
		{
			// Only in tablet configuration does each text change push the manual entries into the
			// signal, as a key-up would.
			if (gData._Config_Logiciel.isTablette)
			{
				EventKeyUP_clavier(null, null);
			}
		}

		/// <summary>
		/// Both parameters are unused, which lets Control_TextChanged pass nulls. When no 254
		/// signal exists, nothing happens.
		/// </summary>
		private void EventKeyUP_clavier(object sender, KeyEventArgs e)
		{
			int index = ClsVariables.Courbes.IsPresent(254);
			ClBD._AFFICHE_SIGNAL_N signal;
			signal = default(ClBD._AFFICHE_SIGNAL_N);
			if (index >= 0)
			{
				signal = ClsVariables.Courbes.Signal[index];
				signal.Info.NomSignal = txtSaisieClavierNom.Text;
				signal.Info.NomSignalComplet = txtSaisieClavierNom.Text;
				float.TryParse(txtSaisieClavierMx.Text, out signal.Math.CalibrePlus);
				float.TryParse(txtSaisieClavierMin.Text, out signal.Math.CalibreMoins);
				signal.Info.Unite = txtSaisieClavierUnite.Text;
				signal.Virtuel.strUnite = txtSaisieClavierUnite.Text;
				ClsVariables.Courbes.Signal[index] = signal;
				MiseAjourListeSignal(use_now: true);
			}
		}

		private void sK_Preacq_ValueChanged(object sender, EventArgs e)
		{
			// The cast drops the fractional part before the percent sign is added.
			label11.Text = (int)sK_Preacq.Value + " %";
		}

		private void button9_Click(object sender, EventArgs e)
		{
			int resultat = 0;
			// Passes -1 to TraitementTRIG and discards the result it returns.
			gData.TraitementTRIG(-1, ref resultat);
		}

		private void toolOutils_Click(object sender, EventArgs e)
		{
			// Several buttons map to a code different from their suffix (toolOutils3 to 4,
			// toolOutils4 to 3, toolOutils13 to 17). A sender that is not listed leaves
			// CreateNewObjet unchanged.
			if (sender == toolOutils0)
			{
				gData.CreateNewObjet = 0;
			}
			else if (sender == toolOutils1)
			{
				gData.CreateNewObjet = 1;
			}
			else if (sender == toolOutils2)
			{
				gData.CreateNewObjet = 2;
			}
			else if (sender == toolOutils3)
			{
				gData.CreateNewObjet = 4;
			}
			else if (sender == toolOutils4)
			{
				gData.CreateNewObjet = 3;
			}
			else if (sender == toolOutils5)
			{
				gData.CreateNewObjet = 5;
			}
			else if (sender == toolOutils6)
			{
				gData.CreateNewObjet = 6;
			}
			else if (sender == toolOutils13)
			{
				gData.CreateNewObjet = 17;
			}
			else if (sender == toolOutils10)
			{
				gData.CreateNewObjet = 7;
			}
			else if (sender == toolOutils7)
			{
				gData.CreateNewObjet = 8;
			}
			else if (sender == toolOutils8)
			{
				gData.CreateNewObjet = 9;
			}
			else if (sender == toolOutils9)
			{
				gData.CreateNewObjet = 10;
			}
			else if (sender == toolOutils11)
			{
				gData.CreateNewObjet = 13;
			}
			else if (sender == toolOutils12)
			{
				gData.CreateNewObjet = 12;
			}
			else if (sender == toolOutilsM13)
			{
				gData.CreateNewObjet = 15;
			}
			else if (sender == toolOutilsM14)
			{
				gData.CreateNewObjet = 14;
			}
			else if (sender == toolOutilsM15)
			{
				gData.CreateNewObjet = 16;
			}
		}
	}
}
