/*
 * Sets up curves, axes and acquisition type by drag and drop, and draws the axis panel. Pressing a
 * sensor zone makes Controls_MouseDown fill ListBox1 through ajouteMenu and show it at the cursor.
 * Dragging a list item, a toolbar picture or a Y-axis label starts DoDragDrop. FirstPage_DragDrop
 * then reads the shared fields FObjetMove, FObjetMoveCalibre and FObjetMoveName to add a curve,
 * set the X axis or acquisition type, or remove a curve, and it resets those fields at the end.
 * Drawing goes through RefreshEcran, which paints grid, per-curve axes and labels into the grafx
 * buffer and copies it onto PictGraphe; a Paint event only arms timer2.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Drawing.Drawing2D;

using static AlvaVio.Orphys;
using static AlvaVio.ClBD;
using VisuOutils;
using ICSharpCode.SharpZipLib.Zip;


namespace AlvaVio
{
    public partial class FirstOrphyLAB : Form
    {
        #region Evenements Drag&Drop

        /// <summary>
        /// The outcome depends on where gData.EstDansLaZone places the drop: the acquisition-type
        /// picture, an axis zone, or the trash picture. The drag payload is never read; the three
        /// FObjet fields set during MouseDown carry all the information. Every path except the
        /// early return for the X zone reaches the reset at the end.
        /// </summary>
        private void FirstPage_DragDrop(object sender, DragEventArgs e)
        {
            // Only drags that did not start on a Y-axis label qualify here, because
            // Controls_MouseDown fills FObjetMoveName only for those labels.
            if (gData.EstDansLaZone(PictAxeType) && (FObjetMoveName == ""))
            {
                // Controls_MouseDown stores 255, 254 and 252 for PictTime, PictWrite and PictPas,
                // and the decrement turns them into the case labels 254, 253 and 251. For example,
                // PictWrite gives 254, then 253, which selects MAN.
                FObjetMove--;

                //si ancien type  = XY alors efface image   
                if (type_acqui == (short)gData.eTypeAcqui.MAN)
                {
                    PictAxeX.Image = ImageList1.Images[1];
                }
                PictAxeType.Text = "";
                // Any other value falls to default and sets TMP with Images[2].
                switch (FObjetMove)
                {
                    // PictTime: TMP with Images[0].
                    case 254:
                        PictAxeType.Image = ImageList1.Images[0];
                        type_acqui = (short)gData.eTypeAcqui.TMP;
                        break;
                    // PictWrite: MAN with Images[3].
                    case 253:
                        PictAxeType.Image = ImageList1.Images[3];
                        type_acqui = (short)gData.eTypeAcqui.MAN;
                        break;
                    // PictPas: PAP with Images[5].
                    case 251:
                        PictAxeType.Image = ImageList1.Images[5];
                        type_acqui = (short)gData.eTypeAcqui.PAP;
                        break;
                    default:
                        PictAxeType.Image = ImageList1.Images[2];
                        type_acqui = (short)gData.eTypeAcqui.TMP;
                        break;
                }
                // gData.TYPE_ACQUI is kept equal to the form's type_acqui after the change.
                gData.TYPE_ACQUI = type_acqui;
                // Choosing MAN clears the X-axis signal to -1, both locally and in gData.AxeX_ALL,
                // and leaves PictAxeX with Images[3] and no text.
                if (type_acqui == (short)gData.eTypeAcqui.MAN)
                {
                    gData.AxeX_ALL = -1;
                    SignalAxeX = -1;
                    PictAxeX.Text = "";
                    PictAxeX.Image = ImageList1.Images[3];
                }
            }
            else
            {
                // A drop on an axis zone turns the chosen channel into a curve. On the X zone, the
                // same channel also becomes the X-axis signal further down.
                if (gData.EstDansLaZone(PictAxeY) || gData.EstDansLaZone(PictAxeX))
                {
                    //sauf pour type acqu = XY dans ce cas on editera que l'axe des X
                    if (gData.EstDansLaZone(PictAxeX) && (type_acqui == (short)gData.eTypeAcqui.MAN))
                    {
                        FObjetMoveCalibre = -1;
                        FObjetMoveName = "";
                        FObjetMove = -1;
                        ListBox1.Visible = false;
                        return;
                    }
                    ClBD._AFFICHE_SIGNAL_N SignalStruct = new ClBD._AFFICHE_SIGNAL_N();
                    SignalStruct.Initialize();
                    // itexte receives the sensor code parsed from a zone Tag in cases 30 to 33.
                    short itexte = 0;

                    // FObjetMove holds the 1-based number of the chosen ListBox1 item, set by
                    // ListBox1_MouseDown or set to 1 by Controls_MouseDown. After the decrement it
                    // is the 0-based index that picks the range. For example, the second line of
                    // the C1 list gives 2, then 1, which selects EA4.
                    FObjetMove--;
                    // FObjetMoveCalibre identifies the pressed zone. Values 2 to 5 are the four
                    // plain inputs, 6 to 11 are U1 to U3 and I1 to I3, and 30 to 33 are the four
                    // connectors holding a detected sensor. Each value matches the ajouteMenu case
                    // that built the list whose index is used here.
                    switch (FObjetMoveCalibre)
                    {
                        case 2:
                            // Index 0 is the first channel of the connector and any other index
                            // the second, matching the two lines ajouteMenu adds (EA0 and EA4 for
                            // C1).
                            if (FObjetMove == 0)
                            {
                                FObjetMoveName = "EA0";
                                // AjouteCapteurDansListe receives the channel, a range of 0, the
                                // item index and 255 as its last argument. Cases 30 to 33 pass the
                                // connector number 0 to 3 in that last slot instead.
                                gData.AjouteCapteurDansListe((Int16)eVoiesLAB.EA0, 0, (byte)FObjetMove, 255);
                            }
                            else
                            {
                                FObjetMoveName = "EA4";
                                gData.AjouteCapteurDansListe((Int16)eVoiesLAB.EA4, 0, (byte)FObjetMove, 255);
                            }
                            break;
                        case 3:
                            if (FObjetMove == 0)
                            {
                                FObjetMoveName = "EA1";
                                gData.AjouteCapteurDansListe((Int16)eVoiesLAB.EA1, 0, (byte)FObjetMove, 255);
                            }
                            else
                            {
                                FObjetMoveName = "EA5";
                                gData.AjouteCapteurDansListe((Int16)eVoiesLAB.EA5, 0, (byte)FObjetMove, 255);
                            }
                            break;
                        case 4:
                            if (FObjetMove == 0)
                            {
                                FObjetMoveName = "EA2";
                                gData.AjouteCapteurDansListe((Int16)eVoiesLAB.EA2, 0, (byte)FObjetMove, 255);
                            }
                            else
                            {
                                FObjetMoveName = "EA6";
                                gData.AjouteCapteurDansListe((Int16)eVoiesLAB.EA6, 0, (byte)FObjetMove, 255);
                            }
                            break;
                        case 5:
                            if (FObjetMove == 0)
                            {
                                FObjetMoveName = "EA3";
                                gData.AjouteCapteurDansListe((Int16)eVoiesLAB.EA3, 0, (byte)FObjetMove, 255);
                            }
                            else
                            {
                                FObjetMoveName = "EA7";
                                gData.AjouteCapteurDansListe((Int16)eVoiesLAB.EA7, 0, (byte)FObjetMove, 255);
                            }
                            break;
                        case 6:
                            FObjetMoveName = "UAD1";
                            gData.AjouteCapteurDansListe((Int16)eVoiesLAB.UAD1, 0, (byte)FObjetMove, 255);
                            break;
                        case 7:
                            FObjetMoveName = "UAD2";
                            gData.AjouteCapteurDansListe((Int16)eVoiesLAB.UAD2, 0, (byte)FObjetMove, 255);
                            break;
                        case 8:
                            FObjetMoveName = "UAD3";
                            gData.AjouteCapteurDansListe((Int16)eVoiesLAB.UAD3, 0, (byte)FObjetMove, 255);
                            break;
                        case 9:
                            FObjetMoveName = "IAD1";
                            gData.AjouteCapteurDansListe((Int16)eVoiesLAB.IAD1, 0, (byte)FObjetMove, 255);
                            break;
                        case 10:
                            FObjetMoveName = "IAD2";
                            gData.AjouteCapteurDansListe((Int16)eVoiesLAB.IAD2, 0, (byte)FObjetMove, 255);
                            break;
                        case 11:
                            FObjetMoveName = "IAD3";
                            gData.AjouteCapteurDansListe((Int16)eVoiesLAB.IAD3, 0, (byte)FObjetMove, 255);
                            break;
                        #region DRAG&DROP_DB15
                        #region PRISE1
                        case 30:
                            // The Tag of Zone_EA0 must hold numeric text in Int16 range, since
                            // Int16.Parse throws otherwise. The parsed code is passed on as the
                            // channel.
                            itexte = Int16.Parse(Zone_EA0.Tag.ToString());
                            int ret = 1;
                            //Si je veux mettre un capteur de reconnaissance
                            int posTemp = ClsVariables.Courbes.IsPresentReco(1085);
                            // When the sensor on C1 carries that code and a matching curve exists,
                            // that curve is removed before the new one is added. This
                            // keeps a single curve of that kind.
                            if (OrphyLABDetect.RECO[0] == 1085 &&
                                 posTemp >= 0)
                            {
                                //et qu'il est déjà présent : on le retire
                                if (SignalAxeX > posTemp)
                                {
                                    SignalAxeX--;
                                }
                                else if (SignalAxeX == posTemp)
                                {
                                    SignalAxeX = -1;
                                }
                                // RemoveAt runs after the index adjustment, which compares against
                                // posTemp as it stood before the removal.
                                ClsVariables.Courbes.RemoveAt((short)posTemp);
                                gData.AxeX_ALL = SignalAxeX;
                            }

                            if (ret != 0)
                            {
                                // The range comes from OrphyLABDetect.GAMME[0], and the last
                                // argument 0 names the connector. C2 to C4 below use 1 to 3 the
                                // same way but have no removal step.
                                gData.AjouteCapteurDansListe(itexte, OrphyLABDetect.GAMME[0], (byte)FObjetMove, 0);
                                FObjetMoveName = "C1";
                            }
                            break;
                        #endregion PRISE1
                        #region PRISE2
                        case 31:
                            // Same Tag rule as for C1: Zone_EA1.Tag must parse as an Int16.
                            itexte = Int16.Parse(Zone_EA1.Tag.ToString());
                            gData.AjouteCapteurDansListe(itexte, OrphyLABDetect.GAMME[1], (byte)FObjetMove, 1);
                            FObjetMoveName = "C2";
                            break;
                        #endregion PRISE2
                        #region PRISE3
                        case 32:
                            itexte = Int16.Parse(Zone_EA2.Tag.ToString());
                            gData.AjouteCapteurDansListe(itexte, OrphyLABDetect.GAMME[2], (byte)FObjetMove, 2);
                            FObjetMoveName = "C3";
                            break;
                        #endregion PRISE3
                        #region PRISE4
                        case 33:
                            itexte = Int16.Parse(Zone_EA3.Tag.ToString());
                            gData.AjouteCapteurDansListe(itexte, OrphyLABDetect.GAMME[3], (byte)FObjetMove, 3);
                            FObjetMoveName = "C4";
                            break;
                        #endregion PRISE4
                        #endregion DRAG&DROP_DB15
                    }

                    //Si je viens de déplacer l'axe X
                    if (SignalAxeX == ClsVariables.Courbes.IsPresent(FObjetMoveName))
                    {
                        SignalAxeX = -1;
                        gData.AxeX_ALL = SignalAxeX;
                        PictAxeX.Text = "";
                        PictAxeX.Image = ImageList1.Images[1];
                    }
                    // With the name cleared, the test below depends only on whether the drop
                    // landed on the X zone.
                    FObjetMoveName = "";

                    // On the X zone, PictAxeX shows the channel label, and SignalAxeX takes the
                    // curve index that IsPresent returns for the name given in each case.
                    if (gData.EstDansLaZone(PictAxeX) && (FObjetMoveName == ""))
                    {
                        SignalAxeX = -1;
                        gData.AxeX_ALL = SignalAxeX;
                        PictAxeX.Text = "";
                        switch (FObjetMoveCalibre)
                        {
                            // As in the first switch, index 0 takes the first name and any other
                            // index the second.
                            case 2:
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "EA0";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA0");
                                }
                                else
                                {
                                    PictAxeX.Text = "EA4";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA4");
                                }
                                break;
                            case 3:
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "EA1";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA1");
                                }
                                else
                                {
                                    PictAxeX.Text = "EA5";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA5");
                                }
                                break;
                            case 4:
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "EA2";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA2");
                                }
                                else
                                {
                                    PictAxeX.Text = "EA6";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA6");
                                }
                                break;
                            case 5:
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "EA3";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA3");
                                }
                                else
                                {
                                    PictAxeX.Text = "EA7";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("EA7");
                                }
                                break;
                            case 6:
                                PictAxeX.Text = "UAD1";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("U1");
                                break;
                            case 7:
                                PictAxeX.Text = "UAD2";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("U2");
                                break;
                            // For U3 and I3, index 0 gives the first name. Any other index,
                            // including 2 for "both ranges", gives the second.
                            case 8:
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "UAD3";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("U3");
                                }
                                else
                                {
                                    PictAxeX.Text = "UAD4";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("U4");
                                }
                                break;
                            case 9:
                                PictAxeX.Text = "IAD1";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("I1");
                                break;
                            case 10:
                                PictAxeX.Text = "IAD2";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("I2");
                                break;
                            case 11:
                                if (FObjetMove == 0)
                                {
                                    PictAxeX.Text = "IAD3";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("I3");
                                }
                                else
                                {
                                    PictAxeX.Text = "IAD4";
                                    SignalAxeX = ClsVariables.Courbes.IsPresent("I4");
                                }
                                break;
                            case 30:
                                PictAxeX.Text = "C1";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("C1");
                                break;
                            case 31:
                                PictAxeX.Text = "C2";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("C2");
                                break;
                            case 32:
                                PictAxeX.Text = "C3";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("C3");
                                break;
                            case 33:
                                PictAxeX.Text = "C4";
                                SignalAxeX = ClsVariables.Courbes.IsPresent("C4");
                                break;
                        }
                        // The result of the lookup is copied to gData.AxeX_ALL. This handler keeps
                        // that copy equal to SignalAxeX after each change.
                        gData.AxeX_ALL = SignalAxeX;
                    }
                    // The redraw makes the new axis, label and X marker appear.
                    RefreshEcran();
                }
                else
                {
                    // si je glisse dans la zone poubelle
                    if (gData.EstDansLaZone(PicturePoub) && (FObjetMoveName.Length > 0))
                    {
                        //si c'était l'axe X
                        short sigtemp = ClsVariables.Courbes.IsPresent(FObjetMoveName);
                        if (sigtemp >= 0)
                        {
                            // Same index shift as in the C1 case. With the X axis at 3 and the
                            // removed curve at 1, the X axis moves to 2. If the removed curve is
                            // the X axis, it becomes -1.
                            if (SignalAxeX > sigtemp)
                            {
                                SignalAxeX--;
                            }
                            else if (SignalAxeX == sigtemp)
                            {
                                SignalAxeX = -1;
                            }
                            ClsVariables.Courbes.RemoveAt(sigtemp);
                            gData.AxeX_ALL = SignalAxeX;
                        }
                        RefreshEcran();
                    }
                }
            }
            // Clearing the drag state means the next MouseDown starts with no range, name or
            // index, and the list is hidden.
            FObjetMoveCalibre = -1;
            FObjetMoveName = "";
            FObjetMove = -1;
            ListBox1.Visible = false;
        }
        #endregion Evenements Drag&Drop

        /// <summary>
        ///    FORM CLOSED - EVT
        /// </summary>
        private void FirstPage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When CLOSE_FOR_ACQUI is set, closing this form skips the shutdown sequence below and
            // the application keeps running.
            if (!CLOSE_FOR_ACQUI)
            {
                StopConnexion();

                // The connection is stopped before the state is saved, and the state is saved
                // before grafx is disposed. No redraw may run after the dispose.
                SaveEtatGenerateur();//Doit etre dans closed pour sauvegarder le curseur, etc

                grafx.Dispose();
                // Every MDI child of MDIGTI2.Default is closed before ExitThread ends the message
                // loop of the current thread.
                foreach (Form ch in MDIGTI2.Default.MdiChildren)
                {
                    ch.Close();
                }

                Application.ExitThread();
            }
        }

        /// <summary>
        ///    TIMER - TICK
        /// </summary>
        private void Timer2Tick(object sender, EventArgs e)
        {
            // timer2 works as a one-shot: each tick redraws once and disables itself until the
            // next Paint enables it again.
            RefreshEcran();
            timer2.Enabled = false;
        }

        /// <summary>
        ///    FORM PAINT - EVT
        /// </summary>
        private void FirstPagePaint(object sender, PaintEventArgs e)
        {
            // Painting draws nothing itself; the graph is drawn on the next timer2 tick instead.
            timer2.Enabled = true;//Pour eviter Exception de dessiner sur un Graphique inexistant !!
        }

        /// <summary>
        ///    AJOUTE MENUITEM FROMT TYPECAPTEUR -TOOL-
        /// </summary>
        private void ajouteMenu(byte TypeCapteur)
        {
            // The order of lines in the list is a contract with FirstPage_DragDrop, which maps the
            // 0-based item index back to a channel or range. Reordering lines here changes what a
            // drop adds.
            Int16 iCap = 0;
            string sLib = "";
            // The list is cleared first so only the pressed zone's lines remain. An unknown
            // TypeCapteur leaves it empty, and Controls_MouseDown then preselects nothing.
            ListBox1.Items.Clear();

            switch (TypeCapteur)
            {
                case 2: sLib = "Prise C1 : EA0 : 0 - 3.5V";
                    ListBox1.Items.Add(sLib);
                    sLib = "Prise C1 : EA4 : 0 - 3.5V";
                    ListBox1.Items.Add(sLib);
                    break;
                case 3: sLib = "Prise C2 : EA1 : 0 - 3.5V";
                    ListBox1.Items.Add(sLib);
                    sLib = "Prise C2 : EA5 : 0 - 3.5V";
                    ListBox1.Items.Add(sLib);
                    break;
                case 4: sLib = "Prise C3 : EA2 : 0 - 3.5V";
                    ListBox1.Items.Add(sLib);
                    sLib = "Prise C3 : EA6 : 0 - 3.5V";
                    ListBox1.Items.Add(sLib);
                    break;
                case 5: sLib = "Prise C4 : EA3 : 0 - 3.5V";
                    ListBox1.Items.Add(sLib);
                    sLib = "Prise C4 : EA7 : 0 - 3.5V";
                    ListBox1.Items.Add(sLib);
                    break;
                case 6: sLib = "U1 : +/- 25V";
                    ListBox1.Items.Add(sLib);
                    break;
                case 7: sLib = "U2 : +/- 25V";
                    ListBox1.Items.Add(sLib);
                    break;
                case 8: sLib = "U3 : +/- 25V";
                    ListBox1.Items.Add(sLib);
                    sLib = "U3 : +/- 6V";
                    ListBox1.Items.Add(sLib);
                    sLib = "Afficher les deux calibres";
                    ListBox1.Items.Add(sLib);
                    break;
                case 9: sLib = "I1 : +/- 250mA";
                    ListBox1.Items.Add(sLib);
                    break;
                case 10: sLib = "I2 : +/- 250mA";
                    ListBox1.Items.Add(sLib);
                    break;
                case 11: sLib = "I3 : +/- 250mA";
                    ListBox1.Items.Add(sLib);
                    // The label of the second I3 range depends on InterfaceORPHYLAB.m_bluetooth:
                    // +/- 1A when false, +/- 2A when true. Only the text differs; the item index
                    // is 1 in both cases.
                    if (!InterfaceORPHYLAB.m_bluetooth)
                    {
                        sLib = "I3 :  +/- 1A";
                    }
                    else
                    {
                        sLib = "I3 :  +/- 2A";
                    }
                    ListBox1.Items.Add(sLib);
                    sLib = "Afficher les deux calibres";
                    ListBox1.Items.Add(sLib);
                    break;

                #region CAPTEUR EEPROM
                // TypeCapteur - 30 maps connectors 30 to 33 onto ActuDB15[0] to ActuDB15[3], which
                // gives the index into CapteurDB15. The first line reads Nom (Mini/Maxi Unite1);
                // for example, Nom T, Mini 0, Maxi 100 and Unite1 °C give "T (0/100 °C)".
                case 30: iCap = ActuDB15[TypeCapteur - 30];
                    sLib = ClsVariables.Courbes.CapteurDB15[iCap].Nom + " (" + ClsVariables.Courbes.CapteurDB15[iCap].Mini.ToString() + "/" +
                            ClsVariables.Courbes.CapteurDB15[iCap].Maxi.ToString() + " " + ClsVariables.Courbes.CapteurDB15[iCap].Unite1 + ")";
                    ListBox1.Items.Add(sLib);
                    // A second range is offered only when VMAX2 or VMIN2 is non-zero. Otherwise
                    // the list holds just the first range, at index 0.
                    if ((ClsVariables.Courbes.CapteurDB15[iCap].VMAX2 != 0) || (ClsVariables.Courbes.CapteurDB15[iCap].VMIN2 != 0))
                    {
                        // For RECO 1085 the list gets a single extra line, "RADAR - Mode
                        // Temporel", at index 1. Other sensors get the second range at index 1 and
                        // the "both" line at index 2.
                        if (ClsVariables.Courbes.CapteurDB15[iCap].RECO != 1085)//Si différent filtre
                        {
                            sLib = ClsVariables.Courbes.CapteurDB15[iCap].Nom + " (" + ClsVariables.Courbes.CapteurDB15[iCap].Mini2.ToString() + "/" +
                                ClsVariables.Courbes.CapteurDB15[iCap].Maxi2.ToString() + " " + ClsVariables.Courbes.CapteurDB15[iCap].Unite2 + ")";
                            ListBox1.Items.Add(sLib);
                            sLib = "Afficher les deux calibres";
                            ListBox1.Items.Add(sLib);
                        }
                        else
                        {
                            sLib = "RADAR - Mode Temporel";
                            ListBox1.Items.Add(sLib);
                        }
                    }
                    break;
                // Cases 31 to 33 repeat case 30 for connectors C2 to C4, reading ActuDB15[1] to
                // ActuDB15[3].
                case 31: iCap = ActuDB15[TypeCapteur - 30];
                    sLib = ClsVariables.Courbes.CapteurDB15[iCap].Nom + " (" + ClsVariables.Courbes.CapteurDB15[iCap].Mini.ToString() + "/" +
                        ClsVariables.Courbes.CapteurDB15[iCap].Maxi.ToString() + " " + ClsVariables.Courbes.CapteurDB15[iCap].Unite1 + ")";
                    ListBox1.Items.Add(sLib);
                    if ((ClsVariables.Courbes.CapteurDB15[iCap].VMAX2 != 0) || (ClsVariables.Courbes.CapteurDB15[iCap].VMIN2 != 0))
                    {
                        if (ClsVariables.Courbes.CapteurDB15[iCap].RECO != 1085)//Si différent filtre
                        {
                            sLib = ClsVariables.Courbes.CapteurDB15[iCap].Nom + " (" + ClsVariables.Courbes.CapteurDB15[iCap].Mini2.ToString() + "/" +
                                ClsVariables.Courbes.CapteurDB15[iCap].Maxi2.ToString() + " " + ClsVariables.Courbes.CapteurDB15[iCap].Unite2 + ")";
                            ListBox1.Items.Add(sLib);
                            sLib = "Afficher les deux calibres";
                            ListBox1.Items.Add(sLib);
                        }
                        else
                        {
                            sLib = "RADAR - Mode Temporel";
                            ListBox1.Items.Add(sLib);
                        }
                    }
                    break;
                case 32: iCap = ActuDB15[TypeCapteur - 30];
                    sLib = ClsVariables.Courbes.CapteurDB15[iCap].Nom + " (" + ClsVariables.Courbes.CapteurDB15[iCap].Mini.ToString() + "/" +
                        ClsVariables.Courbes.CapteurDB15[iCap].Maxi.ToString() + " " + ClsVariables.Courbes.CapteurDB15[iCap].Unite1 + ")";
                    ListBox1.Items.Add(sLib);
                    if ((ClsVariables.Courbes.CapteurDB15[iCap].VMAX2 != 0) || (ClsVariables.Courbes.CapteurDB15[iCap].VMIN2 != 0))
                    {
                        if (ClsVariables.Courbes.CapteurDB15[iCap].RECO != 1085)//Si différent filtre
                        {
                            sLib = ClsVariables.Courbes.CapteurDB15[iCap].Nom + " (" + ClsVariables.Courbes.CapteurDB15[iCap].Mini2.ToString() + "/" +
                                ClsVariables.Courbes.CapteurDB15[iCap].Maxi2.ToString() + " " + ClsVariables.Courbes.CapteurDB15[iCap].Unite2 + ")";
                            ListBox1.Items.Add(sLib);
                            sLib = "Afficher les deux calibres";
                            ListBox1.Items.Add(sLib);
                        }
                        else
                        {
                            sLib = "RADAR - Mode Temporel";
                            ListBox1.Items.Add(sLib);
                        }
                    }
                    break;
                case 33: iCap = ActuDB15[TypeCapteur - 30];
                    sLib = ClsVariables.Courbes.CapteurDB15[iCap].Nom + " (" + ClsVariables.Courbes.CapteurDB15[iCap].Mini.ToString() + "/" +
                        ClsVariables.Courbes.CapteurDB15[iCap].Maxi.ToString() + " " + ClsVariables.Courbes.CapteurDB15[iCap].Unite1 + ")";
                    ListBox1.Items.Add(sLib);
                    if ((ClsVariables.Courbes.CapteurDB15[iCap].VMAX2 != 0) || (ClsVariables.Courbes.CapteurDB15[iCap].VMIN2 != 0))
                    {
                        if (ClsVariables.Courbes.CapteurDB15[iCap].RECO != 1085)//Si différent filtre
                        {
                            sLib = ClsVariables.Courbes.CapteurDB15[iCap].Nom + " (" + ClsVariables.Courbes.CapteurDB15[iCap].Mini2.ToString() + "/" +
                                ClsVariables.Courbes.CapteurDB15[iCap].Maxi2.ToString() + " " + ClsVariables.Courbes.CapteurDB15[iCap].Unite2 + ")";
                            ListBox1.Items.Add(sLib);
                            sLib = "Afficher les deux calibres";
                            ListBox1.Items.Add(sLib);
                        }
                        else
                        {
                            sLib = "RADAR - Mode Temporel";
                            ListBox1.Items.Add(sLib);
                        }
                    }
                    break;
                #endregion CAPTEUR EEPROM
            }
        }

        #region EVT_CONTEXTUEL -MENUS-
        /// <summary>
        ///    LIST.MOUSE.LEAVE - EVT
        /// </summary>
        public void ListBox1_MouseLeave(System.Object sender, System.EventArgs e)
        {
            // Leaving the list hides it without a drop. The FObjet fields keep their values until
            // the next drop or MouseDown.
            ListBox1.Visible = false;
        }

        /// <summary>
        ///    LIST.MOUSE.UP - EVT
        /// </summary>
        public void ListBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button clears the drag box set on MouseDown.
            FdragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        ///    LIST.MOUSE.DOWN - EVT
        /// </summary>
        public void ListBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // This needs a non-empty list with a selection, which Controls_MouseDown provides
                // by selecting item 0 when it shows the list.
                if ((ListBox1.Items.Count > 0) && (ListBox1.SelectedIndex >= 0))
                {
                    // IndexFromPoint returns -1 (ListBox.NoMatches) when the point is below the
                    // last item, so FObjetMove is 0 there. Otherwise it is the 1-based item
                    // number, which FirstPage_DragDrop decrements back to an index.
                    FObjetMove = ListBox1.IndexFromPoint(e.X, e.Y) + 1;
                    if (FObjetMove - 1 != -1)
                    {
                        // Remember the point where the mouse down occurred. The DragSize indicates
                        //the size that the mouse can move before a drag event should be started.
                        Size dragSize = SystemInformation.DragSize;

                        // Create a rectangle using the DragSize, with the mouse position being
                        //at the center of the rectangle.
                        FdragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                             e.Y - (dragSize.Height / 2)), dragSize);
                    }
                    else
                    {
                        // Reset the rectangle if the mouse is not over an item in the ListBox.
                        FdragBoxFromMouseDown = Rectangle.Empty;
                    }
                }
            }
        }

        /// <summary>
        ///    LIST.MOUSE.MOVE - EVT
        /// </summary>
        public void ListBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Proceed with the drag-and-drop, passing in the list item.
            if (e.Button == MouseButtons.Left)
            {
                // DoEvents lets pending messages run before the blocking DoDragDrop call below.
                Application.DoEvents();
                // FscreenOffset receives the top-left corner of the screen working area on each
                // move.
                FscreenOffset = SystemInformation.WorkingArea.Location;
                try
                {
                    // The item text is the drag data. DoDragDrop returns only after the drop, so a
                    // drop on the form has already run FirstPage_DragDrop and reset the state.
                    // Items[FObjetMove - 1] needs FObjetMove of at least 1; any exception from
                    // starting the drag is discarded by the empty catch.
                    ListBox1.DoDragDrop(ListBox1.Items[FObjetMove - 1],
                        DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
                }
                catch { }
            }
        }
        #endregion


        /// <summary>
        ///    REFRESH - TOOL
        /// </summary>
        public void RefreshEcran()
        {
            // Everything is drawn into the grafx back buffer first, then a single Render copies it
            // onto PictGraphe, so partial drawing is not shown.
            DrawToBuffer(grafx.Graphics, 0);
            try
            {
                // A screen Graphics is created from PictGraphe's handle for each refresh and
                // disposed by the using block. Errors while rendering are discarded.
                using (System.Drawing.Graphics ecran = System.Drawing.Graphics.FromHwnd(PictGraphe.Handle))
                    grafx.Render(ecran);
            }
            catch { }
        }

        /// <summary>
        ///    DRAW.AXES - TOOL
        /// </summary>
        private void DrawAxes(Graphics g)
        {
            Point[] pt;
            pt = new Point[2];
            Point[] points;
            points = new Point[2];
            int Xx;
            float Yy;
            int Izone, x1_o, Ft_Y, officit_X, officit_Y, Ipos;
            int x2, x3, y;
            //calcul zone graphique
            int Nbre_Of_Signaux = ClsVariables.Courbes.LenNormal;

            // Layout in pixels: 100 above the grid, 10 below it, first curve axis at x = 20, 20
            // between curve axes, and 70 as right margin.
            officit_Y = 100;
            officit_X = 10;
            x1_o = 20;
            // x2 is the left edge of the grid, just after the curve axes. With 3 curves and none
            // on X, x2 = 80; with one of them on X, x2 = 60.
            if (SignalAxeX >= 0)
            {
                x2 = 20 + ((Nbre_Of_Signaux - 1) * 20);
            }
            else
            {
                x2 = 20 + (Nbre_Of_Signaux * 20);
            }


            x3 = 70;

            // Ft_Y is the grid height and y its vertical centre. For PictGraphe 522 px high, Ft_Y
            // = 522 - 12 - 100 - 10 = 400 and y = 100 + 200 = 300. Izone is the grid width: 650 px
            // wide with x2 = 80 gives 650 - 80 - 70 = 500.
            Ft_Y = PictGraphe.Height - 12 - officit_Y - officit_X;
            y = officit_Y + Ft_Y / 2;
            Izone = PictGraphe.Width - x2 - x3;


            Pen StyledPen1 = new Pen(Color.BlueViolet, 1);
            StyledPen1.DashStyle = DashStyle.Dot;

            // This draws 11 dotted vertical lines at x2 + Xx*Izone/10 for Xx 0 to 10, and 9
            // horizontal lines at officit_Y + Xx*Ft_Y/8 for Xx 0 to 8. With Ft_Y 400 the
            // horizontal lines fall every 50 px from 100 to 500.
            for (Xx = 0; Xx <= 10; Xx++)
            {
                points[0].X = x2 + (Xx) * Izone / 10;
                points[0].Y = (officit_Y + Xx * Ft_Y / 8);
                g.DrawLine(StyledPen1, points[0].X, officit_Y, points[0].X, Ft_Y + officit_Y);
                if (Xx < 9)
                {
                    g.DrawLine(StyledPen1, x2, points[0].Y, Izone + x2, points[0].Y);
                }
            }
        
            Pen penAxe = new Pen(Color.Chocolate, 1);
            penAxe.DashStyle = DashStyle.Solid;
            // The filled 5x5 arrow cap is drawn at the end point of each penAxe line. The axes are
            // therefore drawn from bottom to top so the arrow points upward.
            AdjustableArrowCap lineCap = new AdjustableArrowCap(5, 5, true);
            penAxe.CustomEndCap = lineCap;
            points[0].X = x1_o + (0) * 10;
            // The central vertical axis sits at the middle of the grid. The PictAxeY label is
            // centred on it, converted from PictGraphe coordinates to form coordinates by adding
            // PictGraphe.Left.
            Xx = x2 + Izone / 2;
            PictAxeY.Left = Xx - PictAxeY.Width / 2 + PictGraphe.Left;
            g.DrawLine(penAxe, Xx, officit_Y + Ft_Y + 10, Xx, officit_Y - 15);

            // Xx is reused as the count of Y curves, excluding the X-axis curve. Labels for
            // positions beyond that count are hidden; for example, 3 Y curves hide PictAxeY4 to
            // PictAxeY16. The loop below shows and names the remaining ones, and curves past the
            // sixteenth get an axis but no label.
            Xx = Nbre_Of_Signaux;
            if (SignalAxeX >= 0)
            {
                Xx--;
            }

            if (Xx< 16)
            {
                PictAxeY16.Visible = false;
            }
            if (Xx < 15)
            {
                PictAxeY15.Visible = false;
            }
            if (Xx < 14)
            {
                PictAxeY14.Visible = false;
            }
            if (Xx < 13)
            {
                PictAxeY13.Visible = false;
            }
            if (Xx < 12)
            {
                PictAxeY12.Visible = false;
            }
            if (Xx < 11)
            {
                PictAxeY11.Visible = false;
            }
            if (Xx < 10)
            {
                PictAxeY10.Visible = false;
            }
            if (Xx < 9)
            {
                PictAxeY9.Visible = false;
            }
            if (Xx < 8)
            {
                PictAxeY8.Visible = false;
            }
            if (Xx < 7)
            {
                PictAxeY7.Visible = false;
            }
            if (Xx < 6)
            {
                PictAxeY6.Visible = false;
            }
            if (Xx < 5)
            {
                PictAxeY5.Visible = false;
            }
            if (Xx < 4)
            {
                PictAxeY4.Visible = false;
            }
            if (Xx < 3)
            {
                PictAxeY3.Visible = false;
            }
            if (Xx < 2)
            {
                PictAxeY2.Visible = false;
            }
            if (Xx < 1)
            {
                PictAxeY1.Visible = false;
            }
            // titre axe Y
            if (Nbre_Of_Signaux > 0)
            {
                for (Xx = 0; Xx <= Nbre_Of_Signaux - 1; Xx++)
                {
                    // Ipos is the column among the drawn Y axes. Curves after the X-axis curve
                    // shift left by one, and the X-axis curve itself gets -1. With 3 curves and
                    // SignalAxeX 1, Ipos runs 0, -1, 1.
                    Ipos = Xx;
                    //si signal X alors décalage des autres
                    if (SignalAxeX >= 0)
                    {
                        if (Xx > SignalAxeX)
                        {
                            Ipos = Xx - 1;
                        }
                        else if (SignalAxeX == Xx)
                        {
                            Ipos = -1;
                        }
                    }
                    float minYYY = 0;
                    float maxYYY = 0;
                    // CalculCalibreMaxMin supplies the range of curve Xx, which scales the marker
                    // for the current reading below.
                    gData.CalculCalibreMaxMin(Xx, ref minYYY, ref maxYYY);


                    // penAxe takes the curve colour for its axis and marker. After the loop it
                    // keeps the last curve's colour, or Chocolate when there are no curves, and it
                    // draws the horizontal axis in that colour.
                    penAxe.Color = ClsVariables.Courbes.Signal[Xx].Graph.Couleur;

                    // Each Y curve gets an axis line from 10 px below the grid to 15 px above it,
                    // plus nine 10 px cross ticks spaced Ft_Y/8 apart that mark its range.
                    if (SignalAxeX != Xx)
                    {
                        //ligne axe pour chaque signal
                        g.DrawLine(penAxe, x1_o + Ipos * 20, officit_Y + Ft_Y + 10, x1_o + Ipos * 20, officit_Y - 15);
                        //ligne en croix pour marquer le calibre mini/maxi de chaque signal
                        Pen StyledPen = new Pen(ClsVariables.Courbes.Signal[Xx].Graph.Couleur, 1);
                        StyledPen.DashStyle = DashStyle.Solid;
                        for (Byte k = 0; k <= 8; k++)
                        {
                            points[0].X = x1_o + Ipos * 20;
                            points[0].Y = officit_Y + k * Ft_Y / 8;
                            g.DrawLine(StyledPen, points[0].X - 5, points[0].Y, points[0].X + 5, points[0].Y);
                        }
                        StyledPen.Dispose();
                    }
                    // Ipos 0 to 15 map onto PictAxeY1 to PictAxeY16, which then show the curve
                    // name. The X-axis curve, at -1, gets no label.
                    switch (Ipos)
                    {
                        case 0:
                            PictAxeY1.Visible = true;
                            PictAxeY1.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 1:
                            PictAxeY2.Visible = true;
                            PictAxeY2.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 2:
                            PictAxeY3.Visible = true;
                            PictAxeY3.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 3:
                            PictAxeY4.Visible = true;
                            PictAxeY4.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 4:
                            PictAxeY5.Visible = true;
                            PictAxeY5.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 5:
                            PictAxeY6.Visible = true;
                            PictAxeY6.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 6:
                            PictAxeY7.Visible = true;
                            PictAxeY7.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 7:
                            PictAxeY8.Visible = true;
                            PictAxeY8.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 8:
                            PictAxeY9.Visible = true;
                            PictAxeY9.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 9:
                            PictAxeY10.Visible = true;
                            PictAxeY10.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 10:
                            PictAxeY11.Visible = true;
                            PictAxeY11.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 11:
                            PictAxeY12.Visible = true;
                            PictAxeY12.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 12:
                            PictAxeY13.Visible = true;
                            PictAxeY13.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 13:
                            PictAxeY14.Visible = true;
                            PictAxeY14.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 14:
                            PictAxeY15.Visible = true;
                            PictAxeY15.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                        case 15:
                            PictAxeY16.Visible = true;
                            PictAxeY16.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                            break;
                    }
                    // The current reading is taken relative to the range minimum before scaling.
                    Yy = ClsVariables.Courbes.Signal[Xx].MultimetreActu - minYYY;
                    //si c'est l'axe X alors il tourne de 90°
                    if (SignalAxeX != Xx)
                    {
                        // For a Y curve, Yy is scaled to Ft_Y and measured up from the grid
                        // bottom. With TensionMIN ≥ 0 it is halved and measured from the centre y
                        // instead. For example, min 0, max 10, reading 5 and a grid from 100 to
                        // 500 give Yy 200 and a mark at 300; the halved case gives 100 and a mark
                        // at 200. points[0].X still holds this curve's axis x from the tick loop
                        // above.
                        float tagDelta = (float)(officit_Y + Ft_Y);
                        Yy = Yy * Ft_Y / (maxYYY - minYYY);
                        if (ClsVariables.Courbes.Signal[Xx].Math.TensionMIN >= 0)
                        {
                            Yy = Yy / 2;
                            tagDelta = y;
                        }
                        g.DrawLine(penAxe, points[0].X - 5, tagDelta - Yy, points[0].X + 5, tagDelta - Yy);
                    }
                    else
                    {
                        // For the X-axis curve, the reading is scaled to Izone and placed from the
                        // left edge x2, or from the grid middle when TensionMIN ≥ 0. For example,
                        // Izone 500, min 0, max 10 and reading 4 put the mark at x2 + 200.
                        // PictAxeX then shows the curve name with Images[2].
                        Yy = Yy * Izone / (maxYYY - minYYY);
                        Ipos = x2;
                        if (ClsVariables.Courbes.Signal[Xx].Math.TensionMIN >= 0)
                        {
                            Yy = Yy / 2;
                            Ipos = x2 + (Izone / 2);
                        }
                        g.DrawLine(penAxe, Ipos + Yy, y + 5, Ipos + Yy, y - 5);
                        PictAxeX.Text = ClsVariables.Courbes.Signal[Xx].Info.NomSignal;
                        PictAxeX.Image = ImageList1.Images[2];
                        
                    }
                }
            }
            //axe horizontal

            g.DrawLine(penAxe, x2 - 10, y, Izone + x2 + 20, y);

            // Both pens are disposed here; the per-curve StyledPen is disposed inside the loop on
            // each pass.
            penAxe.Dispose();
            StyledPen1.Dispose();
        }

        /// <summary>
        ///    DRAWTO.BUFFER - TOOL
        /// </summary>
        private void DrawToBuffer(Graphics g, int ZoomFactor)
        {
            // RUN_DRAW stops re-entry: a call made while drawing is in progress returns without
            // drawing. The flag is cleared after the try, so an exception does not leave it set.
            if (RUN_DRAW)
            {
                return;
            }
            RUN_DRAW = true;
            int Ft_Y, officit_Y;
            int officit_X = 20;
            officit_Y = 50;
            Ft_Y = PictGraphe.Height - 24 - 2 * officit_X;
            int ycentre = Ft_Y / 2;
            int Izone = PictGraphe.Width;
            try
            {
                // The white fill erases the previous frame in the buffer before the axes are
                // drawn.
                g.FillRectangle(Brushes.White, 0, 0, PictGraphe.Width, PictGraphe.Height);

                DrawAxes(g);

                // The DEMONSTRATION watermark is drawn only when gData.m_Signal2 is between 0 and
                // 999.
                if ((gData.m_Signal2 >= 0) && (gData.m_Signal2 < 1000))
                {
                    // dessine le texte DEMONSTRATION de maniere tournée de langle formé par les deux extremites du graphe
                    // Create font and brush.
                    Font drawFont = new Font("Arial", 40);
                    float xlong = g.MeasureString("DEMONSTRATION", drawFont).Width;
                    float ylong = g.MeasureString("DEMONSTRATION", drawFont).Height;
                    // The angle is that of the panel diagonal; for 800x600, atan2(600, 800) ≈
                    // 36.87°. Rotating by -angle tilts the text along the line from bottom left to
                    // top right.
                    float angle = (float)(Math.Atan2(PictGraphe.Height, PictGraphe.Width) * (180 / Math.PI));

                    // The translation is appended and the rotation prepended, so the text turns
                    // about its own origin and then moves to the centre. Drawing at -xlong/2
                    // centres it horizontally, with its top on the centre line.
                    g.TranslateTransform(PictGraphe.Width / 2, PictGraphe.Height / 2, MatrixOrder.Append);
                    g.RotateTransform(-angle);
                    g.DrawString("DEMONSTRATION", drawFont, new SolidBrush(Color.Gray), -xlong / 2, 0);
                    // Resetting the transform makes the next drawing into the buffer start
                    // unrotated.
                    g.ResetTransform();

                    drawFont.Dispose();
                }
            }
            catch { }
            // The flag is cleared even when drawing threw, because the catch above swallows the
            // error.
            RUN_DRAW = false;
        }

        /// <summary>
        ///    MOUSE DOWN (DRAG & DROP) - EVT
        /// </summary>
        private void Controls_MouseDown(object sender, MouseEventArgs e)
        {
            // The cursor position is converted to the form's client coordinates by subtracting the
            // screen position of the client origin. The result places ListBox1.
            Point Mcursor = Cursor.Position;

            //Position De la form
            Point ScreenPoint = new Point(0, 0);
            ScreenPoint = this.PointToScreen(ScreenPoint);

            Mcursor.X -= ScreenPoint.X;
            Mcursor.Y -= ScreenPoint.Y;
            
            // The toolbar pictures get 255, 254 and 252, which FirstPage_DragDrop decrements to
            // choose the acquisition type.
            if (sender == PictTime)
            {
                FObjetMove = 255;
            }
            else if (sender == PictWrite)
            {
                FObjetMove = 254;
            }
            else if (sender == PictPas)
            {
                FObjetMove = 252;
            }
            else if (sender == PictAxeY1)
            {
                // Each Y-axis label gets a code from 231 to 246 and passes its text in
                // FObjetMoveName. The text lets a drop on the trash find and remove the matching
                // curve.
                FObjetMove = 231;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY2)
            {
                FObjetMove = 232;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY3)
            {
                FObjetMove = 233;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY4)
            {
                FObjetMove = 234;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY5)
            {
                FObjetMove = 235;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY6)
            {
                FObjetMove = 236;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY7)
            {
                FObjetMove = 237;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY8)
            {
                FObjetMove = 238;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY9)
            {
                FObjetMove = 239;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY10)
            {
                FObjetMove = 240;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY11)
            {
                FObjetMove = 241;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY12)
            {
                FObjetMove = 242;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY13)
            {
                FObjetMove = 243;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY14)
            {
                FObjetMove = 244;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY15)
            {
                FObjetMove = 245;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if (sender == PictAxeY16)
            {
                FObjetMove = 246;
                FObjetMoveName = (sender as System.Windows.Forms.Label).Text;
            }
            else if ((sender == ZoneU1))
            {
                // Each sensor zone sets FObjetMove to 0, which is below 200 and so opens the list.
                // It also sets FObjetMoveCalibre to the matching ajouteMenu case number.
                FObjetMove = 0;
                FObjetMoveCalibre = 6;
            }
            else if (sender == (ZoneU2))
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 7;
            }
            else if (sender == (ZoneU3))
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 8;
            }
            else if (sender == (ZoneI1))
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 9;
            }
            else if (sender == (ZoneI2))
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 10;
            }
            else if (sender == (ZoneI3))
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 11;
            }
            else if (sender == Zone_EA0)
            {
                // A label reading "Prise C1" means a plain connector, giving case 2. Any other
                // text means a detected sensor, giving case 30. C2 to C4 follow the same rule.
                if ((sender as System.Windows.Forms.Label).Text == "Prise C1")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 2;
                }
                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 30;
                }
            }
            else if (sender == Zone_EA1)
            {
                if ((sender as System.Windows.Forms.Label).Text == "Prise C2")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 3;
                }
                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 31;
                }
            }
            else if (sender == Zone_EA2)
            {
                if ((sender as System.Windows.Forms.Label).Text == "Prise C3")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 4;
                }
                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 32;
                }
            }
            else if ((sender == Zone_EA3))
            {
                if ((sender as System.Windows.Forms.Label).Text == "Prise C4")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 5;
                }
                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 33;
                }
            }

            // Codes below 200 open the range list; higher codes prepare the drag box instead. The
            // list opens 10 px up and left of the cursor, 16 px per line, so 3 lines make it 48 px
            // tall.
            if (FObjetMove < 200)//Sélectionné UNIQUEMENT si Trv capteur > 0
            {
                ajouteMenu((byte)FObjetMoveCalibre);
                ListBox1.Left = Mcursor.X - 10;
                ListBox1.Top = Mcursor.Y - 10;
                ListBox1.Height = ListBox1.Items.Count * 16;

                ListBox1.Visible = true;
                if (ListBox1.Visible)
                {
                    if (ListBox1.Items.Count > 0)
                    {
                        // The first line is preselected with FObjetMove = 1, so a drag started at
                        // once carries index 0 into FirstPage_DragDrop.
                        ListBox1.SelectedIndex = 0;
                        FObjetMove = 1;
                    }
                }
            }
            else
            {
                // Remember the point where the mouse down occurred. The DragSize indicates
                //the size that the mouse can move before a drag event should be started.
                Size dragSize = SystemInformation.DragSize;
                // Create a rectangle using the DragSize, with the mouse position being
                //at the center of the rectangle.
                FdragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }

        }

        /// <summary>
        ///    FENIX ARRETER DRAG & DROP - EVT
        /// </summary>
        public void PictTures_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Proceed with the drag-and-drop, passing in the list item.
            if (e.Button == (System.Windows.Forms.MouseButtons.Left))
            {
                // Any move with the left button down starts a drag with the control's handle as
                // data. FirstPage_DragDrop ignores that data and relies on the FObjet fields.
                Control c = (Control)sender;
                c.DoDragDrop(c.Handle, DragDropEffects.All);
            }
        }

        /// <summary>
        ///    CHECK - EVT
        /// </summary>
        private void CheckVues_Click(object sender, System.EventArgs e)
        {
            // NbreVUES counts checked views and is capped at 4. A fifth check is undone in the
            // same call, and the count never drops below 0.
            CheckBox Check11 = (CheckBox)sender;
            if ((Check11.Checked) == true)
            {
                NbreVUES += 1;
            }
            else
            {
                NbreVUES -= 1;
            }
            if (NbreVUES > 4)
            {
                Check11.Checked = false;
                NbreVUES -= 1;
            }
            if (NbreVUES < 0)
            {
                NbreVUES = 0;
            }
        }
    }
}
