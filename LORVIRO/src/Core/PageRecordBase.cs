using System;
using System.Collections.Generic;
using LORVIRO.Entity;

namespace LORVIRO.Core
{
    /// <summary>
    /// 分页记录：pages (numbered from 1) of the records of some users between two dates that
    /// meet a condition. Subclasses count the records and fetch one page.
    /// </summary>
    public abstract class PageRecordBase
    {
        private List<User> _users;
        private DateTime _fromDate;
        private DateTime _toDate;
        private string _kind;
        private int _totalItem = -1;
        private int _curentPageIndex = 1;
        private int _pageCount;

        protected PageRecordBase(List<User> users, DateTime fromDate, DateTime toDate, string kind)
        {
            _users = users ?? new List<User>();
            _fromDate = fromDate;
            _toDate = toDate;
            _kind = kind ?? string.Empty;
            _pageCount = DAL.Parameter.ItemsPerPage;
            if (_pageCount <= 0) _pageCount = 36;
        }

        public List<User> Users { get { return _users; } }
        public DateTime FromDate { get { return _fromDate; } }
        public DateTime ToDate { get { return _toDate; } }

        /// <summary>
        /// 查询条件
        /// </summary>
        public string Kind { get { return _kind; } }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public int DefualtPageCount
        {
            get { return _pageCount; }
            set { if (value > 0) _pageCount = value; }
        }

        /// <summary>
        /// 总记录数 (counted once)
        /// </summary>
        public int TotalItem
        {
            get
            {
                if (_totalItem < 0) _totalItem = Math.Max(0, GetTotalItem());
                return _totalItem;
            }
        }

        /// <summary>
        /// 总页数
        /// </summary>
        public int TotalPage
        {
            get { return (TotalItem + DefualtPageCount - 1) / DefualtPageCount; }
        }

        /// <summary>
        /// 当前页号（从 1 开始）
        /// </summary>
        public int CurentPageIndex
        {
            get { return _curentPageIndex; }
            set { _curentPageIndex = value; }
        }

        /// <summary>
        /// 当前页的记录
        /// </summary>
        public List<BaseEntity> CurentPageRecord
        {
            get
            {
                if (_curentPageIndex < 1 || _curentPageIndex > TotalPage) return new List<BaseEntity>();
                return GetPagedRecords(_curentPageIndex);
            }
        }

        /// <summary>
        /// 获取总记录数
        /// </summary>
        protected virtual int GetTotalItem()
        {
            return 0;
        }

        /// <summary>
        /// 获取第 pageIndex 页的记录
        /// </summary>
        protected virtual List<BaseEntity> GetPagedRecords(int pageIndex)
        {
            return new List<BaseEntity>();
        }
    }
}
