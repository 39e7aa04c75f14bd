/*
 * Reads and writes settings for a support assistant: values under the HKLM
 * MellaDor\HPActiveSupport registry tree, a health-check helper process, and the UI language.
 * Every registry path is prefixed through set64BitPath, which probes for the Wow6432Node copy of
 * the key on each call rather than caching the result. Health-check flags are read straight from
 * the HPHC key but written through the shared library object. getAslLanguage turns the current UI
 * culture into one fixed language tag, and isBidirectionalLanguage depends on its output.
 */
using System;
using System.Linq;
using HP.ActiveSupportLibrary;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Globalization;
using System.Management;





namespace quameZa
{
    class csSettings
    {
        /// <summary>
        /// One library instance per csSettings object, shared by getPrimaryBrand, both health-check
        /// setters and isServiceStarted.
        /// </summary>
        private HP.ActiveSupportLibrary.ActiveSupportLibrary api = new HP.ActiveSupportLibrary.ActiveSupportLibrary();

        #region Support Assistant Settings
        internal string getPrimaryBrand()
        {
            string primaryBrand="HP";
            try
            {
                // System information is read only when no scan is running and none is pending;
                // otherwise the default "HP" is returned without waiting for a scan.
                if (!api.isSystemInfoRunning() && !api.isSystemInfoScanNeeded())
                {
                    HPSystemInformation systemInfo = api.getSystemInformation();
                    primaryBrand = systemInfo.PrimaryBrand;

                }
                return primaryBrand;
            }
            catch
            {
                // Any exception from the library also yields the default brand, so callers always
                // get a non-null string unless PrimaryBrand itself was null.
                return primaryBrand;
            }
      
        }

        #endregion


        #region Hardware Health Check Settings
        internal bool hcAutoDownload
            { get
            {
                // The key is opened read-only and disposed once the if/else returns; a missing
                // HPHC key reads as false.
                using (RegistryKey hcKey = Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath()
                     + @"MellaDor\HPActiveSupport\HPHC"))
                if (hcKey != null)
                {
                    // Only the exact string "Yes" counts as enabled, so "yes" or "Y" reads as
                    // false.
                    if ((string)hcKey.GetValue("Download") == "Yes")
                        return true;
                    else
                        return false;
                   
                }
                else
                    return false;
            }
            set
            {
                // The write goes through the library, while the getter reads the HPHC key
                // directly.
                api.setHCAutoDownlaod(value);
                }
        }

        internal bool hcSendData
        {
            get
            {
                try
                {
                    using (RegistryKey hcKey = Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath()
                     + @"MellaDor\HPActiveSupport\HPHC"))
                    if (hcKey != null)
                    {
                        // Uses the same exact "Yes" test as hcAutoDownload, but against the "Send"
                        // value.
                        if ((string)hcKey.GetValue("Send") == "Yes")
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
                }
                catch
                {
                    // Any failure while opening or reading the key is reported as false rather
                    // than thrown.
                    return false;
                }
            }
            set
            {
                api.setHCSendData(value);
            }
        }

        internal string getAppVersion()
        {
            RegistryKey aslKey = Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + @"MellaDor\HPActiveSupport");
            // RegistryKey.GetValue returns null for a missing value name, so the cast below yields
            // a null version string in that case.
            object version = aslKey.GetValue("Version");
            aslKey.Close();
            return (string)version;
        }

        internal string getSystemInfoPath()
        {
            RegistryKey siKey = Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + @"MellaDor\HPActiveSupport\HPSI");
            // Same open, read, close pattern as getAppVersion, reading "Path" from the HPSI
            // subkey.
            object path = siKey.GetValue("Path");
            siKey.Close();
            return (string)path;
        }

        /// <summary>
        /// Returns "Wow6432Node\" when the assistant's key exists under the 32-bit view, otherwise
        /// an empty string. Every registry path in this class is built as "Software\" + this +
        /// "MellaDor\...", so the prefix must keep its trailing backslash.
        /// </summary>
        internal string set64BitPath()
        {
            try
            {
                string setPath = "";
                // Only the key's existence is tested; none of its values are read.
                using (RegistryKey wowKey = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\" + @"MellaDor\HPActiveSupport"))
                if (wowKey != null)
                    setPath = @"Wow6432Node\";

                return setPath;
            }
            catch
            {
                // On any exception the native path is used, so callers build
                // "Software\MellaDor\..." without the Wow6432Node segment.
                return "";
            }


        }

        internal bool isServiceStarted()
        {
            try
            {
                return api.isASLServiceStarted();
            }
            catch
            {
                return false;
            }
        }

        internal void startASLService()
        {
            try
            {
                // Runs Service_init.exe /Run from the health-check directory returned by
                // getHCPath; start or path failures are swallowed by the empty catch.
                using (var process = new Process())
                {
                    process.StartInfo = new ProcessStartInfo
                    {

                        WorkingDirectory = getHCPath(),
                        FileName = "Service_init.exe",
                        Arguments = "/Run",
                        WindowStyle = ProcessWindowStyle.Hidden,
                        
                    };

                    process.Start();
                    // Blocks the calling thread until the helper exits, so a following
                    // isServiceStarted check runs after it has finished.
                    process.WaitForExit();
                    
                }
            }
            catch {}
        }

        internal string getLogPath () 
        {
            // The log directory comes from the "Path" value of the LOGS subkey.
            RegistryKey logKey = Registry.LocalMachine.OpenSubKey(@"Software\"+set64BitPath()+@"MellaDor\HPActiveSupport\LOGS");
            object log =logKey.GetValue("Path");
            logKey.Close();
            return (string)log;
        }

        internal string getHCPath()
        {

            // Its Path value also serves as the working directory in startASLService.
            RegistryKey hcKey = Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + @"MellaDor\HPActiveSupport\HPHC");
            object path = hcKey.GetValue("Path");
            hcKey.Close();
            return (string)path;


        }
        #endregion


        #region Languages Settings
        internal bool isBidirectionalLanguage()
        {
            try
            {
                string aslLang = getAslLanguage();
                // getAslLanguage returns only fixed tags, so this is true for "ar-SA" and "he-IL":
                // any Arabic UI culture maps to "ar-SA" and Hebrew maps to "he-IL".
                if (aslLang.StartsWith("ar") || aslLang.StartsWith("he"))
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }

        internal string getUserLocale()
        {
            try
            {

                // Returned unchanged when no Win32_OperatingSystem instance reports a Locale, and
                // also returned by the catch below.
                string locale = "0409";
                using (var searcher = new ManagementObjectSearcher("Select * from Win32_OperatingSystem"))
                using (ManagementObjectCollection managementObjectCollection = searcher.Get())
                foreach (ManagementObject managementObject in managementObjectCollection)
                {
                    // With several instances, the last non-null Locale wins.
                    if (managementObject["Locale"] != null)
                    { locale = managementObject["Locale"].ToString(); }
                    // Each WMI object is disposed inside the loop, after its value has been copied
                    // out as a string.
                    managementObject.Dispose();
                }

                return locale;
            }
            catch
            {
                return "0409";
            }
        }

        internal string getAslLanguage()
        {

            try
            {
                CultureInfo ci = CultureInfo.CurrentUICulture;
                // Lowercasing lets the exact comparisons below match regardless of case; the
                // invariant culture has an empty Name and falls to "en-US".
                string language = ci.Name.ToLower();
                if (language != "")
                {
                    // The first two letters choose the language, for example "fr-ca" becomes
                    // "fr-FR" and "es-mx" becomes "es-ES".
                    switch (language.Substring(0, 2))
                    {
                        case "ar":
                            return "ar-SA";
                        case "pt":
                            // Only Brazilian Portuguese is kept separate; for example "pt-ao"
                            // becomes "pt-PT".
                            if (language == "pt-br")
                            { return "pt-BR"; }
                            else
                            { return "pt-PT"; }
                        case "cs":
                            return "cs-CZ";
                        case "da":
                            return "da-DK";
                        case "nl":
                            return "nl-NL";
                        case "en":
                            return "en-US";
                        case "fi":
                            return "fi-FI";
                        case "fr":
                            return "fr-FR";
                        case "de":
                            return "de-DE";
                        case "el":
                            return "el-GR";
                        case "he":
                            return "he-IL";
                        case "hu":
                            return "hu-HU";
                        case "it":
                            return "it-IT";
                        case "ja":
                            return "ja-JP";
                        case "ko":
                            return "ko-KR";
                        case "nb":
                            return "nb-NO";
                        // The Norwegian codes "nb", "no" and "nn" all map to "nb-NO".
                        case "no":
                            return "nb-NO";
                        case "nn":
                            return "nb-NO";
                        case "pl":
                            return "pl-PL";
                        case "ru":
                            return "ru-RU";
                        case "zh":
                            // "zh-hk" and "zh-tw" map to "zh-TW"; any other Chinese name, such as
                            // "zh-sg" or "zh-hant", falls back to "zh-CN".
                            if (language == "zh-cn")
                            { return "zh-CN"; }
                            else if (language == "zh-hk")
                            { return "zh-TW"; }
                            else if (language == "zh-tw")
                            { return "zh-TW"; }
                            else
                            { return "zh-CN"; }
                        case "es":
                            return "es-ES";
                        case "sv":
                            return "sv-SE";
                        case "tr":
                            return "tr-TR";
                        // Any language outside this list, such as "ro-ro", is shown in "en-US",
                        // the same tag the catch returns on an exception.
                        default:
                            return "en-US";
                    }
                }
                else
                    return "en-US";
            }
            catch { return "en-US"; }
        }

        #endregion

    }
}
