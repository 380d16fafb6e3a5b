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
                Application.Run(new FpMaintenanceForm());
            else
                Application.Run(new Guider());
        }
    }
}
