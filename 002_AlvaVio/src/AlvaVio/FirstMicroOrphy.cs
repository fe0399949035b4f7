/*
 * Runs the start screen for the interface driven through Orphys. It polls the sensors detected on
 * sockets C1 to C4, shows up to eight curves as meters beside a live axis diagram and, on request,
 * as enlarged meters in Panel1, and lets the user build the acquisition by drag and drop.
 * Connexion opens the link and starts ThreadFirstGTI2 on a background thread, while timer1 calls
 * RefreshControles each tick to read values and update the socket zones, the meters and the graph.
 * StopConnexion must run before any dialog or exit that needs the link, and Connexion restarts it
 * afterwards. A drag starts in Controls_MouseDown or the pop-up list, which store the source in
 * FObjetMove, FObjetMoveCalibre and FObjetMoveName, and FirstPage_DragDrop resolves it by editing
 * the shared curve list ClsVariables.Courbes and the X-axis index SignalAxeX.
 */
namespace AlvaVio
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Windows.Forms;
	using AlvaVio.Properties;
	using VuMetre;

	public class FirstMicroOrphy : Form
	{
		public struct _TY_ECRAN
		{
			public Color couleur_ecran;

			public Color couleur_signal;

			public byte type_graph;

			public byte type_ligne;
		}

		/// <summary>
		/// Snapshot of one meter's display state. MAJEcranMultimetre fills it from a Vu control and
		/// the VuMulti control whose Tag equals the slot number reads it back. Min and max are kept
		/// as floats parsed from the control's text properties and are turned back into strings on
		/// the way out.
		/// </summary>
		public struct _Vue_TEMP
		{
			public int _position;

			public string _Nom_Signal;

			public float _free_txtmin;

			public float _free_txtmax;

			public string _free_valString;

			public string _free_unite;

			public byte _Type;

			public bool Visible;
		}

		public static byte numCALIBRAGE = 0;

		/// <summary>
		/// Buffer context and the buffer it allocates. grafx is replaced on every
		/// FirstPage_FuncResize and must exist before RefreshEcran runs or the quit paths dispose
		/// it, since both use it without a null check.
		/// </summary>
		private BufferedGraphicsContext context;

		private BufferedGraphics grafx;

		/// <summary>
		/// Bt_TP_Click and Bt_ACQUISITION_Click set this before disposing the form.
		/// FirstPage_FormClosed does nothing while it is true, so it skips stopping the link,
		/// closing the MDI children and ending the UI thread.
		/// </summary>
		private bool CLOSE_FOR_ACQUI;

		/// <summary>
		/// Re-entry guard for DrawToBuffer: while one draw is in progress, a second call returns at
		/// once without drawing.
		/// </summary>
		private bool RUN_DRAW;

		private _TY_ECRAN ECRAN;

		/// <summary>
		/// Number of checked CheckVue boxes, kept by CheckVues_Click and capped at 4; Panel1 holds
		/// four VuMulti controls, and ToolStripMenuItemGES_Click needs this above 0.
		/// </summary>
		private short NbreVUES;

		/// <summary>
		/// Background thread running ThreadFirstGTI2. Connexion creates and starts it, and
		/// StopConnexion ends it.
		/// </summary>
		private Thread GTIThread;

		/// <summary>
		/// When true, RefreshControles writes 14 into Orphys.MultiGTI2[13] at the start of each
		/// refresh.
		/// </summary>
		private bool DEBUG_TEST;

		/// <summary>
		/// Stop flag shared with the worker thread. ThreadFirstGTI2 loops while it is false and
		/// sets it when reconnection fails; Connexion clears it and StopConnexion sets it;
		/// Timer1Tick reads it to switch the screen to its disconnected layout.
		/// </summary>
		private bool FINI_PROCESS;

		/// <summary>
		/// True while the enlarged meter panel is open. Each resize then re-lays out the VuMulti
		/// controls, and each RefreshControles refreshes their contents.
		/// </summary>
		private bool MODE_MULTI;

		/// <summary>
		/// Rectangle the size of the system drag box, centred on the press point. The mouse-down
		/// handlers set it and ListBox1_MouseUp resets it to Empty.
		/// </summary>
		private Rectangle FdragBoxFromMouseDown;

		private Point FscreenOffset;

		public bool ALLCourbes;

		private IContainer components;

		private nvu Vu4;

		private nvu Vu6;

		private nvu Vu8;

		private nvu Vu7;

		private nvu Vu5;

		private nvu Vu3;

		private nvu Vu2;

		private nvu Vu1;

		private System.Windows.Forms.Timer timer2;

		private System.Windows.Forms.Timer timer1;

		internal PictureBox PicturePoub;

		internal Label PictAxeX;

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

		internal CheckBox CheckVue8;

		internal CheckBox CheckVue7;

		internal CheckBox CheckVue6;

		internal CheckBox CheckVue5;

		internal CheckBox CheckVue4;

		internal CheckBox CheckVue3;

		internal CheckBox CheckVue2;

		internal CheckBox CheckVue1;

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

		internal PictureBox PictPas;

		internal Label Zone_EA1;

		internal Label Zone_EA2;

		internal Label Zone_EA0;

		internal Label Zone_EA3;

		internal ListBox ListBox1;

		private Button btCalibre1;

		private Button btCalibre2;

		private Button btCalibre4;

		private Button btCalibre3;

		private Button btCalibre5;

		private Button btCalibre6;

		private Button btCalibre7;

		private Button btCalibre8;

		private ToolTip toolTip1;

		internal Button btRAZAll;

		internal Label PictAxeType;

		internal Button BtInfo;

		private System.Windows.Forms.Timer timer3;

		private ToolStripMenuItem toolStripMenuItem3;

		internal Panel Panel1;

		internal Button Button1;

		private nvu VuMulti4;

		private nvu VuMulti3;

		private nvu VuMulti2;

		private nvu VuMulti1;

		private Panel GroupBox1;

		/// <summary>
		/// Colours for Y-axis labels PictAxeY1 to PictAxeY8 in slot order. Four colours repeat, so
		/// labels 1 and 5 are both blue, and FirstPage_Load reads only the first eight entries.
		/// </summary>
		private Color[] TabColor = new Color[]
		{
			Color.Blue,
			Color.DeepPink,
			Color.Green,
			Color.Red,
			Color.Blue,
			Color.DeepPink,
			Color.Green,
			Color.Red,
			Color.Blue,
			Color.DeepPink,
			Color.Green,
			Color.Red
		};

		private float[] ValMulti = new float[0];

		/// <summary>
		/// Drag source code. PictTime, PictWrite and PictPas give 255, 254 and 252; Y-axis labels 1
		/// to 8 give 231 to 238; a socket list entry gives its index plus one, with 0 meaning no
		/// entry. FirstPage_DragOver picks the allowed targets from these ranges, and
		/// FirstPage_DragDrop decrements the value before use. It is -1 when no drag is pending.
		/// </summary>
		private int FObjetMove = -1;

		/// <summary>
		/// Socket chosen in Controls_MouseDown: 2 to 5 for plain sockets C1 to C4, or 30 to 33 when
		/// the socket shows a detected sensor. It is also the menu code passed to ajouteMenu.
		/// </summary>
		private int FObjetMoveCalibre = -1;

		/// <summary>
		/// Curve name carried by a Y-axis label drag; it is empty for icon and socket drags, which
		/// is how FirstPage_DragDrop tells a deletion from a type change. The socket branch of
		/// FirstPage_DragDrop also uses it briefly to hold the name of the curve just added.
		/// </summary>
		private string FObjetMoveName = "";

		/// <summary>
		/// Index 0 to 7 of the meter whose context menu was opened. The menu handlers read it to
		/// pick the Vu control, the signal and the gData.FirstPageTypeVues slot.
		/// </summary>
		private short mnuButton = -1;

		/// <summary>
		/// Index in ClsVariables.Courbes of the curve plotted on the horizontal axis, or -1 for
		/// none. When a curve is removed, this index drops by one if it lay after that curve, or
		/// becomes -1 if it was that curve, and every change is copied to gData.AxeX_ALL.
		/// </summary>
		private short SignalAxeX = -1;

		/// <summary>
		/// Acquisition type set by dropping an icon on PictAxeType: -1, -2 or -3, copied to
		/// gData.TYPE_ACQUI. While it is -2, the horizontal axis accepts no signal.
		/// </summary>
		private short type_acqui = -1;

		private byte[] TypeAfficheur = new byte[0];

		/// <summary>
		/// Meter snapshots for the enlarged panel. MAJEcranMultimetre raises its count before each
		/// write, so the first selected meter lands in slot 1, and VuMulti1 to VuMulti4 read slots
		/// 1 to 4 through their Tag.
		/// </summary>
		public _Vue_TEMP[] TmpVue = new _Vue_TEMP[12];

		/// <summary>
		/// For each socket C1 to C4, the index in ClsVariables.Courbes.CapteurDB15 of the sensor
		/// detected now, or -1 for none. OldDB15 holds the value last handled, and when the two
		/// differ RefreshControles drops the curves tied to that socket.
		/// </summary>
		private short[] ActuDB15 = new short[]
		{
			-1,
			-1,
			-1,
			-1
		};

		private short[] OldDB15 = new short[]
		{
			-1,
			-1,
			-1,
			-1
		};

		public FirstMicroOrphy()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sizes the graph to fill the form from its left edge, leaving 15 px on the right and 45
		/// px at the bottom, and lines the drag icons up 43 px inside its right edge. It then
		/// rebuilds the draw buffer and renders once. Example: form 900 x 700 with the graph at
		/// left 253, top 187 gives a 632 x 468 graph and an icon column at x 842.
		/// </summary>
		private void FirstPage_FuncResize()
		{
			PictGraphe.Width = Width - PictGraphe.Left - 15;
			PictGraphe.Height = Height - PictGraphe.Top - 45;
			Label1.Width = Width;
			int left = PictGraphe.Left + PictGraphe.Width;
			int bottom = PictGraphe.Top + PictGraphe.Height;
			PictTime.Left = left - 43;
			PictWrite.Left = left - 43;
			PictPas.Left = left - 43;
			PicturePoub.Left = left - 43;
			PicturePoub.Top = bottom - 43;
			PictAxeX.Left = left - 43;
			// PictAxeX sits at the graph's middle height, pushed down by half its own width, and
			// PictAxeType sits 5 px below it.
			PictAxeX.Top = PictGraphe.Top + PictGraphe.Height / 2 + PictAxeX.Width / 2;
			PictAxeType.Left = left - 43;
			PictAxeType.Top = PictGraphe.Top + PictGraphe.Height / 2 + PictAxeX.Width / 2 + PictAxeX.Height + 5;
			Refresh();
			// A new buffer is allocated on each resize, covering the whole form size so it always
			// spans the graph; the previous one is disposed first.
			context = BufferedGraphicsManager.Current;
			context.MaximumBuffer = new Size(PictGraphe.Width + 1, PictGraphe.Height + 1);
			if (grafx != null)
			{
				grafx.Dispose();
			}
			using (Graphics target = PictGraphe.CreateGraphics())
			{
				grafx = context.Allocate(target, new Rectangle(0, 0, Width, Height));
			}
			// Draws and renders once right away, then arms timer2, whose tick redraws once more
			// and disarms itself.
			DrawToBuffer(grafx.Graphics, 0);
			using (Graphics screen = Graphics.FromHwnd(PictGraphe.Handle))
			{
				grafx.Render(screen);
			}
			timer2.Enabled = true;
			// In enlarged mode, the VuMulti controls are resized to the new form size.
			if (MODE_MULTI)
			{
				AjusteEcransMultimetre();
			}
		}

		/// <summary>
		/// Balloon tooltips for the per-meter calibrate buttons, enlarge boxes and mode buttons;
		/// InitializeComponent sets the tooltips of the other controls.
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
			toolTip1.SetToolTip(CheckVue1, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue2, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue3, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue4, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue5, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue6, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue7, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(CheckVue8, "Selectionner pour mettre en grand");
			toolTip1.SetToolTip(BTVue1, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue2, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue3, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue4, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue5, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue6, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue7, "Mode d'affichage");
			toolTip1.SetToolTip(BTVue8, "Mode d'affichage");
		}

		/// <summary>
		/// Resets the interface configuration: four channels active, no trigger, no calibration,
		/// ratio 1, time base 1, reload at byte.MaxValue. It restores the saved meter modes, X
		/// signal and acquisition type from gData, lays out the graph and tries to connect. The
		/// Quit and Acquisition buttons, disabled in the designer, are enabled only after that
		/// attempt returns.
		/// </summary>
		private void FirstPage_Load(object sender, EventArgs e)
		{
			Orphys.GTIConfig.voie0_Actif = 1;
			Orphys.GTIConfig.voie1_Actif = 1;
			Orphys.GTIConfig.voie2_Actif = 1;
			Orphys.GTIConfig.voie3_Actif = 1;
			Orphys.GTIConfig.Trig.TrigOn = 0;
			Orphys.GTIConfig.Calibrage = 0;
			Orphys.GTIConfig.Config.UnsurN = 1;
			Orphys.GTIConfig.Config.BaseDeTemps = 1;
			Orphys.GTIConfig.Config.Reload = byte.MaxValue;
			Orphys.GBFsys.ChangeForme = false;
			// If debug1.txt exists next to the executable, the form opens as a normal window over
			// the MDI parent's bounds, 50 px shorter, instead of maximized.
			if (File.Exists(Application.StartupPath + "\\debug1.txt"))
			{
				WindowState = FormWindowState.Normal;
				Left = MDIGTI2.Default.Left;
				Top = MDIGTI2.Default.Top;
				Width = MDIGTI2.Default.Width;
				Height = MDIGTI2.Default.Height - 50;
			}
			_ = ClsVariables.Courbes.LenNormal;
			InitToolTip();
			Label1.Height = 119;
			Label1.Text = "";
			Label1.Visible = true;
			Panel1.Dock = DockStyle.Fill;
			SignalAxeX = -2;
			PictAxeX.Text = "";
			PictAxeType.Text = "";
			PictAxeX.Image = ImageList1.Images[1];
			PictAxeY.Image = ImageList1.Images[1];
			PictAxeType.Image = ImageList1.Images[0];
			PictAxeY1.ForeColor = TabColor[0];
			PictAxeY1.Image = ImageList1.Images[2];
			PictAxeY2.ForeColor = TabColor[1];
			PictAxeY2.Image = ImageList1.Images[2];
			PictAxeY3.ForeColor = TabColor[2];
			PictAxeY3.Image = ImageList1.Images[2];
			PictAxeY4.ForeColor = TabColor[3];
			PictAxeY4.Image = ImageList1.Images[2];
			PictAxeY5.ForeColor = TabColor[4];
			PictAxeY5.Image = ImageList1.Images[2];
			PictAxeY6.ForeColor = TabColor[5];
			PictAxeY6.Image = ImageList1.Images[2];
			PictAxeY7.ForeColor = TabColor[6];
			PictAxeY7.Image = ImageList1.Images[2];
			PictAxeY8.ForeColor = TabColor[7];
			PictAxeY8.Image = ImageList1.Images[2];
			// A true entry in gData.FirstPageTypeVues selects Numeric display and a false one
			// Free180; the context menu handlers write the same array.
			Vu1._type_VU = (gData.FirstPageTypeVues[0] ? nvu.typeVU.Numeric : nvu.typeVU.Free180);
			Vu2._type_VU = (gData.FirstPageTypeVues[1] ? nvu.typeVU.Numeric : nvu.typeVU.Free180);
			Vu3._type_VU = (gData.FirstPageTypeVues[2] ? nvu.typeVU.Numeric : nvu.typeVU.Free180);
			Vu4._type_VU = (gData.FirstPageTypeVues[3] ? nvu.typeVU.Numeric : nvu.typeVU.Free180);
			Vu5._type_VU = (gData.FirstPageTypeVues[4] ? nvu.typeVU.Numeric : nvu.typeVU.Free180);
			Vu6._type_VU = (gData.FirstPageTypeVues[5] ? nvu.typeVU.Numeric : nvu.typeVU.Free180);
			Vu7._type_VU = (gData.FirstPageTypeVues[6] ? nvu.typeVU.Numeric : nvu.typeVU.Free180);
			Vu8._type_VU = (gData.FirstPageTypeVues[7] ? nvu.typeVU.Numeric : nvu.typeVU.Free180);
			SignalAxeX = (short)gData.AxeX_ALL;
			type_acqui = (short)gData.TYPE_ACQUI;
			// Icon for each acquisition type: -2 shows image 3, -3 image 5 and -1 image 0, the
			// same mapping that FirstPage_DragDrop applies.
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
			FirstPage_FuncResize();
			ListBox1.BringToFront();
			Panel1.BringToFront();
			Refresh();
			Connexion();
			Thread.Sleep(100);
			Bt_QUITTER.Enabled = true;
			Bt_ACQUISITION.Enabled = true;
		}

		/// <summary>
		/// Repeats the layout and buffer rebuild once the form is first shown.
		/// </summary>
		private void FirstPage_Shown(object sender, EventArgs e)
		{
			FirstPage_FuncResize();
		}

		/// <summary>
		/// Allows a drop only on a target that fits the source range. Sources below 230 (socket
		/// list entries) may land on PictAxeY, or on PictAxeX unless type_acqui is -2. Sources
		/// above 250 (the three icons) may land on PictAxeType, and 231 to 249 (axis labels) on the
		/// trash. Positions come from gData.EstDansLaZone, not from the event coordinates. An
		/// allowed drop shows Copy if the source offered Move, otherwise Scroll is shown, and
		/// FirstPage_DragDrop repeats the zone tests itself.
		/// </summary>
		private void FirstPage_DragOver(object sender, DragEventArgs e)
		{
			bool canDrop = false;
			if (FObjetMove < 230 && gData.EstDansLaZone(PictAxeX) && type_acqui != -2)
			{
				canDrop = true;
			}
			if (FObjetMove > 250 && gData.EstDansLaZone(PictAxeType))
			{
				canDrop = true;
			}
			if (gData.EstDansLaZone(PictAxeY) && FObjetMove < 230)
			{
				canDrop = true;
			}
			if (gData.EstDansLaZone(PicturePoub) && FObjetMove > 230 && FObjetMove < 250)
			{
				canDrop = true;
			}
			if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move && canDrop)
			{
				e.Effect = DragDropEffects.Copy;
				return;
			}
			e.Effect = DragDropEffects.Scroll;
		}

		private void FirstPage_Resize(object sender, EventArgs e)
		{
			FirstPage_FuncResize();
		}

		/// <summary>
		/// Resolves a drop with the same zone tests as FirstPage_DragOver. An icon on PictAxeType
		/// sets the acquisition type; a socket entry on either axis adds a curve, and on PictAxeX
		/// also makes it the X signal; an axis label on the trash deletes its curve. Every path
		/// except the cancelled X drop ends by clearing the drag state and hiding the list.
		/// </summary>
		private void FirstPage_DragDrop(object sender, DragEventArgs e)
		{
			if (gData.EstDansLaZone(PictAxeType) && FObjetMoveName == "")
			{
				// The decrement turns the icon code into the case value: PictTime 255 becomes 254
				// (type -1, image 0), PictWrite 254 becomes 253 (type -2, image 3), PictPas 252
				// becomes 251 (type -3, image 5).
				FObjetMove--;
				// Leaving type -2 puts image 1 back on PictAxeX, where type -2 had placed image 3.
				if (type_acqui == -2)
				{
					PictAxeX.Image = ImageList1.Images[1];
				}
				PictAxeType.Text = "";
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
				// Type -2 clears the X signal and shows image 3 on PictAxeX; while it holds,
				// FirstPage_DragOver refuses drops there.
				if (type_acqui == -2)
				{
					gData.AxeX_ALL = -1;
					SignalAxeX = -1;
					PictAxeX.Text = "";
					PictAxeX.Image = ImageList1.Images[3];
				}
			}
			else if (gData.EstDansLaZone(PictAxeY) || gData.EstDansLaZone(PictAxeX))
			{
				// A drop on PictAxeX under type -2 is cancelled here as well. It returns before
				// any curve is added and before the redraw.
				if (gData.EstDansLaZone(PictAxeX) && type_acqui == -2)
				{
					FObjetMoveCalibre = -1;
					FObjetMoveName = "";
					FObjetMove = -1;
					ListBox1.Visible = false;
					return;
				}
				ClBD._AFFICHE_SIGNAL_N signal = default(ClBD._AFFICHE_SIGNAL_N);
				signal.Initialize();
				short reco = 0;
				// After the decrement, FObjetMove is the index of the list entry. For a plain
				// socket, 0 picks the lower input (EA0 to EA3) and any other value the upper one
				// (EA4 to EA7). For a detected sensor, it is passed as the third argument of
				// AjouteCapteurDansListe.
				FObjetMove--;
				switch (FObjetMoveCalibre)
				{
				// A plain socket adds a curve with code 232 plus the socket number for the lower
				// input, or 236 plus it for the upper one. Example: C3 (case 4) with entry 1 gives
				// 238, named EA6, and RefreshControles reads ADC[6] for that code.
				case 2:
					if (FObjetMove == 0)
					{
						FObjetMoveName = "EA0";
						gData.AjouteCapteurDansListe(232, 0, (byte)FObjetMove, 255);
					}
					else
					{
						FObjetMoveName = "EA4";
						gData.AjouteCapteurDansListe(236, 0, (byte)FObjetMove, 255);
					}
					break;
				case 3:
					if (FObjetMove == 0)
					{
						FObjetMoveName = "EA1";
						gData.AjouteCapteurDansListe(233, 0, (byte)FObjetMove, 255);
					}
					else
					{
						FObjetMoveName = "EA5";
						gData.AjouteCapteurDansListe(237, 0, (byte)FObjetMove, 255);
					}
					break;
				case 4:
					if (FObjetMove == 0)
					{
						FObjetMoveName = "EA2";
						gData.AjouteCapteurDansListe(234, 0, (byte)FObjetMove, 255);
					}
					else
					{
						FObjetMoveName = "EA6";
						gData.AjouteCapteurDansListe(238, 0, (byte)FObjetMove, 255);
					}
					break;
				case 5:
					if (FObjetMove == 0)
					{
						FObjetMoveName = "EA3";
						gData.AjouteCapteurDansListe(235, 0, (byte)FObjetMove, 255);
					}
					else
					{
						FObjetMoveName = "EA7";
						gData.AjouteCapteurDansListe(239, 0, (byte)FObjetMove, 255);
					}
					break;
				// For C1, when the socket reports reco 1085 and a curve with that reco already
				// exists, that curve is removed first, with the usual SignalAxeX shift. The
				// socket's sensor is then added with its detected range. Zone_EA0.Tag holds the
				// reco that RefreshControles stored there.
				case 30:
				{
					reco = short.Parse(Zone_EA0.Tag.ToString());
					int radarIndex = ClsVariables.Courbes.IsPresentReco(1085);
					if (Orphys.OrphyLABDetect.RECO[0] == 1085 && radarIndex >= 0)
					{
						if (SignalAxeX > radarIndex)
						{
							SignalAxeX--;
						}
						else if (SignalAxeX == radarIndex)
						{
							SignalAxeX = -1;
						}
						ClsVariables.Courbes.RemoveAt((short)radarIndex);
						gData.AxeX_ALL = SignalAxeX;
					}
					gData.AjouteCapteurDansListe(reco, Orphys.OrphyLABDetect.GAMME[0], (byte)FObjetMove, 0);
					FObjetMoveName = "C1";
					break;
				}
				case 31:
					reco = short.Parse(Zone_EA1.Tag.ToString());
					gData.AjouteCapteurDansListe(reco, Orphys.OrphyLABDetect.GAMME[1], (byte)FObjetMove, 1);
					FObjetMoveName = "C2";
					break;
				case 32:
					reco = short.Parse(Zone_EA2.Tag.ToString());
					gData.AjouteCapteurDansListe(reco, Orphys.OrphyLABDetect.GAMME[2], (byte)FObjetMove, 2);
					FObjetMoveName = "C3";
					break;
				case 33:
					reco = short.Parse(Zone_EA3.Tag.ToString());
					gData.AjouteCapteurDansListe(reco, Orphys.OrphyLABDetect.GAMME[3], (byte)FObjetMove, 3);
					FObjetMoveName = "C4";
					break;
				}
				// If SignalAxeX equals the index of the curve with this name, the X axis is
				// cleared and its label reset to image 1.
				if (SignalAxeX == ClsVariables.Courbes.IsPresent(FObjetMoveName))
				{
					SignalAxeX = -1;
					gData.AxeX_ALL = SignalAxeX;
					PictAxeX.Text = "";
					PictAxeX.Image = ImageList1.Images[1];
				}
				FObjetMoveName = "";
				// On PictAxeX the new curve becomes the X signal: the label shows its name and
				// SignalAxeX takes the index IsPresent returns for that same name.
				if (gData.EstDansLaZone(PictAxeX))
				{
					SignalAxeX = -1;
					gData.AxeX_ALL = SignalAxeX;
					PictAxeX.Text = "";
					switch (FObjetMoveCalibre)
					{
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
					gData.AxeX_ALL = SignalAxeX;
				}
				RefreshEcran();
			}
			else if (gData.EstDansLaZone(PicturePoub) && FObjetMoveName.Length > 0)
			{
				short index = ClsVariables.Courbes.IsPresent(FObjetMoveName);
				if (index >= 0)
				{
					if (SignalAxeX > index)
					{
						SignalAxeX--;
					}
					else if (SignalAxeX == index)
					{
						SignalAxeX = -1;
					}
					ClsVariables.Courbes.RemoveAt(index);
					gData.AxeX_ALL = SignalAxeX;
				}
				RefreshEcran();
			}
			// Clears the drag state so the next drag starts from -1 and an empty name.
			FObjetMoveCalibre = -1;
			FObjetMoveName = "";
			FObjetMove = -1;
			ListBox1.Visible = false;
		}

		/// <summary>
		/// Closing the form for good stops the link, frees the draw buffer, closes every MDI child
		/// and ends the UI message loop.
		/// </summary>
		private void FirstPage_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (!CLOSE_FOR_ACQUI)
			{
				StopConnexion();
				grafx.Dispose();
				foreach (Form form in MDIGTI2.Default.MdiChildren)
				{
					form.Close();
				}
				Application.ExitThread();
			}
		}

		/// <summary>
		/// One-shot redraw. timer2 is armed by each resize and each form Paint and disarms itself
		/// after drawing, so several paints within one interval cost a single redraw.
		/// </summary>
		private void Timer2Tick(object sender, EventArgs e)
		{
			RefreshEcran();
			timer2.Enabled = false;
		}

		private void FirstPagePaint(object sender, PaintEventArgs e)
		{
			timer2.Enabled = true;
		}

		/// <summary>
		/// Fills the pop-up list for a socket. Plain sockets (codes 2 to 5) get two fixed entries
		/// for the lower and upper input. Sockets with a detected sensor (30 to 33) get one to
		/// three entries built from its CapteurDB15 record. Any other code leaves the list empty.
		/// </summary>
		private void ajouteMenu(byte TypeCapteur)
		{
			ListBox1.Items.Clear();
			if (TypeCapteur == 2)
			{
				ListBox1.Items.Add("Prise C1 : EA0 : 0 - 3.5V");
				ListBox1.Items.Add("Prise C1 : EA4 : 0 - 3.5V");
				return;
			}
			if (TypeCapteur == 3)
			{
				ListBox1.Items.Add("Prise C2 : EA1 : 0 - 3.5V");
				ListBox1.Items.Add("Prise C2 : EA5 : 0 - 3.5V");
				return;
			}
			if (TypeCapteur == 4)
			{
				ListBox1.Items.Add("Prise C3 : EA2 : 0 - 3.5V");
				ListBox1.Items.Add("Prise C3 : EA6 : 0 - 3.5V");
				return;
			}
			if (TypeCapteur == 5)
			{
				ListBox1.Items.Add("Prise C4 : EA3 : 0 - 3.5V");
				ListBox1.Items.Add("Prise C4 : EA7 : 0 - 3.5V");
				return;
			}
			if (TypeCapteur < 30 || TypeCapteur > 33)
			{
				return;
			}
			// ActuDB15 maps codes 30 to 33 to the detected sensor. This branch is reached only
			// when the zone text is not "Prise Cx", and RefreshControles sets other text only when
			// that index is at least 0.
			short capteurIndex = ActuDB15[(int)(TypeCapteur - 30)];
			string item = string.Concat(new object[]
			{
				ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].Nom,
				" (",
				ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].Mini,
				"/",
				ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].Maxi,
				" ",
				ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].Unite1,
				")"
			});
			ListBox1.Items.Add(item);
			// A sensor whose second range is 0/0 gets a single entry. Reco 1085 gets its first
			// range plus a fixed second entry. Any other sensor gets both ranges and a third entry
			// offering both, so the dropped entry index 0, 1 or 2 selects the range.
			if (ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].VMAX2 == 0f && ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].VMIN2 == 0f)
			{
				return;
			}
			if (ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].RECO == 1085)
			{
				ListBox1.Items.Add("RADAR - Mode Temporel");
				return;
			}
			item = string.Concat(new object[]
			{
				ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].Nom,
				" (",
				ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].Mini2,
				"/",
				ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].Maxi2,
				" ",
				ClsVariables.Courbes.CapteurDB15[(int)capteurIndex].Unite2,
				")"
			});
			ListBox1.Items.Add(item);
			item = "Afficher les deux calibres";
			ListBox1.Items.Add(item);
		}

		public void ListBox1_MouseLeave(object sender, EventArgs e)
		{
			ListBox1.Visible = false;
		}

		public void ListBox1_MouseUp(object sender, MouseEventArgs e)
		{
			FdragBoxFromMouseDown = Rectangle.Empty;
		}

		/// <summary>
		/// Records the entry under the pointer as its index plus one. IndexFromPoint gives -1 off
		/// the entries, which stores 0. The handler needs an entry already selected, and
		/// Controls_MouseDown provides that by selecting entry 0.
		/// </summary>
		public void ListBox1_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && ListBox1.Items.Count > 0 && ListBox1.SelectedIndex >= 0)
			{
				FObjetMove = ListBox1.IndexFromPoint(e.X, e.Y) + 1;
				if (FObjetMove - 1 != -1)
				{
					Size dragSize = SystemInformation.DragSize;
					FdragBoxFromMouseDown = new Rectangle(new Point(e.X - (int)((float)dragSize.Width / 2f), e.Y - (int)((float)dragSize.Height / 2f)), dragSize);
					return;
				}
				FdragBoxFromMouseDown = Rectangle.Empty;
			}
		}

		/// <summary>
		/// Starts dragging the recorded entry while the left button is held. Pending messages are
		/// processed first. DoDragDrop returns only after the drop, so FirstPage_DragOver and
		/// FirstPage_DragDrop run inside it. Any exception, such as index -1 when FObjetMove is 0,
		/// is swallowed.
		/// </summary>
		public void ListBox1_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			Application.DoEvents();
			FscreenOffset = SystemInformation.WorkingArea.Location;
			try
			{
				ListBox1.DoDragDrop(ListBox1.Items[FObjetMove - 1], DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Redraws the buffer and copies it onto PictGraphe through a Graphics made from its window
		/// handle. Render errors are swallowed, but grafx must already exist, since the first line
		/// dereferences it.
		/// </summary>
		public void RefreshEcran()
		{
			DrawToBuffer(grafx.Graphics, 0);
			try
			{
				using (Graphics ecran = Graphics.FromHwnd(PictGraphe.Handle))
					grafx.Render(ecran);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws the grid, one vertical axis for each curve not on the X axis with its
		/// current-value tick, and a central arrow. It also places and labels the PictAxeY1 to
		/// PictAxeY8 labels. Values are scaled by the range from gData.CalculCalibreMaxMin.
		/// </summary>
		private void DrawAxes(Graphics g)
		{
			Point[] points = new Point[2];
			int nbCourbes = ClsVariables.Courbes.LenNormal;
			int top = 100;
			int bottomMargin = 10;
			int left = 20;
			int originX;
			// The Y axes sit 20 px apart from x 20, and the grid starts after the last one.
			// Example: 3 curves with an X signal gives originX 60; without one it gives 80.
			if (SignalAxeX >= 0)
			{
				originX = 20 + (nbCourbes - 1) * 20;
			}
			else
			{
				originX = 20 + nbCourbes * 20;
			}
			int rightMargin = 70;
			// Drawing height excludes a 100 px top band, 10 px at the bottom and 12 more px.
			// Example: a 369 px graph gives heightGraph 247 and middleY 223.
			int heightGraph = PictGraphe.Height - 12 - top - bottomMargin;
			int middleY = top + heightGraph / 2;
			int widthGraph = PictGraphe.Width - originX - rightMargin;
			Pen dotPen = new Pen(Color.BlueViolet, 1f);
			dotPen.DashStyle = DashStyle.Dot;
			// Eleven vertical dotted lines at tenths of the width, and nine horizontal ones at
			// eighths of the height (i from 0 to 8).
			for (int i = 0; i <= 10; i++)
			{
				points[0].X = originX + i * widthGraph / 10;
				points[0].Y = top + i * heightGraph / 8;
				g.DrawLine(dotPen, points[0].X, top, points[0].X, heightGraph + top);
				if (i < 9)
				{
					g.DrawLine(dotPen, originX, points[0].Y, widthGraph + originX, points[0].Y);
				}
			}
			Pen pen = new Pen(Color.Chocolate, 1f);
			pen.DashStyle = DashStyle.Solid;
			pen.CustomEndCap = new AdjustableArrowCap(5f, 5f);
			// A solid arrow at the grid's centre; PictAxeY is moved to sit on it.
			int centerX = originX + widthGraph / 2;
			PictAxeY.Left = centerX - PictAxeY.Width / 2 + PictGraphe.Left;
			g.DrawLine(pen, centerX, heightGraph + top + 10, centerX, top - 15);
			// Labels past the number of Y axes are hidden here; the loop below shows again each
			// label it fills.
			int nbAxesY = nbCourbes;
			if (SignalAxeX >= 0)
			{
				nbAxesY--;
			}
			if (nbAxesY < 8)
			{
				PictAxeY8.Visible = false;
			}
			if (nbAxesY < 7)
			{
				PictAxeY7.Visible = false;
			}
			if (nbAxesY < 6)
			{
				PictAxeY6.Visible = false;
			}
			if (nbAxesY < 5)
			{
				PictAxeY5.Visible = false;
			}
			if (nbAxesY < 4)
			{
				PictAxeY4.Visible = false;
			}
			if (nbAxesY < 3)
			{
				PictAxeY3.Visible = false;
			}
			if (nbAxesY < 2)
			{
				PictAxeY2.Visible = false;
			}
			if (nbAxesY < 1)
			{
				PictAxeY1.Visible = false;
			}
			if (nbCourbes > 0)
			{
				for (int j = 0; j <= nbCourbes - 1; j++)
				{
					// Maps a curve to its axis slot by skipping the X signal. With SignalAxeX at 1
					// and four curves, j = 0, 1, 2, 3 map to 0, -1, 1, 2. Slot -1 draws no axis
					// and fills no label.
					int axisIndex = j;
					if (SignalAxeX >= 0)
					{
						if (j > SignalAxeX)
						{
							axisIndex = j - 1;
						}
						else if (SignalAxeX == j)
						{
							axisIndex = -1;
						}
					}
					float mini = 0f;
					float maxi = 0f;
					gData.CalculCalibreMaxMin(j, ref mini, ref maxi);
					pen.Color = ClsVariables.Courbes.Signal[j].Graph.Couleur;
					if (SignalAxeX != j)
					{
						g.DrawLine(pen, left + axisIndex * 20, heightGraph + top + 10, left + axisIndex * 20, top - 15);
						Pen pen2 = new Pen(ClsVariables.Courbes.Signal[j].Graph.Couleur, 1f);
						pen2.DashStyle = DashStyle.Solid;
						for (byte b = 0; b <= 8; b += 1)
						{
							points[0].X = left + axisIndex * 20;
							points[0].Y = top + (int)b * heightGraph / 8;
							g.DrawLine(pen2, points[0].X - 5, points[0].Y, points[0].X + 5, points[0].Y);
						}
						pen2.Dispose();
					}
					switch (axisIndex)
					{
					case 0:
						PictAxeY1.Visible = true;
						PictAxeY1.Text = ClsVariables.Courbes.Signal[j].Info.NomSignal;
						break;
					case 1:
						PictAxeY2.Visible = true;
						PictAxeY2.Text = ClsVariables.Courbes.Signal[j].Info.NomSignal;
						break;
					case 2:
						PictAxeY3.Visible = true;
						PictAxeY3.Text = ClsVariables.Courbes.Signal[j].Info.NomSignal;
						break;
					case 3:
						PictAxeY4.Visible = true;
						PictAxeY4.Text = ClsVariables.Courbes.Signal[j].Info.NomSignal;
						break;
					case 4:
						PictAxeY5.Visible = true;
						PictAxeY5.Text = ClsVariables.Courbes.Signal[j].Info.NomSignal;
						break;
					case 5:
						PictAxeY6.Visible = true;
						PictAxeY6.Text = ClsVariables.Courbes.Signal[j].Info.NomSignal;
						break;
					case 6:
						PictAxeY7.Visible = true;
						PictAxeY7.Text = ClsVariables.Courbes.Signal[j].Info.NomSignal;
						break;
					case 7:
						PictAxeY8.Visible = true;
						PictAxeY8.Text = ClsVariables.Courbes.Signal[j].Info.NomSignal;
						break;
					}
					// The tick sits at (value - mini) * heightGraph / (maxi - mini) above the
					// bottom. When TensionMIN is at least 0, that distance is halved and measured
					// from middleY. Example: range 0 to 5, value 2.5, heightGraph 247 gives 123.5,
					// halved to 61.75 above the middle.
					float offset = ClsVariables.Courbes.Signal[j].MultimetreActu - mini;
					if (SignalAxeX != j)
					{
						float baseY = (float)(heightGraph + top);
						offset = offset * (float)heightGraph / (maxi - mini);
						if (ClsVariables.Courbes.Signal[j].Math.TensionMIN >= 0f)
						{
							offset /= 2f;
							baseY = (float)middleY;
						}
						g.DrawLine(pen, (float)(left + axisIndex * 20 - 5), baseY - offset, (float)(left + axisIndex * 20 + 5), baseY - offset);
					}
					else
					{
						// The X signal is scaled the same way across widthGraph, from originX, or
						// halved from the centre when TensionMIN is at least 0. Its name and image
						// 2 go on PictAxeX.
						offset = offset * (float)widthGraph / (maxi - mini);
						axisIndex = originX;
						if (ClsVariables.Courbes.Signal[j].Math.TensionMIN >= 0f)
						{
							offset /= 2f;
							axisIndex = originX + widthGraph / 2;
						}
						g.DrawLine(pen, (float)axisIndex + offset, (float)(middleY + 5), (float)axisIndex + offset, (float)(middleY - 5));
						PictAxeX.Text = ClsVariables.Courbes.Signal[j].Info.NomSignal;
						PictAxeX.Image = ImageList1.Images[2];
					}
				}
			}
			// Horizontal axis through middleY, from 10 px before the grid to 20 px past it.
			g.DrawLine(pen, originX - 10, middleY, widthGraph + originX + 20, middleY);
			pen.Dispose();
			dotPen.Dispose();
		}

		/// <summary>
		/// Clears the graph area to white and draws the axes. When gData.m_Signal2 is in 0 to 999,
		/// it adds a rotated watermark. Errors are swallowed, and RUN_DRAW is cleared afterwards
		/// either way.
		/// </summary>
		private void DrawToBuffer(Graphics g, int ZoomFactor)
		{
			if (RUN_DRAW)
			{
				return;
			}
			RUN_DRAW = true;
			try
			{
				g.FillRectangle(Brushes.White, 0, 0, PictGraphe.Width, PictGraphe.Height);
				DrawAxes(g);
				if (gData.m_Signal2 >= 0 && gData.m_Signal2 < 1000)
				{
					Font font = new Font("Arial", 40f);
					float textWidth = g.MeasureString("DEMONSTRATION", font).Width;
					// The angle is the graph diagonal in degrees, and rotating by minus that angle
					// about the centre lays the text along the diagonal. Example: 550 x 369 gives
					// about 33.9 degrees. The text starts at minus half its width so it is
					// centred, and ResetTransform undoes the transform before the next draw.
					float angle = (float)(Math.Atan2((double)PictGraphe.Height, (double)PictGraphe.Width) * 180.0 / 3.1415926535897931);
					g.TranslateTransform((float)(PictGraphe.Width / 2), (float)(PictGraphe.Height / 2), MatrixOrder.Append);
					g.RotateTransform(-angle);
					g.DrawString("DEMONSTRATION", font, new SolidBrush(Color.Gray), -textWidth / 2f, 0f);
					g.ResetTransform();
					font.Dispose();
				}
			}
			catch
			{
			}
			RUN_DRAW = false;
		}

		/// <summary>
		/// Records which control started a press. Icons and axis labels get their drag code; a
		/// socket zone gets code 0 and a menu code, 2 to 5 while it reads "Prise Cx" and 30 to 33
		/// when it shows a detected sensor. Codes below 200 open the pop-up list; the others
		/// prepare a direct drag.
		/// </summary>
		private void Controls_MouseDown(object sender, MouseEventArgs e)
		{
			// Converts the cursor to form coordinates by subtracting the screen position of the
			// form's client origin.
			Point position = Cursor.Position;
			Point origin = new Point(0, 0);
			origin = PointToScreen(origin);
			position.X -= origin.X;
			position.Y -= origin.Y;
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
				FObjetMove = 231;
				FObjetMoveName = (sender as Label).Text;
			}
			else if (sender == PictAxeY2)
			{
				FObjetMove = 232;
				FObjetMoveName = (sender as Label).Text;
			}
			else if (sender == PictAxeY3)
			{
				FObjetMove = 233;
				FObjetMoveName = (sender as Label).Text;
			}
			else if (sender == PictAxeY4)
			{
				FObjetMove = 234;
				FObjetMoveName = (sender as Label).Text;
			}
			else if (sender == PictAxeY5)
			{
				FObjetMove = 235;
				FObjetMoveName = (sender as Label).Text;
			}
			else if (sender == PictAxeY6)
			{
				FObjetMove = 236;
				FObjetMoveName = (sender as Label).Text;
			}
			else if (sender == PictAxeY7)
			{
				FObjetMove = 237;
				FObjetMoveName = (sender as Label).Text;
			}
			else if (sender == PictAxeY8)
			{
				FObjetMove = 238;
				FObjetMoveName = (sender as Label).Text;
			}
			else if (sender == Zone_EA0)
			{
				if ((sender as Label).Text == "Prise C1")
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
				if ((sender as Label).Text == "Prise C2")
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
				if ((sender as Label).Text == "Prise C3")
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
				if ((sender as Label).Text == "Prise C4")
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
			// The list opens 10 px up and to the left of the cursor so the pointer is over it,
			// with 16 px of height per entry. Entry 0 is preselected, and FObjetMove becomes 1 to
			// match it.
			if (FObjetMove < 200)
			{
				ajouteMenu((byte)FObjetMoveCalibre);
				ListBox1.Left = position.X - 10;
				ListBox1.Top = position.Y - 10;
				ListBox1.Height = ListBox1.Items.Count * 16;
				ListBox1.Visible = true;
				if (ListBox1.Visible && ListBox1.Items.Count > 0)
				{
					ListBox1.SelectedIndex = 0;
					FObjetMove = 1;
					return;
				}
			}
			else
			{
				Size dragSize = SystemInformation.DragSize;
				FdragBoxFromMouseDown = new Rectangle(new Point(e.X - (int)((float)dragSize.Width / 2f), e.Y - (int)((float)dragSize.Height / 2f)), dragSize);
			}
		}

		/// <summary>
		/// Starts a drag from an icon, axis label or zone while the left button is down. The
		/// payload is the control's handle, which FirstPage_DragDrop does not read; it works only
		/// from the FObjetMove state.
		/// </summary>
		public void PictTures_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && sender is Control)
			{
				(sender as Control).DoDragDrop((sender as Control).Handle, DragDropEffects.All);
				return;
			}
		}

		/// <summary>
		/// Keeps NbreVUES equal to the number of checked boxes. Checking a fifth box unchecks it
		/// again and undoes the count, and the count never drops below 0.
		/// </summary>
		private void CheckVues_Click(object sender, EventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			if (checkBox.Checked)
			{
				NbreVUES += 1;
			}
			else
			{
				NbreVUES -= 1;
			}
			if (NbreVUES > 4)
			{
				checkBox.Checked = false;
				NbreVUES -= 1;
			}
			if (NbreVUES < 0)
			{
				NbreVUES = 0;
			}
		}

		private void BTVues_MouseDown(object sender, MouseEventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			if (e.Button == MouseButtons.Left)
			{
				// The separator is shown when the control's Tag is above 0. RefreshControles sets
				// a BTVue Tag to 1 for a sensor curve with CalibraADJUST above 0.
				if (byte.Parse(pictureBox.Tag.ToString()) > 0)
				{
					ToolStripMenuItemBarre2.Visible = true;
				}
				else
				{
					ToolStripMenuItemBarre2.Visible = false;
				}
				Point position = Cursor.Position;
				if (pictureBox == BTVue1)
				{
					mnuButton = 0;
				}
				else if (pictureBox == BTVue2)
				{
					mnuButton = 1;
				}
				else if (pictureBox == BTVue3)
				{
					mnuButton = 2;
				}
				else if (pictureBox == BTVue4)
				{
					mnuButton = 3;
				}
				else if (pictureBox == BTVue5)
				{
					mnuButton = 4;
				}
				else if (pictureBox == BTVue6)
				{
					mnuButton = 5;
				}
				else if (pictureBox == BTVue7)
				{
					mnuButton = 6;
				}
				else if (pictureBox == BTVue8)
				{
					mnuButton = 7;
				}
				ContextMenu1.Show(position.X, position.Y);
			}
		}

		/// <summary>
		/// Right-clicking a meter opens the same menu as its mode button. A Vu control's Tag holds
		/// its designer index "0" to "7", so the separator shows for every meter except Vu1.
		/// </summary>
		private void Vu1_MouseDown(object sender, MouseEventArgs e)
		{
			nvu vu = (nvu)sender;
			if (e.Button == MouseButtons.Right)
			{
				if (byte.Parse(((Control)vu).Tag.ToString()) > 0)
				{
					ToolStripMenuItemBarre2.Visible = true;
				}
				else
				{
					ToolStripMenuItemBarre2.Visible = false;
				}
				Point position = Cursor.Position;
				if (vu == Vu1)
				{
					mnuButton = 0;
				}
				else if (vu == Vu2)
				{
					mnuButton = 1;
				}
				else if (vu == Vu3)
				{
					mnuButton = 2;
				}
				else if (vu == Vu4)
				{
					mnuButton = 3;
				}
				else if (vu == Vu5)
				{
					mnuButton = 4;
				}
				else if (vu == Vu6)
				{
					mnuButton = 5;
				}
				else if (vu == Vu7)
				{
					mnuButton = 6;
				}
				else if (vu == Vu8)
				{
					mnuButton = 7;
				}
				ContextMenu1.Show(position.X, position.Y);
			}
		}

		/// <summary>
		/// "Mode Graphique": sets the chosen meter to Free180 and saves false in its
		/// gData.FirstPageTypeVues slot. mnuButton -1 does nothing.
		/// </summary>
		private void ToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			switch (mnuButton)
			{
			case 0:
				Vu1._type_VU = nvu.typeVU.Free180;
				gData.FirstPageTypeVues[0] = false;
				return;
			case 1:
				Vu2._type_VU = nvu.typeVU.Free180;
				gData.FirstPageTypeVues[1] = false;
				return;
			case 2:
				Vu3._type_VU = nvu.typeVU.Free180;
				gData.FirstPageTypeVues[2] = false;
				return;
			case 3:
				Vu4._type_VU = nvu.typeVU.Free180;
				gData.FirstPageTypeVues[3] = false;
				return;
			case 4:
				Vu5._type_VU = nvu.typeVU.Free180;
				gData.FirstPageTypeVues[4] = false;
				return;
			case 5:
				Vu6._type_VU = nvu.typeVU.Free180;
				gData.FirstPageTypeVues[5] = false;
				return;
			case 6:
				Vu7._type_VU = nvu.typeVU.Free180;
				gData.FirstPageTypeVues[6] = false;
				return;
			case 7:
				Vu8._type_VU = nvu.typeVU.Free180;
				gData.FirstPageTypeVues[7] = false;
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// "Mode Numérique": sets the chosen meter to Numeric and saves true in its slot.
		/// </summary>
		private void ToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			switch (mnuButton)
			{
			case 0:
				Vu1._type_VU = nvu.typeVU.Numeric;
				gData.FirstPageTypeVues[0] = true;
				return;
			case 1:
				Vu2._type_VU = nvu.typeVU.Numeric;
				gData.FirstPageTypeVues[1] = true;
				return;
			case 2:
				Vu3._type_VU = nvu.typeVU.Numeric;
				gData.FirstPageTypeVues[2] = true;
				return;
			case 3:
				Vu4._type_VU = nvu.typeVU.Numeric;
				gData.FirstPageTypeVues[3] = true;
				return;
			case 4:
				Vu5._type_VU = nvu.typeVU.Numeric;
				gData.FirstPageTypeVues[4] = true;
				return;
			case 5:
				Vu6._type_VU = nvu.typeVU.Numeric;
				gData.FirstPageTypeVues[5] = true;
				return;
			case 6:
				Vu7._type_VU = nvu.typeVU.Numeric;
				gData.FirstPageTypeVues[6] = true;
				return;
			case 7:
				Vu8._type_VU = nvu.typeVU.Numeric;
				gData.FirstPageTypeVues[7] = true;
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Copies the selected signal's code, reco, resolution and adjustment values into the
		/// calibration dialog. The link is stopped and polling halted while the modal dialog is
		/// open. Connexion then reopens the link and turns polling back on if it succeeds.
		/// </summary>
		private void CalibrageToolStripMenuItemClick(object sender, EventArgs e)
		{
			FrmCalibrage frmCalibrage = new FrmCalibrage();
			frmCalibrage.numCALIBRE = ClsVariables.Courbes.Signal[(int)mnuButton].Numserie;
			frmCalibrage.numDB15 = ClsVariables.Courbes.Signal[(int)mnuButton].Info.RECO;
			frmCalibrage.numRECO = ClsVariables.Courbes.Signal[(int)mnuButton].Info.RECO;
			frmCalibrage.numRESOLUTION = ClsVariables.Courbes.Signal[(int)mnuButton].Math.RESOL;
			frmCalibrage.numADJUST1 = ClsVariables.Courbes.Signal[(int)mnuButton].Math.CalibraPOTAR1;
			frmCalibrage.numADJUST2 = ClsVariables.Courbes.Signal[(int)mnuButton].Math.CalibraPOTAR2;
			StopConnexion();
			timer1.Enabled = false;
			frmCalibrage.ShowDialog();
			Connexion();
		}

		/// <summary>
		/// Shows the enlarged meters. It hides every VuMulti control, lets MAJEcranMultimetre fill
		/// TmpVue and count the selected meters, copies each slot onto the VuMulti whose Tag names
		/// it, and tiles the visible ones. It returns early when nothing is selected.
		/// </summary>
		public void AjusteEcransMultimetre()
		{
			Panel1.Visible = true;
			foreach (Control control in Panel1.Controls)
			{
				if (control is nvu)
				{
					control.Visible = false;
				}
			}
			short count = MAJEcranMultimetre();
			if (count <= 0)
			{
				return;
			}
			foreach (Control control2 in Panel1.Controls)
			{
				if (control2 is nvu)
				{
					int index = int.Parse(control2.Tag.ToString());
					nvu vu = (nvu)control2;
					vu._position = TmpVue[index]._position;
					vu._Nom_Signal = TmpVue[index]._Nom_Signal;
					vu._free_txtmin = TmpVue[index]._free_txtmin.ToString();
					vu._free_txtmax = TmpVue[index]._free_txtmax.ToString();
					vu._free_valString = TmpVue[index]._free_valString;
					vu._type_VU = (nvu.typeVU)TmpVue[index]._Type;
					control2.Visible = TmpVue[index].Visible;
					vu._free_unite = TmpVue[index]._free_unite;
				}
			}
			// Tiles inside a 40 px top band and margins of 9 px. One meter fills the area; two
			// stack in halves; three stack in thirds; four form a 2 x 2 grid. Example: form height
			// 729 gives height 649, so three meters are 216 px tall at tops 40, 256 and 472.
			int top = 40;
			int left = 9;
			int height = Height - 40 - top;
			int width = Width - 27;
			VuMulti1.Height = height;
			VuMulti1.Width = width;
			VuMulti1.Left = left;
			VuMulti1.Top = top;
			switch (count)
			{
			case 2:
				VuMulti1.Height = height / 2;
				VuMulti2.Height = height / 2;
				VuMulti2.Width = width;
				VuMulti2.Left = left;
				VuMulti2.Top = VuMulti1.Top + VuMulti1.Height;
				return;
			case 3:
				VuMulti1.Height = height / 3;
				VuMulti2.Height = height / 3;
				VuMulti3.Height = height / 3;
				VuMulti2.Width = width;
				VuMulti3.Width = width;
				VuMulti2.Left = left;
				VuMulti3.Left = left;
				VuMulti2.Top = VuMulti1.Top + VuMulti1.Height;
				VuMulti3.Top = VuMulti2.Top + VuMulti2.Height;
				return;
			case 4:
				VuMulti1.Height = height / 2;
				VuMulti2.Height = height / 2;
				VuMulti3.Height = height / 2;
				VuMulti4.Height = height / 2;
				VuMulti1.Width = width / 2;
				VuMulti2.Width = width / 2;
				VuMulti3.Width = width / 2;
				VuMulti4.Width = width / 2;
				VuMulti2.Left = VuMulti1.Left + VuMulti1.Width;
				VuMulti3.Left = left;
				VuMulti4.Left = VuMulti3.Left + VuMulti3.Width;
				VuMulti2.Top = top;
				VuMulti3.Top = VuMulti1.Top + VuMulti1.Height;
				VuMulti4.Top = VuMulti2.Top + VuMulti2.Height;
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Copies each checked, visible meter into TmpVue and returns how many there were, or 0 if
		/// pushing them to Panel1 fails. Slots are cleared first, so a VuMulti whose slot is not
		/// refilled is hidden.
		/// </summary>
		private short MAJEcranMultimetre()
		{
			short count = 0;
			nvu source = new nvu();
			for (byte b = 0; b <= 11; b += 1)
			{
				TmpVue[(int)b].Visible = false;
			}
			for (byte b = 0; b <= 11; b += 1)
			{
				switch (b)
				{
				case 0:
					if (CheckVue1.Visible && CheckVue1.Checked)
					{
						count += 1;
						source = Vu1;
					}
					break;
				case 1:
					if (CheckVue2.Visible && CheckVue2.Checked)
					{
						count += 1;
						source = Vu2;
					}
					break;
				case 2:
					if (CheckVue3.Visible && CheckVue3.Checked)
					{
						count += 1;
						source = Vu3;
					}
					break;
				case 3:
					if (CheckVue4.Visible && CheckVue4.Checked)
					{
						count += 1;
						source = Vu4;
					}
					break;
				case 4:
					if (CheckVue5.Visible && CheckVue5.Checked)
					{
						count += 1;
						source = Vu5;
					}
					break;
				case 5:
					if (CheckVue6.Visible && CheckVue6.Checked)
					{
						count += 1;
						source = Vu6;
					}
					break;
				case 6:
					if (CheckVue7.Visible && CheckVue7.Checked)
					{
						count += 1;
						source = Vu7;
					}
					break;
				case 7:
					if (CheckVue8.Visible && CheckVue8.Checked)
					{
						count += 1;
						source = Vu8;
					}
					break;
				}
				// The count is raised before the write, so the first selected meter fills slot 1.
				// Passes that select nothing rewrite the current slot from the same source. A min
				// or max text that float.Parse rejects skips the rest of that slot's copy.
				try
				{
					TmpVue[(int)count]._position = source._position;
					TmpVue[(int)count]._Nom_Signal = source._Nom_Signal;
					TmpVue[(int)count]._free_txtmin = float.Parse(source._free_txtmin);
					TmpVue[(int)count]._free_txtmax = float.Parse(source._free_txtmax);
					TmpVue[(int)count]._free_valString = source._free_valString;
					TmpVue[(int)count]._Type = (byte)source._type_VU;
					TmpVue[(int)count]._free_unite = source._free_unite;
					TmpVue[(int)count].Visible = true;
				}
				catch
				{
				}
			}
			// Pushes the slots onto the Panel1 meters through their Tag.
			try
			{
				if (count > 0)
				{
					foreach (Control control in Panel1.Controls)
					{
						if (control is nvu)
						{
							int index = int.Parse(control.Tag.ToString());
							nvu vu = (nvu)control;
							vu._position = TmpVue[index]._position;
							vu._Nom_Signal = TmpVue[index]._Nom_Signal;
							vu._free_txtmin = TmpVue[index]._free_txtmin.ToString();
							vu._free_txtmax = TmpVue[index]._free_txtmax.ToString();
							vu._free_valString = TmpVue[index]._free_valString;
							vu._type_VU = (nvu.typeVU)TmpVue[index]._Type;
							control.Visible = TmpVue[index].Visible;
						}
					}
				}
			}
			catch
			{
				count = 0;
			}
			return count;
		}

		/// <summary>
		/// Opens the enlarged panel only when at least one meter is checked.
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

		private void Button1_Click(object sender, EventArgs e)
		{
			MODE_MULTI = false;
			Panel1.Visible = false;
		}

		/// <summary>
		/// Worker loop run on GTIThread. While ModeMultimetre1 succeeds it keeps looping. When it
		/// fails, the buffer is flushed and the connection retried twice, and a second failure or
		/// any exception sets FINI_PROCESS and ends the loop.
		/// </summary>
		public void ThreadFirstGTI2()
		{
			FINI_PROCESS = false;
			while (!FINI_PROCESS)
			{
				try
				{
					if (!Orphys.ModeMultimetre1())
					{
						Orphys.VideBuffer();
						if (Orphys.Connexion(true) <= 0L)
						{
							Orphys.VideBuffer();
							if (Orphys.Connexion(true) <= 0L)
							{
								FINI_PROCESS = true;
							}
						}
					}
				}
				catch
				{
					FINI_PROCESS = true;
				}
			}
			FINI_PROCESS = true;
		}

		/// <summary>
		/// If the interface answers, it is initialised, acquisition is stopped, the buffer flushed
		/// and binary mode set. The current socket sensors are recorded, timer1 polling starts and
		/// the worker thread is launched after 100 ms. Any failure or exception leaves the "NON
		/// CONNECTE" layout with the connect button enabled.
		/// </summary>
		private void Connexion()
		{
			try
			{
				string debugInfo = "";
				BT_CONNECTION.Enabled = false;
				if (Orphys.IsConnected(ref debugInfo, true))
				{
					Orphys.InitInterface();
					Orphys.ProtStopAcqui();
					Orphys.VideBuffer();
					BT_CONNECTION.Visible = false;
					Label1.Visible = false;
					Label1.Text = "ORPHY\r\nCONNECTE\r\n" + debugInfo;
					Orphys.ProtModeBinaire(true);
					GTIThread = new Thread(ThreadFirstGTI2);
					BT_CONNECTION.Enabled = false;
					// OldDB15 starts equal to ActuDB15, so the first RefreshControles sees no
					// sensor change and keeps the existing curves.
					for (byte b = 0; b < 4; b += 1)
					{
						ActuDB15[(int)b] = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[(int)b], Orphys.OrphyLABDetect.GAMME[(int)b]);
						OldDB15[(int)b] = ActuDB15[(int)b];
					}
					FINI_PROCESS = false;
					timer1.Enabled = true;
					GroupBox1.Visible = true;
					Thread.Sleep(100);
					GTIThread.Start();
					return;
				}
			}
			catch
			{
			}
			BT_CONNECTION.Visible = true;
			GroupBox1.Visible = false;
			Label1.Text = "ORPHY\r\nNON\r\nCONNECTE";
			Label1.Visible = true;
			FINI_PROCESS = true;
			BT_CONNECTION.Enabled = true;
		}

		/// <summary>
		/// Sets the stop flag, gives the worker 500 ms to leave its loop and aborts it if still
		/// alive, then flushes the buffer and stops acquisition. Exceptions from the thread step,
		/// including GTIThread being null before any successful connection, are swallowed.
		/// </summary>
		private void StopConnexion()
		{
			FINI_PROCESS = true;
			gData.WaitTime(500);
			try
			{
				if (GTIThread.IsAlive)
				{
					GTIThread.Abort();
				}
			}
			catch
			{
			}
			gData.WaitTime(10);
			Orphys.VideBuffer();
			Orphys.StopAcqui();
		}

		/// <summary>
		/// Called by timer1 each tick. It updates the four socket zones, drops curves whose socket
		/// changed sensor, computes each curve's value from the raw readings, feeds the meters and
		/// redraws. When the enlarged panel is open, it is refreshed as well.
		/// </summary>
		private void RefreshControles()
		{
			float valeur = 0f;
			int j = 0;
			Label1.Visible = false;
			if (DEBUG_TEST)
			{
				Orphys.MultiGTI2[13] = 14f;
			}
			// When a sensor is detected and sensor recognition is on, the zone shows its name and
			// keeps its reco in Tag.
			short index = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[0], Orphys.OrphyLABDetect.GAMME[0]);
			ActuDB15[0] = index;
			if (index >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				Zone_EA0.Visible = true;
				Zone_EA0.Text = ClsVariables.Courbes.CapteurDB15[(int)index].Nom;
				Zone_EA0.Tag = ClsVariables.Courbes.CapteurDB15[(int)index].RECO;
				if (ClsVariables.Courbes.CapteurDB15[(int)index].RECO == 1085)
				{
					Zone_EA0.Text += " -> utiliser seul";
				}
				if (ClsVariables.Courbes.CapteurDB15[(int)index].Front == 2)
				{
					Zone_EA0.Text += " -> utiliser seule";
				}
				j = 0;
				while (j < ClsVariables.Courbes.LenNormal)
				{
					// The zone turns YellowGreen when a curve from this socket (code 232, 236 or
					// 248 for C1) has the same reco, and Gainsboro otherwise.
					if ((ClsVariables.Courbes.Signal[j].Numserie == 232 || ClsVariables.Courbes.Signal[j].Numserie == 236 || ClsVariables.Courbes.Signal[j].Numserie == 248) && ClsVariables.Courbes.Signal[j].Info.RECO == ClsVariables.Courbes.CapteurDB15[(int)index].RECO)
					{
						Zone_EA0.BackColor = Color.YellowGreen;
						break;
					}
					j++;
				}
				if (j >= ClsVariables.Courbes.LenNormal)
				{
					Zone_EA0.BackColor = Color.Gainsboro;
				}
			}
			else
			{
				// Otherwise the zone is the plain socket "Prise C1", visible only when recognition
				// is off. Tag 0 marks the plain case, and it turns YellowGreen when an EA0 curve
				// exists.
				Zone_EA0.Visible = (gData._Config_Logiciel._Config_Reco <= 0);
				Zone_EA0.Text = "Prise C1";
				Zone_EA0.Tag = 0;
				Zone_EA0.BackColor = ((ClsVariables.Courbes.IsPresent("EA0") >= 0) ? Color.YellowGreen : Color.Silver);
			}
			short index2 = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[1], Orphys.OrphyLABDetect.GAMME[1]);
			ActuDB15[1] = index2;
			if (index2 >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				Zone_EA1.Visible = true;
				Zone_EA1.Text = ClsVariables.Courbes.CapteurDB15[(int)index2].Nom;
				Zone_EA1.Tag = ClsVariables.Courbes.CapteurDB15[(int)index2].RECO;
				if (ClsVariables.Courbes.CapteurDB15[(int)index2].RECO == 1085 && ClsVariables.Courbes.CapteurDB15[(int)index2].GAMME == 0)
				{
					Zone_EA1.Text += " -> incompatible";
				}
				if (ClsVariables.Courbes.CapteurDB15[(int)index2].Front == 2)
				{
					Zone_EA1.Text += " -> utiliser seule";
				}
				j = 0;
				while (j < ClsVariables.Courbes.LenNormal)
				{
					if ((ClsVariables.Courbes.Signal[j].Numserie == 233 || ClsVariables.Courbes.Signal[j].Numserie == 237 || ClsVariables.Courbes.Signal[j].Numserie == 249) && ClsVariables.Courbes.Signal[j].Info.RECO == ClsVariables.Courbes.CapteurDB15[(int)index2].RECO)
					{
						Zone_EA1.BackColor = Color.YellowGreen;
						break;
					}
					j++;
				}
				if (j >= ClsVariables.Courbes.LenNormal)
				{
					Zone_EA1.BackColor = Color.Gainsboro;
				}
			}
			else
			{
				Zone_EA1.Visible = (gData._Config_Logiciel._Config_Reco <= 0);
				Zone_EA1.Text = "Prise C2";
				Zone_EA1.Tag = 0;
				Zone_EA1.BackColor = ((ClsVariables.Courbes.IsPresent("EA1") >= 0) ? Color.YellowGreen : Color.Silver);
			}
			short index3 = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[2], Orphys.OrphyLABDetect.GAMME[2]);
			ActuDB15[2] = index3;
			if (index3 >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				Zone_EA2.Visible = true;
				Zone_EA2.Text = ClsVariables.Courbes.CapteurDB15[(int)index3].Nom;
				Zone_EA2.Tag = ClsVariables.Courbes.CapteurDB15[(int)index3].RECO;
				if (ClsVariables.Courbes.CapteurDB15[(int)index3].RECO == 1085 && ClsVariables.Courbes.CapteurDB15[(int)index3].GAMME == 0)
				{
					Zone_EA2.Text += " -> incompatible";
				}
				if (ClsVariables.Courbes.CapteurDB15[(int)index3].Front == 2)
				{
					Zone_EA2.Text += " -> utiliser seule";
				}
				j = 0;
				while (j < ClsVariables.Courbes.LenNormal)
				{
					if ((ClsVariables.Courbes.Signal[j].Numserie == 234 || ClsVariables.Courbes.Signal[j].Numserie == 238 || ClsVariables.Courbes.Signal[j].Numserie == 250) && ClsVariables.Courbes.Signal[j].Info.RECO == ClsVariables.Courbes.CapteurDB15[(int)index3].RECO)
					{
						Zone_EA2.BackColor = Color.YellowGreen;
						break;
					}
					j++;
				}
				if (j >= ClsVariables.Courbes.LenNormal)
				{
					Zone_EA2.BackColor = Color.Gainsboro;
				}
			}
			else
			{
				Zone_EA2.Visible = (gData._Config_Logiciel._Config_Reco <= 0);
				Zone_EA2.Text = "Prise C3";
				Zone_EA2.Tag = 0;
				Zone_EA2.BackColor = ((ClsVariables.Courbes.IsPresent("EA2") >= 0) ? Color.YellowGreen : Color.Silver);
			}
			short index4 = gData.ChercheIndexCapteur(Orphys.OrphyLABDetect.RECO[3], Orphys.OrphyLABDetect.GAMME[3]);
			ActuDB15[3] = index4;
			if (index4 >= 0 && gData._Config_Logiciel._Config_Reco > 0)
			{
				Zone_EA3.Visible = true;
				Zone_EA3.Text = ClsVariables.Courbes.CapteurDB15[(int)index4].Nom;
				Zone_EA3.Tag = ClsVariables.Courbes.CapteurDB15[(int)index4].RECO;
				if (ClsVariables.Courbes.CapteurDB15[(int)index4].RECO == 1085 && ClsVariables.Courbes.CapteurDB15[(int)index4].GAMME == 0)
				{
					Zone_EA3.Text += " -> incompatible";
				}
				if (ClsVariables.Courbes.CapteurDB15[(int)index4].Front == 2)
				{
					Zone_EA3.Text += " -> utiliser seule";
				}
				j = 0;
				while (j < ClsVariables.Courbes.LenNormal)
				{
					if ((ClsVariables.Courbes.Signal[j].Numserie == 235 || ClsVariables.Courbes.Signal[j].Numserie == 239 || ClsVariables.Courbes.Signal[j].Numserie == 251) && ClsVariables.Courbes.Signal[j].Info.RECO == ClsVariables.Courbes.CapteurDB15[(int)index4].RECO)
					{
						Zone_EA3.BackColor = Color.YellowGreen;
						break;
					}
					j++;
				}
				if (j >= ClsVariables.Courbes.LenNormal)
				{
					Zone_EA3.BackColor = Color.Gainsboro;
				}
			}
			else
			{
				Zone_EA3.Visible = (gData._Config_Logiciel._Config_Reco <= 0);
				Zone_EA3.Text = "Prise C4";
				Zone_EA3.Tag = 0;
				Zone_EA3.BackColor = ((ClsVariables.Courbes.IsPresent("EA3") >= 0) ? Color.YellowGreen : Color.Silver);
			}
			// The title shows the current time and Orphys.DEBUG_STR.
			Text = DateTime.Now.ToString() + " : " + Orphys.DEBUG_STR;
			_ = ClsVariables.Courbes.LenNormal;
			// When a socket's detected sensor differs from the one last handled, its curves are
			// removed. For socket b these are EAb, EA(b+4) and C(b+1). Each pass removes at most
			// one of them, with the usual SignalAxeX shift, and four passes are made.
			if (gData._Config_Logiciel._Config_Reco > 0)
			{
				for (byte b = 0; b <= 3; b += 1)
				{
					string name = "EA" + b.ToString();
					string name2 = "EA" + (4 + b).ToString();
					string name3 = "C" + (b + 1).ToString();
					if (ActuDB15[(int)b] != OldDB15[(int)b])
					{
						for (int i = 0; i < 4; i++)
						{
							index = ClsVariables.Courbes.IsPresent(name);
							index2 = ClsVariables.Courbes.IsPresent(name2);
							index3 = ClsVariables.Courbes.IsPresent(name3);
							if (index >= 0)
							{
								if (SignalAxeX > index)
								{
									SignalAxeX -= 1;
								}
								else if (SignalAxeX == index)
								{
									SignalAxeX = -1;
									PictAxeX.Text = "";
								}
								ClsVariables.Courbes.RemoveAt(index);
							}
							else if (index2 >= 0)
							{
								if (SignalAxeX > index2)
								{
									SignalAxeX -= 1;
								}
								else if (SignalAxeX == index2)
								{
									SignalAxeX = -1;
									PictAxeX.Text = "";
								}
								ClsVariables.Courbes.RemoveAt(index2);
							}
							else if (index3 >= 0)
							{
								if (SignalAxeX > index3)
								{
									SignalAxeX -= 1;
								}
								else if (SignalAxeX == index3)
								{
									SignalAxeX = -1;
									PictAxeX.Text = "";
								}
								ClsVariables.Courbes.RemoveAt(index3);
							}
							gData.AxeX_ALL = SignalAxeX;
							OldDB15[(int)b] = ActuDB15[(int)b];
						}
					}
				}
			}
			// Meter rows beyond the number of curves are hidden; the loop below shows each row it
			// fills.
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
			if (ClsVariables.Courbes.LenNormal > 0)
			{
				for (byte b = 0; b < ClsVariables.Courbes.LenNormal; b += 1)
				{
					nvu vu = new nvu();
					PictureBox pictureBoxBT = new PictureBox();
					int brut = 0;
					float maxi = 0f;
					float mini = 0f;
					gData.CalculCalibreMaxMin((int)b, ref mini, ref maxi);
					// Raw reading by curve code: 232 to 239 read ADC[0] to ADC[7], and 248 to 251
					// read FRONT[0] to FRONT[3].
					switch (ClsVariables.Courbes.Signal[(int)b].Numserie)
					{
					case 232:
						brut = Orphys.OrphyLABDetect.ADC[0];
						break;
					case 233:
						brut = Orphys.OrphyLABDetect.ADC[1];
						break;
					case 234:
						brut = Orphys.OrphyLABDetect.ADC[2];
						break;
					case 235:
						brut = Orphys.OrphyLABDetect.ADC[3];
						break;
					case 236:
						brut = Orphys.OrphyLABDetect.ADC[4];
						break;
					case 237:
						brut = Orphys.OrphyLABDetect.ADC[5];
						break;
					case 238:
						brut = Orphys.OrphyLABDetect.ADC[6];
						break;
					case 239:
						brut = Orphys.OrphyLABDetect.ADC[7];
						break;
					case 248:
						brut = Orphys.OrphyLABDetect.FRONT[0];
						break;
					case 249:
						brut = Orphys.OrphyLABDetect.FRONT[1];
						break;
					case 250:
						brut = Orphys.OrphyLABDetect.FRONT[2];
						break;
					case 251:
						brut = Orphys.OrphyLABDetect.FRONT[3];
						break;
					}
					// Value rule: a curve with RADAR above 0 uses the formula below. Front 0 or
					// less, or Front 60 on range 0, goes through gData.TensionCalcul2. Front 60 on
					// range 1 keeps the raw count. Any other curve divides the raw count by Front.
					if (ClsVariables.Courbes.Signal[(int)b].Info.RADAR > 0)
					{
						// Example: raw 1000 gives (25000 + 320) / 1e6 = 0.02532, times 340.29 is
						// about 8.616, halved to about 4.308.
						valeur = (float)brut * 25f + 320f;
						valeur /= 1E+06f;
						valeur *= 340.29f;
						valeur /= 2f;
					}
					else if (ClsVariables.Courbes.Signal[(int)b].Info.Front <= 0)
					{
						valeur = gData.TensionCalcul2(brut, ClsVariables.Courbes.Signal[(int)b], false, true);
					}
					else if (ClsVariables.Courbes.Signal[(int)b].Info.Front == 60 && ClsVariables.Courbes.Signal[(int)b].Info.Calibre == 0)
					{
						valeur = gData.TensionCalcul2(brut, ClsVariables.Courbes.Signal[(int)b], false, true);
					}
					else if (ClsVariables.Courbes.Signal[(int)b].Info.Front == 60 && ClsVariables.Courbes.Signal[(int)b].Info.Calibre == 1)
					{
						valeur = (float)brut;
					}
					else
					{
						valeur = brut / ClsVariables.Courbes.Signal[(int)b].Info.Front;
					}
					// The element is read, changed and written back, so MultimetreActu reaches the
					// stored entry, which DrawAxes reads for its ticks.
					ClBD._AFFICHE_SIGNAL_N value = ClsVariables.Courbes.Signal[(int)b];
					value.MultimetreActu = valeur;
					ClsVariables.Courbes.Signal[(int)b] = value;
					// The raw variable is reused for the needle position as a percent of the
					// range. Example: range 0 to 5 with value 1.25 gives 25.
					brut = (int)((valeur - mini) * 100f / (maxi - mini));
					switch (b)
					{
					case 0:
						vu = Vu1;
						pictureBoxBT = BTVue1;
						break;
					case 1:
						vu = Vu2;
						pictureBoxBT = BTVue2;
						break;
					case 2:
						vu = Vu3;
						pictureBoxBT = BTVue3;
						break;
					case 3:
						vu = Vu4;
						pictureBoxBT = BTVue4;
						break;
					case 4:
						vu = Vu5;
						pictureBoxBT = BTVue5;
						break;
					case 5:
						vu = Vu6;
						pictureBoxBT = BTVue6;
						break;
					case 6:
						vu = Vu7;
						pictureBoxBT = BTVue7;
						break;
					case 7:
						vu = Vu8;
						pictureBoxBT = BTVue8;
						break;
					}
					// The mode button's Tag becomes 1 for a sensor curve with CalibraADJUST above
					// 0, which shows the menu separator in BTVues_MouseDown.
					pictureBoxBT.Tag = 0;
					if (ClsVariables.Courbes.Signal[(int)b].IsDB15 && ClsVariables.Courbes.Signal[(int)b].Math.CalibraADJUST > 0)
					{
						pictureBoxBT.Tag = 1;
					}
					vu._position = brut;
					vu._Nom_Signal = ClsVariables.Courbes.Signal[(int)b].Info.NomSignal;
					vu._free_txtmin = mini.ToString();
					vu._free_txtmax = maxi.ToString();
					// The unit follows the curve's range, Unite for range 0 and Unite2 otherwise,
					// and a virtual curve uses its own unit instead.
					if (ClsVariables.Courbes.Signal[(int)b].Info.Calibre == 0)
					{
						vu._free_unite = ClsVariables.Courbes.Signal[(int)b].Info.Unite;
					}
					else
					{
						vu._free_unite = ClsVariables.Courbes.Signal[(int)b].Info.Unite2;
					}
					if (ClsVariables.Courbes.Signal[(int)b].Virtuel.GrandeurVirtuel)
					{
						vu._free_unite = ClsVariables.Courbes.Signal[(int)b].Virtuel.strUnite;
					}
					vu._free_valString = gData.MiseEnForme(valeur, ClsVariables.Courbes.Signal[(int)b]);
					switch (b)
					{
					case 0:
						BTVue1 = pictureBoxBT;
						Vu1 = vu;
						BTVue1.Visible = true;
						CheckVue1.Visible = true;
						Vu1.Visible = true;
						// The calibrate button appears only for curves with Front 0 or less.
						if (ClsVariables.Courbes.Signal[(int)b].Info.Front <= 0)
						{
							btCalibre1.Visible = true;
						}
						break;
					case 1:
						BTVue2 = pictureBoxBT;
						Vu2 = vu;
						BTVue2.Visible = true;
						CheckVue2.Visible = true;
						Vu2.Visible = true;
						if (ClsVariables.Courbes.Signal[(int)b].Info.Front <= 0)
						{
							btCalibre2.Visible = true;
						}
						break;
					case 2:
						BTVue3 = pictureBoxBT;
						Vu3 = vu;
						BTVue3.Visible = true;
						CheckVue3.Visible = true;
						Vu3.Visible = true;
						if (ClsVariables.Courbes.Signal[(int)b].Info.Front <= 0)
						{
							btCalibre3.Visible = true;
						}
						break;
					case 3:
						BTVue4 = pictureBoxBT;
						Vu4 = vu;
						BTVue4.Visible = true;
						CheckVue4.Visible = true;
						Vu4.Visible = true;
						if (ClsVariables.Courbes.Signal[(int)b].Info.Front <= 0)
						{
							btCalibre4.Visible = true;
						}
						break;
					case 4:
						BTVue5 = pictureBoxBT;
						Vu5 = vu;
						BTVue5.Visible = true;
						CheckVue5.Visible = true;
						Vu5.Visible = true;
						if (ClsVariables.Courbes.Signal[(int)b].Info.Front <= 0)
						{
							btCalibre5.Visible = true;
						}
						break;
					case 5:
						BTVue6 = pictureBoxBT;
						Vu6 = vu;
						BTVue6.Visible = true;
						CheckVue6.Visible = true;
						Vu6.Visible = true;
						if (ClsVariables.Courbes.Signal[(int)b].Info.Front <= 0)
						{
							btCalibre6.Visible = true;
						}
						break;
					case 6:
						BTVue7 = pictureBoxBT;
						Vu7 = vu;
						BTVue7.Visible = true;
						CheckVue7.Visible = true;
						Vu7.Visible = true;
						if (ClsVariables.Courbes.Signal[(int)b].Info.Front <= 0)
						{
							btCalibre7.Visible = true;
						}
						break;
					case 7:
						BTVue8 = pictureBoxBT;
						Vu8 = vu;
						BTVue8.Visible = true;
						CheckVue8.Visible = true;
						Vu8.Visible = true;
						if (ClsVariables.Courbes.Signal[(int)b].Info.Front <= 0)
						{
							btCalibre8.Visible = true;
						}
						break;
					}
				}
			}
			RefreshEcran();
			if (MODE_MULTI)
			{
				MAJEcranMultimetre();
			}
		}

		/// <summary>
		/// Stops the timer during the refresh so ticks do not pile up behind a slow pass; the
		/// interval is 20 ms. Once the worker has set FINI_PROCESS, polling stops and the
		/// disconnected layout returns.
		/// </summary>
		private void Timer1Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			RefreshControles();
			timer1.Enabled = true;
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
				Label1.Visible = true;
				BT_CONNECTION.Enabled = true;
			}
		}

		private void BT_CONNECTION_Click(object sender, EventArgs e)
		{
			Connexion();
		}

		/// <summary>
		/// Stops the link, frees the draw buffer and ends the UI message loop directly.
		/// </summary>
		private void Bt_QUITTER_Click(object sender, EventArgs e)
		{
			StopConnexion();
			grafx.Dispose();
			Application.ExitThread();
		}

		/// <summary>
		/// Loads a saved file from Documents\AlvaVio\MESURES. The folder goes to gData.PATH_TP and
		/// the full name to gData.FICHIER_TP, run state 3 is set, the link is stopped and the form
		/// disposed. A rejected name clears PATH_TP and keeps the form open.
		/// </summary>
		private void Bt_TP_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Title = "Importer un fichier ...";
			openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\MESURES";
			openFileDialog.Filter = gData.g_TypeFichiers + " (*." + gData.g_TypeFichiers + ")|*." + gData.g_TypeFichiers;
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The folder keeps its trailing separator: "C:\a\b.xyz" gives "C:\a\".
			gData.PATH_TP = openFileDialog.FileName.Substring(0, openFileDialog.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			gData.FICHIER_TP = openFileDialog.FileName;
			// Only the last four characters are checked for the file type text. With type "xyz",
			// "b.xyz" passes because ".xyz" contains it.
			if (gData.FICHIER_TP.Substring(gData.FICHIER_TP.Length - 4, 4).Contains(gData.g_TypeFichiers))
			{
				gData.m_APPLICATION_RUN = 3;
			}
			else
			{
				gData.PATH_TP = "";
				return;
			}
			// Set before disposing so FirstPage_FormClosed does not shut the application down.
			CLOSE_FOR_ACQUI = true;
			gData.FirstPageIsFormGENE = false;
			StopConnexion();
			grafx.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// Sets run state 1, stops the link and disposes the form; CLOSE_FOR_ACQUI keeps
		/// FirstPage_FormClosed from shutting the application down.
		/// </summary>
		private void Bt_ACQUISITION_Click(object sender, EventArgs e)
		{
			CLOSE_FOR_ACQUI = true;
			gData.FirstPageIsFormGENE = false;
			gData.m_APPLICATION_RUN = 1;
			StopConnexion();
			grafx.Dispose();
			base.Dispose();
		}

		/// <summary>
		/// Opens calibration for the meter row whose button was clicked, with the link stopped.
		/// Buttons 1 to 8 map to curves 0 to 7, and Connexion reopens the link at the end.
		/// </summary>
		private void btCalibre1_Click(object sender, EventArgs e)
		{
			StopConnexion();
			Label1.Text = "INTERFACE\r\n EN MODE\r\nCALIBRAGE";
			timer1.Enabled = false;
			int voie = 0;
			Button button = (Button)sender;
			if (button == btCalibre1)
			{
				voie = 0;
			}
			else if (button == btCalibre2)
			{
				voie = 1;
			}
			else if (button == btCalibre3)
			{
				voie = 2;
			}
			else if (button == btCalibre4)
			{
				voie = 3;
			}
			else if (button == btCalibre5)
			{
				voie = 4;
			}
			else if (button == btCalibre6)
			{
				voie = 5;
			}
			else if (button == btCalibre7)
			{
				voie = 6;
			}
			else if (button == btCalibre8)
			{
				voie = 7;
			}
			// Curves with CalibraADJUST above 0 open a dialog only for reco 1096 on range 1:
			// FrmMETTLER when Calibre is 0, FrmCalibrage1 otherwise. Any other adjustable curve
			// opens nothing. Curves with CalibraADJUST of 0 or less open FrmCalibrage1.
			if (ClsVariables.Courbes.Signal[voie].Math.CalibraADJUST > 0)
			{
				if (ClsVariables.Courbes.Signal[voie].Info.RECO == 1096 && ClsVariables.Courbes.Signal[voie].Info.GAMME == 1)
				{
					if (ClsVariables.Courbes.Signal[voie].Info.Calibre == 0)
					{
						new FrmMETTLER().ShowD(voie, -1, false);
					}
					else
					{
						new FrmCalibrage1().ShowD(voie, -1, false);
					}
				}
			}
			else
			{
				new FrmCalibrage1().ShowD(voie, -1, false);
			}
			// Making the form topmost for 100 ms brings it in front again after the dialog closes.
			TopMost = true;
			gData.WaitTime(100);
			TopMost = false;
			Connexion();
		}

		/// <summary>
		/// Closes every MDI child, empties the parent's list and clears all curves.
		/// </summary>
		private void btRAZAll_Click(object sender, EventArgs e)
		{
			foreach (Form form in MDIGTI2.Default.MdiChildren)
			{
				form.Close();
			}
			MDIGTI2.Default.ListBoxPlus1.ItemsClear();
			ClsVariables.Courbes.Clear();
		}

		private void BtInfo_Click(object sender, EventArgs e)
		{
			new FrmInfoMorphy().ShowDialog();
		}

		/// <summary>
		/// timer3 fires once, 2000 ms after being enabled, and turns itself off.
		/// </summary>
		private void timer3_Tick(object sender, EventArgs e)
		{
			timer3.Enabled = false;
		}

		/// <summary>
		/// Opens the sensor editor for the curve shown by a double-clicked Y-axis label. Only
		/// curves with code 232 or above open it.
		/// </summary>
		private void PictAxeY1_DoubleClick(object sender, EventArgs e)
		{
			int voie = 0;
			if (sender == PictAxeY1)
			{
				voie = 0;
			}
			if (sender == PictAxeY2)
			{
				voie = 1;
			}
			if (sender == PictAxeY3)
			{
				voie = 2;
			}
			if (sender == PictAxeY4)
			{
				voie = 3;
			}
			if (sender == PictAxeY5)
			{
				voie = 4;
			}
			if (sender == PictAxeY6)
			{
				voie = 5;
			}
			if (sender == PictAxeY7)
			{
				voie = 6;
			}
			if (sender == PictAxeY8)
			{
				voie = 7;
			}
			// Labels skip the X signal, so label slots at or past it map one curve further.
			if (SignalAxeX >= 0 && voie >= SignalAxeX)
			{
				voie++;
			}
			if (ClsVariables.Courbes.Signal[voie].Numserie >= 232)
			{
				FrmModifCapteurSTD.Default.Lance(voie, true, false);
			}
		}

		/// <summary>
		/// "Editer" opens the sensor editor for the meter whose menu was opened, if its curve code
		/// is 232 or above. mnuButton -1 falls back to curve 0.
		/// </summary>
		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			int voie = 0;
			switch (mnuButton)
			{
			case 0:
				voie = 0;
				break;
			case 1:
				voie = 1;
				break;
			case 2:
				voie = 2;
				break;
			case 3:
				voie = 3;
				break;
			case 4:
				voie = 4;
				break;
			case 5:
				voie = 5;
				break;
			case 6:
				voie = 6;
				break;
			case 7:
				voie = 7;
				break;
			}
			if (ClsVariables.Courbes.Signal[voie].Numserie >= 232)
			{
				FrmModifCapteurSTD.Default.Lance(voie, true, false);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and wires the controls. All icons, axis labels and socket zones share
		/// Controls_MouseDown and PictTures_MouseMove; all calibrate buttons share
		/// btCalibre1_Click; all Vu controls share Vu1_MouseDown. Vu tags "0" to "7" give meter
		/// indexes and VuMulti tags "1" to "4" give TmpVue slots. The form accepts drops and runs
		/// timer1 at 20 ms.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FirstMicroOrphy));
			this.PictAxeX = new Label();
			this.PictAxeY8 = new Label();
			this.PictAxeY7 = new Label();
			this.PictAxeY6 = new Label();
			this.PictAxeY5 = new Label();
			this.PictAxeY4 = new Label();
			this.PictAxeY3 = new Label();
			this.PictAxeY2 = new Label();
			this.PictAxeY1 = new Label();
			this.Label1 = new Label();
			this.CheckVue8 = new CheckBox();
			this.CheckVue7 = new CheckBox();
			this.CheckVue6 = new CheckBox();
			this.CheckVue5 = new CheckBox();
			this.CheckVue4 = new CheckBox();
			this.CheckVue3 = new CheckBox();
			this.CheckVue2 = new CheckBox();
			this.CheckVue1 = new CheckBox();
			this.ContextMenu1 = new ContextMenuStrip(this.components);
			this.toolStripMenuItem3 = new ToolStripMenuItem();
			this.ToolStripMenuItemBarre2 = new ToolStripSeparator();
			this.ToolStripMenuItem1 = new ToolStripMenuItem();
			this.ToolStripMenuItem2 = new ToolStripMenuItem();
			this.ToolStripMenuItemBarre1 = new ToolStripSeparator();
			this.ToolStripMenuItemGES = new ToolStripMenuItem();
			this.ImageList1 = new ImageList(this.components);
			this.PictTime = new PictureBox();
			this.PictWrite = new PictureBox();
			this.PicturePoub = new PictureBox();
			this.BT_CONNECTION = new Button();
			this.Bt_QUITTER = new Button();
			this.Bt_ACQUISITION = new Button();
			this.Bt_TP = new Button();
			this.BTVue8 = new PictureBox();
			this.BTVue7 = new PictureBox();
			this.BTVue6 = new PictureBox();
			this.BTVue5 = new PictureBox();
			this.BTVue4 = new PictureBox();
			this.BTVue3 = new PictureBox();
			this.BTVue2 = new PictureBox();
			this.BTVue1 = new PictureBox();
			this.PictAxeY = new PictureBox();
			this.PictGraphe = new PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.PictPas = new PictureBox();
			this.Zone_EA1 = new Label();
			this.Zone_EA2 = new Label();
			this.Zone_EA0 = new Label();
			this.Zone_EA3 = new Label();
			this.ListBox1 = new ListBox();
			this.btCalibre1 = new Button();
			this.btCalibre2 = new Button();
			this.btCalibre4 = new Button();
			this.btCalibre3 = new Button();
			this.btCalibre5 = new Button();
			this.btCalibre6 = new Button();
			this.btCalibre7 = new Button();
			this.btCalibre8 = new Button();
			this.toolTip1 = new ToolTip(this.components);
			this.btRAZAll = new Button();
			this.PictAxeType = new Label();
			this.BtInfo = new Button();
			this.timer3 = new System.Windows.Forms.Timer(this.components);
			this.Panel1 = new Panel();
			this.Button1 = new Button();
			this.VuMulti4 = new nvu();
			this.VuMulti3 = new nvu();
			this.VuMulti2 = new nvu();
			this.VuMulti1 = new nvu();
			this.Vu1 = new nvu();
			this.Vu2 = new nvu();
			this.Vu8 = new nvu();
			this.Vu6 = new nvu();
			this.Vu4 = new nvu();
			this.Vu7 = new nvu();
			this.Vu5 = new nvu();
			this.Vu3 = new nvu();
			this.GroupBox1 = new Panel();
			this.ContextMenu1.SuspendLayout();
			((ISupportInitialize)this.PictTime).BeginInit();
			((ISupportInitialize)this.PictWrite).BeginInit();
			((ISupportInitialize)this.PicturePoub).BeginInit();
			((ISupportInitialize)this.BTVue8).BeginInit();
			((ISupportInitialize)this.BTVue7).BeginInit();
			((ISupportInitialize)this.BTVue6).BeginInit();
			((ISupportInitialize)this.BTVue5).BeginInit();
			((ISupportInitialize)this.BTVue4).BeginInit();
			((ISupportInitialize)this.BTVue3).BeginInit();
			((ISupportInitialize)this.BTVue2).BeginInit();
			((ISupportInitialize)this.BTVue1).BeginInit();
			((ISupportInitialize)this.PictAxeY).BeginInit();
			((ISupportInitialize)this.PictGraphe).BeginInit();
			((ISupportInitialize)this.PictPas).BeginInit();
			this.Panel1.SuspendLayout();
			base.SuspendLayout();
			this.PictAxeX.BackColor = Color.White;
			this.PictAxeX.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeX.ForeColor = Color.Black;
			this.PictAxeX.ImeMode = ImeMode.NoControl;
			this.PictAxeX.Location = new Point(757, 376);
			this.PictAxeX.Name = "PictAxeX";
			this.PictAxeX.Size = new Size(38, 43);
			this.PictAxeX.TabIndex = 123;
			this.PictAxeX.Text = "???";
			this.PictAxeX.TextAlign = ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.PictAxeX, "Déplacer un signal ou un type d'acquistion");
			this.PictAxeY8.AllowDrop = true;
			this.PictAxeY8.BackColor = Color.White;
			this.PictAxeY8.Cursor = Cursors.Hand;
			this.PictAxeY8.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeY8.ImeMode = ImeMode.NoControl;
			this.PictAxeY8.Location = new Point(395, 230);
			this.PictAxeY8.Name = "PictAxeY8";
			this.PictAxeY8.Size = new Size(38, 43);
			this.PictAxeY8.TabIndex = 118;
			this.PictAxeY8.Text = "YD0";
			this.PictAxeY8.TextAlign = ContentAlignment.MiddleCenter;
			this.PictAxeY8.Visible = false;
			this.PictAxeY8.DoubleClick += this.PictAxeY1_DoubleClick;
			this.PictAxeY8.MouseDown += this.Controls_MouseDown;
			this.PictAxeY8.MouseMove += this.PictTures_MouseMove;
			this.PictAxeY7.AllowDrop = true;
			this.PictAxeY7.BackColor = Color.White;
			this.PictAxeY7.Cursor = Cursors.Hand;
			this.PictAxeY7.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeY7.ImeMode = ImeMode.NoControl;
			this.PictAxeY7.Location = new Point(375, 191);
			this.PictAxeY7.Name = "PictAxeY7";
			this.PictAxeY7.Size = new Size(38, 43);
			this.PictAxeY7.TabIndex = 117;
			this.PictAxeY7.Text = "YD0";
			this.PictAxeY7.TextAlign = ContentAlignment.MiddleCenter;
			this.PictAxeY7.Visible = false;
			this.PictAxeY7.DoubleClick += this.PictAxeY1_DoubleClick;
			this.PictAxeY7.MouseDown += this.Controls_MouseDown;
			this.PictAxeY7.MouseMove += this.PictTures_MouseMove;
			this.PictAxeY6.AllowDrop = true;
			this.PictAxeY6.BackColor = Color.White;
			this.PictAxeY6.Cursor = Cursors.Hand;
			this.PictAxeY6.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeY6.ImeMode = ImeMode.NoControl;
			this.PictAxeY6.Location = new Point(355, 230);
			this.PictAxeY6.Name = "PictAxeY6";
			this.PictAxeY6.Size = new Size(38, 43);
			this.PictAxeY6.TabIndex = 116;
			this.PictAxeY6.Text = "YD0";
			this.PictAxeY6.TextAlign = ContentAlignment.MiddleCenter;
			this.PictAxeY6.Visible = false;
			this.PictAxeY6.DoubleClick += this.PictAxeY1_DoubleClick;
			this.PictAxeY6.MouseDown += this.Controls_MouseDown;
			this.PictAxeY6.MouseMove += this.PictTures_MouseMove;
			this.PictAxeY5.AllowDrop = true;
			this.PictAxeY5.BackColor = Color.White;
			this.PictAxeY5.Cursor = Cursors.Hand;
			this.PictAxeY5.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeY5.ImeMode = ImeMode.NoControl;
			this.PictAxeY5.Location = new Point(335, 191);
			this.PictAxeY5.Name = "PictAxeY5";
			this.PictAxeY5.Size = new Size(38, 43);
			this.PictAxeY5.TabIndex = 115;
			this.PictAxeY5.Text = "YD0";
			this.PictAxeY5.TextAlign = ContentAlignment.MiddleCenter;
			this.PictAxeY5.Visible = false;
			this.PictAxeY5.DoubleClick += this.PictAxeY1_DoubleClick;
			this.PictAxeY5.MouseDown += this.Controls_MouseDown;
			this.PictAxeY5.MouseMove += this.PictTures_MouseMove;
			this.PictAxeY4.AllowDrop = true;
			this.PictAxeY4.BackColor = Color.White;
			this.PictAxeY4.Cursor = Cursors.Hand;
			this.PictAxeY4.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeY4.ImeMode = ImeMode.NoControl;
			this.PictAxeY4.Location = new Point(315, 230);
			this.PictAxeY4.Name = "PictAxeY4";
			this.PictAxeY4.Size = new Size(38, 43);
			this.PictAxeY4.TabIndex = 114;
			this.PictAxeY4.Text = "YD0";
			this.PictAxeY4.TextAlign = ContentAlignment.MiddleCenter;
			this.PictAxeY4.Visible = false;
			this.PictAxeY4.DoubleClick += this.PictAxeY1_DoubleClick;
			this.PictAxeY4.MouseDown += this.Controls_MouseDown;
			this.PictAxeY4.MouseMove += this.PictTures_MouseMove;
			this.PictAxeY3.AllowDrop = true;
			this.PictAxeY3.BackColor = Color.White;
			this.PictAxeY3.Cursor = Cursors.Hand;
			this.PictAxeY3.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeY3.ImeMode = ImeMode.NoControl;
			this.PictAxeY3.Location = new Point(295, 191);
			this.PictAxeY3.Name = "PictAxeY3";
			this.PictAxeY3.Size = new Size(38, 43);
			this.PictAxeY3.TabIndex = 113;
			this.PictAxeY3.Text = "YD0";
			this.PictAxeY3.TextAlign = ContentAlignment.MiddleCenter;
			this.PictAxeY3.Visible = false;
			this.PictAxeY3.DoubleClick += this.PictAxeY1_DoubleClick;
			this.PictAxeY3.MouseDown += this.Controls_MouseDown;
			this.PictAxeY3.MouseMove += this.PictTures_MouseMove;
			this.PictAxeY2.AllowDrop = true;
			this.PictAxeY2.BackColor = Color.White;
			this.PictAxeY2.Cursor = Cursors.Hand;
			this.PictAxeY2.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeY2.ImeMode = ImeMode.NoControl;
			this.PictAxeY2.Location = new Point(275, 230);
			this.PictAxeY2.Name = "PictAxeY2";
			this.PictAxeY2.Size = new Size(38, 43);
			this.PictAxeY2.TabIndex = 112;
			this.PictAxeY2.Text = "YD0";
			this.PictAxeY2.TextAlign = ContentAlignment.MiddleCenter;
			this.PictAxeY2.Visible = false;
			this.PictAxeY2.DoubleClick += this.PictAxeY1_DoubleClick;
			this.PictAxeY2.MouseDown += this.Controls_MouseDown;
			this.PictAxeY2.MouseMove += this.PictTures_MouseMove;
			this.PictAxeY1.AllowDrop = true;
			this.PictAxeY1.BackColor = Color.White;
			this.PictAxeY1.Cursor = Cursors.Hand;
			this.PictAxeY1.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeY1.ImeMode = ImeMode.NoControl;
			this.PictAxeY1.Location = new Point(255, 191);
			this.PictAxeY1.Name = "PictAxeY1";
			this.PictAxeY1.Size = new Size(38, 43);
			this.PictAxeY1.TabIndex = 111;
			this.PictAxeY1.Text = "YD0";
			this.PictAxeY1.TextAlign = ContentAlignment.MiddleCenter;
			this.PictAxeY1.Visible = false;
			this.PictAxeY1.DoubleClick += this.PictAxeY1_DoubleClick;
			this.PictAxeY1.MouseDown += this.Controls_MouseDown;
			this.PictAxeY1.MouseMove += this.PictTures_MouseMove;
			this.Label1.BackColor = Color.Transparent;
			this.Label1.Font = new Font("Microsoft Sans Serif", 26.25f, FontStyle.Bold);
			this.Label1.ForeColor = Color.DarkRed;
			this.Label1.ImeMode = ImeMode.NoControl;
			this.Label1.Location = new Point(2, 65);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(800, 30);
			this.Label1.TabIndex = 146;
			this.Label1.Text = "Label1";
			this.Label1.TextAlign = ContentAlignment.MiddleCenter;
			this.Label1.Visible = false;
			this.CheckVue8.AutoSize = true;
			this.CheckVue8.BackColor = Color.Blue;
			this.CheckVue8.ImeMode = ImeMode.NoControl;
			this.CheckVue8.Location = new Point(231, 376);
			this.CheckVue8.Name = "CheckVue8";
			this.CheckVue8.Size = new Size(15, 14);
			this.CheckVue8.TabIndex = 185;
			this.CheckVue8.UseVisualStyleBackColor = false;
			this.CheckVue8.Visible = false;
			this.CheckVue8.Click += this.CheckVues_Click;
			this.CheckVue7.AutoSize = true;
			this.CheckVue7.BackColor = Color.Blue;
			this.CheckVue7.ImeMode = ImeMode.NoControl;
			this.CheckVue7.Location = new Point(107, 376);
			this.CheckVue7.Name = "CheckVue7";
			this.CheckVue7.Size = new Size(15, 14);
			this.CheckVue7.TabIndex = 184;
			this.CheckVue7.UseVisualStyleBackColor = false;
			this.CheckVue7.Visible = false;
			this.CheckVue7.Click += this.CheckVues_Click;
			this.CheckVue6.AutoSize = true;
			this.CheckVue6.BackColor = Color.Blue;
			this.CheckVue6.ImeMode = ImeMode.NoControl;
			this.CheckVue6.Location = new Point(231, 314);
			this.CheckVue6.Name = "CheckVue6";
			this.CheckVue6.Size = new Size(15, 14);
			this.CheckVue6.TabIndex = 183;
			this.CheckVue6.UseVisualStyleBackColor = false;
			this.CheckVue6.Visible = false;
			this.CheckVue6.Click += this.CheckVues_Click;
			this.CheckVue5.AutoSize = true;
			this.CheckVue5.BackColor = Color.Blue;
			this.CheckVue5.ImeMode = ImeMode.NoControl;
			this.CheckVue5.Location = new Point(107, 314);
			this.CheckVue5.Name = "CheckVue5";
			this.CheckVue5.Size = new Size(15, 14);
			this.CheckVue5.TabIndex = 182;
			this.CheckVue5.UseVisualStyleBackColor = false;
			this.CheckVue5.Visible = false;
			this.CheckVue5.Click += this.CheckVues_Click;
			this.CheckVue4.AutoSize = true;
			this.CheckVue4.BackColor = Color.Blue;
			this.CheckVue4.ImeMode = ImeMode.NoControl;
			this.CheckVue4.Location = new Point(231, 252);
			this.CheckVue4.Name = "CheckVue4";
			this.CheckVue4.Size = new Size(15, 14);
			this.CheckVue4.TabIndex = 181;
			this.CheckVue4.UseVisualStyleBackColor = false;
			this.CheckVue4.Visible = false;
			this.CheckVue4.Click += this.CheckVues_Click;
			this.CheckVue3.AutoSize = true;
			this.CheckVue3.BackColor = Color.Blue;
			this.CheckVue3.ImeMode = ImeMode.NoControl;
			this.CheckVue3.Location = new Point(107, 252);
			this.CheckVue3.Name = "CheckVue3";
			this.CheckVue3.Size = new Size(15, 14);
			this.CheckVue3.TabIndex = 180;
			this.CheckVue3.UseVisualStyleBackColor = false;
			this.CheckVue3.Visible = false;
			this.CheckVue3.Click += this.CheckVues_Click;
			this.CheckVue2.AutoSize = true;
			this.CheckVue2.BackColor = Color.Blue;
			this.CheckVue2.ImeMode = ImeMode.NoControl;
			this.CheckVue2.Location = new Point(231, 190);
			this.CheckVue2.Name = "CheckVue2";
			this.CheckVue2.Size = new Size(15, 14);
			this.CheckVue2.TabIndex = 179;
			this.CheckVue2.UseVisualStyleBackColor = false;
			this.CheckVue2.Visible = false;
			this.CheckVue2.Click += this.CheckVues_Click;
			this.CheckVue1.AutoSize = true;
			this.CheckVue1.BackColor = Color.Blue;
			this.CheckVue1.ImeMode = ImeMode.NoControl;
			this.CheckVue1.Location = new Point(107, 190);
			this.CheckVue1.Name = "CheckVue1";
			this.CheckVue1.Size = new Size(15, 14);
			this.CheckVue1.TabIndex = 178;
			this.CheckVue1.UseVisualStyleBackColor = false;
			this.CheckVue1.Visible = false;
			this.CheckVue1.Click += this.CheckVues_Click;
			this.ContextMenu1.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripMenuItem3,
				this.ToolStripMenuItemBarre2,
				this.ToolStripMenuItem1,
				this.ToolStripMenuItem2,
				this.ToolStripMenuItemBarre1,
				this.ToolStripMenuItemGES
			});
			this.ContextMenu1.Name = "ContextMenu1";
			this.ContextMenu1.Size = new Size(352, 104);
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new Size(351, 22);
			this.toolStripMenuItem3.Text = "Editer";
			this.toolStripMenuItem3.Click += this.toolStripMenuItem3_Click;
			this.ToolStripMenuItemBarre2.Name = "ToolStripMenuItemBarre2";
			this.ToolStripMenuItemBarre2.Size = new Size(348, 6);
			this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
			this.ToolStripMenuItem1.Size = new Size(351, 22);
			this.ToolStripMenuItem1.Text = "Mode Graphique";
			this.ToolStripMenuItem1.Click += this.ToolStripMenuItem1_Click;
			this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
			this.ToolStripMenuItem2.Size = new Size(351, 22);
			this.ToolStripMenuItem2.Text = "Mode Numérique";
			this.ToolStripMenuItem2.Click += this.ToolStripMenuItem2_Click;
			this.ToolStripMenuItemBarre1.Name = "ToolStripMenuItemBarre1";
			this.ToolStripMenuItemBarre1.Size = new Size(348, 6);
			this.ToolStripMenuItemGES.Name = "ToolStripMenuItemGES";
			this.ToolStripMenuItemGES.Size = new Size(351, 22);
			this.ToolStripMenuItemGES.Text = "Afficher les Multimètres selectionnés en Grand Ecran";
			this.ToolStripMenuItemGES.Click += this.ToolStripMenuItemGES_Click;
			this.ImageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("ImageList1.ImageStream");
			this.ImageList1.TransparentColor = Color.White;
			this.ImageList1.Images.SetKeyName(0, "Project3.ico");
			this.ImageList1.Images.SetKeyName(1, "Interro.gif");
			this.ImageList1.Images.SetKeyName(2, "(Globe).gif");
			this.ImageList1.Images.SetKeyName(3, "Project2.ico");
			this.ImageList1.Images.SetKeyName(4, "labview_3D_v2.PNG");
			this.ImageList1.Images.SetKeyName(5, "PASPAS.gif");
			this.PictTime.BackColor = Color.White;
			this.PictTime.BackgroundImage = (Image)componentResourceManager.GetObject("PictTime.BackgroundImage");
			this.PictTime.BackgroundImageLayout = ImageLayout.Stretch;
			this.PictTime.Cursor = Cursors.Hand;
			this.PictTime.ImeMode = ImeMode.NoControl;
			this.PictTime.InitialImage = (Image)componentResourceManager.GetObject("PictTime.InitialImage");
			this.PictTime.Location = new Point(760, 194);
			this.PictTime.Name = "PictTime";
			this.PictTime.Size = new Size(38, 38);
			this.PictTime.SizeMode = PictureBoxSizeMode.AutoSize;
			this.PictTime.TabIndex = 108;
			this.PictTime.TabStop = false;
			this.toolTip1.SetToolTip(this.PictTime, "Mode Temporel");
			this.PictTime.MouseDown += this.Controls_MouseDown;
			this.PictTime.MouseMove += this.PictTures_MouseMove;
			this.PictWrite.BackColor = Color.White;
			this.PictWrite.BackgroundImage = (Image)componentResourceManager.GetObject("PictWrite.BackgroundImage");
			this.PictWrite.BackgroundImageLayout = ImageLayout.Stretch;
			this.PictWrite.Cursor = Cursors.Hand;
			this.PictWrite.ImeMode = ImeMode.NoControl;
			this.PictWrite.Location = new Point(760, 233);
			this.PictWrite.Name = "PictWrite";
			this.PictWrite.Size = new Size(38, 38);
			this.PictWrite.SizeMode = PictureBoxSizeMode.AutoSize;
			this.PictWrite.TabIndex = 109;
			this.PictWrite.TabStop = false;
			this.toolTip1.SetToolTip(this.PictWrite, "Mode Manuel");
			this.PictWrite.MouseDown += this.Controls_MouseDown;
			this.PictWrite.MouseMove += this.PictTures_MouseMove;
			this.PicturePoub.BackColor = Color.White;
			this.PicturePoub.BackgroundImage = (Image)componentResourceManager.GetObject("PicturePoub.BackgroundImage");
			this.PicturePoub.BackgroundImageLayout = ImageLayout.Stretch;
			this.PicturePoub.Cursor = Cursors.Default;
			this.PicturePoub.ImeMode = ImeMode.NoControl;
			this.PicturePoub.Location = new Point(760, 503);
			this.PicturePoub.Name = "PicturePoub";
			this.PicturePoub.Size = new Size(38, 38);
			this.PicturePoub.SizeMode = PictureBoxSizeMode.AutoSize;
			this.PicturePoub.TabIndex = 124;
			this.PicturePoub.TabStop = false;
			this.toolTip1.SetToolTip(this.PicturePoub, "Déplacer le signal ici pour le supprimer de l'acquisition");
			this.BT_CONNECTION.BackgroundImageLayout = ImageLayout.None;
			this.BT_CONNECTION.ForeColor = Color.Black;
			this.BT_CONNECTION.Image = Resources.ISACard;
			this.BT_CONNECTION.ImageAlign = ContentAlignment.TopCenter;
			this.BT_CONNECTION.ImeMode = ImeMode.NoControl;
			this.BT_CONNECTION.Location = new Point(73, 66);
			this.BT_CONNECTION.Name = "BT_CONNECTION";
			this.BT_CONNECTION.Size = new Size(176, 65);
			this.BT_CONNECTION.TabIndex = 153;
			this.BT_CONNECTION.Text = "CONNECTION";
			this.BT_CONNECTION.TextAlign = ContentAlignment.BottomCenter;
			this.BT_CONNECTION.UseVisualStyleBackColor = true;
			this.BT_CONNECTION.Click += this.BT_CONNECTION_Click;
			this.Bt_QUITTER.Enabled = false;
			this.Bt_QUITTER.ForeColor = Color.Black;
			this.Bt_QUITTER.Image = (Image)componentResourceManager.GetObject("Bt_QUITTER.Image");
			this.Bt_QUITTER.ImageAlign = ContentAlignment.TopCenter;
			this.Bt_QUITTER.ImeMode = ImeMode.NoControl;
			this.Bt_QUITTER.Location = new Point(130, 8);
			this.Bt_QUITTER.Name = "Bt_QUITTER";
			this.Bt_QUITTER.Size = new Size(67, 56);
			this.Bt_QUITTER.TabIndex = 105;
			this.Bt_QUITTER.Text = "Quitter";
			this.Bt_QUITTER.TextAlign = ContentAlignment.BottomCenter;
			this.Bt_QUITTER.UseVisualStyleBackColor = true;
			this.Bt_QUITTER.Click += this.Bt_QUITTER_Click;
			this.Bt_ACQUISITION.Enabled = false;
			this.Bt_ACQUISITION.ForeColor = Color.Black;
			this.Bt_ACQUISITION.Image = (Image)componentResourceManager.GetObject("Bt_ACQUISITION.Image");
			this.Bt_ACQUISITION.ImageAlign = ContentAlignment.TopCenter;
			this.Bt_ACQUISITION.ImeMode = ImeMode.NoControl;
			this.Bt_ACQUISITION.Location = new Point(1, 8);
			this.Bt_ACQUISITION.Name = "Bt_ACQUISITION";
			this.Bt_ACQUISITION.Size = new Size(71, 56);
			this.Bt_ACQUISITION.TabIndex = 104;
			this.Bt_ACQUISITION.Text = "Acquisition";
			this.Bt_ACQUISITION.TextAlign = ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.Bt_ACQUISITION, "Lance l'acquisition");
			this.Bt_ACQUISITION.UseVisualStyleBackColor = true;
			this.Bt_ACQUISITION.Click += this.Bt_ACQUISITION_Click;
			this.Bt_TP.BackgroundImageLayout = ImageLayout.Center;
			this.Bt_TP.ForeColor = Color.Black;
			this.Bt_TP.Image = (Image)componentResourceManager.GetObject("Bt_TP.Image");
			this.Bt_TP.ImageAlign = ContentAlignment.TopCenter;
			this.Bt_TP.ImeMode = ImeMode.NoControl;
			this.Bt_TP.Location = new Point(1, 66);
			this.Bt_TP.Name = "Bt_TP";
			this.Bt_TP.Size = new Size(71, 65);
			this.Bt_TP.TabIndex = 103;
			this.Bt_TP.Text = "Ouvrir un TP";
			this.Bt_TP.TextAlign = ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.Bt_TP, "Charger un TP existant");
			this.Bt_TP.UseVisualStyleBackColor = true;
			this.Bt_TP.Click += this.Bt_TP_Click;
			this.BTVue8.BackColor = Color.Blue;
			this.BTVue8.BackgroundImage = (Image)componentResourceManager.GetObject("BTVue8.BackgroundImage");
			this.BTVue8.BackgroundImageLayout = ImageLayout.Stretch;
			this.BTVue8.ImeMode = ImeMode.NoControl;
			this.BTVue8.Location = new Point(130, 374);
			this.BTVue8.Name = "BTVue8";
			this.BTVue8.Size = new Size(16, 19);
			this.BTVue8.TabIndex = 173;
			this.BTVue8.TabStop = false;
			this.BTVue8.Visible = false;
			this.BTVue8.MouseDown += this.BTVues_MouseDown;
			this.BTVue7.BackColor = Color.Blue;
			this.BTVue7.BackgroundImage = (Image)componentResourceManager.GetObject("BTVue7.BackgroundImage");
			this.BTVue7.BackgroundImageLayout = ImageLayout.Stretch;
			this.BTVue7.ImeMode = ImeMode.NoControl;
			this.BTVue7.Location = new Point(6, 374);
			this.BTVue7.Name = "BTVue7";
			this.BTVue7.Size = new Size(16, 19);
			this.BTVue7.TabIndex = 172;
			this.BTVue7.TabStop = false;
			this.BTVue7.Visible = false;
			this.BTVue7.MouseDown += this.BTVues_MouseDown;
			this.BTVue6.BackColor = Color.Blue;
			this.BTVue6.BackgroundImage = (Image)componentResourceManager.GetObject("BTVue6.BackgroundImage");
			this.BTVue6.BackgroundImageLayout = ImageLayout.Stretch;
			this.BTVue6.ImeMode = ImeMode.NoControl;
			this.BTVue6.Location = new Point(130, 312);
			this.BTVue6.Name = "BTVue6";
			this.BTVue6.Size = new Size(16, 19);
			this.BTVue6.TabIndex = 171;
			this.BTVue6.TabStop = false;
			this.BTVue6.Visible = false;
			this.BTVue6.MouseDown += this.BTVues_MouseDown;
			this.BTVue5.BackColor = Color.Blue;
			this.BTVue5.BackgroundImage = (Image)componentResourceManager.GetObject("BTVue5.BackgroundImage");
			this.BTVue5.BackgroundImageLayout = ImageLayout.Stretch;
			this.BTVue5.ImeMode = ImeMode.NoControl;
			this.BTVue5.Location = new Point(6, 312);
			this.BTVue5.Name = "BTVue5";
			this.BTVue5.Size = new Size(16, 19);
			this.BTVue5.TabIndex = 170;
			this.BTVue5.TabStop = false;
			this.BTVue5.Visible = false;
			this.BTVue5.MouseDown += this.BTVues_MouseDown;
			this.BTVue4.BackColor = Color.Blue;
			this.BTVue4.BackgroundImage = (Image)componentResourceManager.GetObject("BTVue4.BackgroundImage");
			this.BTVue4.BackgroundImageLayout = ImageLayout.Stretch;
			this.BTVue4.ImeMode = ImeMode.NoControl;
			this.BTVue4.Location = new Point(130, 249);
			this.BTVue4.Name = "BTVue4";
			this.BTVue4.Size = new Size(16, 19);
			this.BTVue4.TabIndex = 169;
			this.BTVue4.TabStop = false;
			this.BTVue4.Visible = false;
			this.BTVue4.MouseDown += this.BTVues_MouseDown;
			this.BTVue3.BackColor = Color.Blue;
			this.BTVue3.BackgroundImage = (Image)componentResourceManager.GetObject("BTVue3.BackgroundImage");
			this.BTVue3.BackgroundImageLayout = ImageLayout.Stretch;
			this.BTVue3.ImeMode = ImeMode.NoControl;
			this.BTVue3.Location = new Point(6, 249);
			this.BTVue3.Name = "BTVue3";
			this.BTVue3.Size = new Size(16, 19);
			this.BTVue3.TabIndex = 168;
			this.BTVue3.TabStop = false;
			this.BTVue3.Visible = false;
			this.BTVue3.MouseDown += this.BTVues_MouseDown;
			this.BTVue2.BackColor = Color.Blue;
			this.BTVue2.BackgroundImage = (Image)componentResourceManager.GetObject("BTVue2.BackgroundImage");
			this.BTVue2.BackgroundImageLayout = ImageLayout.Stretch;
			this.BTVue2.ImeMode = ImeMode.NoControl;
			this.BTVue2.Location = new Point(130, 188);
			this.BTVue2.Name = "BTVue2";
			this.BTVue2.Size = new Size(16, 19);
			this.BTVue2.TabIndex = 167;
			this.BTVue2.TabStop = false;
			this.BTVue2.Visible = false;
			this.BTVue2.MouseDown += this.BTVues_MouseDown;
			this.BTVue1.BackColor = Color.Blue;
			this.BTVue1.BackgroundImage = (Image)componentResourceManager.GetObject("BTVue1.BackgroundImage");
			this.BTVue1.BackgroundImageLayout = ImageLayout.Stretch;
			this.BTVue1.ImeMode = ImeMode.NoControl;
			this.BTVue1.Location = new Point(6, 188);
			this.BTVue1.Name = "BTVue1";
			this.BTVue1.Size = new Size(16, 19);
			this.BTVue1.TabIndex = 166;
			this.BTVue1.TabStop = false;
			this.BTVue1.Visible = false;
			this.BTVue1.MouseDown += this.BTVues_MouseDown;
			this.PictAxeY.BackColor = Color.White;
			this.PictAxeY.Cursor = Cursors.Default;
			this.PictAxeY.ImeMode = ImeMode.NoControl;
			this.PictAxeY.Location = new Point(716, 230);
			this.PictAxeY.Name = "PictAxeY";
			this.PictAxeY.Size = new Size(38, 38);
			this.PictAxeY.SizeMode = PictureBoxSizeMode.AutoSize;
			this.PictAxeY.TabIndex = 110;
			this.PictAxeY.TabStop = false;
			this.toolTip1.SetToolTip(this.PictAxeY, "Déplacer les signaux dans cette zone");
			this.PictGraphe.BackColor = Color.White;
			this.PictGraphe.BackgroundImageLayout = ImageLayout.Center;
			this.PictGraphe.ImeMode = ImeMode.NoControl;
			this.PictGraphe.Location = new Point(253, 187);
			this.PictGraphe.Name = "PictGraphe";
			this.PictGraphe.Size = new Size(550, 369);
			this.PictGraphe.TabIndex = 107;
			this.PictGraphe.TabStop = false;
			this.timer1.Interval = 20;
			this.timer1.Tick += this.Timer1Tick;
			this.timer2.Tick += this.Timer2Tick;
			this.PictPas.BackColor = Color.White;
			this.PictPas.BackgroundImage = Resources.PASPAS;
			this.PictPas.BackgroundImageLayout = ImageLayout.Stretch;
			this.PictPas.Cursor = Cursors.Hand;
			this.PictPas.ImeMode = ImeMode.NoControl;
			this.PictPas.Location = new Point(760, 272);
			this.PictPas.Name = "PictPas";
			this.PictPas.Size = new Size(38, 38);
			this.PictPas.SizeMode = PictureBoxSizeMode.AutoSize;
			this.PictPas.TabIndex = 214;
			this.PictPas.TabStop = false;
			this.toolTip1.SetToolTip(this.PictPas, "Mode Point par Point");
			this.PictPas.MouseDown += this.Controls_MouseDown;
			this.PictPas.MouseMove += this.PictTures_MouseMove;
			this.Zone_EA1.AllowDrop = true;
			this.Zone_EA1.BackColor = Color.Silver;
			this.Zone_EA1.BorderStyle = BorderStyle.Fixed3D;
			this.Zone_EA1.Cursor = Cursors.Hand;
			this.Zone_EA1.Font = new Font("Arial", 8.25f, FontStyle.Bold | FontStyle.Italic);
			this.Zone_EA1.ForeColor = Color.Black;
			this.Zone_EA1.ImeMode = ImeMode.NoControl;
			this.Zone_EA1.Location = new Point(458, 77);
			this.Zone_EA1.Name = "Zone_EA1";
			this.Zone_EA1.Size = new Size(174, 27);
			this.Zone_EA1.TabIndex = 153;
			this.Zone_EA1.Text = "C2";
			this.Zone_EA1.TextAlign = ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.Zone_EA1, "cliquer pour sélectionner");
			this.Zone_EA1.Visible = false;
			this.Zone_EA1.MouseDown += this.Controls_MouseDown;
			this.Zone_EA1.MouseMove += this.PictTures_MouseMove;
			this.Zone_EA2.AllowDrop = true;
			this.Zone_EA2.BackColor = Color.Silver;
			this.Zone_EA2.BorderStyle = BorderStyle.Fixed3D;
			this.Zone_EA2.Cursor = Cursors.Hand;
			this.Zone_EA2.Font = new Font("Arial", 8.25f, FontStyle.Bold | FontStyle.Italic);
			this.Zone_EA2.ForeColor = Color.Black;
			this.Zone_EA2.ImeMode = ImeMode.NoControl;
			this.Zone_EA2.Location = new Point(458, 50);
			this.Zone_EA2.Name = "Zone_EA2";
			this.Zone_EA2.Size = new Size(174, 27);
			this.Zone_EA2.TabIndex = 156;
			this.Zone_EA2.Text = "C3";
			this.Zone_EA2.TextAlign = ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.Zone_EA2, "cliquer pour sélectionner");
			this.Zone_EA2.Visible = false;
			this.Zone_EA2.MouseDown += this.Controls_MouseDown;
			this.Zone_EA2.MouseMove += this.PictTures_MouseMove;
			this.Zone_EA0.AllowDrop = true;
			this.Zone_EA0.BackColor = Color.Silver;
			this.Zone_EA0.BorderStyle = BorderStyle.Fixed3D;
			this.Zone_EA0.Cursor = Cursors.Hand;
			this.Zone_EA0.Font = new Font("Arial", 8.25f, FontStyle.Bold | FontStyle.Italic);
			this.Zone_EA0.ForeColor = Color.Black;
			this.Zone_EA0.ImeMode = ImeMode.NoControl;
			this.Zone_EA0.Location = new Point(458, 104);
			this.Zone_EA0.Name = "Zone_EA0";
			this.Zone_EA0.RightToLeft = RightToLeft.Yes;
			this.Zone_EA0.Size = new Size(174, 27);
			this.Zone_EA0.TabIndex = 154;
			this.Zone_EA0.Text = "C1";
			this.Zone_EA0.TextAlign = ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.Zone_EA0, "cliquer pour sélectionner");
			this.Zone_EA0.Visible = false;
			this.Zone_EA0.MouseDown += this.Controls_MouseDown;
			this.Zone_EA0.MouseMove += this.PictTures_MouseMove;
			this.Zone_EA3.AllowDrop = true;
			this.Zone_EA3.BackColor = Color.Silver;
			this.Zone_EA3.BorderStyle = BorderStyle.Fixed3D;
			this.Zone_EA3.Cursor = Cursors.Hand;
			this.Zone_EA3.Font = new Font("Arial", 8.25f, FontStyle.Bold | FontStyle.Italic);
			this.Zone_EA3.ForeColor = Color.Black;
			this.Zone_EA3.ImeMode = ImeMode.NoControl;
			this.Zone_EA3.Location = new Point(458, 23);
			this.Zone_EA3.Name = "Zone_EA3";
			this.Zone_EA3.Size = new Size(174, 27);
			this.Zone_EA3.TabIndex = 155;
			this.Zone_EA3.Text = "C4";
			this.Zone_EA3.TextAlign = ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.Zone_EA3, "cliquer pour sélectionner");
			this.Zone_EA3.Visible = false;
			this.Zone_EA3.MouseDown += this.Controls_MouseDown;
			this.Zone_EA3.MouseMove += this.PictTures_MouseMove;
			this.ListBox1.BorderStyle = BorderStyle.FixedSingle;
			this.ListBox1.ForeColor = Color.Black;
			this.ListBox1.FormattingEnabled = true;
			this.ListBox1.Location = new Point(324, 119);
			this.ListBox1.Name = "ListBox1";
			this.ListBox1.Size = new Size(183, 41);
			this.ListBox1.TabIndex = 216;
			this.ListBox1.Visible = false;
			this.ListBox1.MouseDown += this.ListBox1_MouseDown;
			this.ListBox1.MouseLeave += this.ListBox1_MouseLeave;
			this.ListBox1.MouseMove += this.ListBox1_MouseMove;
			this.ListBox1.MouseUp += this.ListBox1_MouseUp;
			this.btCalibre1.BackColor = Color.Transparent;
			this.btCalibre1.BackgroundImage = (Image)componentResourceManager.GetObject("btCalibre1.BackgroundImage");
			this.btCalibre1.BackgroundImageLayout = ImageLayout.Stretch;
			this.btCalibre1.ImeMode = ImeMode.NoControl;
			this.btCalibre1.Location = new Point(21, 190);
			this.btCalibre1.Margin = new Padding(0);
			this.btCalibre1.Name = "btCalibre1";
			this.btCalibre1.Size = new Size(17, 15);
			this.btCalibre1.TabIndex = 217;
			this.btCalibre1.UseVisualStyleBackColor = false;
			this.btCalibre1.Visible = false;
			this.btCalibre1.Click += this.btCalibre1_Click;
			this.btCalibre2.BackColor = Color.Transparent;
			this.btCalibre2.BackgroundImage = (Image)componentResourceManager.GetObject("btCalibre2.BackgroundImage");
			this.btCalibre2.BackgroundImageLayout = ImageLayout.Stretch;
			this.btCalibre2.ImeMode = ImeMode.NoControl;
			this.btCalibre2.Location = new Point(144, 191);
			this.btCalibre2.Margin = new Padding(0);
			this.btCalibre2.Name = "btCalibre2";
			this.btCalibre2.Size = new Size(17, 15);
			this.btCalibre2.TabIndex = 218;
			this.btCalibre2.Text = "Calibrage";
			this.btCalibre2.UseVisualStyleBackColor = false;
			this.btCalibre2.Visible = false;
			this.btCalibre2.Click += this.btCalibre1_Click;
			this.btCalibre4.BackColor = Color.Transparent;
			this.btCalibre4.BackgroundImage = (Image)componentResourceManager.GetObject("btCalibre4.BackgroundImage");
			this.btCalibre4.BackgroundImageLayout = ImageLayout.Stretch;
			this.btCalibre4.ImeMode = ImeMode.NoControl;
			this.btCalibre4.Location = new Point(144, 251);
			this.btCalibre4.Margin = new Padding(0);
			this.btCalibre4.Name = "btCalibre4";
			this.btCalibre4.Size = new Size(17, 15);
			this.btCalibre4.TabIndex = 219;
			this.btCalibre4.UseVisualStyleBackColor = false;
			this.btCalibre4.Visible = false;
			this.btCalibre4.Click += this.btCalibre1_Click;
			this.btCalibre3.BackColor = Color.Transparent;
			this.btCalibre3.BackgroundImage = (Image)componentResourceManager.GetObject("btCalibre3.BackgroundImage");
			this.btCalibre3.BackgroundImageLayout = ImageLayout.Stretch;
			this.btCalibre3.ImeMode = ImeMode.NoControl;
			this.btCalibre3.Location = new Point(21, 251);
			this.btCalibre3.Margin = new Padding(0);
			this.btCalibre3.Name = "btCalibre3";
			this.btCalibre3.Size = new Size(17, 15);
			this.btCalibre3.TabIndex = 220;
			this.btCalibre3.UseVisualStyleBackColor = false;
			this.btCalibre3.Visible = false;
			this.btCalibre3.Click += this.btCalibre1_Click;
			this.btCalibre5.BackColor = Color.Transparent;
			this.btCalibre5.BackgroundImage = (Image)componentResourceManager.GetObject("btCalibre5.BackgroundImage");
			this.btCalibre5.BackgroundImageLayout = ImageLayout.Stretch;
			this.btCalibre5.ImeMode = ImeMode.NoControl;
			this.btCalibre5.Location = new Point(21, 313);
			this.btCalibre5.Margin = new Padding(0);
			this.btCalibre5.Name = "btCalibre5";
			this.btCalibre5.Size = new Size(17, 15);
			this.btCalibre5.TabIndex = 221;
			this.btCalibre5.UseVisualStyleBackColor = false;
			this.btCalibre5.Visible = false;
			this.btCalibre5.Click += this.btCalibre1_Click;
			this.btCalibre6.BackColor = Color.Transparent;
			this.btCalibre6.BackgroundImage = (Image)componentResourceManager.GetObject("btCalibre6.BackgroundImage");
			this.btCalibre6.BackgroundImageLayout = ImageLayout.Stretch;
			this.btCalibre6.ImeMode = ImeMode.NoControl;
			this.btCalibre6.Location = new Point(144, 313);
			this.btCalibre6.Margin = new Padding(0);
			this.btCalibre6.Name = "btCalibre6";
			this.btCalibre6.Size = new Size(17, 15);
			this.btCalibre6.TabIndex = 222;
			this.btCalibre6.UseVisualStyleBackColor = false;
			this.btCalibre6.Visible = false;
			this.btCalibre6.Click += this.btCalibre1_Click;
			this.btCalibre7.BackColor = Color.Transparent;
			this.btCalibre7.BackgroundImage = (Image)componentResourceManager.GetObject("btCalibre7.BackgroundImage");
			this.btCalibre7.BackgroundImageLayout = ImageLayout.Stretch;
			this.btCalibre7.ImeMode = ImeMode.NoControl;
			this.btCalibre7.Location = new Point(21, 375);
			this.btCalibre7.Margin = new Padding(0);
			this.btCalibre7.Name = "btCalibre7";
			this.btCalibre7.Size = new Size(17, 15);
			this.btCalibre7.TabIndex = 223;
			this.btCalibre7.UseVisualStyleBackColor = false;
			this.btCalibre7.Visible = false;
			this.btCalibre7.Click += this.btCalibre1_Click;
			this.btCalibre8.BackColor = Color.Transparent;
			this.btCalibre8.BackgroundImage = (Image)componentResourceManager.GetObject("btCalibre8.BackgroundImage");
			this.btCalibre8.BackgroundImageLayout = ImageLayout.Stretch;
			this.btCalibre8.ImeMode = ImeMode.NoControl;
			this.btCalibre8.Location = new Point(144, 375);
			this.btCalibre8.Margin = new Padding(0);
			this.btCalibre8.Name = "btCalibre8";
			this.btCalibre8.Size = new Size(17, 15);
			this.btCalibre8.TabIndex = 224;
			this.btCalibre8.UseVisualStyleBackColor = false;
			this.btCalibre8.Visible = false;
			this.btCalibre8.Click += this.btCalibre1_Click;
			this.btRAZAll.BackgroundImageLayout = ImageLayout.Center;
			this.btRAZAll.ForeColor = Color.Black;
			this.btRAZAll.Image = Resources.Wire;
			this.btRAZAll.ImageAlign = ContentAlignment.TopCenter;
			this.btRAZAll.ImeMode = ImeMode.NoControl;
			this.btRAZAll.Location = new Point(72, 8);
			this.btRAZAll.Name = "btRAZAll";
			this.btRAZAll.Size = new Size(58, 56);
			this.btRAZAll.TabIndex = 229;
			this.btRAZAll.Text = "RAZ";
			this.btRAZAll.TextAlign = ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.btRAZAll, "Efface tous les paramètres.");
			this.btRAZAll.UseVisualStyleBackColor = true;
			this.btRAZAll.Click += this.btRAZAll_Click;
			this.PictAxeType.BackColor = Color.White;
			this.PictAxeType.Font = new Font("Arial", 6.75f, FontStyle.Bold);
			this.PictAxeType.ForeColor = Color.Black;
			this.PictAxeType.ImeMode = ImeMode.NoControl;
			this.PictAxeType.Location = new Point(758, 412);
			this.PictAxeType.Name = "PictAxeType";
			this.PictAxeType.Size = new Size(38, 43);
			this.PictAxeType.TabIndex = 230;
			this.PictAxeType.Text = "???";
			this.PictAxeType.TextAlign = ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.PictAxeType, "Déplacer un signal ou un type d'acquistion");
			this.BtInfo.BackgroundImageLayout = ImageLayout.Center;
			this.BtInfo.ForeColor = Color.Black;
			this.BtInfo.Image = (Image)componentResourceManager.GetObject("BtInfo.Image");
			this.BtInfo.ImageAlign = ContentAlignment.TopCenter;
			this.BtInfo.ImeMode = ImeMode.NoControl;
			this.BtInfo.Location = new Point(197, 8);
			this.BtInfo.Name = "BtInfo";
			this.BtInfo.Size = new Size(52, 56);
			this.BtInfo.TabIndex = 235;
			this.BtInfo.Text = "Info";
			this.BtInfo.TextAlign = ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.BtInfo, "Efface tous les paramètres.");
			this.BtInfo.UseVisualStyleBackColor = true;
			this.BtInfo.Click += this.BtInfo_Click;
			this.timer3.Interval = 2000;
			this.timer3.Tick += this.timer3_Tick;
			this.Panel1.Controls.Add(this.Button1);
			this.Panel1.Controls.Add(this.VuMulti4);
			this.Panel1.Controls.Add(this.VuMulti3);
			this.Panel1.Controls.Add(this.VuMulti2);
			this.Panel1.Controls.Add(this.VuMulti1);
			this.Panel1.Location = new Point(392, 376);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new Size(359, 246);
			this.Panel1.TabIndex = 236;
			this.Panel1.Visible = false;
			this.Button1.ImeMode = ImeMode.NoControl;
			this.Button1.Location = new Point(16, 11);
			this.Button1.Name = "Button1";
			this.Button1.Size = new Size(159, 27);
			this.Button1.TabIndex = 13;
			this.Button1.Tag = "50";
			this.Button1.Text = "FERMER";
			this.Button1.UseVisualStyleBackColor = true;
			this.Button1.Click += this.Button1_Click;
			this.VuMulti4._Couleur_aiguille = Color.Yellow;
			this.VuMulti4._free_base = Color.Yellow;
			this.VuMulti4._free_effect = LinearGradientMode.Vertical;
			this.VuMulti4._free_fond_1 = Color.Blue;
			this.VuMulti4._free_fond_2 = Color.Black;
			this.VuMulti4._free_grads = Color.White;
			this.VuMulti4._free_NB_grad = 12f;
			this.VuMulti4._free_offset = 20;
			this.VuMulti4._free_rayon = 75;
			this.VuMulti4._free_text = Color.Yellow;
			this.VuMulti4._free_txtmax = "25";
			this.VuMulti4._Nom_Signal = "EA0";
			this.VuMulti4._position = 36;
			this.VuMulti4.BackColor = Color.Transparent;
			this.VuMulti4.BorderStyle = BorderStyle.Fixed3D;
			this.VuMulti4.Location = new Point(212, 111);
			this.VuMulti4.Name = "VuMulti4";
			this.VuMulti4.Size = new Size(120, 59);
			this.VuMulti4.TabIndex = 207;
			this.VuMulti4.Tag = "4";
			this.VuMulti4.Visible = false;
			this.VuMulti3._Couleur_aiguille = Color.Yellow;
			this.VuMulti3._free_base = Color.Yellow;
			this.VuMulti3._free_effect = LinearGradientMode.Vertical;
			this.VuMulti3._free_fond_1 = Color.Blue;
			this.VuMulti3._free_fond_2 = Color.Black;
			this.VuMulti3._free_grads = Color.White;
			this.VuMulti3._free_NB_grad = 12f;
			this.VuMulti3._free_offset = 20;
			this.VuMulti3._free_rayon = 75;
			this.VuMulti3._free_text = Color.Yellow;
			this.VuMulti3._free_txtmax = "25";
			this.VuMulti3._Nom_Signal = "EA0";
			this.VuMulti3._position = 36;
			this.VuMulti3.BackColor = Color.Transparent;
			this.VuMulti3.BorderStyle = BorderStyle.Fixed3D;
			this.VuMulti3.Location = new Point(84, 111);
			this.VuMulti3.Name = "VuMulti3";
			this.VuMulti3.Size = new Size(120, 59);
			this.VuMulti3.TabIndex = 206;
			this.VuMulti3.Tag = "3";
			this.VuMulti3.Visible = false;
			this.VuMulti2._Couleur_aiguille = Color.Yellow;
			this.VuMulti2._free_base = Color.Yellow;
			this.VuMulti2._free_effect = LinearGradientMode.Vertical;
			this.VuMulti2._free_fond_1 = Color.Blue;
			this.VuMulti2._free_fond_2 = Color.Black;
			this.VuMulti2._free_grads = Color.White;
			this.VuMulti2._free_NB_grad = 12f;
			this.VuMulti2._free_offset = 20;
			this.VuMulti2._free_rayon = 75;
			this.VuMulti2._free_text = Color.Yellow;
			this.VuMulti2._free_txtmax = "25";
			this.VuMulti2._Nom_Signal = "EA0";
			this.VuMulti2._position = 36;
			this.VuMulti2.BackColor = Color.Transparent;
			this.VuMulti2.BorderStyle = BorderStyle.Fixed3D;
			this.VuMulti2.Location = new Point(212, 46);
			this.VuMulti2.Name = "VuMulti2";
			this.VuMulti2.Size = new Size(120, 59);
			this.VuMulti2.TabIndex = 205;
			this.VuMulti2.Tag = "2";
			this.VuMulti2.Visible = false;
			this.VuMulti1._Couleur_aiguille = Color.Yellow;
			this.VuMulti1._free_base = Color.Yellow;
			this.VuMulti1._free_effect = LinearGradientMode.Vertical;
			this.VuMulti1._free_fond_1 = Color.Blue;
			this.VuMulti1._free_fond_2 = Color.Black;
			this.VuMulti1._free_grads = Color.White;
			this.VuMulti1._free_NB_grad = 12f;
			this.VuMulti1._free_offset = 20;
			this.VuMulti1._free_rayon = 75;
			this.VuMulti1._free_text = Color.Yellow;
			this.VuMulti1._free_txtmax = "25";
			this.VuMulti1._Nom_Signal = "EA0";
			this.VuMulti1._position = 36;
			this.VuMulti1.BackColor = Color.Transparent;
			this.VuMulti1.BorderStyle = BorderStyle.Fixed3D;
			this.VuMulti1.Location = new Point(86, 46);
			this.VuMulti1.Name = "VuMulti1";
			this.VuMulti1.Size = new Size(120, 59);
			this.VuMulti1.TabIndex = 204;
			this.VuMulti1.Tag = "1";
			this.VuMulti1.Visible = false;
			this.Vu1._Couleur_aiguille = Color.Yellow;
			this.Vu1._free_base = Color.Yellow;
			this.Vu1._free_effect = LinearGradientMode.Vertical;
			this.Vu1._free_fond_1 = Color.Blue;
			this.Vu1._free_fond_2 = Color.Black;
			this.Vu1._free_grads = Color.White;
			this.Vu1._free_NB_grad = 12f;
			this.Vu1._free_offset = 20;
			this.Vu1._free_rayon = 75;
			this.Vu1._free_text = Color.Yellow;
			this.Vu1._free_txtmax = "25";
			this.Vu1._Nom_Signal = "EA0";
			this.Vu1._position = 36;
			this.Vu1.BackColor = Color.Transparent;
			this.Vu1.BorderStyle = BorderStyle.Fixed3D;
			this.Vu1.Location = new Point(4, 187);
			this.Vu1.Name = "Vu1";
			this.Vu1.Size = new Size(120, 59);
			this.Vu1.TabIndex = 202;
			this.Vu1.Tag = "0";
			this.Vu1.Visible = false;
			this.Vu1.MouseDown += this.Vu1_MouseDown;
			this.Vu2._Couleur_aiguille = Color.Yellow;
			this.Vu2._free_base = Color.Yellow;
			this.Vu2._free_effect = LinearGradientMode.Vertical;
			this.Vu2._free_fond_1 = Color.Blue;
			this.Vu2._free_fond_2 = Color.Black;
			this.Vu2._free_grads = Color.White;
			this.Vu2._free_NB_grad = 12f;
			this.Vu2._free_offset = 20;
			this.Vu2._free_rayon = 75;
			this.Vu2._free_text = Color.Yellow;
			this.Vu2._free_txtmax = "25";
			this.Vu2._Nom_Signal = "EA0";
			this.Vu2._position = 36;
			this.Vu2.BackColor = Color.Transparent;
			this.Vu2.BorderStyle = BorderStyle.Fixed3D;
			this.Vu2.Location = new Point(128, 187);
			this.Vu2.Name = "Vu2";
			this.Vu2.Size = new Size(120, 59);
			this.Vu2.TabIndex = 203;
			this.Vu2.Tag = "1";
			this.Vu2.Visible = false;
			this.Vu2.MouseDown += this.Vu1_MouseDown;
			this.Vu8._Couleur_aiguille = Color.Yellow;
			this.Vu8._free_base = Color.Yellow;
			this.Vu8._free_effect = LinearGradientMode.Vertical;
			this.Vu8._free_fond_1 = Color.Blue;
			this.Vu8._free_fond_2 = Color.Black;
			this.Vu8._free_grads = Color.White;
			this.Vu8._free_NB_grad = 12f;
			this.Vu8._free_offset = 20;
			this.Vu8._free_rayon = 75;
			this.Vu8._free_text = Color.Yellow;
			this.Vu8._free_txtmax = "25";
			this.Vu8._Nom_Signal = "EA0";
			this.Vu8._position = 36;
			this.Vu8.BackColor = Color.Transparent;
			this.Vu8.BorderStyle = BorderStyle.Fixed3D;
			this.Vu8.Location = new Point(128, 371);
			this.Vu8.Name = "Vu8";
			this.Vu8.Size = new Size(120, 59);
			this.Vu8.TabIndex = 210;
			this.Vu8.Tag = "7";
			this.Vu8.Visible = false;
			this.Vu8.MouseDown += this.Vu1_MouseDown;
			this.Vu6._Couleur_aiguille = Color.Yellow;
			this.Vu6._free_base = Color.Yellow;
			this.Vu6._free_effect = LinearGradientMode.Vertical;
			this.Vu6._free_fond_1 = Color.Blue;
			this.Vu6._free_fond_2 = Color.Black;
			this.Vu6._free_grads = Color.White;
			this.Vu6._free_NB_grad = 12f;
			this.Vu6._free_offset = 20;
			this.Vu6._free_rayon = 75;
			this.Vu6._free_text = Color.Yellow;
			this.Vu6._free_txtmax = "25";
			this.Vu6._Nom_Signal = "EA0";
			this.Vu6._position = 36;
			this.Vu6.BackColor = Color.Transparent;
			this.Vu6.BorderStyle = BorderStyle.Fixed3D;
			this.Vu6.Location = new Point(128, 309);
			this.Vu6.Name = "Vu6";
			this.Vu6.Size = new Size(120, 59);
			this.Vu6.TabIndex = 209;
			this.Vu6.Tag = "5";
			this.Vu6.Visible = false;
			this.Vu6.MouseDown += this.Vu1_MouseDown;
			this.Vu4._Couleur_aiguille = Color.Yellow;
			this.Vu4._free_base = Color.Yellow;
			this.Vu4._free_effect = LinearGradientMode.Vertical;
			this.Vu4._free_fond_1 = Color.Blue;
			this.Vu4._free_fond_2 = Color.Black;
			this.Vu4._free_grads = Color.White;
			this.Vu4._free_NB_grad = 12f;
			this.Vu4._free_offset = 20;
			this.Vu4._free_rayon = 75;
			this.Vu4._free_text = Color.Yellow;
			this.Vu4._free_txtmax = "25";
			this.Vu4._Nom_Signal = "EA0";
			this.Vu4._position = 36;
			this.Vu4.BackColor = Color.Transparent;
			this.Vu4.BorderStyle = BorderStyle.Fixed3D;
			this.Vu4.Location = new Point(128, 247);
			this.Vu4.Name = "Vu4";
			this.Vu4.Size = new Size(120, 59);
			this.Vu4.TabIndex = 208;
			this.Vu4.Tag = "3";
			this.Vu4.Visible = false;
			this.Vu4.MouseDown += this.Vu1_MouseDown;
			this.Vu7._Couleur_aiguille = Color.Yellow;
			this.Vu7._free_base = Color.Yellow;
			this.Vu7._free_effect = LinearGradientMode.Vertical;
			this.Vu7._free_fond_1 = Color.Blue;
			this.Vu7._free_fond_2 = Color.Black;
			this.Vu7._free_grads = Color.White;
			this.Vu7._free_NB_grad = 12f;
			this.Vu7._free_offset = 20;
			this.Vu7._free_rayon = 75;
			this.Vu7._free_text = Color.Yellow;
			this.Vu7._free_txtmax = "25";
			this.Vu7._Nom_Signal = "EA0";
			this.Vu7._position = 36;
			this.Vu7.BackColor = Color.Transparent;
			this.Vu7.BorderStyle = BorderStyle.Fixed3D;
			this.Vu7.Location = new Point(4, 371);
			this.Vu7.Name = "Vu7";
			this.Vu7.Size = new Size(120, 59);
			this.Vu7.TabIndex = 206;
			this.Vu7.Tag = "6";
			this.Vu7.Visible = false;
			this.Vu7.MouseDown += this.Vu1_MouseDown;
			this.Vu5._Couleur_aiguille = Color.Yellow;
			this.Vu5._free_base = Color.Yellow;
			this.Vu5._free_effect = LinearGradientMode.Vertical;
			this.Vu5._free_fond_1 = Color.Blue;
			this.Vu5._free_fond_2 = Color.Black;
			this.Vu5._free_grads = Color.White;
			this.Vu5._free_NB_grad = 12f;
			this.Vu5._free_offset = 20;
			this.Vu5._free_rayon = 75;
			this.Vu5._free_text = Color.Yellow;
			this.Vu5._free_txtmax = "25";
			this.Vu5._Nom_Signal = "EA0";
			this.Vu5._position = 36;
			this.Vu5.BackColor = Color.Transparent;
			this.Vu5.BorderStyle = BorderStyle.Fixed3D;
			this.Vu5.Location = new Point(4, 309);
			this.Vu5.Name = "Vu5";
			this.Vu5.Size = new Size(120, 59);
			this.Vu5.TabIndex = 205;
			this.Vu5.Tag = "4";
			this.Vu5.Visible = false;
			this.Vu5.MouseDown += this.Vu1_MouseDown;
			this.Vu3._Couleur_aiguille = Color.Yellow;
			this.Vu3._free_base = Color.Yellow;
			this.Vu3._free_effect = LinearGradientMode.Vertical;
			this.Vu3._free_fond_1 = Color.Blue;
			this.Vu3._free_fond_2 = Color.Black;
			this.Vu3._free_grads = Color.White;
			this.Vu3._free_NB_grad = 12f;
			this.Vu3._free_offset = 20;
			this.Vu3._free_rayon = 75;
			this.Vu3._free_text = Color.Yellow;
			this.Vu3._free_txtmax = "25";
			this.Vu3._Nom_Signal = "EA0";
			this.Vu3._position = 36;
			this.Vu3.BackColor = Color.Transparent;
			this.Vu3.BorderStyle = BorderStyle.Fixed3D;
			this.Vu3.Location = new Point(4, 247);
			this.Vu3.Name = "Vu3";
			this.Vu3.Size = new Size(120, 59);
			this.Vu3.TabIndex = 204;
			this.Vu3.Tag = "2";
			this.Vu3.Visible = false;
			this.Vu3.MouseDown += this.Vu1_MouseDown;
			this.GroupBox1.BackgroundImage = Resources.MOrphyAxe1;
			this.GroupBox1.BackgroundImageLayout = ImageLayout.Stretch;
			this.GroupBox1.Location = new Point(255, 7);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(200, 153);
			this.GroupBox1.TabIndex = 237;
			base.AllowDrop = true;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.LightSteelBlue;
			base.ClientSize = new Size(892, 689);
			base.ControlBox = false;
			base.Controls.Add(this.Panel1);
			base.Controls.Add(this.btCalibre2);
			base.Controls.Add(this.btCalibre1);
			base.Controls.Add(this.btCalibre8);
			base.Controls.Add(this.btCalibre7);
			base.Controls.Add(this.btCalibre6);
			base.Controls.Add(this.btCalibre5);
			base.Controls.Add(this.btCalibre3);
			base.Controls.Add(this.btCalibre4);
			base.Controls.Add(this.ListBox1);
			base.Controls.Add(this.Label1);
			base.Controls.Add(this.PictAxeType);
			base.Controls.Add(this.PictPas);
			base.Controls.Add(this.PictTime);
			base.Controls.Add(this.PictWrite);
			base.Controls.Add(this.PicturePoub);
			base.Controls.Add(this.PictAxeY8);
			base.Controls.Add(this.PictAxeY7);
			base.Controls.Add(this.PictAxeY6);
			base.Controls.Add(this.PictAxeY5);
			base.Controls.Add(this.PictAxeY4);
			base.Controls.Add(this.PictAxeY3);
			base.Controls.Add(this.PictAxeY2);
			base.Controls.Add(this.PictAxeY1);
			base.Controls.Add(this.PictAxeX);
			base.Controls.Add(this.PictAxeY);
			base.Controls.Add(this.CheckVue8);
			base.Controls.Add(this.CheckVue7);
			base.Controls.Add(this.CheckVue6);
			base.Controls.Add(this.CheckVue5);
			base.Controls.Add(this.CheckVue4);
			base.Controls.Add(this.CheckVue3);
			base.Controls.Add(this.CheckVue2);
			base.Controls.Add(this.CheckVue1);
			base.Controls.Add(this.BTVue8);
			base.Controls.Add(this.BTVue7);
			base.Controls.Add(this.BTVue6);
			base.Controls.Add(this.BTVue5);
			base.Controls.Add(this.BTVue4);
			base.Controls.Add(this.BTVue3);
			base.Controls.Add(this.BTVue2);
			base.Controls.Add(this.BTVue1);
			base.Controls.Add(this.BT_CONNECTION);
			base.Controls.Add(this.Bt_TP);
			base.Controls.Add(this.Bt_QUITTER);
			base.Controls.Add(this.BtInfo);
			base.Controls.Add(this.btRAZAll);
			base.Controls.Add(this.Bt_ACQUISITION);
			base.Controls.Add(this.Zone_EA1);
			base.Controls.Add(this.Zone_EA2);
			base.Controls.Add(this.Zone_EA0);
			base.Controls.Add(this.Zone_EA3);
			base.Controls.Add(this.PictGraphe);
			base.Controls.Add(this.Vu1);
			base.Controls.Add(this.Vu2);
			base.Controls.Add(this.Vu8);
			base.Controls.Add(this.Vu6);
			base.Controls.Add(this.Vu4);
			base.Controls.Add(this.Vu7);
			base.Controls.Add(this.Vu5);
			base.Controls.Add(this.Vu3);
			base.Controls.Add(this.GroupBox1);
			this.DoubleBuffered = true;
			base.Name = "FirstMicroOrphy";
			base.ShowInTaskbar = false;
			base.WindowState = FormWindowState.Maximized;
			base.FormClosed += this.FirstPage_FormClosed;
			base.Load += this.FirstPage_Load;
			base.Shown += this.FirstPage_Shown;
			base.DragDrop += this.FirstPage_DragDrop;
			base.DragOver += this.FirstPage_DragOver;
			base.Paint += this.FirstPagePaint;
			base.Resize += this.FirstPage_Resize;
			this.ContextMenu1.ResumeLayout(false);
			((ISupportInitialize)this.PictTime).EndInit();
			((ISupportInitialize)this.PictWrite).EndInit();
			((ISupportInitialize)this.PicturePoub).EndInit();
			((ISupportInitialize)this.BTVue8).EndInit();
			((ISupportInitialize)this.BTVue7).EndInit();
			((ISupportInitialize)this.BTVue6).EndInit();
			((ISupportInitialize)this.BTVue5).EndInit();
			((ISupportInitialize)this.BTVue4).EndInit();
			((ISupportInitialize)this.BTVue3).EndInit();
			((ISupportInitialize)this.BTVue2).EndInit();
			((ISupportInitialize)this.BTVue1).EndInit();
			((ISupportInitialize)this.PictAxeY).EndInit();
			((ISupportInitialize)this.PictGraphe).EndInit();
			((ISupportInitialize)this.PictPas).EndInit();
			this.Panel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
