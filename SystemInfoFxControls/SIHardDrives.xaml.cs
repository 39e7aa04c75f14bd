/*
 * Shows physical and logical disk information on a DockPanel and launches disk maintenance tools.
 * loadDictionary binds two label providers to the localized SystemInfoItems document and three
 * disk providers to SystemInfoAA.xml, in that order. Each tool handler wraps Process.Start in an
 * empty catch, so a missing executable or a declined prompt is ignored, and doPrint sends the
 * panel to a printer.
 */
namespace SystemInfoFxControls {
    using System.Diagnostics;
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
    /// Interaction logic for SIHardDrives.xaml
    /// </summary>
    public partial class SIHardDrives : DockPanel {
        public SIHardDrives() {
            InitializeComponent();
            // Runs once per instance, so data is read at construction and is not refreshed later.
            loadDictionary();
        }

        public void loadDictionary() {
            try {
                clsSIData sidata = new clsSIData();
                CultureInfo ci = new CultureInfo(sidata.getAslLanguage());

                // This static culture setting is shared by every reader of the resource class in
                // the process.
                SystemInfoFxControls.Properties.Resources.Culture = ci;
                XmlDocument systemInfoItems = new XmlDocument();
                systemInfoItems.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider siHardDrivesProvider = this.FindResource("Page_SIHardDrives") as XmlDataProvider;
                XmlDataProvider siMasterProvider = this.FindResource("Page_SIMaster") as XmlDataProvider;
                siHardDrivesProvider.Document = systemInfoItems;
                siMasterProvider.Document = systemInfoItems;

                XmlDocument doc = new XmlDocument();
                // If this throws, the label providers are already bound but all three disk
                // providers remain without a document.
                doc.Load("SystemInfoAA.xml");

                XmlDataProvider win32DiskDriveProvider = this.FindResource("Win32_DiskDrive") as XmlDataProvider;
                XmlDataProvider hpDiskDriveProvider = this.FindResource("HP_DiskDrive") as XmlDataProvider;
                XmlDataProvider win32LogicalDiskProvider = this.FindResource("Win32_LogicalDisk") as XmlDataProvider;
                win32DiskDriveProvider.Document = doc;
                hpDiskDriveProvider.Document = doc;
                win32LogicalDiskProvider.Document = doc;
            } catch { }
        }

        public void getErrors(object sender, RoutedEventArgs e) {
            try {
                // The /r switch asks chkdsk to locate bad sectors and recover readable data. It
                // runs against the current drive because no volume is given.
                Process.Start("chkdsk.exe", "/r");
            } catch { }
        }

        public void getSpace(object sender, RoutedEventArgs e) {
            try {
                // Opens Disk Cleanup, defragmentation, and backup respectively in this and the
                // next two handlers, with no arguments passed.
                Process.Start("cleanmgr.exe");
            } catch { }
        }
        public void getDefrag(object sender, RoutedEventArgs e) {
            try {
                Process.Start("dfrgui.exe");
            } catch { }
        }
        public void getBackup(object sender, RoutedEventArgs e) {
            try {
                Process.Start("sdclt.exe");
            } catch { }
        }
        /// <summary>
        /// Prints the panel as one visual, titled SIHardDrives, and only after the dialog returns
        /// true.
        /// </summary>
        public void doPrint(object sender, RoutedEventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            if (printDialog.ShowDialog() == true) {
                printDialog.PrintVisual(this, "SIHardDrives");
            }
        }
    }
}
