// Stand-in for Windows' service control manager: a status file named after each service.
using System.IO;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, Running = 4, Paused = 7 }

    public class ServiceController
    {
        string file;

        /// <summary>
        /// The real class connects to the service manager on machineName; this stub ignores it and
        /// keeps the status in a file named after the service.
        /// </summary>
        public ServiceController(string name, string machineName) { file = name; }

        public ServiceControllerStatus Status
        {
            get { return File.Exists(file) ? (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(file)) : ServiceControllerStatus.Stopped; }
        }

        public void Start() { File.WriteAllText(file, "Running"); }

        public void Stop() { File.WriteAllText(file, "Stopped"); }

        public void WaitForStatus(ServiceControllerStatus status, TimeSpan? timeout = null) { for (var end = DateTime.Now + timeout; Status != status; Thread.Sleep(250)) if (DateTime.Now > end) throw new TimeoutException(); }

        public void Close() { }
    }
}
