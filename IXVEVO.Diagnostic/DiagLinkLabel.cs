using System;
using System.Windows.Forms;

namespace IXVEVO.Diagnostic
{
	/// <summary>
	/// An auto-sizing link label that runs the given handler when clicked.
	/// </summary>
	public class DiagLinkLabel : LinkLabel
	{
		public DiagLinkLabel(string text, EventHandler e)
		{
			Text = text;
			AutoSize = true;
            // A null handler throws here. This listens to Click, not LinkClicked.
            Click += new EventHandler(e.Invoke); 
		}
	}
}
