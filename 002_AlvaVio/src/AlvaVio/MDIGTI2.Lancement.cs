/*
 * Builds, runs and stops acquisitions from the main MDI window, and snapshots its state into a
 * Fichiers._TP record. SaveFileTP reads the graph sheets, their drawing tools, the signal list,
 * the acquisition panel and three generator controls into one record, then writes it to
 * gData.FICHIER_TP or sends it over UDP. ToolStripRUN_Click validates the settings, prepares the
 * sheets and dispatches to one acquisition routine chosen by the mode radio buttons.
 * FncthAcquiModeTemporel is the temporal read loop, and ToolStripSTOPClick ends it through the
 * shared ACQUI_FINI flag before aborting thAcqui. toolStripButton4_Click shows the start page and
 * then either loads a file or resets the panel for a new session.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DirectShowLib;
using System.Resources;
using System.Threading;
using Microsoft.Win32;
using InTheHand.Net.Sockets;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Net.Configuration;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Checksum;




namespace AlvaVio
{
    public partial class MDIGTI2 : Form
    {


        /// <summary>
        /// Returns the filled record in both cases. When file is true it is saved to
        /// gData.FICHIER_TP; otherwise it is sent as a TrameALL UDP frame.
        /// </summary>
        public Fichiers._TP SaveFileTP( bool file)
	{
		int i;
        Fichiers._TP tp = new Fichiers._TP();
		int m_ClientWidth;

        // Width available to the sheets: the form width minus the status strip width, and minus
        // the tool strip when tools are configured.
        m_ClientWidth = Width - (StatusStrip1).Width;
        if(gData._Config_Logiciel._Config_Outils > 0) m_ClientWidth -= toolStripOutils.Width;

	
		i=0;
		// Sized to every MDI child, but only FrmGraphPlus children are written, so NbFeuilles may
		// be smaller than the array. Example: three children, two of them graphs, give an array of
		// 3 with NbFeuilles = 2 and the last entry left at its default.
		tp.FEUILLES=new Fichiers._FEUILLE[this.MdiChildren.Length];
		foreach (Form child in MdiChildren)
		{
			
			if (child is FrmGraphPlus) 
			{
				// Type 1 marks a graph sheet, and its boolean display options are stored as 0 or 1
				// bytes.
				tp.FEUILLES[i].TypeFeuille=1;
                tp.FEUILLES[i].TitreFeuille = (child as FrmGraphPlus).TITRE_FEUILLE;
                tp.FEUILLES[i].Separe = (byte)((child as FrmGraphPlus)._separe ? 1 : 0);
                tp.FEUILLES[i].Auto = (byte)((child as FrmGraphPlus)._ZoomAuto ? 1 : 0);
                tp.FEUILLES[i].Black = (byte)((child as FrmGraphPlus)._black ? 1 : 0);
                tp.FEUILLES[i].POSX = (child as FrmGraphPlus).Left;
                tp.FEUILLES[i].POSY = (child as FrmGraphPlus).Top;
                tp.FEUILLES[i].WIDTH = (child as FrmGraphPlus).Width / m_ClientWidth;
                tp.FEUILLES[i].HEIGHT = (child as FrmGraphPlus).Width / StatusStrip1.Height;
                tp.FEUILLES[i].ZOOM = (child as FrmGraphPlus).ZoomToString();
                // The post-increment advances i only after a graph sheet is stored, so entries
                // stay packed from index 0.
                tp.FEUILLES[i++].NumFeuille = (child as FrmGraphPlus).NumFiche;
			}
		}
		tp.NbFeuilles=(byte)i;
	
		// ecriture des outils
		i = 0;
		int j = 0;
		// Starts empty and is grown by Array.Resize for each sheet that has tools; j is the
		// running write offset.
		tp.OUTILS = new Fichiers._OUTILS[j];
		foreach(Form child in this.MdiChildren)
		{
			if (child is FrmGraphPlus)
			{
                int nb = (child as FrmGraphPlus).GetNbOutils();
                if (nb > 0)
                {
                    // Example: sheet A with 2 tools fills indices 0 and 1, then sheet B with 3
                    // tools grows the array to 5 and fills 2 to 4, giving NbOutils = 5.
                    Array.Resize(ref tp.OUTILS, j + nb);

                    for (i = 0; i < nb; i++)
                    {
                        // res places tool i of this sheet after all the tools of earlier sheets.
                        int res = j + i;
                        // NumFeuille links each tool back to its sheet, since all sheets share one
                        // flat array.
                        tp.OUTILS[res].NumFeuille = (child as FrmGraphPlus).NumFiche;
                        tp.OUTILS[res].TypeOutils = (child as FrmGraphPlus).listeObjetsLines[i]._Type;
                        tp.OUTILS[res].NumZone = (child as FrmGraphPlus).listeObjetsLines[i]._NumZone;

                        tp.OUTILS[res].P1_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT1.X;
                        tp.OUTILS[res].P1_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT1.Y;

                        tp.OUTILS[res].P2_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT2.X;
                        tp.OUTILS[res].P2_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT2.Y;

                        tp.OUTILS[res].P3_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT3.X;
                        tp.OUTILS[res].P3_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT3.Y;

                        tp.OUTILS[res].P4_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT4.X;
                        tp.OUTILS[res].P4_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT4.Y;

                        tp.OUTILS[res].P5_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT5.X;
                        tp.OUTILS[res].P5_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT5.Y;

                        tp.OUTILS[res].P6_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT6.X;
                        tp.OUTILS[res].P6_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT6.Y;

                        tp.OUTILS[res].P7_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT7.X;
                        tp.OUTILS[res].P7_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT7.Y;

                        tp.OUTILS[res].P8_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT8.X;
                        tp.OUTILS[res].P8_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT8.Y;

                        tp.OUTILS[res].P9_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT9.X;
                        tp.OUTILS[res].P9_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT9.Y;

                        tp.OUTILS[res].P10_X = (child as FrmGraphPlus).listeObjetsLines[i]._PT10.X;
                        tp.OUTILS[res].P10_Y = (child as FrmGraphPlus).listeObjetsLines[i]._PT10.Y;



                        tp.OUTILS[res]._TimeStep = (child as FrmGraphPlus).listeObjetsLines[i]._TimeStep;
                        tp.OUTILS[res]._NbStep = (child as FrmGraphPlus).listeObjetsLines[i]._NbStep;
                        tp.OUTILS[res]._Type_DeltaT = (child as FrmGraphPlus).listeObjetsLines[i]._Type_DeltaT;
                        tp.OUTILS[res]._Type_Pente = (child as FrmGraphPlus).listeObjetsLines[i]._Type_Pente;
                        tp.OUTILS[res]._MaxTemp = (child as FrmGraphPlus).listeObjetsLines[i]._MaxTemp;


                        // A null or empty legend is stored as an empty string, so strLegende is
                        // never null in the record.
                        if (string.IsNullOrEmpty((child as FrmGraphPlus).listeObjetsLines[i].strLegende)) tp.OUTILS[res].strLegende = "";
                        else tp.OUTILS[res].strLegende = (child as FrmGraphPlus).listeObjetsLines[i].strLegende;

                    }
                    j = j + nb;
                }
			}
        }
        tp.NbOutils = (byte)j;

		//'====================================
		//'capteurs
		//'====================================
		tp.CAPTEUR = new Fichiers._CAPTEUR[ClsVariables.Courbes.Signal.Count];


		for(int numsn = 0; numsn < ClsVariables.Courbes.Signal.Count; numsn++)
		{

			// Each signal is copied into the record at the same index it has in
			// ClsVariables.Courbes.Signal.
			Fichiers.Copy_Signal_To_TP(ClsVariables.Courbes.Signal[numsn], ref tp, numsn);

		}
		tp.NbSignaux =(byte)ClsVariables.Courbes.Signal.Count;
	
		//'====================================
		//'ACQUISITION
		//'====================================

		tp.Acqui.Pretrig =0;
		// Pretrig is 1 when the checkbox is ticked and 0 otherwise.
		if(chkPRETRIG.Checked==true) tp.Acqui.Pretrig =1;

		// int.Parse and float.Parse throw on empty or non-numeric text here, unlike the TryParse
		// calls, which leave zero in the field.
		tp.Acqui.NbPts = int.Parse(ConfigNbPointsTxt.Text);
		// The duration is taken from the unit combo text, converted to seconds by gData.
		tp.Acqui.Temps = gData.CalculTempsEnSeconde(ConfigUnitCmb.Text);
		tp.Acqui.ClavierNom = txtSaisieClavierNom.Text;
		tp.Acqui.ClavierUnite = txtSaisieClavierUnite.Text;
		// A TryParse failure leaves 0 in the field instead of stopping the save.
		float.TryParse(txtSaisieClavierMx.Text, out tp.Acqui.ClavierMax);
		float.TryParse(txtSaisieClavierMin.Text, out tp.Acqui.ClavierMin);
        tp.Acqui.valEchLong = float.Parse(txtLongPointValue.Text);
        tp.Acqui.valTimeLong = float.Parse(txtLongDureeVal.Text);
        tp.Acqui.unitEchLong = cmbLongPointUnit.SelectedIndex;
        tp.Acqui.unitTimeLong = cmbLongDureeUnit.SelectedIndex;
        // TypeAcqui codes: 5, 6, 7 for the three spectro modes, 0 temporal, 1 or 2 step by step, 3
        // manual, 4 long temporal. If no radio is checked, the value from the new record is kept.
        if (radioSpectroS.Checked == true) tp.Acqui.TypeAcqui = 5;
        else if (radioSpectroC.Checked == true) tp.Acqui.TypeAcqui = 6;
        else if (radioSpectroM.Checked == true) tp.Acqui.TypeAcqui = 7;
        else if (RadioModeTemporel.Checked == true)
        {
            tp.Acqui.TypeAcqui = 0;
            // Only the temporal mode stores the threshold from the scroll bar and the trigger
            // channel index.
            tp.Acqui.Seuil = ConfigScrollSeuil.Value;
            tp.Acqui.TrigNumvoie = (byte)ConfigSynch.SelectedIndex;
        }


        else if (RadioModePaPas.Checked == true)
        {
            // In step-by-step mode Seuil is taken from the track bar, and radioButton1 chooses
            // between codes 1 and 2.
            tp.Acqui.Seuil = (int)sK_TRACK1.Value;
            tp.Acqui.TypeAcqui = (radioButton1.Checked) ? (byte)1 : (byte)2;
        }
        else if (RadioModeManuel.Checked == true)
        {
            tp.Acqui.TypeAcqui = 3;
        }
        else if (RadioModeTemporelLong.Checked == true)
        {
            tp.Acqui.TypeAcqui = 4;      
        }

		// Front is 1 when optTrigH is checked and 0 otherwise.
		if(optTrigH.Checked==true) 
            tp.Acqui.Front =1; 
        else tp.Acqui.Front =0;
        

		// SVT value and unit index come from the time base fields of the generator area.
		int.TryParse(txtSVT.Text, out tp.Acqui.SVT_Val);
		tp.Acqui.SVT_Unite = (byte)cmbSVT.SelectedIndex;
	
		//'====================================
		//'GENERATEUR STANDARD
		//'====================================
		tp.Generateur.Formule = ctrlGenerateur1.Formule;
		tp.Generateur.Rapport = (byte)ctrlGenerateur1.Rapport;
		tp.Generateur.Amplitude = ctrlGenerateur1.Amplitude;
		tp.Generateur.Offset = ctrlGenerateur1.Offset;
		// Frequency is converted from the control text to hertz before storing.
		tp.Generateur.Frequence = gData.CalculFreqEnHz(ctrlGenerateur1.Frequence);
        tp.Generateur.TypeSignal = ctrlGenerateur1._TYPE_SIGNAL;

        //'====================================
        //'GENERATEUR SA      0
        //'====================================
        tp.GenerateurSA0.Formule = ctrlGenerateur2.Formule;
        tp.GenerateurSA0.Rapport = (byte)ctrlGenerateur2.Rapport;
        tp.GenerateurSA0.Amplitude = ctrlGenerateur2.Amplitude;
        tp.GenerateurSA0.Offset = ctrlGenerateur2.Offset;
        tp.GenerateurSA0.Frequence = gData.CalculFreqEnHz(ctrlGenerateur2.Frequence);
        tp.GenerateurSA0.TypeSignal = ctrlGenerateur2._TYPE_SIGNAL;

        // Pulse count, peak, period, start and voltage; each field stays 0 when its text does not
        // parse.
        short.TryParse(txtSA0_n0.Text, out tp.GenerateurSA0.NbImp);
        float.TryParse(txtSA0_n1.Text, out tp.GenerateurSA0.Pic);
        float.TryParse(txtSA0_n2.Text, out tp.GenerateurSA0.Periode);
        float.TryParse(txtSA0_n3.Text, out tp.GenerateurSA0.Depart);
        float.TryParse(txtSA0_V.Text, out tp.GenerateurSA0.Tension);


        // Active is 1 when the generator is also tied to the acquisition checkbox.
        tp.GenerateurSA0.Active = (chkSA0_GENEACQUI.Checked) ? (byte)1 : (byte)0;

        //'====================================
        //'GENERATEUR SA      1
        //'====================================
        tp.GenerateurSA1.Formule = ctrlGenerateur3.Formule;
        tp.GenerateurSA1.Rapport = (byte)ctrlGenerateur3.Rapport;
        tp.GenerateurSA1.Amplitude = ctrlGenerateur3.Amplitude;
        tp.GenerateurSA1.Offset = ctrlGenerateur3.Offset;
        tp.GenerateurSA1.Frequence = gData.CalculFreqEnHz(ctrlGenerateur3.Frequence);
        tp.GenerateurSA1.TypeSignal = ctrlGenerateur3._TYPE_SIGNAL;

        short.TryParse(txtSA1_n0.Text, out tp.GenerateurSA1.NbImp);
        float.TryParse(txtSA1_n1.Text, out tp.GenerateurSA1.Pic);
        float.TryParse(txtSA1_n2.Text, out tp.GenerateurSA1.Periode);
        float.TryParse(txtSA1_n3.Text, out tp.GenerateurSA1.Depart);
        float.TryParse(txtSA1_V.Text, out tp.GenerateurSA1.Tension);


        tp.GenerateurSA1.Active = (chkSA1_GENEACQUI.Checked) ? (byte)1 : (byte)0;


		//'*************************************************
		//'SAUVEGARDE FICHIERS TP STANDARD
		//'*************************************************

		if (file)
		{
            Fichiers.SaveFichierTP(tp, gData.FICHIER_TP);
		}
		else
		{
            Fichiers.FichierToSendUDP(tp, ClsNetwork.eCmdReseau.TrameALL);
		}

        return tp;

	}

    /// <summary>
    /// Toggles the FrmFeuilleTP sheet: it opens one if none exists, otherwise it closes the
    /// existing one.
    /// </summary>
    private void ToolStripButton2Click(object sender, EventArgs e)
    {
        Form mymdi = new Form();
        bool Y = false;

        // Finds the first FrmFeuilleTP child; Y records whether one was found.
        foreach (Form child in MdiChildren)
        {
            if (child is FrmFeuilleTP)
            {
                mymdi = child;
                Y = true;
                break;
            }
        }

        if (!Y)
        {
            FrmFeuilleTP F = new FrmFeuilleTP();

            F.MdiParent = this;
            F.Show();

            // Tiles all sheets vertically so the new sheet shares the space.
            LayoutMdi(MdiLayout.TileVertical);
        }
        else
        {

            (mymdi as FrmFeuilleTP).Close();


            // After the close, the sheets are tiled if more than one child is listed; otherwise
            // the remaining child is maximized.
            if (MdiChildren.Length > 1)
                LayoutMdi(MdiLayout.TileVertical);
            else
                foreach (Form child in MdiChildren)
                    child.WindowState = FormWindowState.Maximized;
        }
        
		
		
	}

    /// <summary>
    /// Starts an acquisition. As a network client it only connects and requests checksums;
    /// otherwise it validates, prepares sheets, runs the mode routine and then restores the idle
    /// toolbar.
    /// </summary>
    public void ToolStripRUN_Click(object sender, EventArgs e)
    {
        
		Int32 Nb;
		string[] strsplit;
        Single fval;

       
        // Client branch: acquisition is driven by the server, so this path never reaches the local
        // acquisition code.
        if (gData.m_ComReseau.RESEAU_SERVEUR == false)
        {
            if (string.IsNullOrEmpty(gData._Config_Logiciel._Network_IPserver))
            {
                MessageBox.Show("Aucun serveur n'est configuré", "configuration Serveur");
                return;
            }
            // One reconnection attempt through ConfigReseau; if the connection is still down, the
            // method returns silently at the end of the branch.
            if (!(m_ServeurUDP[0].ConnectToServeur))
            {
                ConfigReseau();
            }
            
            if (m_ServeurUDP[0].ConnectToServeur)
            {
                TimerNetwork.Start();
                if (sender == ToolStripRun)
                {
                    // Asks the server for checksums of all data, then swaps Run and Relaxe for
                    // Stop.
                    gData.m_ComReseau.Request_Cheksum(m_ServeurUDP,ClsNetwork.eCmdReseau.chkALL);
                    toolStripRELAXE.Visible = false;
                    ToolStripRun.Visible = false;
                    ToolStripSTOP.Visible = true;
                    
                    return;
                }
                else
                {
                    gData.m_ComReseau.Request_Cheksum(m_ServeurUDP, ClsNetwork.eCmdReseau.chkALL);
                    // Only when the click did not come from ToolStripRun is m_RUN_CLIENT set.
                    m_RUN_CLIENT = true;
                    toolStripRELAXE.Visible = false;
                    ToolStripRun.Visible = false;
                    ToolStripSTOP.Visible = true;
                    
                    return;

                }
            }
            return;
        }
		
         
        // A new acquisition is no longer tied to a previously loaded file name.
        gData.FICHIER_TP = "";
		// pas de courbes terrains validees
        if (ClsVariables.Courbes.LenManuel > 0)
        {
            MessageBox.Show("Vous devez supprimer les courbes Terrain", "Erreur...");
            return;
        }

        

        // TryParse leaves Nb at 0 on bad text, so the check below also rejects non-numeric input.
        int.TryParse(ConfigNbPointsTxt.Text, out Nb);
        if (Nb <= 0)
        {
            MessageBox.Show("Paramètres d'acquisition érronés", "Erreur...");
             return;
        }

        if (ClsVariables.Courbes.Signal.Count == 0)
        {
            MessageBox.Show("Pas de signaux configuré", "Erreur...");
            return;
        }


        // The duration combo must read "number unit", for example "10 ms"; fewer than two parts is
        // rejected.
        strsplit = Default.ConfigUnitCmb.Text.Split(' ');
        if (strsplit.Length < 2)
        {
            MessageBox.Show("Paramètres d'acquisition érronés", "Erreur...");
            return;
        }

        if (string.IsNullOrEmpty(strsplit[0]))
        {
            MessageBox.Show("Paramètres d'acquisition érronés", "Erreur...");
            return;
        }
        // Turns "0.5" into "0,5" before parsing, so a dot typed in the value still parses under a
        // comma decimal separator.
        strsplit[0] = strsplit[0].Replace(".", ",");
        if (!float.TryParse(strsplit[0], out fval))
        {
            MessageBox.Show("Paramètres d'acquisition érronés", "Erreur...");
            return;
        }

        // The parsed value must be strictly positive.
        if (float.Parse(strsplit[0]) <= 0)
        {
            MessageBox.Show("Paramètres d'acquisition érronés", "Erreur...");
            return;
        }
        
        string unit=strsplit[1];
		// Only µs, ms, s, min and h are accepted; any other unit text stops the run.
		switch(unit)
        {
            case "µs":
                break;
            case "ms":
                break;
            case "s":
                break;
            case "min":
                break;
            case "h":
                break;
            default:
                MessageBox.Show("Paramètres d'acquisition érronés", "Erreur...");
                return;

        }
	

		// When data from a file is displayed, the user must confirm losing it and then choose
		// which sheets to keep in FrmAcceuilTP; cancelling either dialog aborts the run.
		if(FILE_LOADING)
        {
            if (MessageBox.Show("Les données acquises seront perdues \n\n          Etes vous sur de vouloir continuer ?\n", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

            // Affichage de la fenetre de choix des feuilles conservées
            FrmAcceuilTP TestForm = new FrmAcceuilTP();

            DialogResult DR=TestForm.ShowDialog();
            if (DR == DialogResult.OK) MiseAjourListeSignal(true);
            else return;
        }

		// timer3 is stopped for the whole acquisition and re-enabled at the end of the method.
		timer3.Enabled=false;
		toolFile.Text ="";

		// -1 clears any trigger cursor position left from a previous run.
		gData.DETECT_CURSEUR_TRIG = -1;

		FILE_LOADING=false;

        ToolStripRun.Visible = false;
        ToolStripSTOP.Visible = true;
        toolStripRELAXE.Visible = false;

        if (sender == ToolStripRun && RadioModeTemporel.Checked == true && _PermetPoursuiteAcqui == true)
        {
            // S'il y a synchro et aucune courbe "Instantanée ou lenterapide" à détecter. Alors la touche prolonger ne peut
            // pas dapparaitre lors de l'acquisition.
            if (Default.ConfigSynch.SelectedIndex > 0 && ClsVariables.Courbes.LenRapideGTI2 == 0)
                toolProlonger.Visible = false;
            else
                toolProlonger.Visible = true;
        }


        // Builds the sheets before zooms are reset for every graph.
        CreerfeuilleALL();

		
		foreach(Form child in MdiChildren)
		{
			if (child is FrmGraphPlus)
				(child as FrmGraphPlus).InitZOOM(-2);
					
		}
		
		RafraichiZoom();

        TestAcquisitionModeManuel();

        toolStripButtonInterface.Enabled = false;



		// Superposition is set only in non-temporal modes, and it is added only when the checkbox
		// is both checked and visible.
		if(RadioModeTemporel.Checked == false)
        {
	        if(chkSUPER.Checked == true && chkSUPER.Visible ==true)
            {
                gData.Superposition_Ajoute();
            }
            else 
            {
				gData.Superposition_Efface();
            }
        }
	
		// Spectro modes run only when SPECTRO is enabled in the configuration. If a spectro radio
		// is checked without it, the chain falls through to the later tests.
		if(radioSpectroS.Checked == true && gData._Config_Logiciel.SPECTRO)
		{
			EnableControlesAcqui(false);
            ((Control)GrpSpectroR).Enabled = false; 
			toolStripRELAXE.Visible = false;
            ACQUI_PP_RUN = false;
			AcquiModeSpectre(sender);
            toolStripRELAXE.Visible = true;
            ((Control)GrpSpectroR).Enabled = true; 
		}
		else if(radioSpectroC.Checked == true && gData._Config_Logiciel.SPECTRO)
		{
			EnableControlesAcqui(false);
            ((Control)GrpSpectroR).Enabled = false; 
			toolStripRELAXE.Visible = false;
            ACQUI_PP_RUN = false;
            AcquiModeSpectreTemporel();
            toolStripRELAXE.Visible = true;
            ((Control)GrpSpectroR).Enabled = true; 
		}
        else if (radioSpectroM.Checked == true && gData._Config_Logiciel.SPECTRO)
        {
            EnableControlesTP(false);
            // ACQUI_PP_RUN is true for the manual-style modes and false for the continuous ones.
            ACQUI_PP_RUN = true;
            AcquiModeSpectreManuel();
            toolStripPPValide.Visible = false;
            EnableControlesTP(true);
            
        }
        else if(RadioModeTemporel.Checked == true)
        {
			EnableControlesAcqui(false);

			// The selected trigger channel is copied to m_TRIG; FncthAcquiModeTemporel waits for a
			// trigger only when it is above 0.
			m_TRIG=ConfigSynch.SelectedIndex;
			toolStripRELAXE.Visible=false;
            ACQUI_PP_RUN = false;
			AcquiModeTemporel( sender);
            toolStripRELAXE.Visible = true;
		}

        else if (RadioModePaPas.Checked == true)
        {
            EnableControlesAcqui(false);
            
            // The validate button is shown only for the step-by-step variant chosen by
            // radioButton1.
            if (radioButton1.Checked == true)
                toolStripPPValide.Visible = true;
            
            ACQUI_PP_RUN = true;
            
            AcquiModePasPas();
            
            toolStripPPValide.Visible = false;
        }
        else if (RadioModeManuel.Checked == true)
        {
            
            
            EnableControlesTP(false);
            // Controls are disabled as a whole, but the manual group stays usable so values can be
            // entered.
            GrpManuel.Enabled = true;

            ACQUI_PP_RUN = true;
            AcquiModeManuel();
            toolStripPPValide.Visible = false;
            EnableControlesTP(true);
        }
		else
        {
			// Reached whenever no earlier branch matched, so the long temporal mode is the
			// fallback.
			AcquiModeTemporelLong();
		}

        BtMiseAZero.Image = AlvaVio.Properties.Resources.PoubellePleine;

        

        // The steps from here on restore the idle state: disconnect the interface, re-enable
        // controls, hide Stop and Prolonger, and show Run.
        Orphys.Deconnexion();
		
		EnableControlesAcqui(true);
        toolProlonger.Visible = false;

        ACQUI_FINI = true;

        ToolStripSTOP.Visible = false;

        // The interface button is re-enabled only when SPECTRO is off.
        if (gData._Config_Logiciel.SPECTRO == false) toolStripButtonInterface.Enabled = true;
        else toolStripButtonInterface.Enabled = false;
        
        ToolStripRun.Visible = true;

        timer3.Enabled = true;		
	}

    /// <summary>
    /// Stops the acquisition: ACQUI_FINI ends the FncthAcquiModeTemporel loop, and the short wait
    /// lets it exit before the thread is aborted.
    /// </summary>
    private void ToolStripSTOPClick(object sender, EventArgs e)
    {
        TimerNetwork.Stop();

        // Fini d'acquerir
        ACQUI_FINI = true;
       
        gData.WaitTime(50);

        // Kill process
        try
        {
            // Any exception from aborting thAcqui is ignored, so Stop always continues to the
            // toolbar reset.
            if (thAcqui != null) thAcqui.Abort();
        }
        catch { }
        // Only a network client restores its own buttons here; locally, the end of
        // ToolStripRUN_Click does it.
        if (gData.m_ComReseau.RESEAU_SERVEUR == false)
        {
            ToolStripRun.Visible = true;
            toolStripRELAXE.Visible = true;
            ToolStripSTOP.Visible = false;
            m_RUN_CLIENT = false;
        }
		
	}


    /// <summary>
    /// Shows the start page for the connected interface type, then loads a TP or data file, reloads
    /// the session, or resets the acquisition panel for a new session.
    /// </summary>
    private void toolStripButton4_Click(object sender, EventArgs e)
    {
        gData.FICHIER_TP="";
		WaitTimer3=true;
		FILE_LOADING=false;

		// Only manual (-2) and step by step (-3) are recorded before the start page; otherwise
		// TYPE_ACQUI keeps its value.
		if(RadioModeManuel.Checked==true) gData.TYPE_ACQUI = -2;
		else if(RadioModePaPas.Checked==true) gData.TYPE_ACQUI = -3;

		// Reset to 0 so that a start page closed without a choice leads to the early return below.
		gData.m_APPLICATION_RUN=0;
		
		// An interface type outside 0 to 3 leaves this plain empty form to be shown.
		Form NVloFenetre=new Form();
		switch(Orphys.TYPE_INTERFACE)
		{
			case 0: // GTI2
				NVloFenetre = new FirstPageGTI2();
				break;
			case 1: // LAB
				NVloFenetre = new FirstOrphyLAB();
				break;
			case 2: // ALL2
				NVloFenetre = new FirstCAPTO2ALL();
				break;
			case 3: // MicroOrphy
				NVloFenetre = new FirstMicroOrphy();
				break;
		}

		NVloFenetre.ShowDialog();
		NVloFenetre.Dispose();
		Enabled = true;   // Mono : la page d'accueil se termine par Dispose(), qui laisse la fenêtre principale et ses feuilles désactivées (une feuille désactivée ne se ferme pas)
		foreach (Form Feuille in MdiChildren) Feuille.Enabled = true;

		if(gData.m_APPLICATION_RUN==0) return;

		Boolean _fileSignal;
		if(gData.FICHIER_TP.Length > 0) 
		{
			// Pour test PA PAS
			ACQUI_FINI = false;


			// A name containing the data file extension is loaded as layout plus recorded data.
			// Any other name is loaded as a TP layout only.
			if(gData.FICHIER_TP.Contains("." + gData.g_TypeFichiers))
			{
				
				
				// Remembers whether signals were configured before clearing, to decide below
				// whether to offer the sheet choice.
				_fileSignal = (ClsVariables.Courbes.Signal.Count>0)?true:false;
				try
				{ClsVariables.Courbes.Clear();}
				catch {}
				DeleteAllMDIChild(500);

				try
				{
					// Order matters: layout and signals first, then the recorded values, then the
					// display table built from all of them.
					LoadFileTP(false, null);

					// Load result of fichier
					Fichiers.LectureFichierDonnees(gData.FICHIER_TP);

					// Construction du tableau des data à afficher
					gData.TraitementDonnees(-1);
					// Send data to graphics

				

					RafraichiZoom();

					// FILE_LOADING makes the next Run ask for confirmation; accepting the sheet
					// dialog here clears it.
					FILE_LOADING=true;
					WaitTimer3=false;
					if(_fileSignal==true)
					{
						FrmAcceuilTP xacceuil = new FrmAcceuilTP();
						if(xacceuil.ShowDialog() == DialogResult.OK) FILE_LOADING = false;
					}


					return;


				}
				catch(Exception err)
				{
					MessageBox.Show("Fichier non compatible\n\n"+err.Message, "Erreur...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				
				
			}
			else
			{
				try
				{
					LoadFileTP(true, null);
					RafraichiZoom();
					WaitTimer3=false;
					return;

				}
				catch(Exception)
				{
					MessageBox.Show("Fichier non compatible", "Erreur...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
		


		// Switching TopMost on then off raises the window above others without leaving it pinned.
		TopMost =true;
		TopMost =false;

        // The standard generator control is refreshed from the interface's current GBF settings.
        ctrlGenerateur1.FncUpdate(Orphys.GBFsys.amplitude,
                                    Orphys.GBFsys.offset,
                                    Orphys.GBFsys.ValFreq,
                                    Orphys.GBFsys.unitFreq,
                                    Orphys.GBFsys.rapport,
                                    Orphys.GBFsys.Formule,
                                    Orphys.GBFsys.Forme);





        
		foreach(Form child in this.MdiChildren)
		{
			// The existing "ALL" graph sheet is closed so it can be rebuilt from the current
			// signals.
			if(child is FrmGraphPlus ) if((child as FrmGraphPlus).Name == "ALL") child.Close();
		}


		//Vérifie si une feuille est présente, si non crée la feuille, si oui ajoute les signaux
		if(NombrFeuilles() == 0) CreerfeuilleALL();
		   else AjouteFeuilleALL();

		

		Boolean trouve = false;
	
		// Vérifie si il ny pas de fichier FrmTable
		foreach( Form child in this.MdiChildren)
		    if(child is FrmTable )
            {
                trouve = true;
                break;
            }

	
		// Si pas de feuille FrmTable en mode manuel alors
		if(trouve == false && gData.TYPE_ACQUI == -2 ) 
		{
			//Crée la feuille de SA
			FrmTable Frm_Child = new FrmTable();				
					
					
			Frm_Child.MdiParent = this;
			Frm_Child.Show();
			
			
			
		}


		// Values 2 and 3 reload a TP after clearing all graph sheets and signals; only value 2
		// passes true to LoadFileTP.
		if(gData.m_APPLICATION_RUN == 2 || gData.m_APPLICATION_RUN == 3)
		{
			
			
			//Supprime toutes les feuilles graphiques
		    foreach(Form child1 in MdiChildren)
	            if(child1 is FrmGraphPlus)
                    (child1 as FrmGraphPlus).Close();


			//************************************************
			// Supprime toutes les referencese
			//************************************************
		    ClsVariables.Courbes.Signal.Clear();
            ClsVariables.Courbes.Clear();
			MiseAjourListeSignal(true);
			LoadFileTP(gData.m_APPLICATION_RUN == 2, null);
			RafraichiZoom();

            WaitTimer3 = false;
			return;
				
		}

		BringToFront();
		
		MiseAjourListeSignal(true);

		// TYPE_ACQUI selects the mode radio: -2 manual, -3 step by step, -4 long temporal,
		// anything else temporal.
		if(gData.TYPE_ACQUI == -2)
		{
			RadioModeTemporelLong.Checked=false;
			RadioModeTemporel.Checked=false;
			RadioModePaPas.Checked=false;
			RadioModeManuel.Checked=true;
		}
		else if(gData.TYPE_ACQUI == -3)
		{
			RadioModeTemporelLong.Checked=false;
			RadioModeTemporel.Checked=false;
			RadioModeManuel.Checked=false;
			RadioModePaPas.Checked=true;
		}
		else if(gData.TYPE_ACQUI == -4)
		{
			RadioModeTemporel.Checked=false;
			RadioModeManuel.Checked=false;
			RadioModePaPas.Checked=false;
			RadioModeTemporelLong.Checked=true;

		}
		else
		{
			RadioModeTemporelLong.Checked=false;
			RadioModeManuel.Checked=false;
			RadioModePaPas.Checked=false;
			RadioModeTemporel.Checked=true;
		}
		

		// Called directly with null arguments to apply the mode-dependent panel layout.
		RadioModeTemporelClick(null,null);

		// Calcul de la periode de la fréquence en s
		Single Val=0;
		Val = gData.CalculFreqEnHz(Orphys.GBFsys.ValFreq.ToString()+" "+ Orphys.GBFsys.unitFreq);
		// Val becomes two periods of the GBF frequency in seconds. Example: 50 Hz gives 2/50 =
		// 0.04 s.
		Val = 2/Val;


        // With only one signal and one of these two curves present, a fixed duration is used
        // instead: 0.2 s when that signal has Chute set, otherwise 10 s.
        if (ClsVariables.Courbes.IsPresent(1015) >= 0 || ClsVariables.Courbes.IsPresentReco(1220) >= 0)
        {
            if (ClsVariables.Courbes.Signal.Count == 1)
            {
                // Courbe Chute. Si chute de -2.5 sur l'amplitude: Test avec GBF / une voie / Amplitude = 1V
                if (ClsVariables.Courbes.Signal[0].Info.Chute == true) Val = 0.2f;
                else Val = 10;
            }
        }

        // Selects the first of the 18 TableEch entries larger than Val; if none is larger, the
        // combo selection stays unchanged.
        for(int i = 0; i < 18; i++)
		{
            if (TableEch[i] > Val)
            {
                ConfigUnitCmb.SelectedIndex = i;
                break;
            }
        }
		 
        // Seconde par default dans la zone fog generateur
        cmbSVT.SelectedIndex = 1;
            


		// Calcul de la période de base
		if(Val>3600) 
		{
			Val/=3600;
			cmbSVT.SelectedIndex=3;
		}
		else if(Val > 60) 
		{
			Val/=60;
			cmbSVT.SelectedIndex=2;
		}
		else if(Val < 1)
		{
			Val *=1000;
			cmbSVT.SelectedIndex=0;
		}

        // A zero frequency makes 2/Val infinite, and it stays infinite after dividing by 3600, so
        // this resets the base to 5 seconds.
        if (Val > 1000000000)
        {
            cmbSVT.SelectedIndex = 1;
            Val = 5;
        }
		txtSVT.Text=((Int32)Math.Round(Val,0)).ToString();

		// The track bar takes the truncated value while the text box is rounded. Example: 40.6
		// shows "41" and sets the track to 40.
		sK_TRACK_SVT.Value=(Int32)Val;

		RefreshGenerateur=false;
		RefreshGenerateur=true;
        
        Timer1.Enabled = true;

		
		

		WaitTimer3=false;
	}

    /// <summary>
    /// Sets ACQUI_PP_VALIDE to validate the current step-by-step point; the button is disabled only
    /// while the flag is set.
    /// </summary>
    private void ToolStripPPValideClick(object sender, EventArgs e)
    {

        toolStripPPValide.Enabled = false;
        ACQUI_PP_VALIDE = true;
        toolStripPPValide.Enabled = true;
        
    }

    private void ToolProlongerClick(object sender, EventArgs e)
    {
        ClBD._AFFICHE_SIGNAL_N x = new ClBD._AFFICHE_SIGNAL_N();
        
        // The limit starts at the interface's maximum data per channel.
        Int32 NbMax = (Int32)Orphys.MAX_DATA_PAR_VOIE;

        // Nb d'echantillons affiché dans la première courbe
        Int32 newNb = ClsVariables.Courbes.Signal[0].NbMaxData;

        // Nouveau Nb données est x2
        newNb *= 2;

        // Le nouveau nb de point est supèrieur à NB Max alors validité = false;
        if (newNb > NbMax) toolProlonger.Visible = false;
        else NbMax = newNb - 1;
        
               
        

        // On met à jour tous les signaux.
        Orphys.SYS_NBDATA = NbMax;
        

        for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
        {
            x = ClsVariables.Courbes.Signal[i];
            // Every signal gets the same new limit. Example with a maximum of 4000: 1000 doubles
            // to 2000, so 1999 is used; at 3000, doubling gives 6000, so the button is hidden and
            // 4000 is used.
            x.NbMaxData = NbMax;
            ClsVariables.Courbes.Signal[i] = x;
        }


        RafraichiZoom();

        

    }



    /// <summary>
    /// Temporal acquisition loop: every 20 ms it reads both boards, caps counts to SYS_NBDATA per
    /// channel, handles the trigger if needed and refreshes the data, until enough samples exist or
    /// ACQUI_FINI is set.
    /// </summary>
    private void FncthAcquiModeTemporel()
    {
        Int32 NbVal = 0, findig = 0;
        // All counters and the trigger cursor are reset at each start so no previous run's count
        // ends the loop early.
        _NB_DATA_ACQUI = 0;
		gData.DETECT_PRETRIG_ON=0;

		// NB de DATA VOIE Normale, Onde entières
		_NB_DATA_ACQUI1=0;
		_NB_DATA_ACQUI2=0;
        gData.DETECT_CURSEUR_TRIG = -1;

        
        do
        {

		

			// Permet de générer à nouveau en mode temporel 
			if(Orphys.GBFsys.ChangeForme==true && Orphys.IsGTI2())
            {
                // A waveform change made during acquisition is regenerated on GTI2 interfaces
                // only.
                Orphys.GenereSignal();
               
            }
				
            // Attente de l'acquisition
            Thread.Sleep(20);
			// Lecture du BUFFER ACQUISITION

           // Lecture de la première carte
            _NB_DATA_ACQUI1= Orphys.DonwloadDATA_1();

            // Lecture de la deuxième carte si elle existe  
             _NB_DATA_ACQUI2= Orphys.DonwloadDATA_2();

                // Calul du nb de data à afficher
                if(Orphys.SYS_NBVoiesL > 0 && _NB_DATA_ACQUI1/Orphys.SYS_NBVoiesL > Orphys.SYS_NBDATA)
                    _NB_DATA_ACQUI1 = Orphys.SYS_NBDATA * Orphys.SYS_NBVoiesL;

                // Each board's total is capped at SYS_NBDATA per channel. Example: 2 left
                // channels, SYS_NBDATA 1000 and 2400 values read give 1200 per channel, so the
                // count becomes 2000.
                if (Orphys.SYS_NBVoiesR > 0 && _NB_DATA_ACQUI2 / Orphys.SYS_NBVoiesR > Orphys.SYS_NBDATA)
                    _NB_DATA_ACQUI2 = Orphys.SYS_NBDATA * Orphys.SYS_NBVoiesR;
            
			// NbVal is the samples per channel across both boards, and the loop condition compares
			// it with SYS_NBDATA.
			_NB_DATA_ACQUI = _NB_DATA_ACQUI1+_NB_DATA_ACQUI2;


			// Nb d'échantillons à afficher
			NbVal=_NB_DATA_ACQUI/(Orphys.SYS_NBVoiesL + Orphys.SYS_NBVoiesR);        
            
                
			
			// *****************************************
			// * TEST NoPRETRIG DEBUT *
			// *****************************************

            // On Affiche en mode Synchro:
            // Si le trig = 0 alors on affiche, sinon on attend le trig AVANT de pouvoir afficher.
            if (m_TRIG > 0 && ConfigScrollSeuil.Enabled == true)
            {
                // With a trigger set and the threshold active, NbVal is rebuilt from the stored
                // counts of signals whose Numserie is 228 to 253, each capped at SYS_NBDATA.
                _NB_DATA_ACQUI = 0;

                // Calcul du nb de données des courbes de type SA
                for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
                {
                    if (ClsVariables.Courbes.Signal[i].Numserie >= 228 && ClsVariables.Courbes.Signal[i].Numserie < 254)
                    {
                        _NB_DATA_ACQUI += ClsVariables.Courbes.Signal[i].NbData > Orphys.SYS_NBDATA ? Orphys.SYS_NBDATA : ClsVariables.Courbes.Signal[i].NbData;
                    }
                }

                NbVal = _NB_DATA_ACQUI / (Orphys.SYS_NBVoiesL + Orphys.SYS_NBVoiesR);

                // On fait l'analyse des données en synchro TRIG  

                gData.TraitementTRIG( NbVal, ref findig);



                // The count is recomputed after TraitementTRIG so the loop test and
                // TraitementDonnees use the counts as they stand after trigger processing.
                _NB_DATA_ACQUI = 0;

                // Calcul du nb de données des courbes de type SA
                for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
                {
                    if (ClsVariables.Courbes.Signal[i].Numserie >= 228 && ClsVariables.Courbes.Signal[i].Numserie < 254)
                    {
                        _NB_DATA_ACQUI += ClsVariables.Courbes.Signal[i].NbData > Orphys.SYS_NBDATA ? Orphys.SYS_NBDATA : ClsVariables.Courbes.Signal[i].NbData;
                    }
                }


                NbVal = _NB_DATA_ACQUI / (Orphys.SYS_NBVoiesL + Orphys.SYS_NBVoiesR);
            }
            gData.TraitementDonnees(NbVal);
            






            // *****************************************
			// * TEST NoPRETRIG FIN *
			// *****************************************

        } while (NbVal < Orphys.SYS_NBDATA && ACQUI_FINI == false);

        // Runs once after the loop to redraw all graphs with the final data.
        RafraichiZoom();
        
    }


}
}
