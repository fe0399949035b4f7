/*
 * Runs a measurement interface over one serial port, the shared SSCom object, and keeps all of its
 * state in static fields, so the class acts as a single session. Commands are text ending in a
 * carriage return. Replies are read as raw strings or as 8, 16 or 32-bit values, each read bounded
 * by a timeout measured with Environment.TickCount. xConfigAcqui reads the channel list and the
 * form settings, counts EA channels in _SYS_NBVoiesL and EF channels in _SYS_NBVoiesF, and builds
 * the command strings. LanceAcquiH8 sends those strings, and polling xDonwloadDATA_1 turns the
 * bytes collected in BUFFER_H8 into curve points. Multimeter mode instead writes sensor codes,
 * ranges, ADC values and edge rates into Orphys.OrphyLABDetect.
 */
using System;
using static AlvaVio.ClBD;
using FuncMaths;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Data.Common;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;

namespace AlvaVio
{
	internal sealed class InterfaceMOrphy
	{
		public static bool GENE_EN_COURS = false;
		public static string m_NumSerie;
		public static string ComSerie = "";
		public static bool m_bluetooth = false;
		/// <summary>
		/// xConfigAcqui rebuilds this string and the other command strings down to m_CmdLente3.
		/// LanceAcquiH8 sends them in the order m_CmdLente0 to m_CmdLente3, then the launch or
		/// stimulation command, then m_strCmdRecupere, and it skips any that are empty.
		/// </summary>
		public static string m_strCmdLance = "";
		public static string m_strCmdRecupere = "";
		public static string m_strCmdStimulation = "";
		public static string m_CmdLente0 = "";
		public static string m_CmdLente1 = "";
		public static string m_CmdLente2 = "";
		public static string m_CmdLente3 = "";
		/// <summary>
		/// Holds, for each configured EA or EF signal, its index in ClsVariables.Courbes.Signal.
		/// When EF channels exist it is reordered so that entry k matches the k-th hardware address
		/// in ascending order.
		/// </summary>
		private static short[] TabAddr = new short[20];
		/// <summary>
		/// Holds the hardware address of each configured signal: 0 to 7 for EA0 to EA7 and 20 to 23
		/// for EF0 to EF3. The ordering pass in xConfigAcqui overwrites every entry it has already
		/// picked with 255.
		/// </summary>
		private static short[] TabAddrF = new short[20];
		/// <summary>
		/// Only element 0 of these buffers is written or read, because xModeMultiMetre sets idBuff
		/// to 0 just before filling them.
		/// </summary>
		private static float[] BuffMulti1 = new float[5];
		private static float[] BuffMulti2 = new float[5];
		private static float[] BuffMulti3 = new float[5];
		private static float[] BuffMulti4 = new float[5];

		/// <summary>
		/// Filled from the first eight bytes of the ZRECO reply, read as four 16-bit values with
		/// the low byte first.
		/// </summary>
		private static int[] BuffFronts = new int[4];
		private static float[] BuffGam1 = new float[5];
		private static float[] BuffGam2 = new float[5];
		private static float[] BuffGam3 = new float[5];
		private static float[] BuffGam4 = new float[5];
		/// <summary>
		/// Channel counts set by xConfigAcqui. At the end of that method _SYS_NBVoiesF is added
		/// into _SYS_NBVoiesL, so from then on _SYS_NBVoiesL counts EA and EF channels together.
		/// </summary>
		public static byte _SYS_NBVoiesR;
		public static byte _SYS_NBVoiesL;
		public static byte _SYS_NBVoiesF;
		/// <summary>
		/// Number of points requested on the form plus one. The RADAR_2 branch of xConfigAcqui
		/// forces it to 720.
		/// </summary>
		public static int _SYS_NBDATA;
		private static float UN_SUR_N_LOGICIEL = 1;



		private static float FREQUENCE_ECH = 0f;
		/// <summary>
		/// Rebuilt on every GetDataH8Rapide call with one row per channel. Rows are filled in the
		/// same order in which xDonwloadDATA_1 consumes them.
		/// </summary>
		private static float[,] tabGTI2Lent = new float[12, 2];
		/// <summary>
		/// Values per channel that the device is asked to return. Clamped to between 1 and 8000 for
		/// ZPEF and between 1 and 60000 for the ZAP commands.
		/// </summary>
		public static long LONG_GTI2LENT;
		public static bool m_Secteur = false;
		/// <summary>
		/// Serves as the per-minute factor for FLEXIFORCE and PP channels in GetFrontMulti, and as
		/// the value count in the RADAR retrieval command.
		/// </summary>
		private const int NB_MAX_DATA = 60000;
		/// <summary>
		/// These three flags choose both the command set built by xConfigAcqui and the byte
		/// decoding used in xDonwloadDATA_1.
		/// </summary>
		private static bool CODEUR_INCREMENTAL;
		private static bool CODEUR_RADAR;
		private static bool CODEUR_RADAR_2;
		/// <summary>
		/// Four five-slot buffers, one per connector, holding the last edge rates. Their default
		/// init of 0 marks them as not yet allocated.
		/// </summary>
		private static TIME_MOY[] strTime = new TIME_MOY[4];
		private static Stopwatch g_Time = new Stopwatch();
		/// <summary>
		/// Slot index into the BuffGam and BuffMulti arrays.
		/// </summary>
		private static byte idBuff = 0;
		/// <summary>
		/// Running count of values or points received in the current acquisition, used as the
		/// return value of xDonwloadDATA_1.
		/// </summary>
		private static int SYS_ACTU_L = 0;
		/// <summary>
		/// Number of columns each received sample fills in tabGTI2Lent. It is 1 unless
		/// DetermineCommandeFront sets a QuantumTemp.
		/// </summary>
		private static short SYS_QuantumTempLENT;
		/// <summary>
		/// Sensor codes and ranges from the previous multimeter poll. A difference from the new
		/// values raises NEW_CONNECT for that connector.
		/// </summary>
		private static short[] OldCAPTEUR = new short[4];
		private static short[] OldGAMME = new short[4];
		/// <summary>
		/// Collects the received bytes as characters, one character per byte value. Each parser
		/// removes only the whole records it has decoded, so partial data carries over to the next
		/// call.
		/// </summary>
		private static string BUFFER_H8;
		private static int ADRESSE_H8;
		/// <summary>
		/// Point count reached on the codeur and radar paths, clamped to _SYS_NBDATA. Reset to 0 by
		/// xConfigAcqui.
		/// </summary>
		private static float OLD_TIME_H8;
		/// <summary>
		/// Time of the first incremental codeur record, subtracted from later records so that the
		/// curve starts at zero.
		/// </summary>
		private static float FIRST_TIME_H8;

		public struct TIME_MOY
		{
			public byte init;
			public int index;
			public float[] iBuffer;

			public void Initialize()
			{
				init = 1;
				iBuffer = new float[5];
			}

			/// <summary>
			/// Sums the first valMax entries of iBuffer. Because iBuffer has five entries, a valMax
			/// above 5 throws IndexOutOfRangeException, and a valMax of 0 or less returns 0.
			/// </summary>
			public float Calcul(float valMax)
			{
				float result = 0f;
				for (int ibcl = 0; ibcl < valMax; ibcl++) result += iBuffer[ibcl];
				return result;
			}
		}

		public static SerialCOMM SSCom = new SerialCOMM();
		#region "Structures"
		/// <summary>
		/// These three helpers extract bytes 0, 1 and 2 of an int. For example, 0x123456 gives
		/// 0x56, 0x34 and 0x12.
		/// </summary>
		private static byte Vmin(int Value)
		{
			return (byte)(Value & 0xFF);
		}
		private static byte Vmax(int Value)
		{
			return (byte)((Value >> 8) & 0xFF);
		}
		private static byte Vup(int Value)
		{
			return (byte)((Value >> 16) & 0xFF);
		}
		#endregion

		#region "Recoi chaine"
		//Effectue la lecture sur le port com
		private static string RecoitChaine(SerialPort dest)
		{
			string retour = "";

			// Reads only what is already waiting on the port. Read may return fewer characters
			// than requested, so the string is built from the count it returns. A closed port or
			// an empty input gives "".
			if (dest.IsOpen && (dest.BytesToRead > 0))
			{
				char[] buffConvert = new char[dest.BytesToRead];
				int lus = dest.Read(buffConvert, 0, buffConvert.Length);
				retour = new string(buffConvert, 0, lus);
			}
			return retour;
		}

		// surchage sur la fonction précédente en esperant la present d'un caractere spécifique
		private static string RecoitChaine(SerialPort dest, long overflow, char sortie)
		{
			string retour = "";
			string strTempo;

			if (dest.IsOpen)
			{
				// The timeout restarts whenever a chunk arrives, so the loop ends only after
				// overflow ms with no new data, or once sortie has appeared.
				long temps = Environment.TickCount;
				do
				{
					strTempo = RecoitChaine(dest);
					if (strTempo.Length > 0)
					{
						retour += strTempo;
						temps = Environment.TickCount;
					}
				} while ((retour.IndexOf(sortie) < 0) && ((temps + overflow) > Environment.TickCount));
				// This branch runs when the loop stopped before the timeout, that is, once sortie
				// was seen. It then drops the last character of retour.
				if (((temps + overflow) > Environment.TickCount))
				{
					retour = retour.Remove(retour.Length - 1, 1);
				}
			}
			return retour;
		}
		#endregion

		#region "Primitives de lecture et ecriture"
		// ORPHYLAB_DETECT (capteurs, ADC, fronts des prises) est partagé avec l'ORPHY LAB et le Multimex : taille large
		public static void InitStructures()
		{
			// Allocates the shared detection structure only when RECO is still null, so repeated
			// connections keep the detected values.
			if (Orphys.OrphyLABDetect.RECO == null)
				Orphys.OrphyLABDetect.Initialize2();
		}

		public static bool xIsConnected(ref string strVersion, bool Reconnect)
		{
			// Closes the port through xdeconnexion, which obeys SeriePermanent, then reopens it.
			// strVersion is cleared and nothing here fills it again.
			bool result = false;
			strVersion = "";

		    xdeconnexion();
		    if ((xConnexion(Reconnect) > 0))
		    {
		        result = true;
		    }
		    return result;
		}

		public static long xConnexion(bool Reconnect = true)
		{
			int result = 0;
			InitStructures();

            // An open port is closed first so that ComOpen always starts from a closed port.
            if (SSCom.IsOpen())
            {
                SSCom.ComClose();
            }
			if (ComSerie.Length > 0)
            {
                #region "Connexion speciale GTI2"
                //ouvre le port en 9600
                try
				{
				    // Opens at 9600 baud. An exception leaves result at 0, so callers see the same
				    // result as for an empty ComSerie.
				    result = SSCom.ComOpen(ComSerie, 9600, true);
				}
				catch
				{
				}
			    #endregion
			}
			else
			{
				SSCom.ComClose();
			}

            return result;
		}

		public static void xdeconnexion()
		{
			// test spécifique !!!
			if (gData._Config_Logiciel.SeriePermanent == 0)
			{
				// When SeriePermanent is nonzero the port stays open, and xIsConnected then closes
				// it only through xConnexion.
				SSCom.ComClose();
			}
		}

		public static void Disconnect()
		{
			// Closes the port unconditionally and swallows any exception.
			try
			{
				if (SSCom.IsOpen())
				{
					SSCom.ComClose();
				}
			}
			catch
			{
			}
		}

		public static void xLanceAcquisition()
		{
		}

		public static bool xFuncEnvoiCommande(string Commande)
		{
			int test = 1; //retour le nombre de caracteres envoyes
			try
			{
                if (SSCom.IsOpen())
                {
                    #region "Port Serie CLASSIQUE"

                    if (test > 0)
					{
						// Each command is followed by a fixed 50 ms wait. The method returns true
						// whenever the port is open and Write did not throw; no acknowledgement is
						// read.
						SSCom.Write(Commande);
						gData.WaitTime(50);
					}

                    return true;
                }



                return false;
			    #endregion
			}
            //les GTI2 on ne renvoie aucune ACQUITTEMENT
			catch
			{
				return false;
			}
		}

		private static string _FuncRecoitdonnee(int nbDonnee)
		{
			string DataRecu = "";
			try
			{
				if ((SSCom.IsOpen()))
				{
					// Keeps reading until at least nbDonnee characters have arrived or 800 ms pass
					// without new data. Read can return more than was asked for, so the result may
					// be longer or shorter than nbDonnee.
					long temps = Environment.TickCount;
					do
					{
						Application.DoEvents();
						if (SSCom.InputLen() > 0)
						{
							DataRecu += SSCom.Read();
							temps = Environment.TickCount;
						}

					} while ((DataRecu.Length < nbDonnee) && ((temps + 800) > Environment.TickCount));
				}
			}
			catch
			{
			}
			return DataRecu;
		}

		private static string _FuncRecoitdonnee(char CharFin)
		{
			string DataRecu = "";
			try
			{
				if (SSCom.IsOpen())
				{
					// Same loop as the count-based overload, but it stops once CharFin appears
					// anywhere in the received text. CharFin stays in the returned string.
					long temps = Environment.TickCount;
					do
					{
						Application.DoEvents();
						if (SSCom.InputLen() > 0)
						{
							DataRecu += SSCom.Read();
							temps = Environment.TickCount;
						}
					} while (!DataRecu.Contains($"{CharFin}") && ((temps + 800) > Environment.TickCount));
				}
			}
			catch
			{
			}
			return DataRecu;
		}

		private static string _FuncRecoitdonnee(int nbDonnee, ref int debug)
		{
			string DataRecu = "";

			try
			{
				if ((SSCom.IsOpen()))
				{
					long temps = Environment.TickCount;
					do
					{
						Application.DoEvents();
						if (SSCom.InputLen() > 0)
						{
							debug = SSCom.InputLen();
							DataRecu += SSCom.Read();
							temps = Environment.TickCount;
						}

					} while ((DataRecu.Length < nbDonnee) && ((temps + 800) > Environment.TickCount));
				}
			}
			catch
			{
			}
			// At the end, debug holds the total number of characters received rather than the last
			// InputLen seen.
			debug = DataRecu.Length;
			return DataRecu;
		}

		public static System.Int32 xFuncRecoiVal16bits()
		{
			int retVal = 0;
			// Uses the 500 ms timeout and returns 0 when nothing arrives.
			xFuncRecoiVal16bits(ref retVal, 500);
			return retVal;
		}

		public static int xFuncRecoiVal16bits(ref int ValRecue)
		{
			return xFuncRecoiVal16bits(ref ValRecue, 500);
		}

		public static int xFuncRecoiVal16bits(ref int ValRecue, bool ADC = false)
		{
			// Unlike the overload that takes a timeout, this one writes 0 into ValRecue when no
			// value arrives, because retVal starts at 0 and is copied back.
			int retVal = 0;
			xFuncRecoiVal16bits(ref retVal, 500);
			ValRecue = retVal;
			return ValRecue;
		}

		public static int xFuncRecoiVal16bits(ref int ValRecue, int Overflow)
		{
			long t;
			int dataSize = 0;

			try
			{
				if (SSCom.IsOpen())
				{
					#region "Port Serie CLASSIQUE"
					// Waits until two bytes are available and decodes them with Read16bits.
					// Returns 2 on success; on timeout, a closed port or an exception it returns 0
					// and leaves ValRecue unchanged.
					t = Environment.TickCount;
					do
					{
						Application.DoEvents();
						if (SSCom.InputLen() >= 2)
						{
							ValRecue = SSCom.Read16bits();
							dataSize = 2;
						}
					} while ((dataSize <= 1) && ((t + Overflow) >= Environment.TickCount));
				#endregion
				}
			}
			catch
			{
			}
			return dataSize;
		}

		public static int xFuncRecoiVal8bits(ref int ValRecue)
		{
			long t;
			int dataSize = 0;
			// ValRecue is cleared first, so a timeout leaves 0. Returns 1 when a byte was read.
			ValRecue = 0;
            try
            {
                if (SSCom.IsOpen())
                {
                    #region "Port Serie CLASSIQUE"

                    t = Environment.TickCount;
                    do
                    {
                        Application.DoEvents();
                        if (SSCom.InputLen() >= 1)
                        {
                            ValRecue = SSCom.Read8bits();
                            dataSize = 1;
                        }
                    } while ((dataSize <= 0) && ((t + 500) >= Environment.TickCount));
                }
            }

            #endregion
            catch
            {
            }
			return dataSize;
		}

		public static int FuncRecoiVal32bits(ref long ValRecue)
		{
			return FuncRecoiVal32bits(ref ValRecue, 500);
		}

		public static int FuncRecoiVal32bits(ref long ValRecue, int Overflow)
		{
		    long t;
			int tmp;
			int dataSize = 0;

			try
			{
				if (SSCom.IsOpen())
				{
					#region "Port Serie CLASSIQUE"
					t = Environment.TickCount;
					do
					{
						Application.DoEvents();
						if (SSCom.InputLen() >= 4)
						{
							// The first 16-bit read is the low word. The second is scaled by 65535
							// and added, so low 10 and high 2 give 10 + 131070 = 131080.
							ValRecue = SSCom.Read16bits();
							tmp = SSCom.Read16bits();
							tmp *= 65535;
							ValRecue += tmp;
							dataSize = 4;
						}
					} while ((dataSize <= 1) && ((t + Overflow) >= Environment.TickCount));
				#endregion
				}
			}
			catch
			{
			}
			return dataSize;
		}

		public static bool xFuncVideBuffer()
		{
		    // Clears the shared receive buffer together with the port input, so no leftover bytes
		    // reach the next parser.
		    BUFFER_H8 = "";

            try
            {
                #region "Port Serie CLASSIQUE"

                if (SSCom.IsOpen())
                {
                    string strReceive = "";
                    // Sends ZGOF, then reads and discards input in 10 ms steps until the port
                    // reports nothing pending. The method returns true even when the port is
                    // closed.
                    SSCom.Write("ZGOF\r");
                    while ((SSCom.InputLen() != 0))
                    {
                        strReceive += SSCom.Read();
                        gData.WaitTime(10);
                    }
                }
            }
            #endregion
            catch
            {
            }
            return true;

		}
		#endregion

		#region "Petites routines"

		private static string m_strVersion;
		public static string xVersions()
		{
			// Returns the text cached by xBOOTVersions, or null if that method has never read a
			// reply.
			return m_strVersion;
		}


		public static string xBOOTVersions()
		{

            if ((SSCom.IsOpen()))
            {
                #region "Port Serie CLASSIQUE"
                // Sends the one-character query and keeps the reply up to and including the
                // carriage return. On a closed port the previous cached value is returned.
                SSCom.Write("Þ");
                m_strVersion = _FuncRecoitdonnee('\r');
            }
            #endregion
            return m_strVersion;
		}
		#endregion

		#region "Gestion des acquisitions"
		public static void xLanceAcquiModeTemporel()
		{
			// After xConfigAcqui, _SYS_NBVoiesL also counts EF channels, so a configuration with
			// only EF channels still launches.
			if ((_SYS_NBVoiesL > 0))
			{
				LanceAcquiH8();
			}
		}

		public static int xStopAcqui()
		{
			try
			{
				if ((SSCom.IsOpen()))
				{
					// Sends ZRESET when the port is open. The result is always 0, whether or not
					// the send succeeded.
					xFuncEnvoiCommande("ZRESET\r");
				}
			}
			catch
			{
			}
			return 0;
		}
		#endregion

		#region "Mode multimetres"
		private static void GetFrontMulti()
		{

			byte nbFront;
			byte[] LocTab = new byte[20];
			int[] mmNbTime = new int[4];
			int[] tabAssociate = new int[] { -1, -1, -1, -1 };
			long Xtime;

			// initialisation du nb d'entrée front
			nbFront = 0;
			// Selects the connectors that need an edge rate: only those whose sensor is present in
			// the curve list. FLEXIFORCE, and PP only when GAMME is 1, get the factor 60000;
			// FREQUENCE and VITESSE get 1000. Other sensors are ignored.
			for (int ibcl = 0; ibcl < 4; ibcl++)
			{
				int numPosActuel = ClsVariables.Courbes.IsPresentReco(Orphys.OrphyLABDetect.RECO[ibcl]);
				if ((ClsVariables.Courbes.Signal.Count > 0) && (numPosActuel >= 0))
				{
					switch (Orphys.OrphyLABDetect.RECO[ibcl])
					{
						case Orphys.FLEXIFORCE:
							mmNbTime[ibcl] = NB_MAX_DATA;
							tabAssociate[ibcl] = ibcl;
							nbFront++;
							break;
						case Orphys.PP:
							if (Orphys.OrphyLABDetect.GAMME[ibcl] == 1)
							{
								mmNbTime[ibcl] = NB_MAX_DATA;
								tabAssociate[ibcl] = ibcl;
								nbFront++;
								break;
							}
							break;
						case Orphys.FREQUENCE:
							mmNbTime[ibcl] = 1000;
							tabAssociate[ibcl] = ibcl;
							nbFront++;
							break;
						case Orphys.VITESSE:
							mmNbTime[ibcl] = 1000;
							tabAssociate[ibcl] = ibcl;
							nbFront++;
							break;
					}
				}
			}
			// veriffie si front en cours sinon out

			if ((nbFront <= 0))
			{
				return;
			}

			LocTab[5] = nbFront;

			//Initialisation des petites chaines
			if ((strTime[0].init == 0))
			{
				// All four buffers are allocated together, guarded by the flag of the first one.
				strTime[0].Initialize();
				strTime[1].Initialize();
				strTime[2].Initialize();
				strTime[3].Initialize();
			}

			int indexFRONTTIME;
			float TimeEntre;
			float TimeEntre1 = 0;
			float TimeEntre2 = 0;
			float TimeEntre3 = 0;
			float TimeEntre4 = 0;

			for (indexFRONTTIME = 0; indexFRONTTIME < 4; indexFRONTTIME++)
			{
				int numPosActuel = ClsVariables.Courbes.IsPresentReco(Orphys.OrphyLABDetect.RECO[indexFRONTTIME]);
				if ((tabAssociate[indexFRONTTIME] >= 0) && (numPosActuel >= 0))
				{
					int nbTime = 0;
					long Time1 = 0;
					long Time2 = 0;
					// For each selected connector, sends ZDEF with the connector number and then
					// ZLDEF. It then spins, without Application.DoEvents, for up to 2000 ms until
					// 8 bytes per selected connector are pending.
					SSCom.Write("ZDEF " + indexFRONTTIME + "\r");
					SSCom.Write("ZLDEF\r");
					// attends la reception des 4 Time
					Xtime = Environment.TickCount;
					do
					{
					} while (SSCom.InputLen() < (8 * nbFront) && (Xtime + 2000) > Environment.TickCount);
					//stop echantillonnage

					SSCom.Write("ZSDEF\r");
					Xtime = SSCom.InputLen();
					//envoi data 16 bits + 12 bits
					FuncRecoiVal32bits(ref Time1);
					// After ZSDEF, reads two 32-bit counter values. The following Read discards
					// whatever else is pending.
					FuncRecoiVal32bits(ref Time2);

					SSCom.Read();
					nbTime = (int)(Time2 - Time1);
					// A positive difference n gives 1 / (n × 0.000125). For example, n = 8000
					// gives 1 and n = 1000 gives 8. A difference of zero or less gives 0.
					TimeEntre = ((nbTime > 0) ? (float)(1 / (nbTime * 0.000125)) : 0);
					switch (indexFRONTTIME)
					{
						case 0:
							TimeEntre1 = TimeEntre;
							break;
						case 1:
							TimeEntre2 = TimeEntre;
							break;
						case 2:
							TimeEntre3 = TimeEntre;
							break;
						case 3:
							TimeEntre4 = TimeEntre;
							break;
					}
				}

			}
			// The channel factor is per 1000 ms: 1000 keeps the rate in Hz, NB_MAX_DATA (60000)
			// turns it into a rate per minute. A channel that gave no reading stays at 0.
			TimeEntre1 = (TimeEntre1 > 0 ? mmNbTime[0] / 1000f * TimeEntre1 : 0);
			TimeEntre2 = (TimeEntre2 > 0 ? mmNbTime[1] / 1000f * TimeEntre2 : 0);
			TimeEntre3 = (TimeEntre3 > 0 ? mmNbTime[2] / 1000f * TimeEntre3 : 0);
			TimeEntre4 = (TimeEntre4 > 0 ? mmNbTime[3] / 1000f * TimeEntre4 : 0);

			//correction de la valeur pour les Flexiforce et PP
			if (mmNbTime[0] == NB_MAX_DATA)
			{
				// Applies only to connectors scaled by NB_MAX_DATA. A result outside 60 to 240 is
				// replaced by the previous FRONT value, and anything still below 60 becomes 60. So
				// 300 with a previous FRONT of 0 ends as 60.
				if ((TimeEntre1 < 60) || (TimeEntre1 > 240))
				{
					TimeEntre1 = Orphys.OrphyLABDetect.FRONT[0];
				}
				if ((TimeEntre1 < 60))
				{
					TimeEntre1 = 60;
				}
			}

			if (mmNbTime[1] == NB_MAX_DATA)
			{
				if ((TimeEntre2 < 60) || (TimeEntre2 > 240))
				{
					TimeEntre2 = Orphys.OrphyLABDetect.FRONT[1];
				}
				if ((TimeEntre2 < 60))
				{
					TimeEntre2 = 60;
				}
			}

			if (mmNbTime[2] == NB_MAX_DATA)
			{
				if ((TimeEntre3 < 60) || (TimeEntre3 > 240))
				{
					TimeEntre3 = Orphys.OrphyLABDetect.FRONT[2];
				}
				if ((TimeEntre3 < 60))
				{
					TimeEntre3 = 60;
				}
			}

			if (mmNbTime[3] == NB_MAX_DATA)
			{
				if ((TimeEntre4 < 60) || (TimeEntre4 > 240))
				{
					TimeEntre4 = Orphys.OrphyLABDetect.FRONT[3];
				}
				if ((TimeEntre4 < 60))
				{
					TimeEntre4 = 60;
				}
			}

			// impossible d'avoir une valeur infèrieur à 60rpm

			strTime[0].iBuffer[strTime[0].index] = TimeEntre1;
			// Each new rate goes into the current slot of its connector's buffer. Unselected
			// connectors store 0.
			strTime[1].iBuffer[strTime[1].index] = TimeEntre2;
			strTime[2].iBuffer[strTime[2].index] = TimeEntre3;
			strTime[3].iBuffer[strTime[3].index] = TimeEntre4;

			//recalage des index
			if ((strTime[0].index < 4))
			{
				// The slot index cycles through 0 to 4, so each buffer holds five entries.
				strTime[0].index += 1;
			}
			else
			{
				strTime[0].index = 0;
			}

			if ((strTime[1].index < 4))
			{
				strTime[1].index += 1;
			}
			else
			{
				strTime[1].index = 0;
			}

			if ((strTime[2].index < 4))
			{
				strTime[2].index += 1;
			}
			else
			{
				strTime[2].index = 0;
			}

			if ((strTime[3].index < 4))
			{
				strTime[3].index += 1;
			}
			else
			{
				strTime[3].index = 0;
			}

			//tri de la chaine
			Array.Sort(strTime[0].iBuffer);
			// The sort happens in place, so the next write at index replaces whichever value
			// sorted into that slot. Element 3 is the second largest of the five: 60, 62, 61, 90
			// and 63 sort to 60, 61, 62, 63, 90 and give 63, stored truncated to short.
			Orphys.OrphyLABDetect.FRONT[0] = (short)strTime[0].iBuffer[3];

			Array.Sort(strTime[1].iBuffer);
			Orphys.OrphyLABDetect.FRONT[1] = (short)strTime[1].iBuffer[3];

			Array.Sort(strTime[2].iBuffer);
			Orphys.OrphyLABDetect.FRONT[2] = (short)strTime[2].iBuffer[3];

			Array.Sort(strTime[3].iBuffer);
			Orphys.OrphyLABDetect.FRONT[3] = (short)strTime[3].iBuffer[3];
		}

		public static bool xModeMultiMetre()
		{
			#region "multimetre DB9 et DB15"
			long t;
			string StrReceive = "";

			// The reply to ZBIN is read after 50 ms and thrown away, so it cannot mix with the
			// ZRECO frame.
			SSCom.Write("ZBIN\r");
			System.Threading.Thread.Sleep(50);

			if (SSCom.InputLen() > 0)
			{
				StrReceive = SSCom.Read();
			}
			StrReceive = "";
			SSCom.Write("ZRECO\r");

			// Spins for up to 5000 ms until the full 32-byte ZRECO frame is pending. A shorter
			// frame is drained, noted in DEBUG_STR, and makes the method return false.
			t = Environment.TickCount;
			do
			{
			} while ((SSCom.InputLen() < 32) && ((t + 5000) > Environment.TickCount));

			if ((SSCom.InputLen() < 32))
			{
				Orphys.DEBUG_STR = " (Err Lent1 : " + SSCom.InputLen() + " ) ";
				StrReceive += SSCom.Read();
				return false;
			}

			// Frame layout: bytes 0 to 7 are four 16-bit edge values and bytes 8 to 11 four
			// ranges. Bytes 12 to 15 are four sensor codes, and bytes 16 to 31 are eight 16-bit
			// ADC values. Every 16-bit value has its low byte first, so 0x34 then 0x12 gives 4660.
			StrReceive += SSCom.Read();

			// envoi des donnees binaires
			BuffFronts[0] = StrReceive[0] + StrReceive[1] * 256;
			BuffFronts[1] = StrReceive[2] + StrReceive[3] * 256;
			BuffFronts[2] = StrReceive[4] + StrReceive[5] * 256;
			BuffFronts[3] = StrReceive[6] + StrReceive[7] * 256;

			idBuff = 0;
			BuffGam1[idBuff] = (byte)StrReceive[8];
			BuffGam2[idBuff] = (byte)StrReceive[9];
			BuffGam3[idBuff] = (byte)StrReceive[10];
			BuffGam4[idBuff] = (byte)StrReceive[11];

			BuffMulti1[idBuff] = (byte)StrReceive[12];
			BuffMulti2[idBuff] = (byte)StrReceive[13];
			BuffMulti3[idBuff] = (byte)StrReceive[14];
			BuffMulti4[idBuff] = (byte)StrReceive[15];

			//RECO et GAMME sont communs pour toutes les configs multi
			Orphys.OrphyLABDetect.RECO[0] = (short)(BuffMulti1[0] + 1000);
			// Sensor codes are offset by 1000, so a code byte of 23 is stored as 1023.
			Orphys.OrphyLABDetect.RECO[1] = (short)(BuffMulti2[0] + 1000);
			Orphys.OrphyLABDetect.RECO[2] = (short)(BuffMulti3[0] + 1000);
			Orphys.OrphyLABDetect.RECO[3] = (short)(BuffMulti4[0] + 1000);

			Orphys.OrphyLABDetect.GAMME[0] = (byte)BuffGam1[0];
			Orphys.OrphyLABDetect.GAMME[1] = (byte)BuffGam2[0];
			Orphys.OrphyLABDetect.GAMME[2] = (byte)BuffGam3[0];
			Orphys.OrphyLABDetect.GAMME[3] = (byte)BuffGam4[0];

			// detection de nouvelles connexions
			if (Orphys.OrphyLABDetect.RECO[0] != OldCAPTEUR[0] | Orphys.OrphyLABDetect.GAMME[0] != OldGAMME[0])
			{
				// The non-short-circuit | compares both the sensor and the range. NEW_CONNECT is
				// only ever set to true here, never cleared.
				Orphys.OrphyLABDetect.NEW_CONNECT[0] = true;
			}
			if (Orphys.OrphyLABDetect.RECO[1] != OldCAPTEUR[1] | Orphys.OrphyLABDetect.GAMME[1] != OldGAMME[1])
			{
				Orphys.OrphyLABDetect.NEW_CONNECT[1] = true;
			}
			if (Orphys.OrphyLABDetect.RECO[2] != OldCAPTEUR[2] | Orphys.OrphyLABDetect.GAMME[2] != OldGAMME[2])
			{
				Orphys.OrphyLABDetect.NEW_CONNECT[2] = true;
			}
			if (Orphys.OrphyLABDetect.RECO[3] != OldCAPTEUR[3] | Orphys.OrphyLABDetect.GAMME[3] != OldGAMME[3])
			{
				Orphys.OrphyLABDetect.NEW_CONNECT[3] = true;
			}
			// The previous values are saved before the loop below clears some ranges, so the
			// comparison on the next poll uses the ranges as received.
			OldCAPTEUR[0] = Orphys.OrphyLABDetect.RECO[0];
			OldCAPTEUR[1] = Orphys.OrphyLABDetect.RECO[1];
			OldCAPTEUR[2] = Orphys.OrphyLABDetect.RECO[2];
			OldCAPTEUR[3] = Orphys.OrphyLABDetect.RECO[3];
			OldGAMME[0] = Orphys.OrphyLABDetect.GAMME[0];
			OldGAMME[1] = Orphys.OrphyLABDetect.GAMME[1];
			OldGAMME[2] = Orphys.OrphyLABDetect.GAMME[2];
			OldGAMME[3] = Orphys.OrphyLABDetect.GAMME[3];

			// For the listed sensor codes the stored range is forced to 0 whatever the frame said.
			for (int index = 0; index < 4; index++)
			{
				// modif pour catch Sinapsys Jaune
				if (Orphys.OrphyLABDetect.RECO[index] == 1023)
				{
					Orphys.OrphyLABDetect.GAMME[index] = 0;
				}

				if (Orphys.OrphyLABDetect.RECO[index] == Orphys.FREQUENCE)
				{
					Orphys.OrphyLABDetect.GAMME[index] = 0;
				}

				if (Orphys.OrphyLABDetect.RECO[index] == Orphys.FLEXIFORCE)
				{
					Orphys.OrphyLABDetect.GAMME[index] = 0;
				}

				if (Orphys.OrphyLABDetect.RECO[index] == Orphys.VITESSE)
				{
					Orphys.OrphyLABDetect.GAMME[index] = 0;
				}

				if (Orphys.OrphyLABDetect.RECO[index] == 1229)
				{
					Orphys.OrphyLABDetect.GAMME[index] = 0;
				}
			}


			if (Orphys.OrphyLABDetect.RECO[0] == Orphys.CODEUR_RADAR)
			{ // est-ce differentie d'un codeur
				// With the radar code on connector 0, a separate ZRADAR query supplies the value,
				// which is written into both ADC[0] and ADC[4]. The frame's ADC bytes are then
				// ignored.
				if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA0))
				{
					int radar = 0;
					SSCom.Write("ZRADAR\r");
					xFuncRecoiVal16bits(ref radar);
					Orphys.OrphyLABDetect.ADC[0] = radar;
					Orphys.OrphyLABDetect.ADC[4] = radar;
				}
			}
			else
			{
				if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA0))
				{
					Orphys.OrphyLABDetect.ADC[0] = StrReceive[16] + StrReceive[17] * 256;
				}
				// ADC[0] is taken from the frame only when EA0 is in the curve list. ADC[1] to
				// ADC[7] are always overwritten.
				Orphys.OrphyLABDetect.ADC[1] = StrReceive[18] + StrReceive[19] * 256;
				Orphys.OrphyLABDetect.ADC[2] = StrReceive[20] + StrReceive[21] * 256;
				Orphys.OrphyLABDetect.ADC[3] = StrReceive[22] + StrReceive[23] * 256;
				Orphys.OrphyLABDetect.ADC[4] = StrReceive[24] + StrReceive[25] * 256;
				Orphys.OrphyLABDetect.ADC[5] = StrReceive[26] + StrReceive[27] * 256;
				Orphys.OrphyLABDetect.ADC[6] = StrReceive[28] + StrReceive[29] * 256;
				Orphys.OrphyLABDetect.ADC[7] = StrReceive[30] + StrReceive[31] * 256;
			}

			// recuperation de la valeur des fronts multi avec test des GAMMES type TACHO_CMD
			GetFrontMulti();

			// trace l'information
			Orphys.DEBUG_STR = ((byte)StrReceive[12]) + " " + (byte)StrReceive[13] + " " + (byte)StrReceive[14] + " " + (byte)StrReceive[15];
			Orphys.DEBUG_STR = Orphys.DEBUG_STR + " //" + Orphys.OrphyLABDetect.GAMME[0] + " " + Orphys.OrphyLABDetect.GAMME[1] + " " + Orphys.OrphyLABDetect.GAMME[2] + " " + Orphys.OrphyLABDetect.GAMME[3] + "// ";
			Orphys.DEBUG_STR = Orphys.DEBUG_STR + " [" + DateTime.Now.Second + "] ";
			return true;
			#endregion
		}

		public static bool xModeMultiMetreDB15()
		{
			// The DB15 path is identical to the standard multimeter read.
			return xModeMultiMetre();
		}

		public static bool xModeMultiMetreRapide()
		{
			#region "Serie Class"
			// Sends "@" and waits up to 500 ms for two bytes. The method gives up only when no
			// byte at all arrived, and the first 16-bit value is then discarded.
			SSCom.Write("@");
			long t = Environment.TickCount;
			do
			{
			} while ((SSCom.InputLen() < 2) && ((t + 500) > Environment.TickCount));

			if ((SSCom.InputLen() == 0))
			{
				return false;
			}

			SSCom.Read16bits();

			if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA0))
			{
				// Each present channel is queried with one character from "@" to "G". Connector 0
				// with the radar code and range 0 uses character 11 instead.
				if (Orphys.OrphyLABDetect.RECO[0] == Orphys.CODEUR_RADAR && Orphys.OrphyLABDetect.GAMME[0] == 0)
				{
					// c'est le radar serie
					int radar = 0;
					SSCom.Write(((char)11) + "");
					xFuncRecoiVal16bits(ref radar);
					Orphys.OrphyLABDetect.ADC[0] = radar;
				}
				else
				{
					SSCom.Write("@");
					// The 16-bit overload used here writes 0 into the ADC entry when the reply
					// times out.
					xFuncRecoiVal16bits(ref Orphys.OrphyLABDetect.ADC[0], true);
				}
			}
			if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA1))
			{
				SSCom.Write("A");
				xFuncRecoiVal16bits(ref Orphys.OrphyLABDetect.ADC[1], true);
			}

			if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA2))
			{
				SSCom.Write("B");
				xFuncRecoiVal16bits(ref Orphys.OrphyLABDetect.ADC[2], true);
			}

			if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA3))
			{
				SSCom.Write("C");
				xFuncRecoiVal16bits(ref Orphys.OrphyLABDetect.ADC[3], true);
			}

			if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA4))
			{
				SSCom.Write("D");
				xFuncRecoiVal16bits(ref Orphys.OrphyLABDetect.ADC[4], true);
			}

			if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA5))
			{
				SSCom.Write("E");
				xFuncRecoiVal16bits(ref Orphys.OrphyLABDetect.ADC[5], true);
			}

			if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA6))
			{
				SSCom.Write("F");
				xFuncRecoiVal16bits(ref Orphys.OrphyLABDetect.ADC[6], true);
			}

			if (ClsVariables.Courbes.IsPresentBool((int)ClBD.eVoiesLAB.EA7))
			{
				SSCom.Write("G");
				xFuncRecoiVal16bits(ref Orphys.OrphyLABDetect.ADC[7], true);
			}

			// recuperation de la valeur des fronts multi avec test des GAMMES type TACHO_CMD
			GetFrontMulti();
			return true;
			#endregion
		}
		#endregion

		#region "Acceuil MULTI"
		// configure le combo de l'acceuil
		public static void xAcceuilTP(ref ComboBox Xcombo, int RECO, byte GAMME)
		{
			// test sur la connexion de la VOIE 1
			if ((Orphys.OrphyLABDetect.RECO[0] == RECO) && (Orphys.OrphyLABDetect.GAMME[0] == GAMME) && (!Xcombo.Items.Contains("Branché sur C1")))
			{
				// For each connector, the entry is added once when both sensor and range match. It
				// is removed only when the connector reports DEFAULT_POSITION3, so any other
				// mismatch leaves an existing entry in place.
				Xcombo.Items.Add("Branché sur C1");
			}
			else if (Orphys.OrphyLABDetect.RECO[0] == Orphys.DEFAULT_POSITION3 && Xcombo.Items.Contains("Branché sur C1"))
			{
				Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Branché sur C1"));
			}

			// test sur la connexion de la VOIE 2
			if (Orphys.OrphyLABDetect.RECO[1] == RECO && Orphys.OrphyLABDetect.GAMME[1] == GAMME && (!Xcombo.Items.Contains("Branché sur C2")))
			{
				Xcombo.Items.Add("Branché sur C2");
			}
			else if (Orphys.OrphyLABDetect.RECO[1] == Orphys.DEFAULT_POSITION3 && Xcombo.Items.Contains("Branché sur C2"))
			{
				Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Branché sur C2"));
			}

			// test sur la connexion de la VOIE 3 --> n'accepte pas un AO pour les configs DB9
			if (Orphys.OrphyLABDetect.RECO[2] == RECO && Orphys.OrphyLABDetect.GAMME[2] == GAMME && (!Xcombo.Items.Contains("Branché sur C3")))
			{
				Xcombo.Items.Add("Branché sur C3");
			}
			else if (Orphys.OrphyLABDetect.RECO[2] == Orphys.DEFAULT_POSITION3 && Xcombo.Items.Contains("Branché sur C3"))
			{
				Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Branché sur C3"));
			}

			// test sur la connexion de la VOIE 4 --> n'accepte pas un AO pour les configs DB9
			if (Orphys.OrphyLABDetect.RECO[3] == RECO && Orphys.OrphyLABDetect.GAMME[3] == GAMME && (!Xcombo.Items.Contains("Branché sur C4")))
			{
				Xcombo.Items.Add("Branché sur C4");
			}
			else if (Orphys.OrphyLABDetect.RECO[3] == Orphys.DEFAULT_POSITION3 && Xcombo.Items.Contains("Branché sur C4"))
			{
				Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Branché sur C4"));
			}
		}

		public static float xAcquiSelectionVoie(ClBD._AFFICHE_SIGNAL_N source, bool Reel)
		{
			int incrementsADC = 0;
			float valCalcule = 0;
			// Only EA0 to EA7 map to ADC entries. Any other channel returns 0 before any
			// conversion.
			switch (source.Numserie)
			{
				case (int)ClBD.eVoiesLAB.EA0:
					incrementsADC = Orphys.OrphyLABDetect.ADC[0];
					break;
				case (int)ClBD.eVoiesLAB.EA1:
					incrementsADC = Orphys.OrphyLABDetect.ADC[1];
					break;
				case (int)ClBD.eVoiesLAB.EA2:
					incrementsADC = Orphys.OrphyLABDetect.ADC[2];
					break;
				case (int)ClBD.eVoiesLAB.EA3:
					incrementsADC = Orphys.OrphyLABDetect.ADC[3];
					break;
				case (int)ClBD.eVoiesLAB.EA4:
					incrementsADC = Orphys.OrphyLABDetect.ADC[4];
					break;
				case (int)ClBD.eVoiesLAB.EA5:
					incrementsADC = Orphys.OrphyLABDetect.ADC[5];
					break;
				case (int)ClBD.eVoiesLAB.EA6:
					incrementsADC = Orphys.OrphyLABDetect.ADC[6];
					break;
				case (int)ClBD.eVoiesLAB.EA7:
					incrementsADC = Orphys.OrphyLABDetect.ADC[7];
					break;
				default:
					return 0;
			}

			// Radar conversion: ADC 1000 gives 25320, then 0.02532, then about 8.616, then about
			// 4.308.
			if ((source.Info.RADAR > 0))
			{
				//Ici on est en temps reel
				valCalcule = (incrementsADC * 25) + 320;
				valCalcule /= 1000000;
				valCalcule *= 340.29f;
				valCalcule /= 2;
			}
			else
			{
                #region "pour les si test sur REEL"
                // Non-radar channels are converted by gData.TensionCalcul2, which receives the
                // Reel flag.
                valCalcule = gData.TensionCalcul2(incrementsADC, source, Reel, true);
            }
            #endregion

            return valCalcule;
		}

		public static short xCalculNbPtsAcqui(float temps)
		{
			// temps is in milliseconds. 5000 ms gives 8000 points, while 3360 ms is not above 3.36
			// s and gives 1000.
			if (((temps / 1000) > 3.36))
			{
				return 8000;
			}
			return 1000;
		}
		#endregion

		#region "Configuration de l'interface"
		#region "gestion des vitesses"

		/// <summary>
		/// The numeric values are only used to pick the command name in
		/// DetermineCommandeLenteSeule4.
		/// </summary>
		private enum eTypeAcqui : int
		{
			ZAPR1 = 0,
			ZAPR2 = 1,
			ZAPR3 = 2,
			ZAPR4 = 3,
			ZAPL1 = 4,
			ZAPL2 = 5,
			ZAPL3 = 6,
			ZAPL4 = 7,
			ZAPL8 = 8,
			ZAPS = 9,
			ZAPLEF = 10,
		}

		private static bool DetermineVitesse(ref float Qt, ref float Vitesse, float CLK, float TimeMin, float NbVoies)
		{
			// fLimite is the highest rate in Hz that TimeMin allows, so TimeMin = 25 µs gives
			// 40000. Qt is always set to 1.
			float fLimite = (1 / (TimeMin / 1000000));
			//on calcule la période de chaque voie

			//on determine le quantum
			Qt = 1;

			//on détermine si on peut utiliser le Quantum
			if ((Math.Round(CLK) <= Math.Round(fLimite)))
			{
				// When the requested rate fits, Vitesse becomes its period in µs, so 1000 Hz gives
				// 1000. Otherwise Vitesse is TimeMin and the method returns false.
				Vitesse = (1 / CLK) * 1000000;
				return true;
			}
			Vitesse = TimeMin;
			return false;
		}

		private static void AjusteFonctionGamme(ref eTypeAcqui mAcqui, ref float TMin, ref string strTempo1, byte bGamme, byte nbvoie)
		{
			//Ajuste le type d'acqui /temps MiNI et tempo 1 arriere plan GAMME 
			if ((bGamme < 2))
			{
				// A range of 0 or 1 with more than one channel becomes the first argument of the
				// command as "0" or "1". Ranges 2 and 4 change nothing.
				if ((nbvoie > 1))
				{
					strTempo1 = bGamme.ToString();
				}
			}
			// modif pour Tacho2 PLM version INDIE Par directive !!!!!
			else if ((bGamme == 3))
			{
				// Range 3 switches to ZAPS with a minimum time of 40 µs per channel plus 10, so
				// two channels give 90.
				mAcqui = eTypeAcqui.ZAPS;
				TMin = _SYS_NBVoiesL * 40 + 10;
			}
		}

		private static string DetermineCommandeFront(string strTempo1, float CLK2, long nbpts, ref long NewMax)
		{
			//'on determine les commandes pour les voies lentes (S ou L)
			float dTime = 0; // variable associée à la vitesse en µs
			float Q = 1; // Variable associée au quantum 

			//détermine les variables 

			//on repete ici 
			SYS_QuantumTempLENT = 1;

			// With TimeMin = 1000 µs, any rate above 1000 Hz is capped at a 1000 µs period.
			if ((DetermineVitesse(ref Q, ref dTime, CLK2, 1000, _SYS_NBVoiesF) == false))
			{
				//recalcul des nouvelles valeurs de QUANTUM
				if ((Q == 100))
				{
					return "";
				}

				//ajuste tous les coefs
				for (int ibcl = 0; ibcl < ClsVariables.Courbes.Signal.Count; ibcl++)
				{
					// The QuantumTemp of every signal with a Numserie from EA0 up to 254 is set to
					// Q. The last one written becomes SYS_QuantumTempLENT.
					int id = ClsVariables.Courbes.Signal[ibcl].Numserie;
					if ((id >= (int)ClBD.eVoiesLAB.EA0 && id < 254))
					{
						var Localsignal = new _AFFICHE_SIGNAL_N();
						Localsignal = ClsVariables.Courbes.Signal[ibcl];
						Localsignal.QuantumTemp = (int)Q;
						ClsVariables.Courbes.Signal[ibcl] = Localsignal;
						SYS_QuantumTempLENT = (short)Localsignal.QuantumTemp;
					}
				}
			}

			float nbrIter = 1;

			// From here dTime is in ms. Above 1000 ms, the wait is split into 50 iterations of
			// one fiftieth each. For example, 2000 ms becomes 40 ms.
			dTime = (dTime / 1000);
			if (dTime > 1000)
			{
				nbrIter = 50;
				dTime = (dTime / nbrIter);
			}
			if (dTime < 1)
			{
				return "";
			}
			if (nbrIter > 65)
			{
				return "";
			}

			// A 10 Hz rate gives 100000 µs, then 100 ms with one iteration.
			dTime = (float)Math.Round(dTime, 0);

			//'GTI2
			//On dimensionne les variables 
			if (MDIGTI2.Default.toolProlonger.Visible)
			{
				// With toolProlonger visible the length is 8000 shared among the EF channels;
				// otherwise it is twice _SYS_NBDATA, so 1001 gives 2002. Both are then clamped to
				// 1 to 8000.
				LONG_GTI2LENT = 8000 / _SYS_NBVoiesF;
			}
			else
			{
				LONG_GTI2LENT = (int)(_SYS_NBDATA * 2);
			}
			if ((LONG_GTI2LENT > 8000))
			{
				LONG_GTI2LENT = 8000;
			}
			if ((LONG_GTI2LENT == 0))
			{
				LONG_GTI2LENT = 1;
			}

			// message emet
			string intermed = $"ZPEF {LONG_GTI2LENT} {dTime} {nbrIter}{'\r'}";
			// An empty return tells xConfigAcqui the timing cannot be expressed, and it then shows
			// a configuration error.
			NewMax = (int)LONG_GTI2LENT;
			return intermed;
		}
		#endregion

		private static string DetermineCommandeLenteSeule4(string strTempo1, ref float CLK2, long nbpts, ref long NewMax, bool FRONT, int bGamme0 = 0, int bGamme1 = 0)
		{
			//'on determine les commandes pour les voies lentes (S ou L)
			float dTime = 0; // variable associée à la vitesse en µs
			float Q = 1; // Variable associée au quantum 
			byte bGamme;
			float InitTime;
			eTypeAcqui mAcqui;
			string strRetour = "";

			//détermine les variables  

			// modif de la version mini 1ms pour serie analogique
			// On determine le type d'acquisition pour définir le plus petit temps


			//on repete ici 
			SYS_QuantumTempLENT = 1;
			// mQtAbs and mQtOrd from xConfigAcqui select the range. EA0 to EA3 only gives 0 and
			// EA4 to EA7 only gives 1. Both, including the forced case for non-contiguous
			// addresses, give 3, which leads to ZAPS; neither gives 4.
			if ((bGamme0 > 0) && (bGamme1 == 0))
			{
				bGamme = 0;
			}
			else if ((bGamme0 == 0) && (bGamme1 > 0))
			{
				bGamme = 1;
			}
			else if ((bGamme0 > 0) && (bGamme1 > 0))
			{
				bGamme = 3;
			}
			else
			{
				bGamme = 4;
			}

			// Below 40000 Hz the ZAPL commands are used, with minimum periods of 25 to 55 µs for 1
			// to 4 channels and 100 µs above that. Zero channels returns null.
			if ((CLK2 < 40000))
			{
				switch (_SYS_NBVoiesL)
				{
					case 0:
						return null;
					case 1:
						mAcqui = eTypeAcqui.ZAPL1;
						InitTime = 25;
						AjusteFonctionGamme(ref mAcqui, ref InitTime, ref strTempo1, bGamme, _SYS_NBVoiesL);
						break;
					case 2:
						mAcqui = eTypeAcqui.ZAPL2;
						InitTime = 35;
						AjusteFonctionGamme(ref mAcqui, ref InitTime, ref strTempo1, bGamme, _SYS_NBVoiesL);
						break;
					case 3:
						mAcqui = eTypeAcqui.ZAPL3;
						InitTime = 45;
						AjusteFonctionGamme(ref mAcqui, ref InitTime, ref strTempo1, bGamme, _SYS_NBVoiesL);
						break;
					case 4:
						mAcqui = eTypeAcqui.ZAPL4;
						InitTime = 55;
						AjusteFonctionGamme(ref mAcqui, ref InitTime, ref strTempo1, bGamme, _SYS_NBVoiesL);
						break;
					default:
						mAcqui = eTypeAcqui.ZAPL8;
						InitTime = 100;
						break;
				}
			}
			else
			{
				switch (_SYS_NBVoiesL)
				{
					// At 40000 Hz or more the ZAPR commands are used, with 10 to 40 µs minimum
					// periods. More than four channels returns null, which the caller treats the
					// same as an empty string.
					case 1:
						mAcqui = eTypeAcqui.ZAPR1;
						InitTime = 10;
						AjusteFonctionGamme(ref mAcqui, ref InitTime, ref strTempo1, bGamme, _SYS_NBVoiesL);
						break;
					case 2:
						mAcqui = eTypeAcqui.ZAPR2;
						InitTime = 20;
						AjusteFonctionGamme(ref mAcqui, ref InitTime, ref strTempo1, bGamme, _SYS_NBVoiesL);
						break;
					case 3:
						mAcqui = eTypeAcqui.ZAPR3;
						InitTime = 30;
						AjusteFonctionGamme(ref mAcqui, ref InitTime, ref strTempo1, bGamme, _SYS_NBVoiesL);
						break;
					case 4:
						mAcqui = eTypeAcqui.ZAPR4;
						InitTime = 40;
						AjusteFonctionGamme(ref mAcqui, ref InitTime, ref strTempo1, bGamme, _SYS_NBVoiesL);
						break;
					default:
						return null;

				}
			}

			// Any EF channel overrides the choice above with ZAPLEF and a 50 µs minimum.
			if ((_SYS_NBVoiesF > 0))
			{
				mAcqui = eTypeAcqui.ZAPLEF;
				InitTime = 50;
			}

			// Too fast a request lowers CLK2, and through ref the caller's rate, to what InitTime
			// allows. For ZAPL2, 30000 Hz becomes 1/35 µs, about 28571 Hz, which then sets
			// TimeStep.
			if ((DetermineVitesse(ref Q, ref dTime, CLK2, InitTime, _SYS_NBVoiesL) == false))
			{
				CLK2 = (float)(1 / (dTime * Math.Pow(10, -6)));
			}

			float nbrIter = 1;
			// Without toolProlonger the length is 1.8 × _SYS_NBDATA, so 1001 gives 1801. Both
			// cases are clamped to 1 to 60000 and then divided by Q.
			if (MDIGTI2.Default.toolProlonger.Visible)
			{
				LONG_GTI2LENT = 60000 / (_SYS_NBVoiesL + _SYS_NBVoiesF);
			}
			else
			{
				LONG_GTI2LENT = (int)(_SYS_NBDATA * 1.8f);
			}
			if ((LONG_GTI2LENT > 60000))
			{
				LONG_GTI2LENT = 60000;
			}
			if ((LONG_GTI2LENT == 0))
			{
				LONG_GTI2LENT = 1;
			}

			LONG_GTI2LENT = (int)(LONG_GTI2LENT / Q);
			nbrIter = 1;

			// Long periods are split into iterations: 1000000 µs gives 33.33 iterations of 30000
			// µs, written as 33 in the command. Periods above 32767 µs use 100 iterations, so
			// 50000 µs gives 500.
			if ((dTime > 327670))
			{
				nbrIter = dTime;
				nbrIter /= 30000;
				dTime /= nbrIter;
			}
			else if ((dTime > 32767))
			{
				nbrIter = 100;
				dTime /= nbrIter;
			}

			dTime = (float)Math.Round(dTime, 0);
			// ZAPR commands carry no iteration count; ZAPL commands do. ZAPS puts the channel
			// count first and the range last, and ZAPL8 has no range field.
			if ((!FRONT))
			{
				string strCommande = $"{strTempo1} {LONG_GTI2LENT} {(int)dTime} {'\r'}";
				string strZAPx = $"{strTempo1} {LONG_GTI2LENT} {(int)dTime} {(int)nbrIter} {'\r'}";
				switch (mAcqui)
				{
					case eTypeAcqui.ZAPR1:
						strRetour = "ZAPR1 " + strCommande;
						break;
					case eTypeAcqui.ZAPR2:
						strRetour = "ZAPR2 " + strCommande;
						break;
					case eTypeAcqui.ZAPR3:
						strRetour = "ZAPR3 " + strCommande;
						break;
					case eTypeAcqui.ZAPR4:
						strRetour = "ZAPR4 " + strCommande;
						break;
					case eTypeAcqui.ZAPL1:
						strRetour = "ZAPL1 " + strZAPx;
						break;
					case eTypeAcqui.ZAPL2:
						strRetour = "ZAPL2 " + strZAPx;
						break;
					case eTypeAcqui.ZAPL3:
						strRetour = "ZAPL3 " + strZAPx;
						break;
					case eTypeAcqui.ZAPL4:
						strRetour = "ZAPL4 " + strZAPx;
						break;
					case eTypeAcqui.ZAPS:
						strRetour = $"ZAPS {_SYS_NBVoiesL} {LONG_GTI2LENT} {(int)dTime} {(int)nbrIter} {strTempo1} {'\r'}";
						break;
					case eTypeAcqui.ZAPL8:
						strRetour = $"ZAPL8 {LONG_GTI2LENT} {(int)dTime} {(int)nbrIter} {'\r'}";
						break;
				}
			}
			else
			{
				if ((_SYS_NBVoiesL > 0))
				{
					// In front mode only ZAPLEF is produced, and only when there is at least one
					// EA channel. Otherwise the result stays empty.
					strRetour = $"ZAPLEF {strTempo1} {LONG_GTI2LENT} {dTime} {nbrIter} {'\r'}";
				}
			}

			// Also written into LONG_GTI2LENT through the caller's ref argument, so later size
			// computations use the final value.
			NewMax = (int)LONG_GTI2LENT;
			return strRetour;
		}

		public static bool xConfigAcqui()
		{
			int mQtAbs = 0;
			int mQtOrd = 0;
			bool tRetour = false;
			float fTemps;
			short intIter = 0;
			float fTemp;
			int PrecDouble = 1;
			string strComp = "";
			string[] strTablo;
			string intermed = MDIGTI2.Default.ConfigUnitCmb.Text;
			float UNITE_TEMPS = 1;
			var LocalSignal = new _AFFICHE_SIGNAL_N();

			tRetour = false; //ne peut changer les voies

			// With no signals nothing is reset and false is returned.
			if ((ClsVariables.Courbes.Signal.Count == 0))
			{
				return false;
			}

			// The unit text is split on a space into a number and a unit, for example "10 ms".
			strTablo = intermed.Split(' ');

			// on initialise toutes les variables 
			BUFFER_H8 = "";
			ADRESSE_H8 = 0;
			OLD_TIME_H8 = 0;
			_SYS_NBVoiesR = 0;
			_SYS_NBVoiesL = 0;
			_SYS_NBVoiesF = 0;
			// int.Parse throws on text that is not a number, before any state changes below.
			_SYS_NBDATA = int.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) + 1;
			SYS_ACTU_L = 0;
			Orphys.GTIConfig.Calibrage = 0;

			//voies lentes 
			// on derive en fonction des adresses les voies qui sont en EORPHY
			// -----------------------------------------------------------------


			m_CmdLente0 = string.Empty;
			m_CmdLente1 = string.Empty;
			m_CmdLente2 = string.Empty;
			m_CmdLente3 = string.Empty;
			m_strCmdLance = string.Empty;
			m_strCmdStimulation = string.Empty;
			m_strCmdRecupere = string.Empty;
			intIter = 0;

			// Point lists of both normal and virtual curves are cleared, so each configuration
			// starts empty.
			for (; intIter < (ClsVariables.Courbes.LenNormal + ClsVariables.Courbes.LenVirtuel); intIter++)
			{
				ClsVariables.Courbes.Signal[intIter].m_InitTab.Clear();
				ClsVariables.Courbes.Signal[intIter].m_ActuTab.Clear();
				ClsVariables.Courbes.Signal[intIter].m_TmpTab.Clear();
			}

			// ---------------------------
			// 1ere boucle puor connaitre le nb de voies analogiques / rapides
			// ---------------------------
			intIter = 0;
			for (int posIE = 0; posIE < ClsVariables.Courbes.LenNormal; intIter++, posIE++)
			{
				LocalSignal = ClsVariables.Courbes.Signal[posIE];

				var signalVoie = ClsVariables.Courbes.Signal[posIE];
				signalVoie.NbData = 0;
				signalVoie.NbDipsoData = 0;
				signalVoie.NbMaxData = (short)_SYS_NBDATA;
				signalVoie.QuantumTemp = 1;
				ClsVariables.Courbes.Signal[posIE] = signalVoie;

				// These flags are reset for every signal, so after the loop they reflect only the
				// last signal in the list.
				CODEUR_RADAR = false;
				CODEUR_RADAR_2 = false;
				CODEUR_INCREMENTAL = false;

				//2 est un codeur spécial
				if (ClsVariables.Courbes.Signal[posIE].Info.Front == 2)
				{
					CODEUR_INCREMENTAL = true;
				}

				if ((ClsVariables.Courbes.Signal[intIter].Info.RADAR > 0))
				{
					if (ClsVariables.Courbes.Signal[intIter].Info.Calibre == 0)
					{
						CODEUR_RADAR = true;
					}
					else
					{
						CODEUR_RADAR_2 = true;
					}
				}

				// posIE and intIter advance together, so both arrays are indexed by the signal
				// position.
				TabAddr[intIter] = (short)posIE;
				switch (ClsVariables.Courbes.Signal[(int)posIE].Numserie)
				{
					case (int)ClBD.eVoiesLAB.EA0:
						TabAddrF[intIter] = 0;
						_SYS_NBVoiesL += 1;
						break;
					case (int)ClBD.eVoiesLAB.EA1:
						TabAddrF[intIter] = 1;
						_SYS_NBVoiesL += 1;
						break;
					case (int)ClBD.eVoiesLAB.EA2:
						TabAddrF[intIter] = 2;
						_SYS_NBVoiesL += 1;
						break;
					case (int)ClBD.eVoiesLAB.EA3:
						TabAddrF[intIter] = 3;
						_SYS_NBVoiesL += 1;
						break;
					case (int)ClBD.eVoiesLAB.EA4:
						TabAddrF[intIter] = 4;
						_SYS_NBVoiesL += 1;
						// Selecting EA4 to EA7 sends ZRBIT 0 to 3 immediately, during
						// configuration.
						xFuncEnvoiCommande("ZRBIT 0\r");
						break;
					case (int)ClBD.eVoiesLAB.EA5:
						TabAddrF[intIter] = 5;
						_SYS_NBVoiesL += 1;
						xFuncEnvoiCommande("ZRBIT 1\r");
						break;
					case (int)ClBD.eVoiesLAB.EA6:
						TabAddrF[intIter] = 6;
						_SYS_NBVoiesL += 1;
						xFuncEnvoiCommande("ZRBIT 2\r");
						break;
					case (int)ClBD.eVoiesLAB.EA7:
						TabAddrF[intIter] = 7;
						_SYS_NBVoiesL += 1;
						xFuncEnvoiCommande("ZRBIT 3\r");
						break;
					case (int)ClBD.eVoiesLAB.EF0:
						TabAddrF[intIter] = 20;
						_SYS_NBVoiesF += 1;
						break;
					case (int)ClBD.eVoiesLAB.EF1:
						TabAddrF[intIter] = 21;
						_SYS_NBVoiesF += 1;
						break;
					case (int)ClBD.eVoiesLAB.EF2:
						TabAddrF[intIter] = 22;
						_SYS_NBVoiesF += 1;
						break;
					case (int)ClBD.eVoiesLAB.EF3:
						TabAddrF[intIter] = 23;
						_SYS_NBVoiesF += 1;
						break;
				}
			}

			// -----------------------------------
			// 2eme boucle pour avoir les cases en ordre
			// -----------------------------------
			short[] TabSens = new short[(_SYS_NBVoiesL + _SYS_NBVoiesF)];
			short[] TabSameOrder = new short[(_SYS_NBVoiesL + _SYS_NBVoiesF)];

			// With EF channels present, a selection sort orders the addresses ascending and
			// reorders TabAddr to match. Addresses {21, 2} become {2, 21}, and strComp becomes "2
			// 1" after 20 is removed from EF addresses.
			if (_SYS_NBVoiesF > 0)
			{
				// on determine le plus petit iter
				for (intIter = 0; intIter < (_SYS_NBVoiesL + _SYS_NBVoiesF); intIter++)
				{
					int ibcl;
					PrecDouble = 255;
					for (ibcl = 0; ibcl < (_SYS_NBVoiesL + _SYS_NBVoiesF); ibcl++)
					{
						if (PrecDouble > TabAddrF[ibcl])
						{
							PrecDouble = TabAddrF[ibcl];
						}
					}

					//recherche l'indexe associe au mininum trouve
					for (ibcl = 0; ibcl < TabAddrF.Length; ibcl++)
					{
						if (PrecDouble == TabAddrF[ibcl])
						{
							break;
						}

					}
					//fin recherche 
					TabSens[intIter] = TabAddrF[ibcl];
					TabSameOrder[intIter] = TabAddr[ibcl];
					TabAddrF[ibcl] = 255;

					// pour les valeurs qui contiennent la notion 20X et 23X on stokcke le X en passant on enleve 20
					strComp = strComp + (((TabSens[intIter]) < 20) ? TabSens[intIter] : (TabSens[intIter]) - 20);
					strComp = strComp + " ";
				}
				System.Array.Copy(TabSameOrder, TabAddr, TabSameOrder.Length);
			}
			else
			{
				// Without EF channels the addresses stay in signal order. mQtAbs counts addresses
				// 0 to 3 and mQtOrd counts 4 to 7.
				for (intIter = 0; intIter < (_SYS_NBVoiesL + _SYS_NBVoiesF); intIter++)
				{
					strComp = strComp + TabAddrF[intIter] + " ";
					if ((TabAddrF[intIter] < 4))
					{
						mQtAbs++;
					}
					if ((TabAddrF[intIter] >= 4) && (TabAddrF[intIter] < 8))
					{
						mQtOrd++;
					}
				}

				// Several channels that do not start at address 0 or are not consecutive force
				// both counts to 1. So {0, 2} is forced, while {0, 1, 2} keeps mQtAbs = 3.
				if ((_SYS_NBVoiesL + _SYS_NBVoiesF) > 1)
				{
					if ((TabAddrF[0] != 0))
					{
						//cas particulier on doit FORCER une 
						mQtAbs = 1;
						mQtOrd = 1;
					}
					else
					{
						for (intIter = 0; intIter < (_SYS_NBVoiesL + _SYS_NBVoiesF) - 1; intIter++)
						{
							if ((TabAddrF[intIter] + 1) != TabAddrF[intIter + 1])
							{
								//cas particulier on doit FORCER une voie
								mQtAbs = 1;
								mQtOrd = 1;
								break;
							}
						}
					}
				}
			}

			// Drops the trailing space. A single-character list such as "0" is left unchanged.
			if ((strComp.Length > 1))
			{
				strComp = strComp.Remove(strComp.Length - 1, 1);
			}

			if (Orphys.m_Stimulation.enable)
			{
				// The channel name comes from casting voie minus 210 to eEcaptoo and printing the
				// enum name.
				m_strCmdStimulation = "ZGENEACQUI " + ((ClBD.eEcaptoo)(Orphys.m_Stimulation.voie - 210)).ToString() + " " + Orphys.m_Stimulation.NB + " " + Orphys.m_Stimulation.N2 + " " + Orphys.m_Stimulation.N3 + " " + Orphys.m_Stimulation.N1 + "\r";
			}
			else
			{
				m_strCmdStimulation = "";
			}

			string strTempo = MDIGTI2.Default.ConfigSynch.Text.ToUpper();
			if (strTempo != "SANS")
			{
				m_CmdLente2 = "";

				// The character at index 2 of the synchronisation text must be a digit; otherwise
				// byte.Parse throws.
				byte SYS_SYNCHRO = byte.Parse(strTempo.Substring(2, 1));
				if ((MDIGTI2.Default.optTrigH.Checked == true))
				{
					// The trigger option chooses the M or D suffix. The codeur and radar branches
					// below overwrite this command.
					m_CmdLente2 = $"ZCONFEF {SYS_SYNCHRO} M{'\r'}";
				}
				else
				{
					m_CmdLente2 = $"ZCONFEF {SYS_SYNCHRO} D{'\r'}";
				}

				// A launch command set here survives the plain EA branch, where ZGOI is used only
				// when it is still empty. The codeur, radar and EF-only branches replace it.
				m_strCmdLance = $"ZGOF {SYS_SYNCHRO}{'\r'}";

			}
			else
			{
				m_CmdLente2 = "";
			}

			// commande de lance à l'acqui
			// ---------------------------

			if ((_SYS_NBVoiesL > 0) || (_SYS_NBVoiesF > 0))
			{
				//On repete la boucle pour avoir la bonne vitesse pour toutes les voies
				//Initialise la variable temps et Nb Voies  
				//cas particulier en virgule on met une virgule

				strTablo[0] = strTablo[0].Replace(".", ",");

				// The decimal point is turned into a comma before float.Parse, which uses the
				// current culture. An unknown unit leaves UNITE_TEMPS at 1.
				switch (strTablo[1])
				{
					case "µs":
						UNITE_TEMPS = float.Parse(strTablo[0]) * 0.000001f;
						break;
					case "ms":
						UNITE_TEMPS = float.Parse(strTablo[0]) * 0.001f;
						break;
					case "s":
						UNITE_TEMPS = float.Parse(strTablo[0]);
						break;
					case "min":
						UNITE_TEMPS = float.Parse(strTablo[0]) * 60;
						break;
					case "h":
						UNITE_TEMPS = float.Parse(strTablo[0]) * 3600;
						break;
				}


				// "10 ms" gives 0.01, so 1000 points give a rate of 100000, which later selects
				// the ZAPR commands.
				fTemps = float.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) / UNITE_TEMPS;
				Filtres.FILTRE_FREQUENCE = fTemps;

				//20220616 : on ne peut pas melanger codeur incremntial et radar
				if (_SYS_NBVoiesL > 1)
				{
					CODEUR_INCREMENTAL = false;
				}

				if (_SYS_NBVoiesL > 1)
				{
					CODEUR_RADAR = false;
				}

				if ((CODEUR_INCREMENTAL == true))
				{
					//voie 1 est un codeur incremental
					m_CmdLente0 = "ZGOF" + "\r";
					m_CmdLente1 = "ZBIN" + "\r";
					m_CmdLente2 = "ZRPOSITION" + "\r";
					m_CmdLente3 = "ZCODINC" + "\r";
					m_strCmdLance = "ZLCODINC\r";
					fTemp = fTemps;
				}
				else if ((CODEUR_RADAR == true))
				{ // RADAR
					//modif radar le 26/06/2021
					m_CmdLente1 = "ZBIN" + "\r";
					m_CmdLente2 = "ZRADARAUTO" + "\r"; //calcul en 400uS avec un interne
					m_strCmdLance = "";
					// The radar retrieval asks for NB_MAX_DATA values and sends no launch command.
					m_strCmdRecupere = "ZRESUL! 0 " + NB_MAX_DATA + "\r"; //on recupere toutes les valeurs en INSTa Integrer
					fTemp = fTemps;
				}
				else if ((CODEUR_RADAR_2 == true))
				{ // RADAR
					//modif radar le 26/06/2021
					m_CmdLente1 = "ZBIN" + "\r";
					m_CmdLente2 = "ZECHO" + "\r"; //calcul en 400uS avec un interne "ZRADARAUTO"
					m_strCmdLance = "";
					m_strCmdRecupere = "ZRESUL! 0 " + 720 + "\r"; //on recupere toutes les valeurs en INSTa Integrer
					// RADAR_2 forces 720 points at 40000 Hz, a 25 µs step, which matches the step
					// used when decoding.
					_SYS_NBDATA = 720;
					fTemp = 40000f;
				}
				else
				{
					m_CmdLente0 = "ZBIN" + "\r";
					fTemp = fTemps; // 'on sauvegarde le vrai tempo

					if ((_SYS_NBVoiesF == 1) && (_SYS_NBVoiesL == 1))
					{
						//Force une voie lente en plus car ile s'agit d'un mixte Lent + Front
						m_CmdLente1 = DetermineCommandeLenteSeule4(strComp, ref fTemps, _SYS_NBDATA, ref LONG_GTI2LENT, true, 0, 0);
						// This mixed case of one EA and one EF channel is built in front mode.
						// That yields ZAPLEF, and twice the length is retrieved.
						if (m_strCmdLance.Length == 0)
						{
							m_strCmdLance = "ZGOI\r";
						}
						m_strCmdRecupere = "ZRESUL! 0 " + (LONG_GTI2LENT * 2) + "\r";
						fTemp = fTemps;
					}
					else if ((_SYS_NBVoiesF == 1) && (_SYS_NBVoiesL == 0))
					{
						// An EF-only setup uses ZPEF and launches with ZGOEF followed by the
						// address list, for example "ZGOEF 1".
						m_CmdLente1 = DetermineCommandeFront(strComp, fTemps, _SYS_NBDATA, ref LONG_GTI2LENT);
						m_strCmdLance = "ZGOEF " + strComp + "\r";
						m_strCmdRecupere = "ZRESUL! 0 " + LONG_GTI2LENT + "\r";
					}
					else if ((_SYS_NBVoiesF == 0) && (_SYS_NBVoiesL > 0))
					{
						m_CmdLente1 = DetermineCommandeLenteSeule4(strComp, ref fTemps, _SYS_NBDATA, ref LONG_GTI2LENT, false, mQtAbs, mQtOrd);
						if (m_strCmdLance.Length == 0)
						{
							m_strCmdLance = "ZGOI\r";
						}
						// One length per EA channel is retrieved, so 1801 points with 3 channels
						// asks for 5403 values.
						m_strCmdRecupere = "ZRESUL! 0 " + (LONG_GTI2LENT * _SYS_NBVoiesL) + "\r";
						fTemp = fTemps;
					}
					else
					{
						// Every other mix, such as two EF channels or one EF channel with several
						// EA channels, is refused.
						MessageBox.Show("Une seule voie 'analogique' avec une voie 'front'", "Erreur configuration");
						return false;
					}

					// Both null and empty results mean the timing could not be built.
					if (string.IsNullOrEmpty(m_CmdLente1))
					{
						MessageBox.Show("Temps d'acquistion mal dimensionné \n    ('trop long' ou 'trop court')", "Erreur configuration");
						return false;
					}
				}

				FREQUENCE_ECH = fTemp;
				for (int ibcl = 0; ibcl < ClsVariables.Courbes.Signal.Count; ibcl++)
				{
					LocalSignal = ClsVariables.Courbes.Signal[ibcl];
					// Every signal gets the same step, the inverse of the final rate. For example,
					// 28571.43 Hz gives 35 µs.
					LocalSignal.TimeStep = 1 / fTemp;
					ClsVariables.Courbes.Signal[ibcl] = LocalSignal;
				}
				tRetour = true;
				if (UN_SUR_N_LOGICIEL != 1 && _SYS_NBVoiesR > 0)
				{
					MessageBox.Show("Impossible de configurer l'interface avec ces données.", "Erreur Programmation");
					tRetour = false;
				}
			}

			// From here _SYS_NBVoiesL counts EF channels too. Launch, GetDataH8Rapide and
			// xDonwloadDATA_1 all depend on this combined count.
			_SYS_NBVoiesL += _SYS_NBVoiesF;
			// The status text uses the step of the first signal, which is left unchanged when no
			// channel was selected.
			float achart = (float)(1d / ClsVariables.Courbes.Signal[0].TimeStep);
			string strMess = "Tech ramené à : " + gData.MiseEnFormeTemps(1 / achart, false) + " -- Durée ramenée à : " + gData.MiseEnFormeTemps((_SYS_NBDATA - 1) / achart, false);
			MDIGTI2.Default.toolErreurBarre.Text = strMess;
			return tRetour;
		}

		private static void LanceAcquiH8()
		{
			if ((m_CmdLente0.Length != 0))
			{
				xFuncEnvoiCommande(m_CmdLente0);
			}

			if ((m_CmdLente1.Length != 0))
			{
				xFuncEnvoiCommande(m_CmdLente1);
			}

			if ((m_CmdLente2.Length != 0))
			{
				xFuncEnvoiCommande(m_CmdLente2);
			}

			if ((m_CmdLente3.Length != 0))
			{
				xFuncEnvoiCommande(m_CmdLente3);
			}


			// Stimulation replaces the launch command only when a launch command exists. With an
			// empty launch, neither is sent.
			if ((m_strCmdLance.Length != 0))
			{
				if (!Orphys.m_Stimulation.enable)
				{
					xFuncEnvoiCommande(m_strCmdLance);
				}
				else
				{
					xFuncEnvoiCommande(m_strCmdStimulation);
				}
			}

			if ((m_strCmdRecupere.Length != 0))
			{
				xFuncEnvoiCommande(m_strCmdRecupere);
			}
			// Set once all commands have been sent, including the retrieval request.
			gData.RUN_VIDEO = true;

			if (CODEUR_RADAR_2) System.Threading.Thread.Sleep(5);
		}

		private static void StopAcquiH8()
		{
			//stop l'acquisition
			if ((CODEUR_INCREMENTAL == true))
			{
				// Incremental codeur mode stops with ZSCODINC alone. The retrieval reset, the
				// two-character command and the buffer clear are skipped.
				xFuncEnvoiCommande("ZSCODINC\r");
				return;
			}

            xFuncEnvoiCommande("ZRESUL 0 1" + "\r");
			Orphys.FuncEnvoiCommande("\u007F\0");

			BUFFER_H8 = "";
		}

		private static int GetDataH8Rapide(long ms)
		{
            float L_2;
            float L_3;
			byte posBcl;
			long sizeTMP;
			long t;
			short j;
			int debug = 0;

			// The byte target is (length + 1) × 2 × channels, so 1801 with 2 channels gives 7208.
			// The ms limit counts from the start of the loop and is not reset by incoming data.
			sizeTMP = (LONG_GTI2LENT + 1) * 2 * _SYS_NBVoiesL;
			t = Environment.TickCount;
			do
			{
				Application.DoEvents();
				// envoi les donnees binaires
				BUFFER_H8 += _FuncRecoitdonnee(2, ref debug);
			} while ((BUFFER_H8.Length < sizeTMP) && ((t + ms) > Environment.TickCount));

			// The row width is the total number of 16-bit values received, times the quantum.
			sizeTMP = BUFFER_H8.Length / 2;
			tabGTI2Lent = new float[_SYS_NBVoiesL, (SYS_QuantumTempLENT * sizeTMP)];
			ADRESSE_H8 = 0;

			if ((_SYS_NBVoiesL > 0))
			{
				int parseBuffer;
				int adressePos;
				int posVoies1 = 0;
				int nbVoies2 = _SYS_NBVoiesL;

				// Up to four channels, samples are packed channel after channel in each frame.
				// With more than four, each frame has 16 slots and the slot position comes from
				// TabAddrF.
				if (_SYS_NBVoiesL > 4)
				{
					nbVoies2 = 16;
				}

				for (posBcl = 0; posBcl < _SYS_NBVoiesL; posBcl++)
				{
					int xBouncle = 1;
					if (nbVoies2 > 15)
					{
						posVoies1 = TabAddrF[posBcl];
					}
					else
					{
						posVoies1 = posBcl;
					}

					if ((xBouncle == 1))
					{

						for (int ib = 0; ib < (BUFFER_H8.Length / 2 / nbVoies2); ib++)
						{
							// Channel c of frame ib starts at byte 2c + 2 × ib × stride. With two
							// channels, c = 1 and ib = 3 read bytes 14 and 15, low byte first.
							parseBuffer = ((posVoies1 * 2) + (2 * ib * nbVoies2));
							adressePos = parseBuffer + 1;
							L_3 = (byte)BUFFER_H8[adressePos];
							L_2 = (byte)BUFFER_H8[parseBuffer];
							tabGTI2Lent[posBcl, ib * SYS_QuantumTempLENT] = L_2 + (L_3 * 256);

							// With a quantum above 1 the sample fills the following columns, with
							// zeros when EF channels exist and with copies otherwise.
							if ((SYS_QuantumTempLENT > 1))
							{
								try
								{
									L_3 = L_2 + (L_3 * 256f);
									for (j = 1; j < SYS_QuantumTempLENT; j++)
									{
										if ((_SYS_NBVoiesF > 0))
										{
											tabGTI2Lent[posBcl, ib * SYS_QuantumTempLENT + j] = (float)(0);
										}
										else
										{
											tabGTI2Lent[posBcl, ib * SYS_QuantumTempLENT + j] = L_3;
										}
									}
								}
								catch
								{
								}
							}
							ADRESSE_H8 += 1;
						}
					}
				}


				/// SUPPRESSION DES VALEURS LUES
				ADRESSE_H8 = BUFFER_H8.Length / 2 / nbVoies2;
				// Only whole frames are consumed, and any remainder waits for the next call. With
				// 1002 bytes and 2 channels, 250 frames use 1000 bytes, 2 remain, and 500 values
				// are returned.
				ADRESSE_H8 *= nbVoies2;
				if ((ADRESSE_H8 * 2 >= BUFFER_H8.Length))
				{
					BUFFER_H8 = "";
				}
				else
				{
					BUFFER_H8 = BUFFER_H8.Remove(0, ADRESSE_H8 * 2);
				}
				ADRESSE_H8 *= _SYS_NBVoiesL;
				ADRESSE_H8 /= nbVoies2;
				ADRESSE_H8 *= SYS_QuantumTempLENT;
			}
			return ADRESSE_H8;
		}

		private static int GetDataH8Codeur(long ms)
		{
			long t;

			// Reads for the full ms period, without a byte target, and returns the buffer length.
			t = Environment.TickCount;
			do
			{
				Application.DoEvents();
				BUFFER_H8 += _FuncRecoitdonnee(2);
			} while ((t + ms) > Environment.TickCount);

			return BUFFER_H8.Length;
		}

		#endregion

		#region "Routine graphique de transfert"
		// ---------------------------------------------------------------
		// Lance l'acquisition en spectro en fond - batch
		// ---------------------------------------------------------------
		private static int lngTime = 0;
		public static void GetSpectro(int TempPose, int NbPoses, out float[] Spectre, bool VersionNoire)
		{
			// With the port closed, Spectre stays a one-element zero array.
			Spectre = new float[1];

			string strVoies1 = "ZBIN\r";
			string strAcqui1;

			if (VersionNoire)
			{
				// VersionNoire only changes one numeric argument of the fixed ZAPL1 setup sent
				// before ZSPECTRO.
				strAcqui1 = "ZAPL1 0 500 32 1\r"; //imposer une lente NEWSTATION
			}
			else
			{
				strAcqui1 = "ZAPL1 0 500 52 1\r"; //imposer une lente
			}

			string strSpectro = "ZSPECTRO " + NbPoses + " " + TempPose + "\r";

			if ((SSCom.IsOpen()))
			{
				// On prepare l'interface
				xFuncVideBuffer();
				// Emptying the port and BUFFER_H8 first keeps earlier acquisition bytes out of the
				// spectrum.
				xFuncEnvoiCommande(strVoies1);
				xFuncEnvoiCommande(strAcqui1);
				xFuncEnvoiCommande(strSpectro);
				long t;
				int debug = 0;
				// envoi les donnees binaires

				t = Environment.TickCount;
				// Reads until 1000 characters or 2000 ms from the start, whichever comes first.
				BUFFER_H8 = "";
				do
				{
					Application.DoEvents();
					BUFFER_H8 += _FuncRecoitdonnee(2, ref debug);
				} while ((BUFFER_H8.Length < 1000) && ((t + 2000) > Environment.TickCount));

				Spectre = new float[BUFFER_H8.Length / 2];
				byte ptr1 = 0;
				byte ptr2 = 0;
				for (int ibcl = 0; ibcl < (BUFFER_H8.Length / 2); ibcl++)
				{
					ptr1 = (byte)BUFFER_H8[ibcl * 2];
					ptr2 = (byte)BUFFER_H8[ibcl * 2 + 1];
					// Each pair of bytes is read low byte first and divided by 64, so 0x40 then
					// 0x01 gives 320 / 64 = 5.
					Spectre[ibcl] = ptr1 + (ptr2 * 256);
					Spectre[ibcl] /= 64f;
				}
			}
		}

		// routine normale
		public static int xDonwloadDATA_1()
		{
			#region "recupere les valeurs rapides + lentes"
			// The path is chosen from the flags set by xConfigAcqui: incremental codeur, first
			// radar, second radar, or else the plain sample stream. Each path appends points to
			// m_InitTab and returns a running count.
			int nbActu = 0;
			short PosBcl;
			short idbcl = 1;
			short num;
			float tensionfin;
			int tmp = 0;
			byte tmpv = 0;

			//On recupere le nouveau temps
			if ((_SYS_NBVoiesL > 0))
			{
				//' si c'est du codeur
				if (CODEUR_INCREMENTAL == true)
				{
					nbActu = GetDataH8Codeur(100);
					//'parse le fichier pour la detection du codeur

					// on recupere l'adresse associee á la premiere voie
					for (PosBcl = 0; PosBcl < ClsVariables.Courbes.Signal.Count; PosBcl++)
					{
						// Finds the first signal with an EA Numserie. Its points hold the codeur
						// data.
						num = ClsVariables.Courbes.Signal[PosBcl].Numserie;
						if ((num >= (int)ClBD.eVoiesLAB.EA0 && num <= (int)ClBD.eVoiesLAB.EA7))
						{
							break;
						}
					}

					idbcl = 0;
					tmp = (int)OLD_TIME_H8;
					var signal = ClsVariables.Courbes.Signal[PosBcl];

					// Records are 12 bytes long. This code reads the time from bytes 0 to 3 and
					// the value from bytes 4 and 5.
					while ((BUFFER_H8.Length >= 12))
					{
						byte Lbit0;
						byte Lbit1;
						byte Lbit2;
						byte Lbit3;

						float[]
							columnTens = new float[2],
							columnTime = new float[2];

						Lbit0 = (byte)BUFFER_H8[0];
						Lbit1 = (byte)BUFFER_H8[1];
						Lbit2 = (byte)BUFFER_H8[2];
						Lbit3 = (byte)BUFFER_H8[3];
						// The high word is scaled by 65535 as in FuncRecoiVal32bits. Bytes 0x40,
						// 0x1F, 0, 0 give 8000 × 0.000000125 = 0.001 s.
						columnTime[0] = 0.000000125f * (Lbit0 + (Lbit1 * 256f) + ((Lbit2 + (Lbit3 * 256f)) * 65535f));

						Lbit0 = (byte)BUFFER_H8[4];
						Lbit1 = (byte)BUFFER_H8[5];
						columnTens[0] = Lbit0 + (Lbit1 * 256);
						columnTens[0] = gData.TensionCalculCodeur((int)columnTens[0], ClsVariables.Courbes.Signal[PosBcl], false);

						// On enleve le debut de la chaine de caractere
						BUFFER_H8 = BUFFER_H8.Remove(0, 12);
						// The first record of an acquisition sets the time origin.
						if ((signal.m_InitTab.Count == 0))
						{
							FIRST_TIME_H8 = columnTime[0];
						}

						columnTime[0] -= FIRST_TIME_H8;

						// A time beyond the configured duration is stored at the last step
						// position instead.
						if (columnTime[0] > (_SYS_NBDATA * signal.TimeStep))
						{
							signal.m_InitTab.Add(new PointF((float)((_SYS_NBDATA - 1) * signal.TimeStep), columnTens[0]));
						}
						else
						{
							signal.m_InitTab.Add(new PointF(columnTime[0], columnTens[0]));
						}

						OLD_TIME_H8 = signal.m_InitTab.Count;
						if ((columnTime[0] >= Math.Round(_SYS_NBDATA * signal.TimeStep, 5)))
						{
							OLD_TIME_H8 = _SYS_NBDATA;
						}
						if ((OLD_TIME_H8 > _SYS_NBDATA))
						{
							OLD_TIME_H8 = _SYS_NBDATA;
						}
						tmp = (int)OLD_TIME_H8;
						// stockage du pointeur
						SYS_ACTU_L = tmp;
						// Stops once _SYS_NBDATA points are reached. Records still in BUFFER_H8
						// are not decoded.
						if ((OLD_TIME_H8 == _SYS_NBDATA))
						{
							break;
						}
					}
					signal.NbData = (int)OLD_TIME_H8;
					ClsVariables.Courbes.Signal[PosBcl] = signal;
				}
				// est ce du codeur RADAR
				else if ((CODEUR_RADAR == true))
				{
					nbActu = GetDataH8Codeur(100);

					//' si c'est du codeur RADAR
					var signal = ClsVariables.Courbes.Signal[0];

					//On va lire les 2 bits correspondant à la voie radar
					while ((BUFFER_H8.Length >= 2))
					{
						// Each radar value is 2 bytes, low byte first, converted with the same
						// formula as xAcquiSelectionVoie.
						byte bitsH = (byte)BUFFER_H8[0];
						float Ldata = (((float)(byte)BUFFER_H8[1]) * 256) + bitsH;
						Ldata = (Ldata * 25) + 320;
						Ldata /= 1000000;
						Ldata *= 340.29f;
						Ldata /= 2;

						// Times come from the point index rather than from the data, so the point
						// at index 10 is placed at 0.3277.
						float tempsCalcule = (float)Math.Round((0.03277f) * signal.m_InitTab.Count, 5);

						if (tempsCalcule > (_SYS_NBDATA * signal.TimeStep))
						{
							signal.m_InitTab.Add(new PointF((float)((_SYS_NBDATA - 1) * signal.TimeStep), Ldata));
						}
						else
						{
							signal.m_InitTab.Add(new PointF(tempsCalcule, Ldata));
						}

						// On enleve le debut de la chaine de caractere
						BUFFER_H8 = BUFFER_H8.Remove(0, 2);
						OLD_TIME_H8 = signal.m_InitTab.Count;

						if ((tempsCalcule >= Math.Round(_SYS_NBDATA * signal.TimeStep, 5)))
						{
							OLD_TIME_H8 = _SYS_NBDATA;
						}
						if ((OLD_TIME_H8 > _SYS_NBDATA))
						{
							OLD_TIME_H8 = _SYS_NBDATA;
						}
						tmp = (int)OLD_TIME_H8;

						// stockage du pointeur
						SYS_ACTU_L = tmp;
						if ((OLD_TIME_H8 == _SYS_NBDATA))
						{
							break;
						}
					}

					signal.NbData = (int)OLD_TIME_H8;
					ClsVariables.Courbes.Signal[0] = signal;
				}
				// est ce du codeur RADAR
				else if ((CODEUR_RADAR_2 == true))
				{
					nbActu = GetDataH8Codeur(100);

					//' si c'est du codeur RADAR
					var signal = ClsVariables.Courbes.Signal[0];

					//On va lire les 2 bits correspondant à la voie radar
					while ((BUFFER_H8.Length >= 2))
					{
						byte bitsH = (byte)BUFFER_H8[0];
						float Ldata = (((float)(byte)BUFFER_H8[1]) * 256) + bitsH;
						// RADAR_2 values are divided by 10000, so 12345 gives 1.2345. They are
						// spaced 25 µs apart to match the 40000 Hz set in xConfigAcqui.
						Ldata = (Ldata / 10000);

						float tempsCalcule = (float)Math.Round((0.000025) * signal.m_InitTab.Count, 5);

						if (tempsCalcule > (_SYS_NBDATA * signal.TimeStep))
						{
							signal.m_InitTab.Add(new PointF((float)((_SYS_NBDATA - 1) * signal.TimeStep), Ldata));
						}
						else
						{
							signal.m_InitTab.Add(new PointF(tempsCalcule, Ldata));
						}

						// On enleve le debut de la chaine de caractere
						BUFFER_H8 = BUFFER_H8.Remove(0, 2);
						OLD_TIME_H8 = signal.m_InitTab.Count;

						if ((tempsCalcule >= Math.Round(_SYS_NBDATA * signal.TimeStep, 5)))
						{
							OLD_TIME_H8 = _SYS_NBDATA;
						}
						if ((OLD_TIME_H8 > _SYS_NBDATA))
						{
							OLD_TIME_H8 = _SYS_NBDATA;
						}
						tmp = (int)OLD_TIME_H8;

						// stockage du pointeur
						SYS_ACTU_L = tmp;
						if ((OLD_TIME_H8 == _SYS_NBDATA))
						{
							break;
						}
					}

					signal.NbData = (int)OLD_TIME_H8;
					ClsVariables.Courbes.Signal[0] = signal;
				}
				else
				{
					nbActu = GetDataH8Rapide(100);
					if ((nbActu > 0))
					{
						PosBcl = 0;
						for (PosBcl = 0; PosBcl < _SYS_NBVoiesL; PosBcl++)
						{
							// Signals are visited in TabAddr order, and tmpv moves to the next
							// tabGTI2Lent row for each EA or EF signal, matching the row order of
							// GetDataH8Rapide.
							num = ClsVariables.Courbes.Signal[TabAddr[PosBcl]].Numserie;
							if ((num >= (int)ClBD.eVoiesLAB.EA0 && num <= (int)ClBD.eVoiesLAB.EA7) || (num >= (int)ClBD.eVoiesLAB.EF0 && num <= (int)ClBD.eVoiesLAB.EF3))
							{
								var signal = ClsVariables.Courbes.Signal[TabAddr[PosBcl]];

								idbcl = 0;
								for (idbcl = 0; idbcl < (nbActu / _SYS_NBVoiesL); idbcl++)
								{
									// Rythme 0 converts the raw count with TensionCalcul2. Other
									// channels keep the rounded raw count.
									if (signal.Info.Rythme == 0)
									{
										//'Parse le code analogique
										tensionfin = gData.TensionCalcul2((int)Math.Round((double)tabGTI2Lent[tmpv, idbcl], 0), signal, false, false);
										// on stocke uniquement les informations analogiques
									}
									else
									{
										tensionfin = (float)Math.Round(tabGTI2Lent[tmpv, idbcl], 0);
									}

									// Continues from NbDipsoData, so successive calls extend the
									// curve without a time gap.
									float valTmp11 = (float)Math.Round((signal.NbDipsoData + idbcl) * signal.TimeStep, 10);
									signal.m_InitTab.Add(new PointF(valTmp11, tensionfin));
								}

								// 500 values over 2 channels add 250 points to each channel.
								tensionfin = (float)nbActu / _SYS_NBVoiesL + signal.NbDipsoData;
								signal.NbDipsoData = (int)tensionfin;
								signal.NbData = signal.NbDipsoData;
								ClsVariables.Courbes.Signal[TabAddr[PosBcl]] = signal;
								tmpv++;
							}
						}
					}
					SYS_ACTU_L += nbActu;
					tmp = SYS_ACTU_L;
					// The returned count is capped at _SYS_NBDATA points per channel, while
					// SYS_ACTU_L keeps growing.
					if ((SYS_ACTU_L / _SYS_NBVoiesL > _SYS_NBDATA))
					{
						tmp = _SYS_NBDATA * _SYS_NBVoiesL;
					}
				}

			}
			return tmp;
			#endregion
		}
		// routine de transfert des parametres codeurs lus pendant l acquisition
		// ce ne sont pas des valeurs
		public static int xDonwloadDATA_2()
		{
			return 0;
		}
		#endregion

	}
}
