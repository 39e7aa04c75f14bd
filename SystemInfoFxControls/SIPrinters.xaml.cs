/*
 * Shows printer details on a DockPanel. The constructor calls loadDictionary, which binds a label
 * provider to the localized SystemInfoItems document and a printer provider to SystemInfoAA.xml.
 * doPrint prints the panel, and load is an empty handler.
 */
namespace SystemInfoFxControls {
    using System.Windows;
    using System.Windows.Controls;
    using System.Globalization;
    using System.Windows.Data;
    using System.Xml;
    using HelpPane;
    using System.Web;
    using SystemInfoFxControls.Properties;

    /// <summary>
    /// Interaction logic for SIPrinters.xaml
    /// </summary>
    public partial class SIPrinters : DockPanel {
        public SIPrinters() {
            InitializeComponent();
            loadDictionary();
        }

        /// <summary>
        /// Empty, so attaching it to an event has no effect.
        /// </summary>
        public void load(object sender, RoutedEventArgs e) {
        }

        public void loadDictionary() {
            try {

                clsSIData sidata = new clsSIData();
                // An invalid culture name from clsSIData throws, and the catch then skips every
                // binding.
                CultureInfo ci = new CultureInfo(sidata.getAslLanguage());

                SystemInfoFxControls.Properties.Resources.Culture = ci;
                XmlDocument systemInfoItems = new XmlDocument();
                systemInfoItems.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider siPrintersProvider = this.FindResource("Page_SIPrinters") as XmlDataProvider;
				siPrintersProvider.Document = systemInfoItems;



				XmlDocument doc = new XmlDocument();
                // Read from the current working directory. On failure the printer provider keeps
                // no document.
                doc.Load("SystemInfoAA.xml");

				XmlDataProvider win32PrinterProvider = this.FindResource("Win32_Printer") as XmlDataProvider;
				win32PrinterProvider.Document = doc;


            } catch { }
        }

        public void doPrint(object sender, RoutedEventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            // A nullable bool result means only OK prints.
            if (printDialog.ShowDialog() == true) {
                printDialog.PrintVisual(this, "SIPrinters");
            }
        }




    }
}
