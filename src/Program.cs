/*
 * Restarts the local license manager service if it is running, or starts it if it is stopped, then
 * reports which action was taken in a message box.
 */
using System.ServiceProcess;


namespace MDESIGN_Dienst
{
    class Program
    {
        static void Main(string[] args)
        {
            ServiceController DedicinianService;
            DedicinianService = new ServiceController("MDESIGN License Manager", ".");

            // Status is cached, so a pending or paused service matches neither check and is left
            // alone.
            if (DedicinianService.Status == ServiceControllerStatus.Running)
            {
                // Dienst stoppen und neustarten, wenn er laeuft
                DedicinianService.Stop();
                // This wait has no timeout, so it blocks until the stop completes.
                DedicinianService.WaitForStatus
                       (ServiceControllerStatus.Stopped);
                DedicinianService.Start();
                DedicinianService.WaitForStatus
                       (ServiceControllerStatus.Running, System.TimeSpan.FromMinutes(1));
                System.Windows.Forms.MessageBox.Show("Der MSDESIGN License Dienst wurde neu gestartet");
            }
            // The wait above refreshed Status to Running, so a restarted service is not started
            // again.
            if (DedicinianService.Status == ServiceControllerStatus.Stopped)
            {
                // Dienst starten, wenn er nicht läuft
                DedicinianService.Start();
                DedicinianService.WaitForStatus
                       (ServiceControllerStatus.Running, System.TimeSpan.FromMinutes(1));

                System.Windows.Forms.MessageBox.Show("Der MSDESIGN License Dienst wurde gestartet");
            }


            DedicinianService.Close();
        }
    }

}
