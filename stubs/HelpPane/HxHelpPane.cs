// Stand-in for the Windows help viewer's COM interop (HelpPane.HxHelpPane), which doesn't exist here.
// It hands the address to a program named HelpPane, found as Process.Start finds a program: here the
// stand-in script of that name beside it in bin/.
using System.Diagnostics;

namespace HelpPane
{
    public interface HxHelpPane
    {
        void DisplayTask(string bstrURL);
    }

    public class HxHelpPaneClass : HxHelpPane
    {
        public virtual void DisplayTask(string bstrURL)
        {
            Process.Start("HelpPane", "\"" + bstrURL + "\"");
        }
    }
}
