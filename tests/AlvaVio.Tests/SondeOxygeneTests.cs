using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AlvaVio.Tests
{
    /// <summary>
    /// Sonde à oxygène sur un boîtier série simulé (stubs/serial), dans son propre processus : une
    /// page ORPHY LAB ouverte après celle-ci, dans le même processus, tombe dans RefreshEcran
    /// (tampon graphique nul), défaut non résolu.
    /// </summary>
    public class SondeOxygeneTests
    {
        /// <summary>
        /// ORPHY LAB avec la sonde à oxygène (96, RECO 1096, gamme 1) sur C1, qui lit 5 V (code
        /// 3071 sur 12 bits, plage ±10 V) et sa température sur EA4 : l'étalonnage de la page
        /// d'accueil ouvre FrmMETTLER, qui prend la mesure dans l'air (21 %) et pose le gain
        /// 21 / (3071 × 15 / 4096) sur le signal : le multimètre de la voie lit alors 21 %, et
        /// encore après « Editer » de la voie puis OK sans rien changer (avant « Acquisition »).
        /// </summary>
        [Fact]
        public void Sonde_a_oxygene_etalonnee_dans_FrmMETTLER()
        {
            using (new SimulateurSerie("orphylab.py", "/dev/ttyUSB3", "--capteurs", "96", "--gammes", "1", "--sinus", "0:1:5,0:1:0,0:1:0,0:1:0,0:1:5"))
            {
                int etape = 0;
                string etat = "";
                float gain = 0, air = 0, apresEditer = 0;
                CapteursBoitiersTests.Lance(f =>
                {
                    if (f is FirstOrphyLAB && etape == 0 && ((Label)CapteursBoitiersTests.Champ(f, "Zone_EA0")).Text == "Oxymètre")
                    {
                        etape = 1;
                        CapteursBoitiersTests.GlisseSurAxeY(f, "Zone_EA0");
                    }
                    else if (f is FirstOrphyLAB && etape == 1 && ((Button)CapteursBoitiersTests.Champ(f, "btCalibre1")).Visible)
                    {
                        etape = 2;
                        f.BeginInvoke(new Action(() => ((Button)CapteursBoitiersTests.Champ(f, "btCalibre1")).PerformClick()));
                    }
                    else if (f is FrmMETTLER && etape == 2 && ((Button)CapteursBoitiersTests.Champ(f, "Bt_RUN")).Enabled)
                    {
                        etape = 3;
                        etat = ((Label)CapteursBoitiersTests.Champ(f, "label1")).Text;
                        // fermée après ce tour : la page ne se quitte qu'une fois FrmMETTLER revenue
                        f.BeginInvoke(new Action(() => ((Button)CapteursBoitiersTests.Champ(f, "Bt_QUITTER")).PerformClick()));
                    }
                    else if (f is FirstOrphyLAB && etape == 3 && ClsVariables.Courbes.Signal[0].Virtuel.strUnite == "%" && ((System.Windows.Forms.Timer)CapteursBoitiersTests.Champ(f, "timer1")).Enabled)
                    {
                        // FrmMETTLER refermée et la liaison reprise : le signal porte l'étalonnage
                        gain = ClsVariables.Courbes.Signal[0].Virtuel.fGain;
                        etape = 4;
                    }
                    // quelques lectures du boîtier plus tard
                    else if (f is FirstOrphyLAB && (etape == 4 || etape == 5 || etape == 8 || etape == 9) && !Application.OpenForms.OfType<FrmModifCapteurSTD>().Any()) etape++;
                    else if (f is FirstOrphyLAB && etape == 6)
                    {
                        air = ClsVariables.Courbes.Signal[0].MultimetreActu;
                        // « Editer » du menu de la voie (clic sur son multimètre)
                        etape = 7;
                        f.GetType().GetMethod("BTVues_MouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { CapteursBoitiersTests.Champ(f, "BTVue1"), new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                        f.BeginInvoke(new Action(() => ((FirstOrphyLAB)f).toolStripMenuItem3.PerformClick()));
                    }
                    else if (f is FrmModifCapteurSTD && etape == 7)
                    {
                        etape = 8;
                        ((Button)CapteursBoitiersTests.Champ(f, "OK_Button")).PerformClick();
                    }
                    else if (f is FirstOrphyLAB && etape == 10)
                    {
                        apresEditer = ClsVariables.Courbes.Signal[0].MultimetreActu;
                        if (DemarrageTests.Clique(f, "Acquisition")) etape = 11;
                    }
                    else if (f is MDIGTI2 && f.Enabled && f.Visible && etape == 11)
                    {
                        etape = 12;
                        CapteursBoitiersTests.Quitte(f);
                    }
                });
                Assert.Equal(12, etape);
                Assert.Equal("Capteur Etalonné", etat);
                Assert.Equal(21 / (3071 * 15 / 4096f), gain, 3);
                Assert.Equal(21, air, 1);
                Assert.Equal(21, apresEditer, 1);
            }
        }
    }
}
