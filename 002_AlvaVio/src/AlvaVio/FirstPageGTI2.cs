/*
 * Sets up and drives a Windows Forms page that shows acquisition channels around a graph. Load
 * writes default channel, trigger and generator settings into the shared Orphys and gData objects,
 * reads and saves the generator configuration, and styles the axis labels, zones and vu-meters
 * before it calls Connexion. FirstPage_FuncResize runs on Load, Shown and every Resize. It lays
 * out the side controls against the graph, reallocates the double buffer and paints it once.
 * DragOver uses the shared FObjetMove code and the zone under the cursor to decide which drop
 * targets accept the dragged object.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using DirectShowLib;


namespace AlvaVio
{
	public partial class FirstPageGTI2 : System.Windows.Forms.Form
	{
		public FirstPageGTI2()
		{
			InitializeComponent();
		}
		
		///.....................................................................
		/// <summary>
		/// Fonction qui s'active quand un objet est glissé au-dessus de la fenêtre.
		/// </summary>
		/// <remarks></remarks>
		private void FirstPage_DragOver(Object eventSender, System.Windows.Forms.DragEventArgs eventArgs)
		{
			// Stays false unless one of the range-and-zone tests below matches, so an object over
			// no target is refused.
			bool OkAccept = false;

			// Codes below 230 go to the X axis, but only when type_acqui is not -2. With
			// type_acqui at -2, an object coded 100 over PictAxeX is refused.
			if (FObjetMove < 230)
				if (gData.EstDansLaZone(PictAxeX))
					if (type_acqui != -2) // manuel
						OkAccept = true;
			
			// Only codes above 250 can go to PictAxeType, so 250 itself is excluded.
			if (FObjetMove > 250)
				if (gData.EstDansLaZone(PictAxeType))
					OkAccept = true;
			
			// The Y axis takes the same code range as the X axis but has no acquisition-type
			// condition.
			if (gData.EstDansLaZone(PictAxeY))
				if (FObjetMove < 230)
					OkAccept = true;

			// The bin zone takes only the gap strictly between 230 and 250. For example, 240 is
			// accepted and 230 or 250 is not, so those two exact codes match no target at all.
			if (gData.EstDansLaZone(PicturePoub))
				if (FObjetMove > 230 & FObjetMove < 250)
					OkAccept = true;

			// The cast-and-compare checks that the Move bit is among the allowed effects. The
			// non-short-circuit & evaluates both sides, which is harmless here because neither
			// side has side effects.
			if (((System.Int32) (eventArgs.AllowedEffect & DragDropEffects.Move) == (System.Int32) DragDropEffects.Move) & OkAccept)
			{
				// The accepted drop is shown as Copy even though the test above requires Move to
				// be allowed.
				eventArgs.Effect = DragDropEffects.Copy;
			}
			else
			{
				eventArgs.Effect = DragDropEffects.Scroll;
			}
		}
		
		/// <summary>
		/// Called from Load, Shown and Resize, so at startup it runs at least twice, and each call
		/// throws away and rebuilds the drawing buffer.
		/// </summary>
		private void FirstPage_FuncResize()
		{
			// The graph fills the form minus fixed margins. For example, a form 800 wide with the
			// graph at Left 100 gives a width of 800 - 100 - 15 = 685.
			PictGraphe.Width = this.Width - PictGraphe.Left - 15;
			PictGraphe.Height = this.Height - PictGraphe.Top - 45;
			
			Label1.Width = this.Width;

			// * On redimensionne les boutons en fonction du graphe.
			int CoteDroitGraphe = PictGraphe.Left + PictGraphe.Width;
			int BasGraphe = PictGraphe.Top + PictGraphe.Height;
			// The side pictures share one column 43 pixels left of the graph's right edge. With
			// the graph from 100 to 785 they sit at Left 742, and the bin is also placed 43 pixels
			// above the graph's bottom edge.
			PictTime.Left = CoteDroitGraphe - 43;
			PictWrite.Left = CoteDroitGraphe - 43;
			PictPas.Left = CoteDroitGraphe - 43;
			PicturePoub.Left = CoteDroitGraphe - 43;
			PicturePoub.Top = BasGraphe - 43;
			
			PictAxeX.Left = CoteDroitGraphe - 43;
			// Integer division places PictAxeX just below the graph's vertical middle, offset by
			// half of its own width rather than its height.
			PictAxeX.Top = PictGraphe.Top + PictGraphe.Height / 2 + PictAxeX.Width /2;
			
			PictAxeType.Left = CoteDroitGraphe - 43;
			// PictAxeType is stacked under PictAxeX with a 5-pixel gap, reusing PictAxeX's width
			// and height in the sum.
			PictAxeType.Top = PictGraphe.Top + PictGraphe.Height / 2 + PictAxeX.Width /2 + PictAxeX.Height + 5;
			
			this.Refresh();
			// MaximumBuffer is set to the graph size plus one pixel in each direction, for example
			// 686 by the new height plus one.
			this.context = BufferedGraphicsManager.Current;
			this.context.MaximumBuffer = new Size(this.PictGraphe.Width + 1, this.PictGraphe.Height + 1);
			// The buffer is sized to the whole form, while MaximumBuffer follows the graph. A new
			// buffer is allocated on every resize, and the old one and its target graphics are
			// disposed first.
			if (grafx != null)
				grafx.Dispose();
			if (grafxTarget != null)
				grafxTarget.Dispose();
			// Graphics from CreateGraphics are tied to the graph's current handle and size. They
			// are recreated here after the old ones were disposed, so the buffer targets the
			// resized control.
			grafxTarget = this.PictGraphe.CreateGraphics();
			grafx = this.context.Allocate(grafxTarget, new Rectangle(0, 0, this.Width, this.Height));
			// The buffer is painted once before it is shown, so the graph does not appear empty
			// after a resize. The second argument is passed as 0.
			DrawToBuffer(this.grafx.Graphics, 0);
			// A separate window Graphics is used only for this render, and the using block
			// disposes it. grafxTarget stays alive with the buffer.
			using (Graphics ecran = Graphics.FromHwnd(this.PictGraphe.Handle))
			{
				this.grafx.Render(ecran);
			}
			// timer2 is started only after grafx exists, so its ticks run after a buffer has been
			// allocated.
			this.timer2.Enabled = true;

            // MODE_MULTI starts false, and nothing shown here sets it, so the multimeter screens
            // are adjusted only when it is set elsewhere.
            if (MODE_MULTI)
                AjusteEcransMultimetre();
		}
		
		/// <summary>
		/// Gives balloon tooltips to the twelve calibration buttons, the twelve view check boxes
		/// and the twelve view-mode pictures, index for index.
		/// </summary>
		private void InitToolTip()
		{
			toolTip1.IsBalloon = true;
			toolTip1.SetToolTip(btCalibre1, "Calibration");
			toolTip1.SetToolTip(btCalibre2, "Calibration");
			toolTip1.SetToolTip(btCalibre3, "Calibration");
			toolTip1.SetToolTip(btCalibre4, "Calibration");
			toolTip1.SetToolTip(btCalibre5, "Calibration");
			toolTip1.SetToolTip(btCalibre6, "Calibration");
			toolTip1.SetToolTip(btCalibre7, "Calibration");
			toolTip1.SetToolTip(btCalibre8, "Calibration");
			toolTip1.SetToolTip(btCalibre9, "Calibration");
			toolTip1.SetToolTip(btCalibre10, "Calibration");
			toolTip1.SetToolTip(btCalibre11, "Calibration");
			toolTip1.SetToolTip(btCalibre12, "Calibration");
			
			toolTip1.SetToolTip(CheckVue1, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue2, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue3, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue4, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue5, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue6, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue7, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue8, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue9, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue10, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue11, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue12, "Selectionner pour mettre en grand");
			
			toolTip1.SetToolTip(BTVue1, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue2, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue3, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue4, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue5, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue6, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue7, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue8, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue9, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue10, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue11, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue12, "Mode d'affichage");
		}
		
		/// Autres déclarations
		
		internal Button Button1;
		internal GroupBox GroupBox1;
		internal Label ZoneGTI2_I;
		internal Label ZoneGTI2_H;
		internal Label ZoneGTI2_G;
		internal PictureBox ZoneGTI2_0;
		internal PictureBox ZoneGTI2_Y0;
		internal PictureBox ZoneGTI2_Y3;
		internal PictureBox ZoneGTI2_Y2;
		internal PictureBox ZoneGTI2_Y1;
		internal PictureBox ZoneGTI2_YD3;
		internal PictureBox ZoneGTI2_YD0;
		internal PictureBox ZoneGTI2_YD1;
		internal PictureBox ZoneGTI2_YD2;
		internal Panel Panel1;
		private Button button2;
		internal PictureBox PictPas;
		private GroupBox groupBox2;
		internal Label ZoneGTI2_J;
		internal Label ZoneGTI2_EA1;
		internal Label ZoneGTI2_EA2;
		internal Label ZoneGTI2_EA0;
		internal Label ZoneGTI2_EA3;
		internal ListBox ListBox1;
        private Button btCalibre1;
		private Button btCalibre2;
		private Button btCalibre4;
		private Button btCalibre3;
		private Button btCalibre5;
		private Button btCalibre6;
		private Button btCalibre7;
		private Button btCalibre8;
		private Button btCalibre9;
		private Button btCalibre10;
		private Button btCalibre12;
		private Button btCalibre11;
		private ToolTip toolTip1;
		internal Button btRAZAll;
		internal Label ZoneGTI2_EA5;
		internal Label ZoneGTI2_EA6;
		internal Label ZoneGTI2_EA4;
		internal Label ZoneGTI2_EA7;
		internal Label PictAxeType;
		internal Label PictAxeY16;
		internal Label PictAxeY15;
		internal Label PictAxeY14;
		internal Label PictAxeY13;
		internal Button BtInfo;
		private System.Windows.Forms.Timer timer3;
		private VisuControls.CtrlGenerateurLong ctrlGenerateurLong1;
		public static byte numCALIBRAGE;

		/// <summary>
		/// Twelve entries cycle the same four colours. Load gives PictAxeY1..12 entries 0..11 and
		/// reuses entries 0..3 for PictAxeY13..16, so labels 1, 5, 9 and 13 are all blue.
		/// </summary>
		System.Drawing.Color[] TabColor = {Color.Blue, Color.DeepPink, Color.Green, Color.Red, Color.Blue, Color.DeepPink, Color.Green, Color.Red, Color.Blue, Color.DeepPink, Color.Green, Color.Red};
		/// <summary>
		/// The buffer context, the allocated buffer and its target Graphics are replaced together
		/// in FirstPage_FuncResize, which disposes the previous buffer and target before allocating
		/// new ones.
		/// </summary>
		BufferedGraphicsContext context;
		BufferedGraphics grafx;
		private Graphics grafxTarget;

		float[] ValMulti = new float[0];

		/// <summary>
		/// The numeric code of the dragged object, -1 at start. DragOver compares it with 230 and
		/// 250 to pick the accepted drop targets.
		/// </summary>
		int FObjetMove = -1;
		int FObjetMoveCalibre = -1;
		string FObjetMoveName = "";

		bool CLOSE_FOR_ACQUI = false;
		bool RUN_DRAW = false;
		short mnuButton = -1;
		short SignalAxeX = -1;
		short NbreVUES = 0;
		/// <summary>
		/// Starts at -1 and is overwritten from gData.TYPE_ACQUI on Load. The values -1, -2 and -3
		/// select the PictAxeType image, and -2 also blocks drops on the X axis.
		/// </summary>
		short type_acqui = -1;
		byte[] TypeAfficheur = new byte[0];

		// .   Temporaire des vues Persos Expertes
		public _Vue_TEMP[] TmpVue = new _Vue_TEMP[12];

		Thread GTIThread;

		bool DEBUG_TEST = false;
		bool FINI_PROCESS = false;
		/// <summary>
		/// Checked at the end of every layout pass to decide whether the multimeter screens are
		/// adjusted too.
		/// </summary>
		bool MODE_MULTI = false;

		Rectangle FdragBoxFromMouseDown;
		Point FscreenOffset;

		public bool ALLCourbes = false;

		short[] ActuDB15 = {-1, -1, -1, -1};
		short[] OldDB15 = {-1, -1, -1, -1};

		private IContainer components;
		private VuMetre.nvu Vu4;
		private VuMetre.nvu Vu6;
		private VuMetre.nvu Vu8;
		private VuMetre.nvu Vu10;
		private VuMetre.nvu Vu9;
		private VuMetre.nvu Vu7;
		private VuMetre.nvu Vu5;
		private VuMetre.nvu Vu3;
		private VuMetre.nvu Vu2;
		private VuMetre.nvu Vu1;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.Timer timer1;
		internal PictureBox PicturePoub;

		internal Label PictAxeX;

		internal Label PictAxeY12;

		internal Label PictAxeY11;

		internal Label PictAxeY10;

		internal Label PictAxeY9;

		internal Label PictAxeY8;

		internal Label PictAxeY7;

		internal Label PictAxeY6;

		internal Label PictAxeY5;

		internal Label PictAxeY4;

		internal Label PictAxeY3;

		internal Label PictAxeY2;

		internal Label PictAxeY1;

		internal PictureBox PictAxeY;

		internal PictureBox PictWrite;

		internal PictureBox PictTime;

		internal PictureBox PictGraphe;

		internal Button Bt_QUITTER;

		internal Button Bt_ACQUISITION;

		internal Button Bt_TP;

		internal Button BT_CONNECTION;

		internal Label Label1;
		private VuMetre.nvu Vu12;

		private VuMetre.nvu Vu11;
		internal CheckBox CheckVue12;
		internal CheckBox CheckVue11;
		internal CheckBox CheckVue10;
		internal CheckBox CheckVue9;
		internal CheckBox CheckVue8;
		internal CheckBox CheckVue7;
		internal CheckBox CheckVue6;
		internal CheckBox CheckVue5;
		internal CheckBox CheckVue4;
		internal CheckBox CheckVue3;
		internal CheckBox CheckVue2;
		internal CheckBox CheckVue1;
		internal PictureBox BTVue12;
		internal PictureBox BTVue11;
		internal PictureBox BTVue10;
		internal PictureBox BTVue9;
		internal PictureBox BTVue8;
		internal PictureBox BTVue7;
		internal PictureBox BTVue6;
		internal PictureBox BTVue5;
		internal PictureBox BTVue4;
		internal PictureBox BTVue3;
		internal PictureBox BTVue2;
		internal PictureBox BTVue1;
		internal ContextMenuStrip ContextMenu1;
		internal ToolStripMenuItem ToolStripMenuItem1;
		internal ToolStripMenuItem ToolStripMenuItem2;
		internal ToolStripSeparator ToolStripMenuItemBarre1;
		internal ToolStripMenuItem ToolStripMenuItemGES;
		internal ToolStripSeparator ToolStripMenuItemBarre2;
		protected ImageList ImageList1;
		private VuMetre.nvu VuMulti1;
		private VuMetre.nvu VuMulti2;
		private VuMetre.nvu VuMulti4;
		private VuMetre.nvu VuMulti3;

			/// <summary>
			/// The order of steps matters here. Configuration defaults come first, then styling,
			/// then the first layout pass, and Connexion runs last.
			/// </summary>
			private void FirstPage_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
            // Resets the shared acquisition configuration on every load: all four channels active,
            // trigger and calibration off, UnsurN and time base at 1, reload at 255.
            Orphys.GTIConfig.voie0_Actif = 1;
            Orphys.GTIConfig.voie1_Actif = 1;
            Orphys.GTIConfig.voie2_Actif = 1;
            Orphys.GTIConfig.voie3_Actif = 1;
            Orphys.GTIConfig.Trig.TrigOn = 0; // Pas Declenchement
            Orphys.GTIConfig.Calibrage = 0;
            Orphys.GTIConfig.Config.UnsurN = 1;
            Orphys.GTIConfig.Config.BaseDeTemps = 1;
            Orphys.GTIConfig.Config.Reload = 255;
            Orphys.GBFsys.ChangeForme = false;

			// When debug1.txt sits next to the executable, the window is restored to normal and
			// placed over MDIGTI2.Default's bounds, 50 pixels shorter. Without the file, the size
			// from the designer and WindowState is kept.
			if (File.Exists((Application.StartupPath + "\\debug1.txt")))
			{
				// ** Si le FICHIER DEBUG EXISTE ALORS
				// ** (pour le Debug)
				// *********************************************
				
				this.WindowState = FormWindowState.Normal;
				this.Left = MDIGTI2.Default.Left;
				this.Top = MDIGTI2.Default.Top;
				this.Width = MDIGTI2.Default.Width;
                this.Height = MDIGTI2.Default.Height - 50;
			}
			
			// Tooltips are attached here on every load, before timer3 starts.
			InitToolTip();
			timer3.Enabled = true;
			
			// Fixes the generator range to -10..10 and its top frequency to Orphys.FREQ_MAX_GENE.
			// ChangeForme is cleared again, as it was at the top of the method.
			Orphys.GBFsys.Max = 10;
			Orphys.GBFsys.Min = -10;
			Orphys.GBFsys.MaxFreq = (int) Orphys.FREQ_MAX_GENE;
			Orphys.GBFsys.ChangeForme = false;

			// Four default function expressions are written before the generator configuration is
			// read. The file read comes after them, and whatever state results is written straight
			// back by SaveConfigGenerateur.
			gData.strFonctions[0] = "4*sin(2*pi*x)*cos(40*pi*x)";
			gData.strFonctions[1] = "3*cos(10*pi*x+sin(20*pi*x))+noise(1)";
			gData.strFonctions[2] = "0.1*tan(pi*x)+noise(1)";
			gData.strFonctions[3] = "2*ln(10*x+1)";
			Fichiers.LireConfigGenerateur();
			Fichiers.SaveConfigGenerateur();

			// The generator control is set to the analogue interface, capped at the same maximum
			// frequency as GBFsys, and given its starting frequency as text.
			ctrlGenerateurLong1.TypeGenerateur = VisuControls.CtrlGenerateurLong.eTypeInterfaceGenerateur.Analogique;
			ctrlGenerateurLong1.FrequenceMax = (float)Orphys.FREQ_MAX_GENE;
			ctrlGenerateurLong1.Frequence = "200KHz";

			Label1.Height = 119;
			Label1.Text = "";

			Label1.Visible = true;
			
			Panel1.Dock = DockStyle.Fill;
			
			// SignalAxeX is set to -2 here but is replaced from gData.AxeX_ALL further down in
			// this method.
			SignalAxeX = -2;
			PictAxeX.Text = "";
			PictAxeType.Text = "";
			PictAxeX.Image = ImageList1.Images[1];
			PictAxeY.Image = ImageList1.Images[1];
			PictAxeType.Image = ImageList1.Images[0];
			
			// Each Y label takes the colour at its own index in TabColor and the same image,
			// ImageList1 entry 2.
			PictAxeY1.ForeColor = TabColor[0]; PictAxeY1.Image = ImageList1.Images[2];
			PictAxeY2.ForeColor = TabColor[1]; PictAxeY2.Image = ImageList1.Images[2];
			PictAxeY3.ForeColor = TabColor[2]; PictAxeY3.Image = ImageList1.Images[2];
			PictAxeY4.ForeColor = TabColor[3]; PictAxeY4.Image = ImageList1.Images[2];
			PictAxeY5.ForeColor = TabColor[4]; PictAxeY5.Image = ImageList1.Images[2];
			PictAxeY6.ForeColor = TabColor[5]; PictAxeY6.Image = ImageList1.Images[2];
			PictAxeY7.ForeColor = TabColor[6]; PictAxeY7.Image = ImageList1.Images[2];
			PictAxeY8.ForeColor = TabColor[7]; PictAxeY8.Image = ImageList1.Images[2];
			PictAxeY9.ForeColor = TabColor[8]; PictAxeY9.Image = ImageList1.Images[2];
			PictAxeY10.ForeColor = TabColor[9]; PictAxeY10.Image = ImageList1.Images[2];
			PictAxeY11.ForeColor = TabColor[10]; PictAxeY11.Image = ImageList1.Images[2];
			PictAxeY12.ForeColor = TabColor[11]; PictAxeY12.Image = ImageList1.Images[2];
			
			// Labels 13 to 16 wrap back to the first four colours.
			PictAxeY13.ForeColor = TabColor[0]; PictAxeY13.Image = ImageList1.Images[2];
			PictAxeY14.ForeColor = TabColor[1]; PictAxeY14.Image = ImageList1.Images[2];
			PictAxeY15.ForeColor = TabColor[2]; PictAxeY15.Image = ImageList1.Images[2];
			PictAxeY16.ForeColor = TabColor[3]; PictAxeY16.Image = ImageList1.Images[2];
			
			// The four YD zones share one background image, and the four Y zones share another.
			ZoneGTI2_YD0.BackgroundImage = AlvaVio.Properties.Resources.GTI2_NB_Diff;
			ZoneGTI2_YD1.BackgroundImage = AlvaVio.Properties.Resources.GTI2_NB_Diff;
			ZoneGTI2_YD2.BackgroundImage = AlvaVio.Properties.Resources.GTI2_NB_Diff;
			ZoneGTI2_YD3.BackgroundImage = AlvaVio.Properties.Resources.GTI2_NB_Diff;
			ZoneGTI2_Y0.BackgroundImage = AlvaVio.Properties.Resources.GTI2_NB_Uni;
			ZoneGTI2_Y1.BackgroundImage = AlvaVio.Properties.Resources.GTI2_NB_Uni;
			ZoneGTI2_Y2.BackgroundImage = AlvaVio.Properties.Resources.GTI2_NB_Uni;
			ZoneGTI2_Y3.BackgroundImage = AlvaVio.Properties.Resources.GTI2_NB_Uni;

			// .   Initialise les variables de sauvegarde du fichier
			
			SignalAxeX = (short) gData.AxeX_ALL;
			type_acqui = (short) gData.TYPE_ACQUI;
			
			// Only -1, -2 and -3 change the type image, to entries 0, 3 and 5. Any other value
			// keeps entry 0, which was set just above.
			if (type_acqui == -2)
			{
				PictAxeType.Image = ImageList1.Images[3];
			}
			else if (type_acqui == -3)
			{
				PictAxeType.Image = ImageList1.Images[5];
			}
			else if (type_acqui == -1)
			{
				PictAxeType.Image = ImageList1.Images[0];
			}

			// A true flag in gData.FirstPageTypeVues makes the matching meter vertical binary, and
			// false makes it horizontal. Index 0 drives Vu1 and index 11 drives Vu12.
			Vu1._type_VU = gData.FirstPageTypeVues[0] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu2._type_VU = gData.FirstPageTypeVues[1] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu3._type_VU = gData.FirstPageTypeVues[2] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu4._type_VU = gData.FirstPageTypeVues[3] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu5._type_VU = gData.FirstPageTypeVues[4] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu6._type_VU = gData.FirstPageTypeVues[5] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu7._type_VU = gData.FirstPageTypeVues[6] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu8._type_VU = gData.FirstPageTypeVues[7] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu9._type_VU = gData.FirstPageTypeVues[8] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu10._type_VU = gData.FirstPageTypeVues[9] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu11._type_VU = gData.FirstPageTypeVues[10] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			Vu12._type_VU = gData.FirstPageTypeVues[11] ? VuMetre.nvu.typeVU.verticalbinaire : VuMetre.nvu.typeVU.horizontal;
			// The first layout pass runs after the styling so the buffer is drawn with the final
			// settings. Panel1, docked to fill, is then brought in front of the other controls.
			FirstPage_FuncResize();
			Panel1.BringToFront();
			this.Refresh();
			
			// Connexion is called last, after layout and painting.
			Connexion();

		
		}

		/// <summary>
		/// Lays the page out again once it is first shown.
		/// </summary>
		private void FirstPage_Shown(System.Object sender, System.EventArgs e)
		{
			FirstPage_FuncResize();
		}
		/// <summary>
		/// Every size change rebuilds the layout and the drawing buffer through the same routine.
		/// </summary>
		private void FirstPage_Resize(System.Object eventSender, System.EventArgs eventArgs)
		{
			FirstPage_FuncResize();
		}

	}
		
}
