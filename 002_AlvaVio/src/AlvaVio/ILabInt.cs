/*
 * Declares a double-to-double delegate type and plain data structs holding byte fields, float
 * bounds and a named address.
 */
namespace AlvaVio
{
	public delegate double UnaryFunction(double x);

	public struct _DEBUG
	{
		public byte strbuffer1;
		public byte EA4;
		public byte GAMME;
	}

	public struct _ZMEMO
	{
		public byte gamme;
		public byte reco;
		public byte calibre;
		public float Max;
		public float Min;
		public float val16bits;
	}

	public struct _DATA_INFO
	{
		public string Name;
		public byte Adresse;
	}
}
