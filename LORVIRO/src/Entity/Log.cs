/*
 * Represents one log record, holding a type code, a timestamp, a user id, content text and a
 * success flag. It also keeps a process-wide list of every log, loaded from AttService the first
 * time Logs is read. Save and Delete write through AttService first and then apply the same change
 * to that list, so the cache follows the store. The kind and backup queries call AttService
 * directly on every call. CompareTo orders records by their timestamp.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Entity;
using LORVIRO.Providers;
namespace LORVIRO.Entity
{
    #region 自定義類 - Log
    /// <summary>
    /// Log
    /// </summary>
    [Serializable]
    public class Log : BaseEntity, IComparable<Log>
    {
        #region Define private field 

        int _id;
        string _typeId;
        DateTime _logDates;
        int _uid;
        string _contents;
        bool _operateResult;
        /// <summary>
        /// Shared cache for all Log instances; it stays null until Logs is first read and is then
        /// reused for every later read.
        /// </summary>
        static List<Log> logs;

        #endregion
        #region Define constructors

        public Log()
        {
        }

        /// <summary>
        /// ID and LogDates keep their defaults here; Save sets LogDates.
        /// </summary>
        public Log(string type, string content, bool result, int uid)
        {
            _typeId = type;
            _contents = content;
            _operateResult = result;
            _uid = uid;
        }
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
        /// LogDates
        /// </summary>
        public DateTime LogDates
        {
            get { return _logDates; }
            set { _logDates = value; }
        }

        /// <summary>
        /// UID
        /// </summary>
        public int UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// Contents
        /// </summary>
        public string Contents
        {
            get { return _contents; }
            set { _contents = value; }
        }

        /// <summary>
        /// OperateResult
        /// </summary>
        public bool OperateResult
        {
            get { return _operateResult; }
            set { _operateResult = value; }
        }

        /// <summary>
        /// Logs
        /// </summary>
        public static List<Log> Logs
        {
            get
            {
                // The first check skips the lock once the cache is loaded; the second check inside
                // the lock stops two threads that both saw null from loading the list twice.
                if (logs == null)
                {
                    // 采用「双检互斥」方式创建单件对象，以提升性能
                    lock (_SyncRoot)
                    {
                        if (logs == null)
                        {
                            logs = AttService.GetAllLog();
                            // The loaded list is held in a static field, so its spare capacity is
                            // trimmed down to its current count.
                            logs.TrimExcess();
                        }
                    }
                }
                return logs;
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
                // The timestamp is set before saving, so the stored record and the cached instance
                // carry the same time, and UpdateData later matches cached entries by this value.
                LogDates = System.DateTime.Now;
                AttService.SaveLog(this);

                // IsNew is read only after SaveLog returns, so a failed save adds nothing to the
                // cache; clearing it sends a second Save on this instance down the update path.
                if (IsNew)
                {
                    Logs.Add(this);
                    IsNew = false;
                }
                else
                {
                    UpdateData();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete
        /// </summary>
        public override void Delete()
        {
            // An unsaved log has nothing stored, so nothing is sent to AttService or removed from
            // the cache.
            if (IsNew) return;
            this.LogDates = System.DateTime.Now;

            AttService.DelLog(this);
            Logs.Remove(this);

            ClearErr();
        }
        #endregion

        #region Implement of Private

        /// <summary>
        /// Lock object shared by all Log instances, guarding only the first load of the logs cache.
        /// </summary>
        private static System.Object _SyncRoot = new System.Object();

        protected override void UpdateData()
        {
            // Every cached entry whose LogDates equals this instance's is replaced by this
            // instance, so two entries with the same timestamp would both be replaced.
            for (int i = 0; i < Logs.Count; i++)
            {
                if (Logs[i].LogDates == this.LogDates)
                    Logs[i] = this;
            }
        }
        #endregion

        #region Implementation of Public
        /// <summary>
        /// 根據日誌類型返回日誌對象
        /// </summary>
        /// <param name="logType">日誌類型</param>
        /// <returns>返回日誌類型為「logType」的 Log 對象</returns>
        public List<Log> GetKindLogs(string logType, DateTime fromDate, DateTime endDate)
        {
            // This reads from AttService each time rather than filtering the cached Logs list, so
            // it reflects the store for the given type and date range.
            return AttService.GetLogOfKind(logType, fromDate, endDate);
        }

        /// <summary>
        /// 獲取機器本地庫的日誌
        /// </summary>
        /// <returns></returns>
        public List<Log> GetLocalBackupLog(DateTime fromDate, DateTime endDate)
        {
            // Same query as GetKindLogs, with the type code fixed.
            return AttService.GetLogOfKind("LD02", fromDate, endDate);
        }

        /// <summary>
        /// 獲取機器遠程庫的日誌
        /// </summary>
        /// <returns></returns>
        public List<Log> GetRemoteBackupLog(DateTime fromDate, DateTime endDate)
        {
            return AttService.GetLogOfKind("LD04", fromDate, endDate);
        }

        #endregion
        #region IComparable<Log> Members

        public int CompareTo(Log other)
        {
            // Orders by LogDates only, so sorting a list of logs puts the oldest first.
            return this.LogDates.CompareTo(other.LogDates);
        }

        #endregion
    }
    #endregion
}
