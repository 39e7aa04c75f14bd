/*
 * Shows optical drive details on a DockPanel. The constructor calls loadDictionary, which binds
 * one label provider to the localized SystemInfoItems document and one drive provider to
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
    /// Interaction logic for SIOpticalDrives.xaml
    /// </summary>
    public partial class SIOpticalDrives : DockPanel {
        public SIOpticalDrives() {
            InitializeComponent();
            // Every exception in loadDictionary is swallowed, so a failed load shows as empty
            // fields.
            loadDictionary();
        }

        public void loadDictionary() {
            try {
                clsSIData sidata = new clsSIData();
                CultureInfo ci = new CultureInfo(sidata.getAslLanguage());

                // Set before reading SystemInfoItems so the resource lookup uses this culture. The
                // setting is static and shared.
                SystemInfoFxControls.Properties.Resources.Culture = ci;
                XmlDocument systemInfoItems = new XmlDocument();
                systemInfoItems.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider siOpticalDrivesProvider = this.FindResource("Page_SIOpticalDrives") as XmlDataProvider;
				siOpticalDrivesProvider.Document = systemInfoItems;



                XmlDocument doc = new XmlDocument();
                // A missing or malformed file throws here, leaving only the label provider bound.
                doc.Load("SystemInfoAA.xml");

                XmlDataProvider win32CDROMDriveProvider = this.FindResource("Win32_CDROMDrive") as XmlDataProvider;
				win32CDROMDriveProvider.Document = doc;

            } catch { }
        }

        public void doPrint(object sender, RoutedEventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            // Printing happens only when the dialog returns true.
            if (printDialog.ShowDialog() == true) {
                printDialog.PrintVisual(this, "SIOpticalDrives");
            }

        }
	}
}
