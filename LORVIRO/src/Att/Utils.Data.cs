using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Entity;

namespace LORVIRO.Att
{
    /// <summary>
    /// The data members of Utils that the providers, entities and data helpers call.
    /// </summary>
    public partial class Utils
    {
        /// <summary>
        /// True while the program runs on the Access database (not SQL Server).
        /// </summary>
        public static bool IsAccess
        {
            get
            {
                return !string.Equals(LORVIRO.DAL.Utils.GetAccessSettingsValue("defaultProvider"),
                    LORVIRO.Providers.AttService.Sql, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// 64-bit systems have the ACE 12.0 OLE DB engine, 32-bit ones Jet 4.0.
        /// </summary>
        public static bool Is64bitOS()
        {
            return Environment.Is64BitOperatingSystem;
        }

        /// <summary>
        /// The password to open an Access database file with. The databases the program opens
        /// (its own, its backups, the source of a migration) are written by the program with
        /// its database password; a database without a password opens with it as well.
        /// </summary>
        public static string GetPassword(string databaseFile)
        {
            return LORVIRO.DAL.Utils.DatabasePassword;
        }

        /// <summary>
        /// The department part of a user query: " AND DeptId LIKE 'AB%'" for the department
        /// deptId and its sub-departments (IDs extend the parent's ID), " AND 1=1" for all
        /// departments (empty or "*"). It starts with the 4-character " AND", which callers
        /// remove when the condition stands alone.
        /// </summary>
        public static string GetDeptCondition(string deptId)
        {
            if (string.IsNullOrEmpty(deptId) || deptId == LORVIRO.DAL.Parameter.MatchAll)
                return " AND 1=1";
            // Department IDs are letters; a quote is doubled so the text stays one literal.
            return " AND DeptId LIKE '" + deptId.Replace("'", "''") + "%'";
        }

        /// <summary>
        /// The users' UIDs for an IN (...) list ("" for none).
        /// </summary>
        public static string GenUIDList(List<User> users)
        {
            return LORVIRO.DAL.Utils.GenUIDList(users);
        }

        public static string GenUIDList(List<string> uids)
        {
            return LORVIRO.DAL.Utils.GenUIDList(uids);
        }

        public static string GenUIDList(User user)
        {
            return LORVIRO.DAL.Utils.GenUIDList(user);
        }

        /// <summary>
        /// The users' DINs for an IN (...) list ("" for none).
        /// </summary>
        public static string GetDinList(List<User> users)
        {
            return LORVIRO.DAL.Utils.GetDinList(users);
        }

        /// <summary>
        /// Records an exception that the caller handles by going on (logged with its stack).
        /// </summary>
        public static void ExceptionManage(Exception ex)
        {
            if (ex == null) return;
            WriteLog(ex.GetType().FullName + ": " + ex.Message + Environment.NewLine + ex.StackTrace);
        }

        /// <summary>
        /// Tells the operator that a SQL Server procedure refused the change of item name
        /// (its return code retCode is not 0), and logs it.
        /// </summary>
        public static void ShowDbOperatorMessage(int retCode, string name)
        {
            string text = string.Format("{0} ({1}): {2}", name, retCode, LORVIRO.Res.Messages.OperateFailure);
            WriteLog(text);
            ShowMessage(text, MessageBoxIcon.Error);
        }
    }
}
