using System;
using System.Collections.Generic;

namespace LORVIRO.Entity
{
    /// <summary>
    /// Base of the stored entities. An entity read from the store is not new; a caller that
    /// creates one to be added sets IsNew = true before Save, and Save clears it once the row is
    /// written. Err collects validation messages that callers show before saving.
    /// </summary>
    [Serializable]
    public abstract class BaseEntity
    {
        private bool _isNew;
        private List<string> _err = new List<string>();

        /// <summary>
        /// 是否新增（未保存到数据库）
        /// </summary>
        public bool IsNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public List<string> Err
        {
            get
            {
                if (_err == null) _err = new List<string>();
                return _err;
            }
        }

        /// <summary>
        /// 清除错误信息
        /// </summary>
        public void ClearErr()
        {
            Err.Clear();
        }

        /// <summary>
        /// 保存
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// 删除
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// 更新缓存中的对象
        /// </summary>
        protected abstract void UpdateData();
    }
}
