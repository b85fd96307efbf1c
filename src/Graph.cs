/*
 * Holds a graph of up to size vertices as dense matrices (map for edge kind and direction, dist or
 * dist_long for costs, cap for capacities) plus drawing data per vertex, and runs graph algorithms
 * over a caller-given subset of vertex positions. Editing methods and file methods (Open, Save,
 * Import, Export, Append) change that state. Each public algorithm entry clears the previous
 * result with ClearResults, calls a search that works on local positions within the subset, and
 * writes its answer into strResult, rez, noderez and namerez for the form to show. Scratch fields
 * such as algo, current, bestSet, visited, listLen and counter are reused by the searches, so each
 * run overwrites what the last one left there. Long loops add to progress (1,000,000 means done),
 * poll EndProcess to stop and wait while frmMain.Pause is set; the postman code builds helper
 * Graph objects with long costs that point back through parent_graph.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;


namespace Graph_Magics
{
	/// <summary>
	/// Summary description for Graph.
	/// </summary>
	public class Graph
	{
		/// <summary>
		/// Set only on helper graphs built by dcpp and cpp. SearchMatching reads its EndProcess to
		/// stop, and SearchMatching and MinCostFlowPaths add to its progress so the visible bar
		/// moves while the helper works.
		/// </summary>
		public Graph parent_graph;
		/// <summary>
		/// When true, edge costs live in dist_long and dist is null. AddEdge and BuildFlowEdges
		/// pick the array by this flag, SearchMatching reads dist_long only, and most other methods
		/// read dist only.
		/// </summary>
		public bool LongType = false;
		/// <summary>
		/// Number of vertices in use; positions 0..n-1 of every per-vertex array are live, the rest
		/// up to size are spare.
		/// </summary>
		public int n;
		/// <summary>
		/// Edge codes per ordered pair, where a positive entry means the row vertex can move to the
		/// column vertex. Both sides 1 is an undirected edge, 1 with -1 opposite is an arc, and 2
		/// is an arc kept independent of the opposite side (2 on both sides is the double arc
		/// EdgeKinds reports as 4).
		/// </summary>
		public sbyte[,] map;
		/// <summary>
		/// Filled by GetVecinii with the lengths of the adjacency rows in algo, which find_hamilton
		/// walks, and by CountNeighbours, whose counts Export prints.
		/// </summary>
		public int[] neighbourCount;
		/// <summary>
		/// Capacities; AddEdge, Import and CreateCompleteGraph write both directions with the same
		/// value.
		/// </summary>
		public int[,] cap;
		/// <summary>
		/// Integer costs, used when LongType is false; dist_long takes their place otherwise, and
		/// Initialize allocates only one of the two.
		/// </summary>
		public int[,] dist;
		public long[,] dist_long;

		/// <summary>
		/// Per-vertex tag for the display: step numbers along a path, colour numbers, or the fixed
		/// values 1, 2, 10000 and 10001 that mark special vertices.
		/// </summary>
		public int[] noderez;
		/// <summary>
		/// Per-vertex label text set by Median, Center and GraphColoring.
		/// </summary>
		public string[] namerez;
		/// <summary>
		/// Result edges, one row each: from vertex, to vertex and a tag; rows 0..mrez-1 are in use.
		/// CPP replaces it with a larger array, and ClearResults restores the size-by-3 shape.
		/// </summary>
		public int[,] rez;
		public int mrez;
		public int mrez2;
		/// <summary>
		/// Display number for the next new vertex; kept one above the largest Index so numbers stay
		/// unique after Append and Open.
		/// </summary>
		private int nextIndex=1;
		/// <summary>
		/// Result count whose meaning depends on the algorithm: path vertices, colours, set size or
		/// tagged vertices.
		/// </summary>
		public int nrez;

		/// <summary>
		/// Amount added to progress per unit of work; progress counts up to 1,000,000, so a loop of
		/// nn steps uses 1,000,000/nn.
		/// </summary>
		public int progunit;
		/// <summary>
		/// Text put before each interim result WriteCurResult shows; mcpp sets it to the total edge
		/// cost.
		/// </summary>
		private string resultPrefix="";
		/// <summary>
		/// Highest and lowest z-order handed out so far. AddNode and BringToFront step above
		/// MaxZOrder, SendToBack below MinZOrder; on an empty graph they hold int.MinValue and
		/// int.MaxValue.
		/// </summary>
		public int MaxZOrder;
		public int MinZOrder;
		/// <summary>
		/// Vertex positions in ascending ZOrder, rebuilt by SortZOrder whenever zsorted is false.
		/// </summary>
		public int[] SortedZOrder;
		/// <summary>
		/// Cleared by every change to vertices or z-orders, so SortZOrder knows it must sort again.
		/// </summary>
		public bool zsorted=true;

		/// <summary>
		/// Capacity in vertices. Every matrix is size by size, so offsets like size*i in Array.Copy
		/// address row i of the flat row-major storage.
		/// </summary>
		public int size; 
		/// <summary>
		/// Scratch matrix reused by many algorithms: adjacency rows for hamilton and ColorNodes,
		/// candidate rows per level for ExtendSet, edge costs for cpp and mcpp, saved capacities
		/// for MinCut and free capacities for RunFlow. ClearResults zeroes it.
		/// </summary>
		public int[,] algo;
		/// <summary>
		/// Row lengths for algo in ExtendSet and ColorNodes.
		/// </summary>
		private int[] listLen;
        /// <summary>
        /// Cost of the best solution found so far by SearchTour or SearchMatching; it starts at
        /// lINF so the first complete solution is kept.
        /// </summary>
        private long bestCost;
		/// <summary>
		/// Best solution found (independent set, colouring, matching, Hamilton order);
		/// IsStrongConnected also uses it for the DFS finishing order.
		/// </summary>
		private int[] bestSet;
		/// <summary>
		/// In colouring, marks[v] is how many neighbours of v are coloured; ColorStep prefers a
		/// vertex with a coloured neighbour.
		/// </summary>
		private int[] marks;
		/// <summary>
		/// Working solution of the current search branch; hamilton returns this array itself.
		/// </summary>
		private int[] current;
		/// <summary>
		/// DFS flags for IsStrongConnected and find_hamilton, indexed by local position.
		/// </summary>
		private byte[] visited;
		/// <summary>
		/// Size of the best independent set found, or number of colours in the best colouring.
		/// </summary>
		private int bestCount;
		/// <summary>
		/// Shared counter whose meaning depends on the running algorithm: finish count in
		/// VisitForward, vertices to place in find_hamilton, colours in use in ColorStep, vertex
		/// count in mcpp.
		/// </summary>
		private int counter;
		/// <summary>
		/// Call counter kept modulo 100000, so SearchTour and SearchMatching let the UI run once
		/// per 100000 calls.
		/// </summary>
		private int tick;
		/// <summary>
		/// Pair checks done by ExtendSet; once it passes 1,000,000 the UI runs and the count
		/// restarts.
		/// </summary>
		private int opCount;
		/// <summary>
		/// colorUse[v,c] counts neighbours of v that currently hold colour c+1; the colour is free
		/// for v when this is 0.
		/// </summary>
		private short[,] colorUse;
		/// <summary>
		/// Marks an unreachable or unset distance. Code checks for a value below lINF before adding
		/// to it, so sums never wrap.
		/// </summary>
		public const long lINF = long.MaxValue;

		public struct muchie
		{
			public short p1;
			public short p2;
			public int cost;
			public int cap;
			public byte dir;
		}

		/// <summary>
		/// Drawing data for a vertex: the box from (PosX1,PosY1) to (PosX2,PosY2), which AddNode
		/// stores with X1&lt;=X2 and Y1&lt;=Y2, its z-order, its text, and Index, the number shown
		/// to the user, which differs from the array position after deletes and appends.
		/// </summary>
		public struct node_struct
		{
			public short style;
			public int PosX1;
			public int PosY1;
			public int PosX2;
			public int PosY2;
			public int ZOrder;
			public string text;
			public int TextW;
			public int TextH;
			public int Index;
		}
		public node_struct[] nodes;

		/// <summary>
		/// Positions of the marked start and end vertices, -1 when unset; DelNode moves them with
		/// their vertices and clears them when they are deleted.
		/// </summary>
		public int StartNode=-1;
		public int EndNode=-1;

		/// <summary>
		/// Makes dest a copy of this graph's matrices, vertices and z-order range. Array.Copy
		/// treats the 2-D arrays as flat row-major buffers, so rows line up only when both graphs
		/// have the same size. Any exception gives -1 instead of 0.
		/// </summary>
		public int Copy(Graph dest)
		{
			try
			{
				dest.Init();
				dest.n=n;
				Array.Copy(map, dest.map, Math.Min(map.Length,dest.map.Length));
				Array.Copy(dist, dest.dist, Math.Min(dist.Length,dest.dist.Length));
				Array.Copy(cap, dest.cap, Math.Min(cap.Length,dest.cap.Length));
				dest.MaxZOrder = MaxZOrder;
				dest.MinZOrder = MinZOrder;
				dest.nextIndex = nextIndex;
				Array.Copy(nodes, dest.nodes, Math.Min(nodes.Length,dest.nodes.Length));
				// dest rebuilds its z-order index from the copied nodes on the next SortZOrder.
				dest.zsorted=false;
				return 0;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Adds this graph's vertices after dest's first n as a separate part: no edge joins old
		/// and new vertices. This graph's own node records are changed in place (z-order and Index
		/// shifted) before they are copied, so it keeps the shifted values.
		/// </summary>
		public int Append(Graph dest)
		{
			try
			{
				int i,j;
				int dn = dest.n;
				// Rows dn..dn+n-1 are the new vertices. For old columns both directions are
				// cleared; new columns take this graph's entries shifted by dn. Only map is
				// cleared across the two parts; dist and cap there keep what dest had.
				for (i=dn; i<dn+n; i++)
				{
					for (j=0; j<dn+n; j++)
					{
						if (j<dn)
						{
							dest.map[i,j] = dest.map[j,i] = 0;
						}
						else
						{
							dest.map[i,j] = map[i-dn,j-dn];
							dest.dist[i,j]= dist[i-dn,j-dn];
							dest.cap[i,j] = cap[i-dn,j-dn];
						}
					}
				}

				// Shift that puts this graph's lowest z just above dest's highest. Example:
				// dest.MaxZOrder 5 and MinZOrder -2 here give j = 8, so z -2 becomes 6.
				j = dest.MaxZOrder-MinZOrder+1;
				for (i=0; i<n; i++)
				{
					nodes[i].ZOrder+=j;
					// Indexes move past dest's: with dest.nextIndex 4 (indexes 1..3 used), local
					// indexes 1 and 2 become 4 and 5, and dest.nextIndex grows by nextIndex-1.
					nodes[i].Index+=(dest.nextIndex-1);
				}
				dest.nextIndex += nextIndex-1;

				// Only as many records as fit in dest's array are copied.
				Array.Copy(nodes, 0, dest.nodes, dn, Math.Min(n, dest.nodes.Length-dn));
				// dest's z-order range now takes in the appended vertices, so that a vertex added
				// or sent to back later lands above or below them.
				dest.MaxZOrder = MaxZOrder+j;
				dest.MinZOrder = Math.Min(dest.MinZOrder, MinZOrder+j);

				dest.n+=n;
				dest.zsorted=false;
				return 0;
			}
			catch
			{
				return -1;
			}
		}

		public Graph(int Size)
		{
			Initialize(Size, false);
		}

		/// <summary>
		/// With _LongType true, costs are stored in dist_long instead of dist; dcpp and cpp build
		/// their helper graphs this way.
		/// </summary>
		public Graph(int Size, bool _LongType)
		{
			Initialize(Size, _LongType);
		}

		/// <summary>
		/// Allocates every array at newSize. listLen, bestSet, marks, current and visited get one
		/// extra entry; find_hamilton writes the closing vertex of a circuit at current[n].
		/// </summary>
		private void Initialize(int newSize, bool longType)
		{
			size = newSize;
			n = 0;
			map = new sbyte[newSize,newSize];
			neighbourCount = new int[newSize];
			LongType = longType;
			if (!LongType)
				dist = new int[newSize,newSize];
			else
				dist_long = new long[newSize,newSize];
			cap = new int[newSize,newSize];
			nodes = new node_struct[newSize];
			rez = new int[newSize,3];

			noderez = new int[newSize];
			namerez = new string[newSize];
			algo = new int[newSize,newSize];
			listLen = new int[newSize+1];
			bestSet = new int[newSize+1];
			marks = new int[newSize+1];
			current = new int[newSize+1];
			visited = new byte[newSize+1];
			// Extremes that the first real z-order replaces; AddNode resets both to 0 for the
			// first vertex.
			MaxZOrder = int.MinValue;
			MinZOrder = int.MaxValue;
			SortedZOrder = new int[newSize];
		}

		/// <summary>
		/// Switches to long costs. The int costs are dropped, not converted, so every edge cost
		/// reads 0 until it is written again.
		/// </summary>
		public void SetLongType()
		{
			LongType = true;
			dist = null;
			dist_long = new long[size, size];
		}

		//returns 0-ok 1-file not found
		public int Import(string Path, int Type, bool ImportCaps)
		{
			// Reads one of three plain text formats chosen by Type and replaces the graph; any
			// exception, including a malformed number, gives 1, not only a missing file. map,
			// dist, cap and nodes are cleared first, so vertex positions stay zero, and each
			// vertex gets Index i+1.
			StreamReader sr = null;
			try
			{
				int i,j,weight;
				int caprez = 0;

				sr = new StreamReader(File.OpenRead(Path));
				StringTokenizer st = new StringTokenizer(sr);
				Array.Clear(map, 0, map.Length);
				Array.Clear(dist, 0, dist.Length);
				Array.Clear(cap, 0, cap.Length);
				Array.Clear(nodes, 0, nodes.Length);
				EndNode = StartNode = -1;

				switch(Type)
				{
					// Type 1: n, then an n by n weight matrix. A positive weight is an arc from
					// row to column, a negative one marks the incoming side of an arc, and the
					// absolute value is stored as the cost both ways; two positive entries for a
					// pair give an undirected edge.
					case 1: 
						n=st.ParseInt32();
						for (i=0; i<n; i++)
						{
							nodes[i].Index = i+1;
							for (j=0; j<n; j++)
							{
								weight = st.ParseInt32();
								if (weight!=0)
									dist[i,j] = dist[j,i] = Math.Abs(weight);

								// Later rows fix up earlier ones: at row 1, column 0, a positive
								// weight sets map[1,0]=1 and, if row 0 left map[0,1] at 0, sets
								// that to -1, which makes the pair the arc 1→0.
								if (weight > 0) 
								{
									map[i,j] = 1;
									if (j<i)
										if (map[j,i]==0)
											map[j,i] = -1;
								}
								else if (weight < 0) 
									map[i,j] = -1;
								else
								{
									// A zero below the diagonal opposite an arc from the earlier
									// row becomes that arc's -1 incoming side, the form Export
									// writes with ExpAdd.
									if (j<i) 
										if (map[j,i]>0)
											map[i,j] = -1;
								}
							}
						}
						break;

					// Type 2: n, then per vertex a count followed by that many 1-based
					// out-neighbours, each an arc of cost 1. The second pass gives each one-sided
					// arc its -1 reverse, so a pair listed from both ends stays an undirected edge
					// (1 both ways).
					case 2:
						n=st.ParseInt32();
						for (i=0; i<n; i++)
						{
							j = st.ParseInt32();
							nodes[i].Index = i+1;
							for (int k=0; k<j; k++)
							{
								int l = st.ParseInt32()-1;
								dist[i,l] = map[i,l] = 1;
							}
						}
						for (i=0; i<n; i++)
						{
							for (j=0; j<n; j++)
								if (map[i,j]==1 && map[j,i]==0)
								{
									map[j,i] = -1;
									dist[j,i] = dist[i,j];
								}
						}
						break;

					// Type 3: n and an edge count, then lines "from to weight" with 1-based
					// vertices and, when ImportCaps is set, a capacity. Each line becomes an
					// undirected edge, and a later line for the same pair overwrites an earlier
					// one.
					case 3: 
						n = st.ParseInt32();
						int nedges = st.ParseInt32();
						for (i=0; i<n; i++)
							nodes[i].Index = i+1;
						for (i=0; i<nedges; i++)
						{
							int n1 = st.ParseInt32();
							int n2 = st.ParseInt32();
							weight = st.ParseInt32();
							if (ImportCaps)
								caprez = st.ParseInt32();

							n1--;
							n2--;
							map[n1,n2] = map[n2,n1] = 1;
							dist[n1,n2] = dist[n2,n1] = weight;

							if (ImportCaps)
								cap[n1,n2] = cap[n2,n1] = caprez;
						}
						break;
				}
				
				st.Close();
                zsorted = false;
				// The indexes handed out above are 1..n, so the next new vertex gets n+1.
				nextIndex = n+1;

				return 0;
			}
			catch
			{
				if (sr!=null) sr.Close();
				return 1;
			}
		}


		//returns 0-ok 1-file not found
		public int Export(string Path, int Type, bool ExpAdd)
		{
			// Writes the graph in Import's three formats, numbering vertices by position plus one
			// rather than by Index; any exception gives 1.
			StreamWriter f = null;
			try
			{
				int i,j,edgeCount;
				f = new StreamWriter(File.Open(Path, FileMode.Create, FileAccess.Write));

				switch(Type)
				{
					case 1:
						f.WriteLine(n);
						for (i=0; i<n; i++)
						{
							// Written as a positive weight: map 1 or 2, each arc of a pair too.
							// With ExpAdd, the reverse side of an arc is written as a negative
							// weight.
							f.Write((map[i,0]==1 || map[i,0]==2) ?
								dist[i,0] : (((map[i,0]==-1 || (map[i,0]==0 && map[0,i]==2)) && ExpAdd) ? -dist[i,0] : 0));
							for (j=1; j<n; j++)
								f.Write(" "+((map[i,j]==1 || map[i,j]==2) ?
									dist[i,j] : (((map[i,j]==-1 || (map[i,j]==0 && map[j,i]==2)) && ExpAdd) ? -dist[i,j] : 0)));
							f.WriteLine("");
						}
						break;

					// Type 2 lists each vertex's out-neighbours (map 1 or 2) 1-based;
					// CountNeighbours(false) puts the number of positive entries of each row into
					// neighbourCount, which is printed first.
					case 2:
						f.WriteLine(n);
						CountNeighbours(false);
						for (i=0; i<n; i++)
						{
							f.Write(neighbourCount[i]);
							for (j=0; j<n; j++)
								if (map[i,j]==1 || map[i,j]==2)
									f.Write(" "+(j+1));
							f.WriteLine("");
						}
						break;

					// Type 3 writes each connected pair once (j starts at i, so self-loops are
					// included) as "from to weight", plus the capacity when ExpAdd is set;
					// direction is not written. The first pass only counts, so the header can hold
					// the total.
					case 3:
						edgeCount = 0;
						for (i=0; i<n; i++)
							for (j=i; j<n; j++)
								if (map[i,j]>0 || map[j,i]>0)
									edgeCount++;
						f.WriteLine(n + " "+edgeCount);
						for (i=0; i<n; i++)
							for (j=i; j<n; j++)
								if (map[i,j]>0 || map[j,i]>0)
									f.WriteLine((i+1)+" "+(j+1)+" "+dist[i,j]+(ExpAdd ? " "+cap[i,j] : ""));
								
						break;
				}
				
				f.Close();

				return 0;
			}
			catch
			{
				if (f!=null) f.Close();
				return 1;
			}
		}

		//returns 0-ok 1-file not found 2-too many vertices 3-append failed
		public int Append(string Path)
		{
			// The file is read twice: first for its "GM" tag and vertex count, so the size limit
			// is checked before anything loads, then in full by Open into a fresh Graph.
			int fileN;
			Graph fileGraph = null;
			try
			{
				StreamReader sr = new StreamReader(File.OpenRead(Path));
				StringTokenizer st = new StringTokenizer(sr);
				
				try
				{
					if (st.Parse()!="GM")
					{
						st.Close();
						return 1;
					}
					sr.ReadLine();
					sr.ReadLine();
					fileN = st.ParseInt32();
					// A combined graph is capped at frmMain.MaxN vertices.
					if (fileN+n>frmMain.MaxN)
					{
						st.Close();
						return 2;
					}
					fileGraph = new Graph(fileN);

					st.Close();
					// fileGraph.Open reads the file's layouts into frmMain.lays; this graph's layouts are
					// set aside meanwhile, so that the file's do not overwrite them.
					frmMain.lay_data[] kept = frmMain.lays;
					// Each temporary layout gets arrays of fileN entries, the count Open writes
					// per layout.
					frmMain.lays = new frmMain.lay_data[kept.Length];
					for (int j=0; j<kept.Length; j++)
					{
						frmMain.lays[j].PosX1 = new int[fileN];
						frmMain.lays[j].PosY1 = new int[fileN];
						frmMain.lays[j].PosX2 = new int[fileN];
						frmMain.lays[j].PosY2 = new int[fileN];
						frmMain.lays[j].styles = new short[fileN];
					}
					int opened = fileGraph.Open(Path);
					frmMain.lays = kept;
					if (opened!=0)
					{
						return 1;
					}
					// The file is loaded into its own graph fileGraph and then appended onto this one;
					// that step also moves fileGraph's z-orders and indexes past this graph's.
					if (fileGraph.Append(this)!=0)
					{
						return 3;
					}
                    zsorted = false;
					fileGraph = null;
					// fileGraph holds several size-by-size arrays; the reference is dropped and a
					// collection forced so they are reclaimed now.
					GC.Collect();
				}
				catch
				{
					if (fileGraph!=null)
					{
						fileGraph = null;
						GC.Collect();
					}
					st.Close();
					return 1;
				}
				return 0;
			}
			catch
			{
				return 1;
			}
		}

		//returns 0-ok 1-file not found 2-too big for this ver
		public int Open(string Path)
		{
			// Reads the "GM" format Save writes. Layout settings and per-layout vertex positions
			// go into frmMain.lays, whose arrays must already hold at least n entries; layout 0's
			// positions and style are also copied into nodes. Any read error gives 1.
			try
			{
				int i,j;
				double ver;

				StreamReader sr = new StreamReader(File.OpenRead(Path));
				StringTokenizer st = new StringTokenizer(sr);
				ClearResults();

				try
				{
					if (st.Parse()!="GM") { sr.Close(); return 1; }
					ver = st.ParseDouble();
					// The extra ReadLine calls line up with the line ends and blank lines that
					// Save writes between blocks.
					sr.ReadLine();
					sr.ReadLine();
					n = st.ParseInt32();
					// An n above size would overrun every matrix, so the load stops with 2 before
					// reading them.
					if (n>size) { sr.Close(); return 2; }
					sr.ReadLine();
					for (i=0; i<n; i++)
					{
						for (j=0; j<n; j++) 
							map[i,j] = st.ParseSByte();
						sr.ReadLine(); 
					}
					sr.ReadLine();
					for (i=0; i<n; i++)
					{
						for (j=0; j<n; j++) 
							dist[i,j] = st.ParseInt32();
						sr.ReadLine(); 
					}

					// Version 2 and later add a capacity matrix and start/end nodes; older files
					// get zero capacities.
					if (ver>=2)
					{
						sr.ReadLine();
						for (i=0; i<n; i++)
						{
							for (j=0; j<n; j++) 
								cap[i,j] = st.ParseInt32();
							sr.ReadLine(); 
						}
					}
					else Array.Clear(cap, 0, cap.Length);

					sr.ReadLine();
					for (i=0; i<frmMain.lays.Length; i++)
					{
						frmMain.lays[i].ShowProcess = st.ParseBool();
						frmMain.lays[i].SizeToName = st.ParseBool();
						// EdgeWeights is stored differently by version: before 2 as a bool (true
						// read as 0, false as 1), from 2 below 3 as an int, and from 3 it is not
						// read, so the current value stays.
						if (ver<2) frmMain.lays[i].EdgeWeights = st.ParseBool() ? 0 : 1;
						else if (ver<3) frmMain.lays[i].EdgeWeights = st.ParseInt32();
						frmMain.lays[i].NodesLayout = st.ParseInt32();
						frmMain.lays[i].NodesStyle = st.ParseInt32();
					}

					// The z-order range and nextIndex are rebuilt from the loaded vertices,
					// nextIndex ending one above the largest Index.
					MaxZOrder = int.MinValue;
					MinZOrder = int.MaxValue;
					nextIndex = 1;
					for (i=0; i<n; i++)
					{
						for (j=0; j<frmMain.lays.Length; j++)
						{
							frmMain.lays[j].PosX1[i] = st.ParseInt32();
							frmMain.lays[j].PosY1[i] = st.ParseInt32();
							frmMain.lays[j].PosX2[i] = st.ParseInt32();
							frmMain.lays[j].PosY2[i] = st.ParseInt32();
							frmMain.lays[j].styles[i] = st.ParseShort();
							if (j==0)
							{
								nodes[i].PosX1 = frmMain.lays[j].PosX1[i];
								nodes[i].PosX2 = frmMain.lays[j].PosX2[i];
								nodes[i].PosY1 = frmMain.lays[j].PosY1[i];
								nodes[i].PosY2 = frmMain.lays[j].PosY2[i];
								nodes[i].style = frmMain.lays[j].styles[i];
							}
						}
						nodes[i].ZOrder = st.ParseInt32();
						MaxZOrder = Math.Max(nodes[i].ZOrder, MaxZOrder);
						MinZOrder = Math.Min(nodes[i].ZOrder, MinZOrder);
						nodes[i].Index = st.ParseInt32();
						nextIndex = Math.Max(nextIndex, nodes[i].Index+1);
						sr.ReadLine();
						// Save writes '\0' for each line break so the text fits on one line; this
						// turns them back.
						nodes[i].text = sr.ReadLine().Replace(""+'\0',"\r\n");
					}
					if (ver>=2)
					{
						StartNode = st.ParseInt32();
						EndNode = st.ParseInt32();
					}
                    zsorted = false;
				}
				catch
				{
					sr.Close();
					return 1;
				}
				sr.Close();
				return 0;
			}
			catch
			{
				return 1;
			}
		}

		//returns 0-ok 1-file not writeable
		public int Save(string Path)
		{
			// Writes the "GM 2.00" format Open reads: header, vertex count, then the map, dist and
			// cap matrices, layout settings, for each vertex its positions per layout with
			// z-order, Index and text, and finally StartNode and EndNode, with blank lines between
			// blocks. Any exception gives 1.
			try
			{
				int i,j;
				StreamWriter f = new StreamWriter(File.Open(Path, FileMode.Create, FileAccess.Write));
				
				try
				{
					f.WriteLine("GM 2.00");
					f.WriteLine();
					f.WriteLine(n);
					f.WriteLine();
					for (i=0; i<n; i++)
					{
						for (j=0; j<n; j++) 
							f.Write(map[i,j] + " ");
						f.WriteLine();
					}
					f.WriteLine();
					for (i=0; i<n; i++)
					{
						for (j=0; j<n; j++) 
							f.Write(dist[i,j] + " ");
						f.WriteLine();
					}
					f.WriteLine();
					for (i=0; i<n; i++)
					{
						for (j=0; j<n; j++) 
							f.Write(cap[i,j] + " ");
						f.WriteLine();
					}
					f.WriteLine();
					for (i=0; i<frmMain.lays.Length; i++)
						f.WriteLine(frmMain.lays[i].ShowProcess +" "+frmMain.lays[i].SizeToName+" "+frmMain.lays[i].EdgeWeights+" "+frmMain.lays[i].NodesLayout+" "+frmMain.lays[i].NodesStyle);
					for (i=0; i<n; i++)
					{
						for (j=0; j<frmMain.lays.Length; j++)
							f.WriteLine(frmMain.lays[j].PosX1[i]+" "+frmMain.lays[j].PosY1[i]+" "+frmMain.lays[j].PosX2[i]+" "+frmMain.lays[j].PosY2[i]+" "+frmMain.lays[j].styles[i]);
						f.WriteLine(nodes[i].ZOrder+" "+nodes[i].Index);
						// Line breaks in the vertex text become '\0' so each text stays on one
						// line of the file.
						f.WriteLine(nodes[i].text.Replace("\r\n", ""+'\0'));
						f.WriteLine();
					}
					f.WriteLine(StartNode+" "+EndNode);
                }
				catch
				{
					f.Close();
					return 1;
				}
				f.Close();
				return 0;
			}
			catch
			{
				return 1;
			}
		}

		/// <summary>
		/// Shortest path from src to dest inside the subset, by Dijkstra with an O(nn²) scan for
		/// the nearest unvisited vertex. src and dest are graph positions turned into local ones.
		/// Returns local positions from src to dest with total set to the distance, null with total
		/// -1 when dest is unreachable, and null when EndProcess is set.
		/// </summary>
		public int[] dijkstra(int[] nodes, int src, int dest, ref long total)
		{   
			int i,j;
			long w;
			int nn = nodes.Length;
			// This local dist holds tentative distances; edge costs come from this.dist, the int
			// matrix.
			long[] dist = new long[nn];
			for (i=0; i<nn; i++)
				dist[i] = lINF;

			src = LocalIndex(nodes, src);
			dest = LocalIndex(nodes, dest);
			int[] came_from = new int[nn];
			int[] nr_edges = new int[nn];
			byte[] visit = new byte[nn];

			came_from[src] = -1;
			dist[src] = 0;
			nr_edges[src] = 0;
			// progunit per settled vertex; progress is set to the full 1,000,000 when the loop
			// ends.
			progunit = 1000000/nn;

			while (true)
			{
				w = lINF;
				j = -1;
				for (i=0; i<nn; i++)
				{
					if (visit[i]==0 && dist[i] < w)
					{
						w = dist[i];
						j = i;
					}
				}
				// Stops as soon as dest is settled, since its distance cannot improve, or when no
				// reachable unvisited vertex is left.
				if (j<0 || j==dest)
					break;

				visit[j] = 1;
				for (i=0; i<nn; i++)
				{
					// Only positive map entries are followed, so arcs are used in their own
					// direction and never along their -1 side.
					if (map[nodes[j],nodes[i]] > 0 && dist[i] > (w + this.dist[nodes[j],nodes[i]]))
					{
						dist[i] = w + this.dist[nodes[j],nodes[i]];
						came_from[i] = j;
						nr_edges[i] = nr_edges[j]+1;
					}
				}

				if (EndProcess) return null;
				if (frmMain.ShowAlgo) frmMain.AlgoProgress(1, nodes, src, dest, dist, came_from, nr_edges, visit, j);
				// Waits while the form is paused, letting the UI run every 50 ms.
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				progress+=progunit;
				frmMain.Progress();
			}
			progress = 1000000;

			if (j!=dest)
			{
				total = -1;
				return null;
			}
			// nr_edges is the path length in edges, so the array is filled from the end along
			// came_from. Example: the path 0→2→1 has nr_edges 2, giving ret[2]=1, ret[1]=2 and
			// ret[0]=0.
			i =	nr_edges[j];
			total = dist[j];

			int[] ret = new int[i+1];
			for (; i>=0; i--)
			{
				ret[i] = j;
				j = came_from[j];
			}
			return ret;
		}

		/// <summary>
		/// The same search with no target, run until every reachable vertex is settled; src is
		/// already local. Returns {dist, came_from, nr_edges}, where unreachable vertices keep lINF
		/// and nr_edges 0, as src does, or null when EndProcess is set.
		/// </summary>
		public object[] all_dijkstra(int[] nodes, int src)
		{   
			int i,j,nn = nodes.Length;
			long w;
			long[] dist = new long[nn];
			for (i=0; i<nn; i++) dist[i] = lINF;
			int[] came_from = new int[nn];
			int[] nr_edges = new int[nn];
			byte[] visit = new byte[nn];

			came_from[src] = -1;
			dist[src] = 0;
			nr_edges[src] = 0;
			progunit = 1000000/nn;

			while (true)
			{
				w = lINF;
				j = -1;
				for (i=0; i<nn; i++)
					if (visit[i]==0 && dist[i] < w)
					{
						w = dist[i];
						j = i;
					}
				if (j<0)	break;

				visit[j] = 1;
				for (i=0; i<nn; i++)
					if (map[nodes[j],nodes[i]] > 0 && dist[i] > (w + this.dist[nodes[j],nodes[i]]))
					{
						dist[i] = w + this.dist[nodes[j],nodes[i]];
						came_from[i] = j;
						nr_edges[i] = nr_edges[j]+1;
					}

				if (EndProcess) return null;
				if (frmMain.ShowAlgo) frmMain.AlgoProgress(1, nodes, src, 0, dist, came_from, nr_edges, visit, j);
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				progress+=progunit;
				frmMain.Progress();
			}
			progress = 1000000;

			return new object[]{dist, came_from, nr_edges};
		}


		/// <summary>
		/// Prim's algorithm over the subset, restarting at the first unreached vertex when a
		/// component runs out, so a disconnected subset gives a forest. Any nonzero map entry
		/// counts as an edge, so arcs are treated as undirected. Returns (parent, child) local
		/// pairs with the total cost, or null for a single vertex or when cancelled.
		/// </summary>
		public int[,] minspantree(int[] nodes, out long cost)
		{
			int i,j,k;
			long diff;
			int n = 0;
			int nn = nodes.Length;
			long[] dist = new long[size];
			int[] father = new int[size];
			// state: 0 unseen, 1 on the fringe with a tentative key in dist, 2 in the tree. The
			// arrays are sized to the graph, but only the first nn entries are used.
			byte[] state = new byte[size];
			cost = 0;

			// Vertex 0 starts on the fringe with key 0 (the array default), so it becomes the
			// first root.
			for (i=1; i<nn; i++) dist[i] = lINF;
			progunit = 1000000/nn;
			state[0] = 1;
			father[0] = -1;

			while (true)
			{
				diff = lINF;
				k = -1;
				for (i=0; i<nn; i++)
					if (state[i]==1 && dist[i] < diff) 
					{
						k = i; 
						diff = dist[i];
					}

				// With the fringe empty, the first unseen vertex becomes a new root with key 0 and
				// no parent. Such later roots are not counted in n while vertex 0 is, so n-1 ends
				// up equal to the number of tree edges.
				if (k<0) 
				{
					for (i=0; i<nn; i++) 
						if (state[i]==0) 
						{
							k = i;  
							dist[i] = 0;
							break;
						}
					if (k>=0) father[k] = -1;
				}
				else n++;

				if (k<0) break;

				state[k] = 2;
				// A vertex already in the tree (state 2) is never relinked; a cheaper edge to a
				// fringe or unseen vertex replaces its key and parent.
				for (i=0; i<nn; i++)
					if (map[nodes[k],nodes[i]]!=0 && this.dist[nodes[k],nodes[i]] < dist[i] && state[i]<2)
					{
						dist[i] = this.dist[nodes[k],nodes[i]];
						father[i] = k;
						state[i] = 1;
					}

				if (EndProcess) return null;
				if (frmMain.ShowAlgo) frmMain.AlgoProgress(2, dist, father, state, nodes);
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				progress+=progunit;
				frmMain.Progress();
			}
			progress = 1000000;

			if (n > 1)
			{
				int[,] treeEdges = new int[n-1,2];
				j=0;
				for (i=0; i<nn; i++)
				{
					if (state[i]==2 && father[i]>=0) 
					{
						treeEdges[j,0] = father[i];
						treeEdges[j,1] = i;
						j++;
					}
					// cost sums the final keys; roots have key 0, so the sum equals the cost of
					// the tree edges.
					cost += dist[i];
				}
				return treeEdges;
			}
			return null;
		}

		//returns (vertex, depth) pairs; treeEdges gets the (parent, child) pairs
		private short[,] BreadthFirst(int[] subset, int start, ref short[,] treeEdges)
		{
			// BFS from local start along out-edges. d holds depth+1 (start 1, 0 unseen), so ret
			// lists every reached vertex in position order with its 1-based depth, and treeEdges
			// gets one (parent, child) pair per vertex reached after start, in discovery order.
			// Values are stored as short, so positions must fit in 16 bits.
			int i,j,reachedCount;
			int n = subset.Length;
			progunit = 1000000/n;

			short[] d = new short[n];
			// Each vertex enters the queue once, when its depth is set, so n slots suffice.
			int[] q = new int[n];
			ArrayList list = new ArrayList();
			int h = 0, t = 1;
			q[0] = start;
			d[start] = 1;
			reachedCount = 1;
			while (h<t)
			{
				i = q[h++];
				for (j=0; j<n; j++) 
					if (d[j]==0 && map[subset[i],subset[j]]>0) 
					{
						d[j] = (short)(d[i]+1);
						reachedCount++;
						list.Add((short)i);
						list.Add((short)j);
						q[t++] = j;
					}

				if (EndProcess) return null;
				if (frmMain.ShowAlgo) frmMain.AlgoProgress(12, subset,d,i);
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				progress+=progunit;
				frmMain.Progress();
			}

			short[,] ret = new short[reachedCount,2];
			reachedCount = 0;
			for (j=0; j<n; j++)
				if (d[j]>0)
				{
					ret[reachedCount,0] = (short)j;
					ret[reachedCount,1] = d[j];
					reachedCount++;
				}

			treeEdges = new short[list.Count/2,2];
			j = 0;
			while (j*2<list.Count)
			{
				treeEdges[j,0] = (short)list[j*2];
				treeEdges[j,1] = (short)list[j*2+1];
				j++;
			}
			return ret;
		}


		//visited - viz, bestSet - post order
		private void VisitForward(int node, int[] subset)
		{
			// Recursive DFS along out-edges between local positions; each vertex is appended to
			// bestSet when finished, with counter as the next slot. Recursion can go as deep as
			// the subset size.
			visited[node] = 1;
			for (int i=0; i<subset.Length; i++)
				if (i!=node && visited[i]==0 && map[subset[node],subset[i]]>0) VisitForward(i, subset);
			bestSet[counter++] = node;
		}

		/// <summary>
		/// The same DFS against the arc direction (map[i,node]), so it marks the vertices that can
		/// reach the start; no finish order is kept.
		/// </summary>
		private void VisitBackward(int node, int[] subset)
		{
			visited[node] = 1;
			for (int i=0; i<subset.Length; i++)
				if (i!=node && visited[i]==0 && map[subset[i],subset[node]]>0) VisitBackward(i, subset);
		}

		/// <summary>
		/// Forward DFS from local vertex 0 must reach all n vertices, and the backward DFS must
		/// too. The last vertex in the finish order of a single DFS tree is its root, vertex 0, so
		/// the second pass checks that every vertex can reach 0.
		/// </summary>
		private bool IsStrongConnected(int[] subset)
		{
			int i;
			int n = subset.Length;
			Array.Clear(visited, 0, visited.Length);
			counter = 0;

			VisitForward(0,subset);
			if (counter < n) return false;

			Array.Clear(visited, 0, visited.Length);
			VisitBackward(bestSet[n-1],subset);
			bool sw = true;
			for (i=0; i<n; i++)
				if (visited[i]==0)
				{
					sw = false; 
					break;
				}
			return sw;
		}

		/// <summary>
		/// Euler path or circuit in the subset by Hierholzer's method, after a degree check.
		/// Returns the local vertices in reverse walk order (the start sits at nres-1) with nres
		/// their count, or null when no such walk exists or the search is cancelled.
		/// </summary>
		public short[] euler(int[] nodes, int src, out int nres)
		{
			int i,j,k,w,t,outHeavyCount,oddDegreeCount;
			int n = nodes.Length;
			int m = 0;
			int[] x = new int[n];
			// c[i,j] is 1 while the move i→j is unused; talon is out-degree minus in-degree; deg
			// counts each adjacent pair once per end (a self-loop adds 2); m counts edges, an
			// undirected edge once and each arc once.
			byte[,] c = new byte[n,n];
			int[] talon = new int[n];
			int[] deg = new int[n];

			progunit = 1000000/n;

			// build graph
			k = 0;
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
					if (map[nodes[i],nodes[j]]>0)
					{
						c[i,j] = 1;
						talon[i]++;
						talon[j]--;
						if (j>=i)
						{
							deg[i]++;
							deg[j]++;
						}
						// The reverse side of an undirected edge (both entries 1) below the
						// diagonal is skipped, so the pair counts once in m.
						if (map[nodes[j],nodes[i]]!=1 || j>=i) m++;
					}

			bool directed = EdgeKinds(nodes) == 1 ? false : true;

			t=0; 
			outHeavyCount=0; 
			oddDegreeCount = 0;
			for (i=0; i<n; i++)
			{
				if (talon[i]<0) t++;
				else if (talon[i]>0) outHeavyCount++;
				if (deg[i]%2!=0) oddDegreeCount++;
			}

			nres = 0;
			bool ok;
			// Undirected subsets pass with 0 or 2 odd-degree vertices; directed ones when every
			// vertex is balanced or exactly one has more arcs out than in and one more in than
			// out. The edge count test at the end rejects any walk that leaves edges unused.
			if (!directed && (oddDegreeCount==0 || oddDegreeCount==2)) ok = true;
			else ok = directed && ((t==0 && outHeavyCount==0) || (t==1 && outHeavyCount==1));
			if (!ok) return null;

			// ret serves as the walk stack and circuit as the list of finished vertices; m+100
			// slots is more than the m+1 vertices of a full walk.
			short[] ret = new short[m+100];
			short[] circuit = new short[m+100];

			//find starting point
			t = 0;
			w = 0;
			// i is the start vertex: src when given; otherwise the first loop below, scanning from
			// the end, leaves it at the lowest vertex with edges before the second loop looks for
			// a required start.
			i = src < 0 ? 0 : src;
			// Without a start vertex the walk starts where the path must start (more arcs out than
			// in, or an odd degree), or else at the first vertex with edges.
			if (src<0)
				for (j=n-1; j>=0; j--)
					if (deg[j]>0) i=j;
			if (src<0)
				for (j=0; j<n; j++)
					if (directed ? talon[j]>0 : deg[j]%2!=0)
					{
						i=j;
						break;
					}

			while (true)
			{
				k=0;
				// x[i] is a cursor into row i of c; entries before it are known to be used, so
				// each row is scanned only once over the whole walk.
				while (x[i] < n)
				{
					if (c[i,x[i]] == 1)
					{
						k = 1;
						c[i,x[i]] = 0;
						// For an undirected edge the opposite move is removed too; a 2 on the
						// other side is a separate arc and stays usable.
						if (map[nodes[x[i]], nodes[i]] != 2) c[x[i],i] = 0;
						ret[w] = (short)i;
						w++;
						i = x[i];
						break;
					}
					else x[i]++;
				}
				if (k==0)
				{
					// circuit is the walk read backwards, so each finished vertex must have an
					// edge into the one finished before it; if not, the finished vertices do not
					// chain into a walk and there is no answer.
					if (t>0 && map[nodes[i],nodes[circuit[t-1]]]<=0) {return null;}
					circuit[t++] = (short)i;
					if (w==0) break;
					i = ret[--w];
				}

				if (EndProcess) return null;
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				progress+=progunit;
				frmMain.Progress();
			}
			progress=1000000;

			// A full walk passes m edges and so has m+1 vertices; fewer means some edges could not
			// be reached from the start.
			if (t-1!=m) return null;
			nres = t;
			return circuit;
		}

		/// <summary>
		/// Backtracking step for hamilton: extends the path current[0..lv-1], which ends at node,
		/// using node's adjacency row in algo. lv==counter means every vertex is placed; for a
		/// circuit the last vertex must also link back to current[0], which is then repeated at
		/// current[lv]. Returns true at the first complete path.
		/// </summary>
		public bool find_hamilton(int node, int lv)
		{
			int i;
			int j = neighbourCount[node];
			if (lv==counter)
			{
				if (wantCircuit)
				{
					for (i=0; i<j; i++)
						if (algo[node,i]==current[0]) break;
					if (i==j) return false; 
					current[lv] = current[0];
				}
				Array.Copy(current, 0, bestSet, 0, bestSet.Length);
				return true;
			}
			// progress grows by progunit on each call that is not a leaf.
			if (EndProcess) return false;
            while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
			progress+=progunit;
			frmMain.Progress();

			for (i=0; i<j; i++)
			{
				int x = algo[node,i];
				if (visited[x]==0) 
				{
					current[lv] = x;
					visited[x] = 1;
					if (find_hamilton(x, lv+1)) return true;
					visited[x] = 0;
				}
			}

			return false;
		}


		private bool wantCircuit;
		/// <summary>
		/// Tries every start vertex, or only local src when one is given, and returns current
		/// holding the path in walk order, or null. The returned array is the shared field, so the
		/// next search overwrites it.
		/// </summary>
		public int[] hamilton(int[] nodes, int src, bool circuit)
		{
			wantCircuit = circuit;
			int n = nodes.Length;
			// progunit = 1,000,000/n·4/n/n/n in integer steps, at least 1; for n=10 that is
			// 100000·4=400000, then 40000, 4000 and 400.
			progunit = Math.Max(1000000/n * 4 /n /n /n, 1);
			// Adjacency rows of local positions go into algo with their lengths in neighbourCount,
			// for find_hamilton to walk.
			GetVecinii(nodes, ref algo);
			Array.Copy(nodes, 0, listLen, 0, nodes.Length);
			Array.Clear(visited, 0, visited.Length);
			counter = nodes.Length;
			for (int i = (src>=0 ? src : 0); i < (src>=0 ? src+1 : counter); i++)
			{
				current[0] = i;
				visited[i] = 1;
				if (find_hamilton(i, 1)) return current;
				visited[i] = 0;
			}
			return null;
		}

		//via - intermediate vertex table; flow - destination array
		private void AddPathFlow(int from, int to, int[] subset, short[,] via, int[,] flow, int amount)
		{
			// Adds amount to every arc on the shortest path from→to, rebuilt from the Floyd table:
			// via[a,b]==a means a direct arc, otherwise the path splits at via[a,b] and both
			// halves are expanded in turn.
			if (via[from,to] == from)
				flow[from,to] += amount;
			else
			{
				AddPathFlow(from, via[from,to], subset, via, flow, amount);
				AddPathFlow(via[from,to], to, subset, via, flow, amount);
			}
		}

		/// <summary>
		/// Directed Chinese postman: a cheapest closed walk using every arc at least once.
		/// Unbalanced vertices are paired by a min-cost flow over shortest-path costs, the chosen
		/// paths are added as extra passes, and a Hierholzer walk over the pass counts gives the
		/// circuit and its cost.
		/// </summary>
		public int[] dcpp(int[] nodes, int src, out long total_cost)
		{
			int i,j,k;
			int n = nodes.Length;
			src = LocalIndex(nodes, src);
			int[] dif = new int[n];

			// dif is out-degree minus in-degree. Example: a vertex with 3 arcs out and 1 in has
			// dif 2 and must be entered twice more by extra paths.
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
					if (map[nodes[i],nodes[j]] > 0)
					{
						dif[i]++;
						dif[j]--;
					}

			total_cost = -1;

			int nn = 0;
			int[] relabel = new int[n];
			int[] rev_relabel = new int[n];
			// Only unbalanced vertices take part in the flow; relabel and rev_relabel map between
			// local positions and flow positions 0..nn-1.
			for (i=0; i<n; i++)
				if (dif[i]!=0)
				{
					relabel[i] = nn;
					rev_relabel[nn++] = i;
				}
			// Floyd–Warshall over the subset. pathVia[j,k] is the vertex the path was last split
			// at, or j itself for a direct arc, which is the form AddPathFlow expects.
			long[,] pathDist = new long[n,n];
			short[,] pathVia = new short[n,n];
			for (i=0; i<n; i++)
			{
				for (j=0 ; j<n; j++)
					if (map[nodes[i],nodes[j]] > 0)
					{
						pathDist[i,j] = dist[nodes[i],nodes[j]];
						pathVia[i,j] = (short)i;
					}
					else
					{
						pathDist[i,j] = lINF;
						pathVia[i,j] = -1;
					}
			}

			progunit = Math.Max(1, (int)Math.Round(500000d / n / n / n));
			for (i=0; i<n; i++)
			{
				// Entries still at lINF are skipped before adding, so the sums never overflow.
				for (j=0; j<n; j++)
					if (j!=i && pathDist[j,i] < lINF)
					{
						for (k=0; k<n; k++)
							if (k!=i && k!=j && pathDist[i,k] < lINF && pathDist[j,k] > pathDist[j,i] + pathDist[i,k])
							{
								pathDist[j,k] = pathDist[j,i] + pathDist[i,k];
								pathVia[j,k] = (short)i;
							}
					}

				if (EndProcess) return null;
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				progress+=progunit;
				frmMain.Progress();
			}

			// Flow network: node 0 is the source, 1..nn the unbalanced vertices, nn+1 the sink. A
			// vertex with more arcs in than out gets -dif units from the source and sends them
			// along arcs costing the shortest-path length to vertices with dif>0, which pass their
			// dif units on to the sink; source and sink arcs cost 1.
			Graph G = new Graph(nn+2, true);
			G.parent_graph = this;
			G.frmMain = frmMain;
			G.progunit = Math.Max(1, (int)Math.Round(500000d / nn / nn / nn ));

			G.AddNodes(nn+2);

			for (i=0; i<nn; i++)
			{
				if (dif[rev_relabel[i]] > 0)
					G.AddEdge(i+1, nn+1, 1, dif[rev_relabel[i]], 1);
				else 
				{
					G.AddEdge(0, i+1, 1, -dif[rev_relabel[i]], 1);
					for (j=0; j<nn; j++)
						if (pathDist[rev_relabel[i], rev_relabel[j]] < lINF && dif[rev_relabel[j]] > 0)
							G.AddEdge(i+1, j+1, pathDist[rev_relabel[i], rev_relabel[j]], -dif[rev_relabel[i]], 1);
				}
			}

			int[] flowNodes = new int[G.n];
			for (i=0; i<flowNodes.Length; i++) flowNodes[i] = i;
			long flow = 0;
			long flowCost = 0;

			// In the returned arcs fluxr is the amount sent, since each starts with fluxr 0; flux
			// differs from cap only on arcs that carried flow.
			Graph.flux_muchie[] muc = G.MinCostFlowPaths(flowNodes,0,nn+1,ref flow, ref flowCost);
			// passes[i,j] is how many times the arc i→j must be walked: once for each arc, plus
			// once per unit of flow routed along a shortest path through it.
			int[,] passes = new int[n,n];
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
					if (map[nodes[i],nodes[j]]>0)
						passes[i,j]++;					

			for (k=0; k<muc.Length; k++)
				if (muc[k].flux != muc[k].cap)
				{
					i = muc[k].p1;
					j = muc[k].p2;
					// Arcs touching the source or sink are not real paths and are skipped.
					if (i>0 && i<=nn && j>0 && j<=nn)
						AddPathFlow(rev_relabel[i-1], rev_relabel[j-1], nodes, pathVia, passes, (int)muc[k].fluxr);
				}

			k = 0;
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
					k+=passes[i,j];

			// k is the total number of passes, so the walk has k+1 vertices.
			int[] stack = new int[k+100];
			int[] circuit = new int[k+100];

			int h = 0;
			int t = 0;
			int p = 0;
			int q;
			// Hierholzer walk over the arc counts in passes, starting at local vertex 0. circuit holds
			// the circuit in reverse order as vertices are finished.
			while (true)
			{
				k = 0;
				for (q=0; q<n; q++)
				{
					if (passes[t, q] > 0)
					{
						k = 1;
						passes[t, q]--;
						stack[h++] = t;
						t = q;
						break;
					}
				}
				if (k==0)
				{
					circuit[p++] = t;
					if (h==0) break;
					t = stack[--h];
				}
			}

			// total_cost sums the cost between each consecutive pair of the walk.
			total_cost = 0;
			for (i=p-1; i>0; i--)
				total_cost += this.dist[nodes[circuit[i-1]], nodes[circuit[i]]];

			int[] ret = new int[p];
			Array.Copy(circuit, ret, p);
			return ret;
		}

		/// <summary>
		/// Like AddPathFlow but for undirected edges: every edge on the path gets amount added in
		/// both directions of the pass table.
		/// </summary>
		private void AddPathFlowBoth(int from, int to, int[] subset, short[,] via, int[,] flow, int amount)
		{
			if (via[from,to] == from)
			{
				flow[from,to] += amount;
				flow[to,from] += amount;
			}
			else
			{
				AddPathFlowBoth(from, via[from,to], subset, via, flow, amount);
				AddPathFlowBoth(via[from,to], to, subset, via, flow, amount);
			}
		}

		/// <summary>
		/// Undirected Chinese postman. Pendant trees are cut off first, since each of their edges
		/// is walked twice anyway; the odd-degree vertices of the rest are paired by a minimum
		/// perfect matching on shortest-path costs, each matched path is walked a second time, and
		/// an Euler circuit is taken. The cut trees are then spliced back in as out-and-back
		/// detours.
		/// </summary>
		public int[] cpp(int[] nodes, int src, out long total_cost)
		{
			int i,j,k;
			int n = nodes.Length;
			src = LocalIndex(nodes, src);
			int[] talon = new int[n];

			for (i=0; i<n; i++)
				for (j=i; j<n; j++)
					if (map[nodes[i],nodes[j]] > 0)
					{
						// algo holds symmetric edge costs; talon is the degree, with a self-loop
						// counted twice.
						algo[j,i] = algo[i,j] = dist[nodes[i],nodes[j]];
						talon[i]++;
						talon[j]++;
					}
					else
						algo[j,i] = algo[i,j] = 0;

			short[,] neigh = new short[n,n];
			int[] neighCount = new int[n];
			loops = new ArrayList[n];
			for (i=0; i<n; i++) loops[i] = new ArrayList();
			// loops stays empty here, so WalkLoops adds only self-loops during cpp.
			GetVeciniiFromCosts(nodes, algo, ref neighCount, ref neigh);

			//deal with straight paths
			byte[] viz = new byte[n];
			bool cond = true;
			bool cond2 = false;
			// Repeatedly peels chains that start at a degree-1 vertex: each is marked viz=1 and
			// the degree of the next vertex lowered, stopping at a vertex that still has degree
			// above 1. The outer loop repeats until no new leaf appears, so whole pendant trees
			// are removed.
			while (cond)
			{
				cond = false;
				for (i=0; i<n; i++)
					if (viz[i]==0 && talon[i]==1)
					{
						cond = true;
						j = k = i;
						while (true)
						{
							if (talon[k]>1) break;
							viz[k]=1;
							cond2 = false;
							for (int t = 0; t<neighCount[k]; t++)
								if (neigh[k,t]!=j && viz[neigh[k,t]]==0)
								{
									talon[neigh[k,t]]--;
									j = k;
									k = neigh[k,t];
									cond2 = true;
									break;
								}
							if (!cond2) break;
						}
					}
			}

			// Degrees are recounted on the kept vertices only; the odd ones are relabelled
			// 0..oddCount-1 for the matching.
			Array.Clear(talon, 0, talon.Length);
			for (i=0; i<n; i++)
				for (j=i; j<n; j++)
					if (viz[i]==0 && viz[j]==0 && map[nodes[i],nodes[j]] > 0)
					{
						talon[i]++;
						talon[j]++;
					}

			total_cost = -1;  
			int oddCount = 0;
			int[] relabel = new int[n];
			int[] rev_relabel = new int[n];
			for (i=0; i<n; i++)
				if (viz[i]==0 && talon[i]%2!=0)
				{
					relabel[i] = oddCount;
					rev_relabel[oddCount++] = i;
				}
			long[,] pathDist = new long[n,n];
			short[,] pathVia = new short[n,n];
			for (i=0; i<n; i++)
			{
				for (j=0 ; j<n; j++)
					if (viz[i]==0 && viz[j]==0 && map[nodes[i],nodes[j]] > 0)
					{
						pathDist[i,j] = dist[nodes[i],nodes[j]];
						pathVia[i,j] = (short)i;
					}
					else
					{
						pathDist[i,j] = lINF;
						pathVia[i,j] = -1;
					}
			}

			for (i=0; i<n; i++)
				if (viz[i]==0)
				{
					for (j=0; j<n; j++)
						if (viz[j]==0 && j!=i && pathDist[j,i] < lINF)
						{
							for (k=0; k<n; k++)
								if (viz[k]==0 && k!=i && k!=j && pathDist[i,k] < lINF && pathDist[j,k] > pathDist[j,i] + pathDist[i,k])
								{
									pathDist[j,k] = pathDist[j,i] + pathDist[i,k];
									pathVia[j,k] = (short)i;
								}
						}

					if (EndProcess) return null;
					while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
					progress+=progunit;
					frmMain.Progress();
				}

			//build min cost perfect matching graph
			Graph G = new Graph(oddCount, true);
			G.frmMain = frmMain;
			G.parent_graph = this;

			G.AddNodes(oddCount);
			for (i=0; i<oddCount; i++)
				for (j=i+1; j<oddCount; j++)
					if (pathDist[rev_relabel[i],rev_relabel[j]] < lINF)
						G.AddEdge(i, j, pathDist[rev_relabel[i],rev_relabel[j]], 1, 0);
			
			long matchingCost=0;

			int[,] matching = G.MinPerfectMatching(out matchingCost);
			G = null;

			int[,] passes = new int[n,n]; //passes[a,b] - flow from a to b
            for (i=0; i<n; i++)
                for (j=i; j<n; j++)
                    if (viz[i]==0 && viz[j]==0 && map[nodes[i],nodes[j]] > 0)
					{
						passes[i,j]++;
						passes[j,i]++;
					}					


			//duplicate the shortest path between each matched pair
			for (k=0; k<matching.Length/2; k++)
					AddPathFlowBoth(rev_relabel[matching[k,0]], rev_relabel[matching[k,1]], nodes, pathVia, passes, 1);

			k = 0;
            for (i=0; i<n; i++)
                for (j=i; j<n; j++)
					k+=passes[i,j];

			// The same Hierholzer walk as in dcpp, except that each step uses up the pass in both
			// directions.
			int[] stack = new int[k+100];
			int[] circuit = new int[k+100];

			int h = 0;
			int walkVertex = 0;
			int p = 0;
			int q = 0;
			for (i=0; i<n; i++)
				if (viz[i]==0) { walkVertex = i; break;}
			while (true)
			{
				k = 0;
				for (q=0; q<n; q++)
				{
					if (passes[walkVertex, q] > 0)
					{
						k = 1;
						passes[walkVertex, q]--;
						passes[q, walkVertex]--;
						stack[h++] = walkVertex;
						walkVertex = q;
						break;
					}
				}
				if (k==0)
				{
					// The start vertex is not recorded when it has no edges at all, which leaves
					// circuit empty; that case is handled below by walking the pendant tree from
					// vertex 0.
					if (p!=0 || h!=0)
						circuit[p++] = walkVertex;
					if (h==0) break;
					walkVertex = stack[--h];
				}
			}
			
			total_cost = 0;
			for (i=p-1; i>0; i--)
				total_cost += this.dist[nodes[circuit[i-1]], nodes[circuit[i]]];


			//insert possibly lost straight paths
			ArrayList ret = new ArrayList(p);
			// Each vertex of the circuit is followed by the peeled trees hanging off it, each
			// walked there and back at twice its edge cost. WalkBranch resets viz to 0, so each
			// tree is inserted only once.
			for (k=0; k<p; k++)
			{
				i = circuit[k];
				ret.Add(i);
				for (j=0; j<neighCount[i]; j++)
					if (neigh[i,j]!=i && viz[neigh[i,j]]==1)
					{
						total_cost += 2*algo[i,neigh[i,j]];
						WalkBranch(neigh[i,j], ret, neighCount, neigh, viz, ref total_cost);
						ret.Add(i);
					}
			}

			if (p==0) 
			{
				WalkBranch(0, ret, neighCount, neigh, viz, ref total_cost);
			}
				// ret followed circuit, which the walk filled backwards, so it is reversed.
				ret.Reverse();
				return (int[])ret.ToArray(typeof(int));
		}


		/// <summary>
		/// loops[v] holds closed loops through v, each a list of the other vertices in walk order,
		/// found by mcpp and walked by WalkLoops.
		/// </summary>
		private ArrayList[] loops;

		/// <summary>
		/// Adds amount to edgeUse for every contracted edge on the Floyd path from→to, found by
		/// splitting recursively at via.
		/// </summary>
		private void MarkPathSlow(int from, int to, int amount)
		{
			if (via[from,to] == from)
				edgeUse[edgeIndex[from,to]] +=amount;
			else
			{
				MarkPathSlow(from, via[from,to], amount);
				MarkPathSlow(via[from,to], to, amount);
			}
		}

		/// <summary>
		/// Adds amount to the use count of the edge from→to when direct, or of every edge on the
		/// shortest path. The precomputed pathEdges lists are used when mcpp built them (at most
		/// 1,000,000 table entries); otherwise the path is expanded recursively.
		/// </summary>
		private void MarkPath(int from, int to, int amount, bool direct)
		{
			if (direct) 
				edgeUse[edgeIndex[from,to]] += amount;
			else if (pathTableSize <= 1000000)
			{
				for (int i=pathEdgeCount[from,to]-1; i>=0; i--)
					edgeUse[pathEdges[from,to,i]] += amount;
			}
			else MarkPathSlow(from, to, amount);
		}

		/// <summary>
		/// Adds the peeled tree rooted at node to path as a depth-first tour: node, its loops, then
		/// for each still-peeled neighbour the subtree and a return to node, charging each tree
		/// edge twice from algo. viz is reset to 0 on entry so a vertex is inserted once.
		/// </summary>
		private void WalkBranch(int node, ArrayList path, int[] counts, short[,] neigh, byte[] viz, ref long cost)
		{
			path.Add(node);
			viz[node] = 0;
			WalkLoops(node, path, counts, neigh, viz, ref cost);
			for (int i=0; i<counts[node]; i++)
				if (neigh[node,i]!=node && viz[neigh[node,i]]==1) 
				{
					cost+=2*algo[node,neigh[node,i]];
					WalkBranch(neigh[node,i], path, counts, neigh, viz, ref cost); 
					path.Add(node);
				}
		}

		/// <summary>
		/// Adds node's self-loop once, clearing its algo entry so it is not added again, then each
		/// stored closed loop: its vertices in order, each expanded by WalkNode, then back to node,
		/// with the loop's edge costs added to cost. The loops are cleared afterwards for the same
		/// reason.
		/// </summary>
		private void WalkLoops(int node, ArrayList path, int[] counts, short[,] neigh, byte[] viz, ref long cost)
		{
			int i;
			if (algo[node,node]>0)
			{
				path.Add(node);
				cost+=algo[node,node];
				algo[node,node] = 0;
			}
			i = 0;
			while (i<loops[node].Count)
			{
				ArrayList loop = (ArrayList)loops[node][i];
				if (loop.Count<1) {i++; continue;}
				for (int j=0; j<loop.Count; j++)
				{
					WalkNode((int)loop[j], path, counts, neigh, viz, ref cost);
					if (j<loop.Count-1) cost+=algo[(int)loop[j],(int)loop[j+1]];
				}
				cost+=algo[node,(int)loop[0]];
				cost+=algo[(int)loop[loop.Count-1],node];
				path.Add(node);
				i++;
			}

			loops[node].Clear();
		}

		/// <summary>
		/// Same as WalkBranch but charges detour edges from direct, the cost matrix mcpp builds; it
		/// expands a vertex on the main tour with its loops and peeled trees.
		/// </summary>
		private void WalkNode(int node, ArrayList path, int[] counts, short[,] neigh, byte[] viz, ref long cost)
		{
			path.Add(node);
			viz[node] = 0;
			WalkLoops(node, path, counts, neigh, viz, ref cost);
			for (int i=0; i<counts[node]; i++)
				if (neigh[node,i]!=node && viz[neigh[node,i]]==1) 
				{
					cost+=2*direct[node,neigh[node,i]];
					WalkBranch(neigh[node,i], path, counts, neigh, viz, ref cost); 
					path.Add(node);
				}
		}

		/// <summary>
		/// Reverses chain when some step of it has no cost forward, so a chain made of arcs is
		/// walked along them. WalkChain uses it when a chain starts and ends at the same vertex,
		/// where its ends give no orientation.
		/// </summary>
		private void OrientChain(ArrayList chain)
		{
			for (int i=0; i<chain.Count-1; i++)
				if (direct[(short)chain[i],(short)chain[i+1]]<=0) 
				{
					chain.Reverse(); 
					break;
				}
			return;
		}

		/// <summary>
		/// When the contracted edge from→to stands for a chain of degree-2 vertices, adds the
		/// chain's vertices from from up to but not including to, which the next step adds. The
		/// chain may be registered at either end and is reversed when it starts at to. Returns
		/// false when no chain joins the two.
		/// </summary>
		private bool WalkChain(int from, int to, ArrayList path, int[] counts, short[,] neigh, byte[] viz, ref long cost)
		{
			int j,h;
			ArrayList list;
			if (hasChain[from] && (chainEnd[from,0]==to || chainEnd[from,1]==to))
			{
				if (chainEnd[from,0]==to) j = chainIndex[from,0]; else j = chainIndex[from,1];
				list = (ArrayList)chains[j];
				if ((short)list[0]==to) list.Reverse();
				if (from==to) 
					OrientChain(list);
				for (h=0; h<list.Count-1; h++)
				{
					int node = (short)list[h];
					WalkNode(node, path, counts, neigh, viz, ref cost); 
				}

				return true;
			}
			else if (hasChain[to] && (chainEnd[to,0]==from || chainEnd[to,1]==from))
			{
				if (chainEnd[to,0]==from) j = chainIndex[to,0]; else j = chainIndex[to,1];
				list = (ArrayList)chains[j];
				if ((short)list[0]==to) list.Reverse();
				if (from==to) 
					OrientChain(list);
				for (h=0; h<list.Count-1; h++)
				{
					int node = (short)list[h];
					WalkNode(node, path, counts, neigh, viz, ref cost);
				}

				return true;
			}
			else return false;
		}

		/// <summary>
		/// Expands the shortest path from→to into real vertices: each direct hop adds its start
		/// vertex, or the whole chain when the hop is a contracted chain. to itself is left for the
		/// next segment or the caller.
		/// </summary>
		private void WalkPath(int from, int to, ArrayList path, int[] counts, short[,] neigh, byte[] viz, ref long cost)
		{
			if (via[from,to] == from)
			{
				if (WalkChain(from, to, path, counts, neigh, viz, ref cost))
					return;
				WalkNode(from, path, counts, neigh, viz, ref cost);
			}
			else
			{
				WalkPath(from, via[from,to], path, counts, neigh, viz, ref cost);
				WalkPath(via[from,to], to, path, counts, neigh, viz, ref cost);
			}
		}

		/// <summary>
		/// Lists the vertices of the Floyd path from→to, except to, in order; mcpp appends to and
		/// turns each consecutive pair into an edge index.
		/// </summary>
		private void CollectPath(int from, int to, byte[] viz, ArrayList list)
		{
			if (via[from,to] == from)
			{
				if (viz[from]==0)
					list.Add(from);
			}
			else
				if (from!=to)
				{
					CollectPath(from, via[from,to], viz, list);
					CollectPath(via[from,to], to, viz, list);
				}
		}

		/// <summary>
		/// Branch-and-bound search for the mixed postman tour over the contracted graph. From node,
		/// for each edge not yet used it tries walking the shortest path to one end and crossing
		/// the edge, then recurses; edgeUse counts every edge passed, so edges covered on the way
		/// are not tried again. curTour rows hold a vertex and a flag, -1 when the step from it is
		/// one chosen edge rather than a shortest path.
		/// </summary>
		private void SearchTour(short node, int depth, int count, long cost, int len)
		{
			// The UI is pumped and EndProcess checked only once per 100000 calls, which keeps each
			// call cheap.
			tick = (tick+1)%100000;
			if (tick==0)
			{
				Application.DoEvents();
				if (EndProcess) return;
				while (frmMain.Pause!=0) { Application.DoEvents(); Thread.Sleep(50);}
				frmMain.Progress();
			}
			int i;
			curTour[len,0] = node;
			curTour[len++,1] = 1;
			int edgeLeft = 0;
			bool cond;
			short end1;
			short end2;
			short reached = 0;
			short firstReached = -1;
			for (i=0; i<count; i++)
				if (edgeUse[i]==0) 
				{
					edgeLeft = 1;
					end1 = edgeEnds[i,0];
					end2 = edgeEnds[i,1];
					
					//edge node >> end1
					cond = false;
					firstReached = -1;
					// First option: walk the shortest path from node to end1, then cross the unused
					// edge end1->end2. A branch is entered only if its cost so far is below bestCost;
					// that check is what prunes the search.
					if (shortest[node,end1]<lINF && shortest[node,end1]+cost<bestCost)
					{
						if (node!=end1) MarkPath(node,end1, 1, false);
						long stepCost = shortest[node,end1];						
						reached = end1;

						// The edge is added directly only when the shortest path to end1 does not
						// already end by coming in from end2; otherwise end2 would be revisited and
						// the edge would be wasted.
						if (node==end1 || (via[node,end1] != end2))
						if (direct[end1,end2]>0)
						{
							reached = end2;
							MarkPath(end1,end2, 1, true);
							stepCost+=direct[end1,end2];

							if (end1!=node)
							{
								curTour[len,0] = end1;
								curTour[len++,1] = -1;
							}
							else curTour[len-1,1] = -1;
						}
						else cond = true;

						if (!cond)
						{
							if (cost+stepCost<bestCost)
								SearchTour(reached,depth+1,count,cost+stepCost, len);
							if (EndProcess) return;
							// Undo in reverse order: drop the edge crossing and its tour row (or
							// reset the flag when node itself was end1); the shortest-path marks
							// are removed below.
							if (reached==end2) 
							{
								if (end1!=node) len--;
								else curTour[len-1,1] = 1;

								MarkPath(end1,end2, -1, true);
							}
						}
						if (node!=end1) MarkPath(node,end1, -1, false);
					}
					// firstReached keeps where the first option ended, and the second option does
					// not recurse into that same vertex again.
					if (!cond) firstReached = reached;
					
					//edge node >> end2
					cond = false;
					if (shortest[node,end2]<lINF && shortest[node,end2]+cost<bestCost)
					{
						if (node!=end2) MarkPath(node,end2, 1, false);
						long stepCost = shortest[node,end2];
						reached = end2;

						// Mirror of the first option with end2 and end1 swapped; the crossing
						// end2→end1 is skipped when firstReached equals end1.
						if (node==end2 || (via[node,end2] != end1))
						if (direct[end2,end1]>0 && firstReached!=end1)
						{
							reached = end1;
							MarkPath(end2,end1, 1, true);
							stepCost+=direct[end2,end1];
							
							if (end2!=node)
							{
								curTour[len,0] = end2;
								curTour[len++,1] = -1;
							}
							else curTour[len-1,1] = -1;
						}
						else cond = true;

						if (!cond && firstReached!=reached)
						{
							if (cost+stepCost<bestCost)
								SearchTour(reached,depth+1,count,cost+stepCost, len);
							if (EndProcess) return;
							if (reached==end1) 
							{
								if (end2!=node) len--; else curTour[len-1,1] = 1;
						
								MarkPath(end2,end1, -1, true);
							}
						}
						if (node!=end2) MarkPath(node,end2, -1, false);
					}					
				}


			// edgeLeft stays 0 only when every edge is used; the tour is then closed back to
			// tourStart with the shortest return path and kept if it is the cheapest so far.
			if (edgeLeft==0)
			{
				if (node==tourStart)
				{
					if (cost < bestCost) 
					{
						Array.Copy(curTour, bestTour, len*2);
						bestCost = cost;
						bestLength = len;
						WriteCurResult((baseCost+bestCost).ToString());
					}
				}
				else
				{
					if (shortest[node,tourStart]<lINF && cost+shortest[node,tourStart]<bestCost)
					{
						curTour[len,0] = (short)tourStart;
						curTour[len++,1] = 1;
						Array.Copy(curTour, bestTour, len*2);
						bestCost = cost + shortest[node,tourStart];
						bestLength = len;
						WriteCurResult((baseCost+bestCost).ToString());
						len--;
					}
				}
							
			}
			// Progress counts finished branches at depth 1 only.
			if (depth==1)	
				progress+=progunit;
		}

		//hasChain - vertex starts chains; chainIndex - indexes in chains; chainEnd - other end
		private bool[] hasChain;
		/// <summary>
		/// chainIndex[v,g] is the index in chains of the chain leaving v in direction g (0 or 1),
		/// chainEnd[v,g] its far end; -1 when none.
		/// </summary>
		private int[,] chainIndex;
		private int[,] chainEnd;
		/// <summary>
		/// Cost of peeled trees and closed loops, which every tour pays; WriteCurResult shows it
		/// added to bestCost.
		/// </summary>
		private long baseCost;
		/// <summary>
		/// Each contracted chain as its vertex list, from the vertex that registered it to the far
		/// end.
		/// </summary>
		private ArrayList chains;
		//edgeUse - current use of each edge
		private int[] edgeUse;
		//edgeEnds - the edges; edgeIndex - index of the edge p-q
		private short[,] edgeEnds;
		/// <summary>
		/// edgeIndex[p,q] is -1 where no contracted edge runs p→q; a two-way edge has the same
		/// index in both directions.
		/// </summary>
		private int[,] edgeIndex;
		//shortest - floyd distances; direct - edge costs
		private long[,] shortest;
		private long[,] direct;
		//via - floyd intermediate vertex
		private short[,] via;
		//pathEdges - edges contained in the path i-j
		private long pathTableSize;
		/// <summary>
		/// pathEdges[i,j] lists the edge indexes on the shortest path i→j and pathEdgeCount[i,j]
		/// their number; built only when pathTableSize, counter²·nedges, is at most 1,000,000.
		/// </summary>
		private short[,,] pathEdges;
		private short[,] pathEdgeCount;
		//curTour - current tour; bestTour - best tour found
		private short[,] curTour;
		private short[,] bestTour;
		/// <summary>
		/// Vertex the tour starts from and must return to.
		/// </summary>
		private int tourStart;
		/// <summary>
		/// Rows in bestTour, or -1 while no tour has been found.
		/// </summary>
		private int bestLength;

		/// <summary>
		/// Mixed Chinese postman for subsets with both edges and arcs. The graph is simplified
		/// (pendant chains peeled, closed loops stored, degree-2 chains contracted into single
		/// edges), shortest paths are computed on what remains, SearchTour searches exhaustively
		/// for the cheapest closed tour covering every remaining edge, and the tour is expanded
		/// back into real vertices. The large tables are freed before the walk is returned.
		/// </summary>
		public int[] mcpp(int[] nodes, int src, out long total_cost)
		{
			total_cost = 0;
			int i,j,k,t,g;
			ArrayList list = new ArrayList();
			int n = nodes.Length;
			int nedges = 0;
			Array.Clear(algo, 0, algo.Length);
			shortest = new long[n,n];
			direct = new long[n,n];
			via = new short[n,n];
			loops = new ArrayList[n];
			for (i=0; i<n; i++) loops[i] = new ArrayList();
			resultPrefix = "Total cost of edges - "+GetAllEdgesCost(nodes)+"\n";

			counter = n;
			// algo and direct both get the cost of each usable move i→j; an undirected edge has it
			// in both directions, an arc in one.
			for (i=0; i<counter; i++)
				for (j=0; j<counter; j++) 
					if (map[nodes[i],nodes[j]] > 0)
					{
						algo[i,j] = dist[nodes[i],nodes[j]];
						direct[i,j] = dist[nodes[i],nodes[j]];
					}
					else
					{
						algo[i,j] = 0;
						direct[i,j] = 0;
					}

			edgeIndex = new int[counter,counter];
			edgeEnds = new short[GetNEdges(nodes),2];
			for (i=0; i<counter; i++)
			{
				for (j=0; j<counter; j++)
					shortest[i,j] = lINF;
			}

			baseCost = 0;
			int[] d = new int[counter];

			// d counts each adjacent pair once per end, in either direction, leaving self-loops
			// out.
			for (i=0; i<counter; i++)
				for (j=i+1; j<counter; j++)
					if (direct[i,j] > 0 || direct[j,i]>0)
					{
						d[i]++;
						d[j]++;
					}

			short[,] neigh = new short[counter,counter];
			int[] neighCount = new int[counter];
			GetVeciniiFromCosts(direct, ref neighCount, ref neigh);

			//remove straight paths and closed loops
			byte[] viz = new byte[counter];
			bool cond = true;
			bool cond2 = false;
			bool changed = true;
			bool closed, done, inner;
			int prev;
			ArrayList mid = new ArrayList();
			// Peeling and loop removal repeat until neither changes anything, since removing a
			// loop can leave new degree-1 vertices.
			while (changed)
			{
				cond = true;
				changed = false;
				while (cond)
				{
					cond = false;
					for (i=0; i<counter; i++)
						if (viz[i]==0 && d[i]==1)
						{
							cond = true;
							j = k = i;
							while (true)
							{
								// As in cpp, a leaf chain is followed until a vertex of degree
								// above 1, and each edge's cost goes into baseCost twice because
								// it is walked there and back.
								if (d[k]>1) break;
								changed = true;
								viz[k]=1;
								cond2 = false;
								for (t = 0; t<neighCount[k]; t++)
									if (neigh[k,t]!=j && viz[neigh[k,t]]==0)
									{
										baseCost += 2*algo[k,neigh[k,t]];
										d[neigh[k,t]]--;
										j = k;
										k = neigh[k,t];
										cond2 = true;
										break;
									}
								if (!cond2) break;
							}
						}
				}

				// A closed loop through i is a cycle of unvisited degree-2 vertices that leaves i
				// along a usable direction and comes back to i. It is stored in loops[i], its
				// vertices get viz=3, i loses 2 degree and the cycle's cost goes into baseCost.
				for (i=0; i<counter; i++)
					if (viz[i]==0)
						for (j=0; j<neighCount[i]; j++)
						{
							k = neigh[i,j];
							if (k!=i && direct[i,k]>0 && viz[k]==0 && d[k]==2)
							{
								closed = false;
								prev = i;
								list.Clear();
								list.Add(k);
								done = false;
								while (!done)
								{
									cond = false;
									for (t=0; t<neighCount[k]; t++)
									{
										g = neigh[k,t];
										if (g==prev || direct[k,g]<=0) continue;
										if (g==i)
										{
											closed = true;
											done = true;
											cond = true;
											break;
										}
										if (viz[g]!=0) continue;
										if (d[g]!=2)
										{
											done = true;
											break;
										}
										cond = true;
										prev = k;
										k = g;
										list.Add(k);
										break;
									}
									if (!cond || prev==k) break;
								}
								if (closed)
								{
									changed = true;
									d[i] -= 2;
									loops[i].Add(list.Clone());
									baseCost += algo[i,(int)list[0]];
									baseCost += algo[(int)list[list.Count-1],i];
									for (k=0; k<list.Count; k++)
									{
										viz[(int)list[k]] = 3;
										if (k+1<list.Count) baseCost += algo[(int)list[k],(int)list[k+1]];
									}
								}
							}
						}
			}

			//replace chains of degree-2 vertices by single edges
			hasChain = new bool[counter];
			chainIndex = new int[counter,2];
			chainEnd = new int[counter,2];
			chains = new ArrayList();
			// kind collects bit 1 for a link usable only forward along the walk and bit 2 for one
			// usable only backward; 0 means every link is two-way.
			int kind = 0;
			int[] ends = new int[2];
			for (i=0; i<counter; i++)
				chainEnd[i,0] = chainEnd[i,1] = chainIndex[i,0] = chainIndex[i,1] = -1;

			long chainCost = 0;
			for (i=0; i<counter; i++)
				if (viz[i]==0 && d[i]==2)
				{
					if (viz[neigh[i,0]]!=0 || viz[neigh[i,1]]!=0) break;
					for (g=0; g<2; g++)
					{
						list.Clear();
						list.Add((short)i);
						chainCost = 0;
						d[i]--;
						k = neigh[i,g];
						j = i;
						kind = 0;
						inner = false;
						mid.Clear();
						while (true)
						{
							// A link costs its larger one-way cost, which for an arc is its only
							// one.
							chainCost += Math.Max(direct[j,k], direct[k,j]);
							if (direct[j,k]>0 && direct[k,j]==0) kind |= 1;
							else if (direct[k,j]>0 && direct[j,k]==0) kind |= 2;
							if (d[k]!=2) break;
							list.Add((short)k);
							inner = true;
							d[k]--;
							viz[k] = 2;
							cond2 = false;
							mid.Add(k);
							for (t=0; t<neighCount[k]; t++)
								if (neigh[k,t]!=j && viz[neigh[k,t]]==0)
								{
									j = k;
									k = neigh[k,t];
									cond2 = true;
									break;
								}
							if (!cond2) break;
						}
						list.Add((short)k);
						j = i;
						ends[g] = k;
						// A chain whose one-way links all run backward is flipped, so the
						// contracted edge runs j→k along its arcs.
						if (kind==2)
						{
							t = j;
							j = k;
							k = t;
							list.Reverse();
						}
						// Only chains with at least one inner vertex are contracted. When both
						// directions from i end at the same vertex the second chain would repeat
						// the first and is skipped, and its inner vertices are released by
						// resetting viz.
						if (inner && (g==0 || ends[1]!=ends[0]))
						{
							// A chain with any one-way link becomes the one-way edge j→k; a fully
							// two-way chain becomes a two-way edge with one index for both
							// directions.
							if (kind!=0)
							{
								shortest[k,j] = lINF;
								via[k,j] = -1;
								edgeIndex[k,j] = -1;
								shortest[j,k] = direct[j,k] = chainCost;
								via[j,k] = (short)j;
								edgeIndex[j,k] = nedges;
								edgeEnds[nedges,0] = (short)j;
								edgeEnds[nedges,1] = (short)k;
							}
							else
							{
								shortest[k,j] = shortest[j,k] = direct[k,j] = direct[j,k] = chainCost;
								edgeIndex[k,j] = edgeIndex[j,k] = nedges;
								via[j,k] = (short)j;
								via[k,j] = (short)k;
								edgeEnds[nedges,0] = (short)j;
								edgeEnds[nedges,1] = (short)k;
							}
							chains.Add(list.Clone());
							chainIndex[i,g] = chains.Count-1;
							chainEnd[i,g] = ends[g];
							hasChain[i] = true;
							nedges++;
						}
						else if (mid.Count>0)
						{
							for (j=0; j<mid.Count; j++) viz[(int)mid[j]] = 0;
						}
					}
				}

			//remaining edges
			list.Clear();
			// Remaining direct moves between kept vertices become edges unless a chain already set
			// that pair. A two-way edge with equal costs gets one index for both directions,
			// registered at j>=i; a one-way move gets its own.
			for (i=0; i<counter; i++)
				for (j=0; j<counter; j++)
					if (i!=j && viz[i]==0 && viz[j]==0)
					{
						if (direct[i,j]>0 && shortest[i,j]!=direct[i,j])
						{
							shortest[i,j] = direct[i,j];
							via[i,j] = (short)i;
							if (direct[i,j]!=direct[j,i] || j>=i)
							{
								edgeIndex[i,j] = nedges;
								if (direct[i,j]==direct[j,i]) edgeIndex[j,i] = nedges;
								edgeEnds[nedges,0] = (short)i;
								edgeEnds[nedges,1] = (short)j;
								nedges++;
							}
						}
						else if (shortest[i,j]==lINF)
						{
							edgeIndex[i,j] = -1;
							via[i,j] = -1;
						}
					}

			// Floyd–Warshall over the kept vertices; lINF entries are skipped before adding.
			for (i=0; i<counter; i++)
				if (viz[i]==0)
				{
					for (j=0; j<counter; j++)
						if (viz[j]==0 && j!=i && shortest[j,i] < lINF)
						{
							for (k=0; k<counter; k++)
								if (viz[k]==0 && k!=i && k!=j && shortest[i,k] < lINF && shortest[j,k] > shortest[j,i] + shortest[i,k])
								{
									shortest[j,k] = shortest[j,i] + shortest[i,k];
									via[j,k] = (short)i;
								}
						}

					if (EndProcess) return null;
					while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				}
			for (i=0; i<counter; i++) shortest[i,i] = 0;

			ArrayList result = null;
			if (nedges > 0)
			{
				edgeUse = new int[nedges];
				curTour = new short[3*nedges,2];
				bestTour = new short[3*nedges,2];
				// Example: 20 kept vertices and 100 edges give 40,000 entries, so the per-pair
				// edge lists are precomputed and MarkPath avoids recursion.
				pathTableSize = counter*counter*nedges;
				if (pathTableSize <= 1000000)
				{
					pathEdges = new short[counter,counter,nedges];
					pathEdgeCount = new short[counter,counter];
					list = new ArrayList(nedges);
					for (i=0; i<counter; i++)
						for (j=0; j<counter; j++)
							if (shortest[i,j] < lINF && viz[i]==0 && viz[j]==0)
							{
								list.Clear();
								CollectPath(i,j,viz,list);
								pathEdgeCount[i,j] = (short)list.Count;
								list.Add(j);
								for (k=0; k<list.Count-1 ; k++)
									pathEdges[i,j,k] = (short)edgeIndex[(int)list[k],(int)list[k+1]];
							}
							else pathEdgeCount[i,j] = 0;
				}

				bestCost = lINF;
				bestLength = -1;
				// progunit = 6,000,000/nedges², at least 1; 100 edges give 600.
				progunit = Math.Max(1, 6000000 / nedges / nedges);
				// The tour starts at the first kept vertex; a closed tour can start anywhere.
				for (i=0; i<counter; i++)
					if (viz[i]==0)
					{
						tourStart = i;  
						SearchTour((short)i,0,nedges,0,0);
						break;
					}

				//write the actual solution
				if (bestLength>0)
				{
					total_cost = bestCost;
					result = new ArrayList(nedges+1);
					list = new ArrayList();
					// Each consecutive pair of bestTour is expanded: a flagged step is a single
					// edge, possibly a chain, and the others are shortest paths. Expansion adds
					// the costs of loops and peeled trees met on the way to total_cost, which
					// started at bestCost.
					for (i=1; i<bestLength; i++)
					{
						list.Clear();
						j = bestTour[i-1,0];
						k = bestTour[i,0];
						if (bestTour[i-1,1]<0) //backwards
						{
							if (!WalkChain(j,k,list,neighCount,neigh,viz,ref total_cost))
								WalkNode(j,list,neighCount,neigh,viz,ref total_cost);
						}
						else WalkPath(j, k, list, neighCount, neigh, viz, ref total_cost);
						for (j=0; j<list.Count; j++)
							result.Add(list[j]);
					}

					result.Add((int)bestTour[i-1,0]);
				}
			}
			else
			{
				// Nothing is left after simplification, so the graph is only trees and loops,
				// walked from the first kept vertex or else from a peeled one.
				total_cost = 0;
				result = new ArrayList(counter*3);
				for (i=0; i<counter; i++)
					if (viz[i]==0)
					{
						WalkNode(i, result, neighCount, neigh, viz, ref total_cost);
						break;
					}
				if (i==counter)
				{
					for (i=0; i<counter; i++)
						if (viz[i]==1)
						{
							WalkNode(i, result, neighCount, neigh, viz, ref total_cost);
							break;
						}
					WalkNode(0, result, neighCount, neigh, viz, ref total_cost);
				}
				bestLength = 1;
			}

			edgeUse = null;
			direct = null;
			edgeEnds = null;
			edgeIndex = null;
			shortest = null;
			via = null;
			curTour = null;
			bestTour = null;
			hasChain = null;
			chainIndex = null;
			chainEnd = null;
			// The tables of the contracted graph are dropped and a collection forced before the
			// result is built.
			chains.Clear();
			GC.Collect();

			if (result!=null && result.Count>0)
			{
				int[] tour = new int[result.Count];
				// result is copied into tour in reverse order.
				for (i=tour.Length-1; i>=0; i--)
					tour[tour.Length-i-1] = (int)result[i];


				return tour;
			}
			return null;
		}

		//current - current matching; bestSet - best matching; bestCost - its cost
		private void SearchMatching(int from, long cost, int depth)
		{
			// Exhaustive minimum perfect matching on this helper graph, with costs in dist_long.
			// The lowest unmatched vertex is always paired with some later one, so each matching
			// is generated once, and a branch is entered only while its cost stays below
			// bestCount's counterpart bestCost. current[v] is v's partner or -1.
			tick = (tick+1)%100000;
			if (tick==0)
			{
				Application.DoEvents();
				// Cancellation is read from the parent graph, the one the user controls.
				if (parent_graph.EndProcess) EndProcess=true;
				if (EndProcess) return;
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				frmMain.Progress();
			}
			int first = from;
			while (first<n && current[first]>=0)
				first++;
			int j;

			// depth counts pairs from 1, so at depth n/2 exactly one unmatched vertex after first is
			// left and it is paired without branching.
			if (depth==n/2) //last pair
			{
				for (j=first+1; j<n; j++)
					if (current[j]<0)
						break;
				if (dist_long[first,j] + cost < bestCost)
				{
					current[first] = j;
					current[j] = first;
					Array.Copy(current, bestSet, n);

					bestCost = dist_long[first,j] + cost;
					current[first] = current[j] = -1;
				}
			}
			else
			{
				for (j=first+1; j<n; j++)
					if (current[j]<0 && bestCost > cost + dist_long[first,j])
					{
						current[first] = j;
						current[j] = first;
						SearchMatching(first+1, cost + dist_long[first,j], depth+1);
						if (EndProcess) return;
						current[first] = current[j] = -1;
					}
			}

			// Progress counts branches at depth 3, shown on the parent graph's bar.
			if (depth==3)
				parent_graph.progress+=progunit;
		}

		/// <summary>
		/// Needs an even n. Each pair goes into pairs once because both ends are set to -1 as soon
		/// as the first one is read.
		/// </summary>
		private int[,] MinPerfectMatching(out long cost)
		{
			int i;
			int l = 0;
			for (i=0; i<n; i++)
				current[i] = -1;
			tick = 0;
			bestCost = lINF;
			// progunit = 1,000,000/n², rounded; 6 odd vertices give 27,778.
			progunit = (int)Math.Round(1000000d / n / n);
			SearchMatching(0, 0, 1);

			cost = bestCost;

			int[,] pairs = new int[n/2,2];
			for (i=0; i<n; i++)
				if (bestSet[i]>=0)
				{
					pairs[l,0] = i;
					pairs[l++,1] = bestSet[i];
					bestSet[i] = bestSet[bestSet[i]] = -1;
				}

			cost = bestCost;
			return pairs;
		}

		/// <summary>
		/// Recursive step of the maximum independent set search. Row level of algo holds the
		/// candidates (graph positions) not adjacent to any vertex in current[0..level],
		/// listLen[level] their count. With at most one candidate left the set is complete and
		/// becomes the best: level+1 vertices, or level+2 when the last candidate is added.
		/// </summary>
		private void ExtendSet(int level)
		{
			int c = listLen[level];
			int i,j,k;
			if (c <= 1)
			{
				Array.Copy(current, 0, bestSet, 0, level+1);
				if (c==1) 
				{
					bestCount = level+2;
					WriteCurResult(bestCount.ToString());
					bestSet[bestCount-1] = algo[level,0];
				}
				else 
				{
					bestCount = level+1;
					WriteCurResult(bestCount.ToString());
				}

				if (frmMain.ShowAlgo)
					switch(frmMain.AlgoType)
					{
						case 3:
						case 4:
							frmMain.AlgoProgress(3, bestSet, bestCount, 1);
							break;
						case 7:
							frmMain.AlgoProgress(7, bestSet, bestCount, 1, marks);
							break;
					}
				Application.DoEvents();
				return;
			}

			k = level+1;
			for (i=0; i < c; i++)
			{
				j = algo[level,i];
				listLen[k] = 0;
				// Candidates for the next level are only those after j in the row and not adjacent
				// to j in either direction, so each set is built once, in row order.
				for (int l= i+1; l<c; l++)
				{
					opCount++;
					if (map[j, algo[level,l]] == 0 && map[algo[level,l], j] == 0)
					{
						algo[k,listLen[k]++] = algo[level,l];
					}
				}
				current[k] = j;
			
				if (EndProcess) return;
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				if (opCount>1000000)
				{
					opCount=0;
					Application.DoEvents();
				}

				if (frmMain.ShowAlgo) frmMain.AlgoProgress(3, current, listLen[k]+k, 0);
				// current[0..k] holds k+1 vertices and listLen[k] candidates could join them, so
				// the branch can reach listLen[k]+k+1 and is entered only if that beats bestCount.
				if (listLen[k]+k >= bestCount) ExtendSet(k);
			}
		}

		/// <summary>
		/// Maximum independent set. A start vertex is tried only if it and the vertices after it
		/// can beat the best so far.
		/// </summary>
		public int maxindset(int[] nodes)
		{
			// Runs ExtendSet from each start vertex; bestSet then holds graph positions and
			// bestCount the size of the largest set, which is returned.
			int i,j,k;
			int n = nodes.Length;
			progunit = 1000000/n;
			bestCount = 0;
			Array.Clear(current, 0, current.Length);
			for (i=0; i<n; i++)
			{
				j = nodes[i];
				if (n-i > bestCount)
				{
					listLen[0] = 0;
					// Candidates come only from later vertices, so a set is found only from its
					// first vertex.
					for (k=i+1; k<n; k++)
						if (map[j,nodes[k]]==0 && map[nodes[k],j]==0)
							algo[0,listLen[0]++] = (ushort)nodes[k];
					if (listLen[0]>=bestCount)
					{
						current[0] = j;
						opCount = 0;
						ExtendSet(0);
					}
				}

				if (EndProcess) break;
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				progress+=progunit;
				frmMain.Progress();
			}
			progress = 1000000;
			return bestCount;
		}


		//returns long[n,n] - the distances; best - vertex with minimal sum of distances
		private long[,] DistancesMedian(int[] subset, out int best, out long total)
		{
			// Floyd–Warshall over the subset, then the median: the vertex whose sum of finite
			// distances to the others is smallest, the earliest on ties. Returns the distance
			// matrix with best and its sum, or null when cancelled.
			int i,j,k;
			int n = subset.Length;
			long[,] m = new long[n,n];
			progunit = 1000000/n;
			best=-1;
			total=0;
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
					if (map[subset[i],subset[j]] > 0) m[i,j] = dist[subset[i],subset[j]];
					else m[i,j] = lINF;

			// The outer loop is the intermediate vertex i; lINF entries are skipped before adding.
			for (i=0; i<n; i++)
			{
				for (j=0; j<n; j++)
					if (j!=i && m[j,i] < lINF)
					{
						for (k=0; k<n; k++)
							if (k!=i && k!=j && m[i,k] < lINF && m[j,k] > m[j,i] + m[i,k]) m[j,k] = m[j,i] + m[i,k];
					}

				if (EndProcess) return null; 
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				progress+=progunit;
				frmMain.Progress();
			}


			long cur;
			// Starting bound: a vertex whose sum reaches 1,000,000,000,000 is never chosen.
			long bestSum = 1000000000000;
			k = -1;
			for (i=0; i<n; i++)
			{
				cur = 0;
				for (j=0; j<n; j++)
					if (i!=j && m[i,j]<lINF) cur += m[i,j];
				if (cur<bestSum)
				{
					total = bestSum = cur;
					k = i;
				}
			}
			if (k>=0) best = k; else best = -1;
			return m;
		}

		//returns long[n,n] - the distances; best - vertex with minimal eccentricity
		private long[,] DistancesCenter(int[] subset, out int best, out long total)
		{
			// The same Floyd pass, then the center: the vertex whose greatest distance to another
			// vertex is smallest. An unreachable vertex makes that greatest distance lINF, and if
			// every vertex has one, null is returned with best -1.
			int i,j,k;
			int n = subset.Length;
			long[,] m = new long[n,n];
			progunit = 1000000/n;
			best=-1;
			total=0;
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
					if (map[subset[i],subset[j]] > 0) m[i,j] = dist[subset[i],subset[j]];
					else m[i,j] = lINF;

			for (i=0; i<n; i++)
			{
				for (j=0; j<n; j++)
					if (j!=i && m[j,i] < lINF)
					{
						for (k=0; k<n; k++)
							if (k!=i && k!=j && m[i,k] < lINF && m[j,k] > m[j,i] + m[i,k]) m[j,k] = m[j,i] + m[i,k];
					}

				if (EndProcess) return null; 
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				progress+=progunit;
				frmMain.Progress();
			}

			long cur;
			long bestMax = lINF;
			k = -1;
			for (i=0; i<n; i++)
			{
				cur = 0;
				for (j=0; j<n; j++)
					if (i!=j && cur<m[i,j]) cur = m[i,j];
				if (cur<bestMax)
				{
					total = bestMax = cur;
					k = i;
				}
			}
			if (k>=0) 
			{
				best = k;
				return m;
			}
			best = -1;
			return null;
		}


		//bestSet - best coloring found
		//counter - colors used so far
		//marks - colored neighbours count
		//current - current coloring
		private void ColorStep(int left, int total)
		{
			// Backtracking colouring step: picks the next vertex, tries each colour no neighbour
			// uses, recurses and undoes. left counts uncoloured vertices; at the last one a full
			// colouring is compared with the best. Colours in current are 1-based, 0 meaning
			// uncoloured.
			int i;
			int newColor = 0;
			int vertex = -1;
			// A vertex with a coloured neighbour goes first, so colouring spreads along edges and
			// conflicts show early; otherwise the first uncoloured vertex is taken.
			for (i=0; i<total; i++)
				if (current[i]==0 && marks[i]>0) 
				{
					vertex = i; 
					break;
				}
			if (vertex<0)
			{
				for (i=0; i<total; i++)
					if (current[i]==0 && marks[i]==0) 
					{
						vertex = i; 
						break;
					}
			}
			
			int q;
			// Colours already in use plus one new one, with q kept below bestCount. Example: with
			// 2 colours in use and bestCount 4, q runs over 0, 1 and 2.
			for (q=0; q<Math.Min(counter+1,bestCount); q++)
			{
				if (colorUse[vertex,q]==0)
				{
					current[vertex] = q+1;
					if (q==counter) 
					{
						newColor = 1;
						counter++;
					}
					else 
						newColor = 0;

					if (left==1) //last -> check best
					{
						if (bestCount==0 || bestCount>counter)
						{
							bestCount = counter;
							WriteCurResult(bestCount.ToString());
							Array.Copy(current, bestSet, current.Length);
						}
						counter-=newColor;
						current[vertex] = 0;
						return;
					}
				
					for (i=0; i<listLen[vertex]; i++)
						colorUse[algo[vertex,i], q]++;
					for (i=0; i<listLen[vertex]; i++)
						marks[algo[vertex,i]]++;

					ColorStep(left-1, total);
					if (EndProcess) return;
					while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
					progress+=progunit;
					frmMain.Progress();

					counter-=newColor;

					for (i=0; i<listLen[vertex]; i++)
						colorUse[algo[vertex,i],q]--;
					for (i=0; i<listLen[vertex]; i++)
						marks[algo[vertex,i]]--;


					// Once the colours in use equal bestCount, no other choice for this vertex can
					// use fewer, so its remaining colours are skipped.
					if (bestCount==counter) {current[vertex]=0; return;}
				}
			}
			current[vertex] = 0;
			return;
		}

		/// <summary>
		/// Builds adjacency rows in algo (neighbours in either direction, self-loops left out) and
		/// runs ColorStep; returns bestSet, the 1-based colour of each local vertex, with the
		/// colour count in colors.
		/// </summary>
		private int[] ColorNodes(int[] subset, out int colors)
		{
			int i, j;
			int n = subset.Length;
			// Same progress formula as hamilton: n=10 gives 400.
			progunit = Math.Max((1000000/n)*4/n/n/n, 1);

			for (i=0; i<n; i++)
			{
				listLen[i] = 0;
				for (j=0; j<n; j++)
					if (i!=j && (map[subset[i],subset[j]] != 0 || map[subset[j],subset[i]] != 0))
						algo[i,listLen[i]++] = j;
			}

			colorUse = new short[n,n];
			Array.Clear(current, 0, current.Length);
			Array.Clear(marks, 0, marks.Length);

			bestCount = int.MaxValue;
			counter=0;
			// marks[0]=1 makes ColorStep colour vertex 0 first.
			marks[0] = 1;
			ColorStep(n, n);
			colorUse = null;

			colors = bestCount;
			return bestSet;
		}



		/// <summary>
		/// Residual flow arc between local vertices p1 and p2: flux is the capacity still free from
		/// p1 to p2, fluxr from p2 to p1, and pushing x along p1→p2 moves x from flux to fluxr. An
		/// undirected edge starts with both at cap, so flux+fluxr stays 2·cap; an arc starts with
		/// fluxr 0.
		/// </summary>
		public struct flux_muchie
		{
			public short p1;
			public short p2;
			public long cost;
			public int cap;
			public long flux;
			public long fluxr;
		}

		/// <summary>
		/// One record per undirected edge and one per arc, with both arcs of a double arc getting
		/// one each, over pairs of local positions i&lt;j, so self-loops are left out. total sums
		/// the capacities of records ending at the sink and is used only to scale progress.
		/// </summary>
		private flux_muchie[] BuildFlowEdges(int[] subset, ref int src, ref int sink, out long total)
		{
			int i,j,m;
			int edgeCount = GetNEdgesByNodeIndex(subset);

			flux_muchie[] edges = new flux_muchie[edgeCount];
			total=0;
			int n = subset.Length;
			int nodi,nodj;

			m=0;
			for (i=0; i<n; i++)
				for (j=i+1; j<n; j++)
				{
					nodi = subset[i];
					nodj = subset[j];
					if (map[nodi,nodj] > 0)
					{
						edges[m].p1 = (short)i;
						edges[m].p2 = (short)j;
						edges[m].cap = cap[nodi,nodj];
						edges[m].flux = cap[nodi,nodj];
						edges[m].cost = LongType ? dist_long[nodi,nodj] : dist[nodi,nodj];
						if (map[nodj,nodi]==1) edges[m].fluxr = cap[nodj,nodi];
						else edges[m].fluxr = 0;
						if (edges[m].p2 == sink) total+= (int)edges[m].flux;
						m++;
					}
					if (map[nodj,nodi] > 0 && map[nodi,nodj]!=1)
					{
						edges[m].p1 = (short)j;
						edges[m].p2 = (short)i;
						edges[m].cap = cap[nodj,nodi];
						edges[m].flux = cap[nodj,nodi];
						edges[m].cost = LongType ? dist_long[nodj,nodi] : dist[nodj,nodi];
						edges[m].fluxr = 0;
						if (edges[m].p2 == sink) total+= (int)edges[m].flux;
						m++;
					}
				}
			return edges;
		}

		// bottleneck: best bottleneck; state: 0 unseen, 1 open, 2 closed; reachEdge: edge used to reach; depth: edges from the source
		private flux_muchie[] MaxFlowPaths(int[] subset, int src, int sink, ref long flow)
		{
			// Max flow by repeatedly augmenting along the path with the largest bottleneck, a
			// Dijkstra-like search that keeps the maximum, ties going to fewer edges. Returns the
			// residual arcs with the total flow, or null when cancelled.
			int i,j,m,n,p,q;
			int n2 = subset.Length;
			long min;
			long cur,cur2;
			int source = src;
			int target = sink;
			int[] depth = new int[n2];
			int[] route = new int[n2];
			long totalFlow = 0;

			flux_muchie[] T = BuildFlowEdges(subset, ref source, ref target, out cur);

			int m2 = T.Length;
			// incident[v] lists the arcs touching v at either end, so the search can use both
			// directions of each.
			int[][] incident = new int[n2][];

			int[] degree = new int[n2];//deg
			int[] filled = new int[n2];//crt
			long[] bottleneck = new long[n2];
			int[] reachEdge = new int[n2];
			byte[] state = new byte[n2];		
	
			for (i=0; i<m2; i++)
			{
				degree[T[i].p1]++;
				degree[T[i].p2]++;
			}
			for (i=0; i<n2; i++)
				incident[i] = new int[degree[i]];

			for (i=0; i<m2; i++)
			{
				n = T[i].p1;
				m = T[i].p2;
				incident[n][filled[n]++] = i;
				incident[m][filled[m]++] = i;
			}	

			progunit = (int)(cur==0 ? 1 : 1000000 / cur);
			
			while (true)
			{
				Array.Clear(bottleneck, 0, n2);
				Array.Clear(state, 0, n2);
				// The source starts with bottleneck int.MaxValue, so a path's bottleneck is its
				// smallest free capacity.
				bottleneck[source] = int.MaxValue;
				state[source] = 1;
				depth[source] = 0;
				while (true)
				{
					m = -1;
					cur=0;
					q = 0;
					for (i=0; i<n2; i++)
						if (state[i]==1 && (bottleneck[i] > cur || (bottleneck[i]==cur && depth[i]<q)))
						{
							cur=bottleneck[i];
							m=i;
							q = depth[i];
						}

					if (m<0 || m==target) break;
					state[m]=2;

					if (cur==0) continue;
					for (i=0; i<degree[m]; i++)
					{
						j = incident[m][i];
						n = T[j].p1;
						p = T[j].p2;
						// Free capacity leaving m: flux when m is p1, fluxr when m is p2.
						q = (int)(n == m ? T[j].flux : T[j].fluxr);
						if (p==m) p = n;

						cur2 = Math.Min(q, cur);
						if (cur2 > 0 && (state[p]==0 || cur2>bottleneck[p]))
						{
							state[p] = 1;
							bottleneck[p] = cur2;
							reachEdge[p] = j;
							depth[p] = depth[m]+1;
						}
					}
				}


				if (m!=target) break;

				//reconstruct, update T
				min = bottleneck[target];
				// Augment: walking reachEdge from the target back to the source, each arc's free
				// capacity in the travel direction drops by min and the opposite one grows by it.
				totalFlow+=min;
				
				i = target;	j = 0;
				while (i!=source)
				{
					n = reachEdge[i];
					route[j++] = n;
					
					m = T[n].p1;
					p = T[n].p2;
					if (p==i)
					{
						T[n].flux-=min;
						T[n].fluxr+=min;
						i = m;
					}
					else
					{
						T[n].fluxr-=min;
						T[n].flux+=min;
						i = p;
					}
				}
				if (EndProcess) return null;
				if (frmMain.ShowAlgo) frmMain.AlgoProgress(9, subset, source, target, T, route, j);
				while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
				// progress grows with the flow found relative to the capacity into the sink,
				// capped per step.
				progress+=Math.Min(1000000,(int)(min * progunit));
				if (progress>10000000) progress = 1000000;

				frmMain.Progress();
			}
			
			flow = totalFlow;
			return T;
		}

		/// <summary>
		/// Min-cost max flow by successive shortest paths: each round relaxes every arc with its
		/// residual cost, Bellman–Ford style, until nothing improves, then pushes the bottleneck
		/// along the cheapest source–sink path. Returns the residual arcs with total flow and cost,
		/// or null when cancelled.
		/// </summary>
		private flux_muchie[] MinCostFlowPaths(int[] subset, int src, int sink, ref long flow, ref long cost)
		{
			int i,m,n,p,sign,q,k;
			int n2 = subset.Length;
			long w;

			long[] d = new long[n2];
			int[] reachEdge= new int[n2];
			int[] route = new int[n2];
			byte[] reached = new byte[n2];
			long totalFlow = 0;
			long totalCost = 0;
			
			int source = src;
			int target = sink;
			flux_muchie[] T = BuildFlowEdges(subset, ref source, ref target, out w);

			int m2 = T.Length;
	
			progunit = (int)(w==0 ? 1 : 1000000 / w);
			while (true)
			{
				i=1;
				Array.Clear(reached, 0, reached.Length);
				d[source] = 0;
				reached[source]=1;
				while (i==1)
				{
					i=0;
					for (n=0; n<m2; n++)
					{
						k = T[n].p1;
						m = T[n].p2;

						// Moving against existing flow refunds its cost. For an undirected edge
						// (flux+fluxr == 2·cap), p1→p2 is negative when flux>fluxr, that is when
						// net flow runs p2→p1. Example: cost 5, cap 3, after pushing 2 along p1→p2
						// flux=1 and fluxr=5, so p1→p2 costs +5 and p2→p1 costs -5. For an arc,
						// forward is +cost and backward -cost.
						sign = (T[n].fluxr+T[n].flux==2L*T[n].cap && T[n].flux>T[n].fluxr) ? -1 : 1;
						if (T[n].flux>0 && reached[k]==1)
							if (reached[m]==0 || d[k] + sign*T[n].cost< d[m])
							{
								reached[m] = 1;
								d[m] = d[k] + sign*T[n].cost;
								reachEdge[m] = n;
								i=1;
							}

						sign = (T[n].fluxr+T[n].flux==2L*T[n].cap && T[n].flux>=T[n].fluxr) ? 1 : -1;
						if (T[n].fluxr>0 && reached[m]==1)
							if (reached[k]==0 || d[m] + sign*T[n].cost< d[k])
							{
								reached[k] = 1;
								d[k] = d[m] + sign*T[n].cost;
								reachEdge[k] = n;
								i=1;
							}
					}

				}

				//no more flow possible
				if (reached[target]==0) break;


				//reconstruct
				m=target;
				// p becomes the bottleneck: the smallest free capacity along the path in its
				// travel direction.
				p=int.MaxValue;
				while (m!=source)
				{
                    n = reachEdge[m];
					if (T[n].p2 == m)
					{
						p = (int)Math.Min(p, T[n].flux);
						m = T[n].p1;
					}
					else
					{
						p = (int)Math.Min(p, T[n].fluxr);
						m = T[n].p2;
					}
				}

				m=target;
				q=0;
				while (m!=source)
				{
					n = reachEdge[m];
					route[q++] = n;

					if (T[n].p2 == m)
					{
						T[n].flux-=p;
						T[n].fluxr+=p;
						m = T[n].p1;
					}
					else
					{
						T[n].fluxr-=p;
						T[n].flux+=p;
						m = T[n].p2;
					}
				}

				totalFlow+=p;
				// The round costs the units sent times the cost of the path.
				totalCost+=p * d[target];

				if (EndProcess) return null;
				if (frmMain != null)
				{

					if (frmMain.ShowAlgo) frmMain.AlgoProgress(10, subset, source, target, T, route, q);
					while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}
					progress+=Math.Min(1000000,p*progunit);
					if (progress>10000000) progress = 1000000;
					if (parent_graph!=null) parent_graph.progress+=progunit;

					frmMain.Progress();
				}
			}

			flow = totalFlow;
			cost = totalCost;
			return T;
		}


		//max flow, then the vertices reachable from the source in the residual graph
		private short[,] CutEdges(int[] subset, int src, int sink, out long flow)
		{
			int i,m,n,p,edge,k;
			int n2 = subset.Length;
			flow=0;

			int m2;
			flux_muchie[] T = MaxFlowPaths(subset, src, sink, ref flow);
			if (T==null) return null;

			m2 = T.Length;
			int[][] incident = new int[n2][];

			int[] degree = new int[n2];//deg
			int[] filled = new int[n2];//crt
			byte[] reachable = new byte[n2];
			int[] queue = new int[n2];

			for (i=0; i<m2; i++)
			{
				degree[T[i].p1]++;
				degree[T[i].p2]++;
			}
			for (i=0; i<n2; i++)
				incident[i] = new int[degree[i]];

			for (i=0; i<m2; i++)
			{
				n = T[i].p1;
				p = T[i].p2;
				incident[n][filled[n]++] = i;
				incident[p][filled[p]++] = i;
			}

			//bfs
			k=0;
			int queueEnd=1;
			queue[0] = src;
			reachable[src]=1;
			while (k<queueEnd)
			{
				m = queue[k++];
				for (i=0; i<degree[m]; i++)
				{
					edge = incident[m][i];
					n = T[edge].p1;
					p = T[edge].p2;
					if (n == m && reachable[p]==0 && T[edge].flux > 0) //arc out from m
					{
						reachable[p]=1;
						queue[queueEnd++] = p;
					}
					else if (p == m && reachable[n]==0 && T[edge].fluxr > 0) //arc into m
					{
						reachable[n]=1;
						queue[queueEnd++] = n;
					}
				}
			}

			if (frmMain.ShowAlgo) frmMain.AlgoProgress(11, subset, reachable);
			while (frmMain.Pause!=0) {Application.DoEvents(); Thread.Sleep(50);}

			k=0;
			// A cut arc has exactly one reachable end. k is counted first to size the array, and
			// each arc is written from its reachable end.
			for (i=0; i<m2; i++)
				if (reachable[T[i].p1]+reachable[T[i].p2]==1) k++;

			
			short[,] cut = new short[k,2];
			k=0;
			for (i=0; i<m2; i++)
				if (reachable[T[i].p1]+reachable[T[i].p2]==1)
				{
					if (reachable[T[i].p1]==1)
					{
						cut[k,0] = T[i].p1;
						cut[k,1] = T[i].p2;
					}
					else 
					{
						cut[k,0] = T[i].p2;
						cut[k,1] = T[i].p1;
					}
					k++;
				}

			return cut;
		}

		/// <summary>
		/// Shows the shortest path between graph positions src and dest: a table of vertices with
		/// the running distance, tags counting down from mrez+2 at the start, and rez rows stored
		/// from the last edge back. Example: a 3-vertex path gives mrez 2, tags 4, 3 and 2,
		/// rez[1]=(v0,v1,4) and rez[0]=(v1,v2,3). Returns the distance, or -1.
		/// </summary>
		public long ShortestPath(int[] nodes, int src, int dest)
		{
			ClearResults();
			if (VertexMissing(1, src < 0 || dest < 0)) return -1;
			long total=0;
			int[] ret = dijkstra(nodes, src, dest, ref total);
			ArrayList col1 = new ArrayList();
			ArrayList col2 = new ArrayList();
			ArrayList col3 = new ArrayList();
			strResult = "Start Vertex - <b>"+General.GetMNodeText(this.nodes[src])+"</b>\n";
			nrez=mrez = mrez2 = 0;
			strResult += "End Vertex - <b>"+General.GetMNodeText(this.nodes[dest])+"</b>\n";
			if (ret!=null)
			{ 
				strResult += "Shortest distance - <B>"+total+"\n\n<B>Path:\n";

				col1.Add("#");
				col2.Add("Vertex");
				col3.Add("Total Distance");
				mrez = ret.Length-1;
				mrez2 = mrez;

				int step, node, next, distSoFar=0;
				for (step = 0; step <= mrez; ++step)
				{
					node = nodes[ret[step]];
					noderez[node] = mrez+2-step;

					col1.Add(col1.Count+"");
					col2.Add(General.GetMNodeText(this.nodes[node]));
					col3.Add(distSoFar+"");

					if (step < mrez)
					{
						next = nodes[ret[step+1]];
						rez[mrez-step-1,0] = node;
						rez[mrez-step-1,1] = next;
						rez[mrez-step-1,2] = mrez+2-step;
						distSoFar+=dist[node,next];
					}
				}			

				strResult += General.StrMakeCols(col1, col2, col3);
                nrez = mrez+1;
				return total;
			}
			else
			{
				strResult ="\n<b>No path</b> exists between these vertices";
				return -1;
			}
		}

		/// <summary>
		/// Shortest paths from src to every vertex of the subset. nrez becomes the edge count of
		/// the longest path plus one; src gets tag nrez+1 and a vertex reached over e edges gets
		/// nrez+1-e, which also tags its rez row. Example: a deepest path of 2 edges gives nrez 3
		/// and tags 4, 3 and 2.
		/// </summary>
		public int AllShortestPaths(int[] nodes, int src)
		{
			ClearResults();
			if (VertexMissing(15, src < 0)) return -1;
			int i;

			object[] o = all_dijkstra(nodes, LocalIndex(nodes, src));

			mrez = mrez2 = nrez = 0;
		
			if (o == null) return -1;

			ArrayList col1 = new ArrayList();
			ArrayList col2 = new ArrayList();
			ArrayList col3 = new ArrayList();
			ArrayList col4 = new ArrayList();

			strResult = "Start Vertex - <b>"+General.GetMNodeText(this.nodes[src])+"</b>\n\n<B>Results:\n";
			col1.Add("#");
			col2.Add("Vertex");
			col3.Add("Total Distance");
			col4.Add("Came from Vertex");

			mrez = mrez2 = nrez = 0;
			long[] dist = (long[])o[0];
			int[] father = (int[])o[1];
			int[] nredge = (int[])o[2];
			int n = nodes.Length;

			for (i=0; i<n; i++) 
				nrez = Math.Max(nrez, nredge[i]+1);

			mrez2 = nrez-1;
			for (i=0; i<n; i++)
			{
				if (nredge[i]>0) noderez[nodes[i]] = nrez+1-nredge[i];
				if (nredge[i]>0) 
				{
					rez[mrez,0] = nodes[father[i]];
					rez[mrez,1] = nodes[i];
					rez[mrez++,2] = mrez2+2-nredge[i];
				}
				if (nodes[i]!=src)
				{
					col1.Add(""+col1.Count);
					col2.Add(General.GetMNodeText(this.nodes[nodes[i]]));
					col3.Add((nredge[i]>0 ? dist[i].ToString() : "-"));
					col4.Add((nredge[i]>0 ? General.GetMNodeText(this.nodes[nodes[father[i]]]) : "-"));
				}
			}
			noderez[src] = nrez+1;

			strResult += General.StrMakeCols(col1, col2, col3, col4);
			return 0;
		}

		/// <summary>
		/// Refuses mixed or double-arc subsets, then shows euler's walk, read from the end of ret
		/// since it is stored backwards. Returns the number of edges in the walk, 0 when there is
		/// none.
		/// </summary>
		public int EulerPath(int[] nodes, int src)
		{
			ClearResults();
			int k;
			k = EdgeKinds(nodes);
			if (k!=1 && k!=2) 
			{
				MessageBox.Show(frmMain,"Edges must be All either directed, either undirected; and \"double edge\" are not supported", "Eulerian Path/Circuit", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return -1;
			}
			short[] ret = euler(nodes, LocalIndex(nodes, src), out nrez);
			if (src >= 0) strResult = "Start Vertex - <b>"+General.GetMNodeText(this.nodes[src])+"</b>\n\n";
			
			if (ret == null) 
			{
				strResult += "<b>No Eulerian Path</b> exists"+(src>=0 ? " starting at this vertex" : "");
				return 0;
			}

			mrez2=mrez=nrez-1;
			strResult += "<B>Path:\n";
			int j;
			for (j=nrez-1; j>=0; j--)
			{
				// For a circuit the last entry repeats the start; skipping it keeps the start's
				// step tag.
				if (j!=0 || ret[j]!=ret[nrez-1])
				noderez[nodes[ret[j]]] = j+2;
				rez[j,0] = nodes[ret[j+1]];
				rez[j,1] = nodes[ret[j]];
				rez[j,2] = j+2;
				strResult += "<b>"+General.GetMNodeText(this.nodes[nodes[ret[j]]])+"</b>"+(j>0 ? " >> " : "");
				
			}
			return mrez;
		}

		/// <summary>
		/// Chinese postman entry: keeps the vertices with any edge, needs them strongly connected,
		/// and sends undirected subsets to cpp, directed ones to dcpp and mixed ones to mcpp;
		/// double arcs are refused. The circuit is then rotated to start at src when given, and the
		/// result filled in.
		/// </summary>
		public int CPP(int[] nodes, int src)
		{
			ClearResults();
			int i,j,k;
			int n = nodes.Length;
			if (n<2) return 0;
			ArrayList al = new ArrayList(n);
			for (i=0; i<n; i++)
			{
				k=0;
				for (j=0; j<n; j++)
					if (map[nodes[i],nodes[j]] != 0 || map[nodes[j],nodes[i]] != 0)
					{
						k=1;
						break;
					}
						
				if (k!=0) al.Add(nodes[i]);
			}

			long total_cost=0;
			int[] circuit = null;
			if (al.Count==0) 
			{
				frmMain.StopAlgoTime();
				MessageBox.Show(frmMain,"There is no edge between any pair of selected vertices", "Chinese Postman Problem", MessageBoxButtons.OK, MessageBoxIcon.Information);
				strResult = "There is no edge between any pair of selected vertices";
				return -1;
			}

			// The assignment inside the condition replaces nodes with the kept vertices before the
			// test, so later code uses positions within them.
			if (IsStrongConnected(nodes = (int[])al.ToArray(typeof(int))))
			{
				k = EdgeKinds(nodes);
				if (k==1) circuit = cpp(nodes, src, out total_cost);
				else if (k==2) circuit = dcpp(nodes, src, out total_cost);
				else if ((k&4)==4) 
				{
					frmMain.StopAlgoTime();
					MessageBox.Show(frmMain,"\"Double edges\" are not supported", "Chinese Postman Problem", MessageBoxButtons.OK, MessageBoxIcon.Information);
					strResult = "\"Double edges\" are not supported";
					return -1;
				}
				else circuit = mcpp(nodes, src, out total_cost);									
			}

			if (circuit==null) 
			{
				frmMain.StopAlgoTime();
				MessageBox.Show(frmMain,"No circuit that passes each edge at least once exists", "Chinese Postman Problem", MessageBoxButtons.OK, MessageBoxIcon.Information);
				strResult = "No circuit that passes each edge at least once exists";
				return -1;
			}

			// Rotates the closed walk (first and last entries equal) so it starts and ends at src,
			// found by its last occurrence. Example: [a,b,c,a] with src b at i=1 becomes
			// [b,c,a,b].
			if (src >= 0)
			{
				int[] a = (int[])circuit.Clone();
				for (i = circuit.Length-1; i >= 0; i--) 
					if (nodes[a[i]]==src) break;
				if (i>=0 && i<circuit.Length-1)
				{
					for (j= circuit.Length-1; j>0; j--)
					{
						circuit[j] = a[i];
						i = (i+circuit.Length-2)%(circuit.Length-1);
					}
					circuit[0] = circuit[circuit.Length-1];
				}
			}

			strResult = "Circuit's Total Cost - <B>"+total_cost+"\n";
			strResult += "Circuit's Total Length (Edges passed) - <B>"+(circuit.Length-1)+"\n\n";
				strResult += "<B>Path:\n\n";
			nrez = circuit.Length;
			mrez=mrez2=nrez-1;
			// rez is resized because a postman walk can have more steps than size; ClearResults
			// restores it later.
			rez = new int[circuit.Length+5,3];

			bool[] used = new bool[n];
			for (i=circuit.Length-1; i>=0; i--)
			{
				// Walking from the end, a vertex's tag is its first step, not a later revisit.
				if(used[circuit[i]]==false)
				{
					noderez[nodes[circuit[i]]] = i+2;
					used[circuit[i]] = true;
				}
				if (i<circuit.Length-1)
				{
					rez[i,0] = nodes[circuit[i+1]];
					rez[i,1] = nodes[circuit[i]];
					rez[i,2] = i+2;
				}
				strResult += "<b>"+General.GetMNodeText(this.nodes[nodes[circuit[i]]])+"</b>"+(i>0 ? " >> " : "");
			}

			return 0;
		}

		/// <summary>
		/// Shows hamilton's path in walk order, tags counting down from nrez+1; for a circuit the
		/// repeated start at the end keeps its first tag. Returns nrez, or 0 when none exists.
		/// </summary>
		public int HamiltonianPath(int[] nodes, int src, bool circuit)
		{
			ClearResults();
			int[] ret = hamilton(nodes, LocalIndex(nodes, src), circuit);
			if (src >= 0) strResult = "Start Vertex - <b>"+General.GetMNodeText(this.nodes[src])+"</b>\n\n";

			if (ret == null) 
			{
				strResult += "<b>No Hamiltonian "+(circuit ? "Circuit" : "Path")+"</b> exists"+(src>=0 ? " starting at this vertex" : "");
				return 0;
			}

			nrez = nodes.Length + (circuit ? 1 : 0);
			mrez2=mrez=nrez-1;
			strResult += "<B>Path:\n";
			for (int j=0; j<nrez; j++)
			{
				if (j<nrez-1 || ret[0]!=ret[nrez-1])
					noderez[nodes[ret[j]]] = nrez+1-j;

				if (j+1 < nrez)
				{
					rez[j,0] = nodes[ret[j]];
					rez[j,1] = nodes[ret[j+1]];
					rez[j,2] = nrez+1-j;
				}
				strResult += "<b>"+General.GetMNodeText(this.nodes[nodes[ret[j]]])+"</b>"+(j+1<nrez ? " >> " : "");
			}
			return nrez;
		}

		/// <summary>
		/// Needs an undirected, connected subset. Tree edges are tagged 10001 and every subset
		/// vertex 10000 for the display; returns the number of tree edges.
		/// </summary>
		public int MinSpanTree(int[] nodes)
		{
			ClearResults();
			long total;
			int n = nodes.Length;

			if (EdgeKinds(nodes)!=1 || !IsStrongConnected(nodes))
			{
				strResult = "Selected Subgraph is not connected or not all of its edges are undirected.";
				MessageBox.Show(frmMain, strResult, "Minimal Spanning Tree", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return 0;
			}

			int[,] ret;
			if ((ret = minspantree(nodes, out total)) == null) return -1;

			strResult = "Total Cost of the tree - <B>"+total+"\n\n";
			strResult += "Edges contained in minimal spanning tree:\n\n";
				ArrayList col1 = new ArrayList();
				ArrayList col2 = new ArrayList();
				ArrayList col3 = new ArrayList();
				ArrayList col4 = new ArrayList();
				int i;

				col1.Add("Edge");
				col2.Add("From Vertex");
				col3.Add("To Vertex");
				col4.Add("Cost");

			mrez = mrez2 = ret.Length/2;
			for (i=0; i<mrez; i++)
			{
				rez[i,0] = nodes[ret[i,0]];
				rez[i,1] = nodes[ret[i,1]];
				rez[i,2] = 10001;

				col1.Add((i+1)+"");
				col2.Add(General.GetMNodeText(this.nodes[nodes[ret[i,0]]]));
				col3.Add(General.GetMNodeText(this.nodes[nodes[ret[i,1]]]));
				col4.Add(dist[nodes[ret[i,0]],nodes[ret[i,1]]]+"");
			}

			for (i=0; i<n; i++)
				noderez[nodes[i]] = 10000;

			strResult += General.StrMakeCols(col1, col2, col3, col4);

			nrez = n;
			return mrez;
		}

		/// <summary>
		/// BFS from src. nrez becomes the greatest 1-based depth and each vertex gets tag
		/// nrez+2-depth, so the start has the highest; the table shows depth-1 as path length.
		/// Example: depths 1, 2, 3 give nrez 3 and tags 4, 3, 2.
		/// </summary>
		public short[,] FloodFill(int[] nodes, int src)
		{
			ClearResults();
			if (VertexMissing(12, src < 0)) return null;
			short[,] treeEdges=null;
			short[,] ret = BreadthFirst(nodes, LocalIndex(nodes, src), ref treeEdges);
			if (ret==null) return null;
			short[] depth = new short[nodes.Length];
			int i;
			nrez=mrez=mrez2=0;

			if (ret!=null)
			{
				for (i=0; i<ret.Length/2; i++) 
				{
					depth[ret[i,0]]=ret[i,1];
					nrez = Math.Max(nrez, ret[i,1]);
				}
				for (i=0; i<ret.Length/2; i++)
					noderez[nodes[ret[i,0]]] = nrez+2-ret[i,1];

				strResult = "Start Vertex - <b>"+General.GetMNodeText(this.nodes[src])+"</b>\n\n";
				strResult += "<B>"+(ret.Length/2)+" vertices were visited, starting with vertex - <b>"+General.GetMNodeText(this.nodes[src])+"</b>\n\nVisited vertices:\n";

				ArrayList col1 = new ArrayList();
				ArrayList col2 = new ArrayList();
				ArrayList col3 = new ArrayList();
				ArrayList col4 = new ArrayList();

				col1.Add("#");
				col2.Add("Vertex");
				col3.Add("Came from Vertex");
				col4.Add("Path Length");

				col1.Add("1"); 
				col2.Add(General.GetMNodeText(this.nodes[src])); 
				col3.Add("-"); 
				col4.Add("0");

				mrez = treeEdges.Length/2;
				mrez2 = nrez-1;
				for (i=0; i<treeEdges.Length/2; i++)
				{
					rez[i,0] = nodes[treeEdges[i,0]];
					rez[i,1] = nodes[treeEdges[i,1]];
					rez[i,2] = noderez[nodes[treeEdges[i,1]]];

					col1.Add((i+2)+""); 
					col2.Add(General.GetMNodeText(this.nodes[nodes[treeEdges[i,1]]]));
					col3.Add(General.GetMNodeText(this.nodes[nodes[treeEdges[i,0]]])); 
					col4.Add((depth[treeEdges[i,1]]-1)+"");
				}
				
				strResult += General.StrMakeCols(col1, col2, col3, col4);
			}

			return ret;
		}

		public bool IsConnected(int[] nodes)
		{
			ClearResults();
			bool b;
			if ((b = IsStrongConnected(nodes)))
				strResult = "Graph (subgraph) is STRONGLY CONNECTED";
			else
				strResult = "Graph (subgraph) is NOT STRONGLY CONNECTED";

			frmMain.StopAlgoTime();
			MessageBox.Show(frmMain, strResult, "Strong Connectivity", MessageBoxButtons.OK, MessageBoxIcon.Information);

			return b;
		}

		/// <summary>
		/// bestSet holds graph positions, so names come straight from this.nodes.
		/// </summary>
		public int MaxIndependentSet(int[] nodes)
		{
			ClearResults();
			nrez=maxindset(nodes);

			if (nrez>0)
			{
				strResult = "Maximal Independent Subset contains <B>"+bestCount+" vertices:\n\n";
				
				ArrayList col1 = new ArrayList();
				ArrayList col2 = new ArrayList();
				
				col1.Add("#");
				col2.Add("Vertex");

				int i;
				for (i=0; i<bestCount; i++)
				{
					col1.Add(col1.Count+"");
					col2.Add(General.GetMNodeText(this.nodes[bestSet[i]]));
					noderez[bestSet[i]] = 1;
				}

				strResult += General.StrMakeCols(col1, col2);
			}
			return nrez;
		}

		/// <summary>
		/// Clique is found as an independent set of the complement: a pair of the subset joined in
		/// either direction becomes 0 in map both ways, any other pair 1, and map is copied back
		/// afterwards.
		/// </summary>
		public int MaxClique(int[] nodes)
		{
			ClearResults();
			int i,j;
			int n = nodes.Length;
			mrez=0;

			//invert edges
			sbyte[,] saved = (sbyte[,])map.Clone();
			for (i=0; i<n; i++)
				for (j=i+1; j<n; j++)
					map[nodes[i],nodes[j]] = map[nodes[j],nodes[i]] =
						(sbyte)((saved[nodes[i],nodes[j]]==0 && saved[nodes[j],nodes[i]]==0) ? 1 : 0);

			nrez=maxindset(nodes);
			if (nrez>0)
			{
				strResult = ""+bestCount+" vertices contained:\n\n";

				ArrayList col1 = new ArrayList();
				ArrayList col2 = new ArrayList();
				
				col1.Add("#");
				col2.Add("Vertex");

				for (i=0; i<bestCount; i++)
				{
					col1.Add(col1.Count+"");
					col2.Add(General.GetMNodeText(this.nodes[bestSet[i]]));
					noderez[bestSet[i]] = 1;
				}

				strResult += General.StrMakeCols(col1, col2);
			}

			//put the edges back
			Array.Copy(saved, map, map.Length);
			
			return nrez;
		}

		/// <summary>
		/// Needs strong connectivity. The median gets tag 1 and its distance sum as label, the
		/// others 10000 with their distance from it.
		/// </summary>
		public int Median(int[] nodes)
		{
			ClearResults();
			int i,k,q;
			long total;
			int n= nodes.Length;

			if (!IsStrongConnected(nodes))
			{
				strResult = "Graph (Subgraph) is not Strongly Connected. It should be connected in order to be able to find the median.";
				MessageBox.Show(frmMain,"Graph (Subgraph) is not Strongly Connected. It should be connected in order to be able to find the median.", "Median", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return -1;
			}

			long[,] s;
			if ((s = DistancesMedian(nodes, out k, out total))!=null)
			{
				nrez=1;
				strResult = "Median - <b>"+General.GetMNodeText(this.nodes[nodes[k]])+"</b>\n";
				strResult += "Sum of distances to Median - <B>"+total+"\n\n";

				ArrayList col1 = new ArrayList();
				ArrayList col2 = new ArrayList();
				ArrayList col3 = new ArrayList();
				
				col1.Add("#");
				col2.Add("Vertex");
				col3.Add("Distance from Median");


				//result is 'k'
				q=0;
				for (i=0; i<n; i++)
					if (i==k)
					{ 
						noderez[nodes[i]] = 1; 
						namerez[nodes[i]] = Convert.ToString(total);
					}
					else
					{
						noderez[nodes[i]] = 10000;
						if (s[k,i] == lINF) namerez[nodes[i]] = "Can't reach";
						else namerez[nodes[i]] = Convert.ToString(s[k,i]);
						q++;

						col1.Add(q+"");
						col2.Add(General.GetMNodeText(this.nodes[nodes[i]]));
						col3.Add(s[k,i]+"");
					}
				
				strResult += General.StrMakeCols(col1, col2, col3);
			}
			s = null;
			return k;
		}

		public int Center(int[] nodes)
		{
			ClearResults();
			int i,k,q;
			long total;
			int n= nodes.Length;

			if (!IsStrongConnected(nodes))
			{
				MessageBox.Show(frmMain,"Graph (Subgraph) is not Strongly Connected. It should be strongly connected in order to find the center.", "Center", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return -1;
			}

			long[,] s;
			if ((s = DistancesCenter(nodes, out k, out total))!=null)
			{
				strResult = "Center - <b>"+General.GetMNodeText(this.nodes[nodes[k]])+"</b>\n";
				strResult += "Greatest distance to Center - <B>"+total+"\n\n";

				ArrayList col1 = new ArrayList();
				ArrayList col2 = new ArrayList();
				ArrayList col3 = new ArrayList();
				
				col1.Add("#");
				col2.Add("Vertex");
				col3.Add("Distance from Center");

				nrez=1;
				//result is 'k'
				q=0;
				for (i=0; i<n; i++)
					if (i==k)
					{ 
						noderez[nodes[i]] = 1;
						namerez[nodes[i]] = Convert.ToString(total);
					}
					else
					{
						noderez[nodes[i]] = 10000;
						namerez[nodes[i]] = Convert.ToString(s[k,i]);
						q++;

						col1.Add(q+"");
						col2.Add(General.GetMNodeText(this.nodes[nodes[i]]));
						col3.Add(s[k,i]+"");
					}
				
				strResult += General.StrMakeCols(col1, col2, col3);
			}
			s = null;
			return k;
		}

		/// <summary>
		/// Colour numbers become both tags and labels.
		/// </summary>
		public int GraphColoring(int[] nodes)
		{
			ClearResults();
			int i;
			int[] ret = ColorNodes(nodes, out i);
			nrez = i;

			strResult = "Minimal Nr. of Colors needed - <B>"+i+"\n\n";

			ArrayList col1 = new ArrayList();
			ArrayList col2 = new ArrayList();
			ArrayList col3 = new ArrayList();
			
			col1.Add("#");
			col2.Add("Vertex");
			col3.Add("Color");

			for (i=0; i<nodes.Length; i++)
			{
				noderez[nodes[i]] = ret[i];
				namerez[nodes[i]] = ret[i]+"";

				col1.Add((i+1)+"");
				col2.Add(General.GetMNodeText(this.nodes[nodes[i]]));
				col3.Add(ret[i]+"");
			}  
			
			strResult += General.StrMakeCols(col1, col2, col3);
			return nrez;
		}


		/// <summary>
		/// Shared by MaxFlow and MaxFlowMinCost: runs the chosen flow, then lists the arcs carrying
		/// flow. An undirected edge used backwards has flux above cap and carries cap-fluxr from p2
		/// to p1; otherwise cap-flux goes p1→p2. algo[from,to] is left holding the free capacity,
		/// mirrored for undirected edges. Vertices on a flow edge get tag 2, the source 10000, the
		/// sink 10001.
		/// </summary>
		private int RunFlow(bool minCost, int[] subset, int src, int sink, out long flow, out long cost)
		{
			ClearResults();
			int j,from,to;
			System.Collections.ArrayList col1, col2, col3, col4, col5;
			flux_muchie[] flowEdges;
			cost=flow = 0;
			if (VertexMissing(minCost ? 10 : 9, src < 0 || sink < 0)) return -1;
			if (!minCost) flowEdges = MaxFlowPaths(subset, LocalIndex(subset, src), LocalIndex(subset, sink), ref flow);
			else flowEdges = MinCostFlowPaths(subset, LocalIndex(subset, src), LocalIndex(subset, sink), ref flow, ref cost);
			if (flowEdges==null) return -1;
			// touched is indexed by graph position, since from and to are mapped through subset.
			byte[] touched = new byte[n];
			touched[src] = touched[sink] = 1;
			mrez = 0;
			Array.Clear(algo, 0, algo.Length);
			strResult = "Source Vertex - <b>"+General.GetMNodeText(nodes[src])+"</b>\n";
			strResult += "Sink Vertex - <b>"+General.GetMNodeText(nodes[sink])+"</b>\n\n";
			strResult += "Maximal Flow is <B>"+flow+(minCost?" with a minimal cost of <B>"+cost:"")+"\n\n";
			strResult += "Flow is passing through edges:\n\n";

			col1 = new System.Collections.ArrayList();
			col2 = new System.Collections.ArrayList();
			col3 = new System.Collections.ArrayList();
			col4 = new System.Collections.ArrayList();
			col5 = new System.Collections.ArrayList();
			col1.Add("#"); col2.Add("Edge From"); col3.Add("To");  col4.Add("Capacity"); col5.Add("Flow");

			for (j=0; j<flowEdges.Length; j++)
			{
				from = subset[flowEdges[j].p1];
				to = subset[flowEdges[j].p2];
				if (flowEdges[j].flux != flowEdges[j].cap)
				{
					rez[mrez,0] = from;
					rez[mrez,1] = to;
					rez[mrez, 2] = 10001;

					col1.Add((mrez+1)+"");
					if (flowEdges[j].flux > flowEdges[j].cap)
					{
						algo[from,to] = (int)flowEdges[j].fluxr;
						col2.Add(General.GetMNodeText(nodes[to]));
						col3.Add(General.GetMNodeText(nodes[from]));
						col5.Add((flowEdges[j].cap-flowEdges[j].fluxr)+"");
					}
					else
					{
						algo[from,to] = (int)flowEdges[j].flux;
						col2.Add(General.GetMNodeText(nodes[from]));
						col3.Add(General.GetMNodeText(nodes[to]));
						col5.Add((flowEdges[j].cap-flowEdges[j].flux)+"");
					}
					col4.Add(flowEdges[j].cap+"");					
					touched[from] = touched[to] = 1;
					mrez++;
				}
				else
					algo[from,to] = flowEdges[j].cap;
				if (flowEdges[j].flux+flowEdges[j].fluxr==2*flowEdges[j].cap)
					algo[to,from] = algo[from,to];
			}

			strResult += General.StrMakeCols(col1, col2, col3, col4, col5);

			for (j=0; j<n; j++)
				if (touched[j]==1)
				{
					noderez[j] = 2;
					nrez++;
				}
			noderez[src]=10000;
			noderez[sink]=10001;

			return 0;
		}

		public long MaxFlow(int[] nodes, int src, int sink)
		{
			ClearResults();
			long ret, b;
			RunFlow(false, nodes, src, sink, out ret, out b);
			return ret;
		}

		public long MaxFlowMinCost(int[] nodes, int src, int sink)
		{
			ClearResults();
			long ret, cost;
			RunFlow(true, nodes, src, sink, out ret, out cost);
			return ret;
		}

		/// <summary>
		/// Minimum edge cut between src and sink: max flow with every capacity capped at 1, so the
		/// flow equals the number of edges in a smallest cut. Capacities are saved row by row into
		/// algo and put back before the null check, so they are restored even when the flow was
		/// cancelled. nrez counts vertices on cut edges.
		/// </summary>
		public long MinCut(int[] nodes, int src, int sink)
		{ 
			ClearResults();
			if (VertexMissing(11, src < 0 || sink < 0)) return -1;

			int i,j;
			
			//save all capacities into algo, convert all caps to 0 or 1
			for (i=0; i<n; i++)
			{
				Array.Copy(cap, size*i, algo, size*i, n);
				for (j=0; j<n; j++)
					cap[i,j] = Math.Min(cap[i,j], 1);
			}

			long total;
			short[,] ret = CutEdges(nodes, LocalIndex(nodes, src), LocalIndex(nodes, sink), out total);
			
			for (i=0; i<n; i++)
				Array.Copy(algo, size*i, cap, size*i, n);
			if (ret == null) return -1;

			strResult = "Source Vertex - <b>"+General.GetMNodeText(this.nodes[src])+"</b>\n";
			strResult += "Sink Vertex - <b>"+General.GetMNodeText(this.nodes[sink])+"</b>\n";
			strResult += "Maximal Flow is <B>"+total+"\n\n";

			mrez = mrez2 = ret.Length/2;
			byte[] onCut = new byte[n];

			ArrayList col1 = new ArrayList();
			ArrayList col2 = new ArrayList();
			ArrayList col3 = new ArrayList();

			col1.Add("Edge");
			col2.Add("From Vertex");
			col3.Add("To Vertex");

			strResult += "Cut edges are:\n";
			for (i=0; i<ret.Length/2; i++)
			{
				onCut[ret[i,0]] = onCut[ret[i,1]] = 1;
				rez[i,0] = nodes[ret[i,0]];
				rez[i,1] = nodes[ret[i,1]];
				rez[i,2] = 10001;

				col1.Add((i+1)+"");
				col2.Add(General.GetMNodeText(this.nodes[nodes[ret[i,0]]]));
				col3.Add(General.GetMNodeText(this.nodes[nodes[ret[i,1]]]));
			}

			strResult += General.StrMakeCols(col1, col2, col3);

			nrez=0;
			for (i=0; i<n; i++)
				nrez+=onCut[i];
			
			return total;
		}


		//returns a mask: 1-undirected edges, 2-arcs, 4-double arcs
		private int EdgeKinds(int[] subset)
		{
			int i,j;
			int r = 0;
			int n = subset.Length;
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
					if (map[subset[i],subset[j]] > 0)
					{
						// A pair with 1 on the reverse side counts as undirected, 2 both ways as a
						// double arc, and a reverse entry of 0 or -1 as an arc.
						if (map[subset[j],subset[i]]==1)
							r|=1;
						else if (map[subset[i],subset[j]]==2 && map[subset[j],subset[i]]==2)
							r|=4;
						else if (map[subset[j],subset[i]] <= 0)
							r|=2;
						// All three bits set cannot change further, so the scan stops.
						if (r==7) return 7;
					}
			return r;
		}


		/// <summary>
		/// When a vertex the algorithm needs is not set, tells the user so with the algorithm's
		/// Conditions text, which is also left as the result.
		/// </summary>
		private bool VertexMissing(int algo, bool missing)
		{
			if (missing)
			{
				strResult = frmMain.AlgoDesc.Conditions[algo];
				frmMain.StopAlgoTime();
				MessageBox.Show(frmMain, strResult, frmMain.AlgoDesc.NameByIndex[algo], MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return missing;
		}

		/// <summary>
		/// Linear search for a graph position in the subset; -1 when absent.
		/// </summary>
		private int LocalIndex(int[] subset, int node)
		{
			for (int i=0; i<subset.Length; i++)
				if (subset[i]==node) return i;
			return -1;
		}


		/// <summary>
		/// Work done so far, on a scale where 1,000,000 is complete.
		/// </summary>
		public int progress=0;
		/// <summary>
		/// Set to stop a running algorithm; the loops check it and return null, false or their
		/// partial answer.
		/// </summary>
		public bool EndProcess = false;
		/// <summary>
		/// Form used for progress, pausing, algorithm display and message boxes; helper graphs get
		/// the parent's.
		/// </summary>
		public frmMain frmMain;
		/// <summary>
		/// Result text with &lt;b&gt; style markup and tables from General.StrMakeCols.
		/// </summary>
		public string strResult="";

		/// <summary>
		/// Resets results and scratch state before a run. Only the first n entries of noderez and
		/// namerez are cleared, and rez is reallocated because CPP may have replaced it with a
		/// bigger array.
		/// </summary>
		public void ClearResults()
		{
			resultPrefix="";
			rez = new int[size,3];
			progress=0;
			EndProcess=false;
			strResult="";
			mrez=mrez2=nrez=0;
			Array.Clear(algo, 0, algo.Length);
			Array.Clear(listLen, 0, listLen.Length);
			Array.Clear(noderez, 0, n);
			Array.Clear(namerez, 0, n);
		}

		public void WriteCurResult(string s)
		{
			if (frmMain!=null)
				frmMain.txtDataAlgoResult.Text = resultPrefix+"Best result yet found - "+s;
		}

		/// <summary>
		/// Resets the graph to nr unlinked vertices numbered 1..nr; the helper graphs are built
		/// this way.
		/// </summary>
		public void AddNodes(int nr)
		{
			Init();
			nextIndex = 1;
			n = nr;
			for (int i=0; i<nr; i++)
				nodes[i].Index = nextIndex++;
            zsorted = false;
		}

		/// <summary>
		/// j is a neighbour of i when a cost in either direction is nonzero, so a cost of 0 counts
		/// as no edge; counts.Length gives the vertex count.
		/// </summary>
		public void GetVeciniiFromCosts(long[,] dist, ref int[] counts, ref short[,] dest)
		{
			Array.Clear(counts, 0, counts.Length);
			int i,j;
			int nn = counts.Length;
			for (i=0; i<nn; i++)
				for (j=0; j<nn; j++)
					if (i!=j && (dist[i,j]!=0 || dist[j,i]!=0))
						dest[i,counts[i]++] = (short)j;
		}

		/// <summary>
		/// Same, checking only dist[i,j], for a symmetric int cost matrix over nodes.
		/// </summary>
		public void GetVeciniiFromCosts(int[] nodes, int[,] dist, ref int[] counts, ref short[,] dest)
		{
			Array.Clear(counts, 0, counts.Length);
			int i,j;
			int nn = nodes.Length;
			for (i=0; i<nn; i++)
				for (j=0; j<nn; j++)
					if (i!=j && dist[i,j]!=0)
						dest[i,counts[i]++] = (short)j;
		}

		/// <summary>
		/// Out-neighbours as local positions, with row lengths in neighbourCount, which is cleared
		/// in full first.
		/// </summary>
		public void GetVecinii(int[] nodes, ref int[,] dest)
		{
			Array.Clear(neighbourCount, 0, neighbourCount.Length);
			int i,j;
			int nn = nodes.Length;
			for (i=0; i<nn; i++)
				for (j=0; j<nn; j++)
					if (i!=j && map[nodes[i],nodes[j]] > 0)
						dest[i,neighbourCount[i]++] = j;
		}

		/// <summary>
		/// With all, any nonzero entry counts, including the -1 side of incoming arcs; otherwise
		/// only moves out.
		/// </summary>
		public void CountNeighbours(bool all)
		{
			for (int i=0; i<n; i++)
			{
				neighbourCount[i]=0;

				for (int j=0; j<n; j++)
					if ((all && map[i,j]!=0) || (!all && map[i,j] > 0))
						neighbourCount[i]++;
			}
		}

		//returns the nb of edges (arcs & edges)
		public int GetNEdges()
		{
			// An undirected edge (1 both ways) is counted once, at j>=i, and every arc or
			// double-arc side once. Example: edge 0-1 plus arc 1→2 gives 2.
			int i,j;
			int ret = 0;
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
					if (map[i,j] > 0 && (map[i,j] != 1 || map[j,i] != 1 ||  j>=i))
						ret++;
			return ret;
		}

		/// <summary>
		/// Same count over the subset, but comparing graph positions with nn2&gt;nn1, so an
		/// undirected self-loop is not counted.
		/// </summary>
		public int GetNEdgesByNodeIndex(int[] nodes)
		{
			int i,j,nn1,nn2;
			int n = nodes.Length;
			int ret = 0;
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
				{
					nn1 = nodes[i];
					nn2 = nodes[j];
					if (map[nn1,nn2] > 0 && (map[nn1,nn2] != 1 || map[nn2,nn1] != 1 ||  nn2>nn1))
						ret++;
				}
			return ret;
		}


		/// <summary>
		/// Same count over local positions; a self-loop is counted once.
		/// </summary>
		public int GetNEdges(int[] nodes)
		{
			int i,j;
            int ret = 0;
			int n = nodes.Length;
			int nn,mm;
			for (i=0; i<n; i++)
			{
				nn = nodes[i];
				for (j=0; j<n; j++)
				{
					mm = nodes[j];
					if (map[nn,mm] > 0 && (map[nn,mm] !=1 || map[mm,nn] !=1 || j>=i))
						ret++;
				}
			}
			return ret;
		}

		/// <summary>
		/// Sums dist over the same edges GetNEdges counts.
		/// </summary>
		public long GetAllEdgesCost()
		{
			int i,j;
			long cost = 0;
			for (i=0; i<n; i++)
				for (j=0; j<n; j++)
					if (map[i,j] > 0 && (map[i,j] != 1 || map[j,i] != 1 ||  j>=i))
						cost += dist[i,j];
			return cost;
		}

		/// <summary>
		/// Sums dist over the edges GetNEdges(nodes) counts.
		/// </summary>
		public long GetAllEdgesCost(int[] nodes)
		{
			int i,j,nn,mm;
			long ret = 0;
			int n = nodes.Length;
			for (i=0; i<n; i++)
			{
				nn = nodes[i];
				for (j=0; j<n; j++)
				{
					mm = nodes[j];
					if (map[nn,mm] > 0 && (map[nn,mm] != 1 || map[mm,nn] != 1 ||  j>=i))
						ret += dist[nn,mm];
				}
			}
			return ret;
		}

		/// <summary>
		/// Adds a vertex with the given box, style and text at position n and returns that
		/// position. Styles 3 and 4 get a square box: the shorter side is stretched to the longer,
		/// keeping its direction. Example: (0,0)-(10,4) becomes (0,0)-(10,10).
		/// </summary>
		public int AddNode(int x1, int y1, int x2, int y2, int style, string text)
		{
			if (style == 3 || style == 4 )
			{
				if (Math.Abs(x2-x1) > Math.Abs(y2-y1))
					y2 = y1 + Math.Abs(x2-x1)*Math.Sign(y2-y1);
				else x2 = x1 + Math.Abs(y2-y1)*Math.Sign(x2-x1);
			}

			if (x1<x2)
			{
				nodes[n].PosX1 = x1;
				nodes[n].PosX2 = x2;
			}
			else
			{
				nodes[n].PosX1 = x2;
				nodes[n].PosX2 = x1;
			}
			if (y1<y2)
			{
				nodes[n].PosY1 = y1;
				nodes[n].PosY2 = y2;
			}
			else
			{
				nodes[n].PosY1 = y2;
				nodes[n].PosY2 = y1;
			}
			// Row n and column n of map are cleared so no edge left from a former vertex in this
			// slot survives.
			Array.Clear(map, size*n, size);
			for (int i=0; i<n; i++) map[i,n] = 0;

            // SortZOrder runs before the new vertex counts (n not yet raised); zsorted is cleared
            // at the end so the next call includes it.
            SortZOrder();
            
			noderez[n] = 0;
			nodes[n].style = (short)style;
			nodes[n].text = text;
			nodes[n].Index = nextIndex++;
			// The first vertex restarts the z-order range from the empty-graph markers
			// (int.MinValue / int.MaxValue), so that SendToBack puts a vertex below the others.
			if (n == 0) MaxZOrder = MinZOrder = 0;
			MaxZOrder++;
			nodes[n].ZOrder = MaxZOrder;
            zsorted = false;
			return n++;
		}

		//Removes the nodes from array, without ordering
		public void DelNode(int[] delnodes)
		{
			// newIndex[i] is i minus the deleted positions before it. Columns are compacted inside
			// each kept row, then rows move up; both run in ascending order, so a target is never
			// ahead of its source. Layout positions and frmMain.nodedata move with the vertices.
			int i,j;
			int k=0;
			int[] deleted = new int[size];
			int[] newIndex = new int[size];

			for (i=0; i<delnodes.Length; i++)
				deleted[delnodes[i]] = 1;

			for (i=0; i<n; i++)
			{
				if (deleted[i]!=1)
					newIndex[i] = i-k;
				else k++;
			}

			// rez rows are renumbered to the new positions.
			for (i=0; i<mrez; i++)
			{
				rez[i,0] = newIndex[rez[i,0]];
				rez[i,1] = newIndex[rez[i,1]];
			}
			for (i=0; i<n; i++)
			{
				if (deleted[i]!=1)
				{
					noderez[newIndex[i]] = noderez[i];
					for (j=0; j<n; j++)
					{
						if (deleted[j]==0)
						{
							map[i,newIndex[j]] = map[i,j];
							dist[i,newIndex[j]] = dist[i,j];
							cap[i,newIndex[j]] = cap[i,j];
						}
					}
				}
				else if (noderez[i]!=0 && mrez!=0) //del a mst
				{
					// A deleted vertex that belongs to a shown edge result clears the result tags.
					mrez=0;
					for (k=0; k<n; k++) noderez[k] = 0;
				}
			}
		
			k=0;
			for (i=0; i<n; i++)
			{
				if (deleted[i]==1)
				{
					if (StartNode==i) StartNode=-1; 
					else if (EndNode==i) EndNode=-1;
					k++;
				}
				else if (k>0)
				{
					Array.Copy(dist, i*size, dist, (i-k)*size, size);
					Array.Copy(map,  i*size, map,  (i-k)*size, size);
					Array.Copy(cap,  i*size, cap,  (i-k)*size, size);
					nodes[i-k] = nodes[i];

					if (StartNode==i) StartNode=i-k; 
					else if (EndNode==i) EndNode=i-k;
	                frmMain.nodedata[i-k] = frmMain.nodedata[i];
					for (j =0; j<frmMain.lays.Length; j++)
					{
						frmMain.lays[j].PosX1[i-k] = frmMain.lays[j].PosX1[i];
						frmMain.lays[j].PosY1[i-k] = frmMain.lays[j].PosY1[i];
						frmMain.lays[j].PosX2[i-k] = frmMain.lays[j].PosX2[i];
						frmMain.lays[j].PosY2[i-k] = frmMain.lays[j].PosY2[i];
						frmMain.lays[j].styles[i-k] = frmMain.lays[j].styles[i];
					}
				}
			}
            zsorted = false;
			n-=k;
		}

		//dir: 0-undirected, otherwise map[p1,p2]=dir and map[p2,p1]=-dir
		//if edge exists it's overwriten
		public void AddEdge(int p1, int p2, long cost, int _cap, int dir)
		{
			// dir 2 makes an independent arc p1→p2, keeping an opposite arc of kind 2; dir -2 does
			// the same for p2→p1. Cost and capacity are written in both directions.
			if (dir==0)
			{
				map[p1,p2] = map[p2,p1] = 1;
			}
			else
			{
				if (dir!=-2) map[p1,p2] = (sbyte)dir;
				else if (map[p1,p2]!=2) map[p1,p2] = 0;
				if (dir<2) map[p2,p1] = (sbyte)(-dir);
				else if (map[p2,p1]!=2) map[p2,p1] = 0;
			}
			int i;
			if (!LongType)
				dist[p2,p1] = dist[p1,p2] = i = (int)cost;
			else
				dist_long[p2,p1] = dist_long[p1,p2] = cost;
			cap[p2,p1] = cap[p1,p2] = i = _cap;
		}

		/// <summary>
		/// Removes p1→p2; the opposite entry goes too unless it is an independent arc (2), so
		/// deleting either side of an undirected edge removes it.
		/// </summary>
		public void DelEdge(int p1,int p2)
		{
			if (map[p1,p2]!=0) map[p1,p2] = 0;
			if (map[p2,p1]<2) map[p2,p1] = 0;
		}

		/// <summary>
		/// Empties the graph: only map, the vertex count and result tags are cleared; dist and cap
		/// keep old values, which matter only once map links a pair again.
		/// </summary>
		public void Init()
		{
			n = 0;
			mrez=mrez2=0;
			Array.Clear(noderez, 0, noderez.Length);
			Array.Clear(map, 0, map.Length);
            zsorted = false;
		}

		/// <summary>
		/// The z-order range only grows, so each call puts the vertex past every other.
		/// </summary>
		public void BringToFront(int node)
		{
			MaxZOrder++;
			nodes[node].ZOrder = MaxZOrder;
            zsorted = false;
		}

		public void SendToBack(int node)
		{
			MinZOrder--;
			nodes[node].ZOrder = MinZOrder;
            zsorted = false;
		}

		/// <summary>
		/// Removes every edge among the given vertices, both directions and self-loops; a shown
		/// result that used a removed edge is cleared.
		/// </summary>
		public void ClearEdges(int[] nodes)
		{
			int i,j;
			int n = nodes.Length;
			for (i=0; i<n; i++)
				for (j=i; j<n; j++)
				{
					map[nodes[i],nodes[j]] = 0;
					map[nodes[j],nodes[i]] = 0;
				}
			for (i=0; i<mrez; i++)
				if (map[rez[i,0],rez[i,1]]==0) 
				{
					mrez = 0;
					nrez = 0;
					Array.Clear(noderez, 0, noderez.Length);
					break;
				}
		}

		/// <summary>
		/// Joins every pair with an undirected edge of the same weight and capacity, overwriting
		/// existing edges; no self-loops are added.
		/// </summary>
		public void CreateCompleteGraph(int[] nodes, int weight, int _cap)
		{
			int i;
			int n = nodes.Length;
			for (i=0; i<n; i++)
				for (int j=i+1; j<n; j++)
				{
					map[nodes[i],nodes[j]] = map[nodes[j],nodes[i]] = 1;
					dist[nodes[j],nodes[i]] = dist[nodes[i],nodes[j]] = weight;
					cap[nodes[j],nodes[i]] = cap[nodes[i],nodes[j]] = _cap;
				}
		}

		//removes the outgoing edges of the given vertices
		public void DelOutEdges(int[] nodes)
		{
			int i,j;
			int n = nodes.Length;
			for (i=0; i<n; i++)
			{
				int nn = nodes[i];
				for (j=0; j<this.n; j++)
					if (map[nn, j]>0) 
					{
						map[nn, j] = 0;
						// The opposite entry goes too unless it is an independent arc (2), so an
						// undirected edge is removed entirely.
						if (map[j, nn]!=2) map[j, nn] = 0;
					}
			}
		}

		//removes the incoming edges of the given vertices
		public void DelInEdges(int[] nodes)
		{
			int i,j;
			int n = nodes.Length;
			for (i=0; i<n; i++)
			{
				int nn = nodes[i];
				// Incoming means an undirected edge (1 both ways), an independent arc into nn (2),
				// or an arc into nn recorded as -1 on nn's side.
				for (j=0; j<this.n; j++)
					if ((map[j, nn]==1 && map[nn, j]==1) || map[j, nn]==2 || map[nn, j]==-1) 
					{
						map[j, nn] = 0;
						if (map[nn, j]!=2) map[nn, j] = 0;
					}
			}
		}

		/// <summary>
		/// Fills SortedZOrder with positions 0..n-1 in ascending ZOrder by sorting the keys
		/// alongside them; skipped while zsorted shows nothing changed.
		/// </summary>
		public void SortZOrder()
		{
			if (!zsorted)
			{
				int i;
				int[] zOrders = new int[n];
				for (i=0; i<n; i++)
				{
					zOrders[i] = nodes[i].ZOrder;
					SortedZOrder[i] = i;
				}
				Array.Sort(zOrders, SortedZOrder, 0, n);
                zsorted = true;
			}
		}
	}
}
