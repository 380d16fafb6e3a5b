/*
 * Converts between the device library's per-user enrollment files and a flat list of Enroll items,
 * one item per enrolled credential. Loading expands each stored enrollment's type bits into items:
 * bits 0–9 become fingerprint entries with the matching 498-byte slot of the template block, bit
 * 10 a password entry and bit 11 a card entry, while a KEY-type enrollment yields one item with no
 * fingerprint. Saving reverses this, packing items that share a DIN into a single enrollment whose
 * type combines their bits. ZDC2911Utils carries the user-level fields both ways.
 */
using Riss.Devices;
using System;
using System.Collections.Generic;

namespace DorroFen
{
    /// <summary>
    /// ZDC2911设备的用户指纹操作类
    /// </summary>
    public class ZDC2911UserFileManagement
    {
        /// <summary>
        /// 文件操作实体
        /// </summary>
        private Riss.Devices.Zd2911EnrollFileManagement efm;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ZDC2911UserFileManagement()
        {
            efm = new Riss.Devices.Zd2911EnrollFileManagement();
        }

        /// <summary>
        /// 读取所有用户数据
        /// </summary>
        /// <param name="fileName">用户数据文本文件路径</param>
        /// <param name="enrollList">返回的用户数据列表</param>
        /// <returns>读取结果</returns>
        public bool OpenAllUserFromFile(string fileName, ref List<Enroll> enrollList)
        {
            List<Riss.Devices.User> users = new List<Riss.Devices.User>();
            // The caller's list must already exist; entries are appended to it and never cleared,
            // and it stays unchanged when loading fails.
            bool r = efm.LoadAllUserEnrollDataFromDB(fileName, ref users);
            if (r)
            {
                foreach (Riss.Devices.User u in users)
                {
                    foreach (Riss.Devices.Enroll e in u.Enrolls)
                    {
                        // A KEY-type enrollment adds one entry with an empty fingerprint and the
                        // default backup number; the bit 10 and 11 checks below still run for it.
                        if (e.EnrollType == EnrollType.KEY)
                        {
                            Enroll m = new Enroll();
                            m.Fingerprint = string.Empty;
                            ZDC2911Utils.ConvertUserDataToEnroll(m, u);
                            enrollList.Add(m);
                        }
                        else
                            for (int i = 0; i < 10; i++)
                            {
                                // Each set bit i below 10 marks a stored fingerprint in slot i,
                                // and each becomes its own entry with BackupNumber i.
                                if (Zd2911Utils.BitCheck((int)e.EnrollType, i) != 0)
                                {
                                    Enroll m = new Enroll();
                                    m.BackupNumber = i;
                                    ZDC2911Utils.ConvertUserDataToEnroll(m, u);
                                    byte[] ff = new byte[498];
                                    // Slot i occupies 498 bytes at offset i × 498, so slot 3 is
                                    // copied from bytes 1494 to 1991 before MakeLongeFingerprint
                                    // turns it into text.
                                    Array.Copy(e.Fingerprint, i * 498, ff, 0, ff.Length);
                                    m.Fingerprint = ZDC2911Utils.MakeLongeFingerprint(ff);
                                    enrollList.Add(m);
                                }
                            }
                        if (Zd2911Utils.BitCheck((int)e.EnrollType, 10) != 0)
                        {
                            Enroll m = new Enroll();
                            m.BackupNumber = 10;
                            m.Fingerprint = string.Empty;
                            // The password is carried as an unsigned number in Password, marked by
                            // backup number 10.
                            m.Password = Convert.ToUInt32(e.Password);
                            ZDC2911Utils.ConvertUserDataToEnroll(m, u);
                            enrollList.Add(m);
                        }
                        if (Zd2911Utils.BitCheck((int)e.EnrollType, 11) != 0)
                        {
                            Enroll m = new Enroll();
                            m.Fingerprint = string.Empty;
                            m.BackupNumber = 11;
                            // The card ID is carried in the same Password field, told apart only
                            // by backup number 11.
                            m.Password = Convert.ToUInt32(e.CardID);
                            ZDC2911Utils.ConvertUserDataToEnroll(m, u);
                            enrollList.Add(m);
                        }

                    }
                }
            }
            return r;
        }

        /// <summary>
        /// 单用户读取
        /// </summary>
        /// <param name="fileName">用户数据文本文件路径</param>
        /// <param name="enrollList">返回的用户数据列表</param>
        /// <returns>读取结果</returns>
        public bool OpenUserFromFile(string fileName, ref List<Enroll> enrollList)
        {
            Riss.Devices.User user = new Riss.Devices.User();
            // Same expansion as OpenAllUserFromFile, applied to the enrollments of the single user
            // read from the file.
            bool r = efm.LoadUserEnrollDataFromDB(fileName, ref user);
            if (r)
            {
                foreach (Riss.Devices.Enroll e in user.Enrolls)
                {
                    if (e.EnrollType == EnrollType.KEY)
                    {
                        Enroll m = new Enroll();
                        m.Fingerprint = string.Empty;
                        ZDC2911Utils.ConvertUserDataToEnroll(m, user);
                        enrollList.Add(m);
                    }
                    else
                        for (int i = 0; i < 10; i++)
                        {
                            if (Zd2911Utils.BitCheck((int)e.EnrollType, i) != 0)
                            {
                                Enroll m = new Enroll();
                                m.BackupNumber = i;
                                ZDC2911Utils.ConvertUserDataToEnroll(m, user);
                                byte[] ff = new byte[498];
                                Array.Copy(e.Fingerprint, i * 498, ff, 0, ff.Length);
                                m.Fingerprint = ZDC2911Utils.MakeLongeFingerprint(ff);
                                enrollList.Add(m);
                            }
                        }
                    // As in the all-user load, password and card bits are checked for every
                    // enrollment, KEY-type included.
                    if (Zd2911Utils.BitCheck((int)e.EnrollType, 10) != 0)
                    {
                        Enroll m = new Enroll();
                        m.BackupNumber = 10;
                        m.Fingerprint = string.Empty;
                        m.Password = Convert.ToUInt32(e.Password);
                        ZDC2911Utils.ConvertUserDataToEnroll(m, user);
                        enrollList.Add(m);
                    }
                    if (Zd2911Utils.BitCheck((int)e.EnrollType, 11) != 0)
                    {
                        Enroll m = new Enroll();
                        m.Fingerprint = string.Empty;
                        m.BackupNumber = 11;
                        m.Password = Convert.ToUInt32(e.CardID);
                        ZDC2911Utils.ConvertUserDataToEnroll(m, user);
                        enrollList.Add(m);
                    }


                }
            }
            return r;
        }

        /// <summary>
        /// 保存所有用户数据
        /// </summary>
        /// <param name="fileName">用户数据文本文件路径</param>
        /// <param name="enrollList">保存的用户列表，用户列表中，可能含有不同指纹备份Index的同一个用户</param>
        /// <returns>保存结果</returns>
        public bool SaveAllUserToFile(string fileName, List<Enroll> enrollList)
        {
            // An empty list returns false without writing the file.
            if (enrollList.Count == 0)
                return false;
            // Entries are grouped by DIN so each user becomes one device user record, however many
            // credential entries it has.
            Dictionary<ulong, List<Enroll>> hashtable = new Dictionary<ulong, List<Enroll>>();
            foreach (Enroll en in enrollList)
            {
                if (hashtable.ContainsKey(en.DIN))
                {
                    hashtable[en.DIN].Add(en);
                }
                else
                {
                    List<Enroll> temp = new List<Enroll>();
                    temp.Add(en);
                    hashtable.Add(en.DIN, temp);
                }
            }
            List<Riss.Devices.User> users = new List<Riss.Devices.User>();
            foreach (KeyValuePair<ulong, List<Enroll>> en in hashtable)
            {
                Riss.Devices.User u = new Riss.Devices.User();
                Riss.Devices.Enroll e = new Riss.Devices.Enroll();
                // Ten 498-byte slots, one per fingerprint backup number; slots with no matching
                // entry stay zero.
                byte[] fingerprint = new byte[4980];
                List<Enroll> keys = en.Value;
                // User-level fields such as name and privilege come from the first entry of each
                // group only.
                ZDC2911Utils.ConvertEnrollDataToUser(u, keys[0]);
                e.DIN = en.Key;
                int enrollType = 0;
                foreach (Enroll k in keys)
                {
                    // A fingerprint entry needs a backup number below 10 and non-empty text; one
                    // with empty text matches none of the branches and is skipped, as is a backup
                    // number of 12 or more.
                    if (k.BackupNumber < 10 && !string.IsNullOrEmpty(Convert.ToString(k.Fingerprint)))
                    {
                        e.EnrollType = (EnrollType)Zd2911Utils.SetBit(0, k.BackupNumber);

                        // The entries' bits are summed across the group, so the final type
                        // combines one bit per backup number seen.
                        enrollType += (int)e.EnrollType;

                        byte[] temp = ZDC2911Utils.GetByteOffFingerprint(Convert.ToString(k.Fingerprint));
                        // The 498 bytes decoded from the text go to offset backup number × 498,
                        // for example backup 2 at 996.
                        Array.Copy(temp, 0, fingerprint, k.BackupNumber * 498, temp.Length);
                    }
                    else if (10 == k.BackupNumber)
                    {
                        e.EnrollType = (EnrollType)Zd2911Utils.SetBit(0, k.BackupNumber);
                        enrollType += (int)e.EnrollType;
                        // Password and card ID both come from the entry's Password field and are
                        // written back as text, mirroring how loading stores them.
                        e.Password = k.Password.ToString();

                    }
                    else if (11 == k.BackupNumber)
                    {
                        e.EnrollType = (EnrollType)Zd2911Utils.SetBit(0, k.BackupNumber);
                        enrollType += (int)e.EnrollType;
                        e.CardID = k.Password.ToString();

                    }
                }
                e.Fingerprint = fingerprint;
                // The per-entry EnrollType assignments above only supply each bit; this line
                // replaces the field with the summed value.
                e.EnrollType = (EnrollType)enrollType;
                u.Enrolls.Add(e);
                users.Add(u);
            }
            // All grouped users are written in one call, and the library's success flag is
            // returned.
            bool r = efm.SaveAllUserEnrollDataAsDB(fileName, users);
            return r;
        }


        /// <summary>
        /// 单用户保存
        /// </summary>
        /// <param name="fileName">用户数据文本文件路径</param>
        /// <param name="enrollList">保存的用户列表，用户列表中，应只有同一个Index的同一个用户</param>
        /// <returns>保存结果</returns>
        public bool SaveUserToFile(string fileName, List<Enroll> enrollList)
        {
            // Works like SaveAllUserToFile for one user: the DIN and user fields come from the
            // first entry, and the other entries' DINs are not checked, so every entry is packed
            // into that one user.
            if (enrollList.Count == 0)
                return false;
            Riss.Devices.User u = new Riss.Devices.User();
            Riss.Devices.Enroll e = new Riss.Devices.Enroll();
            byte[] fingerprint = new byte[4980];
            ZDC2911Utils.ConvertEnrollDataToUser(u, enrollList[0]);
            e.DIN = enrollList[0].DIN;
            int enrollType = 0;
            foreach (Enroll k in enrollList)
            {
                if (k.BackupNumber < 10 && !string.IsNullOrEmpty(Convert.ToString(k.Fingerprint)))
                {
                    e.EnrollType = (EnrollType)Zd2911Utils.SetBit(0, k.BackupNumber);
                    enrollType += (int)e.EnrollType;


                    byte[] temp = ZDC2911Utils.GetByteOffFingerprint(Convert.ToString(k.Fingerprint));
                    Array.Copy(temp, 0, fingerprint, k.BackupNumber * 498, temp.Length);
                }
                else if (10 == k.BackupNumber)
                {
                    e.EnrollType = (EnrollType)Zd2911Utils.SetBit(0, k.BackupNumber);
                    enrollType += (int)e.EnrollType;
                    e.Password = k.Password.ToString();

                }
                else if (11 == k.BackupNumber)
                {
                    e.EnrollType = (EnrollType)Zd2911Utils.SetBit(0, k.BackupNumber);
                    enrollType += (int)e.EnrollType;
                    e.CardID = k.Password.ToString();

                }
            }
            e.Fingerprint = fingerprint;
            e.EnrollType = (EnrollType)enrollType;
            u.Enrolls.Add(e);
            bool r = efm.SaveUserEnrollDataAsDB(fileName, u);
            return r;
        }
    }
}
