/*
 * Handles the popup menus of the twelve nvu VU-meters and their twelve picture buttons, lays out
 * the multimeter panel, and opens and closes the acquisition link to the Orphy interface. A mouse
 * press on a meter or button stores that control's zero-based index in mnuButton; the menu item
 * handlers read it afterwards to change that meter's display type or calibrate the matching
 * signal. Connexion sets up the interface and starts GTIThread running ThreadFirstGTI2, which
 * polls until FINI_PROCESS becomes true. StopConnexion sets that flag, waits, aborts the thread if
 * it is still alive and flushes the buffer. Calibration stops the link around its modal dialog and
 * then reconnects.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VuMetre;

namespace AlvaVio
{
	/// <summary>
	/// Fenetre Mesures Orphy 1 et 2 voies et Multimetre
	/// Affichage de 1 a 12 VU-metres
	/// </summary>
	public partial class FirstOrphyLAB
	{
			/// <summary>
			/// On a left click, maps the picture box to its index (BTVue1 gives 0, up to BTVue12
			/// giving 11) in mnuButton, then opens ContextMenu1 at the cursor. If the sender is
			/// none of the twelve boxes, mnuButton keeps its previous value. Tag must parse as a
			/// byte: text that is not numeric, or a number above 255, makes byte.Parse throw. A Tag
			/// above 0 shows ToolStripMenuItemBarre2, and a Tag of 0 hides it.
			/// </summary>
			private void BTVues_MouseDown(System.Object sender,System.Windows.Forms.MouseEventArgs e)
			{
				// e est l'emplacement de la souris dans le controle
				// relatif aux coordonnées du controle

				//MESSAGE POPUP
				PictureBox bt;
				System.Drawing.Point tp;



                bt = (PictureBox)sender;
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
					if ((byte.Parse(bt.Tag.ToString())) >0)
					{
						ToolStripMenuItemBarre2.Visible = true;
					}
					else
					{
						ToolStripMenuItemBarre2.Visible = false;
					}

					// Cursor.Position is in screen coordinates, unlike e.Location, which is
					// relative to the control, so the menu opens where the pointer is on screen.
					tp = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);

					if (bt == BTVue1)
					{
						mnuButton = 0;
					}
					else if (bt == BTVue2)
					{
						mnuButton = 1;
					}
					else if (bt == BTVue3)
					{
						mnuButton = 2;
					}
					else if (bt == BTVue4)
					{
						mnuButton = 3;
					}
					else if (bt == BTVue5)
					{
						mnuButton = 4;
					}
					else if (bt == BTVue6)
					{
						mnuButton = 5;
					}
					else if (bt == BTVue7)
					{
						mnuButton = 6;
					}
					else if (bt == BTVue8)
					{
						mnuButton = 7;
					}
					else if (bt == BTVue9)
					{
						mnuButton = 8;
					}
					else if (bt == BTVue10)
					{
						mnuButton = 9;
					}
					else if (bt == BTVue11)
					{
						mnuButton = 10;
					}
					else if (bt == BTVue12)
					{
						mnuButton = 11;
					}


					ContextMenu1.Show(tp.X, tp.Y);
				}
			}

			/// <summary>
			/// Same index mapping as BTVues_MouseDown, for the meters themselves (Vu1 gives 0
			/// through Vu12 giving 11), but it reacts to the right button instead of the left.
			/// </summary>
			private void Vu1_MouseDown(System.Object sender,System.Windows.Forms.MouseEventArgs e)
			{
                //MESSAGE POPUP
                nvu frmV;

                frmV = (nvu)sender;
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					if ((byte.Parse(frmV.Tag.ToString())) > 0)
					{
						ToolStripMenuItemBarre2.Visible = true;
					}
					else
					{
						ToolStripMenuItemBarre2.Visible = false;
					}

					System.Drawing.Point tp = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);

					if (frmV == Vu1)
					{
						mnuButton = 0;
					}
					else if (frmV == Vu2)
					{
						mnuButton = 1;
					}
					else if (frmV == Vu3)
					{
						mnuButton = 2;
					}
					else if (frmV == Vu4)
					{
						mnuButton = 3;
					}
					else if (frmV == Vu5)
					{
						mnuButton = 4;
					}
					else if (frmV == Vu6)
					{
						mnuButton = 5;
					}
					else if (frmV == Vu7)
					{
						mnuButton = 6;
					}
					else if (frmV == Vu8)
					{
						mnuButton = 7;
					}
					else if (frmV == Vu9)
					{
						mnuButton = 8;
					}
					else if (frmV == Vu10)
					{
						mnuButton = 9;
					}
					else if (frmV == Vu11)
					{
						mnuButton = 10;
					}
					else if (frmV == Vu12)
					{
						mnuButton = 11;
					}

					ContextMenu1.Show(tp.X, tp.Y);
				}
			}

			/// <summary>
			/// Switches the meter chosen by the last mouse press to the Free180 type and stores
			/// false in gData.FirstPageTypeVues at the same index, so that array holds true only
			/// for Numeric meters. A mnuButton outside 0 to 11 matches no case and changes nothing.
			/// </summary>
			private void ToolStripMenuItem1_Click(System.Object sender,System.EventArgs e)
			{
				//pointeur
				switch (mnuButton)
				{
					case 0 :
						Vu1._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[0] = false;
						break;
					case 1 :
						Vu2._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[1] = false;
						break;
					case 2 :
						Vu3._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[2] = false;
						break;
					case 3 :
						Vu4._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[3] = false;
						break;
					case 4 :
						Vu5._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[4] = false;
						break;
					case 5 :
						Vu6._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[5] = false;
						break;
					case 6 :
						Vu7._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[6] = false;
						break;
					case 7 :
						Vu8._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[7] = false;
						break;
					case 8 :
						Vu9._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[8] = false;
						break;
					case 9 :
						Vu10._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[9] = false;
						break;
					case 10 :
						Vu11._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[10] = false;
						break;
					case 11 :
						Vu12._type_VU = nvu.typeVU.Free180;
						gData.FirstPageTypeVues[11] = false;
						break;
				}
			}

			/// <summary>
			/// Counterpart of ToolStripMenuItem1_Click: sets the selected meter to Numeric and
			/// stores true for its slot in gData.FirstPageTypeVues.
			/// </summary>
			private void ToolStripMenuItem2_Click(System.Object sender,System.EventArgs e)
			{
				//Numerique
				switch (mnuButton)
				{
					case 0 :
						Vu1._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[0] = true;
						break;
					case 1 :
						Vu2._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[1] = true;
						break;
					case 2 :
						Vu3._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[2] = true;
						break;
					case 3 :
						Vu4._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[3] = true;
						break;
					case 4 :
						Vu5._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[4] = true;
						break;
					case 5 :
						Vu6._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[5] = true;
						break;
					case 6 :
						Vu7._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[6] = true;
						break;
					case 7 :
						Vu8._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[7] = true;
						break;
					case 8 :
						Vu9._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[8] = true;
						break;
					case 9 :
						Vu10._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[9] = true;
						break;
					case 10 :
						Vu11._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[10] = true;
						break;
					case 11 :
						Vu12._type_VU = nvu.typeVU.Numeric;
						gData.FirstPageTypeVues[11] = true;
						break;
				}
			}

			/// <summary>
			/// Fills a calibration dialog from ClsVariables.Courbes.Signal[mnuButton], so a menu
			/// opened from meter n calibrates signal n. The serial number, RECO, resolution and the
			/// two POTAR values are copied in before the dialog opens.
			/// </summary>
			private void CalibrageToolStripMenuItemClick(System.Object sender,System.EventArgs e)
			{
                //Lancement pendant le fonctionnement d'une calibration
				FrmCalibrage frmC;
				frmC = new FrmCalibrage();
				frmC.numCALIBRE = ClsVariables.Courbes.Signal[mnuButton].Numserie;
				frmC.numDB15 =ClsVariables.Courbes.Signal[mnuButton].Info.RECO;
				frmC.numRECO = ClsVariables.Courbes.Signal[mnuButton].Info.RECO;
				frmC.numRESOLUTION = ClsVariables.Courbes.Signal[mnuButton].Math.RESOL;
				frmC.numADJUST1 = ClsVariables.Courbes.Signal[mnuButton].Math.CalibraPOTAR1;
				frmC.numADJUST2 = ClsVariables.Courbes.Signal[mnuButton].Math.CalibraPOTAR2;


				// The link and timer1 are both stopped before the modal dialog, so neither the
				// polling thread nor the timer runs while it is open. Connexion afterwards starts
				// a fresh thread and re-enables timer1 only if the device answers; otherwise
				// timer1 stays off and the not-connected display is shown.
				StopConnexion();
                timer1.Enabled = false;


				frmC.ShowDialog();


                Connexion();

			}


			/// <summary>
			/// Hides every nvu in Panel1, then has MAJEcranMultimetre compact the checked meters
			/// into TmpVue and get their count. It copies each TmpVue slot back onto the panel
			/// meter whose Tag holds that index, and finally sizes the VuMulti screens for the
			/// count. Nothing is laid out when the count is 0.
			/// </summary>
			public void AjusteEcransMultimetre()
			{
				short actVUES;
			int dec;
			int pas;
			int HCalcul;
			int VCalcul;

			Panel1.Visible = true;

			//1er controles visible a false pour eviter probleme en affichage
			foreach (System.Windows.Forms.Control c1 in this.Panel1.Controls)
			{
				if (c1 is nvu)
				{
					c1.Visible = false;
				}
			}

			//reecriture dans le tableau correct
			actVUES = MAJEcranMultimetre();

			//on actualise les controles de la boucle
			if (actVUES > 0)
			{
				//Mise a jour du tableau pour coherence
				foreach (System.Windows.Forms.Control c1 in this.Panel1.Controls)
				{
					if (c1 is nvu)
					{
						// Tag must be an integer index into TmpVue; the control's visibility comes
						// from that slot's Visible flag. This copy, unlike the one in
						// MAJEcranMultimetre, also carries the unit text.
						int TagID = int.Parse(c1.Tag.ToString());
						nvu nVUcom = (nvu)c1;
						nVUcom._position = TmpVue[TagID]._position;
						nVUcom._Nom_Signal = TmpVue[TagID]._Nom_Signal;
						nVUcom._free_txtmin = TmpVue[TagID]._free_txtmin.ToString();
						nVUcom._free_txtmax = TmpVue[TagID]._free_txtmax.ToString();
						nVUcom._free_valString = TmpVue[TagID]._free_valString;
						nVUcom._type_VU = (nvu.typeVU)TmpVue[TagID]._Type;
						nVUcom.Visible = TmpVue[TagID].Visible;
						nVUcom._free_unite = TmpVue[TagID]._free_unite;
					}
				}


					//Calcul des repositions/Dimensions des ecrans
					dec = 40;
					// dec is the top offset and pas the left margin. The usable area is Height
					// minus 80 by Width minus 27. Example: a 600 by 400 form gives HCalcul 320 and
					// VCalcul 573, so one screen fills 573 by 320 at (9, 40).
					pas = 9;

					HCalcul = (this.Height - 40 - dec);
					VCalcul = (this.Width - 27);

					//ecran 1
					VuMulti1.Height = HCalcul;
					VuMulti1.Width = VCalcul;

					VuMulti1.Left = pas;
					VuMulti1.Top = dec;


					// Counts of 1 or above 4 match no case, so only VuMulti1 is sized and the
					// other screens keep their previous bounds.
					switch (actVUES)
					{
						case 2 :

							//ajuste donv gauche seul

							VuMulti2.Left = pas;

							// Two screens are stacked full width. With HCalcul 320, each is 160
							// high, with tops at 40 and 200.
							VuMulti1.Height = (HCalcul / 2);

							VuMulti2.Width = VCalcul;

						VuMulti2.Top = VuMulti1.Top + VuMulti1.Height;
							VuMulti2.Height = (HCalcul / 2);
							break;

						case 3 :
							//ajuste donv gauche seul

							VuMulti2.Left = pas;
							VuMulti3.Left = pas;

							// Integer division trims the heights: 320 / 3 gives 106 each, so the
							// tops are 40, 146 and 252 and 2 pixels stay unused at the bottom.
							VuMulti1.Height = (HCalcul / 3);
							VuMulti2.Height = (HCalcul / 3);
							VuMulti3.Height = (HCalcul / 3);
							VuMulti2.Width = VCalcul;
							VuMulti3.Width = VCalcul;

							VuMulti2.Top = VuMulti1.Top + VuMulti1.Height;
							VuMulti3.Top = VuMulti2.Top + VuMulti2.Height;

							break;
						case 4 :
							// Four screens form a 2 by 2 grid. With a 573 by 320 area, each is 286
							// by 160, with lefts 9 and 295 and tops 40 and 200.
							VuMulti1.Height = (HCalcul / 2);
							VuMulti2.Height = (HCalcul / 2);
							VuMulti3.Height = (HCalcul / 2);
							VuMulti4.Height = (HCalcul / 2);

							VuMulti1.Width = VCalcul / 2;
							VuMulti2.Width = VCalcul / 2;
							VuMulti3.Width = VCalcul / 2;
							VuMulti4.Width = VCalcul / 2;

							VuMulti2.Left = VuMulti1.Left + VuMulti1.Width;
							VuMulti3.Left = pas;
							VuMulti4.Left = VuMulti3.Left + VuMulti3.Width;

							VuMulti2.Top = dec;
							VuMulti3.Top = VuMulti1.Top + VuMulti1.Height;
							VuMulti4.Top = VuMulti2.Top + VuMulti2.Height;
							break;
					}
				}
			}

            /// <summary>
            /// Rebuilds TmpVue from the twelve CheckVue boxes: a meter counts only if its check box
            /// is both visible and checked. It returns that count, or 0 when applying TmpVue to
            /// Panel1's meters throws. The first loop clears every Visible flag, so slots that no
            /// later write reaches stay hidden.
            /// </summary>
            short MAJEcranMultimetre()
            {
                //Met a jour la temporaire en supprimant les vue non visible
                //En Sortie Temp a jour et return = nbre vue affichable

                byte i;
                short nbreVUvisble = 0;
                // Refe starts as a fresh nvu, so the copy step has a source even before any
                // checked meter has been found.
                nvu Refe = new nvu();
                for (i = 0; i <= 11; i++)
                {
                    TmpVue[i].Visible = false;
                }

                //reecriture dans le tableau correct
                for (i = 0; i <= 11; i++)
                {
                    switch (i)
                    {
                        case 0:
                            if (CheckVue1.Visible)
                            {
                                if (CheckVue1.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu1;

                                }
                            }
                            break;
                        case 1:
                            if (CheckVue2.Visible)
                            {
                                if (CheckVue2.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu2;

                                }
                            }
                            break;
                        case 2:
                            if (CheckVue3.Visible)
                            {
                                if (CheckVue3.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu3;

                                }
                            }
                            break;
                        case 3:
                            if (CheckVue4.Visible)
                            {
                                if (CheckVue4.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu4;

                                }
                            }
                            break;
                        case 4:
                            if (CheckVue5.Visible)
                            {
                                if (CheckVue5.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu5;

                                }
                            }
                            break;
                        case 5:
                            if (CheckVue6.Visible)
                            {
                                if (CheckVue6.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu6;

                                }
                            }
                            break;
                        case 6:
                            if (CheckVue7.Visible)
                            {
                                if (CheckVue7.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu7;

                                }
                            }
                            break;
                        case 7:
                            if (CheckVue8.Visible)
                            {
                                if (CheckVue8.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu8;

                                }
                            }
                            break;
                        case 8:
                            if (CheckVue9.Visible)
                            {
                                if (CheckVue9.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu9;

                                }
                            }
                            break;
                        case 9:
                            if (CheckVue10.Visible)
                            {
                                if (CheckVue10.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu10;

                                }
                            }
                            break;
                        case 10:
                            if (CheckVue11.Visible)
                            {
                                if (CheckVue11.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu11;

                                }
                            }
                            break;
                        case 11:
                            if (CheckVue12.Visible)
                            {
                                if (CheckVue12.Checked)
                                {
                                    nbreVUvisble++;
                                    Refe = Vu12;

                                }
                            }
                            break;
                    }

                    //Dans la temporaire, on copie les infos essentielles
                    try
                    {
                        // The slot index is the count after any increment, so the k-th checked
                        // meter is copied into TmpVue[k]. Iterations whose meter is not counted
                        // write the latest Refe into the same slot again. Example: with only Vu2
                        // and Vu5 checked, Vu2 lands in slot 1 and Vu5 in slot 2.
                        TmpVue[nbreVUvisble]._position = Refe._position;  //position des VU
                        TmpVue[nbreVUvisble]._Nom_Signal = Refe._Nom_Signal;
                        // float.Parse uses the current culture. If the min or max text does not
                        // parse, the catch below skips the rest of this slot's fields and its
                        // Visible flag.
                        TmpVue[nbreVUvisble]._free_txtmin = float.Parse(Refe._free_txtmin);
                        TmpVue[nbreVUvisble]._free_txtmax = float.Parse(Refe._free_txtmax);
                        TmpVue[nbreVUvisble]._free_valString = Refe._free_valString;
                        TmpVue[nbreVUvisble]._Type = (byte)Refe._type_VU;
                        TmpVue[nbreVUvisble]._free_unite = Refe._free_unite;

                        TmpVue[nbreVUvisble].Visible = true;
                    }
                    catch
                    {
                    }
                }

                try
                {
                    if (nbreVUvisble > 0)
                    {
                        //Mise a jour du tableau pour coherence
                        foreach (System.Windows.Forms.Control c1 in this.Panel1.Controls)
                        {
                            if (c1 is nvu)
                            {
                                int TagID = int.Parse(c1.Tag.ToString());
                                nvu nVUcom = (nvu)c1;
                                nVUcom._position = TmpVue[TagID]._position;
                                nVUcom._Nom_Signal = TmpVue[TagID]._Nom_Signal;
                                nVUcom._free_txtmin = TmpVue[TagID]._free_txtmin.ToString();
                                nVUcom._free_txtmax = TmpVue[TagID]._free_txtmax.ToString();
                                nVUcom._free_valString = TmpVue[TagID]._free_valString;
                                nVUcom._type_VU = (nvu.typeVU)TmpVue[TagID]._Type;
                                nVUcom.Visible = TmpVue[TagID].Visible;
                            }
                        }
                    }
                }
                catch
                {
                    // A zero return makes AjusteEcransMultimetre skip its own copy and the layout.
                    nbreVUvisble = 0;
                }
                return nbreVUvisble;
            }


			/// <summary>
			/// Enters multimeter mode only when NbreVUES is positive: it sets MODE_MULTI, shows
			/// Panel1 and runs the layout. Button1_Click clears the flag and hides the panel again.
			/// </summary>
			private void ToolStripMenuItemGES_Click(System.Object sender,System.EventArgs e)
			{
				//Reglage pour utilisation multimetre
				if (NbreVUES > 0)
				{
					MODE_MULTI = true;

					Panel1.Visible = true;

					AjusteEcransMultimetre();
				}
			}

			private void Button1_Click(System.Object sender,System.EventArgs e)
			{
				MODE_MULTI = false;

				Panel1.Visible = false;
			}

			//Thread d'acquisition des courbes mode Ligne de commande
			public void ThreadFirstGTI2()
			{

				// Runs on GTIThread. It calls Orphys.ModeMultimetre1 repeatedly until FINI_PROCESS
				// is set, either here or by StopConnexion on the UI thread.
				FINI_PROCESS = false;
				while (!(FINI_PROCESS))
				{
					//Recuperer valeurs en mode multimetre
					try
					{
						if (!(Orphys.ModeMultimetre1())) //sims ok
						{
							//si anamonie alors plus de reception: reset total
							Orphys.VideBuffer();
							// A Connexion(true) result of 0 or less counts as failure. After two
							// failed reconnects in a row, each preceded by a buffer flush, the
							// loop ends.
							if (Orphys.Connexion(true) <= 0)
							{
								Orphys.VideBuffer();
								//donc reset
								if (Orphys.Connexion(true) <= 0)
								{
									//echec totale on tue la tache
									FINI_PROCESS = true;
								}
							}
						}
					}
					catch
					{
						// Any exception from the device calls also ends the polling loop rather
						// than retrying.
						FINI_PROCESS = true;
					}
				}
				// On exit the flag is always true, whether the loop ended on request, on failed
				// reconnects or on an exception.
				FINI_PROCESS = true;
			}

			/// <summary>
			/// Disables BT_CONNECTION first so it cannot be pressed again while connecting. If
			/// IsConnected succeeds, it fills qui with text shown in Label1, then puts the
			/// interface into a known state: init, stop acquisition, an empty command and a 16-bit
			/// read, a buffer flush, and binary mode. After that it records the sensors on the four
			/// DB15 inputs, enables timer1 and starts the polling thread.
			/// </summary>
			private void Connexion()
			{
                string qui = "";



				try
				{

					BT_CONNECTION.Enabled = false;


					if (Orphys.IsConnected(ref qui, true))
					{
						Orphys.InitInterface();
						Orphys.ProtStopAcqui();

						//lecture po
						Orphys.FuncEnvoiCommande("");
						int data1 = 0;
						data1 = Orphys.FuncRecoiVal16bits(ref data1);

						//raz du buffer COM
						Orphys.VideBuffer();

						BT_CONNECTION.Visible = false;
                        Label1.Visible = false;
						Label1.Text = "ORPHY\r\nCONNECTE\r\n" + qui;
						Orphys.ProtModeBinaire(true);

						//Lancement de l'acquisition
						GTIThread = new Thread(new ThreadStart(ThreadFirstGTI2));

						//Desactiver touche connexion pendant acqui
                        BT_CONNECTION.Enabled = false;

						//recup DB15 actuelle sur orphy
						for (byte i = 0; i < 4; i++)
						{
							// Converts each input's RECO and GAMME into a sensor index with
							// gData.ChercheIndexCapteur. ActuDB15 and OldDB15 receive the same
							// value, so both start out equal.
							ActuDB15[i] = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[i],Orphys.OrphyLABDetect.GAMME[i]);
							OldDB15[i] = ActuDB15[i];
						}

                        // The flag is cleared before Start so the new thread's loop actually runs.
                        FINI_PROCESS = false;
                        timer1.Enabled = true;
                        GroupBox1.Visible = true;
						System.Threading.Thread.Sleep(100);
						GTIThread.Start();
					}
					else
					{
						//01/10/2011 si Orphy absent alors
                        BT_CONNECTION.Visible = true;

                        GroupBox1.Visible = false;
                        grpGenerateur.Visible = false;
                        Label1.Text = "ORPHY\r\nNON\r\nCONNECTE";
                        Label1.Visible = true;
                        FINI_PROCESS = true;
                        BT_CONNECTION.Enabled = true;
					}


				}
				catch
				{
					//En cas d'échec connexion, afficheage classique demarrage
                    BT_CONNECTION.Visible = true;

                    GroupBox1.Visible = false;
                    grpGenerateur.Visible = false;
                    Label1.Text = "ORPHY\r\nNON\r\nCONNECTE";
                    Label1.Visible = true;
                    FINI_PROCESS = true;
                    BT_CONNECTION.Enabled = true;
				}

			}

			/// <summary>
			/// Sets FINI_PROCESS so the polling loop exits at its next check, waits through
			/// gData.WaitTime(500), and aborts the thread only if it is still alive. The null check
			/// covers the case where Connexion never created a thread.
			/// </summary>
			private void StopConnexion()
			{

				FINI_PROCESS = true;
				gData.WaitTime(500);


				try
				{
					if (! (GTIThread == null))
					{
						if (GTIThread.IsAlive)
						{
							GTIThread.Abort();
						}
					}
				}
				catch
				{
				}

				// Flushes the buffer after the thread stops, so bytes still pending from the
				// device are not read by the next Connexion.
				gData.WaitTime(10);
				Orphys.VideBuffer();
			}





	}

}
