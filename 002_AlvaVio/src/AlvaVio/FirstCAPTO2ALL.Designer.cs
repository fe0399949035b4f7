using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlvaVio.Properties;
using VuMetre;

namespace AlvaVio
{
	public partial class FirstCAPTO2ALL : Form
	{
		public static byte numCALIBRAGE;

		private BufferedGraphicsContext context;

		private BufferedGraphics grafx;

		private bool CLOSE_FOR_ACQUI;

		private bool RUN_DRAW;

		private _TY_ECRAN ECRAN;

		private short NbreVUES;

		private System.Threading.Thread GTIThread;

		private bool DEBUG_TEST;

		private bool FINI_PROCESS;

		private bool MODE_MULTI;

		private Color[] TabColor = new Color[12]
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

		private Rectangle FdragBoxFromMouseDown;

		private Point FscreenOffset;

		public bool ALLCourbes;

		private float[] ValMulti = new float[0];

		private int FObjetMove = -1;

		private int FObjetMoveCalibre = -1;

		private string FObjetMoveName = "";

		private short mnuButton = -1;

		private short SignalAxeX = -1;

		private short type_acqui = -1;

		private byte[] TypeAfficheur = new byte[0];

		public _Vue_TEMP[] TmpVue = new _Vue_TEMP[12];

		private short[] ActuDB15 = new short[] { -1, -1, -1, -1 };

		private short[] OldDB15 = new short[] { -1, -1, -1, -1 };

		private IContainer components;

		private nvu Vu4;
		private nvu Vu6;
		private nvu Vu8;
		private nvu Vu10;
		private nvu Vu9;
		private nvu Vu7;
		private nvu Vu5;
		private nvu Vu3;
		private nvu Vu2;
		private nvu Vu1;

		private Timer timer2;

		private Timer timer1;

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

		private nvu Vu12;
		private nvu Vu11;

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

		private Button btCalibre9;

		private Button btCalibre10;

		private Button btCalibre12;

		private Button btCalibre11;

		private ToolTip toolTip1;

		internal Button btRAZAll;

		internal Label PictAxeType;

		internal Label PictAxeY16;

		internal Label PictAxeY15;

		internal Label PictAxeY14;

		internal Label PictAxeY13;

		internal Button BtInfo;

		private Timer timer3;

		private ToolStripMenuItem toolStripMenuItem3;

		internal Panel Panel1;

		internal Button Button1;

		private nvu VuMulti4;

		private nvu VuMulti3;

		private nvu VuMulti2;

		private nvu VuMulti1;

		private PictureBox pictureBox1;

		private RadioButton radioTemporel;

		private RadioButton radioManuel;

		private RadioButton radioPasPas;

		private Button BtTerrain;

		private PictureBox pictureBox2;

		internal Label Zone_EA6;

		internal Label Zone_EA7;

		internal Label Zone_EA5;

		internal Label Zone_EA4;

		internal Label Zone_EA10;

		internal Label Zone_EA11;

		internal Label Zone_EA9;

		internal Label Zone_EA8;

		private Label lblNbreInterface;

		public FirstCAPTO2ALL()
		{
			InitializeComponent();
		}

		private void FirstPage_FuncResize()
		{
			PictGraphe.Width = Width - PictGraphe.Left - 15;
			PictGraphe.Height = Height - PictGraphe.Top - 45;
			Label1.Width = Width;
			int right = PictGraphe.Left + PictGraphe.Width;
			int bottom = PictGraphe.Top + PictGraphe.Height;
			PictTime.Left = right - 43;
			PictWrite.Left = right - 43;
			PictPas.Left = right - 43;
			radioTemporel.Top = PictTime.Top + 15;
			radioTemporel.Left = PictTime.Left - 20;
			radioManuel.Top = PictWrite.Top + 15;
			radioManuel.Left = PictWrite.Left - 20;
			radioPasPas.Top = PictPas.Top + 15;
			radioPasPas.Left = PictPas.Left - 20;
			PicturePoub.Left = right - 43;
			PicturePoub.Top = bottom - 43;
			PictAxeX.Left = right - 43;
			PictAxeX.Top = PictGraphe.Top + PictGraphe.Height / 2 + PictAxeX.Width / 2;
			PictAxeType.Left = right - 43;
			PictAxeType.Top = PictGraphe.Top + PictGraphe.Height / 2 + PictAxeX.Width / 2 + PictAxeX.Height + 5;
			Refresh();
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
			DrawToBuffer(grafx.Graphics, 0);
			using (Graphics screen = Graphics.FromHwnd(PictGraphe.Handle))
			{
				grafx.Render(screen);
			}
			timer2.Enabled = true;
			if (MODE_MULTI)
			{
				AjusteEcransMultimetre();
			}
		}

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
			Orphys.GTIConfig.Config.Reload = 255;
			Orphys.GBFsys.ChangeForme = false;
			if (File.Exists(Application.StartupPath + "\\debug1.txt"))
			{
				WindowState = FormWindowState.Normal;
				Left = MDIGTI2.Default.Left;
				Top = MDIGTI2.Default.Top;
				Width = MDIGTI2.Default.Width;
				Height = MDIGTI2.Default.Height - 50;
			}
			InitToolTip();
			Orphys.GBFsys.Max = 5;
			Orphys.GBFsys.Min = -5;
			Orphys.GBFsys.MaxFreq = 2000;
			ECRAN.couleur_signal = Color.Yellow;
			try
			{
				LoadEtatGenerateur();
			}
			catch
			{
			}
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
			PictAxeY9.ForeColor = TabColor[8];
			PictAxeY9.Image = ImageList1.Images[2];
			PictAxeY10.ForeColor = TabColor[9];
			PictAxeY10.Image = ImageList1.Images[2];
			PictAxeY11.ForeColor = TabColor[10];
			PictAxeY11.Image = ImageList1.Images[2];
			PictAxeY12.ForeColor = TabColor[11];
			PictAxeY12.Image = ImageList1.Images[2];
			PictAxeY13.ForeColor = TabColor[0];
			PictAxeY13.Image = ImageList1.Images[2];
			PictAxeY14.ForeColor = TabColor[1];
			PictAxeY14.Image = ImageList1.Images[2];
			PictAxeY15.ForeColor = TabColor[2];
			PictAxeY15.Image = ImageList1.Images[2];
			PictAxeY16.ForeColor = TabColor[3];
			PictAxeY16.Image = ImageList1.Images[2];
			SignalAxeX = (short)gData.AxeX_ALL;
			type_acqui = (short)gData.TYPE_ACQUI;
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
			System.Threading.Thread.Sleep(100);
			Bt_QUITTER.Enabled = true;
			Bt_ACQUISITION.Enabled = true;
		}

		private void FirstPage_Shown(object sender, EventArgs e)
		{
			FirstPage_FuncResize();
		}

		private void FirstPage_DragOver(object sender, DragEventArgs e)
		{
			bool accepted = false;
			if (FObjetMove < 230 && gData.EstDansLaZone(PictAxeX) && type_acqui != -2)
			{
				accepted = true;
			}
			if (FObjetMove > 250 && gData.EstDansLaZone(PictAxeType))
			{
				accepted = true;
			}
			if (gData.EstDansLaZone(PictAxeY) && FObjetMove < 230)
			{
				accepted = true;
			}
			if (gData.EstDansLaZone(PicturePoub) && FObjetMove > 230 && FObjetMove < 250)
			{
				accepted = true;
			}
			if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move && accepted)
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

		private void FirstPage_DragDrop(object sender, DragEventArgs e)
		{
			if (gData.EstDansLaZone(PictAxeType) && FObjetMoveName == "")
			{
				FObjetMove--;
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
				FObjetMove--;
				int index = FObjetMoveCalibre - 2;
				switch (FObjetMoveCalibre)
				{
					case 2:
					case 3:
					case 4:
					case 5:
					case 6:
					case 7:
					case 8:
					case 9:
					case 10:
					case 11:
					case 12:
					case 13:
						if (FObjetMove == 0)
						{
							FObjetMoveName = "EA0_" + (index + 1).ToString();
							gData.AjouteCapteurDansListe((short)(210 + index), 0, (byte)FObjetMove, 255);
						}
						else
						{
							FObjetMoveName = "EA1_" + (index + 1).ToString();
							gData.AjouteCapteurDansListe((short)(222 + index), 0, (byte)FObjetMove, 255);
						}
						break;
					case 30:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA0.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[0], (byte)FObjetMove, 0);
						FObjetMoveName = "C1";
						break;
					case 31:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA1.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[1], (byte)FObjetMove, 1);
						FObjetMoveName = "C2";
						break;
					case 32:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA2.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[2], (byte)FObjetMove, 2);
						FObjetMoveName = "C3";
						break;
					case 33:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA3.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[3], (byte)FObjetMove, 3);
						FObjetMoveName = "C4";
						break;
					case 34:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA4.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[4], (byte)FObjetMove, 4);
						FObjetMoveName = "C5";
						break;
					case 35:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA5.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[5], (byte)FObjetMove, 5);
						FObjetMoveName = "C6";
						break;
					case 36:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA6.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[6], (byte)FObjetMove, 6);
						FObjetMoveName = "C7";
						break;
					case 37:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA7.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[7], (byte)FObjetMove, 7);
						FObjetMoveName = "C8";
						break;
					case 38:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA8.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[8], (byte)FObjetMove, 8);
						FObjetMoveName = "C9";
						break;
					case 39:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA9.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[9], (byte)FObjetMove, 9);
						FObjetMoveName = "C10";
						break;
					case 40:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA10.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[10], (byte)FObjetMove, 10);
						FObjetMoveName = "C11";
						break;
					case 41:
						gData.AjouteCapteurDansListe(short.Parse(Zone_EA11.Tag.ToString()), Orphys.OrphyLABDetect.GAMME[11], (byte)FObjetMove, 11);
						FObjetMoveName = "C12";
						break;
				}
				if (SignalAxeX == ClsVariables.Courbes.IsPresent(FObjetMoveName))
				{
					SignalAxeX = -1;
					gData.AxeX_ALL = SignalAxeX;
					PictAxeX.Text = "";
					PictAxeX.Image = ImageList1.Images[1];
				}
				FObjetMoveName = "";
				if (gData.EstDansLaZone(PictAxeX) && FObjetMoveName == "")
				{
					SignalAxeX = -1;
					gData.AxeX_ALL = SignalAxeX;
					PictAxeX.Text = "";
					switch (FObjetMoveCalibre)
					{
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
						case 7:
						case 8:
						case 9:
						case 10:
						case 11:
						case 12:
						case 13:
							if (FObjetMove == 0)
							{
								PictAxeX.Text = "EA0_" + (index + 1).ToString();
								SignalAxeX = ClsVariables.Courbes.IsPresent("EA0_" + (index + 1).ToString());
							}
							else
							{
								PictAxeX.Text = "EA1_" + (index + 1).ToString();
								SignalAxeX = ClsVariables.Courbes.IsPresent("EA1_" + (index + 1).ToString());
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
						case 34:
							PictAxeX.Text = "C5";
							SignalAxeX = ClsVariables.Courbes.IsPresent("C5");
							break;
						case 35:
							PictAxeX.Text = "C6";
							SignalAxeX = ClsVariables.Courbes.IsPresent("C6");
							break;
						case 36:
							PictAxeX.Text = "C7";
							SignalAxeX = ClsVariables.Courbes.IsPresent("C7");
							break;
						case 37:
							PictAxeX.Text = "C8";
							SignalAxeX = ClsVariables.Courbes.IsPresent("C8");
							break;
						case 38:
							PictAxeX.Text = "C9";
							SignalAxeX = ClsVariables.Courbes.IsPresent("C9");
							break;
						case 39:
							PictAxeX.Text = "C10";
							SignalAxeX = ClsVariables.Courbes.IsPresent("C10");
							break;
						case 40:
							PictAxeX.Text = "C11";
							SignalAxeX = ClsVariables.Courbes.IsPresent("C11");
							break;
						case 41:
							PictAxeX.Text = "C12";
							SignalAxeX = ClsVariables.Courbes.IsPresent("C12");
							break;
					}
					gData.AxeX_ALL = SignalAxeX;
				}
				RefreshEcran();
			}
			else if (gData.EstDansLaZone(PicturePoub) && FObjetMoveName.Length > 0)
			{
				short courbeIndex = ClsVariables.Courbes.IsPresent(FObjetMoveName);
				if (courbeIndex >= 0)
				{
					if (SignalAxeX > courbeIndex)
					{
						SignalAxeX--;
					}
					else if (SignalAxeX == courbeIndex)
					{
						SignalAxeX = -1;
					}
					ClsVariables.Courbes.RemoveAt(courbeIndex);
					gData.AxeX_ALL = SignalAxeX;
				}
				RefreshEcran();
			}
			FObjetMoveCalibre = -1;
			FObjetMoveName = "";
			FObjetMove = -1;
			ListBox1.Visible = false;
		}

		private void FirstPage_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (!CLOSE_FOR_ACQUI)
			{
				StopConnexion();
				SaveEtatGenerateur();
				grafx.Dispose();
				foreach (Form child in MDIGTI2.Default.MdiChildren)
				{
					child.Close();
				}
				Application.ExitThread();
			}
		}

		private void Timer2Tick(object sender, EventArgs e)
		{
			RefreshEcran();
			timer2.Enabled = false;
		}

		private void FirstPagePaint(object sender, PaintEventArgs e)
		{
			timer2.Enabled = true;
		}
	}
}
