/*
 * Shows the system board page. The constructor builds the XAML and then runs loadDictionary, so
 * FindResource also sees any resources the page's XAML declares. loadDictionary points the page
 * and master label providers at the SystemInfoItems catalogue for the culture clsSIData picks, and
 * points the Win32_BaseBoard provider at SystemInfoAA.xml. getHardware starts Device Manager, and
 * doPrint prints the panel.
 */
using System.Diagnostics;
using System.Xml;
using System.Windows;
using System.Windows.Data;

using System.Globalization;

using SystemInfoFxControls;

namespace SystemInfoFxControls
{
	/// <summary>
	/// Interaction logic for SISystemBoard.xaml
	/// </summary>

	public partial class SISystemBoard : System.Windows.Controls.DockPanel
	{

		public SISystemBoard()
		{
			this.InitializeComponent();
            loadDictionary();
		}

		public void getHardware(object sender,RoutedEventArgs e)
		{
			try
			{
                // If starting Device Manager fails, the exception is swallowed and the click has
                // no effect.
                Process.Start("devmgmt.msc");
            }
			
			catch
			{
			}
		}

        public void loadDictionary()
        {
            try
            {
                clsSIData siData = new clsSIData();
                // An invalid culture name makes the CultureInfo constructor throw, and the catch
                // then leaves all three providers as they were.
                CultureInfo CI = new CultureInfo(siData.getAslLanguage());

                // Sets the culture before reading the catalogue, so the board page labels use the
                // language getAslLanguage picks for the current culture.
                SystemInfoFxControls.Properties.Resources.Culture = CI;

                XmlDocument xmlRes = new XmlDocument();
                xmlRes.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

                XmlDataProvider xmldpSISystemBoard = (XmlDataProvider)FindResource("Page_SISystemBoard");
                XmlDataProvider xmldpSIMaster = (XmlDataProvider)FindResource("Page_SIMaster");

                xmldpSISystemBoard.Document = xmlRes;
                xmldpSIMaster.Document = xmlRes;

                XmlDocument xmlSI = new XmlDocument();
                // With no resolver, DTDs or external entities named in the file are not fetched.
                xmlSI.XmlResolver = null;

                // Relative path, resolved against the current directory; if loading fails,
                // Win32_BaseBoard keeps its old document while the two label providers keep the
                // catalogue already set.
                xmlSI.Load("SystemInfoAA.xml");

                XmlDataProvider xmldpWin32BaseBoard = (XmlDataProvider)FindResource("Win32_BaseBoard");

                xmldpWin32BaseBoard.Document = xmlSI;

            }

            catch
            {
            }
        }

        public void doPrint(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog printDialog = new System.Windows.Controls.PrintDialog();
            printDialog.PageRangeSelection = System.Windows.Controls.PageRangeSelection.AllPages;
            printDialog.UserPageRangeEnabled = true;

            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(this, "SISystemBoard");
            }
        }
	}
}
