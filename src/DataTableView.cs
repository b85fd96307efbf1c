/*
 * Owner-drawn grid control whose Columns and Rows collections keep running totals of width and
 * height, and which repaints only when Update runs; collection changes call it just while
 * AutoUpdate is on. Update decides which scrollbars show and sets their ranges, and the bar values
 * become OffsetX and OffsetY for painting. Rows and headers are painted in two passes: scrolled
 * columns first, then the first MarginCols columns at fixed positions over them. Hovering near a
 * header border arms a column resize, which is dragged as a reversible line and applied on mouse
 * up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace Graph_Magics
{
    public class DataTableView: UserControl
	{
		public class Row
		{
			public ArrayList values;
			public Color BackColor;

			/// <summary>
			/// The caller's list is stored by reference, so later changes to it show in the row.
			/// </summary>
			public Row(ArrayList _values, Color _BackColor)
			{
				BackColor = _BackColor;
				values = _values;
			}
			public Row(ArrayList _values)
				: this(_values, Color.White)
			{
			}
			public string this[int index]
			{
				get
				{
					return values[index].ToString();
				}
				set
				{
					values[index] = value;
				}
			}
		}
		public class RowsCollection
		{
			DataTableView owner;
			ArrayList arr = new ArrayList();
			public int totalHeight = 0;

			public RowsCollection(DataTableView src)
			{
				owner = src;
				// Starts with the header and its gap counted, so TotalHeight with no rows covers
				// only that strip; each row adds RowHeight.
				totalHeight = owner.header_height + owner.scrollbar_size;
			}
			public void Add(Color BackColor)
			{
				// An empty string per column, as AddPadded pads short input.
				arr.Add(new Row(ArrayList.Repeat("", owner.Columns.Count), BackColor));
				totalHeight += owner.RowHeight;
				owner.requestUpdate();
			}
			public void Add(int number)
			{
				// requestUpdate runs once, after all rows are added, not once per row.
				for (; number > 0; number--)
				{
					arr.Add(new Row(ArrayList.Repeat("", owner.Columns.Count)));
					totalHeight += owner.RowHeight;
				}
				owner.requestUpdate();
			}
			public void Add(ArrayList values, Color BackColor)
			{
				AddPadded(values, BackColor);
			}
			public void Add(ArrayList values)
			{
				AddPadded(values, Color.White);
			}
			/// <summary>
			/// Fits the values to the current column count: with 3 columns, {a} becomes {a, "", ""}
			/// and extra values are dropped.
			/// </summary>
			public void AddPadded(ArrayList Values, Color BackColor)
			{
				ArrayList ar = new ArrayList(owner.Columns.Count);
				for (int i = 0; i < owner.Columns.Count; i++)
					if (Values.Count > i)
						ar.Add(Values[i]);
					else
						ar.Add("");

				arr.Add(new Row(ar, BackColor));
				totalHeight += owner.RowHeight;
				owner.requestUpdate();
			}
			public void Clear()
			{
				arr.Clear();
				totalHeight = owner.header_height + owner.scrollbar_size;
				owner.requestUpdate();
			}
			/// <summary>
			/// The row is stored as given, without padding to the column count.
			/// </summary>
			public void Insert(int index, Row item)
			{
				arr.Insert(index, item);
				totalHeight += owner.RowHeight;
				owner.requestUpdate();
			}
			public void RemoveAt(int index)
			{
				arr.RemoveAt(index);
				totalHeight -= owner.RowHeight;
				owner.requestUpdate();
			}
			public int Count
			{
				get
				{
					return arr.Count;
				}
			}
			public Row this[int index]
			{
				get
				{
					return (Row)arr[index];
				}
				set
				{
					arr[index] = value;
				}
			}
		}
		public class ColumnsCollection
		{
			DataTableView owner;
			ArrayList arr = new ArrayList();
			public int totalWidth = 0;

			public ColumnsCollection(DataTableView src)
			{
				owner = src;
			}
			public void Add(Column item)
			{
				arr.Add(item);
				totalWidth += item.width;
				owner.requestUpdate();
			}
			public void Add(string Name, int Width)
			{
				Add(new Column(Name, Width));
			}
			public void Add(string Name, int Width, StringAlignment Alignment)
			{
				Add(new Column(Name, Width, Alignment));
			}
			public void Clear()
			{
				arr.Clear();
				totalWidth = 0;
				owner.requestUpdate();
			}
			public void Insert(int index, Column item)
			{
				arr.Insert(index, item);
				totalWidth += item.width;
				owner.requestUpdate();
			}
			public void RemoveAt(int index)
			{
				// The width is read before removal so totalWidth can subtract it.
				totalWidth -= ((Column)arr[index]).width;
				arr.RemoveAt(index);
				owner.requestUpdate();
			}
			public int Count
			{
				get
				{
					return arr.Count;
				}
			}
			public Column this[int index]
			{
				get
				{
					return (Column)arr[index];
				}
				set
				{
					// Adjusts totalWidth by the width difference between the new and the replaced
					// column.
					totalWidth += value.width - ((Column)arr[index]).width;
					arr[index] = value;
				}
			}
		}

		public class Column
		{
			public int width;
			public string name;
			public StringAlignment alignment;
			public Column(string Name, int Width, StringAlignment Alignment)
			{
				name = Name;
				width = Width;
				alignment = Alignment;
			}
			public Column(string Name, int Width)
			{
				name = Name;
				width = Width;
				alignment = StringAlignment.Center;
			}
		}
		private System.Windows.Forms.HScrollBar ScrollH;
		private System.Windows.Forms.VScrollBar ScrollV;
		private System.Windows.Forms.Label ScrollSpace;

		private System.ComponentModel.Container components = null;

		// All the columns
		public ColumnsCollection Columns;

		// All the rows
		public RowsCollection Rows;
		
		/// <summary>
		/// Number of leading columns that stay fixed when scrolling horizontally.
		/// </summary>
		private int marginCols = 0;
		public int OffsetX = 0, OffsetY = 0;

		int row_height, header_height;

		/// <summary>
		/// Gap in pixels between the header and the first row.
		/// </summary>
		int scrollbar_size = 2;

		Font font = new Font("Microsoft Sans Serif", 8.25F);

		/// <summary>
		/// Off by default, so collection edits only change totals until Update is called.
		/// </summary>
		bool autoUpdate = false;

		int oldWidth = 0, oldHeight = 0;

		public delegate void ColumnResizeHandler(object sender, int Col);
		public event ColumnResizeHandler ColumnResize;

		public delegate void ItemClickHandler(object sender, int Row, int Col);
		public event ItemClickHandler ItemClick;

		public delegate void ScrollHorizontalHandler(object sender, int Amount);
		public event ScrollHorizontalHandler ScrollHorizontal;

		public delegate void ScrollVerticalHandler(object sender, int Amount);
		public event ScrollVerticalHandler ScrollVertical;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ScrollH = new System.Windows.Forms.HScrollBar();
			this.ScrollV = new System.Windows.Forms.VScrollBar();
			this.ScrollSpace = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ScrollH
			// 
			this.ScrollH.Location = new System.Drawing.Point(32, 256);
			this.ScrollH.Name = "ScrollH";
			this.ScrollH.Size = new System.Drawing.Size(328, 14);
			this.ScrollH.TabIndex = 5;
			this.ScrollH.Visible = false;
			this.ScrollH.ValueChanged += new System.EventHandler(this.ScrollH_ValueChanged);
			this.ScrollH.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollH_Scroll);
			// 
			// ScrollV
			// 
			this.ScrollV.Location = new System.Drawing.Point(392, 24);
			this.ScrollV.Name = "ScrollV";
			this.ScrollV.Size = new System.Drawing.Size(14, 240);
			this.ScrollV.TabIndex = 6;
			this.ScrollV.Visible = false;
			this.ScrollV.ValueChanged += new System.EventHandler(this.ScrollV_ValueChanged);
			this.ScrollV.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollV_Scroll);
			// 
			// ScrollSpace
			// 
			this.ScrollSpace.BackColor = System.Drawing.SystemColors.Control;
			this.ScrollSpace.Location = new System.Drawing.Point(368, 256);
			this.ScrollSpace.Name = "ScrollSpace";
			this.ScrollSpace.Size = new System.Drawing.Size(14, 14);
			this.ScrollSpace.TabIndex = 7;
			this.ScrollSpace.Visible = false;
			this.Controls.Add(this.ScrollSpace);
			this.Controls.Add(this.ScrollV);
			this.Controls.Add(this.ScrollH);
			this.Name = "DataTableView";
			this.Size = new System.Drawing.Size(464, 296);
			this.Resize += new System.EventHandler(this.DataTableView_Resize);
			this.FontChanged += new System.EventHandler(this.DataTableView_FontChanged);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DataTableView_MouseUp);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.DataTableView_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataTableView_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataTableView_MouseDown);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// The Resize handler calls Update, which invalidates, so resize redraw is turned off;
		/// painting is double-buffered and opaque because Paint clears the whole surface itself.
		/// </summary>
		public DataTableView()
		{
			InitializeComponent();

			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, false);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.Opaque, true);
			Columns = new ColumnsCollection(this);
			Rows = new RowsCollection(this);
			// Rows are one pixel taller than the font, and the header one pixel taller than a row.
			row_height = font.Height + 1;
			header_height = row_height + 1;
		}
		private void requestUpdate()
		{
			if (autoUpdate)
			    Update();
		}
		new public void Update()
		{
			int W = this.Width, H = this.Height;
			bool vert = false, horiz = false;

			// The horizontal check runs again after the vertical one, since a vertical bar narrows
			// W and can make the columns overflow.
			if (W < Columns.totalWidth)
			{
				H -= ScrollH.Height;
				horiz = true;
			}
			if (H < Rows.totalHeight)
			{
				W -= ScrollV.Width;
				vert = true;
			}
			if (!horiz && W < Columns.totalWidth)
			{
				H -=  ScrollH.Height;
				horiz = true;
			}
			if (horiz)
			{
				ScrollH.SetBounds(0, this.Height - ScrollH.Height, this.Width - (vert ? ScrollV.Width : 0), ScrollH.Height);
				ScrollH.SmallChange = 1;
				if (ScrollH.Maximum < 300)
					ScrollH.Maximum = 300;
				ScrollH.LargeChange = 300;
				// Under the usual WinForms rule that the highest reachable value is Maximum -
				// LargeChange + 1, this lets the offset reach totalWidth - W + 4: with 500 wide
				// content and W = 450, Maximum is 353 and the last value is 54.
				ScrollH.Maximum = Columns.totalWidth - W + ScrollH.LargeChange + 3;
				ScrollH.Visible = true;
			}
			else
			{
				ScrollH.Visible = false;
				// With the bar hidden the offset goes back to 0 so no content stays scrolled out
				// of reach.
				OffsetX = 0;
			}
			if (vert)
			{
				ScrollV.SetBounds(this.Width - ScrollV.Width, 0, ScrollV.Width, this.Height - (horiz ? ScrollH.Height : 0));
				ScrollV.SmallChange = 1;
				if (ScrollV.Maximum < 300)
					ScrollV.Maximum = 300;
				ScrollV.LargeChange = 300;
				ScrollV.Maximum = Rows.totalHeight - H + ScrollV.LargeChange + 3;
				ScrollV.Visible = true;
			}
			else
			{
				ScrollV.Visible = false;
				OffsetY = 0;
			}
			if (horiz && vert)
			{
				// Fills the corner square between the two bars.
				ScrollSpace.SetBounds(ScrollH.Right, ScrollV.Bottom, ScrollV.Width, ScrollH.Height);
				ScrollSpace.Visible = true;
			}
			else
				ScrollSpace.Visible = false;
			if ((oldWidth != Width || oldHeight != Height) && Width > 0 && Height > 0)
			{
				oldWidth = Width;
				oldHeight = Height;
			}

			doInvalidate();
		}
		private void doInvalidate()
		{
			Invalidate();
		}

		// all the painting
		private void DataTableView_Paint(object sender, PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			g.Clear(Color.White);
			DrawItems(g);
			DrawHeaders(g);
		}

		/// <summary>
		/// Two passes over the same rows: the first clips out the margin area and draws columns
		/// shifted by OffsetX from the first visible one; the second clips to the margin and
		/// redraws the fixed columns from x = 0.
		/// </summary>
		private void DrawItems(Graphics g)
		{
			int i, j, x, y;
			bool sec = false;
			int startCol = -1, endCol = -1;
			int startx = 0;
			StringFormat SF = new StringFormat();
			Pen lpen = SystemPens.ControlLight;

			SF.LineAlignment = StringAlignment.Center;

			int marginCx = getMarginWidth();
			g.SetClip(new Rectangle(marginCx, header_height, this.Width - marginCx, this.Height - header_height));
			
			while (true)
			{
				// Rows begin below the header and its gap, moved up by the vertical scroll offset.
				y = header_height + scrollbar_size - OffsetY;
				x = -OffsetX;

				for (j = 0; j < Columns.Count && (!sec || j < marginCols);j++)
				{
					if (startCol < 0 && x < this.Width && x + Columns[j].width > 0)
					{
						// first visible col
						startx = x;
						startCol = j;
					}
					x+=Columns[j].width;
					if (x >= this.Width)
					{
						endCol = j;
						break;
					}
				}
				if (endCol < 0)
					endCol = Columns.Count - 1;
				if (sec)
					startCol = 0;

				for (i = 0; i < Rows.Count; i++)
				{
					// Only rows overlapping the area between the header and the bottom edge are
					// drawn.
					if (y < this.Height && y + row_height > header_height)
					{
						x = sec ? 0 : startx;
						using (SolidBrush back = new SolidBrush(Rows[i].BackColor))
							g.FillRectangle(back, 0, y + 1, this.Width, row_height - 1);
						for (j = startCol; j <= endCol; j++)
						{
							SF.Alignment = Columns[j].alignment;
							g.DrawString(Rows[i][j],
								font, Brushes.Black,
								new RectangleF(x + 2, y + 1, Columns[j].width - 4, row_height),
								SF
								);
							x += Columns[j].width;
						}
						g.DrawLine(lpen, 0, y, this.Width, y);
					}
					y += row_height;
					if (y > this.Height)
					{
						break;
					}
				}

				// Grid lines carry on below the last row to the bottom of the control.
				while (y <= this.Height)
				{
					g.DrawLine(lpen, 0, y, this.Width, y);
					y += row_height;
				}

				x = (sec ? 0 : -OffsetX);

				for (j = 0; j < Columns.Count && (!sec || j < marginCols); j++)
				{
					x += Columns[j].width;
					if (0 <= x && x <= this.Width)
						g.DrawLine(lpen, x, 0, x, this.Height);
					if (x > this.Width)
						break;
				}
				
				if (sec)
					break;
				sec = true;
				// Second pass: clip to the margin width plus one pixel for its right border line.
				g.SetClip(new Rectangle(0, header_height, marginCx + 1, this.Height - header_height));
			}
			g.ResetClip();
			SF.Dispose();
		}
		/// <summary>
		/// Same two passes as DrawItems: scrolled header cells right of the margin, then with the
		/// clip removed the fixed margin headers from x = 0.
		/// </summary>
		private void DrawHeaders(Graphics g)
		{
			int i;
			int x = -OffsetX;
			StringFormat SF = new StringFormat();
			Pen gray = SystemPens.ControlLightLight;
			Pen dark = SystemPens.ControlDark;

			g.FillRectangle(SystemBrushes.Control, 0, 0, this.Width, header_height);
			g.DrawLine(gray, 0, 0, this.Width, 0);
			g.DrawLine(dark, 0, header_height, this.Width, header_height);

			int marginCx = getMarginWidth();

			g.SetClip(new Rectangle(marginCx, 0, this.Width - marginCx, header_height));

			SF.LineAlignment = StringAlignment.Center;
			bool sec = false;
			while (true)
			{
				x = (sec ? 0 : -OffsetX);

				for (i = 0; i < Columns.Count && (!sec || i < marginCols); i++)
				{
					// Each pass draws only its own columns, skipping any that end left of the
					// edge.
					if (x + Columns[i].width + 2 > 0 && ((!sec && i >= marginCols) || (sec && i < marginCols)))
					{
						// Fix The Alignment
						SF.Alignment = Columns[i].alignment;

						g.DrawString(Columns[i].name,
							font, Brushes.Black,
							new RectangleF(x + 2, 2, Columns[i].width - 4, header_height - 4),
							SF
							);

						g.DrawLine(dark, x + Columns[i].width - 1, 0, x + Columns[i].width - 1, header_height);
						g.DrawLine(gray, x, 0, x, header_height);

					}
					x += Columns[i].width;
					if (x >= this.Width)
						break;
				}

				g.DrawLine(gray, x, 0, x, header_height);
				if (sec)
				{
					SF.Dispose();
					return;
				}
				sec = true;
				g.ResetClip();
			}
		}

		private void DataTableView_Resize(object sender, EventArgs e)
		{
			Update();
		}

		private void ScrollH_ValueChanged(object sender, EventArgs e)
		{
			OffsetX = ScrollH.Value;

			doInvalidate();
		}

		private void ScrollV_ValueChanged(object sender, EventArgs e)
		{
			OffsetY = ScrollV.Value;

			doInvalidate();
		}

		/// <summary>
		/// Reports the step as the new value minus the current one, before ValueChanged moves the
		/// offset.
		/// </summary>
		private void ScrollV_Scroll(object sender, ScrollEventArgs e)
		{
			if (ScrollVertical != null)
				ScrollVertical(this, e.NewValue - ScrollV.Value);
		}

		private void ScrollH_Scroll(object sender, ScrollEventArgs e)
		{
			if (ScrollHorizontal != null)
				ScrollHorizontal(this, e.NewValue - ScrollH.Value);
		}

		private bool selectCol = false;
		/// <summary>
		/// Mouse X where a resize drag began; the width change is measured from it.
		/// </summary>
		private int SepStart;

		/// <summary>
		/// sel_col_sep is the column whose right border is under the cursor, or -1; dragLineX is
		/// where the reversible line is drawn.
		/// </summary>
		int sel_col_sep = -1, dragLineX, dragStartY;

		/// <summary>
		/// When a border is armed, a press starts the resize and raises ColumnResize before any
		/// width changes. Otherwise it hit-tests a row, then the fixed columns at unscrolled
		/// positions, then scrolled columns right of the margin; bounds are inclusive, so a pixel
		/// on a shared edge goes to the earlier row or column.
		/// </summary>
		private void DataTableView_MouseDown(object sender, MouseEventArgs e)
		{
			int i, j, x, y, marginCx;

			if (sel_col_sep >= 0)
			{
				if (ColumnResize != null)
					ColumnResize(this, sel_col_sep);
				selectCol = true;
				SepStart = dragLineX = e.X;
				dragStartY = e.Y;
				DrawTempColBorder(dragLineX);
				return;
			}
			if (e.X > Columns.totalWidth - OffsetX || e.X < -OffsetX) return;
			if (e.Y < header_height + scrollbar_size || e.Y > TotalHeight + header_height + scrollbar_size - OffsetY) return;

			y = header_height + scrollbar_size - OffsetY;
			for (i = 0; i < Rows.Count; i++)
			{
				if (y <= e.Y && y + row_height >= e.Y)
				{
					x = 0;
					for (j = 0; j < Columns.Count && j < marginCols; j++)
					{
						if (x <= e.X && x + Columns[j].width >= e.X)
						{
							if (ItemClick != null)
								ItemClick(this, i, j);
							return;
						}
						x += Columns[j].width;
					}

					x = -OffsetX;
					marginCx = getMarginWidth();
					for (j = 0; j < Columns.Count; j++)
					{
						if (e.X > marginCx && x <= e.X && x + Columns[j].width >= e.X)
						{
							if (ItemClick != null)
								ItemClick(this, i, j);
							return;
						}
						x += Columns[j].width;
					}
					return;
				}
				y += row_height;
			}
		}

		private void DataTableView_MouseMove(object sender, MouseEventArgs e)
		{
			if (selectCol)
			{
				// Redrawing the old line erases it, since the line is reversible.
				DrawTempColBorder(dragLineX);
				// Keeps the width at least 5: with width 60 and SepStart 200, a move to 140 would
				// leave 0, so the line stops at 145.
				if (Columns[sel_col_sep].width - (this.SepStart - e.X) <= 5)
					dragLineX = this.SepStart - Columns[sel_col_sep].width + 5;
				else dragLineX = e.X;
				DrawTempColBorder(dragLineX);
			}
			else
			{
				sel_col_sep = -1;
				// Only within the header, within 3 pixels of a column's right edge; fixed columns
				// are tried first at their unscrolled positions.
				if (e.Y >= 0 && e.Y <= header_height)
				{
					int i, x = 0;
					for (i = 0; i < Columns.Count && i < marginCols; i++)
					{
						x += Columns[i].width;
						if (Math.Abs(x - e.X) < 3)
						{
							sel_col_sep = i;
							break;
						}
					}
					if (sel_col_sep < 0)
					{
						x = -OffsetX;
						int marginCx = getMarginWidth();
						for (i = 0; i < Columns.Count; i++)
						{
							x += Columns[i].width;
							if (x > marginCx && Math.Abs(x - e.X) < 3)
							{
								sel_col_sep = i;
								break;
							}
						}
					}
				}
				if (sel_col_sep >= 0)
				{
					Cursor = Cursors.SizeWE;
				}
				else
				{
					Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Erases the drag line and applies the drag distance to both the column width and
		/// totalWidth.
		/// </summary>
		private void DataTableView_MouseUp(object sender, MouseEventArgs e)
		{
			if (selectCol)
			{
				DrawTempColBorder(dragLineX);
				selectCol = false;
				Columns[sel_col_sep].width = Columns[sel_col_sep].width - (this.SepStart - dragLineX);
				Columns.totalWidth -= this.SepStart - dragLineX;
				// The resize cursor stays only if the pointer is still in the header clear of the
				// scrollbars; otherwise hover state is cleared.
				if (!(e.Y <= header_height && (!ScrollH.Visible || e.Y < ScrollH.Top) && (!ScrollV.Visible || e.X < ScrollV.Left)))
				{
					Cursor = Cursors.Default;
					sel_col_sep = -1;
				}
				Update();
			}
		}

		/// <summary>
		/// Draws in screen coordinates, from the top down to the horizontal bar or the bottom, and
		/// not over the vertical bar; drawing the same line twice removes it.
		/// </summary>
		private void DrawTempColBorder(int lineX)
		{
			if (!ScrollV.Visible || lineX < ScrollV.Left)
				ControlPaint.DrawReversibleLine(PointToScreen(new Point(lineX, 0)), PointToScreen(
					new Point(lineX, (ScrollH.Visible ? ScrollH.Top : this.Height))),
					Color.White);
		}

		private int getMarginWidth()
		{
			int i, total = 0;
			for (i = 0; i < marginCols && i < Columns.Count; i++)
				total += Columns[i].width;
			return total;
		}

		/// <summary>
		/// With row_height 14, header_height 15 and no scroll, row 2 starts at 15 + 2 + 28 = 45,
		/// returned as 46 after the one-pixel inset; fixed columns ignore OffsetX.
		/// </summary>
		public Rectangle GetItemBounds(int Row, int Col)
		{
			int i, left = 0, top = header_height + scrollbar_size - OffsetY;
			top += row_height * Row;

			for (i = 0; i < Col; i++)
				left += Columns[i].width;

			if (Col >= marginCols)
				left -= OffsetX;

			return new Rectangle(left + 1, top + 1, Columns[Col].width - 1, row_height);
		}


		/// <summary>
		/// AutoUpdate is switched off while both collections are cleared so the layout is
		/// recomputed once, by the final Update.
		/// </summary>
		public void Clear()
		{
			bool wasAutoUpdate = AutoUpdate;

			ScrollV.Value = ScrollH.Value = OffsetY = OffsetX = 0;

			AutoUpdate = false;

			Columns.Clear();
			Rows.Clear();

			AutoUpdate = wasAutoUpdate;
			Update();
		}

		public bool AutoUpdate
		{
			get
			{
				return autoUpdate;
			}
			set
			{
				autoUpdate = value;
			}
		}

		public int RowNr
		{
			get
			{
				return Rows.Count;
			}
		}
		public int ColNr
		{
			get
			{
				return Columns.Count;
			}
		}

#region Properties
		private void DataTableView_FontChanged(object sender, EventArgs e)
		{
			font = this.Font;
			// As in the constructor; totalHeight is recomputed for the rows already there.
			row_height = font.Height + 1;
			header_height = row_height + 1;
			// Rows already present are remeasured with the new height.
			Rows.totalHeight = header_height + scrollbar_size + Rows.Count * row_height;
			Update();
		}

		public int RowHeight
		{
			get
			{
				return row_height;
			}
		}

		public int TotalHeight
		{
			get
			{
				return Rows.totalHeight;
			}
		}

		public int MarginCols
		{
			get
			{
				return marginCols;
			}
			// Setting this does not relayout or repaint; it applies at the next paint.
			set
			{
				marginCols = value;
			}
		}
#endregion
	}
}
