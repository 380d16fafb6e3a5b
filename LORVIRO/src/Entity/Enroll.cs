/*
 * Represents one enrolled fingerprint, card or password record identified by the pair DIN and
 * BackupNumber, and keeps a lazily loaded static list of all such records. Save and Delete call
 * Providers.AttService first and then patch that list; unlike Device they raise no event.
 * GetEnrolls and GetNoUserInfoEnrolls filter the list by DIN, and CompareTo orders records by the
 * same DIN and BackupNumber key.
 */
using System;
using System.Collections.Generic;


namespace LORVIRO.Entity
{
    [Serializable]
    public class Enroll : BaseEntity, IComparable<Enroll>
    {
        //特殊设备号: 所有设备
        public const int CompatibleDIN = 65535;

        /// <summary>
        /// Sets a wide default validity window and access time zone 0; DNs stays null until first
        /// read.
        /// </summary>
        public Enroll()
        {
            _accessTimeZone = 0;
            _validDate = new DateTime(2000, 1, 1);
            _invalidDate = new DateTime(2099, 12, 31);
        }

        #region 属性        
        private ulong _din;
        /// <summary>
        /// 设备号
        /// </summary>
        public ulong DIN
        {
            get { return _din; }
            set { _din = value; }
        }

        private int _backupnumber;
        /// <summary>
        /// 指纹号或卡号
        /// </summary>
        public int BackupNumber
        {
            get { return _backupnumber; }
            set { _backupnumber = value; }
        }

        private int _privilege;
        /// <summary>
        /// 权限
        /// </summary>
        public int Privilege
        {
            get { return _privilege; }
            set { _privilege = value; }
        }

        private string _password;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private string _fingerprint;
        /// <summary>
        /// 指纹号或卡号
        /// </summary>
        public string Fingerprint
        {
            get { return _fingerprint; }
            set { _fingerprint = value; }
        }

        private bool _enable;
        /// <summary>
        /// 该指纹是否有效
        /// </summary>
        public bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        private List<int> _dns;
        /// <summary>
        /// 有权限操作此指纹的设备号，如果为空，则表示可以操作该指纹的设备为该用户所在的考勤组类的设备
        /// 如果取值为CompatibleDIN，则表明可以到指纹机上验证
        /// </summary>
        public List<int> DNs
        {
            get
            {
                // Created empty on first read so callers can Add to it directly. An empty list
                // carries the meaning given in the summary, not "no devices".
                if (_dns == null) _dns = new List<int>();                
                return _dns;
            }
            set { _dns = value; }
        }

        private int _accessTimeZone;
        /// <summary>
        /// 门泰上使用的通行时间段
        /// </summary>
        public int AccessTimeZone
        {
            get { return _accessTimeZone; }
            set { _accessTimeZone = value; }
        }

        private DateTime _validDate;
        /// <summary>
        /// 有效日期
        /// </summary>
        public DateTime ValidDate
        {
            get { return _validDate; }
            set { _validDate = value; }
        }

        private DateTime _invalidDate;
        /// <summary>
        /// 无效日期
        /// </summary>
        public DateTime InvalidDate
        {
            get { return _invalidDate; }
            set { _invalidDate = value; }
        }


        private int accessGroup;
        /// <summary>
        /// 开锁组，联动开锁时需要的人员的组号
        /// </summary>
        public int UnlockGroup
        {
            get { return accessGroup; }
            set { accessGroup = value; }
        }

        private string userExtInfo;
        /// <summary>
        /// 为用户增加的额外信息
        /// </summary>
        public string UserExtInfo
        {
            get { return userExtInfo; }
            set { userExtInfo = value; }
        }

        #endregion

        /// <summary>
        /// Process-wide cache, null until Enrolls is first read. Save, Delete and UpdateData change
        /// it in place.
        /// </summary>
        private static List<Enroll> _enrolls;
        /// <summary>
        /// 返回所有指纹注册
        /// </summary>
        public static List<Enroll> Enrolls
        {
            get
            {
                // Double-checked locking on _SyncRoot, as in Device.Devices; the provider's order
                // is kept and not sorted.
                if (_enrolls == null)
                {
                    lock (_SyncRoot)
                    {
                        if (_enrolls == null)
                        {
                            _enrolls = Providers.AttService.GetAllEnroll();

                            _enrolls.TrimExcess();
                        }
                    }
                }
                return _enrolls;
            }
        }

        public static List<Enroll> GetNoUserInfoEnrolls()
        {
            List<Enroll> list = new List<Enroll>();
            foreach (Enroll i in Enrolls)
            {
                // Calls User.GetUserByDIN once per enroll and keeps the enroll when no user has
                // its DIN.
                if (User.GetUserByDIN(i.DIN) == null) list.Add(i);
            }
            return list;
        }

        #region 实现Entity的几个数据操作方法
        private static object _SyncRoot = new Object();

        /// <summary>
        /// 保存
        /// </summary>
        public override void Save()
        {
           try
            {
                // Persists first, so a provider failure leaves the cache and IsNew unchanged.
                Providers.AttService.SaveEnroll(this);

                if (IsNew)
                {
                    Enrolls.Add(this);
                    IsNew = false;
                }
                else
                {
                    UpdateData();
                }
                ClearErr();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public override void Delete()
        {
           // An unsaved enroll is in neither the store nor the list, so nothing is done.
           if (this.IsNew) return;

            Providers.AttService.DelEnroll(this);
            Enrolls.Remove(this);
            ClearErr();
        }
        protected override void UpdateData()
        {
            bool match = false;
            // Reading Enrolls.Count loads the list if needed, which makes the _enrolls indexing
            // below valid.
            for (int i = 0; i < Enrolls.Count; i++)
            {
                // The match key is DIN and BackupNumber joined by an underscore; for example DIN
                // 1001 with backup 3 gives "1001_3".
                string net = string.Format("{0}_{1}", _enrolls[i].DIN, _enrolls[i].BackupNumber);
                string now = string.Format("{0}_{1}", this.DIN, this.BackupNumber);
                if (net == now)
                {
                    _enrolls[i] = this;
                    match = true;
                    break;
                }
            }
            // When no entry matches, the enroll is appended, so a non-new enroll missing from the
            // cache is added here.
            if (!match)
            {
                _enrolls.Add(this);
            }
        }
        #endregion

        /// <summary>
        /// 返回与指定设备号相关的所有指纹
        /// </summary>
        /// <param name="din"></param>
        /// <returns></returns>
        public static List<Enroll> GetEnrolls(ulong din)
        {
            // Every enroll with exactly this DIN, in list order; the result is an empty list when
            // none match.
            List<Enroll> list = new List<Enroll>();
            foreach (Enroll i in Enrolls)
            {
                if (i.DIN == din)
                {
                    list.Add(i);
                }
            }
            return list;
        }

        #region IComparable<Enroll> 成员

        public int CompareTo(Enroll other)
        {
            // 比较时的排序字串
            string src = string.Format("{0}_{1}", other.DIN, other.BackupNumber.ToString().PadLeft(2, '0'));
            string dest = string.Format("{0}_{1}", this.DIN, this.BackupNumber.ToString().PadLeft(2, '0'));

            // This key is compared against the other's, which gives ascending order.
            return dest.CompareTo(src);
        }

        #endregion
    }
}
