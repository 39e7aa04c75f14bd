/*
 * Runs the external check script and then turns its output into a single health report.
 * runActiveCheck waits until the asset agent's registry timestamp plus its expiration time has
 * passed. Then launchActiveCheck runs the script and blocks until it exits, and AAProcessExited
 * unpacks two archives with unzip.exe. mergeXml then reads two issue files from the asset agent
 * folder, keeps detected issues that have a localized title and solution, and saves the combined
 * XML with an overall rating. One csSettings instance supplies every registry-backed path and also
 * holds the severity counters that the parsing fills and the rating reads.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;
using System.IO;
using System.Security;
using System.Security.Principal;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;

namespace CallaVio
{
    /// <summary>
    /// An instance is not reentrant: the severity counters live in its single csSettings field and
    /// only ever grow, so they start at zero only with a new activeCheck.
    /// </summary>
    class activeCheck
    {
        /// <summary>
        /// Holds the severity counters shared by computeHealthCheckStatus and getHealthStatus, and
        /// resolves each registry path on demand.
        /// </summary>
        csSettings HCSettings = new csSettings();

        /// <summary>
        /// Blocks until the script exits and its exit is handled (unpacking and merging).
        /// </summary>
        private void launchActiveCheck()
        {
            ProcessStartInfo psi = null;
            Process process = null;
            try
            {
                // The working directory comes from the ActiveCheck key's Path value, so the script
                // is looked up relative to that folder; if the key is missing, the getter throws
                // before the process starts.
                psi = new ProcessStartInfo();
                psi.FileName = "HPActiveCheck.js";
                psi.WorkingDirectory = HCSettings.getActiveCheckPath();
                psi.Arguments = "/fullcycle";

                process = new Process();
                process.StartInfo = psi;
                process.Start();
                process.WaitForExit();
                // Mono's WaitForExit can return while an Exited handler still runs (.NET's waits for
                // it), so the exit is handled here, once the script has exited.
                AAProcessExited(process, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the three post-processing steps in order and swallows any exception. If unzipGuids
        /// throws, unzipSolutions and mergeXml are skipped and no report is written.
        /// </summary>
        public void AAProcessExited(Object source, EventArgs e)
        {
            try
            {
                // The guid archive must be unpacked before mergeXml, because bIncludedLanguage
                // reads the per-issue localization files that this step extracts.
                unzipGuids();
                unzipSolutions();
                mergeXml();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Always tries to save a report. If building the normal document fails, a fallback
        /// document holding only the escaped error message is saved. If even that load throws, the
        /// exception reaches AAProcessExited and nothing is saved.
        /// </summary>
        private void mergeXml()
        {
            XmlDocument xdocAA1 = new XmlDocument();
            XmlDocument xdocAA2 = new XmlDocument();
            XmlDocument xdocFinal = new XmlDocument();
            bool bLoadSuccess = false;
            string strStatus = "";

            CultureInfo culInfo = new CultureInfo("en-US");
            // Convert.ToDateTime returns the DateTime unchanged, and ToString() without a format
            // uses the thread's current culture, so the Generated text follows that culture rather
            // than en-US.
            string strDateTime = Convert.ToDateTime(DateTime.Now, culInfo).ToString();
            string xmlHeader;
            string strXml;

            try
            {
                // Both files are parsed before getHealthStatus runs, so the counters cover issues
                // from both. A missing or unreadable file contributes an empty string.
                strStatus = getObjectNodes("issueresult2.xml", xdocAA1);
                strStatus += getObjectNodes("issueresultmobile.xml", xdocAA2);

                xmlHeader = "<?xml version='1.0'?>";
                // The server name and the fragments are concatenated without escaping. An
                // apostrophe in the server name makes LoadXml throw, and the catch path below then
                // runs.
                strXml = xmlHeader + "<HC_ACheck AC_Server='" + HCSettings.getACServer + "' Generated='"
                    + strDateTime + "' HealthStatus='" + getHealthStatus() + "'>" + strStatus + "</HC_ACheck>";
                xdocFinal.LoadXml(strXml);
                bLoadSuccess = true;
            }
            catch (Exception ex)
            {
                // The message goes through SecurityElement.Escape so that characters such as < and
                // & cannot break this fallback document; the HealthStatus attribute is left out
                // here.
                strXml = "<?xml version='1.0'?>";
                strXml = strXml + "<HC_ACheck AC_Server='" + HCSettings.getACServer + "' Generated='"
                    + strDateTime + "'><issue>" + SecurityElement.Escape(ex.Message) + "</issue></HC_ACheck>";
                xdocFinal.LoadXml(strXml);
                bLoadSuccess = true;
            }

            // Saving requires the LOGS Path value to end with a separator, because the file name
            // is appended directly. LastRun is stamped only after the save succeeds.
            if (bLoadSuccess)
            {
                xdocFinal.Save(HCSettings.getLogPath() + "HealthCheckAC.xml");
                HCSettings.setHealthCheckLastRun();
            }
        }

        /// <summary>
        /// Returns the concatenated outer XML of the top-level children whose STATUS is Detected
        /// and whose GUID passes bIncludedLanguage, then adds that file's issues to the counters.
        /// Any exception returns an empty string, which discards issues already collected from that
        /// file and skips its counting.
        /// </summary>
        private string getObjectNodes(string strFileName, XmlDocument xdoc)
        {
            try
            {
                String strSappXml = "";

                if (File.Exists(HCSettings.getAssetAgentPath() + strFileName))
                {
                    xdoc.Load(HCSettings.getAssetAgentPath() + strFileName);

                    if (xdoc.HasChildNodes)
                    {
                        XmlNodeList issueNodes = xdoc.DocumentElement.ChildNodes;
                        int issueCount = issueNodes.Count;

                        for (int i = 0; i < issueCount; i++)
                        {
                            // A child without a STATUS element makes SelectSingleNode return null,
                            // and reading InnerText then throws into the catch.
                            if (issueNodes[i].SelectSingleNode("STATUS").InnerText == "Detected")
                            {
                                string guid = issueNodes[i].Attributes["GUID"].Value;
                                if (bIncludedLanguage(guid))
                                {
                                    strSappXml = strSappXml + issueNodes.Item(i).OuterXml;
                                }
                            }
                        }
                        // This counts over ISSUE elements only, so the count can differ from the
                        // fragments collected above if other element names are present.
                        computeHealthCheckStatus(xdoc);
                    }
                }
                return strSappXml;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// An issue is kept only if guid\&lt;GUID&gt;.xml exists under the health check path and
        /// has both a TITLE child named after the current language and an HCSOLUTION element. Any
        /// load or XPath error counts as excluded.
        /// </summary>
        private bool bIncludedLanguage(string strGuid)
        {
            try
            {
                if (File.Exists(HCSettings.getHealthCheckPath() + "guid\\" + strGuid + ".xml"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(HCSettings.getHealthCheckPath() + "guid\\" + strGuid + ".xml");
                    // The language string becomes an XPath step; for example, en-US selects
                    // LOCALIZATION/TITLE/en-US.
                    XmlNode xnTitle = doc.SelectSingleNode("LOCALIZATION/TITLE/" + HCSettings.AslLanguage);
                    XmlNode xnSolution = doc.SelectSingleNode("LOCALIZATION/HCSOLUTION");

                    if (xnTitle == null || xnSolution == null)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /*
         * This method looks at each node and evaluates the issue status and severity.
         */
        private void computeHealthCheckStatus(XmlDocument xmlAc)
        {
            try
            {
                // A detected issue whose SEVERITY is present and not Alert counts as recommended.
                // A missing SEVERITY counts as critical, the same as Alert.
                XmlNodeList xnList = xmlAc.DocumentElement.SelectNodes("ISSUE");
                int iListCtr = xnList.Count;

                for (int x = 0; x < iListCtr; x++)
                {
                    if (bIncludedLanguage(xnList[x].Attributes["GUID"].Value))
                    {
                        if (xnList[x].SelectSingleNode("STATUS").InnerText == "Detected")
                        {
                            if (xnList[x].SelectSingleNode("FREEINFO/SEVERITY") != null
                                && xnList[x].SelectSingleNode("FREEINFO/SEVERITY").InnerText != "Alert")
                            {
                                HCSettings.iSevRec += 1;
                            }
                            else
                            {
                                HCSettings.iSevCrit += 1;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any error sets the critical counter to -5, a sentinel that getHealthStatus reads
                // as Invalid unless more than 5 recommended issues were already counted.
                HCSettings.iSevCrit = -5;
            }
        }

        /// <summary>
        /// The checks are ordered, so the first match wins. For example, crit 1 gives Poor, rec 6
        /// gives Poor, rec 0 with crit 0 gives Good, crit -5 with rec 0 gives Invalid, and rec 3
        /// with crit 0 gives Fair.
        /// </summary>
        private String getHealthStatus()
        {
            String strHealthStatus = "Invalid";

            if (HCSettings.iSevCrit > 0 || HCSettings.iSevRec > 5)
            {
                strHealthStatus = "Poor";
            }
            else if (HCSettings.iSevRec == 0 && HCSettings.iSevCrit == 0)
            {
                strHealthStatus = "Good";
            }
            else if (HCSettings.iSevCrit < 0)
            {
                strHealthStatus = "Invalid";
            }
            else
            {
                strHealthStatus = "Fair";
            }
            return strHealthStatus;
        }

        /// <summary>
        /// Extracts guid.zip into a guid folder under the health check path; bIncludedLanguage
        /// looks up the per-issue files there.
        /// </summary>
        private void unzipGuids()
        {
            try
            {
                string activeCheckPath = HCSettings.getHealthCheckPath();
                // Mono: a working directory written with "\" is not mapped (the unzip then fails).
                string zipPath = activeCheckPath + "tools" + Path.DirectorySeparatorChar;
                string zipFile = "\"" + activeCheckPath + @"ActiveCheck\Resources\guid.zip" + "\"";
                string zipFolder = "\"" + activeCheckPath + @"\guid" + "\"";
                // -o overwrites without prompting and -qq suppresses output. The quotes keep paths
                // with spaces as single arguments.
                string unzipFiles = "-o -qq " + zipFile + " -d " + zipFolder;

                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                psi.Arguments = unzipFiles;
                psi.WorkingDirectory = zipPath;
                psi.FileName = "unzip.exe";

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo = psi;
                p.Start();
                // Waiting keeps mergeXml from reading the folder before extraction ends. The unzip
                // exit code is not inspected, so a failed extraction only shows up later as
                // excluded issues.
                p.WaitForExit();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void unzipSolutions()
        {
            try
            {
                string activeCheckPath = HCSettings.getHealthCheckPath();

                //Call unzip of language archive if exists
                if (File.Exists(activeCheckPath + @"ActiveCheck\Resources\" + HCSettings.AslLanguage + @"\hcsolutions.zip"))
                {
                    // Runs only when an archive exists for the current language. When it is
                    // missing, this step does nothing and the merge still proceeds.
                    string zipPath = activeCheckPath + "tools" + Path.DirectorySeparatorChar;
                    string zipFile = "\"" + activeCheckPath + @"ActiveCheck\Resources\" + HCSettings.AslLanguage + @"\hcsolutions.zip" + "\"";
                    // The target is the language folder under the Windows directory's Help\OEM
                    // path, for example ...\Help\OEM\en-US.
                    string zipFolder = "\"" + System.Environment.GetEnvironmentVariable("windir") + @"\Help\OEM" + @"\" + HCSettings.AslLanguage + "\"";
                    string unzipFiles = "-o -qq " + zipFile + " -d " + zipFolder;

                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                    psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    psi.Arguments = unzipFiles;
                    psi.WorkingDirectory = zipPath;
                    psi.FileName = "unzip.exe";

                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo = psi;
                    p.Start();
                    p.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// While the asset agent run is active, this waits 10 seconds and checks again. It
        /// launches the check once the previous run's timestamp plus expirationtime minutes has
        /// passed, or when either value is missing or empty. Errors, including those rethrown by
        /// launchActiveCheck, go to the event log.
        /// </summary>
        internal void runActiveCheck()
        {
            try
            {
            // The asset agent check is repeated on every pass, including after the ActiveCheck
            // wait below, so a new asset agent run can delay the launch again.
            checkAgain:
                if(isSysInfoRunning()) {
                    Thread.Sleep(10000);
                    goto checkAgain;
                }
                else {
                    CultureInfo curCulture = new CultureInfo("en-US");
                    DateTime dDate = Convert.ToDateTime(DateTime.Now, curCulture);
                    string strDate = dDate.ToString("yyyyMMddHHmm");
                    RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + HCSettings.set64BitPath() + "MellaDor\\CPSS\\ActiveCheck");
                    object expirationTime = regSubKeys != null ? regSubKeys.GetValue("expirationtime") : null;
                    object timeStamp = regSubKeys != null ? regSubKeys.GetValue("timestamp") : null;
                    if (regSubKeys != null) regSubKeys.Close();
                    // A missing key, a missing value or an empty value all lead straight to a
                    // launch instead of a wait.
                    if (timeStamp != null && expirationTime != null)
                    {
                        if ((timeStamp.ToString().Length > 0) && (expirationTime.ToString().Length > 0))
                        {
                            string strDateTime = timeStamp.ToString();
                            // This requires at least 12 characters in yyyyMMddHHmm form. A shorter
                            // value makes Substring throw, and the error is logged without
                            // launching.
                            strDateTime = strDateTime.Substring(0, 4) + "/" + strDateTime.Substring(4, 2) + "/" + strDateTime.Substring(6, 2) + " "
                                + strDateTime.Substring(8, 2) + ":" + strDateTime.Substring(10, 2);
                            DateTime AADate = Convert.ToDateTime(strDateTime, curCulture);
                            DateTime AAExpDate = AADate.AddMinutes(System.Convert.ToDouble(expirationTime));

                            // With timestamp 201003181306 and expirationtime 90, AAExpDate is
                            // 14:36 on that day, so the launch happens only when the clock is
                            // after 14:36.
                            if (dDate > AAExpDate)
                            {
                                //Expired, call active check and exit
                                launchActiveCheck();
                            }
                            else
                            {
                                //Still running, sleep and check again
                                Thread.Sleep(10000);
                                goto checkAgain;
                            }
                        }
                        else
                        {
                            //See if calling active check fixes the problem
                            launchActiveCheck();
                        }
                    }
                    else
                    {
                        //See if calling active check fixes the problem
                        launchActiveCheck();
                    }
                }
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("BRARONIX Service", ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when the asset agent key exists, its timestamp is a non-empty string,
        /// and AssetAgentSemaphor finds it unexpired. A timestamp stored as a non-string type makes
        /// the cast throw out of this method.
        /// </summary>
        internal bool isSysInfoRunning()
        {
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + HCSettings.set64BitPath() + "MellaDor\\CPSS\\HPAsset");

            if (regSubKeys != null)
            {
                string timestamp = (String)regSubKeys.GetValue("timestamp");
                regSubKeys.Close();

                if (timestamp != null && timestamp.Length > 0)
                {
                    return AssetAgentSemaphor();
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Any failure, such as a missing value, a short timestamp or a non-numeric expiration,
        /// returns false, which callers treat as not running.
        /// </summary>
        private bool AssetAgentSemaphor()
        {
            //See if SysInfo was launched from another application, if so, Health Check cannot run, only SAPP checks can be run
            try
            {
                CultureInfo curCulture = new CultureInfo("en-US");
                DateTime dDate = Convert.ToDateTime(DateTime.Now, curCulture);

                //Read from Assett Agent registry the Expiration & Date Time.
                RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + HCSettings.set64BitPath() + "MellaDor\\CPSS\\HPAsset");
                // If the key has vanished since isSysInfoRunning opened it, the null dereference
                // is caught below and the result is false.
                object expirationTime = regSubKeys.GetValue("expirationtime");
                object timeStamp = regSubKeys.GetValue("timestamp");
                regSubKeys.Close();

                //Parse the Date Time expected value "yyyyMMddHHmm" (201003181306)
                string strDateTime = timeStamp.ToString();
                strDateTime = strDateTime.Substring(0, 4) + "/" + strDateTime.Substring(4, 2) + "/" + strDateTime.Substring(6, 2) + " "
                    + strDateTime.Substring(8, 2) + ":" + strDateTime.Substring(10, 2);
                DateTime AADate = Convert.ToDateTime(strDateTime, curCulture);
                DateTime AAExpDate = AADate.AddMinutes(System.Convert.ToDouble(expirationTime));

                // This uses the same arithmetic as runActiveCheck. For example, timestamp
                // 201003181306 with expirationtime 30 expires at 13:36, so at 13:40 this returns
                // false.
                if (dDate > AAExpDate)
                {
                    //Expired
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
