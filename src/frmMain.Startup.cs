/*
 * Starts the application and builds its main window. Main reads registry values to decide the
 * trial or registration state, kept in RData and RNume, then constructs frmMain. It enters the
 * message loop only if General.frmMain is still set afterwards. InitializeMyComponent sets
 * General.frmMain, then reads RData and RNume to title the window or demand registration, and
 * wires panels, menus, layouts, fonts and preferences. Preferences persist in an .ini text file
 * beside the executable. LoadSettings and SaveSettings share one positional format, and
 * ResetConfiguration supplies the defaults either one relies on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.IO;

namespace Graph_Magics
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main sets RData and RNume before this runs: RData of 0 or more is trial days used, -1 is
		/// expired and -2 is registered. Settings load before the toolbars, layouts and menus are
		/// synced to them.
		/// </summary>
		private void InitializeMyComponent ()
		{
			LoadCursors ();

			// Main checks General.frmMain after constructing the form. Clearing it on the
			// refused-registration path makes Main dispose the form instead of running it.
			General.frmMain=this;

			// AppPath ends with a backslash so file names can be appended directly. Both the help
			// file and the settings file are located this way.
			AppPath=Application.StartupPath+"\\";
			proHelp.StartInfo.FileName=AppPath+"Graph Magics.chm";
			
			pnlEditor.BringToFront();

			// These four panels fill the same area. pnlEditor was brought to the front just above,
			// so it is the one visible at start.
			pnlDescription.Dock=pnlMonitor.Dock=DockStyle.Fill;
			pnlResultInfo.Dock=pnlEditor.Dock=DockStyle.Fill;

			lblStatus.Parent=StatusBar1;
			lblStatus.BringToFront ();
			// Places the label just past the file and zoom status panels, with a 4-pixel gap.
			lblStatus.Left=StatusBarFile.Width+StatusBarZoom.Width+4;
			lblStatus.Top=4;

			if (RNume=="") this.Text="Graph Magics (Unregistered)";
				else this.Text="Graph Magics - "+RNume;

			// Example: RData=12 shows "18 days more". RData=-2, the registered case, shows neither
			// message.
			if (RData>=0) MessageBox.Show (this, "This is a trial version. You can use it for "+(30-RData)+" days more.", "Graph Magics", MessageBoxButtons.OK, MessageBoxIcon.Information);
			else if (RData==-1)
			{
				MessageBox.Show (this, "You trial time has expired. In order to use this application you'll have to register it now.", "Graph Magics", MessageBoxButtons.OK, MessageBoxIcon.Information);
				frmReg.ShowDialog (this);
				// An RNume that is still empty after the dialog means registration was not
				// completed.
				if (RNume.Length==0)
				{
					// The rest of this method still runs after Application.Exit. Clearing
					// General.frmMain is what makes Main skip Application.Run.
					General.frmMain=null;
					// Disposed with the window in Main, so that no finalizer reaches them at exit.
					frmReg.Dispose ();
					Application.Exit ();
				}
				this.Text="Graph Magics - "+RNume;
			}

			// Merge menus
			miRunAlgorithm.MergeMenu (miAlgorithmList);
			miNodeRunAlgorithm.MergeMenu (miAlgorithmList);

			// Setup variables
			graph.frmMain=this;
			frmGen.frmMain=this;

			// Every layout gets per-node position and style arrays of MaxN entries, so node
			// indexes must stay below MaxN. Each layout starts at zoom 1.
			for (int i=0;i<lays.Length;i++)
			{
				lays[i].PosX1=new int[MaxN];
				lays[i].PosX2=new int[MaxN];
				lays[i].PosY1=new int[MaxN];
				lays[i].PosY2=new int[MaxN];
				lays[i].styles=new short[MaxN];
				lays[i].zoom=1;
			}

			// setup prefs
			ResetConfiguration ();
			// ResetConfiguration runs first so fields the file never reaches keep defaults; if LoadSettings fails partway,
			// some fields are already overwritten, so ResetConfiguration runs again to restore a consistent
			// default set.
			if (LoadSettings ()!=0) ResetConfiguration();
			// Runs after settings are loaded so the saved background colour, not the default, is
			// applied.
			ApplyBackColor ();

			// Update GUI
			ShowFileName ();

			// Update data..
			PrefGUI.PrettyG=true;
			// Each flag is set true before its toggle handler is called with null arguments, so
			// the handler starts from the shown state. This happens only when the saved setting is
			// false.
			if (!ShowTlbMain) {ShowTlbMain=true; miToolbarMain_Click(null, null);}
			if (!ShowTlbView) {ShowTlbView=true; mnuShowToolViewTlb_Click(null, null);}
			if (!ShowStatusBar) {ShowStatusBar=true; mnuShowState_Click(null, null);}
			tbbDirectedEdges.Pushed=AddDirectedEdges;
			ShowRFiles ();
			tbbShowTooltips.Pushed=miShowTooltips.Checked=showVertexTooltips;

			// Set the default layout as current
			laycur=lays[CurrentLayout];
			SetNodesLayout (lays[CurrentLayout].NodesLayout, false);
			SetNodesStyle (lays[CurrentLayout].NodesStyle);
			// Only layouts 0 to 2 have a menu item. Any other CurrentLayout leaves all three
			// unchecked.
			switch (CurrentLayout)
			{
				case 0: miGraphLayout1.Checked=true; break;
				case 1: miGraphLayout2.Checked=true; break;
				case 2: miGraphLayout3.Checked=true; break;
			}
			tbbSizeToNames.Pushed=miSizeToNames.Checked=laycur.SizeToName;

			// The drawing surface for pnlMain is created once here and kept in grView.
			grView=pnlMain.CreateGraphics ();
			PrintPreviewDialog1.Document=PageSetupDialog1.Document=PrintDocument1;

			// The clones give txtEdgeLabel and txtNodeName their own font instances, separate from fontEdgeBase and fontNodeBase.
			fontEdgeBase=new Font (this.Font.Name, 7f);
			fontEdge=(Font) fontEdgeBase.Clone ();
			fontNodeBase=new Font (this.Font.Name, 8f);
			fontNode=(Font) fontNodeBase.Clone ();
			txtEdgeLabel.Font=fontEdge;
			txtNodeName.Font=fontNode;
			txtEdgeLabel.Parent=pnlMain;
			txtNodeName.Parent=pnlMain;
			
			tbbStepByStep.Pushed=miStepByStep.Checked=ShowAlgo;

			UpdateShowResultsButtons ();
			tbbShowWeights.Pushed=miShowEdgeWeights.Checked=IsEdgeDistShown ();
			tbbShowCapacities.Pushed=miShowEdgeCapacities.Checked=IsEdgeCapShown ();
			tbbShowFlow.Pushed=miShowEdgeFlow.Checked=IsEdgeFlowShown ();

			// Each toolbar drop-down gets a new ContextMenu merged from the matching main menu, so
			// both show the same items.
			tbbVertexLayout.DropDownMenu=new ContextMenu ();
			tbbVertexLayout.DropDownMenu.MergeMenu (miVertexLayout);

			tbbGraphLayout.DropDownMenu=new ContextMenu ();
			tbbGraphLayout.DropDownMenu.MergeMenu (miGraphLayout);

			tbbZoomLevels.DropDownMenu=new ContextMenu ();
			tbbZoomLevels.DropDownMenu.MergeMenu (miViewZoom);

			ctxGraphMenu.MergeMenu (miWholeGraph);
			// Paste starts disabled; only the handlers that enable it elsewhere can turn it on.
			miPasteHere=new MenuItem ("&Paste", new EventHandler (PasteClick));
			// Paste and a separator go in at positions 3 and 4, after the items merged from miWholeGraph.
			ctxGraphMenu.MenuItems.Add (3, miPasteHere);
			ctxGraphMenu.MenuItems.Add(4, new MenuItem ("-"));
			miPasteHere.Enabled=false;
			FillAlgorithmList ();

			// Selects the select-vertex tool at start by routing a synthetic click through the
			// normal toolbar handler.
			HandleToolbarClick (btnSelectVertex, new ToolBarButtonClickEventArgs (btnSelectVertex));

			// parse the command line
			string[] sArg=Environment.GetCommandLineArgs ();
			// Index 0 of GetCommandLineArgs is the program itself, so index 1 is the first real
			// argument. Only that one is opened; later arguments are ignored.
			if (sArg.Length>1)
				PromptFileOpen (sArg[1]);
		}

		void LoadCursors ()
		{
			// Loads the cursor from an embedded resource named AddCursor.cur, resolved against
			// this type's namespace.
			cursor_add=new Cursor (GetType(), "AddCursor.cur");
		}

		private void ApplyBackColor ()
		{
			pnlMain.BackColor=PrefGUI.BackColor;
		}

		private void InitControls ()
		{
			ApplyBackColor ();
			UpdateScrollBars (false);
		}

		private bool IsDataOnlyViewShown ()
		{
			return View==2;
		}

		/// <summary>
		/// Read order must match the write order in SaveSettings exactly, because the tokenizer reads values
		/// by position. Returns 0 on success and 1 if the file is missing or any value fails to
		/// parse.
		/// </summary>
		private int LoadSettings ()
		{
			try
			{
				// The outer try turns a missing or unopenable file into a return of 1. The inner
				// try closes the tokenizer before returning 1 on a parse failure.
				System.IO.StreamReader sr=new System.IO.StreamReader (File.OpenRead (AppPath+"graph magics.ini"));
				StringTokenizer st=new StringTokenizer (sr);

				try
				{
					// Values are consumed in the order SaveSettings writes them, regardless of how
					// they are split across lines.
					PrefGUI.CircRad=st.ParseInt32 ();
					PrefGUI.ColHSpace=st.ParseInt32 ();
					PrefGUI.ColVSpace=st.ParseInt32 ();
					PrefGUI.ColWidth=st.ParseInt32 ();
					PrefGUI.ColHeight=st.ParseInt32 ();
					PrefGUI.ColsNr=st.ParseInt32 ();
					PrefGUI.GridW=st.ParseInt32 ();
					PrefGUI.GridH=st.ParseInt32 ();
					PrefGUI.ShowGrid=st.ParseBool ();
					PrefGUI.AlignGrid=st.ParseBool ();
					PrefGUI.DefWeight=st.ParseInt32 ();
					PrefGUI.DefCap=st.ParseInt32 ();
					PrefGUI.NodeNames=st.ParseInt32 ();
					PrefGUI.AddPrefix=st.ParseBool ();
					PrefGUI.AddSuffix=st.ParseBool ();
					// Discards the rest of this line; the prefix and the suffix have lines of their own.
					st.ReadLine ();
					// Prefix and Suffix are read as whole lines, so they may contain spaces.
					PrefGUI.Prefix=st.ReadLine ();
					PrefGUI.Suffix=st.ReadLine ();
					PrefGUI.Delay=st.ParseInt32 ();
					PrefGUI.PrettyG=st.ParseBool ();
					PrefGUI.EdgesStyle=st.ParseInt32 ();
					// Colours are stored as integers written by General.ColorToInt and restored
					// here with General.IntToColor.
					PrefGUI.BackColor=General.IntToColor (st.ParseInt32());
					PrefGUI.NodeColor=General.IntToColor (st.ParseInt32());
					PrefGUI.EdgeColor=General.IntToColor (st.ParseInt32());
					showVertexTooltips=st.ParseBool ();
					ShowAlgo=st.ParseBool ();
					AddDirectedEdges=st.ParseBool ();
					ShowTlbMain=st.ParseBool ();
					ShowTlbView=st.ParseBool ();
					ShowStatusBar=st.ParseBool ();
					ImgPaintBorderW=st.ParseInt32 ();
					ImgPaintMarginW=st.ParseInt32 ();
					ImgPaintQuality=st.ParseInt32 ();
					ImgPaintCompression=st.ParseInt32 ();
					ImgPaintColorDepth=st.ParseInt32 ();
					ImgPaintBorderColor=General.IntToColor (st.ParseInt32());
					bURMB=st.ParseBool ();
					limURMB=st.ParseInt32 ();
					bURS=st.ParseBool ();
					limURS=st.ParseInt32 ();
					PrefGen.NodeRnd=st.ParseBool ();
					PrefGen.Node=st.ParseInt32 ();
					PrefGen.Node1=st.ParseInt32 ();
					PrefGen.Node2=st.ParseInt32 ();
					PrefGen.EdgeRnd=st.ParseBool ();
					PrefGen.Edge=st.ParseInt32 ();
					PrefGen.Edge1=st.ParseInt32 ();
					PrefGen.Edge2=st.ParseInt32 ();
					PrefGen.WeightRnd=st.ParseBool ();
					PrefGen.Weight=st.ParseInt32 ();
					PrefGen.Weight1=st.ParseInt32 ();
					PrefGen.Weight2=st.ParseInt32 ();
					PrefGen.CapRnd=st.ParseBool ();
					PrefGen.Cap=st.ParseInt32 ();
					PrefGen.Cap1=st.ParseInt32 ();
					PrefGen.Cap2=st.ParseInt32 ();
					PrefGen.TreeMaxLevels=st.ParseInt32();
					PrefGen.Type=st.ParseInt32 ();
					PrefGen.Connected=st.ParseBool ();
					PrefGen.Directed=st.ParseBool ();
					PrefGen.Loops=st.ParseBool ();
					
					// Skips the remainder of the line ending with Loops. The next line is read
					// whole and split by hand.
					st.ReadLine ();
					string str=st.ReadLine();
					// The split is on single spaces. Fewer than five tokens throws and returns 1.
					// Five or six tokens leave the missing separator types as ResetConfiguration
					// set them.
					string[] tokens=str.Split (' ');
					PrefGUI.ExpType=Convert.ToInt32 (tokens[0]);
					PrefGUI.ExpAdiacentaNegativ=Convert.ToBoolean (tokens[1]);
					PrefGUI.ExpMuchiiCaps=Convert.ToBoolean (tokens[2]);
					PrefGUI.ImpType=Convert.ToInt32 (tokens[3]);
					PrefGUI.ImpMuchiiCaps=Convert.ToBoolean (tokens[4]);
					if (tokens.Length>5) PrefGUI.ExpSeparatorType=Convert.ToInt32 (tokens[5]);
					if (tokens.Length>6) PrefGUI.ImpSeparatorType=Convert.ToInt32 (tokens[6]);
					// A custom separator has its own line only when its type is 4, matching what
					// SaveSettings writes.
					if (PrefGUI.ExpSeparatorType==4) PrefGUI.ExpSeparatorCustom=st.ReadLine ();
					if (PrefGUI.ImpSeparatorType==4) PrefGUI.ImpSeparatorCustom=st.ReadLine ();

					curRecentNum=st.ParseInt32 ();

					// Consumes the rest of the line holding curRecentNum before the curRecentNum entries of recentFiles, one
					// per line.
					st.ReadLine ();

					// A curRecentNum larger than recentFiles can hold throws, and the load returns
					// 1.
					for (int i=0;i<curRecentNum;i++)
						recentFiles[i]=st.ReadLine ();

					// Each layout row holds five values. The fourth and fifth are read only to
					// advance the tokenizer, and EdgeWeights and NodesLayout are forced to 1.
					for (int i=0;i<lays.Length;i++)
					{
						lays[i].NodesStyle=st.ParseInt32 ();
						lays[i].SizeToName=st.ParseBool ();
						lays[i].ShowProcess=st.ParseBool ();
						lays[i].EdgeWeights=1;
						st.ParseInt32 ();
						lays[i].NodesLayout=1;
						st.ParseInt32 ();
					}

					st.Close ();
					return 0;
				}
				catch
				{
					st.Close ();
					return 1;
				}
			}
			catch
			{
				return 1;
			}
		}

		/// <summary>
		/// Field order here defines the file format read by LoadSettings. Returns 0 on success, 1 on failure.
		/// </summary>
		private int SaveSettings ()
		{
			try
			{
				// FileMode.Create truncates any existing file. If opening fails, the old file is
				// left alone and 1 is returned.
				System.IO.StreamWriter sw=new System.IO.StreamWriter (File.Open (AppPath+"graph magics.ini", FileMode.Create, FileAccess.Write));

				try
				{
					// Copies the working layout back so its current edits are saved.
					lays[CurrentLayout]=laycur;

					sw.WriteLine (PrefGUI.CircRad+" "+PrefGUI.ColHSpace+" "+PrefGUI.ColVSpace+" "+PrefGUI.ColWidth+" "+PrefGUI.ColHeight+" "+PrefGUI.ColsNr);
					sw.WriteLine (PrefGUI.GridW+" "+PrefGUI.GridH+" "+PrefGUI.ShowGrid+" "+PrefGUI.AlignGrid);
					sw.WriteLine (PrefGUI.DefWeight+" "+PrefGUI.DefCap+" "+PrefGUI.NodeNames+" "+PrefGUI.AddPrefix+" "+PrefGUI.AddSuffix);
					sw.WriteLine (PrefGUI.Prefix);
					sw.WriteLine (PrefGUI.Suffix);
					sw.WriteLine (PrefGUI.Delay+" "+PrefGUI.PrettyG+" "+PrefGUI.EdgesStyle+" "+General.ColorToInt(PrefGUI.BackColor)+" "+General.ColorToInt(PrefGUI.NodeColor)+" "+General.ColorToInt (PrefGUI.EdgeColor));
					sw.WriteLine (showVertexTooltips+" "+ShowAlgo+" "+AddDirectedEdges+" "+ShowTlbMain+" "+ShowTlbView+" "+ShowStatusBar);
					sw.WriteLine (ImgPaintBorderW+" "+ImgPaintMarginW+" "+ImgPaintQuality+" "+ImgPaintCompression+" "+ImgPaintColorDepth+" "+General.ColorToInt (ImgPaintBorderColor));
					sw.WriteLine (bURMB+" "+limURMB+" "+bURS+" "+limURS);
					sw.WriteLine (PrefGen.NodeRnd+" "+PrefGen.Node+" "+PrefGen.Node1+" "+PrefGen.Node2);
					sw.WriteLine (PrefGen.EdgeRnd+" "+PrefGen.Edge+" "+PrefGen.Edge1+" "+PrefGen.Edge2);
					sw.WriteLine (PrefGen.WeightRnd+" "+PrefGen.Weight+" "+PrefGen.Weight1+" "+PrefGen.Weight2);
					sw.WriteLine (PrefGen.CapRnd+" "+PrefGen.Cap+" "+PrefGen.Cap1+" "+PrefGen.Cap2);
					// The trailing space ends this line; LoadSettings skips to the next line after Loops.
					sw.WriteLine (PrefGen.TreeMaxLevels+" "+PrefGen.Type+" "+PrefGen.Connected+" "+PrefGen.Directed+" "+PrefGen.Loops+" ");
					sw.WriteLine (PrefGUI.ExpType+" "+PrefGUI.ExpAdiacentaNegativ+" "+PrefGUI.ExpMuchiiCaps+" "+PrefGUI.ImpType+" "+PrefGUI.ImpMuchiiCaps+" "+PrefGUI.ExpSeparatorType+" "+PrefGUI.ImpSeparatorType);
					// Custom separators are written only for type 4, each on its own line, so
					// LoadSettings must apply the same test.
					if (PrefGUI.ExpSeparatorType==4) sw.WriteLine (PrefGUI.ExpSeparatorCustom);
					if (PrefGUI.ImpSeparatorType==4) sw.WriteLine (PrefGUI.ImpSeparatorCustom);
					// The count goes on its own line, followed by that many file paths, one per
					// line.
					sw.WriteLine (curRecentNum);

					for (int i=0;i<curRecentNum;i++)
						sw.WriteLine (recentFiles[i]);

					// An empty line separates the recent files from the layout rows.
					sw.WriteLine ();

					// One row per layout, in lays order, five space-separated values.
					for (int i=0;i<lays.Length;i++)
						sw.WriteLine (lays[i].NodesStyle+" "+lays[i].SizeToName+" "+lays[i].ShowProcess+" "+lays[i].EdgeWeights+" "+lays[i].NodesLayout);

					sw.Close ();
					return 0;
				}
				catch
				{
					// A failure here leaves a partly written file. The next LoadSettings then
					// fails, and startup falls back to ResetConfiguration.
					sw.Close ();
					return 1;
				}
			}
			catch
			{
				return 1;
			}
		}

		/// <summary>
		/// Defaults for every persisted setting. curRecentNum=0 leaves the recentFiles list empty.
		/// </summary>
		private void ResetConfiguration ()
		{
			// With curRecentNum at 0, no recentFiles entries are read or written.
			curRecentNum=0;

			PrefGUI.EdgesStyle=1;
			PrefGUI.CircRad=300;
			PrefGUI.ColHSpace=B50AA;
			PrefGUI.ColVSpace=75;
			PrefGUI.ColWidth=30;
			PrefGUI.ColHeight=30;
			PrefGUI.GridW=PrefGUI.GridH=10;
			PrefGUI.ShowGrid=false;
			PrefGUI.AlignGrid=true;
			PrefGUI.ColsNr=5;
			PrefGUI.Delay=MaxN;
			PrefGUI.PrettyG=true;

			PrefGUI.BackColor=DefBackColor;
			PrefGUI.NodeColor=DefNodeColor;
			PrefGUI.EdgeColor=DefEdgeColor;

			showVertexTooltips=false;
			ShowAlgo=false;
			AddDirectedEdges=false;
			ShowStatusBar=ShowTlbView=ShowTlbMain=true;

			PrefGUI.DefWeight=1;
			PrefGUI.DefCap=1;
			PrefGUI.NodeNames=1;
			PrefGUI.AddPrefix=false;
			PrefGUI.AddSuffix=false;
			PrefGUI.Prefix="";
			PrefGUI.Suffix="";
			PrefGUI.ExpType=PrefGUI.ImpType=1;
			PrefGUI.ImpMuchiiCaps=PrefGUI.ExpMuchiiCaps=PrefGUI.ExpAdiacentaNegativ=false;
			PrefGUI.ExpSeparatorType=PrefGUI.ImpSeparatorType=0;
			PrefGUI.ExpSeparatorCustom=PrefGUI.ImpSeparatorCustom=",";
			
			PrefGen.NodeRnd=false;
			PrefGen.Node=B50AA;
			PrefGen.Node1=10;
			PrefGen.Node2=100;
			PrefGen.EdgeRnd=false;
			PrefGen.Edge=100;
			PrefGen.Edge1=B50AA;
			PrefGen.Edge2=MaxN;
			PrefGen.WeightRnd=false;
			PrefGen.Weight=PrefGen.Weight1=1;
			PrefGen.Weight2=MaxN;
			PrefGen.CapRnd=false;
			PrefGen.Cap=PrefGen.Cap1=1;
			PrefGen.Cap2=MaxN;
			PrefGen.TreeMaxLevels=10;
			PrefGen.Type=3;
			PrefGen.Connected=true;
			PrefGen.Directed=false;
			PrefGen.Loops=false;
						
			ImgPaintBorderW=0;
			ImgPaintMarginW=10;
			ImgPaintQuality=65;
			ImgPaintCompression=2;
			ImgPaintColorDepth=24;
			ImgPaintBorderColor=Color.Black;

			bURMB=true;
			bURS=false;
			limURMB=50;
			limURS=10;

			// Every layout gets the same defaults.
			for (int i=0;i<lays.Length;i++)
			{
				lays[i].NodesStyle=1;
				lays[i].SizeToName=true;
				lays[i].ShowProcess=true;
				lays[i].EdgeWeights=1;
				lays[i].NodesLayout=1;
			}
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main() 
		{
			int for_cnt;

			// Any exception anywhere in startup is swallowed, so the process then ends without a
			// message.
			try
			{
				// Open the reg key
				string rk1="{83G9B4RX";
				string rk2=rk1+"-74DGR";
				string rk3=rk2+"-9FH38";
				string rk4=rk3+"-47513";
				string rk5=rk4+"-893FKT93JQ}";
				Microsoft.Win32.RegistryKey rk=Microsoft.Win32.Registry.CurrentUser.OpenSubKey ("Software\\WinRgam\\"+rk5+"\\Proc64", true);
				// Creates the first key when it is missing. If it is still null, nothing below
				// runs and the application exits.
				if (rk==null) rk=Microsoft.Win32.Registry.CurrentUser.CreateSubKey ("Software\\WinRgam\\"+rk5+"\\Proc64");

				if (rk!=null)
				{
					// Check the 2nd reg
					string sKey3="{581UIT33-POETQ-91523-OQMNF-NAF915LPN195}";
					Microsoft.Win32.RegistryKey rk2nd=Microsoft.Win32.Registry.CurrentUser.OpenSubKey ("Software\\WinRgam\\"+sKey3+"\\Server64", true);

					byte[] rk_read=new byte[20];
					byte[] rk_read1=new byte[100];
					byte[] bRK =null;
					object oRK;
					object oRK1=new byte [20];

					// RData starts at -1, the expired state. Only the branches below can set it to
					// a day count or to -2.
					RData=-1;
					int dat=0;
					int x;
					int len=rk_read1.Length;
					int pk=3;

					// See if rk contains date data
					oRK=rk.GetValue ("Rec");
					// len records the byte length of the Rec value, or 0 when absent. The branches
					// below dispatch on 4, 20 or 100 bytes.
					if (oRK!=null)
					{
						bRK=(byte[]) oRK;
						len=bRK.Length;
						bRK.CopyTo (rk_read1, 0);
					}
					else len=0;

					License.TrialStartDate=DateTime.Now.Ticks;
					
					// No rec value in the first reg key and no 2nd reg key
					if (oRK==null && rk2nd==null)
					{
						// With neither value present, frmTrial is shown. REndApp is set to 1
						// first, so unless the dialog changes it, Main returns without opening the
						// window.
						REndApp=1;						
						frmTrial dlg=new frmTrial ();
						dlg.ShowDialog ();
						if (REndApp==1) return;
						
						// write new reg
						if (RNume=="")
						{
							// When still unregistered, a fixed four-byte Rec value is written and
							// read back, so len becomes 4 and the four-byte branch runs below.
							byte[] xr=new byte [4];
							xr[0]=0; xr[1]=168; xr[2]=124; xr[3]=125;
							rk.SetValue ("Rec", xr);
							rk_read1=(byte[]) rk.GetValue ("Rec");
							len=rk_read1.Length;
						}

						// Creates the second key. If creation fails, Main returns.
						rk2nd=Microsoft.Win32.Registry.CurrentUser.CreateSubKey ("Software\\WinRgam\\"+sKey3+"\\Server64");
						if (rk2nd==null) return;
					}

					if (rk_read1!=null && rk2nd!=null)
					{
						if (len==0x4)
						{
							// no recorded date
							dat=rk_read1[0]*256*256*256+rk_read1[1]*256*256+rk_read1[2]*256+rk_read1[3];
							if (dat==11041917)
							{
								// Builds a 20-byte Rec: the four marker bytes, then the encrypted
								// current date twice, in bytes 4–11 and 12–19. Later runs take the
								// 20-byte branch.
								byte[] dm=RegK.date_cript (License.TrialStartDate);
								
								bRK=new byte[20];
								bRK[0]=rk_read1[0];
								bRK[1]=rk_read1[1];
								bRK[2]=rk_read1[2];
								bRK[3]=rk_read1[3];
								for (for_cnt=4;for_cnt<12;for_cnt++)
									bRK[for_cnt]=dm[for_cnt-4];
								for (for_cnt=12;for_cnt<20;for_cnt++)
									bRK[for_cnt]=dm[for_cnt-12];
								rk.SetValue ("Rec", bRK);

								len=rk_read.Length;
								pk=3;
								
								// see if 2nd reg has date
								oRK1=rk2nd.GetValue ("Server64");
								// When the second key has no Server64 value, the first 8 bytes of
								// the same encrypted date are stored there. RData is set to 0, day
								// zero of the trial.
								if (oRK1==null)
								{
									// no date recorded
									bRK=new byte[8];
									for (for_cnt=0;for_cnt<8;for_cnt++)
										bRK[for_cnt]=dm[for_cnt];
									rk2nd.SetValue ("Server64", bRK);
									RData=0;
								}
								else
								{
									// date recorded
									byte[] rk_dat=new byte[8];
									for (for_cnt=0;for_cnt<8;for_cnt++)
										rk_dat[for_cnt]=rk_read[for_cnt];

									long dat2=RegK.date_decript (rk_dat);
									if (dat2<=DateTime.Now.Ticks)
									{
										TimeSpan ts=new TimeSpan (DateTime.Now.Ticks-dat2);
										// A negative span, or 30 days or more, marks the trial
										// expired; otherwise RData is the whole days elapsed.
										if (ts.Ticks<0 || ts.Days>=30) RData=-1;
										else RData=ts.Days;
									}
								}
							}
						}
						else if (len==0x14)
						{
							// we have 2 dates
							len=rk_read.Length;
							pk=3;

							// Copies Server64 into rk_read so it can be compared with the dates in
							// Rec.
							oRK1=rk2nd.GetValue ("Server64");
							bRK=(byte[]) oRK1;
							len=bRK.Length;
							bRK.CopyTo (rk_read, 0);
							
							dat=rk_read1[0]*256*256*256+rk_read1[1]*256*256+rk_read1[2]*256+rk_read1[3];
							if (dat==11041917)
							{
								byte[] dm1=new byte [8];
								
								for (x=12;x<20;x++)
									dm1[x-12]=rk_read1[x];

								byte[] dm2=new byte [8];
								for (x=0;x<8;x++)
									dm2[x]=rk_read[x];

								long dat1=RegK.date_decript (dm1);
								long dat2=RegK.date_decript (dm2);
								// If either stored date lies in the future, RData stays -1.
								if (dat1<=DateTime.Now.Ticks && dat2<=DateTime.Now.Ticks)
								{
									for (x=4;x<12;x++)
										dm1[x-4]=rk_read1[x];
									// Bytes 4–11 of Rec hold the date from which days are counted
									// for ts.
									long dat3=RegK.date_decript (dm1);
									TimeSpan ts=new TimeSpan (DateTime.Now.Ticks-dat3);
									TimeSpan ts2=new TimeSpan (DateTime.Now.Ticks-dat2);
									// Example: ts spanning 10 days and ts2 spanning 3 days gives
									// RData=10, the larger. A span of 30 days or more on either
									// expires the trial.
									if (ts.Days>=30 || ts.Ticks<0 || ts2.Ticks<0 || ts2.Days>=30)
										RData=-1;
									else RData=Math.Max (ts.Days, ts2.Days);
								}
							}
						}
						else if (len==100)
						{
							// A 100-byte Rec carries two encrypted blocks: bytes 0–15, and a range
							// ending at 0x5E plus byte 99. Both are decrypted in place.
							byte[] rand=new byte[17];
							byte[] rnm=new byte[0x47];

							int rep;
							for (rep=0;rep<16;rep++)
								rand[rep]=rk_read1[rep];
							for (rep=B50AA;rep<0x5F;rep++)
								rnm[rep-B50AA]=rk_read1[rep];
							rnm[0x46]=rk_read1[99];

							RegK.decript (ref rand);
							RegK.decript (ref rnm);

							uint xo;
							string Name, Reg2;
							Name="";
							Reg2="";
							xo=1;  // inv code

							// After decryption, the last byte of rnm is the name length. Only 1 to
							// 70 is accepted; otherwise xo stays 1 and the data is rejected.
							if (rnm[rnm.Length-1]>0 && rnm[rnm.Length-1]<=0x46)
							{
								for (x=0;x<rand.Length-1;x++)
									Reg2=Reg2+((char)rand[x]);
								
								for (x=0;x<rnm[rnm.Length-1];x++)
									Name=Name+((char)rnm[x]);

								// RegK.opreg reports 0 in xo when it accepts Name and Reg2. Only
								// then are RNume set and RData set to -2.
								RegK.opreg (Name, Reg2, out xo);

							}
							if (xo==0)
							{
								RNume=Name;
								RData=-2;
							}
						}
					}

					// The form is always constructed, but run only if General.frmMain is still
					// set.
					frmMain frm=new frmMain ();
					if(General.frmMain!=null)
						Application.Run (frm);
					else frm.Dispose ();
				}
			}
			catch
			{
			}

			return;
		}

		/// <summary>
		/// Only for unregistered use: overwrites bytes 12–19 of the Rec value with the encrypted
		/// current date. Any failure, such as a missing or short Rec value, is swallowed.
		/// </summary>
		void my ()
		{
			try
			{
				if (RNume.Length!=0) return;

				// Open the reg key
				string rk1="{83G9B4RX";
				string rk2=rk1+"-74DGR";
				string rk3=rk2+"-9FH38";
				string rk4=rk3+"-47513";
				string rk5=rk4+"-893FKT93JQ}";
				Microsoft.Win32.RegistryKey rk=Microsoft.Win32.Registry.CurrentUser.OpenSubKey ("Software\\WinRgam\\"+rk5+"\\Proc64", true);
				if (rk==null) return;
				
				int x;
				int len=3;
				int pk=20;

				byte[] dat=new byte[pk];
				dat=(byte[]) rk.GetValue ("Rec");

				byte[] dm=RegK.date_cript (DateTime.Now.Ticks);

				for (x=12;x<20;x++)
					dat[x]=dm[x-12];
				rk.SetValue ("Rec", dat);
			}
			catch
			{
			}
		}
		
		// EDITARE
		void miCtxCopyText_Click (object sender, System.EventArgs e)
		{
			// Copies the selection if there is one, else the whole result text. The true argument
			// keeps the data on the clipboard after the application exits.
			Clipboard.SetDataObject (txtDataAlgoResult.SelectionLength>0?txtDataAlgoResult.SelectedText:txtDataAlgoResult.Text, true);
		}

		void miCtxCopyRtf_Click (object sender, System.EventArgs e)
		{
			// Same as the plain-text copy but in the RTF format, keeping formatting.
			Clipboard.SetDataObject (new DataObject (DataFormats.Rtf, txtDataAlgoResult.SelectionLength>0?txtDataAlgoResult.SelectedRtf:txtDataAlgoResult.Rtf), true);
		}

		// EVENTURI
		void pnlDescription_Resize (object sender, System.EventArgs e)
		{
			// Stretches these controls to the right edge of pnlDescription, keeping their left offset.
			txtAlgoConditions.Width=lblAlgoInfo2.Width=lblAlgoInfo1.Width=pnlDescription.ClientSize.Width-lblAlgoInfo1.Left;
			// Height grows to the bottom of pnlDescription, keeping the control's top offset.
			txtAlgoConditions.Height=pnlDescription.ClientSize.Height-txtAlgoConditions.Top;
		}

		void pnlResultInfo_Resize (object sender, System.EventArgs e)
		{
			// Fills pnlResultInfo to its right and bottom edges, keeping the text box's left and
			// top offsets.
			txtDataAlgoResult.Size=new Size (pnlResultInfo.ClientSize.Width-txtDataAlgoResult.Left, pnlResultInfo.ClientSize.Height-txtDataAlgoResult.Top);
		}

		void lblStatus_MouseDown (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Shows the message panel as pressed while the mouse button is down over the label.
			StatusBarMessage.BorderStyle=StatusBarPanelBorderStyle.Sunken;
		}

		void lblStatus_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Releasing the mouse over the label acts like clicking tbbViewResult, with a null
			// toolbar sender.
			HandleToolbarClick (null, new ToolBarButtonClickEventArgs (tbbViewResult));
		}

		void nd (object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Turns the toolbar, every Tools menu item, the algorithm menu, the splitter and the
		/// drawing panel on or off together.
		/// </summary>
		private void SetEditingEnabled (bool enabled)
		{
			ToolBar1.Enabled=enabled;
			for (int i=0;i<ToolsMenu.MenuItems.Count;i++)
				ToolsMenu.MenuItems[i].Enabled=enabled;

			EnableMenuItems (AlgorithmsMenu, enabled);

			splitter1.Enabled=enabled;

			pnlMain.Enabled=enabled;
		}

		/// <summary>
		/// Adds the ticks elapsed since algoStartTicks to algoElapsedTicks, so algoElapsedTicks accumulates across stop/start runs.
		/// </summary>
		public void StopAlgoTime() 
		{
			// algoStartTicks must be set when the run starts. Ticks are 100 ns each, so a 2-second
			// run adds 20,000,000.
			AlgoTimeStop=true;
			algoElapsedTicks+=DateTime.Now.Ticks-algoStartTicks;
		}
	}
}
