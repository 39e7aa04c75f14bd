/*
 * Runs the program's scan, command-line switches and scheduling end to end, with each test in its
 * own data folder. Environment variables passed to the setup script and to the processes this one
 * starts point the data, scheduled-task and browser-log paths into the scratch root. Dispose kills
 * a service that is still running and waits until the support library reports it stopped, so the
 * next test can assert that no service is running. The helpers write the findings and results
 * files, poll a condition while pumping window messages, and run the program's Main with a switch
 * until a check on the open forms passes. Tests read forms by name from Application.OpenForms and
 * read the registry values the program and the service write.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BralaNix;
using HP.ActiveSupportLibrary;
using Microsoft.Win32;
using Xunit;

// The scan, the switches and the schedule on the installation stubs/setup-host.sh lays out: the
// service is the real one, started by the program through Service_init.exe /Run from bin/.
public class ScanTests : ScratchHost, IDisposable
{
    /// <summary>
    /// The three GUIDs differ only in their last digit; findings lines name them, followed by
    /// Detected or NotDetected and an optional severity.
    /// </summary>
    const string G1 = "{5B0C2E61-7A3F-4C55-9E0D-2D4A1F000001}", G2 = "{5B0C2E61-7A3F-4C55-9E0D-2D4A1F000002}",
        G3 = "{5B0C2E61-7A3F-4C55-9E0D-2D4A1F000003}";
    /// <summary>
    /// xUnit creates a new instance for each test, so this static counter, incremented in the field
    /// initializer below, gives each test its own data1, data2 and so on.
    /// </summary>
    static int hosts;
    // A data folder per test: each window watches the results file of its own.
    readonly string Data = Path.Combine(Root, "data" + ++hosts), Logs;
    readonly ActiveSupportLibrary api = new ActiveSupportLibrary();

    public ScanTests()
    {
        Logs = Path.Combine(Data, "Logs");
        // Processes started from this one inherit these variables, so the setup script and the
        // service see the same data folder.
        Environment.SetEnvironmentVariable("HC_DATA", Data);
        // The scheduled-task test reads its task file from this folder.
        Environment.SetEnvironmentVariable("SCHTASKS_DIR", Path.Combine(Root, "tasks"));
        // The customer-data test reads the opened path back from this file.
        Environment.SetEnvironmentVariable("IEXPLORE_LOG", Path.Combine(Root, "iexplore.log"));
        Environment.CurrentDirectory = BinDir;
        // Runs the setup script on this test's data folder and fails the test if the script takes
        // more than 60 seconds.
        using (Process setup = Process.Start(new ProcessStartInfo("sh", Path.Combine(RepoDir, "stubs", "setup-host.sh")) { UseShellExecute = false }))
            Assert.True(setup.WaitForExit(60000));
        // Mono keeps the values of a key this process holds open; closing a handle drops them.
        foreach (string key in new[] { "HPActiveSupport", "HPActiveSupport\\BRARONIX", "HPActiveSupport\\LOGS", "CPSS\\ActiveCheck", "CPSS\\HPAsset" })
            using (Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\" + key)) { }
        api.setHCAutoDownlaod(true);
    }

    public void Dispose()
    {
        // The service's process id is read from its lock file in the temporary folder.
        if (api.isASLServiceStarted())
            Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(Path.GetTempPath(), "HP Health Check Service.lock")))).Kill();
        // Killed, it counts as started until init reaps it, which here can take seconds.
        Until(() => !api.isASLServiceStarted(), 60);
    }

    /// <summary>
    /// Throws when the key is missing and returns null when only the value is missing; the stop
    /// test relies on the null to tell that the request value was deleted.
    /// </summary>
    static string reg(string key, string name)
    {
        using (RegistryKey k = Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\" + key))
            return (string)k.GetValue(name);
    }

    void Findings(string findings)
    {
        File.WriteAllText(Path.Combine(Data, "HPAsset", "findings.txt"), findings);
    }

    /// <summary>
    /// The condition is checked before any wait, so one that already holds returns at once;
    /// otherwise it is polled every 50 ms, pumping messages, until the assertion fails at the
    /// deadline.
    /// </summary>
    static void Until(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(50);
        }
    }

    static T field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static string[] column(DataGridView grid, int index)
    {
        return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[index].Value).ToArray();
    }

    /// <summary>
    /// Returns null when no open form has that name.
    /// </summary>
    static Form open(string name)
    {
        return Application.OpenForms[name];
    }

    // Runs the program with its switch on this thread until look() is true (checked every 0.2 s).
    static void RunProgram(string sw, Func<bool> look)
    {
        // The timer only ticks while Main's message loop runs on this thread; 150 ticks of 200 ms
        // give a limit of 30 seconds.
        int ticks = 0;
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        // Application.Exit ends Main's message loop, so Invoke below returns.
        timer.Tick += (s, e) => { if (look() || ++ticks > 150) { timer.Stop(); Application.Exit(); } };
        timer.Start();
        typeof(frmWelcome).Assembly.GetType("BralaNix.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { sw } });
        timer.Dispose();
        // Only a run that timed out reaches 151 ticks, because a passing look() stops the count
        // first.
        Assert.True(ticks <= 150, "timed out");
    }

    void Results(string status, string issues)
    {
        File.WriteAllText(Path.Combine(Logs, "HealthCheckAC.xml"), "<HC_ACheck HealthStatus='" + status + "'>" + issues + "</HC_ACheck>");
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\MellaDor\\HPActiveSupport\\BRARONIX"))
            key.SetValue("LastRun", "12/13/2026 9:00 PM");
    }

    [Fact]
    public void FirstRunScansThroughTheServiceAndShowsItsResults()
    {
        // G1 is detected as an Alert, G2 as a Warning, and G3 is not detected.
        Findings(G1 + " Detected Alert\n" + G2 + " Detected Warning\n" + G3 + " NotDetected\n");
        Assert.False(api.isASLServiceStarted());
        // Service_init.exe is found from wherever the program runs.
        Environment.CurrentDirectory = Root;
        using (frmWelcome welcome = new frmWelcome(false))
        {
            // No results yet: the window opens the scan by itself, which starts the service.
            welcome.Show();
            // The scan window has up to 10 seconds to appear and the whole scan up to 90 seconds
            // to finish.
            Until(() => open("frmScan") != null, 10);
            Form scan = open("frmScan");
            Until(() => open("frmScan") == null && welcome.Visible, 90);
            // The elapsed time stops counting once the scan is over.
            int elapsed = field<int>(scan, "iInterval");
            Thread.Sleep(2500);
            Assert.Equal(elapsed, field<int>(scan, "iInterval"));

            Assert.True(api.isASLServiceStarted());
            Assert.Equal("Status:  Poor", field<Label>(welcome, "lblOverall").Text);
            Assert.Equal(new[] { G1 }, column(field<DataGridView>(welcome, "dgrCritical"), 10));
            DataGridView recommended = field<DataGridView>(welcome, "dgrRecommended");
            Assert.Equal(new[] { G2 }, column(recommended, 11));
            // Cells 0 and 10 of the recommended row hold the category and the description text.
            Assert.Equal(new[] { "Software", "A newer driver is available for a device." }, new[] { 0, 10 }.Select(i => (string)recommended.Rows[0].Cells[i].Value));
            dsActiveCheck ds = field<dsActiveCheck>(welcome, "ds");
            // G1 is counted as a critical issue in the Performance category.
            Assert.Equal(1, (int)ds.Categories.Rows.Find("Performance")["Critical"]);
            // G2 carries a persistence of 30 days.
            Assert.Equal("30", ds.AC_Results.Rows.Cast<dsActiveCheck.AC_ResultsRow>().Single(r => r.GUID == G2).Persistance);
            // The last scan as the service wrote it, not as first read.
            Label lastRun = field<Label>(field<ucHCScans>(welcome, "ucHCScans1"), "lblScanDate");
            Assert.NotEqual(BralaNix.Properties.Resources.strNoScan, lastRun.Text);
            Assert.Equal(reg("HPActiveSupport\\BRARONIX", "LastRun"), lastRun.Text);
        }
    }

    [Fact]
    public void FirstRunStartsTheServiceAndScansOnAMachineUp25Days()
    {
        // Past 24.9 days of uptime the millisecond tick counter is negative: a time namespace sets the program's uptime.
        Findings(G1 + " Detected Alert\n");
        // Gives 25 days in seconds minus the current whole seconds of uptime: with 3600 seconds of
        // uptime the offset is 2156400, so inside the namespace the monotonic and boot clocks read
        // about 25 days.
        int offset = 25 * 86400 - int.Parse(File.ReadAllText("/proc/uptime").Split('.')[0]);
        // unshare runs the program in new user and time namespaces, and --kill-child ends the
        // program when unshare is killed.
        using (Process program = Process.Start(new ProcessStartInfo("unshare", "-Ur --kill-child --time --monotonic " + offset + " --boottime " + offset + " mono BralaNix.exe") { UseShellExecute = false }))
        {
            try
            {
                // The results file appearing shows that the service was started and the scan ran.
                Until(() => File.Exists(Path.Combine(Logs, "HealthCheckAC.xml")), 60);
            }
            finally
            {
                // Killing it in finally keeps the program from outliving the test, even after a
                // timeout.
                program.Kill();
            }
        }
    }

    [Fact]
    public void StopScanEndsTheCheckAndClosesTheScan()
    {
        // The findings begin with a delay line, so the check is still running when the test stops
        // it.
        Findings("delay 60\n" + G3 + " Detected\n");
        using (frmWelcome welcome = new frmWelcome(false))
        {
            welcome.Show();
            Until(() => api.isHCRunning(), 60);
            DateTime stop = DateTime.Now;
            Form scan = open("frmScan");
            // Calls the scan window's stop handler as a click would.
            scan.GetType().GetMethod("btnStop_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scan, new object[] { null, EventArgs.Empty });
            Until(() => open("frmScan") == null && welcome.Visible && !api.isHCRunning(), 20);

            Assert.True(DateTime.Now - stop < TimeSpan.FromSeconds(20));
            // Stopping sets the Cancel value that the service reads.
            Assert.Equal("true", reg("CPSS\\ActiveCheck", "Cancel"));
            // The service ends the request once it has written the results of the stopped check.
            Until(() => reg("CPSS\\ActiveCheck", ActiveSupportLibrary.ScanRequest) == null, 30);
            // Waits a moment and pumps messages so a reload could happen, then checks that G3 from
            // the stopped check is not listed.
            Thread.Sleep(1000);
            Application.DoEvents();
            Assert.DoesNotContain(G3, column(field<DataGridView>(welcome, "dgrCritical"), 10));
        }
    }

    [Fact]
    public void PostScanWithPoorHealthOpensTheWindow()
    {
        Results("Poor", "");
        bool shown = false;
        // The lambda's value is the assignment, so the loop ends as soon as the window is visible.
        RunProgram("/PostScan", () => shown = open("frmWelcome") != null && open("frmWelcome").Visible);
        Assert.True(shown);
    }

    [Fact]
    public void PostScanOtherwiseShowsTheBalloonWhoseClickOpensTheWindow()
    {
        Results("Fair", "");
        // balloonOnly records that the balloon was shown without the window and makes the click
        // happen only once; later ticks just wait for the window to become visible.
        bool balloonOnly = false, shown = false;
        RunProgram("/PostScan", () =>
        {
            if (open("frmWelcome") != null)
                return shown = open("frmWelcome").Visible;
            var balloon = open("frmBalloonTip") as frmBalloonTip;
            if (balloon != null && !balloonOnly)
            {
                balloonOnly = true;
                balloon.hcTrayIcon_BalloonTipClicked(null, EventArgs.Empty);
            }
            return false;
        });
        Assert.True(balloonOnly && shown);
    }

    [Fact]
    public void CustomerDataWritesTheLogAndOpensIt()
    {
        string app = Path.Combine(Root, "app") + "/";
        Directory.CreateDirectory(app);
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\MellaDor\\HPActiveSupport\\BRARONIX"))
            key.SetValue("Path", app);
        Results("Fair", "<ISSUE GUID='" + G2 + "'><STATUS>Detected</STATUS></ISSUE>");
        // One second is taken off because the written Time may be cut to whole seconds.
        DateTime before = DateTime.Now.AddSeconds(-1);

        // Called without a timer: with this switch Main returns by itself.
        typeof(frmWelcome).Assembly.GetType("BralaNix.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "/CustomerData" } });

        var log = new XmlDocument();
        log.Load(app + "hcData.xml");
        XmlElement root = log.DocumentElement;
        Assert.Equal(new[] { "Health Check", "BackgroundApp", "1.0", "en-US", "12/13/2026 9:00 PM", "Fair" },
            new[] { "Application", "Type", "Version", "Language", "LastRun", "HealthStatus" }.Select(root.GetAttribute));
        Assert.InRange(DateTime.Parse(root.GetAttribute("Time"), new System.Globalization.CultureInfo("en-US")), before, DateTime.Now);
        Assert.Equal(G2, root.SelectSingleNode("ISSUE/@GUID").Value);
        // The log is opened through the command IEXPLORE_LOG points at, which writes the path it
        // was given.
        Until(() => File.Exists(Path.Combine(Root, "iexplore.log")), 10);
        Assert.Equal(app + "hcData.xml", File.ReadAllText(Path.Combine(Root, "iexplore.log")).Trim());
    }

    [Fact]
    public void ToolsRegistersTheScheduledScanFromFrequencyAndRunTime()
    {
        using (frmTools tools = new frmTools())
        {
            tools.Show();
            Application.DoEvents();
            // Index 4 gives Wednesday and index 14 gives 2:00 PM, as the assertion on the stored
            // values shows.
            field<ComboBox>(tools, "cboFrequency").SelectedIndex = 4;
            field<ComboBox>(tools, "cboTime").SelectedIndex = 14;
            tools.GetType().GetMethod("btnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tools, new object[] { null, EventArgs.Empty });
        }
        string task = Path.Combine(Root, "tasks", "HP Health Check");
        // /F is the last argument, so its presence means the whole task file has been written.
        Until(() => File.Exists(task) && File.ReadAllText(task).Contains("/F"), 10);

        Assert.Equal(new[] { "Wednesday", "2:00 PM" }, new[] { "Frequency", "RunTime" }.Select(n => reg("HPActiveSupport\\BRARONIX", n)));
        string[] args = File.ReadAllLines(task);
        Assert.Equal(new[] { "/Create", "/SC", "Weekly", "/D", "Wed", "/ST" }, args.Take(6));
        // The start time is accepted at any minute from 14:01 to 14:14.
        Assert.Matches(new Regex("^14:(0[1-9]|1[0-4])$"), args[6]);
        Assert.Equal(new[] { "/TN", "HP Health Check", "/RU", SystemInformation.UserName, "/IT", "/TR", "\"" + BinDir + "/BRARONIX_Scheduler.exe\" /Scan", "/F" }, args.Skip(7));
    }
}
