/*
 * Shows a live camera preview in the picture box with a camera picker below it. On load it builds
 * the video object on the picture box and window handle, checks DirectX, then fills the picker;
 * choosing an entry stops any running capture and starts the chosen camera by name. Moving or
 * resizing keeps the video window fitted, and closing stops and disposes the video object.
 */
using System;
using System.Windows.Forms;

namespace AlvaVio
{
    public partial class FrmView : Form
    {
        private int _x;
        private int _y;
        string[] strDevices;
        //****************************************************************D45A1DE7C8A6
        // - Vidéo
        //****************************************************************D45A1DE7C8A6
        XVideo.clsVideo m_Video;

        public FrmView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the position and then shows the form. Load runs during Show and applies _x and
        /// _y, so the position must be stored first.
        /// </summary>
        public void ShowD(int x, int y)
        {
            _x = x; _y = y;
            this.Show();
        }

        //****************************************************************A1767BD133BC
        // - Check DirectX
        //****************************************************************A1767BD133BC
        private bool TestDirectX()
        {
            if ((m_Video == null) || !m_Video.isGoodDirectX())
            {
                MessageBox.Show(this, "DirectX 8.1 (minimmu) n'est pas installé!",
                    "Erreur DirectX", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                return false;
            }
            else { ListingCamera(); return true; };
        }

        /// <summary>
        /// Index 0 is always "Aucun", and devices follow in GetDevices order. The list is read
        /// through a new clsVideo instance created here, not the m_Video field.
        /// </summary>
        private bool ListingCamera()
        {
            int n = 0;
            this.cmbListeDevicesA.Items.Clear();
            try
            {
                XVideo.clsVideo m_Video = new XVideo.clsVideo();
                this.strDevices = m_Video.GetDevices();
                this.cmbListeDevicesA.Items.Add("Aucun");
                for (int i = 0; i < this.strDevices.Length; i++)
                {
                    this.cmbListeDevicesA.Items.Add(this.strDevices[i]);
                }
                // A count of 1 means no devices: return false with nothing selected. With devices,
                // index 1 is chosen, which raises SelectedIndexChanged and starts the first
                // camera.
                if (this.cmbListeDevicesA.Items.Count == 1)
                { return false; }
                else if (this.cmbListeDevicesA.Items.Count > 1)
                { n = 1; };

                //Fixe la valeur du composant ComboBox
                this.cmbListeDevicesA.SelectedIndex = n;
                return true;
            }
            catch
            {
                MessageBox.Show("Aucune caméra n'est connectée à votre ordinateur", "Erreur vidéo : 0x1000");
                return false;
            }
        }

        private bool PrepareVIDEO(string strCamera)
        {
            int n, k; string[] sListe;
            sListe = m_Video.GetDevices();
            if (!m_Video.isCameraConnected())
            {
                MessageBox.Show("Aucune camera n'est connectée à votre ordinateur", "Erreur vidéo : 0x1000");
                return false;
            }

            k = -1;
            // Exact string match on the device name. For example, if "B" is at position 1 of
            // {"A","B"}, k becomes 1; no match leaves k at -1.
            for (n = 0; n < sListe.Length; n++)
                if (strCamera == sListe[n]) { k = n; break; }

            if (k < 0)
            {
                MessageBox.Show("La Camera configurée n'est pas présente", "Erreur vidéo : 0x1105");
                return false;
            }

            m_Video.InitDevices(sListe[k], null);
            return (m_Video.PrepareRecord(null));
        }

        private void FrmView_Load(object sender, EventArgs e)
        {
            //Initilisation de l'objet vidéo
            m_Video = new XVideo.clsVideo(this.pictPlay, this.Handle);
            if (!TestDirectX())
            {
                this.Close();
                return;
            };
            this.Left = _x;
            this.Top = _y;
        }

        private void cmbListeDevicesA_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_Video.StopRecord();
            // Index 0 is "Aucun", so picking it only stops capture.
            if (this.cmbListeDevicesA.SelectedIndex > 0) this.PrepareVIDEO(this.cmbListeDevicesA.Text);
        }

        private void FrmView_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_Video.StopRecord();
            m_Video.Dispose();
        }

        private void FormResize_Move(object sender, EventArgs e)
        {
            // Move and Resize can fire before Load creates m_Video, hence the null check.
            if (m_Video != null) m_Video.ResizeVideoWindow();
        }
    }
}
