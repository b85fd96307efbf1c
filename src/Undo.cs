/*
 * Keeps an undo and redo history of graph snapshots in undoList, with CurLevel marking the current
 * step. Add drops any entries above CurLevel, evicts the oldest steps when the limits set in
 * frmMain are exceeded, and appends a snapshot. AddLastRedo appends one more snapshot of the
 * current state, after the last step. Snapshot size in bytes is estimated, not measured, and
 * undoBytes tracks the total.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Runtime;

namespace Graph_Magics
{
public class Undo
{
  public struct UndoInfo
  {
    /// <summary>
    /// Snapshots node data and the edges, as either a dense n×n copy or an edge list, whichever
    /// is smaller. It estimates 9 bytes per cell and 13 per edge: with n=10
    /// the matrix costs 900 and is kept while there are at least 70 edges.
    /// </summary>
    public UndoInfo(int Type, int MaxN, string Desc, Graph.node_struct[] Nodes, int Data1, int Data2, Graph graph)
    {
      type  = Type;
      nodes = new Graph.node_struct[Nodes.Length];
      n = graph.n;
      StartNode = graph.StartNode;
      EndNode = graph.EndNode;

      int i, j;
      int cnt = graph.GetNEdges();

      umap=null;
      udist=null;
      ucap=null;
      muchii = null;
      muchii_lista = false;

      {
        // A dense cell stores one sbyte and two ints, which is 9 bytes.
        if (n*n*9 <= cnt*13)
        {
          umap = new sbyte [n, n];
          udist = new int [n, n];
          ucap = new int [n, n];
          muchii_lista = false;
          for (i=0; i<n; i++)
          {
            // Array.Copy treats each 2D array as flat rows. Row i starts at graph.size*i in the
            // source and at n*i in the snapshot, so with size 100 and n 10, row 2 moves from 200
            // to 20.
            Array.Copy(graph.map, graph.size*i, umap, n*i, n);    
            Array.Copy(graph.dist, graph.size*i, udist, n*i, n);    
            Array.Copy(graph.cap, graph.size*i, ucap, n*i, n);    
          }
        }
        else
        {
          muchii_lista = true;
          // The array is sized by GetNEdges, so that count must equal the number of entries this
          // loop keeps.
          muchii = new Graph.muchie[cnt];
          cnt = 0;
          for (i=0; i<n; i++)
            for (j=0; j<n; j++)
              if ((graph.map[i, j] > 0) && (!((graph.map[i, j] == 1) && (graph.map[j, i] == 1) && (j<i))))
              {
                muchii[cnt].p1 = (short)i;
                muchii[cnt].p2 = (short)j;
                if ((graph.map[i, j] == 1) && (graph.map[j, i] == 1)) muchii[cnt].dir = 0;
                else
                  if (graph.map[i, j] == 2) muchii[cnt].dir = 2;
                  else muchii[cnt].dir = 1;
                muchii[cnt].cost = graph.dist[i, j];
                muchii[cnt].cap = graph.cap[i, j];
                cnt ++;
              }
        
        }
      }

      Array.Copy(Nodes, nodes, Nodes.Length);
      desc  = Desc;
      data1 = Data1;
      data2 = Data2;
    }

    public int      type;
    public int      data1;
    public int      data2;
    public Graph.node_struct[] 
                    nodes;
    public string   desc;
    public int      n, StartNode, EndNode;
    public sbyte[,] umap;      
    public int[,]   udist; 
    public int[,]   ucap; 
    public Graph.muchie[] 
                    muchii;
    public bool     muchii_lista;

  }

	public Undo(int maxn)
  {
    maxNodes = maxn;
    undoList = new ArrayList();
    Levels = 0;
    CurLevel = -1;
  }

  public void GetEdgeUndo(Graph graph, UndoInfo undo)
  {    
    {
      int i;
      // A matrix snapshot restores only the first n cells of each of the first n rows. An edge
      // list first clears the whole matrices and then rebuilds both directions from dir.
      if (!undo.muchii_lista)
      {
        for (i=0; i<undo.n; i++)
        {
          Array.Copy(undo.umap, undo.n*i, graph.map, graph.size*i, undo.n);    
          Array.Copy(undo.udist, undo.n*i, graph.dist, graph.size*i, undo.n);    
          Array.Copy(undo.ucap, undo.n*i, graph.cap, graph.size*i, undo.n);    
        }
      }
      else
      {
        Array.Clear(graph.map, 0, graph.map.Length);
        Array.Clear(graph.dist, 0, graph.dist.Length);	
        Array.Clear(graph.cap, 0, graph.cap.Length);	
        for (i=0; i<undo.muchii.Length; i++)
        {
          int p1, p2;
          Graph.muchie much = undo.muchii[i];
          p1 = much.p1;
          p2 = much.p2;
          graph.dist[p1, p2]=much.cost;
          graph.cap[p1, p2]=much.cap;
        
          if (much.dir == 0)
          {
            graph.map[p1, p2] = graph.map[p2, p1] = 1;
            graph.dist[p2, p1]=much.cost;
            graph.cap[p2, p1]=much.cap;
          }
          else
            if (much.dir == 1)
            {
              graph.map[p1, p2] = 1;
              graph.map[p2, p1] = -1;
              graph.dist[p2, p1]=much.cost;
              graph.cap[p2, p1]=much.cap;
            }
            else
            {
              graph.map[p1, p2] = 2;
            }
        }
      }
    }
    graph.n = undo.n;
  }

  public void Add(int type, string desc, Graph.node_struct[] nodes, int Data1, int Data2, Graph graph)
  {
    if (frmMain.limURS == 0) return;

    // Entries above CurLevel are redo states, so a new step discards them and subtracts their
    // estimated sizes.
    for (int i=undoList.Count-1; i >= CurLevel + 1; i--) 
      {undoBytes -= Size((UndoInfo)undoList[i]); undoList[i] = null; undoList.RemoveAt(i);}
    int mysize = Size(graph);

    // Evicts the oldest steps while the MB limit or the step limit is exceeded, shifting CurLevel
    // down with each removal; a step larger than the MB limit alone is kept alone.
    while ((((mysize + undoBytes) / 1000000 > frmMain.limURMB) && (frmMain.bURMB) && (undoList.Count > 0)) || 
            ((CurLevel + 2 > frmMain.limURS) && (frmMain.bURS)))
    {
      undoBytes -= Size((UndoInfo)undoList[0]); undoList[0] = null; undoList.RemoveAt(0);
      CurLevel --;
    }
    GC.Collect();

    UndoInfo newundo = new UndoInfo(type, maxNodes, desc, nodes, Data1, Data2, graph);
    undoBytes += Size(newundo);

    // After the increment, Levels equals CurLevel + 1.
    Levels = CurLevel + 2;
    CurLevel ++;
    undoList.Add(newundo);
  }

  public void AddLastRedo(Graph.node_struct[] nodes, Graph graph)
  {
    UndoInfo last = (UndoInfo)undoList[Levels-1];
    UndoInfo redo = new UndoInfo(last.type, maxNodes, last.desc, nodes, last.data1, last.data2, graph);
    
    undoBytes += Size(redo);
    undoList.Add(redo);
  }
  
  public void Clear()
  {
    Levels = 0;
    undoBytes = 0;
    CurLevel = -1;
    undoList.Clear();
    GC.Collect();
  }

  public void RemoveLast()
  {
    undoBytes -= Size((UndoInfo)undoList[undoList.Count-1]); undoList[undoList.Count-1] = null; undoList.RemoveAt(undoList.Count-1);
    Levels --;
    if (CurLevel == Levels) CurLevel --;
  }

  public UndoInfo this[int index]
  {
    get {return (UndoInfo)undoList[index];}
  }

  public int Count
  {
    get {return undoList.Count;}
  }
  
  /// <summary>
  /// After the increment, the entry at CurLevel + 1 is returned, which is the state after the step
  /// that is redone.
  /// </summary>
  public UndoInfo ApplyRedo()
  {
    CurLevel ++;
    return (UndoInfo)undoList[CurLevel+1];
  }

  public UndoInfo ApplyUndo()
  {
    // Returns the snapshot of the current step and then moves CurLevel down by one.
    return (UndoInfo)undoList[CurLevel --];
  }

  private int Size(UndoInfo ui)
  {
    if (!ui.muchii_lista) return ui.n*ui.n * 9;
    else return ui.muchii.Length * 13;
  }

  /// <summary>
  /// Estimates the cost of a snapshot before it is built, in bytes, choosing as UndoInfo does.
  /// </summary>
  private int Size(Graph g)
  {
    int cnt = g.GetNEdges();

    if (g.n*g.n*9 <= cnt*13)
      return g.n*g.n*9;
    else 
      return cnt*13;
  }

  private ArrayList undoList;
  private int undoBytes = 0;
  private int maxNodes;

  public int Levels;
  public int CurLevel;
  private const int MatrixCellSize = 9;
  private const int EdgeEntrySize = 13;
}
}
