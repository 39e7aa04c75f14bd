// Stand-in for the outside check engine HPActiveCheck.js, which can't be had here. It checks nothing
// itself: `/fullcycle` reports the findings that the person running it wrote into findings.txt in the
// CPSS\HPAsset Path, one a line:
//   <GUID> <STATUS> [<SEVERITY>]     e.g. "{1A2B...} Detected Alert" or "{3C4D...} NotDetected"
//   [mobile]                          the lines after it go to issueresultmobile.xml instead
//   delay <seconds>                   how long the run takes (a stop request ends it early)
// It writes issueresult2.xml and issueresultmobile.xml there, and keeps CPSS\ActiveCheck timestamp
// (yyyyMMddHHmm) and expirationtime set while it runs and timestamp empty after. A run stopped
// through Cancel = "true" leaves the earlier results as they were. Each detected issue is reported
// with what the engine's list of checks (<CPSS\ActiveCheck Path>vista\issuelist.xml) holds for it:
// its Category, Description and Persistance (the days an ignore lasts).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Microsoft.Win32;

namespace HPActiveCheck
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0 || args[0] != "/fullcycle")
            {
                return 1;
            }
            string assetPath = getValue("CPSS\\HPAsset", "Path");
            setValue("CPSS\\ActiveCheck", "timestamp", DateTime.Now.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture));
            setValue("CPSS\\ActiveCheck", "expirationtime", "30");
            try
            {
                var files = new Dictionary<string, XmlDocument> { { "issueresult2.xml", newResults() }, { "issueresultmobile.xml", newResults() } };
                XmlDocument current = files["issueresult2.xml"];
                XmlDocument checks = new XmlDocument();
                string list = Path.Combine(getValue("CPSS\\ActiveCheck", "Path") ?? "", "vista", "issuelist.xml");
                if (File.Exists(list))
                    checks.Load(list);
                int delay = 0;
                string findings = Path.Combine(assetPath, "findings.txt");
                foreach (string line in File.Exists(findings) ? File.ReadAllLines(findings) : new string[0])
                {
                    string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length == 0 || f[0].StartsWith("#"))
                        continue;
                    if (f[0] == "[mobile]")
                        current = files["issueresultmobile.xml"];
                    else if (f[0] == "delay")
                        delay = int.Parse(f[1]);
                    else
                        addIssue(current, checks, f[0], f.Length > 1 ? f[1] : "NotDetected", f.Length > 2 ? f[2] : null);
                }
                for (int waited = 0; waited < delay * 10; waited++)
                {
                    if (getValue("CPSS\\ActiveCheck", "Cancel") == "true")
                        return 2;
                    Thread.Sleep(100);
                }
                foreach (var file in files)
                {
                    file.Value.Save(Path.Combine(assetPath, file.Key));
                }
                return 0;
            }
            finally
            {
                setValue("CPSS\\ActiveCheck", "timestamp", "");
            }
        }

        static XmlDocument newResults()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("ISSUES"));
            return doc;
        }

        static void addIssue(XmlDocument doc, XmlDocument checks, string guid, string status, string severity)
        {
            XmlElement issue = doc.CreateElement("ISSUE");
            issue.SetAttribute("GUID", guid);
            issue.AppendChild(doc.CreateElement("STATUS")).InnerText = status;
            if (severity != null)
            {
                issue.AppendChild(doc.CreateElement("FREEINFO")).AppendChild(doc.CreateElement("SEVERITY")).InnerText = severity;
            }
            XmlNode check = checks.DocumentElement == null ? null : checks.DocumentElement.SelectSingleNode("ISSUE[@GUID='" + guid + "']");
            if (status == "Detected" && check != null)
            {
                foreach (XmlNode detail in check.ChildNodes)
                    issue.AppendChild(doc.ImportNode(detail, true));
            }
            doc.DocumentElement.AppendChild(issue);
        }

        // The product's keys, as the support library keeps them.
        static string productKey(string subKey)
        {
            string wow = Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\MellaDor\\HPActiveSupport") != null ? "Wow6432Node\\" : "";
            return "Software\\" + wow + "MellaDor\\" + subKey;
        }

        static void setValue(string subKey, string name, string value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(productKey(subKey)))
            {
                key.SetValue(name, value);
                key.Flush();
            }
        }

        static string getValue(string subKey, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(productKey(subKey)))
            {
                return key == null ? null : key.GetValue(name) as string;
            }
        }
    }
}
