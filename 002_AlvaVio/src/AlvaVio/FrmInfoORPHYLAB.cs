namespace AlvaVio
{
	/// <summary>
	/// Fenêtre d'information de l'interface ORPHY LAB (liaison, port, version), ouverte par le
	/// bouton Info de FirstOrphyLAB. Les valeurs sont celles gardées à la connexion : la liaison
	/// n'est pas interrogée. FrmInfoORPHYLABPlus y ajoute les possibilités de la boîte sur secteur.
	/// </summary>
	public class FrmInfoORPHYLAB : FrmInfoInterface
	{
		public FrmInfoORPHYLAB() : this(false)
		{
		}

		protected FrmInfoORPHYLAB(bool Secteur)
			: base("Informations ORPHY LAB", Info(InterfaceORPHYLAB.xVersions(), Secteur), 340, Secteur ? 190 : 150)
		{
		}

		static string Info(string strVersion, bool Secteur)
		{
			return "Interface : ORPHY LAB" + (InterfaceORPHYLAB.m_bluetooth ? " (Bluetooth)" : "") + "\r\n"
				+ "Port : " + (string.IsNullOrEmpty(InterfaceORPHYLAB.ComSerie) ? "-" : InterfaceORPHYLAB.ComSerie) + "\r\n"
				+ "Version : " + (string.IsNullOrEmpty(strVersion) ? "-" : strVersion.Trim()) + "\r\n"
				+ (Secteur ? "Alimentation secteur : liaison rapide,\r\n"
					+ "échantillonnage jusqu'à 500 kHz sur 2 voies (4 en sinus).\r\n" : "");
		}
	}
}
