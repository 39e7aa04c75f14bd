// Stand-in members of the outside support library (see ActiveSupportLibrary.cs): the system-information
// checks, the inventory's primary brand, the Health Check "Send" setting and the service's liveness.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;
using Microsoft.Win32;

namespace HP.ActiveSupportLibrary
{
    public class HPSystemInformation
    {
        public string PrimaryBrand { get; set; }
    }

    public partial class ActiveSupportLibrary
    {
        // Busy while the asset agent's timestamp ("yyyyMMddHHmm") plus its expirationtime (minutes)
        // has not yet passed; a missing key, empty timestamp or unreadable value reads as not running.
        public bool isSystemInfoRunning()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(productKey("CPSS\\HPAsset")))
                {
                    string timestamp = key == null ? null : key.GetValue("timestamp") as string;
                    if (string.IsNullOrEmpty(timestamp))
                        return false;
                    DateTime started = DateTime.ParseExact(timestamp.Substring(0, 12), "yyyyMMddHHmm", CultureInfo.InvariantCulture);
                    return DateTime.Now <= started.AddMinutes(Convert.ToDouble(key.GetValue("expirationtime"), CultureInfo.InvariantCulture));
                }
            }
            catch
            {
                return false;
            }
        }

        // A scan is needed while the inventory file is not in the HPSI Path.
        public bool isSystemInfoScanNeeded()
        {
            return !File.Exists(inventoryFile());
        }

        // The primary brand from the inventory file (CIM layout): HP_Configuration's PrimaryBrand.
        public HPSystemInformation getSystemInformation()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(inventoryFile());
            XmlNode brand = doc.SelectSingleNode("/CIM/MESSAGE/MULTIREQ/SIMPLEREQ/IMETHODCALL/IPARAMVALUE/INSTANCE[@CLASSNAME='HP_Configuration']/PROPERTY[@NAME='PrimaryBrand']/VALUE");
            return new HPSystemInformation { PrimaryBrand = brand == null ? null : brand.InnerText };
        }

        public void setHCSendData(bool value)
        {
            setValue("HPActiveSupport\\BRARONIX", "Send", value ? "Yes" : "No");
        }

        // The service is started while its mono-service lock file holds the pid of a live process.
        public bool isASLServiceStarted()
        {
            try
            {
                string lockFile = Path.Combine(Path.GetTempPath(), "HP Health Check Service.lock");
                int pid;
                if (!File.Exists(lockFile) || !int.TryParse(File.ReadAllText(lockFile).Trim(), out pid))
                    return false;
                using (Process process = Process.GetProcessById(pid))
                {
                    return !process.HasExited;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static string inventoryFile()
        {
            return Path.Combine(getValue("HPActiveSupport\\HPSI", "Path") ?? "", "systeminfoaa.xml");
        }
    }
}
