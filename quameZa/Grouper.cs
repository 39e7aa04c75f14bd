/*
 * Draws a group box itself: OnPaint fills an offset shadow if one is enabled, then fills the box
 * with a custom, gradient or plain brush, strokes the border, and writes the image and title at
 * the top left. roundedPath gives the shadow and the box the same corners, and every property
 * setter invalidates so any change repaints.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace quameZa
{
	/// <summary>
	/// Group box with rounded corners, a plain or gradient background, an optional shadow and a
	/// title with an image; it keeps at least the minimum size of GroupBoxConstants.
	/// </summary>
	public class Grouper : UserControl
	{
		/// <summary>
		/// None fills the box with BackgroundColor alone, while Horizontal blends it from left to
		/// right into BackgroundGradientColor.
		/// </summary>
		public enum GroupBoxGradientMode
		{
			None,
			Horizontal
		}

		private Color backgroundColor = Color.White;
		private Color backgroundGradientColor = Color.White;
		private GroupBoxGradientMode backgroundGradientMode = GroupBoxGradientMode.None;
		private Color borderColor = Color.Black;
		private float borderThickness = 1F;
		private Color customGroupBoxColor = Color.White;
		private Image groupImage;
		private string groupTitle = "";
		private bool paintGroupBox;
		private int roundCorners = 10;
		private Color shadowColor = Color.DarkGray;
		private bool shadowControl;
		private int shadowThickness = 3;

		public Grouper()
		{
			// UserPaint with AllPaintingInWmPaint leaves all drawing to OnPaint, double buffering
			// avoids flicker, ResizeRedraw repaints on resize because the shape follows the size,
			// and SupportsTransparentBackColor permits the transparent BackColor set below.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			MinimumSize = new Size(GroupBoxConstants.MinControlWidth, GroupBoxConstants.MinControlHeight);
			// Outside its rounded edge the box shows what lies behind it.
			BackColor = Color.Transparent;
		}

		public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; Invalidate(); } }
		public Color BackgroundGradientColor { get { return backgroundGradientColor; } set { backgroundGradientColor = value; Invalidate(); } }
		public GroupBoxGradientMode BackgroundGradientMode { get { return backgroundGradientMode; } set { backgroundGradientMode = value; Invalidate(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; Invalidate(); } }
		public float BorderThickness { get { return borderThickness; } set { borderThickness = value; Invalidate(); } }
		/// <summary>Fills the box instead of the background when PaintGroupBox is set.</summary>
		public Color CustomGroupBoxColor { get { return customGroupBoxColor; } set { customGroupBoxColor = value; Invalidate(); } }
		public Image GroupImage { get { return groupImage; } set { groupImage = value; Invalidate(); } }
		/// <summary>
		/// A null title is stored as "", so OnPaint can read its Length without checking.
		/// </summary>
		public string GroupTitle { get { return groupTitle; } set { groupTitle = value ?? ""; Invalidate(); } }
		public bool PaintGroupBox { get { return paintGroupBox; } set { paintGroupBox = value; Invalidate(); } }
		/// <summary>Corner radius in pixels; 0 gives square corners.</summary>
		public int RoundCorners { get { return roundCorners; } set { roundCorners = Math.Max(0, value); Invalidate(); } }
		public Color ShadowColor { get { return shadowColor; } set { shadowColor = value; Invalidate(); } }
		public bool ShadowControl { get { return shadowControl; } set { shadowControl = value; Invalidate(); } }
		/// <summary>
		/// Clamped at 0, because a negative shadow would make OnPaint's box wider than the control.
		/// </summary>
		public int ShadowThickness { get { return shadowThickness; } set { shadowThickness = Math.Max(0, value); Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics graph = e.Graphics;
			graph.SmoothingMode = SmoothingMode.AntiAlias;
			// The shadow takes room from the box: with Width 200 and ShadowThickness 3 the box
			// covers 0 to 196 and the shadow 3 to 199, and the extra pixel keeps the border stroke
			// inside the control.
			int shadow = shadowControl ? shadowThickness : 0;
			Rectangle box = new Rectangle(0, 0, Width - 1 - shadow, Height - 1 - shadow);
			// A control no bigger than the shadow plus one pixel leaves nothing to draw.
			if (box.Width <= 0 || box.Height <= 0)
				return;

			if (shadow > 0)
			{
				Rectangle shadowRect = box;
				// Drawn first, so the box covers all of it except the offset strip along the
				// bottom and right.
				shadowRect.Offset(shadow, shadow);
				using (GraphicsPath shadowPath = roundedPath(shadowRect))
				using (SolidBrush shadowBrush = new SolidBrush(shadowColor))
					graph.FillPath(shadowBrush, shadowPath);
			}

			using (GraphicsPath boxPath = roundedPath(box))
			{
				Brush fill;
				// PaintGroupBox overrides the gradient mode; a gradient is chosen only when it is
				// off and the mode is Horizontal.
				if (paintGroupBox)
					fill = new SolidBrush(customGroupBoxColor);
				else if (backgroundGradientMode == GroupBoxGradientMode.Horizontal)
					fill = new LinearGradientBrush(box, backgroundColor, backgroundGradientColor, LinearGradientMode.Horizontal);
				else
					fill = new SolidBrush(backgroundColor);
				// Each brush and pen holds GDI+ resources and is disposed right after its single
				// use.
				using (fill)
					graph.FillPath(fill, boxPath);
				// Stroked after the fill so the fill cannot cover the inner half of the border.
				using (Pen border = new Pen(borderColor, borderThickness))
					graph.DrawPath(border, boxPath);
			}

			// The image and the title sit in the top-left corner, inside the rounded edge.
			int x = 4 + roundCorners / 2;
			// When there is an image the title row is at least 16 pixels tall, so the text centres
			// against the image.
			int titleHeight = Math.Max(Font.Height, groupImage == null ? 0 : 16);
			if (groupImage != null)
			{
				graph.DrawImage(groupImage, new Rectangle(x, 4, 16, 16));
				x += 20;
			}
			// The layout rectangle ends at box.Right, so a long title is clipped at the box's
			// right edge.
			if (groupTitle.Length > 0)
			{
				using (SolidBrush titleBrush = new SolidBrush(ForeColor))
				using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center })
					graph.DrawString(groupTitle, Font, titleBrush, new RectangleF(x, 4, box.Right - x, titleHeight), format);
			}
		}

		private GraphicsPath roundedPath(Rectangle rect)
		{
			GraphicsPath path = new GraphicsPath();
			// The diameter is capped by the shorter side so the arcs cannot overlap: RoundCorners
			// 10 on an 80×15 box gives 15, not 20.
			int diameter = Math.Min(roundCorners * 2, Math.Min(rect.Width, rect.Height));
			if (diameter <= 0)
			{
				path.AddRectangle(rect);
				return path;
			}
			// The corners are added clockwise from the top left, and GraphicsPath draws a straight
			// edge from each arc's end to the next arc's start; CloseFigure adds the last, left
			// edge.
			path.AddArc(rect.X, rect.Y, diameter, diameter, 180, GroupBoxConstants.SweepAngle);
			path.AddArc(rect.Right - diameter, rect.Y, diameter, diameter, 270, GroupBoxConstants.SweepAngle);
			path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0, GroupBoxConstants.SweepAngle);
			path.AddArc(rect.X, rect.Bottom - diameter, diameter, diameter, 90, GroupBoxConstants.SweepAngle);
			path.CloseFigure();
			return path;
		}
	}
}
