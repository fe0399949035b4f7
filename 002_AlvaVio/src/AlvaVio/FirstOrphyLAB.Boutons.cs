/*
 * Drives the connected-interface screen of the form. A timer tick calls RefreshControles, which
 * labels the four input sockets from the sensor identifiers the interface reports, removes curves
 * whose socket sensor changed, converts each live signal's raw reading and pushes it into its
 * numbered gauge and buttons, then redraws the screen. ActuDB15 and OldDB15 carry the per-socket
 * sensor index from one tick to the next, so a change is acted on once. SignalAxeX is kept
 * pointing at the same curve while curves are removed around it. Button handlers leave the screen:
 * quitting ends the message loop, while opening a measurement file or starting acquisition set
 * gData.m_APPLICATION_RUN, stop the connection and dispose the form. Other handlers toggle and
 * feed the signal generator panel, run calibration dialogs between StopConnexion and Connexion,
 * and clear all curves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	public partial class FirstOrphyLAB : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rebuilds everything the screen shows from the latest interface data, in four stages:
		/// socket labels, removal of stale curves, per-signal gauges, then RefreshEcran. It is
		/// called from Timer1Tick on every tick, so each stage recomputes its state from scratch
		/// rather than relying on the previous pass.
		/// </summary>
		private void RefreshControles()
		{
			// Holds the converted reading of the signal currently being processed in the gauge
			// loop; it is also written into that signal's MultimetreActu.
			float volts = 0;
			// Loop index shared by the four socket scans below; its value after each loop shows
			// whether a matching curve was found (a break leaves it below LenNormal).
			int ADCvolts = 0;

            // Hidden on every refresh; only Timer1Tick shows it again, when the process has ended.
            Label1.Visible = false;

            // In debug mode, element 13 of Orphys.MultiGTI2 is forced to 14 before anything is
            // read.
            if (DEBUG_TEST)
            {
                Orphys.MultiGTI2[13] = 14;
            }

			// Looks up the sensor catalogue entry for socket 0 from the identifier and range
			// reported by the interface; a negative result means no catalogue entry matched.
			short tt = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[0], Orphys.OrphyLABDetect.GAMME[0]);
			// Remembered per socket so the change-detection pass further down can compare it with
			// OldDB15.
			ActuDB15[0] = tt;

            // Sensor names are shown only when a catalogue entry exists and recognition is enabled
            // in the software configuration; otherwise the plain socket name is shown.
            if (tt >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				Zone_EA0.Visible = true;
				Zone_EA0.Text = ClsVariables.Courbes.CapteurDB15[tt].Nom;
				Zone_EA0.Tag = ClsVariables.Courbes.CapteurDB15[tt].RECO;

                // Socket 0 adds this note for RECO 1085 whatever its range, whereas sockets 1 to 3
                // add a different note only when GAMME is 0.
                if (ClsVariables.Courbes.CapteurDB15[tt].RECO == 1085)
                {
                    Zone_EA0.Text += " -> utiliser seul";
                }
                if (ClsVariables.Courbes.CapteurDB15[tt].Front == 2)
                {
                    Zone_EA0.Text += " -> utiliser seule";
                }

				// Searches the live curves for one on socket 0 (any of series numbers 232, 236 or
				// 248) that carries the same sensor identifier; finding one turns the label green.
				for (ADCvolts = 0; ADCvolts < ClsVariables.Courbes.LenNormal; ADCvolts++)
				{
					if ((ClsVariables.Courbes.Signal[ADCvolts].Numserie == 232) || 
                        (ClsVariables.Courbes.Signal[ADCvolts].Numserie == 236) ||
                        (ClsVariables.Courbes.Signal[ADCvolts].Numserie == 248)) // EA0 - C1 - Piezo1
                    {
                        if (ClsVariables.Courbes.Signal[ADCvolts].Info.RECO == ClsVariables.Courbes.CapteurDB15[tt].RECO)
                        {
                            Zone_EA0.BackColor = System.Drawing.Color.YellowGreen;
                            break;
                        }
					}
				}

				// Reached only when the loop ran to the end without a break, i.e. no live curve on
				// this socket matches the recognised sensor; the label is then greyed.
				if (ADCvolts >= ClsVariables.Courbes.LenNormal)
				{
					Zone_EA0.BackColor = System.Drawing.Color.Gainsboro;
				}
			}
			else
			{
				// Visible only when recognition is disabled; with recognition on and no sensor
				// found, the socket label is hidden.
				Zone_EA0.Visible = false;
                if (gData._Config_Logiciel._Config_Reco <= 0)
                {
                    Zone_EA0.Visible = true;
                }

				Zone_EA0.Text = "Prise C1";
				Zone_EA0.Tag = 0;
				// With no recognised sensor, the colour simply reflects whether a curve named
				// "EA0" exists in the collection.
				Zone_EA0.BackColor = (ClsVariables.Courbes.IsPresent("EA0") >= 0 ? System.Drawing.Color.YellowGreen : System.Drawing.Color.Silver);
			}

			// Socket 1 repeats the socket 0 logic with series numbers 233, 237 and 249 and the
			// fallback name "Prise C2".
			tt = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[1], Orphys.OrphyLABDetect.GAMME[1]);
			ActuDB15[1] = tt;

            if (tt >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				Zone_EA1.Visible = true;
				Zone_EA1.Text = ClsVariables.Courbes.CapteurDB15[tt].Nom;
				Zone_EA1.Tag = ClsVariables.Courbes.CapteurDB15[tt].RECO;

                // The " -> incompatible" note needs both RECO 1085 and GAMME 0; other ranges of
                // that sensor get no note here.
                if ((ClsVariables.Courbes.CapteurDB15[tt].RECO == 1085) && (ClsVariables.Courbes.CapteurDB15[tt].GAMME == 0))
                {
                    Zone_EA1.Text += " -> incompatible";
                }
                if (ClsVariables.Courbes.CapteurDB15[tt].Front == 2)
                {
                    Zone_EA1.Text += " -> utiliser seule";
                }


				// Same search as for socket 0; the break keeps ADCvolts below LenNormal so the
				// grey fallback below is skipped.
				for (ADCvolts = 0; ADCvolts < ClsVariables.Courbes.LenNormal; ADCvolts++)
				{
					if ((ClsVariables.Courbes.Signal[ADCvolts].Numserie == 233) ||
						(ClsVariables.Courbes.Signal[ADCvolts].Numserie == 237) ||
                        (ClsVariables.Courbes.Signal[ADCvolts].Numserie == 249)) // EA1 - C2 - Piezo2
					{
						if (ClsVariables.Courbes.Signal[ADCvolts].Info.RECO == ClsVariables.Courbes.CapteurDB15[tt].RECO)
						{
							Zone_EA1.BackColor = System.Drawing.Color.YellowGreen;
							break;
						}
					}
				}

				// No matching live curve was found for socket 1.
				if (ADCvolts >= ClsVariables.Courbes.LenNormal)
				{
					Zone_EA1.BackColor = System.Drawing.Color.Gainsboro;
				}
			}
			else
			{
				// Same rule as socket 0: hidden unless recognition is disabled.
				Zone_EA1.Visible = false;
				if (gData._Config_Logiciel._Config_Reco <= 0)
				{
					Zone_EA1.Visible = true;
				}

				Zone_EA1.Text = "Prise C2";
				Zone_EA1.Tag = 0;
				Zone_EA1.BackColor = (ClsVariables.Courbes.IsPresent("EA1") >= 0 ? System.Drawing.Color.YellowGreen : System.Drawing.Color.Silver);
			}

			// Socket 2: series numbers 234, 238 and 250, fallback name "Prise C3".
			tt = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[2], Orphys.OrphyLABDetect.GAMME[2]);
			ActuDB15[2] = tt;

            if (tt >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				Zone_EA2.Visible = true;
				Zone_EA2.Text = ClsVariables.Courbes.CapteurDB15[tt].Nom;
				Zone_EA2.Tag = ClsVariables.Courbes.CapteurDB15[tt].RECO;

                if ((ClsVariables.Courbes.CapteurDB15[tt].RECO == 1085) && (ClsVariables.Courbes.CapteurDB15[tt].GAMME == 0))
                {
                    Zone_EA2.Text += " -> incompatible";
                }
                if (ClsVariables.Courbes.CapteurDB15[tt].Front == 2)
                {
                    Zone_EA2.Text += " -> utiliser seule";
                }

				// A curve counts as belonging to socket 2 only if its series number is one of the
				// three below and its RECO equals the recognised sensor's.
				for (ADCvolts = 0; ADCvolts < ClsVariables.Courbes.LenNormal; ADCvolts++)
				{
					if ((ClsVariables.Courbes.Signal[ADCvolts].Numserie == 234) ||
						(ClsVariables.Courbes.Signal[ADCvolts].Numserie == 238) ||
                        (ClsVariables.Courbes.Signal[ADCvolts].Numserie == 250)) // EA2 - C3 - Piezo3
					{
						if (ClsVariables.Courbes.Signal[ADCvolts].Info.RECO == ClsVariables.Courbes.CapteurDB15[tt].RECO)
						{
							Zone_EA2.BackColor = System.Drawing.Color.YellowGreen;
							break;
						}
					}
				}

				// Loop ended without a match.
				if (ADCvolts >= ClsVariables.Courbes.LenNormal)
				{
					Zone_EA2.BackColor = System.Drawing.Color.Gainsboro;
				}
			}
			else
			{
				// Same visibility rule as the other sockets.
				Zone_EA2.Visible = false;
				if (gData._Config_Logiciel._Config_Reco <= 0)
				{
					Zone_EA2.Visible = true;
				}

				Zone_EA2.Text = "Prise C3";
				Zone_EA2.Tag = 0;
				Zone_EA2.BackColor = (ClsVariables.Courbes.IsPresent("EA2") >= 0 ? System.Drawing.Color.YellowGreen : System.Drawing.Color.Silver);
			}

			// Socket 3: series numbers 235, 239 and 251, fallback name "Prise C4".
			tt = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[3], Orphys.OrphyLABDetect.GAMME[3]);
			ActuDB15[3] = tt;

            if (tt >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				Zone_EA3.Visible = true;
				Zone_EA3.Text = ClsVariables.Courbes.CapteurDB15[tt].Nom;
				Zone_EA3.Tag = ClsVariables.Courbes.CapteurDB15[tt].RECO;

                if ((ClsVariables.Courbes.CapteurDB15[tt].RECO == 1085) && (ClsVariables.Courbes.CapteurDB15[tt].GAMME == 0))
                {
                    Zone_EA3.Text += " -> incompatible";
                }
                if (ClsVariables.Courbes.CapteurDB15[tt].Front == 2)
                {
                    Zone_EA3.Text += " -> utiliser seule";
                }

				// Same match test as the other sockets, for socket 3's series numbers.
				for (ADCvolts = 0; ADCvolts < ClsVariables.Courbes.LenNormal; ADCvolts++)
				{
					if ((ClsVariables.Courbes.Signal[ADCvolts].Numserie == 235) ||
						(ClsVariables.Courbes.Signal[ADCvolts].Numserie == 239) ||
                        (ClsVariables.Courbes.Signal[ADCvolts].Numserie == 251)) // EA3 - C4 - Piezo4
					{
						if (ClsVariables.Courbes.Signal[ADCvolts].Info.RECO == ClsVariables.Courbes.CapteurDB15[tt].RECO)
						{
							Zone_EA3.BackColor = System.Drawing.Color.YellowGreen;
							break;
						}
					}
				}

				// Loop ended without a match.
				if (ADCvolts >= ClsVariables.Courbes.LenNormal)
				{
					Zone_EA3.BackColor = System.Drawing.Color.Gainsboro;
				}
			}
			else
			{
				// Same visibility rule as the other sockets.
				Zone_EA3.Visible = false;
				if (gData._Config_Logiciel._Config_Reco <= 0)
				{
					Zone_EA3.Visible = true;
				}

				Zone_EA3.Text = "Prise C4";
				Zone_EA3.Tag = 0;
				Zone_EA3.BackColor = (ClsVariables.Courbes.IsPresent("EA3") >= 0 ? System.Drawing.Color.YellowGreen : System.Drawing.Color.Silver);
			}

            // The window title is rewritten on every tick with the current time and the interface
            // debug string.
            this.Text = DateTime.Now.ToString() + " : " + Orphys.DEBUG_STR;

            // Change handling for the four sockets runs only with recognition enabled, so with
            // recognition off a sensor swap never removes curves.
            if (gData._Config_Logiciel._Config_Reco > 0)
            {
                // For socket i, the candidate curve names are "EA" + i, "EA" + (4 + i) and "C" +
                // (i + 1); for example socket 1 gives "EA1", "EA5" and "C2".
                for (Byte i = 0; i <= 3; i++)
                {
                    string EAx = "EA" + (Int32)i;
                    string EAy = "EA" + (4 + i);
                    string Cx = "C" + (i + 1);

                    // Acts only when the sensor index found this tick differs from the one already
                    // handled; OldDB15 is updated inside the loop, so the next tick sees no
                    // change.
                    if (ActuDB15[i] != OldDB15[i])
                    {
                        // Each of the four passes removes at most one curve, trying the names in
                        // priority order "EA" + i, then "EA" + (4 + i), then "C" + (i + 1). Up to
                        // four curves can therefore go per changed socket and tick. Indices are
                        // looked up again on every pass because each removal shifts the later
                        // entries.
                        for (Int32 count2 = 0; count2 < 4; count2++)
                        {
                            tt = ClsVariables.Courbes.IsPresent(EAx);
                            short ttEn = ClsVariables.Courbes.IsPresent(EAy);
                            short ttEA = ClsVariables.Courbes.IsPresent(Cx);
                            // The index adjustment is identical in all three branches. If the
                            // X-axis curve sits after the removed one, its index drops by one to
                            // follow the shift. If it is the removed curve, the X-axis selection
                            // is cleared (-1) and its label emptied. Example: SignalAxeX = 5 and
                            // curve 2 removed gives SignalAxeX = 4.
                            if (tt >= 0)
                            {
                                if (SignalAxeX > tt)
                                {
                                    SignalAxeX--;
                                }
                                else if (SignalAxeX == tt)
                                {
                                    SignalAxeX = -1;
                                    PictAxeX.Text = "";
                                }
                                ClsVariables.Courbes.RemoveAt(tt);
                            }
                            else if (ttEn >= 0)
                            {
                                if (SignalAxeX > ttEn)
                                {
                                    SignalAxeX--;
                                }
                                else if (SignalAxeX == ttEn)
                                {
                                    SignalAxeX = -1;
                                    PictAxeX.Text = "";
                                }
                                ClsVariables.Courbes.RemoveAt(ttEn);
                            }
                            else if (ttEA >= 0)
                            {
                                if (SignalAxeX > ttEA)
                                {
                                    SignalAxeX--;
                                }
                                else if (SignalAxeX == ttEA)
                                {
                                    SignalAxeX = -1;
                                    PictAxeX.Text = "";
                                }
                                ClsVariables.Courbes.RemoveAt(ttEA);
                            }
                            // Keeps the shared X-axis index in gData in step with the form's copy
                            // after every pass, including passes that removed nothing.
                            gData.AxeX_ALL = SignalAxeX;
                            OldDB15[i] = ActuDB15[i];
                        }
                    }
                }
            }

            // Cascade that hides the gauge, view button, checkbox and calibrate button of every
            // slot numbered above the curve count; e.g. LenNormal = 5 hides slots 6 to 12. Slots
            // in use are made visible again in the loop below.
            if (ClsVariables.Courbes.LenNormal < 12)
            {
                BTVue12.Visible = false;
                CheckVue12.Visible = false;
                Vu12.Visible = false;
                btCalibre12.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 11)
            {
                BTVue11.Visible = false;
                CheckVue11.Visible = false;
                Vu11.Visible = false;
                btCalibre11.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 10)
            {
                BTVue10.Visible = false;
                CheckVue10.Visible = false;
                Vu10.Visible = false;
                btCalibre10.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 9)
            {
                BTVue9.Visible = false;
                CheckVue9.Visible = false;
                Vu9.Visible = false;
                btCalibre9.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 8)
            {
                BTVue8.Visible = false;
                CheckVue8.Visible = false;
                Vu8.Visible = false;
                btCalibre8.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 7)
            {
                BTVue7.Visible = false;
                CheckVue7.Visible = false;
                Vu7.Visible = false;
                btCalibre7.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 6)
            {
                BTVue6.Visible = false;
                CheckVue6.Visible = false;
                Vu6.Visible = false;
                btCalibre6.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 5)
            {
                BTVue5.Visible = false;
                CheckVue5.Visible = false;
                Vu5.Visible = false;
                btCalibre5.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 4)
            {
                BTVue4.Visible = false;
                CheckVue4.Visible = false;
                Vu4.Visible = false;
                btCalibre4.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 3)
            {
                BTVue3.Visible = false;
                CheckVue3.Visible = false;
                Vu3.Visible = false;
                btCalibre3.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 2)
            {
                BTVue2.Visible = false;
                CheckVue2.Visible = false;
                Vu2.Visible = false;
                btCalibre2.Visible = false;
            }
            if (ClsVariables.Courbes.LenNormal < 1)
            {
                BTVue1.Visible = false;
                CheckVue1.Visible = false;
                Vu1.Visible = false;
                btCalibre1.Visible = false;
            }
            
            // One pass per live curve, up to the twelve gauge slots; slot i + 1 displays curve i.
            if (ClsVariables.Courbes.LenNormal > 0)
			{
				for (Byte i = 0; i < ClsVariables.Courbes.LenNormal; i++)
				{
                    // Placeholder objects that the switch below replaces with the form's own gauge
                    // and view button for this slot.
                    VuMetre.nvu Jauge = new VuMetre.nvu();
                    PictureBox Btn = new PictureBox();

                    int value1 = 0;
                    float min = 0;
                    float max = 0;

                    // Gets the display range for curve i; min and max set the gauge scale and its
                    // end labels.
                    gData.CalculCalibreMaxMin(i, ref min, ref max);

					// Picks the raw reading for the curve from its series number: 232-235 read
					// ADC[0..3], 236-239 read ADC[4..7], 240-247 read ADC[8..15], and 248-251 read
					// FRONT[0..3]. Any other series number leaves value1 at 0.
					switch (ClsVariables.Courbes.Signal[i].Numserie)
					{
						case (236) : // EA0 OrphyLAB
							value1 = Orphys.OrphyLABDetect.ADC[4] ; break;
                        case 237: //EA1 OrphyLAB
                            value1 = Orphys.OrphyLABDetect.ADC[5]; break;
                        case 238: //EA2 OrphyLAB
                            value1 = Orphys.OrphyLABDetect.ADC[6]; break;
                        case 239: //EA3 OrphyLAB
                            value1 = Orphys.OrphyLABDetect.ADC[7]; break;
						case 232: //EA0 OrphyGTI
                            value1 = Orphys.OrphyLABDetect.ADC[0]; break;
						case 233: //EA1 OrphyGTI
                            value1 = Orphys.OrphyLABDetect.ADC[1]; break;
						case 234: //EA2 OrphyGTI
                            value1 = Orphys.OrphyLABDetect.ADC[2]; break;
						case 235: //EA3 OrphyGTI
                            value1 = Orphys.OrphyLABDetect.ADC[3]; break;
                        case 248: // Front 0
                            value1 = Orphys.OrphyLABDetect.FRONT[0];
                            break;
                        case 249: // Front 1
                            value1 = Orphys.OrphyLABDetect.FRONT[1];
                            break;
                        case 250: // Front 2
                            value1 = Orphys.OrphyLABDetect.FRONT[2]; 
                            break;
                        case 251: // Front 3
                            value1 = Orphys.OrphyLABDetect.FRONT[3];
                            break;
                        case 240: // Multimetre C1
                            value1 = Orphys.OrphyLABDetect.ADC[8];
                            break;
                        case 241: // Multimetre C2
                            value1 = Orphys.OrphyLABDetect.ADC[9];
                            break;
                        case 242: // Multimetre C3
                            value1 = Orphys.OrphyLABDetect.ADC[10];
                            break;
                        case 243: // Multimetre C4
                            value1 = Orphys.OrphyLABDetect.ADC[11];
                            break;
                        case 244: // Multimetre C1'
                            value1 = Orphys.OrphyLABDetect.ADC[12];
                            break;
                        case 245: // Multimetre C2'
                            value1 = Orphys.OrphyLABDetect.ADC[13];
                            break;
                        case 246: // Multimetre C3'
                            value1 = Orphys.OrphyLABDetect.ADC[14];
                            break;
                        case 247: // Multimetre C4'
                            value1 = Orphys.OrphyLABDetect.ADC[15];
                            break;
					}

                    // Chooses how the raw value becomes a displayed quantity, checked in order:
                    // the RADAR formula first, then TensionCalcul2 for signals with Front <= 0,
                    // then the Front == 60 cases, and finally division by Front.
                    if (ClsVariables.Courbes.Signal[i].Info.RADAR > 0)
                    {
                        // RADAR example: value1 = 100 gives (2500 + 320) / 1000000 = 0.00282, then
                        // × 340.29 = 0.9596, then halved = 0.4798.
                        volts = (((value1 * 25f) + 320f) / 1000000f);
                        volts *= 340.29f;
                        volts /= 2f;
                    }
                    else if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
                    {
                        volts = gData.TensionCalcul2(value1, ClsVariables.Courbes.Signal[i], false, true);
                    }
                    else if ((ClsVariables.Courbes.Signal[i].Info.Front == 60) && (ClsVariables.Courbes.Signal[i].Info.Calibre == 0))
                    {
                        volts = gData.TensionCalcul2(value1, ClsVariables.Courbes.Signal[i], false, true);
                    }
                    else if ((ClsVariables.Courbes.Signal[i].Info.Front == 60) && (ClsVariables.Courbes.Signal[i].Info.Calibre == 1))
                    {
                        // With Front 60 and Calibre 1, the raw count is shown unchanged.
                        volts = value1;
                    }
                    else
                    {
                        volts = value1 / ClsVariables.Courbes.Signal[i].Info.Front;
                    }

					// The entry is read out, its MultimetreActu is set to the new reading, and the
					// entry is written back to the collection, so the stored signal carries the
					// latest value.
					ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[i];
					signal.MultimetreActu = volts;
					ClsVariables.Courbes.Signal[i] = signal;

                    // Gauge position as a percentage of the min-max range: min 0, max 10 and volts
                    // 2.5 give 25. Readings outside the range give values below 0 or above 100.
                    value1 = (Int32)(((volts - min) * 100f) / (max - min));
					
					// Maps curve index 0-11 to the form's gauge Vu1-Vu12 and view button
					// BTVue1-BTVue12; for a larger index the placeholders stay in use.
					switch (i)
					{
						case 0 : 
							Jauge = Vu1; 
							Btn = BTVue1;
							break;
						case 1 : 
							Jauge = Vu2; 
							Btn = BTVue2;
							break;
						case 2 : 
							Jauge = Vu3; 
							Btn = BTVue3;
							break;
						case 3 : 
							Jauge = Vu4; 
							Btn = BTVue4;
							break;
						case 4 : 
							Jauge = Vu5; 
							Btn = BTVue5;
							break;
						case 5 : 
							Jauge = Vu6; 
							Btn = BTVue6;
							break;
						case 6 : 
							Jauge = Vu7; 
							Btn = BTVue7;
							break;
						case 7 : 
							Jauge = Vu8; 
							Btn = BTVue8;
							break;
						case 8 : 
							Jauge = Vu9; 
							Btn = BTVue9;
							break;
						case 9 : 
							Jauge = Vu10; 
							Btn = BTVue10;
							break;
						case 10 : 
							Jauge = Vu11; 
							Btn = BTVue11;
							break;
						case 11 : 
							Jauge = Vu12; 
							Btn = BTVue12;
							break;
					}

                    // Tag is 1 only for DB15 sensors with CalibraADJUST > 0, and 0 otherwise.
                    Btn.Tag = 0;
                    if (ClsVariables.Courbes.Signal[i].IsDB15)
                    {
                        if (ClsVariables.Courbes.Signal[i].Math.CalibraADJUST > 0)
                        {
                            Btn.Tag = 1;
                        }
                    }

					Jauge._position = value1;
					Jauge._Nom_Signal = ClsVariables.Courbes.Signal[i].Info.NomSignal;
					Jauge._free_txtmin = min.ToString();
					Jauge._free_txtmax = max.ToString();

                    // Calibre 0 shows the primary unit, any other value the secondary one; a
                    // virtual quantity then overrides either with its own unit.
                    if (ClsVariables.Courbes.Signal[i].Info.Calibre == 0)
                    {
					    Jauge._free_unite = ClsVariables.Courbes.Signal[i].Info.Unite;
                    }
                    else
                    {
                        Jauge._free_unite = ClsVariables.Courbes.Signal[i].Info.Unite2;
                    }

                    if (ClsVariables.Courbes.Signal[i].Virtuel.GrandeurVirtuel)
                    {
                        Jauge._free_unite = ClsVariables.Courbes.Signal[i].Virtuel.strUnite;
                    }

                    // The displayed text comes from gData.MiseEnForme applied to the converted
                    // reading, not from the gauge position.
                    Jauge._free_valString = gData.MiseEnForme(volts, ClsVariables.Courbes.Signal[i]);

                    // Writes the configured objects back into their slot and makes its gauge, view
                    // button and checkbox visible. The calibrate button is shown only for curves
                    // with Front <= 0.
                    switch (i)
                    {
                        case 0 : 
                            BTVue1 = Btn; 
                            Vu1 = Jauge; 
                            BTVue1.Visible = true; 
                            CheckVue1.Visible = true; 
                            Vu1.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre1.Visible = true;
							}
                            break;
                        case 1 : BTVue2 = Btn; Vu2 = Jauge; BTVue2.Visible = true; CheckVue2.Visible = true; Vu2.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre2.Visible = true;
							}
                            break;
                        case 2 : BTVue3 = Btn; Vu3 = Jauge; BTVue3.Visible = true; CheckVue3.Visible = true; Vu3.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre3.Visible = true;
							}
                            break;
                        case 3 : BTVue4 = Btn; Vu4 = Jauge; BTVue4.Visible = true; CheckVue4.Visible = true; Vu4.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre4.Visible = true;
							}
                            break;
                        case 4 : BTVue5 = Btn; Vu5 = Jauge; BTVue5.Visible = true; CheckVue5.Visible = true; Vu5.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre5.Visible = true;
							}
                            break;
                        case 5 : BTVue6 = Btn; Vu6 = Jauge; BTVue6.Visible = true; CheckVue6.Visible = true; Vu6.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre6.Visible = true;
							}
                            break;
                        case 6 : BTVue7 = Btn; Vu7 = Jauge; BTVue7.Visible = true; CheckVue7.Visible = true; Vu7.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre7.Visible = true;
							}
                            break;
                        case 7 : BTVue8 = Btn; Vu8 = Jauge; BTVue8.Visible = true; CheckVue8.Visible = true; Vu8.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre8.Visible = true;
							}
                            break;
                        case 8 : BTVue9 = Btn; Vu9 = Jauge; BTVue9.Visible = true; CheckVue9.Visible = true; Vu9.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre9.Visible = true;
							}
                            break;
                        case 9 : BTVue10 = Btn; Vu10 = Jauge; BTVue10.Visible = true; CheckVue10.Visible = true; Vu10.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre10.Visible = true;
							}
                            break;
                        case 10 : BTVue11 = Btn; Vu11 = Jauge; BTVue11.Visible = true; CheckVue11.Visible = true; Vu11.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre11.Visible = true;
							}
                            break;
                        case 11 : BTVue12 = Btn; Vu12 = Jauge; BTVue12.Visible = true; CheckVue12.Visible = true; Vu12.Visible = true;
                            if (ClsVariables.Courbes.Signal[i].Info.Front <= 0)
							{
								btCalibre12.Visible = true;
							}
                            break;
                    }
				}
      
			}

			// Redraws the main screen after all signal readings have been updated.
			RefreshEcran();

			// The multimeter view is refreshed only when multimeter mode is active.
			if (MODE_MULTI)
			{
				MAJEcranMultimetre();
			}

		}

		/// <summary>
		/// The timer is disabled while RefreshControles runs and enabled again afterwards, so no
		/// further tick is raised during a refresh.
		/// </summary>
		private void Timer1Tick(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			RefreshControles();

			timer1.Enabled = true;

            // Once FINI_PROCESS is set, the timer stops for good and the form switches to its
            // disconnected layout, leaving only the connection button and Label1 active.
            if (FINI_PROCESS)
            {
                timer1.Enabled = false;
                Panel1.Visible = false;
                BT_CONNECTION.Visible = true;

                Zone_EA0.Visible = false;
                Zone_EA1.Visible = false;
                Zone_EA2.Visible = false;
                Zone_EA3.Visible = false;

                GroupBox1.Visible = false;
                grpGenerateur.Visible = false;

                Label1.Visible = true;

                BT_CONNECTION.Enabled = true;
            }

        }

		/// <summary>
		/// Starts the interface connection through Connexion.
		/// </summary>
		private void BT_CONNECTION_Click(System.Object sender, System.EventArgs e)
		{
			Connexion();
		}

		/// <summary>
		/// Stops the connection and releases grafx before ExitThread ends the message loop of the
		/// current thread.
		/// </summary>
		private void Bt_QUITTER_Click(System.Object sender, System.EventArgs e)
		{
			StopConnexion();
			SaveEtatGenerateur();
			this.grafx.Dispose();
			System.Windows.Forms.Application.ExitThread();
		}

		/// <summary>
		/// Lets the user pick a measurement file from the AlvaVio\MESURES folder under the user's
		/// documents, filtered on the extension in gData.g_TypeFichiers.
		/// </summary>
		private void Bt_TP_Click(System.Object sender, System.EventArgs e)
		{
			OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
			OpenFileDialog1.Title = "Importer un fichier ...";
            // Chemin des fichiers essai
            OpenFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\MESURES";
            OpenFileDialog1.Filter = gData.g_TypeFichiers + " (*." + gData.g_TypeFichiers + ")|*." + gData.g_TypeFichiers;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Keeps the folder part including its trailing separator; e.g. "D:\data\essai.x"
                // gives "D:\data\".
                gData.PATH_TP = OpenFileDialog1.FileName.Substring(0, OpenFileDialog1.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			    gData.FICHIER_TP = OpenFileDialog1.FileName;
			    // Accepts the file only when its last four characters contain the expected
			    // extension. On a mismatch PATH_TP is cleared and the form stays open, while
			    // FICHIER_TP keeps the chosen name.
			    if (gData.FICHIER_TP.Substring(gData.FICHIER_TP.Length - 4, 4).Contains(gData.g_TypeFichiers))
			    {
			   	    gData.m_APPLICATION_RUN = 3; // execution d'un TP
                }
                else
                {
                    gData.PATH_TP = "";
                    return;
                }
				// Same shutdown sequence as Bt_ACQUISITION_Click, but with the run mode already
				// set to 3 above.
				CLOSE_FOR_ACQUI = true;
				gData.FirstPageIsFormGENE = false;
                SaveEtatGenerateur();
                StopConnexion();
                this.grafx.Dispose();
                this.Dispose();
			}
		}


		/// <summary>
		/// Sets run mode 1 and closes this form. The flags are set and the generator state saved
		/// before the connection is stopped and grafx and the form are disposed.
		/// </summary>
		private void Bt_ACQUISITION_Click(System.Object sender, System.EventArgs e)
		{
			CLOSE_FOR_ACQUI = true;
			gData.FirstPageIsFormGENE = false;
            SaveEtatGenerateur();
            gData.m_APPLICATION_RUN = 1; // acquisition connectee
            StopConnexion();
            this.grafx.Dispose();
			this.Dispose();
		}

		private void button2_Click(System.Object sender, System.EventArgs e)
		{
            // The button is disabled during the toggle and re-enabled at the end.
            button2.Enabled = false;
            // When the panel opens, the control is loaded with the current Orphys.GBFsys settings;
            // the button turns green while the panel is shown and red once hidden.
            if (!grpGenerateur.Visible)
            {
                button2.BackColor = Color.Green;
                grpGenerateur.Visible = true;

                ctrlGenerateur1.FncUpdate((float)Orphys.GBFsys.amplitude, (float)Orphys.GBFsys.offset, (float)Orphys.GBFsys.ValFreq, Orphys.GBFsys.unitFreq, 200, Orphys.GBFsys.Formule, Orphys.GBFsys.Forme);
            }
            else
            {
                button2.BackColor = Color.Red;
                grpGenerateur.Visible = false;
            }
            button2.Enabled = true;

		}

        public void SaveEtatGenerateur()
        {
        }

        public void LoadEtatGenerateur()
        {
            // Lecture des fiichiers config
            Fichiers.LireConfigGenerateur();
        }


        /// <summary>
        /// Copies the generator control's settings into Orphys.GBFsys and fills
        /// Orphys.Generateur.BufferOut with the control's table. The buffer is created first if it
        /// does not exist yet, because it is filled by reference. ChangeForme is raised only after
        /// the parameters and the buffer have both been updated.
        /// </summary>
        private void ctrlGenerateur1_ApresStatusEvent(object sender, VisuControls.CustomEventArgs e)
        {
            Orphys.GBFsys.Forme = ctrlGenerateur1._TYPE_SIGNAL;
            Orphys.GBFsys.offset = ctrlGenerateur1.Offset;
            Orphys.GBFsys.amplitude = ctrlGenerateur1.Amplitude;
            Orphys.GBFsys.MONO = 1;
            Orphys.GBFsys.ValFreq = ctrlGenerateur1.ValFreq;
            Orphys.GBFsys.unitFreq = ctrlGenerateur1.UnitFreq;
            Orphys.GBFsys.rapport = ctrlGenerateur1.Rapport; 
            if (Orphys.Generateur.BufferOut == null) Orphys.Generateur.Initialize();
            ctrlGenerateur1.FuncRecupereTableau(ref Orphys.Generateur.BufferOut);
            Orphys.GBFsys.ChangeForme = true;
        }

        /// <summary>
        /// Prepares the generator control before it updates: the voltage range is ±10 on a GTI2
        /// interface and ±5 otherwise. The point count is then derived from the current frequency
        /// and unit.
        /// </summary>
        private void ctrlGenerateur1_AvantStatusEvent(object sender, VisuControls.CustomEventArgs e)
        {
            Int32 v_resolution = 0, v_nb = 0;
            float v_val = ctrlGenerateur1.ValFreq;
            string v_unit = ctrlGenerateur1.UnitFreq;

            if (Orphys.IsGTI2())
            {
                ctrlGenerateur1.TensionMax = 10;
                ctrlGenerateur1.TensionMin = -10;
            }
            else
            {
                ctrlGenerateur1.TensionMax = 5;
                ctrlGenerateur1.TensionMin = -5;
            }

            // v_resolution and v_nb receive extra results from CalculNombrePoints; only the
            // returned point count is used here.
            ctrlGenerateur1.NbPoints = Orphys.CalculNombrePoints(v_val, v_unit, ref v_resolution, ref v_nb);
        }


        /// <summary>
        /// Shared by the twelve calibrate buttons; the sender identifies the slot, and the
        /// connection stays stopped while the calibration dialog is open.
        /// </summary>
        private void btCalibre1_Click(System.Object sender, System.EventArgs e)
        {
            Boolean wasvisible = grpGenerateur.Visible;

            StopConnexion();

            Label1.Text = "INTERFACE\r\n EN MODE\r\nCALIBRAGE";

            timer1.Enabled = false;
            // Holds the curve index 0-11 of the clicked slot; a sender that matches none of the
            // buttons leaves it at 0.
            int Numserie = 0;

            Button BTVueX = (Button)sender;
            
            if (BTVueX == btCalibre1)
            {
                Numserie = 0;
            }
            else if (BTVueX == btCalibre2)
            {
                Numserie = 1;
            }
            else if (BTVueX == btCalibre3)
            {
                Numserie = 2;
            }
            else if (BTVueX == btCalibre4)
            {
                Numserie = 3;
            }
            else if (BTVueX == btCalibre5)
            {
                Numserie = 4;
            }
            else if (BTVueX == btCalibre6)
            {
                Numserie = 5;
            }
            else if (BTVueX == btCalibre7)
            {
                Numserie = 6;
            }
            else if (BTVueX == btCalibre8)
            {
                Numserie = 7;
            }
            else if (BTVueX == btCalibre9)
            {
                Numserie = 8;
            }
            else if (BTVueX == btCalibre10)
            {
                Numserie = 9;
            }
            else if (BTVueX == btCalibre11)
            {
                Numserie = 10;
            }
            else if (BTVueX == btCalibre12)
            {
                Numserie = 11;
            }

            // For a curve with CalibraADJUST > 0, a dialog opens only for RECO 1096 with GAMME 1:
            // Calibre 0 opens FrmMETTLER, any other Calibre opens FrmCalibrage1. Other adjustable
            // curves open nothing. Curves without CalibraADJUST always open FrmCalibrage1.
            if (ClsVariables.Courbes.Signal[Numserie].Math.CalibraADJUST > 0)
            {
                if (ClsVariables.Courbes.Signal[Numserie].Info.RECO == 1096 && ClsVariables.Courbes.Signal[Numserie].Info.GAMME == 1)
                {
                    if ((ClsVariables.Courbes.Signal[Numserie].Info.Calibre == 0))
                    {
                        FrmMETTLER frm = new FrmMETTLER();
                        frm.ShowD(Numserie, -1, false);
                    }
                    else
                    {
                        FrmCalibrage1 frm1 = new FrmCalibrage1();
                        frm1.ShowD(Numserie, -1, false);
                    }
                }
            }
            else
            {
                FrmCalibrage1 frm = new FrmCalibrage1();
                frm.ShowD(Numserie, -1, false);
            }


			// Makes the form topmost briefly after the dialog closes, to bring it back to the
			// front, then drops the flag.
			TopMost = true;
			gData.WaitTime(100);
			TopMost = false;

			// Reconnects and restores the generator panel to the visibility it had before the
			// click.
			Connexion();

            grpGenerateur.Visible = wasvisible;
        
		}

		/// <summary>
		/// Resets the session: every MDI child of MDIGTI2.Default is closed, its list box emptied
		/// and the curve collection cleared.
		/// </summary>
		private void btRAZAll_Click(System.Object sender, System.EventArgs e)
		{
            foreach (Form frmenfant in MDIGTI2.Default.MdiChildren)
			{
				frmenfant.Close();
			}

            MDIGTI2.Default.ListBoxPlus1.ItemsClear();

			ClsVariables.Courbes.Clear();

		}

        /// <summary>
        /// Shows the info dialog modally, choosing FrmInfoORPHYLABPlus when
        /// InterfaceORPHYLAB.m_Secteur is set and FrmInfoORPHYLAB otherwise.
        /// </summary>
        private void BtInfo_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Form frmInfo;
            if (InterfaceORPHYLAB.m_Secteur)
            {
                frmInfo = new FrmInfoORPHYLABPlus();
            }
            else
            {
                frmInfo = new FrmInfoORPHYLAB();
            }
            frmInfo.ShowDialog();
        }

        /// <summary>
        /// Disables itself on its first tick, so timer3 fires at most once each time it is enabled.
        /// </summary>
        private void timer3_Tick(object sender, System.EventArgs e)
        {
            timer3.Enabled = false;
        }
    }
}
