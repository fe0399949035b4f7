/*
 * Decides whether a device's firmware needs updating by comparing its reported version with a
 * version embedded in a local hex image under the application's MAJ folder, and hands the actual
 * flashing to an external updater program. Three nested classes do this, one per device family,
 * and the outer static methods pick one through Orphys. A background pass reads a version list
 * from gData.strServeurDownlad. When the list offers a version newer than the local image, or no
 * local image exists, it downloads the image, checks its MD5 and copies it over the local one.
 * That download pass runs at most until it first succeeds in each process, through MAJ_Internet.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace AlvaVio
{
    class InterfacePROG
    {
        #region ENTETE FICHIERS

        /// <summary>
        /// Marker substrings searched for in lines of the hex images to locate the record that
        /// holds the version digits. They are matched literally, so their exact text matters.
        /// </summary>
        const string RECO_LIGNE_USB = ":0401000047544932E5";
        const string REC0_ORPHYLAB = "004F0052005000480059004C004100420020";
        const string RECO_CAPTOO = ":15010000544F4F56";

        #endregion

        #region ORPHY-CAPTOO

        /// <summary>
        /// Version check and flashing for the image MAJ\OrphyLAB.hex.
        /// </summary>
        public class OrphyLABprog
        {     
            /// <summary>
            /// Returns whether an update applies. With Reverse false, ActuVersion is the device's
            /// version and the result is true when the image is newer. With Reverse true,
            /// ActuVersion is a candidate version from the network list and the result is true when
            /// the local image is older or missing. NewVersion receives the image version only when
            /// the marker line is found. Malformed version strings make Convert.ToInt32 throw, and
            /// callers catch that.
            /// </summary>
            public static bool NewVersion(string ActuVersion, ref string NewVersion, bool Reverse)
            {
                bool bretour = false;
                int[] iVER = new int[4] { 0, 0, 0, 0 };
                int[] iVER_net = new int[4] { 0, 0, 0, 0 };

                //SI ORPHY LAB BLUETOOTH
                if (ActuVersion.Length > 13)
                {
                    // Long strings carry an 11-character prefix before the digits, which are read
                    // at offsets 11, 13 and 14. For example, a prefix followed by "1.23" gives 1,
                    // 2 and 3. Element 1 is skipped because it is the dot.
                    iVER[0] = Convert.ToInt32(ActuVersion.Substring(11, 1));
                    iVER[2] = Convert.ToInt32(ActuVersion.Substring(13, 1));
                    iVER[3] = Convert.ToInt32(ActuVersion.Substring(14, 1));
                }
                else
                {
                    // Short form "d.dd": "1.23" gives iVER = {1, 0, 2, 3}.
                    iVER[0] = Convert.ToInt32(ActuVersion.Substring(0, 1));
                    iVER[2] = Convert.ToInt32(ActuVersion.Substring(2, 1));
                    iVER[3] = Convert.ToInt32(ActuVersion.Substring(3, 1));
                }

                string strFile = Application.StartupPath + "\\MAJ\\OrphyLAB.hex";

                // A missing image returns false for a device check but true in Reverse mode, so
                // the network pass downloads a first copy.
                if (File.Exists(strFile))
                {
                    string str = "";
                    StreamReader reader = new StreamReader(strFile);

                    while (!reader.EndOfStream)
                    {
                        str = reader.ReadLine();

                        if (str.Contains(REC0_ORPHYLAB))
                        {
                            bretour = true;
                            // The last 20 characters of the marker line hold the version. Each
                            // digit is one hex byte, with bytes 4 characters apart.
                            str = str.Substring(str.Length - 20);
                            break;
                        }
                    }
                    reader.Close();

                    if (bretour && str.Length > 0)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            // Reads pairs at offsets 0, 4, 8 and 12. Pair "31" becomes 0x31 = 49,
                            // which the next lines turn into char '1' and then into the digit 1.
                            // Slot 1, the dot, is converted but never used.
                            iVER_net[i] = Convert.ToInt32("0x" + str.Substring(i * 4, 2), 16);
                        }

                        iVER_net[0] = int.Parse(((char)iVER_net[0]).ToString());
                        iVER_net[2] = int.Parse(((char)iVER_net[2]).ToString());
                        iVER_net[3] = int.Parse(((char)iVER_net[3]).ToString());

                        // Keeps the device's own prefix so the reported new version has the same
                        // shape as ActuVersion.
                        if (ActuVersion.Length > 13)
                            NewVersion = ActuVersion.Substring(0, 11) +
                                            iVER_net[0].ToString() + "." + iVER_net[2].ToString() + iVER_net[3].ToString();
                        else
                            NewVersion = iVER_net[0].ToString() + "." + iVER_net[2].ToString() + iVER_net[3].ToString();


                        // Packs the three digits as hundreds, tens and units. "1.23" gives 123 and
                        // "1.30" gives 130, so 130 > 123 means newer. This holds only while each
                        // part is a single digit.
                        int iVerCours = iVER[0] * 100 + iVER[2] * 10 + iVER[3];
                        int iVerNew = iVER_net[0] * 100 + iVER_net[2] * 10 + iVER_net[3];

                        if (!Reverse)
                        {
                            if (iVerNew > iVerCours)
                                return true;
                        }
                        else
                        {
                            if (iVerNew < iVerCours)
                                return true;
                        }
                    } 
                }
                else if (Reverse)
                    return true;

                return false;
            }

            /// <summary>
            /// Runs MajOrphyLAB.exe and blocks the calling thread until it exits. It does nothing
            /// but show an error box unless both the updater and the image are present.
            /// </summary>
            public static void Reprog()
            {
                string strFileReprog, strFileMAJ;

                strFileReprog = Application.StartupPath + "\\MAJ\\MajOrphyLAB.exe";
                strFileMAJ = Application.StartupPath + "\\MAJ\\OrphyLAB.hex";

                if (File.Exists(strFileReprog) && File.Exists(strFileMAJ))
                {
                    System.Diagnostics.ProcessStartInfo startInfo = new ProcessStartInfo(strFileReprog);
                    Process.Start(startInfo).WaitForExit();
                }
                else
                    MessageBox.Show("Module de reprogrammation non disponible.\nVérfiez si tous les fichiers sont présents", "Erreur MAJ ...");
            }
        }

        /// <summary>
        /// Same scheme as OrphyLABprog for the image MAJ\MULTIME.hex, with a 12-character prefix on
        /// long version strings and a different marker.
        /// </summary>
        public class ECAPTOOprog
        {
            public static bool NewVersion(string ActuVersion, ref string NewVersion, bool Reverse)
            {
                bool bretour = false;
                int[] iVER = new int[4] { 0, 0, 0, 0 };
                int[] iVER_net = new int[4] { 0, 0, 0, 0 };

                //ECAPTOO LAB BLUETOOTH
                if (ActuVersion.Length > 14)
                {
                    // Long strings have their digits at offsets 12, 14 and 15.
                    iVER[0] = Convert.ToInt32(ActuVersion.Substring(12, 1));
                    iVER[2] = Convert.ToInt32(ActuVersion.Substring(14, 1));
                    iVER[3] = Convert.ToInt32(ActuVersion.Substring(15, 1));
                }
                else
                {
                    iVER[0] = Convert.ToInt32(ActuVersion.Substring(0, 1));
                    iVER[2] = Convert.ToInt32(ActuVersion.Substring(2, 1));
                    iVER[3] = Convert.ToInt32(ActuVersion.Substring(3, 1));
                }

                string strFile = Application.StartupPath + "\\MAJ\\MULTIME.hex";

                if (File.Exists(strFile))
                {
                    string str = "";
                    StreamReader reader = new StreamReader(strFile);

                    while (!reader.EndOfStream)
                    {
                        str = reader.ReadLine();

                        if (str.Contains(RECO_CAPTOO))
                        {
                            bretour = true;
                            // Takes the 8 characters that follow the marker's length. This assumes
                            // the marker starts the line, and the result is the four version bytes
                            // packed back to back.
                            str = str.Substring(RECO_CAPTOO.Length, 8);
                            break;
                        }
                    }
                    reader.Close();

                    if (bretour && str.Length > 0)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            // The bytes here are adjacent, at offsets 0, 2, 4 and 6, unlike
                            // OrphyLAB's 4-character spacing.
                            iVER_net[i] = Convert.ToInt32("0x" + str.Substring(i * 2, 2), 16);
                        }

                        iVER_net[0] = int.Parse(((char)iVER_net[0]).ToString());
                        iVER_net[2] = int.Parse(((char)iVER_net[2]).ToString());
                        iVER_net[3] = int.Parse(((char)iVER_net[3]).ToString());

                        // The prefix test here uses 13, while parsing above uses 14, so a
                        // 14-character string is parsed as short but keeps a 12-character prefix.
                        if (ActuVersion.Length > 13)
                            NewVersion = ActuVersion.Substring(0, 12) +
                                            iVER_net[0].ToString() + "." + iVER_net[2].ToString() + iVER_net[3].ToString();
                        else
                            NewVersion = iVER_net[0].ToString() + "." + iVER_net[2].ToString() + iVER_net[3].ToString();


                        int iVerCours = iVER[0] * 100 + iVER[2] * 10 + iVER[3];
                        int iVerNew = iVER_net[0] * 100 + iVER_net[2] * 10 + iVER_net[3];

                        if (!Reverse)
                        {
                            if (iVerNew > iVerCours)
                                return true;
                        }
                        else
                        {
                            if (iVerNew < iVerCours)
                                return true;
                        }
                    }
                }
                else if (Reverse)
                    return true;

                return false;
            }

            public static void Reprog()
            {
                string strFileReprog, strFileMAJ;

                strFileReprog = Application.StartupPath + "\\MAJ\\MAJEcap.exe";
                strFileMAJ = Application.StartupPath + "\\MAJ\\MULTIME.hex";

                if (File.Exists(strFileReprog) && File.Exists(strFileMAJ))
                {
                    // The updater is started with the BIN folder as its working directory.
                    ProcessStartInfo startInfo = new ProcessStartInfo()
                    {
                        FileName = strFileReprog,
                        WorkingDirectory = Application.StartupPath + "\\BIN"
                    };
                    Process.Start(startInfo).WaitForExit();
                }
                else
                    MessageBox.Show("Module de reprogrammation non disponible.\nVerfiez si tous les fichiers sont présents", "Erreur MAJ ...");
            }
        }

        #endregion

        #region GTI2

        /// <summary>
        /// Handles the image MAJ\GTI2-MAJ.hex, which carries two versions: ActuVersion/NewVersion
        /// and the IHM pair ActuVersion2/NewVersion2.
        /// </summary>
        public class GTI2prog
        {
            /// <summary>
            /// Both current versions must be in the short "d.dd" form. An update applies when
            /// either component differs in the direction chosen by Reverse. Reported new versions
            /// are prefixed with 'V', for example "V1.30".
            /// </summary>
            public static bool NewVersion(string ActuVersion, ref string NewVersion, string ActuVersion2, ref string NewVersion2, bool Reverse)
            {
                bool bretour = false;
                int[] iVER = new int[4] { 0, 0, 0, 0 };

                int[] iVER_net = new int[4] { 0, 0, 0, 0 };

                int[] iIHM_ver = new int[4] { 0, 0, 0, 0 };

                int[] iIHM_ver_net = new int[4] { 0, 0, 0, 0 };

                iVER[0] = Convert.ToInt32(ActuVersion.Substring(0, 1));
                iVER[2] = Convert.ToInt32(ActuVersion.Substring(2, 1));
                iVER[3] = Convert.ToInt32(ActuVersion.Substring(3, 1));

                iIHM_ver[0] = Convert.ToInt32(ActuVersion2.Substring(0, 1));
                iIHM_ver[2] = Convert.ToInt32(ActuVersion2.Substring(2, 1));
                iIHM_ver[3] = Convert.ToInt32(ActuVersion2.Substring(3, 1));

                string strFile = Application.StartupPath + "\\MAJ\\GTI2-MAJ.hex";

                if (File.Exists(strFile))
                {
                    string str = "";
                    StreamReader reader = new StreamReader(strFile);

                    // Only the first line is checked for RECO_LIGNE_USB. Without it the image is
                    // ignored and the result is false, even in Reverse mode.
                    str = reader.ReadLine();
                    if (str.Contains(RECO_LIGNE_USB))
                    {
                        bretour = true;
                    }
                    reader.Close();

                    if (bretour)
                    {
                        reader = new StreamReader(strFile);
                        str = reader.ReadLine();

                        // The main version sits in the second line at characters 11 to 18, as hex
                        // pairs at 0, 4 and 6 within that slice.
                        str = reader.ReadLine();
                        str = str.Substring(11, 8);

                        reader.Close();

                        iVER_net[0] = Convert.ToInt32("0x" + str.Substring(0, 2), 16);
                        iVER_net[2] = Convert.ToInt32("0x" + str.Substring(4, 2), 16);
                        iVER_net[3] = Convert.ToInt32("0x" + str.Substring(6, 2), 16);

                        iVER_net[0] = int.Parse(((char)iVER_net[0]).ToString());
                        iVER_net[2] = int.Parse(((char)iVER_net[2]).ToString());
                        iVER_net[3] = int.Parse(((char)iVER_net[3]).ToString());

                        NewVersion = 'V' + iVER_net[0].ToString() + "." + iVER_net[2].ToString() + iVER_net[3].ToString();

                        reader = new StreamReader(strFile);

                        while (!reader.EndOfStream)
                        {
                            str = reader.ReadLine();

                            // The IHM version comes from the first line containing ":1501", at
                            // characters 21 to 28, using the same pair offsets.
                            if (str.Contains(":1501"))
                            {
                                bretour = true;
                                str = str.Substring(21, 8);
                                break;
                            }
                        }
                        reader.Close();

                        if (bretour)
                        {
                            iIHM_ver_net[0] = Convert.ToInt32("0x" + str.Substring(0, 2), 16);
                            iIHM_ver_net[2] = Convert.ToInt32("0x" + str.Substring(4, 2), 16);
                            iIHM_ver_net[3] = Convert.ToInt32("0x" + str.Substring(6, 2), 16);

                            iIHM_ver_net[0] = int.Parse(((char)iIHM_ver_net[0]).ToString());
                            iIHM_ver_net[2] = int.Parse(((char)iIHM_ver_net[2]).ToString());
                            iIHM_ver_net[3] = int.Parse(((char)iIHM_ver_net[3]).ToString());

                            NewVersion2 = 'V' + iIHM_ver_net[0].ToString() + "." + iIHM_ver_net[2].ToString() + iIHM_ver_net[3].ToString();
                        }

                        int iVerCours = iVER[0] * 100 + iVER[2] * 10 + iVER[3];
                        int iVerNew = iVER_net[0] * 100 + iVER_net[2] * 10 + iVER_net[3];

                        int iIHM_VerCours = iIHM_ver[0] * 100 + iIHM_ver[2] * 10 + iIHM_ver[3];
                        int iIHM_VerNew = iIHM_ver_net[0] * 100 + iIHM_ver_net[2] * 10 + iIHM_ver_net[3];

                        // True if either the main or the IHM number moved in the tested direction.
                        // For example, main 123 against 123 with IHM 110 against 120 returns true
                        // when Reverse is false.
                        if (!Reverse)
                        {
                            if (iVerNew > iVerCours || iIHM_VerNew > iIHM_VerCours)
                                return true;
                        }
                        else
                        {
                            if (iVerNew < iVerCours || iIHM_VerNew < iIHM_VerCours)
                                return true;
                        }
                    }
                }
                else if(Reverse)
                    return true;
                

                return false;
            }

            /// <summary>
            /// Requires the updater, the image and GtiCommX.dll all to be in MAJ before starting
            /// the updater and waiting for it.
            /// </summary>
            public static void Reprog()
            {
                string strFileReprog, strFileMAJ,strCommX;

                strFileReprog = Application.StartupPath + "\\MAJ\\MAJ-GTI2.exe";
                strFileMAJ = Application.StartupPath + "\\MAJ\\GTI2-MAJ.hex";
                strCommX = Application.StartupPath + "\\MAJ\\GtiCommX.dll";

                if (File.Exists(strFileReprog) && File.Exists(strFileMAJ) && File.Exists(strCommX))
                {
                    System.Diagnostics.ProcessStartInfo startInfo = new ProcessStartInfo(strFileReprog);
                    Process.Start(startInfo).WaitForExit();
                }
                else
                    MessageBox.Show("Module de reprogrammation non disponible.\nVerfiez si tous les fichiers sont présents", "Erreur MAJ ...");
            }
        }
         #endregion

        #region FICHIERS INTERNETS

        /// <summary>
        /// Set only after the network list has been fetched successfully, so MAJ_Internet retries
        /// until one fetch succeeds.
        /// </summary>
        static bool IsDownload = false;

        /// <summary>
        /// Fetches the list into _net.cfg under gData.strPATH_TEMPORAIRE, then scans it line by
        /// line. Each matching line is split on ':': field 1 is the version and the last used field
        /// is the expected MD5. Any exception ends the scan silently.
        /// </summary>
        static void ThreadChercheMAJ_NET()
        {
            string str,strValeurNulle="", strValeurMini="1.00",strIHM="";
            string strMD5;
            
            PrendFichierNET_CFG();

            string strPath = gData.strPATH_TEMPORAIRE + "\\_net.cfg";

            try
            {
                if (File.Exists(strPath))
                {
                    StreamReader reader = new StreamReader(strPath);

                    while (!reader.EndOfStream)
                    {
                        str = reader.ReadLine();

                        if (str.ToUpper().Contains("ROM ORPHYLAB"))
                        {
                            // Lines with fewer than three fields are skipped. strValeurNulle only
                            // absorbs the ref output.
                            string[] data = str.Split(':');
                            if (data.Length > 2)
                            {
                                string strVersion = data[1].Replace(" ", ""); ;
                                strMD5 = data[2].ToUpper();
                                // Reverse mode: true when the listed version is newer than the
                                // local image, or when no local image exists.
                                if (OrphyLABprog.NewVersion(strVersion, ref strValeurNulle, true))
                                {
                                    // The image is copied into MAJ only when the download's MD5
                                    // matches, so a bad download leaves the existing image in
                                    // place.
                                    if (PrendFichierNET_FILE("OrphyLAB.hex", gData.strPATH_TEMPORAIRE + "\\_net.rom", strMD5))
                                        File.Copy(gData.strPATH_TEMPORAIRE + "\\_net.rom", Application.StartupPath + "\\MAJ\\OrphyLAB.hex", true);
                                }
                            }
                        }
                        else if (str.ToUpper().Contains("ROM MULTIME"))
                        {
                            string[] data = str.Split(':');
                            if (data.Length > 2)
                            {
                                string strVersion = data[1].Replace(" ", ""); ;
                                strMD5 = data[2].ToUpper();
                                if (ECAPTOOprog.NewVersion(strVersion, ref strValeurNulle, true))
                                {
                                    if (PrendFichierNET_FILE("MULTIME.HEX", gData.strPATH_TEMPORAIRE + "\\_net.rom", strMD5))
                                        File.Copy(gData.strPATH_TEMPORAIRE + "\\_net.rom", Application.StartupPath + "\\MAJ\\MULTIME.hex", true);
                                }
                            }
                        }
                        else if (str.ToUpper().Contains("ROM GTI2"))
                        {
                            string[] data = str.Split(':');
                            // GTI2 lines need four fields: main version, IHM version, then MD5.
                            if (data.Length > 3)
                            {
                                string strVersion = data[1].Replace(" ", ""); ;
                                strIHM = data[2].Replace(" ", ""); ;
                                strMD5 = data[3].ToUpper();
                                if (GTI2prog.NewVersion(strVersion, ref strValeurNulle, strIHM, ref strValeurMini, true))
                                {
                                    if (PrendFichierNET_FILE("GTI2-MAJ.hex", gData.strPATH_TEMPORAIRE + "\\_net.rom", strMD5))
                                        File.Copy(gData.strPATH_TEMPORAIRE + "\\_net.rom", Application.StartupPath + "\\MAJ\\GTI2-MAJ.hex", true);
                                }
                            }
                        }
                    }
                    reader.Close();
                }
            }
            catch { }
        }
        
        /// <summary>
        /// Runs the network pass on a separate thread. It keeps the UI responsive through
        /// Application.DoEvents and waits at most 5000 ms, because TickCount counts milliseconds,
        /// before abandoning the thread.
        /// </summary>
        static void ChercheMAJ_NET()
        {
            long lTick = Environment.TickCount;

            Thread threadPrinc = new Thread(new ThreadStart(ThreadChercheMAJ_NET));
            threadPrinc.Priority = ThreadPriority.Highest;
            threadPrinc.Start();

            do
            {
                Application.DoEvents();
            } while (lTick + 5000 > Environment.TickCount && threadPrinc.IsAlive);

            // A thread still running after the timeout is aborted, so a slow download is cut off.
            if (threadPrinc.IsAlive)
                threadPrinc.Abort();
            threadPrinc = null;
        }

        /// <summary>
        /// Returns the file's MD5 as uppercase hex, or an empty string when the file does not
        /// exist. The expected value must be written in exactly this per-byte {0:X} form, because
        /// callers compare with plain string equality.
        /// </summary>
        static string GetChecksum(string strFile)
        {
            string strCheck = "";

            if (File.Exists(strFile))
            {
                Stream inputStream = File.OpenRead(strFile);

                byte[] md5 = MD5.Create().ComputeHash(inputStream);

                for (int i = 0; i < md5.Length; i++)
                    strCheck += string.Format("{0:X}", md5[i]);

                inputStream.Dispose();
            }

            return strCheck;
        }

        /// <summary>
        /// Downloads strFile from gData.strServeurDownlad to dest and returns true only when the
        /// saved file's checksum equals CHKUM after spaces are removed. Any failure returns false.
        /// </summary>
        static bool PrendFichierNET_FILE(string strFile, string dest, string CHKUM)
        {
            CHKUM = CHKUM.Replace(" ", "");
            bool bretour = false;

            // Removes any earlier download first, so a failed fetch cannot leave a stale file that
            // passes the checksum.
            if (File.Exists(dest))
                File.Delete(dest);

            string strUrl = gData.strServeurDownlad + strFile;

            WebClient objClient = new WebClient();
            try
            {
                StreamReader fichier = new StreamReader(objClient.OpenRead(strUrl));
                StreamWriter fichierLoc = new StreamWriter(dest);

                // The content passes through a StreamReader and a StreamWriter as text, so the
                // checksum is computed over the rewritten file.
                fichierLoc.Write(fichier.ReadToEnd());
 
                fichier.Close();
                fichierLoc.Close();

                if (GetChecksum(dest) == CHKUM)
                    bretour = true;
            }
            catch { }
            
            objClient.Dispose();
            objClient = null;

            return bretour;

        }

        /// <summary>
        /// Fetches the version list "sss.txt" into _net.cfg. On failure IsDownload stays false and
        /// any older _net.cfg left in the temporary folder is still read by the caller.
        /// </summary>
        static void PrendFichierNET_CFG()
        {
            string strUrl = gData.strServeurDownlad + "sss.txt";
            WebClient objClient = new WebClient();
            try
            {
                StreamReader fichier = new StreamReader(objClient.OpenRead(strUrl));
                StreamWriter fichierLoc = new StreamWriter(gData.strPATH_TEMPORAIRE + "\\_net.cfg");
               
                fichierLoc.Write(fichier.ReadToEnd());

                fichier.Close();
                fichierLoc.Close();

                IsDownload = true;
            }
            catch { }

            objClient.Dispose();
            objClient = null;
        }

        /// <summary>
        /// Starts the network check only until one list download has succeeded. The call blocks for
        /// up to about five seconds.
        /// </summary>
        public static void MAJ_Internet()
        {
            if (!IsDownload)
                ChercheMAJ_NET();
        }
        
        /// <summary>
        /// Chooses the checker for the connected device type with Reverse false. A bluetooth
        /// OrphyLAB, a MORPHY or an unknown type gives false, and so does any exception raised
        /// while parsing versions.
        /// </summary>
        public static bool NewVersion(string ActuVersion, ref string NewVersion, string ActuVersion2, ref string NewVersion2)
        {
            bool bretour = false;

            try
            {
                if (Orphys.IsOrphyLAB() && !InterfaceORPHYLAB.m_bluetooth)
                    bretour = OrphyLABprog.NewVersion(ActuVersion, ref NewVersion,false);
                else if (Orphys.IsGTI2())
                    bretour = GTI2prog.NewVersion(ActuVersion, ref NewVersion, ActuVersion2, ref NewVersion2,false);
                else if (Orphys.IsECAPTOO())
                    bretour = ECAPTOOprog.NewVersion(ActuVersion, ref NewVersion, false);
                else if (Orphys.IsMORPHY())
                {
                } 
            }
            catch
            { }

            return bretour;
        }

        /// <summary>
        /// Starts the updater that matches the device type. The OrphyLAB branch has no bluetooth
        /// test, unlike NewVersion.
        /// </summary>
        public static void Reprog()
        {
            if (Orphys.IsOrphyLAB())
                OrphyLABprog.Reprog();
            else if (Orphys.IsGTI2())
                GTI2prog.Reprog();
            else if (Orphys.IsECAPTOO())
                ECAPTOOprog.Reprog();

        }
        #endregion
    }
}
