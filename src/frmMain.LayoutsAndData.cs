/*
 * Keeps the form's shared graph state and turns it into screen positions, menu states and editable
 * tables; that state is graph, the parallel nodedata array and three saved layout slots. Tree and
 * grid arrangements write node boxes into nodedata. StoreLayout and LoadLayout copy those boxes
 * between nodedata and lays, with laycur standing for the active slot. The distance and capacity
 * tables show graph.map, dist and cap as text, and edits from the floating txtCellEditor go back
 * through SetEdgeValue, which changes the graph and re-renders both directions of the touched
 * pair. Undo, redo and clipboard handlers save or restore nodedata and graph, then refresh bounds,
 * matrices and status, and repaint.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using Math=System.Math;

namespace Graph_Magics
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Sequential layout keeps the fields in declared order (left, top, right, bottom), the
        /// shape of a Win32 RECT, for marshalling to native calls.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)] public class RECT
        {
            public int left, top, right, bottom;
			
            public RECT(int left, int top, int right, int bottom)
            {
                this.left = left;
                this.top = top;
                this.right = right;
                this.bottom = bottom;
            }
        }

		/// <summary>
		/// Predefined registry root handles as the Win32 API numbers them, kept as uint because
		/// they exceed int.MaxValue.
		/// </summary>
		public static uint HKEY_CLASSES_ROOT   = 0x80000000;
		public static uint HKEY_CURRENT_USER   = 0x80000001;
		public static uint HKEY_LOCAL_MACHINE  = 0x80000002;
		public static uint HKEY_USERS          = 0x80000003;
		public static uint HKEY_CURRENT_CONFIG = 0x80000005;

		public static Color DefBackColor = Color.White;
		public static Color DefNodeColor = Color.FromArgb(200, 200, 255);
		public static Color DefEdgeColor = Color.FromArgb(0, 100, 0);

		public static string RNume = "";
		public static int    RData = -1;

		/// <summary>
		/// Three layout slots, picked by index 0 to 2 in SelectLayout. Each holds per-node boxes
		/// and styles plus view settings such as zoom, NodesLayout, NodesStyle and SizeToName.
		/// </summary>
		public static lay_data[] lays = new lay_data[3];

		/// <summary>
		/// Sized for 1000 nodes. nodedata is indexed by the same node numbers and holds each node's
		/// drawn box, text size, style and name.
		/// </summary>
		static public Graph graph = new Graph(1000);
		public static Graph.node_struct[] nodedata = new Graph.node_struct[1000];


		/// <summary>
		/// Places node and then, depth first, every unplaced neighbour as its child, where a
		/// neighbour has an edge in either direction of graph.map. Indexes into sizes, childCounts
		/// and placed are positions in nodes, while nodes[...] gives the graph node number. placed
		/// is shared across the recursion, so a node reached twice through a cycle keeps its first
		/// position. width collects the largest right edge seen.
		/// </summary>
		private void LayoutSubtree(int[] nodes, short[] sizes, short[] childCounts, short[] placed, 
			int node, int parent, int posX, int posY, int levelsLeft, ref int width)
		{
			int nodeCount, i;
			float half;

			// Marked before the children are visited, so no descendant can loop back and place
			// this node again.
			placed[node] = 1;

			nodedata[nodes[node]].PosX1 = posX;
			// The box is the text size plus 10 pixels of padding on each axis.
			nodedata[nodes[node]].PosX2 = posX + nodedata[nodes[node]].TextW + 10;
			nodedata[nodes[node]].PosY1 = posY;
			nodedata[nodes[node]].PosY2 = posY + nodedata[nodes[node]].TextH + 10;
			width = Math.Max(nodedata[nodes[node]].PosX2, width);

			// posX now marks the horizontal centre of this node, the point that child offsets are
			// measured from.
			posX += nodedata[nodes[node]].TextW/2 + 5;
			nodeCount = nodes.Length;

			// half is the running offset of the next child's centre, in units of ColHSpace. With
			// sizes[node] = 3 it starts at -1, so a first child of size 1 (which adds 1/2 = 0) is
			// centred one ColHSpace left of this node's centre.
			if(childCounts[node] >= 0)
				half = -(sizes[node]-1)/(float)2;
			else
				half = 0;

			for(i=0; i<nodeCount; i++)
			{
				if (placed[i] == 0 && i != parent && i != node && 
					(graph.map[nodes[node], nodes[i]] != 0 ||
					graph.map[nodes[i], nodes[node]] != 0))
				{
					// sizes[i]/2 is integer division, so a child of size 3 moves half by 1, not
					// 1.5.
					half += sizes[i]/2;
					// The child's left edge is chosen so that its centre, after its own TextW/2 +
					// 5 shift, sits half * ColHSpace from this centre. Its top is ColVSpace below
					// this node's top, less half its text height and 10.
					LayoutSubtree(nodes, sizes, childCounts, placed, i, node, 
						posX + (int)(half * PrefGUI.ColHSpace) - 5 - nodedata[nodes[i]].TextW/2,
						posY + PrefGUI.ColVSpace - nodedata[nodes[i]].TextH/2 - 10, levelsLeft - 1, ref width);
					// Moves half past the rest of this child's span, so the next sibling starts
					// beyond it.
					half += sizes[i] - sizes[i]/2 + 0.5f;
				}
			}
		}

		/// <summary>
		/// Lays out the tree rooted at node first, then each component not yet written, side by
		/// side to its right. While a file is being read, the rooted pass is skipped, and nx comes
		/// from MaxNodeWidth().
		/// </summary>
		private void ArrangeTree(int[] nodes, int root, bool centerOnPanel)
		{
			// With no nodes there is nothing to lay out, and nodes[root] below would be out of
			// range.
			if(nodes.Length <= 0)
				return;

			short[] leafCounts,  childCounts,   written, placed;
			int posX, posY, rightEdge, depth = 0, i;

			// All four arrays are indexed by position in nodes, not by graph node number.
			leafCounts   = new short[nodes.Length];
			childCounts     = new short[nodes.Length];
			written = new short[nodes.Length];
			placed     = new short[nodes.Length];

			if(!reading_in_progress)
			{
				// depth is a ref accumulator filled by NodeRecurseCount and then handed to
				// LayoutSubtree.
				NodeRecurseCount(nodes, leafCounts, childCounts, written, root, -1, 0, ref depth);
				lastTreeRoot = root;
			}

			if(centerOnPanel)
			{
				// The tree starts one ColVSpace from the top. Outside reading, the root's left
				// edge is the panel middle less half its box width (TextW/2 + 5), which centres it
				// on pnlMain.
				posY = PrefGUI.ColVSpace;
				if(reading_in_progress) posX = MaxNodeWidth();
				else posX = pnlMain.Width/2 - nodedata[nodes[root]].TextW/2 - 5;
			}
			else
			{
				// Without centring, the tree grows from the root's current top-left corner.
				posX = nodedata[nodes[root]].PosX1;
				posY = nodedata[nodes[root]].PosY1;
			}

			// rightEdge tracks the largest right edge placed so far, and each next tree starts
			// ColHSpace past it.
			rightEdge = posX;
			if(!reading_in_progress)
			{
				LayoutSubtree(nodes, leafCounts, childCounts, placed, root, -1, posX, posY, depth, ref rightEdge);
				posX = rightEdge + PrefGUI.ColHSpace;
			}
			
			// In this loop the arrays swap roles. LayoutSubtree marks written, so every node it
			// reaches is skipped as a later start, while placed goes to NodeRecurseCount.
			for(i=0; i<nodes.Length; i++)
			{
				if (written[i] == 0)
				{
					depth = 0;
					NodeRecurseCount(nodes, leafCounts, childCounts, placed, i, -1, 0, ref depth);
					// Moves posX to where this tree's root centre goes, half the tree's width in
					// columns, rounded. With leafCounts[i] = 3 and ColHSpace = 40, (120 + 0.5) / 2
					// truncates to 60 pixels.
					posX += (int)(((leafCounts[i]*PrefGUI.ColHSpace)+0.5)/2);
					// Subtracting 5 and TextW/2 gives the left edge that puts the root's centre
					// exactly at posX.
					LayoutSubtree(nodes, leafCounts, childCounts, written, i, -1, 
						posX - 5 - nodedata[nodes[i]].TextW/2,
						posY, depth, ref rightEdge);
					posX = rightEdge + PrefGUI.ColHSpace;
				}
			}
		}

		/// <summary>
		/// Places the nodes row by row, columns per row (PrefGUI.ColsNr when columns &lt;= 0). In non-fast
		/// mode the grid starts at the top-left of the nodes' current positions. nodes must not be
		/// empty in that mode, because nodes[0] is read.
		/// </summary>
		private void ArrangeGrid(int[] nodes, int columns, bool useDefaultOrigin)
		{
			int x, y, i, j, c;

			int count = nodes.Length;

			// With useDefaultOrigin the grid starts at the preference spacings. nodes may then be
			// empty, because the while loop below never runs.
			if(useDefaultOrigin)
			{
				x = PrefGUI.ColVSpace;
				y = PrefGUI.ColHSpace;
			}
			else
			{
				// Otherwise the origin is the smallest PosX1 and the smallest PosY1 over all
				// nodes, each taken separately.
				x = nodedata[nodes[0]].PosX1;
				y = nodedata[nodes[0]].PosY1;

				for(i=1; i < count; i++)
				{
					j = nodes[i];
					x = Math.Min(x, nodedata[j].PosX1);
					y = Math.Min(y, nodedata[j].PosY1);
				}
			}

			i = j = 0;

			if(columns <= 0)
				columns = PrefGUI.ColsNr;

			// i counts rows and j counts nodes, and each row fills up to columns cells from left
			// to right. With columns = 3 and 7 nodes, rows 0 and 1 are full and row 2 holds only
			// the last node.
			while (j < count)
			{
				for (c = 0; c < columns; c++)
				{
					int k = nodes[j];
					// Every grid node gets style 1 and the fixed ColWidth by ColHeight box,
					// whatever its text size.
					nodedata[k].style = 1;
					nodedata[k].PosX1 = x + (c * (PrefGUI.ColWidth  + PrefGUI.ColHSpace));
					nodedata[k].PosX2 = nodedata[k].PosX1 + PrefGUI.ColWidth;
					nodedata[k].PosY1 = y + (i * (PrefGUI.ColHeight + PrefGUI.ColVSpace));
					nodedata[k].PosY2 = nodedata[k].PosY1 + PrefGUI.ColHeight;

					// Stops mid-row once the last node is placed, leaving that row short.
					if(++j >= count)
						break;
				}
				i++;
			}
		}

		/// <summary>
		/// Copies nodes.Length entries, so each array in the slot must be at least that long.
		/// Passing nodedata copies all its entries, not just graph.n.
		/// </summary>
		private void StoreLayout(int layoutIndex, Graph.node_struct[] nodes)
		{
			for (int i = 0; i < nodes.Length; i++)
			{
				lays[layoutIndex].PosX1[i] = nodes[i].PosX1;
				lays[layoutIndex].PosX2[i] = nodes[i].PosX2;
				lays[layoutIndex].PosY1[i] = nodes[i].PosY1;
				lays[layoutIndex].PosY2[i] = nodes[i].PosY2;
				lays[layoutIndex].styles[i] = nodes[i].style;
			}
		}

		private void StoreCurrentLayout()
		{
			StoreLayout(CurrentLayout, nodedata);
		}

		/// <summary>
		/// Saves the current positions into the current slot before switching when saveCurrent is set.
		/// Otherwise the edits made since the last store are lost. Only the first graph.n entries
		/// are restored.
		/// </summary>
		private void LoadLayout(int layoutIndex, bool saveCurrent)
		{
			if(saveCurrent)
			{
				StoreCurrentLayout();
				// Writes laycur back into its slot so settings kept in it, such as zoom and the
				// NodesLayout set by SetNodesLayout, survive the switch.
				lays[CurrentLayout] = laycur;
			}
		
			// CurrentLayout is changed before laycur is read, so everything below acts on the new
			// slot.
			CurrentLayout = layoutIndex;
			laycur = lays[CurrentLayout];

			for(int i=0; i<graph.n; i++)
			{
				nodedata[i].PosX1 = laycur.PosX1[i];
				nodedata[i].PosX2 = laycur.PosX2[i];
				nodedata[i].PosY1 = laycur.PosY1[i];
				nodedata[i].PosY2 = laycur.PosY2[i];
				nodedata[i].style = laycur.styles[i];
			}
		    
			SetZoom(laycur.zoom);
			UpdateShowResultsButtons();

			// Toolbar buttons and menu checks are set together from the new slot, so both show the
			// same state.
			tbbShowWeights.Pushed = miShowEdgeWeights.Checked = IsEdgeDistShown();
			tbbShowCapacities.Pushed = miShowEdgeCapacities.Checked = IsEdgeCapShown();
			tbbShowFlow.Pushed = miShowEdgeFlow.Checked = IsEdgeFlowShown();
			tbbSizeToNames.Pushed = miSizeToNames.Checked = laycur.SizeToName;

			// false keeps this reload out of the undo history.
			SetNodesLayout(laycur.NodesLayout, false);
			SetNodesStyle(laycur.NodesStyle);

			// The X0..Y1 state is cleared before redrawing with the new layout.
			X0 = 0;
			X1 = 0;
			Y0 = 0;
			Y1 = 0;
			RecalculateBounds(true);
			RepaintGraph(1, DR_VIEW);
		}

		/// <summary>
		/// layoutType values 1 to 5 select free, circle, bipartite, tree and grid. Any other value
		/// clears all five menu checks and leaves the status text unchanged.
		/// </summary>
		private void SetNodesLayout(int layoutType, bool recordUndo)
		{
			laycur.NodesLayout = layoutType;
			
			miLayoutFree.Checked = layoutType == 1;
			miLayoutCircle.Checked    = layoutType == 2;
			miLayoutBipartite.Checked    = layoutType == 3;
			miLayoutTree.Checked    = layoutType == 4;
			miLayoutGrid.Checked = layoutType == 5; 

			switch (layoutType)
			{
			    case 1: 
					StatusBarNodesLayout.Text = "Nodes Layout: FREE"; 
					break;
			    case 2: 
					StatusBarNodesLayout.Text = "Nodes Layout: CIRCLE";
					break;
			    case 3: 
					StatusBarNodesLayout.Text = "Nodes Layout: BIPARTITE"; 
					break;
			    case 4: 
					StatusBarNodesLayout.Text = "Nodes Layout: TREE"; 
					break;
			    case 5: 
					StatusBarNodesLayout.Text = "Nodes Layout: GRID"; 
					break;
			}

			// Records undo only on a visible form with nodes, so calls made before the form is
			// shown or on an empty graph add no entry.
			if(recordUndo && graph.n > 0 && Visible)
				AddUndo(1, "Change Nodes Layout");

			// Ends by switching to the select-vertex tool, as though its toolbar button had been
			// clicked.
			btnSelectVertex.Pushed = true;
			HandleToolbarClick(btnSelectVertex, new ToolBarButtonClickEventArgs(btnSelectVertex));
		}

		/// <summary>
		/// Style codes 1 to 5 check the rectangle, ellipse, circle, square and rhombus menu items.
		/// Unlike SetNodesLayout, this sets no status text and records no undo entry.
		/// </summary>
		private void SetNodesStyle(int style)
		{
			laycur.NodesStyle = style;
			
			miDefaultShapeRectangle.Checked = style == 1;
			miDefaultShapeEllipse.Checked = style == 2;
			miDefaultShapeCircle.Checked = style == 3;
			miDefaultShapeSquare.Checked = style == 4;
			miDefaultShapeRhombus.Checked = style == 5;	
		}

		private void SelectLayout(int layoutIndex, bool saveCurrent)
		{
			// Reselecting the active slot does nothing. Without this check, LoadLayout would
			// reload the slot and, with saveCurrent false, drop the unsaved edits.
			if (layoutIndex == CurrentLayout)
                return;
		
			miGraphLayout1.Checked = (layoutIndex == 0);
			miGraphLayout2.Checked = (layoutIndex == 1);
			miGraphLayout3.Checked = (layoutIndex == 2);
			// The status text numbers slots from 1, so index 0 shows "NR. 1".
			StatusBarGraphLayout.Text = "Graph Layout: NR. " + (layoutIndex+1);
			LoadLayout(layoutIndex, saveCurrent);
		}

		private void RefreshMatrices()
		{
			// Does nothing while the matrix view is hidden, and matrix_changed is cleared only
			// when the tables are actually rebuilt.
			if(!IsMatrixViewShown()) return;

			matrix_changed = false;
			FillDistanceTables();
			FillCapacityTables();
			// FillCapacityTables leaves shownNodeIndex at -1, so selecting index 0 here counts as
			// a change when NodeComboChanged handles it, and the single-row tables are rebuilt.
			if (graph.n > 0)
				cboDistVertexName.SelectedIndex = 0;
		}

		private void AlignMatrixLabel(object sender, EventArgs e)
		{
			lblTime.Location = new Point(lblResultTitle.Right + 5, lblResultTitle.Top);
		}

		/// <summary>
		/// map code 0 is no edge, and positive codes show dist as stored. -1 shows the negated
		/// distance, so map -1 with dist 7 reads "-7". Any other negative code gives an empty cell.
		/// </summary>
		private string DistanceText(int x, int y)
		{
			if (graph.map[x, y] == 0)
				return (chkShowZero.Checked) ? "0" : "";
			if (graph.map[x, y] > 0)
				return (graph.dist[x, y].ToString());
			if (graph.map[x, y] == -1)
				return ((-graph.dist[x, y]).ToString());

			return "";
		}

		/// <summary>
		/// Uses the same mapping as DistanceText but for cap, except that a missing edge is always
		/// empty, so chkShowZero has no effect on capacities.
		/// </summary>
		private string CapacityText(int x, int y)
		{
			if (graph.map[x, y] == 0)
				return "";
			if (graph.map[x, y] > 0)
				return (graph.cap[x, y].ToString());
			if (graph.map[x, y] == -1)
				return ((-graph.cap[x, y]).ToString());

			return "";
		}

		/// <summary>
		/// Each row is Nr (1-based), the node's Index, its name, then one cell per node, so matrix
		/// column j sits at table column j+3 throughout. The vertex combos are filled in node
		/// order, so a combo index equals a node number.
		/// </summary>
		private void FillDistanceTables()
		{
			if (!IsMatrixViewShown())
				return;

			txtCellEditor.Visible = false;

			int N = graph.n;

			// Only dtvDistances gets rows here. dtvDistanceRow is reset and gets its row later
			// from ShowNodeRow.
			InitTableColumns(dtvDistances);
			InitTableColumns(dtvDistanceRow);

			cboDistVertexName.Items.Clear();
			cboDistVertexId.Items.Clear();

			for (int i = 0; i < N; i++)
			{
				cboDistVertexName.Items.Add(nodedata[i].text);
				cboDistVertexId.Items.Add(graph.nodes[i].Index);

				ArrayList rowCells = new ArrayList(N + 3);
				rowCells.Add((i + 1).ToString());
				rowCells.Add(graph.nodes[i].Index.ToString());
				rowCells.Add(nodedata[i].text);

				for (int j = 0; j < N; j++)
					rowCells.Add(DistanceText(i, j));

				// Odd rows get a light grey background to band the table.
				dtvDistances.Rows.Add(rowCells, i%2 == 1 ? Color.FromArgb(235,235,230) : Color.White);
			}

			dtvDistances.Update();
		}

		private void FillCapacityTables()
		{
			if (!IsMatrixViewShown())
				return;

			txtCellEditor.Visible = false;

			int N = graph.n;

			InitTableColumns(dtvCapacities);
			InitTableColumns(dtvCapacityRow);
			
			cboCapVertexName.Items.Clear();
			cboCapVertexId.Items.Clear();
			// -1 matches no node, so the next NodeComboChanged always rebuilds the single-row
			// tables.
			shownNodeIndex = -1;

			for (int i = 0; i < N; i++)
			{
				cboCapVertexName.Items.Add(nodedata[i].text);
				cboCapVertexId.Items.Add(graph.nodes[i].Index);

				ArrayList rowCells = new ArrayList(N + 3);
				rowCells.Add((i + 1).ToString());
				rowCells.Add(graph.nodes[i].Index.ToString());
				rowCells.Add(nodedata[i].text);

				for (int j = 0; j < N; j++)
					rowCells.Add(CapacityText(i, j));

				dtvCapacities.Rows.Add(rowCells, i%2 == 1 ? Color.FromArgb(235,235,230) : Color.White);
			}

			dtvCapacities.Update();
		}

		private void RefreshMatrixTables()
		{
			RefreshMatrices();
		}

		/// <summary>
		/// After Clear, adds the three margin columns and then one column per node, headed by name
		/// or by 1-based number as chkNamesAsHeaders selects.
		/// </summary>
		private void InitTableColumns(DataTableView table)
		{
			table.Clear();

			table.Columns.Add("Nr", 40, StringAlignment.Near);
			table.Columns.Add("ID", 40, StringAlignment.Center);
			table.Columns.Add("Name", 100, StringAlignment.Center);
			table.MarginCols = 3;

			for (int i = 1; i <= graph.n; i++)
				table.Columns.Add(chkNamesAsHeaders.Checked ? graph.nodes[i-1].text : i.ToString(), 50, StringAlignment.Center);
		}

		/// <summary>
		/// Refreshes one node pair in both directions, since an edge edit can change both [x, y]
		/// and [y, x]. Out-of-range indexes or a hidden matrix view make this a no-op.
		/// </summary>
		private void UpdateMatrixCells(int x, int y)
		{
			if (x < 0 || y < 0 || x >= graph.n || y >= graph.n || !IsMatrixViewShown())
				return;

			dtvDistances.Rows[x][y+3] = DistanceText(x, y);
			dtvCapacities.Rows[x][y+3] = CapacityText(x, y);
			dtvDistances.Rows[y][x+3] = DistanceText(y, x);
			dtvCapacities.Rows[y][x+3] = CapacityText(y, x);

			int n = cboDistVertexName.SelectedIndex;

			// The single-row tables show only the selected node's row, so they change only when
			// that node is x or y.
			if (n == x)
				dtvDistanceRow.Rows[0][y+3] = DistanceText(x, y);
			else if (n == y)
				dtvDistanceRow.Rows[0][x+3] = DistanceText(y, x);

			n = cboCapVertexName.SelectedIndex;

			if (n == x)
				dtvCapacityRow.Rows[0][y+3] = CapacityText(x, y);
			else if (n == y)
				dtvCapacityRow.Rows[0][x+3] = CapacityText(y, x);

			dtvDistances.Update();
			dtvDistanceRow.Update();
			dtvCapacities.Update();
			dtvCapacityRow.Update();
		}

		/// <summary>
		/// Rewrites every matrix cell in both full tables, plus the selected node's row in each
		/// single-row table.
		/// </summary>
		private void UpdateMatrixCells()
		{
			if (IsMatrixViewShown())
			{
				int x, y;
				int N = graph.n;

				for (x = 0; x < N; x++)
					for (y = 0; y < N; y++)
					{
						dtvDistances.Rows[x][y+3] = DistanceText(x, y);
						dtvCapacities.Rows[x][y+3] = CapacityText(x, y);
					}

				x = cboDistVertexName.SelectedIndex;

				for (y = 0; y < N; y++)
					dtvDistanceRow.Rows[0][y+3] = DistanceText(x, y);

				x = cboCapVertexName.SelectedIndex;

				for (y = 0; y < N; y++)
					dtvCapacityRow.Rows[0][y+3] = CapacityText(x, y);

				dtvDistances.Update();
				dtvDistanceRow.Update();
				dtvCapacities.Update();
				dtvCapacityRow.Update();
			}
		}

		private void UpdateZeroCells()
		{
			// Only cells without an edge depend on chkShowZero, so only those are rewritten. This
			// happens only in the distance tables, because capacity cells never show zero.
			bool DisplayZero = chkShowZero.Checked;
			int N = graph.n;

			for (int j = 0; j < N; j++)
				for (int i = 0; i < N; i++)
					if (graph.map[j, i] == 0)
						dtvDistances.Rows[j][i+3] = DisplayZero ? "0" : "";

			int x = cboDistVertexName.SelectedIndex;

			for (int j = 0; j < N; j++)
				if (graph.map[x, j] == 0)
					dtvDistanceRow.Rows[0][j+3] = DisplayZero ? "0" : "";

			dtvDistances.Update();
			dtvDistanceRow.Update();
		}

		private void UpdateColumnNames()
		{
			// Header text comes from nodedata[i].text here but from graph.nodes[i-1].text in
			// InitTableColumns. EndCellEdit sets both names together, which keeps them equal.
			int N = graph.n;

			for (int i = 0; i < N; i++)
			{
				DataTableView.Column distColumn = dtvDistances.Columns[i+3];
				DataTableView.Column distRowColumn = dtvDistanceRow.Columns[i+3];

				string text;
				if (!chkNamesAsHeaders.Checked) text = (i+1).ToString();
				else text = nodedata[i].text;

				distColumn.name = text;
				distRowColumn.name = text;
				dtvCapacities.Columns[i+3].name = dtvCapacityRow.Columns[i+3].name = text;
			}

			dtvDistances.Update();
			dtvDistanceRow.Update();
			dtvCapacities.Update();
			dtvCapacityRow.Update();
		}

		/// <summary>
		/// Copies row x from the full tables, so dtvDistances/dtvCapacities must already hold current text.
		/// </summary>
		private void ShowNodeRow(int x)
		{
			int i, j, N = graph.n;

			i = x;
			dtvDistanceRow.Rows.Clear();
			dtvCapacityRow.Rows.Clear();

			ArrayList distanceCells = new ArrayList(N + 3);
			ArrayList capacityCells = new ArrayList(N + 3);

			// Builds the same Nr, ID and Name prefix as the full tables, so matrix cells line up
			// at j+3 in the single-row tables too.
			distanceCells.Add((i + 1).ToString());
			capacityCells.Add((i + 1).ToString());
			distanceCells.Add(graph.nodes[i].Index.ToString());
			distanceCells.Add(nodedata[i].text);
			capacityCells.Add(graph.nodes[i].Index.ToString());
			capacityCells.Add(nodedata[i].text);

			for (j = 0; j < N; j++)
			{
				distanceCells.Add(dtvDistances.Rows[i][j+3]);
				capacityCells.Add(dtvCapacities.Rows[i][j+3]);
			}

			dtvDistanceRow.Rows.Add(distanceCells);
			dtvCapacityRow.Rows.Add(capacityCells);

			dtvDistanceRow.Update();
			dtvCapacityRow.Update();
		}

		private void NodeComboChanged(object sender, System.EventArgs e)
		{
			// shownNodeIndex is set before the other three combos. When their assignments re-enter
			// this handler it returns here, so the row is not rebuilt again.
			if (((ComboBox)sender).SelectedIndex == shownNodeIndex)
				return;

			shownNodeIndex = ((ComboBox)sender).SelectedIndex;
			// Keeps the name and ID combos on both tabs pointing at the same node.
			cboDistVertexName.SelectedIndex = cboDistVertexId.SelectedIndex = cboCapVertexName.SelectedIndex = cboCapVertexId.SelectedIndex = shownNodeIndex;
			ShowNodeRow(shownNodeIndex);
		}

		private void ZeroDisplayChanged(object sender, System.EventArgs e)
		{
			UpdateZeroCells();
		}

		private void ColumnNamesChanged(object sender, System.EventArgs e)
		{
			UpdateColumnNames();
		}

		private void TableCellClicked(object sender, int row, int col)
		{
			BeginCellEdit((DataTableView)sender, row, col);

			// Selects the whole cell text so that typing replaces it.
			if(txtCellEditor.Visible)
			{
				txtCellEditor.Focus();
				txtCellEditor.SelectionStart  = 0;
				txtCellEditor.SelectionLength = txtCellEditor.Text.Length;
			}
		}

		private void TableColumnResized(object sender, int col)
		{
			// A resized column no longer matches the editor's bounds, so the open edit is
			// committed and the editor hidden.
			EndCellEdit();
		}

		private void TableScrolledHorizontal(object sender, int amount)
		{
			// The editor is a child of the table, so it is moved against the scroll to stay over
			// its cell. Scrolls of the other tables are ignored.
			if(txtCellEditor.Visible && txtCellEditor.Parent == sender)
				txtCellEditor.Left -= amount;
		}

		private void TableScrolledVertical(object sender, int amount)
		{
			if(txtCellEditor.Visible && txtCellEditor.Parent == sender)
				txtCellEditor.Top -= amount;
		}

		/// <summary>
		/// Closes any open edit first, so the previous cell is committed before the editor moves.
		/// </summary>
		private void BeginCellEdit(DataTableView table, int iRow, int iCol)
		{
            EndCellEdit();

			Rectangle rect = table.GetItemBounds(iRow, iCol);

			// The row and column kept here are what EndCellEdit later turns into matrix
			// coordinates.
			editCellCol = iCol;
			editCellRow = iRow;
			txtCellEditor.Parent = table;
			txtCellEditor.Bounds = rect;
			txtCellEditor.Text   = table.Rows[editCellRow][editCellCol];

			// An empty distance cell means no edge or a hidden zero, so the editor shows "0",
			// which EndCellEdit reads back as removing the edge. Empty capacity cells stay empty.
			if (txtCellEditor.Text == "" && (table == dtvDistances || table == dtvDistanceRow))
				txtCellEditor.Text = "0";

			txtCellEditor.Visible = true;
		}

		/// <summary>
		/// Commits the floating editor txtCellEditor. When the editor sits on a single-row table, its row
		/// is always 0, so the shown node shownNodeIndex is added to get the real matrix row.
		/// </summary>
		private void EndCellEdit()
		{
			if(txtCellEditor.Visible)
			{
				// Hidden before committing, so a repeated call does nothing until BeginCellEdit
				// opens the editor again.
				txtCellEditor.Visible = false;

				bool onSingleRowTable = (txtCellEditor.Parent == dtvDistanceRow || txtCellEditor.Parent == dtvCapacityRow);
				int val, x, y;

				x = editCellRow;
				// y is the matrix column. The Nr and ID columns give -3 and -2, which are rejected
				// below.
				y = editCellCol - 3;

				if (onSingleRowTable)
					x += shownNodeIndex;

				// Column 2 (y == -1) is the Name column. Editing it renames the node, and also
				// renames its column headers when chkNamesAsHeaders shows names.
				if (x < 0 || y < -1)
					return;

				if (y == -1)
				{
					dtvDistances.Rows[x][2] = txtCellEditor.Text;
					dtvCapacities.Rows[x][2] = txtCellEditor.Text;
					nodedata[x].text = graph.nodes[x].text = txtCellEditor.Text;

					if (chkNamesAsHeaders.Checked)
					{
						dtvDistances.Columns[x+3].name = txtCellEditor.Text;
						dtvDistanceRow.Columns[x+3].name = nodedata[x].text;
						dtvCapacities.Columns[x+3].name = dtvCapacityRow.Columns[x+3].name = txtCellEditor.Text;
					}

					if (shownNodeIndex == x)
						dtvDistanceRow.Rows[0][2] = dtvCapacityRow.Rows[0][2] = txtCellEditor.Text;

					dtvDistances.Update();
					dtvDistanceRow.Update();
					dtvCapacities.Update();
					dtvCapacityRow.Update();
				}
				else
				{
					// The value written follows the selected tab, not the table that holds the
					// editor.
					if(tabData.SelectedTab == tpDistances)
					{
						try
						{
							// Text that cannot be parsed keeps the old distance as the cell shows it,
							// negative for the reverse direction and 0 without an edge.
							val = (txtCellEditor.Text == "") ? 0 : Convert.ToInt32(txtCellEditor.Text);
						}
						catch
						{
							val = (graph.map[x, y] == 0) ? 0 : (graph.map[x, y] == -1) ? -graph.dist[x, y] : graph.dist[x, y];
						}

						// Typing "-2147483648" yields int.MinValue, and Math.Abs in SetEdgeValue
						// would throw OverflowException on it. It is replaced by the negated
						// current distance instead.
						if (val == int.MinValue)
							val = -graph.dist[x, y];

						SetEdgeValue(x, y, val, true);
					}
					else
					{
						try
						{
							// For capacities, int.MinValue stands for no edge, because 0 is a
							// valid capacity. An empty cell removes the edge, and unparsable text
							// on a missing edge keeps it missing.
							val = (txtCellEditor.Text == "") ? int.MinValue : Convert.ToInt32(txtCellEditor.Text);
						}
						catch
						{
							val = (graph.map[x, y] == 0) ? int.MinValue : (graph.map[x, y] == -1) ? -graph.cap[x, y] : graph.cap[x, y];
						}

						SetEdgeValue(x, y, val, false);
					}
				}
			}
		}

		private void SetEdgeValue(int x, int y, int val, bool isDistance)
		{
			// Every call sets matrix_changed. The removal value is 0 for distances and
			// int.MinValue for capacities.
			matrix_changed = true;

			if ((val == 0 && isDistance) || (!isDistance && val == int.MinValue))
			{
				graph.map[x, y] = 0;

				// A 2 in [y, x] is left in place, so removing [x, y] does not clear that entry.
				if (graph.map[y, x] != 2)
					graph.map[y, x] = 0;
			}
			else
			{
				bool edgeExists;

				// With chkDirected unchecked, values are mirrored into [y, x] unless map[x, y] is 2. A
				// negative value marks the edge as -1 one way and 1 the other way.
				if (!chkDirected.Checked)
				{
					// edgeExists is read before any change, and it decides below whether the other
					// quantity gets its default.
					edgeExists = (graph.map[x, y] != 0 || graph.map[y, x] != 0);

					if (isDistance)
					{
						graph.dist[x, y] = Math.Abs(val);

						if (graph.map[x, y] != 2)
							graph.dist[y, x] = graph.dist[x, y];
					}
					else
					{
						graph.cap[x, y] = Math.Abs(val);

						if (graph.map[x, y] != 2)
							graph.cap[y, x] = graph.cap[x, y];
					}

					// A missing [x, y] facing a 2 turns both sides into a plain 1.
					if (graph.map[x, y] == 0 && graph.map[y, x] == 2)
						graph.map[y, x] = graph.map[x, y] = 1;

					if (val < 0)
					{
						graph.map[x, y] = -1;
						graph.map[y, x] =  1;
					}

				    if (graph.map[x, y] < 0 && val > 0)
                        graph.map[y, x] = graph.map[x, y] = 1;

					// A new edge gets 1 on both sides for non-negative values, since val < 0
					// already set -1/1 above. The quantity not being edited gets DefWeight or
					// DefCap. Example: a new distance of 5 gives dist 5 both ways, map 1/1 and cap
					// DefCap.
					if (!edgeExists)
					{
						if (val >= 0)
							graph.map[y, x] = graph.map[x, y] = 1;

						if (!isDistance)
							graph.dist[y, x] = graph.dist[x, y] = PrefGUI.DefWeight;
						else
							graph.cap[y, x] = graph.cap[x, y] = PrefGUI.DefCap;
					}
				}
				else
				{
					// With chkDirected checked, edges are always signed pairs (1/-1 or -1/1). The edge is
					// only rebuilt, and the other quantity reset to its default, when the sign
					// pair does not already match the sign of val.
					if (val < 0)
						edgeExists = (graph.map[x, y] == -1 && graph.map[y, x] == 1);
					else
						edgeExists = (graph.map[x, y] == 1 && graph.map[y, x] == -1);

					if (isDistance)
						graph.dist[y, x] = graph.dist[x, y] = Math.Abs(val);
					else
						graph.cap[y, x] = graph.cap[x, y] = Math.Abs(val);

					if (!edgeExists)
					{
						// Example: map 1/-1 and a distance of -4 give a sign pair that does not
						// match, so the pair flips to -1/1. Both dist cells become 4 and cap
						// resets to DefCap.
						graph.map[x, y] = (sbyte) ((val < 0) ? -1 : 1);
						graph.map[y, x] = (sbyte) (-graph.map[x, y]);

						if (!isDistance)
							graph.dist[y, x] = graph.dist[x, y] = PrefGUI.DefWeight;
						else
							graph.cap[y, x] = graph.cap[x, y] = PrefGUI.DefCap;
					}
				}
			}

			// Updates both [x, y] and [y, x] cells, because the branches above may have changed
			// either direction. The single-row views (dtvDistanceRow/dtvCapacityRow) are mirrored only when they show row
			// x or row y.
			dtvDistances.Rows[x][y+3] = DistanceText(x, y);
			if (shownNodeIndex == x)
				dtvDistanceRow.Rows[0][y+3] = dtvDistances.Rows[x][y+3];
			dtvCapacities.Rows[x][y+3] = CapacityText(x, y);
			if (shownNodeIndex == x)
				dtvCapacityRow.Rows[0][y+3] = dtvCapacities.Rows[x][y+3];
			dtvDistances.Rows[y][x+3] = DistanceText(y, x);
			if (shownNodeIndex == y)
				dtvDistanceRow.Rows[0][x+3] = dtvDistances.Rows[y][x+3];
			dtvCapacities.Rows[y][x+3] = CapacityText(y, x);
			if (shownNodeIndex == y)
				dtvCapacityRow.Rows[0][x+3] = dtvCapacities.Rows[y][x+3];

			dtvDistances.Update();
			dtvDistanceRow.Update();
			dtvCapacities.Update();
			dtvCapacityRow.Update();
		}

		private void FillAlgorithmList()
		{
			// algoListOrder maps a combo position to an algorithm code, and that code indexes the
			// AlgoDesc arrays.
			for (int i = 0; i < algoListOrder.Length; i++)
				comboBox1.Items.Add(AlgoDesc.NameByIndex[algoListOrder[i]]);
			comboBox1.SelectedIndex = 0;
			// Called directly with nulls so the description labels are filled for index 0. The
			// handler ignores its arguments.
			AlgorithmChanged(null, null);
		}

		private void AlgorithmChanged(object sender, System.EventArgs e)
		{
			int cod = algoListOrder[comboBox1.SelectedIndex];

			lblAlgoInfo1.Text = AlgoDesc.Descriptions[cod];
			lblAlgoInfo2.Text = AlgoDesc.Restrictions[cod];
			txtAlgoConditions.Text    = AlgoDesc.Conditions[cod];
		}

		public void AddUndo(int type, string desc)
		{
			// Saves nodedata and graph along with the active slot, then refreshes the undo and
			// redo captions.
			undo.Add(type, desc, nodedata, CurrentLayout, 0,
				      graph);
			UpdateUndoRedo();
		}

		private void AddLastRedo()
		{
			undo.AddLastRedo(nodedata, graph);
		}

		private void RemoveLastUndo()
		{
			undo.RemoveLast();
			UpdateUndoRedo();
		}

		private void UpdateUndoRedo()
		{
			string text;

			// CurLevel is the index of the latest undoable entry, or -1 when there is none, and
			// redo uses the next entry. With Levels = 3 and CurLevel = 1, undo names entry 1 and
			// redo names entry 2. At CurLevel = 2, redo is disabled.
			if (undo.CurLevel >= 0)
			{
				miEditUndo.Text = text = "&Undo " + undo[undo.CurLevel].desc;
				tbbUndo.ToolTipText = text;
				miEditUndo.Enabled = tbbUndo.Enabled = true;
			}
			else
			{
				tbbUndo.ToolTipText = miEditUndo.Text = text = "&Undo";
				tbbUndo.Enabled = miEditUndo.Enabled = false;
			}

			if (undo.CurLevel < undo.Levels - 1)
			{
				miEditRedo.Text = text = "&Redo " + undo[undo.CurLevel+1].desc;
				tbbRedo.ToolTipText = text;
				miEditRedo.Enabled = tbbRedo.Enabled = true;
			}
			else
			{
				tbbRedo.ToolTipText = miEditRedo.Text = text = "&Redo";
				tbbRedo.Enabled = miEditRedo.Enabled = false;
			}
		}

		private void UndoClick(object sender, System.EventArgs e)
		{
			ApplyUndoRedo(0);
		}

		private void RedoClick(object sender, System.EventArgs e)
		{
			ApplyUndoRedo(1);
		}

		private void RedrawClick(object sender, System.EventArgs e)
		{
			ignoreChange = true;
			RepaintGraph(2, DR_VIEW);
			ignoreChange = false;
		}

		private void ZoomNextClick(object sender, System.EventArgs e)
		{
			SetZoom(GetNextZoomIn());
		}

		private void ZoomPreviousClick(object sender, System.EventArgs e)
		{
			SetZoom(GetNextZoomOut());
		}

		private void ApplyUndoRedo(int redo)
		{
			Undo.UndoInfo info;

			// redo 0 means undo. When undoing from the top of the history, AddLastRedo first
			// records the present state so that it can be redone.
			if (redo == 0)
			{
				if (this.undo.CurLevel+1 == this.undo.Levels)
					AddLastRedo();
				info = this.undo.ApplyUndo();
			}
			else
				info = this.undo.ApplyRedo();
	
			// Undoing a type 1 entry, the type SetNodesLayout records, restores only positions,
			// into slot info.data1. The live nodedata changes only if that slot is the one
			// showing. Redoing such an entry takes the full path below.
			if (redo == 0 && info.type == 1)
			{
				StoreLayout(info.data1, info.nodes);
				RefreshCountStatus();

				if (info.data1 == CurrentLayout)
				{
					Array.Copy(info.nodes, nodedata, info.nodes.Length);
					graph.zsorted = false;
					RecalculateBounds(true);
					RepaintGraphIgnoringChanges();
				}
			}
			else
			{
				// Full restore: edges come back through GetEdgeUndo, then the nodes, slot
				// positions, start and end nodes and matrix tables, with the selection cleared,
				// before bounds are recalculated and the graph repainted.
				this.undo.GetEdgeUndo(graph, info);
				graph.zsorted = false;
				RefillAllNodes();

				StoreLayout(info.data1, info.nodes);
				UnselectAll();
				RefreshCountStatus();
				graph.StartNode = info.StartNode;
				graph.EndNode = info.EndNode;
				Array.Copy(info.nodes, nodedata, info.nodes.Length);
				RefreshMatrices();

				RecalculateBounds(true);
				RepaintGraphIgnoringChanges();
			}
			// Names are the graph's, not a layout's: the restored ones reach it too.
			for (int i = 0; i < info.n; i++)
				graph.nodes[i].text = info.nodes[i].text;

			System.GC.Collect();
			UpdateUndoRedo();
		}

		private void UpdateClipboardCommands()
		{
			// Cut, copy and delete need a selection, and all are disabled while a result is shown.
			bool enable = (SelectedNodes.Count > 0 && !ShowingResult());

			// The toolbar buttons are compared too: UpdateEditingState re-enables the whole toolbar.
			if(miEditCutVertices.Enabled != enable || tbbCopy.Enabled != enable)
			{
				miEditCutVertices.Enabled = miEditCopyVertices.Enabled = miCutNode.Enabled = tbbCopy.Enabled = miEditDeleteVertices.Enabled = miCopyNode.Enabled = enable;
			}

			// Paste needs nodes on the clipboard and is likewise disabled while a result is shown.
			enable = (ClipData.n > 0 && !ShowingResult());

			if(miEditPasteVertices.Enabled != enable || tbbPaste.Enabled != enable)
			{
				miEditPasteVertices.Enabled = miPasteHere.Enabled = tbbPaste.Enabled = enable;
			}
		}

		private void CutClick(object sender, System.EventArgs e)
		{
			// Returns while a text field (txtEdgeLabel, txtNodeName) has focus, so the field's own clipboard handling
			// is left alone.
			if (txtEdgeLabel.Focused || txtNodeName.Focused)
				return;

			// The selection goes to ClipData before DeleteSelectedVertices removes it.
			ClipData.Cut(SelectedNodes);
			DeleteSelectedVertices();
			UpdateClipboardCommands();
			RefreshMatrices();
			RepaintGraph(1, DR_VIEW);
		}

		private void CopyClick(object sender, System.EventArgs e)
		{
			if (txtEdgeLabel.Focused || txtNodeName.Focused)
				return;

			ClipData.Copy(SelectedNodes);
			UpdateClipboardCommands();
		}

		private void PasteClick(object sender, System.EventArgs e)
		{
			if (txtEdgeLabel.Focused || txtNodeName.Focused)
				return;

			// Refuses a paste that would exceed the graph's capacity. With graph.size 1000, 990
			// nodes and 20 on the clipboard give 1010 > 1000, so the paste is refused.
			if((graph.n + ClipData.n) > graph.size)
			{
				MessageBox.Show(this, "The number of vertices of the current graph and of those that should be " +
					                  "pasted exceeds the maximum allowed number of "	+ MaxN.ToString() + " vertices per graph", "Paste", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			int oldNodeCount = graph.n;

			// The paste-here item places the nodes at lastX, lastY. The other commands pass true
			// with a 0, 0 position.
			if (sender == miPasteHere)
				ClipData.Paste(false, lastX, lastY);
			else
				ClipData.Paste(true, 0, 0);

			// Only the new index range, oldNodeCount up to graph.n, is handed to UpdateGraphics.
			UpdateGraphics(-1, oldNodeCount, graph.n, false);

			lastNode = oldNodeCount;
			UnselectAll();

			// Selects exactly the nodes that were pasted, which are appended from index oldNodeCount
			// up.
			ArrayList pastedNodes = new ArrayList();

			for (int i = oldNodeCount; i < graph.n; i++)
				pastedNodes.Add(i);

			SelectNodes(pastedNodes);
			UpdateClipboardCommands();
			ResetScrollOffsets();
			ResetStatusBar();
			RefreshMatrices();
			RepaintGraph(1, DR_VIEW);
		}
    }
}
