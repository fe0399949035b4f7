namespace AlvaVio
{
	/// <summary>
	/// Fenêtre d'information de l'interface Micro-Orphy (port, version, numéro de série), ouverte
	/// par le bouton Info de FirstMicroOrphy. Les valeurs sont celles gardées à la connexion :
	/// la liaison n'est pas interrogée.
	/// </summary>
	public class FrmInfoMorphy : FrmInfoInterface
	{
		public FrmInfoMorphy()
			: base("Informations Micro-Orphy", Info(InterfaceMOrphy.xVersions()), 320, 150)
		{
		}

		static string Info(string strVersion)
		{
			return "Interface : MICRO-ORPHY\r\n"
				+ "Port : " + (string.IsNullOrEmpty(InterfaceMOrphy.ComSerie) ? "-" : InterfaceMOrphy.ComSerie) + "\r\n"
				+ "Version : " + (string.IsNullOrEmpty(strVersion) ? "-" : strVersion.Trim()) + "\r\n"
				+ "N° de série : " + (string.IsNullOrEmpty(InterfaceMOrphy.m_NumSerie) ? "-" : InterfaceMOrphy.m_NumSerie) + "\r\n";
		}
	}
}
