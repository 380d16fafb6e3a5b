#region

using System;

#endregion

namespace LORVIRO.Entity {
    /// <summary>
    /// 考勤规则
    /// </summary>
    [Serializable]
    public class AttRule {
        private string _ruleId;
        private string _name;
        /// <summary>
        /// Kept as object so one class can hold both numbers and booleans; InitRules stores int,
        /// double and bool values here.
        /// </summary>
        private object _value;
        private bool _isValid;
        private DateTime _lastUpdateDate;
        private int _lastUpdateUID;

        /// <summary>
        /// 构造函数
        /// </summary>
        public AttRule() {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public AttRule(string id, string name, object value, bool isValid) {
            this._ruleId = id;
            this._name = name;
            this._value = value;
            this._isValid = isValid;
            // Only this constructor stamps the time; the parameterless one leaves LastUpdateDate
            // at DateTime.MinValue.
            this._lastUpdateDate = DateTime.Now;
        }

        /// <summary>
        /// 考勤规则ID
        /// </summary>
        public string RuleId {
            get { return _ruleId; }
            set { _ruleId = value; }
        }

        /// <summary>
        /// 规则名
        /// </summary>
        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 规则值
        /// </summary>
        public object Value {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsValid {
            get { return _isValid; }
            set { _isValid = value; }
        }

        /// <summary>
        /// 上次修改时间
        /// </summary>
        public DateTime LastUpdateDate {
            get { return _lastUpdateDate; }
            set { _lastUpdateDate = value; }
        }

        /// <summary>
        /// 操作员ID
        /// </summary>
        public int LastUpdateUID {
            get { return _lastUpdateUID; }
            set { _lastUpdateUID = value; }
        }
    }
}
