using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;
using VisuControls;
using VisuOutils;

namespace AlvaVio
{
	public partial class FirstOrphyLAB : Form
	{
		#region Variables membres non declares dans le designer
		public static byte numCALIBRAGE = 0;

		private BufferedGraphicsContext context;
		private BufferedGraphics grafx;
		private Graphics grafxCible;
		private Color[] TabColor = new Color[] 
		{Color.Blue, Color.DeepPink, Color.Green, Color.Red , 
		Color.Blue, Color.DeepPink, Color.Green, Color.Red, 
		Color.Blue, Color.DeepPink, Color.Green, Color.Red};
		private bool CLOSE_FOR_ACQUI = false;
		bool RUN_DRAW = false;
		private _TY_ECRAN ECRAN = new _TY_ECRAN();
		private float[] ValMulti = new float[0];
		short NbreVUES = 1;
		private int FObjetMove = -1;
		private int FObjetMoveCalibre = -1;
		private String FObjetMoveName = "";
		private Thread GTIThread;
		private bool DEBUG_TEST;
		private bool FINI_PROCESS;
		private bool MODE_MULTI;
		private short mnuButton = -1;
		private Rectangle FdragBoxFromMouseDown;
		private Point FscreenOffset;
		// si a vrai le clic dans l'afficheur envoi sur clsacqui les categories +  dans l'ensemble des autres cat
		public bool ALLCourbes = false;
		private short SignalAxeX = -1; // -1 =monte  -2 descdente -3 temps   
		private short type_acqui = -1; //-1 = acquisition normale  // -2=oscilo  // -3=xy
		private byte[] TypeAfficheur = new byte[0];

		// Contient les settings des vues
		public _Vue_TEMP[] TmpVue = new _Vue_TEMP[12];

		// CH0,1,2,3 va gerer les CTRLConn 
		// on associé chacun a son sensor
		// si un DB15 est deconnecté il faut le signaler 
		private short[] ActuDB15 = new short[] { -1, -1, -1, -1 };
		private short[] OldDB15 = new short[] { -1, -1, -1, -1 };
		#endregion

		#region Controles du designer
		#endregion

		public FirstOrphyLAB()
		{
			//Appel requis par le concepteur
			InitializeComponent();
		}

		/// <summary>
		/// Recalculer l'emplacement de l'axeY ,axeX et des pictbox en fonction du resize
		/// </summary>
		#region FirstPage_FuncResize
		void FirstPage_FuncResize()
		{

			PictGraphe.Width = this.Width - PictGraphe.Left - 15;
			PictGraphe.Height = this.Height - PictGraphe.Top - 45;
			 
			this.Label1.Width = this.Width;
			int PictGraph_Left = PictGraphe.Left + PictGraphe.Width;
			int PictGraph_Bottom = PictGraphe.Top + PictGraphe.Height;
			this.PictTime.Left = PictGraph_Left - 43;
			this.PictWrite.Left = PictGraph_Left - 43;
			this.PictPas.Left = PictGraph_Left - 43;
			this.PicturePoub.Left = PictGraph_Left - 43;
			this.PicturePoub.Top = PictGraph_Bottom - 43;
			this.PictAxeX.Left = PictGraph_Left - 43;
			this.PictAxeX.Top = (PictGraphe.Top + PictGraphe.Height / 2) + this.PictAxeX.Width / 2;
			this.PictAxeType.Left = PictGraph_Left - 43;
			this.PictAxeType.Top = (PictGraphe.Top + PictGraphe.Height / 2) + (this.PictAxeX.Width / 2) + this.PictAxeX.Height + 5;

			this.Refresh();
			context = BufferedGraphicsManager.Current;
			context.MaximumBuffer = new Size(PictGraphe.Width + 1, PictGraphe.Height + 1);
			if (this.grafx != null) this.grafx.Dispose();
			if (this.grafxCible != null) this.grafxCible.Dispose();
			this.grafxCible = this.PictGraphe.CreateGraphics();
			this.grafx = context.Allocate(this.grafxCible, new Rectangle(0, 0, this.Width, this.Height));

			DrawToBuffer(grafx.Graphics, 0);
			using (Graphics gRendu = Graphics.FromHwnd(PictGraphe.Handle))
			{
				grafx.Render(gRendu);
			}

			timer2.Enabled = true;

			if (MODE_MULTI == true)
			{
				AjusteEcransMultimetre();
			}
		}
		#endregion

		/// <summary>
		/// Place l'infobulle devant chaque bouton afin de préciser la fonction des bouton
		/// </summary>
		#region InitToolTip
		private void InitToolTip()
		{
			this.toolTip1.IsBalloon = true;
			this.toolTip1.SetToolTip(this.btCalibre1, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre2, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre3, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre4, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre5, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre6, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre7, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre8, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre9, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre10, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre11, "Calibration");
			this.toolTip1.SetToolTip(this.btCalibre12, "Calibration");
			this.toolTip1.SetToolTip(this.CheckVue1, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue2, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue3, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue4, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue5, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue6, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue7, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue8, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue9, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue10, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue11, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.CheckVue12, "Selectionner pour mettre en grand");
			this.toolTip1.SetToolTip(this.BTVue1, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue2, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue3, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue4, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue5, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue6, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue7, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue8, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue9, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue10, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue11, "Mode d'affichage");
			this.toolTip1.SetToolTip(this.BTVue12, "Mode d'affichage");
		}
		#endregion

		private void FirstPage_Load(object sender, EventArgs e)
		{
			//Parametrage du Connecteur DB15 par default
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

			#region ACTIM create et debug
			if (File.Exists(Application.StartupPath + "\\debug1.txt"))
			{
				WindowState = FormWindowState.Normal;
				this.Left = MDIGTI2.Default.Left;
				this.Top = MDIGTI2.Default.Top;
				this.Width = MDIGTI2.Default.Width;
				this.Height = MDIGTI2.Default.Height - 50;
			}
			#endregion

			int LenN = ClsVariables.Courbes.LenNormal;

			InitToolTip();

			Orphys.GBFsys.Max = 5;
			Orphys.GBFsys.Min = -5;
			Orphys.GBFsys.MaxFreq = 2000;

			// Couleur du signal
			ECRAN.couleur_signal = Color.Yellow;

			try
			{
				LoadEtatGenerateur();
			}
			catch
			{
			}

			// en fonction de interface MULTI ou UNIV il faut changer les limites
			ctrlGenerateur1.TypeGenerateur = CtrlGenerateur.eTypeInterfaceGenerateur.OrphyLAB;
			ctrlGenerateur1.FrequenceMax = (float)Orphys.FREQ_MAX_GENE;

			// si il n'y a pas deja un chargeGEner (precedente sauvegarde)
			// on charge des valeurs par defaut
			if (string.IsNullOrEmpty(Orphys.GBFsys.unitFreq))
			{
				Orphys.GBFsys.amplitude = 2.5f;
				Orphys.GBFsys.offset = 0;
				Orphys.GBFsys.ValFreq = 25f;
				Orphys.GBFsys.unitFreq = "Hz";
				Orphys.GBFsys.Formule = "";
				Orphys.GBFsys.Forme = 0;
				Orphys.GBFsys.rapport = 50;
			}
			ctrlGenerateur1.FncUpdate((float)Orphys.GBFsys.amplitude, (float)Orphys.GBFsys.offset, 
				(float)Orphys.GBFsys.ValFreq, Orphys.GBFsys.unitFreq, Orphys.GBFsys.rapport,
				Orphys.GBFsys.Formule, Orphys.GBFsys.Forme);


			//Initialisation de l’écran 
			Label1.Height = 119;
			Label1.Text = "";
			Label1.Visible = true;

			Panel1.Dock = DockStyle.Fill;

			SignalAxeX = -2;
			PictAxeX.Text = "";
			PictAxeType.Text = "";

			PictAxeX.Image = ImageList1.Images[1];//axe des X
			PictAxeY.Image = ImageList1.Images[1];//axe des X
			PictAxeType.Image = ImageList1.Images[0];//axe des temps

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

			#region VU Mode charger les params du fichier temporaire
			//Definition du Type de la VueA
			Vu1._type_VU = gData.FirstPageTypeVues[0] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu2._type_VU = gData.FirstPageTypeVues[1] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu3._type_VU = gData.FirstPageTypeVues[2] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu4._type_VU = gData.FirstPageTypeVues[3] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu5._type_VU = gData.FirstPageTypeVues[4] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu6._type_VU = gData.FirstPageTypeVues[5] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu7._type_VU = gData.FirstPageTypeVues[6] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu8._type_VU = gData.FirstPageTypeVues[7] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu9._type_VU = gData.FirstPageTypeVues[8] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu10._type_VU = gData.FirstPageTypeVues[9] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu11._type_VU = gData.FirstPageTypeVues[10] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			Vu12._type_VU = gData.FirstPageTypeVues[11] ? VuMetre.nvu.typeVU.Numeric : VuMetre.nvu.typeVU.Free180;
			#endregion

			//Recuperation des données des axes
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
			this.Refresh();

			Connexion();
			Thread.Sleep(100);

			Bt_QUITTER.Enabled = true;
			Bt_ACQUISITION.Enabled = true;
		}

		private void FirstPage_Shown(object sender, EventArgs e)
		{
			FirstPage_FuncResize();
		}

		private void FirstPage_DragOver(object sender, DragEventArgs e)
		{
			bool est_UN_CTRL = false;
			// graphe
			if (FObjetMove < 230 && gData.EstDansLaZone(PictAxeX) && type_acqui != -2)
			{ 
				est_UN_CTRL = true; 
			}
			// expérience
			if (FObjetMove > 250 && gData.EstDansLaZone(PictAxeType))
			{ 
				est_UN_CTRL = true; 
			}
			//
			if (gData.EstDansLaZone(PictAxeY) && FObjetMove < 230)
			{ 
				est_UN_CTRL = true; 
			}
			// suppression d'une courbe sur la poubelle (230-250)
			if (gData.EstDansLaZone(PicturePoub) 
				&& FObjetMove > 230 && FObjetMove < 250)
			{ 
				est_UN_CTRL = true; 
			}

			// courbe peut etre supprimée
			if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move && est_UN_CTRL)
			{ e.Effect = DragDropEffects.Copy; }
			else
			{ e.Effect = DragDropEffects.Scroll; }
		}

		private void FirstPage_Resize(object sender, EventArgs e)
		{
			FirstPage_FuncResize();
		}
	}
}
