/*
 * Manages the people of one department in a window that shows them either as paged cards with the
 * chosen day's attendance or as a list, and runs device jobs on those people. The left pane's
 * department tree, quick query box and record search fill the shared fields CurrentDept, AllUsers
 * and Users. BindUsers then hands Users to BindUsersCardView or BindUsersListView, which swap
 * their panel into the right half. Device jobs are started from the context menus and toolbar:
 * DeviceOperateStart runs first, a BackgroundWorker then opens each device in the operable DN
 * range and reports messages through ProgressChanged, and its completion handler calls
 * DeviceOperateCompleted. Static User, Dept, ImageBin and Device events are subscribed in Load and
 * re-marshalled onto the UI thread before they touch controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;

using LORVIRO.Att;
using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.Res;
using LORVIRO.UserForms;

using DorroFen;
using Device = LORVIRO.Entity.Device;

namespace LORVIRO
{
    public partial class UserManagementForm : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// Each of these delegates matches the signature of a handler that, when raised off the UI
        /// thread, wraps itself in its delegate and re-enters through Invoke.
        /// </summary>
        delegate void UserAddedCallBack(Object sender, EventArgs e);
        delegate void UserChangedCallBack(Object sender, EventArgs e);
        delegate void UserDeletedCallBack(Object sender, EventArgs e);
        delegate void BindUsersCallBack();

        delegate void DeptChangedCallBack(Object sender, EventArgs e);

        /// <summary>
        /// These delegates let device notifications and button updates re-enter on the UI thread
        /// with their typed arguments instead of an object pair.
        /// </summary>
        delegate void DeviceChangedCallBack(LORVIRO.Entity.Device device);
        delegate void SetDeviceButtonInfoCallBack(ToolStripMenuItem button, Device device);

        /// <summary>
        /// CurrentDept is set by the tree's AfterSelect. RefreshStatus, BindUsersCardView, the
        /// paging end button, the query reset and the delete and lock-out commands all read its
        /// Name or user lists, so they only work after a node has been selected.
        /// </summary>
        private Dept CurrentDept;
        /// <summary>
        /// CurrentUser is the target of edit, delete, lock-out and single-user device commands. It
        /// is set from the focused list item, from the card that opened the context menu, or from a
        /// click on a card's name area.
        /// </summary>
        private User CurrentUser;
        private UserCard CurrentUserCard;
        /// <summary>
        /// LastOperateUserCard is a snapshot of CurrentUserCard taken when a single-user device job
        /// starts. The completion handler refreshes that card, and setEnrollWorker takes its user,
        /// even if the selection has moved in the meantime. Switching views clears it because the
        /// cards may be dropped.
        /// </summary>
        private UserCard LastOperateUserCard;
        /// <summary>
        /// OperateDevice is the device picked from the device drop-down. standByWorker reads it,
        /// and its completion handler writes the result into its StandBy flag.
        /// </summary>
        private Device OperateDevice;
        /// <summary>
        /// Holds the devices for bgw_SetAllUserName. setUserNameToolStripButton_Click fills it
        /// before starting the worker, and the worker divides 100 by its count.
        /// </summary>
        private List<Device> operatorDevices;
        private DeviceForm DeviceForm;

        /// <summary>
        /// Cached owner window used to pause and resume monitoring. MainGuider fills it lazily on
        /// first use.
        /// </summary>
        private Guider _mainGuider;

        /// <summary>
        /// Users is the list actually bound to the cards or list view. A null value makes BindUsers
        /// reload it from CurrentDept. Searches, the advanced selector and multi-select device
        /// writes replace it directly.
        /// </summary>
        private List<User> Users;
        /// <summary>
        /// Cards are cached here by User reference and reused across pages, so paging does not
        /// rebuild them. A null value forces every card to be recreated on the next bind.
        /// </summary>
        private List<UserCard> UserCards = null;
        /// <summary>
        /// cardStartIndex is the index in Users of the first card on the page, and cardEndIndex is
        /// one past the last card shown.
        /// </summary>
        private int cardStartIndex = 0;
        private int cardEndIndex = 0;
        /// <summary>
        /// cardPerPage is the page size, computed by SetCardPerPage. cardLastItemCount is the
        /// number of cards on the current page, which is smaller on the final page.
        /// </summary>
        private int cardPerPage = 0;
        private int cardLastItemCount = 0;
        /// <summary>
        /// AllUsers is the unfiltered source list. Att.Utils.FilterUsers is applied to it with
        /// IsLockOut to produce Users.
        /// </summary>
        private List<User> AllUsers = new List<User>();
        /// <summary>
        /// IsLockOut is true while the departed-staff view is toggled on. It is passed to every
        /// FilterUsers call and it blocks edits and device menus.
        /// </summary>
        private bool IsLockOut = false;

        public AttRecord CurrentRecord = new AttRecord();
        public AttLeaveRecord CurrentLeave = new AttLeaveRecord();


        /// <summary>
        /// InitializeComponent has to run first, because Translate, OemInit and InitUserListView
        /// all write to designer-created controls.
        /// </summary>
        public UserManagementForm()
        {
            InitializeComponent();
            Translate();
            OemInit();

            InitUserListView();
        }

        /// <summary>
        /// Takes the sync button and its separator out of the toolbar so they never show. The
        /// fields still exist but are no longer children of umsToolStrip.
        /// </summary>
        void OemInit()
        {
            umsToolStrip.Items.Remove(totalConsumptionSyncToolStripButton);
            umsToolStrip.Items.Remove(totalConsumptionToolStripSeparator);
        }

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings. The base call runs first
        /// so this form's own texts are applied after whatever the base form sets.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            // The form title, tool buttons and query menu items take their text from Labels.
            Text = Labels.UserManagementTooltipText;
            previousToolStripButton.Text = Labels.Return;
            nextToolStripSplitButton.Text = Labels.Forward;

            newUserToolStripButton.Text = Labels.New;
            deptToolStripButton.Text = Labels.Dept;
            viewToolStripSplitButton.Text = Labels.View;
            refreshToolStripButton.Text = Labels.Refresh;
            multiEditorToolStripButton.Text = Labels.BatchEdit;
            importDataToolStripButton.Text = Labels.Import;
            exportDataToolStripSplitButton.Text = Labels.Export;
            deviceToolStripSplitButton.Text = Labels.Device;
            setUserNameToolStripButton.Text = Labels.SetAllUsernames;

            userNameToolStripMenuItem.Text = Labels.Username;
            userPinToolStripMenuItem.Text = Labels.PIN;
            userDinToolStripMenuItem.Text = Labels.DIN;

            // The card context menu and the background context menu each have their own New, Get
            // and Set items. Both copies are given the same captions.
            userNewToolStripMenuItem.Text = Labels.New;
            newUserToolStripMenuItem.Text = Labels.New;
            userEditToolStripMenuItem.Text = Labels.Edit;
            userDelToolStripMenuItem.Text = Labels.Delete;
            getEnrollToolStripMenuItem.Text = Labels.GetEnroll;
            getAllEnrollsToolStripMenuItem.Text = Labels.GetAllEnrolls;
            setUsernameToolStripMenuItem.Text = Labels.SetUsername;
            getNewlyRecordsToolStripMenuItem.Text = Labels.GetNewlyRecords;
            getAttRecordToolStripMenuItem.Text = Labels.GetNewlyRecords;
            delEnrollToolStripMenuItem.Text = Labels.DeleteEnroll;
            setEnrollToolStripMenuItem.Text = Labels.SetEnroll;
            getAllEnrollsToolStripMenuItem.Text = Labels.GetAllEnrolls;
            setAllEnrollsToolStripMenuItem.Text = Labels.SetAllEnrolls;
            setAllUsernameToolStripMenuItem.Text = Labels.SetAllUsernames;

            setAllUsernameToolStripMenuItem1.Text = Labels.SetAllUsernames;
            setAllEnrollsToolStripMenuItem1.Text = Labels.SetAllEnrolls;
            getAllEnrollsToolStripMenuItem1.Text = Labels.GetAllEnrolls;

            userCardViewToolStripMenuItem.Text = Labels.UserCards;
            userListViewToolStripMenuItem.Text = Labels.UserList;
            showAttRecordInUserCardToolStripMenuItem.Text = Labels.ShowAttRecords;
            showShiftInUserCardToolStripMenuItem.Text = Labels.ShowShift;
            // The three date pickers share one date format string from the attendance resources.
            selectedDayLabel.Text = Labels.CurrentDate;
            attDayPicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            beginDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            endDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            queryToolStripSplitButton.Text = Labels.Query;
            queryTextToolStripTextBox.ToolTipText = Messages.TypeTextForQuery;
            staffDemissionToolStripMenuItem.Text = Labels.LeaveOfficeUsers;
            leaveOfficeToolStripMenuItem.Text = Labels.LeaveOffice;
            advanceToolStripMenuItem.Text = Labels.AdvancedOption;
            attLabel.Text = Labels.Type;
            placeLabel.Text = Labels.Place;
            searchButton.Text = Labels.Search;
            fromLabel.Text = LORVIRO.Res.Att.From;
            toLabel.Text = LORVIRO.Res.Att.To;
        }

        /// <summary>
        /// The list view fills its host panel and reuses the card context menu. Its inner
        /// ListView's double-click, key and selection events drive the same edit and delete
        /// commands as the cards do.
        /// </summary>
        void InitUserListView()
        {
            userListView.Dock = DockStyle.Fill;
            userListView.UserView.MouseDoubleClick += new MouseEventHandler(UserView_MouseDoubleClick);
            userListView.ContextMenuStrip = userCardContextMenuStrip;
            userListView.UserView.KeyUp += new KeyEventHandler(UserView_KeyUp);
            userListView.UserView.SelectedIndexChanged += new EventHandler(UserView_SelectedIndexChanged);
            // When the list control replaces its users, the status bar count is refreshed to
            // match.
            userListView.UsersChanged += new EventHandler(userListView_UsersChanged);
        }

        void userListView_UsersChanged(object sender, EventArgs e)
        {
            RefreshStatus();
        }

        /// <summary>
        /// Each list item's Name holds the user's UID as text. It is parsed back and looked up on
        /// every focus change so CurrentUser follows the list.
        /// </summary>
        void UserView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView o = sender as ListView;
            if (o.FocusedItem != null)
            {
                CurrentUser = User.GetUser(int.Parse(o.FocusedItem.Name));
            }
        }

        /// <summary>
        /// In the departed-staff view no keyboard command runs. Because &amp;&amp; binds tighter
        /// than ||, Delete alone or Ctrl+D deletes, and Ctrl+A selects every item.
        /// </summary>
        void UserView_KeyUp(object sender, KeyEventArgs e)
        {
            if (!IsLockOut)
            {
                if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D || e.KeyCode == Keys.Delete)
                {
                    DelUserCmd();
                }
                else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
                {
                    userListView.SelectAllItems();
                }
            }
        }

        /// <summary>
        /// A double-click edits the item that has focus. It is ignored in the departed-staff view,
        /// where editing is hidden.
        /// </summary>
        void UserView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!IsLockOut)
            {
                ListView o = sender as ListView;
                CurrentUser = User.GetUser(int.Parse(o.FocusedItem.Name));
                EditUserCmd();
            }
        }

        /// <summary>
        /// The day picker only matters for cards, which show that day's records, so it is disabled
        /// in list view.
        /// </summary>
        void SetViewTypeStatus()
        {
            attDayPicker.Enabled = UserSettings.Instance.UserCardView;
        }

        /// <summary>
        /// Setting SelectedNode fires deptTreeView_AfterSelect, which loads CurrentDept and binds
        /// its users. RefreshStatus runs after that because it needs CurrentDept. If the tree is
        /// empty, nothing is selected and no users are bound.
        /// </summary>
        void BindDeptTree()
        {
            Att.Utils.BindDeptTreeView(deptTreeView);
            deptTreeView.ExpandAll();
            if (deptTreeView.Nodes.Count > 0)
            {
                deptTreeView.SelectedNode = deptTreeView.Nodes[0];
                RefreshStatus();
            }
        }

        /// <summary>
        /// The order of these calls matters. Static events are hooked first. The device menu and
        /// view flags are set before any binding. The day is set before the tree, because selecting
        /// the first node builds cards for _attDate. The window is moved 80 pixels left and 50 up
        /// from the position SetLocation gives it.
        /// </summary>
        private void UserManagementForm_Load(object sender, EventArgs e)
        {
            BindEvent();
            SetLocation();
            Left -= 80;
            Top -= 50;
            BindDevices();
            BindViewInfo();
            SetAttDay();
            BindDeptTree();
            BindQueryConditon();
        }

        /// <summary>
        /// Search criteria for the left pane. The attendance type list has two entries, and index 0
        /// is read by searchButton_Click as "has records". The place list starts with All at index
        /// 0, then each Place, and ends with Unknown.
        /// </summary>
        private void BindQueryConditon()
        {
            attComboBox.Items.Clear();
            attComboBox.Items.AddRange(new string[] { LORVIRO.Res.Att.H01, LORVIRO.Res.Att.G03 });
            attComboBox.SelectedIndex = 0;
            placeComboBox.Items.Clear();
            placeComboBox.Items.Add(Labels.All);
            // Any exception while reading Place.Places is swallowed, so the list can end up
            // holding only All and Unknown.
            try
            {
                foreach (Place p in Place.Places)
                {
                    placeComboBox.Items.Add(p.Name);
                }
            }
            catch { }
            placeComboBox.Items.Add(Labels.Unknown);
            placeComboBox.SelectedIndex = 0;
        }

        private void BindViewInfo()
        {
            //set default showView
            UserSettings UserSettings = UserSettings.Instance;
            // At least one view mode and one card detail mode are always switched on. If neither
            // is set, cards and attendance records become the defaults.
            if (!UserSettings.UserListView && !UserSettings.UserCardView)
            {
                UserSettings.UserCardView = true;
            }
            if (!UserSettings.ShowAttRecordInUserCard && !UserSettings.ShowShifInUserCard)
            {
                UserSettings.ShowAttRecordInUserCard = true;
            }
            //set show type flag
            if (UserSettings.UserCardView)
            {
                userCardViewToolStripMenuItem.Checked = true;
                userListViewToolStripMenuItem.Checked = false;
            }
            else if (UserSettings.UserListView)
            {
                userCardViewToolStripMenuItem.Checked = false;
                userListViewToolStripMenuItem.Checked = true;
            }
            if (Entity.UserSettings.Instance.ShowAttRecordInUserCard)
            {
                showAttRecordInUserCardToolStripMenuItem.Checked = true;
                showShiftInUserCardToolStripMenuItem.Checked = false;
            }
            else if (Entity.UserSettings.Instance.ShowShifInUserCard)
            {
                showAttRecordInUserCardToolStripMenuItem.Checked = false;
                showShiftInUserCardToolStripMenuItem.Checked = true;
            }
            SetViewTypeStatus();
        }

        /// <summary>
        /// Assigning the picker raises ValueChanged, which copies the picker value back into
        /// _attDate and refreshes cached cards. During Load no cards exist yet, so nothing is
        /// redrawn.
        /// </summary>
        void SetAttDay()
        {
            attDayPicker.Value = _attDate;
        }

        /// <summary>
        /// These are static events, so the handlers stay attached as long as this form does. The
        /// guider's four buttons route to the same paging handlers as the standalone buttons.
        /// </summary>
        private void BindEvent()
        {
            User.Added += new EventHandler(User_Added);
            User.Changed += new EventHandler(User_Changed);
            User.Deleted += new EventHandler(User_Deleted);
            ImageBin.Saved += new EventHandler(ImageBin_Saved);
            // UserCards Event
            userCardGuider.PreviousButton.Click += new EventHandler(previousCardButton_Click);
            userCardGuider.NextButton.Click += new EventHandler(nextCardButton_Click);
            userCardGuider.StartButton.Click += new EventHandler(StartCardButton_Click);
            userCardGuider.EndButton.Click += new EventHandler(EndCardButton_Click);

            Dept.DeptChanged += new EventHandler(Dept_DeptChanged);
        }

        /// <summary>
        /// A department change may come from another thread. The handler re-invokes itself on the
        /// UI thread, and Invoke blocks until the tree has been rebound.
        /// </summary>
        void Dept_DeptChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                DeptChangedCallBack cb = new DeptChangedCallBack(Dept_DeptChanged);
                this.Invoke(cb, new object[] { sender, e });
            }
            else
            {
                BindDeptTree();
            }
        }

        /// <summary>
        /// A saved image's ID is compared with each card's UID as text, and only the first matching
        /// card on the current page is redrawn. The list view is not touched.
        /// </summary>
        void ImageBin_Saved(object sender, EventArgs e)
        {
            if (UserSettings.Instance.UserCardView)
            {
                ImageBin ib = sender as ImageBin;
                string id = ib.ID;
                foreach (Control c in umsMainFlowLayoutPanel.Controls)
                {
                    if (c is UserCard)
                    {
                        UserCard card = c as UserCard;
                        if (id == card.User.UID.ToString())
                        {
                            card.RefreshUserCard();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The deleted user is matched by reference. In card view the card leaves both the panel
        /// and the cache. In list view the item whose Name equals the UID is removed. The status
        /// counts are refreshed in both cases.
        /// </summary>
        void User_Deleted(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                UserDeletedCallBack cb = new UserDeletedCallBack(User_Deleted);
                this.Invoke(cb, new object[] { sender, e });
            }
            else
            {
                User user = sender as User;
                if (UserSettings.Instance.UserCardView)
                {
                    foreach (Control c in umsMainFlowLayoutPanel.Controls)
                    {
                        if (c is UserCard)
                        {
                            UserCard card = c as UserCard;
                            if (card.User == user)
                            {
                                umsMainFlowLayoutPanel.Controls.Remove(c);
                                UserCards.Remove(card);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    string uid = user.UID.ToString();
                    foreach (ListViewItem item in userListView.UserView.Items)
                    {
                        if (item.Name == uid)
                        {
                            item.Remove();
                            break;
                        }
                    }
                }

                RefreshStatus();
            }
        }

        /// <summary>
        /// The matching cached card is redrawn first. RefreshUms then drops the cache and Users, so
        /// the whole page is rebuilt from CurrentDept.
        /// </summary>
        void User_Changed(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                UserChangedCallBack cb = new UserChangedCallBack(User_Changed);
                this.Invoke(cb, new object[] { sender, e });
            }
            else
            {
                User user = sender as User;
                if (UserSettings.Instance.UserCardView)
                {
                    if (UserCards != null)
                    {
                        foreach (UserCard card in UserCards)
                        {
                            if (card.User == user)
                            {
                                card.RefreshUserCard();
                                break;
                            }
                        }
                    }
                }
                RefreshUms();
            }
        }

        /// <summary>
        /// Any exception thrown by the cross-thread Invoke is swallowed, so the notification is
        /// simply lost in that case.
        /// </summary>
        void User_Added(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                UserAddedCallBack cb = new UserAddedCallBack(User_Added);
                try
                {
                    this.Invoke(cb, new object[] { sender, e });
                }
                catch { }
            }
            else
            {
                // The filtered list is rebuilt from CurrentDept.Users before membership is tested.
                // A card is created and cached even when the new user falls outside the current
                // filter.
                AllUsers = CurrentDept.Users;
                Users = Att.Utils.FilterUsers(AllUsers, IsLockOut);
                User user = sender as User;
                if (UserSettings.Instance.UserCardView)
                {
                    List<AttRecord> attRecords = AttRecord.GetAttRecords(_attDate);
                    List<AttLeaveRecord> attLeaveRecords = AttLeaveRecord.GetAttLeaveRecords(_attDate);
                    UserCard card = CreateUserCard(user, attRecords, attLeaveRecords);

                    if (UserCards == null) UserCards = new List<UserCard>();
                    UserCards.Add(card);

                    if (Users.Contains(user))
                    {
                        // When the paging guider is the last child, the new card is placed before
                        // it and the guider's total is raised by one. This keeps the guider at the
                        // end of the flow.
                        if (umsMainFlowLayoutPanel.Controls.Count > 1 && umsMainFlowLayoutPanel.Controls[umsMainFlowLayoutPanel.Controls.Count - 1] is UserCardGuider)
                        {
                            umsMainFlowLayoutPanel.Controls.Remove(userCardGuider);
                            umsMainFlowLayoutPanel.Controls.Add(card);
                            userCardGuider.TotalItemCount++;
                            umsMainFlowLayoutPanel.Controls.Add(userCardGuider);
                        }
                        else
                        {
                            umsMainFlowLayoutPanel.Controls.Add(card);
                        }
                        RefreshStatus();
                    }
                }
                else
                {
                    if (Users.Contains(user))
                    {
                        BindUsersListView();
                        RefreshStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Builds one card per user of CurrentDept.Users into a fresh cache. Every card receives
        /// that day's records, filtered per user by CreateUserCard.
        /// </summary>
        void CreateUserCards()
        {
            UserCards = new List<UserCard>();
            List<User> users = CurrentDept.Users;
            List<AttRecord> attRecords = AttRecord.GetAttRecords(_attDate);
            List<AttLeaveRecord> attLeaveRecords = AttLeaveRecord.GetAttLeaveRecords(_attDate);
            foreach (User user in users)
            {
                UserCard card = CreateUserCard(user, attRecords, attLeaveRecords);
                UserCards.Add(card);
            }
        }

        /// <summary>
        /// Runs on the UI thread. When Users is null it is reloaded from the whole department,
        /// filtered for lock-out and sorted by PIN. Lists set by callers are bound in their own
        /// order. Card view always restarts at the first page.
        /// </summary>
        void BindUsers()
        {
            if (this.InvokeRequired)
            {
                BindUsersCallBack cb = new BindUsersCallBack(BindUsers);
                this.Invoke(cb);
            }
            else
            {
                if (CurrentDept == null)
                {
                    return;
                }
                if (Users == null)
                {
                    AllUsers = CurrentDept.AllUsers;
                    Users = Att.Utils.FilterUsers(AllUsers, IsLockOut);
                    Users.Sort(User.CompareUserByPIN);
                }
                if (CurrentDept == null || Users.Count < 0)
                {
                    return;
                }
                if (UserSettings.Instance.UserCardView)
                {
                    cardStartIndex = 0;
                    BindUsersCardView();
                }
                else
                {
                    BindUsersListView();
                }
            }
        }

        /// <summary>
        /// A nonzero UserCardPerPage setting is used as it is. Zero means the page size is fitted
        /// to the panel. 218 and 138 equal the guider's 208×128 size plus its 5-pixel margin on
        /// each side. One cell is left free for the guider.
        /// </summary>
        void SetCardPerPage()
        {
            cardPerPage = UserSettings.Instance.UserCardPerPage;
            if (cardPerPage == 0)
            {
                int width = umsMainFlowLayoutPanel.Width;
                int height = umsMainFlowLayoutPanel.Height;
                int col = width / 218;
                int row = height / 138;

                if (col < 1) col = 1;
                if (row < 1) row = 1;

                // Worked example: a 700×498 panel gives col = 3 and row = 3, so 3 × 3 − 1 = 8
                // cards per page. The result is never less than 1.
                cardPerPage = col * row - 1;
                if (cardPerPage < 1) cardPerPage = 1;
            }
        }

        /// <summary>
        /// Replaces whatever occupies the right panel with the list control and gives it the
        /// department and user list. The card flow panel is removed from the panel but keeps its
        /// children.
        /// </summary>
        void BindUsersListView()
        {
            userListView.IsLockOut = IsLockOut;
            mainRightSplitContainer.Panel1.Controls.Clear();
            mainRightSplitContainer.Panel1.Controls.Add(userListView);
            userListView.Dept = CurrentDept;
            userListView.Users = Users;
            RefreshStatus();
        }

        /// <summary>
        /// Rebuilds the current card page. The empty-tree check also stops work when SizeChanged
        /// fires during layout before any department exists. With no users the panel is left
        /// cleared and empty.
        /// </summary>
        void BindUsersCardView()
        {
            if (deptTreeView.Nodes.Count < 1)
                return;
            mainRightSplitContainer.Panel1.Controls.Clear();
            mainRightSplitContainer.Panel1.Controls.Add(umsMainFlowLayoutPanel);

            umsMainFlowLayoutPanel.Controls.Clear();
            List<User> users = Users;
            if (users.Count == 0)
                return;

            // Records are loaded for a window from midnight of the previous day to about
            // 23:59:59.96 of the next day, because 47.99999 hours are added to midnight of the
            // chosen day.
            DateTime begin = _attDate.Date.AddDays(-1);
            DateTime end = _attDate.Date.AddHours(47.99999);
            List<AttRecord> attRecords = AttRecord.GetAttRecords(users, begin, end);
            List<AttLeaveRecord> attLeaveRecords = AttLeaveRecord.GetAttLeaveRecords(users, begin, end);

            umsMainFlowLayoutPanel.SuspendLayout();

            // Worked example: 20 users, 8 per page, start 16. The length is cut to 4 and the end
            // becomes 20. Next is hidden because 20 > 24 is false. Previous is shown because 20 −
            // 8 > 0. The remaining count is 0.
            SetCardPerPage();
            int length = cardPerPage;
            if (cardStartIndex + length > users.Count)
                length = users.Count - cardStartIndex;
            cardLastItemCount = length;
            cardEndIndex = cardStartIndex + length;

            bool showNextButton = false;
            if (users.Count > cardStartIndex + cardPerPage)
                showNextButton = true;
            bool showPreviousButton = false;
            if (cardEndIndex - cardPerPage > 0)
                showPreviousButton = true;

            userCardGuider.ShowNextButton = showNextButton;
            userCardGuider.ShowPreviousButton = showPreviousButton;
            userCardGuider.CurrentDeptName = CurrentDept.Name;
            userCardGuider.CurrentItemCount = length;
            userCardGuider.TotalItemCount = users.Count;
            userCardGuider.RemainItemCount = users.Count - cardEndIndex;

            // Users in the page range are copied out. A cached card is reused when one holds the
            // same User object; otherwise a card is built from the window's records and added to
            // the cache.
            User[] usersSubset = new User[length];
            users.CopyTo(cardStartIndex, usersSubset, 0, length);
            foreach (User user in usersSubset)
            {
                if (UserCards == null) UserCards = new List<UserCard>();
                bool isExist = false;
                foreach (UserCard card in UserCards)
                {
                    if (card.User == user)
                    {
                        umsMainFlowLayoutPanel.Controls.Add(card);
                        isExist = true;
                        break;
                    }
                }
                if (!isExist)
                {
                    UserCard card = CreateUserCard(user, attRecords, attLeaveRecords);
                    umsMainFlowLayoutPanel.Controls.Add(card);
                    UserCards.Add(card);
                }
            }

            // The guider is appended only when at least one of its paging buttons is visible, so a
            // single page has no guider.
            if (showPreviousButton | showNextButton)
            {
                umsMainFlowLayoutPanel.Controls.Add(userCardGuider);
            }

            // Layout was suspended while cards were added. It is resumed without an immediate pass
            // and then performed once for the whole page.
            umsMainFlowLayoutPanel.ResumeLayout(false);
            umsMainFlowLayoutPanel.PerformLayout();

            RefreshStatus();
        }

        /// <summary>
        /// The start index moves forward by one page. BindUsersCardView shortens the last page when
        /// fewer users remain.
        /// </summary>
        private void nextCardButton_Click(object sender, EventArgs e)
        {
            cardStartIndex += cardPerPage;
            BindUsersCardView();
        }

        /// <summary>
        /// The start index moves back one page and is clamped at 0, so pressing Previous on page
        /// one reloads page one.
        /// </summary>
        private void previousCardButton_Click(object sender, EventArgs e)
        {
            cardStartIndex -= cardPerPage;
            if (cardStartIndex < 0)
                cardStartIndex = 0;
            BindUsersCardView();
        }

        /// <summary>
        /// Jumps to the last page. The end index is the smaller of the department's filtered count
        /// and the current Users count. For example, 20 users and 8 per page give start 12, so
        /// users 12 to 19 are shown.
        /// </summary>
        private void EndCardButton_Click(object sender, EventArgs e)
        {
            AllUsers = CurrentDept.AllUsers;
            List<User> users = Att.Utils.FilterUsers(AllUsers, IsLockOut);
            int index = users.Count;
            if (Users.Count < users.Count) index = Users.Count;
            cardStartIndex = index - cardPerPage;
            BindUsersCardView();
        }

        private void StartCardButton_Click(object sender, EventArgs e)
        {
            cardStartIndex = 0;
            BindUsersCardView();
        }

        /// <summary>
        /// Rebinding on resize lets the automatic page size follow the panel's new dimensions.
        /// </summary>
        private void umsMainFlowLayoutPanel_SizeChanged(object sender, EventArgs e)
        {
            BindUsersCardView();
        }

        /// <summary>
        /// Cards are built on the worker thread and passed one at a time through ReportProgress.
        /// The ProgressChanged handler adds each one to the panel on the UI thread.
        /// </summary>
        private void bindUsersWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<User> users = CurrentDept.Users;
            List<AttRecord> attRecords = AttRecord.GetAttRecords(_attDate);
            List<AttLeaveRecord> attLeaveRecords = AttLeaveRecord.GetAttLeaveRecords(_attDate);
            int count = users.Count;
            int i = 1;
            foreach (User user in users)
            {
                UserCard card = CreateUserCard(user, attRecords, attLeaveRecords);
                bindUsersWorker.ReportProgress((int)((float)i / (float)count * 100), card);
            }
        }

        private void bindUsersWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            umsMainFlowLayoutPanel.Controls.Add(e.UserState as UserCard);
            umsToolStripProgressBar.Value = e.ProgressPercentage;
        }

        private void bindUsersWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            umsToolStripProgressBar.Visible = false;
        }

        /// <summary>
        /// The card gets only the records whose DIN matches and the leave entries whose UID
        /// matches. Its name area's click and double-click open the context menu and the editor.
        /// </summary>
        UserCard CreateUserCard(User user, List<AttRecord> attRecords, List<AttLeaveRecord> attLeaveRecords)
        {
            UserCard card = new UserCard();
            card.User = user;
            card.AttDate = _attDate;
            card.AttRecords = FindUserAttRecords(attRecords, user.DIN);
            card.AttLeaveRecords = FindUserAttLeaveRecords(attLeaveRecords, user.UID);
            card.RefreshUserCard();
            card.ContextMenuStrip = userCardContextMenuStrip;
            card.WriteNameControl.MouseClick += new MouseEventHandler(UserCardWriteNameControl_MouseClick);
            card.WriteNameControl.MouseDoubleClick += new MouseEventHandler(UserCardWriteNameControl_MouseDoubleClick);
            return card;
        }

        /// <summary>
        /// The count normally comes from Users. In list view it is overwritten with the list
        /// control's own user count.
        /// </summary>
        void RefreshStatus()
        {
            deptNameToolStripStatusLabel.Text = CurrentDept.Name;
            if (Users != null)
                itemCountToolStripStatusLabel.Text = Users.Count + Labels.Item;
            if (UserSettings.Instance.UserListView)
                itemCountToolStripStatusLabel.Text = userListView.Users.Count + Labels.Item;
        }

        /// <summary>
        /// The name control sits four levels below its card, so four Parent steps reach the
        /// UserCard whose user is opened for editing.
        /// </summary>
        void UserCardWriteNameControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (IsLockOut)
                return;
            Control control = sender as Control;
            CurrentUserCard = control.Parent.Parent.Parent.Parent as UserCard;
            CurrentUser = CurrentUserCard.User;
            EditUserCmd();
        }

        /// <summary>
        /// Only records with type ids H01, H05 or H06 and the user's DIN are kept. A record is
        /// dropped when its clock matches the last kept record to the minute. For example, 08:01:10
        /// followed by 08:01:50 keeps only the first.
        /// </summary>
        private List<AttRecord> FindUserAttRecords(List<AttRecord> attRecords, ulong din)
        {
            List<AttRecord> UserAttRecords = new List<AttRecord>();
            AttRecord lastAttRecord = new AttRecord();
            foreach (AttRecord record in attRecords)
            {
                string attTypeId = record.AttTypeId;
                if (attTypeId == "H01" || attTypeId == "H05" || attTypeId == "H06")
                {
                    if (record.DIN == din && lastAttRecord.Clock.ToString("yyyyMMddHHmm") != record.Clock.ToString("yyyyMMddHHmm"))
                    {
                        UserAttRecords.Add(record);
                        lastAttRecord = record;
                    }
                }
            }
            UserAttRecords.TrimExcess();
            return UserAttRecords;
        }

        /// <summary>
        /// Returns the leave entries whose UID matches. TrimExcess shrinks the list, since cards
        /// hold on to these lists.
        /// </summary>
        private List<AttLeaveRecord> FindUserAttLeaveRecords(List<AttLeaveRecord> lRecords, int uid)
        {
            List<AttLeaveRecord> leaveRecords = new List<AttLeaveRecord>();
            foreach (AttLeaveRecord record in lRecords)
            {
                if (record.UID == uid)
                {
                    leaveRecords.Add(record);
                }
            }
            leaveRecords.TrimExcess();
            return leaveRecords;
        }

        /// <summary>
        /// The card and user are set before the menu opens. When the menu is shown on the name
        /// control, the Opening handler's UserCard and UserListView branches do not match, so they
        /// do not set them.
        /// </summary>
        void UserCardWriteNameControl_MouseClick(object sender, MouseEventArgs e)
        {
            Control control = sender as Control;
            CurrentUserCard = control.Parent.Parent.Parent.Parent as UserCard;
            CurrentUser = CurrentUserCard.User;
            userCardContextMenuStrip.Show(control, 10, 10);
        }

        private void returnToolStripButton_Click(object sender, EventArgs e)
        {
            Return();
        }

        private void newUserToolStripButton_Click(object sender, EventArgs e)
        {
            NewUserCmd();
        }

        /// <summary>
        /// The editor opens modelessly in Add state. The saved user reaches this window later
        /// through the static User.Added event.
        /// </summary>
        void NewUserCmd()
        {
            UserForm userForm = new UserForm();
            userForm.Show();
            userForm.cmdToolStrip.SetCommandState(LORVIRO.Controls.UserCmdToolStrip.CmdState.Add);
            userForm.InitEditItems();
            userForm.EnableEditItems(true);
        }

        /// <summary>
        /// The editor receives the same User object. IsNew is cleared after Show, so saving updates
        /// the user instead of inserting a new one.
        /// </summary>
        void EditUserCmd()
        {
            UserForm userForm = new UserForm();
            userForm.CurrentUser = CurrentUser;
            userForm.Show();
            userForm.CurrentUser.IsNew = false;
            userForm.cmdToolStrip.SetCommandState(LORVIRO.Controls.UserCmdToolStrip.CmdState.Edit);
            userForm.EnableEditItems(true);
        }

        /// <summary>
        /// List view confirms once: a plural prompt for several items, the single-delete alert for
        /// one, and nothing at all with no selection. Card view confirms deleting CurrentUser. Each
        /// Delete raises User.Deleted. The list is then reloaded and rebound even when the prompt
        /// was cancelled.
        /// </summary>
        void DelUserCmd()
        {
            DialogResult result = DialogResult.Cancel;
            if (UserSettings.Instance.UserListView)
            {
                if (userListView.UserView.SelectedItems.Count < 1)
                {
                    return;
                }
                else if (userListView.UserView.SelectedItems.Count > 1)
                {
                    result = Utils.ShowMessage(Messages.DeleteItems, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                }
                else
                {
                    result = Utils.ShowDelAlertMessage();
                }

                if (result == DialogResult.OK)
                {
                    foreach (ListViewItem item in userListView.UserView.SelectedItems)
                    {
                        User user = User.GetUser(int.Parse(item.Name));
                        if (user != null)
                            user.Delete();
                    }
                }
            }
            else
            {
                result = Utils.ShowDelAlertMessage();
                if (result == DialogResult.OK)
                {
                    CurrentUser.Delete();
                }
            }
            AllUsers = CurrentDept.AllUsers;
            Users = Att.Utils.FilterUsers(AllUsers, IsLockOut);
            BindUsers();
        }

        /// <summary>
        /// Only the administrator or an operator granted the department resource can open the modal
        /// department editor. Its changes come back through Dept.DeptChanged.
        /// </summary>
        private void deptToolStripButton_Click(object sender, EventArgs e)
        {
            if (Guider.Operator != User.Administrator && !Guider.OperableResources.Contains(Resource.UmDepartment))
            {
                Utils.ShowInsufficientPermissionsMessage();
            }
            else ShowDeptManagementForm();
        }

        void ShowDeptManagementForm()
        {
            DeptForm deptForm = new DeptForm();
            deptForm.ShowDialog(this);
        }

        /// <summary>
        /// The node's Name is the department key. Selecting a node replaces any search result with
        /// that department's filtered users.
        /// </summary>
        private void deptTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CurrentDept = Dept.GetDept(deptTreeView.SelectedNode.Name);
            AllUsers = CurrentDept.AllUsers;
            Users = Att.Utils.FilterUsers(AllUsers, IsLockOut);

            BindUsers();
        }

        private void userNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewUserCmd();
        }

        /// <summary>
        /// Editing is refused in the departed-staff view, where the edit item is also hidden.
        /// </summary>
        private void userEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsLockOut)
                EditUserCmd();
        }

        private void userDelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DelUserCmd();
        }

        /// <summary>
        /// The device manager needs the administrator or the device-manage resource, the same rule
        /// used by the other device entry points.
        /// </summary>
        private void deviceToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            if (Guider.Operator != User.Administrator && !Guider.OperableResources.Contains(Resource.DmDeviceManage))
            {
                Utils.ShowInsufficientPermissionsMessage();
            }
            else ShowDeviceForm();
        }

        void ShowDeviceForm()
        {
            DeviceForm deviceForm = new DeviceForm();
            deviceForm.Owner = this;
            deviceForm.ShowDialog();
        }

        /// <summary>
        /// After the device check, the four per-user device items are enabled only when CurrentUser
        /// has at least one stored enrollment.
        /// </summary>
        void SetUserCardOperateMenuStatus()
        {
            bool isStandBy = SetDeviceOpserateMenuStatus();
            if (isStandBy)
            {
                bool flag = false;
                flag = CurrentUser.Enrolls.Count > 0;
                setEnrollToolStripMenuItem.Enabled = flag;
                setUsernameToolStripMenuItem.Enabled = flag;
                getAttRecordToolStripMenuItem.Enabled = flag;
                delEnrollToolStripMenuItem.Enabled = flag;
            }
        }

        /// <summary>
        /// Device commands are enabled when some device inside the operable DN range is on standby
        /// and not busy. For example, with range 1..5, a standby device 7 does not count. The
        /// result sets both context menus and is also returned.
        /// </summary>
        bool SetDeviceOpserateMenuStatus()
        {
            bool isStandBy = false;
            foreach (Device d in Device.Devices)
            {
                int dn = d.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                else if (d.StandBy && !d.IsBusy)
                {
                    isStandBy = true;
                    break;
                }
            }
            getAttRecordToolStripMenuItem.Enabled = isStandBy;
            getEnrollToolStripMenuItem.Enabled = isStandBy;
            setEnrollToolStripMenuItem.Enabled = isStandBy;
            setUsernameToolStripMenuItem.Enabled = isStandBy;
            delEnrollToolStripMenuItem.Enabled = isStandBy;
            getNewlyRecordsToolStripMenuItem.Enabled = isStandBy;
            getAllEnrollsToolStripMenuItem.Enabled = isStandBy;
            setAllEnrollsToolStripMenuItem.Enabled = isStandBy;
            setAllUsernameToolStripMenuItem.Enabled = isStandBy;

            getAllEnrollsToolStripMenuItem1.Enabled = isStandBy;
            setAllEnrollsToolStripMenuItem1.Enabled = isStandBy;
            setAllUsernameToolStripMenuItem1.Enabled = isStandBy;
            return isStandBy;
        }

        /// <summary>
        /// The drop-down is rebuilt with its first two fixed entries, the advanced item and the
        /// separator, followed by one button per device in the operable DN range.
        /// </summary>
        void BindDevices()
        {
            deviceToolStripSplitButton.DropDownItems.Clear();
            deviceToolStripSplitButton.DropDownItems.Add(deviceAdvanceToolStripMenuItem);
            deviceToolStripSplitButton.DropDownItems.Add(deviceToolStripSeparator);
            Device.DeviceChanged += new EventHandler(Device_DeviceChanged);
            foreach (Device device in Device.Devices)
            {
                int dn = device.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                else deviceToolStripSplitButton.DropDownItems.Add(CreateDeviceButton(device));
            }
        }

        /// <summary>
        /// Each button follows its device's Changed event, so its icon and text update live.
        /// SetDeviceButtonInfo stores the device in the button's Tag.
        /// </summary>
        ToolStripMenuItem CreateDeviceButton(Device device)
        {
            device.Changed += new EventHandler(Device_Changed);
            ToolStripMenuItem deviceItem = new ToolStripMenuItem();
            deviceItem.Click += new EventHandler(deviceButton_Click);
            SetDeviceButtonInfo(deviceItem, device);
            return deviceItem;
        }

        void Device_DeviceChanged(object sender, EventArgs e)
        {
            Device device = sender as Device;
            DeviceChanged(device);
        }

        /// <summary>
        /// Count minus 2 leaves out the two fixed entries. An operable device gets a button only
        /// while there are fewer buttons than operable devices. A device that is no longer operable
        /// loses the button whose tagged device has the same CreateDate.
        /// </summary>
        void DeviceChanged(Device device)
        {
            if (this.InvokeRequired)
            {
                DeviceChangedCallBack cb = new DeviceChangedCallBack(DeviceChanged);
                this.Invoke(cb, device);
            }
            else
            {
                List<Device> ds = Guider.GetOperableDevices();
                if (ds.Contains(device) && deviceToolStripSplitButton.DropDownItems.Count - 2 < ds.Count)
                {
                    deviceToolStripSplitButton.DropDownItems.Add(CreateDeviceButton(device));
                }
                else if (!ds.Contains(device))
                {
                    foreach (ToolStripItem item in deviceToolStripSplitButton.DropDownItems)
                    {
                        if (item.Tag != null)
                        {
                            Device d = item.Tag as Device;
                            if (d.CreateDate == device.CreateDate)
                            {
                                deviceToolStripSplitButton.DropDownItems.Remove(item);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Later assignments win. Busy outranks offline, and offline applies only when the device
        /// is neither standby nor online and TrySearch is set; otherwise the icon is online or
        /// unknown. The button's text is the Device label with "#" and the DN.
        /// </summary>
        void SetDeviceButtonInfo(ToolStripMenuItem button, Device device)
        {
            if (button == null)
                return;
            if (this.InvokeRequired)
            {
                SetDeviceButtonInfoCallBack cb = new SetDeviceButtonInfoCallBack(SetDeviceButtonInfo);
                this.Invoke(cb, button, device);
            }
            else
            {
                button.Image = LORVIRO.Res.Images.Device;
                if (device.StandBy)
                    button.Image = LORVIRO.Res.Images.DeviceOnline;
                else
                    button.Image = LORVIRO.Res.Images.DeviceUnknown;
                if (!device.StandBy && !device.IsOnline && device.TrySearch)
                    button.Image = LORVIRO.Res.Images.DeviceOffline;
                if (device.IsBusy)
                    button.Image = LORVIRO.Res.Images.DeviceBusy;
                try
                {
                    button.Text = Labels.Device + "#" + device.DN;
                    button.Tag = device;
                }
                catch (InvalidOperationException ioe)
                {
                    Utils.ExceptionManage(ioe);
                }
            }
        }

        /// <summary>
        /// Finds the button whose tagged device has the same CreateDate and refreshes it. The two
        /// fixed entries have no Tag and are skipped.
        /// </summary>
        void SetDeviceButtonInfo(Device device)
        {
            for (int i = 0; i < deviceToolStripSplitButton.DropDownItems.Count; i++)
            {
                if (deviceToolStripSplitButton.DropDownItems[i].Tag != null && deviceToolStripSplitButton.DropDownItems[i].Tag is Device)
                {
                    Device d = deviceToolStripSplitButton.DropDownItems[i].Tag as Device;
                    if (device.CreateDate == d.CreateDate)
                    {
                        SetDeviceButtonInfo((ToolStripMenuItem)deviceToolStripSplitButton.DropDownItems[i], device);
                        return;
                    }
                }
            }
        }

        void Device_Changed(object sender, EventArgs e)
        {
            Device dev = sender as Device;
            SetDeviceButtonInfo(dev);
        }

        /// <summary>
        /// From a card, the card and its user become current. From the list with nothing focused or
        /// selected, this menu is cancelled and the background menu opens at the mouse instead,
        /// except in the departed-staff view.
        /// </summary>
        private void userCardContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (userCardContextMenuStrip.SourceControl is UserCard)
            {
                CurrentUserCard = userCardContextMenuStrip.SourceControl as UserCard;
                CurrentUser = (userCardContextMenuStrip.SourceControl as UserCard).User;
            }
            else if (userCardContextMenuStrip.SourceControl is UserListView)
            {
                if (userListView.UserView.FocusedItem == null || userListView.UserView.SelectedItems.Count < 1)
                {
                    e.Cancel = true;
                    if (!IsLockOut)
                        umsMainContextMenuStrip.Show(Control.MousePosition);
                    return;
                }
                CurrentUser = User.GetUser(int.Parse(userListView.UserView.FocusedItem.Name));
            }
            SetDeviceOpserateMenuStatus();
        }

        /// <summary>
        /// Shows the working text and an empty progress bar, then pauses monitoring on the owner
        /// window. Every completion handler must call DeviceOperateCompleted so monitoring resumes.
        /// </summary>
        void DeviceOperateStart()
        {
            umsToolStripStatusLabel.Text = LORVIRO.Res.Labels.Working;
            umsToolStripProgressBar.Visible = true;
            umsToolStripProgressBar.Value = 0;

            //暂停监控
            Att.Utils.SuspendMonitor(MainGuider);
        }

        void DeviceOperateCompleted()
        {
            umsToolStripStatusLabel.Text = LORVIRO.Res.Messages.OperateCompleted;
            umsToolStripProgressBar.Visible = false;

            //恢复监控
            Att.Utils.ResumeMonitor(MainGuider);
        }

        /// <summary>
        /// Refused without device rights, and ignored while a standby check is already running. The
        /// clicked button's Tag gives the device, which is marked busy and made the operate device
        /// before the worker starts.
        /// </summary>
        private void deviceButton_Click(object sender, EventArgs e)
        {
            if (Guider.Operator != User.Administrator && !Guider.OperableResources.Contains(Resource.DmDeviceManage))
            {
                Utils.ShowInsufficientPermissionsMessage();
                return;
            }
            if (standByWorker.IsBusy)
                return;
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            OperateDevice = item.Tag as Device;
            DeviceOperateStart();
            Device.SetOperateDevice(OperateDevice);
            OperateDevice.IsBusy = true;
            standByWorker.RunWorkerAsync();
        }

        /// <summary>
        /// A device already on standby returns false, so clicking it clears its standby flag.
        /// Otherwise the device is opened, its status is copied into the entity, the device is
        /// closed, and true is returned. A failed open returns false.
        /// </summary>
        private void standByWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (OperateDevice.StandBy)
            {
                e.Result = false;
                return;
            }
            else
            {
                if (Device.Operate.OpenDevice())
                {
                    DorroFen.Status s = Device.Operate.GetStatusO();
                    LORVIRO.Att.Utils.Convert(Device.OperateDevice.Status, s);
                    Device.Operate.CloseDevice();
                    e.Result = true;
                }
                else
                {
                    e.Result = false;
                    return;
                }
            }
        }

        /// <summary>
        /// The worker's boolean result becomes the device's StandBy flag before the common
        /// completion runs.
        /// </summary>
        private void standByWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool result = Convert.ToBoolean(e.Result);
            OperateDevice.StandBy = result;
            DeviceOperateCompleted();
        }

        /// <summary>
        /// The current card is snapshotted so the completion handler refreshes the card the job was
        /// started for.
        /// </summary>
        private void getEnrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceOperateStart();
            LastOperateUserCard = CurrentUserCard;
            getEnrollWorker.RunWorkerAsync();
        }

        /// <summary>
        /// f is one device's share of the progress bar, computed in integer arithmetic. For
        /// example, 3 standby devices give f = 33. i counts devices already processed, and j counts
        /// enrollments saved, which becomes the result.
        /// </summary>
        private void getEnrollWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int deviceCount = Device.StandByDeviceCount;
            float f = 100 / deviceCount;
            int i = 0;
            int j = 0;

            string message = string.Empty;

            //Get one DIN EnrollData.
            ulong din = CurrentUser.DIN;
            DorroFen.Enroll enr = new DorroFen.Enroll();
            enr.DIN = din;

            // Every device in the operable DN range is tried, whether or not it is on standby. One
            // Enroll carrying the user's DIN is reused, and only its DN changes per device.
            foreach (Device d in Device.Devices)
            {
                int dn = d.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                {
                    continue;
                }

                Device.SetOperateDevice(d);
                bool b = Device.Operate.OpenDevice();
                bool isICCard = DorroFen.Device.SupportICCard(Device.Operate);
                enr.DN = dn;

                if (b)
                {
                    d.IsBusy = true;
                    try
                    {
                        LORVIRO.Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                        // have enrolls
                        if (Device.OperateDevice.Status.Users + Device.OperateDevice.Status.Managers > 0)
                        {
                            List<DorroFen.Enroll> enrolls = new List<DorroFen.Enroll>();
                            enrolls.Add(enr);
                            bool flag = Device.Operate.GetEnrollO(ref enrolls);
                            if (flag)
                            {
                                int m = 1;
                                int j2 = enrolls.Count;
                                foreach (DorroFen.Enroll enroll in enrolls)
                                {
                                    Entity.Enroll eenroll = new Entity.Enroll();
                                    j++;
                                    LORVIRO.Att.Utils.Convert(eenroll, enroll, isICCard);
                                    eenroll.Save();

                                    int backupNumber = eenroll.BackupNumber;
                                    string password = eenroll.Password;

                                    // The backup number picks the message. 10 is reported as a
                                    // password, 11 as a card with its number taken from Password,
                                    // and anything else as a fingerprint numbered by m.
                                    if (backupNumber == 10)
                                    {
                                        message = string.Format(Messages.SavedPasswordEnroll, dn, din);
                                    }
                                    else if (backupNumber == 11)
                                    {
                                        message = string.Format(Messages.SavedCardEnroll, dn, din, password);
                                    }
                                    else
                                    {
                                        message = string.Format(Messages.SavedFingerprintEnroll, dn, din, m);
                                    }

                                    // Worked example: f = 50, second device (i = 1), two
                                    // enrollments, m = 2. This gives 50 + 25 × 2 = 100.
                                    int progress = (int)(f * i + f / j2 * m);
                                    getEnrollWorker.ReportProgress(progress, message);
                                    m++;
                                }
                                Utils.SaveUserInfo(enrolls[0]);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        int progress = 0;
                        getEnrollWorker.ReportProgress(progress, ex.Message);
                    }
                    i++;
                    Device.Operate.CloseDevice();
                    d.IsOnline = true;
                }
            }
            e.Result = j;
        }

        /// <summary>
        /// The worker's message in UserState becomes the status text alongside the percentage.
        /// </summary>
        private void getEnrollWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            umsToolStripProgressBar.Value = e.ProgressPercentage;
            umsToolStripStatusLabel.Text = e.UserState.ToString();
        }

        private void getEnrollWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateCompleted();
            if (LastOperateUserCard != null)
                LastOperateUserCard.RefreshUserCard();
        }

        /// <summary>
        /// Starts writing CurrentUser's name to the standby devices. The card is snapshotted as for
        /// the other single-user jobs.
        /// </summary>
        private void setUsernameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUsernameCommand();
        }

        void SetUsernameCommand()
        {
            DeviceOperateStart();
            LastOperateUserCard = CurrentUserCard;
            setUsernameWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Only standby devices in range are used. A SetUserName exception is shown in an error box
        /// raised from the worker and counts as a failure. Progress is f × i, so a success on the
        /// first device reports 0.
        /// </summary>
        private void setUsernameWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int deviceCount = Device.StandByDeviceCount;
            float f = 100 / deviceCount;
            int i = 0;
            int j = 0;
            string message = string.Empty;

            DorroFen.Enroll enr = new DorroFen.Enroll();
            ulong din = CurrentUser.DIN;
            enr.DIN = din;
            string username = CurrentUser.UserName;
            enr.UserName = username;

            foreach (Device d in Device.Devices)
            {
                int dn = d.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                if (!d.StandBy)
                {
                    continue;
                }
                Device.SetOperateDevice(d);
                enr.DN = dn;
                bool flag = false;
                try
                {
                    flag = Device.Operate.SetUserName(enr);
                }
                catch (Exception ex)
                {
                    Utils.ShowMessage(ex.Message, MessageBoxIcon.Error);
                    flag = false;
                }
                if (flag)
                {
                    int prograss = (int)(f * i);
                    message = string.Format(Messages.DeviceWroteUsername, din, username, dn);
                    setUsernameWorker.ReportProgress(prograss, message);
                    j++;
                }
                i++;
            }
            e.Result = j;
        }

        private void setUsernameWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            umsToolStripProgressBar.Value = e.ProgressPercentage;
            umsToolStripStatusLabel.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Nothing is redrawn, because only device-side names change.
        /// </summary>
        private void setUsernameWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateCompleted();
        }

        private void getAttRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceOperateStart();
            LastOperateUserCard = CurrentUserCard;
            getAttRecordWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Collects new attendance logs from every standby device in range. Devices for which
        /// Device.IsSB3000 is true are skipped. Each saved record increments j, which becomes the
        /// result.
        /// </summary>
        private void getAttRecordWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int deviceCount = Device.StandByDeviceCount;
            float f = 100 / deviceCount;
            int i = 0;
            int j = 0;
            string message = string.Empty;

            foreach (Device d in Device.Devices)
            {
                int dn = d.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                {
                    continue;
                }

                if (!d.StandBy || Device.IsSB3000(d))
                {
                    continue;
                }

                Device.SetOperateDevice(d);
                bool isOpen = Device.Operate.OpenDevice();
                if (isOpen)
                {
                    d.IsBusy = true;
                    // The new-log count is requested over the device's full date range. For
                    // devices matching IsSB2880, the count is replaced by 100 before reading.
                    List<DateTime> dtList = Utils.GetDateTimeList(ZDC2911Utils.DeviceMinDateValue, ZDC2911Utils.DeviceMaxDateValue);
                    DorroFen.Status status = Device.Operate.GetNewlyGeneralLogCountO(dtList);
                    LORVIRO.Att.Utils.ConvertNewlyAttendance(Device.OperateDevice.Status, status);
                    int attCount = Device.OperateDevice.Status.NewlyAttendance;

                    if (Device.IsSB2880(Device.OperateDevice))
                    {
                        attCount = 100;
                    }

                    if (attCount > 0)
                    {
                        Device.Operate.ReadGeneralLogData(dtList);
                        message = string.Format(Messages.GetDataCount, attCount);
                        // 20% of the device's share is reported after the read command. The
                        // remaining 80% is spread over the records. Worked example: f = 50, i = 0,
                        // 100 records, record 50 gives 10 + 0.5 × 40 = 30.
                        getAttRecordWorker.ReportProgress((int)(f * i + f * 0.2), message);

                        int j2 = 0;

                        bool isGood = true;
                        // Records are pulled one at a time until the device returns false. Each
                        // one is stamped with the same collection time as its last update and
                        // saved.
                        while (isGood)
                        {
                            DorroFen.Record record = new DorroFen.Record();
                            isGood = Device.Operate.GetGeneralLogDataO(record);
                            if (isGood)
                            {
                                System.DateTime now = System.DateTime.Now;

                                Entity.AttRecord rec = new Entity.AttRecord();
                                LORVIRO.Att.Utils.Convert(rec, record);
                                rec.CollectDate = now;
                                rec.LastUpdatedDate = now;

                                rec.Save();

                                j2++;
                                j++;

                                int progress = (int)(f * i + f * 0.2 + (float)j2 / (float)attCount * f * 0.8);

                                message = Messages.SavedRecord;
                                message = string.Format(message, rec.DIN, LORVIRO.Res.Att.ResourceManager.GetString(rec.AttTypeId), rec.Clock);
                                getAttRecordWorker.ReportProgress(progress, message);
                            }
                        }
                        // The device's new-attendance counter is reset once its logs have been
                        // stored.
                        Device.OperateDevice.Status.NewlyAttendance = 0;
                    }
                    i++;
                    Device.Operate.CloseDevice();
                    d.IsOnline = true;
                }
            }
            e.Result = j;
        }

        private void getAttRecordWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            umsToolStripProgressBar.Value = e.ProgressPercentage;
            umsToolStripStatusLabel.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Cards are redrawn only when at least one record was saved and card view is active.
        /// </summary>
        private void getAttRecordWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateCompleted();
            int count = (int)e.Result;
            if (count > 0 && UserSettings.Instance.UserCardView)
            {
                RefreshUserCards();
            }
        }

        /// <summary>
        /// Double-clicking empty space in the card area opens a blank new-user editor.
        /// </summary>
        private void umsMainFlowLayoutPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            NewUserCmd();
        }

        private void setEnrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceOperateStart();
            LastOperateUserCard = CurrentUserCard;
            setEnrollWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The user comes from the snapshotted card when there is one, otherwise from CurrentUser.
        /// Every device in the operable DN range is tried.
        /// </summary>
        private void setEnrollWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int deviceCount = Device.StandByDeviceCount;
            float f = 100 / deviceCount;

            int i = 0;
            int j = 0;
            string message = string.Empty;

            User user = LastOperateUserCard == null ? CurrentUser : LastOperateUserCard.User;
            foreach (Device d in Device.Devices)
            {
                int dn = d.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                Device.SetOperateDevice(d);
                bool isOpen = Device.Operate.OpenDevice();
                bool isICCard = DorroFen.Device.SupportICCard(Device.Operate);
                if (isOpen)
                {
                    d.IsBusy = true;
                    int m = 1;
                    int k = 1;

                    List<DorroFen.Enroll> enrolls = new List<DorroFen.Enroll>();
                    StringBuilder sb = new StringBuilder();
                    // Every stored enrollment is converted with the device's card support and the
                    // user's details, then tagged with this DN. The summary text names
                    // fingerprints below 10, the password at 10, and cards above that.
                    foreach (Entity.Enroll eenroll in user.Enrolls)
                    {
                        DorroFen.Enroll enroll = new DorroFen.Enroll();
                        LORVIRO.Att.Utils.Convert(enroll, eenroll, isICCard);
                        LORVIRO.Att.Utils.Convert(enroll, user);

                        enroll.DN = dn;
                        enrolls.Add(enroll);

                        if (enroll.BackupNumber < 10)
                        {
                            sb.Append(string.Format(Messages.Fingerprint, enroll.BackupNumber)).Append("，");
                        }
                        else if (10 == enroll.BackupNumber)
                        {
                            sb.Append(Messages.Password).Append("，");
                        }
                        else
                        {
                            sb.Append(string.Format(Messages.Card, enroll.Password)).Append("，");
                        }
                    }
                    // When the setting allows it, a user with no enrollments is still written,
                    // using a default enrollment filled by Convert.
                    if (Entity.UserSettings.Instance.IsWriteUserWithNoEnroll && user.Enrolls.Count == 0)
                    {
                        DorroFen.Enroll enroll = new DorroFen.Enroll();
                        LORVIRO.Att.Utils.Convert(enroll);
                        LORVIRO.Att.Utils.Convert(enroll, user);
                        enroll.DN = dn;
                        enrolls.Add(enroll);
                    }
                    // All of the user's enrollments go to the device in one SetEnrollO call, and
                    // one message is reported per device. Since m and k are both 1, the bar
                    // reaches f × (i + 1).
                    if (enrolls.Count > 0)
                    {
                        bool isGood = Device.Operate.SetEnrollO(enrolls);
                        if (isGood)
                        {
                            j++;
                            message = string.Format(Messages.DeviceWroteUserEnroll, dn, user.DIN) + "，" + sb.ToString() + Messages.OperateSuccess;
                            j++;
                        }
                        else
                        {
                            message = string.Format(Messages.DeviceWroteUserEnroll, dn, user.DIN) + "，" + sb.ToString() + Messages.OperateFailure;
                        }

                        int progress = (int)(f * i + (float)m / (float)k * f);
                        setEnrollWorker.ReportProgress(progress, message);
                        m++;
                    }

                }
                i++;
                LORVIRO.Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                Device.Operate.CloseDevice();
                d.IsOnline = true;
            }
            e.Result = j;
        }

        /// <summary>
        /// Values above the bar's maximum are not assigned, because ProgressBar.Value throws when
        /// given a value above Maximum. The message is still shown.
        /// </summary>
        private void setEnrollWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage <= umsToolStripProgressBar.Maximum)
                umsToolStripProgressBar.Value = e.ProgressPercentage;
            umsToolStripStatusLabel.Text = e.UserState.ToString();
        }

        private void setEnrollWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateCompleted();
        }

        /// <summary>
        /// _attDate is the day the cards show records for. It starts at today's midnight and
        /// follows the day picker.
        /// </summary>
        DateTime _attDate = DateTime.Now.Date;

        /// <summary>
        /// Changing the day redraws the cached cards with the records of the new day.
        /// </summary>
        private void attDayPicker_ValueChanged(object sender, EventArgs e)
        {
            _attDate = attDayPicker.Value;
            RefreshUserCards();
        }

        /// <summary>
        /// When attendance display is on, that day's records and leave entries are reloaded and
        /// reassigned to every cached card, including cards on other pages. Otherwise each card is
        /// only redrawn with the data it already holds.
        /// </summary>
        void RefreshUserCards()
        {
            List<AttRecord> attRecords = new List<AttRecord>();
            List<AttLeaveRecord> attLeaveRecords = new List<AttLeaveRecord>();
            if (UserSettings.Instance.ShowAttRecordInUserCard)
            {
                attRecords = AttRecord.GetAttRecords(_attDate);
                attLeaveRecords = AttLeaveRecord.GetAttLeaveRecords(_attDate);
            }
            if (UserCards != null)
            {
                foreach (UserCard card in UserCards)
                {
                    if (UserSettings.Instance.ShowAttRecordInUserCard)
                    {
                        card.AttDate = _attDate;
                        card.AttLeaveRecords = FindUserAttLeaveRecords(attLeaveRecords, card.User.UID);
                        card.AttRecords = FindUserAttRecords(attRecords, card.User.DIN);
                    }
                    card.RefreshUserCard();
                }
            }
        }

        /// <summary>
        /// Shared progress handler for the get-all-enrollments, set-all-names and
        /// set-all-enrollments workers. It shows the percentage and the message.
        /// </summary>
        private void DeviceOperateWorker_ProressChanged(object sender, ProgressChangedEventArgs e)
        {
            umsToolStripProgressBar.Value = e.ProgressPercentage;
            umsToolStripStatusLabel.Text = e.UserState.ToString();
        }

        /// <summary>
        /// The background menu's device items follow the same standby check as the card menu.
        /// </summary>
        private void umsMainContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            SetDeviceOpserateMenuStatus();
        }

        private void getAllEnrollsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceOperateStart();
            getAllEnrollsWorker.RunWorkerAsync();
        }

        /// <summary>
        /// For each standby device in range that reports users or managers, the full list of
        /// enrollment entries is read first. Each entry is then requested individually to fetch its
        /// complete data. j counts users whose data was fetched.
        /// </summary>
        private void getAllEnrollsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int deviceCount = Device.StandByDeviceCount;
            float f = 100 / deviceCount;
            int i = 0;
            int j = 0;
            string message = string.Empty;
            DeviceOperateResult rs = new DeviceOperateResult();
            List<DorroFen.Enroll> enrolls = new List<DorroFen.Enroll>();
            foreach (Device d in Device.Devices)
            {
                int dn = d.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                if (!d.StandBy)
                {
                    continue;
                }
                Device.SetOperateDevice(d);
                bool isOpen = Device.Operate.OpenDevice();
                bool isICCard = DorroFen.Device.SupportICCard(Device.Operate);
                if (isOpen)
                {
                    d.IsBusy = true;
                    LORVIRO.Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                    if (Device.OperateDevice.Status.Users + Device.OperateDevice.Status.Managers > 0)
                    {
                        List<DorroFen.Enroll> dEnrolls = Device.Operate.GetAllEnrollO();
                        int c = dEnrolls.Count;

                        if (c > 0)
                        {
                            message = string.Format(Messages.GetDataCount, c);
                            // 20% of the device's share is reported after the list is read, and
                            // the remaining 80% over its entries. For example, f = 100, i = 0, 4
                            // entries and entry 2 give 20 + 0.5 × 80 = 60.
                            getAllEnrollsWorker.ReportProgress((int)(f * i + f * 0.2), message);

                            int j2 = 1;

                            foreach (DorroFen.Enroll enroll in dEnrolls)
                            {
                                List<DorroFen.Enroll> enros = new List<DorroFen.Enroll>();
                                enros.Add(enroll);
                                bool flag = Device.Operate.GetEnrollO(ref enros);

                                if (flag)
                                {
                                    foreach (DorroFen.Enroll enro in enros)
                                    {
                                        Entity.Enroll eenroll = new Entity.Enroll();
                                        LORVIRO.Att.Utils.Convert(eenroll, enro, isICCard);
                                        eenroll.Save();

                                        ulong DIN = eenroll.DIN;
                                        int backupNumber = eenroll.BackupNumber;
                                        string password = eenroll.Password;

                                        // The backup number chooses the message, as in the
                                        // single-user fetch. Here the fingerprint message shows
                                        // the backup number itself.
                                        if (backupNumber == 10)
                                        {
                                            message = string.Format(Messages.SavedPasswordEnroll, dn, DIN);
                                        }
                                        else if (backupNumber == 11)
                                        {
                                            message = string.Format(Messages.SavedCardEnroll, dn, DIN, password);
                                        }
                                        else
                                        {
                                            message = string.Format(Messages.SavedFingerprintEnroll, dn, DIN, backupNumber);
                                        }

                                        int progress = (int)(f * i + f * 0.2 + (float)j2 / (float)c * f * 0.8);
                                        getAllEnrollsWorker.ReportProgress(progress, message);
                                    }
                                    // User info is saved from the first enrollment returned for
                                    // this entry.
                                    Utils.SaveUserInfo(enros[0]);
                                    j++;
                                    j2++;
                                }
                            }
                        }
                    }
                    i++;
                    Device.Operate.CloseDevice();
                    d.IsOnline = true;
                }
            }
            rs.TotalCount = j;
            rs.InnerData = enrolls;
            e.Result = rs;
        }

        /// <summary>
        /// The result object is unpacked. In card view the cards are refreshed so they show the new
        /// enrollment data.
        /// </summary>
        private void getAllEnrollsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateResult rs = (DeviceOperateResult)e.Result;
            List<DorroFen.Enroll> enrolls = (List<DorroFen.Enroll>)rs.InnerData;
            DeviceOperateCompleted();
            if (UserSettings.Instance.UserCardView)
            {
                RefreshUserCards();
            }
        }

        /// <summary>
        /// Which devices are written depends on how many devices exist. With none, a connect dialog
        /// supplies one. With one, it is opened here and a failed open leads to the device form
        /// instead. With several, a user with device rights picks them from a checked list. The
        /// shown Users list is passed to the worker.
        /// </summary>
        private void setUserNameToolStripButton_Click(object sender, EventArgs e)
        {
            operatorDevices = new List<Device>();
            int devCount = Device.Devices.Count;

            if (devCount == 0)
            {
                LORVIRO.DeviceForms.DeviceConnectForm devSettingsFrm = new LORVIRO.DeviceForms.DeviceConnectForm();
                devSettingsFrm.ShowDialog();
                operatorDevices.Add(devSettingsFrm.CurrentDevice);
                DeviceOperateStart();
                bgw_SetAllUserName.RunWorkerAsync(Users);
            }
            else if (1 == devCount)
            {
                Device device = Device.Devices[0];
                Device.SetOperateDevice(device);
                bool isOpen = Device.Operate.OpenDevice();
                if (!isOpen)
                {
                    Utils.ShowMessage(string.Format(Messages.DeviceConnectFailure, device.DN), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ShowDeviceForm();
                }
                else
                {
                    device.IsOnline = true;
                    operatorDevices.Add(device);
                    DeviceOperateStart();
                    bgw_SetAllUserName.RunWorkerAsync(Users);
                }
            }
            else
            {
                if (Guider.Operator != User.Administrator && !Guider.OperableResources.Contains(Resource.DmDeviceManage))
                {
                    Utils.ShowInsufficientPermissionsMessage();
                }
                else
                {
                    DeviceForm = new DeviceForm();
                    DeviceForm.Owner = this;
                    DeviceForm.ShowDialog();
                    operatorDevices = DeviceForm.GetCheckedListDeviceCollection();
                    DeviceForm = null;
                    DeviceOperateStart();
                    bgw_SetAllUserName.RunWorkerAsync(Users);
                }
            }
        }

        /// <summary>
        /// Writes every user's name to each device chosen by the caller, with no DN range or
        /// standby filtering. A single Enroll object is reused, with its name and DIN overwritten
        /// for each user.
        /// </summary>
        private void bgw_SetAllUserName_DoWork(object sender, DoWorkEventArgs e)
        {
            float f = 100 / operatorDevices.Count;
            int i = 0;
            int j = 0;
            string message = string.Empty;

            List<User> users = e.Argument as List<User>;
            float userCount = users.Count;
            if (userCount > 0F)
            {
                DorroFen.Enroll enr = new DorroFen.Enroll();
                foreach (Device d in operatorDevices)
                {
                    Device.SetOperateDevice(d);
                    Device.Operate.SetOperateModel();
                    bool isOpen = Device.Operate.OpenDevice();
                    int dn = d.DN;
                    enr.DN = dn;

                    if (isOpen)
                    {
                        d.IsBusy = true;
                        int eachInt = 1;

                        bool Result = false;

                        foreach (User user in users)
                        {
                            enr.UserName = user.UserName;
                            enr.DIN = user.DIN;

                            Result = Device.Operate.SetUserNameO(enr);
                            if (Result)
                            {
                                j++;
                                message = string.Format(Messages.DeviceWroteUsername, enr.DIN, enr.UserName, dn);
                                // Worked example: 2 devices give f = 50. On the second device (i =
                                // 1), user 2 of 4 reports 50 + (2/4) × 50 = 75. Failed users still
                                // advance eachInt, but they report nothing.
                                int progress = (int)(f * i + (float)eachInt / userCount * f);
                                bgw_SetAllUserName.ReportProgress(progress, message);
                            }
                            eachInt++;

                        }
                        i++;
                        Device.Operate.CloseDevice();
                        d.IsOnline = true;
                    }
                }
            }
            e.Result = j;
        }

        private void bgw_SetAllUserName_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateCompleted();
        }

        private void setAllUsernameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetAllUsernamesCommand();
        }

        /// <summary>
        /// The current Users list is handed to the worker as its argument, and the worker reads
        /// that instead of the field.
        /// </summary>
        void SetAllUsernamesCommand()
        {
            DeviceOperateStart();
            setAllUsernamesWorker.RunWorkerAsync(Users);
        }

        /// <summary>
        /// Same per-user name write as bgw_SetAllUserName, but over the standby devices in the
        /// operable DN range. f is based on StandByDeviceCount.
        /// </summary>
        private void setAllUsernamesWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int deviceCount = Device.StandByDeviceCount;
            float f = 100 / deviceCount;
            int i = 0;
            int j = 0;
            string message = string.Empty;

            List<User> users = e.Argument as List<User>;
            float userCount = users.Count;
            if (userCount > 0F)
            {
                DorroFen.Enroll enr = new DorroFen.Enroll();
                foreach (Device d in Device.Devices)
                {
                    int dn = d.DN;
                    if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                    {
                        continue;
                    }
                    if (!d.StandBy)
                    {
                        continue;
                    }
                    Device.SetOperateDevice(d);
                    Device.Operate.SetOperateModel();
                    bool isOpen = Device.Operate.OpenDevice();
                    enr.DN = dn;

                    if (isOpen)
                    {
                        d.IsBusy = true;
                        int eachInt = 1;

                        bool Result = false;

                        foreach (User user in users)
                        {
                            enr.UserName = user.UserName;
                            enr.DIN = user.DIN;

                            Result = Device.Operate.SetUserNameO(enr);
                            if (Result)
                            {
                                j++;
                                message = string.Format(Messages.DeviceWroteUsername, enr.DIN, enr.UserName, dn);
                                int progress = (int)(f * i + (float)eachInt / userCount * f);
                                setAllUsernamesWorker.ReportProgress(progress, message);
                            }
                            eachInt++;

                        }
                        i++;
                        Device.Operate.CloseDevice();
                        d.IsOnline = true;
                    }
                }
            }
            e.Result = j;
        }

        private void setAllUsernamesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateCompleted();
        }

        /// <summary>
        /// In list view with more than one selected item, Users is replaced by the selected users
        /// before the job starts. The field keeps that subset afterwards until it is next reloaded.
        /// </summary>
        private void setAllEnrollsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceOperateStart();
            if (UserSettings.Instance.UserListView && userListView.UserView.SelectedItems.Count > 1)
            {
                List<User> selecteds = new List<User>();
                foreach (ListViewItem item in userListView.UserView.SelectedItems)
                {
                    User user = User.GetUser(Int32.Parse(item.Name));
                    if (user != null)
                        selecteds.Add(user);
                }
                Users = selecteds;
            }
            setAllEnrollsWorker.RunWorkerAsync(Users);
        }

        /// <summary>
        /// Writes each user's enrollments, one SetEnrollO call per user, to each standby device in
        /// range. j counts successful user writes.
        /// </summary>
        private void setAllEnrollsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            int deviceCount = Device.StandByDeviceCount;
            float f = 100 / deviceCount;

            int i = 0;
            int j = 0;
            string message = string.Empty;
            DeviceOperateResult rs = new DeviceOperateResult();
            List<DorroFen.Enroll> enrolls = new List<DorroFen.Enroll>();

            List<User> users = e.Argument as List<User>;
            float userCount = 0F;
            foreach (Device d in Device.Devices)
            {
                int dn = d.DN;
                if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                {
                    continue;
                }
                if (!d.StandBy)
                {
                    continue;
                }
                Device.SetOperateDevice(d);
                bool isOpen = Device.Operate.OpenDevice();
                bool isICCard = DorroFen.Device.SupportICCard(Device.Operate);
                if (isOpen)
                {
                    d.IsBusy = true;
                    int eachInt = 1;

                    bool isGood = false;
                    userCount = users.Count;

                    foreach (User user in users)
                    {
                        List<DorroFen.Enroll> enrolls2 = new List<DorroFen.Enroll>();

                        StringBuilder sb = new StringBuilder();
                        foreach (Entity.Enroll eenroll in user.Enrolls)
                        {
                            DorroFen.Enroll enroll = new DorroFen.Enroll();
                            LORVIRO.Att.Utils.Convert(enroll, eenroll, isICCard);
                            LORVIRO.Att.Utils.Convert(enroll, user);
                            enroll.DN = dn;
                            enrolls2.Add(enroll);

                            if (enroll.BackupNumber < 10)
                            {
                                sb.Append(string.Format(Messages.Fingerprint, enroll.BackupNumber)).Append("，");
                            }
                            else if (10 == enroll.BackupNumber)
                            {
                                sb.Append(Messages.Password).Append("，");
                            }
                            else
                            {
                                sb.Append(string.Format(Messages.Card, enroll.Password)).Append("，");
                            }
                        }
                        // As in the single-user write, a user without enrollments gets a default
                        // one only when the setting allows it. A user left with nothing to write
                        // is skipped without a message.
                        if (UserSettings.Instance.IsWriteUserWithNoEnroll && user.Enrolls.Count == 0)
                        {
                            DorroFen.Enroll enroll = new DorroFen.Enroll();
                            LORVIRO.Att.Utils.Convert(enroll);
                            LORVIRO.Att.Utils.Convert(enroll, user);
                            enroll.DN = dn;
                            enrolls2.Add(enroll);
                        }
                        if (enrolls2.Count > 0)
                        {
                            isGood = Device.Operate.SetEnrollO(enrolls2);
                            if (isGood)
                            {
                                j++;
                                message = string.Format(Messages.DeviceWroteUserEnroll, dn, user.DIN) + "，" + sb.ToString() + Messages.OperateSuccess;
                            }
                            else
                            {
                                message = string.Format(Messages.DeviceWroteUserEnroll, dn, user.DIN) + "，" + sb.ToString() + Messages.OperateFailure;
                            }

                            // eachInt advances only for users who had something to write. For
                            // example, f = 50, i = 0, 4 users and the second written user give 0 +
                            // (2/4) × 50 = 25.
                            int progress = (int)(f * i + (float)eachInt / userCount * f);
                            setAllEnrollsWorker.ReportProgress(progress, message);
                            eachInt++;
                        }
                    }


                }
                i++;
                LORVIRO.Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                Device.Operate.CloseDevice();
                d.IsOnline = true;
            }
            rs.TotalCount = j;
            rs.InnerData = enrolls;
            e.Result = rs;
        }

        /// <summary>
        /// Unpacks the result object and then runs the common completion.
        /// </summary>
        private void setAllEnrollsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DeviceOperateResult rs = (DeviceOperateResult)e.Result;
            List<DorroFen.Enroll> enrolls = (List<DorroFen.Enroll>)rs.InnerData;
            DeviceOperateCompleted();
        }

        /// <summary>
        /// Clicking empty card space gives the panel keyboard focus.
        /// </summary>
        private void umsMainFlowLayoutPanel_Click(object sender, EventArgs e)
        {
            umsMainFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// The owner window is resolved once and cached. The `as` cast gives null when the owner is
        /// not a Guider.
        /// </summary>
        private Guider MainGuider
        {
            get
            {
                if (_mainGuider == null)
                {
                    _mainGuider = GetGuider(this) as Guider;
                }
                return _mainGuider;
            }
        }

        /// <summary>
        /// The argument is ignored; the form's Owner is returned.
        /// </summary>
        private Control GetGuider(Control ctl)
        {
            return Owner;
        }

        /// <summary>
        /// After confirming with the user's name, the deletion runs synchronously on the UI thread
        /// between the start and completion calls, so the window waits for every device.
        /// </summary>
        private void delEnrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = Utils.ShowMessage(string.Format(Messages.DeleteUserEnrolls, CurrentUser.UserName), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.OK)
            {
                DeviceOperateStart();
                LastOperateUserCard = CurrentUserCard;
                DelEnrollSync(CurrentUser.Enrolls);
                DeviceOperateCompleted();
            }
        }

        /// <summary>
        /// Nothing is sent when the user has no stored enrollments. Otherwise a delete by the
        /// user's DIN goes to each standby device in range, and the device status is reloaded after
        /// each success. The locally stored enrollments are not changed here.
        /// </summary>
        private void DelEnrollSync(List<Entity.Enroll> enrolls)
        {
            float count = enrolls.Count;
            if (count > 0)
            {
                DorroFen.Enroll enroll = new DorroFen.Enroll();
                enroll.DIN = CurrentUser.DIN;
                foreach (Device d in Device.Devices)
                {
                    int dn = d.DN;
                    if (dn < Guider.OperableDeviceStartDN || dn > Guider.OperableDeviceEndDN)
                    {
                        continue;
                    }
                    if (!d.StandBy)
                    {
                        continue;
                    }
                    Device.SetOperateDevice(d);
                    bool isOpen = Device.Operate.OpenDevice();
                    if (isOpen)
                    {
                        d.IsBusy = true;
                        if (Device.Operate.DelEnroll(enroll, true)) //Overwrite paramater setting as true
                            LORVIRO.Att.Utils.Convert(Device.OperateDevice.Status, Device.Operate.GetStatusO());
                        Device.Operate.CloseDevice();
                        d.IsOnline = true;
                    }
                }
            }
        }

        private void UserManagementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the program's own Application.Exit closes this form. Any other closing is
            // cancelled and Return() takes over, so the handlers on the static User, Dept,
            // ImageBin and Device events stay attached.
            if (e.CloseReason == CloseReason.ApplicationExitCall) return;
            e.Cancel = true;
            Return();
        }

        /// <summary>
        /// KeyPreview is on, so F5 reaches the form from any child control and rebuilds the user
        /// view.
        /// </summary>
        private void UserManagementForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                RefreshUms();
            }
            if (e.KeyCode == Keys.Delete)
            {
            }
        }

        /// <summary>
        /// The static user cache is cleared before the rebuild. The department cache is cleared
        /// before the tree is rebound. Rebinding the tree selects its first node, which binds users
        /// once more.
        /// </summary>
        private void refreshToolStripButton_Click(object sender, EventArgs e)
        {
            User.AllUsers = null;
            RefreshUms();
            Dept.Depts = null;
            BindDeptTree();
        }

        /// <summary>
        /// Clearing both fields makes BindUsers reload Users from CurrentDept and rebuild every
        /// card.
        /// </summary>
        void RefreshUms()
        {
            UserCards = null;
            Users = null;
            BindUsers();
        }

        /// <summary>
        /// The two card detail items toggle by hand and are kept opposite, so unchecking records
        /// checks shifts and the reverse. The new flags are saved and the cards redrawn.
        /// </summary>
        private void UserCardView_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings UserSettings = UserSettings.Instance;
            ToolStripMenuItem operationMenuButton = sender as ToolStripMenuItem;
            operationMenuButton.Checked = !operationMenuButton.Checked;
            if (operationMenuButton == showAttRecordInUserCardToolStripMenuItem)
            {
                showShiftInUserCardToolStripMenuItem.Checked = !operationMenuButton.Checked;
            }
            else if (operationMenuButton == showShiftInUserCardToolStripMenuItem)
            {
                showAttRecordInUserCardToolStripMenuItem.Checked = !operationMenuButton.Checked;
            }
            UserSettings.ShowAttRecordInUserCard = showAttRecordInUserCardToolStripMenuItem.Checked;
            UserSettings.ShowShifInUserCard = showShiftInUserCardToolStripMenuItem.Checked;
            RefreshUserCards();
        }

        /// <summary>
        /// Clicking the main part of the view button opens its menu, the same as clicking its
        /// arrow.
        /// </summary>
        private void viewToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            (sender as ToolStripSplitButton).ShowDropDown();
        }

        /// <summary>
        /// The card and list items are kept opposite in the same way. The menu is closed, the flags
        /// are saved, and the snapshotted card is dropped because its view may be discarded.
        /// BindUsers then swaps in the chosen view.
        /// </summary>
        private void UserView_CheckedChanged(object sender, EventArgs e)
        {
            UserSettings UserSettings = UserSettings.Instance;
            ToolStripMenuItem operationMenuButton = sender as ToolStripMenuItem;
            operationMenuButton.Checked = !operationMenuButton.Checked;
            if (operationMenuButton == userCardViewToolStripMenuItem)
            {
                userListViewToolStripMenuItem.Checked = !operationMenuButton.Checked;
            }
            else if (operationMenuButton == userListViewToolStripMenuItem)
            {
                userCardViewToolStripMenuItem.Checked = !operationMenuButton.Checked;
            }
            viewToolStripSplitButton.HideDropDown();
            UserSettings.UserCardView = userCardViewToolStripMenuItem.Checked;
            UserSettings.UserListView = userListViewToolStripMenuItem.Checked;
            SetViewTypeStatus();
            LastOperateUserCard = null;
            BindUsers();
        }

        /// <summary>
        /// User_Changed is detached while the batch editor is shown. RefreshUms then rebuilds the
        /// view once.
        /// </summary>
        private void multiEditorToolStripButton_Click(object sender, EventArgs e)
        {
            User.Changed -= new EventHandler(User_Changed);
            ShowMultiEditorForm();
            User.Changed += new EventHandler(User_Changed);
            RefreshUms();
        }

        /// <summary>
        /// In list view the editor receives the selected users. In card view EditUsers is left
        /// unset.
        /// </summary>
        private void ShowMultiEditorForm()
        {
            MultiEditorForm multiEditorForm = new MultiEditorForm();
            if (UserSettings.Instance.UserListView)
            {
                List<User> selecteds = new List<User>();
                foreach (ListViewItem item in userListView.UserView.SelectedItems)
                {
                    User user = User.GetUser(Int32.Parse(item.Name));
                    selecteds.Add(user);
                }
                multiEditorForm.EditUsers = selecteds;
            }
            multiEditorForm.Show();
        }

        /// <summary>
        /// The Tag holds the button's state. "Cancel" means a query is active and the cancel icon
        /// is shown; pressing it switches to "Search", which clears the query. Callers set Tag to
        /// "Search" before calling in, so the toggle lands on "Cancel" and QueryUser runs the
        /// search.
        /// </summary>
        private void queryToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            if (queryToolStripSplitButton.Tag.ToString() == "Cancel")
            {
                queryToolStripSplitButton.Tag = "Search";
                queryToolStripSplitButton.Image = Images.Search_16;
            }
            else
            {
                queryToolStripSplitButton.Tag = "Cancel";
                queryToolStripSplitButton.Image = Images.Cancel_16_2;
            }
            QueryUser();
        }

        /// <summary>
        /// In the "Search" state the box is emptied and the whole department is restored. Otherwise
        /// the trimmed text is searched, and an empty text leaves the list as it is.
        /// </summary>
        void QueryUser()
        {
            if (queryToolStripSplitButton.Tag.ToString() == "Search")
            {
                queryTextToolStripTextBox.Text = string.Empty;
                AllUsers = CurrentDept.AllUsers;
            }
            else
            {
                string q = queryTextToolStripTextBox.Text.Trim();
                if (string.IsNullOrEmpty(q))
                {
                    return;
                }

                // The search field comes from the checked menu item: 1 for name, 2 for PIN, 3 for
                // DIN, and 0 when none is checked.
                int type = 0;
                if (userNameToolStripMenuItem.Checked)
                {
                    type = 1;
                }
                else if (userPinToolStripMenuItem.Checked)
                {
                    type = 2;
                }
                else if (userDinToolStripMenuItem.Checked)
                {
                    type = 3;
                }

                // When FormatQueryStrings returns text, a wildcard search runs if it recorded
                // wildcard positions, and the pinyin search runs otherwise. When it returns empty,
                // the raw text is searched by the chosen field.
                LORVIRO.Att.QueryUser qu = new LORVIRO.Att.QueryUser();
                string s = qu.FormatQueryStrings(q);
                if (s != string.Empty)
                {
                    if (qu.WildcardIndex.Count != 0)
                    {
                        qu.WildcardQueryUser(qu.WildcardIndex, s);
                    }
                    else
                    {
                        qu.PinYinyQueryUser(s);
                    }
                }
                else
                {
                    qu.NotPinYinyQueryUser(q, type);
                }
                // Found users replace AllUsers, so toggling the departed-staff view afterwards
                // filters the search result rather than the department.
                AllUsers = qu.FoundUsers;
            }
            Users = Att.Utils.FilterUsers(AllUsers, IsLockOut);
            BindUsers();
        }

        /// <summary>
        /// The query menu behaves like a radio group. Every item except the separator is unchecked,
        /// including the advanced item, and then the clicked item is toggled, so clicking a checked
        /// item leaves none checked. The skip depends on the separator's Name, because any other
        /// item is cast to ToolStripMenuItem.
        /// </summary>
        private void userQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool b = (sender as ToolStripMenuItem).Checked;
            for (int i = 0; i < queryToolStripSplitButton.DropDownItems.Count; i++)
            {
                if (queryToolStripSplitButton.DropDownItems[i].Name != "toolStripSeparator")
                {
                    ToolStripMenuItem menu = (ToolStripMenuItem)queryToolStripSplitButton.DropDownItems[i];
                    menu.Checked = false;
                }
            }
            (sender as ToolStripMenuItem).Checked = !b;

            // When text is present, the query reruns with the newly chosen field.
            if (queryTextToolStripTextBox.Text.Trim().Length > 0)
            {
                queryToolStripSplitButton.Tag = "Search";
                queryToolStripSplitButton_ButtonClick(null, null);
            }
        }

        /// <summary>
        /// Pressing Enter (character 13) runs the query at once, without waiting for the typing
        /// timer.
        /// </summary>
        private void queryTextToolStripTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(13))
            {
                queryToolStripSplitButton.Tag = "Search";
                queryToolStripSplitButton_ButtonClick(null, null);
            }
        }

        /// <summary>
        /// User_Changed and User_Added are detached while the modal import dialog runs. Afterwards
        /// the tree is rebound, and the view is rebuilt when the user count has dropped.
        /// </summary>
        private void importDataToolStripButton_Click(object sender, EventArgs e)
        {
            int count = User.Users.Count;
            User.Changed -= new EventHandler(User_Changed);
            User.Added -= new EventHandler(User_Added);
            ShowImportUsersDataForm();
            User.Changed += new EventHandler(User_Changed);
            User.Added += new EventHandler(User_Added);
            BindDeptTree();
            if (count > User.Users.Count)
                RefreshUms();
        }

        private void ShowImportUsersDataForm()
        {
            ImportUsersDataForm importUsersDataForm = new ImportUsersDataForm();
            importUsersDataForm.Owner = this;
            importUsersDataForm.ShowDialog();
        }

        /// <summary>
        /// The split button and its Excel item both export to Excel. That item is hidden for the
        /// duration of the call and then restored.
        /// </summary>
        private void exportDataToolStripButton_Click(object sender, EventArgs e)
        {
            exportDataToolStripSplitButton.DropDownItems[0].Visible = false;
            Export(false);
            exportDataToolStripSplitButton.DropDownItems[0].Visible = true;
        }

        /// <summary>
        /// Passing true preselects the text filter. The name is adjusted for the chosen filter:
        /// without ".XLS", the last four characters are replaced, so "users.dat" becomes
        /// "users.xls". A name containing "TXT" goes to the text writer; any other goes to Excel
        /// with the dialog's original name.
        /// </summary>
        private void Export(bool isTxt)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (isTxt)
                saveFileDialog.FilterIndex = 2;
            bool a = SaveDialog(saveFileDialog);

            bool flag = false;
            string filename = saveFileDialog.FileName;
            if (saveFileDialog.FilterIndex == 1)
            {
                if (!filename.ToUpper().Contains(".XLS"))
                    filename = filename.Substring(0, filename.Length - 4) + ".xls";
            }
            else
            {
                if (!filename.ToUpper().Contains(".TXT"))
                    filename = filename.Substring(0, filename.Length - 4) + ".txt";
            }


            if (a)
            {
                if (filename.ToUpper().Contains("TXT"))
                {
                    flag = ExportToTxt(filename);
                }
                else
                {
                    flag = Utils.UserExcelExport(Users, saveFileDialog.FileName);
                }
                // After a successful export the user may choose to open the dialog's file with its
                // associated program.
                if (flag)
                {
                    DialogResult dr = Utils.ShowMessage(Messages.ExportSuccess, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.OK)
                    {
                        Process.Start(saveFileDialog.FileName);
                    }
                    else
                    {
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Produces the 16 column values in the same order as the text export header. The card
        /// number comes from the first enrollment with backup number 11, and is written in hex when
        /// the system setting asks for it.
        /// </summary>
        private ArrayList GetRecordsInfo(User user)
        {
            ArrayList list = new ArrayList();
            List<Entity.Enroll> enrolls = user.Enrolls;
            Weekend weekend = Weekend.GetWeekend(user.WeekendId);
            AttRuleList ruleList = AttRuleList.GetRuleList(user.RuleId);

            string cardNumber = string.Empty;
            foreach (Entity.Enroll enroll in enrolls)
            {
                if (enroll.BackupNumber == 11)
                {
                    cardNumber = enroll.Password;
                    break;
                }
            }
            if (!string.IsNullOrEmpty(cardNumber) && SysSettings.Instance.HexCardNo) cardNumber = Utils.DecToHex(cardNumber);
            string attTypeName = Utils.GetDefaultAttTypeValueName(user.AttId);
            string weekendName = weekend == null ? string.Empty : weekend.Name;
            string sex = Labels.Male;
            // Only "F", in any case, gives the female label. Every other value, including an empty
            // one, gives male.
            if (user.Sex.Equals("F", StringComparison.OrdinalIgnoreCase)) sex = Labels.Female;
            string registerDate = user.RegisterDate.ToShortDateString();
            string birthday = user.Birthday.ToShortDateString();
            list.AddRange(new object[] { user.Dept.Name, user.UserName, user.PIN, user.DIN, cardNumber, ruleList.Name, attTypeName, weekendName, sex, registerDate, user.Title, birthday, user.IDNumber, user.PhoneNumber, user.Email, user.HomeAddress });
            return list;
        }

        /// <summary>
        /// Writes the header first, replacing any existing file. Each shown user is then appended
        /// as one line, with a tab after every value, so each line ends with a tab. Any exception
        /// is shown in a box and the method returns false.
        /// </summary>
        private bool ExportToTxt(string filename)
        {
            bool flag = false;
            try
            {
                string uril = Labels.Dept.Replace(".", string.Empty) + "\t" + Labels.Username + "\t" + Labels.PIN + "\t" + Labels.DIN + "\t" + Labels.CardNumber.Replace(".", string.Empty) + "\t" + Labels.AttRule + "\t" + Labels.DefaultAttTypeValue.Replace(".", string.Empty) + "\t" + Labels.DefaultWeekend + "\t" + Labels.Sex + "\t" + Labels.RegisterDate + "\t" + Labels.Title + "\t" + Labels.Birthday + "\t" + Labels.IDNumber.Replace(".", string.Empty) + "\t" + Labels.Phone + "\tEmail\t" + Labels.HomeAddress;
                uril += Environment.NewLine;
                File.WriteAllText(filename, uril);
                for (int j = 0; j < Users.Count; j++)
                {
                    string str = string.Empty;
                    ArrayList list = new ArrayList();
                    list = GetRecordsInfo(Users[j]);
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].ToString() != string.Empty)
                        {
                            str = str + list[i].ToString() + "\t";
                        }
                        else
                        {
                            str = str + string.Empty + "\t";
                        }
                    }
                    str += Environment.NewLine;
                    File.AppendAllText(filename, str);
                }
                flag = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            return flag;
        }

        /// <summary>
        /// The default file name is the user-information label, an underscore, and the current time
        /// in yyyyMMddHHmm form. The filter offers Excel first and text second.
        /// </summary>
        private bool SaveDialog(SaveFileDialog saveFileDialog)
        {
            string str = "";
            string title = string.Format("{0}_{1}", Labels.UserInformation, DateTime.Now.ToString("yyyyMMddHHmm"));

            saveFileDialog.Filter = "Excel files (*.xls) |*.xls |Text files(*.txt)|*.txt";
            saveFileDialog.FileName = title;
            str = saveFileDialog.FileName;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// The Text item is hidden during its own export and shown again afterwards.
        /// </summary>
        private void exportTxtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            exportDataToolStripSplitButton.DropDownItems[1].Visible = false;
            Export(true);
            exportDataToolStripSplitButton.DropDownItems[1].Visible = true;
        }

        /// <summary>
        /// Toggles the departed-staff view. In that view Delete is enabled, editing and device
        /// items are hidden, the background menu is removed, and the lock-out item becomes Resume.
        /// The current AllUsers is then refiltered and bound.
        /// </summary>
        private void staffDemissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem operationMenuButton = sender as ToolStripMenuItem;
            operationMenuButton.Checked = !operationMenuButton.Checked;
            IsLockOut = operationMenuButton.Checked;
            userListView.IsLockOut = IsLockOut;
            userDelToolStripMenuItem.Enabled = IsLockOut;
            userEditToolStripMenuItem.Visible = !IsLockOut;
            userNewToolStripMenuItem.Visible = !IsLockOut;
            userNameToolStripMenuItem.Visible = !IsLockOut;
            getEnrollToolStripMenuItem.Visible = !IsLockOut;
            getNewlyRecordsToolStripMenuItem.Visible = !IsLockOut;
            setUsernameToolStripMenuItem.Visible = !IsLockOut;
            getAttRecordToolStripMenuItem.Visible = !IsLockOut;
            setEnrollToolStripMenuItem.Visible = !IsLockOut;
            getAllEnrollsToolStripMenuItem1.Visible = !IsLockOut;
            setAllEnrollsToolStripMenuItem1.Visible = !IsLockOut;
            setAllUsernameToolStripMenuItem1.Visible = !IsLockOut;
            getAllEnrollsToolStripMenuItem.Visible = !IsLockOut;
            setAllEnrollsToolStripMenuItem.Visible = !IsLockOut;
            setAllUsernameToolStripMenuItem.Visible = !IsLockOut;
            userCardToolStripSeparator1.Visible = !IsLockOut;
            setAllUsernameToolStripMenuItem.Visible = !IsLockOut;
            toolStripSeparator1.Visible = !IsLockOut;
            toolStripSeparator2.Visible = !IsLockOut;

            //menu contaner
            if (IsLockOut)
            {
                umsMainFlowLayoutPanel.ContextMenuStrip = null;
            }
            else
            {
                umsMainFlowLayoutPanel.ContextMenuStrip = umsMainContextMenuStrip;
            }

            if (IsLockOut) leaveOfficeToolStripMenuItem.Text = Labels.Resume;
            else leaveOfficeToolStripMenuItem.Text = Labels.LeaveOffice;

            Users = Att.Utils.FilterUsers(AllUsers, IsLockOut);

            BindUsers();
        }

        /// <summary>
        /// In the departed-staff view, resuming needs no confirmation; otherwise departure is
        /// confirmed first. IsLockedOut is set to the opposite of the current view, so users move
        /// between the two views. List view applies this to every selected item, and card view to
        /// CurrentUser.
        /// </summary>
        private void leaveOfficeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isLeaveOffice = IsLockOut || Utils.ShowMessage(Labels.DemissionTip, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
            if (isLeaveOffice)
            {
                if (UserSettings.Instance.UserListView)
                {
                    if (userListView.UserView.SelectedItems.Count < 1)
                    {
                        return;
                    }
                    foreach (ListViewItem item in userListView.UserView.SelectedItems)
                    {
                        User user = User.GetUser(int.Parse(item.Name));
                        if (user != null)
                        {
                            user.IsLockedOut = !IsLockOut;
                            CurrentUser.IsNew = false;
                            user.Save();
                        }
                    }
                }
                else
                {
                    CurrentUser.IsLockedOut = !IsLockOut;
                    CurrentUser.IsNew = false;
                    CurrentUser.Save();
                }

                // Reloading from the department drops the changed users from the current filtered
                // view.
                AllUsers = CurrentDept.AllUsers;
                Users = Att.Utils.FilterUsers(AllUsers, IsLockOut);

                BindUsers();
            }
        }

        /// <summary>
        /// A non-empty selection from the modal advanced form is bound as it is, without the
        /// lock-out filter or PIN sort.
        /// </summary>
        private void advanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectUserAdvanceForm suaf = new SelectUserAdvanceForm();
            suaf.ShowDialog();
            if (suaf.SelectedUsers.Count > 0)
            {
                Users = suaf.SelectedUsers;
                BindUsers();
            }
        }

        /// <summary>
        /// Typing is debounced. The timer is created on the first keystroke, and every later
        /// keystroke stops and restarts it, so the query runs 800 ms after the last change.
        /// </summary>
        private void queryTextToolStripTextBox_TextChanged(object sender, EventArgs e)
        {
            if (queryTimer == null)
            {
                queryTimer = new System.Windows.Forms.Timer();
                queryTimer.Interval = 800;
                queryTimer.Enabled = true;
                queryTimer.Tick += new EventHandler(queryTimer_Tick);
            }
            if (queryTimer.Enabled)
            {
                queryTimer.Enabled = false;
                queryTimer.Stop();
                queryTimer.Enabled = true;
                queryTimer.Start();
            }
            else
            {
                queryTimer.Enabled = true;
                queryTimer.Start();
            }
        }

        System.Windows.Forms.Timer queryTimer = null;

        /// <summary>
        /// The timer stops itself after one tick. Empty text does nothing here, so clearing the box
        /// keeps the current result.
        /// </summary>
        private void queryTimer_Tick(object sender, EventArgs e)
        {
            queryTimer.Enabled = false;
            queryTimer.Stop();
            if (queryTextToolStripTextBox.Text.Trim().Length > 0)
            {
                queryToolStripSplitButton.Tag = "Search";
                queryToolStripSplitButton_ButtonClick(null, null);
            }
        }

        /// <summary>
        /// Refused without device rights. User_Changed and User_Added are detached while the modal
        /// device-user dialog runs, and that dialog is owned by this form's owner. The view is
        /// rebuilt afterwards, and an out-of-memory error during the rebuild goes to the exception
        /// handler.
        /// </summary>
        private void deviceAdvanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Guider.Operator != User.Administrator && !Guider.OperableResources.Contains(Resource.DmDeviceManage))
            {
                Utils.ShowInsufficientPermissionsMessage();
                return;
            }
            User.Changed -= new EventHandler(User_Changed);
            User.Added -= new EventHandler(User_Added);
            DeviceUserOperationForm duof = new DeviceUserOperationForm();
            duof.Owner = Owner;
            duof.ShowDialog();
            User.Changed += new EventHandler(User_Changed);
            User.Added += new EventHandler(User_Added);
            try
            {
                RefreshUms();
            }
            catch (OutOfMemoryException oex)
            {
                Utils.ExceptionManage(oex);
            }
        }

        /// <summary>
        /// Searches every user, not just the current department. With att true it keeps users who
        /// have at least one record in the date window at the chosen place; with false it keeps
        /// users who have none. No users at all gives an empty list.
        /// </summary>
        private List<User> GetFitterUser(bool att)
        {
            List<User> users = new List<User>();

            if (User.Users.Count == 0)
            {
                return users;
            }

            // The window runs from the start of the From day to the last second of the To day.
            DateTime begin = beginDateTimePicker.Value.Date;
            DateTime end = endDateTimePicker.Value.Date.AddDays(1).AddSeconds(-1);
            List<AttRecord> attRecords = AttRecord.GetAttRecords(User.Users, begin, end);

            List<int> Dns = new List<int>();
            // Place index 0 accepts any device. A higher index is turned into its list of DNs, and
            // a record counts only when its DN is in that list.
            if (placeComboBox.SelectedIndex > 0)
            {
                Dns = Utils.GetDnList(placeComboBox.SelectedIndex);
            }
            foreach (User user in User.Users)
            {
                bool b = false;
                foreach (AttRecord record in attRecords)
                {
                    if (record.DIN == user.DIN && (placeComboBox.SelectedIndex == 0 || Dns.Contains(record.DN)))
                    {
                        b = true;
                        break;
                    }
                }
                if (att && b || !att && !b)
                {
                    users.Add(user);
                }
            }
            return users;
        }

        /// <summary>
        /// Type index 0 searches for users with records, and index 1 for users without. The result
        /// is filtered for lock-out and bound in the order found.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            List<User> users = GetFitterUser((attComboBox.SelectedIndex == 0));
            Users = Att.Utils.FilterUsers(users, IsLockOut);
            BindUsers();
        }

        /// <summary>
        /// For each shown user with a stored image, writes Avatar\&lt;DIN padded to 18
        /// digits&gt;.bin under the chosen folder. For example, DIN 1234 gives
        /// 000000000000001234.bin.
        /// </summary>
        private void exportImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog _folderDialog = new FolderBrowserDialog();
            DialogResult _result = DialogResult.OK;
            if (_result.Equals(_folderDialog.ShowDialog()))
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                foreach (User _user in Users)
                {
                    ImageBin _image = ImageBin.GetImage(_user.UID.ToString());
                    if (_image.IsNotEmpty)
                    {
                        string _folder = _folderDialog.SelectedPath + "\\Avatar";
                        if (!Directory.Exists(_folder))
                        {
                            Directory.CreateDirectory(_folder);
                        }
                        _folder = _folder + "\\" + _user.DIN.ToString().PadLeft(18, '0') + ".bin";
                        // When the file already exists, answering No skips that user and Yes
                        // overwrites the file.
                        if (File.Exists(_folder))
                        {
                            _result = DialogResult.No;
                            if (_result.Equals(Utils.ShowMessage(string.Format(Messages.FileExist, _user.DIN.ToString().PadLeft(18, '0') + ".bin"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)))
                            {
                                continue;
                            }
                        }
                        // The image is converted into a fixed 21600-byte buffer. Conversion errors
                        // are swallowed, and the buffer is written as it stands, all zeros if
                        // nothing was converted.
                        byte[] _data = new byte[21600];
                        try
                        {
                            Image _img = Image.FromStream(new MemoryStream(_image.Data));
                            ImageBin.ConvertImageTo16bitBmp(_img, ref _data);
                        }
                        catch { }
                        File.WriteAllBytes(_folder, _data);
                    }
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
