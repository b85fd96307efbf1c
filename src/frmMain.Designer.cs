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
			this.MnM1 = new System.Windows.Forms.MenuItem();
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
			this.ce = new System.Windows.Forms.MenuItem();
			this.miEditUndo = new System.Windows.Forms.MenuItem();
			this.miEditRedo = new System.Windows.Forms.MenuItem();
			this.ic = new System.Windows.Forms.MenuItem();
			this.id = new System.Windows.Forms.MenuItem();
			this.ie = new System.Windows.Forms.MenuItem();
			this.ia = new System.Windows.Forms.MenuItem();
			this.mnuEditPaste = new System.Windows.Forms.MenuItem();
			this.en = new System.Windows.Forms.MenuItem();
			this.miClearAllEdges = new System.Windows.Forms.MenuItem();
			this.miCreateCompleteGraph = new System.Windows.Forms.MenuItem();
			this.miPlaceRandomly = new System.Windows.Forms.MenuItem();
			this.mnuEditRemoveMarks = new System.Windows.Forms.MenuItem();
			this.miPreferences = new System.Windows.Forms.MenuItem();
			this.miResetConfiguration = new System.Windows.Forms.MenuItem();
			this.ViewMenu = new System.Windows.Forms.MenuItem();
			this.gd = new System.Windows.Forms.MenuItem();
			this.gc = new System.Windows.Forms.MenuItem();
			this.kb = new System.Windows.Forms.MenuItem();
			this.hl = new System.Windows.Forms.MenuItem();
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
			this.pmTggCRD_Weights = new System.Windows.Forms.MenuItem();
			this.pmTggCRD_Distance = new System.Windows.Forms.MenuItem();
			this.pmTggCRD_Capacity = new System.Windows.Forms.MenuItem();
			this.pmViewNoName = new System.Windows.Forms.MenuItem();
			this.btnSnapMove = new System.Windows.Forms.MenuItem();
			this.miGotoNode = new System.Windows.Forms.MenuItem();
			this.mnuViewRealign = new System.Windows.Forms.MenuItem();
			this.mnuViewRefresh = new System.Windows.Forms.MenuItem();
			this.miToolbarMain = new System.Windows.Forms.MenuItem();
			this.miToolbarView = new System.Windows.Forms.MenuItem();
			this.miToolbarStatus = new System.Windows.Forms.MenuItem();
			this.DataAlgoMenu = new System.Windows.Forms.MenuItem();
			this.cg = new System.Windows.Forms.MenuItem();
			this.CC0A1 = new System.Windows.Forms.MenuItem();
			this.cm = new System.Windows.Forms.MenuItem();
			this.du = new System.Windows.Forms.MenuItem();
			this.em = new System.Windows.Forms.MenuItem();
			this.BC0AA = new System.Windows.Forms.MenuItem();
			this.cl = new System.Windows.Forms.MenuItem();
			this.ch = new System.Windows.Forms.MenuItem();
			this.ci = new System.Windows.Forms.MenuItem();
			this.cj = new System.Windows.Forms.MenuItem();
			this.miCopyToLayout1 = new System.Windows.Forms.MenuItem();
			this.miCopyToLayout2 = new System.Windows.Forms.MenuItem();
			this.miCopyToLayout3 = new System.Windows.Forms.MenuItem();
			this.miDefaultShape = new System.Windows.Forms.MenuItem();
			this.buttonNSCircle = new System.Windows.Forms.MenuItem();
			this.buttonNSBoxProd = new System.Windows.Forms.MenuItem();
			this.buttonNSRect = new System.Windows.Forms.MenuItem();
			this.buttonNSEllipse = new System.Windows.Forms.MenuItem();
			this.buttonNSHexagon = new System.Windows.Forms.MenuItem();
			this.aw = new System.Windows.Forms.MenuItem();
			this.dp = new System.Windows.Forms.MenuItem();
			this.mnuShowAlgo = new System.Windows.Forms.MenuItem();
			this.mnuShowProcess = new System.Windows.Forms.MenuItem();
			this.ax = new System.Windows.Forms.MenuItem();
			this.miGeneratorGraph = new System.Windows.Forms.MenuItem();
			this.miGenExt = new System.Windows.Forms.MenuItem();
			this.miHelp = new System.Windows.Forms.MenuItem();
			this.miHelpHelp = new System.Windows.Forms.MenuItem();
			this.miRegister = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.jc = new System.Windows.Forms.MenuItem();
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
			this.bx = new System.Windows.Forms.ContextMenu();
			this.mnuGraphSelectAll = new System.Windows.Forms.MenuItem();
			this.mnuGraphStatistics = new System.Windows.Forms.MenuItem();
			this.MnuEditClearEdges = new System.Windows.Forms.MenuItem();
			this.MnuPathNode = new System.Windows.Forms.MenuItem();
			this.MnuStart_Node = new System.Windows.Forms.MenuItem();
			this.MnuExit_Node = new System.Windows.Forms.MenuItem();
			this.MnuModifyNode = new System.Windows.Forms.MenuItem();
			this.MnuDisowns = new System.Windows.Forms.MenuItem();
			this.MnuTraverse = new System.Windows.Forms.MenuItem();
			this.ctxNodeMenu = new System.Windows.Forms.ContextMenu();
			this.miFromHere = new System.Windows.Forms.MenuItem();
			this.miToHere = new System.Windows.Forms.MenuItem();
			this.miClearStartEnd = new System.Windows.Forms.MenuItem();
			this.hx = new System.Windows.Forms.MenuItem();
			this.hz = new System.Windows.Forms.MenuItem();
			this.miDeleteNode = new System.Windows.Forms.MenuItem();
			this.mnuCircle = new System.Windows.Forms.MenuItem();
			this.mnuPentagon = new System.Windows.Forms.MenuItem();
			this.mnuRect = new System.Windows.Forms.MenuItem();
			this.mnuEllipse = new System.Windows.Forms.MenuItem();
			this.mnuHexagon = new System.Windows.Forms.MenuItem();
			this.btnSetAsLoop = new System.Windows.Forms.MenuItem();
			this.btnSetAsNotLoop = new System.Windows.Forms.MenuItem();
			this.miVertexEdges = new System.Windows.Forms.MenuItem();
			this.miVertexClearEdges = new System.Windows.Forms.MenuItem();
			this.miVertexCompleteGraph = new System.Windows.Forms.MenuItem();
			this.miVertexDeleteOutgoing = new System.Windows.Forms.MenuItem();
			this.miVertexDeleteIncoming = new System.Windows.Forms.MenuItem();
			this.miVertexRemoveAllEdges = new System.Windows.Forms.MenuItem();
			this.mnuAddRmvArrow = new System.Windows.Forms.MenuItem();
			this.miArrangeCircle = new System.Windows.Forms.MenuItem();
			this.miArrangeBipartite = new System.Windows.Forms.MenuItem();
			this.miArrangeTree = new System.Windows.Forms.MenuItem();
			this.miArrangeGrid = new System.Windows.Forms.MenuItem();
			this.mnuBatchAlgo = new System.Windows.Forms.MenuItem();
			this.miBringToFront = new System.Windows.Forms.MenuItem();
			this.miSendToBack = new System.Windows.Forms.MenuItem();
			this.bp = new System.Windows.Forms.MenuItem();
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
			this.az = new System.Windows.Forms.ToolBarButton();
			this.btnMoveNodes = new System.Windows.Forms.ToolBarButton();
			this.ij = new System.Windows.Forms.ToolBarButton();
			this.mnuNoNodeName = new System.Windows.Forms.ToolBarButton();
			this.btnGoToNode = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator2 = new System.Windows.Forms.ToolBarButton();
			this.tbbUndo = new System.Windows.Forms.ToolBarButton();
			this.tbbRedo = new System.Windows.Forms.ToolBarButton();
			this.B71AA = new System.Windows.Forms.ToolBarButton();
			this.C71A1 = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator3 = new System.Windows.Forms.ToolBarButton();
			this.menu_ShowEdgeWeights = new System.Windows.Forms.ToolBarButton();
			this.menu_ShowEdgeDistances = new System.Windows.Forms.ToolBarButton();
			this.menu_ShowEdgeCapacities = new System.Windows.Forms.ToolBarButton();
			this.mnuEditSnapMove = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator4 = new System.Windows.Forms.ToolBarButton();
			this.btnShowAlgo = new System.Windows.Forms.ToolBarButton();
			this.btnShowProcess = new System.Windows.Forms.ToolBarButton();
			this.ToolBar2 = new System.Windows.Forms.ToolBar();
			this.fl = new System.Windows.Forms.ToolBarButton();
			this.fk = new System.Windows.Forms.ToolBarButton();
			this.ka = new System.Windows.Forms.ToolBarButton();
			this.hm = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator5 = new System.Windows.Forms.ToolBarButton();
			this.fx = new System.Windows.Forms.ToolBarButton();
			this.fy = new System.Windows.Forms.ToolBarButton();
			this.C21A1 = new System.Windows.Forms.ToolBarButton();
			this.tbbSeparator6 = new System.Windows.Forms.ToolBarButton();
			this.eg = new System.Windows.Forms.ToolBarButton();
			this.eh = new System.Windows.Forms.ToolBarButton();
			this.fo = new System.Windows.Forms.ToolBarButton();
			this.StatusBar1 = new System.Windows.Forms.StatusBar();
			this.ke = new System.Windows.Forms.StatusBarPanel();
			this.StatusBarZoom = new System.Windows.Forms.StatusBarPanel();
			this.B01AA = new System.Windows.Forms.StatusBarPanel();
			this.dq = new System.Windows.Forms.StatusBarPanel();
			this.ff = new System.Windows.Forms.StatusBarPanel();
			this.dr = new System.Windows.Forms.StatusBarPanel();
			this.es = new System.Windows.Forms.StatusBarPanel();
			this.et = new System.Windows.Forms.StatusBarPanel();
			this.ToolTipPanel = new System.Windows.Forms.StatusBarPanel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.algoProgressBar = new System.Windows.Forms.ProgressBar();
			this.pnlAlgo = new System.Windows.Forms.Panel();
			this.dz = new System.Windows.Forms.Button();
			this.btnAlgoNext = new System.Windows.Forms.Button();
			this.btnAlgoStop = new System.Windows.Forms.Button();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.txtEdges = new System.Windows.Forms.TextBox();
			this.txtNodeNo = new System.Windows.Forms.TextBox();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.hmonitor = new System.Windows.Forms.Panel();
			this.fedit = new System.Windows.Forms.Panel();
			this.chkDirected = new System.Windows.Forms.CheckBox();
			this.fu = new System.Windows.Forms.CheckBox();
			this.kg = new System.Windows.Forms.CheckBox();
			this.tabData = new System.Windows.Forms.TabControl();
			this.je = new System.Windows.Forms.TabPage();
			this.jm = new System.Windows.Forms.ComboBox();
			this.jk = new System.Windows.Forms.ComboBox();
			this.ji = new Graph_Magics.DataTableView();
			this.jf = new Graph_Magics.DataTableView();
			this.tpCapacities = new System.Windows.Forms.TabPage();
			this.jx = new System.Windows.Forms.ComboBox();
			this.jv = new System.Windows.Forms.ComboBox();
			this.jt = new Graph_Magics.DataTableView();
			this.jq = new Graph_Magics.DataTableView();
			this.CB1A1 = new System.Windows.Forms.TextBox();
			this.hinfo = new System.Windows.Forms.Panel();
			this.hq = new System.Windows.Forms.Label();
			this.kd = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.txtDataAlgoResult = new System.Windows.Forms.RichTextBox();
			this.hg = new System.Windows.Forms.Panel();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.lblDescriptionTitle = new System.Windows.Forms.Label();
			this.lblAlgoInfo1 = new System.Windows.Forms.Label();
			this.lblRestrictionsTitle = new System.Windows.Forms.Label();
			this.lblAlgoInfo2 = new System.Windows.Forms.Label();
			this.lblConditionsTitle = new System.Windows.Forms.Label();
			this.it = new System.Windows.Forms.TextBox();
			this.tmrAlgoAuto = new System.Windows.Forms.Timer(this.components);
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.PrintDocument1 = new System.Drawing.Printing.PrintDocument();
			this.PageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.PrintPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.SaveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
			this.proHelp = new System.Diagnostics.Process();
			((System.ComponentModel.ISupportInitialize)(this.ke)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarZoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.B01AA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dq)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.es)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.et)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolTipPanel)).BeginInit();
			this.StatusBar1.SuspendLayout();
			this.pnlAlgo.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.hmonitor.SuspendLayout();
			this.fedit.SuspendLayout();
			this.tabData.SuspendLayout();
			this.je.SuspendLayout();
			this.tpCapacities.SuspendLayout();
			this.hinfo.SuspendLayout();
			this.hg.SuspendLayout();
			this.SuspendLayout();
			// 
			// MainMenu1
			// 
			this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.MnM1,
																					  this.ce,
																					  this.ViewMenu,
																					  this.DataAlgoMenu,
																					  this.aw,
																					  this.ax,
																					  this.miHelp});
			// 
			// MnM1
			// 
			this.MnM1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
			this.MnM1.Text = "&File";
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
			this.miFileSave.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// miMainSaveAs
			// 
			this.miMainSaveAs.Text = "Save &As...";
			this.miMainSaveAs.Click += new System.EventHandler(this.btnNewAs_Click);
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
			this.miExit.Click += new System.EventHandler(this.np);
			// 
			// ce
			// 
			this.ce.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miEditUndo,
																			   this.miEditRedo,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.ic,
																			   this.id,
																			   this.ie,
																			   this.ia,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.mnuEditPaste,
																			   this.en,
																			   this.mnuEditRemoveMarks,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.miPreferences,
																			   this.miResetConfiguration});
			this.ce.Text = "&Edit";
			this.ce.Popup += new System.EventHandler(this.EdtMnu_Popup);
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
			// ic
			// 
			this.ic.Enabled = false;
			this.ic.Text = "Cu&t";
			this.ic.Click += new System.EventHandler(this.CutClick);
			// 
			// id
			// 
			this.id.Enabled = false;
			this.id.Text = "&Copy";
			this.id.Click += new System.EventHandler(this.CopyClick);
			// 
			// ie
			// 
			this.ie.Enabled = false;
			this.ie.Text = "&Paste";
			this.ie.Click += new System.EventHandler(this.PasteClick);
			// 
			// ia
			// 
			this.ia.Enabled = false;
			this.ia.Text = "&Delete Vertices";
			this.ia.Click += new System.EventHandler(this.mnuGraphDelNodes_Click);
			// 
			// mnuEditPaste
			// 
			this.mnuEditPaste.Text = "Delete &All Vertices";
			this.mnuEditPaste.Click += new System.EventHandler(this.MnuGraph_Delete_Click);
			// 
			// en
			// 
			this.en.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miClearAllEdges,
																			   this.miCreateCompleteGraph,
																			   this.miPlaceRandomly});
			this.en.Text = "Whole &Graph";
			// 
			// miClearAllEdges
			// 
			this.miClearAllEdges.Text = "Clear All Edges";
			this.miClearAllEdges.Click += new System.EventHandler(this.MnuArrgCST_ClearEdges_Click);
			// 
			// miCreateCompleteGraph
			// 
			this.miCreateCompleteGraph.Text = "Create Complete Graph";
			this.miCreateCompleteGraph.Click += new System.EventHandler(this.MnuArrgCST_CreateComplGraph_Click);
			// 
			// miPlaceRandomly
			// 
			this.miPlaceRandomly.Text = "Place Vertices Randomly";
			this.miPlaceRandomly.Click += new System.EventHandler(this.MnuGraphPlaceRandomly_Click);
			// 
			// mnuEditRemoveMarks
			// 
			this.mnuEditRemoveMarks.Text = "Rea&lign View";
			this.mnuEditRemoveMarks.Click += new System.EventHandler(this.rglView_Click);
			// 
			// miPreferences
			// 
			this.miPreferences.Text = "Pre&ferences...";
			this.miPreferences.Click += new System.EventHandler(this.EdtMnuPrefs_Click);
			// 
			// miResetConfiguration
			// 
			this.miResetConfiguration.Text = "Reset Configuration";
			this.miResetConfiguration.Click += new System.EventHandler(this.dflCfgMnu_Click);
			// 
			// ViewMenu
			// 
			this.ViewMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.gd,
																					 this.gc,
																					 this.kb,
																					 this.hl,
																					 new System.Windows.Forms.MenuItem("-"),
																					 this.miViewZoom,
																					 this.miZoomIn,
																					 this.miZoomOut,
																					 new System.Windows.Forms.MenuItem("-"),
																					 this.pmTggCRD_Weights,
																					 this.pmTggCRD_Distance,
																					 this.pmTggCRD_Capacity,
																					 this.pmViewNoName,
																					 this.btnSnapMove,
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
			// gd
			// 
			this.gd.Checked = true;
			this.gd.RadioCheck = true;
			this.gd.Text = "&Graph";
			this.gd.Click += new System.EventHandler(this.nq);
			// 
			// gc
			// 
			this.gc.RadioCheck = true;
			this.gc.Text = "&Data";
			this.gc.Click += new System.EventHandler(this.nt);
			// 
			// kb
			// 
			this.kb.RadioCheck = true;
			this.kb.Text = "Graph &and Data";
			this.kb.Click += new System.EventHandler(this.ns);
			// 
			// hl
			// 
			this.hl.RadioCheck = true;
			this.hl.Text = "D&escription";
			this.hl.Click += new System.EventHandler(this.B1AAA);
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
			this.miZoom12.Click += new System.EventHandler(this.oa);
			// 
			// miZoom25
			// 
			this.miZoom25.RadioCheck = true;
			this.miZoom25.Text = "25%";
			this.miZoom25.Click += new System.EventHandler(this.oa);
			// 
			// miZoom50
			// 
			this.miZoom50.RadioCheck = true;
			this.miZoom50.Text = "50%";
			this.miZoom50.Click += new System.EventHandler(this.oa);
			// 
			// miZoom75
			// 
			this.miZoom75.RadioCheck = true;
			this.miZoom75.Text = "75%";
			this.miZoom75.Click += new System.EventHandler(this.oa);
			// 
			// miZoom100
			// 
			this.miZoom100.Checked = true;
			this.miZoom100.RadioCheck = true;
			this.miZoom100.Text = "100%";
			this.miZoom100.Click += new System.EventHandler(this.oa);
			// 
			// miZoom150
			// 
			this.miZoom150.RadioCheck = true;
			this.miZoom150.Text = "150%";
			this.miZoom150.Click += new System.EventHandler(this.oa);
			// 
			// miZoom200
			// 
			this.miZoom200.RadioCheck = true;
			this.miZoom200.Text = "200%";
			this.miZoom200.Click += new System.EventHandler(this.oa);
			// 
			// miZoom300
			// 
			this.miZoom300.RadioCheck = true;
			this.miZoom300.Text = "300%";
			this.miZoom300.Click += new System.EventHandler(this.oa);
			// 
			// miZoom400
			// 
			this.miZoom400.RadioCheck = true;
			this.miZoom400.Text = "400%";
			this.miZoom400.Click += new System.EventHandler(this.oa);
			// 
			// miZoom800
			// 
			this.miZoom800.RadioCheck = true;
			this.miZoom800.Text = "800%";
			this.miZoom800.Click += new System.EventHandler(this.oa);
			// 
			// miZoom1600
			// 
			this.miZoom1600.RadioCheck = true;
			this.miZoom1600.Text = "1600%";
			this.miZoom1600.Click += new System.EventHandler(this.oa);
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
			// pmTggCRD_Weights
			// 
			this.pmTggCRD_Weights.Text = "Show Edge &Weights";
			this.pmTggCRD_Weights.Click += new System.EventHandler(this.mnuHideWeights_Click);
			// 
			// pmTggCRD_Distance
			// 
			this.pmTggCRD_Distance.Text = "Show Edge &Capacities";
			this.pmTggCRD_Distance.Click += new System.EventHandler(this.mnuHideDistance_Click);
			// 
			// pmTggCRD_Capacity
			// 
			this.pmTggCRD_Capacity.Text = "Show Edge &Flow";
			this.pmTggCRD_Capacity.Click += new System.EventHandler(this.mnuHideCapacity_Click);
			// 
			// pmViewNoName
			// 
			this.pmViewNoName.Text = "Size Vertices to &Names";
			this.pmViewNoName.Click += new System.EventHandler(this.mnuNoNodeName_Click);
			// 
			// btnSnapMove
			// 
			this.btnSnapMove.Text = "Show Vertex &Tooltips";
			this.btnSnapMove.Click += new System.EventHandler(this.snap_Click);
			// 
			// miGotoNode
			// 
			this.miGotoNode.Text = "Go to &Vertex...";
			this.miGotoNode.Click += new System.EventHandler(this.mnuGoTo_Click);
			// 
			// mnuViewRealign
			// 
			this.mnuViewRealign.Text = "Rea&lign View";
			this.mnuViewRealign.Click += new System.EventHandler(this.rglView_Click);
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
			this.miToolbarMain.Click += new System.EventHandler(this.mnuStatusBar_Click);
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
			// DataAlgoMenu
			// 
			this.DataAlgoMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.cg,
																						 this.cl,
																						 this.miDefaultShape});
			this.DataAlgoMenu.Text = "&Layout";
			// 
			// cg
			// 
			this.cg.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.CC0A1,
																			   this.cm,
																			   this.du,
																			   this.em,
																			   this.BC0AA});
			this.cg.Text = "&Vertex Layout";
			// 
			// CC0A1
			// 
			this.CC0A1.RadioCheck = true;
			this.CC0A1.Text = "&Free";
			this.CC0A1.Click += new System.EventHandler(this.mnuLayoutManual_Click);
			// 
			// cm
			// 
			this.cm.RadioCheck = true;
			this.cm.Text = "&Circle";
			this.cm.Click += new System.EventHandler(this.mnuLayoutCircular_Click);
			// 
			// du
			// 
			this.du.RadioCheck = true;
			this.du.Text = "&Bipartite";
			this.du.Click += new System.EventHandler(this.mnuLayoutBipartite_Click);
			// 
			// em
			// 
			this.em.RadioCheck = true;
			this.em.Text = "&Tree";
			this.em.Click += new System.EventHandler(this.mnuLayoutTree_Click);
			// 
			// BC0AA
			// 
			this.BC0AA.RadioCheck = true;
			this.BC0AA.Text = "&Grid";
			this.BC0AA.Click += new System.EventHandler(this.mnuLayoutGrid_Click);
			// 
			// cl
			// 
			this.cl.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.ch,
																			   this.ci,
																			   this.cj,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.miCopyToLayout1,
																			   this.miCopyToLayout2,
																			   this.miCopyToLayout3});
			this.cl.Text = "&Graph Layout";
			// 
			// ch
			// 
			this.ch.RadioCheck = true;
			this.ch.Text = "Graph Layout NR. &1";
			this.ch.Click += new System.EventHandler(this.tab_Entries_Click);
			// 
			// ci
			// 
			this.ci.RadioCheck = true;
			this.ci.Text = "Graph Layout NR. &2";
			this.ci.Click += new System.EventHandler(this.tab_ViewNode_Click);
			// 
			// cj
			// 
			this.cj.RadioCheck = true;
			this.cj.Text = "Graph Layout NR. &3";
			this.cj.Click += new System.EventHandler(this.tab_DataInput_Click);
			// 
			// miCopyToLayout1
			// 
			this.miCopyToLayout1.Text = "Copy Current Layout to NR. 1";
			this.miCopyToLayout1.Click += new System.EventHandler(this.mnuCopyToEntries_Click);
			// 
			// miCopyToLayout2
			// 
			this.miCopyToLayout2.Text = "Copy Current Layout to NR. 2";
			this.miCopyToLayout2.Click += new System.EventHandler(this.mnuCopyToViewNode_Click);
			// 
			// miCopyToLayout3
			// 
			this.miCopyToLayout3.Text = "Copy Current Layout to NR. 3";
			this.miCopyToLayout3.Click += new System.EventHandler(this.mnuCopyToDataInput_Click);
			// 
			// miDefaultShape
			// 
			this.miDefaultShape.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.buttonNSCircle,
																						   this.buttonNSBoxProd,
																						   this.buttonNSRect,
																						   this.buttonNSEllipse,
																						   this.buttonNSHexagon});
			this.miDefaultShape.Text = "Default Vertex &Shape";
			// 
			// buttonNSCircle
			// 
			this.buttonNSCircle.RadioCheck = true;
			this.buttonNSCircle.Text = "&Rectangle";
			this.buttonNSCircle.Click += new System.EventHandler(this.btnNS_Click);
			// 
			// buttonNSBoxProd
			// 
			this.buttonNSBoxProd.RadioCheck = true;
			this.buttonNSBoxProd.Text = "&Ellipse";
			this.buttonNSBoxProd.Click += new System.EventHandler(this.btnNS_Click);
			// 
			// buttonNSRect
			// 
			this.buttonNSRect.RadioCheck = true;
			this.buttonNSRect.Text = "&Circle";
			this.buttonNSRect.Click += new System.EventHandler(this.btnNS_Click);
			// 
			// buttonNSEllipse
			// 
			this.buttonNSEllipse.RadioCheck = true;
			this.buttonNSEllipse.Text = "&Square";
			this.buttonNSEllipse.Click += new System.EventHandler(this.btnNS_Click);
			// 
			// buttonNSHexagon
			// 
			this.buttonNSHexagon.RadioCheck = true;
			this.buttonNSHexagon.Text = "R&hombus";
			this.buttonNSHexagon.Click += new System.EventHandler(this.btnNS_Click);
			// 
			// aw
			// 
			this.aw.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.dp,
																			   new System.Windows.Forms.MenuItem("-"),
																			   this.mnuShowAlgo,
																			   this.mnuShowProcess});
			this.aw.Text = "&Algorithms";
			// 
			// dp
			// 
			this.dp.Text = "&Run Algorithm";
			// 
			// mnuShowAlgo
			// 
			this.mnuShowAlgo.Text = "&Step by Step";
			this.mnuShowAlgo.Click += new System.EventHandler(this.show_Compute_Click);
			// 
			// mnuShowProcess
			// 
			this.mnuShowProcess.Text = "Show &Results";
			this.mnuShowProcess.Click += new System.EventHandler(this.showProcess_Click);
			// 
			// ax
			// 
			this.ax.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.miGeneratorGraph,
																			   this.miGenExt});
			this.ax.Text = "&Tools";
			// 
			// miGeneratorGraph
			// 
			this.miGeneratorGraph.Text = "Graph &Generator...";
			this.miGeneratorGraph.Click += new System.EventHandler(this.mnuFileAppend_Click);
			// 
			// miGenExt
			// 
			this.miGenExt.Text = "&External Graphs...";
			this.miGenExt.Click += new System.EventHandler(this.extrasMenu_Click);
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
			this.miRegister.Click += new System.EventHandler(this.mnuViewColors_Click);
			// 
			// miAbout
			// 
			this.miAbout.Text = "&About...";
			this.miAbout.Click += new System.EventHandler(this.mnu_About_Click);
			// 
			// jc
			// 
			this.jc.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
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
			this.jc.Text = "&Algorithms";
			// 
			// miAlgo1
			// 
			this.miAlgo1.Text = "Shortest Path";
			this.miAlgo1.Click += new System.EventHandler(this.oi);
			// 
			// miAlgo15
			// 
			this.miAlgo15.Text = "All Shortest Paths";
			this.miAlgo15.Click += new System.EventHandler(this.oj);
			// 
			// miAlgo2
			// 
			this.miAlgo2.Text = "Minimal Spanning Tree";
			this.miAlgo2.Click += new System.EventHandler(this.B3AAA);
			// 
			// miAlgo12
			// 
			this.miAlgo12.Text = "Flood Fill";
			this.miAlgo12.Click += new System.EventHandler(this.C3AA1);
			// 
			// miAlgo17
			// 
			this.miAlgo17.Text = "Is Graph (Subgraph) Strongly Connected ?";
			this.miAlgo17.Click += new System.EventHandler(this.op);
			// 
			// miAlgo8
			// 
			this.miAlgo8.Text = "Eulerian Path/Circuit";
			this.miAlgo8.Click += new System.EventHandler(this.ok);
			// 
			// miAlgo16
			// 
			this.miAlgo16.Text = "Chinese Postman Problem";
			this.miAlgo16.Click += new System.EventHandler(this.oo);
			// 
			// miAlgo13
			// 
			this.miAlgo13.Text = "Hamiltonian Path";
			this.miAlgo13.Click += new System.EventHandler(this.ol);
			// 
			// miAlgo14
			// 
			this.miAlgo14.Text = "Hamiltonian Circuit";
			this.miAlgo14.Click += new System.EventHandler(this.om);
			// 
			// miAlgo9
			// 
			this.miAlgo9.Text = "Maximum Flow";
			this.miAlgo9.Click += new System.EventHandler(this.ow);
			// 
			// miAlgo10
			// 
			this.miAlgo10.Text = "Maximum Flow of Minimum Cost";
			this.miAlgo10.Click += new System.EventHandler(this.ox);
			// 
			// miAlgo11
			// 
			this.miAlgo11.Text = "Minimum Cut";
			this.miAlgo11.Click += new System.EventHandler(this.oy);
			// 
			// miAlgo3
			// 
			this.miAlgo3.Text = "Maximal Subset of Independent Vertices";
			this.miAlgo3.Click += new System.EventHandler(this.oq);
			// 
			// miAlgo4
			// 
			this.miAlgo4.Text = "Maximum Clique (complete subgraph)";
			this.miAlgo4.Click += new System.EventHandler(this.os);
			// 
			// miAlgo7
			// 
			this.miAlgo7.Text = "Optimal Graph Coloring";
			this.miAlgo7.Click += new System.EventHandler(this.ov);
			// 
			// miAlgo5
			// 
			this.miAlgo5.Text = "Graph Median";
			this.miAlgo5.Click += new System.EventHandler(this.ot);
			// 
			// miAlgo6
			// 
			this.miAlgo6.Text = "Graph Center";
			this.miAlgo6.Click += new System.EventHandler(this.ou);
			// 
			// bx
			// 
			this.bx.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																			   this.mnuGraphSelectAll,
																			   this.mnuGraphStatistics,
																			   this.MnuEditClearEdges,
																			   this.MnuPathNode,
																			   this.MnuStart_Node,
																			   this.MnuExit_Node,
																			   this.MnuModifyNode,
																			   this.MnuDisowns,
																			   this.MnuTraverse,
																			   new System.Windows.Forms.MenuItem("-")});
			this.bx.Popup += new System.EventHandler(this.mnuGraphPopup_Popup);
			// 
			// mnuGraphSelectAll
			// 
			this.mnuGraphSelectAll.Text = "Select &Result Vertices";
			this.mnuGraphSelectAll.Click += new System.EventHandler(this.MnuGraph_SelectAll_Click);
			// 
			// mnuGraphStatistics
			// 
			this.mnuGraphStatistics.Text = "Graph\'s &Statistics...";
			this.mnuGraphStatistics.Click += new System.EventHandler(this.btnGrStats_Click);
			// 
			// MnuEditClearEdges
			// 
			this.MnuEditClearEdges.Text = "&Clear Result";
			this.MnuEditClearEdges.Click += new System.EventHandler(this.mnuClearResult_Click);
			// 
			// MnuPathNode
			// 
			this.MnuPathNode.Text = "Shortest Path";
			this.MnuPathNode.Click += new System.EventHandler(this.oi);
			// 
			// MnuStart_Node
			// 
			this.MnuStart_Node.Text = "Maximum Flow";
			this.MnuStart_Node.Click += new System.EventHandler(this.ow);
			// 
			// MnuExit_Node
			// 
			this.MnuExit_Node.Text = "Maximum Flow of Minimum Cost";
			this.MnuExit_Node.Click += new System.EventHandler(this.ox);
			// 
			// MnuModifyNode
			// 
			this.MnuModifyNode.Text = "Minimum Cut";
			this.MnuModifyNode.Click += new System.EventHandler(this.oy);
			// 
			// MnuDisowns
			// 
			this.MnuDisowns.Text = "All Shortest Paths";
			this.MnuDisowns.Click += new System.EventHandler(this.oj);
			// 
			// MnuTraverse
			// 
			this.MnuTraverse.Text = "Flood Fill";
			this.MnuTraverse.Click += new System.EventHandler(this.C3AA1);
			// 
			// ctxNodeMenu
			// 
			this.ctxNodeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.miFromHere,
																						this.miToHere,
																						this.miClearStartEnd,
																						new System.Windows.Forms.MenuItem("-"),
																						this.hx,
																						this.hz,
																						this.miDeleteNode,
																						new System.Windows.Forms.MenuItem("-"),
																						this.mnuCircle,
																						this.mnuPentagon,
																						this.mnuRect,
																						this.mnuEllipse,
																						this.mnuHexagon,
																						new System.Windows.Forms.MenuItem("-"),
																						this.btnSetAsLoop,
																						this.btnSetAsNotLoop,
																						this.miVertexEdges,
																						new System.Windows.Forms.MenuItem("-"),
																						this.mnuAddRmvArrow,
																						this.mnuBatchAlgo,
																						this.miBringToFront,
																						this.miSendToBack,
																						new System.Windows.Forms.MenuItem("-"),
																						this.bp});
			this.ctxNodeMenu.Popup += new System.EventHandler(this.mnuNodeStyle_Popup);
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
			this.miClearStartEnd.Click += new System.EventHandler(this.MnuClear_All_Entties_Click);
			// 
			// hx
			// 
			this.hx.Enabled = false;
			this.hx.Text = "Cu&t";
			this.hx.Click += new System.EventHandler(this.CutClick);
			// 
			// hz
			// 
			this.hz.Enabled = false;
			this.hz.Text = "&Copy";
			this.hz.Click += new System.EventHandler(this.CopyClick);
			// 
			// miDeleteNode
			// 
			this.miDeleteNode.Text = "&Delete Vertices";
			this.miDeleteNode.Click += new System.EventHandler(this.mnuGraphDelNodes_Click);
			// 
			// mnuCircle
			// 
			this.mnuCircle.RadioCheck = true;
			this.mnuCircle.Text = "&Rectangle";
			this.mnuCircle.Click += new System.EventHandler(this.oz);
			// 
			// mnuPentagon
			// 
			this.mnuPentagon.RadioCheck = true;
			this.mnuPentagon.Text = "E&llipse";
			this.mnuPentagon.Click += new System.EventHandler(this.oz);
			// 
			// mnuRect
			// 
			this.mnuRect.RadioCheck = true;
			this.mnuRect.Text = "C&ircle";
			this.mnuRect.Click += new System.EventHandler(this.img_GraphStyle);
			// 
			// mnuEllipse
			// 
			this.mnuEllipse.RadioCheck = true;
			this.mnuEllipse.Text = "S&quare";
			this.mnuEllipse.Click += new System.EventHandler(this.img_GraphStyle);
			// 
			// mnuHexagon
			// 
			this.mnuHexagon.RadioCheck = true;
			this.mnuHexagon.Text = "R&hombus";
			this.mnuHexagon.Click += new System.EventHandler(this.oz);
			// 
			// btnSetAsLoop
			// 
			this.btnSetAsLoop.Text = "Add Loop (Self-Edge)";
			this.btnSetAsLoop.Click += new System.EventHandler(this.mnuAddLoop_Click);
			// 
			// btnSetAsNotLoop
			// 
			this.btnSetAsNotLoop.Text = "Remove Loop (Self-Edge)";
			this.btnSetAsNotLoop.Click += new System.EventHandler(this.mnuRemoveLoop_Click);
			// 
			// miVertexEdges
			// 
			this.miVertexEdges.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.miVertexClearEdges,
																						  this.miVertexCompleteGraph,
																						  this.miVertexDeleteOutgoing,
																						  this.miVertexDeleteIncoming,
																						  this.miVertexRemoveAllEdges});
			this.miVertexEdges.Text = "Ed&ges";
			// 
			// miVertexClearEdges
			// 
			this.miVertexClearEdges.Text = "Clear All Edges";
			this.miVertexClearEdges.Click += new System.EventHandler(this.menu_ClearAllEdges_Click);
			// 
			// miVertexCompleteGraph
			// 
			this.miVertexCompleteGraph.Text = "Create Complete Graph";
			this.miVertexCompleteGraph.Click += new System.EventHandler(this.menu_CreateCompleteGraph_Click);
			// 
			// miVertexDeleteOutgoing
			// 
			this.miVertexDeleteOutgoing.Text = "Delete Out-Going Edges";
			this.miVertexDeleteOutgoing.Click += new System.EventHandler(this.menu_DeleteOutgoingLinks_Click);
			// 
			// miVertexDeleteIncoming
			// 
			this.miVertexDeleteIncoming.Text = "Delete Incoming Edges";
			this.miVertexDeleteIncoming.Click += new System.EventHandler(this.menu_DeleteIncommingLinks_Click);
			// 
			// miVertexRemoveAllEdges
			// 
			this.miVertexRemoveAllEdges.Text = "Clear Out-Going Edges of Each Vertex";
			this.miVertexRemoveAllEdges.Click += new System.EventHandler(this.MnuArrgCST_ClearAllEdges_Click);
			// 
			// mnuAddRmvArrow
			// 
			this.mnuAddRmvArrow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.miArrangeCircle,
																						   this.miArrangeBipartite,
																						   this.miArrangeTree,
																						   this.miArrangeGrid});
			this.mnuAddRmvArrow.Text = "&Arrange";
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
			// mnuBatchAlgo
			// 
			this.mnuBatchAlgo.Text = "Set Vertex as &Root of the Tree";
			this.mnuBatchAlgo.Click += new System.EventHandler(this.mnuSetAsRoot_Click);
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
			// bp
			// 
			this.bp.Text = "Run &Algorithm";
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
			this.miCtxText1.Click += new System.EventHandler(this.BAAAA);
			// 
			// miCtxText2
			// 
			this.miCtxText2.Text = "Copy as &RTF";
			this.miCtxText2.Click += new System.EventHandler(this.CAAA1);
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
																						this.az,
																						this.btnMoveNodes,
																						this.ij,
																						this.mnuNoNodeName,
																						this.btnGoToNode,
																						this.tbbSeparator2,
																						this.tbbUndo,
																						this.tbbRedo,
																						this.B71AA,
																						this.C71A1,
																						this.tbbSeparator3,
																						this.menu_ShowEdgeWeights,
																						this.menu_ShowEdgeDistances,
																						this.menu_ShowEdgeCapacities,
																						this.mnuEditSnapMove,
																						this.tbbSeparator4,
																						this.btnShowAlgo,
																						this.btnShowProcess});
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
			// az
			// 
			this.az.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.az.Tag = "Add";
			this.az.Text = "Add";
			this.az.ToolTipText = "Add Vertices";
			// 
			// btnMoveNodes
			// 
			this.btnMoveNodes.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btnMoveNodes.Tag = "Pan";
			this.btnMoveNodes.Text = "Pan";
			this.btnMoveNodes.ToolTipText = "Pan the View";
			// 
			// ij
			// 
			this.ij.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.ij.Tag = "AddDirectedEdges";
			this.ij.Text = "Directed";
			this.ij.ToolTipText = "Add Directed Edges";
			// 
			// mnuNoNodeName
			// 
			this.mnuNoNodeName.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.mnuNoNodeName.Tag = "MatchName";
			this.mnuNoNodeName.Text = "Fit Names";
			this.mnuNoNodeName.ToolTipText = "Size Vertices to Names";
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
			// B71AA
			// 
			this.B71AA.Enabled = false;
			this.B71AA.Tag = "Copy";
			this.B71AA.Text = "Copy";
			this.B71AA.ToolTipText = "Copy Vertices";
			// 
			// C71A1
			// 
			this.C71A1.Enabled = false;
			this.C71A1.Tag = "Paste";
			this.C71A1.Text = "Paste";
			this.C71A1.ToolTipText = "Paste Vertices";
			// 
			// tbbSeparator3
			// 
			this.tbbSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator3.Tag = "";
			// 
			// menu_ShowEdgeWeights
			// 
			this.menu_ShowEdgeWeights.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.menu_ShowEdgeWeights.Tag = "ShowWeights";
			this.menu_ShowEdgeWeights.Text = "Weights";
			this.menu_ShowEdgeWeights.ToolTipText = "Show Edge Weights";
			// 
			// menu_ShowEdgeDistances
			// 
			this.menu_ShowEdgeDistances.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.menu_ShowEdgeDistances.Tag = "ShowCaps";
			this.menu_ShowEdgeDistances.Text = "Capacities";
			this.menu_ShowEdgeDistances.ToolTipText = "Show Edge Capacities";
			// 
			// menu_ShowEdgeCapacities
			// 
			this.menu_ShowEdgeCapacities.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.menu_ShowEdgeCapacities.Tag = "ShowLabels";
			this.menu_ShowEdgeCapacities.Text = "Flow";
			this.menu_ShowEdgeCapacities.ToolTipText = "Show Edge Flow";
			// 
			// mnuEditSnapMove
			// 
			this.mnuEditSnapMove.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.mnuEditSnapMove.Tag = "ShowTooltips";
			this.mnuEditSnapMove.Text = "Tooltips";
			this.mnuEditSnapMove.ToolTipText = "Show Vertex Tooltips";
			// 
			// tbbSeparator4
			// 
			this.tbbSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator4.Tag = "";
			// 
			// btnShowAlgo
			// 
			this.btnShowAlgo.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btnShowAlgo.Tag = "StepByStep";
			this.btnShowAlgo.Text = "Steps";
			this.btnShowAlgo.ToolTipText = "Step by Step";
			// 
			// btnShowProcess
			// 
			this.btnShowProcess.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btnShowProcess.Tag = "ShowResults";
			this.btnShowProcess.Text = "Results";
			this.btnShowProcess.ToolTipText = "Show Results";
			// 
			// ToolBar2
			// 
			this.ToolBar2.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.ToolBar2.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.fl,
																						this.fk,
																						this.ka,
																						this.hm,
																						this.tbbSeparator5,
																						this.fx,
																						this.fy,
																						this.C21A1,
																						this.tbbSeparator6,
																						this.eg,
																						this.eh});
			this.ToolBar2.DropDownArrows = false;
			this.ToolBar2.Location = new System.Drawing.Point(0, 28);
			this.ToolBar2.Name = "ToolBar2";
			this.ToolBar2.ShowToolTips = true;
			this.ToolBar2.Size = new System.Drawing.Size(1000, 28);
			this.ToolBar2.TabIndex = 1;
			this.ToolBar2.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.ToolBar2.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.HandleToolbarClick);
			// 
			// fl
			// 
			this.fl.Pushed = true;
			this.fl.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.fl.Tag = "ViewGraph";
			this.fl.Text = "Graph";
			this.fl.ToolTipText = "View the Graph";
			// 
			// fk
			// 
			this.fk.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.fk.Tag = "ViewData";
			this.fk.Text = "Data";
			this.fk.ToolTipText = "View the Data";
			// 
			// ka
			// 
			this.ka.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.ka.Tag = "ViewGraphData";
			this.ka.Text = "Graph and Data";
			this.ka.ToolTipText = "View the Graph and the Data";
			// 
			// hm
			// 
			this.hm.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.hm.Tag = "ViewDesc";
			this.hm.Text = "Description";
			this.hm.ToolTipText = "View the Algorithm Descriptions";
			// 
			// tbbSeparator5
			// 
			this.tbbSeparator5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator5.Tag = "";
			// 
			// fx
			// 
			this.fx.Tag = "ZoomIn";
			this.fx.Text = "Zoom In";
			this.fx.ToolTipText = "Zoom In";
			// 
			// fy
			// 
			this.fy.Tag = "ZoomOut";
			this.fy.Text = "Zoom Out";
			this.fy.ToolTipText = "Zoom Out";
			// 
			// C21A1
			// 
			this.C21A1.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.C21A1.Tag = "Zoom";
			this.C21A1.Text = "Zoom";
			this.C21A1.ToolTipText = "Zoom Levels";
			// 
			// tbbSeparator6
			// 
			this.tbbSeparator6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			this.tbbSeparator6.Tag = "";
			// 
			// eg
			// 
			this.eg.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.eg.Tag = "VertexLayout";
			this.eg.Text = "Vertex Layout";
			this.eg.ToolTipText = "Vertex Layout";
			// 
			// eh
			// 
			this.eh.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.eh.Tag = "GraphLayout";
			this.eh.Text = "Graph Layout";
			this.eh.ToolTipText = "Graph Layout";
			// 
			// fo
			// 
			this.fo.Tag = "ViewGraphData";
			this.fo.Text = "Result";
			// 
			// StatusBar1
			// 
			this.StatusBar1.Controls.Add(this.lblStatus);
			this.StatusBar1.Controls.Add(this.algoProgressBar);
			this.StatusBar1.Location = new System.Drawing.Point(0, 678);
			this.StatusBar1.Name = "StatusBar1";
			this.StatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.ke,
																						  this.StatusBarZoom,
																						  this.B01AA,
																						  this.dq,
																						  this.ff,
																						  this.dr,
																						  this.es,
																						  this.et,
																						  this.ToolTipPanel});
			this.StatusBar1.ShowPanels = true;
			this.StatusBar1.Size = new System.Drawing.Size(1000, 22);
			this.StatusBar1.TabIndex = 2;
			// 
			// ke
			// 
			this.ke.Text = "untitled";
			this.ke.ToolTipText = "Graph File";
			this.ke.Width = 150;
			// 
			// StatusBarZoom
			// 
			this.StatusBarZoom.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.StatusBarZoom.Text = "100%";
			this.StatusBarZoom.ToolTipText = "Zoom";
			this.StatusBarZoom.Width = 50;
			// 
			// B01AA
			// 
			this.B01AA.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.B01AA.Width = 100;
			// 
			// dq
			// 
			this.dq.Text = "Position: 0 , 0";
			this.dq.Width = 120;
			// 
			// ff
			// 
			this.ff.Text = "Offset: 0 , 0";
			this.ff.Width = 110;
			// 
			// dr
			// 
			this.dr.Text = "Vertices in graph: 0";
			this.dr.Width = 130;
			// 
			// es
			// 
			this.es.Text = "Graph Layout: NR. 1";
			this.es.Width = 130;
			// 
			// et
			// 
			this.et.Text = "Nodes Layout: FREE";
			this.et.Width = 160;
			// 
			// ToolTipPanel
			// 
			this.ToolTipPanel.MinWidth = 0;
			this.ToolTipPanel.Width = 0;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(204, 4);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 13);
			this.lblStatus.TabIndex = 0;
			this.lblStatus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nb);
			this.lblStatus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nc);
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
			this.pnlAlgo.Controls.Add(this.dz);
			this.pnlAlgo.Controls.Add(this.btnAlgoNext);
			this.pnlAlgo.Controls.Add(this.btnAlgoStop);
			this.pnlAlgo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlAlgo.Location = new System.Drawing.Point(0, 648);
			this.pnlAlgo.Name = "pnlAlgo";
			this.pnlAlgo.Size = new System.Drawing.Size(1000, 30);
			this.pnlAlgo.TabIndex = 3;
			this.pnlAlgo.Visible = false;
			// 
			// dz
			// 
			this.dz.Location = new System.Drawing.Point(4, 4);
			this.dz.Name = "dz";
			this.dz.Size = new System.Drawing.Size(80, 22);
			this.dz.TabIndex = 0;
			this.dz.Text = "Pause";
			this.dz.Click += new System.EventHandler(this.ni);
			// 
			// btnAlgoNext
			// 
			this.btnAlgoNext.Location = new System.Drawing.Point(88, 4);
			this.btnAlgoNext.Name = "btnAlgoNext";
			this.btnAlgoNext.Size = new System.Drawing.Size(80, 22);
			this.btnAlgoNext.TabIndex = 1;
			this.btnAlgoNext.Text = "Next Step";
			this.btnAlgoNext.Click += new System.EventHandler(this.B0AAA);
			// 
			// btnAlgoStop
			// 
			this.btnAlgoStop.Location = new System.Drawing.Point(172, 4);
			this.btnAlgoStop.Name = "btnAlgoStop";
			this.btnAlgoStop.Size = new System.Drawing.Size(80, 22);
			this.btnAlgoStop.TabIndex = 2;
			this.btnAlgoStop.Text = "Stop";
			this.btnAlgoStop.Click += new System.EventHandler(this.nh);
			// 
			// pnlMain
			// 
			this.pnlMain.BackColor = System.Drawing.Color.White;
			this.pnlMain.Controls.Add(this.txtEdges);
			this.pnlMain.Controls.Add(this.txtNodeNo);
			this.pnlMain.Location = new System.Drawing.Point(0, 56);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(1000, 622);
			this.pnlMain.TabIndex = 4;
			this.pnlMain.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMain_Paint);
			this.pnlMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseDown);
			this.pnlMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseMove);
			this.pnlMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlMain_MouseUp);
			// 
			// txtEdges
			// 
			this.txtEdges.Location = new System.Drawing.Point(0, 0);
			this.txtEdges.Name = "txtEdges";
			this.txtEdges.Size = new System.Drawing.Size(40, 20);
			this.txtEdges.TabIndex = 0;
			this.txtEdges.Text = "";
			this.txtEdges.Visible = false;
			this.txtEdges.KeyDown += new System.Windows.Forms.KeyEventHandler(this.od);
			this.txtEdges.TextChanged += new System.EventHandler(this.B2AAA);
			// 
			// txtNodeNo
			// 
			this.txtNodeNo.Location = new System.Drawing.Point(0, 0);
			this.txtNodeNo.Multiline = true;
			this.txtNodeNo.Name = "txtNodeNo";
			this.txtNodeNo.Size = new System.Drawing.Size(40, 20);
			this.txtNodeNo.TabIndex = 1;
			this.txtNodeNo.Text = "";
			this.txtNodeNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtNodeNo.Visible = false;
			this.txtNodeNo.TextChanged += new System.EventHandler(this.C2AA1);
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Location = new System.Drawing.Point(0, 664);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(986, 14);
			this.hScrollBar1.TabIndex = 5;
			this.hScrollBar1.Visible = false;
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.nj);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(986, 56);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(14, 608);
			this.vScrollBar1.TabIndex = 6;
			this.vScrollBar1.Visible = false;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.nk);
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
			// hmonitor
			// 
			this.hmonitor.Controls.Add(this.fedit);
			this.hmonitor.Controls.Add(this.hinfo);
			this.hmonitor.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.hmonitor.Location = new System.Drawing.Point(0, 448);
			this.hmonitor.Name = "hmonitor";
			this.hmonitor.Size = new System.Drawing.Size(1000, 230);
			this.hmonitor.TabIndex = 8;
			this.hmonitor.Visible = false;
			// 
			// fedit
			// 
			this.fedit.Controls.Add(this.chkDirected);
			this.fedit.Controls.Add(this.fu);
			this.fedit.Controls.Add(this.kg);
			this.fedit.Controls.Add(this.tabData);
			this.fedit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fedit.Location = new System.Drawing.Point(0, 0);
			this.fedit.Name = "fedit";
			this.fedit.Size = new System.Drawing.Size(1000, 230);
			this.fedit.TabIndex = 0;
			// 
			// chkDirected
			// 
			this.chkDirected.Location = new System.Drawing.Point(8, 2);
			this.chkDirected.Name = "chkDirected";
			this.chkDirected.Size = new System.Drawing.Size(200, 20);
			this.chkDirected.TabIndex = 0;
			this.chkDirected.Text = "Edited edges are directed";
			// 
			// fu
			// 
			this.fu.Location = new System.Drawing.Point(216, 2);
			this.fu.Name = "fu";
			this.fu.Size = new System.Drawing.Size(200, 20);
			this.fu.TabIndex = 1;
			this.fu.Text = "Show 0 for missing edges";
			this.fu.CheckedChanged += new System.EventHandler(this.ZeroDisplayChanged);
			// 
			// kg
			// 
			this.kg.Location = new System.Drawing.Point(424, 2);
			this.kg.Name = "kg";
			this.kg.Size = new System.Drawing.Size(240, 20);
			this.kg.TabIndex = 2;
			this.kg.Text = "Vertex names as column headers";
			this.kg.CheckedChanged += new System.EventHandler(this.ColumnNamesChanged);
			// 
			// tabData
			// 
			this.tabData.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tabData.Controls.Add(this.je);
			this.tabData.Controls.Add(this.tpCapacities);
			this.tabData.Location = new System.Drawing.Point(0, 24);
			this.tabData.Name = "tabData";
			this.tabData.SelectedIndex = 0;
			this.tabData.Size = new System.Drawing.Size(1000, 206);
			this.tabData.TabIndex = 3;
			// 
			// je
			// 
			this.je.Controls.Add(this.jm);
			this.je.Controls.Add(this.jk);
			this.je.Controls.Add(this.ji);
			this.je.Controls.Add(this.jf);
			this.je.Location = new System.Drawing.Point(4, 22);
			this.je.Name = "je";
			this.je.Size = new System.Drawing.Size(992, 180);
			this.je.TabIndex = 0;
			this.je.Text = "Distances";
			// 
			// jm
			// 
			this.jm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.jm.Location = new System.Drawing.Point(4, 4);
			this.jm.Name = "jm";
			this.jm.Size = new System.Drawing.Size(160, 21);
			this.jm.TabIndex = 0;
			this.ToolTip1.SetToolTip(this.jm, "Vertex by name");
			this.jm.SelectedIndexChanged += new System.EventHandler(this.NodeComboChanged);
			// 
			// jk
			// 
			this.jk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.jk.Location = new System.Drawing.Point(168, 4);
			this.jk.Name = "jk";
			this.jk.Size = new System.Drawing.Size(80, 21);
			this.jk.TabIndex = 1;
			this.ToolTip1.SetToolTip(this.jk, "Vertex by ID");
			this.jk.SelectedIndexChanged += new System.EventHandler(this.NodeComboChanged);
			// 
			// ji
			// 
			this.ji.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ji.Location = new System.Drawing.Point(4, 28);
			this.ji.Name = "ji";
			this.ji.Size = new System.Drawing.Size(984, 44);
			this.ji.TabIndex = 2;
			this.ji.ItemClick += new Graph_Magics.DataTableView._ItemClick(this.TableCellClicked);
			this.ji.ColumnResize += new Graph_Magics.DataTableView._ColumnResize(this.TableEditEnd);
			this.ji.ScrollHorizontal += new Graph_Magics.DataTableView._ScrollH(this.TableScrolledHorizontal);
			this.ji.ScrollVertical += new Graph_Magics.DataTableView._ScrollV(this.TableScrolledVertical);
			// 
			// jf
			// 
			this.jf.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.jf.Controls.Add(this.CB1A1);
			this.jf.Location = new System.Drawing.Point(4, 76);
			this.jf.Name = "jf";
			this.jf.Size = new System.Drawing.Size(984, 100);
			this.jf.TabIndex = 3;
			this.jf.ItemClick += new Graph_Magics.DataTableView._ItemClick(this.TableCellClicked);
			this.jf.ColumnResize += new Graph_Magics.DataTableView._ColumnResize(this.TableEditEnd);
			this.jf.ScrollHorizontal += new Graph_Magics.DataTableView._ScrollH(this.TableScrolledHorizontal);
			this.jf.ScrollVertical += new Graph_Magics.DataTableView._ScrollV(this.TableScrolledVertical);
			// 
			// CB1A1
			// 
			this.CB1A1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CB1A1.Location = new System.Drawing.Point(0, 0);
			this.CB1A1.Name = "CB1A1";
			this.CB1A1.Size = new System.Drawing.Size(50, 20);
			this.CB1A1.TabIndex = 0;
			this.CB1A1.Text = "";
			this.CB1A1.Visible = false;
			// 
			// tpCapacities
			// 
			this.tpCapacities.Controls.Add(this.jx);
			this.tpCapacities.Controls.Add(this.jv);
			this.tpCapacities.Controls.Add(this.jt);
			this.tpCapacities.Controls.Add(this.jq);
			this.tpCapacities.Location = new System.Drawing.Point(4, 22);
			this.tpCapacities.Name = "tpCapacities";
			this.tpCapacities.Size = new System.Drawing.Size(992, 180);
			this.tpCapacities.TabIndex = 1;
			this.tpCapacities.Text = "Capacities";
			// 
			// jx
			// 
			this.jx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.jx.Location = new System.Drawing.Point(4, 4);
			this.jx.Name = "jx";
			this.jx.Size = new System.Drawing.Size(160, 21);
			this.jx.TabIndex = 0;
			this.ToolTip1.SetToolTip(this.jx, "Vertex by name");
			this.jx.SelectedIndexChanged += new System.EventHandler(this.NodeComboChanged);
			// 
			// jv
			// 
			this.jv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.jv.Location = new System.Drawing.Point(168, 4);
			this.jv.Name = "jv";
			this.jv.Size = new System.Drawing.Size(80, 21);
			this.jv.TabIndex = 1;
			this.ToolTip1.SetToolTip(this.jv, "Vertex by ID");
			this.jv.SelectedIndexChanged += new System.EventHandler(this.NodeComboChanged);
			// 
			// jt
			// 
			this.jt.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.jt.Location = new System.Drawing.Point(4, 28);
			this.jt.Name = "jt";
			this.jt.Size = new System.Drawing.Size(984, 44);
			this.jt.TabIndex = 2;
			this.jt.ItemClick += new Graph_Magics.DataTableView._ItemClick(this.TableCellClicked);
			this.jt.ColumnResize += new Graph_Magics.DataTableView._ColumnResize(this.TableEditEnd);
			this.jt.ScrollHorizontal += new Graph_Magics.DataTableView._ScrollH(this.TableScrolledHorizontal);
			this.jt.ScrollVertical += new Graph_Magics.DataTableView._ScrollV(this.TableScrolledVertical);
			// 
			// jq
			// 
			this.jq.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.jq.Location = new System.Drawing.Point(4, 76);
			this.jq.Name = "jq";
			this.jq.Size = new System.Drawing.Size(984, 100);
			this.jq.TabIndex = 3;
			this.jq.ItemClick += new Graph_Magics.DataTableView._ItemClick(this.TableCellClicked);
			this.jq.ColumnResize += new Graph_Magics.DataTableView._ColumnResize(this.TableEditEnd);
			this.jq.ScrollHorizontal += new Graph_Magics.DataTableView._ScrollH(this.TableScrolledHorizontal);
			this.jq.ScrollVertical += new Graph_Magics.DataTableView._ScrollV(this.TableScrolledVertical);
			// 
			// hinfo
			// 
			this.hinfo.Controls.Add(this.hq);
			this.hinfo.Controls.Add(this.kd);
			this.hinfo.Controls.Add(this.lblTime);
			this.hinfo.Controls.Add(this.txtDataAlgoResult);
			this.hinfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hinfo.Location = new System.Drawing.Point(0, 0);
			this.hinfo.Name = "hinfo";
			this.hinfo.Size = new System.Drawing.Size(1000, 230);
			this.hinfo.TabIndex = 1;
			this.hinfo.Visible = false;
			this.hinfo.Resize += new System.EventHandler(this.na);
			// 
			// hq
			// 
			this.hq.AutoSize = true;
			this.hq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.hq.Location = new System.Drawing.Point(4, 4);
			this.hq.Name = "hq";
			this.hq.Size = new System.Drawing.Size(0, 13);
			this.hq.TabIndex = 0;
			// 
			// kd
			// 
			this.kd.AutoSize = true;
			this.kd.Location = new System.Drawing.Point(4, 22);
			this.kd.Name = "kd";
			this.kd.Size = new System.Drawing.Size(48, 13);
			this.kd.TabIndex = 1;
			this.kd.Text = "RESULT";
			this.kd.Resize += new System.EventHandler(this.AlignMatrixLabel);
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
			// hg
			// 
			this.hg.Controls.Add(this.comboBox1);
			this.hg.Controls.Add(this.lblDescriptionTitle);
			this.hg.Controls.Add(this.lblAlgoInfo1);
			this.hg.Controls.Add(this.lblRestrictionsTitle);
			this.hg.Controls.Add(this.lblAlgoInfo2);
			this.hg.Controls.Add(this.lblConditionsTitle);
			this.hg.Controls.Add(this.it);
			this.hg.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hg.Location = new System.Drawing.Point(0, 56);
			this.hg.Name = "hg";
			this.hg.Size = new System.Drawing.Size(1000, 622);
			this.hg.TabIndex = 9;
			this.hg.Visible = false;
			this.hg.Resize += new System.EventHandler(this.mz);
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
			this.it.BackColor = System.Drawing.SystemColors.Control;
			this.it.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.it.Location = new System.Drawing.Point(100, 128);
			this.it.Multiline = true;
			this.it.Name = "it";
			this.it.ReadOnly = true;
			this.it.Size = new System.Drawing.Size(900, 494);
			this.it.TabIndex = 6;
			this.it.Text = "";
			// 
			// tmrAlgoAuto
			// 
			this.tmrAlgoAuto.Tick += new System.EventHandler(this.C0AA1);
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
			this.Controls.Add(this.hg);
			this.Controls.Add(this.hmonitor);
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
			this.Closing += new System.ComponentModel.CancelEventHandler(this.nm);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
			this.Load += new System.EventHandler(this.no);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseWheel);
			this.Resize += new System.EventHandler(this.nn);
			((System.ComponentModel.ISupportInitialize)(this.ke)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StatusBarZoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.B01AA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dq)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.es)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.et)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ToolTipPanel)).EndInit();
			this.StatusBar1.ResumeLayout(false);
			this.pnlAlgo.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.hmonitor.ResumeLayout(false);
			this.fedit.ResumeLayout(false);
			this.tabData.ResumeLayout(false);
			this.je.ResumeLayout(false);
			this.tpCapacities.ResumeLayout(false);
			this.hinfo.ResumeLayout(false);
			this.hg.ResumeLayout(false);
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
		private System.Windows.Forms.MenuItem miVertexRemoveAllEdges;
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
