/*
 * Exercises the Undo list under the frmMain settings that bound it and restores those statics
 * afterwards. One limit is a step count set with bURS and limURS, the other a size limit set with
 * bURMB and limURMB. Add records a snapshot of a graph, CurLevel indexes the current step and
 * ApplyUndo hands back the step there. The last test builds an UndoInfo directly and lets
 * GetEdgeUndo restore a damaged graph from it.
 */
using Xunit;

namespace Graph_Magics.Tests
{
    public class UndoTests
    {
        static Graph Edge()
        {
            Graph g = new Graph(10);
            g.n = 2;
            g.map[0, 1] = g.map[1, 0] = 1;
            g.dist[0, 1] = g.dist[1, 0] = 6;
            return g;
        }

        [Fact]
        public void StepLimitDropsTheOldestStepsAndANewStepDropsRedo()
        {
            bool oldB = frmMain.bURS; int oldLim = frmMain.limURS; bool oldMB = frmMain.bURMB;
            try
            {
                frmMain.bURS = true; frmMain.limURS = 3; frmMain.bURMB = false;
                Undo u = new Undo(10);
                Graph g = Edge();
                for (int i = 1; i <= 5; i++)
                    u.Add(1, "Move " + i, new Graph.node_struct[2], 0, 0, g);
                // Five adds with a limit of three drop Move 1 and Move 2, so index 0 holds Move 3
                // and CurLevel is 2, the newest.
                Assert.Equal(3, u.Count);
                Assert.Equal("Move 3", u[0].desc);
                Assert.Equal(2, u.CurLevel);
                Assert.Equal("Move 5", u.ApplyUndo().desc);
                // After the undo CurLevel is 1, so this add discards Move 5 and appends Move 6 at
                // index 2, keeping the count at 3.
                u.Add(1, "Move 6", new Graph.node_struct[2], 0, 0, g);
                Assert.Equal(3, u.Count);
                Assert.Equal("Move 6", u[2].desc);
                frmMain.limURS = 0;
                // With limURS at 0 the add is refused and the list stays at three steps.
                u.Add(1, "ignored", new Graph.node_struct[2], 0, 0, g);
                Assert.Equal(3, u.Count);
            }
            finally
            {
                frmMain.bURS = oldB; frmMain.limURS = oldLim; frmMain.bURMB = oldMB;
            }
        }

        [Fact]
        public void AStepLargerThanTheMegabyteLimitIsKeptAlone()
        {
            bool oldB = frmMain.bURS; int oldLim = frmMain.limURS; bool oldMB = frmMain.bURMB; int oldMBLim = frmMain.limURMB;
            try
            {
                frmMain.bURS = false; frmMain.limURS = 10; frmMain.bURMB = true; frmMain.limURMB = 3;
                // 1000 vertices, each pair joined by arcs both ways: a 9 MB snapshot.
                Graph g = new Graph(1000);
                g.n = 1000;
                for (int i = 0; i < 1000; i++)
                    for (int j = 0; j < 1000; j++)
                        g.map[i, j] = (sbyte)(i == j ? 0 : 2);
                Undo u = new Undo(1000);
                u.Add(2, "Add Edge", new Graph.node_struct[2], 0, 0, Edge());
                u.Add(2, "Clear Edges", new Graph.node_struct[1000], 0, 0, g);
                // The 9 MB step exceeds the 3 MB limit, so the earlier step is dropped, yet the
                // step itself stays as the only one, at level 0.
                Assert.Equal(new[] { 1, 0 }, new[] { u.Count, u.CurLevel });
                Assert.Equal("Clear Edges", u[0].desc);
            }
            finally
            {
                frmMain.bURS = oldB; frmMain.limURS = oldLim; frmMain.bURMB = oldMB; frmMain.limURMB = oldMBLim;
            }
        }

        [Fact]
        public void EdgeStepRestoresTheEdges()
        {
            Graph g = Edge();
            Undo.UndoInfo info = new Undo.UndoInfo((int)frmMain.UnDo_Type.edges_changed, 10, "Add Edge", new Graph.node_struct[2], 0, 0, g);
            g.map[0, 1] = g.map[1, 0] = 0;
            g.dist[0, 1] = 0;
            g.n = 5;
            new Undo(10).GetEdgeUndo(g, info);
            Assert.Equal(2, g.n);
            Assert.Equal(1, g.map[0, 1]);
            Assert.Equal(1, g.map[1, 0]);
            Assert.Equal(6, g.dist[0, 1]);
        }
    }
}
