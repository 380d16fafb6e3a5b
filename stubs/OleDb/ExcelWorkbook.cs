// Stand-in for the Excel side of the Jet/ACE OLE DB engine (Extended Properties=Excel 8.0 /
// Excel 12.0 ...), which does not exist here: the workbook is read and written with NPOI, as a
// real .xls file (HSSF), or .xlsx (XSSF) where the file name ends in .xlsx/.xlsm or the
// properties say "Excel 12.0 Xml". It serves what the program issues on an Excel connection:
// CREATE TABLE [Sheet] (columns) makes a sheet with a header row, INSERT INTO [Sheet] [(columns)]
// VALUES (...) adds a row (@name / ? parameters bound by position as Jet binds), SELECT * FROM
// [Sheet$] reads a sheet (with HDR=Yes, the default, the first row gives the column names), and
// the "Tables" schema lists the sheets as Name$ in workbook order. A CREATE TABLE column's type is
// kept as the column's default cell style (Text as "@", dates as a date format, numbers as
// General), so later connections store values of the same kind (Text as text, dates as dates,
// elsewhere each value as its own kind). The workbook is written to its
// file when the connection closes, after a CREATE TABLE, and during a run of inserts at most a
// second after the last write.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace System.Data.OleDb
{
    internal sealed class ExcelWorkbook
    {
        private enum ColumnKind
        {
            Any,
            Text,
            Number,
            Date
        }

        private const int SaveIntervalMilliseconds = 1000;
        private const int MaxTextLength = 32767;
        private const string TextFormat = "@";
        private const string DateFormat = "yyyy-mm-dd hh:mm:ss";

        private static readonly Regex CreateRegex = new Regex(@"^\s*CREATE\s+TABLE\s+(\[[^\]]+\]|[^\s(]+)\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex InsertRegex = new Regex(@"^\s*INSERT\s+INTO\s+(\[[^\]]+\]|[^\s(]+)\s*(?:\((.*?)\))?\s*VALUES\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex SelectRegex = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\[[^\]]+\]|\S+?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex ColumnRegex = new Regex(@"^\s*(\[[^\]]+\]|[^\s\[]+)\s*(\w*)", RegexOptions.Singleline);

        private readonly string _path;
        private readonly bool _header;
        private readonly IWorkbook _workbook;
        private readonly Stopwatch _sinceSave = Stopwatch.StartNew();
        private bool _dirty;

        private ExcelWorkbook(string path, bool header, IWorkbook workbook)
        {
            _path = path;
            _header = header;
            _workbook = workbook;
        }

        /// <summary>True for Extended Properties naming an Excel ISAM ("Excel 8.0;HDR=Yes").</summary>
        public static bool IsExcel(string extendedProperties)
        {
            return extendedProperties.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Reads the workbook at path, or starts an empty one when the file does not exist yet
        /// (Jet makes the file on the first CREATE TABLE).
        /// </summary>
        public static ExcelWorkbook Open(string path, string extendedProperties)
        {
            // Only HDR is read from the Extended Properties here; IMEX, which Jet reads to return
            // mixed-type columns as text, is ignored, as is every other setting.
            bool header = true;
            foreach (string part in extendedProperties.Split(';'))
            {
                string[] pair = part.Split(new char[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("HDR", StringComparison.OrdinalIgnoreCase))
                    header = !pair[1].Trim().Equals("No", StringComparison.OrdinalIgnoreCase);
            }

            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                throw new OleDbException("'" + path + "' is not a valid path.  Make sure that the path name is spelled correctly and that you are connected to the server on which the file resides.");
            if (!File.Exists(path))
            {
                string extension = Path.GetExtension(path).ToLowerInvariant();
                bool xml = extension == ".xlsx" || extension == ".xlsm" || extendedProperties.IndexOf("Xml", StringComparison.OrdinalIgnoreCase) >= 0;
                return new ExcelWorkbook(path, header, xml ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook());
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
                {
                    return new ExcelWorkbook(path, header, WorkbookFactory.Create(stream));
                }
            }
            catch (IOException ex)
            {
                throw new OleDbException("The Microsoft Jet database engine cannot open the file '" + path + "'.  It is already opened exclusively by another user, or you need permission to view its data.", ex);
            }
            catch (Exception ex)
            {
                throw new OleDbException("External table is not in the expected format. (" + path + ": " + ex.Message + ")", ex);
            }
        }

        /// <summary>Writes the workbook to its file if anything changed since the last write.</summary>
        public void Save()
        {
            if (!_dirty)
                return;
            try
            {
                byte[] content;
                using (MemoryStream stream = new MemoryStream())
                {
                    _workbook.Write(stream);
                    content = stream.ToArray();
                }
                File.WriteAllBytes(_path, content);
            }
            catch (Exception ex)
            {
                throw new OleDbException("Could not write '" + _path + "': " + ex.Message, ex);
            }
            _dirty = false;
            _sinceSave.Reset();
            _sinceSave.Start();
        }

        /// <summary>
        /// The "Tables" schema as Jet gives it for a workbook: a row per sheet, named Name$
        /// (quoted where the name has other than letters, digits and '_'), first sheet first.
        /// </summary>
        public DataTable GetTables()
        {
            DataTable tables = new DataTable("Tables");
            tables.Locale = CultureInfo.InvariantCulture;
            tables.Columns.Add("TABLE_CATALOG", typeof(string));
            tables.Columns.Add("TABLE_SCHEMA", typeof(string));
            tables.Columns.Add("TABLE_NAME", typeof(string));
            tables.Columns.Add("TABLE_TYPE", typeof(string));
            for (int i = 0; i < _workbook.NumberOfSheets; i++)
            {
                string name = _workbook.GetSheetName(i) + "$";
                if (!Regex.IsMatch(name, @"^\w+\$$"))
                    name = "'" + name.Replace("'", "''") + "'";
                tables.Rows.Add(DBNull.Value, DBNull.Value, name, "TABLE");
            }
            return tables;
        }

        /// <summary>Runs a CREATE TABLE or INSERT; the number of rows added (0 for CREATE TABLE).</summary>
        public int ExecuteNonQuery(string sql, OleDbParameterCollection parameters)
        {
            Match m;
            if ((m = CreateRegex.Match(sql)).Success)
            {
                CreateTable(TableName(m.Groups[1].Value), m.Groups[2].Value);
                _dirty = true;
                Save();
                return 0;
            }
            if ((m = InsertRegex.Match(sql)).Success)
            {
                Insert(TableName(m.Groups[1].Value), m.Groups[2].Success ? m.Groups[2].Value : null, m.Groups[3].Value, parameters);
                _dirty = true;
                if (_sinceSave.ElapsedMilliseconds >= SaveIntervalMilliseconds)
                    Save();
                return 1;
            }
            if (SelectRegex.IsMatch(sql))
                return -1;
            throw new OleDbException("Syntax error in query: the Excel stand-in serves CREATE TABLE, INSERT INTO ... VALUES and SELECT * FROM a sheet, not '" + sql + "'.");
        }

        /// <summary>Runs SELECT * FROM a sheet; another statement is run and gives no rows.</summary>
        public DbDataReader ExecuteReader(string sql, OleDbParameterCollection parameters)
        {
            Match m = SelectRegex.Match(sql);
            if (!m.Success)
            {
                ExecuteNonQuery(sql, parameters);
                return new DataTable().CreateDataReader();
            }
            return Select(TableName(m.Groups[1].Value)).CreateDataReader();
        }

        private void CreateTable(string name, string definitions)
        {
            string sheetName = WorkbookUtil.CreateSafeSheetName(name.TrimEnd('$'), '_');
            if (_workbook.GetSheet(sheetName) != null)
                throw new OleDbException("Table '" + name + "' already exists.");
            List<string> columns = SplitList(definitions);
            if (columns.Count == 0)
                throw new OleDbException("Syntax error in field definition.");
            ISheet sheet = _workbook.CreateSheet(sheetName);
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < columns.Count; i++)
            {
                Match m = ColumnRegex.Match(columns[i]);
                if (!m.Success)
                    throw new OleDbException("Syntax error in field definition.");
                header.CreateCell(i).SetCellValue(Unquote(m.Groups[1].Value));
                ColumnKind kind = KindOfType(m.Groups[2].Value);
                if (kind != ColumnKind.Any)
                    sheet.SetDefaultColumnStyle(i, StyleFor(kind));
            }
        }

        private void Insert(string name, string columnList, string valueList, OleDbParameterCollection parameters)
        {
            ISheet sheet = FindSheet(name);
            List<object> values = ReadValues(valueList, parameters);
            List<int> targets = new List<int>();
            if (columnList == null)
            {
                for (int i = 0; i < values.Count; i++)
                    targets.Add(i);
            }
            else
            {
                List<string> headers = ReadHeaders(sheet);
                foreach (string column in SplitList(columnList))
                {
                    int index = headers.FindIndex(h => string.Equals(h, Unquote(column), StringComparison.OrdinalIgnoreCase));
                    if (index < 0)
                        throw new OleDbException("The INSERT INTO statement contains the following unknown field name: '" + Unquote(column) + "'.  Make sure you have typed the name correctly, and try the operation again.");
                    targets.Add(index);
                }
            }
            if (targets.Count != values.Count)
                throw new OleDbException("Number of query values and destination fields are not the same.");

            int rowIndex = sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1;
            if (rowIndex > _workbook.SpreadsheetVersion.LastRowIndex)
                throw new OleDbException("Cannot expand named range.");
            IRow row = sheet.CreateRow(rowIndex);
            for (int i = 0; i < targets.Count; i++)
                SetCell(sheet, row, targets[i], values[i]);
        }

        private void SetCell(ISheet sheet, IRow row, int column, object value)
        {
            if (value == null || value is DBNull)
                return;
            ICellStyle style = sheet.GetColumnStyle(column);
            ColumnKind kind = KindOfStyle(style);
            ICell cell = row.CreateCell(column);
            if (style != null)
                cell.CellStyle = style;

            string text = value as string;
            DateTime date;
            if (kind == ColumnKind.Text)
            {
                text = value is IFormattable ? ((IFormattable)value).ToString(null, CultureInfo.CurrentCulture) : value.ToString();
            }
            else if (value is DateTime || kind == ColumnKind.Date && text != null && DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
            {
                if (style == null)
                    cell.CellStyle = StyleFor(ColumnKind.Date);
                cell.SetCellValue(value is DateTime ? (DateTime)value : DateTime.Parse(text, CultureInfo.CurrentCulture));
                return;
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
                return;
            }
            else if (text == null && value is IConvertible && !(value is char) && !(value is Enum))
            {
                cell.SetCellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                return;
            }
            if (text == null)
                text = value.ToString();
            cell.SetCellValue(text.Length > MaxTextLength ? text.Substring(0, MaxTextLength) : text);
        }

        private DataTable Select(string name)
        {
            ISheet sheet = FindSheet(name);
            DataFormatter formatter = new DataFormatter(CultureInfo.CurrentCulture);
            DataTable table = new DataTable(name);
            if (sheet.PhysicalNumberOfRows == 0)
                return table;

            int firstColumn = int.MaxValue;
            int endColumn = 0;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null || row.FirstCellNum < 0)
                    continue;
                firstColumn = Math.Min(firstColumn, row.FirstCellNum);
                endColumn = Math.Max(endColumn, row.LastCellNum);
            }
            if (firstColumn == int.MaxValue)
                return table;

            int firstRow = sheet.FirstRowNum;
            int width = endColumn - firstColumn;
            List<string> names = new List<string>();
            IRow headerRow = _header ? sheet.GetRow(firstRow) : null;
            for (int c = 0; c < width; c++)
            {
                ICell cell = headerRow == null ? null : headerRow.GetCell(firstColumn + c);
                string text = cell == null ? string.Empty : JetColumnName(formatter.FormatCellValue(cell).Trim());
                if (text.Length == 0)
                    text = "F" + (c + 1).ToString(CultureInfo.InvariantCulture);
                string unique = text;
                for (int n = 1; names.Exists(s => string.Equals(s, unique, StringComparison.OrdinalIgnoreCase)); n++)
                    unique = text + n.ToString(CultureInfo.InvariantCulture);
                names.Add(unique);
            }

            // Values as Jet gives them: numbers as Double, date-formatted numbers as DateTime,
            // TRUE/FALSE as Boolean, text as String; a column holding more than one kind is read
            // as the text the cells show.
            List<object[]> rows = new List<object[]>();
            List<ICell[]> cells = new List<ICell[]>();
            Type[] types = new Type[width];
            bool[] mixed = new bool[width];
            // Jet guesses a column's type from only the first rows (eight by default, set by
            // TypeGuessRows) and, without IMEX=1, gives null for cells of a different kind. This
            // stub scans every data row instead, and it turns any column holding more than one
            // kind into text.
            for (int r = _header ? firstRow + 1 : firstRow; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                object[] values = new object[width];
                ICell[] rowCells = new ICell[width];
                for (int c = 0; c < width; c++)
                {
                    ICell cell = row == null ? null : row.GetCell(firstColumn + c);
                    object value = CellValue(cell);
                    values[c] = value;
                    rowCells[c] = cell;
                    if (value is DBNull)
                        continue;
                    if (types[c] == null)
                        types[c] = value.GetType();
                    else if (types[c] != value.GetType())
                        mixed[c] = true;
                }
                rows.Add(values);
                cells.Add(rowCells);
            }
            for (int c = 0; c < width; c++)
                table.Columns.Add(names[c], mixed[c] || types[c] == null ? typeof(string) : types[c]);
            for (int r = 0; r < rows.Count; r++)
            {
                object[] values = rows[r];
                for (int c = 0; c < width; c++)
                {
                    if (mixed[c] && !(values[c] is DBNull))
                        values[c] = formatter.FormatCellValue(cells[r][c]);
                }
                table.Rows.Add(values);
            }
            return table;
        }

        private static object CellValue(ICell cell)
        {
            if (cell == null)
                return DBNull.Value;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        object date = cell.DateCellValue;
                        return date ?? DBNull.Value;
                    }
                    return cell.NumericCellValue;
                case CellType.String:
                    string text = cell.StringCellValue;
                    return string.IsNullOrEmpty(text) ? (object)DBNull.Value : text;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
            }
            return DBNull.Value;
        }

        /// <summary>Jet's column names: characters it cannot keep in a name are replaced.</summary>
        private static string JetColumnName(string text)
        {
            return text.Replace('.', '#').Replace('!', '_').Replace('[', '(').Replace(']', ')').Replace('`', '_');
        }

        private List<string> ReadHeaders(ISheet sheet)
        {
            List<string> headers = new List<string>();
            IRow row = sheet.PhysicalNumberOfRows == 0 ? null : sheet.GetRow(sheet.FirstRowNum);
            if (row == null || !_header)
                return headers;
            DataFormatter formatter = new DataFormatter(CultureInfo.CurrentCulture);
            for (int c = 0; c < row.LastCellNum; c++)
            {
                ICell cell = row.GetCell(c);
                headers.Add(cell == null ? string.Empty : formatter.FormatCellValue(cell).Trim());
            }
            return headers;
        }

        /// <summary>
        /// A sheet by its Jet table name: Sheet1$ (the sheet), or Sheet1 (the range CREATE TABLE
        /// made, which here is the whole sheet), either one bracketed or quoted.
        /// </summary>
        private ISheet FindSheet(string name)
        {
            ISheet sheet = _workbook.GetSheet(name);
            if (sheet == null && name.EndsWith("$"))
                sheet = _workbook.GetSheet(name.Substring(0, name.Length - 1));
            if (sheet == null)
                sheet = _workbook.GetSheet(WorkbookUtil.CreateSafeSheetName(name.TrimEnd('$'), '_'));
            if (sheet == null)
                throw new OleDbException("The Microsoft Jet database engine could not find the object '" + name + "'.  Make sure the object exists and that you spell its name and the path name correctly.");
            return sheet;
        }

        /// <summary>
        /// The values of a VALUES list: parameters (@name, distinct names in order of first use,
        /// and ? each) take the command's parameters by position; literals are strings, numbers,
        /// NULL, TRUE and FALSE.
        /// </summary>
        private static List<object> ReadValues(string valueList, OleDbParameterCollection parameters)
        {
            List<object> values = new List<object>();
            Dictionary<string, int> names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            int next = 0;
            foreach (string item in SplitList(valueList))
            {
                int index = -1;
                if (item == "?")
                {
                    index = next++;
                }
                else if (item.StartsWith("@"))
                {
                    if (!names.TryGetValue(item, out index))
                    {
                        index = next++;
                        names.Add(item, index);
                    }
                }
                if (index >= 0)
                {
                    if (index >= parameters.Count)
                        throw new OleDbException("No value given for one or more required parameters.");
                    values.Add(parameters[index].Value);
                    continue;
                }
                double number;
                // Jet SQL accepts #date# literals and expressions in a VALUES list, but this stub
                // recognises neither, so they fall through to the syntax error below.
                if (item.Length >= 2 && (item[0] == '\'' || item[0] == '"') && item[item.Length - 1] == item[0])
                    values.Add(item.Substring(1, item.Length - 2).Replace(new string(item[0], 2), new string(item[0], 1)));
                else if (item.Equals("NULL", StringComparison.OrdinalIgnoreCase))
                    values.Add(DBNull.Value);
                else if (item.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || item.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                    values.Add(item.Equals("TRUE", StringComparison.OrdinalIgnoreCase));
                else if (double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    values.Add(number);
                else
                    throw new OleDbException("Syntax error in query expression '" + item + "'.");
            }
            return values;
        }

        /// <summary>Splits at commas outside quotes, brackets and parentheses.</summary>
        private static List<string> SplitList(string text)
        {
            List<string> items = new List<string>();
            StringBuilder current = new StringBuilder();
            int depth = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    int j = text.IndexOf(close, i + 1);
                    while (j >= 0 && c != '[' && j + 1 < text.Length && text[j + 1] == c)
                        j = text.IndexOf(close, j + 2);
                    if (j < 0)
                        throw new OleDbException("Syntax error in query expression '" + text.Substring(i) + "'.");
                    current.Append(text, i, j - i + 1);
                    i = j;
                    continue;
                }
                if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
                if (c == ',' && depth == 0)
                {
                    items.Add(current.ToString().Trim());
                    current.Length = 0;
                    continue;
                }
                current.Append(c);
            }
            if (current.ToString().Trim().Length > 0 || items.Count > 0)
                items.Add(current.ToString().Trim());
            return items;
        }

        private static string TableName(string name)
        {
            return Unquote(Unquote(name.Trim()));
        }

        private static string Unquote(string name)
        {
            name = name.Trim();
            if (name.Length >= 2 && (name[0] == '[' && name[name.Length - 1] == ']' || name[0] == '\'' && name[name.Length - 1] == '\'' || name[0] == '`' && name[name.Length - 1] == '`'))
                return name.Substring(1, name.Length - 2).Replace("''", "'");
            return name;
        }

        private static ColumnKind KindOfType(string type)
        {
            switch (type.ToUpperInvariant())
            {
                case "TEXT":
                case "MEMO":
                case "CHAR":
                case "VARCHAR":
                case "NVARCHAR":
                case "STRING":
                case "LONGTEXT":
                    return ColumnKind.Text;
                case "NUMBER":
                case "NUMERIC":
                case "DOUBLE":
                case "FLOAT":
                case "SINGLE":
                case "REAL":
                case "INTEGER":
                case "INT":
                case "LONG":
                case "SHORT":
                case "SMALLINT":
                case "BYTE":
                case "CURRENCY":
                case "MONEY":
                case "DECIMAL":
                    return ColumnKind.Number;
                case "DATETIME":
                case "DATE":
                case "TIME":
                    return ColumnKind.Date;
            }
            return ColumnKind.Any;
        }

        private ColumnKind KindOfStyle(ICellStyle style)
        {
            if (style == null)
                return ColumnKind.Any;
            string format = style.GetDataFormatString();
            if (format == TextFormat)
                return ColumnKind.Text;
            if (DateUtil.IsADateFormat(style.DataFormat, format))
                return ColumnKind.Date;
            // General (a Number column, or no type) stores each value as its own kind.
            return ColumnKind.Any;
        }

        /// <summary>The workbook's cell style for a column kind, made once.</summary>
        private ICellStyle StyleFor(ColumnKind kind)
        {
            string format = kind == ColumnKind.Text ? TextFormat : kind == ColumnKind.Date ? DateFormat : "General";
            short formatIndex = _workbook.CreateDataFormat().GetFormat(format);
            for (int i = 0; i < _workbook.NumCellStyles; i++)
            {
                ICellStyle existing = _workbook.GetCellStyleAt(i);
                if (existing != null && existing.DataFormat == formatIndex && existing.Index != 0 && IsPlain(existing))
                    return existing;
            }
            ICellStyle style = _workbook.CreateCellStyle();
            style.DataFormat = formatIndex;
            return style;
        }

        private bool IsPlain(ICellStyle style)
        {
            return style.FontIndex == 0 && style.FillPattern == FillPattern.NoFill && style.BorderBottom == BorderStyle.None
                && style.Alignment == HorizontalAlignment.General && !style.WrapText;
        }
    }
}
