/*
 * Fills the keyboard panel's XML data providers once the panel is built. The label catalogue in
 * the language clsSIData gives feeds the page and master providers, and SystemInfoAA.xml feeds
 * Win32_Keyboard. doPrint sends the panel to a printer chosen in a dialog.
 */
using System.Xml;
using System.Windows;
using System.Windows.Data;

using System.Globalization;

namespace SystemInfoFxControls
{
	/// <summary>
	/// Interaction logic for SIKeyboard.xaml
	/// </summary>

	public partial class SIKeyboard : System.Windows.Controls.DockPanel
	{

		public SIKeyboard()
		{
			// loadDictionary looks up resources declared in the XAML, so it can only follow this
			// call.
			this.InitializeComponent();
            loadDictionary();
		}

        public void loadDictionary()
        {
            try
            {
                clsSIData siData = new clsSIData();
                // If the language name is not a known culture, the constructor throws and the
                // empty catch leaves all three providers empty.
                CultureInfo CI = new CultureInfo(siData.getAslLanguage());

                // Must precede reading SystemInfoItems, which returns the text for the current
                // resource culture.
                SystemInfoFxControls.Properties.Resources.Culture = CI;

                XmlDocument xmlRes = new XmlDocument();
                xmlRes.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider xmldpSIKeyboard = (XmlDataProvider)FindResource("Page_SIKeyboard");
                XmlDataProvider xmldpSIMaster = (XmlDataProvider)FindResource("Page_SIMaster");

                xmldpSIKeyboard.Document = xmlRes;
                xmldpSIMaster.Document = xmlRes;

                XmlDocument xmlSI = new XmlDocument();
                xmlSI.XmlResolver = null;

                // A relative file name, read from the current directory; a missing file leaves
                // only Win32_Keyboard without a document.
                xmlSI.Load("SystemInfoAA.xml");

                XmlDataProvider xmldpWin32Keyboard = (XmlDataProvider)FindResource("Win32_Keyboard");
                xmldpWin32Keyboard.Document = xmlSI;
            }

            catch
            {
            }
        }

        public void doPrint(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.PageRangeSelection = System.Windows.Controls.PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;

            // PrintVisual sends the whole panel as a single visual under the job name
            // "SIKeyboard".
            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(this, "SIKeyboard");
            }
        }
	}
}
