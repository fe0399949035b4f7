// Stand-in for DirectShowLib (the managed DirectShow wrapper) on a machine without DirectShow:
// only the names that XVideo.clsVideo and DShowNET/Dvd use. One video input device, a test
// camera; once its preview stream is rendered and the graph runs, it paints generated frames (a
// moving test pattern of the size set through IAMStreamConfig) into the window given to
// IVideoWindow.put_Owner. No compressor, no file playback (RenderFile fails), no AVI writing
// (SetOutputFileName fails).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DirectShowLib
{
    #region codes, GUID, énumérations

    internal static class HR
    {
        public const int S_OK = 0;
        public const int E_NOTIMPL = unchecked((int)0x80004001);
        public const int E_NOINTERFACE = unchecked((int)0x80004002);
        public const int E_POINTER = unchecked((int)0x80004003);
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int VFW_E_NOT_IN_GRAPH = unchecked((int)0x8004025F);
        public const int VFW_E_UNSUPPORTED_STREAM = unchecked((int)0x80040265);
    }

    public static class DsError
    {
        public static void ThrowExceptionForHR(int hr)
        {
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);
        }
    }

    public static class Clsid
    {
        public static readonly Guid FilterGraph = new Guid("e436ebb3-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid SampleGrabber = new Guid("c1f400a0-3f08-11d3-9f0b-006008039e37");
    }

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");
        public static readonly Guid VideoCompressorCategory = new Guid("33d9a760-90c8-11d0-bd43-00a0c911ce86");
    }

    public static class PinCategory
    {
        public static readonly Guid Capture = new Guid("fb6c4281-0353-11d1-905f-0000c0cc16ba");
        public static readonly Guid Preview = new Guid("fb6c4282-0353-11d1-905f-0000c0cc16ba");
    }

    public static class MediaType
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00aa00389b71");
        public static readonly Guid Interleaved = new Guid("73766169-0000-0010-8000-00aa00389b71");
    }

    public static class MediaSubType
    {
        public static readonly Guid RGB24 = new Guid("e436eb7d-524f-11ce-9f53-0020af0ba770");
        public static readonly Guid Avi = new Guid("e436eb88-524f-11ce-9f53-0020af0ba770");
    }

    public static class FormatType
    {
        public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
        public static readonly Guid VideoInfo2 = new Guid("f72a76a0-eb0a-11d0-ace4-0000c0cc16ba");
        public static readonly Guid WaveEx = new Guid("05589f81-c356-11ce-bf01-00aa0055595a");
    }

    [Flags]
    public enum WindowStyle
    {
        ClipSiblings = 0x04000000,
        ClipChildren = 0x02000000,
        Child = 0x40000000
    }

    public enum OABool
    {
        False = 0,
        True = -1
    }

    [Flags]
    public enum AMSeekingSeekingFlags
    {
        NoPositioning = 0x00,
        AbsolutePositioning = 0x01
    }

    public enum VfwCompressDialogs
    {
        Config = 0x01
    }

    [Flags]
    public enum DvdGraphFlags
    {
        HWDecPrefer = 0x01,
        HWDecOnly = 0x02,
        SWDecPrefer = 0x04,
        SWDecOnly = 0x08
    }

    #endregion
    #region structures

    [StructLayout(LayoutKind.Sequential)]
    public struct DvdRenderStatus
    {
        public int hrVPEStatus;
        public bool bDvdVolInvalid;
        public bool bDvdVolUnknown;
        public bool bNoLine21In;
        public bool bNoLine21Out;
        public int iNumStreams;
        public int iNumStreamsFailed;
        public int dwFailedStreamsFlag;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class AMMediaType
    {
        public Guid majorType;
        public Guid subType;
        public Guid formatType;
        public IntPtr formatPtr;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DsRect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct BitmapInfoHeader
    {
        public int Size;
        public int Width;
        public int Height;
        public short Planes;
        public short BitCount;
        public int Compression;
        public int ImageSize;
        public int XPelsPerMeter;
        public int YPelsPerMeter;
        public int ClrUsed;
        public int ClrImportant;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader
    {
        public DsRect SrcRect;
        public DsRect TargetRect;
        public int BitRate;
        public int BitErrorRate;
        public long AvgTimePerFrame;
        public BitmapInfoHeader BmiHeader;
    }

    [StructLayout(LayoutKind.Sequential)]
    public class VideoInfoHeader2
    {
        public DsRect SrcRect;
        public DsRect TargetRect;
        public int BitRate;
        public int BitErrorRate;
        public long AvgTimePerFrame;
        public int InterlaceFlags;
        public int CopyProtectFlags;
        public int PictAspectRatioX;
        public int PictAspectRatioY;
        public int ControlFlags;
        public int Reserved2;
        public BitmapInfoHeader BmiHeader;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public class WaveFormatEx
    {
        public short wFormatTag;
        public short nChannels;
        public int nSamplesPerSec;
        public int nAvgBytesPerSec;
        public short nBlockAlign;
        public short wBitsPerSample;
        public short cbSize;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FilterInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string achName;
        public IGraphBuilder pGraph;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DsCAUUID
    {
        public int cElems;
        public IntPtr pElems;
    }

    public class DsLong
    {
        private readonly long valeur;
        public DsLong(long value) { valeur = value; }
        public long ToInt64() { return valeur; }
    }

    public static class DsUtils
    {
        public static void FreeAMMediaType(AMMediaType mediaType)
        {
            if (mediaType != null && mediaType.formatPtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(mediaType.formatPtr);
                mediaType.formatPtr = IntPtr.Zero;
            }
        }
    }

    #endregion
    #region interfaces

    public interface IBaseFilter
    {
        int Pause();
        int Run(long tStart);
        int QueryFilterInfo(out FilterInfo pInfo);
    }

    public interface IFileSinkFilter
    {
    }

    public interface IGraphBuilder
    {
        int AddFilter(IBaseFilter pFilter, string pName);
        int RemoveFilter(IBaseFilter pFilter);
        int Abort();
        int RenderFile(string lpcwstrFile, string lpcwstrPlayList);
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder pfg);
        int SetOutputFileName(Guid pType, string lpstrFile, out IBaseFilter ppbf, out IFileSinkFilter ppSink);
        int FindInterface(Guid pCategory, Guid pType, IBaseFilter pbf, Guid riid, out object ppint);
        int RenderStream(Guid PinCategory, Guid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer);
    }

    public interface IMediaControl
    {
        int Run();
        int Pause();
        int Stop();
        int StopWhenReady();
    }

    public interface IMediaEventEx
    {
        int SetNotifyWindow(IntPtr hwnd, int lMsg, IntPtr lInstanceData);
    }

    public interface IMediaSeeking
    {
        int GetPositions(out long pCurrent, out long pStop);
        int SetPositions(DsLong pCurrent, AMSeekingSeekingFlags dwCurrentFlags, DsLong pStop, AMSeekingSeekingFlags dwStopFlags);
    }

    public interface IMediaPosition
    {
        int put_Rate(double dRate);
    }

    public interface IVideoWindow
    {
        int put_Owner(IntPtr Owner);
        int put_WindowStyle(WindowStyle WindowStyle);
        int SetWindowPosition(int Left, int Top, int Width, int Height);
        int put_Visible(OABool Visible);
        int get_Visible(out OABool pVisible);
    }

    public interface IBasicVideo2
    {
    }

    public interface IBasicAudio
    {
    }

    public interface IVideoFrameStep
    {
        int Step(int dwFrames, object pStepObject);
        int CanStep(int bMultiple, object pStepObject);
    }

    public interface ISampleGrabber
    {
        int SetMediaType(AMMediaType pmt);
    }

    public interface IAMStreamConfig
    {
        int GetFormat(out AMMediaType pmt);
        int SetFormat(AMMediaType pmt);
    }

    public interface ISpecifyPropertyPages
    {
        int GetPages(out DsCAUUID pPages);
    }

    public interface IAMVfwCompressDialogs
    {
        int ShowDialog(VfwCompressDialogs iDialog, IntPtr hwnd);
    }

    #endregion
    #region périphériques

    /// <summary>
    /// Un périphérique d'une catégorie. Seule la catégorie VideoInputDevice en a un : la caméra
    /// de test.
    /// </summary>
    public class DsDevice
    {
        public const string NomCamera = "Camera de test AlvaVio";

        public string Name { get; private set; }
        public DsMoniker Mon { get; private set; }

        private DsDevice(string nom)
        {
            Name = nom;
            Mon = new DsMoniker(nom);
        }

        /// <summary>
        /// The real library enumerates the devices installed on the system. Here VideoInputDevice
        /// always gives the single test camera and every other category, compressors included,
        /// gives an empty array.
        /// </summary>
        public static DsDevice[] GetDevicesOfCat(Guid FilterCategory)
        {
            if (FilterCategory == DirectShowLib.FilterCategory.VideoInputDevice)
                return new DsDevice[] { new DsDevice(NomCamera) };
            return new DsDevice[0];
        }
    }

    /// <summary>
    /// Moniker d'un périphérique : BindToObject crée son filtre.
    /// </summary>
    public class DsMoniker
    {
        private readonly string nom;

        internal DsMoniker(string nom) { this.nom = nom; }

        /// <summary>
        /// The requested interface riid and the bind context are ignored: a new CameraFiltre is
        /// returned every time, whereas a real moniker creates the device's own filter.
        /// </summary>
        public void BindToObject(object pbc, object pmkToLeft, ref Guid riidResult, out object ppvResult)
        {
            ppvResult = new CameraFiltre(nom);
        }
    }

    public class VideoCapabilities
    {
        /// <summary>Taille d'image courante du flux, vide quand il n'y a pas de flux.</summary>
        public Size InputSize { get; private set; }

        public VideoCapabilities(IAMStreamConfig videoStreamConfig)
        {
            CameraFiltre camera = videoStreamConfig as CameraFiltre;
            if (camera != null)
                InputSize = new Size(camera.Format.BmiHeader.Width, camera.Format.BmiHeader.Height);
        }
    }

    #endregion
    #region filtres

    public abstract class Filtre : IBaseFilter
    {
        internal string nom;
        internal FilterGraph graphe;

        /// <summary>
        /// Pause and Run of a filter do nothing and report success. Only FilterGraph's timer
        /// produces frames.
        /// </summary>
        public int Pause() { return HR.S_OK; }
        public int Run(long tStart) { return HR.S_OK; }

        public int QueryFilterInfo(out FilterInfo pInfo)
        {
            pInfo = new FilterInfo();
            pInfo.achName = nom;
            pInfo.pGraph = graphe;
            return HR.S_OK;
        }
    }

    /// <summary>
    /// La caméra de test : un seul format, RGB24, de taille et de cadence réglables.
    /// </summary>
    public class CameraFiltre : Filtre, IAMStreamConfig
    {
        internal VideoInfoHeader Format = new VideoInfoHeader();
        private readonly string peripherique;

        internal CameraFiltre(string nom)
        {
            this.nom = peripherique = nom;
            Format.AvgTimePerFrame = 333333;
            Format.BmiHeader.Size = Marshal.SizeOf(typeof(BitmapInfoHeader));
            Format.BmiHeader.Planes = 1;
            Format.BmiHeader.BitCount = 24;
            Taille(320, 240);
        }

        private void Taille(int largeur, int hauteur)
        {
            Format.BmiHeader.Width = largeur;
            Format.BmiHeader.Height = hauteur;
            Format.BmiHeader.ImageSize = ((largeur * 3 + 3) & ~3) * hauteur;
            Format.SrcRect = Format.TargetRect = new DsRect { right = largeur, bottom = hauteur };
        }

        public int GetFormat(out AMMediaType pmt)
        {
            // Le bloc est alloué à la taille de VideoInfoHeader2, la plus grande des deux, et
            // rempli avec le VideoInfoHeader courant.
            int taille = Marshal.SizeOf(typeof(VideoInfoHeader2));
            pmt = new AMMediaType();
            pmt.majorType = MediaType.Video;
            pmt.subType = MediaSubType.RGB24;
            pmt.formatType = FormatType.VideoInfo;
            pmt.formatPtr = Marshal.AllocCoTaskMem(taille);
            Marshal.Copy(new byte[taille], 0, pmt.formatPtr, taille);
            Marshal.StructureToPtr(Format, pmt.formatPtr, false);
            return HR.S_OK;
        }

        public int SetFormat(AMMediaType pmt)
        {
            if (pmt == null || pmt.formatPtr == IntPtr.Zero)
                return HR.E_POINTER;
            if (pmt.formatType != FormatType.VideoInfo)
                return HR.E_INVALIDARG;
            VideoInfoHeader demande = new VideoInfoHeader();
            Marshal.PtrToStructure(pmt.formatPtr, demande);
            int largeur = demande.BmiHeader.Width, hauteur = Math.Abs(demande.BmiHeader.Height);
            if (largeur <= 0 || hauteur <= 0 || largeur > 4096 || hauteur > 4096 || demande.AvgTimePerFrame <= 0)
                return HR.E_INVALIDARG;
            Taille(largeur, hauteur);
            Format.AvgTimePerFrame = demande.AvgTimePerFrame;
            return HR.S_OK;
        }

        /// <summary>
        /// Dessine l'image numéro n : mire de bandes de couleur, carré blanc qui rebondit et
        /// numéro d'image.
        /// </summary>
        internal void Dessine(Bitmap image, long n)
        {
            Color[] bandes = { Color.White, Color.Yellow, Color.Cyan, Color.Lime, Color.Magenta, Color.Red, Color.Blue, Color.Black };
            int l = image.Width, h = image.Height;
            using (Graphics g = Graphics.FromImage(image))
            {
                for (int i = 0; i < bandes.Length; i++)
                    using (SolidBrush b = new SolidBrush(bandes[i]))
                        g.FillRectangle(b, i * l / bandes.Length, 0, l / bandes.Length + 1, h);
                int cote = Math.Max(4, Math.Min(l, h) / 6);
                int x = Rebond(n * 4, l - cote), y = Rebond(n * 3, h - cote);
                g.FillRectangle(Brushes.White, x, y, cote, cote);
                g.DrawRectangle(Pens.Black, x, y, cote - 1, cote - 1);
                g.DrawString(peripherique + "  #" + n, SystemFonts.DefaultFont, Brushes.Black, 2, h - 16);
            }
        }

        private static int Rebond(long pas, int max)
        {
            if (max <= 0) return 0;
            long p = pas % (2L * max);
            return (int)(p < max ? p : 2L * max - p);
        }
    }

    /// <summary>
    /// Échantillonneur : garde le type de média demandé.
    /// </summary>
    public class SampleGrabber : Filtre, ISampleGrabber
    {
        internal AMMediaType Type;

        public int SetMediaType(AMMediaType pmt)
        {
            if (pmt == null)
                return HR.E_POINTER;
            Type = new AMMediaType { majorType = pmt.majorType, subType = pmt.subType, formatType = pmt.formatType };
            return HR.S_OK;
        }
    }

    #endregion
    #region graphes

    /// <summary>
    /// Graphe de filtres. Quand l'aperçu de la caméra est rendu et que le graphe tourne, une
    /// image est peinte toutes les AvgTimePerFrame dans la fenêtre vidéo, enfant de la fenêtre
    /// propriétaire.
    /// </summary>
    public class FilterGraph : IGraphBuilder, IMediaControl, IVideoWindow
    {
        /// <summary>
        /// The real filter graph object also answers casts to IMediaEventEx, IMediaSeeking,
        /// IMediaPosition, IBasicVideo2, IBasicAudio and IVideoFrameStep. This class implements
        /// only three interfaces, so such casts throw InvalidCastException.
        /// </summary>
        private readonly List<IBaseFilter> filtres = new List<IBaseFilter>();
        internal CameraFiltre apercu;
        private PictureBox fenetre;
        private Bitmap image;
        private Timer horloge;
        private long numero;
        private bool visible;

        public int AddFilter(IBaseFilter pFilter, string pName)
        {
            if (pFilter == null)
                return HR.E_POINTER;
            Filtre f = pFilter as Filtre;
            if (f != null)
            {
                f.nom = pName;
                f.graphe = this;
            }
            filtres.Add(pFilter);
            return HR.S_OK;
        }

        public int RemoveFilter(IBaseFilter pFilter)
        {
            if (!filtres.Remove(pFilter))
                return HR.VFW_E_NOT_IN_GRAPH;
            if (pFilter == apercu)
            {
                Stop();
                apercu = null;
            }
            Filtre f = pFilter as Filtre;
            if (f != null)
                f.graphe = null;
            return HR.S_OK;
        }

        internal bool Contient(object filtre)
        {
            return filtre is IBaseFilter && filtres.Contains((IBaseFilter)filtre);
        }

        /// <summary>
        /// The real Abort only cancels a graph-building operation in progress. Here it stops the
        /// frame timer like Stop.
        /// </summary>
        public int Abort()
        {
            return Stop();
        }

        public int RenderFile(string lpcwstrFile, string lpcwstrPlayList)
        {
            // La caméra de test ne lit pas de fichiers.
            return HR.VFW_E_UNSUPPORTED_STREAM;
        }

        public int Run()
        {
            if (apercu != null && horloge == null)
            {
                horloge = new Timer();
                horloge.Interval = (int)Math.Max(15, apercu.Format.AvgTimePerFrame / 10000);
                horloge.Tick += new EventHandler(ImageSuivante);
                horloge.Start();
                ImageSuivante(null, EventArgs.Empty);
            }
            return HR.S_OK;
        }

        /// <summary>
        /// Pausing disposes the timer. The last painted frame stays in the PictureBox, and Run
        /// restarts numbering from where it stopped, since numero is never reset.
        /// </summary>
        public int Pause()
        {
            if (horloge != null)
            {
                horloge.Dispose();
                horloge = null;
            }
            return HR.S_OK;
        }

        /// <summary>
        /// Stop and StopWhenReady do the same as Pause here, while DirectShow's Stop also moves the
        /// graph to its stopped state and releases streaming resources.
        /// </summary>
        public int Stop()
        {
            return Pause();
        }

        public int StopWhenReady()
        {
            return Pause();
        }

        private void ImageSuivante(object sender, EventArgs e)
        {
            int l = apercu.Format.BmiHeader.Width, h = Math.Abs(apercu.Format.BmiHeader.Height);
            if (image == null || image.Width != l || image.Height != h)
            {
                if (image != null)
                    image.Dispose();
                image = new Bitmap(l, h, PixelFormat.Format24bppRgb);
            }
            apercu.Dessine(image, numero++);
            if (fenetre != null)
            {
                fenetre.Image = image;
                fenetre.Invalidate();
            }
        }

        /// <summary>
        /// DirectShow accepts any window handle as owner. This stub accepts only a handle that
        /// belongs to a Windows Forms control of this process and returns E_INVALIDARG for any
        /// other.
        /// </summary>
        public int put_Owner(IntPtr Owner)
        {
            Control proprietaire = Owner == IntPtr.Zero ? null : Control.FromHandle(Owner);
            if (Owner != IntPtr.Zero && proprietaire == null)
                return HR.E_INVALIDARG;
            if (fenetre == null && proprietaire != null)
            {
                fenetre = new PictureBox();
                fenetre.SizeMode = PictureBoxSizeMode.StretchImage;
                fenetre.Visible = visible;
                fenetre.Image = image;
            }
            if (fenetre != null)
            {
                if (fenetre.Parent != null)
                    fenetre.Parent.Controls.Remove(fenetre);
                if (proprietaire != null)
                    proprietaire.Controls.Add(fenetre);
            }
            return HR.S_OK;
        }

        /// <summary>
        /// The style flags are ignored, and the PictureBox is always a child control of the owner.
        /// </summary>
        public int put_WindowStyle(WindowStyle WindowStyle)
        {
            return HR.S_OK;
        }

        public int SetWindowPosition(int Left, int Top, int Width, int Height)
        {
            if (fenetre != null)
                fenetre.SetBounds(Left, Top, Width, Height);
            return HR.S_OK;
        }

        public int put_Visible(OABool Visible)
        {
            visible = Visible != OABool.False;
            if (fenetre != null)
                fenetre.Visible = visible;
            return HR.S_OK;
        }

        public int get_Visible(out OABool pVisible)
        {
            pVisible = visible ? OABool.True : OABool.False;
            return HR.S_OK;
        }
    }

    /// <summary>
    /// Constructeur de graphe de capture : trouve le réglage de flux de la caméra et rend son
    /// aperçu.
    /// </summary>
    public class CaptureGraphBuilder2 : ICaptureGraphBuilder2
    {
        private FilterGraph graphe;

        public int SetFiltergraph(IGraphBuilder pfg)
        {
            graphe = pfg as FilterGraph;
            return graphe == null ? HR.E_INVALIDARG : HR.S_OK;
        }

        public int SetOutputFileName(Guid pType, string lpstrFile, out IBaseFilter ppbf, out IFileSinkFilter ppSink)
        {
            // Pas d'enregistrement AVI avec la caméra de test.
            ppbf = null;
            ppSink = null;
            return HR.E_NOTIMPL;
        }

        /// <summary>
        /// The real method searches the filter and the filters connected to it for any interface.
        /// Here only the camera itself is returned, and only as IAMStreamConfig on the video
        /// capture pin.
        /// </summary>
        public int FindInterface(Guid pCategory, Guid pType, IBaseFilter pbf, Guid riid, out object ppint)
        {
            ppint = null;
            if (pbf is CameraFiltre && pCategory == PinCategory.Capture && pType == MediaType.Video
                && riid == typeof(IAMStreamConfig).GUID)
            {
                ppint = pbf;
                return HR.S_OK;
            }
            return HR.E_NOINTERFACE;
        }

        /// <summary>
        /// The compressor and renderer arguments are ignored and no pins are connected. A preview
        /// simply designates the camera whose frames the graph paints.
        /// </summary>
        public int RenderStream(Guid PinCategory, Guid MediaType, object pSource, IBaseFilter pfCompressor, IBaseFilter pfRenderer)
        {
            if (graphe == null || !graphe.Contient(pSource))
                return HR.VFW_E_NOT_IN_GRAPH;
            if (!(pSource is CameraFiltre) || MediaType != DirectShowLib.MediaType.Video)
                return HR.VFW_E_UNSUPPORTED_STREAM;
            if (PinCategory == DirectShowLib.PinCategory.Preview)
            {
                graphe.apercu = (CameraFiltre)pSource;
                return HR.S_OK;
            }
            // Capture vers un fichier : pas de multiplexeur AVI ici.
            return HR.E_NOTIMPL;
        }
    }

    #endregion
}
