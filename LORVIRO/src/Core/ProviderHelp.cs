using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using LORVIRO.Entity;

namespace LORVIRO.Core
{
    /// <summary>
    /// Helpers shared by the providers: reading a user row, paging id lists, and the result
    /// filter condition of the reports.
    /// </summary>
    public static class ProviderHelp
    {
        /// <summary>
        /// Builds a user from a row whose columns are, in this order: UID, DIN, PIN, UserName,
        /// Sex, Password, PasswordQuestion, PasswordAnswer, IsApproved, IsLockedOut, CreateDate,
        /// LastLoginDate, Comment, DeptId, AttId, RuleId, Email, Birthday, Title, RegisterDate,
        /// IDNumber, HomeAddress, PhoneNumber, WeekendId, LastUpdatedDate, AttType,
        /// AccessControl, ValidityPeriod, UseUserGroupACTZ, UseUserGroupVM, Department,
        /// AccessTimeZone, ValidDate, InvalidDate, UserGroup (the users-with-extras query of both
        /// providers). Empty values become "", false, 0 or Date.MinDateValue.
        /// </summary>
        public static User GetUser(DbDataReader reader)
        {
            User user = new User();
            user.UID = ReadInt(reader, 0);
            user.DIN = reader.IsDBNull(1) ? 0UL : Convert.ToUInt64(reader.GetValue(1), CultureInfo.InvariantCulture);
            user.PIN = ReadString(reader, 2);
            user.UserName = ReadString(reader, 3);
            user.Sex = ReadString(reader, 4);
            user.Password = ReadString(reader, 5);
            user.PasswordQuestion = ReadString(reader, 6);
            user.PasswordAnswer = ReadString(reader, 7);
            user.IsApproved = ReadBool(reader, 8);
            user.IsLockedOut = ReadBool(reader, 9);
            user.CreateDate = ReadDate(reader, 10);
            user.LastLoginDate = ReadDate(reader, 11);
            user.Comment = ReadString(reader, 12);
            user.DeptId = ReadString(reader, 13);
            user.AttId = ReadString(reader, 14);
            user.RuleId = ReadString(reader, 15);
            user.Email = ReadString(reader, 16);
            user.Birthday = ReadDate(reader, 17);
            user.Title = ReadString(reader, 18);
            user.RegisterDate = ReadDate(reader, 19);
            user.IDNumber = ReadString(reader, 20);
            user.HomeAddress = ReadString(reader, 21);
            user.PhoneNumber = ReadString(reader, 22);
            user.WeekendId = ReadString(reader, 23);
            user.LastUpdatedDate = ReadDate(reader, 24);
            user.AttType = ReadInt(reader, 25);
            user.AccessControl = ReadInt(reader, 26);
            user.ValidityPeriod = ReadBool(reader, 27);
            user.UseUserGroupACTZ = ReadBool(reader, 28);
            user.UseUserGroupVM = ReadBool(reader, 29);
            user.Department = ReadInt(reader, 30);
            user.AccessTimeZone = ReadInt(reader, 31);
            user.ValidDate = ReadDate(reader, 32);
            user.InvalidDate = ReadDate(reader, 33);
            user.UserGroup = ReadInt(reader, 34);
            // Values read from the store are not input errors.
            user.ClearErr();
            return user;
        }

        private static string ReadString(DbDataReader reader, int i)
        {
            if (reader.IsDBNull(i)) return string.Empty;
            return Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
        }

        private static int ReadInt(DbDataReader reader, int i)
        {
            if (reader.IsDBNull(i)) return 0;
            return Convert.ToInt32(reader.GetValue(i), CultureInfo.InvariantCulture);
        }

        private static bool ReadBool(DbDataReader reader, int i)
        {
            if (reader.IsDBNull(i)) return false;
            return reader.GetBoolean(i);
        }

        private static DateTime ReadDate(DbDataReader reader, int i)
        {
            if (reader.IsDBNull(i)) return Att.Date.MinDateValue;
            return reader.GetDateTime(i);
        }

        /// <summary>
        /// The result records of a page (the page's entities are result records).
        /// </summary>
        public static List<AttResultRecord> BaseEntityToAttResultRecord(List<BaseEntity> entities)
        {
            List<AttResultRecord> list = new List<AttResultRecord>();
            if (entities == null) return list;
            foreach (BaseEntity e in entities)
            {
                AttResultRecord r = e as AttResultRecord;
                if (r != null) list.Add(r);
            }
            return list;
        }

        /// <summary>
        /// The punch records of a page.
        /// </summary>
        public static List<AttRecord> BaseEntityToAttRecord(List<BaseEntity> entities)
        {
            List<AttRecord> list = new List<AttRecord>();
            if (entities == null) return list;
            foreach (BaseEntity e in entities)
            {
                AttRecord r = e as AttRecord;
                if (r != null) list.Add(r);
            }
            return list;
        }

        /// <summary>
        /// The condition a report's result filter adds to the result queries: condition lists
        /// result item IDs separated by ';' ("C01;D02;"), and a record matches when all of them
        /// (isAnd) or any of them has a value: " AND ([C01]<>0 OR [D02]<>0)". Empty when no ID is
        /// given. Only IDs made of letters and digits are taken.
        /// </summary>
        public static string PackageAttResultQuery(string condition, bool isAnd)
        {
            if (string.IsNullOrEmpty(condition)) return string.Empty;
            List<string> parts = new List<string>();
            foreach (string id in condition.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string column = id.Trim();
                if (!Regex.IsMatch(column, @"^[A-Za-z0-9]+$")) continue;
                string part = string.Format("[{0}]<>0", column);
                if (!parts.Contains(part)) parts.Add(part);
            }
            if (parts.Count == 0) return string.Empty;
            return " AND (" + string.Join(isAnd ? " AND " : " OR ", parts.ToArray()) + ")";
        }

        /// <summary>
        /// The ids on page (numbered from 1) of pageSize ids each.
        /// </summary>
        public static List<int> GetPageFilterID(List<int> ids, int page, int pageSize)
        {
            List<int> result = new List<int>();
            if (ids == null || page < 1 || pageSize < 1) return result;
            int start = (page - 1) * pageSize;
            for (int i = start; i < start + pageSize && i < ids.Count; i++)
            {
                result.Add(ids[i]);
            }
            return result;
        }

        /// <summary>
        /// The ids as a list for an IN (...) clause; "-1", which no stored row has, for an empty
        /// list so the clause stays valid and matches nothing.
        /// </summary>
        public static string TranslateListToString(List<int> ids)
        {
            if (ids == null || ids.Count == 0) return "-1";
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ids.Count; i++)
            {
                if (i > 0) sb.Append(",");
                sb.Append(ids[i].ToString(CultureInfo.InvariantCulture));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Adds the arguments of the SQL Server paging procedure lorviro_GetPagingRecord to cmd.
        /// </summary>
        public static void SetPageRecordParameter(ref DbCommand cmd, string tables, string pk, string pkType, string sort,
            int page, int pageSize, string fields, string filter)
        {
            AddParameter(cmd, "@Tables", tables);
            AddParameter(cmd, "@PK", pk);
            AddParameter(cmd, "@PKType", pkType);
            AddParameter(cmd, "@Sort", sort);
            AddParameter(cmd, "@PageNumber", page);
            AddParameter(cmd, "@PageSize", pageSize);
            AddParameter(cmd, "@Fields", fields);
            AddParameter(cmd, "@Filter", filter);
            AddParameter(cmd, "@Group", DBNull.Value);
            AddParameter(cmd, "@IsGetRecordCount", false);
        }

        private static void AddParameter(DbCommand cmd, string name, object value)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            p.Value = value ?? DBNull.Value;
            cmd.Parameters.Add(p);
        }
    }
}
