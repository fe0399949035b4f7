/*
 * Drives the GTI2 start page: a timer tick rebuilds the socket labels, the analog input colours
 * and the per-signal meter rows from the shared curve set in ClsVariables.Courbes and the readings
 * in Orphys.MultiGTI2. When a socket's sensor index differs from the one recorded on the previous
 * tick, the matching curve is removed and the X-axis selection is shifted to match, so ActuDB15
 * and OldDB15 must persist between ticks. The button handlers stop the connection, save the
 * generator settings and then close or reopen the page, with CLOSE_FOR_ACQUI deciding whether
 * FormClosed ends the application. The generator control's before and after events size the
 * waveform and hand it to Orphys.GBFsys.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using VisuControls;

namespace AlvaVio
{
	public partial class FirstPageGTI2 : Form
	{
		/// <summary>
		/// Runs on each timer tick. It fills sockets G to J from the sensor table, colours the
		/// analog zones, drops curves whose socket changed sensor, then updates one meter row per
		/// signal and repaints the screen.
		/// </summary>
		private void RefreshControles()
		{
			// Declared once outside the row loop and reused for each signal's converted reading.
			float valeur = 0;
			int left = 0;
			// Hidden on every refresh; Timer1Tick shows it again only when the process has
			// finished.
			this.Label1.Visible = false;
			// In test mode slot 13 is overwritten before the lookup, so socket G uses that fixed
			// value rather than whatever was stored there.
			if (this.DEBUG_TEST)
			{
				Orphys.MultiGTI2[13] = 14;
			}
			// A negative index means no sensor entry was found. In that case, or when _Config_Reco
			// is 0, the socket falls back to its default label.
			short indexG = gData.ChercheIndexCapteur((short)Orphys.MultiGTI2[13], checked((byte)0));
			// ActuDB15 holds this tick's indices for sockets G to J. The loop further down
			// compares them with OldDB15 to detect a sensor change.
			this.ActuDB15[0] = indexG;
			if (indexG >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				this.ZoneGTI2_G.Text = ClsVariables.Courbes.CapteurDB15[(int)indexG].Nom;
				this.ZoneGTI2_G.Tag = ClsVariables.Courbes.CapteurDB15[(int)indexG].RECO;
				if (ClsVariables.Courbes.CapteurDB15[(int)indexG].Front == 2)
				{
					this.ZoneGTI2_G.Text += "\n\rutiliser seule";
				}
				left = 0;
				// Searches the loaded signals for one on address 232 whose RECO matches this
				// sensor. Finding one turns the zone green; if the loop runs to LenNormal without
				// a match, the zone goes grey.
				while (left < ClsVariables.Courbes.LenNormal)
				{
					if (ClsVariables.Courbes.Signal[left].Numserie == 232 && (int)ClsVariables.Courbes.Signal[left].Info.RECO == (int)ClsVariables.Courbes.CapteurDB15[(int)indexG].RECO)
					{
						this.ZoneGTI2_G.BackColor = Color.YellowGreen;
						break;
					}
					left++;
				}
				if (left >= ClsVariables.Courbes.LenNormal)
				{
					this.ZoneGTI2_G.BackColor = Color.Gainsboro;
				}
			}
			else
			{
				this.ZoneGTI2_G.Text = "Prise G";
				this.ZoneGTI2_G.Tag = 0;
				// With no recognised sensor, the zone is green only if a curve named "EAD0"
				// exists. IsPresent returns a negative value when no curve matches.
				this.ZoneGTI2_G.BackColor = ((ClsVariables.Courbes.IsPresent("EAD0") >= 0) ? Color.YellowGreen : Color.Silver);
			}
			// Socket H repeats the G logic with MultiGTI2 slot 14, ActuDB15[1], address 233 and
			// curve "EAD1".
			short indexH = gData.ChercheIndexCapteur((short)Orphys.MultiGTI2[14], checked((byte)0));
			this.ActuDB15[1] = indexH;
			if (indexH >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				this.ZoneGTI2_H.Text = ClsVariables.Courbes.CapteurDB15[(int)indexH].Nom;
				this.ZoneGTI2_H.Tag = ClsVariables.Courbes.CapteurDB15[(int)indexH].RECO;
				if (ClsVariables.Courbes.CapteurDB15[(int)indexH].Front == 2)
				{
					this.ZoneGTI2_H.Text += "\n\rutiliser seule";
				}
				left = 0;
				while (left < ClsVariables.Courbes.LenNormal)
				{
					if (ClsVariables.Courbes.Signal[left].Numserie == 233 && (int)ClsVariables.Courbes.Signal[left].Info.RECO == (int)ClsVariables.Courbes.CapteurDB15[(int)indexH].RECO)
					{
						this.ZoneGTI2_H.BackColor = Color.YellowGreen;
						break;
					}
					left++;
				}
				if (left >= ClsVariables.Courbes.LenNormal)
				{
					this.ZoneGTI2_H.BackColor = Color.Gainsboro;
				}
			}
			else
			{
				this.ZoneGTI2_H.Text = "Prise H";
				this.ZoneGTI2_H.Tag = 0;
				this.ZoneGTI2_H.BackColor = ((ClsVariables.Courbes.IsPresent("EAD1") >= 0) ? Color.YellowGreen : Color.Silver);
			}
			short indexI = gData.ChercheIndexCapteur((short)Orphys.MultiGTI2[15], checked((byte)0));
			this.ActuDB15[2] = indexI;
			if (indexI >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				this.ZoneGTI2_I.Text = ClsVariables.Courbes.CapteurDB15[(int)indexI].Nom;
				this.ZoneGTI2_I.Tag = ClsVariables.Courbes.CapteurDB15[(int)indexI].RECO;
				if (ClsVariables.Courbes.CapteurDB15[(int)indexI].RECO == 1020 || ClsVariables.Courbes.CapteurDB15[(int)indexI].RECO == 1013)
				{
					this.ZoneGTI2_I.Text += "\n\rincompatible";
				}
				else if (ClsVariables.Courbes.CapteurDB15[(int)indexI].Front == 2)
				{
					this.ZoneGTI2_I.Text += "\n\rutiliser seule";
				}
				left = 0;
				while (left < ClsVariables.Courbes.LenNormal)
				{
					if (ClsVariables.Courbes.Signal[left].Numserie == 234 && (int)ClsVariables.Courbes.Signal[left].Info.RECO == (int)ClsVariables.Courbes.CapteurDB15[(int)indexI].RECO)
					{
						this.ZoneGTI2_I.BackColor = Color.YellowGreen;
						break;
					}
					left++;
				}
				if (left >= ClsVariables.Courbes.LenNormal)
				{
					this.ZoneGTI2_I.BackColor = Color.Gainsboro;
				}
			}
			else
			{
				this.ZoneGTI2_I.Text = "Prise I";
				this.ZoneGTI2_I.Tag = 0;
				this.ZoneGTI2_I.BackColor = ((ClsVariables.Courbes.IsPresent("EAD2") >= 0) ? Color.YellowGreen : Color.Silver);
			}
			// Socket J uses slot 16, ActuDB15[3], address 235 and curve "EAD3".
			short indexJ = gData.ChercheIndexCapteur((short)Orphys.MultiGTI2[16], checked((byte)0));
			this.ActuDB15[3] = indexJ;
			if (indexJ >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				this.ZoneGTI2_J.Text = ClsVariables.Courbes.CapteurDB15[(int)indexJ].Nom;
				this.ZoneGTI2_J.Tag = ClsVariables.Courbes.CapteurDB15[(int)indexJ].RECO;
				if (ClsVariables.Courbes.CapteurDB15[(int)indexJ].RECO == 1020 || ClsVariables.Courbes.CapteurDB15[(int)indexJ].RECO == 1013)
				{
					this.ZoneGTI2_J.Text += "\n\rincompatible";
				}
				else if (ClsVariables.Courbes.CapteurDB15[(int)indexJ].Front == 2)
				{
					this.ZoneGTI2_J.Text += "\n\rutiliser seule";
				}
				left = 0;
				while (left < ClsVariables.Courbes.LenNormal)
				{
					if (ClsVariables.Courbes.Signal[left].Numserie == 235 && (int)ClsVariables.Courbes.Signal[left].Info.RECO == (int)ClsVariables.Courbes.CapteurDB15[(int)indexJ].RECO)
					{
						this.ZoneGTI2_J.BackColor = Color.YellowGreen;
						break;
					}
					left++;
				}
				if (left >= ClsVariables.Courbes.LenNormal)
				{
					this.ZoneGTI2_J.BackColor = Color.Gainsboro;
				}
			}
			else
			{
				this.ZoneGTI2_J.Text = "Prise J";
				this.ZoneGTI2_J.Tag = 0;
				this.ZoneGTI2_J.BackColor = ((ClsVariables.Courbes.IsPresent("EAD3") >= 0) ? Color.YellowGreen : Color.Silver);
			}
			// EA0 to EA7 have no sensor lookup; each zone is green only while a curve of that name
			// exists.
			this.ZoneGTI2_EA0.BackColor = ((ClsVariables.Courbes.IsPresent("EA0") >= 0) ? Color.YellowGreen : Color.Silver);
			this.ZoneGTI2_EA1.BackColor = ((ClsVariables.Courbes.IsPresent("EA1") >= 0) ? Color.YellowGreen : Color.Silver);
			this.ZoneGTI2_EA2.BackColor = ((ClsVariables.Courbes.IsPresent("EA2") >= 0) ? Color.YellowGreen : Color.Silver);
			this.ZoneGTI2_EA3.BackColor = ((ClsVariables.Courbes.IsPresent("EA3") >= 0) ? Color.YellowGreen : Color.Silver);
			this.ZoneGTI2_EA4.BackColor = ((ClsVariables.Courbes.IsPresent("EA4") >= 0) ? Color.YellowGreen : Color.Silver);
			this.ZoneGTI2_EA5.BackColor = ((ClsVariables.Courbes.IsPresent("EA5") >= 0) ? Color.YellowGreen : Color.Silver);
			this.ZoneGTI2_EA6.BackColor = ((ClsVariables.Courbes.IsPresent("EA6") >= 0) ? Color.YellowGreen : Color.Silver);
			this.ZoneGTI2_EA7.BackColor = ((ClsVariables.Courbes.IsPresent("EA7") >= 0) ? Color.YellowGreen : Color.Silver);
			// The title shows the current time and the debug string, so it changes on every tick.
			this.Text = DateTime.Now.ToString() + " : " + Orphys.DEBUG_STR;
			if (gData._Config_Logiciel._Config_Reco > 0)
			{
				// Socket b (0 to 3) is tied to curve "EAD"+b, to "EA"+(4+b) and to the letter
				// 71+b. For example, b=2 gives EAD2, EA6 and 'I'.
				for (byte b = 0; b <= 3; b += 1)
				{
					string nomEAD = "EAD" + b.ToString();
					string nomEA = "EA" + unchecked(4 + (int)b).ToString();
					string nomLettre = checked((char)(71 + (int)b)).ToString() ?? "";
					// Only a socket whose sensor index changed since the last tick is processed.
					// OldDB15 is updated at the end, so each change is handled once.
					if (this.ActuDB15[(int)b] != this.OldDB15[(int)b])
					{
						switch (b)
						{
						case 0:
							// Each socket has its own I2C field, and any change sets it to 20.
							gData.FirstMulti.I2C1 = 20;
							break;
						case 1:
							gData.FirstMulti.I2C2 = 20;
							break;
						case 2:
							gData.FirstMulti.I2C3 = 20;
							break;
						case 3:
							gData.FirstMulti.I2C4 = 20;
							break;
						}
						int indexEAD = ClsVariables.Courbes.IsPresent(nomEAD);
						int indexEA = ClsVariables.Courbes.IsPresent(nomEA);
						int indexLettre = ClsVariables.Courbes.IsPresent(nomLettre);
						// At most one curve is removed per change: EAD first, then EA, then the
						// letter. Before removal, SignalAxeX is adjusted so it still points at the
						// same curve. For example, X=5 with removed index 3 becomes 4; if X was
						// the removed curve, it becomes -1 and its label is cleared.
						if (indexEAD >= 0)
						{
							if (this.SignalAxeX > indexEAD)
							{
								this.SignalAxeX--;
							}
							else if (this.SignalAxeX == indexEAD)
							{
								this.SignalAxeX = -1;
								this.PictAxeX.Text = "";
							}
							ClsVariables.Courbes.RemoveAt((short)indexEAD);
						}
						else if (indexEA >= 0)
						{
							if (this.SignalAxeX > indexEA)
							{
								this.SignalAxeX--;
							}
							else if (this.SignalAxeX == indexEA)
							{
								this.SignalAxeX = -1;
								this.PictAxeX.Text = "";
							}
							ClsVariables.Courbes.RemoveAt((short)indexEA);
						}
						else if (indexLettre >= 0)
						{
							if (this.SignalAxeX > indexLettre)
							{
								this.SignalAxeX--;
							}
							else if (this.SignalAxeX == indexLettre)
							{
								this.SignalAxeX = -1;
								this.PictAxeX.Text = "";
							}
							ClsVariables.Courbes.RemoveAt((short)indexLettre);
						}
						// The shared X-axis index is copied to gData after every change, including
						// when nothing was removed.
						gData.AxeX_ALL = this.SignalAxeX;
						this.OldDB15[(int)b] = this.ActuDB15[(int)b];
					}
				}
			}
			// Rows past the number of loaded signals are hidden, from row 12 down. For example,
			// LenNormal=3 hides rows 4 to 12. Rows still in use are shown again in the loop below.
			if (ClsVariables.Courbes.LenNormal < 12)
			{
				this.BTVue12.Visible = false;
				this.CheckVue12.Visible = false;
				this.Vu12.Visible = false;
				this.btCalibre12.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 11)
			{
				this.BTVue11.Visible = false;
				this.CheckVue11.Visible = false;
				this.Vu11.Visible = false;
				this.btCalibre11.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 10)
			{
				this.BTVue10.Visible = false;
				this.CheckVue10.Visible = false;
				this.Vu10.Visible = false;
				this.btCalibre10.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 9)
			{
				this.BTVue9.Visible = false;
				this.CheckVue9.Visible = false;
				this.Vu9.Visible = false;
				this.btCalibre9.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 8)
			{
				this.BTVue8.Visible = false;
				this.CheckVue8.Visible = false;
				this.Vu8.Visible = false;
				this.btCalibre8.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 7)
			{
				this.BTVue7.Visible = false;
				this.CheckVue7.Visible = false;
				this.Vu7.Visible = false;
				this.btCalibre7.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 6)
			{
				this.BTVue6.Visible = false;
				this.CheckVue6.Visible = false;
				this.Vu6.Visible = false;
				this.btCalibre6.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 5)
			{
				this.BTVue5.Visible = false;
				this.CheckVue5.Visible = false;
				this.Vu5.Visible = false;
				this.btCalibre5.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 4)
			{
				this.BTVue4.Visible = false;
				this.CheckVue4.Visible = false;
				this.Vu4.Visible = false;
				this.btCalibre4.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 3)
			{
				this.BTVue3.Visible = false;
				this.CheckVue3.Visible = false;
				this.Vu3.Visible = false;
				this.btCalibre3.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 2)
			{
				this.BTVue2.Visible = false;
				this.CheckVue2.Visible = false;
				this.Vu2.Visible = false;
				this.btCalibre2.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal < 1)
			{
				this.BTVue1.Visible = false;
				this.CheckVue1.Visible = false;
				this.Vu1.Visible = false;
				this.btCalibre1.Visible = false;
			}
			if (ClsVariables.Courbes.LenNormal > 0)
			{
				// One pass per loaded signal. Row b2 uses meter Vu(b2+1) and button BTVue(b2+1).
				for (byte b2 = 0; b2 < ClsVariables.Courbes.LenNormal; b2 += 1)
				{
					// These fresh controls are only placeholders. For b2 up to 11 they are
					// replaced by the form's own controls; a signal past the twelfth writes its
					// display values into these unshown objects.
					VuMetre.nvu vuMetre = new VuMetre.nvu();
					PictureBox pictureBox = new PictureBox();
					float maxCalibre = 0f;
					float minCalibre = 0f;
					// Fills minCalibre and maxCalibre for this signal. Both stay 0 if the call
					// leaves them untouched.
					gData.CalculCalibreMaxMin((int)b2, ref minCalibre, ref maxCalibre);
					int index = 0;
					// Maps the signal's address to a MultiGTI2 slot. Addresses 232 to 235 use
					// slots 21 to 24 when Front is positive and 8 to 11 otherwise. Addresses 240
					// to 243 and 244 to 247 share slots 17 to 20, and unknown addresses read slot
					// 0.
					switch (ClsVariables.Courbes.Signal[(int)b2].Numserie)
					{
					case 228:
						index = 0;
						break;
					case 229:
						index = 1;
						break;
					case 230:
						index = 2;
						break;
					case 231:
						index = 3;
						break;
					case 232:
						index = ((ClsVariables.Courbes.Signal[(int)b2].Info.Front > 0) ? 21 : 8);
						break;
					case 233:
						index = ((ClsVariables.Courbes.Signal[(int)b2].Info.Front > 0) ? 22 : 9);
						break;
					case 234:
						index = ((ClsVariables.Courbes.Signal[(int)b2].Info.Front > 0) ? 23 : 10);
						break;
					case 235:
						index = ((ClsVariables.Courbes.Signal[(int)b2].Info.Front > 0) ? 24 : 11);
						break;
					case 236:
						index = 4;
						break;
					case 237:
						index = 5;
						break;
					case 238:
						index = 6;
						break;
					case 239:
						index = 7;
						break;
					case 240:
						index = 17;
						break;
					case 241:
						index = 18;
						break;
					case 242:
						index = 19;
						break;
					case 243:
						index = 20;
						break;
					case 244:
						index = 17;
						break;
					case 245:
						index = 18;
						break;
					case 246:
						index = 19;
						break;
					case 247:
						index = 20;
						break;
					default:
						index = 0;
						break;
					}
					int valeurBrute = (int)Orphys.MultiGTI2[index];
					// A Front of zero or below is converted through TensionCalcul2; a positive
					// Front divides the raw slot value by Front.
					if (ClsVariables.Courbes.Signal[(int)b2].Info.Front <= 0)
					{
						valeur = gData.TensionCalcul2((int)Orphys.MultiGTI2[index], ClsVariables.Courbes.Signal[(int)b2], false, true);
					}
					else
					{
						valeur = valeurBrute / ClsVariables.Courbes.Signal[(int)b2].Info.Front;
					}
					// The entry is copied out, given its current reading and stored back, so the
					// change holds whether Signal holds values or references.
					ClBD._AFFICHE_SIGNAL_N value = ClsVariables.Courbes.Signal[(int)b2];
					value.MultimetreActu = valeur;
					ClsVariables.Courbes.Signal[(int)b2] = value;
					// Gives the meter position as a percentage of the calibre range. For example,
					// min 0, max 10 and reading 2.5 give 25. Readings outside the range give
					// values below 0 or above 100.
					int position = (int)((valeur - minCalibre) * 100f / (maxCalibre - minCalibre));
					// Picks the form's meter and button for rows 0 to 11. Any other row keeps the
					// placeholders.
					int voie = (int)b2;
					if (voie != 0)
					{
						if (voie != 1)
						{
							if (voie != 2)
							{
								if (voie != 3)
								{
									if (voie != 4)
									{
										if (voie != 5)
										{
											if (voie != 6)
											{
												if (voie != 7)
												{
													if (voie != 8)
													{
														if (voie != 9)
														{
															if (voie != 10)
															{
																if (voie == 11)
																{
																	vuMetre = this.Vu12;
																	pictureBox = this.BTVue12;
																}
															}
															else
															{
																vuMetre = this.Vu11;
																pictureBox = this.BTVue11;
															}
														}
														else
														{
															vuMetre = this.Vu10;
															pictureBox = this.BTVue10;
														}
													}
													else
													{
														vuMetre = this.Vu9;
														pictureBox = this.BTVue9;
													}
												}
												else
												{
													vuMetre = this.Vu8;
													pictureBox = this.BTVue8;
												}
											}
											else
											{
												vuMetre = this.Vu7;
												pictureBox = this.BTVue7;
											}
										}
										else
										{
											vuMetre = this.Vu6;
											pictureBox = this.BTVue6;
										}
									}
									else
									{
										vuMetre = this.Vu5;
										pictureBox = this.BTVue5;
									}
								}
								else
								{
									vuMetre = this.Vu4;
									pictureBox = this.BTVue4;
								}
							}
							else
							{
								vuMetre = this.Vu3;
								pictureBox = this.BTVue3;
							}
						}
						else
						{
							vuMetre = this.Vu2;
							pictureBox = this.BTVue2;
						}
					}
					else
					{
						vuMetre = this.Vu1;
						pictureBox = this.BTVue1;
					}
					// Tag 1 marks a DB15 signal with a positive CalibraADJUST. Every other
					// signal's button gets 0.
					pictureBox.Tag = 0;
					if (ClsVariables.Courbes.Signal[(int)b2].IsDB15 && ClsVariables.Courbes.Signal[(int)b2].Math.CalibraADJUST > 0)
					{
						pictureBox.Tag = 1;
					}
					vuMetre._position = position;
					vuMetre._Nom_Signal = ClsVariables.Courbes.Signal[(int)b2].Info.NomSignal;
					vuMetre._free_txtmin = minCalibre.ToString();
					vuMetre._free_txtmax = maxCalibre.ToString();
					// A virtual quantity takes its unit from the Virtuel part rather than from
					// Info.
					if (ClsVariables.Courbes.Signal[(int)b2].Virtuel.GrandeurVirtuel)
					{
						vuMetre._free_unite = ClsVariables.Courbes.Signal[(int)b2].Virtuel.strUnite;
					}
					else
					{
						vuMetre._free_unite = ClsVariables.Courbes.Signal[(int)b2].Info.Unite;
					}
					vuMetre._free_valString = gData.MiseEnForme(valeur, ClsVariables.Courbes.Signal[(int)b2]);
					// Writes the same controls back, since pictureBox and vuMetre refer to them,
					// then makes the whole row visible.
					switch (b2)
					{
					case 0:
						this.BTVue1 = pictureBox;
						this.Vu1 = vuMetre;
						this.BTVue1.Visible = true;
						this.CheckVue1.Visible = true;
						this.Vu1.Visible = true;
						this.btCalibre1.Visible = true;
						break;
					case 1:
						this.BTVue2 = pictureBox;
						this.Vu2 = vuMetre;
						this.BTVue2.Visible = true;
						this.CheckVue2.Visible = true;
						this.Vu2.Visible = true;
						this.btCalibre2.Visible = true;
						break;
					case 2:
						this.BTVue3 = pictureBox;
						this.Vu3 = vuMetre;
						this.BTVue3.Visible = true;
						this.CheckVue3.Visible = true;
						this.Vu3.Visible = true;
						this.btCalibre3.Visible = true;
						break;
					case 3:
						this.BTVue4 = pictureBox;
						this.Vu4 = vuMetre;
						this.BTVue4.Visible = true;
						this.CheckVue4.Visible = true;
						this.Vu4.Visible = true;
						this.btCalibre4.Visible = true;
						break;
					case 4:
						this.BTVue5 = pictureBox;
						this.Vu5 = vuMetre;
						this.BTVue5.Visible = true;
						this.CheckVue5.Visible = true;
						this.Vu5.Visible = true;
						this.btCalibre5.Visible = true;
						break;
					case 5:
						this.BTVue6 = pictureBox;
						this.Vu6 = vuMetre;
						this.BTVue6.Visible = true;
						this.CheckVue6.Visible = true;
						this.Vu6.Visible = true;
						this.btCalibre6.Visible = true;
						break;
					case 6:
						this.BTVue7 = pictureBox;
						this.Vu7 = vuMetre;
						this.BTVue7.Visible = true;
						this.CheckVue7.Visible = true;
						this.Vu7.Visible = true;
						this.btCalibre7.Visible = true;
						break;
					case 7:
						this.BTVue8 = pictureBox;
						this.Vu8 = vuMetre;
						this.BTVue8.Visible = true;
						this.CheckVue8.Visible = true;
						this.Vu8.Visible = true;
						this.btCalibre8.Visible = true;
						break;
					case 8:
						this.BTVue9 = pictureBox;
						this.Vu9 = vuMetre;
						this.BTVue9.Visible = true;
						this.CheckVue9.Visible = true;
						this.Vu9.Visible = true;
						this.btCalibre9.Visible = true;
						break;
					case 9:
						this.BTVue10 = pictureBox;
						this.Vu10 = vuMetre;
						this.BTVue10.Visible = true;
						this.CheckVue10.Visible = true;
						this.Vu10.Visible = true;
						this.btCalibre10.Visible = true;
						break;
					case 10:
						this.BTVue11 = pictureBox;
						this.Vu11 = vuMetre;
						this.BTVue11.Visible = true;
						this.CheckVue11.Visible = true;
						this.Vu11.Visible = true;
						this.btCalibre11.Visible = true;
						break;
					case 11:
						this.BTVue12 = pictureBox;
						this.Vu12 = vuMetre;
						this.BTVue12.Visible = true;
						this.CheckVue12.Visible = true;
						this.Vu12.Visible = true;
						this.btCalibre12.Visible = true;
						break;
					}
				}
			}
			// The screen is redrawn after every meter update. The multimeter view is refreshed
			// only in multi mode.
			this.RefreshEcran();
			if (this.MODE_MULTI)
			{
				this.MAJEcranMultimetre();
			}
		}

		/// <summary>
		/// The timer is turned off while RefreshControles runs and turned back on afterwards, so
		/// the next interval counts from the end of the refresh.
		/// </summary>
		private void Timer1Tick(object sender, EventArgs e)
		{
			this.timer1.Enabled = false;
			this.RefreshControles();
			this.timer1.Enabled = true;
			// Once the process is finished, the timer stays off. The measurement panels are hidden
			// and the connect button and "not connected" label are shown.
			if (this.FINI_PROCESS)
			{
				this.timer1.Enabled = false;
				this.Panel1.Visible = false;
				this.BT_CONNECTION.Visible = true;
				this.groupBox2.Visible = false;
				this.GroupBox1.Visible = false;
				this.ctrlGenerateurLong1.Visible = false;
				this.Label1.Text = "ORPHY\r\nNON\r\nCONNECTE";
				this.BT_CONNECTION.Enabled = true;
				this.Label1.Visible = true;
			}
		}

		private void BT_CONNECTION_Click(object sender, EventArgs e)
		{
			this.Connexion();
		}

		/// <summary>
		/// The connection is stopped and the generator settings saved before the drawing buffer is
		/// released and the application exits.
		/// </summary>
		private void Bt_QUITTER_Click(object sender, EventArgs e)
		{
			this.StopConnexion();
			Fichiers.SaveConfigGenerateur();
			this.grafx.Dispose();
			Application.Exit();
		}

		/// <summary>
		/// Lets the user pick a measurement file under the Personal folder's AlvaVio\MESURES. Only
		/// a file whose name ends with the configured type switches the application to run mode 3.
		/// </summary>
		private void Bt_TP_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Importer un fichier ...";
			openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\MESURES";
			openFileDialog.Filter = gData.g_TypeFichiers + " (*." + gData.g_TypeFichiers + ")|*." + gData.g_TypeFichiers;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Keeps the folder including its trailing separator. For example, "C:\m\a.x" gives
				// "C:\m\".
				gData.PATH_TP = openFileDialog.FileName.Substring(0, openFileDialog.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
				gData.FICHIER_TP = openFileDialog.FileName;
				// Compares the last four characters with the type. A type "xyz" matches ".xyz",
				// and a mismatch clears PATH_TP and leaves the page open.
				if (gData.FICHIER_TP.Substring(checked(gData.FICHIER_TP.Length - 4), 4).Contains(gData.g_TypeFichiers))
				{
					gData.m_APPLICATION_RUN = 3;
				}
				else
				{
					gData.PATH_TP = "";
					return;
				}
				// CLOSE_FOR_ACQUI is set before closing, so the FormClosed handler skips its
				// shutdown path and the application keeps running. Close, not Dispose: under Mono a
				// disposed modal page leaves ShowDialog running and the main window disabled.
				this.CLOSE_FOR_ACQUI = true;
				gData.FirstPageIsFormGENE = false;
				Fichiers.SaveConfigGenerateur();
				this.StopConnexion();
				this.grafx.Dispose();
				base.Close();
			}
		}

		/// <summary>
		/// Follows the same closing sequence as the import path but sets run mode 1.
		/// CLOSE_FOR_ACQUI is set before Close so FormClosed does not exit.
		/// </summary>
		private void Bt_ACQUISITION_Click(object sender, EventArgs e)
		{
			Fichiers.SaveConfigGenerateur();
			this.StopConnexion();
			this.CLOSE_FOR_ACQUI = true;
			gData.FirstPageIsFormGENE = false;
			gData.m_APPLICATION_RUN = 1;
			this.grafx.Dispose();
			base.Close();
		}

		/// <summary>
		/// Toggles the generator panel: green while it is shown, red while it is hidden. The button
		/// is disabled during the switch.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			this.button2.Enabled = false;
			if (!this.ctrlGenerateurLong1.Visible)
			{
				this.button2.BackColor = Color.Green;
				this.ctrlGenerateurLong1.Visible = true;
			}
			else
			{
				this.button2.BackColor = Color.Red;
				this.ctrlGenerateurLong1.Visible = false;
			}
			this.button2.Enabled = true;
		}

		/// <summary>
		/// Runs the full shutdown only when the page was not closed to switch modes. Every MDI
		/// child is cast to FrmGraphPlus and closed before the UI thread's message loop ends.
		/// </summary>
		private void FirstPage_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (!this.CLOSE_FOR_ACQUI)
			{
				this.StopConnexion();
				Fichiers.SaveConfigGenerateur();
				this.grafx.Dispose();
				foreach (Form form in MDIGTI2.Default.MdiChildren)
				{
					((FrmGraphPlus)form).Close();
				}
				Application.ExitThread();
			}
		}

		/// <summary>
		/// Shared handler for the twelve calibrate buttons; the sender picks signal slot 0 to 11.
		/// The connection and timer are stopped while the calibration dialog is open, and the
		/// connection is restored afterwards.
		/// </summary>
		private void btCalibre1_Click(object sender, EventArgs e)
		{
			bool visible = this.ctrlGenerateurLong1.Visible;
			this.StopConnexion();
			this.Label1.Text = "INTERFACE\r\n EN MODE\r\nCALIBRAGE";
			this.timer1.Enabled = false;
			int b = 0;
			Button bouton = (Button)sender;
			if (bouton == this.btCalibre1)
			{
				b = 0;
			}
			else if (bouton == this.btCalibre2)
			{
				b = 1;
			}
			else if (bouton == this.btCalibre3)
			{
				b = 2;
			}
			else if (bouton == this.btCalibre4)
			{
				b = 3;
			}
			else if (bouton == this.btCalibre5)
			{
				b = 4;
			}
			else if (bouton == this.btCalibre6)
			{
				b = 5;
			}
			else if (bouton == this.btCalibre7)
			{
				b = 6;
			}
			else if (bouton == this.btCalibre8)
			{
				b = 7;
			}
			else if (bouton == this.btCalibre9)
			{
				b = 8;
			}
			else if (bouton == this.btCalibre10)
			{
				b = 9;
			}
			else if (bouton == this.btCalibre11)
			{
				b = 10;
			}
			else if (bouton == this.btCalibre12)
			{
				b = 11;
			}
			// A positive CalibraADJUST opens FrmCalibrage with the sensor, address and slot. Other
			// signals use FrmCalibrage1.
			if (ClsVariables.Courbes.Signal[b].Math.CalibraADJUST > 0)
			{
				new FrmCalibrage
				{
					AdresseCapteur = ClsVariables.Courbes.Signal[b].Info.RECO,
					AdressePhysique = ClsVariables.Courbes.Signal[b].Numserie,
					AdresseSignal = b
				}.ShowDialog();
			}
			else
			{
				FrmCalibrage1 frmCalibrage = new FrmCalibrage1();
				frmCalibrage.ShowD(b, -1, false);
			}
			// Setting TopMost on and off brings this page back to the front after the dialog
			// closes.
			base.TopMost = true;
			base.TopMost = false;
			this.Connexion();
			// Restores the generator panel to the visibility it had before calibration.
			this.ctrlGenerateurLong1.Visible = visible;
		}

		/// <summary>
		/// Closes every graph window, empties the signal list and the curve set, and resets the
		/// eight Y zone images to their defaults.
		/// </summary>
		private void btRAZAll_Click(object sender, EventArgs e)
		{
			foreach (Form form in MDIGTI2.Default.MdiChildren)
			{
				form.Close();
			}
			MDIGTI2.Default.ListBoxPlus1.ItemsClear();
			ClsVariables.Courbes.Clear();
			this.ZoneGTI2_YD0.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
			this.ZoneGTI2_YD1.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
			this.ZoneGTI2_YD2.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
			this.ZoneGTI2_YD3.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
			this.ZoneGTI2_Y0.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
			this.ZoneGTI2_Y1.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
			this.ZoneGTI2_Y2.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
			this.ZoneGTI2_Y3.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
		}

		private void BtInfo_Click(object sender, EventArgs e)
		{
			new FrmInfoGTI2().ShowDialog();
		}

		private void PictAxeY_floatClick(object sender, EventArgs e)
		{
			// PictAxeY1 to PictAxeY16 select signals 0 to 15, past the X signal as the labels skip
			// it. Only signals with address 228 or above open the sensor editor.
			int b = 0;
			if (sender == this.PictAxeY1)
			{
				b = 0;
			}
			if (sender == this.PictAxeY2)
			{
				b = 1;
			}
			if (sender == this.PictAxeY3)
			{
				b = 2;
			}
			if (sender == this.PictAxeY4)
			{
				b = 3;
			}
			if (sender == this.PictAxeY5)
			{
				b = 4;
			}
			if (sender == this.PictAxeY6)
			{
				b = 5;
			}
			if (sender == this.PictAxeY7)
			{
				b = 6;
			}
			if (sender == this.PictAxeY8)
			{
				b = 7;
			}
			if (sender == this.PictAxeY9)
			{
				b = 8;
			}
			if (sender == this.PictAxeY10)
			{
				b = 9;
			}
			if (sender == this.PictAxeY11)
			{
				b = 10;
			}
			if (sender == this.PictAxeY12)
			{
				b = 11;
			}
			if (sender == this.PictAxeY13)
			{
				b = 12;
			}
			if (sender == this.PictAxeY14)
			{
				b = 13;
			}
			if (sender == this.PictAxeY15)
			{
				b = 14;
			}
			if (sender == this.PictAxeY16)
			{
				b = 15;
			}
			// Skips over the X signal. For example, with SignalAxeX=2, PictAxeY3 gives b=2, which
			// becomes 3.
			if (SignalAxeX >= 0 && b >= SignalAxeX)
			{
				b++;
			}
			if (ClsVariables.Courbes.Signal[b].Numserie >= 228)
			{
				FrmModifCapteurSTD.Default.Lance(b, true, false);
			}
		}

		/// <summary>
		/// One-shot: the first tick turns the timer off and re-enables the quit and acquisition
		/// buttons.
		/// </summary>
		private void timer3_Tick(object sender, EventArgs e)
		{
			this.timer3.Enabled = false;
			this.Bt_QUITTER.Enabled = true;
			this.Bt_ACQUISITION.Enabled = true;
		}

		/// <summary>
		/// Copies the generator settings into Orphys.GBFsys, with MONO fixed at 1. It then makes
		/// sure the output buffer exists, lets the control fill it and flags the new waveform.
		/// </summary>
		private void ctrlGenerateur1_ApresStatusEvent(object sender, CustomEventArgs e)
		{
			Orphys.GBFsys.Forme = this.ctrlGenerateurLong1._TYPE_SIGNAL;
			Orphys.GBFsys.offset = this.ctrlGenerateurLong1.Offset;
			Orphys.GBFsys.amplitude = this.ctrlGenerateurLong1.Amplitude;
			Orphys.GBFsys.MONO = 1;
			Orphys.GBFsys.ValFreq = this.ctrlGenerateurLong1.ValFreq;
			Orphys.GBFsys.unitFreq = this.ctrlGenerateurLong1.UnitFreq;
			Orphys.GBFsys.rapport = this.ctrlGenerateurLong1.Rapport;
			if (Orphys.Generateur.BufferOut == null) Orphys.Generateur.Initialize();
			this.ctrlGenerateurLong1.FuncRecupereTableau(ref Orphys.Generateur.BufferOut);
			this.EnvoiMaterielUSB();
		}

		/// <summary>
		/// Runs before the generator control updates. TensionMax is set to 10 only on a GTI2
		/// interface, and TensionMin is always -10. The extra-points and value outputs of
		/// CalculNombrePoints are not used.
		/// </summary>
		private void ctrlGenerateur1_AvantStatusEvent(object sender, CustomEventArgs e)
		{
			int ptsSuppl = 0;
			int val = 0;
			float valFreq = this.ctrlGenerateurLong1.ValFreq;
			string unitFreq = this.ctrlGenerateurLong1.UnitFreq;
			if (Orphys.IsGTI2())
			{
				this.ctrlGenerateurLong1.TensionMax = 10f;
			}
			this.ctrlGenerateurLong1.TensionMin = -10f;
			this.ctrlGenerateurLong1.NbPoints = Orphys.CalculNombrePoints(valFreq, unitFreq, ref ptsSuppl, ref val);
		}

		/// <summary>
		/// Only raises ChangeForme; nothing is sent from this method.
		/// </summary>
		private void EnvoiMaterielUSB()
		{
			Orphys.GBFsys.ChangeForme = true;
		}

		/// <summary>
		/// Releases the designer components when disposing, then lets the base form dispose itself.
		/// </summary>
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
