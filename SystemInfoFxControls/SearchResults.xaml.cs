/*
 * Builds a tabbed set of result pages for a search string. doSearch takes the dsAssetAgent dataset
 * from HttpRuntime.Cache under the key SIData, loading and caching it on first use. It finds
 * AAResults rows whose Value contains the text and maps each row's Class and AAProperty through
 * the SIPages table to page keys; it also takes SIPages rows whose Label contains the text. Each
 * page key yields one tab: addPages creates the matching control and addSiObject wraps it in a tab
 * on tabSearch. If tabSearch is still empty afterwards, a No Results tab is added.
 */
using System;
using System.Data;
using System.Web;
using System.Windows;

namespace SystemInfoFxControls
{
	/// <summary>
	/// Interaction logic for SearchResults.xaml
	/// </summary>

	public partial class SearchResults : System.Windows.Controls.DockPanel
	{
		public SearchResults()
		{
			this.InitializeComponent();
		}

        void load(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// No expiration is passed, so the entry stays until the cache removes it, and later
        /// searches reuse this same dataset instance.
        /// </summary>
        void addCache(dsAssetAgent ds)
        {
            HttpRuntime.Cache.Insert("SIData", ds);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a DataTable filter string literal,
        /// e.g. it's becomes it''s; null stays null.
        /// </summary>
        string escapeFilter(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Escapes quotes first, then brackets each wildcard or bracket, e.g. a[1]* becomes
        /// a[[]1[]][*].
        /// </summary>
        string escapeLike(string strValue)
        {
            // For a LIKE pattern: wildcards and brackets in the text are matched as themselves
            // inside brackets, after the quotes are doubled.
            return strValue == null ? null : System.Text.RegularExpressions.Regex.Replace(escapeFilter(strValue), @"[*%\[\]]", "[$0]");
        }

        /// <summary>
        /// A null search text makes escapeLike return null, so both patterns become '%%', which
        /// matches every row with a non-null Value or Label. Tabs already on tabSearch are not
        /// cleared, so repeated calls add to them.
        /// </summary>
        public void doSearch(string strSearchText)
        {
            dsAssetAgent dsAA = new dsAssetAgent();

            // A cache hit skips loadAAResults and loadProperties entirely, so the data is whatever
            // the first search loaded.
            dsAssetAgent dsCache = (dsAssetAgent)HttpRuntime.Cache.Get("SIData");

            if (dsCache == null)
            {
                dsAA.loadAAResults();
                dsAA.loadProperties();

                addCache(dsAA);
            }

            else
            {
                dsAA = dsCache;
            }

            // LIKE with a pattern on both sides matches the search text anywhere in Value. Single
            // quotes are doubled so that text such as O'Brien stays inside the filter's string
            // literal, and *, %, [ and ] in the text match only themselves.
            DataRow[] drResults = dsAA.Tables["AAResults"].Select("Value Like '%" + escapeLike(strSearchText) + "%'");
            // siPages records each page key already shown and i counts the entries, so one page
            // yields one tab even when many rows, or both passes, point at it.
            string[] siPages = new string[500];
            int i = 0;
            string strClass;
            string strProperty;
            DataRow[] drProperties;

            foreach (DataRow drRow in drResults)
            {
                strClass = (string)drRow["Class"];
                strProperty = (string)drRow["AAProperty"];

                // Finds every SIPages row for this class and property pair, e.g. Class
                // Win32_Processor with AAProperty Name; escapeFilter keeps quotes in either value
                // inside the literals.
                drProperties = dsAA.Tables["SIPages"].Select("Class = '" + escapeFilter(strClass) + "' and AAProperty ='" + escapeFilter(strProperty) + "'");

                foreach (DataRow drPage in drProperties)
                {
                    if (!isInserted((string)drPage["Page"], siPages))
                    {
                        addPages((string)drPage["Page"], (string)drPage["PageName"]);

                        // The key is recorded whether or not addPages has a case for it, so an
                        // unknown key is never tried twice.
                        siPages[i] = (string)drPage["Page"];

                        i++;
                    }
                }
            }

            // The second pass matches the text against SIPages labels, so a page can appear even
            // when no AAResults value matches; pages found in the first pass are not added again.
            DataRow[] drLabels = dsAA.Tables["SIPages"].Select("Label Like '%" + escapeLike(strSearchText) + "%'");

            foreach (DataRow drRow in drLabels)
            {
                if (!isInserted((string)drRow["Page"], siPages))
                {
                    addPages((string)drRow["Page"], (string)drRow["PageName"]);

                    siPages[i] = (string)drRow["Page"];

                    i++;
                }
            }

            // Counts all tabs, including any from earlier calls, so the placeholder is added only
            // when the tab control is empty overall.
            if (tabSearch.Items.Count == 0)
            {
                System.Windows.Controls.TabItem siNoResult = new System.Windows.Controls.TabItem();

                siNoResult.Header  = "No Results";
                siNoResult.Content = "Your search did not produce any results.";

                tabSearch.Items.Add(siNoResult);
            }
        }


        /// <summary>
        /// Linear scan over every slot, unused null ones included; string == compares by value, so
        /// the match is exact and case-sensitive.
        /// </summary>
        bool isInserted(string strPage, string[] siPages)
        {
            bool boolInserted = false;

            for (int i = 0; i < siPages.Length; i++)
            {
                if (strPage == siPages[i])
                {
                    boolInserted = true;
                    break;
                }
            }

            return boolInserted;
        }

        /// <summary>
        /// Maps a page key from SIPages to a new instance of its control. Keys and class names
        /// differ in places: SIMemoryRAM builds SIMemory and SIBIOS builds SIBios. A key with no
        /// case adds nothing. Each new control runs its own constructor, which for pages such as
        /// SIComputer loads its XML data at once.
        /// </summary>
        void addPages(string strPage, string strPageName)
        {
            switch (strPage)
            {
                /*
                 * Computer
                */

                case "SIComputer":

                    SIComputer siComputer = new SIComputer();

                    addSiObject(siComputer, strPageName);

                    break;

                case "SIMellaDor":

                    SIMellaDor siMellaDor = new SIMellaDor();

                    addSiObject(siMellaDor, strPageName);

                    break;


                /*
                 * Windows
                 */

                case "SIWindows":

                    SIWindows siWindows = new SIWindows();

                    addSiObject(siWindows, strPageName);

                    break;


                /*
                 * Hardware
                 */

                case "SIProcessor":

                    SIProcessor siProcessor = new SIProcessor();

                    addSiObject(siProcessor, strPageName);

                    break;

                case "SISystemBoard":

                    SISystemBoard siSysBoard = new SISystemBoard();

                    addSiObject(siSysBoard, strPageName);

                    break;

                case "SIBIOS":

                    SIBios siBIOS = new SIBios();

                    addSiObject(siBIOS, strPageName);

                    break;

                case "SIMemoryRAM":

                    SIMemory siMemory = new SIMemory();

                    addSiObject(siMemory, strPageName);

                    break;

                case "SIHardDrives":

                    SIHardDrives siHardDrives = new SIHardDrives();

                    addSiObject(siHardDrives, strPageName);

                    break;

                case "SIOpticalDrives":

                    SIOpticalDrives siOpticalDrives = new SIOpticalDrives();

                    addSiObject(siOpticalDrives, strPageName);

                    break;

                case "SIDisplay":

                    SIDisplay siDisplay = new SIDisplay();

                    addSiObject(siDisplay, strPageName);

                    break;


                /*
                 * Devices
                */

                case "SIKeyboard":

                    SIKeyboard siKeyboard = new SIKeyboard();

                    addSiObject(siKeyboard, strPageName);

                    break;

                case "SIMouse":

                    SIMouse siMouse = new SIMouse();

                    addSiObject(siMouse, strPageName);

                    break;

                case "SIPrinters":

                    SIPrinters siPrinters = new SIPrinters();

                    addSiObject(siPrinters, strPageName);

                    break;

                case "SINetworking":

                    SINetworking siNetworking = new SINetworking();

                    addSiObject(siNetworking, strPageName);

                    break;

                case "SIModem":

                    SIModem siModem = new SIModem();

                    addSiObject(siModem, strPageName);

                    break;


                /*
                 * Software
                */

                case "SIInstalledPrograms":

                    SIInstalledPrograms siInstalledPrograms = new SIInstalledPrograms();

                    addSiObject(siInstalledPrograms, strPageName);

                    break;

                case "SIDrivers":

                    SIDrivers siDrivers = new SIDrivers();

                    addSiObject(siDrivers, strPageName);

                    break;


                case "SIHotfixes":


                    SIHotfixes siHotfixes = new SIHotfixes();

                    addSiObject(siHotfixes, strPageName);

                    break;


                /*
                 * Devices
                 */


                case "SIUSBDevices":

                    SIUSBDevices usbDevices = new SIUSBDevices();

                    addSiObject(usbDevices, strPageName);


                    break;



                case "SIFireWire":

                    SIFireWire siFireWire = new SIFireWire();

                    addSiObject(siFireWire, strPageName);

                    break;

            }
        }

        /// <summary>
        /// The tab header is the PageName text from SIPages, and the content is the control itself.
        /// </summary>
        void addSiObject(object siObj, string strPage)
        {
                        System.Windows.Controls.TabItem tabSearchResult = new System.Windows.Controls.TabItem();

            tabSearchResult.Header = strPage;
            tabSearchResult.Content = siObj;

            tabSearch.Items.Add(tabSearchResult);
        }
	}
}
