/*
 * Shows memory information on a DockPanel. It binds a localized label provider and four memory
 * providers in loadDictionary. When loaded, setMemLabel may rescale the displayed amount and swap
 * in a different label text. doPrint prints the panel. setMemLabel reads both the text box filled
 * by binding and the SystemInfoItems resource, so it relies on loadDictionary having set
 * Resources.Culture first.
 */
namespace SystemInfoFxControls {
    using System;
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
    /// Interaction logic for SIMemory.xaml
    /// </summary>
    public partial class SIMemory : DockPanel {
        public SIMemory() {
            InitializeComponent();
			loadDictionary();
        }

        public void load(object sender, RoutedEventArgs e) {
            // Runs after construction, when the bound memory text is expected to be present.
            setMemLabel();
        }

        public void loadDictionary() {
            try {
                clsSIData sidata = new clsSIData();
                CultureInfo ci = new CultureInfo(sidata.getAslLanguage());

                // setMemLabel reads SystemInfoItems later and relies on this static culture still
                // being set.
                SystemInfoFxControls.Properties.Resources.Culture = ci;
                XmlDocument systemInfoItems = new XmlDocument();
                systemInfoItems.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider siMemoryProvider = this.FindResource("Page_SIMemory") as XmlDataProvider;
                siMemoryProvider.Document = systemInfoItems;

                XmlDocument doc = new XmlDocument();
                // A failure here leaves all four memory providers unbound while the label provider
                // is already set.
                doc.Load("SystemInfoAA.xml");
                XmlDataProvider win32ComputerSystemProvider = this.FindResource("Win32_ComputerSystem") as XmlDataProvider;
                XmlDataProvider win32PhysicalMemoryArrayProvider = this.FindResource("Win32_PhysicalMemoryArray") as XmlDataProvider;
                XmlDataProvider win32PhysicalMemoryProvider = this.FindResource("Win32_PhysicalMemory") as XmlDataProvider;
                XmlDataProvider hpMemoryModuleProvider = this.FindResource("HP_MemoryModule") as XmlDataProvider;

                win32ComputerSystemProvider.Document = doc;
                win32PhysicalMemoryArrayProvider.Document = doc;
                win32PhysicalMemoryProvider.Document = doc;
                hpMemoryModuleProvider.Document = doc;
            } catch { }
        }

        public void doPrint(object sender, RoutedEventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            if (printDialog.ShowDialog() == true) {
                printDialog.PrintVisual(this, "SIMemory");
            }

        }

        public void setMemLabel() {
            try {
                // The parse uses the current thread culture. Empty or non-numeric text throws
                // FormatException, which is caught, so nothing changes.
                double memamount = Convert.ToDouble(txtMemory.Text);
                if (memamount < 1) {
                    // Values below 1 are scaled by 1024 and values of 1 or more are left as they
                    // are. For example, 0.5 becomes 512.
                    memamount = memamount * 1024;
                    txtMemory.Text = memamount.ToString();
                    XmlDocument systemInfoItems = new XmlDocument();
                    // The resource is reparsed on every call because no document is kept from
                    // loadDictionary.
                    systemInfoItems.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());
                    // The XPath is evaluated twice. If the node is absent, the label keeps its
                    // bound content even though the number has been scaled.
                    if (systemInfoItems.SelectSingleNode("SI_CATEGORIES/CATEGORY[@CategoryID='1']/SUBCATEGORY[@Key='SIComputer']/LABEL[@SIName='lblMemory']") != null)
                        lblMemory.Content = systemInfoItems.SelectSingleNode("SI_CATEGORIES/CATEGORY[@CategoryID='1']/SUBCATEGORY[@Key='SIComputer']/LABEL[@SIName='lblMemory']").InnerText;
                }
            } catch { }
        }
    }
}
