namespace Graph_Magics
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	public partial class frmMain : System.Windows.Forms.Form
	{
		/**
		 * Method invoked when the user selects "Export Graph" from the menu
		 * or from the Toolbar.  Set the frmExpImp type to export and prompt for
		 * the file, attempt the export with the type selected in the
		 * preferences and display any error messages.
		 */
		private void ExportGraph_Click(object sender,System.EventArgs e)
		{
			frmExpImp.SetType(0,StrFile);
			frmExpImp.ShowDialog(this);
			if(frmExpImp.DialogResult == DialogResult.OK)
			{
				bool exportOption = false;
				if(PrefGUI.ExpType == 1)		// Adjacency Matrix
					exportOption = PrefGUI.ExpAdiacentaNegativ;
				else if(PrefGUI.ExpType == 3)	// Edge List
					exportOption = PrefGUI.ExpMuchiiCaps;
				if(graph.Export(frmExpImp.FileName,PrefGUI.ExpType,exportOption) != 0)
					MessageBox.Show(this, "Error encountered while exporting the graph", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Method invoked when the user selects "Import Graph" from the menu
		/// or from the Toolbar.  Set the frmExpImp type to import.
		/// Prompt for file, attempt import then display any error messages.
		/// </summary>
		private void ImportGraph_Click(object sender,System.EventArgs e)
		{
			frmExpImp.SetType(2,"");
			frmExpImp.ShowDialog(this);
			if(frmExpImp.DialogResult == DialogResult.OK)
			{
				if(graph.Import(frmExpImp.FileName,PrefGUI.ImpType,PrefGUI.ImpMuchiiCaps) == 0)
				{
					UpdateGraphics(1,0,graph.n,true);
					SetNodesLayout(1,false);
					ResetStatusBar();
					ResetScrollOffsets();
					RefreshMatrices();
					RepaintGraph(1, DR_VIEW);
					StrFile="untitled";
					ShowFileName();
				}
				else
				{
					MessageBox.Show(this, "Error encountered while importing the graph", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					NewGraph_Click(miFileNew, null);
				}
			}
		}
		/// <summary>
		/// Method invoked when the user selects "New Graph" from the menu
		/// or from the Toolbar.  reset all scrollbars to 0, clear anything
		/// selected and reset the graph and internal variables back to the
		/// initial state.
		/// </summary>
		private void NewGraph_Click(object sender,System.EventArgs e)
		{
			UnselectAll();
			int i;
			for(i= 0;i<lays.Length;i++)
			{
				lays[i].scrollx= 0;
				lays[i].scrolly= 0;
				lays[i].NodesLayout = 1;
			}
			graph.StartNode=graph.EndNode=-1;
			graph.nrez=graph.mrez=0;
			StrFile="untitled";
			ShowFileName();
			undo.Clear();
			UpdateUndoRedo();
			AllNodes.Clear();
			graph.AddNodes(0);
			CurrentLayout=-1;
			txtEdgeLabel.Visible=txtNodeName.Visible=false;
			SelectLayout(0,false);
			ResetStatusBar();
			RefreshMatrices();
			hasFile = false;
		}
		private void DeleteSelectedVertices()
		{
			AddUndo((int)UnDo_Type.edges_changed, "Delete Vertices");
			DeleteMarkedNodes();
			graph.ClearResults();
			DoNodeLayout();
			RecalculateBounds(true);
			RefreshMatrices();
			RepaintGraph(1, DR_VIEW);
		}
		/// <summary>
		/// the OnKeyDown method is subscribed to the key down event for the master
		/// form.  This method deals with some keyboard shortcuts.
		/// </summary>
		private void frmMain_KeyDown(object sender,System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Delete && !ShowingResult())		// del -> delete vertices
				DeleteSelectedVertices();
			else if(e.KeyCode == Keys.Add && tbbZoomIn.Enabled)		// Add-> Zoom in
				HandleToolbarClick(tbbZoomIn, new ToolBarButtonClickEventArgs(tbbZoomIn));
			else if(e.KeyCode == Keys.Subtract && tbbZoomOut.Enabled)	// Subtract-> Zoom out
				HandleToolbarClick(tbbZoomOut, new ToolBarButtonClickEventArgs(tbbZoomOut));
		}
		/// <summary>
		/// handles a mouse down event in the main panel
		/// </summary>
		private void pnlMain_MouseDown(object sender,System.Windows.Forms.MouseEventArgs e)
		{
			if (!pnlMain.Focused)
				pnlMain.Focus();
			if(e.Button == (MouseButtons.Left|MouseButtons.Right))
			{
				// Simultaneous left and right press toggles editMode between 1 and 2 (1 -> 2, 2 -> 1,
				// and any other value -> 1 or 2) and fires the matching toolbar button.
				editMode = editMode % 2 + 1;
				switch (editMode)
				{
					case 1:
						HandleToolbarClick(btnSelectVertex, new ToolBarButtonClickEventArgs(btnSelectVertex));
						break;
					case 2:
						HandleToolbarClick(tbbAddVertex, new ToolBarButtonClickEventArgs(tbbAddVertex));
						break;
				}
			}
			// While a drag is in progress (flagDrag set), further presses are not routed to the graph;
			// mouse coordinates are converted to graph space by adding the current scroll offset.
			if(!flagDrag)
				GraphMouseDown(e.X + laycur.scrollx,e.Y + laycur.scrolly,e.Button,e.Clicks);
		}
		private void pnlMain_MouseMove(object sender,System.Windows.Forms.MouseEventArgs e)
		{
			// Moves are forwarded during a drag, or in mode 1 so hover hit-testing and resize
			// handle detection run without a button held.
			if(flagDrag || editMode == 1)
				GraphMouseMove(e.X + laycur.scrollx,e.Y + laycur.scrolly);
		}
		private void pnlMain_MouseUp(object sender,System.Windows.Forms.MouseEventArgs e)
		{
			if(flagDrag)
				GraphMouseUp(e.X + laycur.scrollx,e.Y + laycur.scrolly);
		}
		#region mouse scroll wheel
		/// <summary>
		/// handle the scroll wheel.  Ignore the horizontal scroll bar and scroll vertically.
		/// </summary>
		private void frmMain_MouseWheel(object sender,System.Windows.Forms.MouseEventArgs e)
		{
			if((e.Delta != 0) && vScrollBar1.Visible)
			{ 
				// mousewheel_move in VB was -120 scrolling up but C# this value is positive
				int newValue = vScrollBar1.Value + ((-e.Delta / 120) * 50);		
				newValue = Math.Max(vScrollBar1.Minimum, newValue);
				// The largest reachable scroll value is Maximum - LargeChange, so the value is
				// clamped there rather than to Maximum.
				newValue = Math.Min(vScrollBar1.Maximum - vScrollBar1.LargeChange, newValue);
				vScrollBar1.Value = newValue;
				// vScrollBar1_Scroll is called directly because setting Value from code does not reproduce the
				// user scroll path that updates the view.
				vScrollBar1_Scroll(null,null);
			}
		}
		#endregion
		/// <summary>
		/// repaint the main panel, either through a full refresh of the graph or
		/// from the saved bitmap
		/// </summary>
		private void pnlMain_Paint(object sender,PaintEventArgs e)
		{
			// While ignoreChange is set the panel repaints from the saved bitmap imgMain only when algoRunning is set;
			// otherwise it is redrawn in full.
			if(!ignoreChange)
				RepaintGraph(2, DR_HIGH_OFF);
			else if(algoRunning)
				grView.DrawImage(imgMain,0,0);
		}
		private void UpdateSelectionStatus()
		{
		}
		/// <summary>
		/// resolve mouseable position of the mouse to its correct position within the graph
		/// </summary>
		private void ShowPos(int x,int y)
		{
			FromScreen(ref x,ref y);
			StatusBarPosition.Text="Position: "+x+" , "+y;
		}
		/// <summary>
		/// resolve mouseable offset of the mouse to its correct position within the graph
		/// </summary>
		private void ShowOffset(int x,int y)
		{
			FromScreen(ref x,ref y);
			StatusBarOffset.Text="Offset: "+x+" , "+y;
		}
		/// <summary>
		/// show the number of vertices of the graph
		/// </summary>
		private void ShowCounting()
		{
			StatusBarVertexCount.Text="Vertices in graph: "+graph.n;
		}
		private void ResetStatusBar()
		{
			UpdateSelectionStatus();
			ShowOffset(0,0);
			ShowCounting();
		}
		/// <summary>
		/// method to display the graph file name
		/// </summary>
		private void ShowFileName()
		{
			StatusBarFile.Text = StrFile;
		}
		/// <summary>
		/// convenience method to show position and graph counting 
		/// </summary>
		private void RefreshCountStatus()
		{
			UpdateSelectionStatus();
			ShowCounting();
		}
		/// <summary>
		/// Determine the correct size of the current node position used for both 
		/// drawing and analysis of the graph.
		/// </summary>
		/// <param name="index">Index into the node data array to measure</param>
		private void UpdateNodeSize(int index)
		{
			SizeF size=grView.MeasureString(nodedata[index].text,fontNode);
			// The 10-pixel padding is added to both dimensions, e.g. a 40x15 text at PosX1=100
			// gives PosX2=150.
			nodedata[index].PosX2=nodedata[index].PosX1+(int)size.Width+10;
			nodedata[index].PosY2=nodedata[index].PosY1+(int)size.Height+10;
			// Node positions are written back to the graph only when CurrentLayout is 1.
			if(CurrentLayout == 1) {
				graph.nodes[index].PosX1=nodedata[index].PosX1;
				graph.nodes[index].PosX2=nodedata[index].PosX2;
				graph.nodes[index].PosY1=nodedata[index].PosY1;
				graph.nodes[index].PosY2=nodedata[index].PosY2;
			}
		}
		/// <summary>
		/// Copy node layout data from graph to screen.
		/// </summary>
		/// <param name="start">first index to copy</param>
		/// <param name="end">last index to copy (+1)</param> 
		private void CopyNodesFromGraph(int start,int end)
		{
			// end is exclusive: copying 0..graph.n covers every node.
			for(int i=start;i<end;i++)
				nodedata[i]=graph.nodes[i];
		}
		/// <summary>
		/// Delete Nodes.  graph.DelNode needs an arraylist of ints that mean
		/// the index of the node to delete.
		/// Then clear the selector hashtable.
		/// </summary>
		private void DeleteAllNodes()
		{
			graph.DelNode(NodeTableToArray(AllNodes));
			ShowCounting();
			UnselectAll();
			AllNodes.Clear();
		}
		/// <summary>
		/// Same as Delete Nodes but ignore the selector hashtable.
		/// </summary>
		private void DeleteMarkedNodes()
		{
			// After deletion AllNodes is refilled with 0..n-1, because indices of the remaining nodes
			// shift down when nodes are removed.
			AllNodes.Clear();
			graph.DelNode(NodeTableToArray(SelectedNodes));
			ShowCounting();
			UnselectAll();
			for(int i=0;i<graph.n;i++)
				AllNodes.Add(i,i);
		}
		/// <summary>
		/// Used just before adding a graph to the screen, all indicies 0-n should be in the table.
		/// </summary>
		private void RefillAllNodes()
		{
			AllNodes.Clear();
			for(int i=0;i<graph.n;i++)
				AllNodes.Add(i,i);
		}
		/// <summary>
		/// Update graphics information.  This involves adding names to nodes,
		/// setting default style, default ZOrder and calculating the size of the name.
		/// </summary>
		/// <param name="layout">if not zero will use one of the Generate Graph functions to
		///   recalculate the layout</param>
		/// <param name="start">first index to examine</param>
		/// <param name="end">last index to examine (+1)</param>
		/// <param name="clearRefs">convenience parameter to remove selections and
		///  reset the start and end nodes when the entire graph needs to be redrawn.</param>
		private void UpdateGraphics(int layout,int start,int end,bool clearRefs)
		{
			if(clearRefs)
			{
				UnselectAll();
				undo.Clear();
				UpdateUndoRedo();
				AllNodes.Clear();
				graph.StartNode=graph.EndNode=-1;
			}
			hasFile=false;
			int i;
			SizeF size;
			for(i=start;i<end;i++)
			{
				// Every examined index is added to AllNodes; a duplicate key would make Hashtable.Add
				// throw, which is why AllNodes is cleared first when clearRefs is set.
				AllNodes.Add(i,i);
				if(layout>=0)
				{
					graph.nodes[i].style=(short)laycur.NodesStyle;
					graph.nodes[i].text=General.NewNodeName(graph,i);
					graph.nodes[i].ZOrder=i;
					size=grView.MeasureString(graph.nodes[i].text,fontNode);
					graph.nodes[i].TextW=(int)Math.Round(size.Width);
					graph.nodes[i].TextH=(int)Math.Round(size.Height);
				}
			}
			// update information like clipping rectangles that depends on max z
			if(clearRefs)
			{
				graph.MinZOrder=0;
				// With an empty graph MaxZOrder becomes -1.
				graph.MaxZOrder=graph.n-1;
			}
			CopyNodesFromGraph(start,end);
			ArrayList indices=new ArrayList(end-start);
			// Indices are collected from end-1 down to start, so layout functions receive them in
			// descending order.
			for(i=end-1;i>=start;i--)
				indices.Add(i);
			switch(layout)
			{
				case 1:
					CircularNodeLayout(ToReversedIntArray(indices),true);
					break;
				case 2:
					// Layout 2 leaves the current positions unchanged.
					break;
				case 3:
					LayeredNodeLayout(ToReversedIntArray(indices),true);
					break;
				case 4:
					ArrangeTree(ToReversedIntArray(indices),0,true);
					break;
			}
			StoreCurrentLayout();
			CopyLayoutToAll();
			RecalculateBounds(true);
		}
		/// <summary>
		/// copy layout data from current layout to all others
		/// </summary>
		private void CopyLayoutToAll()
		{
			for(int i=0;i<lays.Length;i++)
				if(i != CurrentLayout) {
					Array.Copy(laycur.PosX1,lays[i].PosX1,lays[i].PosX1.Length);
					Array.Copy(laycur.PosX2,lays[i].PosX2,lays[i].PosX2.Length);
					Array.Copy(laycur.PosY1,lays[i].PosY1,lays[i].PosY1.Length);
					Array.Copy(laycur.PosY2,lays[i].PosY2,lays[i].PosY2.Length);
					Array.Copy(laycur.styles,lays[i].styles,lays[i].styles.Length);
				}
		}
		/// <summary>
		/// Determine if the node's clipping rectangle is within/without min/max clipping
		/// </summary>
		/// <param name="node">index of the node to check against minmax clipping regions</param> 
		/// <returns>1 if the minmax clipping regions need redefinition</returns>
		private int CheckNodeBounds(int node)
		{
			int changed=0;
			// With a single node the minimums are taken unconditionally, so stale bounds from
			// earlier graphs are replaced.
			if(graph.n == 1 || ToScreen(nodedata[node].PosX1)<X0)
			{
				X0=ToScreen(nodedata[node].PosX1);
				changed=1;
			}
			if(ToScreen(nodedata[node].PosX2)>X1)
			{
				X1=ToScreen(nodedata[node].PosX2);
				changed=1;
			}
			if(graph.n == 1 || ToScreen(nodedata[node].PosY1)<Y0)
			{
				Y0=ToScreen(nodedata[node].PosY1);
				changed=1;
			}
			if(ToScreen(nodedata[node].PosY2)>Y1)
			{
				Y1=ToScreen(nodedata[node].PosY2);
				changed=1;
			}
			return changed;
		}
		/// <summary>
		/// Iterate through all graph vertices and their edges determining if the graph
		/// is within/without the min/max clipping regions.
		/// </summary>
		/// <param name="refreshScrollBars">if true update the scroll bars when the min/max clipping regions
		///  are updated, false to not</param>
		/// <returns>1 if the minmax clipping regions needed redefinition</returns>
		private int RecalculateBounds(bool refreshScrollBars)
		{
			int oldMinX=X0;
			int oldMinY=Y0;
			int oldMaxX=X1;
			int oldMaxY=Y1;
			
			// Bounds start at +/-2,000,000,000 sentinels; with no nodes and no edges they stay
			// there, and UpdateScrollBars then sees an inverted range.
			X0=2000000000;
			X1=-2000000000;
			Y0=2000000000;
			Y1=-2000000000;
			int i;
			for(i=0;i<graph.n;i++)
			{
				X0=Math.Min(X0,ToScreen(nodedata[i].PosX1));
				X1=Math.Max(X1,ToScreen(nodedata[i].PosX2));
				Y0=Math.Min(Y0,ToScreen(nodedata[i].PosY1));
				Y1=Math.Max(Y1,ToScreen(nodedata[i].PosY2));
			}
			for(i=0;i<graph.n;i++)
				for(int j=0;j<graph.n;j++)
			{
				// Each edge is measured once: a pair with map[j,i]==1 is handled only from the
				// side where j>=i, while other pairs are measured from both directions.
				if(graph.map[i,j]>0 && (j>=i || graph.map[j,i]!=1))
				{
					// calculate boundings of the edge 
					Rectangle[] rects=GetTextRect(i,j,GetShortText(i),GetShortText(j),grView);
					ToScreen(rects);
					
					// for each rectangle select edge label, edge left arrow head
					// and edge right arrow head
					for(int r=0;r<3;r++)
					{
						if(!rects[r].IsEmpty)
						{
							// Edge rectangles are in screen space, so the scroll offset is added
							// to bring them back to graph space before merging.
							X0=Math.Min(X0,rects[r].Left+laycur.scrollx);
							X1=Math.Max(X1,rects[r].Right+laycur.scrollx);
							Y0=Math.Min(Y0,rects[r].Top+laycur.scrolly);
							Y1=Math.Max(Y1,rects[r].Bottom+laycur.scrolly);
						}
					}
				}
			}
			// Only a change in any of the four bounds triggers a scroll bar update; the return
			// value signals that change even when refreshScrollBars is false.
			if(oldMinX!=X0 || oldMinY!=Y0 || oldMaxX!=X1 || oldMaxY!=Y1)
			{
				if(refreshScrollBars)
					UpdateScrollBars(true);
				return 1;
			}
			else
				return 0;
		}
		/// <summary>
		/// Get the bottom of the menubar and the label for the Graph
		/// which is used with the vertical scroll bar
		/// </summary>
		private int GetDrawingTop()
		{
			int bottom = 0;
			if(ToolBar1.Visible) bottom = Math.Max(bottom, ToolBar1.Bottom);
			if(ToolBar2.Visible) bottom = Math.Max(bottom, ToolBar2.Bottom);
			return bottom;
		}
		/// <summary>
		/// Determine the height of the counting label or the testing panel.
		/// </summary>
		private int GetBottomPanelHeight()
		{
			if(StatusBar1.Visible) return StatusBar1.Height;
			if(pnlAlgo.Visible) return pnlAlgo.Height;
			return 0;
		}
		/// <summary>
		/// Determine the top of the counting label or the testing panel.
		/// </summary>
		private int GetBottomPanelTop()
		{
			if(StatusBar1.Visible) return StatusBar1.Top;
			if(pnlAlgo.Visible) return pnlAlgo.Top;
			return ClientSize.Height;
		}
		/// <summary>
		/// the height of the drawing area: the total form height minus 
		/// the menu and the bottom panels
		/// </summary>
		private int GetDrawingHeight()
		{
			return this.ClientRectangle.Height - GetDrawingTop() - GetBottomPanelHeight();
		}
		/// <summary>
		/// when the user grabs the slider that controls the relationship between
		/// the tabbed panel and the graph area we need to change the
		/// height of the drawing panel
		/// </summary>
		private void Splitter_Moved(object sender,System.Windows.Forms.SplitterEventArgs e)
		{
			if(splitter1.Visible)
			{
				// because the available drawing area has changed we have to fix the scroll bar ranges.
				UpdateScrollBars(false);
				RepaintGraph(2, DR_HIGH_OFF);
			}
		}
		/// <summary>
		/// size the drawing panel and the scroll bars to the min/max clipping regions
		/// and recreate the graphics and back buffers
		/// </summary>
		/// <param name="keepBuffers">if TRUE the graphics buffers are kept when both scroll bars
		///  already had the right visibility.</param>
		private void UpdateScrollBars(bool keepBuffers = false)
		{
			// Skipped while minimized, while ignoreChange is set, and before the graph exists, since the
			// client size is then meaningless.
			if(WindowState == FormWindowState.Minimized || ignoreChange || graph == null)
				return;
			int panelWidth = ClientSize.Width;
			int panelHeight = GetBottomPanelTop() - GetDrawingTop() - (pnlMonitor.Visible ? pnlMonitor.Height + splitter1.Height : 0);
			bool needHScroll = false;
			bool needVScroll = false;
			int unchanged = 0;
			int contentLeft = X0;
			int contentRight = X1;
			int contentTop = Y0;
			int contentBottom = Y1;
			if(graph.n > 0)
			{
				// A 75-pixel margin surrounds a non-empty graph, e.g. content from 0 to 500
				// becomes -75 to 575, forcing a horizontal bar because contentLeft < 0.
				contentLeft -= 75;
				contentRight += 75;
				contentTop -= 75;
				contentBottom += 75;
			}
			// if the graph is wider than the form add a horizontal scroll bar
			if(panelWidth - 4 < contentRight || contentLeft < 0)
			{
				needHScroll = true;
				// A horizontal bar costs 14 pixels of height, which can in turn make a vertical
				// bar necessary.
				panelHeight -= 14;
			}
			// if the graph is taller than the form add a vertical scroll bar
			if(panelHeight - 4 < contentBottom || contentTop < 0)
			{
				needVScroll = true;
				panelWidth -= 14;
			}
			// the vertical scroll bar may have made the graph wider than the form
			if(!needHScroll && panelWidth - 4 < contentRight)
			{
				needHScroll = true;
				panelHeight -= 14;
			}
			pnlMain.SetBounds(0, GetDrawingTop(), panelWidth, panelHeight);
			if(needHScroll)
			{
				hScrollBar1.SetBounds(0, pnlMain.Bottom, pnlMain.Width, 14);
				if(contentRight + 14 > pnlMain.Width)
				{
					// The range covers the overflow plus one 300-pixel LargeChange, so Maximum -
					// LargeChange equals the last scrollable position.
					hScrollBar1.Maximum = contentRight - pnlMain.Width + 14 + 300;
					hScrollBar1.LargeChange = 300;
					// The minimum is at most 0, and lower when content starts left of the origin,
					// 8 pixels beyond it.
					hScrollBar1.Minimum = Math.Min(contentLeft - 8, 0);
				}
				else
				{
					hScrollBar1.Maximum = 300;
					hScrollBar1.LargeChange = 300;
					hScrollBar1.Minimum = contentLeft - 8;
				}
				// The stored scroll offset is clamped into the new range before being assigned,
				// because ScrollBar.Value throws outside Minimum..Maximum.
				if(laycur.scrollx > hScrollBar1.Maximum - hScrollBar1.LargeChange) laycur.scrollx = hScrollBar1.Maximum - hScrollBar1.LargeChange;
				if(laycur.scrollx < hScrollBar1.Minimum) laycur.scrollx = hScrollBar1.Minimum;
				hScrollBar1.Value = laycur.scrollx;
				if(!hScrollBar1.Visible)
					hScrollBar1.Visible = true;
				else if(keepBuffers)
					unchanged++;
			}
			else
			{
				// Without a bar the view is pinned to offset 0.
				laycur.scrollx = 0;
				if(hScrollBar1.Visible)
					hScrollBar1.Visible = false;
				else if(keepBuffers)
					unchanged++;
			}
			if(needVScroll)
			{
				vScrollBar1.SetBounds(pnlMain.Right, GetDrawingTop(), 14, pnlMain.Height);
				if(contentBottom + 14 > pnlMain.Height)
				{
					vScrollBar1.Maximum = contentBottom - pnlMain.Height + 14 + 300;
					vScrollBar1.LargeChange = 300;
					vScrollBar1.Minimum = Math.Min(contentTop - 8, 0);
				}
				else
				{
					vScrollBar1.Maximum = 300;
					vScrollBar1.LargeChange = 300;
					vScrollBar1.Minimum = contentTop - 8;
				}
				if(laycur.scrolly > vScrollBar1.Maximum - vScrollBar1.LargeChange) laycur.scrolly = vScrollBar1.Maximum - vScrollBar1.LargeChange;
				if(laycur.scrolly < vScrollBar1.Minimum) laycur.scrolly = vScrollBar1.Minimum;
				vScrollBar1.Value = laycur.scrolly;
				if(!vScrollBar1.Visible)
					vScrollBar1.Visible = true;
				else if(keepBuffers)
					unchanged++;
			}
			else
			{
				laycur.scrolly = 0;
				if(vScrollBar1.Visible)
					vScrollBar1.Visible = false;
				else if(keepBuffers)
					unchanged++;
			}
			// A zero-sized panel cannot back a Bitmap, so buffers are not rebuilt.
			if(pnlMain.Width <= 0 || pnlMain.Height <= 0)
				return;
			// finally update the screen label
			ShowOffset(laycur.scrollx, laycur.scrolly);
			// create the graphics and backbuffers, note that the bitmaps need to
			// exist as long as their paired graphics buffers
			if(unchanged < 2)
			{
				// Each Graphics is disposed before its replacement; lj and lk draw into imgMain and li,
				// so each bitmap must outlive its paired Graphics.
				if(grView != null) grView.Dispose();
				grView = pnlMain.CreateGraphics();
				pendingValidationLevel = 3;
				if(grMain != null) grMain.Dispose();
				if(imgMain != null) imgMain.Dispose();
				imgMain = new Bitmap(pnlMain.Width, pnlMain.Height);
				grMain = Graphics.FromImage(imgMain);
				if(grView2 != null) grView2.Dispose();
				if(imgView2 != null) imgView2.Dispose();
				imgView2 = new Bitmap(pnlMain.Width, pnlMain.Height);
				grView2 = Graphics.FromImage(imgView2);
			}
		}
		/// <summary>
		/// This method handles a mouse down event anywhere on the graph.
		/// This method closes the open edit boxes, handles clicks on a node,
		/// selects and deselects nodes, adds and removes edges, checks for clicks
		/// on weights, and gets ready to move vertices or scroll.
		/// </summary>
		/// <param name="x">x-position of the mouse</param>
		/// <param name="y">y-position of the mouse</param>
		/// <param name="button">button(s) that were pressed</param>
		/// <param name="clicks">number of times mouse button was pressed</param>
		private void GraphMouseDown(int x,int y,System.Windows.Forms.MouseButtons button,int clicks)
		{
			// Open edit boxes are committed with a synthetic Enter before the click is processed,
			// so their values are stored first.
			if(editEdgeFrom >=0)
				txtEdgeLabel_KeyDown(pnlMain,new KeyEventArgs(Keys.Enter));
			
			if(txtEdgeLabel.Visible)
				txtEdgeLabel_KeyDown(txtEdgeLabel, new KeyEventArgs(Keys.Enter));
			
			if(txtNodeName.Visible)
				CommitNodeNameEdit();
			
			switch(editMode)
			{
				case 1:	
					// resizeHandleNode >= 0 means the mouse is over a resize handle found during the last mouse
					// move; the drag then resizes the selection (dragMode 3).
					if(resizeHandleNode>=0 && !ShowingResult())
					{
						// moving a group of vertices
						if(ShowingResult())
							return;
						dragMode=3;
						flagDrag=true;
						selStartX=x;
						selStartY=y;
						selEndX=-2000000000;
					}
					else
					{
						int i, j, k;
						int ctrl, alt;
						int found=-1;
						int n=graph.n;
						dragMode= 1;
						// scanning backwards with respect to Z-ordering is critical for
						// locating the item under the mouse
						for(i=n-1;i>=0;i--)
						{
							if(HitTestNode(x, y, graph.SortedZOrder[i])>=0)
							{
								found=graph.SortedZOrder[i];
								break;
							}
						}

						if(found>=0)
						{
							if(button==System.Windows.Forms.MouseButtons.Left)
							{
								// A double click opens the name editor at the node's centre,
								// converted to screen space by subtracting the scroll offset.
								if(clicks>1 && !ShowingResult())
								{
									// user double clicked node/vertex
									if(lastNode!=found)
									{
										// GetKeyState 17 is Control; shifting right 7 tests the
										// high bit, which is set while the key is down.
										if( GetKeyState(17) >> 7 != 0)
											ToggleNodeSelection(lastNode);
										else if(nodeSelectedFlags[lastNode]==0)
										{
											UnselectAll();
											SelectNodes(lastNode);
											UpdateSelectionStatus();
										}
									}
									// initialize the name editor box and find the right spot for it.
									editorCenterX=ToScreen((nodedata[found].PosX1+nodedata[found].PosX2)/2.0)-laycur.scrollx;
									editorCenterY=ToScreen((nodedata[found].PosY1+nodedata[found].PosY2)/2.0)-laycur.scrolly;
									txtNodeName.Text=nodedata[found].text;
									txtNodeName.Visible=true;
									txtNodeName.Focus();
								}
								else
								{
									// the user simply clicked a node with the left mouse button.
									lastNode=found;
									selStartX=x;
									selStartY=y;
									selEndX=-2000000000;
									selEndY=-2000000000;
									
									// do the selection code based on whether the user held the control key or not
									if( GetKeyState(17) >> 7 != 0)
										ToggleNodeSelection(lastNode);
									else if(nodeSelectedFlags[lastNode]==0)
									{
										UnselectAll();
										SelectNodes(lastNode);
										UpdateSelectionStatus();
									}
									// if we are working with line graphs move selected vertices as the user drags.
									if(laycur.NodesLayout==1 && !ShowingResult())
										flagDrag=true;
									else
										RepaintGraph(1, DR_HIGH_OFF);
								}
							}
							else if(button==System.Windows.Forms.MouseButtons.Right)
							{
								// With nothing selected, or a right click on the active node, the
								// node context menu is shown instead of changing edges.
								if(lastNode==-1 && SelectedNodes.Count==0 || lastNode==found || ShowingResult())
								{
									if(lastNode==-1)
									{
										lastNode=found;
										SelectNodes(lastNode);
										UpdateSelectionStatus();
										RepaintGraph(1, DR_HIGH_OFF);
									}
									
									ctxNodeMenu.Show(pnlMain, new Point(x - laycur.scrollx, y - laycur.scrolly));
								}
								else
								{
									// add or remove edges between every selected vertex and the clicked one
									IDictionaryEnumerator selectionEnumerator=SelectedNodes.GetEnumerator();
									ctrl= GetKeyState(17) >> 7;
									alt= GetKeyState(18) >> 7;
									AddUndo((int)UnDo_Type.edges_changed, "Add/Remove Edges");
									int edgeType= AddDirectedEdges?1:0;
									if( GetKeyState(32) >> 7 != 0)
										// space adds a neutral edge
										edgeType=0;
									else if( GetKeyState(88) >> 7 != 0 || GetKeyState(120) >> 7 != 0)
										edgeType=1;
									else if( GetKeyState(90) >> 7 != 0 || GetKeyState(122) >> 7 != 0)
										edgeType=-1;
									else if( GetKeyState(83) >> 7 != 0 || GetKeyState(118) >> 7 != 0)
										edgeType=2;
									else if( GetKeyState(65) >> 7 != 0 || GetKeyState(99) >> 7 != 0)
										edgeType=-2;
									
									while(selectionEnumerator.MoveNext())	// iterate through each selected vertex
									{
										k=(int)selectionEnumerator.Value;
										if(k!=found)
										{
											if(edgeType==0)
											{
												// For a neutral edge an existing edge is removed
												// unless Alt is held; a new edge is added only when
												// the pair is not already fully joined and Alt is
												// up.
												if((graph.map[k,found]!=1 || graph.map[found,k]!=1) && alt==0)
													graph.AddEdge(k, found, PrefGUI.DefWeight, PrefGUI.DefCap, 0);
												else if(ctrl==0)
													graph.DelEdge(k, found);
											}
											else if(ctrl!=0 || alt==0 && ctrl==0)
											{
												// Clicking again with the same edge type removes
												// that edge, so repeating the gesture toggles it;
												// with Ctrl (add only) the edge stays.
												bool alreadyPresent=
													(edgeType==1 && graph.map[k,found]==1 && graph.map[found,k]==-1) ||
													(edgeType==-1 && graph.map[k,found]==-1 && graph.map[found,k]==1) ||
													(edgeType==2 && graph.map[k,found]==2);
												if(alreadyPresent)
												{
													if(ctrl==0)
														graph.DelEdge(k, found);
												}
												else if(edgeType==-2 && graph.map[found,k]==2)
												{
													if(ctrl==0)
														graph.DelEdge(found, k);
												}
												else
													graph.AddEdge(k, found, PrefGUI.DefWeight, PrefGUI.DefCap, edgeType);
											}
											else
												graph.DelEdge(k, found);
										}
									}
									// Shift is checked by raw state: 0 and 1 are the up states
									// (toggle bit only), any other value means pressed; the
									// clicked node then becomes the sole selection.
									short shiftState=GetKeyState(16);
									if(shiftState!=0 && shiftState!=1)
									{
										lastNode=found;
										UnselectAll();
										SelectNodes(lastNode);
										UpdateSelectionStatus();
									}
									// regenerate circular, grid and two port layouts
									if(laycur.NodesLayout==3)
									{
										LayeredNodeLayout(NodeTableToArray(AllNodes),true);
										RecalculateBounds(true);
									}
									else if(laycur.NodesLayout==4)
									{
										ArrangeTree(NodeTableToArray(AllNodes),0,true);
										RecalculateBounds(true);
									}
									else if(laycur.NodesLayout==5)
									{
										ArrangeGrid(NodeTableToArray(AllNodes),PrefGUI.ColsNr,true);
										RecalculateBounds(true);
									}
									UpdateMatrixCells();
									RepaintGraph(1, DR_VIEW);
								}
							}
						}
						else
						{
							// check whether an edge label was clicked to edit it
							if(laycur.EdgeWeights !=0 && !ShowingResult())
							{
								for(i=0;i<n;i++)
								{
									for(j=0;j<n;j++)
									{
										// Edge labels are tested once per pair, except type-2
										// edges, which have separate labels in both directions.
										if(graph.map[i,j]!=0 && ( j>=i || graph.map[i,j]==2))
										{
											Rectangle[] rects=GetTextRect(i, j, "", "", grView);

											for(k=0;k<3;k++)
												if(IsEdgeInfoShown(k) &&
													HitTestRectangle(x-laycur.scrollx,
													y-laycur.scrolly,
													rects[k].Left,rects[k].Top,
													rects[k].Right,rects[k].Bottom)>=0)
												{
													editEdgeFrom=i;
													editEdgeTo=j;
													editorCenterX=(rects[k].Left+rects[k].Right)/2;
													editorCenterY=2+(rects[k].Top+rects[k].Bottom)/2;
													if(k== 0)
														txtEdgeLabel.Text=System.Convert.ToString(graph.dist[i,j]);
													else if(k== 1)
														txtEdgeLabel.Text=System.Convert.ToString(graph.cap[i,j]);
													else if(k== 2)
														txtEdgeLabel.Text=System.Convert.ToString(graph.dist[i,j]);
													txtEdgeLabel.MaxLength=(k != 2)?10:50;
													editEdgeInfo=k;
													txtEdgeLabel.Visible=true;
													txtEdgeLabel.Focus();
													// Returning here keeps the click from also starting
													// a selection rectangle.
													return;
												}
										}
									}
								}
							}
							
							if(button==System.Windows.Forms.MouseButtons.Left)
							{
								// Without Control, a click on empty space clears the selection
								// before the rubber-band drag starts.
								if( GetKeyState(17) >> 7 == 0)
								{
									lastNode=-1;
									UnselectAll();
								}
								flagDrag=true;
								selStartX=x;
								selStartY=y;
								selEndX=-2000000000;
								dragMode= 4;
							}
							else if(button==System.Windows.Forms.MouseButtons.Right)
							{
								// a right mouse click on a null spot on the screen
								// brings up the master form context menu
								lastX=x - laycur.scrollx;
								lastY=y - laycur.scrolly;
								ctxGraphMenu.Show(pnlMain, new Point(lastX, lastY));
							}
						}
					}
					break;
				case 2:		
					if(button==System.Windows.Forms.MouseButtons.Right)
					{
						HandleToolbarClick(btnSelectVertex, new System.Windows.Forms.ToolBarButtonClickEventArgs(btnSelectVertex));
					}
					else
					{
						dragMode=2;
						selStartX=x;
						selStartY=y;
						// With SizeToName the vertex is placed at once; otherwise the user drags
						// out its size.
						if(!laycur.SizeToName)
						{
							flagDrag=true;
							selEndX=-2000000000;
							selEndY=-2000000000;
						}
						else
							GraphMouseUp(x,y);
					}
					break;
				case 3:
					if(button==System.Windows.Forms.MouseButtons.Right)
					{
						HandleToolbarClick(btnSelectVertex, new System.Windows.Forms.ToolBarButtonClickEventArgs(btnSelectVertex));
					}
					else if(hScrollBar1.Visible || vScrollBar1.Visible)
					{
						dragMode=6;
						// Convert to screen coordinates
						selStartX=selEndX=x-laycur.scrollx;
						selStartY=selEndY=y-laycur.scrolly;
						flagDrag=true;
					}
					break;
			}
		}
		/// <summary>
		/// Handle the mouse moving across the main panel.
		/// </summary>
		private void GraphMouseMove(int x,int y)
		{
			int value;
			int dy;
			bool overNode=false;

			ShowPos(x,y);

			if(flagDrag)
			{
				switch(dragMode)
				{
					case 1:	
						// erase the previous outline, then draw the new one
						value=selEndX;
						// selEndX is reset to the sentinel so the erase call draws the old outline,
						// then the new outline is drawn; the XOR-style pair leaves only one
						// outline on screen.
						selEndX=-2000000000;
						if(selEndY > -2000000000)
							DrawRectRubber(value-selStartX,selEndY-selStartY,0,0,0);
						DrawRectRubber(x-selStartX,y-selStartY,0,0,0);
						selEndX=x;
						selEndY=y;
						break;
					case 2:		
						if(selEndX > -2000000000)
							DrawResizeRectRawDimensions(selStartX,selStartY,selEndX,selEndY,laycur.NodesStyle,0,grView,true);
						DrawResizeRectRawDimensions(selStartX,selStartY,x,y,laycur.NodesStyle,0,grView,true);
						selEndX=x;
						selEndY=y;
						break;
					case 3:		// resizing the selected vertices in line layout mode
						if(laycur.NodesLayout==1)
						{
							int moveX=0;
							int moveY=0;
							int growX=0;
							int growY=0;

							if(selEndX>-2000000000)
							{
								// erase the previous outline
								value=selEndX-selStartX;
								dy=selEndY-selStartY;
								// resizeHandle is the handle grabbed
								if(resizeHandle==0 || resizeHandle==6 || resizeHandle==7)
								{
									moveX=value;
									growX=-value;
								}
								else if(resizeHandle!=1 && resizeHandle!=5)
									growX=value;
								// Handles 0 to 2 are on the top edge; handles 3 and 7 only change
								// width.
								if(resizeHandle<3)
								{
									moveY=dy;
									growY=-dy;
								}
								else if(resizeHandle!=3 && resizeHandle!=7)
									growY=dy;
								DrawRectRubber(moveX,moveY,growX,growY,resizeHandle);
							}
							value=x-selStartX;
							dy=y-selStartY;
							moveX=0;
							moveY=0;
							growX=0;
							growY=0;
							if(resizeHandle==0 || resizeHandle==6 || resizeHandle==7)
							{
								moveX=value;
								growX=-value;
							}
							else if(resizeHandle!=1 && resizeHandle!=5)
								growX=value;
							if(resizeHandle<3)
							{
								moveY=dy;
								growY=-dy;
							}
							else if(resizeHandle!=3 && resizeHandle!=7)
								growY=dy;
							DrawRectRubber(moveX,moveY,growX,growY,resizeHandle);
							selEndX=x;
							selEndY=y;
						}
						break;
					case 4:		
						if(selEndX > -2000000000)
							DrawResizeRectRawDimensions(selStartX,selStartY,selEndX,selEndY,1,0,grView,true);
						DrawResizeRectRawDimensions(selStartX,selStartY,x,y,1,0,grView,true);
						selEndX=x;
						selEndY=y;
						break;
					case 6:		// the user is dragging the view, recalculate the scroll bar positions
						// the location is in the clipped coordinates
						x-=laycur.scrollx;
						y-=laycur.scrolly;
						
						// determine the new position based on how far the user has moved the mouse
						value=hScrollBar1.Value-(x-selEndX);
						value=Math.Max(hScrollBar1.Minimum,value);
						value=Math.Min(hScrollBar1.Maximum - hScrollBar1.LargeChange,value);
						hScrollBar1.Value=value;
						value=vScrollBar1.Value-(y-selEndY);
						value=Math.Max(vScrollBar1.Minimum,value);
						value=Math.Min(vScrollBar1.Maximum - vScrollBar1.LargeChange,value);
						vScrollBar1.Value=value;
						
						selEndX=x;
						selEndY=y;
						
						if(hScrollBar1.Visible && laycur.scrollx!=hScrollBar1.Value)
						{
							// move the open text boxes along with the graph
							if(txtEdgeLabel.Visible)
								txtEdgeLabel.Left-= hScrollBar1.Value- laycur.scrollx;
							if(txtNodeName.Visible)
								txtNodeName.Left-= hScrollBar1.Value- laycur.scrollx;
							laycur.scrollx=hScrollBar1.Value;
						}
						
						if(vScrollBar1.Visible && laycur.scrolly!=vScrollBar1.Value)
						{
							if(txtEdgeLabel.Visible)
								txtEdgeLabel.Top-= vScrollBar1.Value- laycur.scrolly;
							if(txtNodeName.Visible)
								txtNodeName.Top-= vScrollBar1.Value- laycur.scrolly;
							laycur.scrolly=vScrollBar1.Value;
						}
						ShowOffset(laycur.scrollx, laycur.scrolly);
						
						if(pnlMain.Enabled)
							RepaintGraph(1, DR_VIEW);
						break;
				}
			}
			else
			{
				// resizeHandleNode left stale would start a resize on the next click even after the mouse left
				// the handle.
				resizeHandleNode=-1; // this must be reset for each mouse move
				int node=-1;
				int j;

				// scanning backwards with respect to Z-ordering is critical for
				// locating the item under the mouse
				if(!txtNodeName.Visible && showVertexTooltips)
				{
					for(j=graph.n-1;j>=0;j--)
					{
						if(HitTestNode(x, y, graph.SortedZOrder[j])>=0)
						{
							node=graph.SortedZOrder[j];
							break;
						}
					}
				}

				string tip;
				int left, right, top, bottom;
				IDictionaryEnumerator selectionEnumerator;

				if(node >=0)
				{
					// we've matched the mouse position to a node
					overNode=true;
					tip="ID: "+nodedata[node].Index+"\n\nName:\n "+nodedata[node].text;
					if(tip!=lastToolTipText)
					{
						lastToolTipText=tip;
						// Mono starts showing a tip only for a ToolTip already active.
						ToolTip1.Active=true;
						ToolTip1.SetToolTip(pnlMain, lastToolTipText);
					}
				}

				if(!ShowingResult())
				{
					// in line layout look for a resize handle of a selected vertex under the mouse
					if(laycur.NodesLayout==1 && node<0 && !ShowingResult())
					{
						selectionEnumerator=SelectedNodes.GetEnumerator();
						while(selectionEnumerator.MoveNext())
						{
							value=(int)selectionEnumerator.Value;
							left=ToScreen(nodedata[value].PosX1);
							right=ToScreen(nodedata[value].PosX2);
							top=ToScreen(nodedata[value].PosY1);
							bottom=ToScreen(nodedata[value].PosY2);
							// Eight 6-pixel handles surround each selected vertex one pixel
							// outside its box, numbered clockwise from the top-left corner (0) to
							// the left middle (7).
							if(HitTestRectangle(x, y, left-6-1, top-6-1, left-1, top)>=0)
							{
								resizeHandleNode=value;
								resizeHandle=0;
								break;
							}
							if(HitTestRectangle(x, y, (left+right-6)/2, top-6-1, (left+right+6)/2, top)>=0)
							{
								resizeHandleNode=value;
								resizeHandle=1;
								break;
							}
							if(HitTestRectangle(x, y, right+1, top-6-1, right+1+6, top)>=0)
							{
								resizeHandleNode=value;
								resizeHandle=2;
								break;
							}
							if(HitTestRectangle(x, y, right+1, (top+bottom-6)/2, right+6+1, (top+bottom+6)/2)>=0)
							{
								resizeHandleNode=value;
								resizeHandle=3;
								break;
							}
							if(HitTestRectangle(x, y, right+1, bottom+1, right+6+1, bottom+6+1)>=0)
							{
								resizeHandleNode=value;
								resizeHandle=4;
								break;
							}
							if(HitTestRectangle(x, y, (left+right-6)/2, bottom+1, (left+right+6)/2, bottom+6+1)>=0)
							{
								resizeHandleNode=value;
								resizeHandle=5;
								break;
							}
							if(HitTestRectangle(x, y, left-6-1, bottom+1, left-1, bottom+6+1)>=0)
							{
								resizeHandleNode=value;
								resizeHandle=6;
								break;
							}
							if(HitTestRectangle(x, y, left-6-1, (top+bottom-6)/2, left-1, (top+bottom+6)/2)>=0)
							{
								resizeHandleNode=value;
								resizeHandle=7;
								break;
							}
						}
					}

					// set the cursor for the handle under the mouse
					if(resizeHandleNode<0)
					{
						pnlMain.Cursor=Cursors.Default;
						resizeHandle=0;
					}
					else
					{
						switch(resizeHandle)
						{
							case 0:
								pnlMain.Cursor=Cursors.SizeNWSE;
								break;
							case 1:
								pnlMain.Cursor=Cursors.SizeNS;
								break;
							case 2:
								pnlMain.Cursor=Cursors.SizeNESW;
								break;
							case 3:
								pnlMain.Cursor=Cursors.SizeWE;
								break;
							case 4:
								pnlMain.Cursor=Cursors.SizeNWSE;
								break;
							case 5:
								pnlMain.Cursor=Cursors.SizeNS;
								break;
							case 6:
								pnlMain.Cursor=Cursors.SizeNESW;
								break;
							case 7:
								pnlMain.Cursor=Cursors.SizeWE;
								break;
						}
					}
				}
			}
			// the tooltip disappears when no node is being pointed at
			if(ToolTip1.Active!=overNode)
			{
				ToolTip1.Active=overNode;
				if(!overNode)
					lastToolTipText="";
			}
		}
	}
}
