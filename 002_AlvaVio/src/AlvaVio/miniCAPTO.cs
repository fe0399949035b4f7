/*
 * Drives a measurement box on a serial line. It opens or detects the box's port, exchanges text
 * commands ending in a carriage return, polls a live multimeter reading, builds acquisition
 * commands from the configured curves, and unpacks downloaded samples into the shared signal list.
 * Connexion sets ComSerie and m_Adresse, and FuncConfigAcqui and DownloadDATA_1 use that address
 * to pick the signals belonging to this box. FuncConfigAcqui must run before DownloadDATA_1,
 * because it fills the channel counts, the TabAddr/TabAddrF ordering, LONG_GTI2LENT and the mode
 * flags that the download path reads. Received bytes pile up in BUFFER_H8 as characters; each
 * character is read back as a byte, and byte pairs are taken low byte first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace AlvaVio
{
    /// <summary>
    /// One instance serves one box: SSCom, m_Adresse and the acquisition fields below belong to the
    /// instance, while the curve list (ClsVariables.Courbes) and the form controls it reads are
    /// reached through static members of other classes.
    /// </summary>
    internal sealed class miniCAPTO
    {
        private const byte _conf_FRONT1 = 0;
        private const byte _conf_GAMME = 2;
        private const byte _conf_RECO = 3;
        private const byte _conf_EA0 = 4;
        private const byte _conf_EA1 = 6;
        private const byte _conf_LENRECO = 8;
        private const string _conf_ZPARA1 = "";
        private const string _conf_IDENT = "Portable 3";
        public byte m_Index;
        /// <summary>
        /// Port number of the open box, set by AdressePort after a successful open and reset to 0
        /// when the first open attempt fails. Signals whose EcaptooCOM equals it are the ones this
        /// class configures and downloads.
        /// </summary>
        public byte m_Adresse;
        /// <summary>
        /// Channel counts filled by FuncConfigAcqui: L counts signals numbered 210–233 and F those
        /// numbered 234–245, while R is reset to 0 and only tested. At the end of FuncConfigAcqui,
        /// F is added into L, so afterwards L is the total channel count that the download code
        /// divides by.
        /// </summary>
        public byte _SYS_NBVoiesR;
        public byte _SYS_NBVoiesL;
        public byte _SYS_NBVoiesF;
        /// <summary>
        /// Points per channel: the point count typed in the form plus one, so 1000 typed gives
        /// 1001. int.Parse throws when the text is not a number.
        /// </summary>
        public int _SYS_NBDATA;
        public bool GENE_EN_COURS;
        /// <summary>
        /// Samples per channel requested from the box. DetermineCommandeFront or
        /// DetermineCommandeLenteSeule4 compute it, and GetDataH8Rapide uses it to size the byte
        /// count it waits for.
        /// </summary>
        public long LONG_GTI2LENT;
        public Orphys.ORPHYLAB_DETECT ModeMultiMetre;
        public _DEBUG ModeDebug;
        public const long _FREQ_MAX_GENE = 2000L;
        private const int NB_MAX_DATA = 30000;
        /// <summary>
        /// Four five-slot rolling buffers, one per frequency channel, fed by the multimeter polls.
        /// Their arrays are only created on first use through TIME_MOY.Initialize.
        /// </summary>
        private miniCAPTO.TIME_MOY[] strTime = new miniCAPTO.TIME_MOY[4];
        public string ComSerie = "";
        private Stopwatch g_Time = new Stopwatch();
        /// <summary>
        /// Last code and range seen on channel 0. FuncMultiMetre compares the new reading with them
        /// to raise NEW_CONNECT.
        /// </summary>
        private short[] OldCAPTEUR = new short[4];
        private short[] OldGAMME = new short[4];
        /// <summary>
        /// Repeat factor for each received sample: GetDataH8Rapide writes every value into this
        /// many consecutive columns. Clear sets it to 1, and a multiplier from DetermineVitesse can
        /// raise it.
        /// </summary>
        private short SYS_QuantumTempLENT;
        private float FREQUENCE_ECH;
        /// <summary>
        /// Receive accumulator. Bytes are appended as characters and removed from the front as
        /// complete records are parsed, so a partial record carries over to the next download call.
        /// </summary>
        private string BUFFER_H8;
        private int ADRESSE_H8;
        /// <summary>
        /// Points already stored in encoder and radar modes, capped at _SYS_NBDATA; reaching the
        /// cap ends parsing for that call.
        /// </summary>
        private float OLD_TIME_H8;
        /// <summary>
        /// Timestamp of the first encoder record. It is subtracted from later timestamps so that
        /// stored times start at zero.
        /// </summary>
        private float FIRST_TIME_H8;
        private bool CODEUR_INCREMENTAL;
        private bool CODEUR_RADAR;
        /// <summary>
        /// Next slot (0–4) written in BuffGam1 and BuffMulti1, wrapping back to 0 after 4.
        /// </summary>
        private byte idBuff;
        private SerialCOMM SSCom = new SerialCOMM();
        public string m_strCmdLance = "";
        public string m_strCmdRecupere = "";
        public string m_strCmdStimulation = "";
        public string m_CmdLente0 = "";
        public string m_CmdLente1 = "";
        public string m_CmdLente2 = "";
        /// <summary>
        /// One entry per configured channel, in order of discovery. TabAddr holds the signal's
        /// index in the curve list, and TabAddrF holds a sort key: 0 or 1 for analog series, 20 for
        /// frequency series. The value 255 marks a free or already-sorted slot. Each array holds at
        /// most 20 entries.
        /// </summary>
        public short[] TabAddr = new short[20];
        public short[] TabAddrF = new short[20];
        /// <summary>
        /// Five-sample windows that smooth the multimeter reading and range: each poll writes one
        /// slot, and the middle of the five sorted values is kept.
        /// </summary>
        private float[] BuffMulti1 = new float[5];
        private float[] BuffMulti2 = new float[5];
        private float[] BuffMulti3 = new float[5];
        private float[] BuffMulti4 = new float[5];
        private float[] BuffGam1 = new float[5];
        private float[] BuffGam2 = new float[5];
        private float[] BuffGam3 = new float[5];
        private float[] BuffGam4 = new float[5];
        /// <summary>
        /// Starts at 1. DetermineCommandeFront sets it to 10000 when the period is under 50000 µs,
        /// and FuncConfigAcqui then refuses a configuration that also has R channels.
        /// </summary>
        private float UN_SUR_N_LOGICIEL = 1f;
        /// <summary>
        /// Decoded samples, one row per channel. GetDataH8Rapide rebuilds it for each batch, so it
        /// only ever holds the latest batch.
        /// </summary>
        private float[,] tabGTI2Lent = new float[12, 2];
        /// <summary>
        /// Running count of values delivered in the normal mode, or points in the encoder and radar
        /// modes. DownloadDATA_1 returns it as progress.
        /// </summary>
        private int SYS_ACTU_L;

        public void Init(byte val)
        {
        }

        /// <summary>
        /// Resets the per-acquisition state so that a new configuration starts from empty buffers
        /// and zero counts. Every TabAddrF slot is set to 255, the value the channel sort treats as
        /// free.
        /// </summary>
        public void Clear()
        {
            this.BUFFER_H8 = "";
            this.ADRESSE_H8 = 0;
            this.OLD_TIME_H8 = 0.0f;
            this._SYS_NBVoiesR = (byte)0;
            this._SYS_NBVoiesL = (byte)0;
            this._SYS_NBVoiesF = (byte)0;
            this.m_strCmdLance = "";
            this.m_strCmdRecupere = "";
            this.m_CmdLente0 = "";
            this.m_CmdLente1 = "";
            this.m_CmdLente2 = "";
            this.SYS_QuantumTempLENT = (short)1;
            this._SYS_NBDATA = int.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) + 1;
            for (int index = 0; index < this.TabAddrF.Length; ++index)
                this.TabAddrF[index] = (short)byte.MaxValue;
        }

        /// <summary>
        /// Returns true at once when the port is already open. Otherwise it closes the port
        /// (subject to SeriePermanent) and reconnects, returning true only when Connexion returns a
        /// positive value. strVersion is always returned empty.
        /// </summary>
        public bool IsConnected(ref string strVersion)
        {
            bool flag = false;
            strVersion = "";
            if (this.SSCom.IsOpen())
                return true;
            this.Deconnexion();
            if (this.Connexion() > 0L)
                flag = true;
            return flag;
        }

        /// <summary>
        /// First tries the port named in ComSerie at 9600 baud and returns ComOpen's non-negative
        /// result on success. If that open fails or throws, or ComSerie is empty, it runs port
        /// detection and opens the first listed device whose version contains "MULTIME", returning
        /// 1000. A candidate that fails to open sets the result to 0 and the search moves on. If
        /// nothing is found, the first attempt's value (0 or negative) is returned.
        /// </summary>
        public long Connexion()
        {
            long num1 = 0;
            if (this.ComSerie.Length > 0)
            {
                try
                {
                    num1 = (long)this.SSCom.ComOpen(this.ComSerie, 9600, false);
                    if (num1 >= 0L)
                    {
                        // The address is the port number, e.g. COM4 gives 4 (AdressePort).
                        this.m_Adresse = AdressePort(this.ComSerie);
                        this.ModeMultiMetre.Initialize();
                        return num1;
                    }
                }
                catch
                {
                }
                // Reached when the open returned a negative value or threw, so no box address is
                // kept.
                this.m_Adresse = (byte)0;
            }
            else
                this.SSCom.ComClose();
            // The detection form's list is read right after Start. Each entry carries a version
            // string and the name of the port it was found on.
            ClsVariables.m_Detection = new Detection.RunDetectForm();
            ClsVariables.m_Detection.Start();
            if (ClsVariables.m_Detection.m_Liste.Count > 0)
            {
                for (int index = 0; index < ClsVariables.m_Detection.m_Liste.Count; ++index)
                {
                    if (ClsVariables.m_Detection.m_Liste[index].strVersion.Contains("MULTIME"))
                    {
                        num1 = 1000L;
                        // ComSerie keeps the detected name, so the next call tries that port
                        // directly before detecting again.
                        this.ComSerie = ClsVariables.m_Detection.m_Liste[index].strCOM;
                        if ((long)this.SSCom.ComOpen(this.ComSerie, 9600, false) < 0L)
                        {
                            num1 = 0L;
                            continue;
                        }
                        this.m_Adresse = AdressePort(this.ComSerie);
                        // ZBIN is sent once the port is open; every multimeter poll also starts
                        // with this command.
                        this.SSCom.Write("ZBIN\r");
                        this.ModeMultiMetre.Initialize();
                        break;
                    }
                }
            }
            return num1;
        }

        // Numéro du port qui fait l'adresse du boîtier (0 : pas de boîtier) : COM4 -> 4 ; les ports
        // série Linux (/dev/ttyUSB0, /dev/ttyACM0 ...) sont numérotés depuis 0 : /dev/ttyUSB0 -> 1.
        private static byte AdressePort(string port)
        {
            // Walks back over trailing digits: "COM12" leaves "12" and returns 12, while
            // "/dev/ttyACM0" leaves "0" and returns 1. A name with no trailing digits leaves an
            // empty string, which TryParse rejects, so 0 is returned; numbers above 255 are
            // rejected the same way.
            int debut = port.Length;
            while (debut > 0 && char.IsDigit(port[debut - 1]))
                debut--;
            byte numero;
            if (!byte.TryParse(port.Substring(debut), out numero))
                return 0;
            return port.StartsWith("COM") ? numero : (byte)(numero + 1);
        }

        /// <summary>
        /// Closes the port only when the configuration's SeriePermanent is 0, so a permanent
        /// setting keeps the line open between acquisitions.
        /// </summary>
        public void Deconnexion()
        {
            if (gData._Config_Logiciel.SeriePermanent == 0)
                this.SSCom.ComClose();
        }

        /// <summary>
        /// Closes the port whenever it is open, whatever SeriePermanent says.
        /// </summary>
        public void Disconnect()
        {
            if (!this.SSCom.IsOpen())
                return;
            this.SSCom.ComClose();
        }

        /// <summary>
        /// Sends ZGOF, then drains whatever the box sends, reading every 10 ms until the input is
        /// empty. The drained text is discarded and BUFFER_H8 is cleared. It returns true in every
        /// case, including a closed port or a read that throws.
        /// </summary>
        public bool FuncVideBuffer()
        {
            this.BUFFER_H8 = "";
            try
            {
                if (this.SSCom.IsOpen())
                {
                    string str = "";
                    this.SSCom.Write("ZGOF\r");
                    while (this.SSCom.InputLen() != 0)
                    {
                        str += this.SSCom.Read();
                        gData.WaitTime(10);
                    }
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Non-blocking read of whatever the SerialPort has waiting, sized by BytesToRead. The
        /// string is cut to the count actually read, and it is empty when the port is closed or
        /// nothing is waiting.
        /// </summary>
        public string RecoitChaine(SerialPort dest)
        {
            string str = "";
            if (dest.IsOpen && dest.BytesToRead > 0)
            {
                char[] chArray = new char[dest.BytesToRead];
                int lus = dest.Read(chArray, 0, chArray.Length);
                str = new string(chArray, 0, lus);
            }
            return str;
        }

        /// <summary>
        /// Polls RecoitChaine until the terminator appears or no data has arrived for overflow
        /// milliseconds. The timer restarts on each chunk, so a steady trickle keeps it waiting.
        /// When it ends before the timeout, the last accumulated character is removed, so "12.5\r"
        /// with sortie '\r' becomes "12.5".
        /// </summary>
        public string RecoitChaine(SerialPort dest, long overflow, char sortie)
        {
            string str1 = "";
            string str2 = "";
            if (dest.IsOpen)
            {
                long tickCount = (long)Environment.TickCount;
                do
                {
                    str2 = this.RecoitChaine(dest);
                    if (str2.Length > 0)
                    {
                        str1 += str2;
                        tickCount = (long)Environment.TickCount;
                    }
                }
                while (str1.IndexOf(sortie) < 0 && tickCount + overflow > (long)Environment.TickCount);
                if (tickCount + overflow > (long)Environment.TickCount)
                    str1 = str1.Remove(str1.Length - 1, 1);
            }
            return str1;
        }

        /// <summary>
        /// Writes the command, then pauses 50 ms before returning true, so commands sent through
        /// this method are spaced by at least 50 ms. Returns false when the port is closed or the
        /// write throws.
        /// </summary>
        public bool FuncEnvoiCommande(string Commande)
        {
            try
            {
                if (this.SSCom.IsOpen())
                {
                    this.SSCom.Write(Commande);
                    gData.WaitTime(50);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Accumulates reads until at least nbDonnee characters arrive or 800 ms pass without data.
        /// Each read restarts the timer and can bring more than nbDonnee characters. An exception
        /// ends the wait, and the text gathered so far is returned.
        /// </summary>
        public string FuncRecoitdonnee(int nbDonnee)
        {
            string str = "";
            try
            {
                if (this.SSCom.IsOpen())
                {
                    long tickCount = (long)Environment.TickCount;
                    do
                    {
                        Application.DoEvents();
                        if (this.SSCom.InputLen() > 0)
                        {
                            str += this.SSCom.Read();
                            tickCount = (long)Environment.TickCount;
                        }
                    }
                    while (str.Length < nbDonnee && tickCount + 800L > (long)Environment.TickCount);
                }
            }
            catch
            {
            }
            return str;
        }

        /// <summary>
        /// Uses the same 800 ms idle timeout but stops once CharFin appears. The terminator and
        /// anything received after it stay in the returned text.
        /// </summary>
        public string FuncRecoitdonnee(char CharFin)
        {
            string str = "";
            try
            {
                if (this.SSCom.IsOpen())
                {
                    long tickCount = (long)Environment.TickCount;
                    while (!str.Contains(new string(CharFin, 1)) && tickCount + 800L > (long)Environment.TickCount)
                    {
                        Application.DoEvents();
                        if (this.SSCom.InputLen() > 0)
                        {
                            str += this.SSCom.Read();
                            tickCount = (long)Environment.TickCount;
                        }
                    }
                }
            }
            catch
            {
            }
            return str;
        }

        /// <summary>
        /// Works like the count-based overload. debug is set to the final length of the text; the
        /// InputLen value stored inside the loop is overwritten at the end.
        /// </summary>
        public string FuncRecoitdonnee(int nbDonnee, ref int debug)
        {
            string str = "";
            try
            {
                if (this.SSCom.IsOpen())
                {
                    long tickCount = (long)Environment.TickCount;
                    do
                    {
                        Application.DoEvents();
                        if (this.SSCom.InputLen() > 0)
                        {
                            debug = this.SSCom.InputLen();
                            str += this.SSCom.Read();
                            tickCount = (long)Environment.TickCount;
                        }
                    }
                    while (str.Length < nbDonnee && tickCount + 800L > (long)Environment.TickCount);
                }
            }
            catch
            {
            }
            debug = str.Length;
            return str;
        }

        /// <summary>
        /// The three short overloads apply a 500 ms timeout.
        /// </summary>
        public int FuncRecoiVal8bits(ref int ValRecue)
        {
            return this.FuncRecoiVal8bits(ref ValRecue, 500);
        }

        public int FuncRecoiVal16bits(ref int ValRecue)
        {
            return this.FuncRecoiVal16bits(ref ValRecue, 500);
        }

        public int FuncRecoiVal32bits(ref long ValRecue)
        {
            return this.FuncRecoiVal32bits(ref ValRecue, 500);
        }

        /// <summary>
        /// Waits up to Overflow ms for one byte. It returns 1 with the value, or 0 with ValRecue
        /// set to 0 on timeout or a closed port. Unlike the text readers, the timer is never
        /// restarted, so Overflow is a total limit.
        /// </summary>
        public int FuncRecoiVal8bits(ref int ValRecue, int Overflow)
        {
            int num = 0;
            ValRecue = 0;
            try
            {
                if (this.SSCom.IsOpen())
                {
                    long tickCount = (long)Environment.TickCount;
                    do
                    {
                        Application.DoEvents();
                        if (this.SSCom.InputLen() >= 1)
                        {
                            ValRecue = this.SSCom.Read8bits();
                            num = 1;
                        }
                    }
                    while (num <= 0 && tickCount + (long)Overflow >= (long)Environment.TickCount);
                }
            }
            catch
            {
            }
            return num;
        }

        /// <summary>
        /// Waits until two bytes are buffered, then lets SerialCOMM.Read16bits combine them.
        /// Returns 2 on success and 0 with ValRecue 0 on timeout.
        /// </summary>
        public int FuncRecoiVal16bits(ref int ValRecue, int Overflow)
        {
            int num = 0;
            ValRecue = 0;
            try
            {
                if (this.SSCom.IsOpen())
                {
                    long tickCount = (long)Environment.TickCount;
                    do
                    {
                        Application.DoEvents();
                        if (this.SSCom.InputLen() >= 2)
                        {
                            ValRecue = this.SSCom.Read16bits();
                            num = 2;
                        }
                    }
                    while (num <= 1 && tickCount + (long)Overflow >= (long)Environment.TickCount);
                }
            }
            catch
            {
            }
            return num;
        }

        /// <summary>
        /// Needs four buffered bytes and reads two 16-bit halves: the first is the low part, and
        /// the second is multiplied by 65535 and added, so halves 10 and 1 give 65545. ValRecue is
        /// not reset here and keeps the caller's value on timeout, when 0 is returned.
        /// </summary>
        public int FuncRecoiVal32bits(ref long ValRecue, int Overflow)
        {
            int num1 = 0;
            try
            {
                if (this.SSCom.IsOpen())
                {
                    long tickCount = (long)Environment.TickCount;
                    do
                    {
                        Application.DoEvents();
                        if (this.SSCom.InputLen() >= 4)
                        {
                            ValRecue = (long)this.SSCom.Read16bits();
                            int additionalValue = (int)this.SSCom.Read16bits();
                            additionalValue *= 65535;
                            ValRecue += (long)additionalValue;
                            num1 = 4;
                        }
                    }
                    while (num1 <= 1 && tickCount + (long)Overflow >= (long)Environment.TickCount);
                }
            }
            catch
            {
            }
            return num1;
        }

        /// <summary>
        /// Sends a one-character command and returns what arrives, stopping once 30 or more
        /// characters are received or after 800 ms of silence.
        /// </summary>
        public string GetVersion()
        {
            string str1 = "Þ";
            this.FuncEnvoiCommande(str1);
            return this.FuncRecoitdonnee(30);
        }

        /// <summary>
        /// One multimeter poll. It sends ZBIN, discards the reply, asks for a record with ZRECO and
        /// decodes it into ModeMultiMetre. Channel 0's code and range are smoothed over five polls,
        /// and the two ADC words come from the record or, for one code/range pair, from a ZRADAR
        /// reply. For codes that measure a frequency, it runs a ZDEF/ZLDEF/ZSDEF exchange and
        /// smooths the rate. Returns false only when fewer than seven bytes arrive within 5 s.
        /// </summary>
        public bool FuncMultiMetre()
        {
            int num1 = 0;
            string str1 = "";
            this.SSCom.Write("ZBIN\r");
            Thread.Sleep(50);
            byte[] numArray1 = new byte[20];
            if (this.SSCom.InputLen() > 0)
                str1 = this.SSCom.Read();
            string str2 = "";
            this.SSCom.Write("ZRECO\r");
            long num2 = (long)Environment.TickCount;
            // Busy-waits without DoEvents for eight bytes or 5 s, so the interface does not
            // respond during this wait.
            do
            {
            }
            while (this.SSCom.InputLen() < 8 && num2 + 5000L > (long)Environment.TickCount);
            long num3 = (long)this.SSCom.InputLen();
            // A short reply is reported through Orphys.DEBUG_STR, for example " (Err Lent1 : 3 )
            // ". The partial reply is then read away so that it cannot prefix the next record.
            if (num3 < 7L)
            {
                string[] strArray = new string[3];
                strArray[0] = " (Err Lent1 : ";
                int num4 = this.SSCom.InputLen();
                strArray[1] = num4.ToString();
                strArray[2] = " ) ";
                Orphys.DEBUG_STR = string.Concat(strArray);
                str2 += this.SSCom.Read();
                return false;
            }
            string str3 = str2 + this.SSCom.Read();
            // Record layout as read here: byte 2 is the range, byte 3 the code offset, and bytes
            // 4–5 and 6–7 are two words, low byte first.
            this.BuffGam1[(int)this.idBuff] = (float)(byte)str3[2];
            this.BuffMulti1[(int)this.idBuff] = (float)(byte)str3[3];
            if (this.idBuff < (byte)4)
                ++this.idBuff;
            else
                this.idBuff = (byte)0;
            float[] buffMulti1 = this.BuffMulti1;
            // The sort reorders the field's own array in place, and index 2 of the five sorted
            // values is their median. The code is stored with 1000 added, so byte 85 gives 1085.
            Array.Sort<float>(buffMulti1);
            this.ModeMultiMetre.RECO[0] = (short)((double)buffMulti1[2] + 1000.0);
            float[] buffGam1 = this.BuffGam1;
            Array.Sort<float>(buffGam1);
            this.ModeMultiMetre.GAMME[0] = (byte)buffGam1[2];
            // A change in code or range raises NEW_CONNECT[0]; this method never clears it.
            if ((int)this.ModeMultiMetre.RECO[0] != (int)this.OldCAPTEUR[0] || (int)this.ModeMultiMetre.GAMME[0] != (int)this.OldGAMME[0])
                this.ModeMultiMetre.NEW_CONNECT[0] = true;
            this.OldCAPTEUR[0] = this.ModeMultiMetre.RECO[0];
            this.OldGAMME[0] = this.ModeMultiMetre.GAMME[0];
            // For code 1085 at range 0, the first ADC word comes from a separate 16-bit ZRADAR
            // reply instead of the record.
            if ((int)this.ModeMultiMetre.RECO[0] == 1085 && (int)this.ModeMultiMetre.GAMME[0] == 0)
            {
                int ValRecue = 0;
                this.SSCom.Write("ZRADAR\r");
                this.FuncRecoiVal16bits(ref ValRecue);
                this.ModeMultiMetre.ADC[0] = ValRecue;
            }
            else
                this.ModeMultiMetre.ADC[0] = (int)(byte)str3[4] + (int)str3[5] * 256;
            this.ModeMultiMetre.ADC[4] = (int)(byte)str3[6] + (int)str3[7] * 256;
            // These codes always report range 0, overriding the smoothed range after OldGAMME has
            // already been stored.
            if ((int)this.ModeMultiMetre.RECO[0] == 1023)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            if ((int)this.ModeMultiMetre.RECO[0] == 1030)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            if ((int)this.ModeMultiMetre.RECO[0] == 1127)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            if ((int)this.ModeMultiMetre.RECO[0] == 1220)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            if ((int)this.ModeMultiMetre.RECO[0] == 1229)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            // num5 counts the frequency channels to measure. numArray3 holds each channel's scale
            // per 1000 ms, and numArray4 marks an active channel with 0 (−1 otherwise). The cases
            // below can only activate channel 0.
            byte num5 = 0;
            int[] numArray3 = new int[4];
            int[] numArray4 = new int[4] { -1, -1, -1, -1 };
            switch (this.ModeMultiMetre.RECO[0])
            {
                case 1030:
                    numArray3[0] = 1000;
                    numArray4[0] = 0;
                    ++num5;
                    break;
                // Code 1102 measures a frequency only in range 1; in any other range nothing is
                // measured.
                case 1102:
                    if ((int)this.ModeMultiMetre.GAMME[0] == 1)
                    {
                        numArray3[0] = 60000;
                        numArray4[0] = 0;
                        ++num5;
                        break;
                    }
                    break;
                case 1127:
                    numArray3[0] = 60000;
                    numArray4[0] = 0;
                    ++num5;
                    break;
                case 1220:
                    numArray3[0] = 1000;
                    numArray4[0] = 0;
                    ++num5;
                    break;
            }
            if (num5 > (byte)0)
            {
                numArray1[5] = num5;
                // The rolling buffers are created on the first frequency measurement only; init
                // stays 1 after that.
                if (this.strTime[0].init == (byte)0)
                {
                    this.strTime[0].Initialize();
                    this.strTime[1].Initialize();
                    this.strTime[2].Initialize();
                    this.strTime[3].Initialize();
                }
                float num7 = 0.0f;
                float num8 = 0.0f;
                float num9 = 0.0f;
                float num10 = 0.0f;
                for (int index = 0; index < 4; ++index)
                {
                    if (numArray4[index] >= 0)
                    {
                        long ValRecue1 = 0;
                        long ValRecue2 = 0;
                        // For each active channel, the edge timer is selected and started with
                        // ZLDEF. After up to 2 s of waiting for 8 bytes per channel, ZSDEF stops
                        // it, two 32-bit counts are read, and the rest of the input is read away.
                        this.SSCom.Write("ZDEF " + index.ToString() + "\r");
                        this.SSCom.Write("ZLDEF\r");
                        num2 = (long)Environment.TickCount;
                        do
                        {
                        }
                        while (this.SSCom.InputLen() < 8 * (int)num5 && num2 + 2000L > (long)Environment.TickCount);
                        this.SSCom.Write("ZSDEF\r");
                        this.FuncRecoiVal32bits(ref ValRecue1);
                        this.FuncRecoiVal32bits(ref ValRecue2);
                        this.SSCom.Read();
                        // The rate is the inverse of the count difference times 0.000125: a
                        // difference of 8000 gives 1.0 and 4000 gives 2.0. A zero or negative
                        // difference gives 0.
                        int num14 = (int)(ValRecue2 - ValRecue1);
                        float num15 = num14 <= 0 ? 0.0f : (float)(1.0 / ((double)num14 * 0.000125));
                        switch (index)
                        {
                            case 0:
                                num7 = num15;
                                break;
                            case 1:
                                num8 = num15;
                                break;
                            case 2:
                                num9 = num15;
                                break;
                            case 3:
                                num10 = num15;
                                break;
                        }
                    }
                }
                // The factor is per 1000 ms: 1000 keeps hertz, 60000 gives a rate per minute.
                float num16 = num7 > 0.0 ? (float)numArray3[0] / 1000f * num7 : 0.0f;
                float num17 = num8 > 0.0 ? (float)numArray3[1] / 1000f * num8 : 0.0f;
                float num18 = num9 > 0.0 ? (float)numArray3[2] / 1000f * num9 : 0.0f;
                float num19 = num10 > 0.0 ? (float)numArray3[3] / 1000f * num10 : 0.0f;
                // Per-minute readings outside 60–240 fall back to the previous smoothed value,
                // which is then raised to at least 60. For example, a computed 30 with a previous
                // value of 0 gives 60.
                if (numArray3[0] == 60000)
                {
                    if ((double)num16 < 60.0 || (double)num16 > 240.0)
                        num16 = (float)this.ModeMultiMetre.FRONT[0];
                    if ((double)num16 < 60.0)
                        num16 = 60f;
                }
                if (numArray3[1] == 60000)
                {
                    if ((double)num17 < 60.0 || (double)num17 > 240.0)
                        num17 = (float)this.ModeMultiMetre.FRONT[1];
                    if ((double)num17 < 60.0)
                        num17 = 60f;
                }
                if (numArray3[2] == 60000)
                {
                    if ((double)num18 < 60.0 || (double)num18 > 240.0)
                        num18 = (float)this.ModeMultiMetre.FRONT[2];
                    if ((double)num18 < 60.0)
                        num18 = 60f;
                }
                if (numArray3[3] == 60000)
                {
                    if ((double)num19 < 60.0 || (double)num19 > 240.0)
                        num19 = (float)this.ModeMultiMetre.FRONT[3];
                    if ((double)num19 < 60.0)
                        num19 = 60f;
                }
                // Each channel's value goes into its next slot, and the index wraps after 4, so
                // the last five polls are kept.
                this.strTime[0].iBuffer[(int)this.strTime[0].index] = num16;
                this.strTime[1].iBuffer[(int)this.strTime[1].index] = num17;
                this.strTime[2].iBuffer[(int)this.strTime[2].index] = num18;
                this.strTime[3].iBuffer[(int)this.strTime[3].index] = num19;
                if (this.strTime[0].index < (byte)4)
                    ++this.strTime[0].index;
                else
                    this.strTime[0].index = (byte)0;
                if (this.strTime[1].index < (byte)4)
                    ++this.strTime[1].index;
                else
                    this.strTime[1].index = (byte)0;
                if (this.strTime[2].index < (byte)4)
                    ++this.strTime[2].index;
                else
                    this.strTime[2].index = (byte)0;
                if (this.strTime[3].index < (byte)4)
                    ++this.strTime[3].index;
                else
                    this.strTime[3].index = (byte)0;
                float[] iBuffer1 = this.strTime[0].iBuffer;
                // After an in-place sort, entry 3 of the five (the second largest) becomes the
                // FRONT value, truncated to a short.
                Array.Sort<float>(iBuffer1);
                this.ModeMultiMetre.FRONT[0] = (short)this.strTime[0].iBuffer[3];
                float[] iBuffer2 = this.strTime[1].iBuffer;
                Array.Sort<float>(iBuffer2);
                this.ModeMultiMetre.FRONT[1] = (short)this.strTime[1].iBuffer[3];
                float[] iBuffer3 = this.strTime[2].iBuffer;
                Array.Sort<float>(iBuffer3);
                this.ModeMultiMetre.FRONT[2] = (short)this.strTime[2].iBuffer[3];
                float[] iBuffer4 = this.strTime[3].iBuffer;
                Array.Sort<float>(iBuffer4);
                this.ModeMultiMetre.FRONT[3] = (short)this.strTime[3].iBuffer[3];
            }
            // ModeDebug receives the raw code byte and the range. EA4 receives num1, which stays 0
            // in this method.
            this.ModeDebug.strbuffer1 = (byte)str3[3];
            this.ModeDebug.EA4 = (byte)num1;
            this.ModeDebug.GAMME = (byte)this.ModeMultiMetre.GAMME[0];
            return true;
        }

        /// <summary>
        /// Variant of FuncMultiMetre that sends ZBIN without asking for a record. The record text
        /// str stays empty, so the code and range from the last full poll are reused and both
        /// length checks skip the record. Only the ZRADAR case refreshes ADC[0], and the frequency
        /// exchange and smoothing run as in the full poll.
        /// </summary>
        public bool FuncMultiMetreRapide()
        {
            int num1 = 0;
            long num2 = 0;
            string str = "";
            this.SSCom.Write("ZBIN\r");
            byte[] numArray1 = new byte[20];
            if ((int)this.ModeMultiMetre.RECO[0] == 1085 && (int)this.ModeMultiMetre.GAMME[0] == 0)
            {
                int ValRecue = 0;
                this.SSCom.Write("ZRADAR\r");
                this.FuncRecoiVal16bits(ref ValRecue);
                this.ModeMultiMetre.ADC[0] = ValRecue;
            }
            else if (str.Length >= 8)
                this.ModeMultiMetre.ADC[0] = (int)(byte)str[4] + (int)str[5] * 256;
            if (str.Length >= 8)
                this.ModeMultiMetre.ADC[4] = (int)(byte)str[6] + (int)str[7] * 256;
            if ((int)this.ModeMultiMetre.RECO[0] == 1023)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            if ((int)this.ModeMultiMetre.RECO[0] == 1030)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            if ((int)this.ModeMultiMetre.RECO[0] == 1127)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            if ((int)this.ModeMultiMetre.RECO[0] == 1220)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            if ((int)this.ModeMultiMetre.RECO[0] == 1229)
                this.ModeMultiMetre.GAMME[0] = (byte)0;
            byte num3 = 0;
            int[] numArray3 = new int[4];
            int[] numArray4 = new int[4] { -1, -1, -1, -1 };
            switch (this.ModeMultiMetre.RECO[0])
            {
                case 1030:
                    numArray3[0] = 1000;
                    numArray4[0] = 0;
                    ++num3;
                    break;
                case 1102:
                    if ((int)this.ModeMultiMetre.GAMME[0] == 1)
                    {
                        numArray3[0] = 60000;
                        numArray4[0] = 0;
                        ++num3;
                        break;
                    }
                    break;
                case 1127:
                    numArray3[0] = 60000;
                    numArray4[0] = 0;
                    ++num3;
                    break;
                case 1220:
                    numArray3[0] = 1000;
                    numArray4[0] = 0;
                    ++num3;
                    break;
            }
            if (num3 > (byte)0)
            {
                numArray1[5] = num3;
                if (this.strTime[0].init == (byte)0)
                {
                    this.strTime[0].Initialize();
                    this.strTime[1].Initialize();
                    this.strTime[2].Initialize();
                    this.strTime[3].Initialize();
                }
                float num5 = 0.0f;
                float num6 = 0.0f;
                float num7 = 0.0f;
                float num8 = 0.0f;
                for (int index = 0; index < 4; ++index)
                {
                    if (numArray4[index] >= 0)
                    {
                        long ValRecue1 = 0;
                        long ValRecue2 = 0;
                        this.SSCom.Write("ZDEF " + index.ToString() + "\r");
                        this.SSCom.Write("ZLDEF\r");
                        num2 = (long)Environment.TickCount;
                        do
                        {
                        }
                        while (this.SSCom.InputLen() < 8 * (int)num3 && num2 + 2000L > (long)Environment.TickCount);
                        this.SSCom.Write("ZSDEF\r");
                        this.FuncRecoiVal32bits(ref ValRecue1);
                        this.FuncRecoiVal32bits(ref ValRecue2);
                        this.SSCom.Read();
                        int num12 = (int)(ValRecue2 - ValRecue1);
                        float num13 = num12 <= 0 ? 0.0f : (float)(1.0 / ((double)num12 * 0.000125));
                        switch (index)
                        {
                            case 0:
                                num5 = num13;
                                break;
                            case 1:
                                num6 = num13;
                                break;
                            case 2:
                                num7 = num13;
                                break;
                            case 3:
                                num8 = num13;
                                break;
                        }
                    }
                }
                float num14 = num5 > 0.0 ? (float)numArray3[0] / 1000f * num5 : 0.0f;
                float num15 = num6 > 0.0 ? (float)numArray3[1] / 1000f * num6 : 0.0f;
                float num16 = num7 > 0.0 ? (float)numArray3[2] / 1000f * num7 : 0.0f;
                float num17 = num8 > 0.0 ? (float)numArray3[3] / 1000f * num8 : 0.0f;
                if (numArray3[0] == 60000)
                {
                    if ((double)num14 < 60.0 || (double)num14 > 240.0)
                        num14 = (float)this.ModeMultiMetre.FRONT[0];
                    if ((double)num14 < 60.0)
                        num14 = 60f;
                }
                if (numArray3[1] == 60000)
                {
                    if ((double)num15 < 60.0 || (double)num15 > 240.0)
                        num15 = (float)this.ModeMultiMetre.FRONT[1];
                    if ((double)num15 < 60.0)
                        num15 = 60f;
                }
                if (numArray3[2] == 60000)
                {
                    if ((double)num16 < 60.0 || (double)num16 > 240.0)
                        num16 = (float)this.ModeMultiMetre.FRONT[2];
                    if ((double)num16 < 60.0)
                        num16 = 60f;
                }
                if (numArray3[3] == 60000)
                {
                    if ((double)num17 < 60.0 || (double)num17 > 240.0)
                        num17 = (float)this.ModeMultiMetre.FRONT[3];
                    if ((double)num17 < 60.0)
                        num17 = 60f;
                }
                this.strTime[0].iBuffer[(int)this.strTime[0].index] = num14;
                this.strTime[1].iBuffer[(int)this.strTime[1].index] = num15;
                this.strTime[2].iBuffer[(int)this.strTime[2].index] = num16;
                this.strTime[3].iBuffer[(int)this.strTime[3].index] = num17;
                if (this.strTime[0].index < (byte)4)
                    ++this.strTime[0].index;
                else
                    this.strTime[0].index = (byte)0;
                if (this.strTime[1].index < (byte)4)
                    ++this.strTime[1].index;
                else
                    this.strTime[1].index = (byte)0;
                if (this.strTime[2].index < (byte)4)
                    ++this.strTime[2].index;
                else
                    this.strTime[2].index = (byte)0;
                if (this.strTime[3].index < (byte)4)
                    ++this.strTime[3].index;
                else
                    this.strTime[3].index = (byte)0;
                float[] iBuffer1 = this.strTime[0].iBuffer;
                Array.Sort<float>(iBuffer1);
                this.ModeMultiMetre.FRONT[0] = (short)this.strTime[0].iBuffer[3];
                float[] iBuffer2 = this.strTime[1].iBuffer;
                Array.Sort<float>(iBuffer2);
                this.ModeMultiMetre.FRONT[1] = (short)this.strTime[1].iBuffer[3];
                float[] iBuffer3 = this.strTime[2].iBuffer;
                Array.Sort<float>(iBuffer3);
                this.ModeMultiMetre.FRONT[2] = (short)this.strTime[2].iBuffer[3];
                float[] iBuffer4 = this.strTime[3].iBuffer;
                Array.Sort<float>(iBuffer4);
                this.ModeMultiMetre.FRONT[3] = (short)this.strTime[3].iBuffer[3];
            }
            if (str.Length > 3)
                this.ModeDebug.strbuffer1 = (byte)str[3];
            this.ModeDebug.EA4 = (byte)num1;
            return true;
        }

        /// <summary>
        /// Sends five stop commands in turn, each followed by FuncEnvoiCommande's 50 ms pause, so
        /// it takes at least 250 ms when the port is open. Always returns 0.
        /// </summary>
        public int FuncStopAcqui()
        {
            try
            {
                if (this.SSCom.IsOpen())
                {
                    this.FuncEnvoiCommande("ZGOF\r");
                    this.FuncEnvoiCommande("ZSDEF\r");
                    this.FuncEnvoiCommande("ZSPOSITION\r");
                    this.FuncEnvoiCommande("ZSCODINC\r");
                    this.FuncEnvoiCommande("ZRADARS\r");
                }
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Chooses the sample period Vitesse, in microseconds, for a requested rate CLK in hertz.
        /// It returns true with Qt 1 when CLK does not exceed the rate allowed by TimeMin.
        /// Otherwise it returns false with Qt as a multiplier, so that each hardware sample stands
        /// for Qt points.
        /// </summary>
        private bool DetermineVitesse(ref float Qt, ref float Vitesse, float CLK, float TimeMin, float NbVoies)
        {
            // fLimite is the fastest rate allowed, in hertz, by the minimum period TimeMin in
            // microseconds. For example, 25 µs gives 40000 Hz.
            float fLimite = 1f / (TimeMin / 1000000f);
            Qt = 1f;
            // Both sides are rounded first, so CLK 40000.4 with TimeMin 25 still counts as within
            // the 40000 Hz limit.
            if (Math.Round(CLK) <= Math.Round(fLimite))
            {
                Vitesse = (float)(1.0 / (double)CLK * 1000000.0);
                return true;
            }
            Vitesse = (float)(1.0 / (double)CLK * 1000000.0);
            // Otherwise the smallest multiplier is searched that makes CLK/fLimite times n an integer
            // while the period times n exceeds TimeMin. For example, CLK 100000 Hz with TimeMin 25
            // gives a 10 µs period and a ratio of 2.5; n=4 gives 10 and 40 µs > 25, so Qt is 4 and
            // Vitesse is 40.
            float rapport = (float)Math.Round((double)CLK / (double)fLimite, 3);
            int n;
            for (n = 1; n < 100; ++n)
            {
                float produit = rapport * (float)n;
                if ((double)produit == Math.Round((double)produit) && (double)Vitesse * (double)n > (double)TimeMin)
                    break;
            }
            // If no exact multiple appears within 99 tries, a second pass accepts a product within
            // 0.1 of an integer. If that also fails, n ends at 100, which DetermineCommandeFront
            // treats as no solution.
            if (n == 100)
            {
                for (n = 1; n < 100; ++n)
                {
                    float produit = rapport * (float)n;
                    if ((double)produit > Math.Round((double)produit) - 0.1 && (double)produit < Math.Round((double)produit) + 0.1 && (double)Vitesse * (double)n > (double)TimeMin)
                        break;
                }
            }
            Qt = (float)n;
            // The period is multiplied only when the multiplier is above 1.
            if ((double)Qt > 1.0)
                Vitesse = Vitesse * Qt;
            return false;
        }

        /// <summary>
        /// Builds the ZPEF command for a single frequency channel, giving the count, the rounded
        /// period in milliseconds and a divider. It returns an empty string when no multiplier is
        /// found or the period is under 50000 µs. NewMax receives the count, or 1 on early return.
        /// </summary>
        public string DetermineCommandeFront(string strTempo1, float CLK2, long nbpts, out long NewMax)
        {
            float Vitesse = 0.0f;
            NewMax = 1L;
            float Qt = 1f;
            if (!this.DetermineVitesse(ref Qt, ref Vitesse, CLK2, 50000f, (float)this._SYS_NBVoiesF))
            {
                if ((double)Qt == 100.0)
                    return "";
                // With a multiplier, every signal numbered 232–253 takes it as QuantumTemp,
                // whichever box it belongs to, and SYS_QuantumTempLENT keeps the last one set.
                for (int index = 0; index < ClsVariables.Courbes.Signal.Count; ++index)
                {
                    int Numserie = (int)ClsVariables.Courbes.Signal[index].Numserie;
                    if (Numserie >= 232 && Numserie < 254)
                    {
                        ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[index];
                        signal.QuantumTemp = (int)Qt;
                        ClsVariables.Courbes.Signal[index] = signal;
                        this.SYS_QuantumTempLENT = (short)signal.QuantumTemp;
                    }
                }
            }
            if ((double)Vitesse < 50000.0)
            {
                this.UN_SUR_N_LOGICIEL = 10000f;
                return "";
            }
            float val1 = 1f;
            float num1 = Vitesse / 1000f;
            // Periods above 1000 ms are split into 50 steps, and the divider argument is sent as 50.
            if ((double)num1 > 1000.0)
            {
                val1 = 50f;
                num1 /= val1;
            }
            if ((double)num1 < 1.0)
                return "";
            if ((double)val1 > 65.0)
                return "";
            float num2 = (float)Math.Round((double)num1, 0);
            // Sample count: twice _SYS_NBDATA, or 10000 shared among the frequency channels when
            // the Prolonger tool is visible. It is capped at 10000, kept at least 1, then divided
            // by Qt; 1001 points with Qt 4 give 2002 / 4 = 500.
            this.LONG_GTI2LENT = !MDIGTI2.Default.toolProlonger.Visible ? (long)((float)this._SYS_NBDATA * 2f) : 10000L / (long)this._SYS_NBVoiesF;
            if (this.LONG_GTI2LENT > 10000L)
                this.LONG_GTI2LENT = 10000L;
            if (this.LONG_GTI2LENT == 0L)
                this.LONG_GTI2LENT = 1L;
            this.LONG_GTI2LENT = (long)((double)this.LONG_GTI2LENT / (double)Qt);
            // Example: a 2 s period gives num1 = 2000, which is above 1000, so it becomes 40 with
            // divider 50, producing "ZPEF 500 40 50\r" when the count is 500.
            string str = "ZPEF " + this.LONG_GTI2LENT.ToString() + " " + ((int)num2).ToString() + " " + ((int)val1).ToString() + "\r";
            NewMax = this.LONG_GTI2LENT;
            return str;
        }

        /// <summary>
        /// Builds the acquisition command for the analog channels, or the combined
        /// analog-plus-frequency one when FRONT is set. The command family and minimum period
        /// follow the rate and channel count: under 40000 Hz gives ZAPL1 (25 µs) or ZAPL2 (35 µs),
        /// otherwise ZAPR1 (10 µs) or ZAPR2 (20 µs). Any frequency channel forces ZAPLEF at 50 µs.
        /// </summary>
        public string DetermineCommandeLenteSeule4(
          string strTempo1,
          float CLK2,
          long nbpts,
          out long NewMax,
          bool FRONT)
        {
            string str = "";
            float Vitesse = 0.0f;
            miniCAPTO.eTypeAcqui eTypeAcqui;
            float TimeMin;
            if ((double)CLK2 < 40000.0)
            {
                if ((int)this._SYS_NBVoiesL > 1)
                {
                    eTypeAcqui = miniCAPTO.eTypeAcqui.ZAPL2;
                    TimeMin = 35f;
                }
                else
                {
                    eTypeAcqui = miniCAPTO.eTypeAcqui.ZAPL1;
                    TimeMin = 25f;
                }
            }
            else if ((int)this._SYS_NBVoiesL > 1)
            {
                eTypeAcqui = miniCAPTO.eTypeAcqui.ZAPR2;
                TimeMin = 20f;
            }
            else
            {
                eTypeAcqui = miniCAPTO.eTypeAcqui.ZAPR1;
                TimeMin = 10f;
            }
            if ((int)this._SYS_NBVoiesF > 0)
            {
                eTypeAcqui = miniCAPTO.eTypeAcqui.ZAPLEF;
                TimeMin = 50f;
            }
            float Qt = 1f;
            // When a multiplier is needed, each signal of this box takes it as QuantumTemp, and
            // SYS_QuantumTempLENT keeps it for decoding.
            if (!this.DetermineVitesse(ref Qt, ref Vitesse, CLK2, TimeMin, (float)this._SYS_NBVoiesL))
            {
                for (int index = 0; index < ClsVariables.Courbes.LenNormal; ++index)
                {
                    if ((int)ClsVariables.Courbes.Signal[index].EcaptooCOM == (int)this.m_Adresse)
                    {
                        ClBD._AFFICHE_SIGNAL_N affiche_signal_n = ClsVariables.Courbes.Signal[index];
                        affiche_signal_n.QuantumTemp = (int)Qt;
                        Qt = (float)affiche_signal_n.QuantumTemp;
                        ClsVariables.Courbes.Signal[index] = affiche_signal_n;
                        this.SYS_QuantumTempLENT = (short)affiche_signal_n.QuantumTemp;
                    }
                }
            }
            // Samples per channel: _SYS_NBDATA × 1.8, or 30000 shared among all channels when
            // Prolonger is visible. It is capped at 30000, kept at least 1, and divided by Qt;
            // 1001 points give 1801.
            this.LONG_GTI2LENT = !MDIGTI2.Default.toolProlonger.Visible ? (long)((double)this._SYS_NBDATA * 1.79999995231628) : 30000L / ((long)(int)this._SYS_NBVoiesL + (long)(int)this._SYS_NBVoiesF);
            if (this.LONG_GTI2LENT > 30000L)
                this.LONG_GTI2LENT = 30000L;
            if (this.LONG_GTI2LENT == 0L)
                this.LONG_GTI2LENT = 1L;
            this.LONG_GTI2LENT = (long)((double)this.LONG_GTI2LENT / (double)Qt);
            float num1 = 1f;
            // Large periods are reduced so that they fit the command argument. Above 327670 µs, a
            // divider brings the period to 30000, so 600000 gives divider 20. Above 32767 µs, the
            // divider is 100, so 50000 becomes 500.
            if ((double)Vitesse > 327670.0)
            {
                num1 = Vitesse;
                num1 /= 30000f;
                Vitesse /= num1;
            }
            else if ((double)Vitesse > 32767.0)
            {
                num1 = 100f;
                Vitesse /= num1;
            }
            float num3 = (float)Math.Round((double)Vitesse, 0);
            if (!FRONT)
            {
                // ZAPR1 and ZAPR2 reset the count to _SYS_NBDATA and send no divider, while ZAPL1
                // and ZAPL2 send the divider. Only ZAPL1, ZAPR1 and ZAPLEF carry the channel list
                // strTempo1.
                switch (eTypeAcqui)
                {
                    case miniCAPTO.eTypeAcqui.ZAPR1:
                        this.LONG_GTI2LENT = (long)this._SYS_NBDATA;
                        str = "ZAPR1 " + strTempo1 + " " + this.LONG_GTI2LENT.ToString() + " " + ((int)num3).ToString() + "\r";
                        break;
                    case miniCAPTO.eTypeAcqui.ZAPR2:
                        this.LONG_GTI2LENT = (long)this._SYS_NBDATA;
                        str = "ZAPR2 " + this.LONG_GTI2LENT.ToString() + " " + ((int)num3).ToString() + "\r";
                        break;
                    case miniCAPTO.eTypeAcqui.ZAPL1:
                        str = "ZAPL1 " + strTempo1 + " " + this.LONG_GTI2LENT.ToString() + " " + ((int)num3).ToString() + " " + ((int)num1).ToString() + "\r";
                        break;
                    case miniCAPTO.eTypeAcqui.ZAPL2:
                        str = "ZAPL2 " + this.LONG_GTI2LENT.ToString() + " " + ((int)num3).ToString() + " " + ((int)num1).ToString() + "\r";
                        break;
                }
            }
            else if ((int)this._SYS_NBVoiesL > 0)
                str = "ZAPLEF " + strTempo1 + " " + this.LONG_GTI2LENT.ToString() + " " + num3.ToString() + " " + num1.ToString() + "\r";
            NewMax = this.LONG_GTI2LENT;
            return str;
        }

        /// <summary>
        /// Prepares an acquisition for this box. It resets the counts, walks the curve list for
        /// signals whose EcaptooCOM equals m_Adresse, classifies each one by Numserie, and orders
        /// the channels. It then reads the sampling period from the unit box and fills
        /// m_CmdLente0/1/2, m_strCmdLance and m_strCmdRecupere. Returns false for an empty curve
        /// list, no channel of this box, an unsupported channel mix, an empty command, or R
        /// channels with a reduced rate.
        /// </summary>
        public bool FuncConfigAcqui()
        {
            bool flag = false;
            if (ClsVariables.Courbes.Signal.Count == 0)
                return false;
            // The unit text is split on spaces into a value and a unit, as in "10 ms". strArray[1]
            // is read later whenever channels exist, so the text must then contain a space.
            string[] strArray = MDIGTI2.Default.ConfigUnitCmb.Text.Split(' ');
            this.CODEUR_INCREMENTAL = false;
            this.CODEUR_RADAR = false;
            this.BUFFER_H8 = "";
            this.ADRESSE_H8 = 0;
            this.OLD_TIME_H8 = 0.0f;
            this._SYS_NBVoiesR = (byte)0;
            this._SYS_NBVoiesL = (byte)0;
            this._SYS_NBVoiesF = (byte)0;
            this._SYS_NBDATA = int.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) + 1;
            short index1 = 0;
            this.SYS_ACTU_L = 0;
            Orphys.GTIConfig.Calibrage = 0;
            string str = "";
            for (short index2 = 0; index2 < (short)ClsVariables.Courbes.LenNormal; ++index2)
            {
                if ((int)ClsVariables.Courbes.Signal[(int)index2].EcaptooCOM == (int)this.m_Adresse)
                {
                    ClBD._AFFICHE_SIGNAL_N affiche_signal_n = ClsVariables.Courbes.Signal[(int)index2];
                    affiche_signal_n.NbData = 0;
                    affiche_signal_n.NbDipsoData = 0;
                    affiche_signal_n.NbMaxData = (short)this._SYS_NBDATA;
                    affiche_signal_n.QuantumTemp = 1;
                    ClsVariables.Courbes.Signal[(int)index2] = affiche_signal_n;
                    if ((int)ClsVariables.Courbes.Signal[(int)index2].Info.Front == 2)
                        this.CODEUR_INCREMENTAL = true;
                    if ((int)ClsVariables.Courbes.Signal[(int)index2].Info.RADAR > 0)
                        this.CODEUR_RADAR = true;
                    // index1 counts matched signals. TabAddr records the curve index, and TabAddrF
                    // the sort key set in the switch.
                    this.TabAddr[(int)index1] = index2;
                    switch (ClsVariables.Courbes.Signal[(int)index2].Numserie)
                    {
                        // Series 210–221 are analog with key 0. Series 222–233 are analog with key
                        // 1 and send ZRBIT 0 at once. Series 234–245 are frequency channels with
                        // key 20. Any other series still advances index1 but changes no count and
                        // leaves its TabAddrF slot as it was.
                        case 210:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 222:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 211:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 223:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 212:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 224:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 213:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 225:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 214:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 226:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 215:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 227:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 216:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 228:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 217:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 229:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 218:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 230:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 219:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 231:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 220:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 232:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 221:
                            this.TabAddrF[(int)index1] = (short)0;
                            ++this._SYS_NBVoiesL;
                            break;
                        case 233:
                            this.TabAddrF[(int)index1] = (short)1;
                            ++this._SYS_NBVoiesL;
                            this.FuncEnvoiCommande("ZRBIT 0\r");
                            break;
                        case 234:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 235:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 236:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 237:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 238:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 239:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 240:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 241:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 242:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 243:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 244:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                        case 245:
                            this.TabAddrF[(int)index1] = (short)20;
                            ++this._SYS_NBVoiesF;
                            break;
                    }
                    ++index1;
                }
            }
            short[] numArray1 = new short[(int)this._SYS_NBVoiesL + (int)this._SYS_NBVoiesF];
            short[] numArray2 = new short[(int)this._SYS_NBVoiesL + (int)this._SYS_NBVoiesF];
            // With frequency channels present, this is a selection sort by key. Each pass finds
            // the smallest key among the first L+F slots, takes its first occurrence, records it
            // and marks the slot 255. Keys of 20 and up are written minus 20, so keys 1, 20, 0
            // give "0 1 0", and TabAddr is reordered to match.
            if ((int)this._SYS_NBVoiesF > 0)
            {
                for (int index3 = 0; index3 < ((int)this._SYS_NBVoiesL + (int)this._SYS_NBVoiesF); ++index3)
                {
                    int num = (int)byte.MaxValue;
                    for (int index4 = 0; index4 < ((int)this._SYS_NBVoiesL + (int)this._SYS_NBVoiesF); ++index4)
                    {
                        if (num > (int)this.TabAddrF[index4])
                            num = (int)this.TabAddrF[index4];
                    }
                    int val2_1 = 0;
                    for (; val2_1 < this.TabAddrF.Length && num != (int)this.TabAddrF[val2_1]; ++val2_1)
                    {
                    }
                    numArray1[index3] = this.TabAddrF[val2_1];
                    numArray2[index3] = this.TabAddr[val2_1];
                    this.TabAddrF[val2_1] = (short)byte.MaxValue;
                    str += ((int)numArray1[index3] >= 20 ? ((int)numArray1[index3] - 20).ToString() : numArray1[index3].ToString());
                    str += " ";
                }
                Array.Copy((Array)numArray2, (Array)this.TabAddr, numArray2.Length);
            }
            else
            {
                // Without frequency channels, the keys are listed in discovery order, for example
                // "0 1 1".
                for (int index5 = 0; index5 < ((int)this._SYS_NBVoiesL + (int)this._SYS_NBVoiesF); ++index5)
                    str = str + this.TabAddrF[index5].ToString() + " ";
            }
            if (str.Length > 1)
                str = str.Remove(str.Length - 1, 1);
            // The stimulation command names its channel through ClBD.eEcaptoo at voie − 210,
            // followed by NB, N2, N3 and N1 in that order.
            if (Orphys.m_Stimulation.enable)
                this.m_strCmdStimulation = "ZGENEACQUI " + ((ClBD.eEcaptoo)(Orphys.m_Stimulation.voie - 210)).ToString() + " " + Orphys.m_Stimulation.NB.ToString() + " " + Orphys.m_Stimulation.N2.ToString() + " " + Orphys.m_Stimulation.N3.ToString() + " " + Orphys.m_Stimulation.N1.ToString() + "\r";
            else
                this.m_strCmdStimulation = "";
            // A synchronisation setting other than "SANS" (compared in upper case) starts with
            // ZGOF 0, and the analog-only branches below keep that start command. With "SANS",
            // m_strCmdLance keeps whatever it held before.
            if (MDIGTI2.Default.ConfigSynch.Text.ToUpper() != "SANS")
            {
                this.m_CmdLente2 = "";
                this.m_strCmdLance = "ZGOF 0\r";
            }
            else
                this.m_CmdLente2 = "";
            if ((int)this._SYS_NBVoiesL > 0 || (int)this._SYS_NBVoiesF > 0)
            {
                // float.Parse reads with the current culture, and the decimal point is turned into
                // a comma first.
                strArray[0] = strArray[0].Replace(".", ",");
                float Qt = 1f;
                float num;
                // Qt here is the total duration in seconds: "2 min" gives 120 and "500 ms" gives
                // 0.5, while an unknown unit leaves 1. The rate is points over duration, so 1000
                // points in 0.5 s gives 2000 Hz, which is also stored as the filter frequency.
                switch (strArray[1])
                {
                    case "s":
                        Qt = float.Parse(strArray[0]);
                        break;
                    case "min":
                        Qt = float.Parse(strArray[0]) * 60f;
                        break;
                    case "h":
                        Qt = float.Parse(strArray[0]) * 3600f;
                        break;
                    default:
                        if (strArray[1] == "µs")
                        {
                            Qt = float.Parse(strArray[0]) / 1000000f;
                            break;
                        }
                        if (strArray[1] == "ms")
                        {
                            Qt = float.Parse(strArray[0]) / 1000f;
                            break;
                        }
                        break;
                }
                num = float.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) / Qt;
                FuncMaths.Filtres.FILTRE_FREQUENCE = num;
                float num2 = num;
                // Encoder and radar modes are dropped when there is more than one analog channel.
                if ((int)this._SYS_NBVoiesL > 1)
                    this.CODEUR_INCREMENTAL = false;
                if ((int)this._SYS_NBVoiesL > 1)
                    this.CODEUR_RADAR = false;
                // Encoder and radar modes stream records that DownloadDATA_1 parses itself.
                // Retrieval asks for NB_MAX_DATA (30000) values, and the start command is cleared.
                if (this.CODEUR_INCREMENTAL)
                {
                    this.m_CmdLente0 = "ZBIN\r";
                    this.m_CmdLente1 = "ZRPOSITION\r";
                    this.m_CmdLente2 = "ZCODINC\r";
                    this.m_strCmdLance = "";
                    this.m_strCmdRecupere = "ZRESUL! 0 " + NB_MAX_DATA.ToString() + "\r";
                }
                else if (this.CODEUR_RADAR)
                {
                    this.m_CmdLente1 = "ZBIN\r";
                    this.m_CmdLente2 = "ZRADARAUTO\r";
                    this.m_strCmdLance = "";
                    this.m_strCmdRecupere = "ZRESUL! 0 " + NB_MAX_DATA.ToString() + "\r";
                }
                else
                {
                    this.m_CmdLente0 = "ZBIN\r";
                    // Three mixes are supported. One analog plus one frequency channel uses ZAPLEF
                    // and retrieves twice the count. One frequency channel alone uses ZPEF and
                    // starts with ZGOEF plus the key list. Analog channels only use ZAPL or ZAPR
                    // and retrieve the count × L.
                    if ((int)this._SYS_NBVoiesF == 1 && (int)this._SYS_NBVoiesL == 1)
                    {
                        this.m_CmdLente1 = this.DetermineCommandeLenteSeule4(str, num2, this._SYS_NBDATA, out this.LONG_GTI2LENT, true);
                        if (this.m_strCmdLance.Length == 0)
                            this.m_strCmdLance = "ZGOI\r";
                        this.m_strCmdRecupere = "ZRESUL! 0 " + (this.LONG_GTI2LENT * 2L).ToString() + "\r";
                    }
                    else if ((int)this._SYS_NBVoiesF == 1 && (int)this._SYS_NBVoiesL == 0)
                    {
                        this.m_CmdLente1 = this.DetermineCommandeFront(str, num2, this._SYS_NBDATA, out this.LONG_GTI2LENT);
                        this.m_strCmdLance = "ZGOEF " + str + "\r";
                        this.m_strCmdRecupere = "ZRESUL! 0 " + this.LONG_GTI2LENT.ToString() + "\r";
                    }
                    else if ((int)this._SYS_NBVoiesF == 0 && (int)this._SYS_NBVoiesL > 0)
                    {
                        this.m_CmdLente1 = this.DetermineCommandeLenteSeule4(str, num2, this._SYS_NBDATA, out this.LONG_GTI2LENT, false);
                        if (this.m_strCmdLance.Length == 0)
                            this.m_strCmdLance = "ZGOI\r";
                        this.m_strCmdRecupere = "ZRESUL! 0 " + (this.LONG_GTI2LENT * (long)(int)this._SYS_NBVoiesL).ToString() + "\r";
                    }
                    else
                    {
                        MessageBox.Show("Une seule voie 'analogique' avec une voie 'front'", "Erreur configuration");
                        return false;
                    }
                    // An empty command comes back when the builders found no usable period for the
                    // requested duration.
                    if (this.m_CmdLente1.Length == 0)
                    {
                        MessageBox.Show("Temps d'acquistion mal dimensionné \n    ('trop long' ou 'trop court')", "Erreur configuration");
                        return false;
                    }
                }
                this.FREQUENCE_ECH = num2;
                // Every curve in the list, not only this box's, gets the time step 1/rate; 2000 Hz
                // gives 0.0005 s.
                for (int index6 = 0; index6 < ClsVariables.Courbes.Signal.Count; ++index6)
                {
                    ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[index6];
                    signal.TimeStep = 1f / num2;
                    ClsVariables.Courbes.Signal[index6] = signal;
                }
                flag = true;
                if ((double)this.UN_SUR_N_LOGICIEL != 1.0 && (int)this._SYS_NBVoiesR > 0)
                {
                    MessageBox.Show("Impossible de configurer l'interface avec ces données.", "Erreur Programmation");
                    flag = false;
                }
            }
            // From here on, _SYS_NBVoiesL is the total of analog and frequency channels, the count
            // the download code divides by.
            this._SYS_NBVoiesL += this._SYS_NBVoiesF;
            // Reads back the first curve's time step to show the effective period, and the
            // duration (_SYS_NBDATA − 1) / rate, in the status bar. For example, 1001 points at
            // 2000 Hz show a duration of 0.5 s.
            float num4 = (float)(1.0 / (double)ClsVariables.Courbes.Signal[0].TimeStep);
            MDIGTI2.Default.toolErreurBarre.Text = "Tech ramené à : " + gData.MiseEnFormeTemps(1f / num4, false) + " -- Durée ramenée à : " + gData.MiseEnFormeTemps((float)(this._SYS_NBDATA - 1) / num4, false);
            return flag;
        }

        /// <summary>
        /// Runs the same selection sort as FuncConfigAcqui and returns the key list without its
        /// trailing space, marking the used TabAddrF slots 255 as it goes. At least one channel is
        /// needed, since the final Remove drops one character.
        /// </summary>
        public string funcTriSignauxAcqui()
        {
            string str = "";
            int num2 = (int)this._SYS_NBVoiesL + (int)this._SYS_NBVoiesF;
            byte[] numArray1 = new byte[num2];
            byte[] numArray2 = new byte[num2];
            if ((int)this._SYS_NBVoiesF > 0)
            {
                for (int index = 0; (int)(short)index < num2; ++index)
                {
                    byte num3 = byte.MaxValue;
                    for (int index2 = 0; (int)(short)index2 < num2; ++index2)
                    {
                        if ((int)(byte)num3 > (int)this.TabAddrF[index2])
                            num3 = (byte)this.TabAddrF[index2];
                    }
                    int val2_1 = 0;
                    for (; val2_1 < this.TabAddrF.Length && (int)num3 != (int)this.TabAddrF[val2_1]; ++val2_1)
                    {
                    }
                    numArray1[(int)(short)index] = (byte)this.TabAddrF[val2_1];
                    numArray2[(int)(short)index] = (byte)this.TabAddr[val2_1];
                    this.TabAddrF[val2_1] = (short)byte.MaxValue;
                    str += ((int)numArray1[(int)(short)index] >= 20 ? ((int)numArray1[(int)(short)index] - 20).ToString() : numArray1[(int)(short)index].ToString());
                    str += " ";
                }
                Array.Copy((Array)numArray2, (Array)this.TabAddr, numArray2.Length);
            }
            else
            {
                for (int index = 0; (int)(short)index < num2; ++index)
                    str = str + ((int)(byte)this.TabAddrF[(int)(short)index]).ToString() + " ";
            }
            return str.Remove(str.Length - 1, 1);
        }

        /// <summary>
        /// Gathers two-byte samples for up to ms milliseconds, expecting L × (LONG_GTI2LENT + 1) ×
        /// 2 bytes, and decodes the complete frames into tabGTI2Lent. Samples are interleaved by
        /// channel, low byte first. With more than four channels, the frame stride becomes 16 slots
        /// and each channel's slot comes from TabAddrF. Returns the decoded frames × L ×
        /// SYS_QuantumTempLENT.
        /// </summary>
        public int GetDataH8Rapide(long ms)
        {
            long num2 = (long)(int)this._SYS_NBVoiesL * ((this.LONG_GTI2LENT + 1L) * 2L);
            int debug = 0;
            long tickCount = (long)Environment.TickCount;
            do
            {
                Application.DoEvents();
                this.BUFFER_H8 += this.FuncRecoitdonnee(2, ref debug);
            }
            while ((long)this.BUFFER_H8.Length < num2 && tickCount + ms > (long)Environment.TickCount);
            // One row per channel, sized for every received sample times the repeat factor.
            this.tabGTI2Lent = new float[(int)this._SYS_NBVoiesL, (int)this.SYS_QuantumTempLENT * (this.BUFFER_H8.Length / 2)];
            this.ADRESSE_H8 = 0;
            int num4 = (int)this._SYS_NBVoiesL;
            if (num4 > 4)
                num4 = 16;
            if ((int)this._SYS_NBVoiesL > 0)
            {
                for (byte index1 = 0; (int)index1 < (int)this._SYS_NBVoiesL; ++index1)
                {
                    int num5 = 1;
                    int index2 = num4 <= 15 ? (int)index1 : (int)this.TabAddrF[(int)index1];
                    if (num5 != 0)
                    {
                        for (int index3 = 0; index3 < this.BUFFER_H8.Length / 2 / num4; ++index3)
                        {
                            // Byte offset of slot index2 in frame index3. With 2 channels, frame 3
                            // of channel 1 starts at 1×2 + 2×3×2 = 14.
                            int index4 = index2 * 2 + 2 * index3 * num4;
                            int index5 = index4 + 1;
                            float num6 = (float)(byte)this.BUFFER_H8[index5];
                            float num7 = (float)(byte)this.BUFFER_H8[index4];
                            this.tabGTI2Lent[(int)index1, index3 * (int)this.SYS_QuantumTempLENT] = num7 + num6 * 256f;
                            // With a repeat factor above 1, the extra columns get 0 when frequency
                            // channels exist, and a copy of the sample otherwise.
                            if ((int)this.SYS_QuantumTempLENT > 1)
                            {
                                try
                                {
                                    float num8 = num7 + num6 * 256f;
                                    for (short index6 = 1; (int)index6 <= (int)this.SYS_QuantumTempLENT - 1; ++index6)
                                    {
                                        if ((int)this._SYS_NBVoiesF > 0)
                                            this.tabGTI2Lent[(int)index1, index3 * (int)this.SYS_QuantumTempLENT + (int)index6] = 0.0f;
                                        else
                                            this.tabGTI2Lent[(int)index1, index3 * (int)this.SYS_QuantumTempLENT + (int)index6] = num8;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            ++this.ADRESSE_H8;
                        }
                    }
                }
                // Only whole frames are consumed, and a partial frame stays for the next call. For
                // example, 2 channels and 9 bytes give 4 samples and 2 frames, so 8 bytes are
                // removed and 1 remains.
                this.ADRESSE_H8 = this.BUFFER_H8.Length / 2 / num4;
                this.ADRESSE_H8 *= num4;
                if (this.ADRESSE_H8 * 2 >= this.BUFFER_H8.Length)
                    this.BUFFER_H8 = "";
                else
                    this.BUFFER_H8 = this.BUFFER_H8.Remove(0, this.ADRESSE_H8 * 2);
                // Converts the consumed sample count into values per channel set: 4 samples × 2
                // channels / 2 gives 4, then multiplied by the repeat factor.
                this.ADRESSE_H8 *= (int)this._SYS_NBVoiesL;
                this.ADRESSE_H8 /= num4;
                this.ADRESSE_H8 *= (int)this.SYS_QuantumTempLENT;
            }
            return this.ADRESSE_H8;
        }

        /// <summary>
        /// Appends everything that arrives during the whole ms window, whatever the count, and
        /// returns the buffer length.
        /// </summary>
        public int GetDataH8Codeur(long ms)
        {
            long tickCount = (long)Environment.TickCount;
            do
            {
                Application.DoEvents();
                this.BUFFER_H8 += this.FuncRecoitdonnee(2);
            }
            while (tickCount + ms > (long)Environment.TickCount);
            return this.BUFFER_H8.Length;
        }

        /// <summary>
        /// Moves newly received data into the curve list and returns progress. The encoder mode
        /// reads 12-byte records into curve 0, and the radar mode reads 2-byte readings into curve
        /// 0. The normal mode decodes frames through GetDataH8Rapide and appends each channel's
        /// samples to its curve. With no channels configured, nothing is read and 0 is returned.
        /// </summary>
        public int DownloadDATA_1()
        {
            ClBD._AFFICHE_SIGNAL_N signal2;
            int num1 = 0;
            if ((int)this._SYS_NBVoiesL > 0)
            {
                if (this.CODEUR_INCREMENTAL)
                {
                    this.GetDataH8Codeur(100L);
                    int index1 = 0;
                    num1 = (int)this.OLD_TIME_H8;
                    ClBD._AFFICHE_SIGNAL_N signal1 = ClsVariables.Courbes.Signal[index1];
                    while (this.BUFFER_H8.Length >= 12)
                    {
                        float[] numArray1 = new float[2];
                        float[] numArray2 = new float[2];
                        byte num5 = (byte)this.BUFFER_H8[0];
                        byte num6 = (byte)this.BUFFER_H8[1];
                        byte num7 = (byte)this.BUFFER_H8[2];
                        byte num8 = (byte)this.BUFFER_H8[3];
                        // Timestamp: two 16-bit halves combined as low + high × 65535, then scaled
                        // by 1.25e-7, so halves 8000 and 0 give 0.001. Bytes 4–5 hold the value,
                        // and the rest of the 12 bytes are skipped.
                        numArray1[0] = 1.25E-07f * ((float)num5 + (float)num6 * 256f + ((float)num7 + (float)num8 * 256f) * 65535f);
                        byte num10 = (byte)this.BUFFER_H8[4];
                        byte num11 = (byte)this.BUFFER_H8[5];
                        numArray2[0] = (float)((int)num10 + (int)num11 * 256);
                        numArray2[0] = gData.TensionCalculCodeur((int)numArray2[0], ClsVariables.Courbes.Signal[index1], false);
                        this.BUFFER_H8 = this.BUFFER_H8.Remove(0, 12);
                        // The first record added to an empty curve sets the time origin.
                        if (signal1.m_InitTab.Count == 0)
                            this.FIRST_TIME_H8 = numArray1[0];
                        float num12 = numArray1[0] - this.FIRST_TIME_H8;
                        // Times past the window are clamped to the last point time, (_SYS_NBDATA −
                        // 1) × step.
                        if ((double)num12 > (double)((int)this._SYS_NBDATA * (double)signal1.TimeStep))
                            signal1.m_InitTab.Add(new PointF((float)(((double)this._SYS_NBDATA - 1.0) * (double)signal1.TimeStep), numArray2[0]));
                        else
                            signal1.m_InitTab.Add(new PointF(num12, numArray2[0]));
                        this.OLD_TIME_H8 = (float)signal1.m_InitTab.Count;
                        // Progress is the stored point count. It jumps to _SYS_NBDATA once the
                        // time reaches the full window, which stops the loop.
                        if ((double)num12 >= Math.Round((double)this._SYS_NBDATA * (double)signal1.TimeStep, 5))
                            this.OLD_TIME_H8 = (float)this._SYS_NBDATA;
                        float num13 = (double)this.OLD_TIME_H8 > (double)this._SYS_NBDATA ? (float)this._SYS_NBDATA : this.OLD_TIME_H8;
                        this.OLD_TIME_H8 = num13;
                        num1 = (int)num13;
                        this.SYS_ACTU_L = num1;
                        if ((double)this.OLD_TIME_H8 == (double)this._SYS_NBDATA)
                            break;
                    }
                    signal1.NbData = (int)this.OLD_TIME_H8;
                    ClsVariables.Courbes.Signal[index1] = signal1;
                }
                else if (this.CODEUR_RADAR)
                {
                    this.GetDataH8Codeur(100L);
                    ClBD._AFFICHE_SIGNAL_N signal1 = ClsVariables.Courbes.Signal[0];
                    while (this.BUFFER_H8.Length >= 2)
                    {
                        byte num3 = (byte)this.BUFFER_H8[0];
                        // Reading conversion: word × 25 + 320, divided by 10^6, then multiplied by
                        // 340.29 / 2. Word 1000 gives 25320 / 10^6 = 0.02532, then about 4.308.
                        float val2 = (float)((double)(ushort)((int)(byte)this.BUFFER_H8[1] * 256 + (int)num3) * 25.0 + 320.0) / 1000000f;
                        double num4 = 340.289993286133;
                        float x = (float)((double)val2 * num4 / 2.0);
                        // Points are spaced 0.03277 apart by their index, and clamped to the last
                        // point time when they fall beyond the window.
                        if ((double)(float)Math.Round(0.03277f * (float)signal1.m_InitTab.Count, 5) > (double)this._SYS_NBDATA * (double)signal1.TimeStep)
                            signal1.m_InitTab.Add(new PointF((float)(((double)this._SYS_NBDATA - 1.0) * (double)signal1.TimeStep), x));
                        else
                            signal1.m_InitTab.Add(new PointF((float)Math.Round(0.03277f * (float)signal1.m_InitTab.Count, 5), x));
                        this.BUFFER_H8 = this.BUFFER_H8.Remove(0, 2);
                        this.OLD_TIME_H8 = (float)signal1.m_InitTab.Count;
                        if ((double)(float)Math.Round(0.03277f * (float)signal1.m_InitTab.Count, 5) >= Math.Round((double)this._SYS_NBDATA * (double)signal1.TimeStep, 5))
                            this.OLD_TIME_H8 = (float)this._SYS_NBDATA;
                        float num5 = (double)this.OLD_TIME_H8 > (double)this._SYS_NBDATA ? (float)this._SYS_NBDATA : this.OLD_TIME_H8;
                        this.OLD_TIME_H8 = num5;
                        num1 = (int)num5;
                        this.SYS_ACTU_L = num1;
                        if ((double)this.OLD_TIME_H8 == (double)this._SYS_NBDATA)
                            break;
                    }
                    signal1.NbData = (int)this.OLD_TIME_H8;
                    ClsVariables.Courbes.Signal[0] = signal1;
                }
                else
                {
                    int num2 = this.GetDataH8Rapide(100L);
                    if (num2 > 0)
                    {
                        byte index2 = 0;
                        int index1 = 0;
                        for (; index1 < (int)this._SYS_NBVoiesL; ++index1)
                        {
                            short numserie = (short)ClsVariables.Courbes.Signal[(int)this.TabAddr[index1]].Numserie;
                            // Only curves numbered 210–254 on this box are filled. index2 advances
                            // once per filled curve and selects its row in tabGTI2Lent.
                            if (numserie >= (short)210 && numserie <= (short)254 && (int)ClsVariables.Courbes.Signal[(int)this.TabAddr[index1]].EcaptooCOM == (int)this.m_Adresse)
                            {
                                signal2 = ClsVariables.Courbes.Signal[(int)this.TabAddr[index1]];
                                int num3 = 0;
                                for (; num3 < num2 / (int)this._SYS_NBVoiesL; ++num3)
                                {
                                    // Curves with a Rythme setting keep the raw rounded count, and
                                    // the others are converted through gData.TensionCalcul2.
                                    float num4 = signal2.Info.Rythme != (short)0 ? (float)Math.Round((double)this.tabGTI2Lent[(int)index2, num3], 0) : gData.TensionCalcul2((int)Math.Round((double)this.tabGTI2Lent[(int)index2, num3], 0), signal2, false, false);
                                    // Time is (points already shown + i) × step, rounded to 10
                                    // decimal places, so successive batches continue the same time
                                    // axis.
                                    float val2 = (float)Math.Round((double)((float)(signal2.NbDipsoData + num3) * signal2.TimeStep), 10);
                                    signal2.m_InitTab.Add(new PointF(val2, num4));
                                }
                                // NbDipsoData and NbData advance by num2 / L, the number of values
                                // this batch added per channel.
                                float num5 = (float)num2 / (float)this._SYS_NBVoiesL + signal2.NbDipsoData;
                                signal2.NbDipsoData = (int)num5;
                                signal2.NbData = signal2.NbDipsoData;
                                ClsVariables.Courbes.Signal[(int)this.TabAddr[index1]] = signal2;
                                ++index2;
                            }
                        }
                    }
                    this.SYS_ACTU_L += num2;
                    num1 = this.SYS_ACTU_L;
                    // Progress is capped at _SYS_NBDATA per channel, so 2 channels with 1001
                    // points give at most 2002.
                    if (this.SYS_ACTU_L / (int)this._SYS_NBVoiesL > this._SYS_NBDATA)
                        num1 = this._SYS_NBDATA * (int)this._SYS_NBVoiesL;
                }
            }
            return num1;
        }

        /// <summary>
        /// Runs a spectrum capture. It drains the input, sends ZBIN, then a fixed ZAPL1 command
        /// whose rate argument depends on VersionNoire, then ZSPECTRO with the pose count and time.
        /// It collects at least 1000 bytes or stops after 2 s. Each byte pair, low byte first,
        /// divided by 64 gives one value, so 6400 gives 100. When not connected, Spectre holds a
        /// single 0.
        /// </summary>
        public void GetSpectro(int TempPose, int NbPoses, out float[] Spectre, bool VersionNoire)
        {
            string strCmdLance = "ZBIN\r";
            string str1 = !VersionNoire ? "ZAPL1 0 500 52 1\r" : "ZAPL1 0 500 32 1\r";
            string str2 = "ZSPECTRO " + NbPoses.ToString() + " " + TempPose.ToString() + "\r";
            string strVersion = "";
            Spectre = new float[1];
            if (this.IsConnected(ref strVersion))
            {
                this.FuncVideBuffer();
                this.FuncEnvoiCommande(strCmdLance);
                this.FuncEnvoiCommande(str1);
                this.FuncEnvoiCommande(str2);
                this.BUFFER_H8 = "";
                long tickCount = (long)Environment.TickCount;
                do
                {
                    Application.DoEvents();
                    this.BUFFER_H8 += this.FuncRecoitdonnee(2);
                }
                while (this.BUFFER_H8.Length < 1000 && tickCount + 2000L > (long)Environment.TickCount);
                Spectre = new float[this.BUFFER_H8.Length / 2];
                for (int index = 0; index < this.BUFFER_H8.Length / 2; ++index)
                {
                    byte num1 = (byte)this.BUFFER_H8[index * 2];
                    byte num2 = (byte)this.BUFFER_H8[index * 2 + 1];
                    Spectre[index] = (float)((int)num1 + (int)num2 * 256) / 64f;
                }
            }
        }

        /// <summary>
        /// Encodes a value as two characters, low byte first. Negatives are offset by 65535, so −1
        /// gives 65534, that is characters 254 and 255, while 300 gives 44 and 1.
        /// </summary>
        private string Comp(int value)
        {
            if (value < 0)
                value = 65535 + value;
            uint num = (uint)(value / 256);
            return ((char)(value - (int)(num * 256U))).ToString() + ((char)num).ToString();
        }

        /// <summary>
        /// Downloads the records stored in the box. ZMEMO returns a 16-bit count, then 13 bytes per
        /// record are read with a 500 ms idle timeout while the progress bar advances. Returns the
        /// record count, or 0 when the count is 0 or the byte total differs.
        /// </summary>
        public int FuncDownloadPage(ProgressBar sender, ref List<_ZMEMO> lstZMEMO)
        {
            int num1 = 0;
            string str1 = "";
            string str2 = "";
            sender.Minimum = 0;
            sender.Maximum = 100;
            sender.Visible = true;
            lstZMEMO.Clear();
            // Connexion is called without checking its result; a failed open shows up as a zero
            // count from ZMEMO.
            if (!this.SSCom.IsOpen())
                this.Connexion();
            this.FuncEnvoiCommande("ZMEMO\r");
            this.FuncRecoiVal16bits(ref num1);
            // Expected total length, so 10 records give 130 bytes.
            int num3 = num1 * 13;
            if (num1 == 0)
            {
                MessageBox.Show("Aucune donnée de sauvegardée");
                return 0;
            }
            long tickCount = (long)Environment.TickCount;
            do
            {
                Application.DoEvents();
                str2 = this.FuncRecoitdonnee(10);
                if (str2.Length > 0)
                {
                    str1 += str2;
                    tickCount = (long)Environment.TickCount;
                    sender.Value = str1.Length * 100 / num3;
                }
            }
            while (str1.Length < num3 && tickCount + 500L > (long)Environment.TickCount);
            if (str1.Length != num3)
            {
                MessageBox.Show("Erreur lors de la récupération", "Erreur");
                sender.Visible = false;
                return 0;
            }
            for (int index = 0; index < num1; ++index)
            {
                Application.DoEvents();
                _ZMEMO _zmemo1 = new _ZMEMO();
                // Record layout as decoded here: gamme, reco and calibre, then four 16-bit words
                // for the whole and thousandths parts of Max and Min, then the raw value in bytes
                // 11–12.
                string str3 = str1.Substring(13 * index, 13);
                _zmemo1.gamme = (byte)str3[0];
                _zmemo1.reco = (byte)str3[1];
                _zmemo1.calibre = (byte)str3[2];
                int num4 = (int)(byte)str3[11] + (int)(byte)str3[12] * 256;
                int num5 = (int)(byte)str3[9] + (int)(byte)str3[10] * 256;
                int num6 = (int)(byte)str3[7] + (int)(byte)str3[8] * 256;
                int num7 = (int)(byte)str3[5] + (int)(byte)str3[6] * 256;
                int num8 = (int)(byte)str3[3] + (int)(byte)str3[4] * 256;
                // Words above 32767 are read as negative, so 65535 gives −1. Max is whole +
                // thousandths / 1000, so 2 and 500 give 2.5.
                int num9 = num8 > (int)short.MaxValue ? num8 - 65536 : num8;
                int num10 = num7 > (int)short.MaxValue ? num7 - 65536 : num7;
                int num11 = num6 > (int)short.MaxValue ? num6 - 65536 : num6;
                int num12 = num5 > (int)short.MaxValue ? num5 - 65536 : num5;
                _zmemo1.Max = (1000f * (float)num9 + (float)num10) / 1000f;
                _zmemo1.Min = (1000f * (float)num11 + (float)num12) / 1000f;
                // With Max and Min both 0, the raw word is kept as is. Otherwise its top ten bits
                // are mapped from 0–1023 onto Min–Max, so Min 0, Max 10 and raw 32768 (512 after
                // /64) give about 5.005.
                if (_zmemo1.Max == 0.0f && _zmemo1.Min == 0.0f)
                    _zmemo1.val16bits = (float)num4;
                else
                {
                    num4 /= 64;
                    _zmemo1.val16bits = (_zmemo1.Max - _zmemo1.Min) * (float)num4 / 1023f + _zmemo1.Min;
                }
                lstZMEMO.Add(_zmemo1);
                sender.Value = index * 100 / num1;
            }
            sender.Visible = false;
            return num1;
        }

        /// <summary>
        /// Five-slot rolling buffer of frequency readings. Because it is a struct held in an array,
        /// updates go through strTime[i] so they change the stored copy. iBuffer is null until
        /// Initialize runs.
        /// </summary>
        public struct TIME_MOY
        {
            public byte init;
            public int index;
            public float[] iBuffer;

            public void Initialize()
            {
                this.init = (byte)1;
                this.iBuffer = new float[5];
            }

            /// <summary>
            /// Sums the first valMax entries. valMax must not exceed 5, the buffer's length.
            /// </summary>
            public float Calcul(float valMax)
            {
                float num = 0.0f;
                for (int index = 0; (double)index < (double)valMax; ++index)
                    num += this.iBuffer[index];
                return num;
            }
        }

        /// <summary>
        /// Command family chosen in DetermineCommandeLenteSeule4. Each name is the command word
        /// sent to the box.
        /// </summary>
        private enum eTypeAcqui
        {
            ZAPR1 = 0,
            ZAPR2 = 1,
            ZAPL1 = 2,
            ZAPL2 = 3,
            ZAPLEF = 4,
        }
    }
}
