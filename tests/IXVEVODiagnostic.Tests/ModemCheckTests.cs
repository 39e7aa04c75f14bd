// Part 007, the modem check: its steps through the engine and its window, the real modem class
// against the modem stand-in (stubs/modem) on a pseudo-terminal, and the WMI stand-in's modem query.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using IXVEVO.Diagnostic;
using Microsoft.Win32;
using Xunit;

public class ModemCheckTests : ScratchHost, IDisposable
{
    /// <summary>
    /// The device class key the modem code enumerates. StartModem rewrites its 0000 subkey, and
    /// GetOneModemFindsNoneInAnEmptyClass leaves it empty.
    /// </summary>
    const string ClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E96D-E325-11CE-BFC1-08002BE10318}";
    static readonly string Port = Path.Combine(Root, "ttyModem");
    /// <summary>
    /// Stays null in tests that never call StartModem, which is why Dispose checks for null.
    /// </summary>
    Process _modem;

    /// <summary>
    /// Runs once, before the first test. Tests that change Location1 put Flags back to 0, either in
    /// their finally block or before they start, so each test begins from these values.
    /// </summary>
    static ModemCheckTests()
    {
        // The modem class reads the telephony locations once per process.
        using (var location = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Telephony\Locations\Location1"))
            location.SetValue("Flags", 0, RegistryValueKind.DWord);
        using (var locations = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Telephony\Locations"))
            locations.SetValue("CurrentID", 1, RegistryValueKind.DWord);
        using (var geo = Registry.CurrentUser.CreateSubKey(@"Control Panel\International\Geo"))
            geo.SetValue("Nation", "244");
    }

    /// <summary>
    /// Only exposes the base class's protected modem field, so tests can check DteSpeed and
    /// CallWaitingDisabled after a click.
    /// </summary>
    class Engine : DialupModemDiagnostic
    {
        public Engine(DialupModemDiagnosticMode mode) : base(new Translator(), mode) { }
        public IDialupModem Modem { get { return _modem; } }
    }

    // The modem stand-in answering a dial after a second, and the modem device class naming it.
    void StartModem(string answer)
    {
        var start = new ProcessStartInfo(Path.Combine(BinDir, "hayes-modem"), "\"" + Port + "\" " + answer + " 1")
        { UseShellExecute = false, RedirectStandardOutput = true };
        _modem = Process.Start(start);
        // It names its port once the port is there.
        _modem.StandardOutput.ReadLine();
        // Removing the whole tree first leaves exactly one device, 0000. The false argument stops
        // the call from throwing when the key is missing.
        Registry.LocalMachine.DeleteSubKeyTree(ClassKey, false);
        using (var key = Registry.LocalMachine.CreateSubKey(ClassKey + @"\0000"))
        {
            key.SetValue("FriendlyName", "Standard 56000 bps Modem");
            key.SetValue("AttachedTo", Port);
            key.SetValue("DriverDate", "6-21-2006");
            key.SetValue("MaximumPortSpeed", 57600, RegistryValueKind.DWord);
            // RealModeWritesTheFixesAndConnectsThroughTheModem later reads an Int32 at byte offset
            // 4 of DCB and of Default, so both arrays must be at least 8 bytes long.
            key.SetValue("DCB", new byte[] { 28, 0, 0, 0, 0, 0xE1, 0, 0, 0, 0, 0, 0 }, RegistryValueKind.Binary);
            key.SetValue("Default", new byte[] { 60, 0, 0, 0, 30, 0, 0, 0 }, RegistryValueKind.Binary);
        }
    }

    /// <summary>
    /// Kill is skipped once the process has exited, because Kill on an exited process throws.
    /// SettingTheDteWhileTheCallRunsDialsOnce has already killed and waited for it.
    /// </summary>
    public void Dispose()
    {
        if (_modem != null && !_modem.HasExited)
            _modem.Kill();
    }

    /// <summary>
    /// Polls every 20 ms and pumps the message queue with DoEvents, so the form's timers and
    /// handlers run on this thread while the test waits. It returns done's final value, so a result
    /// reached right at the deadline still counts. With 5 seconds it makes roughly 250 passes.
    /// </summary>
    static bool Until(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }

    /// <summary>
    /// Depth-first search in Controls order that returns the first visible control with exactly
    /// this text, or null. Visible is false when any parent is hidden, so controls left behind on
    /// hidden steps never match.
    /// </summary>
    static Control Find(Control parent, string text)
    {
        foreach (Control child in parent.Controls)
        {
            if (child.Visible && child.Text == text)
                return child;
            Control found = Find(child, text);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>
    /// Waits up to 5 s and uses the text as the failure message. The cast throws if the first match
    /// is not a Button.
    /// </summary>
    static void Click(Form form, string text)
    {
        Assert.True(Until(() => Find(form, text) != null, 5), text);
        // A mouse click moves the focus to the button first.
        Find(form, text).Focus();
        ((Button)Find(form, text)).PerformClick();
    }

    [Fact]
    public void TestModeFixesDteAndCallWaitingAndConnects()
    {
        var engine = new Engine(DialupModemDiagnosticMode.test);
        var form = new DiagnosticForm(engine);
        try
        {
            form.Show();
            Click(form, "Set DTE to Maximum");
            // Clicking alone must set the engine's modem to the maximum constant. After that, the
            // inactivity step has to be shown.
            Assert.Equal(DialupModem.DteSpeedMax, engine.Modem.DteSpeed);
            Assert.NotNull(Find(form, "Inactivity time"));
            Click(form, "Disable call waiting");
            Assert.True(engine.Modem.CallWaitingDisabled);
            Assert.True(Until(() => Find(form, "The test connection was successful") != null, 5));
        }
        finally
        {
            // Closing the window releases the modem.
            form.Close();
        }
    }

    [Fact]
    public void RealModeWritesTheFixesAndConnectsThroughTheModem()
    {
        StartModem("connect");
        var form = new DiagnosticForm(new Engine(DialupModemDiagnosticMode.real));
        try
        {
            form.Show();
            Click(form, "Set DTE to Maximum");
            Click(form, "Set inactivity time to Zero");
            // The list of codes is looked at, its first code left as it is.
            Assert.True(Until(() => Find(form, DialupModem.CallWaitingDisableOptions[0]) is ComboBox, 5));
            Find(form, DialupModem.CallWaitingDisableOptions[0]).Focus();
            Click(form, "Disable call waiting");
            Assert.True(Until(() => Find(form, "The test connection was successful") != null, 10));
        }
        finally
        {
            form.Close();
        }
        // Reads the values after Close, once the form has released the modem.
        using (var key = Registry.LocalMachine.OpenSubKey(ClassKey + @"\0000"))
        {
            // DCB offset 4 and MaximumPortSpeed must both become 115200, and Default offset 4 must
            // become 0 for the zero inactivity time.
            Assert.Equal(115200, BitConverter.ToInt32((byte[])key.GetValue("DCB"), 4));
            Assert.Equal(115200, key.GetValue("MaximumPortSpeed"));
            Assert.Equal(0, BitConverter.ToInt32((byte[])key.GetValue("Default"), 4));
        }
        using (var location = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Telephony\Locations\Location1"))
        {
            // Only the bit with value 4 is checked; the other Flags bits may hold anything.
            Assert.Equal(4, (int)location.GetValue("Flags") & 4);
            // The code the list shows.
            Assert.Equal(DialupModem.CallWaitingDisableOptions[0], location.GetValue("DisableCallWaiting"));
        }
    }

    [Fact]
    public void WithoutALocationTheCallWaitsForTheInactivityAnswer()
    {
        StartModem("connect");
        const string Location = @"Software\Microsoft\Windows\CurrentVersion\Telephony\Locations\Location1";
        // Removes the location before the window opens. The finally block recreates it with Flags
        // 0, so later tests find it again.
        Registry.LocalMachine.DeleteSubKeyTree(Location, false);
        var form = new DiagnosticForm(new Engine(DialupModemDiagnosticMode.real));
        try
        {
            form.Show();
            Click(form, "Set DTE to Maximum");
            // Checks the state after the DTE step: the inactivity step is shown and no connection
            // test has started yet.
            Assert.NotNull(Find(form, "Set inactivity time to Zero"));
            Assert.Null(Find(form, "Testing modem connection."));
            Click(form, "Set inactivity time to Zero");
            Assert.True(Until(() => Find(form, "The test connection was successful") != null, 10));
        }
        finally
        {
            form.Close();
            using (var location = Registry.LocalMachine.CreateSubKey(Location))
                location.SetValue("Flags", 0, RegistryValueKind.DWord);
        }
    }

    [Fact]
    public void SettingTheDteWhileTheCallRunsDialsOnce()
    {
        // Flags 0 undoes the bit set by the real-mode test, so the call-waiting step is offered
        // here.
        StartModem("connect");
        // Call waiting not disabled yet.
        using (var location = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Telephony\Locations\Location1"))
            location.SetValue("Flags", 0, RegistryValueKind.DWord);
        var form = new DiagnosticForm(new Engine(DialupModemDiagnosticMode.real));
        try
        {
            form.Show();
            Click(form, "Skip");
            Click(form, "Set inactivity time to Zero");
            Click(form, "Disable call waiting");
            // The skipped DTE speed is set after all, while the call is counted down.
            Click(form, "Set DTE to Maximum");
            // While the countdown runs, a Cancel test button is shown.
            Assert.NotNull(Find(form, "Cancel test"));
            Assert.True(Until(() => Find(form, "The test connection was successful") != null, 10));
        }
        finally
        {
            form.Close();
        }
        _modem.Kill();
        _modem.WaitForExit();
        Assert.Single(Regex.Matches(_modem.StandardOutput.ReadToEnd(), "-> ATD"));
    }

    [Theory]
    [InlineData("connect", DialupModemConnectResult.Success)]
    [InlineData("nodialtone", DialupModemConnectResult.NoDialTone)]
    [InlineData("none", DialupModemConnectResult.NotTested)]
    public void DialReportsWhatTheModemAnswers(string answer, DialupModemConnectResult expected)
    {
        StartModem(answer);
        // Tests the modem class directly, without the form or the engine.
        DialupModem modem = DialupModem.GetOneModem();
        try
        {
            // NotTested also means "no event yet". Until stops once any other result arrives. For
            // the none answer nothing else comes within 3 s, so NotTested is what the test
            // expects.
            var result = DialupModemConnectResult.NotTested;
            modem.ConnectResult += delegate(DialupModemConnectResult r) { result = r; };
            modem.Connect(new PhoneNumber("1-555-0144"));
            // No answer within the wait is what the countdown reports as a time-out.
            Until(() => result != DialupModemConnectResult.NotTested, 3);
            Assert.Equal(expected, result);
        }
        finally
        {
            // Dispose runs even when an assertion fails, so the port is released for the next
            // test.
            modem.Dispose();
        }
    }

    [Fact]
    public void GetOneModemFindsTheSeededModemThroughWmi()
    {
        StartModem("connect");
        DialupModem modem = DialupModem.GetOneModem();
        try
        {
            Assert.True(modem.PortIsOpen);
            Assert.Equal("Standard 56000 bps Modem", modem.Description);
            Assert.Equal(Port, modem.ComPort);
            // The class key stores 6-21-2006. DriverVersion must equal that date read as UTC
            // midnight, converted to local time and shown as a short date in the current culture.
            // West of UTC in en-US this gives 6/20/2006.
            Assert.Equal(new DateTime(2006, 6, 21, 0, 0, 0, DateTimeKind.Utc).ToLocalTime().ToShortDateString(), modem.DriverVersion);
        }
        finally
        {
            modem.Dispose();
        }
    }

    [Fact]
    public void GetOneModemFindsNoneInAnEmptyClass()
    {
        // Recreating the key empty means the class exists but has no device subkeys. In that case
        // GetOneModem returns null rather than throwing.
        Registry.LocalMachine.DeleteSubKeyTree(ClassKey, false);
        Registry.LocalMachine.CreateSubKey(ClassKey).Close();
        Assert.Null(DialupModem.GetOneModem());
    }

    [Fact]
    public void RepaintingTheBannerKeepsNoBitmaps()
    {
        var form = new DiagnosticForm(new Engine(DialupModemDiagnosticMode.testNoneFound));
        try
        {
            form.Show();
            // The banner, docked on top, is the window's last control.
            Control banner = form.Controls[form.Controls.Count - 1];
            Process process = Process.GetCurrentProcess();
            // One bitmap is created and reused across the 500 draws. Any large rise in working set
            // therefore comes from the banner's own painting. The lower bound is long.MinValue, so
            // shrinking is allowed; the upper bound is 100L << 20, which is 104,857,600 bytes.
            long before = process.WorkingSet64;
            using (var bitmap = new Bitmap(banner.Width, banner.Height))
                for (int i = 0; i < 500; i++)
                    banner.DrawToBitmap(bitmap, banner.ClientRectangle);
            // Process caches WorkingSet64, so the value must be refreshed before the second read.
            process.Refresh();
            // The four bitmaps of 500 paints, kept, would hold some 200 MB.
            Assert.InRange(process.WorkingSet64 - before, long.MinValue, 100L << 20);
        }
        finally
        {
            form.Close();
        }
    }

    [Fact]
    public void TestNoneFoundReportsNoModem()
    {
        var form = new DiagnosticForm(new Engine(DialupModemDiagnosticMode.testNoneFound));
        try
        {
            form.Show();
            // With no modem the run stops before the DTE check, so that step's text never appears.
            Assert.True(Until(() => Find(form, "No modem detected") != null, 5));
            Assert.Null(Find(form, "Checking DTE speed"));
        }
        finally
        {
            form.Close();
        }
    }
}
