using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using LORVIRO.Res;

namespace LORVIRO.ImportForms
{
    /// <summary>
    /// Third step of the data-import wizard: shows the rows that will be imported. With a column
    /// map (ColumnsKeyValue: target column -> spreadsheet header; from the second step, or set by
    /// the opener when the punch import skips it) the table gets the target columns filled from
    /// the mapped headers; without one the first sheet is taken as it is. Rows with every used
    /// cell empty are dropped. The fourth step imports GetTableData().
    /// </summary>
    public partial class ImportDataThird : ImportDataBase
    {
        /// <summary>
        /// Key is the target column, value the spreadsheet header it is read from; an empty value,
        /// or a header the sheet doesn't have, leaves that column out. Null takes the sheet's own
        /// columns.
        /// </summary>
        public SortedList ColumnsKeyValue;

        private BindingSource excelBinding = new BindingSource();

        public ImportDataThird()
        {
            InitializeComponent();
            Translate();
        }

        private void Translate()
        {
            titleLabel.Text = Labels.ImportTitleThree;
            importDataNavigator.MoveFirstItem.Text = Labels.MoveFirst;
            importDataNavigator.MoveLastItem.Text = Labels.MoveLast;
            importDataNavigator.MoveNextItem.Text = Labels.MoveNext;
            importDataNavigator.MovePreviousItem.Text = Labels.MovePrevious;
            importDataNavigator.CountItemFormat = Labels.bindingNavigatorCountItem;
            importDataNavigator.PositionItem.ToolTipText = Labels.CurrentPage;
        }

        /// <summary>
        /// Reads the first sheet of the Excel file and binds the rows to be imported to the grid.
        /// </summary>
        public void ConvertExcelTable(string excelFilename)
        {
            DataTable excelTable = Utils.GetExcelTable(excelFilename);
            DataTable dataTable = ConvertTable(excelTable, ColumnsKeyValue);
            excelBinding.DataSource = dataTable;
            importDataGridView.DataSource = excelBinding;
            importDataNavigator.BindingSource = excelBinding;
        }

        /// <summary>
        /// The rows of excelTable to import. With a map, a table of the mapped target columns
        /// (text) read from their headers, for the headers the sheet has; without one, a copy of
        /// excelTable. A row whose used cells are all empty is left out.
        /// </summary>
        public static DataTable ConvertTable(DataTable excelTable, SortedList columnsKeyValue)
        {
            DataTable dataTable = new DataTable("ExcelDataTable");
            if (columnsKeyValue == null)
            {
                foreach (DataColumn column in excelTable.Columns)
                {
                    dataTable.Columns.Add(column.ColumnName, typeof(string));
                }
                foreach (DataRow row in excelTable.Rows)
                {
                    DataRow newRow = dataTable.NewRow();
                    bool empty = true;
                    foreach (DataColumn column in excelTable.Columns)
                    {
                        string value = row[column] == DBNull.Value ? string.Empty : row[column].ToString();
                        newRow[column.ColumnName] = value;
                        if (value.Trim().Length > 0)
                            empty = false;
                    }
                    if (!empty)
                        dataTable.Rows.Add(newRow);
                }
                return dataTable;
            }

            for (int i = 0; i < columnsKeyValue.Count; i++)
            {
                string header = columnsKeyValue.GetByIndex(i) as string;
                if (!string.IsNullOrEmpty(header) && excelTable.Columns.Contains(header))
                    dataTable.Columns.Add(columnsKeyValue.GetKey(i).ToString(), typeof(string));
            }
            foreach (DataRow row in excelTable.Rows)
            {
                DataRow newRow = dataTable.NewRow();
                bool empty = true;
                for (int i = 0; i < columnsKeyValue.Count; i++)
                {
                    string header = columnsKeyValue.GetByIndex(i) as string;
                    if (string.IsNullOrEmpty(header) || !excelTable.Columns.Contains(header))
                        continue;
                    object cell = row[header];
                    string value = cell == DBNull.Value ? string.Empty : cell.ToString();
                    newRow[columnsKeyValue.GetKey(i).ToString()] = value;
                    if (value.Trim().Length > 0)
                        empty = false;
                }
                if (!empty)
                    dataTable.Rows.Add(newRow);
            }
            return dataTable;
        }

        /// <summary>
        /// The rows shown (with the operator's edits); null before ConvertExcelTable.
        /// </summary>
        public DataTable GetTableData()
        {
            importDataGridView.EndEdit();
            excelBinding.EndEdit();
            return excelBinding.DataSource as DataTable;
        }

        /// <summary>
        /// Numbers the rows in the row header.
        /// </summary>
        private void importDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), grid.RowHeadersDefaultCellStyle.Font, rectangle,
                grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }
}
