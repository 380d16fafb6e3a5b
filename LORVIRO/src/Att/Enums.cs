namespace LORVIRO
{
    /// <summary>
    /// Named values stored in the settings.
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// How the database is backed up (SysSettings.DatabaseBackupMethods): remind at the
        /// regular span, never check, or back up automatically.
        /// </summary>
        public class BackupMethods
        {
            public const int Regular = 0;
            public const int Never = 1;
            public const int Auto = 2;
        }
    }
}
