// Stand-in members of the outside support library (see ActiveSupportLibrary.cs) for the Health Check
// window: the status event raised when a scan's results file is written, the last health status, the
// Auto setting and the ignored issues (HC_Persistance.xml beside the results file, in the LOGS Path).
using System;
using System.IO;
using System.Threading;
using System.Xml;

namespace HP.ActiveSupportLibrary
{
    public delegate void ASLApplication_StatusChange(object sender, AslEventArgs e);

    public class AslEventArgs : EventArgs
    {
    }

    public partial class ActiveSupportLibrary
    {
        private FileSystemWatcher resultsWatcher;
        private DateTime resultsRaised;

        // Raised, on a worker thread, once each time HealthCheckAC.xml is written, when it is whole and
        // the scan that wrote it has ended.
        public event ASLApplication_StatusChange ASLChangeEvent;

        // With listen, the results file is watched for ASLChangeEvent (when its folder exists).
        public ActiveSupportLibrary(bool listen) : this()
        {
            string logs = getValue("HPActiveSupport\\LOGS", "Path");
            if (listen && !string.IsNullOrEmpty(logs) && Directory.Exists(logs))
            {
                resultsWatcher = new FileSystemWatcher(logs, "HealthCheckAC.xml");
                resultsWatcher.Changed += resultsChanged;
                resultsWatcher.Created += resultsChanged;
                resultsWatcher.Renamed += resultsChanged;
                resultsWatcher.EnableRaisingEvents = true;
            }
        }

        // The watcher reports every write, on several threads at once, while the file may still be
        // half written: the event waits for a write time not raised yet whose file loads as XML. The
        // service writes LastRun after the file, and removes its request once that scan has ended: while
        // the request is taken (""), the event waits for that too, polling as runHealthCheckScan does.
        private void resultsChanged(object sender, FileSystemEventArgs e)
        {
            lock (resultsWatcher)
            {
                DateTime written = File.GetLastWriteTimeUtc(e.FullPath);
                if (written == resultsRaised)
                    return;
                try
                {
                    new XmlDocument().Load(e.FullPath);
                }
                catch (Exception)
                {
                    return;    // not whole yet: the rest of the write reports again
                }
                resultsRaised = written;
            }
            while (getValue("CPSS\\ActiveCheck", ScanRequest) == "")
            {
                Thread.Sleep(1000);
            }
            ASLApplication_StatusChange handler = ASLChangeEvent;
            if (handler != null)
            {
                handler(this, new AslEventArgs());
            }
        }

        // The HealthStatus of the last results file (Good, Fair, Poor, Invalid); "" when there is none.
        public string getHCStatus()
        {
            string file = healthCheckLogFile("HealthCheckAC.xml");
            if (!File.Exists(file))
                return "";
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc.DocumentElement.GetAttribute("HealthStatus");
        }

        public void setHCAuto(bool value)
        {
            setValue("HPActiveSupport\\BRARONIX", "Auto", value ? "Yes" : "No");
        }

        // Keeps <GUID Value="guid" Date="date"/> under the root of HC_Persistance.xml, one per issue.
        public void saveIgnoredIssue(string guid, string date)
        {
            XmlDocument doc = loadIgnoredIssues();
            XmlElement node = findIgnoredIssue(doc, guid);
            if (node == null)
            {
                node = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("GUID"));
                node.SetAttribute("Value", guid);
            }
            node.SetAttribute("Date", date);
            doc.Save(healthCheckLogFile("HC_Persistance.xml"));
        }

        public void removeIgnoredIssue(string guid)
        {
            XmlDocument doc = loadIgnoredIssues();
            XmlElement node = findIgnoredIssue(doc, guid);
            if (node != null)
            {
                doc.DocumentElement.RemoveChild(node);
                doc.Save(healthCheckLogFile("HC_Persistance.xml"));
            }
        }

        private static XmlDocument loadIgnoredIssues()
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(healthCheckLogFile("HC_Persistance.xml")))
                doc.Load(healthCheckLogFile("HC_Persistance.xml"));
            else
                doc.AppendChild(doc.CreateElement("HC_Persistance"));
            return doc;
        }

        private static XmlElement findIgnoredIssue(XmlDocument doc, string guid)
        {
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.Name == "GUID" && ((XmlElement)node).GetAttribute("Value") == guid)
                    return (XmlElement)node;
            }
            return null;
        }

        private static string healthCheckLogFile(string name)
        {
            return Path.Combine(getValue("HPActiveSupport\\LOGS", "Path") ?? "", name);
        }
    }
}
