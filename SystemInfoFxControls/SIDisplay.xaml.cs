/*
 * Shows monitor and video settings on a WPF DockPanel whose XmlDataProviders are declared as
 * resources in the XAML. The constructor builds the visual tree and then calls loadDictionary.
 * That method gives two label providers a localized document parsed from the SystemInfoItems
 * resource, and gives three data providers a document loaded from SystemInfoAA.xml. The remaining
 * handlers open the personalization Control Panel page or print the panel.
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
    /// Interaction logic for SIDisplay.xaml
    /// </summary>
    public partial class SIDisplay : DockPanel {
        public SIDisplay() {
            InitializeComponent();
            // Must come after InitializeComponent, because FindResource only finds the providers
            // once the XAML resources exist.
            loadDictionary();
        }

        public void loadDictionary() {
            try {
                clsSIData sidata = new clsSIData();
                CultureInfo ci = new CultureInfo(sidata.getAslLanguage());

                // Resources.Culture is static, so this culture applies to every later
                // SystemInfoItems read in the process, not just this panel.
                SystemInfoFxControls.Properties.Resources.Culture = ci;
                XmlDocument systemInfoItems = new XmlDocument();
                systemInfoItems.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                // The as casts yield null for a missing or mistyped key. The assignment below then
                // throws, and the empty catch silently skips every later step.
                XmlDataProvider siDisplayProvider = this.FindResource("Page_SIDisplay") as XmlDataProvider;
                XmlDataProvider siMasterProvider = this.FindResource("Page_SIMaster") as XmlDataProvider;
                siDisplayProvider.Document = systemInfoItems;
                siMasterProvider.Document = systemInfoItems;



                XmlDocument doc = new XmlDocument();
                // The path is relative to the current working directory. If this load fails, the
                // label providers keep their document but the three data providers stay empty.
                doc.Load("SystemInfoAA.xml");

                XmlDataProvider hpDesktopMonitorProvider = this.FindResource("HP_DesktopMonitor") as XmlDataProvider;
                XmlDataProvider win32DesktopMonitorProvider = this.FindResource("Win32_DesktopMonitor") as XmlDataProvider;
                XmlDataProvider win32VideoConfigurationProvider = this.FindResource("Win32_VideoConfiguration") as XmlDataProvider;
                hpDesktopMonitorProvider.Document = doc;
                win32DesktopMonitorProvider.Document = doc;
                win32VideoConfigurationProvider.Document = doc;
            } catch { }
        }

        public void getDisplay(object sender, RoutedEventArgs e) {
            // There is no try/catch here, so a failed start propagates to the click event.
            Process.Start("control.exe", "/name Microsoft.Personalization");
        }

        public void doPrint(object sender, RoutedEventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            // ShowDialog returns a nullable bool, so only an explicit OK prints; cancelling or
            // closing the dialog returns false.
            if (printDialog.ShowDialog() == true) {
                printDialog.PrintVisual(this, "SIDisplay");
            }
        }

    }
}
