/*
 * Enrolls fingerprints on a reader device and writes stored enrollments back to it, from two tabs.
 * On the reader tab, Start copies the form into CurrentUser and connects the reader. A background
 * worker then captures the finger three times, using a 300 ms polling timer, and finishes the
 * enrollment; on success the user is saved to the database or sent over UDP, and added to the
 * local list shown in the grid. On the database tab, enrollments come either from the users picked
 * in the selector or, with the UDP provider, from a query answered through the UDP client, and
 * each one is written into a matching or free device slot. StopServiceType decides what runs once
 * the reader connection reports 100: enroll, download or delete.
 */
using System;
using System.IO;
using System.Text;
using System.Media;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using LORVIRO.Res;
using LORVIRO.Att;
using LORVIRO.Entity;
using System.ComponentModel;
using Riss.Devices;
using User = LORVIRO.Entity.User;
using Enroll = LORVIRO.Entity.Enroll;
using System.Runtime.InteropServices;

namespace LORVIRO.FpSservice
{
    public partial class FpEnroll : FpServiceBase
    {
        /// <summary>
        /// Backing field for UserImage. It is set back to null after a picture is saved, so the
        /// next access starts from a fresh, empty ImageBin.
        /// </summary>
        private ImageBin userImage;

        /// <summary>
        /// Maps department ID to name, kept sorted by ID. deptComboBox gets the names in the same
        /// order, so combo index i corresponds to Keys[i] when SetCurrentUserInfo reads the
        /// department. It is filled once on load, and SortedList.Add throws if two departments
        /// share an ID.
        /// </summary>
        private SortedList<string, string> DeptSortedList = new SortedList<string, string>();
        public FpEnroll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Decides which database-bound controls are usable. With Access and the SQL provider, the
        /// user is asked first: Yes starts a background database connection and leaves the controls
        /// as they are, while No applies the current DatabaseConnected value. With any other
        /// combination, the database tab is always enabled and the other database controls are
        /// enabled only when the provider is not UDP.
        /// </summary>
        private void EnableContorl()
        {
            if (Utils.IsAccess && CurrentFpProvider == FpProviders.SqlAttProvider)
            {
                DialogResult dr = Utils.ShowMessage(Messages.FpChangeDatabaseTips, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    connectDbBackgroundWorker.RunWorkerAsync(true);
                }
                else
                {
                    databasePanel.Enabled = DatabaseConnected;
                    pictureButton.Enabled = DatabaseConnected;
                    userExTabPage.Enabled = DatabaseConnected;
                    attRuleTabPage.Enabled = DatabaseConnected;
                    databaseEnrollTabPage.Enabled = DatabaseConnected;
                }
            }
            else {
                databaseEnrollTabPage.Enabled = true;
                // Here DatabaseConnected briefly means "not UDP", only to drive the four Enabled
                // flags below. For example, with the UDP provider all four are disabled.
                DatabaseConnected = !(CurrentFpProvider == FpProviders.UdpAttProvider);
                databasePanel.Enabled = DatabaseConnected;
                pictureButton.Enabled = DatabaseConnected;
                userExTabPage.Enabled = DatabaseConnected;
                attRuleTabPage.Enabled = DatabaseConnected;
                // After the flags are set, DatabaseConnected is forced to true whatever the
                // provider, so later reads of it (for example the return value of UpLoadUser) see
                // a connection.
                DatabaseConnected = true;
            }
            // The UDP search panel has the same location and 221×351 size as the user selector, so
            // when visible it covers the selector.
            udpDownloadPanel.Visible = CurrentFpProvider == FpProviders.UdpAttProvider;
        }

        /// <summary>
        /// Order on load: the control states come first, then the grid (which also puts the
        /// navigator into browse mode), then the combo lists, and the tab captions last.
        /// </summary>
        private void FpEnroll_Load(object sender, EventArgs e)
        {
            EnableContorl();
            BindingLocalUser();
            fingerNumComboBox.SelectedIndex = 0;
            BindData();
            Translate();
        }

        /// <summary>
        /// Runs the base completion handler first, then mirrors the resulting DatabaseConnected
        /// onto every database-bound control, including the database enrollment tab.
        /// </summary>
        protected override void connectBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.connectBackgroundWorker_RunWorkerCompleted(sender, e);
            databasePanel.Enabled = DatabaseConnected;
            pictureButton.Enabled = DatabaseConnected;
            userExTabPage.Enabled = DatabaseConnected;
            attRuleTabPage.Enabled = DatabaseConnected;
            databaseEnrollTabPage.Enabled = DatabaseConnected;
        }
       
        /// <summary>
        /// 设置基本信息页面的语言
        /// </summary>
        private void Translate()
        {
            databaseEnrollTabPage.Text = Labels.FpDataEnroll;
            readerEnrollTabPage.Text = Labels.FpReaderEnroll;
        }

        /// <summary>
        /// Never returns null: the getter creates an empty ImageBin on demand. Assigning null
        /// clears the current picture data.
        /// </summary>
        public ImageBin UserImage
        {
            get
            {
                if (userImage == null) userImage = new ImageBin();
                return userImage;
            }
            set
            {
                userImage = value;
            }
        }

        /// <summary>
        /// 更改登记信息的照片
        /// </summary>
        private void pictureButton_Click(object sender, EventArgs e)
        {
            // While the placeholder is shown, a click opens the picture picker directly. Once a
            // real picture is set, the click shows the change/remove menu at the mouse position
            // instead.
            if (NoUserImage())
            {
                Utils.SelectUserImage(UserImage);
                SetUserPictuerByUserImage();
            }
            else { 
                pictureContextMenuStrip.Show(MousePosition);
            }
        }

        /// <summary>
        /// 判断是否有默认用户图片
        /// </summary>
        /// <returns></returns>
        private bool NoUserImage()
        {
            // Compares the button's image with the placeholder by size and image flags only, not
            // by pixels. Any image with the same dimensions and flags therefore counts as "no
            // picture".
            Image btImage = this.pictureButton.Image;
            Image imgImage = Images.NoPicture;
            return btImage.Size == imgImage.Size && btImage.Flags == imgImage.Flags;
        }

        private void pictureContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (NoUserImage())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Lets the user pick a new picture into the same UserImage, then redraws the button from
        /// it.
        /// </summary>
        private void changePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utils.SelectUserImage(UserImage);
            SetUserPictuerByUserImage();
        }

        /// <summary>
        /// 设置图片
        /// </summary>
        private void SetUserPictuerByUserImage()
        {
            // Does nothing when no picture data was chosen, so the button keeps its previous
            // image.
            if (UserImage.IsNotEmpty)
            {
                Image img = Image.FromStream(new MemoryStream(UserImage.Data));
                // Only images larger than the 100×100 button in either dimension are resized to
                // the button size. Smaller images are shown as they are.
                if (img.Width > pictureButton.Width || img.Height > pictureButton.Height)
                {
                    img = ImageBin.ChangeImageSize(img, pictureButton.Width, pictureButton.Height);
                }
                pictureButton.Image = img;
            }
        }

        /// <summary>
        /// 移除图片
        /// </summary>
        private void removePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        //绑定部门列表
        private void BindingDept()
        {
            List<Dept> deptList = Dept.Depts;
            // The departments are added to the sorted list first, so the combo order follows ID
            // order and not the order of Dept.Depts.
            foreach (Dept dept in Dept.Depts)
            {
                DeptSortedList.Add(dept.ID, dept.Name);
            }
            deptComboBox.Items.Clear();
            for (int i = 0; i < DeptSortedList.Count; i++)
            {
                deptComboBox.Items.Add(DeptSortedList.Values[i]);
            }
            // Selecting index 0 requires at least one department; on an empty ComboBox this
            // assignment throws.
            deptComboBox.SelectedIndex = 0;
        }

        //绑定初始数据
        private void BindData()
        {
            // Fills the selector's menu and every combo the enrollment form reads in
            // SetCurrentUserInfo. It must run before the user can press Start.
            enrolledUserSelector.CreateMainMenu();
            BindingDept();
            Att.Utils.BindAttRuleList(attRulecListCmboBox, false);
            Att.Utils.SetAttRuleListId(attRulecListCmboBox, AttRuleList.GetDefaultRuleList().ID);
            Att.Utils.BindDefaultAttData(attTypeComboBox, attTypeValueComboBox);
            Att.Utils.BindWeekendList(weekendComboBox, true);
            Att.Utils.BindDefaultAttData(attTypeComboBox, attTypeValueComboBox);
            Att.Utils.BindSexData(sexComboBox, true);
            sexComboBox.SelectedIndex = 1;
        }

        //绑定本地已注册成功的人员
        private void BindingLocalUser()
        {
            // Rebuilds the grid from the locally saved users: column 0 holds the DIN and column 1
            // holds Password, which carries the backup number or numbers. The delete path later
            // splits that column on ';'.
            enrolledGridView.Rows.Clear();
            foreach (User user in LocalDataSaveHelper.LocalUsers)
            {
                enrolledGridView.Rows.Add(new object[] { user.DIN, user.Password });
            }
         
            if (enrolledGridView.Rows.Count > 0)
            {
                // Selecting the first row raises SelectionChanged, which loads that user into the
                // form.
                enrolledGridView.CurrentCell = enrolledGridView.Rows[0].Cells[0];
            }            
            // Ends in browse mode, so the form stays locked until Add or Edit is pressed.
            SetBindingNavigatorItem(true);
        }

        //禁用编辑状态的事件
        private void enrolledGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Any exception in here, such as a cell value that is not numeric, is caught and
            // ignored, leaving the form unchanged.
            try
            {
                //解决数据端显示成蓝色的问题
                enrollBindingNavigator.Enabled = true;

                if (enrolledGridView.SelectedCells.Count > 0)
                {
                    // The count label is overwritten with a bare number instead of the "/ {0}"
                    // pattern. MoveLast parses this text back into an int.
                    enrollBindingNavigator.CountItem.Text = enrolledGridView.Rows.Count.ToString();

                    DataGridViewCell cell = enrolledGridView.SelectedCells[0];
                    // Finds the local user whose DIN matches the selected row and copies its DIN,
                    // name and PIN into the form. The backup finger selection is reset to 0.
                    ulong din= Convert.ToUInt64(cell.Value.ToString());
                    foreach (User user in LocalDataSaveHelper.LocalUsers)
                    {

                        if (user.DIN == din)
                        {
                            dinNumericUpDown.Value = din;
                            fingerNumComboBox.SelectedIndex = 0;

                            usernameTextBox.Text = user.UserName;
                            pinTextBox.Text = user.PIN;
                        }
                    }

                    // The position is 1-based. For example, with 3 rows and row index 2 selected,
                    // it shows "3": First and Previous are enabled, Next and Last are disabled.
                    enrollBindingNavigator.PositionItem.Text = (cell.RowIndex + 1).ToString();
                    enrollBindingNavigator.MovePreviousItem.Enabled = enrollBindingNavigator.MoveFirstItem.Enabled = (cell.RowIndex + 1) > 1;
                    enrollBindingNavigator.MoveLastItem.Enabled = enrollBindingNavigator.MoveNextItem.Enabled = (cell.RowIndex + 1) < enrolledGridView.Rows.Count;

                    enrollBindingNavigator.DeleteItem.Enabled = true;
                    bindingNavigatorEditItem.Enabled = true;
                    bindingNavigatorAddNewItem.Enabled = true;
                }
                else
                {
                    enrollBindingNavigator.DeleteItem.Enabled = false;
                    bindingNavigatorEditItem.Enabled = false;
                    bindingNavigatorAddNewItem.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Selects only the row at index and clears every other row. An index outside the grid
        /// leaves no row selected. The selection change then updates the form and the navigator.
        /// </summary>
        private void SelectRow(int index)
        {
            for (int i = 0; i < enrolledGridView.Rows.Count; i++)
            {
                enrolledGridView.Rows[i].Selected = (i == index);
            }
        }

        private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
        {
            // Because the position text is 1-based, the previous row's 0-based index is position −
            // 2. For example, position 3 gives index 1.
            SelectRow(Convert.ToInt32(enrollBindingNavigator.PositionItem.Text) - 2);
        }

        private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
        {
            // The 1-based position of the current row equals the 0-based index of the next row.
            // For example, position 2 selects index 2.
            SelectRow(Convert.ToInt32(enrollBindingNavigator.PositionItem.Text));
        }

        private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e)
        {
            SelectRow(0);
        }

        private void bindingNavigatorMoveLastItem_Click(object sender, EventArgs e)
        {
            // Relies on CountItem.Text holding a plain number, which SelectionChanged sets.
            SelectRow(Convert.ToInt32(enrollBindingNavigator.CountItem.Text) - 1);
        }

        /// <summary>
        /// One User object reused for every enrollment. The enroll progress handler and the UDP
        /// reply handler both read it after Start has filled it.
        /// </summary>
        User CurrentUser = new User();
        /// <summary>
        /// Copies the whole form, across all three inner tabs, into CurrentUser. Errors are cleared
        /// first, so startEnrollButton_Click sees only what is recorded during this fill.
        /// </summary>
        private void SetCurrentUserInfo()
        {
            CurrentUser.ClearErr();
            // Uses the combo index as a position in the sorted department keys, which matches
            // because both were filled in the same order.
            CurrentUser.DeptId = DeptSortedList.Keys[deptComboBox.SelectedIndex];
            CurrentUser.DIN = Convert.ToUInt64(dinNumericUpDown.Value);
            CurrentUser.UserName = usernameTextBox.Text.Trim();
            CurrentUser.PIN = pinTextBox.Text.Trim();
            CurrentUser.Sex = (String)sexComboBox.SelectedValue;
            CurrentUser.AttId = (String)attTypeValueComboBox.SelectedValue;
            // When no attendance value is selected, AttId becomes an empty string instead of null.
            if (CurrentUser.AttId == null) CurrentUser.AttId = string.Empty;
            CurrentUser.RegisterDate = registerDatePicker.Value;
            CurrentUser.Birthday = birthdayDateTimePicker.Value;
            CurrentUser.Title = titleTextBox.Text.Trim();
            CurrentUser.IDNumber = idNumberTextBox.Text.Trim();
            CurrentUser.PhoneNumber = phoneNumberTextBox.Text.Trim();
            CurrentUser.HomeAddress = homeAddressTextBox.Text.Trim();
            CurrentUser.Email = emailTextBox.Text.Trim();
            CurrentUser.WeekendId = (String)weekendComboBox.SelectedValue;
            CurrentUser.RuleId = (String)attRulecListCmboBox.SelectedValue;
        }

        private UdpClientClass enrollClient = null;
        /// <summary>
        /// Creates the UDP client on first use, and again whenever the configured server IP, server
        /// port or derived local port differs from the current one. Each new client gets its own
        /// MessageChanged subscription.
        /// </summary>
        UdpClientClass EnrollClient
        {
            get
            {
                string ip = SysSettings.Instance.FpServerIp;
                int port = SysSettings.Instance.FpServerPort;
                // The local listen port is the configured local port plus 10, moved up by one if
                // it collides with the server port. For example, local 5000 and server 5010 give
                // 5011.
                int lp = SysSettings.Instance.FpLocalPort + 10;
                if (lp == port) lp++;
                if (enrollClient == null
                    || enrollClient.SendDataServerIPE.Address.ToString() != ip
                    || enrollClient.SendDataServerIPE.Port != port
                    || UdpClientClass.LocalListenPort != lp)
                {
                    enrollClient = new UdpClientClass(ip, port, lp, UdpOutTime);
                    enrollClient.MessageChanged += new EventHandler(EnrollClient_MessageChanged);
                }

                return enrollClient;

            }
        }

        /// <summary>
        /// Sends a user record built from CurrentUser: 4 DIN bytes followed by the name in the
        /// default ANSI encoding. For example, on a little-endian machine DIN 5 and name "AB" give
        /// 05 00 00 00 41 42. The reply is handled in EnrollClient_MessageChanged.
        /// </summary>
        private bool UdpUpLoad(User user)
        {
            byte[] name = Encoding.Default.GetBytes(CurrentUser.UserName);
            byte[] data = new byte[name.Length + 4];
            byte[] din = BitConverter.GetBytes(CurrentUser.DIN);
            // BitConverter returns 8 bytes for the 64-bit DIN; only the first 4 are sent.
            Array.Copy(din, data, 4);
            Array.Copy(name, 0, data, 4, name.Length);
            EnrollClient.Send(Command.UpLoadUser, data);
            return true;
        }

        /// <summary>
        /// Called on the UI thread through Invoke once the DownLoadEnroll reply has been parsed.
        /// Download stays disabled if that reply gave no records.
        /// </summary>
        private void EnableDownload()
        {
            downloadButton.Enabled = DownloadFpInfos.Count > 0;
        }

        /// <summary>
        /// Signature used to marshal BindDownloadUserInfo onto the UI thread with the reply bytes.
        /// </summary>
        public delegate void BindDownloadUser(byte[] userData);

        /// <summary>
        /// Lists the users from a DownLoadUser reply. The text holds records separated by '@', each
        /// as DIN|name|backup number. For example, "12|A|0@15|B|1" gives two rows, unless a DIN is
        /// in MenuDeleteUserDIN, in which case that row is left out.
        /// </summary>
        private void BindDownloadUserInfo(byte[] userData)
        {
            userListView.Items.Clear();
            // A null reply or one of a single byte clears the list and adds nothing.
            if (userData != null && userData.Length > 1)
            {
                String strUserData = Encoding.Default.GetString(userData);
                String[] rn = strUserData.Split('@');
                for (int i = 0; i < rn.Length; i++)
                {
                    String[] din_name = rn[i].Split('|');
                    if (!MenuDeleteUserDIN.Contains(int.Parse(din_name[0])))
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = din_name[0];
                        item.Text = din_name[1];
                        item.Name = din_name[1];
                        item.SubItems.AddRange(new string[] { din_name[0], din_name[2] });
                        userListView.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the newly enrolled user. With UDP the user is only sent and the method returns
        /// false, because approval arrives later in the UpLoadEnroll reply. Otherwise the user and
        /// any picture are saved, then the device's fingerprint entry for this DIN and backup
        /// number is stored as an Enroll, and the method returns DatabaseConnected. It returns
        /// false when no matching entry exists or an exception is reported.
        /// </summary>
        private bool UpLoadUser()
        {
            try
            {
                if (CurrentFpProvider == FpProviders.UdpAttProvider)
                {
                    // The UpLoadUser reply reads the backup number from Password, so it is set
                    // before the request goes out.
                    CurrentUser.Password = fingerNumComboBox.SelectedIndex.ToString();
                    UdpUpLoad(CurrentUser);
                }
                else
                {
                    User user = User.GetUserByDIN(CurrentUser.DIN);
                    // The user is saved as new only when no database user has this DIN yet.
                    CurrentUser.IsNew = (null == user);
                    CurrentUser.Save();

                    // Only a picture the user actually chose is saved, keyed by the saved user's
                    // UID. The button then goes back to the placeholder so the next enrollment
                    // starts without a picture.
                    if (UserImage.Length > 0)
                    {
                        UserImage.ID = CurrentUser.UID.ToString();
                        UserImage.CreateDate = DateTime.Now;
                        UserImage.Save();
                        UserImage = null;
                        pictureButton.Image = Images.NoPicture;
                    }
                    foreach (FPINFO fi in ReaderDevic.FpInfo)
                    {
                        if (fi.ID == CurrentUser.DIN && fi.FingerNum == fingerNumComboBox.SelectedIndex)
                        {
                            Enroll nroll = new Enroll();
                            nroll.DIN = fi.ID;
                            nroll.Enable = (fi.Valid == 1);
                            nroll.Privilege = fi.Manager;
                            nroll.BackupNumber = fi.FingerNum;
                            nroll.Fingerprint = MakeLongeFingerprint(fi);
                            nroll.Password = string.Empty;

                            nroll.IsNew = false;
                            nroll.Save();
                            return DatabaseConnected;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ControlMessage = ex.Message.ToString();
                OnMessageChanged(this);
            }
            return false;
        }

        /// <summary>
        /// true means browse mode: the form and Start/Stop are locked, Add and Edit are enabled,
        /// and Delete is enabled only when cells are selected. false means edit mode, with each of
        /// these flags inverted.
        /// </summary>
        private void SetBindingNavigatorItem(bool status)
        {
            userInfoPanel.Enabled = !status;

            startEnrollToolStripButton.Enabled = !status;
            bindingNavigatorEditItem.Enabled = status;
            bindingNavigatorDeleteItem.Enabled = (status && enrolledGridView.SelectedCells.Count > 0);
            bindingNavigatorAddNewItem.Enabled = status;
            stopEnrollToolStripButton.Enabled = !status;
        }

        /// <summary>
        /// false means capturing: the fingerprint preview is shown and cleared, and the picture
        /// button is disabled. The navigator itself stays enabled in both modes.
        /// </summary>
        private void SetContorlState(bool status)
        {
            fpPictureBox.Visible = !status;
            pictureButton.Enabled = status;
            fpPictureBox.Image = null;
            SetBindingNavigatorItem(status);
            enrollBindingNavigator.Enabled = true;
        }

        /// <summary>
        /// Validates the form into CurrentUser and shows only the first error. If the form is
        /// valid, it connects the reader with StopServiceType 0 so that the connection's 100 report
        /// starts enrollment. A click while the reader is still connecting is ignored.
        /// </summary>
        private void startEnrollButton_Click(object sender, EventArgs e)
        {
            SetCurrentUserInfo();
            if (CurrentUser.Err.Count > 0)
            {
                Utils.ShowMessage(CurrentUser.Err[0], MessageBoxIcon.Error);
            }
            else if (!this.connectReaderBackgroundWorker.IsBusy)
            {
                StopServiceType = 0;
                connectReaderBackgroundWorker.RunWorkerAsync();
            }
        }
        #region stopService

        /// <summary>
        /// Chooses the follow-up to a reader connection: 0 enroll, 1 download to the device, 2
        /// delete the selected users. It is set just before each connection starts.
        /// </summary>
        int StopServiceType = 0;

        protected override void connectReaderBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            base.connectReaderBackgroundWorker_ProgressChanged(sender, e);
            // Only the 100 report triggers a follow-up; other percentages are left to the base
            // handler.
            if (e.ProgressPercentage == 100)
            {
                switch (StopServiceType)
                {
                    case 0:
                        if (!enrollBackgroundWorker.IsBusy)
                        {
                            // The timer is created once and reused. It starts disabled, and
                            // CaptureFinger turns it on only while waiting for a finger.
                            if (enrollTimer == null)
                            {
                                enrollTimer = new System.Timers.Timer();
                                enrollTimer.Enabled = false;
                                enrollTimer.Interval = 300;
                                enrollTimer.Elapsed += new System.Timers.ElapsedEventHandler(enrollTimer_Elapsed);
                            }
                            SetContorlState(false);
                            startEnrollToolStripButton.Enabled = false;
                            List<int> enrollArgument = new List<int>();
                            // The DIN is passed as an int. The numeric box allows at most
                            // 999,999,999, which fits below int's 2,147,483,647.
                            enrollArgument.AddRange(new int[] { (int)dinNumericUpDown.Value, fingerNumComboBox.SelectedIndex });
                            enrollBackgroundWorker.RunWorkerAsync(enrollArgument);
                        }
                        break;
                    case 1:
                        if (!downloadBackgroundWorker.IsBusy)
                        {
                            downloadBackgroundWorker.RunWorkerAsync(DownloadFpInfos);
                        }
                        break;
                    case 2:
                        foreach (DataGridViewRow row in enrolledGridView.Rows)
                        {
                            if (row.Selected)
                            {
                                uint DIN = Convert.ToUInt32(row.Cells[0].Value);
                                // Column 1 can hold several backup numbers separated by ';'. Every
                                // listed finger is deleted from the device, for example "0;3"
                                // gives Delete(din, 0) then Delete(din, 3).
                                String[] BNS= row.Cells[1].Value.ToString().Split(new char[]{';'});
                                int returnValue = 0;
                                for (int i = 0; i < BNS.Length; i++)
                                {
                                    byte bn = Convert.ToByte( BNS[i]);
                                    returnValue = ReaderDevic.Delete(DIN, bn);
                                }
                                // Only the result of the last Delete call decides whether the
                                // local user is removed.
                                if (returnValue >= 0)
                                {
                                    LocalDataSaveHelper.DeleteLocalUserByDIN(DIN); 
                                }
                            }
                        }
                        CloseDevice();
                        BindingLocalUser();
                        break;
                }
            }
        }
        #endregion

        #region Timer
        /// <summary>
        /// StopCapture is set by a failed capture or by the Stop button. MaxCapArea is the largest
        /// finger area seen so far. CaptureSuccess marks a finished capture. The timer callback
        /// writes these fields on a thread-pool thread, and CaptureFinger's loop reads them.
        /// </summary>
        bool StopCapture = false;
        int MaxCapArea = 0;
        bool CaptureSuccess = false;
        System.Timers.Timer enrollTimer = null;
        void enrollTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A negative Capture result ends the wait in CaptureFinger without success.
            if (ReaderDevic.Capture() < 0) StopCapture = true;
            int area = ReaderDevic.IsFinger();

            if (area > 0)
            {
                // Success requires an area over 45 that is not more than 1 above the largest area
                // seen before this tick. For example, areas 30, 50, 52, 51 succeed on 51. The
                // first reading over 45 can never succeed, because MaxCapArea then is still at
                // most 45.
                if (area > 45 && area < MaxCapArea + 2)
                    CaptureSuccess = true;
                if (area > MaxCapArea)
                    MaxCapArea = area;
            }
        }
        #endregion

        Bitmap EnrollImage = null;
        /// <summary>
        /// Blocks the worker thread, checking every 100 ms until the timer reports success or a
        /// stop. The only way to end the wait without success is StopCapture. On success, a null
        /// image from the device turns the result into false.
        /// </summary>
        private bool CaptureFinger()
        {
            StopCapture = CaptureSuccess = false;
            MaxCapArea = 0;
            enrollTimer.Enabled = true;
            while (!StopCapture && !CaptureSuccess)
            {              
                System.Threading.Thread.Sleep(100);
            }
            enrollTimer.Enabled = false;
            enrollTimer.Stop();
            if (CaptureSuccess)
            {
                EnrollImage = ReaderDevic.GetImage();
                if (EnrollImage == null) return false;
            }
            return CaptureSuccess;
        }

        /// <summary>
        /// Polls until the finger is lifted, which shows as a negative IsFinger result, and then
        /// returns true. It returns false on a capture failure or when Stop has been pressed.
        /// </summary>
        private bool WaitForTakeOff()
        {
            while (!StopCapture)
            {             
                if (ReaderDevic.Capture() < 0) return false;
                if (ReaderDevic.IsFinger() < 0) return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on the worker thread with [DIN, backup number]. A CheckFingerNum result of 0 skips
        /// enrollment entirely and reports FpUserRepeat. Any other result starts attempts that
        /// repeat, with a 1 s pause after each failure, until one succeeds or cancellation is
        /// requested between attempts.
        /// </summary>
        private void enrollBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<int> args = e.Argument as List<int>;
            int din = args[0];
            byte bn = (byte)args[1];
            byte privilege = 0;
            bool EnrollSuccess = false;
            int returnValue = ReaderDevic.CheckFingerNum((uint)din, bn);
            while ((returnValue != 0) && !enrollBackgroundWorker.CancellationPending)
            {
                ReaderDevic.EnrollStart();
                int err = 0;
                // Each attempt takes three captures, i = 1 to 3. Percentage 98 carries the prompt
                // for step i, and 97 carries an error.
                for (int i = 1; i < 4; i++)
                {
                    string messge = string.Format(Messages.FpEnrollTip, i);
                    enrollBackgroundWorker.ReportProgress(98, messge);
                    EnrollSuccess = CaptureFinger();
                    if (!EnrollSuccess)
                    {
                        enrollBackgroundWorker.ReportProgress(97, string.Format(Messages.FpError, string.Empty));
                        // A failed or stopped capture abandons the current attempt; the outer loop
                        // then decides whether to retry.
                        break;
                    }
                    err = ReaderDevic.EnrollNth(i);
                    if (err < 0)
                    {
                        // Device code −102 is reported as a repeated finger; any other negative
                        // code is shown by its ReturnValue name.
                        string ret = err == -102 ? Messages.FpRepeat : string.Format(Messages.FpError, (ReturnValue)err);
                        enrollBackgroundWorker.ReportProgress(97, ret);
                        // Decrementing i makes the loop repeat the same step. For example, a
                        // failure at step 2 reports take-off progress 1, waits for the finger to
                        // lift, and then retries step 2.
                        i--;
                    }
                    if (i < 3)
                    {
                        // The percentage reported here is the step number, 0 to 2, which the
                        // progress handler turns into a progress bar position.
                        enrollBackgroundWorker.ReportProgress(i, Messages.FpTakeOff);
                        if (!WaitForTakeOff())
                        {
                            break;
                        }
                    }
                }
                if (EnrollSuccess)
                {
                    // The privilege is always 0 here. Only a non-negative EnrollEnd result counts
                    // as success.
                    err = ReaderDevic.EnrollEnd((uint)din, bn, privilege);
                    EnrollSuccess = (err >= 0);
                }
                enrollBackgroundWorker.ReportProgress(EnrollSuccess ? 100 : 97, ((ReturnValue)err).ToString());
                if (!EnrollSuccess)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                else
                    break;
            }
            if(returnValue==0)
                enrollBackgroundWorker.ReportProgress(97, Messages.FpUserRepeat);

        }
        /// <summary>
        /// Type 0 plays the success sound and any other value plays the error sound. Both files are
        /// taken from the Sound folder under the program directory. Nothing plays when the box is
        /// unchecked or the file is missing.
        /// </summary>
        private void PlaySound(int type)
        {
            if (playSoundCheckBox.Checked)
            {
                string soundFile = Application.StartupPath + (type == 0 ? "\\Sound\\SuccessSound.wav" : "\\Sound\\ErrorSound.wav");
                if (File.Exists(soundFile))
                {
                    System.Media.SoundPlayer sound = new SoundPlayer(soundFile);
                    sound.Play();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. It maps the worker's percentage codes to messages, sounds and
        /// actions, and notifies listeners after every code.
        /// </summary>
        private void enrollBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 0:
                case 1:
                case 2:
                    ControlMessage = e.UserState.ToString();
                    // Each finished step moves the progress by 30. For example, step 2 gives 60.
                    // The preview shows the last captured image.
                    proccessIndex = e.ProgressPercentage * 30;
                    fpPictureBox.Image = EnrollImage;
                    break;
                case 97:
                    ControlMessage = e.UserState.ToString();                    
                    PlaySound(-1);
                    break;
                case 98:
                    ControlMessage = e.UserState.ToString();
                    break;
                case 100:
                    proccessIndex = 0;
                    ControlMessage = Messages.OperateSuccess;
                    PlaySound(0);
                    // With the database provider, the returned status becomes the local user's
                    // approval flag. With UDP it is false until the UpLoadEnroll reply marks the
                    // user approved.
                    bool status = UpLoadUser();
                    // The grid's second column shows this Password, which holds the chosen backup
                    // finger number.
                    CurrentUser.Password = fingerNumComboBox.SelectedIndex.ToString();
                    CurrentUser.IsApproved = status;
                    CurrentUser.IsNew = true;
                    LocalDataSaveHelper.SaveLocalUser(CurrentUser);
                    BindingLocalUser();
                    break;
            }
            OnMessageChanged(this);
        }

        /// <summary>
        /// Releases the reader and returns the form to browse mode, whether the enrollment
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void enrollBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseDevice();
            SetContorlState(true);
            // SetContorlState(true) has just disabled Start through SetBindingNavigatorItem, so
            // Start is turned back on here.
            startEnrollToolStripButton.Enabled = true;
        }




        /// <summary>
        /// Unlocks the form with the next free DIN, one above the highest local DIN. For example,
        /// local DINs 3 and 7 give 8; with no local users it gives 1, the box's minimum.
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            SetBindingNavigatorItem(false);
            UInt64 maxDIN = 0;
            foreach (User user in LocalDataSaveHelper.LocalUsers)
            {
                if (user.DIN > maxDIN)
                {
                    maxDIN = user.DIN;
                }
            }
            dinNumericUpDown.Value = maxDIN + 1;
            fingerNumComboBox.SelectedIndex = 0;
            usernameTextBox.Text = string.Empty;
            pinTextBox.Text = string.Empty;
        }

        /// <summary>
        /// Unlocks the form with the values SelectionChanged already loaded for the selected row.
        /// </summary>
        private void bindingNavigatorEditItem_Click(object sender, EventArgs e)
        {
            SetBindingNavigatorItem(false);
        }

        /// <summary>
        /// After confirmation, deletion happens only once the reader connects, in the
        /// StopServiceType 2 branch. A click while the reader is still connecting is ignored.
        /// </summary>
        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            DialogResult dr = Utils.ShowMessage(Messages.DeleteItems, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                if (!this.connectReaderBackgroundWorker.IsBusy)
                {
                    StopServiceType = 2;
                    connectReaderBackgroundWorker.RunWorkerAsync();
                }
            }
        }


        private void stopEnrollToolStripButton_Click(object sender, EventArgs e)
        {
            // Setting StopCapture first lets the worker leave CaptureFinger or WaitForTakeOff.
            // CancelAsync then stops further attempts, and the device is closed when the worker
            // completes.
            StopCapture = true;
            if (enrollBackgroundWorker != null && enrollBackgroundWorker.IsBusy)
            {
                enrollBackgroundWorker.CancelAsync();
                enrollTimer.Enabled = false;
            }
            SetContorlState(true);
        }

        void enrollTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableContorl();
            // Reports the active tab as a negative value: tab 0 gives −1 and tab 1 gives −2.
            proccessIndex = -enrollTabControl.SelectedIndex - 1;
            OnMessageChanged(this);
        }

        private void attTypeValueComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 clears the tip label; any later entry shows the tip for that item.
            if (attTypeValueComboBox.SelectedIndex > 0)
            {
                Att.Utils.SetAttTypeValueTip(attTypeTipLabel, attTypeValueComboBox.SelectedItem);
            }
            else
                Att.Utils.SetAttTypeValueTip(attTypeTipLabel, null);
        }

        /// <summary>
        /// The value list is rebuilt for the newly chosen attendance type.
        /// </summary>
        private void attTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Att.Utils.BindDefaultAttData(attTypeComboBox, attTypeValueComboBox);
        }

        /// <summary>
        /// Chooses the device slot for a record. It prefers the slot already holding this DIN and
        /// backup number, so that slot is overwritten. Otherwise it takes the first slot whose ID
        /// is 0. It returns 1001 when neither exists, which the download treats as no room.
        /// </summary>
        private int GetPos(uint id,byte bn)
        {
            int pos = 0;
            foreach (FPINFO fi in ReaderDevic.FpInfo)
            {
                if (fi.ID == id&&fi.FingerNum==bn)
                {
                    return pos;
                }
                pos++;
            }
            pos = 0;
            foreach (FPINFO fi in ReaderDevic.FpInfo)
            {
                if (fi.ID == 0)
                {
                    return pos;
                }
                pos++;
            }
            return 1001;
        }

        List<User> DownloadEnrollUsers = new List<User>();
        List<Enroll> DownloadEnrolls = new List<Enroll>();
        /// <summary>
        /// Records to write to the device, filled by either ConvertToFPINFO overload and consumed
        /// by the download worker.
        /// </summary>
        List<FPINFO> DownloadFpInfos = new List<FPINFO>();

        /// <summary>
        /// Database path: converts the stored fingerprints of the users picked in the selector into
        /// device records.
        /// </summary>
        private void ConvertToFPINFO()
        {
            DownloadFpInfos.Clear();
            List<Enroll> enrolls = FpHelper.GetEnrolls(enrolledUserSelector.GetSelectedUsers(), true);
            foreach (Enroll enroll in enrolls)
            {
                byte[] bd = FpHelper.GetFpShortData(enroll.Fingerprint);
                FPINFO fi = FpHelper.BytesToStruct<FPINFO>(bd, 0, bd.Length);
                DownloadFpInfos.Add(fi);
            }
        }

        /// <summary>
        /// UDP path: cuts the DownLoadEnroll reply into fixed ARM9Size blocks, one record each. A
        /// trailing partial block is dropped by the integer division. A null reply leaves the list
        /// empty.
        /// </summary>
        private void ConvertToFPINFO(byte[] data)
        {
            DownloadFpInfos.Clear();
            if (data != null)
            {
                int enrollCount = data.Length / FpHelper.ARM9Size;
                for (int i = 0; i < enrollCount; i++)
                {
                    byte[] bd = new byte[FpHelper.ARM9Size];
                    Array.Copy(data, i * FpHelper.ARM9Size, bd, 0, FpHelper.ARM9Size);
                    FPINFO fi = FpHelper.BytesToStruct<FPINFO>(bd, 0, bd.Length);
                    DownloadFpInfos.Add(fi);
                }
            }
        }

        /// <summary>
        /// Only the database path rebuilds the list here. With UDP, the list was already filled by
        /// the last DownLoadEnroll reply. The device write then starts once the reader connects
        /// (StopServiceType 1).
        /// </summary>
        private void downloadButton_Click(object sender, EventArgs e)
        {
            if (!(CurrentFpProvider == FpProviders.UdpAttProvider))
            {
                ConvertToFPINFO();
            }
            if (!this.connectReaderBackgroundWorker.IsBusy)
            {
                StopServiceType = 1;
                connectReaderBackgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Writes each record not excluded in MenuDeleteUserDIN into its device slot and saves a
        /// matching local user.
        /// </summary>
        private void downloadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var fpInfos = e.Argument as List<FPINFO>;
            int totalSum = fpInfos.Count;
            int readIndex = 0;
            int progressIndex=0;
            foreach (FPINFO fi in fpInfos)
            {
                readIndex++;
                if (!MenuDeleteUserDIN.Contains((int)fi.ID))
                {
                    uint userIndex = fi.ID;
                    byte fingerNum = fi.FingerNum;
                    // Excluded records still advance readIndex, so percentages stay relative to
                    // the full list. For example, 4 records give 25, 50, 75 and 100.
                    progressIndex = (int)((100.0f / totalSum) * readIndex);
                    string messge = string.Format("{0}:{1} {2}:{3}", Labels.DIN, userIndex, Labels.BackupNum, fi.FingerNum);
                    int index = GetPos(userIndex,fingerNum);
                    if (index <= 1000)
                    {
                        try
                        {
                            byte[] bd = FpHelper.StructToBytes(fi, Marshal.SizeOf(fi));
                            ReaderDevic.Save(index, bd);
                            User u = new User();
                            u.DIN = userIndex;
                            // The local user gets placeholder details made from the DIN. For
                            // example, DIN 12 gets PIN "fp12" and name "12", and its Password
                            // holds the backup number.
                            u.PIN = "fp"+userIndex.ToString();
                            u.UserName =userIndex.ToString();
                            u.Password = fingerNum.ToString();
                            u.IsApproved = true;
                            u.IsNew = true;
                            LocalDataSaveHelper.SaveLocalUser(u);                           
                            downloadBackgroundWorker.ReportProgress(progressIndex, messge);
                        }
                        catch (Exception ex)
                        {
                            // A write failure is reported with −1, and the loop moves on to the
                            // next record.
                            downloadBackgroundWorker.ReportProgress(-1, messge + ex.Message.ToString());
                        }
                    }
                    else
                    {
                        // A full device is reported with −2, and no further records are written.
                        downloadBackgroundWorker.ReportProgress(-2, messge + ";Max value");
                        break;
                    }
                }
            }
            // Ensures a final report when the last written record did not reach 100, for example
            // after a break, an excluded tail or an empty list.
            if (progressIndex != 100) downloadBackgroundWorker.ReportProgress(progressIndex, string.Empty);
        }

        private void downloadBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Negative codes (−1 write error, −2 device full) reset the progress to 0.
            if (e.ProgressPercentage < 0)
            {
                ControlMessage = e.ProgressPercentage.ToString();
                proccessIndex = 0;
                OnMessageChanged(this);
            }
            else
            {
                ControlMessage = e.ProgressPercentage.ToString();
                proccessIndex =(e.ProgressPercentage);
                OnMessageChanged(this);
                // The device is closed only when progress reaches 100; the pushed users then join
                // the reader page's list.
                if (proccessIndex == 100)
                {
                    CloseDevice();
                    BindingLocalUser();
                }
            }
        }

        private void userQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void advancedToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Bytes of the last DownLoadUser reply, kept so the list and the context menu can be
        /// rebuilt when exclusions change.
        /// </summary>
        byte[] CurrentUserData = null;
        /// <summary>
        /// Rebuilt on every mouse press in the user list, so it always reflects the current
        /// exclusions.
        /// </summary>
        ContextMenuStrip udpUserContextMenuStrip;
        /// <summary>
        /// Toggles one user in or out of the download. Checking removes the DIN from
        /// MenuDeleteUserDIN and unchecking adds it. The list is then redrawn from the cached
        /// reply.
        /// </summary>
        private void menu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem Item = sender as ToolStripMenuItem;
            Item.Checked = !Item.Checked;

            if (Item.Checked)
            {
                for (int i = 0; i < MenuDeleteUserDIN.Count; i++)
                {
                    if (MenuDeleteUserDIN[i] == int.Parse(Item.Tag.ToString()))
                    {
                        MenuDeleteUserDIN.Remove(MenuDeleteUserDIN[i]);
                        break;
                    }
                }
            }
            else
            {
                MenuDeleteUserDIN.Add(int.Parse(Item.Tag.ToString()));
            }
            BindDownloadUserInfo(CurrentUserData);
        }

        /// <summary>
        /// Adds one menu item per record of the cached reply, in the same DIN|name|backup format,
        /// ticked unless the DIN is excluded.
        /// </summary>
        private void CreateUserMenu()
        {
            if (CurrentUserData != null && CurrentUserData.Length > 1)
            {
                String strUserData = Encoding.Default.GetString(CurrentUserData);
                String[] rn = strUserData.Split('@');
                for (int i = 0; i < rn.Length; i++)
                {
                    String[] din_name = rn[i].Split('|');
                    ToolStripMenuItem Item = new ToolStripMenuItem();
                    Item.Tag = din_name[0];
                    Item.Text = din_name[1];
                    Item.Name = din_name[1];
                    Item.Checked = !MenuDeleteUserDIN.Contains(int.Parse(din_name[0]));
                    Item.Click += new EventHandler(menu_Click);
                    udpUserContextMenuStrip.Items.Add(Item);
                }
            }
        }

        /// <summary>
        /// DINs the user unticked. The UDP list and the download both skip them, and each new
        /// search empties the list.
        /// </summary>
        List<int> MenuDeleteUserDIN = new List<int>();
        List<FPINFO> MenuDeleteUserFP = new List<FPINFO>();

        /// <summary>
        /// Starts a UDP lookup by name or DIN. Download stays disabled until the DownLoadEnroll
        /// reply has been parsed, and earlier results and exclusions are discarded.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            userListView.Items.Clear();
            CurrentUserData = null;
            MenuDeleteUserDIN.Clear();

            downloadButton.Enabled = false;
            byte[] data = Encoding.Default.GetBytes(qureyTextBox.Text);
            EnrollClient.Send(Command.DownLoadUser, data);

        }
        /// <summary>
        /// Handles UDP replies by the command that was answered. Upload runs UpLoadUser, then
        /// UpLoadEnroll for the matching device fingerprint, then saves the local user as approved.
        /// Download runs DownLoadUser, which lists the users and requests DownLoadEnroll, and that
        /// reply fills the records and enables Download.
        /// </summary>
        void EnrollClient_MessageChanged(object sender, EventArgs e)
        {
            switch (UdpClientClass.CurrentCommand)
            {
                case Command.Connect:
                    break;
                case Command.UpLoadRecords:
                    break;
                case Command.UpLoadEnroll:
                    CurrentUser.IsApproved = true;
                    CurrentUser.IsNew = false;
                    LocalDataSaveHelper.SaveLocalUser(CurrentUser);
                    break;
                case Command.UpLoadUser:

                    foreach (FPINFO fi in ReaderDevic.FpInfo)
                    {
                        // Password must hold the backup number as text. UpLoadUser sets it before
                        // sending, and byte.Parse throws otherwise.
                        if (fi.ID == CurrentUser.DIN && fi.FingerNum == byte.Parse(CurrentUser.Password))
                        {
                            byte[] data = FpHelper.StructToBytes(fi, Marshal.SizeOf(fi));
                            EnrollClient.Send(Command.UpLoadEnroll, data);
                        }
                    }
                    break;
                case Command.DownLoadUser:
                    CurrentUserData = EnrollClient.ReciveData;
                    // Invoke runs the list rebuild on the thread that owns userListView.
                    userListView.Invoke(new BindDownloadUser(BindDownloadUserInfo), EnrollClient.ReciveData);
                    // The enrollment request reuses the current query text, so it asks for the
                    // same users that were just listed.
                    byte[] data1 = Encoding.Default.GetBytes(qureyTextBox.Text);
                    EnrollClient.Send(Command.DownLoadEnroll, data1);
                    break;
                case Command.DownLoadEnroll:
                    ConvertToFPINFO(EnrollClient.ReciveData);
                    downloadButton.Invoke(new MethodInvoker(EnableDownload));
                    break;
                case Command.DownLoadRecords:
                    break;
                case Command.Exist:
                    break;
            }
        }

        private void userListView_MouseDown(object sender, MouseEventArgs e)
        {
            // A new menu is built from the cached reply on every press, before any right-click
            // menu opens.
            udpUserContextMenuStrip = new ContextMenuStrip();
            userListView.ContextMenuStrip = udpUserContextMenuStrip;
            CreateUserMenu();
        }
    }
}
