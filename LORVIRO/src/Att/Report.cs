using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.Att
{
    /// <summary>
    /// The column sets of the report grids. Every column has a Tag, its key: the reports look
    /// columns up by it (AttCounts, Remark) and the operator's column settings (UserColumn) are
    /// stored under it. The order of the columns is the order of the cells the reports build.
    /// </summary>
    public static partial class Report
    {
        private static DataGridViewTextBoxColumn AddColumn(DataGridView grid, string tag, string header, bool sortable)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.Name = tag;
            column.Tag = tag;
            column.HeaderText = header;
            column.SortMode = sortable ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
            grid.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// A result value column: the reports colour a row by the non-zero cells of the columns
        /// whose ValueType is decimal.
        /// </summary>
        private static void AddValueColumn(DataGridView grid, string tag, string header)
        {
            DataGridViewTextBoxColumn column = AddColumn(grid, tag, header, false);
            // Mono's cells take the type from the template, not from the column.
            column.ValueType = column.CellTemplate.ValueType = typeof(decimal);
        }

        /// <summary>
        /// Department, PIN, name, DIN and date: the first five cells of every report row.
        /// </summary>
        private static void AddUserColumns(DataGridView grid, bool sortable)
        {
            AddColumn(grid, "Dept", Labels.Dept, sortable);
            AddColumn(grid, "PIN", Labels.PIN, sortable);
            AddColumn(grid, "UserName", Labels.Username, sortable);
            AddColumn(grid, "DIN", Labels.DIN, sortable);
            AddColumn(grid, "Date", Res.Att.Date, sortable);
        }

        private static string GetItemHeader(AttTypeItem item)
        {
            return Utils.GetAttTypeItemName(item);
        }

        /// <summary>
        /// Attendance records (REP10001), the cells of Utils.GetRecordsInfo: department, PIN,
        /// name, DIN, date, time, punch type, verification, terminal, place, remark. sortable lets
        /// the user sort by a column header.
        /// </summary>
        public static void CreateRep10001Columns(DataGridView grid, bool sortable)
        {
            grid.Columns.Clear();
            AddUserColumns(grid, sortable);
            AddColumn(grid, "Time", Res.Att.Time, sortable);
            AddColumn(grid, "AttType", Labels.AttType, sortable);
            AddColumn(grid, "VerifyMode", Labels.VerifyMode, sortable);
            AddColumn(grid, "DN", Labels.DN, sortable);
            AddColumn(grid, "Place", Labels.Place, sortable);
            AddColumn(grid, "Remark", Labels.Remark, sortable);
        }

        /// <summary>
        /// Daily attendance results (REP10003): the user columns, an in and out time per segment
        /// of the longest shift, the number of punches, a value per result item (A01 followed by
        /// its days, G01 and G02 by their counts), and the remark.
        /// </summary>
        public static void CreateRep10003Columns(DataGridView grid)
        {
            grid.Columns.Clear();
            AddUserColumns(grid, false);
            int segments = Shift.MaxTimeSegment();
            for (int i = 1; i <= segments; i++)
            {
                AddColumn(grid, "In" + i, Labels.OnDutyTime + i, false);
                AddColumn(grid, "Out" + i, Labels.OffDutyTime + i, false);
            }
            AddColumn(grid, "AttCounts", Res.Att.Times, false);
            foreach (AttTypeItem item in AttResultRecord.GetResultTypeItems())
            {
                AddValueColumn(grid, item.ID, GetItemHeader(item));
                if (item.ID == "A01")
                    AddValueColumn(grid, item.ID + "Days", GetItemHeader(item) + "(" + Res.Att.Day + ")");
                else if (item.ID == "G01" || item.ID == "G02")
                    AddValueColumn(grid, item.ID + "Times", GetItemHeader(item) + "(" + Res.Att.Times + ")");
            }
            AddColumn(grid, "Remark", Labels.Remark, false);
        }

        /// <summary>
        /// Attendance statistics over a period (REP10004): the user columns, the number of
        /// punches, and a value per result item (A01 followed by the attendance days, an item
        /// counted in times followed by its count).
        /// </summary>
        public static void CreateRep10004Columns(DataGridView grid)
        {
            grid.Columns.Clear();
            AddUserColumns(grid, false);
            AddColumn(grid, "AttCounts", Res.Att.Times, false);
            foreach (AttTypeItem item in AttResultRecord.GetResultTypeItems())
            {
                AddValueColumn(grid, item.ID, GetItemHeader(item));
                if (item.ID == "A01")
                    AddValueColumn(grid, item.ID + "Days", GetItemHeader(item) + "(" + Res.Att.Day + ")");
                if (item.ShowTimes)
                    AddValueColumn(grid, item.ID + "Times", GetItemHeader(item) + "(" + Res.Att.Times + ")");
            }
        }

        /// <summary>
        /// Punches with photos (REP10005): the user columns; the report adds a column per punch.
        /// </summary>
        public static void CreateRep10005Columns(DataGridView grid)
        {
            grid.Columns.Clear();
            AddUserColumns(grid, false);
        }

        /// <summary>
        /// Hides the columns the operator has turned off in the column settings of the report
        /// (grid.Tag, e.g. "REP10003"); without own settings the defaults (-65535) apply.
        /// Columns without a setting stay as they are.
        /// </summary>
        public static void SetUserColumnsHide(DataGridView grid)
        {
            string reportId = grid.Tag == null ? string.Empty : grid.Tag.ToString();
            int uid = Guider.Operator == null ? -65535 : Guider.Operator.UID;
            List<UserColumn> settings = Utils.GetColumnValues(uid, reportId, false);
            if (settings.Count == 0) settings = Utils.GetColumnValues(-65535, reportId, false);
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Tag == null) continue;
                UserColumn setting = settings.Find(delegate (UserColumn c) { return c.ColumnName == column.Tag.ToString(); });
                if (setting != null) column.Visible = setting.Visible;
            }
        }
    }
}
