/*
 * Shows the computer summary page and its actions. The constructor builds the XAML and then calls
 * loadDictionary. loadDictionary parses the SystemInfoItems catalogue in the culture clsSIData
 * picks and gives that one XmlDocument to the page and master label providers. It then loads
 * SystemInfoAA.xml once and gives that single document to the four Win32 and HP data providers.
 * setMemLabel multiplies a memory figure below 1 by 1024 and swaps in the catalogue's lblMemory
 * text, doPrint prints the panel, and the remaining handlers start Windows tools.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Windows;
using System.Windows.Data;

using SystemInfoFxControls.Properties;

namespace SystemInfoFxControls
{
	/// <summary>
	/// Interaction logic for SIComputer.xaml
	/// </summary>

	public partial class SIComputer : System.Windows.Controls.DockPanel
	{
		public SIComputer()
		{
			this.InitializeComponent();
            loadDictionary();
		}

        public void load(object sender, RoutedEventArgs e)
        {
        }

        public void loadDictionary()
        {
            try
            {
                // getAslLanguage supplies the culture name; if it is not a valid culture, the
                // CultureInfo constructor throws and the catch below leaves every provider
                // untouched.
                clsSIData siData = new clsSIData();
                CultureInfo CI = new CultureInfo(siData.getAslLanguage());

                // Sets the culture before reading SystemInfoItems, so the catalogue is loaded in
                // the language getAslLanguage picks for the current culture.
                SystemInfoFxControls.Properties.Resources.Culture = CI;

                XmlDocument xmlRes = new XmlDocument();
                xmlRes.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider xmldpSIComputer = (XmlDataProvider)FindResource("Page_SIComputer");
                XmlDataProvider xmldpSIMaster = (XmlDataProvider)FindResource("Page_SIMaster");

                xmldpSIComputer.Document = xmlRes;
                xmldpSIMaster.Document = xmlRes;

                XmlDocument xmlSI = new XmlDocument();
                // With no resolver, DTDs or external entities named in the file are not fetched.
                xmlSI.XmlResolver = null;

                // Relative path, resolved against the current directory; if the file is missing or
                // malformed, the catch skips the four data providers while the two label providers
                // keep the catalogue already set.
                xmlSI.Load("SystemInfoAA.xml");

                XmlDataProvider xmldpHPConfiguration = (XmlDataProvider)FindResource("HP_Configuration");
                XmlDataProvider xmldpWin32Processor = (XmlDataProvider)FindResource("Win32_Processor");
                XmlDataProvider xmldpWin32ComputerSystem = (XmlDataProvider)FindResource("Win32_ComputerSystem");
                XmlDataProvider xmldpWin32LogicalDisk = (XmlDataProvider)FindResource("Win32_LogicalDisk");

                xmldpHPConfiguration.Document = xmlSI;
                xmldpWin32Processor.Document = xmlSI;
                xmldpWin32ComputerSystem.Document = xmlSI;
                xmldpWin32LogicalDisk.Document = xmlSI;
            }

            catch
            {
            }
        }

        public void doPrint(object sender,RoutedEventArgs e)
		{
			System.Windows.Controls.PrintDialog	printDialog  = new System.Windows.Controls.PrintDialog();
            printDialog.PageRangeSelection                   = System.Windows.Controls.PageRangeSelection.AllPages;
			printDialog.UserPageRangeEnabled                 = true;

            // ShowDialog returns a nullable bool, so only an explicit confirm prints; cancelling
            // or closing gives false.
            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(this, "SIComputer");
            }
		}

        public void setMemLabel(object sender, RoutedEventArgs e)
        {
            try
            {
                double dblMemory = Convert.ToDouble(txtMemory.Text);

                // Only values under 1 change: 0.5 becomes 512 and the label switches to the
                // catalogue text, while 1 or more is left alone.
                if (dblMemory < 1)
                {
                    dblMemory *= 1024;
                    txtMemory.Text = dblMemory.ToString();

                    XmlDocument xmlRes = new XmlDocument();

                    xmlRes.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                    // The label changes only when the catalogue has this LABEL node; otherwise the
                    // number is rescaled but the old label stays.
                    if (xmlRes.SelectSingleNode("SI_CATEGORIES/CATEGORY[@CategoryID='1']/SUBCATEGORY[@Key='SIComputer']/LABEL[@SIName='lblMemory']") != null)
                    {
                        lblMemory.Content = xmlRes.SelectSingleNode("SI_CATEGORIES/CATEGORY[@CategoryID='1']/SUBCATEGORY[@Key='SIComputer']/LABEL[@SIName='lblMemory']").InnerText;
                    }
                }
            }

            catch
            {
            }
        }

        public void getSysInfo(object sender, RoutedEventArgs e)
        {
            Process.Start("MsInfo32.exe", "/categories +Apps");
        }

        public void ChangeName(object sender, RoutedEventArgs e)
        {
            Process.Start("sysdm.cpl");
        }

        public void getEase(object sender, RoutedEventArgs e)
        {
            Process.Start("utilman.exe");
        }
	}
}
