using System;
using System.Windows.Forms;

namespace IXVEVO.Diagnostic
{
    /// <summary>
    /// An auto-sizing button that runs the given handler when clicked.
    /// </summary>
    public class DiagButton : Button
    {
        /// <summary>
        /// The handler is wrapped by its Invoke method, so a null handler throws here.
        /// </summary>
        public DiagButton(String text, EventHandler e)
        {
            Text = text;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Click += new EventHandler(e.Invoke);
        }
    }
}
