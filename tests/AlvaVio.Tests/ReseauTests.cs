using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Réseau de classe sur 127.0.0.1 : le poste professeur est ce processus, le poste élève
    /// (Eleve.exe) un second processus avec son propre HOME.
    /// </summary>
    public class ReseauTests
    {
        /// <summary>
        /// Options > Réseau du professeur : réseau activé ou coupé sur ce port, puis ConfigReseau.
        /// </summary>
        static void ConfigProfesseur(bool actif, int port)
        {
            frmConfigReseau frm = new frmConfigReseau();
            frm.Show();
            ((CheckBox)frm.Controls.Find("chkNetwork", true)[0]).Checked = actif;
            frm.Controls.Find("txtPort", true)[0].Text = port.ToString();
            frm.Controls.Find("txtNB", true)[0].Text = "5";
            ((Button)frm.Controls.Find("button1", true)[0]).PerformClick();
            MDIGTI2.Default.ConfigReseau();
        }

        /// <summary>
        /// Le professeur (GTI2, voie Y0) sert sa courbe ; l'élève lance l'acquisition et la reçoit
        /// point par point, avec sa feuille.
        /// </summary>
        [Fact]
        public void Reseau_la_courbe_du_professeur_arrive_chez_l_eleve()
        {
            System.Net.Sockets.TcpListener libre = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            libre.Start();
            int port = ((System.Net.IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            string homeEleve = Path.Combine(Path.GetTempPath(), "alvavio-eleve-" + port);
            Directory.CreateDirectory(homeEleve);
            Directory.CreateDirectory(gData.strPATH_TEMPORAIRE);

            // professeur : Y0 du GTI2 déposé sur l'axe Y (fiche du capteur : DB15.XML n'est pas livré),
            // et la courbe qu'une acquisition temporelle y laisse (posée ici : l'acquisition passe par la page d'accueil)
            gData.m_ComReseau.RESEAU_SERVEUR = true;
            Orphys.TYPE_INTERFACE = 0;
            ClsVariables.Courbes.Clear();
            ClsVariables.Courbes.Signal.Clear();
            ClsVariables.Courbes.CapteurDB15[0] = new ClBD._DB15 { RECO = 244, Nom = "Y0", Unite1 = "V", Designation = "Tension", Maxi = 10, Mini = -10 };
            gData.AjouteCapteurDansListe(244, 0, 0, 255);
            List<string> courbe = new List<string>();
            for (int i = 0; i < 200; i++)
            {
                System.Drawing.PointF p = new System.Drawing.PointF(i * 0.005f, (float)(5 * Math.Sin(2 * Math.PI * i / 50.0)));
                ClsVariables.Courbes.Signal[0].m_InitTab.Add(p);
                courbe.Add(p.X + " " + p.Y);
            }
            // fiche de Y0 que lit le poste élève (la base DB15.XML n'est pas encore livrée)
            string db15 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB15.XML");
            bool ficheEcrite = !File.Exists(db15);
            if (ficheEcrite) File.WriteAllText(db15, "<DB15><CAPTEUR><RECO>244</RECO><GAMME>0</GAMME><Nom>Y0</Nom><Unite1>V</Unite1></CAPTEUR></DB15>");
            ConfigProfesseur(true, port);
            string recu;
            try
            {
                ProcessStartInfo lancement = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Eleve.exe") + "\" " + port);
                lancement.UseShellExecute = false;
                lancement.RedirectStandardOutput = true;
                lancement.EnvironmentVariables["HOME"] = homeEleve;
                using (Process eleve = Process.Start(lancement))
                {
                    System.Threading.Tasks.Task<string> sortie = eleve.StandardOutput.ReadToEndAsync();
                    if (!eleve.WaitForExit(120000)) eleve.Kill();
                    recu = sortie.Result;
                }
            }
            finally
            {
                ConfigProfesseur(false, port);
                Directory.Delete(homeEleve, true);
                if (ficheEcrite) File.Delete(db15);
                MDIGTI2.Default.Dispose();
            }
            string[] lignes = recu.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.True(lignes.Length > courbe.Count + 1, recu);
            Assert.Equal("signal Y0", lignes[0]);
            Assert.Equal(courbe, lignes.Skip(1).Take(courbe.Count));
            Assert.Equal("feuilles 1", lignes[courbe.Count + 1]);
        }
    }
}
