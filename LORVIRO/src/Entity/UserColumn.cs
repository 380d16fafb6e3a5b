using System;
using System.Collections.Generic;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    /// <summary>
    /// 报表列设置：one column of one report for one operator (UID -65535 holds the defaults).
    /// </summary>
    [Serializable]
    public class UserColumn : BaseEntity
    {
        private int _uid;
        private string _reportId;
        private string _columnName;
        private bool _visible;
        private int _width;

        public UserColumn()
        {
            _reportId = string.Empty;
            _columnName = string.Empty;
            _visible = true;
        }

        public int UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// 报表编号
        /// </summary>
        public string ReportId
        {
            get { return _reportId; }
            set { _reportId = value ?? string.Empty; }
        }

        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value ?? string.Empty; }
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// 列宽
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Saves the columns; each one replaces the stored column of the same operator, report
        /// and name.
        /// </summary>
        public static void SaveUserColumns(List<UserColumn> userColumns)
        {
            if (userColumns == null || userColumns.Count == 0) return;
            AttService.SaveUserColumns(userColumns);
            foreach (UserColumn c in userColumns) c.IsNew = false;
        }

        public override void Save()
        {
            AttService.SaveUserColumn(this);
            IsNew = false;
        }

        /// <summary>
        /// Removes every stored column of this operator's report.
        /// </summary>
        public override void Delete()
        {
            AttService.DelUserColumns(this);
        }

        protected override void UpdateData()
        {
        }
    }
}
