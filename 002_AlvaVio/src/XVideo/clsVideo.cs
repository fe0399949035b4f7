using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

using DirectShowLib;
using System.Runtime.InteropServices.ComTypes;
namespace XVideo
{
   /// <summary>
   /// Wraps one DirectShow graph that serves camera preview, AVI recording or clip playback, one at
   /// a time. Each new preview or clip first tears down the previous graph through CloseInterfaces.
   /// </summary>
   internal class clsVideo
   {
      internal enum PlayState : int
      {
         Init,
         Stopped,
         Paused,
         Running,
         Record
      }
      #region delegate

      public delegate void CaptureComplete();
      public event CaptureComplete OnCaptureComplete;
      public delegate void LectureComplete();
      public event LectureComplete OnLectureComplete;
      public delegate void CaptureDone(byte[] SavedArray);
      public event CaptureDone OnCaptureDone;

      private void OnCaptureCompleteDefault()
      {

      }
      private void OnLectureCompleteDefault()
      {

      }
      private void OnCaptureDoneDefault(byte[] bBuffer)
      {

      }
      /// <summary>
      /// Timer qui vérifie si la séance n'est pas finie
      /// </summary>
      private void FuncTimer_Tick(object obj, EventArgs e)
      {
         // Polled every 100 ms once PlayClip starts the timer. Reaching the stop position while
         // Running switches to Paused before raising OnLectureComplete. Any exception is dropped,
         // so a tick after teardown is silent.
         try
         {
            long l, r;
            mediaSeek.GetPositions(out l, out r);
            m_PoseActu = l;
            if (playState == PlayState.Running && l >= r)
            {
               playState = PlayState.Paused;
               OnLectureComplete();
            }
         }
         catch { }
      }

      #endregion
      #region prototype fonction
      [DllImport("oleaut32.dll", EntryPoint = "OleCreatePropertyFrame", CharSet = CharSet.Unicode, ExactSpelling = true)]
      public static extern int
         OleCreatePropertyFrame(
                  IntPtr hwndOwner,  //owning window
                  int x,              //x position of property frame
                  int y,              //y position of property frame
                  [MarshalAs(UnmanagedType.LPWStr)] System.String lpszCaption, //caption for the dialog box
                  int cObjects,       //number of filters in array
                  [MarshalAs(UnmanagedType.Interface)]  //array of IUnknown pointers
                  ref object ppUnk,
                  int cPages,               //count of property pages
                  IntPtr lpPageClsID,       //array of CLSIDs for the pages
                  int lcid,                 //locale identifier
                  int dwReserved,           //reserved
                  IntPtr lpvReserved);      //reserved
      #endregion
      #region variables
      public PlayState playState;
      public const int OATRUE = -1;
      public const int OAFALSE = 0;
      private const int WM_GRAPHNOTIFY = 0x8001;
      private const int WS_CHILD = 0x40000000;
      private const int WS_CLIPCHILDREN = 0x02000000;
      private const int WS_CLIPSIBLINGS = 0x04000000;
      private const long MAXLONGLONG = 0x7FFFFFFFFFFFFFFF;

      Stopwatch m_Time = new Stopwatch();
      private IMediaControl mediaControl = null;
      private ISampleGrabber sampGrabber = null;
      private IGraphBuilder graphBuilder = null;
      private IBaseFilter theDevice = null;
      private IBaseFilter theCompressor = null;
      private IBaseFilter theAviMux = null;
      private IBaseFilter baseGrabFlt = null;
      private IMediaEventEx mediaEvt = null;
      private IMediaSeeking mediaSeek = null;
      private IMediaPosition mediaPos = null;
      private IFileSinkFilter theAviSink = null;
      private IAMStreamConfig videoStreamConfig = null;

      private IVideoWindow videoWin = null;
      private IBasicVideo2 basicVideo = null;
      private IVideoFrameStep videoStep = null;
      private IBasicAudio basicAudio = null;

      IntPtr m_handle = IntPtr.Zero;
      long m_PoseActu = 0;
      long m_PoseMax = 0;
      bool m_capture = false;
      System.Windows.Forms.Timer FuncTimer = new System.Windows.Forms.Timer();
      Control preview = null;

      /// <summary>
      /// Renvoi la longueur max de la video
      /// </summary>
      public int PositionMax
      {
         // IMediaSeeking positions in the default time format are 100-ns units, so dividing by
         // 1000 gives tenths of a millisecond. For example, 10 s = 100,000,000 becomes 100,000.
         // The int cast holds clips up to about 59 hours.
         get { return (int)(m_PoseMax / 1000); }
      }
      /// <summary>
      /// Renvoi la position actu
      /// </summary>
      public int PositionActu
      {
         // Same units as PositionMax: 100-ns position / 1000.
         get { return (int)(m_PoseActu / 1000); }
      }
      #endregion
      #region constructeur

      public clsVideo()
      {
         preview = null;
         m_handle = IntPtr.Zero;
         theDevice = null;
         theCompressor = null;
      }

      public clsVideo(Control context, IntPtr handle)
      {
         preview = context;
         m_handle = handle;
         theDevice = null;
         theCompressor = null;

         // Empty handlers keep each event non-null, so the class can raise them without a null
         // check. Only this constructor registers them and wires the timer.
         this.OnCaptureComplete += new CaptureComplete(OnCaptureCompleteDefault);
         this.OnLectureComplete += new LectureComplete(OnLectureCompleteDefault);
         this.OnCaptureDone += new CaptureDone(OnCaptureDoneDefault);
         FuncTimer.Tick += new EventHandler(FuncTimer_Tick);
         FuncTimer.Interval = 100;
      }
      #endregion
      #region fonctions de bases

      /// <summary>
      ///génération des filtres pour la DIRECTX
      /// </summary>
      /// <param name="device">Name du peripherique</param>
      /// <param name="filter">Name du codec</param>
      public void InitDevices(string device, string filter)
      {
         if (theDevice != null)
         {
            ReleaseComObject(theDevice);
            theDevice = null;
         }
         if (theCompressor != null)
         {
            ReleaseComObject(theCompressor);
            theDevice = null;
         }
         theDevice = this.CreateFilter(FilterCategory.VideoInputDevice, device);
         theCompressor = this.CreateFilter(FilterCategory.VideoCompressorCategory, filter);
      }

      /// <summary>
      /// Fermeture de l'appli
      /// </summary>
      public void Dispose()
      {
         // Stop the timer before the graph is released so no tick runs against a half-closed
         // graph. FuncTimer is null afterwards, so this object cannot be disposed twice.
         FuncTimer.Stop();
         FuncTimer = null;
         CloseInterfaces();
      }

      private string strOut = "";
      /// <summary>
      /// Prepare le filtre en mode record
      /// </summary>
      /// <param name="strFile">Nom du fichier temporaire</param>
      public bool PrepareRecord(string strFile)
      {
         // The name is kept even when there is no device, because _PrepareGraph reads strOut on
         // later calls. When there is no device, the current graph is left untouched.
         strOut = strFile;
         if (theDevice == null)
         {
            return false;
         }
         CloseInterfaces();
         graphBuilder = (IGraphBuilder)new FilterGraph();
         // With a file name the capture stream is rendered to the AVI writer, which is created but
         // left paused until Record() runs it; without one only the preview stream is rendered.
         _PrepareGraph(ref graphBuilder, strOut != null);
         _FuncToEcran();
         mediaControl.Run();
         return true;
      }
      /// <summary>
      /// Fonction qui genere les intefaces
      /// </summary>
      /// <param name="_graph">Element generé</param>
      /// <param name="Record">Mode record</param>
      private void _PrepareGraph(ref IGraphBuilder _graph, bool Record)
      {
         // m_Time is reset here and only started after the graph is fully built.
         m_Time.Reset();
         _graph = (IGraphBuilder)new FilterGraph();
         // Make a new filter graph
         ICaptureGraphBuilder2 captureGraphBuilder = null;
         captureGraphBuilder = (ICaptureGraphBuilder2)new CaptureGraphBuilder2();
         mediaControl = _graph as IMediaControl;

         // The capture builder must be bound to the graph before it can add or render anything
         // into it.
         int hr = captureGraphBuilder.SetFiltergraph(_graph);
         DsError.ThrowExceptionForHR(hr);

         // Get the video device and add it to the filter graph
         hr = _graph.AddFilter(theDevice, "source filter");
         DsError.ThrowExceptionForHR(hr);

         #region SAMPLE GRABBER
         object obj = null;
         obj = new SampleGrabber();
         // The grabber asks for 24-bit RGB video.
         sampGrabber = (ISampleGrabber)obj; obj = null;

         AMMediaType mediaType = new AMMediaType();
         mediaType.majorType = MediaType.Video;
         mediaType.subType = MediaSubType.RGB24;
         mediaType.formatType = FormatType.VideoInfo;
         hr = sampGrabber.SetMediaType(mediaType);
         DsError.ThrowExceptionForHR(hr);

         baseGrabFlt = sampGrabber as IBaseFilter;
         // The only caller passes graphBuilder by ref, so this field is the same graph _graph was
         // just set to.
         hr = graphBuilder.AddFilter(baseGrabFlt, " Grabber");
         DsError.ThrowExceptionForHR(hr);
         #endregion
         
         // The compressor is optional. With none, RenderStream gets null and connects without
         // compression.
         if (theCompressor != null)
         {
            hr = _graph.AddFilter(theCompressor, "compressor filter");
            DsError.ThrowExceptionForHR( hr );
         }

         _getStreamConfigSetting(ref captureGraphBuilder);
         // AvgTimePerFrame is in 100-ns units: 333,333 × 100 ns ≈ 33.3 ms per frame, about 30
         // frames per second. It must be boxed as Int64, because FieldInfo.SetValue rejects a
         // value of any other type for this long field.
         Int64 newValue = (Int64)333333;
         this.setStreamConfigSetting(videoStreamConfig, "AvgTimePerFrame", newValue);
         AMMediaType mTypeTest;
         videoStreamConfig.GetFormat(out mTypeTest);

         object f = new VideoInfoHeader();
         f = new VideoInfoHeader2();
         Marshal.PtrToStructure(mTypeTest.formatPtr, f);

         if (strOut != null)
         {
            // Creates the AVI mux and file writer and adds them to the graph. This is skipped only
            // when strOut is null; an empty string still reaches this call.
            hr = captureGraphBuilder.SetOutputFileName(MediaSubType.Avi, strOut, out theAviMux, out theAviSink);
            DsError.ThrowExceptionForHR(hr);
         }
         hr = captureGraphBuilder.RenderStream(PinCategory.Preview, MediaType.Video, theDevice, null, null);
         DsError.ThrowExceptionForHR(hr);
         if (Record == true)
         {
            hr = captureGraphBuilder.RenderStream(PinCategory.Capture, MediaType.Video, theDevice, theCompressor, theAviMux);
            DsError.ThrowExceptionForHR(hr);
         }

         // All done with the capture builder
         ReleaseComObject(captureGraphBuilder);


         // we can pause the mux now
         if (theAviMux != null)
         {
            theAviMux.Pause();
         }
         m_Time.Start();
      }
      /// <summary>
      /// Fonction qui linke l'image a la fenetre
      /// </summary>
      private void _FuncToEcran()
      {
         // Runs after _PrepareGraph has rendered the preview stream, because the graph only
         // exposes a usable video window once a renderer exists.
         videoWin = graphBuilder as IVideoWindow;
         // Setup the video window
         DsError.ThrowExceptionForHR(videoWin.put_Owner(preview.Handle));
         DsError.ThrowExceptionForHR(videoWin.put_WindowStyle(
                        WindowStyle.Child | WindowStyle.ClipChildren));
         DsError.ThrowExceptionForHR(videoWin.SetWindowPosition(
                        0, 0, preview.ClientSize.Width, preview.ClientSize.Height));

         // Make the video window visible, now that it is properly positioned
         DsError.ThrowExceptionForHR(videoWin.put_Visible(OABool.True));
      }

      #endregion
      #region gestion directx
      /// <summary>
      /// Libère un objet COM ; un filtre qui n'en est pas un (stand-in DirectShowLib sous Mono)
      /// n'a rien à libérer
      /// </summary>
      private static void ReleaseComObject(object o)
      {
         if (Marshal.IsComObject(o)) Marshal.ReleaseComObject(o);
      }

      /// <summary>
      /// Fonction qui genere un filtre pour la directX
      /// </summary>
      /// <param name="category">Code du filtre</param>
      /// <param name="friendlyname">Name du filtre</param>
      /// <returns>le filtre</returns>
      private IBaseFilter CreateFilter(Guid category, string friendlyname)
      {
         // Returns null when no device in the category has exactly this name. The comparison is
         // case-sensitive and culture-aware, and the first match wins.
         object source = null;
         Guid iid = typeof(IBaseFilter).GUID;

         //on cheche le filtre dans les categories
         foreach (DsDevice dev in DsDevice.GetDevicesOfCat(category))
         {
            //si le filtre est trouvé on le retour
            if (dev.Name.CompareTo(friendlyname) == 0)
            {
               dev.Mon.BindToObject(null, null, ref iid, out source);
               break;
            }
         }
         return (IBaseFilter)source;
      }

      /// <summary>
      /// gestion videoStreamConfig
      /// </summary>
      protected VideoCapabilities _getStreamConfigSetting(ref ICaptureGraphBuilder2 _src)
      {
         object o;
         Guid g = PinCategory.Capture;
         Guid mt = MediaType.Interleaved;
         Guid iid3 = typeof(IAMStreamConfig).GUID;
         // FindInterface returns 0 on success. The interleaved capture pin is tried first, then
         // plain video. If neither is found, videoStreamConfig becomes null and the following
         // setStreamConfigSetting call throws NotSupportedException.
         if (_src.FindInterface(g, mt, theDevice, iid3, out o) != 0)
         {
            mt = MediaType.Video;
            if (_src.FindInterface(g, mt, theDevice, iid3, out o) != 0)
            {
               o = null;
            }
         }
         videoStreamConfig = o as IAMStreamConfig;
         return new VideoCapabilities(videoStreamConfig);
      }

      /// <summary>
      /// Reads one public field of the current format block by name. fieldName must match a field
      /// of WaveFormatEx, VideoInfoHeader or VideoInfoHeader2 exactly. Other format types throw.
      /// </summary>
      protected object _getStreamConfigSetting(IAMStreamConfig streamConfig, string fieldName)
      {
         if (null == streamConfig)
            throw new NotSupportedException();
         object returnValue = null;

         AMMediaType mediaType = new AMMediaType();
         try
         {
            int hr = streamConfig.GetFormat(out mediaType /* pointer to struct */);
            if (hr != 0) Marshal.ThrowExceptionForHR(hr);

            object formatStruct;
            if (mediaType.formatType == FormatType.WaveEx)
               formatStruct = new WaveFormatEx();
            else if (mediaType.formatType == FormatType.VideoInfo)
               formatStruct = new VideoInfoHeader();
            else if (mediaType.formatType == FormatType.VideoInfo2)
               formatStruct = new VideoInfoHeader2();
            else
               throw new NotSupportedException("This device does not support a recognized format block.");

            // Retrieve the nested structure
            Marshal.PtrToStructure(mediaType.formatPtr, formatStruct);

            // Find the required field
            System.Reflection.FieldInfo fi = formatStruct.GetType().GetField(fieldName);
            if (null == fi)
               throw new NotSupportedException("Unable to find the member '" + fieldName + "' in the format block.");

            // Read the required field
            returnValue = fi.GetValue(formatStruct);
         }
         finally
         {
            // The format block was allocated by GetFormat and must be freed on every path,
            // including the throw paths.
            DsUtils.FreeAMMediaType(mediaType);
         }
         return returnValue;
      }

      /// <summary>
      /// Read-modify-write of one field of the current format. newValue must have the field's exact
      /// type. The method always returns null.
      /// </summary>
      protected object setStreamConfigSetting(IAMStreamConfig streamConfig, string fieldName, object newValue)
      {
         if (null == streamConfig)
            throw new NotSupportedException();
         object returnValue = null;

         IntPtr pmto = IntPtr.Zero;
         AMMediaType mediaType = new AMMediaType();
         try
         {
            int hr = streamConfig.GetFormat(out mediaType);
            if (hr != 0) Marshal.ThrowExceptionForHR(hr);

            object formatStruct;
            if (mediaType.formatType == FormatType.WaveEx)
               formatStruct = new WaveFormatEx();
            else if (mediaType.formatType == FormatType.VideoInfo)
               formatStruct = new VideoInfoHeader();
            else if (mediaType.formatType == FormatType.VideoInfo2)
               formatStruct = new VideoInfoHeader2();
            else
               throw new NotSupportedException("This device does not support a recognized format block.");

            // Retrieve the nested structure
            Marshal.PtrToStructure(mediaType.formatPtr /*ptr to struct*/, formatStruct);

            // Find the required field
            System.Reflection.FieldInfo fi = formatStruct.GetType().GetField(fieldName);
            if (null == fi)
               throw new NotSupportedException("Unable to find the member '" + fieldName + "' in the format block.");

            // Update the required field
            fi.SetValue(formatStruct, newValue);

            //copy the data when UnmanagedData already initialized
            Marshal.StructureToPtr(formatStruct, mediaType.formatPtr /*ptr to struct*/, false);
            hr = streamConfig.SetFormat(mediaType);
            DsError.ThrowExceptionForHR(hr);
         }
         finally
         {
            DsUtils.FreeAMMediaType(mediaType);
            Marshal.FreeCoTaskMem(pmto);
         }
         return returnValue;
      }
      #endregion
      #region gestion capture
      /// <summary>
      /// Lance l'enregistrement dans le fichier temporaire
      /// </summary>
      public void Record()
      {
         // Needs a prior PrepareRecord that was given a file name, since theAviMux only exists
         // after SetOutputFileName. The graph is stopped before the mux is run, then restarted.
         if (mediaControl != null)
         {
            playState = PlayState.Record;
            mediaControl.Stop();
            m_Time.Stop();
            theAviMux.Run(MAXLONGLONG);
            mediaControl.Run();
         }
      }
      /// <summary>
      /// Stop l'enregistrement
      /// </summary>
      public void StopRecord()
      {
         // A failed Stop is ignored, so the graph is still released and OnCaptureComplete still
         // fires.
         try
         {
            if (mediaControl != null)
            {
               mediaControl.Stop();
               playState = PlayState.Paused;
            }
         }
         catch { }
         if (graphBuilder != null)
         {
            ReleaseComObject(this.graphBuilder);
         }
         this.graphBuilder = null;
         this.OnCaptureComplete();
      }
      #endregion
      #region gestion lecture

      /// <summary>
      /// ferme les interfaces					
      /// </summary>
      public void CloseInterfaces()
      {
         // Order matters: stop, detach the notify window, then hide and unparent the video window,
         // all before the graph is released. If any step throws, the rest is skipped, and the
         // fields and playState keep their current values.
         try
         {
            if (this.mediaControl != null)
            {
               mediaControl.StopWhenReady();
            }
            playState = PlayState.Stopped;
            if (this.mediaEvt != null)
            {
               this.mediaEvt.SetNotifyWindow(IntPtr.Zero, WM_GRAPHNOTIFY, IntPtr.Zero);
            }
            if (videoWin != null)
            {
               this.videoWin.put_Visible(OABool.False);
               this.videoWin.put_Owner(IntPtr.Zero);
            }
            if (graphBuilder != null)
            {
               this.graphBuilder.Abort();
               this.graphBuilder.RemoveFilter(theDevice);
               ReleaseComObject(this.graphBuilder);
               graphBuilder = null;
            }
            this.mediaSeek = null;
            this.mediaPos = null;
            this.basicVideo = null;
            this.videoStep = null;
            this.basicAudio = null;
            this.mediaControl = null;
            this.mediaEvt = null;
            this.videoWin = null;
            this.graphBuilder = null;
            this.playState = PlayState.Init;
         }
         catch (Exception)
         {

         }
      }

      /// <summary>
      /// Charge une video
      /// </summary>
      /// <param name="StrFile">Nom du fichier</param>
      /// <returns>Succès de l'ouverture du clip</returns>
      public bool LoadClip(string StrFile)
      {




         try
         {
            CloseInterfaces();
            if (!GetInterfaces(StrFile))
            {
               return false;
            }

            OABool plVisible;
            // When the clip has no video stream, videoWin is null. This call then throws, and the
            // catch returns false, so such clips do not load.
            if (videoWin.get_Visible(out plVisible) < 0)
            {
               return false;
            }
            // Graph events are posted to the preview control as message 0x8001.
            mediaEvt.SetNotifyWindow(preview.Handle, WM_GRAPHNOTIFY, IntPtr.Zero);
            videoWin.put_Owner(preview.Handle);
            videoWin.put_WindowStyle(WindowStyle.Child | WindowStyle.ClipChildren | WindowStyle.ClipSiblings);
            ResizeVideoWindow();
            GetFrameStepInterface();
            mediaSeek.GetPositions(out m_PoseActu, out m_PoseMax);
            // Pause shows the first frame. Pause may return S_FALSE (1) while the transition is
            // pending, so any non-negative result counts as success.
            return (mediaControl.Pause() >= 0);
         }
         catch
         {
            return false;
         }
      }

      /// <summary>
      /// Lance la lecture de la video
      /// </summary>
      /// <returns>Succés dy lancement</returns>
      public bool PlayClip()
      {
         try
         {
            if (mediaControl != null)
            {
               mediaControl.Run();
               playState = PlayState.Running;
               // The timer is what detects the end of the clip and raises OnLectureComplete.
               FuncTimer.Start();
               return true;
            }
         }
         catch
         { }
         return false;
      }

      /// <summary>
      /// Fonction pour le pause de la video
      /// </summary>
      /// <returns>Resultat de l'opération</returns>
      public bool PauseClip()
      {
         if (mediaControl != null)
         {
            mediaControl.Pause();
            playState = PlayState.Paused;
            return true;
         }
         return false;
      }

      /// <summary>
      /// Fonction pour recommencer 
      /// </summary>
      public bool ResetClip(bool play)
      {
         if (mediaControl != null)
         {
            // Seeks to 1 in 100-ns units, which is effectively the start of the clip. Stepping
            // needs videoStep, which is null when frame stepping is unsupported.
            DsLong l = new DsLong(1);
            if (mediaSeek.SetPositions(l, AMSeekingSeekingFlags.AbsolutePositioning,
                           null, AMSeekingSeekingFlags.NoPositioning) != 0)
            {
               return false;
            }
            mediaControl.Stop();
            // When play is true the clip is left paused on one stepped frame. When false, it runs.
            if (play)
            {
               videoStep.Step(1, null);
               playState = PlayState.Paused;
            }
            else
            {
               mediaControl.Run();
               playState = PlayState.Running;
            }
            return true;
         }
         return false;
      }

      /// <summary>
      /// Fonction pour changer la vitesse
      /// </summary>
      public bool ChangeVitesse(double rate)
      {
         if (mediaPos != null)
         {
            // The HRESULT is ignored, so true means only that a graph is loaded, not that the rate
            // was accepted. 1.0 is normal speed.
            mediaPos.put_Rate(rate);
            return true;
         }
         return false;
      }

      /// <summary>
      /// Position temporelle de la video
      /// </summary>
      public float Position
      {
         set
         {
            if (playState != PlayState.Record && playState == PlayState.Paused && mediaSeek != null)
            {
               long l, r;
               mediaSeek.GetPositions(out l, out r);
               // The inverse of the getter: 1.5 becomes 1500, which is 1.5 tenths of a millisecond
               // in 100-ns units. The result is clamped to the stop position.
               l = (long)((float)value * 1000f);
               if (l > r) l = r;
               if (mediaSeek.SetPositions(new DsLong(l), AMSeekingSeekingFlags.AbsolutePositioning,
                           null, AMSeekingSeekingFlags.NoPositioning) != 0)
               {
                  return;
               }
               mediaControl.Stop();
               playState = PlayState.Paused;
               videoStep.Step(1, null);
            }
         }
         get
         {
            if (mediaSeek != null)
            {
               long Start, Stop;
               this.mediaSeek.GetPositions(out Start, out Stop);
               return (float)Start / 1000f;
            }
            return 0;
         }
      }

      #endregion
      #region gestion interfaces

      /// <summary>
      /// Fonction pour  recuperer les interfaces
      /// </summary>
      private bool GetInterfaces(string strFile)
      {
         object o = null;
         try
         {
            o = (IGraphBuilder)new FilterGraph();
            graphBuilder = (IGraphBuilder)o;
            o = null;


            // RenderFile builds the full playback chain for the file. A negative HRESULT is turned
            // into an exception, and the catch below converts it to false.
            int hr = graphBuilder.RenderFile(strFile, null);
            if (hr < 0)
            {
               Marshal.ThrowExceptionForHR(hr);
            }



            mediaControl = (IMediaControl)graphBuilder;
            mediaEvt = (IMediaEventEx)graphBuilder;
            mediaSeek = (IMediaSeeking)graphBuilder;
            mediaPos = (IMediaPosition)graphBuilder;

            // Query for video interfaces, which may not be relevant for audio files
            videoWin = graphBuilder as IVideoWindow;
            basicVideo = graphBuilder as IBasicVideo2;

            // Query for audio interfaces, which may not be relevant for video-only files
            basicAudio = graphBuilder as IBasicAudio;
            return true;
         }
         catch
         {
            return false;
         }
         finally
         {
            if (o != null)
            {
               ReleaseComObject(o);
            }
            o = null;
         }
      }

      /// <summary>
      /// Gestion du videoStep interface
      /// </summary>
      private bool GetFrameStepInterface()
      {
         videoStep = graphBuilder as IVideoFrameStep;
         if (videoStep == null)
            return false;
         // CanStep returns 0 only when stepping is supported. Otherwise videoStep is cleared, and
         // the later Step calls in ResetClip and the Position setter will throw.
         if (videoStep.CanStep(0, null) != 0)
         {
            videoStep = null;
            return false;
         }
         return true;
      }

      /// <summary>
      /// Rezie le videoWin
      /// </summary>
      public void ResizeVideoWindow()
      {
         if (videoWin != null && preview != null)
         {
            // Position video window in client rect of owner window
            Rectangle r = preview.ClientRectangle;
            // Fills the whole client area of the preview control.
            videoWin.SetWindowPosition(r.Left, r.Top, r.Right, r.Bottom);
         }
      }

      /// <summary>
      /// Affiche les propriétes des interfaces mise en memoire
      /// </summary>
      /// <param name="TYPE">le type du filtre</param>
      public void DisplayPropertyPage(string TYPE)
      {
         IBaseFilter myfilter;
         // Only "DEVICE" or "FILTRE" are accepted, matched case-sensitively. Any other value does
         // nothing.
         if (TYPE == "DEVICE")
         {
            myfilter = theDevice;
         }
         else
         {
            if (TYPE == "FILTRE")
            {
               myfilter = theCompressor;
            }

            else
            {
               return;
            }
         }
         DisplayPropertyPage(myfilter);
      }

      /// <summary>
      /// Fonction qui affiche les proprietés d'un filtre
      /// </summary>
      /// <param name="dev">le filtre</param>
      public void DisplayPropertyPage(IBaseFilter dev)
      {
         //Get the ISpecifyPropertyPages for the filter
         ISpecifyPropertyPages pProp = dev as ISpecifyPropertyPages;
         // Filters without property pages fall back to the Video for Windows configure dialog. If
         // that is also missing, only a warning box is shown.
         if (pProp == null)
         {
            // If the filter doesn't implement ISpecifyPropertyPages, 
            // try displaying IAMVfwCompressDialogs instead!
            IAMVfwCompressDialogs compDlg = dev as IAMVfwCompressDialogs;
            if (compDlg != null)
            {
               int hr = compDlg.ShowDialog(VfwCompressDialogs.Config, IntPtr.Zero);
               DsError.ThrowExceptionForHR(hr);
               return;
            }
            MessageBox.Show(@"Item has no property page", @"No Property Page", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
         }

         // Get the name of the filter from the FilterInfo struct
         FilterInfo filterInfo;
         int hr2 = dev.QueryFilterInfo(out filterInfo);
         DsError.ThrowExceptionForHR(hr2);

         // Get the propertypages from the property bag
         DsCAUUID caGUID;
         hr2 = pProp.GetPages(out caGUID);
         DsError.ThrowExceptionForHR(hr2);

         // Create and display the OlePropertyFrame
         object oDevice = (object)dev;
         // The property frame is modal, so the call returns only when the dialog closes.
         hr2 = OleCreatePropertyFrame(m_handle, 0, 0, filterInfo.achName, 1, ref oDevice, caGUID.cElems, caGUID.pElems, 0, 0, IntPtr.Zero);
         DsError.ThrowExceptionForHR(hr2);

         // Release COM objects
         ReleaseComObject(oDevice);
         if (filterInfo.pGraph != null)
         {
            // QueryFilterInfo adds a reference to the graph, which must be released here.
            ReleaseComObject(filterInfo.pGraph);
         }
         // Release cauuid
         Marshal.FreeCoTaskMem(caGUID.pElems);
      }
      /// <summary>
      /// Renvoi la liste des filtres
      /// </summary>
      /// <returns>les filtres</returns>
      public string[] GetFiltres()
      {
         // Names come back in enumeration order. The result is an empty array when the category
         // has no entries.
         int nbFilters = DsDevice.GetDevicesOfCat(FilterCategory.VideoCompressorCategory).Length;
         string[] retour = new string[nbFilters];
         for (int i = 0; i < nbFilters; i++)
         {
            retour[i] = DsDevice.GetDevicesOfCat(FilterCategory.VideoCompressorCategory)[i].Name;
         }
         return retour;
      }
      /// <summary>
      /// Renvoi la liste des devices
      /// </summary>
      public string[] GetDevices()
      {
         int nbCaptureDev = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice).Length;
         string[] retour = new string[nbCaptureDev];
         for (int i = 0; i < nbCaptureDev; i++)
         {
            retour[i] = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice)[i].Name;
         }
         return retour;
      }


      /// <summary>
      /// Vérifie si la directx du poste est valide
      /// </summary>
      /// <returns>Succés dy test</returns>
      public bool isGoodDirectX()
      {
         // Only checks that the file exists in the system directory. Nothing is loaded or
         // version-checked.
         if (System.IO.File.Exists(System.IO.Path.Combine(Environment.SystemDirectory, "dpnhpast.dll")))
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// Vérifiel si la camera est opérationelle
      /// </summary>
      /// <returns>Succés du test</returns>
      public bool isCameraConnected()
      {
         // True when at least one video input device is enumerated. The device is not opened.
         if (DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice).Length == 0)
         {
            return false;
         }
         return true;
      }
      #endregion
   }
}
