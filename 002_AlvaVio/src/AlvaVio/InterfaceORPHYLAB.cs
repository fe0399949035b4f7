using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlvaVio
{
	// Pilote de l'interface ORPHY LAB (liaison série filaire ou Bluetooth), à côté de InterfaceMOrphy et InterfaceCAPTO2ALL.
	// Commandes d'un caractère reprises d'Orphys : "6"+octet (binaire/ASCII), "m" (stop), "+" (dernière commande),
	// '@'+n (lecture 16 bits de la voie n) ; les commandes longues gardent le format "Zxxx ...\r" des interfaces sœurs.
	// Voies (ClBD.eVoiesLAB) : n = Numserie - 232 -> 0..7 EA0..EA7, 8..15 UAD1..IAD4 (multimètre), 16..19 EF0..EF3 (fronts).
	internal sealed class InterfaceORPHYLAB
	{
		public static string ComSerie = "";
		public static bool m_bluetooth = false;
		public static bool m_Secteur = false;
		public static bool GENE_EN_COURS = false;
		public static byte _SYS_NBVoiesR;
		public static byte _SYS_NBVoiesL;
		public static int _SYS_NBDATA;
		public static long LONG_GTI2LENT;

		private const int NB_MAX_DATA = 60000;
		private const int PREMIERE_VOIE = (int)ClBD.eVoiesLAB.EA0;
		private const int VITESSE_LENTE = 9600;
		private const int VITESSE_RAPIDE = 115200;
		private static int m_Vitesse = VITESSE_LENTE;
		private static SerialCOMM SSCom = new SerialCOMM();
		private static string m_strVersion = "";
		private static string m_CmdConfig = "";
		private static string m_CmdSynchro = "";
		private static string m_strCmdLance = "";
		private static string m_strCmdRecupere = "";
		private static string m_strCmdStimulation = "";
		private static string BUFFER_H8 = "";
		private static int SYS_ACTU_L = 0;
		private static short[] TabAddr = new short[20];   // ordre d'acquisition -> index du signal
		private static short[] OldCAPTEUR = new short[4];
		private static byte[] OldGAMME = new byte[4];

		#region "Connexion"
		// ORPHYLAB_DETECT et la table du générateur ne sont alloués qu'ici ; la taille large (Initialize2)
		// couvre les 4 prises et 20 valeurs de l'ORPHY LAB et reste juste pour InterfaceCAPTO2ALL qui partage l'enregistrement
		private static void InitStructures()
		{
			if (Orphys.OrphyLABDetect.RECO == null)
				Orphys.OrphyLABDetect.Initialize2();
			if (Orphys.Generateur.BufferOut == null)
				Orphys.Generateur.Initialize();
		}

		public static long xConnexion(bool Reconnect = true)
		{
			int result = 0;
			InitStructures();
			if (SSCom.IsOpen())
				SSCom.ComClose();
			if (ComSerie.Length > 0)
			{
				try
				{
					result = SSCom.ComOpen(ComSerie, m_Vitesse, true);
					// une ORPHY LAB qui vient d'être rebranchée répond après son démarrage : un second essai
					if (result <= 0 && Reconnect)
					{
						gData.WaitTime(300);
						result = SSCom.ComOpen(ComSerie, m_Vitesse, true);
					}
				}
				catch
				{
					result = 0;
				}
			}
			return result > 0 ? result : 0;
		}

		public static bool xIsConnected(ref string strVersion, bool Reconnect)
		{
			strVersion = "";
			xdeconnexion();
			if (xConnexion(Reconnect) <= 0)
				return false;
			// la boîte doit répondre à la demande de version (envoi en cours arrêté avant)
			xFuncVideBuffer();
			strVersion = xBOOTVersions();
			return strVersion.Length > 0;
		}

		public static void xdeconnexion()
		{
			if (gData._Config_Logiciel.SeriePermanent == 0)
				SSCom.ComClose();
		}

		public static void Disconnect()
		{
			try
			{
				if (SSCom.IsOpen())
					SSCom.ComClose();
			}
			catch
			{
			}
		}

		// vrai si la boîte est alimentée par le secteur (elle accepte alors la vitesse rapide et les fréquences hautes)
		public static bool IsSecteur()
		{
			int val = 0;
			if (!SSCom.IsOpen() && xConnexion(false) <= 0)
				return false;
			xFuncVideBuffer();
			SSCom.Write("ZSECTEUR\r");
			m_Secteur = (xFuncRecoiVal8bits(ref val) > 0) && (val == 1);
			return m_Secteur;
		}

		// change la vitesse de la liaison série : la boîte d'abord, puis le port à la même vitesse
		public static void ChangeVitesse(bool Rapide)
		{
			int vitesse = Rapide ? VITESSE_RAPIDE : VITESSE_LENTE;
			if (vitesse == m_Vitesse)
				return;
			// port fermé : on l'ouvre à l'ancienne vitesse pour prévenir la boîte
			if (SSCom.IsOpen() || xConnexion(false) > 0)
			{
				SSCom.Write("ZVITESSE " + vitesse + "\r");
				gData.WaitTime(50);
				m_Vitesse = vitesse;
				xConnexion(false);
			}
		}
		#endregion

		#region "Primitives de lecture et ecriture"
		public static bool xFuncEnvoiCommande(string Commande)
		{
			try
			{
				if (SSCom.IsOpen())
				{
					SSCom.Write(Commande);
					gData.WaitTime(50);
					return true;
				}
			}
			catch
			{
			}
			return false;
		}

		// attend nbOctets octets au plus Overflow ms ; renvoie vrai s'ils sont arrivés
		private static bool AttendOctets(int nbOctets, int Overflow)
		{
			long t = Environment.TickCount;
			while ((SSCom.InputLen() < nbOctets) && ((t + Overflow) >= Environment.TickCount))
			{
				System.Threading.Thread.Sleep(1);
			}
			return SSCom.InputLen() >= nbOctets;
		}

		public static int xFuncRecoiVal16bits(ref int ValRecue)
		{
			return xFuncRecoiVal16bits(ref ValRecue, 500);
		}

		public static int xFuncRecoiVal16bits(ref int ValRecue, int Overflow)
		{
			try
			{
				if (SSCom.IsOpen() && AttendOctets(2, Overflow))
				{
					ValRecue = SSCom.Read16bits();
					return 2;
				}
			}
			catch
			{
			}
			return 0;
		}

		private static int xFuncRecoiVal8bits(ref int ValRecue)
		{
			try
			{
				if (SSCom.IsOpen() && AttendOctets(1, 500))
				{
					ValRecue = SSCom.Read8bits();
					return 1;
				}
			}
			catch
			{
			}
			return 0;
		}

		// lit jusqu'au caractère de fin (exclu) ou 800 ms sans rien recevoir
		private static string _FuncRecoitdonnee(char CharFin)
		{
			string DataRecu = "";
			try
			{
				long temps = Environment.TickCount;
				while (SSCom.IsOpen() && (DataRecu.IndexOf(CharFin) < 0) && ((temps + 800) > Environment.TickCount))
				{
					if (SSCom.InputLen() > 0)
					{
						DataRecu += SSCom.Read();
						temps = Environment.TickCount;
					}
					else
						System.Threading.Thread.Sleep(1);
				}
			}
			catch
			{
			}
			int fin = DataRecu.IndexOf(CharFin);
			return fin >= 0 ? DataRecu.Substring(0, fin) : DataRecu;
		}

		// arrête l'envoi en cours ("m") puis jette tout ce qui reste reçu
		public static bool xFuncVideBuffer()
		{
			BUFFER_H8 = "";
			try
			{
				if (SSCom.IsOpen())
				{
					SSCom.Write("m");
					gData.WaitTime(20);
					while (SSCom.InputLen() != 0)
					{
						SSCom.Read();
						gData.WaitTime(10);
					}
				}
			}
			catch
			{
			}
			return true;
		}
		#endregion

		#region "Versions"
		public static string xVersions()
		{
			return m_strVersion;
		}

		public static string xBOOTVersions()
		{
			if (SSCom.IsOpen())
			{
				SSCom.Write("Þ");
				m_strVersion = _FuncRecoitdonnee('\r').Trim();
			}
			return m_strVersion;
		}
		#endregion

		#region "Mode multimetres"
		// ZRECO renvoie 48 octets : 4 fronts (16 bits), 4 GAMME, 4 RECO (-1000), puis ADC[0..15] en 16 bits poids faible d'abord
		public static bool xModeMultiMetre()
		{
			InitStructures();
			if (!SSCom.IsOpen())
				return false;
			SSCom.Write("ZRECO\r");
			if (!AttendOctets(48, 1000))
			{
				Orphys.DEBUG_STR = " (Err Lent1 : " + SSCom.InputLen() + " ) ";
				SSCom.Read();
				return false;
			}
			string rep = SSCom.Read();
			for (int i = 0; i < 4; i++)
			{
				Orphys.OrphyLABDetect.FRONT[i] = rep[2 * i] + rep[2 * i + 1] * 256;
				Orphys.OrphyLABDetect.GAMME[i] = (byte)rep[8 + i];
				Orphys.OrphyLABDetect.RECO[i] = (short)((byte)rep[12 + i] + 1000);
				// detection de nouvelles connexions
				if (Orphys.OrphyLABDetect.RECO[i] != OldCAPTEUR[i] || Orphys.OrphyLABDetect.GAMME[i] != OldGAMME[i])
					Orphys.OrphyLABDetect.NEW_CONNECT[i] = true;
				OldCAPTEUR[i] = Orphys.OrphyLABDetect.RECO[i];
				OldGAMME[i] = Orphys.OrphyLABDetect.GAMME[i];
				// capteurs sans gamme (fréquence, flexiforce, vitesse)
				short reco = Orphys.OrphyLABDetect.RECO[i];
				if (reco == Orphys.FREQUENCE || reco == Orphys.FLEXIFORCE || reco == Orphys.VITESSE)
					Orphys.OrphyLABDetect.GAMME[i] = 0;
			}
			for (int i = 0; i < 16; i++)
			{
				Orphys.OrphyLABDetect.ADC[i] = rep[16 + 2 * i] + rep[17 + 2 * i] * 256;
			}
			Orphys.DEBUG_STR = Orphys.OrphyLABDetect.RECO[0] + " " + Orphys.OrphyLABDetect.RECO[1] + " " + Orphys.OrphyLABDetect.RECO[2] + " " + Orphys.OrphyLABDetect.RECO[3]
				+ " //" + Orphys.OrphyLABDetect.GAMME[0] + " " + Orphys.OrphyLABDetect.GAMME[1] + " " + Orphys.OrphyLABDetect.GAMME[2] + " " + Orphys.OrphyLABDetect.GAMME[3]
				+ "//  [" + DateTime.Now.Second + "] ";
			return true;
		}

		public static bool xModeMultiMetreDB15()
		{
			return xModeMultiMetre();
		}

		// lecture rapide : seulement les voies affichées, par '@'+n (RECO et GAMME gardent leurs valeurs)
		public static bool xModeMultiMetreRapide()
		{
			InitStructures();
			bool lu = false;
			int val = 0;
			for (int n = 0; n < 20; n++)
			{
				if (!ClsVariables.Courbes.IsPresentBool(PREMIERE_VOIE + n))
					continue;
				SSCom.Write(((char)('@' + n)).ToString());
				if (xFuncRecoiVal16bits(ref val) <= 0)
					return false;
				if (n < 16)
					Orphys.OrphyLABDetect.ADC[n] = val;
				else
					Orphys.OrphyLABDetect.FRONT[n - 16] = val;
				lu = true;
			}
			return lu;
		}

		// valeur brute de la voie (ADC ou front) d'un signal de l'ORPHY LAB, -1 si ce n'en est pas un
		private static int ValeurBrute(int Numserie)
		{
			int n = Numserie - PREMIERE_VOIE;
			if (n < 0 || n >= 20)
				return -1;
			return n < 16 ? Orphys.OrphyLABDetect.ADC[n] : Orphys.OrphyLABDetect.FRONT[n - 16];
		}

		public static float xAcquiSelectionVoie(ClBD._AFFICHE_SIGNAL_N source, bool Reel)
		{
			int brut = ValeurBrute(source.Numserie);
			if (brut < 0)
				return 0;
			if (source.Info.RADAR > 0)
			{
				// temps d'écho en µs (25 par unité + 320), vitesse du son 340.29 m/s, aller-retour
				return ((brut * 25f) + 320f) / 1000000f * 340.29f / 2;
			}
			return gData.TensionCalcul2(brut, source, Reel, true);
		}

		// ajoute ou retire "Branché sur Cx" selon le capteur reconnu sur chaque prise
		public static void xAcceuilTP(ref ComboBox Xcombo, int RECO, byte GAMME)
		{
			for (int i = 0; i < 4; i++)
			{
				string strPrise = "Branché sur C" + (i + 1);
				if ((Orphys.OrphyLABDetect.RECO[i] == RECO) && (Orphys.OrphyLABDetect.GAMME[i] == GAMME) && !Xcombo.Items.Contains(strPrise))
					Xcombo.Items.Add(strPrise);
				else if ((Orphys.OrphyLABDetect.RECO[i] == Orphys.DEFAULT_POSITION3) && Xcombo.Items.Contains(strPrise))
					Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf(strPrise));
			}
		}
		#endregion

		#region "Acquisition temporelle"
		public static short xCalculNbPtsAcqui(float temps)
		{
			// au-delà de 3.36 s (temps en ms) : 10000 points, sinon 1000
			return (short)((temps / 1000) > 3.36 ? 10000 : 1000);
		}

		// ZAPL <nb points> <période µs> <voies...> : une trame = un mot 16 bits par voie, dans l'ordre donné
		public static bool xConfigAcqui()
		{
			if (ClsVariables.Courbes.Signal.Count == 0)
				return false;
			// le générateur réglé depuis la dernière acquisition part avant celle-ci (le GTI2 le
			// fait dans la boucle d'acquisition), pour que l'entrée rebouclée le montre déjà
			xGenereSignal();

			_SYS_NBVoiesR = 0;
			_SYS_NBVoiesL = 0;
			_SYS_NBDATA = int.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) + 1;
			SYS_ACTU_L = 0;
			BUFFER_H8 = "";
			Orphys.GTIConfig.Calibrage = 0;
			m_CmdConfig = "";
			m_CmdSynchro = "";
			m_strCmdLance = "";
			m_strCmdRecupere = "";
			string strVoies = "";

			for (int i = 0; i < (ClsVariables.Courbes.LenNormal + ClsVariables.Courbes.LenVirtuel); i++)
			{
				ClsVariables.Courbes.Signal[i].m_InitTab.Clear();
				ClsVariables.Courbes.Signal[i].m_ActuTab.Clear();
				ClsVariables.Courbes.Signal[i].m_TmpTab.Clear();
			}
			for (short i = 0; i < ClsVariables.Courbes.LenNormal; i++)
			{
				ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[i];
				signal.NbData = 0;
				signal.NbDipsoData = 0;
				signal.NbMaxData = _SYS_NBDATA;
				signal.QuantumTemp = 1;
				ClsVariables.Courbes.Signal[i] = signal;
				int n = signal.Numserie - PREMIERE_VOIE;
				if (n >= 0 && n < 20 && _SYS_NBVoiesL < TabAddr.Length)
				{
					TabAddr[_SYS_NBVoiesL++] = i;
					strVoies += " " + n;
				}
			}
			if (_SYS_NBVoiesL == 0)
				return false;

			// durée totale : "<valeur> <unité>"
			string[] strTablo = MDIGTI2.Default.ConfigUnitCmb.Text.Split(' ');
			float duree = float.Parse(strTablo[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
			switch (strTablo.Length > 1 ? strTablo[1] : "s")
			{
				case "µs": duree *= 0.000001f; break;
				case "ms": duree *= 0.001f; break;
				case "min": duree *= 60; break;
				case "h": duree *= 3600; break;
			}
			float fEch = float.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) / duree;
			FuncMaths.Filtres.FILTRE_FREQUENCE = fEch;

			// période mini : 10 µs par voie, 1 µs par voie sur secteur ; sinon on ramène la fréquence
			float periode = 1000000f / fEch;
			float periodeMin = _SYS_NBVoiesL * (m_Secteur ? 1f : 10f);
			if (periode < periodeMin)
				periode = periodeMin;
			periode = (float)Math.Round(periode, 0);
			fEch = 1000000f / periode;

			// seuil sur une voie analogique (celle que CalculSeuil a retenue, celle de TraitementTRIG) :
			// la boîte déclenche au passage du niveau du curseur (12 bits), avancé de 50 points vers le front
			// sans PreTRIG comme le GTI2, pour que TraitementTRIG trouve le passage exact dans les points reçus
			string strSynchro = MDIGTI2.Default.ConfigSynch.Text.ToUpper();
			int voieSeuil = -1;
			int iTrig = (MDIGTI2.Default.ConfigSynch.SelectedIndex > 0 && MDIGTI2.Default.ConfigScrollSeuil.Enabled) ? gData.IndexVoieTRIG() : -1;
			if (iTrig >= 0 && iTrig < ClsVariables.Courbes.LenNormal)
				voieSeuil = ClsVariables.Courbes.Signal[iTrig].Numserie - PREMIERE_VOIE;
			int seuil = MDIGTI2.Default.ConfigScrollSeuil.Value + (MDIGTI2.Default.chkPRETRIG.Checked ? 0 : MDIGTI2.Default.optTrigH.Checked ? -50 : 50);
			int preTrig = MDIGTI2.Default.chkPRETRIG.Checked ? (int)MDIGTI2.Default.sK_Preacq.Value * _SYS_NBDATA / 100 : 0;

			// mémoire de la boîte partagée entre les voies ; avec une synchro, TraitementTRIG retire les
			// points d'avant le front : la boîte envoie jusqu'à l'arrêt
			if (MDIGTI2.Default.toolProlonger.Visible || strSynchro != "SANS")
				LONG_GTI2LENT = NB_MAX_DATA / _SYS_NBVoiesL;
			else
				LONG_GTI2LENT = Math.Min(_SYS_NBDATA, NB_MAX_DATA / _SYS_NBVoiesL);

			m_CmdConfig = "ZAPL " + LONG_GTI2LENT + " " + (long)periode + strVoies + "\r";
			if (voieSeuil >= 0)
			{
				m_CmdSynchro = "ZCONFEF " + voieSeuil + (MDIGTI2.Default.optTrigH.Checked ? " M " : " D ") + Math.Max(0, Math.Min(4095, seuil)) + "\r";
				m_strCmdLance = "ZGOF " + voieSeuil + " " + preTrig + "\r";
			}
			else if (strSynchro != "SANS" && strSynchro.Length > 2 && char.IsDigit(strSynchro[2]))
			{
				// synchro sur une entrée : front montant (M) ou descendant (D)
				m_CmdSynchro = "ZCONFEF " + strSynchro[2] + (MDIGTI2.Default.optTrigH.Checked ? " M" : " D") + "\r";
				m_strCmdLance = "ZGOF " + strSynchro[2] + " " + preTrig + "\r";
			}
			else
				m_strCmdLance = "ZGOI\r";
			m_strCmdRecupere = "ZRESUL! 0 " + (LONG_GTI2LENT * _SYS_NBVoiesL) + "\r";
			// stimulateur (FrmStimulation) : la commande de stimulation remplace celle de lancement, comme chez les boîtiers voisins
			if (Orphys.m_Stimulation.enable)
				m_strCmdStimulation = "ZGENEACQUI " + (Orphys.m_Stimulation.voie - PREMIERE_VOIE) + " " + Orphys.m_Stimulation.NB + " " + Orphys.m_Stimulation.N2 + " " + Orphys.m_Stimulation.N3 + " " + Orphys.m_Stimulation.N1 + "\r";
			else
				m_strCmdStimulation = "";

			for (int i = 0; i < ClsVariables.Courbes.Signal.Count; i++)
			{
				ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[i];
				signal.TimeStep = 1 / fEch;
				ClsVariables.Courbes.Signal[i] = signal;
			}
			MDIGTI2.Default.toolErreurBarre.Text = "Tech ramené à : " + gData.MiseEnFormeTemps(1 / fEch, false) + " -- Durée ramenée à : " + gData.MiseEnFormeTemps((_SYS_NBDATA - 1) / fEch, false);
			return true;
		}

		public static void xLanceAcquiModeTemporel()
		{
			if (_SYS_NBVoiesL <= 0)
				return;
			// MDIGTI2 ne vide pas le tampon pour l'ORPHY LAB : on jette seulement ce qui reste reçu
			BUFFER_H8 = "";
			if (SSCom.InputLen() > 0)
				SSCom.Read();
			xFuncEnvoiCommande(m_CmdConfig);
			if (m_CmdSynchro.Length != 0)
				xFuncEnvoiCommande(m_CmdSynchro);
			xFuncEnvoiCommande(Orphys.m_Stimulation.enable ? m_strCmdStimulation : m_strCmdLance);
			xFuncEnvoiCommande(m_strCmdRecupere);
			gData.RUN_VIDEO = true;
		}

		public static int xStopAcqui()
		{
			try
			{
				if (SSCom.IsOpen())
					xFuncEnvoiCommande("m");
			}
			catch
			{
			}
			return 0;
		}

		// range les trames reçues dans les courbes ; renvoie le nombre total de valeurs reçues (toutes voies)
		public static int xDonwloadDATA_1()
		{
			if (_SYS_NBVoiesL <= 0)
				return 0;
			long t = Environment.TickCount;
			do
			{
				if (SSCom.InputLen() > 0)
					BUFFER_H8 += SSCom.Read();
				else
					System.Threading.Thread.Sleep(5);
			} while ((t + 100) > Environment.TickCount);

			int tailleTrame = 2 * _SYS_NBVoiesL;
			int nbTrames = BUFFER_H8.Length / tailleTrame;
			for (int v = 0; v < _SYS_NBVoiesL && nbTrames > 0; v++)
			{
				ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[TabAddr[v]];
				for (int k = 0; k < nbTrames; k++)
				{
					int pos = k * tailleTrame + 2 * v;
					int brut = (byte)BUFFER_H8[pos] + ((byte)BUFFER_H8[pos + 1] * 256);
					float valeur = (signal.Info.Rythme == 0) ? gData.TensionCalcul2(brut, signal, false, false) : brut;
					signal.m_InitTab.Add(new PointF((float)Math.Round((signal.NbDipsoData + k) * signal.TimeStep, 10), valeur));
				}
				signal.NbDipsoData += nbTrames;
				signal.NbData = signal.NbDipsoData;
				ClsVariables.Courbes.Signal[TabAddr[v]] = signal;
			}
			BUFFER_H8 = BUFFER_H8.Remove(0, nbTrames * tailleTrame);
			SYS_ACTU_L += nbTrames * _SYS_NBVoiesL;
			return Math.Min(SYS_ACTU_L, _SYS_NBDATA * _SYS_NBVoiesL);
		}

		public static int xDonwloadDATA_2()
		{
			return 0;
		}

		// spectre : ZSPECTRO <poses> <temps de pose>, réponse en mots 16 bits divisés par 64
		public static void GetSpectro(int TempPose, int NbPoses, out float[] Spectre, bool VersionNoire)
		{
			Spectre = new float[1];
			if (!SSCom.IsOpen())
				return;
			xFuncVideBuffer();
			xFuncEnvoiCommande(VersionNoire ? "ZAPL 500 32 0\r" : "ZAPL 500 52 0\r");
			xFuncEnvoiCommande("ZSPECTRO " + NbPoses + " " + TempPose + "\r");
			string rep = "";
			long t = Environment.TickCount;
			while ((rep.Length < 1000) && ((t + 2000) > Environment.TickCount))
			{
				if (SSCom.InputLen() > 0)
					rep += SSCom.Read();
				else
					System.Threading.Thread.Sleep(5);
			}
			Spectre = new float[rep.Length / 2];
			for (int i = 0; i < Spectre.Length; i++)
				Spectre[i] = ((byte)rep[2 * i] + ((byte)rep[2 * i + 1] * 256)) / 64f;
		}
		#endregion

		#region "Generateur"
		// fréquence maxi Orphys.FREQ_MAX_GENE (2000 Hz), pas mini 10 µs, 1000 points par période au plus ;
		// Reload = pas en µs, clock = 1 (base de temps 1 µs)
		public static short xCalculNombrePoints(float frequence, string unite_freq, ref int Reload, ref int clock)
		{
			string unite = unite_freq.ToUpper();
			float f = frequence * (unite == "KHZ" ? 1000f : (unite == "MHZ" ? 1000000f : 1f));
			if (f > Orphys.FREQ_MAX_GENE)
				f = Orphys.FREQ_MAX_GENE;
			if (f <= 0)
			{
				Reload = 0;
				clock = 0;
				return 10;
			}
			int nb = (int)Math.Min(1000f, 100000f / f);
			if (nb < 2)
				nb = 2;
			clock = 1;
			Reload = (int)Math.Round(1000000f / (f * nb));
			return (short)nb;
		}

		// borne un échantillon au convertisseur 12 bits (0..4095)
		public static void xDeplacement(ref float xsinus)
		{
			if (((int)xsinus) > 4094f)
				xsinus = 4095f;
			if (((int)xsinus) < 1f)
				xsinus = 0f;
		}

		public static void xStopGenerateur()
		{
			xFuncEnvoiCommande("ZSGENE\r");
		}

		// ZGENE <nb points> <pas µs> puis les points en 16 bits ; ne tourne que si la forme a changé
		public static void xGenereSignal()
		{
			if (!Orphys.GBFsys.ChangeForme || GENE_EN_COURS || !SSCom.IsOpen())
				return;
			InitStructures();
			GENE_EN_COURS = true;
			try
			{
				Orphys.GBFsys.ChangeForme = false;
				xStopGenerateur();
				int reload = 0;
				int clock = 0;
				int nbPoints = xCalculNombrePoints(Orphys.GBFsys.ValFreq, Orphys.GBFsys.unitFreq ?? "Hz", ref reload, ref clock);
				// continu (fréquence nulle) et formes 0/1 : 2 points suffisent
				if (Orphys.GBFsys.ValFreq <= 0 || Orphys.GBFsys.Forme <= 1)
					nbPoints = 2;
				Orphys.Generateur.nbreData = nbPoints;
				Orphys.Generateur.BaseDeTemps = (byte)clock;
				Orphys.Generateur.Frequence = reload;

				char[] trame = new char[2 * nbPoints];
				for (int i = 0; i < nbPoints; i++)
				{
					float x = Orphys.Generateur.BufferOut[i];
					xDeplacement(ref x);
					trame[2 * i] = (char)((int)x & 0xFF);
					trame[2 * i + 1] = (char)(((int)x >> 8) & 0xFF);
				}
				SSCom.Write("ZGENE " + nbPoints + " " + reload + "\r");
				SSCom.Write(new string(trame));
				gData.WaitTime(50);
			}
			catch
			{
			}
			GENE_EN_COURS = false;
		}
		#endregion
	}
}
