/*
 * Drives the main window through its private handlers and controls, reached with the helpers Call,
 * Get, Set and PerformClick. It checks layouts, arranging a selection, the three graph layouts,
 * zoom and panning, view modes, bars and status panels, edge labels and the data tables. Each test
 * goes through With, which opens a window, adds vertices with the Add tool, switches to selection
 * and closes the window at the end. Positions are read from the static frmMain.nodedata as box
 * centres, and frmMain.graph and frmMain.laycur are statics the handlers change.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Graph_Magics.Tests
{
    /// <summary>Layouts, zoom, views, bars, edge labels and the data tables.</summary>
    public class ViewTests
    {
        /// <summary>
        /// Opens the main window, adds a vertex with the Add tool at each point (a click, which a
        /// small drag completes when vertices are not sized to their names), runs the test on it
        /// and closes it.
        /// </summary>
        static void With(Point[] at, Action<frmMain> test)
        {
            // Each call gets a new window from App.Open. The finally closes it even after a failed
            // assert, so tests never share a window.
            frmMain form = App.Open();
            try
            {
                // The Add tool is chosen before the clicks and the select tool after, so mouse
                // events sent by the test body select and drag rather than add vertices.
                Tool(form, "tbbAddVertex");
                foreach (Point p in at)
                {
                    Mouse(form, "pnlMain_MouseDown", p.X, p.Y);
                    Mouse(form, "pnlMain_MouseUp", p.X + 20, p.Y + 20);
                }
                Tool(form, "btnSelectVertex");
                test(form);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>Clicks a toolbar button: both toolbars send ButtonClick to HandleToolbarClick.</summary>
        static void Tool(frmMain form, string button)
        {
            form.Call("HandleToolbarClick", null, new ToolBarButtonClickEventArgs(form.Get<ToolBarButton>(button)));
        }

        static void Mouse(frmMain form, string handler, int x, int y)
        {
            // The event is raised as if from pnlMain, with the left button, one click and no wheel
            // delta, at canvas point x, y.
            form.Call(handler, form.pnlMain, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Centre of vertex v's box, the midpoint of PosX1 and PosX2: 100 and 141 give 120, since
        /// integer division drops the half.
        /// </summary>
        static int X(int v) { return (frmMain.nodedata[v].PosX1 + frmMain.nodedata[v].PosX2) / 2; }
        static int Y(int v) { return (frmMain.nodedata[v].PosY1 + frmMain.nodedata[v].PosY2) / 2; }

        static double Distance(int v, int cx, int cy) { return Math.Sqrt(Math.Pow(X(v) - cx, 2) + Math.Pow(Y(v) - cy, 2)); }

        /// <summary>Types text into a cell of a data table and clicks the Nr cell of its row, which commits it.</summary>
        static void Edit(frmMain form, DataTableView table, int row, int col, string text)
        {
            form.Call("TableCellClicked", table, row, col);
            form.Get<TextBox>("txtCellEditor").Text = text;
            form.Call("TableCellClicked", table, row, 0);
        }

        [Fact]
        public void VertexLayoutModesArrangeTheGraphAndSetAsRootPutsTheVertexOnTop()
        {
            With(new[] { new Point(100, 100), new Point(300, 100), new Point(500, 100) }, form =>
            {
                // Edges 0-1 and 1-2 make a path, which the bipartite and tree layouts below depend
                // on.
                frmMain.graph.AddEdge(0, 1, 1, 1, 0);
                frmMain.graph.AddEdge(1, 2, 1, 1, 0);
                form.PerformClick("miLayoutCircle");
                Assert.Equal("Nodes Layout: CIRCLE", form.Get<StatusBarPanel>("StatusBarNodesLayout").Text);
                // Three vertices spread evenly on a circle: their mean is its centre.
                for (int v = 0; v < 3; v++)
                    Assert.InRange(Distance(v, (X(0) + X(1) + X(2)) / 3, (Y(0) + Y(1) + Y(2)) / 3), frmMain.PrefGUI.CircRad - 2, frmMain.PrefGUI.CircRad + 2);
                form.PerformClick("miLayoutBipartite");
                // Bipartite: the two ends of the path share an x, and the middle vertex has
                // another.
                Assert.Equal(X(0), X(2));
                Assert.NotEqual(X(0), X(1));
                form.PerformClick("miLayoutTree");
                // Tree: vertex 0 is on top, and each later vertex is one level lower along the
                // path.
                Assert.True(Y(0) < Y(1) && Y(1) < Y(2));
                // lastNode is the vertex miSetAsRoot acts on; making 2 the root turns the order
                // upside down.
                form.Set("lastNode", 2);
                form.PerformClick("miSetAsRoot");
                Assert.True(Y(2) < Y(1) && Y(1) < Y(0));
                form.PerformClick("miLayoutGrid");
                // Grid: all three vertices sit on one row, left to right in index order.
                Assert.True(Y(0) == Y(2) && X(0) < X(1) && X(1) < X(2));
                int x2 = X(2);
                // Free layout keeps where the grid put the vertices, sets NodesLayout to 1 and
                // checks its menu item.
                form.PerformClick("miLayoutFree");
                Assert.Equal(1, frmMain.laycur.NodesLayout);
                Assert.True(form.Get<MenuItem>("miLayoutFree").Checked);
                Assert.Equal(x2, X(2));
            });
        }

        [Fact]
        public void ArrangingTheSelectionMovesOnlyTheSelectedVertices()
        {
            With(new[] { new Point(100, 100), new Point(300, 100), new Point(500, 100), new Point(300, 400) }, form =>
            {
                // A rubber band round the top row selects the first three vertices.
                Mouse(form, "pnlMain_MouseDown", 50, 50);
                Mouse(form, "pnlMain_MouseMove", 600, 200);
                Mouse(form, "pnlMain_MouseUp", 600, 200);
                // The fourth vertex lies outside the band and must not move under either
                // arrangement.
                Point fourth = new Point(X(3), Y(3));
                // The circle is expected around the mean of the selected centres, taken before
                // arranging.
                int cx = (X(0) + X(1) + X(2)) / 3, cy = (Y(0) + Y(1) + Y(2)) / 3;
                form.PerformClick("miArrangeCircle");
                for (int v = 0; v < 3; v++)
                    Assert.InRange(Distance(v, cx, cy), frmMain.PrefGUI.CircRad - 2, frmMain.PrefGUI.CircRad + 2);
                Assert.Equal(fourth, new Point(X(3), Y(3)));
                // left and top are the smallest box edges of the selection after the circle; the
                // grid is expected to start from them.
                int left = Math.Min(frmMain.nodedata[0].PosX1, Math.Min(frmMain.nodedata[1].PosX1, frmMain.nodedata[2].PosX1));
                int top = Math.Min(frmMain.nodedata[0].PosY1, Math.Min(frmMain.nodedata[1].PosY1, frmMain.nodedata[2].PosY1));
                form.PerformClick("miArrangeGrid");
                Assert.Equal(left, Math.Min(frmMain.nodedata[0].PosX1, frmMain.nodedata[2].PosX1));
                Assert.True(Y(0) == Y(1) && Y(1) == Y(2) && frmMain.nodedata[0].PosY1 == top);
                Assert.Equal(fourth, new Point(X(3), Y(3)));
            });
        }

        [Fact]
        public void ThreeLayoutsSwitchCopyAndAreSavedWithTheGraph()
        {
            string file = Path.GetTempFileName();
            try
            {
                With(new[] { new Point(100, 100), new Point(300, 200) }, form =>
                {
                    form.PerformClick("miGraphLayout2");
                    Assert.Equal("Graph Layout: NR. 2", form.Get<StatusBarPanel>("StatusBarGraphLayout").Text);
                    // Layout 2 starts with layout 1's positions, so x is also vertex 1's centre in
                    // layout 1.
                    int x = X(1);
                    // Drags the second vertex 200 to the right in layout 2.
                    Mouse(form, "pnlMain_MouseDown", 305, 205);
                    Mouse(form, "pnlMain_MouseMove", 505, 205);
                    Mouse(form, "pnlMain_MouseUp", 505, 205);
                    Assert.Equal(x + 200, X(1));
                    // Copying layout 2 into 3 gives layout 3 the moved position, while layout 1
                    // keeps the old one.
                    form.PerformClick("miCopyToLayout3");
                    form.PerformClick("miGraphLayout1");
                    Assert.Equal(x, X(1));
                    form.PerformClick("miGraphLayout3");
                    Assert.Equal(x + 200, X(1));
                    // Save and open return 0 on success. After miFileNew empties the graph, the
                    // open restores all three layouts and shows layout 1's positions.
                    Assert.Equal(0, form.Call("SaveCurrentGraphFile", file));
                    form.PerformClick("miFileNew");
                    Assert.Equal(0, frmMain.graph.n);
                    Assert.Equal(0, form.Call("PromptFileOpen", file));
                    Assert.Equal(x, X(1));
                    form.PerformClick("miGraphLayout2");
                    Assert.Equal(x + 200, X(1));
                    form.PerformClick("miGraphLayout3");
                    Assert.Equal(x + 200, X(1));
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ZoomLevelsTheWheelAndThePanToolMoveTheView()
        {
            With(new[] { new Point(100, 100), new Point(700, 500) }, form =>
            {
                // Each zoom step doubles or halves from 100%: in gives 2, and two outs give 0.5.
                form.PerformClick("miZoomIn");
                Assert.Equal(2f, frmMain.laycur.zoom);
                Assert.Equal("200%", form.Get<StatusBarPanel>("StatusBarZoom").Text);
                form.PerformClick("miZoomOut");
                form.PerformClick("miZoomOut");
                Assert.Equal(0.5f, frmMain.laycur.zoom);
                // 12% and 1600% are the ends of the range, where the step that would pass them is
                // disabled.
                form.PerformClick("miZoom12");
                Assert.False(form.Get<MenuItem>("miZoomOut").Enabled);
                form.PerformClick("miZoom1600");
                Assert.False(form.Get<MenuItem>("miZoomIn").Enabled);
                form.PerformClick("miZoom400");
                Assert.True(form.Get<MenuItem>("miZoom400").Checked);
                // At 400% the canvas outgrows the panel, so the vertical bar is shown.
                VScrollBar bar = form.Get<VScrollBar>("vScrollBar1");
                Assert.True(bar.Visible);
                int y = frmMain.laycur.scrolly;
                // One wheel notch (delta -120) raises scrolly by 50, and the bar's Value follows
                // it.
                form.Call("frmMain_MouseWheel", form, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(y + 50, frmMain.laycur.scrolly);
                Assert.Equal(y + 50, bar.Value);
                Tool(form, "tbbPan");
                int x = frmMain.laycur.scrollx;
                // Panning drags the view: moving 60 left and 40 up raises scrollx by 60 and
                // scrolly by 40, from y + 50 to y + 90.
                Mouse(form, "pnlMain_MouseDown", 400, 300);
                Mouse(form, "pnlMain_MouseMove", 340, 260);
                Mouse(form, "pnlMain_MouseUp", 340, 260);
                Assert.Equal(x + 60, frmMain.laycur.scrollx);
                Assert.Equal(y + 90, frmMain.laycur.scrolly);
                form.PerformClick("mnuViewRealign");
                // The offset shown is scrollx and scrolly divided by the zoom of 4 with integer
                // division, so 262 reads as 65.
                Assert.Equal("Offset: " + (x + 60) / 4 + " , " + (y + 90) / 4, form.Get<StatusBarPanel>("StatusBarOffset").Text);
            });
        }

        [Fact]
        public void ViewsShowTheCanvasTheDataOrTheDescriptionAndTheSplitterResizesTheCanvas()
        {
            With(new[] { new Point(100, 100) }, form =>
            {
                Panel data = form.Get<Panel>("pnlMonitor"), description = form.Get<Panel>("pnlDescription");
                form.PerformClick("miViewModeData");
                // Data only: pnlMonitor fills the form and the canvas is hidden.
                Assert.True(data.Visible && !form.pnlMain.Visible && data.Dock == DockStyle.Fill);
                form.PerformClick("miViewModeGraphData");
                Assert.True(data.Visible && form.pnlMain.Visible && form.Get<Splitter>("splitter1").Visible);
                int height = form.pnlMain.Height;
                // Shrinking the data panel by 50 and raising Splitter_Moved must give those 50
                // pixels to the canvas.
                data.Height -= 50;
                form.Call("Splitter_Moved", form.Get<Splitter>("splitter1"), new SplitterEventArgs(0, 0, 0, 0));
                Assert.Equal(height + 50, form.pnlMain.Height);
                form.PerformClick("miViewModeDescription");
                Assert.True(description.Visible && !data.Visible && !form.pnlMain.Visible);
                form.PerformClick("miViewModeGraph");
                Assert.True(form.pnlMain.Visible && !data.Visible && !description.Visible);
                Assert.True(form.Get<MenuItem>("miViewModeGraph").Checked && form.Get<ToolBarButton>("tbbViewGraph").Pushed);
                Assert.Equal(1, form.View);
            });
        }

        [Fact]
        public void BarsHideAndShowAndTheStatusBarTellsPositionOffsetCountAndFile()
        {
            string file = Path.GetTempFileName();
            try
            {
                With(new[] { new Point(100, 100), new Point(200, 100) }, form =>
                {
                    // These are measured with all bars shown, so the last check can prove that
                    // showing them again restores the same layout.
                    int top = form.pnlMain.Top, height = form.pnlMain.Height;
                    form.PerformClick("miToolbarMain");
                    Assert.False(form.Get<ToolBar>("ToolBar1").Visible || form.Get<MenuItem>("miToolbarMain").Checked);
                    form.PerformClick("miToolbarView");
                    Assert.False(form.Get<ToolBar>("ToolBar2").Visible);
                    // With both toolbars hidden, the canvas starts at the very top of the client
                    // area.
                    Assert.Equal(0, form.pnlMain.Top);
                    form.PerformClick("miToolbarStatus");
                    Assert.False(form.Get<StatusBar>("StatusBar1").Visible);
                    // With the status bar hidden too, the canvas is taller than before, plus the
                    // room the toolbars took.
                    Assert.True(form.pnlMain.Height > height + top);
                    form.PerformClick("miToolbarMain");
                    form.PerformClick("miToolbarView");
                    form.PerformClick("miToolbarStatus");
                    Assert.Equal(new Point(top, height), new Point(form.pnlMain.Top, form.pnlMain.Height));
                    Assert.Equal("Vertices in graph: 2", form.Get<StatusBarPanel>("StatusBarVertexCount").Text);
                    // At zoom 1 with no scrolling, the position shown is the canvas point itself.
                    Mouse(form, "pnlMain_MouseMove", 150, 60);
                    Assert.Equal("Position: 150 , 60", form.Get<StatusBarPanel>("StatusBarPosition").Text);
                    Assert.Equal("Offset: 0 , 0", form.Get<StatusBarPanel>("StatusBarOffset").Text);
                    form.Call("SaveCurrentGraphFile", file);
                    Assert.Equal(Path.GetFileName(file), form.Get<StatusBarPanel>("StatusBarFile").Text);
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EdgeLabelsFollowTheirTogglesSideBySideAndEachLayoutKeepsItsSizingToNames()
        {
            With(new[] { new Point(100, 100), new Point(400, 100) }, form =>
            {
            // GetTextRect is private, so it is found by reflection with its parameter types; for
            // edge 0-1 it returns the boxes of the weight, capacity and flow labels.
            MethodInfo rects = typeof(frmMain).GetMethod("GetTextRect", BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(int), typeof(int), typeof(string), typeof(string), typeof(Graphics) }, null);
                frmMain.graph.AddEdge(0, 1, 25, 30, 0);
                form.PerformClick("miShowEdgeCapacities");
                form.PerformClick("miShowEdgeFlow");
                // Weights were already shown, so after the two toggles EdgeWeights is 7; turning
                // weights off below leaves 6.
                Assert.Equal(7, frmMain.laycur.EdgeWeights);
                Assert.True(form.Get<MenuItem>("miShowEdgeFlow").Checked && form.Get<ToolBarButton>("tbbShowFlow").Pushed);
                Rectangle[] r = (Rectangle[])rects.Invoke(form, new object[] { 0, 1, "", "", form.Get<Graphics>("grView") });
                // The three label boxes sit side by side, left to right, without overlap.
                Assert.True(r[0].Right < r[1].Left && r[1].Right < r[2].Left);
                // The flow label reads the flow, 0 without a flow result, in a box measured from it.
                Assert.True(r[2].Width < r[1].Width);
                // imgMain is the drawn canvas: a pixel of brightness under 0.3 inside the flow
                // box, 2 pixels in from its edges, counts as text.
                Bitmap img = form.Get<Bitmap>("imgMain");
                bool text = false;
                for (int x = r[2].Left + 2; x < r[2].Right - 1; x++)
                    for (int y = r[2].Top + 2; y < r[2].Bottom - 1; y++)
                        text |= img.GetPixel(x, y).GetBrightness() < 0.3;
                Assert.True(text);
                form.PerformClick("miShowEdgeWeights");
                Assert.Equal(6, frmMain.laycur.EdgeWeights);
                Assert.False(form.Get<MenuItem>("miShowEdgeWeights").Checked);
                r = (Rectangle[])rects.Invoke(form, new object[] { 0, 1, "", "", form.Get<Graphics>("grView") });
                // With weights off, the weight box is empty while the capacity box stays.
                Assert.True(r[0].IsEmpty && !r[1].IsEmpty);
                // SizeToName is kept per layout: toggling it in layout 1 leaves layout 2's value,
                // and the menu check and button follow the current layout.
                bool sized = frmMain.laycur.SizeToName;
                form.PerformClick("miSizeToNames");
                Assert.Equal(!sized, frmMain.laycur.SizeToName);
                Assert.Equal(!sized, form.Get<ToolBarButton>("tbbSizeToNames").Pushed);
                form.PerformClick("miGraphLayout2");
                Assert.Equal(sized, frmMain.laycur.SizeToName);
                Assert.Equal(sized, form.Get<MenuItem>("miSizeToNames").Checked);
                form.PerformClick("miGraphLayout1");
                Assert.Equal(!sized, form.Get<MenuItem>("miSizeToNames").Checked);
                // Toggling back restores layout 1's setting for later tests.
                form.PerformClick("miSizeToNames");
            });
        }

        [Fact]
        public void DataTablesShowTheGraphAndEditingThemChangesTheGraph()
        {
            With(new[] { new Point(100, 100), new Point(300, 100), new Point(500, 100) }, form =>
            {
                frmMain.graph.AddEdge(0, 1, 4, 9, 0);
                form.PerformClick("miViewModeData");
                DataTableView jf = form.Get<DataTableView>("dtvDistances"), jq = form.Get<DataTableView>("dtvCapacities");
                Assert.Equal(3, jf.Rows.Count);
                // Rows are vertices, column 2 is the name and vertex j has column j + 3. So row 0
                // column 4 is the distance from 0 to 1, mirrored at row 1 column 3.
                Assert.True(jf.Rows[0][4] == "4" && jf.Rows[1][3] == "4" && jq.Rows[0][4] == "9");
                // Column 5 is vertex 2, so the edit adds an undirected edge 0-2 of 6, shown in row
                // 2 as well.
                Edit(form, jf, 0, 5, "6");
                Assert.True(frmMain.graph.map[0, 2] == 1 && frmMain.graph.map[2, 0] == 1);
                Assert.True(frmMain.graph.dist[2, 0] == 6 && jf.Rows[2][3] == "6");
                // A distance of 0 removes edge 0-1 in both directions.
                Edit(form, jf, 1, 3, "0");
                Assert.True(frmMain.graph.map[0, 1] == 0 && frmMain.graph.map[1, 0] == 0);
                Edit(form, jf, 2, 2, "C");
                Assert.Equal("C", frmMain.graph.nodes[2].text);
                Assert.Equal("C", frmMain.nodedata[2].text);
                // The capacity tab is selected before editing jq. The capacity reaches cap[2, 0]
                // too, while the distance of 6 stays as it was.
                form.Get<TabControl>("tabData").SelectedIndex = 1;
                Edit(form, jq, 0, 5, "8");
                Assert.True(frmMain.graph.cap[2, 0] == 8 && frmMain.graph.dist[0, 2] == 6);
                // With chkShowZero on, the cell for the removed edge 0-1 reads 0 instead of
                // staying empty.
                form.Get<CheckBox>("chkShowZero").Checked = true;
                Assert.Equal("0", jf.Rows[0][4]);
                form.Get<CheckBox>("chkNamesAsHeaders").Checked = true;
                Assert.True(jf.Columns[5].name == "C" && jq.Columns[5].name == "C");
                // Choosing vertex 2 by name moves the id combo too. The one-row tables then show
                // vertex 2: its name at column 2, and its distance of 6 to vertex 0 at column 3.
                form.Get<ComboBox>("cboDistVertexName").SelectedIndex = 2;
                Assert.Equal(2, form.Get<ComboBox>("cboDistVertexId").SelectedIndex);
                Assert.True(form.Get<DataTableView>("dtvCapacityRow").Rows[0][2] == "C" && form.Get<DataTableView>("dtvDistanceRow").Rows[0][3] == "6");
                form.PerformClick("miFileNew");
                Assert.Equal(0, jf.Rows.Count);
            });
        }

        /// <summary>Sends a mouse event to a data table's own handler (MouseMove, MouseDown or MouseUp).</summary>
        static void TableMouse(DataTableView table, string handler, int x, int y)
        {
            // The handlers are private methods named DataTableView_ plus the event name, called
            // with the table as sender.
            typeof(DataTableView).GetMethod("DataTableView_" + handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(table, new object[] { table, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void DataTablesShowTheirLastRowScrolledToAndTakeClicksOnAWidenedTable()
        {
            Point[] at = new Point[18];
            // Eighteen vertices in three rows of six, 80 apart across and 100 down, give the table
            // enough rows to scroll.
            for (int i = 0; i < at.Length; i++) at[i] = new Point(60 + 80 * (i % 6), 60 + 100 * (i / 6));
            With(at, form =>
            {
                form.PerformClick("miViewModeGraphData");
                DataTableView jf = form.Get<DataTableView>("dtvDistances");
                VScrollBar down = jf.Controls.OfType<VScrollBar>().First();
                // Maximum - LargeChange + 1 is the highest Value the user can scroll to, so the
                // table shows its end.
                down.Value = down.Maximum - down.LargeChange + 1;
                // Row 17, the last row, column 5, in the table's own coordinates.
                Rectangle last = jf.GetItemBounds(17, 5);
                Bitmap shown = new Bitmap(jf.Width, jf.Height);
                jf.DrawToBitmap(shown, new Rectangle(Point.Empty, jf.Size));
                // The last row is an odd one, so it is shaded.
                Assert.Equal(Color.FromArgb(235, 235, 230).ToArgb(), shown.GetPixel(last.X + 25, last.Y + 7).ToArgb());
                // Dragging the Name column's edge far right widens the table past the control.
                int to = jf.Width - 100;
                // The move comes first so the table sees the pointer at the column edge at x 180
                // before the press, drag and release.
                TableMouse(jf, "MouseMove", 180, 5);
                TableMouse(jf, "MouseDown", 180, 5);
                TableMouse(jf, "MouseMove", to, 5);
                TableMouse(jf, "MouseUp", to, 5);
                Assert.True(jf.Controls.OfType<HScrollBar>().First().Visible);
                // Clicking 25 and 7 pixels into row 15, column 3 of the widened table must place
                // the editor exactly on that cell.
                Rectangle cell = jf.GetItemBounds(15, 3);
                TableMouse(jf, "MouseMove", cell.X + 25, cell.Y + 7);
                TableMouse(jf, "MouseDown", cell.X + 25, cell.Y + 7);
                Assert.True(form.Get<TextBox>("txtCellEditor").Visible && form.Get<TextBox>("txtCellEditor").Location == cell.Location);
            });
        }

        [Fact]
        public void CellEditsFollowTheDirectedAndRemovalRules()
        {
            With(new[] { new Point(100, 100), new Point(300, 100) }, form =>
            {
                // map is taken once; the asserts rely on the graph keeping this same array while
                // the tables edit it.
                sbyte[,] map = frmMain.graph.map;
                form.PerformClick("miViewModeData");
                DataTableView jf = form.Get<DataTableView>("dtvDistances"), jq = form.Get<DataTableView>("dtvCapacities");
                // A negative distance makes an arc from the column's vertex to the row's.
                Edit(form, jf, 0, 4, "-3");
                // -3 at row 0, column 4 gives map[1, 0] 1 and map[0, 1] -1, with 3 stored at
                // dist[1, 0].
                Assert.True(map[0, 1] == -1 && map[1, 0] == 1 && frmMain.graph.dist[1, 0] == 3);
                // Text that is not a number keeps the distance and the direction.
                Edit(form, jf, 0, 4, "x");
                Assert.True(map[0, 1] == -1 && map[1, 0] == 1 && frmMain.graph.dist[0, 1] == 3);
                // With chkDirected on, a positive value makes an arc from the row's vertex to the
                // column's.
                form.Get<CheckBox>("chkDirected").Checked = true;
                Edit(form, jf, 0, 4, "5");
                Assert.True(map[0, 1] == 1 && map[1, 0] == -1 && frmMain.graph.dist[0, 1] == 5);
                // The one-vertex row edits the row of the vertex the combo boxes show.
                form.Get<ComboBox>("cboDistVertexName").SelectedIndex = 1;
                // Row 0, column 3 is vertex 1 to vertex 0 here, so 7 turns the arc round to run
                // from 1 to 0.
                Edit(form, form.Get<DataTableView>("dtvDistanceRow"), 0, 3, "7");
                Assert.True(map[1, 0] == 1 && map[0, 1] == -1 && frmMain.graph.dist[1, 0] == 7);
                // A capacity of 0 keeps the edge; an empty capacity cell removes it.
                form.Get<TabControl>("tabData").SelectedIndex = 1;
                Edit(form, jq, 1, 3, "0");
                Assert.True(map[1, 0] == 1 && frmMain.graph.cap[1, 0] == 0);
                Edit(form, jq, 1, 3, "");
                Assert.True(map[1, 0] == 0 && map[0, 1] == 0 && jf.Rows[0][4] == "");
                // Text that is not a number in an empty cell adds no edge.
                Edit(form, jq, 1, 3, "x");
                Assert.True(map[1, 0] == 0 && map[0, 1] == 0);
            });
        }
    }
}
