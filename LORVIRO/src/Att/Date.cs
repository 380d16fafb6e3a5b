using System;

namespace LORVIRO.Att
{
    /// <summary>
    /// 考勤日期类
    /// </summary>
    public class Date
    {
        /// <summary>
        /// 最小的日期值，考勤系统支持的最小日期
        /// </summary>
        public static readonly DateTime MinDateValue = new DateTime(1985, 2, 24,0,0,0);
        /// <summary>
        /// 最大的日期值, 考勤系统支持的最大日期
        /// </summary>
        public static readonly DateTime MaxDateValue = new DateTime(9998, 12, 31);

        /// <summary>
        /// The short time format
        /// </summary>
        public const string ShortTimeFormat = "HH:mm";
        /// <summary>
        /// The full time format
        /// </summary>
        public const string FullTimeFormat = "HH:mm:ss";
        /// <summary>
        /// The short month day format
        /// </summary>
        public const string ShortMonthDayFormat = "MM-dd";
        /// <summary>
        /// The day format
        /// </summary>
        public const string DayFormat = "yyyy-MM-dd";
        /// <summary>
        /// 设备监控时间间距 单位：秒
        /// </summary>
        public const double MonitorInvalidSpanSecond = 60;
        /// <summary>
        /// One month in the DeleteDateBefore setting, which counts in this unit rather than in
        /// the seconds of a month.
        /// </summary>
        public const int DeleteDateBeforePerMonth = 31 * 60 * 60;
        /// <summary>
        /// The full date format
        /// </summary>
        public const string FullDateFormat = "yyyy-MM-dd HH:mm";
        /// <summary>
        /// The long day and full time
        /// </summary>
        public const string LongDayAndFullTime = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// The year and month format
        /// </summary>
        public const string YearAndMonthFormat = "yyyy-MM";
        /// <summary>
        /// 转化为友好的日期格式字符串表示
        /// </summary>
        /// <param name="dateTime">日期时间.</param>
        /// <returns>System.String.</returns>
        public static string ConvertToFriendlyDateString(DateTime dateTime)
        {
            string friendly = string.Empty;
            // DateTime.Now is read once so the today and yesterday checks use the same instant. It
            // is local time, and the Kind of dateTime is not taken into account.
            var currentDate = DateTime.Now;
            // Only the date parts are compared, so the time of day never matters here. Dates after
            // today fall through to the month-day branch.
            if (dateTime.Date == currentDate.Date)
            {
                friendly = LORVIRO.Res.Att.Today;
            }
            else if (dateTime.Date == currentDate.Date.AddDays(-1))
            {
                friendly = LORVIRO.Res.Att.Yesterday;
            }
            else
            {
                // The month-day and time patterns come from LORVIRO.Res.Att, not from the
                // constants above.
                friendly = dateTime.ToString(LORVIRO.Res.Att.ShortMonthDayFormat);
            }
            string returnValue = string.Format("{0} {1}", friendly, dateTime.ToString(LORVIRO.Res.Att.ShortTimeFormat));
            return returnValue;
        }
    }
}
