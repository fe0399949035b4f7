/*
 * Drives a measurement interface through two native DLLs: channels with codes 0xf0–0xf7 (counted
 * in _SYS_NBVoiesR) are read through binary USB block transfers, and channels with codes 0xe4–0xef
 * (counted in _SYS_NBVoiesL) are driven by text commands such as WPE, WBIN or WGOR. Commands are
 * written with xFuncEnvoiCommande, and raw bytes come back through _FuncRecoitdonnee. All state is
 * static and shared: HandleFile holds the open port, and xConfigAcqui turns the form settings into
 * channel counts, divider values in Orphys.GTIConfig and the CmdLente strings.
 * xLanceAcquiModeTemporel sends that setup in a fixed order, and xDonwloadDATA_1 and
 * xDonwloadDATA_2 are polled to append converted points to ClsVariables.Courbes.Signal. Multimeter
 * and generator starts run their blocking native call on a worker thread while the caller waits on
 * shared fields with a timeout.
 */
namespace AlvaVio
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;
	using VisuControls;

	internal sealed class InterfaceGTI2
	{
		/// <summary>
		/// Transfer block for one native byte read or write: lDataLen counts the meaningful bytes,
		/// and bBuffer is marshaled inline as exactly 0x200 bytes. The array must therefore be
		/// allocated at that size, by Initialize or by the Array.Resize in xFuncEnvoiCommande,
		/// before the struct is passed by ref.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
		public struct DATA_CANAL
		{
			public int lDataLen;
			[MarshalAs(UnmanagedType.ByValArray, ArraySubType=UnmanagedType.U1, SizeConst=0x200)]
			public byte[] bBuffer;
			public void Initialize()
			{
				bBuffer = new byte[0x200];
			}
		}

		/// <summary>
		/// Result block for the R part: four inline arrays of 0x100 ints, which xDonwloadDATA_2
		/// reads as channels 0 to 3 in order (bBufferIn1 for voie0 and so on). Like DATA_CANAL, it
		/// needs Initialize before it is marshaled.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
		public struct DATA_GTI
		{
			public int lDataLen1;
			public int lDataLen2;
			public int lDataLen3;
			public int lDataLen4;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=0x100)]
			public int[] bBufferIn1;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=0x100)]
			public int[] bBufferIn2;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=0x100)]
			public int[] bBufferIn3;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=0x100)]
			public int[] bBufferIn4;
			public void Initialize()
			{
				bBufferIn1 = new int[0x100];
				bBufferIn2 = new int[0x100];
				bBufferIn3 = new int[0x100];
				bBufferIn4 = new int[0x100];
			}
		}

		/// <summary>
		/// Channel numbers cast to char for the X send/get calls; _GetVersion writes its request on
		/// EpCommande and reads the answer on EpControle.
		/// </summary>
		private enum eVoieUSB
		{
			EpCommande = 4,
			EpControle = 5,
			EpDATA = 2,
			EpGenerateur = 0,
			EpInSerie = 3,
			EpOutSerie = 1
		}
		/// <summary>
		/// _SYS_NBVoiesR and _SYS_NBVoiesL are counted by xConfigAcqui from the signal codes.
		/// Launch, stop and download paths branch on them, so they must be set before an
		/// acquisition starts.
		/// </summary>
		public static byte _SYS_NBVoiesR;
		public static byte _SYS_NBVoiesL;
		/// <summary>
		/// The typed point count plus one, set in xConfigAcqui; it caps NbData and the progress
		/// values returned by the download methods.
		/// </summary>
		public static int _SYS_NBDATA;
		/// <summary>
		/// Re-entrancy guard shared by the three generator methods: a call made while another one
		/// runs returns at once.
		/// </summary>
		public static bool GENE_EN_COURS = false;
		/// <summary>
		/// Points per L channel given to the WPE command; GetDataH8Rapide also uses it to size the
		/// byte total it waits for.
		/// </summary>
		public static long LONG_GTI2LENT = 0L;
		public const long _FREQ_MAX_GENE = 150000L;
		/// <summary>
		/// CmdLenteGene and CmdLente0 to CmdLente5 hold command lines built by xConfigAcqui or
		/// GetSpectro. LanceAcquiH8 sends each non-empty one in a fixed order, so an empty string
		/// skips that step.
		/// </summary>
		private static string CmdLenteGene = "";
		private static string CmdLente0 = "";
		private static string CmdLente1 = "";
		private static string CmdLente2 = "";
		private static string CmdLente3 = "";
		private static string CmdLente4 = "";
		private static string CmdLente5 = "";
		/// <summary>
		/// Number of copies stored for each received L sample, set by the DetermineCommandeLente
		/// methods when the requested rate is above what the L part samples directly.
		/// </summary>
		private static short SYS_QuantumTempLENT;
		/// <summary>
		/// Order in which L signals are read back: xConfigAcqui fills it with the identity and
		/// swaps entries for a slow trigger, and xDonwloadDATA_1 walks the signals through it.
		/// </summary>
		private static short[] TabAddr = new short[0x10];
		/// <summary>
		/// Ten-slot buffers for the multimeter values x13 to x16, from which a median is published.
		/// </summary>
		private static float[] BuffMulti1 = new float[10];
		private static float[] BuffMulti2 = new float[10];
		private static float[] BuffMulti3 = new float[10];
		private static float[] BuffMulti4 = new float[10];
		/// <summary>
		/// Timer sums accumulated between two publications in xModeMultiMetre.
		/// </summary>
		private static float BuffFront1 = 0f;
		private static float BuffFront2 = 0f;
		private static float BuffFront3 = 0f;
		private static float BuffFront4 = 0f;
		/// <summary>
		/// Raw bytes received from the text-command side, one char per byte. The download methods
		/// append to it and remove what they decode, so a partial frame carries over to the next
		/// call.
		/// </summary>
		private static string BUFFER_H8;
		/// <summary>
		/// Count of 16-bit L words decoded by the last GetDataH8Rapide call.
		/// </summary>
		private static int ADRESSE_H8 = 0;
		/// <summary>
		/// OLD_TIME_H8 keeps the point count reached in encoder mode between calls. FIRST_TIME_H8
		/// is the timestamp of the first encoder record and is subtracted from later ones, so the
		/// curve starts at 0.
		/// </summary>
		private static float OLD_TIME_H8 = 0f;
		private static float FIRST_TIME_H8 = 0f;
		/// <summary>
		/// Software divider from the parameter search; xConfigAcqui rejects the setup when it is
		/// not 1 and R channels are used.
		/// </summary>
		private static float UN_SUR_N_LOGICIEL = 1f;
		/// <summary>
		/// Number of samples last prepared for the generator; a shape 7 request keeps the previous
		/// value.
		/// </summary>
		private static long FICHIER_NBRE_GENE = 0L;
		/// <summary>
		/// Return code of the native call made on a worker thread. 0xff is stored before the thread
		/// starts and serves as the "still running" marker for the wait loops.
		/// </summary>
		private static int RETOUR_THREAD = 0;
		private static float FREQUENCE_ECH = 0f;
		/// <summary>
		/// Sample counts of the R and L parts accumulated since the last xConfigAcqui, used to
		/// report progress.
		/// </summary>
		private static int SYS_ACTU_R = 0;
		private static int SYS_ACTU_L = 0;
		/// <summary>
		/// Decoded L values: the first index is the channel and the second is the point;
		/// GetDataH8Rapide rebuilds it on every call.
		/// </summary>
		private static float[,] tabGTI2Lent = new float[12, 2];
		/// <summary>
		/// Set when a normal signal has Info.Front equal to 2, and cleared when more than one L
		/// channel is used; it switches the L side to time-stamped encoder records.
		/// </summary>
		private static bool CODEUR_INCREMENTAL = false;
		/// <summary>
		/// GTISignal receives R samples in xDonwloadDATA_2; Transfert is the single buffer shared
		/// by every text-command write and byte read.
		/// </summary>
		private static DATA_GTI GTISignal = new DATA_GTI();
		private static DATA_GTI GTIData = new DATA_GTI();
		private static DATA_CANAL Transfert = new DATA_CANAL();
		/// <summary>
		/// Tick of the last timer publication in xModeMultiMetre.
		/// </summary>
		private static long TimeTimer = 0L;
		/// <summary>
		/// Next slot to overwrite in the BuffMulti buffers, cycling from 0 to 9.
		/// </summary>
		private static byte idBuff = 0;
		/// <summary>
		/// Value returned by _DefineUSB: xIsConnected treats 0x40 or 0x200 as a live link, and
		/// xInitDLLGTI2Func passes it to the function DLL.
		/// </summary>
		private static int LEN_USB = 0;
		/// <summary>
		/// Port handle from _SetPortOpen. A value of 0 means not connected, and several public
		/// methods return early on it.
		/// </summary>
		private static int HandleFile = 0;
		/// <summary>
		/// Text filled by thVersionH8 and polled by VersionH8.
		/// </summary>
		private static string RETOUR_STRING = "";

		/// <summary>
		/// Port, USB transfer, acquisition and generator entries come from GtiCommX.DLL; the
		/// byte-buffer read/write, the multimeter call and its init come from GTI2Func.DLL. Calling
		/// conventions and character sets differ per entry, so each attribute must match its
		/// export.
		/// </summary>
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _DefineUSB(int hHandle);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _GetUSBData(int hHandle, [MarshalAs(UnmanagedType.Struct)] ref DATA_GTI pTransfer, [MarshalAs(UnmanagedType.Struct)] ref Orphys.DATA_ACQUISITION pTransfer2);
		[DllImport("GTI2Func.DLL", EntryPoint="Multimetres", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _GTIMultimetre(int hHandle, [MarshalAs(UnmanagedType.Struct)] ref Orphys._MODE_MULTIMETRE pt);
		[DllImport("GTI2Func.DLL", EntryPoint="InitDLL", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _InitDLLGTI2Func(int LEN);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _IsRunTHREAD();
		[DllImport("GtiCommX.DLL", EntryPoint="LanceAcqui", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _LanceAcqui(int hHandle, [MarshalAs(UnmanagedType.Struct)] ref Orphys.DATA_ACQUISITION pTransfer);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _LanceAcquiManuel(int hHandle, [MarshalAs(UnmanagedType.Struct)] ref Orphys.DATA_ACQUISITION pTransfer, int ReloadPretrig, int BTPretrig);
		[DllImport("GtiCommX.DLL", EntryPoint="LanceGenerateur", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int _LanceGenerateur(int hHandle, int Boucle, [MarshalAs(UnmanagedType.Struct)] ref Orphys.DATA_GENERATEUR SignalOut);
		[DllImport("GtiCommX.DLL", EntryPoint="LanceTHREAD", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _LanceTHREAD(int hHandle);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _SendUSBDataX(int hHandle, [MarshalAs(UnmanagedType.Struct)] ref DATA_CANAL data, char canal);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _GetUSBDataX(int hHandle, [MarshalAs(UnmanagedType.Struct)] ref DATA_CANAL data, char canal);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _GetVersionDLL(ref string strVersion);
		[DllImport("GtiCommX.DLL", EntryPoint="GetLenH8", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _GetLenH8();
		[DllImport("GtiCommX.DLL", EntryPoint="SendH8", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern void _SendH8([MarshalAs(UnmanagedType.Struct)] ref DATA_CANAL data);
		[DllImport("GtiCommX.DLL", EntryPoint="GetH8", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _GetH8([MarshalAs(UnmanagedType.Struct)] ref DATA_CANAL data, [MarshalAs(UnmanagedType.I4)] int LenBuffer, byte Unicode);
		[DllImport("GtiCommX.DLL", EntryPoint="EmptyBuffer", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _EmptyBuffer();
		[DllImport("GTI2Func.DLL", EntryPoint="ReadBufferH8Byte", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _ReadBufferH8B(int hHandle, [MarshalAs(UnmanagedType.Struct)] ref DATA_CANAL pt);
		[DllImport("GTI2Func.DLL", EntryPoint="ReadBufferH8String", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _ReadBufferH8S(int hHandle, ref string strVersion);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _ChangeVitesse(int hHandle, int Vitesse);
		[DllImport("GTI2Func.DLL", EntryPoint="WriteBufferH8", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern int _WriteBufferH8(int hHandle, [MarshalAs(UnmanagedType.Struct)] ref DATA_CANAL data);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _SetPortClose(int hHandle);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _SetPortOpen(string strVersion);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern int _StopAcqui(int hHandle);
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern void _StopAcquiLENTE();
		[DllImport("GtiCommX.DLL", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.Cdecl)]
		private static extern void _StopGenerateur(int hHandle);
		[DllImport("GtiCommX.DLL", EntryPoint="StopTHREAD", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
		private static extern void _StopTHREAD();

		/// <summary>
		/// These private wrappers forward to the native entries, so callers never use the DllImport
		/// names directly.
		/// </summary>
		private static int GetUSBData(int hHandle, ref DATA_GTI pTransfer, ref Orphys.DATA_ACQUISITION pTransfer2)
		{
			return _GetUSBData(hHandle, ref pTransfer, ref pTransfer2);
		}

		private static int GetVersionDLL(ref string strVersion)
		{
			return _GetVersionDLL(ref strVersion);
		}

		private static int GTIMultimetre(int hHandle, ref Orphys._MODE_MULTIMETRE pt)
		{
			return _GTIMultimetre(hHandle, ref pt);
		}

		private static int SetPortOpen(string strVersion)
		{
			return _SetPortOpen(strVersion);
		}

		private static int SetPortClose(int hHandle)
		{
			return _SetPortClose(hHandle);
		}

		private static int LanceAcqui(int hHandle, ref Orphys.DATA_ACQUISITION pTransfer)
		{
			return _LanceAcqui(hHandle, ref pTransfer);
		}

		private static int LanceAcquiManuel(int hHandle, ref Orphys.DATA_ACQUISITION pTransfer, int ReloadPretrig, int BTPretrig)
		{
			return _LanceAcquiManuel(hHandle, ref pTransfer, ReloadPretrig, BTPretrig);
		}

		private static void StopAcquiLENTE()
		{
			_StopAcquiLENTE();
		}

		private static int LanceGenerateur(int hHandle, int Boucle, ref Orphys.DATA_GENERATEUR SignalOut)
		{
			return _LanceGenerateur(hHandle, Boucle, ref SignalOut);
		}

		private static int WriteBufferH8(int hHandle, ref DATA_CANAL data)
		{
			return _WriteBufferH8(hHandle, ref data);
		}

		/// <summary>
		/// Sends a one-byte request of length 64 on EpCommande and reads the reply on EpControle,
		/// turning each of lDataLen reply bytes into one char. Returns 0 as soon as either native
		/// call returns 0, leaving strVersion unchanged, and 1 on success.
		/// </summary>
		private static long _GetVersion(int hHandle, ref string strVersion)
		{
			long index;
			StringBuilder builder = new StringBuilder();
			DATA_CANAL data = new DATA_CANAL();
			data.Initialize();
			data.bBuffer[0] = 17;
			data.lDataLen = 64;
			if (_SendUSBDataX(hHandle, ref data, (char)eVoieUSB.EpCommande) == 0)
			{
				return 0L;
			}
			if (_GetUSBDataX(hHandle, ref data, (char)eVoieUSB.EpControle) == 0)
			{
				return 0L;
			}
			for (index = 0L; index < data.lDataLen; index++)
			{
				builder.Append(((char)data.bBuffer[index]).ToString());
			}
			strVersion = builder.ToString();
			return 1L;
		}

		/// <summary>
		/// Allocates the inline arrays of the shared structures so they can be marshaled.
		/// HandleFile is set to 0 without closing the port, so this belongs before the first
		/// connection.
		/// </summary>
		public static void InitStructures()
		{
			Transfert.Initialize();
			Orphys.Generateur.Initialize();
			Orphys.GTIConfig.Initialize();
			GTIData.Initialize();
			HandleFile = 0;
		}

		/// <summary>
		/// With an open handle, the link counts as live when _DefineUSB reports 0x40 or 0x200.
		/// Otherwise the port is closed, and a fresh search through xConnexionGTI2 decides the
		/// result.
		/// </summary>
		public static bool xIsConnected(ref string strVersion, bool Reconnect)
		{
			bool connecte = false;
			strVersion = "";
			if (HandleFile > 0)
			{
				LEN_USB = 0;
				LEN_USB = _DefineUSB();
				if ((LEN_USB == 0x40) || (LEN_USB == 0x200))
				{
					return true;
				}
				xdeconnexionGTI2();
			}
			if (!string.IsNullOrEmpty(strVersion))
			{
				return true;
			}
			// Closing first resets HandleFile, so the search starts from a clean state.
			xdeconnexionGTI2();
			if (xConnexionGTI2() > 0L)
			{
				_DefineUSB();
				connecte = true;
			}
			return connecte;
		}

		private static int IsRunTHREAD()
		{
			return _IsRunTHREAD();
		}

		/// <summary>
		/// Closes any current handle, then tries the port names OrphyGTI2-0 to OrphyGTI2-16 (17
		/// names) and keeps the first one that opens. On success it reads the link value into
		/// LEN_USB and initializes the function DLL with it. The return is the new handle, or 0
		/// when no name opened.
		/// </summary>
		public static long xConnexionGTI2()
		{
			int index;
			int handle = 0;
			SetPortClose(HandleFile);
			HandleFile = 0;
			for (index = 0; index <= 0x10; index++)
			{
				// Keeps the window responsive while the open attempts run one after another.
				Application.DoEvents();
				handle = SetPortOpen("OrphyGTI2-" + index.ToString());
				if (handle > 0)
				{
					break;
				}
			}
			if (handle > 0)
			{
				HandleFile = handle;
				LEN_USB = _DefineUSB();
				xInitDLLGTI2Func();
			}
			return (long)HandleFile;
		}

		/// <summary>
		/// Close errors are swallowed, so the handle is reset to 0 in every case.
		/// </summary>
		public static void xdeconnexionGTI2()
		{
			try
			{
				SetPortClose(HandleFile);
			}
			catch
			{
			}
			HandleFile = 0;
		}

		/// <summary>
		/// Starts the R acquisition with whatever Orphys.GTIConfig holds, so xConfigAcqui or a
		/// multimeter method must have filled it first.
		/// </summary>
		public static void xLanceAcquisitionGTI2()
		{
			LanceAcqui(HandleFile, ref Orphys.GTIConfig);
		}

		public static string xBOOTVersions()
		{
			return xVersions();
		}

		/// <summary>
		/// Opens the first port among OrphyGTI2-0 to OrphyGTI2-10, reads both version strings and
		/// closes that port again. The R reply keeps its last 4 characters. The L reply keeps 4
		/// characters starting 6 from its end, so a 10-character reply yields its characters 5 to
		/// 8.
		/// </summary>
		public static string xVersions()
		{
			int index;
			int handle = 0;
			string versionRapide = "";
			string versionLente = "";
			SetPortClose(HandleFile);
			HandleFile = 0;
			for (index = 0; index <= 10; index++)
			{
				versionRapide = "OrphyGTI2-" + index.ToString();
				handle = SetPortOpen(versionRapide);
				if (handle > 0)
				{
					break;
				}
			}
			if (handle > 0)
			{
				HandleFile = handle;
				_GetVersion(HandleFile, ref versionRapide);
				VersionH8(ref versionLente);
				SetPortClose(handle);
			}
			if (versionRapide.Length > 4)
			{
				versionRapide = versionRapide.Substring(versionRapide.Length - 4);
			}
			if (versionLente.Length > 6)
			{
				versionLente = versionLente.Substring(versionLente.Length - 6, 4);
			}
			return "GTI2 -> Partie Rapide : " + versionRapide + "  //   Partie Lente : " + versionLente;
		}

		/// <summary>
		/// Writes a command as one byte per character, keeping only the low 8 bits of each char,
		/// then waits 50 ms; it returns true in every case. Every text command and data chunk in
		/// this class goes through here.
		/// </summary>
		public static bool xFuncEnvoiCommande(string Commande)
		{
			Transfert.lDataLen = Commande.Length;
			Transfert.bBuffer = new byte[Commande.Length];
			for (int index = 0; index < Commande.Length; index++)
			{
				Transfert.bBuffer[index] = (byte)Commande[index];
			}
			// ByValArray marshaling needs exactly 0x200 bytes, so the buffer is padded or cut to
			// that size; lDataLen still tells the DLL how many bytes are meant.
			Array.Resize<byte>(ref Transfert.bBuffer, 0x200);
			WriteBufferH8(HandleFile, ref Transfert);
			gData.WaitTime(50);
			return true;
		}

		/// <summary>
		/// Collects bytes into a string, one char per byte; each non-empty read adds its count and
		/// refreshes the tick stamp. The loop repeats only while fewer than nbDonnee bytes have
		/// arrived and the stamp is more than 200 ms old, so callers such as GetDataH8Rapide,
		/// GetSpectro and VideBufferH8 call it inside their own timed loops.
		/// </summary>
		private static string _FuncRecoitdonnee(int nbDonnee)
		{
			int index;
			int nbRecus = 0;
			long tickCount;
			string donnees = "";
			tickCount = Environment.TickCount;
			do
			{
				int nbLus = ReadBufferH8B(HandleFile, ref Transfert);
				if (nbLus != 0)
				{
					for (index = 0; index <= nbLus - 1; index++)
					{
						donnees = donnees + ((char)Transfert.bBuffer[index]).ToString();
					}
					nbRecus += nbLus;
					tickCount = Environment.TickCount;
				}
			}
			while ((nbRecus < nbDonnee) && ((tickCount + 200L) < Environment.TickCount));
			return donnees;
		}

		/// <summary>
		/// Gathers at most 10 bytes until at least 2 have arrived or about 200 ms pass, then
		/// decodes the first two as little-endian: bytes 0x34 then 0x12 give 0x34 + 0x12 × 256 =
		/// 4660. The return is the count of the last read, not the total.
		/// </summary>
		public static int xFuncRecoiVal16bits(ref int ValRecue)
		{
			long tickCount;
			int nbLus = 0;
			int nbRecus = 0;
			int index;
			int[] octets = new int[20];
			tickCount = Environment.TickCount;
			do
			{
				nbLus = ReadBufferH8B(HandleFile, ref Transfert);
				// The running total is capped at 10, which keeps writes inside the 20-slot octets
				// array.
				if ((nbRecus + nbLus) > 10)
				{
					nbLus = 10 - nbRecus;
				}
				for (index = nbRecus; index < (nbRecus + nbLus); index++)
				{
					octets[index] = Transfert.bBuffer[index];
				}
				nbRecus += nbLus;
			}
			while ((nbRecus <= 1) && ((tickCount + 200L) >= Environment.TickCount));
			ValRecue = octets[1];
			ValRecue = octets[0] + (ValRecue * 256);
			return nbLus;
		}

		/// <summary>
		/// Drains pending bytes, waiting 50 ms on each pass. lDataLen is cleared before each read,
		/// so the loop ends on the first read that leaves it at 0. Without a port it returns true
		/// at once.
		/// </summary>
		public static bool xFuncVideBuffer()
		{
			if (HandleFile <= 0)
			{
				return true;
			}
			do
			{
				Transfert.lDataLen = 0;
				Application.DoEvents();
				gData.WaitTime(50);
				ReadBufferH8B(HandleFile, ref Transfert);
			}
			while (Transfert.lDataLen > 0);
			return true;
		}

		/// <summary>
		/// With L channels, LanceAcquiH8 starts both parts in its own order; otherwise only the R
		/// part is started.
		/// </summary>
		public static void xLanceAcquiModeTemporel()
		{
			if (HandleFile <= 0)
			{
				return;
			}
			if (_SYS_NBVoiesL > 0)
			{
				LanceAcquiH8();
				return;
			}
			xLanceAcquisitionGTI2();
		}

		/// <summary>
		/// Only presets Orphys.GTIConfig for a single capture: all four R channels, no trigger, no
		/// calibration, base 1 with divider 1 and Reload 0xff. No acquisition is started here.
		/// </summary>
		public static void xLanceAcquiModeSingle()
		{
			if (HandleFile <= 0)
			{
				return;
			}
			Orphys.GTIConfig.voie0_Actif = 1;
			Orphys.GTIConfig.voie1_Actif = 1;
			Orphys.GTIConfig.voie2_Actif = 1;
			Orphys.GTIConfig.voie3_Actif = 1;
			Orphys.GTIConfig.Trig.TrigOn = 0;
			Orphys.GTIConfig.Calibrage = 0;
			Orphys.GTIConfig.Config.UnsurN = 1;
			Orphys.GTIConfig.Config.BaseDeTemps = 1;
			Orphys.GTIConfig.Config.Reload = 0xff;
		}

		/// <summary>
		/// Reads one multimeter frame on a worker thread and publishes it into Orphys.MultiGTI2;
		/// when any R channel is active, it also adds one R sample per channel. Slots 0–11 take
		/// x1–x12 as read, 13–16 take x13–x16 shifted by 1000 and median-filtered, 17–20 take R
		/// sample 0x14, and 21–24 take timer sums. Returns false on the listed error codes, when
		/// any of x13–x16 ends below 1000, or when no R data arrives within about 1 s.
		/// </summary>
		public static bool xModeMultiMetre()
		{
			Thread thread;
			int nbLus;
			byte decalage = 0;
			long tickCount;
			DATA_GTI pTransfer = new DATA_GTI();
			Orphys.DATA_ACQUISITION pTransfer2 = new Orphys.DATA_ACQUISITION();
			gData.WaitTime(100);
			pTransfer.Initialize();
			pTransfer2.Initialize();
			// GetUSBData receives this local copy, while xLanceAcquisitionGTI2 starts with
			// Orphys.GTIConfig itself.
			pTransfer2 = Orphys.GTIConfig;
			thread = new Thread(new ThreadStart(InterfaceGTI2.thMULTI1));
			thread.Priority = ThreadPriority.Highest;
			tickCount = Environment.TickCount;
			// 0xff marks "still running". thMULTI1 overwrites it with the native return code, and
			// 0 ends the wait as a success.
			RETOUR_THREAD = 0xff;
			thread.Start();
			// Waits up to 0x1388 ms (5 s) while pumping messages; error codes 200, 201, 0xfc and
			// 0xfd abort the thread and fail at once.
			while ((RETOUR_THREAD > 0) && ((tickCount + 0x1388L) > Environment.TickCount))
			{
				Application.DoEvents();
				switch (RETOUR_THREAD)
				{
					case 200:
						Orphys.DEBUG_STR = " (Err Lent1) ";
						thread.Abort();
						return false;

					case 201:
						Orphys.DEBUG_STR = " (Err Lent2) ";
						thread.Abort();
						return false;

					case 0xfc:
						Orphys.DEBUG_STR = " (Err Lent4) ";
						thread.Abort();
						return false;

					case 0xfd:
						Orphys.DEBUG_STR = " (Err Lent3) ";
						thread.Abort();
						return false;
				}
				if ((tickCount + 0x1388L) < Environment.TickCount)
				{
					Orphys.DEBUG_STR = " (Err Lent5) ";
					thread.Abort();
					return false;
				}
			}
			if (RETOUR_THREAD == 0)
			{
				Orphys.MultiGTI2[0] = gData.FirstMulti.x1;
				Orphys.MultiGTI2[1] = gData.FirstMulti.x2;
				Orphys.MultiGTI2[2] = gData.FirstMulti.x3;
				Orphys.MultiGTI2[3] = gData.FirstMulti.x4;
				Orphys.MultiGTI2[4] = gData.FirstMulti.x5;
				Orphys.MultiGTI2[5] = gData.FirstMulti.x6;
				Orphys.MultiGTI2[6] = gData.FirstMulti.x7;
				Orphys.MultiGTI2[7] = gData.FirstMulti.x8;
				Orphys.MultiGTI2[8] = gData.FirstMulti.x9;
				Orphys.MultiGTI2[9] = gData.FirstMulti.x10;
				Orphys.MultiGTI2[10] = gData.FirstMulti.x11;
				Orphys.MultiGTI2[11] = gData.FirstMulti.x12;
				// x13–x16 are shifted by 1000, so a raw 0 becomes 1000. The check below fails
				// anything under 1000, and xAcceuilTP removes its entry at exactly 1000.
				gData.FirstMulti.x13 += 0x3e8;
				gData.FirstMulti.x14 += 0x3e8;
				gData.FirstMulti.x15 += 0x3e8;
				gData.FirstMulti.x16 += 0x3e8;
				Orphys.MultiGTI2[13] = gData.FirstMulti.x13;
				Orphys.MultiGTI2[14] = gData.FirstMulti.x14;
				Orphys.MultiGTI2[15] = gData.FirstMulti.x15;
				Orphys.MultiGTI2[0x10] = gData.FirstMulti.x16;
				// Once more than 1000 ms have passed since TimeTimer, the timer sums built since
				// then go to slots 0x15–0x18 and restart from 0. On other calls each Timer value
				// is added, so the published value is a sum over roughly one second of calls.
				if (Environment.TickCount > (TimeTimer + 0x3e8L))
				{
					Orphys.MultiGTI2[0x15] = BuffFront1;
					Orphys.MultiGTI2[0x16] = BuffFront2;
					Orphys.MultiGTI2[0x17] = BuffFront3;
					Orphys.MultiGTI2[0x18] = BuffFront4;
					BuffFront1 = 0f;
					BuffFront2 = 0f;
					BuffFront3 = 0f;
					BuffFront4 = 0f;
					TimeTimer = Environment.TickCount;
				}
				else
				{
					BuffFront1 += gData.FirstMulti.Timer1;
					BuffFront2 += gData.FirstMulti.Timer2;
					BuffFront3 += gData.FirstMulti.Timer3;
					BuffFront4 += gData.FirstMulti.Timer4;
				}
				// Ring of 10 values per input; idBuff wraps from 9 back to 0.
				BuffMulti1[idBuff] = gData.FirstMulti.x13;
				BuffMulti2[idBuff] = gData.FirstMulti.x14;
				BuffMulti3[idBuff] = gData.FirstMulti.x15;
				BuffMulti4[idBuff] = gData.FirstMulti.x16;
				if (idBuff < 9)
				{
					idBuff = (byte)(idBuff + 1);
				}
				else
				{
					idBuff = 0;
				}
				// valeursTriees refers to the same array, so Array.Sort reorders the buffer
				// itself. Index 5 of the 10 sorted values, the upper median, is then published;
				// stored values 1001 to 1010 publish 1006.
				float[] valeursTriees = BuffMulti1;
				Array.Sort<float>(valeursTriees);
				Orphys.MultiGTI2[13] = valeursTriees[5];
				valeursTriees = BuffMulti2;
				Array.Sort<float>(valeursTriees);
				Orphys.MultiGTI2[14] = valeursTriees[5];
				valeursTriees = BuffMulti3;
				Array.Sort<float>(valeursTriees);
				Orphys.MultiGTI2[15] = valeursTriees[5];
				valeursTriees = BuffMulti4;
				Array.Sort<float>(valeursTriees);
				Orphys.MultiGTI2[0x10] = valeursTriees[5];
			}
			// Values under 1000 fail the call. This also applies to the unshifted values left when
			// the thread did not return 0.
			if (((gData.FirstMulti.x13 < 0x3e8) || (gData.FirstMulti.x14 < 0x3e8)) || ((gData.FirstMulti.x15 < 0x3e8) || (gData.FirstMulti.x16 < 0x3e8)))
			{
				Orphys.DEBUG_STR = " (Err Interface) ";
				thread.Abort();
				return false;
			}
			// Debug text shows the four values with the offset removed, followed by the current
			// second.
			Orphys.DEBUG_STR = ((gData.FirstMulti.x13 - 0x3e8)).ToString() + " " + (gData.FirstMulti.x14 - 0x3e8).ToString() + " " + (gData.FirstMulti.x15 - 0x3e8) + " " + ((gData.FirstMulti.x16 - 0x3e8)).ToString();
			Orphys.DEBUG_STR = Orphys.DEBUG_STR + " [" + DateTime.Now.Second.ToString() + "]";
			// tickCount is reused here as the count of active R channels.
			tickCount = Orphys.GTIConfig.voie0_Actif;
			tickCount += Orphys.GTIConfig.voie1_Actif;
			tickCount += Orphys.GTIConfig.voie2_Actif;
			tickCount += Orphys.GTIConfig.voie3_Actif;
			if (tickCount > 0L)
			{
				xLanceAcquisitionGTI2();
				tickCount = Environment.TickCount;
				try
				{
					do
					{
						// Polls for up to 1000 ms until the DLL returns at least one value.
						nbLus = GetUSBData(HandleFile, ref pTransfer, ref pTransfer2);
					}
					while ((nbLus < 1) && ((tickCount + 0x3e8L) > Environment.TickCount));
					if (nbLus > 0)
					{
						Orphys.StopAcqui();
						// decalage is 0, so element 0x14 (the 21st sample) of each R buffer goes
						// into slots 0x11–0x14.
						Orphys.MultiGTI2[0x11] = pTransfer.bBufferIn1[0x14 + decalage];
						Orphys.MultiGTI2[0x12] = pTransfer.bBufferIn2[0x14 + decalage];
						Orphys.MultiGTI2[0x13] = pTransfer.bBufferIn3[0x14 + decalage];
						Orphys.MultiGTI2[0x14] = pTransfer.bBufferIn4[0x14 + decalage];
						return true;
					}

					Orphys.DEBUG_STR = Orphys.DEBUG_STR + " (Err Rapide) ";
					return false;
				}
				catch
				{
				}
			}
			return true;
		}

		/// <summary>
		/// Forces a calibration capture: all four R channels, no trigger, base 1 with Reload 0xff
		/// and divider 1 (2,000,000 / (256 − 255) / 1 = 2 MHz), and Calibrage 1. The settings are
		/// written back to Orphys.GTIConfig and stay there until xConfigAcqui resets them. It waits
		/// up to 1 s for data, stops the acquisition and returns true on every path.
		/// </summary>
		public static bool xModeMultiMetreCalibre()
		{
			int nbLus;
			long tickCount;
			DATA_GTI pTransfer = new DATA_GTI();
			Orphys.DATA_ACQUISITION pTransfer2 = new Orphys.DATA_ACQUISITION();
			pTransfer.Initialize();
			pTransfer2.Initialize();
			pTransfer2 = Orphys.GTIConfig;
			pTransfer2.Trig.TrigOn = 0;
			pTransfer2.voie0_Actif = 1;
			pTransfer2.voie1_Actif = 1;
			pTransfer2.voie2_Actif = 1;
			pTransfer2.voie3_Actif = 1;
			pTransfer2.Trig.TrigOn = 0;
			pTransfer2.Config.UnsurN = 1;
			pTransfer2.Config.BaseDeTemps = 1;
			pTransfer2.Config.Reload = 0xff;
			pTransfer2.Calibrage = 1;
			Orphys.GTIConfig = pTransfer2;
			xLanceAcquisitionGTI2();
			tickCount = Environment.TickCount;
			try
			{
				do
				{
					Application.DoEvents();
					nbLus = GetUSBData(HandleFile, ref pTransfer, ref pTransfer2);
				}
				while ((nbLus < 1) && ((tickCount + 0x3e8L) > Environment.TickCount));
				_StopAcqui(HandleFile);
				return true;
			}
			catch
			{
			}
			return true;
		}

		/// <summary>
		/// Multimeter read without the R sample or timer sums: it uses the same thread, offset and
		/// median filtering as xModeMultiMetre. Only codes 200 and 201 and the inner timeout fail
		/// it, and the wait loop does not pump messages; every other outcome returns true.
		/// </summary>
		public static bool xModeMultiMetreDB15()
		{
			long tickCount;
			Thread thread = new Thread(new ThreadStart(InterfaceGTI2.thMULTI1));
			thread.Priority = ThreadPriority.Highest;
			tickCount = Environment.TickCount;
			RETOUR_THREAD = 0xff;
			thread.Start();
			while ((RETOUR_THREAD > 0) && ((tickCount + 0x1388L) > Environment.TickCount))
			{
				switch (RETOUR_THREAD)
				{
					case 200:
						Orphys.DEBUG_STR = " (Err Lent1) ";
						return false;

					case 201:
						Orphys.DEBUG_STR = " (Err Lent2) ";
						return false;
				}
				if ((tickCount + 0x1388L) < Environment.TickCount)
				{
					Orphys.DEBUG_STR = " (Err Lent3) ";
					thread.Abort();
					return false;
				}
			}
			if (RETOUR_THREAD == 0)
			{
				Orphys.MultiGTI2[0] = gData.FirstMulti.x1;
				Orphys.MultiGTI2[1] = gData.FirstMulti.x2;
				Orphys.MultiGTI2[2] = gData.FirstMulti.x3;
				Orphys.MultiGTI2[3] = gData.FirstMulti.x4;
				Orphys.MultiGTI2[4] = gData.FirstMulti.x5;
				Orphys.MultiGTI2[5] = gData.FirstMulti.x6;
				Orphys.MultiGTI2[6] = gData.FirstMulti.x7;
				Orphys.MultiGTI2[7] = gData.FirstMulti.x8;
				Orphys.MultiGTI2[8] = gData.FirstMulti.x9;
				Orphys.MultiGTI2[9] = gData.FirstMulti.x10;
				Orphys.MultiGTI2[10] = gData.FirstMulti.x11;
				Orphys.MultiGTI2[11] = gData.FirstMulti.x12;
				gData.FirstMulti.x13 += 0x3e8;
				gData.FirstMulti.x14 += 0x3e8;
				gData.FirstMulti.x15 += 0x3e8;
				gData.FirstMulti.x16 += 0x3e8;
				Orphys.MultiGTI2[13] = gData.FirstMulti.x13;
				Orphys.MultiGTI2[14] = gData.FirstMulti.x14;
				Orphys.MultiGTI2[15] = gData.FirstMulti.x15;
				Orphys.MultiGTI2[0x10] = gData.FirstMulti.x16;
				BuffMulti1[idBuff] = gData.FirstMulti.x13;
				BuffMulti2[idBuff] = gData.FirstMulti.x14;
				BuffMulti3[idBuff] = gData.FirstMulti.x15;
				BuffMulti4[idBuff] = gData.FirstMulti.x16;
				if (idBuff < 9)
				{
					idBuff = (byte)(idBuff + 1);
				}
				else
				{
					idBuff = 0;
				}
				float[] valeursTriees = BuffMulti1;
				Array.Sort<float>(valeursTriees);
				Orphys.MultiGTI2[13] = valeursTriees[5];
				valeursTriees = BuffMulti2;
				Array.Sort<float>(valeursTriees);
				Orphys.MultiGTI2[14] = valeursTriees[5];
				valeursTriees = BuffMulti3;
				Array.Sort<float>(valeursTriees);
				Orphys.MultiGTI2[15] = valeursTriees[5];
				valeursTriees = BuffMulti4;
				Array.Sort<float>(valeursTriees);
				Orphys.MultiGTI2[0x10] = valeursTriees[5];
			}
			Orphys.DEBUG_STR = ((gData.FirstMulti.x13 - 0x3e8)).ToString() + " " + (gData.FirstMulti.x14 - 0x3e8).ToString() + " " + (gData.FirstMulti.x15 - 0x3e8) + " " + ((gData.FirstMulti.x16 - 0x3e8)).ToString();
			Orphys.DEBUG_STR = Orphys.DEBUG_STR + " [" + DateTime.Now.Second.ToString() + "] ";
			return true;
		}

		/// <summary>
		/// Maps a signal code to its Orphys.MultiGTI2 slot and converts the raw value with
		/// gData.TensionCalcul2. Codes 0xe4–0xe7 use slots 0–3, 0xec–0xef slots 4–7 and 0xe8–0xeb
		/// slots 8–11, the same numbers xConfigAcqui writes into the WPE channel list; both
		/// 0xf0–0xf3 and 0xf4–0xf7 use slots 0x11–0x14. Any other code converts 0. The cast to
		/// short drops fractions.
		/// </summary>
		public static float xAcquiSelectionVoie(ClBD._AFFICHE_SIGNAL_N source, bool Reel)
		{
			short valeur = 0;
			switch (source.Numserie)
			{
				case 0xe4:
					valeur = (short)Orphys.MultiGTI2[0];
					break;

				case 0xe5:
					valeur = (short)Orphys.MultiGTI2[1];
					break;

				case 230:
					valeur = (short)Orphys.MultiGTI2[2];
					break;

				case 0xe7:
					valeur = (short)Orphys.MultiGTI2[3];
					break;

				case 0xec:
					valeur = (short)Orphys.MultiGTI2[4];
					break;

				case 0xed:
					valeur = (short)Orphys.MultiGTI2[5];
					break;

				case 0xee:
					valeur = (short)Orphys.MultiGTI2[6];
					break;

				case 0xef:
					valeur = (short)Orphys.MultiGTI2[7];
					break;

				case 0xe8:
					valeur = (short)Orphys.MultiGTI2[8];
					break;

				case 0xe9:
					valeur = (short)Orphys.MultiGTI2[9];
					break;

				case 0xea:
					valeur = (short)Orphys.MultiGTI2[10];
					break;

				case 0xeb:
					valeur = (short)Orphys.MultiGTI2[11];
					break;

				case 0xf0:
					valeur = (short)Orphys.MultiGTI2[0x11];
					break;

				case 0xf1:
					valeur = (short)Orphys.MultiGTI2[0x12];
					break;

				case 0xf2:
					valeur = (short)Orphys.MultiGTI2[0x13];
					break;

				case 0xf3:
					valeur = (short)Orphys.MultiGTI2[0x14];
					break;

				case 0xf4:
					valeur = (short)Orphys.MultiGTI2[0x11];
					break;

				case 0xf5:
					valeur = (short)Orphys.MultiGTI2[0x12];
					break;

				case 0xf6:
					valeur = (short)Orphys.MultiGTI2[0x13];
					break;

				case 0xf7:
					valeur = (short)Orphys.MultiGTI2[0x14];
					break;
			}
			return gData.TensionCalcul2((int)valeur, source, Reel, true);
		}

		/// <summary>
		/// Variant of the R divider search with a widening tolerance. It fails when 0x3e80 /
		/// NbrePts / 3 is 0, and takes an exact integral period on the 10 MHz base first when it
		/// fits that limit. Otherwise it picks base 0 or 1 by the smaller fractional period and
		/// searches divider × (256 − reload) around the target: first within ±10 %, then ±20 %,
		/// then with an extra software divider of 1–49 within ±50 %. The resulting timing is shown
		/// in the status bar.
		/// </summary>
		private static bool AcquiChercheParametreGTI2x(float freqence, int NbrePts, ref byte BT, ref byte Reload, ref int UNsurN, ref float UNsurNLogiciel)
		{
			float[] horloges = new float[3];
			int reload = 1;
			int diviseur = 0;
			int diviseurLogiciel = 1;
			int limite;
			float[] periodes = new float[3];
			int baseTemps = 0;
			bool trouve = false;
			float fraction0;
			float fraction1;
			float fraction2;
			float cible;
			BT = 0;
			Reload = 0;
			UNsurN = 0;
			UNsurNLogiciel = 0f;
			// Example: 1001 points give 16000 / 1001 = 15, then 15 / 3 = 5. Above 5333 points the
			// limit is 0 and the search fails.
			limite = (short)(0x3e80 / NbrePts / 3);
			if (limite <= 0)
			{
				return false;
			}
			// Ideal divider product for each base clock, 6 MHz (base 0), 2 MHz (base 1) and 10 MHz
			// (base 2), rounded to 4 decimals so exact ratios get a zero fraction.
			periodes[0] = 6000000f / freqence;
			periodes[1] = 2000000f / freqence;
			periodes[2] = 10000000f / freqence;
			periodes[0] = (float)Math.Round((double)periodes[0], 4);
			periodes[1] = (float)Math.Round((double)periodes[1], 4);
			periodes[2] = (float)Math.Round((double)periodes[2], 4);
			fraction0 = periodes[0] - ((int)periodes[0]);
			fraction1 = periodes[1] - ((int)periodes[1]);
			fraction2 = periodes[2] - ((int)periodes[2]);
			if ((fraction2 == 0f) && (periodes[2] <= limite))
			{
				BT = 2;
				reload = 0xff;
				diviseur = (int)periodes[2];
			}
			else if (freqence > 6000000f)
			{
				BT = 2;
				reload = 0xff;
				diviseur = 1;
			}
			else
			{
				if (fraction1 == 0f)
				{
					baseTemps = 1;
				}
				else if (fraction0 == 0f)
				{
					baseTemps = 0;
				}
				else if (fraction0 < fraction1)
				{
					baseTemps = 0;
				}
				else
				{
					baseTemps = 1;
				}
				BT = (byte)baseTemps;
				cible = periodes[baseTemps];
				limite = 1;
				if (baseTemps == 1)
				{
					limite = 0x38;
				}
				for (diviseur = 1; diviseur < 0xffff; diviseur++)
				{
					for (reload = limite; reload < 0xff; reload++)
					{
						// The hardware rate is clock / ((256 − reload) × divider), so the search
						// looks for a product near the clock/frequency target. On base 1, reload
						// starts at 0x38 (56).
						int produit = diviseur * (0x100 - reload);
						if ((fraction0 == 0f) || (fraction1 == 0f))
						{
							trouve = (produit == cible);
						}
						else
						{
							trouve = (produit < (cible * 1.1)) && (produit > (cible * 0.9));
						}
						if (trouve)
						{
							break;
						}
					}
					if (trouve)
					{
						break;
					}
				}
				if (!trouve)
				{
					limite = 1;
					if (baseTemps == 1)
					{
						limite = 0x38;
					}
					for (diviseur = 1; diviseur < 0xffff; diviseur++)
					{
						for (reload = limite; reload < 0xff; reload++)
						{
							int produit = diviseur * (0x100 - reload);
							if ((fraction0 == 0f) || (fraction1 == 0f))
							{
								trouve = (produit == cible);
							}
							else
							{
								trouve = (produit < (cible * 1.2)) && (produit > (cible * 0.8));
							}
							if (trouve)
							{
								break;
							}
						}
						if (trouve)
						{
							break;
						}
					}
				}
				if (!trouve)
				{
					if (baseTemps == 0)
					{
						baseTemps = 1;
					}
					else
					{
						baseTemps = 0;
					}
					limite = 1;
					if (baseTemps == 1)
					{
						limite = 0x38;
					}
					for (diviseurLogiciel = 1; diviseurLogiciel < 50; diviseurLogiciel++)
					{
						for (diviseur = 1; diviseur < 0xffff; diviseur++)
						{
							for (reload = limite; reload < 0xff; reload++)
							{
								int produit = (diviseurLogiciel * diviseur) * (0x100 - reload);
								if ((fraction0 == 0f) || (fraction1 == 0f))
								{
									trouve = (produit == cible);
								}
								else
								{
									trouve = (produit < (cible * 1.5)) && (produit > (cible * 0.5));
								}
								if (trouve)
								{
									break;
								}
							}
							if (trouve)
							{
								break;
							}
						}
						if (trouve)
						{
							break;
						}
					}
				}
			}
			horloges[0] = 6000000f;
			horloges[1] = 2000000f;
			horloges[2] = 10000000f;
			Reload = (byte)reload;
			UNsurN = diviseur;
			UNsurNLogiciel = diviseurLogiciel;
			try
			{
				// Example: base 1, Reload 56, divider 10 and software divider 1 give 2,000,000 /
				// 200 / 10 = 1000 Hz.
				float frequenceReelle = ((horloges[BT] / ((float)(0x100 - Reload))) / ((float)UNsurN)) / UNsurNLogiciel;
				MDIGTI2.Default.toolErreurBarre.Text = "Tech ramenée à : " + gData.MiseEnFormeTemps(1f / frequenceReelle, false) + " -- Durée ramenée à : " + gData.MiseEnFormeTemps(((float)(NbrePts - 1)) / frequenceReelle, false);
			}
			catch
			{
			}
			return true;
		}

		/// <summary>
		/// Chooses base clock BT, Reload and divider UNsurN so that clock / ((256 − Reload) ×
		/// UNsurN) matches frequence. It tries, in order: an exact divider within limite on 10 MHz,
		/// 2 MHz and then 6 MHz with Reload 255; a whole Reload for small dividers; a product
		/// search within ±10 %, then ±50 %; and finally a computed approximation. It returns false
		/// only when all of these fail and frequence is 0.1 Hz or less. UNsurNLogiciel is set to 1.
		/// </summary>
		private static bool AcquiChercheParametreGTI2(float frequence, int NbrePts, ref byte BT, ref byte Reload, ref int UNsurN, ref float UNsurNLogiciel)
		{
			float fraction0;
			float fraction1;
			float fraction2;
			float reloadMini0;
			float reloadMini1;
			int reload = 1;
			int limite;
			int diviseur = 0;
			int diviseurLogiciel = 1;
			float[] horloges = new float[3];
			float[] periodes = new float[3];
			float[] reloadsCalcules = new float[3];
			// limite bounds the divider for the exact-ratio shortcuts. For example, 1001 points
			// give 16000 / 1000 / 2 = 8, and the value is raised to at least 1.
			limite = (short)(0x3e80 / (NbrePts - 1) / 2);
			if (limite <= 0)
			{
				limite = 1;
			}
			periodes[0] = 6000000f / frequence;
			periodes[1] = 2000000f / frequence;
			periodes[2] = 10000000f / frequence;
			periodes[0] = (float)Math.Round((double)periodes[0], 4);
			periodes[1] = (float)Math.Round((double)periodes[1], 4);
			periodes[2] = (float)Math.Round((double)periodes[2], 4);
			fraction0 = periodes[0] - ((int)periodes[0]);
			fraction1 = periodes[1] - ((int)periodes[1]);
			fraction2 = periodes[2] - ((int)periodes[2]);
			reload = 0xff;
			BT = 2;
			// Example: 1 MHz with 1001 points. The 10 MHz ratio of 10 is above limite 8, so base 2
			// is skipped. The 2 MHz ratio of 2 fits, giving BT 1, Reload 255 and divider 2, that
			// is 2,000,000 / 1 / 2 = 1 MHz.
			if ((fraction2 == 0f) && (periodes[2] <= limite))
			{
				diviseur = (int)periodes[2];
			}
			else
			{
				BT = 2;
				if (frequence > 6000000f)
				{
					reload = 0xff;
					diviseur = 1;
				}
				BT = 1;
				if ((fraction1 == 0f) && (periodes[1] <= limite))
				{
					diviseur = (int)periodes[1];
				}
				else
				{
					BT = 0;
					if ((fraction0 == 0f) && (periodes[0] <= limite))
					{
						diviseur = (int)periodes[0];
					}
					else
					{
						bool trouve = false;
						reloadMini0 = reloadMini1 = 1000f;
						// Looks for a divider up to limite at which 256 − clock / (frequence ×
						// divider) is a whole Reload; base 1 accepts only a Reload of 56 or more.
						// reloadMini1 keeps the smallest base-1 Reload seen, for use by the final
						// fallback.
						for (diviseur = 1; diviseur <= limite; diviseur++)
						{
							reloadsCalcules[0] = 256f - (6000000f / (frequence * diviseur));
							reloadsCalcules[1] = 256f - (2000000f / (frequence * diviseur));
							if (reloadsCalcules[0] > 0f)
							{
								fraction0 = reloadsCalcules[0] - ((int)reloadsCalcules[0]);
								if ((fraction0 >= 0f) && (reloadsCalcules[0] < reloadMini0))
								{
									reloadMini0 = reloadsCalcules[0];
								}
								if (fraction0 == 0f)
								{
									BT = 0;
									reload = (int)reloadsCalcules[0];
									trouve = true;
									break;
								}
							}
							if (reloadsCalcules[1] >= 56f)
							{
								fraction1 = reloadsCalcules[1] - ((int)reloadsCalcules[1]);
								if ((fraction1 >= 0f) && (reloadsCalcules[1] < reloadMini1))
								{
									reloadMini1 = reloadsCalcules[1];
								}
								if (fraction1 == 0f)
								{
									BT = 1;
									reload = (int)reloadsCalcules[1];
									trouve = true;
									break;
								}
							}
						}
						if (!trouve)
						{
							int baseTemps = 0;
							int reloadDepart = 1;
							float cible;
							fraction0 = periodes[0] - ((int)periodes[0]);
							fraction1 = periodes[1] - ((int)periodes[1]);
							fraction2 = periodes[2] - ((int)periodes[2]);
							// Base for the product search: an integral 2 MHz ratio wins, then an
							// integral 6 MHz ratio; otherwise the base whose ratio has the smaller
							// fractional part is used.
							if (fraction1 == 0f)
							{
								baseTemps = 1;
							}
							else if (fraction0 == 0f)
							{
								baseTemps = 0;
							}
							else if (fraction0 < fraction1)
							{
								baseTemps = 0;
							}
							else
							{
								baseTemps = 1;
							}
							BT = (byte)baseTemps;
							cible = periodes[baseTemps];
							reloadDepart = 1;
							if (baseTemps == 1)
							{
								reloadDepart = 0x38;
							}
							// Worked case, 1000 Hz with 1001 points: no shortcut applies, because
							// the ratios 10000, 2000 and 6000 all exceed limite 8. Base 1 is
							// chosen because 2000 is integral, and the first exact product is
							// divider 10 with Reload 56, since 10 × 200 = 2000.
							for (diviseur = 1; diviseur < 0xffff; diviseur++)
							{
								for (reload = reloadDepart; reload < 0xff; reload++)
								{
									int produit = diviseur * (0x100 - reload);
									// When either ratio is integral, only an exact product is
									// accepted; otherwise any product inside the tolerance band
									// passes.
									if ((fraction0 == 0f) || (fraction1 == 0f))
									{
										trouve = (produit == cible);
									}
									else
									{
										trouve = (produit < (cible * 1.1)) && (produit > (cible * 0.9));
									}
									if (trouve)
									{
										break;
									}
								}
								if (trouve)
								{
									break;
								}
							}
							if (!trouve)
							{
								fraction0 = periodes[0] - ((int)periodes[0]);
								fraction1 = periodes[1] - ((int)periodes[1]);
								fraction2 = periodes[2] - ((int)periodes[2]);
								if (fraction1 == 0f)
								{
									baseTemps = 1;
								}
								else if (fraction0 == 0f)
								{
									baseTemps = 0;
								}
								else if (fraction0 < fraction1)
								{
									baseTemps = 0;
								}
								else
								{
									baseTemps = 1;
								}
								BT = (byte)baseTemps;
								cible = periodes[baseTemps];
								reloadDepart = 1;
								if (baseTemps == 1)
								{
									reloadDepart = 1;
								}
								for (diviseur = 1; diviseur < 0xffff; diviseur++)
								{
									for (reload = reloadDepart; reload < 0xff; reload++)
									{
										int produit = diviseur * (0x100 - reload);
										if ((fraction0 == 0f) || (fraction1 == 0f))
										{
											trouve = (produit == cible);
										}
										else
										{
											trouve = (produit < (cible * 1.5)) && (produit > (cible * 0.5));
										}
										if (trouve)
										{
											break;
										}
									}
									if (trouve)
									{
										break;
									}
								}
							}
							// Final fallback: above 2 MHz, base 0 is used with the Reload kept
							// from the base-1 scan and a divider computed from it. Otherwise base
							// 1 is used with Reload 56 and divider 2,000,000 / (200 × frequence),
							// clamped to 1–15999.
							if (!trouve)
							{
								if (frequence > 2000000f)
								{
									BT = 0;
									reload = (int)reloadMini1;
									if (reload > 0x100)
									{
										reload = 0xff;
									}
									if (reload < 1)
									{
										reload = 1;
									}
									diviseur = (int)(6000000f / ((0x100 - reload) * frequence));
									if (diviseur < 1)
									{
										diviseur = 1;
									}
								}
								else
								{
									BT = 1;
									if (frequence > 0.1)
									{
										reload = 0x38;
										diviseur = (int)(2000000f / ((0x100 - reload) * frequence));
										if (diviseur < 1)
										{
											diviseur = 1;
										}
										if (diviseur > 15999)
										{
											diviseur = 15999;
										}
									}
									else
									{
										return false;
									}
								}
							}
						}
					}
				}
			}
			horloges[0] = 6000000f;
			horloges[1] = 2000000f;
			horloges[2] = 10000000f;
			Reload = (byte)reload;
			UNsurN = diviseur;
			UNsurNLogiciel = diviseurLogiciel;
			return true;
		}

		/// <summary>
		/// Builds the WPE command for the L part when R channels also run. The rate CLK2 becomes a
		/// period in µs. When the rate exceeds 1 / (10 µs × L channels), the period is stretched by
		/// a factor that makes the rate ratio whole, and that factor becomes the QuantumTemp used
		/// to repeat samples. Large periods are divided by 100 or 1000, and that multiplier is sent
		/// alongside. NewMax receives the point count.
		/// </summary>
		private static string DetermineCommandeLenteMixte(string strTempo1, float CLK2, long nbpts, ref int NewMax)
		{
			float periode;
			float multiplicateur;
			float quantum = 1f;
			float frequenceMax;
			float nbPointsLents = 16000f;
			if (_SYS_NBVoiesL > 0)
			{
				// 60000 samples are shared among the L channels: for example, 3 channels give
				// 20000, which is capped at 16000 below because R channels run.
				nbPointsLents = 60000 / _SYS_NBVoiesL;
			}
			// Example: 2 L channels give 1 / (0.00001 × 2) = 50000 Hz as the highest direct rate.
			frequenceMax = 1f / (0.00001f * _SYS_NBVoiesL);
			if (Math.Round((double)CLK2) <= Math.Round((double)frequenceMax))
			{
				periode = (1f / CLK2) * 1000000f;
			}
			else
			{
				periode = (1f / CLK2) * 1000000f;
				short indexSignal;
				short numSerie;
				int facteur;
				float rapport = (float)Math.Round((double)(CLK2 / frequenceMax), 3);
				// Finds the smallest factor that makes ratio × factor whole while the stretched
				// period exceeds 10 µs per channel. Example with 2 channels at 100 kHz: the ratio
				// is 2 and the period 10 µs; factor 1 gives 10 ≤ 20 and factor 2 gives 20 ≤ 20, so
				// factor 3 is chosen (30 µs).
				for (facteur = 1; facteur < 100; facteur++)
				{
					float produit = rapport;
					produit *= facteur;
					if ((produit == Math.Round((double)produit, 0)) && ((periode * facteur) > (10 * _SYS_NBVoiesL)))
					{
						break;
					}
				}
				// The factor is stored on every signal with a code from 0xe8 up to 0xfd. quantum
				// takes the last such value and stays 1 when there is none.
				for (indexSignal = 0; indexSignal < ClsVariables.Courbes.Signal.Count; indexSignal++)
				{
					numSerie = ClsVariables.Courbes.Signal[indexSignal].Numserie;
					if ((numSerie >= 0xe8) && (numSerie < 0xfe))
					{
						ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[indexSignal];
						signal.QuantumTemp = facteur;
						quantum = signal.QuantumTemp;
						ClsVariables.Courbes.Signal[indexSignal] = signal;
						SYS_QuantumTempLENT = (short)signal.QuantumTemp;
					}
				}
			}
			if (quantum > 1f)
			{
				periode *= quantum;
			}
			multiplicateur = 1f;
			// Example: 20 Hz gives 50000 µs, which is above 13107, so 500 is sent with multiplier
			// 100; 5 Hz gives 200000 µs, which is above 131070, so 200 is sent with multiplier
			// 1000.
			if (periode > 131070f)
			{
				periode /= 1000f;
				multiplicateur = 1000f;
			}
			else if (periode > 13107f)
			{
				periode /= 100f;
				multiplicateur = 100f;
			}
			periode = (float)Math.Round((double)periode, 0);

			if ((_SYS_NBVoiesR > 0) && (nbPointsLents > 16000))
			{
				nbPointsLents = 16000f;
			}
			LONG_GTI2LENT = (long)nbPointsLents;
			if (LONG_GTI2LENT == 0L)
			{
				LONG_GTI2LENT = 1L;
			}
			// Format: WPE, channel count, points per channel divided by quantum, period,
			// multiplier, then the channel list, which already starts with a space. Channels 0 and
			// 8 at 20 Hz give "WPE 2 16000 500 100 0 8" followed by a carriage return.
			string commande = "WPE " + _SYS_NBVoiesL.ToString() + " " + (((int)(LONG_GTI2LENT / quantum)).ToString() + " " + periode.ToString() + " " + multiplicateur.ToString() + strTempo1 + "\r");
			NewMax = (int)LONG_GTI2LENT;
			return commande;
		}

		/// <summary>
		/// Same period, factor and multiplier steps as DetermineCommandeLenteMixte, for an
		/// acquisition with only L channels; it is called with the requested frequency. The point
		/// count differs, and there is no 16000 cap.
		/// </summary>
		private static string DetermineCommandeLenteSeule(string strTempo1, float CLK2, long nbpts, ref int NewMax)
		{
			float periode;
			float multiplicateur;
			float quantum = 1f;
			float frequenceMax = 1f / (0.00001f * _SYS_NBVoiesL);
			if (Math.Round((double)CLK2) <= Math.Round((double)frequenceMax))
			{
				periode = (1f / CLK2) * 1000000f;
			}
			else
			{
				periode = (1f / CLK2) * 1000000f;
				short indexSignal;
				short numSerie;
				int facteur;
				float rapport = (float)Math.Round((double)(CLK2 / frequenceMax), 3);
				for (facteur = 1; facteur < 100; facteur++)
				{
					float produit = rapport;
					produit *= facteur;
					if ((produit == Math.Round((double)produit, 0)) && ((periode * facteur) > (10 * _SYS_NBVoiesL)))
					{
						break;
					}
				}
				for (indexSignal = 0; indexSignal < ClsVariables.Courbes.Signal.Count; indexSignal++)
				{
					numSerie = ClsVariables.Courbes.Signal[indexSignal].Numserie;
					if ((numSerie >= 0xe8) && (numSerie < 0xfe))
					{
						ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[indexSignal];
						signal.QuantumTemp = facteur;
						quantum = signal.QuantumTemp;
						ClsVariables.Courbes.Signal[indexSignal] = signal;
						SYS_QuantumTempLENT = (short)signal.QuantumTemp;
					}
				}
			}
			if (quantum > 1f)
			{
				periode *= quantum;
			}
			multiplicateur = 1f;
			if (periode > 131070f)
			{
				periode /= 1000f;
				multiplicateur = 1000f;
			}
			else if (periode > 13107f)
			{
				periode /= 100f;
				multiplicateur = 100f;
			}
			periode = (float)Math.Round((double)periode, 0);
			// Any synchronisation entry other than the first uses twice _SYS_NBDATA, for example
			// 2002 for 1001 points. The first entry with 3 channels gives 60000 / 3 = 20000.
			if (MDIGTI2.Default.ConfigSynch.SelectedIndex > 0)
			{
				LONG_GTI2LENT = _SYS_NBDATA * 2;
			}
			else
			{
				LONG_GTI2LENT = 60000L / _SYS_NBVoiesL;
			}
			string commande = "WPE " + _SYS_NBVoiesL.ToString() + " " + ((int)(LONG_GTI2LENT / quantum)).ToString() + " " + periode.ToString() + " " + multiplicateur.ToString() + strTempo1 + "\r";
			NewMax = (int)LONG_GTI2LENT;
			return commande;
		}

		/// <summary>
		/// Returns the WCODINC command for the first signal with a code from 0xe8 to 0xeb (argument
		/// pairs 0 1, 1 3, 2 5 and 3 7), or an empty string when there is none. Signals listed
		/// before the match get QuantumTemp 1 and TimeStep 0.0001 s, and the loop stops at the
		/// match.
		/// </summary>
		private static string DetermineCommandeLenteCodeur()
		{
			short indexSignal;
			string strCMPL = "";
			for (indexSignal = 0; indexSignal < ClsVariables.Courbes.Signal.Count; indexSignal++)
			{
				if (ClsVariables.Courbes.Signal[indexSignal].Numserie == 0xe8)
				{
					strCMPL = "WCODINC 0 1\r";
					break;
				}
				if (ClsVariables.Courbes.Signal[indexSignal].Numserie == 0xe9)
				{
					strCMPL = "WCODINC 1 3\r";
					break;
				}
				if (ClsVariables.Courbes.Signal[indexSignal].Numserie == 0xea)
				{
					strCMPL = "WCODINC 2 5\r";
					break;
				}
				if (ClsVariables.Courbes.Signal[indexSignal].Numserie == 0xeb)
				{
					strCMPL = "WCODINC 3 7\r";
					break;
				}
				ClBD._AFFICHE_SIGNAL_N signal = ClsVariables.Courbes.Signal[indexSignal];
				signal.QuantumTemp = 1;
				signal.TimeStep = 0.0001f;
				ClsVariables.Courbes.Signal[indexSignal] = signal;
			}
			return strCMPL;
		}

		/// <summary>
		/// Turns a frequency and its unit factor into generator settings, capping the frequency at
		/// 40 MHz. Above 48 kHz it uses clock 0 and Reload 0 with 48,000,000 / f samples; 100 kHz
		/// gives 480. Otherwise it uses clock 1 with Reload = 65536 − 12,000,000 / (d × f), where d
		/// is 1000 above 1 Hz and 2000 at or below, and 12,000,000 / ((65536 − Reload) × f)
		/// samples. For example, 1000 Hz gives Reload 65524 and 1000 samples.
		/// </summary>
		private static void echantillon(ref float Freq, ref int ReloadValue, ref int ClockValue, ref float NbreDataValue, ref float facteur)
		{
			float diviseur;
			float frequence = Freq * facteur;
			if (frequence > 40000000f)
			{
				frequence = 40000000f;
			}
			float produit = frequence * 1000f;
			if (produit > 48000000f)
			{
				ClockValue = 0;
				ReloadValue = 0;
				NbreDataValue = (int)(48000000f / frequence);
			}
			else
			{
				diviseur = 2000f;
				if (produit > 1000f)
				{
					diviseur = 1000f;
				}
				ClockValue = 1;
				ReloadValue = (int)(65536f - (12000000f / (diviseur * frequence)));
				NbreDataValue = (int)(12000000f / ((65536 - ReloadValue) * frequence));
			}
		}

		/// <summary>
		/// Derives generator settings from a total time and a step; the point count is MaxiTime /
		/// MiniTime, rounded. Above 12 MHz the count becomes 48,000,000 / rate on base 0. Otherwise
		/// the count and rate are multiplied by 10, MiniTime is divided by 10, and Frequence
		/// becomes 65536 − 12,000,000 / rate. Example: 0.01 s and 0.0001 s give 100 points at 10
		/// kHz, then 1000 points, 100 kHz and Frequence 65416.
		/// </summary>
		private static void AjusteFrequence(ref float NbreDataValue, float MaxiTime, ref float MiniTime)
		{
			NbreDataValue = (float)Math.Round((double)(MaxiTime / MiniTime), 0);
			float frequence = NbreDataValue / MaxiTime;
			if (frequence > 40000000f)
			{
				frequence = 40000000f;
			}
			if (frequence > 12000000f)
			{
				NbreDataValue = 48000000f / frequence;
				Orphys.Generateur.nbreData = (int)NbreDataValue;
				Orphys.Generateur.BaseDeTemps = 0;
				Orphys.Generateur.Frequence = 0;
			}
			else
			{
				float multiplicateur = 10f;
				NbreDataValue *= multiplicateur;
				MiniTime /= multiplicateur;
				frequence *= multiplicateur;
				Orphys.Generateur.BaseDeTemps = 1;
				Orphys.Generateur.Frequence = (int)(65536f - (12000000f / frequence));
				Orphys.Generateur.nbreData = (int)NbreDataValue;
			}
		}

		/// <summary>
		/// Point count for the USB generator at the given frequency and unit; Reload and clock
		/// receive the values that echantillon computes.
		/// </summary>
		public static short xCalculNombrePoints(float frequence, string unite_freq, ref int Reload, ref int clock)
		{
			float facteur = 0f;
			float NbreDataValue = 0f;
			calcul_facteur(unite_freq, ref facteur);
			echantillon(ref frequence, ref Reload, ref clock, ref NbreDataValue, ref facteur);
			return (short)NbreDataValue;
		}

		/// <summary>
		/// "HZ" gives 1 and "KHZ" gives 1000, compared after upper-casing; any other text is
		/// treated as 1,000,000.
		/// </summary>
		private static void calcul_facteur(string unite, ref float facteur)
		{
			unite = unite.ToUpper();
			facteur = 1f;
			if (unite == "HZ")
			{
				facteur = 1f;
			}
			else if (unite == "KHZ")
			{
				facteur = 1000f;
			}
			else
			{
				facteur = 1000000f;
			}
		}

		/// <summary>
		/// Clamps a sample after truncation: 16383 or more becomes 16383, and anything truncating
		/// below 1, such as 0.9, becomes 0. Values in between keep their fraction.
		/// </summary>
		public static void xDeplacement(ref float xsinus)
		{
			if (((int)xsinus) > 16382f)
			{
				xsinus = 16383f;
			}
			if (((int)xsinus) < 1f)
			{
				xsinus = 0f;
			}
		}

		/// <summary>
		/// Reprograms the USB generator from Orphys.GBFsys when ChangeForme is set and no
		/// generation is running. It stops the generator, computes the sample count and clock
		/// values, and fills Orphys.Generateur. It then runs thGENE on a worker thread, waits 500
		/// ms and aborts the thread if it is still alive.
		/// </summary>
		public static void xGenereSignal()
		{
			float nbPoints = 0f;
			int reload = 0;
			int clock = 0;
			byte forme = Orphys.GBFsys.Forme;
			float valFreq = Orphys.GBFsys.ValFreq;
			string unitFreq = Orphys.GBFsys.unitFreq;
			if (!Orphys.GBFsys.ChangeForme)
			{
				return;
			}
			if (GENE_EN_COURS)
			{
				return;
			}
			GENE_EN_COURS = true;
			Orphys.GBFsys.ChangeForme = false;
			Orphys.StopGenerateur();
			gData.WaitTime(100);
			// A zero or negative frequency falls back to shape 0, which the next branch turns into
			// a 2-sample buffer with clock and reload left at 0.
			if (valFreq > 0f)
			{
				nbPoints = xCalculNombrePoints(valFreq, unitFreq, ref reload, ref clock);
			}
			else
			{
				forme = 0;
				nbPoints = 10f;
			}
			// Shapes 0 and 1 use 2 samples; shape 7 keeps the previous Generateur settings and
			// FICHIER_NBRE_GENE.
			if (forme <= 1)
			{
				nbPoints = 2f;
				Orphys.Generateur.nbreData = (int)nbPoints;
				Orphys.Generateur.BaseDeTemps = (byte)clock;
				Orphys.Generateur.Frequence = reload;
				FICHIER_NBRE_GENE = (int)nbPoints;
			}
			else if (forme != 7)
			{
				Orphys.Generateur.nbreData = (int)nbPoints;
				Orphys.Generateur.BaseDeTemps = (byte)clock;
				Orphys.Generateur.Frequence = reload;
				FICHIER_NBRE_GENE = (int)nbPoints;
			}
			// With MONO at 0, the last sample is copied into two extra slots and the count grows
			// by 2, so 1000 samples are sent as 1002 ending on three equal values.
			if (Orphys.GBFsys.MONO == 0)
			{
				nbPoints = FICHIER_NBRE_GENE;
				Orphys.Generateur.nbreData = (int)nbPoints;
				Orphys.Generateur.BufferOut[(int)nbPoints] = Orphys.Generateur.BufferOut[(int)nbPoints - 1];
				Orphys.Generateur.BufferOut[(int)nbPoints + 1] = Orphys.Generateur.BufferOut[(int)nbPoints - 1];
				nbPoints += 2f;
			}
			FICHIER_NBRE_GENE = (long)nbPoints;
			Thread thread = new Thread(new ThreadStart(InterfaceGTI2.thGENE));
			thread.Priority = ThreadPriority.Highest;
			long tickCount = Environment.TickCount;
			thread.Start();
			// Waits 500 ms while pumping messages, which is all the time the native start call
			// gets before the abort.
			while ((tickCount + 500L) > Environment.TickCount)
			{
				Application.DoEvents();
			}
			if (thread.IsAlive)
			{
				thread.Abort();
			}
			GENE_EN_COURS = false;
		}

		/// <summary>
		/// Keeps the entries "Connecté sur G" to "J" in the combo box in step with MultiGTI2 slots
		/// 13 to 16. An entry is added, and the matching I2C field set to 20, when its slot equals
		/// RECO; it is removed when the slot is exactly 1000. Other values leave the list
		/// unchanged.
		/// </summary>
		public static void xAcceuilTP(ref ComboBox Xcombo, int RECO, byte GAMME)
		{
			if (((Orphys.MultiGTI2[13] == RECO) && !Xcombo.Items.Contains("Connecté sur G")))
			{
				gData.FirstMulti.I2C1 = 20;
				Xcombo.Items.Add("Connecté sur G");
			}
			else if ((Orphys.MultiGTI2[13] == 1000f) && Xcombo.Items.Contains("Connecté sur G"))
			{
				Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Connecté sur G"));
			}
			if (((Orphys.MultiGTI2[14] == RECO) && !Xcombo.Items.Contains("Connecté sur H")))
			{
				gData.FirstMulti.I2C2 = 20;
				Xcombo.Items.Add("Connecté sur H");
			}
			else if ((Orphys.MultiGTI2[14] == 1000f) && Xcombo.Items.Contains("Connecté sur H"))
			{
				Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Connecté sur H"));
			}
			if (((Orphys.MultiGTI2[15] == RECO) && !Xcombo.Items.Contains("Connecté sur I")))
			{
				gData.FirstMulti.I2C3 = 20;
				Xcombo.Items.Add("Connecté sur I");
			}
			else if ((Orphys.MultiGTI2[0xf] == 1000f) && Xcombo.Items.Contains("Connecté sur I"))
			{
				Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Connecté sur I"));
			}
			if (((Orphys.MultiGTI2[0x10] == RECO) && !Xcombo.Items.Contains("Connecté sur J")))
			{
				gData.FirstMulti.I2C4 = 20;
				Xcombo.Items.Add("Connecté sur J");
			}
			else if ((Orphys.MultiGTI2[0x10] == 1000f) && Xcombo.Items.Contains("Connecté sur J"))
			{
				Xcombo.Items.RemoveAt(Xcombo.Items.IndexOf("Connecté sur J"));
			}
		}
		/// <summary>
		/// Worker body for VersionH8: sends the version command and reads up to 30 bytes into
		/// RETOUR_STRING.
		/// </summary>
		private static void thVersionH8()
		{
			xFuncEnvoiCommande("WVERSION\r");
			RETOUR_STRING = _FuncRecoitdonnee(0x1e);
		}

		/// <summary>
		/// Spins without pumping messages until the worker stores a non-empty reply or 5 s pass; on
		/// timeout the thread is left running. Returns whether any text came back.
		/// </summary>
		private static bool VersionH8(ref string strVersion)
		{
			Thread thread;
			long tickCount;
			thread = new Thread(new ThreadStart(InterfaceGTI2.thVersionH8));
			thread.Priority = ThreadPriority.Highest;
			tickCount = Environment.TickCount;
			// Cleared before the start, so a reply left over from an earlier call is not taken for
			// this one.
			RETOUR_STRING = "";
			thread.Start();
			do
			{
			}
			while ((RETOUR_STRING.Length <= 0) && ((tickCount + 0x1388L) > Environment.TickCount));
			strVersion = RETOUR_STRING;
			if (RETOUR_STRING.Length > 0)
			{
				return true;
			}
			return false;
		}
		
		public static void xCalibration()
		{
		}
		/// <summary>
		/// Passes the link value read by _DefineUSB, so it must be called after LEN_USB is set.
		/// </summary>
		public static int xInitDLLGTI2Func()
		{
			return _InitDLLGTI2Func(LEN_USB);
		}

		private static int ReadBufferH8B(int hHandle, ref DATA_CANAL pt)
		{
			return _ReadBufferH8B(hHandle, ref pt);
		}

		private static int ReadBufferH8S(int hHandle, ref string strVersion)
		{
			return _ReadBufferH8S(hHandle, ref strVersion);
		}

		public static void xStopGenerateur()
		{
			_StopGenerateur(HandleFile);
		}

		/// <summary>
		/// Stops the R part through the DLL and, when L channels are configured, the L part through
		/// its commands. Returns the DLL result, or 0 without a port.
		/// </summary>
		public static int xStopAcqui()
		{
			if (HandleFile <= 0)
			{
				return 0;
			}
			int resultat = _StopAcqui(HandleFile);
			if (_SYS_NBVoiesL > 0)
			{
				StopAcquiH8();
			}
			return resultat;
		}
		
		/// <summary>
		/// A value of temps above 3360 (temps / 1000 above 3.36) gives 15000 points; anything else
		/// gives 0x3e8 (1000).
		/// </summary>
		public static short xCalculNbPtsAcqui(float temps)
		{
			if ((temps / 1000f) > 3.36)
			{
				return 15000;
			}
			return 0x3e8;
		}

		/// <summary>
		/// Sample count and step for the text-command generator: 50,000 / f samples with a step of
		/// 20, capped at 1000 samples with the step widened to 1,000,000 / (f × 1000). Examples: 1
		/// kHz gives 50 samples with step 20, 10 Hz gives 1000 samples with step 100, and very low
		/// rates cap the step at 13107.
		/// </summary>
		public static short xCalculNombrePointsGTS(float frequence, string unite_freq, ref int Reload, ref float clock)
		{
			float horloge;
			float multiplicateur;
			float nbPoints;
			float frequenceHz;
			horloge = 0f;
			nbPoints = 0f;
			unite_freq = unite_freq.ToUpper();
			multiplicateur = 1f;
			if (unite_freq == "HZ")
			{
				multiplicateur = 1f;
			}
			else if (unite_freq == "KHZ")
			{
				multiplicateur = 1000f;
			}
			else
			{
				multiplicateur = 1000000f;
			}
			frequenceHz = frequence * multiplicateur;
			nbPoints = 1f / (frequenceHz * 0.00002f);
			if (nbPoints > 1000f)
			{
				nbPoints = 1000f;
				horloge = 1000000f / (frequenceHz * nbPoints);
			}
			else
			{
				horloge = 20f;
			}
			horloge = (horloge > 13107f) ? 13107 : ((int)horloge);
			clock = horloge;
			return (short)nbPoints;
		}

		/// <summary>
		/// Programs output SA0: WSYNTH 2, then WTELE with the point count, then the samples as raw
		/// bytes in chunks of about 200, then WSYNTH 0 with the step (µs). Shapes 0 and 1 send 5 points.
		/// </summary>
		public static void xGenereSignalSA0()
		{
			int nbPoints = 0;
			int index;
			int reload = 0;
			float horloge = 0f;
			byte forme = Orphys.GeneSA0.Forme;
			float valFreq = Orphys.GeneSA0.ValFreq;
			string unitFreq = Orphys.GeneSA0.unitFreq;
			if (!Orphys.GeneSA0.ChangeForme)
			{
				return;
			}
			if (GENE_EN_COURS)
			{
				return;
			}
			GENE_EN_COURS = true;
			Orphys.GeneSA0.ChangeForme = false;
			xFuncEnvoiCommande("WSYNTH 2\r");
			if (valFreq > 0f)
			{
				nbPoints = xCalculNombrePointsGTS(valFreq, unitFreq, ref reload, ref horloge);
			}
			else
			{
				forme = 0;
				nbPoints = 10;
				horloge = 1000f;
			}
			if (forme <= 1)
			{
				nbPoints = 5;
				FICHIER_NBRE_GENE = nbPoints;
			}
			else if (forme != 7)
			{
				FICHIER_NBRE_GENE = nbPoints;
			}
			FICHIER_NBRE_GENE = nbPoints;
			xFuncEnvoiCommande("WTELE " + nbPoints.ToString() + "\r");
			gData.WaitTime(100);
			string s = "";
			byte[] bytes = new byte[nbPoints];
			for (index = 0; index < nbPoints; index++)
			{
				// Each sample is cut to one byte and sent as a char. A chunk is flushed on
				// reaching 201 characters, and each flush adds the 50 ms wait of
				// xFuncEnvoiCommande.
				bytes[index] = (byte)Orphys.GeneSA0.BufferOut[index];
				s = s + ((char)bytes[index]).ToString();
				if (s.Length > 200)
				{
					xFuncEnvoiCommande(s);
					s = "";
				}
			}
			if (s.Length > 0)
			{
				xFuncEnvoiCommande(s);
			}
			s = "WSYNTH 0 " + ((int)horloge).ToString() + " " + 0.ToString() + "\r";
			xFuncEnvoiCommande(s);
			GENE_EN_COURS = false;
		}

		/// <summary>
		/// Same sequence as xGenereSignalSA0 for output SA1, ended with WSYNTH 1.
		/// </summary>
		public static void xGenereSignalSA1()
		{
			int nbPoints = 0;
			int index;
			int reload = 0;
			float horloge = 0f;
			byte forme = Orphys.GeneSA1.Forme;
			float valFreq = Orphys.GeneSA1.ValFreq;
			string unitFreq = Orphys.GeneSA1.unitFreq;
			if (!Orphys.GeneSA1.ChangeForme)
			{
				return;
			}
			if (GENE_EN_COURS)
			{
				return;
			}
			GENE_EN_COURS = true;
			Orphys.GeneSA1.ChangeForme = false;
			xFuncEnvoiCommande("WSYNTH 2\r");
			if (valFreq > 0f)
			{
				nbPoints = xCalculNombrePointsGTS(valFreq, unitFreq, ref reload, ref horloge);
			}
			else
			{
				forme = 0;
				nbPoints = 10;
			}
			if (forme <= 1)
			{
				nbPoints = 5;
				FICHIER_NBRE_GENE = nbPoints;
			}
			else if (forme != 7)
			{
				FICHIER_NBRE_GENE = nbPoints;
			}
			FICHIER_NBRE_GENE = nbPoints;
			xFuncEnvoiCommande("WTELE " + nbPoints.ToString() + "\r");
			gData.WaitTime(100);
			string s = "";
			byte[] bytes = new byte[nbPoints];
			for (index = 0; index < nbPoints; index++)
			{
				bytes[index] = (byte)Orphys.GeneSA1.BufferOut[index];
				s = s + ((char)bytes[index]).ToString();
				if (s.Length > 200)
				{
					xFuncEnvoiCommande(s);
					s = "";
				}
			}
			if (s.Length > 0)
			{
				xFuncEnvoiCommande(s);
			}
			xFuncEnvoiCommande("WSYNTH 1 " + ((int)horloge).ToString() + " " + 0.ToString() + "\r");
			GENE_EN_COURS = false;
		}
		/// <summary>
		/// Starts the native generator with the buffer in Orphys.Generateur; without an open port,
		/// it connects for the call and disconnects afterwards.
		/// </summary>
		private static void thGENE()
		{
			if (HandleFile > 0)
			{
				LanceGenerateur(HandleFile, Orphys.GBFsys.MONO, ref Orphys.Generateur);
			}
			else
			{
				xConnexionGTI2();
				LanceGenerateur(HandleFile, Orphys.GBFsys.MONO, ref Orphys.Generateur);
				xdeconnexionGTI2();
			}
		}

		#region TH MULTI
		/// <summary>
		/// Worker body for the multimeter methods: it applies a pending generator change, flushes
		/// the buffer, and stores the native multimeter return in RETOUR_THREAD, which ends the
		/// caller's wait.
		/// </summary>
		private static void thMULTI1()
		{
			if (Orphys.GBFsys.ChangeForme)
			{
				xGenereSignal();
			}
			Orphys.VideBuffer();
			RETOUR_THREAD = GTIMultimetre(HandleFile, ref gData.FirstMulti);
		}
		#endregion

		#region ACQUI TP StopAcqui
		/// <summary>
		/// Turns the form settings into a configuration ready to start. It resets counters and
		/// curves, classifies each normal signal by code, chooses the trigger, computes the R
		/// divider values and the WPE command, and sets every signal's TimeStep. The CmdLente
		/// strings and Orphys.GTIConfig it leaves are what xLanceAcquiModeTemporel sends. Returns
		/// false with no signals, on out-of-range generator fields, or when the parameter checks
		/// fail.
		/// </summary>
		public static bool xConfigAcqui()
		{
			bool resultat;
			float frequence;
			int index;
			float duree = 1f;
			int nouveauMax = 1;
			string[] strUnite;
			string strVoies = MDIGTI2.Default.ConfigUnitCmb.Text;
			byte voieTrigLente = 0;
			float frequenceEch = 1f;
			ClBD._AFFICHE_SIGNAL_N signal = new ClBD._AFFICHE_SIGNAL_N();
			if (ClsVariables.Courbes.Signal.Count == 0)
			{
				return false;
			}
			resultat = false;
			// ConfigUnitCmb holds the total time as a value and a unit separated by a space, for
			// example "10 ms".
			strUnite = strVoies.Split(new char[] { ' ' });
			strVoies = "";
			BUFFER_H8 = "";
			ADRESSE_H8 = 0;
			OLD_TIME_H8 = 0f;
			_SYS_NBVoiesR = 0;
			_SYS_NBVoiesL = 0;
			// One more point than typed, so 1000 typed points give 1001.
			_SYS_NBDATA = int.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) + 1;
			SYS_ACTU_L = 0;
			SYS_ACTU_R = 0;
			Orphys.GTIConfig.Calibrage = 0;
			// Both parts are stopped before the configuration changes.
			xStopAcqui();
			Orphys.GTIConfig.voie0_Differentiel = 0;
			Orphys.GTIConfig.voie1_Differentiel = 0;
			Orphys.GTIConfig.voie2_Differentiel = 0;
			Orphys.GTIConfig.voie3_Differentiel = 0;
			Orphys.GTIConfig.voie0_Actif = 0;
			Orphys.GTIConfig.voie1_Actif = 0;
			Orphys.GTIConfig.voie2_Actif = 0;
			Orphys.GTIConfig.voie3_Actif = 0;
			Orphys.GTIConfig.Calibrage = 0;
			Orphys.GTIConfig.Trig.TrigOn = 0;
			CmdLente0 = "";
			CmdLente1 = "";
			CmdLente2 = "";
			CmdLente3 = "";
			CmdLente4 = "";
			CmdLente5 = "";
			Orphys.StopAcqui();
			LONG_GTI2LENT = 16000L;
			SYS_QuantumTempLENT = 1;
			gData.DETECT_CURSEUR_TRIG = -1;
			// Curves of normal and virtual signals are emptied; only normal signals are
			// reconfigured below.
			for (index = 0; index < ClsVariables.Courbes.LenNormal + ClsVariables.Courbes.LenVirtuel; index++)
			{
				ClsVariables.Courbes.Signal[index].m_InitTab.Clear();
				ClsVariables.Courbes.Signal[index].m_ActuTab.Clear();
				ClsVariables.Courbes.Signal[index].m_TmpTab.Clear();
			}
			CODEUR_INCREMENTAL = false;
			for (index = 0; index < ClsVariables.Courbes.LenNormal; index++)
			{
				signal = ClsVariables.Courbes.Signal[index];
				signal.NbData = 0;
				signal.NbDipsoData = 0;
				signal.NbMaxData = (short)_SYS_NBDATA;
				signal.QuantumTemp = 1;
				ClsVariables.Courbes.Signal[index] = signal;
				if (ClsVariables.Courbes.Signal[index].Info.Front == 2)
				{
					CODEUR_INCREMENTAL = true;
				}
				// TabAddr starts as the identity; a slow trigger swaps entries later on.
				TabAddr[index] = (short)index;
				// Codes 0xe4–0xef count as L channels and append their number to strVoies
				// (0xe4–0xe7 give 0–3, 0xec–0xef give 4–7, 0xe8–0xeb give 8–11). Codes 0xf0–0xf3
				// enable R channels 0–3 with Differentiel 1, and 0xf4–0xf7 enable them with
				// Differentiel 0.
				switch (ClsVariables.Courbes.Signal[index].Numserie)
				{
					case 0xe8:
						strVoies = strVoies + " " + 8.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xe9:
						strVoies = strVoies + " " + 9.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xea:
						strVoies = strVoies + " " + 10.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xeb:
						strVoies = strVoies + " " + 11.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xe4:
						strVoies = strVoies + " " + 0.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xe5:
						strVoies = strVoies + " " + 1.ToString();
						_SYS_NBVoiesL++;
						break;

					case 230:
						strVoies = strVoies + " " + 2.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xe7:
						strVoies = strVoies + " " + 3.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xec:
						strVoies = strVoies + " " + 4.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xed:
						strVoies = strVoies + " " + 5.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xee:
						strVoies = strVoies + " " + 6.ToString();
						_SYS_NBVoiesL++;
						break;

					case 0xef:
						strVoies = strVoies + " " + 7.ToString();
						_SYS_NBVoiesL++;
						break;

					case 240:
						Orphys.GTIConfig.voie0_Actif = 1;
						Orphys.GTIConfig.voie0_Differentiel = 1;
						_SYS_NBVoiesR++;
						break;

					case 0xf1:
						Orphys.GTIConfig.voie1_Actif = 1;
						Orphys.GTIConfig.voie1_Differentiel = 1;
						_SYS_NBVoiesR++;
						break;

					case 0xf2:
						Orphys.GTIConfig.voie2_Actif = 1;
						Orphys.GTIConfig.voie2_Differentiel = 1;
						_SYS_NBVoiesR++;
						break;

					case 0xf3:
						Orphys.GTIConfig.voie3_Actif = 1;
						Orphys.GTIConfig.voie3_Differentiel = 1;
						_SYS_NBVoiesR++;
						break;

					case 0xf4:
						Orphys.GTIConfig.voie0_Actif = 1;
						Orphys.GTIConfig.voie0_Differentiel = 0;
						_SYS_NBVoiesR++;
						break;

					case 0xf5:
						Orphys.GTIConfig.voie1_Actif = 1;
						Orphys.GTIConfig.voie1_Differentiel = 0;
						_SYS_NBVoiesR++;
						break;

					case 0xf6:
						Orphys.GTIConfig.voie2_Actif = 1;
						Orphys.GTIConfig.voie2_Differentiel = 0;
						_SYS_NBVoiesR++;
						break;

					case 0xf7:
						Orphys.GTIConfig.voie3_Actif = 1;
						Orphys.GTIConfig.voie3_Differentiel = 0;
						_SYS_NBVoiesR++;
						break;
				}
			}
			// index ends on the first signal whose name matches the synchronisation text, ignoring
			// case, or equals Count when none matches.
			string strSynchro = MDIGTI2.Default.ConfigSynch.Text.ToUpper();
			for (index = 0; index < ClsVariables.Courbes.Signal.Count; index++)
			{
				if ((ClsVariables.Courbes.Signal[index].Info.NomSignal.ToUpper()) == strSynchro)
				{
					break;
				}
			}
			Orphys.GTIConfig.Trig.Valeur = MDIGTI2.Default.ConfigScrollSeuil.Value;
			Orphys.GTIConfig.Trig.TrigOn = 0;
			// R trigger, used only when R channels exist: TrigOn 1–4 selects the channel, and the
			// edge and pre-trigger follow the form.
			if ((index < ClsVariables.Courbes.Signal.Count) && (_SYS_NBVoiesR > 0))
			{
				if (MDIGTI2.Default.optTrigH.Checked)
				{
					Orphys.GTIConfig.Trig.FrontMontant = 1;
				}
				else
				{
					Orphys.GTIConfig.Trig.FrontMontant = 0;
				}
				if (MDIGTI2.Default.chkPRETRIG.Checked)
				{
					Orphys.GTIConfig.Trig.PreTrigOn = 1;
				}
				else
				{
					Orphys.GTIConfig.Trig.PreTrigOn = 0;
				}
				switch (ClsVariables.Courbes.Signal[index].Numserie)
				{
					case 240:
					case 0xf4:
						Orphys.GTIConfig.Trig.TrigOn = 1;
						if (Orphys.GTIConfig.voie0_Calibre == 1)
						{
							// On a channel with Calibre 1, the threshold is halved around 0x800:
							// 0xC00 (3072) becomes (3072 − 2048) / 2 + 2048 = 2560.
							Orphys.GTIConfig.Trig.Valeur = ((Orphys.GTIConfig.Trig.Valeur - 0x800) / 2) + 0x800;
						}
						break;

					case 0xf1:
					case 0xf5:
						Orphys.GTIConfig.Trig.TrigOn = 2;
						if (Orphys.GTIConfig.voie1_Calibre == 1)
						{
							Orphys.GTIConfig.Trig.Valeur = ((Orphys.GTIConfig.Trig.Valeur - 0x800) / 2) + 0x800;
						}
						break;

					case 0xf2:
					case 0xf6:
						Orphys.GTIConfig.Trig.TrigOn = 3;
						if (Orphys.GTIConfig.voie2_Calibre == 1)
						{
							Orphys.GTIConfig.Trig.Valeur = ((Orphys.GTIConfig.Trig.Valeur - 0x800) / 2) + 0x800;
						}
						break;

					case 0xf3:
					case 0xf7:
						Orphys.GTIConfig.Trig.TrigOn = 4;
						if (Orphys.GTIConfig.voie3_Calibre == 1)
						{
							Orphys.GTIConfig.Trig.Valeur = ((Orphys.GTIConfig.Trig.Valeur - 0x800) / 2) + 0x800;
						}
						break;
				}
				if (Orphys.GTIConfig.Trig.PreTrigOn == 0)
				{
					// Without pre-trigger, the threshold moves 50 counts against the edge (−50 for
					// rising, +50 for falling) before the clamp to 0–0xfff.
					Orphys.GTIConfig.Trig.Valeur += Orphys.GTIConfig.Trig.FrontMontant == 1 ? -50 : 50;
				}
				if (Orphys.GTIConfig.Trig.Valeur > 0xfff)
				{
					Orphys.GTIConfig.Trig.Valeur = 0xfff;
				}
				if (Orphys.GTIConfig.Trig.Valeur < 0)
				{
					Orphys.GTIConfig.Trig.Valeur = 0;
				}
				// When L channels are also used, WGOSR goes into CmdLente2 and Calibrage is set to
				// 2.
				if (_SYS_NBVoiesL > 0)
				{
					CmdLente2 = "WGOSR\r";
					Orphys.GTIConfig.Calibrage = 2;
				}
			}
			// Slow trigger only on a slow channel. Another signal (a saved curve, spectro) sets no
			// trigger, as in the fast part above.
			else if ((index < ClsVariables.Courbes.Signal.Count) && (ClsVariables.Courbes.Signal[index].Numserie >= 0xe4) && (ClsVariables.Courbes.Signal[index].Numserie <= 0xef))
			{
				// voieTrigLente is the L channel number plus 1, matching the numbers written into
				// strVoies.
				switch (ClsVariables.Courbes.Signal[index].Numserie)
				{
					case 0xe4:
						voieTrigLente = 1;
						break;

					case 0xe5:
						voieTrigLente = 2;
						break;

					case 230:
						voieTrigLente = 3;
						break;

					case 0xe7:
						voieTrigLente = 4;
						break;

					case 0xec:
						voieTrigLente = 5;
						break;

					case 0xed:
						voieTrigLente = 6;
						break;

					case 0xee:
						voieTrigLente = 7;
						break;

					case 0xef:
						voieTrigLente = 8;
						break;

					case 0xe8:
						voieTrigLente = 9;
						break;

					case 0xe9:
						voieTrigLente = 10;
						break;

					case 0xea:
						voieTrigLente = 11;
						break;

					case 0xeb:
						voieTrigLente = 12;
						break;
				}
				int position;
				short adresse;
				string voieTemp;
				// strVoies starts with a space, so voies[0] is empty and the scan starts at 1. The
				// trigger channel is swapped into the first position: " 0 1 8" with trigger 0xe8
				// becomes " 8 1 0".
				string[] voies = strVoies.Split(new char[] { ' ' });
				for (position = 1; position < voies.Length; position++)
				{
					if (voies[position] == (voieTrigLente - 1).ToString())
					{
						break;
					}
				}
				voieTemp = voies[1];
				voies[1] = voies[position];
				voies[position] = voieTemp;
				strVoies = string.Join(" ", voies);
				// The test reads Signal[index], which holds an L code on this branch, so the loop
				// stops at position 0 and TabAddr[0] swaps places with TabAddr[index].
				for (position = 0; position < ClsVariables.Courbes.Signal.Count; position++)
				{
					if ((ClsVariables.Courbes.Signal[index].Numserie >= 0xe4) && (ClsVariables.Courbes.Signal[index].Numserie <= 0xef))
					{
						break;
					}
				}
				adresse = TabAddr[position];
				TabAddr[position] = TabAddr[index];
				TabAddr[index] = adresse;
				if (MDIGTI2.Default.chkPRETRIG.Checked)
				{
					// Pre-trigger share: slider percent × Orphys.SYS_NBDATA / 100, so 25 % of 1000
					// gives 250.
					CmdLente4 = "WAPREAC " + ((int)MDIGTI2.Default.sK_Preacq.Value * Orphys.SYS_NBDATA / 100).ToString() + " ";
				}
				else
				{
					CmdLente4 = "WGOAR ";
				}
				// Same ±50 shift as the R trigger when pre-trigger is off; M is sent for optTrigH
				// and D otherwise.
				int seuil = Orphys.GTIConfig.Trig.Valeur;
				if (Orphys.GTIConfig.Trig.PreTrigOn == 0)
				{
					seuil += MDIGTI2.Default.optTrigH.Checked ? -50 : 50;
				}
				CmdLente4 = CmdLente4 + (voieTrigLente - 1).ToString() + " " + seuil.ToString() + " ";
				if (MDIGTI2.Default.optTrigH.Checked)
				{
					CmdLente4 = CmdLente4 + "M\r";
				}
				else
				{
					CmdLente4 = CmdLente4 + "D\r";
				}
			}
			else if ((index == ClsVariables.Courbes.Signal.Count) && (strSynchro != "SANS"))
			{
				if (MDIGTI2.Default.chkPRETRIG.Checked)
				{
					CmdLente4 = "WFPREAC " + ((int)MDIGTI2.Default.sK_Preacq.Value * Orphys.SYS_NBDATA / 100).ToString() + " ";
				}
				else
				{
					CmdLente4 = "WGOFR ";
				}
				// The third character of the synchronisation text is sent after the command; a
				// text shorter than 3 characters throws here.
				CmdLente4 = CmdLente4 + strSynchro.Substring(2, 1) + "\r";
			}
			else if (MDIGTI2.Default.chkSA0_GENEACQUI.Checked || MDIGTI2.Default.chkSA1_GENEACQUI.Checked)
			{
				float tension = 0f;
				float n0 = 0f;
				float n1 = 0f;
				float n2 = 0f;
				float n3 = 0f;
				string strTension;
				string strN0;
				string strN1;
				string strN2;
				string strN3;
				if (MDIGTI2.Default.chkSA0_GENEACQUI.Checked)
				{
					strTension = MDIGTI2.Default.txtSA0_V.Text;
					strN0 = MDIGTI2.Default.txtSA0_n0.Text;
					strN1 = MDIGTI2.Default.txtSA0_n1.Text;
					strN2 = MDIGTI2.Default.txtSA0_n2.Text;
					strN3 = MDIGTI2.Default.txtSA0_n3.Text;
				}
				else
				{
					strTension = MDIGTI2.Default.txtSA1_V.Text;
					strN0 = MDIGTI2.Default.txtSA1_n0.Text;
					strN1 = MDIGTI2.Default.txtSA1_n1.Text;
					strN2 = MDIGTI2.Default.txtSA1_n2.Text;
					strN3 = MDIGTI2.Default.txtSA1_n3.Text;
				}
				// Dots become commas before TryParse, which follows the current culture. A field
				// that fails to parse stays 0, which fails the range checks for n0 to n2.
				strTension = strTension.Replace(".", ",");
				strN0 = strN0.Replace(".", ",");
				strN1 = strN1.Replace(".", ",");
				strN2 = strN2.Replace(".", ",");
				strN3 = strN3.Replace(".", ",");
				float.TryParse(strTension, out tension);
				float.TryParse(strN0, out n0);
				float.TryParse(strN1, out n1);
				float.TryParse(strN2, out n2);
				float.TryParse(strN3, out n3);
				if (MDIGTI2.Default.chkSA0_GENEACQUI.Checked)
				{
					// The voltage is mapped to 0–255: over 0–5 V for SA0 (2.5 V gives 127) and
					// over −5 to 5 V for SA1 (0 V gives 127).
					tension = (tension * 255f) / 5f;
				}
				else
				{
					tension = ((tension + 5f) * 255f) / 10f;
				}
				// Example: an n1 of 10.24 becomes 20 after division by 0.512, and an n3 of 4.096
				// becomes 10 after division by 0.4096.
				n1 /= 0.512f;
				n2 /= 0.512f;
				n3 /= 0.4096f;
				if (tension < 0f)
				{
					tension = 0f;
				}
				if (tension > 255f)
				{
					tension = 255f;
				}
				if ((n0 < 1f) || (n0 > 65535f))
				{
					return false;
				}
				if ((n1 < 1f) || (n1 > 65535f))
				{
					return false;
				}
				if ((n2 < 1f) || (n2 > 65535f))
				{
					return false;
				}
				if ((n3 < 0f) || (n3 > 65535f))
				{
					return false;
				}
				if (MDIGTI2.Default.chkSA0_GENEACQUI.Checked)
				{
					CmdLente4 = "WGENEACQUI 0 ";
					CmdLente3 = "WDAC 0 0\r";
				}
				else
				{
					CmdLente4 = "WGENEACQUI 1 ";
					CmdLente3 = "WDAC 1 128\r";
				}
				CmdLente4 = CmdLente4 + ((int)tension).ToString() + " " + ((int)n0).ToString() + " " + ((int)n1).ToString() + " " + ((int)n2).ToString() + " " + ((int)n3).ToString() + "\r";
				// WRESUL carries _SYS_NBDATA × the L-channel count, for example 1001 × 2 = 2002.
				CmdLente5 = "WRESUL 0 " + (_SYS_NBDATA * _SYS_NBVoiesL).ToString() + "\r";
			}
			else
			{
				// With no trigger of any kind, CmdLente4 is plain WGOR.
				CmdLente4 = "WGOR\r";
			}
			if ((_SYS_NBVoiesR + _SYS_NBVoiesL) > 0)
			{
				bool parametresOk;
				string strUniteTemps = strUnite[1];
				// The units µs, ms, s, min and h convert the typed time to seconds; any other unit
				// leaves duree at 1 s.
				switch (strUniteTemps)
				{
					case "µs":
						duree = float.Parse(strUnite[0]) * 0.000001f;
						break;

					case "ms":
						duree = float.Parse(strUnite[0]) * 0.001f;
						break;

					case "s":
						duree = float.Parse(strUnite[0]);
						break;

					case "min":
						duree = float.Parse(strUnite[0]) * 60f;
						break;

					case "h":
						duree = float.Parse(strUnite[0]) * 3600f;
						break;
				}
				// Requested rate = typed points / duration; 1000 points over "10 ms" give 100 kHz.
				frequence = float.Parse(MDIGTI2.Default.ConfigNbPointsTxt.Text) / duree;
				FuncMaths.Filtres.FILTRE_FREQUENCE = frequence;
				parametresOk = true;
				if (_SYS_NBVoiesR > 0)
				{
					parametresOk = AcquiChercheParametreGTI2(frequence, _SYS_NBDATA, ref Orphys.GTIConfig.Config.BaseDeTemps, ref Orphys.GTIConfig.Config.Reload, ref Orphys.GTIConfig.Config.UnsurN, ref UN_SUR_N_LOGICIEL);
				}
				// The search fails only at or below 0.1 Hz, and that stops the configuration with
				// a message.
				if (!parametresOk && (_SYS_NBVoiesR > 0))
				{
					MessageBox.Show("Impossible de configurer l'interface avec ces données.", "Erreur Programmation");
					return false;
				}
				// Seconds per tick of the selected base clock (6, 2 or 10 MHz), turned into the
				// rate clock / (256 − Reload) / UnsurN; base 1, Reload 56 and divider 10 give 1000
				// Hz.
				switch (Orphys.GTIConfig.Config.BaseDeTemps)
				{
					case 0:
						frequenceEch = 1.6666667E-07f;
						break;

					case 1:
						frequenceEch = 0.0000005f;
						break;

					case 2:
						frequenceEch = 0.0000001f;
						break;
				}
				frequenceEch = (1f / frequenceEch) / ((float)(0x100 - Orphys.GTIConfig.Config.Reload)) / ((float)Orphys.GTIConfig.Config.UnsurN);
				if (_SYS_NBVoiesL > 1)
				{
					CODEUR_INCREMENTAL = false;
				}
				// Encoder mode allows at most one L channel. It replaces the trigger command with
				// the encoder command set and uses the requested rate.
				if (CODEUR_INCREMENTAL)
				{
					CmdLente0 = "WBIN\r";
					CmdLente1 = "WRPOSITION\r";
					CmdLente2 = DetermineCommandeLenteCodeur();
					CmdLente3 = "WCIRESUL\r";
					CmdLente4 = "";
					frequenceEch = frequence;
					nouveauMax = _SYS_NBDATA;
				}
				else
				{
					CmdLente0 = "WBIN\r";
					// With R channels, the L part follows the hardware rate from the divider
					// values; on its own, it uses the requested rate.
					if (_SYS_NBVoiesR > 0)
					{
						CmdLente1 = DetermineCommandeLenteMixte(strVoies, frequenceEch, _SYS_NBDATA, ref nouveauMax);
					}
					else
					{
						frequenceEch = frequence;
						CmdLente1 = DetermineCommandeLenteSeule(strVoies, frequence, _SYS_NBDATA, ref nouveauMax);
					}
				}
				FREQUENCE_ECH = frequenceEch;
				// Every signal, virtual ones included, gets the period of the chosen rate.
				for (index = 0; index < ClsVariables.Courbes.Signal.Count; index++)
				{
					signal = ClsVariables.Courbes.Signal[index];
					signal.TimeStep = 1f / frequenceEch;
					ClsVariables.Courbes.Signal[index] = signal;
				}
				resultat = true;
				if ((UN_SUR_N_LOGICIEL != 1f) && (_SYS_NBVoiesR > 0))
				{
					MessageBox.Show("Impossible de configurer l'interface avec ces données.", "Erreur Programmation");
					resultat = false;
				}
			}
			try
			{
				float frequenceReelle;
				if (_SYS_NBVoiesR > 0)
				{
					int[] horloges = new int[] { 6000000, 2000000, 10000000 };
					// The integer division happens before the float conversion, so 6,000,000 / 156
					// gives 38461. The status bar shows the resulting step and total duration.
					frequenceReelle = ((float)(horloges[Orphys.GTIConfig.Config.BaseDeTemps] / (0x100 - Orphys.GTIConfig.Config.Reload))) / ((float)Orphys.GTIConfig.Config.UnsurN) / 1f;
				}
				else
				{
					frequenceReelle = (float)(1.0 / ClsVariables.Courbes.Signal[0].TimeStep);
				}
				MDIGTI2.Default.toolErreurBarre.Text = "Tech ramenée à : " + gData.MiseEnFormeTemps(1f / frequenceReelle, false) + " -- Durée ramenée à : " + gData.MiseEnFormeTemps(((float)(_SYS_NBDATA - 1)) / frequenceReelle, false);
			}
			catch
			{
			}
			return resultat;
		}

		/// <summary>
		/// Starts an acquisition that uses L channels. After an optional reset, the R configuration
		/// is loaded with a start and stop, and CmdLente0–3 set up the L part. The R acquisition
		/// then starts, followed by CmdLente4 (the go or trigger command) and CmdLente5. The R side
		/// is therefore already started when CmdLente4 goes out.
		/// </summary>
		private static void LanceAcquiH8()
		{
			if (CmdLente0.Length != 0)
			{
				xFuncEnvoiCommande("WRESET\r");
			}
			if (_SYS_NBVoiesR > 0)
			{
				LanceAcqui(HandleFile, ref Orphys.GTIConfig);
				_StopAcqui(HandleFile);
			}
			if (CmdLenteGene.Length != 0)
			{
				xFuncEnvoiCommande("WSYNTH 2\r");
				xFuncEnvoiCommande(CmdLenteGene);
			}
			if (CmdLente0.Length != 0)
			{
				xFuncEnvoiCommande(CmdLente0);
			}
			if (CmdLente1.Length != 0)
			{
				xFuncEnvoiCommande(CmdLente1);
			}
			if (CmdLente2.Length != 0)
			{
				xFuncEnvoiCommande(CmdLente2);
			}
			if (CmdLente3.Length != 0)
			{
				xFuncEnvoiCommande(CmdLente3);
			}
			if (_SYS_NBVoiesR > 0)
			{
				xLanceAcquisitionGTI2();
			}
			if (CmdLente4.Length != 0)
			{
				xFuncEnvoiCommande(CmdLente4);
			}
			if (CmdLente5.Length != 0)
			{
				xFuncEnvoiCommande(CmdLente5);
			}
		}

		/// <summary>
		/// Sends WSCODINC in encoder mode, then WPE without arguments, and drains the input.
		/// </summary>
		private static void StopAcquiH8()
		{
			if (CODEUR_INCREMENTAL)
			{
				xFuncEnvoiCommande("WSCODINC\r");
			}
			xFuncEnvoiCommande("WPE\r");
			xFuncVideBuffer();
		}

		/// <summary>
		/// Reads until a read returns nothing, waiting 50 ms between reads; the initial "A" forces
		/// the first pass.
		/// </summary>
		private static void VideBufferH8()
		{
			string donnees = "A";
			while (donnees.Length != 0)
			{
				donnees = _FuncRecoitdonnee(0x3e8);
				gData.WaitTime(50);
			}
		}
		/// <summary>
		/// Worker body that reads R samples into GTISignal and leaves the count in RETOUR_THREAD.
		/// </summary>
		private static void thUSBData()
		{
			RETOUR_THREAD = GetUSBData(HandleFile, ref GTISignal, ref Orphys.GTIConfig);
		}

		/// <summary>
		/// Appends everything received during ms milliseconds to BUFFER_H8 and returns its total
		/// length.
		/// </summary>
		private static int GetDataH8Codeur(long ms)
		{
			long tickCount = Environment.TickCount;
			do
			{
				Application.DoEvents();
				BUFFER_H8 = BUFFER_H8 + _FuncRecoitdonnee(300);
			}
			while ((tickCount + ms) > Environment.TickCount);
			return BUFFER_H8.Length;
		}

		/// <summary>
		/// Waits up to ms milliseconds for (LONG_GTI2LENT + 1) × 2 × L bytes, then decodes complete
		/// frames, each holding one little-endian 16-bit word per L channel, into tabGTI2Lent. Each
		/// value is repeated SYS_QuantumTempLENT times. Decoded bytes are removed, so a partial
		/// frame waits for the next call. Example: 2 channels and 10 bytes give 2 frames (4 words,
		/// 8 bytes); 2 bytes stay and 4 is returned.
		/// </summary>
		private static int GetDataH8Rapide(long ms)
		{
			float octetHaut;
			float octetBas;
			byte voie;
			int numEchantillon = 0;
			long tailleAttendue = ((LONG_GTI2LENT + 1L) * 2L) * _SYS_NBVoiesL;
			long tickCount = Environment.TickCount;
			do
			{
				Application.DoEvents();
				BUFFER_H8 = BUFFER_H8 + _FuncRecoitdonnee(200);
			}
			while ((BUFFER_H8.Length < tailleAttendue) && ((tickCount + ms) > Environment.TickCount));
			// The columns are sized for every received word times the repeat factor, which covers
			// all the complete frames.
			tabGTI2Lent = new float[_SYS_NBVoiesL, SYS_QuantumTempLENT * (BUFFER_H8.Length / 2)];
			ADRESSE_H8 = 0;
			for (numEchantillon = 0; numEchantillon < ((BUFFER_H8.Length / 2) / _SYS_NBVoiesL); numEchantillon++)
			{
				for (voie = 0; voie < _SYS_NBVoiesL; voie = (byte)(voie + 1))
				{
					// Byte offset of channel voie in frame numEchantillon: 2 × voie + 2 ×
					// numEchantillon × L.
					int position = (voie * 2) + ((2 * numEchantillon) * _SYS_NBVoiesL);
					// Low byte first: bytes 0x10 then 0x27 give 0x10 + 0x27 × 256 = 10000.
					octetHaut = (byte)BUFFER_H8[position + 1];
					octetBas = (byte)BUFFER_H8[position];
					tabGTI2Lent[voie, numEchantillon * SYS_QuantumTempLENT] = octetBas + (octetHaut * 256f);
					if (SYS_QuantumTempLENT > 1)
					{
						try
						{
							for (short i = 1; i <= (SYS_QuantumTempLENT - 1); i = (short)(i + 1))
							{
								tabGTI2Lent[voie, (numEchantillon * SYS_QuantumTempLENT) + i] = octetBas + (octetHaut * 256f);
							}
						}
						catch
						{
						}
					}
					ADRESSE_H8++;
				}
			}
			if ((ADRESSE_H8 * 2) >= BUFFER_H8.Length)
			{
				BUFFER_H8 = "";
			}
			else
			{
				BUFFER_H8 = BUFFER_H8.Remove(0, ADRESSE_H8 * 2);
			}
			// The return counts stored values, repeats included.
			ADRESSE_H8 *= SYS_QuantumTempLENT;
			return ADRESSE_H8;
		}

		/// <summary>
		/// Connects if needed, drains the input, then sends WBIN, a fixed WPE line whose third
		/// number is 32 or 52 depending on VersionNoire, and WSPECTRO with the pose count and time.
		/// It collects up to 1000 bytes within 2 s and decodes little-endian 16-bit values. Without
		/// a connection, Spectre stays a single 0.
		/// </summary>
		public static void GetSpectro(int TempPose, int NbPoses, out float[] Spectre, bool VersionNoire)
		{
			string strVersion = "";
			Spectre = new float[1];
			CmdLente1 = "WBIN\r";
			if (VersionNoire)
			{
				CmdLente2 = "WPE 1 500 32 1 4\r";
			}
			else
			{
				CmdLente2 = "WPE 1 500 52 1 4\r";
			}
			CmdLente3 = "WSPECTRO " + NbPoses.ToString() + " " + TempPose.ToString() + "\r";
			if (xIsConnected(ref strVersion, true))
			{
				VideBufferH8();
				xFuncEnvoiCommande(CmdLente1);
				xFuncEnvoiCommande(CmdLente2);
				xFuncEnvoiCommande(CmdLente3);
				BUFFER_H8 = "";
				long tickCount = Environment.TickCount;
				do
				{
					Application.DoEvents();
					// Reads with a small target, over and over, until 1000 bytes are in or 2 s
					// pass.
					BUFFER_H8 = BUFFER_H8 + _FuncRecoitdonnee(2);
				}
				while ((BUFFER_H8.Length < 1000) && ((tickCount + 2000L) > Environment.TickCount));
				Spectre = new float[BUFFER_H8.Length / 2];
				for (int index = 0; index < (BUFFER_H8.Length / 2); index++)
				{
					byte octetBas = (byte)BUFFER_H8[index * 2];
					byte octetHaut = (byte)BUFFER_H8[(index * 2) + 1];
					// Example: bytes 0xE8 then 0x03 give 232 + 3 × 256 = 1000.
					Spectre[index] = octetBas + (octetHaut * 256);
				}
			}
		}

		/// <summary>
		/// Polled to pull L data into the curves; it returns a progress count, which is 0 without L
		/// channels. Encoder mode decodes 12-byte time-stamped records into the first L signal.
		/// Otherwise GetDataH8Rapide fills tabGTI2Lent, and each L signal, in TabAddr order, takes
		/// the next channel row and appends points at (NbDipsoData + i) × TimeStep.
		/// </summary>
		public static int xDonwloadDATA_1()
		{
			ClBD._AFFICHE_SIGNAL_N signal;
			int nbRecus = 0;
			short indexSignal;
			short indexPoint = 1;
			short numSerie;
			float valeur;
			int nbActu = 0;
			byte voie = 0;
			if (_SYS_NBVoiesL > 0)
			{
				if (CODEUR_INCREMENTAL)
				{
					nbRecus = GetDataH8Codeur(100L);
					indexSignal = 0;
					while (indexSignal < ClsVariables.Courbes.Signal.Count)
					{
						// Finds the first L signal through TabAddr; encoder records go to that
						// signal.
						numSerie = ClsVariables.Courbes.Signal[TabAddr[indexSignal]].Numserie;
						if ((numSerie >= 0xe4) && (numSerie <= 0xef))
						{
							break;
						}
						indexSignal = (short)(indexSignal + 1);
					}
					indexPoint = 0;
					nbActu = (int)OLD_TIME_H8;
					signal = ClsVariables.Courbes.Signal[TabAddr[indexSignal]];
					while (BUFFER_H8.Length >= 12)
					{
						byte octet0;
						byte octet1;
						byte octet2;
						byte octet3;
						float[] temps = new float[2];
						float[] tension = new float[2];
						octet0 = (byte)BUFFER_H8[0];
						octet1 = (byte)BUFFER_H8[1];
						octet2 = (byte)BUFFER_H8[2];
						octet3 = (byte)BUFFER_H8[3];
						// Timestamp in 0.2 µs ticks from bytes 0–3 (low word plus high word ×
						// 65535): bytes 0x10 0x27 0 0 give 10000 × 0.2 µs = 2 ms. Bytes 4–5 hold
						// the value, and the rest of the 12-byte record is dropped.
						temps[0] = 2E-07f * (octet0 + (octet1 * 256f) + ((octet2 + (octet3 * 256f)) * 65535f));
						octet0 = (byte)BUFFER_H8[4];
						octet1 = (byte)BUFFER_H8[5];
						tension[0] = octet0 + (octet1 * 256f);
						tension[0] = gData.TensionCalculCodeur((int)tension[0], ClsVariables.Courbes.Signal[TabAddr[indexSignal]], false);
						BUFFER_H8 = BUFFER_H8.Remove(0, 12);
						// The first record of a run sets the time origin.
						if (signal.m_InitTab.Count == 0)
						{
							FIRST_TIME_H8 = temps[0];
						}
						temps[0] -= FIRST_TIME_H8;
						// Records past the run length are pinned at the time of the last point,
						// and the count stops at _SYS_NBDATA.
						if (temps[0] > (_SYS_NBDATA * signal.TimeStep))
						{
							signal.m_InitTab.Add(new PointF((float)((_SYS_NBDATA - 1) * signal.TimeStep), tension[0]));
						}
						else
						{
							signal.m_InitTab.Add(new PointF(temps[0], tension[0]));
						}
						OLD_TIME_H8 = signal.m_InitTab.Count;
						if (temps[0] >= Math.Round((double)(_SYS_NBDATA * signal.TimeStep), 5))
						{
							OLD_TIME_H8 = _SYS_NBDATA;
						}
						if (OLD_TIME_H8 > _SYS_NBDATA)
						{
							OLD_TIME_H8 = _SYS_NBDATA;
						}
						nbActu = (int)OLD_TIME_H8;
						SYS_ACTU_L = nbActu;
						if (OLD_TIME_H8 == _SYS_NBDATA)
						{
							break;
						}
					}
					signal.NbData = (int)OLD_TIME_H8;
					ClsVariables.Courbes.Signal[TabAddr[indexSignal]] = signal;
				}
				else
				{
					try
					{
						nbRecus = GetDataH8Rapide(100L);
					}
					catch
					{
					}
					indexSignal = 0;
					// TabAddr maps the acquired signals only: kept curves and virtual signals follow them.
					while (indexSignal < ClsVariables.Courbes.LenNormal)
					{
						numSerie = ClsVariables.Courbes.Signal[TabAddr[indexSignal]].Numserie;
						if ((numSerie >= 0xe4) && (numSerie <= 0xef))
						{
							signal = ClsVariables.Courbes.Signal[TabAddr[indexSignal]];
							indexPoint = 0;
							// nbRecus counts values across all L channels, so each channel
							// receives nbRecus / L points.
							while (indexPoint < (nbRecus / _SYS_NBVoiesL))
							{
								valeur = gData.TensionCalcul2((int)Math.Round((double)tabGTI2Lent[voie, indexPoint], 0), signal, false, false);
								float x = (float)Math.Round((signal.NbDipsoData + indexPoint) * signal.TimeStep, 10);
								signal.m_InitTab.Add(new PointF(x, valeur));
								indexPoint = (short)(indexPoint + 1);
							}
							valeur = ((float)nbRecus) / ((float)_SYS_NBVoiesL);
							valeur += signal.NbDipsoData;
							signal.NbDipsoData = (int)valeur;
							signal.NbData = signal.NbDipsoData;
							ClsVariables.Courbes.Signal[TabAddr[indexSignal]] = signal;
							voie = (byte)(voie + 1);
						}
						indexSignal = (short)(indexSignal + 1);
					}
					// Progress is capped at _SYS_NBDATA × L.
					SYS_ACTU_L += nbRecus;
					nbActu = SYS_ACTU_L;
					if ((SYS_ACTU_L / _SYS_NBVoiesL) > _SYS_NBDATA)
					{
						nbActu = _SYS_NBDATA * _SYS_NBVoiesL;
					}
				}
			}
			return nbActu;
		}
		/// <summary>
		/// Polled to pull R samples. It finds the signal for each R channel and fetches a block
		/// only while fewer than (_SYS_NBDATA + 1) × R points are stored; with 2 channels and
		/// _SYS_NBDATA 1001, fetching stops at 2004. Sample i of bBufferIn1–4 is appended to
		/// channels 0–3. Returns progress capped at _SYS_NBDATA × R.
		/// </summary>
		public static int xDonwloadDATA_2()
		{
			ClBD._AFFICHE_SIGNAL_N signal;
			long nbAttendus;
			int nbDispo0 = 0;
			int nbDispo1 = 0;
			int nbDispo2 = 0;
			int nbDispo3 = 0;
			int indexVoie0 = 0;
			int indexVoie1 = 0;
			int indexVoie2 = 0;
			int indexVoie3 = 0;
			int nbRecus = 0;
			int nbActu = 0;
			GTISignal.Initialize();
			if (_SYS_NBVoiesR > 0)
			{
				float nbDispo;
				short indexSignal = 0;
				// When two signals carry the same channel, the later one in the list is used.
				while (indexSignal < ClsVariables.Courbes.Signal.Count)
				{
					switch (ClsVariables.Courbes.Signal[indexSignal].Numserie)
					{
						case 240:
						case 0xf4:
							indexVoie0 = (byte)indexSignal;
							nbDispo0 = ClsVariables.Courbes.Signal[indexVoie0].NbDipsoData;
							break;

						case 0xf1:
						case 0xf5:
							indexVoie1 = (byte)indexSignal;
							nbDispo1 = ClsVariables.Courbes.Signal[indexVoie1].NbDipsoData;
							break;

						case 0xf2:
						case 0xf6:
							indexVoie2 = (byte)indexSignal;
							nbDispo2 = ClsVariables.Courbes.Signal[indexVoie2].NbDipsoData;
							break;

						case 0xf3:
						case 0xf7:
							indexVoie3 = (byte)indexSignal;
							nbDispo3 = ClsVariables.Courbes.Signal[indexVoie3].NbDipsoData;
							break;
					}
					indexSignal = (short)(indexSignal + 1);
				}
				nbAttendus = (_SYS_NBDATA + 1) * _SYS_NBVoiesR;
				nbDispo = 0f;
				if (Orphys.GTIConfig.voie0_Actif == 1)
				{
					nbDispo += nbDispo0;
				}
				if (Orphys.GTIConfig.voie1_Actif == 1)
				{
					nbDispo += nbDispo1;
				}
				if (Orphys.GTIConfig.voie2_Actif == 1)
				{
					nbDispo += nbDispo2;
				}
				if (Orphys.GTIConfig.voie3_Actif == 1)
				{
					nbDispo += nbDispo3;
				}
				if (nbDispo < nbAttendus)
				{
					nbRecus = GetUSBData(HandleFile, ref GTISignal, ref Orphys.GTIConfig);
				}
				if (nbRecus > 0)
				{
					indexSignal = 0;
					// The DLL count covers all R channels, so nbRecus / R samples are taken from
					// each buffer.
					while (indexSignal < (nbRecus / _SYS_NBVoiesR))
					{
						if (Orphys.GTIConfig.voie0_Actif == 1)
						{
							signal = ClsVariables.Courbes.Signal[indexVoie0];
							float tension0 = gData.TensionCalcul2(GTISignal.bBufferIn1[indexSignal], signal, false, false);
							float temps0 = (float)Math.Round((double)(signal.NbDipsoData * signal.TimeStep), 10);
							signal.m_InitTab.Add(new PointF(temps0, tension0));
							signal.NbDipsoData++;
							signal.NbData = signal.NbDipsoData;
							ClsVariables.Courbes.Signal[indexVoie0] = signal;
						}
						if (Orphys.GTIConfig.voie1_Actif == 1)
						{
							signal = ClsVariables.Courbes.Signal[indexVoie1];
							float tension1 = gData.TensionCalcul2(GTISignal.bBufferIn2[indexSignal], signal, false, false);
							float temps1 = (float)Math.Round((double)(signal.NbDipsoData * signal.TimeStep), 10);
							signal.m_InitTab.Add(new PointF(temps1, tension1));
							signal.NbDipsoData++;
							signal.NbData = signal.NbDipsoData;
							ClsVariables.Courbes.Signal[indexVoie1] = signal;
						}
						if (Orphys.GTIConfig.voie2_Actif == 1)
						{
							signal = ClsVariables.Courbes.Signal[indexVoie2];
							float tension2 = gData.TensionCalcul2(GTISignal.bBufferIn3[indexSignal], signal, false, false);
							float temps2 = (float)Math.Round((double)(signal.NbDipsoData * signal.TimeStep), 10);
							signal.m_InitTab.Add(new PointF(temps2, tension2));
							signal.NbDipsoData++;
							signal.NbData = signal.NbDipsoData;
							ClsVariables.Courbes.Signal[indexVoie2] = signal;
						}
						if (Orphys.GTIConfig.voie3_Actif == 1)
						{
							signal = ClsVariables.Courbes.Signal[indexVoie3];
							float tension3 = gData.TensionCalcul2(GTISignal.bBufferIn4[indexSignal], signal, false, false);
							float temps3 = (float)Math.Round((double)(signal.NbDipsoData * signal.TimeStep), 10);
							signal.m_InitTab.Add(new PointF(temps3, tension3));
							signal.NbDipsoData++;
							signal.NbData = signal.NbDipsoData;
							ClsVariables.Courbes.Signal[indexVoie3] = signal;
						}
						indexSignal = (short)(indexSignal + 1);
					}
					// Without pre-trigger, NbData is capped at _SYS_NBDATA. Indexes of unused
					// channels stay 0, so their steps act on signal 0.
					if (Orphys.GTIConfig.Trig.PreTrigOn == 0)
					{
						signal = ClsVariables.Courbes.Signal[indexVoie0];
						if (signal.NbData > _SYS_NBDATA)
						{
							signal.NbData = _SYS_NBDATA;
						}
						ClsVariables.Courbes.Signal[indexVoie0] = signal;
						signal = ClsVariables.Courbes.Signal[indexVoie1];
						if (signal.NbData > _SYS_NBDATA)
						{
							signal.NbData = _SYS_NBDATA;
						}
						ClsVariables.Courbes.Signal[indexVoie1] = signal;
						signal = ClsVariables.Courbes.Signal[indexVoie2];
						if (signal.NbData > _SYS_NBDATA)
						{
							signal.NbData = _SYS_NBDATA;
						}
						ClsVariables.Courbes.Signal[indexVoie2] = signal;
						signal = ClsVariables.Courbes.Signal[indexVoie3];
						if (signal.NbData > _SYS_NBDATA)
						{
							signal.NbData = _SYS_NBDATA;
						}
						ClsVariables.Courbes.Signal[indexVoie3] = signal;
					}
				}
				SYS_ACTU_R += nbRecus;
				if ((SYS_ACTU_R / _SYS_NBVoiesR) > _SYS_NBDATA)
				{
					nbActu += _SYS_NBDATA * _SYS_NBVoiesR;
				}
				else
				{
					nbActu += SYS_ACTU_R;
				}
			}
			return nbActu;
		}
		#endregion

		#region USB
		/// <summary>
		/// Overload used inside the class: queries the link value for the current handle.
		/// </summary>
		private static int _DefineUSB()
		{
			return _DefineUSB(HandleFile);
		}
		#endregion
	}
}
