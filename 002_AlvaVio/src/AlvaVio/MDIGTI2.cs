/*
 * Manages the main MDI window's tool panels, its graph child windows, and the loading of a setup
 * read into the shared Fichiers.TP. SetPositionControles moves the tool group boxes between the
 * grpOutils1 side panel and the tabs of tabCONFIG, depending on tablet mode. LoadFileTP and
 * LoadStreamUDP parse a file or a network stream into a fresh Fichiers.TP. The Load_config*
 * methods then copy each part into controls, graph windows and tool objects. Tools are matched to
 * sheets by number, so the sheets must be loaded before the tools. Both loaders end by re-enabling
 * the acquisition controls and updating the formulas of ClsVariables.Courbes and
 * ClsVariables.TabManuel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InTheHand.Net.Sockets;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using DirectShowLib;
using System.Xml.Serialization;
using System.Drawing.Imaging;

using DirectShowLib;

using ICSharpCode.SharpZipLib.Zip;

using NDde.Server;
using NDde;
using VisuControls;
using System.Diagnostics.Eventing;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using VisuOutils;

namespace AlvaVio
{
    public partial class MDIGTI2 : Form
    {
        #region " TABLETTE "

        // ** TABLETTE ** /
        private void SetPositionControles(bool Tablette)
        {
            // Taken before any control moves, so it records whether the generator tab was inside
            // tabCONFIG when the call began. The tab add and remove further down rely on this
            // snapshot.
            bool trouve = tabCONFIG.Controls.Find(tabPageGENERATEUR.Name, true).Length > 0;
            if (Tablette)
            {
                // Tablet mode widens the tool strip to 70 pixels; the normal branch sets it back
                // to 32.
                toolStripOutils.Width = 70;

                // GrpTemporel marks where the group boxes currently sit. The move runs only while
                // it is still inside grpOutils1, so a second call in tablet mode moves nothing.
                if (grpOutils1.Controls.Find(GrpTemporel.Name, true).Length > 0)
                {
                    // All twelve group boxes leave the side panel before being placed in tab
                    // pages; the normal branch puts the same twelve back.
                    grpOutils1.Controls.Remove(GrpGeneSA1);
                    grpOutils1.Controls.Remove(GrpGeneSA0);
                    grpOutils1.Controls.Remove(GrpGene);
                    grpOutils1.Controls.Remove(GrpSpectroM);
                    grpOutils1.Controls.Remove(GrpSpectroC);
                    grpOutils1.Controls.Remove(GrpSpectroS);
                    grpOutils1.Controls.Remove(GrpSpectroR);
                    grpOutils1.Controls.Remove(grpTemporelLong);
                    grpOutils1.Controls.Remove(GrpTemporel);
                    grpOutils1.Controls.Remove(GrpManuel);
                    grpOutils1.Controls.Remove(GrpSignal);
                    grpOutils1.Controls.Remove(GrpPasPas);

                    // GrpSignal and GrpSpectroR go to tabPageSIGNAUX, the acquisition-mode boxes
                    // to tabPagePARAMETRES and the three generator boxes to tabPageGENERATEUR.
                    tabPageSIGNAUX.Controls.Add(GrpSignal);
                    tabPageSIGNAUX.Controls.Add(GrpSpectroR);
                    
                    tabPagePARAMETRES.Controls.Add(GrpSpectroM);
                    tabPagePARAMETRES.Controls.Add(GrpSpectroC);
                    tabPagePARAMETRES.Controls.Add(GrpSpectroS);
                    
                    tabPagePARAMETRES.Controls.Add(grpTemporelLong);
                    tabPagePARAMETRES.Controls.Add(GrpTemporel);
                    tabPagePARAMETRES.Controls.Add(GrpManuel);
                    tabPagePARAMETRES.Controls.Add(GrpPasPas);

                    tabPageGENERATEUR.Controls.Add(GrpGeneSA1);
                    tabPageGENERATEUR.Controls.Add(GrpGeneSA0);
                    tabPageGENERATEUR.Controls.Add(GrpGene);
                }

                // The generator tab is removed in SPECTRO configuration and added otherwise.
                // Testing trouve keeps it from being removed when absent or added twice. In normal
                // mode the tab is left as it is.
                if (gData._Config_Logiciel.SPECTRO && trouve)
                {
                    tabCONFIG.Controls.Remove(tabPageGENERATEUR);
                }
                else if (!gData._Config_Logiciel.SPECTRO && !trouve)
                {
                    tabCONFIG.Controls.Add(tabPageGENERATEUR);
                }
            }
            else
            {
                toolStripOutils.Width = 32;

                // Same marker test, now on tabPagePARAMETRES, so the boxes return to grpOutils1
                // only if an earlier tablet call moved them out.
                if (tabPagePARAMETRES.Controls.Find(GrpTemporel.Name, true).Length > 0)
                {
                    tabPageSIGNAUX.Controls.Remove(GrpSignal);
                    tabPageSIGNAUX.Controls.Remove(GrpSpectroR);

                    tabPagePARAMETRES.Controls.Remove(GrpSpectroM);
                    tabPagePARAMETRES.Controls.Remove(GrpSpectroC);
                    tabPagePARAMETRES.Controls.Remove(GrpSpectroS);

                    tabPagePARAMETRES.Controls.Remove(grpTemporelLong);
                    tabPagePARAMETRES.Controls.Remove(GrpTemporel);
                    tabPagePARAMETRES.Controls.Remove(GrpManuel);
                    tabPagePARAMETRES.Controls.Remove(GrpPasPas);

                    tabPageGENERATEUR.Controls.Remove(GrpGeneSA1);
                    tabPageGENERATEUR.Controls.Remove(GrpGeneSA0);
                    tabPageGENERATEUR.Controls.Remove(GrpGene);
                    
                    grpOutils1.Controls.Add(GrpGeneSA1);
                    grpOutils1.Controls.Add(GrpGeneSA0);
                    grpOutils1.Controls.Add(GrpGene);
                    grpOutils1.Controls.Add(GrpSpectroM);
                    grpOutils1.Controls.Add(GrpSpectroC);
                    grpOutils1.Controls.Add(GrpSpectroS);
                    grpOutils1.Controls.Add(GrpSpectroR);
                    grpOutils1.Controls.Add(grpTemporelLong);
                    grpOutils1.Controls.Add(GrpTemporel);
                    grpOutils1.Controls.Add(GrpManuel);
                    grpOutils1.Controls.Add(GrpSignal);
                    grpOutils1.Controls.Add(GrpPasPas);
                }
            }

            // Visibility changes only when VOLET1 is 1: the side panel is shown in normal mode and
            // tabCONFIG in tablet mode. Each property is written only when its value differs.
            if (gData._Config_Logiciel.VOLET1 == 1)
            {
                if (grpOutils1.Visible != !Tablette)
                {
                    grpOutils1.Visible = !Tablette;
                }
                if (tabCONFIG.Visible != Tablette)
                {
                    tabCONFIG.Visible = Tablette;
                }
            }
        }

        #endregion

        #region " METHODES "

        #region " ZOOM "

        // ** ZOOM ** //
        private void RafraichiZoom()
        {
            // Calls InitZOOM(1) and RefreshLISTE on every FrmGraphPlus child; other MDI children
            // are skipped.
            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus)
                {
                    (Frm as FrmGraphPlus).InitZOOM(1);
                    (Frm as FrmGraphPlus).RefreshLISTE();
                }
            }
        }

        #endregion

        #region " Controles "

        // ** CONTROLES ** //
        private void EnableControlesAcqui(bool Etat)
        {
            // Turns the acquisition controls on or off together. The spectro boxes follow Etat
            // only in SPECTRO configuration; otherwise they keep their current state.
            GrpPasPas.Enabled = Etat;
            if (gData._Config_Logiciel.SPECTRO)
            {
                GrpSignal.Enabled = Etat;

                GrpSpectroC.Enabled = Etat;
                GrpSpectroS.Enabled = Etat;
                GrpSpectroM.Enabled = Etat;
                GrpSpectroR.Enabled = Etat;
            }
            chkSUPER.Enabled = Etat;
            BtEdit.Enabled = Etat;
            btADDVirtuel.Enabled = Etat;
            btDeleteSignal.Enabled = Etat;
            GrpManuel.Enabled = Etat;
            if (gData._Config_Logiciel.SPECTRO)
            {
                // In SPECTRO configuration the interface button stays disabled even when Etat is
                // true.
                toolStripButtonInterface.Enabled = false;
            }
            else
            {
                toolStripButtonInterface.Enabled = Etat;
            }
            // BtMiseAZero is hidden rather than disabled.
            BtMiseAZero.Visible = Etat;
            AboutToolStripMenuItem.Enabled = Etat;

            // Valeurs d'acquisitions
            grpSVT.Enabled = Etat;
            toolStripTerrain.Enabled = Etat;
            GrpSynch.Enabled = Etat;
            ConfigNbPointsTxt.Enabled = Etat;
            RadioModeTemporel.Enabled = Etat;
            RadioModeTemporelLong.Enabled = Etat;
            ConfigSynch.Enabled = Etat;
            // ConfigUnitCmb is enabled whatever Etat is, so the time unit stays selectable while
            // the other acquisition settings are locked.
            ConfigUnitCmb.Enabled = true;
        }

        /// <summary>
        /// Locks or unlocks the setup-editing controls, including drag and drop onto the main
        /// window through AllowDrop and the whole ToolStrip. Unlike EnableControlesAcqui, it also
        /// covers GrpTemporel, grpTemporelLong and GrpGene.
        /// </summary>
        private void EnableControlesTP(bool Etat)
        {
            AllowDrop = Etat;
            btADDVirtuel.Enabled = Etat;
            btDeleteSignal.Enabled = Etat;
            BtEdit.Enabled = Etat;
            GrpPasPas.Enabled = Etat;
            GrpTemporel.Enabled = Etat;
            grpTemporelLong.Enabled = Etat;
            GrpManuel.Enabled = Etat;
            GrpGene.Enabled = Etat;
            ToolStrip.Enabled = Etat;
            if (gData._Config_Logiciel.SPECTRO)
            {
                GrpSignal.Enabled = Etat;

                GrpSpectroC.Enabled = Etat;
                GrpSpectroS.Enabled = Etat;
                GrpSpectroM.Enabled = Etat;
                GrpSpectroR.Enabled = Etat;
            }
        }

        #endregion

        #region " Chargement CONFIG ACQUI "

        // ** CHARGE CONFIG ACQUI ** /

        /// <summary>
        /// Ouvre une nouvelle feuille graphique, au numéro suivant le plus grand déjà ouvert
        /// (hors tableau manuel 50000), qui montre le signal NumSignal en ordonnée. Mosaique :
        /// les feuilles sont ensuite disposées côte à côte.
        /// </summary>
        public void AJOUTE_GRAPH(int NumSignal, bool Mosaique)
        {
            // Numbering starts at 1, and each live graph window other than the manual table raises
            // NumFiche to one past its own number. Example: with windows 1, 3 and 50000 open, the
            // result is 4 whatever the order of MdiChildren.
            int NumFiche = 1;
            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus && !Frm.IsDisposed && (Frm as FrmGraphPlus).NumFiche != 50000 && (Frm as FrmGraphPlus).NumFiche >= NumFiche)
                {
                    NumFiche = (Frm as FrmGraphPlus).NumFiche + 1;
                }
            }
            // An out-of-range NumSignal, such as -1, still opens an empty sheet; only the signal
            // assignment is skipped.
            if (NumSignal >= 0 && NumSignal < ClsVariables.Courbes.Signal.Count)
            {
                // The list element is copied to a local for the ref call and stored back, so
                // whatever AjouteFicheDansGraph changes or replaces reaches
                // ClsVariables.Courbes.Signal.
                ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[NumSignal];
                gData.AjouteFicheDansGraph(ref signal, NumFiche, "S", "y");
                ClsVariables.Courbes.Signal[NumSignal] = signal;
            }
            FrmGraphPlus frmGra = new FrmGraphPlus();
            frmGra.NumFiche = NumFiche;
            frmGra.MdiParent = this;
            // ShowPlus receives the shared curve list by reference with false, the same call
            // Load_configFeuilles makes for every sheet other than 50000.
            frmGra.ShowPlus(ref ClsVariables.Courbes.Signal, false);
            frmGra.InitZOOM(1);
            // Tiling needs at least two children; a lone window keeps its own layout.
            if (Mosaique && MdiChildren.Length > 1)
            {
                LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
            }
        }

        public void DeleteAllGraph()
        {
            // Calls Destruction on each graph window; other MDI children stay open.
            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus)
                {
                    (Frm as FrmGraphPlus).Destruction();
                }
            }
        }

        public void DeleteAllMDIChild(int ms)
        {
            // MdiChildren is read once into an array, so closing windows inside the loop does not
            // disturb the iteration. Graph windows go through Destruction and every other child is
            // disposed; then the method waits ms through gData.WaitTime.
            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus)
                {
                    (Frm as FrmGraphPlus).Destruction();
                }
                else
                {
                    Frm.Dispose();
                }
            }
            gData.WaitTime(ms);
        }

        public void Load_configSignaux()
        {
            BarretxtNbpts.Text = "Chargement des signaux ... ";
            // Walks every signal index of the setup. tmpSignal is a fresh buffer discarded after
            // each call, so any lasting effect comes from Copy_TP_To_Signal itself.
            for (int i = 0; i < Fichiers.TP.NbSignaux; i++)
            {
                ClBD._AFFICHE_SIGNAL_N tmpSignal = new ClBD._AFFICHE_SIGNAL_N();
                Fichiers.Copy_TP_To_Signal(i, -1, ref tmpSignal);
            }
        }

        public void Load_configFeuilles()
        {
            // créer les feuilles
            int i = 0;
            // Collects the graph windows already open so they can be reused in order. The array is
            // sized for all children, then trimmed to the number of FrmGraphPlus found.
            FrmGraphPlus[] frmTmp = new FrmGraphPlus[MdiChildren.Length];
            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus)
                {
                    frmTmp[i++] = Frm as FrmGraphPlus;
                }
            }

            Array.Resize(ref frmTmp, i);

            BarretxtNbpts.Text = "Chargement des feuilles d'affichage ... ";
            // Sheet i reuses the i-th open graph window when there is one; otherwise a new window
            // is created. Example: two windows open and three sheets stored gives two updated
            // windows and one new one. Windows beyond the stored count keep their old settings.
            for (i = 0; i < Fichiers.TP.NbFeuilles; i++)
            {
                bool trouve = false;
                FrmGraphPlus frmGra = new FrmGraphPlus();
                int TmpNumFiche = Fichiers.TP.FEUILLES[i].NumFeuille;
                if (i < frmTmp.Length)
                {
                    frmGra = frmTmp[i];
                    trouve = true;
                }

                frmGra.NumFiche = TmpNumFiche;
                // The stored flags are integers: any positive value turns the option on, and zero
                // or a negative value turns it off.
                frmGra._separe = Fichiers.TP.FEUILLES[i].Separe > 0 ? true : false;
                frmGra._ZoomAuto = Fichiers.TP.FEUILLES[i].Auto > 0 ? true : false;
                frmGra._black = Fichiers.TP.FEUILLES[i].Black > 0 ? true : false;
                frmGra.Text = "Fenêtre " + frmGra.NumFiche.ToString();
                frmGra.TITRE_FEUILLE = Fichiers.TP.FEUILLES[i].TitreFeuille;
                frmGra.MdiParent = this;

                // Sheet number 0 gets the form name ALL; other numbers keep the default name.
                if (TmpNumFiche == 0)
                {
                    frmGra.Name = "ALL";
                }


                // A new window is shown against the curve list, or against the manual table for
                // sheet 50000. A reused window only switches number and data source through
                // UpdateNumFiche.
                if (!trouve)
                {
                    if (TmpNumFiche != 50000)
                    {
                        frmGra.ShowPlus(ref ClsVariables.Courbes.Signal, false);
                    }
                    else
                    {
                        frmGra.ShowPlus(ref ClsVariables.TabManuel.Signal, true);
                    }
                    frmGra.Left = Fichiers.TP.FEUILLES[i].POSX;
                    frmGra.Top = Fichiers.TP.FEUILLES[i].POSY;
                    // The saved position is set while the window is still in normal state;
                    // maximizing then shows it full size.
                    frmGra.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    if (TmpNumFiche != 50000)
                    {
                        frmGra.UpdateNumFiche(ref ClsVariables.Courbes.Signal, false);
                    }
                    else
                    {
                        frmGra.UpdateNumFiche(ref ClsVariables.TabManuel.Signal, true);
                    }
                }
                // The stored zoom text is applied to both new and reused windows.
                frmGra.ZoomFromString(Fichiers.TP.FEUILLES[i].ZOOM);
            }

            if (MdiChildren.Length > 1)
            {
                LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
            }
        }

        public void Load_configOutils()
        {
            // Rebuilds the tool objects of every open graph window. Each window's list is emptied,
            // then every tool whose NumFeuille equals the window's NumFiche is copied in. Tools
            // for a sheet with no open window are dropped, which is why this runs after
            // Load_configFeuilles.
            foreach (Form Frm in MdiChildren)
            {
                if (Frm is FrmGraphPlus)
                {
                    FrmGraphPlus frmGra = Frm as FrmGraphPlus;
                    frmGra.listeObjetsLines.Clear();
                    for (int o = 0; o < Fichiers.TP.NbOutils; o++)
                    {
                        if (Fichiers.TP.OUTILS[o].NumFeuille == frmGra.NumFiche)
                        {
                            Outils tmpLine = new Outils();
                            tmpLine._Type = Fichiers.TP.OUTILS[o].TypeOutils;
                            tmpLine._NumZone = Fichiers.TP.OUTILS[o].NumZone;
                            // All ten points are copied for every tool, whatever its type.
                            tmpLine._PT1.X = Fichiers.TP.OUTILS[o].P1_X;
                            tmpLine._PT1.Y = Fichiers.TP.OUTILS[o].P1_Y;
                            tmpLine._PT2.X = Fichiers.TP.OUTILS[o].P2_X;
                            tmpLine._PT2.Y = Fichiers.TP.OUTILS[o].P2_Y;
                            tmpLine._PT3.X = Fichiers.TP.OUTILS[o].P3_X;
                            tmpLine._PT3.Y = Fichiers.TP.OUTILS[o].P3_Y;
                            tmpLine._PT4.X = Fichiers.TP.OUTILS[o].P4_X;
                            tmpLine._PT4.Y = Fichiers.TP.OUTILS[o].P4_Y;
                            tmpLine._PT5.X = Fichiers.TP.OUTILS[o].P5_X;
                            tmpLine._PT5.Y = Fichiers.TP.OUTILS[o].P5_Y;
                            tmpLine._PT6.X = Fichiers.TP.OUTILS[o].P6_X;
                            tmpLine._PT6.Y = Fichiers.TP.OUTILS[o].P6_Y;
                            tmpLine._PT7.X = Fichiers.TP.OUTILS[o].P7_X;
                            tmpLine._PT7.Y = Fichiers.TP.OUTILS[o].P7_Y;
                            tmpLine._PT8.X = Fichiers.TP.OUTILS[o].P8_X;
                            tmpLine._PT8.Y = Fichiers.TP.OUTILS[o].P8_Y;
                            tmpLine._PT9.X = Fichiers.TP.OUTILS[o].P9_X;
                            tmpLine._PT9.Y = Fichiers.TP.OUTILS[o].P9_Y;
                            tmpLine._PT10.X = Fichiers.TP.OUTILS[o].P10_X;
                            tmpLine._PT10.Y = Fichiers.TP.OUTILS[o].P10_Y;

                            tmpLine._TimeStep = Fichiers.TP.OUTILS[o]._TimeStep;
                            tmpLine._NbStep = Fichiers.TP.OUTILS[o]._NbStep;
                            tmpLine._MaxTemp = Fichiers.TP.OUTILS[o]._MaxTemp;
                            // A stored maximum of 0 is replaced by step count times step length;
                            // for example, 20 steps of 5 give 100.
                            if (tmpLine._MaxTemp == 0)
                            {
                                tmpLine._MaxTemp = tmpLine._NbStep * tmpLine._TimeStep;
                            }
                            tmpLine._Type_DeltaT = Fichiers.TP.OUTILS[o]._Type_DeltaT;
                            tmpLine._Type_Pente = Fichiers.TP.OUTILS[o]._Type_Pente;
                            tmpLine.strLegende = Fichiers.TP.OUTILS[o].strLegende;
                            // A null legend becomes an empty string, so later code can use
                            // strLegende without a null check.
                            if (string.IsNullOrEmpty(tmpLine.strLegende))
                            {
                                tmpLine.strLegende = "";
                            }

                            frmGra.listeObjetsLines.Add(tmpLine);
                        }
                    }
                }
            }
        }

        public void Load_configAcquisition()
        {
            BarretxtNbpts.Text = "Chargement de la configuration d'acquisition ... ";
            chkPRETRIG.Checked = false;
            // Any positive Pretrig value checks the pre-trigger box; zero or less leaves it
            // cleared.
            if (Fichiers.TP.Acqui.Pretrig > 0)
            {
                chkPRETRIG.Checked = true;
            }

            // Mode d'acquisition
            // MODE AVEC TRIG
            RadioModeTemporel.Checked = false;
            // The formatted time is split at spaces: the text before the first space fills txtSVT
            // and the text after it selects the unit in cmbSVT. A unit missing from cmbSVT gives
            // index -1 and clears the selection. Text without a space throws, and both loaders
            // catch and report that exception.
            string tmpTEMPS = gData.MiseEnFormeTemps(Fichiers.TP.Acqui.Temps, false);
            string[] tmpUnit = tmpTEMPS.Split(' ');

            cmbSVT.SelectedIndex = cmbSVT.Items.IndexOf(tmpUnit[1]);
            txtSVT.Text = tmpUnit[0];

            // Chargement de combo
            if (!ConfigUnitCmb.Items.Contains(tmpTEMPS))
            {
                // A time text not yet in ConfigUnitCmb is appended and selected, so a setup with
                // an unlisted duration still shows it.
                ConfigUnitCmb.Items.Add(tmpTEMPS);
                ConfigUnitCmb.SelectedIndex = ConfigUnitCmb.Items.Count - 1;
            }
            else
            {
                ConfigUnitCmb.SelectedIndex = ConfigUnitCmb.Items.IndexOf(tmpTEMPS);
            }

            ConfigNbPointsTxt.Text = Fichiers.TP.Acqui.NbPts.ToString();
            // CalculFrequence receives the point count by reference and may rewrite it. The
            // returned text goes to ConfigTEchTxt, and the possibly changed count is written back
            // to ConfigNbPointsTxt.
            string tmpStr = ConfigNbPointsTxt.Text;
            ConfigTEchTxt.Text = gData.CalculFrequence(ref tmpStr, ConfigUnitCmb.Text, 1);
            ConfigNbPointsTxt.Text = tmpStr;

            // MODE PAS A PAS
            RadioModePaPas.Checked = false;


            // SAISIE CLAVIER
            txtSaisieClavierNom.Text = Fichiers.TP.Acqui.ClavierNom;
            txtSaisieClavierUnite.Text = Fichiers.TP.Acqui.ClavierUnite;
            txtSaisieClavierMx.Text = Fichiers.TP.Acqui.ClavierMax.ToString();
            txtSaisieClavierMin.Text = Fichiers.TP.Acqui.ClavierMin.ToString();

            //PAS A PAS AVEC SEUIL
            if (Fichiers.TP.Acqui.TypeAcqui == 5)
            {
                // TypeAcqui picks the branch: 5, 6 and 7 select the spectro radios, 1 and 2 select
                // GrpPasPas, 3 GrpManuel and 4 grpTemporelLong. Any other value, 0 included, falls
                // to GrpTemporel. 5 sets TYPE_ACQUI to -5, while 6 and 7 both set -4.
                radioSpectroS.Checked = true;
                gData.TYPE_ACQUI = -5;
                GrpSpectroS.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
            }
            else if (Fichiers.TP.Acqui.TypeAcqui == 6)
            {
                radioSpectroC.Checked = true;
                gData.TYPE_ACQUI = -4;
                GrpSpectroC.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
            }
            else if (Fichiers.TP.Acqui.TypeAcqui == 7)
            {
                radioSpectroM.Checked = true;
                gData.TYPE_ACQUI = -4;
                GrpSpectroM.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
            }
            else if ((Fichiers.TP.Acqui.TypeAcqui > 0) && (Fichiers.TP.Acqui.TypeAcqui <= 2))
            {
                // sK_TRACK1 takes the stored threshold and lblTaux shows it truncated to a whole
                // percentage. Both radios are cleared first, then TypeAcqui 2 checks radioButton2
                // and 1 checks radioButton1.
                toolStripRELAXE.Visible = false;
                GrpPasPas.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
                RadioModePaPas.Checked = true;
                radioButton1.Checked = false;
                radioButton2.Checked = false;
                sK_TRACK1.Value = Fichiers.TP.Acqui.Seuil;
                lblTaux.Text = ((int)sK_TRACK1.Value).ToString() + " %";
                if (Fichiers.TP.Acqui.TypeAcqui > 1)
                {
                    radioButton2.Checked = true;
                }
                else
                {
                    radioButton1.Checked = true;
                }
            }
            else if (Fichiers.TP.Acqui.TypeAcqui == 3)
            {
                GrpManuel.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
                RadioModeManuel.Checked = true;
            }
            else if (Fichiers.TP.Acqui.TypeAcqui == 4)
            {
                // The stored unit numbers are used directly as SelectedIndex, so they must be
                // valid positions in cmbLongPointUnit and cmbLongDureeUnit.
                txtLongPointValue.Text = Fichiers.TP.Acqui.valEchLong.ToString();
                txtLongDureeVal.Text = Fichiers.TP.Acqui.valTimeLong.ToString();
                cmbLongPointUnit.SelectedIndex = Fichiers.TP.Acqui.unitEchLong;
                cmbLongDureeUnit.SelectedIndex = Fichiers.TP.Acqui.unitTimeLong;
                grpTemporelLong.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
                RadioModeTemporelLong.Checked = true;
                gData.TYPE_ACQUI = (int)gData.eTypeAcqui.LNG;
            }
            else
            {
                GrpTemporel.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
                // AjusteDonneeTRIG runs before the trigger channel is selected. CalculSeuil runs
                // once the threshold slider and the channel have both been set from the setup.
                ConfigScrollSeuil.Value = Fichiers.TP.Acqui.Seuil;
                RadioModeTemporel.Checked = true;
                // le type d'acquisition (axe des temps des feuilles) : le poste élève ne reçoit pas CONFIG_SYSTEME
                gData.TYPE_ACQUI = (int)gData.eTypeAcqui.TMP;
                AjusteDonneeTRIG();
                ConfigSynch.SelectedIndex = Fichiers.TP.Acqui.TrigNumvoie;
                CalculSeuil();
            }

            // Opérations complémentaires
            optTrigH.Checked = false;
            optTrigB.Checked = false;

            // Front 1 checks optTrigH and any other value checks optTrigB, so exactly one of the
            // two ends up checked.
            if (Fichiers.TP.Acqui.Front == 1)
            {
                optTrigH.Checked = true;
            }
            else
            {
                optTrigB.Checked = true;
            }

            // _Config_SVT 0 shows grpAcquiNormal and 1 shows grpSVT; any other value hides both.
            grpAcquiNormal.Visible = (gData._Config_Logiciel._Config_SVT == 0);
            grpSVT.Visible = (gData._Config_Logiciel._Config_SVT == 1);
        }

        public void Load_configGenerateurs()
        {
            BarretxtNbpts.Text = "Chargement du générateur ... ";
            // et générateurs
            if (Fichiers.TP.IsGenerateur > 0)
            {
                // When the setup holds a main generator, the load-state flags are set first.
                // FncUpdate then pushes amplitude, offset, frequency in Hz, ratio, formula and
                // signal type into ctrlGenerateur1.
                FirstLoad = false;
                ACQUI_FINI = true;
                RefreshGenerateur = true;
                ctrlGenerateur1.FncUpdate(Fichiers.TP.Generateur.Amplitude, Fichiers.TP.Generateur.Offset, Fichiers.TP.Generateur.Frequence,
                                        "Hz", (short)Fichiers.TP.Generateur.Rapport, Fichiers.TP.Generateur.Formule, Fichiers.TP.Generateur.TypeSignal, true);
            }
            if (Fichiers.TP.IsGenerateurSA0 > 0)
            {
                // SA0 data in the setup turns _Config_SA0 on; a setup without it leaves the flag
                // as it was.
                gData._Config_Logiciel._Config_SA0 = 1;

                ctrlGenerateur2.FncUpdate(Fichiers.TP.GenerateurSA0.Amplitude, Fichiers.TP.GenerateurSA0.Offset, Fichiers.TP.GenerateurSA0.Frequence, "Hz",
                                         (short)Fichiers.TP.GenerateurSA0.Rapport, Fichiers.TP.Generateur.Formule, Fichiers.TP.GenerateurSA0.TypeSignal);
                txtSA0_n0.Text = Fichiers.TP.GenerateurSA0.NbImp.ToString();
                txtSA0_n1.Text = Fichiers.TP.GenerateurSA0.Pic.ToString();
                txtSA0_n2.Text = Fichiers.TP.GenerateurSA0.Periode.ToString();
                txtSA0_n3.Text = Fichiers.TP.GenerateurSA0.Depart.ToString();
                txtSA0_V.Text = Fichiers.TP.GenerateurSA0.Tension.ToString();

                // A positive Active value checks chkSA0_GENEACQUI and switches tabControl1 to its
                // second tab, index 1.
                if (Fichiers.TP.GenerateurSA0.Active > 0)
                {
                    chkSA0_GENEACQUI.Checked = true;
                    tabControl1.SelectTab(1);
                }
                else
                {
                    chkSA0_GENEACQUI.Checked = false;
                }
            }
            if (Fichiers.TP.IsGenerateurSA1 > 0)
            {
                // SA1 mirrors SA0, using ctrlGenerateur3, the txtSA1 boxes and tabControl2.
                gData._Config_Logiciel._Config_SA1 = 1;

                ctrlGenerateur3.FncUpdate(Fichiers.TP.GenerateurSA1.Amplitude, Fichiers.TP.GenerateurSA1.Offset, Fichiers.TP.GenerateurSA1.Frequence, "Hz",
                                         (short)Fichiers.TP.GenerateurSA1.Rapport, Fichiers.TP.Generateur.Formule, Fichiers.TP.GenerateurSA1.TypeSignal);
                txtSA1_n0.Text = Fichiers.TP.GenerateurSA1.NbImp.ToString();
                txtSA1_n1.Text = Fichiers.TP.GenerateurSA1.Pic.ToString();
                txtSA1_n2.Text = Fichiers.TP.GenerateurSA1.Periode.ToString();
                txtSA1_n3.Text = Fichiers.TP.GenerateurSA1.Depart.ToString();
                txtSA1_V.Text = Fichiers.TP.GenerateurSA1.Tension.ToString();

                if (Fichiers.TP.GenerateurSA1.Active > 0)
                {
                    chkSA1_GENEACQUI.Checked = true;
                    tabControl2.SelectTab(1);
                }
                else
                {
                    chkSA1_GENEACQUI.Checked = false;
                }
            }
            // ResizeForms runs whether or not any generator was present.
            ResizeForms();
        }

        public bool LoadFileTP(bool FileTP, MemoryStream stream)
        {
            // Reads a setup from gData.FICHIER_TP, or from stream when one is given, and applies
            // every part of it. It returns false after a read error, an apply error or a refused
            // load, and in each case re-enables the acquisition controls and ToolStrip.
            gData.DETECT_CURSEUR_TRIG = -1;

            // tmpRep stays Cancel, so the apply block runs only when FileTP is false or a stream
            // is given. A file load with FileTP true takes the interruption branch.
            DialogResult tmpRep = DialogResult.Cancel;
            try
            {
                // Destruction des données d'un éventuel ancien TP
                Fichiers.TP = new Fichiers._TP();

                if (stream == null)
                {
                    Fichiers.LectureFichierTP(ref gData.FICHIER_TP);
                }
                else
                {
                    Fichiers.LectureFichierTP(ref stream);
                }
                
                Fichiers.LectureFichierDB15("");
            }
            catch (Exception ex)
            {
                // The message tells a file error from a network error by whether a stream was
                // given.
                if (stream == null)
                {
                    MessageBox.Show("Fichier incompatible\n\n" + ex.Message);
                }
                else
                {
                    MessageBox.Show("Erreur de données réseau\n\n" + ex.Message);
                }
                EnableControlesAcqui(true);
                ToolStrip.Enabled = true;
                return false;
            }

            try
            {
                if ((tmpRep == DialogResult.OK) || !FileTP || stream != null)
                {
                    toolErreurBarre.Text = "     Fichier : " + gData.FICHIER_TP;
                    RadioModeManuel.Checked = false;
                    RadioModePaPas.Checked = false;
                    RadioModeTemporel.Checked = false;
                    RadioModeTemporelLong.Checked = false;
                    radioSpectroM.Checked = false;
                    radioSpectroC.Checked = false;
                    radioSpectroS.Checked = false;

                    // VOLET1 1 opens the status strip at 235 pixels, puts the arrow button on its
                    // right and shows the side panel. Any other value shrinks the strip to the
                    // button width plus 6, moves the button left and shows MnuLabel1 instead.
                    if (gData._Config_Logiciel.VOLET1 == 1)
                    {
                        MnuLabel1.Left = 1;
                        StatusStrip1.Width = 235;
                        button8.Left = StatusStrip1.Width - 3 - button8.Width;
                        button8.Image = global::AlvaVio.Properties.Resources.ARW02LT;
                        MnuLabel1.Visible = false;
                        grpOutils1.Visible = true;
                    }
                    else
                    {
                        button8.Left = 3;
                        MnuLabel1.Left = 1;
                        StatusStrip1.Width = button8.Width+6;
                        button8.Image = global::AlvaVio.Properties.Resources.ARW02RT;
                        grpOutils1.Visible = false;
                        MnuLabel1.Visible = true;
                    }

                    // Lecture générateurs
                    Load_configGenerateurs();

                    // Config ACQUI
                    Load_configAcquisition();

                    // Chargement des signaux
                    Load_configSignaux();

                    // Chargement  des feuilles
                    Load_configFeuilles();

                    // Chargement des outils
                    Load_configOutils();

                    // Runs after generators, acquisition, signals, sheets and tools have all
                    // loaded in that order. Tools must follow sheets because Load_configOutils
                    // attaches them only to windows already open.
                    MiseAjourListeSignal(true);
                    Timer1.Enabled = true;
                    CalculSeuil();
                    
                    Timer1.Enabled = true;
                    FirstLoad = false;
                    ACQUI_FINI = true;

                    EnableControlesAcqui(true);
                    BarretxtNbpts.Text = "Chargement Fini ... ";
                    ToolStrip.Enabled = true;

                    #region " COMMUNICATION DE DONNEES "

                    // Pending entries in gData.ListStringTP trigger ToolStripButton2Click, called
                    // directly with null sender and arguments.
                    if (gData.ListStringTP.Count > 0)
                    {
                        ToolStripButton2Click(null, null);
                    }

                    #endregion
                }
                else
                {
                    MessageBox.Show("Interruption par l'utilisateur");
                    EnableControlesAcqui(true);
                    ToolStrip.Enabled = true;
                    // Recentre l'application>
                    this.TopMost = true;
                    this.TopMost = false;
                    return false;
                }
            }
            catch
            {
                // Any exception while applying the setup, including one thrown inside a
                // Load_config step, ends here with the generic message.
                MessageBox.Show("Erreur de lecture");
                EnableControlesAcqui(true);
                ToolStrip.Enabled = true;
                return false;
            }

            RefreshGenerateur = true;

            // Recentre l'application>
            this.TopMost = true;
            this.TopMost = false;

            // After a successful load, the formulas of both curve sets are recomputed before
            // TraitementDonnees(-1) processes the data.
            ClsVariables.Courbes.UpdateAllFormule();
            ClsVariables.TabManuel.UpdateAllFormule();
            gData.TraitementDonnees(-1);
            // A setup flagged VIDEO starts the camera through cmdCAM_Click. The two mode click
            // handlers then run with null arguments, after every value is in place.
            if (Fichiers.TP.VIDEO)
            {
                cmdCAM_Click(null, null);
            }
            RadioModeTemporelClick(null, null);
            radioSpectroALL_Click(null, null);


            return true;
        }

        /// <summary>
        /// Applies only the parts of a network setup named by the command byte. Each part has a
        /// Trame code and a chk code, and both trigger it; ALL triggers every part but the data.
        /// DATA loads the measured curves; the MANUEL and SPECTRO flags are computed but not acted
        /// on here. A null stream returns false before anything is changed.
        /// </summary>
        public bool LoadStreamUDP(MemoryStream stream, byte tt)
        {
            if (stream == null)
            {
                return false;
            }

            // The command byte is cast straight to eCmdReseau. A value matching none of the codes
            // leaves every flag false, so only the shared finishing steps run after the setup is
            // read.
            ClsNetwork.eCmdReseau tmpCheck = (ClsNetwork.eCmdReseau)tt;
            
            // ALL
            bool _CheckALL = (tmpCheck == ClsNetwork.eCmdReseau.TrameALL) ||
                                 (tmpCheck == ClsNetwork.eCmdReseau.chkALL);
            // FEUILLES
            bool _CheckFEUILLES = (tmpCheck == ClsNetwork.eCmdReseau.TrameFeuilles) ||
                                  (tmpCheck == ClsNetwork.eCmdReseau.chkFeuilles);
            // OUTILS
            bool _CheckOUTILS = (tmpCheck == ClsNetwork.eCmdReseau.TrameOutils) ||
                                  (tmpCheck == ClsNetwork.eCmdReseau.chkOutils);
            // SIGNAUX
            bool _CheckSIGNAUX = (tmpCheck == ClsNetwork.eCmdReseau.TrameSignaux) ||
                                 (tmpCheck == ClsNetwork.eCmdReseau.chkSignaux);
            // GENERATEUR
            bool _CheckGENERATEUR = (tmpCheck == ClsNetwork.eCmdReseau.TrameGenerateur) ||
                                 (tmpCheck == ClsNetwork.eCmdReseau.chkGenerateur);
            // ACQUI
            bool _CheckACQUI = (tmpCheck == ClsNetwork.eCmdReseau.TrameAcqui) ||
                                  (tmpCheck == ClsNetwork.eCmdReseau.chkAcqui);
            // DATA
            bool _CheckDATA = (tmpCheck == ClsNetwork.eCmdReseau.TrameData) ||
                                  (tmpCheck == ClsNetwork.eCmdReseau.chkData);
            // MANUEL
            bool _CheckMANUEL = (tmpCheck == ClsNetwork.eCmdReseau.TrameManuel) ||
                                  (tmpCheck == ClsNetwork.eCmdReseau.chkManuel);
            // SPECTRO
            bool _CheckSPECTRO = (tmpCheck == ClsNetwork.eCmdReseau.TrameSpectro) ||
                             (tmpCheck == ClsNetwork.eCmdReseau.chkSpectro);
            try
            {
                // The whole stream is parsed into a fresh Fichiers.TP even when only one part will
                // be applied.
                Fichiers.TP = new Fichiers._TP();
                Fichiers.LectureFichierTP(ref stream);
                Fichiers.LectureFichierDB15("");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur de données réseau\n\n" + ex.Message);
                EnableControlesAcqui(true);
                ToolStrip.Enabled = true;
                return false;
            }

            try
            {

                // Lecture générateurs
                if (_CheckGENERATEUR || _CheckALL)
                {
                    Load_configGenerateurs();
                }

                // Chargement des signaux
                if ((_CheckSIGNAUX || _CheckALL) && !gData.m_ComReseau.m_Cheksum.Signaux.IsGood())
                {
                    // Mise à vide de la ligne manuel
                    ClsVariables.TabManuel.Initialise(10);
                    
                    // Mise à vide des liste
                    ClsVariables.Courbes.Signal.Clear();
                    ClsVariables.Courbes.Clear();

                    // Signals reload only when m_Cheksum.Signaux.IsGood() returns false. Before
                    // that, the manual table is reinitialised with 10 and both the signal list and
                    // Courbes are emptied, so the new signals replace the old ones instead of
                    // adding to them.
                    Load_configSignaux();

                    MiseAjourListeSignal(true);
                }

                // Config ACQUI
                if (_CheckACQUI || _CheckALL)
                {
                    // The mode radios are cleared first, as in LoadFileTP, so that
                    // Load_configAcquisition leaves only the stored mode checked.
                    RadioModeManuel.Checked = false;
                    RadioModePaPas.Checked = false;
                    RadioModeTemporel.Checked = false;
                    RadioModeTemporelLong.Checked = false;
                    radioSpectroM.Checked = false;
                    radioSpectroC.Checked = false;
                    radioSpectroS.Checked = false;
                    Load_configAcquisition();
                }

                // Reloading sheets always rebuilds the tools, since Load_configFeuilles can change
                // window numbers and tools are matched by those numbers. With OUTILS alone, the
                // tools are rebuilt on the windows already open.
                if (_CheckALL || _CheckFEUILLES)
                {
                    // Chargement des feuilles
                    Load_configFeuilles();

                    Load_configOutils();
                }
                else if (_CheckOUTILS)
                {
                    // Chargement des outils
                    Load_configOutils();
                }
                // Données mesurées (comme un fichier de mesures) à la place des précédentes
                if (_CheckDATA)
                {
                    // Every signal's m_InitTab is emptied. Measured data is then read from the
                    // same stream the setup came from, copied into the manual table and processed
                    // with TraitementDonnees(-1). RafraichiZoom then resets each graph.
                    foreach (ClBD._AFFICHE_SIGNAL_N signal in ClsVariables.Courbes.Signal) signal.m_InitTab.Clear();
                    Fichiers.LectureFichierDonnees(ref stream);
                    Fichiers.Copy_TP_To_TabManuel();
                    gData.TraitementDonnees(-1);
                    RafraichiZoom();
                }
                // Whatever parts were chosen, the timer, the threshold and the enabled state are
                // restored the same way as at the end of LoadFileTP.
                Timer1.Enabled = true;
                CalculSeuil();

                Timer1.Enabled = true;
                FirstLoad = false;
                ACQUI_FINI = true;

                EnableControlesAcqui(true);

                BarretxtNbpts.Text = "Chargement Fini ... ";
                ToolStrip.Enabled = true;
            }
            catch
            {
                MessageBox.Show("Erreur de Transfert");
                EnableControlesAcqui(true);
                ToolStrip.Enabled = true;
                return false;
            }

            RefreshGenerateur = true;

            // Recentre l'application>
            this.TopMost = true;
            this.TopMost = false;
            // Unlike LoadFileTP, this ends with only the two formula updates; no
            // TraitementDonnees, camera start or mode handlers run here.
            ClsVariables.Courbes.UpdateAllFormule();
            ClsVariables.TabManuel.UpdateAllFormule();

            return true;
        }

        #endregion

        #endregion

    }
}
