/*
 * Represents a named holiday date range whose ID is H plus a zero-padded number, and keeps a
 * lazily loaded, ID-sorted static list of all holidays. Save validates the name and dates, assigns
 * an ID, and rejects a name or start day that repeats one in the list. It then persists through
 * Providers.AttService and updates and re-sorts the list, while Delete persists the removal and
 * drops the entry. CreateDate identifies a holiday in the duplicate check and in UpdateData.
 */
using System;
using System.Collections.Generic;

namespace LORVIRO.Entity
{
    [Serializable]
    public class Holiday : BaseEntity, IComparable<Holiday>
    {
        private const string Prefix = "H";

        #region 属性        
        private string _id;
        /// <summary>
        /// 节日编号
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name;
        /// <summary>
        /// 节日名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private DateTime _beginDate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime BeginDate
        {
            get { return _beginDate; }
            set { _beginDate = value; }
        }

        private DateTime _endDate;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }

        private string _remark;

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private DateTime _createDate;
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate
        {
            get { return _createDate; }
            set { _createDate = value; }
        }

        private DateTime _lastUpdatedDate;
        /// <summary>
        /// 最后一次修改时间
        /// </summary>
        public DateTime LastUpdatedDate
        {
            get { return _lastUpdatedDate; }
            set { _lastUpdatedDate = value; }
        }

        private int _lastUpdatedUID;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int LastUpdatedUID
        {
            get { return _lastUpdatedUID; }
            set { _lastUpdatedUID = value; }
        }

        #endregion

        public Holiday()
        {
            _remark = string.Empty;
        }

        private static List<Holiday> holidays;
        /// <summary>
        /// 返回所有节日
        /// </summary>
        public static List<Holiday> Holidays
        {
            get
            {
                if (holidays == null)
                {
                    lock (_SyncRoot)
                    {
                        if (holidays == null)
                        {
                            holidays = Providers.AttService.GetAllHoliday();
                            // Sorted by ID through CompareTo once on load; GetNewID depends on
                            // this order to find the first gap.
                            holidays.Sort();

                            holidays.TrimExcess();
                        }
                    }
                }

                return holidays;
            }
        }

        #region 实现Entity的几个数据操作方法

        private static object _SyncRoot = new Object();

        /// <summary>
        /// 保存
        /// </summary>
        public override void Save()
        {
            try
            {
                LastUpdatedDate = DateTime.Now;

                // These checks run before anything is written, so a rejected holiday leaves the
                // store and the list unchanged. BeginDate equal to EndDate is allowed.
                if (String.IsNullOrEmpty(Name)) throw new Exception(LORVIRO.Res.Messages.ErrItemNameEmpty);
                if (BeginDate > EndDate) throw new Exception(LORVIRO.Res.Messages.ErrBeginDateOverEnd);

                if (IsNew)
                {
                    // A new holiday gets its CreateDate here, so UpdateData and later duplicate
                    // checks can identify it.
                    CreateDate = DateTime.Now;
                }

                // An existing ID is kept; a new one is generated only when ID is null or empty.
                ID = GetNewID(this._id);

                // Reads through Holidays, so the list is loaded here if it was not loaded yet.
                foreach (Holiday i in Holidays)
                {
                    if (i.CreateDate == this.CreateDate) continue;

                    if (i.Name == this.Name) throw new Exception(string.Format(Res.Messages.ErrItemNameRepeat, i.Name));

                    // Start dates are compared only as text in the ShortMonthDayFormat resource
                    // format, so any two dates that format renders alike count as duplicates.
                    if (i.BeginDate.ToString(LORVIRO.Res.Att.ShortMonthDayFormat) == this.BeginDate.ToString(LORVIRO.Res.Att.ShortMonthDayFormat))
                        throw new Exception(string.Format(Res.Messages.ErrItemValueRepeat, i.BeginDate.ToString(LORVIRO.Res.Att.ShortMonthDayFormat)));
                }

                Providers.AttService.SaveHoliday(this);

                if (IsNew)
                {
                    // Re-sorting after the append keeps the ID order that GetNewID relies on.
                    Holidays.Add(this);
                    Holidays.Sort();            // 排序
                    IsNew = false;
                }
                else
                {
                    UpdateData();
                }                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public override void Delete()
        {
            // An unsaved holiday is in neither the store nor the list, so nothing is done.
            if (this.IsNew) return;

            Providers.AttService.DelHoliday(this);
            Holidays.Remove(this);
        }

        /// <summary>
        /// Counts up from 1 through the ID-sorted list and stops at the first number larger than
        /// the count, which gives the lowest free number. H001, H002, H005 give 1, 2, then 3 &lt; 5
        /// stops, so it returns H003; H001, H002 gives H003; H002 alone gives H001. Each ID must be
        /// H followed by digits or int.Parse throws, and numbers above 999 get more than three
        /// digits.
        /// </summary>
        private static string GetNewID(string id)
        {
            int next = 1;
            if (String.IsNullOrEmpty(id))
            {
                if (Holidays.Count == 0) return "H" + "001";

                foreach (Holiday i in Holidays)
                {
                    int currentNumber = int.Parse(i.ID.Substring(1));

                    if (next < currentNumber)
                    {
                        break;
                    }

                    next++;
                }
            }else
            {
                return id;
            }
            return "H" + next.ToString().PadLeft(3, '0');
        }
        protected override void UpdateData()
        {
            // Replaces every entry with this CreateDate, not just the first. Save has already
            // loaded holidays through its duplicate loop before this runs.
            for (int i = 0; i < holidays.Count; i++)
            {
                if (holidays[i].CreateDate == this.CreateDate) holidays[i] = this;
            }
            // Re-sorted because the saved holiday's ID may differ from the entry it replaced.
            holidays.Sort();
        }
        #endregion

        #region IComparable<Holiday> 成员

        /// <summary>
        /// String comparison of the zero-padded IDs, so H001 &lt; H002 &lt; H010; a null ID throws.
        /// </summary>
        public int CompareTo(Holiday other)
        {
            // 比较时的排序字串
            return this.ID.CompareTo(other.ID);
        }

        #endregion
    }
}
