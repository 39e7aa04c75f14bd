/*
 * Shows the Windows version page. The constructor builds the XAML and calls loadDictionary.
 * loadDictionary points the page and master label providers at the SystemInfoItems catalogue for
 * the culture clsSIData picks, and points the Win32_OperatingSystem provider at SystemInfoAA.xml.
 * When load runs, setLanguageCountry replaces the raw values in txtLanguage and txtCountry with
 * display names from the catalogue's Master category. The remaining handlers print the panel or
 * start Windows tools.
 */
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Xml;
using System.Windows;
using System.Windows.Data;

using SystemInfoFxControls.Properties;

namespace SystemInfoFxControls {
	/// <summary>
	/// Interaction logic for SIWindows.xaml
	/// </summary>

	public partial class SIWindows : System.Windows.Controls.DockPanel {

		public SIWindows() {
			this.InitializeComponent();
            loadDictionary();
		}

        /// <summary>
        /// setLanguageCountry reads txtLanguage and txtCountry as they are at call time, so it only
        /// translates values already in the boxes.
        /// </summary>
        public void load(object sender, RoutedEventArgs e)
        {
            setLanguageCountry();
        }

        public void loadDictionary()
        {
            try
            {
                clsSIData siData = new clsSIData();
                CultureInfo CI = new CultureInfo(siData.getAslLanguage());

                // Resources.Culture is static, so this choice applies to later catalogue reads by
                // every page until something sets it again; setLanguageCountry later sets it to
                // the thread culture.
                SystemInfoFxControls.Properties.Resources.Culture = CI;

                XmlDocument xmlRes = new XmlDocument();
                xmlRes.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider xmldpSIWindows = (XmlDataProvider)FindResource("Page_SIWindows");
                XmlDataProvider xmldpSIMaster = (XmlDataProvider)FindResource("Page_SIMaster");

                xmldpSIWindows.Document = xmlRes;
                xmldpSIMaster.Document = xmlRes;

                XmlDocument xmlSI = new XmlDocument();
                xmlSI.XmlResolver = null;

                // Relative path, resolved against the current directory; if loading fails, the
                // catch leaves Win32_OperatingSystem unchanged while the label providers keep the
                // catalogue already set.
                xmlSI.Load("SystemInfoAA.xml");

                XmlDataProvider xmldpWin32OperatingSystem = (XmlDataProvider)FindResource("Win32_OperatingSystem");
                xmldpWin32OperatingSystem.Document = xmlSI;
            }

            catch
            {
            }
        }
				
		public void doPrint(object sender,RoutedEventArgs e)
		{
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.PageRangeSelection                  = System.Windows.Controls.PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled                = true;

            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(this, "SIWindows");
            }
		}

        /// <summary>
        /// Each box is translated only when its exact text equals some LABEL's SIName under the
        /// matching subcategory: SIMapping for the language and SICountries for the country. That
        /// LABEL's text then replaces the box text, and any unmatched value stays as it is.
        /// </summary>
        public void setLanguageCountry()
        {
            try
            {
                string Language = txtLanguage.Text;
                string Country = txtCountry.Text;

                Thread      CThread = Thread.CurrentThread;

                // Uses the thread culture itself here rather than the language getAslLanguage maps it
                // to, so the display names for the language and country come from the current culture.
                SystemInfoFxControls.Properties.Resources.Culture = CThread.CurrentCulture;

                XmlDocument xmlRes = new XmlDocument();
                xmlRes.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                // The language lookup runs before the country lookup, and one catch wraps both, so
                // an exception in either skips whatever follows it.
                if (xmlRes.SelectSingleNode("SI_CATEGORIES/CATEGORY[@Name='Master']/SUBCATEGORY[@Key='SIMapping']/LABEL[@SIName='" + Language + "']") != null)
                {
                    txtLanguage.Text = xmlRes.SelectSingleNode("SI_CATEGORIES/CATEGORY[@Name='Master']/SUBCATEGORY[@Key='SIMapping']/LABEL[@SIName='" + Language + "']").InnerText;
                }

                if (xmlRes.SelectSingleNode("SI_CATEGORIES/CATEGORY[@Name='Master']/SUBCATEGORY[@Key='SICountries']/LABEL[@SIName='" + Country + "']") != null)
                {
                    txtCountry.Text = xmlRes.SelectSingleNode("SI_CATEGORIES/CATEGORY[@Name='Master']/SUBCATEGORY[@Key='SICountries']/LABEL[@SIName='" + Country + "']").InnerText;
                }
            }

            catch
            {
            }           

        }

        /// <summary>
        /// These launchers have no catch, so an exception from Process.Start reaches the caller of
        /// the event.
        /// </summary>
        public void getWinProp(object sender, RoutedEventArgs e)
        {
            Process.Start("control.exe", "system");
        }

        public void getControl(object sender, RoutedEventArgs e)
        {
            Process.Start("control.exe");
        }

        public void getReport(object sender, RoutedEventArgs e)
        {
            Process.Start("wercon.exe");
        }

        public void getVersion(object sender, RoutedEventArgs e)
        {
            Process.Start("winver.exe");
        }
    }
}
