// Stand-in for System.ServiceProcess.ServiceController, whose Status Mono does not implement. Here a
// service is run by mono-service with a lock file; the service is Running while its lock file
// (<temp>/<service name>.lock) holds the pid of a live process, else Stopped.
using System;
using System.Diagnostics;
using System.IO;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        private readonly string serviceName;

        public ServiceController(string name)
        {
            serviceName = name;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                string lockFile = Path.Combine(Path.GetTempPath(), serviceName + ".lock");
                int pid;
                if (!File.Exists(lockFile) || !int.TryParse(File.ReadAllText(lockFile).Trim(), out pid))
                {
                    return ServiceControllerStatus.Stopped;
                }
                try
                {
                    using (Process process = Process.GetProcessById(pid))
                    {
                        return process.HasExited ? ServiceControllerStatus.Stopped : ServiceControllerStatus.Running;
                    }
                }
                catch (ArgumentException)
                {
                    return ServiceControllerStatus.Stopped;
                }
            }
        }
    }
}
