// Stand-in members of the support library for the usage log (createSendCeementLog) and the
// scheduled scan (setHCSchedule). The log is built from what the registry and the health check's
// results file hold; it is handed on and the task registered through outside programs
// (the uploader at SDPApp\CeePath, SCHTASKS), found as Process.Start finds a program.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.Win32;

namespace HP.ActiveSupportLibrary
{
    public partial class ActiveSupportLibrary
    {
        // Writes <BRARONIX Path>hcData.xml: the application, the time given, the version, the
        // language, the last run, and the last health status with the detected issues of
        // <LOGS Path>HealthCheckAC.xml. Unless noSend, the file is handed to the uploader.
        public void createSendCeementLog(DateTime time, bool noSend, string app, aslApplication application)
        {
            string file = getValue("HPActiveSupport\\BRARONIX", "Path") + "hcData.xml";
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("hcData");
            doc.AppendChild(root);
            root.SetAttribute("Application", app);
            root.SetAttribute("Type", application.ToString());
            root.SetAttribute("Time", time.ToString(new CultureInfo("en-US")));
            root.SetAttribute("Version", getValue("HPActiveSupport", "Version") ?? "");
            root.SetAttribute("Language", getValue("HPActiveSupport\\BRARONIX", "Lang") ?? "");
            root.SetAttribute("LastRun", getValue("HPActiveSupport\\BRARONIX", "LastRun") ?? "");

            string results = healthCheckLogFile("HealthCheckAC.xml");
            if (File.Exists(results))
            {
                XmlDocument check = new XmlDocument();
                check.Load(results);
                root.SetAttribute("HealthStatus", check.DocumentElement.GetAttribute("HealthStatus"));
                foreach (XmlNode issue in check.DocumentElement.ChildNodes)
                {
                    root.AppendChild(doc.ImportNode(issue, true));
                }
            }
            doc.Save(file);

            if (!noSend)
            {
                // As part 001 hands on its feedback: the program at SDPApp\CeePath, started with
                // CFASL; here the file to take follows.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\MELLADOR\\SDPApp", false)
                    ?? Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\MELLADOR\\SDPApp", false);
                string cpath = (string)key.GetValue("CeePath", "");
                key.Close();
                ProcessStartInfo startInfo = new ProcessStartInfo(Environment.ExpandEnvironmentVariables(cpath));
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.Arguments = "CFASL \"" + file + "\"";
                Process.Start(startInfo);
            }
        }

        // Registers the scheduled scan through SCHTASKS from the stored Frequency and RunTime, as
        // the service's setWindowsTask builds it. The second argument is not read: the callers
        // give it no meaning (004 passes false).
        public void setHCSchedule(string user, bool flag)
        {
            string frequency = getValue("HPActiveSupport\\BRARONIX", "Frequency");
            string runTime = getValue("HPActiveSupport\\BRARONIX", "RunTime");

            frequency = frequency == "Daily" ? "/SC Daily" : "/SC Weekly /D " + frequency.Substring(0, 3);

            // "2:00 PM" gives hour 14; a label that is no hour falls back to 05. A random minute
            // from 01 to 14 is added, as in the service.
            DateTime hour;
            string strHour = DateTime.TryParseExact(runTime, "h:mm tt", new CultureInfo("en-US"), DateTimeStyles.None, out hour) ? hour.ToString("HH") : "05";
            string strTime = strHour + ":" + new Random().Next(1, 15).ToString("00");

            string args = "/Create " + frequency + " /ST " + strTime + " /TN \"HP Health Check\"";
            args = args + " /RU \"" + (user ?? "").Replace("\"", "") + "\" /IT /TR \"\\\"" + getValue("HPActiveSupport\\BRARONIX", "Path") + "BRARONIX_Scheduler.exe\\\" /Scan\" /F";

            ProcessStartInfo psi = new ProcessStartInfo("SCHTASKS", args);
            Process.Start(psi);
        }
    }
}
