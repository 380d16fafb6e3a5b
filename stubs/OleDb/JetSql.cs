// Stand-in for the Jet/ACE OLE DB engine (Microsoft.Jet.OLEDB.4.0 / Microsoft.ACE.OLEDB.12.0),
// which does not exist here: an Access data source is served by SQLite through Mono.Data.Sqlite.
// JetSql turns one Access SQL statement into what SQLite runs the same way: placeholders become
// positional (@name and ? bound by order of first use, as Jet binds), and the Access forms the
// program uses that SQLite refuses or misreads are rewritten: SELECT TOP n, #date# literals,
// "double-quoted" strings, IDENTITY(1,1) keys, YesNo/bit defaults, longbinary, Format$(...)
// defaults, ADD CONSTRAINT ... PRIMARY KEY, ALTER TABLE ... ALTER column, and ADD of several
// columns at once. Dates are kept as text in the form yyyy-MM-dd HH:mm:ss.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    /// <summary>One SQLite statement made from an Access statement.</summary>
    internal sealed class JetStatement
    {
        /// <summary>SQLite text; placeholders are @p0, @p1, ... in order of first use.</summary>
        public string Sql;
        /// <summary>Number of distinct placeholders; they take the command's parameters by index.</summary>
        public int ParameterCount;
        /// <summary>When set, the statement does nothing but this check must run without error
        /// (ALTER TABLE ... ALTER column: SQLite keeps any value in any column).</summary>
        public bool CheckOnly;
    }

    internal static class JetSql
    {
        /// <summary>The form dates are kept in (AttProvider.DateTimeFormat).</summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        private const char Mark = '\u0001';

        private static readonly string[] StoredDateFormats = new string[]
        {
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd",
            "yyyy-M-d H:m:s", "yyyy-M-d"
        };

        private static readonly Regex TopRegex = new Regex(@"^\s*SELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private static readonly Regex AlterColumnRegex = new Regex(@"^\s*ALTER\s+TABLE\s+(\[[^\]]+\]|\w+)\s+ALTER\s+(?:COLUMN\s+)?(\[[^\]]+\]|\w+)\b", RegexOptions.IgnoreCase);
        private static readonly Regex AddConstraintRegex = new Regex(@"^\s*ALTER\s+TABLE\s+(\[[^\]]+\]|\w+)\s+ADD\s+CONSTRAINT\s+(\[[^\]]+\]|\w+)\s+(PRIMARY\s+KEY|UNIQUE)\s*\(([^)]*)\)\s*;?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex AddColumnRegex = new Regex(@"^\s*ALTER\s+TABLE\s+(\[[^\]]+\]|\w+)\s+ADD\s+(?:COLUMN\s+)?(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex CreateTableRegex = new Regex(@"^\s*CREATE\s+TABLE\s+(\[[^\]]+\]|\w+)\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex IdentityRegex = new Regex(@"\bIDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?", RegexOptions.IgnoreCase);
        private static readonly Regex PrimaryKeyRegex = new Regex(@"\bPRIMARY\s+KEY\b", RegexOptions.IgnoreCase);
        private static readonly Regex DefaultRegex = new Regex(@"\bDEFAULT\s+(\w+\$?\s*\([^)]*\)|\S+)", RegexOptions.IgnoreCase);
        private static readonly Regex FormatRegex = new Regex(@"^Format\$?\s*\(\s*\u0001(\d+)\u0001\s*(?:,\s*\u0001\d+\u0001\s*)?\)$", RegexOptions.IgnoreCase);
        private static readonly Regex ColumnRegex = new Regex(@"^\s*(\[[^\]]+\]|\w+)\s+(\w+)\s*(\(\s*\d+\s*(?:,\s*\d+\s*)?\))?(.*)$", RegexOptions.Singleline);

        /// <summary>
        /// Translates one Access statement into the SQLite statements that do the same.
        /// </summary>
        public static List<JetStatement> Translate(string sql)
        {
            if (sql == null || sql.Trim().Length == 0)
                throw new InvalidOperationException("Command text was not set for the command object.");

            List<string> literals = new List<string>();
            int parameterCount;
            string masked = Lex(sql, literals, out parameterCount);
            string trimmed = masked.Trim();

            List<JetStatement> result = new List<JetStatement>();
            Match m;

            if ((m = AlterColumnRegex.Match(trimmed)).Success)
            {
                // Jet changes the column type; SQLite keeps any value in any column, so the change
                // needs no work, but the table and column must exist as under Jet.
                result.Add(new JetStatement { Sql = "SELECT " + m.Groups[2].Value + " FROM " + m.Groups[1].Value + " LIMIT 0", CheckOnly = true });
                return result;
            }
            if ((m = AddConstraintRegex.Match(trimmed)).Success)
            {
                // Jet index names belong to their table, SQLite's to the whole database.
                string table = Unbracket(m.Groups[1].Value);
                string index = "[" + table + "_" + Unbracket(m.Groups[2].Value) + "]";
                result.Add(Make("CREATE UNIQUE INDEX " + index + " ON " + m.Groups[1].Value + " (" + m.Groups[4].Value + ")", literals, 0));
                return result;
            }
            if ((m = AddColumnRegex.Match(trimmed)).Success && !Regex.IsMatch(m.Groups[2].Value, @"^CONSTRAINT\b", RegexOptions.IgnoreCase))
            {
                // Jet adds several columns in one statement, SQLite one at a time.
                foreach (string column in SplitTopLevel(m.Groups[2].Value))
                {
                    List<string> triggers = new List<string>();
                    string def = Column(column, Unbracket(m.Groups[1].Value), literals, triggers, false);
                    result.Add(Make("ALTER TABLE " + m.Groups[1].Value + " ADD COLUMN " + def, literals, 0));
                }
                return result;
            }
            if ((m = CreateTableRegex.Match(trimmed)).Success)
            {
                string table = Unbracket(m.Groups[1].Value);
                List<string> triggers = new List<string>();
                List<string> defs = new List<string>();
                foreach (string part in SplitTopLevel(m.Groups[2].Value))
                {
                    if (Regex.IsMatch(part, @"^\s*(CONSTRAINT|PRIMARY\s+KEY|UNIQUE|FOREIGN\s+KEY)\b", RegexOptions.IgnoreCase))
                        defs.Add(part.Trim());
                    else
                        defs.Add(Column(part, table, literals, triggers, true));
                }
                result.Add(Make("CREATE TABLE " + m.Groups[1].Value + " (" + string.Join(", ", defs.ToArray()) + ")", literals, 0));
                foreach (string trigger in triggers)
                    result.Add(Make(trigger, literals, 0));
                return result;
            }

            if ((m = TopRegex.Match(trimmed)).Success)
            {
                // SELECT TOP n ... becomes SELECT ... LIMIT n.
                string rest = trimmed.Substring(m.Length).TrimEnd();
                if (rest.EndsWith(";"))
                    rest = rest.Substring(0, rest.Length - 1);
                trimmed = "SELECT " + m.Groups[1].Value + rest + " LIMIT " + m.Groups[2].Value;
            }
            result.Add(Make(trimmed, literals, parameterCount));
            return result;
        }

        /// <summary>
        /// Replaces literals by numbered marks (kept in literals, single-quoted), #date# literals by
        /// quoted stored dates, and @name / ? placeholders by @p0, @p1, ... (a repeated name keeps
        /// its first number).
        /// </summary>
        private static string Lex(string sql, List<string> literals, out int parameterCount)
        {
            StringBuilder sb = new StringBuilder(sql.Length + 16);
            Dictionary<string, int> names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            parameterCount = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    // Jet reads both quote kinds as string delimiters; a doubled quote is a quote.
                    StringBuilder text = new StringBuilder();
                    int j = i + 1;
                    while (j < sql.Length)
                    {
                        if (sql[j] == c)
                        {
                            if (j + 1 < sql.Length && sql[j + 1] == c)
                            {
                                text.Append(c);
                                j += 2;
                                continue;
                            }
                            break;
                        }
                        text.Append(sql[j]);
                        j++;
                    }
                    if (j >= sql.Length)
                        throw new OleDbException("Syntax error in string in query expression '" + sql.Substring(i) + "'.");
                    AddLiteral(sb, literals, text.ToString());
                    i = j + 1;
                }
                else if (c == '[')
                {
                    int j = sql.IndexOf(']', i);
                    if (j < 0)
                        throw new OleDbException("Invalid bracketing of name '" + sql.Substring(i) + "'.");
                    sb.Append(sql, i, j - i + 1);
                    i = j + 1;
                }
                else if (c == '#')
                {
                    int j = sql.IndexOf('#', i + 1);
                    DateTime date;
                    if (j < 0 || !TryParseDate(sql.Substring(i + 1, j - i - 1).Trim(), out date))
                        throw new OleDbException("Syntax error in date in query expression '" + sql.Substring(i) + "'.");
                    AddLiteral(sb, literals, date.ToString(DateFormat, CultureInfo.InvariantCulture));
                    i = j + 1;
                }
                else if (c == '@' && i + 1 < sql.Length && IsNameChar(sql[i + 1]))
                {
                    int j = i + 1;
                    while (j < sql.Length && IsNameChar(sql[j]))
                        j++;
                    string name = sql.Substring(i, j - i);
                    int index;
                    if (!names.TryGetValue(name, out index))
                    {
                        index = parameterCount++;
                        names.Add(name, index);
                    }
                    sb.Append("@p").Append(index.ToString(CultureInfo.InvariantCulture));
                    i = j;
                }
                else if (c == '?')
                {
                    sb.Append("@p").Append((parameterCount++).ToString(CultureInfo.InvariantCulture));
                    i++;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        private static void AddLiteral(StringBuilder sb, List<string> literals, string text)
        {
            sb.Append(Mark).Append(literals.Count.ToString(CultureInfo.InvariantCulture)).Append(Mark);
            literals.Add(text);
        }

        private static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>Puts the literals back, single-quoted for SQLite.</summary>
        private static JetStatement Make(string masked, List<string> literals, int parameterCount)
        {
            string sql = Regex.Replace(masked, "\u0001(\\d+)\u0001", delegate (Match m)
            {
                return "'" + literals[int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)].Replace("'", "''") + "'";
            });
            return new JetStatement { Sql = sql, ParameterCount = parameterCount };
        }

        /// <summary>
        /// Rewrites one Access column definition for SQLite. IDENTITY on the primary key becomes
        /// INTEGER PRIMARY KEY AUTOINCREMENT; IDENTITY on another column is numbered by a trigger.
        /// YesNo/bit columns get DEFAULT 0 (Jet never leaves them empty); Yes/No/True/False
        /// defaults become 1/0; Format$(...) defaults become their value; text columns compare
        /// without regard to case as in Jet.
        /// </summary>
        private static string Column(string definition, string table, List<string> literals, List<string> triggers, bool inCreate)
        {
            Match m = ColumnRegex.Match(definition);
            if (!m.Success)
                return definition.Trim();
            string name = m.Groups[1].Value;
            string type = m.Groups[2].Value;
            string size = m.Groups[3].Value;
            string rest = m.Groups[4].Value;
            string upper = type.ToUpperInvariant();

            bool identity = IdentityRegex.IsMatch(rest) || upper == "COUNTER" || upper == "AUTOINCREMENT";
            rest = IdentityRegex.Replace(rest, string.Empty);
            bool boolean = upper == "YESNO" || upper == "BIT" || upper == "LOGICAL";
            bool text = upper == "TEXT" || upper == "MEMO" || upper == "CHAR" || upper == "VARCHAR" || upper == "NVARCHAR" || upper == "LONGTEXT";

            if (upper == "LONGBINARY" || upper == "OLEOBJECT")
            {
                type = "BLOB";
                size = string.Empty;
            }
            else if (upper == "MEMO" || upper == "LONGTEXT")
            {
                type = "TEXT";
            }

            rest = DefaultRegex.Replace(rest, delegate (Match d)
            {
                string value = d.Groups[1].Value;
                switch (value.ToUpperInvariant())
                {
                    case "YES":
                    case "TRUE":
                    case "ON":
                        return "DEFAULT 1";
                    case "NO":
                    case "FALSE":
                    case "OFF":
                        return "DEFAULT 0";
                }
                Match f = FormatRegex.Match(value);
                if (f.Success)
                {
                    string literal = literals[int.Parse(f.Groups[1].Value, CultureInfo.InvariantCulture)];
                    DateTime date;
                    if (TryParseDate(literal, out date))
                        literal = date.ToString(DateFormat, CultureInfo.InvariantCulture);
                    return "DEFAULT " + Mark + AddLiteralIndex(literals, literal) + Mark;
                }
                return d.Value;
            });
            if (boolean && rest.IndexOf("DEFAULT", StringComparison.OrdinalIgnoreCase) < 0)
                rest += " DEFAULT 0";

            if (identity)
            {
                if (PrimaryKeyRegex.IsMatch(rest) && inCreate)
                    return name + " INTEGER PRIMARY KEY AUTOINCREMENT" + PrimaryKeyRegex.Replace(rest, string.Empty);
                // AutoNumber outside the key: the new row takes the next number.
                string column = Unbracket(name);
                triggers.Add("CREATE TRIGGER [" + table + "_" + column + "_autonumber] AFTER INSERT ON [" + table + "] WHEN NEW.[" + column + "] IS NULL BEGIN "
                    + "UPDATE [" + table + "] SET [" + column + "] = (SELECT IFNULL(MAX([" + column + "]), 0) + 1 FROM [" + table + "]) WHERE rowid = NEW.rowid; END");
            }
            if (text && rest.IndexOf("COLLATE", StringComparison.OrdinalIgnoreCase) < 0)
                rest = " COLLATE NOCASE" + rest;
            return (name + " " + type + size + " " + rest.Trim()).Trim();
        }

        private static string AddLiteralIndex(List<string> literals, string text)
        {
            literals.Add(text);
            return (literals.Count - 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Splits at commas outside parentheses.</summary>
        private static List<string> SplitTopLevel(string text)
        {
            List<string> parts = new List<string>();
            int depth = 0;
            int start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
                else if (c == '[')
                {
                    int j = text.IndexOf(']', i);
                    if (j > i)
                        i = j;
                }
                else if (c == ',' && depth == 0)
                {
                    parts.Add(text.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(text.Substring(start));
            List<string> result = new List<string>();
            foreach (string part in parts)
            {
                if (part.Trim().Length > 0)
                    result.Add(part.Trim());
            }
            return result;
        }

        private static string Unbracket(string name)
        {
            name = name.Trim();
            if (name.StartsWith("[") && name.EndsWith("]"))
                return name.Substring(1, name.Length - 2);
            return name;
        }

        /// <summary>
        /// Reads a date as Jet would: the stored form and ISO forms first, then the current culture
        /// (the program writes some dates with DateTime.ToString()), then the US form of Access
        /// date literals.
        /// </summary>
        public static bool TryParseDate(string text, out DateTime date)
        {
            text = text == null ? string.Empty : text.Trim();
            if (text.Length == 0)
            {
                date = DateTime.MinValue;
                return false;
            }
            return DateTime.TryParseExact(text, StoredDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(text, CultureInfo.GetCultureInfo("en-US"), DateTimeStyles.AllowWhiteSpaces, out date)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date);
        }

        /// <summary>
        /// The value SQLite stores for a parameter value, as Jet would store it: DateTime as the
        /// stored text form, booleans as 1/0, unsigned and decimal whole numbers as integers, and
        /// a date/time string in the full culture form (DateTime.ToString()) as the stored form.
        /// </summary>
        public static object ToStoreValue(object value)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (value is DateTime)
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? 1L : 0L;
            if (value is Enum)
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is ulong)
            {
                ulong u = (ulong)value;
                return u <= long.MaxValue ? (object)(long)u : (object)(decimal)u;
            }
            if (value is uint || value is ushort || value is sbyte || value is byte || value is short || value is int)
                return Convert.ToInt64(value, CultureInfo.InvariantCulture);
            if (value is decimal)
            {
                decimal d = (decimal)value;
                if (d == decimal.Truncate(d) && d >= long.MinValue && d <= long.MaxValue)
                    return (long)d;
                return (double)d;
            }
            if (value is float)
                return (double)(float)value;
            if (value is char)
                return value.ToString();
            if (value is Guid)
                return ((Guid)value).ToString("B");
            string s = value as string;
            if (s != null)
            {
                DateTime date;
                if (IsCultureDateTime(s, out date))
                    return date.ToString(DateFormat, CultureInfo.InvariantCulture);
                return s;
            }
            return value;
        }

        private static bool IsCultureDateTime(string text, out DateTime date)
        {
            date = DateTime.MinValue;
            if (text.Length < 8 || text.Length > 40 || !char.IsDigit(text[0]) && !char.IsLetter(text[0]))
                return false;
            foreach (CultureInfo culture in new CultureInfo[] { CultureInfo.CurrentCulture, CultureInfo.InvariantCulture })
            {
                string[] patterns = culture.DateTimeFormat.GetAllDateTimePatterns('G');
                if (DateTime.TryParseExact(text, patterns, culture, DateTimeStyles.None, out date))
                    return true;
            }
            return false;
        }
    }
}
