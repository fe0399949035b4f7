/*
 * Runs a modal dialog that creates or edits a virtual signal whose values come from a typed
 * formula, and stores the result in the shared list ClsVariables.Courbes.Signal. Lance chooses the
 * mode: index -1 builds a new entry, any other index loads that signal. The Load handler then
 * fills the pickers, and the form stages every edit in ConfigGraphTmp. OK_Button_Click_1 validates
 * the input, writes ConfigGraphTmp back into the list and the main window's signal list, and
 * re-runs every formula. A timer checks the formula text every 200 ms and flags it when its
 * brackets or braces do not balance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	public class FrmModifCapteurVIRT : Form
	{
		/// <summary>
		/// Disposes the designer container, which owns the tooltip, the error provider and the
		/// timer, so the timer stops ticking with the form.
		/// </summary>
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Index of the signal being edited in ClsVariables.Courbes.Signal, or -1 for a new signal;
		/// the Load and OK handlers branch on it, and closing the form resets it to -1.
		/// </summary>
		private int INumVoie;
		/// <summary>
		/// Working copy of the signal settings; the handlers write into it and only the OK handler
		/// stores it back in the shared signal list.
		/// </summary>
		private ClBD._AFFICHE_SIGNAL_N ConfigGraphTmp;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		private ErrorProvider ErrFormule;
		private ToolTip toolTip1;
		internal Button OK_Button;
		internal PictureBox PictureBox2;
		internal PictureBox PictureBox1;
		internal Label Label10;
		internal GroupBox GroupBox3;
		internal TextBox TextBox6;
		internal Label Label8;
		internal Label Label7;
		internal GroupBox GroupBox2;
		internal Label Label5;
		internal TextBox TextBox1;
		internal Label Label1;
		internal Button Cancel_Button;
		internal Button Button1;
		internal Button ButtonPR;
		internal Button ButtonPL;
		internal Button ButtonP;
		internal Button ButtonDIV;
		internal Button ButtonMUL;
		internal Button ButtonADD;
		internal Button ButtonSOUS;
		internal Button Button9;
		internal Button Button8;
		internal Button Button7;
		internal Button Button6;
		internal Button Button5;
		internal Button Button4;
		internal Button Button0;
		internal Button Button3;
		internal Button Button2;
		internal Button ButtonMod;
		internal Button ButtonEX;
		internal Button ButtonPI;
		internal ComboBox ComboBox2;
		private TextBox CmbUnite;
		internal Label label2;
		internal Label label3;
		private XPGroupBox GrpFiltre;
		internal CheckBox chkMoy;
		internal CheckBox chk100Hz;
		internal CheckBox chk50Hz;
		internal ComboBox comboBox1;
		private XPGroupBox GrpAxeVirtuel;
		internal Label lbl1_unite;
		internal Label lbl0_unite;
		internal Label label4;
		internal Label label6;
		internal TextBox txt_MIN;
		internal TextBox txt_MAX;
		internal CheckBox checkBox1;
		private HScrollBar hScrollBar1;
		private Label lblNumFiltre;
		internal Button button10;

		public FrmModifCapteurVIRT()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

		}
		/// <summary>
		/// Must be called instead of a bare ShowDialog, because Load reads INumVoie and
		/// ConfigGraphTmp, which are set here first; the call blocks until the dialog closes.
		/// </summary>
		public void Lance(int NumVoie)
		{
			this.INumVoie = NumVoie;
			this.ConfigGraphTmp = new ClBD._AFFICHE_SIGNAL_N();
			if (this.INumVoie != -1)
			{
				this.ConfigGraphTmp = ClsVariables.Courbes.Signal[NumVoie];
				this.Text = this.ConfigGraphTmp.Info.NomSignal + " [-Modification-]";
				this.TextBox1.Text = this.ConfigGraphTmp.Info.NomSignal;
				this.CmbUnite.Text = this.ConfigGraphTmp.Info.Unite;
				this.TextBox6.Text = this.ConfigGraphTmp.Parser.Formule;
                // The stored point count must lie within the scroll bar's range of 2 to 209.
                this.hScrollBar1.Value = this.ConfigGraphTmp.Filtre.numLineaire;
                this.checkBox1.Checked= this.ConfigGraphTmp.AxeVirtuel.GrandeurVirtuel;
                this.txt_MAX.Enabled = this.ConfigGraphTmp.AxeVirtuel.GrandeurVirtuel;
                this.txt_MIN.Enabled = this.ConfigGraphTmp.AxeVirtuel.GrandeurVirtuel;
                this.txt_MAX.Text = this.ConfigGraphTmp.AxeVirtuel.MAX.ToString();
                this.txt_MIN.Text = this.ConfigGraphTmp.AxeVirtuel.MIN.ToString();
                this.PictureBox2.BackColor = this.ConfigGraphTmp.Graph.Couleur;
                // TypeRepereSignal is used directly as an index into the main window's ImageList2;
                // PictureBox1_Click keeps it between 0 and 5.
                this.PictureBox1.BackgroundImage =AlvaVio.MDIGTI2.Default.ImageList2.Images[this.ConfigGraphTmp.Graph.TypeRepereSignal];
			}
			this.ShowDialog();
		}

		/// <summary>
		/// Runs inside ShowDialog, so the edit fields that Lance set are already in place; a new
		/// signal gets a blue colour and marker image 0, and the colour is copied into
		/// ConfigGraphTmp so it holds even if it is never picked.
		/// </summary>
		public void FrmModifCapteurVIRT_Load(object sender, EventArgs e)
		{
			if (this.INumVoie == -1)
			{
				this.TextBox1.Text = "";
				this.TextBox6.Text = "";
				this.INumVoie = -1;
				this.PictureBox2.BackColor = Color.Blue;
                this.PictureBox1.BackgroundImage = AlvaVio.MDIGTI2.Default.ImageList2.Images[0]; //image par défaut
                this.ConfigGraphTmp.Graph.Couleur = this.PictureBox2.BackColor;
			}
            this.chk100Hz.Checked = this.ConfigGraphTmp.Filtre.Filtre100Hz;
            this.chk50Hz.Checked = this.ConfigGraphTmp.Filtre.Filtre50Hz;
            this.chkMoy.Checked = this.ConfigGraphTmp.Filtre.FiltreLineaire;
            // remplit la combo des signaux
            this.ComboBox2.Items.Clear();

            // The signal picker always offers "__TEMP" first; ComboBox2_SelectedIndexChanged
            // inserts whatever is chosen here as a braced name.
            this.ComboBox2.Items.Add("__TEMP");
            // remplit la combo des fonctions
            this.comboBox1.Items.Clear();
            // Each function entry ends with "(", so inserting one opens a call that the user must
            // close; the timer's bracket count flags it until they do.
            this.comboBox1.Items.Add("ABS(");
            this.comboBox1.Items.Add("INT(");
            this.comboBox1.Items.Add("POS(");
            this.comboBox1.Items.Add("NEG(");
            this.comboBox1.Items.Add("SQR(");
            this.comboBox1.Items.Add("SQRT(");
            this.comboBox1.Items.Add("RAC(");
            this.comboBox1.Items.Add("EXP(");
            this.comboBox1.Items.Add("LN(");
            this.comboBox1.Items.Add("LOG(");
            this.comboBox1.Items.Add("NOISE(");
            this.comboBox1.Items.Add("SIN(");
            this.comboBox1.Items.Add("COS(");
            this.comboBox1.Items.Add("TAN(");
            this.comboBox1.Items.Add("SINH(");
            this.comboBox1.Items.Add("COSH(");
            this.comboBox1.Items.Add("TANH(");
            this.comboBox1.Items.Add("ARCSIN(");
            this.comboBox1.Items.Add("ARCCOS(");
            this.comboBox1.Items.Add("ARCTAN(");
            this.comboBox1.Items.Add("ITG(");
            this.comboBox1.Items.Add("ITGD(");
            this.comboBox1.Items.Add("DERIV(");
            this.comboBox1.Items.Add("HIST(");



            // Other signals are listed only when the main window's signal list has items; in edit
            // mode the edited signal is left out by comparing full names, so a formula cannot name
            // its own signal.
            if (AlvaVio.MDIGTI2.Default.ListBoxPlus1.Items.Count > 0)
			{
				int a = 0;
				for (a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
				{
					if (this.INumVoie == -1)
					{
                        
                        this.ComboBox2.Items.Add(ClsVariables.Courbes.Signal[a].Info.NomSignalComplet);
                    }
					else if (ClsVariables.Courbes.Signal[a].Info.NomSignalComplet != ClsVariables.Courbes.Signal[this.INumVoie].Info.NomSignalComplet)
					{
                        
                        this.ComboBox2.Items.Add(ClsVariables.Courbes.Signal[a].Info.NomSignalComplet);

                    }
				}
			}
            this.checkBox1.Focus();
        }

		/// <summary>
		/// Resetting INumVoie means a later Load without Lance behaves as a new-signal session.
		/// </summary>
		public void Cancel_Button_Click_1(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.INumVoie = -1;
			this.Close();
		}
		/// <summary>
		/// Shared by the OK button and by Enter in the formula box, which passes null arguments
		/// that are not used.
		/// </summary>
		public void OK_Button_Click_1(object sender, EventArgs e)
		{
			int a;
			Font Font1;
			Color Couleur1, Couleur2;
			long NbPointMax = 0;
            // Starts at 1.25E+9 so that any real TimeStep is smaller; with no signals in the list
            // the new signal keeps this value, and NbPointMax stays 0.
            double ReptX = 1.25E+9;
            for (a = 0; a < ClsVariables.Courbes.Signal.Count; a++)
            {
                if (ClsVariables.Courbes.Signal[a].NbData > NbPointMax)
                {
                    NbPointMax = ClsVariables.Courbes.Signal[a].NbData;
                }
                if (ClsVariables.Courbes.Signal[a].TimeStep < ReptX)
                {
                    ReptX = ClsVariables.Courbes.Signal[a].TimeStep;
                }
            }
			if (string.IsNullOrEmpty(this.CmbUnite.Text))
			{
				this.CmbUnite.Text = "";
			}
			// Both the name and the formula must be non-empty, otherwise the message below is
			// shown and the form stays open.
			if (this.TextBox1.Text.Length > 0 && this.TextBox6.Text.Length > 0)
			{
				if (this.INumVoie == -1)
				{
					// A new name is compared exactly, case included, with every NomSignal; in edit
					// mode no check is made, so renaming to a name that already exists is
					// accepted.
					for (a = 0; a <= ClsVariables.Courbes.Signal.Count - 1; a++)
					{
						if (this.TextBox1.Text == ClsVariables.Courbes.Signal[a].Info.NomSignal)
						{
							MessageBox.Show("Ce nom de signal existe Déjà", "Erreur de saisie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
				}
				this.ConfigGraphTmp.Info.NomSignal = this.TextBox1.Text;
				this.ConfigGraphTmp.Info.NomSignalComplet = this.TextBox1.Text;
				// Every virtual signal is given fixed calibration bounds of +10 and -10, whatever
				// it held before.
				this.ConfigGraphTmp.Math.CalibrePlus = +(float)10;
				this.ConfigGraphTmp.Math.CalibreMoins = -10f;
				this.ConfigGraphTmp.Info.Unite = this.CmbUnite.Text;
                this.ConfigGraphTmp.TimeStep =  ReptX;
                this.ConfigGraphTmp.Filtre.numLineaire = Convert.ToByte( this.hScrollBar1.Value);
                this.ConfigGraphTmp.AxeVirtuel.GrandeurVirtuel = this.checkBox1.Checked;
                // Empty axis limits fall back to 1 and -1; the boxes are filled in, so the dialog
                // shows these defaults.
                if (string.IsNullOrEmpty(this.txt_MAX.Text))
                {
                    this.txt_MAX.Text = "1";
                }
                if (string.IsNullOrEmpty(this.txt_MIN.Text))
                {
                    this.txt_MIN.Text = "-1";
                }


                float U=0, D=0;
                // Dots become commas, so the text parses under a culture whose decimal separator
                // is a comma; "2.5" becomes "2,5" and reads as 2.5. If parsing fails, the limit is
                // 0.
                float.TryParse(this.txt_MAX.Text.Replace('.',','), out U);
                float.TryParse(this.txt_MIN.Text.Replace('.',','), out D);
                this.ConfigGraphTmp.AxeVirtuel.MAX = U;
                this.ConfigGraphTmp.AxeVirtuel.MIN = D;

                this.ConfigGraphTmp.Filtre.Filtre100Hz = this.chk100Hz.Checked;
                this.ConfigGraphTmp.Filtre.Filtre50Hz = this.chk50Hz.Checked;
                this.ConfigGraphTmp.Filtre.FiltreLineaire = this.chkMoy.Checked;
				this.ConfigGraphTmp.Parser.Formule = this.TextBox6.Text;
				if (this.INumVoie == -1)
				{
					// AddVirtuelle stores the staged settings, and ConfigGraphTmp is then replaced
					// by the stored entry, so the marker type is saved in a first and the colour,
					// unit, point count and formula are applied again.
					a = this.ConfigGraphTmp.Graph.TypeRepereSignal;
					// param first holds the value from ChercheNouveauCapteurType, which is passed
					// twice as a byte; IsPresent then turns it into an index in Signal.
					int param = ClsVariables.Courbes.ChercheNouveauCapteurType("VIRT");
					ClsVariables.Courbes.AddVirtuelle((byte)param, (byte)param, this.ConfigGraphTmp, 0);
					param = ClsVariables.Courbes.IsPresent(param);
					this.ConfigGraphTmp = ClsVariables.Courbes.Signal[param];
					this.ConfigGraphTmp.Graph.Couleur = this.PictureBox2.BackColor;
					this.ConfigGraphTmp.Graph.TypeRepereSignal = (byte)a;
					this.ConfigGraphTmp.Info.Unite = this.CmbUnite.Text;
					this.ConfigGraphTmp.NbMaxData = (int)NbPointMax;
					this.ConfigGraphTmp.Parser.Formule = this.TextBox6.Text;
					// UpdateFormule takes the signal by reference, so the entry written back on
					// the next line is the one it updated.
					ClsVariables.Courbes.UpdateFormule(ref this.ConfigGraphTmp);
					ClsVariables.Courbes.Signal[param] = this.ConfigGraphTmp;
				}
				else
				{
					this.ConfigGraphTmp.Parser.Formule = this.TextBox6.Text;
					ClsVariables.Courbes.UpdateFormule(ref this.ConfigGraphTmp);
					ClsVariables.Courbes.Signal[this.INumVoie] = this.ConfigGraphTmp;
					// The main window's list entry is rebuilt at the same position, with its
					// image, font and both colours read beforehand, so only its text changes to
					// the new name.
					int param = AlvaVio.MDIGTI2.Default.ListBoxPlus1.GetImageIndice(this.INumVoie);
					Couleur1 = AlvaVio.MDIGTI2.Default.ListBoxPlus1.GetColor(this.INumVoie);
					Couleur2 = AlvaVio.MDIGTI2.Default.ListBoxPlus1.GetColorSignal(this.INumVoie);
					Font1 = AlvaVio.MDIGTI2.Default.ListBoxPlus1.GetFont(this.INumVoie);
					AlvaVio.MDIGTI2.Default.ListBoxPlus1.ItemRemoveAt(this.INumVoie);
					AlvaVio.MDIGTI2.Default.ListBoxPlus1.ItemInsertAt(this.INumVoie, this.ConfigGraphTmp.Info.NomSignal, param, Font1, Couleur1, -1, -1, -1, Couleur2);
                    
				}
				// The data is processed, every formula is recomputed, and the data is processed
				// again, so signals whose formulas use this one pick up its new definition.
				gData.TraitementDonnees(-1);
                ClsVariables.Courbes.UpdateAllFormule();
                gData.TraitementDonnees(-1);
                
				this.DialogResult = DialogResult.OK;
				this.INumVoie = -1;
				this.Close();
			}
			else
			{
				MessageBox.Show("Vous devez renseigner toutes les informations", "Erreur de saisie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Uses the main window's shared colour dialog, preloaded with the current colour; its
		/// result is not checked, and the dialog's colour is copied back and staged either way.
		/// </summary>
		public void PictureBox2_Click(object sender, EventArgs e)
		{

            AlvaVio.MDIGTI2.Default.ColorDialog1.Color = this.PictureBox2.BackColor;
            AlvaVio.MDIGTI2.Default.ColorDialog1.ShowDialog();
            this.PictureBox2.BackColor = AlvaVio.MDIGTI2.Default.ColorDialog1.Color;
			this.ConfigGraphTmp.Graph.Couleur = this.PictureBox2.BackColor;
		}

		public void PictureBox1_Click(object sender, EventArgs e)
		{

            // The marker dialog returns its choice as a DialogResult code. Codes 1 and 3 to 7
            // become image indexes 0 to 5, so code 3 becomes index 1. Any other code, such as 0 or
            // 2, is used unchanged as the index.
            byte a = (byte)(int)FrmTypeGraphic.Default.ShowDialog();
			switch (a)
			{
                case 1:
                    a = 0;
                    break;
                case 3:
                    a = 1;
                    break;
                case 4:
                    a = 2;
                    break;
                case 5:
                    a = 3;
                    break;
                case 6:
                    a = 4;
                    break;
                case 7:
                    a = 5;
                    break;
            }
            this.PictureBox1.BackgroundImage = AlvaVio.MDIGTI2.Default.ImageList2.Images[a];
			this.ConfigGraphTmp.Graph.TypeRepereSignal = a;
        }
        /// <summary>
        /// One click handler for every keypad button. It picks the text from the sender, inserts it
        /// at the caret and moves the caret past it. The decimal key shows "," but inserts ".", and
        /// the key shown as "\" inserts a backslash.
        /// </summary>
        public void Button0_Click(object sender, EventArgs e)
		{
            string Txt = this.TextBox6.Text;
            int Position = this.TextBox6.SelectionStart;
            string NewTxt = "";
            if (sender == Button0) { NewTxt = "0"; }
            if (sender == Button1) { NewTxt = "1"; }
            if (sender == Button2) { NewTxt = "2"; }
            if (sender == Button3) { NewTxt = "3"; }
            if (sender == Button4) { NewTxt = "4"; }
            if (sender == Button5) { NewTxt = "5"; }
            if (sender == Button6) { NewTxt = "6"; }
            if (sender == Button7) { NewTxt = "7"; }
            if (sender == Button8) { NewTxt = "8"; }
            if (sender == Button9) { NewTxt = "9"; }
            if (sender == ButtonP) { NewTxt = "."; }
            if (sender == ButtonADD) { NewTxt = "+"; }
            if (sender == ButtonDIV) { NewTxt = "/"; }
            if (sender == ButtonEX) { NewTxt = "^"; }
            if (sender == ButtonMod) { NewTxt = "\\"; }
            if (sender == ButtonMUL) { NewTxt = "*"; }
            if (sender == ButtonPI) { NewTxt = "Pi"; }
            if (sender == ButtonPL) { NewTxt = "("; }
            if (sender == ButtonPR) { NewTxt = ")"; }
            if (sender == ButtonSOUS) { NewTxt = "-"; }
            Txt = Txt.Insert(Position, NewTxt);
			this.TextBox6.Text = Txt;
			this.TextBox6.SelectionStart = Position + NewTxt.Length;
            // In tablet mode focus is not given back to the formula box; TextBox6_MouseDown also
            // keeps it away there.
            if (!gData._Config_Logiciel.isTablette)
			{
				this.TextBox6.Focus();
			}
            
		}
		
		/// <summary>
		/// Inserts the chosen signal name wrapped in braces at the caret, so choosing X inserts
		/// "{X}" and the caret lands after "}".
		/// </summary>
		public void ComboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
            string Formule;
			
			string Txt = this.TextBox6.Text;
            int Position = this.TextBox6.SelectionStart;
            Txt = this.TextBox6.Text;
            if (this.ComboBox2.SelectedItem.ToString().Length > 0)
			{
                Formule = "{" + this.ComboBox2.SelectedItem + "}";
                Txt = Txt.Insert(Position, Formule);
				this.TextBox6.Text = Txt;
				this.TextBox6.SelectionStart = Position + Formule.Length;
			}
            if (!gData._Config_Logiciel.isTablette)
			{
				this.TextBox6.Focus();
			}
		}
		
		public void CmbUnite_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.INumVoie >= 0)
			{
                string[] tmp = this.CmbUnite.Text.Split('(');
                if (tmp.Length-1 > 0)
				{
					this.ConfigGraphTmp.Info.Unite = tmp[1].Remove(tmp[1].Length - 1, 1);
					this.ConfigGraphTmp.Info.Grandeur = tmp[0].Remove(tmp[0].Length - 1, 1);
				}
				else
				{
					this.ConfigGraphTmp.Info.Unite = "";
					this.ConfigGraphTmp.Info.Grandeur = this.CmbUnite.Text;
				}
			}
		}
		
		/// <summary>
		/// Only the counts are compared, not their order, so ")(" passes. Example: "ABS({V1}" has
		/// one "(" and no ")", so the error is shown; an empty formula is also flagged.
		/// </summary>
		private void Timer1Tick(object sender, EventArgs e)
		{
			int num = 0, num2 = 0;
			int num3 = 0, num4 = 0;
			foreach (char Tmp in this.TextBox6.Text.ToCharArray())
			{
				if (Tmp == '(')
				{
					num++;
				}
				if (Tmp == ')')
				{
					num2++;
				}
				if (Tmp == '{')
				{
					num3++;
				}
				if (Tmp == '}')
				{
					num4++;
				}
			}
			if (num != num2 || num3 != num4 || this.TextBox6.Text.Length <= 0)
			{
                this.ErrFormule.SetError(this.TextBox6, "Formule incomplete");
			}
			else
			{
				this.ErrFormule.Clear();
			}
		}
		
        private void TextBox6_KeyPress(object sender, KeyPressEventArgs e)
        {


            // Enter in the formula box runs the same validation and save as the OK button.
            if (e.KeyChar == '\r')
            {
                this.OK_Button_Click_1(null, null);

            }
        }

        /// <summary>
        /// Inserts the chosen function name, which already includes "(", at the caret and moves the
        /// caret after it.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            

            string Txt = this.TextBox6.Text;
            int Position = this.TextBox6.SelectionStart;
            Txt = this.TextBox6.Text;


            if (this.comboBox1.SelectedItem.ToString().Length > 0)
            {
                string F2 = this.comboBox1.SelectedItem.ToString();
                Txt = Txt.Insert(Position, F2);
                this.TextBox6.Text = Txt;
                this.TextBox6.SelectionStart = Position + F2.Length;
            }
            if (!gData._Config_Logiciel.isTablette)
            {
                this.TextBox6.Focus();
            }

        }

        /// <summary>
        /// The axis limit boxes are editable only while the virtual axis box is ticked; the choice
        /// is staged at once, and OK sets it again from the checkbox.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            this.ConfigGraphTmp.AxeVirtuel.GrandeurVirtuel = this.checkBox1.Checked;
            this.txt_MAX.Enabled = this.ConfigGraphTmp.AxeVirtuel.GrandeurVirtuel;
            this.txt_MIN.Enabled = this.ConfigGraphTmp.AxeVirtuel.GrandeurVirtuel;
        }

        private void CmbUnite_TextChanged(object sender, EventArgs e)
        {
            this.lbl0_unite.Text = this.CmbUnite.Text;
            this.lbl1_unite.Text = this.CmbUnite.Text;
        }

        /// <summary>
        /// Shows the scroll value as a point count, such as "12 Pts"; OK stores the value as a
        /// byte.
        /// </summary>
        private void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            this.lblNumFiltre.Text = this.hScrollBar1.Value.ToString()+" Pts";
        }

        /// <summary>
        /// Deletes the last character of the formula, wherever the caret is.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.TextBox6.Text))
            {
                this.TextBox6.Text = this.TextBox6.Text.Remove(this.TextBox6.Text.Length - 1);
                this.checkBox1.Focus();
            }
        }

        private void TextBox6_MouseDown(object sender, MouseEventArgs e)
        {
            if (gData._Config_Logiciel.isTablette)
            {
                this.checkBox1.Focus();
            }
        }

        /// <summary>
        /// Shared by the name, unit and axis limit boxes; gData.TabletteEvent receives the clicked
        /// box and checkBox1.
        /// </summary>
        private void TextBox1_MouseDown(object sender, MouseEventArgs e)
        {
            gData.TabletteEvent(sender, e, this.checkBox1);
        }

        private void GroupBox3_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Puts initial focus on checkBox1 rather than on a text box; Load also does this.
        /// </summary>
        private void FrmModifCapteurVIRT_Shown(object sender, EventArgs e)
        {
            this.checkBox1.Focus();
        }

		/// <summary>
		/// Builds the layout. The keypad buttons all share Button0_Click, the timer is enabled at
		/// creation so the formula check runs from the start, and the scroll bar ranges from 2 to
		/// 209 starting at 2.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmModifCapteurVIRT));
			this.OK_Button = new Button();
			this.PictureBox2 = new PictureBox();
			this.PictureBox1 = new PictureBox();
			this.Label10 = new Label();
			this.GroupBox3 = new GroupBox();
			this.GrpAxeVirtuel = new XPGroupBox();
			this.lbl1_unite = new Label();
			this.lbl0_unite = new Label();
			this.label4 = new Label();
			this.label6 = new Label();
			this.txt_MIN = new TextBox();
			this.txt_MAX = new TextBox();
			this.checkBox1 = new CheckBox();
			this.comboBox1 = new ComboBox();
			this.ComboBox2 = new ComboBox();
			this.label3 = new Label();
			this.Cancel_Button = new Button();
			this.GrpFiltre = new XPGroupBox();
			this.hScrollBar1 = new HScrollBar();
			this.lblNumFiltre = new Label();
			this.chkMoy = new CheckBox();
			this.chk100Hz = new CheckBox();
			this.chk50Hz = new CheckBox();
			this.label2 = new Label();
			this.ButtonPI = new Button();
			this.ButtonMod = new Button();
			this.ButtonEX = new Button();
			this.ButtonPR = new Button();
			this.ButtonPL = new Button();
			this.ButtonP = new Button();
			this.ButtonDIV = new Button();
			this.ButtonMUL = new Button();
			this.ButtonADD = new Button();
			this.ButtonSOUS = new Button();
			this.Button9 = new Button();
			this.Button8 = new Button();
			this.Button7 = new Button();
			this.Button6 = new Button();
			this.Button5 = new Button();
			this.Button4 = new Button();
			this.Button0 = new Button();
			this.Button3 = new Button();
			this.Button2 = new Button();
			this.Button1 = new Button();
			this.TextBox6 = new TextBox();
			this.CmbUnite = new TextBox();
			this.Label5 = new Label();
			this.GroupBox2 = new GroupBox();
			this.Label8 = new Label();
			this.Label7 = new Label();
			this.TextBox1 = new TextBox();
			this.Label1 = new Label();
			this.toolTip1 = new ToolTip(this.components);
			this.ErrFormule = new ErrorProvider(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.button10 = new Button();
			((ISupportInitialize)this.PictureBox2).BeginInit();
			((ISupportInitialize)this.PictureBox1).BeginInit();
			this.GroupBox3.SuspendLayout();
			this.GrpAxeVirtuel.SuspendLayout();
			this.GrpFiltre.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			((ISupportInitialize)this.ErrFormule).BeginInit();
			this.SuspendLayout();
			//
			// OK_Button
			//
			this.OK_Button.Anchor = AnchorStyles.None;
			this.OK_Button.BackgroundImageLayout = ImageLayout.None;
			this.OK_Button.Image = (Image)resources.GetObject("OK_Button.Image");
			this.OK_Button.Location = new Point(284, 187);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new Size(35, 34);
			this.OK_Button.TabIndex = 10;
			this.OK_Button.Click += new EventHandler(this.OK_Button_Click_1);
			//
			// PictureBox2
			//
			this.PictureBox2.BackColor = Color.Blue;
			this.PictureBox2.BorderStyle = BorderStyle.FixedSingle;
			this.PictureBox2.Location = new Point(263, 10);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new Size(47, 18);
			this.PictureBox2.TabIndex = 7;
			this.PictureBox2.TabStop = false;
			this.PictureBox2.Click += new EventHandler(this.PictureBox2_Click);
			//
			// PictureBox1
			//
			this.PictureBox1.BackColor = Color.White;
			this.PictureBox1.BackgroundImage = (Image)resources.GetObject("PictureBox1.BackgroundImage");
			this.PictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
			this.PictureBox1.BorderStyle = BorderStyle.FixedSingle;
			this.PictureBox1.Location = new Point(112, 10);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new Size(47, 18);
			this.PictureBox1.TabIndex = 6;
			this.PictureBox1.TabStop = false;
			this.PictureBox1.Click += new EventHandler(this.PictureBox1_Click);
			//
			// Label10
			//
			this.Label10.AutoSize = true;
			this.Label10.BackColor = Color.Transparent;
			this.Label10.ForeColor = Color.Black;
			this.Label10.Location = new Point(6, 10);
			this.Label10.Name = "Label10";
			this.Label10.Size = new Size(13, 13);
			this.Label10.TabIndex = 10;
			this.Label10.Text = "=";
			//
			// GroupBox3
			//
			this.GroupBox3.Controls.Add(this.button10);
			this.GroupBox3.Controls.Add(this.GrpAxeVirtuel);
			this.GroupBox3.Controls.Add(this.OK_Button);
			this.GroupBox3.Controls.Add(this.comboBox1);
			this.GroupBox3.Controls.Add(this.ComboBox2);
			this.GroupBox3.Controls.Add(this.label3);
			this.GroupBox3.Controls.Add(this.Cancel_Button);
			this.GroupBox3.Controls.Add(this.GrpFiltre);
			this.GroupBox3.Controls.Add(this.label2);
			this.GroupBox3.Controls.Add(this.ButtonPI);
			this.GroupBox3.Controls.Add(this.ButtonMod);
			this.GroupBox3.Controls.Add(this.ButtonEX);
			this.GroupBox3.Controls.Add(this.ButtonPR);
			this.GroupBox3.Controls.Add(this.ButtonPL);
			this.GroupBox3.Controls.Add(this.ButtonP);
			this.GroupBox3.Controls.Add(this.ButtonDIV);
			this.GroupBox3.Controls.Add(this.ButtonMUL);
			this.GroupBox3.Controls.Add(this.ButtonADD);
			this.GroupBox3.Controls.Add(this.ButtonSOUS);
			this.GroupBox3.Controls.Add(this.Button9);
			this.GroupBox3.Controls.Add(this.Button8);
			this.GroupBox3.Controls.Add(this.Button7);
			this.GroupBox3.Controls.Add(this.Button6);
			this.GroupBox3.Controls.Add(this.Button5);
			this.GroupBox3.Controls.Add(this.Button4);
			this.GroupBox3.Controls.Add(this.Button0);
			this.GroupBox3.Controls.Add(this.Button3);
			this.GroupBox3.Controls.Add(this.Button2);
			this.GroupBox3.Controls.Add(this.Button1);
			this.GroupBox3.Controls.Add(this.Label10);
			this.GroupBox3.Controls.Add(this.TextBox6);
			this.GroupBox3.Location = new Point(3, 67);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new Size(324, 229);
			this.GroupBox3.TabIndex = 18;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Enter += new EventHandler(this.GroupBox3_Enter);
			//
			// GrpAxeVirtuel
			//
			this.GrpAxeVirtuel.BackColor = Color.LightSteelBlue;
			this.GrpAxeVirtuel.CanCollapse = false;
			this.GrpAxeVirtuel.Controls.Add(this.lbl1_unite);
			this.GrpAxeVirtuel.Controls.Add(this.lbl0_unite);
			this.GrpAxeVirtuel.Controls.Add(this.label4);
			this.GrpAxeVirtuel.Controls.Add(this.label6);
			this.GrpAxeVirtuel.Controls.Add(this.txt_MIN);
			this.GrpAxeVirtuel.Controls.Add(this.txt_MAX);
			this.GrpAxeVirtuel.Controls.Add(this.checkBox1);
			this.GrpAxeVirtuel.HeaderBackColor = Color.Lime;
			this.GrpAxeVirtuel.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.GrpAxeVirtuel.Icon = null;
			this.GrpAxeVirtuel.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
			this.GrpAxeVirtuel.Location = new Point(2, 153);
			this.GrpAxeVirtuel.Name = "GrpAxeVirtuel";
			this.GrpAxeVirtuel.Size = new Size(193, 74);
			this.GrpAxeVirtuel.TabIndex = 53;
			this.GrpAxeVirtuel.TabStop = false;
			this.GrpAxeVirtuel.Text = "Ajustement des Axes";
			//
			// lbl1_unite
			//
			this.lbl1_unite.AutoSize = true;
			this.lbl1_unite.BackColor = Color.Transparent;
			this.lbl1_unite.ForeColor = Color.Black;
			this.lbl1_unite.Location = new Point(112, 48);
			this.lbl1_unite.Name = "lbl1_unite";
			this.lbl1_unite.Size = new Size(14, 13);
			this.lbl1_unite.TabIndex = 18;
			this.lbl1_unite.Text = "V";
			//
			// lbl0_unite
			//
			this.lbl0_unite.AutoSize = true;
			this.lbl0_unite.BackColor = Color.Transparent;
			this.lbl0_unite.ForeColor = Color.Black;
			this.lbl0_unite.Location = new Point(112, 27);
			this.lbl0_unite.Name = "lbl0_unite";
			this.lbl0_unite.Size = new Size(14, 13);
			this.lbl0_unite.TabIndex = 17;
			this.lbl0_unite.Text = "V";
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.ForeColor = Color.Black;
			this.label4.Location = new Point(15, 48);
			this.label4.Name = "label4";
			this.label4.Size = new Size(30, 13);
			this.label4.TabIndex = 16;
			this.label4.Text = "Min :";
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.Transparent;
			this.label6.ForeColor = Color.Black;
			this.label6.Location = new Point(14, 27);
			this.label6.Name = "label6";
			this.label6.Size = new Size(33, 13);
			this.label6.TabIndex = 15;
			this.label6.Text = "Max :";
			//
			// txt_MIN
			//
			this.txt_MIN.Enabled = false;
			this.txt_MIN.Location = new Point(54, 45);
			this.txt_MIN.Name = "txt_MIN";
			this.txt_MIN.Size = new Size(55, 20);
			this.txt_MIN.TabIndex = 14;
			this.txt_MIN.Tag = "NUM";
			this.txt_MIN.TextAlign = HorizontalAlignment.Center;
			this.txt_MIN.MouseDown += new MouseEventHandler(this.TextBox1_MouseDown);
			//
			// txt_MAX
			//
			this.txt_MAX.Enabled = false;
			this.txt_MAX.Location = new Point(54, 24);
			this.txt_MAX.Name = "txt_MAX";
			this.txt_MAX.Size = new Size(55, 20);
			this.txt_MAX.TabIndex = 12;
			this.txt_MAX.Tag = "NUM";
			this.txt_MAX.TextAlign = HorizontalAlignment.Center;
			this.txt_MAX.MouseDown += new MouseEventHandler(this.TextBox1_MouseDown);
			//
			// checkBox1
			//
			this.checkBox1.AutoSize = true;
			this.checkBox1.BackColor = Color.Transparent;
			this.checkBox1.Location = new Point(136, 3);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(15, 14);
			this.checkBox1.TabIndex = 10;
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
			//
			// comboBox1
			//
			this.comboBox1.BackColor = Color.White;
			this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new Point(60, 58);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new Size(135, 21);
			this.comboBox1.TabIndex = 52;
			this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
			//
			// ComboBox2
			//
			this.ComboBox2.BackColor = Color.White;
			this.ComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBox2.FormattingEnabled = true;
			this.ComboBox2.Location = new Point(60, 35);
			this.ComboBox2.Name = "ComboBox2";
			this.ComboBox2.Size = new Size(135, 21);
			this.ComboBox2.TabIndex = 33;
			this.ComboBox2.SelectedIndexChanged += new EventHandler(this.ComboBox2_SelectedIndexChanged);
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.ForeColor = Color.Black;
			this.label3.Location = new Point(3, 62);
			this.label3.Name = "label3";
			this.label3.Size = new Size(59, 13);
			this.label3.TabIndex = 51;
			this.label3.Text = "Fonctions :";
			//
			// Cancel_Button
			//
			this.Cancel_Button.Anchor = AnchorStyles.None;
			this.Cancel_Button.BackgroundImageLayout = ImageLayout.None;
			this.Cancel_Button.DialogResult = DialogResult.Cancel;
			this.Cancel_Button.Image = (Image)resources.GetObject("Cancel_Button.Image");
			this.Cancel_Button.Location = new Point(245, 187);
			this.Cancel_Button.Name = "Cancel_Button";
			this.Cancel_Button.Size = new Size(35, 34);
			this.Cancel_Button.TabIndex = 11;
			this.Cancel_Button.Click += new EventHandler(this.Cancel_Button_Click_1);
			//
			// GrpFiltre
			//
			this.GrpFiltre.BackColor = Color.LightSteelBlue;
			this.GrpFiltre.CanCollapse = false;
			this.GrpFiltre.Controls.Add(this.hScrollBar1);
			this.GrpFiltre.Controls.Add(this.lblNumFiltre);
			this.GrpFiltre.Controls.Add(this.chkMoy);
			this.GrpFiltre.Controls.Add(this.chk100Hz);
			this.GrpFiltre.Controls.Add(this.chk50Hz);
			this.GrpFiltre.HeaderBackColor = Color.Lime;
			this.GrpFiltre.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.GrpFiltre.Icon = null;
			this.GrpFiltre.IsCollapse = XPGroupBox.GroupBoxState.Expanded;
			this.GrpFiltre.Location = new Point(2, 82);
			this.GrpFiltre.Name = "GrpFiltre";
			this.GrpFiltre.Size = new Size(193, 73);
			this.GrpFiltre.TabIndex = 50;
			this.GrpFiltre.TabStop = false;
			this.GrpFiltre.Text = "Traitement du signal";
			//
			// hScrollBar1
			//
			this.hScrollBar1.Location = new Point(91, 45);
			this.hScrollBar1.Maximum = 209;
			this.hScrollBar1.Minimum = 2;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new Size(60, 14);
			this.hScrollBar1.TabIndex = 13;
			this.hScrollBar1.Value = 2;
			this.hScrollBar1.ValueChanged += new EventHandler(this.hScrollBar1_ValueChanged);
			//
			// lblNumFiltre
			//
			this.lblNumFiltre.AutoSize = true;
			this.lblNumFiltre.BackColor = Color.Transparent;
			this.lblNumFiltre.Location = new Point(158, 45);
			this.lblNumFiltre.Name = "lblNumFiltre";
			this.lblNumFiltre.Size = new Size(31, 13);
			this.lblNumFiltre.TabIndex = 12;
			this.lblNumFiltre.Text = "2 Pts";
			//
			// chkMoy
			//
			this.chkMoy.AutoSize = true;
			this.chkMoy.BackColor = Color.FromArgb(239, 243, 255);
			this.chkMoy.CheckAlign = ContentAlignment.MiddleCenter;
			this.chkMoy.FlatStyle = FlatStyle.System;
			this.chkMoy.ForeColor = Color.Black;
			this.chkMoy.Location = new Point(89, 26);
			this.chkMoy.Name = "chkMoy";
			this.chkMoy.Size = new Size(110, 18);
			this.chkMoy.TabIndex = 8;
			this.chkMoy.Text = "Filtre Moyenneur";
			this.chkMoy.TextAlign = ContentAlignment.MiddleCenter;
			this.chkMoy.UseVisualStyleBackColor = false;
			//
			// chk100Hz
			//
			this.chk100Hz.AutoSize = true;
			this.chk100Hz.BackColor = Color.FromArgb(239, 243, 255);
			this.chk100Hz.FlatAppearance.BorderColor = Color.FromArgb(255, 224, 192);
			this.chk100Hz.FlatAppearance.BorderSize = 3;
			this.chk100Hz.FlatStyle = FlatStyle.System;
			this.chk100Hz.ForeColor = Color.Black;
			this.chk100Hz.Location = new Point(3, 44);
			this.chk100Hz.Name = "chk100Hz";
			this.chk100Hz.Size = new Size(88, 18);
			this.chk100Hz.TabIndex = 9;
			this.chk100Hz.Text = "Filtre 100Hz";
			this.chk100Hz.TextAlign = ContentAlignment.MiddleCenter;
			this.chk100Hz.UseVisualStyleBackColor = false;
			//
			// chk50Hz
			//
			this.chk50Hz.AutoSize = true;
			this.chk50Hz.BackColor = Color.FromArgb(239, 243, 255);
			this.chk50Hz.FlatAppearance.BorderColor = Color.FromArgb(255, 224, 192);
			this.chk50Hz.FlatAppearance.BorderSize = 3;
			this.chk50Hz.FlatStyle = FlatStyle.System;
			this.chk50Hz.ForeColor = Color.Black;
			this.chk50Hz.Location = new Point(4, 26);
			this.chk50Hz.Name = "chk50Hz";
			this.chk50Hz.Size = new Size(82, 18);
			this.chk50Hz.TabIndex = 7;
			this.chk50Hz.Text = "Filtre 50Hz";
			this.chk50Hz.TextAlign = ContentAlignment.MiddleCenter;
			this.chk50Hz.UseVisualStyleBackColor = false;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.ForeColor = Color.Black;
			this.label2.Location = new Point(3, 38);
			this.label2.Name = "label2";
			this.label2.Size = new Size(51, 13);
			this.label2.TabIndex = 49;
			this.label2.Text = "Signaux :";
			//
			// ButtonPI
			//
			this.ButtonPI.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonPI.ForeColor = Color.FromArgb(192, 0, 0);
			this.ButtonPI.Location = new Point(199, 71);
			this.ButtonPI.Name = "ButtonPI";
			this.ButtonPI.Size = new Size(30, 26);
			this.ButtonPI.TabIndex = 32;
			this.ButtonPI.Text = "Pi";
			this.ButtonPI.UseVisualStyleBackColor = true;
			this.ButtonPI.Click += new EventHandler(this.Button0_Click);
			//
			// ButtonMod
			//
			this.ButtonMod.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonMod.ForeColor = Color.FromArgb(0, 192, 0);
			this.ButtonMod.Location = new Point(199, 97);
			this.ButtonMod.Name = "ButtonMod";
			this.ButtonMod.Size = new Size(30, 26);
			this.ButtonMod.TabIndex = 31;
			this.ButtonMod.Text = "\\";
			this.ButtonMod.UseVisualStyleBackColor = true;
			this.ButtonMod.Click += new EventHandler(this.Button0_Click);
			//
			// ButtonEX
			//
			this.ButtonEX.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonEX.ForeColor = Color.FromArgb(0, 192, 0);
			this.ButtonEX.Location = new Point(199, 45);
			this.ButtonEX.Name = "ButtonEX";
			this.ButtonEX.Size = new Size(30, 26);
			this.ButtonEX.TabIndex = 30;
			this.ButtonEX.Text = "^";
			this.ButtonEX.UseVisualStyleBackColor = true;
			this.ButtonEX.Click += new EventHandler(this.Button0_Click);
			//
			// ButtonPR
			//
			this.ButtonPR.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonPR.ForeColor = Color.FromArgb(192, 0, 0);
			this.ButtonPR.Location = new Point(199, 123);
			this.ButtonPR.Name = "ButtonPR";
			this.ButtonPR.Size = new Size(30, 26);
			this.ButtonPR.TabIndex = 29;
			this.ButtonPR.Text = ")";
			this.ButtonPR.UseVisualStyleBackColor = true;
			this.ButtonPR.Click += new EventHandler(this.Button0_Click);
			//
			// ButtonPL
			//
			this.ButtonPL.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonPL.ForeColor = Color.FromArgb(192, 0, 0);
			this.ButtonPL.Location = new Point(199, 149);
			this.ButtonPL.Name = "ButtonPL";
			this.ButtonPL.Size = new Size(30, 26);
			this.ButtonPL.TabIndex = 28;
			this.ButtonPL.Text = "(";
			this.ButtonPL.UseVisualStyleBackColor = true;
			this.ButtonPL.Click += new EventHandler(this.Button0_Click);
			//
			// ButtonP
			//
			this.ButtonP.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonP.ForeColor = Color.Blue;
			this.ButtonP.Location = new Point(229, 149);
			this.ButtonP.Name = "ButtonP";
			this.ButtonP.Size = new Size(30, 26);
			this.ButtonP.TabIndex = 27;
			this.ButtonP.Text = ",";
			this.ButtonP.UseVisualStyleBackColor = true;
			this.ButtonP.Click += new EventHandler(this.Button0_Click);
			//
			// ButtonDIV
			//
			this.ButtonDIV.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonDIV.ForeColor = Color.FromArgb(0, 192, 0);
			this.ButtonDIV.Location = new Point(229, 45);
			this.ButtonDIV.Name = "ButtonDIV";
			this.ButtonDIV.Size = new Size(30, 26);
			this.ButtonDIV.TabIndex = 26;
			this.ButtonDIV.Text = "/";
			this.ButtonDIV.UseVisualStyleBackColor = true;
			this.ButtonDIV.Click += new EventHandler(this.Button0_Click);
			//
			// ButtonMUL
			//
			this.ButtonMUL.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonMUL.ForeColor = Color.FromArgb(0, 192, 0);
			this.ButtonMUL.Location = new Point(260, 45);
			this.ButtonMUL.Name = "ButtonMUL";
			this.ButtonMUL.Size = new Size(30, 26);
			this.ButtonMUL.TabIndex = 25;
			this.ButtonMUL.Text = "*";
			this.ButtonMUL.UseVisualStyleBackColor = true;
			this.ButtonMUL.Click += new EventHandler(this.Button0_Click);
			//
			// ButtonADD
			//
			this.ButtonADD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonADD.ForeColor = Color.FromArgb(0, 192, 0);
			this.ButtonADD.Location = new Point(289, 149);
			this.ButtonADD.Name = "ButtonADD";
			this.ButtonADD.Size = new Size(30, 26);
			this.ButtonADD.TabIndex = 24;
			this.ButtonADD.Text = "+";
			this.ButtonADD.UseVisualStyleBackColor = true;
			this.ButtonADD.Click += new EventHandler(this.Button0_Click);
			//
			// ButtonSOUS
			//
			this.ButtonSOUS.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.ButtonSOUS.ForeColor = Color.FromArgb(0, 192, 0);
			this.ButtonSOUS.Location = new Point(289, 45);
			this.ButtonSOUS.Name = "ButtonSOUS";
			this.ButtonSOUS.Size = new Size(30, 26);
			this.ButtonSOUS.TabIndex = 23;
			this.ButtonSOUS.Text = "-";
			this.ButtonSOUS.UseVisualStyleBackColor = true;
			this.ButtonSOUS.Click += new EventHandler(this.Button0_Click);
			//
			// Button9
			//
			this.Button9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button9.ForeColor = Color.Blue;
			this.Button9.Location = new Point(289, 71);
			this.Button9.Name = "Button9";
			this.Button9.Size = new Size(30, 26);
			this.Button9.TabIndex = 22;
			this.Button9.Text = "9";
			this.Button9.UseVisualStyleBackColor = true;
			this.Button9.Click += new EventHandler(this.Button0_Click);
			//
			// Button8
			//
			this.Button8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button8.ForeColor = Color.Blue;
			this.Button8.Location = new Point(259, 71);
			this.Button8.Name = "Button8";
			this.Button8.Size = new Size(30, 26);
			this.Button8.TabIndex = 21;
			this.Button8.Text = "8";
			this.Button8.UseVisualStyleBackColor = true;
			this.Button8.Click += new EventHandler(this.Button0_Click);
			//
			// Button7
			//
			this.Button7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button7.ForeColor = Color.Blue;
			this.Button7.Location = new Point(229, 71);
			this.Button7.Name = "Button7";
			this.Button7.Size = new Size(30, 26);
			this.Button7.TabIndex = 20;
			this.Button7.Text = "7";
			this.Button7.UseVisualStyleBackColor = true;
			this.Button7.Click += new EventHandler(this.Button0_Click);
			//
			// Button6
			//
			this.Button6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button6.ForeColor = Color.Blue;
			this.Button6.Location = new Point(289, 97);
			this.Button6.Name = "Button6";
			this.Button6.Size = new Size(30, 26);
			this.Button6.TabIndex = 19;
			this.Button6.Text = "6";
			this.Button6.UseVisualStyleBackColor = true;
			this.Button6.Click += new EventHandler(this.Button0_Click);
			//
			// Button5
			//
			this.Button5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button5.ForeColor = Color.Blue;
			this.Button5.Location = new Point(259, 97);
			this.Button5.Name = "Button5";
			this.Button5.Size = new Size(30, 26);
			this.Button5.TabIndex = 18;
			this.Button5.Text = "5";
			this.Button5.UseVisualStyleBackColor = true;
			this.Button5.Click += new EventHandler(this.Button0_Click);
			//
			// Button4
			//
			this.Button4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button4.ForeColor = Color.Blue;
			this.Button4.Location = new Point(229, 97);
			this.Button4.Name = "Button4";
			this.Button4.Size = new Size(30, 26);
			this.Button4.TabIndex = 17;
			this.Button4.Text = "4";
			this.Button4.UseVisualStyleBackColor = true;
			this.Button4.Click += new EventHandler(this.Button0_Click);
			//
			// Button0
			//
			this.Button0.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button0.ForeColor = Color.Blue;
			this.Button0.Location = new Point(259, 149);
			this.Button0.Name = "Button0";
			this.Button0.Size = new Size(30, 26);
			this.Button0.TabIndex = 16;
			this.Button0.Text = "0";
			this.Button0.UseVisualStyleBackColor = true;
			this.Button0.Click += new EventHandler(this.Button0_Click);
			//
			// Button3
			//
			this.Button3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button3.ForeColor = Color.Blue;
			this.Button3.Location = new Point(289, 123);
			this.Button3.Name = "Button3";
			this.Button3.Size = new Size(30, 26);
			this.Button3.TabIndex = 15;
			this.Button3.Text = "3";
			this.Button3.UseVisualStyleBackColor = true;
			this.Button3.Click += new EventHandler(this.Button0_Click);
			//
			// Button2
			//
			this.Button2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button2.ForeColor = Color.Blue;
			this.Button2.Location = new Point(259, 123);
			this.Button2.Name = "Button2";
			this.Button2.Size = new Size(30, 26);
			this.Button2.TabIndex = 14;
			this.Button2.Text = "2";
			this.Button2.UseVisualStyleBackColor = true;
			this.Button2.Click += new EventHandler(this.Button0_Click);
			//
			// Button1
			//
			this.Button1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.Button1.ForeColor = Color.Blue;
			this.Button1.Location = new Point(229, 123);
			this.Button1.Name = "Button1";
			this.Button1.Size = new Size(30, 26);
			this.Button1.TabIndex = 13;
			this.Button1.Text = "1";
			this.Button1.UseVisualStyleBackColor = true;
			this.Button1.Click += new EventHandler(this.Button0_Click);
			//
			// TextBox6
			//
			this.TextBox6.BackColor = Color.FromArgb(255, 255, 192);
			this.TextBox6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.TextBox6.ForeColor = Color.Blue;
			this.TextBox6.Location = new Point(22, 10);
			this.TextBox6.Name = "TextBox6";
			this.TextBox6.Size = new Size(258, 20);
			this.TextBox6.TabIndex = 9;
			this.TextBox6.KeyPress += new KeyPressEventHandler(this.TextBox6_KeyPress);
			this.TextBox6.MouseDown += new MouseEventHandler(this.TextBox6_MouseDown);
			//
			// CmbUnite
			//
			this.CmbUnite.Location = new Point(163, 21);
			this.CmbUnite.Name = "CmbUnite";
			this.CmbUnite.Size = new Size(63, 20);
			this.CmbUnite.TabIndex = 37;
			this.CmbUnite.Tag = "TXT";
			this.CmbUnite.TextChanged += new EventHandler(this.CmbUnite_TextChanged);
			this.CmbUnite.MouseDown += new MouseEventHandler(this.TextBox1_MouseDown);
			//
			// Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.BackColor = Color.Transparent;
			this.Label5.ForeColor = Color.Black;
			this.Label5.Location = new Point(162, 6);
			this.Label5.Name = "Label5";
			this.Label5.Size = new Size(38, 13);
			this.Label5.TabIndex = 8;
			this.Label5.Text = "Unité :";
			//
			// GroupBox2
			//
			this.GroupBox2.Controls.Add(this.PictureBox2);
			this.GroupBox2.Controls.Add(this.PictureBox1);
			this.GroupBox2.Controls.Add(this.Label8);
			this.GroupBox2.Controls.Add(this.Label7);
			this.GroupBox2.Location = new Point(6, 38);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new Size(321, 33);
			this.GroupBox2.TabIndex = 17;
			this.GroupBox2.TabStop = false;
			//
			// Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.BackColor = Color.Transparent;
			this.Label8.ForeColor = Color.Black;
			this.Label8.Location = new Point(165, 13);
			this.Label8.Name = "Label8";
			this.Label8.Size = new Size(94, 13);
			this.Label8.TabIndex = 5;
			this.Label8.Text = "Couleur du signal :";
			//
			// Label7
			//
			this.Label7.AutoSize = true;
			this.Label7.BackColor = Color.Transparent;
			this.Label7.ForeColor = Color.Black;
			this.Label7.Location = new Point(19, 13);
			this.Label7.Name = "Label7";
			this.Label7.Size = new Size(87, 13);
			this.Label7.TabIndex = 4;
			this.Label7.Text = "Forme du signal :";
			//
			// TextBox1
			//
			this.TextBox1.BackColor = Color.White;
			this.TextBox1.Location = new Point(3, 21);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new Size(157, 20);
			this.TextBox1.TabIndex = 15;
			this.TextBox1.Tag = "TXT";
			this.TextBox1.MouseDown += new MouseEventHandler(this.TextBox1_MouseDown);
			//
			// Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.BackColor = Color.Transparent;
			this.Label1.ForeColor = Color.Black;
			this.Label1.Location = new Point(0, 6);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(89, 13);
			this.Label1.TabIndex = 12;
			this.Label1.Text = "Nom du capteur :";
			//
			// ErrFormule
			//
			this.ErrFormule.ContainerControl = this;
			//
			// timer1
			//
			this.timer1.Enabled = true;
			this.timer1.Interval = 200;
			this.timer1.Tick += new EventHandler(this.Timer1Tick);
			//
			// button10
			//
			this.button10.BackgroundImage = AlvaVio.Properties.Resources.ARW02LT;
			this.button10.BackgroundImageLayout = ImageLayout.Stretch;
			this.button10.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.button10.ForeColor = Color.FromArgb(192, 0, 0);
			this.button10.Location = new Point(288, 10);
			this.button10.Name = "button10";
			this.button10.Size = new Size(29, 20);
			this.button10.TabIndex = 54;
			this.button10.UseVisualStyleBackColor = true;
			this.button10.Click += new EventHandler(this.button10_Click);
			//
			// FrmModifCapteurVIRT
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.LightSteelBlue;
			this.ClientSize = new Size(328, 297);
			this.Controls.Add(this.CmbUnite);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox3);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmModifCapteurVIRT";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "> Capteur Virtuel";
			this.Load += new EventHandler(this.FrmModifCapteurVIRT_Load);
			this.Shown += new EventHandler(this.FrmModifCapteurVIRT_Shown);
			((ISupportInitialize)this.PictureBox2).EndInit();
			((ISupportInitialize)this.PictureBox1).EndInit();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			this.GrpAxeVirtuel.ResumeLayout(false);
			this.GrpAxeVirtuel.PerformLayout();
			this.GrpFiltre.ResumeLayout(false);
			this.GrpFiltre.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			((ISupportInitialize)this.ErrFormule).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
