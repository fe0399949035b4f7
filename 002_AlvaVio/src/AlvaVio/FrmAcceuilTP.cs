/*
 * Shows one row per signal in ClsVariables.Courbes, lets the user see each row's detected sensor
 * and calibrate it, then writes the chosen ranges back into the signals. Load adds a read-only
 * name box, a sensor box and a combo box per row, so row i owns panel1.Controls 3i to 3i+2. Header
 * labels and one button per row come after those, and Bt_tableau keeps the button indices. Once
 * Connexion succeeds, timer1 polls every 500 ms, refills each combo through Orphys.AcceuilTP and
 * enables BtOK only when no row with RECO above 254 has an empty list. A row button, BtOK and
 * BtCancel each call Deconnexion first, which raises STOP_SYSTEME so polling pauses.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

// End of VB project level imports

namespace AlvaVio
{
	public class FrmAcceuilTP : System.Windows.Forms.Form
	{
		
		public int ETAT;

		/// <summary>
		/// Index in panel1.Controls of row i's calibration button. It is sized for 15 rows,
		/// matching the BtReglage0 to BtReglage14 names that BtReglage recognises.
		/// </summary>
		private int[] Bt_tableau = new int[15];
		private int[] Bt_RECO = new int[15];
		private int[] Bt_GAMME = new int[15];

		/// <summary>
		/// Set by Deconnexion and cleared by BtReglage. While it is true, each tick skips polling
		/// but still re-arms the timer.
		/// </summary>
		private bool STOP_SYSTEME = false;
		/// <summary>
		/// Counts the rows built in Load, so it equals LenNormal after loading. The button loop and
		/// every tick iterate over it.
		/// </summary>
		private int NbCapteur = 0;

		public FrmAcceuilTP()
		{
			InitializeComponent();
			// The first form built with new becomes the default instance, so Default returns it
			// instead of creating a second one.
			if (defaultInstance == null)
				defaultInstance = this;
		}

		#region Default Instance
		/// <summary>
		/// Returns a default instance for the specified type, using the specified factory to construct new instances if needed.
		/// </summary>
		public static FrmAcceuilTP Default
		{
			get
			{
				// The FormClosed hook that clears the field is attached only to instances created
				// here. After such a form closes, the next access builds a fresh one.
				if (defaultInstance == null)
				{
					defaultInstance = new FrmAcceuilTP();
					defaultInstance.FormClosed += defaultInstance_FormClosed;
				}

				return defaultInstance;
			}
		}

		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		private static FrmAcceuilTP defaultInstance;

		#endregion
		private void FrmAcceuilTPLoad(System.Object sender, System.EventArgs e)
		{
			int i = 0;
			int j = 0;
			Label labelTemp2 = null, labelTemp3 = null, labelTemp4 = null;
			Label labelTemp7 = null, labelTemp8 = null;
			CheckBox CheckBoxTemp1 = null;
			panel1.Dock = System.Windows.Forms.DockStyle.Fill;

			// With no CAPTEUR entries, nothing is built and the timer is never started. BtOK stays
			// disabled as set in the designer.
			if (Fichiers.TP.CAPTEUR.Length == 0)
				return;

			for (i = 0; i < ClsVariables.Courbes.LenNormal; i++)
			{
				// Taken before the three adds, so this row's controls sit at numControl, +1 and
				// +2. panel1 starts empty, which makes numControl equal 3i.
				int numControl = panel1.Controls.Count;

				TextBox TextBoxTemp1 = new TextBox();
				TextBox TextBoxTemp2 = new TextBox();
				panel1.Controls.Add(TextBoxTemp1);
				panel1.Controls.Add(TextBoxTemp2);
				NbCapteur += 1;

				ComboBox comboTemp1 = new ComboBox();
				panel1.Controls.Add(comboTemp1);

				panel1.Controls[numControl].Left = 15;
				// Rows are 21 px apart starting at 20, so row 2 sits at 62. This leaves the top
				// strip for the header labels added later.
				panel1.Controls[numControl].Top = 21 * i + 20;
				((panel1.Controls[numControl] as TextBox)).ReadOnly = true;

				panel1.Controls[numControl + 1].Left = panel1.Controls[numControl].Left + panel1.Controls[numControl].Width + 5;
				panel1.Controls[numControl + 1].Top = 21 * i + 20;
				((panel1.Controls[numControl + 1] as TextBox)).ReadOnly = true;

				panel1.Controls[numControl + 2].Left = panel1.Controls[numControl + 1].Left + panel1.Controls[numControl + 1].Width + 5;
				panel1.Controls[numControl + 2].Top = 21 * i + 20;
				panel1.Controls[numControl + 2].Width = 100;
			}

			// Count-2 is the last row's sensor text box, so the buttons go 25 px below it. With
			// three rows that box is at 62 and the buttons land at 87.
			BtCancel.Top = panel1.Controls[panel1.Controls.Count - 2].Top + 25;
			BtOK.Top = panel1.Controls[panel1.Controls.Count - 2].Top + 25;
			this.Height = BtOK.Top + BtOK.Height + 30;

			// The header labels go after all row controls so that the 3i indexing used everywhere
			// else stays valid.
			int numControlInital = panel1.Controls.Count;

			//En Tete du tableau
			labelTemp2 = new Label();
			labelTemp3 = new Label();
			labelTemp4 = new Label();
			labelTemp7 = new Label();
			labelTemp8 = new Label();
			CheckBoxTemp1 = new CheckBox();
			panel1.Controls.Add(labelTemp2);
			panel1.Controls.Add(labelTemp3);
			panel1.Controls.Add(labelTemp4);

			panel1.Controls[numControlInital].Left = 15;
			panel1.Controls[numControlInital].Top = 4;
			panel1.Controls[numControlInital].Text = "Symbole";
			panel1.Controls[numControlInital + 1].Left = panel1.Controls[numControlInital].Left + panel1.Controls[numControlInital].Width + 5;
			panel1.Controls[numControlInital + 1].Top = 4;
			panel1.Controls[numControlInital + 1].Text = "Capteur Associé";
			panel1.Controls[numControlInital + 2].Left = panel1.Controls[numControlInital + 1].Left + panel1.Controls[numControlInital + 1].Width + 5;
			panel1.Controls[numControlInital + 2].Top = 4;
			panel1.Controls[numControlInital + 2].Text = "Etat";

			//Gestion utilisateur
			for (i = 0; i < NbCapteur; i++)
			{
				// Each button shares its row's Top and starts disabled. The timer enables it once
				// the combo gets items, and its name lets BtReglage recover the row number.
				int numControl = panel1.Controls.Count;

				//Controles ReGlages
				Color[] EtatBlink = {
					            Color.LightGray, Color.DarkRed
				            };

				// Built with a 500 and a two-colour array. Blinking is switched on here and
				// switched off by FuncClignote(false) when the button is clicked.
				VisuControls.BlinkButton ReglageTemp = new VisuControls.BlinkButton(500, EtatBlink);
				ReglageTemp.FuncClignote(true);
				panel1.Controls.Add(ReglageTemp);
				panel1.Controls[numControl].Left = 330;
				panel1.Controls[numControl].Width = 55;
				panel1.Controls[numControl].Top = 21 * i + 20;
				panel1.Controls[numControl].Height = 20;
				panel1.Controls[numControl].Text = "Etalon";
				panel1.Controls[numControl].Name = "BtReglage" + i.ToString();
				panel1.Controls[numControl].Click += new EventHandler(BtReglage);
				panel1.Controls[numControl].Enabled = false;
				panel1.Controls[numControl].Visible = true;

				// Records where this row's button landed, since it follows the header labels and
				// not the 3i block.
				Bt_tableau[i] = numControl; // Index premier capteur
			}

			for (i = 0; i < ClsVariables.Courbes.LenNormal; i++)
			{

				//Affectation sur panel1
				j = 3 * i;
				panel1.Controls[j].Text = ClsVariables.Courbes.Signal[i].Info.NomSignalComplet;
				// Only a result above 0 fills the sensor designation and the "Non connecté" state.
				// A result of 0 or less leaves both boxes empty.
				int indexfound = gData.ChercheIndexCapteur(ClsVariables.Courbes.Signal[i].Info.RECO, ClsVariables.Courbes.Signal[i].Info.GAMME);
				if (indexfound > 0)
				{
					panel1.Controls[j + 1].Text = ClsVariables.Courbes.CapteurDB15[indexfound].Designation;
					panel1.Controls[j + 2].Text = "Non connecté";
				}
			}

			//Initialisation ACCEUT TP
			Orphys.MultiGTI2[13] = 0;
			Orphys.MultiGTI2[14] = 0;
			Orphys.MultiGTI2[15] = 0;
			Orphys.MultiGTI2[16] = 0;
			Orphys.DEBUG_STR = "Connexion en cours";

			//Connexion
			if (Connexion(false))
			{
				// Connexion already enables timer1 on success. On failure it shows a message and
				// closes the form through BtCancelClick.
				timer1.Enabled = true;
			}


		}

		private void Timer1Tick(System.Object sender, System.EventArgs e)
		{
			// Disabled during the pass and re-armed at the end because DoEvents inside the loop
			// could otherwise let another tick run inside this one.
			timer1.Enabled = false;
			string substr = "";
			// The title shows the status text left by the previous tick or by the connection code.
			Text = Orphys.DEBUG_STR;

			bool AutoriseOk = true;

			if (STOP_SYSTEME == false)
			{
				if (Orphys.IsConnected(ref substr, true))
				{
					Orphys.ModeMultimetre2();
					Orphys.DEBUG_STR = "Interface connectée : " + Orphys.DEBUG_STR;
				}
				else
					Orphys.DEBUG_STR = "Connexion en cours : Verifier que le système est sous tension";

				// Any exception in the loop skips the BtOK update for this pass. The timer is
				// still re-armed below.
				try {
					for (int i = 0; i < NbCapteur; i++)
					{
						System.Windows.Forms.Application.DoEvents();
						int indexFront = 0;
						int j = 3 * i;
						short reco = ClsVariables.Courbes.Signal[i].Info.RECO;
						byte gamme = ClsVariables.Courbes.Signal[i].Info.GAMME;

						//Lecture pre-requis sur XML
						if (reco != 254)
						{
							// This is a two-step lookup: first the sensor's CapteurDB15 index,
							// then that entry's Front. A RECO of 254 keeps indexFront at 0. A
							// Front above 0 hides the row's button.
							indexFront = gData.ChercheIndexCapteur(reco, gamme);
							indexFront = ClsVariables.Courbes.CapteurDB15[indexFront].Front;
						}

						ComboBox combo = (panel1.Controls[j + 2] as ComboBox);

						Bt_RECO[i] = reco;
						Bt_GAMME[i] = gamme;

						//Libere combo
						if (reco <= 0)
							combo.Items.Clear();
						else
							Orphys.AcceuilTP(ref combo, reco, gamme);

						// Only rows with RECO above 254 drive the button and can block BtOK. Every
						// other row reads "Connecté" and has its button hidden.
						if (reco > 254)
						{
							// The first item is picked automatically the first time the list is
							// non-empty, and the row's button is enabled then.
							if (combo.SelectedIndex < 0 & combo.Items.Count > 0)
							{
								combo.SelectedIndex = 0;
								panel1.Controls[Bt_tableau[i]].Enabled = true;
							}
							if (combo.SelectedIndex >= 0)
							{
								//Choix si gestion via un automate
								if (indexFront <= 0)
								{
									panel1.Controls[Bt_tableau[i]].Visible = true;
								}
								else
								{
									panel1.Controls[Bt_tableau[i]].Visible = false;
								}
							}
							else if (combo.Items.Count == 0)
							{
								combo.Text = "Non Connecté";
								panel1.Controls[Bt_tableau[i]].Enabled = false;
								if (indexFront <= 0)
								{
									panel1.Controls[Bt_tableau[i]].Visible = true;
								}
								else
								{
									panel1.Controls[Bt_tableau[i]].Visible = false;
								}
								// An empty list on any polled row keeps BtOK disabled for this
								// pass.
								AutoriseOk = false;
							}
						}
						else
						{
							combo.Text = "Connecté";
							panel1.Controls[Bt_tableau[i]].Visible = false;
						}
					}

					if (AutoriseOk)
					{
						BtOK.Enabled = true;
					}
					else
					{
						BtOK.Enabled = false;
					}
				} catch {
				}

			}
			timer1.Enabled = true;

		}


		private void BtReglage(System.Object sender, System.EventArgs e)
		{
			string strGamme;
			int j = 0;
			int Type = -1;


			// Names up to BtReglage14 are matched. Any other name leaves row 0.
			if ((sender as Button).Name == "BtReglage0")
				j = 0;
			if ((sender as Button).Name == "BtReglage1")
				j = 1;
			if ((sender as Button).Name == "BtReglage2")
				j = 2;
			if ((sender as Button).Name == "BtReglage3")
				j = 3;
			if ((sender as Button).Name == "BtReglage4")
				j = 4;
			if ((sender as Button).Name == "BtReglage5")
				j = 5;
			if ((sender as Button).Name == "BtReglage6")
				j = 6;
			if ((sender as Button).Name == "BtReglage7")
				j = 7;
			if ((sender as Button).Name == "BtReglage8")
				j = 8;
			if ((sender as Button).Name == "BtReglage9")
				j = 9;
			if ((sender as Button).Name == "BtReglage10")
				j = 10;
			if ((sender as Button).Name == "BtReglage11")
				j = 11;
			if ((sender as Button).Name == "BtReglage12")
				j = 12;
			if ((sender as Button).Name == "BtReglage13")
				j = 13;
			if ((sender as Button).Name == "BtReglage14")
				j = 14;

			// Row j's combo is the third control of its block, at 3j+2.
			strGamme = (panel1.Controls[(j) * 3 + 2] as ComboBox).Text;

			(sender as VisuControls.BlinkButton).FuncClignote(false);
			timer1.Enabled = false;
			// The link is closed and the polling stopped before a calibration form takes over the
			// interface.
			Deconnexion();
			gData.WaitTime(200);

			if (Orphys.IsGTI2())
			{
				if (strGamme.Contains("G"))
					Type = 232;
				else if (strGamme.Contains("H"))
					Type = 233;
				else if (strGamme.Contains("I"))
					Type = 234;
				else if (strGamme.Contains("J"))
					Type = 235;
			}
			else if (Orphys.IsOrphyLAB() || Orphys.IsMORPHY() || Orphys.IsECAPTOO())
			{
				short Decalage = 0;
				// C1 to C4 map to 232 to 235, shifted by 4 when the signal's Numserie is already
				// between 236 and 239. For example, Numserie 237 with "C2" gives 233+4 = 237. If
				// no code matches, Type stays -1.
				if (ClsVariables.Courbes.Signal[j].Numserie >= 236 && ClsVariables.Courbes.Signal[j].Numserie <= 239) Decalage = 1;
				if (strGamme.Contains("C1"))
					Type = 232 + 4 * Decalage;
				else if (strGamme.Contains("C2"))
					Type = 233 + 4 * Decalage;
				else if (strGamme.Contains("C3"))
					Type = 234 + 4 * Decalage;
				else if (strGamme.Contains("C4"))
					Type = 235 + 4 * Decalage;
			}


			// Signals with CalibraADJUST above 0 open FrmMETTLER only for RECO 1096 range 1; other
			// adjusted signals open no form. All remaining signals use FrmCalibrage1.
			if (ClsVariables.Courbes.Signal[j].Math.CalibraADJUST > 0)
			{
				//Cas spaecial METTLER
				if (ClsVariables.Courbes.Signal[j].Info.RECO == 1096 && ClsVariables.Courbes.Signal[j].Info.GAMME == 1)
				{
					FrmMETTLER FrmMETTLETemp = new FrmMETTLER();
					FrmMETTLETemp.ShowD(j, Type, true);
				}
			}
			else
			{
				FrmCalibrage1 FrmCalibrage1Temp = new FrmCalibrage1();
				FrmCalibrage1Temp.ShowD(j, Type, true);
			}
			gData.WaitTime(200);
			// Setting TopMost on and then off brings the main window to the front without leaving
			// it always on top.
			MDIGTI2.Default.TopMost = true;
			MDIGTI2.Default.TopMost = false;
			// Cleared before reconnecting so the ticks poll again. Connexion re-enables timer1 on
			// success.
			STOP_SYSTEME = false;
			Connexion(false);

		}

		private void AfficheFormule(System.Object sender, System.EventArgs e)
		{
			bool visible = false;
			int j = 0;

			if ((sender as CheckBox).Checked)
				visible = true;

			for (int i = 0; i < Fichiers.TP.CAPTEUR.Length; i++)
			{
				j = 3 * i;
				// Only rows whose file-level RECO is from 100 to 253 show or hide their combo,
				// following the check box.
				if (Fichiers.TP.CAPTEUR[i].RECO >= 100 && Fichiers.TP.CAPTEUR[i].RECO < 254)
					panel1.Controls[j + 2].Visible = visible;
			}

		}

		private void BtOKClick(System.Object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			Deconnexion();
			Orphys.DEBUG_STR = "Connexion en cours";

			for (int j = 0; j < ClsVariables.Courbes.LenNormal; j++)
			{
				int i = 3 * j;
				string strGamme = (panel1.Controls[i + 2] as ComboBox).Text;
				int intGamme = 0;

				// Letters are tested before C codes, so text containing both resolves by the
				// letter. For example, "C3" gives 2, and unmatched text gives 255, which matches
				// no case below and leaves the signal unchanged.
				if (strGamme.Contains("G"))
					intGamme = 0;
				else if (strGamme.Contains("H"))
					intGamme = 1;
				else if (strGamme.Contains("I"))
					intGamme = 2;
				else if (strGamme.Contains("J"))
					intGamme = 3;
				else if (strGamme.Contains("C1"))
					intGamme = 0;
				else if (strGamme.Contains("C2"))
					intGamme = 1;
				else if (strGamme.Contains("C3"))
					intGamme = 2;
				else if (strGamme.Contains("C4"))
					intGamme = 3;
				else
					intGamme = 255;

				ClBD._AFFICHE_SIGNAL_N DBAfficheSignal = ClsVariables.Courbes.Signal[j];

				// Only GTI2, OrphyLAB and MORPHY interfaces rewrite Numserie here. Other
				// interfaces keep the loaded value.
				if (Orphys.IsGTI2())
				{
					switch (intGamme) {
						case 0:
							DBAfficheSignal.Numserie = 232;
							DBAfficheSignal.Info.NomSignal = "G";
							break;
						case 1:
							DBAfficheSignal.Numserie = 233;
							DBAfficheSignal.Info.NomSignal = "H";
							break;
						case 2:
							DBAfficheSignal.Numserie = 234;
							DBAfficheSignal.Info.NomSignal = "I";
							break;
						case 3:
							DBAfficheSignal.Numserie = 235;
							DBAfficheSignal.Info.NomSignal = "J";
							break;
					}
				}
				else if (Orphys.IsOrphyLAB() || Orphys.IsMORPHY())
				{
					short D = 0;
					// D keeps a signal in its current block of four. For example, Numserie 238
					// with "C1" becomes 236 and not 232.
					if (DBAfficheSignal.Numserie >= 236 && DBAfficheSignal.Numserie <= 239) D = 1;
					switch (intGamme) {
						case 0:
							DBAfficheSignal.Numserie = (short)(232 + D * 4);
							DBAfficheSignal.Info.NomSignal = "C1";
							break;
						case 1:
							DBAfficheSignal.Numserie = (short)(233 + D * 4);
							DBAfficheSignal.Info.NomSignal = "C2";
							break;
						case 2:
							DBAfficheSignal.Numserie = (short)(234 + D * 4);
							DBAfficheSignal.Info.NomSignal = "C3";
							break;
						case 3:
							DBAfficheSignal.Numserie = (short)(235 + D * 4);
							DBAfficheSignal.Info.NomSignal = "C4";
							break;
					}
				}
				// Storing the edited value back keeps the changes in the array whether
				// _AFFICHE_SIGNAL_N is a value type or a reference type.
				ClsVariables.Courbes.Signal[j] = DBAfficheSignal;

			}

			// Set before closing so the ShowDialog caller receives OK.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close(); // Close, pas Dispose : sous Mono une fenêtre modale libérée laisse ShowDialog tourner

		}

		private void BtCancelClick(System.Object sender, System.EventArgs e)
		{
			timer1.Enabled = false;
			Deconnexion();
			Orphys.DEBUG_STR = "Connexion en cours";
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Passing true does nothing and returns false. On detection it resets the interface, stops
		/// acquisition, empties the buffer and sets binary mode, with 10 ms pauses between steps.
		/// </summary>
		private bool Connexion(bool FalseDefaut)
		{
			string motif = "";
			if (FalseDefaut == false)
			{
				if (Orphys.IsConnected(ref motif, true))
				{
					Orphys.InitInterface();
					gData.WaitTime(10);
					Orphys.ProtStopAcqui();
					Orphys.VideBuffer();
					gData.WaitTime(10);
					Orphys.ProtModeBinaire(true);

					timer1.Enabled = true;
					return true;
				}
				else
				{
					MessageBox.Show("Aucune interface n'a été detectée");
					BtCancelClick(null, null);
				}
			}
			return false;
		}

		private void Deconnexion()
		{
			// Raised first so that any tick starting during the following waits skips polling
			// before the interface is stopped and disconnected.
			STOP_SYSTEME = true;
			gData.WaitTime(200);
			timer1.Enabled = false;
			Orphys.VideBuffer();
			Orphys.ProtStopAcqui();
			Orphys.ProtModeBinaire(true);
			gData.WaitTime(50);
			Orphys.Connexion(false);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private TextBox textBox1;
		internal System.Windows.Forms.Timer timer1;
		private Panel panel1;
		internal Button BtOK;
		internal Button BtCancel;


		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAcceuilTP));
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtOK = new System.Windows.Forms.Button();
            this.BtCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(-5, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 118);
            this.panel1.TabIndex = 51;
            // 
            // BtOK
            // 
            this.BtOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtOK.Enabled = false;
            this.BtOK.Image = ((System.Drawing.Image)(resources.GetObject("BtOK.Image")));
            this.BtOK.Location = new System.Drawing.Point(347, 4);
            this.BtOK.Name = "BtOK";
            this.BtOK.Size = new System.Drawing.Size(40, 30);
            this.BtOK.TabIndex = 52;
            this.BtOK.Click += new System.EventHandler(this.BtOKClick);
            // 
            // BtCancel
            // 
            this.BtCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtCancel.Image = ((System.Drawing.Image)(resources.GetObject("BtCancel.Image")));
            this.BtCancel.Location = new System.Drawing.Point(301, 4);
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.Size = new System.Drawing.Size(40, 30);
            this.BtCancel.TabIndex = 53;
            this.BtCancel.Click += new System.EventHandler(this.BtCancelClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(18, 229);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(208, 20);
            this.textBox1.TabIndex = 54;
            // 
            // FrmAcceuilTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(392, 268);
            this.ControlBox = false;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.BtOK);
            this.Controls.Add(this.BtCancel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAcceuilTP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmAcceuilTP";
            this.Load += new System.EventHandler(this.FrmAcceuilTPLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

	}
}
