using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Drawing.Imaging;

namespace Graph_Magics
{
	/// <summary>
	/// Global functions
	/// </summary>
	public class General
	{

		public static frmMain frmMain;

		/// <summary>
		/// Packs the color as 0xRRGGBB and drops alpha; for example (1, 2, 3) gives 66051.
		/// </summary>
		public static int ColorToInt(Color col)
		{
			return (col.R << 16)+(col.G << 8)+col.B;
		}
		/// <summary>
		/// Inverse of ColorToInt for 0..0xFFFFFF; larger or negative values give out-of-range
		/// components and FromArgb throws.
		/// </summary>
		public static Color IntToColor(int col)
		{
			return Color.FromArgb(col >> 16, (col >> 8) % 256, col % 256);
		}
		/// <summary>
		/// The result is always opaque; each channel is clamped at 255, while a negative ratio
		/// makes FromArgb throw.
		/// </summary>
		public static Color SetBrightness(Color col, double ratio)
		{
			return Color.FromArgb(
				(int)Math.Min(255, col.R * ratio),
				(int)Math.Min(255, col.G * ratio),
				(int)Math.Min(255, col.B * ratio));
		}
		public static Font SetFontSize(Font src, float size)
		{
			// Size is clamped to 1 because Font rejects sizes of zero or less.
			return new Font(src.FontFamily, Math.Max(1, size), src.Style);
		}
		public static ImageCodecInfo GetEncoderInfo(string type)
		{
			// Encoders are matched on FormatDescription such as "JPEG" or "TIFF", so the short
			// extensions are mapped first; null means no encoder matched.
			if (String.Compare(type, "jpg", true)==0) type="jpeg";
			if (String.Compare(type, "tif", true)==0) type="tiff";
			ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();   
			foreach (ImageCodecInfo enc in encoders)
				if (String.Compare(enc.FormatDescription, type, true)==0)
					return enc;
			return null;
		}

		public static string NewNodeName(Graph g)
		{
			return NewNodeName(g, g.n);
		}
		public static string NewNodeName(Graph g, int nr)
		{
			int r;
			string name;
			while(true)
			{
				// Letter names repeat one letter: 0 gives "a", 25 gives "z", 27 gives "bb". The
				// number is bumped until the name, with prefix and suffix, is unused.
				if (Graph_Magics.frmMain.PrefGUI.NodeNames==NodeNameEntry.Numbers) 
					name=Convert.ToString(nr+1); else
					name=new string((char)(nr%26+'a'), nr/26+1);
				if(Graph_Magics.frmMain.PrefGUI.AddPrefix) name = Graph_Magics.frmMain.PrefGUI.Prefix + name;
				if(Graph_Magics.frmMain.PrefGUI.AddSuffix) name += Graph_Magics.frmMain.PrefGUI.Suffix;
				bool taken=false;
				for (r=0;r<g.n;r++)
					if (name==g.nodes[r].text) { taken=true; break;}
				if (!taken) break;
				nr++;
			}
			return name;
		}

		static readonly char[] EndChars={' ', '\n'};
		public static int IndexOfSeparator(string text, int start)
		{
			int i;
			for (i=start;i<text.Length;i++)
				if(Array.IndexOf(EndChars, text[i])>=0) return i;
			return text.Length;
		}

		/// <summary>
		/// Performs bold-text conversion (emulates the HTML bold tag)
		/// </summary>
		public static void FormatText(string text, RichTextBox target)
		{
			int i=0, boldEnd;
			int deleted=0;
			if(text==null) text="";
			string newtext=text;
			newtext=newtext.Replace("</b>", "");
			newtext=newtext.Replace("<b>", "");
			newtext=newtext.Replace("<B>", "");
			target.Clear();
			target.Text=newtext;
			// deleted counts tag characters already stripped, mapping original index i to display
			// position. For "x<b>yz</b>" the bold selection starts at 1 with length 2.
			for(i=0;i<text.Length-2;i++)
			{
				string c1=text.Substring(i, 3);
				string c2;
				if (i<text.Length-3) c2=text.Substring(i, 4); else c2="";
				if(c1=="<b>" || c1=="<B>") 
				{ 
					// "<b>" bolds up to "</b>", or to the end if none follows; "<B>" bolds up to
					// the next space or newline.
					if (c1=="<b>") boldEnd=text.IndexOf("</b>", i+3);
					else boldEnd=IndexOfSeparator(text, i);
					if (boldEnd<0) boldEnd=text.Length;
					target.SelectionStart=i-deleted;
					target.SelectionLength=boldEnd-i-3;
					target.SelectionFont=new Font(target.Font, FontStyle.Bold);
					deleted+=3;
					i+=2;
				}
				else if(c2=="</b>") deleted+=4;
			}
			target.SelectionLength=0;
		}


		/// <summary>
		/// Generates a text-based table. Input: array of column lists, output: string.
		/// </summary>
		public static string StrMakeCols(params ArrayList[] cols)
		{
			return StrMakeCols(cols, "", "");
		}
		public static string StrMakeCols(ArrayList[] cols, string colAlign, string itemAlign)
		{
			string spaces;
			int i, j;
			int nr = cols.Length;
			// Row 0 of each list is the header; every list needs at least as many items as
			// cols[0].
			int itemcount=cols[0].Count;
			int maxlen=0;
			int[] colStart=new int[cols.Length];
			string result=colAlign;
			for (i=0;i<nr;i++)
			{
				maxlen=0;
				spaces=ColSep;
				for (j=1;j<itemcount;j++) maxlen=Math.Max(maxlen, ((string)cols[i][j]).Length);
				j=((string)cols[i][0]).Length;
				// A column is at least its header plus ColSep wide, widened so the longest item
				// gets 3 spaces; header "Id" with 12-character items gives width 15.
				if (maxlen+3>j+spaces.Length) 
					spaces=new string(' ', maxlen+3-j);
				result+=(string)cols[i][0]+spaces;
				if (i+1<nr) colStart[i+1]=result.Length;
			}
			result+="\n";
			for (j=1;j<itemcount;j++)
			{
				string line=colAlign;
				for (i=0;i<nr;i++)
				{
					// This holds only while itemAlign is at most 3 characters; a longer one can
					// make the pad count negative and throw.
					if(i>0) line+=new string(' ', colStart[i]-line.Length);
					line+=itemAlign+(string)cols[i][j];
				}
				result+=line+"\n";
			}
			return result;
		}



		public static string ColSep=new string(' ', 8);

		public static string FlattenLineBreaks(string src)
		{
			return src.Replace("\r\n", "||");
		}

		public static string GetMNodeText(Graph.node_struct node)
		{
			return node.text.Replace("\r\n", "||");
		}






		/// <summary>
		/// Coefficients of a*x + b*y + c = 0 through both points.
		/// </summary>
		private static void SetLineConstants(double x1, double y1, double x2, double y2, out double a, out double b, out double c)
		{
			a=y1-y2;
			b=x2-x1;
			c=x1*y2-y1*x2;
		}

		public static int IntersectLines(int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4, out int x, out int y)
		{
			double a1, b1, c1;
			SetLineConstants(x1, y1, x2, y2, out a1, out b1, out c1);
			double a2, b2, c2;
			SetLineConstants(x3, y3, x4, y4, out a2, out b2, out c2);
			x=y=0;
			if (a1*b2==a2*b1) return 0; // they're parallel!
			// Cramer's rule; segments (0,0)-(10,10) and (0,10)-(10,0) meet at (5,5).
			double ox=(c2*b1-c1*b2)/((a1)*b2-a2*b1);
			double oy;
			// When the first line is vertical (b1 == 0) y comes from the second, whose b2 cannot
			// also be 0 since the lines are not parallel.
			if (b1!=0) oy=(int)(-(a1*ox+c1)/b1); else oy=(int)(-(a2*ox+c2)/b2);
			x=(int)ox; y=(int)oy;
			// Only the first segment's bounding box is tested, on the truncated point.
			if ((x1-x)*(x2-x)<=0 && (y1-y)*(y2-y)<=0) return 1;
			return 0;
		}

		public static void CopySubmenus(MenuItem src, MenuItem dest)
		{
			// Clones are added because a menu item can belong to only one parent.
			for (int i=0;i<src.MenuItems.Count;i++)
				dest.MenuItems.Add(src.MenuItems[i].CloneMenu());
		}

		public static string GetFileTitle(string Path)
		{
			FileInfo f=new FileInfo(Path);
			return f.Name;
		}
	}

	public enum Gen_type { General = 1, Bipartite = 2, Tree = 3, Binary_tree = 4 }

	public static class NodeNameEntry
	{
		public const int Numbers = 1;
	}
}
