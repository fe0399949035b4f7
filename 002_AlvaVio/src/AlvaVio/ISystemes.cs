/*
 * Defines the contract for an acquisition interface: connecting, sending commands and reading
 * 16-bit values, starting and stopping acquisition, signal generation, downloads, version strings
 * and spectrum capture.
 */
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace AlvaVio
{
	interface ISystemes
	{
		void InitVariables(byte TypeInterface);

		void LanceAcquiModeTemporel();
		void ProtModeBinaire(bool value);
		void ProtStopAcqui();
		void ProtLastCommande();
		void ProtModeEA(int value);
		int StopAcqui();

		bool ModeMultimetre1();
		bool ModeMultimetre2();
		bool ModeMultimetreRapide();

		/// <summary>
		/// Callers that omit the argument get Reconnect set to true.
		/// </summary>
		long Connexion(bool Reconnect = true);
		void Deconnexion();
		bool IsConnected(ref string strXX, bool Reconnect);

        bool FuncEnvoiCommande(string Commande);
        int FuncRecoiVal16bits(ref int ValRecue);
        int InitInterface();
        void Calibration();
        bool VideBuffer();
        void LanceAcquiModeSingle();
        void StopGenerateur();


		void Deplacement(ref float xsinus);
		/// <summary>
		/// Reload and clock come back by reference beside the returned short; the GTS variant
		/// returns clock as a float.
		/// </summary>
		short CalculNombrePoints(float frequence, string unite_freq, ref int Reload, ref int clock);
		short CalculNombrePointsGTS(float frequence, string unite_freq, ref int Reload, ref float clock);
		short CalculNbPtsAcqui(float Temps);
		bool GenerateurIsEnable();

		void GenereSignal();

		void GenereSignalSA0();
		void GenereSignalSA1();

		int DonwloadDATA_1();
		int DonwloadDATA_2();

		float AcquiSelectionVoie(ClBD._AFFICHE_SIGNAL_N source, bool reel);
		void AcceuilTP(ref ComboBox Xcombo, int RECO, byte GAMME);

		bool ConfigAcqui();

		string Versions();
		string BOOTVersions();

		/// <summary>
		/// Spectre is an out parameter, so every implementation must assign it before returning
		/// normally.
		/// </summary>
		void GetSpectroSpectre(int TempPose, int NbPoses, out float[] Spectre, bool VersionNoire);
	}
}
