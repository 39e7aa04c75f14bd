/*
 * Shows product identity details on a DockPanel. Tabs are shown or hidden depending on which
 * identifier boxes hold text. loadDictionary binds one label provider to the localized
 * SystemInfoItems document and two product providers to SystemInfoAA.xml. load, parseProd and
 * doPrint are event handlers that work on the controls after the data has been bound.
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
    /// Interaction logic for SIMellaDor.xaml
    /// </summary>
    public partial class SIMellaDor : DockPanel {
        public SIMellaDor() {
            InitializeComponent();
            // Runs before any load event, so the text boxes checked in load can already be filled
            // through the bound providers.
            loadDictionary();
        }

        /// <summary>
        /// The &amp;&amp; operators bind tighter than ||, so the Npc tab is hidden when any one of
        /// the three Cpc boxes has text. For example, a model number of X with the other boxes
        /// empty hides tabNpcServiceID. When all three boxes are empty, the three Cpc tabs are
        /// hidden instead.
        /// </summary>
        public void load(object sender, RoutedEventArgs e) {
            //Dynamically hide tabs

            if (this.txtcpcModelNumber.Text != null && this.txtcpcModelNumber.Text != "" ||
                this.txtCpcServiceID.Text != null && this.txtCpcServiceID.Text != "" ||
                this.txtCpcSoftwareBuild.Text != null && this.txtCpcSoftwareBuild.Text != "")
                this.tabNpcServiceID.Visibility = System.Windows.Visibility.Collapsed;
            else {
                this.tabCpcModelNumber.Visibility = System.Windows.Visibility.Collapsed;
                this.tabCpcServiceID.Visibility = System.Windows.Visibility.Collapsed;
                this.tabCpcSoftwareBuild.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public void loadDictionary() {
            try {
                clsSIData sidata = new clsSIData();
                // The culture name comes from clsSIData, and an unknown name makes the CultureInfo
                // constructor throw, which skips all binding.
                CultureInfo ci = new CultureInfo(sidata.getAslLanguage());

                SystemInfoFxControls.Properties.Resources.Culture = ci;
                XmlDocument systemInfoItems = new XmlDocument();
                systemInfoItems.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider siMellaDorProvider = this.FindResource("Page_SIMellaDor") as XmlDataProvider;
                siMellaDorProvider.Document = systemInfoItems;

                XmlDocument doc = new XmlDocument();
                // On failure only the label provider has been bound, so the product text boxes
                // stay empty and load will hide the Cpc tabs.
                doc.Load("SystemInfoAA.xml");
                XmlDataProvider win32ComputerSystemProductProvider = this.FindResource("Win32_ComputerSystemProduct") as XmlDataProvider;
                XmlDataProvider siHPProductInfoProvider = this.FindResource("SI_HPProductInfo") as XmlDataProvider;

                win32ComputerSystemProductProvider.Document = doc;
                siHPProductInfoProvider.Document = doc;
            } catch { }
        }

        public void doPrint(object sender, RoutedEventArgs e) {
            PrintDialog printDialog = new PrintDialog();
            printDialog.PageRangeSelection = PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;
            if (printDialog.ShowDialog() == true) {
                printDialog.PrintVisual(this, "SIMellaDor");
            }

        }

        public void parseProd(object sender, RoutedEventArgs e) {
            try {
                string tmpProdName = txtProdName.Text;
                // Cut the product name off at the first "("
                if (tmpProdName.Contains("(")) {
                    // The text is cut at the first bracket and any space before it is kept. For
                    // example, "Model 100 (ABC)" has the bracket at index 10 and length 15, so
                    // Remove(10, 5) leaves "Model 100 ". A null Text throws, which is caught.
                    txtProdName.Text = tmpProdName.Remove(tmpProdName.IndexOf("("), tmpProdName.Length - tmpProdName.IndexOf("("));
                }
            } catch { }
        }

    }

}
