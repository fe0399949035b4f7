/*
 * Runs a one-shot calibration of a sensor capsule's virtual channel. ShowD maps the signal's
 * Numserie to a capsule index, shows the form modally, and writes the signal back if the user
 * ended with Terminer. On load, Bt_RUN_Click prepares the interface and starts thMULTI on a
 * background thread, which polls the ADC and stores a two-point gain and offset in
 * ClsVariables.g_Virt_Capsule. timer1 shows the thread's result on the UI thread by reading eEtat.
 * The two threads share state only through static fields, so the values persist from one
 * calibration to the next.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
namespace AlvaVio
{
	public class FrmMETTLER : Form
	{
		private const string strInfo = "  L’étalonnage s’effectue dans l’air, dans un bocal\r\n   à 1cm au dessus de l’eau de façon à considérer \r\n                 que l’on a 100%RH \r\n\r\n     (s’assurer que tout est à la même température) \r\n";

		/// <summary>
		/// Written by the worker thread and read by timer1_Tick. Before any run it holds the enum
		/// default, Erreur (0).
		/// </summary>
		private static FrmMETTLER._E_ETAT eEtat;

		private static int _AdresseCapteur;

		private static Thread TmpThread;

		/// <summary>
		/// Ends the polling loop. The thread sets it when it has a result, and Bt_QUITTER_Click
		/// sets it when the user leaves.
		/// </summary>
		private static bool FINI;

		private static float VALUE_T;

		private static float VALUE_S;

		private static bool m_boolTP;

		private static bool m_retour;

		private static int m_OldConnection;

		private static int m_IndexCapsule;

		private static ClBD._AFFICHE_SIGNAL_N m_Signal;

		private IContainer components;

		private PictureBox pictureBox1;

		private ProgressBar progressBar1;

		private Label label1;

		internal Button Bt_QUITTER;

		internal Button Bt_RUN;

		private RadioButton rdMettlerPC;

		private RadioButton rdMettlerG;

		private System.Windows.Forms.Timer timer1;

		public FrmMETTLER()
		{
			InitializeComponent();
		}

		/// <summary>
		/// In TP mode, the signal's own Numserie is saved in m_OldConnection and replaced by
		/// Connection while the dialog is open, then restored before the write-back.
		/// </summary>
		public void ShowD(int Adresse, int Connection, bool boolTP)
		{
			m_boolTP = boolTP;
			_AdresseCapteur = Adresse;
			m_OldConnection = Connection;
			if (!m_boolTP)
			{
				m_Signal = ClsVariables.Courbes.Signal[_AdresseCapteur];
			}
			else
			{
				m_Signal = ClsVariables.Courbes.Signal[_AdresseCapteur];
				m_OldConnection = m_Signal.Numserie;
				m_Signal.Numserie = (short)Connection;
			}
			// Numserie 232–235 maps to capsules 0–3, and 210–221 maps to 0–11. Any other value
			// keeps the previous static index, which is 0 on first use.
			switch (m_Signal.Numserie)
			{
				case 232:
					m_IndexCapsule = 0;
					break;
				case 233:
					m_IndexCapsule = 1;
					break;
				case 234:
					m_IndexCapsule = 2;
					break;
				case 235:
					m_IndexCapsule = 3;
					break;
				case 210:
					m_IndexCapsule = 0;
					break;
				case 211:
					m_IndexCapsule = 1;
					break;
				case 212:
					m_IndexCapsule = 2;
					break;
				case 213:
					m_IndexCapsule = 3;
					break;
				case 214:
					m_IndexCapsule = 4;
					break;
				case 215:
					m_IndexCapsule = 5;
					break;
				case 216:
					m_IndexCapsule = 6;
					break;
				case 217:
					m_IndexCapsule = 7;
					break;
				case 218:
					m_IndexCapsule = 8;
					break;
				case 219:
					m_IndexCapsule = 9;
					break;
				case 220:
					m_IndexCapsule = 10;
					break;
				case 221:
					m_IndexCapsule = 11;
					break;
			}
			ShowDialog();
			// Only Bt_QUITTER_Click sets m_retour, so the signal is copied back into
			// Courbes.Signal only on that path.
			if (m_retour)
			{
				if (!m_boolTP)
				{
					ClsVariables.Courbes.Signal[_AdresseCapteur] = m_Signal;
				}
				else
				{
					m_Signal.Numserie = (short)m_OldConnection;
					ClsVariables.Courbes.Signal[_AdresseCapteur] = m_Signal;
				}
			}
			base.Dispose();
		}

		private void FrmMETTLER_Load(object sender, EventArgs e)
		{
			label1.Text = "  L’étalonnage s’effectue dans l’air, dans un bocal\r\n   à 1cm au dessus de l’eau de façon à considérer \r\n                 que l’on a 100%RH \r\n\r\n     (s’assurer que tout est à la même température) \r\n";
			progressBar1.Visible = false;
			TopMost = true;
			// Calibration starts as soon as the form loads, without a click.
			Bt_RUN_Click(null, null);
		}

		private static void thMULTI()
		{
			float fMesureZero = 0f;
			float fPourcentZero = 0f;
			float fPleineEchelle;
			// Full scale is 1024 when Orphys.IsECAPTOO or IsMORPHY is true, and 4096 otherwise.
			// The readings for those two interfaces are divided by 64 before use.
			if (Orphys.IsECAPTOO() || Orphys.IsMORPHY())
			{
				fPleineEchelle = 1024f;
			}
			else
			{
				fPleineEchelle = 4096f;
			}
			while (!FINI)
			{
				gData.WaitTime(50);
				Orphys.ModeMultimetre1();
				if (Orphys.IsECAPTOO() || Orphys.IsMORPHY())
				{
					// The temperature channel is 12 slots after the capsule on these interfaces,
					// and 4 slots after it on the others.
					VALUE_S = (float)((int)((short)(Orphys.OrphyLABDetect.ADC[m_IndexCapsule] / 64)));
					VALUE_T = (float)((int)((short)(Orphys.OrphyLABDetect.ADC[m_IndexCapsule + 12] / 64)));
				}
				else
				{
					VALUE_S = (float)((int)((short)Orphys.OrphyLABDetect.ADC[m_IndexCapsule]));
					VALUE_T = (float)((int)((short)Orphys.OrphyLABDetect.ADC[m_IndexCapsule + 4]));
				}
				// While the temperature reading is 200 or below, the loop keeps polling every 50
				// ms until FINI is set from outside.
				if (VALUE_T > 200f)
				{
					if (VALUE_S > 200f)
					{
						// Two-point line through (0, 0) and (21, measure). With VALUE_S = 2048 and
						// a full scale of 4096, the measure is 2048×15/4096 = 7.5, fGain =
						// −21/−7.5 = 2.8, and fOffset = 21 − 2.8×7.5 = 0. Because the line passes
						// through zero, the offset always comes out as 0 before rounding.
						float fMesure = VALUE_S;
						fMesure *= 15f;
						fMesure /= fPleineEchelle;
						float fPourcentAir = 21f;
						float fEcart = fMesureZero - fMesure;
						float fGain = (fPourcentZero - fPourcentAir) / fEcart;
						float fOffset = fPourcentAir - fGain * fMesure;
						ClsVariables.g_Virt_Capsule[m_IndexCapsule].PointA = new System.Drawing.PointF(fPourcentZero, fMesureZero);
						ClsVariables.g_Virt_Capsule[m_IndexCapsule].PointB = new System.Drawing.PointF(fPourcentAir, fMesure);
						ClsVariables.g_Virt_Capsule[m_IndexCapsule].fGain = (float)Math.Round((double)fGain, 5);
						ClsVariables.g_Virt_Capsule[m_IndexCapsule].fOffset = (float)Math.Round((double)fOffset, 5);
						ClsVariables.g_Virt_Capsule[m_IndexCapsule].strUnite = "%";
						eEtat = FrmMETTLER._E_ETAT.Ok;
						FINI = true;
					}
					else
					{
						// A valid temperature reading with a sensor reading of 200 or below counts
						// as a failed calibration.
						eEtat = FrmMETTLER._E_ETAT.Erreur;
						FINI = true;
					}
				}
			}
		}

		private void Bt_RUN_Click(object sender, EventArgs e)
		{
			string strPatch = "";
			eEtat = FrmMETTLER._E_ETAT.EnAttente;
			Bt_RUN.Enabled = false;
			FINI = false;
			progressBar1.Value = 0;
			progressBar1.Visible = true;
			// If the connection check fails, no thread or timer is started, and Run is enabled
			// again for a retry.
			if (Orphys.IsConnected(ref strPatch, true))
			{
				eEtat = FrmMETTLER._E_ETAT.EnAttente;
				Orphys.InitInterface();
				Orphys.ProtStopAcqui();
				Orphys.VideBuffer();
				Orphys.ProtModeBinaire(true);
				TmpThread = new Thread(new ThreadStart(FrmMETTLER.thMULTI));
				TmpThread.Priority = ThreadPriority.Highest;
				TmpThread.Start();
				timer1.Enabled = true;
			}
			else
			{
				eEtat = FrmMETTLER._E_ETAT.ErreurCOM;
				Bt_RUN.Enabled = true;
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// The bar wraps to 0 at its Maximum, so it keeps cycling as an activity indicator
			// rather than showing real progress.
			progressBar1.Value++;
			if (progressBar1.Value == progressBar1.Maximum)
			{
				progressBar1.Value = 0;
			}
			if (eEtat == FrmMETTLER._E_ETAT.EnAttente)
			{
				label1.Text = "En attente d'etalonnage";
			}
			else if (eEtat == FrmMETTLER._E_ETAT.Ok)
			{
				label1.Text = "Capteur Etalonné";
			}
			else if (eEtat == FrmMETTLER._E_ETAT.Erreur)
			{
				label1.Text = "Erreur Etalonnage : verifier le capteur !\n\n  L’étalonnage s’effectue dans l’air, dans un bocal\r\n   à 1cm au dessus de l’eau de façon à considérer \r\n                 que l’on a 100%RH \r\n\r\n     (s’assurer que tout est à la même température) \r\n\n     Enlever et remettre la capsule, puis réessayer.";
			}
			else if (eEtat == FrmMETTLER._E_ETAT.ErreurCOM)
			{
				label1.Text = "Erreur de communication";
			}
			// Any final state stops the timer, hides the bar, and enables Run again.
			if (eEtat != FrmMETTLER._E_ETAT.EnAttente)
			{
				Bt_RUN.Enabled = true;
				progressBar1.Visible = false;
				timer1.Enabled = false;
			}
			else
			{
				Bt_RUN.Enabled = false;
			}
		}

		private void Bt_QUITTER_Click(object sender, EventArgs e)
		{
			FINI = true;
			// The one-second wait gives the thread time to see FINI through its 50 ms loop before
			// Abort is called.
			gData.WaitTime(1000);
			if (TmpThread != null && TmpThread.IsAlive)
			{
				TmpThread.Abort();
			}
			m_Signal.Virtuel.PointA = ClsVariables.g_Virt_Capsule[m_IndexCapsule].PointA;
			m_Signal.Virtuel.PointB = ClsVariables.g_Virt_Capsule[m_IndexCapsule].PointB;
			m_Signal.Virtuel.fGain = ClsVariables.g_Virt_Capsule[m_IndexCapsule].fGain;
			m_Signal.Virtuel.fOffset = ClsVariables.g_Virt_Capsule[m_IndexCapsule].fOffset;
			m_Signal.Virtuel.strUnite = ClsVariables.g_Virt_Capsule[m_IndexCapsule].strUnite;
			m_Signal.Virtuel.GrandeurVirtuel = rdMettlerPC.Checked;
			// strUnite is set to "%" only by a successful calibration. If it is still empty here,
			// no calibration has stored a unit for this capsule, and mg/L is used.
			if (string.IsNullOrEmpty(m_Signal.Virtuel.strUnite))
			{
				m_Signal.Virtuel.strUnite = "mg/L";
			}
			else
			{
				m_Signal.Virtuel.strUnite = "%";
			}
			m_retour = true;
			Close(); // Close, pas Dispose : sous Mono une fenêtre modale libérée laisse ShowDialog tourner (ShowD la libère ensuite)
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMETTLER));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.label1 = new System.Windows.Forms.Label();
			this.Bt_QUITTER = new System.Windows.Forms.Button();
			this.Bt_RUN = new System.Windows.Forms.Button();
			this.rdMettlerPC = new System.Windows.Forms.RadioButton();
			this.rdMettlerG = new System.Windows.Forms.RadioButton();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			this.pictureBox1.BackgroundImage = global::AlvaVio.Properties.Resources.mettler;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Location = new System.Drawing.Point(3, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(192, 40);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.progressBar1.ForeColor = System.Drawing.Color.Red;
			this.progressBar1.Location = new System.Drawing.Point(3, 44);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(237, 11);
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 2;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 58);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(31, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "dddd";
			this.Bt_QUITTER.ForeColor = System.Drawing.Color.Black;
			this.Bt_QUITTER.Image = ((System.Drawing.Image)(resources.GetObject("Bt_QUITTER.Image")));
			this.Bt_QUITTER.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Bt_QUITTER.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Bt_QUITTER.Location = new System.Drawing.Point(259, 64);
			this.Bt_QUITTER.Name = "Bt_QUITTER";
			this.Bt_QUITTER.Size = new System.Drawing.Size(65, 56);
			this.Bt_QUITTER.TabIndex = 109;
			this.Bt_QUITTER.Text = "Terminer";
			this.Bt_QUITTER.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.Bt_QUITTER.UseVisualStyleBackColor = true;
			this.Bt_QUITTER.Click += new System.EventHandler(Bt_QUITTER_Click);
			this.Bt_RUN.ForeColor = System.Drawing.Color.Black;
			this.Bt_RUN.Image = global::AlvaVio.Properties.Resources.Arrows_143;
			this.Bt_RUN.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Bt_RUN.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Bt_RUN.Location = new System.Drawing.Point(259, 2);
			this.Bt_RUN.Name = "Bt_RUN";
			this.Bt_RUN.Size = new System.Drawing.Size(65, 56);
			this.Bt_RUN.TabIndex = 108;
			this.Bt_RUN.Text = "Lancer";
			this.Bt_RUN.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.Bt_RUN.UseVisualStyleBackColor = true;
			this.Bt_RUN.Click += new System.EventHandler(Bt_RUN_Click);
			this.rdMettlerPC.AutoSize = true;
			this.rdMettlerPC.Checked = true;
			this.rdMettlerPC.Location = new System.Drawing.Point(201, 22);
			this.rdMettlerPC.Name = "rdMettlerPC";
			this.rdMettlerPC.Size = new System.Drawing.Size(33, 17);
			this.rdMettlerPC.TabIndex = 111;
			this.rdMettlerPC.TabStop = true;
			this.rdMettlerPC.Text = "%";
			this.rdMettlerPC.UseVisualStyleBackColor = true;
			this.rdMettlerG.AutoSize = true;
			this.rdMettlerG.Location = new System.Drawing.Point(201, 5);
			this.rdMettlerG.Name = "rdMettlerG";
			this.rdMettlerG.Size = new System.Drawing.Size(50, 17);
			this.rdMettlerG.TabIndex = 110;
			this.rdMettlerG.Text = "mg/L";
			this.rdMettlerG.UseVisualStyleBackColor = true;
			this.timer1.Tick += new System.EventHandler(timer1_Tick);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(327, 178);
			base.ControlBox = false;
			base.Controls.Add(this.rdMettlerPC);
			base.Controls.Add(this.rdMettlerG);
			base.Controls.Add(this.Bt_QUITTER);
			base.Controls.Add(this.Bt_RUN);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.progressBar1);
			base.Controls.Add(this.pictureBox1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmMETTLER";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Sonde METTLER O²";
			base.Load += new System.EventHandler(FrmMETTLER_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private enum _E_ETAT
		{
			/// <summary>
			/// Erreur is 0, so it is the value of an uninitialised eEtat.
			/// </summary>
			EnAttente = 1,
			Ok = 2,
			Erreur = 0,
			ErreurCOM = -1
		}
	}
}
