/*
 * Tests BralaNix's main window, report and data set, each test on a freshly built installation.
 * NewHost lays out per-test folders for rule files, the check list and logs, and points registry
 * values at them, adding a results file when given one. The issue helper builds the result entries
 * that go into that file. Tests then show a form, drive its private handlers through the
 * reflection helpers field and call, and check labels, grid columns and the data set's tables.
 * Shown pumps queued window messages once, so a form's controls are filled before they are read.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BralaNix;
using BralaNix.Properties;
using Microsoft.Win32;
using Xunit;

public class BralaNixTests : ScratchHost
{
    /// <summary>
    /// Counter shared by every test in the class; it is incremented before use, so the first
    /// installation is host1, the next host2, and no two tests share folders.
    /// </summary>
    static int hosts;

    // A fresh installation for each test (each window watches its own logs folder): the rule files
    // in the program folder, the check list, and the results file when given.
    static string NewHost(string results)
    {
        // Fixes the test thread's culture to en-US, matching the en-US titles in the rule files
        // and the en-US text the assertions expect.
        Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
        // Each folder path ends in a slash because file names are appended to it directly, as in
        // logs + "HealthCheckAC.xml".
        string dir = Path.Combine(Root, "host" + ++hosts), app = dir + "/app/", logs = dir + "/logs/", ac = dir + "/ac/";
        Directory.CreateDirectory(app + "guid");
        Directory.CreateDirectory(logs);
        Directory.CreateDirectory(ac + "vista");
        set("HPActiveSupport\\BRARONIX", "Path", app);
        set("HPActiveSupport\\BRARONIX", "LastRun", "12/13/2026 9:00:00 PM");
        set("HPActiveSupport\\LOGS", "Path", logs);
        set("HPActiveSupport", "Version", "1.0");
        set("CPSS\\ActiveCheck", "Path", ac);
        // One Security check, six Software checks and one Hardware check; the six W rules let the
        // overview test reach six recommended issues.
        string[] known = { "S1", "W1", "W2", "W3", "W4", "W5", "W6", "H1" };
        // Every known rule gets an en-US title "Title <guid>" and a solution "sol<guid>", which
        // the last test reads back as Symptom and AP_InfoUrl.
        foreach (string guid in known)
            File.WriteAllText(app + "guid/" + guid + ".xml", "<LOCALIZATION><TITLE><en-US>Title " + guid + "</en-US></TITLE><SOLUTION>sol" + guid + "</SOLUTION></LOCALIZATION>");
        // X1's rule has a title only in de-DE, so under the en-US culture it has none.
        File.WriteAllText(app + "guid/X1.xml", "<LOCALIZATION><TITLE><de-DE>Titel</de-DE></TITLE><SOLUTION>solX1</SOLUTION></LOCALIZATION>");
        // The check list holds all nine GUIDs including X1, each with a category taken from its
        // first letter: S gives Security, H gives Hardware, anything else Software.
        File.WriteAllText(ac + "vista/issuelist.xml", "<ISSUES>" + string.Concat(known.Concat(new[] { "X1" }).Select(g => "<ISSUE GUID='" + g + "'><Category>" + (g[0] == 'S' ? "Security" : g[0] == 'H' ? "Hardware" : "Software") + "</Category></ISSUE>")) + "</ISSUES>");
        // HealthStatus is always Poor here, yet the overview test expects Good and Fair as well,
        // so the window's rating comes from the issue counts rather than from this attribute.
        if (results != null)
            File.WriteAllText(logs + "HealthCheckAC.xml", "<HC_ACheck HealthStatus='Poor'>" + results + "</HC_ACheck>");
        // The logs folder is returned so tests can rewrite the results file and read the
        // persistence file the window writes there.
        return logs;
    }

    /// <summary>
    /// CreateSubKey opens the key, creating any missing keys along the path, before the value is
    /// set.
    /// </summary>
    static void set(string key, string name, string value)
    {
        using (RegistryKey k = Registry.LocalMachine.CreateSubKey("Software\\MellaDor\\" + key))
            k.SetValue(name, value);
    }

    /// <summary>
    /// For example, issue("W1", "Software", "Warning", "30") gives a Detected issue with SEVERITY
    /// Warning and Persistance 30; a null severity leaves out the whole FREEINFO element.
    /// </summary>
    static string issue(string guid, string category, string severity, string persistance = "")
    {
        return "<ISSUE GUID='" + guid + "'><STATUS>Detected</STATUS>" + (severity == null ? "" : "<FREEINFO><SEVERITY>" + severity + "</SEVERITY></FREEINFO>")
            + "<Category>" + category + "</Category><Description>About " + guid + "</Description><Persistance>" + persistance + "</Persistance></ISSUE>";
    }

    /// <summary>
    /// GetField with these flags finds only fields declared on the form's own type; a wrong name
    /// makes GetField return null and the call then throws.
    /// </summary>
    static T field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>
    /// Runs a private handler directly; any exception it throws arrives wrapped in a
    /// TargetInvocationException.
    /// </summary>
    static void call(object o, string name, params object[] args)
    {
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    static string[] column(DataGridView grid, int index)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[index].Value).ToArray();
    }

    static T Shown<T>(T form) where T : Form
    {
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Rows are critical count, recommended count, status text and bar value: up to five
    /// recommended issues give Fair, a sixth gives Poor, and a single critical issue gives Poor
    /// with no recommended issues at all.
    /// </summary>
    [Theory]
    [InlineData(0, 0, "Good", 100)]
    [InlineData(0, 5, "Fair", 50)]
    [InlineData(0, 6, "Poor", 20)]
    [InlineData(1, 0, "Poor", 20)]
    public void OverviewCountsTheResultsAndRatesThem(int critical, int recommended, string status, int bar)
    {
        // The critical issue has no severity: that counts as critical, as "Alert" does.
        NewHost((critical > 0 ? issue("S1", "Security", null) : "") + string.Concat(Enumerable.Range(1, recommended).Select(i => issue("W" + i, "Software", "Warning"))));
        using (frmWelcome welcome = Shown(new frmWelcome(false)))
        {
            Assert.Equal("Status:  " + status, field<Label>(welcome, "lblOverall").Text);
            Assert.Equal(bar, field<SmoothProgressBar>(welcome, "progStatus").Value);
            // The count label keeps the plural form even for 0 or 1.
            Assert.Equal(critical + " items", field<Label>(welcome, "lblCriticalCount").Text);
            Assert.Equal(recommended + " items", field<Label>(welcome, "lblRecCount").Text);
            Assert.Equal(critical, field<DataGridView>(welcome, "dgrCritical").RowCount);
            Assert.Equal(recommended, field<DataGridView>(welcome, "dgrRecommended").RowCount);
        }
    }

    [Fact]
    public void CategoryLinkFiltersTheIssuesAndShowAllBringsThemBack()
    {
        // Alert puts S1 among the critical issues, while both Warning and Info put W1 and H1 among
        // the recommended ones, as the show-all assertions confirm.
        NewHost(issue("S1", "Security", "Alert") + issue("W1", "Software", "Warning") + issue("H1", "Hardware", "Info"));
        using (frmWelcome welcome = Shown(new frmWelcome(false)))
        {
            DataGridView categories = field<DataGridView>(welcome, "dgrStatus"), recommended = field<DataGridView>(welcome, "dgrRecommended");
            // The clicked row is the one whose column 1 reads Software, so the test does not
            // depend on the order of the category rows.
            call(welcome, "dgrStatus_CellContentClick", categories, new DataGridViewCellEventArgs(4, Array.IndexOf(column(categories, 1), "Software")));
            // The recommended grid holds the GUID in column 11; the critical grid holds it in
            // column 10.
            Assert.Equal(new[] { "W1" }, column(recommended, 11));
            Assert.Equal(0, field<DataGridView>(welcome, "dgrCritical").RowCount);
            Assert.True(field<Button>(welcome, "btnShowall").Visible);

            call(welcome, "btnShowall_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "H1", "W1" }, column(recommended, 11));
            Assert.Equal(new[] { "S1" }, column(field<DataGridView>(welcome, "dgrCritical"), 10));
        }
    }

    [Fact]
    public void IgnoredIssueLeavesNowAndAtTheNextLoadUntilItsDate()
    {
        // W1 carries 30 days of persistence and W2 none.
        string logs = NewHost(issue("S1", "Security", "Alert") + issue("W1", "Software", "Warning", "30") + issue("W2", "Software", "Warning"));
        using (frmWelcome welcome = Shown(new frmWelcome(false)))
        {
            DataGridView recommended = field<DataGridView>(welcome, "dgrRecommended");
            // Clicks the centre of column 2 in the row of the given GUID; a cell that is not
            // displayed yields an empty rectangle, so the grid must be shown and laid out first.
            Action<string> ignore = guid =>
            {
                Rectangle cell = recommended.GetCellDisplayRectangle(2, Array.IndexOf(column(recommended, 11), guid), false);
                call(welcome, "dgrRecommended_MouseDown", recommended, new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
            };
            ignore("W1");
            Assert.Equal(new[] { "W2" }, column(recommended, 11));
            Assert.Equal("1 items", field<Label>(welcome, "lblRecCount").Text);

            // No days (empty Persistance): hidden only until the next results file.
            ignore("W2");
            var shown = field<dsActiveCheck>(welcome, "ds");
            Assert.Equal(new[] { "S1" }, shown.AC_Results.Rows.Cast<dsActiveCheck.AC_ResultsRow>().Select(r => r.GUID));
            Assert.Equal(0, (int)shown.SeverityOverall.Rows[0]["Recommended"]);
            Assert.Equal(0, (int)shown.Categories.Rows.Find("Software")["Recommended"]);
            Assert.Equal("0 items", field<Label>(welcome, "lblRecCount").Text);
            // Writing the same content again gives the results file a new write time, which makes
            // the window reload; the loop pumps messages for up to 10 seconds until rows come
            // back.
            File.WriteAllText(logs + "HealthCheckAC.xml", File.ReadAllText(logs + "HealthCheckAC.xml"));
            for (DateTime end = DateTime.Now.AddSeconds(10); recommended.RowCount == 0 && DateTime.Now < end; Thread.Sleep(50))
                Application.DoEvents();
            Assert.Equal(new[] { "W2" }, column(recommended, 11));
            Assert.Equal(1, (int)shown.Categories.Rows.Find("Software")["Recommended"]);
        }
        // The window stored W1 in HC_Persistance.xml with a date 30 days from today, matching its
        // Persistance of 30.
        var persistance = new XmlDocument();
        persistance.Load(logs + "HC_Persistance.xml");
        XmlElement ignored = (XmlElement)persistance.SelectSingleNode("HC_Persistance/GUID[@Value='W1']");
        Assert.Equal(DateTime.Today.AddDays(30), DateTime.Parse(ignored.GetAttribute("Date")));

        // A fresh data set built from the same files still leaves W1 out and shows W2 again.
        var ds = new dsActiveCheck();
        ds.loadAcData();
        Assert.Equal(new[] { "S1", "W2" }, ds.AC_Results.Rows.Cast<dsActiveCheck.AC_ResultsRow>().Select(r => r.GUID));
        Assert.Equal(1, (int)ds.Categories.Rows.Find("Software")["Recommended"]);

        // Once W1's stored date is today, loading no longer hides it.
        ignored.SetAttribute("Date", DateTime.Today.ToShortDateString());
        persistance.Save(logs + "HC_Persistance.xml");
        ds = new dsActiveCheck();
        ds.loadAcData();
        Assert.Contains("W1", ds.AC_Results.Rows.Cast<dsActiveCheck.AC_ResultsRow>().Select(r => r.GUID));
    }

    [Fact]
    public void FullReportDotsEveryCheckAndIgnoredOnesYellow()
    {
        string logs = NewHost(issue("S1", "Security", "Alert") + issue("W1", "Software", "Warning"));
        // W2 is ignored for five days even though it is absent from the results file.
        File.WriteAllText(logs + "HC_Persistance.xml", "<HC_Persistance><GUID Value='W2' Date='" + DateTime.Today.AddDays(5).ToShortDateString() + "' /></HC_Persistance>");
        using (frmReport report = Shown(new frmReport()))
        {
            DataGridView grid = field<DataGridView>(report, "dgrReport");
            // The columns bind to the table's columns, as .NET's grid finds them (Mono also reads a typed row's properties).
            Assert.Equal(new[] { "GUID", "Category", "Title" }, grid.BindingContext[grid.DataSource].GetItemProperties().Cast<System.ComponentModel.PropertyDescriptor>().Select(p => p.Name));
            // Every check with an en-US title is listed, so X1 is missing; the GUID in column 3 is
            // sorted because the grid's order is not asserted.
            Assert.Equal(new[] { "H1", "S1", "W1", "W2", "W3", "W4", "W5", "W6" }, column(grid, 3).OrderBy(g => g));
            // Reads pixel (2, 2) of the status image in column 0 and compares it with the resource
            // images: red for the Alert issue, yellow for the Warning issue and for the ignored
            // check, green for a check with no result.
            Func<string, int> dot = guid => ((Bitmap)grid.Rows[Array.IndexOf(column(grid, 3), guid)].Cells[0].FormattedValue).GetPixel(2, 2).ToArgb();
            Assert.Equal(ResImages.status_red_sm.GetPixel(2, 2).ToArgb(), dot("S1"));
            Assert.Equal(ResImages.status_yellow_sm.GetPixel(2, 2).ToArgb(), dot("W1"));
            Assert.Equal(ResImages.status_yellow_sm.GetPixel(2, 2).ToArgb(), dot("W2"));
            Assert.Equal(ResImages.status_green_sm.GetPixel(2, 2).ToArgb(), dot("H1"));
        }
    }

    [Fact]
    public void WithoutAResultsFileOnlyTheCategoriesAndTheChecksLoad()
    {
        NewHost(null);
        var ds = new dsActiveCheck();
        ds.loadAcData();
        Assert.Equal(0, ds.AC_Results.Rows.Count);
        Assert.Equal(0, ds.SeverityOverall.Rows.Count);
        // All five categories load in a fixed order, including Performance and OperatingSystem,
        // which none of the rules here uses.
        Assert.Equal(new[] { "Security", "Performance", "OperatingSystem", "Software", "Hardware" }, ds.Categories.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Category"]));
        Assert.Equal(new[] { 0, 1, 2, 3, 4 }, ds.Categories.Rows.Cast<System.Data.DataRow>().Select(r => (int)r["Order"]));
        // Eight checks, the nine listed minus X1.
        Assert.Equal(8, ds.AC_Issues.Rows.Count);
    }

    [Fact]
    public void AnIssueWhoseRuleHasNoTitleInTheLanguageIsLeftOut()
    {
        NewHost(issue("S1", "Security", "Alert") + issue("X1", "Software", "Warning"));
        var ds = new dsActiveCheck();
        ds.loadAcData();
        dsActiveCheck.AC_ResultsRow row = ds.AC_Results.Rows.Cast<dsActiveCheck.AC_ResultsRow>().Single();
        // An Alert issue loads with severity Critical; its title becomes Symptom, the result's
        // Description becomes Description, and the rule's SOLUTION becomes AP_InfoUrl.
        Assert.Equal(new[] { "S1", "Critical", "Security", "Title S1", "About S1", "solS1" }, new[] { row.GUID, row.Severity, row.Loc_Category, row.Symptom, row.Description, row.AP_InfoUrl });
        Assert.Equal(0, (int)ds.SeverityOverall.Rows[0]["Recommended"]);
        Assert.DoesNotContain("X1", ds.AC_Issues.Rows.Cast<dsActiveCheck.AC_IssuesRow>().Select(r => r.GUID));
    }
}
