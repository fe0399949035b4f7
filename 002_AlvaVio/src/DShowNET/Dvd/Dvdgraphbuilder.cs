using System;
using System.Runtime.InteropServices;
using DirectShowLib;

namespace DShowNET.Dvd
{
	#region DvdGraphBuilder

	/// <summary>
	/// The IDvdGraphBuilder interface is implemented by the DvdGraphBuilder object and provides methods for building a DVD playback filter graph. Applications can use methods of this interface to build DVD graphs and obtain related DVD control interfaces.
	/// So the IDvdGraphBuilder interface lets an application build a DVD playback graph.
	/// To create an instance of this interface, call the CoCreateInstance function with CLSID_DvdGraphBuilder. Use IID_IDvdGraphBuilder as the interface identifier (IID).
	/// </summary>
	[ComVisible(true), ComImport,
		Guid("fcc152b6-f372-11d0-8e00-00c04fd7c08b"),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IDvdGraphBuilder
	{

		/// <summary>
		/// Keep these members in this order, because COM calls them by vtable slot and not by name.
		/// PreserveSig returns the HRESULT as an int instead of throwing, so callers must check it.
		/// </summary>
		[PreserveSig]
		int GetFiltergraph (out IGraphBuilder ppGB);

		[PreserveSig]
		int GetDvdInterface( 
			[In] ref Guid riid,
			[MarshalAs (UnmanagedType.IUnknown)] out Object ppvIF);

		/// <summary>
		/// The path is passed to native code as a null-terminated UTF-16 string.
		/// </summary>
		[PreserveSig]
		int RenderDvdVideoVolume( 
			[In][MarshalAs (UnmanagedType.LPWStr)] string lpcwszPathName,
			DvdGraphFlags dwFlags,
			out DvdRenderStatus pStatus);

	}
	#endregion
}
