/*
 * Searches users for an operator's query by pinyin, by plain text, by department or by sex, and
 * collects the matches in FoundUsers. FormatQueryStrings reduces a query to its leading ASCII
 * letters, digits, '@' and '#', and records the positions of '?' in WildcardIndex.
 * WildcardQueryUser then puts each letter a–z at those positions and runs an abbreviation search
 * on each result. A leading '@' turns a search toward department names and adds the users of
 * matching departments, and '#' filters by sex. Searches see only what GetDepts and GetUsers
 * return, which limits a non-administrator to the departments it may manage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using LORVIRO.Entity;
using LORVIRO.Properties;

namespace LORVIRO.Att
{
    public class QueryUser
    {
        [DllImport("kernel32.dll")]
        public static extern short GetUserDefaultLangID();

        /// <summary>
        /// Supplies the full-code and abbreviation strings that the pinyin searches compare against
        /// user and department names.
        /// </summary>
        HanziToPY Py = new HanziToPY();
        /// <summary>
        /// Holds the search results. QueryBySex and PinYingFullQueryUser clear it first, but the
        /// other searches only append, so the caller decides when results are reset.
        /// </summary>
        public List<User> FoundUsers = new List<User>();

        /// <summary>
        /// Scratch lists for the 26 expansions of the first and second wildcard during
        /// WildcardQueryUser.
        /// </summary>
        List<string> FullPinYing = new List<string>();
        List<string> FullPinYingTwo = new List<string>();

        /// <summary>
        /// Backing field for ChEnvironment, rewritten on every read.
        /// </summary>
        private bool _chEnvironment = false;

        /// <summary>
        /// Positions of '?' in the raw query, filled by FormatQueryStrings and used by
        /// WildcardQueryUser as insertion points. Nothing in this class removes entries, so the
        /// list grows across calls.
        /// </summary>
        public List<int> WildcardIndex = new List<int>();

        /// <summary>
        /// Sets the static User.AllUsers and Dept.Depts to null, which affects every other reader
        /// of those shared members.
        /// </summary>
        public QueryUser()
        {
            User.AllUsers = null;
            Dept.Depts = null;
        }
        #region ----------------属性-----------------

        /// <summary>
        /// FormatQueryStrings returns an empty string whenever this is false.
        /// </summary>
        public bool ChEnvironment
        {
            get
            {
                // Re-evaluated on every read, so a language setting changed at run time takes
                // effect at once; "Auto" counts as Chinese only when the Windows user language ID
                // is 2052 (the culture the system was started with: kernel32 is Windows-only).
                this._chEnvironment = false;
                string str = Settings.Default.Language;
                if (str.Equals("zh-CN") || ( str.Equals("Auto") && System.Globalization.CultureInfo.InstalledUICulture.LCID == 2052))
                {
                    this._chEnvironment = true;
                }
                return this._chEnvironment;
            }
        } 
        #endregion

        #region ----------------全查询人员查询-----------------
        /// <summary>
        /// Replaces FoundUsers with the users whose Sex equals the upper-cased argument, so "m"
        /// finds Sex "M".
        /// </summary>
        private void QueryBySex(string sexKind)
        {
            sexKind = sexKind.ToUpper();
            FoundUsers.Clear();
            List<User> users = GetUsers();
            foreach (User user in users)
            {
                if (user.Sex == sexKind)
                    FoundUsers.Add(user);
            }
        }

        /// <summary>
        /// Keeps the leading run of the lower-cased query, judging each character by the first byte
        /// of its Encoding.Default form. A '?' is skipped and its index is recorded, and any other
        /// character that doesn't qualify ends the scan. Example: "Z?s1x" gives "zs1x" and adds 1
        /// to WildcardIndex.
        /// </summary>
        public string FormatQueryStrings(string query)
        {
            string format = string.Empty;

            if (this.ChEnvironment)
            {
                string pinyin = query.ToLower();

                byte[] arr = new byte[2];
                int asciiCode = 0;
                int asciiCodeTwo = 0;

                char[] chars = pinyin.ToCharArray();
                for (int i = 0; i < chars.Length; i++)
                {
                    arr = System.Text.Encoding.Default.GetBytes(chars[i].ToString());
                    asciiCode = (short)(arr[0]);
                    // The second character's code is remembered for the one-character check after
                    // the loop, even when that character is '?' or ends the scan.
                    if (i == 1)
                        asciiCodeTwo = asciiCode;
                    if (i == 0)
                    {
                        // The first character may be a letter (97–122), '@' (64) or '#' (35), but
                        // not a digit, so a query that starts with a digit yields an empty string.
                        if ((97 <= asciiCode && asciiCode <= 122) || (asciiCode == 64) || (asciiCode == 35))
                            format += chars[i].ToString();
                        else
                            if (asciiCode == 63)
                            {
                                this.WildcardIndex.Add(i);
                                continue;
                            }
                            else
                                break;
                    }
                    else
                    {
                        // From the second position on, digits (48–57) are also kept.
                        if ((97 <= asciiCode && asciiCode <= 122) || (asciiCode == 64) ||
                            (asciiCode == 35) || (48 <= asciiCode && asciiCode <= 57))
                            format += chars[i].ToString();
                        else
                            if (asciiCode == 63)
                            {
                                this.WildcardIndex.Add(i);
                                continue;
                            }
                            else
                                break;
                    }
                }
                // A one-character result survives only when the second code is 97 or less. For
                // example, "a?" (63) keeps "a", and a lone "a" keeps it because the second code
                // stays 0.
                if (format.Length == 1 && (97 < asciiCodeTwo || asciiCodeTwo > 122))
                    format = string.Empty;
            }
            return format;
        }

        /// <summary>
        /// Returns 26 copies of query, each with one lowercase letter inserted at dimIndex, so (1,
        /// "zs") gives "zas", "zbs" … "zzs". Insert throws if dimIndex lies outside 0 to
        /// query.Length.
        /// </summary>
        private List<string> FullQuery(int dimIndex, string query)
        {
            List<string> strings = new List<string>();
            string[] chars = new string[] { "a", "b", "c", "d", 
                                        "e", "f", "g", "h", 
                                        "i", "j", "k", "l",
                                        "m", "n", "o", "p",
                                        "q", "r", "s", "u",
                                        "t", "v", "w", "x",
                                        "y", "z" };
            for (int i = 0; i < 26; i++)
            {
                string str = string.Empty;
                str = query.Insert(dimIndex, chars[i]);
                strings.Add(str);
            }
            return strings;
        }

        /// <summary>
        /// Expects a non-empty query, because Substring(0,1) throws on an empty one. Queries of
        /// four or more characters try full pinyin first. Shorter ones, and longer ones with no
        /// full match, try abbreviations and then fall back to full pinyin.
        /// </summary>
        public void PinYinyQueryUser(string query)
        {
            string FirstWord = query.Substring(0, 1);
            if (FirstWord == "@")
            {
                query = query.Substring(1, query.Length - 1);
                if (query.Length > 3)
                {
                    this.PinYingFullQueryDept(query);
                }
                // PinYingFullQueryDept only appends, so a nonzero count here can include results
                // left over from an earlier search.
                if ((query.Length < 4) || (this.FoundUsers.Count == 0))
                {
                    this.PinYingShortQueryDept(query);
                    if (this.FoundUsers.Count == 0)
                    {
                        this.PinYingFullQueryDept(query);
                    }
                }
            }
            else if (FirstWord == "#")
            {
                query = query.Substring(1, query.Length - 1);
                // The rest of the query goes straight to QueryBySex, which upper-cases it and
                // compares it with Sex.
                QueryBySex(query);
            }
            else
            {
                if (query.Length > 3)
                {
                    this.PinYingFullQueryUser(query);
                }
                // PinYingFullQueryUser clears FoundUsers but the abbreviation search appends. The
                // second full search runs only when the abbreviation search found nothing.
                if ((query.Length < 4) || (this.FoundUsers.Count == 0))
                {
                    this.PinYingShortQueryUser(query);
                    if (this.FoundUsers.Count == 0)
                    {
                        this.PinYingFullQueryUser(query);
                    }
                }
            }
        }

        /// <summary>
        /// Plain-text search. '@' matches department names or IDs, '#' chooses a sex from the next
        /// character, and anything else goes to ConditionQueryUser with queryKind.
        /// </summary>
        public void NotPinYinyQueryUser(string query,int queryKind)
        {
            string FirstWord = query.Substring(0, 1);
            if (FirstWord == "@")
            {
                query=query.Substring(1, query.Length - 1);
                QueryDeptUser(query);
            }
            else if (FirstWord == "#")
            {
                if (query.Length > 1)
                {
                    // Only the second character counts. The Male label or 'M'/'m' selects "M" and
                    // any other character selects "F", while a bare "#" searches nothing.
                    string sex = query.Substring(1, 1);
                    if (sex == LORVIRO.Res.Labels.Male || sex.ToUpper() == "M")
                    {
                        string kind = "M";
                        QueryBySex(kind);
                    }
                    else
                    {
                        string kind = "F";
                        QueryBySex(kind);
                    }
                }
            }
            else
                ConditionQueryUser(query, queryKind);
        }

        /// <summary>
        /// Each wildcard is filled in order, which keeps the recorded indices aligned with the
        /// formatted string. For "a?b?c", the formatted "abc" with indices 1 and 3 becomes "axbc"
        /// and then "axbyc".
        /// </summary>
        public void WildcardQueryUser(List<int> WildCards, string query)
        {
            string FirstWord = query.Substring(0, 1);
            if (FirstWord == "@")
            {
                query = query.Substring(1, query.Length - 1);
                // With '@' stripped, every index moves left by one, hence the -1. Counts other
                // than one or two do nothing.
                switch (WildCards.Count)
                {
                    case 1:
                        {
                            WildcardQueryDeptUser(WildCards[0] - 1, query);
                            break;
                        }
                    case 2:
                        {
                            FullPinYing = FullQuery(WildCards[0] - 1, query);
                            foreach (string str in this.FullPinYing)
                            {
                                WildcardQueryDeptUser(WildCards[1] - 1, str);
                            }
                            break;
                        }
                }
            }
            else
            {
                // Any count other than one takes the two-wildcard path and reads the first two
                // indices. Two wildcards give 26 × 26 = 676 abbreviation searches, all appending
                // to FoundUsers.
                int index = 0;
                if (WildCards.Count == 1)
                {
                    FullPinYing = FullQuery(WildCards[index], query);
                    foreach (string str in this.FullPinYing)
                    {
                        PinYingShortQueryUser(str);
                    }
                }
                else
                {
                    FullPinYing = FullQuery(WildCards[index], query);
                    index++;
                    foreach (string str in this.FullPinYing)
                    {
                        FullPinYingTwo = FullQuery(WildCards[index], str);
                        foreach (string strTwo in this.FullPinYingTwo)
                        {
                            PinYingShortQueryUser(strTwo);
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Runs an abbreviation department search for each of the 26 letters placed at
        /// WildCardsIndex.
        /// </summary>
        private void WildcardQueryDeptUser(int WildCardsIndex, string query)
        {
            List<string> FullCode = new List<string>();
            FullCode = FullQuery(WildCardsIndex, query);
            foreach (string str in FullCode)
            {
                this.PinYingShortQueryDept(str);
            }
        }

        /// <summary>
        /// Clears FoundUsers, then keeps each user whose name's full code contains the query and
        /// equals the full code of the whole name or of its first one, two or three characters. A
        /// query that matches only the code of later characters is not found.
        /// </summary>
        private void PinYingFullQueryUser(string query)
        {
            this.FoundUsers.Clear();
            List<User> users = GetUsers();
            foreach (User user in users)
            {
                if (Py.GetFullCode(user.UserName).Contains(query))
                {
                    if ((Py.GetFullCode(user.UserName) == query) ||
                        (Py.GetFullCode(user.UserName.Substring(0, 1)) == query) ||
                        (user.UserName.Length>1 && Py.GetFullCode(user.UserName.Substring(0, 2)) == query) ||
                        (user.UserName.Length>2 && Py.GetFullCode(user.UserName.Substring(0, 3)) == query))
                    {
                        this.FoundUsers.Add(user);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same test as PinYingFullQueryUser but with abbreviations. It appends without
        /// clearing, so the wildcard expansions collect their results together.
        /// </summary>
        private void PinYingShortQueryUser(string query)
        {
            List<User> users = GetUsers();
            foreach (User user in users)
            {
                if (Py.GetAbbreviation(user.UserName).Contains(query))
                {
                    if ((Py.GetAbbreviation(user.UserName) == query) ||
                        (Py.GetAbbreviation(user.UserName.Substring(0, 1)) == query) ||
                        (user.UserName.Length > 1 && Py.GetAbbreviation(user.UserName.Substring(0, 2)) == query) ||
                        (user.UserName.Length > 2 && Py.GetAbbreviation(user.UserName.Substring(0, 3)) == query))
                    {
                        this.FoundUsers.Add(user);
                    }
                }
            }
        }


        /// <summary>
        /// queryKind 1 matches a substring of the name, 2 an exact PIN and 3 the exact string form
        /// of DIN. Kind 0 accepts any of these, with PIN matched by substring, and other values add
        /// nothing.
        /// </summary>
        private void ConditionQueryUser(string query, int queryKind)
        {
            List<User> users = GetUsers();
            switch (queryKind)
            {
                //姓名查询
                case 1:
                    {
                        foreach (User user in users)
                        {
                            if (user.UserName.Contains(query))
                            {
                                this.FoundUsers.Add(user);
                            }
                        }
                        break;
                    }
                //PIN查询
                case 2:
                    {
                        foreach (User user in users)
                        {
                            if (user.PIN.Equals(query))
                            {
                                this.FoundUsers.Add(user);
                            }
                        }
                        break;
                    }
                //ID查询
                case 3:
                    {
                        foreach (User user in users)
                        {
                            if (user.DIN.ToString().Equals(query))
                            {
                                this.FoundUsers.Add(user);
                            }
                        }
                        break;
                    }
                //模糊查询
                case 0:
                    {
                        foreach (User user in users)
                        {
                            if ((user.UserName.Contains(query)) ||
                                (user.PIN.Contains(query)) ||
                                (user.DIN.ToString().Equals(query))
                                )
                            {
                                this.FoundUsers.Add(user);
                            }
                        }
                        break;
                    }
            }
        }

        #endregion

        #region -----------部门查询-----------
        /// <summary>
        /// Adds every user, taken from GetUsers, of each department whose name passes the full-code
        /// test used in PinYingFullQueryUser. FoundUsers is not cleared.
        /// </summary>
        private void PinYingFullQueryDept(string query)
        {
            List<User> users = GetUsers();
            List<Dept> Depts = GetDepts();
            foreach (Dept dept in Depts)
            {
                if (Py.GetFullCode(dept.Name).Contains(query))
                {
                    if ((Py.GetFullCode(dept.Name) == query) ||
                        (Py.GetFullCode(dept.Name.Substring(0, 1)) == query) ||
                        ((dept.Name.Length > 1) && Py.GetFullCode(dept.Name.Substring(0, 2)) == query) ||
                        ((dept.Name.Length > 2) && Py.GetFullCode(dept.Name.Substring(0, 3)) == query))
                    {
                        foreach (User user in users)
                        {
                            if (user.DeptId == dept.ID)
                            {
                                this.FoundUsers.Add(user);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as PinYingFullQueryDept, but compares abbreviations.
        /// </summary>
        private void PinYingShortQueryDept(string query)
        {
            List<User> users = GetUsers();
            List<Dept> Depts = GetDepts();
            foreach (Dept dept in Depts)
            {
                if (Py.GetAbbreviation(dept.Name).Contains(query))
                {
                    if ((Py.GetAbbreviation(dept.Name) == query) ||
                        (Py.GetAbbreviation(dept.Name.Substring(0, 1)) == query) ||
                        ((dept.Name.Length > 1) && Py.GetAbbreviation(dept.Name.Substring(0, 2)) == query) ||
                        ((dept.Name.Length > 2) && Py.GetAbbreviation(dept.Name.Substring(0, 3)) == query))
                    {
                        foreach (User user in users)
                        {
                            if (user.DeptId == dept.ID)
                            {
                                this.FoundUsers.Add(user);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any operator that is not the very User.Administrator instance, compared by reference,
        /// sees only Guider.OperableDepts.
        /// </summary>
        private List<Dept> GetDepts()
        {
            List<Dept> Depts = Dept.Depts;
            if (!ReferenceEquals(Guider.Operator, User.Administrator))
                Depts = Guider.OperableDepts;//仅当前操作可管理的部门
            return Depts;
        }

        /// <summary>
        /// For a non-administrator, the list is rebuilt from each operable department's Users on
        /// every call. A two-wildcard user search therefore rebuilds it 676 times.
        /// </summary>
        private List<User> GetUsers()
        {
            List<User> users = User.Users;
            if (!ReferenceEquals(Guider.Operator, User.Administrator))
            {
                users = new List<User>();
                List<Dept> Depts = GetDepts();
                foreach (Dept dept in Depts)
                    users.AddRange(dept.Users); //仅当前操作可管理的用户
            }
            return users;
        }

        /// <summary>
        /// Matches a department by name substring or exact ID text, so "12" finds ID 12 and any
        /// name containing "12". Departments come from GetDepts, while users are read from
        /// User.Users and linked by DeptId.
        /// </summary>
        private void QueryDeptUser(string query)
        {
            List<Dept> Depts = GetDepts();
            foreach (Dept dept in Depts)
            {
                if ((dept.Name.Contains(query)) ||
                    (dept.ID.ToString().Equals(query)))
                {
                    foreach (User user in User.Users)
                    {
                        if (user.DeptId == dept.ID)
                        {
                            this.FoundUsers.Add(user);
                        }
                    }
                }
            }
            return;
        }

        #endregion

    }
}
