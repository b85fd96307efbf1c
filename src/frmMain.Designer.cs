namespace Graph_Magics
{
	public partial class frmMain
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.MainMenu1 = new System.Windows.Forms.MainMenu();
			this.FileMenu = new System.Windows.Forms.MenuItem();
			this.miFileNew = new System.Windows.Forms.MenuItem();
			this.miFileOpen = new System.Windows.Forms.MenuItem();
			this.miFileSave = new System.Windows.Forms.MenuItem();
			this.miMainSaveAs = new System.Windows.Forms.MenuItem();
			this.miAppendGraph = new System.Windows.Forms.MenuItem();
			this.miImport = new System.Windows.Forms.MenuItem();
			this.miExport = new System.Windows.Forms.MenuItem();
			this.miSaveAsImage = new System.Windows.Forms.MenuItem();
			this.miFilePageSetup = new System.Windows.Forms.MenuItem();
			this.miFilePrintPreview = new System.Windows.Forms.MenuItem();
			this.miFilePrint = new System.Windows.Forms.MenuItem();
			this.miRecent = new System.Windows.Forms.MenuItem();
			this.mnuNoRecent = new System.Windows.Forms.MenuItem();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.EditMenu = new System.Windows.Forms.MenuItem();
			this.miEditUndo = new System.Windows.Forms.MenuItem();
			this.miEditRedo = new System.Windows.Forms.MenuItem();
			this.miEditCutVertices = new System.Windows.Forms.MenuItem();
			this.miEditCopyVertices = new System.Windows.Forms.MenuItem();
			this.miEditPasteVertices = new System.Windows.Forms.MenuItem();
			this.miEditDeleteVertices = new System.Windows.Forms.MenuItem();
			this.miEditDeleteAllVertices = new System.Windows.Forms.MenuItem();
			this.miWholeGraph = new System.Windows.Forms.MenuItem();
			this.miClearAllEdges = new System.Windows.Forms.MenuItem();
			this.miCreateCompleteGraph = new System.Windows.Forms.MenuItem();
			this.miPlaceRandomly = new System.Windows.Forms.MenuItem();
			this.miEditRealignView = new System.Windows.Forms.MenuItem();
			this.miPreferences = new System.Windows.Forms.MenuItem();
			this.miResetConfiguration = new System.Windows.Forms.MenuItem();
			this.ViewMenu = new System.Windows.Forms.MenuItem();
			this.miViewModeGraph = new System.Windows.Forms.MenuItem();
			this.miViewModeData = new System.Windows.Forms.MenuItem();
			this.miViewModeGraphData = new System.Windows.Forms.MenuItem();
			this.miViewModeDescription = new System.Windows.Forms.MenuItem();
			this.miViewZoom = new System.Windows.Forms.MenuItem();
			this.miZoom12 = new System.Windows.Forms.MenuItem();
			this.miZoom25 = new System.Windows.Forms.MenuItem();
			this.miZoom50 = new System.Windows.Forms.MenuItem();
			this.miZoom75 = new System.Windows.Forms.MenuItem();
			this.miZoom100 = new System.Windows.Forms.MenuItem();
			this.miZoom150 = new System.Windows.Forms.MenuItem();
			this.miZoom200 = new System.Windows.Forms.MenuItem();
			this.miZoom300 = new System.Windows.Forms.MenuItem();
			this.miZoom400 = new System.Windows.Forms.MenuItem();
			this.miZoom800 = new System.Windows.Forms.MenuItem();
			this.miZoom1600 = new System.Windows.Forms.MenuItem();
			this.miZoomIn = new System.Windows.Forms.MenuItem();
			this.miZoomOut = new System.Windows.Forms.MenuItem();
			this.miShowEdgeWeights = new System.Windows.Forms.MenuItem();
			this.miShowEdgeCapacities = new System.Windows.Forms.MenuItem();
			this.miShowEdgeFlow = new System.Windows.Forms.MenuItem();
			this.miSizeToNames = new System.Windows.Forms.MenuItem();
			this.miShowTooltips = new System.Windows.Forms.MenuItem();
			this.miGotoNode = new System.Windows.Forms.MenuItem();
			this.mnuViewRealign = new System.Windows.Forms.MenuItem();
			this.mnuViewRefresh = new System.Windows.Forms.MenuItem();
			this.miToolbarMain = new System.Windows.Forms.MenuItem();
			this.miToolbarView = new System.Windows.Forms.MenuItem();
			this.miToolbarStatus = new System.Windows.Forms.MenuItem();
			this.LayoutMenu = new System.Windows.Forms.MenuItem();
			this.miVertexLayout = new System.Windows.Forms.MenuItem();
			this.miLayoutFree = new System.Windows.Forms.MenuItem();
			this.miLayoutCircle = new System.Windows.Forms.MenuItem();
			this.miLayoutBipartite = new System.Windows.Forms.MenuItem();
			this.miLayoutTree = new System.Windows.Forms.MenuItem();
			this.miLayoutGrid = new System.Windows.Forms.MenuItem();
			this.miGraphLayout = new System.Windows.Forms.MenuItem();
			this.miGraphLayout1 = new System.Windows.Forms.MenuItem();
			this.miGraphLayout2 = new System.Windows.Forms.MenuItem();
			this.miGraphLayout3 = new System.Windows.Forms.MenuItem();
			this.miCopyToLayout1 = new System.Windows.Forms.MenuItem();
			this.miCopyToLayout2 = new System.Windows.Forms.MenuItem();
			this.miCopyToLayout3 = new System.Windows.Forms.MenuItem();
			this.miDefaultShape = new System.Windows.Forms.MenuItem();
			this.miDefaultShapeRectangle = new System.Windows.Forms.MenuItem();
			this.miDefaultShapeEllipse = new System.Windows.Forms.MenuItem();
			this.miDefaultShapeCircle = new System.Windows.Forms.MenuItem();
			this.miDefaultShapeSquare = new System.Windows.Forms.MenuItem();
			this.miDefaultShapeRhombus = new System.Windows.Forms.MenuItem();
			this.AlgorithmsMenu = new System.Windows.Forms.MenuItem();
			this.miRunAlgorithm = new System.Windows.Forms.MenuItem();
			this.miStepByStep = new System.Windows.Forms.MenuItem();
			this.miShowResults = new System.Windows.Forms.MenuItem();
			this.ToolsMenu = new System.Windows.Forms.MenuItem();
			this.miGeneratorGraph = new System.Windows.Forms.MenuItem();
			this.miGenExt = new System.Windows.Forms.MenuItem();
			this.miHelp = new System.Windows.Forms.MenuItem();
			this.miHelpHelp = new System.Windows.Forms.MenuItem();
			this.miRegister = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.miAlgorithmList = new System.Windows.Forms.MenuItem();
			this.miAlgo1 = new System.Windows.Forms.MenuItem();
			this.miAlgo15 = new System.Windows.Forms.MenuItem();
			this.miAlgo2 = new System.Windows.Forms.MenuItem();
			this.miAlgo12 = new System.Windows.Forms.MenuItem();
			this.miAlgo17 = new System.Windows.Forms.MenuItem();
			this.miAlgo8 = new System.Windows.Forms.MenuItem();
			this.miAlgo16 = new System.Windows.Forms.MenuItem();
			this.miAlgo13 = new System.Windows.Forms.MenuItem();
			this.miAlgo14 = new System.Windows.Forms.MenuItem();
			this.miAlgo9 = new System.Windows.Forms.MenuItem();
			this.miAlgo10 = new System.Windows.Forms.MenuItem();
			this.miAlgo11 = new System.Windows.Forms.MenuItem();
			this.miAlgo3 = new System.Windows.Forms.MenuItem();
			this.miAlgo4 = new System.Windows.Forms.MenuItem();
			this.miAlgo7 = new System.Windows.Forms.MenuItem();
			this.miAlgo5 = new System.Windows.Forms.MenuItem();
			this.miAlgo6 = new System.Windows.Forms.MenuItem();
			this.ctxGraphMenu = new System.Windows.Forms.ContextMenu();
			this.mnuSelectResultVertices = new System.Windows.Forms.MenuItem();
			this.mnuGraphStatistics = new System.Windows.Forms.MenuItem();
			this.mnuClearResult = new System.Windows.Forms.MenuItem();
			this.mnuAlgoShortestPath = new System.Windows.Forms.MenuItem();
			this.mnuAlgoMaxFlow = new System.Windows.Forms.MenuItem();
			this.mnuAlgoMaxFlowMinCost = new System.Windows.Forms.MenuItem();
			this.mnuAlgoMinCut = new System.Windows.Forms.MenuItem();
			this.mnuAlgoAllShortestPaths = new System.Windows.Forms.MenuItem();
			this.mnuAlgoFloodFill = new System.Windows.Forms.MenuItem();
			this.ctxNodeMenu = new System.Windows.Forms.ContextMenu();
			this.miFromHere = new System.Windows.Forms.MenuItem();
			this.miToHere = new System.Windows.Forms.MenuItem();
			this.miClearStartEnd = new System.Windows.Forms.MenuItem();
			this.miCutNode = new System.Windows.Forms.MenuItem();
			this.miCopyNode = new System.Windows.Forms.MenuItem();
			this.miDeleteNode = new System.Windows.Forms.MenuItem();
			this.miVertexShapeRectangle = new System.Windows.Forms.MenuItem();
			this.miVertexShapeEllipse = new System.Windows.Forms.MenuItem();
			this.miVertexShapeCircle = new System.Windows.Forms.MenuItem();
			this.miVertexShapeSquare = new System.Windows.Forms.MenuItem();
			this.miVertexShapeRhombus = new System.Windows.Forms.MenuItem();
			this.miAddLoop = new System.Windows.Forms.MenuItem();
			this.miRemoveLoop = new System.Windows.Forms.MenuItem();
			this.miVertexEdges = new System.Windows.Forms.MenuItem();
			this.miVertexClearEdges = new System.Windows.Forms.MenuItem();
			this.miVertexCompleteGraph = new System.Windows.Forms.MenuItem();
			this.miVertexDeleteOutgoing = new System.Windows.Forms.MenuItem();
			this.miVertexDeleteIncoming = new System.Windows.Forms.MenuItem();
			this.miVertexClearEachOutgoing = new System.Windows.Forms.MenuItem();
			this.miArrange = new System.Windows.Forms.MenuItem();
			this.miArrangeCircle = new System.Windows.Forms.MenuItem();
			this.miArrangeBipartite = new System.Windows.Forms.MenuItem();
			this.miArrangeTree = new System.Windows.Forms.MenuItem();
			this.miArrangeGrid = new System.Windows.Forms.MenuItem();
			this.miSetAsRoot = new System.Windows.Forms.MenuItem();
			this.miBringToFront = new System.Windows.Forms.MenuItem();
			this.miSendToBack = new System.Windows.Forms.MenuItem();
			this.miNodeRunAlgorithm = new System.Windows.Forms.MenuItem();
			this.ctxGoToMenu = new System.Windows.Forms.ContextMenu();
			this.miGoToVertex = new System.Windows.Forms.MenuItem();
			this.ctxTextMenu = new System.Windows.Forms.ContextMenu();
			this.miCtxText1 = new System.Windows.Forms.MenuItem();
			this.miCtxText2 = new System.Windows.Forms.MenuItem();
			this.ToolBar1 = new System.Windows.Forms.ToolBar();
			this.tbbNew = new System.Windows.Forms.ToolBarButton();
			this.tbbOpen = new System.Windows.Forms.ToolBarButton();
			this.tbbSave = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator1 = new System.Windows.Forms.ToolBarButton();
			this.btnSelectVertex = new System.Windows.Forms.ToolBarButton();
			this.tbbAddVertex = new System.Windows.Forms.ToolBarButton();
			this.tbbPan = new System.Windows.Forms.ToolBarButton();
			this.tbbDirectedEdges = new System.Windows.Forms.ToolBarButton();
			this.tbbSizeToNames = new System.Windows.Forms.ToolBarButton();
			this.btnGoToNode = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.tbbUndo = new System.Windows.Forms.ToolBarButton();
			this.tbbRedo = new System.Windows.Forms.ToolBarButton();
			this.tbbCopy = new System.Windows.Forms.ToolBarButton();
			this.tbbPaste = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator3 = new System.Windows.Forms.ToolBarButton();
			this.tbbShowWeights = new System.Windows.Forms.ToolBarButton();
			this.tbbShowCapacities = new System.Windows.Forms.ToolBarButton();
			this.tbbShowFlow = new System.Windows.Forms.ToolBarButton();
			this.tbbShowTooltips = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator4 = new System.Windows.Forms.ToolBarButton();
			this.tbbStepByStep = new System.Windows.Forms.ToolBarButton();
			this.tbbShowResults = new System.Windows.Forms.ToolBarButton();
			this.ToolBar2 = new System.Windows.Forms.ToolBar();
			this.tbbViewGraph = new System.Windows.Forms.ToolBarButton();
			this.tbbViewData = new System.Windows.Forms.ToolBarButton();
			this.tbbViewGraphData = new System.Windows.Forms.ToolBarButton();
			this.tbbViewDescription = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator5 = new System.Windows.Forms.ToolBarButton();
			this.tbbZoomIn = new System.Windows.Forms.ToolBarButton();
			this.tbbZoomOut = new System.Windows.Forms.ToolBarButton();
			this.tbbZoomLevels = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator6 = new System.Windows.Forms.ToolBarButton();
			this.tbbVertexLayout = new System.Windows.Forms.ToolBarButton();
			this.tbbGraphLayout = new System.Windows.Forms.ToolBarButton();
			this.tbbViewResult = new System.Windows.Forms.ToolBarButton();
			this.StatusBar1 = new System.Windows.Forms.StatusBar();
			this.StatusBarFile = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarZoom = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarMessage = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarPosition = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarOffset = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarVertexCount = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarGraphLayout = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarNodesLayout = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarProgress = new System.Windows.Forms.StatusBarPanel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.algoProgressBar = new System.Windows.Forms.ProgressBar();
			this.pnlAlgo = new System.Windows.Forms.Panel();
			this.btnAlgoPause = new System.Windows.Forms.Button();
			this.btnAlgoNext = new System.Windows.Forms.Button();
			this.btnAlgoStop = new System.Windows.Forms.Button();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.txtEdgeLabel = new System.Windows.Forms.TextBox();
			this.txtNodeName = new System.Windows.Forms.TextBox();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlMonitor = new System.Windows.Forms.Panel();
			this.pnlEditor = new System.Windows.Forms.Panel();
			this.chkDirected = new System.Windows.Forms.CheckBox();
			this.chkShowZero = new System.Windows.Forms.CheckBox();
			this.chkNamesAsHeaders = new System.Windows.Forms.CheckBox();
			this.tabData = new System.Windows.Forms.TabControl();
			this.tpDistances = new System.Windows.Forms.TabPage();
			this.cboDistVertexName = new System.Windows.Forms.ComboBox();
			this.cboDistVertexId = new System.Windows.Forms.ComboBox();
			this.dtvDistanceRow = new Graph_Magics.DataTableView();
			this.dtvDistances = new Graph_Magics.DataTableView();
			this.tpCapacities = new System.Windows.Forms.TabPage();
			this.cboCapVertexName = new System.Windows.Forms.ComboBox();
			this.cboCapVertexId = new System.Windows.Forms.ComboBox();
			this.dtvCapacityRow = new Graph_Magics.DataTableView();
			this.dtvCapacities = new Graph_Magics.DataTableView();
			this.txtCellEditor = new System.Windows.Forms.TextBox();
			this.pnlResultInfo = new System.Windows.Forms.Panel();
			this.lblAlgoName = new System.Windows.Forms.Label();
			this.lblResultTitle = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.txtDataAlgoResult = new System.Windows.Forms.RichTextBox();
			this.pnlDescription = new System.Windows.Forms.Panel();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.lblDescriptionTitle = new System.Windows.Forms.Label();
			this.lblAlgoInfo1 = new System.Windows.Forms.Label();
			this.lblRestrictionsTitle = new System.Windows.Forms.Label();
			this.lblAlgoInfo2 = new System.Windows.Forms.Label();
			this.lblConditionsTitle = new System.Windows.Forms.Label();
			this.txtAlgoConditions = new System.Windows.Forms.TextBox();
			this.tmrAlgoAuto = new System.Windows.Forms.Timer(this.components);
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
			this.PageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.PrintPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.SaveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
			this.proHelp = new System.Diagnostics.Process();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarZoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarVertexCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarGraphLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarNodesLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarProgress)).BeginInit();
			this.StatusBar1.SuspendLayout();
			this.pnlAlgo.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.pnlMonitor.SuspendLayout();
			this.pnlEditor.SuspendLayout();
			this.tabData.SuspendLayout();
			this.tpDistances.SuspendLayout();
			this.tpCapacities.SuspendLayout();
			this.pnlResultInfo.SuspendLayout();
			this.pnlDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainMenu1
			// 
			this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.FileMenu,
																					  this.EditMenu,
																					  this.ViewMenu,
																					  this.LayoutMenu,
																					  this.AlgorithmsMenu,
																					  this.ToolsMenu,
																					  this.miHelp});
			// 
			// FileMenu
			// 
			this.FileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 this.miFileNew,
																				 this.miFileOpen,
																				 this.miFileSave,
																				 this.miMainSaveAs,
																				 new System.Windows.Forms.MenuItem("-"),
																				 this.miAppendGraph,
																				 this.miImport,
																				 this.miExport,
																				 new System.Windows.Forms.MenuItem("-"),
																				 this.miSaveAsImage,
																				 this.miFilePageSetup,
																				 this.miFilePrintPreview,
																				 this.miFilePrint,
																				 new System.Windows.Forms.MenuItem("-"),
																				 this.miRecent,
																				 new System.Windows.Forms.MenuItem("-"),
																				 this.miExit});
			this.FileMenu.Text = "&File";
			// 
			// miFileNew
			// 
			this.miFileNew.Text = "&New";
			this.miFileNew.Click += new System.EventHandler(this.NewGraph_Click);
			// 
			// miFileOpen
			// 
			this.miFileOpen.Text = "&Open...";
			this.miFileOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// miFileSave
			// 
			this.miFileSave.Text = "&Save";
			this.miFileSave.Click += new System.EventHandler(this.miFileSave_Click);
			// 
			// miMainSaveAs
			// 
			this.miMainSaveAs.Text = "Save &As...";
			this.miMainSaveAs.Click += new System.EventHandler(this.miMainSaveAs_Click);
			// 
			// miAppendGraph
			// 
			this.miAppendGraph.Text = "A&ppend Graph...";
			this.miAppendGraph.Click += new System.EventHandler(this.btnAppend_Click);
			// 
			// miImport
			// 
			this.miImport.Text = "&Import Graph...";
			this.miImport.Click += new System.EventHandler(this.ImportGraph_Click);
			// 
			// miExport
			// 
			this.miExport.Text = "&Export Graph...";
			this.miExport.Click += new System.EventHandler(this.ExportGraph_Click);
			// 
			// miSaveAsImage
			// 
			this.miSaveAsImage.Text = "Save as I&mage...";
			this.miSaveAsImage.Click += new System.EventHandler(this.HandlePrintToFile);
			// 
			// miFilePageSetup
			// 
			this.miFilePageSetup.Text = "Page Set&up...";
			this.miFilePageSetup.Click += new System.EventHandler(this.ShowPrintPageSetup);
			// 
			// miFilePrintPreview
			// 
			this.miFilePrintPreview.Text = "Print Pre&view...";
			this.miFilePrintPreview.Click += new System.EventHandler(this.DoPrintPreview);
			// 
			// miFilePrint
			// 
			this.miFilePrint.Text = "&Print...";
			this.miFilePrint.Click += new System.EventHandler(this.DoPrint);
			// 
			// miRecent
			// 
			this.miRecent.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuNoRecent});
			this.miRecent.Text = "&Recent Files";
			// 
			// mnuNoRecent
			// 
			this.mnuNoRecent.Enabled = false;
			this.mnuNoRecent.Text = "(none)";
			// 
			// miExit
			// 
			this.miExit.Text = "E&xit";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
			// 
			// EditMenu
			// 
			this.EditMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miEditUndo,
																			   this.miEditRedo,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.miEditCutVertices,
																			   this.miEditCopyVertices,
																			   this.miEditPasteVertices,
																			   this.miEditDeleteVertices,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.miEditDeleteAllVertices,
																			   this.miWholeGraph,
																			   this.miEditRealignView,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.miPreferences,
																			   this.miResetConfiguration});
			this.EditMenu.Text = "&Edit";
			this.EditMenu.Popup += new System.EventHandler(this.EdtMnu_Popup);
			// 
			// miEditUndo
			// 
			this.miEditUndo.Enabled = false;
			this.miEditUndo.Text = "&Undo";
			this.miEditUndo.Click += new System.EventHandler(this.UndoClick);
			// 
			// miEditRedo
			// 
			this.miEditRedo.Enabled = false;
			this.miEditRedo.Text = "&Redo";
			this.miEditRedo.Click += new System.EventHandler(this.RedoClick);
			// 
			// miEditCutVertices
			// 
			this.miEditCutVertices.Enabled = false;
			this.miEditCutVertices.Text = "Cu&t";
			this.miEditCutVertices.Click += new System.EventHandler(this.CutClick);
			// 
			// id
			// 
			this.miEditCopyVertices.Enabled = false;
			this.miEditCopyVertices.Text = "&Copy";
			this.miEditCopyVertices.Click += new System.EventHandler(this.CopyClick);
			// 
			// miEditPasteVertices
			// 
			this.miEditPasteVertices.Enabled = false;
			this.miEditPasteVertices.Text = "&Paste";
			this.miEditPasteVertices.Click += new System.EventHandler(this.PasteClick);
			// 
			// miEditDeleteVertices
			// 
			this.miEditDeleteVertices.Enabled = false;
			this.miEditDeleteVertices.Text = "&Delete Vertices";
			this.miEditDeleteVertices.Click += new System.EventHandler(this.mnuGraphDelNodes_Click);
			// 
			// miEditDeleteAllVertices
			// 
			this.miEditDeleteAllVertices.Text = "Delete &All Vertices";
			this.miEditDeleteAllVertices.Click += new System.EventHandler(this.miEditDeleteAllVertices_Click);
			// 
			// miWholeGraph
			// 
			this.miWholeGraph.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miClearAllEdges,
																			   this.miCreateCompleteGraph,
																			   this.miPlaceRandomly});
			this.miWholeGraph.Text = "Whole &Graph";
			// 
			// miClearAllEdges
			// 
			this.miClearAllEdges.Text = "Clear All Edges";
			this.miClearAllEdges.Click += new System.EventHandler(this.miClearAllEdges_Click);
			// 
			// miCreateCompleteGraph
			// 
			this.miCreateCompleteGraph.Text = "Create Complete Graph";
			this.miCreateCompleteGraph.Click += new System.EventHandler(this.miCreateCompleteGraph_Click);
			// 
			// miPlaceRandomly
			// 
			this.miPlaceRandomly.Text = "Place Vertices Randomly";
			this.miPlaceRandomly.Click += new System.EventHandler(this.MnuGraphPlaceRandomly_Click);
			// 
			// miEditRealignView
			// 
			this.miEditRealignView.Text = "Rea&lign View";
			this.miEditRealignView.Click += new System.EventHandler(this.mnuViewRealign_Click);
			// 
			// miPreferences
			// 
			this.miPreferences.Text = "Pre&ferences...";
			this.miPreferences.Click += new System.EventHandler(this.miPreferences_Click);
			// 
			// miResetConfiguration
			// 
			this.miResetConfiguration.Text = "Reset Configuration";
			this.miResetConfiguration.Click += new System.EventHandler(this.miResetConfiguration_Click);
			// 
			// ViewMenu
			// 
			this.ViewMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.miViewModeGraph,
																					 this.miViewModeData,
																					 this.miViewModeGraphData,
																					 this.miViewModeDescription,
																					 new System.Windows.Forms.MenuItem("-"),
																					 this.miViewZoom,
																					 this.miZoomIn,
																					 this.miZoomOut,
																					 new System.Windows.Forms.MenuItem("-"),
																					 this.miShowEdgeWeights,
																					 this.miShowEdgeCapacities,
																					 this.miShowEdgeFlow,
																					 this.miSizeToNames,
																					 this.miShowTooltips,
																					 new System.Windows.Forms.MenuItem("-"),
																					 this.miGotoNode,
																					 this.mnuViewRealign,
																					 this.mnuViewRefresh,
																					 new System.Windows.Forms.MenuItem("-"),
																					 this.miToolbarMain,
																					 this.miToolbarView,
																					 this.miToolbarStatus});
			this.ViewMenu.Text = "&View";
			// 
			// miViewModeGraph
			// 
			this.miViewModeGraph.Checked = true;
			this.miViewModeGraph.RadioCheck = true;
			this.miViewModeGraph.Text = "&Graph";
			this.miViewModeGraph.Click += new System.EventHandler(this.miViewModeGraph_Click);
			// 
			// miViewModeData
			// 
			this.miViewModeData.RadioCheck = true;
			this.miViewModeData.Text = "&Data";
			this.miViewModeData.Click += new System.EventHandler(this.miViewModeData_Click);
			// 
			// miViewModeGraphData
			// 
			this.miViewModeGraphData.RadioCheck = true;
			this.miViewModeGraphData.Text = "Graph &and Data";
			this.miViewModeGraphData.Click += new System.EventHandler(this.miViewModeGraphData_Click);
			// 
			// miViewModeDescription
			// 
			this.miViewModeDescription.RadioCheck = true;
			this.miViewModeDescription.Text = "D&escription";
			this.miViewModeDescription.Click += new System.EventHandler(this.miViewModeDescription_Click);
			// 
			// miViewZoom
			// 
			this.miViewZoom.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.miZoom12,
																					   this.miZoom25,
																					   this.miZoom50,
																					   this.miZoom75,
																					   this.miZoom100,
																					   this.miZoom150,
																					   this.miZoom200,
																					   this.miZoom300,
																					   this.miZoom400,
																					   this.miZoom800,
																					   this.miZoom1600});
			this.miViewZoom.Text = "&Zoom";
			// 
			// miZoom12
			// 
			this.miZoom12.RadioCheck = true;
			this.miZoom12.Text = "12%";
			this.miZoom12.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom25
			// 
			this.miZoom25.RadioCheck = true;
			this.miZoom25.Text = "25%";
			this.miZoom25.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom50
			// 
			this.miZoom50.RadioCheck = true;
			this.miZoom50.Text = "50%";
			this.miZoom50.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom75
			// 
			this.miZoom75.RadioCheck = true;
			this.miZoom75.Text = "75%";
			this.miZoom75.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom100
			// 
			this.miZoom100.Checked = true;
			this.miZoom100.RadioCheck = true;
			this.miZoom100.Text = "100%";
			this.miZoom100.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom150
			// 
			this.miZoom150.RadioCheck = true;
			this.miZoom150.Text = "150%";
			this.miZoom150.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom200
			// 
			this.miZoom200.RadioCheck = true;
			this.miZoom200.Text = "200%";
			this.miZoom200.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom300
			// 
			this.miZoom300.RadioCheck = true;
			this.miZoom300.Text = "300%";
			this.miZoom300.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom400
			// 
			this.miZoom400.RadioCheck = true;
			this.miZoom400.Text = "400%";
			this.miZoom400.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom800
			// 
			this.miZoom800.RadioCheck = true;
			this.miZoom800.Text = "800%";
			this.miZoom800.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoom1600
			// 
			this.miZoom1600.RadioCheck = true;
			this.miZoom1600.Text = "1600%";
			this.miZoom1600.Click += new System.EventHandler(this.miZoomLevel_Click);
			// 
			// miZoomIn
			// 
			this.miZoomIn.Text = "Zoom &In";
			this.miZoomIn.Click += new System.EventHandler(this.ZoomNextClick);
			// 
			// miZoomOut
			// 
			this.miZoomOut.Text = "Zoom &Out";
			this.miZoomOut.Click += new System.EventHandler(this.ZoomPreviousClick);
			// 
			// miShowEdgeWeights
			// 
			this.miShowEdgeWeights.Text = "Show Edge &Weights";
			this.miShowEdgeWeights.Click += new System.EventHandler(this.miShowEdgeWeights_Click);
			// 
			// miShowEdgeCapacities
			// 
			this.miShowEdgeCapacities.Text = "Show Edge &Capacities";
			this.miShowEdgeCapacities.Click += new System.EventHandler(this.miShowEdgeCapacities_Click);
			// 
			// miShowEdgeFlow
			// 
			this.miShowEdgeFlow.Text = "Show Edge &Flow";
			this.miShowEdgeFlow.Click += new System.EventHandler(this.miShowEdgeFlow_Click);
			// 
			// miSizeToNames
			// 
			this.miSizeToNames.Text = "Size Vertices to &Names";
			this.miSizeToNames.Click += new System.EventHandler(this.miSizeToNames_Click);
			// 
			// miShowTooltips
			// 
			this.miShowTooltips.Text = "Show Vertex &Tooltips";
			this.miShowTooltips.Click += new System.EventHandler(this.miShowTooltips_Click);
			// 
			// miGotoNode
			// 
			this.miGotoNode.Text = "Go to &Vertex...";
			this.miGotoNode.Click += new System.EventHandler(this.mnuGoTo_Click);
			// 
			// mnuViewRealign
			// 
			this.mnuViewRealign.Text = "Rea&lign View";
			this.mnuViewRealign.Click += new System.EventHandler(this.mnuViewRealign_Click);
			// 
			// mnuViewRefresh
			// 
			this.mnuViewRefresh.Text = "&Redraw";
			this.mnuViewRefresh.Click += new System.EventHandler(this.RedrawClick);
			// 
			// miToolbarMain
			// 
			this.miToolbarMain.Checked = true;
			this.miToolbarMain.Text = "&Main Toolbar";
			this.miToolbarMain.Click += new System.EventHandler(this.miToolbarMain_Click);
			// 
			// miToolbarView
			// 
			this.miToolbarView.Checked = true;
			this.miToolbarView.Text = "View Tool&bar";
			this.miToolbarView.Click += new System.EventHandler(this.mnuShowToolViewTlb_Click);
			// 
			// miToolbarStatus
			// 
			this.miToolbarStatus.Checked = true;
			this.miToolbarStatus.Text = "&Status Bar";
			this.miToolbarStatus.Click += new System.EventHandler(this.mnuShowState_Click);
			// 
			// LayoutMenu
			// 
			this.LayoutMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.miVertexLayout,
																						 this.miGraphLayout,
																						 this.miDefaultShape});
			this.LayoutMenu.Text = "&Layout";
			// 
			// miVertexLayout
			// 
			this.miVertexLayout.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miLayoutFree,
																			   this.miLayoutCircle,
																			   this.miLayoutBipartite,
																			   this.miLayoutTree,
																			   this.miLayoutGrid});
			this.miVertexLayout.Text = "&Vertex Layout";
			// 
			// miLayoutFree
			// 
			this.miLayoutFree.RadioCheck = true;
			this.miLayoutFree.Text = "&Free";
			this.miLayoutFree.Click += new System.EventHandler(this.mnuLayoutManual_Click);
			// 
			// miLayoutCircle
			// 
			this.miLayoutCircle.RadioCheck = true;
			this.miLayoutCircle.Text = "&Circle";
			this.miLayoutCircle.Click += new System.EventHandler(this.mnuLayoutCircular_Click);
			// 
			// miLayoutBipartite
			// 
			this.miLayoutBipartite.RadioCheck = true;
			this.miLayoutBipartite.Text = "&Bipartite";
			this.miLayoutBipartite.Click += new System.EventHandler(this.mnuLayoutBipartite_Click);
			// 
			// miLayoutTree
			// 
			this.miLayoutTree.RadioCheck = true;
			this.miLayoutTree.Text = "&Tree";
			this.miLayoutTree.Click += new System.EventHandler(this.mnuLayoutTree_Click);
			// 
			// miLayoutGrid
			// 
			this.miLayoutGrid.RadioCheck = true;
			this.miLayoutGrid.Text = "&Grid";
			this.miLayoutGrid.Click += new System.EventHandler(this.mnuLayoutGrid_Click);
			// 
			// miGraphLayout
			// 
			this.miGraphLayout.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miGraphLayout1,
																			   this.miGraphLayout2,
																			   this.miGraphLayout3,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.miCopyToLayout1,
																			   this.miCopyToLayout2,
																			   this.miCopyToLayout3});
			this.miGraphLayout.Text = "&Graph Layout";
			// 
			// miGraphLayout1
			// 
			this.miGraphLayout1.RadioCheck = true;
			this.miGraphLayout1.Text = "Graph Layout NR. &1";
			this.miGraphLayout1.Click += new System.EventHandler(this.miGraphLayout1_Click);
			// 
			// miGraphLayout2
			// 
			this.miGraphLayout2.RadioCheck = true;
			this.miGraphLayout2.Text = "Graph Layout NR. &2";
			this.miGraphLayout2.Click += new System.EventHandler(this.miGraphLayout2_Click);
			// 
			// miGraphLayout3
			// 
			this.miGraphLayout3.RadioCheck = true;
			this.miGraphLayout3.Text = "Graph Layout NR. &3";
			this.miGraphLayout3.Click += new System.EventHandler(this.miGraphLayout3_Click);
			// 
			// miCopyToLayout1
			// 
			this.miCopyToLayout1.Text = "Copy Current Layout to NR. 1";
			this.miCopyToLayout1.Click += new System.EventHandler(this.miCopyToLayout1_Click);
			// 
			// miCopyToLayout2
			// 
			this.miCopyToLayout2.Text = "Copy Current Layout to NR. 2";
			this.miCopyToLayout2.Click += new System.EventHandler(this.miCopyToLayout2_Click);
			// 
			// miCopyToLayout3
			// 
			this.miCopyToLayout3.Text = "Copy Current Layout to NR. 3";
			this.miCopyToLayout3.Click += new System.EventHandler(this.miCopyToLayout3_Click);
			// 
			// miDefaultShape
			// 
			this.miDefaultShape.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.miDefaultShapeRectangle,
																						   this.miDefaultShapeEllipse,
																						   this.miDefaultShapeCircle,
																						   this.miDefaultShapeSquare,
																						   this.miDefaultShapeRhombus});
			this.miDefaultShape.Text = "Default Vertex &Shape";
			// 
			// miDefaultShapeRectangle
			// 
			this.miDefaultShapeRectangle.RadioCheck = true;
			this.miDefaultShapeRectangle.Text = "&Rectangle";
			this.miDefaultShapeRectangle.Click += new System.EventHandler(this.miDefaultShape_Click);
			// 
			// miDefaultShapeEllipse
			// 
			this.miDefaultShapeEllipse.RadioCheck = true;
			this.miDefaultShapeEllipse.Text = "&Ellipse";
			this.miDefaultShapeEllipse.Click += new System.EventHandler(this.miDefaultShape_Click);
			// 
			// miDefaultShapeCircle
			// 
			this.miDefaultShapeCircle.RadioCheck = true;
			this.miDefaultShapeCircle.Text = "&Circle";
			this.miDefaultShapeCircle.Click += new System.EventHandler(this.miDefaultShape_Click);
			// 
			// miDefaultShapeSquare
			// 
			this.miDefaultShapeSquare.RadioCheck = true;
			this.miDefaultShapeSquare.Text = "&Square";
			this.miDefaultShapeSquare.Click += new System.EventHandler(this.miDefaultShape_Click);
			// 
			// miDefaultShapeRhombus
			// 
			this.miDefaultShapeRhombus.RadioCheck = true;
			this.miDefaultShapeRhombus.Text = "R&hombus";
			this.miDefaultShapeRhombus.Click += new System.EventHandler(this.miDefaultShape_Click);
			// 
			// AlgorithmsMenu
			// 
			this.AlgorithmsMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miRunAlgorithm,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.miStepByStep,
																			   this.miShowResults});
			this.AlgorithmsMenu.Text = "&Algorithms";
			// 
			// miRunAlgorithm
			// 
			this.miRunAlgorithm.Text = "&Run Algorithm";
			// 
			// miStepByStep
			// 
			this.miStepByStep.Text = "&Step by Step";
			this.miStepByStep.Click += new System.EventHandler(this.miStepByStep_Click);
			// 
			// miShowResults
			// 
			this.miShowResults.Text = "Show &Results";
			this.miShowResults.Click += new System.EventHandler(this.miShowResults_Click);
			// 
			// ToolsMenu
			// 
			this.ToolsMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miGeneratorGraph,
																			   this.miGenExt});
			this.ToolsMenu.Text = "&Tools";
			// 
			// miGeneratorGraph
			// 
			this.miGeneratorGraph.Text = "Graph &Generator...";
			this.miGeneratorGraph.Click += new System.EventHandler(this.miGeneratorGraph_Click);
			// 
			// miGenExt
			// 
			this.miGenExt.Text = "&External Graphs...";
			this.miGenExt.Click += new System.EventHandler(this.miGenExt_Click);
			// 
			// miHelp
			// 
			this.miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miHelpHelp,
																				   new System.Windows.Forms.MenuItem("-"),
																				   this.miRegister,
																				   this.miAbout});
			this.miHelp.Text = "&Help";
			// 
			// miHelpHelp
			// 
			this.miHelpHelp.Text = "&Help Topics";
			this.miHelpHelp.Click += new System.EventHandler(this.mnuShowHelp_Click);
			// 
			// miRegister
			// 
			this.miRegister.Text = "&Register...";
			this.miRegister.Click += new System.EventHandler(this.miRegister_Click);
			// 
			// miAbout
			// 
			this.miAbout.Text = "&About...";
			this.miAbout.Click += new System.EventHandler(this.mnu_About_Click);
			// 
			// miAlgorithmList
			// 
			this.miAlgorithmList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miAlgo1,
																			   this.miAlgo15,
																			   this.miAlgo2,
																			   this.miAlgo12,
																			   this.miAlgo17,
																			   this.miAlgo8,
																			   this.miAlgo16,
																			   this.miAlgo13,
																			   this.miAlgo14,
																			   this.miAlgo9,
																			   this.miAlgo10,
																			   this.miAlgo11,
																			   this.miAlgo3,
																			   this.miAlgo4,
																			   this.miAlgo7,
																			   this.miAlgo5,
																			   this.miAlgo6});
			this.miAlgorithmList.Text = "&Algorithms";
			// 
			// miAlgo1
			// 
			this.miAlgo1.Text = "Shortest Path";
			this.miAlgo1.Click += new System.EventHandler(this.miAlgoShortestPath_Click);
			// 
			// miAlgo15
			// 
			this.miAlgo15.Text = "All Shortest Paths";
			this.miAlgo15.Click += new System.EventHandler(this.miAlgoAllShortestPaths_Click);
			// 
			// miAlgo2
			// 
			this.miAlgo2.Text = "Minimal Spanning Tree";
			this.miAlgo2.Click += new System.EventHandler(this.miAlgoMinSpanTree_Click);
			// 
			// miAlgo12
			// 
			this.miAlgo12.Text = "Flood Fill";
			this.miAlgo12.Click += new System.EventHandler(this.miAlgoFloodFill_Click);
			// 
			// miAlgo17
			// 
			this.miAlgo17.Text = "Is Graph (Subgraph) Strongly Connected ?";
			this.miAlgo17.Click += new System.EventHandler(this.miAlgoIsConnected_Click);
			// 
			// miAlgo8
			// 
			this.miAlgo8.Text = "Eulerian Path/Circuit";
			this.miAlgo8.Click += new System.EventHandler(this.miAlgoEulerPath_Click);
			// 
			// miAlgo16
			// 
			this.miAlgo16.Text = "Chinese Postman Problem";
			this.miAlgo16.Click += new System.EventHandler(this.miAlgoChinesePostman_Click);
			// 
			// miAlgo13
			// 
			this.miAlgo13.Text = "Hamiltonian Path";
			this.miAlgo13.Click += new System.EventHandler(this.miAlgoHamiltonianPath_Click);
			// 
			// miAlgo14
			// 
			this.miAlgo14.Text = "Hamiltonian Circuit";
			this.miAlgo14.Click += new System.EventHandler(this.miAlgoHamiltonianCircuit_Click);
			// 
			// miAlgo9
			// 
			this.miAlgo9.Text = "Maximum Flow";
			this.miAlgo9.Click += new System.EventHandler(this.miAlgoMaxFlow_Click);
			// 
			// miAlgo10
			// 
			this.miAlgo10.Text = "Maximum Flow of Minimum Cost";
			this.miAlgo10.Click += new System.EventHandler(this.miAlgoMaxFlowMinCost_Click);
			// 
			// miAlgo11
			// 
			this.miAlgo11.Text = "Minimum Cut";
			this.miAlgo11.Click += new System.EventHandler(this.miAlgoMinCut_Click);
			// 
			// miAlgo3
			// 
			this.miAlgo3.Text = "Maximal Subset of Independent Vertices";
			this.miAlgo3.Click += new System.EventHandler(this.miAlgoMaxIndependentSet_Click);
			// 
			// miAlgo4
			// 
			this.miAlgo4.Text = "Maximum Clique (complete subgraph)";
			this.miAlgo4.Click += new System.EventHandler(this.miAlgoMaxClique_Click);
			// 
			// miAlgo7
			// 
			this.miAlgo7.Text = "Optimal Graph Coloring";
			this.miAlgo7.Click += new System.EventHandler(this.miAlgoColoring_Click);
			// 
			// miAlgo5
			// 
			this.miAlgo5.Text = "Graph Median";
			this.miAlgo5.Click += new System.EventHandler(this.miAlgoMedian_Click);
			// 
			// miAlgo6
			// 
			this.miAlgo6.Text = "Graph Center";
			this.miAlgo6.Click += new System.EventHandler(this.miAlgoCenter_Click);
			// 
			// ctxGraphMenu
			// 
			this.ctxGraphMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.mnuSelectResultVertices,
																			   this.mnuGraphStatistics,
																			   this.mnuClearResult,
																			   this.mnuAlgoShortestPath,
																			   this.mnuAlgoMaxFlow,
																			   this.mnuAlgoMaxFlowMinCost,
																			   this.mnuAlgoMinCut,
																			   this.mnuAlgoAllShortestPaths,
																			   this.mnuAlgoFloodFill,
																			   new System.Windows.Forms.MenuItem("-")});
			this.ctxGraphMenu.Popup += new System.EventHandler(this.ctxGraphMenu_Popup);
			// 
			// mnuSelectResultVertices
			// 
			this.mnuSelectResultVertices.Text = "Select &Result Vertices";
			this.mnuSelectResultVertices.Click += new System.EventHandler(this.mnuSelectResultVertices_Click);
			// 
			// mnuGraphStatistics
			// 
			this.mnuGraphStatistics.Text = "Graph\'s &Statistics...";
			this.mnuGraphStatistics.Click += new System.EventHandler(this.btnGrStats_Click);
			// 
			// mnuClearResult
			// 
			this.mnuClearResult.Text = "&Clear Result";
			this.mnuClearResult.Click += new System.EventHandler(this.mnuClearResult_Click);
			// 
			// mnuAlgoShortestPath
			// 
			this.mnuAlgoShortestPath.Text = "Shortest Path";
			this.mnuAlgoShortestPath.Click += new System.EventHandler(this.miAlgoShortestPath_Click);
			// 
			// mnuAlgoMaxFlow
			// 
			this.mnuAlgoMaxFlow.Text = "Maximum Flow";
			this.mnuAlgoMaxFlow.Click += new System.EventHandler(this.miAlgoMaxFlow_Click);
			// 
			// mnuAlgoMaxFlowMinCost
			// 
			this.mnuAlgoMaxFlowMinCost.Text = "Maximum Flow of Minimum Cost";
			this.mnuAlgoMaxFlowMinCost.Click += new System.EventHandler(this.miAlgoMaxFlowMinCost_Click);
			// 
			// mnuAlgoMinCut
			// 
			this.mnuAlgoMinCut.Text = "Minimum Cut";
			this.mnuAlgoMinCut.Click += new System.EventHandler(this.miAlgoMinCut_Click);
			// 
			// mnuAlgoAllShortestPaths
			// 
			this.mnuAlgoAllShortestPaths.Text = "All Shortest Paths";
			this.mnuAlgoAllShortestPaths.Click += new System.EventHandler(this.miAlgoAllShortestPaths_Click);
			// 
			// mnuAlgoFloodFill
			// 
			this.mnuAlgoFloodFill.Text = "Flood Fill";
			this.mnuAlgoFloodFill.Click += new System.EventHandler(this.miAlgoFloodFill_Click);
			// 
			// ctxNodeMenu
			// 
			this.ctxNodeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.miFromHere,
																						this.miToHere,
																						this.miClearStartEnd,
																						new System.Windows.Forms.MenuItem("-"),
																						this.miCutNode,
																						this.miCopyNode,
																						this.miDeleteNode,
																						new System.Windows.Forms.MenuItem("-"),
																						this.miVertexShapeRectangle,
																						this.miVertexShapeEllipse,
																						this.miVertexShapeCircle,
																						this.miVertexShapeSquare,
																						this.miVertexShapeRhombus,
																						new System.Windows.Forms.MenuItem("-"),
																						this.miAddLoop,
																						this.miRemoveLoop,
																						this.miVertexEdges,
																						new System.Windows.Forms.MenuItem("-"),
																						this.miArrange,
																						this.miSetAsRoot,
																						this.miBringToFront,
																						this.miSendToBack,
																						new System.Windows.Forms.MenuItem("-"),
																						this.miNodeRunAlgorithm});
			this.ctxNodeMenu.Popup += new System.EventHandler(this.ctxNodeMenu_Popup);
			// 
			// miFromHere
			// 
			this.miFromHere.Text = "Set as &Start Vertex";
			this.miFromHere.Click += new System.EventHandler(this.mnuSetAsEntry_Click);
			// 
			// miToHere
			// 
			this.miToHere.Text = "Set as &End Vertex";
			this.miToHere.Click += new System.EventHandler(this.mnuSetAsExit_Click);
			// 
			// miClearStartEnd
			// 
			this.miClearStartEnd.Text = "Clear Start and End Vertex";
			this.miClearStartEnd.Click += new System.EventHandler(this.miClearStartEnd_Click);
			// 
			// miCutNode
			// 
			this.miCutNode.Enabled = false;
			this.miCutNode.Text = "Cu&t";
			this.miCutNode.Click += new System.EventHandler(this.CutClick);
			// 
			// miCopyNode
			// 
			this.miCopyNode.Enabled = false;
			this.miCopyNode.Text = "&Copy";
			this.miCopyNode.Click += new System.EventHandler(this.CopyClick);
			// 
			// miDeleteNode
			// 
			this.miDeleteNode.Text = "&Delete Vertices";
			this.miDeleteNode.Click += new System.EventHandler(this.mnuGraphDelNodes_Click);
			// 
			// miVertexShapeRectangle
			// 
			this.miVertexShapeRectangle.RadioCheck = true;
			this.miVertexShapeRectangle.Text = "&Rectangle";
			this.miVertexShapeRectangle.Click += new System.EventHandler(this.miVertexShape_Click);
			// 
			// miVertexShapeEllipse
			// 
			this.miVertexShapeEllipse.RadioCheck = true;
			this.miVertexShapeEllipse.Text = "E&llipse";
			this.miVertexShapeEllipse.Click += new System.EventHandler(this.miVertexShape_Click);
			// 
			// miVertexShapeCircle
			// 
			this.miVertexShapeCircle.RadioCheck = true;
			this.miVertexShapeCircle.Text = "C&ircle";
			this.miVertexShapeCircle.Click += new System.EventHandler(this.miVertexShapeCircleOrSquare_Click);
			// 
			// miVertexShapeSquare
			// 
			this.miVertexShapeSquare.RadioCheck = true;
			this.miVertexShapeSquare.Text = "S&quare";
			this.miVertexShapeSquare.Click += new System.EventHandler(this.miVertexShapeCircleOrSquare_Click);
			// 
			// miVertexShapeRhombus
			// 
			this.miVertexShapeRhombus.RadioCheck = true;
			this.miVertexShapeRhombus.Text = "R&hombus";
			this.miVertexShapeRhombus.Click += new System.EventHandler(this.miVertexShape_Click);
			// 
			// miAddLoop
			// 
			this.miAddLoop.Text = "Add Loop (Self-Edge)";
			this.miAddLoop.Click += new System.EventHandler(this.mnuAddLoop_Click);
			// 
			// miRemoveLoop
			// 
			this.miRemoveLoop.Text = "Remove Loop (Self-Edge)";
			this.miRemoveLoop.Click += new System.EventHandler(this.mnuRemoveLoop_Click);
			// 
			// miVertexEdges
			// 
			this.miVertexEdges.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.miVertexClearEdges,
																						  this.miVertexCompleteGraph,
																						  this.miVertexDeleteOutgoing,
																						  this.miVertexDeleteIncoming,
																						  this.miVertexClearEachOutgoing});
			this.miVertexEdges.Text = "Ed&ges";
			// 
			// miVertexClearEdges
			// 
			this.miVertexClearEdges.Text = "Clear All Edges";
			this.miVertexClearEdges.Click += new System.EventHandler(this.miVertexClearEdges_Click);
			// 
			// miVertexCompleteGraph
			// 
			this.miVertexCompleteGraph.Text = "Create Complete Graph";
			this.miVertexCompleteGraph.Click += new System.EventHandler(this.miVertexCompleteGraph_Click);
			// 
			// miVertexDeleteOutgoing
			// 
			this.miVertexDeleteOutgoing.Text = "Delete Out-Going Edges";
			this.miVertexDeleteOutgoing.Click += new System.EventHandler(this.miVertexDeleteOutgoing_Click);
			// 
			// miVertexDeleteIncoming
			// 
			this.miVertexDeleteIncoming.Text = "Delete Incoming Edges";
			this.miVertexDeleteIncoming.Click += new System.EventHandler(this.miVertexDeleteIncoming_Click);
			// 
			// miVertexClearEachOutgoing
			// 
			this.miVertexClearEachOutgoing.Text = "Clear Out-Going Edges of Each Vertex";
			this.miVertexClearEachOutgoing.Click += new System.EventHandler(this.miVertexClearEachOutgoing_Click);
			// 
			// miArrange
			// 
			this.miArrange.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.miArrangeCircle,
																						   this.miArrangeBipartite,
																						   this.miArrangeTree,
																						   this.miArrangeGrid});
			this.miArrange.Text = "&Arrange";
			// 
			// miArrangeCircle
			// 
			this.miArrangeCircle.Text = "Arrange in Circle";
			this.miArrangeCircle.Click += new System.EventHandler(this.mnuArrangeCircle_Click);
			// 
			// miArrangeBipartite
			// 
			this.miArrangeBipartite.Text = "Arrange in Bipartite";
			this.miArrangeBipartite.Click += new System.EventHandler(this.mnuArrangeBipartite_Click);
			// 
			// miArrangeTree
			// 
			this.miArrangeTree.Text = "Arrange in Tree";
			this.miArrangeTree.Click += new System.EventHandler(this.mnuArrangeOrg_Click);
			// 
			// miArrangeGrid
			// 
			this.miArrangeGrid.Text = "Arrange in Grid";
			this.miArrangeGrid.Click += new System.EventHandler(this.mnuArrangeGrid_Click);
			// 
			// miSetAsRoot
			// 
			this.miSetAsRoot.Text = "Set Vertex as &Root of the Tree";
			this.miSetAsRoot.Click += new System.EventHandler(this.mnuSetAsRoot_Click);
			// 
			// miBringToFront
			// 
			this.miBringToFront.Text = "Bring to &Front";
			this.miBringToFront.Click += new System.EventHandler(this.mnuBringToFront_Click);
			// 
			// miSendToBack
			// 
			this.miSendToBack.Text = "Send to &Back";
			this.miSendToBack.Click += new System.EventHandler(this.mnuSendToBack_Click);
			// 
			// miNodeRunAlgorithm
			// 
			this.miNodeRunAlgorithm.Text = "Run &Algorithm";
			// 
			// ctxGoToMenu
			// 
			this.ctxGoToMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.miGoToVertex});
			// 
			// miGoToVertex
			// 
			this.miGoToVertex.Text = "Go to &Vertex...";
			this.miGoToVertex.Click += new System.EventHandler(this.mnuGoTo_Click);
			// 
			// ctxTextMenu
			// 
			this.ctxTextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.miCtxText1,
																						this.miCtxText2});
			// 
			// miCtxText1
			// 
			this.miCtxText1.Text = "&Copy";
			this.miCtxText1.Click += new System.EventHandler(this.miCtxCopyText_Click);
			// 
			// miCtxText2
			// 
			this.miCtxText2.Text = "Copy as &RTF";
			this.miCtxText2.Click += new System.EventHandler(this.miCtxCopyRtf_Click);
			// 
			// ToolBar1
			// 
			this.ToolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.ToolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tbbNew,
																						this.tbbOpen,
																						this.tbbSave,
																						this.tbbSeparator1,
																						this.btnSelectVertex,
																						this.tbbAddVertex,
																						this.tbbPan,
																						this.tbbDirectedEdges,
																						this.tbbSizeToNames,
																						this.btnGoToNode,
																						this.tbbSeparator2,
																						this.tbbUndo,
																						this.tbbRedo,
																						this.tbbCopy,
																						this.tbbPaste,
																						this.tbbSeparator3,
																						this.tbbShowWeights,
																						this.tbbShowCapacities,
																						this.tbbShowFlow,
																						this.tbbShowTooltips,
																						this.tbbSeparator4,
																						this.tbbStepByStep,
																						this.tbbShowResults});
			this.ToolBar1.DropDownArrows = false;
			this.ToolBar1.Location = new System.Drawing.Point(0, 0);
			this.ToolBar1.Name = "ToolBar1";
			this.ToolBar1.ShowToolTips = true;
			this.ToolBar1.Size = new System.Drawing.Size(1000, 28);
			this.ToolBar1.TabIndex = 0;
			this.ToolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.ToolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.HandleToolbarClick);
			// 
			// tbbNew
			// 
			this.tbbNew.Tag = "New";
			this.tbbNew.Text = "New";
			this.tbbNew.ToolTipText = "New Graph";
			// 
			// tbbOpen
			// 
			this.tbbOpen.Tag = "Open";
			this.tbbOpen.Text = "Open";
			this.tbbOpen.ToolTipText = "Open Graph";
			// 
			// tbbSave
			// 
			this.tbbSave.Tag = "Save";
			this.tbbSave.Text = "Save";
			this.tbbSave.ToolTipText = "Save Graph";
			// 
			// tbbSeparator1
			// 
			this.tbbSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator1.Tag = "";
			// 
			// btnSelectVertex
			// 
			this.btnSelectVertex.Pushed = true;
			this.btnSelectVertex.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btnSelectVertex.Tag = "Pointer";
			this.btnSelectVertex.Text = "Select";
			this.btnSelectVertex.ToolTipText = "Select and Move Vertices";
			// 
			// tbbAddVertex
			// 
			this.tbbAddVertex.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbAddVertex.Tag = "Add";
			this.tbbAddVertex.Text = "Add";
			this.tbbAddVertex.ToolTipText = "Add Vertices";
			// 
			// tbbPan
			// 
			this.tbbPan.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbPan.Tag = "Pan";
			this.tbbPan.Text = "Pan";
			this.tbbPan.ToolTipText = "Pan the View";
			// 
			// tbbDirectedEdges
			// 
			this.tbbDirectedEdges.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbDirectedEdges.Tag = "AddDirectedEdges";
			this.tbbDirectedEdges.Text = "Directed";
			this.tbbDirectedEdges.ToolTipText = "Add Directed Edges";
			// 
			// tbbSizeToNames
			// 
			this.tbbSizeToNames.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbSizeToNames.Tag = "MatchName";
			this.tbbSizeToNames.Text = "Fit Names";
			this.tbbSizeToNames.ToolTipText = "Size Vertices to Names";
			// 
			// btnGoToNode
			// 
			this.btnGoToNode.DropDownMenu = this.ctxGoToMenu;
			this.btnGoToNode.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.btnGoToNode.Tag = "GoToNode";
			this.btnGoToNode.Text = "Go to";
			this.btnGoToNode.ToolTipText = "Go to Vertex";
			// 
			// tbbSeparator2
			// 
			this.tbbSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator2.Tag = "";
			// 
			// tbbUndo
			// 
			this.tbbUndo.Enabled = false;
			this.tbbUndo.Tag = "Undo";
			this.tbbUndo.Text = "Undo";
			this.tbbUndo.ToolTipText = "Undo";
			// 
			// tbbRedo
			// 
			this.tbbRedo.Enabled = false;
			this.tbbRedo.Tag = "Redo";
			this.tbbRedo.Text = "Redo";
			this.tbbRedo.ToolTipText = "Redo";
			// 
			// tbbCopy
			// 
			this.tbbCopy.Enabled = false;
			this.tbbCopy.Tag = "Copy";
			this.tbbCopy.Text = "Copy";
			this.tbbCopy.ToolTipText = "Copy Vertices";
			// 
			// tbbPaste
			// 
			this.tbbPaste.Enabled = false;
			this.tbbPaste.Tag = "Paste";
			this.tbbPaste.Text = "Paste";
			this.tbbPaste.ToolTipText = "Paste Vertices";
			// 
			// tbbSeparator3
			// 
			this.tbbSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator3.Tag = "";
			// 
			// tbbShowWeights
			// 
			this.tbbShowWeights.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbShowWeights.Tag = "ShowWeights";
			this.tbbShowWeights.Text = "Weights";
			this.tbbShowWeights.ToolTipText = "Show Edge Weights";
			// 
			// tbbShowCapacities
			// 
			this.tbbShowCapacities.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbShowCapacities.Tag = "ShowCaps";
			this.tbbShowCapacities.Text = "Capacities";
			this.tbbShowCapacities.ToolTipText = "Show Edge Capacities";
			// 
			// tbbShowFlow
			// 
			this.tbbShowFlow.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbShowFlow.Tag = "ShowLabels";
			this.tbbShowFlow.Text = "Flow";
			this.tbbShowFlow.ToolTipText = "Show Edge Flow";
			// 
			// tbbShowTooltips
			// 
			this.tbbShowTooltips.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbShowTooltips.Tag = "ShowTooltips";
			this.tbbShowTooltips.Text = "Tooltips";
			this.tbbShowTooltips.ToolTipText = "Show Vertex Tooltips";
			// 
			// tbbSeparator4
			// 
			this.tbbSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator4.Tag = "";
			// 
			// tbbStepByStep
			// 
			this.tbbStepByStep.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbStepByStep.Tag = "StepByStep";
			this.tbbStepByStep.Text = "Steps";
			this.tbbStepByStep.ToolTipText = "Step by Step";
			// 
			// tbbShowResults
			// 
			this.tbbShowResults.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbShowResults.Tag = "ShowResults";
			this.tbbShowResults.Text = "Results";
			this.tbbShowResults.ToolTipText = "Show Results";
			// 
			// ToolBar2
			// 
			this.ToolBar2.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.ToolBar2.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.tbbViewGraph,
																						this.tbbViewData,
																						this.tbbViewGraphData,
																						this.tbbViewDescription,
																						this.tbbSeparator5,
																						this.tbbZoomIn,
																						this.tbbZoomOut,
																						this.tbbZoomLevels,
																						this.tbbSeparator6,
																						this.tbbVertexLayout,
																						this.tbbGraphLayout});
			this.ToolBar2.DropDownArrows = false;
			this.ToolBar2.Location = new System.Drawing.Point(0, 28);
			this.ToolBar2.Name = "ToolBar2";
			this.ToolBar2.ShowToolTips = true;
			this.ToolBar2.Size = new System.Drawing.Size(1000, 28);
			this.ToolBar2.TabIndex = 1;
			this.ToolBar2.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.ToolBar2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.HandleToolbarClick);
			// 
			// tbbViewGraph
			// 
			this.tbbViewGraph.Pushed = true;
			this.tbbViewGraph.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbViewGraph.Tag = "ViewGraph";
			this.tbbViewGraph.Text = "Graph";
			this.tbbViewGraph.ToolTipText = "View the Graph";
			// 
			// tbbViewData
			// 
			this.tbbViewData.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbViewData.Tag = "ViewData";
			this.tbbViewData.Text = "Data";
			this.tbbViewData.ToolTipText = "View the Data";
			// 
			// tbbViewGraphData
			// 
			this.tbbViewGraphData.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbViewGraphData.Tag = "ViewGraphData";
			this.tbbViewGraphData.Text = "Graph and Data";
			this.tbbViewGraphData.ToolTipText = "View the Graph and the Data";
			// 
			// tbbViewDescription
			// 
			this.tbbViewDescription.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.tbbViewDescription.Tag = "ViewDesc";
			this.tbbViewDescription.Text = "Description";
			this.tbbViewDescription.ToolTipText = "View the Algorithm Descriptions";
			// 
			// tbbSeparator5
			// 
			this.tbbSeparator5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator5.Tag = "";
			// 
			// tbbZoomIn
			// 
			this.tbbZoomIn.Tag = "ZoomIn";
			this.tbbZoomIn.Text = "Zoom In";
			this.tbbZoomIn.ToolTipText = "Zoom In";
			// 
			// tbbZoomOut
			// 
			this.tbbZoomOut.Tag = "ZoomOut";
			this.tbbZoomOut.Text = "Zoom Out";
			this.tbbZoomOut.ToolTipText = "Zoom Out";
			// 
			// tbbZoomLevels
			// 
			this.tbbZoomLevels.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbZoomLevels.Tag = "Zoom";
			this.tbbZoomLevels.Text = "Zoom";
			this.tbbZoomLevels.ToolTipText = "Zoom Levels";
			// 
			// tbbSeparator6
			// 
			this.tbbSeparator6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator6.Tag = "";
			// 
			// tbbVertexLayout
			// 
			this.tbbVertexLayout.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbVertexLayout.Tag = "VertexLayout";
			this.tbbVertexLayout.Text = "Vertex Layout";
			this.tbbVertexLayout.ToolTipText = "Vertex Layout";
			// 
			// tbbGraphLayout
			// 
			this.tbbGraphLayout.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.tbbGraphLayout.Tag = "GraphLayout";
			this.tbbGraphLayout.Text = "Graph Layout";
			this.tbbGraphLayout.ToolTipText = "Graph Layout";
			// 
			// tbbViewResult
			// 
			this.tbbViewResult.Tag = "ViewGraphData";
			this.tbbViewResult.Text = "Result";
			// 
			// StatusBar1
			// 
			this.StatusBar1.Controls.Add(this.lblStatus);
			this.StatusBar1.Controls.Add(this.algoProgressBar);
			this.StatusBar1.Location = new System.Drawing.Point(0, 678);
			this.StatusBar1.Name = "StatusBar1";
			this.StatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.StatusBarFile,
																						  this.StatusBarZoom,
																						  this.StatusBarMessage,
																						  this.StatusBarPosition,
																						  this.StatusBarOffset,
																						  this.StatusBarVertexCount,
																						  this.StatusBarGraphLayout,
																						  this.StatusBarNodesLayout,
																						  this.StatusBarProgress});
			this.StatusBar1.ShowPanels = true;
			this.StatusBar1.Size = new System.Drawing.Size(1000, 22);
			this.StatusBar1.TabIndex = 2;
			// 
			// StatusBarFile
			// 
			this.StatusBarFile.Text = "untitled";
			this.StatusBarFile.ToolTipText = "Graph File";
			this.StatusBarFile.Width = 150;
			// 
			// StatusBarZoom
			// 
			this.StatusBarZoom.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.StatusBarZoom.Text = "100%";
			this.StatusBarZoom.ToolTipText = "Zoom";
			this.StatusBarZoom.Width = 50;
			// 
			// StatusBarMessage
			// 
			this.StatusBarMessage.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.StatusBarMessage.Width = 100;
			// 
			// StatusBarPosition
			// 
			this.StatusBarPosition.Text = "Position: 0 , 0";
			this.StatusBarPosition.Width = 120;
			// 
			// StatusBarOffset
			// 
			this.StatusBarOffset.Text = "Offset: 0 , 0";
			this.StatusBarOffset.Width = 110;
			// 
			// StatusBarVertexCount
			// 
			this.StatusBarVertexCount.Text = "Vertices in graph: 0";
			this.StatusBarVertexCount.Width = 130;
			// 
			// StatusBarGraphLayout
			// 
			this.StatusBarGraphLayout.Text = "Graph Layout: NR. 1";
			this.StatusBarGraphLayout.Width = 130;
			// 
			// StatusBarNodesLayout
			// 
			this.StatusBarNodesLayout.Text = "Nodes Layout: FREE";
			this.StatusBarNodesLayout.Width = 160;
			// 
			// StatusBarProgress
			// 
			this.StatusBarProgress.MinWidth = 0;
			this.StatusBarProgress.Width = 0;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(204, 4);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 13);
			this.lblStatus.TabIndex = 0;
			this.lblStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblStatus_MouseDown);
			this.lblStatus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblStatus_MouseUp);
			// 
			// algoProgressBar
			// 
			this.algoProgressBar.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.algoProgressBar.Location = new System.Drawing.Point(832, 4);
			this.algoProgressBar.Maximum = 1000;
			this.algoProgressBar.Name = "algoProgressBar";
			this.algoProgressBar.Size = new System.Drawing.Size(150, 15);
			this.algoProgressBar.TabIndex = 1;
			this.algoProgressBar.Visible = false;
			// 
			// pnlAlgo
			// 
			this.pnlAlgo.Controls.Add(this.btnAlgoPause);
			this.pnlAlgo.Controls.Add(this.btnAlgoNext);
			this.pnlAlgo.Controls.Add(this.btnAlgoStop);
			this.pnlAlgo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlAlgo.Location = new System.Drawing.Point(0, 648);
			this.pnlAlgo.Name = "pnlAlgo";
			this.pnlAlgo.Size = new System.Drawing.Size(1000, 30);
			this.pnlAlgo.TabIndex = 3;
			this.pnlAlgo.Visible = false;
			// 
			// btnAlgoPause
			// 
			this.btnAlgoPause.Location = new System.Drawing.Point(4, 4);
			this.btnAlgoPause.Name = "btnAlgoPause";
			this.btnAlgoPause.Size = new System.Drawing.Size(80, 22);
			this.btnAlgoPause.TabIndex = 0;
			this.btnAlgoPause.Text = "Pause";
			this.btnAlgoPause.Click += new System.EventHandler(this.btnAlgoPause_Click);
			// 
			// btnAlgoNext
			// 
			this.btnAlgoNext.Location = new System.Drawing.Point(88, 4);
			this.btnAlgoNext.Name = "btnAlgoNext";
			this.btnAlgoNext.Size = new System.Drawing.Size(80, 22);
			this.btnAlgoNext.TabIndex = 1;
			this.btnAlgoNext.Text = "Next Step";
			this.btnAlgoNext.Click += new System.EventHandler(this.btnAlgoNext_Click);
			// 
			// btnAlgoStop
			// 
			this.btnAlgoStop.Location = new System.Drawing.Point(172, 4);
			this.btnAlgoStop.Name = "btnAlgoStop";
			this.btnAlgoStop.Size = new System.Drawing.Size(80, 22);
			this.btnAlgoStop.TabIndex = 2;
			this.btnAlgoStop.Text = "Stop";
			this.btnAlgoStop.Click += new System.EventHandler(this.btnAlgoStop_Click);
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.White;
			this.pnlMain.Controls.Add(this.txtEdgeLabel);
			this.pnlMain.Controls.Add(this.txtNodeName);
			this.pnlMain.Location = new System.Drawing.Point(0, 56);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(1000, 622);
			this.pnlMain.TabIndex = 4;
			this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMain_Paint);
			this.pnlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseDown);
			this.pnlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseMove);
			this.pnlMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseUp);
			// 
			// txtEdgeLabel
			// 
			this.txtEdgeLabel.Location = new System.Drawing.Point(0, 0);
			this.txtEdgeLabel.Name = "txtEdgeLabel";
			this.txtEdgeLabel.Size = new System.Drawing.Size(40, 20);
			this.txtEdgeLabel.TabIndex = 0;
			this.txtEdgeLabel.Text = "";
			this.txtEdgeLabel.Visible = false;
			this.txtEdgeLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEdgeLabel_KeyDown);
			this.txtEdgeLabel.TextChanged += new System.EventHandler(this.txtEdgeLabel_TextChanged);
			// 
			// txtNodeName
			// 
			this.txtNodeName.Location = new System.Drawing.Point(0, 0);
			this.txtNodeName.Multiline = true;
			this.txtNodeName.Name = "txtNodeName";
			this.txtNodeName.Size = new System.Drawing.Size(40, 20);
			this.txtNodeName.TabIndex = 1;
			this.txtNodeName.Text = "";
			this.txtNodeName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNodeName.Visible = false;
			this.txtNodeName.TextChanged += new System.EventHandler(this.txtNodeName_TextChanged);
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Location = new System.Drawing.Point(0, 664);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(986, 14);
			this.hScrollBar1.TabIndex = 5;
			this.hScrollBar1.Visible = false;
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(986, 56);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(14, 608);
			this.vScrollBar1.TabIndex = 6;
			this.vScrollBar1.Visible = false;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 445);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(1000, 3);
			this.splitter1.TabIndex = 7;
			this.splitter1.TabStop = false;
			this.splitter1.Visible = false;
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.Splitter_Moved);
			// 
			// pnlMonitor
			// 
			this.pnlMonitor.Controls.Add(this.pnlEditor);
			this.pnlMonitor.Controls.Add(this.pnlResultInfo);
			this.pnlMonitor.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlMonitor.Location = new System.Drawing.Point(0, 448);
			this.pnlMonitor.Name = "pnlMonitor";
			this.pnlMonitor.Size = new System.Drawing.Size(1000, 230);
			this.pnlMonitor.TabIndex = 8;
			this.pnlMonitor.Visible = false;
			// 
			// pnlEditor
			// 
			this.pnlEditor.Controls.Add(this.chkDirected);
			this.pnlEditor.Controls.Add(this.chkShowZero);
			this.pnlEditor.Controls.Add(this.chkNamesAsHeaders);
			this.pnlEditor.Controls.Add(this.tabData);
			this.pnlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEditor.Location = new System.Drawing.Point(0, 0);
			this.pnlEditor.Name = "pnlEditor";
			this.pnlEditor.Size = new System.Drawing.Size(1000, 230);
			this.pnlEditor.TabIndex = 0;
			// 
			// chkDirected
			// 
			this.chkDirected.Location = new System.Drawing.Point(8, 2);
			this.chkDirected.Name = "chkDirected";
			this.chkDirected.Size = new System.Drawing.Size(200, 20);
			this.chkDirected.TabIndex = 0;
			this.chkDirected.Text = "Edited edges are directed";
			// 
			// chkShowZero
			// 
			this.chkShowZero.Location = new System.Drawing.Point(216, 2);
			this.chkShowZero.Name = "chkShowZero";
			this.chkShowZero.Size = new System.Drawing.Size(200, 20);
			this.chkShowZero.TabIndex = 1;
			this.chkShowZero.Text = "Show 0 for missing edges";
			this.chkShowZero.CheckedChanged += new System.EventHandler(this.ZeroDisplayChanged);
			// 
			// chkNamesAsHeaders
			// 
			this.chkNamesAsHeaders.Location = new System.Drawing.Point(424, 2);
			this.chkNamesAsHeaders.Name = "chkNamesAsHeaders";
			this.chkNamesAsHeaders.Size = new System.Drawing.Size(240, 20);
			this.chkNamesAsHeaders.TabIndex = 2;
			this.chkNamesAsHeaders.Text = "Vertex names as column headers";
			this.chkNamesAsHeaders.CheckedChanged += new System.EventHandler(this.ColumnNamesChanged);
			// 
			// tabData
			// 
			this.tabData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tabData.Controls.Add(this.tpDistances);
			this.tabData.Controls.Add(this.tpCapacities);
			this.tabData.Location = new System.Drawing.Point(0, 24);
			this.tabData.Name = "tabData";
			this.tabData.SelectedIndex = 0;
			this.tabData.Size = new System.Drawing.Size(1000, 206);
			this.tabData.TabIndex = 3;
			// 
			// tpDistances
			// 
			this.tpDistances.Controls.Add(this.cboDistVertexName);
			this.tpDistances.Controls.Add(this.cboDistVertexId);
			this.tpDistances.Controls.Add(this.dtvDistanceRow);
			this.tpDistances.Controls.Add(this.dtvDistances);
			this.tpDistances.Location = new System.Drawing.Point(4, 22);
			this.tpDistances.Name = "tpDistances";
			this.tpDistances.Size = new System.Drawing.Size(992, 180);
			this.tpDistances.TabIndex = 0;
			this.tpDistances.Text = "Distances";
			// 
			// cboDistVertexName
			// 
			this.cboDistVertexName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDistVertexName.Location = new System.Drawing.Point(4, 4);
			this.cboDistVertexName.Name = "cboDistVertexName";
			this.cboDistVertexName.Size = new System.Drawing.Size(160, 21);
			this.cboDistVertexName.TabIndex = 0;
			this.ToolTip1.SetToolTip(this.cboDistVertexName, "Vertex by name");
			this.cboDistVertexName.SelectedIndexChanged += new System.EventHandler(this.NodeComboChanged);
			// 
			// cboDistVertexId
			// 
			this.cboDistVertexId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDistVertexId.Location = new System.Drawing.Point(168, 4);
			this.cboDistVertexId.Name = "cboDistVertexId";
			this.cboDistVertexId.Size = new System.Drawing.Size(80, 21);
			this.cboDistVertexId.TabIndex = 1;
			this.ToolTip1.SetToolTip(this.cboDistVertexId, "Vertex by ID");
			this.cboDistVertexId.SelectedIndexChanged += new System.EventHandler(this.NodeComboChanged);
			// 
			// dtvDistanceRow
			// 
			this.dtvDistanceRow.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dtvDistanceRow.Location = new System.Drawing.Point(4, 28);
			this.dtvDistanceRow.Name = "dtvDistanceRow";
			this.dtvDistanceRow.Size = new System.Drawing.Size(984, 44);
			this.dtvDistanceRow.TabIndex = 2;
			this.dtvDistanceRow.ItemClick += new Graph_Magics.DataTableView.ItemClickHandler(this.TableCellClicked);
			this.dtvDistanceRow.ColumnResize += new Graph_Magics.DataTableView.ColumnResizeHandler(this.TableColumnResized);
			this.dtvDistanceRow.ScrollHorizontal += new Graph_Magics.DataTableView.ScrollHorizontalHandler(this.TableScrolledHorizontal);
			this.dtvDistanceRow.ScrollVertical += new Graph_Magics.DataTableView.ScrollVerticalHandler(this.TableScrolledVertical);
			// 
			// dtvDistances
			// 
			this.dtvDistances.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dtvDistances.Controls.Add(this.txtCellEditor);
			this.dtvDistances.Location = new System.Drawing.Point(4, 76);
			this.dtvDistances.Name = "dtvDistances";
			this.dtvDistances.Size = new System.Drawing.Size(984, 100);
			this.dtvDistances.TabIndex = 3;
			this.dtvDistances.ItemClick += new Graph_Magics.DataTableView.ItemClickHandler(this.TableCellClicked);
			this.dtvDistances.ColumnResize += new Graph_Magics.DataTableView.ColumnResizeHandler(this.TableColumnResized);
			this.dtvDistances.ScrollHorizontal += new Graph_Magics.DataTableView.ScrollHorizontalHandler(this.TableScrolledHorizontal);
			this.dtvDistances.ScrollVertical += new Graph_Magics.DataTableView.ScrollVerticalHandler(this.TableScrolledVertical);
			// 
			// txtCellEditor
			// 
			this.txtCellEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCellEditor.Location = new System.Drawing.Point(0, 0);
			this.txtCellEditor.Name = "txtCellEditor";
			this.txtCellEditor.Size = new System.Drawing.Size(50, 20);
			this.txtCellEditor.TabIndex = 0;
			this.txtCellEditor.Text = "";
			this.txtCellEditor.Visible = false;
			// 
			// tpCapacities
			// 
			this.tpCapacities.Controls.Add(this.cboCapVertexName);
			this.tpCapacities.Controls.Add(this.cboCapVertexId);
			this.tpCapacities.Controls.Add(this.dtvCapacityRow);
			this.tpCapacities.Controls.Add(this.dtvCapacities);
			this.tpCapacities.Location = new System.Drawing.Point(4, 22);
			this.tpCapacities.Name = "tpCapacities";
			this.tpCapacities.Size = new System.Drawing.Size(992, 180);
			this.tpCapacities.TabIndex = 1;
			this.tpCapacities.Text = "Capacities";
			// 
			// cboCapVertexName
			// 
			this.cboCapVertexName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCapVertexName.Location = new System.Drawing.Point(4, 4);
			this.cboCapVertexName.Name = "cboCapVertexName";
			this.cboCapVertexName.Size = new System.Drawing.Size(160, 21);
			this.cboCapVertexName.TabIndex = 0;
			this.ToolTip1.SetToolTip(this.cboCapVertexName, "Vertex by name");
			this.cboCapVertexName.SelectedIndexChanged += new System.EventHandler(this.NodeComboChanged);
			// 
			// cboCapVertexId
			// 
			this.cboCapVertexId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCapVertexId.Location = new System.Drawing.Point(168, 4);
			this.cboCapVertexId.Name = "cboCapVertexId";
			this.cboCapVertexId.Size = new System.Drawing.Size(80, 21);
			this.cboCapVertexId.TabIndex = 1;
			this.ToolTip1.SetToolTip(this.cboCapVertexId, "Vertex by ID");
			this.cboCapVertexId.SelectedIndexChanged += new System.EventHandler(this.NodeComboChanged);
			// 
			// dtvCapacityRow
			// 
			this.dtvCapacityRow.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dtvCapacityRow.Location = new System.Drawing.Point(4, 28);
			this.dtvCapacityRow.Name = "dtvCapacityRow";
			this.dtvCapacityRow.Size = new System.Drawing.Size(984, 44);
			this.dtvCapacityRow.TabIndex = 2;
			this.dtvCapacityRow.ItemClick += new Graph_Magics.DataTableView.ItemClickHandler(this.TableCellClicked);
			this.dtvCapacityRow.ColumnResize += new Graph_Magics.DataTableView.ColumnResizeHandler(this.TableColumnResized);
			this.dtvCapacityRow.ScrollHorizontal += new Graph_Magics.DataTableView.ScrollHorizontalHandler(this.TableScrolledHorizontal);
			this.dtvCapacityRow.ScrollVertical += new Graph_Magics.DataTableView.ScrollVerticalHandler(this.TableScrolledVertical);
			// 
			// dtvCapacities
			// 
			this.dtvCapacities.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dtvCapacities.Location = new System.Drawing.Point(4, 76);
			this.dtvCapacities.Name = "dtvCapacities";
			this.dtvCapacities.Size = new System.Drawing.Size(984, 100);
			this.dtvCapacities.TabIndex = 3;
			this.dtvCapacities.ItemClick += new Graph_Magics.DataTableView.ItemClickHandler(this.TableCellClicked);
			this.dtvCapacities.ColumnResize += new Graph_Magics.DataTableView.ColumnResizeHandler(this.TableColumnResized);
			this.dtvCapacities.ScrollHorizontal += new Graph_Magics.DataTableView.ScrollHorizontalHandler(this.TableScrolledHorizontal);
			this.dtvCapacities.ScrollVertical += new Graph_Magics.DataTableView.ScrollVerticalHandler(this.TableScrolledVertical);
			// 
			// pnlResultInfo
			// 
			this.pnlResultInfo.Controls.Add(this.lblAlgoName);
			this.pnlResultInfo.Controls.Add(this.lblResultTitle);
			this.pnlResultInfo.Controls.Add(this.lblTime);
			this.pnlResultInfo.Controls.Add(this.txtDataAlgoResult);
			this.pnlResultInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlResultInfo.Location = new System.Drawing.Point(0, 0);
			this.pnlResultInfo.Name = "pnlResultInfo";
			this.pnlResultInfo.Size = new System.Drawing.Size(1000, 230);
			this.pnlResultInfo.TabIndex = 1;
			this.pnlResultInfo.Visible = false;
			this.pnlResultInfo.Resize += new System.EventHandler(this.pnlResultInfo_Resize);
			// 
			// lblAlgoName
			// 
			this.lblAlgoName.AutoSize = true;
			this.lblAlgoName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblAlgoName.Location = new System.Drawing.Point(4, 4);
			this.lblAlgoName.Name = "lblAlgoName";
			this.lblAlgoName.Size = new System.Drawing.Size(0, 13);
			this.lblAlgoName.TabIndex = 0;
			// 
			// lblResultTitle
			// 
			this.lblResultTitle.AutoSize = true;
			this.lblResultTitle.Location = new System.Drawing.Point(4, 22);
			this.lblResultTitle.Name = "lblResultTitle";
			this.lblResultTitle.Size = new System.Drawing.Size(48, 13);
			this.lblResultTitle.TabIndex = 1;
			this.lblResultTitle.Text = "RESULT";
			this.lblResultTitle.Resize += new System.EventHandler(this.AlignMatrixLabel);
			// 
			// lblTime
			// 
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(57, 22);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(0, 13);
			this.lblTime.TabIndex = 2;
			this.lblTime.Visible = false;
			// 
			// txtDataAlgoResult
			// 
			this.txtDataAlgoResult.BackColor = System.Drawing.SystemColors.Window;
			this.txtDataAlgoResult.ContextMenu = this.ctxTextMenu;
			this.txtDataAlgoResult.Location = new System.Drawing.Point(0, 40);
			this.txtDataAlgoResult.Name = "txtDataAlgoResult";
			this.txtDataAlgoResult.ReadOnly = true;
			this.txtDataAlgoResult.Size = new System.Drawing.Size(1000, 190);
			this.txtDataAlgoResult.TabIndex = 3;
			this.txtDataAlgoResult.Text = "";
			// 
			// pnlDescription
			// 
			this.pnlDescription.Controls.Add(this.comboBox1);
			this.pnlDescription.Controls.Add(this.lblDescriptionTitle);
			this.pnlDescription.Controls.Add(this.lblAlgoInfo1);
			this.pnlDescription.Controls.Add(this.lblRestrictionsTitle);
			this.pnlDescription.Controls.Add(this.lblAlgoInfo2);
			this.pnlDescription.Controls.Add(this.lblConditionsTitle);
			this.pnlDescription.Controls.Add(this.txtAlgoConditions);
			this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDescription.Location = new System.Drawing.Point(0, 56);
			this.pnlDescription.Name = "pnlDescription";
			this.pnlDescription.Size = new System.Drawing.Size(1000, 622);
			this.pnlDescription.TabIndex = 9;
			this.pnlDescription.Visible = false;
			this.pnlDescription.Resize += new System.EventHandler(this.pnlDescription_Resize);
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(8, 8);
			this.comboBox1.MaxDropDownItems = 17;
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(320, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.AlgorithmChanged);
			// 
			// lblDescriptionTitle
			// 
			this.lblDescriptionTitle.Location = new System.Drawing.Point(8, 40);
			this.lblDescriptionTitle.Name = "lblDescriptionTitle";
			this.lblDescriptionTitle.Size = new System.Drawing.Size(88, 16);
			this.lblDescriptionTitle.TabIndex = 1;
			this.lblDescriptionTitle.Text = "Description:";
			// 
			// lblAlgoInfo1
			// 
			this.lblAlgoInfo1.Location = new System.Drawing.Point(100, 40);
			this.lblAlgoInfo1.Name = "lblAlgoInfo1";
			this.lblAlgoInfo1.Size = new System.Drawing.Size(900, 48);
			this.lblAlgoInfo1.TabIndex = 2;
			// 
			// lblRestrictionsTitle
			// 
			this.lblRestrictionsTitle.Location = new System.Drawing.Point(8, 92);
			this.lblRestrictionsTitle.Name = "lblRestrictionsTitle";
			this.lblRestrictionsTitle.Size = new System.Drawing.Size(88, 16);
			this.lblRestrictionsTitle.TabIndex = 3;
			this.lblRestrictionsTitle.Text = "Restrictions:";
			// 
			// lblAlgoInfo2
			// 
			this.lblAlgoInfo2.Location = new System.Drawing.Point(100, 92);
			this.lblAlgoInfo2.Name = "lblAlgoInfo2";
			this.lblAlgoInfo2.Size = new System.Drawing.Size(900, 32);
			this.lblAlgoInfo2.TabIndex = 4;
			// 
			// lblConditionsTitle
			// 
			this.lblConditionsTitle.Location = new System.Drawing.Point(8, 128);
			this.lblConditionsTitle.Name = "lblConditionsTitle";
			this.lblConditionsTitle.Size = new System.Drawing.Size(88, 16);
			this.lblConditionsTitle.TabIndex = 5;
			this.lblConditionsTitle.Text = "Conditions:";
			// 
			// it
			// 
			this.txtAlgoConditions.BackColor = System.Drawing.SystemColors.Control;
			this.txtAlgoConditions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtAlgoConditions.Location = new System.Drawing.Point(100, 128);
			this.txtAlgoConditions.Multiline = true;
			this.txtAlgoConditions.Name = "txtAlgoConditions";
			this.txtAlgoConditions.ReadOnly = true;
			this.txtAlgoConditions.Size = new System.Drawing.Size(900, 494);
			this.txtAlgoConditions.TabIndex = 6;
			this.txtAlgoConditions.Text = "";
			// 
			// tmrAlgoAuto
			// 
			this.tmrAlgoAuto.Tick += new System.EventHandler(this.tmrAlgoAuto_Tick);
			// 
			// PrintDocument1
			// 
			this.PrintDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintPage);
			// 
			// OpenFileDialog1
			// 
			this.OpenFileDialog1.Filter = "All files (*.*)|*.*";
			this.OpenFileDialog1.Title = "Open Graph";
			// 
			// SaveFileDialog1
			// 
			this.SaveFileDialog1.Filter = "All files (*.*)|*.*";
			this.SaveFileDialog1.Title = "Save Graph";
			// 
			// SaveFileDialog2
			// 
			this.SaveFileDialog2.DefaultExt = "png";
			this.SaveFileDialog2.Filter = "PNG (*.png)|*.png|BMP (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|GIF (*.gif)|*.gif|TIFF (*.tiff)|*.tiff";
			this.SaveFileDialog2.Title = "Save as Image";
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.pnlDescription);
			this.Controls.Add(this.pnlMonitor);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.ToolBar2);
			this.Controls.Add(this.ToolBar1);
			this.Controls.Add(this.pnlAlgo);
			this.Controls.Add(this.StatusBar1);
			this.DataEdit = this.tabData;
			this.KeyPreview = true;
			this.Menu = this.MainMenu1;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseWheel);
			this.Resize += new System.EventHandler(this.frmMain_Resize);
			((System.ComponentModel.ISupportInitialize)(this.StatusBarFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarVertexCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarGraphLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarNodesLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarProgress)).EndInit();
			this.StatusBar1.ResumeLayout(false);
			this.pnlAlgo.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.pnlMonitor.ResumeLayout(false);
			this.pnlEditor.ResumeLayout(false);
			this.tabData.ResumeLayout(false);
			this.tpDistances.ResumeLayout(false);
			this.tpCapacities.ResumeLayout(false);
			this.pnlResultInfo.ResumeLayout(false);
			this.pnlDescription.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.MenuItem miAppendGraph;
		private System.Windows.Forms.MenuItem miSaveAsImage;
		private System.Windows.Forms.MenuItem miClearAllEdges;
		private System.Windows.Forms.MenuItem miCreateCompleteGraph;
		private System.Windows.Forms.MenuItem miPlaceRandomly;
		private System.Windows.Forms.MenuItem miResetConfiguration;
		private System.Windows.Forms.MenuItem miZoom12;
		private System.Windows.Forms.MenuItem miZoom25;
		private System.Windows.Forms.MenuItem miZoom50;
		private System.Windows.Forms.MenuItem miZoom75;
		private System.Windows.Forms.MenuItem miZoom100;
		private System.Windows.Forms.MenuItem miZoom150;
		private System.Windows.Forms.MenuItem miZoom200;
		private System.Windows.Forms.MenuItem miZoom300;
		private System.Windows.Forms.MenuItem miZoom400;
		private System.Windows.Forms.MenuItem miZoom800;
		private System.Windows.Forms.MenuItem miZoom1600;
		private System.Windows.Forms.MenuItem miCopyToLayout1;
		private System.Windows.Forms.MenuItem miCopyToLayout2;
		private System.Windows.Forms.MenuItem miCopyToLayout3;
		private System.Windows.Forms.MenuItem miDefaultShape;
		private System.Windows.Forms.MenuItem miClearStartEnd;
		private System.Windows.Forms.MenuItem miVertexEdges;
		private System.Windows.Forms.MenuItem miVertexClearEdges;
		private System.Windows.Forms.MenuItem miVertexCompleteGraph;
		private System.Windows.Forms.MenuItem miVertexDeleteOutgoing;
		private System.Windows.Forms.MenuItem miVertexDeleteIncoming;
		private System.Windows.Forms.MenuItem miVertexClearEachOutgoing;
		private System.Windows.Forms.MenuItem miArrangeCircle;
		private System.Windows.Forms.MenuItem miArrangeBipartite;
		private System.Windows.Forms.MenuItem miArrangeTree;
		private System.Windows.Forms.MenuItem miArrangeGrid;
		private System.Windows.Forms.MenuItem miBringToFront;
		private System.Windows.Forms.MenuItem miSendToBack;
		private System.Windows.Forms.ContextMenu ctxGoToMenu;
		private System.Windows.Forms.MenuItem miGoToVertex;
		private System.Windows.Forms.ToolBarButton tbbSeparator1;
		private System.Windows.Forms.ToolBarButton tbbSeparator2;
		private System.Windows.Forms.ToolBarButton tbbSeparator3;
		private System.Windows.Forms.ToolBarButton tbbSeparator4;
		private System.Windows.Forms.ToolBarButton tbbSeparator5;
		private System.Windows.Forms.ToolBarButton tbbSeparator6;
		private System.Windows.Forms.TabPage tpCapacities;
		private System.Windows.Forms.Label lblDescriptionTitle;
		private System.Windows.Forms.Label lblRestrictionsTitle;
		private System.Windows.Forms.Label lblConditionsTitle;
	}
}
