using System.ServiceProcess;

namespace CommService
{
    static class Program
    {
        /// <summary>
        /// The service manager (mono-service here) runs the service.
        /// </summary>
        static void Main()
        {
            ServiceBase.Run(new Service());
        }
    }
}
