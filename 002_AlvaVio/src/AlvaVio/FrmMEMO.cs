/*
 * Downloads stored field readings from a chosen interface, groups them by sensor, and shows them
 * in a grid with one row per sample and one column per sensor. From there the readings can be
 * exported to a semicolon-separated file, or loaded as signals for processing. CmdCharger_Click
 * fills ListeCapteurs, and the export and CmdQuitter_Click read only that list or the grid, so a
 * load must happen first; otherwise they see an empty list. Processing replaces everything in the
 * shared ClsVariables.Courbes and rebuilds the graphs. ShowD reports the outcome through m_Retour.
 */
namespace AlvaVio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using VisuControls;
    using Microsoft.Win32;
    using AlvaVio.Properties;
    using System.Security.AccessControl;

    public class FrmMEMO : Form
    {
        /// <summary>
        /// Returned by ShowD. Processing sets it to OK and the Fermer button sets it to Cancel; if
        /// neither runs, it keeps its default value.
        /// </summary>
        private DialogResult m_Retour;
        private IContainer components;
        private CustomDataGridView TABLE1;
        private Button CmdCharger;
        private ProgressBar Barre1;
        private Button CmdEffacer;
        private Button CmdSave;
        private Button CmdQuitter;
        private ComboBox cmbListe;
        private Button button1;
        /// <summary>
        /// One entry per distinct sensor, kept in the order each sensor first appears. Position m
        /// maps to grid column m + 1 and to signal slot m during processing.
        /// </summary>
        private List<_ZTABLEAU> ListeCapteurs = new List<_ZTABLEAU>();

        /// <summary>
        /// Returns m_Retour rather than the ShowDialog result, because the buttons set m_Retour
        /// just before calling Close.
        /// </summary>
        public DialogResult ShowD()
        {
            this.ShowDialog();
            return this.m_Retour;
        }

        public FrmMEMO()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Rebuilds ListeCapteurs and the grid from a fresh download. With no combo selection
        /// (index -1), interface 0 is used. The buttons stay disabled until the grid is filled, so
        /// no other action runs on a half-built list.
        /// </summary>
        private void CmdCharger_Click(object sender, EventArgs e)
        {
            int num;
            int selectedIndex = this.cmbListe.SelectedIndex;
            if (selectedIndex < 0)
            {
                selectedIndex = 0;
            }
            this.ListeCapteurs.Clear();
            this.CmdCharger.Enabled = false;
            this.CmdEffacer.Enabled = false;
            this.CmdSave.Enabled = false;
            this.CmdQuitter.Enabled = false;
            List<_ZMEMO> dataOrg = new List<_ZMEMO>();
            InterfaceCAPTO2ALL.xDownloadPage(this.Barre1, ref dataOrg, selectedIndex);
            this.TABLE1.ColumnCount = 11;
            for (int i = 0; i < dataOrg.Count; i++)
            {
                // Looks up the sensor from reco offset by 0x3e8 together with gamme. For example,
                // reco 110 becomes 1110 (0x456). An index at or beyond the CapteurDB15 length
                // means the sensor is not in the table, so the record is dropped.
                int index = gData.ChercheIndexCapteur((short)(0x3e8 + dataOrg[i].reco), dataOrg[i].gamme);
                if (index < ClsVariables.Courbes.CapteurDB15.Length)
                {
                    _ZTABLEAU xorg = new _ZTABLEAU();
                    this.CopieDonnee(index, dataOrg[i], ref xorg);
                    // Linear search by Adresse. num ends at the sensor's position, or at Count
                    // when the sensor is new, which is also the position the new entry gets.
                    if (this.ListeCapteurs.Count > 0)
                    {
                        num = 0;
                        while (num < this.ListeCapteurs.Count)
                        {
                            if (index == this.ListeCapteurs[num].Adresse)
                            {
                                break;
                            }
                            num++;
                        }
                        if (num >= this.ListeCapteurs.Count)
                        {
                            xorg.Tableau = new List<float>();
                            this.ListeCapteurs.Add(xorg);
                            // A new sensor gets column 1 + num, so column order follows the order
                            // in which sensors first appear. InitTableau creates only columns 1 to
                            // 10, so the grid is widened when more distinct sensors appear.
                            if (this.TABLE1.ColumnCount < 2 + num)
                            {
                                this.TABLE1.ColumnCount = 2 + num;
                            }
                            this.TABLE1.Columns[1 + num].Name = ClsVariables.Courbes.CapteurDB15[index].Nom;
                            this.TABLE1.Columns[1 + num].Visible = true;
                        }
                    }
                    else
                    {
                        // The first kept record always takes position 0 and column 1.
                        num = 0;
                        xorg.Tableau = new List<float>();
                        this.ListeCapteurs.Add(xorg);
                        this.TABLE1.Columns[1 + num].Name = ClsVariables.Courbes.CapteurDB15[index].Nom;
                        this.TABLE1.Columns[1 + num].Visible = true;
                    }
                    // The indexer returns a copy of the struct, but Tableau is a reference to the
                    // stored list, so Add extends the real series. The metadata of a later record
                    // for a known sensor is discarded, so the first record's calibre, Max and Min
                    // are the ones kept.
                    this.ListeCapteurs[num].Tableau.Add(dataOrg[i].val16bits);
                }
            }
            // The longest series sets the row count. For example, series of 5, 8 and 3 samples
            // give 8 rows.
            int num4 = 0;
            for (int j = 0; j < this.ListeCapteurs.Count; j++)
            {
                if (this.ListeCapteurs[j].Tableau.Count > num4)
                {
                    num4 = this.ListeCapteurs[j].Tableau.Count;
                }
            }
            // Trims the hidden, unused "Valeur" columns, for example 3 sensors leave 4 columns.
            // With no sensors, only the Point column and zero rows remain.
            this.TABLE1.ColumnCount = 1 + this.ListeCapteurs.Count;
            this.TABLE1.RowCount = num4;
            this.TABLE1.Refresh();
            for (int k = 0; k < num4; k++)
            {
                // Row labels are 1-based, while sample indices are 0-based.
                this.TABLE1.Rows[k].Cells[0].Value = (k + 1).ToString();
            }
            for (int m = 0; m < this.ListeCapteurs.Count; m++)
            {
                for (int n = 0; n < this.ListeCapteurs[m].Tableau.Count; n++)
                {
                    string unite;
                    // reco here already includes the 0x3e8 offset, so 0x456 with gamme 1 always
                    // displays p/min. Otherwise calibre 0 selects Unite1 and any other calibre
                    // selects Unite2.
                    if ((this.ListeCapteurs[m].reco == 0x456) && (this.ListeCapteurs[m].gamme == 1))
                    {
                        unite = " p/min";
                    }
                    else if (this.ListeCapteurs[m].calibre == 0)
                    {
                        unite = " " + ClsVariables.Courbes.CapteurDB15[this.ListeCapteurs[m].Adresse].Unite1;
                    }
                    else
                    {
                        unite = " " + ClsVariables.Courbes.CapteurDB15[this.ListeCapteurs[m].Adresse].Unite2;
                    }
                    // Cells past the end of a shorter series are never written and stay empty.
                    this.TABLE1.Rows[n].Cells[m + 1].Value = gData.MiseEnForme(this.ListeCapteurs[m].Tableau[n], unite, true);
                }
            }
            this.CmdCharger.Enabled = true;
            this.CmdEffacer.Enabled = true;
            this.CmdSave.Enabled = true;
            this.CmdQuitter.Enabled = true;
        }

        /// <summary>
        /// Asks for confirmation twice, then sends the command string to the device. No interface
        /// index is passed, and neither the grid nor ListeCapteurs is cleared.
        /// </summary>
        private void CmdEffacer_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Toutes les données seront supprimées. Etes vous certain de vouloir continuer ?", "Suppression", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("Etes vous réellement certain de vouloir continuer ?", "Suppression", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    InterfaceCAPTO2ALL.xFuncEnvoiCommande("ZRAZRAM\r");
                }
            }
        }

        /// <summary>
        /// Replaces all current curves with one manual signal per loaded sensor, then reruns
        /// processing and rebuilds one graph per signal. The loop reads Signal[i] right after the
        /// i-th AddManuel, so it relies on Clear leaving no signals and on each AddManuel adding
        /// one.
        /// </summary>
        private void CmdQuitter_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Toutes les données actuelles seront supprimées. Etes vous certain de vouloir continuer ?", "Traitement des données terrain", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                MDIGTI2.Default.DeleteAllGraph();
                ClsVariables.Courbes.Clear();
                for (int i = 0; i < this.ListeCapteurs.Count; i++)
                {
                    ClsVariables.Courbes.AddManuel(this.ListeCapteurs[i].reco, this.ListeCapteurs[i].gamme, this.ListeCapteurs[i].calibre, "", ClsVariables.Courbes.CapteurDB15[this.ListeCapteurs[i].Adresse].Nom);
                    // Fields are set on nn and stored back into Signal[i] once every field is
                    // filled.
                    ClBD._AFFICHE_SIGNAL_N nn = ClsVariables.Courbes.Signal[i];
                    for (int j = 0; j < this.ListeCapteurs[i].Tableau.Count; j++)
                    {
                        // X is the 0-based sample index, and Y is the raw val16bits value
                        // unchanged.
                        PointF item = new PointF { X = (float)j, Y = this.ListeCapteurs[i].Tableau[j] };
                        nn.m_InitTab.Add(item);
                    }
                    // Data count, maximum count and displayed count all equal the series length.
                    nn.NbData = this.ListeCapteurs[i].Tableau.Count;
                    nn.NbMaxData = this.ListeCapteurs[i].Tableau.Count;
                    nn.NbDipsoData = this.ListeCapteurs[i].Tableau.Count;
                    // One X step per sample, as in step-by-step mode: the sheet's X span is
                    // NbMaxData × TimeStep.
                    nn.TimeStep = 1.0;
                    // Max and Min both equal to zero is read as "no range supplied". The p/min
                    // sensor then gets a fixed 0 to 240 range and p/min units. Other sensors only
                    // get Hz units and keep whatever calibration AddManuel set.
                    if ((this.ListeCapteurs[i].Max == 0f) && (this.ListeCapteurs[i].Min == 0f))
                    {
                        if ((this.ListeCapteurs[i].reco == 0x456) && (this.ListeCapteurs[i].gamme == 1))
                        {
                            nn.Math.CalibrePlus = 240f;
                            nn.Math.CalibreMoins = 0f;
                            nn.Math.CalibrePlus2 = 240f;
                            nn.Math.CalibreMoins2 = 0f;
                            nn.Info.Unite = "p/min";
                            nn.Info.Unite2 = "p/min";
                        }
                        else
                        {
                            nn.Info.Unite = "Hz";
                            nn.Info.Unite2 = "Hz";
                        }
                    }
                    else
                    {
                        nn.Math.CalibrePlus = this.ListeCapteurs[i].Max;
                        nn.Math.CalibreMoins = this.ListeCapteurs[i].Min;
                        nn.Math.CalibrePlus2 = this.ListeCapteurs[i].Max;
                        nn.Math.CalibreMoins2 = this.ListeCapteurs[i].Min;
                    }
                    ClsVariables.Courbes.Signal[i] = nn;
                }
                // Graphs are deleted once more after TraitementDonnees, then one graph is added
                // per sensor index k.
                MDIGTI2.Default.MiseAjourListeSignal(true);
                gData.TYPE_ACQUI = -3;
                gData.TraitementDonnees(-1);
                MDIGTI2.Default.DeleteAllGraph();
                for (int k = 0; k < this.ListeCapteurs.Count; k++)
                {
                    MDIGTI2.Default.AJOUTE_GRAPH(k, true);
                }
                // Only this path returns OK to ShowD's caller.
                this.m_Retour = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Exports what the grid shows, not the raw series, so values carry the text and unit
        /// produced by MiseEnForme. Any exception during writing or launching ends in the same
        /// error message.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog
            {
                Filter = "Fichier SinoGestion (*.csv)|*.csv",
                FilterIndex = 1,
                RestoreDirectory = true
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    StreamWriter writer = new StreamWriter(dialog.FileName);
                    writer.WriteLine("Boitier CAPTO");
                    writer.WriteLine("Logiciel ALVAVIO");
                    writer.WriteLine(DateTime.Now.ToString());
                    writer.WriteLine("");
                    // une colonne par capteur, comme le tableau : chaque valeur porte son unité
                    string str = "Point";
                    for (int j = 1; j < this.TABLE1.ColumnCount; j++)
                        str += ";" + this.TABLE1.Columns[j].Name;
                    writer.WriteLine(str);
                    for (int i = 0; i < this.TABLE1.Rows.Count; i++)
                    {
                        // A shorter series leaves its trailing cells empty.
                        str = this.TABLE1.Rows[i].Cells[0].Value.ToString();
                        for (int j = 1; j < this.TABLE1.ColumnCount; j++)
                            str += ";" + this.TABLE1.Rows[i].Cells[j].Value;
                        writer.WriteLine(str);
                    }
                    writer.Close();
                    // Finds a spreadsheet program to open the file. It tries the default value of
                    // the registry command for Excel.Addin first, then the OpenOffice install path
                    // with "\soffice.exe" appended.
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CLASSES\Excel.Addin\shell\open\command");
                    string path = (key != null) ? Convert.ToString(key.GetValue("")) : null;
                    if (string.IsNullOrEmpty(path))
                    {
                        key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\OpenOffice.org\UNO\InstallPath");
                        // The three trailing spaces let the trim of three characters below work
                        // the same way for both sources. For example, "…\soffice.exe   " becomes
                        // "…\soffice.exe".
                        path = (key != null) ? Convert.ToString(key.GetValue("")) + @"\soffice.exe   " : "";
                    }
                    // Nothing is launched if the second key is missing or the path has three
                    // characters or fewer. The file stays saved either way.
                    if ((key != null) && (path.Length > 3))
                    {
                        path = path.Remove(path.Length - 3, 3);
                        // Quote characters are stripped so the path can be used as FileName, while
                        // the file name argument is wrapped in its own quotes.
                        path = path.Replace("\"", "");
                        Process process = new Process
                        {
                            StartInfo =
                            {
                                FileName = path,
                                Arguments = "\"" + dialog.FileName + "\""
                            }
                        };
                        process.Start();
                        // Close releases this Process object after the wait but does not stop the
                        // launched program.
                        gData.WaitTime(100);
                        process.Close();
                    }
                }
                catch
                {
                    MessageBox.Show("Erreur d'accès au fichier", "Erreur...");
                }
            }
        }

        /// <summary>
        /// Fills only the metadata and leaves Tableau untouched, so the caller must assign a list.
        /// reco is stored with the same 0x3e8 offset used for the sensor lookup.
        /// </summary>
        private void CopieDonnee(int Adresse, _ZMEMO org, ref _ZTABLEAU dest)
        {
            dest.Adresse = Adresse;
            dest.gamme = org.gamme;
            dest.reco = (short)(0x3e8 + org.reco);
            dest.calibre = org.calibre;
            dest.Max = org.Max;
            dest.Min = org.Min;
        }

        /// <summary>
        /// The interface combo shows only when there are two or more interfaces. Items are labelled
        /// from 1, and index 0 is the first interface.
        /// </summary>
        private void FrmMEMO_Load(object sender, EventArgs e)
        {
            if (InterfaceCAPTO2ALL.m_NB_INTERFACES > 1)
            {
                this.cmbListe.Visible = true;
            }
            else
            {
                this.cmbListe.Visible = false;
            }
            this.Barre1.Visible = false;

            // The grid must exist with its 11 columns before CmdCharger_Click names and reveals
            // columns 1 and up.
            this.InitTableau();

            this.cmbListe.Items.Clear();
            for (int i = 0; i < InterfaceCAPTO2ALL.m_NB_INTERFACES; i++)
            {
                this.cmbListe.Items.Add("Multimex n°" + (i + 1).ToString());
            }
            // With zero interfaces the combo is empty, and setting index 0 throws; that exception
            // is swallowed, and a later load falls back to index 0.
            try
            {
                this.cmbListe.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the "Point" column plus ten hidden "Valeur" columns. Loading renames and reveals
        /// them one per sensor. Columns added beyond the eleventh get none of the width or
        /// alignment settings made here.
        /// </summary>
        private void InitTableau()
        {
            this.TABLE1.ColumnCount = 11;
            this.TABLE1.Columns[0].Name = "Point";
            this.TABLE1.Columns[1].Name = "Valeur";
            this.TABLE1.Columns[2].Name = "Valeur";
            this.TABLE1.Columns[3].Name = "Valeur";
            this.TABLE1.Columns[4].Name = "Valeur";
            this.TABLE1.Columns[5].Name = "Valeur";
            this.TABLE1.Columns[6].Name = "Valeur";
            this.TABLE1.Columns[7].Name = "Valeur";
            this.TABLE1.Columns[8].Name = "Valeur";
            this.TABLE1.Columns[9].Name = "Valeur";
            this.TABLE1.Columns[10].Name = "Valeur";
            this.TABLE1.Columns[0].Width = 50;
            this.TABLE1.Columns[1].Width = 100;
            this.TABLE1.Columns[2].Width = 100;
            this.TABLE1.Columns[3].Width = 100;
            this.TABLE1.Columns[4].Width = 100;
            this.TABLE1.Columns[5].Width = 100;
            this.TABLE1.Columns[6].Width = 100;
            this.TABLE1.Columns[7].Width = 100;
            this.TABLE1.Columns[8].Width = 100;
            this.TABLE1.Columns[9].Width = 100;
            this.TABLE1.Columns[10].Width = 100;
            this.TABLE1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopCenter;
            this.TABLE1.RowHeadersVisible = false;
            this.TABLE1.MultiSelect = false;
            this.TABLE1.AlternatingRowsDefaultCellStyle.BackColor = Color.Moccasin;
            this.TABLE1.RowsDefaultCellStyle.BackColor = Color.MintCream;
            this.TABLE1.GridColor = Color.Black;
            this.TABLE1.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            for (int i = 0; i < 10; i++)
            {
                this.TABLE1.Columns[1 + i].Visible = false;
            }
        }

        /// <summary>
        /// Closes with Cancel and leaves the curves and graphs untouched.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.m_Retour = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only, with no user row edits or resizing. ControlBox
        /// is off, so the title bar offers no close box, and Fermer and "Fermer et Traiter" are the
        /// visible ways out.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMEMO));
            this.TABLE1 = new CustomDataGridView();
            this.CmdCharger = new Button();
            this.Barre1 = new ProgressBar();
            this.CmdEffacer = new Button();
            this.CmdSave = new Button();
            this.CmdQuitter = new Button();
            this.cmbListe = new ComboBox();
            this.button1 = new Button();
            ((ISupportInitialize)this.TABLE1).BeginInit();
            this.SuspendLayout();
            this.TABLE1.AllowUserToAddRows = false;
            this.TABLE1.AllowUserToDeleteRows = false;
            this.TABLE1.AllowUserToResizeColumns = false;
            this.TABLE1.AllowUserToResizeRows = false;
            this.TABLE1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TABLE1.Location = new Point(12, 12);
            this.TABLE1.Name = "TABLE1";
            this.TABLE1.ReadOnly = true;
            this.TABLE1.Size = new Size(544, 324);
            this.TABLE1.TabIndex = 0;
            this.CmdCharger.FlatAppearance.BorderColor = Color.LightGray;
            this.CmdCharger.FlatAppearance.BorderSize = 2;
            this.CmdCharger.FlatAppearance.MouseDownBackColor = Color.Green;
            this.CmdCharger.Image = Resources.Clipboard;
            this.CmdCharger.ImageAlign = ContentAlignment.MiddleLeft;
            this.CmdCharger.Location = new Point(562, 59);
            this.CmdCharger.Name = "CmdCharger";
            this.CmdCharger.Size = new Size(126, 43);
            this.CmdCharger.TabIndex = 1;
            this.CmdCharger.Text = "Chargement";
            this.CmdCharger.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.CmdCharger.UseVisualStyleBackColor = true;
            this.CmdCharger.Click += new EventHandler(this.CmdCharger_Click);
            this.Barre1.ForeColor = Color.Red;
            this.Barre1.Location = new Point(14, 345);
            this.Barre1.Name = "Barre1";
            this.Barre1.Size = new Size(655, 10);
            this.Barre1.TabIndex = 2;
            this.CmdEffacer.FlatAppearance.BorderColor = Color.LightGray;
            this.CmdEffacer.FlatAppearance.BorderSize = 2;
            this.CmdEffacer.FlatAppearance.MouseDownBackColor = Color.Green;
            this.CmdEffacer.Image = Resources.PoubelleVide;
            this.CmdEffacer.ImageAlign = ContentAlignment.TopLeft;
            this.CmdEffacer.Location = new Point(562, 169);
            this.CmdEffacer.Name = "CmdEffacer";
            this.CmdEffacer.Size = new Size(126, 41);
            this.CmdEffacer.TabIndex = 3;
            this.CmdEffacer.Text = "Vider la mémoire";
            this.CmdEffacer.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.CmdEffacer.UseVisualStyleBackColor = true;
            this.CmdEffacer.Click += new EventHandler(this.CmdEffacer_Click);
            this.CmdSave.FlatAppearance.BorderColor = Color.LightGray;
            this.CmdSave.FlatAppearance.BorderSize = 2;
            this.CmdSave.FlatAppearance.MouseDownBackColor = Color.Green;
            this.CmdSave.Image = (Image)resources.GetObject("CmdSave.Image");
            this.CmdSave.ImageAlign = ContentAlignment.MiddleLeft;
            this.CmdSave.Location = new Point(562, 103);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new Size(126, 43);
            this.CmdSave.TabIndex = 4;
            this.CmdSave.Text = "Exporter";
            this.CmdSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            this.CmdQuitter.FlatAppearance.BorderColor = Color.LightGray;
            this.CmdQuitter.FlatAppearance.BorderSize = 2;
            this.CmdQuitter.FlatAppearance.MouseDownBackColor = Color.Green;
            this.CmdQuitter.Image = Resources.YES01A;
            this.CmdQuitter.ImageAlign = ContentAlignment.TopLeft;
            this.CmdQuitter.Location = new Point(562, 295);
            this.CmdQuitter.Name = "CmdQuitter";
            this.CmdQuitter.Size = new Size(126, 41);
            this.CmdQuitter.TabIndex = 5;
            this.CmdQuitter.Text = "Fermer et Traiter";
            this.CmdQuitter.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.CmdQuitter.UseVisualStyleBackColor = true;
            this.CmdQuitter.Click += new EventHandler(this.CmdQuitter_Click);
            this.cmbListe.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbListe.FormattingEnabled = true;
            this.cmbListe.Location = new Point(562, 14);
            this.cmbListe.Name = "cmbListe";
            this.cmbListe.Size = new Size(109, 21);
            this.cmbListe.TabIndex = 6;
            this.button1.FlatAppearance.BorderColor = Color.LightGray;
            this.button1.FlatAppearance.BorderSize = 2;
            this.button1.FlatAppearance.MouseDownBackColor = Color.Green;
            this.button1.Image = Resources.NO01A;
            this.button1.ImageAlign = ContentAlignment.TopLeft;
            this.button1.Location = new Point(562, 252);
            this.button1.Name = "button1";
            this.button1.Size = new Size(126, 41);
            this.button1.TabIndex = 7;
            this.button1.Text = "Fermer";
            this.button1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(691, 365);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmbListe);
            this.Controls.Add(this.CmdQuitter);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdEffacer);
            this.Controls.Add(this.Barre1);
            this.Controls.Add(this.CmdCharger);
            this.Controls.Add(this.TABLE1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMEMO";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Données prises sur le terrain ...";
            this.Load += new EventHandler(this.FrmMEMO_Load);
            ((ISupportInitialize)this.TABLE1).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Per-sensor entry. Adresse indexes CapteurDB15, reco holds the offset value, and Tableau
        /// holds samples in download order.
        /// </summary>
        public struct _ZTABLEAU
        {
            public int Adresse;
            public byte gamme;
            public short reco;
            public byte calibre;
            public float Max;
            public float Min;
            public List<float> Tableau;
        }
    }
}
