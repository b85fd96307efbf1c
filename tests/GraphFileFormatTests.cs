/*
 * Writes a three-vertex sample graph with Export and reads it back with Import into a fresh Graph,
 * for format numbers 1, 2 and 3 with or without the extra flag. Each test checks which directions,
 * weights and capacities come back. Both calls return 0 on success, and Import returns 1 when the
 * file cannot be read.
 */
using System.IO;
using Xunit;

namespace Graph_Magics.Tests
{
    public class GraphFileFormatTests
    {
        // 1 - 2 undirected (weight 4, capacity 7), 2 -> 3 directed (weight 5, capacity 9).
        static Graph Sample()
        {
            Graph g = new Graph(10);
            g.n = 3;
            g.map[0, 1] = g.map[1, 0] = 1;
            g.dist[0, 1] = g.dist[1, 0] = 4;
            g.cap[0, 1] = g.cap[1, 0] = 7;
            // A directed arc is stored as 1 from its tail and -1 from its head; an undirected edge
            // has 1 both ways.
            g.map[1, 2] = 1; g.map[2, 1] = -1;
            g.dist[1, 2] = g.dist[2, 1] = 5;
            g.cap[1, 2] = g.cap[2, 1] = 9;
            return g;
        }

        static Graph RoundTrip(int type, bool extra)
        {
            string path = Path.GetTempFileName();
            Assert.Equal(0, Sample().Export(path, type, extra));
            Graph g = new Graph(10);
            Assert.Equal(0, g.Import(path, type, extra));
            File.Delete(path);
            return g;
        }

        [Fact]
        public void MatrixWithNegativeEntriesKeepsDirections()
        {
            Graph g = RoundTrip(1, true);
            Assert.Equal(3, g.n);
            Assert.Equal(new sbyte[] { 1, 1, 1, -1 }, new[] { g.map[0, 1], g.map[1, 0], g.map[1, 2], g.map[2, 1] });
            Assert.Equal(new[] { 4, 5, 5 }, new[] { g.dist[0, 1], g.dist[1, 2], g.dist[2, 1] });
            Assert.Equal(0, g.map[0, 2]);
        }

        [Fact]
        public void NeighboursListGivesWeightOne()
        {
            Graph g = RoundTrip(2, false);
            Assert.Equal(3, g.n);
            Assert.Equal(new sbyte[] { 1, 1, 1, -1 }, new[] { g.map[0, 1], g.map[1, 0], g.map[1, 2], g.map[2, 1] });
            // Format 2 carries no weights, so the arc reads back with distance 1 instead of 5.
            Assert.Equal(1, g.dist[1, 2]);
        }

        [Fact]
        public void EdgeListKeepsWeightsAndCapacities()
        {
            Graph g = RoundTrip(3, true);
            Assert.Equal(new[] { 4, 5 }, new[] { g.dist[0, 1], g.dist[1, 2] });
            Assert.Equal(new[] { 7, 9, 9 }, new[] { g.cap[0, 1], g.cap[1, 2], g.cap[2, 1] });
            // Without the extra flag, format 3 brings no capacities back, so cap reads 0.
            Assert.Equal(0, RoundTrip(3, false).cap[0, 1]);
        }

        [Fact]
        public void ImportOfMissingFileFails()
        {
            Assert.Equal(1, new Graph(10).Import("/nonexistent/graph.txt", 1, false));
        }
    }
}
