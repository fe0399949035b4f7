using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Caméra (FrmView sur le stand-in DirectShowLib), mise à jour du micrologiciel (serveur de
    /// mise à jour local) et appairage Bluetooth à la détection.
    /// </summary>
    public class CameraMiseAJourBluetoothTests
    {
        static PictureBox ImageAffichee(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is PictureBox && ((PictureBox)c).Image != null) return (PictureBox)c;
                PictureBox p = ImageAffichee(c);
                if (p != null) return p;
            }
            return null;
        }

        /// <summary>
        /// Ce que fait le bouton "Caméra" : FrmView liste la caméra, la choisit et montre son
        /// aperçu ; les images arrivent dans la fenêtre et changent. isGoodDirectX cherche son
        /// fichier dans Environment.SystemDirectory, vide sous Mono : le dossier courant, celui
        /// des tests (xunit) comme celui du programme au lancement du README.
        /// </summary>
        [Fact]
        public void Camera_les_images_arrivent_dans_FrmView()
        {
            string premiere = null, suivante = null, titre = null;
            // fenêtres laissées par un test précédent (même processus) : pas celles de la caméra
            List<Form> avant = new List<Form>(Application.OpenForms.Cast<Form>());
            Thread fil = new Thread(() =>
            {
                FrmView vue = new FrmView();
                System.Windows.Forms.Timer attente = new System.Windows.Forms.Timer();
                attente.Interval = 200;
                int n = 0;
                attente.Tick += (s, e) =>
                {
                    // un message d'erreur (DirectX, caméra absente) est noté puis fermé
                    foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                        if (f != vue && !avant.Contains(f)) { titre = f.Text; f.Close(); }
                    PictureBox p = ImageAffichee(vue);
                    if (p != null && premiere == null) premiere = Empreinte((Bitmap)p.Image);
                    else if (p != null) suivante = Empreinte((Bitmap)p.Image);
                    if ((suivante != null && suivante != premiere) || ++n > 50) { attente.Stop(); vue.Close(); }
                };
                attente.Start();
                vue.ShowD(10, 10);
                Application.Run(vue);
            });
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            bool fini = fil.Join(TimeSpan.FromSeconds(30));
            Assert.True(fini, "FrmView ne s'est pas fermée");
            Assert.Null(titre);
            Assert.NotNull(premiere);
            Assert.NotEqual(premiere, suivante);
        }

        static string Empreinte(Bitmap image)
        {
            string s = image.Width + "x" + image.Height;
            for (int y = 0; y < image.Height; y += 7)
                for (int x = 0; x < image.Width; x += 7)
                    s += image.GetPixel(x, y).ToArgb().ToString("X");
            return s.GetHashCode().ToString();
        }
        static readonly string Racine = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(CameraMiseAJourBluetoothTests).Assembly.Location), "..", "..", "..", ".."));

        /// <summary>
        /// Lance le serveur de mise à jour (python3 -m http.server sur ce dossier) et attend sa
        /// première ligne.
        /// </summary>
        static System.Diagnostics.Process Lance(string dossier, string arguments)
        {
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("python3", "-u " + arguments);
            info.WorkingDirectory = dossier;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(info);
            p.StandardOutput.ReadLine();
            return p;
        }

        static void Arrete(System.Diagnostics.Process p)
        {
            p.Kill();
            p.WaitForExit(5000);
        }

        /// <summary>
        /// La fenêtre de détection comme au démarrage (recherche de mise à jour puis des
        /// interfaces, le boîtier simulé sur /dev/ttyUSB6), fermée par Continuer une fois
        /// l'interface trouvée ; rend ses textes et la visibilité du bouton de nouvelle version.
        /// </summary>
        static string Detection(string simulateur, out bool nouvelleVersion)
        {
            string textes = "";
            bool bouton = false;
            using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB6", simulateur))
            try
            {
                Thread fil = new Thread(() =>
                {
                    frmDetection detection = new frmDetection();
                    System.Windows.Forms.Timer utilisateur = new System.Windows.Forms.Timer();
                    utilisateur.Interval = 300;
                    utilisateur.Tick += (s, e) =>
                    {
                        textes = DemarrageTests.Textes(detection);
                        if (detection.Bt_QUITTER.Enabled)
                        {
                            utilisateur.Stop();
                            bouton = detection.BT_NEW.Visible;
                            if (detection.Bt_CONTINUER.Enabled) detection.Bt_CONTINUER.PerformClick();
                            else detection.Close();
                        }
                    };
                    utilisateur.Start();
                    detection.ShowD();
                });
                fil.SetApartmentState(ApartmentState.STA);
                fil.Start();
                Assert.True(fil.Join(TimeSpan.FromMinutes(1)), "la détection ne s'est pas terminée");
            }
            finally
            {
                // la boîte filaire sur secteur est passée à 115200 bauds : retour à la vitesse du démarrage
                InterfaceORPHYLAB.ChangeVitesse(false);
                InterfaceORPHYLAB.Disconnect();
            }
            nouvelleVersion = bouton;
            return textes;
        }

        /// <summary>
        /// Mise à jour : sss.txt du serveur local annonce un micrologiciel ORPHY LAB 2.05 ; il est
        /// téléchargé (somme MD5 vérifiée) dans MAJ, et l'ORPHY LAB détectée (V1.05) montre le
        /// bouton de nouvelle version.
        /// </summary>
        [Fact]
        public void MiseAJour_trouvee_sur_le_serveur_et_bouton_montre()
        {
            string maj = Path.Combine(Application.StartupPath, "MAJ");
            foreach (string f in Directory.GetFiles(maj, "*.hex")) File.Delete(f);
            string serveur = gData.strServeurDownlad;
            int port = PortLibre();
            System.Diagnostics.Process http = Lance(Path.Combine(Racine, "stubs", "serveur-maj", "http:", "www.downloads.example", "data", "AlvaVio"),
                "-m http.server " + port + " --bind 127.0.0.1");
            try
            {
                gData.strServeurDownlad = "http://127.0.0.1:" + port + "/";
                bool bouton;
                string textes = Detection("", out bouton);
                Assert.Contains("Interface OrphyLAB\ndétectée", textes);
                Assert.Contains("ORPHYLAB  V1.05", textes);
                Assert.True(File.Exists(Path.Combine(maj, "OrphyLAB.hex")), "micrologiciel non téléchargé");
                Assert.True(bouton, "bouton de nouvelle version caché");
            }
            finally
            {
                gData.strServeurDownlad = serveur;
                Arrete(http);
                foreach (string f in Directory.GetFiles(maj, "*.hex")) File.Delete(f);
            }
        }

        static int PortLibre()
        {
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Option Bluetooth : la détection appaire l'ORPHY LAB Bluetooth à portée (stand-in
        /// 32feet), puis la trouve sur son port série.
        /// </summary>
        [Fact]
        public void Bluetooth_interface_appairee_et_detectee()
        {
            byte option = gData._Config_Logiciel._Config_Bluetooth;
            string serveur = gData.strServeurDownlad;
            try
            {
                gData._Config_Logiciel._Config_Bluetooth = 1;
                gData.strServeurDownlad = "http://127.0.0.1:9/";
                Environment.SetEnvironmentVariable("ALVAVIO_BT_DEVICES", "Orphy LAB 0042=00:11:22:33:44:55;Casque=00:11:22:33:44:66");
                bool bouton;
                string textes = Detection("--bluetooth", out bouton);
                Assert.Equal(new[] { "Orphy LAB 0042" }, gData.m_ListeBluetooth);
                Assert.Contains("Interface OrphyLAB2\ndétectée", textes);
                Assert.True(InterfaceORPHYLAB.m_bluetooth);
            }
            finally
            {
                Environment.SetEnvironmentVariable("ALVAVIO_BT_DEVICES", null);
                gData._Config_Logiciel._Config_Bluetooth = option;
                gData.strServeurDownlad = serveur;
                InterfaceORPHYLAB.m_bluetooth = false;
            }
        }
    }
}
