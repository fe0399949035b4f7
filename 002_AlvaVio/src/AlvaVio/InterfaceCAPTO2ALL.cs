/*
 * Provides a static front end over an array of miniCAPTO interface objects. InitStructures must
 * run first to fill the slots. The connect calls then hand each detected device whose version
 * contains "MULTIME" a COM port, in list order. FuncNbInterfaces recounts the addressed slots into
 * m_NB_INTERFACES, which bounds most per-interface loops. Multimeter reads copy per-slot values
 * into the shared Orphys.OrphyLABDetect tables, which xAcquiSelectionVoie and xAcceuilTP then
 * read. Timed acquisition runs xConfigAcqui, then xLanceAcquiModeTemporel, then xDonwloadDATA_1.
 */
using System;
using Detection;
using System.IO.Ports;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AlvaVio
{
	internal sealed class InterfaceCAPTO2ALL
	{
		const int NB_MAX_DATA = 30000;
        /// <summary>
        /// Number of addressed slots, counted by FuncNbInterfaces; most loops here stop at this
        /// bound, so it is refreshed before each loop that relies on it.
        /// </summary>
        public static byte m_NB_INTERFACES = 0;
        public static byte _SYS_NBVoiesR = 0;
        /// <summary>
        /// Running total of slow channels: reset and summed from every configured interface in
        /// xConfigAcqui, and also incremented once per RemplitTabConfig call.
        /// </summary>
        public static byte _SYS_NBVoiesL = 0;
		public static byte _SYS_NBVoiesF = 0;
        public static int _SYS_NBDATA = 0;
        public static bool GENE_EN_COURS = false;

		/// <summary>
		/// After xConfigAcqui, the smallest LONG_GTI2LENT reported by any configured interface; the
		/// search starts from 1000000000, which stays in place when no interface configures.
		/// </summary>
		public static long LONG_GTI2LENT = 0;
		/// <summary>
		/// Indexed by the Adresse given to RemplitTabConfig, so that address must stay below 20.
		/// </summary>
		static short[] TabAddrF = new short[20];
		
		public const long _FREQ_MAX_GENE = 2000;
		static float [,] tabGTI2Lent =new float[12,2];
        /// <summary>
        /// Vmin, Vmax and Vup return bytes 0, 1 and 2 of an int: for 0x123456 they give 0x56, 0x34
        /// and 0x12.
        /// </summary>
        static byte Vmin(int Value)
        {
            return (byte)(Value & 0x000000FF);
        }

        static byte Vmax(int Value)
        {
            return (byte)((Value >> 8) & 0x000000FF);
        }

        static byte Vup(int Value)
        {
            return (byte)((Value >> 16) & 0x000000FF);
        }

        /// <summary>
        /// Non-blocking read: returns only the characters already buffered at call time, or an
        /// empty string when the port is closed or nothing is pending.
        /// </summary>
        private static string RecoitChaine(System.IO.Ports.SerialPort dest)
        {
            string strRecu = "";
            if (dest.IsOpen)
            {
                if (dest.BytesToRead > 0)
                {
                    char[] tab = new char[dest.BytesToRead];
                    int lus = dest.Read(tab, 0, tab.Length);
                    strRecu = new string(tab, 0, lus);
                }
            }
            return strRecu;
        }
        /// <summary>
        /// Polls the port until the character sortie appears or overflow milliseconds pass with no
        /// new data; the timer restarts on every received chunk, so a steady trickle of characters
        /// keeps the wait going.
        /// </summary>
        private static string RecoitChaine(System.IO.Ports.SerialPort dest, long overflow, char sortie)
        {
            string strRecu = "";
            string strTmp = "";
            if (dest.IsOpen)
            {
                long temp = Environment.TickCount;
                do
                {
                    strTmp = RecoitChaine(dest);
                    if (strTmp.Length > 0)
                    {
                        strRecu += strTmp;
                        temp = Environment.TickCount;
                    }
                }
                while ((strRecu.IndexOf(sortie) < 0) && ((temp + overflow) > Environment.TickCount));
                // This test still passes only when the loop ended on the terminator, not on the
                // timeout; the final character is then dropped, which is the terminator when it
                // arrived last in its chunk.
                if ((temp + overflow) > Environment.TickCount)
                    strRecu = strRecu.Remove(strRecu.Length - 1, 1);
            }
            return strRecu;
        }
        public static miniCAPTO[] Ecaptoo = new miniCAPTO[12];
        /// <summary>
        /// Builds the detection tables through Initialize2 only when RECO is still null, then
        /// replaces all twelve slots with fresh miniCAPTO objects, wiping any previous port or
        /// address.
        /// </summary>
        public static void InitStructures()
        {
            if (Orphys.OrphyLABDetect.RECO == null)
                Orphys.OrphyLABDetect.Initialize2();
            for (int i = 0; i < 12; i++)
            {
                Ecaptoo[i] = new miniCAPTO();
            }
        }
        /// <summary>
        /// Checks slots 0 and 1 only, so the count and every loop bounded by it are capped at two
        /// interfaces; a null slot or an m_Adresse of 0 is not counted.
        /// </summary>
        public static int FuncNbInterfaces()
        {
            byte compte = 0;

            if (Ecaptoo[0] != null)
                if (Ecaptoo[0].m_Adresse > 0)
                    compte++;

            if (Ecaptoo[1] != null)
                if (Ecaptoo[1].m_Adresse > 0)
                    compte++;

            m_NB_INTERFACES = compte;

            return compte;
        }
		/// <summary>
		/// Stores the new point count globally and in each addressed slot below m_NB_INTERFACES, so
		/// the count must be current before this call.
		/// </summary>
		public static void Change_SYS_NBDATA(int Val)
		{
			_SYS_NBDATA = Val;
			for(byte i=0; i<m_NB_INTERFACES; i++)
			{
				if(Ecaptoo[i].m_Adresse>0)
				Ecaptoo[i]._SYS_NBDATA = Val;
				
			}
		}
        /// <summary>
        /// These x-prefixed wrappers talk to slot 0 alone; the overloads without Overflow pass a
        /// 500 timeout to the miniCAPTO read.
        /// </summary>
        public static bool xFuncEnvoiCommande(string Commande)
        {
            return Ecaptoo[0].FuncEnvoiCommande(Commande);

        }
        static string _FuncRecoitdonnee(int nbDonnee)
        {
            return Ecaptoo[0].FuncRecoitdonnee(nbDonnee);


        }
        static string _FuncRecoitdonnee(int nbDonnee, ref int debug)
        {
            return Ecaptoo[0].FuncRecoitdonnee(nbDonnee, ref debug);

        }
        public static int xFuncRecoiVal8bits(ref int ValRecue)
        {
            return Ecaptoo[0].FuncRecoiVal8bits(ref ValRecue, 500);


        }
        public static int xFuncRecoiVal16bits(ref int ValRecue)
        {
            return Ecaptoo[0].FuncRecoiVal16bits(ref ValRecue, 500);


        }
        public static int xFuncRecoiVal32bits(ref long ValRecue)
        {
            return Ecaptoo[0].FuncRecoiVal32bits(ref ValRecue, 500);


        }
        public static int xFuncRecoiVal8bits(ref int ValRecue, int Overflow)
        {
            return Ecaptoo[0].FuncRecoiVal8bits(ref ValRecue, Overflow);


        }
        public static int xFuncRecoiVal16bits(ref int ValRecue, int Overflow)
        {
            return Ecaptoo[0].FuncRecoiVal16bits(ref ValRecue, Overflow);


        }
        public static int xFuncRecoiVal32bits(ref long ValRecue, int Overflow)
        {
            return Ecaptoo[0].FuncRecoiVal32bits(ref ValRecue, Overflow);


        }
        /// <summary>
        /// Flushes each counted interface and returns true whatever happens in the flushes.
        /// </summary>
        public static bool xFuncVideBuffer()
        {
            for (byte i = 0; i < m_NB_INTERFACES; i++)
            {
                Ecaptoo[i].FuncVideBuffer();
            }
			return true;            
        }
		public static bool xIsConnected(ref string strVersion, bool Reconnect)
		{
			int j;
			byte mi=0;
			bool global = false; 
			bool locale = false;
			
			strVersion = "";
			
			// An empty detection list triggers a fresh detection form started with "MULTIME"
			// before filtering.
			if(ClsVariables.m_Detection.m_Liste.Count==0)
			{
				ClsVariables.m_Detection = new RunDetectForm();
                ClsVariables.m_Detection.Start("MULTIME");
			}
			List<rBase.sInterface> liste = new List<rBase.sInterface>();
			for(j = 0; j < ClsVariables.m_Detection.m_Liste.Count;j++)
			{
                if (ClsVariables.m_Detection.m_Liste[j].strVersion.Contains("MULTIME"))
					liste.Add(ClsVariables.m_Detection.m_Liste[j]);
			}
			// Detected devices fill slots 0, 1, 2… in list order; each IsConnected writes into the
			// same strVersion, so the caller sees what the last interface left there. The result
			// is true when any interface answered.
			for(j = 0; j < liste.Count;j++)
			{
				Ecaptoo[mi].ComSerie = liste[mi].strCOM;
                locale = Ecaptoo[mi].IsConnected(ref strVersion);
				mi++;
				global |= locale;
			}
			
            // Recounted after the COM ports are assigned so later loops see the interfaces just
            // connected.
            FuncNbInterfaces();
           
			return global;
		}

		
		/// <summary>
		/// Same detection and slot assignment as xIsConnected, but returns the sum of every
		/// Connexion result rather than a flag.
		/// </summary>
		public static long xConnexion()
		{
			
			int j;
			byte mi=0;
			long total =0;
			if(ClsVariables.m_Detection.m_Liste.Count==0)
			{
				ClsVariables.m_Detection = new RunDetectForm();
                ClsVariables.m_Detection.Start("MULTIME");
			}
			List<rBase.sInterface> liste = new List<rBase.sInterface>();
			for(j = 0; j < ClsVariables.m_Detection.m_Liste.Count;j++)
			{
                if (ClsVariables.m_Detection.m_Liste[j].strVersion.Contains("MULTIME"))
					liste.Add(ClsVariables.m_Detection.m_Liste[j]);
			}
			for(j = 0; j < liste.Count;j++)
			{
				Ecaptoo[mi].ComSerie = liste[mi].strCOM;
				long ret = Ecaptoo[mi].Connexion();
				mi++;
				total +=ret;
			}
            FuncNbInterfaces();
           
			return total;

		}

		/// <summary>
		/// Recounts first so the loop covers the interfaces currently addressed.
		/// </summary>
		public static void xdeconnexion()
		{
            FuncNbInterfaces();
			for (byte i = 0; i < m_NB_INTERFACES; i++)
			{
				Ecaptoo[i].Deconnexion();
			}
		}
        /// <summary>
        /// Same walk as xdeconnexion but through Disconnect, with any exception swallowed so a
        /// failing port cannot stop the call.
        /// </summary>
        public static void Disconnect()
        {
            try
            {
                FuncNbInterfaces();
                for (byte i = 0; i < m_NB_INTERFACES; i++)
                {
                    Ecaptoo[i].Disconnect();
                }
            }
            catch { }
        }
        /// <summary>
        /// Both version calls return slot 0's GetVersion; no other slot is queried.
        /// </summary>
        public static string xBOOTVersions()
        {
            return Ecaptoo[0].GetVersion();


        }
        public static string xVersions()
        {
            return Ecaptoo[0].GetVersion();


        }
        /// <summary>
        /// Stops every counted interface and always returns 0.
        /// </summary>
        public static int xStopAcqui()
        {
            FuncNbInterfaces();
            for (byte i = 0; i < m_NB_INTERFACES; i++)
            {
                Ecaptoo[i].FuncStopAcqui();
            }
            return 0;

        }
		/// <summary>
		/// Walks all twelve table rows so rows past the counted interfaces are zeroed rather than
		/// keeping stale readings. Slot i's channel 0 goes to ADC[i] and its channel 4 to
		/// ADC[i+12], which needs ADC to hold at least 24 entries.
		/// </summary>
		public static bool xModeMultiMetre()
		{
			bool erreur=false;
			FuncNbInterfaces();
			for (byte i = 0; i < 12; i++)
            {
                if (i < m_NB_INTERFACES)
                {
                    // FuncMultiMetre returns true on error; the results are OR-ed, so one failing
                    // interface marks the whole read as failed.
                    erreur |= Ecaptoo[i].FuncMultiMetre();

                    Orphys.OrphyLABDetect.ADC[i] = Ecaptoo[i].ModeMultiMetre.ADC[0];
                    Orphys.OrphyLABDetect.ADC[i+12] = Ecaptoo[i].ModeMultiMetre.ADC[4];
                    Orphys.OrphyLABDetect.GAMME[i] = Ecaptoo[i].ModeMultiMetre.GAMME[0];
					Orphys.OrphyLABDetect.RECO[i] = Ecaptoo[i].ModeMultiMetre.RECO[0];
					Orphys.OrphyLABDetect.FRONT[i] = Ecaptoo[i].ModeMultiMetre.FRONT[0];
                }
				else
				{
				Orphys.OrphyLABDetect.ADC[i] = 0;
                    Orphys.OrphyLABDetect.ADC[i+12] = 0;
                    Orphys.OrphyLABDetect.GAMME[i] = 0;
					Orphys.OrphyLABDetect.RECO[i] = 0;
					Orphys.OrphyLABDetect.FRONT[i] = 0;
				}
            }
            string str1 = "";
            string str2 = "";
            string str3 = "";
            // On error, DEBUG_STR is built from every interface's buffer, EA4 and GAMME. With two
            // interfaces it reads "b0 b1 { e0 e1 } // g0 g1 //" followed by the current second in
            // brackets.
            if (erreur)
            {
                for (byte i = 0; i < m_NB_INTERFACES; i++)
                {
                    str1 += Ecaptoo[i].ModeDebug.strbuffer1.ToString() + " ";
                }
                for (byte i = 0; i < m_NB_INTERFACES; i++)
                {
                    str2 += "" + Ecaptoo[i].ModeDebug.EA4.ToString() + " ";
                }
                for (byte i = 0; i < m_NB_INTERFACES; i++)
                {
                    str3 += "" + Ecaptoo[i].ModeDebug.GAMME.ToString() + " ";
                }
                Orphys.DEBUG_STR = str1 + "{ " + str2 + "} // " + str3 + "//";

                Orphys.DEBUG_STR += " [" + System.DateTime.Now.Second.ToString() + "] ";
                
            }
            else
                erreur = false;
			return erreur;
		}

		public static bool xModeMultiMetreDB15()
		{
			return xModeMultiMetre();
		}
		/// <summary>
		/// Same per-slot copy as xModeMultiMetre but refreshes only ADC and FRONT, leaving GAMME
		/// and RECO as last read, and builds no debug text on error.
		/// </summary>
		public static bool xModeMultiMetreRapide()
		{
			byte i;

			bool erreur=false;
			FuncNbInterfaces();

			for ( i = 0; i < 12; i++)
			{
                if (i < m_NB_INTERFACES)                
                {
                    erreur |= Ecaptoo[i].FuncMultiMetre();

                    Orphys.OrphyLABDetect.ADC[i] = Ecaptoo[i].ModeMultiMetre.ADC[0];
                    Orphys.OrphyLABDetect.ADC[i+12] = Ecaptoo[i].ModeMultiMetre.ADC[4];
                    Orphys.OrphyLABDetect.FRONT[i] = Ecaptoo[i].ModeMultiMetre.FRONT[0];
                }
                else                
                {
                    Orphys.OrphyLABDetect.ADC[i] = 0;
                    Orphys.OrphyLABDetect.ADC[i + 12] = 0;
                    Orphys.OrphyLABDetect.FRONT[i] = 0;
                }

			}

			return erreur;
		}

        /// <summary>
        /// Chooses 10000 points when temps/1000 exceeds 3.36, else 1000: 5000 gives 5 and so 10000,
        /// 3000 gives 3 and so 1000.
        /// </summary>
        public static short xCalculNbPtsAcqui(float temps)
		{
            if (temps / 1000 > 3.36)
            {
                return 10000;                
            }
            else
                return 1000;
        }
        /// <summary>
        /// For channels C1 to C4, adds the "Branché sur Cn" entry once when that channel's RECO and
        /// GAMME match the arguments. It removes the entry only when RECO equals 1000; any other
        /// mismatch leaves an existing entry in place.
        /// </summary>
        public static void xAcceuilTP(ref ComboBox Xcombo, int RECO, byte GAMME)
        {
            if ((Orphys.OrphyLABDetect.RECO[0] == RECO) && (Orphys.OrphyLABDetect.GAMME[0] == GAMME) && (!Xcombo.Items.Contains( "Branché sur C1")))
            {
                Xcombo.Items.Add("Branché sur C1");
            }
            else if (Orphys.OrphyLABDetect.RECO[0] == 1000 && Xcombo.Items.Contains("Branché sur C1"))
            {
                Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Branché sur C1"));
            }
            if ( (Orphys.OrphyLABDetect.RECO[1] == RECO) && (Orphys.OrphyLABDetect.GAMME[1] == GAMME) && (!Xcombo.Items.Contains( "Branché sur C2")))
            {
                Xcombo.Items.Add("Branché sur C2");
            }
            else if (Orphys.OrphyLABDetect.RECO[1] == 1000 && Xcombo.Items.Contains("Branché sur C2"))
            {
                Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Branché sur C2"));
            }            
            if ((Orphys.OrphyLABDetect.RECO[2] == RECO) && (Orphys.OrphyLABDetect.GAMME[2] == GAMME) && (!Xcombo.Items.Contains( "Branché sur C3")))
            {
                Xcombo.Items.Add("Branché sur C3");
            }
            else if (Orphys.OrphyLABDetect.RECO[2] == 1000 && Xcombo.Items.Contains("Branché sur C3"))
            {
                Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Branché sur C3"));
            }

            if ((Orphys.OrphyLABDetect.RECO[3] == RECO) && (Orphys.OrphyLABDetect.GAMME[3] == GAMME) && (!Xcombo.Items.Contains( "Branché sur C4")))
            {
                Xcombo.Items.Add("Branché sur C4");

            }
            else if (Orphys.OrphyLABDetect.RECO[3] == 1000 && Xcombo.Items.Contains("Branché sur C4"))
            {
                Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Branché sur C4"));
            }
        }

        public static float xAcquiSelectionVoie(ClBD._AFFICHE_SIGNAL_N source, bool Reel)
        {
 
            int idxTest = 0;
            float VoieVal = 0;
   
            
            // Numserie 210 to 233 selects ADC[Numserie − 210], covering all 24 table entries; any
            // other number returns 0 at once.
            switch (source.Numserie)
            {

                default:
                    return 0;

                case 210:

                    idxTest = Orphys.OrphyLABDetect.ADC[0];
                    break;
                case 211:

                    idxTest = Orphys.OrphyLABDetect.ADC[1];
                    break;
                case 212:

                  idxTest = Orphys.OrphyLABDetect.ADC[2];
                    break;
                case 213:

                    idxTest = Orphys.OrphyLABDetect.ADC[3];
                    break;
                 case 214:

                    idxTest = Orphys.OrphyLABDetect.ADC[4];
                    break;
                case 215:

                    idxTest = Orphys.OrphyLABDetect.ADC[5];
                    break;
                 case 216:

                    idxTest = Orphys.OrphyLABDetect.ADC[6];
                    break;
                case 217:

                   idxTest = Orphys.OrphyLABDetect.ADC[7];
                    break;
                case 218:

                  idxTest = Orphys.OrphyLABDetect.ADC[8];
                    break;
                 case 219:

                    idxTest = Orphys.OrphyLABDetect.ADC[9];
                    break;
                case 220:

                    idxTest = Orphys.OrphyLABDetect.ADC[10];
                    break;
                case 221:

                   idxTest = Orphys.OrphyLABDetect.ADC[11];
                    break;
                 case 222:

                   idxTest = Orphys.OrphyLABDetect.ADC[12];
                    break;
                case 223:

                    idxTest = Orphys.OrphyLABDetect.ADC[13];
                    break;
                 case 224:

                    idxTest = Orphys.OrphyLABDetect.ADC[14];
                    break;
                case 225:

                   idxTest = Orphys.OrphyLABDetect.ADC[15];
                    break;
                case 226:

                   idxTest = Orphys.OrphyLABDetect.ADC[16];
                    break;
                 case 227:

                    idxTest = Orphys.OrphyLABDetect.ADC[17];
                    break;
                case 228:

                   idxTest = Orphys.OrphyLABDetect.ADC[18];
                    break;
                 case 229:

                    idxTest = Orphys.OrphyLABDetect.ADC[19];
                    break;
                case 230:

                    idxTest = Orphys.OrphyLABDetect.ADC[20];
                    break;
                case 231:

                    idxTest = Orphys.OrphyLABDetect.ADC[21];
                    break;
                 case 232:

                   idxTest = Orphys.OrphyLABDetect.ADC[22];
                    break;
                case 233:

                    idxTest = Orphys.OrphyLABDetect.ADC[23];
                    break;

            }
            // With RADAR set, the raw count becomes (adc·25 + 320) / 1E6 · 340.29 / 2: an ADC of
            // 100 gives 2820 / 1E6 · 340.29 / 2 ≈ 0.4798. Otherwise the conversion is left to
            // gData.TensionCalcul2.
            if (source.Info.RADAR > 0)
            {

                VoieVal = (idxTest * 25f) + 320f;
                VoieVal /= 1E6f;
                VoieVal *= 340.29f;
                VoieVal /= 2;
                
            }
            else
                VoieVal = gData.TensionCalcul2(idxTest, source, Reel, true);


            return VoieVal;
            
        }

        /// <summary>
        /// Sends nothing unless xConfigAcqui found at least one slow channel.
        /// </summary>
        public static void xLanceAcquiModeTemporel()
		{
			if(_SYS_NBVoiesL>0)
			{
				LanceAcquiH8Debug();
				LanceAcquiH8();
			}

		}
		/// <summary>
		/// Routes the setting to slot 0 when the signal's EcaptooCOM equals slot 0's address,
		/// otherwise to slot 1, bumping that slot's channel count. The shared table entry is zeroed
		/// and the shared count grows on every call.
		/// </summary>
		public static void RemplitTabConfig(short Adresse, byte mVal)
		{
			
			if(ClsVariables.Courbes.Signal[Adresse].EcaptooCOM == Ecaptoo[0].m_Adresse)
			{
                Ecaptoo[0].TabAddrF[Adresse] = mVal;
				Ecaptoo[0]._SYS_NBVoiesL++;
			}
			else
			{
                Ecaptoo[1].TabAddrF[Adresse] = mVal;
				Ecaptoo[1]._SYS_NBVoiesL++;
			}
			TabAddrF[Adresse] = 0;
			_SYS_NBVoiesL++;
		}
        /// <summary>
        /// Returns false without touching any state when no signal exists. Otherwise it resets the
        /// channel totals, clears every normal and virtual signal's tables, and configures each
        /// addressed interface in turn.
        /// </summary>
        public static bool xConfigAcqui()
        {
            bool retval = true;
		
			string strGENE = MDIGTI2.Default.ConfigUnitCmb.Text;
            if (ClsVariables.Courbes.Signal.Count == 0)
                return false;
            _SYS_NBVoiesR = 0;
            _SYS_NBVoiesL = 0;
            _SYS_NBVoiesF = 0;

            // One more than the typed value, so "1000" gives 1001; int.Parse throws when the box
            // holds no integer.
            _SYS_NBDATA = int.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) + 1;

            Orphys.GTIConfig.Calibrage = 0;
            strGENE = "";

            short e;
            for (e=0; e < ClsVariables.Courbes.LenNormal+ClsVariables.Courbes.LenVirtuel; e++)
            {
                ClsVariables.Courbes.Signal[e].m_InitTab.Clear();
                ClsVariables.Courbes.Signal[e].m_ActuTab.Clear();
                ClsVariables.Courbes.Signal[e].m_TmpTab.Clear();
            }
            
			bool interfaceConfiguree = false;
                        
            LONG_GTI2LENT = 1000000000;
            
			FuncNbInterfaces();
            for (e = 0; e < m_NB_INTERFACES; e++)
            {
                Ecaptoo[e].Clear();
                if (Ecaptoo[e].m_Adresse > 0)
                    if (Ecaptoo[e].FuncConfigAcqui())
                    {
                        _SYS_NBVoiesL += Ecaptoo[e]._SYS_NBVoiesL;
                        _SYS_NBVoiesF += Ecaptoo[e]._SYS_NBVoiesF;
                        if (LONG_GTI2LENT > Ecaptoo[e].LONG_GTI2LENT)
                        {
                            LONG_GTI2LENT = Ecaptoo[e].LONG_GTI2LENT;
                        }
                        // retval is never set false here, so this is true once any interface's
                        // FuncConfigAcqui succeeded.
                        interfaceConfiguree |= retval;
                    }
            }

            #region recalcul de freq d'ech & nombre de points
            // The sample rate comes from the first signal's TimeStep. A TimeStep of 0.001 with
            // 1001 points reports a period of 0.001 and a duration of (1001 − 1) / 1000 = 1.
            float fechanti = (float)(1 / ClsVariables.Courbes.Signal[0].TimeStep);
            MDIGTI2.Default.toolErreurBarre.Text = "Tech ramené à : " + gData.MiseEnFormeTemps(1/fechanti, false) + " -- Durée ramenée à : " + gData.MiseEnFormeTemps((_SYS_NBDATA - 1) / fechanti, false);
            
            #endregion
            return interfaceConfiguree;
        }
        static void LanceAcquiH8Debug()
        {
        }
        /// <summary>
        /// Three separate passes: every interface receives its non-empty slow commands before any
        /// launch command goes out, and all launches precede the retrieve commands.
        /// </summary>
        static void LanceAcquiH8()
        {
			int i=0;

			while(i<m_NB_INTERFACES)
			{
				if(Ecaptoo[i].m_CmdLente0.Length!=0)
					Ecaptoo[i].FuncEnvoiCommande(Ecaptoo[i].m_CmdLente0);
				if(Ecaptoo[i].m_CmdLente1.Length!=0)
					Ecaptoo[i].FuncEnvoiCommande(Ecaptoo[i].m_CmdLente1);
				if(Ecaptoo[i].m_CmdLente2.Length!=0)
					Ecaptoo[i].FuncEnvoiCommande(Ecaptoo[i].m_CmdLente2);

				i++;
			}
            i = 0;
            while (i < m_NB_INTERFACES)
            {
                if (Ecaptoo[i].m_strCmdLance.Length != 0)
                {
                    // With stimulation enabled, the stimulation command replaces the launch
                    // command; the test is made per interface, but only for those with a launch
                    // command set.
                    if (!Orphys.m_Stimulation.enable)
                        Ecaptoo[i].FuncEnvoiCommande(Ecaptoo[i].m_strCmdLance);
                    else
                        Ecaptoo[i].FuncEnvoiCommande(Ecaptoo[i].m_strCmdStimulation);
                }

                i++;
            }
            i = 0;
            while (i < m_NB_INTERFACES)
            {
                if (Ecaptoo[i].m_strCmdRecupere.Length != 0)
				Ecaptoo[i].FuncEnvoiCommande(Ecaptoo[i].m_strCmdRecupere);

				i++;
			}

        }

		/// <summary>
		/// Adds up what each counted interface reports from DownloadDATA_1, and returns 0 when no
		/// slow channel was configured.
		/// </summary>
		public static int xDonwloadDATA_1()
		{
			byte i=0;
            int Received = 0;
			if(_SYS_NBVoiesL>0)
			{
				i=0;
				while(i<m_NB_INTERFACES)
				{
                    Received += Ecaptoo[i].DownloadDATA_1();
					i++;
				}
			}
            return Received;
		}

        public static int xDonwloadDATA_2()
        {
            
            return 0;
		}
        /// <summary>
        /// The spectrum always comes from slot 0; the one-element array is overwritten by that
        /// call's out argument.
        /// </summary>
        public static void GetSpectro(int TempPose, int NbPoses, out float[] Spectre, bool VersionNoire)
        {
            Spectre = new float[1];
            Ecaptoo[0].GetSpectro(TempPose, NbPoses, out Spectre, VersionNoire);
        }


        /// <summary>
        /// Adresse is used directly as the slot index, not compared with m_Adresse; the page data
        /// goes into lstZMEMO, and the return value is always 0.
        /// </summary>
        public static int xDownloadPage(System.Windows.Forms.ProgressBar sender, ref List<_ZMEMO> lstZMEMO, int Adresse)
        {
            Ecaptoo[Adresse].FuncDownloadPage(sender, ref lstZMEMO);
            return 0;
        }
        
    } //fin de classe.
}
