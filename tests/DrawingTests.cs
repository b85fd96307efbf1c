/*
 * Tests editing the graph on the main window's canvas. Each test opens the window with vertices
 * placed by the Add tool, then drives pnlMain's mouse handlers, toolbar buttons, menu items and
 * keys, and checks the shared static graph, the layout data in frmMain.nodedata, the selection and
 * the undo menu text. Mouse events go straight to the handlers by reflection, while held modifier
 * and edge keys are pressed on the X display with xdotool. Vertices are hit 5 pixels inside the
 * point where they were placed, so a vertex placed at (100, 100) is clicked at (105, 105).
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Graph_Magics.Tests
{
    /// <summary>Drawing and editing the graph on the canvas.</summary>
    public class DrawingTests
    {
        /// <summary>Opens the main window with vertices added by the Add tool at the given points.</summary>
        static frmMain Open(params int[] xy)
        {
            frmMain f = App.Open();
            // Fixed layout settings keep vertex sizes and hit points alike in every test: vertices
            // sized to their names, style 1 (the rectangle, which the default-shape test reads
            // back), undirected new edges and no vertex tooltips.
            frmMain.laycur.SizeToName = true;
            frmMain.laycur.NodesStyle = 1;
            frmMain.laycur.EdgeWeights = 1;
            frmMain.AddDirectedEdges = false;
            f.Set("showVertexTooltips", false);
            // With the Add tool, each MouseDown places one vertex with its top-left corner at the
            // point. The Select tool is chosen again afterwards, so later clicks select.
            Press(f, "tbbAddVertex");
            for (int i = 0; i < xy.Length; i += 2)
                Mouse(f, "Down", MouseButtons.Left, xy[i], xy[i + 1]);
            Press(f, "btnSelectVertex");
            return f;
        }

        /// <summary>Runs a test on the main window opened with vertices at the given points, then closes it.</summary>
        static void With(Action<frmMain> test, params int[] xy)
        {
            frmMain f = Open(xy);
            try { test(f); }
            finally { f.Close(); }
        }

        /// <summary>A mouse event on the canvas, through the handler pnlMain's event is joined to.</summary>
        static void Mouse(frmMain f, string kind, MouseButtons button, int x, int y, int clicks = 1)
        {
            // The handler is found by name (pnlMain_MouseDown, _MouseUp or _MouseMove) and called
            // with pnlMain as sender; clicks = 2 makes a double-click. DoEvents lets queued work
            // and repaints finish.
            f.Call("pnlMain_Mouse" + kind, f.pnlMain, new MouseEventArgs(button, clicks, x, y, 0));
            Application.DoEvents();
        }

        static void Click(frmMain f, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            Mouse(f, "Down", button, x, y);
            Mouse(f, "Up", button, x, y);
        }

        static void Drag(frmMain f, int x1, int y1, int x2, int y2)
        {
            // The pointer first moves to the start with no button held, as a real mouse would
            // arrive there, then presses, moves and releases.
            Mouse(f, "Move", MouseButtons.None, x1, y1);
            Mouse(f, "Down", MouseButtons.Left, x1, y1);
            Mouse(f, "Move", MouseButtons.Left, x2, y2);
            Mouse(f, "Up", MouseButtons.Left, x2, y2);
        }

        /// <summary>Right-clicks where the canvas menu opens: it is modal, and a click outside every window
        /// (from xdotool, as the user's) closes it.</summary>
        static void RightClickMenu(frmMain f, int x, int y)
        {
            // A background shell clicks that screen point six times, half a second apart. Click
            // blocks while the modal menu is open, and one of these clicks closes it. WaitForExit
            // then waits out the rest of the loop.
            using (Process p = Process.Start("sh", "-c \"for i in 1 2 3 4 5 6; do sleep 0.5; xdotool mousemove 1279 1023 click 1; done\""))
            {
                Click(f, x, y, MouseButtons.Right);
                p.WaitForExit();
            }
        }

        /// <summary>Clicks a toolbar button: raises its toolbar's ButtonClick event.</summary>
        static void Press(frmMain f, string button)
        {
            ToolBarButton b = f.Get<ToolBarButton>(button);
            // OnButtonClick is protected, so it is reached by reflection on the button's parent
            // toolbar, which raises ButtonClick as a real click does.
            typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(b.Parent, new object[] { new ToolBarButtonClickEventArgs(b) });
            Application.DoEvents();
        }

        static void Key(Control c, Keys key)
        {
            // OnKeyDown is protected; calling it raises the control's KeyDown event with the key.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>Holds keys down on the X display (GetKeyState reads it) while the action runs.</summary>
        static void Hold(string keys, Action action)
        {
            // keyup runs in finally, so a failing action does not leave the keys held for later
            // tests.
            Process.Start("xdotool", "keydown " + keys).WaitForExit();
            try { action(); }
            finally { Process.Start("xdotool", "keyup " + keys).WaitForExit(); }
        }

        /// <summary>Selects the vertices at x 100 and 200 (y 100): a click, then a Ctrl+click.</summary>
        static void SelectFirstTwo(frmMain f)
        {
            Click(f, 105, 105);
            Hold("ctrl", () => Click(f, 205, 105));
        }

        static int[] Selected(frmMain f)
        {
            // The selection table's values are 0-based vertex indices. They are sorted because
            // Hashtable order is not defined.
            int[] s = (int[])new ArrayList(f.Get<Hashtable>("SelectedNodes").Values).ToArray(typeof(int));
            Array.Sort(s);
            return s;
        }

        static string UndoText(frmMain f) => f.Get<MenuItem>("miEditUndo").Text;

        static Graph G => frmMain.graph;

        [Fact]
        public void AddToolPlacesAVertexOnAClickOrInTheDraggedBoxNamedByThePreferences()
        {
            frmMain f = Open();
            frmMain.PrefGUIStruct saved = frmMain.PrefGUI;
            try
            {
                // Name style 2 with prefix v gives "va" and "vb" for the two new vertices.
                frmMain.PrefGUI.NodeNames = 2;
                frmMain.PrefGUI.AddPrefix = true;
                frmMain.PrefGUI.Prefix = "v";
                Press(f, "tbbAddVertex");
                Mouse(f, "Down", MouseButtons.Left, 100, 80);
                // Turns size-to-names off (Open turned it on), so the dragged box keeps its size
                // of 60 by 50.
                Press(f, "tbbSizeToNames");
                Press(f, "tbbAddVertex");
                Drag(f, 200, 100, 260, 150);
                Assert.Equal(2, G.n);
                Assert.Equal(new[] { "va", "vb" }, new[] { frmMain.nodedata[0].text, frmMain.nodedata[1].text });
                Assert.Equal(new[] { 100, 80 }, new[] { frmMain.nodedata[0].PosX1, frmMain.nodedata[0].PosY1 });
                Graph.node_struct b = frmMain.nodedata[1];
                Assert.Equal(new[] { 200, 100, 260, 150 }, new[] { b.PosX1, b.PosY1, b.PosX2, b.PosY2 });
                Assert.Equal("Vertices in graph: 2", f.Get<StatusBarPanel>("StatusBarVertexCount").Text);
                Assert.Equal("&Undo Add Vertex", UndoText(f));
                // The vertex just added, index 1, is the selection.
                Assert.Equal(new[] { 1 }, Selected(f));
            }
            finally { frmMain.PrefGUI = saved; f.Close(); }
        }

        [Fact]
        public void ClickCtrlClickAndRubberBandSelectAndTheTooltipNamesTheVertex()
        {
            With(f =>
            {
                // A click selects vertex 0, a Ctrl+click adds vertex 1, and a second Ctrl+click on
                // vertex 0 removes it.
                Click(f, 105, 105);
                Hold("ctrl", () => Click(f, 205, 105));
                Assert.Equal(new[] { 0, 1 }, Selected(f));
                Hold("ctrl", () => Click(f, 105, 105));
                Assert.Equal(new[] { 1 }, Selected(f));
                // The rubber band from (250, 150) to (350, 250) encloses only the vertex at (300,
                // 200), which replaces the selection and becomes lastNode.
                Drag(f, 250, 150, 350, 250);
                Assert.Equal(new[] { 2 }, Selected(f));
                Assert.Equal(2, f.Get<int>("lastNode"));
                Press(f, "tbbShowTooltips");
                Mouse(f, "Move", MouseButtons.None, 105, 105);
                // Vertex 0's tooltip shows its ID, 1, and its name, "1".
                Assert.Equal("ID: 1\n\nName:\n 1", f.Get<ToolTip>("ToolTip1").GetToolTip(f.pnlMain));
            }, 100, 100, 200, 100, 300, 200);
        }

        [Fact]
        public void DraggingMovesAndAHandleResizesTheSelection()
        {
            With(f =>
            {
                SelectFirstTwo(f);
                // Dragging one selected vertex moves the whole selection by (30, 20): x 100
                // becomes 130 and 200 becomes 230, and y 100 becomes 120.
                Drag(f, 205, 105, 235, 125);
                Assert.Equal(new[] { 130, 120, 230, 120 }, new[] { frmMain.nodedata[0].PosX1, frmMain.nodedata[0].PosY1, frmMain.nodedata[1].PosX1, frmMain.nodedata[1].PosY1 });
                Assert.Equal("&Undo Move", UndoText(f));
                Graph.node_struct a = frmMain.nodedata[0], b = frmMain.nodedata[1];
                // the bottom-right handle of the first vertex resizes both
                Drag(f, a.PosX2 + 3, a.PosY2 + 3, a.PosX2 + 23, a.PosY2 + 13);
                Assert.Equal(new[] { a.PosX1, a.PosY1, a.PosX2 + 20, a.PosY2 + 10 }, new[] { frmMain.nodedata[0].PosX1, frmMain.nodedata[0].PosY1, frmMain.nodedata[0].PosX2, frmMain.nodedata[0].PosY2 });
                Assert.Equal(new[] { b.PosX2 + 20, b.PosY2 + 10 }, new[] { frmMain.nodedata[1].PosX2, frmMain.nodedata[1].PosY2 });
                Assert.Equal("&Undo Resize", UndoText(f));
            }, 100, 100, 200, 100);
        }

        [Fact]
        public void RightClickingAVertexTogglesEdgesToTheSelectedOnesAndTheDirectedButtonMakesArcs()
        {
            With(f =>
            {
                SelectFirstTwo(f);
                // A right-click on vertex 2 with vertices 0 and 1 selected adds an edge from each.
                // Undirected edges set both map entries to 1 and take the default weight and
                // capacity.
                Click(f, 305, 105, MouseButtons.Right);
                Assert.Equal(new sbyte[] { 1, 1, 1, 1 }, new[] { G.map[0, 2], G.map[2, 0], G.map[1, 2], G.map[2, 1] });
                Assert.Equal(frmMain.PrefGUI.DefWeight, G.dist[0, 2]);
                Assert.Equal(frmMain.PrefGUI.DefCap, G.cap[2, 1]);
                Assert.Equal("&Undo Add/Remove Edges", UndoText(f));
                // The same right-click again removes both edges.
                Click(f, 305, 105, MouseButtons.Right);
                Assert.Equal(0, G.GetNEdges());
                Press(f, "tbbDirectedEdges");
                // With directed edges on, an arc is stored as 1 in its direction and -1 in the
                // reverse entry.
                Click(f, 305, 105, MouseButtons.Right);
                Assert.Equal(new sbyte[] { 1, -1 }, new[] { G.map[0, 2], G.map[2, 0] });
                // The button toggles the static AddDirectedEdges back off.
                Press(f, "tbbDirectedEdges");
                Assert.False(frmMain.AddDirectedEdges);
            }, 100, 100, 200, 100, 300, 100);
        }

        [Fact]
        public void EdgeKeysChooseTheKindCtrlOnlyAddsAltOnlyRemovesAndShiftWalksOn()
        {
            With(f =>
            {
                // Only vertex 0 is selected, so each right-click on vertex 1 works on the pair 0–1
                // with the held keys. x adds an arc 0→1, stored as (1, -1).
                Click(f, 105, 105);
                Hold("x", () => Click(f, 205, 105, MouseButtons.Right));
                Assert.Equal(new sbyte[] { 1, -1 }, new[] { G.map[0, 1], G.map[1, 0] });
                // With Ctrl held, the arc already there is kept rather than toggled away.
                Hold("ctrl x", () => Click(f, 205, 105, MouseButtons.Right));
                Assert.Equal(new sbyte[] { 1, -1 }, new[] { G.map[0, 1], G.map[1, 0] });
                // z gives the arc the other way: (-1, 1).
                Hold("z", () => Click(f, 205, 105, MouseButtons.Right));
                Assert.Equal(new sbyte[] { -1, 1 }, new[] { G.map[0, 1], G.map[1, 0] });
                // s gives (2, 0). a then sets the back entry to 2 as well, and a second a clears
                // it again.
                Hold("s", () => Click(f, 205, 105, MouseButtons.Right));
                Assert.Equal(new sbyte[] { 2, 0 }, new[] { G.map[0, 1], G.map[1, 0] });
                Hold("a", () => Click(f, 205, 105, MouseButtons.Right));
                Assert.Equal(new sbyte[] { 2, 2 }, new[] { G.map[0, 1], G.map[1, 0] });
                Hold("a", () => Click(f, 205, 105, MouseButtons.Right));
                Assert.Equal(new sbyte[] { 2, 0 }, new[] { G.map[0, 1], G.map[1, 0] });
                // space gives a plain undirected edge, (1, 1).
                Hold("space", () => Click(f, 205, 105, MouseButtons.Right));
                Assert.Equal(new sbyte[] { 1, 1 }, new[] { G.map[0, 1], G.map[1, 0] });
                // Ctrl only adds, so the existing edge stays.
                Hold("ctrl", () => Click(f, 205, 105, MouseButtons.Right));
                Assert.Equal(1, G.map[0, 1]);
                // Alt only removes: on vertex 2, which has no edge to vertex 0, nothing changes,
                // and on vertex 1 the edge goes.
                Hold("alt", () => Click(f, 305, 105, MouseButtons.Right));
                Assert.Equal(0, G.map[0, 2]);
                Hold("alt", () => Click(f, 205, 105, MouseButtons.Right));
                Assert.Equal(0, G.GetNEdges());
                // With Shift, each right-click also moves the selection to the clicked vertex. The
                // two clicks therefore make the path 0–1–2 rather than the edge 0–2, and leave
                // vertex 2 selected.
                Hold("shift", () => { Click(f, 205, 105, MouseButtons.Right); Click(f, 305, 105, MouseButtons.Right); });
                Assert.Equal(new sbyte[] { 1, 1, 0 }, new[] { G.map[0, 1], G.map[1, 2], G.map[0, 2] });
                Assert.Equal(new[] { 2 }, Selected(f));
            }, 100, 100, 200, 100, 300, 100);
        }

        [Fact]
        public void DoubleClickOpensTheNameEditorAndAClickElsewhereRenames()
        {
            With(f =>
            {
                Click(f, 105, 105);
                // A second MouseDown with clicks = 2 on the selected vertex opens the name editor
                // with its current name.
                Mouse(f, "Down", MouseButtons.Left, 105, 105, 2);
                TextBox editor = f.Get<TextBox>("txtNodeName");
                Assert.True(editor.Visible);
                Assert.Equal("1", editor.Text);
                editor.Text = "Alpha";
                // A click elsewhere on the canvas closes the editor and commits the name to both
                // the layout data and the graph.
                Click(f, 400, 300);
                Assert.False(editor.Visible);
                Assert.Equal("Alpha", frmMain.nodedata[0].text);
                Assert.Equal("Alpha", G.nodes[0].text);
                Assert.Equal("&Undo Change Vertex Name", UndoText(f));
                // Undo and redo give the graph its names back, not only the canvas.
                f.PerformClick("miEditUndo");
                Assert.Equal("1", G.nodes[0].text);
                f.PerformClick("miEditRedo");
                Assert.Equal("Alpha", G.nodes[0].text);
            }, 100, 100);
        }

        [Fact]
        public void ClickingAnEdgeLabelEditsTheWeightOrTheCapacity()
        {
            With(f =>
            {
                // Selects vertex 0 and right-clicks vertex 1, giving an undirected edge between
                // them.
                Click(f, 105, 105);
                Click(f, 305, 105, MouseButtons.Right);
                TextBox editor = f.Get<TextBox>("txtEdgeLabel");
                foreach (int k in new[] { 0, 1 })
                {
                    if (k == 1) Press(f, "tbbShowCapacities");
                    // GetTextRect is looked up by its parameter types. It returns one rectangle
                    // per label: index 0 for the weight, and index 1 for the capacity, which needs
                    // capacities shown (pressed on the second pass).
                    Rectangle r = ((Rectangle[])typeof(frmMain).GetMethod("GetTextRect", BindingFlags.NonPublic | BindingFlags.Instance, null,
                        new[] { typeof(int), typeof(int), typeof(string), typeof(string), typeof(Graphics) }, null)
                        .Invoke(f, new object[] { 0, 1, "", "", f.Get<Graphics>("grView") }))[k];
                    // Clicking the label's centre opens the edge label editor; Return commits the
                    // value to both directions of the edge.
                    Click(f, (r.Left + r.Right) / 2, (r.Top + r.Bottom) / 2);
                    Assert.True(editor.Visible);
                    editor.Text = k == 0 ? "17" : "5";
                    Key(editor, Keys.Return);
                    Assert.False(editor.Visible);
                }
                Assert.Equal(new[] { 17, 17, 5, 5 }, new[] { G.dist[0, 1], G.dist[1, 0], G.cap[0, 1], G.cap[1, 0] });
                Assert.Equal("&Undo Change Edge Capacity", UndoText(f));
            }, 100, 100, 300, 100);
        }

        [Fact]
        public void DeleteKeyAndTheMenusDeleteVertices()
        {
            With(f =>
            {
                // Makes an edge between vertices "1" and "3", then selects "2" and deletes it with
                // the Delete key. The later vertices move down one index, so the edge 0–2 becomes
                // map[0, 1].
                Click(f, 105, 105);
                Click(f, 305, 105, MouseButtons.Right);
                Click(f, 205, 105);
                Key(f, Keys.Delete);
                Assert.Equal(new[] { "1", "3", "4" }, new[] { G.nodes[0].text, G.nodes[1].text, G.nodes[2].text });
                Assert.Equal(1, G.map[0, 1]);
                Assert.Equal("&Undo Delete Vertices", UndoText(f));
                // The vertex now at index 1 ("3") goes by the Edit menu, then "1" by the vertex
                // menu, leaving "4".
                Click(f, 305, 105);
                f.PerformClick("miEditDeleteVertices");
                Assert.Equal(2, G.n);
                Click(f, 105, 105);
                f.PerformClick("miDeleteNode");
                Assert.Equal("4", G.nodes[0].text);
                f.PerformClick("miEditDeleteAllVertices");
                Assert.Equal(0, G.n);
                Assert.Equal("Vertices in graph: 0", f.Get<StatusBarPanel>("StatusBarVertexCount").Text);
            }, 100, 100, 200, 100, 300, 100, 400, 100);
        }

        [Fact]
        public void EdgeCommandsWorkOnTheSelectionOrTheWholeGraph()
        {
            With(f =>
            {
                // A complete graph on 3 vertices has 3 edges.
                f.PerformClick("miCreateCompleteGraph");
                Assert.Equal(3, G.GetNEdges());
                f.PerformClick("miClearAllEdges");
                Assert.Equal(0, G.GetNEdges());
                Assert.Equal("&Undo Clear All Edges", UndoText(f));
                SelectFirstTwo(f);
                // With two vertices selected, the complete-graph command joins only those two: 1
                // edge.
                f.PerformClick("miVertexCompleteGraph");
                Assert.Equal(1, G.GetNEdges());
                // Holding x, a right-click on vertex 2 adds arcs from both selected vertices to
                // it. Deleting incoming edges of the selection then drops the edge 0–1 but keeps
                // the arc 0→2, which goes out.
                Hold("x", () => Click(f, 305, 105, MouseButtons.Right));
                f.PerformClick("miVertexDeleteIncoming");
                Assert.Equal(new sbyte[] { 0, 1 }, new[] { G.map[0, 1], G.map[0, 2] });
                // Deleting outgoing edges removes the remaining arcs, so none are left.
                f.PerformClick("miVertexDeleteOutgoing");
                Assert.Equal(0, G.GetNEdges());
                f.PerformClick("miCreateCompleteGraph");
                // Clearing each outgoing edge of the selection (0 and 1) removes every edge,
                // including 1–2. Clearing the selection's edges removes only the edge between
                // them, 0–1.
                f.PerformClick("miVertexClearEachOutgoing");
                Assert.Equal(new sbyte[] { 0, 0, 0 }, new[] { G.map[0, 1], G.map[0, 2], G.map[1, 2] });
                f.PerformClick("miCreateCompleteGraph");
                f.PerformClick("miVertexClearEdges");
                Assert.Equal(new sbyte[] { 0, 1, 1 }, new[] { G.map[0, 1], G.map[0, 2], G.map[1, 2] });
            }, 100, 100, 200, 100, 300, 100);
        }

        [Fact]
        public void LoopsAreAddedAndRemovedOnTheSelectedVertices()
        {
            With(f =>
            {
                SelectFirstTwo(f);
                // A loop on each selected vertex is a map[i, i] entry of 1 with the default
                // weight.
                f.PerformClick("miAddLoop");
                Assert.Equal(new sbyte[] { 1, 1 }, new[] { G.map[0, 0], G.map[1, 1] });
                Assert.Equal(frmMain.PrefGUI.DefWeight, G.dist[1, 1]);
                Assert.Equal("&Undo Add Loop (Self-Edge)", UndoText(f));
                f.PerformClick("miRemoveLoop");
                Assert.Equal(0, G.GetNEdges());
            }, 100, 100, 200, 100);
        }

        [Fact]
        public void TheVertexMenuSetsTogglesAndClearsTheStartAndEndVertex()
        {
            With(f =>
            {
                Click(f, 105, 105);
                // From Here on vertex 0 and To Here on vertex 1 give start 0 and end 1.
                f.PerformClick("miFromHere");
                Click(f, 205, 105);
                f.PerformClick("miToHere");
                Assert.Equal(new[] { 0, 1 }, new[] { G.StartNode, G.EndNode });
                // Vertex 1 is still selected: making the end vertex the start clears the end.
                f.PerformClick("miFromHere");
                Assert.Equal(new[] { 1, -1 }, new[] { G.StartNode, G.EndNode });
                // From Here on the start vertex clears the start.
                f.PerformClick("miFromHere");
                Assert.Equal(-1, G.StartNode);
                f.PerformClick("miToHere");
                f.PerformClick("miClearStartEnd");
                Assert.Equal(new[] { -1, -1 }, new[] { G.StartNode, G.EndNode });
            }, 100, 100, 200, 100);
        }

        [Fact]
        public void ShapesChangeForTheSelectionAndTheDefaultShapeForNewVertices()
        {
            With(f =>
            {
                Click(f, 105, 105);
                // The circle shape is style 3 and makes the width equal to the height.
                f.PerformClick("miVertexShapeCircle");
                Graph.node_struct a = frmMain.nodedata[0];
                Assert.Equal(3, a.style);
                Assert.Equal(a.PosX2 - a.PosX1, a.PosY2 - a.PosY1);
                // Rhombus, style 5, changes only the selected vertex, in both the layout data and
                // the graph; vertex 1 keeps style 1.
                f.PerformClick("miVertexShapeRhombus");
                Assert.Equal(new short[] { 5, 5, 1 }, new[] { frmMain.nodedata[0].style, G.nodes[0].style, frmMain.nodedata[1].style });
                // The default shape applies to vertices added later: square gives style 4, and
                // rectangle sets laycur back to style 1.
                f.PerformClick("miDefaultShapeSquare");
                Assert.True(f.Get<MenuItem>("miDefaultShapeSquare").Checked);
                Press(f, "tbbAddVertex");
                Mouse(f, "Down", MouseButtons.Left, 300, 100);
                Assert.Equal(4, G.nodes[2].style);
                f.PerformClick("miDefaultShapeRectangle");
                Assert.Equal(1, frmMain.laycur.NodesStyle);
            }, 100, 100, 200, 100);
        }

        [Fact]
        public void BringToFrontAndSendToBackChangeTheDrawingOrder()
        {
            With(f =>
            {
                // The three vertices overlap in 5-pixel steps; (112, 112) lies only inside the
                // third, index 2.
                Click(f, 112, 112);
                f.PerformClick("miSendToBack");
                // SortZOrder rebuilds SortedZOrder, which lists vertices from back to front:
                // sending vertex 2 to the back gives 2, 0, 1.
                G.SortZOrder();
                Assert.Equal(new[] { 2, 0, 1 }, new[] { G.SortedZOrder[0], G.SortedZOrder[1], G.SortedZOrder[2] });
                // (102, 102) hits only vertex 0.
                Click(f, 102, 102);
                // the canvas bitmap is redrawn too: the first vertex's right side now crosses the second
                Bitmap img = f.Get<Bitmap>("imgMain");
                // The colour at this pixel before vertex 0 comes forward; bringing it to the front
                // must change it.
                Color under = img.GetPixel(117, 115);
                f.PerformClick("miBringToFront");
                Assert.NotEqual(under, img.GetPixel(117, 115));
                G.SortZOrder();
                // With vertex 0 in front, the order is 2, 1, 0.
                Assert.Equal(new[] { 2, 1, 0 }, new[] { G.SortedZOrder[0], G.SortedZOrder[1], G.SortedZOrder[2] });
            }, 100, 100, 105, 105, 110, 110);
        }

        [Fact]
        public void UndoAndRedoRestoreTheGraphAndNameTheirSteps()
        {
            With(f =>
            {
                // The history now holds two Add Vertex steps from Open, then this edge.
                Click(f, 105, 105);
                Click(f, 205, 105, MouseButtons.Right);
                // One undo removes the edge and leaves the vertex steps. Both the Redo menu item
                // and the toolbar tooltip name the step that would be redone.
                f.PerformClick("miEditUndo");
                Assert.Equal(0, G.GetNEdges());
                Assert.Equal("&Undo Add Vertex", UndoText(f));
                Assert.Equal("&Redo Add/Remove Edges", f.Get<MenuItem>("miEditRedo").Text);
                Assert.Equal("&Redo Add/Remove Edges", f.Get<ToolBarButton>("tbbRedo").ToolTipText);
                // The toolbar undo takes back the second Add Vertex.
                Press(f, "tbbUndo");
                Assert.Equal(1, G.n);
                Assert.Equal("Vertices in graph: 1", f.Get<StatusBarPanel>("StatusBarVertexCount").Text);
                // Redo by menu and then by toolbar restores the vertex and then the edge. With
                // nothing left to redo, the menu item is disabled.
                f.PerformClick("miEditRedo");
                Press(f, "tbbRedo");
                Assert.Equal(2, G.n);
                Assert.Equal(1, G.map[0, 1]);
                Assert.False(f.Get<MenuItem>("miEditRedo").Enabled);
                // Redo brings the edges back also where the next step changes the layout only.
                Click(f, 105, 105);
                // Drags vertex 0 20 pixels right. Undoing the move and the edge, then redoing
                // both, must bring back the edge as well as x = 120.
                Drag(f, 105, 105, 125, 125);
                f.PerformClick("miEditUndo");
                f.PerformClick("miEditUndo");
                Assert.Equal(0, G.GetNEdges());
                f.PerformClick("miEditRedo");
                f.PerformClick("miEditRedo");
                Assert.Equal(1, G.map[0, 1]);
                Assert.Equal(120, frmMain.nodedata[0].PosX1);
            }, 100, 100, 200, 100);
        }

        [Fact]
        public void CutCopyAndPasteInPlaceOrAtTheRightClickPoint()
        {
            With(f =>
            {
                // Makes edge 0–1, adds vertex 1 to the selection, and right-clicks vertex 2 for
                // edges 0–2 and 1–2: three edges.
                Click(f, 105, 105);
                Click(f, 205, 105, MouseButtons.Right);
                Hold("ctrl", () => Click(f, 205, 105));
                Click(f, 305, 105, MouseButtons.Right);
                f.PerformClick("miEditCopyVertices");
                // Pasting in place adds copies of vertices 0 and 1 as 3 and 4 at the old x
                // positions (100 + 200 = 300) and selects them. Only the edge between the copies
                // comes with them, giving 4 edges.
                f.PerformClick("miEditPasteVertices");
                Assert.Equal(5, G.n);
                Assert.Equal(new[] { 3, 4 }, Selected(f));
                Assert.Equal(300, G.nodes[3].PosX1 + G.nodes[4].PosX1);
                Assert.Equal(4, G.GetNEdges());
                // Paste Here puts the copies at the right-click point and keeps their 100-pixel
                // spacing: x 400 and 500 (sum 900), both at y 300. Again only their own edge is
                // copied.
                RightClickMenu(f, 400, 300);
                f.PerformClick("miPasteHere");
                Assert.Equal(new[] { 900, 300, 300 }, new[] { G.nodes[5].PosX1 + G.nodes[6].PosX1, G.nodes[5].PosY1, G.nodes[6].PosY1 });
                Assert.Equal(5, G.GetNEdges());
                Assert.Equal(new sbyte[] { 1, 0 }, new[] { G.map[5, 6], G.map[5, 2] });
                // Cut works on the selection, the two vertices just pasted: n goes back to 5 and
                // the clipboard holds 2 vertices.
                f.PerformClick("miEditCutVertices");
                Assert.Equal(5, G.n);
                Assert.Equal(2, f.Get<CopyPaste>("ClipData").n);
                Assert.Equal("&Undo Delete Vertices", UndoText(f));
            }, 100, 100, 200, 100, 300, 100);
        }

        [Fact]
        public void PastedVerticesGetNewIdsAndLaterVerticesAreDrawnAboveThem()
        {
            With(f =>
            {
                // Vertex 1 is copied and pasted twice, then a new vertex is added over it.
                Click(f, 205, 105);
                f.PerformClick("miEditCopyVertices");
                f.PerformClick("miEditPasteVertices");
                f.PerformClick("miEditPasteVertices");
                Press(f, "tbbAddVertex");
                Mouse(f, "Down", MouseButtons.Left, 202, 102);
                // IDs count on from the last one, 1 to 5, and the added vertex has a higher ZOrder
                // than both pasted copies.
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, new[] { G.nodes[0].Index, G.nodes[1].Index, G.nodes[2].Index, G.nodes[3].Index, G.nodes[4].Index });
                Assert.True(G.nodes[4].ZOrder > Math.Max(G.nodes[2].ZOrder, G.nodes[3].ZOrder));
            }, 100, 100, 200, 100);
        }

        [Fact]
        public void ClipboardCommandsFollowTheSelectionAndTheClipboardAgainWhenAResultIsCleared()
        {
            With(f =>
            {
                // Step by step is off and showing the process is on. A click on empty canvas
                // clears the selection before algorithm 7 runs.
                frmMain.ShowAlgo = false;
                frmMain.laycur.ShowProcess = true;
                Click(f, 400, 300);
                f.PerformClick("miAlgo7");
                // Copy stays disabled while nothing is selected. After the result is cleared,
                // paste also stays disabled, because the clipboard is empty.
                Assert.False(f.Get<ToolBarButton>("tbbCopy").Enabled);
                f.PerformClick("mnuClearResult");
                Assert.False(f.Get<ToolBarButton>("tbbCopy").Enabled);
                Assert.False(f.Get<ToolBarButton>("tbbPaste").Enabled);
                Click(f, 105, 105);
                Assert.True(f.Get<ToolBarButton>("tbbCopy").Enabled);
                Press(f, "tbbCopy");
                Assert.True(f.Get<ToolBarButton>("tbbPaste").Enabled);
                Assert.True(f.Get<MenuItem>("miPasteHere").Enabled);
            }, 100, 100, 200, 100);
        }

        [Fact]
        public void GoToVertexFindsByNameOrIdThenSelectsOrAddsToTheSelection()
        {
            frmMain f = Open(100, 100, 200, 100, 300, 100);
            try
            {
                // Each answer picks the search (by name or by ID) and the text to enter. asked is
                // increased before it is used as the movement index, so the first dialog gets
                // index 1 and the second gets index 2.
                string[] answers = { "name:2", "id:3" };
                int asked = 0;
                App.OnDialog = d =>
                {
                    string[] a = answers[asked++].Split(':');
                    FieldInfo fi(string n) => typeof(frmGotoNode).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance);
                    ((ComboBox)fi("cboMovement").GetValue(d)).SelectedIndex = asked;
                    ((TextBox)fi(a[0] == "name" ? "txtName" : "txtIndex").GetValue(d)).Text = a[1];
                    ((Button)fi(a[0] == "name" ? "cmdOKName" : "cmdOKIndex").GetValue(d)).PerformClick();
                };
                f.PerformClick("miGotoNode");
                // The name "2" is vertex index 1, which is selected alone. ID 3 is index 2, which
                // is added to the selection.
                Assert.Equal(new[] { 1 }, Selected(f));
                Assert.Equal(1, f.Get<int>("lastNode"));
                f.PerformClick("miGotoNode");
                Assert.Equal(new[] { 1, 2 }, Selected(f));
                Assert.Equal(2, f.Get<int>("lastNode"));
                // The hook ran exactly once for each dialog.
                Assert.Equal(2, asked);
            }
            finally { App.OnDialog = null; f.Close(); }
        }

        [Fact]
        public void StatisticsCountVerticesEdgesAndTheirCost()
        {
            With(f =>
            {
                SelectFirstTwo(f);
                Click(f, 305, 105, MouseButtons.Right);
                // Sets the weight of edge 0–2 to 5 in both entries. The total counts it once, plus
                // the default weight of edge 1–2.
                G.dist[0, 2] = G.dist[2, 0] = 5;
                f.PerformClick("mnuGraphStatistics");
                Assert.Contains("Vertices in graph - 3\n\nEdges in graph - 2\nTotal cost of all edges - " + (5 + frmMain.PrefGUI.DefWeight) + "\n", App.Messages);
            }, 100, 100, 200, 100, 300, 100);
        }

        [Fact]
        public void PlaceRandomlyPutsEveryVertexInsideTheVisiblePanelKeepingItsSize()
        {
            With(f =>
            {
                // Takes a snapshot of positions before the command.
                Graph.node_struct[] before = (Graph.node_struct[])frmMain.nodedata.Clone();
                f.PerformClick("miPlaceRandomly");
                bool moved = false;
                for (int i = 0; i < 3; i++)
                {
                    Graph.node_struct v = frmMain.nodedata[i];
                    moved |= v.PosX1 != before[i].PosX1 || v.PosY1 != before[i].PosY1;
                    Assert.Equal(before[i].PosX2 - before[i].PosX1, v.PosX2 - v.PosX1);
                    Assert.Equal(before[i].PosY2 - before[i].PosY1, v.PosY2 - v.PosY1);
                    // Each vertex keeps its width and height and lies wholly within the panel.
                    Assert.InRange(v.PosX1, 0, f.pnlMain.Width - (v.PosX2 - v.PosX1));
                    Assert.InRange(v.PosY1, 0, f.pnlMain.Height - (v.PosY2 - v.PosY1));
                }
                // At least one vertex has moved.
                Assert.True(moved);
            }, 100, 100, 200, 100, 300, 100);
        }
    }
}
