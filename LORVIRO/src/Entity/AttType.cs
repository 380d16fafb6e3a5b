/*
 * Represents an attendance type read from AttService and cached for the life of the process; the
 * static AttTypes list loads once and is never reloaded or changed here. Lookups scan that list by
 * ID, ignoring case, and each type's Items are fetched from the AttTypeItem cache by its ID. Save,
 * Delete and UpdateData all throw NotSupportedException, so types cannot be changed through this
 * class.
 */
#region

using System;
using System.Collections.Generic;
using LORVIRO.Providers;

#endregion

namespace LORVIRO.Entity {
    /// <summary>
    /// 考勤类型
    /// </summary>
    [Serializable]
    public class AttType : BaseEntity, IComparable<AttType> {
        private static object _SyncRoot = new object();
        private string _id;
        private string _name;
        private string _remark;

        private static List<AttType> _attTypes;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AttType() {
            _remark = string.Empty;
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
        /// 备注
        /// </summary>
        public string Remark {
            set { _remark = value; }
            get { return _remark; }
        }

        /// <summary>
        /// 考勤类型详细表
        /// </summary>
        public List<AttTypeItem> Items {
            // Filters the AttTypeItem cache on every read and returns a new list each time.
            get { return AttTypeItem.GetAttTypeItems(_id); }
        }

        public static List<AttType> AttTypes {
            get {
                if (_attTypes == null) {
                    lock (_SyncRoot) {
                        // The second test inside the lock means only the first waiting thread
                        // loads the list.
                        if (_attTypes == null) {
                            _attTypes = AttService.GetAllAttType();
                            _attTypes.TrimExcess();
                        }
                    }
                }
                return _attTypes;
            }
        }

        /// <summary>
        /// 根据考勤类型表编号查找考勤类型
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        public static List<AttType> GetAttTypes(string typeId) {
            // Returns every type whose ID matches ignoring case, so duplicates in the store all
            // come back; no match gives an empty list.
            List<AttType> list = new List<AttType>();
            foreach (AttType type in AttTypes) {
                if (type.ID.Equals(typeId, StringComparison.OrdinalIgnoreCase))
                    list.Add(type);
            }
            return list;
        }

        /// <summary>
        /// 获取AttType
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static AttType GetAttType(string id) {
            // Starts with a blank AttType, so an unknown ID returns that blank object with a null
            // ID rather than null.
            AttType aType = new AttType();
            foreach (AttType at in AttTypes) {
                if (at.ID.Equals(id, StringComparison.OrdinalIgnoreCase)) {
                    aType = at;
                    break;
                }
            }
            return aType;
        }

        /// <summary>
        /// 保存类型
        /// </summary>
        public override void Save() {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 删除类型
        /// </summary>
        public override void Delete() {
            throw new NotSupportedException();
        }

        protected override void UpdateData() {
            throw new NotSupportedException();
        }

        public int CompareTo(AttType other) {
            // Orders by ID; a null ID on this instance throws.
            return this.ID.CompareTo(other.ID);
        }
    }
}
