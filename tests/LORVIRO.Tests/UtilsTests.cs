/*
 * Checks the conversions in LORVIRO.Att.Utils between stored entities and terminal records, both
 * ways, including the fixed-size message table and the photo text form. It also checks the pinyin
 * search keys, decimal-hex card numbers, SQL Server connection strings and the list, ID and export
 * helpers. Round trips go from a stored Enroll to a terminal DorroFen.Enroll and back, so they
 * show which fields survive. The collection attribute keeps these tests from running in parallel
 * with others in the same collection.
 */
using System;
using System.Collections.Generic;
using LORVIRO.Att;
using LORVIRO.DAL;
using LORVIRO.Entity;
using Xunit;
using DFEnroll = DorroFen.Enroll;
using Enroll = LORVIRO.Entity.Enroll;
using User = LORVIRO.Entity.User;

namespace LORVIRO.Tests
{
    /// <summary>
    /// The rules of LORVIRO.Att.Utils that carry data between the program and the terminals, the
    /// pinyin search keys and the SQL Server connection helpers.
    /// </summary>
    [Collection("Database file")]
    public class UtilsTests
    {
        /// <summary>
        /// DIN, privilege, enabled flag and access time zone are fixed, so a round trip shows
        /// whether each of them is carried.
        /// </summary>
        private static Enroll StoredEnroll(int backupNumber, string password, string fingerprint)
        {
            Enroll enroll = new Enroll();
            enroll.DIN = 7;
            enroll.BackupNumber = backupNumber;
            enroll.Password = password;
            enroll.Fingerprint = fingerprint;
            enroll.Privilege = 2;
            enroll.Enable = true;
            enroll.AccessTimeZone = 3;
            return enroll;
        }

        private static Enroll RoundTrip(Enroll stored)
        {
            DFEnroll terminal = new DFEnroll();
            // The same third argument, false, is used in both directions.
            Utils.Convert(terminal, stored, false);
            Enroll back = new Enroll();
            Utils.Convert(back, terminal, false);
            return back;
        }

        [Fact]
        public void FingerprintPasswordAndCardSurviveTheTerminalRoundTrip()
        {
            // Fingerprint text, including its spaces, must come back exactly.
            Enroll finger = RoundTrip(StoredEnroll(3, string.Empty, "0000ABCD 12345678 "));
            Assert.Equal(3, finger.BackupNumber);
            Assert.Equal("0000ABCD 12345678 ", finger.Fingerprint);
            Assert.Equal(2, finger.Privilege);
            Assert.Equal(3, finger.AccessTimeZone);

            Enroll password = RoundTrip(StoredEnroll(10, "123456", string.Empty));
            Assert.Equal("123456", password.Password);

            DFEnroll card = new DFEnroll();
            // For backup 11, the password text 4294967295 is uint.MaxValue, so the largest card
            // number must fit the terminal's password field, and the fingerprint stays empty.
            Utils.Convert(card, StoredEnroll(11, "4294967295", string.Empty), false);
            Assert.Equal(4294967295u, card.Password);
            Assert.Equal(string.Empty, card.Fingerprint);
        }

        [Fact]
        public void UserFieldsOverwriteTheEnrollmentAndComeBack()
        {
            User user = new User();
            user.DIN = 7;
            user.UserName = "Ann";
            user.AccessTimeZone = 9;
            user.UserGroup = 4;
            DFEnroll terminal = new DFEnroll();
            Utils.Convert(terminal, StoredEnroll(1, string.Empty, "FF"), false);
            // The user conversion replaces the time zone the enrolment set (3) with the user's
            // (9).
            Utils.Convert(terminal, user);
            Assert.Equal(9, terminal.TimeAccessZone);

            User back = new User();
            Utils.Convert(back, terminal);
            Assert.Equal("Ann", back.UserName);
            Assert.Equal(4, back.UserGroup);

            DFEnroll nameless = new DFEnroll();
            nameless.DIN = 12;
            // A terminal record with no name gives back the DIN as the name text.
            Utils.Convert(back, nameless);
            Assert.Equal("12", back.UserName);
        }

        [Fact]
        public void BlankEnrollmentCarriesNoFingerprintPasswordOrCard()
        {
            List<DFEnroll> list = new List<DFEnroll>();
            User user = new User();
            user.DIN = 5;
            user.UserName = "Bo";
            // DefaultEnroll adds one record for the user at backup 0, with no fingerprint,
            // password or card.
            Utils.DefaultEnroll(list, user);
            Assert.Single(list);
            Assert.Equal(0, list[0].BackupNumber);
            Assert.Equal(string.Empty, list[0].Fingerprint);
            Assert.Equal(0u, list[0].Password);
            Assert.Equal("Bo", list[0].UserName);
            Assert.Equal(5ul, list[0].DIN);
        }

        [Fact]
        public void MessagesSurviveTheTerminalTable()
        {
            // Ten messages fill the 840-byte table, 84 bytes each; the table's length must stay
            // 840.
            DeviceMessage[] messages = new DeviceMessage[10];
            for (int i = 0; i < 10; i++) messages[i] = new DeviceMessage();
            messages[3].Content = "Meeting 会议 at nine";
            messages[3].Valid = true;
            messages[3].Type = 1;
            messages[3].Belong = 42;
            messages[3].Sound = 2;
            messages[3].StartTime = new DateTime(2024, 5, 6, 7, 8, 9);
            messages[3].EndTime = new DateTime(2024, 6, 1, 0, 0, 0);
            // The 40-character content comes back as 30 characters, so content is cut to fit the
            // slot.
            messages[4].Content = new string('x', 40);
            byte[] data = new byte[840];
            Utils.Convert(ref data, messages);
            Assert.Equal(840, data.Length);

            DeviceMessage[] back = new DeviceMessage[10];
            Utils.Convert(back, data);
            Assert.Equal("Meeting 会议 at nine", back[3].Content);
            Assert.True(back[3].Valid);
            Assert.Equal(1, back[3].Type);
            Assert.Equal(42ul, back[3].Belong);
            Assert.Equal(2, back[3].Sound);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), back[3].StartTime);
            Assert.Equal(new DateTime(2024, 6, 1), back[3].EndTime);
            Assert.Equal(30, back[4].Content.Length);
            // A message left unfilled comes back as not valid.
            Assert.False(back[0].Valid);
        }

        [Fact]
        public void PinyinKeysOfNames()
        {
            // Latin letters are kept in lowercase alongside the pinyin, and null gives an empty
            // string.
            HanziToPY py = new HanziToPY();
            Assert.Equal("zhangwei", py.GetFullCode("张伟"));
            Assert.Equal("zw", py.GetAbbreviation("张伟"));
            Assert.Equal("annli", py.GetFullCode("Ann李"));
            Assert.Equal("a", py.GetAbbreviation("啊"));
            Assert.Equal("zuo", py.GetFullCode("座"));
            Assert.Equal(string.Empty, py.GetFullCode(null));
        }

        [Fact]
        public void CardNumbersConvertBetweenDecimalAndHex()
        {
            // Hex output is upper case, and text that isn't hex comes back unchanged.
            Assert.Equal("FFFFFFFF", Utils.DecToHex("4294967295"));
            Assert.Equal("4294967295", Utils.HexToDec("ffffffff"));
            Assert.Equal("4779", Utils.HexToDec("12AB"));
            Assert.Equal("12AB", Utils.DecToHex("4779"));
            Assert.Equal("xyz", Utils.HexToDec("xyz"));
        }

        [Fact]
        public void PhotoSlotSurvivesItsEnrollmentText()
        {
            // The first, a middle and the last byte are set, so the text round trip has to keep
            // the whole slot length.
            byte[] slot = new byte[Utils.maxPhotoLength];
            slot[0] = 0xFF;
            slot[5] = 7;
            slot[Utils.maxPhotoLength - 1] = 3;
            byte[] back = Utils.GetByteOffPhoto_2(Utils.MakeLongePhoto_2(slot));
            Assert.Equal(slot, back);
        }

        [Fact]
        public void SqlConnectionHelpers()
        {
            string conn = SQLUtils.PackConnectString(".\\SQLEXPRESS", "Att", "sa", "pw");
            Assert.Equal("Att", SQLUtils.GetDefaultDatabase(conn));
            Assert.Contains("User ID=sa", conn);
            Assert.True(SQLUtils.IsHost(conn));
            Assert.True(SQLUtils.IsHost(SQLUtils.PackConnectString("127.0.0.1,1433", "Att", "", "")));
            Assert.False(SQLUtils.IsHost(SQLUtils.PackConnectString("db.example.invalid", "Att", "", "")));
            Assert.Contains("Integrated Security=True", SQLUtils.PackConnectString("srv", "", "", ""));
            Assert.False(SQLUtils.CheckDatabase(string.Empty));
        }
            /// <summary>
            /// BindSexData with true gives three items and with false two. SetSexSelectedValue
            /// matches "f" to "F" and leaves the selection alone for an unknown value;
            /// SetShiftSegmentSelectedValue reports whether the value was found.
            /// </summary>
            [Fact]
        public void ListsBindIdsAsSelectedValueAndSelectById()
        {
            using (System.Windows.Forms.ComboBox box = new System.Windows.Forms.ComboBox())
            {
                Utils.BindSexData(box, true);
                Assert.Equal(3, box.Items.Count);
                box.SelectedIndex = 1;
                Assert.Equal("M", (string)box.SelectedValue);
                Utils.SetSexSelectedValue(box, "f");
                Assert.Equal("F", (string)box.SelectedValue);
                Utils.SetSexSelectedValue(box, "X");
                Assert.Equal("F", (string)box.SelectedValue);
                Utils.BindSexData(box, false);
                Assert.Equal(2, box.Items.Count);
                Assert.True(Utils.SetShiftSegmentSelectedValue(box, "F"));
                Assert.False(Utils.SetShiftSegmentSelectedValue(box, string.Empty));
            }
        }
            /// <summary>
            /// FilterUsers splits on IsLockedOut. MergeUsers counts the shared b once, and
            /// GetFitterUser keeps the order of the user list rather than the ID list, so IDs 3,1
            /// give a, c. Changing a copy leaves the original untouched.
            /// </summary>
            [Fact]
        public void UserListRules()
        {
            User a = new User(); a.UID = 1; a.DIN = 1; a.IsLockedOut = false; a.UserName = "a";
            User b = new User(); b.UID = 2; b.DIN = 2; b.IsLockedOut = true;
            User c = new User(); c.UID = 3; c.DIN = 3;
            List<User> all = new List<User> { a, b, c };
            Assert.Equal(new[] { a, c }, Utils.FilterUsers(all, false));
            Assert.Equal(new[] { b }, Utils.FilterUsers(all, true));
            Assert.Equal(3, Utils.MergeUsers(new List<User> { a, b }, new List<User> { b, c }).Count);
            Assert.Equal(new[] { a }, Utils.DeleteContainUser(all, new List<User> { b, c }));
            Assert.Equal(new[] { a, c }, Utils.GetFitterUser(new List<int> { 3, 1 }, all));

            List<User> copies = Utils.GetCopyUsers(new List<User> { a });
            Assert.NotSame(a, copies[0]);
            Assert.Equal("a", copies[0].UserName);
            Assert.Equal(3, copies[0].LastUpdatedUID);
            copies[0].UserName = "changed";
            Assert.Equal("a", a.UserName);
        }
            /// <summary>
            /// GenUIDList skips entries that aren't numbers, trims " 9" and gives an empty string
            /// for an empty list. The department condition starts with " AND", and a quote in the
            /// ID is doubled inside the LIKE pattern.
            /// </summary>
            [Fact]
        public void IdListsAndDepartmentConditionOfTheQueries()
        {
            User a = new User(); a.UID = 3; a.DIN = 1001;
            User b = new User(); b.UID = 5; b.DIN = 1002;
            Assert.Equal("3,5", Utils.GenUIDList(new List<User> { a, b }));
            Assert.Equal("7,9", Utils.GenUIDList(new List<string> { "7", "x", " 9" }));
            Assert.Equal("1001,1002", Utils.GetDinList(new List<User> { a, b }));
            Assert.Equal(string.Empty, Utils.GenUIDList(new List<User>()));
            string condition = Utils.GetDeptCondition("AB");
            Assert.Equal(" DeptId LIKE 'AB%'", condition.Remove(0, 4));
            Assert.Equal(" AND 1=1", Utils.GetDeptCondition(string.Empty));
            Assert.Equal(" AND DeptId LIKE 'A''B%'", Utils.GetDeptCondition("A'B"));
        }
            /// <summary>
            /// Hidden column B is left out even when its index is listed, so "1,2" gives only "C".
            /// Value rows are tab-separated and end with a newline.
            /// </summary>
            [Fact]
        public void TextExportWritesTheChosenVisibleColumns()
        {
            using (System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView())
            {
                foreach (string header in new[] { "A", "B", "C" })
                {
                    System.Windows.Forms.DataGridViewTextBoxColumn column = new System.Windows.Forms.DataGridViewTextBoxColumn();
                    column.HeaderText = header;
                    grid.Columns.Add(column);
                }
                grid.Columns[1].Visible = false;
                System.Collections.ArrayList values = new System.Collections.ArrayList { "a", "b", 3 };
                Assert.Equal("A\tC", Utils.GetDataGridViewHeadInfo(grid, string.Empty));
                Assert.Equal("C", Utils.GetDataGridViewHeadInfo(grid, "1,2"));
                Assert.Equal("a\t3" + Environment.NewLine, Utils.GetUserSelectedColumnInfo(values, grid, "0,2"));
            }
        }
    }
}
