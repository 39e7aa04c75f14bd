using System;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;
using HP.ActiveSupportLibrary;

namespace CallaVio
{
    /// <summary>
    /// The health-check service. OnStart returns at once; a worker thread looks for a scan request
    /// from the support library every Settings.PollingInterval seconds and runs the scans one at a
    /// time. The request is a value under CPSS\ActiveCheck: "true" asked for, "" taken, gone when
    /// that scan has ended.
    /// </summary>
    class ASLService : ServiceBase
    {
        Thread worker;

        public ASLService()
        {
            ServiceName = "HP Health Check Service";
        }

        protected override void OnStart(string[] args)
        {
            worker = new Thread(pollRequests);
            worker.IsBackground = true;
            worker.Start();
        }

        protected override void OnStop()
        {
            // A scan cut short by the stop has ended too.
            endRequest();
        }

        private void pollRequests()
        {
            int interval = Convert.ToInt32(Properties.Settings.Default.PollingInterval) * 1000;
            while (true)
            {
                if (takeRequest())
                {
                    runScan();
                }
                endRequest();
                Thread.Sleep(interval);
            }
        }

        private static RegistryKey openActiveCheck()
        {
            return Registry.LocalMachine.OpenSubKey("Software\\" + new csSettings().set64BitPath() + "MellaDor\\CPSS\\ActiveCheck", true);
        }

        private bool takeRequest()
        {
            using (RegistryKey regSubKeys = openActiveCheck())
            {
                if (regSubKeys == null || (string)regSubKeys.GetValue(ActiveSupportLibrary.ScanRequest) != "true")
                {
                    return false;
                }
                // A request stopped before it was taken has ended.
                bool stopped = (string)regSubKeys.GetValue("Cancel") == "true";
                regSubKeys.SetValue(ActiveSupportLibrary.ScanRequest, "");
                // Mono writes registry changes out later, or never when the process ends first.
                regSubKeys.Flush();
                return !stopped;
            }
        }

        private void endRequest()
        {
            using (RegistryKey regSubKeys = openActiveCheck())
            {
                if (regSubKeys != null && (string)regSubKeys.GetValue(ActiveSupportLibrary.ScanRequest) == "")
                {
                    regSubKeys.DeleteValue(ActiveSupportLibrary.ScanRequest);
                    regSubKeys.Flush();
                }
            }
        }

        /// <summary>
        /// Mono keeps a registry key's values as first read for as long as any handle to it stays
        /// open, and the check leaves its keys open; so each scan runs in its own application
        /// domain, and the next one reads what other programs wrote since.
        /// </summary>
        private void runScan()
        {
            AppDomain scanDomain = AppDomain.CreateDomain("scan", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                scanDomain.DoCallBack(scan);
            }
            finally
            {
                AppDomain.Unload(scanDomain);
            }
        }

        private static void scan()
        {
            new activeCheck().runActiveCheck();
            // LastRun is written out before the domain goes.
            RegistryKey regSubKeys = Registry.LocalMachine.OpenSubKey("Software\\" + new csSettings().set64BitPath() + "MellaDor\\HPActiveSupport\\BRARONIX");
            if (regSubKeys != null)
            {
                regSubKeys.Flush();
            }
        }
    }
}
