/*
 * Finishes mouse drags on the graph panel, tracks which vertices are selected, hit-tests vertex
 * shapes, converts between graph units and screen pixels, and paints vertices and edges with GDI+.
 * GraphMouseUp branches on dragMode. It converts the pointer's screen deltas to graph units,
 * changes nodedata through MoveResizeSelectedNodes or adds a vertex, then recalculates bounds and
 * repaints. Selection is kept twice, in the nodeSelectedFlags array and the SelectedNodes
 * dictionary, and each helper that changes the selection updates both and refreshes the clipboard
 * commands. Drawing converts graph coordinates with ToScreen (multiply by laycur.zoom) and then
 * subtracts laycur.scrollx and laycur.scrolly, while FromScreen divides by the zoom to go back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Graph_Magics;
using System.Management;
using System.Collections.Generic;

namespace Graph_Magics {
    /// <summary>
    /// Summary description for frmMain.
    /// </summary>
    public partial class frmMain : Form {

        /// <summary>
        /// for undo ops
        /// </summary>
        private void GraphMouseUp(int x, int y) {
            // Takes the pointer position in screen pixels and ends whatever drag dragMode names.
            // Every branch, including the refused add and the default, clears flagDrag.
            int j;
            int k;
            switch (dragMode) {
            // move
            case 1:
            flagDrag = false;
            // A move records an undo step and shifts vertices only when the pointer really moved,
            // so a click without a drag leaves no undo entry. The pixel delta becomes graph units
            // before use: at zoom 2 a 10-pixel drag moves vertices by FromScreen(10) = 5. With dw
            // and dh at 0, every selected box keeps its size.
            if (x - selStartX != 0 || y - selStartY != 0) {
                AddUndo(1, "Move");
                MoveResizeSelectedNodes(FromScreen(x - selStartX), FromScreen(y - selStartY), 0, 0);
            }
            RecalculateBounds(true);
            RepaintGraph(1, DR_VIEW);
            break;
            // add vertice
            case 2:
            flagDrag = false;
            // Once graph.n has reached graph.size, the add is refused before any undo step or
            // change is made.
            if (graph.n + 1 > frmMain.graph.size) {
                MessageBox.Show(this, "The graph already has the maximum number of allowed vertices", "Add vertex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                break;
            }
            // Converts both drag corners to graph units in place, so selStartX and selStartY are
            // graph coordinates from here on.
            FromScreen(ref selStartX, ref selStartY, ref x, ref y);
            AddUndo((int)UnDo_Type.edges_changed, "Add Vertex");
            SizeF nameSize = grView.MeasureString(General.NewNodeName(frmMain.graph), Font);
            // The double negation means SizeToName is true. The box then fits the measured name
            // plus 10 units of padding and ignores the drag end. For example, a 20×14 name at
            // (100, 50) gives the box (100, 50)-(130, 74). Otherwise the dragged rectangle is
            // used.
            if (!(!laycur.SizeToName)) {
                j = graph.AddNode(selStartX, selStartY, selStartX + (int)nameSize.Width + 10, selStartY + (int)nameSize.Height + 10, laycur.NodesStyle, General.NewNodeName(frmMain.graph));
            } else {
                j = graph.AddNode(selStartX, selStartY, x, y, laycur.NodesStyle, General.NewNodeName(frmMain.graph));
            }
            ShowCounting();
            // Stores the measured name size on the new vertex.
            graph.nodes[j].TextW = (int)nameSize.Width;
            graph.nodes[j].TextH = (int)nameSize.Height;
            nodedata[j] = graph.nodes[j];
            // Every layout in lays gets the new vertex's box and style at index j, so switching
            // layouts finds a position for it.
            for (k = 0; k < lays.Length; k++) {
                lays[k].PosX1[j] = nodedata[j].PosX1;
                lays[k].PosX2[j] = nodedata[j].PosX2;
                lays[k].PosY1[j] = nodedata[j].PosY1;
                lays[k].PosY2[j] = nodedata[j].PosY2;
                lays[k].styles[j] = nodedata[j].style;
            }
            // Scroll bars are recomputed only when CheckNodeBounds reports a nonzero result for
            // the new box.
            if (CheckNodeBounds(j) != 0) {
                UpdateScrollBars(true);
            }
            // The new vertex is recorded in AllNodes, and everything else is deselected before it is
            // selected and made current.
            AllNodes.Add(j, j);
            UnselectAll();
            SelectNodes(j);
            UpdateSelectionStatus();
            // The new vertex becomes the current vertex, and the matrices are refreshed now that
            // the vertex count has changed.
            lastNode = j;
            RefreshMatrices();
            RepaintGraph(1, DR_VIEW);
            break;
            // resize shape
            case 3:
            int n = 0;
            int o = 0;
            int p = 0;
            int q = 0;
            // Unlike a move, a resize records an undo step even when the drag distance is zero.
            AddUndo(1, "Resize");
            // j and k are the drag deltas in graph units. n, o, p and q become the dx, dy, dw and
            // dh passed to MoveResizeSelectedNodes.
            j = FromScreen(x - selStartX);
            k = FromScreen(y - selStartY);
            // Handles 0, 6 and 7 drag the left edge: X1 moves by j and the width changes by -j, so
            // X2 stays put. For example, with resizeHandle = 0 and a drag of (-5, -3), X1 and Y1 drop by 5
            // and 3 while X2 and Y2 are unchanged.
            if (resizeHandle == 0 || resizeHandle == 6 || resizeHandle == 7) {
                n = j;
                p = -j;
            } else if (resizeHandle != 1 && resizeHandle != 5) {
                p = j;
            }
            // Handles 0, 1 and 2 move the top edge. Handles 4, 5 and 6 move the bottom edge.
            // Handles 3 and 7 leave the height alone. For example, handle 4 with a drag of (8, 6)
            // at zoom 1 gives n = o = 0, p = 8 and q = 6, so X2 grows by 8 and Y2 by 6.
            if (resizeHandle < 3) {
                o = k;
                q = -k;
            } else if (resizeHandle != 7 && resizeHandle != 3) {
                q = k;
            }
            // The deltas are in graph units and apply to every vertex in SelectedNodes, not just the one
            // under the handle.
            MoveResizeSelectedNodes(n, o, p, q);
            pnlMain.Cursor = Cursors.Default;
            flagDrag = false;
            RecalculateBounds(true);
            RepaintGraph(1, DR_VIEW);
            break;
            // select
            case 4:
            // The previous rubber band is drawn once more only when selEndX holds a value above this
            // sentinel.
            if (selEndX > -2000000000) DrawResizeRectRawDimensions(selStartX, selStartY, selEndX, selEndY, 1, 0, grView, true);
            // The corners are sorted so that (selStartX, selStartY) is the top-left and (x, y) the bottom-right,
            // whichever way the user dragged.
            if (x < selStartX) {
                j = x;
                x = selStartX;
                selStartX = j;
            }
            if (y < selStartY) {
                j = y;
                y = selStartY;
                selStartY = j;
            }
            // k records whether a current vertex already exists. When lastNode is negative, the
            // first newly selected vertex in index order becomes current.
            if (lastNode < 0) k = 0; else k = 1;
            j = 0;
            // Rubber-band selection only adds to the existing selection; no vertex is deselected
            // here.
            while (j < graph.n) {
                // A vertex is picked when its zoomed box overlaps the band at all; full
                // containment is not required. Both sides are compared in zoomed coordinates
                // without the scroll offset.
                if (selStartX <= ToScreen(nodedata[j].PosX2) && x >= ToScreen(nodedata[j].PosX1) && selStartY <= ToScreen(nodedata[j].PosY2) && y >= ToScreen(nodedata[j].PosY1)) {
                    // Vertices that are already selected are skipped, so SelectNodes is never called twice
                    // for the same vertex.
                    if (nodeSelectedFlags[j] == 0) {
                        SelectNodes(j);
                        if (k == 0) {
                            k = 1;
                            lastNode = j;
                        }
                    }
                }
                j++;
            }
            // Only the ArrayList overload of SelectNodes updates the status bar itself, so it is
            // updated once here after the loop.
            UpdateSelectionStatus();
            flagDrag = false;
            RepaintGraph(1, DR_HIGH_OFF);
            break;
            default:
            flagDrag = false;
            break;
            }
        }
        /// <summary>
        /// moves vertices
        /// </summary>
        private void MoveResizeSelectedNodes(int dx, int dy, int dw, int dh) {
            // Applies dx and dy to both corners of every selected box, and dw and dh to the second
            // corner only. The result is in graph units in nodedata. resizeHandle is read from the
            // field, not passed in.
            int j;
            int k;
            int n;
            int o;
            // The dictionary values are vertex indices, as stored by the SelectNodes overloads.
            IDictionaryEnumerator enumerator = SelectedNodes.GetEnumerator();
            while (enumerator.MoveNext()) {
                j = (int)enumerator.Value;
                nodedata[j].PosX1 = nodedata[j].PosX1 + dx;
                nodedata[j].PosX2 = nodedata[j].PosX2 + dx + dw;
                nodedata[j].PosY1 = nodedata[j].PosY1 + dy;
                nodedata[j].PosY2 = nodedata[j].PosY2 + dy + dh;
                // Styles 3 and 4 are kept square. The side becomes the larger of width and height,
                // and the corner opposite the handle stays fixed. For example, (0,0)-(30,20)
                // dragged by handle 4 gives a side of 30, so Y2 becomes 0 + 30 = 30 and X2 stays
                // 30. For a box that is already square the adjustment changes nothing, which
                // matters when this runs for a plain move.
                if (nodedata[j].style == 3 || nodedata[j].style == 4) {
                    k = nodedata[j].PosX1;
                    n = nodedata[j].PosX2;
                    int r = nodedata[j].PosY1;
                    int s = nodedata[j].PosY2;
                    int squareSide = Math.Max(Math.Abs(n - k), Math.Abs(s - r));
                    switch (resizeHandle) {
                    // resize from left-top
                    case 0:
                    nodedata[j].PosY1 = s - squareSide * Math.Sign(s - r);
                    nodedata[j].PosX1 = n - squareSide * Math.Sign(n - k);
                    break;
                    // resize from right-top
                    case 2:
                    nodedata[j].PosY1 = s - squareSide * Math.Sign(s - r);
                    nodedata[j].PosX2 = k + squareSide * Math.Sign(n - k);
                    break;
                    // resize from right-bottom
                    case 4:
                    nodedata[j].PosY2 = r + squareSide * Math.Sign(s - r);
                    nodedata[j].PosX2 = k + squareSide * Math.Sign(n - k);
                    break;
                    // resize from left-bottom
                    case 6:
                    nodedata[j].PosY2 = r + squareSide * Math.Sign(s - r);
                    nodedata[j].PosX1 = n - squareSide * Math.Sign(n - k);
                    break;
                    // The edge handles 3 and 7 set the height to the width. Handles 1 and 5 below
                    // set the width to the height.
                    case 3:
                    case 7:
                    nodedata[j].PosY2 = r + Math.Abs(n - k);
                    break;
                    case 1:
                    case 5:
                    nodedata[j].PosX2 = k + Math.Abs(s - r);
                    break;
                    }
                }
                // Corners are swapped so that X1 ≤ X2 and Y1 ≤ Y2 always hold afterwards. For
                // example, dragging a left edge past the right edge flips the box instead of
                // leaving a negative width.
                if (nodedata[j].PosX1 > nodedata[j].PosX2) {
                    o = nodedata[j].PosX1;
                    nodedata[j].PosX1 = nodedata[j].PosX2;
                    nodedata[j].PosX2 = o;
                }
                if (nodedata[j].PosY1 > nodedata[j].PosY2) {
                    o = nodedata[j].PosY1;
                    nodedata[j].PosY1 = nodedata[j].PosY2;
                    nodedata[j].PosY2 = o;
                }
            }
        }

        /// <summary>
        /// select vertex
        /// </summary>
        private void SelectNodes(int node) {
            // Marks one vertex in both selection records. It does not update the status bar, so
            // callers do that. The callers shown here first skip already-selected vertices or
            // clear the selection, so a key is never added twice.
            nodeSelectedFlags[node] = 1;
            SelectedNodes.Add(node, node);
            UpdateClipboardCommands();
        }

        /// <summary>
        /// select vertices in ArrayList
        /// </summary>
        private void SelectNodes(ArrayList nodes) {
            // Adds every index in the list to both records, then updates the status bar and the
            // clipboard commands once.
            for (int j = 0; j < nodes.Count; j++) {
                int k = (int)nodes[j];
                nodeSelectedFlags[k] = 1;
                SelectedNodes.Add(k, k);
            }
            UpdateSelectionStatus();
            UpdateClipboardCommands();
        }

        /// <summary>
        /// recovers selected vertices
        /// </summary>
        private void RestoreSelectedNodes() {
            // Rebuilds SelectedNodes from the indices in AllNodes and sets the flag of each one.
            // Flags of vertices that are not in AllNodes are not touched.
            SelectedNodes.Clear();
            IDictionaryEnumerator enumerator = AllNodes.GetEnumerator();
            while (enumerator.MoveNext()) {
                nodeSelectedFlags[(int)enumerator.Value] = 1;
                SelectedNodes.Add((int)enumerator.Value, (int)enumerator.Value);
            }
            UpdateSelectionStatus();
            UpdateClipboardCommands();
        }

        /// <summary>
        /// deselect vertex
        /// </summary>
        private void UnselectNode(int node) {
            // Clears one vertex from both records. Unlike UnselectAll, it leaves the status bar to
            // the caller.
            nodeSelectedFlags[node] = 0;
            SelectedNodes.Remove(node);
            UpdateClipboardCommands();
        }

        /// <summary>
        /// deselect all
        /// </summary>
        private void UnselectAll() {
            // Zeroes every flag and empties the dictionary, so both records agree on an empty
            // selection.
            Array.Clear(nodeSelectedFlags, 0, nodeSelectedFlags.Length);
            SelectedNodes.Clear();
            UpdateSelectionStatus();
            UpdateClipboardCommands();
        }

        /// <summary>
        /// toggle selection
        /// </summary>
        private void ToggleNodeSelection(int node) {
            // nodeSelectedFlags holds only 0 or 1, so 1 - value flips it. SelectedNodes is updated to match, keeping both
            // selection records in step.
            nodeSelectedFlags[node] = (byte)(1 - nodeSelectedFlags[node]);
            // A flag of 1 after the flip means the vertex was just selected.
            if (nodeSelectedFlags[node] != 0) {
                SelectedNodes.Add(node, node);
            } else {
                SelectedNodes.Remove(node);
            }
            UpdateClipboardCommands();
        }

        /// <summary>
        /// gets node box-container
        /// </summary>
        private void GetNodeBox(out int x1, out int y1, out int x2, out int y2, int node) {
            // Returns the box in graph units. Callers such as HitTestNode convert it to the screen
            // themselves.
            x1 = nodedata[node].PosX1;
            y1 = nodedata[node].PosY1;
            // While a longest-path algorithm is shown and ShowingResult() holds, the hit box follows the
            // displayed text of GetNodeData(node) plus 10 units of padding instead of the stored box.
            if (ShowingResult() && SizeNodesToResult()) {
                // For example, text measured at 40×12 gives x2 = x1 + 50 and y2 = y1 + 22. This
                // measure uses fontNode, while vertex creation measures with the form's Font.
                SizeF textSize = grView.MeasureString(GetNodeData(node), fontNode);
                x2 = x1 + (int)textSize.Width + 10;
                y2 = y1 + (int)textSize.Height + 10;
            } else {
                x2 = nodedata[node].PosX2;
                y2 = nodedata[node].PosY2;
            }
        }

        /// <summary>
        /// returns if vertices with longest paths has to be drawn
        /// </summary>
        private bool SizeNodesToResult() {
            // True only for AlgoType 5, 6 and 7. In those cases, once a result is shown, boxes are
            // sized to their displayed text.
            switch (AlgoType) {
            case 5:
            case 6:
            case 7:
            return true;
            }
            return false;
        }

        /// <summary>
        /// checks if point is in shape
        /// </summary>
        private int HitTestNode(int x, int y, int node) {
            // Returns 1 when (x, y) is inside the vertex shape, 0 on its border and -1 outside. A
            // style other than 1 to 5 also gives -1. The box is zoomed but not scrolled, so x and
            // y must be in the same zoomed, unscrolled space.
            int j;
            int k;
            int i;
            int l;
            GetNodeBox(out j, out k, out i, out l, node);
            ToScreen(ref j, ref k, ref i, ref l);
            switch (nodedata[node].style) {
            case 1:
            case 4:
            return HitTestRectangle(x, y, j, k, i, l);
            case 2:
            return HitTestEllipse(x, y, j, k, i, l);
            case 3:
            return HitTestCircle(x, y, j, k, i, l);
            case 5:
            return HitTestDiamond(x, y, j, k, i, l);
            }
            return -1;
        }

        /// <summary>
        /// returns touch with circle
        /// </summary>
        private int HitTestCircle(int x, int y, int x1, int y1, int x2, int y2) {
            // Takes the box width as the diameter and compares it with twice the distance to the
            // centre. For example, box (0,0)-(20,20) and point (10,3) give a distance of 7 and d1
            // = 20 - 14 = 6 > 0, so the point is inside. The result is 0 only when the distance is
            // exactly half the width.
            double d1 = x2 - x1 - 2d * Math.Sqrt(Math.Pow(((double)(x2 + x1) / 2) - x, 2) + Math.Pow(((double)(y2 + y1) / 2) - y, 2));
            if (d1 == 0) {
                return 0;
            } else if (d1 > 0) {
                return 1;
            } else {
                return -1;
            }
        }

        /// <summary>
        /// returns touch with ellipse
        /// </summary>
        private int HitTestEllipse(int x, int y, int x1, int y1, int x2, int y2) {
            // Uses the normalised ellipse equation. The centre term (x1 + x2) / 2 is integer
            // division. For example, box (0,0)-(40,20) and point (30,10) give ((30-20)·2/40)² + 0
            // = 0.25 < 1, so the point is inside.
            double s = Math.Pow((double)(x - (x1 + x2) / 2) * 2 / (x2 - x1), 2) + Math.Pow((double)(y - (y1 + y2) / 2) * 2 / (y2 - y1), 2);
            if (s == 1) {
                return 0;
            } else if (s > 1) {
                return -1;
            } else {
                return 1;
            }

        }

        /// <summary>
        /// returns touch with rectangle
        /// </summary>
        private int HitTestRectangle(int x, int y, int x1, int y1, int x2, int y2) {
            // Strictly inside gives 1. A point on any edge, within that edge's span, gives 0.
            if (x > x1 && x < x2 && y > y1 && y < y2) {
                return 1;
            } else if ((x == x1 || x == x2) && (y >= y1 && y <= y2) || (y == y1 || y == y2) && x >= x1 && x <= x2) {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// returns touch with diamond
        /// </summary>
        private int HitTestDiamond(int x, int y, int x1, int y1, int x2, int y2) {
            // Points outside the bounding box fail at once. A box of zero width or height counts
            // any point in bounds as the border.
            if (x >= x1 && x <= x2 && y >= y1 && y <= y2) {
                if (y1 == y2 || x1 == x2) {
                    return 0;
                }
                int k = (y1 + y2) / 2;
                int j = (x1 + x2) / 2;
                // i is the horizontal inset of the diamond at row y: half width divided by half
                // height, times the distance from the middle row. For example, box (0,0)-(40,20)
                // at y = 15 gives i = 20/10·5 = 10, so x = 10 or 30 is the border and 11 to 29 is
                // inside.
                int i = (int)((j - x1) / (double)(y2 - k) * Math.Abs(y - k));
                if (x == i + x1 || x == x2 - i) {
                    return 0;
                }
                if (x > i + x1 && x < x2 - i) {
                    return 1;
                }
            }
            return -1;
        }


        /// <summary>
        /// converts rectangle coordinates
        /// </summary>
        private void ToScreen(Rectangle[] rects) {

            // Scales position and size of each rectangle in place and truncates toward zero. No
            // scroll offset is applied.
            for (int j = 0; j < rects.Length; j++) {
                rects[j] = new Rectangle((int)(rects[j].Left * laycur.zoom), (int)(rects[j].Top * laycur.zoom), (int)(rects[j].Width * laycur.zoom), (int)(rects[j].Height * laycur.zoom));
            }

        }

        /// <summary>
        /// converts rectangles coordinates
        /// </summary>
        private void ToScreen(ref int x1, ref int y1, ref int x2, ref int y2) {
            // Each value is multiplied by the zoom and truncated. Callers also pass a width and
            // height here, which scale the same way. For example, 7 at zoom 1.5 becomes 10.
            x1 = (int)(x1 * laycur.zoom);
            y1 = (int)(y1 * laycur.zoom);
            x2 = (int)(x2 * laycur.zoom);
            y2 = (int)(y2 * laycur.zoom);
        }


        /// <summary>
        /// converts position to zoom
        /// </summary>
        private void ToScreen(ref int x, ref int y) {
            x = (int)(x * laycur.zoom);
            y = (int)(y * laycur.zoom);
        }

        /// <summary>
        /// converts position to zoom
        /// </summary>
        private int ToScreen(int value) {
            // Truncates toward zero, so small lengths can shrink to 0 at low zoom.
            return (int)(value * laycur.zoom);
        }

        /// <summary>
        /// Lets callers pass a computed double without rounding it first. The product is still
        /// truncated.
        /// </summary>
        private int ToScreen(double value) {
            return (int)(value * laycur.zoom);
        }


        /// <summary>
        /// converts points coordinates
        /// </summary>
        private void ToScreen(ref Point[] points) {
            // Changes the array's points in place and does not subtract a scroll offset.
            for (int j = 0; j < points.Length; j++) {
                points[j].X = (int)(points[j].X * laycur.zoom);
                points[j].Y = (int)(points[j].Y * laycur.zoom);
            }
        }

        /// <summary>
        /// converts point from zoom coordinates
        /// </summary>
        private void FromScreen(ref int x, ref int y) {
            // Inverse of ToScreen. Truncation means a round trip can lose a unit: at zoom 1.5, 10
            // pixels become 6, and 6 goes back to 9.
            x = (int)(x / laycur.zoom);
            y = (int)(y / laycur.zoom);
        }

        /// <summary>
        /// converts rectangle from zoom coordinates
        /// </summary>
        private void FromScreen(ref int x1, ref int y1, ref int x2, ref int y2) {
            x1 = (int)(x1 / laycur.zoom);
            y1 = (int)(y1 / laycur.zoom);
            x2 = (int)(x2 / laycur.zoom);
            y2 = (int)(y2 / laycur.zoom);
        }

        /// <summary>
        /// converts int from zoom
        /// </summary>
        private int FromScreen(double value) {
            // GraphMouseUp passes integer pixel deltas here. They widen to double before the
            // division.
            return (int)(value / laycur.zoom);
        }
    	

        /// <summary>
        /// draws node with custom border
        /// </summary>
        private void DrawNode(int node, Graphics g, int state, string text) {
            int j;
            int k;
            int i;
            int l;
            // An empty text means the stored name is drawn in the stored box, with its corners
            // ordered so that width i and height l are positive. Otherwise the box is the measured
            // text plus 10, anchored at the box's top-left corner.
            if (text.Length == 0) {
                text = nodedata[node].text;
                if (nodedata[node].PosX1 < nodedata[node].PosX2) {
                    j = nodedata[node].PosX1;
                    i = nodedata[node].PosX2 - j;
                } else {
                    j = nodedata[node].PosX2;
                    i = nodedata[node].PosX1 - j;
                }
                if (nodedata[node].PosY1 < nodedata[node].PosY2) {
                    k = nodedata[node].PosY1;
                    l = nodedata[node].PosY2 - k;
                } else {
                    k = nodedata[node].PosY2;
                    l = nodedata[node].PosY1 - k;
                }
            } else {
                SizeF textSize = grView.MeasureString(text, fontNode);
                i = (int)Math.Round(textSize.Width) + 10;
                l = (int)Math.Round(textSize.Height) + 10;
                j = nodedata[node].PosX1 < nodedata[node].PosX2 ? nodedata[node].PosX1 : nodedata[node].PosX2;
                k = nodedata[node].PosY1 < nodedata[node].PosY2 ? nodedata[node].PosY1 : nodedata[node].PosY2;
            }
            // j and k are converted as a position and i and l as a size, which works because each
            // value is only scaled. The scroll offset is then subtracted from the position only.
            ToScreen(ref j, ref k, ref i, ref l);
            j -= laycur.scrollx;
            k -= laycur.scrolly;
            // With skipOffscreenNodes set, boxes fully outside the panel are skipped before any GDI objects are
            // created.
            if (skipOffscreenNodes && (j + i < 0 || j > pnlMain.Width || k + l < 0 || k > pnlMain.Height)) {
                return;
            }
            // Each GDI object created here is disposed at the end of the method, after the early
            // return for off-screen vertices.
            StringFormat stringFormat = new StringFormat();
            SolidBrush fillBrush = new SolidBrush(Color.Black);
            SolidBrush textBrush = new SolidBrush(Color.Black);
            Pen outlinePen = new Pen(Color.Black);
            Pen outerFramePen = new Pen(Color.LightGray);
            Pen innerBorderPen = new Pen(Color.Black);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // State codes: 1 is normal, 10000 selected, 10001 current, 10002 old position, and
            // 20000 and 20001 ghost. Any other value shades a path.
            switch (state) {
            // normal
            case 1:
            fillBrush.Color = frmMain.PrefGUI.NodeColor;
            textBrush.Color = Color.Black;
            // The start vertex gets a red border 2 pixels wide and the end vertex a blue one, and
            // the outline pen takes the same colour.
            if (graph.StartNode == node || graph.EndNode == node) {
                innerBorderPen.Width = 2;
                innerBorderPen.Color = graph.StartNode == node ? Color.Red : Color.Blue;
                outlinePen.Color = innerBorderPen.Color;
            } else {
                innerBorderPen.Color = General.SetBrightness(fillBrush.Color, 0.75);
            }
            break;
            // selected
            case 10000:
            fillBrush.Color = Color.DarkRed;
            textBrush.Color = Color.White;
            innerBorderPen.Color = Color.FromArgb(100, 0, 0);
            break;
            // current
            case 10001:
            fillBrush.Color = Color.Red;
            textBrush.Color = Color.White;
            innerBorderPen.Color = Color.FromArgb(210, 0, 0);
            break;
            // old position
            case 10002:
            fillBrush.Color = Color.Blue;
            textBrush.Color = Color.White;
            innerBorderPen.Color = Color.FromArgb(0, 0, 210);
            break;
            // ghost deselected
            case 20000:
            fillBrush.Color = Color.FromArgb(245, 245, 245);
            textBrush.Color = Color.Gray;
            innerBorderPen.Color = Color.LightGray;
            break;
            // ghost selected
            case 20001:
            fillBrush.Color = Color.White;
            textBrush.Color = Color.Gray;
            innerBorderPen.Color = Color.LightGray;
            break;
            // greedy paths
            default:
            // The red level is 75 + 180·(state-2)/nrez in integer arithmetic. For example, nrez =
            // 4 and state = 4 give 165. state - 2 must lie between 0 and nrez, and nrez must be
            // nonzero, because Color.FromArgb rejects components above 255.
            fillBrush.Color = Color.FromArgb(75 + 180 * (state - 2) / graph.nrez, 0, 0);
            innerBorderPen.Color = Color.FromArgb(75 + 180 * (state - 2) / graph.nrez, 0, 0);
            textBrush.Color = Color.White;
            break;
            }
            switch (nodedata[node].style) {
            case 1:
            case 4:
            // The fill is shrunk by 1 so that the outline drawn with pen falls on the box's last
            // pixel. The light-grey frame is drawn one pixel outside and innerBorderPen one pixel inside.
            g.FillRectangle(fillBrush, j, k, i - 1, l - 1);
            g.DrawLine(outerFramePen, j, k - 1, j + i - 1, k - 1);
            g.DrawLine(outerFramePen, j, k + l, j + i - 1, k + l);
            g.DrawLine(outerFramePen, j - 1, k, j - 1, k + l - 1);
            g.DrawLine(outerFramePen, j + i, k, j + i, k + l - 1);
            g.DrawLine(innerBorderPen, j + 1, k + 1, j + i - 2, k + 1);
            g.DrawLine(innerBorderPen, j + 1, k + l - 2, j + i - 2, k + l - 2);
            g.DrawLine(innerBorderPen, j + 1, k + 1, j + 1, k + l - 2);
            g.DrawLine(innerBorderPen, j + i - 2, k + 1, j + i - 2, k + l - 2);
            g.DrawRectangle(outlinePen, j, k, i - 1, l - 1);
            break;
            case 2:
            case 3:
            // The inner border is drawn four times, shifted by one pixel each way, to give a ring
            // thicker than one pixel inside the 2-pixel grey frame.
            g.FillEllipse(fillBrush, j, k, i - 1, l - 1);
            outerFramePen.Width = 2;
            g.DrawEllipse(outerFramePen, j, k, i - 1, l - 1);
            g.DrawEllipse(innerBorderPen, j, k, i - 2, l - 2);
            g.DrawEllipse(innerBorderPen, j + 1, k, i - 2, l - 2);
            g.DrawEllipse(innerBorderPen, j, k + 1, i - 2, l - 2);
            g.DrawEllipse(innerBorderPen, j + 1, k + 1, i - 2, l - 2);
            g.DrawEllipse(outlinePen, j, k, i - 1, l - 1);
            break;
            case 5:
            // The points are the midpoints of the left, top, right and bottom edges. The inner
            // diamond is inset by one pixel for the inner border.
            Point[] diamond = new Point[] { new Point(j, k + l / 2), new Point(j + i / 2, k), new Point(j + i, k + l / 2), new Point(j + i / 2, k + l) };
            Point[] innerDiamond = new Point[] { new Point(j + 1, k + l / 2), new Point(j + i / 2, k + 1), new Point(j + i - 1, k + l / 2), new Point(j + i / 2, k + l - 1) };
            g.FillPolygon(fillBrush, diamond);
            outerFramePen.Width = 2;
            g.DrawPolygon(outerFramePen, diamond);
            innerBorderPen.Width = 2;
            g.DrawPolygon(innerBorderPen, innerDiamond);
            g.DrawPolygon(outlinePen, diamond);
            break;
            }
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // The text is centred in the same box used for the shape, so it follows the zoom and
            // scroll already applied.
            g.DrawString(text, fontNode, textBrush, new Rectangle(new Point(j, k), new Size(i, l)), stringFormat);
            stringFormat.Dispose(); fillBrush.Dispose(); textBrush.Dispose();
            outlinePen.Dispose(); outerFramePen.Dispose(); innerBorderPen.Dispose();
        }

        /// <summary>
        /// draws edge with state given in state and type given in edgeType between vertices source and target
        /// </summary>
        private void DrawEdge(int source, int target, int state, int edgeType, bool labels, Graphics g, string sourceText, string targetText) {
            int j, k, i, l, q;
            double r;
            // Fills the two endpoints (j,k) and (i,l) in graph units and r, which is used below as
            // the slope for the arrowhead angle. The same values feed the label branch
            // unconverted.
            DrawTextPlaceInfo(source, target, out j, out k, out i, out l, out r, sourceText, targetText);
            Pen pen;
            SolidBrush arrowBrush;
            if (!labels) {
                pen = new Pen(Color.FromArgb(0, 50, 0));
                arrowBrush = new SolidBrush(Color.FromArgb(0, 150, 0));
                switch (state) {
                // normal edge
                case 1:
                pen.Width = 1f;
                pen.Color = frmMain.PrefGUI.EdgeColor;
                arrowBrush.Color = General.SetBrightness(frmMain.PrefGUI.EdgeColor, 1.5);
                break;
                // NO edge
                case 10000:
                pen.Width = 2f;
                pen.Color = Color.Gray;
                arrowBrush.Color = Color.Gray;
                break;
                // selected
                case 10001:
                pen.Width = 3f;
                pen.Color = Color.Red;
                arrowBrush.Color = Color.FromArgb(255, 50, 50);
                break;
                // original pos
                case 10002:
                pen.Width = 1f;
                pen.Color = Color.Gray;
                arrowBrush.Color = Color.FromArgb(230, 230, 230);
                break;
                // greedy paths
                default:
                pen.Width = 2;
                // Same shading rule as for path vertices, but divided by graph.mrez2, which must
                // be nonzero and at least state - 2.
                pen.Color = Color.FromArgb(75 + 180 * (state - 2) / graph.mrez2, 0, 0);
                arrowBrush.Color = Color.FromArgb(75 + 180 * (state - 2) / graph.mrez2, 0, 0);
                break;
                }
                // The endpoints from DrawTextPlaceInfo are in graph units, so they are zoomed and then shifted by
                // the scroll offset.
                ToScreen(ref j, ref k, ref i, ref l);
                j -= laycur.scrollx;
                i -= laycur.scrollx;
                k -= laycur.scrolly;
                l -= laycur.scrolly;

                if (source != target) {
                    Point startPoint = new Point(j, k);
                    Point endPoint = new Point(i, l);
                    Point bendPoint = Point.Empty;

                    // Types 0 to 2 are straight lines. Type 3 and above is a curve bent through
                    // the point returned by GetBezierPoint.
                    if (edgeType < 3) {
                        g.DrawLine(pen, startPoint, endPoint);
                    } else {
                        bendPoint = GetBezierPoint(startPoint, endPoint);
                        g.DrawCurve(pen, new Point[] { startPoint, bendPoint, endPoint });
                    }

                    // The arrowhead is drawn at (j,k). Swapping for types 1 and 3 puts it at the
                    // original end point. Types 2 and 4 and above keep it at the start point, and
                    // type 0 has no arrow.
                    if (edgeType == 1 || edgeType == 3) {
                        q = j;
                        j = i;
                        i = q;
                        q = k;
                        k = l;
                        l = q;
                    }
                    // For the curved type 3, the arrow follows the line from the tip toward the
                    // bend point. The slope is recomputed with the y difference negated because
                    // screen y grows downward. For example, tip (100,100) and bend (60,70) give r
                    // = (70-100)/(100-60) = -0.75.
                    if (edgeType == 3) {
                        i = bendPoint.X;
                        l = bendPoint.Y;
                        r = i - j != 0 ? (l - k) / (double)(j - i) : 0;
                    }
                    if (edgeType > 0) {
                        pen.Width = 1;
                        // arrowAngle points from the tip back along the edge: atan(r) when the
                        // other point lies to the right, π more when it lies to the left, and ±90°
                        // when it is vertical. The two barbs sit 30° either side at a zoomed
                        // length of 10. For example, at zoom 1 with angle 0 and tip (0,0), they
                        // fall at (8,-5) and (8,5).
                        double slopeAngle = Math.Atan(r);
                        double arrowAngle;
                        if (i > j) {
                            arrowAngle = slopeAngle;
                        } else if (j == i) {
                            arrowAngle = Math.PI / 2 * (k >= l ? 1 : -1);
                        } else {
                            arrowAngle = Math.PI + slopeAngle;
                        }
                        Point[] arrowHead = new Point[]{new Point(j, k), new Point(j + (int)(ToScreen(10) * Math.Cos(arrowAngle + Math.PI / 6)), k - (int)(ToScreen(10) * Math.Sin(arrowAngle + Math.PI / 6))), new Point(j + (int)(ToScreen(10) * Math.Cos(arrowAngle - (Math.PI / 6))), k - (int)(ToScreen(10) * Math.Sin(arrowAngle - (Math.PI / 6))))};
                        g.FillPolygon(arrowBrush, arrowHead);
                        g.DrawPolygon(pen, arrowHead);
                    }
                } else {
                    pen.Width = 1f;
                    // A self-loop is a circle of diameter B50AA starting at the vertex point. Its
                    // arrow is placed on the circle using the dCosAux and dSinAux offsets.
                    g.DrawEllipse(pen, j, k, ToScreen(B50AA), ToScreen(B50AA));
                    j += ToScreen(B50AA / 2d * (1d - dCosAux));
                    k += ToScreen(B50AA / 2d * (1d + dSinAux));
                    // The loop's arrow always takes π plus the slope angle, whatever side the
                    // points lie on.
                    double slopeAngle = Math.Atan(r);
                    double arrowAngle = Math.PI + slopeAngle;
                    Point[] arrowHead = new Point[]{new Point(j, k), new Point(j + (int)(ToScreen(10) * Math.Cos(arrowAngle + (Math.PI / 6))), k - (int)(ToScreen(10) * Math.Sin(arrowAngle + (Math.PI / 6)))), new Point(j + (int)(ToScreen(10) * Math.Cos(arrowAngle - (Math.PI / 6))), k - (int)(ToScreen(10) * Math.Sin(arrowAngle - (Math.PI / 6))))};
                    g.FillPolygon(arrowBrush, arrowHead);
                    g.DrawPolygon(pen, arrowHead);
                }
                pen.Dispose();
                arrowBrush.Dispose();
            } else {
                // GetTextRect returns three label boxes. An empty rectangle means that label is not
                // shown and is skipped.
                Rectangle[] labelRects = GetTextRect(source, target, g, j, k, i, l);
                SolidBrush[] labelBrushes = new[]{new SolidBrush(Color.FromArgb(0, 200, 0)), new SolidBrush(Color.FromArgb(0, 200, 200)), new SolidBrush(Color.FromArgb(200, 200, 0))};
                // Any state above 1 first colours the first label salmon. State 20000 is above 1
                // and is then overridden to honeydew in the switch.
                if (state > 1) {
                    labelBrushes[0].Color = Color.LightSalmon;
                }
                bool greyBorders = false;
                switch (state) {
                case 10001:
                labelBrushes[0].Color = Color.LightSalmon;
                greyBorders = true;
                break;
                case 20000:
                labelBrushes[0].Color = Color.Honeydew;
                greyBorders = true;
                break;
                }
                // Borders are grey for the current and ghost states. Otherwise each border is its
                // brush colour passed through SetBrightness with 1.15.
                Pen[] labelPens = new[]{new Pen(greyBorders ? Color.Gray : General.SetBrightness(labelBrushes[0].Color, 1.15)), new Pen(greyBorders ? Color.Gray : General.SetBrightness(labelBrushes[1].Color, 1.15)), new Pen(greyBorders ? Color.Gray : General.SetBrightness(labelBrushes[2].Color, 1.15))};
                // The first label shows dist[source, target], the second the text from GetCapInfo, and the
                // third the edge's flow.
                string[] labelTexts = new[]{labelRects[0].IsEmpty ? "" : graph.dist[source, target].ToString(), labelRects[1].IsEmpty ? "" : GetCapInfo(source, target), labelRects[2].IsEmpty ? "" : GetFlowInfo(source, target)};
                q = 0;
                while (q < 3) {
                    if (!labelRects[q].IsEmpty) {
                        // EdgesStyle 1 gives a rectangle background and 2 an ellipse. Any other
                        // value draws only the text, inset by 2 pixels.
                        switch (frmMain.PrefGUI.EdgesStyle) {
                        case 1:
                        g.FillRectangle(labelBrushes[q], labelRects[q].X, labelRects[q].Y, labelRects[q].Width, labelRects[q].Height);
                        g.DrawRectangle(labelPens[q], labelRects[q].X, labelRects[q].Y, labelRects[q].Width, labelRects[q].Height);
                        break;
                        case 2:
                        g.FillEllipse(labelBrushes[q], labelRects[q].X, labelRects[q].Y, labelRects[q].Width, labelRects[q].Height);
                        g.DrawEllipse(labelPens[q], labelRects[q].X, labelRects[q].Y, labelRects[q].Width, labelRects[q].Height);
                        break;
                        }
                        g.DrawString(labelTexts[q], fontEdge, Brushes.Black, labelRects[q].X + 2, labelRects[q].Y + 2);
                    }
                    q++;
                }
                // The three brushes and three pens are disposed here. The pen and arrow brush of
                // the line branch are disposed at the end of that branch.
                for (q = 0; q < 3; q++) {
                    labelBrushes[q].Dispose();
                    labelPens[q].Dispose();
                }
            }
        }
    }
}
