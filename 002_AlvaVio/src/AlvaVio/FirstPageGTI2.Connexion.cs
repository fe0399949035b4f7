/*
 * Handles the mouse interaction, meter-view menus and multi-meter screen of the first page, and
 * the link to the Orphys interface. A mouse-down on a label stores a code in FObjetMove, and for
 * inputs also in FObjetMoveCalibre. That code either opens ListBox1 near the cursor or prepares a
 * drag rectangle; a later left-button move starts the drag. Clicks on the BTVue pictures or the Vu
 * meters store a meter index in mnuButton, which the context-menu handlers read to switch that
 * meter between bar and graph or to open calibration. Connexion starts a thread that polls
 * Orphys.ModeMultimetre1 until FINI_PROCESS turns true, and StopConnexion sets that flag and then
 * aborts the thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

namespace AlvaVio
{
    public partial class FirstPageGTI2 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Classifies the label under the mouse: codes above 200 lead to the drag branch at the
        /// end, and codes below 200 open the variable list. A sender that matches none of the tests
        /// leaves FObjetMove and FObjetMoveCalibre as they were, so the branch taken then depends
        /// on the previous click.
        /// </summary>
        private void Controls_MouseDown(object sender, MouseEventArgs e)
        {
            // Cursor.Position is in screen coordinates, so the form's client origin is taken off
            // to get a position inside the form. Example: client origin at screen (100,200) and
            // cursor at (350,260) gives (250,60).
            Point position = System.Windows.Forms.Cursor.Position;
            // On recupere la position dans la fenetre
            Point FormCoord = new Point(0, 0);
            FormCoord = PointToScreen(FormCoord);
            position.X = position.X - FormCoord.X;
            position.Y = position.Y - FormCoord.Y;

            //REMPLISSAGE DE LA LISTE DES OBJETS DEPLACABLES : sert a ajouter une variable a afficher dans un vuemetre
            // ==================================
            if (sender == (object)PictTime) // temps
            {
                // Time, layout, step and zero take the codes 255, 254, 252 and 253, all above 200,
                // so they only prepare a drag.
                FObjetMove = 255;
            }
            else if (sender == (object)PictWrite) // layout 
            {
                FObjetMove = 254;
            }
            else if (sender == (object)PictPas) // pas
            {
                FObjetMove = 252;
            }
            else if (sender == (object)ZoneGTI2_0) // 0
            {
                FObjetMove = 253;
            }
                // mesures calibrées
            else if (sender == (object)PictAxeY1) // mesure calibrée 1
            {
                // The calibrated measures PictAxeY1 to PictAxeY16 map to the codes 231 to 246, and
                // each keeps its label text in FObjetMoveName; the sender must be a Label, or the
                // cast throws.
                FObjetMove = 231;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY2) // 2
            {
                FObjetMove = 232;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY3) // 3
            {
                FObjetMove = 233;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY4) // 4
            {
                FObjetMove = 234;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY5) // 5
            {
                FObjetMove = 235;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY6) // 6
            {
                FObjetMove = 236;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY7) // 7
            {
                FObjetMove = 237;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY8) // 8
            {
                FObjetMove = 238;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY9) // 9
            {
                FObjetMove = 239;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY10) // 10
            {
                FObjetMove = 240;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY11) // 11
            {
                FObjetMove = 241;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY12) // 12
            {
                FObjetMove = 242;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY13) // 13
            {
                FObjetMove = 243;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY14) // 14
            {
                FObjetMove = 244;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY15) // 15
            {
                FObjetMove = 245;
                FObjetMoveName = ((Label)sender).Text;
            }
            else if (sender == (object)PictAxeY16) // 16
            {
                FObjetMove = 246;
                FObjetMoveName = ((Label)sender).Text;
            }
                // Entree actives
            else if (sender == (object)ZoneGTI2_Y0) 
            {
                // Active inputs all set FObjetMove to 0, which selects the menu branch, and pass
                // their own code through FObjetMoveCalibre: Y0 to Y3 give 2 to 5, and YD0 to YD3
                // give 6 to 9.
                FObjetMove = 0;
                FObjetMoveCalibre = 2;
            }
            else if (sender == (object)ZoneGTI2_Y1) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 3;
            }
            else if (sender == (object)ZoneGTI2_Y2) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 4;
            }
            else if (sender == (object)ZoneGTI2_Y3) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 5;
            }
            else if (sender == (object)ZoneGTI2_YD0) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 6;
            }
            else if (sender == (object)ZoneGTI2_YD1) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 7;
            }
            else if (sender == (object)ZoneGTI2_YD2) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 8;
            }
            else if (sender == (object)ZoneGTI2_YD3) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 9;
            }
            else if (sender == (object)ZoneGTI2_G) 
            {
                if (((Label)sender).Text == "Prise G")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 10;
                }
                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 30;
                }
            }
            else if (sender == (object)ZoneGTI2_H) 
            {
                if (((Label)sender).Text == "Prise H")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 11;
                }
                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 31;
                }
            }
            else if (sender == (object)ZoneGTI2_I) 
            {
                if (((Label)sender).Text == "Prise I")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 12;
                }
                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 32;
                }
            }
            else if (sender == (object)ZoneGTI2_J) 
            {
                if (((Label)sender).Text == "Prise J")
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 13;
                }
                else
                {
                    FObjetMove = 0;
                    FObjetMoveCalibre = 33;
                }
            }
            else if (sender == (object)ZoneGTI2_EA0) 
            {
                // The inputs EA0 to EA7 map to the consecutive codes 18 to 25.
                FObjetMove = 0;
                FObjetMoveCalibre = 18;
            }
            else if (sender == (object)ZoneGTI2_EA1) 
            {   
                FObjetMove = 0;
                FObjetMoveCalibre = 19;
            }
            else if (sender == (object)ZoneGTI2_EA2) 
            {   
                FObjetMove = 0;
                FObjetMoveCalibre = 20;
            }
            else if (sender == (object)ZoneGTI2_EA3) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 21;
            }
            else if (sender == (object)ZoneGTI2_EA4) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 22;
            }
            else if (sender == (object)ZoneGTI2_EA5) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 23;
            }
            else if (sender == (object)ZoneGTI2_EA6) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 24;
            }
            else if (sender == (object)ZoneGTI2_EA7) 
            {
                FObjetMove = 0;
                FObjetMoveCalibre = 25;
            }            

            // Affichage d'un menu contextuel pour avoir le choix des variables a afficher
            // ==================================
            if (FObjetMove < 200)
            {
                // ajouteMenu receives the input code, narrowed to a byte. The list box is then
                // placed 10 pixels up and left of the form-relative cursor position computed
                // above.
                ajouteMenu((byte)FObjetMoveCalibre);

                ListBox1.Left = position.X - 10;
                ListBox1.Top = position.Y - 10;
                // Each item gets 16 pixels of height, so 5 items give 80; with no items the height
                // is 0.
                ListBox1.Height = ListBox1.Items.Count * 16;
                ListBox1.Visible = true;
                // Visible was just set to true, so only the item count decides here. With items,
                // the first one is preselected and FObjetMove becomes 1, which is still below 200.
                if ((ListBox1.Visible == true) && (ListBox1.Items.Count > 0))
                {
                    ListBox1.SelectedIndex = 0;
                    FObjetMove = 1;
                }
            }
            // Remplissage pour drag and drop 
            // ==================================
            else
            {
                // determine le rectangle
                Size dragSize = SystemInformation.DragSize;
                // The drag box uses e.X and e.Y, which are relative to the clicked control rather
                // than the form. It is centred on the click: with a 4x4 drag size, a click at
                // (20,10) gives a box at (18,8) of size 4x4.
                FdragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                        e.Y - (dragSize.Height / 2)), dragSize);

            }
        }

        /// <summary>
        /// Any mouse move with the left button held starts a drag carrying the control's window
        /// handle as data. DoDragDrop does not return until the drag operation ends.
        /// </summary>
        public void PictTures_MouseMove(object sender, MouseEventArgs e)
        {
             if ((e.Button == MouseButtons.Left))
             {
                 Control vue =(Control)sender;
                 vue.DoDragDrop(vue.Handle, DragDropEffects.All);
             }
        }
        #region Gestion des VUES

        /// <summary>
        /// NbreVUES counts the ticked view boxes and keeps it between 0 and 4.
        /// </summary>
        private void CheckVues_Click(object sender, EventArgs e)
        {
            CheckBox Check = (CheckBox)sender;
            if (Check.Checked == true)
            {
                NbreVUES++;
            }
            else
            {
                NbreVUES--;
            }
            // Four is the largest count that AjusteEcransMultimetre lays out (a 2x2 grid). Ticking
            // a fifth box raises the count to 5, then unticks that box and brings the count back
            // to 4.
            if (NbreVUES > 4)
            {
                Check.Checked = false;
                NbreVUES--;
            }
            // Clamps the count at zero if more untick events arrive than tick events.
            if (NbreVUES < 0)
                NbreVUES = 0;
        }


        /// <summary>
        /// A left click on one of the twelve BTVue pictures selects the matching meter for the
        /// context menu.
        /// </summary>
        private void BTVues_MouseDown(object sender, MouseEventArgs e)
        {
            PictureBox pixe = (PictureBox)sender;

            if (e.Button == MouseButtons.Left)
            {
                // The Tag must hold a number from 0 to 255, or byte.Parse throws. A nonzero tag
                // shows ToolStripMenuItemBarre2, and zero hides it.
                if (byte.Parse(pixe.Tag.ToString()) > 0)
                {
                    ToolStripMenuItemBarre2.Visible = true;
                }
                else
                {
                    ToolStripMenuItemBarre2.Visible = false;
                }

                Point Pos = System.Windows.Forms.Cursor.Position;
                // mnuButton gets the meter index 0 to 11 that the menu handlers below use; a
                // picture not listed here leaves the previous index in place.
                if (pixe == BTVue1)
                {
                    mnuButton = 0;
                }
                else if (pixe == BTVue2)
                {
                    mnuButton = 1;
                }
                else if (pixe == BTVue3)
                {
                    mnuButton = 2;
                }
                else if (pixe == BTVue4)
                {
                    mnuButton = 3;
                }
                else if (pixe == BTVue5)
                {
                    mnuButton = 4;
                }
                else if (pixe == BTVue6)
                {
                    mnuButton = 5;
                }
                else if (pixe == BTVue7)
                {
                    mnuButton = 6;
                }
                else if (pixe == BTVue8)
                {
                    mnuButton = 7;
                }
                else if (pixe == BTVue9)
                {
                    mnuButton = 8;
                }
                else if (pixe == BTVue10)
                {
                    mnuButton = 9;
                }
                else if (pixe == BTVue11)
                {
                    mnuButton = 10;
                }
                else if (pixe == BTVue12)
                {
                    mnuButton = 11;
                }
                // The menu opens at the cursor's screen position read before the index lookup.
                ContextMenu1.Show(Pos.X, Pos.Y);
            }
        }

        /// <summary>
        /// Does the same as BTVues_MouseDown for the Vu1 to Vu12 meters, but on the right button;
        /// the sender must be a VuMetre.nvu.
        /// </summary>
        private void Vu1_MouseDown(object sender, MouseEventArgs e)
        {
            VuMetre.nvu Vu = (VuMetre.nvu)sender;

            if (e.Button == MouseButtons.Right)
            {
                if (byte.Parse(((Control)Vu).Tag.ToString()) > 0)
                {
                    ToolStripMenuItemBarre2.Visible = true;
                }
                else
                {
                    ToolStripMenuItemBarre2.Visible = false;
                }

                Point Pos = System.Windows.Forms.Cursor.Position;
                if (Vu == Vu1)
                {
                    mnuButton = 0;
                }
                else if (Vu == Vu2)
                {
                    mnuButton = 1;
                }
                else if (Vu == Vu3)
                {
                    mnuButton = 2;
                }
                else if (Vu == Vu4)
                {
                    mnuButton = 3;
                }
                else if (Vu == Vu5)
                {
                    mnuButton = 4;
                }
                else if (Vu == Vu6)
                {
                    mnuButton = 5;
                }
                else if (Vu == Vu7)
                {
                    mnuButton = 6;
                }
                else if (Vu == Vu8)
                {
                    mnuButton = 7;
                }
                else if (Vu == Vu9)
                {
                    mnuButton = 8;
                }
                else if (Vu == Vu10)
                {
                    mnuButton = 9;
                }
                else if (Vu == Vu11)
                {
                    mnuButton = 10;
                }
                else if (Vu == Vu12)
                {
                    mnuButton = 11;
                }
                ContextMenu1.Show(Pos.X, Pos.Y);
            }
        }

        /// <summary>
        /// Switches the meter chosen in mnuButton to bar display and records false in the matching
        /// FirstPageTypeVues slot, where false means bar. An index outside 0 to 11 changes nothing.
        /// </summary>
        private void ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            switch (mnuButton)
            {
                case 0  :
                    Vu1._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[0] = false;
                    break;
                case 1  :
                    Vu2._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[1] = false;
                    break;
                case 2  :
                    Vu3._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[2] = false;
                    break;
                case 3  :
                    Vu4._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[3] = false;
                    break;
                case 4  :
                    Vu5._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[4] = false;
                    break;
                case 5  :
                    Vu6._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[5] = false;
                    break;
                case 6  :
                    Vu7._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[6] = false;
                    break;
                case 7  :
                    Vu8._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[7] = false;
                    break;
                case 8  :
                    Vu9._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[8] = false;
                    break;
                case 9  :
                    Vu10._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[9] = false;
                    break;
                case 10 :
                    Vu11._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[10] = false;
                    break;
                case 11 :
                    Vu12._type_VU = VuMetre.nvu.typeVU.barre;
                    gData.FirstPageTypeVues[11] = false;
                    break;
            }
        }

        /// <summary>
        /// The counterpart of ToolStripMenuItem1_Click: it sets graph display and stores true in
        /// the same FirstPageTypeVues slot.
        /// </summary>
        private void ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            switch (mnuButton)
            {
                case 0:
                    Vu1._type_VU =  VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[0] = true;
                    break;
                case 1:
                    Vu2._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[1] = true;
                    break;
                case 2:
                    Vu3._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[2] = true;
                    break;
                case 3:
                    Vu4._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[3] = true;
                    break;
                case 4:
                    Vu5._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[4] = true;
                    break;
                case 5:
                    Vu6._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[5] = true;
                    break;
                case 6:
                    Vu7._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[6] = true;
                    break;
                case 7:
                    Vu8._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[7] = true;
                    break;
                case 8:
                    Vu9._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[8] = true;
                    break;
                case 9:
                    Vu10._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[9] = true;
                    break;
                case 10:
                    Vu11._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[10] = true;
                    break;
                case 11:
                    Vu12._type_VU = VuMetre.nvu.typeVU.graphique;
                    gData.FirstPageTypeVues[11] = true;
                    break;
            }

        }

        /// <summary>
        /// Opens the calibration dialog for the signal at index mnuButton, filled from
        /// ClsVariables.Courbes.Signal.
        /// </summary>
        private void CalibrageToolStripMenuItemClick(object sender, EventArgs e)
        {

           FrmCalibrage Frm = new FrmCalibrage();
           Frm.numCALIBRE = ClsVariables.Courbes.Signal[mnuButton].Numserie;
           Frm.numDB15 = ClsVariables.Courbes.Signal[mnuButton].Info.RECO;
           Frm.numRECO = ClsVariables.Courbes.Signal[mnuButton].Info.RECO;
           Frm.numRESOLUTION = ClsVariables.Courbes.Signal[mnuButton].Math.RESOL;
           Frm.numADJUST1 = ClsVariables.Courbes.Signal[mnuButton].Math.CalibraPOTAR1;
           Frm.numADJUST2 = ClsVariables.Courbes.Signal[mnuButton].Math.CalibraPOTAR2;

           // Acquisition stops and timer1 is disabled for as long as the modal dialog is open.
           // Connexion then restarts both, and it turns timer1 back on only if the interface
           // answers again.
           StopConnexion();          

           timer1.Enabled = false;     

           Frm.ShowDialog();

           Connexion();

        }
        #endregion

        // VuMetre  multiples
        // ===========================

        #region Affichage multiple

        /// <summary>
        /// Ajuster la taille et position des vues
        /// </summary>
        public void AjusteEcransMultimetre()
        {
            // The meters are first hidden, then refilled and shown again from the selection.
            short NbrVues = 0;
            // reconstruction ecran 
            Panel1.Visible = true;
            // Every nvu on Panel1 is hidden first, so a meter that is no longer selected does not
            // stay on screen.
            foreach (Control CTRL in Panel1.Controls)
            {
                if (CTRL is VuMetre.nvu)
                    CTRL.Visible = false;
            }

            // MAJ ecran de l'utilisaateur
            NbrVues = MAJEcranMultimetre();

            // MAJEcranMultimetre fills TmpVue and returns how many views are ticked. A result of
            // zero, which it also returns after a failure, leaves every meter hidden and skips the
            // layout.
            if (NbrVues > 0)
            {
                // affectation des courbes
                foreach (Control CTRL in Panel1.Controls)
                {
                    if (CTRL is VuMetre.nvu)
                    {
                        // Each meter's Tag is its index into TmpVue and must parse as an int. The
                        // copy here includes _free_unite, which MAJEcranMultimetre does not copy.
                        int Index = int.Parse(CTRL.Tag.ToString());
                        VuMetre.nvu V = (VuMetre.nvu)CTRL;

                        V._position = TmpVue[Index]._position;
                        V._Nom_Signal = TmpVue[Index]._Nom_Signal;
                        V._free_txtmin = TmpVue[Index]._free_txtmin.ToString();
                        V._free_txtmax = TmpVue[Index]._free_txtmax.ToString();
                        V._free_valString = TmpVue[Index]._free_valString;
                        V._type_VU = (VuMetre.nvu.typeVU)TmpVue[Index]._Type;
                        V.Visible          = TmpVue[Index].Visible;
                        V._free_unite = TmpVue[Index]._free_unite;
                    }
                }


                // Rangees et coordonnées
                int Ylarge = 40;
                int X = 9;
                // The area below a 40-pixel top band is shared out. Example: a 800x600 form gives
                // H = 600-40-40 = 520 and W = 773, with a left margin of 9.
                int H = (this.Height - 40) - Ylarge;
                int W = this.Width - 27;
                VuMulti1.Height = H;VuMulti1.Width=W;VuMulti1.Left=X;VuMulti1.Top =Ylarge;

                // Views are stacked for 2 and 3 and tiled 2x2 for 4. With H = 520, three views are
                // 173 high at tops 40, 213 and 386. Any other count leaves only VuMulti1 sized.
                switch (NbrVues)
                {
                    case 1: break;
                    case 2:
                        VuMulti1.Height = H / 2;
                        VuMulti2.Height = H / 2;

                        VuMulti2.Width = W;
                        VuMulti2.Left = X;

                        VuMulti2.Top = VuMulti1.Top + VuMulti1.Height;
                        break;
                    case 3:
                        VuMulti1.Height = H / 3;
                        VuMulti2.Height = H / 3;
                        VuMulti3.Height = H / 3;

                        VuMulti2.Width = W;
                        VuMulti3.Width = W;
                        VuMulti2.Left = X;
                        VuMulti3.Left = X;

                        VuMulti2.Top = VuMulti1.Top + VuMulti1.Height;
                        VuMulti3.Top = VuMulti2.Top + VuMulti2.Height;
                        break;
                    case 4:
                        // For four views, each tile is W/2 by H/2. With W = 773 that is 386x260,
                        // so VuMulti2 starts at 9+386 = 395 and the second row at 40+260 = 300.
                        VuMulti1.Height = H / 2;
                        VuMulti2.Height = H / 2;
                        VuMulti3.Height = H / 2;
                        VuMulti4.Height = H / 2;

                        VuMulti1.Width = W / 2;
                        VuMulti2.Width = W / 2;
                        VuMulti3.Width = W / 2;
                        VuMulti4.Width = W / 2;

                        VuMulti2.Left = VuMulti1.Left + VuMulti1.Width;
                        VuMulti3.Left = X;
                        VuMulti4.Left = VuMulti3.Left + VuMulti3.Width;

                        VuMulti2.Top = Ylarge;
                        VuMulti3.Top = VuMulti1.Top + VuMulti1.Height;
                        VuMulti4.Top = VuMulti2.Top + VuMulti2.Height;
                        break;
                }


            }
        }

        /// <summary>
        /// Remplssage des vues de l'utilisateur
        /// </summary>
        /// <returns> Combien de vues ?</returns>
        private short MAJEcranMultimetre()
        {
            // Copies each ticked and visible meter into TmpVue and returns how many there are.
            byte i;

            short RET = 0;
            // VueTmp starts as a fresh nvu. Until the first ticked box is met, each pass copies
            // this blank control into TmpVue[0], and any parse error there is swallowed.
            VuMetre.nvu VueTmp = new VuMetre.nvu();
            // reset temp
            for (i = 0; i <= 11; i++)
            {
                // Every slot is cleared to invisible, so a view that is no longer ticked does not
                // come back.
                TmpVue[i].Visible = false;
            }
            // filtrage selection
            for (i = 0; i <= 11; i++)
            {
                // A box counts only if it is both visible and ticked. Each hit raises RET and
                // points VueTmp at the matching meter.
                switch (i)
                {
                    case 0:
                        if ((CheckVue1.Visible == true) && (CheckVue1.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu1;
                        }
                        break;
                    case 1:
                        if ((CheckVue2.Visible == true) && (CheckVue2.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu2;
                        }
                        break;
                    case 2:
                        if ((CheckVue3.Visible == true) && (CheckVue3.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu3;
                        }
                        break;
                    case 3:
                        if ((CheckVue4.Visible == true) && (CheckVue4.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu4;
                        }
                        break;
                    case 4:
                        if ((CheckVue5.Visible == true) && (CheckVue5.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu5;
                        }
                        break;
                    case 5:
                        if ((CheckVue6.Visible == true) && (CheckVue6.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu6;
                        }
                        break;
                    case 6:
                        if ((CheckVue7.Visible == true) && (CheckVue7.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu7;
                        }
                        break;
                    case 7:
                        if ((CheckVue8.Visible == true)  && (CheckVue8.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu8;
                        }
                        break;
                    case 8:
                        if ((CheckVue9.Visible == true)  && (CheckVue9.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu9;
                        }
                        break;
                    case 9:
                        if ((CheckVue10.Visible == true) && (CheckVue10.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu10;
                        }
                        break;
                    case 10:
                        if ((CheckVue11.Visible == true) && (CheckVue11.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu11;
                        }
                        break;
                    case 11:
                        if ((CheckVue12.Visible == true) && (CheckVue12.Checked == true))
                        {
                            RET++;
                            VueTmp = Vu12;
                        }
                        break;
                }
                // The copy runs on every pass, into TmpVue[RET], so the n-th ticked meter lands in
                // slot n. Example: if only boxes 3 and 7 are ticked, Vu3 goes to slot 1 and Vu7 to
                // slot 2. A float.Parse failure leaves that slot partly written and is ignored.
                try
                {
                    // maj tableau temporaire
                    TmpVue[RET]._position = VueTmp._position;
                    TmpVue[RET]._Nom_Signal = VueTmp._Nom_Signal;
                    TmpVue[RET]._free_txtmin = float.Parse(VueTmp._free_txtmin);
                    TmpVue[RET]._free_txtmax = float.Parse(VueTmp._free_txtmax);
                    TmpVue[RET]._free_valString = VueTmp._free_valString;
                    TmpVue[RET]._Type = (byte)VueTmp._type_VU;
                    TmpVue[RET]._free_unite = VueTmp._free_unite;
                    TmpVue[RET].Visible = true;
                }
                catch
                {}
            }
            // Ok maj AFFICHAGE
            // maj ecran de l'utilisaateur
            try
            {
                // The meters on Panel1 are refreshed from TmpVue through their Tag index;
                // AjusteEcransMultimetre repeats this copy and also adds the unit.
                if (RET > 0)
                {
                    // affectation des courbes
                    foreach (Control CTRL in Panel1.Controls)
                    {
                        if (CTRL is VuMetre.nvu)
                        {
                            int W = int.Parse(CTRL.Tag.ToString());
                            VuMetre.nvu V = (VuMetre.nvu)CTRL;

                            V._position = TmpVue[W]._position;
                            V._Nom_Signal = TmpVue[W]._Nom_Signal;
                            V._free_txtmin = TmpVue[W]._free_txtmin.ToString();
                            V._free_txtmax = TmpVue[W]._free_txtmax.ToString();
                            V._free_valString = TmpVue[W]._free_valString;
                            V._type_VU = (VuMetre.nvu.typeVU)TmpVue[W]._Type;
                            V.Visible = TmpVue[W].Visible;
                        }
                    }
                }
            }
            catch
            {
                // Any failure while applying the views reports zero views, so the caller skips the
                // layout.
                RET = 0;
            }


            return RET;
        }
        #endregion

        /// <summary>
        /// Multi-meter mode opens only if at least one view box is ticked, as counted in NbreVUES.
        /// </summary>
        private void ToolStripMenuItemGES_Click(object sender, EventArgs e)
        {
            if (NbreVUES > 0)
            {
                MODE_MULTI = true;
                Panel1.Visible = true;
                AjusteEcransMultimetre();
            }
        }

        /// <summary>
        /// Leaves multi-meter mode by clearing MODE_MULTI and hiding the panel.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            MODE_MULTI = false;
            Panel1.Visible = false;
        }

        /// <summary>
        /// Runs on GTIThread: it loops until ModeMultimetre1 returns false or another thread sets
        /// FINI_PROCESS, as StopConnexion does.
        /// </summary>
        public void ThreadFirstGTI2()
        {
            FINI_PROCESS = false;
            while (!FINI_PROCESS)
            {
                if (Orphys.ModeMultimetre1() == false)
                {
                    FINI_PROCESS = true;
                }
            }
            // The flag is left true on exit in every case, so code that reads it sees the loop as
            // finished.
            FINI_PROCESS = true;
        }

        /// <summary>
        /// Tries to open the Orphys link; on success it starts the polling thread and timer1, and
        /// on failure or any exception it shows the disconnected state.
        /// </summary>
        private void Connexion()
        {

                string S1 = "";
                try
                {
                    BT_CONNECTION.Enabled = false;
                    // IsConnected fills S1, which is appended to the connected label text. The
                    // steps that follow reset the interface, stop any acquisition and empty the
                    // buffer before binary mode is turned on.
                    if (Orphys.IsConnected(ref S1, true))
                    {
                        Orphys.InitInterface();
                        Orphys.ProtStopAcqui();
                        Orphys.VideBuffer();
                        BT_CONNECTION.Visible = false;
                        Label1.Visible = false;
                        Label1.Text = "ORPHY\r\nCONNECTE\r\n" + S1;
                        Orphys.ProtModeBinaire(true);
                        // The thread is only created here; it is started last, after the flags and
                        // the UI are set.
                        GTIThread = new Thread(new ThreadStart(ThreadFirstGTI2));
                        BT_CONNECTION.Enabled = false;
                        // SURVEILLE LA SIGNATURE DES COURBES
                        ActuDB15[0] = gData.ChercheIndexCapteur((short)Orphys.MultiGTI2[13], 0);
                        ActuDB15[1] = gData.ChercheIndexCapteur((short)Orphys.MultiGTI2[14], 0);
                        ActuDB15[2] = gData.ChercheIndexCapteur((short)Orphys.MultiGTI2[15], 0);
                        ActuDB15[3] = gData.ChercheIndexCapteur((short)Orphys.MultiGTI2[16], 0);
                        OldDB15[0] = ActuDB15[0];
                        OldDB15[1] = ActuDB15[1];
                        OldDB15[2] = ActuDB15[2];
                        OldDB15[3] = ActuDB15[3];
                        // FINI_PROCESS must be false before the thread starts, otherwise the loop
                        // ends at once.
                        FINI_PROCESS = false;
                        timer1.Enabled = true;
                        groupBox2.Visible = true;
                        GroupBox1.Visible = true;
                        // Waits 100 ms between setting up the interface and starting the polling
                        // thread.
                        gData.WaitTime(100);
                        GTIThread.Start();

                        return;
                    }
                }
                catch
                {
                }
                // Reached when the interface is not found or a step threw: the panels are hidden,
                // the flag is set to stopped and the connect button is enabled again.
                BT_CONNECTION.Visible = true;
                groupBox2.Visible = false;
                GroupBox1.Visible = false;
                ctrlGenerateurLong1.Visible = false;
                Label1.Text = "ORPHY\r\nNON\r\nCONNECTE";
                Label1.Visible = true;
                FINI_PROCESS = true;
                BT_CONNECTION.Enabled = true;
        }

        /// <summary>
        /// Asks the polling thread to stop, then aborts it and calls Orphys.Connexion(true).
        /// </summary>
        private void StopConnexion()
        {
            FINI_PROCESS = true;
            // The 500 ms wait gives the loop time to see FINI_PROCESS and leave after its current
            // ModeMultimetre1 call, before the abort.
            gData.WaitTime(500);
            try
            {
                // Any exception from Abort is swallowed, such as when GTIThread was never created.
                GTIThread.Abort();
            }
            catch
            {
            }
            gData.WaitTime(50);
            // Runs only after the thread has been stopped or aborted.
            Orphys.Connexion(true);

        }

      }
}
