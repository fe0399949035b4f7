using System;
using System.Runtime.InteropServices;

namespace DShowNET.Dvd
{
	#region IDvdState

	/// <summary>
	/// The IDvdState interface defines two methods, GetDiscID and GetParentalLevel. 
	/// These methods supply information about the current DVD disc.
	/// </summary>
	[ComVisible(true), ComImport,
		Guid("86303d6d-1c4a-4087-ab42-f711167048ef"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IDvdState
	{
		/// <summary>
		/// The order must match the native vtable. Failures come back as HRESULT ints, not
		/// exceptions.
		/// </summary>
		[PreserveSig]
		int GetDiscID(
			out long pullUniqueID);

		[PreserveSig]
		int GetParentalLevel( 
			out int pulParentalLevel);
	}
	#endregion
		
}
