/*
 * Runs the graph algorithms chosen from the menu, draws their steps, and handles view switching,
 * zoom, scrolling, toolbar commands and in-place editing for the main window. Each algorithm
 * handler calls StartAlgorithm to lock editing and start the clock, then calls the graph routine
 * directly on the UI thread, then calls EndAlgorithm to show timing and results and unlock the
 * editor. AlgoProgress draws one step from the arrays passed to it onto the off-screen
 * grMain/imgMain and copies that image to the view. The Pause field, the auto-step timer and the
 * Pause, Next and Stop buttons together set the pacing between steps. The algoRunning flag ties
 * EndAlgorithm and frmMain_Closing together, so closing during a run first stops the run and then
 * finishes the close.
 */
namespace Graph_Magics
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Text;

    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Puts the window into running mode for algorithm id algo. The id is stored in AlgoType
        /// and picks the display name from AlgoDesc.NameByIndex. Editing, the second toolbar and
        /// the Edit menu are disabled, and the status bar is swapped for the algorithm panel
        /// pnlAlgo.
        /// </summary>
        private void StartAlgorithm(int algo)
        {
            AlgoType = algo;
            // AlgoTimeStop is cleared so that EndAlgorithm adds the last timing interval, unless
            // the run is paused at that point.
            AlgoTimeStop = false;
            SetEditingEnabled(false);
            this.lblTime.Visible = false;
            this.algoName = this.AlgoDesc.NameByIndex[AlgoType];

            lblStatus.Text = this.algoName;
            lblAlgoName.ForeColor = Color.Red;
            lblAlgoName.Text = algoName + " >> IN PROGRESS >>";
            this.txtDataAlgoResult.Text = "";
            lblResultTitle.Text = "RESULT";
            lblResultTitle.ForeColor = Color.Black;
            ShowEditor(false);

            this.algoRunning = true;
            this.ToolBar2.Enabled = this.EditMenu.Enabled = false;

            // EndProcess is cleared before the run. The Stop button and frmMain_Closing set it,
            // and EndAlgorithm reads it to choose between RESULT and EXECUTION INTERRUPTED.
            graph.EndProcess = false;
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Both counters start at 0. algoStep numbers the saved frame files, and algoFrameDrawn
            // stays 0 until a step has been drawn.
            algoFrameDrawn = algoStep = 0;
            Pause = 0;
            // The button text also serves as the pause state: EndAlgorithm and AlgoProgress
            // compare it with "Continue", so it must read "Pause" when a run starts.
            this.btnAlgoPause.Text = "Pause";
            ignoreChange = true;
            this.algoProgressBar.Value = 0;
            this.StatusBar1.Visible = false;
            pnlAlgo.Visible = true;
            // The graph is repainted and pending messages are pumped before algoStartTicks is
            // taken, so this setup is not counted in the elapsed time.
            this.RepaintGraph(0, DR_HIGH_OFF);
            System.Windows.Forms.Application.DoEvents();

            // The timer interval is taken from the delay preference only when steps are shown.
            // AlgoProgress starts the timer only under the same ShowAlgo condition.
            if (ShowAlgo)
                tmrAlgoAuto.Interval = PrefGUI.Delay;

            // Time is kept in DateTime ticks of 100 ns. algoElapsedTicks holds the time already
            // banked, and algoStartTicks marks the start of the interval now running.
            algoElapsedTicks = 0;
            this.algoStartTicks = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Leaves running mode after the graph routine returns. It computes the elapsed time,
        /// re-enables the editing controls, formats graph.strResult into the result box and
        /// repaints the view.
        /// </summary>
        private void EndAlgorithm()
        {
            // When no run is in progress (algoRunning false), the run has been cancelled by closing, so the
            // close path in frmMain_Closing is finished instead of showing results.
            if (!algoRunning)
            { this.frmMain_Closing(null, null); return; }

            algoRunning = false;
            if (graph.EndProcess) { lblResultTitle.Text = "EXECUTION INTERRUPTED"; lblResultTitle.ForeColor = Color.Red; }
            else { lblResultTitle.Text = "RESULT"; lblResultTitle.ForeColor = Color.Black; }
            // When timing was stopped or the run is paused, algoElapsedTicks already holds the running total, so
            // the last interval is added only while the clock is still running.
            if (!this.AlgoTimeStop && this.btnAlgoPause.Text != "Continue")
                this.algoElapsedTicks += DateTime.Now.Ticks - this.algoStartTicks;
            // Seconds are truncated, then rounded up only past 750 ms. For 2.8 s that gives 2,
            // plus 1 for the 800 ms, so 3. For 2.7 s the result stays 2.
            TimeSpan time = new TimeSpan(algoElapsedTicks);
            int sec = (int)time.TotalSeconds;
            if (time.Milliseconds > 750) sec++;
            lblTime.Text = "( Time Elapsed - " + sec.ToString() + " sec.)";
            lblTime.Visible = true;

            this.ToolBar2.Enabled = this.EditMenu.Enabled = true;
            this.tmrAlgoAuto.Stop();
            SetEditingEnabled(true);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Default;
            lblAlgoName.ForeColor = Color.Black;
            lblAlgoName.Text = algoName;
            General.FormatText(graph.strResult, this.txtDataAlgoResult);
            pnlAlgo.Visible = false;
            this.StatusBar1.Visible = true;
            // The results view opens only when the routine set mrez2 or nrez above 0 and
            // laycur.ShowProcess is off. Otherwise UpdateEditingState restores the editing
            // controls.
            if (((graph.mrez2 > 0) || (graph.nrez > 0)) && !laycur.ShowProcess)
            {
                this.miShowResults_Click(null, null);
                this.ShowEditor(false);
            }
            else
                this.UpdateEditingState();
            System.Windows.Forms.Application.DoEvents();

            // The final view is drawn after DoEvents. With frame export on, it is also saved as
            // final.gif in the current directory.
            this.RepaintGraph(1, DR_VIEW);
            if (this.saveAlgoFrames) imgMain.Save("final.gif", System.Drawing.Imaging.ImageFormat.Gif);
            // ignoreChange stays true for the whole run and is cleared only here, after the last
            // repaint.
            ignoreChange = false;
        }

        /// <summary>
        /// Pumps pending window messages so the window keeps responding while a routine runs, then
        /// maps graph.progress onto the progress bar.
        /// </summary>
        public void Progress()
        {
            System.Windows.Forms.Application.DoEvents();
            // Values above 1000000 pin the bar at MaxN. Otherwise the value is an integer division
            // by MaxN, so any progress below MaxN shows as 0.
            if (graph.progress > 1000000)
                algoProgressBar.Value = MaxN;
            else
                algoProgressBar.Value = graph.progress / MaxN;
            // Update repaints the bar at once instead of waiting for the next paint message.
            algoProgressBar.Update();
        }

        /// <summary>
        /// Draws one step of the running algorithm. algo fixes the layout of objs, and each case
        /// casts the objs entries by position, so the caller's order and types must match that case
        /// or the casts throw. Only 1, 2, 3, 4, 9, 10, 11 and 12 have drawing cases. Any other
        /// value skips the switch and runs only the shared tail, which copies the image to the
        /// view, counts the step, saves frame files and arms the step timer.
        /// </summary>
        public void AlgoProgress(int algo, params object[] objs)
        {
            int i, j = 0, w, f, k, n, s, x, y;
            int[] algoNodes;
            byte[] nodeState;
            StringBuilder sb;

            // The empty starting frame is saved once, before the first step, only when frame
            // export (saveAlgoFrames) is on.
            if (this.saveAlgoFrames && (this.algoStep == 0)) this.imgMain.Save("0000.gif", System.Drawing.Imaging.ImageFormat.Gif);
            switch (algo)
            {
                // Shortest-path frame. objs[0..7] are the vertex list, two ints, the path lengths,
                // the predecessor indices cameFrom, the edge count of each path, the vertex
                // states, and nlast, the index of the vertex drawn on top.
                case 1:
                    algoNodes = (int[])objs[0];
                    y = (int)objs[1];
                    int destIndex = (int)objs[2];
                    long[] pathLengths = (long[])objs[3];
                    int[] cameFrom = (int[])objs[4];
                    int[] pathEdgeCounts = (int[])objs[5];
                    nodeState = (byte[])objs[6];
                    int nlast = (int)objs[7];
                    k = pathLengths.Length;

                    grMain.Clear(this.pnlMain.BackColor);
                    this.algoFrameDrawn = 1;
                    // mrez ends as the largest path edge count, but at least 1, and mrez2 and nrez
                    // copy it. For example, edge counts 0, 2 and 3 give 3. nrez then sets the
                    // range of vertex indices below.
                    graph.mrez = 1;
                    for (i = 0; i < k; i++)
                        if (graph.mrez < pathEdgeCounts[i])
                            graph.mrez = pathEdgeCounts[i];
                    graph.mrez2 = graph.mrez;
                    graph.nrez = graph.mrez;
                    // The first pass draws every edge of the whole graph with index 10002,
                    // labelled with its endpoints' path lengths.
                    for (i = 0; i < graph.n; i++)
                        for (j = 0; j < graph.n; j++)
                        {
                            if (graph.map[i, j] > 0)
                            {
                                w = GetArrowType(i, j);
                                // Undirected edges are kept in both map[i,j] and map[j,i]; drawing
                                // only j >= i when GetArrowType returns 0 keeps each such edge from being
                                // drawn twice.
                                if ((w != 0) || (j >= i))
                                    this.DrawEdge(i, j, 10002, w, false, grMain,
                                        (pathLengths[i] == lINF) ? "Inf" : Convert.ToString(pathLengths[i]),
                                        (pathLengths[j] == lINF) ? "Inf" : Convert.ToString(pathLengths[j]));
                            }
                        }
                    // The second pass overdraws the predecessor chain of each entry, so an edge
                    // shared by several paths ends with the index from the last path that covers
                    // it.
                    for (i = 0; i < k; i++)
                    {
                        j = i;
                        // Walk back along cameFrom from node i for pathEdgeCounts[i] steps, colouring each
                        // edge by its depth so that earlier edges on the path get lower colour
                        // indices.
                        for (n = pathEdgeCounts[i]; n >= 1; n--)
                        {
                            // cameFrom holds positions in algoNodes, so both ends are translated
                            // to graph vertices before drawing. For a path of 3 edges, the first
                            // edge walked back from i gets index 3 - 3 + 3 = 3, and the third gets
                            // 5.
                            s = algoNodes[cameFrom[j]];
                            x = algoNodes[j];
                            this.DrawEdge(s, x, pathEdgeCounts[i] - n + 3, GetArrowType(x, s), false, grMain,
                                Convert.ToString(pathLengths[cameFrom[j]]), Convert.ToString(pathLengths[j]));
                            j = cameFrom[j];
                        }
                    }
                    // Edges are drawn again with DrawEdge's flag set to true only when edge
                    // weights are shown. This pass comes after the path edges, so what it draws
                    // lies on top of them.
                    if (laycur.EdgeWeights != 0)
                    {
                        for (i = 0; i < graph.n; i++)
                        {
                            for (j = 0; j < graph.n; j++)
                            {
                                if (graph.map[i, j] > 0)
                                {
                                    w = GetArrowType(i, j);
                                    if ((w != 0) || (j >= i))
                                        this.DrawEdge(i, j, 20000, w, true, grMain,
                                            (pathLengths[i] == lINF) ? "Inf" : Convert.ToString(pathLengths[i]),
                                            (pathLengths[j] == lINF) ? "Inf" : Convert.ToString(pathLengths[j]));
                                }
                            }
                        }
                    }
                    // Vertices are drawn in SortedZOrder, so later entries cover earlier ones. A
                    // state-1 vertex gets nrez + 2 minus its path's edge count; with nrez 3, a
                    // vertex whose path has two edges gets 3. A state-0 vertex with a finite
                    // length gets 20000, and every other vertex is shown as Inf with 20001.
                    for (i = 0; i < graph.n; i++)
                    {
                        j = graph.SortedZOrder[i];
                        if ((nodeState[j] == 0) && (pathLengths[j] < lINF))
                            this.DrawNode(j, grMain, 20000, Convert.ToString(pathLengths[j]));
                        else if (nodeState[j] == 1)
                            this.DrawNode(j, grMain, graph.nrez + 2 - pathEdgeCounts[j], Convert.ToString(pathLengths[j]));
                        else
                            this.DrawNode(j, grMain, 20001, "Inf");
                    }
                    // The vertex at nlast is redrawn last with index 10002, so it stays above
                    // every other vertex.
                    this.DrawNode(algoNodes[nlast], grMain, 10002, Convert.ToString(pathLengths[nlast]));
                    break;
                // Spanning-tree frame. distance, parent and nodeState in objs[0..2] are indexed by
                // position in algoNodes (objs[3]), not by graph vertex, and parent holds such
                // positions too.
                case 2:
                    long[] distance = (long[])objs[0];
                    int[] parent = (int[])objs[1];
                    nodeState = (byte[])objs[2];
                    algoNodes = (int[])objs[3];
                    int[] algoIndex = new int[graph.n];
                    for (i = 0; i < algoIndex.Length; i++) algoIndex[i] = -1;
                    // algoIndex maps a graph vertex to its index in algoNodes; -1 marks vertices that
                    // are not part of this run.
                    for (i = 0; i < algoNodes.Length; i++) algoIndex[algoNodes[i]] = i;

                    grMain.Clear(this.pnlMain.BackColor);
                    this.algoFrameDrawn = 1;
                    // Only pairs with j >= i are visited, so each pair of vertices is drawn once.
                    // Endpoints with state 0 are labelled Inf.
                    for (i = 0; i < algoNodes.Length; i++)
                        for (j = i; j < algoNodes.Length; j++)
                            if (graph.map[algoNodes[i], algoNodes[j]] != 0)
                                this.DrawEdge(algoNodes[i], algoNodes[j], 10002, 0, false, grMain,
                                    (nodeState[i] == 0) ? "Inf" : Convert.ToString(distance[i]),
                                    (nodeState[j] == 0) ? "Inf" : Convert.ToString(distance[j]));
                    // The edge from each vertex to its parent is overdrawn with 10000 for state 1
                    // and 10001 for state 2. Entries with parent -1 are skipped, and other states
                    // draw nothing.
                    for (i = 0; i < algoNodes.Length; i++)
                    {
                        if (parent[i] != -1)
                        {
                            if (nodeState[i] == 1)
                                this.DrawEdge(algoNodes[i], algoNodes[parent[i]], 10000, 0, false, grMain,
                                    Convert.ToString(distance[i]), Convert.ToString(distance[i]));
                            else if (nodeState[i] == 2)
                                this.DrawEdge(algoNodes[i], algoNodes[parent[i]], 10001, 0, false, grMain,
                                    Convert.ToString(distance[i]), Convert.ToString(distance[i]));
                        }
                    }
                    // With edge weights shown, an edge touching a state-0 vertex uses 20000 and
                    // any other edge uses 10001.
                    if (laycur.EdgeWeights != 0)
                    {
                        for (i = 0; i < algoNodes.Length; i++)
                        {
                            for (j = i; j < algoNodes.Length; j++)
                                if (graph.map[algoNodes[i], algoNodes[j]] != 0)
                                    this.DrawEdge(algoNodes[i], algoNodes[j], (nodeState[i] == 0 || nodeState[j] == 0) ? 20000 : 10001, 0, true, grMain,
                                        (nodeState[i] == 0) ? "Inf" : Convert.ToString(distance[i]),
                                        (nodeState[j] == 0) ? "Inf" : Convert.ToString(distance[j]));
                        }
                    }
                    // Vertices outside this run have algoIndex -1 and are not drawn at all,
                    // because the canvas was cleared at the start of the frame.
                    for (i = 0; i < graph.n; i++)
                    {
                        j = graph.SortedZOrder[i];
                        k = algoIndex[j];
                        if (k >= 0)
                        {
                            if (nodeState[k] == 1)
                                this.DrawNode(algoNodes[k], grMain, 20000, Convert.ToString(distance[k]));
                            else if (nodeState[algoIndex[j]] == 2)
                                this.DrawNode(algoNodes[k], grMain, 10001, Convert.ToString(distance[k]));
                            else
                                this.DrawNode(algoNodes[k], grMain, 20001, "Inf");
                        }
                    }
                    break;
                // objs[0] lists vertices whose first k entries form the chosen set, and objs[2] is
                // q. The canvas is not cleared here, so only the vertices are redrawn over the
                // previous image.
                case 3:
                case 4:
                    #region Max Independent Set, Max Clique
                    // nodeState is allocated fresh for each frame and indexed by graph vertex, so
                    // marks from an earlier step never carry over.
                    nodeState = new byte[graph.n];
                    algoNodes = (int[])objs[0];
                    k = (int)objs[1];
                    int q = (int)objs[2];
                    // Chosen vertices get colour 10000 + q; the others get 1, because nodeState is 0 for
                    // them.
                    for (i = 0; i < k; i++) nodeState[algoNodes[i]] = 1;
                    for (i = 0; i < graph.n; i++)
                        this.DrawNode(graph.SortedZOrder[i], grMain, nodeState[graph.SortedZOrder[i]] * (9999 + q) + 1, "");
                    #endregion
                    break;
                // Flow frame. objs holds the vertex list, the source and sink indices, and the
                // flow edges, whose p1 and p2 are positions in algoNodes. It also holds the route
                // as indices into that edge array, and n, the route length.
                case 9:
                case 10: // Minimum Cost Maximum Flow
                    #region Maximum Flow
                    algoNodes = (int[])objs[0];
                    int sourceIndex = (int)objs[1];
                    int sinkIndex = (int)objs[2];
                    Graph.flux_muchie[] flowEdges =
                        (Graph.flux_muchie[])objs[3];
                    int[] route = (int[])objs[4];
                    int[] pathPosition = new int[graph.n];
                    n = (int)objs[5];

                    grMain.Clear(this.pnlMain.BackColor);
                    // The base graph is drawn first, then every flow edge over it with index 10002
                    // and an arrow type derived from map.
                    this.DrawBaseGraph(grMain, 1, false);
                    k = algoNodes.Length;

                    for (i = 0; i < flowEdges.Length; i++)
                    {
                        s = algoNodes[flowEdges[i].p1];
                        x = algoNodes[flowEdges[i].p2];
                        f = 0;
                        // The arrow type f is 1 when map is 1 one way and -1 the other way, 3 when
                        // map[s,x] is 2, and 0 otherwise. Path edges below use the same rule.
                        if ((graph.map[s, x] == 1) && (graph.map[x, s] == -1)) f = 1;
                        else if (graph.map[s, x] == 2) f = 3;
                        this.DrawEdge(s, x, 10002, f, false, grMain, "", "");
                    }
                    // mrez2 is set to the route length n here and nrez to n + 1 further down.
                    // EndAlgorithm checks these values to decide whether to open the results.
                    graph.mrez2 = n;
                    s = 0;
                    w = algoNodes[sourceIndex];
                    // The path is rebuilt backwards from the sink sourceIndex. Each edge of the
                    // augmenting path moves w to the endpoint that was not yet reached and numbers
                    // that vertex by its position on the path.
                    pathPosition[w] = n + 2;
                    // With n = 3, the starting vertex gets 5, and the vertices reached through
                    // route[2], route[1] and route[0] get 4, 3 and 2. The path edges take indices
                    // 5, 4 and 3.
                    for (i = n - 1; i >= 0; i--)
                    {
                        s = algoNodes[flowEdges[route[i]].p1];
                        x = algoNodes[flowEdges[route[i]].p2];
                        if (x == w) w = s;
                        else
                            w = x;
                        pathPosition[w] = i + 2;
                        f = 0;
                        if ((graph.map[s, x] == 1) && (graph.map[x, s] == -1)) f = 1;
                        else if (graph.map[s, x] == 2) f = 3;
                        this.DrawEdge(s, x, 3 + i, f, false, grMain, "", "");
                    }
                    // The second DrawBaseGraph call, with true, runs after the path edges, so what
                    // it draws lies above them.
                    this.DrawBaseGraph(grMain, 1, true);
                    // nrez is one more than the path length so the vertex colour index pathPosition + 1
                    // stays inside the palette.
                    graph.nrez = n + 1;
                    // Vertices off the route keep pathPosition 0 and so are drawn with index 1.
                    for (i = 0; i < graph.n; i++)
                    {
                        j = graph.SortedZOrder[i];
                        this.DrawNode(j, grMain, pathPosition[j] + 1, "");
                    }

                    #endregion
                    break;
                // Min-cut frame. Entries of algoNodes flagged nonzero in objs[1] are drawn with
                // 10000, and every other vertex with 1.
                case 11: // Min Cut
                    #region Min Cut
                    nodeState = new byte[graph.n];
                    algoNodes = (int[])objs[0];
                    byte[] reachable = (byte[])objs[1];
                    for (i = 0; i < reachable.Length; i++)
                        if (reachable[i] != 0)
                            nodeState[algoNodes[i]] = 1;
                    grMain.Clear(this.pnlMain.BackColor);
                    this.DrawBaseGraph(grMain, 1, false);
                    this.DrawBaseGraph(grMain, 1, true);
                    // Here vertices are drawn in plain index order, not in SortedZOrder.
                    for (i = 0; i < nodeState.Length; i++)
                        this.DrawNode(i, grMain, (nodeState[i] == 0) ? 1 : 10000, "");
                    #endregion
                    break;
                // Flood-fill frame. objs[1] gives a room number for each entry of algoNodes, with
                // 0 for none, and objs[2] is the position f of the vertex drawn on top.
                case 12: // Flood Fill
                    #region Flood Fill
                    algoNodes = (int[])objs[0];
                    short[] nrooms = (short[])objs[1];
                    short[] roomOfVertex = new short[graph.n];
                    f = (int)objs[2];
                    k = algoNodes.Length;

                    grMain.Clear(this.pnlMain.BackColor);
                    this.DrawBaseGraph(grMain, 10002, false);
                    // x becomes the highest room number, and mrez2 and nrez are set from it to fix
                    // the range of indices.
                    x = 0;
                    for (i = 0; i < k; i++)
                    {
                        roomOfVertex[algoNodes[i]] = nrooms[i];
                        x = Math.Max(x, nrooms[i]);
                    }
                    graph.mrez2 = x;
                    graph.nrez = x + 1;
                    // Every ordered pair is checked, so an edge between two vertices that both
                    // have a room is drawn once from each side. Its index falls as the higher room
                    // number rises: with x = 4, rooms 1 and 3 give 4 + 2 - 3 = 3.
                    for (i = 0; i < k; i++)
                        for (n = 0; n < k; n++)
                            if (i != n && nrooms[i] > 0 && nrooms[n] > 0 && graph.map[algoNodes[i], algoNodes[n]] > 0)
                                this.DrawEdge(algoNodes[i], algoNodes[n], x + 2 - Math.Max(nrooms[i], nrooms[n]), GetArrowType(algoNodes[i], algoNodes[n]), false, grMain, "", "");
                    this.DrawBaseGraph(grMain, 10002, true);
                    for (i = 0; i < k; i++)
                        for (n = 0; n < k; n++)
                            if (i != n && nrooms[i] > 0 && nrooms[n] > 0 && graph.map[algoNodes[i], algoNodes[n]] > 0)
                                this.DrawEdge(algoNodes[i], algoNodes[n], x + 2 - Math.Max(nrooms[i], nrooms[n]), GetArrowType(algoNodes[i], algoNodes[n]), true, grMain, "", "");
                    // A vertex with a room gets x + 4 minus its room number: with x = 4, room 1
                    // gives 7 and room 4 gives 4. A vertex without a room gets 20000.
                    for (i = 0; i < graph.n; i++)
                    {
                        j = graph.SortedZOrder[i];
                        this.DrawNode(j, grMain, (roomOfVertex[j] == 0) ? 20000 : x + 3 - roomOfVertex[j] + 1, "");
                    }
                    // The vertex at position f of algoNodes is drawn last with 10002, so it lies
                    // above the rest.
                    this.DrawNode(algoNodes[f], grMain, 10002, "");
                    #endregion
                    break;
            }

            // An empty text is formatted into the result box, which clears it on every step. The
            // final result is written by EndAlgorithm.
            sb = new StringBuilder("");
            General.FormatText(sb.ToString(), this.txtDataAlgoResult);
            // The frame is built entirely on grMain and then copied to the view with one DrawImage
            // call.
            grView.DrawImage(imgMain, 0, 0);
            System.Windows.Forms.Application.DoEvents();
            algoStep++;
            if (this.saveAlgoFrames)
            {
                // File names are zero-padded from the left. Step 7 gives 0007.gif, 42 gives
                // 0042.gif and 123 gives 0123.gif. From algoStep MaxN on, no zero is added.
                String fileP = algoStep + ".gif";
                if (algoStep >= MaxN) i = 0;
                else if (algoStep >= 100) i = 1;
                else if (algoStep >= 10) i = 2;
                else i = 3;
                for (; i > 0; i--) fileP = "0" + fileP;
                // algoFrameDrawn is 0 only before the first frame is drawn, so the blank first pass is never
                // written as a frame file.
                if (algoFrameDrawn > 0) imgMain.Save(fileP, System.Drawing.Imaging.ImageFormat.Gif);
            }
            algoFrameDrawn = 1;
            // Pause is raised to 1000000 after a frame is drawn, and the auto timer is started
            // unless the run is paused. The timer tick, Next, Stop and Continue each set Pause
            // back to 0.
            if ((Pause == 0) && ShowAlgo)
            {
                Pause = 1000000;
                if (this.btnAlgoPause.Text != "Continue")
                    this.tmrAlgoAuto.Start();
            }
        }

        /// <summary>
        /// Stop clears Pause and stops the timer as Next does, and it also sets graph.EndProcess.
        /// </summary>
        private void btnAlgoStop_Click(object sender, System.EventArgs e)
        {
            tmrAlgoAuto.Stop();
            Pause = 0;
            graph.EndProcess = true;
        }

        /// <summary>
        /// Toggles between pausing and continuing, using the button text as the state. Continue
        /// clears Pause but does not restart the timer; AlgoProgress starts it again after the next
        /// frame.
        /// </summary>
        private void btnAlgoPause_Click(object sender, System.EventArgs e)
        {
            if (btnAlgoPause.Text == "Pause")
            {
                btnAlgoPause.Text = "Continue";
                tmrAlgoAuto.Enabled = false;
                Pause = 1000000;
                // Time spent paused is left out: the running interval is banked into algoElapsedTicks here, and
                // algoStartTicks is reset when the run continues.
                algoElapsedTicks += DateTime.Now.Ticks - algoStartTicks;
            }
            else
            {
                algoStartTicks = DateTime.Now.Ticks;
                btnAlgoPause.Text = "Pause";
                Pause = 0;
            }
        }

        /// <summary>
        /// Next clears Pause at once instead of waiting for the timer tick.
        /// </summary>
        private void btnAlgoNext_Click(object sender, System.EventArgs e)
        {
            tmrAlgoAuto.Stop();
            Pause = 0;
        }

        /// <summary>
        /// Each tick clears Pause. The timer is started by AlgoProgress and stopped by Next, Stop,
        /// pausing and EndAlgorithm.
        /// </summary>
        private void tmrAlgoAuto_Tick(object sender, System.EventArgs e)
        {
            Pause = 0;
        }

        /// <summary>
        /// The open editors move by the opposite of the scroll change, so they stay over the same
        /// spot in the graph: going from 100 to 130 shifts them 30 pixels left. Nothing happens
        /// when the value is unchanged, and the canvas is repainted only while pnlMain is enabled.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (laycur.scrollx != hScrollBar1.Value)
            {
                if (txtEdgeLabel.Visible) txtEdgeLabel.Left -= hScrollBar1.Value - laycur.scrollx;
                if (txtNodeName.Visible) txtNodeName.Left -= hScrollBar1.Value - laycur.scrollx;
                laycur.scrollx = hScrollBar1.Value;
                this.ShowOffset(laycur.scrollx, laycur.scrolly);
                if (this.pnlMain.Enabled)
                    this.RepaintGraph(1, DR_VIEW);
            }
        }

        /// <summary>
        /// On the vertical axis, the editors move up by the increase in the scroll value.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (laycur.scrolly != vScrollBar1.Value)
            {
                if (txtEdgeLabel.Visible) txtEdgeLabel.Top -= vScrollBar1.Value - laycur.scrolly;
                if (txtNodeName.Visible) txtNodeName.Top -= vScrollBar1.Value - laycur.scrolly;
                laycur.scrolly = vScrollBar1.Value;
                this.ShowOffset(laycur.scrollx, laycur.scrolly);
                if (this.pnlMain.Enabled)
                    this.RepaintGraph(1, DR_VIEW);
            }
        }

        /// <summary>
        /// Sets both scroll bars and both stored offsets to 0 in one chained assignment.
        /// </summary>
        private void ResetScrollOffsets()
        {
            laycur.scrollx = this.hScrollBar1.Value = laycur.scrolly = this.vScrollBar1.Value = 0;
        }

        /// <summary>
        /// Handles the form's Closing event. miExit and EndAlgorithm also call it directly, with e
        /// null. Settings are saved and graph.EndProcess is set on every call. Only a real Closing
        /// event passes CancelEventArgs, so only then can the close be cancelled. A direct call
        /// with null during a run stops the run without cancelling anything.
        /// </summary>
        private void frmMain_Closing(object sender, System.EventArgs e)
        {
            this.my();
            this.SaveSettings();
            Pause = 0;
            graph.EndProcess = true;
            // On the first request during a run, only the run is stopped and the window is kept
            // open; algoRunning is cleared so EndAlgorithm then calls back here to finish closing.
            if (algoRunning)
            {
                algoRunning = false;
                if (e != null) ((System.ComponentModel.CancelEventArgs)e).Cancel = true;
            }
            else
            {
                // Outside a run, the graph and undo references are dropped and the form is
                // disposed.
                graph = null;
                this.undo = null;
                this.Dispose(true);
            }
        }

        /// <summary>
        /// In the split view, the data panel's height is capped so that at least B50AA plus the
        /// splitter height of the drawing height stays above it.
        /// </summary>
        private void frmMain_Resize(object sender, System.EventArgs e)
        {
            if (View == 3)
            {
                if (pnlMonitor.Height > GetDrawingHeight() - B50AA - splitter1.Height)
                    pnlMonitor.Height = GetDrawingHeight() - B50AA - splitter1.Height;
            }
            // ignoreChange is cleared for the duration of the relayout and then put back to its old
            // value, because UpdateScrollBars is called with it off.
            bool r = ignoreChange;
            ignoreChange = false;
            this.UpdateScrollBars(false);
            ignoreChange = r;
        }

        /// <summary>
        /// Sizes the scroll bars for the initial window.
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            this.UpdateScrollBars(false);
        }

        /// <summary>
        /// Exit runs the same close path as the Closing event. It passes e as null, so nothing is
        /// cancelled.
        /// </summary>
        private void miExit_Click(object sender, System.EventArgs e)
        {
            this.frmMain_Closing(this.miExit, null);
        }

        /// <summary>
        /// The view menu items map to View codes 1 for graph, 3 for graph and data, 2 for data, and
        /// 4 for description.
        /// </summary>
        private void miViewModeGraph_Click(object sender, System.EventArgs e)
        {
            this.SetView(1);
        }

        private void miViewModeGraphData_Click(object sender, System.EventArgs e)
        {
            this.SetView(3);
        }

        private void miViewModeData_Click(object sender, System.EventArgs e)
        {
            this.SetView(2);
        }

        private void miViewModeDescription_Click(object sender, System.EventArgs e)
        {
            this.SetView(4);
        }

        /// <summary>
        /// Dispatches toolbar clicks by the string in each button's Tag, mostly to the matching
        /// menu handler, and tags not listed are ignored. Pointer, Add and Pan set editMode to 1, 2
        /// and 3, which UpdateEditModeButtons mirrors in the toolbar.
        /// </summary>
        private void HandleToolbarClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch (e.Button.Tag.ToString())
            {
                case "New":
                    this.NewGraph_Click(this.miFileNew, null);
                    break;
                case "Open":
                    this.btnOpen_Click(this.miFileOpen, null);
                    break;
                case "Save":
                    this.miFileSave_Click(this.miFileSave, null);
                    break;
                case "Pointer":
                    this.pnlMain.Cursor = System.Windows.Forms.Cursors.Arrow;
                    editMode = 1;
                    this.UpdateEditModeButtons();
                    break;
                case "Add":
                    // With NodesLayout 1, Add only switches to add mode and the add cursor, and no
                    // vertex is created here. With layouts 2 to 5, a vertex is added at once and
                    // then placed by DoNodeLayout.
                    switch (laycur.NodesLayout)
                    {
                        case 1:
                            editMode = 2;
                            this.UpdateEditModeButtons();
                            this.pnlMain.Cursor = cursor_add;
                            break;
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            // The undo entry is recorded before the graph changes.
                            AddUndo((int)UnDo_Type.edges_changed, "Add Vertex");
                            int v = graph.AddNode(0, 0, 0, 0, (short)laycur.NodesStyle, General.NewNodeName(graph));
                            this.ShowCounting();
                            SizeF textSize = grView.MeasureString(Convert.ToString(graph.n), this.Font);
                            graph.nodes[v].TextW = (int)textSize.Width;
                            graph.nodes[v].TextH = (int)textSize.Height;
                            // The new vertex is copied into nodedata and registered in AllNodes
                            // and the selection before DoNodeLayout places it.
                            nodedata[v] = graph.nodes[v];
                            this.AllNodes.Add(v, v);
                            this.UnselectAll();
                            this.SelectNodes(v);
                            this.UpdateSelectionStatus();
                            this.lastNode = v;
                            this.DoNodeLayout();
                            // The placed position and the current style are written into every
                            // layout in lays, so the vertex has coordinates in each. graph.nodes
                            // is then updated from nodedata.
                            for (int q = 0; q < lays.Length; q++)
                            {
                                lays[q].PosX1[v] = nodedata[v].PosX1;
                                lays[q].PosX2[v] = nodedata[v].PosX2;
                                lays[q].PosY1[v] = nodedata[v].PosY1;
                                lays[q].PosY2[v] = nodedata[v].PosY2;
                                lays[q].styles[v] = (short)laycur.NodesStyle;
                            }
                            this.RecalculateBounds(true);
                            graph.nodes[v] = nodedata[v];
                            this.UpdateEditModeButtons();
                            this.RepaintGraph(1, DR_VIEW);
                            this.RefreshMatrixTables();
                            break;
                    }
                    break;
                case "Pan":
                    this.pnlMain.Cursor = System.Windows.Forms.Cursors.SizeAll;
                    editMode = 3;
                    this.UpdateEditModeButtons();
                    break;
                case "MatchName":
                    this.miSizeToNames_Click(null, null);
                    break;
                case "AddDirectedEdges":
                    AddDirectedEdges = !AddDirectedEdges;
                    break;
                case "ShowWeights":
                    this.miShowEdgeWeights_Click(null, null);
                    break;
                case "ShowCaps":
                    this.miShowEdgeCapacities_Click(null, null);
                    break;
                case "ShowLabels":
                    this.miShowEdgeFlow_Click(null, null);
                    break;
                case "ViewGraph":
                    this.miViewModeGraph_Click(null, null);
                    break;
                case "ViewGraphData":
                    this.miViewModeGraphData_Click(null, null);
                    break;
                case "ViewData":
                    this.miViewModeData_Click(null, null);
                    break;
                case "ViewDesc":
                    this.miViewModeDescription_Click(null, null);
                    break;
                case "ShowResults":
                    this.miShowResults_Click(null, null);
                    break;
                case "ShowTooltips":
                    this.miShowTooltips_Click(null, null);
                    break;
                case "StepByStep":
                    this.miStepByStep_Click(null, null);
                    break;
                case "ZoomIn":
                    this.ZoomNextClick(null, null);
                    break;
                case "ZoomOut":
                    this.ZoomPreviousClick(null, null);
                    break;
                case "Undo":
                    this.UndoClick(null, null);
                    break;
                case "Redo":
                    this.RedoClick(null, null);
                    break;
                case "Cut":
                    this.CutClick(null, null);
                    break;
                case "Copy":
                    this.CopyClick(null, null);
                    break;
                case "Paste":
                    this.PasteClick(null, null);
                    break;
            }
        }

        /// <summary>
        /// Menu checks and toolbar buttons are synced on every call, even when the view does not
        /// change. Panels are rearranged only when newView differs from View.
        /// </summary>
        private void SetView(int newView)
        {
            this.tbbViewGraph.Pushed = this.miViewModeGraph.Checked = (newView == 1);
            this.tbbViewData.Pushed = this.miViewModeData.Checked = (newView == 2);
            this.tbbViewGraphData.Pushed = this.miViewModeGraphData.Checked = (newView == 3);
            this.tbbViewDescription.Pushed = this.miViewModeDescription.Checked = (newView == 4);
            this.txtCellEditor.Visible = false;

            if (newView != View)
            {
                // The splitter is hidden first and shown again only for view 3.
                this.splitter1.Visible = false;
                int oldView = View;
                View = newView;
                if (View == 1)
                {
                    this.pnlMain.Visible = true;
                    this.pnlMonitor.Visible = false;
                    this.pnlDescription.Visible = false;
                    this.UpdateScrollBars(false);
                    this.RepaintGraph(2, DR_HIGH_OFF);
                }
                else if (View == 2)
                {
                    this.pnlMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.pnlMonitor.Visible = true;
                    this.pnlMain.Visible = false;
                    this.pnlDescription.Visible = false;
                    this.RefreshMatrices();
                }
                else if (View == 3)
                {
                    this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
                    this.pnlMonitor.Dock = System.Windows.Forms.DockStyle.Bottom;
                    this.splitter1.BringToFront();
                    // The split height is set only the first time view 3 is shown, and kept after
                    // that. It is half the drawing height minus the splitter, at least B50AA and
                    // at most the drawing height minus 50. A drawing height of 600 and a 4-pixel
                    // splitter give 296, when B50AA is at most that.
                    if (!splitHeightInitialized)
                        this.pnlMonitor.Height = Math.Min(Math.Max(this.GetDrawingHeight() / 2 - splitter1.Height, B50AA), this.GetDrawingHeight() - 50);
                    this.pnlMain.Visible = true;
                    this.pnlMonitor.Visible = true;
                    splitHeightInitialized = this.splitter1.Visible = true;
                    this.pnlDescription.Visible = false;
                    this.UpdateScrollBars(false);
                    this.RepaintGraph(2, DR_HIGH_OFF);
                    this.RefreshMatrices();
                }
                else if (View == 4)
                {
                    this.pnlDescription.Visible = true;
                    this.pnlMain.Visible = false;
                    this.pnlMonitor.Visible = false;
                }
                // Coming back from the data-only view redraws the canvas when matrix_changed is set.
                if ((oldView == 2) && (View == 1)&& this.matrix_changed)
                    this.RepaintGraph(1, DR_VIEW);
            }
        }

        /// <summary>
        /// View codes act as bit sets: 1 is the graph, 2 the matrices, 3 both, 4 the description.
        /// So View 3 makes both this method and IsMatrixViewShown return true.
        /// </summary>
        private bool IsGraphViewShown()
        {
            return ((View & 1) == 1);
        }

        private bool IsMatrixViewShown()
        {
            return ((View & 2) == 2);
        }

        private bool IsDescriptionViewShown()
        {
            return ((View & 4) == 4);
        }

        /// <summary>
        /// One of the three mode buttons is pushed for editMode 1, 2 or 3. Any other value leaves
        /// all three up.
        /// </summary>
        private void UpdateEditModeButtons()
        {
            this.btnSelectVertex.Pushed = (editMode == 1);
            this.tbbAddVertex.Pushed = (editMode == 2);
            this.tbbPan.Pushed = (editMode == 3);
        }

        /// <summary>
        /// Scroll offsets are scaled by the zoom ratio so the same part of the graph stays in view:
        /// going from zoom 1 to 2 turns scrollx 100 into 200. Fonts are rebuilt from the unscaled
        /// base fonts, so repeated zooms do not compound. Open editors are hidden and emptied,
        /// because their size and position depend on the old zoom.
        /// </summary>
        private void SetZoom(float newZoom)
        {
            // Menu item i is checked when zoomFactors[i] equals the new zoom, so the zoom submenu
            // and zoomFactors must be in the same order.
            for (int i = 0; i < zoomFactors.Length; i++)
                miViewZoom.MenuItems[i].Checked = (zoomFactors[i] == newZoom);
            laycur.scrollx = (int)(laycur.scrollx * newZoom / laycur.zoom);
            laycur.scrolly = (int)(laycur.scrolly * newZoom / laycur.zoom);
            laycur.zoom = newZoom;
            this.fontNode = General.SetFontSize(fontNodeBase, this.fontNodeBase.Size * newZoom);
            this.fontEdge = General.SetFontSize(fontEdgeBase, this.fontEdgeBase.Size * newZoom);
            this.StatusBarZoom.Text = Convert.ToString((int)Math.Round(newZoom * 100)) + "%";

            // Zooming in is allowed only below 16, and zooming out only above 0.125.
            this.tbbZoomIn.Enabled = (this.miZoomIn.Enabled = (newZoom < 16f));
            this.tbbZoomOut.Enabled = (this.miZoomOut.Enabled = (newZoom > 0.125));
            txtNodeName.Font = this.fontNode;
            txtEdgeLabel.Font = this.fontEdge;
            txtNodeName.Visible = false;
            txtEdgeLabel.Visible = false;
            txtNodeName.Text = txtEdgeLabel.Text = "";
            this.RecalculateBounds(true);
            this.RepaintGraph(1, DR_VIEW);
        }

        private void miZoomLevel_Click(object sender, System.EventArgs e)
        {
            // The clicked item's Index selects the factor, which relies on the same order between
            // the submenu and zoomFactors.
            this.SetZoom(this.zoomFactors[((System.Windows.Forms.MenuItem)sender).Index]);
        }

        /// <summary>
        /// Only factors whose zoomTicks entry is 1 act as stops. With zoomFactors in ascending
        /// order, the scan returns the nearest larger stop. If none is larger, the last factor is
        /// returned.
        /// </summary>
        private float GetNextZoomIn()
        {
            for (int i = 0; i < zoomFactors.Length; i++)
                if ((zoomFactors[i] > laycur.zoom) && (zoomTicks[i] == 1))
                    return zoomFactors[i];
            return zoomFactors[zoomFactors.Length - 1];
        }

        /// <summary>
        /// Scans downward for the nearest smaller stop, and falls back to the first factor when
        /// none is smaller.
        /// </summary>
        private float GetNextZoomOut()
        {
            for (int i = zoomFactors.Length - 1; i >= 0; i--)
                if ((zoomFactors[i] < laycur.zoom) && (zoomTicks[i] == 1))
                    return zoomFactors[i];
            return zoomFactors[0];
        }

        /// <summary>
        /// Enter commits the in-place edge editor for the edge from editEdgeFrom to editEdgeTo.
        /// editEdgeInfo 0 edits dist and 1 edits cap. Text that is not a whole number, or is
        /// negative, throws inside the try and is swallowed, so the old value stays. The editor
        /// still closes and the view repaints. Other keys are ignored.
        /// </summary>
        private void txtEdgeLabel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int w;
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (this.editEdgeInfo == 0)
                    {
                        w = Convert.ToInt32(txtEdgeLabel.Text);
                        if ((w < 0) || (w > Int32.MaxValue)) throw (new Exception());
                        // An undo entry is added only when the value actually changes. The reverse
                        // entry of dist is updated too, unless map[editEdgeFrom, editEdgeTo] is 2.
                        if (graph.dist[editEdgeFrom, editEdgeTo] != w)
                        {
                            AddUndo((int)UnDo_Type.edges_changed, "Change Edge Weight");
                            graph.dist[editEdgeFrom, editEdgeTo] = w;
                            if (graph.map[editEdgeFrom, editEdgeTo] != 2) graph.dist[editEdgeTo, editEdgeFrom] = w;
                        }
                    }
                    else if (this.editEdgeInfo == 1)
                    {
                        w = Convert.ToInt32(txtEdgeLabel.Text);
                        if ((w < 0) || (w > Int32.MaxValue)) throw (new Exception());
                        if (graph.cap[editEdgeFrom, editEdgeTo] != w)
                        {
                            AddUndo((int)UnDo_Type.edges_changed, "Change Edge Capacity");
                            // Capacity is written to both directions in one chained assignment,
                            // whatever map holds.
                            graph.cap[editEdgeTo, editEdgeFrom] = (graph.cap[editEdgeFrom, editEdgeTo] = w);
                        }
                    }
                }
                catch { }
                // editEdgeFrom is reset to -1 after the matrix cells are refreshed.
                this.UpdateMatrixCells(editEdgeFrom, editEdgeTo);
                editEdgeFrom = -1;
                txtEdgeLabel.Visible = false;
                txtEdgeLabel.Text = "";
                this.RepaintGraph(2, DR_VIEW);
            }
        }

        private void txtEdgeLabel_TextChanged(object sender, System.EventArgs e)
        {
            // The padding grows with zoom. At zoom 3 the box gets 6 extra pixels of width and
            // starts 3 pixels further left.
            System.Drawing.SizeF s = grView.MeasureString((txtEdgeLabel.Text.Length == 0) ? " " : txtEdgeLabel.Text, this.fontEdge);
            // The editor is sized to its text around the centre point editorCenterX, editorCenterY; a space is measured
            // when the box is empty so it never shrinks to zero width.
            txtEdgeLabel.SetBounds(editorCenterX - (int)Math.Round(s.Width) / 2 - 1 - Math.Max(1, (int)laycur.zoom), editorCenterY - (int)Math.Round(s.Height) / 2 - 3,
                (int)Math.Round(s.Width) + 4 + Math.Max(2, (int)(2 * laycur.zoom)), (int)Math.Round(s.Height) + 4);
        }

        /// <summary>
        /// A space is measured when the text is empty or ends with a newline, so a trailing empty
        /// line still adds height. Empty text matches both tests (LastIndexOf gives -1, and Length
        /// - 1 is -1), so two spaces are measured.
        /// </summary>
        private void txtNodeName_TextChanged(object sender, System.EventArgs e)
        {
            System.Drawing.SizeF s = grView.MeasureString(txtNodeName.Text + ((txtNodeName.Text.Length == 0) ? " " : "") +
                ((txtNodeName.Text.LastIndexOf("\n") == txtNodeName.Text.Length - "\n".Length) ? " " : ""), fontNode);
            txtNodeName.SetBounds(editorCenterX - (int)(s.Width / 2) - 2 - Math.Max(1, (int)laycur.zoom), editorCenterY - (int)(s.Height / 2) - 1 - Math.Max(1, (int)laycur.zoom),
                (int)s.Width + 4 + Math.Max(2, (int)(2 * laycur.zoom)), (int)s.Height + 4 + Math.Max(2, (int)(2 * laycur.zoom)));
        }

        /// <summary>
        /// Closes the vertex name editor for lastNode. When the text differs from the stored name,
        /// it records undo and writes the new name to both nodedata and graph.nodes.
        /// </summary>
        private void CommitNodeNameEdit()
        {
            bool nameChanged = (nodedata[lastNode].text.CompareTo(txtNodeName.Text) != 0);
            txtNodeName.Visible = false;
            if (nameChanged)
            {
                AddUndo(1, "Change Vertex Name");
                nodedata[lastNode].text = (graph.nodes[lastNode].text = txtNodeName.Text);
                System.Drawing.SizeF s = grView.MeasureString(txtNodeName.Text, this.fontNode);
                int w, h;
                // With SizeToName on, the vertex box is resized to the text plus 10 pixels,
                // keeping the old centre. X1 100, X2 160 and text width 30 give X1 110 and X2 150,
                // so the centre stays at 130. Style 3 uses the larger side for both width and
                // height.
                if (laycur.SizeToName)
                {
                    w = (int)Math.Round(s.Width);
                    h = (int)Math.Round(s.Height);
                    if (nodedata[lastNode].style == 3)
                        w = h = Math.Max(w, h);
                    nodedata[lastNode].PosX1 = (nodedata[lastNode].PosX1 + nodedata[lastNode].PosX2 - w) / 2 - 5;
                    nodedata[lastNode].PosX2 = nodedata[lastNode].PosX1 + w + 10;
                    nodedata[lastNode].PosY1 = (nodedata[lastNode].PosY1 + nodedata[lastNode].PosY2 - h) / 2 - 5;
                    nodedata[lastNode].PosY2 = nodedata[lastNode].PosY1 + h + 10;
                }
                // The measured text size is stored in both copies, whether or not the box was
                // resized.
                nodedata[lastNode].TextW = (int)s.Width;
                graph.nodes[lastNode].TextW = (int)s.Width;
                nodedata[lastNode].TextH = (int)s.Height;
                graph.nodes[lastNode].TextH = (int)s.Height;
            }
            txtNodeName.Text = "";
            // When the name changed, a relayout runs only if RecalculateBounds reports a change.
            if (nameChanged && (this.RecalculateBounds(false) != 0)) UpdateScrollBars(true);
            this.RepaintGraph(2, DR_VIEW);
        }

        /// <summary>
        /// Copies the list into an int array and reverses it. The list must hold only int values,
        /// or the ToArray conversion throws.
        /// </summary>
        private int[] ToReversedIntArray(System.Collections.ArrayList nodeList)
        {
            int[] reversed = (int[])nodeList.ToArray(typeof(int));
            System.Array.Reverse(reversed);
            return reversed;
        }
        /// <summary>
        /// Hashtable values come out in an unspecified order, so the reversed array has no
        /// particular vertex order.
        /// </summary>
        private int[] NodeTableToArray(System.Collections.Hashtable nodeTable)
        {
            int[] nodes = (int[])(new System.Collections.ArrayList(nodeTable.Values)).ToArray(typeof(int));
            System.Array.Reverse(nodes);
            return nodes;
        }
        /// <summary>
        /// The selection is cloned so that adding endpoints leaves SelectedNodes untouched. For
        /// example, flags 3 with selection {2, 5}, start 0 and end 7 yield the values 0, 2, 5 and 7
        /// in table order. Flags 0 uses the selection as it is.
        /// </summary>
        private int[] GetAlgorithmNodes(int endpointFlags)
        {
            if (SelectedNodes.Count > 1)
            {
                System.Collections.Hashtable selection = (System.Collections.Hashtable)SelectedNodes.Clone();
                // The bits of mnt ask for the start vertex (1) and the end vertex (2) to be added
                // to the selection. With one or no vertices selected, every vertex in AllNodes is used.
                if (((endpointFlags | 1) == endpointFlags) && (!selection.Contains(graph.StartNode)))
                    selection.Add(graph.StartNode, graph.StartNode);
                if (((endpointFlags | 2) == endpointFlags) && (!selection.Contains(graph.EndNode)))
                    selection.Add(graph.EndNode, graph.EndNode);
                return this.NodeTableToArray(selection);
            }
            else
                return this.NodeTableToArray(this.AllNodes);
        }
        /// <summary>
        /// Each algorithm handler follows the same three steps. The id passed to StartAlgorithm
        /// becomes AlgoType and names the run. The flags given to GetAlgorithmNodes say which
        /// endpoints join a partial selection: 3 for start and end, 1 for start only, 0 for none.
        /// </summary>
        private void miAlgoShortestPath_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(1);
            graph.ShortestPath(this.GetAlgorithmNodes(3), graph.StartNode, graph.EndNode);
            this.EndAlgorithm();
        }

        private void miAlgoAllShortestPaths_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(15);
            graph.AllShortestPaths(this.GetAlgorithmNodes(1), graph.StartNode);
            this.EndAlgorithm();
        }

        private void miAlgoEulerPath_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(8);
            graph.EulerPath(this.GetAlgorithmNodes(0), graph.StartNode);
            this.EndAlgorithm();
        }

        /// <summary>
        /// The path and circuit handlers share HamiltonianPath, and its boolean argument chooses
        /// the circuit.
        /// </summary>
        private void miAlgoHamiltonianPath_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(13);
            graph.HamiltonianPath(this.GetAlgorithmNodes(0), graph.StartNode, false);
            this.EndAlgorithm();
        }

        private void miAlgoHamiltonianCircuit_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(14);
            graph.HamiltonianPath(this.GetAlgorithmNodes(0), graph.StartNode, true);
            this.EndAlgorithm();
        }
        private void miAlgoChinesePostman_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(16);
            graph.CPP(this.GetAlgorithmNodes(0), graph.StartNode);
            this.EndAlgorithm();
        }

        private void miAlgoMinSpanTree_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(2);
            graph.MinSpanTree(this.GetAlgorithmNodes(0));
            this.EndAlgorithm();
        }

        private void miAlgoFloodFill_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(12);
            graph.FloodFill(this.GetAlgorithmNodes(1), graph.StartNode);
            this.EndAlgorithm();
        }

        private void miAlgoIsConnected_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(17);
            graph.IsConnected(this.GetAlgorithmNodes(0));
            this.EndAlgorithm();
        }

        private void miAlgoMaxIndependentSet_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(3);
            graph.MaxIndependentSet(this.GetAlgorithmNodes(0));
            this.EndAlgorithm();
        }

        private void miAlgoMaxClique_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(4);
            graph.MaxClique(this.GetAlgorithmNodes(0));
            this.EndAlgorithm();
        }

        private void miAlgoMedian_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(5);
            graph.Median(this.GetAlgorithmNodes(0));
            this.EndAlgorithm();
        }

        private void miAlgoCenter_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(6);
            graph.Center(this.GetAlgorithmNodes(0));
            this.EndAlgorithm();
        }

        private void miAlgoColoring_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(7);
            graph.GraphColoring(this.GetAlgorithmNodes(0));
            this.EndAlgorithm();
        }

        /// <summary>
        /// The flow and cut handlers pass flags 3, so both the start and end vertices join a
        /// partial selection.
        /// </summary>
        private void miAlgoMaxFlow_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(9);
            graph.MaxFlow(this.GetAlgorithmNodes(3), graph.StartNode, graph.EndNode);
            EndAlgorithm();
        }

        private void miAlgoMaxFlowMinCost_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(10);
            graph.MaxFlowMinCost(this.GetAlgorithmNodes(3), graph.StartNode, graph.EndNode);
            this.EndAlgorithm();
        }

        private void miAlgoMinCut_Click(object sender, System.EventArgs e)
        {
            this.StartAlgorithm(11);
            graph.MinCut(this.GetAlgorithmNodes(3), graph.StartNode, graph.EndNode);
            this.EndAlgorithm();
        }

        /// <summary>
        /// Sets the shape code of every selected vertex: 1 for rectangle, 2 for ellipse, 5 for
        /// rhombus. Any other sender keeps the default of 1.
        /// </summary>
        private void miVertexShape_Click(object sender, System.EventArgs e)
        {
            System.Collections.IDictionaryEnumerator selectionEnumerator = this.SelectedNodes.GetEnumerator();
            short s = 1;
            if (sender == miVertexShapeRectangle) s = 1;
            else if (sender == miVertexShapeEllipse) s = 2;
            else if (sender == miVertexShapeRhombus) s = 5;
            while (selectionEnumerator.MoveNext())
            {
                nodedata[(int)selectionEnumerator.Value].style = s;
                // While CurrentLayout is 0, the style is also written to the graph's own vertex record.
                if (CurrentLayout == 0) graph.nodes[(int)selectionEnumerator.Value].style = s;
            }
            this.RepaintGraph(1, DR_VIEW);
        }
    }
}
