/*
 * Starts the named Windows service through a hidden net start process when run with /Run and the
 * service isn't running; any exception ends the program silently.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;


namespace Service_Init
{
    class Program
    {
        static void Main(string[] args)
        {

            try
            {

                // Only an exact, case-sensitive /Run first argument triggers the check.
                if (args.Length > 0 && args[0] == "/Run")
                {
                    ServiceController hp_service = new ServiceController("HP Health Check Service");
                    // Any state other than Running, including Paused or StartPending, also gets
                    // the start command.
                    if (hp_service.Status != ServiceControllerStatus.Running)
                    {
                        Process p = new Process();
                        ProcessStartInfo psi = new ProcessStartInfo();
                        psi.WorkingDirectory = Environment.CurrentDirectory;
                        psi.FileName = "net";
                        psi.Arguments = "start \"HP Health Check Service\"";
                        psi.WindowStyle = ProcessWindowStyle.Hidden;
                        p.StartInfo = psi;
                        p.Start();
                        // Blocks until net exits; its exit code is not checked.
                        p.WaitForExit();
                    }
                }
            }
            catch
            {
                return;
            }

        }
    }
}
