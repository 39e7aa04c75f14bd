/*
 * Reads and writes registry values under HKLM for the health check and related components, and
 * also holds in-memory counters and status fields. Every registry access first calls set64BitPath,
 * which adds the Wow6432Node segment when the 32-bit view of the application key exists. Most path
 * getters open a key without checking for null and return the Path value as stored, so callers
 * append file names directly and depend on those values ending in a separator. The setters for the
 * schedule values swallow their failures. setWindowsTask reads the stored frequency and run time
 * back and registers a scheduled task from them.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Globalization;

namespace CallaVio
{
    /// <summary>
    /// The fields are per instance. The counters written by activeCheck are therefore visible only
    /// through the instance that activeCheck holds.
    /// </summary>
    class csSettings
    {
        string _strStatus;
        string _strStatusDesc;
        string _strSerial;
        string _strMfgSku;
        int _iAlerts = 0;
        int _iPerfs = 0;
        int _iUpdates = 0;
        /// <summary>
        /// Filled by activeCheck's parsing: recommended and critical issue counts. A critical count
        /// of -5 marks a parse failure.
        /// </summary>
        int _iSevRec = 0;
        int _iSevCrit = 0;
        bool b_noSend = false;

        internal int iSevRec
        {
            get { return _iSevRec; }
            set { _iSevRec = value; }
        }

        internal int iSevCrit
        {
            get { return _iSevCrit; }
            set { _iSevCrit = value; }
        }

        internal int acResultsAlerts
        {
            get { return _iAlerts; }
            set { _iAlerts = value; }
        }

        internal int acResultsPerfs
        {
            get { return _iPerfs; }
            set { _iPerfs = value; }
        }

        internal int acResultsUpdates
        {
            get { return _iUpdates; }
            set { _iUpdates = value; }
        }

        internal string strStatus
        {
            get { return _strStatus; }
            set { _strStatus = value; }
        }

        internal string strStatusDesc
        {
            get { return _strStatusDesc; }
            set { _strStatusDesc = value; }
        }

        internal string strSerial
        {
            get { return _strSerial; }
            set { _strSerial = value; }
        }

        internal string strMfgSku
        {
            get { return _strMfgSku; }
            set { _strMfgSku = value; }
        }

        internal bool noSend
        {
            get { return b_noSend; }
            set { b_noSend = value; }
        }
        /// <summary>
        /// A missing key throws inside the try and yields an empty string. A missing ServerName
        /// value returns null, which concatenates as empty.
        /// </summary>
        internal string getACServer
        {
            get
            {
                try
                {
                    RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\CPSS");
                    object regKeyValue = regSubKeys.GetValue("ServerName");
                    return (String)regKeyValue;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Writes back whatever AslLanguage currently reports. That is "en-US" when the key is
        /// absent (it is created) or Lang is unset.
        /// </summary>
        internal static void setAslLanguage()
        {
            // A fresh instance is used because the method is static; it supplies both the
            // Wow6432Node choice and the language read back by the getter.
            csSettings HCSettings = new csSettings();
            RegistryKey regSubKeys = Registry.LocalMachine.CreateSubKey("Software\\" + HCSettings.set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX");
            regSubKeys.SetValue("Lang", HCSettings.AslLanguage);
        }

        internal string getAppVersion()
        {
            // This requires the key to exist. Otherwise OpenSubKey returns null and the next line
            // throws. The path getters below share this precondition.
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport");
            object regKeyValue = regSubKeys.GetValue("Version");
            return (String)regKeyValue;
        }

        internal string getHPDOMPath()
        {
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPBC");
            object regKeyValue = regSubKeys.GetValue("Path");
            // When Path is missing, the null concatenates as empty and only the relative subfolder
            // is returned.
            String strPath = (String)regKeyValue + "HPDOM\\";
            return strPath;
        }

        internal bool systemInfoResultsExist()
        {
            // File.Exists returns false rather than throwing for a null or malformed path, but a
            // missing key still throws inside getSystemInfoPath.
            if (File.Exists(getSystemInfoPath() + "systeminfoaa.xml"))
            {
                return true;
            }
            return false;
        }

        internal bool acLogExists()
        {
            // Checks for the report that activeCheck.mergeXml saves under the same name and the
            // same log path.
            if (File.Exists(getLogPath() + "HealthCheckAC.xml"))
            {
                return true;
            }
            return false;
        }

        internal string getLogPath()
        {
            // The stored value must end with a backslash, because callers append file names such
            // as HealthCheckAC.xml directly.
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\LOGS");
            object regKeyValue = regSubKeys.GetValue("Path");
            return (String)regKeyValue;
        }

        internal string getActiveCheckPath()
        {
            // activeCheck uses this folder as the script's working directory.
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\CPSS\\ActiveCheck");
            object regKeyValue = regSubKeys.GetValue("Path");
            return (String)regKeyValue;
        }

        internal string getHealthCheckPath()
        {
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX");
            object regKeyValue = regSubKeys.GetValue("Path");
            return (String)regKeyValue;
        }

        internal string getScheduleFrequency()
        {
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX");
            object regKeyValue = regSubKeys.GetValue("Frequency");
            return (String)regKeyValue;
        }

        internal string getScheduleRunTime()
        {
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX");
            object regKeyValue = regSubKeys.GetValue("RunTime");
            return (String)regKeyValue;
        }

        /// <summary>
        /// activeCheck reads the two issue files from this folder.
        /// </summary>
        internal string getAssetAgentPath()
        {
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\CPSS\\HPAsset");
            object regKeyValue = regSubKeys.GetValue("Path");
            return (String)regKeyValue;
        }

        internal string getSystemInfoPath()
        {
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPSI");
            object regKeyValue = regSubKeys.GetValue("Path");
            return (String)regKeyValue;
        }

        internal void stopHealthCheck()
        {
            try
            {
                // Opens the key for writing. A missing key or denied access is written to the
                // event log instead of being thrown.
                RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\CPSS\\ActiveCheck", true);
                regSubKeys.SetValue("Cancel", "true");
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry("HP Health Check Service", "error: " + ex.Message);
            }
        }

        internal void setHCFrequency(string strFrequency)
        {
            try
            {
                // Opened with write access; a missing key or denied access fails silently.
                RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", true);
                regSubKeys.SetValue("Frequency", strFrequency);
            }
            catch
            {

            }
        }

        public void setHCAuto(bool isAuto)
        {
            try
            {
                // Both branches open the same key; only the stored Yes or No differs.
                if (isAuto)
                {
                    RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", true);
                    regSubKeys.SetValue("Auto", "Yes");
                }
                else
                {
                    RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", true);
                    regSubKeys.SetValue("Auto", "No");
                }
            }
            catch
            {

            }
        }

        internal void setWindowsTask(string strUsername)
        {
            try
            {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();

                // Both values are read from the registry, so setHCFrequency and setHCTime must
                // have run first for a new schedule to take effect here.
                string strFrequency = getScheduleFrequency();
                string strRunTime = getScheduleRunTime();

                if (strFrequency == "Daily")
                {
                    strFrequency = "/SC Daily";
                }
                else
                {
                    // Any value other than Daily is cut to its first three letters, so Wednesday
                    // gives /SC Weekly /D Wed. A null or shorter value throws, and no task is
                    // created.
                    strFrequency = "/SC Weekly /D " + strFrequency.Substring(0, 3);
                }

                strRunTime = getSchedulerTime(strRunTime);

                // Removing quotes keeps the user name from closing the quoted /RU argument early.
                string strSafeUsername = (strUsername ?? "").Replace("\"", "");

                String strArgs = "/Create " + strFrequency + " /ST " + strRunTime + " /TN \"HP Health Check\"";
                // The /TR value wraps the executable path in escaped quotes, so a path with spaces
                // stays one token followed by /Scan. /F replaces an existing task with the same
                // name.
                strArgs = strArgs + " /RU \"" + strSafeUsername + "\" /IT /TR \"\\\"" + getHealthCheckPath() + "BRARONIX_Scheduler.exe\\\" /Scan\" /F";

                psi.Arguments = strArgs;
                psi.FileName = "SCHTASKS";
                // The process is started without waiting, so its exit code is never checked, and
                // Start can return null.
                System.Diagnostics.Process.Start(psi)?.Dispose();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Maps a 12-hour label to a 24-hour hour and appends a random minute. For example, 2:00 AM
        /// with a drawn 7 gives 02:07.
        /// </summary>
        private string getSchedulerTime(string strTime)
        {
            string strHour = "";

            // Only exact whole-hour labels match. Anything else, including null or 2:30 AM, falls
            // to the default hour 05.
            switch (strTime)
            {
                case "12:00 AM":
                    strHour = "00:";
                    break;
                case "1:00 AM":
                    strHour = "01:";
                    break;
                case "2:00 AM":
                    strHour = "02:";
                    break;
                case "3:00 AM":
                    strHour = "03:";
                    break;
                case "4:00 AM":
                    strHour = "04:";
                    break;
                case "5:00 AM":
                    strHour = "05:";
                    break;
                case "6:00 AM":
                    strHour = "06:";
                    break;
                case "7:00 AM":
                    strHour = "07:";
                    break;
                case "8:00 AM":
                    strHour = "08:";
                    break;
                case "9:00 AM":
                    strHour = "09:";
                    break;
                case "10:00 AM":
                    strHour = "10:";
                    break;
                case "11:00 AM":
                    strHour = "11:";
                    break;
                case "12:00 PM":
                    strHour = "12:";
                    break;
                case "1:00 PM":
                    strHour = "13:";
                    break;
                case "2:00 PM":
                    strHour = "14:";
                    break;
                case "3:00 PM":
                    strHour = "15:";
                    break;
                case "4:00 PM":
                    strHour = "16:";
                    break;
                case "5:00 PM":
                    strHour = "17:";
                    break;
                case "6:00 PM":
                    strHour = "18:";
                    break;
                case "7:00 PM":
                    strHour = "19:";
                    break;
                case "8:00 PM":
                    strHour = "20:";
                    break;
                case "9:00 PM":
                    strHour = "21:";
                    break;
                case "10:00 PM":
                    strHour = "22:";
                    break;
                case "11:00 PM":
                    strHour = "23:";
                    break;
                default:
                    strHour = "05:";
                    break;
            }

            System.Random rn = new Random();
            // Next's upper bound is exclusive, so the minute is 1 through 14, and single digits
            // are zero-padded.
            int iNumber = rn.Next(1, 15);
            String strNumber = iNumber.ToString();

            if (strNumber.Length == 1)
            {
                strNumber = "0" + strNumber;
            }

            return strHour + strNumber;
        }

        public void setHCAutoDownload(bool isAuto)
        {
            try
            {
                if (isAuto)
                {
                    RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", true);
                    regSubKeys.SetValue("Download", "Yes");
                }
                else
                {
                    RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", true);
                    regSubKeys.SetValue("Download", "No");
                }
            }
            catch
            {

            }
        }

        public void setHCTime(string strTime)
        {
            try
            {
                // Stores the label as given; getSchedulerTime later accepts only the exact
                // whole-hour forms.
                RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", true);
                regSubKeys.SetValue("RunTime", strTime);
            }
            catch
            {

            }
        }

        /// <summary>
        /// The getter returns "en-US" when the key or its Lang value is missing.
        /// </summary>
        internal string AslLanguage
        {
            get
            {
                // The default applies only when Lang is absent. A Lang value stored as a
                // non-string type makes the cast throw.
                RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX");
                if (regSubKeys != null)
                    return (String) regSubKeys.GetValue("Lang", "en-US");
                else
                    return "en-US";
            }
            set
            {
                // CreateSubKey opens the key if it exists or creates it, so the setter works on a
                // fresh install.
                RegistryKey regSubKeys = Registry.LocalMachine.CreateSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX");
                regSubKeys.SetValue("Lang", value);
            }
        }

        internal void setHealthCheckLastRun()
        {
            // If the key is missing, nothing is written and no error is raised.
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", true);

            if (regSubKeys != null)
            {
                System.Globalization.CultureInfo culInfo = new System.Globalization.CultureInfo("en-US", false);
                DateTimeFormatInfo us = culInfo.DateTimeFormat;

                // use the DateTimeFormatInfo object with the Convert.ToDateTime method.
                DateTime dateVal = Convert.ToDateTime(DateTime.Now, us);

                // The en-US info only reaches Convert.ToDateTime, which returns the value
                // unchanged. The / and : here therefore take the current thread culture's
                // separators.
                string strDate = dateVal.ToString("M/dd/yyyy");
                string strTime = dateVal.ToString("h:mm");
                string strAMPM = "";

                // Hours 12 through 23 get PM and hours 0 through 11 get AM. For example, 14:05
                // gives 2:05 PM and 0:15 gives 12:15 AM.
                if (dateVal.Hour > 11)
                {
                    strAMPM = " PM";
                }
                else
                {
                    strAMPM = " AM";
                }

                String strDateAndTime = strDate + " " + strTime + strAMPM;

                regSubKeys.SetValue("LastRun", strDateAndTime);
            }
        }

        internal bool isHealthCheckRunning()
        {
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + set64BitPath() + "MellaDor\\CPSS\\ActiveCheck");

            if (regSubKeys != null)
            {
                object regKeyValue = regSubKeys.GetValue("timestamp");
                // Only an empty string counts as not running. A missing timestamp value is null,
                // which is not equal to the empty string, so this returns true.
                if ((string)regKeyValue == "")
                {
                    //Process job is not running
                    return false;
                }
                else
                {
                    //Process job is running
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns Wow6432Node\ when the application key exists under that node, otherwise an empty
        /// string. The result is placed between Software\ and the vendor segment, for example
        /// Software\Wow6432Node\...\CPSS.
        /// </summary>
        internal string set64BitPath()
        {
            try
            {
                String path = "";

                if (Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\MellaDor\\HPActiveSupport") != null)
                {
                    path = "Wow6432Node\\";
                }
                return path;
            }
            catch
            {
                return "";
            }
        }
    }
}
