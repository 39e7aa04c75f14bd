using System.ServiceProcess;

namespace CallaVio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
            { 
                new ASLService() 
            };
            // Blocks until the service stops; works only when launched by the Service Control
            // Manager.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
