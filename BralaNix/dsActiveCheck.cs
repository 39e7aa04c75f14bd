/*
 * Loads one health check's results from XML files into four tables: the categories with
 * per-category counts, the detected issues, the overall severity totals and the list of all known
 * checks. loadAcData clears and refills everything, but only when the result file's write time has
 * changed since the last successful load. It reads each issue's rule file through loadRule and
 * skips issues hidden by isIgnored. Columns are copied from same-named child elements by
 * fillFromIssue. The typed tables build their rows through StringDataTable, whose columns default
 * to an empty string, so the typed getters never have to read DBNull.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace BralaNix
{
    /// <summary>
    /// Typed data set of the last health check. The grids bind the arrays that Select() returns,
    /// which are arrays of the typed rows below, so their columns find the values by property.
    /// </summary>
    public class dsActiveCheck : DataSet
    {
        /// <summary>
        /// True while loadAcData runs.
        /// </summary>
        internal bool bLoadingDS;

        /// <summary>
        /// The write time of HealthCheckAC.xml at the last load; null before the first.
        /// </summary>
        private DateTime? dtResultsLoaded;

        private AC_ResultsDataTable tableAC_Results;
        private DataTable tableCategories;
        private DataTable tableSeverityOverall;
        private AC_IssuesDataTable tableAC_Issues;

        public dsActiveCheck()
        {
            DataSetName = "dsActiveCheck";
            tableAC_Results = new AC_ResultsDataTable();
            tableCategories = new DataTable("Categories");
            tableCategories.Columns.Add("Category", typeof(string));
            tableCategories.Columns.Add("Critical", typeof(int));
            tableCategories.Columns.Add("Recommended", typeof(int));
            tableCategories.Columns.Add("HC_Category", typeof(string));
            tableCategories.Columns.Add("Order", typeof(int));
            // The key on Category lets loadAcData use Rows.Find. A resource that lists the same
            // Name twice makes Rows.Add throw.
            tableCategories.PrimaryKey = new DataColumn[] { tableCategories.Columns["Category"] };
            // Holds a single row of totals after a load that found a result log, and no rows
            // otherwise.
            tableSeverityOverall = new DataTable("SeverityOverall");
            tableSeverityOverall.Columns.Add("Critical", typeof(int));
            tableSeverityOverall.Columns.Add("Recommended", typeof(int));
            tableAC_Issues = new AC_IssuesDataTable();
            // AC_Results must stay Tables[0].
            Tables.Add(tableAC_Results);
            Tables.Add(tableCategories);
            Tables.Add(tableSeverityOverall);
            Tables.Add(tableAC_Issues);
        }

        public AC_ResultsDataTable AC_Results { get { return tableAC_Results; } }
        public DataTable Categories { get { return tableCategories; } }
        public DataTable SeverityOverall { get { return tableSeverityOverall; } }
        public AC_IssuesDataTable AC_Issues { get { return tableAC_Issues; } }

        /// <summary>
        /// Reloads every table on the first call and whenever HealthCheckAC.xml has been written since
        /// the last load; otherwise keeps what it holds, with ignoreIssue's edits. It reads the
        /// categories from the HealthCheckCategories resource, the detected issues of
        /// HealthCheckAC.xml (less those ignored until a later date), and every known check of
        /// issuelist.xml. Titles and solutions come from the rule file
        /// guid\&lt;GUID&gt;.xml; an issue whose rule file has no title in the language is left out.
        /// </summary>
        internal void loadAcData()
        {
            bLoadingDS = true;
            try
            {
                csSettings HCSettings = new csSettings();
                // The nullable comparison with dtResultsLoaded is false while it is null, so the
                // first call always loads. For a missing file, GetLastWriteTimeUtc returns a fixed
                // time rather than throwing, so after one load a still-missing file counts as
                // unchanged.
                DateTime dtResults = File.GetLastWriteTimeUtc(HCSettings.getLogPath() + "HealthCheckAC.xml");
                if (dtResults == dtResultsLoaded)
                {
                    return;
                }
                string strLang = HCSettings.getAslLanguage();
                // Empties all four tables, dropping any edits made to the rows since the last
                // load.
                Clear();

                XmlDocument xdocCategories = new XmlDocument();
                xdocCategories.LoadXml(BralaNix.Properties.Resources.HealthCheckCategories);
                foreach (XmlNode category in xdocCategories.SelectNodes("AC_UI/HC_CATEGORIES/CATEGORY"))
                {
                    // Order is the row count before the add, so categories get 0, 1, 2 in resource
                    // order. Both counters start at 0.
                    tableCategories.Rows.Add(category.Attributes["Name"].Value, 0, 0, category.Attributes["HC_Category"].Value, tableCategories.Rows.Count);
                }

                if (HCSettings.acLogExists())
                {
                    XmlDocument xdocIgnored = new XmlDocument();
                    // Without the file the document stays empty, and isIgnored then returns false
                    // for every GUID.
                    if (File.Exists(HCSettings.getLogPath() + "HC_Persistance.xml"))
                    {
                        xdocIgnored.Load(HCSettings.getLogPath() + "HC_Persistance.xml");
                    }
                    XmlDocument xdocResults = new XmlDocument();
                    xdocResults.Load(HCSettings.getLogPath() + "HealthCheckAC.xml");
                    int iCritical = 0;
                    int iRecommended = 0;
                    foreach (XmlNode issue in xdocResults.DocumentElement.SelectNodes("ISSUE"))
                    {
                        string strGuid = issue.Attributes["GUID"].Value;
                        XmlDocument xdocRule = loadRule(HCSettings, strGuid, strLang);
                        // Rule files are checked first, so an issue without a usable rule is
                        // dropped whether or not it is ignored. Neither case is counted.
                        if (xdocRule == null || isIgnored(xdocIgnored, strGuid))
                        {
                            continue;
                        }
                        AC_ResultsRow row = tableAC_Results.NewAC_ResultsRow();
                        // The copy runs before GUID and Severity are set, so the attribute value
                        // and the computed severity overwrite any same-named child elements.
                        fillFromIssue(row, issue);
                        row.GUID = strGuid;
                        // A missing SEVERITY is critical, as "Alert" is; any other is recommended.
                        XmlNode severity = issue.SelectSingleNode("FREEINFO/SEVERITY");
                        row.Severity = (severity == null || severity.InnerText == "Alert") ? "Critical" : "Recommended";
                        // This node cannot be missing here, because loadRule returns null when it
                        // is absent.
                        row.Symptom = xdocRule.SelectSingleNode("LOCALIZATION/TITLE/" + strLang).InnerText;
                        XmlNode solution = xdocRule.SelectSingleNode("LOCALIZATION/SOLUTION");
                        row.AP_InfoUrl = solution == null ? "" : solution.InnerText;
                        DataRow category = tableCategories.Rows.Find(row.Category);
                        // An issue whose category is not among the resource's categories keeps its
                        // raw category name as Loc_Category.
                        row.Loc_Category = category == null ? row.Category : (string)category["HC_Category"];
                        if (row.Severity == "Critical")
                        {
                            iCritical++;
                        }
                        else
                        {
                            iRecommended++;
                        }
                        if (category != null)
                        {
                            // The severity strings are also the Categories column names. Two
                            // critical issues in one category leave its Critical column at 2.
                            category[row.Severity] = (int)category[row.Severity] + 1;
                        }
                        tableAC_Results.Rows.Add(row);
                    }
                    // These totals include issues from unknown categories, which never reach any
                    // per-category count.
                    tableSeverityOverall.Rows.Add(iCritical, iRecommended);
                }

                // Unlike the results, the known checks are neither filtered by HC_Persistance.xml
                // nor given a severity.
                if (HCSettings.acIssueFileExists())
                {
                    XmlDocument xdocIssues = new XmlDocument();
                    xdocIssues.Load(HCSettings.getActiveCheckPath() + "vista\\issuelist.xml");
                    foreach (XmlNode issue in xdocIssues.DocumentElement.SelectNodes("ISSUE"))
                    {
                        string strGuid = issue.Attributes["GUID"].Value;
                        XmlDocument xdocRule = loadRule(HCSettings, strGuid, strLang);
                        if (xdocRule == null)
                        {
                            continue;
                        }
                        AC_IssuesRow row = tableAC_Issues.NewAC_IssuesRow();
                        fillFromIssue(row, issue);
                        row.GUID = strGuid;
                        row.Title = xdocRule.SelectSingleNode("LOCALIZATION/TITLE/" + strLang).InnerText;
                        tableAC_Issues.Rows.Add(row);
                    }
                }
                // Set only after every step succeeds. An exception leaves the old time in place,
                // so the next call clears the partial tables and loads again.
                dtResultsLoaded = dtResults;
            }
            finally
            {
                // Runs on the early return and on exceptions too, so the flag never stays set.
                bLoadingDS = false;
            }
        }

        /// <summary>
        /// The rule file of a check, or null when it is missing or has no title in the language.
        /// </summary>
        private static XmlDocument loadRule(csSettings HCSettings, string strGuid, string strLang)
        {
            // The rule file is named after the GUID, inside the guid folder under the application
            // path.
            string strFile = HCSettings.getAppPath() + "guid\\" + strGuid + ".xml";
            if (!File.Exists(strFile))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(strFile);
            // The title is looked up under the language code as an element name. A file without it
            // is treated the same as a missing file.
            return doc.SelectSingleNode("LOCALIZATION/TITLE/" + strLang) == null ? null : doc;
        }

        /// <summary>
        /// True while HC_Persistance.xml holds the GUID with a date that has not come yet.
        /// </summary>
        private static bool isIgnored(XmlDocument xdocIgnored, string strGuid)
        {
            // An empty document, as when HC_Persistance.xml does not exist, has no root element.
            if (xdocIgnored.DocumentElement == null)
            {
                return false;
            }
            foreach (XmlNode node in xdocIgnored.DocumentElement.SelectNodes("GUID"))
            {
                DateTime dtUntil;
                // Every GUID entry is checked, and one match suffices. The comparison is strict,
                // so a Date of tomorrow hides the issue today, and from that day on it shows
                // again. An unparsable Date never hides the issue. TryParse reads the Date in the
                // current culture.
                if (node.Attributes["Value"] != null && node.Attributes["Value"].Value == strGuid
                    && node.Attributes["Date"] != null && DateTime.TryParse(node.Attributes["Date"].Value, out dtUntil)
                    && DateTime.Today < dtUntil)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies each column's value from the issue's child element of the same name.
        /// </summary>
        private static void fillFromIssue(DataRow row, XmlNode issue)
        {
            // Each column name is used as a relative XPath, so only direct child elements of that
            // name are matched.
            foreach (DataColumn column in row.Table.Columns)
            {
                XmlNode value = issue.SelectSingleNode(column.ColumnName);
                if (value != null)
                {
                    // Columns without a matching element keep their default empty string.
                    row[column] = value.InnerText;
                }
            }
        }

        /// <summary>
        /// A table of string columns that are never DBNull.
        /// </summary>
        public abstract class StringDataTable : DataTable
        {
            protected StringDataTable(string strName, params string[] columns) : base(strName)
            {
                foreach (string column in columns)
                {
                    // Setting DefaultValue to "" keeps new rows free of DBNull, so the (string)
                    // casts in the typed getters cannot fail on unset columns.
                    Columns.Add(column, typeof(string)).DefaultValue = "";
                }
            }
        }

        public class AC_ResultsDataTable : StringDataTable
        {
            public AC_ResultsDataTable() : base("AC_Results", "GUID", "Severity", "Category", "Loc_Category", "Symptom",
                "Description", "MoreUrl", "AP_InfoUrl", "AP_ActionUrl", "SWType", "SWVersion", "SWSoftPaq", "SWId", "Persistance")
            {
            }
            /// <summary>
            /// The cast holds because NewRowFromBuilder below creates every row of this table.
            /// </summary>
            public AC_ResultsRow NewAC_ResultsRow() { return (AC_ResultsRow)NewRow(); }
            protected override Type GetRowType() { return typeof(AC_ResultsRow); }
            /// <summary>
            /// Overriding both GetRowType and NewRowFromBuilder makes NewRow, Rows.Add and Select
            /// work with AC_ResultsRow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AC_ResultsRow(builder); }
        }

        public class AC_ResultsRow : DataRow
        {
            internal AC_ResultsRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each property reads and writes the same-named column. Renaming a column in the table
            /// constructor without renaming it here makes these accessors throw.
            /// </summary>
            public string GUID { get { return (string)this["GUID"]; } set { this["GUID"] = value; } }
            public string Severity { get { return (string)this["Severity"]; } set { this["Severity"] = value; } }
            public string Category { get { return (string)this["Category"]; } set { this["Category"] = value; } }
            public string Loc_Category { get { return (string)this["Loc_Category"]; } set { this["Loc_Category"] = value; } }
            public string Symptom { get { return (string)this["Symptom"]; } set { this["Symptom"] = value; } }
            public string Description { get { return (string)this["Description"]; } set { this["Description"] = value; } }
            public string MoreUrl { get { return (string)this["MoreUrl"]; } set { this["MoreUrl"] = value; } }
            public string AP_InfoUrl { get { return (string)this["AP_InfoUrl"]; } set { this["AP_InfoUrl"] = value; } }
            public string AP_ActionUrl { get { return (string)this["AP_ActionUrl"]; } set { this["AP_ActionUrl"] = value; } }
            public string SWType { get { return (string)this["SWType"]; } set { this["SWType"] = value; } }
            public string SWVersion { get { return (string)this["SWVersion"]; } set { this["SWVersion"] = value; } }
            public string SWSoftPaq { get { return (string)this["SWSoftPaq"]; } set { this["SWSoftPaq"] = value; } }
            public string SWId { get { return (string)this["SWId"]; } set { this["SWId"] = value; } }
            public string Persistance { get { return (string)this["Persistance"]; } set { this["Persistance"] = value; } }
        }

        public class AC_IssuesDataTable : StringDataTable
        {
            /// <summary>
            /// GUID is filled from the issue's attribute, Category from its child element, and
            /// Title from the rule file.
            /// </summary>
            public AC_IssuesDataTable() : base("AC_Issues", "GUID", "Category", "Title")
            {
            }
            public AC_IssuesRow NewAC_IssuesRow() { return (AC_IssuesRow)NewRow(); }
            protected override Type GetRowType() { return typeof(AC_IssuesRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AC_IssuesRow(builder); }
        }

        public class AC_IssuesRow : DataRow
        {
            internal AC_IssuesRow(DataRowBuilder builder) : base(builder) { }
            public string GUID { get { return (string)this["GUID"]; } set { this["GUID"] = value; } }
            public string Category { get { return (string)this["Category"]; } set { this["Category"] = value; } }
            public string Title { get { return (string)this["Title"]; } set { this["Title"] = value; } }
        }
    }
}
