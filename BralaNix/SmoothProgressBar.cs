using System.Drawing;
using System.Windows.Forms;

namespace BralaNix
{
    /// <summary>
    /// A progress bar filled with one flat colour, ProgressBarColor, from the left up to Value.
    /// </summary>
    public class SmoothProgressBar : UserControl
    {
        private int iMinimum = 0;
        private int iMaximum = 100;
        private int iValue = 0;
        private Color clrProgressBar = Color.Blue;

        public SmoothProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Minimum
        {
            get { return iMinimum; }
            set { iMinimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return iMaximum; }
            set { iMaximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return iValue; }
            set { iValue = value; Invalidate(); }
        }

        public Color ProgressBarColor
        {
            get { return clrProgressBar; }
            set { clrProgressBar = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (iMaximum <= iMinimum)
            {
                return;
            }
            // The value is kept inside Minimum..Maximum only for painting, so the designer may set
            // the three in any order.
            int iShown = System.Math.Max(iMinimum, System.Math.Min(iMaximum, iValue));
            int iWidth = (int)((long)(iShown - iMinimum) * ClientSize.Width / (iMaximum - iMinimum));
            using (SolidBrush brush = new SolidBrush(clrProgressBar))
            {
                e.Graphics.FillRectangle(brush, 0, 0, iWidth, ClientSize.Height);
            }
        }
    }
}
