using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Acquisitions temporelles de deux voies sur les boîtiers dont le pilote n'est pas celui de
    /// l'ORPHY LAB (AcquisitionsTests), lancées comme l'utilisateur : démarrage du programme,
    /// détection, page d'accueil où deux entrées sont glissées sur l'axe, « Acquisition », puis
    /// 1000 points en 100 ms (2 ms pour les entrées lentes du GTI2) et « Lancer l'acquisition ».
    /// </summary>
    public class AcquisitionsBoitiersTests
    {
        /// <summary>
        /// Lance le programme ; la page d'accueil (type page) montre ses entrées prêtes quand
        /// pret(page) ; les zones sont glissées sur l'axe Y (première ligne de leur liste), puis
        /// l'acquisition temporelle court jusqu'à sa fin. Rend les points de chaque signal.
        /// </summary>
        /// <summary>les signaux de la fenêtre principale à la fin de la course (prise : nom)</summary>
        static List<string> s_Liste;
        /// <summary>durée totale de la course (100 ms sinon)</summary>
        static string s_Duree = "100 ms";

        static List<PointF>[] Temporel(Type page, Func<Form, bool> pret, params string[] zones)
        {
            List<PointF>[] voies = null;
            int etape = 0, feuilles = 0;
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            gData.FICHIER_TP = "";
            gData.PATH_TP = "";
            System.IO.Directory.CreateDirectory(gData.strPATH_TEMPORAIRE);
            System.IO.File.Delete(gData.strPATH_DOCS + "\\Config.cfg");
            ClsVariables.Courbes.Clear();
            try
            {
                FichiersTests.Lance(f =>
                {
                    if (f is FrmShareware) DemarrageTests.Clique(f, "Continuer");
                    else if (f is frmDetection && page == typeof(FirstPageGTI2) && DemarrageTests.Textes(f).Contains("Aucune interface détectée"))
                    {
                        // le GTI2 répond, comme à la détection d'un poste 32 bits (FichiersTests)
                        Orphys.TYPE_INTERFACE = 0;
                        f.Close();
                    }
                    else if (f is frmDetection && DemarrageTests.Textes(f).Contains("détectée")) DemarrageTests.Clique(f, "Continuer");
                    // plusieurs boîtiers au balayage : l'utilisateur garde le premier de la liste
                    else if (f is Detection.FrmSCANInterfaces && DemarrageTests.Textes(f).Contains("interfaces détectées")) DemarrageTests.Clique(f, "OK");
                    else if (f.GetType() == page && etape == 0 && pret(f))
                    {
                        foreach (string zone in zones) Glisse(f, zone);
                        if (DemarrageTests.Clique(f, "Acquisition")) etape = 1;
                    }
                    else if (f is MDIGTI2 && f.Enabled && etape == 1)
                    {
                        etape = 2;
                        MDIGTI2 m = (MDIGTI2)f;
                        m.RadioModeTemporel.Checked = true;
                        m.ConfigNbPointsTxt.Text = "1000";
                        m.ConfigUnitCmb.SelectedItem = s_Duree;
                        m.ConfigSynch.SelectedItem = "Sans";
                        FichiersTests.Menu(f, x => x.ToolStripRun);
                    }
                    else if (f is MDIGTI2 && etape == 2 && !((MDIGTI2)f).ToolStripRun.Visible) etape = 3;   // en cours
                    else if (f is MDIGTI2 && etape == 3 && ((MDIGTI2)f).ToolStripRun.Visible)
                    {
                        MDIGTI2 m = (MDIGTI2)f;
                        etape = 4;
                        feuilles = f.MdiChildren.OfType<FrmGraphPlus>().Count();
                        // Multimex : dans l'ordre des adresses des boîtiers (la prise C1 est le premier boîtier qui a répondu)
                        voies = ClsVariables.Courbes.Signal.OrderBy(v => v.EcaptooCOM).Select(v => v.m_InitTab.ToList()).ToArray();
                        s_Liste = m.ListBoxPlus1.Items.Cast<object>().Select(o => o.ToString()).ToList();
                        CapteursBoitiersTests.Quitte(f);
                    }
                });
            }
            finally
            {
                ClsVariables.Courbes.Clear();
                Orphys.TYPE_INTERFACE = 254;
                s_Duree = "100 ms";
            }
            Assert.Equal(4, etape);
            Assert.Equal(1, feuilles);   // la feuille de l'acquisition
            return voies;
        }

        /// <summary>
        /// Glisse une entrée de la page sur l'axe Y : "zone" ou "zone:ligne" (ligne choisie dans la
        /// liste qu'ouvre la zone, la première sinon), ou sur un autre axe.
        /// </summary>
        static void Glisse(Form page, string zone, string axeCible = "PictAxeY")
        {
            string[] z = zone.Split(':');
            System.Reflection.BindingFlags prive = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            page.GetType().GetMethod("Controls_MouseDown", prive).Invoke(page, new object[] { CapteursBoitiersTests.Champ(page, z[0]), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            if (z.Length > 1) page.GetType().GetField("FObjetMove", prive).SetValue(page, int.Parse(z[1]) + 1);
            Control axe = (Control)CapteursBoitiersTests.Champ(page, axeCible);
            Cursor.Position = axe.PointToScreen(new Point(axe.Width / 2, axe.Height / 2));
            page.GetType().GetMethod("FirstPage_DragDrop", prive).Invoke(page, new object[] { page, null });
        }

        /// <summary>
        /// Points de 0 à 100 ms (1000 intervalles), sinus de la fréquence et de l'amplitude attendues.
        /// </summary>
        static void Sinus(List<PointF> voie, double frequence, double amplitude)
        {
            Assert.Equal(1001, voie.Count);
            Assert.Equal(0f, voie[0].X);
            Assert.InRange(voie.Last().X, 0.0999f, 0.1001f);
            Assert.InRange(GenerateurSpectroTests.Frequence(voie), frequence * 0.98, frequence * 1.02);
            Assert.InRange((voie.Max(p => p.Y) - voie.Min(p => p.Y)) / 2, amplitude * 0.95, amplitude * 1.05);
        }

        /// <summary>
        /// GTI2 (stubs/gti2) : Y0 et Y1 (±15 V) glissés depuis sa page d'accueil ; le stand-in
        /// donne à la voie c un sinus de 200 (c + 1) échantillons, de 1500/2048 de la pleine
        /// échelle : à 10 kHz, 50 Hz et 25 Hz, 11 V.
        /// </summary>
        [Fact]
        public void Temporel_GTI2_Y0_Y1_les_sinus_du_stand_in_dans_la_feuille()
        {
            List<PointF>[] voies = Temporel(typeof(FirstPageGTI2), f => DemarrageTests.Textes(f).Contains("Acquisition") && FichiersTests.AccueilGTI2Charge(f), "ZoneGTI2_Y0", "ZoneGTI2_Y1");
            Assert.Equal(2, voies.Length);
            Sinus(voies[0], 50, 1500 / 2048.0 * 15);
            Sinus(voies[1], 25, 1500 / 2048.0 * 15);
        }

        /// <summary>
        /// GTI2 : entrées lentes EA6 et EA7 glissées depuis sa page d'accueil, 1000 points en
        /// 2 ms (plus vite que la partie lente : chaque échantillon du boîtier est répété) ; la
        /// course finit et chaque courbe a ses 1001 points jusqu'à 2 ms.
        /// </summary>
        [Fact]
        public void Temporel_GTI2_EA6_EA7_en_2_ms()
        {
            s_Duree = "2 ms";
            List<PointF>[] voies = Temporel(typeof(FirstPageGTI2), f => DemarrageTests.Textes(f).Contains("Acquisition") && FichiersTests.AccueilGTI2Charge(f), "ZoneGTI2_EA6", "ZoneGTI2_EA7");
            Assert.Equal(2, voies.Length);
            foreach (List<PointF> voie in voies)
            {
                Assert.Equal(1001, voie.Count);
                Assert.InRange(voie.Last().X, 0.00199f, 0.00201f);
            }
        }

        /// <summary>
        /// GTI2, EA6 et EA7 en 2 ms avec « Superposition » : la deuxième course garde les courbes
        /// de la première (la lecture des entrées lentes passait alors aussi par les courbes
        /// gardées et le programme s'arrêtait), que la liste de synchronisation offre seules. Une
        /// courbe gardée, renommée (« Editer »), est choisie après une course de plus : ce n'est pas une
        /// entrée lente, elle ne déclenche pas et la course se fait comme sans synchronisation.
        /// </summary>
        [Fact]
        public void Temporel_GTI2_synchronise_sur_une_courbe_gardee()
        {
            int etape = 0, courses = 0;
            string synchro = null;
            List<PointF> ea6 = null;
            gData.strServeurDownlad = "http://127.0.0.1:9/";
            gData.FICHIER_TP = "";
            System.IO.File.Delete(gData.strPATH_DOCS + "\\Config.cfg");
            ClsVariables.Courbes.Clear();
            try
            {
                FichiersTests.Lance(f =>
                {
                    MDIGTI2 m = f as MDIGTI2;
                    if (f is FrmShareware) DemarrageTests.Clique(f, "Continuer");
                    else if (f is frmDetection && DemarrageTests.Textes(f).Contains("Aucune interface détectée"))
                    {
                        Orphys.TYPE_INTERFACE = 0;
                        f.Close();
                    }
                    else if (f is FirstPageGTI2 && etape == 0 && DemarrageTests.Textes(f).Contains("Acquisition") && FichiersTests.AccueilGTI2Charge(f))
                    {
                        Glisse(f, "ZoneGTI2_EA6");
                        Glisse(f, "ZoneGTI2_EA7");
                        if (DemarrageTests.Clique(f, "Acquisition")) etape = 1;
                    }
                    else if (m != null && m.Enabled && etape == 1)
                    {
                        etape = 2;
                        m.RadioModeTemporel.Checked = true;
                        m.ConfigNbPointsTxt.Text = "1000";
                        m.ConfigUnitCmb.SelectedItem = "2 ms";
                        m.chkSUPER.Checked = true;
                        FichiersTests.Menu(f, x => x.ToolStripRun);
                    }
                    else if (m != null && (etape == 2 || etape == 6 || etape == 8) && !m.ToolStripRun.Visible) etape++;   // en cours
                    else if (m != null && etape == 3 && m.ToolStripRun.Visible && ++courses < 2)
                    {
                        etape = 2;
                        FichiersTests.Menu(f, x => x.ToolStripRun);
                    }
                    else if (m != null && etape == 3 && m.ToolStripRun.Visible)
                    {
                        etape = 4;
                        m.ListBoxPlus1.SelectedIndex = 2;   // première courbe gardée, après EA6 et EA7
                        f.BeginInvoke(new Action(() => m.BtEdit.PerformClick()));
                    }
                    else if (f is FrmModifCapteurSTD && f.Visible && etape == 4)
                    {
                        etape = 5;
                        ((FrmModifCapteurSTD)f).TextBox1.Text = "Essai 1";
                        ((FrmModifCapteurSTD)f).OK_Button.PerformClick();
                    }
                    // une course de plus, après laquelle la liste de synchronisation offre la courbe renommée
                    else if (m != null && etape == 5 && !Application.OpenForms.OfType<FrmModifCapteurSTD>().Any(e => e.Visible))
                    {
                        etape = 6;
                        FichiersTests.Menu(f, x => x.ToolStripRun);
                    }
                    else if (m != null && etape == 7 && m.ToolStripRun.Visible && m.ConfigSynch.Items.Contains("Essai 1"))
                    {
                        m.ConfigSynch.SelectedItem = "Essai 1";
                        synchro = m.ConfigSynch.Text;
                        etape = 8;
                        FichiersTests.Menu(f, x => x.ToolStripRun);
                    }
                    else if (m != null && etape == 9 && m.ToolStripRun.Visible)
                    {
                        etape = 10;
                        ea6 = ClsVariables.Courbes.Signal[0].m_InitTab.ToList();
                        CapteursBoitiersTests.Quitte(f);
                    }
                });
            }
            finally
            {
                ClsVariables.Courbes.Clear();
                Orphys.TYPE_INTERFACE = 254;
            }
            Assert.Equal(10, etape);
            Assert.Equal("Essai 1", synchro);
            Assert.Equal(1001, ea6.Count);
        }

        /// <summary>
        /// Micro-Orphy (InterfaceMOrphy) : voltmètres sur C1 et C2, sinus de 2 V à 50 Hz et de
        /// 1 V à 100 Hz sur EA0 et EA1 ; les signaux portent le nom de leur prise (EA0 et EA1 du
        /// Micro-Orphy, 232 et 233, étaient lus comme les prises C11 et C12 d'un Multimex).
        /// </summary>
        [Fact]
        public void Temporel_Micro_Orphy_deux_voltmetres()
        {
            using (new SimulateurSerie("microorphy.py", "/dev/ttyUSB3", "--capteurs", "1,1", "--sinus", "2:50,1:100"))
            {
                List<PointF>[] voies = Temporel(typeof(FirstMicroOrphy), f => ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA0")).Text == "Voltmètre" && ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA1")).Text == "Voltmètre", "Zone_EA0", "Zone_EA1");
                Assert.Equal(2, voies.Length);
                Sinus(voies[0], 50, 2);
                Sinus(voies[1], 100, 1);
                Assert.Equal(new[] { "C1 : Voltmètre", "C2 : Voltmètre" }, s_Liste);
            }
        }

        /// <summary>
        /// Multimex (InterfaceCAPTO2ALL, miniCAPTO) : une prise par boîtier, deux boîtiers sur leur
        /// port (/dev/ttyUSB3 et /dev/ttyUSB4, adresses 4 et 5) ; le balayage les liste, l'utilisateur
        /// garde le premier et les deux sont reliés (prises C1 et C2). Voltmètre de chaque boîtier
        /// sur EA0 : sinus de 2 V à 50 Hz et de 1 V à 100 Hz.
        /// </summary>
        [Fact]
        public void Temporel_Multimex_deux_boitiers()
        {
            using (new SimulateurSerie("multimex.py", "/dev/ttyUSB3", "--capteurs", "1", "--sinus", "2:50,0:1"))
            using (new SimulateurSerie("multimex.py", "/dev/ttyUSB4", "--capteurs", "1", "--sinus", "1:100,0:1"))
            {
                List<PointF>[] voies = Temporel(typeof(FirstCAPTO2ALL), f => ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA0")).Text == "Voltmètre" && ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA1")).Text == "Voltmètre", "Zone_EA0", "Zone_EA1");
                Assert.Equal(2, voies.Length);
                Sinus(voies[0], 50, 2);
                Sinus(voies[1], 100, 1);
            }
        }

        /// <summary>
        /// Multimex sans capteur sur C1 : la voie EA0 de la prise glissée sur l'axe Y, sa voie EA1
        /// sur l'axe X, qui prend la courbe EA1_1.
        /// </summary>
        [Fact]
        public void Multimex_voie_de_la_prise_sans_capteur_sur_l_axe_X()
        {
            int etape = 0;
            string texteX = null;
            short signalX = -2;
            using (new SimulateurSerie("multimex.py", "/dev/ttyUSB3", "--capteurs", "0"))
                CapteursBoitiersTests.Lance(f =>
                {
                    if (f is FirstCAPTO2ALL && etape == 0 && ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA0")).Text == "Prise C1")
                    {
                        Glisse(f, "Zone_EA0:0");
                        Glisse(f, "Zone_EA0:1", "PictAxeX");
                        texteX = ((Control)CapteursBoitiersTests.Champ(f, "PictAxeX")).Text;
                        signalX = (short)CapteursBoitiersTests.Champ(f, "SignalAxeX");
                        if (DemarrageTests.Clique(f, "Acquisition")) etape = 1;
                    }
                    else if (f is MDIGTI2 && f.Enabled && f.Visible && etape == 1)
                    {
                        etape = 2;
                        CapteursBoitiersTests.Quitte(f);
                    }
                });
            Assert.Equal(2, etape);
            Assert.Equal("EA1_1", texteX);
            Assert.Equal(1, signalX);   // EA0_1 puis EA1_1 dans la liste des courbes
        }
        /// <summary>
        /// ORPHY LAB sans capteur sur C1 : la prise offre ses deux voies (EA0, EA4 : 0 - 3,5 V),
        /// glissées depuis sa liste ; sinus de 1 V à 50 Hz et de 0,5 V à 100 Hz autour de 1,5 V.
        /// </summary>
        [Fact]
        public void Temporel_ORPHY_LAB_voies_de_la_prise_sans_capteur()
        {
            using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB3", "--capteurs", "0", "--plage", "0:3.5", "--sinus", "1:50:1.5,0:1,0:1,0:1,0.5:100:1.5"))
            {
                List<PointF>[] voies = Temporel(typeof(FirstOrphyLAB), f => ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA0")).Text == "Prise C1", "Zone_EA0:0", "Zone_EA0:1");
                Assert.Equal(2, voies.Length);
                Sinus(voies[0], 50, 1);
                Sinus(voies[1], 100, 0.5);
            }
        }
    }
}
