/*
 * Scans serial ports through rBase and lets the user pick one of the interfaces that reply.
 * Replies come in through OnScan into m_Recues, guarded by m_Verrou, and a 100 ms UI timer moves
 * them into m_Liste and the list view, applying the filter and the selection as it goes. ShowD
 * sets the filter and the proposed port, blocks in ShowDialog, then reads back m_Choix and
 * m_Choisie. When the scan ends with no interface the dialog closes without a choice, with one
 * interface it picks it and closes, and with several it waits for OK, Cancel or a double-click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Detection
{
    /// <summary>
    /// Dialogue de recherche des interfaces série : lance un balayage rBase, liste les ports qui
    /// répondent (port, version, type d'interface) et laisse choisir celui à utiliser.
    /// Avec une seule interface (ou aucune) la fenêtre se ferme seule à la fin du balayage.
    /// </summary>
    class FrmSCANInterfaces : Form
    {
        private Label lblInfo;
        private ListView lstInterfaces;
        private Button BtRELANCER;
        private Button BtOK;
        private Button BtANNULER;
        private Timer timerScan;

        private rBase Scan;
        private List<rBase.sInterface> m_Liste = new List<rBase.sInterface>();
        private List<rBase.sInterface> m_Recues = new List<rBase.sInterface>();   // remplie par le thread de balayage
        private readonly object m_Verrou = new object();
        private string m_strFILTRE = "";
        private string m_strCOM = "";
        private bool m_Choix = false;
        private rBase.sInterface m_Choisie;

        public FrmSCANInterfaces()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Affiche le dialogue (modal) et balaye les ports série.
        /// </summary>
        /// <param name="intSYSTEME">type de l'interface choisie : 1 OrphyLAB, 2 Multimex (MULTIME), 3 Micro-Orphy, 0 aucune</param>
        /// <param name="strCOM">port proposé à l'entrée (testé aussi s'il n'est pas listé par le système), port choisi au retour</param>
        /// <param name="strFILTRE">filtre sur la version ou le port (C2_, W2_, MULTIME ...), "" pour toutes</param>
        /// <returns>liste des interfaces détectées (filtrées)</returns>
        public List<rBase.sInterface> ShowD(out int intSYSTEME, ref string strCOM, string strFILTRE)
        {
            // Null filter and port become empty strings, so Accepte and the port comparison in
            // timerScan_Tick can call Length and ToUpper without null checks.
            m_strFILTRE = strFILTRE == null ? "" : strFILTRE;
            m_strCOM = strCOM == null ? "" : strCOM;
            intSYSTEME = 0;

            // ShowDialog returns only once the form is closed, by the timer or by a button, so
            // m_Choix and m_Choisie are final after this call.
            ShowDialog();

            // Without a choice (Cancel, or no interface found), intSYSTEME stays 0 and strCOM
            // keeps the value passed in.
            if (m_Choix)
            {
                strCOM = m_Choisie.strCOM;
                intSYSTEME = TypeSysteme(m_Choisie.strVersion);
            }
            // The caller gets a copy of the filtered list, separate from m_Liste.
            return new List<rBase.sInterface>(m_Liste);
        }

        /// <summary>
        /// Type d'interface d'après sa réponse à la commande de version.
        /// </summary>
        public static int TypeSysteme(string strVersion)
        {
            // Matching ignores case, so "OrphyLab" gives 1. Any other reply, the empty string
            // included, gives 3.
            string str = strVersion.ToUpper();
            if (str.Contains("ORPHYLAB"))
                return 1;
            if (str.Contains("MULTIME"))
                return 2;
            return 3;       // les autres interfaces série qui répondent : Micro-Orphy
        }

        private static string NomSysteme(int intSYSTEME)
        {
            switch (intSYSTEME)
            {
                case 1: return "OrphyLAB";
                case 2: return "Multimex";
                case 3: return "Micro-Orphy";
            }
            return "";
        }

        /// <summary>
        /// The filter is a case-insensitive substring test on version or port. For example, filter
        /// "com3" accepts port "COM3" and also "COM30".
        /// </summary>
        private bool Accepte(rBase.sInterface si)
        {
            if (m_strFILTRE.Length == 0)
                return true;
            string f = m_strFILTRE.ToUpper();
            return si.strVersion.ToUpper().Contains(f) || si.strCOM.ToUpper().Contains(f);
        }

        private void LanceScan()
        {
            lock (m_Verrou)
            {
                // Clears leftovers from an earlier scan before the new rBase can add to the queue.
                m_Recues.Clear();
            }
            m_Liste.Clear();
            lstInterfaces.Items.Clear();
            // OK and Relancer stay disabled until the timer sees the end of the scan, and the
            // previous choice is dropped.
            BtOK.Enabled = false;
            BtRELANCER.Enabled = false;
            m_Choix = false;
            lblInfo.Text = "Recherche des interfaces série en cours ...";
            Cursor = Cursors.WaitCursor;

            Scan = new rBase();
            Scan.OnScan += new rBase.onscan(OnScan);
            // m_strCOM is passed so the proposed port is tried as well.
            Scan.Start(m_strCOM);
            timerScan.Enabled = true;
        }

        // Appelé depuis le thread de balayage.
        private void OnScan(object value)
        {
            lock (m_Verrou)
            {
                m_Recues.Add((rBase.sInterface)value);
            }
        }

        private void timerScan_Tick(object sender, EventArgs e)
        {
            bool fin = Scan.isEnd;      // lu avant de vider la file : rien ne peut arriver après
            List<rBase.sInterface> recues;
            lock (m_Verrou)
            {
                // The queue is copied and emptied under the lock, so list-view work runs outside
                // it and the scanning side only waits for the copy.
                recues = new List<rBase.sInterface>(m_Recues);
                m_Recues.Clear();
            }
            foreach (rBase.sInterface si in recues)
            {
                if (!Accepte(si))
                    continue;
                m_Liste.Add(si);
                ListViewItem item = new ListViewItem(new string[] { si.strCOM, si.strVersion, NomSysteme(TypeSysteme(si.strVersion)) });
                item.Tag = si;
                lstInterfaces.Items.Add(item);
                // The first accepted item gets selected, and a later item whose port equals the
                // proposed one takes its place. For example, with m_strCOM "com4" and replies COM1
                // then COM4, COM4 ends up selected.
                if (lstInterfaces.SelectedItems.Count == 0 || si.strCOM.ToUpper() == m_strCOM.ToUpper())
                {
                    lstInterfaces.SelectedItems.Clear();
                    item.Selected = true;
                }
            }

            // Until the scan ends, each tick only transfers the replies received so far.
            if (!fin)
                return;

            timerScan.Enabled = false;
            Cursor = Cursors.Default;
            BtRELANCER.Enabled = true;

            if (m_Liste.Count == 0)
            {
                m_Choix = false;
                // No interface found: ShowD returns an empty list with intSYSTEME 0.
                Close();
            }
            else if (m_Liste.Count == 1)
            {
                // A single interface is chosen without asking the user.
                m_Choisie = m_Liste[0];
                m_Choix = true;
                Close();
            }
            else
            {
                lblInfo.Text = m_Liste.Count.ToString() + " interfaces détectées : choisissez celle à utiliser";
                // OK is enabled only if the selection logic above left an item selected.
                BtOK.Enabled = lstInterfaces.SelectedItems.Count > 0;
            }
        }

        private void FrmSCANInterfaces_Shown(object sender, EventArgs e)
        {
            LanceScan();
        }

        private void BtRELANCER_Click(object sender, EventArgs e)
        {
            LanceScan();
        }

        private void BtOK_Click(object sender, EventArgs e)
        {
            if (lstInterfaces.SelectedItems.Count == 0)
                return;
            m_Choisie = (rBase.sInterface)lstInterfaces.SelectedItems[0].Tag;
            m_Choix = true;
            Close();
        }

        private void BtANNULER_Click(object sender, EventArgs e)
        {
            m_Choix = false;
            Close();
        }

        private void lstInterfaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OK stays off while the timer runs, so nothing can be chosen before the scan ends.
            BtOK.Enabled = !timerScan.Enabled && lstInterfaces.SelectedItems.Count > 0;
        }

        private void lstInterfaces_DoubleClick(object sender, EventArgs e)
        {
            // A double-click during the scan is ignored. Afterwards it acts as OK on the selected
            // row.
            if (!timerScan.Enabled)
                BtOK_Click(sender, e);
        }

        private void FrmSCANInterfaces_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Polling stops whichever way the dialog closes: a button, Escape through
            // CancelButton, auto-close or the window box.
            timerScan.Enabled = false;
        }

        /// <summary>
        /// The timer's 100 ms interval sets how often scan replies reach the list.
        /// </summary>
        private void InitializeComponent()
        {
            lblInfo = new Label();
            lstInterfaces = new ListView();
            BtRELANCER = new Button();
            BtOK = new Button();
            BtANNULER = new Button();
            timerScan = new Timer();
            SuspendLayout();
            // 
            // lblInfo
            // 
            lblInfo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblInfo.Location = new Point(12, 9);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(400, 24);
            lblInfo.Text = "Recherche des interfaces série en cours ...";
            lblInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lstInterfaces
            // 
            lstInterfaces.Location = new Point(12, 38);
            lstInterfaces.Name = "lstInterfaces";
            lstInterfaces.Size = new Size(400, 150);
            lstInterfaces.View = View.Details;
            lstInterfaces.FullRowSelect = true;
            lstInterfaces.HideSelection = false;
            lstInterfaces.MultiSelect = false;
            lstInterfaces.Columns.Add("Port", 100);
            lstInterfaces.Columns.Add("Version", 190);
            lstInterfaces.Columns.Add("Interface", 100);
            lstInterfaces.SelectedIndexChanged += new EventHandler(lstInterfaces_SelectedIndexChanged);
            lstInterfaces.DoubleClick += new EventHandler(lstInterfaces_DoubleClick);
            // 
            // BtRELANCER
            // 
            BtRELANCER.Location = new Point(12, 196);
            BtRELANCER.Name = "BtRELANCER";
            BtRELANCER.Size = new Size(90, 28);
            BtRELANCER.Text = "Relancer";
            BtRELANCER.UseVisualStyleBackColor = true;
            BtRELANCER.Click += new EventHandler(BtRELANCER_Click);
            // 
            // BtOK
            // 
            BtOK.Location = new Point(226, 196);
            BtOK.Name = "BtOK";
            BtOK.Size = new Size(90, 28);
            BtOK.Text = "OK";
            BtOK.UseVisualStyleBackColor = true;
            BtOK.Click += new EventHandler(BtOK_Click);
            // 
            // BtANNULER
            // 
            BtANNULER.Location = new Point(322, 196);
            BtANNULER.Name = "BtANNULER";
            BtANNULER.Size = new Size(90, 28);
            BtANNULER.Text = "Annuler";
            BtANNULER.UseVisualStyleBackColor = true;
            BtANNULER.Click += new EventHandler(BtANNULER_Click);
            // 
            // timerScan
            // 
            timerScan.Interval = 100;
            timerScan.Tick += new EventHandler(timerScan_Tick);
            // 
            // FrmSCANInterfaces
            // 
            AcceptButton = BtOK;
            CancelButton = BtANNULER;
            ClientSize = new Size(424, 236);
            Controls.Add(lblInfo);
            Controls.Add(lstInterfaces);
            Controls.Add(BtRELANCER);
            Controls.Add(BtOK);
            Controls.Add(BtANNULER);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSCANInterfaces";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Recherche des interfaces";
            Shown += new EventHandler(FrmSCANInterfaces_Shown);
            FormClosing += new FormClosingEventHandler(FrmSCANInterfaces_FormClosing);
            ResumeLayout(false);
        }
    }
}
