/*
 * Supplies attendance records to the paging base class, which stores the users, date range and
 * kind passed to the constructor. The two overrides turn those values into a total count and into
 * one page of records, each read through static AttRecord queries and returned as the base entity
 * type.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Entity;

namespace LORVIRO.Core
{
    public class AttRecordPageRecord : PageRecordBase
    {
        /// <param name="kind">考勤记录类别</param>
        public AttRecordPageRecord(List<User> users, DateTime fromDate, DateTime toDate, string kind) : base(users, fromDate, toDate, kind)
        { }

        /// <summary>
        /// 获取总记录数
        /// </summary>
        /// <returns></returns>
        protected override int GetTotalItem()
        {
            // The base result is discarded; the count returned comes only from AttRecord.
            base.GetTotalItem();
            return AttRecord.GetKindCount(Users, FromDate, ToDate, Kind);
        }
        /// <summary>
        /// 获取记录集合
        /// </summary>
        /// <param name="pageIndex">页号，第几页</param>
        /// <returns></returns>
        protected override List<BaseEntity> GetPagedRecords(int pageIndex)
        {
            // DefualtPageCount sets the page size, so each call returns at most that many records.
            List<AttRecord> recs = AttRecord.GetPageRecord(Users, FromDate, ToDate, Kind, pageIndex, DefualtPageCount);
            List<BaseEntity> BaseEntityRecs = new List<BaseEntity>();
            // List<T> is invariant, so a List<AttRecord> cannot be returned as List<BaseEntity>;
            // each item is copied into a new list instead.
            foreach (AttRecord rec in recs)
            {
                BaseEntityRecs.Add(rec);
            }

            return BaseEntityRecs;
        }
    }
}
