using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Graph_Magics
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Finds where the straight line between the centres of two node boxes leaves each box. It
		/// returns the point on node1's border, the point on node2's border and the line's slope.
		/// node1's style alone picks the shape for both ends: styles 1 and 4 clip to the box edges,
		/// 2 and 3 to the ellipse inscribed in the box, and 5 to the diamond joining the edge
		/// midpoints.
		/// </summary>
		private void DrawTextPlaceInfo(int node1, int node2, out int x1, out int y1, out int x2, out int y2,
		    out double slope, string text1, string text2)
		{
			int    cx1, cy1, cx2, cy2;
			int    left1, top1, right1, bottom1;
			int    left2, top2, right2, bottom2;
			double dist;
			SizeF  textSize;

			// The outs start at 0, so they stay defined when the style matches no case below.
			x1 = y1 = x2 = y2 = 0;

			// With text1 given, each box is rebuilt from the node's top-left corner and the
			// measured text plus 10 pixels, instead of the stored PosX2/PosY2. text2 is measured
			// only on this path.
			if (text1.Length > 0)
			{
				textSize = grView.MeasureString(text1, fontNode);
				left1    = nodedata[node1].PosX1;
				right1   = left1 + (int) Math.Round(textSize.Width) + 10;
				top1     = nodedata[node1].PosY1;
				bottom1  = top1 + (int) Math.Round(textSize.Height) + 10;
				textSize = grView.MeasureString(text2, fontNode);
				left2    = nodedata[node2].PosX1;
				right2   = left2 + (int) Math.Round(textSize.Width) + 10;
				top2     = nodedata[node2].PosY1;
				bottom2  = top2 + (int) Math.Round(textSize.Height) + 10;
			}
			else
			{
				left1   = nodedata[node1].PosX1;
				top1    = nodedata[node1].PosY1;
				right1  = nodedata[node1].PosX2;
				bottom1 = nodedata[node1].PosY2;
				left2   = nodedata[node2].PosX1;
				top2    = nodedata[node2].PosY1;
				right2  = nodedata[node2].PosX2;
				bottom2 = nodedata[node2].PosY2;
			}

			// A node joined to itself gets a horizontal segment B50AA wide, centred over the box
			// and B50AA above its top, with slope fixed at -1.
			if (node1 == node2)
			{
				x1    = (left1 + right1 - B50AA) / 2;
				y1    = top1 - B50AA;
				x2    = x1 + B50AA;
				y2    = y1;
				slope = -1;

				return;
			}

			cx1 = (left1 + right1) / 2;
			cy1 = (top1 + bottom1) / 2;
			cx2 = (left2 + right2) / 2;
			cy2 = (top2 + bottom2) / 2;

			// Screen y grows downward, so the y difference is flipped: a positive slope means
			// node2 lies up-right or down-left. Example: centres (0,100) and (50,50) give slope
			// (100-50)/(50-0) = 1. Equal x gives slope 0 here and is handled by the vertical
			// branch next.
			if (cx2 - cx1 != 0)
			{
				slope = (double) (cy1 - cy2) / (cx2 - cx1);
			}
			else
			{
				slope = 0;
			}

			// Vertically aligned centres: the segment runs between the facing horizontal edges,
			// from the bottom of the upper box to the top of the lower one.
			if (cx1 == cx2)
			{
				x1 = x2 = cx1;

				if (cy2 > cy1)
				{
					y1 = bottom1;
					y2 = top2;
				}
				else
				{
					y1 = top1;
					y2 = bottom2;
				}
			}
			else if (slope >= 0)
			{
				// Slope >= 0 with node2 to the right, horizontal lines included: the line leaves
				// node1 up and to the right, and enters node2 from the lower left.
				if (cx2 >= cx1)
				{
					switch (nodedata[node1].style)
					{
						case 1:
						case 4:
							// The line exits through the right edge if its height there, cy1 -
							// (right1-cx1)·slope, is still at or below the top. Otherwise it exits
							// through the top edge at x = (cy1-top1)/slope + cx1. Example: a box
							// 0..40 by 0..20 with centre (20,10) and slope 1 gives a right-edge
							// height of -10, above the top, so the point is (30,0).
							if (cy1 - (right1 - cx1) * slope >= top1)
							{
								y1 = cy1 - (int) ((right1 - cx1) * slope);
								x1 = right1;
							}
							else
							{
								y1 = top1;
								x1 = slope == 0 ? cx1 : (int) ((cy1 - top1) / slope) + cx1;
							}

							// Node2 is entered through its left edge, or through its bottom edge
							// when the line is too steep, by the same test mirrored.
							if (cy2 - (left2 - cx2) * slope <= bottom2)
							{
								y2 = cy2 - (int) ((left2 - cx2) * slope);
								x2 = left2;
							}
							else
							{
								y2 = bottom2;
								x2 = slope == 0 ? cx2 : (int) ((cy2 - bottom2) / slope) + cx2;
							}

							break;
						case 2:
						case 3:
							// Solving x²/(w/2)² + (slope·x)²/(h/2)² = 1 for the line through the
							// centre gives dist = sqrt(0.25 / (1/w² + slope²/h²)). This is the x
							// offset from the centre to the ellipse inscribed in the box. Example:
							// a 40×20 box with slope 0 gives dist 20, the box's right end. The
							// sign picks the side that faces the other node.
							dist = Math.Sqrt(0.25 / (1d / Math.Pow(right1 - left1, 2d) +
							                         Math.Pow(slope / (bottom1 - top1), 2d)));
							x1 = (int) dist + cx1;
							y1 = cy1 - (int) (dist * slope);
							dist = -Math.Sqrt(0.25 / (1d / Math.Pow(right2 - left2, 2d) +
							                          Math.Pow(slope / (bottom2 - top2), 2d)));
							x2 = (int) dist + cx2;
							y2 = cy2 - (int) (dist * slope);

							break;
						case 5:
							// IntersectLines gets the centre-to-centre line and node1's diamond
							// edge from its top midpoint to its right midpoint. Node2 uses its
							// edge from the left midpoint to the bottom midpoint.
							General.IntersectLines(cx1, cy1, cx2, cy2, cx1, top1, right1, cy1, out x1, out y1);
							General.IntersectLines(cx1, cy1, cx2, cy2, left2, cy2, cx2, bottom2, out x2, out y2);

							break;
					}
				}
				else
				{
					// Node2 lies to the left with slope >= 0, so the line leaves node1 through its
					// left or bottom edge and enters node2 through its right or top edge.
					switch (nodedata[node1].style)
					{
						case 1:
						case 4:
							if (cy1 - (left1 - cx1) * slope <= bottom1)
							{
								y1 = cy1 - (int) ((left1 - cx1) * slope);
								x1 = left1;
							}
							else
							{
								y1 = bottom1;
								x1 = slope == 0 ? cx1 : (int) ((cy1 - bottom1) / slope) + cx1;
							}

							if (cy2 - (right2 - cx2) * slope >= top2)
							{
								y2 = cy2 - (int) ((right2 - cx2) * slope);
								x2 = right2;
							}
							else
							{
								y2 = top2;
								x2 = slope == 0 ? cx2 : (int) ((cy2 - top2) / slope) + cx2;
							}

							break;
						case 2:
						case 3:
							// Node2 is to the left here, so node1's ellipse offset is negative and
							// node2's is positive.
							dist = -Math.Sqrt(0.25 / (1d / Math.Pow(right1 - left1, 2d) +
							                          Math.Pow(slope / (bottom1 - top1), 2d)));
							x1 = (int) dist + cx1;
							y1 = cy1 - (int) (dist * slope);
							dist = Math.Sqrt(0.25 / (1d / Math.Pow(right2 - left2, 2d) +
							                         Math.Pow(slope / (bottom2 - top2), 2d)));
							x2 = (int) dist + cx2;
							y2 = cy2 - (int) (dist * slope);

							break;
						case 5:
							// Diamond edges facing down-left on node1 and up-right on node2.
							General.IntersectLines(cx1, cy1, cx2, cy2, left1, cy1, cx1, bottom1, out x1, out y1);
							General.IntersectLines(cx1, cy1, cx2, cy2, cx2, top2, right2, cy2, out x2, out y2);

							break;
					}
				}
			}
			else
			{
				// Negative slope: node2 lies down-right or up-left, so the top and bottom edges
				// swap roles compared with the branch above.
				if (cx2 >= cx1)
				{
					switch (nodedata[node1].style)
					{
						case 1:
						case 4:
							if (cy1 - (right1 - cx1) * slope <= bottom1)
							{
								y1 = cy1 - (int) ((right1 - cx1) * slope);
								x1 = right1;
							}
							else
							{
								y1 = bottom1;
								x1 = slope == 0 ? cx1 : (int) ((cy1 - bottom1) / slope) + cx1;
							}

							if (cy2 - (left2 - cx2) * slope >= top2)
							{
								y2 = cy2 - (int) ((left2 - cx2) * slope);
								x2 = left2;
							}
							else
							{
								y2 = top2;
								x2 = slope == 0 ? cx2 : (int) ((cy2 - top2) / slope) + cx2;
							}

							break;
						case 2:
						case 3:
							dist = Math.Sqrt(0.25 / (1d / Math.Pow(right1 - left1, 2d) +
							                         Math.Pow(slope / (bottom1 - top1), 2d)));
							x1 = (int) dist + cx1;
							y1 = cy1 - (int) (dist * slope);
							dist = -Math.Sqrt(0.25 / (1d / Math.Pow(right2 - left2, 2d) +
							                          Math.Pow(slope / (bottom2 - top2), 2d)));
							x2 = (int) dist + cx2;
							y2 = cy2 - (int) (dist * slope);

							break;
						case 5:
							General.IntersectLines(cx1, cy1, cx2, cy2, cx1, bottom1, right1, cy1, out x1, out y1);
							General.IntersectLines(cx1, cy1, cx2, cy2, left2, cy2, cx2, top2, out x2, out y2);

							break;
					}
				}
				else
				{
					switch (nodedata[node1].style)
					{
						case 1:
						case 4:
							if (cy1 - (left1 - cx1) * slope >= top1)
							{
								y1 = cy1 - (int) ((left1 - cx1) * slope);
								x1 = left1;
							}
							else
							{
								y1 = top1;
								x1 = slope == 0 ? cx1 : (int) ((cy1 - top1) / slope) + cx1;
							}

							if (cy2 - (right2 - cx2) * slope <= bottom2)
							{
								y2 = cy2 - (int) ((right2 - cx2) * slope);
								x2 = right2;
							}
							else
							{
								y2 = bottom2;
								x2 = slope == 0 ? cx2 : (int) ((cy2 - bottom2) / slope) + cx2;
							}

							break;
						case 2:
						case 3:
							dist = -Math.Sqrt(0.25 / (1d / Math.Pow(right1 - left1, 2d) +
							                          Math.Pow(slope / (bottom1 - top1), 2d)));
							x1 = (int) dist + cx1;
							y1 = cy1 - (int) (dist * slope);
							dist = Math.Sqrt(0.25 / (1d / Math.Pow(right2 - left2, 2d) +
							                         Math.Pow(slope / (bottom2 - top2), 2d)));
							x2 = (int) dist + cx2;
							y2 = cy2 - (int) (dist * slope);

							break;
						case 5:
							General.IntersectLines(cx1, cy1, cx2, cy2, left1, cy1, cx1, top1, out x1, out y1);
							General.IntersectLines(cx1, cy1, cx2, cy2, cx2, bottom2, right2, cy2, out x2, out y2);

							break;
					}
				}
			}
		}

		/// <summary>
		/// Returns a control point for a curved edge. It is the midpoint of p1–p2 pushed sideways,
		/// perpendicular to the segment, by an amount that grows with the segment length.
		/// </summary>
		private Point GetBezierPoint(Point p1, Point p2)
		{
			int midX, midY, BezHeight, offsetX, offsetY;

			midX         = (p1.X + p2.X) / 2;
			midY         = (p1.Y + p2.Y) / 2;
			// BezHeight is first the segment length and then the bulge size. Lengths under 50 give
			// 10, and longer ones give 10·sqrt(length/50), so 200 gives 20 and 800 gives 40.
			BezHeight = (int) Math.Sqrt((p1.X - p2.X) * (p1.X - p2.X) + (p1.Y - p2.Y) * (p1.Y - p2.Y));
			if (BezHeight < 50)
			{
				BezHeight = 10;
			}
			else
			{
				BezHeight = (int) (Math.Sqrt(BezHeight / 50.0) * 10);
			}

			double distance;

			// Horizontal and vertical segments skip the slope math, which would divide by zero.
			// They push straight down or straight right before the side is chosen.
			if (p1.Y == p2.Y)
			{
				offsetX = 0;
				offsetY = BezHeight;
			}
			else if (p1.X == p2.X)
			{
				offsetX = BezHeight;
				offsetY = 0;
			}
			else
			{
				double SlopeP = (double) (p1.Y - p2.Y) / (p2.X - p1.X);
				// This is the slope of the perpendicular. The offset is split so that its length
				// along the perpendicular is zoom·BezHeight: distance is the x part and
				// |perpSlope|·distance is the y part.
				double perpSlope   = -1 / SlopeP;
				distance = Math.Sqrt(laycur.zoom * laycur.zoom * BezHeight * BezHeight / (perpSlope * perpSlope + 1));
				offsetY       = (int) (Math.Sign(SlopeP) * distance * Math.Abs(perpSlope));
				offsetX = (int) distance;
			}

			// Sign tests which way the path p1 → candidate → p2 turns. Swapping p1 and p2 flips
			// the result, so the two directions of a curved pair bow to opposite sides of the
			// straight line.
			if (Sign(p1.X, p1.Y, midX + offsetX, midY + offsetY, p2.X, p2.Y) >= 0)
			{
				return new Point(midX + offsetX, midY + offsetY);
			}
			else
			{
				return new Point(midX - offsetX, midY - offsetY);
			}
		}

		/// <summary>
		/// Sign of the 2D cross product of (p1 - p2) and (p3 - p2): 1, -1, or 0 when the three
		/// points are collinear.
		/// </summary>
		private int Sign(int x1, int y1, int x2, int y2, int x3, int y3)
		{
			return Math.Sign((x1 - x2) * (y3 - y2) - (y1 - y2) * (x3 - x2));
		}

		/// <summary>
		/// Lays out boxes for up to three edge labels in the order distance, capacity, flow. They
		/// sit side by side, centred on the edge midpoint, or on the curve's control point when map
		/// is 2. Slots for hidden labels stay as empty Rectangle values, and so do all three when
		/// none is shown.
		/// </summary>
		private Rectangle[] GetTextRect(int node_1, int node_2, System.Drawing.Graphics gr, int startX,
		    int startY, int endX, int endY)
		{
			Rectangle[] rects    = new Rectangle[3];
			string      distText = Convert.ToString(graph.dist[node_1, node_2]);
			string      capText  = GetCapInfo(node_1, node_2);

			// ToScreen converts the four endpoint coordinates in place before the labels are
			// centred.
			ToScreen(ref startX,  ref startY,  ref endX, ref endY);

			SizeF distSize = new SizeF(0.0f, 0.0f);
			SizeF capSize  = new SizeF(0.0f, 0.0f);
			SizeF flowSize = new SizeF(0.0f, 0.0f);
			var   totalW   = 0;
			var   totalH   = 0;

			if (IsEdgeDistShown())
			{
				distSize =  gr.MeasureString(distText, fontEdge);
				// Each shown label adds its width plus a 6-pixel gap, and totalH ends as the
				// height of the last shown label. The trailing gap is removed below. Example:
				// widths 20 and 30 give totalW = 26 + 36 - 6 = 56.
				totalW   += (int) distSize.Width + 6;
				totalH   =  (int) distSize.Height;
			}

			if (IsEdgeCapShown())
			{
				capSize =  gr.MeasureString(capText, fontEdge);
				totalW  += (int) capSize.Width + 6;
				totalH  =  (int) capSize.Height;
			}

			if (IsEdgeFlowShown())
			{
				flowSize =  gr.MeasureString(GetFlowInfo(node_1, node_2), fontEdge);
				totalW   += (int) flowSize.Width + 6;
				totalH   =  (int) flowSize.Height;
			}

			totalW -= 6;

			// With no label shown, totalW is -6 here.
			if (totalW <= 0)
			{
				return rects;
			}

			int left, top;

			// Curved edges centre the labels on the point GetBezierPoint returns for the same
			// screen endpoints. Both branches subtract the scroll and 2 pixels of padding.
			if (graph.map[node_1, node_2] == 2)
			{
				var bezier = GetBezierPoint(new Point(startX, startY), new Point(endX, endY));

				left = bezier.X - totalW / 2 - laycur.scrollx - 2;
				top  = bezier.Y - totalH / 2 - laycur.scrolly - 2;
			}
			else
			{
				left = (startX + endX - totalW) / 2 - (laycur.scrollx + 2);
				top  = (startY + endY - totalH) / 2 - (laycur.scrolly + 2);
			}

			// Each box gets 2 pixels of padding on every side: width +4 below, height +4 here, and
			// the left edge was moved 2 pixels left above.
			totalH += 4;

			if (IsEdgeDistShown())
			{
				rects[0] = new Rectangle(left, top, (int) distSize.Width + 4, totalH);
				// The next box starts after this text width plus the same 6-pixel gap counted in
				// totalW, which leaves 2 pixels between padded boxes.
				left     = left + (int) distSize.Width + 6;
			}

			if (IsEdgeCapShown())
			{
				rects[1] = new Rectangle(left, top, (int) capSize.Width + 4, totalH);
				left     = left + (int) capSize.Width + 6;
			}

			if (IsEdgeFlowShown())
			{
				rects[2] = new Rectangle(left, top, (int) flowSize.Width + 4, totalH);
			}

			return rects;
		}

		/// <summary>
		/// Finds the edge's endpoints on the node borders with DrawTextPlaceInfo, then lays the
		/// labels out between them.
		/// </summary>
		private Rectangle[] GetTextRect(int node1, int node2, string text1, string text2, System.Drawing.Graphics gr)
		{
			int    x1, y1, x2, y2;
			double slope;

			DrawTextPlaceInfo(node1, node2, out x1, out y1, out x2, out y2, out slope, text1, text2);

			return GetTextRect(node1, node2, gr, x1, y1, x2, y2);
		}

		/// <summary>
		/// Capacity text. While a result of algorithm 9 or 10 is shown, it becomes flow/capacity:
		/// cap 5 and algo 2 give "3/5".
		/// </summary>
		private string GetCapInfo(int node1, int node2)
		{
			var k = graph.cap[node1, node2].ToString();

			if ((AlgoType == 9 || AlgoType == 10) && ShowingResult())
			{
				k = GetFlowInfo(node1, node2) + "/" + k;
			}

			return k;
		}

		/// <summary>
		/// The edge's flow, |cap - algo|, while a result of algorithm 9 or 10 is shown, and 0
		/// otherwise.
		/// </summary>
		private string GetFlowInfo(int node1, int node2)
		{
			if ((AlgoType == 9 || AlgoType == 10) && ShowingResult())
			{
				return Convert.ToString(Math.Abs(graph.cap[node1, node2] - graph.algo[node1, node2]));
			}

			return "0";
		}

		/// <summary>
		/// Text passed with each node to DrawEdge and DrawNode: the node's result name when a
		/// result is shown and one exists, otherwise empty.
		/// </summary>
		private string GetShortText(int node)
		{
			if (ShowingResult() && graph.namerez[node] != null)
			{
				return graph.namerez[node];
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Like GetShortText, but it falls back to the node's own text instead of an empty string.
		/// </summary>
		private string GetNodeData(int node)
		{
			if (ShowingResult() && graph.namerez[node] != null)
			{
				return graph.namerez[node];
			}
			else
			{
				return nodedata[node].text;
			}
		}

		/// <summary>
		/// True only when ShowProcess is on and the result holds at least one mrez or nrez entry.
		/// </summary>
		private bool ShowingResult()
		{
			return laycur.ShowProcess && (graph.mrez > 0 || graph.nrez > 0);
		}

		/// <summary>
		/// Refreshes the visible view from cached images. A non-negative ValidationLevel is stored
		/// first, even while the panel is hidden, so a later visible call still re-renders. A
		/// negative one keeps the level already pending.
		/// </summary>
		private void RepaintGraph(int RepaintLevel, int ValidationLevel)
		{
			if (ValidationLevel >= 0)
			{
				pendingValidationLevel = ValidationLevel;
			}

			if (!pnlMain.Visible)
			{
				return;
			}

			// Any pending level above 0 redraws the whole graph through grMain before imgMain is
			// copied to grView.
			if (pendingValidationLevel > 0)
			{
				RenderGraph(grMain, true);
			}

			grView.DrawImage(imgMain, 0, 0);

			// A nonzero RepaintLevel also lays imgView2 on top. It redraws the selection handles
			// into that image first when RepaintLevel is 1 or the pending level is above 2.
			if (RepaintLevel != 0)
			{
				if (RepaintLevel == 1 || pendingValidationLevel > 2)
				{
					grView2.Clear(Color.Transparent);
					DrawSelected(grView2);
				}

				grView.DrawImage(imgView2, 0, 0);
			}

			pendingValidationLevel = 0;
		}

		/// <summary>
		/// Returns 1 when the two map entries are 1 and -1 in either order, 3 for a map value of 2,
		/// and 0 otherwise.
		/// </summary>
		private int GetArrowType(int node1, int node2)
		{
			if (graph.map[node1, node2] * graph.map[node2, node1] == -1)
			{
				return 1;
			}
			else if (graph.map[node1, node2] == 2)
			{
				return 3;
			}
			else
			{
				return 0;
			}
		}

		private void DrawBaseGraph(System.Drawing.Graphics gr, int color, bool textPass)
		{
			int i, j, arrowType;

			var count = graph.n;

			for (i = 0; i < count; i = i + 1)
			{
				for (j = 0; j < count; j = j + 1)
				{
					if (graph.map[i, j] > 0)
					{
						arrowType = GetArrowType(i, j);

						// Type-0 entries are drawn only from the row with the smaller index, so
						// mirrored map entries give one draw. Types 1 and 3 are never skipped.
						if ((arrowType == 0) && (j < i))
						{
							continue;
						}

						DrawEdge(i, j, color, arrowType, textPass, gr, GetShortText(i), GetShortText(j));
					}
				}
			}
		}

		/// <summary>
		/// Clears gr and draws the base edges, then the result edges while ShowProcess is on, then
		/// the nodes. The edge passes run once with textPass false and, when EdgeWeights is
		/// nonzero, again with textPass true, so what DrawEdge draws in the second pass lies over
		/// the first.
		/// </summary>
		private void RenderGraph(System.Drawing.Graphics gr, bool full)
		{
			int n, s;

			gr.Clear(pnlMain.BackColor);

			var textPass = false;

			while (true)
			{
				DrawBaseGraph(gr, 1, textPass);

				if (laycur.ShowProcess)
				{
					for (n = 0; n < graph.mrez; n++)
					{
						var node1     = graph.rez[n, 0];
						var node2     = graph.rez[n, 1];
						var arrowType = GetArrowType(node1, node2);

						// Result edges use the colour stored in column 2 of rez and are drawn
						// after the base edges.
						DrawEdge(node1, node2, graph.rez[n, 2], arrowType, textPass, gr, GetShortText(node1),
						    GetShortText(node2));
					}
				}

				if (textPass)
				{
					break;
				}

				if (laycur.EdgeWeights == 0)
				{
					break;
				}

				textPass = true;
			}

			// Nodes come last, in SortedZOrder. Their colour is noderez + 1 while results are
			// shown, and 1 otherwise.
			graph.SortZOrder();

			for (s = 0; s < graph.n; ++s)
			{
				DrawNode(graph.SortedZOrder[s], gr, (laycur.ShowProcess ? graph.noderez[graph.SortedZOrder[s]] : 0) + 1, GetShortText(graph.SortedZOrder[s]));
			}
		}

		private int LocInBMP(System.Drawing.Graphics gr, int destX, int destY)
		{
			// The scroll is moved so that the top-left of the drawing extent (X0, Y0) lands at
			// (destX, destY) on the target. Then the old scroll is put back, and 0 is returned, or 1
			// after an exception.
			var scrollx_old = laycur.scrollx;
			var scrolly_old = laycur.scrolly;
			var result = 0;
			// skipOffscreenNodes is cleared for this render and set back to true afterwards,
			// whether or not rendering threw.
			skipOffscreenNodes = false;

			try
			{
				laycur.scrollx = X0 - destX;
				laycur.scrolly = Y0 - destY;
				RenderGraph(gr, false);
			}
			catch
			{
				result = 1;
			}

			skipOffscreenNodes          = true;
			laycur.scrollx = scrollx_old;
			laycur.scrolly = scrolly_old;

			return result;
		}

		/// <summary>
		/// Returns 0 when Print completes and 1 on any exception.
		/// </summary>
		private int PrintPage()
		{
			try
			{
				PrintDocument1.Print();

				return 0;
			}
			catch
			{
				return 1;
			}
		}

		private void DoPrintPreview(object sender, System.EventArgs e)
		{
			PrintDocument1.PrintController = new StandardPrintController();
			PrintPreviewDialog1.ShowDialog(this);
		}

		private void DoPrint(object sender, System.EventArgs e)
		{
			// Mono's print preview leaves its preview controller on the document.
			PrintDocument1.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
			if (PrintPage() != 0)
				MessageBox.Show(this, "Error encountered while printing the graph", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void PrintPage(object sender, PrintPageEventArgs e)
		{
			// The page is drawn 5 pixels in from the origin, as a single page. It is drawn into an
			// image first, because Mono's print surface places text in points whatever the page unit.
			var page = new Bitmap(X1 - X0 + 10, Y1 - Y0 + 10);
			var pageGraphics = System.Drawing.Graphics.FromImage(page);
			LocInBMP(pageGraphics, 5, 5);
			e.Graphics.DrawImage(page, 0, 0);
			pageGraphics.Dispose();
			page.Dispose();

			e.HasMorePages = false;
		}

		private void ShowPrintPageSetup(object sender, System.EventArgs e)
		{
			try
			{
				// A missing or broken printer surfaces as InvalidPrinterException, which is
				// reported instead of propagated.
				PageSetupDialog1.ShowDialog(this);
			}
			catch (InvalidPrinterException)
			{
				MessageBox.Show(
				    "Error encountered. Please make sure that your printer is " + "properly installed.", "Error",
				    MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Asks for export options, renders the graph into a bitmap with margin and border, and
		/// saves it in the format named by the file extension. Returns 0 when saved or when the
		/// dialog is cancelled, and 1 on any failure.
		/// </summary>
		private int CreateImage(string fileName)
		{
			try
			{
				// The extension is the text after the last dot, lowercased: graph.PNG gives png. A
				// name without a dot yields the whole name.
				var format = fileName.Substring(fileName.LastIndexOf('.') + 1).ToLower();
				if (frmImgFormat == null)
				{
					frmImgFormat = new frmImgFormat();
				}

				frmImgFormat.SetFormat(format);

				// The dialog is prefilled from the last settings. Colour depth maps to the list
				// index as depth/8 - 1, so 24 bits is index 2, and index 2 maps back to 24 below.
				frmImgFormat.lblBorderColor.BackColor = ImgPaintBorderColor;
				frmImgFormat.nudBorderWidth.Value     = ImgPaintBorderW;
				frmImgFormat.cboColorDepth.SelectedIndex =
				    ImgPaintColorDepth / 8 - 1;
				frmImgFormat.cboCompression.SelectedIndex = ImgPaintCompression;
				frmImgFormat.nudMarginWidth.Value         = ImgPaintMarginW;
				frmImgFormat.nudQuality.Value             = ImgPaintQuality;

				if (frmImgFormat.ShowDialog(this) != DialogResult.OK)
				{
					return 0;
				}

				ImgPaintBorderColor = frmImgFormat.lblBorderColor.BackColor;
				ImgPaintBorderW     = (int) frmImgFormat.nudBorderWidth.Value;
				ImgPaintColorDepth =
				    frmImgFormat.cboColorDepth.SelectedIndex * 8 + 8;
				ImgPaintCompression = frmImgFormat.cboCompression.SelectedIndex;
				ImgPaintMarginW     = (int) frmImgFormat.nudMarginWidth.Value;
				ImgPaintQuality     = (int) frmImgFormat.nudQuality.Value;

				// The image is the drawing extent plus margin and border on every side: a 400×300
				// extent with margin 10 and border 2 gives 424×324.
				var newImage = new Bitmap(X1 - X0 +
				                              (ImgPaintMarginW + ImgPaintBorderW) * 2,
				    Y1 - Y0 + (ImgPaintMarginW + ImgPaintBorderW) * 2);
				var imageGraphics = System.Drawing.Graphics.FromImage(newImage);

				var        imageCodecInfo = General.GetEncoderInfo(format);
				int        compressionValue;
				var encoderParams = new EncoderParameters(3);
				encoderParams.Param[0] = new EncoderParameter(Encoder.Quality, ImgPaintQuality);

				encoderParams.Param[1] = new EncoderParameter(Encoder.ColorDepth, ImgPaintColorDepth);

				if (ImgPaintCompression == 0)
				{
					compressionValue = 6;
				}
				else if (ImgPaintCompression == 1)
				{
					compressionValue = 5;
				}
				else
				{
					compressionValue = 2;
				}

				encoderParams.Param[2] = new EncoderParameter(Encoder.Compression, compressionValue);

				// The graph is drawn offset by margin plus border, so its extent starts inside the
				// frame. A rendering failure releases everything and returns 1.
				if (LocInBMP(imageGraphics,
				        ImgPaintMarginW + ImgPaintBorderW, ImgPaintMarginW + ImgPaintBorderW) != 0)
				{
					imageGraphics.Dispose();
					newImage.Dispose();
					encoderParams.Dispose();
					return 1;
				}

				// The border is painted after the graph as four strips along the image edges, so
				// it covers anything drawn in that band.
				var borderGraphics = System.Drawing.Graphics.FromImage(newImage);

				var        borderDc = borderGraphics;
				var brush = new SolidBrush(ImgPaintBorderColor);

				var borders = new Rectangle[4];
				borders[0] = new Rectangle(0, 0, ImgPaintBorderW, newImage.Height);
				borders[1] = new Rectangle(0, 0, newImage.Width,  ImgPaintBorderW);
				borders[2] = new Rectangle(0, newImage.Height - ImgPaintBorderW,
				            newImage.Width, ImgPaintBorderW);
				borders[3] = new Rectangle(newImage.Width - ImgPaintBorderW, 0,
				            ImgPaintBorderW, newImage.Height);

				borderDc.FillRectangles(brush, borders);
				brush.Dispose();
				borderGraphics.Dispose();

				newImage.Save(fileName, imageCodecInfo, encoderParams);
				imageGraphics.Dispose();
				newImage.Dispose();
				encoderParams.Dispose();

				GC.Collect();

				return 0;
			}
			catch
			{
				GC.Collect();

				return 1;
			}
		}

		/// <summary>
		/// Draws a 6×6 handle at a layout position shifted by the scroll. The selected handle is
		/// white with a black outline, and the others are the reverse. DrawRectangle with size 6
		/// covers 7 pixels.
		/// </summary>
		private void DrawResizeRect(int x, int y, bool selected, System.Drawing.Graphics g)
		{
			x = x - laycur.scrollx;
			y = y - laycur.scrolly;

			if (selected)
			{
				g.FillRectangle(Brushes.White, x, y, 6, 6);
				g.DrawRectangle(Pens.Black,    x, y, 6, 6);
			}
			else
			{
				g.FillRectangle(Brushes.Black, x, y, 6, 6);
				g.DrawRectangle(Pens.White,    x, y, 6, 6);
			}
		}

		/// <summary>
		/// Draws the eight resize handles of a node, each 6 pixels square and 1 pixel outside the
		/// box. Corner handles appear only for styles 1 and 4.
		/// </summary>
		private void DrawNodeSel(int node, bool selected, System.Drawing.Graphics g)
		{
			var left = nodedata[node].PosX1;
			var top = nodedata[node].PosY1;
			var right = nodedata[node].PosX2;
			var bottom = nodedata[node].PosY2;

			ToScreen(ref left, ref top, ref right, ref bottom);

			// When a shown result sizes nodes to their text, the box is rebuilt from the top-left
			// corner and the measured result text plus 10, scaled by ToScreen, instead of using
			// PosX2/PosY2.
			if (!ShowingResult() || !SizeNodesToResult())
			{
				if (nodedata[node].style == 1 || nodedata[node].style == 4)
				{
					DrawResizeRect(left - 6 - 1, top - 6 - 1, selected, g);
				}

				// (left+right-6)/2 centres a 6-pixel handle on the edge midpoint: left 0 and right
				// 40 give 17.
				DrawResizeRect((left + right - 6) / 2, top - 6 - 1,  selected, g);

				if (nodedata[node].style == 1 || nodedata[node].style == 4)
				{
					DrawResizeRect(right + 1, top - 6 - 1, selected, g);
				}

				DrawResizeRect(right + 1, (top + bottom - 6) / 2, selected, g);

				if (nodedata[node].style == 1 || nodedata[node].style == 4)
				{
					DrawResizeRect(right                 + 1, bottom + 1, selected, g);
				}

				DrawResizeRect((left + right - 6) / 2, bottom + 1, selected, g);

				if (nodedata[node].style == 1 || nodedata[node].style == 4)
				{
					DrawResizeRect(left            - 6 - 1, bottom + 1, selected, g);
				}

				DrawResizeRect(left - 6 - 1, (top + bottom - 6) / 2, selected, g);
			}
			else
			{
				int xAdaug, yAdaug;

				SizeF textSize = grView.MeasureString(GetNodeData(node), fontNode);

				xAdaug = ToScreen((int) textSize.Width + 10);
				yAdaug = ToScreen((int) textSize.Height + 10);
				if (nodedata[node].style == 1 || nodedata[node].style == 4)
				{
					DrawResizeRect(left - 6 - 1, top - 6 - 1, selected, g);
				}

				DrawResizeRect((left * 2 + xAdaug - 6) / 2, top - 6 - 1,        selected, g);

				if (nodedata[node].style == 1 || nodedata[node].style == 4)
				{
					DrawResizeRect(left + xAdaug                   + 1, top - 6 - 1, selected, g);
				}

				DrawResizeRect(left + xAdaug + 1, (top * 2 + yAdaug - 6) / 2, selected, g);

				if (nodedata[node].style == 1 || nodedata[node].style == 4)
				{
					DrawResizeRect(left + xAdaug                   + 1, top + yAdaug + 1, selected, g);
				}

				DrawResizeRect((left * 2 + xAdaug - 6) / 2, top + yAdaug + 1, selected, g);

				if (nodedata[node].style == 1 || nodedata[node].style == 4)
				{
					DrawResizeRect(left            - 6 - 1, top + yAdaug + 1, selected, g);
				}

				DrawResizeRect(left - 6 - 1, (top * 2 + yAdaug - 6) / 2, selected, g);
			}
		}

		/// <summary>
		/// Draws handles for every entry in SelectedNodes, whose values are node indices. Only
		/// lastNode gets the selected look.
		/// </summary>
		private void DrawSelected(System.Drawing.Graphics gr)
		{
			int node;
			System.Collections.IDictionaryEnumerator selEnum = SelectedNodes.GetEnumerator();

			while (selEnum.MoveNext())
			{
				node = (int) selEnum.Value;

				if (node == lastNode)
				{
					DrawNodeSel(node, true,  gr);
				}
				else
				{
					DrawNodeSel(node, false, gr);
				}
			}
		}

		/// <summary>
		/// Previews a drag or resize of every selected node as focus rectangles. moveX/moveY shift
		/// all four sides, while growX/growY shift only the right and bottom. The scroll is taken
		/// off here, so subtractScroll is false.
		/// </summary>
		private void DrawRectRubber(int moveX, int moveY, int growX, int growY, int handle)
		{
			System.Collections.IDictionaryEnumerator selEnum = SelectedNodes.GetEnumerator();

			while (selEnum.MoveNext())
			{
				int node = (int) selEnum.Value;
				DrawResizeRectRawDimensions(ToScreen(nodedata[node].PosX1) + moveX - laycur.scrollx,
				    ToScreen(nodedata[node].PosY1)                         + moveY - laycur.scrolly,
				    ToScreen(nodedata[node].PosX2) + moveX + growX - laycur.scrollx,
				    ToScreen(nodedata[node].PosY2) + moveY + growY - laycur.scrolly,
				    nodedata[node].style, handle, grView, false);
			}
		}

		/// <summary>
		/// Draws one focus rectangle and records its ordered bounds in the lastFocusRect fields.
		/// For styles 3 and 4 the box is first forced square. Directions 0, 2, 4 and 6 keep the
		/// bottom-right, bottom-left, top-left and top-right corner fixed and set both sides to the
		/// longer one. Directions 1/5 copy the height to the width, and 3/7 copy the width to the
		/// height.
		/// </summary>
		private void DrawResizeRectRawDimensions(int left, int top, int right, int bottom, int style,
		    int direction, System.Drawing.Graphics g, bool subtractScroll)
		{
			var squareSide = 0;

			if (style == 3 || style == 4)
			{
				squareSide = Math.Max(Math.Abs(right - left), Math.Abs(bottom - top));

				switch (direction)
				{
					case 0:
						// Math.Sign keeps the moved side beyond the anchor when the drag has
						// crossed it. Example: left 0, top 0, right 40, bottom 20 with direction 0
						// gives side 40, top -20 and left 0.
						top = bottom - (squareSide * Math.Sign(bottom - top));
						left = right - (squareSide * Math.Sign(right - left));
						break;
					case 2:
						top = bottom - (squareSide * Math.Sign(bottom - top));
						right = left + (squareSide * Math.Sign(right - left));
						break;
					case 4:
						bottom = top + (squareSide * Math.Sign(bottom - top));
						right = left + (squareSide * Math.Sign(right - left));
						break;
					case 6:
						bottom = top + (squareSide * Math.Sign(bottom - top));
						left = right - (squareSide * Math.Sign(right - left));
						break;
					case 3:
					case 7:
						bottom = top + Math.Abs(right - left);
						break;
					case 1:
					case 5:
						right = left + Math.Abs(bottom - top);
						break;
				}
			}

			// Sides are swapped into order, with squareSide reused as the swap temporary.
			if (left > right)
			{
				squareSide = left;
				left      = right;
				right      = squareSide;
			}

			if (top > bottom)
			{
				squareSide = top;
				top      = bottom;
				bottom      = squareSide;
			}

			var hdc = g.GetHdc();

			if (subtractScroll)
			{
				DrawFocusRect(hdc,
				    new RECT(left - laycur.scrollx, top - laycur.scrolly, right - laycur.scrollx,
				        bottom - laycur.scrolly));
			}
			else
			{
				DrawFocusRect(hdc, new RECT(left, top, right, bottom));
			}

			g.ReleaseHdc(hdc);

			lastFocusRectLeft = left;
			lastFocusRectRight = right;
			lastFocusRectTop = top;
			lastFocusRectBottom = bottom;
		}

		/// <summary>
		/// Re-runs the layout chosen in NodesLayout over all nodes, centred on the panel. Values
		/// other than 2 to 5 leave positions unchanged.
		/// </summary>
		private void DoNodeLayout()
		{
			switch (laycur.NodesLayout)
			{
				case 2:
					CircularNodeLayout(NodeTableToArray(AllNodes),
					    true);

					break;
				case 3:
					LayeredNodeLayout(NodeTableToArray(AllNodes),
					    true);

					break;
				case 4:
					ArrangeTree(NodeTableToArray(AllNodes), 0,
					    true);

					break;
				case 5:
				{
					ArrangeGrid(NodeTableToArray(AllNodes),
					    PrefGUI.ColsNr, true);

					break;
				}
			}
		}

		private bool IsEdgeDistShown()
		{
			// EdgeWeights is a bit mask: bit 0 is distance, bit 1 capacity and bit 2 flow.
			// IsEdgeInfoShown(n) tests bit n, so IsEdgeInfoShown(1) matches IsEdgeCapShown.
			return (laycur.EdgeWeights & 1) == 1;
		}

		private bool IsEdgeCapShown()
		{
			return (laycur.EdgeWeights & 2) == 2;
		}

		private bool IsEdgeFlowShown()
		{
			return (laycur.EdgeWeights & 4) == 4;
		}

		private bool IsEdgeInfoShown(int which)
		{
			return (laycur.EdgeWeights & (1 << which)) ==
			       (1 << which);
		}

		/// <summary>
		/// Returns the rightmost PosX2 plus column spacing among the first LastGeneratedW nodes, or
		/// 0 when there are none. While reading_in_progress is set, the layouts use it to place
		/// nodes to the right of those.
		/// </summary>
		private int MaxNodeWidth()
		{
			var maxWidth = 0;

			for (int i = 0; i < LastGeneratedW; i++)
			{
				if (maxWidth < nodedata[i].PosX2 + PrefGUI.ColHSpace)
				{
					maxWidth = nodedata[i].PosX2 + PrefGUI.ColHSpace;
				}
			}

			return maxWidth;
		}

		/// <summary>
		/// Places nodes evenly on a circle of radius CircRad, starting at the top and going
		/// clockwise on screen, and keeps each node's text size. Example: 4 nodes, radius 100 and
		/// centre (300,200) give centres (300,100), (400,200), (300,300) and (200,200).
		/// </summary>
		private void CircularNodeLayout(int[] nodes, bool centerOnPanel)
		{
			int posX, posY, i, centerX, centerY;
			var count  = nodes.Length;
			var node = 0;

			if (count <= 0)
			{
				return;
			}

			double step = Math.PI * 2 / count;

			if (centerOnPanel)
			{
				centerY = pnlMain.Height / 2;

				if (!reading_in_progress)
				{
					centerX = pnlMain.Width / 2;
				}
				else
				{
					// While reading, the circle's leftmost point lands 10 pixels right of
					// MaxNodeWidth.
					centerX = MaxNodeWidth() + PrefGUI.CircRad + 10;
				}
			}
			else
			{
				// Otherwise the circle is centred on the mean of the nodes' current box centres,
				// using integer division.
				centerX = centerY = 0;

				for (i = 0; i < count; i++)
				{
					node  =  nodes[i];
					centerX += (nodedata[node].PosX1 + nodedata[node].PosX2) / 2;
					centerY += (nodedata[node].PosY1 + nodedata[node].PosY2) / 2;
				}

				centerX /= count;
				centerY /= count;
			}

			for (i = 0; i < count; i++)
			{
				node = nodes[i];
				posX   = (int) (PrefGUI.CircRad * Math.Cos(Math.PI / 2 - step * i)) + centerX;
				// y is negated because screen y grows downward, so angle π/2 is the top.
				posY   = -(int) (PrefGUI.CircRad * Math.Sin(Math.PI / 2 - step * i)) + centerY;

				// Each box is the text size plus 5 pixels of padding on every side, around the
				// computed centre.
				nodedata[node].PosX1 = posX - nodedata[node].TextW / 2 - 5;
				nodedata[node].PosY1 = posY - nodedata[node].TextH / 2 - 5;
				nodedata[node].PosX2 = posX + nodedata[node].TextW / 2 + 5;
				nodedata[node].PosY2 = posY + nodedata[node].TextH / 2 + 5;
			}
		}

		/// <summary>
		/// Splits nodes into two columns, ColHSpace left and right of a centre, by a breadth-first
		/// two-colouring over edges in either direction. Each column is then stacked downward.
		/// </summary>
		private void LayeredNodeLayout(int[] nodes, bool centerOnPanel)
		{
			int i, centerX;
			int rightY, leftY;
			int count;
			int color, cur, posX, posY;
			var node = 0;

			count = nodes.Length;

			if (count <= 0)
			{
				return;
			}

			if (centerOnPanel)
			{
				leftY = rightY = PrefGUI.ColVSpace;

				if (!reading_in_progress)
				{
					centerX = pnlMain.Width / 2;
				}
				else
				{
					centerX = MaxNodeWidth() + PrefGUI.ColHSpace + 10;
				}
			}
			else
			{
				centerX = 0;

				// leftY starts high so the smallest PosY1 becomes the top of both columns.
				leftY = 1000000000;

				for (i = 0; i < count; i++)
				{
					node  =  nodes[i];
					centerX += (nodedata[node].PosX1 + nodedata[node].PosX2) / 2;

					if (nodedata[node].PosY1 < leftY)
					{
						leftY = nodedata[node].PosY1;
					}
				}

				centerX /= count;
				rightY  =  leftY;
			}

			var colors = new byte[count];
			var queue  = new System.Collections.ArrayList();

			do
			{
				// Each outer pass seeds a breadth-first search from the first uncoloured node with
				// colour 1. A pass that finds none leaves color at -1 and ends the loop, so every
				// connected group gets coloured.
				color = -1;

				for (i = 0; i < count; i++)
				{
					if (colors[i] == 0)
					{
						color = 0;
						queue.Add(i);
						colors[i] = 1;

						break;
					}
				}

				while (queue.Count > 0)
				{
					cur = (int) queue[0];

					// Neighbours get the colour opposite to cur's. A node keeps the first colour
					// it gets, so graphs with odd cycles still put every node in one column.
					if (colors[cur] == 1)
					{
						color = 2;
					}
					else
					{
						color = 1;
					}

					for (i = 0; i < count; i++)
					{
						if ((colors[i] == 0) && (cur != i) &&
						    ((graph.map[nodes[cur], nodes[i]] != 0) ||
						        (graph.map[nodes[i], nodes[cur]] != 0)))
						{
							queue.Add(i);
							colors[i] = (byte) color;
						}
					}

					queue.RemoveAt(0);
				}
			} while (!(color == -1));

			for (i = 0; i < count; i++)
			{
				node = nodes[i];

				if (colors[i] == 1)
				{
					posX  =  centerX - PrefGUI.ColHSpace;
					posY  =  leftY;
					// Each column advances by the node's text height plus 5 and ColVSpace, and the
					// first node's centre sits at the column's start y.
					leftY += nodedata[node].TextH + 5 + PrefGUI.ColVSpace;
				}
				else
				{
					posX   =  centerX + PrefGUI.ColHSpace;
					posY   =  rightY;
					rightY += nodedata[node].TextH + 5 + PrefGUI.ColVSpace;
				}

				nodedata[node].PosX1 = posX - nodedata[node].TextW / 2 - 5;
				nodedata[node].PosY1 = posY - nodedata[node].TextH / 2 - 5;
				nodedata[node].PosX2 = posX + nodedata[node].TextW / 2 + 5;
				nodedata[node].PosY2 = posY + nodedata[node].TextH / 2 + 5;
			}
		}

		/// <summary>
		/// Depth-first walk from cur over edges in either direction. It marks nodes visited, stores
		/// each node's child count and returned value, and raises maxDepth to the deepest depth
		/// reached. visited must be 0 for nodes to be walked, and a node reached first through
		/// another branch isn't counted again.
		/// </summary>
		private int NodeRecurseCount(int[] nodes, short[] leafCounts, short[] childCounts, short[] visited, int cur,
		    int parent, int depth, ref int maxDepth)
		{
			if (depth > maxDepth)
			{
				maxDepth = depth;
			}

			visited[cur] = 1;

			var childCount     = 0;
			var subTotal = 0;

			var nodeCount = nodes.Length;

			for (var i = 0; i < nodeCount; i++)
			{
				if ((visited[i] == 0) && (i != parent) && (cur != i) &&
				    ((graph.map[nodes[cur], nodes[i]] != 0) ||
				        (graph.map[nodes[i], nodes[cur]] != 0)))
				{
					subTotal += NodeRecurseCount(nodes, leafCounts, childCounts, visited, i, cur, depth + 1,
					    ref maxDepth);
					childCount++;
				}
			}

			// A leaf gets max(1, 0 + 0 - 1) = 1, and a node with two leaf children gets 2 + 2 - 1
			// = 3.
			leafCounts[cur]  = (short) Math.Max(1, subTotal + childCount - 1);
			childCounts[cur] = (short) childCount;

			return leafCounts[cur];
		}
	}
}
