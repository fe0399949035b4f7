/*
 * Moves serialized, compressed data between application instances over TCPSockets using a small
 * text protocol. A requester sends "U_<command>_0". ServeurOnReceiveData on the other side parses
 * it and replies with either a checksum string or the requested data, which is serialized,
 * compressed and cut into fixed-size chunks sent with a pause before each one. The requester
 * collects incoming text with Add, detects the end with IsComplete, and rebuilds the object with
 * GetTrame, GetImage or Get_ALL. Config sizes the socket array from the shared gData
 * configuration.
 */
using System;
using System.IO;
using InTheHand.Net.Sockets;
using System.Windows.Forms;
using System.Threading;

namespace AlvaVio
{
    /// <summary>
    /// Sends a byte array as consecutive chunks of LenTrame bytes, sleeping TimeWait milliseconds
    /// before each one. It finishes with a separate "FIN TRAME" message that marks the end of the
    /// transfer.
    /// </summary>
    public class MyThreadToSend
    {
        private TCPSockets m_socket;
        private string m_client;
        private byte[] m_src;
        private int m_TimeWait;
        private int m_LenTrame;

        public MyThreadToSend(TCPSockets serveur, string client, int TimeWait, int LenTrame, byte[] src)
        {
            m_socket = serveur;
            m_client = client;
            m_TimeWait = TimeWait;
            m_LenTrame = LenTrame;
            m_src = src;
        }

        public void ThreadLoop()
        {
            // Runs Length / LenTrame + 1 times. For 2500 bytes and LenTrame 1000 it sends 1000,
            // 1000 and 500 bytes. For exactly 2000 bytes the second chunk takes the else branch
            // with 1000 bytes, and the third iteration sends an empty array. LenTrame must be
            // positive, since zero throws DivideByZeroException.
            for (int i = 0; i < (m_src.Length / m_LenTrame) + 1; i++)
            {
                byte[] intArray;

                if ((i + 1) * m_LenTrame < m_src.Length)
                {
                    intArray = new byte[m_LenTrame]; // la taille de la trame à envoyer
                    Array.Copy(m_src, i * m_LenTrame, intArray, 0, m_LenTrame);
                }
                else
                {
                    // The final chunk holds whatever remains after i full chunks.
                    int i4 = m_src.Length - i * m_LenTrame;
                    intArray = new byte[i4];
                    Array.Copy(m_src, i * m_LenTrame, intArray, 0, i4);
                }
                Thread.Sleep(m_TimeWait);
                m_socket.Envoi(m_client, ref intArray);
            }
            // The end marker goes out as its own message after the last chunk, following the same
            // pause.
            Thread.Sleep(m_TimeWait);
            m_socket.Envoi(m_client, "FIN TRAME");
        }
    }

    public class ClsNetwork
    {
        /// <summary>
        /// The numeric value travels as the second field of "U_&lt;n&gt;_0". ServeurOnReceiveData
        /// treats values strictly between chkdebut and chkFin (20 to 31) as checksum requests, and
        /// values strictly between TrameDebut and TrameFin (7 to 17) as data requests. Every other
        /// value, including the boundary members, triggers nothing.
        /// </summary>
        public enum eCmdReseau : int //Type de variable pour le réseau
        {
            NULL = 1,
            CFG = 2,
            DATA1 = 3,
            DATA2 = 4,
            TrameCourbeSignal = 5,   // Les commande > à 4 sont uniquement utilisées 
            TrameDebut = 6,     //pour transférer la configuration via le réseau
            TrameALL = 7,
            TrameSignaux = 8,
            TrameAcqui = 9,
            TrameGenerateur = 10,
            TrameConfig = 11,
            TrameFeuilles = 12,
            TrameOutils = 13,
            TrameData = 14,
            TrameManuel = 15,
            TrameSpectro = 16,
            TrameCamera = 17,
            TrameFin=18,
            chkdebut = 19,
            chkCourbeSignal = 20,
            chkSignaux = 21,
            chkAcqui = 22,
            chkGenerateur = 23,
            chkConfig = 24,
            chkFeuilles = 25,
            chkOutils = 26,
            chkData = 27,
            chkManuel = 28,
            chkSpectro = 29,
            chkALL = 30,
            chkCamera=31,
            chkFin = 32,

        }
        public bool RESEAU_SERVEUR = true; //pour savoir si le serveur ou client
        /// <summary>
        /// Holds every string passed to Add since the last Clear. IsComplete cuts it at the end
        /// marker, and the Get methods decompress it.
        /// </summary>
        public string m_strReceiveIP = "";//Le tableau contenant la réponse de la requete
        public int  m_intReceiveIP = 0; //le nombre de trame reçu
        /// <summary>
        /// Records the command of the most recent request sent by Request_Cheksum or Request_Trame.
        /// </summary>
        public eCmdReseau mTypeCommande = eCmdReseau.NULL; //pour le type de commande envoyé
        /// <summary>
        /// Pairs a stored checksum with one awaited from the other side.
        /// </summary>
        public struct _chechsum
        {
            public string checksum_old;
            public string checksum_wait;

            public bool IsGood(string value)
            {
                return (value == this.checksum_old);
            }
            public bool IsGood()
            {
                // Two unset values count as a mismatch, so a pair that was never filled is not
                // reported as good. One null value and one set value also compare unequal.
                if (checksum_wait == null && checksum_old == null)
                { return false; }
                return (this.checksum_wait == this.checksum_old);
            }
        }
        public struct _STR_CheckData
        {
            public _chechsum CourbeSignal;
            public _chechsum Signaux;
            public _chechsum Acqui;
            public _chechsum Generateur;
            public _chechsum Config;
            public _chechsum Feuilles;
            public _chechsum Outils;
            public _chechsum Data;
            public _chechsum Manuel;
            public _chechsum Spectro;
            public _chechsum ALL;
        }
        public _STR_CheckData m_Cheksum;

        public ClsNetwork()
        {
        }

        public bool Config(ref TCPSockets[] m_ServeurUDP)
        {
            if (gData.m_ComReseau.RESEAU_SERVEUR)
            {
                // Clamps the port to 2000..65535 and the connection count to 0..255, writing the
                // clamped values back into the shared configuration.
                if (gData._Config_Logiciel._Network_NumPort < 2000) { gData._Config_Logiciel._Network_NumPort = 2000; }
                if (gData._Config_Logiciel._Network_NumPort > 65535) { gData._Config_Logiciel._Network_NumPort = 65535; }
                if (gData._Config_Logiciel._Network_NbConnect < 0) { gData._Config_Logiciel._Network_NbConnect = 0; }
                if (gData._Config_Logiciel._Network_NbConnect > 255) { gData._Config_Logiciel._Network_NbConnect = 255; }
                // When networking is enabled with at least one connection, existing sockets are
                // stopped and replaced by an array of NbConnect empty slots. The sockets
                // themselves are not created here.
                if (gData._Config_Logiciel._Network_Enable > 0 & gData._Config_Logiciel._Network_NbConnect > 0)
                {
                    DisconnectALL(ref m_ServeurUDP);
                    m_ServeurUDP = new TCPSockets[gData._Config_Logiciel._Network_NbConnect];
                    return true;
                }
                else
                {
                    // Both branches leave an empty array, but existing sockets are stopped first
                    // only when there are some. The method then returns false.
                    if (m_ServeurUDP.Length != 0)
                    {
                        DisconnectALL(ref m_ServeurUDP);
                        m_ServeurUDP = new TCPSockets[0];
                    }
                    else { m_ServeurUDP = new TCPSockets[0]; }
                }
            }
            else
            {
                if (gData._Config_Logiciel._Network_NumPort < 2000) { gData._Config_Logiciel._Network_NumPort = 2000; }
                if (gData._Config_Logiciel._Network_NumPort > 65535) { gData._Config_Logiciel._Network_NumPort = 65535; }
                // Client mode always gets a single slot. Request_Cheksum and Request_Trame send
                // through slot 0.
                DisconnectALL(ref m_ServeurUDP);
                m_ServeurUDP = new TCPSockets[1];
                return true;

            }
            return false;
        }
        public void DisconnectALL(ref TCPSockets[] m_ServeurUDP)
        {

            // Stops every socket only when the array is non-empty and its first slot is filled. An
            // empty array or an empty first slot leaves everything as it is.
            if (m_ServeurUDP.Length != 0)
            {
                if (m_ServeurUDP[0] != null)
                {
                    for (int i = 0; i < m_ServeurUDP.Length; i++)
                    {
                        m_ServeurUDP[i].StopSocket();
                        m_ServeurUDP[i].OnReceiveData -= null;
                    }
                }
            }
        }
        public void Add(string strADD)
        {
            m_strReceiveIP += strADD;
            m_intReceiveIP++;
        }
        public void Clear()
        {
            m_strReceiveIP = "";
            m_intReceiveIP = 0;
        }
        /// <summary>
        /// Returns true once the text contains Finchaine, truncating it just before the marker's
        /// first occurrence: "abcFIN TRAME" with "FIN TRAME" leaves "abc". A second call then
        /// returns false because the marker is gone.
        /// </summary>
        public bool IsComplete(string Finchaine)
        {
            if (m_strReceiveIP.Contains(Finchaine))
            {
                m_strReceiveIP = m_strReceiveIP.Substring(0, m_strReceiveIP.IndexOf(Finchaine));
                return true;
            }
            
            return false; //pas encore de fin d'objet
        }
        private byte[] IP_Compresse(object src)
        {
            // ISO-8859-1 maps each byte from 0 to 255 to exactly one character and back. That lets
            // the serialized bytes pass through the string-based compressor and come back one byte
            // per character.
            System.Text.Encoding defaultEnc = System.Text.Encoding.GetEncoding("iso-8859-1");

            MemoryStream oMemoryStream = gData.Serialize(src);
            long objOldPos = oMemoryStream.Position;

            long Length = oMemoryStream.Length;
            byte[] buffer = new byte[Length];
            
            // Reads Length bytes starting at the stream position left by gData.Serialize.
            oMemoryStream.Read(buffer, 0, (int)Length);

            string str1 = Compression.StringCompressor.CompressString(defaultEnc.GetString(buffer));
            return  System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(str1);
        }

        private object IP_DeCompresse(byte[] src)
        {
            MemoryStream outputStream = new MemoryStream();
            System.Text.Encoding defaultEnc = System.Text.Encoding.GetEncoding("iso-8859-1");
            string str1 =defaultEnc.GetString(src);
            str1 = Compression.StringCompressor.DecompressString(str1);
            // ISO-8859-1 gives one byte per character, so str1.Length equals the number of bytes
            // written. The stream is then rewound so DeSerialize reads from the start.
            outputStream.Write(defaultEnc.GetBytes(str1), 0, str1.Length);
            outputStream.Seek(0, SeekOrigin.Begin);
            return gData.DeSerialize(outputStream);
        }
        /// <summary>
        /// Works like the byte overload but takes the accumulated receive string directly, skipping
        /// the conversion from bytes to string.
        /// </summary>
        private object IP_DeCompresse(string src)
        {
            MemoryStream outputStream = new MemoryStream();
            System.Text.Encoding defaultEnc = System.Text.Encoding.GetEncoding("iso-8859-1");
            string str1 = src;
            str1 = Compression.StringCompressor.DecompressString(str1);
            outputStream.Write(defaultEnc.GetBytes(str1), 0, str1.Length);
            outputStream.Seek(0, SeekOrigin.Begin);
            return gData.DeSerialize(outputStream);
        }
        /// <summary>
        /// Adds all the bytes together, then adds the byte count. Bytes {1, 2, 3} give 6 + 3 = 9,
        /// and an empty stream gives 0. ToArray takes the whole content whatever the stream
        /// position is.
        /// </summary>
        public long checksum(MemoryStream src)
        {
            long sum = 0;
            byte[] intArray = src.ToArray();
            for (int i = 0; i < intArray.Length; i++)
            {
                sum = sum + intArray[i];
            }
            sum = sum + intArray.Length;
            return sum;
        }
        public string Get_Chechsum(eCmdReseau type)
        {
            string cs = "";
            long csTp, csData, csSignaux,csAll;
            MemoryStream array = new MemoryStream();

            // With no network image the stream stays empty and the checksum is "0".
            if (type == eCmdReseau.chkCamera)
            {
                if (gData.m_ImageReseau != null)
                {
                    array = gData.Serialize(gData.m_ImageReseau);
                }

                cs = checksum(array).ToString();
            }
            else
            {
                Fichiers._TP trames = MDIGTI2.Default.SaveFileTP(false);

                if (type != eCmdReseau.chkALL)
                {
                    array = Fichiers.FichierToSendUDP(trames, type);
                    csTp = checksum(array);
                    cs = csTp.ToString();
                }
                else
                {
                    // chkALL answers with four comma-separated checksums in a fixed order (Outils,
                    // Data, Signaux, ALL), for example "812,40,1933,5021". A reader has to split
                    // them in that order.
                    array = Fichiers.FichierToSendUDP(trames, eCmdReseau.chkOutils);
                    csTp = checksum(array);
                    array = Fichiers.FichierToSendUDP(trames, eCmdReseau.chkData);
                    csData = checksum(array);
                    array = Fichiers.FichierToSendUDP(trames, eCmdReseau.chkSignaux);
                    csSignaux = checksum(array);
                    array = Fichiers.FichierToSendUDP(trames, eCmdReseau.chkALL);
                    csAll = checksum(array);
                    cs = string.Format("{0},{1},{2},{3}", csTp, csData, csSignaux, csAll);
                }
            }
            return cs;
        }
        
        private void IP_EnvoiTrame(TCPSockets serveur, string client, int TimeWait, int LenTrame, ref byte[] src, bool threading)
        {
            // ThreadLoop is called directly, so it runs on the calling thread. This path differs
            // from the loop below only by the trailing "FIN TRAME" message.
            if (threading == true)
            {
                MyThreadToSend mts=new MyThreadToSend(serveur, client,TimeWait, LenTrame, src);
                mts.ThreadLoop();
                return;
            }
            // Uses the same chunking as MyThreadToSend.ThreadLoop, including the empty last chunk
            // on exact multiples, but sends no end marker.
            for (int i = 0; i < (src.Length / LenTrame) + 1; i++)
            {
                byte[] intArray;
        
                if ((i + 1) * LenTrame < src.Length)
                {
                    intArray = new byte[LenTrame]; // la taille de la trame à envoyer
                    Array.Copy(src, i * LenTrame, intArray, 0, LenTrame);
                }
                else
                {
                    int i4 = src.Length - (i * LenTrame);
                    intArray = new byte[i4];
                    Array.Copy(src, (i * LenTrame), intArray, 0, i4);
                }
                Thread.Sleep(TimeWait);
                serveur.Envoi(client, ref intArray);
            }
        }
        private void IP_EnvoiTrame(TCPSockets serveur, string client, int TimeWait, int LenTrame, string srcX, bool threading)
        {
            System.Text.Encoding defaultEnc = System.Text.Encoding.GetEncoding("iso-8859-1");
            // The text becomes bytes through ISO-8859-1 and then follows the same two paths as the
            // byte overload.
            if (threading==true)
            {
                byte[] src = defaultEnc.GetBytes(srcX);
                MyThreadToSend mts = new MyThreadToSend(serveur, client, TimeWait, LenTrame, src);
                mts.ThreadLoop();
                return;
            }
            byte[] src_ = defaultEnc.GetBytes(srcX);
            for (int i = 0; i < (src_.Length / LenTrame) + 1; i++)
            {
                byte[] intArray;
                if ((i + 1) * LenTrame < src_.Length)
                {
                    intArray = new byte[LenTrame]; // la taille de la trame à envoyer
                    Array.Copy(src_, i * LenTrame, intArray, 0, LenTrame);
                }
                else
                {
                    int i4 = src_.Length - (i * LenTrame);
                    intArray = new byte[i4];
                    Array.Copy(src_, (i * LenTrame), intArray, 0, i4);
                }
                Thread.Sleep(TimeWait);
                serveur.Envoi(client, ref intArray);
            }
        }
        public void UDP_RenvoiTrame(TCPSockets serveur, string client, int TimeWait, int LenTab, eCmdReseau requete)
        {
            // Stays a one-byte array when a camera request finds no image, so a single zero byte
            // is sent, followed by the end marker.
            byte[] src = new byte[1];
            MemoryStream array = new MemoryStream();
        
            if (requete == eCmdReseau.TrameCamera)
            {

                if (gData.m_ImageReseau != null)
                {
                    src = IP_Compresse(gData.m_ImageReseau);
                }
            }
            else
            {
                array = Fichiers.FichierToSendUDP(MDIGTI2.Default.SaveFileTP(false), requete);
                // The MemoryStream itself is handed to IP_Compresse and so is serialized as an
                // object. GetTrame casts the decompressed object back to MemoryStream.
                src = IP_Compresse(array);
            }
            IP_EnvoiTrame(serveur, client, TimeWait, LenTab, ref src, true);
        }
        public void UDP_RenvoiCheckSum(TCPSockets serveur, string client, int TimeWait, int LenTab, eCmdReseau requete)
        {
            // The checksum text contains only digits and commas, so its UTF-8 bytes read back
            // identically as ISO-8859-1. It goes through the threaded path, so it also ends with
            // "FIN TRAME".
            byte[] src = new System.Text.UTF8Encoding().GetBytes(Get_Chechsum(requete));
            IP_EnvoiTrame(serveur, client, TimeWait, LenTab, ref src, true);
        }
        public void Request_Cheksum(TCPSockets[] m_ServeurUDP, eCmdReseau requete)
        {
            string str;
            // Clearing first makes the reply accumulate into an empty buffer. Nothing is sent
            // unless slot 0 holds a socket and the command lies strictly between chkdebut and
            // chkFin.
            Clear();
            bool blnSrv = m_ServeurUDP.Length != 0 && m_ServeurUDP[0] != null;
            bool blnCMD = requete > eCmdReseau.chkdebut && requete < eCmdReseau.chkFin;
            if (blnSrv && blnCMD)
            {
                mTypeCommande = requete;
                // For chkConfig (24) the message is "U_24_0". It goes to IPserver:port in
                // 1000-byte chunks after a 50 ms pause, without an end marker because the
                // non-threaded path is used.
                str = string.Format("U_{0}_{1}", (byte)requete, 0);
                IP_EnvoiTrame(m_ServeurUDP[0], gData._Config_Logiciel._Network_IPserver + ":" + gData._Config_Logiciel._Network_NumPort.ToString(), 50, 1000, str, false);

            }
        }
        public void Request_Trame(TCPSockets[] m_ServeurUDP, eCmdReseau requete)
        {
            string str;
            Clear();
            bool blnSrv = m_ServeurUDP.Length != 0 && m_ServeurUDP[0] != null;
            // Accepts 7 to 17, which is TrameALL through TrameCamera. TrameCourbeSignal (5) and
            // TrameDebut fall outside the range and send nothing.
            bool blnCMD = requete > eCmdReseau.TrameDebut && requete < eCmdReseau.TrameFin;
            if (blnSrv && blnCMD)
            {
                mTypeCommande = requete;
                str = string.Format("U_{0}_{1}", (byte)requete, 0);
                IP_EnvoiTrame(m_ServeurUDP[0], gData._Config_Logiciel._Network_IPserver + ":" + gData._Config_Logiciel._Network_NumPort.ToString(), 50, 1000, str, false);
            }
        }
        public void ServeurOnReceiveData(TCPSockets m_socket, string IP, string Message)
        {
            byte byte_0 = 0;
            double double_0 = 0.0;
            int timeWait = 10; //temps d'attente entre 2 chaines 
            // Messages with no underscore, or whose first field is not "U", are ignored. A missing
            // or unparsable command field leaves byte_0 at 0, which matches neither range.
            if (Message.Contains("_") == false) return;
                        string[] strings = Message.Split(new char[] { '_' });
            if (strings[0] != "U") return;

            if (strings.Length > 1)
            {
                byte.TryParse(strings[1], out byte_0);
            }
            if (strings.Length > 2)
            {
                double.TryParse(strings[2], out double_0);
            }
            try
            {
                // "U_24_0" parses to 24, inside 20..31, and gets the chkConfig checksum. "U_11_0"
                // parses to 11, inside 7..17, and gets the TrameConfig data. Replies wait 10 ms
                // before each 1000-byte chunk.
                if (byte_0 > (byte)eCmdReseau.chkdebut && byte_0 < (byte)eCmdReseau.chkFin) //pour la somme de contrôle
                {
                    UDP_RenvoiCheckSum(m_socket, IP, timeWait, 1000, (eCmdReseau)byte_0);
                }
                else
                {
                    if (byte_0 > (byte)eCmdReseau.TrameDebut && byte_0 < (byte)eCmdReseau.TrameFin)
                    {
                        UDP_RenvoiTrame(m_socket, IP, timeWait, 1000, (eCmdReseau)byte_0);
                    }
                }
            }
            catch { }
        }
        public object Get_ALL()
        {
            System.Text.Encoding myEncoder = System.Text.Encoding.GetEncoding("iso-8859-1");

            // Reads the accumulated text from the shared gData.m_ComReseau instance rather than
            // from this object, converting it back to bytes before decompressing.
            return IP_DeCompresse(myEncoder.GetBytes(gData.m_ComReseau.m_strReceiveIP));
        }
        public System.IO.MemoryStream GetTrame()
        {
            MemoryStream ret = new MemoryStream();
            // Expects the decompressed object to be a MemoryStream, as UDP_RenvoiTrame sends for
            // non-camera requests. Its bytes are copied into a new stream that is rewound to the
            // start.
            byte[] src = ((MemoryStream)IP_DeCompresse(this.m_strReceiveIP)).ToArray();
            ret.Write(src, 0, src.Length);
            ret.Seek(0, SeekOrigin.Begin);
            return ret;
        }
        public System.Drawing.Bitmap GetImage()
        {
            System.Drawing.Bitmap bmp = null;
            try
            {
                // A failure to decompress, deserialize or cast returns null instead of throwing.
                bmp = (System.Drawing.Bitmap)IP_DeCompresse(m_strReceiveIP); 
            }
            catch
            {
            }

            return bmp;
        }
    }
}
