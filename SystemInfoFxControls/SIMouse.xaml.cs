using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Diagnostics;
using System.Xml;

using System.Globalization;

namespace SystemInfoFxControls
{
    /// <summary>
    /// Interaction logic for SIMouse.xaml
    /// </summary>
    public partial class SIMouse : DockPanel
    {
        public SIMouse()
        {
            InitializeComponent();
            // The dictionary is loaded in the constructor, so bindings have data before the panel
            // is first shown.
            loadDictionary();
        }

        public void loadDictionary()
        {
            try
            {
                clsSIData data = new clsSIData();


                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(data.getAslLanguage());
                // The culture must be set before SystemInfoItems is read, or the dictionary comes
                // back in the previous language.
                SystemInfoFxControls.Properties.Resources.Culture = ci;

                XmlDocument dictionaryDoc = new XmlDocument();
                dictionaryDoc.LoadXml(Properties.Resources.SystemInfoItems.ToString());

                //Get the root XAML element from the resources and set its data source to app, then we can start binding
                XmlDataProvider simouseProvider = this.FindResource("Page_SIMouse") as XmlDataProvider;
                XmlDataProvider simasterProvider = this.FindResource("Page_SIMaster") as XmlDataProvider;
                simouseProvider.Document = dictionaryDoc;
                simasterProvider.Document = dictionaryDoc;

                //and now get the SystemInfoAA.xml data for binding the XmlDataProvider
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external DTDs and entities in the report are not fetched.
                xmlDoc.XmlResolver = null;
                // The relative path depends on the process's current directory. If the file is
                // missing, the pointing-device provider stays empty.
                xmlDoc.Load("SystemInfoAA.xml");

                //Get the resources from the control
                XmlDataProvider win32PointingDeviceProvider = this.FindResource("Win32_PointingDevice") as XmlDataProvider;
                win32PointingDeviceProvider.Document = xmlDoc;
            }
            catch
            {
            }
        }

        public void getMouse(object sender, RoutedEventArgs e)
        {
            // The "@0" argument selects applet index 0 inside main.cpl. There is no try block
            // here, so a start failure escapes the handler.
            Process.Start("main.cpl", "@0");
        }

        public void doPrint(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog prt = new System.Windows.Controls.PrintDialog();
            prt.PageRangeSelection = PageRangeSelection.AllPages;
            // Lets the user enter a page range even though all pages are preselected.
            prt.UserPageRangeEnabled = true;

            // Display the dialog. This returns true if the user presses the Print button.
            if (prt.ShowDialog() == true)
            {
                prt.PrintVisual(this, "SIMouse");
            }
        }
    }
}
