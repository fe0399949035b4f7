/*
 * Holds one lab-session configuration in the static TP structure and moves it between XML files,
 * zip archives, network memory streams, the live signal lists in ClsVariables and outside analysis
 * programs. Saving writes XML sections through the private Save* helpers, and SaveFichierTP then
 * turns the file into a zip. Loading unzips into a temporary folder, fills TP from the XML, and
 * Copy_TP_To_Signal rebuilds the live signals from it. FichierToSendUDP reuses the same section
 * writers for a memory stream that the MemoryStream overloads of the readers parse back. Readers
 * swap '.' for ',' in element text before parsing with the current culture.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

using Microsoft.Win32;

using VisuControls;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using NDde.Client;
using System.Diagnostics;
using System.Security;

namespace AlvaVio
{
    /// <summary>
    /// Every member is static, so TP and Filtre are process-wide state: each load overwrites
    /// whatever an earlier load or edit left there. The save methods read the _TP passed to them,
    /// and also read ClsVariables, gData and Orphys directly.
    /// </summary>
    public class Fichiers
    {
        #region DEFINES

        #region DEFINES (Structures)

        //FICHIER
        [Serializable]
        public struct _TP
        {
            /// <summary>
            /// Sized to 50 by Initialize, then replaced by the XML readers with an array holding
            /// one entry per FEUILLE element. The DATAS, MEMO and REF_SPECTRE readers also replace
            /// it. NbFeuilles, not the array length, bounds SaveFeuilles and the sheet lookup in
            /// Copy_TP_To_Signal.
            /// </summary>
            public _FEUILLE[] FEUILLES;
            /// <summary>
            /// Twelve entries after Initialize, then replaced by one entry per CAPTEURS element
            /// when a TP is parsed. NbSignaux bounds SaveSignaux.
            /// </summary>
            public _CAPTEUR[] CAPTEUR;
            /// <summary>
            /// Allocated only by LectureFichierTP_GEN, one entry per OUTILS element, and counted by
            /// NbOutils. Because the array is shared by reference, SaveOutils can change entries
            /// that the caller also sees.
            /// </summary>
            public _OUTILS[] OUTILS;
            /****************************************/
            public _ACQUI Acqui;
            /// <summary>
            /// Always written as a CONFIG_GENE block. On load, IsGenerateur records whether that
            /// block was present.
            /// </summary>
            public _GENERATEUR Generateur;
            /// <summary>
            /// Written as CONFIG_GENE_SA0 only when gData._Config_Logiciel._Config_SA0 is above
            /// zero, so IsGenerateurSA0 after a load tells whether the saving side had that output
            /// enabled; GenerateurSA1 follows the same rule with _Config_SA1.
            /// </summary>
            public _GENERATEUR_SA GenerateurSA0;
            public _GENERATEUR_SA GenerateurSA1;
            /****************************************/
            public byte TypeInterface;
            /****************************************/
            public byte NbOutils;
            /// <summary>
            /// Both counts are the number of parsed elements cast to byte; with no element of that
            /// kind the reader stores 0.
            /// </summary>
            public byte NbSignaux;
            public byte NbFeuilles;
            /****************************************/
            public byte IsGenerateur;
            /// <summary>
            /// Reset to 0 before their blocks are searched and set to 1 only when a CONFIG_GENE_SA0
            /// or CONFIG_GENE_SA1 element is found.
            /// </summary>
            public byte IsGenerateurSA0;
            public byte IsGenerateurSA1;
            /****************************************/
            public bool ZIP;
            /// <summary>
            /// Read from CONFIG_SYSTEME/VIDEO. When true, TP_Compresse also packs the file named by
            /// gData.strPATH_VIDEO into the archive.
            /// </summary>
            public bool VIDEO;

            /// <summary>
            /// Initialisation du fichier TP
            /// </summary>
            public void Initialize()
            {
                // Only the two arrays, ZIP and ClavierNom are reset. Every other field keeps its
                // value from a previous TP until the parser overwrites it.
                FEUILLES = new _FEUILLE[50];
                // LectureFichierTP_GEN presets DB15 on twelve capteur entries before it
                // reallocates this array. It therefore needs at least twelve entries here, which
                // is why both LectureFichierTP overloads call Initialize first.
                CAPTEUR = new _CAPTEUR[12];
                ZIP = false;
                Acqui.ClavierNom = "";
            }
        }

        /// <summary>
        /// One graph sheet as stored in a FEUILLE element. Every field goes through Import or is
        /// copied as text, so an absent or unparsable number loads as 0.
        /// </summary>
        [Serializable]
        public struct _FEUILLE
        {
            public byte TypeFeuille;
            public string TitreFeuille;
            public byte NbCourbes;
            /// <summary>
            /// Sheet number that the comma lists in _CAPTEUR.Feuille refer to. Copy_TP_To_Signal
            /// attaches a live signal only to numbers found among the first NbFeuilles entries.
            /// </summary>
            public int NumFeuille;
            public byte Separe;
            public byte Auto;
            public byte Black;
            /// <summary>
            /// Window position and size, read through the int branch of Import.
            /// </summary>
            public int POSX;
            public int POSY;
            public int WIDTH;
            public int HEIGHT;
            /// <summary>
            /// Kept as raw text. Unlike the numeric fields, it is stored exactly as the element
            /// text after the global '.' to ',' swap.
            /// </summary>
            public string ZOOM;
        }

        /// <summary>
        /// Settings of one signal as stored in a CAPTEURS element. Copy_Signal_To_TP fills it from
        /// a live signal, and Copy_TP_To_Signal turns it back into one.
        /// </summary>
        [Serializable]
        public struct _CAPTEUR
        {
            /// <summary>
            /// Sensor identifier. The reader adds 1000 to values below 100. Copy_TP_To_Signal takes
            /// its virtual-signal path for 254, and also copies Nom into NomSignal for values 100
            /// to 199.
            /// </summary>
            public short RECO;
            public byte GAMME;
            /// <summary>
            /// Marks a stored copy of a signal. Copy_TP_To_Signal appends such entries through
            /// AddSauvegardes instead of writing them over a list position. SaveSignaux leaves them
            /// out when called with boolTP true.
            /// </summary>
            public bool _SaveEnable;
            public int _SaveNum;
            /// <summary>
            /// Sends reconstruction through ClsVariables.Courbes.AddManuel instead of
            /// gData.AjouteCapteurDansListe.
            /// </summary>
            public bool _manuel;
            /// <summary>
            /// Connector number derived from Numserie by Copy_Signal_To_TP, with 255 for any result
            /// outside the accepted range. Copy_TP_To_Signal passes it to AjouteCapteurDansListe
            /// whenever no connector is forced.
            /// </summary>
            public short DB15;
            /// <summary>
            /// In the three data exports, 0 selects Unite as the column unit and any other value
            /// selects Unite2.
            /// </summary>
            public short Calibre;
            /// <summary>
            /// Feuille and Axe are comma lists of equal length. Position k pairs sheet number k
            /// with axis k, as split out of GraphsAssocies by Copy_Signal_To_TP.
            /// </summary>
            public string Feuille;
            public string Axe;
            /// <summary>
            /// Four comma-separated 0/1 flags: linear, adaptive, 50 Hz and 100 Hz filters, in that
            /// order.
            /// </summary>
            public string Filtre;
            /// <summary>
            /// Set to 10 whenever the reader meets RECO, so a NumLineraire element must follow RECO
            /// to take effect.
            /// </summary>
            public byte numLineaire;
            /// <summary>
            /// ARGB integer from Color.ToArgb. The reader presets blue at RECO, and a later Couleur
            /// element replaces it.
            /// </summary>
            public int Couleur;
            public string Formule;
            public byte Forme;
            public string Nom;
            /// <summary>
            /// Gain, Offset and Adjust copy Virtuel.fGain, Virtuel.fOffset and
            /// Virtuel.GrandeurVirtuel at save time. On load, Copy_TP_To_Signal restores the
            /// scaling from Virtuel, not from these three.
            /// </summary>
            public float Gain;
            public float Offset;
            public string Unite;
            public string Unite2;
            public byte Adjust;
            /// <summary>
            /// Taken from Math.CalibreMoins and Math.CalibrePlus. For a RECO 254 signal they become
            /// both the tension range and the calibre range on load.
            /// </summary>
            public float Min;
            public float Max;
            public byte RADAR;
            /****************************************/
            public _GRANDEUR_VIRTUELLE_N Virtuel;
            /// <summary>
            /// Calibrage is copied into the structure but SaveSignaux writes none of it. The reader
            /// therefore gives every parsed capteur gain 1 and offset 0.
            /// </summary>
            public _GRANDEUR_VIRTUELLE_N Calibrage;
            public _AXE_VIRTUELLE_N AxeVirtuel;
        }

        //OUTILS
        [Serializable]
        public struct _OUTILS
        {
            /// <summary>
            /// Describes a graph tool placed on sheet NumFeuille: up to ten points plus step, type
            /// and legend settings. Each is saved under an element with its own name and read back
            /// through Import, so missing numbers load as 0.
            /// </summary>
            public int NumFeuille;
            public byte TypeOutils;
            public byte NumZone;
            /*******************************************/
            public float P1_X;
            public float P1_Y;
            public float P2_X;
            public float P2_Y;
            public float P3_X;
            public float P3_Y;
            public float P4_X;
            public float P4_Y;
            public float P5_X;
            public float P5_Y;
            public float P6_X;
            public float P6_Y;
            public float P7_X;
            public float P7_Y;
            public float P8_X;
            public float P8_Y;
            public float P9_X;
            public float P9_Y;
            public float P10_X;
            public float P10_Y;
            /// <summary>
            /// _TimeStep, _NbStep, _MaxTemp and the two type bytes are stored and restored as they
            /// are. No member of this class computes with them.
            /// </summary>
            public float _TimeStep;
            public int _NbStep;
            public float _MaxTemp;
            public byte _Type_DeltaT;
            public byte _Type_Pente;
            public string strLegende;
        }

        //ACQUI
        [Serializable]
        public struct _ACQUI
        {
            /// <summary>
            /// Acquisition settings from CONFIG_ACQUI, written by SaveAcqui and read by
            /// LectureFichierTP_GEN.
            /// </summary>
            public byte TypeAcqui;
            /// <summary>
            /// Declared short, but reader and writer both send it through the byte branch of
            /// Import, so loaded values stay within 0 to 255.
            /// </summary>
            public short Detection;
            public byte Trig;
            public byte TrigNumvoie;
            public int Seuil;
            public byte Pretrig;
            public byte Front;
            /// <summary>
            /// NbPts and Temps give every restored signal its sample step as Temps / NbPts. For
            /// example, 10 over 1000 points gives 0.01.
            /// </summary>
            public int NbPts;
            public float Temps;
            /// <summary>
            /// Initialize sets this name to an empty string. SaveAcqui escapes it and ClavierUnite
            /// for XML.
            /// </summary>
            public string ClavierNom;
            public string ClavierUnite;
            public float ClavierMax;
            public float ClavierMin;
            public float valEchLong;
            public float valTimeLong;
            public int unitEchLong;
            public int unitTimeLong;
            public int SVT_Val;
            public byte SVT_Unite;
        }

        //STRUCTURE GENERATEUR
        [Serializable]
        public struct _GENERATEUR
        {
            /// <summary>
            /// Same first six fields as _GENERATEUR_SA, so the generator blocks share element names
            /// inside different parent elements.
            /// </summary>
            public byte TypeSignal;
            public byte Rapport;
            public string Formule;
            public float Amplitude;
            public float Offset;
            public float Frequence;
        }

        [Serializable]
        public struct _GENERATEUR_SA
        {
            /// <summary>
            /// Settings of one of the two optional generator outputs, saved as CONFIG_GENE_SA0 or
            /// CONFIG_GENE_SA1.
            /// </summary>
            public byte TypeSignal;
            public byte Rapport;
            public string Formule;
            public float Amplitude;
            public float Offset;
            public float Frequence;
            /// <summary>
            /// NbImp through Active exist only in this variant.
            /// </summary>
            public short NbImp;
            /// <summary>
            /// Declared float but read through the byte branch of Import, so a value with decimals
            /// or above 255 loads as 0.
            /// </summary>
            public float Pic;
            public float Periode;
            public float Tension;
            public float Depart;
            public byte Active;
        }

        [Serializable]
        public struct _FILTRE
        {
            /// <summary>
            /// Filled by LireConfigFiltre from the three lines that follow the first eighteen of
            /// Filtre.txt.
            /// </summary>
            public byte Type;
            public float Frequence;
            public float Plage;
        }

        [Serializable]
        public struct _AXE_VIRTUELLE_N
        {
            /// <summary>
            /// Axis override saved as AxeENA, AxeMAX and AxeMIN.
            /// </summary>
            public bool GrandeurVirtuel;
            public float MAX;
            public float MIN;
        }

        [Serializable]
        public struct _GRANDEUR_VIRTUELLE_N
        {
            /// <summary>
            /// Linear rescaling of a signal, saved under element names prefixed with v.
            /// </summary>
            public bool GrandeurVirtuel;
            public float fGain;
            public float fOffset;
            public string strUnite;
            /// <summary>
            /// These PointF fields are why TPBinder admits PointF next to the structures nested in
            /// Fichiers.
            /// </summary>
            public PointF PointA;
            public PointF PointB;
        }
        #endregion

        #region VARIABLES

        /// <summary>
        /// Only LireConfigFiltre assigns it. A failed TryParse there leaves the matching field at
        /// 0.
        /// </summary>
        public static _FILTRE Filtre;
        /// <summary>
        /// The one TP instance that every reader fills and that Serialize, Deserialize and
        /// Copy_TP_To_Signal use. The save methods take a _TP argument instead, which callers may
        /// pass as this value.
        /// </summary>
        public static _TP TP;
        #endregion

        #endregion

        #region FONCTION PUBLIQUE

        #region COMPRESSION ZIP / ZIP

        /// <summary>
        /// Limite les types acceptés à la lecture d'un fichier TP
        /// </summary>
        private sealed class TPBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the recorded name and judges arrays by their element type. Only types
            /// nested in Fichiers, PointF, and arrays of them are returned. For example, _CAPTEUR[]
            /// passes through its element _CAPTEUR, while any other name throws
            /// SerializationException, which ends the reading loop in Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // The second lookup ignores the recorded assembly name and searches this assembly,
                // so a record whose assembly name does not resolve can still bind to the same
                // nested type.
                Type type = Type.GetType(typeName + ", " + assemblyName, false) ?? typeof(Fichiers).Assembly.GetType(typeName, false);
                Type element = (type != null && type.IsArray) ? type.GetElementType() : type;
                if (element == null || !(element.DeclaringType == typeof(Fichiers) || element == typeof(PointF)))
                    throw new SerializationException("Type non autorisé : " + typeName);
                return type;
            }
        }

        /// <summary>
        /// Sérialiser un fichier TP
        /// </summary>
        /// <param name="src">Structure TP</param>
        /// <param name="fichier">Nom du fichier</param>
        public static void Serialize(_TP src, string fichier)
        {
            // An existing file is opened in Append mode, so every call adds one more _TP record
            // after the previous ones. Deserialize reads them in order and keeps the last.
            BinaryFormatter formatter = new BinaryFormatter();
            Stream MonFlux;
            //S'il existe déja, on ajoute l'enregistrement à la fin
            if (!File.Exists(fichier))
                MonFlux = new FileStream(fichier, FileMode.Create);
            else
                MonFlux = new FileStream(fichier, FileMode.Append);

            formatter.Serialize(MonFlux, src);
            MonFlux.Close();
        }

        /// <summary>
        /// Lire un fichier TP
        /// </summary>
        /// <param name="fichier">Nom du fichier</param>
        /// <returns>Vrai si le fichier existe</returns>
        public static bool Deserialize(string fichier)
        {
            // The binder is set before any record is read, so every type in the stream goes
            // through TPBinder.
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new TPBinder();
            // A missing file returns false and leaves TP untouched.
            if (!File.Exists(fichier))
                return false;
            //Charge le fichier
            Stream MonFlux = new FileStream(fichier, FileMode.Open);
            // Reads records back to back until one throws, which happens at end of stream or on a
            // type TPBinder rejects. TP then holds the last record read successfully. The method
            // returns true even when no record could be read.
            while (true)
            {
                try
                {
                    TP = (_TP)formatter.Deserialize(MonFlux);
                    MonFlux.Flush();
                }
                catch
                {
                    break;
                }
            }

            MonFlux.Close();
            return true;
        }

        /// <summary>
        /// Replaces the file at zipFilename with a zip holding that file and its attachments. The
        /// archive is built in a sibling _tmp.lab file, which is copied over the original only
        /// after Finish and Close, and then deleted.
        /// </summary>
        public static void TP_Compresse(string zipFilename)
        {
            ZipOutputStream zipStream = null;
            // The temporary archive lives in the same folder as the TP, so an earlier _tmp.lab
            // there is overwritten by FileMode.Create.
            string strFolder = Path.GetDirectoryName(zipFilename);
            try
            {
                zipStream = new ZipOutputStream(new FileStream(strFolder + "\\_tmp" + ".lab", FileMode.Create, FileAccess.Write));
                // 9 is the highest deflate level SharpZipLib accepts.
                zipStream.SetLevel(9);
                // Zip the file
                using (FileStream strmSrc = File.OpenRead(zipFilename))
                {
                    byte[] buffer = new byte[strmSrc.Length];
                    strmSrc.Read(buffer, 0, buffer.Length);
                    // The entry keeps the TP file's own name. TP_Decompresse later uses that name
                    // to locate the XML among the extracted files.
                    ZipEntry zipEntry = new ZipEntry(Path.GetFileName(zipFilename));
                    zipStream.PutNextEntry(zipEntry);
                    zipStream.Write(buffer, 0, buffer.Length);
                }

                // Zip the contents.
                for (int i = 0; i < gData.ListStringTP.Count; i++)
                {
                    string strFile = gData.ListStringTP[i].strPath;

                    // Only attachments flagged CopyToPath and present on disk are packed. Others
                    // stay as path references inside FILES_TP.
                    if (gData.ListStringTP[i].CopyToPath)
                    {
                        if (File.Exists(strFile))
                        {
                            FileStream strSrc = File.OpenRead(strFile);
                            byte[] buffer = new byte[strSrc.Length];
                            strSrc.Read(buffer, 0, buffer.Length);
                            // Entries are stored under the bare file name, which is why
                            // Convert_string_TP rebuilds copied paths as extraction folder plus
                            // Path.GetFileName.
                            ZipEntry zipEntry = new ZipEntry(Path.GetFileName(strFile));
                            zipStream.PutNextEntry(zipEntry);
                            zipStream.Write(buffer, 0, buffer.Length);
                        }
                    }
                }

                // With VIDEO set, gData.strPATH_VIDEO must be readable. If OpenRead throws,
                // control jumps to the catch before the original file is replaced.
                if (TP.VIDEO)
                {
                    FileStream strSrc = File.OpenRead(gData.strPATH_VIDEO);
                    byte[] buffer = new byte[strSrc.Length];
                    strSrc.Read(buffer, 0, buffer.Length);
                    ZipEntry zipEntry = new ZipEntry(Path.GetFileName(gData.strPATH_VIDEO));
                    zipStream.PutNextEntry(zipEntry);
                    zipStream.Write(buffer, 0, buffer.Length);
                }
                // Finish writes the zip central directory; the archive cannot be read back before
                // this and Close have run.
                zipStream.Finish();
                zipStream.Close();
                

                // The original is deleted first because File.Copy without an overwrite flag throws
                // when the destination exists.
                if (File.Exists(zipFilename))
                    File.Delete(zipFilename);
                File.Copy(strFolder + "\\_tmp" + ".lab", zipFilename);
                File.Delete(strFolder + "\\_tmp" + ".lab");
            }
            catch(Exception E)
            {
                // Every failure is shown in a message box and swallowed, so SaveFichierTP returns
                // normally whether or not compression succeeded.
                MessageBox.Show(E.Message);
            }
            
        }

        /// <summary>
        /// Unpacks a TP archive into Personal\AlvaVio\_tmp and rewrites zipFilename to the
        /// extracted XML, setting TP.ZIP on success. LectureFichierTP calls it before XmlDoc.Load,
        /// so the caller parses the extracted copy.
        /// </summary>
        public static void TP_Decompresse(ref string zipFilename)
        {
            // Cleared first so that any failure below leaves ZIP false.
            TP.ZIP = false;
            ZipInputStream zipStream = null;
            FileInfo flInfo = new FileInfo(zipFilename);

            //On garde en memoire le repertoire d'accès pour la sauvegarde
            try
            {
                // Remembers the folder and base name of the opened file as the save target. A path
                // containing _tmp is skipped so that reopening an extracted copy keeps the earlier
                // target.
                if(!zipFilename.Contains("_tmp"))
                    gData.FICHIER_TP_SAVE = Path.GetDirectoryName(zipFilename) + "\\" + Path.GetFileNameWithoutExtension(zipFilename);
            }
            catch { }

            // Fixed extraction folder under the user's documents. Every full extraction deletes
            // and recreates it.
            string strLocation = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\_tmp";

            // A path already inside the extraction folder is taken as unpacked earlier. ZIP is set
            // and the file is used as it is, with no extraction.
            if (zipFilename == strLocation + "\\" + Path.GetFileName(zipFilename) && File.Exists(zipFilename))
            {
                TP.ZIP = true;
                return;
            }

            
            try
            {
                 // From here on, any exception lands in the catch, which deletes the extraction
                 // folder and clears FICHIER_TP_SAVE.
                 zipStream = new ZipInputStream(new FileStream(zipFilename, FileMode.Open, FileAccess.Read));
                try
                {
                    if (Directory.Exists(strLocation))
                    {
                        // Failure to delete is ignored, and CreateDirectory below succeeds on a
                        // folder that already exists.
                        Directory.Delete(strLocation, true);
                    }
                }
                catch { }

                Directory.CreateDirectory(strLocation);
                ZipEntry theEntry;
                // Full path with a trailing separator. Every extracted path must start with it.
                string strBase = Path.GetFullPath(strLocation + "\\");

                while ((theEntry = zipStream.GetNextEntry()) != null)
                {
                    // An entry whose combined path leaves the extraction folder, such as a name
                    // starting with ..\, is skipped instead of written.
                    string strTarget = Path.GetFullPath(Path.Combine(strLocation, theEntry.Name));
                    if (!strTarget.StartsWith(strBase, StringComparison.OrdinalIgnoreCase))
                        continue;

                    if (theEntry.IsDirectory)
                    {
                        Directory.CreateDirectory(strLocation + "\\" + theEntry.Name);
                    }
                    else
                    {
                        // Creates the parent folders of nested entries before the file is written.
                        if (!Directory.Exists(strLocation + "\\" + Path.GetDirectoryName(theEntry.Name)))
                            Directory.CreateDirectory(strLocation + "\\" + Path.GetDirectoryName(theEntry.Name));

                        if (File.Exists(strLocation + "\\" + theEntry.Name))
                            File.Delete(strLocation + "\\" + theEntry.Name);

                        using (FileStream sourceMemStream = new FileStream(strLocation + "\\" + theEntry.Name, FileMode.Create, FileAccess.Write))
                        {
                            int size;
                            byte[] data = new byte[4096];
                            // Copies the current entry in 4096-byte chunks until Read returns 0,
                            // which ZipInputStream does at the end of that entry.
                            while ((size = zipStream.Read(data, 0, 4096)) > 0)
                            {
                                sourceMemStream.Write(data, 0, size); 
                            }
                            sourceMemStream.Dispose();
                        }

                        // MODIF SPECIFIQUE POUR LE FICHIER DE RECONN
                        if (string.Compare(flInfo.Extension.ToLower(),  new FileInfo(strLocation + "\\" + theEntry.Name).Extension.ToLower()) >= 0)
                        {
                            // Reached when the opened file's extension sorts equal to or after the
                            // entry's under the culture-aware compare above. The entry is then
                            // copied under the opened file's name if its full path sorts before
                            // that name. Example: opening b.lab that contains a.lab gives equal
                            // extensions and ...\a.lab before ...\b.lab, so a.lab is also written
                            // as ...\b.lab.
                            FileInfo flNewINFO = new FileInfo(strLocation + "\\" + theEntry.Name);
                            
                            string newFile = flNewINFO.FullName;
                            string oldFile = Path.Combine(flNewINFO.DirectoryName, flInfo.Name);
                            if (string.Compare(newFile, oldFile) < 0)
                            {
                                if (File.Exists(oldFile))
                                    File.Delete(oldFile);
                                File.Copy(flNewINFO.FullName, oldFile);
                                // Only the bare name is kept here. The assignment after the loop
                                // puts the extraction folder back in front.
                                zipFilename = flInfo.Name;
                            }
                        }
                    }
                }
                // Whether or not a copy happened, the caller now points at the extracted file
                // carrying the opened file's name, the entry TP_Compresse stored under that name.
                zipFilename = strLocation + "\\" + Path.GetFileName(zipFilename);
                TP.ZIP = true;
            }
            catch
            {
                // zipFilename keeps the path passed in and ZIP stays false, so LectureFichierTP
                // goes on to load that original path.
                if (Directory.Exists(strLocation))
                {
                    Directory.Delete(strLocation, true);
                }
                gData.FICHIER_TP_SAVE = "";
            }
            finally
            {
                // Disposing the zip stream also releases the archive file opened for it.
                if (zipStream != null)
                {
                    zipStream.Dispose();
                    zipStream = null;
                }
            }
        }

        #endregion

        #region SAUVEGARDE EXTERNE
        /// <summary>
        /// Retourner le temps en fonction de l'index spécifié
        /// </summary>
        /// <param name="index">Index du temps</param>
        /// <param name="Liste">Liste des index pour les signaux en cours</param>
        /// <returns>Valeur du temps</returns>
        public static float GetTime(int index, List<short> Liste)
        {
            // Returns the X of point index from the first signal in Liste that has such a point.
            // Signals whose m_ActuTab is too short throw and are skipped. Example: with Liste {3,
            // 5}, signal 3 holding 100 points and signal 5 holding 200, index 150 returns signal
            // 5's X.
            int i;
            //Puisque on récupère le temps, on va prendre les données temps du premier signal
            for (i = 0; i < Liste.Count; i++)
            {
                try
                {
                    PointF pt = ClsVariables.Courbes.Signal[Liste[i]].m_ActuTab[index];
                    float fTime = pt.X;
                    return fTime;
                }
                catch
                {
                    continue;
                }
            }

            // Returned when Liste is empty or no listed signal reaches index.
            return -1;
        }

        /// <summary>
        /// Sauvegarde des données sur Regressi
        /// </summary>
        public static void RegressiSaveFile(string NameFile, int NumFiche)
        {
            // Writes the signals attached to sheet NumFiche as a .rw3 text file chosen in a
            // dialog, then opens it in the program registered under Software\Regressi\Regressi.
            // The dialog result replaces the NameFile argument.
            bool Analogique = false;
            // Position in Liste of the abscissa signal. It stays -1 when every selected signal is
            // analog, and a synthetic time column t is then written.
            short NumTemps = -1;
            short NbGraph = 0;
            short i, j;
            int NbMAX = 0;
            List<short> Liste = new List<short>();
            float PasTotal = 0;
            //Choix du fichier
            SaveFileDialog dlgSAVE = new SaveFileDialog();
            dlgSAVE.Title = "Sauvegarde du fichier Regressi ...";
            dlgSAVE.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlgSAVE.Filter = "rw3 (*.rw3)|*.rw3";
            // Cancelling the dialog returns before anything is written.
            if (dlgSAVE.ShowDialog() == DialogResult.OK)
                NameFile = dlgSAVE.FileName;
            else
                return;
            dlgSAVE.Dispose();

            //Recherche parmis les graphs déja définis par leur temps
            for (i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                // gData.IsFicheDansGraph decides membership and reports through Analogique whether
                // the signal is analog. The last non-analog signal found becomes the abscissa.
                if (gData.IsFicheDansGraph(i, NumFiche, ref Analogique))
                {
                    // The row count is the largest NbMaxData among the selected signals. Shorter
                    // signals are padded with 0 in the data loop.
                    if (ClsVariables.Courbes.Signal[i].NbMaxData > NbMAX)
                            NbMAX = ClsVariables.Courbes.Signal[i].NbMaxData;

                    if (ClsVariables.Courbes.Signal[i].TimeStep > PasTotal)
                        PasTotal = (float)ClsVariables.Courbes.Signal[i].TimeStep;
                    
                    Liste.Add(i);
                    NbGraph++;
                    if (!Analogique)    
                        NumTemps = (short)(Liste.Count - 1);    // place dans Liste
                }
            }


            // Code page 1252 writes the £ section markers and accented characters as single bytes.
            StreamWriter SW = new StreamWriter(NameFile, false, Encoding.GetEncoding(1252));
            /*----------------------*/
            /* Entete               */
            /*----------------------*/
            SW.WriteLine("EVARISTE REGRESSI WINDOWS 1.0");
            /*----------------------*/
            /* Noms Variables       */
            /*----------------------*/
            short pasTemps = 0;
            // Every section header carries a column count after £. Without an abscissa signal, the
            // count is NbGraph + 1 to include t. Example: three analog signals give £4 NOM VAR,
            // then t and three names, each suffixed with _ and its Liste position. Two signals
            // whose second is non-analog give £2, with that signal's name first.
            if (NumTemps < 0)
            {
                pasTemps = 1;
                SW.WriteLine("£" + (NbGraph + 1).ToString() + " NOM VAR");
                SW.WriteLine("t");
            }
            else
            {
                SW.WriteLine("£" + NbGraph.ToString() + " NOM VAR");
                SW.WriteLine(ClsVariables.Courbes.Signal[Liste[NumTemps]].Info.NomSignal + "_" + i);
            }
            if (Liste.Count > 0)
            {
                for (i = 0; i < Liste.Count; i++)
                {
                    if (i != NumTemps)
                        SW.WriteLine(ClsVariables.Courbes.Signal[Liste[i]].Info.NomSignal + "_" + i);
                }
            }
            /*----------------------*/
            /* Type des variables   */
            /* 0 Mesurée            */
            /* 1 Calculée           */
            /*----------------------*/
            SW.WriteLine("£" + (NbGraph +pasTemps).ToString() + " GENRE VAR");
            // One 0 per column, the extra one covering t when it is present.
            if (NumTemps < 0)
                SW.WriteLine("0");

            if (Liste.Count > 0)
            {
                for (i = 0; i < Liste.Count; i++)
                    SW.WriteLine("0");
            }
            /*----------------------*/
            /* Unité des variables  */
            /*----------------------*/     
            SW.WriteLine("£" + (NbGraph +pasTemps).ToString() + " UNITE VAR");
            // Units follow the column order: s for t or the abscissa's Unite, then each other
            // signal's Unite or Unite2 according to Calibre.
            if (NumTemps < 0)
                SW.WriteLine("s");
            else
                SW.WriteLine(ClsVariables.Courbes.Signal[Liste[NumTemps]].Info.Unite);       
            if (Liste.Count > 0)
            {
                for (i = 0; i < Liste.Count; i++)
                {
                    if (i != NumTemps)
                    {
                        if (ClsVariables.Courbes.Signal[Liste[i]].Info.Calibre == 0)
                            SW.WriteLine(ClsVariables.Courbes.Signal[Liste[i]].Info.Unite);
                        else
                            SW.WriteLine(ClsVariables.Courbes.Signal[Liste[i]].Info.Unite2);
                    }
                }
            }
            /*----------------------*/
            /* Incertitude          */
            /*----------------------*/
            SW.WriteLine("£" + (NbGraph + pasTemps).ToString() + " INCERTITUDE");
            if (NumTemps < 0)
                SW.WriteLine("");
            if (Liste.Count > 0)
            {
                for (i = 0; i < Liste.Count; i++)
                    SW.WriteLine("");
            }
            /*----------------------*/
            /* Calcul trigo         */
            /*----------------------*/
            SW.WriteLine("£1 TRIGO");
            // The TRIGO, LOG, ACQUISITION and PAGE COMMENT sections always hold one fixed value
            // under a £1 header.
            SW.WriteLine("0");
            /*----------------------*/
            /* Calcul Lg(x,y)       */
            /*----------------------*/
            SW.WriteLine("£1 LOG");
            SW.WriteLine("0");
            /*----------------------*/
            /* Origine Fichier      */
            /*----------------------*/
            SW.WriteLine("£1 ACQUISITION");
            SW.WriteLine("Fichier");
            /*----------------------*/
            /* Commentaire          */
            /*----------------------*/
            SW.WriteLine("£1 PAGE COMMENT");
            SW.WriteLine("");

            /*----------------------*/
            /* Envoi des datas      */
            /*----------------------*/
            List<string> listSTR = new List<string>();
            // Rows are built into a list first because the VALEUR VAR header must carry the number
            // of rows actually produced. A row that throws is dropped and not counted.
            for (i = 0; i < NbMAX; i++)
            {
                // Lets the message loop run between rows during long exports.
                Application.DoEvents();
                try
                {
                    string StrLigne;
                    // The first column is t from GetTime or the abscissa's Y. The other columns
                    // skip the abscissa position so it is not written twice.
                    if (NumTemps < 0)
                        StrLigne = GetTime(i, Liste).ToString() + " ";
                    else
                        StrLigne = ClsVariables.Courbes.Signal[Liste[NumTemps]].m_ActuTab[i].Y.ToString() + " ";
                    
                    if (Liste.Count > 0)
                    {
                        for (j = 0; j < Liste.Count; j++)
                        {
                            if (j != NumTemps)
                            {
                                if (i < ClsVariables.Courbes.Signal[Liste[j]].m_ActuTab.Count)
                                    StrLigne = StrLigne + ClsVariables.Courbes.Signal[Liste[j]].m_ActuTab[i].Y.ToString() + " ";
                                else
                                    StrLigne += "0 ";
                            }
                        }
                    }
                    // Decimal commas from the current culture become dots, so every number in the
                    // space-separated rows uses a dot whatever the culture.
                    StrLigne = StrLigne.Replace(",", ".");
                    listSTR.Add(StrLigne);
                }
                catch { }
            }
            // The & prefix and row count open the data section.
            SW.WriteLine("&" + listSTR.Count.ToString() + " VALEUR VAR");
            for (i = 0; i < listSTR.Count; i++)
                SW.WriteLine(listSTR[i]);


            SW.WriteLine("£1 ORIGINE TEMPS");
            // The export time is written in the current culture's date format.
            SW.WriteLine(DateTime.Now.ToString());
            

            SW.Close();
            SW.Dispose();

            //Regressi
            RegistryKey myKey = Registry.CurrentUser.OpenSubKey("Software\\Regressi\\Regressi");
            // The program folder is the registry Path value cut at its last backslash, with
            // Regressi.exe appended. For example, C:\Prog\R\file.ini gives C:\Prog\R\Regressi.exe,
            // which is started with the saved file as argument.
            if (myKey != null)
            {
                string strVal = myKey.GetValue("Path").ToString();
                strVal = strVal.Substring(0, strVal.LastIndexOf("\\"));
                strVal += @"\Regressi.exe";

                ProcessStartInfo pInfo = new ProcessStartInfo();
                pInfo.FileName = strVal;
                pInfo.Arguments = NameFile;
                Process.Start(pInfo);
                // Waits one second through gData.WaitTime after starting the process.
                gData.WaitTime(1000);
            }
        }

        /// <summary>
        /// Envoi de données par DDE vers regressi par connexion clip
        /// </summary>
        /// <param name="NameFile"></param>
        public static void RegressiDDE(string NameFile, int NumFiche)
        {
            // Builds the same columns as RegressiSaveFile as tab-separated text, puts it on the
            // clipboard, starts the registered program and sends it a DDE command to take the
            // clipboard content.
            bool Analogique = false;
            short NumTemps = -1;
            short NbGraph = 0;
            short i, j;
            int NbMAX = 0;
            List<short> Liste = new List<short>();
            float PasTotal = 0;
            string StrLigne;
            string var = "";
            //Recherche parmis les graphs déja définis par leur temps
            for (i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                if (gData.IsFicheDansGraph(i, NumFiche, ref Analogique))
                {
                    // The row count here comes from m_ActuTab.Count, whereas RegressiSaveFile and
                    // ExcelSaveFile use NbMaxData.
                    if (ClsVariables.Courbes.Signal[i].m_ActuTab.Count > NbMAX)
                        NbMAX = ClsVariables.Courbes.Signal[i].m_ActuTab.Count;

                    if (ClsVariables.Courbes.Signal[i].TimeStep > PasTotal)
                        PasTotal = (float)ClsVariables.Courbes.Signal[i].TimeStep;

                    Liste.Add(i);
                    NbGraph++;
                    if (!Analogique)
                        NumTemps = (short)(Liste.Count - 1);    // place dans Liste
                }
            }



            /*----------------------*/
            /* Entete               */
            /*----------------------*/
            var = Application.ExecutablePath + "\n";//Partenaire => Mode => Topic => Elements 
            // Header lines are the executable path, Acquisition and Page, then the tab-separated
            // names and units and an empty line before the rows.
            var += "Acquisition" + "\n";
            var += "Page" + "\n";

            // With no selected signal, the name and unit lines are left out and only the three
            // header lines and no rows remain.
            if (Liste.Count > 0)
            {
                if (NumTemps < 0)
                    StrLigne = "t" + "\t";
                else
                    StrLigne = ClsVariables.Courbes.Signal[Liste[NumTemps]].Info.NomSignalComplet + "\t";

                for (i = 0; i < Liste.Count; i++)
                {
                    if (i != NumTemps)
                        StrLigne = StrLigne + ClsVariables.Courbes.Signal[Liste[i]].Info.NomSignalComplet  + "\t";
                }
                // Drops the trailing tab left by the loop.
                StrLigne = StrLigne.Remove(StrLigne.Length - 1);
                var = var + StrLigne + "\n";


                if (NumTemps < 0)
                    StrLigne = "s" + "\t";
                else
                    StrLigne = ClsVariables.Courbes.Signal[Liste[NumTemps]].Info.Unite + "\t";

                if (Liste.Count > 0)
                {
                    for (i = 0; i < Liste.Count; i++)
                    {
                        if (i != NumTemps)
                        {
                            if (ClsVariables.Courbes.Signal[Liste[i]].Info.Calibre == 0)
                                StrLigne = StrLigne + ClsVariables.Courbes.Signal[Liste[i]].Info.Unite + "\t";
                            else
                                StrLigne = StrLigne + ClsVariables.Courbes.Signal[Liste[i]].Info.Unite2 + "\t";
                        }
                    }
                }
                StrLigne = StrLigne.Remove(StrLigne.Length - 1);
                var = var + StrLigne + "\n" + "\n";
            }



            /*----------------------*/
            /* Envoi des datas      */
            /*----------------------*/
            for (i = 0; i < NbMAX; i++)
            {

                try
                {
                    if (NumTemps < 0)
                        StrLigne = GetTime(i, Liste).ToString().ToString() + "\t";
                    else
                        StrLigne = ClsVariables.Courbes.Signal[Liste[NumTemps]].m_ActuTab[i].Y.ToString() + "\t";

                    if (Liste.Count > 0)
                    {
                        for (j = 0; j < Liste.Count; j++)
                        {
                            if (j != NumTemps)
                            {
                                if (i < ClsVariables.Courbes.Signal[Liste[j]].m_ActuTab.Count)
                                    StrLigne = StrLigne + ClsVariables.Courbes.Signal[Liste[j]].m_ActuTab[i].Y.ToString() + "\t";
                                else
                                    StrLigne = StrLigne + (0).ToString() + "\t";
                            }
                        }
                    }
                    // Dots as decimal separators and tabs between columns.
                    StrLigne = StrLigne.Replace(",", ".");
                    var = var + StrLigne + "\n";
                }
                catch { }
            }

            // Replaces the clipboard content with the assembled text, which the DDE command below
            // asks the program to add.
            Clipboard.SetDataObject(var);

            //Regressi
            RegistryKey myKey = Registry.CurrentUser.OpenSubKey("Software\\Regressi\\Regressi");
            
            // Runs only when the registry key exists. The executable path is derived as in
            // RegressiSaveFile, but the program is started without an argument.
            if (myKey != null)
            {
                StrLigne = myKey.GetValue("Path").ToString();
                StrLigne = StrLigne.Substring(0, StrLigne.LastIndexOf("\\"));
                StrLigne += @"\Regressi.exe";

                try
                {
                    //just create a client , no connection yet
                    DdeClient dde = new DdeClient("REGRESSI", "ServeurDDE");
                    // The client targets service REGRESSI, topic ServeurDDE. Connect comes after
                    // the process has been started and given a second, because the DDE server only
                    // exists once the program runs.
                    ProcessStartInfo pInfo = new ProcessStartInfo();
                    pInfo.FileName = StrLigne;
                    Process.Start(pInfo);
                    gData.WaitTime(1000);
                    //connect to your selected client using you application name and a selected topic
                    dde.Connect();

                    // Executes CLIP|ADD with a 200 ms timeout. TryExecute reports failure through
                    // its return value, and any exception in this block is swallowed by the catch.
                    dde.TryExecute("CLIP|ADD", 200);
                    dde.Disconnect();
                    dde.Dispose();
                }
                catch { }
            }
        }

        /// <summary>
        /// Sauvegarde de données sur Excel
        /// </summary>
        public static void ExcelSaveFile(string NameFile, int NumFiche, bool Excel)
        {
            // Writes the sheet's signals as tab-separated text under an .xls name. Depending on
            // the Excel flag, it then opens the file with the program registered for the Excel
            // add-in open verb or with the office suite under the UNO InstallPath key.
            bool Analogique = false;
            short NumTemps = -1;
            short NbGraph = 0;
            short i, j;
            int NbMAX = 0;
            List<short> Liste = new List<short>();
            float PasTotal = 0;
            string strLigne = "";
            //Choix du fichier
            SaveFileDialog dlgSAVE = new SaveFileDialog();
            dlgSAVE.Title = "Sauvegarde du fichier Excel ...";
            dlgSAVE.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlgSAVE.Filter = "xls (*.xls)|*.xls";
             if (dlgSAVE.ShowDialog() == DialogResult.OK)
                    NameFile = dlgSAVE.FileName;
                else
                    return;

            //Recherche parmis les graphs déja définis par leur temps
            for (i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                if (gData.IsFicheDansGraph(i, NumFiche, ref Analogique))
                {
                    if (ClsVariables.Courbes.Signal[i].NbMaxData > NbMAX)
                        NbMAX = ClsVariables.Courbes.Signal[i].NbMaxData;

                    if (ClsVariables.Courbes.Signal[i].TimeStep > PasTotal)
                        PasTotal = (float)ClsVariables.Courbes.Signal[i].TimeStep;

                    Liste.Add(i);
                    NbGraph++;
                    // Stores the signal index, not its Liste position as the other exports do;
                    // only the sign of NumTemps is tested afterwards.
                    if (!Analogique)
                        NumTemps = i;
                }
            }

            try
            {
                // Any exception while writing or launching falls to the message box at the end of
                // the method.
                StreamWriter SW = new StreamWriter(NameFile, false, Encoding.GetEncoding(1252));
                /*----------------------*/
                /* Noms Variables       */
                /*----------------------*/
                // colonne du temps seulement quand aucun signal n'est en abscisse (comme les lignes)
                if (NumTemps < 0)
                    strLigne += "t\t";
                // Unlike the other exports, the abscissa signal is not moved to the front: every
                // selected signal appears in Liste order.
                if (Liste.Count > 0)
                {
                    for (i = 0; i < Liste.Count; i++)
                        strLigne += ClsVariables.Courbes.Signal[Liste[i]].Info.NomSignalComplet + "\t";
                }
                SW.WriteLine(strLigne);
                // An empty line separates the header from the values.
                SW.WriteLine("");

                /*----------------------*/
                /* Envoi des datas      */
                /*----------------------*/
                for (i = 0; i < NbMAX; i++)
                {
                    try
                    {
                        strLigne = "";
                        
                        if (NumTemps < 0)
                            strLigne = strLigne + GetTime(i, Liste).ToString() + "\t";

                        if (Liste.Count > 0)
                        {
                            for (j = 0; j < Liste.Count; j++)
                            {
                                if (i < ClsVariables.Courbes.Signal[Liste[j]].m_ActuTab.Count)
                                    strLigne = strLigne + ClsVariables.Courbes.Signal[Liste[j]].m_ActuTab[i].Y.ToString() + "\t";
                                else
                                    strLigne = strLigne + (0).ToString() + "\t";
                            }
                        }
                        // With a comma decimal culture, any dot left in a row becomes a comma, so
                        // the file uses the culture's separator throughout.
                        if (Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                            strLigne = strLigne.Replace(".", ",");

                        SW.WriteLine(strLigne);
                    }
                    catch { }
                }
                SW.Close();

                //Excel

                RegistryKey myKey;
                // Both keys are read from HKEY_LOCAL_MACHINE; when the key is missing, the file is
                // written but nothing is launched.
                if (!Excel)
                    myKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\OpenOffice.org\UNO\InstallPath");
                else
                    myKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CLASSES\Excel.Addin\shell\open\command");
                if(myKey != null)
                {
                    if (!Excel)
                        strLigne = myKey.GetValue("").ToString() + "\\soffice.exe   ";
                    else
                        strLigne = myKey.GetValue("").ToString();
                    // Removes the last three characters of either string. For the office suite
                    // these are exactly the three spaces appended above; for the add-in command it
                    // is the tail of the registered value. Quotes are then stripped so FileName is
                    // a bare path.
                    strLigne = strLigne.Remove(strLigne.Length - 3, 3);
                    strLigne = strLigne.Replace(@"""", "");
                    Process Proc = new Process();
                    Proc.StartInfo.FileName = strLigne;
                    // The data file is quoted so a path with spaces reaches the program as one
                    // argument.
                    Proc.StartInfo.Arguments = "\"" + NameFile + "\"";
                    Proc.Start();
                }
            }
            catch
            {
                // Shown for any failure after the dialog, including a failed launch.
                MessageBox.Show("Impossible d'acceder à ce fichier", "Erreur d'accès");
            }
        }
        #endregion

        #region CONFIGURATIONS
        /// <summary>
        /// Lecture du fichier de config du générateur
        /// </summary>
        public static bool LireConfigGenerateur()
        {
            // Loads GTI2Gene.cfg into gData.strFonctions, one entry per line. A first pass counts
            // lines so the array can be sized exactly, and a second pass fills it. A missing file
            // returns false and leaves strFonctions as it was.
            string strLine;
            int nb, j;
            string configFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\GTI2Gene.cfg";

            if (File.Exists(configFilename))
            {
                nb = 0;
                //Recherche du nb de lignes
                StreamReader SR = new StreamReader(configFilename);
                while (!SR.EndOfStream)
                {
                    strLine = SR.ReadLine();
                    nb++;
                }
                SR.Close();

                //Lecture de toutes les lignes
                SR = new StreamReader(configFilename);
                gData.strFonctions = new string[nb];
                for (j = 0; j < nb; j++)
                {
                    strLine = SR.ReadLine();
                    gData.strFonctions[j] = strLine;
                }
                SR.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sauvegarde du fichier de config du générateur
        /// </summary>
        public static void SaveConfigGenerateur()
        {
            // Creates the AlvaVio folder when needed and writes each strFonctions entry on its own
            // line, which is the layout LireConfigGenerateur reads back.
            string strConPATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\";
            Directory.CreateDirectory(strConPATH);
            int i;
            StreamWriter SW = new StreamWriter(strConPATH + "GTI2Gene.cfg");
            for (i = 0; i < gData.strFonctions.Length; i++)
            {
                SW.WriteLine(gData.strFonctions[i]);
            }
            SW.Close();
        }

        /// <summary>
        /// Lecture du fichier de configuration du filtre
        /// </summary>
        public static bool LireConfigFiltre()
        {
            // Filtre.txt is read from the executable's folder; a missing file returns false and
            // leaves Filtre unchanged.
            string configFilename = Application.StartupPath + "\\Filtre.txt";
            if (File.Exists(configFilename))
            {
                //Chargement des trames
                StreamReader SR = new StreamReader(configFilename);
                // The first eighteen lines are skipped; only the next three carry settings.
                for (byte i = 0; i < 18; i++)
                    SR.ReadLine();

                string ligne;
                ligne = SR.ReadLine();
                // TryParse leaves 0 in the field for a missing or unparsable line, and the method
                // still returns true.
                byte.TryParse(ligne, out Filtre.Type);

                ligne = SR.ReadLine();
                float.TryParse(ligne, out Filtre.Frequence);

                ligne = SR.ReadLine();
                float.TryParse(ligne, out Filtre.Plage);

                SR.Close(); 
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lecture du fichier de configuration du logiciel
        /// </summary>
        public static void LireConfigLogicielOld()
        {
            //S'il y a un fichier config file
            string configFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\Config.bin";
            // A legacy Config.bin is read once, converted to Config.cfg through
            // SaveConfigLogiciel, and deleted. Later starts therefore take the else branch and
            // read the XML file.
            if (File.Exists(configFilename))
            {
                string strLine;
                //Chargement des trames
                StreamReader SR = new StreamReader(configFilename);
                try
                {
                    // Fields come one per line in a fixed order. Past the end of the file,
                    // ReadLine returns null, TryParse fails and the field becomes 0.
                    strLine = SR.ReadLine();
                    byte.TryParse(strLine, out gData._Config_Logiciel._Config_Reco);
                    strLine = SR.ReadLine();
                    byte.TryParse(strLine, out gData._Config_Logiciel._Config_Outils);
                    strLine = SR.ReadLine();
                    byte.TryParse(strLine, out gData._Config_Logiciel._Config_SA0);
                    strLine = SR.ReadLine();
                    byte.TryParse(strLine, out gData._Config_Logiciel._Config_SA1);
                    strLine = SR.ReadLine();
                    byte.TryParse(strLine, out gData._Config_Logiciel._Config_SVT);
                    strLine = SR.ReadLine();
                    byte.TryParse(strLine, out gData._Config_Logiciel._Config_G0);
                    strLine = SR.ReadLine();
                    byte.TryParse(strLine, out gData._Config_Logiciel._config_ADJUST);
                    strLine = SR.ReadLine();
                    byte.TryParse(strLine, out gData._Config_Logiciel._config_decimal);
                    strLine = SR.ReadLine();
                    gData._Config_Logiciel._Config_Camera = strLine;
                    strLine = SR.ReadLine();
                    // The tenth line holds the interface type and, for type 1, the serial port
                    // after a comma, for example 1,COM3.
                    if (!string.IsNullOrEmpty(strLine))
                    {
                        string[] strSplit = strLine.Split(',');
                        byte.TryParse(strSplit[0], out Orphys.TYPE_INTERFACE);
                        if (Orphys.TYPE_INTERFACE == 1)
                            InterfaceORPHYLAB.ComSerie = strSplit[1];
                    }

                }
                catch { }
                SR.Close();

                // The decimal count is capped at 3 before it is saved.
                if (gData._Config_Logiciel._config_decimal > 3)
                    gData._Config_Logiciel._config_decimal = 3;
                if (gData._Config_Logiciel._config_decimal < 0)
                    gData._Config_Logiciel._config_decimal = 3;

                // Saving must come before the delete, so the settings survive in Config.cfg.
                SaveConfigLogiciel();

                File.Delete(configFilename);
            }
            else
                LireConfigLogiciel();
        }

        /// <summary>
        /// Sauvegarde du fichier de configuration du logiciel
        /// </summary>
        public static void SaveConfigLogiciel()
        {
            // Applies the same cap of 3 decimals as the legacy reader before writing.
            if (gData._Config_Logiciel._config_decimal > 3)
                gData._Config_Logiciel._config_decimal = 3;
            if (gData._Config_Logiciel._config_decimal < 0)
                gData._Config_Logiciel._config_decimal = 3;

            string configFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\" + "Config.cfg";
            // Written by hand, one element per setting. LireConfigLogiciel finds them by element
            // name, so their order does not matter.
            StreamWriter SW = new StreamWriter(configFilename);

            SW.WriteLine("<?xml version=\"1.0\"?>");
            SW.WriteLine("<PAGE>");
            SW.WriteLine("<!--*********************************************************-->");
            SW.WriteLine("<CONFIG>");
            SW.WriteLine("<Reco>" + gData._Config_Logiciel._Config_Reco.ToString() + "</Reco>");
            SW.WriteLine("<Outils>" + gData._Config_Logiciel._Config_Outils.ToString() + "</Outils>");
            SW.WriteLine("<SA0>" + gData._Config_Logiciel._Config_SA0.ToString() + "</SA0>");
            SW.WriteLine("<SA1>" + gData._Config_Logiciel._Config_SA1.ToString() + "</SA1>");
            SW.WriteLine("<SVT>" + gData._Config_Logiciel._Config_SVT.ToString() + "</SVT>");
            SW.WriteLine("<G0>" + gData._Config_Logiciel._Config_G0.ToString() + "</G0>");
            SW.WriteLine("<ADJUST>" + gData._Config_Logiciel._config_ADJUST.ToString() + "</ADJUST>");
            SW.WriteLine("<decimal>" + gData._Config_Logiciel._config_decimal.ToString() + "</decimal>");
            SW.WriteLine("<Camera>" + gData._Config_Logiciel._Config_Camera + "</Camera>");
            SW.WriteLine("<ComPermanent>" + gData._Config_Logiciel.SeriePermanent.ToString() + "</ComPermanent>");
            SW.WriteLine("<Bluetooth>" + gData._Config_Logiciel._Config_Bluetooth + "</Bluetooth>");
            SW.WriteLine("<Tactile>" + gData._Config_Logiciel.isTablette.ToString() + "</Tactile>");

            SW.WriteLine("<NET_CFG>" + gData._Config_Logiciel._Network_Enable.ToString() + "</NET_CFG>");
            SW.WriteLine("<NET_NB>" + gData._Config_Logiciel._Network_NbConnect.ToString() + "</NET_NB>");
            SW.WriteLine("<NET_PORT>" + gData._Config_Logiciel._Network_NumPort.ToString() + "</NET_PORT>");
            SW.WriteLine("<NET_SVR>" + gData._Config_Logiciel._Network_IPserver + "</NET_SVR>");

            SW.WriteLine("<AVERAGE>" + gData._Config_Logiciel.StartMoyenne.ToString() + "</AVERAGE>");

            // The legacy interface type and port are stored only for interface type 1, the case in
            // which LireConfigLogicielOld reads a port.
            if (Orphys.TYPE_INTERFACE == 1)
            {
                SW.WriteLine("<OldInterface>" + Orphys.TYPE_INTERFACE.ToString() + "</OldInterface>");
                SW.WriteLine("<OldCom>" + InterfaceORPHYLAB.ComSerie + "</OldCom>");
            }
            SW.WriteLine("</CONFIG>");
            SW.WriteLine("<!--*********************************************************-->");
            SW.WriteLine("</PAGE>");
            SW.Close();
        }

        /// <summary>
        /// Lecture du fichier de configuration du logiciel
        /// </summary>
        public static void LireConfigLogiciel()
        {
            // Reads Config.cfg element by element. Absent elements leave the current gData values.
            // A value that byte.Parse, int.Parse or bool.Parse rejects throws out of the method,
            // with the earlier elements already applied.
            XmlDocument XmlDoc = new XmlDocument();
            

            String configFilename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\";
            configFilename += "Config.cfg";
            if (File.Exists(configFilename))
            {
                //Chargement du xml
                XmlDoc.Load(configFilename);
                foreach (XmlElement XmlElt in XmlDoc.DocumentElement.GetElementsByTagName("CONFIG"))
                {
                    foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                    {
                        // The swap only changes the in-memory document, never the file on disk.
                        XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                        switch (XmlNodeX.LocalName)
                        {
                            case "Reco":
                                gData._Config_Logiciel._Config_Reco = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "Outils":
                                gData._Config_Logiciel._Config_Outils = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "SA0":
                                gData._Config_Logiciel._Config_SA0 = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "SA1":
                                gData._Config_Logiciel._Config_SA1 = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "SVT":
                                gData._Config_Logiciel._Config_SVT = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "G0":
                                gData._Config_Logiciel._Config_G0 = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "ADJUST":
                                gData._Config_Logiciel._config_ADJUST = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "decimal":
                                gData._Config_Logiciel._config_decimal = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "Camera" :
                                gData._Config_Logiciel._Config_Camera = XmlNodeX.InnerText;
                                break;

                            case "OldInterface":
                                Orphys.TYPE_INTERFACE = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "OldCom":
                                InterfaceORPHYLAB.ComSerie = XmlNodeX.InnerText;
                                break;
                            case "ComPermanent":
                                gData._Config_Logiciel.SeriePermanent = byte.Parse(XmlNodeX.InnerText);
                                break;
                            case "Bluetooth":
                                gData._Config_Logiciel._Config_Bluetooth = byte.Parse(XmlNodeX.InnerText);
                                break;
                            case "Tactile":
                                gData._Config_Logiciel.isTablette = bool.Parse(XmlNodeX.InnerText);
                                // Tablet mode is also copied into ClsGlobal.isTablette.
                                ClsGlobal.isTablette = bool.Parse(XmlNodeX.InnerText);
                                break;

                            case "NET_CFG":
                                gData._Config_Logiciel._Network_Enable = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "NET_NB":
                                gData._Config_Logiciel._Network_NbConnect = byte.Parse(XmlNodeX.InnerText);
                                break;

                            case "NET_PORT":
                                gData._Config_Logiciel._Network_NumPort = int.Parse(XmlNodeX.InnerText);
                                break;

                            case "NET_SVR":
                                // IP addresses contain dots, so the swap done at the top of the
                                // loop is undone here.
                                gData._Config_Logiciel._Network_IPserver = XmlNodeX.InnerText.Replace(',', '.');
                                break;

                            case "AVERAGE" :
                                // TryParse here means an unreadable AVERAGE value sets false
                                // instead of throwing.
                                bool.TryParse(XmlNodeX.InnerText, out gData._Config_Logiciel.StartMoyenne);
                                break;
                        }
                    }
                }
            }
        }


        public static bool LireReadMeTxt(out string strContent)
        {
            // Returns README.TXT from the executable folder as one string with CRLF after each
            // line. When the file is absent, it returns false with an empty string.
            strContent = "";
            string strLine = "";
            int i;
            string configFilename = Application.StartupPath + "\\README.TXT";
            if (File.Exists(configFilename))
            {
                i = 0;
                //Lecture de toutes les lignes
                StreamReader SR = new StreamReader(configFilename);
                while (!SR.EndOfStream)
                {
                    strLine = strLine + SR.ReadLine() + "\r\n";
                    i++;
                }
                SR.Close();
                SR.Close();

                strContent = strLine;
                return true;
            }
            return false;
        }
        #endregion

        #region SERIALISATION - DESERIALISATION

        /// <summary>
        /// Convertit une valeur string en valeur spécifié
        /// </summary>
        /// <param name="strX">Valeur string à convertir</param>
        /// <param name="mType">Type de l'élement à convertir</param>
        /// <returns></returns>
        public static object Import(string strX, Type mType)
        {
            // Converts element text into a boxed float, int, short or byte. Unparsable text gives
            // 0 through TryParse, and any other requested type gives a boxed int 0. The int, short
            // and byte branches box exactly the requested type, so callers unbox with the matching
            // cast, as in (byte)Import(s, typeof(byte)).
            if (mType == typeof(System.Single))
            {
                float fVal;
                float.TryParse(strX, out fVal);
                // An infinite parse result does not reach the return of fVal.
                if (System.Single.IsNegativeInfinity(fVal) || System.Single.IsPositiveInfinity(fVal))
                    return 1;
                return fVal;
            }
            else if (mType == typeof(int))
            {
                int iVal;
                int.TryParse(strX, out iVal);
                return iVal;
            }
            else if (mType == typeof(short))
            {
                short sVal;
                short.TryParse(strX, out sVal);
                return sVal;
            }
            else if (mType == typeof(byte))
            {
                byte bVal;
                byte.TryParse(strX, out bVal);
                return bVal;
            }
            else
                return 0;
        }

        public static void File_DEBUG(string Titre, string Value)
        {
            // Appends a line of the form HH:mm:ss -> <Titre> : Value to DEBUG_FILE.txt.
            // FileMode.Append creates the file but not the AlvaVio folder, and FileShare.None
            // makes a concurrent open of the file fail.
            string strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\" + "DEBUG_FILE.txt";
            string strMessage = string.Format("{0} -> <{1}> : {2}\r\n", DateTime.Now.ToString("HH:mm:ss"), Titre, Value);

            using (FileStream SourceStream = File.Open("" + strPath, FileMode.Append, FileAccess.Write, FileShare.None))
            {
                // GetBytes never emits the preamble, so no byte-order mark is written even though
                // the encoding was built with one enabled.
                byte[] buffer = new UTF8Encoding(true).GetBytes(strMessage);
                SourceStream.Write(buffer, 0, buffer.Length);
            }
        }
        #endregion

        #region CONVERTION TP / ...
        /// <summary>
        /// Copie d'un signal dans le champs fichier de stockage TP
        /// </summary>
        /// <param name="source">Signal source</param>
        /// <param name="newTP">Fichier TP en stockage</param>
        /// <param name="i">Index du TP</param>
        public static void Copy_Signal_To_TP(
            ClBD._AFFICHE_SIGNAL_N source, ref _TP newTP, int i)
        {
            // Fills CAPTEUR[i] of newTP from one live signal, so CAPTEUR must already have an
            // entry at i. Every field a save writes with ToString is given a non-null value here.
            int j = 0;
            string s1 = "";
            string s2 = "";
            // FILTRE
            newTP.CAPTEUR[i].Filtre = String.Join(",", new string[]{
                    (source.Filtre.FiltreLineaire ? "1" : "0"), // 0 // zéro lineraire
                    (source.Filtre.FiltreAdaptatif ? "1" : "0"), // 1 // adapatatif
                    (source.Filtre.Filtre50Hz ? "1" : "0"), // 2
                    (source.Filtre.Filtre100Hz ? "1" : "0")});  // 3
            // SAVE
            newTP.CAPTEUR[i]._SaveEnable = source._SaveEnable;
            newTP.CAPTEUR[i]._SaveNum = source._SaveNum;
            newTP.CAPTEUR[i]._manuel = source._manuel;
            // VISUEL
            newTP.CAPTEUR[i].Forme = source.Graph.TypeRepereSignal;
            // Saved as an ARGB integer, which Copy_TP_To_Signal turns back with Color.FromArgb.
            newTP.CAPTEUR[i].Couleur = source.Graph.Couleur.ToArgb();
            // Both lists start empty, so a signal with no associated graph still saves non-null
            // strings.
            newTP.CAPTEUR[i].Axe = "";
            newTP.CAPTEUR[i].Feuille = "";
            
            if (source.GraphsAssocies.Length > 0)
            {
                // Each comma item of GraphsAssocies splits into its first character (the axis) and
                // the characters between the first and the last (the sheet number); the last
                // character is dropped. Example: items A12Z and B3Z give Axe A,B and Feuille 12,3.
                // An item shorter than two characters makes Substring throw.
                string[] str = source.GraphsAssocies.Split(new char[] { ',' });
                for (j = 0; j < str.Length; ++j)
                {
                    s1 += str[j].Substring(0, 1) + ",";
                    s2 += str[j].Substring(1, str[j].Length - 2) + ",";
                }
                // Drops the trailing comma left by the loop.
                if (s1.Length > 0)
                    s1 = s1.Remove(s1.Length - 1, 1);
                if (s2.Length > 0)
                    s2 = s2.Remove(s2.Length - 1, 1);
                newTP.CAPTEUR[i].Axe = s1;
                newTP.CAPTEUR[i].Feuille = s2;
            }
            // INFO
            newTP.CAPTEUR[i].RECO = source.Info.RECO;
            // Serial numbers from 5000 up to, but not including, gData.PART_SIMULATION replace the
            // recognised RECO.
            if (source.Numserie >= 5000 && source.Numserie < gData.PART_SIMULATION)
                newTP.CAPTEUR[i].RECO = source.Numserie;
            newTP.CAPTEUR[i].GAMME = source.Info.GAMME;
            newTP.CAPTEUR[i].Nom = source.Info.NomSignalComplet;
            newTP.CAPTEUR[i].Calibre = source.Info.Calibre;

            newTP.CAPTEUR[i].Unite = source.Info.Unite;
            newTP.CAPTEUR[i].Unite2 = source.Info.Unite2;
            newTP.CAPTEUR[i].Formule = source.Parser.Formule;

            newTP.CAPTEUR[i].RADAR = source.Info.RADAR;

            newTP.CAPTEUR[i].numLineaire = source.Filtre.numLineaire;

            /***************************/
            //AXE VIRTUEL
            /***************************/
            
            newTP.CAPTEUR[i].AxeVirtuel.GrandeurVirtuel = source.AxeVirtuel.GrandeurVirtuel;
            newTP.CAPTEUR[i].AxeVirtuel.MAX = source.AxeVirtuel.MAX;
            newTP.CAPTEUR[i].AxeVirtuel.MIN = source.AxeVirtuel.MIN;
            /***************************/
            //GRANDEUR VIRTUELLE
            /***************************/

            newTP.CAPTEUR[i].Virtuel.PointA = source.Virtuel.PointA;
            newTP.CAPTEUR[i].Virtuel.PointB = source.Virtuel.PointB;
            newTP.CAPTEUR[i].Virtuel.fGain = source.Virtuel.fGain;
            newTP.CAPTEUR[i].Virtuel.fOffset = source.Virtuel.fOffset;
            newTP.CAPTEUR[i].Virtuel.strUnite = source.Virtuel.strUnite;
            newTP.CAPTEUR[i].Virtuel.GrandeurVirtuel = source.Virtuel.GrandeurVirtuel;


            if (string.IsNullOrEmpty(newTP.CAPTEUR[i].Unite))
                newTP.CAPTEUR[i].Unite = "";

            if (string.IsNullOrEmpty(newTP.CAPTEUR[i].Unite2))
                newTP.CAPTEUR[i].Unite2 = "";

            if (string.IsNullOrEmpty(newTP.CAPTEUR[i].Formule))
                newTP.CAPTEUR[i].Formule = "";

            // GESTION PHYSIQUE
            if (Orphys.IsGTI2())
            {
                // When Orphys.IsGTI2() holds, connector = Numserie - 232, kept only within 0 to 4
                // and otherwise 255. Example: 234 gives 2, and 240 gives 8, which becomes 255.
                newTP.CAPTEUR[i].DB15 = (short)((short)source.Numserie - 232);
                if (newTP.CAPTEUR[i].DB15 > 4 || newTP.CAPTEUR[i].DB15 < 0)
                    newTP.CAPTEUR[i].DB15 = 255;
            }
            else if (Orphys.IsOrphyLAB())
            {
                // Offset 232, then 16 to 19 fold down by 16, anything above 20 or below 0 becomes
                // 255, and 4 to 7 fold down by 4. Examples: 249 gives 17 then 1, 238 gives 6 then
                // 2, and 242 gives 10, which stays.
                newTP.CAPTEUR[i].DB15 = (short)((short)source.Numserie - 232);
                if (newTP.CAPTEUR[i].DB15 > 15 && newTP.CAPTEUR[i].DB15 < 20)
                    newTP.CAPTEUR[i].DB15 = (short)(newTP.CAPTEUR[i].DB15 - 16);
                if (newTP.CAPTEUR[i].DB15 > 20 || newTP.CAPTEUR[i].DB15 < 0)
                    newTP.CAPTEUR[i].DB15 = 255;
                if (newTP.CAPTEUR[i].DB15 >= 4 && newTP.CAPTEUR[i].DB15 <= 7)
                {
                    newTP.CAPTEUR[i].DB15 -= 4;
                }
            }
            else if (Orphys.IsMORPHY())
            {
                // Same mapping as the IsOrphyLAB branch. For any other interface, the branch below
                // uses offset 210: 24 to 35 fold down by 24, above 36 or below 0 becomes 255, and
                // 12 to 23 fold down by 12. For example, 236 gives 26 then 2, and 224 gives 14
                // then 2.
                newTP.CAPTEUR[i].DB15 = (short)((short)source.Numserie - 232);
                if (newTP.CAPTEUR[i].DB15 > 15 && newTP.CAPTEUR[i].DB15 < 20)
                    newTP.CAPTEUR[i].DB15 = (short)(newTP.CAPTEUR[i].DB15 - 16);
                if (newTP.CAPTEUR[i].DB15 > 20 || newTP.CAPTEUR[i].DB15 < 0)
                    newTP.CAPTEUR[i].DB15 = 255;
                if (newTP.CAPTEUR[i].DB15 >= 4 && newTP.CAPTEUR[i].DB15 <= 7)
                {
                    newTP.CAPTEUR[i].DB15 -= 4;
                }
            }
            else
            {
                //Ancienne valeur
                newTP.CAPTEUR[i].DB15 = (short)((short)source.Numserie - 210);
                //Test pour nouvelle valeur
                if (newTP.CAPTEUR[i].DB15 > 23 && newTP.CAPTEUR[i].DB15 < 36)
                    newTP.CAPTEUR[i].DB15 = (short)(newTP.CAPTEUR[i].DB15 - 24);
                //Verifier le range
                if (newTP.CAPTEUR[i].DB15 > 36 || newTP.CAPTEUR[i].DB15 < 0)
                    newTP.CAPTEUR[i].DB15 = 255;
                //Pour les IPL2C
                if (newTP.CAPTEUR[i].DB15 >= 12 && newTP.CAPTEUR[i].DB15 <= 23)
                    newTP.CAPTEUR[i].DB15 -= 12;
            }
            
            // Copies of the virtual scaling, saved as separate elements next to the v-prefixed
            // ones.
            newTP.CAPTEUR[i].Gain = source.Virtuel.fGain;
            newTP.CAPTEUR[i].Offset = source.Virtuel.fOffset;
            newTP.CAPTEUR[i].Adjust =(byte)(source.Virtuel.GrandeurVirtuel ? 1 : 0);

            // CALIBRAGE
            newTP.CAPTEUR[i].Calibrage.PointA.X = source.Calibrage.PointA.X;
            newTP.CAPTEUR[i].Calibrage.PointA.Y = source.Calibrage.PointA.Y;
            newTP.CAPTEUR[i].Calibrage.PointB.X = source.Calibrage.PointB.X;
            newTP.CAPTEUR[i].Calibrage.PointB.Y = source.Calibrage.PointB.Y;

            newTP.CAPTEUR[i].Calibrage.fGain = source.Calibrage.fGain;
            newTP.CAPTEUR[i].Calibrage.fOffset = source.Calibrage.fOffset;
            // The calibre bounds, which the RECO 254 branch of Copy_TP_To_Signal turns back into
            // tension and calibre limits.
            newTP.CAPTEUR[i].Max = source.Math.CalibrePlus;
            newTP.CAPTEUR[i].Min = source.Math.CalibreMoins;            
        }

        /// <summary>
        /// Copie du fichier de stockage TP dans un ancien signal _AFFICHE_SIGNAL_N
        /// </summary>
        /// <param name="i">Index</param>
        /// <param name="connecteur">Connecteur</param>
        /// <param name="SignalTempo">Signal copié</param>
        public static void Copy_TP_To_Signal(int i, int connecteur, ref ClBD._AFFICHE_SIGNAL_N SignalTempo)
        {
            // index is the list position the rebuilt signal is written back to at the end. It
            // starts as i and is replaced by the position of the entry added for a manual or
            // sensor signal.
            int index = i;
            // RECO 254 takes the virtual-signal branch in the else below. Every other value goes
            // through this try, where any exception silently drops the remaining assignments.
            if (TP.CAPTEUR[i].RECO != 254)
            {
                try
                {
                    // A manual signal is appended through AddManuel and then edited as the last
                    // list entry.
                    if (TP.CAPTEUR[i]._manuel)
                    {
                        SignalTempo.Initialize();
                        ClsVariables.Courbes.AddManuel(TP.CAPTEUR[i].RECO, TP.CAPTEUR[i].GAMME,
                            (byte)TP.CAPTEUR[i].Calibre, "", TP.CAPTEUR[i].Nom);
                        index = ClsVariables.Courbes.Signal.Count - 1;
                        SignalTempo = ClsVariables.Courbes.Signal[index];
                    }
                    else
                    {
                        // A live sensor is added through AjouteCapteurDansListe, which returns its
                        // list position. A negative connecteur means the DB15 stored in the TP is
                        // used instead.
                        if (!TP.CAPTEUR[i]._SaveEnable)
                        {
                            int r;
                            if (connecteur < 0 )
                                r = gData.AjouteCapteurDansListe(TP.CAPTEUR[i].RECO, TP.CAPTEUR[i].GAMME,
                                (byte)TP.CAPTEUR[i].Calibre, (byte)TP.CAPTEUR[i].DB15);
                            else
                                r = gData.AjouteCapteurDansListe(TP.CAPTEUR[i].RECO, TP.CAPTEUR[i].GAMME,
                                (byte)TP.CAPTEUR[i].Calibre, (byte)connecteur);
                            index = r;
                            SignalTempo = ClsVariables.Courbes.Signal[index];
                        }
                        // Stored copies start from a freshly initialised structure, are appended
                        // later through AddSauvegardes, and are never written over a list entry.
                        if (TP.CAPTEUR[i]._SaveEnable)
                            SignalTempo.Initialize();
                    }

                    //Atribution des différents signaux
                    SignalTempo._SaveEnable = TP.CAPTEUR[i]._SaveEnable;
                    SignalTempo._SaveNum = TP.CAPTEUR[i]._SaveNum;
                    SignalTempo.Graph.TypeRepereSignal = TP.CAPTEUR[i].Forme;
                    SignalTempo.Graph.Couleur = Color.FromArgb(TP.CAPTEUR[i].Couleur);
                    SignalTempo.Info.NomSignalComplet = TP.CAPTEUR[i].Nom;
                    SignalTempo.Info.GAMME = TP.CAPTEUR[i].GAMME;

                    if (string.IsNullOrEmpty(SignalTempo.GraphsAssocies))
                        SignalTempo.GraphsAssocies = "";

                    if (string.IsNullOrEmpty(TP.CAPTEUR[i].Formule))
                        TP.CAPTEUR[i].Formule = "";
                    
                    if (string.IsNullOrEmpty(TP.CAPTEUR[i].Virtuel.strUnite))
                        TP.CAPTEUR[i].Virtuel.strUnite = "";

                    // Sample step as a float division. For example, Temps 10 over NbPts 1000 gives
                    // 0.01, and NbPts 0 yields an infinity or NaN rather than an exception.
                    SignalTempo.TimeStep = TP.Acqui.Temps / TP.Acqui.NbPts;
                    // RECO 100 to 199 also take Nom as their short name.
                    if (TP.CAPTEUR[i].RECO >= 100 && TP.CAPTEUR[i].RECO < 200)
                        SignalTempo.Info.NomSignal = TP.CAPTEUR[i].Nom;

                    //On initialise les différentes valeurs Virtuelles du calibrage
                    SignalTempo.Virtuel.PointA.X = TP.CAPTEUR[i].Virtuel.PointA.X;
                    SignalTempo.Virtuel.PointA.Y = TP.CAPTEUR[i].Virtuel.PointA.Y;
                    SignalTempo.Virtuel.PointB.X = TP.CAPTEUR[i].Virtuel.PointB.X;
                    SignalTempo.Virtuel.PointB.Y = TP.CAPTEUR[i].Virtuel.PointB.Y;
                    SignalTempo.Virtuel.fGain = TP.CAPTEUR[i].Virtuel.fGain;
                    SignalTempo.Virtuel.fOffset = TP.CAPTEUR[i].Virtuel.fOffset;
                    SignalTempo.Virtuel.GrandeurVirtuel = TP.CAPTEUR[i].Virtuel.GrandeurVirtuel;
                    SignalTempo.Virtuel.strUnite = TP.CAPTEUR[i].Virtuel.strUnite;

                    //On initialise les différentes valeurs du calibrage
                    SignalTempo.Calibrage.PointA.X = TP.CAPTEUR[i].Calibrage.PointA.X;
                    SignalTempo.Calibrage.PointA.Y = TP.CAPTEUR[i].Calibrage.PointA.Y;
                    SignalTempo.Calibrage.PointB.X = TP.CAPTEUR[i].Calibrage.PointB.X;
                    SignalTempo.Calibrage.PointB.Y = TP.CAPTEUR[i].Calibrage.PointB.Y;
                    SignalTempo.Calibrage.fGain = TP.CAPTEUR[i].Calibrage.fGain;
                    SignalTempo.Calibrage.fOffset = TP.CAPTEUR[i].Calibrage.fOffset;


                    SignalTempo.Info.Unite = TP.CAPTEUR[i].Unite;
                    SignalTempo.Info.Unite2 = TP.CAPTEUR[i].Unite2;
                    SignalTempo.Parser.Formule = TP.CAPTEUR[i].Formule;
                    SignalTempo.Info.RADAR = TP.CAPTEUR[i].RADAR;
                    
                    if (TP.CAPTEUR[i].numLineaire < 0)
                        TP.CAPTEUR[i].numLineaire = 10;
                    if (TP.CAPTEUR[i].numLineaire > 255)
                        TP.CAPTEUR[i].numLineaire = 10;
                    SignalTempo.Filtre.numLineaire = TP.CAPTEUR[i].numLineaire;


                    /***************************/
                    //AXE VIRTUEL
                    /***************************/
                    SignalTempo.AxeVirtuel.GrandeurVirtuel = TP.CAPTEUR[i].AxeVirtuel.GrandeurVirtuel;
                    SignalTempo.AxeVirtuel.MAX = TP.CAPTEUR[i].AxeVirtuel.MAX;
                    SignalTempo.AxeVirtuel.MIN = TP.CAPTEUR[i].AxeVirtuel.MIN;
                    /***************************/
                    //Filtre
                    string[] localstr = TP.CAPTEUR[i].Filtre.Split(new char[] { ',' });
                    // A flag reading 0 leaves that filter as the signal already had it, and the
                    // adaptive filter is switched off whatever the file says. A missing third or
                    // fourth field is ignored by its own try block, while an empty or unreadable
                    // first field ends the outer try.
                    if (byte.Parse(localstr[0]) > 0)
                        SignalTempo.Filtre.FiltreLineaire = true;
                    SignalTempo.Filtre.FiltreAdaptatif = false;
                    
                    try
                    {
                        if (byte.Parse(localstr[2]) > 0)
                            SignalTempo.Filtre.Filtre50Hz = true;
                    }
                    catch { }

                    try
                    {
                        if (byte.Parse(localstr[3]) > 0)
                            SignalTempo.Filtre.Filtre100Hz = true;
                    }
                    catch { }

                    // Feuille and Axe are parallel lists. Each sheet number is attached only if
                    // one of the first NbFeuilles sheets has that NumFeuille, using the axis at
                    // the same position.
                    localstr = TP.CAPTEUR[i].Feuille.Split(new char[] { ',' });
                    string[] aStrAxe = TP.CAPTEUR[i].Axe.Split(new char[] { ',' });

                    if (TP.CAPTEUR[i].Feuille.Length > 0 && TP.CAPTEUR[i].Axe.Length > 0)
                    {
                        for (int j = 0; j < localstr.Length; ++j)
                        {
                            for (int k = 0; k < TP.NbFeuilles; ++k)
                            {
                                if (TP.FEUILLES[k].NumFeuille == int.Parse(localstr[j]))
                                    gData.AjouteFicheDansGraph(ref SignalTempo, int.Parse(localstr[j]), "S", aStrAxe[j]);
                            }
                        }
                    }


                    // Stored copies are appended here, after all their fields are set.
                    if (TP.CAPTEUR[i]._SaveEnable)
                        ClsVariables.Courbes.AddSauvegardes(SignalTempo);
                    
                }
                catch { }
            }
            else
            {
                // Virtual signal: the colour cycles through gData.TabColor by the current signal
                // count. For example, 7 signals and 5 colours pick TabColor[2].
                SignalTempo.Graph.TypeRepereSignal = TP.CAPTEUR[i].Forme;
                SignalTempo.Info.NomSignal = TP.CAPTEUR[i].Nom;
                SignalTempo.Info.NomSignalComplet = TP.CAPTEUR[i].Nom;
                SignalTempo.Graph.Couleur = gData.TabColor[ClsVariables.Courbes.Signal.Count % gData.TabColor.Length];

                // Min and Max serve as both the tension range and the calibre range.
                SignalTempo.Math.TensionMIN = TP.CAPTEUR[i].Min;
                SignalTempo.Math.TensionMAX = TP.CAPTEUR[i].Max;
                SignalTempo.Math.CalibreMoins = TP.CAPTEUR[i].Min;
                SignalTempo.Math.CalibrePlus = TP.CAPTEUR[i].Max;

                SignalTempo.Info.Unite = TP.CAPTEUR[i].Unite;
                SignalTempo.Virtuel.strUnite = TP.CAPTEUR[i].Unite;

                // AddVirtuelle registers the signal, and the next line reads back list position i,
                // so for virtual signals the TP capteur index is used as the list position.
                ClsVariables.Courbes.AddVirtuelle(254, 254, SignalTempo, 0);
                SignalTempo = ClsVariables.Courbes.Signal[i];

                string[] localstr = TP.CAPTEUR[i].Feuille.Split(new char[] { ',' });
                string[] aStrAxe = TP.CAPTEUR[i].Axe.Split(new char[] { ',' });

                // Here the sheet numbers are attached without being checked against TP.FEUILLES.
                if (TP.CAPTEUR[i].Feuille.Length > 0 && TP.CAPTEUR[i].Axe.Length > 0)
                {
                    for (int j = 0; j < localstr.Length; ++j)
                        gData.AjouteFicheDansGraph(ref SignalTempo, int.Parse(localstr[j]), "S", aStrAxe[j]);
                }
            }
            // The formula refresh runs for virtual, manual and sensor signals alike, unless the
            // try above was left by an exception.
            ClsVariables.Courbes.UpdateFormule(ref SignalTempo);
            
            // Stored copies were already appended, so only the other kinds are written back at
            // index.
            if (!TP.CAPTEUR[i]._SaveEnable)
            {
                ClsVariables.Courbes.Signal[index] = SignalTempo;
            }
        }

        /// <summary>
        /// Copie du fichier de stockage TP dans le tableau manuel
        /// </summary>
        public static void Copy_TP_To_TabManuel()
        {
            // Runs gData.TraitementDonneesTabManuel with -1, then recomputes every manual formula.
            // Each entry is read, updated and stored back into the list.
            gData.TraitementDonneesTabManuel(-1);
            for (int i = 0; i < ClsVariables.TabManuel.Signal.Count; i++)
            {
                ClBD._AFFICHE_SIGNAL_N SignalTempo = ClsVariables.TabManuel.Signal[i];
                ClsVariables.TabManuel.UpdateFormule(ref SignalTempo);
                ClsVariables.TabManuel.Signal[i] = SignalTempo;
            }
        }

        public static string Convert_TP_String()
        {
            // Serialises gData.ListStringTP as entries separated by ö, each made of title, path
            // and CopyToPath separated by õ. Example: two entries give
            // AõC:\a.pdfõTrueöBõC:\b.pdfõFalse. An empty list gives an empty string.
            string StrUtil = "";

            if (gData.ListStringTP.Count > 0)
            {
                for (int i = 0; i < gData.ListStringTP.Count; i++)
                {
                    if (i > 0)
                        StrUtil += "ö";
                    StrUtil += gData.ListStringTP[i].strTitre + "õ" + gData.ListStringTP[i].strPath + "õ" + gData.ListStringTP[i].CopyToPath;
                }
            }

            return StrUtil;
        }

        public static void Convert_string_TP(string strTP)
        {
            // Rebuilds gData.ListStringTP from the FILES_TP text. The list is cleared even when
            // the text is empty.
            char[] Delim1 = { 'ö' };
            char[] Delim2 = { 'õ' };
            gData.ListStringTP.Clear();
            if (string.IsNullOrEmpty(strTP))
                return;
            
            string[] strFiles = strTP.Split(Delim1);
            if (strFiles.Length > 0)
            {
                for (int i = 0; i < strFiles.Length; i++)
                {
                    gData._STRING_TP ID;
                    ID.strTitre = "";
                    ID.strPath = "";
                    ID.CopyToPath = false;

                    // Commas become dots again because LectureFichierTP_GEN swapped every dot for
                    // a comma before passing the text here. A comma that really belonged to a
                    // title or path becomes a dot too.
                    strFiles[i] = strFiles[i].Replace(",", ".");
                    // Every entry needs three õ fields; with fewer, indexing strSplit throws out
                    // of the method.
                    string[] strSplit = strFiles[i].Split(Delim2);
                    ID.strTitre = strSplit[0];
                    ID.strPath = strSplit[1];
                    // An unreadable flag leaves CopyToPath false and keeps the stored path.
                    bool.TryParse(strSplit[2], out ID.CopyToPath);

                    // Copied attachments are moved into the extraction folder when the TP came
                    // from an archive, otherwise beside the TP file, keeping only the file name.
                    // Example: C:\old\a.pdf with PATH_TP D:\tp\x.lab and ZIP false becomes
                    // D:\tp\a.pdf.
                    if (ID.CopyToPath)
                    {
                        if (TP.ZIP)
                            ID.strPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\AlvaVio\\_tmp\\";
                        else
                            ID.strPath = Path.GetDirectoryName(gData.PATH_TP) + "\\";
                        ID.strPath +=  Path.GetFileName(strSplit[1]);
                    }
                    gData.ListStringTP.Add(ID);
                }
            }
        }
        #endregion

        #region GESTION CONFIGURATION
        /// <summary>
        /// Lecture du fichier DB15 (différentes)
        /// </summary>
        /// <param name="fichierXML"></param>
        public static void LectureFichierDB15(string fichierXML)
        {
            // Fills ClsVariables.Courbes.CapteurDB15 from the sensor catalogue chosen by
            // Orphys.TYPE_INTERFACE, not from the fichierXML argument.
            short index = -1;
            XmlDocument XmlDoc = new XmlDocument();
            byte ninteface = Orphys.TYPE_INTERFACE;
            // Types 0 to 3 each select a catalogue from the executable folder, type 1 also
            // depending on Bluetooth. For any other type no document is loaded, so DocumentElement
            // is null below.
            switch (ninteface)
            {
                case 0:
                    XmlDoc.Load(Application.StartupPath + "\\DB15.XML");
                    break;
                case 1:
                    if (!InterfaceORPHYLAB.m_bluetooth)
                        XmlDoc.Load(Application.StartupPath + "\\CAPS.XML");
                    else
                        XmlDoc.Load(Application.StartupPath + "\\CAPS2.XML");
                    break;
                case 2:
                    XmlDoc.Load(Application.StartupPath + "\\CAPTO.XML");
                    break;
                case 3:
                    XmlDoc.Load(Application.StartupPath + "\\CAPS-ORPHY.XML");
                    break;
            }

            XmlNodeList XmlList = XmlDoc.DocumentElement.GetElementsByTagName("CAPTEUR");
            int hexa = 0;
            foreach (XmlNode XmlElt2 in XmlList)
            {
                foreach (XmlNode XmlNodeX in XmlElt2.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        // Each RECO starts a new entry and grows the array by one, so every
                        // following element of the same CAPTEUR fills that entry. The array ends
                        // with one entry per RECO.
                        case "RECO":
                            index++;
                            Array.Resize(ref ClsVariables.Courbes.CapteurDB15, index + 1);
                            hexa = int.Parse(XmlNodeX.InnerText);
                            // IDs below 100 are raised by 1000, the same rule the TP reader
                            // applies to capteur RECO.
                            if (hexa < 100 )
                                hexa += 1000;
                            ClsVariables.Courbes.CapteurDB15[index].RECO = (short)hexa;
                            // Preset that a LIMITEBASSE element in the same CAPTEUR replaces.
                            ClsVariables.Courbes.CapteurDB15[index].LIMITE_BASSE = (float)123456789;
                            break;

                        case "GAMME":
                            ClsVariables.Courbes.CapteurDB15[index].GAMME = byte.Parse(XmlNodeX.InnerText);
                            break;

                        case "RESOL":
                            ClsVariables.Courbes.CapteurDB15[index].RESOL = int.Parse(XmlNodeX.InnerText);
                            break;

                        case "RADAR":
                            ClsVariables.Courbes.CapteurDB15[index].RADAR = byte.Parse(XmlNodeX.InnerText);
                            break;

                        case "Nom":
                            ClsVariables.Courbes.CapteurDB15[index].Nom = XmlNodeX.InnerText;
                            break;

                        case "Unite1":
                            ClsVariables.Courbes.CapteurDB15[index].Unite1 = XmlNodeX.InnerText;
                            break;

                        case "Unite2":
                            ClsVariables.Courbes.CapteurDB15[index].Unite2 = XmlNodeX.InnerText;
                            break;

                        case "SousUnite":
                            ClsVariables.Courbes.CapteurDB15[index].SousUnite = XmlNodeX.InnerText;
                            break;

                        case "Designation":
                            ClsVariables.Courbes.CapteurDB15[index].Designation = XmlNodeX.InnerText;
                            break;

                        case "Front":
                            ClsVariables.Courbes.CapteurDB15[index].Front = byte.Parse(XmlNodeX.InnerText);
                            break;

                        case "Pech":
                            ClsVariables.Courbes.CapteurDB15[index].PleineEchelle = byte.Parse(XmlNodeX.InnerText);
                            break;

                        case "Rythme":
                            ClsVariables.Courbes.CapteurDB15[index].Rythme = byte.Parse(XmlNodeX.InnerText);
                            break;

                        case "Maxi":
                            ClsVariables.Courbes.CapteurDB15[index].Maxi = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "Mini":
                            ClsVariables.Courbes.CapteurDB15[index].Mini = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "VMAX":
                            ClsVariables.Courbes.CapteurDB15[index].VMAX = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "VMIN":
                            ClsVariables.Courbes.CapteurDB15[index].VMIN = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "Maxi2":
                            ClsVariables.Courbes.CapteurDB15[index].Maxi2 = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "Mini2":
                            ClsVariables.Courbes.CapteurDB15[index].Mini2 = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "VMAX2":
                            ClsVariables.Courbes.CapteurDB15[index].VMAX2 = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "VMIN2":
                            ClsVariables.Courbes.CapteurDB15[index].VMIN2 = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "GAIN":
                            ClsVariables.Courbes.CapteurDB15[index].GAIN = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "OFFSET":
                            ClsVariables.Courbes.CapteurDB15[index].OFFSET = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "LIMITEBASSE":
                            ClsVariables.Courbes.CapteurDB15[index].LIMITE_BASSE = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "ADJUST":
                            ClsVariables.Courbes.CapteurDB15[index].ADJUST = byte.Parse(XmlNodeX.InnerText);
                            break;

                        case "POTOFFSET":
                            ClsVariables.Courbes.CapteurDB15[index].POTOFFSET = byte.Parse(XmlNodeX.InnerText);
                            break;

                        case "POTGAIN":
                            ClsVariables.Courbes.CapteurDB15[index].POTGAIN = byte.Parse(XmlNodeX.InnerText);
                            break;

                        case "POTI2C1":
                            ClsVariables.Courbes.CapteurDB15[index].POTI2C1 = int.Parse(XmlNodeX.InnerText);
                            break;

                        case "POTI2C2":
                            ClsVariables.Courbes.CapteurDB15[index].POTI2C2 = int.Parse(XmlNodeX.InnerText);
                            break;

                        case "VALREG":
                            ClsVariables.Courbes.CapteurDB15[index].VALREG = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "VALREG1":
                            ClsVariables.Courbes.CapteurDB15[index].VALREG1 = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "VALREG2":
                            ClsVariables.Courbes.CapteurDB15[index].VALREG2 = float.Parse(XmlNodeX.InnerText);
                            break;

                        case "VALREG3":
                            ClsVariables.Courbes.CapteurDB15[index].VALREG3 = float.Parse(XmlNodeX.InnerText);
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// Lecture d'un fichier TP
        /// </summary>
        /// <param name="fichierXML">Path Complet - Fichier à lire</param>
        public static byte LectureFichierTP(ref string fichierXML)
        {
            // TP.Initialize resets the arrays the parser relies on, and TP_Decompresse may
            // redirect fichierXML to the extracted copy. PATH_TP is set before parsing because
            // Convert_string_TP reads it, and the caller's string ends up holding the path
            // actually loaded.
            XmlDocument XmlDoc = new XmlDocument();
            TP.Initialize();
            TP_Decompresse(ref fichierXML);
            gData.PATH_TP = fichierXML;
            gData.ListStringTP.Clear();
            XmlDoc.Load(fichierXML);
            return LectureFichierTP_GEN(ref XmlDoc);
        }

        /// <summary>
        /// Lecture d'un fichier TP dans un memorystream
        /// </summary>
        /// <param name="stream">Memory Stream contenant le fichier TP</param>
        public static byte LectureFichierTP(ref MemoryStream stream)
        {
            // Stream variant with no archive step, leaving PATH_TP as it was. The stream is
            // rewound so it is parsed from its start whatever its current position.
            XmlDocument XmlDoc = new XmlDocument();
            TP.Initialize();
            gData.ListStringTP.Clear();
            stream.Seek(0, SeekOrigin.Begin);
            XmlDoc.Load(stream);
            return LectureFichierTP_GEN(ref XmlDoc);
        }

        /// <summary>
        /// Lecture des données XML
        /// </summary>
        /// <returns>1 TP NORMAL / 2 TP PAR CTIA</returns>
        public static byte LectureFichierTP_GEN(ref XmlDocument XmlDoc)
        {
            
            // Fills the static TP from the document, finding each section by tag name anywhere
            // under the root, so section order does not matter. Returns the interface type from
            // INTERF/VALUE or CONFIG_SYSTEME/Interface, the latter winning when both exist, and 0
            // when neither does.
            XmlNodeList NodeList;
            short i = 0;
            byte oldinterface = 0;

            /***********INTERF*************/
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("INTERF");
            foreach (XmlElement XmlElt in NodeList)
            {
                // An INTERF block, which FichierToSendUDP always writes, sets TypeInterface to
                // 255.
                TP.TypeInterface = 255;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "VALUE":
                            // type écrit ici par l'envoi réseau, dans CONFIG_SYSTEME/Interface par le fichier : rendu dans les deux cas
                            Orphys.TYPE_INTERFACE = oldinterface = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                    }
                }
            }
            
            /**** CONFIG VOLET + SPECTRO + SVT*/
            //Valeur par defaut
            gData._Config_Logiciel.SPECTRO = false;
            // These defaults stay when CONFIG_SYSTEME or the matching element is absent.
            gData._Config_Logiciel.VOLET1 = 1;
            //Config par défaut SVT
            gData._Config_Logiciel._Config_SVT = 1;
            /*************CONFIG_SYSTEME**************/
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("CONFIG_SYSTEME");
            foreach (XmlElement XmlElt in NodeList)
            {
                // This flag is reset before CONFIG_GENE is searched, so its value here does not
                // last.
                TP.IsGenerateur = 1;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "Volet1":
                            gData._Config_Logiciel.VOLET1 = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "Spectre":
                            // bool.Parse throws on anything but True or False, unlike the fields
                            // read through Import.
                            gData._Config_Logiciel.SPECTRO = bool.Parse(XmlNodeX.InnerText);
                            break;
                        case "SVT":
                            gData._Config_Logiciel._Config_SVT = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "Interface":
                            oldinterface = byte.Parse(XmlNodeX.InnerText);
                            break;
                        case "bluetooth":
                            InterfaceORPHYLAB.m_bluetooth = bool.Parse(XmlNodeX.InnerText);
                            break;
                        case "AXEMAN":
                            gData.AxeX_Manuel = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;
                        case "VIDEO" :
                            TP.VIDEO = bool.Parse(XmlNodeX.InnerText);
                            break;
                        case "ACQUI":
                            gData.TYPE_ACQUI = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;
                        case "NERF_N1":
                            Orphys.m_Stimulation.N1 = (short)Import(XmlNodeX.InnerText, typeof(short));
                            break;
                        case "NERF_N2":
                            Orphys.m_Stimulation.N2 = (short)Import(XmlNodeX.InnerText, typeof(short));
                            break;
                        case "NERF_N3":
                            Orphys.m_Stimulation.N3 = (short)Import(XmlNodeX.InnerText, typeof(short));
                            break;
                        case "NERF_NB":
                            Orphys.m_Stimulation.NB = (short)Import(XmlNodeX.InnerText, typeof(short));
                            break;
                        case "FILES_TP":
                            // Relies on TP.ZIP and gData.PATH_TP being set already, which
                            // LectureFichierTP does before parsing.
                            Convert_string_TP(XmlNodeX.InnerText);
                            break;
                    }
                }
            }
            
            /***************FEUILLES**************/
            i = -1;
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("FEUILLE");
            // One entry per FEUILLE element. i counts the elements, so NbFeuilles equals their
            // number.
            TP.FEUILLES = new _FEUILLE[NodeList.Count];
            foreach (XmlElement XmlElt in NodeList)
            {
                i++;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "NbCourbes":
                            TP.FEUILLES[i].NbCourbes = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "TitreFeuille":
                            TP.FEUILLES[i].TitreFeuille = XmlNodeX.InnerText;
                            break;
                        case "TypeFeuille":
                            TP.FEUILLES[i].TypeFeuille = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "NumFeuille":
                            TP.FEUILLES[i].NumFeuille = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;
                        case "Separe":
                            TP.FEUILLES[i].Separe = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Auto":
                            TP.FEUILLES[i].Auto = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Black":
                            TP.FEUILLES[i].Black = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "posx":
                            TP.FEUILLES[i].POSX = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;

                        case "posy":
                            TP.FEUILLES[i].POSY = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;

                        case "width":
                            TP.FEUILLES[i].WIDTH = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;

                        case "height":
                            TP.FEUILLES[i].HEIGHT = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;

                        case "zoom":
                            TP.FEUILLES[i].ZOOM = XmlNodeX.InnerText;
                            break;
                    }
                }
            }
            // With no FEUILLE element, i stays -1 and the count becomes 0.
            TP.NbFeuilles = (byte)(i + 1);

            /***************OUTILS**************/
            i = -1;
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("OUTILS");
            // Sized and counted the same way as the sheets, from the OUTILS elements.
            TP.OUTILS = new _OUTILS[NodeList.Count];
            foreach (XmlElement XmlElt in NodeList)
            {
                i++;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "NumFeuille":
                            TP.OUTILS[i].NumFeuille = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;
                        case "TypeOutils":
                            TP.OUTILS[i].TypeOutils = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "NumZone":
                            TP.OUTILS[i].NumZone = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "P1_X":
                            TP.OUTILS[i].P1_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P1_Y":
                            TP.OUTILS[i].P1_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P2_X":
                            TP.OUTILS[i].P2_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P2_Y":
                            TP.OUTILS[i].P2_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P3_X":
                            TP.OUTILS[i].P3_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P3_Y":
                            TP.OUTILS[i].P3_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P4_X":
                            TP.OUTILS[i].P4_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P4_Y":
                            TP.OUTILS[i].P4_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "P5_X":
                            TP.OUTILS[i].P5_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P5_Y":
                            TP.OUTILS[i].P5_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P6_X":
                            TP.OUTILS[i].P6_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P6_Y":
                            TP.OUTILS[i].P6_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P7_X":
                            TP.OUTILS[i].P7_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P7_Y":
                            TP.OUTILS[i].P7_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P8_X":
                            TP.OUTILS[i].P8_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P8_Y":
                            TP.OUTILS[i].P8_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P9_X":
                            TP.OUTILS[i].P9_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P9_Y":
                            TP.OUTILS[i].P9_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P10_X":
                            TP.OUTILS[i].P10_X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "P10_Y":
                            TP.OUTILS[i].P10_Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        //Lgnes
                        case "_TimeStep":
                            TP.OUTILS[i]._TimeStep = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "_MaxTemp":
                            TP.OUTILS[i]._MaxTemp = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "_NbStep":
                            TP.OUTILS[i]._NbStep = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;
                        case "_Type_DeltaT":
                            TP.OUTILS[i]._Type_DeltaT = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "_Type_Pente":
                            TP.OUTILS[i]._Type_Pente = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "strLegende":
                            TP.OUTILS[i].strLegende = XmlNodeX.InnerText;
                            break;
                    }
                }
            }
            TP.NbOutils = (byte)(i + 1);

            /**************DB CAPTEURS*************/
            for (i = 0; i < 12; i++)
                TP.CAPTEUR[i].DB15 = 255;

            /***************CAPTEURS**************/
            i = -1;
            // The loop just above writes 255 into DB15 of twelve entries of the array Initialize
            // created, so that array must exist. CAPTEUR is then replaced with one default entry
            // per CAPTEURS element, whose DB15 comes from its DB element.
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("CAPTEURS");
            TP.CAPTEUR = new _CAPTEUR[NodeList.Count];
            foreach (XmlElement XmlElt in NodeList)
            {
                i++;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "RECO":
                            TP.CAPTEUR[i].RECO = (short)Import(XmlNodeX.InnerText, typeof(short));
                            // Colour and numLineaire receive defaults when RECO is read, so later
                            // Couleur or NumLineraire elements override them; SaveSignaux writes
                            // RECO first.
                            TP.CAPTEUR[i].Couleur = System.Drawing.Color.Blue.ToArgb();
                            // For example, 42 becomes 1042.
                            if (TP.CAPTEUR[i].RECO < 100)
                                TP.CAPTEUR[i].RECO += 1000;
                            TP.CAPTEUR[i].numLineaire = 10;
                            break;
                        case "GAMME":
                            TP.CAPTEUR[i].GAMME = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "SAVEENABLE":
                            TP.CAPTEUR[i]._SaveEnable = bool.Parse(XmlNodeX.InnerText);
                            break;
                        case "SAVENUM":
                            TP.CAPTEUR[i]._SaveNum = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "MANUEL":
                            TP.CAPTEUR[i]._manuel = bool.Parse(XmlNodeX.InnerText);
                            break;
                        case "Nom":
                            TP.CAPTEUR[i].Nom = XmlNodeX.InnerText;
                            break;
                        case "Calibre":
                            TP.CAPTEUR[i].Calibre = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "Feuille":
                            TP.CAPTEUR[i].Feuille = XmlNodeX.InnerText;
                            break;
                        case "Axe":
                            TP.CAPTEUR[i].Axe = XmlNodeX.InnerText;
                            break;
                        case "Filtre":
                            TP.CAPTEUR[i].Filtre = XmlNodeX.InnerText;
                            break;
                        case "Forme":
                            TP.CAPTEUR[i].Forme = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "Couleur":
                            TP.CAPTEUR[i].Couleur = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;
                        case "Gain":
                            TP.CAPTEUR[i].Gain = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "Offset":
                            TP.CAPTEUR[i].Offset = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "DB":
                            // Read through the byte branch, so stored connectors lie within 0 to
                            // 255.
                            TP.CAPTEUR[i].DB15 = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "Adjust":
                            TP.CAPTEUR[i].Adjust = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "Formule":
                            // Formulas get their dots back after the global swap.
                            TP.CAPTEUR[i].Formule = XmlNodeX.InnerText.Replace(",", ".");
                            break;
                        case "Unite":
                            TP.CAPTEUR[i].Unite = XmlNodeX.InnerText;
                            break;
                        case "Unite2":
                            TP.CAPTEUR[i].Unite2 = XmlNodeX.InnerText;
                            break;
                        case "Min":
                            TP.CAPTEUR[i].Min = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "Max":
                            TP.CAPTEUR[i].Max = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "RADAR":
                            TP.CAPTEUR[i].RADAR = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;
                        case "NumLineraire":
                            TP.CAPTEUR[i].numLineaire = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        /***************************/
                        //GRANDEUR VIRTUELLE
                        /***************************/

                        case "vGrandeurVirtuel":
                            TP.CAPTEUR[i].Virtuel.GrandeurVirtuel = bool.Parse(XmlNodeX.InnerText);
                            break;
                        case "vfGain":
                            TP.CAPTEUR[i].Virtuel.fGain = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "vfOffset":
                            TP.CAPTEUR[i].Virtuel.fOffset = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "vstrUnite":
                            TP.CAPTEUR[i].Virtuel.strUnite = XmlNodeX.InnerText;
                            break;
                        case "vA1":
                            TP.CAPTEUR[i].Virtuel.PointA.X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "vA2":
                            TP.CAPTEUR[i].Virtuel.PointA.Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "vB1":
                            TP.CAPTEUR[i].Virtuel.PointB.X = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "vB2":
                            TP.CAPTEUR[i].Virtuel.PointB.Y = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        /***************************/
                        //AXE VIRTUEL
                        /***************************/
                        case "AxeENA":
                            TP.CAPTEUR[i].AxeVirtuel.GrandeurVirtuel = bool.Parse(XmlNodeX.InnerText);
                            break;
                        case "AxeMAX":
                            TP.CAPTEUR[i].AxeVirtuel.MAX = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                        case "AxeMIN":
                            TP.CAPTEUR[i].AxeVirtuel.MIN = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                    }
                }
                // Calibration is not stored in the file, so every parsed capteur gets gain 1 and
                // offset 0.
                TP.CAPTEUR[i].Calibrage.fGain = 1;
                TP.CAPTEUR[i].Calibrage.fOffset = 0;
            }
            // Number of CAPTEURS elements, which bounds SaveSignaux on the next save.
            TP.NbSignaux = (byte)(i + 1);


            /***************CONFIG_ACQUI**************/
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("CONFIG_ACQUI");
            foreach (XmlElement XmlElt in NodeList)
            {
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "TypeAcqui":
                            TP.Acqui.TypeAcqui = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Detection":
                            TP.Acqui.Detection = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Trig":
                            TP.Acqui.Trig = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "TrigNumvoie":
                            TP.Acqui.TrigNumvoie = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Seuil":
                            TP.Acqui.Seuil = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;

                        case "Pretrig":
                            TP.Acqui.Pretrig = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Front":
                            TP.Acqui.Front = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "NbPts":
                            // NbPts and Temps later give each signal its TimeStep in
                            // Copy_TP_To_Signal.
                            TP.Acqui.NbPts = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;

                        case "Temps":
                            TP.Acqui.Temps = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "IndexTRIG":
                            // The trigger cursor goes straight into gData rather than into TP, as
                            // SaveAcqui reads it from gData too.
                            gData.DETECT_CURSEUR_TRIG = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;

                        case "ClavierNom":
                            TP.Acqui.ClavierNom = XmlNodeX.InnerText;
                            break;

                        case "ClavierUnite":
                            TP.Acqui.ClavierUnite = XmlNodeX.InnerText;
                            break;

                        case "ClavierMax":
                            TP.Acqui.ClavierMax = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "ClavierMin":
                            TP.Acqui.ClavierMin = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "SVT_Value":
                            TP.Acqui.SVT_Val = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;

                        case "SVT_Unite":
                            TP.Acqui.SVT_Unite = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "LONG_ValEch":
                            TP.Acqui.valEchLong = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "LONG_ValTotal":
                            TP.Acqui.valTimeLong = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "LONG_UnitEch":
                            TP.Acqui.unitEchLong = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;

                        case "LONG_UnitTotal":
                            TP.Acqui.unitTimeLong = (int)Import(XmlNodeX.InnerText, typeof(int));
                            break;
                    }
                }
            }

            /***************CONFIG_GENE**************/
            TP.IsGenerateur = 0;
            // IsGenerateur was cleared just before, so it ends as 1 only when a CONFIG_GENE block
            // exists. SaveGenerateurs always writes one.
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("CONFIG_GENE");
            foreach (XmlElement XmlElt in NodeList)
            {
                TP.IsGenerateur = 1;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "TypeSignal":
                            TP.Generateur.TypeSignal = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Rapport":
                            TP.Generateur.Rapport = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Formule":
                            TP.Generateur.Formule = XmlNodeX.InnerText;
                            break;

                        case "Amplitude":
                            TP.Generateur.Amplitude = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Offset":
                            TP.Generateur.Offset = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Frequence":
                            TP.Generateur.Frequence = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;
                    }
                }
            }

            /*********CONFIG_GENE_SA0**********/
            TP.IsGenerateurSA0 = 0;
            // SA0 and SA1 blocks are optional. Their flags stay 0 when the saving side had that
            // output disabled and wrote no block.
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("CONFIG_GENE_SA0");
            foreach (XmlElement XmlElt in NodeList)
            {
                TP.IsGenerateurSA0 = 1;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "TypeSignal":
                            TP.GenerateurSA0.TypeSignal = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Rapport":
                            TP.GenerateurSA0.Rapport = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Formule":
                            TP.GenerateurSA0.Formule = XmlNodeX.InnerText;
                            break;

                        case "Amplitude":
                            TP.GenerateurSA0.Amplitude = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Offset":
                            TP.GenerateurSA0.Offset = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Frequence":
                            TP.GenerateurSA0.Frequence = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "NbImp":
                            TP.GenerateurSA0.NbImp = (short)Import(XmlNodeX.InnerText, typeof(short));
                            break;

                        case "Pic":
                            // Read through the byte branch, so a value with decimals loads as 0.
                            TP.GenerateurSA0.Pic = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Periode":
                            TP.GenerateurSA0.Periode = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Tension":
                            TP.GenerateurSA0.Tension = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Depart":
                            TP.GenerateurSA0.Depart = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Active":
                            TP.GenerateurSA0.Active = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                    }
                }
            }

            /*********CONFIG_GENE_SA1**********/
            TP.IsGenerateurSA1 = 0;
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("CONFIG_GENE_SA1");
            foreach (XmlElement XmlElt in NodeList)
            {
                TP.IsGenerateurSA1 = 1;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "TypeSignal":
                            TP.GenerateurSA1.TypeSignal = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Rapport":
                            TP.GenerateurSA1.Rapport = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Formule":
                            TP.GenerateurSA1.Formule = XmlNodeX.InnerText;
                            break;

                        case "Amplitude":
                            TP.GenerateurSA1.Amplitude = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Offset":
                            TP.GenerateurSA1.Offset = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Frequence":
                            TP.GenerateurSA1.Frequence = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "NbImp":
                            TP.GenerateurSA1.NbImp = (short)Import(XmlNodeX.InnerText, typeof(short));
                            break;

                        case "Pic":
                            TP.GenerateurSA1.Pic = (byte)Import(XmlNodeX.InnerText, typeof(byte));
                            break;

                        case "Periode":
                            TP.GenerateurSA1.Periode = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Tension":
                            TP.GenerateurSA1.Tension = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Depart":
                            TP.GenerateurSA1.Depart = (float)Import(XmlNodeX.InnerText, typeof(float));
                            break;

                        case "Active":
                            // Unlike the SA0 block, Active here uses byte.Parse, which throws on
                            // text that does not parse.
                            TP.GenerateurSA1.Active = (byte.Parse(XmlNodeX.InnerText));
                            break;
                    }
                }
            }

            // Value the caller receives as the interface type recorded in the document.
            return oldinterface;
        }

        /// <summary>
        /// Lecture du fichier de stockage des données
        /// </summary>
        /// <param name="fichierXML"></param>
        public static void LectureFichierDonnees(string fichierXML)
        {
            // Reads the same file three times: manual table, spectro references, then signal
            // points. Each reader replaces TP.FEUILLES with an array sized by its own element
            // count, so after this call TP.FEUILLES is sized by the DATAS count.
            XmlDocument XmlDoc = new XmlDocument();
            LectureFichierDonneesManuel(fichierXML);
            LectureFichierRefSpectre(fichierXML);
            XmlDoc.Load(fichierXML);
            LectureFichierDonneesGEN(ref XmlDoc);
        }

        /// <summary>
        /// Lecture des données du memoryStream
        /// </summary>
        /// <param name="stream"></param>
        public static void LectureFichierDonnees(ref MemoryStream stream)
        {
            XmlDocument XmlDoc = new XmlDocument();
            // Each Load reads the stream to its end, so it is rewound before every reader.
            stream.Seek(0, SeekOrigin.Begin);
            LectureFichierDonneesManuel(ref stream);
            stream.Seek(0, SeekOrigin.Begin);
            LectureFichierRefSpectre(ref stream);
            stream.Seek(0, SeekOrigin.Begin);
            XmlDoc.Load(stream);
            LectureFichierDonneesGEN(ref XmlDoc);
        }

        /// <summary>
        /// Lecture du fichier de stockage des données
        /// </summary>
        /// <param name="fichierXML"></param>
        public static void LectureFichierDonneesGEN(ref XmlDocument XmlDoc)
        {
            // An absent VERSION means the older 1.0 layout; SaveDATA always writes 1.1.
            string Version = "1.0";
            XmlNodeList NodeList = XmlDoc.DocumentElement.GetElementsByTagName("VERSION");
            foreach (XmlElement Element1 in NodeList)
            {
                foreach (XmlNode nodeX in Element1.ChildNodes)
                {
                    if (nodeX.LocalName == "VER")
                        Version = nodeX.InnerText;
                }
            }
            
            /***************DATAS**************/
            ClBD._AFFICHE_SIGNAL_N SignalTempo;
            int index = -1;
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("DATAS");
            // TP.FEUILLES becomes default entries, one per DATAS element.
            TP.FEUILLES = new _FEUILLE[NodeList.Count];
            foreach (XmlElement XmlElt in NodeList)
            {
                int hexa = 0;
                int nb = 0;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "":
                            break;
                        // NBDATA must come before the points of its block. In 1.1 it moves index
                        // to the next signal; in 1.0 it sets the count on every signal.
                        case "NBDATA":
                            nb = int.Parse(XmlNodeX.InnerText);
                            if (Version == "1.0")
                            {
                                for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
                                {
                                    SignalTempo = ClsVariables.Courbes.Signal[i];
                                    SignalTempo.NbData = nb;
                                    SignalTempo.NbMaxData = nb;
                                    ClsVariables.Courbes.Signal[i] = SignalTempo;
                                }
                            }
                            else if (Version == "1.1")
                            {
                                // One DATAS block per signal in list order; more blocks than
                                // signals makes the indexer throw.
                                SignalTempo = ClsVariables.Courbes.Signal[++index];
                                SignalTempo.NbData = nb;
                                SignalTempo.NbMaxData = nb;
                                ClsVariables.Courbes.Signal[index] = SignalTempo;
                            }
                            break;

                        default:
                            string[] strSplit = XmlNodeX.InnerText.Split(' ');
                            string strName = XmlNodeX.LocalName;
                            if (Version == "1.0")
                            {
                                // In 1.0, element D<n> gives sample n, placed at X = TimeStep * n,
                                // and its text holds a flag and a value per signal. Example:
                                // <D3>True 1,5 False 2</D3> with TimeStep 0.01 adds (0.03, 1.5) to
                                // signal 0 and nothing to signal 1.
                                hexa = int.Parse(strName.Remove(0, 1));
                                if (hexa < nb)
                                {
                                    for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
                                    {
                                        try
                                        {
                                            if ((bool.Parse(strSplit[i * 2])))
                                                ClsVariables.Courbes.Signal[i].m_InitTab.Add(new PointF(
                                                    (float)(ClsVariables.Courbes.Signal[i].TimeStep * hexa), float.Parse(strSplit[i * 2 + 1])));
                                        }
                                        catch
                                        {
                                            // When the flagged read throws, falls back to one
                                            // value per signal with no flags.
                                            ClsVariables.Courbes.Signal[i].m_InitTab.Add(new PointF(
                                                    (float)(ClsVariables.Courbes.Signal[i].TimeStep * hexa), float.Parse(strSplit[i])));
                                        }
                                    }
                                }
                            }
                            else if (Version == "1.1")
                            {
                                // 1.1 points are x then y separated by a space. Unparsable text
                                // gives 0, and a missing y throws into the catch, which zeroes
                                // both, so 2,5 alone adds (0, 0).
                                float valX = 0;
                                float valY = 0;
                                try
                                {
                                    float.TryParse(strSplit[0], out valX);
                                    float.TryParse(strSplit[1], out valY);
                                }
                                catch
                                {
                                    valX = 0;
                                    valY = 0;
                                }
                                PointF pt = new PointF(valX, valY);
                                ClsVariables.Courbes.Signal[index].m_InitTab.Add(pt);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Lecture du fichier de stockage des données manuel
        /// </summary>
        /// <param name="fichierXML"></param>
        public static void LectureFichierDonneesManuel(string fichierXML)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(fichierXML);
            LectureFichierDonneesManuelGEN(ref XmlDoc);
        }

        /// <summary>
        /// Lecture des données du memoryStream
        /// </summary>
        /// <param name="stream"></param>
        public static void LectureFichierDonneesManuel(ref MemoryStream stream)
        {
            XmlDocument XmlDoc = new XmlDocument();
            stream.Seek(0, SeekOrigin.Begin);
            XmlDoc.Load(stream);
            LectureFichierDonneesManuelGEN(ref XmlDoc);
        }

        /// <summary>
        /// Lecture du fichier de stockage des données
        /// </summary>
        /// <param name="fichierXML"></param>
        public static void LectureFichierDonneesManuelGEN(ref XmlDocument XmlDoc)
        {

            string Version = "1.0";
            XmlNodeList NodeList = XmlDoc.DocumentElement.GetElementsByTagName("VERSION");
            foreach (XmlElement Element1 in NodeList)
            {
                foreach (XmlNode nodeX in Element1.ChildNodes)
                {
                    if (nodeX.LocalName == "VER")
                        Version = nodeX.InnerText;
                }
            }

            ClBD._AFFICHE_SIGNAL_N SignalTempo;
            
            /***************DATAS**************/

            for (int i = 0; i < ClsVariables.TabManuel.Signal.Count; i++)
            {
                // Every manual column is reset to a placeholder name and unit, zero bounds and
                // empty point lists before the MEMO blocks are applied, so a column without a
                // block ends up empty.
                SignalTempo = ClsVariables.TabManuel.Signal[i];
                SignalTempo.Info.NomSignalComplet = "Nom";
                SignalTempo.Info.Unite = "Unité";
                SignalTempo.Math.CalibrePlus = 0;
                SignalTempo.Math.CalibreMoins = 0;

                SignalTempo.m_ActuTab = new List<PointF>();
                SignalTempo.m_BreakTab = new List<PointF>();
                SignalTempo.m_InitTab = new List<PointF>();


                ClsVariables.TabManuel.Signal[i] = SignalTempo;
            }


            int index = -1;
            NodeList = XmlDoc.DocumentElement.GetElementsByTagName("MEMO");
            TP.FEUILLES = new _FEUILLE[NodeList.Count];
            foreach (XmlElement XmlElt in NodeList)
            {
                float val;
                int hexa = 0;
                int nb = 0;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "":
                            break;
                        case "NBDATA":
                            nb = int.Parse(XmlNodeX.InnerText);
                            // Stops the whole read when there are more MEMO blocks than manual
                            // columns.
                            if ((index + 1) >= ClsVariables.TabManuel.Signal.Count)
                                return;
                            // NBDATA opens a column, and NOM, UNITE and the other elements edit
                            // the column it opened. It must therefore come first in each MEMO,
                            // which is how SaveTableauManuel writes it.
                            SignalTempo = ClsVariables.TabManuel.Signal[++index];
                            SignalTempo.NbData = nb;
                            SignalTempo.NbMaxData = nb;
                            ClsVariables.TabManuel.Signal[index] = SignalTempo;
                            break;

                        case "NOM":
                            SignalTempo = ClsVariables.TabManuel.Signal[index];
                            SignalTempo.Info.NomSignalComplet = XmlNodeX.InnerText;
                            ClsVariables.TabManuel.Signal[index] = SignalTempo;
                            break;

                        case "UNITE":
                            SignalTempo = ClsVariables.TabManuel.Signal[index];
                            SignalTempo.Info.Unite = XmlNodeX.InnerText;
                            ClsVariables.TabManuel.Signal[index] = SignalTempo;
                            break;

                        case "NUM":
                            SignalTempo = ClsVariables.TabManuel.Signal[index];
                            SignalTempo.Numserie = short.Parse(XmlNodeX.InnerText);
                            ClsVariables.TabManuel.Signal[index] = SignalTempo;
                            break;

                        case "COLOR":
                            // ARGB integer written by SaveTableauManuel from Color.ToArgb.
                            int iColor = int.Parse(XmlNodeX.InnerText);
                            SignalTempo = ClsVariables.TabManuel.Signal[index];
                            SignalTempo.Couleur = System.Drawing.Color.FromArgb(iColor);
                            ClsVariables.TabManuel.Signal[index] = SignalTempo;
                            break;

                        case "MAX":
                            val = float.Parse(XmlNodeX.InnerText);
                            SignalTempo = ClsVariables.TabManuel.Signal[index];
                            SignalTempo.Math.TensionMAX = val;
                            SignalTempo.Math.CalibrePlus = val;
                            ClsVariables.TabManuel.Signal[index] = SignalTempo;
                            break;

                        case "MIN":
                            val = float.Parse(XmlNodeX.InnerText);
                            SignalTempo = ClsVariables.TabManuel.Signal[index];
                            SignalTempo.Math.TensionMIN = val;
                            SignalTempo.Math.CalibreMoins = val;
                            ClsVariables.TabManuel.Signal[index] = SignalTempo;
                            break;
                        case "TYPE":
                            iColor = int.Parse(XmlNodeX.InnerText);
                            SignalTempo = ClsVariables.TabManuel.Signal[index];
                            SignalTempo.Graph.TypeRepereSignal = (byte)iColor;
                            ClsVariables.TabManuel.Signal[index] = SignalTempo;
                            break;

                        case "FORMULE":
                            SignalTempo = ClsVariables.TabManuel.Signal[index];
                            SignalTempo.Formule = XmlNodeX.InnerText;
                            ClsVariables.TabManuel.Signal[index] = SignalTempo;
                            break;

                        default:
                            string[] strSplit = XmlNodeX.InnerText.Split(' ');
                            string strName = XmlNodeX.LocalName;
                            // Points use the same x y layout as version 1.1 of the signal data,
                            // with the same zero fallback.
                            float valX = 0;
                            float valY = 0;
                            try
                            {
                                float.TryParse(strSplit[0], out valX);
                                float.TryParse(strSplit[1], out valY);
                            }
                            catch
                            {
                                valX = 0;
                                valY = 0;
                            }
                            PointF pt = new PointF(valX, valY);
                            ClsVariables.TabManuel.Signal[index].m_InitTab.Add(pt);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Lecture des données de configuration des graphs
        /// </summary>
        /// <param name="stream"></param>
        public static void LectureFichierConfigDonnees(ref MemoryStream stream)
        {

            // Restores per-signal time steps and the filter frequency from the CFGDATAS and
            // CFGFILTRE blocks written by SaveConfigDATA.
            ClBD._AFFICHE_SIGNAL_N SignalTempo;
            XmlDocument XmlDoc = new XmlDocument();
            stream.Seek(0, SeekOrigin.Begin);
            XmlDoc.Load(stream);


            /***************CFGDATAS**************/
            int index = -1;
            float data;
            foreach (XmlElement XmlElt in XmlDoc.DocumentElement.GetElementsByTagName("CFGDATAS"))
            {
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "TimeStep":
                            // Text is step;index. For example, 0,01;2 sets signal 2's TimeStep to
                            // 0.01, so the index must exist in Courbes.Signal.
                            string[] strS = XmlNodeX.InnerText.Split(';');
                            float.TryParse(strS[0], out data);
                            int.TryParse(strS[1], out index);

                            SignalTempo = ClsVariables.Courbes.Signal[index];
                            SignalTempo.TimeStep = data;
                            ClsVariables.Courbes.Signal[index] = SignalTempo;
                            break;
                    }
                }
            }

            foreach (XmlElement XmlElt in XmlDoc.DocumentElement.GetElementsByTagName("CFGFILTRE"))
            {
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "Frequence":
                            float fvalue;
                            float.TryParse(XmlNodeX.InnerText, out fvalue);
                            // A failed parse sets the shared filter frequency to 0.
                            FuncMaths.Filtres.FILTRE_FREQUENCE =  fvalue;
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Lecture du fichier de stockage des données manuel
        /// </summary>
        /// <param name="fichierXML"></param>
        public static void LectureFichierRefSpectre(string fichierXML)
        {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(fichierXML);
            LectureFichierRefSpectreGEN(ref XmlDoc);
        }

        /// <summary>
        /// Lecture des données du memoryStream
        /// </summary>
        /// <param name="stream"></param>
        public static void LectureFichierRefSpectre(ref MemoryStream stream)
        {
            XmlDocument XmlDoc = new XmlDocument();
            stream.Seek(0, SeekOrigin.Begin);
            XmlDoc.Load(stream);
            LectureFichierRefSpectreGEN(ref XmlDoc);
        }

        /// <summary>
        /// Lecture du fichier de stockage des données
        /// </summary>
        /// <param name="fichierXML"></param>
        public static void LectureFichierRefSpectreGEN(ref XmlDocument XmlDoc)
        {
            /***************DATAS**************/
            XmlNodeList NodeList = XmlDoc.DocumentElement.GetElementsByTagName("REF_SPECTRE");
            // Each block holds the three spectro reference curves.
            TP.FEUILLES = new _FEUILLE[NodeList.Count];
            foreach (XmlElement XmlElt in NodeList)
            {
                int nb = 0;
                foreach (XmlNode XmlNodeX in XmlElt.ChildNodes)
                {
                    XmlNodeX.InnerText = XmlNodeX.InnerText.Replace('.', ',');
                    switch (XmlNodeX.LocalName)
                    {
                        case "":
                            break;
                        case "NBDATA":
                            // NBDATA allocates the three arrays and clears their ok flags, so
                            // references measured earlier are discarded.
                            nb = int.Parse(XmlNodeX.InnerText);
                            ClsVariables.m_Spectro.Variables.BLANC = new float[nb];
                            ClsVariables.m_Spectro.Variables.ZERO = new float[nb];
                            ClsVariables.m_Spectro.Variables.VERT = new float[nb];

                            ClsVariables.m_Spectro.Variables.okBLANC = false;
                            ClsVariables.m_Spectro.Variables.okZERO = false;
                            ClsVariables.m_Spectro.Variables.okVERT = false;
                            break;
                        case "OFFSET":
                            ClsVariables.m_Spectro.Variables.Offset = int.Parse(XmlNodeX.InnerText);
                            break;

                        case "NOIR":
                            ClsVariables.m_Spectro.Variables.VersionNoire = bool.Parse(XmlNodeX.InnerText);
                            break;
                        default:
                            int i;
                            // Element D<i> carries index i in its name and blanc_zero_vert in its
                            // text. Example: <D5>1,2_0,1_3</D5> stores 1.2, 0.1 and 3 at index 5.
                            // An index at or beyond NBDATA, or fewer than three fields, throws.
                            string[] strSplit = XmlNodeX.LocalName.Remove(0, 1).Split('_');

                            int.TryParse(strSplit[0], out i);

                            strSplit = XmlNodeX.InnerText.Split('_');
                            float valBLANC;
                            float valZERO;
                            float valVERT;


                            float.TryParse(strSplit[0], out valBLANC);
                            float.TryParse(strSplit[1], out valZERO);
                            float.TryParse(strSplit[2], out valVERT);

                            ClsVariables.m_Spectro.Variables.BLANC[i] = valBLANC;
                            ClsVariables.m_Spectro.Variables.ZERO[i] = valZERO;
                            ClsVariables.m_Spectro.Variables.VERT[i] = valVERT;
                            break;
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// SAVE
        /// </summary>
        #region SAVE

        /// <summary>
        /// Commun à Lessec / UDP
        /// </summary>
        private static void CommonDataSave(StreamWriter SW, _TP newTP, bool boolTP)
        {
            // Writes the sections shared by file and network saves. boolTP true leaves stored
            // copies of signals out of the CAPTEURS elements.
            SaveFeuilles(SW, newTP);
            SaveOutils(SW, newTP);
            SaveSignaux(SW, newTP, boolTP);
            SaveAcqui(SW, newTP);
            SaveGenerateurs(SW, newTP);
            SaveConfigLogiciel(SW);
        }

        private static void SaveTableauManuel(StreamWriter SW)
        {
            // One MEMO per manual column. NBDATA counts m_ActuTab but the points come from
            // m_InitTab, so m_InitTab must hold at least as many points.
            int i = 0;
            SW.WriteLine("<!--*********************************************************-->");
            SW.WriteLine("<!--*********************************************************-->");

            /***************DATAS**************/
            string strData;
            for (i = 0; i < ClsVariables.TabManuel.Signal.Count; i++)
            {
                SW.WriteLine("<MEMO>");
                SW.WriteLine("<NBDATA>" + ClsVariables.TabManuel.Signal[i].m_ActuTab.Count.ToString() + "</NBDATA>");
                Color a = ClsVariables.TabManuel.Signal[i].Couleur;
                int c = a.ToArgb();
                SW.WriteLine("<COLOR>" + c.ToString() + "</COLOR>");
                // Free text goes through SecurityElement.Escape, so characters such as < and &
                // stay valid XML.
                SW.WriteLine("<NOM>" + SecurityElement.Escape(ClsVariables.TabManuel.Signal[i].Info.NomSignalComplet) + "</NOM>");
                SW.WriteLine("<UNITE>" + SecurityElement.Escape(ClsVariables.TabManuel.Signal[i].Info.Unite) + "</UNITE>");
                SW.WriteLine("<NUM>" + ClsVariables.TabManuel.Signal[i].Numserie.ToString() + "</NUM>");
                SW.WriteLine("<TYPE>" + ClsVariables.TabManuel.Signal[i].Graph.TypeRepereSignal.ToString() + "</TYPE>");

                SW.WriteLine("<MAX>" + ClsVariables.TabManuel.Signal[i].Math.CalibrePlus.ToString() + "</MAX>");
                SW.WriteLine("<MIN>" + ClsVariables.TabManuel.Signal[i].Math.CalibreMoins.ToString() + "</MIN>");
                SW.WriteLine("<FORMULE>" + SecurityElement.Escape(ClsVariables.TabManuel.Signal[i].Formule) + "</FORMULE>");

                for (int j = 0; j < ClsVariables.TabManuel.Signal[i].m_ActuTab.Count; j++)
                {
                    strData = ClsVariables.TabManuel.Signal[i].m_InitTab[j].X.ToString();
                    strData += " " + ClsVariables.TabManuel.Signal[i].m_InitTab[j].Y.ToString();
                    // Points are written as D0, D1 and so on with x and y. The manual reader uses
                    // only the text, not the number in the name.
                    SW.WriteLine("<D" + j.ToString() + ">" + strData + "</D" + j.ToString() + ">");
                }
                SW.WriteLine("</MEMO>");
            }
        }
        
        private static void SaveDATA(StreamWriter SW)
        {

            // Always declares version 1.1: one DATAS block per signal, with that signal's own
            // m_InitTab points.
            SW.WriteLine("<VERSION>");
            SW.WriteLine("<VER>1.1</VER>");
            SW.WriteLine("</VERSION>");
            
            /***************DATAS**************/
            string strData;
            for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                SW.WriteLine("<DATAS>");
                SW.WriteLine("<NBDATA>" + ClsVariables.Courbes.Signal[i].m_InitTab.Count.ToString() + "</NBDATA>");
                for (int j = 0; j < ClsVariables.Courbes.Signal[i].m_InitTab.Count; j++)
                {
                    // Numbers use the current culture's format, and the readers swap dots for
                    // commas before parsing.
                    strData = ClsVariables.Courbes.Signal[i].m_InitTab[j].X.ToString();
                    strData += " " + ClsVariables.Courbes.Signal[i].m_InitTab[j].Y.ToString();
                    SW.WriteLine("<D" + j.ToString() + ">" + strData + "</D" + j.ToString() + ">");
                }
                SW.WriteLine("</DATAS>");
            }
        }

        /// <summary>
        /// SaveConfigDATA
        /// </summary>
        private static void SaveConfigDATA(StreamWriter SW)
        {
            /***************CFGDATAS**************/
            for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
            {
                // The index is written next to each step so LectureFichierConfigDonnees can
                // address the signal directly.
                SW.WriteLine("<CFGDATAS>");

                SW.WriteLine(
                    "<TimeStep>" + ClsVariables.Courbes.Signal[i].TimeStep.ToString() +
                    ";" + i.ToString() + "</TimeStep>");

                SW.WriteLine("</CFGDATAS>");
            }

            SW.WriteLine("<CFGFILTRE>");
            SW.WriteLine(
                "<Frequence>" + FuncMaths.Filtres.FILTRE_FREQUENCE.ToString() +
                "</Frequence>");
            SW.WriteLine("</CFGFILTRE>");
        }

        /// <summary>
        /// Sauvegarde des données de spectrophotométrie
        /// </summary>
        /// <param name="SW"></param>
        private static void SaveRefSPECTRO(StreamWriter SW)
        {
            // Written only in spectro mode. BLANC's length sets the count, so ZERO and VERT must
            // be at least as long.
            if (gData._Config_Logiciel.SPECTRO)
            {
                int iSize = ClsVariables.m_Spectro.Variables.BLANC.Length;

                SW.WriteLine("<REF_SPECTRE>");
                SW.WriteLine("<NBDATA>" + iSize.ToString() + "</NBDATA>");
                SW.WriteLine("<OFFSET>" + ClsVariables.m_Spectro.Variables.Offset.ToString() + "</OFFSET>");
                SW.WriteLine("<NOIR>" + ClsVariables.m_Spectro.Variables.VersionNoire.ToString() + "</NOIR>");

                for (int i = 0; i < iSize; i++)
                {
                    // An underscore separates the three values because the current culture may use
                    // a comma as its decimal separator.
                    SW.WriteLine("<D" + i.ToString() + ">" +
                        ClsVariables.m_Spectro.Variables.BLANC[i].ToString()
                        + "_" + ClsVariables.m_Spectro.Variables.ZERO[i].ToString() +
                        "_" + ClsVariables.m_Spectro.Variables.VERT[i].ToString()
                        + "</D" + i.ToString() + ">");
                }

                SW.WriteLine("</REF_SPECTRE>");
            }
        }

        /// <summary>
        /// Sauvegarde des signaux
        /// </summary>
        private static void SaveSignaux(StreamWriter SW, _TP newTP, bool boolTP)
        {
            for (int i = 0; i < newTP.NbSignaux; i++)
            {
                // With boolTP false every capteur up to NbSignaux is written. With true, stored
                // copies (_SaveEnable) are left out.
                if ((boolTP && (!newTP.CAPTEUR[i]._SaveEnable)) || !boolTP)
                {
                    SW.WriteLine("<CAPTEURS>");
                    SW.WriteLine("<RECO>" + newTP.CAPTEUR[i].RECO.ToString() + "</RECO>");
                    SW.WriteLine("<GAMME>" + newTP.CAPTEUR[i].GAMME.ToString() + "</GAMME>");
                    SW.WriteLine("<SAVEENABLE>" + newTP.CAPTEUR[i]._SaveEnable.ToString() + "</SAVEENABLE>");
                    SW.WriteLine("<SAVENUM>" + newTP.CAPTEUR[i]._SaveNum.ToString() + "</SAVENUM>");
                    SW.WriteLine("<MANUEL>" + newTP.CAPTEUR[i]._manuel.ToString() + "</MANUEL>");

                    SW.WriteLine("<Nom>" + SecurityElement.Escape(newTP.CAPTEUR[i].Nom) + "</Nom>");
                    // Feuille, Axe and Filtre are written through ToString, so they must be
                    // non-null; Copy_Signal_To_TP always assigns them.
                    SW.WriteLine("<Feuille>" + newTP.CAPTEUR[i].Feuille.ToString() + "</Feuille>");
                    SW.WriteLine("<DB>" + newTP.CAPTEUR[i].DB15.ToString() + "</DB>");
                    SW.WriteLine("<Axe>" + newTP.CAPTEUR[i].Axe.ToString() + "</Axe>");
                    SW.WriteLine("<Filtre>" + newTP.CAPTEUR[i].Filtre.ToString() + "</Filtre>");
                    SW.WriteLine("<NumLineraire>" + newTP.CAPTEUR[i].numLineaire.ToString() + "</NumLineraire>");
                    SW.WriteLine("<Adjust>" + newTP.CAPTEUR[i].Adjust.ToString() + "</Adjust>");
                    SW.WriteLine("<Gain>" + newTP.CAPTEUR[i].Gain.ToString() + "</Gain>");
                    SW.WriteLine("<Offset>" + newTP.CAPTEUR[i].Offset.ToString() + "</Offset>");
                    SW.WriteLine("<Calibre>" + newTP.CAPTEUR[i].Calibre.ToString() + "</Calibre>");
                    SW.WriteLine("<Formule>" + SecurityElement.Escape(newTP.CAPTEUR[i].Formule) + "</Formule>");
                    SW.WriteLine("<Unite>" + SecurityElement.Escape(newTP.CAPTEUR[i].Unite) + "</Unite>");
                    SW.WriteLine("<Unite2>" + SecurityElement.Escape(newTP.CAPTEUR[i].Unite2) + "</Unite2>");
                    SW.WriteLine("<Min>" + newTP.CAPTEUR[i].Min.ToString() + "</Min>");
                    SW.WriteLine("<Max>" + newTP.CAPTEUR[i].Max.ToString() + "</Max>");
                    SW.WriteLine("<Forme>" + newTP.CAPTEUR[i].Forme.ToString() + "</Forme>");
                    SW.WriteLine("<Couleur>" + newTP.CAPTEUR[i].Couleur.ToString() + "</Couleur>");
                    SW.WriteLine("<RADAR>" + newTP.CAPTEUR[i].RADAR.ToString() + "</RADAR>");
                    /***************************/
                    //GRANDEUR VIRTUELLE
                    /***************************/
                    SW.WriteLine("<vGrandeurVirtuel>" + newTP.CAPTEUR[i].Virtuel.GrandeurVirtuel.ToString() + "</vGrandeurVirtuel>");
                    SW.WriteLine("<vfGain>" + newTP.CAPTEUR[i].Virtuel.fGain.ToString() + "</vfGain>");
                    SW.WriteLine("<vfOffset>" + newTP.CAPTEUR[i].Virtuel.fOffset.ToString() + "</vfOffset>");
                    SW.WriteLine("<vstrUnite>" + SecurityElement.Escape(newTP.CAPTEUR[i].Virtuel.strUnite) + "</vstrUnite>");
                    SW.WriteLine("<vA1>" + newTP.CAPTEUR[i].Virtuel.PointA.X.ToString() + "</vA1>");
                    SW.WriteLine("<vA2>" + newTP.CAPTEUR[i].Virtuel.PointA.Y.ToString() + "</vA2>");
                    SW.WriteLine("<vB1>" + newTP.CAPTEUR[i].Virtuel.PointB.X.ToString() + "</vB1>");
                    SW.WriteLine("<vB2>" + newTP.CAPTEUR[i].Virtuel.PointB.Y.ToString() + "</vB2>");
                    /***************************/
                    //AXE VIRTUEL
                    /***************************/
                    SW.WriteLine("<AxeENA>" + newTP.CAPTEUR[i].AxeVirtuel.GrandeurVirtuel.ToString() + "</AxeENA>");
                    SW.WriteLine("<AxeMAX>" + newTP.CAPTEUR[i].AxeVirtuel.MAX.ToString() + "</AxeMAX>");
                    SW.WriteLine("<AxeMIN>" + newTP.CAPTEUR[i].AxeVirtuel.MIN.ToString() + "</AxeMIN>");

                    SW.WriteLine("</CAPTEURS>");
                }
            }
        }

        private static void SaveAcqui(StreamWriter SW, _TP newTP)
        {
            /***************CONFIG_ACQUI**************/
            SW.WriteLine("<CONFIG_ACQUI>");
            SW.WriteLine("<TypeAcqui>" + newTP.Acqui.TypeAcqui.ToString() + "</TypeAcqui>");
            SW.WriteLine("<Detection>" + newTP.Acqui.Detection.ToString() + "</Detection>");
            SW.WriteLine("<Trig>" + newTP.Acqui.Trig.ToString() + "</Trig>");
            SW.WriteLine("<TrigNumvoie>" + newTP.Acqui.TrigNumvoie.ToString() + "</TrigNumvoie>");
            SW.WriteLine("<Seuil>" + newTP.Acqui.Seuil.ToString() + "</Seuil>");
            SW.WriteLine("<Pretrig>" + newTP.Acqui.Pretrig.ToString() + "</Pretrig>");
            SW.WriteLine("<Front>" + newTP.Acqui.Front.ToString() + "</Front>");
            SW.WriteLine("<NbPts>" + newTP.Acqui.NbPts.ToString() + "</NbPts>");
            SW.WriteLine("<Temps>" + newTP.Acqui.Temps.ToString() + "</Temps>");
            // Taken from gData, not from newTP, matching where the reader puts it.
            SW.WriteLine("<IndexTRIG>" + gData.DETECT_CURSEUR_TRIG.ToString() + "</IndexTRIG>");
            SW.WriteLine("<ClavierNom>" + SecurityElement.Escape(newTP.Acqui.ClavierNom) + "</ClavierNom>");
            SW.WriteLine("<ClavierUnite>" + SecurityElement.Escape(newTP.Acqui.ClavierUnite) + "</ClavierUnite>");
            SW.WriteLine("<ClavierMax>" + newTP.Acqui.ClavierMax.ToString() + "</ClavierMax>");
            SW.WriteLine("<ClavierMin>" + newTP.Acqui.ClavierMin.ToString() + "</ClavierMin>");
            SW.WriteLine("<SVT_Value>" + newTP.Acqui.SVT_Val.ToString() + "</SVT_Value>");
            SW.WriteLine("<SVT_Unite>" + newTP.Acqui.SVT_Unite.ToString() + "</SVT_Unite>");
            SW.WriteLine("<LONG_ValEch>" + newTP.Acqui.valEchLong.ToString() + "</LONG_ValEch>");
            SW.WriteLine("<LONG_ValTotal>" + newTP.Acqui.valTimeLong.ToString() + "</LONG_ValTotal>");
            SW.WriteLine("<LONG_UnitEch>" + newTP.Acqui.unitEchLong.ToString() + "</LONG_UnitEch>");
            SW.WriteLine("<LONG_UnitTotal>" + newTP.Acqui.unitTimeLong.ToString() + "</LONG_UnitTotal>");
            SW.WriteLine("</CONFIG_ACQUI>");
        }

        private static void SaveGenerateurs(StreamWriter SW, _TP newTP)
        {
            /***************CONFIG_GENE**************/
            SW.WriteLine("<CONFIG_GENE>");
            SW.WriteLine("<TypeSignal>" + newTP.Generateur.TypeSignal.ToString() + "</TypeSignal>");
            SW.WriteLine("<Rapport>" + newTP.Generateur.Rapport.ToString() + "</Rapport>");
            SW.WriteLine("<Formule>" + SecurityElement.Escape(newTP.Generateur.Formule) + "</Formule>");
            SW.WriteLine("<Amplitude>" + newTP.Generateur.Amplitude.ToString() + "</Amplitude>");
            SW.WriteLine("<Offset>" + newTP.Generateur.Offset.ToString() + "</Offset>");
            SW.WriteLine("<Frequence>" + newTP.Generateur.Frequence.ToString() + "</Frequence>");
            SW.WriteLine("</CONFIG_GENE>");

            // The SA blocks appear only when the matching output is enabled in the software
            // configuration. LectureFichierTP_GEN derives IsGenerateurSA0 and IsGenerateurSA1 from
            // their presence.
            if (gData._Config_Logiciel._Config_SA0 > 0)
            {
                /*********CONFIG_GENE_SA0**********/
                SW.WriteLine("<CONFIG_GENE_SA0>");
                SW.WriteLine("<TypeSignal>" + newTP.GenerateurSA0.TypeSignal.ToString() + "</TypeSignal>");
                SW.WriteLine("<Rapport>" + newTP.GenerateurSA0.Rapport.ToString() + "</Rapport>");
                SW.WriteLine("<Formule>" + SecurityElement.Escape(newTP.GenerateurSA0.Formule) + "</Formule>");
                SW.WriteLine("<Amplitude>" + newTP.GenerateurSA0.Amplitude.ToString() + "</Amplitude>");
                SW.WriteLine("<Offset>" + newTP.GenerateurSA0.Offset.ToString() + "</Offset>");
                SW.WriteLine("<Frequence>" + newTP.GenerateurSA0.Frequence.ToString() + "</Frequence>");
                SW.WriteLine("<NbImp>" + newTP.GenerateurSA0.NbImp.ToString() + "</NbImp>");
                SW.WriteLine("<Pic>" + newTP.GenerateurSA0.Pic.ToString() + "</Pic>");
                SW.WriteLine("<Periode>" + newTP.GenerateurSA0.Periode.ToString() + "</Periode>");
                SW.WriteLine("<Tension>" + newTP.GenerateurSA0.Tension.ToString() + "</Tension>");
                SW.WriteLine("<Depart>" + newTP.GenerateurSA0.Depart.ToString() + "</Depart>");
                SW.WriteLine("<Active>" + newTP.GenerateurSA0.Active.ToString() + "</Active>");
                SW.WriteLine("</CONFIG_GENE_SA0>");

            }

            if (gData._Config_Logiciel._Config_SA1 > 0)
            {
                /*********CONFIG_GENE_SA1**********/
                SW.WriteLine("<CONFIG_GENE_SA1>");
                SW.WriteLine("<TypeSignal>" + newTP.GenerateurSA1.TypeSignal.ToString() + "</TypeSignal>");
                SW.WriteLine("<Rapport>" + newTP.GenerateurSA1.Rapport.ToString() + "</Rapport>");
                SW.WriteLine("<Formule>" + SecurityElement.Escape(newTP.GenerateurSA1.Formule) + "</Formule>");
                SW.WriteLine("<Amplitude>" + newTP.GenerateurSA1.Amplitude.ToString() + "</Amplitude>");
                SW.WriteLine("<Offset>" + newTP.GenerateurSA1.Offset.ToString() + "</Offset>");
                SW.WriteLine("<Frequence>" + newTP.GenerateurSA1.Frequence.ToString() + "</Frequence>");
                SW.WriteLine("<NbImp>" + newTP.GenerateurSA1.NbImp.ToString() + "</NbImp>");
                SW.WriteLine("<Pic>" + newTP.GenerateurSA1.Pic.ToString() + "</Pic>");
                SW.WriteLine("<Periode>" + newTP.GenerateurSA1.Periode.ToString() + "</Periode>");
                SW.WriteLine("<Tension>" + newTP.GenerateurSA1.Tension.ToString() + "</Tension>");
                SW.WriteLine("<Depart>" + newTP.GenerateurSA1.Depart.ToString() + "</Depart>");
                SW.WriteLine("<Active>" + newTP.GenerateurSA1.Active.ToString() + "</Active>");
                SW.WriteLine("</CONFIG_GENE_SA1>");
            }
        }
        
        /// <summary>
        /// Sauvegarde de la configuration du logiciel
        /// </summary>
        private static void SaveConfigLogiciel(StreamWriter SW)
        {
            // Stores software-wide state next to the TP. On load, LectureFichierTP_GEN writes it
            // back into gData, Orphys.m_Stimulation and InterfaceORPHYLAB, and returns the
            // interface type.
            SW.WriteLine("<CONFIG_SYSTEME>");
            //variable generateur
            SW.WriteLine("<AXEMAN>" + gData.AxeX_Manuel.ToString() + "</AXEMAN>");
            SW.WriteLine("<Volet1>" + gData._Config_Logiciel.VOLET1.ToString() + "</Volet1>");
            SW.WriteLine("<Spectre>" + gData._Config_Logiciel.SPECTRO.ToString() + "</Spectre>");
            SW.WriteLine("<SVT>" + gData._Config_Logiciel._Config_SVT.ToString() + "</SVT>");
            SW.WriteLine("<ACQUI>" + gData.TYPE_ACQUI.ToString() + "</ACQUI>");
            SW.WriteLine("<Interface>" + Orphys.TYPE_INTERFACE.ToString() + "</Interface>");
            SW.WriteLine("<bluetooth>" + InterfaceORPHYLAB.m_bluetooth.ToString() + "</bluetooth>");
            SW.WriteLine("<NERF_N1>" + Orphys.m_Stimulation.N1.ToString() + "</NERF_N1>");
            SW.WriteLine("<NERF_N2>" + Orphys.m_Stimulation.N2.ToString() + "</NERF_N2>");
            SW.WriteLine("<NERF_N3>" + Orphys.m_Stimulation.N3.ToString() + "</NERF_N3>");
            SW.WriteLine("<NERF_NB>" + Orphys.m_Stimulation.NB.ToString() + "</NERF_NB>");

            // Left out for an empty list. The reader then never calls Convert_string_TP, and the
            // Clear done by LectureFichierTP leaves the list empty.
            if (gData.ListStringTP.Count > 0)
                SW.WriteLine("<FILES_TP>" + SecurityElement.Escape(Convert_TP_String()) + "</FILES_TP>");

            SW.WriteLine("</CONFIG_SYSTEME>");
        }

        /// <summary>
        /// Sauvegarde des feuilles
        /// </summary>
        private static void SaveFeuilles(StreamWriter SW, _TP newTP)
        {
            // Writes the first NbFeuilles sheets, so FEUILLES must hold at least that many.
            int j = 0;
            /***************FEUILLES**************/
            for (j = 0; j < newTP.NbFeuilles; j++)
            {
                SW.WriteLine("<FEUILLE>");
                SW.WriteLine("<TypeFeuille>" + newTP.FEUILLES[j].TypeFeuille.ToString() + "</TypeFeuille>");

                SW.WriteLine("<TitreFeuille>" + SecurityElement.Escape(newTP.FEUILLES[j].TitreFeuille) + "</TitreFeuille>");

                SW.WriteLine("<NumFeuille>" + newTP.FEUILLES[j].NumFeuille.ToString() + "</NumFeuille>");

                SW.WriteLine("<NbCourbes>" + newTP.FEUILLES[j].NbCourbes.ToString() + "</NbCourbes>");

                SW.WriteLine("<Separe>" + newTP.FEUILLES[j].Separe.ToString() + "</Separe>");

                SW.WriteLine("<Auto>" + newTP.FEUILLES[j].Auto.ToString() + "</Auto>");

                SW.WriteLine("<Black>" + newTP.FEUILLES[j].Black.ToString() + "</Black>");

                SW.WriteLine("<posx>" + newTP.FEUILLES[j].POSX.ToString() + "</posx>");

                SW.WriteLine("<posy>" + newTP.FEUILLES[j].POSY.ToString() + "</posy>");

                SW.WriteLine("<width>" + newTP.FEUILLES[j].WIDTH.ToString() + "</width>");

                SW.WriteLine("<height>" + newTP.FEUILLES[j].HEIGHT.ToString() + "</height>");

                SW.WriteLine("<zoom>" + newTP.FEUILLES[j].ZOOM + "</zoom>");


                SW.WriteLine("</FEUILLE>");
            }
        }
        
        /// <summary>
        /// Sauvegarde des Outils
        /// </summary>
        private static void SaveOutils(StreamWriter SW, _TP newTP)
        {
            int i;
            /***************OUTILS**************/
            for (i = 0; i < newTP.NbOutils; i++)
            {
                SW.WriteLine("<OUTILS>");
                SW.WriteLine("<NumFeuille>" + newTP.OUTILS[i].NumFeuille.ToString() + "</NumFeuille>");
                    
                SW.WriteLine("<TypeOutils>" + newTP.OUTILS[i].TypeOutils.ToString() + "</TypeOutils>");

                SW.WriteLine("<NumZone>" + newTP.OUTILS[i].NumZone.ToString() + "</NumZone>");

                SW.WriteLine("<P1_X>" + newTP.OUTILS[i].P1_X.ToString() + "</P1_X>");

                SW.WriteLine("<P1_Y>" + newTP.OUTILS[i].P1_Y.ToString() + "</P1_Y>");

                SW.WriteLine("<P2_X>" + newTP.OUTILS[i].P2_X.ToString() + "</P2_X>");

                SW.WriteLine("<P2_Y>" + newTP.OUTILS[i].P2_Y.ToString() + "</P2_Y>");

                SW.WriteLine("<P3_X>" + newTP.OUTILS[i].P3_X.ToString() + "</P3_X>");

                SW.WriteLine("<P3_Y>" + newTP.OUTILS[i].P3_Y.ToString() + "</P3_Y>");

                SW.WriteLine("<P4_X>" + newTP.OUTILS[i].P4_X.ToString() + "</P4_X>");

                SW.WriteLine("<P4_Y>" + newTP.OUTILS[i].P4_Y.ToString() + "</P4_Y>");

                SW.WriteLine("<P5_X>" + newTP.OUTILS[i].P5_X.ToString() + "</P5_X>");

                SW.WriteLine("<P5_Y>" + newTP.OUTILS[i].P5_Y.ToString() + "</P5_Y>");

                SW.WriteLine("<P6_X>" + newTP.OUTILS[i].P6_X.ToString() + "</P6_X>");

                SW.WriteLine("<P6_Y>" + newTP.OUTILS[i].P6_Y.ToString() + "</P6_Y>");

                SW.WriteLine("<P7_X>" + newTP.OUTILS[i].P7_X.ToString() + "</P7_X>");

                SW.WriteLine("<P7_Y>" + newTP.OUTILS[i].P7_Y.ToString() + "</P7_Y>");

                SW.WriteLine("<P8_X>" + newTP.OUTILS[i].P8_X.ToString() + "</P8_X>");

                SW.WriteLine("<P8_Y>" + newTP.OUTILS[i].P8_Y.ToString() + "</P8_Y>");

                SW.WriteLine("<P9_X>" + newTP.OUTILS[i].P9_X.ToString() + "</P9_X>");

                SW.WriteLine("<P9_Y>" + newTP.OUTILS[i].P9_Y.ToString() + "</P9_Y>");

                SW.WriteLine("<P10_X>" + newTP.OUTILS[i].P10_X.ToString() + "</P10_X>");

                SW.WriteLine("<P10_Y>" + newTP.OUTILS[i].P10_Y.ToString() + "</P10_Y>");

                SW.WriteLine("<_TimeStep>" + newTP.OUTILS[i]._TimeStep.ToString() + "</_TimeStep>");

                SW.WriteLine("<_MaxTemp>" + newTP.OUTILS[i]._MaxTemp.ToString() + "</_MaxTemp>");

                SW.WriteLine("<_NbStep>" + newTP.OUTILS[i]._NbStep.ToString() + "</_NbStep>");

                SW.WriteLine("<_Type_DeltaT>" + newTP.OUTILS[i]._Type_DeltaT.ToString() + "</_Type_DeltaT>");

                SW.WriteLine("<_Type_Pente>" + newTP.OUTILS[i]._Type_Pente.ToString() + "</_Type_Pente>");

                // newTP is a copy of the structure, but OUTILS is an array shared with the caller,
                // so this replacement also changes the caller's entry.
                if (string.IsNullOrEmpty(newTP.OUTILS[i].strLegende))
                    newTP.OUTILS[i].strLegende = "";
                SW.WriteLine("<strLegende>" + SecurityElement.Escape(newTP.OUTILS[i].strLegende) + "</strLegende>");
                SW.WriteLine("</OUTILS>");
            }

            // Flushes so the stream already holds these sections when the caller goes on writing.
            SW.Flush();
        }

        /// <summary>
        /// Sauvegarde du fichier TP
        /// </summary>
        /// <param name="newTP">Structure du fichier TP</param>
        /// <param name="fichierXML">Chemin Complet vers le fichier</param>
        public static void SaveFichierTP(_TP newTP, string fichierXML)
        {
            // Writes the complete TP as XML under an ACQUI root. TP_Compresse then replaces the
            // file with a zip of it and its attachments, which is why loading goes through
            // TP_Decompresse.
            StreamWriter SW = new StreamWriter(fichierXML);
            SW.WriteLine("<?xml version=\"1.0\"?>");
            SW.WriteLine("<ACQUI>");
            // false keeps stored copies of signals in the file.
            CommonDataSave(SW, newTP, false);
            SaveTableauManuel(SW);
            SaveDATA(SW);
            SaveRefSPECTRO(SW);
            
            SW.WriteLine("</ACQUI>");
            SW.Flush();
            // The writer must be disposed before compressing, because TP_Compresse reads the file,
            // then deletes it and copies the archive over it.
            SW.Dispose();

            TP_Compresse(fichierXML);
        }

        /// <summary>
        /// Conversion de TP en memory stream pour envoi réseau UDP
        /// </summary>
        /// <param name="newTP">Structure TP</param>
        /// <param name="type">MODE_ENVOI pour le choix qui va être envoyé</param>
        public static MemoryStream FichierToSendUDP(_TP newTP, ClsNetwork.eCmdReseau type)
        {
            // Each section flag accepts both the Trame and chk form of a command. ALL covers
            // sheets, tools, signals, generators and acquisition. Point data, data configuration,
            // the manual table and spectro references go only with the Data command.
            bool boolALL = type == ClsNetwork.eCmdReseau.TrameALL || type == ClsNetwork.eCmdReseau.chkALL;
            bool boolFeuilles = type == ClsNetwork.eCmdReseau.TrameFeuilles || type == ClsNetwork.eCmdReseau.chkFeuilles;
            bool boolOutils = type == ClsNetwork.eCmdReseau.TrameOutils || type == ClsNetwork.eCmdReseau.chkOutils;
            bool boolSignaux = type == ClsNetwork.eCmdReseau.TrameSignaux || type == ClsNetwork.eCmdReseau.chkSignaux;
            bool boolGenerateur = type == ClsNetwork.eCmdReseau.TrameGenerateur || type == ClsNetwork.eCmdReseau.chkGenerateur;
            bool boolAcqui = type == ClsNetwork.eCmdReseau.TrameAcqui || type == ClsNetwork.eCmdReseau.chkAcqui;
            bool boolData = type == ClsNetwork.eCmdReseau.TrameData || type == ClsNetwork.eCmdReseau.chkData;
            bool boolManuel = type == ClsNetwork.eCmdReseau.TrameManuel || type == ClsNetwork.eCmdReseau.chkManuel;
            bool boolSpectro = type == ClsNetwork.eCmdReseau.TrameSpectro || type == ClsNetwork.eCmdReseau.chkSpectro;

            MemoryStream memStream = new MemoryStream();
            StreamWriter SW = new StreamWriter(memStream);
            SW.WriteLine("<?xml version=\"1.0\"?>");
            SW.WriteLine("<ACQUI>");

            // INTERF is written in every case, so the receiving LectureFichierTP_GEN switches to
            // the sender's interface type.
            SW.WriteLine("<INTERF>");
            SW.WriteLine("<VALUE>" + Orphys.TYPE_INTERFACE.ToString() + "</VALUE>");
            SW.WriteLine("</INTERF>");

            /***************************/
            /*************FEUILLES************/
            /***************************/
            if ((boolFeuilles | boolALL)) SaveFeuilles(SW, newTP);

            /***************************/
            /*************OUTILS************/
            /***************************/
            if ((boolOutils | boolALL)) SaveOutils(SW, newTP);

            //CAPTEURS
            /***************************/
            /*************CAPTEURS************/
            /***************************/
            if ((boolSignaux | boolALL)) SaveSignaux(SW, newTP, false);

            //GENERATEURS
            /***************************/
            /***********GENERATEURS***********/
            /***************************/
            if ((boolGenerateur | boolALL)) SaveGenerateurs(SW, newTP);

            //CONFIG
            /***************************/
            /**********CONFIG_ACQUI***********/
            /***************************/
            if ((boolAcqui | boolALL)) SaveAcqui(SW, newTP);

            /***************************/
            /************DATAS*************/
            /***************************/
            //DATAS
            if (boolData) SaveDATA(SW);
            //CONFIG
            if (boolData) SaveConfigDATA(SW);
            //TABLEAU
            if (boolData) SaveTableauManuel(SW);
            //Spectro
            if (boolData) SaveRefSPECTRO(SW);

            SW.WriteLine("</ACQUI>");
            SW.Flush();
            // Rewound so the caller receives the stream at its start.
            memStream.Seek(0, SeekOrigin.Begin);
            SW.Dispose();
            return memStream;
        }

        
        #endregion

        #endregion
    }
}
