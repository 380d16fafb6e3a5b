/*
 * Represents one attendance type item, with its unit, rounding and minimum value, and keeps every
 * stored item in a static list loaded once from AttService. Save and Delete write through
 * AttService first and then update that list. Adding or removing an item also calls
 * AttResultRecord.InitAttResultRecordColumns after the list changes. Delete refuses an item that
 * any Segment still names as its TypeId and shows a message instead. Lookups scan the cached list,
 * by TypeId to get the items of one AttType and by ID to get a single item.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Providers;
using LORVIRO.Att;
using LORVIRO.Res;

#endregion

namespace LORVIRO.Entity {
    /// <summary>
    /// 考勤类型
    /// </summary>
    [Serializable]
    public class AttTypeItem : BaseEntity, IComparable<AttTypeItem> {
        private static object _SyncRoot = new object();
        private string _id;
        private string _name;
        private string _typeId;
        private decimal _miniCalcValue;
        private string _symbol;
        private AttUnit _unit;
        private RoundType _roundType;
        private string _remark;
        private DateTime _createDate;
        private DateTime _lastUpdatedDate;
        private int _lastUpdatedUID;
        private bool _showTimes;
        /// <summary>
        /// All items, null until AttTypeItems first loads it; Save, Delete and UpdateData change
        /// the list in place.
        /// </summary>
        private static List<AttTypeItem> _attTypeItems;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AttTypeItem() {
            _remark = string.Empty;
            _id = string.Empty;
            _name = string.Empty;
            _symbol = string.Empty;
            // _typeId is left null here, and _lastUpdatedUID stays at 1 until Save sets it for a
            // new item.
            _lastUpdatedUID = 1;
        }

        /// <summary>
        /// 编号
        /// </summary>
        public string ID {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name {
            set { _name = value; }
            get { return _name; }
        }

        /// <summary>
        /// 考勤类型Id
        /// </summary>
        public string TypeId {
            set { _typeId = value; }
            get { return _typeId; }
        }

        /// <summary>
        /// 最小累计时间或次数
        /// </summary>
        public decimal MiniCalcValue {
            set { _miniCalcValue = value; }
            get { return _miniCalcValue; }
        }

        /// <summary>
        /// 符号
        /// </summary>
        public string Symbol {
            set { _symbol = value; }
            get { return _symbol; }
        }

        /// <summary>
        /// 单位：1-小时/2-分钟/3-次
        /// </summary>
        public AttUnit Unit {
            set { _unit = value; }
            get { return _unit; }
        }

        /// <summary>
        /// 进舍值：0舍1似
        /// </summary>
        public RoundType RoundType {
            set { _roundType = value; }
            get { return _roundType; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark {
            set { _remark = value; }
            get { return _remark; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateDate {
            set { _createDate = value; }
            get { return _createDate; }
        }

        /// <summary>
        /// 最近更新时间
        /// </summary>
        public DateTime LastUpdatedDate {
            set { _lastUpdatedDate = value; }
            get { return _lastUpdatedDate; }
        }

        /// <summary>
        /// 最近更新人ID
        /// </summary>
        public int LastUpdatedUID {
            set { _lastUpdatedUID = value; }
            get { return _lastUpdatedUID; }
        }

        /// <summary>
        /// 统计类型是否显示时间
        /// </summary>
        public bool ShowTimes {
            set { _showTimes = value; }
            get { return _showTimes; }
        }

        public static List<AttTypeItem> AttTypeItems {
            get {
                if (_attTypeItems == null) {
                    lock (_SyncRoot) {
                        if (_attTypeItems == null) {
                            _attTypeItems = AttService.GetAllAttTypeItem();
                            _attTypeItems.TrimExcess();
                        }
                    }
                }
                return _attTypeItems;
            }
        }

        /// <summary>
        /// 根据事件类型Id查找事件类型详情
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static List<AttTypeItem> GetAttTypeItems(string typeId) {
            List<AttTypeItem> list = new List<AttTypeItem>();
            try {
                // The try/catch swallows any exception, such as one from an item whose TypeId is
                // null, and returns the matches gathered so far. The result can therefore be
                // partial, but it is never null.
                if (AttTypeItems != null) {
                    foreach (AttTypeItem type in AttTypeItems) {
                        if (type.TypeId.Equals(typeId, StringComparison.OrdinalIgnoreCase))
                            list.Add(type);
                    }
                }
            }
            catch {
            }

            return list;
        }

        /// <summary>
        /// 根据指定的ID获取指定的考勤类型项
        /// </summary>
        /// <param name="id">考勤类型项ID</param>
        /// <returns></returns>
        public static AttTypeItem GetAttTypeItem(string id) {
            AttTypeItem item = null;
            // Matches ID ignoring case; returns null when nothing matches.
            foreach (AttTypeItem at in AttTypeItems) {
                if (at.ID.Equals(id, StringComparison.OrdinalIgnoreCase)) {
                    item = at;
                    break;
                }
            }
            return item;
        }

        /// <summary>
        /// 保存考勤类型
        /// </summary>
        public override void Save() {
            try {
                LastUpdatedDate = DateTime.Now;
                if (IsNew) {
                    // Creation time and operator are set only for new items; the operator UID
                    // falls back to -1 when Guider.Operator is null.
                    CreateDate = DateTime.Now;
                    LastUpdatedUID = Guider.Operator == null ? -1 : Guider.Operator.UID;
                }
                AttService.SaveAttTypeItem(this);
                if (IsNew) {
                    // The item is added to the cache only after the store call returns, and the
                    // column rebuild runs afterwards, so it sees the new item.
                    AttTypeItems.Add(this);
                    IsNew = false;
                    AttResultRecord.InitAttResultRecordColumns();
                }
                else {
                    UpdateData();
                }
            }
            catch (Exception ex) {
                throw ex;
            }
            // Reached only when no exception was thrown, since the catch rethrows.
            ClearErr();
        }

        /// <summary>
        /// 删除考勤类型
        /// </summary>
        public override void Delete() {
            bool used = false;
            // An item that any Segment in Segment.Segments still uses as its TypeId is kept; the
            // comparison is a case-sensitive ==.
            foreach (Segment segment in Segment.Segments) {
                if (segment.TypeId == ID) {
                    used = true;
                    break;
                }
            }
            if (!used) {
                // The stored row is deleted first, then the first cached item with an equal ID is
                // removed from the list.
                AttService.DelAttTypeItem(this);
                for (int j = 0; j < AttTypeItems.Count; j++) {
                    if (AttTypeItems[j].ID == ID) {
                        _attTypeItems.Remove(AttTypeItems[j]);
                        break;
                    }
                }
                AttResultRecord.InitAttResultRecordColumns();
            }
            else {
                // The refusal is shown through Utils.ShowMessage instead of an exception, so the
                // caller gets no sign in the return that nothing was deleted.
                Utils.ShowMessage(string.Format(Messages.DeleteError), MessageBoxIcon.Asterisk);
            }
        }

        protected override void UpdateData() {
            bool finded = false;
            // Replaces the cached item with the same ID, compared case-sensitively, or appends
            // this item when none matches.
            for (int i = 0; i < AttTypeItems.Count; i++) {
                if (AttTypeItems[i].ID == ID) {
                    AttTypeItems[i] = this;
                    finded = true;
                    break;
                }
            }
            if (!finded) {
                _attTypeItems.Add(this);
            }
        }

        public int CompareTo(AttTypeItem other) {
            // Orders by ID string; a null ID on this instance throws.
            return this.ID.CompareTo(other.ID);
        }
    }
}
