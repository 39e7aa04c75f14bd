// Stand-in for the Windows help viewer's COM interop (HelpPane.HxHelpPane), which doesn't exist here.
// It hands the address to the stand-in script HelpPane that lies beside this assembly in bin/, whatever the
// current folder.
using System.Diagnostics;
using System.IO;

namespace HelpPane
{
    public interface HxHelpPane
    {
        void DisplayTask(string bstrURL);
    }

    public class HxHelpPaneClass : HxHelpPane
    {
        public void DisplayTask(string bstrURL)
        {
            Process.Start(Path.Combine(Path.GetDirectoryName(typeof(HxHelpPaneClass).Assembly.Location), "HelpPane"), "\"" + bstrURL + "\"");
        }
    }
}
