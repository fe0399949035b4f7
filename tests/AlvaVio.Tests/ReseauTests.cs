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
        /// Le professeur, lancé comme l'utilisateur sur l'ORPHY LAB simulé (voltmètre sur C1, sinus
        /// de 2 V à 50 Hz sur EA0), dépose le voltmètre sur l'axe, fait une acquisition temporelle
        /// et sert sa courbe ; l'élève lance l'acquisition et la reçoit point par point, avec sa feuille.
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
            List<System.Drawing.PointF> courbe = null;
            string nom = "", recu = "";
            int etape = 0;
            Process eleve = null;
            System.Threading.Tasks.Task<string> sortie = null;
            DateTime fin = DateTime.MaxValue;
            try
            {
                using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB7", "--capteurs", "1", "--sinus", "2:50", "--boucle", "7"))
                {
                    CapteursBoitiersTests.Lance(f =>
                    {
                        MDIGTI2 m = f as MDIGTI2;
                        if (f is FirstOrphyLAB && etape == 0 && ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA0")).Text == "Voltmètre")
                        {
                            CapteursBoitiersTests.GlisseSurAxeY(f, "Zone_EA0");
                            if (DemarrageTests.Clique(f, "Acquisition")) etape = 1;
                        }
                        else if (m != null && m.Enabled && m.Visible && etape == 1)
                        {
                            // acquisition temporelle de 200 intervalles en 100 ms
                            etape = 2;
                            m.ConfigUnitCmb.SelectedItem = "100 ms";
                            m.ConfigNbPointsTxt.Text = "200";
                            m.ConfigSynch.SelectedItem = "Sans";
                            m.BeginInvoke(new Action(() => m.ToolStripRun.PerformClick()));
                        }
                        else if (m != null && etape == 2 && m.ToolStripRun.Visible && ClsVariables.Courbes.Signal.Count > 0 && ClsVariables.Courbes.Signal[0].m_InitTab.Count == 201)
                        {
                            // course finie : Options > Réseau du professeur, puis l'élève
                            etape = 3;
                            nom = ClsVariables.Courbes.Signal[0].Info.NomSignal;
                            courbe = ClsVariables.Courbes.Signal[0].m_InitTab.ToList();
                            ConfigProfesseur(true, port);
                            ProcessStartInfo lancement = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Eleve.exe") + "\" " + port);
                            lancement.UseShellExecute = false;
                            lancement.RedirectStandardOutput = true;
                            lancement.EnvironmentVariables["HOME"] = homeEleve;
                            // poste élève sans boîtier : il n'ouvre pas le port du simulateur
                            lancement.EnvironmentVariables.Remove("LD_PRELOAD");
                            eleve = Process.Start(lancement);
                            sortie = eleve.StandardOutput.ReadToEndAsync();
                            fin = DateTime.Now.AddSeconds(90);
                        }
                        else if (m != null && etape == 3 && (eleve.HasExited || DateTime.Now > fin))
                        {
                            etape = 4;
                            ConfigProfesseur(false, port);
                            CapteursBoitiersTests.Quitte(f);
                        }
                    });
                }
            }
            finally
            {
                if (eleve != null && !eleve.HasExited) eleve.Kill();
                if (sortie != null) recu = sortie.Result;
                Directory.Delete(homeEleve, true);
            }
            Assert.Equal(4, etape);
            // la course a donné le sinus du boîtier : 201 points de 0 à 100 ms, à 50 Hz
            Assert.InRange(GenerateurSpectroTests.Frequence(courbe), 49.0, 51.0);
            string[] lignes = recu.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.True(lignes.Length > courbe.Count + 1, recu);
            Assert.Equal("signal " + nom, lignes[0]);
            Assert.Equal(courbe.Select(p => p.X + " " + p.Y), lignes.Skip(1).Take(courbe.Count));
            Assert.Equal("feuilles 1", lignes[courbe.Count + 1]);
            // acquisition temporelle : les feuilles de l'élève ont l'axe des temps
            Assert.Contains("acquisition -1", lignes);
        }

        /// <summary>
        /// Le poste du professeur se ferme : le poste élève cesse de lire (plus de messages vides).
        /// </summary>
        [Fact]
        public void Eleve_deconnecte_quand_le_professeur_ferme()
        {
            System.Net.Sockets.TcpListener professeur = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            professeur.Start();
            TCPSockets eleve = new TCPSockets();
            int recus = 0;
            eleve.OnReceiveData += (s, ip, message) => System.Threading.Interlocked.Increment(ref recus);
            eleve.StartClient("127.0.0.1", ((System.Net.IPEndPoint)professeur.LocalEndpoint).Port);
            professeur.AcceptSocket().Close();
            professeur.Stop();
            System.Threading.Thread.Sleep(500);
            eleve.StopSocket();
            Assert.Equal(0, recus);
        }
    }
}
