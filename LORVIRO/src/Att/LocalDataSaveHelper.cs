/*
 * Keeps a cached list of locally enrolled users that mirrors an XML file. The first read, save or
 * delete loads the file into the cache, and every change rewrites the whole file from the cache.
 * All of this happens under one lock, so each call loads, changes and saves as one step. Saving a
 * user whose DIN is already cached merges its backup numbers instead of replacing them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using LORVIRO.Entity;

namespace LORVIRO.Att
{
    /// <summary>
    /// The users enrolled through the fingerprint-service reader, kept in a local file
    /// (LocalUsers.xml beside the program) apart from the database. A user's Password holds the
    /// backup (finger) numbers enrolled for it, separated by ';'.
    /// </summary>
    public static class LocalDataSaveHelper
    {
        /// <summary>
        /// Guards localUsers and the writes to the file.
        /// </summary>
        private static readonly object SyncRoot = new object();
        /// <summary>
        /// Null until first loaded; once loaded, it is kept sorted by DIN.
        /// </summary>
        private static List<User> localUsers;

        /// <summary>
        /// The file that holds the local users.
        /// </summary>
        public static string FileName
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalUsers.xml"); }
        }

        /// <summary>
        /// The local users in DIN order, read from the file on first use.
        /// </summary>
        public static List<User> LocalUsers
        {
            get
            {
                lock (SyncRoot)
                {
                    // If Load throws, for example on a malformed file, the field stays null and
                    // the next access tries again.
                    if (localUsers == null) localUsers = Load(FileName);
                    // This is a new list over the same User objects. Adding or removing entries
                    // leaves the cache alone, but changing a returned User changes the cached one
                    // without saving it.
                    return new List<User>(localUsers);
                }
            }
        }

        /// <summary>
        /// Adds the user, or updates the local user with its DIN; the backup numbers of both are
        /// kept (each once).
        /// </summary>
        public static void SaveLocalUser(User user)
        {
            lock (SyncRoot)
            {
                if (localUsers == null) localUsers = Load(FileName);
                User existing = localUsers.Find(delegate (User u) { return u.DIN == user.DIN; });
                if (existing == null)
                {
                    // A copy is stored, so later changes to the caller's object don't reach the
                    // cache.
                    User copy = new User();
                    copy.DIN = user.DIN;
                    copy.PIN = user.PIN;
                    copy.UserName = user.UserName;
                    copy.Password = user.Password;
                    copy.IsApproved = user.IsApproved;
                    localUsers.Add(copy);
                    // Sorting again after each add keeps the DIN order that LocalUsers promises.
                    localUsers.Sort(delegate (User x, User y) { return x.DIN.CompareTo(y.DIN); });
                }
                else
                {
                    existing.PIN = user.PIN;
                    existing.UserName = user.UserName;
                    existing.IsApproved = user.IsApproved;
                    // Backup numbers are merged, not replaced, so enrolling one more finger keeps
                    // the earlier ones.
                    existing.Password = MergeBackupNumbers(existing.Password, user.Password);
                }
                // The whole list is rewritten inside the lock on every save.
                Save(FileName, localUsers);
            }
        }

        /// <summary>
        /// Removes the local user with the DIN (nothing happens when there is none).
        /// </summary>
        public static void DeleteLocalUserByDIN(ulong din)
        {
            lock (SyncRoot)
            {
                if (localUsers == null) localUsers = Load(FileName);
                // The file is written only when a user was actually removed.
                if (localUsers.RemoveAll(delegate (User u) { return u.DIN == din; }) > 0)
                    Save(FileName, localUsers);
            }
        }

        private static string MergeBackupNumbers(string first, string second)
        {
            List<string> numbers = new List<string>();
            // Example: "1;3" and "3;6" join to "1;3;3;6" and give "1;3;6". A null first value
            // gives ";6", whose empty part is skipped, so the result is "6". Numbers keep the
            // order in which they first appear.
            foreach (string part in ((first ?? string.Empty) + ";" + (second ?? string.Empty)).Split(';'))
            {
                string number = part.Trim();
                if (number.Length > 0 && !numbers.Contains(number)) numbers.Add(number);
            }
            return string.Join(";", numbers.ToArray());
        }

        private static List<User> Load(string file)
        {
            List<User> users = new List<User>();
            // No file yet means no local users; the first save creates the file.
            if (!File.Exists(file)) return users;
            XmlDocument document = new XmlDocument();
            document.Load(file);
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("User"))
            {
                ulong din;
                // NumberStyles.None accepts digits only, with no sign or whitespace, so an element
                // with a missing or malformed DIN is skipped.
                if (!ulong.TryParse(element.GetAttribute("DIN"), NumberStyles.None, CultureInfo.InvariantCulture, out din)) continue;
                User user = new User();
                user.DIN = din;
                user.PIN = element.GetAttribute("PIN");
                user.UserName = element.GetAttribute("UserName");
                user.Password = element.GetAttribute("BackupNumbers");
                // Only "1" counts as approved, matching the 1 or 0 that Save writes.
                user.IsApproved = element.GetAttribute("Approved") == "1";
                user.IsNew = false;
                users.Add(user);
            }
            users.Sort(delegate (User x, User y) { return x.DIN.CompareTo(y.DIN); });
            return users;
        }

        private static void Save(string file, List<User> users)
        {
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("LocalUsers");
            document.AppendChild(root);
            foreach (User user in users)
            {
                XmlElement element = document.CreateElement("User");
                element.SetAttribute("DIN", user.DIN.ToString(CultureInfo.InvariantCulture));
                // Null strings are written as empty, so after a reload they come back as empty
                // strings, not null.
                element.SetAttribute("PIN", user.PIN ?? string.Empty);
                element.SetAttribute("UserName", user.UserName ?? string.Empty);
                element.SetAttribute("BackupNumbers", user.Password ?? string.Empty);
                element.SetAttribute("Approved", user.IsApproved ? "1" : "0");
                root.AppendChild(element);
            }
            document.Save(file);
        }
    }
}
