using System;
using System.Collections.Generic;
using LORVIRO.Entity;
using LORVIRO.Providers;

namespace LORVIRO.Core
{
    /// <summary>
    /// 考勤结果分页。By default a page holds DefualtPageCount result records (one user-day
    /// each). With MonthProcees a page holds DefualtPageCount users with all their results of
    /// the period, as the monthly report shows one row per user.
    /// </summary>
    public class AttResultPageRecord : PageRecordBase
    {
        private bool _monthProcees;

        public AttResultPageRecord(List<User> users, DateTime fromDate, DateTime toDate, string kind) : base(users, fromDate, toDate, kind)
        { }

        /// <summary>
        /// 按人员分页（月报）
        /// </summary>
        public bool MonthProcees
        {
            get { return _monthProcees; }
            set { _monthProcees = value; }
        }

        protected override int GetTotalItem()
        {
            base.GetTotalItem();
            if (Users.Count == 0) return 0;
            if (_monthProcees) return Users.Count;
            return AttService.GetPageRecordsCount(Users, FromDate, ToDate, Kind);
        }

        protected override List<BaseEntity> GetPagedRecords(int pageIndex)
        {
            List<AttResultRecord> recs;
            if (_monthProcees)
            {
                List<User> pageUsers = new List<User>();
                int start = (pageIndex - 1) * DefualtPageCount;
                for (int i = start; i < start + DefualtPageCount && i < Users.Count; i++)
                {
                    if (i >= 0) pageUsers.Add(Users[i]);
                }
                recs = AttResultRecord.GetKindRecords(pageUsers, FromDate, ToDate, Kind);
            }
            else
            {
                recs = AttService.GetPageRecords(Users, FromDate, ToDate, Kind, pageIndex, DefualtPageCount);
            }

            List<BaseEntity> baseEntityRecs = new List<BaseEntity>();
            foreach (AttResultRecord rec in recs)
            {
                baseEntityRecs.Add(rec);
            }
            return baseEntityRecs;
        }
    }
}
