/*
 * Menu, context-menu and toolbar handlers for the main graph editor form. They cover vertex
 * shapes, self-loops, edge bulk operations, node arrangements and layout tabs, display toggles,
 * algorithm results, the recent-files list, and graph file open, append and save. Most editing
 * handlers follow one order: call AddUndo, change the graph or the positions in nodedata/laycur,
 * call RepaintGraph with a redraw level, then refresh the adjacency matrix view. Every handler
 * shares the form's state: the SelectedNodes and AllNodes tables, whose enumerator values are
 * vertex indexes, the graph object, and the current layout laycur with its saved copies in lays.
 * UpdateEditingState uses algoProgressBar's visibility to tell whether the form is in editing mode
 * or result-viewing mode.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Graph_Magics
{
 	public partial class frmMain : System.Windows.Forms.Form
	{

        /// <summary>
        /// Gives every selected vertex the style code of the clicked item (3 for circle, 4 for
        /// square) and makes its box square. No undo entry is recorded here.
        /// </summary>
        void miVertexShapeCircleOrSquare_Click(object sender, EventArgs e)
        {
            int i;
            // The default of 4 also applies when the sender is neither menu item.
            short newStyle = 4;

            if (sender == miVertexShapeCircle)
                newStyle = 3;
            else
                if (sender == miVertexShapeSquare)
                    newStyle = 4;

            IDictionaryEnumerator selectionEnumerator = SelectedNodes.GetEnumerator();
            while (selectionEnumerator.MoveNext())
            {
                // Enumerator values of SelectedNodes are vertex indexes into nodedata and
                // graph.nodes.
                i = (int)selectionEnumerator.Value;
                nodedata[i].style = newStyle;
                // Widens the box to its larger side. A 40 x 20 box gets PosX2 = PosX1 + 40, and
                // the next line then sets the height from that new width, giving 40 x 40.
                nodedata[i].PosX2 = nodedata[i].PosX1 + Math.Max(nodedata[i].PosX2 - nodedata[i].PosX1, nodedata[i].PosY2 - nodedata[i].PosY1);
                nodedata[i].PosY2 = nodedata[i].PosY1 + (nodedata[i].PosX2 - nodedata[i].PosX1);
                // graph.nodes only receives the new style and size while layout tab 0 is the
                // current one, and it keeps its own top-left corner. Other tabs change only
                // nodedata.
                if (CurrentLayout == 0)
                {
                    graph.nodes[i].style = newStyle;
                    graph.nodes[i].PosX2 = graph.nodes[i].PosX1 + (nodedata[i].PosX2 - nodedata[i].PosX1);
                    graph.nodes[i].PosY2 = graph.nodes[i].PosY1 + (nodedata[i].PosY2 - nodedata[i].PosY1);
                }
            }
            RepaintGraph(1, DR_VIEW );
        }

        void mnuArrangeCircle_Click(object sender, EventArgs e)
        {
            // AddUndo is called before the arrangement moves any vertex. Each Arrange handler then
            // works only on the selected vertices and recalculates bounds before the repaint.
            AddUndo(DR_VIEW, "Arrange in Circle");
            CircularNodeLayout(NodeTableToArray(SelectedNodes), false);
            RecalculateBounds(true);
            RepaintGraph(1, DR_VIEW );
        }

        void mnuArrangeBipartite_Click(object sender, EventArgs e)
        {
            AddUndo(DR_VIEW, "Arrange in Bipartite");
            LayeredNodeLayout(NodeTableToArray(SelectedNodes), false);
            RecalculateBounds(true);
            RepaintGraph(1, DR_VIEW );
        }

        void mnuArrangeOrg_Click(object sender, EventArgs e)
        {
            AddUndo(DR_VIEW, "Arrange in Tree");
            // Tree arrangement of the selection always passes 0 as the root argument. Set As Root
            // passes lastNode instead.
            ArrangeTree(NodeTableToArray(SelectedNodes), 0, false);
            RecalculateBounds(true);
            RepaintGraph(1, DR_VIEW );
        }

        void mnuArrangeGrid_Click(object sender, EventArgs e)
        {
            AddUndo(DR_VIEW, "Arrange in Grid");
            ArrangeGrid(NodeTableToArray(SelectedNodes), PrefGUI.ColsNr, false);
            RecalculateBounds(true);
            RepaintGraph(1, DR_VIEW);
        }

        void mnuSetAsRoot_Click(object sender, EventArgs e)
        {
            AddUndo(DR_VIEW, "set Vertex as Root of the Tree");
            // Re-runs the tree arrangement over all vertices with the last clicked vertex as root,
            // and passes true where the selection-only Arrange passes false.
            ArrangeTree(NodeTableToArray(AllNodes), lastNode, true);
            RecalculateBounds(true);
            RepaintGraphIgnoringChanges();
        }

        void mnuSetAsEntry_Click(object sender, EventArgs e)
        {
            // lastNode below 0 means there is no vertex to act on, so nothing changes.
            if (lastNode < 0)
                return;
            // Clicking again on the current entry vertex toggles it off. A vertex that becomes the
            // entry is also removed as exit, so one vertex is never both.
            if (graph.StartNode == lastNode)
                graph.StartNode = -1;
            else
                graph.StartNode = lastNode;
            if (graph.EndNode == lastNode)
                graph.EndNode = -1;
            RepaintGraph(2, DR_VIEW );
        }

        void mnuSetAsExit_Click(object sender, EventArgs e)
        {
            if (lastNode < 0)
                return;
            // Mirrors Set As Entry: it toggles the exit and drops the vertex from being the entry.
            if (graph.EndNode == lastNode)
                graph.EndNode = -1;
            else
                graph.EndNode = lastNode;
            if (graph.StartNode == lastNode)
                graph.StartNode = -1;
            RepaintGraph(2, DR_VIEW );
        }

        void mnuAddLoop_Click(object sender, EventArgs e)
        {
            IDictionaryEnumerator selectionEnumerator = SelectedNodes.GetEnumerator();
            // j keeps the last enumerated index. With exactly one selected vertex, that is the
            // vertex whose matrix cell is refreshed afterwards.
            int j = -1;

            AddUndo((int)UnDo_Type.edges_changed, "Add Loop (Self-Edge)");

            while (selectionEnumerator.MoveNext())
            {
                j = (int)selectionEnumerator.Value;
                // A loop is the diagonal cell of the adjacency map, and it takes the default
                // weight and capacity from the preferences.
                graph.map[j, j] = 1;
                graph.dist[j, j] = PrefGUI.DefWeight;
                graph.cap[j, j] = PrefGUI.DefCap;
            }

            RepaintGraph(1, DR_VIEW );

            // Several loops refresh the whole matrix view; a single loop refreshes only its
            // diagonal cell; an empty selection refreshes nothing.
            if (SelectedNodes.Count > 1)
                UpdateMatrixCells();
            else if (SelectedNodes.Count == 1)
                UpdateMatrixCells(j, j);
        }

        void mnuRemoveLoop_Click(object sender, EventArgs e)
        {
            IDictionaryEnumerator selectionEnumerator = SelectedNodes.GetEnumerator();

            AddUndo((int)UnDo_Type.edges_changed, "Remove Loop (Self-Edge)");

            int j = -1;
            while (selectionEnumerator.MoveNext())
            {
                j = (int)selectionEnumerator.Value;
                // Only the map entry is cleared. dist and cap on the diagonal keep their values.
                graph.map[j, j] = 0;
            }

            RepaintGraph(1, DR_VIEW );

            if (SelectedNodes.Count > 1)
                UpdateMatrixCells();
            else if (SelectedNodes.Count == 1)
                UpdateMatrixCells(j, j);
        }

        void ctxNodeMenu_Popup(object sender, EventArgs e)
        {
            // sharedStyle ends as the style common to all selected vertices, or -1 when the styles
            // differ or nothing is selected. That leaves every shape item unchecked.
            int sharedStyle = -1;
            IDictionaryEnumerator selectionEnumerator = SelectedNodes.GetEnumerator();
            while (selectionEnumerator.MoveNext())
            {
                if (sharedStyle < 0)
                    sharedStyle = nodedata[(int)selectionEnumerator.Value].style;
                else
                    if (sharedStyle != nodedata[(int)selectionEnumerator.Value].style)
                    {
                        sharedStyle = -1;
                        break;
                    }
            }

            selectionEnumerator.Reset();
            // loops is a bit set: 1 when some selected vertex has a loop, 2 when some has none. It
            // is 3 for a mixed selection and 0 for an empty one.
            int loops = 0;
            while (selectionEnumerator.MoveNext())
            {
                if (graph.map[(int)selectionEnumerator.Value, (int)selectionEnumerator.Value] > 0)
                    loops |= 1;
                else
                    loops |= 2;
            }

            // Add Loop is disabled only when every selected vertex already has a loop (loops ==
            // 1), and Remove Loop only when none has one (loops == 2). While a result is shown,
            // both are disabled.
            miAddLoop.Enabled = !ShowingResult() && loops != 1;
            miRemoveLoop.Enabled = !ShowingResult() && loops != 2;

            miVertexShapeRectangle.Checked = (sharedStyle == 1);
            miVertexShapeSquare.Checked = (sharedStyle == 4);
            miVertexShapeEllipse .Checked = (sharedStyle == 2);
            miVertexShapeCircle .Checked = (sharedStyle == 3);
            miVertexShapeRhombus .Checked = (sharedStyle == 5);

            // Set As Root is offered only while the current layout code is 4, the code the tree
            // layout handler sets, and no result is shown.
            miSetAsRoot.Enabled = (ShowingResult() == false && laycur. NodesLayout == 4);

            // Reuses the graph menu's enabling logic, so the node menu's shared items stay in step
            // with it.
            ctxGraphMenu_Popup(null, null);

            // Arrange is offered only in layout code 1, the code the manual layout handler sets.
            if (laycur.NodesLayout == 1 && ShowingResult() == false)
                miArrange.Enabled = true;
            else
                miArrange.Enabled = false;
        }

        void ctxGraphMenu_Popup(object sender, EventArgs e)
        {
            mnuClearResult.Enabled = graph.nrez > 0;

            // With no vertices the method returns before UpdateRightMenuEntries, so the algorithm
            // items keep whatever enabled state they had last.
            if (AllNodes.Count > 0)
            {
                mnuSelectResultVertices.Enabled = mnuGraphStatistics.Enabled = true;
            }
            else
            {
                mnuSelectResultVertices.Enabled = mnuGraphStatistics.Enabled = false;
                return;
            }

            UpdateRightMenuEntries();
        }

        void UpdateRightMenuEntries()
        {
            // Algorithms in the first group need both an entry and an exit vertex. The second
            // group needs only the entry vertex.
            mnuAlgoMaxFlow.Enabled = mnuAlgoMaxFlowMinCost.Enabled = mnuAlgoMinCut.Enabled = mnuAlgoShortestPath.Enabled = graph.StartNode >= 0 && graph.EndNode >= 0;
            mnuAlgoAllShortestPaths.Enabled = mnuAlgoFloodFill.Enabled = graph.StartNode >=0;
        }

        void ShowEditor(bool show)
        {
            // Swaps which of the two panels is visible, but only when the requested panel is
            // currently hidden. Repeated calls with the same argument do nothing.
            if (show == true && pnlEditor.Visible == false)
            {
                pnlEditor.Visible = true;
                pnlEditor.BringToFront();
                pnlResultInfo.Visible = false;
            }
            else
                if (show == false && pnlResultInfo.Visible == false)
                {
                    pnlResultInfo.Visible = true;
                    pnlResultInfo.BringToFront();
                    pnlEditor.Visible = false;
                }
        }
		
        void UpdateEditingState()
        {
            // show is true in editing mode. The progress bar is visible only in result mode, so
            // the block runs only when the mode actually switches.
            bool show = !ShowingResult();
            if (algoProgressBar.Visible == show)
            {
                DataEdit.Enabled = show;
                EnableToolbarButtons(ToolBar1, show);
                // These calls disable or enable whole menus and toolbars. The result-mode branch
                // then turns back on the viewing commands that must stay usable while a result is
                // shown.
                EnableMenuItems(FileMenu, show);
                EnableMenuItems(ViewMenu, show);
                EnableMenuItems(LayoutMenu, show);
                if (show) UpdateUndoRedo();
                ShowEditor(show); //show editor
                if (!show)
                {
                    // Undo and redo buttons copy the enabled state of their menu items, which the
                    // menu disabling above did not touch.
                    tbbUndo.Enabled = miEditUndo.Enabled;
                    tbbRedo.Enabled = miEditRedo.Enabled;
                    tbbPan.Enabled = true;
                    btnGoToNode.Enabled = true;
                    tbbShowResults.Enabled = true;
                    btnSelectVertex.Enabled = true;
                    tbbShowWeights.Enabled = true;
                    tbbShowCapacities.Enabled = true;
                    tbbShowFlow.Enabled = true;
                    tbbStepByStep.Enabled = true;
                    tbbShowTooltips.Enabled = true;
                    miGotoNode.Enabled = true;
                    mnuViewRealign.Enabled = true;
                    mnuSelectResultVertices.Enabled = true;
                    mnuGraphStatistics.Enabled = true;
                    miStepByStep.Enabled = true;
                    miShowResults.Enabled = true;
                    mnuViewRefresh.Enabled = true;
                    miFilePrint.Enabled = true;
                    miExit.Enabled = true;
                    miHelpHelp.Enabled = true;
                    mnuClearResult.Enabled = true;
                    // Forces the select-vertex tool when entering result mode, so another tool is
                    // not left active.
                    if (btnSelectVertex.Pushed == false)
                        HandleToolbarClick(null, new ToolBarButtonClickEventArgs(btnSelectVertex));

                    // The status-bar panel is widened to hold the progress bar, with 6 extra
                    // pixels, and the result panel is resized to match.
                    StatusBarProgress.Width = algoProgressBar.Width + 6;
                    StatusBarProgress.BorderStyle = StatusBarPanelBorderStyle.Raised;

                    algoProgressBar.Visible = true;
                    pnlResultInfo_Resize(null, null);
                }
                else
                {
                    // When the data-only view is active on returning to editing, the monitor panel
                    // is brought back in place of the main panel.
                    if (IsDataOnlyViewShown() == true && pnlMonitor.Visible == false)
                    {
                        pnlMonitor.BringToFront();
                        pnlMonitor.Visible = true;
                        pnlMain.Visible = false;
                    }
                    algoProgressBar.Visible = false;
                    StatusBarProgress.Width = 0;
                }
                UpdateClipboardCommands();
            }
            // Runs on every call, whether or not the mode changed. The result panel is shown only
            // when Show Results is pressed and there is result text; otherwise the editor is
            // shown.
            if (tbbShowResults.Pushed && txtDataAlgoResult.Text != "")
                ShowEditor(false);
            else
                ShowEditor(true);
        }

        void EnableMenuItems(Menu mnu, bool enable)
        {
            // Touches only the direct items of the menu; nested submenu items keep their state.
            foreach (MenuItem mi in mnu.MenuItems)
                mi.Enabled = enable;
        }

        void EnableToolbarButtons(ToolBar tlb, bool enable)
        {
            foreach (ToolBarButton tbb in tlb.Buttons)
                tbb.Enabled = enable;
        }

        void miVertexClearEachOutgoing_Click(object sender, EventArgs e)
        {
            IDictionaryEnumerator selectionEnumerator = SelectedNodes.GetEnumerator();
            while (selectionEnumerator.MoveNext())
            {
                ClearOutgoingEdges((int)selectionEnumerator.Value);
            }
            RepaintGraph(1, DR_VIEW );
        }

        void ClearOutgoingEdges(int v)
        {
            // Wraps the single vertex in an array for the graph's batch delete.
            graph.DelOutEdges(new int[] { v });
        }

        void PlaceNodesRandomly()
        {
            Random rnd = new Random();
            // Converts the visible panel area into graph coordinates by dividing the scroll
            // offsets by the zoom. Scroll 100, width 600 and zoom 2 give x0 = 50 and x1 = 350.
            int x0 = (int)(laycur.scrollx / laycur.zoom), y0 = (int)(laycur.scrolly / laycur.zoom);
            int x1 = (int)((laycur.scrollx + pnlMain.Width) / laycur.zoom), y1 = (int)((laycur.scrolly + pnlMain.Height) / laycur.zoom);
            for (int i = 0; i < graph.n; i++)
            {
                int dx = nodedata[i].PosX2 - nodedata[i].PosX1, dy = nodedata[i].PosY2 - nodedata[i].PosY1;
                // Random.Next excludes its upper bound, and the Max keeps that bound above x0. A
                // vertex wider than the view still gets x0 instead of an exception. With a width
                // of 40 in the example, PosX1 falls in 50..309.
                nodedata[i].PosX1 = rnd.Next(x0, Math.Max(x0 + 1, x1 - dx));
                nodedata[i].PosY1 = rnd.Next(y0, Math.Max(y0 + 1, y1 - dy));
                // The second corner is moved by the same offset, so each vertex keeps its size.
                nodedata[i].PosX2 = nodedata[i].PosX1 + dx;
                nodedata[i].PosY2 = nodedata[i].PosY1 + dy;
            }
            RepaintGraphIgnoringChanges();
        }

        void mnuBringToFront_Click(object sender, EventArgs e)
        {
            // The whole graph is redrawn, as for sending to back: drawing only the node on the
            // panel left the saved bitmap behind, and the next repaint from it (the closing menu's)
            // put the node back under the others.
            graph.BringToFront(lastNode);
            RepaintGraph(1, DR_VIEW );
        }

        void mnuSendToBack_Click(object sender, EventArgs e)
        {
            graph.SendToBack(lastNode);
            RepaintGraph(1, DR_VIEW );
        }

        void miVertexClearEdges_Click(object sender, EventArgs e)
        {
            AddUndo((int)UnDo_Type.edges_changed, "Clear All Edges");
            // Edge bulk operations record an edges_changed undo entry, change edges among the
            // chosen vertices, redraw at level 2 and refresh every matrix cell.
            graph.ClearEdges(NodeTableToArray(SelectedNodes));
            RepaintGraph(2, DR_VIEW );
            UpdateMatrixCells();
        }

        void miVertexCompleteGraph_Click(object sender, EventArgs e)
        {
            AddUndo((int)UnDo_Type.edges_changed, "Create Complete Graph");
            graph.CreateCompleteGraph(NodeTableToArray(SelectedNodes), PrefGUI.DefWeight, PrefGUI.DefCap);
            RepaintGraph(2, DR_VIEW );
            UpdateMatrixCells();
        }

        void miVertexDeleteOutgoing_Click(object sender, EventArgs e)
        {
            AddUndo((int)UnDo_Type.edges_changed, "Delete Out-Going Edges");
            graph.DelOutEdges(NodeTableToArray(SelectedNodes));
            RepaintGraph(2, DR_VIEW );
            UpdateMatrixCells();
        }

        void miVertexDeleteIncoming_Click(object sender, EventArgs e)
        {
            AddUndo((int)UnDo_Type.edges_changed, "Delete Incoming Edges");
            graph.DelInEdges(NodeTableToArray(SelectedNodes));
            RepaintGraph(2, DR_VIEW );
            UpdateMatrixCells();
        }

        void miClearAllEdges_Click(object sender, EventArgs e)
        {
            AddUndo((int)UnDo_Type.edges_changed, "Clear All Edges");
            graph.ClearEdges(NodeTableToArray(AllNodes));
            RepaintGraph(2, DR_VIEW );
            UpdateMatrixCells();
        }

        void miCreateCompleteGraph_Click(object sender, EventArgs e)
        {
            AddUndo((int)UnDo_Type.edges_changed, "Create Complete Graph");
            graph.CreateCompleteGraph(NodeTableToArray(AllNodes), PrefGUI.DefWeight, PrefGUI.DefCap);
            RepaintGraph(2, DR_VIEW );
            UpdateMatrixCells();
        }

        void miGraphLayout1_Click(object sender, EventArgs e)
        {
            // Layout tab handlers pass tab indexes 0 to 2 to SelectLayout.
            SelectLayout(0, true);
        }

        void miGraphLayout2_Click(object sender, EventArgs e)
        {
            SelectLayout(1, true);
        }

        void miGraphLayout3_Click(object sender, EventArgs e)
        {
            SelectLayout(2, true);
        }

        void miCopyToLayout1_Click(object sender, EventArgs e)
        {
            // Copy handlers overwrite tab slots 0 to 2 with the current layout.
            CopyLayoutTo(0);
        }

        void miCopyToLayout2_Click(object sender, EventArgs e)
        {
            CopyLayoutTo(1);
        }

        void miCopyToLayout3_Click(object sender, EventArgs e)
        {
            CopyLayoutTo(2);
        }

        /// <summary>
        /// Copies the current layout into tab slot s; the position and style arrays are copied
        /// element by element, so the slot keeps its own arrays and assumes they are at least as
        /// long as the current ones. The shown positions are stored first, so the copy has them.
        /// </summary>
        void CopyLayoutTo(int s)
        {
            StoreCurrentLayout();
            lays[s].EdgeWeights = laycur.EdgeWeights;
            lays[s].NodesLayout = laycur.NodesLayout;
            lays[s].NodesStyle = laycur.NodesStyle;
            Array.Copy(laycur.PosX1, lays[s].PosX1, laycur.PosX1.Length);
            Array.Copy(laycur.PosX2, lays[s].PosX2, laycur.PosX2.Length);
            Array.Copy(laycur.PosY1, lays[s].PosY1, laycur.PosY1.Length);
            Array.Copy(laycur.PosY2, lays[s].PosY2, laycur.PosY2.Length);
            lays[s].scrollx = laycur.scrollx;
            lays[s].scrolly = laycur.scrolly;
            lays[s].ShowProcess = laycur.ShowProcess;
            lays[s].SizeToName = laycur.SizeToName;
            Array.Copy(laycur.styles, lays[s].styles, laycur.styles.Length);
        }

        void miStepByStep_Click(object sender, EventArgs e)
        {
            // Toggles the step-by-step flag and keeps the menu check and toolbar button in step
            // with it.
            ShowAlgo = !ShowAlgo;
            miStepByStep.Checked = ShowAlgo;
            tbbStepByStep.Pushed = ShowAlgo;
        }

        void miShowTooltips_Click(object sender, EventArgs e)
        {
            showVertexTooltips = !showVertexTooltips;
            tbbShowTooltips.Pushed = miShowTooltips.Checked = showVertexTooltips;
            // Deactivating the ToolTip component stops tooltips from being displayed once the
            // option is turned off.
            if (showVertexTooltips == false)
                ToolTip1.Active = false;
        }

        void miDefaultShape_Click(object sender, EventArgs e)
        {
            // Maps the clicked item to a style code (rectangle 1, ellipse 2, circle 3, square 4,
            // rhombus 5), the same codes the node menu checks. It does nothing when the code is
            // already the current default.
            int newStyle = 1;

            if (sender == miDefaultShapeRectangle)
                newStyle = 1;
            else
                if (sender == miDefaultShapeSquare)
                    newStyle = 4;
            else
                    if (sender == miDefaultShapeCircle)
                        newStyle = 3;
                else
                        if (sender == miDefaultShapeEllipse )
                            newStyle = 2;
                else
                            if(sender == miDefaultShapeRhombus )
                            newStyle = 5;

            if (laycur.NodesStyle == newStyle)
                return;

            SetNodesStyle(newStyle);
        }

        void mnuLayoutManual_Click(object sender, EventArgs e)
        {
            // Each layout handler returns at once when its code (1 to 5) is already current.
            // Otherwise it switches the layout and, when vertices exist, arranges all of them.
            if (laycur.NodesLayout == 1)
                return;
            SetNodesLayout(1, true);
        }

        void mnuLayoutCircular_Click(object sender, EventArgs e)
        {
            if (laycur.NodesLayout == 2)
                return;
            SetNodesLayout(2, true);
            // The circular layout also switches the tool to vertex selection.
            HandleToolbarClick(btnSelectVertex, new System.Windows.Forms.ToolBarButtonClickEventArgs(btnSelectVertex));
            if (graph.n > 0)
            {
                CircularNodeLayout(NodeTableToArray(AllNodes), true);
                RecalculateBounds(true);
                RepaintGraphIgnoringChanges();
            }
        }

        void mnuLayoutBipartite_Click(object sender, EventArgs e)
        {
            if (laycur.NodesLayout == 3)
                return;
            SetNodesLayout(3, true);
            if (graph.n > 0)
            {
                LayeredNodeLayout(NodeTableToArray(AllNodes), true);
                RecalculateBounds(true);
                RepaintGraphIgnoringChanges();
            }
        }

        void mnuLayoutTree_Click(object sender, EventArgs e)
        {
            if (laycur.NodesLayout == 4)
                return;
            SetNodesLayout(4, true);
            if (graph.n > 0)
            {
                ArrangeTree(NodeTableToArray(AllNodes), 0, true);
                RecalculateBounds(true);
                RepaintGraphIgnoringChanges();
            }
        }

        void mnuLayoutGrid_Click(object sender, EventArgs e)
        {
            if (laycur.NodesLayout == 5)
                return;
            SetNodesLayout(5, true);
            if (graph.n > 0)
            {
                ArrangeGrid(NodeTableToArray(AllNodes), PrefGUI.ColsNr, true);
                RecalculateBounds(true);
                RepaintGraphIgnoringChanges();
            }
        }

        void MnuGraphPlaceRandomly_Click(object sender, EventArgs e)
        {
            PlaceNodesRandomly();
            // Manual layout (code 1) only gets the repaint inside PlaceNodesRandomly. Other
            // layouts also recalculate bounds and repaint again.
            if (laycur.NodesLayout > 1)
            {
                RecalculateBounds(true);
                RepaintGraphIgnoringChanges();
            }
        }

        void RepaintGraphIgnoringChanges()
        {
            // ignoreChange is true only for the duration of this repaint and is reset right after
            // it.
            ignoreChange = true;
            RepaintGraph(1, DR_EDIT_GRAPH);
            ignoreChange = false;
        }

        void miSizeToNames_Click(object sender, EventArgs e)
        {
            // Only the flag and its button and menu state change here; no repaint is requested.
            if (laycur.SizeToName == true)
                laycur.SizeToName = false;
            else
                laycur.SizeToName = true;
            tbbSizeToNames.Pushed = miSizeToNames.Checked = laycur.SizeToName;
        }

        void miClearStartEnd_Click(object sender, EventArgs e)
        {
            graph.StartNode = graph.EndNode = -1;
            RepaintGraph(2, DR_VIEW );
        }

        void miEditDeleteAllVertices_Click(object sender, EventArgs e)
        {
            // Returns without deleting while the vertex name or edge label text box has focus.
            if (txtNodeName.Focused == true || txtEdgeLabel.Focused == true)
                return;
            DeleteAllNodes();
            RepaintGraph(1, DR_HIGH_OFF  );
        }

        void mnuGraphDelNodes_Click(object sender, EventArgs e)
        {
            // Vertex deletion is recorded under the edges_changed undo type. All matrices are
            // rebuilt afterwards, since indexes shift.
            AddUndo((int)UnDo_Type.edges_changed, "Delete Vertices");
            DeleteMarkedNodes();
            RepaintGraph(1, DR_VIEW );
            RefreshMatrices();
        }

        void miShowEdgeWeights_Click(object sender, EventArgs e)
        {
            // EdgeWeights is a bit set: 1 weights, 2 capacities, 4 flow. XOR toggles one bit, so 5
            // ^ 2 = 7 adds capacities and keeps the other two.
            laycur.EdgeWeights = laycur.EdgeWeights ^ 1;
            tbbShowWeights.Pushed =  miShowEdgeWeights.Checked = IsEdgeDistShown();
            RepaintGraph(2, DR_VIEW );
        }

        void miShowEdgeCapacities_Click(object sender, EventArgs e)
        {
            laycur. EdgeWeights =  laycur. EdgeWeights ^ 2;
            tbbShowCapacities.Pushed = miShowEdgeCapacities.Checked = IsEdgeCapShown();
            RepaintGraph(2, DR_VIEW );
        }

        void miShowEdgeFlow_Click(object sender, EventArgs e)
        {
            laycur.EdgeWeights = laycur.EdgeWeights ^ 4;
            tbbShowFlow.Pushed = miShowEdgeFlow.Checked = IsEdgeFlowShown();
            RepaintGraph(2, DR_VIEW );
        }

        void mnuClearResult_Click(object sender, EventArgs e)
        {
            // Clears the result data and text before UpdateEditingState, so that call sees an
            // empty result and shows the editor.
            graph.ClearResults();
            txtDataAlgoResult.Text = "";
			ShowEditor(true);
            UpdateEditingState();
            RepaintGraph(0, DR_VIEW );
        }

        void miShowResults_Click(object sender, EventArgs e)
        {
            laycur.ShowProcess = !laycur.ShowProcess;
            UpdateShowResultsButtons();
            tbbShowResults.ImageIndex = laycur.ShowProcess == true ? 12 : 11;
            UpdateEditingState();
            RepaintGraph(1, DR_VIEW );
        }

        void mnuSelectResultVertices_Click(object sender, EventArgs e)
        {
            UnselectAll();
            ArrayList x = new ArrayList();
            // Selects exactly the vertices whose result value noderez is positive, replacing the
            // previous selection.
            for (int i = 0; i < graph.n; i++)
                if (graph.noderez[i] > 0)
                    x.Add(i);
            SelectNodes(x);
            RepaintGraph(1, DR_HIGH_OFF );
        }

        void UpdateShowResultsButtons()
        {
            tbbShowResults.Pushed = miShowResults.Checked = laycur.ShowProcess;
            tbbShowResults.ImageIndex = laycur.ShowProcess == true ? 12 : 11;
        }

        void EdtMnu_Popup(object sender, EventArgs e)
        {
            miEditDeleteAllVertices.Enabled = graph.n > 0;
            miEditRealignView.Enabled = hScrollBar1.Visible || vScrollBar1.Visible;
        }

        void miGeneratorGraph_Click(object sender, EventArgs e)
        {
            // The export list is emptied before the dialog, so after it closes it holds only what
            // this dialog run produced. A count of 0 leaves the graph untouched.
            frmGen.exportat.Clear();
            frmGen.EnableGrpExport(false);
            
            frmGen.ShowDialog(this);
            int nr = frmGen.exportat.Count;

            if (nr > 0)
            {
				// Result counters are reset before any generated graph is added.
				graph.nrez = graph.mrez2 = graph.mrez = 0;
                frmGenGraph.ExpInfo genInfo;

                for (int i = 0; i < nr; i++)
                {
                    genInfo = (frmGenGraph.ExpInfo)frmGen.exportat[i];
                    LastGeneratedW = genInfo. n1;
                    // reading_in_progress is true for entries with a positive n1 and stays set
                    // until all entries are processed.
                    reading_in_progress = genInfo.n1 > 0;
                    // When the first entry has a positive n1, the layout is switched to code 1
                    // without rearranging.
                    if (i == 0 && genInfo.n1 > 0)
                        SetNodesLayout(1, false);
                    switch (genInfo.type)
                    {
                        case 1:
                            // Only a single entry with n1 == 0 switches the layout: type 1 to code
                            // 1, type 2 to code 3, types 3 and 4 to code 4. The same condition is
                            // passed as UpdateGraphics's last argument.
                            if (nr == 1 && genInfo.n1 == 0)
							{
                                SetNodesLayout(1, false); 
							}
                            UpdateGraphics(1, genInfo.n1, genInfo.n2, nr == 1 && genInfo.n1 == 0);
                            break;
                        case 2:
                            if (nr == 1 && genInfo.n1 == 0)
							{
                                SetNodesLayout(3, false); 
							}
                            UpdateGraphics(3, genInfo.n1, genInfo.n2, nr == 1 && genInfo.n1 == 0);
                            break;
                        case 3: case 4:
                            if (nr == 1 && genInfo.n1 == 0)
							{
                                SetNodesLayout(4, false); 
							}
                            UpdateGraphics(4, genInfo.n1, genInfo.n2, nr == 1 && genInfo.n1 == 0);
                            break;
                    }
                }	
                
                // Matrices, scroll bars, counters and the view are refreshed once, after all
                // entries.
                RefreshMatrices();
                UpdateScrollBars();
                reading_in_progress = false;
                RefreshCountStatus();
                RepaintGraph(1, DR_VIEW);
            }
        }

        void miGenExt_Click(object sender, EventArgs e)
        {
            // The dialog is created on first use and the same instance is reused afterwards.
            if (frmExtAlgo == null)
                frmExtAlgo = new frmExtAlgo();
            frmExtAlgo.ShowDialog(this);
        }

        void miResetConfiguration_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Are you sure you want to reset current configuration set for this program and set it to default ?", "Reset Configuration", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The defaults show the toolbars and the status bar; hidden ones are shown first.
                if (!ShowTlbMain) miToolbarMain_Click(null, null);
                if (!ShowTlbView) mnuShowToolViewTlb_Click(null, null);
                if (!ShowStatusBar) mnuShowState_Click(null, null);
                // The saved settings are reset and written before the controls are synchronised
                // with the new values.
                ResetConfiguration();
                SaveSettings();
                pnlMain.BackColor = PrefGUI.BackColor;
                tbbDirectedEdges.Pushed = AddDirectedEdges;
                tbbShowTooltips.Pushed = miShowTooltips.Checked = showVertexTooltips;
                tbbStepByStep.Pushed = miStepByStep.Checked = ShowAlgo;
                ShowRFiles();
                RepaintGraph(1, DR_VIEW );
            }
        }

        void mnuViewRealign_Click(object sender, EventArgs e)
        {
            UpdateScrollBars();
            ShowOffset(laycur.scrollx, laycur.scrolly);
            RepaintGraph(1, DR_VIEW );
        }

        void btnGrStats_Click(object sender, EventArgs e)
        {
            // Builds a plain text summary of the vertex count, edge count and total edge cost for
            // a message box.
            string s = "Vertices in graph - " + graph.n.ToString() + "\n\n";
            s += "Edges in graph - " + graph.GetNEdges() + "\n";
            s += "Total cost of all edges - " + graph.GetAllEdgesCost() + "\n";
            MessageBox.Show(this, s, "Graph's Statistics", MessageBoxButtons.OK);
        }

        void mnuGoTo_Click(object sender, EventArgs e)
        {
            // The dialog is created once and reused. Its result is the found vertex index, or
            // negative when none was chosen.
            if (frmGNode == null)
                frmGNode = new frmGotoNode();
            frmGNode.ShowDialog(this);

            int found;
            if ((found = frmGNode.result) >= 0)
            {
                if (frmGNode.Centered == true)
                {
                    // Scroll offset that puts the vertex centre at the panel centre. A vertex
                    // spanning 400..440 in a panel 300 wide gives (840 - 300 + 6) / 2 = 273.
                    int PosCenterComponentX = (nodedata[found].PosX1 + nodedata[found].PosX2 - pnlMain.Width + 6) / 2;
                    int PosCenterComponentY = (nodedata[found].PosY1 + nodedata[found].PosY2 - pnlMain.Height + 6) / 2;

                    if (hScrollBar1.Visible == true)
                    {
                        // The offset is clamped to [Minimum, Maximum - LargeChange], the range a
                        // WinForms scroll bar can actually reach. Without a visible bar, the
                        // scroll is reset to 0.
                        if (PosCenterComponentX < hScrollBar1.Minimum) PosCenterComponentX = hScrollBar1.Minimum;
                        if (PosCenterComponentX > hScrollBar1.Maximum - hScrollBar1.LargeChange) PosCenterComponentX = hScrollBar1.Maximum - hScrollBar1.LargeChange;
                        hScrollBar1.Value = laycur.scrollx = PosCenterComponentX;
                    }
                    else
                        laycur.scrollx = 0;

                    if (vScrollBar1.Visible == true)
                    {
                        if (PosCenterComponentY < vScrollBar1.Minimum) PosCenterComponentY = vScrollBar1.Minimum;
                        if (PosCenterComponentY > vScrollBar1.Maximum - vScrollBar1.LargeChange) PosCenterComponentY = vScrollBar1.Maximum - vScrollBar1.LargeChange;
                        vScrollBar1.Value = laycur.scrolly = PosCenterComponentY;
                    }
                    else
                        laycur.scrolly = 0;
                }
                // Operation 1 replaces the selection with the found vertex, and operation 2 adds
                // it. Either way it becomes lastNode.
                if (frmGNode.operation == 1)
                {
                    UnselectAll();
                    SelectNodes(found);
                    lastNode = found;
                }
                else
                    if (frmGNode.operation == 2)
                    {
                        SelectNodes(found);
                        lastNode = found;
                    }

                // Centering needs a full view repaint. Otherwise a repaint is done only when the
                // selection changed.
                if (frmGNode.Centered == true)
                {
                    RepaintGraph(1, DR_VIEW );
                }
                else
                    if (frmGNode.operation > 0)
                        RepaintGraph(1, DR_HIGH_OFF );
            }
        }

        void miToolbarMain_Click(object sender, EventArgs e)
        {
            ShowTlbMain = !ShowTlbMain;
            miToolbarMain.Checked = ShowTlbMain;
            ToolBar1.Visible = ShowTlbMain;
            // Scroll bars are recalculated only when the form is visible, because showing or
            // hiding a bar changes the space left for the panel.
            if (this.Visible == true) UpdateScrollBars(true);
        }

        void mnuShowToolViewTlb_Click(object sender, EventArgs e)
        {
            ShowTlbView = !ShowTlbView;
            miToolbarView.Checked = ShowTlbView;
            ToolBar2.Visible = ShowTlbView;
            if (this.Visible == true) UpdateScrollBars(true);
        }

        void mnuShowState_Click(object sender, EventArgs e)
        {
            ShowStatusBar = !ShowStatusBar;
            miToolbarStatus.Checked = ShowStatusBar;
            StatusBar1.Visible = ShowStatusBar;
            if (this.Visible == true) UpdateScrollBars(true);
        }

        void AddToRecent(string newfile)
        {
            int slot;
            // A file already in the list moves to the top. A new one goes to slot 0 and pushes the
            // others down. The list holds at most 8, and when it is full the entry in slot 7 is
            // dropped.
            if ((slot = FindInRecent(newfile)) >= 0)
            {
                ShiftRFiles(slot);
            }
            else
            {
                if (curRecentNum < 8)
                    curRecentNum++;
                // Copies from the bottom upward, so no entry is overwritten before it has been
                // moved.
                for (slot = curRecentNum - 1; slot > 0; slot--)
                    recentFiles[slot] = recentFiles[slot - 1];
                recentFiles[0] = newfile;
                ShowRFiles();
            }
        }

        int FindInRecent(string fileName)
        {
            // Paths are compared ignoring case, so the same file spelled in different case is
            // found as one entry.
            for (int slot = 0; slot < curRecentNum; slot++)
                if (String.Compare(fileName, recentFiles[slot], true) == 0)
                    return slot;
            return -1;
        }

        void RemoveRecentFile(int i)
        {
            // Removes slot i and closes the gap; assumes 0 <= i < curRecentNum.
            curRecentNum--;
            for (int ii = i; ii < curRecentNum; ii++)
                recentFiles[ii] = recentFiles[ii + 1];
            ShowRFiles();
        }

        void ShiftRFiles(int slot)
        {
            string movedFile = recentFiles[slot];
            // Moves the entry at slot to the top and pushes the entries above it down one place.
            for (int i = slot; i > 0; i--)
                recentFiles[i] = recentFiles[i - 1];
            recentFiles[0] = movedFile;
            ShowRFiles();
        }

        void HandleRecentClick(object sender, EventArgs e)
        {
            // Menu text has the form "&N path" from ShowRFiles, so character 1 is the digit N. "&3
            // ..." gives slot 2. One digit is enough for the 8 slots.
            int slot = int.Parse(((MenuItem)sender).Text.Substring(1, 1)) - 1;
            // PromptFileOpen moves the entry to the top when it opens, and removes it on failure.
            PromptFileOpen(recentFiles[slot]);
        }

        void ShowRFiles()
        {
            // The placeholder item shows only when the list is empty. Items past curRecentNum are
            // hidden rather than cleared.
            mnuNoRecent.Visible = curRecentNum == 0;
            int i=0;
            for (; i < curRecentNum; i++)
            {
                recent[i].Text = "&" + (i + 1) + " " + recentFiles[i];
                recent[i].Visible = true;
            }
            for (i = curRecentNum; i < 8; i++)
                recent[i].Visible = false;
        }

        void mnuShowHelp_Click(object sender, EventArgs e)
        {
            bool helpExited = true;
            try
            {
                // HasExited throws when the process was never started. That case is treated as
                // exited, so a new help process starts only when none is running.
                helpExited = proHelp.HasExited;
            }
            catch
            {
                helpExited = true;
            }
            if (helpExited == true)
            {
                try { proHelp.Start(); }
                catch
                {
                    MessageBox.Show(this, "Can't open the help file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        void miRegister_Click(object sender, EventArgs e)
        {
            string oldName = RNume;
            frmReg.ShowDialog(this);
            // The title is updated only when the registration dialog changed the name.
            if (String.Compare(RNume, oldName) != 0)
                this.Text = "Graph Magics - " + RNume;
        }

        void HandlePrintToFile(object sender, EventArgs e)
        {
            DialogResult resdlg;
            resdlg = this.SaveFileDialog2.ShowDialog(this);
            if (resdlg == DialogResult.OK)
            {
                // CreateImage returns 0 on success; any other value is reported as an error.
                if (CreateImage(this.SaveFileDialog2.FileName) != 0)
                    MessageBox.Show(this, "Error encountered while trying printing to file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        void miPreferences_Click(object sender, EventArgs e)
        {
            // Snapshots the preferences that affect drawing so that, after the dialog, controls
            // are rebuilt only when one of them changed. Grid size counts only while the grid is
            // shown.
            int oldStyle = PrefGUI.EdgesStyle;
            Color oldColor = PrefGUI.BackColor;
            Color oldNodeColor = PrefGUI.NodeColor;
            Color oldEdgesColor = PrefGUI.EdgeColor;
            bool oldPretty = PrefGUI.PrettyG;
            bool oldGrid = PrefGUI.ShowGrid;
            int oldGridW = PrefGUI.GridW;
            int oldGridH = PrefGUI.GridH;
            frmPref.ShowDialog(this);

            if (PrefGUI.ShowGrid != oldGrid ||
                (PrefGUI.ShowGrid == true &&
                 (oldGridW != PrefGUI.GridW || oldGridH != PrefGUI.GridH)) ||
                (oldStyle != PrefGUI.EdgesStyle ||
                 oldPretty != PrefGUI.PrettyG ||
                 oldColor != PrefGUI.BackColor ||
                 oldNodeColor != PrefGUI.NodeColor) ||
                 oldEdgesColor != PrefGUI.EdgeColor)
            {
                InitControls();
                // Calls the paint handler directly to redraw with the new settings.
                pnlMain_Paint(null, null);
            }
        }

        void mnu_About_Click(object sender, EventArgs e)
        {
            if (frmAbout == null)
                frmAbout = new frmAbout();
            frmAbout.ShowDialog(this);
        }

        void miFileSave_Click(object sender, EventArgs e)
        {
            // Without a file, Save behaves as Save As. Otherwise it writes to the full path kept
            // in the dialog's FileName.
            if (hasFile == false)
                miMainSaveAs_Click(null, null);
            else
                SaveCurrentGraphFile(SaveFileDialog1.FileName);
        }

        void miMainSaveAs_Click(object sender, EventArgs e)
        {
            // A graph with a file keeps its full path here, which Save writes to even after a
            // cancelled Save As.
            if (hasFile == false)
                SaveFileDialog1.FileName = StrFile;
            DialogResult resdlg;
            resdlg = this.SaveFileDialog1.ShowDialog(this);
            if (resdlg == DialogResult.OK)
                if (SaveCurrentGraphFile(SaveFileDialog1.FileName) == 0)
                {
                    hasFile = true;
                    AddToRecent(SaveFileDialog1.FileName);
                }
        }

        int SaveCurrentGraphFile(string fname)
        {
            // The shown positions are stored and the current layout is written into its tab slot
            // before saving, so the file contains them.
            StoreCurrentLayout();

            lays[CurrentLayout] = laycur;

            // Save returns 0 on success. Any failure is reported and returns 1, leaving the file
            // title unchanged.
            if (graph.Save(fname) != 0)
            {
                MessageBox.Show(this, "Error encountered while saving the graph to a file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 1;
            }
            StrFile = General.GetFileTitle(fname);
            ShowFileName();
            return 0;
        }

        int PromptFileOpen(string fname)
        {
            // Selection, undo history, vertex table and entry/exit vertices are cleared before
            // Open is attempted, so they are gone even when opening fails.
            UnselectAll();
            undo.Clear();
            UpdateUndoRedo();
            AllNodes.Clear();
            graph.StartNode = graph.EndNode = -1;

            int s;
            if ((s = graph.Open(fname)) == 0)
            {
                AddToRecent(fname);
                SizeF textSize;
                for (int i = 0; i < graph.n; i++)
                {
                    // Text sizes are measured with grView and this form's font, and each vertex is
                    // registered in AllNodes with its own index as key and value.
                    textSize = grView.MeasureString(graph.nodes[i].text, this.Font);
                    graph.nodes[i].TextW = (int)textSize.Width;
                    graph.nodes[i].TextH = (int)textSize.Height;
                    AllNodes.Add(i, i);
                }
                txtEdgeLabel.Hide();
                txtNodeName.Hide();
                UpdateScrollBars();
                CopyNodesFromGraph(0, graph.n);
                // -1 makes SelectLayout treat layout 0 as newly chosen and load it.
                CurrentLayout = -1;
                SelectLayout(0, false);
                RefreshCountStatus();
                RefreshMatrices();
                SaveFileDialog1.FileName = fname;
                hasFile = true;
                StrFile = General.GetFileTitle(fname);
                ShowFileName();
                return 0;
            }
            else
            {
                MessageBox.Show(this, "Error encountered while opening the graph", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A file that fails to open is removed from the recent list and the editor starts
                // a new graph. The method returns 1.
                s = FindInRecent(fname);
                if (s >= 0)
                    RemoveRecentFile(s);
                NewGraph_Click(miFileNew, null);
                return 1;
            }
        }

        int PromptAnyOpen(string fname)
        {
            int s;
            // oldn is the first index the appended vertices receive.
            int oldn = graph.n;
            if ((s = graph.Append(fname)) == 0)
            {
                AddToRecent(fname);
                LastGeneratedW = oldn;
                SizeF textSize;
                // Appended vertices are shifted right so that their leftmost one starts at xnou.
                // With xnou 500 and an appended minimum PosX1 of 30, every one moves by 470. With
                // an empty graph, minx is 0 and the shift is xnou itself.
                int xnou = MaxNodeWidth();
                int minx = 1000000000;
                {
                    if (oldn == 0)
                        minx = 0;
                    else
                        for (s = oldn; s < graph.n; s++)
                            minx = Math.Min(minx, graph.nodes[s].PosX1);
                    for (s = oldn; s < graph.n; s++)
                    {
                        textSize = grView.MeasureString(graph.nodes[s].text, this.Font);
                        graph.nodes[s].TextW = (int)textSize.Width;
                        graph.nodes[s].TextH = (int)textSize.Height;
                        graph.nodes[s].PosX1 += (xnou - minx);
                        graph.nodes[s].PosX2 += (xnou - minx);
                        AllNodes.Add(s, s);
                        // Like an added vertex, an appended one takes this place in every layout.
                        for (int q = 0; q < lays.Length; q++)
                        {
                            lays[q].PosX1[s] = graph.nodes[s].PosX1;
                            lays[q].PosX2[s] = graph.nodes[s].PosX2;
                            lays[q].PosY1[s] = graph.nodes[s].PosY1;
                            lays[q].PosY2[s] = graph.nodes[s].PosY2;
                            lays[q].styles[s] = graph.nodes[s].style;
                        }
                    }
                }
                // Copies only the appended range, oldn to graph.n, from the graph into the node
                // data.
                CopyNodesFromGraph(oldn, graph.n);
                RecalculateBounds(true);
                RefreshCountStatus();
                RefreshMatrices();
                RepaintGraph(1, DR_VIEW);
                return 0;
            }
            else
            {
                // Append result 1 means the file could not be read, and it is also removed from
                // the recent list. Result 2 means the combined vertex count would exceed MaxN. Any
                // other non-zero value gets a generic message. The code is returned unchanged.
                if (s == 1)
                {
                    MessageBox.Show(this, "Error encountered while opening the graph", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    int r = FindInRecent(fname);
                    if (r >= 0)
                        RemoveRecentFile(r);
                }
                else
                    if (s == 2)
                        MessageBox.Show(this, "The number of vertices of existing and appended graphs exceeds maximum allowed number of " + MaxN + " vertices per graph.", "Append Graph", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show(this, "Error encountered while appending the graph", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return s;
            }
        }
        
        void btnOpen_Click(object sender, EventArgs e)
        {
            // Open replaces the current graph, while Append below adds the file's vertices to it.
            // Both use the same open dialog.
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
                PromptFileOpen(OpenFileDialog1.FileName);
        }

        void btnAppend_Click(object sender, EventArgs e)
        {
            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
                PromptAnyOpen(OpenFileDialog1.FileName);
        }
	}
}
