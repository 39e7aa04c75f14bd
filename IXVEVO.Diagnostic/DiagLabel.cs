using System.Windows.Forms;

namespace IXVEVO.Diagnostic
{
	/// <summary>
	/// A label that fixes the 3 things that were wrong with the standard label.
	///     1. Padding adds space on left only. Remove it.
	///     2. Autosize defaults to false. I found I almost always wanted autosize.
	///     3. Margin incorrectly defaults to 3 on all sides. I found I almost always wanted 0px.
	///     
	///     Combining the three point above, made it confusing when a margin or padding is 
	///     specified. This is consistent and easier to work with.
	/// </summary>
	public class DiagLabel : Label
	{
		/// <summary>
		/// Sets AutoSize and clears Padding and Margin so spacing comes only from what the caller
		/// sets.
		/// </summary>
		public DiagLabel(string text)
		{
			Text = text;
			AutoSize = true;
			Padding = new Padding(0);
			Margin = new Padding(0);
		}
	}
}
