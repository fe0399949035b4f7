/*
 * Start-up dialog that checks for updates and then scans for a connected acquisition interface.
 * When the form is first shown, the update check runs, then ChercheInterface tries the interface
 * types 0 to 3 in turn through the shared selector Orphys.TYPE_INTERFACE. On success it reads the
 * ROM version and may offer a reprogramming. The user then leaves by Continuer or Réseau (result
 * 0), Spectre (result 1), Ouvrir (loads a measurement file) or Quitter, which exits the
 * application. Most state is shared through the static Orphys, gData and ClsVariables members
 * rather than kept in the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using InTheHand.Net.Sockets;
using VisuOutils;

namespace AlvaVio
{
    public class frmDetection : Form
    {
        /// <summary>
        /// Result of ShowD; only Bt_SPECTRO sets it to 1, every other exit leaves it at 0.
        /// </summary>
        private int _VALRET = 0;
        private IContainer components;
        internal Button Bt_QUITTER;
        internal Button button1;
        private Label lblInfo;
        internal Button BtFICHIER;
        internal Button Bt_CONTINUER;
        private ProgressBar progressInterface;
        internal Button Bt_SPECTRO;
        private Label lblVersion;
        internal Button BT_NEW;
        private Timer timer2;

        /// <summary>
        /// "Old" values are read from the device and "New" values are filled by
        /// InterfacePROG.NewVersion; the "2" pair carries the slow part of a GTI2.
        /// </summary>
        private string VersionNewROM = "";
        private string VersionOldROM = "";
        private string Version2NewROM = "";
        private string Version2OldROM = "";
        internal Button BtRESEAU;

         public frmDetection()
        {
            InitializeComponent();
        }

         public int ShowD()
         {
             // Reset so a repeated showing does not return the previous choice.
             _VALRET = 0;
             ShowDialog();
             return _VALRET;
         }

        private void isInterfaceGTI2()
        {
            lblInfo.Text = "Interface GTI2\ndétectée...";

            Bt_SPECTRO.Visible = true;
            Bt_SPECTRO.Enabled = true;
        }
        private void isInterfaceECAPTOO()
        {
            lblInfo.Text = "Interface Multimex\ndétectée...";
            Bt_SPECTRO.Visible = true;
            Bt_SPECTRO.Enabled = true;
        }
        private void isInterfaceMOPRHY()
        {
            lblInfo.Text = "Interface Micro-Orphy\ndétectée...";
            Bt_SPECTRO.Visible = true;
            Bt_SPECTRO.Enabled = true;
        }
        private void isInterfaceORPHYLAB()
        {

                // Only reached for type 1, after ChercheInterface has created
                // ClsVariables.m_Detection. The version string decides Bluetooth; a wired unit
                // then gets ChangeVitesse(true) when IsSecteur is true and ChangeVitesse(false)
                // otherwise.
                InterfaceORPHYLAB.m_bluetooth = ClsVariables.m_Detection.GetVersion(InterfaceORPHYLAB.ComSerie).Contains("ORPHYLABB");
                if (!InterfaceORPHYLAB.m_bluetooth)
                {
                    if (InterfaceORPHYLAB.IsSecteur())
                        InterfaceORPHYLAB.ChangeVitesse(true);
                    else
                        InterfaceORPHYLAB.ChangeVitesse(false);
                }


            if (!InterfaceORPHYLAB.m_bluetooth)
                lblInfo.Text = "Interface OrphyLAB\ndétectée...";
            else
                lblInfo.Text = "Interface OrphyLAB2\ndétectée...";

            Bt_SPECTRO.Visible = true;
            Bt_SPECTRO.Enabled = true;
        }
        private void ChercheInterface()
        {
            // Every button is locked during the scan; all but Bt_CONTINUER and Bt_SPECTRO are
            // unlocked again at the end, whatever the outcome.
            button1.Enabled = false;
            Bt_QUITTER.Enabled = false;
            Bt_CONTINUER.Enabled = false;
            BtFICHIER.Enabled = false;
            Bt_SPECTRO.Enabled = false;
            BtRESEAU.Enabled = false;
            progressInterface.Minimum = 0;
            progressInterface.Value = 0;
            // Maximum 4 matches the four passes; Value = i + 1 reaches 4 on the last one.
            progressInterface.Maximum = 4;

            progressInterface.Visible = true;

            // All serial drivers are closed first so the scan starts with free ports.
            InterfaceCAPTO2ALL.Disconnect();
            // l'ORPHY LAB détectée, passée à 115200 bauds, revient à 9600, la vitesse du balayage (Relancer)
            if (Orphys.TYPE_INTERFACE == (int)Orphys.tINTERFACE.ORPHYLAB)
                InterfaceORPHYLAB.ChangeVitesse(false);
            InterfaceORPHYLAB.Disconnect();
            InterfaceMOrphy.Disconnect();

            // Option Bluetooth : l'interface Bluetooth est appairée (port série du Bluetooth) avant la recherche
            if (gData._Config_Logiciel._Config_Bluetooth > 0)
                gData.ConnectBluetooth();

            for (byte i = 0; i < 4; i++)
            {
                Application.DoEvents();

                // Skips pass 0 by moving i to 1 before any attempt.
                if(gData.Is64bits() && i==0) //pour  64bits on passe pas par le GTI2
                    i = 1;

                string ComFind = "";

                string Strinterface = "";
                // The selector is set to the pass number before the attempt; after a successful
                // IsConnected the switch below reads it back to pick the display method.
                Orphys.TYPE_INTERFACE = i;
                switch (i)
                {
                    case 0:
                        Strinterface = "Interface GTI2";
                        break;
                    case 1:
                        Strinterface = "Interface OrphyLAB";
                        break;
                    case 2:
                        Strinterface = "Interface Multimex";
                        InterfaceCAPTO2ALL.InitStructures();
                        break;
                    case 3:
                        Strinterface = "Interface Micro-Orphy";
                        break;
                }
                if (i == 0)
                    lblInfo.Text = "Recherche\n" + Strinterface + "\nen cours ...";
                else
                    lblInfo.Text = "Recherche\ndes interfaces série\nen cours ...";

                progressInterface.Value = i + 1;
                Application.DoEvents();

                gData.WaitTime(1000);

                try
                {
                    // Pass 1 replaces the fixed order with auto-detection, and _intSYSTEME
                    // overwrites the loop variable itself. Example: a result of 3 sets i to 3; if
                    // IsConnected then fails, i++ gives 4 and the loop ends without trying type 2.
                    // A result of 2 that fails goes on to pass 3.
                    if (i == 1) //Detection auto pour OrphyLAB
                    {
                        bool aucuneInterface = false;
                        lblInfo.Text = "Recherche\ndes interfaces série\nen cours ...";
                        ClsVariables.m_Detection = new Detection.RunDetectForm();
                        ClsVariables.m_Detection.Start(InterfaceORPHYLAB.ComSerie, "");
                        switch (ClsVariables.m_Detection._intSYSTEME)
                        {
                            case 1:
                                i = 1;
                                Strinterface = "Interface OrphyLAB";
                                InterfaceORPHYLAB.ComSerie = ClsVariables.m_Detection._strCOM;
                                Orphys.TYPE_INTERFACE = i;

                                break;
                            case 2:
                                i = 2;
                                Strinterface = "Interface Multimex";
                                InterfaceCAPTO2ALL.InitStructures();
                                Orphys.TYPE_INTERFACE = i;

                                break;
                            case 3:
                                i = 3;
                                Strinterface = "Interface Micro-Orphy";
                                InterfaceMOrphy.ComSerie = ClsVariables.m_Detection._strCOM;
                                Orphys.TYPE_INTERFACE = i;

                                break;
                            default:
                                lblInfo.Text = "Aucune interface détectée\nVérifiez le branchement";
                                aucuneInterface = true;
                                break;
                        }
                        // This break leaves the whole for loop, not just the switch, so no later
                        // pass runs.
                        if (aucuneInterface)
                            break;
                    }


                    // On success the version is read, the type's method fills the labels,
                    // Continuer is enabled, the blink timer starts and the loop stops.
                    if (Orphys.IsConnected(ref ComFind,true))
                    {
                        DetecteVersion();

                        switch (Orphys.TYPE_INTERFACE)
                        {
                            case 0: isInterfaceGTI2();
                                break;
                            case 1: isInterfaceORPHYLAB();
                                break;
                            case 2: isInterfaceECAPTOO();
                                break;
                            case 3: isInterfaceMOPRHY();
                                break;
                        }
                        Bt_CONTINUER.Enabled = true;
                        timer2.Enabled = true;
                        break;
                    }
                    else
                        lblInfo.Text = "Aucune interface détectée\nVérifiez le branchement";

                }
                catch (Exception ex)
                {
                    // An exception only ends the current pass; the loop goes on to the next type.
                    MessageBox.Show(ex.Message);
                }
            }

            BtFICHIER.Enabled = true;
            button1.Enabled = true;
            Bt_QUITTER.Enabled = true;
            progressInterface.Visible = false;
            BtRESEAU.Enabled = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Stores 0xFE, outside the 0 to 3 range used by the scan, in the shared selector
            // before ending the application.
            Orphys.TYPE_INTERFACE = 0xFE;
            Application.ExitThread();
            Application.Exit();
        }


        private void frmDetection_Load(object sender, EventArgs e)
        {
            // Shown at load but stays disabled until the first scan ends.
            BtRESEAU.Visible = true;
        }

        private void Bt_QUITTER_Click(object sender, EventArgs e)
        {
            // Relancer hides the previous version display, then rescans.
            BT_NEW.Visible = false;
            lblVersion.Visible = false;

            ChercheInterface();
        }

        private void Bt_CONTINUER_Click(object sender, EventArgs e)
        {
            // Ends the dialog with _VALRET left at 0 (Close: under Mono, Dispose left ShowDialog running).
            Close();
        }

        /// <summary>
        /// Puts the detected type's filter first so it is the one preselected. Example:
        /// TYPE_INTERFACE 1 puts LABx first. Any other value gives an empty filter.
        /// </summary>
        private string GetFilter()
        {
            string filter = "";
            string filterGTI = "Fichier GTI2 SNx (*.SNx)|*.SNx";
            string filterORPHYLAB = "Fichier OrphyLAB LABx (*.LABx)|*.LABx";
            string filterCAPTO = "Fichier Multimex (*.CAPx)|*.CAPx";
            string filterMORPH = "Fichier Micro Oprhy MOPx (*.MOPx)|*.MOPx";

            switch (Orphys.TYPE_INTERFACE)
            {
                case 0: filter = string.Format("{0}|{1}|{2}|{3}", filterGTI, filterORPHYLAB, filterCAPTO, filterMORPH); break;
                case 1: filter = string.Format("{0}|{1}|{2}|{3}", filterORPHYLAB, filterGTI, filterCAPTO, filterMORPH); break;
                case 2: filter = string.Format("{0}|{1}|{2}|{3}", filterCAPTO, filterORPHYLAB, filterGTI, filterMORPH); break;
                case 3: filter = string.Format("{0}|{1}|{2}|{3}", filterMORPH,filterCAPTO, filterORPHYLAB, filterGTI); break;
                default: break;
            }
            return filter;
        }

        private void BtFICHIER_Click(object sender, EventArgs e)
        {
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Title = "Importer un fichier ...";
            fdlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\MESURES";
            fdlg.Filter = GetFilter();

            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                // Extension without its dot and upper-cased, e.g. "a.LABx" gives "LABX", so the
                // test below ignores case.
                string fileExtension = Path.GetExtension(fdlg.FileName).TrimStart('.').ToUpper();
                // Keeps the folder with its trailing separator, e.g. "C:\M\a.LABx" gives "C:\M\".
                gData.PATH_TP = fdlg.FileName.Substring(0, fdlg.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                gData.FICHIER_TP = fdlg.FileName;

                try
                {
                    // The reader's return value becomes the shared selector. If it throws, the
                    // dialog stays open and FICHIER_TP is cleared.
                    Orphys.TYPE_INTERFACE = Fichiers.LectureFichierTP(ref gData.FICHIER_TP);

                    // The run mode is set only for the four known extensions, but the dialog
                    // closes for any file that was read.
                    if(fileExtension=="SNX" || fileExtension=="LABX" || fileExtension=="CAPX" || fileExtension=="MOPX")
                        gData.m_APPLICATION_RUN = 3;
                    Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Fichier incompatible\n\n" + ex.Message);
                    gData.FICHIER_TP = "";
                }
            }
        }

        private void DetecteVersion()
        {
            progressInterface.Visible = false;
            // The boot version is read and the link is closed before it is parsed.
            VersionOldROM = Orphys.BOOTVersions();
            lblVersion.Text = VersionOldROM;
            Orphys.Deconnexion();

            if(VersionOldROM.Contains("GTI2 -> Partie Rapide :"))
            {
                // A GTI2 string is cut at fixed positions: 4 characters from 50 for the slow part
                // and from 24 for the fast part. The slow part must be taken first, because the
                // next line overwrites VersionOldROM.
                Version2OldROM = VersionOldROM.Substring(50, 4);//Version Lente
                VersionOldROM = VersionOldROM.Substring(24, 4); //Version Rapide
                lblVersion.Text = "Partie Rapide : " + VersionOldROM + "\n";
                lblVersion.Text +=  "Partie Lente : " + Version2OldROM;
            }


            // NewVersion compares the read versions and fills the New ones; true shows BT_NEW and
            // starts it blinking.
            if (InterfacePROG.NewVersion(VersionOldROM, ref VersionNewROM, Version2OldROM, ref Version2NewROM))
            {
                BT_NEW.Visible = true;
                timer2.Enabled = true;
            }

            lblVersion.Visible = true;



        }

        private void Bt_SPECTRO_Click(object sender, EventArgs e)
        {
            _VALRET = 1;
            Close();
        }

        private void lblNewROM_Click(object sender, EventArgs e)
        {

        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Each tick (1000 ms in the designer) swaps the button between green and red.
            if (BT_NEW.BackColor != Color.Green)
                BT_NEW.BackColor = Color.Green;
            else
                BT_NEW.BackColor = Color.Red;
        }

        private void BT_NEW_Click(object sender, EventArgs e)
        {
            Application.DoEvents();
            // Checks again before Reprog; the blinking stops and the button hides whether or not a
            // reprogramming ran.
            if (InterfacePROG.NewVersion(VersionOldROM, ref VersionNewROM, Version2OldROM, ref Version2NewROM))
            {
                InterfacePROG.Reprog();

            }
            Application.DoEvents();

            timer2.Enabled = false;
            BT_NEW.Visible = false;
        }

        /// <summary>
        /// The update check runs with lblVersion visible. The label is then cleared, and the scan
        /// runs from Shown so the form is already painted, with DoEvents keeping it responsive.
        /// </summary>
        private void frmDetection_Shown(object sender, EventArgs e)
        {
            lblVersion.Visible = true;
            InterfacePROG.MAJ_Internet();

            lblVersion.Visible = false;
            lblVersion.Text = "";
            
            ChercheInterface();
        }

        private void BtRESEAU_Click(object sender, EventArgs e)
        {

            // Clears the server flag, then closes with _VALRET still 0.
            gData.m_ComReseau.RESEAU_SERVEUR = false;
            Close();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDetection));
            Bt_QUITTER = new Button();
            button1 = new Button();
            lblInfo = new Label();
            BtFICHIER = new Button();
            Bt_CONTINUER = new Button();
            progressInterface = new ProgressBar();
            Bt_SPECTRO = new Button();
            lblVersion = new Label();
            BT_NEW = new Button();
            timer2 = new Timer(components);
            BtRESEAU = new Button();
            SuspendLayout();
            // 
            // Bt_QUITTER
            // 
            Bt_QUITTER.Enabled = false;
            Bt_QUITTER.ForeColor = Color.Black;
            Bt_QUITTER.Image = AlvaVio.Properties.Resources.Arrows_143;
            Bt_QUITTER.ImageAlign = ContentAlignment.TopCenter;
            Bt_QUITTER.ImeMode = ImeMode.NoControl;
            Bt_QUITTER.Location = new Point(3, 7);
            Bt_QUITTER.Name = "Bt_QUITTER";
            Bt_QUITTER.Size = new Size(67, 56);
            Bt_QUITTER.TabIndex = 106;
            Bt_QUITTER.Text = "Relancer";
            Bt_QUITTER.TextAlign = ContentAlignment.BottomCenter;
            Bt_QUITTER.UseVisualStyleBackColor = true;
            Bt_QUITTER.Click += new EventHandler(Bt_QUITTER_Click);
            // 
            // button1
            // 
            button1.Enabled = false;
            button1.ForeColor = Color.Black;
            button1.Image = ((Image)(resources.GetObject("button1.Image")));
            button1.ImageAlign = ContentAlignment.TopCenter;
            button1.ImeMode = ImeMode.NoControl;
            button1.Location = new Point(3, 135);
            button1.Name = "button1";
            button1.Size = new Size(67, 56);
            button1.TabIndex = 107;
            button1.Text = "Quitter";
            button1.TextAlign = ContentAlignment.BottomCenter;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            // 
            // lblInfo
            // 
            lblInfo.BackColor = Color.Transparent;
            lblInfo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblInfo.Location = new Point(96, 3);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(240, 59);
            lblInfo.TabIndex = 109;
            lblInfo.Text = "Recherche en cours ...";
            lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // BtFICHIER
            // 
            BtFICHIER.Enabled = false;
            BtFICHIER.ForeColor = Color.Black;
            BtFICHIER.Image = ((Image)(resources.GetObject("BtFICHIER.Image")));
            BtFICHIER.ImageAlign = ContentAlignment.TopCenter;
            BtFICHIER.ImeMode = ImeMode.NoControl;
            BtFICHIER.Location = new Point(3, 71);
            BtFICHIER.Name = "BtFICHIER";
            BtFICHIER.Size = new Size(67, 56);
            BtFICHIER.TabIndex = 111;
            BtFICHIER.Text = "Ouvrir";
            BtFICHIER.TextAlign = ContentAlignment.BottomCenter;
            BtFICHIER.UseVisualStyleBackColor = true;
            BtFICHIER.Click += new EventHandler(BtFICHIER_Click);
            // 
            // Bt_CONTINUER
            // 
            Bt_CONTINUER.Enabled = false;
            Bt_CONTINUER.ForeColor = Color.Black;
            Bt_CONTINUER.Image = ((Image)(resources.GetObject("Bt_CONTINUER.Image")));
            Bt_CONTINUER.ImageAlign = ContentAlignment.TopCenter;
            Bt_CONTINUER.ImeMode = ImeMode.NoControl;
            Bt_CONTINUER.Location = new Point(270, 135);
            Bt_CONTINUER.Name = "Bt_CONTINUER";
            Bt_CONTINUER.Size = new Size(78, 56);
            Bt_CONTINUER.TabIndex = 113;
            Bt_CONTINUER.Text = "Continuer";
            Bt_CONTINUER.TextAlign = ContentAlignment.BottomCenter;
            Bt_CONTINUER.UseVisualStyleBackColor = true;
            Bt_CONTINUER.Click += new EventHandler(Bt_CONTINUER_Click);
            // 
            // progressInterface
            // 
            progressInterface.Location = new Point(99, 99);
            progressInterface.MarqueeAnimationSpeed = 10;
            progressInterface.Name = "progressInterface";
            progressInterface.Size = new Size(241, 10);
            progressInterface.Style = ProgressBarStyle.Marquee;
            progressInterface.TabIndex = 110;
            // 
            // Bt_SPECTRO
            // 
            Bt_SPECTRO.Enabled = false;
            Bt_SPECTRO.ForeColor = Color.Black;
            Bt_SPECTRO.Image = ((Image)(resources.GetObject("Bt_SPECTRO.Image")));
            Bt_SPECTRO.ImageAlign = ContentAlignment.TopCenter;
            Bt_SPECTRO.ImeMode = ImeMode.NoControl;
            Bt_SPECTRO.Location = new Point(184, 135);
            Bt_SPECTRO.Name = "Bt_SPECTRO";
            Bt_SPECTRO.Size = new Size(78, 56);
            Bt_SPECTRO.TabIndex = 114;
            Bt_SPECTRO.Text = "Spectre";
            Bt_SPECTRO.TextAlign = ContentAlignment.BottomCenter;
            Bt_SPECTRO.UseVisualStyleBackColor = true;
            Bt_SPECTRO.Visible = false;
            Bt_SPECTRO.Click += new EventHandler(Bt_SPECTRO_Click);
            // 
            // lblVersion
            // 
            lblVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            lblVersion.ForeColor = Color.Black;
            lblVersion.Location = new Point(97, 63);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(249, 19);
            lblVersion.TabIndex = 115;
            lblVersion.Text = "Recherche des Mise à jour en Ligne...";
            // 
            // BT_NEW
            // 
            BT_NEW.BackColor = Color.Red;
            BT_NEW.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            BT_NEW.ForeColor = Color.White;
            BT_NEW.ImeMode = ImeMode.NoControl;
            BT_NEW.Location = new Point(98, 88);
            BT_NEW.Name = "BT_NEW";
            BT_NEW.Size = new Size(243, 37);
            BT_NEW.TabIndex = 116;
            BT_NEW.Text = "Nouvelle Version Disponible";
            BT_NEW.UseVisualStyleBackColor = false;
            BT_NEW.Visible = false;
            BT_NEW.Click += new EventHandler(BT_NEW_Click);
            // 
            // timer2
            // 
            timer2.Interval = 1000;
            timer2.Tick += new EventHandler(timer2_Tick);
            // 
            // BtRESEAU
            // 
            BtRESEAU.Enabled = false;
            BtRESEAU.ForeColor = Color.Black;
            BtRESEAU.Image = ((Image)(resources.GetObject("BtRESEAU.Image")));
            BtRESEAU.ImageAlign = ContentAlignment.TopCenter;
            BtRESEAU.ImeMode = ImeMode.NoControl;
            BtRESEAU.Location = new Point(98, 135);
            BtRESEAU.Name = "BtRESEAU";
            BtRESEAU.Size = new Size(78, 56);
            BtRESEAU.TabIndex = 117;
            BtRESEAU.Text = "Réseau";
            BtRESEAU.TextAlign = ContentAlignment.BottomCenter;
            BtRESEAU.UseVisualStyleBackColor = true;
            BtRESEAU.Visible = false;
            BtRESEAU.Click += new EventHandler(BtRESEAU_Click);
            // 
            // frmDetection
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(355, 205);
            ControlBox = false;
            Controls.Add(BtRESEAU);
            Controls.Add(BT_NEW);
            Controls.Add(lblVersion);
            Controls.Add(Bt_SPECTRO);
            Controls.Add(Bt_CONTINUER);
            Controls.Add(BtFICHIER);
            Controls.Add(progressInterface);
            Controls.Add(lblInfo);
            Controls.Add(button1);
            Controls.Add(Bt_QUITTER);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "frmDetection";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AlvaVio : Detection de l\'interface ...";
            Load += new EventHandler(frmDetection_Load);
            Shown += new EventHandler(frmDetection_Shown);
            ResumeLayout(false);
        }
    }
}
