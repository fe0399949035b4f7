using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static AlvaVio.ClBD;
using VisuControls;
using VisuOutils;
using AlvaVio.Properties;
namespace AlvaVio;

public class FrmGraphPlus : Form
{
    /// <summary>
    /// Zoom and pan state of the sheet, shared by the wheel, the mouse drags, the menu zooms and
    /// every draw. ZoomToString and ZoomFromString save and restore it field by field, in
    /// declaration order.
    /// </summary>
    public struct _ZOOM
    {
        /// <summary>
        /// Zoom factor of the horizontal axis. In XT mode CalculZoom makes the time window
        /// m_TimeMax / FacteurX wide; in XY mode FuncCalculEcranP divides the abscissa signal's
        /// range by it. The wheel keeps it between 1 and 20.
        /// </summary>
        public float FacteurX;

        /// <summary>
        /// Per-signal divisor of the vertical range, indexed by signal index in m_refSignaux;
        /// FuncCalculEcranP uses 1 in place of any value that is zero or negative. Init allocates
        /// 30 entries.
        /// </summary>
        public float[] FacteurY;

        /// <summary>
        /// Visible horizontal window: fDebut..fFin in sample X units (seconds in time mode),
        /// iDebut..iFin as point indices, used by the cursor readouts and by CalculZoomFlotant in
        /// XY mode.
        /// </summary>
        public _FENETRE AxeX;

        /// <summary>
        /// Only iDebut and iFin are set in the shown code: the framed-zoom rows, in pixels below
        /// the band top of the pressed graph, which CalculEcran turns into a value range while
        /// Fenetre_Active is set.
        /// </summary>
        public _FENETRE AxeY;

        /// <summary>
        /// Horizontal pan in pixels. Added to the abscissa graph's MidX for the vertical axis
        /// position, and turned into a value shift of the abscissa range by FuncCalculEcranP.
        /// </summary>
        public int DecalageX;

        /// <summary>
        /// Vertical pan in pixels, added to each graph's Mid row for the horizontal axis and turned
        /// into a value shift of every Y range by FuncCalculEcranP.
        /// </summary>
        public int DecalageY;

        /// <summary>
        /// Pan offsets at the moment of the left press; a drag sets DecalageX/DecalageY to these
        /// plus the pointer's movement since the press, so the pan builds on what was there before.
        /// </summary>
        public int SAVE_DecalageX;

        public int SAVE_DecalageY;

        /// <summary>
        /// True after a framed zoom; CalculEcran then takes every graph's Y range from AxeY. The
        /// wheel and the "Zoom automatique" toggle clear it.
        /// </summary>
        public bool Fenetre_Active;

        /// <summary>
        /// Resets to a 1x view with no pan. fDebut, fFin and Fenetre_Active keep their current
        /// values, so fDebut and fFin stay 0 in a new form until InitZOOM or CalculZoom sets them.
        /// </summary>
        public void Init()
        {
            // The array is allocated here, so Init must run before the wheel or a menu zoom walks
            // FacteurY, which the constructor ensures.
            FacteurY = new float[30];
            AxeX.iDebut = 0;
            AxeX.iFin = 1000;
            FacteurX = 1f;
            DecalageX = 0;
            DecalageY = 0;
            AxeY.iDebut = 0;
            AxeY.iFin = 100;
            for (int i = 0; i < FacteurY.Length; i++)
            {
                FacteurY[i] = 1f;
            }
        }
    }

    /// <summary>
    /// Pixel layout and value range of one signal's plot band, rebuilt on every CalculEcran call.
    /// GraphXX holds one entry per index of m_refSignaux, including signals not shown, so
    /// GraphXX[i] always describes signal i; with no shown curve it holds a single default entry.
    /// </summary>
    private struct _GRAPH
    {
        /// <summary>
        /// Top pixel row of the band in Picture1 or page coordinates; the band covers rows
        /// Top..Top+Height.
        /// </summary>
        public int Top;

        public int Left;

        /// <summary>
        /// Width in pixels of the band, copied from m_Ecran.Width; columns run from Left to
        /// Left+Width.
        /// </summary>
        public int Width;

        public int Height;

        /// <summary>
        /// Pixel row where value zero falls; the horizontal axis is drawn there (plus DecalageY,
        /// clamped into the band) when the range goes below zero.
        /// </summary>
        public int Mid;

        /// <summary>
        /// Column of the vertical axis in XY mode: Left, or the middle of the plot when the
        /// abscissa signal's range goes below zero.
        /// </summary>
        public int MidX;

        /// <summary>
        /// Largest point count of the shown signals, copied from FuncCalculInfos; passed on to the
        /// tools through ConvertGraph.
        /// </summary>
        public int NbreMax;

        /// <summary>
        /// Displayed value range after calibre, auto zoom, framed zoom, zoom factor and pan. Every
        /// value/pixel conversion maps newMax to row Top and newMin to row Top+Height.
        /// </summary>
        public float newMax;

        public float newMin;

        /// <summary>
        /// Range before zoom factor and pan, copied by FuncCalculEcranP; CalculZoomGlissant
        /// measures the grabbed value against it.
        /// </summary>
        public float initMax;

        public float initMin;

        /// <summary>
        /// Time step of the sheet, from FuncCalculInfos.
        /// </summary>
        public float Quantum;

        /// <summary>
        /// Unit text of the signal, drawn beside its name and read by the tools.
        /// </summary>
        public string strUnite;

        /// <summary>
        /// Bottom pixel row of the band: Top 40 and Height 200 give 240.
        /// </summary>
        public int G_Height()
        {
            return Height + Top;
        }

        /// <summary>
        /// Width minus Left; CalculZoomGlissant uses it as the length of the horizontal axis.
        /// </summary>
        public int Len()
        {
            return Width - Left;
        }
    }

    /// <summary>
    /// A pair of bounds held both as integers and as floats; see _ZOOM.AxeX and AxeY for what each
    /// pair carries.
    /// </summary>
    public struct _FENETRE
    {
        public int iDebut;

        public int iFin;

        public float fDebut;

        public float fFin;
    }

    /// <summary>
    /// State of the current mouse gesture, carried from MouseDown to MouseMove and MouseUp and read
    /// while drawing.
    /// </summary>
    private struct _MOUSE
    {
        /// <summary>
        /// Set by a left press on the plot and left set when the press grabbed a tool; while true
        /// the move handler neither pans nor recomputes the layout. DrawObjet passes it to each
        /// tool's Affiche.
        /// </summary>
        public bool isDown;

        /// <summary>
        /// Index of the graph band that holds the left press; the framed zoom measures its rows
        /// from that band's Top.
        /// </summary>
        public int SelectGraph;

        /// <summary>
        /// Axis grabbed by ProcheZonesExtense: a signal index for a vertical axis, _AxeX for the
        /// horizontal axis (-1 in XT mode), or -1 when nothing is grabbed.
        /// </summary>
        public int Axe;

        /// <summary>
        /// Press position in Picture1 pixels; -1 after Init means no press, and DrawZoom draws its
        /// frame only when X is 0 or more.
        /// </summary>
        public int X;

        public int Y;

        /// <summary>
        /// Horizontal value under the press point, from GetPtX on graph 0 with the pan added.
        /// </summary>
        public double tiX;

        /// <summary>
        /// Reference column of the press for an axis stretch; CalculZoomGlissant measures the
        /// stretch from it.
        /// </summary>
        public float PosX;

        /// <summary>
        /// Reference row of the press for a vertical-axis stretch, or the press column when the XY
        /// abscissa axis is grabbed.
        /// </summary>
        public float PosY;

        /// <summary>
        /// Start of the horizontal window at the press; a pan moves the window relative to DebutX
        /// and FinX, not to the current one.
        /// </summary>
        public float DebutX;

        public float FinX;

        /// <summary>
        /// Value range of the grabbed axis at the press, the starting point of the stretch ratio in
        /// CalculZoomGlissant.
        /// </summary>
        public float aMin;

        public float aMax;

        /// <summary>
        /// Time window at the press for a stretch of the horizontal axis in XT mode.
        /// </summary>
        public float tMin;

        public float tMax;

        /// <summary>
        /// Gesture in progress: ID_NONE (-1) none, ID_ZOOM (1) framed zoom armed from the menu,
        /// ID_ZOOM_MOVE (2) axis stretch. MouseUp applies 1 and ends 1 and 2.
        /// </summary>
        public int TRAITEMENT;

        /// <summary>
        /// Forgets the press point and any gesture; isDown, Axe and the saved ranges keep their
        /// values.
        /// </summary>
        public void Init()
        {
            X = -1;
            Y = -1;
            TRAITEMENT = -1;
        }
    }

    /// <summary>
    /// Plot area inside the drawing surface, either Picture1 or the printed page: fixed margins
    /// from Init, size set by CalculEcran for the target chosen by its TypeSender.
    /// </summary>
    private struct _ECRAN
    {
        public int Top;

        public int Left;

        public int Width;

        public int Mid;

        public int Height;

        /// <summary>
        /// Window handle of Picture1 and a Graphics taken from it; ProcessRefresh allocates the
        /// main buffer against this Graphics and renders onto it.
        /// </summary>
        public IntPtr HANDLE_ZONE;

        public Graphics GRAPHIC_ZONE;

        /// <summary>
        /// Whole drawing surface, from (0,0); DrawToBuffer stops early while it is empty, and every
        /// tool receives it to place its points.
        /// </summary>
        public Rectangle GRAPHIC_RECT;

        /// <summary>
        /// Sets the margins: 50 px on each side and 20 px used as the spacing unit for the band
        /// layout. Width, Height and Mid are set later by CalculEcran.
        /// </summary>
        public void Init()
        {
            Top = 20;
            Left = 50;
        }
    }

    /// <summary>
    /// Display mode flags of the sheet.
    /// </summary>
    private struct _CONFIG
    {
        /// <summary>
        /// True from a resize until Timer2 ticks 500 ms later; mouse moves, presses and the wheel
        /// are ignored meanwhile.
        /// </summary>
        public bool ATTENTE_RESIZE;

        public eTypeGraph m_TypeGraph;

        /// <summary>
        /// The data table panel is shown; RemplitTableau does nothing while this is false.
        /// </summary>
        public bool m_Tableau;

        /// <summary>
        /// Manual-data sheet: signals come from the table, and AffichageSignalDansFeuille decides
        /// display from the table's names and the chosen abscissa instead of asking gData.
        /// </summary>
        public bool m_TabManuel;

        /// <summary>
        /// Set when the form closes; the refresh loop checks it before every pass and
        /// FrmGraphPlus_FormClosing lets sheet 0 close once it is set.
        /// </summary>
        public bool IS_FIN;

        public void Init()
        {
            ATTENTE_RESIZE = false;
            IS_FIN = false;
            m_Tableau = false;
            m_TabManuel = false;
        }
    }

    /// <summary>
    /// Lets ProcessRefresh call itself through Invoke when it runs on the refresh thread.
    /// </summary>
    private delegate void DelegateRefresh();

    public enum eTypeGraph
    {
        XT,
        XY,
        SPECTRE
    }

    private enum eWHEEL
    {
        None,
        X_seul_P,
        X_seul_M,
        Y_seul_P,
        Y_seul_M,
        XY_P,
        XY_M
    }

    private const int WM_PRINT = 791;

    private const int WM_PRINTCLIENT = 792;

    private const int PRF_CHECKVISIBLE = 1;

    private const int PRF_NONCLIENT = 2;

    private const int PRF_CLIENT = 4;

    private const int PRF_ERASEBKGND = 8;

    private const int PRF_CHILDREN = 16;

    private const int PRF_OWNED = 32;

    /// <summary>
    /// Tag values of the context-menu items, read back by ContextMenuClick. A Tag matching none of
    /// its cases falls to the default branch, which deletes the signal named by the clicked item's
    /// text.
    /// </summary>
    private const int MNU_IMPRIMER = 210;

    private const int MNU_PRESSEPAPIER = 211;

    private const int MNU_EXPORTFILEREGRESSI = 49;

    private const int MNU_EXPORTREGRESSI = 50;

    private const int MNU_EXPORTEXCEL = 51;

    private const int MNU_EXPORTSOFFICE = 52;

    private const int MNU_NOM_FEUILLE = 60;

    private const int MNU_SEPARE = 150;

    private const int MNU_BREAK = 200;

    private const int MNU_ZOOMAUTO = 100;

    private const int MNU_ZOOMFENETRE = 101;

    private const int MNU_ZOOM1 = 102;

    private const int MNU_ZOOM2 = 103;

    private const int MNU_ZOOM4 = 104;

    private const int MNU_ZOOM10 = 105;

    private const int MNU_ZOOM20 = 106;

    private const int MNU_CURSEUR = 28;

    private const int MNU_BLACK = 30;

    private const int MNU_QUADR = 31;

    private const int MNU_TABLEAU = 32;

    private const int CST_AXE_XT = 0;

    private const int CST_AXE_XY = 1;

    /// <summary>
    /// Values of m_Mouse.TRAITEMENT; ContextMenuClick also starts from ID_NONE when the sender is
    /// neither a menu strip nor a menu item.
    /// </summary>
    private const int ID_NONE = -1;

    private const int ID_ZOOM = 1;

    private const int ID_ZOOM_MOVE = 2;

    /// <summary>
    /// Offset between sample X and the displayed spectrum labels: DrawXT subtracts it from sample X
    /// and DrawAxesSPECTRE and DrawCurseursSPECTRE add it back to the texts. A sample at X 500 is
    /// plotted at 50 and labelled 500.
    /// </summary>
    private const int DEBUT_SPECTRE = 450;

    private _ECRAN m_Ecran;

    /// <summary>
    /// Thread running thRrefresh, started at the end of Form1_Load and aborted on close.
    /// </summary>
    private Thread Refreshhread;

    /// <summary>
    /// Back buffers for Picture1 and picture2, reallocated on each ProcessRefresh pass.
    /// </summary>
    private BufferedGraphics m_grafx1;

    private BufferedGraphics m_grafx2;

    /// <summary>
    /// Both contexts are taken from BufferedGraphicsManager.Current, the application's shared
    /// context, which is why MaximumBuffer is set again just before each Allocate.
    /// </summary>
    private BufferedGraphicsContext m_context1;

    private BufferedGraphicsContext m_context2;

    /// <summary>
    /// Index of the signal used as abscissa, -1 for time. CalculEcran resets it to -1 and
    /// AffichageSignalDansFeuille sets it whenever it meets a shown signal that is not on the Y
    /// axis, so it follows the sheet contents on each pass.
    /// </summary>
    private int _AxeX = -1;

    private _ZOOM ZOOM;

    /// <summary>
    /// Set by ZoomFromString so that the next InitZOOM keeps the restored factors and pan instead
    /// of resetting them; InitZOOM clears it.
    /// </summary>
    private bool TP_ZOOM;

    private _MOUSE m_Mouse;

    public bool _quadrillage = true;

    /// <summary>
    /// True: each Y signal gets its own band. False: all bands overlap and the scale shown is that
    /// of the signal picked in comboBox1. CalculEcran forces true when a single curve is shown.
    /// </summary>
    public bool _separe = true;

    /// <summary>
    /// Draws the crosshair with value readouts on screen draws; toggled by the menu.
    /// </summary>
    private bool _curseur;

    public bool _black;

    /// <summary>
    /// Y ranges follow the data minimum and maximum (CalculZoomAuto) instead of the calibre, and
    /// zoom factors are not applied.
    /// </summary>
    public bool _ZoomAuto;

    private _CONFIG m_Config;

    /// <summary>
    /// Sheet number. 50000 is the manual data sheet ("Données manuelles"), sheet 0 cannot be closed
    /// by the user, and a negative number makes DrawToBuffer draw nothing.
    /// </summary>
    public int NumFiche;

    public string TITRE_FEUILLE;

    /// <summary>
    /// Full horizontal extent in sample X units, recomputed by every FuncCalculInfos call; zoom
    /// windows are fractions of it.
    /// </summary>
    private float m_TimeMax;

    /// <summary>
    /// When false, the pointer keeps whatever cursor was last set while moving over the plot
    /// instead of going back to the arrow.
    /// </summary>
    public bool CurseurReticule = true;

    /// <summary>
    /// Print job; its PrintPage handler draws the sheet at page size.
    /// </summary>
    private PrintDocument docToPrint = new PrintDocument();

    /// <summary>
    /// Layouts built by CalculEcran; SaveGraphXX holds it around the clipboard and print draws.
    /// </summary>
    private List<_GRAPH> GraphXX = new List<_GRAPH>();

    private List<_GRAPH> SaveGraphXX = new List<_GRAPH>();

    /// <summary>
    /// Signals shared with the rest of the program. Changes are made on a copy of an element and
    /// stored back at the same index.
    /// </summary>
    public List<_AFFICHE_SIGNAL_N> m_refSignaux = new List<_AFFICHE_SIGNAL_N>();

    /// <summary>
    /// Measuring tools drawn over the curves; during creation the last element is the tool being
    /// placed.
    /// </summary>
    public List<Outils> listeObjetsLines = new List<Outils>();

    /// <summary>
    /// Count of shown signals whose _SaveEnable is false, set by CalculEcran; 0 makes several
    /// handlers close the sheet.
    /// </summary>
    private int NB_COURBES_DANS_GRAPH;

    /// <summary>
    /// Hidden receiver of key presses: clicks on the plot give it focus so the Delete key reaches
    /// textBox1_KeyDown.
    /// </summary>
    private TextBox textBox1;

    private PrintDialog printDialog1;

    /// <summary>
    /// Drop strip at the right edge of the plot; a signal dropped there becomes the abscissa.
    /// </summary>
    private PictureBox ZoneX;

    private ToolStripMenuItem xxxToolStripMenuItem;

    private ToolStripMenuItem supprimerToolStripMenuItem;

    private ToolStripSeparator toolStripMenuItem1;

    private ToolStripMenuItem affichagesSéparésToolStripMenuItem;

    private ContextMenuStrip contextMenu;

    private ToolTip toolTip1;

    private IContainer components;

    protected internal System.Windows.Forms.Timer Timer2;

    internal PictureBox Picture1;

    /// <summary>
    /// Shows the curves flagged _SaveEnable; visible only when gData reports overlay groups.
    /// </summary>
    private CheckBox chkSUPER;

    /// <summary>
    /// Picks, in overlaid mode, the Y signal whose scale labels the axis and drives the readouts.
    /// </summary>
    private ComboBox comboBox1;

    private SplitContainer splitContainer1;

    private SplitContainer splitContainer2;

    private SplitContainer splitContainer3;

    private PropertyGrid propertyGrid1;

    private Button button1;

    /// <summary>
    /// Abscissa choice: item 0 is "Aucun" and item i+1 is signal i.
    /// </summary>
    private ComboBox cmbAbscisse;

    private Button button2;

    private Label label1;

    /// <summary>
    /// Data table: row 0 names, row 1 units, rows 2 and up the samples whose X is the row number
    /// minus 2.
    /// </summary>
    private CustomDataGridView dgv;

    private SplitContainer splitContainer4;

    /// <summary>
    /// Strip under the plot that carries the spectrum colours, shown only in spectro mode without
    /// an abscissa.
    /// </summary>
    internal PictureBox picture2;

    /// <summary>
    /// Mode reported to the tools: XY when an abscissa is set, SPECTRE only for a spectrum sheet
    /// with TYPE_ACQUI -5, else XT. DrawToBuffer picks its spectrum axes with a different test.
    /// </summary>
    public MODE _getTypeGRAPHE
    {
        get
        {
            if (_AxeX >= 0)
            {
                return MODE.XY;
            }
            if (m_Config.m_TypeGraph == eTypeGraph.SPECTRE && gData.TYPE_ACQUI == -5)
            {
                return MODE.SPECTRE;
            }
            return MODE.XT;
        }
    }

    /// <summary>
    /// Writes ZOOM as ';'-separated text: 14 scalars, the Fenetre_Active flag as 1 or 0, then the
    /// 30 FacteurY values, each followed by ';'. Numbers use the current culture, as does the parse
    /// in ZoomFromString.
    /// </summary>
    public string ZoomToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(ZOOM.AxeX.iDebut + ";");
        stringBuilder.Append(ZOOM.AxeX.iFin + ";");
        stringBuilder.Append(ZOOM.AxeX.fDebut + ";");
        stringBuilder.Append(ZOOM.AxeX.fFin + ";");
        stringBuilder.Append(ZOOM.AxeY.iDebut + ";");
        stringBuilder.Append(ZOOM.AxeY.iFin + ";");
        stringBuilder.Append(ZOOM.AxeY.fDebut + ";");
        stringBuilder.Append(ZOOM.AxeY.fFin + ";");
        stringBuilder.Append(ZOOM.DecalageX + ";");
        stringBuilder.Append(ZOOM.DecalageY + ";");
        stringBuilder.Append(ZOOM.SAVE_DecalageX + ";");
        stringBuilder.Append(ZOOM.SAVE_DecalageY + ";");
        stringBuilder.Append(ZOOM.Fenetre_Active ? "1;" : "0;");
        stringBuilder.Append(ZOOM.FacteurX + ";");
        for (int i = 0; i < ZOOM.FacteurY.Length; i++)
        {
            stringBuilder.Append(ZOOM.FacteurY[i] + ";");
        }
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Reads the text written by ZoomToString back into ZOOM, in the same field order. Null, empty
    /// or under-10-field text changes nothing; a field that is not a number in the current culture
    /// throws, leaving the fields before it already changed.
    /// </summary>
    public void ZoomFromString(string StrIN)
    {
        int num = 0;
        if (!string.IsNullOrEmpty(StrIN))
        {
            string[] array = StrIN.Split(';');
            if (array.Length < 10)
            {
                return;
            }
            ZOOM.AxeX.iDebut = int.Parse(array[num++]);
            ZOOM.AxeX.iFin = int.Parse(array[num++]);
            ZOOM.AxeX.fDebut = float.Parse(array[num++]);
            ZOOM.AxeX.fFin = float.Parse(array[num++]);
            ZOOM.AxeY.iDebut = int.Parse(array[num++]);
            ZOOM.AxeY.iFin = int.Parse(array[num++]);
            ZOOM.AxeY.fDebut = float.Parse(array[num++]);
            ZOOM.AxeY.fFin = float.Parse(array[num++]);
            ZOOM.DecalageX = int.Parse(array[num++]);
            ZOOM.DecalageY = int.Parse(array[num++]);
            ZOOM.SAVE_DecalageX = int.Parse(array[num++]);
            ZOOM.SAVE_DecalageY = int.Parse(array[num++]);
            ZOOM.Fenetre_Active = int.Parse(array[num++]) > 0;
            ZOOM.FacteurX = float.Parse(array[num++]);
            // FacteurY is replaced by a new 30-entry array, so any earlier copy of ZOOM keeps its
            // own array.
            ZOOM.FacteurY = new float[30];
            for (int i = 0; i < ZOOM.FacteurY.Length; i++)
            {
                ZOOM.FacteurY[i] = float.Parse(array[num++]);
            }
            // Makes the next InitZOOM keep the restored values instead of returning to 1x.
            TP_ZOOM = true;
        }
    }

    /// <summary>
    /// Controls exist before the PrintPage handler is attached, and ZOOM.Init allocates FacteurY
    /// before any handler can touch it.
    /// </summary>
    public FrmGraphPlus()
    {
        InitializeComponent();
        docToPrint.PrintPage += document_PrintPage;
        m_Ecran.Init();
        m_Config.Init();
        m_Mouse.Init();
        ZOOM.Init();
    }

    /// <summary>
    /// Draws one frame. Called on the refresh thread, it re-enters itself on the UI thread through
    /// Invoke; if that fails, for example once the form is gone, the pass is dropped. Any other
    /// exception in the body is swallowed so the refresh loop goes on.
    /// </summary>
    private void ProcessRefresh()
    {
        try
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new DelegateRefresh(ProcessRefresh));
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Buffers are reallocated on every pass so they follow the current size of both
            // picture boxes. The previous buffers are released first: under Mono each Allocate
            // makes a new back buffer, and the spectro mode refreshes ten times a second.
            if (m_grafx1 != null) m_grafx1.Dispose();
            if (m_grafx2 != null) m_grafx2.Dispose();
            m_context1.MaximumBuffer = new Size(Picture1.Width + 1, Picture1.Height + 1);
            // The main buffer is made against the window Graphics kept in m_Ecran, which
            // FrmGraph_Resize retakes at the new size.
            m_grafx1 = m_context1.Allocate(m_Ecran.GRAPHIC_ZONE, new Rectangle(0, 0, Width, Height));
            m_context2.MaximumBuffer = new Size(picture2.Width + 1, picture2.Height + 1);
            // les Graphics de picture2 pris à chaque passage sont libérés aussitôt servis
            using (Graphics cible2 = picture2.CreateGraphics())
                m_grafx2 = m_context2.Allocate(cible2, new Rectangle(0, 0, picture2.Width, picture2.Height));
            // DrawToBuffer fills both buffers: the plot into m_grafx1 and, through DrawSpectre,
            // the colour strip into m_grafx2.
            DrawToBuffer(m_grafx1.Graphics, 0, 0);
            m_grafx1.Render(m_Ecran.GRAPHIC_ZONE);
            using (Graphics ecran2 = Graphics.FromHwnd(picture2.Handle))
                m_grafx2.Render(ecran2);
            // The hidden key box is enabled except on tablets, so Delete removes selected tools
            // only on other set-ups.
            textBox1.Enabled = !gData._Config_Logiciel.isTablette;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Refresh loop, run until IS_FIN is set. The focused sheet sleeps 80 ms at normal priority,
    /// others 250 ms at lowest priority; ProcessRefresh then blocks the thread until the UI thread
    /// has drawn, so passes never overlap.
    /// </summary>
    private void thRrefresh()
    {
        while (!m_Config.IS_FIN)
        {
            if (MDIGTI2.Default.MDIFocus == NumFiche)
            {
                Thread.Sleep(80);
                Refreshhread.Priority = ThreadPriority.Normal;
            }
            else
            {
                Thread.Sleep(250);
                Refreshhread.Priority = ThreadPriority.Lowest;
            }
            ProcessRefresh();
        }
    }

    /// <summary>
    /// Cursors and readouts are drawn only on the sheet that has focus and while ACTIF_FOCUS is
    /// non-zero.
    /// </summary>
    private bool ConditionAffichage()
    {
        if (MDIGTI2.Default.MDIFocus != NumFiche)
        {
            return false;
        }
        if (MDIGTI2.Default.ACTIF_FOCUS == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Closes the sheet from outside: the thread is aborted and the per-sheet cleanup runs before
    /// Close, which also sets IS_FIN so sheet 0 is allowed to close.
    /// </summary>
    public void Destruction()
    {
        Refreshhread.Abort();
        FrmGraphFormClosed(null, null);
        Close();
    }

    /// <summary>
    /// Rebuilds the right-click menu on each use so the check marks match the current flags and the
    /// "supprimer" submenu lists the signals shown now, each tagged with its index. Parent items
    /// carry MNU_BREAK so clicking them does nothing.
    /// </summary>
    private void PrepareMenuContext()
    {
        bool axeY = true;
        contextMenu.Items.Clear();

        ToolStripMenuItem itemCurseurs = new ToolStripMenuItem();
        itemCurseurs.Text = "Curseurs visibles";
        itemCurseurs.Checked = _curseur;
        itemCurseurs.Tag = MNU_CURSEUR;
        itemCurseurs.Click += ContextMenuClick;
        contextMenu.Items.Add(itemCurseurs);

        ToolStripMenuItem itemSepare = new ToolStripMenuItem();
        itemSepare.Text = "Afficher séparément";
        itemSepare.Checked = _separe;
        itemSepare.Tag = MNU_SEPARE;
        itemSepare.Click += ContextMenuClick;
        contextMenu.Items.Add(itemSepare);

        ToolStripMenuItem itemZoomAuto = new ToolStripMenuItem();
        itemZoomAuto.Text = "Zoom automatique";
        itemZoomAuto.Checked = _ZoomAuto;
        itemZoomAuto.Tag = MNU_ZOOMAUTO;
        itemZoomAuto.Click += ContextMenuClick;
        contextMenu.Items.Add(itemZoomAuto);

        ToolStripMenuItem menuZooms = new ToolStripMenuItem();
        ToolStripMenuItem itemZoom1 = new ToolStripMenuItem();
        ToolStripMenuItem itemFenetre = new ToolStripMenuItem();
        ToolStripMenuItem itemZoom2 = new ToolStripMenuItem();
        ToolStripMenuItem itemZoom4 = new ToolStripMenuItem();
        ToolStripMenuItem itemZoom10 = new ToolStripMenuItem();
        ToolStripMenuItem itemZoom20 = new ToolStripMenuItem();
        itemZoom1.Text = "1/1";
        itemZoom1.Click += ContextMenuClick;
        itemZoom1.Tag = MNU_ZOOM1;
        menuZooms.DropDownItems.Add(itemZoom1);
        menuZooms.DropDownItems.Add("-");
        itemFenetre.Text = "Fenetré";
        itemFenetre.Click += ContextMenuClick;
        itemFenetre.Tag = MNU_ZOOMFENETRE;
        menuZooms.DropDownItems.Add(itemFenetre);
        itemZoom2.Text = "x 2";
        itemZoom2.Click += ContextMenuClick;
        itemZoom2.Tag = MNU_ZOOM2;
        menuZooms.DropDownItems.Add(itemZoom2);
        itemZoom4.Text = "x 4";
        itemZoom4.Click += ContextMenuClick;
        itemZoom4.Tag = MNU_ZOOM4;
        menuZooms.DropDownItems.Add(itemZoom4);
        itemZoom10.Text = "x 10";
        itemZoom10.Click += ContextMenuClick;
        itemZoom10.Tag = MNU_ZOOM10;
        menuZooms.DropDownItems.Add(itemZoom10);
        itemZoom20.Text = "x 20";
        itemZoom20.Click += ContextMenuClick;
        itemZoom20.Tag = MNU_ZOOM20;
        menuZooms.DropDownItems.Add(itemZoom20);
        menuZooms.Text = "Zooms";
        menuZooms.Tag = MNU_BREAK;
        menuZooms.Click += ContextMenuClick;
        contextMenu.Items.Add(menuZooms);
        contextMenu.Items.Add("-");

        ToolStripMenuItem itemTitre = new ToolStripMenuItem();
        itemTitre.Text = "Titre de la page";
        itemTitre.Tag = MNU_NOM_FEUILLE;
        itemTitre.Click += ContextMenuClick;
        contextMenu.Items.Add(itemTitre);

        ToolStripMenuItem itemNoir = new ToolStripMenuItem();
        itemNoir.Text = "Fond En Noir";
        itemNoir.Tag = MNU_BLACK;
        itemNoir.Checked = _black;
        itemNoir.Click += ContextMenuClick;
        contextMenu.Items.Add(itemNoir);

        ToolStripMenuItem itemQuadrillage = new ToolStripMenuItem();
        itemQuadrillage.Text = "Quadrillage";
        itemQuadrillage.Tag = MNU_QUADR;
        itemQuadrillage.Checked = _quadrillage;
        itemQuadrillage.Click += ContextMenuClick;
        contextMenu.Items.Add(itemQuadrillage);
        contextMenu.Items.Add("-");

        ToolStripMenuItem menuSupprimer = new ToolStripMenuItem();
        // A negative sheet number disables deletion.
        if (NumFiche < 0)
        {
            menuSupprimer.Enabled = false;
        }
        else
        {
            for (int i = 0; i < m_refSignaux.Count; i++)
            {
                // AffichageSignalDansFeuille also updates _AxeX as a side effect; axeY is not read
                // here.
                if (AffichageSignalDansFeuille(i, ref axeY))
                {
                    ToolStripMenuItem itemSignal = new ToolStripMenuItem();
                    itemSignal.Text = m_refSignaux[i].Info.NomSignalComplet;
                    itemSignal.Click += ContextMenuClick;
                    itemSignal.Tag = i;
                    menuSupprimer.DropDownItems.Add(itemSignal);
                }
            }
        }
        menuSupprimer.Text = "supprimer";
        menuSupprimer.Tag = MNU_BREAK;
        menuSupprimer.Click += ContextMenuClick;
        contextMenu.Items.Add(menuSupprimer);

        ToolStripMenuItem menuExporter = new ToolStripMenuItem();
        ToolStripMenuItem itemRegressi = new ToolStripMenuItem();
        ToolStripMenuItem itemExcel = new ToolStripMenuItem();
        ToolStripMenuItem itemFichierRegressi = new ToolStripMenuItem();
        ToolStripMenuItem itemOpenOffice = new ToolStripMenuItem();
        itemRegressi.Text = "Exporter vers Regressi";
        itemRegressi.Click += ContextMenuClick;
        itemRegressi.Tag = MNU_EXPORTREGRESSI;
        menuExporter.DropDownItems.Add(itemRegressi);
        menuExporter.DropDownItems.Add("-");
        itemFichierRegressi.Text = "Exporter vers fichier Regressi";
        itemFichierRegressi.Click += ContextMenuClick;
        itemFichierRegressi.Tag = MNU_EXPORTFILEREGRESSI;
        menuExporter.DropDownItems.Add(itemFichierRegressi);
        itemExcel.Text = "Exporter vers fichier Excel";
        itemExcel.Click += ContextMenuClick;
        itemExcel.Tag = MNU_EXPORTEXCEL;
        menuExporter.DropDownItems.Add(itemExcel);
        itemOpenOffice.Text = "Exporter vers fichier OpenOffice";
        itemOpenOffice.Click += ContextMenuClick;
        itemOpenOffice.Tag = MNU_EXPORTSOFFICE;
        menuExporter.DropDownItems.Add(itemOpenOffice);
        menuExporter.Text = "Exporter";
        menuExporter.Tag = MNU_BREAK;
        menuExporter.Click += ContextMenuClick;
        contextMenu.Items.Add(menuExporter);
        contextMenu.Items.Add("-");

        ToolStripMenuItem itemPressePapier = new ToolStripMenuItem();
        itemPressePapier.Text = "Copier dans presse-Papier";
        itemPressePapier.Tag = MNU_PRESSEPAPIER;
        itemPressePapier.Click += ContextMenuClick;
        contextMenu.Items.Add(itemPressePapier);

        ToolStripMenuItem itemImprimer = new ToolStripMenuItem();
        itemImprimer.Text = "Imprimer";
        itemImprimer.Tag = MNU_IMPRIMER;
        itemImprimer.Click += ContextMenuClick;
        contextMenu.Items.Add(itemImprimer);
    }

    /// <summary>
    /// Runs the action of a menu item chosen by its Tag; the ContextMenuStrip branch finds the item
    /// under the pointer itself. Most cases flip a display flag that the next refresh draws.
    /// </summary>
    private void ContextMenuClick(object sender, EventArgs e)
    {
        int choix = -1;
        string texte = "";
        if (sender is ContextMenuStrip)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            int x = Cursor.Position.X - menu.Left;
            int y = Cursor.Position.Y - menu.Top;
            ToolStripItem item = menu.GetItemAt(x, y);
            choix = (int)item.Tag;
            texte = item.Text;
        }
        else if (sender is ToolStripMenuItem)
        {
            ToolStripMenuItem item2 = (ToolStripMenuItem)sender;
            choix = (int)item2.Tag;
            texte = item2.Text;
        }
        switch (choix)
        {
            case ID_NONE:
                break;
            case MNU_CURSEUR:
                _curseur = !_curseur;
                break;
            case MNU_BLACK:
                _black = !_black;
                break;
            case MNU_QUADR:
                _quadrillage = !_quadrillage;
                break;
            // Not in the built menu; BasculeTableau reaches it with a bare item. Showing the table
            // fills it at once.
            case MNU_TABLEAU:
                m_Config.m_Tableau = !m_Config.m_Tableau;
                splitContainer1.Panel2Collapsed = !m_Config.m_Tableau;
                if (m_Config.m_Tableau)
                {
                    RemplitTableau(-1, -1);
                }
                break;
            case MNU_EXPORTFILEREGRESSI:
                Fichiers.RegressiSaveFile("", NumFiche);
                break;
            case MNU_EXPORTREGRESSI:
                Fichiers.RegressiDDE("", NumFiche);
                break;
            case MNU_EXPORTEXCEL:
                Fichiers.ExcelSaveFile("", NumFiche, true);
                break;
            case MNU_EXPORTSOFFICE:
                Fichiers.ExcelSaveFile("", NumFiche, false);
                break;
            case MNU_NOM_FEUILLE:
            {
                InputBox inputBox = new InputBox();
                // The dialog starts from the current title and its answer replaces it.
                TITRE_FEUILLE = inputBox.ShowD(TITRE_FEUILLE);
                break;
            }
            case MNU_BREAK:
                break;
            case MNU_SEPARE:
                _separe = !_separe;
                comboBox1.Visible = !_separe;
                break;
            // Leaving a framed zoom active would keep overriding the Y ranges chosen by the new
            // mode.
            case MNU_ZOOMAUTO:
                _ZoomAuto = !_ZoomAuto;
                ZOOM.Fenetre_Active = false;
                break;
            // Arms the framed zoom: the next left press records a corner, DrawZoom shows the frame
            // and MouseUp applies it.
            case MNU_ZOOMFENETRE:
                m_Mouse.Init();
                m_Mouse.TRAITEMENT = ID_ZOOM;
                break;
            case MNU_ZOOM1:
                InitZOOM(1);
                break;
            case MNU_ZOOM2:
                InitZOOM(2);
                break;
            case MNU_ZOOM4:
                InitZOOM(4);
                break;
            case MNU_ZOOM10:
                InitZOOM(10);
                break;
            case MNU_ZOOM20:
                InitZOOM(20);
                break;
            case MNU_PRESSEPAPIER:
                ImprimeClipboard();
                break;
            case MNU_IMPRIMER:
                DrawToBufferPrint();
                break;
            // Any other Tag is taken as a signal: the item's text names the signal removed from
            // this sheet; the lists and layout are then rebuilt and the sheet closes when no curve
            // is left.
            default:
                gData.SupprimeFicheDansGraph(NumFiche, texte);
                RefreshLISTE();
                CalculEcran(0);
                if (NB_COURBES_DANS_GRAPH == 0)
                {
                    Close();
                }
                break;
        }
    }

    /// <summary>
    /// typeDraw 2 sizes the layout to Picture1 like the screen, but DrawToBuffer draws cursors only
    /// for typeDraw 0, so the copy has none.
    /// </summary>
    private void ImprimeClipboard()
    {
        // The sheet is drawn into a bitmap, which is placed on the clipboard.
        Bitmap image = new Bitmap(Picture1.Width, Picture1.Height);
        Graphics graphics = Graphics.FromImage(image);
        SaveGraphXX = GraphXX;
        DrawToBuffer(graphics, 0, 2);
        GraphXX = SaveGraphXX;
        graphics.Dispose();
        ImagePressePapier(image);
    }

    /// <summary>
    /// Places an image on the clipboard. Mono's X11 clipboard carries text only: the image is then
    /// handed to xclip as a PNG, and xclip serves it until another program takes the clipboard.
    /// </summary>
    internal static void ImagePressePapier(Image image)
    {
        Clipboard.SetImage(image);
        // Reading the image back is how a clipboard that kept no image is detected, which sends
        // the PNG to xclip instead.
        if (Clipboard.GetImage() == null)
        {
            ProcessStartInfo xclip = new ProcessStartInfo("xclip", "-selection clipboard -t image/png -i");
            xclip.UseShellExecute = false;
            xclip.RedirectStandardInput = true;
            using (Process serveur = Process.Start(xclip))
            {
                image.Save(serveur.StandardInput.BaseStream, ImageFormat.Png);
                // Closing standard input ends the data, so xclip can take the whole image.
                serveur.StandardInput.Close();
                serveur.WaitForExit();
            }
        }
    }

    /// <summary>
    /// Prints one landscape page; Print raises PrintPage, handled by document_PrintPage. An invalid
    /// printer is reported in a message box; other exceptions leave the method.
    /// </summary>
    public void DrawToBufferPrint()
    {
        docToPrint.DefaultPageSettings.Landscape = true;
        printDialog1.Document = docToPrint;
        if (printDialog1.ShowDialog() == DialogResult.OK)
        {
            try
            {
                docToPrint.Print();
            }
            catch (InvalidPrinterException err)
            {
                MessageBox.Show(err.Message, "Impression", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    /// <summary>
    /// Sets the panels for the sheet mode: a manual sheet fills the table, table mode hides the top
    /// panel of the table side, any other sheet collapses the whole table side. The spectrum strip
    /// and graph type follow the SPECTRO setting. The overload without a list does the same.
    /// </summary>
    public void UpdateNumFiche(ref List<_AFFICHE_SIGNAL_N> _adresse, bool _Tableau)
    {
        m_Config.m_Tableau = _Tableau;
        // The manual sheet number switches on manual mode, and nothing here switches it off again.
        if (NumFiche == 50000)
        {
            m_Config.m_TabManuel = true;
        }
        if (m_Config.m_TabManuel)
        {
            RemplitTableau(-1, -1);
        }
        else if (m_Config.m_Tableau)
        {
            splitContainer2.Panel1Collapsed = true;
        }
        else
        {
            splitContainer1.Panel2Collapsed = true;
        }
        splitContainer4.Panel2Collapsed = !gData._Config_Logiciel.SPECTRO;
        if (gData._Config_Logiciel.SPECTRO)
        {
            m_Config.m_TypeGraph = eTypeGraph.SPECTRE;
        }
        else
        {
            m_Config.m_TypeGraph = eTypeGraph.XT;
        }
        // Curves flagged _SaveEnable are shown by default.
        chkSUPER.Checked = true;
        Text = ((NumFiche == 50000) ? "Données manuelles" : ("Feuille " + NumFiche + " : "));
        comboBox1.Visible = !_separe;
    }

    public void UpdateNumFiche(bool _Tableau)
    {
        m_Config.m_Tableau = _Tableau;
        if (NumFiche == 50000)
        {
            m_Config.m_TabManuel = true;
        }
        if (m_Config.m_TabManuel)
        {
            RemplitTableau(-1, -1);
        }
        else if (m_Config.m_Tableau)
        {
            splitContainer2.Panel1Collapsed = true;
        }
        else
        {
            splitContainer1.Panel2Collapsed = true;
        }
        splitContainer4.Panel2Collapsed = !gData._Config_Logiciel.SPECTRO;
        if (gData._Config_Logiciel.SPECTRO)
        {
            m_Config.m_TypeGraph = eTypeGraph.SPECTRE;
        }
        else
        {
            m_Config.m_TypeGraph = eTypeGraph.XT;
        }
        chkSUPER.Checked = true;
        Text = ((NumFiche == 50000) ? "Données manuelles" : ("Feuille " + NumFiche + " : "));
        comboBox1.Visible = !_separe;
    }

    /// <summary>
    /// The list is stored before UpdateNumFiche, because a manual sheet fills its table from
    /// m_refSignaux there.
    /// </summary>
    public void ShowPlus(ref List<_AFFICHE_SIGNAL_N> _adresse, bool _Tableau)
    {
        m_refSignaux = _adresse;
        UpdateNumFiche(_Tableau);
        Show();
    }

    /// <summary>
    /// Swaps in a new signal list; the next refresh draws from it.
    /// </summary>
    public void RefreshListeData(ref List<_AFFICHE_SIGNAL_N> _adresse)
    {
        m_refSignaux = _adresse;
    }

    /// <summary>
    /// Refills the abscissa and overlay-scale lists from m_refSignaux, keeping each selection where
    /// it can; all errors are swallowed.
    /// </summary>
    public void RefreshLISTE()
    {
        try
        {
            int num = 0;
            string text = "";
            int selectedIndex = cmbAbscisse.SelectedIndex;
            // Clearing drops the selection, so the index read above is the only memory of the
            // previous choice.
            cmbAbscisse.Items.Clear();
            cmbAbscisse.Items.Add("Aucun");
            for (int i = 0; i < m_refSignaux.Count; i++)
            {
                cmbAbscisse.Items.Add(m_refSignaux[i].Info.NomSignalComplet);
            }
            // Setting the index raises cmbAbscisse_SelectedIndexChanged, which sets _AxeX to it
            // minus 1 and AxeX_Manuel to it; with no earlier choice the saved AxeX_Manuel is used.
            cmbAbscisse.SelectedIndex = ((selectedIndex >= 0) ? selectedIndex : gData.AxeX_Manuel);
            try
            {
                text = comboBox1.Text;
                bool axeY = false;
                comboBox1.Items.Clear();
                for (int j = 0; j < m_refSignaux.Count; j++)
                {
                    // Only Y signals are offered, and num records the position of the previous
                    // name. num starts at 0, so if that name is gone the first entry is chosen.
                    if (AffichageSignalDansFeuille(j, ref axeY) && axeY)
                    {
                        comboBox1.Items.Add(m_refSignaux[j].Info.NomSignalComplet);
                        if (text == m_refSignaux[j].Info.NomSignalComplet)
                        {
                            num = comboBox1.Items.Count - 1;
                        }
                    }
                }
                if (comboBox1.Items.Count > 0)
                {
                    if (num >= 0 && num < comboBox1.Items.Count)
                    {
                        comboBox1.SelectedIndex = num;
                    }
                    else
                    {
                        comboBox1.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Draws the page at page size. CalculEcran(1) rescales DecalageY to the page height, 50 px on
    /// a 500 px Picture1 becoming 80 px on an 800 px page, so ZOOM is copied before and restored
    /// after; layouts are saved likewise.
    /// </summary>
    private void document_PrintPage(object sender, PrintPageEventArgs e)
    {
        _ZOOM zOOM = ZOOM;
        SaveGraphXX = GraphXX;
        DrawToBuffer(e.Graphics, 0, 1);
        GraphXX = SaveGraphXX;
        ZOOM = zOOM;
    }

    /// <summary>
    /// Tells whether signal num_signal is drawn on this sheet and, through AxeY, whether it is on
    /// the Y axis. As a side effect a shown signal on the X axis becomes _AxeX; nothing here resets
    /// _AxeX to -1.
    /// </summary>
    private bool AffichageSignalDansFeuille(int num_signal, ref bool AxeY)
    {
        bool result = false;
        if (!m_Config.m_TabManuel)
        {
            // Normal sheets ask gData, which reads the sheet's entries for that signal.
            result = gData.IsFicheDansGraph(num_signal, NumFiche, ref AxeY);
            if (result && !AxeY)
            {
                _AxeX = num_signal;
            }
        }
        else
        {
            try
            {
                // Manual sheets: the signal picked in cmbAbscisse is the abscissa (item 0 is
                // "Aucun", so signal i is item i+1), and every signal whose name is not the
                // placeholder "Nom" is shown. An index out of range is caught and gives false.
                AxeY = num_signal + 1 != cmbAbscisse.SelectedIndex;
                if (m_refSignaux[num_signal].Info.NomSignalComplet != "Nom")
                {
                    result = true;
                }
                if (result && !AxeY)
                {
                    _AxeX = num_signal;
                }
            }
            catch
            {
            }
        }
        return result;
    }

    /// <summary>
    /// Marker styles, chosen in DrawXT and DrawXY by Graph.TypeRepereSignal 0 to 5; each gets the
    /// previous and current point of the curve.
    /// </summary>
    private void DrawPixelLigne(Graphics g, Pen MyPen, Point oldXY, Point NewXY)
    {
        g.DrawLine(MyPen, oldXY, NewXY);
    }

    private void DrawPixelRond(Graphics g, Pen MyPen, Brush col, Point oldXY, Point NewXY)
    {
        g.DrawLine(MyPen, oldXY, NewXY);
        // A 4 px dot centred on the previous point, on top of the joining line.
        g.FillEllipse(col, oldXY.X - 2, oldXY.Y - 2, 4, 4);
    }

    private void DrawPixelCarre(Graphics g, Pen MyPen, Point oldXY, Point NewXY)
    {
        g.DrawLine(MyPen, oldXY, NewXY);
        g.DrawRectangle(MyPen, oldXY.X - 2, oldXY.Y - 2, 4, 4);
    }

    /// <summary>
    /// Only a 4 px cross at the current point, with no joining line.
    /// </summary>
    private void DrawPixelCroix(Graphics g, Pen MyPen, Point oldXY, Point NewXY)
    {
        g.DrawLine(MyPen, NewXY.X, NewXY.Y - 2, NewXY.X, NewXY.Y + 2);
        g.DrawLine(MyPen, NewXY.X - 2, NewXY.Y, NewXY.X + 2, NewXY.Y);
    }

    /// <summary>
    /// An outlined bar from the previous column to the current one, between the zero row Mid and
    /// the point: from the point down to Mid when the point is above it, from Mid down otherwise.
    /// </summary>
    private void DrawPixelHist(Graphics g, Pen MyPen, Point oldXY, Point NewXY, int Mid, int Width)
    {
        if (NewXY.Y < Mid)
        {
            g.DrawRectangle(MyPen, oldXY.X, NewXY.Y, NewXY.X - oldXY.X, Mid - NewXY.Y);
        }
        else
        {
            g.DrawRectangle(MyPen, oldXY.X, Mid, NewXY.X - oldXY.X, NewXY.Y - Mid);
        }
    }

    /// <summary>
    /// A vertical stroke from the point to the zero row.
    /// </summary>
    private void DrawPixelSpectre(Graphics g, Pen MyPen, Point oldXY, Point NewXY, int Mid)
    {
        g.DrawLine(MyPen, NewXY.X, NewXY.Y, NewXY.X, Mid);
    }

    /// <summary>
    /// Adds the dragged signal, gData.ObjetMove being its index plus one, to this sheet. Dropped on
    /// ZoneX it becomes the abscissa ("x" entry); elsewhere it becomes a Y curve ("y" entry).
    /// </summary>
    private void FrmGraph_DragDrop(object sender, DragEventArgs e)
    {
        _AFFICHE_SIGNAL_N refSignal = default(_AFFICHE_SIGNAL_N);
        refSignal = m_refSignaux[gData.ObjetMove - 1];
        if (gData.EstDansLaZone(ZoneX))
        {
            _AFFICHE_SIGNAL_N refSignal2 = default(_AFFICHE_SIGNAL_N);
            // Before a new abscissa is added, every signal loses its "x" entry for this sheet,
            // with or without a leading comma; for sheet 3 both ",x3S" and "x3S" are removed.
            for (int i = 0; i < m_refSignaux.Count; i++)
            {
                refSignal2 = m_refSignaux[i];
                string graphsAssocies = refSignal2.GraphsAssocies;
                graphsAssocies = graphsAssocies.Replace("," + "x" + NumFiche + "S", "");
                graphsAssocies = graphsAssocies.Replace("x" + NumFiche + "S", "");
                refSignal2.GraphsAssocies = graphsAssocies;
                m_refSignaux[i] = refSignal2;
            }
            gData.AjouteFicheDansGraph(ref refSignal, NumFiche, "S", "x");
        }
        else
        {
            gData.AjouteFicheDansGraph(ref refSignal, NumFiche, "S", "y");
        }
        m_refSignaux[gData.ObjetMove - 1] = refSignal;
        BringToFront();
        // -1 marks that no signal is being dragged.
        gData.ObjetMove = -1;
        RefreshLISTE();
    }

    /// <summary>
    /// Accepts only string payloads, and only when the source allows a move; the cursor then shows
    /// a copy.
    /// </summary>
    private void FrmGraph_DragOver(object sender, DragEventArgs e)
    {
        if (!e.Data.GetDataPresent(typeof(string)))
        {
            e.Effect = DragDropEffects.None;
        }
        else if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
        {
            e.Effect = DragDropEffects.Copy;
        }
        else
        {
            e.Effect = DragDropEffects.None;
        }
    }

    /// <summary>
    /// Order matters: the panels are set, the window Graphics is taken, the sheet takes focus, both
    /// buffers are allocated, and only then does the refresh thread start, since it uses all of
    /// these.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
        UpdateNumFiche(m_Config.m_Tableau);
        m_Ecran.HANDLE_ZONE = Picture1.Handle;
        m_Ecran.GRAPHIC_ZONE = Graphics.FromHwnd(m_Ecran.HANDLE_ZONE);
        MDIGTI2.Default.MDIFocus = NumFiche;
        m_context1 = BufferedGraphicsManager.Current;
        m_context1.MaximumBuffer = new Size(Picture1.Width + 1, Picture1.Height + 1);
        m_grafx1 = m_context1.Allocate(Picture1.CreateGraphics(), new Rectangle(0, 0, Width, Height));
        // Same shared context as m_context1; the limit set just before each Allocate applies to
        // that buffer.
        m_context2 = BufferedGraphicsManager.Current;
        m_context2.MaximumBuffer = new Size(picture2.Width + 1, picture2.Height + 1);
        m_grafx2 = m_context2.Allocate(picture2.CreateGraphics(), new Rectangle(0, 0, picture2.Width, picture2.Height));
        Refreshhread = new Thread(thRrefresh);
        Refreshhread.Start();
    }

    /// <summary>
    /// Keeps the drop strip on the right edge, as wide as the left margin, and the overlay checkbox
    /// at the right, then holds mouse input until Timer2 ticks.
    /// </summary>
    private void FrmGraph_Resize(object sender, EventArgs e)
    {
        ZoneX.Top = Picture1.Top;
        ZoneX.Height = Picture1.Height;
        ZoneX.Width = m_Ecran.Left;
        ZoneX.Left = Picture1.Width - ZoneX.Width;
        chkSUPER.Left = Picture1.Width - chkSUPER.Width - 10;
        // Under Mono a Graphics taken from a window keeps the window's size at that time, so the
        // drawing surface is taken again at the new size (a sheet maximized after Load).
        if (m_Ecran.GRAPHIC_ZONE != null)
        {
            m_Ecran.GRAPHIC_ZONE.Dispose();
            m_Ecran.GRAPHIC_ZONE = Graphics.FromHwnd(Picture1.Handle);
        }
        // Timer2 ticks 500 ms after the last resize, since each resize restarts the wait.
        m_Config.ATTENTE_RESIZE = true;
        Timer2.Enabled = true;
    }

    /// <summary>
    /// Per-sheet cleanup, run on FormClosed and directly by Destruction. The refresh loop is told
    /// to stop and the thread aborted until it is no longer alive, so no draw runs while the
    /// signals are edited.
    /// </summary>
    private void FrmGraphFormClosed(object sender, FormClosedEventArgs e)
    {
        _AFFICHE_SIGNAL_N refSignal = default(_AFFICHE_SIGNAL_N);
        m_Config.IS_FIN = true;
        while (Refreshhread.IsAlive)
        {
            Refreshhread.Abort();
        }
        try
        {
            // Removes this sheet's "x" and "y" entries from each signal's GraphsAssocies, then a
            // leading comma. For sheet 3, "y3S,x5S" becomes ",x5S", then "x5S". An empty string
            // makes Substring throw, which is caught.
            for (int i = 0; i < m_refSignaux.Count; i++)
            {
                refSignal = m_refSignaux[i];
                string graphsAssocies = refSignal.GraphsAssocies;
                graphsAssocies = graphsAssocies.Replace("," + "x" + NumFiche + "S", "");
                graphsAssocies = graphsAssocies.Replace("," + "y" + NumFiche + "S", "");
                graphsAssocies = graphsAssocies.Replace("x" + NumFiche + "S", "");
                graphsAssocies = graphsAssocies.Replace("y" + NumFiche + "S", "");
                try
                {
                    if (graphsAssocies.Substring(0, 1) == ",")
                    {
                        graphsAssocies = graphsAssocies.Remove(0, 1);
                    }
                }
                catch
                {
                }
                refSignal.GraphsAssocies = graphsAssocies;
                m_refSignaux[i] = refSignal;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Sheet 0 refuses a user close until IS_FIN is set.
    /// </summary>
    private void FrmGraphPlus_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing && NumFiche == 0 && !m_Config.IS_FIN)
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// One-shot: the tick disables the timer, lifts the resize hold and refreshes the lists.
    /// </summary>
    private void Timer2_Tick(object sender, EventArgs e)
    {
        Timer2.Enabled = false;
        m_Config.ATTENTE_RESIZE = false;
        RefreshLISTE();
    }

    private void FrmGraph_MouseMove(object sender, MouseEventArgs e)
    {
        if (!m_Config.ATTENTE_RESIZE)
        {
            GestionSourisMvt(e);
        }
    }

    /// <summary>
    /// Hit test for the axis handles at pixel (X, Y). A vertical axis within 10 px of the pointer
    /// in the band under it grabs that signal (or, in overlaid mode, the combo's signal) with
    /// cursor Z3; failing that, a horizontal axis row within 10 px grabs _AxeX with cursor Z1. Sets
    /// m_Mouse.Axe, -1 on a miss.
    /// </summary>
    private bool ProcheZonesExtense(int X, int Y)
    {
        // A one-element array gives the call a ref target; its value is not read.
        bool[] displayed = new bool[1] { true };
        m_Mouse.Axe = -1;
        try
        {
            for (int i = 0; i < m_refSignaux.Count; i++)
            {
                if (AffichageSignalDansFeuille(i, ref displayed[0]) && Y >= GraphXX[i].Top && Y <= GraphXX[i].Top + GraphXX[i].Height)
                {
                    // The vertical axis sits at the abscissa's MidX plus the pan in XY mode, else
                    // at the band's Left. With Left 50, X 55 is a hit (40 < 55 < 60).
                    int num = ((_AxeX >= 0) ? (GraphXX[_AxeX].MidX + ZOOM.DecalageX) : GraphXX[i].Left);
                    if (X < num + 10 && X > num - 10 && i != _AxeX)
                    {
                        Cursor = new Cursor(Resources.Z3.Handle);
                        m_Mouse.Axe = i;
                        if (!_separe)
                        {
                            if (comboBox1.SelectedIndex < 0)
                            {
                                comboBox1.SelectedIndex = 0;
                            }
                            m_Mouse.Axe = ChercheEquivalentCombo();
                        }
                        return true;
                    }
                }
            }
            for (int j = 0; j < m_refSignaux.Count; j++)
            {
                if (!AffichageSignalDansFeuille(j, ref displayed[0]))
                {
                    continue;
                }
                // Row of the horizontal axis: the band's zero row moved by the vertical pan, not
                // clamped here.
                int num2 = GraphXX[j].Mid + ZOOM.DecalageY;
                if (Y >= num2 - 10 && Y <= num2 + 10)
                {
                    Cursor = new Cursor(Resources.Z1.Handle);
                    m_Mouse.Axe = _AxeX;
                    return true;
                }
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// Wheel zoom around the pointer. Up adds 1 to every factor, down removes 1; a framed zoom is
    /// dropped. Nothing happens with no data or with the pointer, taken relative to the form,
    /// outside the plot area.
    /// </summary>
    private void Form1_MouseWheel(object sender, MouseEventArgs e)
    {
        if (m_Config.ATTENTE_RESIZE)
        {
            return;
        }
        int NbDATApts = 0;
        int NbMaxData = 0;
        float TimeStemp = 0f;
        float MaxTemp = 0f;
        ZOOM.Fenetre_Active = false;
        FuncCalculInfos(ref NbMaxData, ref NbDATApts, ref TimeStemp, ref MaxTemp);
        Point point = new Point(0, 0);
        point = PointToScreen(point);
        int num = Cursor.Position.X - point.X;
        int num2 = Cursor.Position.Y - point.Y;
        if (NbMaxData <= 0 || num < m_Ecran.Left || num > m_Ecran.Left + m_Ecran.Width || num2 < m_Ecran.Top || num2 > m_Ecran.Top + m_Ecran.Height)
        {
            return;
        }
        if (e.Delta > 0)
        {
            ZOOM.FacteurX++;
            for (int i = 0; i < ZOOM.FacteurY.Length; i++)
            {
                ZOOM.FacteurY[i]++;
            }
            // Past 20 every factor is pinned to 20 and the window is left as it was.
            if (ZOOM.FacteurX > 20f)
            {
                ZOOM.FacteurX = 20f;
                for (int j = 0; j < ZOOM.FacteurY.Length; j++)
                {
                    ZOOM.FacteurY[j] = 20f;
                }
                return;
            }
        }
        else
        {
            ZOOM.FacteurX--;
            for (int k = 0; k < ZOOM.FacteurY.Length; k++)
            {
                ZOOM.FacteurY[k]--;
            }
            // Below 1 every factor returns to 1 and the pan is cleared; the method returns without
            // recomputing the window.
            if (ZOOM.FacteurX < 1f)
            {
                ZOOM.FacteurX = 1f;
                for (int l = 0; l < ZOOM.FacteurY.Length; l++)
                {
                    ZOOM.FacteurY[l] = 1f;
                }
                ZOOM.DecalageX = 0;
                ZOOM.DecalageY = 0;
                return;
            }
        }
        // Recentres the time window on the pointer: at FacteurX 2 with m_TimeMax 10, the window
        // becomes 5 wide; see CalculZoom.
        CalculZoom(NbMaxData, num, num2, 0f, 0);
    }

    /// <summary>
    /// Focuses the key box so Delete reaches it, and makes this sheet the focused one so it
    /// refreshes faster.
    /// </summary>
    private void Picture1_Click(object sender, EventArgs e)
    {
        textBox1.Focus();
        MDIGTI2.Default.MDIFocus = NumFiche;
    }

    /// <summary>
    /// Left press: creates a tool, grabs or deletes an existing tool, grabs an axis handle, or
    /// starts a pan, in that order of priority. Right press opens the menu.
    /// </summary>
    private void Picture1MouseDown(object sender, MouseEventArgs e)
    {
        MDIGTI2.Default.MDIFocus = NumFiche;
        if (m_Config.ATTENTE_RESIZE)
        {
            return;
        }
        byte b = 0;
        if (e.Button == MouseButtons.Left)
        {
            // The layout is rebuilt first so the band hit tests below use current sizes; with no
            // curve left an ordinary sheet closes.
            if (!CalculEcran(0))
            {
                if (!m_Config.m_TabManuel && NumFiche != 50000 && NumFiche != 0)
                {
                    Close();
                }
                return;
            }
            int num = 0;
            int num2 = 0;
            Point point = new Point(0, 0);
            // Pointer position relative to Picture1, the frame of the band layout.
            point = Picture1.PointToScreen(point);
            num = Cursor.Position.X - point.X;
            num2 = Cursor.Position.Y - point.Y;
            m_Mouse.isDown = true;
            m_Mouse.X = num;
            m_Mouse.Y = num2;
            // Every tool is deselected before the new hit tests.
            for (byte b2 = 0; b2 < listeObjetsLines.Count; b2++)
            {
                listeObjetsLines[b2].IsSelected = -1;
            }
            bool axeY = false;
            // b stays 0 when the press is in no band.
            for (byte b3 = 0; b3 < GraphXX.Count; b3++)
            {
                if (AffichageSignalDansFeuille(b3, ref axeY) && num >= GraphXX[b3].Left && num <= GraphXX[b3].Width && num2 >= GraphXX[b3].Top && num2 <= GraphXX[b3].G_Height())
                {
                    b = b3;
                    m_Mouse.SelectGraph = b3;
                    break;
                }
            }
            // CreateNewObjet above 0 is the type code of a tool to place; its two ends start at
            // the press point and follow the drag until release.
            if (gData.CreateNewObjet > 0)
            {
                int x = e.X;
                int y = e.Y;
                float num3 = 0f;
                int NbDATApts2 = 0;
                int NbMaxData2 = 0;
                float MaxTemp2 = 0f;
                // The first out value is the largest point count, stored here in NbDATApts2; num3
                // receives the smallest time step.
                FuncCalculInfos(ref NbDATApts2, ref NbMaxData2, ref num3, ref MaxTemp2);
                Outils outils = new Outils();
                switch (gData.CreateNewObjet)
                {
                    case 1:
                        outils = new Line(num3, NbDATApts2);
                        break;
                    case 2:
                        outils = new Legende(num3, NbDATApts2);
                        break;
                    case 3:
                        outils = new Marqueur(num3, NbDATApts2);
                        break;
                    case 4:
                        outils = new Pente(num3, NbDATApts2);
                        break;
                    case 5:
                        outils = new DeltaT(num3, NbDATApts2);
                        break;
                    case 6:
                        outils = new DeltaV(num3, NbDATApts2);
                        break;
                    case 17:
                        outils = new RMS(num3, NbDATApts2);
                        break;
                    case 8:
                        outils = new Regression(num3, NbDATApts2, MaxTemp2);
                        break;
                    case 9:
                        outils = new RegressionPoly2(num3, NbDATApts2, MaxTemp2);
                        break;
                    case 10:
                        outils = new RegressionPoly3(num3, NbDATApts2, MaxTemp2);
                        break;
                    case 12:
                        outils = new RegressionExpo1(num3, NbDATApts2, MaxTemp2);
                        break;
                    case 13:
                        outils = new RegressionExpo2(num3, NbDATApts2, MaxTemp2);
                        break;
                    case 14:
                        outils = new RegressionSinus1(num3, NbDATApts2, MaxTemp2);
                        break;
                    case 15:
                        outils = new RegressionSinus2(num3, NbDATApts2, MaxTemp2);
                        break;
                    case 16:
                        outils = new RegressionSinus0(num3, NbDATApts2, MaxTemp2);
                        break;
                    case 7:
                        outils = new DBlTang(num3, NbDATApts2, MaxTemp2);
                        break;
                    // Type 11 and unknown codes place nothing.
                    default:
                        return;
                    case 11:
                        return;
                }
                outils._NumZone = b;
                // The band of the abscissa signal is not drawn in XY mode, so the tool moves to
                // the next index.
                if (_AxeX >= 0 && _AxeX == outils._NumZone)
                {
                    outils._NumZone++;
                }
                float num4 = GetPtX(b, x);
                float num5 = GetPtY(b, y);
                outils._GraphAxeY = ConvertGraph(GraphXX[b]);
                if (_AxeX >= 0)
                {
                    outils._GraphAxeX = ConvertGraph(GraphXX[_AxeX]);
                }
                // Both ends are set to the press point in values of band b, so the tool starts
                // with zero length.
                outils.ChangePT1(m_Ecran.GRAPHIC_RECT, num4, num5);
                outils.ChangePT2(m_Ecran.GRAPHIC_RECT, num4, num5);
                outils.FirstDraw = true;
                // A marker asks for its text at once and is finished by this press, so creation
                // mode ends here.
                if (gData.CreateNewObjet == 3)
                {
                    InputBox inputBox = new InputBox();
                    outils.strLegende = inputBox.ShowD("");
                    outils.FirstDraw = false;
                }
                listeObjetsLines.Add(outils);
                if (gData.CreateNewObjet == 3)
                {
                    gData.CreateNewObjet = -1;
                }
            }
            else
            {
                // Existing tools: the first one whose Souris_Bas reports a part under the pointer
                // is handled; isDown stays set while it is being dragged.
                m_Mouse.isDown = false;
                for (int i = 0; i < listeObjetsLines.Count; i++)
                {
                    byte b4 = listeObjetsLines[i]._NumZone;
                    listeObjetsLines[i]._GraphAxeY = ConvertGraph(GraphXX[b4]);
                    if (_AxeX >= 0)
                    {
                        listeObjetsLines[i]._GraphAxeX = ConvertGraph(GraphXX[_AxeX]);
                    }
                    // Each tool is given fresh band geometry first, because GraphXX is rebuilt on
                    // every draw.
                    listeObjetsLines[i].IsSelected = listeObjetsLines[i].Souris_Bas(m_grafx1.Graphics, m_Ecran.GRAPHIC_RECT, ZoomObjet(), e.X, e.Y, _getTypeGRAPHE);
                    if (listeObjetsLines[i].IsSelected < 0)
                    {
                        continue;
                    }
                    if (gData.CreateNewObjet < 0)
                    {
                        switch (listeObjetsLines[i].IsSelected)
                        {
                            case 0:
                                Cursor = Cursors.NoMove2D;
                                m_Mouse.isDown = true;
                                break;
                            case 1:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            case 2:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            case 3:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            case 4:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            case 5:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            case 6:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            case 7:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            case 8:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            case 9:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            case 10:
                                Cursor = Cursors.Cross;
                                m_Mouse.isDown = true;
                                break;
                            default:
                                Cursor = Cursors.Arrow;
                                m_Mouse.isDown = false;
                                break;
                        }
                    }
                    else if (gData.CreateNewObjet == 0)
                    {
                        // CreateNewObjet 0 is delete mode: the tool under the pointer is removed.
                        listeObjetsLines.RemoveAt(i);
                        gData.CreateNewObjet = -1;
                    }
                    break;
                }
            }
            // Delete mode lasts a single click, whether or not a tool was hit.
            if (gData.CreateNewObjet == 0)
            {
                gData.CreateNewObjet = -1;
            }
            // A grabbed tool takes the gesture, so no axis grab or pan starts.
            if (m_Mouse.isDown)
            {
                return;
            }
            if (ProcheZonesExtense(num, num2))
            {
                // Horizontal axis grabbed: the start window is recorded for CalculZoomGlissant,
                // with the abscissa range too in XY mode.
                if (m_Mouse.Axe == _AxeX)
                {
                    m_Mouse.tiX = GetPtX(0, num + ZOOM.DecalageX);
                    m_Mouse.PosX = num - m_Ecran.Left;
                    m_Mouse.DebutX = ZOOM.AxeX.iDebut;
                    m_Mouse.FinX = ZOOM.AxeX.iFin;
                    m_Mouse.tMax = ZOOM.AxeX.fFin;
                    m_Mouse.tMin = ZOOM.AxeX.fDebut;
                    if (_AxeX >= 0)
                    {
                        m_Mouse.PosY = num;
                        m_Mouse.aMax = GraphXX[_AxeX].newMax;
                        m_Mouse.aMin = GraphXX[_AxeX].newMin;
                    }
                }
                else
                {
                    // A vertical axis grabbed: the press row and that signal's range become the
                    // reference for the stretch.
                    m_Mouse.PosY = num2;
                    m_Mouse.PosX = GraphXX[m_Mouse.Axe].Mid;
                    m_Mouse.aMax = GraphXX[m_Mouse.Axe].newMax;
                    m_Mouse.aMin = GraphXX[m_Mouse.Axe].newMin;
                }
                m_Mouse.TRAITEMENT = 2;
            }
            else if (num >= m_Ecran.Left && num <= m_Ecran.Left + m_Ecran.Width && num2 >= m_Ecran.Top && num2 <= m_Ecran.Top + m_Ecran.Height)
            {
                // Pan start: offsets and window are saved so the drag moves relative to them.
                ZOOM.SAVE_DecalageX = ZOOM.DecalageX;
                ZOOM.SAVE_DecalageY = ZOOM.DecalageY;
                m_Mouse.DebutX = ZOOM.AxeX.fDebut;
                m_Mouse.FinX = ZOOM.AxeX.fFin;
                Cursor = Resources.AMOVE;
            }
        }
        else if (e.Button == MouseButtons.Right)
        {
            GestionSourisEv(e);
        }
    }

    /// <summary>
    /// Left release. While a tool is being created it is finished here; otherwise a framed zoom is
    /// applied or an axis stretch ended. Errors are swallowed.
    /// </summary>
    private void Picture1_MouseUp(object sender, MouseEventArgs e)
    {
        int NbDATApts = 0;
        int NbMaxData = 0;
        float TimeStemp = 0f;
        float MaxTemp = 0f;
        Point point = new Point(0, 0);
        point = Picture1.PointToScreen(point);
        int num = Cursor.Position.X - point.X;
        int num2 = Cursor.Position.Y - point.Y;
        FuncCalculInfos(ref NbMaxData, ref NbDATApts, ref TimeStemp, ref MaxTemp);
        Cursor = Cursors.Default;
        m_Mouse.isDown = false;
        if (gData.CreateNewObjet > 0)
        {
            try
            {
                // The tool being created is always the last one in the list.
                listeObjetsLines[listeObjetsLines.Count - 1].FirstDraw = false;
                byte b = listeObjetsLines[listeObjetsLines.Count - 1]._NumZone;
                // In overlaid mode the user chooses which curve the tool belongs to; the first
                // end, held as values in the old band, is turned back into pixels and re-read in
                // the chosen band so it stays under the same spot.
                if (!_separe)
                {
                    int x = RestaurePtX(b, listeObjetsLines[listeObjetsLines.Count - 1]._PT1.X);
                    int y = RestaurePtY(b, listeObjetsLines[listeObjetsLines.Count - 1]._PT1.Y);
                    FrmSelectCourbe frmSelectCourbe = new FrmSelectCourbe();
                    b = ((!m_Config.m_TabManuel) ? ((byte)frmSelectCourbe.ShowD(NumFiche)) : ((byte)frmSelectCourbe.ShowD(NumFiche, 1)));
                    float pt1X = GetPtX(b, x);
                    float pt1Y = GetPtY(b, y);
                    int NbMaxData2 = 0;
                    int NbDATApts2 = 0;
                    float TimeStemp2 = 0f;
                    FuncCalculInfos(ref NbMaxData2, ref NbDATApts2, ref TimeStemp2, ref MaxTemp);
                    Outils value = listeObjetsLines[listeObjetsLines.Count - 1];
                    value._NumZone = b;
                    value._GraphAxeY = ConvertGraph(GraphXX[b]);
                    if (_AxeX >= 0)
                    {
                        value._GraphAxeX = ConvertGraph(GraphXX[_AxeX]);
                    }
                    value.ChangePT1(m_Ecran.GRAPHIC_RECT, pt1X, pt1Y);
                    value.ChangePT2(m_Ecran.GRAPHIC_RECT, pt1X, pt1Y);
                    listeObjetsLines[listeObjetsLines.Count - 1] = value;
                }
                // The second end is the release point in values of the tool's band.
                float pt2X = GetPtX(b, e.X);
                float pt2Y = GetPtY(b, e.Y);
                listeObjetsLines[listeObjetsLines.Count - 1].ChangePT2(m_Ecran.GRAPHIC_RECT, pt2X, pt2Y);
                // A legend (type 2) opens its settings at once.
                if (gData.CreateNewObjet == 2)
                {
                    listeObjetsLines[listeObjetsLines.Count - 1].Config();
                }
                MDIGTI2.Default.toolStripOutils.Enabled = true;
            }
            catch
            {
            }
            gData.CreateNewObjet = -1;
            return;
        }
        try
        {
            switch (m_Mouse.TRAITEMENT)
            {
                case 1:
                    m_Mouse.TRAITEMENT = -1;
                    // A release at the press column frames no time span: the zoom stays as it was.
                    if (num == m_Mouse.X)
                    {
                        break;
                    }
                    // Frames the time window between the press and release columns; see
                    // CalculZoomFlotant.
                    CalculZoomFlotant(num, num2, NbMaxData);
                    // Row bounds relative to the pressed band's Top; CalculEcran maps them onto
                    // each band's value range while Fenetre_Active is set.
                    ZOOM.AxeY.iDebut = m_Mouse.Y - GraphXX[m_Mouse.SelectGraph].Top;
                    ZOOM.AxeY.iFin = num2 - GraphXX[m_Mouse.SelectGraph].Top;
                    ZOOM.Fenetre_Active = true;
                    break;
                case 2:
                    m_Mouse.TRAITEMENT = -1;
                    m_Mouse.X = num;
                    m_Mouse.Y = num2;
                    break;
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Double click opens the settings of the first tool under the pointer, with the position taken
    /// relative to the form.
    /// </summary>
    private void Picture1_floatClick(object sender, EventArgs e)
    {
        Point point = new Point(0, 0);
        point = PointToScreen(point);
        int num = Cursor.Position.X - point.X;
        int num2 = Cursor.Position.Y - point.Y;
        m_Mouse.isDown = false;
        for (int i = 0; i < listeObjetsLines.Count; i++)
        {
            byte numZone = listeObjetsLines[i]._NumZone;
            PointF pt = new PointF(num, num2);
            listeObjetsLines[i]._GraphAxeY = ConvertGraph(GraphXX[numZone]);
            if (_AxeX >= 0)
            {
                listeObjetsLines[i]._GraphAxeX = ConvertGraph(GraphXX[_AxeX]);
            }
            listeObjetsLines[i].IsSelected = listeObjetsLines[i].Souris_Bas(m_grafx1.Graphics, m_Ecran.GRAPHIC_RECT, ZoomObjet(), pt, _getTypeGRAPHE);
            if (listeObjetsLines[i].IsSelected >= 0)
            {
                listeObjetsLines[i].Config();
                break;
            }
        }
    }

    /// <summary>
    /// Mouse move: stretches a grabbed axis, sets the cursor, drags the end of the tool being
    /// created, or pans.
    /// </summary>
    private void GestionSourisMvt(MouseEventArgs e)
    {
        int num = 0;
        float TimeStemp = 0f;
        float MaxTemp = 0f;
        int NbDATApts = 0;
        num = 0;
        TimeStemp = 0f;
        FuncCalculInfos(ref num, ref NbDATApts, ref TimeStemp, ref MaxTemp);
        Point point = new Point(0, 0);
        point = Picture1.PointToScreen(point);
        int num2 = Cursor.Position.X - point.X;
        int num3 = Cursor.Position.Y - point.Y;
        // Axis stretch in progress: the scale follows the pointer and nothing else is done.
        if (m_Mouse.TRAITEMENT == 2)
        {
            CalculZoomGlissant(num2, num3, num);
            return;
        }
        // A framed zoom is armed: the cross cursor is kept while the frame is drawn.
        if (m_Mouse.TRAITEMENT != -1)
        {
            Cursor = Cursors.Cross;
            return;
        }
        if (gData.CreateNewObjet == 0)
        {
            Cursor = new Cursor(Resources.NO01J.Handle);
        }
        else if (gData.CreateNewObjet > 0)
        {
            Cursor = Cursors.Cross;
        }
        else if (!ProcheZonesExtense(num2, num3) && CurseurReticule)
        {
            Cursor = Cursors.Arrow;
        }
        // With the left button down and CreateNewObjet 0 or more, the last tool's second end
        // follows the pointer.
        if (gData.CreateNewObjet >= 0 && e.Button == MouseButtons.Left && listeObjetsLines.Count > 0)
        {
            byte numZone = listeObjetsLines[listeObjetsLines.Count - 1]._NumZone;
            float pt2X = GetPtX(numZone, e.X);
            float pt2Y = GetPtY(numZone, e.Y);
            listeObjetsLines[listeObjetsLines.Count - 1]._GraphAxeY = ConvertGraph(GraphXX[numZone]);
            if (_AxeX >= 0)
            {
                listeObjetsLines[listeObjetsLines.Count - 1]._GraphAxeX = ConvertGraph(GraphXX[_AxeX]);
            }
            listeObjetsLines[listeObjetsLines.Count - 1].ChangePT2(m_Ecran.GRAPHIC_RECT, pt2X, pt2Y);
        }
        else
        {
            // A grabbed tool is being moved; the tool handles that from the isDown and pointer
            // values DrawObjet passes it.
            if (m_Mouse.isDown)
            {
                return;
            }
            if (!CalculEcran(0))
            {
                if (!m_Config.m_TabManuel && NumFiche != 50000 && NumFiche != 0)
                {
                    Close();
                }
                return;
            }
            Point point2 = new Point(0, 0);
            point2 = Picture1.PointToScreen(point2);
            num2 = Cursor.Position.X - point2.X;
            num3 = Cursor.Position.Y - point2.Y;
            if (e.Button == MouseButtons.Left && num > 0 && num2 >= m_Ecran.Left && num2 <= m_Ecran.Left + m_Ecran.Width && num3 >= m_Ecran.Top && num3 <= m_Ecran.Top + m_Ecran.Height)
            {
                // The pan equals the offsets saved at the press plus the movement since then.
                ZOOM.DecalageX = ZOOM.SAVE_DecalageX + (num2 - m_Mouse.X);
                ZOOM.DecalageY = ZOOM.SAVE_DecalageY + (num3 - m_Mouse.Y);
                if (Cursor != Resources.AMOVE)
                {
                    Cursor = Resources.AMOVE;
                }
                // Time offset of the press column inside the current window: with window 2..7,
                // Left 50, Width 600 and a press at x 170, OldX is 1. Moving to x 290 puts the
                // pointer at offset 2, so CalculZoom shifts the window to 1..6.
                float num4 = (m_Mouse.X - m_Ecran.Left) * (ZOOM.AxeX.fFin - ZOOM.AxeX.fDebut) / m_Ecran.Width;
                CalculZoom(num, num2, num3, num4, m_Mouse.Y);
            }
        }
    }

    private void GestionSourisEv(MouseEventArgs e)
    {
        textBox1.Focus();
        MDIGTI2.Default.MDIFocus = NumFiche;
        if (e.Button == MouseButtons.Right)
        {
            PrepareMenuContext();
            int x = Cursor.Position.X;
            int y = Cursor.Position.Y;
            // The menu opens 20 px above and left of the pointer.
            contextMenu.Show(x - 20, y - 20);
        }
    }

    /// <summary>
    /// Value to pixel row in band indexGraph, clamped to the band: with Top 40, Height 200 and
    /// range -10..10, value 5 gives 240 - 200*15/20 = 90.
    /// </summary>
    private int Y_to_Pixel_XT(int indexGraph, float _Y)
    {
        int num = GraphXX[indexGraph].G_Height() - (int)((float)GraphXX[indexGraph].Height * (_Y - GraphXX[indexGraph].newMin) / (GraphXX[indexGraph].newMax - GraphXX[indexGraph].newMin));
        if (num < GraphXX[indexGraph].Top)
        {
            num = GraphXX[indexGraph].Top;
        }
        if (num > GraphXX[indexGraph].Height + GraphXX[indexGraph].Top)
        {
            num = GraphXX[indexGraph].Height + GraphXX[indexGraph].Top;
        }
        return num;
    }

    /// <summary>
    /// Time to pixel column through the current window, not clamped: with window 2..6, Left 50 and
    /// Width 600, time 4 gives column 350.
    /// </summary>
    private int X_to_Pixel_XT(int indexGraph, float _X)
    {
        float fFin = ZOOM.AxeX.fFin;
        float fDebut = ZOOM.AxeX.fDebut;
        return GraphXX[indexGraph].Left + (int)((_X - fDebut) * (float)GraphXX[indexGraph].Width / (fFin - fDebut));
    }

    /// <summary>
    /// Abscissa value to pixel column through the abscissa band's range, not clamped.
    /// </summary>
    private int X_to_Pixel_XY(int indexGraph, float _X)
    {
        return GraphXX[indexGraph].Left + (int)((float)GraphXX[indexGraph].Width * (_X - GraphXX[indexGraph].newMin) / (GraphXX[indexGraph].newMax - GraphXX[indexGraph].newMin));
    }

    /// <summary>
    /// Pixel column to horizontal value, the reverse of X_to_Pixel_XT: column 350 in window 2..6
    /// gives 4. In XY mode the abscissa band's range is used and indexGraph is ignored.
    /// </summary>
    private float GetPtX(int indexGraph, int _X)
    {
        float result = 0f;
        if (_AxeX < 0)
        {
            _GRAPH gRAPH = GraphXX[indexGraph];
            float fDebut = ZOOM.AxeX.fDebut;
            float fFin = ZOOM.AxeX.fFin;
            result = (float)(_X - gRAPH.Left) * (fFin - fDebut) / (float)gRAPH.Width + fDebut;
        }
        else
        {
            _GRAPH gRAPH2 = GraphXX[_AxeX];
            result = (float)(gRAPH2.newMin + (double)(_X - gRAPH2.Left) * (gRAPH2.newMax - gRAPH2.newMin) / (double)gRAPH2.Width);
        }
        return result;
    }

    /// <summary>
    /// Pixel row to value in band indexGraph, the reverse of Y_to_Pixel_XT without the clamp: row
    /// 90 in the example there gives 10 - 50*20/200 = 5.
    /// </summary>
    private float GetPtY(int indexGraph, int _Y)
    {
        _GRAPH gRAPH = GraphXX[indexGraph];
        return (float)(double)gRAPH.newMax - (float)((_Y - gRAPH.Top) * (gRAPH.newMax - gRAPH.newMin) / (double)gRAPH.Height);
    }

    /// <summary>
    /// Horizontal value back to a pixel column, same rules as GetPtX; used to carry a tool end from
    /// one band to another.
    /// </summary>
    private int RestaurePtX(int indexGraph, float _X)
    {
        if (_AxeX < 0)
        {
            _GRAPH gRAPH = GraphXX[indexGraph];
            float fDebut = ZOOM.AxeX.fDebut;
            float fFin = ZOOM.AxeX.fFin;
            return (int)((double)gRAPH.Left + (double)gRAPH.Width * ((double)_X - (double)fDebut) / (double)(fFin - fDebut));
        }
        _GRAPH gRAPH2 = GraphXX[_AxeX];
        return (int)((double)gRAPH2.Left + (double)gRAPH2.Width * ((double)_X - (double)gRAPH2.newMin) / (double)(gRAPH2.newMax - gRAPH2.newMin));
    }

    /// <summary>
    /// Value back to a pixel row in band indexGraph, rounded toward zero.
    /// </summary>
    private int RestaurePtY(int indexGraph, float _Y)
    {
        _GRAPH gRAPH = GraphXX[indexGraph];
        return (int)((double)gRAPH.Top + (double)gRAPH.Height * ((double)gRAPH.newMax - (double)_Y) / (double)(gRAPH.newMax - gRAPH.newMin));
    }

    /// <summary>
    /// Window handed to the tools so they place their ends with the same bounds as the curves.
    /// </summary>
    private Outils._ZOOM ZoomObjet()
    {
        return new Outils._ZOOM
        {
            fFinX = ZOOM.AxeX.fFin,
            fFinY = ZOOM.AxeY.fFin,
            fDebutX = ZOOM.AxeX.fDebut,
            fDebutY = ZOOM.AxeY.fDebut
        };
    }

    /// <summary>
    /// Draws every tool with the pointer position (relative to the form) read as values in its own
    /// band, fresh band geometry, and the samples of its signal, plus the abscissa's samples in XY
    /// mode. An error in one tool is swallowed and the others are still drawn.
    /// </summary>
    private void DrawObjet(Graphics g)
    {
        Point point = new Point(0, 0);
        point = PointToScreen(point);
        int num = Cursor.Position.X - point.X;
        int num2 = Cursor.Position.Y - point.Y;
        for (int i = 0; i < listeObjetsLines.Count; i++)
        {
            byte numZone = listeObjetsLines[i]._NumZone;
            float ptX = GetPtX(numZone, num);
            float ptY = GetPtY(numZone, num2);
            listeObjetsLines[i]._strUnite = GraphXX[numZone].strUnite;
            listeObjetsLines[i]._GraphAxeY = ConvertGraph(GraphXX[numZone]);
            if (_AxeX >= 0)
            {
                listeObjetsLines[i]._GraphAxeX = ConvertGraph(GraphXX[_AxeX]);
            }
            try
            {
                if (_AxeX >= 0)
                {
                    listeObjetsLines[i].Affiche(g, m_Ecran.GRAPHIC_RECT, ZoomObjet(), ptX, ptY, m_Mouse.isDown, _getTypeGRAPHE, m_refSignaux[numZone].m_ActuTab, m_refSignaux[_AxeX].m_ActuTab);
                }
                else
                {
                    listeObjetsLines[i].Affiche(g, m_Ecran.GRAPHIC_RECT, ZoomObjet(), ptX, ptY, m_Mouse.isDown, _getTypeGRAPHE, m_refSignaux[numZone].m_ActuTab, null);
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Adds a tool from code. Only type 3, a marker with text TITRE, is made: it goes in band 0 at
    /// the largest sample X and at the value of row 10 of that band. Any other type adds nothing.
    /// </summary>
    public void AddObjet(int TYPE, string TITRE)
    {
        try
        {
            float num = 0f;
            int NbDATApts = 0;
            int NbMaxData = 0;
            float MaxTemp = 0f;
            FuncCalculInfos(ref NbMaxData, ref NbDATApts, ref num, ref MaxTemp);
            Outils outils = new Outils();
            if (TYPE == 3)
            {
                outils = new Marqueur(num, NbMaxData);
            }
            else
            {
                return;
            }
            outils._NumZone = 0;
            float ptX = MaxTemp;
            float ptY = GetPtY(0, 10);
            outils._GraphAxeY = ConvertGraph(GraphXX[0]);
            outils.ChangePT1(m_Ecran.GRAPHIC_RECT, ptX, ptY);
            outils.ChangePT2(m_Ecran.GRAPHIC_RECT, ptX, ptY);
            if (TYPE == 3)
            {
                outils.strLegende = TITRE;
                // Leaves creation mode, as a marker placed by the mouse does.
                gData.CreateNewObjet = -1;
            }
            listeObjetsLines.Add(outils);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Recomputes the time window in XT mode only; XY windows are left alone. At FacteurX 1 the
    /// window is the full 0..m_TimeMax. num stays 0 throughout.
    /// </summary>
    private void CalculZoom(long NbDATApts, int X, int Y, float OldX, int OldY)
    {
        float fFin = 0f;
        if (_AxeX < 0)
        {
            float num = 0f;
            fFin = m_TimeMax;
            if (ZOOM.FacteurX != 1f)
            {
                float num2 = 0f;
                // Wheel and InitZOOM path: a window m_TimeMax/FacteurX wide centred on num2, the
                // pointer's offset from the window start. m_TimeMax 10, FacteurX 2, pointer at x
                // 350 with Left 50 and Width 600 gives num2 5 and window 2.5..7.5.
                if (OldX == 0f && OldY == 0)
                {
                    num2 = (X - m_Ecran.Left) * (ZOOM.AxeX.fFin - ZOOM.AxeX.fDebut) / m_Ecran.Width;
                    ZOOM.AxeX.fDebut = num2 - fFin / (2f * ZOOM.FacteurX) + num;
                    ZOOM.AxeX.fFin = num2 + fFin / (2f * ZOOM.FacteurX) + num;
                }
                else
                {
                    // Pan path: the window saved at the press shifts by the pointer's movement,
                    // converted to time with the saved window's width.
                    num2 = (X - m_Ecran.Left) * (m_Mouse.FinX - m_Mouse.DebutX) / m_Ecran.Width;
                    ZOOM.AxeX.fDebut = m_Mouse.DebutX - (num2 - OldX) + num;
                    ZOOM.AxeX.fFin = m_Mouse.FinX - (num2 - OldX) + num;
                }
                // A window past the end is pushed back to end at m_TimeMax: num2 9 above gives
                // 6.5..11.5, then 5..10.
                if (ZOOM.AxeX.fFin > fFin)
                {
                    ZOOM.AxeX.fFin = fFin + num;
                    ZOOM.AxeX.fDebut = ZOOM.AxeX.fFin - fFin / ZOOM.FacteurX;
                }
                // A window before 0 starts at 0 and keeps its width.
                if (ZOOM.AxeX.fDebut < 0f)
                {
                    ZOOM.AxeX.fDebut = num;
                    ZOOM.AxeX.fFin = ZOOM.AxeX.fDebut + fFin / ZOOM.FacteurX;
                }
            }
            else
            {
                ZOOM.AxeX.fDebut = num;
                ZOOM.AxeX.fFin = fFin;
            }
        }
    }

    /// <summary>
    /// Dashed frame of a framed zoom, from the press corner to the pointer, drawn only while the
    /// pointer is inside the plot area and data exist.
    /// </summary>
    private void DrawZoom(Graphics g, long NbDATApts)
    {
        Point point = new Point(0, 0);
        point = Picture1.PointToScreen(point);
        int x = Cursor.Position.X - point.X;
        int y = Cursor.Position.Y - point.Y;
        if (m_Mouse.X >= 0 && NbDATApts > 0 && x >= m_Ecran.Left && x <= m_Ecran.Left + m_Ecran.Width && y >= m_Ecran.Top && y <= m_Ecran.Top + m_Ecran.Height)
        {
            Pen pen = new Pen(Color.DarkBlue, 1f);
            pen.DashStyle = DashStyle.DashDotDot;
            // The top-left corner is whichever of the two points lies further left and higher, so
            // the frame draws in any drag direction.
            int gauche = (x > m_Mouse.X) ? m_Mouse.X : x;
            int haut = (y > m_Mouse.Y) ? m_Mouse.Y : y;
            int largeur = Math.Abs(m_Mouse.X - x);
            int hauteur = Math.Abs(m_Mouse.Y - y);
            g.DrawRectangle(pen, gauche, haut, largeur, hauteur);
        }
    }

    /// <summary>
    /// Fills picture2: a plain gradient, then, clipped to the columns of band 0, a path gradient
    /// whose outline runs along the top at seven fixed x values and back along the bottom. The x
    /// values go through X_to_Pixel_XT, so the colours follow the zoom and pan.
    /// </summary>
    private void DrawSpectre(Graphics g, PictureBox Zone)
    {
        Rectangle zoneRect = new Rectangle(0, 0, Zone.Width, Zone.Height);
        LinearGradientBrush fond = new LinearGradientBrush(new Point(0, zoneRect.Height), new Point(zoneRect.Width, zoneRect.Height), Color.White, Color.LemonChiffon);
        g.FillRectangle(fond, zoneRect);
        Rectangle clipRect = new Rectangle(GraphXX[0].Left, 0, GraphXX[0].Width, Zone.Height);
        g.Clip = new Region(clipRect);
        float[] longueursOnde = new float[7] { 0f, 22f, 89f, 135f, 156f, 250f, 450f };
        PointF[] contour = new PointF[longueursOnde.Length * 2];
        for (int i = 0; i < longueursOnde.Length; i++)
        {
            float x = X_to_Pixel_XT(0, longueursOnde[i]);
            contour[i] = new PointF(x, 0f);
            // Point i on the top edge and its mirror at index 13 - i on the bottom, so the outline
            // runs left to right on top and right to left below; the 14 colours follow that same
            // order.
            contour[contour.Length - 1 - i] = new PointF(x, Zone.Height);
        }
        Color[] couleurs = new Color[14]
        {
            Color.Indigo, Color.Blue, Color.Green, Color.Yellow, Color.Orange, Color.DarkRed, Color.Black,
            Color.Black, Color.DarkRed, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Black
        };
        PathGradientBrush degrade = new PathGradientBrush(contour);
        degrade.SurroundColors = couleurs;
        degrade.CenterColor = Color.White;
        // The centre lies far below the strip, so the white centre barely mixes into the surround
        // colours.
        degrade.CenterPoint = new PointF(Zone.Width / 2, 50000f);
        g.FillRectangle(degrade, zoneRect);
    }

    /// <summary>
    /// Draws a whole frame into g: background, axes, cursors or zoom frame, curves, then tools.
    /// typeDraw 0 is the screen, 1 the printed page and 2 the clipboard; cursors are drawn only for
    /// 0.
    /// </summary>
    private void DrawToBuffer(Graphics g, int ZoomFactor, int typeDraw)
    {
        if (NumFiche < 0)
        {
            return;
        }
        // The overlay checkbox shows only when gData reports overlay groups.
        chkSUPER.Visible = gData.Superposition_NbGroupes() > 0;
        // CalculEcran rebuilds GraphXX for this target; without a curve an ordinary sheet closes,
        // while manual, 0 and 50000 sheets still draw an empty frame.
        if (!CalculEcran(typeDraw) && !m_Config.m_TabManuel && NumFiche != 0 && NumFiche != 50000)
        {
            Close();
            return;
        }
        // A layout with no surface (empty GRAPHIC_RECT) draws nothing.
        if (m_Ecran.GRAPHIC_RECT == new Rectangle(0, 0, 0, 0))
        {
            return;
        }
        LinearGradientBrush fond = new LinearGradientBrush(new Point(0, m_Ecran.GRAPHIC_RECT.Height), new Point(m_Ecran.GRAPHIC_RECT.Width, m_Ecran.GRAPHIC_RECT.Height), Color.White, Color.LemonChiffon);
        // The spectrum strip appears only in spectro mode without an abscissa.
        splitContainer4.Panel2Collapsed = !(gData._Config_Logiciel.SPECTRO && _AxeX < 0);
        if (!splitContainer4.Panel2Collapsed)
        {
            DrawSpectre(m_grafx2.Graphics, picture2);
        }
        if (_black)
        {
            chkSUPER.ForeColor = Color.LemonChiffon;
            chkSUPER.BackColor = Color.Black;
            g.FillRectangle(new SolidBrush(Color.Black), m_Ecran.GRAPHIC_RECT);
        }
        else
        {
            chkSUPER.ForeColor = Color.Black;
            chkSUPER.BackColor = Color.LemonChiffon;
            g.FillRectangle(fond, m_Ecran.GRAPHIC_RECT);
        }
        int axeX = (_AxeX >= 0) ? _AxeX : -1;
        // Overwritten by FuncCalculInfos below.
        int NbDATApts = 65500;
        int NbMaxData = 65500;
        float TimeStemp = 0f;
        float MaxTemp = 0f;
        FuncCalculInfos(ref NbMaxData, ref NbDATApts, ref TimeStemp, ref MaxTemp);
        // No abscissa: spectrum axes for a spectrum sheet unless TYPE_ACQUI is -4 or the sheet is
        // manual, time axes otherwise. An armed framed zoom replaces the cursors.
        if (axeX < 0)
        {
            if (m_Config.m_TypeGraph == eTypeGraph.SPECTRE && gData.TYPE_ACQUI != -4 && !m_Config.m_TabManuel)
            {
                DrawAxesSPECTRE(g);
                if (!DrawPrepareTraitement(g, NbDATApts) && typeDraw == 0 && _curseur)
                {
                    DrawCurseursSPECTRE(g, NbMaxData, TimeStemp);
                }
            }
            else
            {
                DrawAxesXT(g);
                if (!DrawPrepareTraitement(g, NbDATApts) && typeDraw == 0 && _curseur)
                {
                    DrawCurseursXT(g, NbMaxData, TimeStemp);
                }
            }
        }
        else
        {
            DrawAxesXY(g, NbDATApts, TimeStemp, axeX);
            if (!DrawPrepareTraitement(g, NbDATApts) && typeDraw == 0 && _curseur)
            {
                DrawCurseursXY(g, NbDATApts, TimeStemp, axeX);
            }
        }
        if (NbDATApts >= 0)
        {
            byte nbSignaux = (byte)m_refSignaux.Count;
            // Previous point of each curve, indexed by signal index (or the band a flagged curve
            // shares), so consecutive samples are joined.
            Point[] oldXY = new Point[nbSignaux + 1];
            Point[] newXY = new Point[nbSignaux + 1];
            for (byte i = 0; i < nbSignaux; i++)
            {
                // Spins without sleeping until gData clears m_LOCK_REFRESH, so no curve is drawn
                // while the flag is set.
                while (gData.m_LOCK_REFRESH)
                {
                }
                if (axeX < 0)
                {
                    DrawXT(g, i, oldXY, newXY);
                }
                else
                {
                    DrawXY(g, i, oldXY, newXY, axeX);
                }
            }
        }
        // Tools are drawn last, above the curves.
        DrawObjet(g);
    }

    /// <summary>
    /// True while a framed zoom is armed: the frame is drawn and the caller skips the cursors.
    /// </summary>
    private bool DrawPrepareTraitement(Graphics g, long NbDATApts)
    {
        if (m_Mouse.TRAITEMENT == ID_ZOOM)
        {
            DrawZoom(g, NbDATApts);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same layout as DrawAxesXT, with DEBUT_SPECTRE added to the horizontal labels, no time
    /// formatting, and "Lambda (nm)" as the horizontal unit.
    /// </summary>
    private void DrawAxesSPECTRE(Graphics g)
    {
        Point[] point = new Point[2];
        bool axeY = true;
        float etendue = ZOOM.AxeX.fFin - ZOOM.AxeX.fDebut;
        float debut = ZOOM.AxeX.fDebut;
        int posLegende = 60;
        Brush brushTexte = _black ? new SolidBrush(Color.Yellow) : new SolidBrush(Color.BlueViolet);
        string titre = (Name == "ALL") ? "Feuille Principale : " : ((NumFiche == 50000) ? "Données manuelles" : ("Feuille " + NumFiche + " : "));
        AfficheTitre(g);
        for (int d = 0; d < m_refSignaux.Count; d++)
        {
            if (!AffichageSignalDansFeuille(d, ref axeY))
            {
                continue;
            }
            Pen pen = new Pen(Color.BlueViolet, 1f);
            pen.DashStyle = DashStyle.Dot;
            string nomSignal = m_refSignaux[d].Info.NomSignalComplet;
            titre = titre + " " + nomSignal;
            string unite = GraphXX[d].strUnite;
            if (!_separe)
            {
                g.DrawString(nomSignal, new Font("Courrier New", 8f), new SolidBrush(m_refSignaux[d].Graph.Couleur), posLegende, 20f);
                posLegende += 8 * nomSignal.Length + 4;
            }
            else
            {
                g.DrawString(nomSignal + " ( " + unite + " )", new Font("Courrier New", 8f), new SolidBrush(m_refSignaux[d].Graph.Couleur), 60f, GraphXX[d].Top - m_Ecran.Top);
            }
            int milieu = GraphXX[d].Mid + ZOOM.DecalageY;
            if (milieu > GraphXX[d].G_Height())
            {
                milieu = GraphXX[d].G_Height();
            }
            if (milieu < GraphXX[d].Top)
            {
                milieu = GraphXX[d].Top;
            }
            bool[] libellesY = new bool[11] { true, true, true, true, true, true, true, true, true, true, true };
            bool[] libellesX = new bool[11] { true, true, true, true, true, true, true, true, true, true, true };
            if (Width < 600)
            {
                libellesX = new bool[11] { true, false, true, false, true, false, true, false, true, false, true };
            }
            if (Width < 400)
            {
                libellesX = new bool[11] { true, false, false, false, false, true, false, false, false, false, true };
            }
            if (GraphXX[d].Height < 300)
            {
                libellesY = new bool[9] { true, false, true, false, true, false, true, false, true };
            }
            if (GraphXX[d].Height < 150)
            {
                libellesY = new bool[9] { true, false, false, false, true, false, false, false, true };
            }
            for (int b = 0; b <= 10; b++)
            {
                float valeur = debut + b * etendue / 10f;
                // A window position of 50 is labelled 500.
                valeur += DEBUT_SPECTRE;
                string texte = valeur.ToString();
                point[0].X = GraphXX[d].Left + b * GraphXX[d].Width / 10;
                point[0].Y = GraphXX[d].Top + b * GraphXX[d].Height / 8;
                if (valeur >= 0f && libellesX[b])
                {
                    g.DrawString(texte, new Font("Courrier New", 8f), brushTexte, point[0].X - 10, GraphXX[d].Height + GraphXX[d].Top + 2);
                }
                if (_quadrillage)
                {
                    if (b < 9)
                    {
                        g.DrawLine(pen, GraphXX[d].Left, point[0].Y, GraphXX[d].Width + GraphXX[d].Left, point[0].Y);
                    }
                    g.DrawLine(pen, point[0].X, GraphXX[d].Top, point[0].X, GraphXX[d].Height + GraphXX[d].Top);
                }
                if (b < 9)
                {
                    float valeurY;
                    if (_separe)
                    {
                        valeurY = GraphXX[d].newMax - b * (GraphXX[d].newMax - GraphXX[d].newMin) / 8f;
                    }
                    else
                    {
                        if (comboBox1.SelectedIndex < 0)
                        {
                            comboBox1.SelectedIndex = 0;
                        }
                        int index = ChercheEquivalentCombo();
                        valeurY = GraphXX[index].newMax - b * (GraphXX[index].newMax - GraphXX[index].newMin) / 8f;
                    }
                    if (libellesY[b])
                    {
                        g.DrawString(gData.MiseEnForme(valeurY, "", false), new Font("Courrier New", 8f), brushTexte, 2f, point[0].Y - 5);
                    }
                }
            }
            pen = new Pen(Color.Chocolate, 1f);
            pen.DashStyle = DashStyle.Solid;
            pen.CustomEndCap = new AdjustableArrowCap(5f, 5f);
            g.DrawLine(pen, GraphXX[d].Left, GraphXX[d].G_Height(), GraphXX[d].Left, GraphXX[d].Top - 20);
            if (GraphXX[d].newMin < 0f || (!_ZoomAuto && !_separe))
            {
                g.DrawLine(pen, GraphXX[d].Left - 10, milieu, GraphXX[d].Width + GraphXX[d].Left + 20, milieu);
            }
            else
            {
                g.DrawLine(pen, GraphXX[d].Left - 10, GraphXX[d].G_Height(), GraphXX[d].Width + GraphXX[d].Left + 20, GraphXX[d].G_Height());
            }
            g.DrawString("Lambda (nm)", new Font("Courrier New", 8f), brushTexte, m_Ecran.Width + m_Ecran.Left - 30, milieu - 20);
            pen.Dispose();
        }
        if (titre != Text)
        {
            Text = titre;
        }
    }

    /// <summary>
    /// Crosshair for spectrum sheets, as DrawCurseursXT, with the horizontal readout as the label
    /// value formatted on two digits, or the point index during an acquisition.
    /// </summary>
    private void DrawCurseursSPECTRE(Graphics g, long NbDATApts, float timeStep)
    {
        if (!ConditionAffichage())
        {
            toolTip1.SetToolTip(Picture1, "");
            return;
        }
        try
        {
            Point point = new Point(0, 0);
            point = Picture1.PointToScreen(point);
            int x = Cursor.Position.X - point.X;
            int y = Cursor.Position.Y - point.Y;
            if (NbDATApts <= 0 || x < m_Ecran.Left || x > m_Ecran.Left + m_Ecran.Width || y < m_Ecran.Top || y > m_Ecran.Top + m_Ecran.Height)
            {
                return;
            }
            long nbPoints = ZOOM.AxeX.iFin - ZOOM.AxeX.iDebut;
            long premierPoint = ZOOM.AxeX.iDebut;
            bool trouve = false;
            bool axeY = false;
            float abscisse = (x - m_Ecran.Left) * (ZOOM.AxeX.fFin - ZOOM.AxeX.fDebut) / m_Ecran.Width + ZOOM.AxeX.fDebut;
            float indexPoint = premierPoint + (x - m_Ecran.Left) * (nbPoints - 1) / m_Ecran.Width;
            indexPoint = (float)Math.Round(indexPoint, (int)gData._Config_Logiciel._config_decimal);
            string texteX = MDIGTI2.Default.ACQUI_PP_RUN ? indexPoint.ToString() : (abscisse + DEBUT_SPECTRE).ToString("00");
            int signal = 0;
            for (; signal < m_refSignaux.Count; signal++)
            {
                if (AffichageSignalDansFeuille(signal, ref axeY) && y >= GraphXX[signal].Top && y <= GraphXX[signal].Top + GraphXX[signal].Height)
                {
                    trouve = true;
                    break;
                }
            }
            if (!trouve)
            {
                return;
            }
            string texteY;
            if (_separe)
            {
                _GRAPH graph = GraphXX[signal];
                texteY = gData.MiseEnForme((float)Math.Round(graph.newMax - (y - graph.Top) * (graph.newMax - graph.newMin) / graph.Height, (int)gData._Config_Logiciel._config_decimal), m_refSignaux[signal]);
            }
            else
            {
                int index = ChercheEquivalentCombo();
                _GRAPH graph2 = GraphXX[index];
                texteY = gData.MiseEnForme((float)Math.Round(graph2.newMax - (y - graph2.Top) * (graph2.newMax - graph2.newMin) / graph2.Height, (int)gData._Config_Logiciel._config_decimal), m_refSignaux[index]);
            }
            Font font = new Font("Courrier New", 8f);
            Pen pen = _black ? new Pen(Color.LightBlue, 1f) : new Pen(Color.DarkBlue, 1f);
            if (string.IsNullOrEmpty(texteX))
            {
                texteX = "";
            }
            if (string.IsNullOrEmpty(texteY))
            {
                texteY = "";
            }
            float largeurX = g.MeasureString(texteX, font).Width;
            float largeurY = g.MeasureString(texteY, font).Width;
            pen.DashStyle = DashStyle.DashDot;
            g.DrawLine(pen, x, m_Ecran.Top, x, m_Ecran.Top + m_Ecran.Height);
            g.FillRectangle(Brushes.DarkOrange, x - largeurX / 2f, 18f, largeurX + 1f, 18f);
            g.DrawString(texteX, font, Brushes.Black, x - largeurX / 2f, 20f);
            g.DrawLine(pen, m_Ecran.Left - 20, y, m_Ecran.Left + m_Ecran.Width, y);
            g.FillRectangle(Brushes.DarkOrange, m_Ecran.Left + m_Ecran.Width + 20 - largeurY / 2f, y - 9, largeurY + 1f, 18f);
            g.DrawString(texteY, font, Brushes.Black, m_Ecran.Left + m_Ecran.Width + 20 - largeurY / 2f, y - 8);
            pen.Dispose();
            font.Dispose();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Draws every sample of one signal, in time mode, inside its band. Skipped while a pretrigger
    /// is on and no trigger point was found.
    /// </summary>
    private void DrawXT(Graphics g, int signal, Point[] oldXY, Point[] NewXY)
    {
        bool axeY = true;
        float decalageSpectre = 0f;
        if (!AffichageSignalDansFeuille(signal, ref axeY))
        {
            return;
        }
        if ((gData.DETECT_CURSEUR_TRIG >= 0 && gData.DETECT_PRETRIG_ON > 0) || gData.DETECT_PRETRIG_ON == 0)
        {
            _AFFICHE_SIGNAL_N refSignal = m_refSignaux[signal];
            // A curve flagged _SaveEnable is drawn only when the overlay box is checked, and in
            // the band and previous-point slot of signal _SaveNum.
            if (refSignal._SaveEnable)
            {
                if (!chkSUPER.Checked)
                {
                    return;
                }
                signal = refSignal._SaveNum;
            }
            Pen pen = new Pen(refSignal.Graph.Couleur, 1f);
            pen.DashStyle = refSignal.Graph.FormeSignal;
            int nbPoints = refSignal.m_ActuTab.Count;
            // nbPoints is only used to place the live marker; all samples are drawn.
            if (nbPoints > ZOOM.AxeX.iFin)
            {
                nbPoints = ZOOM.AxeX.iFin;
            }
            // Spectrum data are moved left by DEBUT_SPECTRE so they line up with the labels, which
            // add it back.
            if (m_Config.m_TypeGraph == eTypeGraph.SPECTRE && gData.TYPE_ACQUI == -5 && !m_Config.m_TabManuel)
            {
                decalageSpectre = DEBUT_SPECTRE;
            }
            Rectangle zoneSignal = new Rectangle(GraphXX[signal].Left, GraphXX[signal].Top, GraphXX[signal].Width, GraphXX[signal].Height);
            // Clipping to the band stops off-window samples, which X_to_Pixel_XT does not clamp,
            // from spilling onto other bands.
            g.Clip = new Region(zoneSignal);
            for (int i = 0; i < refSignal.m_ActuTab.Count; i++)
            {
                int milieu = GraphXX[signal].Mid + ZOOM.DecalageY;
                if (milieu > GraphXX[signal].G_Height())
                {
                    milieu = GraphXX[signal].G_Height();
                }
                if (milieu < GraphXX[signal].Top)
                {
                    milieu = GraphXX[signal].Top;
                }
                while (gData.m_LOCK_REFRESH)
                {
                }
                NewXY[signal].X = X_to_Pixel_XT(signal, refSignal.m_ActuTab[i].X - decalageSpectre);
                NewXY[signal].Y = Y_to_Pixel_XT(signal, refSignal.m_ActuTab[i].Y);
                // The first sample joins itself, so no stray line runs from the previous frame's
                // last point.
                if (i == 0)
                {
                    oldXY[signal] = NewXY[signal];
                }
                switch (refSignal.Graph.TypeRepereSignal)
                {
                    case 0:
                        DrawPixelLigne(g, pen, oldXY[signal], NewXY[signal]);
                        break;
                    case 1:
                        DrawPixelRond(g, pen, new SolidBrush(refSignal.Graph.Couleur), oldXY[signal], NewXY[signal]);
                        break;
                    case 2:
                        DrawPixelCarre(g, pen, oldXY[signal], NewXY[signal]);
                        break;
                    case 3:
                        DrawPixelCroix(g, pen, oldXY[signal], NewXY[signal]);
                        break;
                    case 4:
                        DrawPixelHist(g, pen, oldXY[signal], NewXY[signal], milieu, m_Ecran.Width);
                        break;
                    case 5:
                        DrawPixelSpectre(g, pen, oldXY[signal], NewXY[signal], milieu);
                        break;
                }
                // During an acquisition a thick cross marks the newest sample; clipping is lifted
                // so the cross may leave the band, then restored.
                if (MDIGTI2.Default.ACQUI_PP_RUN && !MDIGTI2.Default.ACQUI_FINI && i == nbPoints - 1)
                {
                    g.Clip = new Region(m_Ecran.GRAPHIC_RECT);
                    Pen penRepere = new Pen(pen.Color, 4f);
                    g.DrawLine(penRepere, NewXY[signal].X, NewXY[signal].Y - 10, NewXY[signal].X, NewXY[signal].Y + 10);
                    g.DrawLine(penRepere, NewXY[signal].X - 10, NewXY[signal].Y, NewXY[signal].X + 10, NewXY[signal].Y);
                    penRepere.Dispose();
                    g.Clip = new Region(zoneSignal);
                }
                oldXY[signal] = NewXY[signal];
                // Dashed vertical line at the trigger sample index when a pretrigger is on.
                if (gData.DETECT_CURSEUR_TRIG >= 0 && gData.DETECT_CURSEUR_TRIG == i && gData.DETECT_PRETRIG_ON > 0)
                {
                    Pen penTrig = new Pen(Brushes.DarkSlateBlue, 2f);
                    penTrig.DashStyle = DashStyle.DashDotDot;
                    g.DrawLine(penTrig, NewXY[signal].X, m_Ecran.Top, NewXY[signal].X, m_Ecran.Top + m_Ecran.Height);
                    penTrig.Dispose();
                }
            }
            pen.Dispose();
        }
        // Multimeter mode with the acquisition over: a thick cross on the band's left edge at the
        // current reading.
        if (MDIGTI2.Default.chkMultimetre.Checked && MDIGTI2.Default.ACQUI_FINI && MDIGTI2.Default.MODE_MULTI && !m_refSignaux[signal]._SaveEnable)
        {
            g.Clip = new Region(m_Ecran.GRAPHIC_RECT);
            Pen penMulti = new Pen(m_refSignaux[signal].Graph.Couleur, 4f);
            float yMulti = Y_to_Pixel_XT(signal, m_refSignaux[signal].MultimetreActu);
            g.DrawLine(penMulti, (float)GraphXX[signal].Left, yMulti - 10f, (float)GraphXX[signal].Left, yMulti + 10f);
            g.DrawLine(penMulti, (float)(GraphXX[signal].Left - 10), yMulti, (float)(GraphXX[signal].Left + 10), yMulti);
            penMulti.Dispose();
            g.Clip = new Region(new Rectangle(GraphXX[signal].Left, GraphXX[signal].Top, GraphXX[signal].Width, GraphXX[signal].Height));
        }
    }

    /// <summary>
    /// Centres TITRE_FEUILLE at the top, treating a null title as empty.
    /// </summary>
    private void AfficheTitre(Graphics g)
    {
        Font font = new Font("Courrier New", 12f, FontStyle.Bold);
        if (string.IsNullOrEmpty(TITRE_FEUILLE))
        {
            TITRE_FEUILLE = "";
        }
        float largeur = g.MeasureString(TITRE_FEUILLE, font).Width;
        g.DrawString(TITRE_FEUILLE, font, _black ? Brushes.LightBlue : Brushes.DarkBlue, m_Ecran.Width / 2 - largeur / 2f, 1f);
        font.Dispose();
        // While gData.m_Signal2 is in 0..999 a grey notice is written across the plot along its
        // diagonal: for 732 by 500 the angle is atan2(500, 732), about 34 degrees, turned
        // counter-clockwise about the centre. ResetTransform then returns the Graphics to normal
        // for later drawing.
        if (gData.m_Signal2 >= 0 && gData.m_Signal2 < 1000)
        {
            string avertissement = "UTILISATION INTERDITE EN CLASSE\n               AVEC LES ÉLÈVES";
            Font fontAvertissement = new Font("Arial", 25f);
            float largeurTexte = g.MeasureString(avertissement, fontAvertissement).Width;
            float angle = (float)(Math.Atan2(Picture1.Height, Picture1.Width) * 180.0 / Math.PI);
            g.TranslateTransform(Picture1.Width / 2, Picture1.Height / 2, MatrixOrder.Append);
            g.RotateTransform(-angle);
            g.DrawString(avertissement, fontAvertissement, new SolidBrush(Color.Gray), -largeurTexte / 2f, 0f);
            g.ResetTransform();
            fontAvertissement.Dispose();
        }
    }

    /// <summary>
    /// Draws, for each shown signal, its label, grid, scale labels and axes in time mode, and
    /// builds the window caption from the sheet name and the signal names.
    /// </summary>
    private void DrawAxesXT(Graphics g)
    {
        Point[] point = new Point[2];
        bool axeY = true;
        float etendue = ZOOM.AxeX.fFin - ZOOM.AxeX.fDebut;
        float debut = ZOOM.AxeX.fDebut;
        int posLegende = 60;
        Brush brushTexte = _black ? new SolidBrush(Color.Yellow) : new SolidBrush(Color.BlueViolet);
        string titre = (Name == "ALL") ? "Feuille Principale : " : ((NumFiche == 50000) ? "Données manuelles" : ("Feuille " + NumFiche + " : "));
        AfficheTitre(g);
        for (int d = 0; d < m_refSignaux.Count; d++)
        {
            if (!AffichageSignalDansFeuille(d, ref axeY))
            {
                continue;
            }
            Pen pen = new Pen(Color.BlueViolet, 1f);
            pen.DashStyle = DashStyle.Dot;
            string nomSignal = m_refSignaux[d].Info.NomSignalComplet;
            titre = titre + " " + nomSignal;
            string unite = GraphXX[d].strUnite;
            // Overlaid mode writes the names in one row at y 20, each 8 px per character plus 4
            // after the previous one; "U1" moves the next name from 60 to 80.
            if (!_separe)
            {
                g.DrawString(nomSignal, new Font("Courrier New", 8f), new SolidBrush(m_refSignaux[d].Graph.Couleur), posLegende, 20f);
                posLegende += 8 * nomSignal.Length + 4;
            }
            else
            {
                g.DrawString(nomSignal + " ( " + unite + " )", new Font("Courrier New", 8f), new SolidBrush(m_refSignaux[d].Graph.Couleur), 60f, GraphXX[d].Top - m_Ecran.Top);
            }
            // Row of the horizontal axis: the zero row moved by the pan, clamped into the band.
            int milieu = GraphXX[d].Mid + ZOOM.DecalageY;
            if (milieu > GraphXX[d].G_Height())
            {
                milieu = GraphXX[d].G_Height();
            }
            if (milieu < GraphXX[d].Top)
            {
                milieu = GraphXX[d].Top;
            }
            bool[] libellesY = new bool[11] { true, true, true, true, true, true, true, true, true, true, true };
            bool[] libellesX = new bool[11] { true, true, true, true, true, true, true, true, true, true, true };
            // Narrow forms label fewer columns: under 600 px every other one, under 400 px columns
            // 0, 5 and 10.
            if (Width < 600)
            {
                libellesX = new bool[11] { true, false, true, false, true, false, true, false, true, false, true };
            }
            if (Width < 400)
            {
                libellesX = new bool[11] { true, false, false, false, false, true, false, false, false, false, true };
            }
            // Low bands label fewer rows: under 300 px every other row of 0..8, under 150 px rows
            // 0, 4 and 8.
            if (GraphXX[d].Height < 300)
            {
                libellesY = new bool[9] { true, false, true, false, true, false, true, false, true };
            }
            if (GraphXX[d].Height < 150)
            {
                libellesY = new bool[9] { true, false, false, false, true, false, false, false, true };
            }
            // 11 vertical grid lines at tenths of the width and 9 horizontal lines at eighths of
            // the height.
            for (int b = 0; b <= 10; b++)
            {
                float valeur = debut + b * etendue / 10f;
                // Time formatting except for TYPE_ACQUI -3 and the manual sheet, which show the
                // raw value; negative values get no label.
                string texte = (gData.TYPE_ACQUI != -3 && NumFiche != 50000) ? gData.MiseEnFormeTemps(valeur, false) : valeur.ToString();
                point[0].X = GraphXX[d].Left + b * GraphXX[d].Width / 10;
                point[0].Y = GraphXX[d].Top + b * GraphXX[d].Height / 8;
                if (valeur >= 0f && libellesX[b])
                {
                    g.DrawString(texte, new Font("Courrier New", 8f), brushTexte, point[0].X - 10, GraphXX[d].Height + GraphXX[d].Top + 2);
                }
                if (_quadrillage)
                {
                    if (b < 9)
                    {
                        g.DrawLine(pen, GraphXX[d].Left, point[0].Y, GraphXX[d].Width + GraphXX[d].Left, point[0].Y);
                    }
                    g.DrawLine(pen, point[0].X, GraphXX[d].Top, point[0].X, GraphXX[d].Height + GraphXX[d].Top);
                }
                if (b < 9)
                {
                    float valeurY;
                    if (_separe)
                    {
                        // Row label from the top down: range -10..10 at row 2 reads 10 - 2*20/8 =
                        // 5.
                        valeurY = GraphXX[d].newMax - b * (GraphXX[d].newMax - GraphXX[d].newMin) / 8f;
                    }
                    else
                    {
                        // Overlaid bands share the scale of the combo's signal; selecting the
                        // first entry when none is picked keeps ChercheEquivalentCombo from
                        // reading a null item.
                        if (comboBox1.SelectedIndex < 0)
                        {
                            comboBox1.SelectedIndex = 0;
                        }
                        int index = ChercheEquivalentCombo();
                        valeurY = GraphXX[index].newMax - b * (GraphXX[index].newMax - GraphXX[index].newMin) / 8f;
                    }
                    if (libellesY[b])
                    {
                        g.DrawString(gData.MiseEnForme(valeurY, "", false), new Font("Courrier New", 8f), brushTexte, 2f, point[0].Y - 5);
                    }
                }
            }
            pen = new Pen(Color.Chocolate, 1f);
            pen.DashStyle = DashStyle.Solid;
            pen.CustomEndCap = new AdjustableArrowCap(5f, 5f);
            // Vertical axis with an arrow, reaching 20 px above the band.
            g.DrawLine(pen, GraphXX[d].Left, GraphXX[d].G_Height(), GraphXX[d].Left, GraphXX[d].Top - 20);
            // The horizontal axis goes through zero when the range goes below zero or when
            // overlaid bands use fixed scales, else along the band's bottom.
            if (GraphXX[d].newMin < 0f || (!_ZoomAuto && !_separe))
            {
                g.DrawLine(pen, GraphXX[d].Left - 10, milieu, GraphXX[d].Width + GraphXX[d].Left + 20, milieu);
            }
            else
            {
                g.DrawLine(pen, GraphXX[d].Left - 10, GraphXX[d].G_Height(), GraphXX[d].Width + GraphXX[d].Left + 20, GraphXX[d].G_Height());
            }
            if (gData.TYPE_ACQUI == -1 || gData.TYPE_ACQUI == -4)
            {
                g.DrawString("t ( s ) ", new Font("Courrier New", 8f), brushTexte, m_Ecran.Width + m_Ecran.Left + 5, milieu - 20);
            }
            else
            {
                g.DrawString("pts", new Font("Courrier New", 8f), brushTexte, m_Ecran.Width + m_Ecran.Left + 5, milieu - 20);
            }
            pen.Dispose();
        }
        // The caption is set only when it changes, not on every pass.
        if (titre != Text)
        {
            Text = titre;
        }
    }

    /// <summary>
    /// Crosshair in time mode: dashed lines through the pointer, the horizontal value in a box at
    /// the top and the value of the band under the pointer in a box right of the plot. Nothing is
    /// drawn off the plot, with no data, or outside every band; errors are swallowed.
    /// </summary>
    private void DrawCurseursXT(Graphics g, long NbDATApts, float timeStep)
    {
        if (!ConditionAffichage())
        {
            toolTip1.SetToolTip(Picture1, "");
            return;
        }
        try
        {
            Point point = new Point(0, 0);
            point = Picture1.PointToScreen(point);
            int x = Cursor.Position.X - point.X;
            int y = Cursor.Position.Y - point.Y;
            if (NbDATApts <= 0 || x < m_Ecran.Left || x > m_Ecran.Left + m_Ecran.Width || y < m_Ecran.Top || y > m_Ecran.Top + m_Ecran.Height)
            {
                return;
            }
            long nbPoints = ZOOM.AxeX.iFin - ZOOM.AxeX.iDebut;
            long premierPoint = ZOOM.AxeX.iDebut;
            bool trouve = false;
            bool axeY = false;
            float temps = (x - m_Ecran.Left) * (ZOOM.AxeX.fFin - ZOOM.AxeX.fDebut) / m_Ecran.Width + ZOOM.AxeX.fDebut;
            // Point index under the pointer, in integer arithmetic: iDebut 0, iFin 1000, x 350,
            // Left 50, Width 600 gives 300*999/600 = 499.
            float indexPoint = premierPoint + (x - m_Ecran.Left) * (nbPoints - 1) / m_Ecran.Width;
            indexPoint = (float)Math.Round(indexPoint, (int)gData._Config_Logiciel._config_decimal);
            // During an acquisition the index is shown instead of the time.
            string texteX = MDIGTI2.Default.ACQUI_PP_RUN ? indexPoint.ToString() : gData.MiseEnFormeTemps(temps, false);
            int signal = 0;
            for (; signal < m_refSignaux.Count; signal++)
            {
                if (AffichageSignalDansFeuille(signal, ref axeY) && y >= GraphXX[signal].Top && y <= GraphXX[signal].Top + GraphXX[signal].Height)
                {
                    trouve = true;
                    break;
                }
            }
            if (!trouve)
            {
                return;
            }
            string texteY;
            // Value under the pointer row, the same mapping as GetPtY, rounded to the configured
            // decimals.
            if (_separe)
            {
                _GRAPH graph = GraphXX[signal];
                texteY = gData.MiseEnForme((float)Math.Round(graph.newMax - (y - graph.Top) * (graph.newMax - graph.newMin) / graph.Height, (int)gData._Config_Logiciel._config_decimal), m_refSignaux[signal]);
            }
            else
            {
                int index = ChercheEquivalentCombo();
                _GRAPH graph2 = GraphXX[index];
                texteY = gData.MiseEnForme((float)Math.Round(graph2.newMax - (y - graph2.Top) * (graph2.newMax - graph2.newMin) / graph2.Height, (int)gData._Config_Logiciel._config_decimal), m_refSignaux[index]);
            }
            Font font = new Font("Courrier New", 8f);
            Pen pen = _black ? new Pen(Color.LightBlue, 1f) : new Pen(Color.DarkBlue, 1f);
            if (string.IsNullOrEmpty(texteX))
            {
                texteX = "";
            }
            if (string.IsNullOrEmpty(texteY))
            {
                texteY = "";
            }
            float largeurX = g.MeasureString(texteX, font).Width;
            float largeurY = g.MeasureString(texteY, font).Width;
            pen.DashStyle = DashStyle.DashDot;
            g.DrawLine(pen, x, m_Ecran.Top, x, m_Ecran.Top + m_Ecran.Height);
            g.FillRectangle(Brushes.DarkOrange, x - largeurX / 2f, 18f, largeurX + 1f, 18f);
            g.DrawString(texteX, font, Brushes.Black, x - largeurX / 2f, 20f);
            g.DrawLine(pen, m_Ecran.Left - 20, y, m_Ecran.Left + m_Ecran.Width, y);
            g.FillRectangle(Brushes.DarkOrange, m_Ecran.Left + m_Ecran.Width + 20 - largeurY / 2f, y - 9, largeurY + 1f, 18f);
            g.DrawString(texteY, font, Brushes.Black, m_Ecran.Left + m_Ecran.Width + 20 - largeurY / 2f, y - 8);
            pen.Dispose();
            font.Dispose();
        }
        catch
        {
        }
    }

    /// <summary>
    /// Draws one signal against the abscissa signal NumAXE: sample i pairs the abscissa's i-th Y
    /// value with this signal's i-th Y value. The abscissa itself is not drawn.
    /// </summary>
    private void DrawXY(Graphics g, int signal, Point[] oldXY, Point[] NewXY, int NumAXE)
    {
        bool axeY = true;
        if (AffichageSignalDansFeuille(signal, ref axeY) && signal != NumAXE)
        {
            _AFFICHE_SIGNAL_N refSignal = m_refSignaux[signal];
            // A curve flagged _SaveEnable is drawn only when the overlay box is checked, in the
            // band of signal _SaveNum.
            if (refSignal._SaveEnable)
            {
                if (!chkSUPER.Checked)
                {
                    return;
                }
                signal = refSignal._SaveNum;
            }
            Pen pen = new Pen(refSignal.Graph.Couleur, 1f);
            pen.DashStyle = refSignal.Graph.FormeSignal;
            // Normal sheets take the count of the initial samples, manual sheets the current ones.
            int nbPoints = (!m_Config.m_TabManuel) ? refSignal.m_InitTab.Count : refSignal.m_ActuTab.Count;
            while (gData.m_LOCK_REFRESH)
            {
            }
            // Drawn only when both signals hold at least nbPoints samples, and over those alone.
            if (refSignal.m_ActuTab.Count >= nbPoints && m_refSignaux[NumAXE].m_ActuTab.Count >= nbPoints)
            {
                for (int i = 0; i < nbPoints; i++)
                {
                    NewXY[signal].X = X_to_Pixel_XY(NumAXE, m_refSignaux[NumAXE].m_ActuTab[i].Y);
                    NewXY[signal].Y = Y_to_Pixel_XT(signal, refSignal.m_ActuTab[i].Y);
                    // Points above or below the band are held 10 px beyond its edge, and columns
                    // are held inside the plot width.
                    if (NewXY[signal].Y < GraphXX[signal].Top)
                    {
                        NewXY[signal].Y = GraphXX[signal].Top - 10;
                    }
                    if (NewXY[signal].Y > GraphXX[signal].Height + GraphXX[signal].Top)
                    {
                        NewXY[signal].Y = GraphXX[signal].Height + GraphXX[signal].Top + 10;
                    }
                    if (NewXY[signal].X < GraphXX[signal].Left)
                    {
                        NewXY[signal].X = GraphXX[signal].Left;
                    }
                    if (NewXY[signal].X > GraphXX[signal].Width + GraphXX[signal].Left)
                    {
                        NewXY[signal].X = GraphXX[signal].Width + GraphXX[signal].Left;
                    }
                    if (i == 0)
                    {
                        oldXY[signal] = NewXY[signal];
                    }
                    switch (refSignal.Graph.TypeRepereSignal)
                    {
                        case 0:
                            DrawPixelLigne(g, pen, oldXY[signal], NewXY[signal]);
                            break;
                        case 1:
                            DrawPixelRond(g, pen, new SolidBrush(m_refSignaux[signal].Graph.Couleur), oldXY[signal], NewXY[signal]);
                            break;
                        case 2:
                            DrawPixelCarre(g, pen, oldXY[signal], NewXY[signal]);
                            break;
                        case 3:
                            DrawPixelCroix(g, pen, oldXY[signal], NewXY[signal]);
                            break;
                        case 4:
                            // Bars and strokes use the middle row of the whole plot, not the
                            // band's zero row.
                            DrawPixelHist(g, pen, oldXY[signal], NewXY[signal], m_Ecran.Mid, m_Ecran.Width);
                            break;
                        case 5:
                            DrawPixelSpectre(g, pen, oldXY[signal], NewXY[signal], m_Ecran.Mid);
                            break;
                    }
                    if (MDIGTI2.Default.ACQUI_PP_RUN && !MDIGTI2.Default.ACQUI_FINI && i == nbPoints - 1)
                    {
                        Pen penRepere = new Pen(pen.Color, 4f);
                        g.DrawLine(penRepere, NewXY[signal].X, NewXY[signal].Y - 10, NewXY[signal].X, NewXY[signal].Y + 10);
                        g.DrawLine(penRepere, NewXY[signal].X - 10, NewXY[signal].Y, NewXY[signal].X + 10, NewXY[signal].Y);
                        penRepere.Dispose();
                    }
                    oldXY[signal] = NewXY[signal];
                }
            }
            pen.Dispose();
        }
        // Multimeter mode with the acquisition over: a thick cross at the plot's left edge at the
        // current reading.
        if (MDIGTI2.Default.chkMultimetre.Checked && MDIGTI2.Default.ACQUI_FINI && MDIGTI2.Default.MODE_MULTI && !m_refSignaux[signal]._SaveEnable && signal != NumAXE)
        {
            g.Clip = new Region(m_Ecran.GRAPHIC_RECT);
            Pen penMulti = new Pen(m_refSignaux[signal].Graph.Couleur, 4f);
            float yMulti = Y_to_Pixel_XT(signal, m_refSignaux[signal].MultimetreActu);
            float xMulti = m_Ecran.Left;
            g.DrawLine(penMulti, xMulti, yMulti - 10f, xMulti, yMulti + 10f);
            g.DrawLine(penMulti, xMulti - 10f, yMulti, xMulti + 10f, yMulti);
            penMulti.Dispose();
            g.Clip = new Region(new Rectangle(GraphXX[signal].Left, GraphXX[signal].Top, GraphXX[signal].Width, GraphXX[signal].Height));
        }
    }

    /// <summary>
    /// Draws, for each shown Y signal, labels, grid, the abscissa scale along the bottom and its
    /// own scale at the left, and the two axes. The abscissa's own band is skipped.
    /// </summary>
    private void DrawAxesXY(Graphics g, long NbDATApts, float timeStep, int NumAXE)
    {
        Point[] point = new Point[2];
        bool axeY = true;
        int posLegende = 60;
        Brush brushTexte = _black ? new SolidBrush(Color.Yellow) : new SolidBrush(Color.BlueViolet);
        string titre = (Name == "ALL") ? "Feuille Principale : " : ((NumFiche == 50000) ? "Données manuelles" : ("Feuille " + NumFiche + " : "));
        AfficheTitre(g);
        for (int d = 0; d < m_refSignaux.Count; d++)
        {
            if (!AffichageSignalDansFeuille(d, ref axeY) || d == NumAXE)
            {
                continue;
            }
            Pen pen = new Pen(Color.BlueViolet, 1f);
            pen.DashStyle = DashStyle.Dot;
            string nomSignal = m_refSignaux[d].Info.NomSignalComplet;
            string nomAxe = m_refSignaux[NumAXE].Info.NomSignalComplet;
            titre = titre + " " + nomSignal;
            if (!_separe)
            {
                g.DrawString(nomSignal, new Font("Courrier New", 8f), new SolidBrush(m_refSignaux[d].Graph.Couleur), posLegende, 20f);
                g.DrawString(nomAxe, new Font("Courrier New", 8f), new SolidBrush(m_refSignaux[NumAXE].Graph.Couleur), m_Ecran.Width + m_Ecran.Left, m_Ecran.Mid + 10);
                posLegende += 8 * nomSignal.Length + 4;
            }
            else
            {
                string unite = GraphXX[d].strUnite;
                g.DrawString(nomSignal + " (" + unite + ")", new Font("Courrier New", 8f), new SolidBrush(m_refSignaux[d].Graph.Couleur), 60f, GraphXX[d].Top - m_Ecran.Top);
                unite = GraphXX[NumAXE].strUnite;
                g.DrawString(nomAxe + " ( " + unite + " )", new Font("Courrier New", 8f), new SolidBrush(m_refSignaux[NumAXE].Graph.Couleur), m_Ecran.Width + m_Ecran.Left - 20, GraphXX[d].Mid + 8);
            }
            int milieuY = GraphXX[d].Mid + ZOOM.DecalageY;
            if (milieuY > GraphXX[d].G_Height())
            {
                milieuY = GraphXX[d].G_Height();
            }
            if (milieuY < GraphXX[d].Top)
            {
                milieuY = GraphXX[d].Top;
            }
            // Vertical axis column: the abscissa's MidX moved by the pan and kept inside the plot.
            int milieuX = GraphXX[NumAXE].MidX + ZOOM.DecalageX;
            if (milieuX < m_Ecran.Left)
            {
                milieuX = m_Ecran.Left;
            }
            if (milieuX > m_Ecran.Width + m_Ecran.Left)
            {
                milieuX = m_Ecran.Width + m_Ecran.Left;
            }
            for (int b = 0; b <= 10; b++)
            {
                point[0].X = GraphXX[d].Left + b * GraphXX[d].Width / 10;
                point[0].Y = GraphXX[d].Top + b * GraphXX[d].Height / 8;
                if (_quadrillage)
                {
                    if (b < 9)
                    {
                        g.DrawLine(pen, GraphXX[d].Left, point[0].Y, GraphXX[d].Width + GraphXX[d].Left, point[0].Y);
                    }
                    g.DrawLine(pen, point[0].X, GraphXX[d].Top, point[0].X, GraphXX[d].Height + GraphXX[d].Top);
                }
                // Abscissa labels across 10 steps: range -5..5 gives -2 at step 3.
                float valeur = GraphXX[NumAXE].newMax - (10 - b) * (GraphXX[NumAXE].newMax - GraphXX[NumAXE].newMin) / 10f;
                // Non-zero values are rounded to two decimals.
                valeur = (Math.Abs(valeur) > 0f) ? ((float)Math.Round(valeur, 2)) : ((float)Math.Round(valeur, 4));
                g.DrawString(valeur.ToString(), new Font("Courrier New", 8f), brushTexte, point[0].X - 10, GraphXX[NumAXE].Height + GraphXX[NumAXE].Top + 2);
                if (b < 9)
                {
                    if (_separe)
                    {
                        valeur = GraphXX[d].newMax - b * (GraphXX[d].newMax - GraphXX[d].newMin) / 8f;
                    }
                    else
                    {
                        int index = ChercheEquivalentCombo();
                        valeur = GraphXX[index].newMax - b * (GraphXX[index].newMax - GraphXX[index].newMin) / 8f;
                    }
                    valeur = (Math.Abs(valeur) > 0f) ? ((float)Math.Round(valeur, 2)) : ((float)Math.Round(valeur, 4));
                    g.DrawString(valeur.ToString(), new Font("Courrier New", 8f), brushTexte, 5f, point[0].Y - 5);
                }
            }
            pen = new Pen(Color.Chocolate, 1f);
            pen.DashStyle = DashStyle.Solid;
            pen.CustomEndCap = new AdjustableArrowCap(5f, 5f);
            // The vertical axis crosses at the abscissa's zero when its range goes below zero,
            // else at its left edge.
            if (GraphXX[NumAXE].newMin < 0f)
            {
                g.DrawLine(pen, milieuX, GraphXX[d].G_Height(), milieuX, GraphXX[d].Top - 20);
            }
            else
            {
                g.DrawLine(pen, GraphXX[NumAXE].Left, GraphXX[d].G_Height(), GraphXX[NumAXE].Left, GraphXX[d].Top - 20);
            }
            if (GraphXX[d].newMin < 0f)
            {
                g.DrawLine(pen, GraphXX[d].Left - 10, milieuY, GraphXX[d].Width + GraphXX[d].Left + 20, milieuY);
            }
            else
            {
                g.DrawLine(pen, GraphXX[d].Left - 10, GraphXX[d].G_Height(), GraphXX[d].Width + GraphXX[d].Left + 20, GraphXX[d].G_Height());
            }
            pen.Dispose();
        }
        if (titre != Text)
        {
            Text = titre;
        }
    }

    /// <summary>
    /// Crosshair in XY mode: the abscissa value with its unit at the top, and the value of the band
    /// under the pointer in a box on the plot's left edge.
    /// </summary>
    private void DrawCurseursXY(Graphics g, long NbDATApts, float timeStep, int NumAXE)
    {
        if (!ConditionAffichage())
        {
            return;
        }
        Point point = new Point(0, 0);
        point = Picture1.PointToScreen(point);
        int x = Cursor.Position.X - point.X;
        int y = Cursor.Position.Y - point.Y;
        if (NbDATApts <= 0 || x < m_Ecran.Left || x > m_Ecran.Left + m_Ecran.Width || y < m_Ecran.Top || y > m_Ecran.Top + m_Ecran.Height)
        {
            return;
        }
        bool axeY = false;
        _GRAPH graph = GraphXX[NumAXE];
        // Value of the abscissa band under the pointer column.
        float valeurX = (float)Math.Round(graph.newMin + (x - m_Ecran.Left) * (graph.newMax - graph.newMin) / graph.Width, (int)gData._Config_Logiciel._config_decimal);
        string texteX = Math.Round((double)valeurX, 2).ToString() + " " + GraphXX[NumAXE].strUnite;
        int signal = 0;
        for (; signal < m_refSignaux.Count; signal++)
        {
            if (AffichageSignalDansFeuille(signal, ref axeY) && y >= GraphXX[signal].Top && y <= GraphXX[signal].Top + GraphXX[signal].Height)
            {
                break;
            }
        }
        string texteY;
        if (_separe)
        {
            graph = GraphXX[signal];
            texteY = gData.MiseEnForme((float)Math.Round(graph.newMax - (y - graph.Top) * (graph.newMax - graph.newMin) / graph.Height, (int)gData._Config_Logiciel._config_decimal), m_refSignaux[signal]);
        }
        else
        {
            int index = ChercheEquivalentCombo();
            graph = GraphXX[index];
            texteY = gData.MiseEnForme((float)Math.Round(graph.newMax - (y - graph.Top) * (graph.newMax - graph.newMin) / graph.Height, (int)gData._Config_Logiciel._config_decimal), m_refSignaux[index]);
        }
        Font font = new Font("Courrier New", 8f);
        Pen pen = new Pen(Color.DarkBlue, 1f);
        if (string.IsNullOrEmpty(texteX))
        {
            texteX = "";
        }
        if (string.IsNullOrEmpty(texteY))
        {
            texteY = "";
        }
        float largeurX = g.MeasureString(texteX, font).Width;
        float largeurY = g.MeasureString(texteY, font).Width;
        pen.DashStyle = DashStyle.DashDot;
        g.DrawLine(pen, x, m_Ecran.Top, x, m_Ecran.Top + m_Ecran.Height);
        g.FillRectangle(Brushes.DarkOrange, x - largeurX / 2f, 18f, largeurX + 1f, 18f);
        g.DrawString(texteX, font, Brushes.Black, x - largeurX / 2f, 20f);
        g.DrawLine(pen, m_Ecran.Left, y, m_Ecran.Left + m_Ecran.Width, y);
        g.FillRectangle(Brushes.DarkOrange, m_Ecran.Left - largeurY / 2f, y - 9, largeurY, 18f);
        g.DrawString(texteY, font, Brushes.Black, m_Ecran.Left - largeurY / 2f, y - 8);
        pen.Dispose();
        font.Dispose();
    }

    /// <summary>
    /// Copies a band layout into the structure the tools read: Top becomes G_Top, Mid G_Mid, MidX
    /// G_MidX, newMax Max, newMin Min.
    /// </summary>
    private Outils._GRAPH ConvertGraph(_GRAPH _value)
    {
        Outils._GRAPH graph = new Outils._GRAPH();
        graph.Left = _value.Left;
        graph.Width = _value.Width;
        graph.Height = _value.Height;
        graph.G_Top = _value.Top;
        graph.G_Mid = _value.Mid;
        graph.G_MidX = _value.MidX;
        graph.Max = _value.newMax;
        graph.Min = _value.newMin;
        graph.NbreMax = _value.NbreMax;
        graph.Quantum = _value.Quantum;
        graph.strUnite = _value.strUnite;
        return graph;
    }

    /// <summary>
    /// The hidden box is emptied on every key so typing never builds up. Delete removes selected
    /// tools and leaves creation mode.
    /// </summary>
    private void textBox1_KeyDown(object sender, KeyEventArgs e)
    {
        textBox1.Text = "";
        if (e.KeyCode != Keys.Delete)
        {
            return;
        }
        for (int i = 0; i < listeObjetsLines.Count; i++)
        {
            if (listeObjetsLines[i].IsSelected >= 0)
            {
                listeObjetsLines.RemoveAt(i);
                gData.CreateNewObjet = -1;
            }
        }
    }

    /// <summary>
    /// Sets a preset zoom. 1, values under 1 and values over 20 reset to the full view and pan; 2
    /// to 20 set every factor and clear the pan; -1 only forgets the mouse gesture. The window is
    /// then recomputed.
    /// </summary>
    public void InitZOOM(int val)
    {
        int NbDATApts = 0;
        float MaxTemp = 0f;
        float TimeStemp = 0f;
        int NbMaxData = 0;
        FuncCalculInfos(ref NbMaxData, ref NbDATApts, ref TimeStemp, ref MaxTemp);
        // Full view also refreshes the table.
        if (val == 1)
        {
            RemplitTableau(-1, -1);
        }
        if (val == -1)
        {
            m_Mouse.Init();
        }
        else if (!TP_ZOOM)
        {
            if (val == 1 || val <= 0 || val > 20)
            {
                ZOOM.FacteurX = 1f;
                for (int i = 0; i < ZOOM.FacteurY.Length; i++)
                {
                    ZOOM.FacteurY[i] = 1f;
                }
                ZOOM.DecalageX = 0;
                ZOOM.DecalageY = 0;
                ZOOM.AxeX.iDebut = 0;
                // While an acquisition runs in time mode, the configured point count plus one is
                // used when it is at least the data's largest count, so the axis covers the whole
                // acquisition to come.
                if (!MDIGTI2.Default.ACQUI_FINI)
                {
                    int nbPointsConfig = 0;
                    int.TryParse(MDIGTI2.Default.ConfigNbPointsTxt.Text, out nbPointsConfig);
                    nbPointsConfig++;
                    if (MDIGTI2.Default.RadioModeTemporel.Checked && nbPointsConfig >= NbMaxData)
                    {
                        NbMaxData = nbPointsConfig;
                    }
                }
                ZOOM.AxeX.iFin = NbMaxData;
                ZOOM.AxeX.fFin = m_TimeMax;
            }
            else
            {
                ZOOM.FacteurX = val;
                for (int j = 0; j < ZOOM.FacteurY.Length; j++)
                {
                    ZOOM.FacteurY[j] = val;
                }
                ZOOM.DecalageX = 0;
                ZOOM.DecalageY = 0;
            }
        }
        // X 0 lies left of the plot, so CalculZoom pins the window to start at 0: m_TimeMax 10 and
        // val 4 give 0..2.5.
        CalculZoom(NbMaxData, 0, 0, 0f, 0);
        TP_ZOOM = false;
    }

    private void CalculZoomFlotant(int X, int Y, int NbDATApts)
    {
        // The left column starts the window whichever way the frame was dragged, as DrawZoom
        // draws it.
        int gauche = Math.Min(m_Mouse.X, X);
        int droite = Math.Max(m_Mouse.X, X);
        float num = (gauche - m_Ecran.Left) * (ZOOM.AxeX.fFin - ZOOM.AxeX.fDebut) / m_Ecran.Width;
        float num2 = (droite - m_Ecran.Left) * (ZOOM.AxeX.fFin - ZOOM.AxeX.fDebut) / m_Ecran.Width;
        // fFin is set before fDebut moves because both new bounds are offsets from the old fDebut.
        // Example: window 0..10 s, Left 50, Width 600, press at x 170, release at x 410 (or press
        // at 410, release at 170). The offsets are 2 and 6, so the window becomes 2..6 s and
        // FacteurX becomes (int)(10 / 4) = 2.
        ZOOM.AxeX.fFin = ZOOM.AxeX.fDebut + num2;
        ZOOM.AxeX.fDebut += num;
        ZOOM.FacteurX = (int)(m_TimeMax / (ZOOM.AxeX.fFin - ZOOM.AxeX.fDebut));
        // In XY mode the point index range is cut the same way, and FacteurX becomes the point
        // count over the kept span in integer division.
        if (_AxeX >= 0)
        {
            int num3 = (gauche - m_Ecran.Left) * ((int)ZOOM.AxeX.iFin - (int)ZOOM.AxeX.iDebut) / m_Ecran.Width;
            int num4 = (droite - m_Ecran.Left) * ((int)ZOOM.AxeX.iFin - (int)ZOOM.AxeX.iDebut) / m_Ecran.Width;
            ZOOM.AxeX.iFin = ZOOM.AxeX.iDebut + num4;
            ZOOM.AxeX.iDebut += num3;
            ZOOM.FacteurX = (int)(NbDATApts / (ZOOM.AxeX.iFin - ZOOM.AxeX.iDebut));
        }
    }

    /// <summary>
    /// Stretches a grabbed axis so the value under the press follows the pointer. A vertical axis
    /// sets FacteurY of its signal, the horizontal axis FacteurX, and the next draw applies them.
    /// </summary>
    private void CalculZoomGlissant(int X, int Y, int NbDATApts)
    {
        float num;
        if (m_Mouse.Axe == _AxeX)
        {
            if (_AxeX < 0)
            {
                _GRAPH gRAPH = GraphXX[0];
                num = gRAPH.Len();
                // Time at the press column, inside the window saved at the press.
                float num2 = m_Mouse.tMax - (num - m_Mouse.PosX) * (m_Mouse.tMax - m_Mouse.tMin) / num;
                float pt = GetPtX(0, X);
                // The window end moves to the column where the pressed time lies once it is scaled
                // to the pointer's time; the start stays at the saved one.
                float num3 = num2 * num / pt;
                ZOOM.AxeX.fFin = GetPtX(0, (int)num3);
                ZOOM.FacteurX = Math.Abs(pt / num2);
                ZOOM.AxeX.fDebut = m_Mouse.tMin;
            }
            else
            {
                // XY abscissa: FacteurX is the ratio between the range value now under the pointer
                // and the value under the press.
                _GRAPH gRAPH2 = GraphXX[m_Mouse.Axe];
                num = gRAPH2.Len();
                float num4 = m_Mouse.aMax - (num - m_Mouse.PosY) * (m_Mouse.aMax - m_Mouse.aMin) / num;
                float num5 = gRAPH2.initMax - (num - X - ZOOM.DecalageX) * (gRAPH2.initMax - gRAPH2.initMin) / num;
                ZOOM.FacteurX = Math.Abs(num5 / num4);
                GraphXX[m_Mouse.Axe] = gRAPH2;
            }
        }
        else
        {
            // Vertical axis: value under the press row from the range at the press, and value
            // under the pointer row from the range before zoom and pan. Top 40, Height 200, range
            // -10..10: a press at row 90 is 5 and row 65 is 7.5, so the factor is 1.5 and the
            // range becomes -6.67..6.67, putting 5 at row 65.
            _GRAPH gRAPH3 = GraphXX[m_Mouse.Axe];
            float num6 = m_Mouse.aMax - (m_Mouse.PosY - gRAPH3.Top) * (m_Mouse.aMax - m_Mouse.aMin) / (float)gRAPH3.Height;
            float num7 = gRAPH3.initMax - (float)(Y - ZOOM.DecalageY - gRAPH3.Top) * (gRAPH3.initMax - gRAPH3.initMin) / (float)gRAPH3.Height;
            ZOOM.FacteurY[m_Mouse.Axe] = Math.Abs(num7 / num6);
            GraphXX[m_Mouse.Axe] = gRAPH3;
        }
    }

    /// <summary>
    /// Same as the overload below, without the layout class.
    /// </summary>
    private void FuncCalculInfos(ref int NbMaxData, ref int NbDATApts, ref float TimeStemp, ref float MaxTemp)
    {
        byte TypeEcran = 0;
        FuncCalculInfos(ref NbMaxData, ref NbDATApts, ref TimeStemp, ref TypeEcran, ref MaxTemp);
    }

    /// <summary>
    /// Gathers over the shown signals: largest sample X (MaxTemp), largest point count (NbMaxData),
    /// smallest current count (NbDATApts), smallest time step, and whether values run positive,
    /// negative or both (TypeEcran). Also sets m_TimeMax, and _AxeX through
    /// AffichageSignalDansFeuille.
    /// </summary>
    private void FuncCalculInfos(ref int NbMaxData, ref int NbDATApts, ref float TimeStemp, ref byte TypeEcran, ref float MaxTemp)
    {
        int i = 0;
        bool axeY = true;
        float num = 0f;
        float num2 = 0f;
        // Start values let the loop keep minima and maxima; with no shown signal NbDATApts stays
        // 100000000 and TimeStemp 1E+08.
        MaxTemp = 0f;
        NbDATApts = 100000000;
        TimeStemp = 1E+08f;
        NbMaxData = 0;
        for (i = 0; i < m_refSignaux.Count; i++)
        {
            if (AffichageSignalDansFeuille(i, ref axeY))
            {
                // A sorted copy gives the largest X; sorting errors are shown in a message box.
                List<PointF> list = new List<PointF>();
                list.AddRange(m_refSignaux[i].m_ActuTab);
                try
                {
                    list.Sort(gData.TriListCompareX);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                if (list.Count > 0 && list[list.Count - 1].X > MaxTemp)
                {
                    MaxTemp = list[list.Count - 1].X;
                }
                if (m_refSignaux[i].NbMaxData > NbMaxData)
                {
                    NbMaxData = m_refSignaux[i].NbMaxData;
                }
                if (m_refSignaux[i].m_ActuTab.Count < NbDATApts)
                {
                    NbDATApts = m_refSignaux[i].m_ActuTab.Count;
                }
                if (m_refSignaux[i].TimeStep < (double)TimeStemp)
                {
                    TimeStemp = (float)m_refSignaux[i].TimeStep;
                }
                if (m_refSignaux[i].Math.TensionMAX > num2)
                {
                    num2 = m_refSignaux[i].Math.TensionMAX;
                }
                if (m_refSignaux[i].Math.TensionMIN < num)
                {
                    num = m_refSignaux[i].Math.TensionMIN;
                }
            }
        }
        float result = 0f;
        float.TryParse(gData.m_TextConfigNbPoints, out result);
        // No count from the signals: the configured point count plus one.
        if (NbMaxData == 0)
        {
            NbMaxData = (int)(result + 1f);
        }
        // No time step: the configured duration spread over the configured points plus one.
        if ((double)TimeStemp == 0.0)
        {
            TimeStemp = (float)((double)gData.CalculTempsEnSeconde(gData.m_TextConfigUnitCmb) / (double)(result + 1f));
        }
        // Full extent: 1001 points at 0.01 s give 10 s, or 10.01 s when TYPE_ACQUI is -3, which
        // counts every point.
        if (gData.TYPE_ACQUI == -3)
        {
            m_TimeMax = (float)NbMaxData * TimeStemp;
        }
        else
        {
            m_TimeMax = (float)(NbMaxData - 1) * TimeStemp;
        }
        // After an acquisition, samples beyond the computed extent widen it.
        if (m_TimeMax < MaxTemp && MaxTemp != 1E+08f && MDIGTI2.Default.ACQUI_FINI)
        {
            m_TimeMax = MaxTemp;
        }
        // Spectrum sheets use fixed extents set by TYPE_ACQUI, or the last sample X for -4 after
        // an acquisition.
        if (m_Config.m_TypeGraph == eTypeGraph.SPECTRE && !m_Config.m_TabManuel)
        {
            if (gData.TYPE_ACQUI == -5)
            {
                m_TimeMax = 270f;
            }
            else if (gData.TYPE_ACQUI == -4)
            {
                if (MDIGTI2.Default.ACQUI_FINI)
                {
                    m_TimeMax = MaxTemp;
                }
            }
            else if (gData.TYPE_ACQUI == -2)
            {
                TypeEcran = 0;
            }
            else
            {
                m_TimeMax = 320f;
            }
        }
        // 0 when signals reach both above and below zero, 1 when only above, 2 otherwise.
        if (num2 > 0f && num < 0f)
        {
            TypeEcran = 0;
        }
        else if (num2 > 0f)
        {
            TypeEcran = 1;
        }
        else
        {
            TypeEcran = 2;
        }
    }

    /// <summary>
    /// Finishes one band's range: saves it as the initial range, applies the zoom factor unless
    /// auto zoom is on, then the pan, and replaces an all-zero range with -10..10.
    /// </summary>
    private void FuncCalculEcranP(int index, ref _GRAPH graph, float TimeStemp, int NbDATApts, bool axeY)
    {
        graph.Quantum = TimeStemp;
        graph.NbreMax = NbDATApts;
        if (m_refSignaux[index].Info.Calibre == 0)
        {
            graph.initMax = graph.newMax;
            graph.initMin = graph.newMin;
        }
        else
        {
            graph.initMax = graph.newMax;
            graph.initMin = graph.newMin;
        }
        if (!_ZoomAuto)
        {
            // A Y signal uses its own factor, the abscissa uses FacteurX; range -10..10 with
            // factor 2 becomes -5..5.
            float facteurY = ((ZOOM.FacteurY[index] > 0f) ? ZOOM.FacteurY[index] : 1f);
            float facteur = (axeY ? facteurY : ZOOM.FacteurX);
            graph.newMax /= facteur;
            graph.newMin /= facteur;
        }
        float decalage = 0f;
        // Pan in pixels converted to value units: range -10..10, Height 200 and DecalageY 20 shift
        // by +2 to -8..12, so a downward drag moves the curve down. The horizontal pan is negated
        // so a drag right moves the curve right.
        decalage = ((!axeY) ? ((float)(-ZOOM.DecalageX) * (graph.newMax - graph.newMin) / (float)graph.Width) : ((float)ZOOM.DecalageY * (graph.newMax - graph.newMin) / (float)graph.Height));
        graph.newMax += decalage;
        graph.newMin += decalage;
        // Happens with auto zoom on a signal with no samples, since CalculZoomAuto then returns 0
        // and 0.
        if (graph.newMax == 0f && graph.newMin == 0f)
        {
            graph.newMax = 10f;
            graph.newMin = -10f;
        }
    }

    /// <summary>
    /// Y range of the signal's samples, plus those of any overlay curve with _SaveNum equal to
    /// index when overlays are shown; overlay curves are searched from the index after all normal
    /// and virtual curves. No samples gives 0..0.
    /// </summary>
    private void CalculZoomAuto(int index, ref float min, ref float max)
    {
        min = 0f;
        max = 0f;
        List<PointF> list = new List<PointF>();
        list.AddRange(m_refSignaux[index].m_ActuTab);
        if (chkSUPER.Checked && chkSUPER.Visible)
        {
            for (int i = ClsVariables.Courbes.LenNormal + ClsVariables.Courbes.LenVirtuel; i < m_refSignaux.Count; i++)
            {
                if (m_refSignaux[i]._SaveEnable && m_refSignaux[i]._SaveNum == index)
                {
                    list.AddRange(m_refSignaux[i].m_ActuTab);
                }
            }
        }
        list.Sort(gData.TriListCompareY);
        if (list.Count > 0)
        {
            min = list[0].Y;
            max = list[list.Count - 1].Y;
        }
        list.Clear();
    }

    /// <summary>
    /// Takes the first or second calibre range depending on Info.Calibre. A virtual quantity maps
    /// both ends through value * fGain + fOffset; 10 with gain 2 and offset 1 gives 21. The
    /// parameter order is Min, then Max.
    /// </summary>
    public void CalculCalibreMaxMin(int index, ref float Min, ref float Max)
    {
        if (m_refSignaux[index].Info.Calibre == 0)
        {
            Max = m_refSignaux[index].Math.CalibrePlus;
            Min = m_refSignaux[index].Math.CalibreMoins;
        }
        else
        {
            Max = m_refSignaux[index].Math.CalibrePlus2;
            Min = m_refSignaux[index].Math.CalibreMoins2;
        }
        if (m_refSignaux[index].Virtuel.GrandeurVirtuel)
        {
            Max = Max * m_refSignaux[index].Virtuel.fGain + m_refSignaux[index].Virtuel.fOffset;
            Min = Min * m_refSignaux[index].Virtuel.fGain + m_refSignaux[index].Virtuel.fOffset;
        }
    }

    /// <summary>
    /// Rebuilds GraphXX for the target chosen by TypeSender (0 screen, 1 page, 2 clipboard) and
    /// returns false when no curve is shown, after adding one default band. _AxeX is recomputed
    /// along the way.
    /// </summary>
    private bool CalculEcran(int TypeSender)
    {
        _GRAPH gditem = default(_GRAPH);
        int NbMaxData = 0;
        int NbDATApts = 0;
        float TimeStemp = 60000f;
        float MaxTemp = 0f;
        int num = 0;
        bool axeY = true;
        byte TypeEcran = 0;
        int num2 = 0;
        NB_COURBES_DANS_GRAPH = 0;
        _AxeX = -1;
        for (int i = 0; i < m_refSignaux.Count; i++)
        {
            if (AffichageSignalDansFeuille(i, ref axeY) && !m_refSignaux[i]._SaveEnable)
            {
                NB_COURBES_DANS_GRAPH++;
            }
        }
        FuncCalculInfos(ref NbMaxData, ref NbDATApts, ref TimeStemp, ref TypeEcran, ref MaxTemp);
        switch (TypeSender)
        {
            case 0:
                num2 = Picture1.Height;
                // Picture1 500 px high with Top 20 gives a plot 484 px high; 732 px wide with Left
                // 50 gives 632.
                m_Ecran.Height = Picture1.Height - 2 * m_Ecran.Top + 24;
                m_Ecran.Width = Picture1.Width - m_Ecran.Left * 2;
                m_Ecran.GRAPHIC_RECT = new Rectangle(0, 0, Picture1.Width, Picture1.Height);
                break;
            case 1:
                num2 = docToPrint.DefaultPageSettings.Bounds.Height - m_Ecran.Top;
                m_Ecran.Height = num2 - 2 * m_Ecran.Top;
                m_Ecran.Width = docToPrint.DefaultPageSettings.Bounds.Width - m_Ecran.Left * 2;
                m_Ecran.GRAPHIC_RECT = new Rectangle(0, 0, docToPrint.DefaultPageSettings.Bounds.Width, docToPrint.DefaultPageSettings.Bounds.Height);
                // The pan is rescaled to the page so the print matches the screen;
                // document_PrintPage restores it.
                ZOOM.DecalageY = ZOOM.DecalageY * num2 / Picture1.Height;
                break;
            case 2:
                num2 = Picture1.Height;
                m_Ecran.Height = Picture1.Height - 2 * m_Ecran.Top + 24;
                m_Ecran.Width = Picture1.Width - m_Ecran.Left * 2;
                m_Ecran.GRAPHIC_RECT = new Rectangle(0, 0, Picture1.Width, Picture1.Height);
                break;
        }
        m_Ecran.Mid = m_Ecran.Top + m_Ecran.Height / 2;
        gditem.Left = m_Ecran.Left;
        gditem.Width = m_Ecran.Width;
        // A single curve always gets its own band, and the scale picker is hidden.
        if (NB_COURBES_DANS_GRAPH == 1)
        {
            _separe = true;
            comboBox1.Visible = false;
        }
        GraphXX.Clear();
        if (NB_COURBES_DANS_GRAPH == 0)
        {
            gditem.newMax = 10f;
            gditem.newMin = -10f;
            gditem.Top = m_Ecran.Top;
            gditem.Height = m_Ecran.Height - 24;
            gditem.Mid = gditem.Height / 2 + gditem.Top;
            gditem.Quantum = TimeStemp;
            gditem.NbreMax = NbMaxData;
            gditem.strUnite = "V";
            GraphXX.Add(gditem);
            return false;
        }
        // Overlaid mode: every band covers the same area, from 2*Top down to num2 - Top, and takes
        // its own range.
        if (!_separe)
        {
            float num3 = 0f;
            float num4 = 0f;
            for (int j = 0; j < m_refSignaux.Count; j++)
            {
                if (AffichageSignalDansFeuille(j, ref axeY))
                {
                    float Min = 0f;
                    float Max = 0f;
                    // The locals are passed in the order Max, Min, so Max receives the lower
                    // calibre and Min the upper one; num3 ends as the lowest lower bound (at most
                    // 0), num4 as the highest upper bound (at least 0).
                    CalculCalibreMaxMin(j, ref Max, ref Min);
                    if (m_refSignaux[j].AxeVirtuel.GrandeurVirtuel)
                    {
                        Max = m_refSignaux[j].AxeVirtuel.MAX;
                        Min = m_refSignaux[j].AxeVirtuel.MIN;
                    }
                    if (num3 > Max)
                    {
                        num3 = Max;
                    }
                    if (num4 < Min)
                    {
                        num4 = Min;
                    }
                }
            }
            // Every signal gets an entry, shown or not, so GraphXX stays aligned with
            // m_refSignaux.
            for (int k = 0; k < m_refSignaux.Count; k++)
            {
                CalculCalibreMaxMin(k, ref gditem.newMin, ref gditem.newMax);
                gditem.Top = 2 * m_Ecran.Top;
                gditem.Height = num2 - 2 * m_Ecran.Top - m_Ecran.Top;
                gditem.Mid = gditem.Height / 2 + gditem.Top;
                if (AffichageSignalDansFeuille(k, ref axeY) && !axeY)
                {
                    gditem.MidX = ((!(gditem.newMin >= 0f)) ? (gditem.Left + m_Ecran.Width / 2) : gditem.Left);
                }
                if (m_refSignaux[k].Virtuel.GrandeurVirtuel)
                {
                    gditem.strUnite = m_refSignaux[k].Virtuel.strUnite;
                }
                else
                {
                    gditem.strUnite = ((m_refSignaux[k].Info.Calibre != 0) ? m_refSignaux[k].Info.Unite2 : m_refSignaux[k].Info.Unite);
                }
                if (!_ZoomAuto)
                {
                    if (m_refSignaux[k].AxeVirtuel.GrandeurVirtuel)
                    {
                        gditem.newMax = m_refSignaux[k].AxeVirtuel.MAX;
                        gditem.newMin = m_refSignaux[k].AxeVirtuel.MIN;
                    }
                }
                else if (m_refSignaux[k].NbMaxData > 0)
                {
                    CalculZoomAuto(k, ref gditem.newMin, ref gditem.newMax);
                }
                // Framed zoom: the rows picked become the range. Range -10..10, Height 440, rows
                // 110 and 330 give 5 and -5; a frame dragged upward gives the bounds reversed, so
                // they are swapped.
                if (ZOOM.Fenetre_Active)
                {
                    float num5 = gditem.newMax - (float)(int)ZOOM.AxeY.iDebut * (gditem.newMax - gditem.newMin) / gditem.Height;
                    float num6 = gditem.newMax - (float)(int)ZOOM.AxeY.iFin * (gditem.newMax - gditem.newMin) / gditem.Height;
                    if (num6 > num5)
                    {
                        gData.SwapVar(ref num6, ref num5);
                    }
                    gditem.newMin = num6;
                    gditem.newMax = num5;
                }
                // No lower bound below zero: the zero row goes to the band's bottom, or to its top
                // for negative-only data.
                if (num3 == 0f)
                {
                    switch (TypeEcran)
                    {
                        case 0:
                            gditem.Mid = gditem.Top + gditem.Height;
                            break;
                        case 1:
                            gditem.Mid = gditem.Height + gditem.Top;
                            gditem.newMin = 0f;
                            break;
                        case 2:
                            gditem.Mid = gditem.Top;
                            if (!m_Config.m_TabManuel)
                            {
                                gditem.newMax = 0f;
                            }
                            break;
                    }
                }
                else
                {
                    // Values of both signs around a negative lower bound make the range symmetric:
                    // -3..8 becomes -8..8, with zero in the middle.
                    switch (TypeEcran)
                    {
                        case 0:
                            gditem.Mid = gditem.Top + gditem.Height / 2;
                            if (Math.Abs(gditem.newMax) > Math.Abs(gditem.newMin))
                            {
                                gditem.newMin = 0f - gditem.newMax;
                            }
                            else
                            {
                                gditem.newMax = 0f - gditem.newMin;
                            }
                            break;
                        case 1:
                            gditem.Mid = gditem.Height + gditem.Top;
                            gditem.newMin = 0f;
                            break;
                        case 2:
                            gditem.Mid = gditem.Top;
                            gditem.newMax = 0f;
                            break;
                    }
                }
                gditem.Quantum = TimeStemp;
                gditem.NbreMax = NbMaxData;
                // Zoom factor and pan are applied last, on the range settled above.
                FuncCalculEcranP(k, ref gditem, TimeStemp, NbMaxData, axeY);
                GraphXX.Add(gditem);
            }
        }
        else
        {
            num = 0;
            // Separate mode band height: N Y curves share the height, the abscissa taking none.
            // 500 px, Top 20 and 2 curves without abscissa give (500 - 80 - 20)/2 = 200; with an
            // abscissa and up to 2 curves a single band of 500 - 60 = 440.
            gditem.Height = ((NB_COURBES_DANS_GRAPH <= 1 || _AxeX >= 0) ? ((NB_COURBES_DANS_GRAPH <= 2) ? (num2 - 3 * m_Ecran.Top) : ((num2 - 2 * (NB_COURBES_DANS_GRAPH - 1) * m_Ecran.Top - m_Ecran.Top) / (NB_COURBES_DANS_GRAPH - 1))) : ((num2 - 2 * NB_COURBES_DANS_GRAPH * m_Ecran.Top - m_Ecran.Top) / NB_COURBES_DANS_GRAPH));
            for (int l = 0; l < m_refSignaux.Count; l++)
            {
                if (m_refSignaux[l].Virtuel.GrandeurVirtuel)
                {
                    gditem.strUnite = m_refSignaux[l].Virtuel.strUnite;
                }
                else
                {
                    gditem.strUnite = ((m_refSignaux[l].Info.Calibre != 0) ? m_refSignaux[l].Info.Unite2 : m_refSignaux[l].Info.Unite);
                }
                if (AffichageSignalDansFeuille(l, ref axeY))
                {
                    if (axeY)
                    {
                        gditem.MidX = gditem.Left;
                        CalculCalibreMaxMin(l, ref gditem.newMin, ref gditem.newMax);
                        // Bands stack with 2*Top between them: 200 px bands start at rows 40 and
                        // 280.
                        gditem.Top = 2 * m_Ecran.Top + (gditem.Height + m_Ecran.Top * 2) * num;
                        gditem.Mid = gditem.Height / 2 + gditem.Top;
                        num++;
                    }
                    else
                    {
                        // The abscissa takes no band; only its range and axis column matter.
                        gditem.MidX = gditem.Left;
                        CalculCalibreMaxMin(l, ref gditem.newMin, ref gditem.newMax);
                        if (!(gditem.newMin >= 0f))
                        {
                            gditem.MidX = gditem.Left + m_Ecran.Width / 2;
                        }
                    }
                    if (!_ZoomAuto)
                    {
                        if (m_refSignaux[l].AxeVirtuel.GrandeurVirtuel)
                        {
                            gditem.newMax = m_refSignaux[l].AxeVirtuel.MAX;
                            gditem.newMin = m_refSignaux[l].AxeVirtuel.MIN;
                        }
                    }
                    else if (m_refSignaux[l].NbMaxData > 0)
                    {
                        CalculZoomAuto(l, ref gditem.newMin, ref gditem.newMax);
                    }
                    if (ZOOM.Fenetre_Active)
                    {
                        float num7 = gditem.newMax - (float)(int)ZOOM.AxeY.iDebut * (gditem.newMax - gditem.newMin) / gditem.Height;
                        float num8 = gditem.newMax - (float)(int)ZOOM.AxeY.iFin * (gditem.newMax - gditem.newMin) / gditem.Height;
                        if (num8 > num7)
                        {
                            gData.SwapVar(ref num8, ref num7);
                        }
                        gditem.newMin = num8;
                        gditem.newMax = num7;
                    }
                    // Zero row from the range: -5..15 in a 200 px band at Top 40 puts zero at 40 +
                    // 200*15/20 = 190; a flat range uses the middle.
                    gditem.Mid = ((!(gditem.newMax - gditem.newMin != 0f)) ? (gditem.Height / 2 + gditem.Top) : ((int)((double)gditem.Height * ((double)gditem.newMax / ((double)gditem.newMax - (double)gditem.newMin))) + gditem.Top));
                }
                FuncCalculEcranP(l, ref gditem, TimeStemp, NbMaxData, axeY);
                GraphXX.Add(gditem);
            }
        }
        return true;
    }

    private int _TabIndex()
    {
        return 0;
    }

    public int GetNbOutils()
    {
        return listeObjetsLines.Count;
    }

    /// <summary>
    /// Bascule l'affichage du tableau, comme l'entrée "Tableau" du menu contextuel (bouton Mode Tableau de MDIGTI2).
    /// </summary>
    public void BasculeTableau()
    {
        ContextMenuClick(new ToolStripMenuItem { Tag = MNU_TABLEAU }, EventArgs.Empty);
    }

    private void xpGroupBox1_Enter(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Index of the Y signal whose name matches the overlaid-scale combo, the last match winning,
    /// or 0 when none matches. The combo must have a selection, which callers ensure by selecting
    /// the first entry.
    /// </summary>
    private int ChercheEquivalentCombo()
    {
        int result = 0;
        bool axeY = false;
        for (int i = 0; i < m_refSignaux.Count; i++)
        {
            if (AffichageSignalDansFeuille(i, ref axeY) && axeY && m_refSignaux[i].Info.NomSignalComplet == comboBox1.SelectedItem.ToString())
            {
                result = i;
            }
        }
        if (result >= m_refSignaux.Count)
        {
            result = 0;
        }
        return result;
    }

    private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Stores the raw combo index, while the selection-change handler stores it minus one; either
    /// value lasts until CalculEcran recomputes _AxeX on the next draw.
    /// </summary>
    private void cmbAbscisse_MouseUp(object sender, MouseEventArgs e)
    {
        _AxeX = cmbAbscisse.SelectedIndex;
        gData.AxeX_Manuel = _AxeX;
    }

    /// <summary>
    /// AxeX_Manuel keeps the combo index so RefreshLISTE can restore the choice.
    /// </summary>
    private void cmbAbscisse_SelectedIndexChanged(object sender, EventArgs e)
    {
        _AxeX = cmbAbscisse.SelectedIndex - 1;
        gData.AxeX_Manuel = cmbAbscisse.SelectedIndex;
    }

    /// <summary>
    /// Locks or unlocks the data rows of one column; rows 0 and 1, name and unit, stay editable.
    /// </summary>
    private void SetReadOnlyTableau(int colonne, bool value)
    {
        for (int i = 2; i < dgv.RowCount; i++)
        {
            dgv.Rows[i].Cells[colonne].ReadOnly = value;
        }
    }

    /// <summary>
    /// Applies the edited cell (mRow, mCol) to its signal: row 0 sets the name, row 1 the unit,
    /// other rows the sample whose X is the row minus 2. After a sample change, the window, calibre
    /// and counts are derived from the data again and the table is refilled.
    /// </summary>
    private void AjustTable(int mRow, int mCol)
    {
        bool flag = false;
        _AFFICHE_SIGNAL_N refSignal = m_refSignaux[mCol];
        if (mRow >= 0 && mCol >= 0)
        {
            RefreshLISTE();
            DataGridViewCell dataGridViewCell = dgv.Rows[mRow].Cells[mCol];
            if (mRow == 0)
            {
                refSignal.Info.NomSignalComplet = Convert.ToString(dataGridViewCell.Value);
            }
            else if (mRow == 1)
            {
                refSignal.Info.Unite = Convert.ToString(dataGridViewCell.Value);
            }
            else
            {
                try
                {
                    double result = 0.0;
                    // Any '.' becomes ',' before parsing with the current culture; text that does
                    // not parse gives 0.
                    double.TryParse(dataGridViewCell.Value.ToString().Replace(".", ","), out result);
                    int num;
                    // Looks for a sample with this X: replaced when found, added at the end
                    // otherwise.
                    for (num = 0; num < refSignal.m_InitTab.Count && refSignal.m_InitTab[num].X != (float)(mRow - 2); num++)
                    {
                    }
                    if (num < refSignal.m_InitTab.Count)
                    {
                        refSignal.m_InitTab[num] = new PointF(mRow - 2, (float)result);
                    }
                    else
                    {
                        PointF item = new PointF(mRow - 2, (float)result);
                        refSignal.m_InitTab.Add(item);
                    }
                    // The current and break lists are rebuilt from the initial samples so all
                    // three hold the same points.
                    refSignal.m_ActuTab.Clear();
                    refSignal.m_BreakTab.Clear();
                    refSignal.m_ActuTab.AddRange(refSignal.m_InitTab);
                    refSignal.m_BreakTab.AddRange(refSignal.m_InitTab);
                    flag = true;
                }
                catch
                {
                }
            }
        }
        if (flag)
        {
            List<PointF> list = new List<PointF>();
            for (int i = 0; i < m_refSignaux.Count; i++)
            {
                list.AddRange(m_refSignaux[i].m_ActuTab);
            }
            list.Sort(gData.TriListCompareX);
            // The window ends at the largest X of all signals, truncated to a whole number.
            ZOOM.AxeX.fFin = (int)list[list.Count - 1].X;
            list.Clear();
            list.AddRange(refSignal.m_ActuTab);
            list.Sort(gData.TriListCompareY);
            if (list.Count > 0)
            {
                refSignal.Math.CalibreMoins = list[0].Y;
                refSignal.Math.CalibrePlus = list[list.Count - 1].Y;
            }
            refSignal.TimeStep = 1.0;
            // Calibre rounded outward from the data: -3.2..7.5 becomes -8..8 (symmetric when
            // values go below zero), 2.4..7.5 becomes 1..8.
            if (refSignal.Math.CalibreMoins < 0f)
            {
                if (refSignal.Math.CalibrePlus > Math.Abs(refSignal.Math.CalibreMoins))
                {
                    refSignal.Math.CalibrePlus = (int)refSignal.Math.CalibrePlus + 1;
                    refSignal.Math.CalibreMoins = -refSignal.Math.CalibrePlus;
                }
                else
                {
                    refSignal.Math.CalibreMoins = (int)refSignal.Math.CalibreMoins - 1;
                    refSignal.Math.CalibrePlus = -refSignal.Math.CalibreMoins;
                }
            }
            else
            {
                refSignal.Math.CalibrePlus = (int)refSignal.Math.CalibrePlus + 1;
                refSignal.Math.CalibreMoins = (int)refSignal.Math.CalibreMoins - 1;
            }
            // TensionMIN of -10 or 0 tells FuncCalculInfos whether this signal goes below zero.
            if (refSignal.Math.CalibreMoins < 0f)
            {
                refSignal.Math.TensionMIN = -10f;
            }
            else
            {
                refSignal.Math.TensionMIN = 0f;
            }
            refSignal.Math.TensionMAX = refSignal.Math.CalibrePlus;
            refSignal.NbData = refSignal.m_ActuTab.Count;
            refSignal.NbMaxData = refSignal.m_ActuTab.Count;
        }
        // The changed copy is stored back before gData reprocesses the manual data.
        m_refSignaux[mCol] = refSignal;
        // The refill is called with -1 so it does not come back into AjustTable.
        gData.TraitementDonneesTabManuel(100);
        RemplitTableau(-1, -1);
    }

    /// <summary>
    /// Refills the table; (-1, -1) reloads every column from the signals, a cell position first
    /// applies that edit through AjustTable, which then comes back here with (-1, -1). Nothing
    /// happens outside table mode.
    /// </summary>
    private void RemplitTableau(int mRow, int mCol)
    {
        if (!m_Config.m_Tableau)
        {
            return;
        }
        int num = 0;
        int num2 = 2;
        // 102 rows: name, unit, then 100 data rows labelled 0 to 99.
        if (dgv.RowCount != 102)
        {
            dgv.RowCount = 102;
        }
        dgv.ColumnHeadersVisible = false;
        dgv.RowHeadersWidth = 60;
        // Manual sheets have 10 columns, so m_refSignaux must hold at least 10 signals there.
        if (m_Config.m_TabManuel)
        {
            dgv.ColumnCount = 10;
        }
        else
        {
            dgv.ColumnCount = m_refSignaux.Count;
        }
        foreach (DataGridViewRow row in dgv.Rows)
        {
            num = row.Index - num2;
            if (num >= 0)
            {
                row.HeaderCell.Value = num.ToString();
            }
            else
            {
                row.HeaderCell.Value = "";
            }
        }
        if (mRow < 0 || mCol < 0)
        {
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                // Formula columns are computed, so they are locked and shown green.
                if (string.IsNullOrEmpty(m_refSignaux[i].Formule))
                {
                    dgv.Columns[i].DefaultCellStyle.BackColor = Color.White;
                    SetReadOnlyTableau(i, value: false);
                }
                else
                {
                    SetReadOnlyTableau(i, value: true);
                    dgv.Columns[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                }
                try
                {
                    // Formula values are computed before the column is read; errors are swallowed.
                    gData.CalculFormuleFiche(dgv.RowCount - 2, ref m_refSignaux);
                }
                catch
                {
                }
                if (m_refSignaux[i].m_ActuTab.Count > 0)
                {
                    if (dgv.RowCount + 2 < m_refSignaux[i].m_InitTab.Count)
                    {
                        dgv.RowCount = m_refSignaux[i].m_InitTab.Count + 2;
                    }
                    // Each sample goes to the row of its X plus 2, so X must be a whole row
                    // number.
                    for (int j = 0; j < m_refSignaux[i].m_InitTab.Count; j++)
                    {
                        num = (int)m_refSignaux[i].m_InitTab[j].X;
                        dgv.Rows[num + 2].Cells[i].Value = m_refSignaux[i].m_InitTab[j].Y;
                    }
                }
                else
                {
                    IEnumerator enumerator2 = ((IEnumerable)dgv.Rows).GetEnumerator();
                    while (enumerator2.MoveNext())
                    {
                        ((DataGridViewRow)enumerator2.Current).Cells[i].Value = "";
                    }
                }
                dgv.Rows[0].Cells[i].Value = m_refSignaux[i].Info.NomSignalComplet;
                dgv.Rows[1].Cells[i].Value = m_refSignaux[i].Info.Unite;
            }
        }
        for (int k = 0; k < dgv.ColumnCount; k++)
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            string text = Convert.ToString(dgv.Rows[0].Cells[k].Value);
            // An empty name shows placeholders "Nom" and "Unité" in grey italics; a "Nom" column
            // is treated as unused by AffichageSignalDansFeuille.
            if (string.IsNullOrEmpty(text) || text == " ")
            {
                dgv.Rows[0].Cells[k].Value = "Nom";
                dgv.Rows[1].Cells[k].Value = "Unité";
            }
            text = Convert.ToString(dgv.Rows[0].Cells[k].Value);
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.Font = new Font(Control.DefaultFont, FontStyle.Bold);
            dataGridViewCellStyle.ForeColor = Color.Black;
            if (text == "Nom")
            {
                dataGridViewCellStyle.Font = new Font(Control.DefaultFont, FontStyle.Italic);
                dataGridViewCellStyle.ForeColor = Color.Gainsboro;
            }
            dgv.Rows[0].Cells[k].Style = dataGridViewCellStyle;
            dataGridViewCellStyle = new DataGridViewCellStyle();
            text = Convert.ToString(dgv.Rows[1].Cells[k].Value);
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.Font = new Font(Control.DefaultFont, FontStyle.Bold);
            dataGridViewCellStyle.ForeColor = Color.Black;
            if (text == "Unité")
            {
                dataGridViewCellStyle.Font = new Font(Control.DefaultFont, FontStyle.Italic);
                dataGridViewCellStyle.ForeColor = Color.Gainsboro;
            }
            dgv.Rows[1].Cells[k].Style = dataGridViewCellStyle;
            dgv.Columns[k].Width = 50;
        }
        // A full reload also refreshes the combos, which depend on the names.
        if (mRow < 0 || mCol < 0)
        {
            RefreshLISTE();
        }
        else
        {
            AjustTable(mRow, mCol);
        }
    }

    /// <summary>
    /// Applies a property grid change to the signal of the current table column and stores it back.
    /// </summary>
    private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
        int index = dgv.CurrentCell.ColumnIndex;
        if (index >= m_refSignaux.Count || index < 0)
        {
            return;
        }
        _AFFICHE_SIGNAL_N refSignal = m_refSignaux[index];
        switch (e.ChangedItem.Label)
        {
            case "Couleur":
                refSignal.Couleur = (Color)e.ChangedItem.Value;
                m_refSignaux[index] = refSignal;
                break;
            case "TypeCourbe":
                refSignal.TypeCourbe = (eTypeGraphe)e.ChangedItem.Value;
                m_refSignaux[index] = refSignal;
                break;
            // Setting a formula locks the column and sets Numserie 100; clearing it unlocks the
            // column and sets Numserie 0. The manual data are then reprocessed and the table
            // refilled.
            case "Formule":
                refSignal.Formule = e.ChangedItem.Value.ToString();
                if (string.IsNullOrEmpty(refSignal.Formule))
                {
                    refSignal.Numserie = 0;
                    dgv.Columns[index].DefaultCellStyle.BackColor = Color.White;
                    SetReadOnlyTableau(index, value: false);
                }
                else
                {
                    refSignal.Numserie = 100;
                    SetReadOnlyTableau(index, value: true);
                    dgv.Columns[index].DefaultCellStyle.BackColor = Color.YellowGreen;
                }
                ClsVariables.TabManuel.UpdateFormule(ref refSignal);
                m_refSignaux[index] = refSignal;
                gData.TraitementDonneesTabManuel(100);
                RemplitTableau(-1, -1);
                break;
            default:
                m_refSignaux[index] = refSignal;
                break;
        }
    }

    /// <summary>
    /// Shows the clicked column's signal in the property grid, or nothing outside the signal
    /// columns.
    /// </summary>
    private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.ColumnIndex < m_refSignaux.Count && e.ColumnIndex >= 0)
        {
            propertyGrid1.SelectedObject = m_refSignaux[e.ColumnIndex];
        }
        else
        {
            propertyGrid1.SelectedObject = null;
        }
    }

    /// <summary>
    /// Edits go through RemplitTableau, which hands them to AjustTable.
    /// </summary>
    private void dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        if (e.ColumnIndex < m_refSignaux.Count && e.ColumnIndex >= 0 && e.RowIndex >= 0)
        {
            RemplitTableau(e.RowIndex, e.ColumnIndex);
        }
    }

    /// <summary>
    /// Delete with confirmation removes the selected rows: each row header number is an X, and in
    /// each of the 10 columns the cell is cleared and the first sample with that X removed.
    /// </summary>
    private void dgv_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode != Keys.Delete)
        {
            return;
        }
        int num = 0;
        if (dgv.SelectedRows.Count <= 0 || MessageBox.Show("Etes vous sur de vouloir supprimer la selection ?", "suppression", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }
        foreach (DataGridViewRow selectedRow in dgv.SelectedRows)
        {
            double result = 0.0;
            double.TryParse(selectedRow.HeaderCell.Value.ToString(), out result);
            num = 0;
            while (num < 10)
            {
                selectedRow.Cells[num].Value = "";
                for (int i = 0; i < m_refSignaux[num].m_ActuTab.Count; i++)
                {
                    if (m_refSignaux[num].m_ActuTab[i].X != result)
                    {
                        continue;
                    }
                    try
                    {
                        // The sample is removed at the same position from the initial, current and
                        // break lists, which all three must hold in the same order.
                        _AFFICHE_SIGNAL_N refSignal = m_refSignaux[num];
                        refSignal.m_InitTab.RemoveAt(i);
                        refSignal.m_ActuTab.RemoveAt(i);
                        refSignal.m_BreakTab.RemoveAt(i);
                        refSignal.NbData = refSignal.m_ActuTab.Count;
                        refSignal.NbMaxData = refSignal.m_ActuTab.Count;
                        m_refSignaux[num] = refSignal;
                    }
                    catch
                    {
                    }
                    break;
                }
                num++;
            }
        }
        // After deletion the data are reprocessed, the table refilled and the mouse gesture reset.
        gData.TraitementDonneesTabManuel(100);
        RemplitTableau(-1, -1);
        InitZOOM(-1);
    }

    private void button1_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Etes vous sur de vouloir tout effacer ?", "Effacement", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // Resets the manual table to 10 empty signals.
            ClsVariables.TabManuel.Initialise(10);
            RemplitTableau(-1, -1);
        }
    }

    /// <summary>
    /// Sorts the table on the current column after confirmation. The column's samples are sorted by
    /// value; each other named column's i-th sample takes the X of the i-th sorted sample and is
    /// then sorted by X, and the chosen column gets the sorted values in its own X order.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
        int num = 0;
        int num2 = 0;
        int index = dgv.CurrentCell.ColumnIndex;
        if (index >= m_refSignaux.Count || index < 0 || MessageBox.Show("Etes vous sur de vouloir tout Trier par rapport à " + m_refSignaux[index].Info.NomSignalComplet + " ?", "Tri automatique", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
        {
            return;
        }
        List<PointF> list = new List<PointF>();
        list.AddRange(m_refSignaux[index].m_InitTab);
        list.Sort(gData.TriListCompareY);
        num = 0;
        while (num < dgv.ColumnCount)
        {
            if (!(m_refSignaux[num].Info.NomSignalComplet != "Nom"))
            {
                num++;
                continue;
            }
            if (num != index)
            {
                List<PointF> list2 = new List<PointF>();
                num2 = 0;
                while (num2 < m_refSignaux[num].m_InitTab.Count)
                {
                    float x = list[num2].X;
                    float y = m_refSignaux[num].m_InitTab[num2].Y;
                    m_refSignaux[num].m_InitTab[num2] = new PointF(x, y);
                    num2++;
                }
                list2.AddRange(m_refSignaux[num].m_InitTab);
                list2.Sort(gData.TriListCompareX);
                m_refSignaux[num].m_InitTab.Clear();
                m_refSignaux[num].m_ActuTab.Clear();
                m_refSignaux[num].m_BreakTab.Clear();
                m_refSignaux[num].m_InitTab.AddRange(list2);
                m_refSignaux[num].m_ActuTab.AddRange(list2);
                m_refSignaux[num].m_BreakTab.AddRange(list2);
            }
            else
            {
                num2 = 0;
                while (num2 < m_refSignaux[num].m_InitTab.Count)
                {
                    float x2 = m_refSignaux[num].m_InitTab[num2].X;
                    float y2 = list[num2].Y;
                    m_refSignaux[num].m_InitTab[num2] = new PointF(x2, y2);
                    num2++;
                }
                m_refSignaux[num].m_ActuTab.Clear();
                m_refSignaux[num].m_BreakTab.Clear();
                m_refSignaux[num].m_ActuTab.AddRange(m_refSignaux[num].m_InitTab);
                m_refSignaux[num].m_BreakTab.AddRange(m_refSignaux[num].m_InitTab);
            }
            num++;
        }
        gData.TraitementDonneesTabManuel(100);
        RemplitTableau(-1, -1);
        InitZOOM(-1);
    }

    /// <summary>
    /// On a tablet, releasing over a cell opens an on-screen keyboard: the text one for name and
    /// unit rows, the numeric one for data rows. The answer is written to the cell and applied like
    /// an edit.
    /// </summary>
    private void dgv_MouseUp(object sender, MouseEventArgs e)
    {
        if (gData._Config_Logiciel.isTablette)
        {
            DataGridViewCell currentCell = dgv.CurrentCell;
            DataGridViewCellEventArgs e2 = new DataGridViewCellEventArgs(currentCell.ColumnIndex, currentCell.RowIndex);
            string text = currentCell.Value.ToString();
            cmbAbscisse.Focus();
            if (currentCell.RowIndex < 2)
            {
                FrmClavier frmClavier = new FrmClavier();
                text = frmClavier.ShowD(text);
                currentCell.Value = text;
            }
            else
            {
                FrmClavierNUM frmClavierNUM = new FrmClavierNUM();
                text = frmClavierNUM.ShowD(text);
                currentCell.Value = text;
            }
            dgv_CellEndEdit(currentCell, e2);
            cmbAbscisse.Focus();
        }
    }

    /// <summary>
    /// Takes focus off the grid.
    /// </summary>
    private void propertyGrid1_Click(object sender, EventArgs e)
    {
        cmbAbscisse.Focus();
    }

    [System.Diagnostics.DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls: Picture1 fills the top of the left split with picture2 as the strip
    /// below it; the right split holds the buttons and abscissa combo over the table and property
    /// grid. Timer2 runs at 500 ms, and the form and Picture1 share the mouse handlers, the wheel
    /// going to the form.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmGraphPlus));
        Timer2 = new System.Windows.Forms.Timer(components);
        toolTip1 = new ToolTip(components);
        propertyGrid1 = new PropertyGrid();
        contextMenu = new ContextMenuStrip(components);
        affichagesSéparésToolStripMenuItem = new ToolStripMenuItem();
        toolStripMenuItem1 = new ToolStripSeparator();
        supprimerToolStripMenuItem = new ToolStripMenuItem();
        xxxToolStripMenuItem = new ToolStripMenuItem();
        ZoneX = new PictureBox();
        printDialog1 = new PrintDialog();
        textBox1 = new TextBox();
        Picture1 = new PictureBox();
        chkSUPER = new CheckBox();
        comboBox1 = new ComboBox();
        splitContainer1 = new SplitContainer();
        splitContainer4 = new SplitContainer();
        picture2 = new PictureBox();
        splitContainer2 = new SplitContainer();
        cmbAbscisse = new ComboBox();
        label1 = new Label();
        button2 = new Button();
        button1 = new Button();
        splitContainer3 = new SplitContainer();
        dgv = new CustomDataGridView();
        contextMenu.SuspendLayout();
        ((ISupportInitialize)ZoneX).BeginInit();
        ((ISupportInitialize)Picture1).BeginInit();
        splitContainer1.Panel1.SuspendLayout();
        splitContainer1.Panel2.SuspendLayout();
        splitContainer1.SuspendLayout();
        splitContainer4.Panel1.SuspendLayout();
        splitContainer4.Panel2.SuspendLayout();
        splitContainer4.SuspendLayout();
        ((ISupportInitialize)picture2).BeginInit();
        splitContainer2.Panel1.SuspendLayout();
        splitContainer2.Panel2.SuspendLayout();
        splitContainer2.SuspendLayout();
        splitContainer3.Panel1.SuspendLayout();
        splitContainer3.Panel2.SuspendLayout();
        splitContainer3.SuspendLayout();
        ((ISupportInitialize)dgv).BeginInit();
        SuspendLayout();
        Timer2.Interval = 500;
        Timer2.Tick += Timer2_Tick;
        toolTip1.AutomaticDelay = 5000;
        toolTip1.AutoPopDelay = 50000;
        toolTip1.InitialDelay = 5000;
        toolTip1.ReshowDelay = 5000;
        toolTip1.ShowAlways = true;
        propertyGrid1.Dock = DockStyle.Fill;
        propertyGrid1.HelpVisible = false;
        propertyGrid1.Location = new Point(0, 0);
        propertyGrid1.Name = "propertyGrid1";
        propertyGrid1.PropertySort = PropertySort.NoSort;
        propertyGrid1.Size = new Size(236, 62);
        propertyGrid1.TabIndex = 0;
        propertyGrid1.ToolbarVisible = false;
        toolTip1.SetToolTip(propertyGrid1, "Parametres");
        propertyGrid1.PropertyValueChanged += propertyGrid1_PropertyValueChanged;
        propertyGrid1.Click += propertyGrid1_Click;
        contextMenu.Items.AddRange(new ToolStripItem[3] { affichagesSéparésToolStripMenuItem, toolStripMenuItem1, supprimerToolStripMenuItem });
        contextMenu.Name = "contextMenu";
        contextMenu.Size = new Size(178, 54);
        affichagesSéparésToolStripMenuItem.Name = "affichagesSéparésToolStripMenuItem";
        affichagesSéparésToolStripMenuItem.Size = new Size(177, 22);
        affichagesSéparésToolStripMenuItem.Text = "Affichages séparés";
        toolStripMenuItem1.Name = "toolStripMenuItem1";
        toolStripMenuItem1.Size = new Size(174, 6);
        supprimerToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[1] { xxxToolStripMenuItem });
        supprimerToolStripMenuItem.Name = "supprimerToolStripMenuItem";
        supprimerToolStripMenuItem.Size = new Size(177, 22);
        supprimerToolStripMenuItem.Text = "Supprimer ";
        xxxToolStripMenuItem.Name = "xxxToolStripMenuItem";
        xxxToolStripMenuItem.Size = new Size(103, 22);
        xxxToolStripMenuItem.Text = "xxx";
        ZoneX.BackColor = Color.Transparent;
        ZoneX.ImeMode = ImeMode.NoControl;
        ZoneX.Location = new Point(532, -1);
        ZoneX.Name = "ZoneX";
        ZoneX.Size = new Size(74, 401);
        ZoneX.TabIndex = 5;
        ZoneX.TabStop = false;
        printDialog1.UseEXDialog = true;
        textBox1.Enabled = false;
        textBox1.Location = new Point(342, 12);
        textBox1.Name = "textBox1";
        textBox1.Size = new Size(117, 20);
        textBox1.TabIndex = 9;
        textBox1.KeyDown += textBox1_KeyDown;
        Picture1.BackColor = Color.Transparent;
        Picture1.BackgroundImageLayout = ImageLayout.Stretch;
        Picture1.Dock = DockStyle.Fill;
        Picture1.ImeMode = ImeMode.NoControl;
        Picture1.Location = new Point(0, 0);
        Picture1.Name = "Picture1";
        Picture1.Size = new Size(732, 500);
        Picture1.TabIndex = 9;
        Picture1.TabStop = false;
        Picture1.Click += Picture1_Click;
        Picture1.DoubleClick += Picture1_floatClick;
        Picture1.MouseDown += Picture1MouseDown;
        Picture1.MouseMove += FrmGraph_MouseMove;
        Picture1.MouseUp += Picture1_MouseUp;
        chkSUPER.AutoSize = true;
        chkSUPER.BackColor = Color.LemonChiffon;
        chkSUPER.ImeMode = ImeMode.NoControl;
        chkSUPER.Location = new Point(454, 3);
        chkSUPER.Name = "chkSUPER";
        chkSUPER.Size = new Size(140, 17);
        chkSUPER.TabIndex = 10;
        chkSUPER.Text = "Courbes superposées ...";
        chkSUPER.UseVisualStyleBackColor = false;
        comboBox1.FormattingEnabled = true;
        comboBox1.Location = new Point(-1, -3);
        comboBox1.Name = "comboBox1";
        comboBox1.Size = new Size(121, 21);
        comboBox1.TabIndex = 11;
        comboBox1.Visible = false;
        comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
        splitContainer1.Dock = DockStyle.Fill;
        splitContainer1.FixedPanel = FixedPanel.Panel2;
        splitContainer1.Location = new Point(0, 0);
        splitContainer1.Name = "splitContainer1";
        splitContainer1.Panel1.Controls.Add(splitContainer4);
        splitContainer1.Panel2.Controls.Add(splitContainer2);
        splitContainer1.Size = new Size(972, 536);
        splitContainer1.SplitterDistance = 732;
        splitContainer1.TabIndex = 12;
        splitContainer4.Dock = DockStyle.Fill;
        splitContainer4.FixedPanel = FixedPanel.Panel2;
        splitContainer4.IsSplitterFixed = true;
        splitContainer4.Location = new Point(0, 0);
        splitContainer4.Name = "splitContainer4";
        splitContainer4.Orientation = Orientation.Horizontal;
        splitContainer4.Panel1.Controls.Add(Picture1);
        splitContainer4.Panel2.Controls.Add(picture2);
        splitContainer4.Size = new Size(732, 536);
        splitContainer4.SplitterDistance = 500;
        splitContainer4.TabIndex = 10;
        picture2.BackColor = Color.Transparent;
        picture2.BackgroundImageLayout = ImageLayout.Stretch;
        picture2.Dock = DockStyle.Fill;
        picture2.ImeMode = ImeMode.NoControl;
        picture2.Location = new Point(0, 0);
        picture2.Name = "picture2";
        picture2.Size = new Size(732, 32);
        picture2.TabIndex = 10;
        picture2.TabStop = false;
        splitContainer2.Dock = DockStyle.Fill;
        splitContainer2.FixedPanel = FixedPanel.Panel1;
        splitContainer2.Location = new Point(0, 0);
        splitContainer2.Name = "splitContainer2";
        splitContainer2.Orientation = Orientation.Horizontal;
        splitContainer2.Panel1.BackColor = Color.LemonChiffon;
        splitContainer2.Panel1.Controls.Add(cmbAbscisse);
        splitContainer2.Panel1.Controls.Add(label1);
        splitContainer2.Panel1.Controls.Add(button2);
        splitContainer2.Panel1.Controls.Add(button1);
        splitContainer2.Panel2.Controls.Add(splitContainer3);
        splitContainer2.Size = new Size(236, 536);
        splitContainer2.SplitterDistance = 37;
        splitContainer2.TabIndex = 1;
        cmbAbscisse.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbAbscisse.FormattingEnabled = true;
        cmbAbscisse.Location = new Point(125, 16);
        cmbAbscisse.Name = "cmbAbscisse";
        cmbAbscisse.Size = new Size(108, 21);
        cmbAbscisse.TabIndex = 1;
        cmbAbscisse.SelectedIndexChanged += cmbAbscisse_SelectedIndexChanged;
        cmbAbscisse.MouseUp += cmbAbscisse_MouseUp;
        label1.AutoSize = true;
        label1.ImeMode = ImeMode.NoControl;
        label1.Location = new Point(124, 3);
        label1.Name = "label1";
        label1.Size = new Size(55, 13);
        label1.TabIndex = 3;
        label1.Text = "Abscisse :";
        button2.BackColor = SystemColors.Control;
        button2.BackgroundImageLayout = ImageLayout.Zoom;
        button2.Image = (Image)resources.GetObject("button2.Image");
        button2.ImeMode = ImeMode.NoControl;
        button2.Location = new Point(75, 5);
        button2.Name = "button2";
        button2.Size = new Size(43, 31);
        button2.TabIndex = 2;
        button2.UseVisualStyleBackColor = false;
        button2.Click += button2_Click;
        button1.BackColor = SystemColors.Control;
        button1.BackgroundImageLayout = ImageLayout.Zoom;
        button1.ImeMode = ImeMode.NoControl;
        button1.Location = new Point(6, 4);
        button1.Name = "button1";
        button1.Size = new Size(65, 32);
        button1.TabIndex = 0;
        button1.Text = "Effacer";
        button1.UseVisualStyleBackColor = false;
        button1.Click += button1_Click;
        splitContainer3.Dock = DockStyle.Fill;
        splitContainer3.FixedPanel = FixedPanel.Panel2;
        splitContainer3.IsSplitterFixed = true;
        splitContainer3.Location = new Point(0, 0);
        splitContainer3.Name = "splitContainer3";
        splitContainer3.Orientation = Orientation.Horizontal;
        splitContainer3.Panel1.Controls.Add(dgv);
        splitContainer3.Panel2.Controls.Add(propertyGrid1);
        splitContainer3.Size = new Size(236, 495);
        splitContainer3.SplitterDistance = 429;
        splitContainer3.TabIndex = 1;
        dgv.AllowUserToAddRows = false;
        dgv.AllowUserToDeleteRows = false;
        dgv.AllowUserToResizeRows = false;
        dgv.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
        dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgv.Dock = DockStyle.Fill;
        dgv.Location = new Point(0, 0);
        dgv.Name = "dgv";
        dgv.Size = new Size(236, 429);
        dgv.TabIndex = 0;
        dgv.CellClick += dgv_CellClick;
        dgv.CellEndEdit += dgv_CellEndEdit;
        dgv.KeyUp += dgv_KeyUp;
        dgv.MouseUp += dgv_MouseUp;
        AllowDrop = true;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        ClientSize = new Size(972, 536);
        Controls.Add(comboBox1);
        Controls.Add(chkSUPER);
        Controls.Add(splitContainer1);
        Controls.Add(textBox1);
        Controls.Add(ZoneX);
        Name = "FrmGraphPlus";
        FormClosing += FrmGraphPlus_FormClosing;
        FormClosed += FrmGraphFormClosed;
        Load += Form1_Load;
        DragDrop += FrmGraph_DragDrop;
        DragOver += FrmGraph_DragOver;
        MouseDown += Picture1MouseDown;
        MouseMove += FrmGraph_MouseMove;
        MouseWheel += Form1_MouseWheel;
        Resize += FrmGraph_Resize;
        contextMenu.ResumeLayout(false);
        ((ISupportInitialize)ZoneX).EndInit();
        ((ISupportInitialize)Picture1).EndInit();
        splitContainer1.Panel1.ResumeLayout(false);
        splitContainer1.Panel2.ResumeLayout(false);
        splitContainer1.ResumeLayout(false);
        splitContainer4.Panel1.ResumeLayout(false);
        splitContainer4.Panel2.ResumeLayout(false);
        splitContainer4.ResumeLayout(false);
        ((ISupportInitialize)picture2).EndInit();
        splitContainer2.Panel1.ResumeLayout(false);
        splitContainer2.Panel1.PerformLayout();
        splitContainer2.Panel2.ResumeLayout(false);
        splitContainer2.ResumeLayout(false);
        splitContainer3.Panel1.ResumeLayout(false);
        splitContainer3.Panel2.ResumeLayout(false);
        splitContainer3.ResumeLayout(false);
        ((ISupportInitialize)dgv).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
