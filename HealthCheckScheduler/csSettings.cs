/*
 * Reads the application's settings from the local-machine registry and works out language and
 * region defaults from the current culture. set64BitPath is called at the start of each registry
 * read and supplies an optional Wow6432Node\ segment, so every path resolves under either
 * Software\ or Software\Wow6432Node\. Each accessor opens its key, reads one value and disposes or
 * closes the key within the same call, so nothing is cached between calls. isBidirectionalLanguage
 * builds on getAslLanguage, while isAutoDownloadEnabled uses the current region instead of the UI
 * language. The hcAutoDownload setter does not write the registry here; it hands the value to an
 * external library object.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Threading;

namespace HealthCheckScheduler
{
    /// <summary>
    /// Has no fields, so every member recomputes its answer on each call and sees registry or
    /// culture changes made between calls.
    /// </summary>
    class csSettings
    {
        /// <summary>
        /// Returns the segment to insert after Software\ in every registry path: "Wow6432Node\"
        /// when the application key exists under Wow6432Node, otherwise "". Any exception, such as
        /// denied access, also yields "", so callers fall back to the plain Software\ path.
        /// </summary>
        internal string set64BitPath()
        {
            try
            {
                string strReg = "";
                // Only the key's existence matters here; its values are never read.
                using (Microsoft.Win32.RegistryKey wowKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\MellaDor\HPActiveSupport"))
                if (wowKey != null)
                {
                    // The trailing backslash lets callers concatenate directly, e.g. Software\ +
                    // Wow6432Node\ + the company segment.
                    strReg = "Wow6432Node\\";
                }
                return strReg;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The getter is true only when the Download value is exactly the string Yes, compared
        /// case-sensitively; a missing subkey or missing value gives false. Unlike hcSendData it
        /// has no catch, so registry errors and a non-string value failing the cast reach the
        /// caller.
        /// </summary>
        internal bool hcAutoDownload
        {

            get
            {
                using (Microsoft.Win32.RegistryKey hcKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPHC"))
                if (hcKey != null)
                {
                    if ((string)hcKey.GetValue("Download") == "Yes")
                    {
                        return true;
                    }
                    else { return false; }
                }
                else { return false; }
            }
            // A new library object is created on every assignment, and that library decides how
            // and where the flag is stored.
            set
            {
                HP.ActiveSupportLibrary.ActiveSupportLibrary libasl = new HP.ActiveSupportLibrary.ActiveSupportLibrary();
                libasl.setHCAutoDownlaod(value);
            }
        }

        /// <summary>
        /// Tests the mapped language rather than the raw culture name, and getAslLanguage only
        /// returns ar-SA or he-IL for those prefixes, so only Arabic and Hebrew UI cultures give
        /// true.
        /// </summary>
        internal bool isBidirectionalLanguage()
        {
            try
            {
                string lang = this.getAslLanguage();
                if (lang.StartsWith("ar") || lang.StartsWith("he")) { return true; }
                else { return false; }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when the HPSI value is absent, because casting a null object to string
        /// yields null; the key is closed before the cast.
        /// </summary>
        internal string getSystemInfoAppPath()
        {
            Microsoft.Win32.RegistryKey aslKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + "MellaDor\\HPActiveSupport");
            object pathEntry = aslKey.GetValue("HPSI");
            aslKey.Close();
            return (string)pathEntry;
        }

        /// <summary>
        /// Reads Path under the LOGS subkey, which is a different value from the Path that
        /// getAppPath reads under HPHC.
        /// </summary>
        internal string getLogPath()
        {
            Microsoft.Win32.RegistryKey logKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + "MellaDor\\HPActiveSupport\\LOGS");
            object logPathEntry = logKey.GetValue("Path");
            logKey.Close();
            return (string)logPathEntry;

        }

        /// <summary>
        /// Same pattern as getSystemInfoAppPath, reading Version from the main application key.
        /// </summary>
        internal string getAppVersion()
        {
            Microsoft.Win32.RegistryKey aslKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + "MellaDor\\HPActiveSupport");
            object AppVersionEntry = aslKey.GetValue("Version");
            aslKey.Close();
            return (string)AppVersionEntry;
        }

        /// <summary>
        /// Reads Path from the same subkey that hcAutoDownload, getLastRun and hcSendData use.
        /// </summary>
        internal string getAppPath()
        {
            Microsoft.Win32.RegistryKey hcKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPHC");
            object pathEntry = hcKey.GetValue("Path");
            hcKey.Close();
            return (string)pathEntry;
        }

        /// <summary>
        /// Reduces the current UI culture to one fixed culture name per language by matching its
        /// first two letters, so regional variants collapse, e.g. fr-CA becomes fr-FR and es-MX
        /// becomes es-ES. Only Portuguese and Chinese also compare the full name, and unknown
        /// languages or any exception give en-US.
        /// </summary>
        internal string getAslLanguage()
        {
            try
            {
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentUICulture;
                // Lowercasing lets the full-name comparisons below match whatever casing the
                // culture name has, e.g. pt-BR becomes pt-br.
                string hp_language = culture.Name.ToLower();

                // The invariant culture has an empty name, and checking it first keeps
                // Substring(0, 2) from throwing.
                if (hp_language == "")
                    return "en-US";	//english as default

                switch (hp_language.Substring(0, 2))
                {
                    case "ar": return "ar-SA"; //arabic
                    // Only pt-br counts as Brazil; neutral pt and every other Portuguese region
                    // map to pt-PT.
                    case "pt":
                        if (hp_language == "pt-br")
                            return "pt-BR"; //Brazil
                        else
                            return "pt-PT"; //Portugal,
                    case "cs": return "cs-CZ"; //Czech
                    case "da": return "da-DK"; //Denmark
                    case "nl": return "nl-NL"; //Netherlands
                    case "en": return "en-US"; //English
                    case "fi": return "fi-FI"; //Finnish
                    case "fr": return "fr-FR"; //French
                    case "de": return "de-DE"; //Deutsch
                    case "el": return "el-GR"; //Greek
                    case "he": return "he-IL"; //Hebrew
                    case "hu": return "hu-HU"; //Hungarian
                    case "it": return "it-IT"; //Italian
                    case "ja": return "ja-JP"; //Japanese
                    case "ko": return "ko-KR"; //Korean
                    // The nb, no and nn codes all map to the same nb-NO result.
                    case "nb": return "nb-NO"; //Norwegian
                    case "no": return "nb-NO"; //Norwegian
                    case "nn": return"nb-NO"; //Norwegian
                    case "pl": return "pl-PL"; //Polish
                    case "ru": return "ru-RU"; //Russian
                    case "zh": // Simplified or traditional Chinese
                        // Both zh-hk and zh-tw give zh-TW, while zh-cn, neutral zh and any other
                        // name give zh-CN. Script-tagged names such as zh-hant-tw do not equal a
                        // tested string, so they also fall to zh-CN.
                        if (hp_language == "zh-cn")
                            return "zh-CN";
                        else if (hp_language == "zh-hk")
                            return "zh-TW";
                        else if (hp_language == "zh-tw")
                            return "zh-TW";
                        else
                            return "zh-CN";
                    case "es": return "es-ES";	//spanish
                    case "sv": return "sv-SE"; //swedish
                    case "tr": return "tr-TR"; //turkish
                    default: return "en-US";
                }
            }
            catch
            {
                return "en-US";
            }
        }

        /// <summary>
        /// Returns the raw LastRun value, which is null when the subkey exists but the value does
        /// not. It returns "" only when the subkey itself is missing, whereas strLastRun turns both
        /// cases into "".
        /// </summary>
        internal string getLastRun()
        {
            using (Microsoft.Win32.RegistryKey hcKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPHC"))
            if (hcKey != null)
            {
                return (string)hcKey.GetValue("LastRun");
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Applies the same Yes test as the hcAutoDownload getter to the Send value. The catch
        /// turns any registry error, including a non-string value failing the cast, into false.
        /// </summary>
        internal bool hcSendData()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey hcKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPHC"))
                if (hcKey != null)
                {
                    if ((string)hcKey.GetValue("Send") == "Yes")
                    {
                        return true;
                    }
                    else { return false; }
                }
                else { return false; }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// When the subkey exists, a missing or zero-length LastRun becomes "", so callers can test
        /// for emptiness without a null check. This getter has no catch.
        /// </summary>
        internal string strLastRun
        {
            get
            {
                using (Microsoft.Win32.RegistryKey hcKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPHC"))
                if (hcKey != null)
                {
                    string lastRun = (string)hcKey.GetValue("LastRun");
                    if (lastRun == null || lastRun.Length < 1)
                    {
                        return "";
                    }
                    else
                    {
                        return lastRun;
                    }
                }
                else { return ""; }
            }
        }
        /// <summary>
        /// Picks a default from the current region's two-letter code, not from the UI culture used
        /// by getAslLanguage, so an English UI on a German region still gives false. Matching is
        /// exact and case-sensitive against upper-case codes, e.g. US gives true and DE gives
        /// false.
        /// </summary>
        internal bool isAutoDownloadEnabled()
        {
            string country = System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName;
            switch (country)
            {
                case "AE":
                    return false;
                case "AL":
                    return false;
                case "AM":
                    return false;
                case "AR":
                    return true;
                case "AT":
                    return false;
                case "AU":
                    return true;
                case "AZ":
                    return false;
                case "BE":
                    return false;
                case "BG":
                    return false;
                case "BH":
                    return false;
                case "BN":
                    return false;
                case "BO":
                    return true;
                case "BR":
                    return true;
                case "BY":
                    return false;
                case "BZ":
                    return true;
                case "CA":
                    return true;
                case "CB":
                    return true;
                case "CH":
                    return false;
                case "CL":
                    return true;
                case "CN":
                    return true;
                case "CO":
                    return true;
                case "CR":
                    return true;
                case "CZ":
                    return false;
                case "DE":
                    return false;
                case "DK":
                    return false;
                case "DO":
                    return true;
                case "DZ":
                    return false;
                case "EC":
                    return true;
                case "EE":
                    return false;
                case "EG":
                    return false;
                case "ES":
                    return false;
                case "FI":
                    return false;
                case "FO":
                    return false;
                case "FR":
                    return false;
                case "GB":
                    return false;
                case "GE":
                    return false;
                case "GR":
                    return false;
                case "GT":
                    return true;
                case "HK":
                    return true;
                case "HN":
                    return true;
                case "HR":
                    return false;
                case "HU":
                    return false;
                case "ID":
                    return true;
                case "IE":
                    return false;
                case "IL":
                    return false;
                case "IN":
                    return true;
                case "IQ":
                    return false;
                case "IR":
                    return false;
                case "IS":
                    return false;
                case "IT":
                    return false;
                case "JM":
                    return true;
                case "JO":
                    return false;
                case "JP":
                    return true;
                case "KE":
                    return false;
                case "KG":
                    return false;
                case "KR":
                    return false;
                case "KW":
                    return false;
                case "KZ":
                    return false;
                case "LB":
                    return false;
                case "LI":
                    return false;
                case "LT":
                    return false;
                case "LU":
                    return false;
                case "LV":
                    return false;
                case "LY":
                    return false;
                case "MA":
                    return false;
                case "MC":
                    return false;
                case "MK":
                    return false;
                case "MN":
                    return false;
                case "MO":
                    return false;
                case "MV":
                    return false;
                case "MX":
                    return true;
                case "MY":
                    return true;
                case "NI":
                    return true;
                case "NL":
                    return false;
                case "NO":
                    return false;
                case "NZ":
                    return true;
                case "OM":
                    return false;
                case "PA":
                    return true;
                case "PE":
                    return true;
                case "PH":
                    return true;
                case "PK":
                    return false;
                case "PL":
                    return false;
                case "PR":
                    return true;
                case "PT":
                    return false;
                case "PY":
                    return true;
                case "QA":
                    return false;
                case "RO":
                    return false;
                case "RU":
                    return false;
                case "SA":
                    return false;
                case "SE":
                    return false;
                case "SG":
                    return true;
                case "SI":
                    return false;
                case "SK":
                    return false;
                case "SP":
                    return false;
                case "SV":
                    return true;
                case "SY":
                    return false;
                case "TA":
                    return false;
                case "TH":
                    return true;
                case "TN":
                    return false;
                case "TR":
                    return false;
                case "TT":
                    return true;
                case "TW":
                    return true;
                case "UA":
                    return false;
                case "US":
                    return true;
                case "UY":
                    return true;
                case "UZ":
                    return false;
                case "VE":
                    return true;
                case "VN":
                    return true;
                case "YE":
                    return false;
                case "ZA":
                    return false;
                case "ZW":
                    return false;
                // Any code not listed above returns true, so a region enables the download unless
                // it has an explicit false entry.
                default:
                    return true;
            }

        }
    }
}
