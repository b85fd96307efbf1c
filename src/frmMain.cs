/*
 * Declares the main graph-editor form's state and native helpers: drawing and layout constants,
 * designer-built controls, static settings shared by every instance, and per-instance editing,
 * view and algorithm fields. P/Invoke entries reach GDI and user32 for low-level drawing and key
 * checks, and advapi32 for reading and writing registry values. The constructor calls
 * InitializeComponent first, then builds eight hidden recent-file menu items under miRecent, and
 * only then calls InitializeMyComponent. Dispose releases the designer container and the register
 * dialog before handing off to the base Form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Graph_Magics
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// SRCINVERT and SRCCOPY are the standard GDI raster-operation codes passed as BitBlt's
        /// dwRop. SRCINVERT XORs the source into the destination, so blitting the same image twice
        /// at the same spot restores what was there. SRCCOPY simply overwrites the destination.
        /// </summary>
        private const Int32 SRCINVERT = 0x660046;
        private const Int32 SRCCOPY = 0xCC0020;
        private const Int32 NRAD = 5;
        private const Int32 PX2OX = 5;
        private const Int32 NCIR = 10;
        /// <summary>
        /// ANGLE30 is π/6 radians, which is 30 degrees. Its sine is exactly 0.5 and its cosine is
        /// about 0.866.
        /// </summary>
        private const Double ANGLE30 = 0.5235987755982988;
        private const int ARROW_LENGTH = 25;
        private const Double UNSET_VALUE = -1;
        private const Int32 NBOXEXR = 10;
        private const Int32 NCENB = 50;
        private const Int32 LAY_WEIGHT    = 16;
        private const Int32 LAY_STIFFNESS = 17;
        private const Int32 LAY_STEPS     = 18;
        private const Int32 UMAX_STEPS    = 37;
        private const Int32 UMAX_RADOPER  = 39;

        /// <summary>
        /// Upper limit on node count, which also sets the size of nodeSelectedFlags.
        /// </summary>
        public const int MaxN = 1000;

        private const string SAPPNAME = "graph magics.ini";
        private const string UNTITLED = "untitled";

        /// <summary>
        /// MaxW, MaxC and INF all equal Int32.MaxValue, and lINF equals Int64.MaxValue, so the
        /// value alone can't tell these limits apart. In C#'s default unchecked arithmetic, INF + 1
        /// wraps to Int32.MinValue. Any sum that may involve one of these values must therefore be
        /// done in a wider type, or checked against the limit before adding.
        /// </summary>
        public const int MaxW = Int32.MaxValue;
        public const int MaxC = Int32.MaxValue;
        public const int INF = Int32.MaxValue;
        public const long lINF = Int64.MaxValue;

        private const int gibbsStartTemperature = 6;
        /// <summary>
        /// HALF_MARGIN is the literal 3 rather than MARGIN / 2. Both constants must be edited
        /// together to keep the one-half ratio.
        /// </summary>
        private const int MARGIN = 6;
        private const int HALF_MARGIN = 3;

        /// <summary>
        /// Every control field below starts as null. miRecent must be assigned by
        /// InitializeComponent before the constructor's loop adds items to it, so no code that
        /// touches these controls may run before that call.
        /// </summary>
        private MenuItem miBlank;
        private MenuItem miLabel;
        private MenuItem miDegree;
        private MenuItem miCompCon;
        private MenuItem miCompBcon;
        private ToolBarButton tbbTextMode;
        private ToolBarButton tbbPlain;
        private ToolBarButton tbbExpand;
        private MenuItem miAlgoPlain;
        private MainMenu MainMenu1;
        private ToolBar ToolBar1;
        private StatusBar StatusBar1;
        private ToolBarButton tbbDegree;
        private ToolBarButton tbbCompCon;
        private ToolBarButton tbbCompBcon;
        private MenuItem miColor;
        private MenuItem miViewText;
        private SaveFileDialog SaveFileDialog1;
        private MenuItem miViewPlain;
        private MenuItem miTextCollapse;
        private MenuItem miTextShowAlgo;
        private OpenFileDialog OpenFileDialog1;
        private MenuItem miToolbarTa;
        private MenuItem miToolbarView;
        private MenuItem miToolbarStatus;
        private TextBox txtNome;
        private MenuItem miTextSave;
        private MenuItem miMainSaveAs;
        private MenuItem miSearch;
        private MenuItem miGotoNode;
        private MenuItem miGotoLabel;
        private MenuItem miToolbarMain;
        private MenuItem miToolbarAlgo;
        private MenuItem miGeneratorGraph;
        private MenuItem miGenExt;
        private MenuItem miViewZoom;
        private HScrollBar hScrollBar1;
        private VScrollBar vScrollBar1;
        private MenuItem miZoomIn;
        private MenuItem miZoomOut;
        private MenuItem miZoomReset;
        private ContextMenu ctxNodeMenu;
        private MenuItem miDeleteNode;
        private MenuItem miFromHere;
        private MenuItem miToHere;
        private MenuItem miTwinNode;
        private MenuItem miAlgoTextAlgo;
        private MenuItem miNodeProperties;
        private MenuItem miCentClear;
        private MenuItem miCentGentle;
        private TextBox txtCommand;
        private MenuItem miCentVigorous;
        private MenuItem miClipCopyNode;
        private MenuItem miClipOutCopyNode;
        private MenuItem miClipOutCopy;
        private MenuItem miClipOutCopyAll;
        private MenuItem miClipOutCopyC;
        private MenuItem miClipOutCopyCS;
        private MenuItem miClipOutRowC;
        private MenuItem miEdit;
        private MenuItem miEditUndo;
        private ImageList imageList1;
        private MenuItem miEditRedo;
        private MenuItem miEditCut;
        private MenuItem miEditPaste;
        private MenuItem miEditDelete;
        private MenuItem miEditSelectAll;
        private MenuItem miFile;
        private MenuItem miFileNew;
        private MenuItem miFileOpen;
        private MenuItem miFileSave;
        private MenuItem miFileClose;
        private MenuItem miFilePrint;
        private SaveFileDialog SaveFileDialog2;
        private MenuItem miGenRandom;
        private MenuItem miHelpHelp;
        private PageSetupDialog PageSetupDialog1;
        private PrintDocument PrintDocument1;
        private PrintPreviewDialog PrintPreviewDialog1;
        private ToolTip ToolTip1;
        private MenuItem miExit;
        private System.Diagnostics.Process proHelp;
        private MenuItem miGenResetAll;
        private MenuItem miGenConnect;
        private MenuItem miGenDisconnect;
        private MenuItem miGenDFS;
        private MenuItem miGenNewDFSGraph;
        private MenuItem miGenBFS;
        private MenuItem miGenNewBFSGraph;
        private MenuItem miGenNewTree;
        private MenuItem miFilePageSetup;
        private MenuItem miFilePrintPreview;
        private StatusBarPanel StatusBarIni;
        private StatusBarPanel StatusBarTicks;
        private MenuItem miFindCliques;
        private MenuItem miFindCor;
        private Panel pnlV2;
        private MenuItem miFindMatching;
        private MenuItem miFindCoverLR;
        private MenuItem miEditCopy;
        private MenuItem miEditCopyAll;
        private MenuItem miRecent;
        private ProgressBar algoProgressBar;
        private Button btnAlgoNext;
        private Button btnAlgoStop;
        private MenuItem miVisUnbreak;
        private MenuItem miAlgoAuto;
        private Timer tmrAlgoAuto;
        private ToolBarButton tbbLayout;
        private ToolBarButton tbbColor;
        private ToolBarButton tbbTools;
        private ToolBarButton tbbNew;
        private ToolBarButton tbbOpen;
        private ToolBarButton tbbSave;
        private MenuItem miEditPasteNewGraphs;
        private MenuItem miEditPasteGraphs;
        private MenuItem miEditPasteMatrix;
        /// <summary>
        /// Dispose disposes this container only when it is non-null and disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuItem miClipCopyEdge;
        private ToolBarButton tbb_wich_node;
        private MenuItem miToggleHighlight;
        private MenuItem miClearHighlight;
        private MenuItem miNodeCopyLabel;
        private MenuItem miNodeCopyNum;
        private MenuItem miPreferences;
        private MenuItem miAbout;
        private StatusBarPanel StatusZLayout;
        private StatusBarPanel StatusBarZoom;
        private MenuItem miLayout;
        private MenuItem miLayoutRun;
        private MenuItem miLayoutStop;
        private MenuItem miLayoutParams;
        private MenuItem miRegister;
        private MenuItem miHelpIndex;
        private MenuItem miHelp;
        private ToolBarButton tbbPrint;
        private ContextMenu ctxEdgeMenu;
        private MenuItem miCtxEdgeDelete;
        private StatusBarPanel statusBarPanel1;
        private MenuItem miCtxEdgeWeight;
        private Label lblStatus;
        private StatusBarPanel statusBarPanel2;
        private StatusBarPanel statusBarPanel3;
        private MenuItem miGenTournament;
        private MenuItem miGenComplete;
        private MenuItem miGenBipartite;
        private MenuItem miGenCycle;
        private MenuItem miGenPath;
        private ToolBarButton tbbUndo;
        private ToolBarButton tbbRedo;
        private ToolBar ToolBar2;
        private ToolBarButton tbbAlgoRun;
        private ToolBarButton tbbAlgoStep;
        private MenuItem miSearchPause;
        private MenuItem miSearchResume;
        private MenuItem miSearchStop;
        private MenuItem miExport;
        private MenuItem miImport;
        private Panel pnlGenButtons;
        private CheckBox chkAlgoAuto;
        private CheckBox chkAlgoShow;
        private Button btnFindAuto;
        private Label lblAlgoSpeed;
        private ToolBarButton ToolBarButtonLayout;
        private ToolBarButton tbbGenGraph;
        private ToolBarButton tbbSearch;
        private StatusBarPanel statusBarPanel4;
        private ToolBarButton ToolBarButtonTools;
        private MenuItem menuItemAlgo;
        private MenuItem tspSubMenu;
        private MenuItem miAlgo1;
        private MenuItem miAlgo2;
        private MenuItem miAlgo3;
        private MenuItem miAlgo4;
        private MenuItem miAlgo5;
        private MenuItem miAlgo6;
        private MenuItem miAlgo7;
        private MenuItem miAlgo8;
        private MenuItem miAlgo9;
        private MenuItem miAlgo10;
        private MenuItem miAlgo11;
        private MenuItem miAlgo12;
        private MenuItem miAlgo13;
        private MenuItem miAlgo14;
        private MenuItem miAlgo15;
        private MenuItem miAlgo16;
        private MenuItem miAlgo17;
        private ToolBarButton tbbAlgoStop;
        private Label label34;
        private Label label35;
        private TextBox tbWin;
        private TextBox tbEtot;
        private ToolBarButton tbbSearchAlgoColor;
        private ToolBarButton tbbSearchAlgoTools;
        private ToolBarButton tbbSearchAlgoGen;
        private ToolBarButton tbbSearchAlgoLayout;
        private MenuItem miGenRegular;
        private MenuItem miNodeLabels;
        private MenuItem miFindTreeL;
        private MenuItem miFindTreeR;
        private MenuItem miFindlR;
        private MenuItem miFindl;
        private MenuItem miFindLR;
        private MenuItem miGenBuilder;
        private MenuItem miViewTree;
        private ToolBarButton tbbViewTree;
        public Panel pnlMain;
        private Panel pnlAlgo;
        private Panel pnlGen;
        private Panel pnlView1;
        private Panel pnlNodeMemory;
        private Panel pnlEdgeMemory;
        private MenuItem miFindHC1;
        private ToolBarButton tbbFindHC;
        private ComboBox comboBox1;
        private MenuItem miFindHC2;
        private ToolBarButton tbbFindHC2;
        private ToolBarButton tbbFindHC3;
        private Label lblAlgoInfo1;
        private Label lblAlgoInfo2;
        public System.Windows.Forms.RichTextBox txtDataAlgoResult;
        private MenuItem miFindHC3;
        private MenuItem miFindHC4;
        private MenuItem miShortenPath;
        private MenuItem miFind1;
        private MenuItem miFind2;
        private MenuItem miFind3;
        private MenuItem miFind4;
        private MenuItem miFind5;
        private MenuItem miFind6;
        private MenuItem miFind7;
        private MenuItem miFind8;
        private MenuItem miFind9;
        private ToolBarButton tbbExtra1;
        private ToolBarButton tbbExtra2;
        private ToolBarButton tbbExtra3;
        private ToolBarButton tbbExtra4;
        private MenuItem miView1;
        private MenuItem miView2;
        private MenuItem miView3;
        private MenuItem miView4;
        private MenuItem miView5;
        private ToolBarButton tbbExtra5;
        private Label lblInfo;
        private ContextMenu ctxTextMenu;
        private MenuItem miCtxText1;
        private MenuItem miCtxText2;
        private MenuItem miCtxText3;
        private MenuItem miCtxText4;
        private Label lblCommand;
        private TextBox txtInfo;
        private MenuItem miMisc1;
        private MenuItem miMisc2;
        private MenuItem miMisc3;
        private MenuItem miMisc4;
        private MenuItem miMisc5;
        private MenuItem miMisc6;
        private MenuItem miMisc7;
        private MenuItem miMisc8;
        private MenuItem miMisc9;
        private MenuItem miMisc10;
        private ContextMenu ctxDataMenu;
        private Splitter splitter1;
        private TabPage tabNodes;
        private Panel pnlNodeTop;
        private TextBox txtNodeFilter;
        private DataTableView dtvNodes;
        private Label lblNodes;
        private Panel pnlNodeBottom;
        private DataTableView dtvNodeDetails;
        private Label lblNodeDetails;
        private ComboBox cboNodeSort;
        private Label lblNodeSort;
        private ComboBox cboNodeOrder;
        private Label lblNodeOrder;
        private Label lblNodeCount;
        private TabPage tabEdges;
        private Panel pnlEdgeTop;
        private TextBox txtEdgeFilter;
        private DataTableView dtvEdges;
        private Label lblEdges;
        private Panel pnlEdgeBottom;
        private DataTableView dtvEdgeDetails;
        private Label lblEdgeDetails;
        private ComboBox cboEdgeSort;
        private Label lblEdgeSort;
        private ComboBox cboEdgeOrder;
        private Label lblEdgeOrder;
        private Label lblEdgeCount;
        private TabPage tabResult;
        private TabControl tabData;
        private ToolBarButton tbbData;
        private MenuItem miViewData;
        private Label lblTime;
        private Label lblSteps;
        private StatusBarPanel statusBarPanel5;
        private MenuItem miMisc11;
        private CheckBox chkDirected;
        private MenuItem miMisc12;

        /// <summary>
        /// These static fields belong to the class, not to a form. Every frmMain instance reads and
        /// writes the same values, and they keep those values across form instances for the life of
        /// the process.
        /// </summary>
        public static Cursor cursor_add;
        public static int REndApp;
        public static bool ShowAlgo;
        public static bool AddDirectedEdges;
        public static bool ShowTlbMain;
        public static bool ShowTlbView;
        public static bool ShowStatusBar;
        public static PrefGUIStruct PrefGUI;
        public static PrefGenStruct PrefGen;
        public static int ImgPaintBorderW;
        public static int ImgPaintMarginW;
        public static int ImgPaintQuality;
        public static int ImgPaintCompression;
        public static int ImgPaintColorDepth;
        public static Color ImgPaintBorderColor;
        public static int Pause;
        public static lay_data laycur;
        public static int limURMB;
        public static int limURS;
        public static bool bURMB;
        public static bool bURS;

        private int X0, Y0;
        private int X1, Y1;
        private int curNode;
        private bool flagDrag;
        /// <summary>
        /// This field starts at -1 rather than the int default of 0, because 0 is a valid array
        /// index. The same pattern recurs in shownNodeIndex, editEdgeFrom, lastNode, leftRemoteNode
        /// and IndexForm_frmLabel.
        /// </summary>
        private int resizeHandleNode = -1;
        private int curEdge;
        private int scrollX;
        private int scrollY;
        private int viewWidth;
        private int viewHeight;
        private int zoomIndex;
        private Font fontTiny, fontMedium, fontBig, fontHuge;
        private Bitmap imgMain, imgView2;
        private Graphics grMain, grView, grView2;
        public string AppPath;
        /// <summary>
        /// The field has the same name as its type. Inside the class, the simple name frmExtAlgo
        /// can therefore reach both the instance field and the type's static members. The field
        /// starts as null, so any use of it needs a form assigned first.
        /// </summary>
        private frmExtAlgo frmExtAlgo = null;
        private frmGotoNode frmGNode;
        private frmAbout frmAbout;
        private frmImgFormat frmImgFormat;
        private long TotalCPU;
        private long TotalCPU2;
        private int lastX;
        private int lastY;
        private int selStartX;
        private int selStartY;
        private string oldColorTemp;
        private int TraceCol;
        private int selEndX;
        private int selEndY;
        private int highlightNode;
        private int highlightEdge;
        private int algoStep;
        private int algoSteps;
        private int curRecentNum;
        private int puiseScan;
        private int ShowF8Form_x;
        private const int DR_VIEW = 1;
        private const int DR_HIGH_OFF = -1;
        private const int DR_EDIT_GRAPH = 3;
        private const int B50AA = 25;
        /// <summary>
        /// Only the value 2 has a name in UnDo_Type. C# still allows any int to be cast to this
        /// enum, and such values simply have no name.
        /// </summary>
        public enum UnDo_Type { edges_changed = 2 }
        private string lastToolTipText;
        private int shownNodeIndex = -1;
        private bool splitHeightInitialized;
        private int editEdgeFrom = -1;
        private int editEdgeTo;
        private int pendingValidationLevel;
        private int editCellRow;
        private int editCellCol;
        private int CurrentLayout = 0;
        private bool showVertexTooltips;
        private bool hasFile;
        private bool ignoreChange;
        private int dragMode;
        private int resizeHandle;
        private int LastGeneratedW;
        private Font fontEdge;
        private Font fontEdgeBase;
        private Font fontNode;
        private Font fontNodeBase;
        private bool algoRunning;
        private long algoStartTicks;
        private long algoElapsedTicks;
        private int algoFrameDrawn;
        private bool saveAlgoFrames;
        private int editEdgeInfo;
        private int editorCenterX;
        private bool matrix_changed;
        private int editorCenterY;
        private string algoName;
        private int lastFocusRectLeft;
        private int lastFocusRectTop;
        private int lastFocusRectRight;
        private int lastFocusRectBottom;
        private int lastTreeRoot;
        private bool reading_in_progress;
        /// <summary>
        /// These are non-generic Hashtables, so keys and values are typed object and reads need a
        /// cast. The indexer returns null for a missing key instead of throwing, so a lookup result
        /// must be null-checked before casting to a value type.
        /// </summary>
        private Hashtable AllNodes = new Hashtable();
        private Hashtable SelectedNodes = new Hashtable();
        private Button btnAlgoPause;
        private CheckBox chkShowZero;
        private CheckBox chkNamesAsHeaders;
        private ComboBox cboDistVertexId;
        private ComboBox cboDistVertexName;
        private ComboBox cboCapVertexId;
        private ComboBox cboCapVertexName;
        private ContextMenu ctxGraphMenu;
        private Control DataEdit;
        private DataTableView dtvDistances;
        private DataTableView dtvDistanceRow;
        private DataTableView dtvCapacities;
        private DataTableView dtvCapacityRow;
        private Label lblAlgoName;
        private Label lblResultTitle;
        private MenuItem AlgorithmsMenu;
        private MenuItem ToolsMenu;
        private MenuItem miLayoutGrid;
        private MenuItem miNodeRunAlgorithm;
        private MenuItem miAddLoop;
        private MenuItem miRemoveLoop;
        private MenuItem miShowTooltips;
        private MenuItem miDefaultShapeEllipse;
        private MenuItem miDefaultShapeRectangle;
        private MenuItem miDefaultShapeSquare;
        private MenuItem miDefaultShapeRhombus;
        private MenuItem miDefaultShapeCircle;
        private MenuItem miLayoutFree;
        private MenuItem EditMenu;
        private MenuItem miVertexLayout;
        private MenuItem miGraphLayout1;
        private MenuItem miGraphLayout2;
        private MenuItem miGraphLayout3;
        private MenuItem miGraphLayout;
        private MenuItem miLayoutCircle;
        private MenuItem LayoutMenu;
        private MenuItem miRunAlgorithm;
        private MenuItem miLayoutBipartite;
        private MenuItem miLayoutTree;
        private MenuItem miWholeGraph;
        private MenuItem miViewModeData;
        private MenuItem miViewModeGraph;
        private MenuItem miViewModeDescription;
        private MenuItem miCutNode;
        private MenuItem miCopyNode;
        private MenuItem miEditDeleteVertices;
        private MenuItem miEditCutVertices;
        private MenuItem miEditCopyVertices;
        private MenuItem miEditPasteVertices;
        private MenuItem miAlgorithmList;
        private MenuItem miViewModeGraphData;
        private MenuItem miPasteHere;
        private MenuItem FileMenu;
        private MenuItem miArrange;
        private MenuItem miSetAsRoot;
        private MenuItem miVertexShapeRectangle;
        private MenuItem mnuAlgoAllShortestPaths;
        private MenuItem mnuClearResult;
        private MenuItem miEditDeleteAllVertices;
        private MenuItem miEditRealignView;
        private MenuItem miVertexShapeSquare;
        private MenuItem mnuAlgoMaxFlowMinCost;
        private MenuItem mnuSelectResultVertices;
        private MenuItem mnuGraphStatistics;
        private MenuItem miVertexShapeRhombus;
        private MenuItem mnuAlgoMinCut;
        private MenuItem mnuNoRecent;
        private MenuItem mnuAlgoShortestPath;
        private MenuItem miVertexShapeEllipse;
        private MenuItem miVertexShapeCircle;
        private MenuItem miStepByStep;
        private MenuItem miShowResults;
        private MenuItem mnuAlgoMaxFlow;
        private MenuItem mnuAlgoFloodFill;
        private MenuItem mnuViewRealign;
        private MenuItem mnuViewRefresh;
        private MenuItem miShowEdgeFlow;
        private MenuItem miShowEdgeCapacities;
        private MenuItem miShowEdgeWeights;
        private MenuItem miSizeToNames;
        private MenuItem ViewMenu;
        private Panel pnlEditor;
        private Panel pnlDescription;
        private Panel pnlResultInfo;
        private Panel pnlMonitor;
        private StatusBarPanel StatusBarMessage;
        private StatusBarPanel StatusBarPosition;
        private StatusBarPanel StatusBarVertexCount;
        private StatusBarPanel StatusBarGraphLayout;
        private StatusBarPanel StatusBarNodesLayout;
        private StatusBarPanel StatusBarOffset;
        private StatusBarPanel StatusBarFile;
        private StatusBarPanel StatusBarProgress;
        private TabPage tpDistances;
        private TextBox txtCellEditor;
        private TextBox txtAlgoConditions;
        private TextBox txtEdgeLabel;
        private TextBox txtNodeName;
        private ToolBarButton tbbAddVertex;
        private ToolBarButton tbbCopy;
        private ToolBarButton btnGoToNode;
        private ToolBarButton tbbPan;
        private ToolBarButton btnSelectVertex;
        private ToolBarButton tbbStepByStep;
        private ToolBarButton tbbShowResults;
        private ToolBarButton tbbZoomLevels;
        private ToolBarButton tbbPaste;
        private ToolBarButton tbbVertexLayout;
        private ToolBarButton tbbGraphLayout;
        private ToolBarButton tbbViewData;
        private ToolBarButton tbbViewGraph;
        private ToolBarButton tbbViewResult;
        private ToolBarButton tbbZoomIn;
        private ToolBarButton tbbZoomOut;
        private ToolBarButton tbbViewDescription;
        private ToolBarButton tbbDirectedEdges;
        private ToolBarButton tbbViewGraphData;
        private ToolBarButton tbbShowFlow;
        private ToolBarButton tbbShowCapacities;
        private ToolBarButton tbbShowWeights;
        private ToolBarButton tbbShowTooltips;
        private ToolBarButton tbbSizeToNames;

        /// <summary>
        /// GDI Rectangle outlines with the device context's current pen and fills with its current
        /// brush. The right and bottom coordinates are excluded: X1 = 0 and X2 = 10 cover pixels 0
        /// through 9. It returns nonzero on success.
        /// </summary>
        [DllImport("gdi32", EntryPoint = "Rectangle")]
        private static extern int Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);
        /// <summary>
        /// An hdc taken from Graphics.GetHdc must be given back with ReleaseHdc before that
        /// Graphics object draws again. Width and height are counts in device pixels starting at x
        /// and y. The result is zero on failure.
        /// </summary>
        [DllImport("gdi32", EntryPoint = "BitBlt")]
        private static extern int BitBlt(IntPtr hDestDC, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int dwRop);
        /// <summary>
        /// The returned short is negative when the key's high bit is set, which means the key was
        /// down when the current message was generated. The low bit reports the toggle state for
        /// keys such as Caps Lock.
        /// </summary>
        [DllImport("user32", EntryPoint = "GetKeyState")]
        private static extern short GetKeyState(int nVirtKey);
        /// <summary>
        /// DrawFocusRect draws by XOR. Calling it a second time with the same rectangle on the same
        /// device context erases the first drawing, and drawing any other rectangle in between
        /// leaves stray lines.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DrawFocusRect")]
        private static extern void DrawFocusRect(IntPtr hdc, RECT lpRect);
        /// <summary>
        /// Both RegCreateKey and RegOpenKey return 0 on success or a Win32 error code otherwise.
        /// Res holds a usable key handle only when the return is 0. HKey is uint because the
        /// predefined root keys have the high bit set, which fits a uint but not a positive int.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegCreateKey")]
        public static extern int RegCreateKey(uint HKey, string SubKey, out int Res);
        [DllImport("advapi32.dll", EntryPoint = "RegOpenKey")]
        public static extern int RegOpenKey(uint HKey, string SubKey, out int Res);
        /// <summary>
        /// This overload reads a 4-byte DWORD value directly into lpData. lpType reports the
        /// value's registry type, and the return is 0 on success.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx")]
        private static extern int RegQueryValueEx(int HKey, string lpValueName, int lpReserved, out int lpType, out int lpData, out int lpcbData);
        /// <summary>
        /// Passing an array element such as buf[0] by ref hands native code that element's address.
        /// The call then writes the value's bytes into the array starting from that element.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx")]
        private static extern int RegQueryValueEx(int HKey, string lpValueName, int lpReserved, out int lpType, ref byte lpData, out int lpcbData);
        /// <summary>
        /// cbData is the size of the data in bytes, not in characters or elements. dwType is the
        /// registry type code stored with the value. These overloads are public static, so code
        /// outside the form can write values without an instance.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegSetValueEx")]
        public static extern int RegSetValueEx(int HKey, string lpValueName, int Reserved, int dwType, string lpData, int cbData);
        /// <summary>
        /// The byte[] overload stores raw bytes. With an array of 4 bytes and cbData 4, exactly
        /// those 4 bytes are written.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegSetValueEx")]
        public static extern int RegSetValueEx(int HKey, string lpValueName, int Reserved, int dwType, byte[] lpData, int cbData);

        /// <summary>
        /// The bound of 8 appears in three places: this array, recentFiles and the constructor's
        /// loop. All three must change together, or the loop would index past an array.
        /// </summary>
        public MenuItem[] recent = new MenuItem[8];
        /// <summary>
        /// These are the sine and cosine of 1.3 radians, about 74.5 degrees. Each form computes
        /// them once, when its fields are initialized.
        /// </summary>
        private double dSinAux = System.Math.Sin(1.3);
        private double dCosAux = System.Math.Cos(1.3);
        public int AlgoType = -1;
        public int View = 1;
        /// <summary>
        /// Instance field initializers, including undo, frmGen, frmPref, frmReg, frmExpImp and
        /// ClipData, run before the constructor body. These objects therefore already exist when
        /// InitializeComponent starts.
        /// </summary>
        private Undo undo = new Undo(1000);
        private int Tnodec = 0;
        private string StrFile = UNTITLED;
        private int lastNode = -1;
        /// <summary>
        /// One byte per node index, from 0 to MaxN - 1, which is 999. A node index of 1000 or more
        /// would throw IndexOutOfRangeException here, so MaxN bounds how many nodes can be flagged.
        /// </summary>
        private byte[] nodeSelectedFlags = new byte[MaxN];
        private Hashtable dynNode = new Hashtable();
        private Hashtable dynEdge = new Hashtable();
        private int IndexForm_frmLabel = -1;
        private int zoomStep = 1;
        private bool flagMove = false;
        private bool flagSelect = false;
        private int editMode = 1;
        public AlgoDesc AlgoDesc = new AlgoDesc();
        private frmGenGraph frmGen = new frmGenGraph();
        private frmPrefs frmPref = new frmPrefs();
        private frmRegister frmReg = new frmRegister();
        public frmExpImp frmExpImp = new frmExpImp();
        private bool frmFinish = false;
        public bool AlgoTimeStop = false;
        private int LastChar = 0;
        private bool flagClose = false;
        private bool CloseWindow = false;
        /// <summary>
        /// The array holds 11 scales from 0.12 to 16, in ascending order. Index 4 is 1f, the
        /// unscaled view, so stepping one index down from there gives 0.75 and one index up gives
        /// 1.5.
        /// </summary>
        private float[] zoomFactors = new float[] { 0.12f, 0.25f, 0.5f, 0.75f, 1f, 1.5f, 2f, 3f, 4f, 8f, 16f };
        /// <summary>
        /// This array runs parallel to zoomFactors. Both have 11 entries, so the same index picks a
        /// scale and its flag: index 3 pairs 0.75 with 0, and index 4 pairs 1f with 1. Adding a
        /// zoom level means adding an entry to both arrays at the same position.
        /// </summary>
        private byte[] zoomTicks = new byte[] { 1, 1, 1, 0, 1, 0, 1, 0, 1, 1, 1 };
        private string[] recentFiles = new string[8];
        private bool IniFinish = false;
        private string lastSearch = "";
        private bool skipOffscreenNodes = true;
        private bool flagCursor4 = false;
        private int LastKey = 0;
        private bool ShowF8Form = false;
        private int leftRemoteNode = -1;
        /// <summary>
        /// The array is a permutation of 1 through 17, with each number appearing exactly once
        /// across its 17 entries. Editing it must keep every value present and unduplicated, or a
        /// number would be skipped or repeated.
        /// </summary>
        private int[] algoListOrder = new int[] { 1, 15, 2, 12, 17, 8, 16, 13, 14, 9, 10, 11, 3, 4, 7, 5, 6 };
        /// <summary>
        /// An instance field initializer cannot refer to instance members, so graph is reached here
        /// without this. It is read once, while the form's fields initialize, which is before the
        /// constructor body runs.
        /// </summary>
        private CopyPaste ClipData = new CopyPaste(graph);

        public frmMain()
        {
            // This call must come first: the loop below adds items to miRecent, which is null
            // until InitializeComponent sets it.
            InitializeComponent();
            // One shared handler serves every recent item, so HandleRecentClick has to tell them
            // apart from its sender.
            EventHandler recentClick = new EventHandler(HandleRecentClick);
            // The loop appends items to miRecent in index order after any items already there.
            // Among the new items, slot i therefore sits at the same position as recent[i].
            for (int i = 0; i < 8; i++)
            {
                recent[i] = new MenuItem();
                // Every item gets the same delegate instance, so one method handles clicks for all
                // eight slots.
                recent[i].Click += recentClick;
                // Each slot starts hidden, so the submenu shows none of these items until
                // something sets Visible to true.
                recent[i].Visible = false;
                miRecent.MenuItems.Add(recent[i]);
            }
            // InitializeMyComponent runs last, after the recent items exist, so any recent-file loading it
            // does can fill them.
            InitializeMyComponent();
        }

        /// <summary>
        /// Releases the designer components and the register dialog only on an explicit dispose;
        /// when called from a finalizer, disposing is false and managed objects are left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null when the designer created nothing that needed the container,
                // so it is checked before use.
                if (components != null)
                {
                    components.Dispose();
                }
                // frmReg was created by a field initializer whether or not it was ever shown. It
                // is therefore disposed unconditionally on the disposing path.
                frmReg.Dispose();
            }
            // The base call runs on both the disposing and finalizer paths, so the Form can
            // release its window handle and its own resources.
            base.Dispose(disposing);
        }
    }
}
