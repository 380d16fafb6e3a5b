using System;
using System.Windows.Forms;
using LORVIRO.FpSservice;

namespace LORVIRO
{
    static class Program
    {
        /// <summary>
        /// The forms translate themselves in their constructors, so the saved language is set
        /// before the first form is made. With the fingerprint-service flag set the program runs
        /// as the fingerprint service window; its "show main" item clears the flag and restarts.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LORVIRO.Att.Utils.SetCurrentUICulture();

            bool isFpService;
            bool.TryParse(LORVIRO.DAL.Utils.GetAccessSettingsValue("isFpService"), out isFpService);
            if (isFpService)
            {
                // The main window brings the database up to date as it loads; the service window
                // reads data while it is made, so the update runs first.
                LORVIRO.Att.Utils.AutoUpdateDatabase();
                Application.Run(new FpMaintenanceForm());
            }
            else
            {
                // The Guider ends the program by disposing itself (its exit path, a refused
                // log-in). Mono posts the quit message to the main form's window, which is gone
                // by then, so the main form is let go first and the loop ended once more.
                ApplicationContext context = new ApplicationContext(new Guider());
                context.MainForm.Disposed += delegate
                {
                    context.MainForm = null;
                    Application.ExitThread();
                };
                Application.Run(context);
            }
        }
    }
}
