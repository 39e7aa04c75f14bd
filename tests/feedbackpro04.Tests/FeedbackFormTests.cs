using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml;
using com.hp.btb.cee.util;
using com.hp.cpc.asl;
using com.hp.cpc.asl.My;
using com.hp.cpc.asl.My.Resources;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.Win32;
using Xunit;

public class FeedbackFormTests : ScratchHost
{
    /// <summary>
    /// submit waits for a .cee file to appear here.
    /// </summary>
    static readonly string Outbox = Path.Combine(Root, "home", "outbox");

    // Opens the form's default instance as Main does, with the command line given.
    static feedbackpro04 open(params string[] args)
    {
        // Sets the non-public InternalCommandLine on the application object by reflection, so the
        // form reads these arguments as its command line without Main running.
        typeof(ConsoleApplicationBase).GetProperty("InternalCommandLine", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(MyProject.Application, new ReadOnlyCollection<string>(args));
        // A VB default instance is created again once the earlier one has been disposed. Submit
        // and Close both dispose the form, so each test gets a new one.
        feedbackpro04 form = MyProject.Forms.feedbackpro04;
        form.Show();
        return form;
    }

    static void seed(RegistryKey hive, string key, string name, string value)
    {
        using (RegistryKey k = hive.CreateSubKey(key))
        {
            // A null value deletes the name, with no error if it is absent. That is how bios(null,
            // null) clears both BIOS values.
            if (value == null) k.DeleteValue(name, false); else k.SetValue(name, value);
        }
    }

    // What WMI's Win32_ComputerSystem reports (the stand-in reads the BIOS key).
    static void bios(string manufacturer, string model)
    {
        seed(Registry.LocalMachine, "HARDWARE\\DESCRIPTION\\System\\BIOS", "SystemManufacturer", manufacturer);
        seed(Registry.LocalMachine, "HARDWARE\\DESCRIPTION\\System\\BIOS", "SystemProductName", model);
    }

    // The ini file the registry names for the model number.
    static void ini(string text)
    {
        string file = Path.Combine(Root, Guid.NewGuid().ToString("N") + ".ini");
        File.WriteAllText(file, text);
        // Each call writes a new ini file and points the registry value at it, replacing the
        // earlier path.
        seed(Registry.Users, ".DEFAULT\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders\\HP\\HPQware", "RStonePost", file);
    }

    // Submits, waits for the uploader to take the payload, and checks it is named by its CRC-32.
    static XmlElement submit(feedbackpro04 form)
    {
        seed(Registry.LocalMachine, "Software\\MellaDor\\SDPApp", "CeePath", Path.Combine(BinDir, "uploader"));
        if (Directory.Exists(Outbox)) Directory.Delete(Outbox, true);
        form.btnSubmit.PerformClick();
        string file = null;
        // Up to 100 polls 200 ms apart, about 20 seconds.
        for (int i = 0; i < 100 && file == null; i++)
        {
            Thread.Sleep(200);
            file = Directory.Exists(Outbox) ? Directory.GetFiles(Outbox, "*.cee").FirstOrDefault() : null;
        }
        Assert.NotNull(file);
        Assert.Equal(new CRC32Util().getCRC32(File.ReadAllBytes(file)) + ".cee", Path.GetFileName(file));
        Assert.True(form.IsDisposed);
        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        return doc.DocumentElement;
    }

    [Theory]
    [InlineData("HPTCE", "1")]
    [InlineData("HPXYZ", "1", "src", "os=win", "ctx", "1")]
    public void TooFewArgumentsOrAWrongTagEndTheProgram(params string[] args)
    {
        // Runs under mono as a separate process because these argument sets make the program end
        // itself. The first set has two arguments; the second has the full count but a wrong tag.
        // A process still running after 60 s is killed and the test fails.
        using (Process p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, "feedbackpro04.exe") + "\" " + string.Join(" ", args)) { UseShellExecute = false }))
        {
            bool ended = p.WaitForExit(60000);
            if (!ended) p.Kill();
            Assert.True(ended);
            Assert.Equal(0, p.ExitCode);
        }
    }

    [Fact]
    public void YesChoiceIsSavedWithTheIniModelNumberAndUploaded()
    {
        bios(null, null);
        ini("[HPQware]\r\nModelNumber=AB123X\r\n");
        // The source id " topic%20one " comes back trimmed and decoded as "topic one". The target
        // id stays encoded and gets ";Brand=hp" appended.
        feedbackpro04 form = open("HPTCE", "1", " topic%20one ", "os=win%3Blocale=en-US", "ctx", "3");
        form.optionyes2.PerformClick();
        form.txtYesComment.Text = "clear";
        XmlElement payload = submit(form);
        Assert.Equal("topic one", payload["sourceId"].InnerText);
        Assert.Equal("os=win%3Blocale=en-US;Brand=hp", payload["pcTargetId"].InnerText);
        // The yes side with its second choice gives mainOption=1 and subOption=2.
        Assert.Equal("mainOption=1;subOption=2;", payload["questionaireInfo"].InnerText);
        Assert.Equal("clear", payload["comments"].InnerText);
        Assert.Equal("AB123X", payload["modelNumber"].InnerText);
    }

    [Theory]
    [InlineData("optionNo3", 3)]
    [InlineData("optionNo5", 5)]
    public void NoChoiceClearsTheYesSideAndTakesTheModelFromSystemInfo(string option, int subOption)
    {
        bios(null, null);
        // This ini has no ModelNumber, so the model number must come from the inventory file.
        ini("[HPQware]\r\nPCBRAND=x\r\n");
        string npc = Path.Combine(Root, "npc");
        Directory.CreateDirectory(npc);
        File.WriteAllText(Path.Combine(npc, "systeminfoaa.xml"), "<CIM><MESSAGE><MULTIREQ><SIMPLEREQ><IMETHODCALL><IPARAMVALUE>"
            + "<INSTANCE CLASSNAME='Win32_ComputerSystemProduct'><PROPERTY NAME='SKUNumber'><VALUE>SKU-77</VALUE></PROPERTY></INSTANCE>"
            + "</IPARAMVALUE></IMETHODCALL></SIMPLEREQ></MULTIREQ></MESSAGE></CIM>");
        // The inventory sits in the directory of the launchPath value, which is npc here.
        seed(Registry.LocalMachine, "Software\\MellaDor\\HPActiveSupport\\HPSI", "launchPath", npc + "\\HPSI.exe");
        feedbackpro04 form = open("HPTCE", "1", "src", "os=win", "ctx", "1");
        form.txtYesComment.Text = "set aside";
        ((System.Windows.Forms.RadioButton)form.grpBox3.Controls[option]).PerformClick();
        // Choosing a No option empties the yes comment typed just before it.
        Assert.Equal("", form.txtYesComment.Text);
        form.txtNoComment.Text = "broken";
        XmlElement payload = submit(form);
        Assert.Equal("mainOption=2;subOption=" + subOption + ";", payload["questionaireInfo"].InnerText);
        Assert.Equal("broken", payload["comments"].InnerText);
        Assert.Equal("SKU-77", payload["modelNumber"].InnerText);
    }

    [Theory]
    [InlineData("Presario Works", "M1", true)]
    [InlineData("Acme", "Presario 700", true)]
    [InlineData(null, null, false)]
    public void PresarioManufacturerOrModelGetsTheRedBanner(string manufacturer, string model, bool red)
    {
        bios(manufacturer, model);
        feedbackpro04 form = open("HPTCE", "1", "src", "os=win", "ctx", "1");
        // Only pixel (0, 0) is compared, so the red banner and the plain banner must differ there.
        Color shown = ((Bitmap)form.PictureBox1.Image).GetPixel(0, 0);
        form.Close();
        Assert.Equal((red ? Resources.banner_red : Resources.banner).GetPixel(0, 0), shown);
    }

    [Theory]
    [InlineData("os=win;Locale=de-DE", "fr-FR", "de-DE")]
    [InlineData("os=win", "fr-FR", "fr-FR")]
    [InlineData("os=win", "", "en-US")]
    public void LocaleComesFromTheTargetThenTheUiLanguageThenEnglish(string pcTargetId, string uiLanguage, string locale)
    {
        // One loc_feedback.xml per locale under windir, so the heading text shows which file the
        // form read.
        string win = Path.Combine(Root, "win");
        foreach (string name in new[] { "de-DE", "fr-FR", "en-US" })
        {
            Directory.CreateDirectory(Path.Combine(win, "Help", "OEM", name));
            File.WriteAllText(Path.Combine(win, "Help", "OEM", name, "loc_feedback.xml"),
                "<loc><language><resource><name>loc_heading</name><value>heading " + name + "</value></resource></language></loc>");
        }
        Environment.SetEnvironmentVariable("windir", win);
        CultureInfo before = Thread.CurrentThread.CurrentUICulture;
        // An empty language maps to the invariant culture. In that case the target id has no
        // locale and the UI culture gives none either, so en-US is used.
        Thread.CurrentThread.CurrentUICulture = uiLanguage == "" ? CultureInfo.InvariantCulture : new CultureInfo(uiLanguage);
        try
        {
            feedbackpro04 form = open("HPTCE", "1", "src", pcTargetId, "ctx", "1");
            string heading = form.lblQuestion.Text;
            form.Close();
            Assert.Equal("heading " + locale, heading);
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = before;
        }
    }
}
