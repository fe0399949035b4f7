/*
 * Builds and handles the interactive parts of a measurement display form: a pop-up list of input
 * ranges for a clicked input zone, dragging of list entries and axis labels, drawing of a
 * multi-signal graph with one ordinate per signal, meter display switching, and opening a
 * calibration dialog. Control state passes between handlers through shared fields. FObjetMove
 * holds either a code for the control being dragged or a one-based list index, FObjetMoveCalibre
 * picks the menu contents, FdragBoxFromMouseDown holds the drag threshold area, and mnuButton
 * remembers which meter opened the context menu. Controls_MouseDown must fill the list through
 * ajouteMenu before ListBox1_MouseDown and ListBox1_MouseMove read it. Likewise, a meter
 * mouse-down must set mnuButton before any menu item click uses it. Drawing goes from RefreshEcran
 * through DrawToBuffer and DrawAxes into an off-screen buffer, which is then copied to PictGraphe.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;

namespace AlvaVio
{
    public partial class FirstCAPTO2ALL : System.Windows.Forms.Form
    {
        //Forme de l'ecouteur
        /// <summary>
        /// Ajoute le menu des differents choix possibles en fonction du type d ecouteur
        /// </summary>
        /// <param name="TypeCapteur">Type d'ecouteur<br>0-0-250/1+/-75V/2EA0/3EA1/4EA2/5EA3/6VU1/7VU2/8VU3/9I1/10I2/11I3/30DB15A0/31DB15A1/32DB15A2/33DB15A3</br></param>
        private void ajouteMenu(byte TypeCapteur)
        {
            short num = 0;
            // The list is cleared first so that entries from the previous zone never build up. Any
            // TypeCapteur value without a case, such as 0, 1 or 12, therefore leaves the list
            // empty.
            ListBox1.Items.Clear();

            // Types 2 to 5 each offer two channel entries, and types 6, 7, 9 and 10 offer a single
            // range. Types 8 and 11 add a second range and a third entry to show both ranges.
            // Types 30 to 33 build their entries from the DB15 sensor table.
            switch (TypeCapteur)
            {
                case 2:
                    ListBox1.Items.Add("Prise C1 : EA0 : 0 - 3.5V");
                    ListBox1.Items.Add("Prise C1 : EA4 : 0 - 3.5V");
                    break;

                case 3:
                    ListBox1.Items.Add("Prise C2 : EA1 : 0 - 3.5V");
                    ListBox1.Items.Add("Prise C2 : EA5 : 0 - 3.5V");
                    break;

                case 4:
                    ListBox1.Items.Add("Prise C3 : EA2 : 0 - 3.5V");
                    ListBox1.Items.Add("Prise C3 : EA6 : 0 - 3.5V");
                    break;

                case 5:
                    ListBox1.Items.Add("Prise C4 : EA3 : 0 - 3.5V");
                    ListBox1.Items.Add("Prise C4 : EA7 : 0 - 3.5V");
                    break;

                case 6:
                    ListBox1.Items.Add("U1 : +/- 25V");
                    break;

                case 7:
                    ListBox1.Items.Add("U2 : +/- 25V");
                    break;

                case 8:
                    ListBox1.Items.Add("U3 : +/- 25V");
                    ListBox1.Items.Add("U3 : +/- 6V");
                    ListBox1.Items.Add("Afficher les deux calibres");
                    break;

                case 9:
                    ListBox1.Items.Add("I1 : +/- 250mA");
                    break;

                case 10:
                    ListBox1.Items.Add("I2 : +/- 250mA");
                    break;

                case 11:
                    ListBox1.Items.Add("I3 : +/- 250mA");
                    ListBox1.Items.Add("I3 : +/- 1A");
                    ListBox1.Items.Add("Afficher les deux calibres");
                    break;

                case 30:
                case 31:
                case 32:
                case 33:
                    // Maps the DB15 type to an index into ActuDB15, so 30 reads ActuDB15[0] and 33
                    // reads ActuDB15[3]. The value read there then selects the entry in
                    // ClsVariables.Courbes.CapteurDB15.
                    num = ActuDB15[TypeCapteur - 30];
                    // The first entry is the sensor name with its first range and unit. For
                    // example, the name, then " (", then Mini, "/", Maxi, a space, Unite1 and ")".
                    string str = ClsVariables.Courbes.CapteurDB15[num].Nom + " (" + ClsVariables.Courbes.CapteurDB15[num].Mini + "/" + ClsVariables.Courbes.CapteurDB15[num].Maxi + " " + ClsVariables.Courbes.CapteurDB15[num].Unite1 + ")";
                    ListBox1.Items.Add(str);

                    // A second range is offered only when VMAX2 or VMIN2 is non-zero. The
                    // non-short-circuit | evaluates both sides, which gives the same result here
                    // as ||.
                    if (ClsVariables.Courbes.CapteurDB15[num].VMAX2 != 0f | ClsVariables.Courbes.CapteurDB15[num].VMIN2 != 0f)
                    {
                        // The second entry uses Mini2, Maxi2 and Unite2. It is followed by the
                        // entry that shows both ranges, so the sensor then offers three choices
                        // like types 8 and 11.
                        str = ClsVariables.Courbes.CapteurDB15[num].Nom + " (" + ClsVariables.Courbes.CapteurDB15[num].Mini2 + "/" + ClsVariables.Courbes.CapteurDB15[num].Maxi2 + " " + ClsVariables.Courbes.CapteurDB15[num].Unite2 + ")";
                        ListBox1.Items.Add(str);
                        str = "Afficher les deux calibres";
                        ListBox1.Items.Add(str);
                    }

                    break;
            }
        }

        public void ListBox1_MouseLeave(object sender, System.EventArgs e)
        {
            // Hides the pop-up list as soon as the pointer leaves it. Controls_MouseDown places
            // the list under the cursor, so moving away closes the menu without any selection.
            ListBox1.Visible = false;
        }

        //permet de remettre la variable dragBoxFromMouseDown à 0
        public void ListBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the drag rectangle on release means a later move is no longer treated as
            // the continuation of this press.
            this.FdragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// Records which list entry was pressed and sets up the drag threshold area.
        /// ListBox1_MouseMove then reads FObjetMove to choose the entry to drag.
        /// </summary>
        public void ListBox1_MouseDown(System.Object sender, MouseEventArgs e)
        {
            //regarde quel bouton de la souris a été utilisé
            if (e.Button == MouseButtons.Left)
            {
                //regarde s'il y a des messages dans la listbox
                if (ListBox1.Items.Count > 0 & ListBox1.SelectedIndex >= 0)
                {
                    //permet de récupérer l'index dans la listbox du message voulu
                    FObjetMove = ListBox1.IndexFromPoint(e.X, e.Y) + 1;

                    // Equivalent to testing that an entry was hit. Pressing below the last entry
                    // clears the drag rectangle instead.
                    if (FObjetMove - 1 != -1)
                    {
                        Size dragSize = SystemInformation.DragSize;
                        // Centres a rectangle of the system drag size on the press point. For
                        // example, with a 4 by 4 drag size and a press at (20, 30), the rectangle
                        // starts at (18, 28) and is 4 by 4.
                        FdragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
                    }

                    else
                        FdragBoxFromMouseDown = Rectangle.Empty;
                }
            }
        }

        //permet de faire le cliquer-glisser du message
        public void ListBox1_MouseMove(object sender, MouseEventArgs e)
        {

            // Starts a drag only while the left button is held, and it does so on every such move
            // event. It does not check FdragBoxFromMouseDown.
            if (e.Button == MouseButtons.Left)
            {
                // Processes pending window messages before the modal drag loop starts, so queued
                // events such as painting are handled first.
                Application.DoEvents();

                // Stores the origin of the screen working area in FscreenOffset for use by other
                // code during the drag.
                this.FscreenOffset = SystemInformation.WorkingArea.Location;
                try
                {
                    // Drags the text of the entry at FObjetMove - 1 and allows copy, move, link
                    // and scroll effects. When FObjetMove is 0, the index is -1 and the call
                    // throws, and the empty catch below absorbs that exception.
                    ListBox1.DoDragDrop(ListBox1.Items[FObjetMove - 1], DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Methode appelée pour Afficher l'ecran
        /// </summary>
        public void RefreshEcran()
        {
            // Draws the whole graph into the buffer first, then copies it to the screen in one
            // step. DrawToBuffer returns without drawing if a draw is already in progress, in
            // which case the old buffer contents are shown.
            DrawToBuffer(grafx.Graphics, 0);

            try
            {
                // Takes a Graphics for the picture box window handle and renders the buffer into
                // it. The using block releases that Graphics after each refresh, and any failure,
                // for example while the control is being destroyed, is ignored.
                using (Graphics ecran = Graphics.FromHwnd(PictGraphe.Handle))
                    grafx.Render(ecran);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dessine les axes du graphe
        /// </summary>
        private void DrawAxes(Graphics g)
        {
            Point[] ptXY = new Point[] { new Point(), new Point() };
            Point[] ptAxeY = new Point[] { new Point(), new Point() };
            int k;
            int m;
            float t;
            int DistAxeY;
            int WIDTH;
            int HEIGHT;

            int xdec;
            int ydec;
            int XPositionAxe;
            int YPositionAxe;
            int AxeXPositionY;

            // One ordinate axis is drawn per signal in ClsVariables.Courbes, except the signal
            // chosen as abscissa (SignalAxeX >= 0). That signal is drawn against the horizontal
            // axis instead.
            int nombreAxes = ClsVariables.Courbes.LenNormal;

            // Despite their names, XPositionAxe is the top y of the plot area and YPositionAxe is
            // its left x. xdec is the x of the first ordinate column, and ydec is the bottom
            // margin.
            XPositionAxe = 100;
            ydec = 10;
            xdec = 20;

            // Leaves 20 pixels per ordinate column on the left plus a 20-pixel margin. For
            // example, with 3 signals and one of them on the X axis, the plot starts at 20 + 2 *
            // 20 = 60, and with no X-axis signal at 80.
            if (SignalAxeX >= 0)
                YPositionAxe = 20 + (nombreAxes - 1) * 20;
            else
                YPositionAxe = 20 + nombreAxes * 20;

            WIDTH = 70;

            // Plot height is the picture height minus the top offset and margins. For example, a
            // height of 400 gives 400 - 12 - 100 - 10 = 278, and the horizontal axis sits at
            // mid-height: 100 + 278 / 2 = 239.
            HEIGHT = PictGraphe.Height - 12 - XPositionAxe - ydec;
            AxeXPositionY = XPositionAxe + (HEIGHT / 2);

            // Plot width is what remains right of the ordinate columns, less a 70-pixel right
            // margin. For example, a width of 600 with the plot starting at 60 gives 470.
            DistAxeY = PictGraphe.Width - YPositionAxe - WIDTH;
            Pen penPetits = new Pen(Color.BlueViolet, 1.0f);
            penPetits.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            //Affichage de la grille principale de fond
            for (k = 0; k <= 10; k += 1)
            {
                // Integer maths multiplies before dividing. With a width of 470 and k = 3, the
                // vertical grid line is at 60 + 1410 / 10 = 201, and with a height of 278 the
                // horizontal line is at 100 + 834 / 8 = 204.
                ptXY[0].X = YPositionAxe + (k * DistAxeY / 10);
                ptXY[0].Y = XPositionAxe + (k * HEIGHT / 8);
                // Draws 11 vertical grid lines, from k = 0 to 10, across the full plot height.
                g.DrawLine(penPetits, ptXY[0].X, XPositionAxe, ptXY[0].X, HEIGHT + XPositionAxe);
                // Horizontal lines use eighths of the height, so only k = 0 to 8 are drawn, giving
                // 9 lines from the top to the bottom of the plot.
                if (k < 9)
                {
                    g.DrawLine(penPetits, YPositionAxe, ptXY[0].Y, DistAxeY + YPositionAxe, ptXY[0].Y);
                }
            }

            Pen P1;
            P1 = new Pen(Color.Chocolate, 1f);
            P1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            System.Drawing.Drawing2D.AdjustableArrowCap acap;
            acap = new System.Drawing.Drawing2D.AdjustableArrowCap(5, 5);
            // The arrow cap sits at the end point of each line drawn with P1. That places it at
            // the top of vertical axes and at the right end of the horizontal axis.
            P1.CustomEndCap = acap;

            ptAxeY[0].X = xdec + (0 / 10);
            // m is the horizontal centre of the plot. The PictAxeY label is centred on it, and
            // PictGraphe.Left is added because the label is placed in form coordinates rather than
            // picture coordinates.
            m = YPositionAxe + DistAxeY / 2;
            PictAxeY.Left = m - PictAxeY.Width / 2 + PictGraphe.Left;

            // The central vertical axis extends 10 pixels below and 15 pixels above the plot.
            // Because the line is drawn bottom to top, the arrow cap lands at the top.
            g.DrawLine(P1, m, HEIGHT + XPositionAxe + 10, m, XPositionAxe - 15); //Trace des flêches des axes des ordonnées

            //Affichage des 16 axes des ordonnées si signaux
            int L = nombreAxes;

            // L is the number of ordinate axes actually shown. The X-axis signal is excluded from
            // the count.
            if (SignalAxeX >= 0)
                L -= 1;

            // Hides labels beyond the number of axes, for example with L = 3 labels 4 to 16 are
            // hidden. Labels within range are not touched here; the switch below makes each used
            // slot visible and sets its text.
            if (L < 16) PictAxeY16.Visible = false;
            if (L < 15) PictAxeY15.Visible = false;
            if (L < 14) PictAxeY14.Visible = false;
            if (L < 13) PictAxeY13.Visible = false;
            if (L < 12) PictAxeY12.Visible = false;
            if (L < 11) PictAxeY11.Visible = false;
            if (L < 10) PictAxeY10.Visible = false;
            if (L < 9) PictAxeY9.Visible = false;
            if (L < 8) PictAxeY8.Visible = false;
            if (L < 7) PictAxeY7.Visible = false;
            if (L < 6) PictAxeY6.Visible = false;
            if (L < 5) PictAxeY5.Visible = false;
            if (L < 4) PictAxeY4.Visible = false;
            if (L < 3) PictAxeY3.Visible = false;
            if (L < 2) PictAxeY2.Visible = false;
            if (L < 1) PictAxeY1.Visible = false;

            if (nombreAxes > 0)
            {
                for (k = 0; k <= nombreAxes - 1; k += 1)
                {
                    int PosAxe = k;
                    // PosAxe is the column slot. Signals after the X-axis signal shift left by one
                    // to close the gap it leaves, and the X-axis signal itself gets -1 so it
                    // matches no label case.
                    if (SignalAxeX >= 0)
                    {
                        if (k > SignalAxeX)
                            PosAxe = k - 1;

                        else if (SignalAxeX == k)
                            PosAxe = -1;
                    }
                    // The signal's display range is filled in by gData.CalculCalibreMaxMin for
                    // signal k. Both the tick position and the scaling below depend on it.
                    float fMinCalibre = 0f;
                    float fMaxCalibre = 0f;
                    gData.CalculCalibreMaxMin(k, ref fMinCalibre, ref fMaxCalibre);

                    // P1 takes each signal's colour in turn. After the loop, the horizontal axis
                    // is therefore drawn in the colour of the last signal, or in Chocolate when
                    // there are no signals.
                    P1.Color = ClsVariables.Courbes.Signal[k].Graph.Couleur;//paramètrage des couleur des axes des ordonnées

                    //Gestion des axes des ordonnées
                    if (SignalAxeX != k)
                    {
                        // Each ordinate column sits 20 pixels apart starting at x = 20. For
                        // example, with SignalAxeX = 1, signal k = 2 gets PosAxe 1 and is drawn at
                        // x = 40.
                        g.DrawLine(P1, xdec + PosAxe * 20, HEIGHT + XPositionAxe + 10, xdec + PosAxe * 20, XPositionAxe - 15); //Traçage des axes des ordonnées

                        Pen penPetitsAxes;
                        penPetitsAxes = new Pen(ClsVariables.Courbes.Signal[k].Graph.Couleur, 1f);
                        penPetitsAxes.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                        // Nine tick marks, 10 pixels wide, are drawn at the same eighths of the
                        // height as the horizontal grid lines. The tick pen is created and
                        // disposed for each signal.
                        for (byte i = 0; i <= 8; i++)
                        {
                            ptAxeY[0].X = xdec + PosAxe * 20;
                            ptAxeY[0].Y = XPositionAxe + (i * HEIGHT / 8);

                            g.DrawLine(penPetitsAxes, ptAxeY[0].X - 5, ptAxeY[0].Y, ptAxeY[0].X + 5, ptAxeY[0].Y);
                        }

                        penPetitsAxes.Dispose();
                    }

                    // PosAxe 0 to 15 maps to labels PictAxeY1 to PictAxeY16, which show the signal
                    // name. The X-axis signal has PosAxe -1 and matches no case, so it does not
                    // take an ordinate label.
                    switch (PosAxe)
                    {
                        //affectation du nom des axes des ordonnées-ques
                        case 0:
                            {
                                PictAxeY1.Visible = true;
                                PictAxeY1.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 1:
                            {
                                PictAxeY2.Visible = true;
                                PictAxeY2.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 2:
                            {
                                PictAxeY3.Visible = true;
                                PictAxeY3.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 3:
                            {
                                PictAxeY4.Visible = true;
                                PictAxeY4.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 4:
                            {
                                PictAxeY5.Visible = true;
                                PictAxeY5.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 5:
                            {
                                PictAxeY6.Visible = true;
                                PictAxeY6.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 6:
                            {
                                PictAxeY7.Visible = true;
                                PictAxeY7.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 7:
                            {
                                PictAxeY8.Visible = true;
                                PictAxeY8.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 8:
                            {
                                PictAxeY9.Visible = true;
                                PictAxeY9.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 9:
                            {
                                PictAxeY10.Visible = true;
                                PictAxeY10.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 10:
                            {
                                PictAxeY11.Visible = true;
                                PictAxeY11.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 11:
                            {
                                PictAxeY12.Visible = true;
                                PictAxeY12.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 12:
                            {
                                PictAxeY13.Visible = true;
                                PictAxeY13.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 13:
                            {
                                PictAxeY14.Visible = true;
                                PictAxeY14.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 14:
                            {
                                PictAxeY15.Visible = true;
                                PictAxeY15.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }

                        case 15:
                            {
                                PictAxeY16.Visible = true;
                                PictAxeY16.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                                break;
                            }
                    }

                    //Gestion des multimètres
                    t = ClsVariables.Courbes.Signal[k].MultimetreActu - fMinCalibre;

                    if (SignalAxeX != k)
                    {
                        float ZEROZERO;
                        ZEROZERO = HEIGHT + XPositionAxe;
                        // HEIGHT is converted to float before the division. For example, a range
                        // of -10 to 10 with a value of 5 and a height of 278 gives t = 15 * 13.9 =
                        // 208.5, and the mark is drawn at 378 - 208.5 = 169.5.
                        t = t * (HEIGHT / (fMaxCalibre - fMinCalibre));

                        // Signals whose TensionMIN is not negative use only the upper half,
                        // measured from the horizontal axis. For example, a range of 0 to 10 with
                        // a value of 5 gives t = 139 halved to 69.5, and the mark is drawn at 239
                        // - 69.5 = 169.5.
                        if (ClsVariables.Courbes.Signal[k].Math.TensionMIN >= 0) //Ajustement des zones vers 0 pour les tensions positives
                        {
                            t = t / 2;
                            ZEROZERO = AxeXPositionY;
                        }
                        g.DrawLine(P1, xdec + PosAxe * 20 - 5, ZEROZERO - t, xdec + PosAxe * 20 + 5, ZEROZERO - t); //Indexation des valeurs actuelles par rapport à l'axe des ordonées

                    }

                    else
                    {
                        // For the X-axis signal, the value is scaled across the plot width
                        // instead. PosAxe is reused as the x origin of the scale: the left edge,
                        // or the centre for signals that are never negative.
                        t = t * (DistAxeY / (fMaxCalibre - fMinCalibre));
                        PosAxe = YPositionAxe;

                        if (ClsVariables.Courbes.Signal[k].Math.TensionMIN >= 0)
                        {
                            t = t / 2;
                            PosAxe = YPositionAxe + (DistAxeY / 2);
                        }
                        // Draws a 10-pixel vertical mark on the horizontal axis at the signal's
                        // current value.
                        g.DrawLine(P1, PosAxe + t, AxeXPositionY + 5, PosAxe + t, AxeXPositionY - 5); //Indexation de la valeur actuelle par rapport à l'axe des abscisses

                        // The X-axis label shows the name of the signal used as abscissa, together
                        // with image 2 from ImageList1.
                        PictAxeX.Text = ClsVariables.Courbes.Signal[k].Info.NomSignal;
                        PictAxeX.Image = ImageList1.Images[2];
                    }
                }
            }

            // The horizontal axis runs from 10 pixels left of the plot to 20 pixels past its right
            // edge at mid-height. The arrow cap on P1 lands at the right end.
            g.DrawLine(P1, YPositionAxe - 10, AxeXPositionY, DistAxeY + YPositionAxe + 20, AxeXPositionY); //Trace de l'axe des abscisses

            // Both pens are created on every call, so they are disposed here at the end of the
            // call.
            P1.Dispose();
            penPetits.Dispose();
        }

        /// <summary>
        /// Trace le graphe tout en bas au moins pour les courbes
        /// </summary>
        private void DrawToBuffer(Graphics g, int ZoomFactor)
        {
            //Si la fonction est déà entrain de tracer le graphe, on revoit...
            if (RUN_DRAW)
                return;

            // RUN_DRAW guards against re-entry: a call made while a draw is running returns at
            // once. It is cleared after the try block, and because the catch takes every
            // exception, a failed draw does not leave it set.
            RUN_DRAW = true;

            //Gestion de la zone d'affichage sur le picturebox
            int ydec = 20;
            int XDepart = 50;
            float ZFY = PictGraphe.Height - 24 - (2 * ydec);

            try
            {
                // Clears the whole picture area to white before the axes are drawn, so nothing
                // from the previous frame remains in the buffer.
                g.FillRectangle(Brushes.White, 0, 0, PictGraphe.Width, PictGraphe.Height);
                DrawAxes(g);
            }
            catch { }

            RUN_DRAW = false;

        }

        //Gestion des mouvements de la souris
        /// <summary>
        /// selection d'un element du graph
        /// </summary>
        private void Controls_MouseDown(Object sender, MouseEventArgs e)
        {

            // Converts the cursor's screen position to form client coordinates by subtracting the
            // screen position of the client origin. The pop-up list is placed using these
            // coordinates.
            Point Scoord = Cursor.Position;
            Point ogPoint = new Point(0, 0);
            ogPoint = this.PointToScreen(ogPoint);
            Scoord.X -= ogPoint.X;
            Scoord.Y -= ogPoint.Y;

            //Quel est l'objet en cours de mouvement?
            if (sender == PictTime)
                FObjetMove = 255;

            else if (sender == PictWrite)
                FObjetMove = 254;

            else if (sender == PictPas)
                FObjetMove = 252;

            else if (sender == PictAxeY1)
            {
                FObjetMove = 231;
                // The label text, which is the signal name set by DrawAxes, is stored with the
                // code.
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY2)
            {
                FObjetMove = 232;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY3)
            {
                FObjetMove = 233;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY4)
            {
                FObjetMove = 234;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY5)
            {
                FObjetMove = 235;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY6)
            {
                FObjetMove = 236;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY7)
            {
                FObjetMove = 237;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY8)
            {
                FObjetMove = 238;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY9)
            {
                FObjetMove = 239;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY10)
            {
                FObjetMove = 240;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY11)
            {
                FObjetMove = 241;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY12)
            {
                FObjetMove = 242;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY13)
            {
                FObjetMove = 243;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY14)
            {
                FObjetMove = 244;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY15)
            {
                FObjetMove = 245;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == PictAxeY16)
            {
                FObjetMove = 246;
                FObjetMoveName = ((Label)sender).Text;
            }

            else if (sender == Zone_EA0)
            {
                // For input zones, FObjetMove becomes 0 to request the menu. The label text
                // chooses the menu type: the plain socket name gives a type from 2 upward, and any
                // other text gives 30 or more.
                if (((Label)sender).Text == "Prise C1")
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
                if (((Label)sender).Text == "Prise C2")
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
                if (((Label)sender).Text == "Prise C3")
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

            else if (sender == Zone_EA3)
            {
                if (((Label)sender).Text == "Prise C4")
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

            else if (sender == Zone_EA4)
            {
                if (((Label)sender).Text == "Prise C5")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 6;
                }

                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 34;
                }
            }

            else if (sender == Zone_EA5)
            {
                if (((Label)sender).Text == "Prise C6")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 7;
                }

                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 35;
                }
            }

            else if (sender == Zone_EA6)
            {
                if (((Label)sender).Text == "Prise C7")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 8;
                }

                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 36;
                }
            }

            else if (sender == Zone_EA7)
            {
                if (((Label)sender).Text == "Prise C8")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 9;
                }

                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 37;
                }
            }

            else if (sender == Zone_EA8)
            {
                if (((Label)sender).Text == "Prise C9")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 10;
                }

                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 38;
                }
            }

            else if (sender == Zone_EA9)
            {
                if (((Label)sender).Text == "Prise C10")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 11;
                }

                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 39;
                }
            }

            else if (sender == Zone_EA10)
            {
                if (((Label)sender).Text == "Prise C11")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 12;
                }

                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 40;
                }
            }

            else if (sender == Zone_EA11)
            {
                if (((Label)sender).Text == "Prise C12")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 13;
                }

                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 41;
                }
            }

            // A sender that matches none of the tests keeps the previous FObjetMove and
            // FObjetMoveCalibre, so this branch then acts on the earlier values.
            if (FObjetMove < 200)
            {
                ajouteMenu((byte)FObjetMoveCalibre);
                // The list is placed 10 pixels up and left of the cursor so that the pointer is
                // already over it. Leaving it then closes it through ListBox1_MouseLeave.
                ListBox1.Left = Scoord.X - 10;
                ListBox1.Top = Scoord.Y - 10;
                // Sixteen pixels per entry, so three entries give a height of 48. With an empty
                // menu the height is 0.
                ListBox1.Height = ListBox1.Items.Count * 16;
                ListBox1.Visible = true;

                if (ListBox1.Visible & ListBox1.Items.Count > 0)
                {
                    // Selecting the first entry and setting FObjetMove to 1 follows the
                    // index-plus-one rule used by the list handlers, so an immediate drag takes
                    // entry 0.
                    ListBox1.SelectedIndex = 0;
                    FObjetMove = 1;
                    return;
                }
            }
            else
            {
                Size dragSize = SystemInformation.DragSize;
                // Same centred drag-size rectangle as in ListBox1_MouseDown, built around the
                // press point on the pressed control.
                FdragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
        }

        public void PictTures_MouseMove(Object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                Control itemToDrag = (Control)sender;
                // Starts a drag carrying the control's window handle, with every drop effect
                // allowed. The drop side receives that handle value as its data.
                itemToDrag.DoDragDrop(itemToDrag.Handle, DragDropEffects.All);
            }
        }

        private void CheckVues_Click(System.Object sender, System.EventArgs e)
        {
            var Mcheck = (System.Windows.Forms.CheckBox)sender;

            // NbreVUES tracks how many view boxes are checked. It goes up on a check and down on
            // an uncheck.
            if (Mcheck.Checked)
                NbreVUES += 1;
            else
                NbreVUES -= 1;

            // At most four views may be checked. For example, checking a fifth box takes the count
            // to 5, so the box is unchecked again and the count goes back to 4.
            if (NbreVUES > 4) //Maxi 4 Vues simultanées
            {
                Mcheck.Checked = false;
                NbreVUES -= 1;
            }

            // Keeps the count from going negative.
            if (NbreVUES < 0)
                NbreVUES = 0;
        }

        private void BTVues_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var prtBox = (System.Windows.Forms.PictureBox)sender;

            if (e.Button == MouseButtons.Left)
            {
                // The Tag must hold a number from 0 to 255, otherwise byte.Parse throws. A value
                // above 0 shows the second separator item in the context menu.
                if ((byte.Parse(prtBox.Tag.ToString()) > 0))
                    ToolStripMenuItemBarre2.Visible = true;
                else
                    ToolStripMenuItemBarre2.Visible = false;

                Point Tcoord = Cursor.Position;

                // Records which of the twelve view buttons was pressed as index 0 to 11. The menu
                // item handlers rely on this index. Any other picture box leaves mnuButton
                // unchanged.
                if (prtBox == BTVue1)
                    mnuButton = 0;
                else if (prtBox == BTVue2)
                    mnuButton = 1;
                else if (prtBox == BTVue3)
                    mnuButton = 2;
                else if (prtBox == BTVue4)
                    mnuButton = 3;
                else if (prtBox == BTVue5)
                    mnuButton = 4;
                else if (prtBox == BTVue6)
                    mnuButton = 5;
                else if (prtBox == BTVue7)
                    mnuButton = 6;
                else if (prtBox == BTVue8)
                    mnuButton = 7;
                else if (prtBox == BTVue9)
                    mnuButton = 8;
                else if (prtBox == BTVue10)
                    mnuButton = 9;
                else if (prtBox == BTVue11)
                    mnuButton = 10;
                else if (prtBox == BTVue12)
                    mnuButton = 11;

                // Opens the context menu at the cursor's screen position. This handler uses the
                // left button, while the meter handler below uses the right button.
                ContextMenu1.Show(Tcoord.X, Tcoord.Y);
            }
        }

        private void Vu1_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var Svu = (VuMetre.nvu)sender;
            if (e.Button == MouseButtons.Right)
            {
                // Same Tag rule as for the view buttons: the meter's Tag must parse as a byte, and
                // a value above 0 shows the second separator.
                if ((byte.Parse(Svu.Tag.ToString()) > 0))
                    ToolStripMenuItemBarre2.Visible = true;
                else
                    ToolStripMenuItemBarre2.Visible = false;

                Point STcoord = Cursor.Position;

                // Meters Vu1 to Vu12 map to mnuButton 0 to 11, the same indices as the view
                // buttons, so both open the same menu logic.
                if (Svu == Vu1)
                    mnuButton = 0;
                else if (Svu == Vu2)
                    mnuButton = 1;
                else if (Svu == Vu3)
                    mnuButton = 2;
                else if (Svu == Vu4)
                    mnuButton = 3;
                else if (Svu == Vu5)
                    mnuButton = 4;
                else if (Svu == Vu6)
                    mnuButton = 5;
                else if (Svu == Vu7)
                    mnuButton = 6;
                else if (Svu == Vu8)
                    mnuButton = 7;
                else if (Svu == Vu9)
                    mnuButton = 8;
                else if (Svu == Vu10)
                    mnuButton = 9;
                else if (Svu == Vu11)
                    mnuButton = 10;
                else if (Svu == Vu12)
                    mnuButton = 11;

                ContextMenu1.Show(STcoord.X, STcoord.Y);
            }
        }

        private void ToolStripMenuItem1_Click(System.Object sender, System.EventArgs e)
        {
            // Switches the meter chosen by the last mouse-down to the Free180 display and records
            // false for it in gData.FirstPageTypeVues. A mnuButton outside 0 to 11 changes
            // nothing.
            switch (mnuButton)
            {
                case 0:
                    Vu1._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[0] = false;
                    break;
                case 1:
                    Vu2._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[1] = false;
                    break;
                case 2:
                    Vu3._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[2] = false;
                    break;
                case 3:
                    Vu4._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[3] = false;
                    break;
                case 4:
                    Vu5._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[4] = false;
                    break;
                case 5:
                    Vu6._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[5] = false;
                    break;
                case 6:
                    Vu7._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[6] = false;
                    break;
                case 7:
                    Vu8._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[7] = false;
                    break;
                case 8:
                    Vu9._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[8] = false;
                    break;
                case 9:
                    Vu10._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[9] = false;
                    break;
                case 10:
                    Vu11._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[10] = false;
                    break;
                case 11:
                    Vu12._type_VU = VuMetre.nvu.typeVU.Free180;
                    gData.FirstPageTypeVues[11] = false;
                    break;
            }
        }

        private void ToolStripMenuItem2_Click(System.Object sender, System.EventArgs e)
        {
            // Switches the chosen meter to the numeric display and records true in
            // gData.FirstPageTypeVues, so that array marks which meters are numeric.
            switch (mnuButton)
            {
                case 0:
                    Vu1._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[0] = true;
                    break;
                case 1:
                    Vu2._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[1] = true;
                    break;
                case 2:
                    Vu3._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[2] = true;
                    break;
                case 3:
                    Vu4._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[3] = true;
                    break;
                case 4:
                    Vu5._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[4] = true;
                    break;
                case 5:
                    Vu6._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[5] = true;
                    break;
                case 6:
                    Vu7._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[6] = true;
                    break;
                case 7:
                    Vu8._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[7] = true;
                    break;
                case 8:
                    Vu9._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[8] = true;
                    break;
                case 9:
                    Vu10._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[9] = true;
                    break;
                case 10:
                    Vu11._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[10] = true;
                    break;
                case 11:
                    Vu12._type_VU = VuMetre.nvu.typeVU.Numeric;
                    gData.FirstPageTypeVues[11] = true;
                    break;
            }
        }

        private void CalibrageToolStripMenuItemClick(System.Object sender, System.EventArgs e)
        {
            FrmCalibrage F = new FrmCalibrage();
            // mnuButton is used directly as the signal index, so meter n is calibrated with
            // ClsVariables.Courbes.Signal[n]. The serial number, RECO, resolution and both
            // adjustment values are passed to the dialog.
            F.numCALIBRE = ClsVariables.Courbes.Signal[mnuButton].Numserie;
            F.numDB15 = ClsVariables.Courbes.Signal[mnuButton].Info.RECO;
            F.numRECO = ClsVariables.Courbes.Signal[mnuButton].Info.RECO;
            F.numRESOLUTION = ClsVariables.Courbes.Signal[mnuButton].Math.RESOL;
            F.numADJUST1 = ClsVariables.Courbes.Signal[mnuButton].Math.CalibraPOTAR1;
            F.numADJUST2 = ClsVariables.Courbes.Signal[mnuButton].Math.CalibraPOTAR2;
            // The connection is stopped and timer1 disabled before the modal dialog opens, and
            // Connexion is called only after ShowDialog returns. Neither one therefore runs while
            // the calibration dialog is open.
            StopConnexion();
            timer1.Enabled = false;
            F.ShowDialog();
            Connexion();

        }
    }
}
