/*
 * Holds display text for the graph algorithms in parallel string arrays, where one integer index
 * picks the same algorithm's name, description, restrictions and run conditions. The constructor
 * fills a name-to-index table from the names, and GetIndexByName uses it to turn a displayed name
 * back into that shared index. The index then reads the matching entry from each of the other
 * arrays.
 */
using System.Collections;
using System.Windows.Forms;

namespace Graph_Magics
{
  public class AlgoDesc
  {
    /// <summary>
    /// Filled only by the constructor. Each non-empty name is a key, and its algorithm index is
    /// stored as a boxed int.
    /// </summary>
    public Hashtable IndexByName = new Hashtable();
    /// <summary>
    /// Slot 0 is an empty placeholder, so real algorithms start at 1. A position here is the index
    /// every other array uses: for example, 9 names Maximum Flow, and Descriptions[9] and
    /// Conditions[9] describe that same algorithm.
    /// </summary>
    public string[] NameByIndex = new string[] {
      "", // 0
      "Shortest Path", // 1
      "Minimal Spanning Tree", // 2
      "Maximal Subset of Independent Vertices", // 3
      "Maximum Clique (complete subgraph)", // 4
      "Graph Median", // 5
      "Graph Center", // 6
      "Optimal Graph Coloring", // 7
      "Eulerian Path/Circuit", // 8
      "Maximum Flow", // 9
      "Maximum Flow of Minimum Cost", // 10
      "Minimum Cut", // 11
      "Flood Fill", // 12
      "Hamiltonian Path", // 13
      "Hamiltonian Circuit", // 14
      "All Shortest Paths", // 15
      "Chinese Postman Problem", // 16
      "Is Graph (Subgraph) Strongly Connected ?", // 17
    };
    public string[] Descriptions = new string[] {
      "", // 0
      "Finds the shortest path between two selected vertices", // 1
      "Finds an ayclic connected subgraph that contains all vertices of the graph and has the smallest sum of costs of its edges", // 2
      "Finds the largest subset of vertices that don't have any edge between them", // 3
      "Finds the largest subset of vertices that are connected all to each other", // 4
      "Finds the vertex for which the sum of shortest distances to all other vertices is the smallest", // 5
      "Finds the vertex for which the shortest distance to the farthest vertex from it is the smallest", // 6
      "Colors the graph with a minimum number of colors, so that no two neighbour vertices have the same color", // 7
      "Finds a path/circuit that visits every edge exactly once", // 8
      "Finds the maximum amount of flow (e.g. water) that can flow from start vertex (source) to destination vertex (sink)", // 9 
      "Finds the maximum amount of flow (e.g. water) that can flow from start vertex (source) to destination vertex (sink) with minimum cost", // 10
      "Finds the minimum number of edges that must be cut (deleted) so that start vertex is isolated from destination vertex (i.e. they are not connected directly or indirectly)", // 11
      "Finds all vertices that can be reached from start vertex", // 12
      "Finds a path that passes through each vertex exactly once", // 13
      "Finds a circuit that passes through each vertex exactly once", // 14
      "Finds the shortest paths from start vertex to each of the other vertices", // 15
      "Finds a circuit of minimum cost that starts and ends at selected vertex, passing through each edge at least once", // 16
      "Checks if the graph (subgraph) is strongly connected or not, i.e. if there exists a path from any vertex to any other", // 17
    };
    /// <summary>
    /// "N/A" marks an algorithm with no special treatment of the graph.
    /// </summary>
    public string[] Restrictions = new string[] {
      "", // 0
      "N/A", // 1
      "N/A", // 2
      "Edges' directions are ignored when running the algorithm.", // 3
      "Edges' directions are ignored when running the algorithm.", // 4
      "N/A", // 5
      "N/A", // 6
      "N/A", // 7
      "N/A", // 8
      "N/A", // 9
      "N/A", // 10
      "N/A", // 11
      "N/A", // 12
      "N/A", // 13
      "N/A", // 14
      "N/A", // 15
      "N/A", // 16
      "N/A", // 17
    };
    /// <summary>
    /// Requirements the user must meet, such as selected vertices or connectivity, before the
    /// algorithm at the same index can run.
    /// </summary>
    public string[] Conditions = new string[] {
      "", // 0
      "Start and End vertices must be selected.", // 1
      "Graph must be undirected and connected.", // 2
      "N/A", // 3
      "N/A", // 4
      "Graph must be strongly connected.", // 5
      "Graph must be strongly connected.", // 6
      "N/A", // 7
      "Edges of the graph must be All either directed, either undirected.", // 8
      "Source and Sink vertices must be selected.", // 9
      "Source and Sink vertices must be selected.", // 10
      "Source and Destination (Sink) vertices must be selected.", // 11
      "Start vertex must be selected.", // 12
      "N/A", // 13
      "N/A", // 14
      "To find a path starting from a certain vertex select a Start vertex.", // 15
      "Start vertex must be selected.", // 16
      "N/A", // 17
    };
    public string[] Complexity = new string[] {
      "", // 0
      "O(N^2)", // 1
      "", 
    };

    /// <summary>
    /// The loop starts at 1 so the empty placeholder is never a key. Hashtable.Add throws
    /// ArgumentException on a duplicate key, so every name must stay unique.
    /// </summary>
    public AlgoDesc() {
      for (int index = 1; index < NameByIndex.Length; index++)
        IndexByName.Add(NameByIndex[index], index);
    }
    /// <summary>
    /// The lookup must exactly match a stored name, since the default comparer is case-sensitive.
    /// An unknown name makes the indexer return null, and unboxing null to int throws
    /// NullReferenceException. For example, "Graph Center" returns 6.
    /// </summary>
    public int GetIndexByName(string Name) {
      return (int) IndexByName[Name];
    }
  }
}
