using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Windows.Forms;
using quameZa.Properties;


namespace quameZa
{
	/// <summary>
	/// HpBanner is a custom Panel that draws two graphics as a banner on top of a form.
	/// </summary>
	internal class HpBanner:Panel
	{
		
		public HpBanner()
		{
			// The images below are scaled to this height, so changing it stretches the logo and
			// header graphic.
			Height = 68;
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			csSettings additionalSettings = new csSettings();
			Graphics graph = e.Graphics;
			graph.SmoothingMode = SmoothingMode.Default;
			Rectangle gradientRect = ClientRectangle;
			// The gradient stops 400 pixels short of the right edge, where the 408-wide header
			// graphic covers it with an 8-pixel overlap; a panel of 400 or less has no gradient.
			gradientRect.Width -= 400;
			if (gradientRect.Width > 0)
				using (LinearGradientBrush gradientBrush=new LinearGradientBrush(gradientRect, Color.FromArgb(189, 190, 191), Color.White, 
					LinearGradientMode.Horizontal))
					graph.FillRectangle(gradientBrush, gradientRect);
			// Rescaled and reallocated on every paint, so the drawing cost grows with how often
			// the panel repaints.
			Bitmap rightGraphic = new Bitmap(imgResources.bc_header_bleed, new Size(408, Height));
			// With no argument, the colour of the bottom-left pixel becomes transparent so the
			// gradient shows through.
			rightGraphic.MakeTransparent();
			graph.DrawImage(rightGraphic, new Point(ClientRectangle.Width - rightGraphic.Width, 0));
			rightGraphic.Dispose();
			Image leftGraphic;
			int logoWidth = 0;
			
				leftGraphic = imgResources.hp_logo_bleed;
				logoWidth = 80;
			
			Bitmap logo = new Bitmap(leftGraphic, new Size(logoWidth, Height));
			graph.DrawImage(logo, new Point(0, 0));
			logo.Dispose();
			Font font = new Font("Arial", 20);
			Rectangle productNameRect = 
				new Rectangle(logoWidth, 0, (int)graph.MeasureString(Resources.strFormText,font).Width+5, Height);
			StringFormat stringFormat=new StringFormat();
			stringFormat.Alignment=StringAlignment.Near; 
			stringFormat.LineAlignment=StringAlignment.Center;			
			SolidBrush textBrush = new SolidBrush(Color.DarkBlue);
			graph.DrawString(Resources.strFormText, 
				font, textBrush, productNameRect, stringFormat);
			textBrush.Dispose();
			stringFormat.Dispose();
			font.Dispose();
		}
		
		
		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize (eventargs);
			// Invalidating the whole area is needed because the gradient width and right graphic
			// position both depend on the current width.
			Invalidate(ClientRectangle);

		}
	}
	 
}
