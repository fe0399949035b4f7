/*
 * Holds program-wide shared state: static instances used across the application, plus the structs
 * and enums that describe configuration and acquisition or graph kinds. The static field
 * initializers all run together, no later than the first access to any static member of
 * ClsVariables, so touching Courbes also builds m_Spectro and m_Detection. The configuration
 * struct gets its defaults only when Initialize is called on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Detection;

namespace AlvaVio
{
    internal class ClsVariables
    {
        #region Structures

        /// <summary>
        /// Being a struct, a _CONFIG_LOG is copied on assignment, so changes made to a copy do not
        /// reach the original.
        /// </summary>
        public struct _CONFIG_LOG
        {
            public byte SeriePermanent;
            public bool SPECTRO;
            public byte VOLET1, _Config_Outils, _Config_Bluetooth,
                        _Config_Reco, _Config_G0, _Config_SA0, _Config_SA1, _Config_SVT;
            public byte _config_ADJUST, _config_decimal;
            public String _Config_Camera, _Config_CamFiltre;
            public byte _Network_Enable, _Network_NbConnect;
            public int _Network_NumPort;
            public String _Network_IPserver;

            /// <summary>
            /// SPECTRO, _config_ADJUST and _Network_IPserver are not set here, so they keep their
            /// current values, which are false, 0 and null in a fresh struct.
            /// </summary>
            public void Initialize()
            {
                SeriePermanent = 1;
                _Config_Bluetooth = 1;
                VOLET1 = 1;
                _Config_Outils = 1;
                _Config_Reco = 1;
                _Config_G0 = 1;
                _Config_SA0 = 0;
                _Config_SA1 = 0;
                _Config_SVT = 1;
                _config_decimal = 4;
                _Config_Camera = "";
                _Config_CamFiltre = "";
                _Network_NbConnect = 5;
                _Network_Enable = 0;
                _Network_NumPort = 2000;
            }
        }

        public struct _STRING_TP
        {
            public string strTitre;
            public string strPath;
            public bool CopyToPath;
        }
        #endregion

        #region TYPEs

        /// <summary>
        /// Acquisition kinds use 0 for NULL and negative values from -1 to -7 for the others.
        /// </summary>
        public enum eTypeAcqui : int
        {
            NULL = 0,
            TMP = -1,
            MAN = -2,
            PAP = -3,
            LNG = -4,
            SP_STD = -5,
            SP_TMP = -6,
            SP_CLAVIER = -7
        };

        public enum eTypeGraphe : int
        {
            Trait = 0,
            TraitRond = 1,
            TraitCarre = 2,
            Croix = 3,
            Histogramme = 4,
            Spectre = 5
        }

        #endregion
        public ClsVariables()
        {
        }

        /// <summary>
        /// Each static instance here is one shared object per application domain, and every caller
        /// sees the same one.
        /// </summary>
        public static ClBD Courbes = new ClBD();

        public static ClBD TabManuel = new ClBD();

        public static ClsSpectro m_Spectro = new ClsSpectro();
        public static List<ClBD._AFFICHE_SIGNAL_N> m_SuperCourbes = new List<ClBD._AFFICHE_SIGNAL_N>();
        // Variables virtuelles de type Capsule.
        public static ClBD._GRANDEUR_VIRTUELLE_N[] g_Virt_Capsule = new ClBD._GRANDEUR_VIRTUELLE_N[4];

        public static RunDetectForm m_Detection = new RunDetectForm();
    }
}
