/*
 * Holds shared DAL constants and settings: page sizes from the user settings singleton, name
 * prefixes, monitor background image paths under the startup folder, file filters, reserved user
 * ids and the UI culture.
 */
using System;
using System.Windows.Forms;

namespace LORVIRO.DAL
{
    public class Parameter
    {
        public const string MatchAll = "*";

        public static int ItemsPerPage
        {
            get
            {
                try
                {
                    return Entity.UserSettings.Instance.RepotsRecordCount;
                }
                catch (Exception)
                {
                    // Falls back to 36 records per page if reading the user settings throws.
                    return 36;
                }
            }
        }

        public static int UserPerPage
        {
            get
            {
                // Unlike ItemsPerPage, this has no fallback, so an exception from the settings
                // reaches the caller.
                return Entity.UserSettings.Instance.UserPerPageCount;
            }
        }

        public static bool IsSetDefaultUserSetting = false;

        public const string tablePrefix = "lorviro_";
        
        public const string parmPrefix = "@";

        public static string MornitorBackgroundImageDirectory = string.Format("{0}\\Images\\MonitorBackgroudImage", Application.StartupPath);  
        /// <summary>
        /// Relies on the directory field above, which static initializers set first because they
        /// run in textual order.
        /// </summary>
        public static string MonitorBackgroundImage = MornitorBackgroundImageDirectory + "\\backGroundImage.jpg";
        public static string MonitorBackgroundImageTemp = MornitorBackgroundImageDirectory + "\\backGroundImageTemp.jpg";
        
        public const string FileFitter = "*.*p*";
        public const string ImageSuffix = ".rjp";

        public const int SystemUid = -65535;

        public const int SystemAdministratorUid = -1;


        public static string ApplyPath = Application.StartupPath;

        public static string CurrentUICulture = "en";

    }

}
