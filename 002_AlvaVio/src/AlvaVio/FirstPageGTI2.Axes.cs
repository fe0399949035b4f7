/*
 * Lets the user build the set of displayed signals by dragging entries from a pop-up list onto the
 * graph's axis zones, the acquisition-type zone or a trash zone, and draws the resulting axes.
 * ajouteMenu fills ListBox1 for one sensor type. A left press records the item under the cursor in
 * FObjetMove, one-based, and a move then starts the drag, which FirstPage_DragDrop resolves using
 * FObjetMoveCalibre and FObjetMoveName. The drop handler adds or removes entries in
 * ClsVariables.Courbes through gData, keeps SignalAxeX and gData.AxeX_ALL at the position of the
 * curve used as X axis or at -1, and clears the drag fields on every path. A Paint arms timer2,
 * whose single tick calls RefreshEcran, and RefreshEcran has DrawToBuffer paint the grid, axes and
 * per-signal markers into grafx before copying it onto PictGraphe.
 */
namespace AlvaVio
{
    /// <summary>Description résumée de FirstPageGTI2.</summary>
    public partial class FirstPageGTI2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Resolves a drop according to the zone under the cursor. The acquisition-type zone
        /// changes type_acqui. The X or Y axis zone registers the dragged sensor and, for X, also
        /// makes it the abscissa. The trash zone removes the named curve. FObjetMove arrives
        /// one-based from ListBox1_MouseDown and is decremented here before use.
        /// </summary>
        private void FirstPage_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The type zone only accepts drops that carry no curve name, that is drops coming from
            // the list rather than an existing curve.
            if (gData.EstDansLaZone(PictAxeType) && FObjetMoveName == "")
            {
                // The selector is tested after subtracting one, so a held 255 becomes 254.
                FObjetMove = FObjetMove - 1;
                // Leaving mode -2 gives the X axis picture back its normal image; the switch below
                // may set mode -2 again.
                if (type_acqui == -2)
                {
                    PictAxeX.Image = ImageList1.Images[1];
                }
                PictAxeType.Text = "";
                // Selector after the decrement: 254 gives mode -1 with picture 0, 253 gives mode
                // -2, and 251 gives mode -3. Any other value, 252 included, falls back to mode -1
                // with picture 2.
                switch (FObjetMove)
                {
                    case 254:
                        PictAxeType.Image = ImageList1.Images[0];
                        type_acqui = -1;
                        break;
                    case 253:
                        PictAxeType.Image = ImageList1.Images[3];
                        type_acqui = -2;
                        break;
                    case 251:
                        PictAxeType.Image = ImageList1.Images[5];
                        type_acqui = -3;
                        break;
                    default:
                        PictAxeType.Image = ImageList1.Images[2];
                        type_acqui = -1;
                        break;
                }
                gData.TYPE_ACQUI = type_acqui;
                // In mode -2 no signal may serve as X axis, so any current choice is dropped and
                // the X zone shows picture 3. The axis branch below refuses X drops while this
                // mode holds.
                if (type_acqui == -2)
                {
                    gData.AxeX_ALL = -1;
                    SignalAxeX = -1;
                    PictAxeX.Text = "";
                    PictAxeX.Image = ImageList1.Images[3];
                }
            }
            else
            {
                // Axis zones: a drop on either Y or X registers the sensor, and a drop on X also
                // makes it the abscissa.
                if (gData.EstDansLaZone(PictAxeY) || gData.EstDansLaZone(PictAxeX))
                {
                    // Mode -2 forbids an X axis, so the drop is discarded. The handler first
                    // clears the same drag fields as the common exit at its end, because the
                    // return skips that exit.
                    if (gData.EstDansLaZone(PictAxeX) && type_acqui == -2)
                    {
                        FObjetMoveCalibre = -1;
                        FObjetMoveName = "";
                        FObjetMove = -1;
                        ListBox1.Visible = false;
                        return;
                    }

                    ClBD._AFFICHE_SIGNAL_N b;
                    b = new ClBD._AFFICHE_SIGNAL_N();
                   b.Initialize();
                    // Turns the one-based value from ListBox1_MouseDown into the zero-based menu
                    // index; for example, the second item's 2 becomes 1. It is passed as the third
                    // argument of AjouteCapteurDansListe and, for sockets, chooses between the
                    // paired channels.
                    FObjetMove = FObjetMove - 1;
                    // FObjetMoveCalibre is the sensor type whose menu ajouteMenu built. Each case
                    // sets the curve name and registers a code: 244-247 for Y0-Y3, 240-243 for
                    // YD0-YD3, 228-231 for EA0-EA3, 236-239 for EA4-EA7 and 232-235 for EAD0-EAD3.
                    // A value with no case registers nothing and leaves the name empty.
                    switch (FObjetMoveCalibre)
                    {
                        case 2:
                            //Y0 a
                            FObjetMoveName = "Y0";
                            gData.AjouteCapteurDansListe(244, (byte)0, (byte)FObjetMove, (byte)255);
                            // The single-ended and differential zones of one channel are shown as
                            // exclusive. Choosing Y0 greys YD0 and colours Y0, and case 6 does the
                            // reverse for YD0.
                            ZoneGTI2_YD0.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
                            ZoneGTI2_Y0.BackgroundImage = Properties.Resources.GTI2_clr_Uni;
                            break;
                        case 3:
                            //Y1 a
                            FObjetMoveName = "Y1";
                            gData.AjouteCapteurDansListe(245, (byte)0, (byte)FObjetMove, (byte)255);
                            ZoneGTI2_YD1.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
                            ZoneGTI2_Y1.BackgroundImage = Properties.Resources.GTI2_clr_Uni;
                            break;
                        case 4:
                            //Y2 a
                            FObjetMoveName = "Y2";
                            gData.AjouteCapteurDansListe(246, (byte)0, (byte)FObjetMove, (byte)255);
                            ZoneGTI2_YD2.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
                            ZoneGTI2_Y2.BackgroundImage = Properties.Resources.GTI2_clr_Uni;
                            break;
                        case 5:
                            //Y3 a
                            FObjetMoveName = "Y3";
                            gData.AjouteCapteurDansListe(247, (byte)0, (byte)FObjetMove, (byte)255);
                            ZoneGTI2_YD3.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
                            ZoneGTI2_Y3.BackgroundImage = Properties.Resources.GTI2_clr_Uni;
                            break;
                        case 6:
                            //YD0a
                            FObjetMoveName = "YD0";
                            gData.AjouteCapteurDansListe(240, (byte)0, (byte)FObjetMove, (byte)255);
                            ZoneGTI2_Y0.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
                            ZoneGTI2_YD0.BackgroundImage = Properties.Resources.GTI2_clr_Diff;
                            break;
                        case 7:
                            //YD1a
                            FObjetMoveName = "YD1";
                            gData.AjouteCapteurDansListe(241, (byte)0, (byte)FObjetMove, (byte)255);
                            ZoneGTI2_Y1.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
                            ZoneGTI2_YD1.BackgroundImage = Properties.Resources.GTI2_clr_Diff;
                            break;
                        case 8:
                            //YD2a
                            FObjetMoveName = "YD2";
                            gData.AjouteCapteurDansListe(242, (byte)0, (byte)FObjetMove, (byte)255);
                            ZoneGTI2_Y2.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
                            ZoneGTI2_YD2.BackgroundImage = Properties.Resources.GTI2_clr_Diff;
                            break;
                        case 9:
                            //YD3
                            FObjetMoveName = "YD3";
                            gData.AjouteCapteurDansListe(243, (byte)0, (byte)FObjetMove, (byte)255);
                            ZoneGTI2_Y3.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
                            ZoneGTI2_YD3.BackgroundImage = Properties.Resources.GTI2_clr_Diff;
                            break;
                        // Sockets offer two menu entries. Item 0 registers the EAD channel and any
                        // other index registers the EA channel four higher, so socket 1 gives EAD0
                        // (232) or EA4 (236).
                        case 10:
                            //Prise 1
                            if (FObjetMove == 0)
                            {

                                FObjetMoveName = "EAD0";
                                gData.AjouteCapteurDansListe(232, (byte)0, (byte)FObjetMove, (byte)255);
                            }
                            else
                            {
                                FObjetMoveName = "EA4";
                                gData.AjouteCapteurDansListe(236, (byte)0, (byte)FObjetMove, (byte)255);
                            }
                            break;
                        case 11:
                            //Prise 2
                            if (FObjetMove == 0)
                            {
                                FObjetMoveName = "EAD1";
                                gData.AjouteCapteurDansListe(233, (byte)0, (byte)FObjetMove, (byte)255);
                            }
                            else
                            {

                                FObjetMoveName = "EA5";
                                gData.AjouteCapteurDansListe(237, (byte)0, (byte)FObjetMove, (byte)255);
                            }
                            break;
                        case 12:
                            //Prise 3
                            if (FObjetMove == 0)
                            {
                                FObjetMoveName = "EAD2";
                                gData.AjouteCapteurDansListe(234, (byte)0, (byte)FObjetMove, (byte)255);
                            }
                            else
                            {
                                FObjetMoveName = "EA6";
                                gData.AjouteCapteurDansListe(238, (byte)0, (byte)FObjetMove, (byte)255);
                            }
                            break;
                        case 13:
                            //Prise 4
                            if (FObjetMove == 0)
                            {
                                FObjetMoveName = "EAD3";
                                gData.AjouteCapteurDansListe(235, (byte)0, (byte)FObjetMove, (byte)255);
                            }
                            else
                            {
                                FObjetMoveName = "EA7";
                                gData.AjouteCapteurDansListe(239, (byte)0, (byte)FObjetMove, (byte)255);
                            }
                            break;
                        // Direct EA inputs have a single menu entry, so FObjetMove is 0 here.
                        // Cases 22-25 reuse the codes 236-239 of the socket alternatives.
                        case 18:
                            FObjetMoveName = "EA0";
                            gData.AjouteCapteurDansListe(228, (byte)0, (byte)FObjetMove, (byte)255);
                            break;
                        case 19:
                            FObjetMoveName = "EA1";
                            gData.AjouteCapteurDansListe(229, (byte)0, (byte)FObjetMove, (byte)255);
                            break;
                        case 20:
                            FObjetMoveName = "EA2";
                            gData.AjouteCapteurDansListe(230, (byte)0, (byte)FObjetMove, (byte)255);
                            break;
                        case 21:
                            FObjetMoveName = "EA3";
                            gData.AjouteCapteurDansListe(231, (byte)0, (byte)FObjetMove, (byte)255);
                            break;
                        case 22:
                            FObjetMoveName = "EA4";
                            gData.AjouteCapteurDansListe(236, (byte)0, (byte)FObjetMove, (byte)255);
                            break;
                        case 23:
                            FObjetMoveName = "EA5";
                            gData.AjouteCapteurDansListe(237, (byte)0, (byte)FObjetMove, (byte)255);
                            break;
                        case 24:
                            FObjetMoveName = "EA6";
                            gData.AjouteCapteurDansListe(238, (byte)0, (byte)FObjetMove, (byte)255);
                            break;
                        case 25:
                            FObjetMoveName = "EA7";
                            gData.AjouteCapteurDansListe(239, (byte)0, (byte)FObjetMove, (byte)255);
                            break;
                        // Zones G to J take their code from their Tag, which must hold text that
                        // parses as a short, or short.Parse throws out of this handler. The fourth
                        // argument, 0 to 3, tells the four zones apart.
                        case 30:
                            gData.AjouteCapteurDansListe(short.Parse(ZoneGTI2_G.Tag.ToString()), (byte)0, (byte)FObjetMove, (byte)0);
                            FObjetMoveName = "G";
                            break;
                        case 31:
                            //H
                            gData.AjouteCapteurDansListe(short.Parse(ZoneGTI2_H.Tag.ToString()), (byte)0, (byte)FObjetMove, (byte)1);
                            FObjetMoveName = "H";
                            break;
                        case 32:
                            //I
                            gData.AjouteCapteurDansListe(short.Parse(ZoneGTI2_I.Tag.ToString()), (byte)0, (byte)FObjetMove, (byte)2);
                            FObjetMoveName = "I";
                            break;
                        case 33:
                            //J
                            gData.AjouteCapteurDansListe(short.Parse(ZoneGTI2_J.Tag.ToString()), (byte)0, (byte)FObjetMove, (byte)3);
                            FObjetMoveName = "J";
                            break;
                    }
                    // IsPresent gives the position of the named curve in Courbes, and the trash
                    // branch treats a negative result as absent. If the X axis already sits on
                    // that position, it is released and its picture reset before any reassignment.
                    if (SignalAxeX == ClsVariables.Courbes.IsPresent(FObjetMoveName))
                    {
                        SignalAxeX = -1;
                        gData.AxeX_ALL = SignalAxeX;
                        PictAxeX.Text = "";
                        PictAxeX.Image = ImageList1.Images[1];
                    }
                    // With the name cleared here, the test below depends only on the drop zone.
                    FObjetMoveName = "";
                    if (gData.EstDansLaZone(PictAxeX) && FObjetMoveName == "")
                    {
                        SignalAxeX = -1;
                        gData.AxeX_ALL = SignalAxeX;
                        PictAxeX.Text = "";

                        // Mirrors the registration switch so that the X axis takes the position of
                        // the curve just registered and its label shows the curve name. An
                        // unmatched FObjetMoveCalibre leaves SignalAxeX at -1.
                        switch (FObjetMoveCalibre)
                        {
                            case 2:
                                //Y0
                                PictAxeX.Text = "Y0";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("Y0");
                                break;
                            case 3:
                                //Y1
                                PictAxeX.Text = "Y1";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("Y1");
                                break;
                            case 4:
                                //Y2
                                PictAxeX.Text = "Y2";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("Y2");
                                break;
                            case 5:
                                //Y3
                                PictAxeX.Text = "Y3";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("Y3");
                                break;
                            case 6:
                                //YD0
                                PictAxeX.Text = "YD0";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("YD0");
                                break;
                            case 7:
                                //YD1
                                PictAxeX.Text = "YD1";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("YD1");
                                break;
                            case 8:
                                //YD2
                                PictAxeX.Text = "YD2";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("YD2");
                                break;
                            case 9:
                                //YD3
                                PictAxeX.Text = "YD3";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("YD3");
                                break;
                            case 10:
                                //Prise 1
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "EAD0";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EAD0");
                                }
                                else
                                {
                                    PictAxeX.Text = "EA4";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA4");
                                }
                                break;
                            case 11:
                                //Prise 2
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "EAD1";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EAD1");
                                }
                                else
                                {
                                    PictAxeX.Text = "EA5";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA5");
                                }
                                break;
                            case 12:
                                //Prise 3
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "EAD2";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EAD2");
                                }
                                else
                                {
                                    PictAxeX.Text = "EA6";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA6");
                                }
                                break;
                            case 13:
                                //Prise 4
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "EAD3";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EAD3");
                                }
                                else
                                {
                                    PictAxeX.Text = "EA7";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA7");
                                }
                                break;
                            case 18:
                                PictAxeX.Text = "EA0";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("EA0");
                                break;
                            case 19:
                                PictAxeX.Text = "EA1";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("EA1");
                                break;
                            case 20:
                                PictAxeX.Text = "EA2";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("EA2");
                                break;
                            case 21:
                                PictAxeX.Text = "EA3";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("EA3");
                                break;
                            case 22:
                                PictAxeX.Text = "EA4";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("EA4");
                                break;
                            case 23:
                                PictAxeX.Text = "EA5";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("EA5");
                                break;
                            case 24:
                                PictAxeX.Text = "EA6";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("EA6");
                                break;
                            case 25:
                                PictAxeX.Text = "EA7";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("EA7");
                                break;
                            case 30:
                                PictAxeX.Text = "G";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("G");
                                break;
                            case 31:
                                PictAxeX.Text = "H";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("H");
                                break;
                            case 32:
                                PictAxeX.Text = "I";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("I");
                                break;
                            case 33:
                                PictAxeX.Text = "J";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("J");
                                break;
                        }
                        // Publishes the new X choice, or -1 if there is none, to gData.
                        gData.AxeX_ALL = SignalAxeX;
                    }
                    // Redraws so the new curve's axis, label and marker appear; DrawAxes uses
                    // SignalAxeX to take the X curve off the Y axes.
                    RefreshEcran();
                }
                else
                {
                    // Trash zone: only a drag carrying a curve name removes anything, and drops
                    // with an empty name do nothing here.
                    if (gData.EstDansLaZone(PicturePoub) && FObjetMoveName.Length > 0)
                    {
                        short val12;
                        val12 = ClsVariables.Courbes.IsPresent(FObjetMoveName);
                        // Keeps SignalAxeX on the same curve after the removal. For example, with
                        // X on position 3 and position 1 removed, X becomes 2. Removing the X
                        // curve itself sets -1, and positions below the removed one are unchanged.
                        if (val12 >= 0)
                        {
                            if (SignalAxeX > val12)
                            {
                                SignalAxeX = (short)(SignalAxeX - 1);
                            }
                            else
                            {
                                if (SignalAxeX == val12)
                                {
                                    SignalAxeX = -1;
                                }
                            }
                            // gData.AxeX_ALL follows SignalAxeX after every change.
                            gData.AxeX_ALL = SignalAxeX;
                            // Numserie carries the code given at registration, so for Y and YD
                            // channels the zone picture goes back to grey. This is read before
                            // RemoveAt, while val12 still designates the entry being removed.
                            switch (ClsVariables.Courbes.Signal[val12].Numserie)
                            {
                                case 240:
                                    ZoneGTI2_YD0.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
                                    break;
                                case 241:
                                    ZoneGTI2_YD1.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
                                    break;
                                case 242:
                                    ZoneGTI2_YD2.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
                                    break;
                                case 243:
                                    ZoneGTI2_YD3.BackgroundImage = Properties.Resources.GTI2_NB_Diff;
                                    break;
                                case 244:
                                    ZoneGTI2_Y0.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
                                    break;
                                case 245:
                                    ZoneGTI2_Y1.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
                                    break;
                                case 246:
                                    ZoneGTI2_Y2.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
                                    break;
                                case 247:
                                    ZoneGTI2_Y3.BackgroundImage = Properties.Resources.GTI2_NB_Uni;
                                    break;
                            }
                            ClsVariables.Courbes.RemoveAt(val12);
                        }
                        RefreshEcran();
                    }
                }
            }
            // Every path ends with no drag in progress: calibre, name and index are reset and the
            // list is hidden.
            FObjetMoveCalibre = -1;
            FObjetMoveName = "";
            FObjetMove = -1;
            ListBox1.Visible = false;
        }

        /// <summary>
        /// Single-shot redraw: the tick repaints the graph, then disables the timer until the next
        /// Paint enables it again.
        /// </summary>
        private void Timer2Tick(object sender, System.EventArgs e)
        {
            RefreshEcran();
            timer2.Enabled = false;
        }

        /// <summary>
        /// Does not draw during Paint; it only arms timer2, so RefreshEcran runs on a later tick,
        /// after the form's own painting has finished.
        /// </summary>
        private void FirstPagePaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            timer2.Enabled = true;
        }

        /// <summary>
        /// Fills ListBox1 with the choices for one sensor type, using the same type codes the drop
        /// handler reads from FObjetMoveCalibre. Item order is meaningful, because the index of the
        /// dragged item becomes FObjetMove and is passed to gData.AjouteCapteurDansListe. For
        /// sockets, item 0 must stay the EAD entry and item 1 the EA entry. For Y channels, item 0
        /// is the 15 V range and item 1 the 7.5 V range.
        /// </summary>
        private void ajouteMenu(byte TypeCapteur)
        {
            ListBox1.Items.Clear();
            switch (TypeCapteur)
            {
                case 2:
                    //Y0
                    ListBox1.Items.Add("Y0 : +/- 15V");
                    ListBox1.Items.Add("Y0 : +/- 7.5V");
                    break;
                case 3:
                    //Y1
                    ListBox1.Items.Add("Y1 : +/- 15V");
                    ListBox1.Items.Add("Y1 : +/- 7.5V");
                    break;
                case 4:
                    //Y2
                    ListBox1.Items.Add("Y2 : +/- 15V");
                    ListBox1.Items.Add("Y2 : +/- 7.5V");
                    break;
                case 5:
                    //Y3
                    ListBox1.Items.Add("Y3 : +/- 15V");
                    ListBox1.Items.Add("Y3 : +/- 7.5V");
                    break;
                case 6:
                    //YD0
                    ListBox1.Items.Add("YD0 : +/- 15V");
                    ListBox1.Items.Add("YD0 : +/- 7.5V");
                    break;
                case 7:
                    //YD1
                    ListBox1.Items.Add("YD1 : +/- 15V");
                    ListBox1.Items.Add("YD1 : +/- 7.5V");
                    break;
                case 8:
                    //YD2
                    ListBox1.Items.Add("YD2 : +/- 15V");
                    ListBox1.Items.Add("YD2 : +/- 7.5V");
                    break;
                case 9:
                    //YD3
                    ListBox1.Items.Add("YD3 : +/- 15V");
                    ListBox1.Items.Add("YD3 : +/- 7.5V");
                    break;
                case 10:
                    //Prise 1
                    ListBox1.Items.Add("Prise G : EAD0 +/- 10V");
                    ListBox1.Items.Add("Prise G : EA4 +/- 10V");
                    break;
                case 11:
                    //Prise 2
                    ListBox1.Items.Add("Prise H : EAD1 +/- 10V");
                    ListBox1.Items.Add("Prise H : EA5 +/- 10V");
                    break;
                case 12:
                    //Prise 3
                    ListBox1.Items.Add("Prise I : EAD2 +/- 10V");
                    ListBox1.Items.Add("Prise I : EA6 +/- 10V");
                    break;
                case 13:
                    //Prise 4
                    ListBox1.Items.Add("Prise J : EAD3 +/- 10V");
                    ListBox1.Items.Add("Prise J : EA7 +/- 10V");
                    break;
                // Zones G to J share one entry, so their index is always 0.
                case 30:
                case 31:
                case 32:
                case 33:
                    ListBox1.Items.Add("Mode Normal");
                    break;
                case 18:
                    ListBox1.Items.Add("EA0");
                    break;
                case 19:
                    ListBox1.Items.Add("EA1");
                    break;
                case 20:
                    ListBox1.Items.Add("EA2");
                    break;
                case 21:
                    ListBox1.Items.Add("EA3");
                    break;
                case 22:
                    ListBox1.Items.Add("EA4");
                    break;
                case 23:
                    ListBox1.Items.Add("EA5");
                    break;
                case 24:
                    ListBox1.Items.Add("EA6");
                    break;
                case 25:
                    ListBox1.Items.Add("EA7");
                    break;
                // Unknown types leave the list empty, and ListBox1_MouseDown ignores presses on an
                // empty list, so no drag can start.
                default:
                    break;
            }
        }

        /// <summary>
        /// Hiding the list when the pointer leaves it closes the pop-up without a drop; the drag
        /// fields keep their values until the next drop resets them.
        /// </summary>
        public void ListBox1_MouseLeave(System.Object sender, System.EventArgs e)
        {
            ListBox1.Visible = false;
        }


        public void ListBox1_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Reset the drag rectangle when the mouse button is raised. 
            FdragBoxFromMouseDown = System.Drawing.Rectangle.Empty;
        }


        /// <summary>
        /// Presses are ignored unless the list has items and a selection. The item under the press
        /// is stored one-based so that 0 means none: IndexFromPoint returns -1 off the items, which
        /// gives 0 and an empty drag box. Otherwise a box of the system drag size is centred on the
        /// point.
        /// </summary>
        public void ListBox1_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left) && (ListBox1.Items.Count > 0))
            {
                if (ListBox1.SelectedIndex >= 0)
                {
                    FObjetMove = ListBox1.IndexFromPoint(e.X, e.Y) + 1;
                    if (FObjetMove - 1 != -1)
                    {
                        System.Drawing.Size dragSize = System.Windows.Forms.SystemInformation.DragSize;
                        FdragBoxFromMouseDown = new System.Drawing.Rectangle(new System.Drawing.Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                    }
                    else
                    {
                        FdragBoxFromMouseDown = System.Drawing.Rectangle.Empty;
                    }
                }
            }
        }


        /// <summary>
        /// Any move with the left button held starts a drag of item FObjetMove - 1. DoDragDrop
        /// blocks until the drop completes or is cancelled, so the drop handling happens before
        /// this call returns.
        /// </summary>
        public void ListBox1_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if ((e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                // Processes pending window messages before the drag loop takes over; this can run
                // other handlers, including timer2's redraw.
                System.Windows.Forms.Application.DoEvents();

                // Stores the working-area origin in FscreenOffset before the drag starts.
                FscreenOffset = System.Windows.Forms.SystemInformation.WorkingArea.Location;
                // When no item was under the press, FObjetMove is 0 and Items[-1] throws. The
                // empty catch absorbs this, so such a move simply starts no drag.
                try
                {
                    ListBox1.DoDragDrop(ListBox1.Items[FObjetMove - 1], System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Move | System.Windows.Forms.DragDropEffects.Link | System.Windows.Forms.DragDropEffects.Scroll);
                }
                catch 
                {
                    //'DO NOTHING
                }
            }
        }
        
        /// <summary>
        /// Redraws the graph in two steps: it paints the whole picture into the off-screen grafx,
        /// then copies it to PictGraphe with one Render call. A screen Graphics is created from the
        /// control handle on each call and disposed by the using statement. Any failure during the
        /// copy is ignored, and the next refresh draws again.
        /// </summary>
        public void RefreshEcran()
        {
            DrawToBuffer(grafx.Graphics, 0);
            try
            {
                using (System.Drawing.Graphics ecran = System.Drawing.Graphics.FromHwnd(PictGraphe.Handle))
                    grafx.Render(ecran);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the grid, the central vertical axis, one vertical axis per Y signal with its
        /// marker, the X signal's marker and the horizontal axis. It also updates the labels
        /// PictAxeY1-16, PictAxeY and PictAxeX. The plot starts DropHaut pixels from the top and is
        /// LargeurY high, with BasX at its middle. Its left edge BgPen comes after one 20-pixel
        /// slot per Y axis, and it is LargeurX wide, leaving 70 pixels on the right.
        /// </summary>
        private void DrawAxes(System.Drawing.Graphics g)
        {
            System.Drawing.Point[] p = new System.Drawing.Point[2];
            System.Int32 Index;
            System.Int32 PosAxe;
            float PosLigne;
            System.Int32 LargeurX;
            System.Int32 LargeurY;
            System.Int32 BasX;
            System.Int32 YtoX;
            System.Int32 BgPen;
            System.Int32 DropHaut;
            System.Int32 DropDroit;
            System.Int32 DropBas;


            System.Int16 Len;
            Len = ClsVariables.Courbes.LenNormal;

            DropHaut = 100;
            DropBas = 10;
            DropDroit = 20;
            if (SignalAxeX >= 0)
            {
                // Uses one slot fewer when a signal is on the X axis, since that signal gets no Y
                // axis. For example, 3 curves with one on X give 20 + 2*20 = 60, and 80 without X.
                BgPen = 20 + (Len - 1) * 20;
            }
            else
            {
                BgPen = 20 + Len * 20;
            }

            YtoX = 70;
            // Takes the 100-pixel top margin, the 10-pixel bottom margin and 12 more pixels from
            // the control height. For example, a height of 522 gives LargeurY 400 and BasX 300.
            LargeurY = PictGraphe.Height - 12 - DropHaut - DropBas;
            BasX = DropHaut + LargeurY / 2;

            LargeurX = PictGraphe.Width - BgPen - YtoX;

            //dessin du quadrillage
            System.Drawing.Pen penQuadrillage = new System.Drawing.Pen(System.Drawing.Color.BlueViolet, 1); 
            penQuadrillage.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Index = 0;
            for (; Index <= 10; Index++)
            {
                p[0].X = BgPen + Index * LargeurX / 10;
                p[0].Y = DropHaut +  Index * LargeurY / 8;
                g.DrawLine(penQuadrillage, p[0].X,DropHaut, p[0].X,LargeurY +  DropHaut);
                if (Index < 9)
                {
                    g.DrawLine(penQuadrillage, BgPen, p[0].Y, LargeurX + BgPen, p[0].Y);
                }
            }
            //Fin DrawQuadrillage

            // drawing of the axis
            System.Drawing.Pen penAxe = new System.Drawing.Pen(System.Drawing.Color.Chocolate, 1); ;
            penAxe.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            System.Drawing.Drawing2D.AdjustableArrowCap flecheAxe = new System.Drawing.Drawing2D.AdjustableArrowCap((float)5, (float)5);
            penAxe.CustomEndCap = flecheAxe;

            p[0].X = DropDroit + (0 / 10);
            // The central vertical axis sits mid-plot. The PictAxeY label is centred on it, and
            // adding PictGraphe.Left turns the graph x into the coordinate space PictGraphe itself
            // is placed in.
            PosAxe = BgPen + LargeurX / 2;

            PictAxeY.Left = PosAxe - PictAxeY.Width / 2 + PictGraphe.Left;

            // The axis runs from 10 pixels below the plot to 15 above it. The arrow end cap lands
            // on the second point, so the arrow points up.
            g.DrawLine(penAxe, PosAxe, LargeurY + DropHaut + 10, PosAxe, DropHaut - 15);

            

            // Index becomes the number of Y axes. Each label PictAxeYk with k above that count is
            // hidden, so 3 axes hide PictAxeY4 to PictAxeY16. Labels up to the count are left as
            // they are and shown by the loop below.
            Index = Len;

            if (SignalAxeX >= 0)
            {
                Index = Index - 1;
            }
            if (Index < 16)
            {
                PictAxeY16.Visible = false;
            }
            if (Index < 15)
            {
                PictAxeY15.Visible = false;
            }
            if (Index < 14)
            {
                PictAxeY14.Visible = false;
            }
            if (Index < 13)
            {
                PictAxeY13.Visible = false;
            }
            if (Index < 12)
            {
                PictAxeY12.Visible = false;
            }
            if (Index < 11)
            {
                PictAxeY11.Visible = false;
            }
            if (Index < 10)
            {
                PictAxeY10.Visible = false;
            }
            if (Index < 9)
            {
                PictAxeY9.Visible = false;
            }
            if (Index < 8)
            {
                PictAxeY8.Visible = false;
            }
            if (Index < 7)
            {
                PictAxeY7.Visible = false;
            }
            if (Index < 6)
            {
                PictAxeY6.Visible = false;
            }
            if (Index < 5)
            {
                PictAxeY5.Visible = false;
            }
            if (Index < 4)
            {
                PictAxeY4.Visible = false;
            }
            if (Index < 3)
            {
                PictAxeY3.Visible = false;
            }
            if (Index < 2)
            {
                PictAxeY2.Visible = false;
            }
            if (Index < 1)
            {
                PictAxeY1.Visible = false;
            }

            
            // Only 16 Y labels exist, so a slot of 16 or more gets its axis but no label.
            if (Len > 0)
            {
                Index = 0;
                for (; Index <= Len - 1; Index++)
                {
                    // Finds the slot of signal Index among the Y axes. Signals after the X signal
                    // move down one slot and the X signal gets -1; for example, SignalAxeX 1 with
                    // three curves gives slots 0, -1 and 1.
                    PosAxe = Index;
                    if (SignalAxeX >= 0)
                    {
                        if (Index > SignalAxeX)
                        {
                            PosAxe = Index - 1;
                        }
                        else
                        {
                            if (SignalAxeX == Index)
                            {
                                PosAxe = -1;
                            }
                        }
                    }

                    float tensiMax = 0;
                    float tensiMin = 0;
                    // Fills tensiMax and tensiMin with the range of this curve, which scales its
                    // marker below.
                    gData.CalculCalibreMaxMin(Index, ref tensiMax, ref tensiMin);

                    // penAxe takes each curve's colour in turn and keeps the last one, which the
                    // final horizontal axis is drawn with. With no curves it stays chocolate.
                    penAxe.Color = ClsVariables.Courbes.Signal[Index].Graph.Couleur;

                    // Each Y axis is a vertical line placed 20 pixels per slot from DropDroit,
                    // with the same arrow cap as the central axis. It carries nine 10-pixel ticks
                    // aligned with the horizontal grid lines.
                    if (SignalAxeX != Index)
                    {
                        g.DrawLine(penAxe, DropDroit + PosAxe * 20, LargeurY + DropHaut + 10, DropDroit + PosAxe * 20, DropHaut - 15);
                        System.Drawing.Pen penMark = new System.Drawing.Pen(ClsVariables.Courbes.Signal[Index].Graph.Couleur, 1);
                        penMark.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        byte Index2;

                        for (Index2 = 0; Index2 <= 8; Index2++)
                        {
                            p[0].X = DropDroit + PosAxe * 20;
                            p[0].Y = DropHaut + Index2 * LargeurY / 8;

                            g.DrawLine(penMark, p[0].X - 5, p[0].Y, p[0].X + 5, p[0].Y);
                        }

                        penMark.Dispose();
                    }



                    // Slot -1 (the X signal) and slots above 15 match no case, so no Y label
                    // changes.
                    switch (PosAxe)
                    {
                        case 0:
                            PictAxeY1.Visible = true;
                            PictAxeY1.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 1:

                            PictAxeY2.Visible = true;
                            PictAxeY2.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 2:
                            PictAxeY3.Visible = true;
                            PictAxeY3.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 3:
                            PictAxeY4.Visible = true;
                            PictAxeY4.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 4:
                            PictAxeY5.Visible = true;
                            PictAxeY5.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 5:
                            PictAxeY6.Visible = true;
                            PictAxeY6.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 6:
                            PictAxeY7.Visible = true;
                            PictAxeY7.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 7:
                            PictAxeY8.Visible = true;
                            PictAxeY8.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 8:
                            PictAxeY9.Visible = true;
                            PictAxeY9.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 9:
                            PictAxeY10.Visible = true;
                            PictAxeY10.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 10:
                            PictAxeY11.Visible = true;
                            PictAxeY11.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 11:
                            PictAxeY12.Visible = true;
                            PictAxeY12.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 12:
                            PictAxeY13.Visible = true;
                            PictAxeY13.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 13:
                            PictAxeY14.Visible = true;
                            PictAxeY14.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 14:
                            PictAxeY15.Visible = true;
                            PictAxeY15.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                        case 15:
                            PictAxeY16.Visible = true;
                            PictAxeY16.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                            break;
                    }


                    // Virtual quantities show the range after the linear transform value*fGain +
                    // fOffset, rounded to 2 decimals. For example, a 10 to -10 range with gain 2
                    // and offset 1 becomes 21 to -19.
                    if (ClsVariables.Courbes.Signal[Index].Virtuel.GrandeurVirtuel == true)
                    {
                        tensiMax = (float)System.Math.Round((double)(tensiMax * ClsVariables.Courbes.Signal[Index].Virtuel.fGain + ClsVariables.Courbes.Signal[Index].Virtuel.fOffset), 2);
                        tensiMin = (float)System.Math.Round((double)(tensiMin * ClsVariables.Courbes.Signal[Index].Virtuel.fGain + ClsVariables.Courbes.Signal[Index].Virtuel.fOffset), 2);
                    }


                    // The marker of the current reading MultimetreActu starts as reading minus
                    // tensiMax. Once scaled by the axis length over (tensiMin - tensiMax), a
                    // reading equal to tensiMax gives 0 and one equal to tensiMin gives the full
                    // length.
                    PosLigne = ClsVariables.Courbes.Signal[Index].MultimetreActu - tensiMax;

                    if (SignalAxeX != Index)
                    {

                        System.Int32 tmpBasx = LargeurY + DropHaut;
                        // For example, LargeurY 400, range 10 to -10 and reading 5 give (5 -
                        // 10)*400 / -20 = 100, drawn 100 pixels above the plot bottom. When
                        // TensionMIN is not negative, the distance is halved and measured from the
                        // middle BasX instead.
                        PosLigne = PosLigne * LargeurY / (tensiMin - tensiMax);

                        if (ClsVariables.Courbes.Signal[Index].Math.TensionMIN >= 0)
                        {
                            PosLigne = PosLigne / 2;
                            tmpBasx = BasX;
                        }

                        g.DrawLine(penAxe, (float)(DropDroit + PosAxe * 20 - 5), tmpBasx - PosLigne, (float)(DropDroit + PosAxe * 20 + 5), tmpBasx - PosLigne);
                    }
                    else
                    {
                        // The X signal is scaled over LargeurX and measured rightward from the
                        // left edge BgPen, or from the centre with half the distance when
                        // TensionMIN is not negative. Its tick straddles the horizontal axis by 5
                        // pixels, and PictAxeX shows its name with picture 2.
                        PosLigne = PosLigne * LargeurX / (tensiMin - tensiMax);
                        PosAxe = BgPen;
                        if (ClsVariables.Courbes.Signal[Index].Math.TensionMIN >= 0)
                        {
                            PosLigne = PosLigne / 2;
                            PosAxe = BgPen + LargeurX / 2;
                        }
                        g.DrawLine(penAxe, PosAxe + PosLigne, (float)(BasX + 5), PosAxe + PosLigne, BasX - 5);
                        PictAxeX.Text = ClsVariables.Courbes.Signal[Index].Info.NomSignal;
                        PictAxeX.Image = ImageList1.Images[2];
                    }
                }
            }

            // Draws the horizontal axis at mid-height, from 10 pixels left of the plot to 20
            // beyond its right edge, with the arrow pointing right.
            g.DrawLine(penAxe, (float)(BgPen - 10), BasX, (float)(LargeurX + BgPen + 20), BasX);
        }

        /// <summary>
        /// Paints a white background over the whole PictGraphe area, then the axes, into g.
        /// RUN_DRAW guards against re-entry, so a call arriving while a draw is in progress returns
        /// at once. The catch swallows any drawing error, so the flag is reset after an error too
        /// and later refreshes are not blocked.
        /// </summary>
        private void DrawToBuffer(System.Drawing.Graphics g, System.Int32 ZoomFactor)
        {
            if (RUN_DRAW)
            {
                return;
            }
            RUN_DRAW = true;

            try
            {
                g.FillRectangle(System.Drawing.Brushes.White, 0, 0, PictGraphe.Width, PictGraphe.Height);
                //PICTGRAPHE
                DrawAxes(g);
            }
            catch
            {
            }
            RUN_DRAW = false;

        }
    }
}
