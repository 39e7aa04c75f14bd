using System.Data;
using System.Globalization;
using System.Xml;

namespace SystemInfoFxControls
{
    /// <summary>
    /// The search data: AAResults holds one row per property value of each inventory instance, SIPages
    /// holds which page shows which class property, under which label.
    /// </summary>
    public class dsAssetAgent : DataSet
    {
        public dsAssetAgent()
        {
            DataSetName = "dsAssetAgent";

            DataTable aaResults = Tables.Add("AAResults");
            aaResults.Columns.Add("Class");
            aaResults.Columns.Add("AAProperty");
            aaResults.Columns.Add("Value");

            DataTable siPages = Tables.Add("SIPages");
            siPages.Columns.Add("Class");
            siPages.Columns.Add("AAProperty");
            siPages.Columns.Add("Page");
            siPages.Columns.Add("PageName");
            siPages.Columns.Add("Label");
        }

        /// <summary>
        /// Reads SystemInfoAA.xml from the current directory, as the pages do. A missing or unreadable
        /// file leaves the table empty, as it leaves the pages' providers empty.
        /// </summary>
        public void loadAAResults()
        {
            try
            {
                XmlDocument xmlSI = new XmlDocument();
                xmlSI.XmlResolver = null;
                xmlSI.Load("SystemInfoAA.xml");

                foreach (XmlElement instance in xmlSI.SelectNodes("//INSTANCE"))
                {
                    // PROPERTY holds one VALUE, PROPERTY.ARRAY a VALUE.ARRAY of them: one row each.
                    foreach (XmlElement property in instance.SelectNodes("PROPERTY|PROPERTY.ARRAY"))
                    {
                        foreach (XmlNode value in property.SelectNodes(".//VALUE"))
                        {
                            Tables["AAResults"].Rows.Add(instance.GetAttribute("CLASSNAME"), property.GetAttribute("NAME"), value.InnerText);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the label catalogue in the language the pages use: every LABEL that names a class
        /// property gives a row for its page (the SUBCATEGORY's Key) and tab header (its Name).
        /// </summary>
        public void loadProperties()
        {
            clsSIData siData = new clsSIData();
            SystemInfoFxControls.Properties.Resources.Culture = new CultureInfo(siData.getAslLanguage());

            XmlDocument xmlRes = new XmlDocument();
            xmlRes.LoadXml(SystemInfoFxControls.Properties.Resources.SystemInfoItems.ToString());

            foreach (XmlElement label in xmlRes.SelectNodes("SI_CATEGORIES/CATEGORY/SUBCATEGORY/LABEL[@Class]"))
            {
                XmlElement page = (XmlElement)label.ParentNode;
                Tables["SIPages"].Rows.Add(label.GetAttribute("Class"), label.GetAttribute("Property"), page.GetAttribute("Key"), page.GetAttribute("Name"), label.InnerText);
            }
        }
    }
}
