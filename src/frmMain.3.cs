namespace Graph_Magics
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using System.Text;

    public partial class frmMain : System.Windows.Forms.Form
    {
        private void nf(int algo)
        {
            AlgoType = algo;
            AlgoTimeStop = false;
            ne(false);
            this.lblTime.Visible = false;
            this.mc = this.AlgoDesc.NameByIndex[AlgoType];

            lblStatus.Text = this.mc;
            hq.ForeColor = Color.Red;
            hq.Text = mc + " >> IN PROGRESS >>";
            this.txtDataAlgoResult.Text = "";
            kd.Text = "RESULT";
            kd.ForeColor = Color.Black;
            ShowEditor(false);

            this.lr = true;
            this.ToolBar2.Enabled = this.ce.Enabled = false;

            graph.EndProcess = false;
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            lu = algoStep = 0;
            Pause = 0;
            this.dz.Text = "Pause";
            ignoreChange = true;
            this.algoProgressBar.Value = 0;
            this.StatusBar1.Visible = false;
            pnlAlgo.Visible = true;
            this.RepaintGraph(0, -1);
            System.Windows.Forms.Application.DoEvents();

            if (ShowAlgo)
                tmrAlgoAuto.Interval = PrefGUI.Delay;

            lt = 0;
            this.ls = DateTime.Now.Ticks;
        }

        private void ng()
        {
            // When no run is in progress (lr false), the run has been cancelled by closing, so the
            // close path in nm is finished instead of showing results.
            if (!lr)
            { this.nm(null, null); return; }

            lr = false;
            if (graph.EndProcess) { kd.Text = "EXECUTION INTERRUPTED"; kd.ForeColor = Color.Red; }
            else { kd.Text = "RESULT"; kd.ForeColor = Color.Black; }
            // When timing was stopped or the run is paused, lt already holds the running total, so
            // the last interval is added only while the clock is still running.
            if (!this.AlgoTimeStop && this.dz.Text != "Continue")
                this.lt += DateTime.Now.Ticks - this.ls;
            TimeSpan time = new TimeSpan(lt);
            int sec = (int)time.TotalSeconds;
            // Round the whole seconds up only when the leftover fraction passes 750 ms; 2.8 s
            // shows 3 and 2.6 s shows 2.
            if (time.Milliseconds > 750) sec++;
            lblTime.Text = "( Time Elapsed - " + sec.ToString() + " sec.)";
            lblTime.Visible = true;

            this.ToolBar2.Enabled = this.ce.Enabled = true;
            this.tmrAlgoAuto.Stop();
            ne(true);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Default;
            hq.ForeColor = Color.Black;
            hq.Text = mc;
            General.FormatText(graph.strResult, this.txtDataAlgoResult);
            pnlAlgo.Visible = false;
            this.StatusBar1.Visible = true;
            if (((graph.mrez2 > 0) || (graph.nrez > 0)) && !laycur.ShowProcess)
            {
                this.showProcess_Click(null, null);
                this.ShowEditor(false);
            }
            else
                this.toggleInfoEdit();
            System.Windows.Forms.Application.DoEvents();

            this.RepaintGraph(1, 1);
            if (this.lx) imgMain.Save("final.gif", System.Drawing.Imaging.ImageFormat.Gif);
            ignoreChange = false;
        }

        public void Progress()
        {
            System.Windows.Forms.Application.DoEvents();
            // Progress above one million is taken as complete, so the bar is pinned at MaxN and
            // never divided past its range.
            if (graph.progress > 1000000)
                algoProgressBar.Value = MaxN;
            else
                algoProgressBar.Value = graph.progress / MaxN;
            algoProgressBar.Update();
        }

        public void AlgoProgress(int algo, params object[] objs)
        {
            int i, j = 0, w, f, k, n, s, x, y;
            int[] mnodes;
            byte[] f1;
            StringBuilder sb;

            // The empty starting frame is saved once, before the first step, only when frame
            // export (lx) is on.
            if (this.lx && (this.algoStep == 0)) this.imgMain.Save("0000.gif", System.Drawing.Imaging.ImageFormat.Gif);
            switch (algo)
            {
                case 1:
                    mnodes = (int[])objs[0];
                    y = (int)objs[1];
                    int pfirst = (int)objs[2];
                    long[] path = (long[])objs[3];
                    int[] pathorder = (int[])objs[4];
                    int[] donee = (int[])objs[5];
                    f1 = (byte[])objs[6];
                    int nlast = (int)objs[7];
                    k = path.Length;

                    grMain.Clear(this.pnlMain.BackColor);
                    this.lu = 1;
                    graph.mrez = 1;
                    for (i = 0; i < k; i++)
                        if (graph.mrez < donee[i])
                            graph.mrez = donee[i];
                    graph.mrez2 = graph.mrez;
                    graph.nrez = graph.mrez;
                    for (i = 0; i < graph.n; i++)
                        for (j = 0; j < graph.n; j++)
                        {
                            if (graph.map[i, j] > 0)
                            {
                                w = GetArrowType(i, j);
                                // Undirected edges are kept in both map[i,j] and map[j,i]; drawing
                                // only j >= i when tp returns 0 keeps each such edge from being
                                // drawn twice.
                                if ((w != 0) || (j >= i))
                                    this.DrawEdge(i, j, 10002, w, false, grMain,
                                        (path[i] == lINF) ? "Inf" : Convert.ToString(path[i]),
                                        (path[j] == lINF) ? "Inf" : Convert.ToString(path[j]));
                            }
                        }
                    for (i = 0; i < k; i++)
                    {
                        j = i;
                        // Walk back along pathorder from node i for donee[i] steps, colouring each
                        // edge by its depth so that earlier edges on the path get lower colour
                        // indices.
                        for (n = donee[i]; n >= 1; n--)
                        {
                            s = mnodes[pathorder[j]];
                            x = mnodes[j];
                            this.DrawEdge(s, x, donee[i] - n + 3, GetArrowType(x, s), false, grMain,
                                Convert.ToString(path[pathorder[j]]), Convert.ToString(path[j]));
                            j = pathorder[j];
                        }
                    }
                    // Weights are drawn in a second pass after all edges so that the labels sit on
                    // top of the lines.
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
                                            (path[i] == lINF) ? "Inf" : Convert.ToString(path[i]),
                                            (path[j] == lINF) ? "Inf" : Convert.ToString(path[j]));
                                }
                            }
                        }
                    }
                    // Vertices are drawn in SortedZOrder so that overlapping vertices stack the
                    // same way as in the normal view.
                    for (i = 0; i < graph.n; i++)
                    {
                        j = graph.SortedZOrder[i];
                        if ((f1[j] == 0) && (path[j] < lINF))
                            this.DrawNode(j, grMain, 20000, Convert.ToString(path[j]));
                        else if (f1[j] == 1)
                            this.DrawNode(j, grMain, graph.nrez + 2 - donee[j], Convert.ToString(path[j]));
                        else
                            this.DrawNode(j, grMain, 20001, "Inf");
                    }
                    // The last processed vertex is drawn again at the end so its highlight is on
                    // top.
                    this.DrawNode(mnodes[nlast], grMain, 10002, Convert.ToString(path[nlast]));
                    break;
                case 2:
                    long[] distance = (long[])objs[0];
                    int[] parent = (int[])objs[1];
                    f1 = (byte[])objs[2];
                    mnodes = (int[])objs[3];
                    int[] nodeadd = new int[graph.n];
                    for (i = 0; i < nodeadd.Length; i++) nodeadd[i] = -1;
                    // nodeadd maps a graph vertex to its index in mnodes; -1 marks vertices that
                    // are not part of this run.
                    for (i = 0; i < mnodes.Length; i++) nodeadd[mnodes[i]] = i;

                    grMain.Clear(this.pnlMain.BackColor);
                    this.lu = 1;
                    for (i = 0; i < mnodes.Length; i++)
                        for (j = i; j < mnodes.Length; j++)
                            if (graph.map[mnodes[i], mnodes[j]] != 0)
                                this.DrawEdge(mnodes[i], mnodes[j], 10002, 0, false, grMain,
                                    (f1[i] == 0) ? "Inf" : Convert.ToString(distance[i]),
                                    (f1[j] == 0) ? "Inf" : Convert.ToString(distance[j]));
                    for (i = 0; i < mnodes.Length; i++)
                    {
                        if (parent[i] != -1)
                        {
                            if (f1[i] == 1)
                                this.DrawEdge(mnodes[i], mnodes[parent[i]], 10000, 0, false, grMain,
                                    Convert.ToString(distance[i]), Convert.ToString(distance[i]));
                            else if (f1[i] == 2)
                                this.DrawEdge(mnodes[i], mnodes[parent[i]], 10001, 0, false, grMain,
                                    Convert.ToString(distance[i]), Convert.ToString(distance[i]));
                        }
                    }
                    if (laycur.EdgeWeights != 0)
                    {
                        for (i = 0; i < mnodes.Length; i++)
                        {
                            for (j = i; j < mnodes.Length; j++)
                                if (graph.map[mnodes[i], mnodes[j]] != 0)
                                    this.DrawEdge(mnodes[i], mnodes[j], (f1[i] == 0 || f1[j] == 0) ? 20000 : 10001, 0, true, grMain,
                                        (f1[i] == 0) ? "Inf" : Convert.ToString(distance[i]),
                                        (f1[j] == 0) ? "Inf" : Convert.ToString(distance[j]));
                        }
                    }
                    for (i = 0; i < graph.n; i++)
                    {
                        j = graph.SortedZOrder[i];
                        k = nodeadd[j];
                        if (k >= 0)
                        {
                            if (f1[k] == 1)
                                this.DrawNode(mnodes[k], grMain, 20000, Convert.ToString(distance[k]));
                            else if (f1[nodeadd[j]] == 2)
                                this.DrawNode(mnodes[k], grMain, 10001, Convert.ToString(distance[k]));
                            else
                                this.DrawNode(mnodes[k], grMain, 20001, "Inf");
                        }
                    }
                    break;
                case 3:
                case 4:
                    #region Max Independent Set, Max Clique
                    f1 = new byte[graph.n];
                    mnodes = (int[])objs[0];
                    k = (int)objs[1];
                    int q = (int)objs[2];
                    // Chosen vertices get colour 10000 + q; the others get 1, because f1 is 0 for
                    // them.
                    for (i = 0; i < k; i++) f1[mnodes[i]] = 1;
                    for (i = 0; i < graph.n; i++)
                        this.DrawNode(graph.SortedZOrder[i], grMain, f1[graph.SortedZOrder[i]] * (9999 + q) + 1, "");
                    #endregion
                    break;
                case 9:
                case 10: // Minimum Cost Maximum Flow
                    #region Maximum Flow
                    mnodes = (int[])objs[0];
                    int cpnode = (int)objs[1];
                    int epnode = (int)objs[2];
                    Graph.flux_muchie[] fm =
                        (Graph.flux_muchie[])objs[3];
                    int[] nmax = (int[])objs[4];
                    int[] xo1 = new int[graph.n];
                    n = (int)objs[5];

                    grMain.Clear(this.pnlMain.BackColor);
                    this.DrawBaseGraph(grMain, 1, false);
                    k = mnodes.Length;

                    for (i = 0; i < fm.Length; i++)
                    {
                        s = mnodes[fm[i].p1];
                        x = mnodes[fm[i].p2];
                        f = 0;
                        // f = 1 marks an edge stored as a directed edge from s to x, with -1 on
                        // the reverse entry; f = 3 marks a map value of 2; any other edge is drawn
                        // as undirected.
                        if ((graph.map[s, x] == 1) && (graph.map[x, s] == -1)) f = 1;
                        else if (graph.map[s, x] == 2) f = 3;
                        this.DrawEdge(s, x, 10002, f, false, grMain, "", "");
                    }
                    graph.mrez2 = n;
                    s = 0;
                    w = mnodes[cpnode];
                    // The path is rebuilt backwards from the sink cpnode. Each edge of the
                    // augmenting path moves w to the endpoint that was not yet reached and numbers
                    // that vertex by its position on the path.
                    xo1[w] = n + 2;
                    for (i = n - 1; i >= 0; i--)
                    {
                        s = mnodes[fm[nmax[i]].p1];
                        x = mnodes[fm[nmax[i]].p2];
                        if (x == w) w = s;
                        else
                            w = x;
                        xo1[w] = i + 2;
                        f = 0;
                        if ((graph.map[s, x] == 1) && (graph.map[x, s] == -1)) f = 1;
                        else if (graph.map[s, x] == 2) f = 3;
                        this.DrawEdge(s, x, 3 + i, f, false, grMain, "", "");
                    }
                    this.DrawBaseGraph(grMain, 1, true);
                    // nrez is one more than the path length so the vertex colour index xo1 + 1
                    // stays inside the palette.
                    graph.nrez = n + 1;
                    for (i = 0; i < graph.n; i++)
                    {
                        j = graph.SortedZOrder[i];
                        this.DrawNode(j, grMain, xo1[j] + 1, "");
                    }

                    #endregion
                    break;
                case 11: // Min Cut
                    #region Min Cut
                    f1 = new byte[graph.n];
                    mnodes = (int[])objs[0];
                    byte[] empm = (byte[])objs[1];
                    for (i = 0; i < empm.Length; i++)
                        if (empm[i] != 0)
                            f1[mnodes[i]] = 1;
                    grMain.Clear(this.pnlMain.BackColor);
                    this.DrawBaseGraph(grMain, 1, false);
                    // The graph is drawn twice with the flag false and then true, the same
                    // two-pass order the flood fill case uses for its edges.
                    this.DrawBaseGraph(grMain, 1, true);
                    for (i = 0; i < f1.Length; i++)
                        this.DrawNode(i, grMain, (f1[i] == 0) ? 1 : 10000, "");
                    #endregion
                    break;
                case 12: // Flood Fill
                    #region Flood Fill
                    mnodes = (int[])objs[0];
                    short[] nrooms = (short[])objs[1];
                    short[] nroomsn = new short[graph.n];
                    f = (int)objs[2];
                    k = mnodes.Length;

                    grMain.Clear(this.pnlMain.BackColor);
                    this.DrawBaseGraph(grMain, 10002, false);
                    x = 0;
                    for (i = 0; i < k; i++)
                    {
                        nroomsn[mnodes[i]] = nrooms[i];
                        x = Math.Max(x, nrooms[i]);
                    }
                    graph.mrez2 = x;
                    graph.nrez = x + 1;
                    for (i = 0; i < k; i++)
                        for (n = 0; n < k; n++)
                            if (i != n && nrooms[i] > 0 && nrooms[n] > 0 && graph.map[mnodes[i], mnodes[n]] > 0)
                                this.DrawEdge(mnodes[i], mnodes[n], x + 2 - Math.Max(nrooms[i], nrooms[n]), GetArrowType(mnodes[i], mnodes[n]), false, grMain, "", "");
                    this.DrawBaseGraph(grMain, 10002, true);
                    for (i = 0; i < k; i++)
                        for (n = 0; n < k; n++)
                            if (i != n && nrooms[i] > 0 && nrooms[n] > 0 && graph.map[mnodes[i], mnodes[n]] > 0)
                                this.DrawEdge(mnodes[i], mnodes[n], x + 2 - Math.Max(nrooms[i], nrooms[n]), GetArrowType(mnodes[i], mnodes[n]), true, grMain, "", "");
                    for (i = 0; i < graph.n; i++)
                    {
                        j = graph.SortedZOrder[i];
                        // Vertices the fill never reached (room 0) get the neutral colour 20000.
                        this.DrawNode(j, grMain, (nroomsn[j] == 0) ? 20000 : x + 3 - nroomsn[j] + 1, "");
                    }
                    // The start vertex f is drawn last with the highlight colour, over its room
                    // colour.
                    this.DrawNode(mnodes[f], grMain, 10002, "");
                    #endregion
                    break;
            }

            sb = new StringBuilder("");
            General.FormatText(sb.ToString(), this.txtDataAlgoResult);
            grView.DrawImage((Image)imgMain, 0, 0);
            System.Windows.Forms.Application.DoEvents();
            algoStep++;
            if (this.lx)
            {
                String fileP = algoStep + ".gif";
                // The frame number is left-padded with zeros to four digits so the GIF files sort
                // in step order; 7 gives "0007.gif" and 42 gives "0042.gif". At MaxN and above no
                // zeros are added.
                if (algoStep >= MaxN) i = 0;
                else if (algoStep >= 100) i = 1;
                else if (algoStep >= 10) i = 2;
                else i = 3;
                for (; i > 0; i--) fileP = "0" + fileP;
                // lu is 0 only before the first frame is drawn, so the blank first pass is never
                // written as a frame file.
                if (lu > 0) imgMain.Save(fileP, System.Drawing.Imaging.ImageFormat.Gif);
            }
            lu = 1;
            if ((Pause == 0) && ShowAlgo)
            {
                // Pause is set high after every drawn step so the algorithm waits; the timer tick
                // or the Continue button sets it back to 0 to let the next step run.
                Pause = 1000000;
                // The timer is restarted only while not paused by the user, so a manual pause
                // holds until Continue is pressed.
                if (this.dz.Text != "Continue")
                    this.tmrAlgoAuto.Start();
            }
        }

        private void nh(object sender, System.EventArgs e)
        {
            tmrAlgoAuto.Stop();
            // Pause is cleared so an algorithm waiting on the current step wakes up and sees
            // EndProcess.
            Pause = 0;
            graph.EndProcess = true;
        }

        private void ni(object sender, System.EventArgs e)
        {
            if (dz.Text == "Pause")
            {
                dz.Text = "Continue";
                tmrAlgoAuto.Enabled = false;
                Pause = 1000000;
                // Time spent paused is left out: the running interval is banked into lt here, and
                // ls is reset when the run continues.
                lt += DateTime.Now.Ticks - ls;
            }
            else
            {
                ls = DateTime.Now.Ticks;
                dz.Text = "Pause";
                Pause = 0;
            }
        }

        private void B0AAA(object sender, System.EventArgs e)
        {
            tmrAlgoAuto.Stop();
            Pause = 0;
        }

        private void C0AA1(object sender, System.EventArgs e)
        {
            Pause = 0;
        }

        private void nj(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (laycur.scrollx != hScrollBar1.Value)
            {
                // An open inline editor is moved with the canvas by the scroll delta so it stays
                // over its edge or vertex.
                if (txtEdges.Visible) txtEdges.Left -= hScrollBar1.Value - laycur.scrollx;
                if (txtNodeNo.Visible) txtNodeNo.Left -= hScrollBar1.Value - laycur.scrollx;
                laycur.scrollx = hScrollBar1.Value;
                this.ShowOffset(laycur.scrollx, laycur.scrolly);
                if (this.pnlMain.Enabled)
                    this.RepaintGraph(1, 1);
            }
        }

        private void nk(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (laycur.scrolly != vScrollBar1.Value)
            {
                if (txtEdges.Visible) txtEdges.Top -= vScrollBar1.Value - laycur.scrolly;
                if (txtNodeNo.Visible) txtNodeNo.Top -= vScrollBar1.Value - laycur.scrolly;
                laycur.scrolly = vScrollBar1.Value;
                this.ShowOffset(laycur.scrollx, laycur.scrolly);
                if (this.pnlMain.Enabled)
                    this.RepaintGraph(1, 1);
            }
        }

        private void nl()
        {
            laycur.scrollx = this.hScrollBar1.Value = laycur.scrolly = this.vScrollBar1.Value = 0;
        }

        private void nm(object sender, System.EventArgs e)
        {
            this.my();
            this.mv();
            Pause = 0;
            graph.EndProcess = true;
            // On the first request during a run, only the run is stopped and the window is kept
            // open; lr is cleared so ng then calls back here to finish closing.
            if (lr)
            {
                lr = false;
                if (e != null) ((System.ComponentModel.CancelEventArgs)e).Cancel = true;
            }
            else
            {
                graph = null;
                this.undo = null;
                this.Dispose(true);
            }
        }

        private void nn(object sender, System.EventArgs e)
        {
            if (View == 3)
            {
                // In the split view, the data panel is kept short enough to leave the minimum
                // space B50AA for the canvas.
                if (hmonitor.Height > GetDrawingHeight() - B50AA - splitter1.Height)
                    hmonitor.Height = GetDrawingHeight() - B50AA - splitter1.Height;
            }
            // BG1AA is cleared for the duration of the relayout and then put back to its old
            // value, because sp is called with it off.
            bool r = ignoreChange;
            ignoreChange = false;
            this.UpdateScrollBars(false);
            ignoreChange = r;
        }

        private void no(object sender, System.EventArgs e)
        {
            this.UpdateScrollBars(false);
        }

        private void np(object sender, System.EventArgs e)
        {
            this.nm(this.miExit, null);
        }

        private void nq(object sender, System.EventArgs e)
        {
            this.nu(1);
        }

        private void ns(object sender, System.EventArgs e)
        {
            this.nu(3);
        }

        private void nt(object sender, System.EventArgs e)
        {
            this.nu(2);
        }

        private void B1AAA(object sender, System.EventArgs e)
        {
            this.nu(4);
        }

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
                    this.btnNew_Click(this.miFileSave, null);
                    break;
                case "Pointer":
                    this.pnlMain.Cursor = System.Windows.Forms.Cursors.Arrow;
                    editMode = 1;
                    this.ny();
                    break;
                case "Add":
                    switch (laycur.NodesLayout)
                    {
                        case 1:
                            editMode = 2;
                            this.ny();
                            this.pnlMain.Cursor = cursor_add;
                            break;
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            AddUndo(2, "Add Vertex");
                            // These node layouts place vertices themselves, so the vertex is
                            // created at once at 0,0 instead of waiting for a click on the canvas.
                            int v = graph.AddNode(0, 0, 0, 0, (short)laycur.NodesStyle, General.SetNodeName(graph));
                            this.ShowCounting();
                            SizeF st = grView.MeasureString(Convert.ToString(graph.n), this.Font);
                            graph.nodes[v].TextW = (int)st.Width;
                            graph.nodes[v].TextH = (int)st.Height;
                            nodedata[v] = graph.nodes[v];
                            this.RightSelectedNode.Add(v, v);
                            this.UnselectAll();
                            this.SelectNodes(v);
                            this.UpdateSelectionStatus();
                            this.lastNode = v;
                            this.DoNodeLayout();
                            // The new vertex is copied into every saved layout so that the
                            // per-layout position arrays keep the same length as graph.n.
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
                            this.ny();
                            this.RepaintGraph(1, 1);
                            this.RefreshMatrixTables();
                            break;
                    }
                    break;
                case "Pan":
                    this.pnlMain.Cursor = System.Windows.Forms.Cursors.SizeAll;
                    editMode = 3;
                    this.ny();
                    break;
                case "MatchName":
                    this.mnuNoNodeName_Click(null, null);
                    break;
                case "AddDirectedEdges":
                    AddDirectedEdges = !AddDirectedEdges;
                    break;
                case "ShowWeights":
                    this.mnuHideWeights_Click(null, null);
                    break;
                case "ShowCaps":
                    this.mnuHideDistance_Click(null, null);
                    break;
                case "ShowLabels":
                    this.mnuHideCapacity_Click(null, null);
                    break;
                case "ViewGraph":
                    this.nq(null, null);
                    break;
                case "ViewGraphData":
                    this.ns(null, null);
                    break;
                case "ViewData":
                    this.nt(null, null);
                    break;
                case "ViewDesc":
                    this.B1AAA(null, null);
                    break;
                case "ShowResults":
                    this.showProcess_Click(null, null);
                    break;
                case "ShowTooltips":
                    this.snap_Click(null, null);
                    break;
                case "StepByStep":
                    this.show_Compute_Click(null, null);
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

        private void nu(int View1)
        {
            this.fl.Pushed = this.gd.Checked = (View1 == 1);
            this.fk.Pushed = this.gc.Checked = (View1 == 2);
            this.ka.Pushed = this.kb.Checked = (View1 == 3);
            this.hm.Pushed = this.hl.Checked = (View1 == 4);
            this.CB1A1.Visible = false;

            if (View1 != View)
            {
                this.splitter1.Visible = false;
                int q = View;
                View = View1;
                if (View == 1)
                {
                    this.pnlMain.Visible = true;
                    this.hmonitor.Visible = false;
                    this.hg.Visible = false;
                    this.UpdateScrollBars(false);
                    this.RepaintGraph(2, -1);
                }
                else if (View == 2)
                {
                    this.hmonitor.Dock = System.Windows.Forms.DockStyle.Fill;
                    this.hmonitor.Visible = true;
                    this.pnlMain.Visible = false;
                    this.hg.Visible = false;
                    this.RefreshMatrices();
                }
                else if (View == 3)
                {
                    this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
                    this.hmonitor.Dock = System.Windows.Forms.DockStyle.Bottom;
                    this.splitter1.BringToFront();
                    // The split height is computed only the first time; after that, the height the
                    // user chose is kept.
                    if (!BA2AA)
                        this.hmonitor.Height = Math.Min(Math.Max(this.GetDrawingHeight() / 2 - splitter1.Height, B50AA), this.GetDrawingHeight() - 50);
                    this.pnlMain.Visible = true;
                    this.hmonitor.Visible = true;
                    BA2AA = this.splitter1.Visible = true;
                    this.hg.Visible = false;
                    this.UpdateScrollBars(false);
                    this.RepaintGraph(2, -1);
                    this.RefreshMatrices();
                }
                else if (View == 4)
                {
                    this.hg.Visible = true;
                    this.pnlMain.Visible = false;
                    this.hmonitor.Visible = false;
                }
                // Coming back from the data-only view redraws the canvas when mr is set.
                if ((q == 2) && (View == 1)&& this.matrix_changed)
                    this.RepaintGraph(1, 1);
            }
        }

        private bool nv()
        {
            // View is tested as bit flags: 1 and 3 show the graph, 2 and 3 show the data, and 4
            // shows the description.
            return ((View & 1) == 1);
        }

        private bool nw()
        {
            return ((View & 2) == 2);
        }

        private bool nx()
        {
            return ((View & 4) == 4);
        }

        private void ny()
        {
            this.btnSelectVertex.Pushed = (editMode == 1);
            this.az.Pushed = (editMode == 2);
            this.btnMoveNodes.Pushed = (editMode == 3);
        }

        private void nz(float nzoom)
        {
            for (int i = 0; i < zoomFactors.Length; i++)
                miViewZoom.MenuItems[i].Checked = (zoomFactors[i] == nzoom);
            // Scroll offsets are scaled by the ratio of the new zoom to the old one, so the same
            // point stays in view; doubling the zoom from a scroll offset of 100 gives 200.
            laycur.scrollx = (int)(laycur.scrollx * nzoom / laycur.zoom);
            laycur.scrolly = (int)(laycur.scrolly * nzoom / laycur.zoom);
            laycur.zoom = nzoom;
            this.lf = General.SetFontSize(lg, this.lg.Size * nzoom);
            this.ld = General.SetFontSize(le, this.le.Size * nzoom);
            this.StatusBarZoom.Text = Convert.ToString((int)Math.Round(nzoom * 100)) + "%";

            // Zoom is limited to the range 1/8 to 16, and the in and out controls are disabled at
            // the ends.
            this.fx.Enabled = (this.miZoomIn.Enabled = (nzoom < 16f));
            this.fy.Enabled = (this.miZoomOut.Enabled = (nzoom > 0.125));
            txtNodeNo.Font = this.lf;
            txtEdges.Font = this.ld;
            txtNodeNo.Visible = false;
            txtEdges.Visible = false;
            txtNodeNo.Text = txtEdges.Text = "";
            this.RecalculateBounds(true);
            this.RepaintGraph(1, 1);
        }

        private void oa(object sender, System.EventArgs e)
        {
            this.nz(this.zoomFactors[((System.Windows.Forms.MenuItem)sender).Index]);
        }

        private float ob()
        {
            for (int i = 0; i < zoomFactors.Length; i++)
                if ((zoomFactors[i] > laycur.zoom) && (zoomTicks[i] == 1))
                    return zoomFactors[i];
            return zoomFactors[zoomFactors.Length - 1];
        }

        private float oc()
        {
            for (int i = zoomFactors.Length - 1; i >= 0; i--)
                if ((zoomFactors[i] < laycur.zoom) && (zoomTicks[i] == 1))
                    return zoomFactors[i];
            return zoomFactors[0];
        }

        private void od(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int w;
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    if (this.lz == 0)
                    {
                        w = Convert.ToInt32(txtEdges.Text);
                        // w > Int32.MaxValue can never be true; negative values and text that does
                        // not parse both land in the empty catch and leave the value as it was.
                        if ((w < 0) || (w > Int32.MaxValue)) throw (new Exception());
                        if (graph.dist[BF1AA, CF1A1] != w)
                        {
                            AddUndo(2, "Change Edge Weight");
                            graph.dist[BF1AA, CF1A1] = w;
                            // A map value of 2 marks a one-way edge, so only that direction's
                            // weight changes; otherwise both directions are kept equal.
                            if (graph.map[BF1AA, CF1A1] != 2) graph.dist[CF1A1, BF1AA] = w;
                        }
                    }
                    else if (this.lz == 1)
                    {
                        w = Convert.ToInt32(txtEdges.Text);
                        if ((w < 0) || (w > Int32.MaxValue)) throw (new Exception());
                        if (graph.cap[BF1AA, CF1A1] != w)
                        {
                            AddUndo(2, "Change Edge Capacity");
                            // Capacity is always written in both directions.
                            graph.cap[CF1A1, BF1AA] = (graph.cap[BF1AA, CF1A1] = w);
                        }
                    }
                }
                catch { }
                this.UpdateMatrixCells(BF1AA, CF1A1);
                BF1AA = -1;
                txtEdges.Visible = false;
                txtEdges.Text = "";
                this.RepaintGraph(2, 1);
            }
        }

        private void B2AAA(object sender, System.EventArgs e)
        {
            System.Drawing.SizeF s = grView.MeasureString((txtEdges.Text.Length == 0) ? " " : txtEdges.Text, this.ld);
            // The editor is sized to its text around the centre point ma, mb; a space is measured
            // when the box is empty so it never shrinks to zero width.
            txtEdges.SetBounds(ma - (int)Math.Round(s.Width) / 2 - 1 - Math.Max(1, (int)laycur.zoom), mb - (int)Math.Round(s.Height) / 2 - 3,
                (int)Math.Round(s.Width) + 4 + Math.Max(2, (int)(2 * laycur.zoom)), (int)Math.Round(s.Height) + 4);
        }

        private void C2AA1(object sender, System.EventArgs e)
        {
            System.Drawing.SizeF s = grView.MeasureString(txtNodeNo.Text + ((txtNodeNo.Text.Length == 0) ? " " : "") +
                ((txtNodeNo.Text.LastIndexOf("\n") == txtNodeNo.Text.Length - "\n".Length) ? " " : ""), lf);
            txtNodeNo.SetBounds(ma - (int)(s.Width / 2) - 2 - Math.Max(1, (int)laycur.zoom), mb - (int)(s.Height / 2) - 1 - Math.Max(1, (int)laycur.zoom),
                (int)s.Width + 4 + Math.Max(2, (int)(2 * laycur.zoom)), (int)s.Height + 4 + Math.Max(2, (int)(2 * laycur.zoom)));
        }

        private void oe()
        {
            bool b = (nodedata[lastNode].text.CompareTo(txtNodeNo.Text) != 0);
            txtNodeNo.Visible = false;
            if (b)
            {
                AddUndo(1, "Change Vertex Name");
                nodedata[lastNode].text = (graph.nodes[lastNode].text = txtNodeNo.Text);
                System.Drawing.SizeF s = grView.MeasureString(txtNodeNo.Text, this.lf);
                int w, h;
                if (laycur.SizeToName)
                {
                    w = (int)Math.Round(s.Width);
                    h = (int)Math.Round(s.Height);
                    if (nodedata[lastNode].style == 3)
                        w = h = Math.Max(w, h);
                    // The vertex is resized around its old centre to fit the name, with 5 px of
                    // padding on each side; style 3 is kept square.
                    nodedata[lastNode].PosX1 = (nodedata[lastNode].PosX1 + nodedata[lastNode].PosX2 - w) / 2 - 5;
                    nodedata[lastNode].PosX2 = nodedata[lastNode].PosX1 + w + 10;
                    nodedata[lastNode].PosY1 = (nodedata[lastNode].PosY1 + nodedata[lastNode].PosY2 - h) / 2 - 5;
                    nodedata[lastNode].PosY2 = nodedata[lastNode].PosY1 + h + 10;
                }
                nodedata[lastNode].TextW = (int)s.Width;
                graph.nodes[lastNode].TextW = (int)s.Width;
                nodedata[lastNode].TextH = (int)s.Height;
                graph.nodes[lastNode].TextH = (int)s.Height;
            }
            txtNodeNo.Text = "";
            // When the name changed, a relayout runs only if sl reports a change.
            if (b && (this.RecalculateBounds(false) != 0)) UpdateScrollBars(true);
            this.RepaintGraph(2, 1);
        }

        private int[] of(System.Collections.ArrayList x1)
        {
            // The collected vertices are returned in reverse order.
            int[] x2 = (int[])x1.ToArray(typeof(int));
            System.Array.Reverse(x2);
            return x2;
        }
        private int[] hashNodeDataPtrs_ToIntArray(System.Collections.Hashtable x1)
        {
            int[] x2 = (int[])(new System.Collections.ArrayList(x1.Values)).ToArray(typeof(int));
            System.Array.Reverse(x2);
            return x2;
        }
        private int[] oh(int mnt)
        {
            if (SelectedNodes.Count > 1)
            {
                System.Collections.Hashtable d = (System.Collections.Hashtable)SelectedNodes.Clone();
                // The bits of mnt ask for the start vertex (1) and the end vertex (2) to be added
                // to the selection. With one or no vertices selected, every vertex in ks is used.
                if (((mnt | 1) == mnt) && (!d.Contains(graph.StartNode)))
                    d.Add(graph.StartNode, graph.StartNode);
                if (((mnt | 2) == mnt) && (!d.Contains(graph.EndNode)))
                    d.Add(graph.EndNode, graph.EndNode);
                return this.hashNodeDataPtrs_ToIntArray(d);
            }
            else
                return this.hashNodeDataPtrs_ToIntArray(this.RightSelectedNode);
        }
        private void oi(object sender, System.EventArgs e)
        {
            this.nf(1);
            graph.ShortestPath(this.oh(3), graph.StartNode, graph.EndNode);
            this.ng();
        }

        private void oj(object sender, System.EventArgs e)
        {
            this.nf(15);
            graph.AllShortestPaths(this.oh(1), graph.StartNode);
            this.ng();
        }

        private void ok(object sender, System.EventArgs e)
        {
            this.nf(8);
            graph.EulerPath(this.oh(0), graph.StartNode);
            this.ng();
        }

        private void ol(object sender, System.EventArgs e)
        {
            this.nf(13);
            graph.HamiltonianPath(this.oh(0), graph.StartNode, false);
            this.ng();
        }

        private void om(object sender, System.EventArgs e)
        {
            this.nf(14);
            graph.HamiltonianPath(this.oh(0), graph.StartNode, true);
            this.ng();
        }
        private void oo(object sender, System.EventArgs e)
        {
            this.nf(16);
            graph.CPP(this.oh(0), graph.StartNode);
            this.ng();
        }

        private void B3AAA(object sender, System.EventArgs e)
        {
            this.nf(2);
            graph.MinSpanTree(this.oh(0));
            this.ng();
        }

        private void C3AA1(object sender, System.EventArgs e)
        {
            this.nf(12);
            graph.FloodFill(this.oh(1), graph.StartNode);
            this.ng();
        }

        private void op(object sender, System.EventArgs e)
        {
            this.nf(17);
            graph.IsConnected(this.oh(0));
            this.ng();
        }

        private void oq(object sender, System.EventArgs e)
        {
            this.nf(3);
            graph.MaxIndependentSet(this.oh(0));
            this.ng();
        }

        private void os(object sender, System.EventArgs e)
        {
            this.nf(4);
            graph.MaxClique(this.oh(0));
            this.ng();
        }

        private void ot(object sender, System.EventArgs e)
        {
            this.nf(5);
            graph.Median(this.oh(0));
            this.ng();
        }

        private void ou(object sender, System.EventArgs e)
        {
            this.nf(6);
            graph.Center(this.oh(0));
            this.ng();
        }

        private void ov(object sender, System.EventArgs e)
        {
            this.nf(7);
            graph.GraphColoring(this.oh(0));
            this.ng();
        }

        private void ow(object sender, System.EventArgs e)
        {
            this.nf(9);
            graph.MaxFlow(this.oh(3), graph.StartNode, graph.EndNode);
            ng();
        }

        private void ox(object sender, System.EventArgs e)
        {
            this.nf(10);
            graph.MaxFlowMinCost(this.oh(3), graph.StartNode, graph.EndNode);
            this.ng();
        }

        private void oy(object sender, System.EventArgs e)
        {
            this.nf(11);
            graph.MinCut(this.oh(3), graph.StartNode, graph.EndNode);
            this.ng();
        }

        private void oz(object sender, System.EventArgs e)
        {
            System.Collections.IDictionaryEnumerator e1 = this.SelectedNodes.GetEnumerator();
            short s = 1;
            if (sender == mnuCircle) s = 1;
            else if (sender == mnuPentagon) s = 2;
            else if (sender == mnuHexagon) s = 5;
            while (e1.MoveNext())
            {
                nodedata[(int)e1.Value].style = s;
                // While kj is 0, the style is also written to the graph's own vertex record.
                if (CurrentLayout == 0) graph.nodes[(int)e1.Value].style = s;
            }
            this.RepaintGraph(1, 1);
        }
    }
}
