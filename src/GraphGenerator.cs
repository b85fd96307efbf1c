using System;
using System.Collections;

namespace Graph_Magics
{
	/// <summary>
	/// Genearator de grafuri aleatoare
	/// (random graph generator)
	/// </summary>
	public class GraphGenerator
	{
		// lower and upper limits for nr of nodes,edges, weights & capacities
		public int node1,node2,nodes;
		public int edge1,edge2;
		public int weight1,weight2;
		public int cap1,cap2;
		public int type;
		public bool directed;
		public bool bucle;
		public bool connected;
		public int treemaxlevel;
		// undefined graph, to be initialized with the generated graph parameters
		public Graph graph;

		/// <summary>
		/// Representing the Maximum numbers of nodes in a graph allowed
		/// </summary>
		private int MAXNODE;

		/// <summary>
		/// The number of nodes in the current graph;
		/// n used in testing also
		/// </summary>
		private int n;

		private int m; // nr of edges generated

		// the graph representation (adjacency table)
		private byte[] nodeMark;
		private byte[,] matrix;
		private int[] arbore;
		// the list of nodes not yet connected to each node
		ArrayList[] vectori;
		// list of incomplete nodes in the selected schema 
		ArrayList incompleteNodes = new ArrayList();
		// list of added edges
		ArrayList muchiiadaugate=new ArrayList();
		ArrayList neselectate=new ArrayList();
		ArrayList noduri=new ArrayList();

private struct Edge { public int n1,n2;}

		/// <summary>
		/// Instantiates a new Random Graph Generator.
		/// </summary>
		/// <param name="MaxNode">The maximum number of nodes the graph may contain.
		/// This is also the absolute maximum number of nodes available in practice.
		/// </param>
		public GraphGenerator(int MaxNode){
			// MaxNode sizes every per-node buffer, so node2 must stay below it or the node loops
			// index past the arrays.
			this.MAXNODE=MaxNode;
			this.nodeMark = new byte[MaxNode];
			this.vectori = new ArrayList[MaxNode];
		}

		/// <summary>
		/// Instantiates a new Random Graph Generator
		/// </summary>
		/// <param name="NodeNr1">Lower limit for the number of nodes.</param>
		/// <param name="NodeNr2">Upper limit for the number of nodes.</param>
		/// <param name="EdgeNr1">Lower limit for the number of edges.</param>
		/// <param name="EdgeNr2">Upper limit for the number of edges.</param>
		/// <param name="GraphType">
		/// The type of random graph being generated.
		/// 1 - Graph with random additional edges
		/// 2 - Graph with an acyclic orientation of its edges
		/// 3 - Free Tree
		/// 4 - Binary Tree
		/// </param>
		/// <param name="DirectedEdges">If true, it will generate
		/// a Graph with directed Edges, else the Graph is made up of bi-directional Edges</param>
		/// <param name="MaxNodes">The absolute maximum number of nodes available in practice.</param>
		/// <param name="SelfEdges">If true the graph will have self-edges, else it will not</param>
		public GraphGenerator(int NodeNr1,int NodeNr2,int EdgeNr1,int EdgeNr2,int GraphType,bool DirectedEdges,
			bool SelfEdges,int MaxNodes){
			this.node1=NodeNr1;
			this.node2=NodeNr2;
			this.edge1=EdgeNr1;
			this.edge2=EdgeNr2;
			this.type=GraphType;
			this.directed=DirectedEdges;
			this.bucle=SelfEdges;
			this.MAXNODE=MaxNodes;
			this.nodeMark = new byte[MaxNodes];
			this.vectori = new ArrayList[MaxNodes];
		}

		public void MarkNodeInTree(int k){
			if(neselectate.Contains(k))
				neselectate.Remove(k);
			if(!noduri.Contains(k))
				noduri.Add(k);
		}


		/// <summary>
		/// Generate this random graph
		/// </summary>
		/// <returns></returns>
		public int Generate()
		{
			// The matrix and level arrays are allocated on the first call only; later calls clear
			// and reuse them, so MAXNODE must not change between calls.
			if(graph==null){
				graph=new Graph(MAXNODE);
				this.matrix = new byte[MAXNODE,MAXNODE];
				this.arbore = new int[MAXNODE];
			}
			else{
				graph.Init();
				Array.Clear(matrix,0,matrix.Length);
				Array.Clear(arbore,0,arbore.Length);
			}
				
			// These lists carry state between calls and must be emptied before a new graph is
			// built.
			this.muchiiadaugate.Clear();
			this.neselectate.Clear();
			this.noduri.Clear();
			this.incompleteNodes.Clear();

			int i,j,k,t;
			Edge act;
			Random rndgen=new Random((int) ((System.DateTime.Now.Ticks +
				100000000) % 2000333000));
			
			// vector cu nr de noduri si nr de muchii generate
			// (random)
			n=rndgen.Next(node1,node2+1);

			for(i=0;i<n;i++)
				if(vectori[i]==null) vectori[i]=new ArrayList();
				else vectori[i].Clear();

			// The edge count is drawn the same way, giving m in edge1..edge2. It is only a target:
			// the building loops below can stop short of it.
			m=rndgen.Next(edge1,edge2+1);

			// generarea grafului random (nelatelul)
  			if (m>0 && n>1)
			{
				  // edge[] holds per-node marks. 0 means the node is still untouched and 1 means
				  // it lies on the spanning tree; case 2 later adds 2 and 3.
				  Array.Clear(nodeMark,0,n);
				  act=new Edge();      // 1 muchie
				  // acum se calculeaza pozitiile muchiilor
				  // in matrice
				  nodes =0;
					// initial, toate nodurile incepand sa fie considerate FALSE initial
					// array care contine toate nodurile, initial
				  for (i=0;i<n;i++)
						neselectate.Add(i);
  				// A spanning tree is grown first when connectivity is asked for or a free tree is
  				// built. Binary trees (type 4) use their own fixed layout instead.
  				if ((connected || type==3) && type!=4)
  				{   
						rndgen = null;
						rndgen = new Random((int) (System.DateTime.Now.Ticks
							+ 10000000) % 2111111333);
						// The tree is rooted at node 0 on level 1, and its first neighbour goes on
						// level 2.
						i=0;
						//aleg un nod de plecare
						act.n1=i; MarkNodeInTree(i);
						//aleg un nod (random)
						j=(int) neselectate[rndgen.Next(neselectate.Count)];
						act.n2=j; MarkNodeInTree(j);
						matrix[i,j]=matrix[j,i]=1;
						muchiiadaugate.Add(act);
						arbore[i]=1;
						arbore[j]=2;
						nodeMark[i]=1;
						nodeMark[j]=1;
				      // A free tree that need not be connected still grows a full tree here; case
				      // 3 later trims it down to m edges.
				      while ((muchiiadaugate.Count<n-1) && ((muchiiadaugate.Count<m) ||
						   (!connected && type==3)))
				      // nr nodurilor inadaugate la graf < nr nodurilor
				      {
						// Picks an unattached node i and an attached node j whose level is below
						// treemaxlevel, so no branch grows deeper than that limit.
						do{
							if (neselectate.Count == 0 || noduri.Count == 0)
								break;
							// i nod selectat (random)
							i=(int) neselectate[rndgen.Next(neselectate.Count)];
							// j nod selectat din incomplete
							j=(int) noduri[rndgen.Next(noduri.Count)];
						  }while (arbore[j]>=treemaxlevel);

						  // adaug nodurile gasite 
						  act.n1=j;
						  act.n2=i;
						  // completez arborele binar folosit
						  // si il adaug la graf
						  arbore[i]=arbore[j]+1;

						  matrix[j,i]=matrix[i,j]=1;
						  muchiiadaugate.Add(act);
						  nodeMark[i]=1;
						  MarkNodeInTree(i);
					  }
				  }
					  
					  // for each node, list the following nodes not yet connected to it
					  for (i=0;i<n-1;i++){
						  t=0;
						  for (j=i+1;j<n;j++)
							  if (matrix[i,j]==0)
							  {
								  t=1;
								  // adaug muchiile neselectate
								  vectori[i].Add(j);
							  }
						  if (t>0) 
							  //adaug noduri(incomplete in sc), daca ele exista
							  incompleteNodes.Add(i);
					  }
					// instantierea random-ului
					rndgen = null;
					rndgen = new Random((int) ((System.DateTime.Now.Ticks + 634737)
						% 2109355353));
          // generam muchiile + costurile noduri si muchii 
					if (n>1)
						switch (type)
						{
						   case 1 : //neorientat --->
							 // genereaza restul muchiilor pina se ajunge la nr dororit
							 // in random
							 while (incompleteNodes.Count>0 && muchiiadaugate.Count<m)
							 {
								// selectia unui nod cu indexul t
								t=rndgen.Next(incompleteNodes.Count);
								// i va contine randomul
								i=(int) incompleteNodes[t];
								// j va contine randomul
								j=rndgen.Next(vectori[i].Count);
								// selectez nodul j commpletat
								k=(int) (vectori[i][j]);

								act.n1=i;
								act.n2=k;

								muchiiadaugate.Add(act);
                                // marchez nodurile completate 
								nodeMark[i]=nodeMark[k]=1;
								
								vectori[i].RemoveAt(j);
								// sterg nodul daca nu mai contine nici o muchie
								if (vectori[i].Count==0) incompleteNodes.RemoveAt(t);
                       
							 }
							 break;

						   // Marks 2 and 3 split the nodes into two groups, and every kept edge
						   // joins nodes with different marks. The tree edges receive their marks
						   // here first.
						   case 2 : //orientat cu nici un nod asociat, random, fara bucle
							 // nodurilor unei muchii noi grafului i se asociaza 1 sau 2
							 // in mod random
							 for(i=0;i<muchiiadaugate.Count;i++)
							 {
								int end1,end2;
								end1=((Edge) muchiiadaugate[i]).n1;
								end2=((Edge) muchiiadaugate[i]).n2;
								if (nodeMark[end1]==1 && nodeMark[end2]==1)
								 {
									 if (rndgen.Next(2)==0)
									 {
									   nodeMark[end1]=2;
									   nodeMark[end2]=3;
									 }
									 else
									 {
									   nodeMark[end1]=3;
									   nodeMark[end2]=2;
									 }
								 }
								 else if (nodeMark[end1]==1) 
									 nodeMark[end1]=(byte) ((nodeMark[end2]==2) ? 3 : 2);
								 else if (nodeMark[end2]==1) 
									 nodeMark[end2]=(byte) ((nodeMark[end1]==2) ? 3 : 2);
							 }
                               
							 // genereaza restul muchiilor pina se ajunge la nr dororit
							 // in random
							 while (incompleteNodes.Count>0 && muchiiadaugate.Count<m)
							 {
								// selectia unui nod cu indexul t
								t=rndgen.Next(incompleteNodes.Count);
								// i va contine randomul
								i=(int) incompleteNodes[t];
								// j va contine randomul
								j=rndgen.Next(vectori[i].Count);
								// selectez nodul j commpletat
								k=(int) (vectori[i][j]);
								act.n1=i;
								act.n2=k;
								// daca ambele noduri neselectate
								if (nodeMark[i]+nodeMark[k]==0)
								{
									if (rndgen.Next(2)==0)
									{
										nodeMark[i]=2;
										nodeMark[k]=3;
									}
									else
									{
										nodeMark[i]=3;
										nodeMark[k]=2;
									}
									muchiiadaugate.Add(act);
								}
								else 
									if (nodeMark[i]==0 && nodeMark[k]!=1)
								{
									nodeMark[i]=(byte) ((nodeMark[k]==2) ? 3 : 2);
									muchiiadaugate.Add(act);
								}
								else 
									if (nodeMark[k]==0 && nodeMark[i]!=1)
								{
									nodeMark[k]=(byte) ((nodeMark[i]==2) ? 3 : 2);
									muchiiadaugate.Add(act);
								}
								else 
									if (nodeMark[k]!=nodeMark[i]) muchiiadaugate.Add(act);
								
								vectori[i].RemoveAt(j);
								// sterg nodul daca nu mai contine nici o muchie
								if (vectori[i].Count==0) incompleteNodes.RemoveAt(t);
                       
							 }					
							 break;				
						 case 3: //arbore free
							 if (!this.connected)
							 {
								// Removing random tree edges until m remain turns the tree into a
								// forest with m edges.
								while (muchiiadaugate.Count>m)
									muchiiadaugate.RemoveAt(rndgen.Next(muchiiadaugate.Count));
							 }
							break;
						case 4 : //arbore sau fin de arbore
							// This is a heap layout: node i hangs under (i-1)/2. For example,
							// nodes 5 and 6 both attach to node 2.
							for (i=1;i<n;i++)
							{
								act.n1=(i-1)/2;

								act.n2=i;
							  
								muchiiadaugate.Add(act);                        
							}
							break;
						
						}//end switch                                  
			} //end if

			// AddEdge takes 1 for a directed edge and 0 for an undirected one.
			k=directed?1:0;
			Random rndcap=new Random((int) ((System.DateTime.Now.Ticks + 24245236)
				% 1534333159));
			// Generate random weight also
			rndgen=null;
			rndgen=new Random((int) ((System.DateTime.Now.Ticks + 2545436)
				% 2101325445));

			graph.AddNodes(n);
			// Next(a-1,b)+1 gives values from a to b inclusive. For weight1=1 and weight2=5,
			// Next(0,5) returns 0..4, and adding 1 gives 1..5.
			for(i=0;i<muchiiadaugate.Count;i++)

				//                            because last is exclusive
				graph.AddEdge(((Edge)muchiiadaugate[i]).n1, ((Edge)muchiiadaugate[i]).n2,rndgen.Next(weight1-1,weight2)+1,rndcap.Next(cap1-1,cap2)+1,k);

			return 0;
		}
	}
}
