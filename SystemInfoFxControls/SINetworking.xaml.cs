/*
 * Fills the networking panel's XML data providers once the panel is built. The language-specific
 * label catalogue feeds the page and master providers, and SystemInfoAA.xml feeds
 * Win32_NetworkAdapterConfiguration. doPrint prints the panel as a single visual after the user
 * confirms the print dialog.
 */
using System.Xml;
using System.Windows;
using System.Windows.Data;

using System.Globalization;

namespace SystemInfoFxControls
{
	/// <summary>
	/// Interaction logic for SINetworking.xaml
	/// </summary>

	public partial class SINetworking : System.Windows.Controls.DockPanel
	{

		public SINetworking()
		{
			// The FindResource calls in loadDictionary need the resources this XAML load declares,
			// so this call comes first.
			this.InitializeComponent();
            loadDictionary();
		}

        public void loadDictionary()
        {
            try
            {
                clsSIData siData = new clsSIData();
                // A culture name CultureInfo does not know throws here, and the empty catch then
                // leaves every provider without a document.
                CultureInfo CI = new CultureInfo(siData.getAslLanguage());

                // Must be set before SystemInfoItems is read, or the catalogue comes back in the
                // default language.
                SystemInfoFxControls.Properties.Resources.Culture = CI;

                XmlDocument xmlRes = new XmlDocument();
                xmlRes.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider xmldpSINetworking = (XmlDataProvider)FindResource("Page_SINetworking");
                XmlDataProvider xmldpSIMaster = (XmlDataProvider)FindResource("Page_SIMaster");

                xmldpSINetworking.Document = xmlRes;
                xmldpSIMaster.Document = xmlRes;

                XmlDocument xmlSI = new XmlDocument();
                // No resolver, so a DTD or external entity that the file references is not
                // fetched.
                xmlSI.XmlResolver = null;

                // The label providers are already set by now, so a missing or malformed file only
                // leaves the adapter data empty.
                xmlSI.Load("SystemInfoAA.xml");

                XmlDataProvider xmldpWin32NetworkAdapterConfiguration = (XmlDataProvider)FindResource("Win32_NetworkAdapterConfiguration");
                xmldpWin32NetworkAdapterConfiguration.Document = xmlSI;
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

            // Printing happens only when the dialog returns true; "SINetworking" names the job.
            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(this, "SINetworking");
            }
        }
	}
}
