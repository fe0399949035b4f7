/*
 * Runs a two-point recalibration of one signal. On load the signal is found, then a 300 ms timer
 * keeps reading the live value through Orphys. The user captures a reading with each Point button
 * and types the true value that goes with it. Valider fits the line through the two (reading,
 * value) pairs and passes gain and offset to AppliqueEtalonnage, which folds them into the
 * signal's AdjustGain and AdjustOffset and writes the signal back into
 * ClsVariables.Courbes.Signal. Par défaut restores the catalogue adjustment instead, and both
 * virtual steps can be overridden.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AlvaVio
{
	/// <summary>
	/// Etalonnage en deux points d'un capteur ajustable (CalibraADJUST) : la mesure en direct
	/// (multimetre) est relevée pour deux valeurs connues, le gain et l'offset d'ajustage du signal
	/// (Math.AdjustGain / Math.AdjustOffset) sont recalculés. FrmCalibrage1 fait de même pour
	/// l'étalonnage utilisateur (Signal.Calibrage).
	/// </summary>
	public class FrmCalibrage : Form
	{
		// renseignés par l'appelant (page d'accueil)
		public int numCALIBRE = -1;      // Numserie du signal
		public int numDB15;
		public int numRECO;
		public int numRESOLUTION;
		public int numADJUST1;
		public int numADJUST2;
		public int AdresseCapteur = -1;  // RECO
		public int AdressePhysique = -1; // Numserie
		public int AdresseSignal = -1;   // index dans ClsVariables.Courbes.Signal

		/// <summary>
		/// -1 means the signal is not resolved yet; code that sets m_Index and m_Signal before Load
		/// skips the lookup entirely.
		/// </summary>
		protected int m_Index = -1;
		protected ClBD._AFFICHE_SIGNAL_N m_Signal;
		protected bool m_retour;

		/// <summary>
		/// Latest live reading written by timer1_Tick; the Point buttons capture whatever value it
		/// holds at the moment of the click.
		/// </summary>
		private float m_Mesure;
		/// <summary>
		/// Slot 0 is Point 1 and slot 1 is Point 2; m_PtPris marks which slots have been captured
		/// so Valider can refuse incomplete input.
		/// </summary>
		private float[] m_PtMesure = new float[2];
		private bool[] m_PtPris = new bool[2];

		private Label lblSignal;
		private Label lblMesure;
		private Label[] lblPt = new Label[2];
		private TextBox[] txtVraie = new TextBox[2];
		private Button[] btPrendre = new Button[2];
		private Button Bt_VALIDER;
		private Button Bt_DEFAUT;
		private Button Bt_QUITTER;
		private Timer timer1;

		public FrmCalibrage()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Text = "Etalonnage";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 230);

			lblSignal = new Label { Location = new Point(10, 8), Size = new Size(340, 20), Font = new Font("Arial", 9f, FontStyle.Bold) };
			lblMesure = new Label { Location = new Point(10, 30), Size = new Size(340, 36), Font = new Font("Arial", 18f, FontStyle.Bold), ForeColor = Color.Blue, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.Fixed3D };
			Controls.Add(lblSignal);
			Controls.Add(lblMesure);
			for (int i = 0; i < 2; i++)
			{
				int y = 78 + i * 40;
				btPrendre[i] = new Button { Location = new Point(10, y), Size = new Size(90, 28), Text = "Point " + (i + 1), Tag = i };
				btPrendre[i].Click += new EventHandler(btPrendre_Click);
				lblPt[i] = new Label { Location = new Point(105, y + 6), Size = new Size(120, 20), Text = "mesure : -" };
				Controls.Add(new Label { Location = new Point(225, y + 6), Size = new Size(45, 20), Text = "valeur" });
				txtVraie[i] = new TextBox { Location = new Point(270, y + 3), Size = new Size(80, 20) };
				Controls.Add(btPrendre[i]);
				Controls.Add(lblPt[i]);
				Controls.Add(txtVraie[i]);
			}
			Bt_VALIDER = new Button { Location = new Point(10, 180), Size = new Size(100, 36), Text = "Valider" };
			Bt_DEFAUT = new Button { Location = new Point(130, 180), Size = new Size(100, 36), Text = "Par défaut" };
			Bt_QUITTER = new Button { Location = new Point(250, 180), Size = new Size(100, 36), Text = "Annuler" };
			Bt_VALIDER.Click += new EventHandler(Bt_VALIDER_Click);
			Bt_DEFAUT.Click += new EventHandler(Bt_DEFAUT_Click);
			Bt_QUITTER.Click += new EventHandler(Bt_QUITTER_Click);
			Controls.Add(Bt_VALIDER);
			Controls.Add(Bt_DEFAUT);
			Controls.Add(Bt_QUITTER);

			timer1 = new Timer();
			timer1.Interval = 300;
			timer1.Tick += new EventHandler(timer1_Tick);
			Load += new EventHandler(FrmCalibrage_Load);
			FormClosed += delegate { timer1.Enabled = false; };
		}

		private void FrmCalibrage_Load(object sender, EventArgs e)
		{
			// Lookup order: AdresseSignal if it is in range, otherwise a search on Numserie and
			// RECO. AdressePhysique and AdresseCapteur are used when they are non-negative, else
			// numCALIBRE and numRECO. The first match wins.
			if (m_Index < 0)
			{
				// lancé depuis le menu : on retrouve le signal par son adresse
				m_Index = AdresseSignal;
				if (m_Index < 0 || m_Index >= ClsVariables.Courbes.Signal.Count)
				{
					int numserie = AdressePhysique >= 0 ? AdressePhysique : numCALIBRE;
					int reco = AdresseCapteur >= 0 ? AdresseCapteur : numRECO;
					// Reset so that an out-of-range AdresseSignal is not kept when the search
					// finds nothing.
					m_Index = -1;
					for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
					{
						if (ClsVariables.Courbes.Signal[i].Numserie == numserie && ClsVariables.Courbes.Signal[i].Info.RECO == reco)
						{
							m_Index = i;
							break;
						}
					}
				}
				if (m_Index < 0)
				{
					MessageBox.Show("Capteur introuvable");
					Close();
					return;
				}
				m_Signal = ClsVariables.Courbes.Signal[m_Index];
			}
			lblSignal.Text = m_Signal.Info.NomSignal + " (" + m_Signal.Info.Unite + ")";
			// The timer starts only once a signal is resolved, so ticks never read through an
			// unset m_Signal.
			timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabled while the reading runs so a new tick cannot start a second acquisition on
			// top of it.
			timer1.Enabled = false;
			try
			{
				Orphys.ModeMultimetre1();
				m_Mesure = Orphys.AcquiSelectionVoie(m_Signal, true);
				lblMesure.Text = m_Mesure.ToString("0.000") + " " + m_Signal.Info.Unite;
			}
			catch
			{
				// On any failure m_Mesure keeps its previous value, so a Point captured now
				// records the last good reading.
				lblMesure.Text = "---";
			}
			// la lecture peut laisser passer des événements (DoEvents) : pas de relance si la fenêtre est fermée
			timer1.Enabled = Visible && !IsDisposed;
		}

		private void btPrendre_Click(object sender, EventArgs e)
		{
			// Tag holds the point number 0 or 1 set when the buttons were built.
			int i = (int)((Button)sender).Tag;
			m_PtMesure[i] = m_Mesure;
			m_PtPris[i] = true;
			lblPt[i].Text = "mesure : " + m_Mesure.ToString("0.000");
			// The reading is used as the true value only when the field is empty, so a value
			// already typed is kept.
			if (txtVraie[i].Text.Length == 0)
				txtVraie[i].Text = m_Mesure.ToString("0.000");
		}

		private static bool LitValeur(string txt, out float val)
		{
			// Accepts either decimal mark: "1,5" becomes "1.5" and parses as 1.5 in the invariant
			// culture.
			txt = txt.Trim().Replace(",", ".");
			return float.TryParse(txt, NumberStyles.Float, CultureInfo.InvariantCulture, out val);
		}

		private void Bt_VALIDER_Click(object sender, EventArgs e)
		{
			float v1, v2;
			if (!m_PtPris[0] || !m_PtPris[1] || !LitValeur(txtVraie[0].Text, out v1) || !LitValeur(txtVraie[1].Text, out v2))
			{
				MessageBox.Show("Relever les deux points et saisir leurs valeurs");
				return;
			}
			// Equal readings would make the slope below a division by zero.
			if (m_PtMesure[0] == m_PtMesure[1])
			{
				MessageBox.Show("Les deux mesures doivent être différentes");
				return;
			}
			// droite passant par (mesure1, valeur1) et (mesure2, valeur2)
			float gain = (v2 - v1) / (m_PtMesure[1] - m_PtMesure[0]);
			// Example: readings 0.2 and 1.2 for values 0 and 100 give gain 100/1.0 = 100 and
			// offset 0 - 100*0.2 = -20.
			float offset = v1 - gain * m_PtMesure[0];
			AppliqueEtalonnage(gain, offset, new PointF(m_PtMesure[0], v1), new PointF(m_PtMesure[1], v2));
			m_retour = true;
			Close();
		}

		private void Bt_DEFAUT_Click(object sender, EventArgs e)
		{
			RetourDefaut();
			m_retour = true;
			Close();
		}

		private void Bt_QUITTER_Click(object sender, EventArgs e)
		{
			m_retour = false;
			Close();
		}

		/// <summary>
		/// Capteur ajustable : la mesure contient déjà l'ajustage (mesure = brut * AdjustGain +
		/// AdjustOffset), le nouvel ajustage est calculé sur le brut.
		/// </summary>
		protected virtual void AppliqueEtalonnage(float gain, float offset, PointF PointA, PointF PointB)
		{
			// An AdjustGain of 0 is treated as no adjustment at all (gain 1, offset 0), whatever
			// AdjustOffset holds.
			float ag = m_Signal.Math.AdjustGain == 0 ? 1f : m_Signal.Math.AdjustGain;
			float ao = m_Signal.Math.AdjustGain == 0 ? 0f : m_Signal.Math.AdjustOffset;
			// valeur = gain * (brut * ag + ao) + offset
			m_Signal.Math.AdjustGain = (float)Math.Round(gain * ag, 5);
			m_Signal.Math.AdjustOffset = (float)Math.Round(gain * ao + offset, 5);
			// Writes the updated signal into the shared list at m_Index so acquisitions after this
			// dialog use the new adjustment.
			ClsVariables.Courbes.Signal[m_Index] = m_Signal;
		}

		/// <summary>
		/// Remet l'ajustage du catalogue des capteurs (GAIN / OFFSET).
		/// </summary>
		protected virtual void RetourDefaut()
		{
			// A negative index means no catalogue entry matches RECO and GAMME, and the identity
			// adjustment is applied.
			short x = gData.ChercheIndexCapteur(m_Signal.Info.RECO, m_Signal.Info.GAMME);
			m_Signal.Math.AdjustGain = x >= 0 ? ClsVariables.Courbes.CapteurDB15[x].GAIN : 1f;
			m_Signal.Math.AdjustOffset = x >= 0 ? ClsVariables.Courbes.CapteurDB15[x].OFFSET : 0f;
			ClsVariables.Courbes.Signal[m_Index] = m_Signal;
		}
	}
}
