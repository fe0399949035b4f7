/*
 * Connects to an acquisition interface, polls its channels, and shows each channel as a gauge row
 * on the form, with an optional panel that enlarges the chosen gauges. Connexion starts a
 * background loop (ThreadFirstGTI2) and the timer. That loop and Timer1Tick share FINI_PROCESS:
 * the loop sets it when the device stops answering, and the next tick switches the form back to
 * its disconnected state. On each tick, RefreshControles reads the raw values, converts them,
 * fills the twelve Vu/BTVue/CheckVue rows and then RefreshEcran. When multi mode is on,
 * MAJEcranMultimetre copies the checked gauges into TmpVue and onto the panel gauges, and
 * AjusteEcransMultimetre sizes up to four panel gauges.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace AlvaVio
{
    public partial class FirstCAPTO2ALL : Form
    {
        /// <summary>
        /// Rebuilds the enlarged panel. It hides every panel gauge, lets MAJEcranMultimetre pick
        /// and copy the checked gauges, then sizes VuMulti1–4 for how many were picked. When
        /// nothing is picked, or the copy throws, the count is 0 and the panel is left with its
        /// gauges hidden.
        /// </summary>
        public void AjusteEcransMultimetre()
        {
            short num = 0;
            Panel1.Visible = true;
            // Hiding first means a gauge whose TmpVue slot is no longer selected stays hidden
            // after the copy below sets Visible from TmpVue.
            foreach (Control control in Panel1.Controls)
            {
                if (control is VuMetre.nvu)
                {
                    control.Visible = false;
                }
            }

            // Returns the number of checked, visible gauges; that number drives the layout switch
            // below.
            num = MAJEcranMultimetre();
            if (num > 0)
            {
                // Repeats the copy already done inside MAJEcranMultimetre and also sets the unit,
                // which that method's copy does not set.
                foreach (Control control in Panel1.Controls)
                {
                    if (control is VuMetre.nvu)
                    {
                        // Each panel gauge's Tag must hold an integer that is a valid TmpVue
                        // index; a missing or non-numeric Tag throws here, because this loop has
                        // no try.
                        int index = int.Parse(control.Tag.ToString());
                        VuMetre.nvu nvu = (VuMetre.nvu)control;
                        nvu._position = TmpVue[index]._position;
                        nvu._Nom_Signal = TmpVue[index]._Nom_Signal;
                        nvu._free_txtmin = TmpVue[index]._free_txtmin.ToString();
                        nvu._free_txtmax = TmpVue[index]._free_txtmax.ToString();
                        nvu._free_valString = TmpVue[index]._free_valString;
                        nvu._type_VU = (VuMetre.nvu.typeVU)TmpVue[index]._Type;
                        nvu.Visible = TmpVue[index].Visible;
                        nvu._free_unite = TmpVue[index]._free_unite;
                    }
                }

                // Layout area: 40 px from the top, 9 px from the left, form height minus 80 and
                // form width minus 27. For a 600×800 form that gives 520×773, so VuMulti1 starts
                // at full size.
                int num5 = 40;
                int num6 = 9;
                int num7 = Height - 40 - num5;
                int num8 = Width - 27;
                VuMulti1.Height = num7;
                VuMulti1.Width = num8;
                VuMulti1.Left = num6;
                VuMulti1.Top = num5;
                // A count of 1 keeps the full-size VuMulti1. A count above 4 falls through with
                // only VuMulti1 sized; the other panel gauges keep their earlier bounds.
                switch (num)
                {
                    // Two gauges are stacked: with 520 px available, each is 260 px tall and the
                    // second starts at 40+260=300.
                    case 2:
                        VuMulti1.Height = num7 / 2;
                        VuMulti2.Height = num7 / 2;
                        VuMulti2.Width = num8;
                        VuMulti2.Left = num6;
                        VuMulti2.Top = VuMulti1.Top + VuMulti1.Height;
                        break;
                    // Three stacked rows: 520/3 gives 173 px each by integer division, with tops
                    // at 40, 213 and 386.
                    case 3:
                        VuMulti1.Height = num7 / 3;
                        VuMulti2.Height = num7 / 3;
                        VuMulti3.Height = num7 / 3;
                        VuMulti2.Width = num8;
                        VuMulti3.Width = num8;
                        VuMulti2.Left = num6;
                        VuMulti3.Left = num6;
                        VuMulti2.Top = VuMulti1.Top + VuMulti1.Height;
                        VuMulti3.Top = VuMulti2.Top + VuMulti2.Height;
                        break;
                    // Four gauges form a 2×2 grid: with 520×773 each cell is 260×386. VuMulti2
                    // sits right of VuMulti1, and VuMulti3 and VuMulti4 form the second row.
                    case 4:
                        VuMulti1.Height = num7 / 2;
                        VuMulti2.Height = num7 / 2;
                        VuMulti3.Height = num7 / 2;
                        VuMulti4.Height = num7 / 2;
                        VuMulti1.Width = num8 / 2;
                        VuMulti2.Width = num8 / 2;
                        VuMulti3.Width = num8 / 2;
                        VuMulti4.Width = num8 / 2;
                        VuMulti2.Left = VuMulti1.Left + VuMulti1.Width;
                        VuMulti3.Left = num6;
                        VuMulti4.Left = VuMulti3.Left + VuMulti3.Width;
                        VuMulti2.Top = num5;
                        VuMulti3.Top = VuMulti1.Top + VuMulti1.Height;
                        VuMulti4.Top = VuMulti2.Top + VuMulti2.Height;
                        break;
                }
            }
        }

        /// <summary>
        /// Walks the twelve row checkboxes in order and counts those that are both visible and
        /// checked. ret is the count and also the TmpVue slot written on each pass, so the first
        /// checked gauge lands in TmpVue[1], the second in TmpVue[2], and so on. It then pushes
        /// TmpVue onto the panel gauges by Tag and returns the count, or 0 if that push throws.
        /// </summary>
        private short MAJEcranMultimetre()
        {
            short ret = 0;
            // Before the first checked row, vu is this fresh control, so the pass for each leading
            // unchecked row copies a default gauge into TmpVue[0].
            VuMetre.nvu vu = new VuMetre.nvu();

            // Clears the visibility of slots 0 to 11 so that only slots rewritten in this call end
            // up visible.
            for (byte i = 0; i <= 11; i = (byte)(i + 1))
            {
                TmpVue[i].Visible = false;
            }

            for (byte i = 0; i <= 11; i = (byte)(i + 1))
            {
                // Case i maps to CheckVue(i+1) and Vu(i+1). When the row is not selected, vu keeps
                // the last selected gauge and ret does not change.
                switch (i)
                {
                    case 0:
                        if (CheckVue1.Visible && CheckVue1.Checked)
                        {
                            ret++;
                            vu = Vu1;
                        }

                        break;
                    case 1:
                        if (CheckVue2.Visible && CheckVue2.Checked)
                        {
                            ret++;
                            vu = Vu2;
                        }

                        break;
                    case 2:
                        if (CheckVue3.Visible && CheckVue3.Checked)
                        {
                            ret++;
                            vu = Vu3;
                        }

                        break;
                    case 3:
                        if (CheckVue4.Visible && CheckVue4.Checked)
                        {
                            ret++;
                            vu = Vu4;
                        }

                        break;
                    case 4:
                        if (CheckVue5.Visible && CheckVue5.Checked)
                        {
                            ret++;
                            vu = Vu5;
                        }

                        break;
                    case 5:
                        if (CheckVue6.Visible && CheckVue6.Checked)
                        {
                            ret++;
                            vu = Vu6;
                        }

                        break;
                    case 6:
                        if (CheckVue7.Visible && CheckVue7.Checked)
                        {
                            ret++;
                            vu = Vu7;
                        }

                        break;
                    case 7:
                        if (CheckVue8.Visible && CheckVue8.Checked)
                        {
                            ret++;
                            vu = Vu8;
                        }

                        break;
                    case 8:
                        if (CheckVue9.Visible && CheckVue9.Checked)
                        {
                            ret++;
                            vu = Vu9;
                        }

                        break;
                    case 9:
                        if (CheckVue10.Visible && CheckVue10.Checked)
                        {
                            ret++;
                            vu = Vu10;
                        }

                        break;
                    case 10:
                        if (CheckVue11.Visible && CheckVue11.Checked)
                        {
                            ret++;
                            vu = Vu11;
                        }

                        break;
                    case 11:
                        if (CheckVue12.Visible && CheckVue12.Checked)
                        {
                            ret++;
                            vu = Vu12;
                        }

                        break;
                }

                // Runs on every pass, selected or not, so an unselected row rewrites TmpVue[ret]
                // with the same gauge again. With twelve rows checked, ret reaches 12, so slot 12
                // is written as well.
                try
                {
                    TmpVue[ret]._position = vu._position;
                    TmpVue[ret]._Nom_Signal = vu._Nom_Signal;
                    // The gauge's min and max are stored as text and parsed back to float here. If
                    // the parse fails or the index is out of range, the empty catch skips the rest
                    // of this slot's copy.
                    TmpVue[ret]._free_txtmin = float.Parse(vu._free_txtmin);
                    TmpVue[ret]._free_txtmax = float.Parse(vu._free_txtmax);
                    TmpVue[ret]._free_valString = vu._free_valString;
                    TmpVue[ret]._Type = (byte)vu._type_VU;
                    TmpVue[ret]._free_unite = vu._free_unite;
                    TmpVue[ret].Visible = true;
                }
                catch
                {
                }
            }

            try
            {
                // Copies TmpVue back into each panel gauge chosen by its Tag index. This copy sets
                // no unit; AjusteEcransMultimetre sets it afterwards.
                if (ret > 0)
                {
                    foreach (Control control in Panel1.Controls)
                    {
                        if (!(control is VuMetre.nvu))
                        {
                            continue;
                        }

                        int index = int.Parse(control.Tag.ToString());
                        VuMetre.nvu nvu = (VuMetre.nvu)control;
                        nvu._position = TmpVue[index]._position;
                        nvu._Nom_Signal = TmpVue[index]._Nom_Signal;
                        nvu._free_txtmin = TmpVue[index]._free_txtmin.ToString();
                        nvu._free_txtmax = TmpVue[index]._free_txtmax.ToString();
                        nvu._free_valString = TmpVue[index]._free_valString;
                        nvu._type_VU = (VuMetre.nvu.typeVU)TmpVue[index]._Type;
                        nvu.Visible = TmpVue[index].Visible;
                    }
                }
            }
            catch
            {
                // Any failure in the panel copy reports zero selected gauges, so
                // AjusteEcransMultimetre skips its layout step.
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// Opens the enlarged panel. It does nothing while NbreVUES is 0 or below.
        /// </summary>
        private void ToolStripMenuItemGES_Click(object sender, EventArgs e)
        {
            if (NbreVUES > 0)
            {
                // MODE_MULTI makes every later RefreshControles pass refresh the panel through
                // MAJEcranMultimetre.
                MODE_MULTI = true;
                Panel1.Visible = true;
                AjusteEcransMultimetre();
            }
        }

        /// <summary>
        /// Leaves multi mode. Refreshes stop calling MAJEcranMultimetre and the panel is hidden.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            MODE_MULTI = false;
            Panel1.Visible = false;
        }

        /// <summary>
        /// Background polling loop started by Connexion. It keeps calling ModeMultimetre1 until
        /// FINI_PROCESS is set, either here or by StopConnexion.
        /// </summary>
        public void ThreadFirstGTI2()
        {
            FINI_PROCESS = false;
            while (!FINI_PROCESS)
            {
                try
                {
                    // A false result is treated as a dropped link: the buffer is emptied and a
                    // reconnect is tried, with one more attempt after a second emptying.
                    if (!Orphys.ModeMultimetre1())
                    {
                        Orphys.VideBuffer();
                        if (Orphys.Connexion(true) <= 0L)
                        {
                            Orphys.VideBuffer();
                            // Only when both reconnect attempts return 0 or less does the loop
                            // end. Timer1Tick then sees FINI_PROCESS and resets the form.
                            if (Orphys.Connexion(true) <= 0L)
                            {
                                FINI_PROCESS = true;
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception from the device calls also ends the loop rather than retrying.
                    FINI_PROCESS = true;
                }
            }

            // Set again on exit so the flag is true whichever way the loop ended.
            FINI_PROCESS = true;
        }

        /// <summary>
        /// Runs when the connect button is clicked. On success it sets up the interface, records
        /// the sensors present, starts the timer and the polling thread, and returns early. On
        /// failure or exception it falls through to the "not connected" state at the end.
        /// </summary>
        private void Connexion()
        {
            try
            {
                string NomCO = "";
                // The button is disabled during the attempt and only re-enabled on the failure
                // path.
                BT_CONNECTION.Enabled = false;
                // IsConnected fills NomCO with the name shown in Label1.
                if (Orphys.IsConnected(ref NomCO, true))
                {
                    Orphys.InitInterface();
                    // Acquisition is stopped before the buffer is emptied and binary mode is set,
                    // so the polling loop starts from an empty buffer.
                    Orphys.ProtStopAcqui();
                    // The label shows the interface count only when there is more than one.
                    int num = InterfaceCAPTO2ALL.FuncNbInterfaces();
                    if (num > 1)
                    {
                        lblNbreInterface.Text = num + " interfaces";
                        lblNbreInterface.Visible = true;
                    }
                    else
                    {
                        lblNbreInterface.Visible = false;
                    }

                    Orphys.VideBuffer();
                    BT_CONNECTION.Visible = false;
                    Label1.Visible = false;
                    Label1.Text = "ORPHY" + "\r\nCONNECTE\r\n" + NomCO;
                    Orphys.ProtModeBinaire(true);
                    // The thread is created here but started only after the UI and sensor tables
                    // are ready, at the end of this branch.
                    GTIThread = new Thread(ThreadFirstGTI2);
                    BT_CONNECTION.Enabled = false;
                    BtTerrain.Visible = true;
                    // Fills ActuDB15 and OldDB15 with the same sensor index for each of the four
                    // sockets, so the first refresh sees no change and removes no curves.
                    for (byte b = 0; b <= 3; b = (byte)(b + 1))
                    {
                        ActuDB15[b] = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[b], Orphys.OrphyLABDetect.GAMME[b]);
                        OldDB15[b] = ActuDB15[b];
                    }

                    // Cleared before the timer starts so the first tick does not treat the link as
                    // already lost.
                    FINI_PROCESS = false;
                    timer1.Enabled = true;
                    // The picture layout depends on m_NB_INTERFACES, while the label above uses
                    // FuncNbInterfaces().
                    if (InterfaceCAPTO2ALL.m_NB_INTERFACES > 1)
                    {
                        pictureBox1.Left = 253;
                        pictureBox1.Top = 0;
                        pictureBox1.Height = 186;
                        pictureBox1.Width = 571;
                    }
                    else
                    {
                        pictureBox1.Left = 450;
                        pictureBox1.Top = 33;
                        pictureBox1.Height = 108;
                        pictureBox1.Width = 240;
                    }

                    pictureBox1.Visible = true;
                    pictureBox2.Visible = true;
                    GTIThread.Start();
                    // Returning here skips the failure code below, which would otherwise hide what
                    // was just shown.
                    return;
                }
            }
            catch (Exception exception)
            {
                // The exception message is read but not shown; the failure path below only shows
                // the generic "not connected" text.
                string message = exception.Message;
            }

            // Failure state: the connect button is shown and enabled, the pictures are hidden, and
            // FINI_PROCESS is set so no tick treats the link as live.
            BT_CONNECTION.Visible = true;
            lblNbreInterface.Visible = false;
            Label1.Text = "ORPHY\r\nNON\r\nCONNECTE";
            pictureBox1.Visible = false;
            pictureBox2.Visible = false;
            Label1.Visible = true;
            FINI_PROCESS = true;
            BT_CONNECTION.Enabled = true;
        }

        /// <summary>
        /// Stops polling. It sets the flag the loop checks, waits so the loop can see it, and
        /// aborts the thread only if it is still running. It then calls ModeMultimetre1 once more.
        /// </summary>
        private void StopConnexion()
        {
            FINI_PROCESS = true;
            // The 500 ms wait gives the loop time to finish its current pass and exit on the flag
            // before Abort is considered.
            gData.WaitTime(500);
            try
            {
                // If GTIThread was never created, or Abort throws, the empty catch swallows the
                // exception and the device call below still runs.
                if (GTIThread.IsAlive)
                {
                    GTIThread.Abort();
                }
            }
            catch
            {
            }

            Orphys.ModeMultimetre1();
            gData.WaitTime(10);
        }

        /// <summary>
        /// Called on every timer tick. It updates the socket labels from the detected sensors, and
        /// removes curves for sockets whose sensor changed. It then hides rows beyond the signal
        /// count, converts each signal's raw value, fills its gauge row, and redraws the screen and
        /// the panel if it is open.
        /// </summary>
        private void RefreshControles()
        {
            float num = 0f;
            int num2 = 0;
            Label1.Visible = false;
            // In test mode one MultiGTI2 entry is forced to a fixed value on each tick.
            if (DEBUG_TEST)
            {
                Orphys.MultiGTI2[13] = 14f;
            }

            // Only interfaces 0 and 1 have a form label. For a third or later interface, the code
            // below updates a new Label that is not on the form, so its text and colour are not
            // shown.
            for (int i = 0; i < InterfaceCAPTO2ALL.m_NB_INTERFACES; i++)
            {
                Label label = new Label();
                switch (i)
                {
                    case 0:
                        label = Zone_EA0;
                        break;
                    case 1:
                        label = Zone_EA1;
                        break;
                }

                // Also refreshes ActuDB15 for this socket. The comparison with OldDB15 further
                // down detects a sensor change by comparing these two arrays.
                short b = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[i], Orphys.OrphyLABDetect.GAMME[i]);
                ActuDB15[i] = b;
                // A recognised sensor (index ≥ 0) is shown by name only when recognition is
                // enabled (_Config_Reco > 0).
                if (b >= 0 && gData._Config_Logiciel._Config_Reco > 0)
                {
                    label.Visible = true;
                    label.Text = ClsVariables.Courbes.CapteurDB15[b].Nom;
                    label.Tag = ClsVariables.Courbes.CapteurDB15[b].RECO;
                    // Two cases append a warning: RECO 1085 with GAMME 0, and any sensor whose
                    // Front value is 2.
                    if (ClsVariables.Courbes.CapteurDB15[b].RECO == 1085 && ClsVariables.Courbes.CapteurDB15[b].GAMME == 0)
                    {
                        label.Text += " -> utiliser seul";
                    }

                    if (ClsVariables.Courbes.CapteurDB15[b].Front == 2)
                    {
                        label.Text += " -> utiliser seule";
                    }

                    for (num2 = 0; num2 < ClsVariables.Courbes.LenNormal; num2++)
                    {
                        // Because && binds tighter than ||, a signal with Numserie 222+i matches
                        // on its own. Numserie 210+i or 234+i matches only when its RECO equals
                        // the sensor's RECO. For i=1 that means 223 alone, or 211/235 with a
                        // matching RECO.
                        if (ClsVariables.Courbes.Signal[num2].Numserie == 222 + i || (ClsVariables.Courbes.Signal[num2].Numserie == 210 + i || ClsVariables.Courbes.Signal[num2].Numserie == 234 + i) && ClsVariables.Courbes.Signal[num2].Info.RECO == ClsVariables.Courbes.CapteurDB15[b].RECO)
                        {
                            label.BackColor = Color.YellowGreen;
                            break;
                        }
                    }

                    // The loop ran to the end without a break, so no signal uses this socket and
                    // the label turns grey.
                    if (num2 >= ClsVariables.Courbes.LenNormal)
                    {
                        label.BackColor = Color.Gainsboro;
                    }
                }
                else
                {
                    // Shown only when recognition is disabled; with it enabled, an unrecognised
                    // socket stays hidden. Colour depends only on whether a signal named "EA0"
                    // exists, for any socket.
                    label.Visible = gData._Config_Logiciel._Config_Reco <= 0;
                    label.Text = "Prise C1";
                    label.Tag = 0;
                    label.BackColor = ((ClsVariables.Courbes.IsPresent("EA0") >= 0) ? Color.YellowGreen : Color.Silver);
                }
            }

            // The window title shows the current time and the device debug string on each tick.
            Text = DateTime.Now.ToString() + " : " + Orphys.DEBUG_STR;
            // Only when recognition is on are curves removed for a socket whose detected sensor
            // changed since the last tick.
            if (gData._Config_Logiciel._Config_Reco > 0)
            {
                for (byte b2 = 0; b2 <= 3; b2 = (byte)(b2 + 1))
                {
                    // Socket n owns the curves named EAn, EA(n+4) and C(n+1); for n=2 those are
                    // "EA2", "EA6" and "C3".
                    string Txt = "EA" + b2;
                    string Txt2 = "EA" + (4 + b2);
                    string Txt3 = "C" + (b2 + 1);
                    if (ActuDB15[b2] == OldDB15[b2])
                    {
                        continue;
                    }

                    // Each of the four passes removes at most one curve, trying the names in order
                    // EA, then EA+4, then C, so up to four matching curves go per changed socket.
                    for (int j = 0; j < 4; j++)
                    {
                        int num3 = ClsVariables.Courbes.IsPresent(Txt);
                        int num4 = ClsVariables.Courbes.IsPresent(Txt2);
                        int num5 = ClsVariables.Courbes.IsPresent(Txt3);
                        if (num3 >= 0)
                        {
                            // Keeps the X-axis signal index aligned after a removal. If the axis
                            // is at 5 and curve 3 is removed, the axis moves to 4. If the axis
                            // itself is removed, it is cleared to -1 and its label is emptied.
                            if (SignalAxeX > num3)
                            {
                                SignalAxeX--;
                            }
                            else if (SignalAxeX == num3)
                            {
                                SignalAxeX = -1;
                                PictAxeX.Text = "";
                            }

                            ClsVariables.Courbes.RemoveAt((short)num3);
                        }
                        else if (num4 >= 0)
                        {
                            if (SignalAxeX > num4)
                            {
                                SignalAxeX--;
                            }
                            else if (SignalAxeX == num4)
                            {
                                SignalAxeX = -1;
                                PictAxeX.Text = "";
                            }

                            ClsVariables.Courbes.RemoveAt((short)num4);
                        }
                        else if (num5 >= 0)
                        {
                            if (SignalAxeX > num5)
                            {
                                SignalAxeX--;
                            }
                            else if (SignalAxeX == num5)
                            {
                                SignalAxeX = -1;
                                PictAxeX.Text = "";
                            }

                            ClsVariables.Courbes.RemoveAt((short)num5);
                        }

                        // Publishes the possibly shifted axis. Recording the new sensor in OldDB15
                        // stops the removal from repeating on the next tick.
                        gData.AxeX_ALL = SignalAxeX;
                        OldDB15[b2] = ActuDB15[b2];
                    }
                }
            }

            // Hides every row at or beyond the signal count. With LenNormal = 3, rows 4 to 12 are
            // hidden, and a row is shown again below only while a signal exists for it.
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

            // With no signals, only the screen and the panel are refreshed; the per-signal loop is
            // skipped.
            if (ClsVariables.Courbes.LenNormal <= 0)
            {
                RefreshEcran();
                if (MODE_MULTI)
                {
                    MAJEcranMultimetre();
                }

                return;
            }

            // One pass per signal, up to the twelve form rows. Index b3 picks both the signal and
            // Vu(b3+1)/BTVue(b3+1).
            for (byte b3 = 0; b3 < ClsVariables.Courbes.LenNormal; b3 = (byte)(b3 + 1))
            {
                VuMetre.nvu nvu = new VuMetre.nvu();
                PictureBox pictureBox = new PictureBox();
                num2 = 0;
                float num6 = 0f;
                float num7 = 0f;
                // Going by their later use, num7 receives the gauge minimum and num6 the maximum.
                gData.CalculCalibreMaxMin(b3, ref num7, ref num6);
                // Numserie 210–233 reads ADC[Numserie-210] and 234–245 reads FRONT[Numserie-234].
                // Any other series leaves the raw value at 0.
                switch (ClsVariables.Courbes.Signal[b3].Numserie)
                {
                    case 210:
                        num2 = Orphys.OrphyLABDetect.ADC[0];
                        break;
                    case 211:
                        num2 = Orphys.OrphyLABDetect.ADC[1];
                        break;
                    case 212:
                        num2 = Orphys.OrphyLABDetect.ADC[2];
                        break;
                    case 213:
                        num2 = Orphys.OrphyLABDetect.ADC[3];
                        break;
                    case 214:
                        num2 = Orphys.OrphyLABDetect.ADC[4];
                        break;
                    case 215:
                        num2 = Orphys.OrphyLABDetect.ADC[5];
                        break;
                    case 216:
                        num2 = Orphys.OrphyLABDetect.ADC[6];
                        break;
                    case 217:
                        num2 = Orphys.OrphyLABDetect.ADC[7];
                        break;
                    case 218:
                        num2 = Orphys.OrphyLABDetect.ADC[8];
                        break;
                    case 219:
                        num2 = Orphys.OrphyLABDetect.ADC[9];
                        break;
                    case 220:
                        num2 = Orphys.OrphyLABDetect.ADC[10];
                        break;
                    case 221:
                        num2 = Orphys.OrphyLABDetect.ADC[11];
                        break;
                    case 222:
                        num2 = Orphys.OrphyLABDetect.ADC[12];
                        break;
                    case 223:
                        num2 = Orphys.OrphyLABDetect.ADC[13];
                        break;
                    case 224:
                        num2 = Orphys.OrphyLABDetect.ADC[14];
                        break;
                    case 225:
                        num2 = Orphys.OrphyLABDetect.ADC[15];
                        break;
                    case 226:
                        num2 = Orphys.OrphyLABDetect.ADC[16];
                        break;
                    case 227:
                        num2 = Orphys.OrphyLABDetect.ADC[17];
                        break;
                    case 228:
                        num2 = Orphys.OrphyLABDetect.ADC[18];
                        break;
                    case 229:
                        num2 = Orphys.OrphyLABDetect.ADC[19];
                        break;
                    case 230:
                        num2 = Orphys.OrphyLABDetect.ADC[20];
                        break;
                    case 231:
                        num2 = Orphys.OrphyLABDetect.ADC[21];
                        break;
                    case 232:
                        num2 = Orphys.OrphyLABDetect.ADC[22];
                        break;
                    case 233:
                        num2 = Orphys.OrphyLABDetect.ADC[23];
                        break;
                    case 234:
                        num2 = Orphys.OrphyLABDetect.FRONT[0];
                        break;
                    case 235:
                        num2 = Orphys.OrphyLABDetect.FRONT[1];
                        break;
                    case 236:
                        num2 = Orphys.OrphyLABDetect.FRONT[2];
                        break;
                    case 237:
                        num2 = Orphys.OrphyLABDetect.FRONT[3];
                        break;
                    case 238:
                        num2 = Orphys.OrphyLABDetect.FRONT[4];
                        break;
                    case 239:
                        num2 = Orphys.OrphyLABDetect.FRONT[5];
                        break;
                    case 240:
                        num2 = Orphys.OrphyLABDetect.FRONT[6];
                        break;
                    case 241:
                        num2 = Orphys.OrphyLABDetect.FRONT[7];
                        break;
                    case 242:
                        num2 = Orphys.OrphyLABDetect.FRONT[8];
                        break;
                    case 243:
                        num2 = Orphys.OrphyLABDetect.FRONT[9];
                        break;
                    case 244:
                        num2 = Orphys.OrphyLABDetect.FRONT[10];
                        break;
                    case 245:
                        num2 = Orphys.OrphyLABDetect.FRONT[11];
                        break;
                }

                // Chooses the conversion. RADAR signals use the fixed formula. Signals with Front
                // ≤ 0, and Front 60 with Calibre 0, go through TensionCalcul2. Front 60 with
                // Calibre 1 keeps the raw count. Any other Front divides the raw value by Front.
                if (ClsVariables.Courbes.Signal[b3].Info.RADAR > 0)
                {
                    // Worked value: raw 1000 gives (25000+320)/1,000,000 = 0.02532, times 340.29
                    // gives 8.616, halved gives about 4.308.
                    num = ((float)num2 * 25f + 320f) / 1000000f * 340.29f / 2f;
                }
                else if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                {
                    num = gData.TensionCalcul2(num2, ClsVariables.Courbes.Signal[b3], false, true);
                }
                else if (ClsVariables.Courbes.Signal[b3].Info.Front == 60 && ClsVariables.Courbes.Signal[b3].Info.Calibre == 0)
                {
                    num = gData.TensionCalcul2(num2, ClsVariables.Courbes.Signal[b3], false, true);
                }
                else if (ClsVariables.Courbes.Signal[b3].Info.Front == 60 && ClsVariables.Courbes.Signal[b3].Info.Calibre == 1)
                {
                    num = num2;
                }
                else
                {
                    num = num2 / ClsVariables.Courbes.Signal[b3].Info.Front;
                }

                // The signal is copied out, changed and stored back. This way MultimetreActu
                // reaches the array element even if _AFFICHE_SIGNAL_N is a value type.
                ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[b3];
                signal.MultimetreActu = num;
                ClsVariables.Courbes.Signal[b3] = signal;
                // Gauge position as a percentage of the min–max range. With min 0, max 5 and a
                // value of 2.5, it gives 50. Values outside the range give a position below 0 or
                // above 100.
                num2 = (int)((num - num7) * 100f / (num6 - num7));
                switch (b3)
                {
                    case 0:
                        nvu = Vu1;
                        pictureBox = BTVue1;
                        break;
                    case 1:
                        nvu = Vu2;
                        pictureBox = BTVue2;
                        break;
                    case 2:
                        nvu = Vu3;
                        pictureBox = BTVue3;
                        break;
                    case 3:
                        nvu = Vu4;
                        pictureBox = BTVue4;
                        break;
                    case 4:
                        nvu = Vu5;
                        pictureBox = BTVue5;
                        break;
                    case 5:
                        nvu = Vu6;
                        pictureBox = BTVue6;
                        break;
                    case 6:
                        nvu = Vu7;
                        pictureBox = BTVue7;
                        break;
                    case 7:
                        nvu = Vu8;
                        pictureBox = BTVue8;
                        break;
                    case 8:
                        nvu = Vu9;
                        pictureBox = BTVue9;
                        break;
                    case 9:
                        nvu = Vu10;
                        pictureBox = BTVue10;
                        break;
                    case 10:
                        nvu = Vu11;
                        pictureBox = BTVue11;
                        break;
                    case 11:
                        nvu = Vu12;
                        pictureBox = BTVue12;
                        break;
                }

                // Tag 1 marks the row's button when the signal is a DB15 sensor with CalibraADJUST
                // above 0; otherwise the Tag is 0.
                pictureBox.Tag = 0;
                if (ClsVariables.Courbes.Signal[b3].IsDB15 && ClsVariables.Courbes.Signal[b3].Math.CalibraADJUST > 0)
                {
                    pictureBox.Tag = 1;
                }

                nvu._position = num2;
                nvu._Nom_Signal = ClsVariables.Courbes.Signal[b3].Info.NomSignal;
                nvu._free_txtmin = num7.ToString();
                nvu._free_txtmax = num6.ToString();
                // Calibre 0 uses Unite and any other calibre uses Unite2. A virtual quantity
                // overrides both with its own unit.
                if (ClsVariables.Courbes.Signal[b3].Info.Calibre == 0)
                {
                    nvu._free_unite = ClsVariables.Courbes.Signal[b3].Info.Unite;
                }
                else
                {
                    nvu._free_unite = ClsVariables.Courbes.Signal[b3].Info.Unite2;
                }

                if (ClsVariables.Courbes.Signal[b3].Virtuel.GrandeurVirtuel)
                {
                    nvu._free_unite = ClsVariables.Courbes.Signal[b3].Virtuel.strUnite;
                }

                // The value text comes from MiseEnForme for this signal; the gauge position above
                // uses the raw percentage.
                nvu._free_valString = gData.MiseEnForme(num, ClsVariables.Courbes.Signal[b3]);
                // Stores the row's controls back into the form fields and shows the row. The
                // calibrate button is shown only for signals with Front ≤ 0.
                switch (b3)
                {
                    case 0:
                        BTVue1 = pictureBox;
                        Vu1 = nvu;
                        BTVue1.Visible = true;
                        CheckVue1.Visible = true;
                        Vu1.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre1.Visible = true;
                        }

                        break;
                    case 1:
                        BTVue2 = pictureBox;
                        Vu2 = nvu;
                        BTVue2.Visible = true;
                        CheckVue2.Visible = true;
                        Vu2.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre2.Visible = true;
                        }

                        break;
                    case 2:
                        BTVue3 = pictureBox;
                        Vu3 = nvu;
                        BTVue3.Visible = true;
                        CheckVue3.Visible = true;
                        Vu3.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre3.Visible = true;
                        }

                        break;
                    case 3:
                        BTVue4 = pictureBox;
                        Vu4 = nvu;
                        BTVue4.Visible = true;
                        CheckVue4.Visible = true;
                        Vu4.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre4.Visible = true;
                        }

                        break;
                    case 4:
                        BTVue5 = pictureBox;
                        Vu5 = nvu;
                        BTVue5.Visible = true;
                        CheckVue5.Visible = true;
                        Vu5.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre5.Visible = true;
                        }

                        break;
                    case 5:
                        BTVue6 = pictureBox;
                        Vu6 = nvu;
                        BTVue6.Visible = true;
                        CheckVue6.Visible = true;
                        Vu6.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre6.Visible = true;
                        }

                        break;
                    case 6:
                        BTVue7 = pictureBox;
                        Vu7 = nvu;
                        BTVue7.Visible = true;
                        CheckVue7.Visible = true;
                        Vu7.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre7.Visible = true;
                        }

                        break;
                    case 7:
                        BTVue8 = pictureBox;
                        Vu8 = nvu;
                        BTVue8.Visible = true;
                        CheckVue8.Visible = true;
                        Vu8.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre8.Visible = true;
                        }

                        break;
                    case 8:
                        BTVue9 = pictureBox;
                        Vu9 = nvu;
                        BTVue9.Visible = true;
                        CheckVue9.Visible = true;
                        Vu9.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre9.Visible = true;
                        }

                        break;
                    case 9:
                        BTVue10 = pictureBox;
                        Vu10 = nvu;
                        BTVue10.Visible = true;
                        CheckVue10.Visible = true;
                        Vu10.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre10.Visible = true;
                        }

                        break;
                    case 10:
                        BTVue11 = pictureBox;
                        Vu11 = nvu;
                        BTVue11.Visible = true;
                        CheckVue11.Visible = true;
                        Vu11.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre11.Visible = true;
                        }

                        break;
                    case 11:
                        BTVue12 = pictureBox;
                        Vu12 = nvu;
                        BTVue12.Visible = true;
                        CheckVue12.Visible = true;
                        Vu12.Visible = true;
                        if (ClsVariables.Courbes.Signal[b3].Info.Front <= 0)
                        {
                            btCalibre12.Visible = true;
                        }

                        break;
                }
            }

            // RefreshEcran runs after all rows are filled. The panel copy runs last, so it reads
            // the gauges updated on this tick.
            RefreshEcran();
            if (MODE_MULTI)
            {
                MAJEcranMultimetre();
            }
        }

        /// <summary>
        /// Timer handler. The timer is stopped during the refresh so a slow pass cannot be
        /// re-entered by the next tick. Then, if the polling loop has ended, the form is put back
        /// into its disconnected state.
        /// </summary>
        private void Timer1Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            RefreshControles();
            timer1.Enabled = true;
            // FINI_PROCESS is set by the polling loop, by StopConnexion, or by a failed Connexion.
            // Any of these hides the panel, the socket labels and the pictures, and re-enables
            // connecting.
            if (FINI_PROCESS)
            {
                timer1.Enabled = false;
                Panel1.Visible = false;
                BT_CONNECTION.Visible = true;
                BtTerrain.Visible = false;
                Zone_EA0.Visible = false;
                Zone_EA1.Visible = false;
                Zone_EA2.Visible = false;
                Zone_EA3.Visible = false;
                pictureBox1.Visible = false;
                pictureBox2.Visible = false;
                Label1.Text = "INTERFACE\r\nNON\r\nCONNECTE";
                Label1.Visible = true;
                Label1.Enabled = true;
                BT_CONNECTION.Enabled = true;
            }
        }

        /// <summary>
        /// All connect attempts go through Connexion, which handles both the success and the
        /// failure display.
        /// </summary>
        private void BT_CONNECTION_Click(object sender, EventArgs e)
        {
            Connexion();
        }

        /// <summary>
        /// Application.Exit is called without stopping the polling thread first.
        /// </summary>
        private void Bt_QUITTER_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
