/*
 * A WPF panel that shows processor and cache memory data, plus a helper that picks the culture its
 * text is shown in. The constructor calls loadDictionary, which maps the thread's culture through
 * clsSIData.getAslLanguage, sets the resource culture, then loads the localized item dictionary
 * and the SystemInfoAA.xml data into the XmlDataProviders declared in the XAML. Button handlers
 * print the panel or start perfmon.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml;
using System.Globalization;
using System.Threading;


namespace SystemInfoFxControls
{
    /// <summary>
    /// Interaction logic for SIProcessor.xaml
    /// </summary>
    public partial class SIProcessor : DockPanel
    {
        /// <summary>
        /// InitializeComponent must run first so the XAML resources exist when loadDictionary looks
        /// them up with FindResource.
        /// </summary>
        public SIProcessor()
        {
            InitializeComponent();

            loadDictionary();
        }

        public void load(object sender, RoutedEventArgs e)
        {
        }

        public void loadDictionary()
        {
            // Any exception, such as a missing SystemInfoAA.xml or a missing resource key, is
            // swallowed, leaving the providers set so far in place and the rest unbound.
            try
            {
                clsSIData data = new clsSIData();

                // Setting the culture before reading SystemInfoItems makes the resource lookup use
                // the mapped culture; for example, a thread culture of "de-AT" maps to "de-DE".
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(data.getAslLanguage());
                SystemInfoFxControls.Properties.Resources.Culture = ci;


                XmlDocument dictionaryDoc = new XmlDocument();
                dictionaryDoc.LoadXml(Properties.Resources.SystemInfoItems.ToString());

                //Get the root XAML element from the resources and set its data source to app, then we can start binding
                XmlDataProvider siprocessorProvider = this.FindResource("Page_SIProcessor") as XmlDataProvider;
                XmlDataProvider simasterProvider = this.FindResource("Page_SIMaster") as XmlDataProvider;
                // Both page providers share the same dictionary document instance.
                siprocessorProvider.Document = dictionaryDoc;
                simasterProvider.Document = dictionaryDoc;

                //and now get the SystemInfoAA.xml data for binding the XmlDataProvider
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, external references such as DTDs in the data file are not
                // fetched.
                xmlDoc.XmlResolver = null;
                // A relative path, so it is resolved against the process's current directory.
                xmlDoc.Load("SystemInfoAA.xml");

                //Get the resources from the control
                XmlDataProvider win32ProcessorProvider = this.FindResource("Win32_Processor") as XmlDataProvider;
                XmlDataProvider win32CacheMemoryProvider = this.FindResource("Win32_CacheMemory") as XmlDataProvider;
                // The processor and cache providers share one parsed document.
                win32ProcessorProvider.Document = xmlDoc;
                win32CacheMemoryProvider.Document = xmlDoc;
            }
            catch
            {
            }
        }

        public void doPrint(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.PrintDialog prt = new System.Windows.Controls.PrintDialog();
            prt.PageRangeSelection = PageRangeSelection.AllPages;
            prt.UserPageRangeEnabled = true;

            // Display the dialog. This returns true if the user presses the Print button.
            if (prt.ShowDialog() == true)
            {
                // Prints the panel as it is currently rendered, with "SIProcessor" as the print
                // job description.
                prt.PrintVisual(this, "SIProcessor");
            }
        }


        public void PerfMon(object sender, RoutedEventArgs e)
        {
            try
            {
                // If perfmon cannot be started, the error is ignored.
                System.Diagnostics.Process.Start("perfmon");
            }
            catch
            {
            }

        }
    }


    /////// DATA HELPER
    class clsSIData
    {
        // CHECK if OS is 'bidirectioanl text' language
        internal bool isBidirectionalLanguage()
        {
            try
            {
                string asl = getAslLanguage();
                // Works on the mapped name, so only "ar-SA" and "he-IL" return true; an exception
                // returns false.
                if (asl.StartsWith("ar") || asl.StartsWith("he"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Reduces the thread's culture to one supported culture name, falling back to "en-US" for
        /// empty, unknown or failing input.
        /// </summary>
        internal string getAslLanguage()
        {
            try
            {
                System.Threading.Thread thisThread = Thread.CurrentThread;
                System.Globalization.CultureInfo ci = thisThread.CurrentCulture;
                // Lowercasing lets the region checks compare against fixed strings like "pt-br"
                // and "zh-tw".
                string thisCulture = ci.Name.ToLower();

                // The invariant culture has an empty name and falls through to "en-US".
                if (thisCulture != "")
                {
                    switch (thisCulture.Substring(0, 2))
                    {
                        case "ar": return "ar-SA";
                        case "pt":
                            // Only Brazil gets "pt-BR"; any other Portuguese culture becomes
                            // "pt-PT".
                            if (thisCulture == "pt-br")
                            {
                                return "pt-BR";
                            }
                            else
                            {
                                return "pt-PT";
                            }
                        case "cs": return "cs-CZ";
                        case "da": return "da-DK";
                        case "nl": return "nl-NL";
                        case "en": return "en-US";
                        case "fi": return "fi-FI";
                        case "fr": return "fr-FR";
                        case "de": return "de-DE";
                        case "el": return "el-GR";
                        case "he": return "he-IL";
                        case "hu": return "hu-HU";
                        case "it": return "it-IT";
                        case "ja": return "ja-JP";
                        case "ko": return "ko-KR";
                        case "nb": return "nb-NO";
                        // Both Norwegian codes "no" and "nn" share the "nb-NO" resources.
                        case "no": return "nb-NO";
                        case "nn": return "nb-NO";
                        case "pl": return "pl-PL";
                        case "ru": return "ru-RU";
                        case "zh":
                            if (thisCulture == "zh-cn")
                            {
                                return "zh-CN";
                            }
                            else if (thisCulture == "zh-hk")
                            {
                                // Hong Kong is grouped with Taiwan under "zh-TW".
                                return "zh-TW";
                            }
                            else if (thisCulture == "zh-tw")
                            {
                                return "zh-TW";
                            }
                            else
                            {
                                // Any other Chinese culture, such as "zh-sg", gets "zh-CN".
                                return "zh-CN";
                            }
                        case "es": return "es-ES";
                        case "sv": return "sv-SE";
                        case "tr": return "tr-TR";
                        // A language not listed here, such as "uk-ua", gets "en-US".
                        default: return "en-US";
                    }
                }
                return "en-US";
            }
            catch
            { return "en-US"; }
        }
    }
}
