namespace AlvaVio
{
	/// <summary>
	/// Fenêtre d'information de l'ORPHY LAB alimentée par le secteur (InterfaceORPHYLAB.m_Secteur) :
	/// celle de FrmInfoORPHYLAB avec les possibilités en plus.
	/// </summary>
	public class FrmInfoORPHYLABPlus : FrmInfoORPHYLAB
	{
		public FrmInfoORPHYLABPlus() : base(true)
		{
		}
	}
}
