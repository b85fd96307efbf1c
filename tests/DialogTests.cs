/*
 * Drives the main window's dialogs end to end: a test opens the window through App, clicks a menu
 * item, and WithDialog lets a callback fill in the dialog's private controls from the dialog's own
 * message loop before App's timer answers it. Controls are reached by field name through
 * reflection (F and Press), and message box texts collect in App.Messages, which tests search
 * afterwards. Tests that change the static preference structs or App's shared hooks save them
 * first and put them back in finally, because frmMain's statics and App's state outlive each
 * window. One test drives GraphGenerator directly and checks its graphs with a breadth-first walk.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Graph_Magics.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Reads a public or non-public instance field of any object by name. Static fields are not
        /// searched, and a wrong name makes GetField return null, so the GetValue call throws.
        /// </summary>
        static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Pumps the message queue after the click, so whatever the click opens or closes has been
        /// handled before the next step.
        /// </summary>
        static void Press(object dialog, string button)
        {
            F<Button>(dialog, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks the menu item and hands the first modal dialog of type T to act. act runs from
        /// the dialog's own loop, not from App's timer, so that the timer answers the message boxes
        /// act brings up (Mono does not tick a timer inside its own tick); the dialog is held open
        /// until act has returned, and then answered.
        /// </summary>
        static void WithDialog<T>(frmMain form, string menuItem, Action<T> act) where T : Form
        {
            // seen limits act to the first matching dialog, because App's timer calls OnDialog
            // again on each later tick while that dialog is still visible.
            bool seen = false;
            App.OnDialog = f =>
            {
                if (!(f is T) || seen) return;
                seen = true;
                // While the dialog is held, the timer does not set its DialogResult, so act can
                // keep working in it.
                App.Held.Add(f);
                // BeginInvoke queues act on the dialog's message loop, so act runs after the timer
                // tick that found the dialog has returned.
                f.BeginInvoke((MethodInvoker)delegate
                {
                    try { act((T)f); }
                    finally { App.Held.Remove(f); }
                });
            };
            // The hook is cleared even if the click throws, so a later test's dialogs are not
            // handed to this act.
            try { form.PerformClick(menuItem); }
            finally { App.OnDialog = null; }
            // Fails the test when the menu item never brought up a dialog of type T.
            Assert.True(seen);
        }

        /// <summary>Tools > Graph Generator: fixed counts, the given type, Generate, then Export.</summary>
        static void Generate(frmMain form, int n, int m, string type, Action<frmGenGraph> more = null)
        {
            // more runs after the counts and the type are set and before Generate, so a test can
            // switch the append or export options.
            WithDialog<frmGenGraph>(form, "miGeneratorGraph", g =>
            {
                F<TextBox>(g, "txtNrFixed").Text = n.ToString();
                F<TextBox>(g, "txtEdgeFixed").Text = m.ToString();
                F<RadioButton>(g, type).Checked = true;
                if (more != null) more(g);
                Press(g, "cmdGenerate");
                Press(g, "btnExport");
            });
        }

        [Fact]
        public void GeneratorReplacesTheGraphThenAppendsWithAnUndoStep()
        {
            // The generator writes its last settings into the static PrefGen (the count 5 checked
            // below is read from it), so PrefGen is put back for later tests.
            frmMain.PrefGenStruct saved = frmMain.PrefGen;
            frmMain form = App.Open();
            try
            {
                Generate(form, 12, 20, "chkGeneral");
                Assert.Equal(12, frmMain.graph.n);
                Assert.Equal(20, frmMain.graph.GetNEdges());
                Assert.Equal("&Undo", form.Get<MenuItem>("miEditUndo").Text);

                // Appending a 5-vertex tree adds 5 vertices and 4 edges: 12 + 5 = 17 vertices and
                // 20 + 4 = 24 edges.
                Generate(form, 5, 4, "chkTree", g => F<CheckBox>(g, "chkAppend").Checked = true);
                Assert.Equal(17, frmMain.graph.n);
                Assert.Equal(24, frmMain.graph.GetNEdges());
                Assert.Equal("&Undo Append Graph", form.Get<MenuItem>("miEditUndo").Text);
                // The appended vertices get IDs after the generated ones.
                Assert.Equal(new[] { 12, 13 }, new[] { frmMain.graph.nodes[11].Index, frmMain.graph.nodes[12].Index });
                Assert.Equal(5, frmMain.PrefGen.Node);
            }
            finally
            {
                frmMain.PrefGen = saved;
                form.Close();
            }
        }

        [Fact]
        public void GeneratorWritesToAFileAndRefusesABadVertexCount()
        {
            frmMain.PrefGenStruct saved = frmMain.PrefGen;
            frmMain.PrefGUIStruct savedGUI = frmMain.PrefGUI;
            // GetTempFileName creates the empty file, so the generator writes into an existing
            // file, which finally deletes.
            string file = Path.GetTempFileName();
            Form other = null;
            frmMain form = App.Open();
            try
            {
                Generate(form, 6, 9, "chkBipartite", g =>
                {
                    F<RadioButton>(g, "chkExportToFile").Checked = true;
                    F<TextBox>(g, "txtFile").Text = file;
                    // Export Settings (open once a graph is generated): OK takes the edge list
                    // and asks for no file.
                    App.OnDialog = f =>
                    {
                        // Held.Add returns true only the first time, so the Export Settings dialog
                        // gets one queued answer even though the timer reports it on every tick.
                        // Any other kind of dialog is kept in other and fails the Assert.Null
                        // below.
                        if (f is frmExpImp && App.Held.Add(f))
                            f.BeginInvoke((MethodInvoker)delegate { F<RadioButton>(f, "rbMuchii").PerformClick(); Press(f, "btnOK"); App.Held.Remove(f); });
                        else if (!(f is frmGenGraph || f is frmExpImp)) other = f;
                    };
                    Press(g, "cmdGenerate");
                    Press(g, "btnExpSettings");
                });
                Assert.Null(other);
                // The exported file's first line begins with the vertex count, 6, followed by a
                // space.
                Assert.StartsWith("6 ", File.ReadAllLines(file)[0]);
                Assert.Equal(DialogResult.OK, form.frmExpImp.DialogResult);
                // Generating to a file leaves the main window's graph empty.
                Assert.Equal(0, frmMain.graph.n);

                // 1001 is one over the allowed 1000, so the generator refuses it with a message
                // and the graph stays empty.
                Generate(form, 1001, 9, "chkGeneral");
                Assert.Contains("Please enter a valid number of vertices between 1 and 1000 inclusive", App.Messages);
                Assert.Equal(0, frmMain.graph.n);
            }
            finally
            {
                frmMain.PrefGen = saved;
                frmMain.PrefGUI = savedGUI;
                form.Close();
                File.Delete(file);
            }
        }

        /// <summary>
        /// Sets each lower bound equal to its upper bound, so every run asks for exactly n vertices
        /// and m edges, with weights in 2..5 and capacities in 0..3. Generate must return 0.
        /// </summary>
        static GraphGenerator Generator(int type, int n, int m, bool connected)
        {
            GraphGenerator gen = new GraphGenerator(frmMain.MaxN);
            gen.node1 = gen.node2 = n;
            gen.edge1 = gen.edge2 = m;
            gen.weight1 = 2; gen.weight2 = 5;
            gen.cap1 = 0; gen.cap2 = 3;
            gen.type = type;
            gen.connected = connected;
            gen.treemaxlevel = 3;
            Assert.Equal(0, gen.Generate());
            return gen;
        }

        /// <summary>Breadth-first levels from vertex 0 (0 = not reached); an odd cycle sets odd.</summary>
        static int[] Levels(Graph g, out bool odd)
        {
            // Levels start at 1 so that 0 can mark an unreached vertex. The queue never needs more
            // than n slots, because each vertex is enqueued once, when it first gets a level.
            int[] level = new int[g.n];
            int[] queue = new int[g.n];
            int head = 0, tail = 0;
            odd = false;
            level[0] = 1;
            queue[tail++] = 0;
            while (head < tail)
            {
                int v = queue[head++];
                for (int j = 0; j < g.n; j++)
                    if (g.map[v, j] != 0)
                    {
                        // A neighbour already on the same level closes an odd cycle. For example,
                        // in the triangle 0-1-2, vertices 1 and 2 both get level 2, so the edge
                        // 1-2 sets odd.
                        if (level[j] == 0) { level[j] = level[v] + 1; queue[tail++] = j; }
                        else if (level[j] == level[v]) odd = true;
                    }
            }
            return level;
        }

        [Fact]
        public void GeneratorKeepsCountsConnectivityBipartitionLevelsAndRanges()
        {
            bool odd;
            // Type 1, connected: exactly 20 edges, every vertex reached from vertex 0, and each
            // edge's weight and capacity inside the generator's ranges.
            Graph g = Generator(1, 10, 20, true).graph;
            Assert.Equal(20, g.GetNEdges());
            Assert.DoesNotContain(0, Levels(g, out odd));
            for (int i = 0; i < g.n; i++)
                for (int j = 0; j < g.n; j++)
                    if (g.map[i, j] > 0)
                    {
                        Assert.InRange(g.dist[i, j], 2, 5);
                        Assert.InRange(g.cap[i, j], 0, 3);
                    }

            Assert.Equal(15, Generator(1, 20, 15, false).graph.GetNEdges());

            // Type 2 graphs must have no odd cycle.
            g = Generator(2, 20, 40, true).graph;
            Assert.Equal(40, g.GetNEdges());
            Levels(g, out odd);
            Assert.False(odd);
            Assert.True(Generator(2, 20, 12, false).graph.GetNEdges() > 0);

            // Type 3, connected, with 30 vertices has 29 edges whatever edge count is asked for
            // (100 here). With treemaxlevel 3, no vertex is more than two steps from vertex 0.
            // Unconnected, the asked-for 10 edges are kept.
            g = Generator(3, 30, 100, true).graph;
            Assert.Equal(29, g.GetNEdges());
            Assert.All(Levels(g, out odd), l => Assert.InRange(l, 1, 3));
            Assert.Equal(10, Generator(3, 30, 10, false).graph.GetNEdges());

            // Type 4 with 7 vertices, generated again as directed: vertex i hangs from (i - 1) /
            // 2, so vertices 5 and 6 both hang from 2. Each arc is stored as 1 from the parent and
            // -1 back, and the 6 arcs count once each.
            GraphGenerator binary = Generator(4, 7, 1, true);
            binary.directed = true;
            binary.Generate();
            for (int i = 1; i < 7; i++)
            {
                Assert.Equal(1, binary.graph.map[(i - 1) / 2, i]);
                Assert.Equal(-1, binary.graph.map[i, (i - 1) / 2]);
            }
            Assert.Equal(6, binary.graph.GetNEdges());
        }

        [Fact]
        public void PreferencesTakeEffectAndAreReadBackAtTheNextStart()
        {
            frmMain form = App.Open();
            frmMain.PrefGUIStruct saved = frmMain.PrefGUI;
            try
            {
                WithDialog<frmPrefs>(form, "miPreferences", p =>
                {
                    // A delay of 1 is below the accepted range 5..100000, so OK shows a message
                    // and the stored delay is unchanged.
                    F<TextBox>(p, "txtDelay").Text = "1";
                    Press(p, "cmdOK");
                });
                Assert.Contains("Please enter an integer number between 5 and 100000 inclusive.", App.Messages);
                Assert.Equal(saved.Delay, frmMain.PrefGUI.Delay);
                WithDialog<frmPrefs>(form, "miPreferences", p =>
                {
                    F<TextBox>(p, "txtDelay").Text = "25";
                    F<CheckBox>(p, "chkAddPrefix").Checked = F<CheckBox>(p, "chkAddSuffix").Checked = true;
                    F<TextBox>(p, "txtAddPrefix").Text = "v";
                    F<TextBox>(p, "txtAddSuffix").Text = "x";
                    // The canvas takes its background colour from this label when OK is pressed,
                    // as the pnlMain check below shows.
                    F<Label>(p, "lblBackColor").BackColor = Color.Yellow;
                    Press(p, "cmdOK");
                });
                // The typed 25 is stored as 250, ten times the number entered.
                Assert.Equal(250, frmMain.PrefGUI.Delay);
                Assert.Equal(Color.Yellow, form.pnlMain.BackColor);
                // Exiting, then clearing the prefix and suffix in memory, means the values seen
                // after the next Open must have been read back from where the window stored them.
                form.PerformClick("miExit");

                frmMain.PrefGUI.Prefix = frmMain.PrefGUI.Suffix = "";
                form = App.Open();
                Assert.Equal("v", frmMain.PrefGUI.Prefix);
                Assert.Equal("x", frmMain.PrefGUI.Suffix);
                Assert.Equal(250, frmMain.PrefGUI.Delay);
                // ToArgb compares only the colour value: a colour read back need not be the named
                // Color.Yellow, and Color equality also compares names.
                Assert.Equal(Color.Yellow.ToArgb(), form.pnlMain.BackColor.ToArgb());
            }
            finally
            {
                frmMain.PrefGUI = saved;
                form.Close();
            }
        }

        [Fact]
        public void ResetConfigurationAsksThenRestoresTheDefaultsInTheWindow()
        {
            frmMain form = App.Open();
            try
            {
                // The status bar is hidden and step by step turned on first, so the reset has
                // something to change back.
                if (frmMain.ShowStatusBar) form.PerformClick("miToolbarStatus");
                if (!frmMain.ShowAlgo) form.PerformClick("miStepByStep");
                frmMain.PrefGUI.Prefix = "p";
                // App's timer answers the confirmation with No, so nothing is reset.
                App.Answer = DialogResult.No;
                form.PerformClick("miResetConfiguration");
                Assert.Equal("p", frmMain.PrefGUI.Prefix);
                Assert.False(form.Get<StatusBar>("StatusBar1").Visible);

                App.Answer = DialogResult.Yes;
                form.PerformClick("miResetConfiguration");
                Assert.Equal("", frmMain.PrefGUI.Prefix);
                Assert.True(form.Get<StatusBar>("StatusBar1").Visible);
                Assert.True(form.Get<MenuItem>("miToolbarStatus").Checked);
                Assert.False(form.Get<MenuItem>("miStepByStep").Checked);
                Assert.False(form.Get<ToolBarButton>("tbbStepByStep").Pushed);
            }
            finally
            {
                // App.Answer is static and answers the message boxes of every later test.
                App.Answer = DialogResult.OK;
                form.Close();
            }
        }

        /// <summary>
        /// OpenSubKey returns null when the key does not exist, and both reads below allow for
        /// that.
        /// </summary>
        static RegistryKey Proc64()
        {
            return Registry.CurrentUser.OpenSubKey(@"Software\WinRgam\{83G9B4RX-74DGR-9FH38-47513-893FKT93JQ}\Proc64");
        }

        [Fact]
        public void RegisterRefusesAWrongKeyAnEmptyNameAndATooLongNameAndWritesNothing()
        {
            RegistryKey rk = Proc64();
            // The value before the attempts; comparing it afterwards shows that nothing was
            // written.
            object before = rk == null ? null : rk.GetValue("Rec");
            frmMain form = App.Open();
            string title = form.Text;
            try
            {
                // Three attempts with the same key. Together they must give two "not valid"
                // messages and one length message.
                foreach (string name in new[] { "John Smith", "", new string('N', 66) })
                    WithDialog<frmRegister>(form, "miRegister", r =>
                    {
                        F<TextBox>(r, "txtName").Text = name;
                        F<TextBox>(r, "txtKey").Text = "ABCDEFGHIJKLMNOP";
                        Press(r, "cmdOK");
                    });
                Assert.Equal(2, App.Messages.FindAll(m => m == "The name or the key is not valid.").Count);
                Assert.Contains("Please enter a name of 1 to 70 characters.", App.Messages);
                Assert.Equal("", frmMain.RNume);
                Assert.Equal(title, form.Text);
                rk = Proc64();
                Assert.Equal(before, rk == null ? null : rk.GetValue("Rec"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AboutShowsTheAboutBox()
        {
            frmMain form = App.Open();
            string title = null;
            try
            {
                // The title is copied out inside act, while the dialog is still open.
                WithDialog<frmAbout>(form, "miAbout", a => title = a.Text);
                Assert.StartsWith("About", title);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void HelpStartsTheHelpFileAndSaysWhenItCannot()
        {
            frmMain form = App.Open();
            try
            {
                // The test expects the failure message and checks that the help process was given
                // a .chm file name.
                form.PerformClick("miHelpHelp");
                Assert.Contains("Can't open the help file", App.Messages);
                Assert.EndsWith(".chm", form.Get<System.Diagnostics.Process>("proHelp").StartInfo.FileName);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ClosingTheWindowDuringARunStopsTheRunThenCloses()
        {
            frmMain.PrefGenStruct saved = frmMain.PrefGen;
            frmMain form = App.Open();
            bool openAfterClose = false;
            try
            {
                // Step by step is turned on after generating, so the run is still going when the
                // timer sees the window.
                Generate(form, 8, 7, "chkTree");
                if (!frmMain.ShowAlgo) form.PerformClick("miStepByStep");
                // App's timer calls this while the algorithm started below is running. OnMain is
                // cleared first, so the handler runs only once.
                App.OnMain = f =>
                {
                    App.OnMain = null;
                    // Saved by the close as they were before the test.
                    frmMain.ShowAlgo = false;
                    frmMain.PrefGen = saved;
                    f.Close();
                    // The first Close only stops the run, so the window is still visible here. It
                    // is disposed once the click that started the run has returned.
                    openAfterClose = f.Visible;
                };
                form.PerformClick("miAlgo2");
                Assert.True(openAfterClose);
                Assert.True(form.IsDisposed);
            }
            finally
            {
                App.OnMain = null;
                frmMain.PrefGen = saved;
                // Closes the window only if the test did not already dispose it.
                if (!form.IsDisposed) form.Close();
            }
        }

        [Fact]
        public void ExternalGraphsListsHomeAndTheRootFoldersByNameAndExpandsThem()
        {
            frmMain form = App.Open();
            TreeView tree = null;
            TreeNode root = null, etc = null;
            DialogResult ok = DialogResult.None;
            int folders = 0;
            try
            {
                WithDialog<frmExtAlgo>(form, "miGenExt", x =>
                {
                    // The tree's first node is the home folder and its second node holds the file
                    // system root.
                    tree = F<TreeView>(F<FoldersTree>(x, "foldersTree1"), "tree");
                    tree.Nodes[1].Expand();
                    root = tree.Nodes[1].Nodes[0];
                    root.Expand();
                    // Expanding it again reads the folders again and keeps the same nodes.
                    folders = root.Nodes.Count;
                    root.Collapse();
                    root.Expand();
                    foreach (TreeNode n in root.Nodes)
                        if (n.Text == "etc") etc = n;
                    // A missing etc node is only recorded here. Assert.NotNull below reports it
                    // after the dialog has closed.
                    if (etc != null) etc.Expand();
                    Press(x, "cmdOK");
                    ok = x.DialogResult;
                });
                // The nodes kept above are checked after WithDialog has returned.
                Assert.Equal(Environment.GetEnvironmentVariable("HOME"), tree.Nodes[0].Tag);
                Assert.Equal("/", root.Text);
                Assert.Equal(folders, root.Nodes.Count);
                Assert.NotNull(etc);
                Assert.NotEmpty(etc.Nodes);
                Assert.NotNull(etc.Nodes[0].Tag);
                Assert.Equal(DialogResult.OK, ok);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
