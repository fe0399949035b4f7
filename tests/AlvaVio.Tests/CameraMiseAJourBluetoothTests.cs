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
    }
}
