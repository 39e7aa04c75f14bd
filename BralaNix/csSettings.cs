/*
 * Reads the product's settings and paths from HKEY_LOCAL_MACHINE, plus a few values from the
 * current user's hive and WMI, and passes every change to the support library instead of writing
 * the registry itself. Each registry path is built as Software\ plus set64BitPath() plus a product
 * subkey, so every lookup first probes for the Wow6432Node copy. Reads go through keyExists and
 * readValue, which open and close the key each time. Where a key can be missing, a reader either
 * tests keyExists first or catches the NullReferenceException. Schedule settings are positions in
 * the fixed option arrays, and getAslLanguage turns the UI culture into the language name used for
 * resources.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using HP.ActiveSupportLibrary;
using BralaNix.Properties;
namespace BralaNix
{
	internal class csSettings
	{
		/// <summary>
		/// SuperHigh and Low share the value 0, so comparisons and switches cannot tell them apart,
		/// and ToString on either may give either name. Normal and Standard, the names the windows
		/// compare with, are the same value.
		/// </summary>
		internal enum HCResolution
		{
			SuperHigh = 0,
			High = 1,
			Low = 0,
			Normal = 0,
			Standard = 0
		}
		/// <summary>
		/// One library object per instance; every setter and library query on this instance goes
		/// through it.
		/// </summary>
		private ActiveSupportLibrary api = new ActiveSupportLibrary();
		/// <summary>
		/// The three result counts and noSend below live only in this instance. They are never read
		/// from or saved to the registry, so a new csSettings starts them at zero and false.
		/// </summary>
		private int _iAlerts = 0;
		internal int acResultsAlerts
		{
			get
			{
				return _iAlerts;
			}
			set
			{
				_iAlerts = value;
			}
		}
		private int _iPerfs = 0;
		internal int acResultsPerfs
		{
			get
			{
				return _iPerfs;
			}
			set
			{
				_iPerfs = value;
			}
		}
		private int _iUpdates = 0;
		internal int acResultsUpdates
		{
			get
			{
				return _iUpdates;
			}
			set
			{
				_iUpdates = value;
			}
		}
		internal string strLastRun
		{
			get
			{
				// Each read opens the key twice. A missing key gives the "no scan" text instead of
				// an exception.
				if (keyExists("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX"))
				{
					// Only an empty or missing value falls back to the no-scan text; any other
					// text is returned as stored.
					string sVal = (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", "LastRun");
					if (string.IsNullOrEmpty(sVal))
					{
						return Resources.strNoScan;
					}
					return sVal;
				}
				return Resources.strNoScan;
			}
		}
		// Mono keeps the values a key first read for as long as any handle to it is open:
		// LastRun written by the service or Cancel by the check would never be seen,
		// and a write through the support library would put the old values back. So the keys that
		// other programs write to (BRARONIX, CPSS\ActiveCheck) are closed once read, on .NET too.
		private static bool keyExists(string strKey)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(strKey))
			{
				return key != null;
			}
		}
		private static object readValue(string strKey, string strName)
		{
			// A missing key throws NullReferenceException, as OpenSubKey(..).GetValue did.
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(strKey))
			{
				// A value absent from an existing key gives null, and the callers' string casts
				// pass it through.
				return key.GetValue(strName);
			}
		}
		internal string getScanSchedule()
		{
			try
			{
				// The day and hour lists are split in the thread culture. Resources.Culture is
				// then switched to the language from getAslLanguage, and it stays set for later
				// resource reads.
				Resources.Culture = Thread.CurrentThread.CurrentCulture;
				string[] daySched = Resources.strScheduleList.Split(',');
				string[] hourSched = Resources.strScheduleTime.Split(',');
				Resources.Culture = new CultureInfo(getAslLanguage());
				string strSchedule = "";
				// hcFrequency and hcRunTime index these lists, so a missing key or an index past a
				// list's end throws and is caught, giving "". Example: Frequency "Monday" and
				// RunTime "1:00 PM" give daySched[2] + " -- " + hourSched[13].
				strSchedule = daySched[hcFrequency];
				strSchedule = strSchedule + " -- " + hourSched[hcRunTime];
				return strSchedule;
			}
			catch (Exception)
			{
				return "";
			}
		}
		internal bool isServiceStarted()
		{
			try
			{
				// Any exception from the library reads as not started.
				return api.isASLServiceStarted();
			}
			catch (Exception)
			{
				return false;
			}
		}
		internal void startASLService()
		{
			try
			{
				Process clsServiceInit = new Process();
				ProcessStartInfo clsStartInfo = new ProcessStartInfo();
				// Service_init.exe is found in the product path read from the registry: Mono does
				// not look for a relative program in WorkingDirectory, so the full path
				// is given, as .NET finds it too. WaitForExit blocks the caller until the launcher
				// ends, and every failure is ignored.
				clsStartInfo.WorkingDirectory = getAppPath();
				clsStartInfo.FileName = getAppPath() + "Service_init.exe";
				clsStartInfo.Arguments = "/Run";
				clsStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
				clsServiceInit.StartInfo = clsStartInfo;
				clsServiceInit.Start();
				clsServiceInit.WaitForExit();
			}
			catch (Exception)
			{
			}
		}
		internal bool hcAuto
		{
			get
			{
				if (keyExists("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX"))
				{
					bool result;
					// The match is exact and case-sensitive: only "Yes" is true, and a missing
					// value (null) or "yes" is false.
					if ((string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", "Auto") == "Yes")
					{
						result = true;
					}
					else
					{
						result = false;
					}
					return result;
				}
				return false;
			}
			set
			{
				// Writes go through the library, not this class; the getter reads the registry
				// value back.
				api.setHCAuto(value);
			}
		}
		internal string getSystemInfoPath()
		{
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPSI", "Path");
		}
		internal string AslLanguage
		{
			get
			{
				try
				{
					// A missing key throws inside the try and gives "en-US". An empty Lang falls
					// back to the UI culture through getAslLanguage, but a missing Lang value
					// (null) fails the == "" test and is returned as null.
					string sReturn = (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", "Lang");
					string result;
					if (sReturn == "")
					{
						result = getAslLanguage();
					}
					else
					{
						result = sReturn;
					}
					return result;
				}
				catch (Exception)
				{
					return "en-US";
				}
			}
		}
		internal HCResolution ResolutionSettings()
		{
			// Both height and width must pass each test. 1280x1024 or larger gives SuperHigh, and
			// 1366x768 or 1024x768 gives High. Anything below 1024x768 also returns SuperHigh,
			// which as 0 equals Low, Normal and Standard.
			if (Screen.PrimaryScreen.Bounds.Height >= 768 && Screen.PrimaryScreen.Bounds.Width >= 1024)
			{
				if (Screen.PrimaryScreen.Bounds.Height >= 1024 && Screen.PrimaryScreen.Bounds.Width >= 1280)
				{
					return HCResolution.SuperHigh;
				}
				return HCResolution.High;
			}
			return HCResolution.SuperHigh;
		}
		internal bool hcAutoDownload
		{
			get
			{
				if (keyExists("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX"))
				{
					bool result;
					if ((string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", "Download") == "Yes")
					{
						result = true;
					}
					else
					{
						result = false;
					}
					return result;
				}
				return false;
			}
			set
			{
				api.setHCAutoDownlaod(value);
			}
		}
		internal bool isACCanceling()
		{
			bool result;
			// The && stops before readValue when the key is missing, so a missing key gives false
			// instead of an exception. Cancel must be exactly "true" in lower case, while CheckAll
			// below must be "True".
			if (keyExists("Software\\" + set64BitPath() + "MellaDor\\CPSS\\ActiveCheck") && (string)readValue("Software\\" + set64BitPath() + "MellaDor\\CPSS\\ActiveCheck", "Cancel") == "true")
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		internal bool isCheckAllMode()
		{
			try
			{
				if (keyExists("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX"))
				{
					bool result;
					// An exact, case-sensitive match with "True"; the try turns any exception from
					// the read into false.
					if ((string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", "CheckAll") == "True")
					{
						result = true;
					}
					else
					{
						result = false;
					}
					return result;
				}
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}
		internal int hcFrequency
		{
			get
			{
				// Returns the position of the stored text in SchedFrequencyOptions: "Daily" gives
				// 0 and "Saturday" gives 7. A value that matches nothing, a missing one (null)
				// included, lets the loop finish and returns 8, one past the last index. There is
				// no try, so a missing key throws.
				string value = (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", "Frequency");
				int iReturn = 0;
				string[] schedOptions = SchedFrequencyOptions();
				foreach (string strOptionItem in schedOptions)
				{
					if (strOptionItem == value)
					{
						break;
					}
					iReturn++;
				}
				return iReturn;
			}
			set
			{
				string[] schedOptions = SchedFrequencyOptions();
				// value must be 0 to 7; anything else throws IndexOutOfRangeException before the
				// library is called.
				api.setHCFrequency(schedOptions[value]);
			}
		}
		internal void setHCSchedule()
		{
			// Passes the logged-on user's name from SystemInformation.UserName together with
			// false.
			api.setHCSchedule(SystemInformation.UserName, false);
		}
		internal int hcRunTime
		{
			get
			{
				// The same lookup as hcFrequency, over the 24 time options: "12:00 AM" gives 0,
				// "1:00 PM" gives 13, and no match gives 24.
				string value = (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", "RunTime");
				int iReturn = 0;
				string[] schedOptions = SchedTimeOptions();
				foreach (string strOptionItem in schedOptions)
				{
					if (strOptionItem == value)
					{
						break;
					}
					iReturn++;
				}
				return iReturn;
			}
			set
			{
				string[] schedOptions = SchedTimeOptions();
				// value must be 0 to 23, the hour of day; anything else throws before the library
				// is called.
				api.setHCTime(schedOptions[value]);
			}
		}
		private bool b_noSend = false;
		internal bool noSend
		{
			get
			{
				return b_noSend;
			}
			set
			{
				b_noSend = value;
			}
		}
		internal string getACServer
		{
			get
			{
				try
				{
					// A missing server key gives "" here, unlike the path getters below.
					return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\CPSS", "ServerName");
				}
				catch (Exception)
				{
					return "";
				}
			}
		}
		internal string getAppVersion()
		{
			// This getter and the path getters below have no try. A missing key throws
			// NullReferenceException to the caller, and a missing value gives null.
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport", "Version");
		}
		internal string getAppPath()
		{
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", "Path");
		}
		internal bool acLogExists()
		{
			// Stored paths are joined to file names by plain concatenation, so the registry Path
			// values must end with a backslash. A null path leaves just the file name, which
			// File.Exists resolves against the current directory.
			if (File.Exists(getLogPath() + "HealthCheckAC.xml"))
			{
				return true;
			}
			return false;
		}
		internal bool acIssueFileExists()
		{
			if (File.Exists(getActiveCheckPath() + "vista\\issuelist.xml"))
			{
				return true;
			}
			return false;
		}
		internal bool hcSendData
		{
			get
			{
				try
				{
					bool result;
					// There is no keyExists test here: a missing key throws inside the try and
					// reads as false.
					if ((string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX", "Send") == "Yes")
					{
						result = true;
					}
					else
					{
						result = false;
					}
					return result;
				}
				catch (Exception)
				{
					return false;
				}
			}
			set
			{
				api.setHCSendData(value);
			}
		}
		internal string getLogPath()
		{
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\LOGS", "Path");
		}
		internal string getActiveCheckPath()
		{
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\CPSS\\ActiveCheck", "Path");
		}
		internal string getAssetAgentPath()
		{
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\CPSS\\HPAsset", "Path");
		}
		internal string getGuidPath()
		{
			// A missing Path value is null, and concatenating null gives just resources\guid\.
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\CPSS\\ActiveCheck", "Path") + "resources\\guid\\";
		}
		internal string getSystemInfoAppPath()
		{
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPSI", "Path");
		}
		internal string getBatteryCheckAppPath()
		{
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPBC", "Path");
		}
		internal string getModemCheckAppPath()
		{
			return (string)readValue("Software\\" + set64BitPath() + "MellaDor\\HPActiveSupport\\HPMC", "Path");
		}
		internal string getUserLocation()
		{
			try
			{
				// Reads the user's own hive and takes no 64-bit prefix. A missing key throws on
				// GetValue and gives "", and a value that is not a string fails the cast and also
				// gives "".
				RegistryKey key = Registry.CurrentUser.OpenSubKey("Control Panel\\International\\Geo");
				object value = key.GetValue("Nation");
				key.Close();
				return (string)value;
			}
			catch (Exception)
			{
				return "";
			}
		}
		internal string getUserLocale()
		{
			string sReturn = null;
			try
			{
				// The default is set before the query so it survives an empty result. If several
				// objects come back, the last one with a Locale wins, and each is disposed after
				// it is read.
				sReturn = "0409";
				using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("Select * from Win32_OperatingSystem"))
				using (ManagementObjectCollection moCollection = managementObjectSearcher.Get())
				foreach (ManagementObject mo in moCollection)
				{
					if (mo["Locale"] != null)
					{
						sReturn = mo["Locale"].ToString();
					}
					mo.Dispose();
				}
				return sReturn;
			}
			catch (Exception)
			{
				return "0409";
			}
		}
		private static string[] SchedTimeOptions()
		{
			// A fresh array on every call. The index equals the hour of day, so the getter and
			// setter agree only while this order stays.
			return new string[24]
			{
				"12:00 AM",
				"1:00 AM",
				"2:00 AM",
				"3:00 AM",
				"4:00 AM",
				"5:00 AM",
				"6:00 AM",
				"7:00 AM",
				"8:00 AM",
				"9:00 AM",
				"10:00 AM",
				"11:00 AM",
				"12:00 PM",
				"1:00 PM",
				"2:00 PM",
				"3:00 PM",
				"4:00 PM",
				"5:00 PM",
				"6:00 PM",
				"7:00 PM",
				"8:00 PM",
				"9:00 PM",
				"10:00 PM",
				"11:00 PM"
			};
		}
		private static string[] SchedFrequencyOptions()
		{
			// Index 0 is Daily, and 1 to 7 run from Sunday to Saturday. The stored Frequency text
			// must match these spellings exactly to be found.
			return new string[8]
			{
				"Daily",
				"Sunday",
				"Monday",
				"Tuesday",
				"Wednesday",
				"Thursday",
				"Friday",
				"Saturday"
			};
		}
		internal string set64BitPath()
		{
			try
			{
				string strReturn = "";
				// Called once for every path built, so each registry read costs one extra key
				// open. When the Wow6432Node key exists, every path reads Software\Wow6432Node\
				// instead of Software\, and a failed probe returns "" for the plain path.
				if (keyExists("Software\\Wow6432Node\\MellaDor\\HPActiveSupport"))
				{
					strReturn = "Wow6432Node\\";
				}
				return strReturn;
			}
			catch (Exception)
			{
				return "";
			}
		}
		internal bool isBidirectionalLanguage()
		{
			try
			{
				string sLanguage = getAslLanguage();
				bool result;
				// Depends on the UI culture, not on the stored Lang value. getAslLanguage gives
				// ar-SA or he-IL only for Arabic or Hebrew, so only those turn on right-to-left
				// layout.
				if (sLanguage.StartsWith("ar") || sLanguage.StartsWith("he"))
				{
					result = true;
				}
				else
				{
					result = false;
				}
				return result;
			}
			catch (Exception)
			{
				return false;
			}
		}
		internal string getAslLanguage()
		{
			try
			{
				// Lower-cased so the comparisons below match. An empty name, as for the invariant
				// culture, gives en-US.
				string sCulture = CultureInfo.CurrentUICulture.Name.ToLower();
				if (sCulture == "")
				{
					return "en-US";
				}
				// The first two letters choose the language, except for pt and zh, which look at
				// the whole name. pt-br gives pt-BR and pt-ao gives pt-PT; zh-hk and zh-tw give
				// zh-TW and zh-sg gives zh-CN; nb, no and nn all give nb-NO; an unlisted prefix
				// gives en-US.
				switch (sCulture.Substring(0, 2))
				{
				case "ar":
					return "ar-SA";
				case "pt":
					if (sCulture == "pt-br")
					{
						return "pt-BR";
					}
					return "pt-PT";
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
				case "no":
					return "nb-NO";
				case "nn":
					return "nb-NO";
				case "pl":
					return "pl-PL";
				case "ru":
					return "ru-RU";
				case "zh":
					if (sCulture == "zh-cn")
					{
						return "zh-CN";
					}
					if (sCulture == "zh-hk")
					{
						return "zh-TW";
					}
					if (sCulture == "zh-tw")
					{
						return "zh-TW";
					}
					return "zh-CN";
				case "es":
					return "es-ES";
				case "sv":
					return "sv-SE";
				case "tr":
					return "tr-TR";
				default:
					return "en-US";
				}
			}
			catch (Exception)
			{
				return "en-US";
			}
		}
		internal void saveIgnoredIssue(string strGuid, string strDate)
		{
			try
			{
				// Library failures are swallowed, so the caller gets no sign that the issue was
				// not saved.
				api.saveIgnoredIssue(strGuid, strDate);
			}
			catch (Exception)
			{
			}
		}
		internal void removeIgnoredIssue(string strGuid)
		{
			try
			{
				// Failures are swallowed here as well, so the caller gets no sign that the issue
				// is still ignored.
				api.removeIgnoredIssue(strGuid);
			}
			catch (Exception)
			{
			}
		}
		internal string getPrimaryBrand()
		{
			// The default brand stays unless the library reports that system information is
			// neither being gathered nor in need of a new scan. Any exception also keeps the
			// default.
			string strReturn = "HP";
			try
			{
				if (!api.isSystemInfoRunning() && !api.isSystemInfoScanNeeded())
				{
					strReturn = api.getSystemInformation().PrimaryBrand;
				}
				return strReturn;
			}
			catch (Exception)
			{
				return strReturn;
			}
		}
		internal bool isAutoDownloadEnabled()
		{
			// Uses RegionInfo.CurrentRegion, not getUserLocation. Only the codes in the second
			// group return false; the first group and any unlisted code return true, so DE gives
			// false while US and an unknown XY give true.
			string userCountry = RegionInfo.CurrentRegion.TwoLetterISORegionName;
			switch (userCountry)
			{
			case "AR":
			case "AU":
			case "BO":
			case "BR":
			case "BZ":
			case "CA":
			case "CB":
			case "CL":
			case "CN":
			case "CO":
			case "CR":
			case "DO":
			case "EC":
			case "GT":
			case "HK":
			case "HN":
			case "ID":
			case "IN":
			case "JM":
			case "JP":
			case "MX":
			case "MY":
			case "NI":
			case "NZ":
			case "PA":
			case "PE":
			case "PH":
			case "PR":
			case "PY":
			case "SG":
			case "SV":
			case "TH":
			case "TT":
			case "TW":
			case "US":
			case "UY":
			case "VE":
			case "VN":
				return true;
			case "AE":
			case "AL":
			case "AM":
			case "AT":
			case "AZ":
			case "BE":
			case "BG":
			case "BH":
			case "BN":
			case "BY":
			case "CH":
			case "CZ":
			case "DE":
			case "DK":
			case "DZ":
			case "EE":
			case "EG":
			case "ES":
			case "FI":
			case "FO":
			case "FR":
			case "GB":
			case "GE":
			case "GR":
			case "HR":
			case "HU":
			case "IE":
			case "IL":
			case "IQ":
			case "IR":
			case "IS":
			case "IT":
			case "JO":
			case "KE":
			case "KG":
			case "KR":
			case "KW":
			case "KZ":
			case "LB":
			case "LI":
			case "LT":
			case "LU":
			case "LV":
			case "LY":
			case "MA":
			case "MC":
			case "MK":
			case "MN":
			case "MO":
			case "MV":
			case "NL":
			case "NO":
			case "OM":
			case "PK":
			case "PL":
			case "PT":
			case "QA":
			case "RO":
			case "RU":
			case "SA":
			case "SE":
			case "SI":
			case "SK":
			case "SP":
			case "SY":
			case "TA":
			case "TN":
			case "TR":
			case "UA":
			case "UZ":
			case "YE":
			case "ZA":
			case "ZW":
				return false;
			default:
				return true;
			}
		}
	}
}
