/*
 * Takes a snapshot of selected nodes and the edges among them, then pastes it as a new graph
 * appended to the current one. Copy reads node IDs from the selection's values and renumbers edge
 * endpoints as positions 0..n-1 in the snapshot. Paste reads the arrays Copy fills, so a Copy must
 * come first.
 */
using System;
using System.Collections;
namespace Graph_Magics
{
	public class CopyPaste
	{
		public Graph graph;
		public Graph.muchie[] muchii;
		private int[] nodeIds;
		private Graph.node_struct[] nodes;

		public int n = 0;

		public CopyPaste(Graph _graph)
		{
			graph = _graph;
		}
		public void Copy(Hashtable SelObj)
		{
			nodeIds = (int[])new ArrayList(SelObj.Values).ToArray(typeof(int));
			n = nodeIds.Length;
			nodes = new Graph.node_struct[n];
			muchii = new Graph.muchie[graph.GetNEdges(nodeIds)];
			int i, j;
			int c = 0;
			for (i = 0; i < n; i++)
			{
				int ai = nodeIds[i];
				nodes[i] = frmMain.nodedata[ai];
				for (j = 0; j < n; j++)
				{
					int aj = nodeIds[j];
					// An edge is kept when map is positive; a pair marked 1 both ways counts as
					// one undirected edge and is kept once, when j >= i.
					if (graph.map[ai, aj] > 0 && ((graph.map[ai, aj] != 1 || graph.map[aj, ai] != 1) || j >= i))
					{
						muchii[c].p1 = (short)i;
						muchii[c].p2 = (short)j;
						if (graph.map[ai, aj] == 1 && graph.map[aj, ai] == 1) muchii[c].dir = 0;
						else if (graph.map[ai, aj] == 2) muchii[c].dir = 2;
						else muchii[c].dir = 1;
						muchii[c].cost = graph.dist[ai, aj];
						muchii[c].cap = graph.cap[ai, aj];
						c++;
					}
				}
			}
		}
		public void Cut(Hashtable SelObj)
		{
			Copy(SelObj);
		}
		public int Paste(bool place_original, int x, int y)
		{
			int i;
			int minx = int.MaxValue, miny = int.MaxValue;
			Graph newGraph = new Graph(n);
			for (i = 0; i < n; i++)
			{
				minx = Math.Min(minx, nodes[i].PosX1);
				miny = Math.Min(miny, nodes[i].PosY1);
			}
			newGraph.AddNodes(n);
			for (i = 0; i < n; i++)
			{
				if (!place_original)
				{
					// Moves the smallest PosX1/PosY1 to (x, y): with PosX1 of 50 and 80 and x =
					// 200, both shift by 150, to 200 and 230.
					nodes[i].PosX1 += (x - minx);
					nodes[i].PosX2 += (x - minx);
					nodes[i].PosY1 += (y - miny);
					nodes[i].PosY2 += (y - miny);
				}
				newGraph.MaxZOrder = Math.Max(newGraph.MaxZOrder, nodes[i].ZOrder);
				newGraph.MinZOrder = Math.Min(newGraph.MinZOrder, nodes[i].ZOrder);
				newGraph.nodes[i] = nodes[i];
				// Keeps the ID AddNodes gave (1..n): Append shifts IDs from there past the
				// current graph's, so the copied IDs must not come along.
				newGraph.nodes[i].Index = i + 1;
			}
			for (i = 0; i < muchii.Length; i++)
				newGraph.AddEdge(muchii[i].p1, muchii[i].p2, muchii[i].cost, muchii[i].cap, muchii[i].dir);
			return newGraph.Append(graph);
		}
	}
}
