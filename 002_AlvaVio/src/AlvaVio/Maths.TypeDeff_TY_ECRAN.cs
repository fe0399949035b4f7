/*
 * Declares two plain data structs inside FirstOrphyLAB. One holds screen and signal colours with
 * graph and line type bytes. The other holds a temporary view's position, name, bounds, text,
 * unit, type and visibility.
 */
namespace AlvaVio
{
	public partial class FirstOrphyLAB
	{
		public struct _TY_ECRAN
		{
			public System.Drawing.Color couleur_ecran;
			public System.Drawing.Color couleur_signal;
			public byte type_graph;
			public byte type_ligne;
		}
		public struct _Vue_TEMP
		{
			public int _position;
			public string _Nom_Signal;
			public float _free_txtmin;
			public float _free_txtmax;
			public string _free_valString;
			public string _free_unite;
			public byte _Type;
			public bool Visible;
		}
	}
}
