/*
 * Paints a fixed 68-pixel-high title banner: a grey-to-white gradient on the left, a 468-pixel
 * banner image against the right edge, an 80-pixel logo at the top left, and the Text centred
 * vertically just right of the logo. The logo choice is made once, in the constructor, by a WMI
 * query of the computer model; it is the only state the control keeps. All drawing happens in
 * OnPaint, so changing Text or resizing only invalidates the control, and the next paint redraws
 * everything from the embedded images.
 */
namespace IXVEVO.Diagnostic
{
    using System;
    using System.Management;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using IXVEVO.Diagnostic.UIResources;

    class HpBanner : Panel
    {
        protected bool _isSolvorix;

        // constructors
        public HpBanner()
        {
            Height = 68;
            _isSolvorix = GetIsSolvorix();
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Marks the control for repaint, because the title is drawn only in OnPaint and is
                // not held by a child control.
                Invalidate();
                base.Text = value;
            }
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }

            set
            {
                base.Font = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.Default;

            // fill in the background
            Rectangle bgrect = ClientRectangle;
            // Above 400 pixels the gradient stops 400 pixels short of the right edge. For example,
            // at width 1000 it fills x 0 to 599, and the 468-wide banner image, drawn at x 532,
            // covers the right side. At 400 or less the gradient spans the whole width.
            if (ClientRectangle.Width > 400)
            {
                bgrect.Width = bgrect.Width - 400;
            }

            LinearGradientBrush backgroundBrush = new LinearGradientBrush(bgrect,
                                                    Color.FromArgb(189, 190, 191), Color.White,
                                                    LinearGradientMode.Horizontal);
            graphics.FillRectangle(backgroundBrush, bgrect);
            backgroundBrush.Dispose();

            // draw in the banner image
            Bitmap bannerImage = new Bitmap(GetType(), "images.ba_modemcheck.png");
            Bitmap hpImage = new Bitmap(bannerImage, new Size(468, Height));
            hpImage.MakeTransparent();
            graphics.DrawImage(hpImage, new Point(ClientRectangle.Width - hpImage.Width, 0));
            hpImage.Dispose();
            bannerImage.Dispose();

            // draw in the logo
            Bitmap logoImage = new Bitmap(GetType(), _isSolvorix ? "images.logo_CPQ.png" : "images.logo_HP.png");
            Bitmap scaledLogoImage = new Bitmap(logoImage, new Size(80, Height));
            graphics.DrawImage(scaledLogoImage, new Point(0,0));
            scaledLogoImage.Dispose();
            logoImage.Dispose();

            // draw the title
            int stringWidth = 5 * (int)graphics.MeasureString(Text, Font).Width/4;
            Rectangle stringRectangle = new Rectangle(80, 0, stringWidth, Height);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;
            graphics.DrawString(Text, Font, Brushes.Black, stringRectangle, stringFormat);
            stringFormat.Dispose();
        }

        protected bool GetIsSolvorix()
        {
            bool isSolvorix = false;
            try
            {
                ManagementScope scope = new ManagementScope();
                scope.Options.Impersonation = ImpersonationLevel.Impersonate;
                ObjectQuery query = new ObjectQuery("SELECT Model FROM Win32_ComputerSystem");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                ManagementObjectCollection collection = searcher.Get();
                ManagementObjectCollection.ManagementObjectEnumerator enumerator = collection.GetEnumerator();
                if (enumerator.MoveNext())
                {
                    // Only the first result is read, and the lower-cased model is matched on the
                    // substring "presario". A null Model value, or any WMI failure, throws into
                    // the catch below, which gives false.
                    string model = enumerator.Current.GetPropertyValue("Model").ToString().ToLower();
                    isSolvorix = model.Contains("presario");
                }
                enumerator.Dispose();
                collection.Dispose();
                searcher.Dispose();
            }
            catch
            {
                // defaults to the standard logo
                isSolvorix = false;
            }

            return isSolvorix;
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // The whole client area is invalidated because both the gradient width and the banner
            // image position depend on the current width.
            Invalidate(ClientRectangle);
        }
    }
}
