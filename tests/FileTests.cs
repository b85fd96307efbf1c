/*
 * These xUnit tests drive the graph editor's main form through its File menu: open, save, new,
 * append, recent files, export and import, saving an image, and printing. Fixture text goes into a
 * "files" folder under the user profile through Temp, and the form is opened with App.Open. Menu
 * items are then clicked by name. Modal dialogs are answered by Answer, whose App.OnDialog handler
 * the nested timer calls for each visible modal form, and each test ends with Done so no answerer
 * or Cancel answer is left for the next test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Graph_Magics.Tests
{
    /// <summary>
    /// The graph and layouts are read through static members of frmMain, and the nested timer is
    /// static too, so they outlive any one form instance.
    /// </summary>
    public class FileTests
    {
        // Vertices "Alpha one", 2, 3: 1 - 2 undirected (weight 4, capacity 7), 2 -> 3 (weight 5,
        // capacity 9); start 2, end 3; layout 2 is a circle with other places, layout 3 other shapes.
        const string Sample = "GM 2.00\n\n3\n\n0 1 0 \n1 0 1 \n0 -1 0 \n\n0 4 0 \n4 0 5 \n0 5 0 \n\n" +
            "0 7 0 \n7 0 9 \n0 9 0 \n\nTrue True 2 1 1\nTrue True 1 2 1\nFalse True 1 1 3\n" +
            "100 100 160 120 1\n300 50 360 70 1\n100 100 160 120 3\n-2147483647 1\nAlpha one\n\n" +
            "200 100 220 120 2\n350 250 370 270 1\n200 100 220 120 3\n-2147483646 2\n2\n\n" +
            "150 200 170 220 1\n250 250 270 270 1\n150 200 170 220 3\n-2147483645 3\n3\n\n1 2\n";

        // Vertices x, y joined by an undirected edge of weight 6.
        const string Pair = "GM 2.00\n\n2\n\n0 1 \n1 0 \n\n0 6 \n6 0 \n\n0 0 \n0 0 \n\n" +
            "True True 1 1 1\nTrue True 1 1 1\nTrue True 1 1 1\n10 10 30 30 1\n10 10 30 30 1\n10 10 30 30 1\n" +
            "1 1\nx\n\n50 10 70 30 1\n50 10 70 30 1\n50 10 70 30 1\n2 2\ny\n\n-1 -1\n";

        /// <summary>
        /// With text the file is created or overwritten. Without text any old copy is deleted, so a
        /// later check that the file exists or has content proves the code under test wrote it.
        /// </summary>
        static string Temp(string name, string text = null)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "files");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            if (text != null) File.WriteAllText(path, text);
            else File.Delete(path);
            return path;
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each control before its children, so
        /// buttons and boxes nested in panels of a dialog are found too.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control x in All(k)) yield return x;
            }
        }

        /// <summary>
        /// Reads an instance field by name, public or not. A name that matches no field makes
        /// GetField return null, and GetValue then throws.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Answers the file dialogs with the paths in turn (null cancels) and hands the
        /// export/import and image dialogs to set. App's timer does not tick while it answers a
        /// dialog, so a second timer answers the file dialog that the export/import dialog opens.
        /// </summary>
        static void Answer(Action<Form> set, params string[] paths)
        {
            // One path is taken per file dialog, in the order the dialogs appear.
            Queue<string> names = new Queue<string>(paths);
            App.OnDialog = f =>
            {
                // Held.Add returns false while this form is already being answered, or while a
                // test holds it. A tick can arrive inside the nested message loop of a
                // PerformClick, and without the check the same dialog would be answered twice. The
                // finally block frees the form even if Handle throws.
                if (!App.Held.Add(f)) return;
                try { Handle(f, set, names); }
                finally { App.Held.Remove(f); }
            };
            // The timer keeps ticking until Done stops it.
            nested.Start();
        }

        static void Handle(Form f, Action<Form> set, Queue<string> names)
        {
            // These dialogs consume no path; set may be null when a test expects none of them.
            if (f is frmExpImp || f is frmImgFormat)
            {
                set?.Invoke(f);
                return;
            }
            // The file and page setup dialogs are matched by the text of their controls.
            Button go = null, cancel = null, ok = null;
            ComboBox name = null;
            RadioButton landscape = null;
            // When several controls match, the last one wins. The exact ComboBox type with
            // DropDown style picks the editable name box over derived or other-styled combo boxes.
            foreach (Control c in All(f))
                if (c is Button && (c.Text == "Open" || c.Text == "Save")) go = (Button)c;
                else if (c is Button && c.Text == "Cancel") cancel = (Button)c;
                else if (c is Button && c.Text == "OK") ok = (Button)c;
                else if (c is RadioButton && c.Text == "L&andscape") landscape = (RadioButton)c;
                else if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) name = (ComboBox)c;
            // A Landscape radio button marks the page setup dialog, which is answered with
            // Landscape and OK. The page setup test checks for that result.
            if (landscape != null)
            {
                landscape.Checked = true;
                ok.PerformClick();
            }
            // Forms without an Open or Save button, such as the page setup dialog, leave the queue
            // untouched.
            if (go == null) return;
            // If more file dialogs open than paths were given, Dequeue throws.
            string path = names.Dequeue();
            if (path == null) cancel.PerformClick();
            else
            {
                name.Text = path;
                go.PerformClick();
            }
        }

        /// <summary>
        /// Ticks every 70 ms on the UI thread, which lets it reach dialogs that a modal loop opens.
        /// </summary>
        static readonly Timer nested = new Timer { Interval = 70 };

        static FileTests()
        {
            nested.Tick += delegate
            {
                // The forms are copied first because a handler can open or close forms, which
                // would change Application.OpenForms while it is enumerated.
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms) open.Add(f);
                // OnDialog is checked for every form, so a tick that arrives after Done has
                // cleared the handler does nothing.
                foreach (Form f in open)
                    if (f.Modal && f.Visible && App.OnDialog != null) App.OnDialog(f);
            };
        }

        /// <summary>Chooses a format of the export/import dialog and its check box, then OK.</summary>
        static void Choose(Form f, string format, string check, bool on)
        {
            // format and check are field names of the dialog, and PerformClick on the radio button
            // selects that format.
            Field<RadioButton>(f, format).PerformClick();
            Field<CheckBox>(f, check).Checked = on;
            Field<Button>(f, "btnOK").PerformClick();
        }

        /// <summary>
        /// Calls PromptFileOpen with a path directly, so no dialog opens and no Answer is needed.
        /// sample.gm is rewritten each time, so a save in an earlier test cannot change what is
        /// opened.
        /// </summary>
        static frmMain OpenSample()
        {
            frmMain form = App.Open();
            form.Call("PromptFileOpen", Temp("sample.gm", Sample));
            return form;
        }

        static void Done(frmMain form)
        {
            App.OnDialog = null;
            nested.Stop();
            // Resets the Cancel answer that a test may have left.
            App.Answer = DialogResult.OK;
            form.Close();
        }

        [Fact]
        public void OpenReadsTheGraphWithItsThreeLayouts()
        {
            frmMain form = App.Open();
            string path = Temp("sample.gm", Sample);
            Answer(null, path);
            form.PerformClick("miFileOpen");
            Graph g = frmMain.graph;
            Assert.Equal(3, g.n);
            Assert.Equal("Alpha one", g.nodes[0].text);
            // The file's row "0 -1 0" shows how an arc is stored: the 2 -> 3 arc is 1 at [1,2] and
            // -1 at [2,1]. The undirected 1 - 2 edge is 1 both ways, and unjoined vertices hold 0.
            Assert.Equal(new sbyte[] { 1, 1, 1, -1, 0 }, new[] { g.map[0, 1], g.map[1, 0], g.map[1, 2], g.map[2, 1], g.map[0, 2] });
            // Weights and capacities are mirrored in both directions: dist[2,1] holds the 5 of arc
            // 2 -> 3.
            Assert.Equal(new[] { 4, 5, 7, 9 }, new[] { g.dist[0, 1], g.dist[2, 1], g.cap[1, 0], g.cap[1, 2] });
            // The file's last line "1 2" is stored zero based, so the start is vertex 2 and the
            // end is vertex 3.
            Assert.Equal(new[] { 1, 2 }, new[] { g.StartNode, g.EndNode });
            Graph.node_struct[] shown = form.Get<Graph.node_struct[]>("nodedata");
            // nodedata holds the first layout, which is the one drawn.
            Assert.Equal(new[] { 100, 160, 2 }, new[] { shown[0].PosX1, shown[0].PosX2, (int)shown[1].style });
            // lays[1] holds the file's second layout: NodesLayout 2 with x positions 300 and 350.
            Assert.Equal(new[] { 2, 300, 350 }, new[] { frmMain.lays[1].NodesLayout, frmMain.lays[1].PosX1[0], frmMain.lays[1].PosX1[1] });
            Assert.Equal(3, frmMain.lays[2].styles[0]);
            // A vertex added after opening gets an ID after the file's.
            g.AddNode(0, 0, 10, 10, 1, "new");
            Assert.Equal(System.Math.Max(g.nodes[0].Index, System.Math.Max(g.nodes[1].Index, g.nodes[2].Index)) + 1, g.nodes[3].Index);
            Assert.Equal("sample.gm", form.Get<StatusBarPanel>("StatusBarFile").Text);
            // The recent entry is the full path, prefixed with the "&1 " mnemonic.
            Assert.Equal("&1 " + path, form.recent[0].Text);
            Done(form);
        }

        [Fact]
        public void SaveAsWritesTheGraphAsOpenedAndSaveFallsBackToSaveAsWhileUntitled()
        {
            frmMain form = OpenSample();
            // The copy is deleted first, so an exact match proves Save As wrote it.
            string copy = Temp("copy.gm");
            Answer(null, copy);
            form.PerformClick("miMainSaveAs");
            Assert.Equal(Sample, File.ReadAllText(copy));
            Assert.Equal("copy.gm", form.Get<StatusBarPanel>("StatusBarFile").Text);
            // After New the graph has no file, so Save must ask for a path as Save As does. The
            // file it writes begins with the header and a vertex count of 0.
            form.PerformClick("miFileNew");
            string empty = Temp("empty.gm");
            Answer(null, empty);
            form.PerformClick("miFileSave");
            Assert.StartsWith("GM 2.00\n\n0\n", File.ReadAllText(empty));
            Assert.Equal("empty.gm", form.Get<StatusBarPanel>("StatusBarFile").Text);
            Done(form);
        }

        [Fact]
        public void SaveAfterACancelledSaveAsWritesTheOpenedFile()
        {
            frmMain form = OpenSample();
            // The null path cancels Save As, so the graph keeps the file it was opened from.
            Answer(null, (string)null);
            form.PerformClick("miMainSaveAs");
            // sample.gm is deleted so that only the following Save can recreate it.
            string path = Temp("sample.gm");
            form.PerformClick("miFileSave");
            Assert.Equal(Sample, File.ReadAllText(path));
            Done(form);
        }

        [Fact]
        public void NewEmptiesTheGraphAndTitlesItUntitled()
        {
            frmMain form = OpenSample();
            form.PerformClick("miFileNew");
            Assert.Equal(0, frmMain.graph.n);
            // New resets the start and end to -1 and sets the second layout back to NodesLayout 1.
            Assert.Equal(new[] { -1, -1 }, new[] { frmMain.graph.StartNode, frmMain.graph.EndNode });
            Assert.Equal("untitled", form.Get<StatusBarPanel>("StatusBarFile").Text);
            Assert.False(form.Get<bool>("hasFile"));
            Assert.Equal(1, frmMain.lays[1].NodesLayout);
            // IDs start again at 1, as after a first start.
            frmMain.graph.AddNode(0, 0, 10, 10, 1, "new");
            Assert.Equal(1, frmMain.graph.nodes[0].Index);
            Done(form);
        }

        [Fact]
        public void AppendPutsTheFileRightOfTheGraphAndKeepsTheGraphsLayouts()
        {
            frmMain form = OpenSample();
            Answer(null, Temp("pair.gm", Pair));
            form.PerformClick("miAppendGraph");
            Graph g = frmMain.graph;
            Assert.Equal(5, g.n);
            Assert.Equal("x", g.nodes[3].text);
            // Pair's x and y land at indices 3 and 4 with their edge, and nothing joins them to
            // the old vertices.
            Assert.Equal(new sbyte[] { 1, 1, 0 }, new[] { g.map[3, 4], g.map[4, 3], g.map[2, 3] });
            Assert.Equal(6, g.dist[3, 4]);
            Graph.node_struct[] shown = form.Get<Graph.node_struct[]>("nodedata");
            // In the first layout the graph reaches x = 220, the right edge of vertex 2
            // (200..220). The appended vertices start beyond that.
            Assert.True(shown[3].PosX1 > 220);
            // x at 10 and y at 50 keep their 40 gap after the shift.
            Assert.Equal(40, shown[4].PosX1 - shown[3].PosX1);
            // The second layout keeps the graph's values (NodesLayout 2, vertex 0 at 300), and the
            // appended vertex takes the same x there as in the shown layout.
            Assert.Equal(new[] { 2, 300, shown[3].PosX1 }, new[] { frmMain.lays[1].NodesLayout, frmMain.lays[1].PosX1[0], frmMain.lays[1].PosX1[3] });
            Done(form);
        }

        [Fact]
        public void RecentFilesOpenFromTheMenuAndAreKeptAcrossStarts()
        {
            string a = Temp("a.gm", Sample), b = Temp("b.gm", Pair);
            frmMain form = App.Open();
            form.Call("PromptFileOpen", a);
            form.Call("PromptFileOpen", b);
            // The newest file is first, so a is second after b opens.
            Assert.Equal("&2 " + a, form.recent[1].Text);
            // Opening a from the menu moves it to the front.
            form.recent[1].PerformClick();
            Assert.Equal(3, frmMain.graph.n);
            Assert.Equal(new[] { "&1 " + a, "&2 " + b }, new[] { form.recent[0].Text, form.recent[1].Text });
            // Exiting stores the list, and a fresh form reads the same order back.
            form.PerformClick("miExit");
            form = App.Open();
            Assert.Equal(new[] { "&1 " + a, "&2 " + b }, new[] { form.recent[0].Text, form.recent[1].Text });
            Done(form);
        }

        [Fact]
        public void RecentFilesKeepEightAndDropAFileThatFailsToOpen()
        {
            frmMain form = App.Open();
            string[] paths = new string[9];
            for (int i = 0; i < 9; i++)
                form.Call("PromptFileOpen", paths[i] = Temp("r" + i + ".gm", Pair));
            // Nine files are opened and eight kept: r8 is &1 and r1 is &8, so r0 has dropped off.
            Assert.Equal("&8 " + paths[1], form.recent[7].Text);
            File.Delete(paths[8]);
            // recent[0] is r8, now deleted. The failed open removes the entry, r7 moves up to &1,
            // the eighth slot is hidden and the graph is left empty.
            form.recent[0].PerformClick();
            Assert.Contains("Error encountered while opening the graph", App.Messages);
            Assert.Equal("&1 " + paths[7], form.recent[0].Text);
            Assert.False(form.recent[7].Visible);
            Assert.Equal(0, frmMain.graph.n);
            Done(form);
        }

        [Fact]
        public void ExportWritesTheChosenFormat()
        {
            frmMain form = OpenSample();
            string path = Temp("export.txt");
            Answer(f => Choose(f, "rbMuchii", "chkMuchiiCaps", true), path);
            form.PerformClick("miExport");
            // The header "3 2" gives 3 vertices and 2 edges. Each line follows with one-based
            // vertices, the weight and, since the check box is on, the capacity.
            Assert.Equal("3 2\n1 2 4 7\n2 3 5 9\n", File.ReadAllText(path));
            Done(form);
        }

        [Fact]
        public void ImportReadsTheChosenFormatIntoAnUntitledGraph()
        {
            frmMain form = OpenSample();
            Answer(f => Choose(f, "rbMuchii", "chkMuchiiCaps", true), Temp("import.txt", "3 2\n1 2 4 7\n2 3 5 9\n"));
            form.PerformClick("miImport");
            Graph g = frmMain.graph;
            Assert.Equal(3, g.n);
            Assert.Equal(new[] { 4, 5, 7, 9 }, new[] { g.dist[0, 1], g.dist[2, 1], g.cap[1, 0], g.cap[1, 2] });
            // The imported 2 3 line becomes an edge stored as 1 both ways, and vertex 2's text is
            // its number.
            Assert.Equal(new sbyte[] { 1, 1 }, new[] { g.map[1, 2], g.map[2, 1] });
            Assert.Equal(new[] { "2", "untitled" }, new[] { g.nodes[1].text, form.Get<StatusBarPanel>("StatusBarFile").Text });
            Assert.False(form.Get<bool>("hasFile"));
            Done(form);
        }

        [Fact]
        public void ALoneArcKeepsItsDirectionAndBothArcsOfAPairAreWritten()
        {
            // n is set directly so the edges can join vertices 0 to 2 without AddNode.
            Graph g = new Graph(10);
            g.n = 3;
            g.AddEdge(0, 1, 4, 0, 1);
            g.AddEdge(1, 2, 5, 0, 2);
            g.AddEdge(2, 1, 5, 0, 2);
            string path = Temp("arcs.txt");
            for (int type = 1; type <= 2; type++)
            {
                // A return of 0 is taken as success. For types 1 and 2, the lone arc 0 -> 1 must
                // come back as 1 and -1, and the pair 1 <-> 2 as 1 both ways.
                Assert.Equal(0, g.Export(path, type, false));
                Graph back = new Graph(10);
                Assert.Equal(0, back.Import(path, type, false));
                Assert.Equal(new sbyte[] { 1, -1, 1, 1 }, new[] { back.map[0, 1], back.map[1, 0], back.map[1, 2], back.map[2, 1] });
            }
            Assert.Equal(0, g.Export(path, 3, false));
            // Type 3 without capacities writes "3 2" and one line per vertex pair: the arc 1 2 and
            // the pair 2 3 once.
            Assert.Equal("3 2\n1 2 4\n2 3 5\n", File.ReadAllText(path));
            // An arc to a lower-numbered vertex is written too.
            g.AddEdge(2, 0, 3, 0, 1);
            Assert.Equal(0, g.Export(path, 3, false));
            // The 3 -> 1 arc is written as "1 3 3", with the lower vertex first and sorted before
            // "2 3".
            Assert.Equal("3 3\n1 2 4\n1 3 3\n2 3 5\n", File.ReadAllText(path));
        }

        [Fact]
        public void FailedOpenAppendAndImportSayWhatWentWrong()
        {
            frmMain form = OpenSample();
            Answer(null, Temp("big.gm", "GM 2.00\n\n999\n"));
            form.PerformClick("miAppendGraph");
            // The message is searched inside the joined text, because this message holds more than
            // the fixed phrase.
            Assert.Contains("exceeds maximum allowed number of", string.Join("|", App.Messages));
            // The failed append leaves the three opened vertices.
            Assert.Equal(3, frmMain.graph.n);
            Answer(f => Choose(f, "rbAdiacenta", "chkMuchiiCaps", false), Temp("bad.txt", "x"));
            form.PerformClick("miImport");
            Assert.Contains("Error encountered while importing the graph", App.Messages);
            // Text without the header fails to open, and unlike the failed append the graph is
            // emptied.
            form.Call("PromptFileOpen", Temp("bad.gm", "3\n"));
            Assert.Contains("Error encountered while opening the graph", App.Messages);
            Assert.Equal(0, frmMain.graph.n);
            Done(form);
        }

        [Fact]
        public void SaveAsImageTakesTheFormatFromTheExtensionAndTheChosenOptions()
        {
            frmMain form = OpenSample();
            string path = Temp("graph.tif");
            Answer(f =>
            {
                Field<NumericUpDown>(f, "nudMarginWidth").Value = 7;
                Field<NumericUpDown>(f, "nudBorderWidth").Value = 3;
                Field<Label>(f, "lblBorderColor").BackColor = Color.Red;
            }, path);
            form.PerformClick("miSaveAsImage");
            using (Bitmap image = new Bitmap(path))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Tiff.Guid, image.RawFormat.Guid);
                // The 20 extra pixels are margin 7 and border 3 on each side: 2 * 7 + 2 * 3 = 20.
                Assert.Equal(form.Get<int>("X1") - form.Get<int>("X0") + 20, image.Width);
                // Pixel (1,1) lies inside the 3-pixel red border, and (5,5) lies in the margin
                // from 3 to 10, which takes the background colour.
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(1, 1).ToArgb());
                Assert.Equal(frmMain.PrefGUI.BackColor.ToArgb(), image.GetPixel(5, 5).ToArgb());
            }
            // An image beside the files would keep Mono's file dialog busy making its thumbnail.
            File.Delete(path);
            // The chosen margin is kept in frmMain after the dialog closes.
            Assert.Equal(7, frmMain.ImgPaintMarginW);
            Done(form);
        }

        [Fact]
        public void AnImageOfAnUnknownFormatFailsAndACancelledOneIsNotWritten()
        {
            frmMain form = OpenSample();
            string cancelled = Temp("graph.png");
            // The unknown .xyz extension fails, and graph.png waits for the second save.
            Answer(null, Temp("graph.xyz"), cancelled);
            form.PerformClick("miSaveAsImage");
            Assert.Contains("Error encountered while trying printing to file", App.Messages);
            // With the Cancel answer the second save gets a path yet writes nothing.
            App.Answer = DialogResult.Cancel;
            form.PerformClick("miSaveAsImage");
            Assert.False(File.Exists(cancelled));
            Done(form);
        }

        [Fact]
        public void PrintSendsThePageToThePrinterAlsoAfterAPreviewAndPageSetupTurnsThePage()
        {
            frmMain form = OpenSample();
            PrintDocument doc = form.Get<PrintDocument>("PrintDocument1");
            string path = Temp("page.ps");
            Answer(null, path);
            form.PerformClick("miFilePrintPreview");
            // The path queued above answers the file dialog of the print, whose output must be a
            // single-page PostScript file.
            doc.PrinterSettings.PrintToFile = true;
            form.PerformClick("miFilePrint");
            Assert.Contains("%%Pages: 1", File.ReadAllText(path));
            // A preview after a print previews the page and prints nothing; the preview is held
            // open until it starts making its page. Mono keeps the pages of a preview that painted
            // while it closed, so they are dropped first.
            doc.PrinterSettings.PrintToFile = false;
            bool printed = false;
            PrintPreviewDialog preview = form.Get<PrintPreviewDialog>("PrintPreviewDialog1");
            // Only pages made outside a preview controller count as printed.
            doc.PrintPage += (s, e) => printed |= !doc.PrintController.IsPreview;
            doc.BeginPrint += (s, e) => App.Held.Remove(preview);
            // The preview is held so Handle skips it, and BeginPrint frees it once the preview
            // starts making its page.
            App.Held.Add(preview);
            preview.PrintPreviewControl.InvalidatePreview();
            form.PerformClick("miFilePrintPreview");
            Assert.False(printed);
            form.PerformClick("miFilePageSetup");
            // The page setup dialog is answered by Handle, which chooses Landscape.
            Assert.True(doc.DefaultPageSettings.Landscape);
            Done(form);
        }

        [Fact]
        public void ThePageShowsTheGraphFromItsTopLeftCorner()
        {
            frmMain form = OpenSample();
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                // PrintPage is invoked directly, with empty bounds and a bitmap page.
                PrintPageEventArgs args = new PrintPageEventArgs(g, Rectangle.Empty, Rectangle.Empty, null);
                typeof(frmMain).GetMethod("PrintPage", BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new[] { typeof(object), typeof(PrintPageEventArgs) }, null).Invoke(form, new object[] { null, args });
                // The whole graph fits one page, so no second page is asked for.
                Assert.False(args.HasMorePages);
                // Near the top-left corner the page shows black at (5,10) and the node colour at
                // (8,8).
                Assert.Equal(Color.Black.ToArgb(), page.GetPixel(5, 10).ToArgb());
                Assert.Equal(frmMain.PrefGUI.NodeColor.ToArgb(), page.GetPixel(8, 8).ToArgb());
            }
            Done(form);
        }
    }
}
