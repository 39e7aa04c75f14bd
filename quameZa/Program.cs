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
			// The banner's client area must stay wider than 400, whatever the frame takes.
			form.MinimumSize = new System.Drawing.Size(401 + form.Width - form.ClientSize.Width, 0);
			// Mono leaves the minimum to the window manager; without one, a resize from outside goes below it.
			form.Resize += delegate { form.Width = Math.Max(form.Width, form.MinimumSize.Width); };
			form.Controls.Add(new HpBanner { Dock = DockStyle.Top });
			Application.Run(form);
		}
	}
}
