using System;
using System.Windows.Forms;
using quameZa.Properties;

namespace quameZa
{
	internal static class Program
	{
		/// <summary>
		/// Opens a form with the banner across its top; the banner needs a width above 400.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			Form form = new Form();
			form.Text = Resources.strFormText;
			form.Width = 640;
			form.Controls.Add(new HpBanner { Dock = DockStyle.Top });
			Application.Run(form);
		}
	}
}
