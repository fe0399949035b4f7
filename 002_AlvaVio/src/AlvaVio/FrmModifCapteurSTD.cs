/*
 * Edits one channel of ClsVariables.Courbes.Signal, normally through the shared Default instance
 * and Lance. Lance loads the channel into ConfigGraphTmp and fills the controls. The colour and
 * marker pickers write into ConfigGraphTmp at once. OK_Button_Click validates the fields, copies
 * them in and computes the virtual line, then stores ConfigGraphTmp back at INumVoie and calls
 * gData to update the main list and reprocess the data. Annuler writes nothing back, and both
 * exits reset INumVoie to -1.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace AlvaVio
{
	/// <summary>
	/// Édition d'une voie de capteur standard (menu "Editer" et double clic des pages d'accueil) :
	/// nom, unité, calibre (capteur à deux calibres), couleur et repère du signal, filtres, et grandeur virtuelle affichée à la place
	/// de la mesure (droite passant par deux points A et B : valeur = mesure × fGain + fOffset).
	/// </summary>
	public class FrmModifCapteurSTD : Form
	{
		/// <summary>
		/// Index of the channel being edited; -1 when no edit is in progress.
		/// </summary>
		private int INumVoie = -1;
		private bool m_boolTP;
		/// <summary>
		/// Holds the channel while it is edited; it is written into the shared list only in
		/// OK_Button_Click.
		/// </summary>
		private ClBD._AFFICHE_SIGNAL_N ConfigGraphTmp;

		internal TextBox TextBox1;
		internal TextBox CmbUnite;
		internal ComboBox cmbCalibre;
		internal PictureBox PictureBox1;
		internal PictureBox PictureBox2;
		internal GroupBox GrpFiltre;
		internal CheckBox chk50Hz;
		internal CheckBox chk100Hz;
		internal CheckBox chkMoy;
		internal GroupBox GrpVirtuel;
		internal CheckBox chkVirtuel;
		internal TextBox txtMesureA;
		internal TextBox txtValeurA;
		internal TextBox txtMesureB;
		internal TextBox txtValeurB;
		internal TextBox txtUniteVirtuel;
		internal Button OK_Button;
		internal Button Cancel_Button;

		public FrmModifCapteurSTD()
		{
			InitializeComponent();
			// The first form built becomes the default instance if none exists yet.
			if (defaultInstance == null)
				defaultInstance = this;
		}

		#region Default Instance
		/// <summary>
		/// Instance par défaut de la fenêtre, recréée après fermeture.
		/// </summary>
		public static FrmModifCapteurSTD Default
		{
			get
			{
				// A new window is built after the previous one is closed or disposed. Only these
				// windows get the handler that clears defaultInstance when they close.
				if (defaultInstance == null || defaultInstance.IsDisposed)
				{
					defaultInstance = new FrmModifCapteurSTD();
					defaultInstance.FormClosed += defaultInstance_FormClosed;
				}

				return defaultInstance;
			}
		}

		/// <summary>
		/// Only an instance created through Default is cleared here when it closes.
		/// </summary>
		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		private static FrmModifCapteurSTD defaultInstance;

		#endregion

		/// <summary>
		/// Remplit la fenêtre avec la voie NumVoie de ClsVariables.Courbes.Signal puis l'ouvre,
		/// en modal si Modal (la voie est alors à jour au retour). boolTP : appel depuis une
		/// feuille de TP, la fenêtre reste au premier plan.
		/// </summary>
		public void Lance(int NumVoie, bool Modal, bool boolTP = false)
		{
			// An out-of-range index returns without showing anything, and the previous contents
			// stay in the controls.
			if (NumVoie < 0 || NumVoie >= ClsVariables.Courbes.Signal.Count)
				return;
			this.INumVoie = NumVoie;
			this.m_boolTP = boolTP;
			this.ConfigGraphTmp = ClsVariables.Courbes.Signal[NumVoie];

			this.Text = this.ConfigGraphTmp.Info.NomSignalComplet + " [-Modification-]";
			this.TextBox1.Text = this.ConfigGraphTmp.Info.NomSignalComplet;
			this.CmbUnite.Text = this.ConfigGraphTmp.Info.Unite;
			// capteur à deux calibres (spectro : transmittance ou absorbance) : le calibre affiché
			ClBD._AFFICHE_SIGNAL_N c = this.ConfigGraphTmp;
			// Both calibre ranges are always listed, but the box is shown only for two-calibre
			// channels; a Calibre of 0 selects the first range, any other value the second.
			this.cmbCalibre.Visible = c.Math.DblCalibre;
			this.cmbCalibre.Items.Clear();
			this.cmbCalibre.Items.Add(c.Math.CalibreMoins + " à " + c.Math.CalibrePlus + " " + c.Info.Unite);
			this.cmbCalibre.Items.Add(c.Math.CalibreMoins2 + " à " + c.Math.CalibrePlus2 + " " + c.Info.Unite2);
			this.cmbCalibre.SelectedIndex = c.Info.Calibre == 0 ? 0 : 1;
			this.PictureBox2.BackColor = this.ConfigGraphTmp.Graph.Couleur;
			// When the marker type has no image in ImageList2, PictureBox1 keeps whatever image
			// the reused window showed before.
			if (this.ConfigGraphTmp.Graph.TypeRepereSignal < MDIGTI2.Default.ImageList2.Images.Count)
				this.PictureBox1.BackgroundImage = MDIGTI2.Default.ImageList2.Images[this.ConfigGraphTmp.Graph.TypeRepereSignal];

			this.chk50Hz.Checked = this.ConfigGraphTmp.Filtre.Filtre50Hz;
			this.chk100Hz.Checked = this.ConfigGraphTmp.Filtre.Filtre100Hz;
			this.chkMoy.Checked = this.ConfigGraphTmp.Filtre.FiltreLineaire;

			// Sans grandeur virtuelle réglée, A et B sont les bornes du calibre (droite identité).
			ClBD._GRANDEUR_VIRTUELLE_N v = this.ConfigGraphTmp.Virtuel;
			// Example: CalibreMoins 0 and CalibrePlus 10 with A equal to B show A (0, 0) and B
			// (10, 10), so each mesure equals its valeur. This only fills the fields; nothing is
			// stored unless OK is pressed with the box checked.
			if (v.PointA == v.PointB)
			{
				v.PointA = new PointF(this.ConfigGraphTmp.Math.CalibreMoins, this.ConfigGraphTmp.Math.CalibreMoins);
				v.PointB = new PointF(this.ConfigGraphTmp.Math.CalibrePlus, this.ConfigGraphTmp.Math.CalibrePlus);
			}
			this.chkVirtuel.Checked = v.GrandeurVirtuel;
			// Un point est (valeur, mesure), comme FrmMETTLER les pose.
			this.txtMesureA.Text = v.PointA.Y.ToString();
			this.txtValeurA.Text = v.PointA.X.ToString();
			this.txtMesureB.Text = v.PointB.Y.ToString();
			this.txtValeurB.Text = v.PointB.X.ToString();
			this.txtUniteVirtuel.Text = string.IsNullOrEmpty(v.strUnite) ? this.ConfigGraphTmp.Info.Unite : v.strUnite;
			// Called directly because setting Checked raises CheckedChanged only when the value
			// changes, and the fields must match the restored state either way.
			chkVirtuel_CheckedChanged(null, null);

			this.TopMost = this.m_boolTP;
			if (Modal)
				this.ShowDialog();
			else
				this.Show();
		}

		private void InitializeComponent()
		{
			this.TextBox1 = new TextBox();
			this.CmbUnite = new TextBox();
			this.cmbCalibre = new ComboBox();
			this.PictureBox1 = new PictureBox();
			this.PictureBox2 = new PictureBox();
			this.GrpFiltre = new GroupBox();
			this.chk50Hz = new CheckBox();
			this.chk100Hz = new CheckBox();
			this.chkMoy = new CheckBox();
			this.GrpVirtuel = new GroupBox();
			this.chkVirtuel = new CheckBox();
			this.txtMesureA = new TextBox();
			this.txtValeurA = new TextBox();
			this.txtMesureB = new TextBox();
			this.txtValeurB = new TextBox();
			this.txtUniteVirtuel = new TextBox();
			this.OK_Button = new Button();
			this.Cancel_Button = new Button();
			this.SuspendLayout();

			AjouteLabel(this, "Nom", 8, 12);
			this.TextBox1.Location = new Point(80, 8);
			this.TextBox1.Size = new Size(150, 20);
			AjouteLabel(this, "Unité", 8, 38);
			this.CmbUnite.Location = new Point(80, 34);
			this.CmbUnite.Size = new Size(60, 20);
			this.cmbCalibre.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbCalibre.Location = new Point(146, 34);
			this.cmbCalibre.Size = new Size(92, 21);
			AjouteLabel(this, "Couleur", 8, 66);
			this.PictureBox2.BorderStyle = BorderStyle.FixedSingle;
			this.PictureBox2.Location = new Point(80, 62);
			this.PictureBox2.Size = new Size(24, 24);
			this.PictureBox2.Click += new EventHandler(this.PictureBox2_Click);
			AjouteLabel(this, "Repère", 120, 66);
			this.PictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.PictureBox1.BackgroundImageLayout = ImageLayout.Center;
			this.PictureBox1.Location = new Point(180, 62);
			this.PictureBox1.Size = new Size(24, 24);
			this.PictureBox1.Click += new EventHandler(this.PictureBox1_Click);
			// 
			// GrpFiltre
			// 
			this.GrpFiltre.Text = "Filtres";
			this.GrpFiltre.Location = new Point(8, 94);
			this.GrpFiltre.Size = new Size(230, 46);
			this.chk50Hz.Text = "50 Hz";
			this.chk50Hz.Location = new Point(8, 18);
			this.chk50Hz.AutoSize = true;
			this.chk100Hz.Text = "100 Hz";
			this.chk100Hz.Location = new Point(74, 18);
			this.chk100Hz.AutoSize = true;
			this.chkMoy.Text = "Moyenne";
			this.chkMoy.Location = new Point(148, 18);
			this.chkMoy.AutoSize = true;
			this.GrpFiltre.Controls.Add(this.chk50Hz);
			this.GrpFiltre.Controls.Add(this.chk100Hz);
			this.GrpFiltre.Controls.Add(this.chkMoy);
			// 
			// GrpVirtuel
			// 
			this.GrpVirtuel.Text = "Grandeur virtuelle";
			this.GrpVirtuel.Location = new Point(8, 146);
			this.GrpVirtuel.Size = new Size(230, 124);
			this.chkVirtuel.Text = "Afficher la grandeur virtuelle";
			this.chkVirtuel.Location = new Point(8, 18);
			this.chkVirtuel.AutoSize = true;
			this.chkVirtuel.CheckedChanged += new EventHandler(this.chkVirtuel_CheckedChanged);
			this.GrpVirtuel.Controls.Add(this.chkVirtuel);
			AjouteLabel(this.GrpVirtuel, "Mesure", 70, 42);
			AjouteLabel(this.GrpVirtuel, "Valeur", 150, 42);
			AjouteLabel(this.GrpVirtuel, "Point A", 8, 62);
			this.txtMesureA.Location = new Point(70, 58);
			this.txtMesureA.Size = new Size(70, 20);
			this.txtValeurA.Location = new Point(150, 58);
			this.txtValeurA.Size = new Size(70, 20);
			AjouteLabel(this.GrpVirtuel, "Point B", 8, 86);
			this.txtMesureB.Location = new Point(70, 82);
			this.txtMesureB.Size = new Size(70, 20);
			this.txtValeurB.Location = new Point(150, 82);
			this.txtValeurB.Size = new Size(70, 20);
			this.GrpVirtuel.Controls.Add(this.txtMesureA);
			this.GrpVirtuel.Controls.Add(this.txtValeurA);
			this.GrpVirtuel.Controls.Add(this.txtMesureB);
			this.GrpVirtuel.Controls.Add(this.txtValeurB);
			AjouteLabel(this, "Unité virtuelle", 8, 280);
			this.txtUniteVirtuel.Location = new Point(100, 276);
			this.txtUniteVirtuel.Size = new Size(60, 20);
			// 
			// OK_Button / Cancel_Button
			// 
			this.OK_Button.Text = "OK";
			this.OK_Button.Location = new Point(80, 308);
			this.OK_Button.Size = new Size(75, 24);
			this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
			this.Cancel_Button.Text = "Annuler";
			this.Cancel_Button.Location = new Point(162, 308);
			this.Cancel_Button.Size = new Size(75, 24);
			this.Cancel_Button.Click += new EventHandler(this.Cancel_Button_Click);
			// 
			// FrmModifCapteurSTD
			// 
			this.AcceptButton = this.OK_Button;
			this.CancelButton = this.Cancel_Button;
			this.ClientSize = new Size(246, 340);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.CmbUnite);
			this.Controls.Add(this.cmbCalibre);
			this.Controls.Add(this.PictureBox2);
			this.Controls.Add(this.PictureBox1);
			this.Controls.Add(this.GrpFiltre);
			this.Controls.Add(this.GrpVirtuel);
			this.Controls.Add(this.txtUniteVirtuel);
			this.Controls.Add(this.OK_Button);
			this.Controls.Add(this.Cancel_Button);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Modification du capteur";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds an auto-sized label at (x, y) in parent; no field keeps it, since it is never
		/// changed later.
		/// </summary>
		private static void AjouteLabel(Control parent, string texte, int x, int y)
		{
			Label lbl = new Label();
			lbl.Text = texte;
			lbl.AutoSize = true;
			lbl.Location = new Point(x, y);
			parent.Controls.Add(lbl);
		}

		private void chkVirtuel_CheckedChanged(object sender, EventArgs e)
		{
			bool actif = this.chkVirtuel.Checked;
			this.txtMesureA.Enabled = actif;
			this.txtValeurA.Enabled = actif;
			this.txtMesureB.Enabled = actif;
			this.txtValeurB.Enabled = actif;
			this.txtUniteVirtuel.Enabled = actif;
		}

		/// <summary>
		/// Lit un nombre saisi avec un point ou une virgule.
		/// </summary>
		private static bool LitNombre(string texte, out float valeur)
		{
			// Same parsing as the calibration dialog: a comma is turned into a dot and the text is
			// parsed in the invariant culture.
			texte = texte.Trim().Replace(',', '.');
			return float.TryParse(texte, NumberStyles.Float, CultureInfo.InvariantCulture, out valeur);
		}

		private void PictureBox2_Click(object sender, EventArgs e)
		{
			MDIGTI2.Default.ColorDialog1.Color = this.PictureBox2.BackColor;
			// Uses the main window's ColorDialog. The new colour goes into ConfigGraphTmp at once,
			// and OK copies it again from PictureBox2.
			if (MDIGTI2.Default.ColorDialog1.ShowDialog() == DialogResult.OK)
			{
				this.PictureBox2.BackColor = MDIGTI2.Default.ColorDialog1.Color;
				this.ConfigGraphTmp.Graph.Couleur = this.PictureBox2.BackColor;
			}
		}

		/// <summary>
		/// Même correspondance DialogResult → index de ImageList2 que FrmModifCapteurVIRT.
		/// </summary>
		private void PictureBox1_Click(object sender, EventArgs e)
		{
			// The chooser's DialogResult is used as a code: OK (1) maps to image 0 and Abort
			// through No (3 to 7) map to images 1 to 5. Cancel (2) and None fall to default.
			byte a = (byte)(int)FrmTypeGraphic.Default.ShowDialog();
			switch (a)
			{
				case 1: a = 0; break;
				case 3: a = 1; break;
				case 4: a = 2; break;
				case 5: a = 3; break;
				case 6: a = 4; break;
				case 7: a = 5; break;
				default: return;	// Annuler : le repère ne change pas
			}
			this.PictureBox1.BackgroundImage = MDIGTI2.Default.ImageList2.Images[a];
			this.ConfigGraphTmp.Graph.TypeRepereSignal = a;
		}

		private void Cancel_Button_Click(object sender, EventArgs e)
		{
			// Nothing is written to the shared list, so changes made in the pickers are dropped
			// along with the fields.
			this.DialogResult = DialogResult.Cancel;
			this.INumVoie = -1;
			this.Close();
		}

		private void OK_Button_Click(object sender, EventArgs e)
		{
			if (this.TextBox1.Text.Trim().Length == 0)
			{
				MessageBox.Show("Vous devez renseigner le nom du signal", "Erreur de saisie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			float xa = 0, ya = 0, xb = 0, yb = 0;
			if (this.chkVirtuel.Checked)
			{
				// The points are checked only when the virtual quantity is on. Unparsable text and
				// equal mesures give the same message, since equal mesures would divide by zero
				// below.
				if (!LitNombre(this.txtMesureA.Text, out xa) || !LitNombre(this.txtValeurA.Text, out ya)
					|| !LitNombre(this.txtMesureB.Text, out xb) || !LitNombre(this.txtValeurB.Text, out yb) || xa == xb)
				{
					MessageBox.Show("Les points A et B doivent avoir deux mesures différentes", "Erreur de saisie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			// Both name fields get the trimmed text, while the unit is stored exactly as typed.
			this.ConfigGraphTmp.Info.NomSignal = this.TextBox1.Text.Trim();
			this.ConfigGraphTmp.Info.NomSignalComplet = this.TextBox1.Text.Trim();
			this.ConfigGraphTmp.Info.Unite = this.CmbUnite.Text;
			// The calibre is saved only when the box is shown, so single-calibre channels keep
			// their value.
			if (this.cmbCalibre.Visible)
				this.ConfigGraphTmp.Info.Calibre = (byte)this.cmbCalibre.SelectedIndex;
			this.ConfigGraphTmp.Graph.Couleur = this.PictureBox2.BackColor;
			this.ConfigGraphTmp.Filtre.Filtre50Hz = this.chk50Hz.Checked;
			this.ConfigGraphTmp.Filtre.Filtre100Hz = this.chk100Hz.Checked;
			this.ConfigGraphTmp.Filtre.FiltreLineaire = this.chkMoy.Checked;

			// The flag is saved either way; unchecking it leaves the stored points, gain, offset
			// and unit as they were.
			this.ConfigGraphTmp.Virtuel.GrandeurVirtuel = this.chkVirtuel.Checked;
			if (this.chkVirtuel.Checked)
			{
				// Droite passant par A et B : valeur = mesure × fGain + fOffset.
				this.ConfigGraphTmp.Virtuel.PointA = new PointF(ya, xa);
				this.ConfigGraphTmp.Virtuel.PointB = new PointF(yb, xb);
				// Example: A (mesure 0, valeur 32) and B (mesure 100, valeur 212) give fGain
				// 180/100 = 1.8 and fOffset 32, so a mesure of 50 shows 122.
				this.ConfigGraphTmp.Virtuel.fGain = (yb - ya) / (xb - xa);
				this.ConfigGraphTmp.Virtuel.fOffset = ya - this.ConfigGraphTmp.Virtuel.fGain * xa;
				this.ConfigGraphTmp.Virtuel.strUnite = this.txtUniteVirtuel.Text;
			}

			// The edited channel replaces the one in the shared list before gData runs, so the
			// refresh and the processing see the new settings.
			ClsVariables.Courbes.Signal[this.INumVoie] = this.ConfigGraphTmp;
			// Met à jour la ligne de la voie dans la liste des signaux de la fenêtre principale,
			// si elle y est déjà (la liste n'est remplie qu'au passage à l'acquisition).
			if (this.INumVoie < MDIGTI2.Default.ListBoxPlus1.Items.Count)
				gData.EditeFiche(this.ConfigGraphTmp, (byte)this.INumVoie);
			gData.TraitementDonnees(-1);

			this.DialogResult = DialogResult.OK;
			this.INumVoie = -1;
			this.Close();
		}
	}
}
