/*
 * Supplies attendance leave records to the paging base class, which keeps the users, date range
 * and kind given to the constructor. The overrides turn those values into a total count and into
 * one page of records through static AttLeaveRecord queries, and return the page as the base
 * entity type.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Entity;

namespace LORVIRO.Core
{
    class LeaveRecordPageRecord : PageRecordBase
    {
        /// <param name="kind">考勤异常记录类别</param>
        public LeaveRecordPageRecord(List<User> users, DateTime fromDate, DateTime toDate, string kind) : base(users, fromDate, toDate, kind)
        { }

        /// <summary>
        /// 获取总记录数
        /// </summary>
        /// <returns></returns>
        protected override int GetTotalItem()
        {
            base.GetTotalItem();
            return AttLeaveRecord.GetKindCount(Users, FromDate, ToDate, Kind);
        }

        /// <summary>
        /// 获取记录集合
        /// </summary>
        /// <param name="pageIndex">页号，第几页</param>
        /// <returns></returns>
        protected override List<BaseEntity> GetPagedRecords(int pageIndex)
        {
            // The base result is discarded; the page returned is built only from AttLeaveRecord
            // below.
            base.GetPagedRecords(pageIndex);
            // DefualtPageCount is the page size, so at most that many records come back for
            // pageIndex.
            List<AttLeaveRecord> recs = AttLeaveRecord.GetPageRecord(Users, FromDate, ToDate, Kind, pageIndex, DefualtPageCount);
            List<BaseEntity> BaseEntityRecs = new List<BaseEntity>();
            // List<T> is invariant, so the records are copied one by one into a List<BaseEntity>.
            foreach (AttLeaveRecord rec in recs)
            {
                BaseEntityRecs.Add(rec);
            }

            return BaseEntityRecs;
        }
    }
}
