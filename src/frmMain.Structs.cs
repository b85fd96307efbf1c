/*
 * Declares plain value-type records nested in the main form, with no methods or validation, so
 * each field starts at zero, false or null until other code fills it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

namespace Graph_Magics {
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Preferences
		
		/// <summary>
		/// Assigning or passing this struct copies every field, so editing a copy leaves the stored
		/// preferences unchanged; the string fields start null, not empty.
		/// </summary>
		public struct PrefGUIStruct
		{	public int CircRad;
			public int ColHSpace;
			public int ColVSpace;
			public int ColWidth;
			public int ColHeight;
			public int ColsNr;
			
			public int GridW;
			public int GridH;
			
			public int DefWeight;
			public int DefCap;
			
			public int Delay;
			public bool PrettyG;
			public bool ShowGrid;
			public bool AlignGrid;
						
			public int EdgesStyle;
			
			public Color BackColor;
			public Color NodeColor;
			public Color EdgeColor;
			
			public int NodeNames;
			
			public bool AddPrefix;
			public bool AddSuffix;
			public string Prefix;
			public string Suffix;
			
			public int ExpType;
			public int ImpType;
			public bool ExpAdiacentaNegativ;
			public bool ExpMuchiiCaps;
			public int ExpSeparatorType;
			public int ImpSeparatorType;
			public string ExpSeparatorCustom;
			public string ImpSeparatorCustom;
			public bool ImpMuchiiCaps;
		}
		
		/// <summary>
		/// Each Boolean flag here defaults to false and each int to zero.
		/// </summary>
		public struct PrefGenStruct
		{	
			public Boolean NodeRnd;
			public Boolean EdgeRnd;
			public Boolean WeightRnd;
			public Boolean CapRnd;

			public int Node;
			public int Node1;
			public int Node2;
			public int Edge;
			public int Edge1;
			public int Edge2;
			public int Weight;
			public int Weight1;
			public int Weight2;
			public int Cap;
			public int Cap1;
			public int Cap2;
			
			public int Type;
			public int TreeMaxLevels; //numarul de nivele a arborelui
			public Boolean Connected;
			public Boolean Directed;
			public Boolean Loops;
		}

		#endregion
		
		/// <summary>
		/// A C# struct keeps sequential layout by default, so memory order is left, right, bottom,
		/// top.
		/// </summary>
		public struct RECT2 {
			public int left;
			public int right;
			public int bottom;
			public int top;
		}

		/// <summary>
		/// Copying this struct copies only the array references, so both copies share the same
		/// position and style arrays.
		/// </summary>
		public struct lay_data	{
			public int[] PosX1;
			public int[] PosY1;
			public int[] PosX2;
			public int[] PosY2;
			public short[] styles;
			public int NodesStyle;
			public int NodesLayout;
			public bool SizeToName;
			public bool ShowProcess;
			public int EdgeWeights;
			public int scrollx;
			public int scrolly;
			/// <summary>
			/// A default instance has zoom 0, not 1.
			/// </summary>
			public float zoom;
		}
	}
}
