/*
 * Represents a log type, identified by TypeId and carrying a display name. Like Log, it keeps a
 * static list of all types, loaded once from AttService under a double-checked lock. Save and
 * Delete write through AttService and then update the list. New types are appended and the list is
 * re-sorted by TypeId. Existing types are replaced in place where the TypeId matches.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Entity;
using LORVIRO.Providers;

namespace LORVIRO.Entity
{
    #region 自定義類 - LogType
    /// <summary>
    /// LogType
    /// </summary>
    public class LogType : BaseEntity, IComparable<LogType>
    {
        #region Define private field 

        int _id;
        string _typeId;
        string name;
        /// <summary>
        /// Process-wide cache of log types, which stays null until LogTypes is first read.
        /// </summary>
        private static List<LogType> logTypes;
        #endregion

        #region Define properties

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// TypeId
        /// </summary>
        public string TypeId
        {
            get { return _typeId; }
            set { _typeId = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// LogTypes
        /// </summary>
        public static List<LogType> LogTypes
        {
            get
            {
                // The outer check avoids locking on every read; the inner one keeps concurrent
                // first readers from loading the list twice.
                if (logTypes == null)
                {
                    // 采用「双检互斥」方式创建单件对象，以提升性能
                    lock (_SyncRoot)
                    {
                        if (logTypes == null)
                        {
                            logTypes = AttService.GetAllLogType();
                            logTypes.TrimExcess();
                        }
                    }
                }
                return logTypes;
            }
        }
        #endregion

        #region Implementation of interface of BaseClass

        /// <summary>
        /// Save
        /// </summary>
        public override void Save()
        {
            try
            {
                AttService.SaveLogType(this);


                if (IsNew)
                {
                    LogTypes.Add(this);
                    // Sort uses CompareTo, so the cache stays in ordinal TypeId order after each
                    // new type is added; updates replace an entry with the same TypeId and so keep
                    // that order.
                    LogTypes.Sort();
                    IsNew = false;
                }
                else
                {
                    UpdateData();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        public override void Delete()
        {
            // Nothing has been stored for an unsaved type, so there is nothing to delete or
            // uncache.
            if (IsNew) return;

            AttService.DelLogType(this);
            LogTypes.Remove(this);

            ClearErr();
        }
        #endregion

        #region Implement of Private

        /// <summary>
        /// Separate lock from Log's, used only for the first load of logTypes.
        /// </summary>
        private static System.Object _SyncRoot = new System.Object();

        protected override void UpdateData()
        {
            for (int i = 0; i < LogTypes.Count; i++)
            {
                // Matching is by TypeId, so saving an existing type replaces every cached entry
                // with that code.
                if (LogTypes[i].TypeId == this.TypeId)
                    LogTypes[i] = this;
            }
        }
        #endregion

        #region IComparable<LogType> Members

        public int CompareTo(LogType other)
        {
            // Any instance sorts after null.
            if (other == null) return 1;
            // Ordinal comparison uses character codes, so "B" sorts before "a", and a null TypeId
            // sorts before any non-null one.
            return string.CompareOrdinal(this.TypeId, other.TypeId);
        }

        #endregion
    }
    #endregion
}
