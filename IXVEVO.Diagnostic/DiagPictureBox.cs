/*
 * Picture box that sizes itself to its image, which comes either from a location string it loads
 * or from an Image passed in.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IXVEVO.Diagnostic
{
	/// <summary>
	/// An auto-sizing picture box.
	/// </summary>
	public class DiagPictureBox : PictureBox
	{
		public DiagPictureBox(string imageLocation)
		{
			ImageLocation = imageLocation;
			SizeMode = PictureBoxSizeMode.AutoSize;
		}

		public DiagPictureBox(Image image)
		{
			this.Image = image;
			this.SizeMode = PictureBoxSizeMode.AutoSize;
		}
	}
}
