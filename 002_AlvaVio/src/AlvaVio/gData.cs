/*
 * Keeps the program's shared static state and helper routines. This covers global flags and
 * configuration, Win32 calls for the screensaver and device re-enumeration, Bluetooth discovery,
 * shell file associations, number and time formatting, and the processing of acquired curves. The
 * curves live in ClsVariables.Courbes.Signal as _AFFICHE_SIGNAL_N elements. Each step copies an
 * element out, changes it and stores it back, while its point lists (m_InitTab raw, m_BreakTab
 * processed, m_ActuTab displayed) are changed in place. TraitementDonnees chains the processing
 * stages so each reads the table the previous one wrote. TraitementTRIG re-aligns every curve on a
 * threshold crossing, and AjouteCapteurDansListe turns a recognition code into one or two new
 * curves.
 */
using System;
using System.Collections.Generic;
using VisuControls;
using VisuOutils;
using static AlvaVio.ClBD;
using static AlvaVio.MDIGTI2;
using FuncMaths;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using InTheHand.Net.Sockets;
using InTheHand.Net;
using System.Runtime.Serialization.Formatters.Binary;
using InTheHand.Net.Bluetooth;
using System.Globalization;
using InTheHand.Windows.Forms;
using System.Diagnostics;
using InTheHand.Net.Bluetooth.AttributeIds;

namespace AlvaVio
{
    class gData
    {
        /// <summary>
        /// Acquisition modes as stored in the int TYPE_ACQUI. All modes other than NULL are
        /// negative. TraitementDonnees skips CalculeFronts for PAP, and TraitementFiche converts
        /// spectra only for SP_STD.
        /// </summary>
        public enum eTypeAcqui
        {
            NULL = 0,
            TMP = -1,
            MAN = -2,
            PAP = -3,
            LNG = -4,
            SP_STD = -5,
            SP_TMP = -6,
            SP_CLAVIER = -7
        }


        public enum eTypeGraphe
        {
            Trait,
            TraitRond,
            TraitCarre,
            Croix,
            Histogramme,
            Spectre
        }

        /// <summary>
        /// Palette indexed by curve number modulo its length in AjouteCapteurDansListe. The same
        /// four colours repeat every four entries, so curve 5 gets index 5 % 12 = 5, which is
        /// DeepPink.
        /// </summary>
        public static System.Drawing.Color[] TabColor = {
            System.Drawing.Color.Blue,
            System.Drawing.Color.DeepPink,
            System.Drawing.Color.Green,
            System.Drawing.Color.Red,
            System.Drawing.Color.Blue,
            System.Drawing.Color.DeepPink,
            System.Drawing.Color.Green,
            System.Drawing.Color.Red,
            System.Drawing.Color.Blue,
            System.Drawing.Color.DeepPink,
            System.Drawing.Color.Green,
            System.Drawing.Color.Red
        };

        public static short FirstAdresseVirtuelle;
        /// <summary>
        /// The lower bound 5000 matches the Reco &gt;= 5000 test in AjouteCapteurDansListe and the
        /// SV prefix that EditeFiche gives to any Numserie of 5000 or more.
        /// </summary>
        public const short PART_SIMULATION = 6000; // Numserie : sauvegardes (SV) de 5000 à PART_SIMULATION, au-delà signaux de simulation
        public static string[] strFonctions = new string[4];
        public static short TrigLogiciel;
        public static string PATH_TP;  // il s agit du fichier de TP (avec le chemin ou il se trouve)
        public static string FICHIER_TP; // il s agit de la sauvegarde des onglets de doc
        public static string FICHIER_TP_SAVE; // il s agit de la sauvegarde des onglets de doc
        /// <summary>
        /// Negative while no trigger alignment has been applied. TraitementTRIG stores the
        /// pre-trigger offset here after shifting the curves, and returns X1old without shifting
        /// while it is zero or more. A new alignment can only happen once it is negative again.
        /// </summary>
        public static int DETECT_CURSEUR_TRIG;
        /// <summary>
        /// Set to 1 by TraitementTRIG when an alignment uses the pre-trigger percentage.
        /// </summary>
        public static short DETECT_PRETRIG_ON;
        /// <summary>
        /// Compared with (int)eTypeAcqui values. PAP disables CalculeFronts, and SP_STD together
        /// with _Config_Logiciel.SPECTRO turns on spectrum conversion in TraitementFiche.
        /// </summary>
        public static int TYPE_ACQUI; //0=rien ,-1=cursTrig ,-2=manuel
        public static int m_Signal2;
        public static string g_TypeFichiers;
        public static string g_TypeTP;

        public static byte[] dCapteurDB15 = new byte[5]; //capteur lié à chaque entrée utilisateur
        /// <summary>
        /// When 1, RemplaceStimulation draws the resting level at 0 and the pulses at the measured
        /// multimeter value. Any other value swaps the two levels.
        /// </summary>
        public static byte StimulationStart = 0;

        public static CultureInfo provider = CultureInfo.InvariantCulture;
        public static Orphys._MODE_MULTIMETRE FirstMulti = new Orphys._MODE_MULTIMETRE();

        /// <summary>
        /// Software options kept as a value type in the static _Config_Logiciel. A change must be
        /// assigned through gData._Config_Logiciel, because a local copy is not seen elsewhere. new
        /// _CONFIG_LOG() leaves every field zero, false or null until Initialize runs.
        /// </summary>
        public struct _CONFIG_LOG
        {
            public byte SeriePermanent;
            public bool SPECTRO;
            public bool isTablette;
            public byte VOLET1;
            public bool StartMoyenne;

            public byte _Config_Outils;
            public byte _Config_Bluetooth;
            public byte _Config_Reco;
            public byte _Config_G0;
            public byte _Config_SA0;
            public byte _Config_SA1;
            public byte _Config_SVT;
            /// <summary>
            /// When above zero, TraitementFiche copies point 20's value into points 0 to 19 of
            /// every curve longer than 40 points.
            /// </summary>
            public byte _config_ADJUST;
            /// <summary>
            /// Number of decimals used by both MiseEnForme overloads. Their switch handles only 0
            /// to 4, and any other value produces no digits at all.
            /// </summary>
            public byte _config_decimal;
            public byte _config_Stats;
            //config carmera
            public string _Config_Camera;
            public string _Config_CamFiltre;

            //config réseau
            public byte _Network_Enable;
            public byte _Network_NbConnect;
            public int _Network_NumPort;
            public string _Network_IPserver;

            /// <summary>
            /// Sets the start-up defaults. The four fields not assigned here (SPECTRO,
            /// _config_ADJUST, _config_Stats, _Network_IPserver) keep whatever value the struct
            /// already held.
            /// </summary>
            public void Initialize()
            {
                this.SeriePermanent = 1;
                this._Config_Bluetooth = 1;
                this.StartMoyenne = true;
                this.VOLET1 = 1;
                this.isTablette = false;
                this._Config_Outils = 1;
                this._Config_Reco = 1;
                this._Config_G0 = 1;
                this._Config_SA0 = 0;
                this._Config_SA1 = 0;
                this._Config_SVT = 1;
                // 4 is the largest value the formatting switches in MiseEnForme accept.
                this._config_decimal = 4;
                this._Config_Camera = "";
                this._Config_CamFiltre = "";
                this._Network_NbConnect = 5;
                this._Network_Enable = 0;
                this._Network_NumPort = 2000;
            }
        };

        /// <summary>
        /// Starts with every field zeroed; Initialize must be called on this field itself, not on a
        /// copy, for the defaults to apply.
        /// </summary>
        public static _CONFIG_LOG _Config_Logiciel = new _CONFIG_LOG();
        public static ClsNetwork m_ComReseau = new ClsNetwork();
        public static Bitmap m_ImageReseau = null;
        public static bool RUN_VIDEO= false;
        public static bool NET_VIDEO = false;



        public static string strServeurDownlad = @"http://www.downloads.example/data/AlvaVio/";
        /// <summary>
        /// Paths are built under the user's Documents folder (SpecialFolder.Personal); the
        /// temporary folder and the video file below sit inside it, joined with backslashes.
        /// </summary>
        public static string strPATH_DOCS = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\AlvaVio";
        public static string strPATH_TEMPORAIRE = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\AlvaVio\_tmp";
        public static string strPATH_VIDEO = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\AlvaVio\_tmp\video.avi";


        public struct _STRING_TP
        {
            public string strTitre;
            public string strPath;
            public bool CopyToPath;
        };

        public static List<_STRING_TP> ListStringTP = new List<_STRING_TP>();

        /// <summary>
        /// Win32 SystemParametersInfo action codes to read and to set whether the screensaver is
        /// enabled. VeillePC_Desactive and VeillePC_Active use them.
        /// </summary>
        public const uint SPI_GETSCREENSAVEACTIVE = 0x0010;
        public const uint SPI_SETSCREENSAVEACTIVE = 0x0011;

        public static byte m_APPLICATION_RUN = 0;

        public static float m_TEMPS_ACQUI = 0;
        public static int AxeX_Manuel = 0;

        public static int AxeX_ALL = -1;

        public static bool FirstPageIsFormGENE = false;

        public static bool[] FirstPageTypeVues = new bool[16];
        public static int ObjetMove = -1;
        /// <summary>
        /// Raised by TraitementDonnees only while m_ActuTab of every curve is being rebuilt.
        /// </summary>
        public static bool m_LOCK_REFRESH = false;

        public static int CreateNewObjet = -1;

        public static Stopwatch g_xTemps = new Stopwatch();

        /// <summary>
        /// Names of the authenticated devices from the last ConnectBluetooth call. The array is
        /// resized to the number found, so an empty array means none.
        /// </summary>
        public static string[] m_ListeBluetooth = new string[0];

        public static string m_TextConfigUnitCmb = "";
        public static string m_TextConfigNbPoints = "";


        /// <summary>
        /// Win32 key state for a virtual key code; the high bit of the result is set while the key
        /// is held down.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern short GetAsyncKeyState(int vkey);

        /// <summary>
        /// With a null device ID and this flag, CM_Locate_DevNode returns the root of the device
        /// tree. Both configuration manager calls return 0 (CR_SUCCESS) on success, which is why
        /// their IntPtr result is compared with IntPtr.Zero.
        /// </summary>
        internal const uint CM_LOCATE_DEVNODE_NORMAL = 0x00000000;
        [DllImport("Cfgmgr32.dll", EntryPoint = "CM_Locate_DevNode", SetLastError = true)]
        internal static extern IntPtr CM_Locate_DevNode(ref IntPtr devInst, IntPtr pDeviceID, uint ulFlags);

        [DllImport("Cfgmgr32.dll", EntryPoint = "CM_Reenumerate_DevNode", SetLastError = true)]
        internal static extern IntPtr CM_Reenumerate_DevNode(IntPtr dnDevInst, uint ulFlags);

        /// <summary>
        /// Two overloads: the ref form receives the value read by a GET action, and the by-value
        /// form passes the value for a SET action.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SystemParametersInfo(uint action, uint param, ref uint vparam, uint init);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SystemParametersInfo(uint action, uint param, uint vparam, uint init);

        /// <summary>
        /// Returns a new stream rewound to position 0, so it can go straight to DeSerialize. The
        /// caller owns the stream. BinaryFormatter throws for objects whose types are not marked
        /// serializable.
        /// </summary>
        public static MemoryStream Serialize(object structure)
        {
            MemoryStream memStream = new MemoryStream();
            BinaryFormatter binForm = new BinaryFormatter();

            binForm.Serialize(memStream, structure);
            memStream.Seek(0, SeekOrigin.Begin);

            return memStream;
        }

        /// <summary>
        /// Reads one object from the stream's current position and replaces the caller's reference.
        /// The stream must be positioned at data written by Serialize, and the caller casts the
        /// result.
        /// </summary>
        public static void DeSerialize(ref object structure, MemoryStream memStream)
        {
            BinaryFormatter binForm = new BinaryFormatter();
            structure = binForm.Deserialize(memStream);
        }

        /// <summary>
        /// Same read as the ref overload, returning the object instead.
        /// </summary>
        public static object DeSerialize(MemoryStream memStream)
        {
            BinaryFormatter binForm = new BinaryFormatter();
            object structure = binForm.Deserialize(memStream);
            return structure;
        }

        /// <summary>
        /// Reads whether the screensaver is enabled, then disables it. It returns the earlier state
        /// so the caller can hand it to VeillePC_Active and restore it.
        /// </summary>
        public static bool VeillePC_Desactive()
        {
            uint isActive = 0;
            SystemParametersInfo(SPI_GETSCREENSAVEACTIVE, 0, ref isActive, 0);
            SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, 0, 0, 0);
            return (isActive != 0);
        }

        /// <summary>
        /// Re-enables the screensaver only when the saved state was true. With false nothing
        /// changes, so a screensaver that was off stays off.
        /// </summary>
        public static void VeillePC_Active(bool bSaverActive)
        {
            if (bSaverActive == true)
            {
                //Screensaver is now active and time is reset.
                SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, 1, 0, 0);
            }
        }

        public static int DonneData()
        {
            return 30;
        }

        /// <summary>
        /// Discovers up to 100 nearby Bluetooth devices and pairs with each whose name contains the
        /// fixed prefix tested below. For each device that ends up authenticated, it enables the
        /// serial port service, connects if not already connected and lists the name. The list is
        /// also copied into m_ListeBluetooth. Without a supported radio an empty array is returned.
        /// An exception stops discovery, but the names gathered so far are still returned.
        /// </summary>
        public static string[] ConnectBluetooth()
        {
            int Count = 0;
            string[] strListe = new string[0];

            try
            {
                if (BluetoothRadio.IsSupported == false)  //en cas de problème on force les valeurs
                {
                    return strListe;
                }
                // 100 slots match the discovery limit, so Count cannot pass the array length; the
                // array is trimmed after the loop.
                strListe = new string[100];

                // A powered-off radio is switched to connectable so discovery can run.
                if (BluetoothRadio.PrimaryRadio.Mode == RadioMode.PowerOff)
                {
                    BluetoothRadio.PrimaryRadio.Mode = RadioMode.Connectable;
                }

                BluetoothDeviceInfo bdi;

                BluetoothClient _bluetooth = new BluetoothClient();
                BluetoothDeviceInfo[] devices = _bluetooth.DiscoverDevices(100);
                foreach (BluetoothDeviceInfo bdio in devices)
                {
                    // Update and Refresh reload the device's cached name and state before the name
                    // is tested.
                    bdio.Update();
                    bdio.Refresh();
                    String strDeviceName = bdio.DeviceName;
                    if (strDeviceName.Contains("Orphy "))
                    {
                        // Pairing uses a fixed PIN string. The device info is refreshed afterwards
                        // so Authenticated reflects the outcome of the request.
                        BluetoothSecurity.PairRequest(bdio.DeviceAddress, "PIN_PLACEHOLDER");
                        bdio.Update();
                        bdio.Refresh();
                        // Only authenticated devices are listed and connected; a matching device
                        // that fails pairing is skipped.
                        if (bdio.Authenticated)
                        {
                            strListe[Count++] = strDeviceName;
                            bdio.SetServiceState(BluetoothService.SerialPort, true);
                            if (!bdio.Connected)
                            {
                                _bluetooth.Connect(bdio.DeviceAddress, BluetoothService.SerialPort);
                            }
                            bdi = bdio;
                        }
                    }
                }
                // The client is closed once every device has been handled; an exception raised in
                // the loop skips this call.
                _bluetooth.Close();

            }
            catch (Exception e)
            {
                // The message is read into a local only; execution continues to the trimming below
                // with whatever was found.
                String strError;
                strError = e.Message;
            }

            // Both arrays are cut to the count found. For example, two devices give two-element
            // arrays in both the result and m_ListeBluetooth.
            Array.Resize(ref strListe, Count);
            Array.Resize(ref m_ListeBluetooth, Count);
            Array.Copy(strListe, m_ListeBluetooth, strListe.Length);


            return strListe;
        }

        /// <summary>
        /// Asks Windows to re-enumerate the device tree from its root so newly connected hardware
        /// is detected. It returns false as soon as either configuration manager call returns a
        /// non-zero code, and true when both succeed.
        /// </summary>
        public static bool ScanForHardwareChanges()
        {
            //PLUG&PLAY
            IntPtr devInst = new IntPtr();
            if ((IntPtr)CM_Locate_DevNode(ref devInst, IntPtr.Zero, CM_LOCATE_DEVNODE_NORMAL) != IntPtr.Zero)
            {
                return false;
            }
            if ((IntPtr)CM_Reenumerate_DevNode(devInst, 0) != IntPtr.Zero)
            {
                return false;
            }

            return (true);
        }

        /// <summary>
        /// Returns true only when Environment.OSVersion reports Windows NT version 6.0. Every other
        /// platform or version just writes a label to the console and returns false.
        /// </summary>
        public static bool IsVISTA()
        {
            switch (Environment.OSVersion.Platform)
            {
                case PlatformID.Win32NT:
                    if (Environment.OSVersion.Version.Major == 5)
                    {
                        if (Environment.OSVersion.Version.Minor == 1)
                            Console.WriteLine("Windows XP");
                        else if (Environment.OSVersion.Version.Minor == 0)
                            Console.WriteLine("Windows 2000");
                        else
                            Console.WriteLine("Windows ???");
                    }
                    if (Environment.OSVersion.Version.Major == 6)
                    {
                        if (Environment.OSVersion.Version.Minor == 0)
                        {
                            return true;
                        }
                        else if (Environment.OSVersion.Version.Minor == 1)
                            Console.WriteLine("Windows SEVEN");
                        else
                            Console.WriteLine("Windows NT ???");
                    }
                    break;
                case PlatformID.Win32Windows:
                    Console.WriteLine("Windows 98 ou Me");
                    break;
                case PlatformID.WinCE:
                    Console.WriteLine("Windows Mobile");
                    break;
                case PlatformID.Unix:
                    Console.WriteLine("Windows Unix");
                    break;
                default:
                    Console.WriteLine("Autre...");
                    break;
            }

            return false;
        }

        /// <summary>
        /// An 8-byte pointer means the process itself runs as 64-bit, which is independent of the
        /// bitness of the operating system.
        /// </summary>
        public static bool Is64bits()
        {
            if (IntPtr.Size == 8)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Registers four file extensions with this executable as their open command, with the
        /// clicked file passed as a quoted argument. The first three also get a DDE open command,
        /// while .MOPx gets an empty one. Any exception, such as refused registry access, is
        /// swallowed, and NotifyAssocChanged runs once after the four registrations.
        /// </summary>
        public static void ConfigRegRun()
        {
            try
            {


                // The shell replaces %1 with the clicked file's path; quoting both the executable
                // and %1 keeps paths containing spaces intact.
                EXTAssociation.FileAssociation(".SNx",
                                          "ALVAVIO",
                                          "Fichier de type SNx",
                                          "ALVAVIO.1",
                                          @"shell32.dll,21",
                                          0,
                                          "Ouvrir",
                                          "Ouvrir avec ALVAVIO.exe",
                                          "Ouvrir",
                                          "\"" + Application.ExecutablePath + "\" \"%1\"",
                                          "[open(\"%1\")]",
                                          "ALVAVIO",
                                          "System",
                                          "");

                EXTAssociation.FileAssociation(".LABx",
                                          "ALVAVIO",
                                          "Fichier de type LABx",
                                          "ALVAVIO.3",
                                          @"shell32.dll,21",
                                          0,
                                          "Ouvrir",
                                          "Ouvrir avec ALVAVIO.exe",
                                          "Ouvrir",
                                          "\"" + Application.ExecutablePath + "\" \"%1\"",
                                          "[open(\"%1\")]",
                                          "ALVAVIO",
                                          "System",
                                          "");

                EXTAssociation.FileAssociation(".CAPx",
                                          "ALVAVIO",
                                          "Fichier de type CAPx",
                                          "ALVAVIO.5",
                                          @"shell32.dll,21",
                                          0,
                                          "Ouvrir",
                                          "Ouvrir avec ALVAVIO.exe",
                                          "Ouvrir",
                                          "\"" + Application.ExecutablePath + "\" \"%1\"",
                                          "[open(\"%1\")]",
                                          "ALVAVIO",
                                          "System",
                                          "");

                EXTAssociation.FileAssociation(".MOPx",
                                          "ALVAVIO",
                                          "Fichier de type MOPx",
                                          "ALVAVIO.7",
                                          @"shell32.dll,21",
                                          0,
                                          "Ouvrir",
                                          "Ouvrir avec ALVAVIO.exe",
                                          "Ouvrir",
                                          "\"" + Application.ExecutablePath + "\" \"%1\"",
                                          "",
                                          "ALVAVIO",
                                          "System",
                                          "");

                EXTAssociation.NotifyAssocChanged();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-registers the same four extensions with identical arguments, except that the DDE
        /// command is empty for all of them. That string is the only difference from ConfigRegRun.
        /// </summary>
        public static void ConfigRegClose()
        {
            try
            {


                EXTAssociation.FileAssociation(".SNx",
                                        "ALVAVIO",
                                        "Fichier de type SNx",
                                        "ALVAVIO.1",
                                        @"shell32.dll,21",
                                        0,
                                        "Ouvrir",
                                        "Ouvrir avec ALVAVIO.exe",
                                        "Ouvrir",
                                        "\"" + Application.ExecutablePath + "\" \"%1\"",
                                        "",
                                        "ALVAVIO",
                                        "System",
                                        "");
                EXTAssociation.FileAssociation(".LABx",
                                          "ALVAVIO",
                                          "Fichier de type LABx",
                                          "ALVAVIO.3",
                                          @"shell32.dll,21",
                                          0,
                                          "Ouvrir",
                                          "Ouvrir avec ALVAVIO.exe",
                                          "Ouvrir",
                                          "\"" + Application.ExecutablePath + "\" \"%1\"",
                                          "",
                                          "ALVAVIO",
                                          "System",
                                          "");
                EXTAssociation.FileAssociation(".CAPx",
                                          "ALVAVIO",
                                          "Fichier de type CAPx",
                                          "ALVAVIO.5",
                                          @"shell32.dll,21",
                                          0,
                                          "Ouvrir",
                                          "Ouvrir avec ALVAVIO.exe",
                                          "Ouvrir",
                                          "\"" + Application.ExecutablePath + "\" \"%1\"",
                                          "",
                                          "ALVAVIO",
                                          "System",
                                          "");

                EXTAssociation.FileAssociation(".MOPx",
                                          "ALVAVIO",
                                          "Fichier de type MOPx",
                                          "ALVAVIO.7",
                                          @"shell32.dll,21",
                                          0,
                                          "Ouvrir",
                                          "Ouvrir avec ALVAVIO.exe",
                                          "Ouvrir",
                                          "\"" + Application.ExecutablePath + "\" \"%1\"",
                                          "",
                                          "ALVAVIO",
                                          "System",
                                          "");
                EXTAssociation.NotifyAssocChanged();
            }
            catch
            {
            }
        }



        /// <summary>
        /// Waits at least temps milliseconds by Environment.TickCount while calling
        /// Application.DoEvents, so the window keeps handling messages. Handlers run during the
        /// wait can re-enter application code, and exceptions they throw are discarded. For
        /// example, temps 500 starting at tick 10000 keeps looping until the tick reaches 10500.
        /// </summary>
        public static void WaitTime(int temps)
        {
            int timer1 = 0;
            int timer2 = System.Environment.TickCount;
            do
            {
                try
                {
                    Application.DoEvents();
                }
                catch { }
                timer1 = System.Environment.TickCount;
            } while ((timer2 + temps > timer1) | (timer1 < timer2));
        }

        public static void SwapVar(ref float a, ref float b)
        {
            float c = a;
            a = b;
            b = c;
        }

        /// <summary>
        /// Comparison for List.Sort ordering points by ascending Y; CalculFormuleFiche uses it to
        /// read the minimum and maximum of a result curve.
        /// </summary>
        public static int TriListCompareY(System.Drawing.PointF a, System.Drawing.PointF b)
        {
            //-1 si a<b
            if (a.Y < b.Y)
                return -1;
            else
                return +1;
        }

        /// <summary>
        /// Same ordering as TriListCompareY, applied to the X coordinate.
        /// </summary>
        public static int TriListCompareX(System.Drawing.PointF a, System.Drawing.PointF b)
        {
            //-1 si a<b
            if (a.X < b.X)
                return -1;
            else
                return +1;
        }

        /// <summary>
        /// Runs the scan below on the main curve list ClsVariables.Courbes.Signal.
        /// </summary>
        public static void CommonData(int nbdataActu, ref int maxData, ref int nbdata, ref double quantum, ref int NewNbData)
        {
            CommonData(nbdataActu, ref ClsVariables.Courbes.Signal, ref maxData, ref nbdata, ref quantum, ref NewNbData);
        }

        /// <summary>
        /// Scans every curve and raises maxData, nbdata and NewNbData to the largest NbData,
        /// NbMaxData and point count, and lowers quantum to the smallest positive TimeStep. Values
        /// only move in one direction, so callers seed them with 0 and a large quantum such as
        /// 100000000. An empty list returns the seeds unchanged. A non-negative nbdataActu finally
        /// overrides maxData: 500 gives maxData 500 whatever the curves hold.
        /// </summary>
        public static void CommonData(int nbdataActu, ref System.Collections.Generic.List<_AFFICHE_SIGNAL_N> Source, ref int maxData, ref int nbdata, ref double quantum, ref int NewNbData)
        {
            int i;

            for (i = 0; i < Source.Count; i++)
            {
                if (Source[i].NbData > maxData)
                    maxData = Source[i].NbData;
                if (Source[i].NbMaxData> nbdata)
                    nbdata = Source[i].NbMaxData;
                // Zero or negative time steps are ignored, so an unset curve cannot drive quantum
                // to 0.
                if (Source[i].TimeStep < quantum)
                {
                    if (Source[i].TimeStep > 0)
                    {
                        quantum = Source[i].TimeStep;
                    }
                }
                // The point count comes from m_InitTab. If reading it throws, for instance because
                // the list is null, m_ActuTab's count is used instead.
                try
                {
                    if (Source[i].m_InitTab.Count > NewNbData)
                        NewNbData = Source[i].m_InitTab.Count;
                }
                catch
                {
                    if (Source[i].m_ActuTab.Count > NewNbData)
                        NewNbData = Source[i].m_ActuTab.Count;
                }
            }
            if (nbdataActu >= 0)
                maxData = nbdataActu;
        }

        /// <summary>
        /// Signal de la voie de déclenchement (_VOIE_TRIG) : cherché par son nom court, puis par son
        /// nom complet ; -1 si aucun signal ne porte ce nom.
        /// </summary>
        public static int IndexVoieTRIG()
        {
            int iv;
            for (iv = 0; iv < ClsVariables.Courbes.Signal.Count; iv++)
            {
                // Only the signal names are uppercased, so _VOIE_TRIG must itself be in upper case
                // to match.
                if (ClsVariables.Courbes.Signal[iv].Info.NomSignal.ToUpper() == MDIGTI2.Default._VOIE_TRIG)
                {
                    return iv;
                }
            }
            for (iv = 0; iv < ClsVariables.Courbes.Signal.Count; iv++)
            {
                if (ClsVariables.Courbes.Signal[iv].Info.NomSignalComplet.ToUpper() == MDIGTI2.Default._VOIE_TRIG)
                {
                    return iv;
                }
            }
            return -1;
        }

        /// <summary>
        /// Aligns every curve on the trigger channel's threshold crossing. A coarse rise or fall
        /// between samples ten apart is found first, then the pair of samples straddling
        /// _SEUIL_TRIG in the chosen direction. Curves are shifted so the crossing sits at the
        /// pre-trigger offset: padded at the front if the offset is larger, cut at the front
        /// otherwise. Returns 0 when synchronisation is off, X1old when already aligned, -1 without
        /// trigger channel or crossing, otherwise the crossing index.
        /// </summary>
        public static int TraitementTRIG(int nbmax2, ref int X1old)
        {
            if (MDIGTI2.Default.GrpSynch.Enabled == false)
            {
                return 0;
            }

            if (gData.DETECT_CURSEUR_TRIG >= 0)// il y a une coupure , mais l'affichage n'a pas encore fait de scroll -> on ne fait plus de fronttotal
            {
                return X1old;
            }

            int coef = 0;
            int i;
            int ii;
            int frontdescendant = 0;
            int offsetPreTrig = -1;
            float seuil;
            bool sens_up;

            bool detecte_front = false;

            //on cherche la voie trig
            int iv = IndexVoieTRIG();
            if (nbmax2 < 0)
            {
                for (ii = 0; ii < ClsVariables.Courbes.Signal.Count; ii++)
                    if (ClsVariables.Courbes.Signal[ii].NbData > coef)
                        nbmax2 = ClsVariables.Courbes.Signal[ii].NbData;
            }



            if (iv < 0)
            {
                return -1;
            }


            // optTrigH selects a rising edge; otherwise a falling edge is searched.
            sens_up = (MDIGTI2.Default.optTrigH.Checked);
            seuil = MDIGTI2.Default._SEUIL_TRIG;


            _AFFICHE_SIGNAL_N source = ClsVariables.Courbes.Signal[iv];
            // A non-negative nbmax2 limits the search to that many samples; otherwise the trigger
            // curve's own NbData sets the length.
            i = nbmax2 >= 0 ? nbmax2 : source.NbData;

            //détection d'un front sans pre trigger
            for (ii = 0; ii < i - 10; ii++)
            {
                // The coarse test compares sample ii with sample ii + 10, so the change must span
                // ten samples before the exact crossing is searched. The loop stops ten short of
                // the end to keep ii + 10 in range. For a rising edge, Y[3] = 0.2 and Y[13] = 0.9
                // stops it at ii = 3.
                if (source.m_InitTab[ii].Y < source.m_InitTab[ii + 10].Y && sens_up)
                {
                    detecte_front = true;
                    break;
                }

                if (source.m_InitTab[ii].Y > source.m_InitTab[ii + 10].Y && !(sens_up))
                {
                    detecte_front = true;
                    break;
                }
            }
            //recherche du front
            frontdescendant = -1;
            if (detecte_front)
            {
                // The exact search starts just after the coarse position. Of the two samples
                // around the threshold, the one whose absolute value is nearer to it is kept. With
                // threshold 1.0, Y[ii-1] = 0.8 and Y[ii] = 1.1, diff is 0.2 and diff2 is 0.1, so
                // ii wins.
                for (ii = ii + 1; ii < i; ii++)
                {
                    float diff = seuil - Math.Abs(source.m_InitTab[ii - 1].Y);
                    float diff2 = seuil - Math.Abs(source.m_InitTab[ii].Y);
                    diff = Math.Abs(diff);
                    diff2 = Math.Abs(diff2);

                    if (sens_up)
                    {
                        if (source.m_InitTab[ii].Y >= seuil && source.m_InitTab[ii - 1].Y <= seuil)
                        {
                            if (diff > diff2)
                            {
                                frontdescendant = ii;
                            }
                            else
                            {
                                frontdescendant = ii - 1;
                            }
                            break;
                        }
                    }

                    // The falling edge mirrors the rising one: previous sample at or above the
                    // threshold, current one at or below it.
                    if (!(sens_up))
                    {
                        if (source.m_InitTab[ii].Y <= seuil && source.m_InitTab[ii - 1].Y >= seuil)
                        {
                            if (diff > diff2)
                            {
                                frontdescendant = ii;
                            }
                            else
                            {
                                frontdescendant = ii - 1;
                            }
                            break;
                        }
                    }
                }
            }

            offsetPreTrig = 100;
            if (frontdescendant >= 0 && gData.DETECT_CURSEUR_TRIG < 0) //trig non Auto , on a  trouvé un front
            {
                if (MDIGTI2.Default.chkPRETRIG.Checked == true)
                {
                    // Pre-trigger is a percentage of Orphys.SYS_NBDATA samples, so 20 % of 1000
                    // samples places the crossing at index 200.
                    offsetPreTrig = ((int)MDIGTI2.Default.sK_Preacq.Value) * Orphys.SYS_NBDATA / 100;
                    gData.DETECT_PRETRIG_ON = 1;
                }
                else
                {
                    offsetPreTrig = 0;
                    // Without pre-trigger the crossing must lie in the first tenth of curve 0's
                    // NbMaxData, or nothing is shifted and 0 is returned. With NbMaxData 1000, a
                    // crossing at index 100 passes and one at 101 does not.
                    source = ClsVariables.Courbes.Signal[0];
                    if (frontdescendant > (source.NbMaxData / 10))   // il y a bcp trop donnees
                        return 0;
                }

                // coef2 is the shift: positive pads the front, negative drops samples from the
                // front. Offset 200 with a crossing at 150 gives +50, and offset 0 with a crossing
                // at 80 gives -80. X1old receives it so the display follows the shift.
                int coef2 = offsetPreTrig - frontdescendant;
                X1old = coef2;  //pour que l'affichage se place au bon endroit

                if (coef2 > 0) //verif pre trig
                {
                    for (iv = 0; iv < ClsVariables.Courbes.Signal.Count; iv++)
                    {
                        source = ClsVariables.Courbes.Signal[iv];
                        i = source.NbDipsoData;
                        try
                        {
                            // Padding repeats the curve's first value so the added samples create
                            // no step. Every X is then rewritten as index × TimeStep, rounded to 8
                            // decimals. An exception, such as an empty curve, ends that curve's
                            // padding, but its counts are still written back.
                            float lastval = source.m_InitTab[0].Y;
                            for (ii = 0; ii < coef2; ii++)
                            {
                                source.m_InitTab.Insert(0, new System.Drawing.PointF(0, lastval));
                            }
                            source.NbDipsoData = i + coef2;
                            for (ii = 0; ii < source.NbDipsoData; ii++)
                            {
                                source.m_InitTab[ii] = new System.Drawing.PointF((float)System.Math.Round(ii * source.TimeStep, 8), (float)source.m_InitTab[ii].Y);
                            }
                        }
                        catch
                        {
                        }
                        source.NbData = source.NbDipsoData;
                        ClsVariables.Courbes.Signal[iv] = source;
                    }


                    // Marks the alignment as done so a later call returns X1old instead of
                    // shifting again.
                    gData.DETECT_CURSEUR_TRIG = offsetPreTrig;
                }
                else
                {
                    for (iv = 0; iv < ClsVariables.Courbes.Signal.Count; iv++)
                    {
                        source = ClsVariables.Courbes.Signal[iv];
                        // Saved curves keep their data unchanged; only live curves are cut.
                        if (source._SaveEnable == false) //pour les courbes sauvegardé , pas de modifs des données
                        {
                            i = source.NbData;



                            // The cut is clamped to the displayed length. For example, coef2 = -80
                            // on a curve with NbDipsoData 50 becomes -50, removing the whole
                            // displayed range.
                            if (Math.Abs(coef2) > i)
                            {
                                coef2 = -source.NbDipsoData;
                            }
                            else if (Math.Abs(coef2) > source.NbDipsoData)
                            {
                                coef2 = -source.NbDipsoData;
                            }

                            // After |coef2| samples are removed from the front, X restarts at 0.
                            // Removing 80 samples with TimeStep 0.001 turns old sample 80, the
                            // crossing, into the point at X = 0.
                            source.m_InitTab.RemoveRange(0, Math.Abs(coef2));
                            int iLen = source.NbDipsoData + coef2;
                            for (ii = 0; ii < iLen; ii++)
                            {
                                source.m_InitTab[ii] = new System.Drawing.PointF((float)(ii * source.TimeStep), (float)source.m_InitTab[ii].Y);
                            }
                            source.NbDipsoData = source.NbDipsoData + coef2;
                            source.NbData = source.NbDipsoData;
                            ClsVariables.Courbes.Signal[iv] = source;
                        }
                    }
                    // Marks the alignment as done, as in the padding branch.
                    gData.DETECT_CURSEUR_TRIG = offsetPreTrig;
                }
            }


            return frontdescendant;
        }

        /// <summary>
        /// Processing chain after an acquisition, in a fixed order. CalculeFronts writes m_BreakTab
        /// for rhythm curves, and TraitementFiche filters into m_BreakTab. CalculFormuleFiche then
        /// samples the m_BreakTab of its arguments, and a second TraitementFiche pass treats the
        /// formula results. Moving a step changes which data each stage sees. Exceptions from the
        /// formula pass and the second filter pass are swallowed.
        /// </summary>
        public static void TraitementDonnees(int nbmax2)
        {
            if (gData.TYPE_ACQUI != (int)eTypeAcqui.PAP)
            {
                CalculeFronts(nbmax2);
            }

           if( Orphys.IsOrphyLAB() && Orphys.m_Stimulation.enable)
            {
                RemplaceStimulation(nbmax2);
            }

            TraitementFiche(nbmax2, false);

            try
            {
                CalculFormuleFiche(nbmax2, ref ClsVariables.Courbes.Signal);
            }
            catch
            { }

            try
            {
                TraitementFiche(nbmax2, true);
            }
            catch
            { }

            gData.m_LOCK_REFRESH = true;

            for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                ClsVariables.Courbes.Signal[i].m_ActuTab.Clear();
                try
                {
                    // m_ActuTab is cleared and refilled from the processed m_BreakTab; if that
                    // copy throws, the raw m_InitTab is used instead.
                    ClsVariables.Courbes.Signal[i].m_ActuTab.AddRange(ClsVariables.Courbes.Signal[i].m_BreakTab);
                }
                catch
                {
                    ClsVariables.Courbes.Signal[i].m_ActuTab.AddRange(ClsVariables.Courbes.Signal[i].m_InitTab);
                }
            }

            gData.m_LOCK_REFRESH = false;
        }



        /// <summary>
        /// Manual-entry variant for ClsVariables.TabManuel, without fronts or filters. Formula
        /// curves are evaluated first, with failures ignored. Each curve's m_ActuTab is then
        /// cleared and refilled from m_InitTab, which is also appended to m_BreakTab. If that
        /// throws, m_BreakTab is copied into m_ActuTab and m_InitTab instead.
        /// </summary>
        public static void TraitementDonneesTabManuel(int nbmax2)
        {
            try
            {
                CalculFormuleFiche(nbmax2, ref ClsVariables.TabManuel.Signal);
            }
            catch
            { }

            for (int i = 0; i < ClsVariables.TabManuel.Signal.Count; i++)
            {
                ClsVariables.TabManuel.Signal[i].m_ActuTab.Clear();
                try
                {
                    ClsVariables.TabManuel.Signal[i].m_ActuTab.AddRange(ClsVariables.TabManuel.Signal[i].m_InitTab);
                    ClsVariables.TabManuel.Signal[i].m_BreakTab.AddRange(ClsVariables.TabManuel.Signal[i].m_InitTab);
                }
                catch
                {
                    ClsVariables.TabManuel.Signal[i].m_ActuTab.AddRange(ClsVariables.TabManuel.Signal[i].m_BreakTab);
                    ClsVariables.TabManuel.Signal[i].m_InitTab.AddRange(ClsVariables.TabManuel.Signal[i].m_BreakTab);
                }
            }
        }



        /// <summary>
        /// Replaces the samples of the stimulation curve, found by IsPresent(1080, 1), with a pulse
        /// train built from Orphys.m_Stimulation. The stimulation times N1, N2 and N3 are counts of
        /// 0.000512 s units, turned into sample indices by dividing by the curve's TimeStep.
        /// Nothing happens when that curve is absent.
        /// </summary>
        private static void RemplaceStimulation(int nbmax2)
        {
            int i;

            int maxData = 0;
            int nbMaxData = 0;
            int nbdata = 0;
            double quantum = 100000000;
            _AFFICHE_SIGNAL_N source;

            //on cherche la voie stiulation
            int iv;
            iv = ClsVariables.Courbes.IsPresent(1080, 1);
            if (iv >= 0)
            {
                float valD;
                float valM;
                // The two levels come from the curve's current multimeter value and 0, in an order
                // set by StimulationStart.
                if (StimulationStart == 1)
                {
                    valD = 0;
                    valM = ClsVariables.Courbes.Signal[iv].MultimetreActu;
                }
                else
                {
                    valD = ClsVariables.Courbes.Signal[iv].MultimetreActu;
                    valM = 0;
                }

                // Only the largest point count (nbdata) is used; the curve is regenerated with
                // that many points spaced by its own TimeStep, all first at level valD.
                CommonData(nbmax2, ref maxData, ref nbMaxData, ref quantum, ref nbdata);



                source = ClsVariables.Courbes.Signal[iv];
                source.m_InitTab.Clear();
                for (i = 0; i < nbdata; i++)
                {
                    source.m_InitTab.Add(new System.Drawing.PointF((float)(i * source.TimeStep), valD));
                }


                int STIMU_NB = Orphys.m_Stimulation.NB;
                // Conversion example: N1 = 1000 with TimeStep 0.001 gives 0.000512 × 1000 / 0.001
                // = 512 samples; the int cast drops any remaining fraction.
                int STIMU_N1 = (int)Math.Round(((0.000512f * Orphys.m_Stimulation.N1) / source.TimeStep), 2);
                int STIMU_N2 = (int)Math.Round(((0.000512f * Orphys.m_Stimulation.N2) / source.TimeStep), 2);
                int STIMU_N3 = (int)Math.Round(((0.000512f * Orphys.m_Stimulation.N3) / source.TimeStep), 2);

                for (i = 0; i < nbdata; i++)
                {
                    // Samples up to N1, and from NB × N3 + N1 onwards, take valM; in between, the
                    // nested loop writes valM at indices nn + N1 + n × N3 for pulse n when the
                    // derived nn lies in [N2, N3).
                    if (i <= STIMU_N1 || i >= (STIMU_NB * STIMU_N3) + STIMU_N1)
                    {
                        source.m_InitTab[i] = new System.Drawing.PointF((float)(i * source.TimeStep), valM);
                    }
                    else
                    {
                        for (int n = 0; n < STIMU_NB; n++)
                        {
                            int nn = (i - STIMU_N1) / (n + 1);
                            if (nn >= STIMU_N2 && nn < STIMU_N3)
                            {
                                // Writes past the end of the curve throw and are skipped.
                                try
                                {
                                    source.m_InitTab[nn + STIMU_N1 + (n * STIMU_N3)] = new System.Drawing.PointF((float)((nn + STIMU_N1 + (n * STIMU_N3)) * source.TimeStep), valM);
                                }
                                catch
                                { }
                            }
                        }
                    }
                }

                ClsVariables.Courbes.Signal[iv] = source;
            }
        }




        /// <summary>
        /// For each curve with Info.Rythme above 0, m_InitTab keeps the raw samples and m_BreakTab
        /// gets a derived curve. The first sample whose time X reaches timeOne (20 when Rythme is
        /// 60, otherwise 1) gives a window length. Earlier points are set to 0. Later points become
        /// three times the sum of the last fmoy raw Y values up to that index. If no sample reaches
        /// timeOne, the derived curve is all zeros.
        /// </summary>
        private static void CalculeFronts(int nbmax2)
        {
            int maxData = 0;
            int nbMaxData = 0;
            int nbdata = 0;
            double quantum = 100000000;
            int i;

            _AFFICHE_SIGNAL_N source;

            // In this argument order nbdata receives the largest point count of all curves and
            // nbMaxData the largest NbMaxData.
            CommonData(nbmax2, ref maxData, ref nbMaxData, ref quantum, ref nbdata);


            for (int iv = 0; iv < ClsVariables.Courbes.Signal.Count; iv++)
            {
                source = ClsVariables.Courbes.Signal[iv];
                if (ClsVariables.Courbes.Signal[iv].Info.Rythme > 0) //on fait un frontmontant
                {
                    List<PointF> Origin = new List<PointF>();
                    List<PointF> dest = new List<PointF>();
                    float timeOne = 0;
                    long fmoy = 1;
                    int change = 0;
                    float[] valeurs = new float[2];


                    Origin.AddRange(ClsVariables.Courbes.Signal[iv].m_InitTab);
                    source = ClsVariables.Courbes.Signal[iv];
                    if (ClsVariables.Courbes.Signal[iv].Info.Rythme == 60)
                        timeOne = 20;  //seuil de 20v
                    else
                        timeOne = 1;  //seuil de 1v
                    for (i = 0; i < nbdata; i++)
                    {
                        if (Origin[i].X >= timeOne)
                        {
                            break;
                        }
                    }
                    // Example: timeOne 1 with samples every 0.25 s reaches X = 1 at index 4, so
                    // fmoy = 4 and index 4 gets 3 × (Y4 + Y3 + Y2 + Y1).
                    if (i < nbdata)
                    {
                        fmoy = i;
                        change = i;

                        //remplace les donnees par 0
                        for (i = 0; i < change; i++)
                        {
                            dest.Add(new PointF(Origin[i].X, 0));
                        }
                        //somme de la resolution
                        for (i = change; i < nbdata; i++)
                        {
                            float dat = 0;
                            for (int ii = 0; ii < fmoy; ii++)
                            {
                                dat += Origin[change - ii].Y;
                            }
                            dest.Add(new PointF(Origin[i].X, dat * 3));
                            change++;
                        }

                    }
                    else
                    {
                        //on remplace tout par des 0
                        for (i = 0; i < nbdata; i++)
                        {
                            dest.Add(new PointF(Origin[i].X, 0));
                        }
                    }

                    // Every rhythm curve receives the common counts from CommonData rather than
                    // its own.
                    source.NbData = nbdata;
                    source.NbMaxData = nbMaxData;
                    ClsVariables.Courbes.Signal[iv] = source;

                    // m_InitTab can be cleared safely because Origin already holds a copy of the
                    // raw points, which are put back.
                    ClsVariables.Courbes.Signal[iv].m_InitTab.Clear();
                    ClsVariables.Courbes.Signal[iv].m_BreakTab.Clear();
                    ClsVariables.Courbes.Signal[iv].m_InitTab.AddRange(Origin);
                    ClsVariables.Courbes.Signal[iv].m_BreakTab.AddRange(dest);
                }
            }
        }


        /// <summary>
        /// Applies each curve's treatments in order: spectrum conversion, virtual gain and offset,
        /// 50 Hz reject, the 100 Hz slot, linear and adaptive filters, then optional levelling of
        /// the first points. Statistics are computed and the result goes into m_BreakTab. The input
        /// is m_InitTab for ordinary curves and m_BreakTab for rhythm curves, so the output of
        /// CalculeFronts is what gets filtered. Each filter reads a copy in dest and writes Origin.
        /// </summary>
        private static void TraitementFiche(int nbmax2, bool virtuel)
        {
            int i = 0;
            int maxData = 0;
            int nbdata = 0;
            double quantum = 100000000;

            //on cherche combien on doit afficher
            CommonData(nbmax2, ref maxData, ref nbdata, ref quantum, ref i);

            for (int iv = 0; iv < ClsVariables.Courbes.Signal.Count; iv++)
            {
                _AFFICHE_SIGNAL_N source = ClsVariables.Courbes.Signal[iv];

                double dat;
                _AFFICHE_SIGNAL_N source2 = ClsVariables.Courbes.Signal[iv];
                List<PointF> dest = new List<PointF>();
                List<PointF> Origin = new List<PointF>();

                if (source2.Info.Rythme == 0)
                {
                    Origin.AddRange(source2.m_InitTab);
                }
                else
                {
                    Origin.AddRange(source2.m_BreakTab);
                }



                // Every curve is processed over its own m_InitTab count, even when Origin came
                // from m_BreakTab.
                nbdata = source2.m_InitTab.Count;

                // In standard spectrum mode with the SPECTRO option, curve 0's calibre decides for
                // every curve: 0 converts to transmittance, any other value to absorbance.
                if (gData.TYPE_ACQUI == (int)eTypeAcqui.SP_STD && gData._Config_Logiciel.SPECTRO)
                {
                    dest.Clear();
                    dest.AddRange(Origin);
                    if (ClsVariables.Courbes.Signal[0].Info.Calibre == 0)
                        ClsVariables.m_Spectro.SpectreEnTransmittance(dest, out Origin, true);
                    else
                        ClsVariables.m_Spectro.SpectreEnAbsorbance(dest, out Origin, true);
                }

                // Virtual quantity: y' = y × fGain + fOffset, so gain 2 and offset -1 turn 0.5
                // into 0.
                if (source.Virtuel.GrandeurVirtuel == true )
                {
                    for (int X = 0; X < nbdata; X++)
                    {
                        dat = ((Origin[X].Y * source2.Virtuel.fGain) + source2.Virtuel.fOffset);

                        Origin[X] = new PointF(Origin[X].X, (float)dat);
                    }
                }

                if (source.Filtre.Filtre50Hz == true)
                {
                    dest.Clear();
                    dest.AddRange(Origin);
                    // Fixed 50 Hz reject filter with a second parameter of 5.
                    Filtres.FiltreREJECT_FIR(50, 5, nbdata, dest, ref Origin );
                }

                if (source.Filtre.Filtre100Hz == true)
                {
                    dest.Clear();
                    dest.AddRange(Origin);
                    // If a filter configuration can be read, its Type 1 to 4 selects
                    // FiltreBAS_FIR, FiltreHAUT_FIR, FiltreREJECT_FIR or FiltrePBANDE_FIR with the
                    // stored frequency and range. An unreadable configuration or another type
                    // falls back to a 100 Hz reject.
                    if (Fichiers.LireConfigFiltre() == false)
                    {
                        Filtres.FiltreREJECT_FIR(100, 5, nbdata, dest, ref Origin );
                    }
                    else
                    {
                        switch (Fichiers.Filtre.Type)
                        {
                            case 1:
                                Filtres.FiltreBAS_FIR(Fichiers.Filtre.Frequence, Fichiers.Filtre.Plage, nbdata, dest, ref Origin);
                                break;
                            case 2:
                                Filtres.FiltreHAUT_FIR(Fichiers.Filtre.Frequence, Fichiers.Filtre.Plage, nbdata, dest, ref Origin);
                                break;
                            case 3:
                                Filtres.FiltreREJECT_FIR(Fichiers.Filtre.Frequence, Fichiers.Filtre.Plage, nbdata, dest, ref Origin);
                                break;
                            case 4:
                                Filtres.FiltrePBANDE_FIR(Fichiers.Filtre.Frequence, Fichiers.Filtre.Plage, nbdata, dest, ref Origin);
                                break;
                            default:
                                Filtres.FiltreREJECT_FIR(100, 5, nbdata, dest, ref Origin);
                                break;
                        }
                    }
                }
                if (source.Filtre.FiltreLineaire == true)
                {
                    dest.Clear();
                    dest.AddRange(Origin);
                    // numLineaire is passed to Filtres.Lineaire as the curve's own setting.
                    Filtres.Lineaire(nbdata, source.Filtre.numLineaire, dest, ref Origin);
                }

                if (source.Filtre.FiltreAdaptatif == true)
                {
                    dest.Clear();
                    dest.AddRange(Origin);
                    Filtres.Adaptatif(nbdata, dest, ref Origin);
                }

               

                if (gData._Config_Logiciel._config_ADJUST > 0)
                {
                    // Both the count and the list length must exceed 40, so reading point 20 stays
                    // in range.
                    if (nbdata > 40 && Origin.Count > 40)
                    {
                        for (int x = 0; x < 20; x++)
                        {
                            Origin[x] = new PointF(Origin[x].X, Origin[20].Y);
                        }
                    }
                }

                try
                {
                    // Statistics are written straight into this copy's Statistiques fields. An
                    // exception leaves those fields as they were and the loop goes on.
                    FuncMaths.Traitement.CalculStat(nbdata, Origin, ref source.Statistiques.ValMin, ref source.Statistiques.ValMax, ref source.Statistiques.ValEfficace, ref source.Statistiques.ValMoyenne, ref source.Statistiques.ValOffset, ref source.Statistiques.ValFreq);
                }
                catch { }

                source.m_BreakTab.Clear();
                source.m_BreakTab.AddRange(Origin);
                // The copy is stored back so the new statistics are kept with the curve.
                ClsVariables.Courbes.Signal[iv] = source;
            }
        }


        /// <summary>
        /// Same calculation as CalculFormuleFiche, fixed to ClsVariables.Courbes.Signal and using
        /// OldloadParser, which has no {__TEMP} time argument.
        /// </summary>
        private static void OldCalculFormuleFiche(int nbmax2)
        {
            int i, ii;
            float dat = 0;
            string strFORMULE;
            int maxData = 0;
            int nbMaxData = 0;
            int nbdata = 0;
            double quantum = 100000000;
            float val = 0;

            _AFFICHE_SIGNAL_N source = new _AFFICHE_SIGNAL_N(); ;
            List<PointF> dest = new List<PointF>();
            List<PointF> dest2 = new List<PointF>();


            CommonData(nbmax2, ref maxData, ref nbMaxData, ref quantum, ref nbdata);


            for (i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                if (ClsVariables.Courbes.Signal[i].Numserie < 210 && ClsVariables.Courbes.Signal[i].Numserie >= 100)
                {
                    int iTot = 0;
                    float valeur = 0;
                    float tactu = 0;
                    string strRIEN = "";
                    float[] vActu = new float[2];
                    double[] valeurs = new double[(int)ClsVariables.Courbes.Signal[i].Parser.NbArg];

                    val = 0;
                    dest.Clear();
                    dest2.Clear();
                    source = ClsVariables.Courbes.Signal[i];
                    source.Math.CalibrePlus = 0.1f;
                    source.Math.CalibreMoins = -0.1f;
                    strFORMULE = ClsVariables.Courbes.Signal[i].Parser.Formule;
                    valeur = ClsVariables.Courbes.Signal[i].Parser.HIST_VAL;
                    float t_actu = 0;

                    for (ii = 0; ii < nbdata; ii++)
                    {
                        dat = OldloadParser(strFORMULE, i, ii, nbdata, quantum, strRIEN, out t_actu);
                        val += dat;
                        if (valeur == 0)
                        {
                            val = 0;
                            dest.Add(new PointF(t_actu, dat));
                            dest2.Add(new PointF(t_actu, dat));
                        }
                        else
                        {
                            if (nbmax2 == -1 && ii == nbdata)
                            {
                                dest.Add(new PointF(tactu + valeur, val));
                            }
                            else
                            {
                                if (ii == 0)
                                    dest.Add(new PointF(0, 0));

                                iTot = iTot + 1;
                                if ((ClsVariables.Courbes.Signal[0].m_InitTab[ii].X - tactu) >= valeur)
                                {
                                    dest.Add(new PointF(tactu + valeur, val / iTot));
                                    dest2.Add(new PointF(tactu + valeur, val / iTot));
                                    tactu = ClsVariables.Courbes.Signal[0].m_InitTab[ii].X;
                                    val = 0;
                                    iTot = 0;
                                }
                            }
                        }
                    }

                    ClsVariables.Courbes.Signal[i].m_InitTab.Clear();
                    ClsVariables.Courbes.Signal[i].m_BreakTab.Clear();
                    ClsVariables.Courbes.Signal[i].m_InitTab.AddRange(dest);
                    ClsVariables.Courbes.Signal[i].m_BreakTab.AddRange(dest2);

                    if (nbdata > 0)
                    {
                        List<PointF> dest3 = new List<PointF>();
                        dest3.AddRange(dest2);
                        dest3.Sort(TriListCompareY);
                        if (dest3.Count > 0)
                        {
                            source.Math.CalibreMoins = dest3[0].Y;
                            source.Math.CalibrePlus = dest3[dest3.Count - 1].Y;
                        }

                    }

                    if (source.Math.CalibreMoins < 0)
                    {

                        if (source.Math.CalibrePlus > Math.Abs(source.Math.CalibreMoins))
                        {
                            source.Math.CalibrePlus = (int)(source.Math.CalibrePlus + 1);
                            source.Math.CalibreMoins = -source.Math.CalibrePlus;
                        }
                        else
                        {
                            source.Math.CalibreMoins = (int)(source.Math.CalibreMoins - 1);
                            source.Math.CalibrePlus = -source.Math.CalibreMoins;
                        }
                    }
                    else
                    {
                        source.Math.CalibrePlus = (int)(source.Math.CalibrePlus + 1);
                        source.Math.CalibreMoins = (int)source.Math.CalibreMoins - 1;
                    }
                    if (source.Math.CalibreMoins < 0)
                        source.Math.TensionMIN = -10;
                    else
                        source.Math.TensionMIN = 0;



                    source.NbData = nbdata;
                    source.NbMaxData = nbMaxData;
                    ClsVariables.Courbes.Signal[i] = source;
                }


            }
        }

        /// <summary>
        /// Same argument vector as loadParser, without {__TEMP} handling: every slot before the
        /// last two holds a signal value.
        /// </summary>
        public static float OldloadParser(string strFormule, int AdrSignal, int i, int maxData, double quantum, string strHIST, out float t_actu)
        {
            float[] valeurs = new float[2];
            int ii;
            double[] dat = new double[(int)ClsVariables.Courbes.Signal[AdrSignal].Parser.NbArg];
            t_actu = 0;
            float val = 0;
            int adr = ClsVariables.Courbes.Signal[AdrSignal].Parser.TabArg[0];
            for (ii = 0; ii < ClsVariables.Courbes.Signal[AdrSignal].Parser.NbArg - 1; ii++)
            {
                int addr = ClsVariables.Courbes.Signal[AdrSignal].Parser.TabArg[ii];
                if (ClsVariables.Courbes.Signal[addr].m_BreakTab.Count > i)
                {
                    dat[ii] = ClsVariables.Courbes.Signal[addr].m_BreakTab[i].Y;
                }
            }
            try
            {
                if (i == 0)
                    val = ClsVariables.Courbes.Signal[adr].m_BreakTab[i + 1].X;
                else
                    val = ClsVariables.Courbes.Signal[adr].m_BreakTab[i].X - ClsVariables.Courbes.Signal[adr].m_BreakTab[i - 1].X;

                t_actu = ClsVariables.Courbes.Signal[adr].m_BreakTab[i].X;
            }
            catch
            {
                val = (float)ClsVariables.Courbes.Signal[AdrSignal].TimeStep;
            }

            dat[dat.Length - 2] = val;
            dat[dat.Length - 1] = (i == 0) ? 1 : 0;


            return (float)ClsVariables.Courbes.Signal[AdrSignal].Parser.FuncMath.eval(dat);

        }


        /// <summary>
        /// Evaluates each formula curve, one with a Numserie from 100 to 209, at every index up to
        /// the largest point count of the list. loadParser samples the formula's argument curves at
        /// each index. With HIST_VAL 0 every result becomes one point in both m_InitTab and
        /// m_BreakTab. Otherwise results are averaged over intervals of HIST_VAL on curve 0's time
        /// axis. A display range is then derived from the results.
        /// </summary>
        public static void CalculFormuleFiche(int nbmax2, ref List<_AFFICHE_SIGNAL_N> Source)
        {
            int i, ii;
            float dat = 0;
            string strFORMULE;
            int maxData = 0;
            int nbMaxData = 0;
            int nbdata = 0;
            double quantum = 100000000;
            float val = 0;

            _AFFICHE_SIGNAL_N source = new _AFFICHE_SIGNAL_N(); ;
            List<PointF> dest = new List<PointF>();
            List<PointF> dest2 = new List<PointF>();


            // In this argument order nbdata receives the largest point count (m_InitTab) of the
            // list, so every formula curve gets that many evaluations.
            CommonData(nbmax2, ref Source, ref maxData, ref nbMaxData, ref quantum, ref nbdata);


            for (i = 0; i < Source.Count; i++)
            {
                if (Source[i].Numserie < 210 && Source[i].Numserie >= 100)
                {
                    int iTot = 0;
                    float valeur = 0;
                    float tactu = 0;
                    string strRIEN = "";
                    float[] vActu = new float[2];
                    double[] valeurs = new double[(int)Source[i].Parser.NbArg];

                    val = 0;
                    dest.Clear();
                    dest2.Clear();
                    source = Source[i];
                    // The starting range of ±0.1 survives only when no result points were
                    // produced.
                    source.Math.CalibrePlus = 0.1f;
                    source.Math.CalibreMoins = -0.1f;
                    strFORMULE = Source[i].Parser.Formule;
                    valeur = Source[i].Parser.HIST_VAL;
                    float t_actu = 0;

                    for (ii = 0; ii < nbdata; ii++)
                    {
                        dat = loadParser(ref Source, strFORMULE, i, ii, nbdata, quantum, strRIEN, out t_actu);
                        val = val + dat;
                        // HIST_VAL 0 means no averaging: the running sum is reset each time and
                        // the raw result is stored at its time t_actu.
                        if (valeur == 0)
                        {
                            val = 0;
                            dest.Add(new PointF(t_actu, dat));
                            dest2.Add(new PointF(t_actu, dat));
                        }
                        else
                        {
                            if (nbmax2 == -1 && ii == nbdata)
                            {
                                dest.Add(new PointF(tactu + valeur, val));
                            }
                            else
                            {
                                // Only m_InitTab gets the starting (0, 0) point; m_BreakTab holds
                                // the averages alone.
                                if (ii == 0)
                                    dest.Add(new PointF(0, 0));

                                iTot = iTot + 1;
                                // Take curve 0 times 0, 0.5, 1.0, 1.5, 2.0 and HIST_VAL 1. At 1.0
                                // the interval closes with the mean of three results, placed at X
                                // = 1, and tactu becomes 1.0. At 2.0 the mean of the next two is
                                // placed at X = 2.
                                if ((Source[0].m_InitTab[ii].X - tactu) >= valeur)
                                {
                                    dest.Add(new PointF(tactu + valeur, val / iTot));
                                    dest2.Add(new PointF(tactu + valeur, val / iTot));
                                    tactu = Source[0].m_InitTab[ii].X;
                                    val = 0;
                                    iTot = 0;
                                }
                            }
                        }
                    }

                    // The lists are cleared and refilled in place, so the stored element and this
                    // copy keep sharing the same list objects.
                    Source[i].m_InitTab.Clear();
                    Source[i].m_BreakTab.Clear();
                    Source[i].m_InitTab.AddRange(dest);
                    Source[i].m_BreakTab.AddRange(dest2);

                    // The range is taken from the sorted m_BreakTab results: the smallest Y
                    // becomes the lower bound and the largest the upper bound.
                    if (nbdata > 0)
                    {
                        List<PointF> dest3 = new List<PointF>();
                        dest3.AddRange(dest2);
                        dest3.Sort(TriListCompareY);
                        if (dest3.Count > 0)
                        {
                            source.Math.CalibreMoins = dest3[0].Y;
                            source.Math.CalibrePlus = dest3[dest3.Count - 1].Y;
                        }

                    }

                    // The range is rounded outward to whole numbers. If the minimum is negative,
                    // it becomes symmetric using the larger magnitude, so -2.3..4.6 gives ±5.
                    // Otherwise it becomes int(min) - 1 to int(max + 1), so 0.2..3.7 gives -1..4.
                    if (source.Math.CalibreMoins < 0)
                    {

                        if (source.Math.CalibrePlus > Math.Abs(source.Math.CalibreMoins))
                        {
                            source.Math.CalibrePlus = (int)(source.Math.CalibrePlus + 1);
                            source.Math.CalibreMoins = -source.Math.CalibrePlus;
                        }
                        else
                        {
                            source.Math.CalibreMoins = (int)(source.Math.CalibreMoins - 1);
                            source.Math.CalibrePlus = -source.Math.CalibreMoins;
                        }
                    }
                    else
                    {
                        source.Math.CalibrePlus = (int)(source.Math.CalibrePlus + 1);
                        source.Math.CalibreMoins = (int)source.Math.CalibreMoins - 1;
                    }
                    // TensionMIN becomes -10 when the rounded lower bound is negative, and 0
                    // otherwise.
                    if (source.Math.CalibreMoins < 0)
                        source.Math.TensionMIN = -10;
                    else
                        source.Math.TensionMIN = 0;



                    // NbData is the number of evaluations (the largest point count), not the
                    // number of averaged points.
                    source.NbData = nbdata;
                    source.NbMaxData = nbMaxData;
                    Source[i] = source;
                }
            }
        }

        /// <summary>
        /// Builds the argument vector for one evaluation of formula curve AdrSignal at index i.
        /// Parser.TabArg lists the curves feeding the formula, and TabArg[0] also gives the time
        /// axis. Of the NbArg slots, the second-to-last receives the time step at i and the last a
        /// flag that is 1 only for i == 0; the earlier slots hold argument values. Parser.FuncMath
        /// evaluates the vector.
        /// </summary>
        public static float loadParser(ref List<_AFFICHE_SIGNAL_N> Source, string strFormule, int AdrSignal, int i, int maxData, double quantum, string strHIST, out float t_actu)
        {
            float[] valeurs = new float[2];
            int ii;
            int offset=0;
            double[] dat = new double[(int)Source [AdrSignal].Parser.NbArg];
            t_actu = 0;
            float val = 0;
            int adr = Source[AdrSignal].Parser.TabArg[0];

            // The formula is uppercased before the test, so the {__TEMP} marker matches in any
            // letter case.
            if (strFormule.ToUpper().Contains("{__TEMP}"))
            {
                dat[0] = Source[adr].m_BreakTab[i ].X;
                offset = 1;
            }

            // var1 holds the time when the formula names {__TEMP}; the signals follow it.
            for (ii = offset; ii < Source[AdrSignal].Parser.NbArg - 1; ii++)
            {
                int addr = Source[AdrSignal].Parser.TabArg[ii];
                // An argument curve shorter than i + 1 points leaves its slot at 0 rather than
                // failing.
                if (Source[addr].m_BreakTab.Count > i)
                {
                    dat[ii] = Source[addr].m_BreakTab[i].Y;
                }
            }
            try
            {
                // Time step at i: the X of point 1 for the first index, otherwise the gap to the
                // previous point. X = 0, 0.01, 0.02 gives 0.01 everywhere. If the reference curve
                // is too short, the formula curve's TimeStep is used and t_actu stays 0.
                if (i == 0)
                    val = Source[adr].m_BreakTab[i + 1].X;
                else
                    val = Source[adr].m_BreakTab[i].X - Source[adr].m_BreakTab[i - 1].X;

                t_actu = Source[adr].m_BreakTab[i].X;
            }
            catch
            {
                val = (float)Source[AdrSignal].TimeStep;
            }

            dat[dat.Length - 2] = val;
            dat[dat.Length - 1] = (i == 0) ? 1 : 0;


            return (float)Source[AdrSignal].Parser.FuncMath.eval(dat);
        }



        /// <summary>
        /// Evaluates a formula curve from the current multimeter values of its argument curves,
        /// each rounded to 10 decimals, instead of from stored points. The last slot is 0. An empty
        /// or null formula returns 0 before any argument is read.
        /// </summary>
        public static float loadParserMultimetre(string strFormule, int AdrSignal, string strHIST)
        {
            float[] valeurs = new float[2];
            int ii;
            double[] dat = new double[(int)ClsVariables.Courbes.Signal[AdrSignal].Parser.NbArg];
            if (string.IsNullOrEmpty(strFormule) == true)
                return 0;
            int adr = ClsVariables.Courbes.Signal[AdrSignal].Parser.TabArg[0];
            for (ii = 0; ii < ClsVariables.Courbes.Signal[AdrSignal].Parser.NbArg - 1; ii++)
            {
                int addr = ClsVariables.Courbes.Signal[AdrSignal].Parser.TabArg[ii];
                dat[ii] = Math.Round(ClsVariables.Courbes.Signal[addr].MultimetreActu, 10);
            }


            dat[dat.Length - 1] = 0;
            return (float)ClsVariables.Courbes.Signal[AdrSignal].Parser.FuncMath.eval(dat);
        }


        public static void FuncEquilibreTableaux(ref List<PointF> origin, ref List<PointF> dest, double qt, bool Ajuste)
        {
        }

        /// <summary>
        /// Display bounds of the curve at index: the first range for calibre 0, the second for any
        /// other calibre. Virtual curves then have the bounds mapped through fGain and fOffset. A
        /// negative gain makes Min end up above Max.
        /// </summary>
        public static void CalculCalibreMaxMin(int index, ref float Min, ref float Max)
        {



            if (ClsVariables.Courbes.Signal[index].Info.Calibre == 0)
            {
                Max = ClsVariables.Courbes.Signal[index].Math.CalibrePlus;
                Min = ClsVariables.Courbes.Signal[index].Math.CalibreMoins;
            }
            else
            {
                Max = ClsVariables.Courbes.Signal[index].Math.CalibrePlus2;
                Min = ClsVariables.Courbes.Signal[index].Math.CalibreMoins2;
            }

            if (ClsVariables.Courbes.Signal[index].Virtuel.GrandeurVirtuel == true)
            {
                Max = (Max * ClsVariables.Courbes.Signal[index].Virtuel.fGain) + ClsVariables.Courbes.Signal[index].Virtuel.fOffset;
                Min = (Min * ClsVariables.Courbes.Signal[index].Virtuel.fGain) + ClsVariables.Courbes.Signal[index].Virtuel.fOffset;
            }

        }

        /// <summary>
        /// Overload taking the curve itself; it returns the raw calibre range without the virtual
        /// transform.
        /// </summary>
        public static void CalculCalibreMaxMin(_AFFICHE_SIGNAL_N source,ref float Min, ref float Max)
        {

            if ( source.Info.Calibre == 0)
            {
                Max = source.Math.CalibrePlus;
                Min = source.Math.CalibreMoins;
            }
            else
            {
                Max = source.Math.CalibrePlus2;
                Min = source.Math.CalibreMoins2;
            }
        }

        /// <summary>
        /// Converts a raw converter code into a value for one curve. The code is rescaled for two
        /// interface types and read as signed or unsigned depending on PleineEchelle. It is then
        /// scaled by the voltage span over the resolution and given the adjustment gain and offset.
        /// Multimeter mode adds the virtual transform and Reel false adds calibration. The result
        /// is rounded to 5 decimals, clamped to the calibre range and held at or above
        /// LIMITE_BASSE.
        /// </summary>
        public static float TensionCalcul2(int data, _AFFICHE_SIGNAL_N source, bool Reel, bool  multimetre)
        {
            float ret;
            float dat = (float)data;
	    //temperature du naonos est sur 14 bits
	        if (Orphys.IsECAPTOO() || Orphys.IsMORPHY())
                dat /= 64;


            float valCalibreMoins;
            float valCalibrePlus;
            float valTensionMax;
            float valTensionMin;


            int res;
            // The second range is used only for a double-calibre curve with calibre 1 selected.
            if (source.Math.DblCalibre && source.Info.Calibre == 1 )
            {
                valCalibreMoins = source.Math.CalibreMoins2;
                valCalibrePlus = source.Math.CalibrePlus2;
                valTensionMax = source.Math.TensionMAX2;
                valTensionMin = source.Math.TensionMIN2;
            }
            else
            {
                valCalibreMoins = source.Math.CalibreMoins;
                valCalibrePlus = source.Math.CalibrePlus;
                valTensionMax = source.Math.TensionMAX;
                valTensionMin = source.Math.TensionMIN;
            }


            // With PleineEchelle 0, codes above half the resolution are read as negative: RESOL
            // 4096 and code 4000 give -96. The divisor is then RESOL / 2 when the first range's
            // TensionMIN is zero or more, and RESOL otherwise.
            if (source.Info.PleineEchelle == 0)
            {
                if (dat > source.Math.RESOL / 2)
                    dat = dat - source.Math.RESOL;
                if (source.Math.TensionMIN >= 0)
                    res = source.Math.RESOL / 2;
                else
                    res = source.Math.RESOL;
            }
            else
                res = source.Math.RESOL;

            // Span -10..10 with RESOL 4096 and PleineEchelle 0 turns code 1024 into 1024 × 20 /
            // 4096 = 5. With PleineEchelle 1 the code is unsigned and the minimum is added, so
            // code 2048 on 0..5 gives 2.5.
            dat *= ((valTensionMax - valTensionMin) / res);
            if (source.Info.PleineEchelle == 1)
                dat += valTensionMin;

            //resultat prend en compte le redressement
            dat = (float)(dat * source.Math.AdjustGain + source.Math.AdjustOffset);
            if (multimetre == true)
            {
                // The virtual transform is applied to the value and both clamp limits together, so
                // clamping stays in the same units.
                if (source.Virtuel.GrandeurVirtuel == true)
                {
                    dat = (float)((dat * source.Virtuel.fGain) + source.Virtuel.fOffset);
                    valCalibreMoins = (float)((valCalibreMoins * source.Virtuel.fGain) + source.Virtuel.fOffset);
                    valCalibrePlus = (float)((valCalibrePlus * source.Virtuel.fGain) + source.Virtuel.fOffset);
                }
            }
            // Calibration is skipped when Reel is true. When applied, it comes after the virtual
            // transform and leaves the clamp limits unchanged.
            if(Reel==false)
                dat = (float)(dat * source.Calibrage.fGain + source.Calibrage.fOffset);

            ret = (float)Math.Round(dat, 5);

            if (ret < valCalibreMoins) ret = valCalibreMoins;
            if (ret > valCalibrePlus) ret = valCalibrePlus;


            // A floor of LIMITE_BASSE is enforced unless the field holds exactly the value tested
            // here.
            if (source.Math.LIMITE_BASSE != 1.2345679E+08f)
            {
                if (ret < source.Math.LIMITE_BASSE)
                {
                    ret = source.Math.LIMITE_BASSE;
                }
            }
            return ret;
        }

        /// <summary>
        /// Converts an encoder count centred on 30000 into a value. The count minus 30000 is taken
        /// (reversed for Numserie 235), less one when Chute is set. It is multiplied by TailleChute
        /// / 1000 when TailleChute is positive, or by 0.0018 otherwise, and reduced by 0.12 when
        /// Chute is false. Count 30500 with neither option gives 500 × 0.0018 - 0.12 = 0.78.
        /// </summary>
        public static float TensionCalculCodeur(int data, _AFFICHE_SIGNAL_N source, bool Rapide)
        {
            float ret;
            ret = data;
            if (source.Numserie == 235)
                ret = 30000.0f - ret;
            else
                ret = ret - 30000.0f;


            if (source.Info.Chute == true)
            {
                ret--;
            }

            if (source.Info.TailleChute > 0)
            {
                ret *= source.Info.TailleChute;
                ret /= 1000;
            }
            else
                ret *= 0.0018f;

            if (source.Info.Chute == false)
            {
                ret -= 0.12f; // que le chariot
            }


            return ret;
        }

        /// <summary>
        /// Divides the number in strV1 by the time text converted to seconds and returns the
        /// formatted reciprocal. On a GTI2 interface a rate above 10^7 is brought down to 10^7, and
        /// strV1 is rewritten with the same factor. strV1 "50" with Temps "1 s" gives a rate of 50
        /// and MiseEnFormeTemps(0.02), "20 ms".
        /// </summary>
        public static string CalculFrequence(ref string strV1, string Temps, short TypeChg)
        {
            float coff, timeM;
            float temps = CalculTempsEnSeconde(Temps);
            float.TryParse(strV1, out timeM);
            float valeur = timeM / temps;

            if ((Orphys.IsGTI2()) && valeur > 10000000)
            {
                coff = (valeur) / 10000000;
                strV1 = (float.Parse(strV1) / coff).ToString();
                valeur /= coff;
            }

            return MiseEnFormeTemps(1 / valeur, false);
        }

        /// <summary>
        /// Replaces the list-box entry at numfiche with a prefix chosen from Numserie and the
        /// interface type, followed by the signal's full name. The entry's images, font and colours
        /// are read first and reused. It is removed and reinserted at the same index.
        /// </summary>
        public static void EditeFiche(ClBD._AFFICHE_SIGNAL_N dest, byte numfiche)
        {
            System.Drawing.Font font;
            System.Drawing.Color couleur;
            System.Drawing.Color couleur2;
            int[] imgIndex = new int[5];
            string strNomSignal = "";


            // Numserie 254 gets the PP prefix and anything from 5000 the SV prefix; the interface
            // tables below are consulted only under 5000.
            if (dest.Numserie == 254) strNomSignal = "PP : ";
            if (dest.Numserie >= 5000) strNomSignal = "SV : ";
            else if (Orphys.IsGTI2())
            {
                switch (dest.Numserie)
                {
                    case 228: strNomSignal = "EA0 : "; break;
                    case 229: strNomSignal = "EA1 : "; break;
                    case 230: strNomSignal = "EA2 : "; break;
                    case 231: strNomSignal = "EA3 : "; break;
                    case 232:
                    case 236: strNomSignal = "G : "; break;
                    case 233:
                    case 237: strNomSignal = "H : "; break;
                    case 234:
                    case 238: strNomSignal = "I : "; break;
                    case 235:
                    case 239: strNomSignal = "J : "; break;
                    case 240: strNomSignal = "YD0 : "; break;
                    case 241: strNomSignal = "YD1 : "; break;
                    case 242: strNomSignal = "YD2 : "; break;
                    case 243: strNomSignal = "YD3 : "; break;
                    case 244: strNomSignal = "Y0 : "; break;
                    case 245: strNomSignal = "Y1 : "; break;
                    case 246: strNomSignal = "Y2 : "; break;
                    case 247: strNomSignal = "Y3 : "; break;
                }
            }
            else if (Orphys.IsOrphyLAB() || Orphys.IsMORPHY())
            {
                switch (dest.Numserie)
                {
                    case 232:
                    case 236:
                    case 248: strNomSignal = "C1 : "; break;
                    case 233:
                    case 237:
                    case 249: strNomSignal = "C2 : "; break;
                    case 234:
                    case 238:
                    case 250: strNomSignal = "C3 : "; break;
                    case 235:
                    case 239:
                    case 251: strNomSignal = "C4 : "; break;
                    case 240: strNomSignal = "U1 : "; break;
                    case 241: strNomSignal = "U2 : "; break;
                    case 242: strNomSignal = "U3 : "; break;
                    case 243: strNomSignal = "U4 : "; break;
                    case 244: strNomSignal = "I1 : "; break;
                    case 245: strNomSignal = "I2 : "; break;
                    case 246: strNomSignal = "I3 : "; break;
                    case 247: strNomSignal = "I4 : "; break;
                }
            }
            else
            {
                switch (dest.Numserie)
                {
                    case 210:
                    case 222:
                    case 234: strNomSignal = "C1 : "; break;
                    case 211:
                    case 223:
                    case 235: strNomSignal = "C2 : "; break;
                    case 212:
                    case 224:
                    case 236: strNomSignal = "C3 : "; break;
                    case 213:
                    case 225:
                    case 237: strNomSignal = "C4 : "; break;
                    case 214:
                    case 226:
                    case 238: strNomSignal = "C5 : "; break;
                    case 215:
                    case 227:
                    case 239: strNomSignal = "C6 : "; break;
                    case 216:
                    case 228:
                    case 240: strNomSignal = "C7 : "; break;
                    case 217:
                    case 229:
                    case 241: strNomSignal = "C8 : "; break;
                    case 218:
                    case 230:
                    case 242: strNomSignal = "C9 : "; break;
                    case 219:
                    case 231:
                    case 243: strNomSignal = "C10 : "; break;
                    case 220:
                    case 232:
                    case 244: strNomSignal = "C11 : "; break;
                    case 221:
                    case 233: 
                    case 245: strNomSignal = "C12 : "; break;
                }
            }
            strNomSignal += dest.Info.NomSignalComplet;


            imgIndex[0] = MDIGTI2.Default.ListBoxPlus1.GetImageIndice(numfiche);
            imgIndex[1] = MDIGTI2.Default.ListBoxPlus1.GetImageIndice1(numfiche);
            imgIndex[2] = MDIGTI2.Default.ListBoxPlus1.GetImageIndice2(numfiche);
            imgIndex[3] = MDIGTI2.Default.ListBoxPlus1.GetImageIndice3(numfiche);

            couleur = MDIGTI2.Default.ListBoxPlus1.GetColor(numfiche);
            couleur2 = MDIGTI2.Default.ListBoxPlus1.GetColorSignal(numfiche);
            font = MDIGTI2.Default.ListBoxPlus1.GetFont(numfiche);

            MDIGTI2.Default.ListBoxPlus1.ItemRemoveAt(numfiche);
            MDIGTI2.Default.ListBoxPlus1.ItemInsertAt(numfiche, strNomSignal, imgIndex[0], font, couleur, imgIndex[1], imgIndex[2], imgIndex[3], couleur2);



        }



        /// <summary>
        /// Rebuilds every list-box entry with an 8-point regular font of the same family. Status
        /// images come from the curve's filters: a 50 or 100 Hz filter sets image slot 2 to 3,
        /// adaptive sets slot 1 to 6, linear sets slot 3 to 4. Slot 0 keeps its current image when
        /// xx0 is -1, and the other slots start from xx1 to xx3. Any exception stops the rebuild
        /// without a message.
        /// </summary>
        public static void ChangeFontFiche(int xx0, int xx1, int xx2, int xx3)
        {
            try
            {
                if (ClsVariables.Courbes.Signal.Count >= 0)
                {
                    for (byte num = 0; num < ClsVariables.Courbes.Signal.Count; num++)
                    {
                        System.Drawing.Color couleur;
                        System.Drawing.Color couleur2;
                        string strNomSignal;

                        int imgIndex0 = xx0;
                        int imgIndex1 = xx1;
                        int imgIndex2 = xx2;
                        int imgIndex3 = xx3;
                        if (imgIndex0 == -1) imgIndex0 = MDIGTI2.Default.ListBoxPlus1.GetImageIndice(num);
                        couleur = MDIGTI2.Default.ListBoxPlus1.GetColor(num);
                        couleur2 = MDIGTI2.Default.ListBoxPlus1.GetColorSignal(num);
                        strNomSignal = MDIGTI2.Default.ListBoxPlus1.Items[(int)num].ToString();

                        string strFont = MDIGTI2.Default.ListBoxPlus1.GetFont(num).Name;
                        if (ClsVariables.Courbes.Signal[num].Filtre.Filtre50Hz == true)
                        {
                            imgIndex2 = 3;
                        }
                        if (ClsVariables.Courbes.Signal[num].Filtre.Filtre100Hz == true)
                        {
                            imgIndex2 = 3;
                        }
                        if (ClsVariables.Courbes.Signal[num].Filtre.FiltreAdaptatif == true)
                        {
                            imgIndex1 = 6;
                        }
                        if (ClsVariables.Courbes.Signal[num].Filtre.FiltreLineaire == true)
                        {
                            imgIndex3 = 4;
                        }

                        Font font = new Font(strFont, 8, FontStyle.Regular);

                        MDIGTI2.Default.ListBoxPlus1.ItemRemoveAt(num);
                        MDIGTI2.Default.ListBoxPlus1.ItemInsertAt(num, strNomSignal, imgIndex0, font, couleur, imgIndex1, imgIndex2, imgIndex3, couleur2);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Finds a sensor in CapteurDB15 by display name. "Temp (°C)" is cut before the space
        /// preceding the parenthesis, giving "Temp". Without a parenthesis Substring throws, and
        /// the first four characters are dropped instead. Returns the first index whose Nom matches
        /// exactly, or -1.
        /// </summary>
        public static short ChercheIndexCapteur(string NomCapteur)
        {
            int i = 0;

            try
            {
                NomCapteur = NomCapteur.Substring(0, NomCapteur.IndexOf("(") - 1);
            }
            catch
            {
                NomCapteur = NomCapteur.ToString();
                NomCapteur = NomCapteur.Remove(0, 4);   //entre là quand il reconnait le capteur
            }
            for (i = 0; i <= ClsVariables.Courbes.CapteurDB15.Length - 1; i++)
            {
                if (ClsVariables.Courbes.CapteurDB15[i].Nom == NomCapteur)
                    return ((short)i);

            }

            return (-1);
        }

        /// <summary>
        /// Finds the first sensor whose recognition code and range both match, or -1.
        /// </summary>
        public static short ChercheIndexCapteur(short RECO, byte Gamme)
        {
            for (int i = 0; i <= ClsVariables.Courbes.CapteurDB15.Length - 1; i++)
            {
                if (ClsVariables.Courbes.CapteurDB15[i].RECO == RECO && ClsVariables.Courbes.CapteurDB15[i].GAMME == Gamme)
                    return ((short)i);

            }

            return (-1);
        }

        /// <summary>
        /// Formats a curve value with its unit. The unit comes from the virtual setting, the first
        /// range or the second range. Some milli-units are converted to the base unit, then an SI
        /// prefix is added except for %, µS and zero. The number is rounded to _config_decimal
        /// places. With 4 decimals, 0.0042 V gives "4.2000 mV", using the current culture's decimal
        /// separator.
        /// </summary>
        public static string MiseEnForme(float val, _AFFICHE_SIGNAL_N source)
        {
            string strVal2 = "";
            string strUnit;
            if (source.Virtuel.GrandeurVirtuel == true)
                strUnit = source.Virtuel.strUnite;
            else if (source.Info.Calibre == 0)
                strUnit = source.Info.Unite;
            else
                strUnit = source.Info.Unite2;


            if (strUnit == null)
                strUnit = "";
            // Converting milli-units first lets the prefix step choose from the base unit: 2500 mV
            // becomes 2.5 V. hPa switches to bar only from 1000 upward, so 1013 hPa becomes 1.013
            // bar.
            if (strUnit.ToUpper() == "MG/L")
            {
                strUnit = "g/L";
                val = val / 1000;
            }
            if (strUnit.ToUpper() == "KLux")
            {
                strUnit = "Lux";
                val = val / 1000;
            }
            if (strUnit.ToUpper() == "km/h")
            {
                strUnit = "m/h";
                val = val / 1000;
            }
            if (strUnit.ToUpper() == "MV")
            {
                strUnit = "V";
                val = val / 1000;
            }
            if (strUnit.ToUpper() == "HPA")
            {
                if (val >= 1000)
                {
                    strUnit = "bar";
                    val = val / 1000;
                }
            }




            // The first matching branch wins: below 1e-6 nano, below 1e-3 micro, below 1 milli,
            // above 1e9 giga, above 1e6 mega, above 1e3 kilo. For example, 0.5 becomes 500 with
            // prefix m.
            if (strUnit != "%" && strUnit != "µS" && val != 0)
            {
                if (Math.Abs(val) < 0.000001)
                {
                    val *= 1000000000;
                    strUnit = "n" + strUnit;
                }

                else if (Math.Abs(val) < 0.001)
                {
                    val *= 1000000;
                    strUnit = "µ" + strUnit;
                }


                else if (Math.Abs(val) < 1)
                {
                    val *= 1000;
                    strUnit = "m" + strUnit;
                }
                else if (Math.Abs(val) > 1000000000)
                {
                    val = val / 1000000000;
                    strUnit = "G" + strUnit;
                }
                else if (Math.Abs(val) > 1000000)
                {
                    val = val / 1000000;
                    strUnit = "M" + strUnit;
                }
                else if (Math.Abs(val) > 1000)
                {
                    val = val / 1000;
                    strUnit = "k" + strUnit;
                }
            }


            val = (float)Math.Round(val, (int)gData._Config_Logiciel._config_decimal);
            switch (gData._Config_Logiciel._config_decimal)
            {
                case 0:
                    strVal2 = val.ToString("0.");
                    break;
                case 1:
                    strVal2 = val.ToString("0.0");
                    break;
                case 2:
                    strVal2 = val.ToString("0.00");
                    break;
                case 3:
                    strVal2 = val.ToString("0.000");
                    break;
                case 4:
                    strVal2 = val.ToString("0.0000");
                    break;
            }


            return (strVal2 + ' ' + strUnit);
        }


        /// <summary>
        /// With text false the unit is kept as given. Magnitudes of 1000 or more, or below 0.001
        /// (zero excepted), use scientific notation with up to two decimals, so 12345 gives
        /// "1.23E+4"; other values get three decimals. With text true an SI prefix is added, with
        /// nano, micro and milli below 1e-9, 1e-6 and 1e-3, and the value is rounded to
        /// _config_decimal places.
        /// </summary>
        public static string MiseEnForme(float val, string strUnit, bool text)
        {
            string strVal2 = "";


            if (text == false)
            {
                if (Math.Abs(val) >= 1000 || Math.Abs(val) < 0.001)
                {
                    if (val != 0)
                    {
                        strVal2 = val.ToString("0.##E+0");
                    }
                    else
                        strVal2 = strVal2 = val.ToString("0.000");
                }
                else
                    strVal2 = strVal2 = val.ToString("0.000");
            }
            else
            {
                if (val != 0)
                {
                    // These thresholds are three decades lower than in the other overload: 0.0005
                    // becomes 0.5 with prefix m here.
                    if (Math.Abs(val) < 0.000000001)
                    {
                        val *= 1000000000;
                        strUnit = "n" + strUnit;
                    }

                    else if (Math.Abs(val) < 0.000001)
                    {
                        val *= 1000000;
                        strUnit = "µ" + strUnit;
                    }


                    else if (Math.Abs(val) < 0.001)
                    {
                        val *= 1000;
                        strUnit = "m" + strUnit;
                    }
                    else if (Math.Abs(val) > 1000000000)
                    {
                        val = val / 1000000000;
                        strUnit = "G" + strUnit;
                    }
                    else if (Math.Abs(val) > 1000000)
                    {
                        val = val / 1000000;
                        strUnit = "M" + strUnit;
                    }
                    else if (Math.Abs(val) > 1000)
                    {
                        val = val / 1000;
                        strUnit = "k" + strUnit;
                    }
                }

                val = (float)Math.Round(val, (int)gData._Config_Logiciel._config_decimal);

                switch (gData._Config_Logiciel._config_decimal)
                {
                    case 0:
                        strVal2 = val.ToString("0.");
                        break;
                    case 1:
                        strVal2 = val.ToString("0.0");
                        break;
                    case 2:
                        strVal2 = val.ToString("0.00");
                        break;
                    case 3:
                        strVal2 = val.ToString("0.000");
                        break;
                    case 4:
                        strVal2 = val.ToString("0.0000");
                        break;
                }
            }



            return (strVal2 + ' ' + strUnit);
        }

        /// <summary>
        /// Formats a duration in seconds as hours, minutes and seconds, seconds, milliseconds or
        /// microseconds, each rounded to three decimals. 90 gives "1 min 30 s", 0.0025 gives "2.5
        /// ms" and 3725 gives "1 h 2 min 5 s".
        /// </summary>
        public static string MiseEnFormeTemps(double val, bool precis)
        {
            string strVal2 = "";
            if (val >= 3600)
            {
                int h = (int)(val / 3600);
                int min = (int)(val - (h * 3600));
                strVal2 = h.ToString() + " h";
                if (min > 60)
                {
                    h = min / 60;
                    min = min - (h * 60);
                    strVal2 = strVal2 + ' ' + h.ToString() + " min";
                    if (min > 0)
                        strVal2 = strVal2 + ' ' + min.ToString() + " s";
                }


            }
            else if (val >= 60)
            {
                int min = (int)(val / 60);
                float sec = (float)(val - (min * 60));
                strVal2 = Math.Round((float)min,3).ToString() + " min ";
                if (sec > 0)
                    strVal2 = strVal2 + Math.Round(sec,3).ToString() + " s";
            }
            else if (val >= 1)
            {
                strVal2 = Math.Round(val,3).ToString() + " s";
            }
            else if (val >= 0.001)
            {
                strVal2 = Math.Round(val * 1000, 3).ToString() + " ms";
            }
            else
            {
                strVal2 = Math.Round(val * 1000000, 3).ToString() + " µs";
            }
            return strVal2;
        }

        /// <summary>
        /// Parses "value unit" text, split on a single space, into seconds. Dots are replaced by
        /// commas, so parsing depends on a culture that uses a comma as decimal separator: "2.5 ms"
        /// then gives 0.0025. An unknown unit, a missing unit or a parse failure returns 1.
        /// </summary>
        public static float CalculTempsEnSeconde(string strVal)
        {
            string[] strRang;
            float flVal;
            strRang = strVal.Split(' ');
            flVal = 1;

            strRang[0] = strRang[0].Replace(".", ","); ;
            try
            {
                switch (strRang[1])
                {
                    case "µs":
                        flVal = (float.Parse(strRang[0])) / 1000000; break;
                    case "ms":
                        flVal = (float.Parse(strRang[0])) / 1000; break;
                    case "s":
                        flVal = (float.Parse(strRang[0])); break;
                    case "min":
                        flVal = (float.Parse(strRang[0])) * 60; break;
                    case "h":
                        flVal = (float.Parse(strRang[0])) * 3600; break;
                }
            }
            catch
            { }

            return flVal;
        }

        /// <summary>
        /// Formats a frequency with two decimals. Values above 10^6 or 10^3 are divided by that
        /// power, and negative values are multiplied by 1000 for the milli suffix; 2500 becomes 2.5
        /// with the kilo suffix.
        /// </summary>
        public static string CalculFreqEnHz(float dblVal)
        {
            string strFrq = " Hz";
            if (dblVal > 1000000)
            {
                strFrq = " Mz";
                dblVal = (float)(Math.Round(dblVal / 1000000, 2));
            }

            else if (dblVal > 1000)
            {
                strFrq = " Kz";
                dblVal = (float)(Math.Round(dblVal / 1000, 2));
            }
            else if (dblVal >= 0)
            {
                strFrq = " Hz";
                dblVal = (float)(Math.Round(dblVal / 1, 2));
            }
            else
            {
                strFrq = " mHz";
                dblVal = (float)(Math.Round(dblVal * 1000, 2));
            }
            return (dblVal.ToString() + strFrq);
        }

        /// <summary>
        /// Parses "value unit" frequency text into hertz for mHz, Hz, KHz, MHz and GHz; any other
        /// unit yields 1. There is no try here, so a missing unit or a bad number throws to the
        /// caller.
        /// </summary>
        public static float CalculFreqEnHz(string strVal)
        {
            string[] strRang;
            float flVal;

            strVal = strVal.Replace('.', ',');
            strRang = strVal.Split(' ');


            flVal = 1;
            switch (strRang[1])
            {
                case "mHz": flVal = (float.Parse(strRang[0])) / 1000; break;
                case "Hz": flVal = (float.Parse(strRang[0])); break;
                case "KHz": flVal = (float.Parse(strRang[0])) * 1000; break;
                case "MHz": flVal = (float.Parse(strRang[0])) * 1000000; break;
                case "GHz": flVal = (float.Parse(strRang[0])) * 1000000000; break;

            }
            return flVal;
        }


        /// <summary>
        /// Writes d as a reduced fraction, optionally as a multiple of pi. With Pi, d is divided by
        /// Math.PI, or by 3.14 when precis is false, and rounded to 2 decimals; otherwise it is
        /// rounded to 3. The decimal digits give numerator n over 10^k, reduced by their greatest
        /// common divisor through Euclid's loop. 0.75 gives 75/100, reduced to "3 / 4". With Pi,
        /// 1.5708 rounds to 0.5 and gives " PI / 2".
        /// </summary>
        public static string GetFraction(double d, bool Pi, bool precis)
        {
            long z = 0;
            long n = 0;
            string sgn_div="";
            string strOut = "";
            if (Pi == true)
            {
                if (precis == true)
                {
                    d /= Math.PI;
                }
                else
                {
                    d /= 3.14;
                }
                d = Math.Round(d, 2);
            }
            else
                d = Math.Round(d, 3);
            string[] fracPart = d.ToString().Replace(",", ".").Split('.');
            if (fracPart.Length > 1)
            {
                z = Convert.ToInt64(Math.Pow(10, fracPart[1].Length));
                n = Convert.ToInt64(d.ToString().Replace(",", "").Replace(".", ""));

                long a, q, w;
                a = n; q = z;
                while (q != 0)
                {
                    w = q;
                    q = a % q;
                    a = w;
                }
                // Dividing both terms by the greatest common divisor a reduces the fraction; the
                // sign is then moved to the numerator.
                n /= a; z /= a;
                
                if (z < 0)
                {
                    z = -z;
                    n = -n;
                }

                strOut =  z.ToString();

                // A numerator of 1 or -1 is written as nothing or "- ", so one half prints as " /
                // 2" and one half of pi as " PI / 2".
                if (Math.Abs(n) > 1)
                    sgn_div = n.ToString();
                else
                    sgn_div = ((Math.Sign(n) < 0) ? "- " : "") ;
            }
            else
                z = 1000;




            // Denominators of 1000 or more fall back to the rounded decimal text when Pi is false;
            // values without a decimal part also land there, since z is set to 1000.
            if (Pi == true && Math.Abs(z) < 1000)
                return string.Format("{0} PI / {1}", sgn_div, strOut);
            else if( Pi==true)
                return string.Format("{0} PI", sgn_div);
            else if (Math.Abs(z) < 1000)
                return string.Format("{0} / {1}", sgn_div, strOut);
            else
                return d.ToString();
        }

        /// <summary>
        /// True when the mouse pointer lies within the control's screen rectangle widened by 10
        /// pixels on every side, using strict comparisons. A 100 × 50 control at screen (200, 300)
        /// accepts x from 191 to 309 and y from 291 to 359.
        /// </summary>
        public static bool EstDansLaZone(Control sender)
        {
            bool ret;
            Point pp = new Point(0, 0);
            int[] xx = new int[2];
            int[] yy = new int[2];

            Point mouse;
            pp = sender.PointToScreen(pp);
            int a = sender.Width;
            int b = sender.Height;
            mouse = Cursor.Position;
            xx[0] = pp.X - 10;
            xx[1] = pp.X + a + 10;
            yy[0] = pp.Y - 10;
            yy[1] = pp.Y + b + 10;
            ret = false;
            if ((mouse.X > xx[0]) && (mouse.X < xx[1]) && (mouse.Y > yy[0]) && (mouse.Y < yy[1]))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Adds the token axis + graph number + type (for example "y2S") to the curve's
        /// comma-separated GraphsAssocies when it is absent, with no leading comma on an empty
        /// list. When the token is already present and the same graph also appears under the other
        /// axis, that other token is rewritten to the requested axis.
        /// </summary>
        public static void AjouteFicheDansGraph(ref ClBD._AFFICHE_SIGNAL_N dest, int numGraph, string TypeGraph, string strAxe)
        {
            string[] strTAB;

            strTAB = dest.GraphsAssocies.Split(',');

            if (dest.GraphsAssocies.Contains(strAxe + numGraph.ToString() + TypeGraph))
            {
                if (strAxe == "x")
                {
                    if (dest.GraphsAssocies.Contains("y" + numGraph.ToString() + TypeGraph))
                    {
                        //est il present dans l'autre axe?
                        dest.GraphsAssocies = dest.GraphsAssocies.Replace("y" + numGraph.ToString() + TypeGraph, "x" + numGraph.ToString() + TypeGraph);
                        return;
                    }
                }
                else
                {
                    if (dest.GraphsAssocies.Contains("x" + numGraph.ToString() + TypeGraph))
                    {
                        //est il present dans l'autre axe?
                        dest.GraphsAssocies = dest.GraphsAssocies.Replace("x" + numGraph.ToString() + TypeGraph, "y" + numGraph.ToString() + TypeGraph);
                        return;
                    }
                }
            }
            else
                if (dest.GraphsAssocies.Length > 0)
                {
                    if (!(dest.GraphsAssocies.Contains(strAxe + numGraph.ToString() + TypeGraph)))
                        dest.GraphsAssocies += ',' + strAxe + numGraph.ToString() + TypeGraph;
                }
                else
                    dest.GraphsAssocies = strAxe + numGraph.ToString() + TypeGraph;
        }

        /// <summary>
        /// Removes graph NumFiche's S tokens for both axes from the curve named NomAxe, looked up
        /// with IsPresent and then IsPresent2. Tokens are removed with or without a leading comma,
        /// and a leftover leading comma is dropped: "x1S,y2S" minus graph 1 gives "y2S". A negative
        /// NumFiche or an unknown name changes nothing.
        /// </summary>
        public static void SupprimeFicheDansGraph(int NumFiche, string NomAxe)
        {
            string str1;
            string str2;
            string str3;

            if (NumFiche >= 0)
            {

                _AFFICHE_SIGNAL_N source;
                int i = ClsVariables.Courbes.IsPresent(NomAxe);
                if (i < 0)
                {
                    i = ClsVariables.Courbes.IsPresent2(NomAxe);
                }

                if (i >= 0)
                {
                    source = ClsVariables.Courbes.Signal[i ];
                    str3 = source.GraphsAssocies;

                    str1 = ",x" + NumFiche.ToString() + "S";
                    str3 = str3.Replace(str1, "");
                    str2 = ",y" + NumFiche.ToString() + "S";
                    str3 = str3.Replace(str2, "");
                    str1 = "x" + NumFiche.ToString() + "S";
                    str3 = str3.Replace(str1, "");
                    str2 = "y" + NumFiche.ToString() + "S";
                    str3 = str3.Replace(str2, "");
                    try
                    {
                        // Substring on an empty result throws, and the catch leaves the empty list
                        // as it is.
                        if (str3.Substring(0, 1) == ",")
                        {
                            str3 = str3.Remove(0, 1);
                        }
                    }
                    catch { }

                    source.GraphsAssocies = str3;
                    ClsVariables.Courbes.Signal[i] = source;
                }



            }
        }

        /// <summary>
        /// Compares whole tokens of GraphsAssocies. "x&lt;n&gt;S" returns true with AxeY false;
        /// otherwise AxeY is set true and "y&lt;n&gt;S" or "y&lt;n&gt;T" returns true. "x3S,y1T"
        /// with NumFiche 1 returns true. Any exception, such as an index outside the curve list,
        /// returns true.
        /// </summary>
        public static bool IsFicheDansGraph(int num_signal, int NumFiche, ref bool AxeY)
        {
            try
            {
                string bb;
                bb = NumFiche.ToString();

                string[] strTAB;
                strTAB = ClsVariables.Courbes.Signal[num_signal].GraphsAssocies.Split(',');
                if (Array.IndexOf(strTAB, "x" + bb + "S") >= 0)
                {
                    AxeY = false;
                    return true;
                }
                else
                {
                    AxeY = true;
                    if (strTAB.Length - 1 >= 0)
                        if (Array.IndexOf(strTAB, "y" + bb + "S") >= 0)
                        {
                            return true;
                        }
                    if (strTAB.Length - 1 >= 0)
                        if (Array.IndexOf(strTAB, "y" + bb + "T") >= 0)
                        {
                            return true;
                        }
                    return false;
                }

            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Creates the curve or curves for a code and returns the index of the last one added.
        /// Codes from 5000 become saved curves, 100 to 199 virtual ones, and 254 returns -1. Other
        /// codes are mapped per interface type to a Numserie and label, with sensors looked up in
        /// CapteurDB15 (-1 when unknown). Calibre 0 or 1 adds one curve on that range; another
        /// value adds both and returns the second. The new curve then gets its socket's virtual
        /// settings and a colour.
        /// </summary>
        public static int AjouteCapteurDansListe(short Reco, byte Gamme, byte calibre, byte numB15)
        {
            int num = 0;
	        bool DB15 = false;
            bool multiDemande = false;
            ClBD._AFFICHE_SIGNAL_N SigX;

            SigX = new ClBD._AFFICHE_SIGNAL_N();
            SigX.Initialize();

            // Saved curves are appended at the end, so their index is Count - 1.
            if (Reco >= 5000)
            {
                ClsVariables.Courbes.AddSauvegardes(SigX);
                num = ClsVariables.Courbes.Signal.Count - 1;
                DB15 = false;
            }
            else
            {

                if (Reco == 254)
                {
                    return -1;
                }
                else if (Reco >= 100 && Reco < 200)
                {
                    ClsVariables.Courbes.AddVirtuelle((byte)Reco, (byte)Reco, SigX, Gamme);
                    num = ClsVariables.Courbes.Signal.Count - 1;
                    DB15 = false;
                }
                else
                {

                    if (Orphys.IsGTI2())
                    {
                        switch (Reco)
                        {

                            case 253:
                                num = ClsVariables.Courbes.Add(253, 253, 0, "SPECTRO", 0, "Intensité Lumineuse");
                                break;
                            case 244:
                                Orphys.GTIConfig.voie0_Differentiel = 0;
                                Orphys.GTIConfig.voie0_Calibre = (byte)(calibre);
                                num = ClsVariables.Courbes.Add(244, 244, 0, "Y0", calibre, "Y0");
                                break;
                            case 245:
                                Orphys.GTIConfig.voie1_Differentiel = 0;
                                Orphys.GTIConfig.voie1_Calibre = (byte)(calibre);
                                num = ClsVariables.Courbes.Add(245, 245, 0, "Y1", calibre, "Y1");
                                break;
                            case 246:
                                Orphys.GTIConfig.voie2_Differentiel = 0;
                                Orphys.GTIConfig.voie2_Calibre = (byte)(calibre);
                                num = ClsVariables.Courbes.Add(246, 246, 0, "Y2", calibre, "Y2");
                                break;
                            case 247:
                                Orphys.GTIConfig.voie3_Differentiel = 0;
                                Orphys.GTIConfig.voie3_Calibre = (byte)(calibre);
                                num = ClsVariables.Courbes.Add(247, 247, 0, "Y3", calibre, "Y3");
                                break;
                            case 240:
                                Orphys.GTIConfig.voie0_Differentiel = 1;
                                Orphys.GTIConfig.voie0_Calibre = (byte)(calibre);
                                num = ClsVariables.Courbes.Add(240, 240, 0, "YD0", calibre, "YD0");
                                break;
                            case 241:
                                Orphys.GTIConfig.voie1_Differentiel = 1;
                                Orphys.GTIConfig.voie1_Calibre = (byte)(calibre);
                                num = ClsVariables.Courbes.Add(241, 241, 0, "YD1", calibre, "YD1");
                                break;
                            case 242:
                                Orphys.GTIConfig.voie2_Differentiel = 1;
                                Orphys.GTIConfig.voie2_Calibre = (byte)(calibre);
                                num = ClsVariables.Courbes.Add(242, 242, 0, "YD2", calibre, "YD2");
                                break;
                            case 243:
                                Orphys.GTIConfig.voie3_Differentiel = 1;
                                Orphys.GTIConfig.voie3_Calibre = (byte)(calibre);
                                num = ClsVariables.Courbes.Add(243, 243, 0, "YD3", calibre, "YD3");
                                break;
                            case 228:
                                num = ClsVariables.Courbes.Add(228, 228, 0, "EA0", 0, "EA0");
                                break;
                            case 229:
                                num = ClsVariables.Courbes.Add(229, 229, 0, "EA1", 0, "EA1");
                                break;
                            case 230:
                                num = ClsVariables.Courbes.Add(230, 230, 0, "EA2", 0, "EA2");
                                break;
                            case 231:
                                num = ClsVariables.Courbes.Add(231, 231, 0, "EA3", 0, "EA3");
                                break;
                            case 236:
                                num = ClsVariables.Courbes.Add(236, 236, 0, "EA4", 0, "EA4");
                                break;
                            case 237:
                                num = ClsVariables.Courbes.Add(237, 237, 0, "EA5", 0, "EA5");
                                break;
                            case 238:
                                num = ClsVariables.Courbes.Add(238, 238, 0, "EA6", 0, "EA6");
                                break;
                            case 239:
                                num = ClsVariables.Courbes.Add(239, 239, 0, "EA7", 0, "EA7");
                                break;
                            case 232:
                                num = ClsVariables.Courbes.Add(232, 232, 0, "EAD0", 0, "EAD0");
                                break;
                            case 233:
                                num = ClsVariables.Courbes.Add(233, 233, 0, "EAD1", 0, "EAD1");
                                break;
                            case 234:
                                num = ClsVariables.Courbes.Add(234, 234, 0, "EAD2", 0, "EAD2");
                                break;
                            case 235:
                                num = ClsVariables.Courbes.Add(235, 235, 0, "EAD3", 0, "EAD3");
                                break;
                            default:
                                {
                                    string strNom = "";
                                    // The lookup uses range 0 only. An unknown code gives an empty
                                    // name here instead of the error shown by the other
                                    // interfaces.
                                    int ii = ChercheIndexCapteur(Reco, 0);
                                    if (ii >= 0)
                                    {
                                        strNom = ClsVariables.Courbes.CapteurDB15[ii].Nom;
                                    }
                                    else
                                    {
                                        strNom = "";
                                    }
                                    switch (numB15)
                                    {
                                        case 0:
                                            DB15 = true;
                                            num = ClsVariables.Courbes.Add(Reco, 232, 0, "G", 0, strNom);
                                            break;
                                        case 1:
                                            DB15 = true;
                                            num = ClsVariables.Courbes.Add(Reco, 233, 0, "H", 0, strNom);
                                            break;
                                        case 2:
                                            DB15 = true;
                                            num = ClsVariables.Courbes.Add(Reco, 234, 0, "I", 0, strNom);
                                            break;
                                        case 3:
                                            DB15 = true;
                                            num = ClsVariables.Courbes.Add(Reco, 235, 0, "J", 0, strNom);
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                    else if (Orphys.IsOrphyLAB())
                    {
                        // These four codes set multiDemande, which sends the sensor to Numserie
                        // 248 plus the socket index instead of the range-based slots.
                        if (Reco == 1023 || Reco == 1030 || Reco == 1220 || Reco == 1229)
                        {
                            multiDemande = true;
                        }

                        switch (Reco)
                        {
                            case 253:
                                num = ClsVariables.Courbes.Add(253, 253, 0, "SPECTRO", 0, "Intensité Lumineuse");
                                break;
                            case 232:
                                num = ClsVariables.Courbes.Add(232, 232, 0, "EA0", 0, "EA0");
                                break;
                            case 233:
                                num = ClsVariables.Courbes.Add(233, 233, 0, "EA1", 0, "EA1");
                                break;
                            case 234:
                                num = ClsVariables.Courbes.Add(234, 234, 0, "EA2", 0, "EA2");
                                break;
                            case 235:
                                num = ClsVariables.Courbes.Add(235, 235, 0, "EA3", 0, "EA3");
                                break;
                            case 236:
                                num = ClsVariables.Courbes.Add(236, 236, 0, "EA4", 0, "EA4");
                                break;
                            case 237:
                                num = ClsVariables.Courbes.Add(237, 237, 0, "EA5", 0, "EA5");
                                break;
                            case 238:
                                num = ClsVariables.Courbes.Add(238, 238, 0, "EA6", 0, "EA6");
                                break;
                            case 239:
                                num = ClsVariables.Courbes.Add(239, 239, 0, "EA7", 0, "EA7");
                                break;
                            case 240:
                                num = ClsVariables.Courbes.Add(240, 240, 0, "U1", 0, "U1");
                                break;
                            case 241:
                                num = ClsVariables.Courbes.Add(241, 241, 0, "U2", 0, "U2");
                                break;
                            case 242:
                                // Channels 242 and 246 have a second range on the next Numserie
                                // (243 and 247), created with calibre 1. A calibre other than 0 or
                                // 1 adds both curves.
                                if (calibre == 0)
                                {
                                    num = ClsVariables.Courbes.Add(242, 242, Gamme, "U3", 0, "U3");
                                }
                                else if (calibre == 1)
                                {
                                    num = ClsVariables.Courbes.Add(242, 243, Gamme, "U3", 1, "U4");
                                }
                                else
                                {
                                    num = ClsVariables.Courbes.Add(242, 242, Gamme, "U3", 0, "U3");
                                    num = ClsVariables.Courbes.Add(242, 243, Gamme, "U3", 1, "U4");
                                }
                                break;
                            case 244:
                                num = ClsVariables.Courbes.Add(244, 244, 0, "I1", 0, "I1");
                                break;
                            case 245:
                                num = ClsVariables.Courbes.Add(245, 245, 0, "I2", 0, "I2");
                                break;
                            case 246:
                                if (calibre == 0)
                                {
                                    num = ClsVariables.Courbes.Add(246, 246, Gamme, "I3", 0, "I3");
                                }
                                else if (calibre == 1)
                                {
                                    num = ClsVariables.Courbes.Add(246, 247, Gamme, "I3", 1, "I4");
                                }
                                else
                                {
                                    num = ClsVariables.Courbes.Add(246, 246, Gamme, "I3", 0, "I3");
                                    num = ClsVariables.Courbes.Add(246, 247, Gamme, "I3", 1, "I4");

                                }
                                break;
                            default:
                                short x = ChercheIndexCapteur(Reco, Gamme);
                                if (x < 0)
                                {
                                    MessageBox.Show("Erreur d'access : 47151");
                                    return (-1);
                                }
                                string NOM = ClsVariables.Courbes.CapteurDB15[x].Nom;
                                byte offsetTension = 0;

                                // Code 1127 adds 12 to the second-range slot, so socket 0 on range
                                // 1 lands on Numserie 248 instead of 236.
                                if (Reco == 1127)
                                {
                                    offsetTension = 12;
                                }
                                int indexPrise = numB15;
                                int numPrise = numB15 + 1;
                                DB15 = true;


                                if (multiDemande == false)
                                {

                                    if (calibre == 0)
                                    {
                                        // The first range uses Numserie 232 plus the socket index
                                        // and the second 236 plus the socket index. Labels are
                                        // numbered from 1, so socket 2 gives C3 on 234 or 238.
                                        num = ClsVariables.Courbes.Add(Reco, (byte)(232 + indexPrise), Gamme, "C" + numPrise.ToString(), 0, NOM);
                                    }
                                    else if (calibre == 1)
                                    {
                                        if (Reco == 1127)
                                        {
                                            num = ClsVariables.Courbes.Add(Reco, (byte)(236 + indexPrise + offsetTension), Gamme, "C" + numPrise.ToString(), 1, NOM);
                                        }
                                        else
                                        {
                                            num = ClsVariables.Courbes.Add(Reco, (byte)(236 + indexPrise + offsetTension), Gamme, "C" + numPrise.ToString(), 1, NOM);
                                        }
                                    }
                                    else
                                    {
                                        num = ClsVariables.Courbes.Add(Reco, (byte)(232 + indexPrise), Gamme, "C" + numPrise.ToString(), 0, NOM);
                                        num = ClsVariables.Courbes.Add(Reco, (byte)(236 + indexPrise + offsetTension), Gamme, "C" + numPrise.ToString(), 1, NOM);
                                    }
                                }
                                else
                                {
                                    num = ClsVariables.Courbes.Add(Reco, (byte)(248 + indexPrise), Gamme, "C" + numPrise.ToString(), 0, NOM);
                                }
                                break;

                        }


                    }
                    else if (Orphys.IsMORPHY())
                    {
                        // The MORPHY branch follows the same sensor mapping as Orphys.IsOrphyLAB,
                        // with inputs EA0 to EA7 only.
                        if (Reco == 1023 || Reco == 1030 || Reco == 1220 || Reco == 1229)
                        {
                            multiDemande = true;
                        }

                        switch (Reco)
                        {
                            case 253:
                                num = ClsVariables.Courbes.Add(253, 253, 0, "SPECTRO", 0, "Intensité Lumineuse");
                                break;
                            case 232:
                                num = ClsVariables.Courbes.Add(232, 232, 0, "EA0", 0, "EA0");
                                break;
                            case 233:
                                num = ClsVariables.Courbes.Add(233, 233, 0, "EA1", 0, "EA1");
                                break;
                            case 234:
                                num = ClsVariables.Courbes.Add(234, 234, 0, "EA2", 0, "EA2");
                                break;
                            case 235:
                                num = ClsVariables.Courbes.Add(235, 235, 0, "EA3", 0, "EA3");
                                break;
                            case 236:
                                num = ClsVariables.Courbes.Add(236, 236, 0, "EA4", 0, "EA4");
                                break;
                            case 237:
                                num = ClsVariables.Courbes.Add(237, 237, 0, "EA5", 0, "EA5");
                                break;
                            case 238:
                                num = ClsVariables.Courbes.Add(238, 238, 0, "EA6", 0, "EA6");
                                break;
                            case 239:
                                num = ClsVariables.Courbes.Add(239, 239, 0, "EA7", 0, "EA7");
                                break;

                            default:
                                short x = ChercheIndexCapteur(Reco, Gamme);
                                if (x < 0)
                                {
                                    MessageBox.Show("Erreur d'access : 47151");
                                    return (-1);
                                }
                                string NOM = ClsVariables.Courbes.CapteurDB15[x].Nom;
                                byte offsetTension = 0;

                                if (Reco == 1127)
                                {
                                    offsetTension = 12;
                                }
                                int indexPrise = numB15;
                                int numPrise = numB15 + 1;
                                DB15 = true;


                                if (multiDemande == false)
                                {

                                    if (calibre == 0)
                                    {
                                        num = ClsVariables.Courbes.Add(Reco, (byte)(232 + indexPrise), Gamme, "C" + numPrise.ToString(), 0, NOM);
                                    }
                                    else if (calibre == 1)
                                    {
                                        if (Reco == 1127)
                                        {
                                            num = ClsVariables.Courbes.Add(Reco, (byte)(236 + indexPrise + offsetTension), Gamme, "C" + numPrise.ToString(), 1, NOM);
                                        }
                                        else
                                        {
                                            num = ClsVariables.Courbes.Add(Reco, (byte)(236 + indexPrise + offsetTension), Gamme, "C" + numPrise.ToString(), 1, NOM);
                                        }
                                    }
                                    else
                                    {
                                        num = ClsVariables.Courbes.Add(Reco, (byte)(232 + indexPrise), Gamme, "C" + numPrise.ToString(), 0, NOM);
                                        num = ClsVariables.Courbes.Add(Reco, (byte)(236 + indexPrise + offsetTension), Gamme, "C" + numPrise.ToString(), 1, NOM);
                                    }
                                }
                                else
                                {
                                    num = ClsVariables.Courbes.Add(Reco, (byte)(248 + indexPrise), Gamme, "C" + numPrise.ToString(), 0, NOM);
                                }
                                break;

                        }


                    }
	            else if( Orphys.IsECAPTOO() )
	            {
 
                        if (Reco == 1023 || Reco == 1030 || Reco == 1220 || Reco == 1229)
                        {
                            multiDemande = true;
                        }

                        // On ECAPTOO, codes 210 to 221 and 222 to 233 are the first and second
                        // input of up to twelve modules, each added with that module's m_Adresse.
                        // Code 215, for example, is module index 5, labelled EA0_6. Sensors use
                        // 210 plus the socket for range 0, 222 plus the socket for range 1, and
                        // 234 plus the socket for multiDemande.
                        if (Reco == 253)
                        {
                            num = ClsVariables.Courbes.Add(253, 253, 0, "SPECTRO", 0, "Intensité Lumineuse");
                        }
                        else if (Reco >= 210 && Reco <= 221)
                        {
                            int indexEcaptoo = Reco - 210;
                            int numEcaptoo = indexEcaptoo + 1;
                            num = ClsVariables.Courbes.Add((byte)(210 + indexEcaptoo), (byte)(210 + indexEcaptoo), 0, "EA0_" + numEcaptoo.ToString(), 0, "EA0_" + numEcaptoo.ToString(), InterfaceCAPTO2ALL.Ecaptoo[indexEcaptoo].m_Adresse);
                        }
                        else if (Reco >= 222 && Reco <= 233)
                        {
                            int indexEcaptoo = Reco - 222;
                            int numEcaptoo = indexEcaptoo + 1;
                            num = ClsVariables.Courbes.Add((byte)(222 + indexEcaptoo), (byte)(222 + indexEcaptoo), 0, "EA1_" + numEcaptoo.ToString(), 0, "EA1_" + numEcaptoo.ToString(), InterfaceCAPTO2ALL.Ecaptoo[indexEcaptoo].m_Adresse);
                        }
                        else
                        {

                            short index = ChercheIndexCapteur(Reco, Gamme);
                            if (index < 0)
                            {
                                MessageBox.Show("Erreur d'access : 47151");
                                return (-1);
                            }

                            string NOM = ClsVariables.Courbes.CapteurDB15[index].Nom;
                            byte offsetTension = 0;

                            if (Reco == 1127)
                            {
                                offsetTension = 12;
                            }
                            int indexPrise = numB15;
                            int numPrise = numB15 + 1;

                            int myAdresse = 0;
                            // A socket without a module entry keeps address 0.
                            try
                            {
                                myAdresse = InterfaceCAPTO2ALL.Ecaptoo[indexPrise].m_Adresse;
                            }
                            catch
                            {
                            }

                            DB15 = true;

                            if (multiDemande == false)
                            {
                                if (calibre == 0)
                                {
                                    num = ClsVariables.Courbes.Add(Reco, (byte)(210 + indexPrise), Gamme, "C" + numPrise.ToString(), 0, NOM, myAdresse);
                                }
                                else if (calibre == 1)
                                {
                                    if (Reco == 1127)
                                    {
                                        num = ClsVariables.Courbes.Add(Reco, (byte)(222 + indexPrise + offsetTension), Gamme, "C" + numPrise.ToString(), 1, NOM, myAdresse);
                                    }
                                    else
                                    {
                                        num = ClsVariables.Courbes.Add(Reco, (byte)(222 + indexPrise + offsetTension), Gamme, "C" + numPrise.ToString(), 1, NOM, myAdresse);
                                    }
                                }
                                else
                                {
                                    num = ClsVariables.Courbes.Add(Reco, (byte)(210 + indexPrise), Gamme, "C" + numPrise.ToString(), 0, NOM, myAdresse);
                                    num = ClsVariables.Courbes.Add(Reco, (byte)(222 + indexPrise + offsetTension), Gamme, "C" + numPrise.ToString(), 1, NOM, myAdresse);

                                }
                            }
                            else
                            {
                                num = ClsVariables.Courbes.Add(Reco, (byte)(234 + indexPrise), Gamme, "C" + numPrise.ToString(), 0, NOM, myAdresse);
                            }
                        }
                    }
                }
            }


            SigX = ClsVariables.Courbes.Signal[num];
            SigX.IsDB15 = DB15;
            // Virtual settings stored for sockets 0 to 3 in g_Virt_Capsule are copied onto the new
            // curve; numB15 is a byte, so only its upper bound restricts this.
            if (numB15 >= 0 && numB15 < 4 && ClsVariables.g_Virt_Capsule[numB15].GrandeurVirtuel == true)
            {
                SigX.Virtuel.PointA = ClsVariables.g_Virt_Capsule[numB15].PointA;
                SigX.Virtuel.PointB = ClsVariables.g_Virt_Capsule[numB15].PointB;
                SigX.Virtuel.fGain = ClsVariables.g_Virt_Capsule[numB15].fGain;
                SigX.Virtuel.fOffset = ClsVariables.g_Virt_Capsule[numB15].fOffset;
                SigX.Virtuel.strUnite = ClsVariables.g_Virt_Capsule[numB15].strUnite;
                SigX.Virtuel.GrandeurVirtuel = true;
            }

            // Code 1127 on range 1 gets Rythme 60, which makes CalculeFronts derive its curve with
            // a time window of 20 instead of 1.
            if (SigX.Info.RECO == 1127 && SigX.Info.Calibre == 1)
                SigX.Info.Rythme = 60;

            // The colour follows the curve's index in the list, cycling through TabColor.
            SigX.Graph.Couleur = TabColor[num % TabColor.Length];


            ClsVariables.Courbes.Signal[num] = SigX;

            return (num);
        }

        /// <summary>
        /// Removes every saved curve and refreshes the signal list, but only when curve 0 has data
        /// and at least one saved curve exists.
        /// </summary>
        public static void Superposition_Efface()
        {
            if (ClsVariables.Courbes.Signal[0].NbMaxData <= 0)
            {
                return;
            }
            if (ClsVariables.Courbes.LenSAVE <= 0)
            {
                return;
            }

            ClsVariables.Courbes.RemoveAllSave();


            MDIGTI2.Default.MiseAjourListeSignal(true);
            return;
        }

        public static void Superposition_Ajoute()
        {
            int j = 0;
            long ratioSave = (long)(ClsVariables.Courbes.LenSAVE / (ClsVariables.Courbes.Signal.Count - ClsVariables.Courbes.LenSAVE));
            if (ClsVariables.Courbes.Signal[0].NbMaxData <= 0)
            {
                return;
            }

            j = 0;
            // A saved copy is made of each normal and virtual curve, indices 0 to LenNormal +
            // LenVirtuel - 1, before the list is refreshed once.
            for (j = 0; j < ClsVariables.Courbes.LenNormal + ClsVariables.Courbes.LenVirtuel; j++)
                ClsVariables.Courbes.AddSauvegardes(j);


            MDIGTI2.Default.MiseAjourListeSignal(true);
        }

        public static int Superposition_NbGroupes()
        {
            return ClsVariables.Courbes.LenSAVE;
        }


        /// <summary>
        /// In tablet mode every ComboBox returned by ControlsAvecRecursivite for the sender becomes
        /// DropDownList, so a value can only be chosen, not typed.
        /// </summary>
        public static void TabletteChangeControl(object sender, bool Tablette)
        {
            if (Tablette)
            {
                IEnumerable<Control> items = VisuControls.ClsGlobal.ControlsAvecRecursivite((Control)sender);
                foreach (Control C in items)
                {
                    if (C is ComboBox)
                    {
                        (C as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the mouse event to ClsGlobal.TabletteEvent with its last argument set to false.
        /// </summary>
        public static void TabletteEvent(object sender, MouseEventArgs e, Control AsFocus)
        {
            VisuControls.ClsGlobal.TabletteEvent(sender, e, AsFocus, false);
            
        }



    }
}
