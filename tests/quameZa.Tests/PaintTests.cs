using System.Drawing;
using quameZa;
using Xunit;

public class PaintTests : ScratchHost
{
    static Bitmap paint(System.Windows.Forms.Control control)
    {
        Bitmap bitmap = new Bitmap(control.Width, control.Height);
        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
        return bitmap;
    }

    [Fact]
    public void BannerPaintsLogoGradientTitleAndHeader()
    {
        HpBanner banner = new HpBanner { Width = 640, BackColor = Color.Red };
        Bitmap shot = paint(banner);
        Assert.Equal(68, shot.Height);
        // The logo (a blank white placeholder) covers the first 80 pixels.
        Assert.Equal(Color.White.ToArgb(), shot.GetPixel(40, 62).ToArgb());
        // The grey-to-white gradient runs to 400 pixels short of the right edge.
        Color early = shot.GetPixel(90, 62), late = shot.GetPixel(235, 62);
        Assert.InRange((int)early.R, 189, 230);
        Assert.True(late.R > early.R);
        // The header graphic's bottom-left colour is transparent: the panel shows through it.
        Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(500, 62).ToArgb());
        // The title is drawn in dark blue beside the logo.
        bool title = false;
        for (int x = 80; x < 240 && !title; x++)
            for (int y = 15; y < 55 && !title; y++)
            {
                Color c = shot.GetPixel(x, y);
                title = c.B > 100 && c.R < 60 && c.G < 60;
            }
        Assert.True(title);

        // Docked in a window of 400 pixels or less, the banner still paints: logo and title, no gradient.
        banner.Width = 400;
        Assert.Equal(Color.White.ToArgb(), paint(banner).GetPixel(40, 62).ToArgb());
    }

    [Fact]
    public void GrouperPaintsBorderTitleShadowAndKeepsMinimumSize()
    {
        Grouper grouper = new Grouper
        {
            Size = new Size(200, 100), BackColor = Color.White, BackgroundColor = Color.White,
            BorderColor = Color.Red, BorderThickness = 2F, RoundCorners = 10, ForeColor = Color.Black,
            GroupTitle = "Title", ShadowControl = true, ShadowColor = Color.Blue, ShadowThickness = 4
        };
        Bitmap shot = paint(grouper);
        Color border = shot.GetPixel(100, 0), shadow = shot.GetPixel(197, 50), inside = shot.GetPixel(100, 60);
        Assert.True(border.R > 150 && border.G < 100, "border " + border);
        Assert.True(shadow.B > 150 && shadow.R < 100, "shadow " + shadow);
        Assert.Equal(Color.White.ToArgb(), inside.ToArgb());
        bool title = false;
        for (int x = 5; x < 60 && !title; x++)
            for (int y = 4; y < 24 && !title; y++)
                title = shot.GetPixel(x, y).R < 100;
        Assert.True(title);

        grouper.Size = new Size(10, 10);
        Assert.Equal(new Size(GroupBoxConstants.MinControlWidth, GroupBoxConstants.MinControlHeight), grouper.Size);
    }
}
