// Stand-in for the outside support library: its side of a health-check scan. The scan itself runs in
// the health-check service (006 ASLService); the library asks for it through one registry value beside
// the check's own values under CPSS\ActiveCheck, which the service clears when it takes the request and
// removes once that scan has ended.
using System.Threading;

namespace HP.ActiveSupportLibrary
{
    public partial class ActiveSupportLibrary
    {
        // The scan request's value name under CPSS\ActiveCheck; the service reads it by this name.
        public const string ScanRequest = "ScanRequest";

        // Stores the language where the check reads it, leaves the request and blocks until that scan
        // has ended or was cancelled.
        public void runHealthCheckScan(string lang)
        {
            setValue("HPActiveSupport\\BRARONIX", "Lang", lang);
            setValue("CPSS\\ActiveCheck", "Cancel", "false");
            setValue("CPSS\\ActiveCheck", ScanRequest, "true");
            while (getValue("CPSS\\ActiveCheck", ScanRequest) != null && getValue("CPSS\\ActiveCheck", "Cancel") != "true")
            {
                Thread.Sleep(1000);
            }
        }

        public void stopHCScan()
        {
            setValue("CPSS\\ActiveCheck", "Cancel", "true");
        }

        // Running while the check's timestamp is non-empty; a missing value is not running.
        public bool isHCRunning()
        {
            return !string.IsNullOrEmpty(getValue("CPSS\\ActiveCheck", "timestamp"));
        }
    }
}
