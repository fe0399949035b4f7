using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Poste élève du test du réseau de classe, dans son propre processus (argument : le port du
    /// poste professeur sur 127.0.0.1). Il fait ce que fait l'élève : "Continuer", "Réseau" dans
    /// la détection, Options > Réseau, "Lancer l'acquisition" ; puis il écrit sur sa sortie les
    /// signaux reçus, un point "x y" par ligne, le nombre de feuilles et le type d'acquisition, et quitte.
    /// </summary>
    static class Eleve
    {
        static bool Clique(Control parent, string texte)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button && c.Visible && c.Enabled && c.Text == texte) { ((Button)c).PerformClick(); return true; }
                if (Clique(c, texte)) return true;
            }
            return false;
        }

        [STAThread]
        static void Main(string[] args)
        {
            gData.FICHIER_TP = gData.PATH_TP = "";
            System.IO.Directory.CreateDirectory(gData.strPATH_TEMPORAIRE);
            // la recherche de mise à jour interroge cette machine, pas le serveur du code
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            int etape = 0;
            DateTime attente = DateTime.MaxValue;
            Timer utilisateur = new Timer();
            utilisateur.Interval = 300;
            utilisateur.Tick += (s, e) =>
            {
                MDIGTI2 fenetre = MDIGTI2.Default;
                foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    if (f is FrmShareware) Clique(f, "Continuer");
                    else if (f is frmDetection && etape == 0 && ((frmDetection)f).BtRESEAU.Enabled)
                    {
                        Clique(f, "Réseau");
                        etape = 1;
                    }
                    else if (f is frmConfigReseauCLI && etape == 2)
                    {
                        f.Controls.Find("txtIP", true)[0].Text = "127.0.0.1";
                        f.Controls.Find("txtPort", true)[0].Text = args[0];
                        Clique(f, "VALIDER");
                        etape = 3;
                        attente = DateTime.Now.AddSeconds(3);   // connexion au professeur (StartClient)
                    }
                }
                bool seule = Application.OpenForms.Cast<Form>().All(x => x == fenetre || x.IsMdiChild || !x.Visible);
                if (etape == 1 && fenetre.Visible && seule)
                {
                    etape = 2;
                    foreach (ToolStripItem menu in fenetre.MainMenuStrip.Items)
                        if (menu.Text == "&Options")
                            foreach (ToolStripItem item in ((ToolStripMenuItem)menu).DropDownItems)
                                if (item.Text == "Réseau") fenetre.BeginInvoke(new Action(item.PerformClick));   // boîte modale : le timer continue
                }
                else if (etape == 3 && DateTime.Now > attente && seule)
                {
                    etape = 4;
                    fenetre.ToolStripRun.PerformClick();
                }
                else if (etape == 4 && fenetre.ToolStripRun.Visible)
                {
                    // fin de l'échange : TimerNetwork a rendu le bouton
                    etape = 5;
                    foreach (ClBD._AFFICHE_SIGNAL_N signal in ClsVariables.Courbes.Signal)
                    {
                        Console.WriteLine("signal " + signal.Info.NomSignal);
                        foreach (System.Drawing.PointF p in signal.m_InitTab) Console.WriteLine(p.X + " " + p.Y);
                    }
                    Console.WriteLine("feuilles " + fenetre.NombrFeuilles());
                    Console.WriteLine("acquisition " + gData.TYPE_ACQUI);
                    fenetre.Close();
                }
            };
            utilisateur.Start();
            try
            {
                Application.Run(MDIGTI2.Default);
            }
            catch (ObjectDisposedException) { }
        }
    }
}
