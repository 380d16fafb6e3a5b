namespace LORVIRO
{
    /// <summary>
    /// The outcome of a terminal operation run on a worker thread, handed back as the worker's
    /// result: whether the terminal answered, how many items were handled, the data read, the
    /// messages collected and the operation's own result value.
    /// </summary>
    public class DeviceOperateResult
    {
        public DeviceOperateResult()
        {
            Message = string.Empty;
        }

        public DeviceOperateResult(bool isOnline, int totalCount)
            : this()
        {
            IsOnline = isOnline;
            TotalCount = totalCount;
        }

        /// <summary>
        /// Whether the terminal could be reached.
        /// </summary>
        public bool IsOnline { get; set; }

        /// <summary>
        /// How many items (users, records, enrollments) were handled.
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// Data read from the terminal, for example a List of DorroFen.Enroll.
        /// </summary>
        public object InnerData { get; set; }

        /// <summary>
        /// Messages collected during the operation; callers append to it.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Whether the operation succeeded.
        /// </summary>
        public bool OperateResult { get; set; }

        /// <summary>
        /// The operation's own result value (for example a count).
        /// </summary>
        public object Result { get; set; }
    }
}
