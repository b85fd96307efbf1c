/*
 * Drives the main window end to end. Each test writes a small graph in the application's text
 * format to a temporary file, loads it through the window's own file-open handler, clicks an
 * algorithm's menu item and checks the result text, the per-vertex marks in noderez or what the
 * window shows. Open builds and loads the file, and Result wraps open, click and close. Both read
 * frmMain.graph, which is static, so a result must be read after the click and before the next
 * graph is opened. App.Messages holds the message texts the tests check, and Open clears it first.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Graph_Magics.Tests
{
    public class AlgorithmTests
    {
        /// <summary>
        /// Opens, as File > Open does, a graph of n vertices named 1..n with the given start and
        /// end vertex (1-based, 0 for none) and the edges "a-b weight capacity" (undirected) or
        /// "a>b weight capacity" (arc from a to b).
        /// </summary>
        static frmMain Open(int n, int start, int end, params string[] edges)
        {
            // Three n×n matrices in file order: m[0] marks adjacency, m[1] holds weights and m[2]
            // capacities. A missing weight or capacity defaults to 1.
            int[][,] m = { new int[n, n], new int[n, n], new int[n, n] };
            foreach (string e in edges)
            {
                string[] p = e.Split(' ');
                // Splitting at either '-' or '>' yields the two vertex numbers, which are made
                // 0-based; for example "2>4 5" gives a=1, b=3 and weight 5.
                string[] ab = p[0].Split('-', '>');
                int a = int.Parse(ab[0]) - 1, b = int.Parse(ab[1]) - 1;
                m[0][a, b] = 1;
                // An undirected edge stores 1 both ways, while an arc a>b stores 1 at [a,b] and -1
                // at [b,a]. So "1>2" reads back as map[0,1]=1 and map[1,0]=-1, as the clique test
                // checks.
                m[0][b, a] = p[0].Contains(">") ? -1 : 1;
                // Weight and capacity are written symmetrically whatever the direction; "1>2 1 16"
                // gives weight 1 and capacity 16.
                m[1][a, b] = m[1][b, a] = p.Length > 1 ? int.Parse(p[1]) : 1;
                m[2][a, b] = m[2][b, a] = p.Length > 2 ? int.Parse(p[2]) : 1;
            }
            StringBuilder s = new StringBuilder("GM 2.00\n\n" + n + "\n\n");
            foreach (int[,] a in m)
            {
                // The loop's increment appends a newline after each row, and an extra newline
                // after each matrix leaves a blank line between matrices.
                for (int i = 0; i < n; i++, s.Append("\n"))
                    for (int j = 0; j < n; j++) s.Append(a[i, j] + " ");
                s.Append("\n");
            }
            // Three fixed settings lines follow the matrices; every graph the tests build uses the
            // same values.
            s.Append("True True 1 1 1\nTrue True 1 1 1\nTrue True 1 1 1\n");
            for (int i = 0; i < n; i++)
            {
                // Three identical lines of numbers per vertex, whose first and third grow by 40
                // per vertex so that no two vertices get the same ones.
                for (int l = 0; l < 3; l++) s.Append(40 * i + " 40 " + (40 * i + 24) + " 64 1\n");
                // The name written is i+1, which is how vertices come out named 1..n.
                s.Append(i + " " + (i + 1) + "\n" + (i + 1) + "\n\n");
            }
            // Start and end are written 0-based, so 0 ("none") becomes -1.
            s.Append((start - 1) + " " + (end - 1) + "\n");
            // The file only has to exist while PromptFileOpen reads it, so it is deleted right
            // after.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, s.ToString());
            frmMain form = App.Open();
            form.Call("PromptFileOpen", path);
            File.Delete(path);
            // Clears messages raised while loading, so later checks on App.Messages see only the
            // algorithm's own.
            App.Messages.Clear();
            return form;
        }

        /// <summary>
        /// Opens the graph, clicks the algorithm's menu item and closes the window; returns the
        /// result text followed by the vertices' result marks (noderez), e.g. "...|5 4 3 2".
        /// </summary>
        static string Result(string item, int n, int start, int end, params string[] edges)
        {
            frmMain form = Open(n, start, end, edges);
            try
            {
                // Results are read before the finally block closes the window.
                form.PerformClick(item);
                string[] marks = new string[n];
                for (int i = 0; i < n; i++) marks[i] = frmMain.graph.noderez[i].ToString();
                return frmMain.graph.strResult + "|" + string.Join(" ", marks);
            }
            finally { form.Close(); }
        }

        /// <summary>
        /// The shortest path from 1 to 4 is 1-2-3-4 with cost 1+2+1=4, cheaper than 1-3-4 (5) or
        /// 1-2-4 (6).
        /// </summary>
        static readonly string[] Diamond = { "1-2 1", "1-3 4", "2-3 2", "2-4 5", "3-4 1" };

        [Fact]
        public void ShortestPathFromTheAlgorithmsMenuShowsThePathInBoldWithTheTime()
        {
            frmMain form = Open(4, 1, 4, Diamond);
            try
            {
                // The first entry of the Run Algorithm menu is expected to run the shortest path.
                form.Get<MenuItem>("miRunAlgorithm").MenuItems[0].PerformClick();
                Assert.Contains("Shortest distance - <B>4", frmMain.graph.strResult);
                // These marks are expected along the path 1-2-3-4: 5 on vertex 1 down to 2 on
                // vertex 4.
                Assert.Equal(new[] { 5, 4, 3, 2 }, new[] { frmMain.graph.noderez[0], frmMain.graph.noderez[1], frmMain.graph.noderez[2], frmMain.graph.noderez[3] });
                RichTextBox box = form.Get<RichTextBox>("txtDataAlgoResult");
                Assert.StartsWith("Start Vertex - 1\nEnd Vertex - 4\nShortest distance - 4\n\nPath:\n", box.Text);
                Assert.Contains("3        3             3\n4        4             4", box.Text);
                // "distance - " is 11 characters, so the selection falls on the digit 4.
                box.Select(box.Text.IndexOf("distance - 4") + 11, 1);
                Assert.True(box.SelectionFont.Bold);
                Assert.Equal("RESULT", form.Get<Label>("lblResultTitle").Text);
                Assert.Equal("( Time Elapsed - 0 sec.)", form.Get<Label>("lblTime").Text);
            }
            finally { form.Close(); }
            // Arcs only lead from 1 to 3, so nothing reaches 1 from start vertex 3.
            Assert.StartsWith("\n<b>No path</b>", Result("miAlgo1", 3, 3, 1, "1>2 1", "2>3 1"));
        }

        [Fact]
        public void AllShortestPathsGivesEachDistanceAndPredecessor()
        {
            string r = Result("miAlgo15", 4, 2, 0, "2>3 1", "3>1 2", "1>2 1");
            Assert.Contains("1        1             3                     3\n2        3             1                     2\n3        4             -                     -\n", r);
            // Vertex 4 has no edges, so it is unreached from vertex 2 and its mark is expected to
            // be 0.
            Assert.EndsWith("|2 4 3 0", r);
        }

        [Fact]
        public void MinimalSpanningTreeTakesTheCheapestEdges()
        {
            // The cheapest tree is 1-3 (1), 2-3 (1) and 1-4 (2), a total of 4.
            string r = Result("miAlgo2", 4, 0, 0, "1-2 3", "1-3 1", "2-3 1", "2-4 6", "3-4 5", "1-4 2");
            Assert.StartsWith("Total Cost of the tree - <B>4\n", r);
            Assert.Contains("1           3                  2                1\n2           1                  3                1\n3           1                  4                2\n", r);
        }

        [Fact]
        public void MaximalIndependentSetFindsTheLargestSet()
        {
            // The largest set {2, 3, 5} does not contain the first vertex.
            Assert.StartsWith("Maximal Independent Subset contains <B>3 vertices", Result("miAlgo3", 5, 0, 0, "1-2", "1-3", "1-4", "3-4", "4-5"));
            // Along 1>2>3, vertices 1 and 3 form the set, so they are expected to be marked 1 and
            // vertex 2 marked 0.
            Assert.EndsWith("|1 0 1", Result("miAlgo3", 3, 0, 0, "1>2", "2>3"));
        }

        [Fact]
        public void MaximumCliqueIgnoresDirectionsAndKeepsTheEdges()
        {
            frmMain form = Open(4, 0, 0, "1>2", "2>3", "3>1", "3-4");
            try
            {
                form.PerformClick("miAlgo4");
                Assert.StartsWith("3 vertices contained:", frmMain.graph.strResult);
                // The arcs must still be stored with their directions after the run.
                Assert.Equal(new sbyte[] { 1, -1, 0, 1 }, new[] { frmMain.graph.map[0, 1], frmMain.graph.map[1, 0], frmMain.graph.map[0, 3], frmMain.graph.map[2, 3] });
            }
            finally { form.Close(); }
        }

        [Fact]
        public void MedianAndCentreOfAWeightedGraph()
        {
            string[] g = { "1-2 5", "1-3 1", "1-4 1", "3-4 1", "2-4 4" };
            // From vertex 4 the distances are 1, 4 and 1, giving a sum of 6 and a greatest
            // distance of 4. Vertices 1 and 3 both sum to 7 with a greatest distance of 5, and
            // vertex 2 sums to 14.
            Assert.StartsWith("Median - <b>4</b>\nSum of distances to Median - <B>6\n", Result("miAlgo5", 4, 0, 0, g));
            Assert.StartsWith("Center - <b>4</b>\nGreatest distance to Center - <B>4\n", Result("miAlgo6", 4, 0, 0, g));
        }

        [Fact]
        public void OptimalColouringOfAnOddCycleNeedsThreeColours()
        {
            // A five-vertex cycle is odd, so two colours cannot be enough.
            Assert.EndsWith("|1 2 1 2 3", Result("miAlgo7", 5, 0, 0, "1-2", "2-3", "3-4", "4-5", "5-1"));
        }

        [Fact]
        public void EulerianPathStartsAtAnOddVertex()
        {
            // Degrees are 2, 2, 1 and 3, so vertices 3 and 4 are odd and the path must start at
            // one of them. Start vertex 1 is even, so no path begins there.
            Assert.StartsWith("<B>Path:\n<b>3</b> >> <b>4</b> >> ", Result("miAlgo8", 4, 0, 0, "2-1", "1-4", "4-2", "3-4"));
            Assert.Contains("<b>No Eulerian Path</b> exists starting at this vertex", Result("miAlgo8", 4, 1, 0, "2-1", "1-4", "4-2", "3-4"));
        }

        [Fact]
        public void MaximumFlowOfTheTextbookNetwork()
        {
            string r = Result("miAlgo9", 6, 1, 6, "1>2 1 16", "1>3 1 13", "3>2 1 4", "2>4 1 12", "4>3 1 9", "3>5 1 14", "5>4 1 7", "4>6 1 20", "5>6 1 4");
            Assert.Contains("Maximal Flow is <B>23\n", r);
            // The expected marks are 10000 on the source, 10001 on the sink and 2 on every other
            // vertex.
            Assert.EndsWith("|10000 2 2 2 2 10001", r);
        }

        [Fact]
        public void MaximumFlowOfMinimumCostPicksTheCheaperRoute()
        {
            // 1>3>4 carries 1 unit at cost 2, 1>2>3>4 carries 1 unit at cost 3, and only then does
            // 1>2>4 carry 1 unit at cost 11, for a total of 16.
            Assert.Contains("Maximal Flow is <B>3 with a minimal cost of <B>16\n", Result("miAlgo10", 4, 1, 4, "1>2 1 3", "2>4 10 1", "2>3 1 2", "3>4 1 2", "1>3 1 1"));
        }

        [Fact]
        public void MinimumCutCountsEdgesAndKeepsTheCapacities()
        {
            // Every edge has capacity 5, but the cut counts edges, so the flow is 2, and the
            // capacities must come back unchanged.
            frmMain form = Open(4, 1, 4, "1>2 1 5", "2>4 1 5", "1>3 1 5", "3>4 1 5", "3>2 1 5");
            try
            {
                form.PerformClick("miAlgo11");
                Assert.Contains("Maximal Flow is <B>2\n", frmMain.graph.strResult);
                Assert.Equal(5, frmMain.graph.cap[0, 1]);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void FloodFillReachesAlongArcsWhenLowerVerticesAreNotReached()
        {
            // From vertex 3 the arcs reach 4, 5 and 6, while vertices 1 and 2 stay marked 0.
            string r = Result("miAlgo12", 6, 3, 0, "1>2", "3>4", "4>5", "5>6");
            Assert.Contains("<B>4 vertices were visited", r);
            Assert.EndsWith("|0 0 5 4 3 2", r);
        }

        [Fact]
        public void HamiltonianPathAndCircuit()
        {
            Assert.StartsWith("<B>Path:\n<b>3</b> >> <b>1</b> >> <b>2</b> >> <b>4</b>|", Result("miAlgo13", 4, 0, 0, "3>1", "1>2", "2>4"));
            Assert.StartsWith("<B>Path:\n<b>1</b> >> <b>2</b> >> <b>3</b> >> <b>4</b> >> <b>1</b>|", Result("miAlgo14", 4, 0, 0, "1-2", "2-3", "3-4", "4-1", "1-3"));
            Assert.StartsWith("<b>No Hamiltonian Circuit</b> exists", Result("miAlgo14", 4, 0, 0, "1-2", "2-3", "3-4"));
        }

        [Fact]
        public void ChinesePostmanWalksTreesAndDirectedGraphs()
        {
            // The single edge 2-3 is walked there and back, 3+3=6. The isolated vertex 1 must not
            // make the graph count as unconnected.
            Assert.StartsWith("Circuit's Total Cost - <B>6\n", Result("miAlgo16", 3, 0, 0, "2-3 3"));
            // A loop on a pendant vertex is walked too.
            Assert.StartsWith("Circuit's Total Cost - <B>11\nCircuit's Total Length (Edges passed) - <B>3\n", Result("miAlgo16", 2, 0, 0, "1-2 3", "2-2 5"));
            // Vertex 1 has two arcs in and one out, and vertex 3 the reverse, so 1>2>3 (cost 2) is
            // walked twice. That gives 5+2=7.
            string r = Result("miAlgo16", 4, 1, 0, "1>2 1", "2>3 1", "3>1 1", "3>4 1", "4>1 1");
            Assert.StartsWith("Circuit's Total Cost - <B>7\nCircuit's Total Length (Edges passed) - <B>7\n", r);
            Assert.Contains("\n<b>1</b> >> ", r);
        }

        [Fact]
        public void StrongConnectivityIsToldInAMessage()
        {
            // The verdict comes only as a message, so the returned text is ignored.
            Result("miAlgo17", 3, 0, 0, "1>2", "2>3", "3>1");
            Assert.Contains("Graph (subgraph) is STRONGLY CONNECTED", App.Messages);
            Result("miAlgo17", 3, 0, 0, "1>2", "2>3");
            Assert.Contains("Graph (subgraph) is NOT STRONGLY CONNECTED", App.Messages);
        }

        [Fact]
        public void MissingStartOrEndVertexIsToldWithTheConditions()
        {
            string[] square = { "1-2", "2-3", "3-4", "4-1" };
            // These four algorithms need both a start and an end vertex.
            foreach (string item in new[] { "miAlgo1", "miAlgo9", "miAlgo10", "miAlgo11" })
            {
                Assert.Contains(" must be selected.|", Result(item, 4, 1, 0, square));
                Assert.Contains(" must be selected.|", Result(item, 4, 0, 4, square));
            }
            Assert.Equal("Start vertex must be selected.|0 0 0 0", Result("miAlgo12", 4, 0, 0, square));
            Assert.StartsWith("To find a path starting from a certain vertex select a Start vertex.", Result("miAlgo15", 4, 0, 0, square));
            Assert.Contains("To find a path starting from a certain vertex select a Start vertex.", App.Messages);
        }

        [Fact]
        public void ConditionsTheAlgorithmsCheckAreToldToTheUser()
        {
            Assert.StartsWith("Selected Subgraph is not connected", Result("miAlgo2", 3, 0, 0, "1>2", "2-3"));
            Assert.StartsWith("Graph (Subgraph) is not Strongly Connected", Result("miAlgo5", 3, 0, 0, "1>2", "2>3"));
            Result("miAlgo6", 3, 0, 0, "1-2");
            Assert.Contains("Graph (Subgraph) is not Strongly Connected. It should be strongly connected in order to find the center.", App.Messages);
            Result("miAlgo8", 3, 0, 0, "1>2", "2-3");
            Assert.Contains("Edges must be All either directed, either undirected; and \"double edge\" are not supported", App.Messages);
            Assert.StartsWith("There is no edge between", Result("miAlgo16", 3, 0, 0));
            Assert.StartsWith("No circuit that passes each edge", Result("miAlgo16", 4, 0, 0, "1-2", "3-4"));
        }

        [Fact]
        public void StepByStepPausesStepsAndStops()
        {
            frmMain form = Open(6, 1, 6, "1>2 1 5", "1>3 1 5", "1>4 1 5", "1>5 1 5", "2>6 1 5", "3>6 1 5", "4>6 1 5", "5>6 1 5");
            int delay = frmMain.PrefGUI.Delay;
            // A Windows Forms timer, so the handler runs on the UI thread while the step-by-step
            // run is in progress. The run only returns after the handler clicks Stop.
            Timer user = new Timer { Interval = 20 };
            int state = 0, ticks = 0, held = -1, before = -1;
            // As a user would: Pause after the first step, wait, Next step, then Stop. The pause is
            // made to have begun an hour ago, which the elapsed time leaves out.
            user.Tick += delegate
            {
                int step = form.Get<int>("algoStep");
                ticks++;
                // State 0 pauses after the first step and backdates algoStartTicks by an hour.
                // State 1 records the step at 10 ticks and again at 20, then clicks Next. State 2
                // stops once the step has advanced, and 500 ticks bound the wait.
                if (state == 0 && step >= 1) { form.Get<Button>("btnAlgoPause").PerformClick(); form.Set("algoStartTicks", DateTime.Now.Ticks - TimeSpan.TicksPerHour); state = 1; ticks = 0; }
                else if (state == 1 && ticks == 10) held = step;
                else if (state == 1 && ticks == 20) { before = step; form.Get<Button>("btnAlgoNext").PerformClick(); state = 2; }
                else if ((state == 2 && step > before) || ticks > 500) { user.Stop(); form.Get<Button>("btnAlgoStop").PerformClick(); state = 3; }
            };
            try
            {
                // The toolbar button switches step-by-step mode on, which frmMain.ShowAlgo shows.
                form.Call("HandleToolbarClick", null, new ToolBarButtonClickEventArgs(form.Get<ToolBarButton>("tbbStepByStep")));
                Assert.True(frmMain.ShowAlgo);
                frmMain.PrefGUI.Delay = 30;
                user.Start();
                form.PerformClick("miAlgo11");
                Assert.Equal(3, state);
                // Equal values prove that no step ran while paused.
                Assert.Equal(held, before);
                // Next must advance exactly one step.
                Assert.Equal(before + 1, form.Get<int>("algoStep"));
                Assert.Equal("Continue", form.Get<Button>("btnAlgoPause").Text);
                Assert.Equal(30, form.Get<Timer>("tmrAlgoAuto").Interval);
                Assert.Equal("EXECUTION INTERRUPTED", form.Get<Label>("lblResultTitle").Text);
                // A single-digit second count shows that the hour spent paused was left out.
                Assert.Matches(@"- \d sec", form.Get<Label>("lblTime").Text);
                Assert.Equal(5, frmMain.graph.cap[0, 1]);
            }
            finally
            {
                user.Dispose();
                // These values are static and outlive the window, so they are restored for later
                // tests.
                frmMain.ShowAlgo = false;
                frmMain.PrefGUI.Delay = delay;
                form.Close();
            }
        }

        [Fact]
        public void AlgorithmListShowsDescriptionRestrictionsAndConditions()
        {
            // A single vertex with no edges is enough, since only the algorithm list is checked.
            frmMain form = Open(1, 0, 0);
            try
            {
                ComboBox list = form.Get<ComboBox>("comboBox1");
                Assert.Equal(17, list.Items.Count);
                list.SelectedIndex = list.Items.IndexOf("Maximum Clique (complete subgraph)");
                Assert.Equal("Finds the largest subset of vertices that are connected all to each other", form.Get<Label>("lblAlgoInfo1").Text);
                Assert.Equal("Edges' directions are ignored when running the algorithm.", form.Get<Label>("lblAlgoInfo2").Text);
                list.SelectedIndex = list.Items.IndexOf("Shortest Path");
                Assert.Equal("Start and End vertices must be selected.", form.Get<Control>("txtAlgoConditions").Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ResultIsHiddenAndShownAndItsVerticesSelectedCopiedAndCleared()
        {
            frmMain form = Open(4, 1, 4, Diamond);
            try
            {
                form.PerformClick("miAlgo1");
                form.PerformClick("miShowResults");
                // The first click hides the result and the second shows it again.
                Assert.False(frmMain.laycur.ShowProcess || form.Get<ToolBarButton>("tbbShowResults").Pushed);
                form.PerformClick("miShowResults");
                Assert.True(frmMain.laycur.ShowProcess && form.Get<MenuItem>("miShowResults").Checked);
                form.PerformClick("mnuSelectResultVertices");
                // The result path 1-2-3-4 covers all four vertices.
                Assert.Equal(4, form.Get<System.Collections.Hashtable>("SelectedNodes").Count);
                form.PerformClick("miCtxText1");
                Assert.StartsWith("Start Vertex - 1\n", Clipboard.GetText());
                form.PerformClick("miCtxText2");
                Assert.StartsWith(@"{\rtf", (string)Clipboard.GetData(DataFormats.Rtf));
                // Clearing empties the text, the result count and the vertices' marks.
                form.PerformClick("mnuClearResult");
                Assert.Equal("", form.Get<RichTextBox>("txtDataAlgoResult").Text);
                Assert.Equal(0, frmMain.graph.nrez);
                Assert.Equal(0, frmMain.graph.noderez[0]);
            }
            finally { form.Close(); }
        }
    }
}
