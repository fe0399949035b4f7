namespace AlvaVio
{
	/// <summary>
	/// Fenêtre d'information de l'interface GTI2, ouverte par le bouton Info de FirstPageGTI2.
	/// Les valeurs sont celles de la configuration en cours : la GTI2 n'est pas interrogée
	/// (InterfaceGTI2.xVersions ferme la liaison, ce qui couperait l'acquisition en cours).
	/// </summary>
	public class FrmInfoGTI2 : FrmInfoInterface
	{
		public FrmInfoGTI2()
			: base("Informations GTI2", "Interface : GTI2 (USB)\r\n"
				+ "Voies rapides : " + Orphys.SYS_NBVoiesR.ToString() + "   Voies lentes : " + Orphys.SYS_NBVoiesL.ToString() + "\r\n"
				+ "Points par acquisition : " + Orphys.SYS_NBDATA.ToString() + "\r\n"
				+ "Générateur : " + Orphys.FREQ_MAX_GENE.ToString() + " Hz max\r\n", 320, 150)
		{
		}
	}
}
