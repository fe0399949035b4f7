/*
 * Routes each hardware operation to one of four interface back-ends: InterfaceGTI2,
 * InterfaceORPHYLAB, InterfaceCAPTO2ALL and InterfaceMOrphy. The shared static byte TYPE_INTERFACE
 * picks the back-end, and the class also holds the shared structures for signal generation,
 * acquisition settings and sensor detection. InitVariables should run first to set TYPE_INTERFACE
 * and the file type strings in gData; until then the field is 0, so every wrapper reaches the GTI2
 * back-end. Each wrapper is a switch on TYPE_INTERFACE that forwards its arguments unchanged and
 * returns what the back-end returns. A value outside the enum matches no case, so the wrapper
 * returns its starting default (0, false, true or an empty string) and no device is called.
 * Back-ends without a given feature get an empty case or a fixed 0.
 */
namespace AlvaVio
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    //======================================================
    internal class Orphys
    {
        //======================================================
        #region TYPE_INTERFACE
        // ------------------------------------------------
        public enum tINTERFACE
        {
            /// <summary>
            /// The members are compared with TYPE_INTERFACE after a cast to int, so their order
            /// fixes the byte InitVariables expects: GTI2 is 0, ORPHYLAB 1, CAPTO2 2 and MORPHY 3.
            /// A new member needs a case in every switch below; without one, the new value falls to
            /// the default results.
            /// </summary>
            GTI2 = 0,
            ORPHYLAB,
            CAPTO2,
            MORPHY,
        }
        // ------------------------------------------------
        // *****************************************************
        // booleans sur le type d'enclenchements
        // *****************************************************
        public static bool IsGTI2()
        {
            // Each Is test compares the raw byte with one enum value, and its IsNot partner is the
            // exact negation. A TYPE_INTERFACE outside 0 to 3 makes every Is test false and every
            // IsNot test true.
            return TYPE_INTERFACE == (int)Orphys.tINTERFACE.GTI2 ? true : false;
        }
        public static bool IsOrphyLAB()
        {
            return TYPE_INTERFACE == (int)Orphys.tINTERFACE.ORPHYLAB ? true : false;
        }
        public static bool IsOrphyBluetooth()
        {
            // Unlike its neighbours, this test ignores TYPE_INTERFACE and only reads the ORPHYLAB
            // back-end's m_bluetooth flag. It can therefore be true while another interface is
            // selected, so a caller that needs both conditions must also check IsOrphyLAB.
            return InterfaceORPHYLAB.m_bluetooth;
        }
        public static bool IsECAPTOO()
        {
            return TYPE_INTERFACE == (int)Orphys.tINTERFACE.CAPTO2 ? true : false;
        }
        public static bool IsMORPHY()
        {
            return TYPE_INTERFACE == (int)Orphys.tINTERFACE.MORPHY ? true : false;
        }
        //
        public static bool IsNotGTI2()
        {
            return TYPE_INTERFACE != (int)Orphys.tINTERFACE.GTI2 ? true : false;
        }
        public static bool IsNotOrphyLAB()
        {
            return TYPE_INTERFACE != (int)Orphys.tINTERFACE.ORPHYLAB ? true : false;
        }
        public static bool IsNotECAPTOO()
        {
            return TYPE_INTERFACE != (int)Orphys.tINTERFACE.CAPTO2 ? true : false;
        }
        public static bool IsNotMORPHY()
        {
            return TYPE_INTERFACE != (int)Orphys.tINTERFACE.MORPHY ? true : false;
        }

        #endregion

        #region Variables_Globales

        /// <summary>
        /// The selected interface, shared by the whole program. InitVariables writes it and every
        /// switch in this class reads it. Because it is a public static field, any code can change
        /// it, and the next wrapper call then reaches a different back-end with nothing reset on
        /// the previous one.
        /// </summary>
        public static byte TYPE_INTERFACE = 0;

        /// <summary>
        /// The value is stored in each back-end, not here: the getter reads the selected back-end's
        /// _SYS_NBVoiesR and the setter writes it. A value set under one interface is not seen
        /// after TYPE_INTERFACE changes. An unknown type reads 0 and the write is dropped.
        /// </summary>
        public static byte SYS_NBVoiesR
        {
            get
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: return InterfaceGTI2._SYS_NBVoiesR;
                    case (int)tINTERFACE.ORPHYLAB: return InterfaceORPHYLAB._SYS_NBVoiesR;
                    case (int)tINTERFACE.CAPTO2: return InterfaceCAPTO2ALL._SYS_NBVoiesR;
                    case (int)tINTERFACE.MORPHY: return InterfaceMOrphy._SYS_NBVoiesR;
                }
                return 0;
            }
            set
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: InterfaceGTI2._SYS_NBVoiesR = value; break;
                    case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB._SYS_NBVoiesR = value; break;
                    case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL._SYS_NBVoiesR = value; break;
                    case (int)tINTERFACE.MORPHY: InterfaceMOrphy._SYS_NBVoiesR = value; break;
                }
            }
        }
        /// <summary>
        /// Same per-back-end routing as SYS_NBVoiesR, for the _SYS_NBVoiesL field.
        /// </summary>
        public static byte SYS_NBVoiesL
        {
            get
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: return InterfaceGTI2._SYS_NBVoiesL;
                    case (int)tINTERFACE.ORPHYLAB: return InterfaceORPHYLAB._SYS_NBVoiesL;
                    case (int)tINTERFACE.CAPTO2: return InterfaceCAPTO2ALL._SYS_NBVoiesL;
                    case (int)tINTERFACE.MORPHY: return InterfaceMOrphy._SYS_NBVoiesL;
                }
                return 0;
            }
            set
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: InterfaceGTI2._SYS_NBVoiesL = value; break;
                    case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB._SYS_NBVoiesL = value; break;
                    case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL._SYS_NBVoiesL = value; break;
                    case (int)tINTERFACE.MORPHY: InterfaceMOrphy._SYS_NBVoiesL = value; break;
                }
            }
        }
        /// <summary>
        /// The getter reads each back-end field directly. For CAPTO2, however, the setter calls
        /// InterfaceCAPTO2ALL.Change_SYS_NBDATA instead of assigning, so whatever that method does
        /// beyond storing the value happens only for that interface; keep that call when editing
        /// the setter.
        /// </summary>
        public static int SYS_NBDATA
        {
            get
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: return InterfaceGTI2._SYS_NBDATA;
                    case (int)tINTERFACE.ORPHYLAB: return InterfaceORPHYLAB._SYS_NBDATA;
                    case (int)tINTERFACE.CAPTO2: return InterfaceCAPTO2ALL._SYS_NBDATA;
                    case (int)tINTERFACE.MORPHY: return InterfaceMOrphy._SYS_NBDATA;
                }
                return 0;
            }
            set
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: InterfaceGTI2._SYS_NBDATA = value; break;
                    case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB._SYS_NBDATA = value; break;
                    case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL.Change_SYS_NBDATA(value); break;
                    case (int)tINTERFACE.MORPHY: InterfaceMOrphy._SYS_NBDATA = value; break;
                }
            }
        }
        /// <summary>
        /// Read-only upper frequency limit of the signal generator for each interface: 150000 for
        /// GTI2, a hexadecimal constant for ORPHYLAB, and 0 for CAPTO2, MORPHY or an unknown type.
        /// The 0 cases line up with the generator wrappers below, which have empty cases for those
        /// interfaces.
        /// </summary>
        public static long FREQ_MAX_GENE
        {
            get
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: return (long)150000;
                    case (int)tINTERFACE.ORPHYLAB: return (long)(0x07D0);
                    case (int)tINTERFACE.CAPTO2: return 0;
                    case (int)tINTERFACE.MORPHY: return 0;
                }
                return 0;
            }
        }
        /// <summary>
        /// Read-only per-channel data limit, taken from the selected back-end's LONG_GTI2LENT; 0
        /// for an unknown type.
        /// </summary>
        public static long MAX_DATA_PAR_VOIE
        {
            get
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: return InterfaceGTI2.LONG_GTI2LENT;
                    case (int)tINTERFACE.ORPHYLAB: return InterfaceORPHYLAB.LONG_GTI2LENT;
                    case (int)tINTERFACE.CAPTO2: return InterfaceCAPTO2ALL.LONG_GTI2LENT;
                    case (int)tINTERFACE.MORPHY: return InterfaceMOrphy.LONG_GTI2LENT;
                }
                return 0;
            }
        }
        #endregion Variables_Globales

        #region Func_Globales

        /// <summary>
        /// The byte is stored even when it matches no enum value. In that case gData.g_TypeFichiers
        /// and g_TypeTP keep their earlier values and every wrapper returns its default. Example:
        /// InitVariables(1) selects ORPHYLAB and sets the file type to "LABx" and the TP type to
        /// "LABm".
        /// </summary>
        public static void InitVariables(byte TypeInterface)
        {
            TYPE_INTERFACE = TypeInterface;

            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2:
                    gData.g_TypeFichiers = "SNx";
                    gData.g_TypeTP = "SNm";
                    break;
                case (int)tINTERFACE.ORPHYLAB:
                    gData.g_TypeFichiers = "LABx";
                    gData.g_TypeTP = "LABm";
                    break;
                case (int)tINTERFACE.CAPTO2:
                    gData.g_TypeFichiers = "CAPx";
                    gData.g_TypeTP = "CAPm";
                    break;
                case (int)tINTERFACE.MORPHY:
                    gData.g_TypeFichiers = "MOPx";
                    gData.g_TypeTP = "MOPm";
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Starts time-mode acquisition on the selected back-end. Nothing is returned, so success
        /// must be judged through the back-end or later reads.
        /// </summary>
        public static void LanceAcquiModeTemporel()
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xLanceAcquiModeTemporel(); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xLanceAcquiModeTemporel(); break;
                case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL.xLanceAcquiModeTemporel(); break;
                case (int)tINTERFACE.MORPHY: InterfaceMOrphy.xLanceAcquiModeTemporel(); break;
            }
        }
        // envoi de commandes
        public static void ProtModeBinaire(bool value)
        {
            // Switches the link between binary (true) and ASCII (false) protocol, with different
            // command text per device. GTI2 gets "WBIN" or "WASC" ending in a carriage return, and
            // CAPTO2 and MORPHY share "ZBIN" and "ZASC". ORPHYLAB gets a two-character string: '6'
            // followed by char 0 for binary or char 1 for ASCII. The send result is discarded.
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xFuncEnvoiCommande(value ? "WBIN\r" : "WASC\r"); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xFuncEnvoiCommande(value ? "6" + '\0' : "6" + '\x01'); break;
                case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL.xFuncEnvoiCommande(value ? "ZBIN\r" : "ZASC\r"); break;
                case (int)tINTERFACE.MORPHY: InterfaceMOrphy.xFuncEnvoiCommande(value ? "ZBIN\r" : "ZASC\r"); break;
            }
        }
        public static void ProtStopAcqui()
        {
            // Sends each device's own stop command and drops the boolean send result. StopAcqui,
            // by contrast, returns the back-end's code.
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xFuncEnvoiCommande("WPE\r"); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xFuncEnvoiCommande("m"); break;
                case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL.xFuncEnvoiCommande("ZAPL\r"); break;
                case (int)tINTERFACE.MORPHY: InterfaceMOrphy.xFuncEnvoiCommande("ZAPL\r"); break;
            }
        }
        public static void ProtLastCommande()
        {
            // Every interface receives the same "+" string with no carriage return; the switch
            // only picks which back-end sends it.
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xFuncEnvoiCommande("+"); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xFuncEnvoiCommande("+"); break;
                case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL.xFuncEnvoiCommande("+"); break;
                case (int)tINTERFACE.MORPHY: InterfaceMOrphy.xFuncEnvoiCommande("+"); break;
            }
        }
        /// <summary>
        /// GTI2 receives the number as decimal text, so value 3 sends "WEA 3\r". The other
        /// interfaces receive one character whose code is that of '@' plus value: 64 + 1 = 65 sends
        /// "A", 64 + 2 sends "B", and 0 sends "@". The sum is an int before the char cast, so
        /// values above 191 give characters beyond the single-byte range rather than wrapping to a
        /// byte.
        /// </summary>
        public static void ProtModeEA(int value)
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xFuncEnvoiCommande("WEA " + value.ToString() + "\r"); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xFuncEnvoiCommande((char)((byte)'@' + value) + ""); break;
                case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL.xFuncEnvoiCommande((char)((byte)'@' + value) + ""); break;
                case (int)tINTERFACE.MORPHY: InterfaceMOrphy.xFuncEnvoiCommande((char)((byte)'@' + value) + ""); break;
            }
        }

        /// <summary>
        /// Returns the back-end's integer code unchanged, or 0 when the type is unknown.
        /// </summary>
        public static int StopAcqui()
        {
            int irep = 0;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: irep = InterfaceGTI2.xStopAcqui(); break;
                case (int)tINTERFACE.ORPHYLAB: irep = InterfaceORPHYLAB.xStopAcqui(); break;
                case (int)tINTERFACE.CAPTO2: irep = InterfaceCAPTO2ALL.xStopAcqui(); break;
                case (int)tINTERFACE.MORPHY: irep = InterfaceMOrphy.xStopAcqui(); break;
            }
            return irep;
        }

        /// <summary>
        /// The empty catch swallows any exception from the back-end, so a thrown error and a
        /// refusal both come back as false.
        /// </summary>
        public static bool ModeMultimetre1() // démarrer le multimétre
        {
            bool isok = false;
            try
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: isok = InterfaceGTI2.xModeMultiMetre(); break;
                    case (int)tINTERFACE.ORPHYLAB: isok = InterfaceORPHYLAB.xModeMultiMetre(); break;
                    case (int)tINTERFACE.CAPTO2: isok = InterfaceCAPTO2ALL.xModeMultiMetre(); break;
                    case (int)tINTERFACE.MORPHY: isok = InterfaceMOrphy.xModeMultiMetre(); break;
                }
            }
            catch { }
            return isok;
        }
        public static bool ModeMultimetre2() // démarrer le multimétre
        {
            bool isok = false;
            // gData.WaitTime(20) runs before the DB15 multimeter request, and it runs even when
            // the type is unknown and nothing is then sent.
            gData.WaitTime(20);
            try
            {
                switch (TYPE_INTERFACE)
                {
                    case (int)tINTERFACE.GTI2: isok = InterfaceGTI2.xModeMultiMetreDB15(); break;
                    case (int)tINTERFACE.ORPHYLAB: isok = InterfaceORPHYLAB.xModeMultiMetreDB15(); break;
                    case (int)tINTERFACE.CAPTO2: isok = InterfaceCAPTO2ALL.xModeMultiMetreDB15(); break;
                    case (int)tINTERFACE.MORPHY: isok = InterfaceMOrphy.xModeMultiMetreDB15(); break;
                }
            }
            catch { }
            return isok;
        }
        public static bool ModeMultimetreRapide() // démarrer le multimétre
        {
            bool isok = false;
            try
            {
                switch (TYPE_INTERFACE)
                {
                    // GTI2 has no fast multimeter call here, so it returns false without sending
                    // anything. The other three call their fast-mode method, and exceptions become
                    // false as in ModeMultimetre1.
                    case (int)tINTERFACE.GTI2: break;
                    case (int)tINTERFACE.ORPHYLAB: isok = InterfaceORPHYLAB.xModeMultiMetreRapide(); break;
                    case (int)tINTERFACE.CAPTO2: isok = InterfaceCAPTO2ALL.xModeMultiMetreRapide(); break;
                    case (int)tINTERFACE.MORPHY: isok = InterfaceMOrphy.xModeMultiMetreRapide(); break;
                }
            }
            catch { }
            return isok;
        }
        /// <summary>
        /// Only ORPHYLAB receives the Reconnect argument. MORPHY always gets true, and GTI2 and
        /// CAPTO2 take no argument. Returns the back-end's code, or 0 for an unknown type.
        /// </summary>
        public static long Connexion(bool Reconnect = true)
        {
            long iRetour = 0;

            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: iRetour = InterfaceGTI2.xConnexionGTI2(); break;
                case (int)tINTERFACE.ORPHYLAB: iRetour = InterfaceORPHYLAB.xConnexion(Reconnect); break;
                case (int)tINTERFACE.CAPTO2: iRetour = InterfaceCAPTO2ALL.xConnexion(); break;
                case (int)tINTERFACE.MORPHY: iRetour = InterfaceMOrphy.xConnexion(true); break;
            }

            return iRetour;
        }
        public static void Deconnexion()
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xdeconnexionGTI2(); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xdeconnexion(); break;
                case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL.xdeconnexion(); break;
                case (int)tINTERFACE.MORPHY: InterfaceMOrphy.xdeconnexion(); break;
            }
        }
        public static bool IsConnected(ref string strXX, bool Reconnect)
        {
            // When gData.m_ComReseau.RESEAU_SERVEUR is false, the method returns false at once: no
            // back-end is asked and strXX is left untouched, so the caller cannot tell this case
            // from a real disconnection.
            if (!gData.m_ComReseau.RESEAU_SERVEUR)
                return false;
            bool bRetour = false;

            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: bRetour = InterfaceGTI2.xIsConnected(ref strXX, Reconnect); break;
                case (int)tINTERFACE.ORPHYLAB: bRetour = InterfaceORPHYLAB.xIsConnected(ref strXX, Reconnect); break;
                case (int)tINTERFACE.CAPTO2: bRetour = InterfaceCAPTO2ALL.xIsConnected(ref strXX, Reconnect); break;
                case (int)tINTERFACE.MORPHY: bRetour = InterfaceMOrphy.xIsConnected(ref strXX, Reconnect); break;
            }

            return bRetour;
        }
        /// <summary>
        /// General command path for callers that build their own command text. Returns the
        /// back-end's send result, or false for an unknown type.
        /// </summary>
        public static bool FuncEnvoiCommande(string Commande)
        {
            bool bRetour = false;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: bRetour = InterfaceGTI2.xFuncEnvoiCommande(Commande); break;
                case (int)tINTERFACE.ORPHYLAB: bRetour = InterfaceORPHYLAB.xFuncEnvoiCommande(Commande); break;
                case (int)tINTERFACE.CAPTO2: bRetour = InterfaceCAPTO2ALL.xFuncEnvoiCommande(Commande); break;
                case (int)tINTERFACE.MORPHY: bRetour = InterfaceMOrphy.xFuncEnvoiCommande(Commande); break;
            }
            return bRetour;
        }
        /// <summary>
        /// ValRecue is passed by reference, so the back-end writes the received value into the
        /// caller's variable, and the return value is the back-end's status code. For an unknown
        /// type the method returns 0 and ValRecue keeps the caller's value.
        /// </summary>
        public static int FuncRecoiVal16bits(ref int ValRecue)
        {
            int irep = 0;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: irep = InterfaceGTI2.xFuncRecoiVal16bits(ref ValRecue); break;
                case (int)tINTERFACE.ORPHYLAB: irep = InterfaceORPHYLAB.xFuncRecoiVal16bits(ref ValRecue); break;
                case (int)tINTERFACE.CAPTO2: irep = InterfaceCAPTO2ALL.xFuncRecoiVal16bits(ref ValRecue); break;
                case (int)tINTERFACE.MORPHY: irep = InterfaceMOrphy.xFuncRecoiVal16bits(ref ValRecue); break;
            }
            return irep;
        }
        /// <summary>
        /// Only GTI2 does work here, through xInitDLLGTI2Func. The other interfaces report 0
        /// without any call, which is also the result for an unknown type.
        /// </summary>
        public static int InitInterface()
        {
            int iRep = 0;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: iRep = InterfaceGTI2.xInitDLLGTI2Func(); break;
                case (int)tINTERFACE.ORPHYLAB: iRep = 0; break;
                case (int)tINTERFACE.CAPTO2: iRep = 0; break;
                case (int)tINTERFACE.MORPHY: iRep = 0; break;
            }
            return iRep;
        }
        /// <summary>
        /// Calibration is wired only for GTI2; for the other interfaces the call does nothing.
        /// </summary>
        public static void Calibration()
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xCalibration(); break;
                case (int)tINTERFACE.ORPHYLAB: break;
                case (int)tINTERFACE.CAPTO2: break;
                case (int)tINTERFACE.MORPHY: break;
            }
        }
        /// <summary>
        /// The result starts at true, so an unknown type reports success although no buffer was
        /// emptied. ConfigAcqui uses the same true default.
        /// </summary>
        public static bool VideBuffer()
        {
            bool bRetour = true;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: bRetour = InterfaceGTI2.xFuncVideBuffer(); break;
                case (int)tINTERFACE.ORPHYLAB: bRetour = InterfaceORPHYLAB.xFuncVideBuffer(); break;
                case (int)tINTERFACE.CAPTO2: bRetour = InterfaceCAPTO2ALL.xFuncVideBuffer(); break;
                case (int)tINTERFACE.MORPHY: bRetour = InterfaceMOrphy.xFuncVideBuffer(); break;
            }
            return bRetour;
        }
        /// <summary>
        /// Single-shot acquisition reaches only GTI2; for the other interfaces the call does
        /// nothing.
        /// </summary>
        public static void LanceAcquiModeSingle()
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xLanceAcquiModeSingle(); break;
                case (int)tINTERFACE.ORPHYLAB: break;
                case (int)tINTERFACE.CAPTO2: break;
                case (int)tINTERFACE.MORPHY: break;
            }
        }
        /// <summary>
        /// StopGenerateur, Deplacement and GenereSignal reach only GTI2 and ORPHYLAB. CAPTO2 and
        /// MORPHY have empty cases, which matches their FREQ_MAX_GENE of 0.
        /// </summary>
        public static void StopGenerateur()
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xStopGenerateur(); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xStopGenerateur(); break;
                case (int)tINTERFACE.CAPTO2: break;
                case (int)tINTERFACE.MORPHY: break;
            }
        }
        /// <summary>
        /// xsinus is passed by reference, so the back-end can update the caller's float. For
        /// CAPTO2, MORPHY or an unknown type it keeps its value.
        /// </summary>
        public static void Deplacement(ref float xsinus)
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xDeplacement(ref xsinus); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xDeplacement(ref xsinus); break;
                case (int)tINTERFACE.CAPTO2: break;
                case (int)tINTERFACE.MORPHY: break;
            }
        }
        /// <summary>
        /// Reload and clock are filled by the back-end along with the returned point count. For
        /// CAPTO2 and MORPHY the result is 0 and both refs keep the caller's values, so test the
        /// result for 0 before using them.
        /// </summary>
        public static short CalculNombrePoints(float frequence, string unite_freq, ref int Reload, ref int clock)
        {
            short irep = 0;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: irep = InterfaceGTI2.xCalculNombrePoints(frequence, unite_freq, ref Reload, ref clock); break;
                case (int)tINTERFACE.ORPHYLAB: irep = InterfaceORPHYLAB.xCalculNombrePoints(frequence, unite_freq, ref Reload, ref clock); break;
                case (int)tINTERFACE.CAPTO2: irep = 0; break;
                case (int)tINTERFACE.MORPHY: irep = 0; break;
            }
            return irep;
        }
        /// <summary>
        /// Variant with a float clock, wired only for GTI2. Every other interface returns 0 and
        /// leaves Reload and clock as the caller set them.
        /// </summary>
        public static short CalculNombrePointsGTS(float frequence, string unite_freq, ref int Reload, ref float clock)
        {
            short irep = 0;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: irep = InterfaceGTI2.xCalculNombrePointsGTS(frequence, unite_freq, ref Reload, ref clock); break;
                case (int)tINTERFACE.ORPHYLAB: irep = 0; break;
                case (int)tINTERFACE.CAPTO2: irep = 0; break;
                case (int)tINTERFACE.MORPHY: irep = 0; break;
            }
            return irep;
        }
        /// <summary>
        /// Converts an acquisition time into a point count with the selected back-end's rule; 0 for
        /// an unknown type.
        /// </summary>
        public static short CalculNbPtsAcqui(float Temps)
        {
            short irep = 0;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: irep = InterfaceGTI2.xCalculNbPtsAcqui(Temps); break;
                case (int)tINTERFACE.ORPHYLAB: irep = InterfaceORPHYLAB.xCalculNbPtsAcqui(Temps); break;
                case (int)tINTERFACE.CAPTO2: irep = InterfaceCAPTO2ALL.xCalculNbPtsAcqui(Temps); break;
                case (int)tINTERFACE.MORPHY: irep = InterfaceMOrphy.xCalculNbPtsAcqui(Temps); break;
            }
            return irep;
        }
        public static bool GenerateurIsEnable()
        {
            bool b = false;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: b = InterfaceGTI2.GENE_EN_COURS; break;
                case (int)tINTERFACE.ORPHYLAB: b = InterfaceORPHYLAB.GENE_EN_COURS; break;
                case (int)tINTERFACE.CAPTO2: b = false; break;
                case (int)tINTERFACE.MORPHY: b = false; break;
            }

            return !b;
        }
        // ------------------------------------------
        public static void GenereSignal()
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xGenereSignal(); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xGenereSignal(); break;
                case (int)tINTERFACE.CAPTO2: break;
                case (int)tINTERFACE.MORPHY: break;
            }
        }
        /// <summary>
        /// SA0 generation has its own GTI2-only call; GenereSignalSA1 below does the same for SA1.
        /// For the other interfaces both calls do nothing.
        /// </summary>
        public static void GenereSignalSA0()
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xGenereSignalSA0(); break;
                case (int)tINTERFACE.ORPHYLAB: break;
                case (int)tINTERFACE.CAPTO2: break;
                case (int)tINTERFACE.MORPHY: break;
            }
        }
        public static void GenereSignalSA1()
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xGenereSignalSA1(); break;
                case (int)tINTERFACE.ORPHYLAB: break;
                case (int)tINTERFACE.CAPTO2: break;
                case (int)tINTERFACE.MORPHY: break;
            }
        }
        /// <summary>
        /// DonwloadDATA_1 and DonwloadDATA_2 each forward to the matching back-end step and return
        /// its code, or 0 for an unknown type.
        /// </summary>
        public static int DonwloadDATA_1()
        {
            int irep = 0;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: irep = InterfaceGTI2.xDonwloadDATA_1(); break;
                case (int)tINTERFACE.ORPHYLAB: irep = InterfaceORPHYLAB.xDonwloadDATA_1(); break;
                case (int)tINTERFACE.CAPTO2: irep = InterfaceCAPTO2ALL.xDonwloadDATA_1(); break;
                case (int)tINTERFACE.MORPHY: irep = InterfaceMOrphy.xDonwloadDATA_1(); break;
            }
            return irep;
        }
        public static int DonwloadDATA_2()
        {
            int irep = 0;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: irep = InterfaceGTI2.xDonwloadDATA_2(); break;
                case (int)tINTERFACE.ORPHYLAB: irep = InterfaceORPHYLAB.xDonwloadDATA_2(); break;
                case (int)tINTERFACE.CAPTO2: irep = InterfaceCAPTO2ALL.xDonwloadDATA_2(); break;
                case (int)tINTERFACE.MORPHY: irep = InterfaceMOrphy.xDonwloadDATA_2(); break;
            }
            return irep;
        }
        /// <summary>
        /// Returns the back-end's float for the given display source, with reel passed through
        /// unchanged; 0 for an unknown type.
        /// </summary>
        public static float AcquiSelectionVoie(ClBD._AFFICHE_SIGNAL_N source, bool reel)
        {
            float irep = 0;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: irep = InterfaceGTI2.xAcquiSelectionVoie(source, reel); break;
                case (int)tINTERFACE.ORPHYLAB: irep = InterfaceORPHYLAB.xAcquiSelectionVoie(source, reel); break;
                case (int)tINTERFACE.CAPTO2: irep = InterfaceCAPTO2ALL.xAcquiSelectionVoie(source, reel); break;
                case (int)tINTERFACE.MORPHY: irep = InterfaceMOrphy.xAcquiSelectionVoie(source, reel); break;
            }
            return irep;
        }
        /// <summary>
        /// Xcombo is passed by reference, so the back-end can replace the caller's ComboBox
        /// reference, not only fill it. RECO and GAMME are forwarded as given, and nothing happens
        /// for an unknown type.
        /// </summary>
        public static void AcceuilTP(ref ComboBox Xcombo, int RECO, byte GAMME)
        {
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.xAcceuilTP(ref Xcombo, RECO, GAMME); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.xAcceuilTP(ref Xcombo, RECO, GAMME); break;
                case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL.xAcceuilTP(ref Xcombo, RECO, GAMME); break;
                case (int)tINTERFACE.MORPHY: InterfaceMOrphy.xAcceuilTP(ref Xcombo, RECO, GAMME); break;
            }
        }
        public static bool ConfigAcqui()
        {
            bool bRetour = true;
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: bRetour = InterfaceGTI2.xConfigAcqui(); break;
                case (int)tINTERFACE.ORPHYLAB: bRetour = InterfaceORPHYLAB.xConfigAcqui(); break;
                case (int)tINTERFACE.CAPTO2: bRetour = InterfaceCAPTO2ALL.xConfigAcqui(); break;
                case (int)tINTERFACE.MORPHY: bRetour = InterfaceMOrphy.xConfigAcqui(); break;
            }
            return bRetour;
        }
        /// <summary>
        /// Versions and BOOTVersions return the back-end's text, or an empty string for an unknown
        /// type.
        /// </summary>
        public static string Versions()
        {
            string strRetour = "";
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: strRetour = InterfaceGTI2.xVersions(); break;
                case (int)tINTERFACE.ORPHYLAB: strRetour = InterfaceORPHYLAB.xVersions(); break;
                case (int)tINTERFACE.CAPTO2: strRetour = InterfaceCAPTO2ALL.xVersions(); break;
                case (int)tINTERFACE.MORPHY: strRetour = InterfaceMOrphy.xVersions(); break;
            }
            return strRetour;
        }
        public static string BOOTVersions()
        {
            string strRetour = "";
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: strRetour = InterfaceGTI2.xBOOTVersions(); break;
                case (int)tINTERFACE.ORPHYLAB: strRetour = InterfaceORPHYLAB.xBOOTVersions(); break;
                case (int)tINTERFACE.CAPTO2: strRetour = InterfaceCAPTO2ALL.xBOOTVersions(); break;
                case (int)tINTERFACE.MORPHY: strRetour = InterfaceMOrphy.xBOOTVersions(); break;
            }
            return strRetour;
        }
        /// <summary>
        /// Spectre is first set to a one-element array because an out parameter must be assigned on
        /// every path. Each back-end call then replaces it through its own out parameter, so only
        /// an unknown type gets back that single 0 element.
        /// </summary>
        public static void GetSpectroSpectre(int TempPose, int NbPoses, out float[] Spectre, bool VersionNoire)
        {
            Spectre = new float[1];
            switch (TYPE_INTERFACE)
            {
                case (int)tINTERFACE.GTI2: InterfaceGTI2.GetSpectro(TempPose, NbPoses, out Spectre, VersionNoire); break;
                case (int)tINTERFACE.ORPHYLAB: InterfaceORPHYLAB.GetSpectro(TempPose, NbPoses, out Spectre, VersionNoire); break;
                case (int)tINTERFACE.CAPTO2: InterfaceCAPTO2ALL.GetSpectro(TempPose, NbPoses, out Spectre, VersionNoire); break;
                case (int)tINTERFACE.MORPHY: InterfaceMOrphy.GetSpectro(TempPose, NbPoses, out Spectre, VersionNoire); break;
            }
        }
        #endregion Func_Globales

        // codes RECO des capteurs reconnus (OrphyLABDetect.RECO)
        public const short DEFAULT_POSITION3 = 1000; // aucun capteur sur la prise
        /// <summary>
        /// These are const values, so other assemblies compile them in, and a change only reaches
        /// those assemblies after they are rebuilt.
        /// </summary>
        public const short CODEUR_RADAR = 1085;
        public const short FREQUENCE = 1030;
        public const short PP = 1102;
        public const short FLEXIFORCE = 1127;
        public const short VITESSE = 1220;
        /// <summary>
        /// A struct held in a static field, so its arrays stay null until Initialize or Initialize2
        /// is called on Orphys.OrphyLABDetect itself. Calling either method on a copy in a local
        /// variable leaves this field unchanged.
        /// </summary>
        public static Orphys.ORPHYLAB_DETECT OrphyLABDetect = new ORPHYLAB_DETECT();
        /// <summary>
        /// A mutable struct in a static field: reading it into a local gives a copy, so edits only
        /// last when made through Orphys.GBFsys.
        /// </summary>
        public static Orphys._TYPE_GENE GBFsys;     //génération SA0
        #region TYPE_GENE

        /// <summary>
        /// Generator settings with no StructLayout or MarshalAs attributes. Its string fields start
        /// null and its numbers at 0 until assigned.
        /// </summary>
        public struct _TYPE_GENE
        {
            public short Min;
            public short Max; //données générateur
            public int MaxFreq; //données générateur
            public byte FREQ_SAISIE; //données générateur
            public byte INDEX_SAISIE; //données générateur
            public float BACK_SAISIE; //données générateur
            public bool ChangeForme;
            public byte Forme;
            public float amplitude;
            public float offset;
            public byte MONO;
            public float ValFreq;
            public string unitFreq;
            public string Formule;
            public short rapport;
        }

        #endregion TYPE_GENE

        #region DATA_GENERATEUR_MINI
        /// <summary>
        /// Pack = 2 and the 2000-element ByValArray fix the marshalled layout. The array is null in
        /// a default instance, so Initialize must run before the struct is marshalled or BufferOut
        /// is indexed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct DATA_GENERATEUR_MINI
        {
            public int nbreData;   //données générateur
            public byte BaseDeTemps;    //données générateur
            public int Frequence;  //données générateur
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2000)]
            public int[] BufferOut;
            public bool ChangeForme;
            public byte Forme;
            public float amplitude;
            public float offset;
            public byte MONO;
            public float ValFreq;
            public string unitFreq;

            /// <summary>
            /// Only BufferOut and the first three fields are reset. ChangeForme through unitFreq
            /// keep their values, so a reused instance still carries its previous waveform
            /// settings.
            /// </summary>
            public void Initialize()
            {
                BufferOut = new int[2000];
                nbreData = 0;
                BaseDeTemps = 0;
                Frequence = 0;
            }
        }
        /// <summary>
        /// Both instances come from the default constructor, so each BufferOut is null until
        /// Initialize is called on Orphys.GeneSA0 or Orphys.GeneSA1 directly.
        /// </summary>
        public static Orphys.DATA_GENERATEUR_MINI GeneSA0 = new Orphys.DATA_GENERATEUR_MINI();
        public static Orphys.DATA_GENERATEUR_MINI GeneSA1 = new Orphys.DATA_GENERATEUR_MINI();
        #endregion DATA_GENERATEUR_MINI

        #region DATA_GENERATEUR
        /// <summary>
        /// A larger 16000-element buffer with no StructLayout attribute. Its Initialize only
        /// allocates the array; nbreData, BaseDeTemps and Frequence keep their current values.
        /// </summary>
        public struct DATA_GENERATEUR
        {
            public int nbreData;   //données générateur
            public byte BaseDeTemps;    //données générateur
            public int Frequence;  //données générateur
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16000)]
            public int[] BufferOut;

            public void Initialize()
            {
                BufferOut = new int[16000];
            }
        }

        public static Orphys.DATA_GENERATEUR Generateur = new Orphys.DATA_GENERATEUR();

        #endregion DATA_GENERATEUR

        #region DATA_ACQUISITION
        /// <summary>
        /// Detection arrays with one entry per position. Initialize sizes them for 4 entries with
        /// 16 ADC values, and Initialize2 for 12 entries with 24 ADC values. Either call replaces
        /// all five arrays and discards earlier readings, so the one last called sets the valid
        /// index range for code that walks them.
        /// </summary>
        public struct ORPHYLAB_DETECT
        {
            public short[] RECO;
            public byte[] GAMME;
            public int[] ADC;
            public int[] FRONT;
            public bool[] NEW_CONNECT;

            public void Initialize()
            {
                RECO = new short[4];
                GAMME = new byte[4];
                ADC = new int[16];
                FRONT = new int[4];
                NEW_CONNECT = new bool[4];
            }
            public void Initialize2()
            {
                RECO = new short[12];
                GAMME = new byte[12];
                ADC = new int[24];
                FRONT = new int[12];
                NEW_CONNECT = new bool[12];
            }
        }

        /// <summary>
        /// Sequential layout with Pack = 1 places the fields with no padding when marshalled:
        /// Calibrage, then three bytes for each of channels 0 to 3, then Config and Trig, whose own
        /// Pack = 1 layouts are nested in place. Reordering fields changes the marshalled byte
        /// sequence.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct DATA_ACQUISITION
        {
            public byte Calibrage;

            public byte voie0_Actif;
            public byte voie0_Calibre;
            public byte voie0_Differentiel;

            public byte voie1_Actif;
            public byte voie1_Calibre;
            public byte voie1_Differentiel;

            public byte voie2_Actif;
            public byte voie2_Calibre;
            public byte voie2_Differentiel;

            public byte voie3_Actif;
            public byte voie3_Calibre;
            public byte voie3_Differentiel;

            [MarshalAs(UnmanagedType.Struct)]
            public ACQUISITION_CONFIG Config;
            [MarshalAs(UnmanagedType.Struct)]
            public ACQUISITION_TRIG Trig;
            public void Initialize()
            {

            }
        }

        /// <summary>
        /// Default-initialised, so every byte field starts at 0 until assigned.
        /// </summary>
        public static Orphys.DATA_ACQUISITION GTIConfig = new Orphys.DATA_ACQUISITION();

        /// <summary>
        /// EAD is marshalled as a fixed 8-element array. Initialize allocates it and zeroes
        /// nbreVoie and nbrePoints, and it must run before marshalling because the array is null in
        /// a default instance.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2, CharSet = CharSet.Ansi)]
        public struct GTI2_LENT
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public bool[] EAD;
            public byte nbreVoie;
            public int nbrePoints;

            public void Initialize()
            {
                EAD = new bool[8];
                nbreVoie = 0;
                nbrePoints = 0;
            }
        }

        /// <summary>
        /// With Pack = 1, UnsurN follows Reload directly, so the marshalled form takes 1 + 1 + 4 =
        /// 6 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ACQUISITION_CONFIG
        {
            public byte BaseDeTemps;
            public byte Reload;
            public int UnsurN;
        }

        /// <summary>
        /// Packed the same way: three bytes, then Valeur, for 3 + 4 = 7 bytes when marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct ACQUISITION_TRIG
        {
            public byte TrigOn;
            public byte PreTrigOn;
            public byte FrontMontant;
            public int Valeur;
        }

        #endregion DATA_ACQUISITION

        #region _MODE_MULTIMETRE
        /// <summary>
        /// Plain value record with four byte fields, sixteen int fields and four timer ints; all
        /// start at 0 in a default instance.
        /// </summary>
        public struct _MODE_MULTIMETRE
        {
            public byte I2C1;
            public byte I2C2;
            public byte I2C3;
            public byte I2C4;

            public int x1;
            public int x2;
            public int x3;
            public int x4;
            public int x5;
            public int x6;
            public int x7;
            public int x8;
            public int x9;
            public int x10;
            public int x11;
            public int x12;
            public int x13;
            public int x14;
            public int x15;
            public int x16;
            public int Timer1;
            public int Timer2;
            public int Timer3;
            public int Timer4;

        }
        #endregion _MODE_MULTIMETRE

        #region _STIMULATION_NERF
        public struct _STIMULATION_NERF
        {
            public short N1;
            public short N2;
            public short N3;
            public short NB;
            public short voie;// : 1=A1 2=A2 3=A3 ; 4=A1 et A2, 5=A1 et A3, 6=A2 et A3 et 7=3 voies
            public bool enable;
        }

        /// <summary>
        /// Shared instance whose fields start at 0 and whose enable starts false until set.
        /// </summary>
        public static Orphys._STIMULATION_NERF m_Stimulation;
        #endregion _STIMULATION_NERF

        // affichage dans commun => trace de debuggage
        public static string DEBUG_STR;

        #region MultiGTI2
        /// <summary>
        /// A fixed array of 25 floats that starts all zero; this class never resizes or resets it.
        /// </summary>
        public static float[] MultiGTI2 = new float[(int)25];
        #endregion MultiGTI2
    }
}
