/*
 * Tests CallaVio's scan, health rating, language setting and service start. The static constructor
 * runs the setup script once for the whole class, with its data in Data, then works from the bin
 * folder with windir under Data. Scan writes a findings file, runs the check in this process and
 * loads the results log it produces, from which Issues picks the GUIDs. The service test builds a
 * second host with its own registry, data and temporary folder, and reaches it only through child
 * processes given those environment variables.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using CallaVio;
using Microsoft.Win32;
using Xunit;

public class CallaVioTests : ScratchHost
{
    const string G1 = "{5B0C2E61-7A3F-4C55-9E0D-2D4A1F000001}", G2 = "{5B0C2E61-7A3F-4C55-9E0D-2D4A1F000002}",
        G3 = "{5B0C2E61-7A3F-4C55-9E0D-2D4A1F000003}", NoRule = "{00000000-0000-0000-0000-000000000000}";
    /// <summary>
    /// Shared by every test in the class, so each Scan overwrites the findings and the log of the
    /// one before.
    /// </summary>
    static readonly string Data = Path.Combine(Root, "data");

    // The host as the installer lays it out (stubs/setup-host.sh), in this process's scratch registry.
    static CallaVioTests()
    {
        Run("sh", Path.Combine(RepoDir, "stubs", "setup-host.sh"), RepoDir, "HC_DATA", Data);
        // As the service runs: from bin/ (its programs are found there), with %windir% set.
        Environment.CurrentDirectory = BinDir;
        Environment.SetEnvironmentVariable("windir", Path.Combine(Data, "Windows"));
    }

    /// <summary>
    /// env holds name and value pairs, so env[i] is a name and env[i + 1] its value.
    /// </summary>
    static string Run(string file, string args, string dir, params string[] env)
    {
        var psi = new ProcessStartInfo(file, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
        for (int i = 0; i < env.Length; i += 2)
            psi.EnvironmentVariables[env[i]] = env[i + 1];
        using (Process p = Process.Start(psi))
        {
            // Standard output is read to the end before waiting, so a child that fills the pipe
            // cannot block; the child gets 120 seconds and its output is returned trimmed.
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(120000), file + " " + args);
            return output.Trim();
        }
    }

    static XmlDocument Scan(string findings)
    {
        File.WriteAllText(Path.Combine(Data, "HPAsset", "findings.txt"), findings);
        new activeCheck().runActiveCheck();
        var log = new XmlDocument();
        log.Load(Path.Combine(Data, "Logs", "HealthCheckAC.xml"));
        return log;
    }

    static string[] Issues(XmlDocument log)
    {
        return log.SelectNodes("/HC_ACheck/ISSUE/@GUID").Cast<XmlNode>().Select(n => n.Value).ToArray();
    }

    [Fact]
    public void ScanMergesDetectedIssuesThatHaveRulesIntoTheLog()
    {
        // Only detected findings that have a rule reach the log: G2 is not detected, the NoRule
        // finding is dropped, and G3 after the [mobile] line is still read.
        XmlDocument log = Scan(G1 + " Detected Alert\n" + G2 + " NotDetected\n" + NoRule + " Detected Alert\n[mobile]\n" + G3 + " Detected Warning\n");

        Assert.Equal(new[] { G1, G3 }, Issues(log));
        Assert.Equal("Poor", log.DocumentElement.GetAttribute("HealthStatus"));
        Assert.Equal("localhost", log.DocumentElement.GetAttribute("AC_Server"));
        // The detected issue's help page is written under %windir%.
        Assert.True(File.Exists(Path.Combine(Data, "Windows", "Help", "OEM", "en-US", G1 + ".htm")));
        // LastRun where 004 reads it.
        Assert.False(string.IsNullOrEmpty((string)Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\HPActiveSupport\\BRARONIX").GetValue("LastRun")));
    }

    /// <summary>
    /// One Warning gives Fair, a finding with no severity gives Poor, six Warning lines give Poor,
    /// and findings that are all dropped or undetected give Good.
    /// </summary>
    [Theory]
    [InlineData(G2 + " Detected Warning", "Fair")]
    [InlineData(G2 + " Detected", "Poor")]
    [InlineData(G2 + " Detected Warning\n" + G2 + " Detected Warning\n" + G2 + " Detected Warning\n" + G2 + " Detected Warning\n" + G2 + " Detected Warning\n" + G2 + " Detected Warning", "Poor")]
    [InlineData(NoRule + " Detected Alert\n" + G1 + " NotDetected Alert", "Good")]
    public void SeverityOfIncludedIssuesGivesTheHealthStatus(string findings, string status)
    {
        Assert.Equal(status, Scan(findings).DocumentElement.GetAttribute("HealthStatus"));
    }

    [Fact]
    public void SetAslLanguageStoresEnglishWhenLangOrItsKeyIsMissing()
    {
        // With Lang deleted, setAslLanguage has to store en-US itself.
        Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\HPActiveSupport\\BRARONIX", true).DeleteValue("Lang");
        csSettings.setAslLanguage();
        Assert.Equal("en-US", Registry.LocalMachine.OpenSubKey("Software\\MellaDor\\HPActiveSupport\\BRARONIX").GetValue("Lang"));

        // An installation in the 32-bit view without its BRARONIX key yet.
        Registry.LocalMachine.CreateSubKey("Software\\Wow6432Node\\MellaDor\\HPActiveSupport").Close();
        try
        {
            csSettings.setAslLanguage();
            Assert.Equal("en-US", Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\MellaDor\\HPActiveSupport\\BRARONIX").GetValue("Lang"));
        }
        finally
        {
            // Deleted in finally so the 32-bit key does not remain for the other tests.
            Registry.LocalMachine.DeleteSubKeyTree("Software\\Wow6432Node");
        }
    }

    [Fact]
    public void ServiceInitStartsTheServiceOnceAndItAnswersAScanRequest()
    {
        // The service's own host: registry, data and lock file apart from this process's.
        string tmp = Path.Combine(Root, "service-tmp"), data = Path.Combine(Root, "service-data");
        Directory.CreateDirectory(tmp);
        // Name and value pairs for Run: a separate registry, data folder and temporary folder for
        // the service.
        string[] env = { "MONO_REGISTRY_PATH", Path.Combine(Root, "service-registry"), "HC_DATA", data, "TMPDIR", tmp };
        string lockFile = Path.Combine(tmp, "HP Health Check Service.lock");
        Run("sh", Path.Combine(RepoDir, "stubs", "setup-host.sh"), RepoDir, env);
        File.WriteAllText(Path.Combine(data, "HPAsset", "findings.txt"), G2 + " Detected Warning\n");
        try
        {
            // The lowercase switch starts nothing, so no lock file appears.
            Run("mono", "Service_init.exe /run", BinDir, env);
            Assert.False(File.Exists(lockFile));

            Run("mono", "Service_init.exe /Run", BinDir, env);
            string pid = File.ReadAllText(lockFile).Trim();
            Assert.False(Process.GetProcessById(int.Parse(pid)).HasExited);
            // A second /Run leaves the first service in place, so the lock file keeps the same
            // process id.
            Run("mono", "Service_init.exe /Run", BinDir, env);
            Assert.Equal(pid, File.ReadAllText(lockFile).Trim());

            // Asked as the app asks, through the support library; LastRun read back where 004 reads it.
            string script = Path.Combine(Root, "scan.cs");
            // A csharp script makes the request the way the app does and prints LastRun, which Run
            // returns as its trimmed output.
            File.WriteAllText(script, "new HP.ActiveSupportLibrary.ActiveSupportLibrary().runHealthCheckScan(\"en-US\");\n" +
                "print(Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@\"Software\\MellaDor\\HPActiveSupport\\BRARONIX\").GetValue(\"LastRun\"));\n");
            string lastRun = Run("csharp", "-r:HP.ActiveSupportLibrary.dll \"" + script + "\"", BinDir, env);
            Assert.NotEqual("", lastRun);
            var log = new XmlDocument();
            log.Load(Path.Combine(data, "Logs", "HealthCheckAC.xml"));
            Assert.Equal(new[] { G2 }, Issues(log));
            Assert.Equal("Fair", log.DocumentElement.GetAttribute("HealthStatus"));
        }
        finally
        {
            // Kills the service whose id is in the lock file, so it does not outlive the test.
            if (File.Exists(lockFile))
                Run("sh", "-c \"kill $(cat '" + lockFile + "')\"", BinDir);
        }
    }
}
