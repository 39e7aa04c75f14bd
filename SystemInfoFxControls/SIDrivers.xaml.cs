/*
 * Shows driver and installed-software information on a DockPanel and offers shortcuts to related
 * system tools. loadDictionary binds three label providers to one localized document from the
 * SystemInfoItems resource. It also binds a driver data provider to SystemInfoAA.xml. Handlers
 * print the panel, open a help task through the HelpPane COM object, or launch the programs list
 * and the optional-features window.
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
    /// Interaction logic for SIDrivers.xaml
    /// </summary>
    public partial class SIDrivers : DockPanel {
        public SIDrivers() {
            InitializeComponent();
            // Any exception inside loadDictionary is swallowed, so construction succeeds even when
            // no provider gets a document.
            loadDictionary();
        }

        public void doPrint(object sender, RoutedEventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            if (printDialog.ShowDialog() == true) {
                printDialog.PrintVisual(this, "SIDrivers");
            }
        }

        public void loadDictionary() {
            try {
                clsSIData sidata = new clsSIData();
                CultureInfo ci = new CultureInfo(sidata.getAslLanguage());

                // The culture is set before the resource string is read, because SystemInfoItems
                // is looked up under Resources.Culture.
                SystemInfoFxControls.Properties.Resources.Culture = ci;
                XmlDocument systemInfoItems = new XmlDocument();
                systemInfoItems.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider siDriversProvider = this.FindResource("Page_SIDrivers") as XmlDataProvider;
                XmlDataProvider siInstalledProgramsProvider = this.FindResource("Page_SIInstalledPrograms") as XmlDataProvider;
                XmlDataProvider siMasterProvider = this.FindResource("Page_SIMaster") as XmlDataProvider;
                // All three label providers share one XmlDocument instance, so a change made
                // through one is seen by the others.
                siDriversProvider.Document = systemInfoItems;
				siInstalledProgramsProvider.Document = systemInfoItems;
				siMasterProvider.Document = systemInfoItems;



                XmlDocument doc = new XmlDocument();
                // If the file is missing, the catch leaves the driver provider unbound; the label
                // providers above already have their document.
                doc.Load("SystemInfoAA.xml");

                // A null result from the cast makes the next line throw, and the catch hides it.
                XmlDataProvider hpSystemDriverProvider = this.FindResource("HP_SystemDriver") as XmlDataProvider;

                hpSystemDriverProvider.Document = doc;
            } catch { }
        }

        public void getStart(object sender, RoutedEventArgs e) {
            // Creates a new HelpPane COM object on each click. getRunning passes the same task
            // string, so both buttons show the same topic.
            HxHelpPane hp = new HxHelpPaneClass();
            hp.DisplayTask("mshelp://windows/?id=d360ec81-0dd6-480f-a180-746dc6a12f00");
        }

        public void getRunning(object sender, RoutedEventArgs e) {
            HxHelpPane hp = new HxHelpPaneClass();
            hp.DisplayTask("mshelp://windows/?id=d360ec81-0dd6-480f-a180-746dc6a12f00");
        }

        public void getInstalled(object sender, RoutedEventArgs e) {
            try {
                // The empty catch means a failed launch gives the user no feedback.
                Process.Start("control.exe", "/name Microsoft.programsandfeatures");
            } catch { }
        }
        public void getFeatures(object sender, RoutedEventArgs e) {
            try {
                // Starting optionalfeatures.exe without a working directory relies on it being
                // found through the normal executable search.
                Process.Start("optionalfeatures.exe");
            } catch { }

        }
    }
}
