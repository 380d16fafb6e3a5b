namespace LORVIRO.Att
{
    /// <summary>
    /// The members of Utils that work on the main window (kept apart from Att/Utils.cs so the
    /// data layer compiles without the forms).
    /// </summary>
    public partial class Utils
    {
        /// <summary>
        /// Stops live monitoring for a terminal operation and notes that it was running, so
        /// ResumeMonitor can start it again; does nothing when monitoring is off.
        /// </summary>
        public static void SuspendMonitor(LORVIRO.Guider guider)
        {
            if (guider == null || guider.IsDisposed) return;
            if (guider.InMonitoring)
            {
                guider.IsMonitorBeSuspend = true;
                guider.StopMonitor();
            }
        }

        /// <summary>
        /// Starts live monitoring again when SuspendMonitor stopped it.
        /// </summary>
        public static void ResumeMonitor(LORVIRO.Guider guider)
        {
            if (guider == null || guider.IsDisposed) return;
            if (guider.IsMonitorBeSuspend)
            {
                guider.IsMonitorBeSuspend = false;
                guider.StartMonitor();
            }
        }
    }
}
