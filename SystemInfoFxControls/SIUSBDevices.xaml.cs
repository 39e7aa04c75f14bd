/*
 * Shows USB device details on a DockPanel. The constructor calls loadDictionary, which binds a
 * label provider to the localized SystemInfoItems document and a device provider to
 * SystemInfoAA.xml. doPrint prints the panel.
 */
namespace SystemInfoFxControls {
    using System.Windows;
    using System.Windows.Controls;
    using System.Globalization;
    using System.Xml;
    using System.Windows.Data;
    using System.Windows.Resources;
    using System.Windows.Markup;
    using HelpPane;
    using System.Web;
    using SystemInfoFxControls.Properties;

    /// <summary>
    /// Interaction logic for SIUSBDevices.xaml
    /// </summary>
    public partial class SIUSBDevices : DockPanel {
        public SIUSBDevices() {
            InitializeComponent();
            // Runs once at construction, and its failures are swallowed, so the panel may show
            // unbound fields.
            loadDictionary();
        }

        public void loadDictionary() {
            try {
                clsSIData sidata = new clsSIData();
                CultureInfo ci = new CultureInfo(sidata.getAslLanguage());

                // Static setting, so it changes the culture for every later read of the resource
                // class.
                SystemInfoFxControls.Properties.Resources.Culture = ci;
                XmlDocument systemInfoItems = new XmlDocument();
                systemInfoItems.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider siUSBDevicesProvider = this.FindResource("Page_SIUSBDevices") as XmlDataProvider;
                siUSBDevicesProvider.Document = systemInfoItems;



                XmlDocument doc = new XmlDocument();
                // If this load fails, only the label provider has a document.
                doc.Load("SystemInfoAA.xml");

                XmlDataProvider hpUSBDeviceProvider = this.FindResource("HP_USBDevice") as XmlDataProvider;
                hpUSBDeviceProvider.Document = doc;
            } catch { }
        }

        public void doPrint(object sender, RoutedEventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            // Prints the panel only when the user confirms the dialog.
            if (printDialog.ShowDialog() == true) {
                printDialog.PrintVisual(this, "SIUSBDevices");
            }

        }
	}
}
