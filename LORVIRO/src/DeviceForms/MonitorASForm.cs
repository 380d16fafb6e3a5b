/*
 * Runs a live attendance monitor window that shows each new punch as it arrives. A lazily created
 * single instance subscribes to Guider.RecordChanged; each event fills the photo and detail labels
 * and puts a row at the top of the grid, while the AttRecords list keeps the same records oldest
 * first so both can be trimmed together. Load reads UserSettings into the settings panel, and the
 * Apply button writes them back, rebuilds the screen-saver timer and copies the chosen background
 * image into place. Closing only hides the form, and mouse movement over its controls restarts the
 * screen-saver countdown.
 */
namespace LORVIRO.DeviceForms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using LORVIRO.Att;
    using LORVIRO.Controls;
    using LORVIRO.DAL;
    using LORVIRO.Entity;
    using LORVIRO.Res;
    using Att = LORVIRO.Res.Att;
    using Utils = LORVIRO.Att.Utils;

    public class MonitorASForm : BaseForm
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first get, which builds the form.
        /// </summary>
        private static MonitorASForm instance;

        private Panel backPanel;
        private PictureBox userPictureBox;
        private Label timeLabel;
        private Label placeLabel;
        private GroupBox settinhGroupBox;
        private CheckBox screenSaverCheckBox;
        private Label nameLabel;
        private Button backImageBrowseButton;
        private ToolStrip monitorToolStrip;
        private ToolStripButton previousToolStripButton;
        private ToolStripSplitButton nextToolStripSplitButton;
        private Label attTypeLabel;
        private Label imageLabel;
        private ComboBox imageSizeComboBox;
        private Label waitLabel;
        private Label recordCountLabel;
        private Label addImageLabel;
        private Button browseButton;
        private Label minuteLabel;
        private NumericUpDown waitNumericUpDown;
        private GroupBox screenSaverGroupBox;
        private TextBox screenSaverInfoTextBox;
        private Label infoLabel;
        private GroupBox mainGroupBox;
        private Panel settingPanel;       
        private TextBox backgroundImageTextBox;
        private NumericUpDown recordsCountNumericUpDown;
        private Button applyButton;
        private TextBox saveCreenTextBox;
        private CheckBox recordCountCheckBox;
        private CheckBox changeBackgroudImageCheckBox;
        private ToolStripButton settingToolStripButton;
        private ToolStripButton fullScreenToolStripButton;
        private Button cancelButton;
        private NumericUpDown monitoringRetryNumericUpDown;
        private NumericUpDown monitoringSpanNumericUpDown;
        private Label spanLabel;
        private Label retryLabel;
        private DataGridView recordsDataGridView;
        /// <summary>
        /// Designer default only; Load overwrites it with the real height, and the double-click
        /// toggle and the centering in SizeChanged compare the current Height against it.
        /// </summary>
        private int NormalFormHeight = 736;
        /// <summary>
        /// Holds the shown records oldest first (index 0 is the oldest), while the grid shows them
        /// newest first, so trimming removes index 0 here and the last grid row there.
        /// </summary>
        private List<AttRecord> AttRecords = new List<AttRecord>();
        /// <summary>
        /// Created by Apply the first time the screen saver is enabled, and closed and cleared when
        /// Apply runs with it disabled.
        /// </summary>
        private ScreenSaverForm ScreenSaver = null;
        /// <summary>
        /// Countdown to the screen saver; Apply replaces it, and StopTimer turns it off and on
        /// again to start the wait over.
        /// </summary>
        private Timer StartScreenSaver = null;
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewTextBoxColumn DeptColumn;
        private DataGridViewTextBoxColumn PINColumn;
        private Label verifyModeLabel;
        private Label RemarkLabel;
        private Button addRemarkButton;
        private TextBox recordRemarkTextBox;
        private Label companyNameLabel;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label label2;
        private Label label1;
        private Label sexLabel;
        private Label label6;
        private Label label3;
        private Label titleLabel;
        private Label degreeLabel;
        private Label label8;
        private Label label5;
        private Label pinLabel;
        private Label birthdayLabel;
        private Label label4;
        private Label idNumberLabe;
        private Label label7;
        private Label label9;
        private Label label10;
        private Label datetimeLabel;
        private Timer datetimeTimer;
        private IContainer components = null;

        /// <summary>
        ///  Prevents a default instance of the <see cref="MonitorASForm" /> class from being created.
        /// </summary>
        private MonitorASForm()
        {
            this.InitializeComponent();
            this.Enabled = false;
            Guider.RecordChanged += new EventHandler(this.Guider_RecordChanged);

            // Translate also fills imageSizeComboBox, and it must run before Load sets
            // SelectedIndex, which needs those three items to exist.
            this.Translate();

            // Clears the designer's sample text so no placeholder details show until the first
            // record arrives.
            this.nameLabel.Text = string.Empty;           
            this.sexLabel.Text = string.Empty;
            this.titleLabel.Text = string.Empty;
            this.degreeLabel.Text = string.Empty;
            this.birthdayLabel.Text = string.Empty;
            this.pinLabel.Text = string.Empty;
            this.idNumberLabe.Text = string.Empty;
            this.timeLabel.Text = string.Empty;
            this.verifyModeLabel.Text = string.Empty;
        }

        /// <summary>
        /// Gets or sets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static MonitorASForm Instance
        {
            // Builds the form on first access and hands back the same object afterwards; setting
            // it to null makes the next get build a new form.
            get
            {
                if (instance == null)
                {
                    instance = new MonitorASForm();
                }

                return instance;
            }

            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Handles the Load event of the MonitorForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void MonitorForm_Load(object sender, EventArgs e)
        {
            // Layout is suspended while many properties change, then resumed once at the end of
            // the method.
            this.SuspendLayout();
            this.InitDataGridView();
            UserSettings userSettings = UserSettings.Instance;

            // Setting the index raises imageSizeComboBox_SelectedIndexChanged, which resizes the
            // picture box and writes the same index back to UserSettings.
            this.imageSizeComboBox.SelectedIndex = userSettings.MonitorImageSize;
            this.screenSaverCheckBox.Checked = userSettings.MonitorScreenSaverTime == 0 ? false : true;
            this.recordCountCheckBox.Checked = userSettings.MonitorKeepRecordsCount == 0 ? false : true;
            this.recordsCountNumericUpDown.Value = userSettings.MonitorKeepRecordsCount;
            this.recordsCountNumericUpDown.Enabled = userSettings.MonitorKeepRecordsCount == 0 ? false : true;
            // The setting is stored in milliseconds and the control shows minutes, for example
            // 900000 / 60000 = 15; a stored 0 (screen saver off) becomes 1, the control's Minimum.
            this.waitNumericUpDown.Value = userSettings.MonitorScreenSaverTime / 60000 == 0 ? 1 : userSettings.MonitorScreenSaverTime / 60000;
            this.screenSaverInfoTextBox.Text = userSettings.MonitorScreenSaverInfo;
            this.monitoringRetryNumericUpDown.Value = userSettings.MonitoringRetry;
            this.monitoringSpanNumericUpDown.Value = userSettings.MonitoringSpan;
            // Captures the height the form really opened with, used later to tell normal size from
            // maximized.
            this.NormalFormHeight = this.Height;
            this.companyNameLabel.Text = SysSettings.Instance.CompanyName;
            // The background is shown only when both the directory and the stored image exist;
            // otherwise the option is turned off and its text box is cleared and disabled.
            if (Directory.Exists(Parameter.MornitorBackgroundImageDirectory))
            {
                if (File.Exists(Parameter.MonitorBackgroundImage))
                {
                    SetFormBackgroundImage(Parameter.MonitorBackgroundImage, this);
                    this.changeBackgroudImageCheckBox.Checked = true;
                    backgroundImageTextBox.Text = Parameter.MonitorBackgroundImage;
                }
                else
                {
                    // The stored image is gone, so the temporary copy that Apply displays from is
                    // removed as well.
                    File.Delete(Parameter.MonitorBackgroundImageTemp);
                    this.changeBackgroudImageCheckBox.Checked = false;
                    backgroundImageTextBox.Text = string.Empty;
                    backgroundImageTextBox.Enabled = false;
                }
            }
            else
            {
                this.changeBackgroudImageCheckBox.Checked = false;
                backgroundImageTextBox.Text = string.Empty;
                backgroundImageTextBox.Enabled = false;
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Translates this instance.
        /// </summary>
        protected override void Translate()
        {
            this.Text = Labels.AdvancedMonitor;
            this.recordCountCheckBox.Text = Labels.Auto;
            this.recordCountLabel.Text = Labels.MonitorRecordCount;
            this.changeBackgroudImageCheckBox.Text = Labels.BackgroundImage;
            this.imageLabel.Text = Labels.PictureSizes;
            this.backImageBrowseButton.Text = Labels.Browse;
            this.settinhGroupBox.Text = Labels.Normal;
            this.waitLabel.Text = Labels.Wait;
            this.minuteLabel.Text = Labels.minutes;
            this.addImageLabel.Text = Labels.AddScreenImage;
            this.browseButton.Text = Labels.browseButton;
            this.infoLabel.Text = Labels.ScreenWord;
            this.screenSaverGroupBox.Text = Labels.ScreenSaver;
            this.screenSaverCheckBox.Text = Labels.ScreenSaver;
            this.previousToolStripButton.ToolTipText = Labels.Minimized;
            this.settingToolStripButton.ToolTipText = Labels.Set;
            this.fullScreenToolStripButton.ToolTipText = Labels.FullScreen;
            this.applyButton.Text = Labels.Apply;
            this.cancelButton.Text = Labels.Cancel;
            this.spanLabel.Text = Labels.MonotorSpanTime;
            this.retryLabel.Text = Labels.RetryTimes;

            this.imageSizeComboBox.Items.Clear();
            this.imageSizeComboBox.Items.Add(Labels.ImageSmall);
            this.imageSizeComboBox.Items.Add(Labels.ImageMiddle);
            this.imageSizeComboBox.Items.Add(Labels.ImageBig);

            this.infoLabel.Text = Labels.ScrollingText;

            this.RemarkLabel.Text = Labels.Remark;
            this.addRemarkButton.Text = Labels.Add;
        }

        /// <summary>
        /// Replaces the designer's three columns with nine built here; the column order in AddRange
        /// must match the order of the values passed to Rows.Add in Guider_RecordChanged.
        /// </summary>
        private void InitDataGridView()
        {
            // Clearing first means a repeated call does not add the columns twice.
            this.recordsDataGridView.Columns.Clear();
            this.recordsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            DataGridViewTextBoxColumn dptColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn verifyColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn timeColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn titleColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn unitColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn attDeviceColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn pinColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn verifyModeColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn remarkColumn = new DataGridViewTextBoxColumn();

            // Each column's Name is its lookup key (addRemarkButton_Click uses Cells["Remark"]);
            // the variable names do not always match the content, for example verifyColumn is the
            // Username column.
            pinColumn.Name = "PIN";
            pinColumn.Tag = "PIN";
            // When the resource has no entry for the key, the key itself becomes the header text.
            pinColumn.HeaderText = Labels.ResourceManager.GetString("PIN") ?? "PIN";

            attDeviceColumn.Name = "Place";
            attDeviceColumn.Tag = "Place";
            attDeviceColumn.HeaderText = Labels.Place;

            dptColumn.Name = "Dept";
            dptColumn.Tag = "Dept";
            dptColumn.HeaderText = Labels.ResourceManager.GetString("Dept") ?? "Dept";

            verifyColumn.Name = "Username";
            verifyColumn.Tag = "Username";
            verifyColumn.HeaderText = Labels.ResourceManager.GetString("Username") ?? "Username";

            titleColumn.Name = "UserTitle";
            titleColumn.Tag = "UserTitle";
            titleColumn.HeaderText = Labels.ResourceManager.GetString("Title") ?? "Title";

            timeColumn.Name = "Clock";
            timeColumn.Tag = "Clock";
            timeColumn.HeaderText = Labels.Clock;

            unitColumn.Name = "AttType";
            unitColumn.Tag = "AttType";
            unitColumn.HeaderText = Labels.AttType;

            verifyModeColumn.Name = "Action";
            verifyModeColumn.Tag = "Action";            
            verifyModeColumn.HeaderText = Labels.VerifyMode;

            remarkColumn.Name = "Remark";
            remarkColumn.Tag = "Remark";        
            remarkColumn.HeaderText = Labels.Remark;

            this.recordsDataGridView.Columns.AddRange(new DataGridViewTextBoxColumn[] 
            {            
                pinColumn,                
                verifyColumn,
                timeColumn,
                titleColumn,
                dptColumn,
                attDeviceColumn,
                unitColumn,
                verifyModeColumn,
                remarkColumn
            });
        }

        /// <summary>
        /// Guiders the record_ record changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Guider_RecordChanged(object sender, EventArgs e)
        {
            // Any new record brings the hidden form back into view and onto the taskbar.
            this.Show();
            if (!this.ShowInTaskbar)
            {
                this.ShowInTaskbar = true;
            }

            AttRecord record = Guider.MonitorRecord;
            // A keep count of 0 means no limit. With a limit of 15 and 15 records held, the oldest
            // list entry and the bottom grid row (the oldest, since new rows go on top) are
            // removed before the new one is added, keeping exactly 15.
            if (UserSettings.Instance.MonitorKeepRecordsCount > 0)
            {
                if (this.AttRecords.Count == UserSettings.Instance.MonitorKeepRecordsCount)
                {
                    this.AttRecords.RemoveAt(0);
                    this.recordsDataGridView.Rows.RemoveAt(this.recordsDataGridView.Rows.Count - 1);
                }
            }

            this.AttRecords.Add(record);

            string dept = string.Empty;
            string usr = string.Empty;            
            string pin = string.Empty;
            int din = record.DN;

            string attDevice = string.Empty;
            string attType = string.Empty;
            string verifyMode = string.Empty;
            string title = string.Empty;
            string remark = string.Empty;        

            string degree = string.Empty;
            string birthday = string.Empty;
            string idnumber= string.Empty;
            string sex = string.Empty;

            string time = record.Clock.ToString(Att.FullTimeFormat);

            if ((DateTime.Now - record.Clock).TotalSeconds > 60)
            {
                time = string.Format("{0}({1})", record.Clock.ToString(Att.FullDateFormat), Labels.History);
            }

            this.timeLabel.Text = time;

            // The user is looked up by record.DIN, while the device below is looked up by
            // record.DN.
            User user = User.GetUserByDIN(record.DIN);

            Image image = null;

            this.userPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.userPictureBox.BackColor = Color.Transparent;

            if (user != null)
            {
                this.nameLabel.Text = user.UserName;
                ImageBin imageBin = ImageBin.GetImage(user.UID.ToString());
                // An empty stored image falls back to the no-picture image; a user not found at
                // all gets the device icon on a WhiteSmoke background instead.
                if (imageBin.Data.Length != 0)
                {
                    image = Image.FromStream(new MemoryStream(imageBin.Data));
                }
                else
                {
                    image = Res.Images.NoPicture; 
                }

                // Gathers the values shown both in the detail labels and in the new grid row; all
                // of them stay empty when the user is not found.
                dept = Dept.GetDept(user.DeptId).Name;
                usr = user.UserName;
                pin = user.PIN;
                remark = record.Remark;
                // Birthday is formatted as year-month-day, for example 1980-01-01.
                birthday = user.Birthday.ToString("yyyy-MM-dd");
                idnumber = user.IDNumber;
                // The label named degreeLabel is filled with the user's HomeAddress, matching the
                // "Address:" caption beside it.
                degree=user.HomeAddress;
                title = user.Title;
                sex=user.Sex;
                // Sex codes "M" and "F" are shown as the Chinese words for male and female; any
                // other value is shown as it is.
                if (sex == "M")
                    sex = "男";
                else if (sex == "F")
                    sex = "女";           
            }
            else
            {
                image = Res.Images.Devices_64;
                this.userPictureBox.BackColor = Color.WhiteSmoke;
            }

            this.userPictureBox.Image = image;

            // Falls back to Labels.Unknown when either the device or its place cannot be found.
            Device device = Device.GetDevice(din);
            if (device != null)
            {
                Place place = Place.GetPlace(device.PlaceId);
                if (place != null)
                    attDevice = place.Name;
                else
                    attDevice = Labels.Unknown;
            }
            else
                attDevice = Labels.Unknown;

            // Type codes H27 and H28 replace the looked-up name with the user-defined strings 1
            // and 2.
            attType = AttTypeItem.GetAttTypeItem(record.AttTypeId).Name;
            if (record.AttTypeId == "H27")
                attType = Utils.GetUserDefinedString(1);
            else if (record.AttTypeId == "H28")
                attType = Utils.GetUserDefinedString(2);

            this.attTypeLabel.Text = attType;            
            this.placeLabel.Text = attDevice;
            this.sexLabel.Text=sex;
            this.titleLabel.Text = title;
            this.degreeLabel.Text = degree;
            this.birthdayLabel.Text = birthday;
            this.idNumberLabe.Text = idnumber;
            this.pinLabel.Text = pin;
            verifyMode = LORVIRO.Att.Utils.GetAction(record.Action);
            this.verifyModeLabel.Text = verifyMode;

            // Rows.Add appends at the old row count, so count is the index of the new row.
            int count = this.recordsDataGridView.Rows.Count;
            this.recordsDataGridView.Rows.Add(
                        pin,                        
                        usr,
                        record.Clock.ToString(),
                        title,
                        dept,
                        attDevice,
                        attType,
                        verifyMode,
                        remark);

            // Moves the new row from the bottom to index 0 so the grid lists the newest record
            // first.
            DataGridViewRow[] rows = new DataGridViewRow[1];
            rows[0] = this.recordsDataGridView.Rows[count];
            this.recordsDataGridView.Rows.RemoveAt(count);
            this.recordsDataGridView.Rows.InsertRange(0, rows);
            // The Tag links the row to its record for editing the remark; selecting row 0 raises
            // SelectionChanged, which loads that remark into the text box.
            this.recordsDataGridView.Rows[0].Tag = record;
            this.recordsDataGridView.ClearSelection();
            this.recordsDataGridView.Rows[0].Selected = true;
        }

        /// <summary>
        /// Handles the Resize event of the MonitorForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void MonitorForm_SizeChanged(object sender, EventArgs e)
        {            
            // Rescales the background image to the new size before the group box is placed.
            this.SetBackground();
            // Centers mainGroupBox only when the form is at least its normal height; for example a
            // 1366 by 768 window gives X = (1366 - 996) / 2 - 7 = 178 and Y = (768 - 658) / 2 - 7
            // = 48.
            if (this.Height >= this.NormalFormHeight)
            {
                Point point = new Point();
                point.X = (this.Width - this.mainGroupBox.Width) / 2 - 7;
                point.Y = (this.Height - this.mainGroupBox.Height) / 2 - 7;

                this.mainGroupBox.Location = point;
            }
        }

        /// <summary>
        /// Handles the Tick event of the StartScreenSaver control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void StartScreenSaver_Tick(object sender, EventArgs e)
        {
            // The first tick after the wait shows the screen saver and marks it shown; a later
            // tick while it is still shown stops the timer.
            if (this.ScreenSaver.IsShow)
            {
                this.StartScreenSaver.Stop();
                this.ScreenSaver.Enabled = false;
            }
            else
            {
                this.ScreenSaver.IsShow = true;
                this.ScreenSaver.Show();
            }
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        private void StopTimer()
        {
            // Turning Enabled off and back on starts the interval over, so any mouse movement
            // pushes the screen saver back by the full wait.
            if (this.StartScreenSaver != null)
            {
                this.StartScreenSaver.Stop();
                this.StartScreenSaver.Enabled = false;
                this.StartScreenSaver.Enabled = true;
            }
        }

        /// <summary>
        /// Handles the MouseMove event of the MonitorForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
        private void MonitorForm_MouseMove(object sender, MouseEventArgs e)
        {
            this.StopTimer();
        }

        /// <summary>
        /// Handles the MouseLeave event of the MonitorForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void MonitorForm_MouseLeave(object sender, EventArgs e)
        {
            this.StopTimer();

            // Trims the list when the keep count has been lowered below the number held; for
            // example 20 records with a limit of 15 removes the 5 oldest, each from the front of
            // the list and the bottom of the grid.
            if (UserSettings.Instance.MonitorKeepRecordsCount > 0)
            {
                if (this.AttRecords.Count > UserSettings.Instance.MonitorKeepRecordsCount)
                {
                    while (this.AttRecords.Count > UserSettings.Instance.MonitorKeepRecordsCount)
                    {
                        this.AttRecords.RemoveAt(0);
                        this.recordsDataGridView.Rows.RemoveAt(this.recordsDataGridView.Rows.Count - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the PostPaint event of the recordsDataGridView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewRowPostPaintEventArgs" /> instance containing the event data.</param>
        private void recordsDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            // The header area is the row's left part, 4 pixels narrower than the row header, so
            // the number keeps a small margin on the right.
            var headerBounds = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);
            // Draws the 1-based row number, so the newest row at the top shows 1.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), grid.RowHeadersDefaultCellStyle.Font, headerBounds, grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the imageSizeComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void imageSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three sizes keep the same shape at 2, 3 and 4 times a 57 by 78 base; any other
            // index leaves the size as it is.
            switch (this.imageSizeComboBox.SelectedIndex)
            {
                case 0:
                    this.userPictureBox.Width = 114;
                    this.userPictureBox.Height = 156;
                    break;
                case 1:
                    this.userPictureBox.Width = 171;
                    this.userPictureBox.Height = 234;
                    break;
                case 2:
                    this.userPictureBox.Width = 228;
                    this.userPictureBox.Height = 312;
                    break;
            }

            // The index is saved straight away, without waiting for Apply.
            UserSettings.Instance.MonitorImageSize = this.imageSizeComboBox.SelectedIndex;
        }

        //根據所選圖檔的寬高比例，決定圖檔在監控界面中的大小比例
        private void SetFormBackgroundImage(string imagePath, Form form)
        {
            // Scales the image so it fits inside the form while keeping its shape; a missing file
            // leaves the background as it is.
            if (File.Exists(imagePath))
            {
                FileStream fileStream = new FileStream(imagePath, FileMode.Open, FileAccess.Read); 
                // The image is copied into a new Bitmap so the file stream can be closed without
                // the image still depending on it.
                Image backgoudImg = new Bitmap(Image.FromStream(fileStream)); //把 Stream 轉換成 Image 
                fileStream.Close();

                int newWidth = backgoudImg.Width;
                int newHeight = backgoudImg.Height;

                float widthRate = (float)newWidth / (float)this.Width;
                float heightRate = (float)newHeight / (float)this.Height;

                // Dividing by the larger ratio makes the image fit in both directions: 2000 by
                // 1000 on a 1000 by 700 form gives ratios 2.0 and about 1.43, so the result is
                // 1000 by 500. A smaller image is enlarged the same way; 500 by 350 gives 1000 by
                // 700.
                if (widthRate > heightRate)
                {
                    newWidth = (int)(newWidth / widthRate);
                    newHeight = (int)(newHeight / widthRate);
                }
                else
                {
                    newWidth = (int)(newWidth / heightRate);
                    newHeight = (int)(newHeight / heightRate);
                }

                backgoudImg = LORVIRO.Att.Utils.ChangeImageSizes(backgoudImg, newWidth, newHeight, string.Empty);
                form.BackgroundImage = backgoudImg;
            }
        }

        /// <summary>
        /// Handles the Click event of the backImageBrowseButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void backImageBrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            dialog.Title = Messages.ImportUsbLogDialogTitle;
            dialog.Filter = "BackGroundImage(*.jpg)|*.jpg";
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Only records the chosen path; Apply does the copying and displays it.
                this.backgroundImageTextBox.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Handles the Click event of the browseButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void browseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            dialog.Title = Messages.ImportUsbLogDialogTitle;
            dialog.Filter = "BackGroundImage(*.jpg)|*.jpg";
            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Selected images are copied into the Images\MonitorScreenSaverImage folder under
                // the application directory, created if needed.
                string dir = string.Format("{0}\\Images\\MonitorScreenSaverImage", Application.StartupPath);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                for (int i = 0; i < dialog.FileNames.Length; i++)
                {
                    // The file name is the part after the last backslash; a file with the same
                    // name already in the folder is overwritten.
                    string[] temp=dialog.FileNames[i].Split('\\');
                    string tempName=temp[temp.Length-1];
                    File.Copy(dialog.FileNames[i],dir+"\\"+tempName,true);
                    // Appends each source path followed by ";" to what the box already holds, so
                    // repeated browses add to the list.
                    this.saveCreenTextBox.Text += dialog.FileNames[i] + ";";
                }
            }
        }

        /// <summary>
        /// Handles the ValueChanged event of the waitNumericUpDown control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void waitNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Any change to the wait unchecks the screen saver, so pressing Apply without checking
            // it again turns the screen saver off and stores a time of 0.
            this.screenSaverCheckBox.Checked = false;
        }

        /// <summary>
        /// Handles the Click event of the previousToolStripButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            // Goes through FormClosing, which cancels the close and only hides the form.
            this.Close();
        }

        /// <summary>
        /// Handles the TextChanged event of the screenSaverInfoTextBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void screenSaverInfoTextBox_TextChanged(object sender, EventArgs e)
        {
            // Editing the scrolling text also unchecks the screen saver, with the same effect on
            // Apply as a wait change.
            this.screenSaverCheckBox.Checked = false;
        }

        private void MonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled and the form only hides. The single instance and its
            // RecordChanged subscription survive, and the next punch shows it again. The
            // program's own Application.Exit is not held up.
            if (e.CloseReason == CloseReason.ApplicationExitCall) return;
            e.Cancel = true;
            this.Hide();
            // Disabling the countdown keeps its Tick from showing the screen saver while the form
            // is hidden.
            if (this.StartScreenSaver != null)
                this.StartScreenSaver.Enabled = false;
        }

        private void MonitorForm_EnabledChanged(object sender, EventArgs e)
        {
            // Once the form is disabled it stops receiving new records; removing with a new
            // delegate works because delegates with the same target and method compare equal.
            if (!this.Enabled)
                Guider.RecordChanged -= new EventHandler(this.Guider_RecordChanged);
        }

        /// <summary>
        /// Handles the Click event of the applyButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void applyButton_Click(object sender, EventArgs e)
        {
            UserSettings userSettings = UserSettings.Instance;
            // Span and retry are saved from their controls even though those controls are hidden
            // in the layout.
            userSettings.MonitoringSpan = (int)this.monitoringSpanNumericUpDown.Value;
            userSettings.MonitoringRetry = (int)this.monitoringRetryNumericUpDown.Value;

            if (this.screenSaverCheckBox.Checked)
            {
                // An existing ScreenSaverForm is kept, so the text passed here is used only when
                // the form is first created.
                if (this.ScreenSaver == null)
                    ScreenSaver = new ScreenSaverForm(this.screenSaverInfoTextBox.Text);

                // The previous timer is stopped and disposed before a new one is made, so only one
                // timer raises Tick.
                if (this.StartScreenSaver != null)
                {
                    this.StartScreenSaver.Stop();
                    this.StartScreenSaver.Dispose();
                }

                this.StartScreenSaver = new Timer();
                // Minutes are turned into milliseconds, for example 15 * 1000 * 60 = 900000; the
                // largest allowed value, 200 minutes, gives 12000000, which fits in an int.
                this.StartScreenSaver.Interval = (int)this.waitNumericUpDown.Value * 1000 * 60;
                this.StartScreenSaver.Tick += new EventHandler(this.StartScreenSaver_Tick);
                this.StartScreenSaver.Enabled = true;
                userSettings.MonitorScreenSaverTime = (int)this.waitNumericUpDown.Value * 1000 * 60;
                userSettings.MonitorScreenSaverInfo = this.screenSaverInfoTextBox.Text;              
            }
            else
            {
                // A time of 0 is what Load reads as screen saver off.
                userSettings.MonitorScreenSaverTime = 0;
                if (this.StartScreenSaver != null)
                {
                    this.StartScreenSaver.Stop();
                    this.StartScreenSaver = null;
                }

                if (this.ScreenSaver != null)
                {
                    this.ScreenSaver.Close();
                    this.ScreenSaver = null;
                }
            }

            if (this.changeBackgroudImageCheckBox.Checked)
            {
                if (this.backgroundImageTextBox.Text != string.Empty)
                {
                    if (Directory.Exists(Parameter.MornitorBackgroundImageDirectory))
                    {                        
                    }
                    else
                    {
                        Directory.CreateDirectory(Parameter.MornitorBackgroundImageDirectory);
                    }

                    // Copies only when the chosen file is not already the stored image; the
                    // comparison uses full paths, ignoring case, because copying a file onto
                    // itself throws.
                    if (!string.Equals(Path.GetFullPath(this.backgroundImageTextBox.Text), Path.GetFullPath(Parameter.MonitorBackgroundImage), StringComparison.OrdinalIgnoreCase))
                        File.Copy(this.backgroundImageTextBox.Text, Parameter.MonitorBackgroundImage, true);
                }

                if (File.Exists(Parameter.MonitorBackgroundImage))
                {
                    // The stored image is copied to the temporary file and shown from that copy.
                    File.Copy(Parameter.MonitorBackgroundImage, Parameter.MonitorBackgroundImageTemp, true);
                    SetFormBackgroundImage(Parameter.MonitorBackgroundImageTemp, this);
                }
            }

            // A value of 0 (left when the keep box is unchecked) means no limit in
            // Guider_RecordChanged and MouseLeave.
            userSettings.MonitorKeepRecordsCount = (int)this.recordsCountNumericUpDown.Value;
            // Hides the settings panel and gives the grid back its full height, the same as
            // Cancel.
            this.settingPanel.Visible = false; 
            this.recordsDataGridView.Height = 550;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the changeBackgroudImageCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void changeBackgroudImageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking removes the background at once and deletes the stored image, without
            // waiting for Apply; nothing changes when the image directory does not exist.
            if (!this.changeBackgroudImageCheckBox.Checked)
            {
                if (Directory.Exists(Parameter.MornitorBackgroundImageDirectory))
                {
                    this.BackgroundImage = null;
                    if (File.Exists(Parameter.MonitorBackgroundImage))
                        File.Delete(Parameter.MonitorBackgroundImage);
                    this.backgroundImageTextBox.Text = string.Empty;
                }
            }
            this.backgroundImageTextBox.Enabled = this.changeBackgroudImageCheckBox.Checked;
            this.backImageBrowseButton.Enabled = this.changeBackgroudImageCheckBox.Checked;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the recordCountCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void recordCountCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.recordsCountNumericUpDown.Enabled = this.recordCountCheckBox.Checked;
            // Unchecking sets the count to zero, which Apply then saves as no limit; checking
            // keeps the current value.
            this.recordsCountNumericUpDown.Value = this.recordCountCheckBox.Checked ? this.recordsCountNumericUpDown.Value : decimal.Zero;
        }

        /// <summary>
        /// Handles the Click event of the settingToolStripButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void settingToolStripButton_Click(object sender, EventArgs e)
        {
            // Makes room for the settings panel when it opens (448) and restores the full height
            // (550) when it closes.
            this.recordsDataGridView.Height = this.recordsDataGridView.Height == 550 ? 448 : 550;
            this.settingPanel.Visible = !this.settingPanel.Visible;
        }

        /// <summary>
        /// Handles the Click event of the fullScreenToolStripButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void fullScreenToolStripButton_Click(object sender, EventArgs e)
        {
            this.FullScreen();
        }

        /// <summary>
        /// Fulls the screen.
        /// </summary>
        public void FullScreen()
        {
            this.SuspendLayout();
            this.monitorToolStrip.Visible = false;
            // Hides the toolbar and border and maximizes, then rescales the background for the new
            // size.
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Maximized;          
            this.SetBackground();         
            this.ResumeLayout();
        }

        /// <summary>
        /// Sets the background.
        /// </summary>
        private void SetBackground()
        {
            // Does nothing unless both the image directory and the stored image exist; unlike
            // Apply, it reads the stored image rather than the temporary copy.
            if (Directory.Exists(Parameter.MornitorBackgroundImageDirectory))
            {
                if (File.Exists(Parameter.MonitorBackgroundImage))
                {
                    this.SetFormBackgroundImage(Parameter.MonitorBackgroundImage, this);                  
                }
            }
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the MonitorForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
        private void MonitorForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.SuspendLayout();
            // A form at its normal height is switched to borderless and maximized; any other
            // height is switched back to normal with the toolbar and border.
            bool fullScreen = this.Height == this.NormalFormHeight;
            this.FormBorderStyle = fullScreen ? FormBorderStyle.None : FormBorderStyle.FixedSingle;
            this.monitorToolStrip.Visible = fullScreen ? false : true;            
            this.WindowState = fullScreen ? FormWindowState.Maximized : FormWindowState.Normal;
            this.SetBackground();
            this.ResumeLayout();
        }

        /// <summary>
        /// Handles the KeyDown event of the MonitorForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        private void MonitorForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key puts the window back to normal size with its toolbar and border.
            this.SuspendLayout();
            this.monitorToolStrip.Visible = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.WindowState = FormWindowState.Normal;
            this.SetBackground(); 
            this.ResumeLayout();
        }

        /// <summary>
        /// 取消按鈕        
        /// Handles the Click event of the cancelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes the settings panel without saving; values already changed in the controls
            // stay there until Load runs again.
            this.settingPanel.Visible = false;
            this.recordsDataGridView.Height = 550;
        }

        private void recordsDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // A Tag that is not an AttRecord makes the cast give null, and the exception that
            // follows is caught so the text box keeps its old text.
            if (this.recordsDataGridView.SelectedRows.Count > 0)
            {
                if (this.recordsDataGridView.SelectedRows[0].Tag != null)
                {
                    try
                    {
                        this.recordRemarkTextBox.Text = (this.recordsDataGridView.SelectedRows[0].Tag as AttRecord).Remark;
                    }
                    catch
                    { 
                    }
                }
            }
            // Focus moves to the remark box on every selection change, even when no row is
            // selected.
            this.recordRemarkTextBox.Focus();
        }

        private void addRemarkButton_Click(object sender, EventArgs e)
        {
            // Only the first selected row is updated.
            if (this.recordsDataGridView.SelectedRows.Count > 0)
            { 
                AttRecord record=this.recordsDataGridView.SelectedRows[0].Tag as AttRecord;
                // The trimmed text is stored as the remark, up to the box's 64-character limit;
                // the record is deleted and saved again as a new record carrying that remark, and
                // the grid cell is then updated to match.
                record.Remark=this.recordRemarkTextBox.Text.Trim();
                record.Delete();
                record.IsNew = true;
                record.Save();
                this.recordsDataGridView.SelectedRows[0].Cells["Remark"].Value = record.Remark;
            }
        }

        private void recordRemarkTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter, so pressing Enter in the remark box does the same as the Add
            // button.
            if (e.KeyChar == 13)
            {
                this.addRemarkButton_Click(null, null);
            }
        }

        private void datetimeTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms, because InitializeComponent sets datetimeTimer's interval to
            // 1000 and enables it.
            this.RefreshDateTimeStatus();
        }

        private void RefreshDateTimeStatus()
        {
            // The "F" specifier formats the full date and time in local time.
            this.datetimeLabel.Text = DateTime.Now.ToString("F");
        }

        private void MonitorASForm_Enter(object sender, EventArgs e)
        {
            // Reloads the company name into the window title and the heading label each time the
            // form is entered.
            this.Text = SysSettings.Instance.CompanyName;
            this.companyNameLabel.Text = SysSettings.Instance.CompanyName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds datetimeTimer, so disposing it here also disposes
            // that timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: every detail control sits inside backPanel within
        /// mainGroupBox, and backPanel, the picture box and most labels share the MouseMove and
        /// MouseLeave handlers, so pointer movement almost anywhere restarts the screen-saver wait.
        /// The three grid columns created here are replaced in InitDataGridView, the sample label
        /// text is cleared by the constructor, and the place, type, remark, span and retry controls
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MonitorASForm));
            this.backPanel = new Panel();
            this.groupBox2 = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.nameLabel = new Label();
            this.addRemarkButton = new Button();
            this.recordRemarkTextBox = new TextBox();
            this.placeLabel = new Label();
            this.RemarkLabel = new Label();
            this.timeLabel = new Label();
            this.attTypeLabel = new Label();
            this.verifyModeLabel = new Label();
            this.groupBox1 = new GroupBox();
            this.companyNameLabel = new Label();
            this.settingPanel = new Panel();
            this.cancelButton = new Button();
            this.applyButton = new Button();
            this.screenSaverGroupBox = new GroupBox();
            this.saveCreenTextBox = new TextBox();
            this.screenSaverInfoTextBox = new TextBox();
            this.browseButton = new Button();
            this.infoLabel = new Label();
            this.waitLabel = new Label();
            this.addImageLabel = new Label();
            this.waitNumericUpDown = new NumericUpDown();
            this.minuteLabel = new Label();
            this.screenSaverCheckBox = new CheckBox();
            this.settinhGroupBox = new GroupBox();
            this.monitoringRetryNumericUpDown = new NumericUpDown();
            this.changeBackgroudImageCheckBox = new CheckBox();
            this.retryLabel = new Label();
            this.monitoringSpanNumericUpDown = new NumericUpDown();
            this.recordCountCheckBox = new CheckBox();
            this.spanLabel = new Label();
            this.backgroundImageTextBox = new TextBox();
            this.recordsCountNumericUpDown = new NumericUpDown();
            this.recordCountLabel = new Label();
            this.imageSizeComboBox = new ComboBox();
            this.imageLabel = new Label();
            this.backImageBrowseButton = new Button();
            this.recordsDataGridView = new DataGridView();
            this.NameColumn = new DataGridViewTextBoxColumn();
            this.DeptColumn = new DataGridViewTextBoxColumn();
            this.PINColumn = new DataGridViewTextBoxColumn();
            this.userPictureBox = new PictureBox();
            this.monitorToolStrip = new ToolStrip();
            this.previousToolStripButton = new ToolStripButton();
            this.nextToolStripSplitButton = new ToolStripSplitButton();
            this.settingToolStripButton = new ToolStripButton();
            this.fullScreenToolStripButton = new ToolStripButton();
            this.mainGroupBox = new GroupBox();
            this.sexLabel = new Label();
            this.label3 = new Label();
            this.titleLabel = new Label();
            this.degreeLabel = new Label();
            this.label6 = new Label();
            this.pinLabel = new Label();
            this.label5 = new Label();
            this.birthdayLabel = new Label();
            this.label8 = new Label();
            this.label4 = new Label();
            this.idNumberLabe = new Label();
            this.label7 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.datetimeLabel = new Label();
            this.datetimeTimer = new Timer(this.components);
            this.backPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.settingPanel.SuspendLayout();
            this.screenSaverGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.waitNumericUpDown)).BeginInit();
            this.settinhGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.monitoringRetryNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.monitoringSpanNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.recordsCountNumericUpDown)).BeginInit();
            ((ISupportInitialize)(this.recordsDataGridView)).BeginInit();
            ((ISupportInitialize)(this.userPictureBox)).BeginInit();
            this.monitorToolStrip.SuspendLayout();
            this.mainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // backPanel
            // 
            this.backPanel.BackColor = Color.Transparent;
            this.backPanel.Controls.Add(this.settingPanel);
            this.backPanel.Controls.Add(this.groupBox2);
            this.backPanel.Controls.Add(this.label8);
            this.backPanel.Controls.Add(this.groupBox1);
            this.backPanel.Controls.Add(this.companyNameLabel);
            this.backPanel.Controls.Add(this.label9);
            this.backPanel.Controls.Add(this.recordsDataGridView);
            this.backPanel.Controls.Add(this.datetimeLabel);
            this.backPanel.Controls.Add(this.userPictureBox);
            this.backPanel.Controls.Add(this.placeLabel);
            this.backPanel.Controls.Add(this.attTypeLabel);
            this.backPanel.Controls.Add(this.timeLabel);
            this.backPanel.Controls.Add(this.verifyModeLabel);
            this.backPanel.Controls.Add(this.addRemarkButton);
            this.backPanel.Controls.Add(this.RemarkLabel);
            this.backPanel.Controls.Add(this.recordRemarkTextBox);
            this.backPanel.Dock = DockStyle.Fill;
            this.backPanel.Location = new Point(0, 13);
            this.backPanel.Margin = new Padding(0);
            this.backPanel.Name = "backPanel";
            this.backPanel.Size = new Size(996, 645);
            this.backPanel.TabIndex = 0;
            this.backPanel.MouseDoubleClick += new MouseEventHandler(this.MonitorForm_MouseDoubleClick);
            this.backPanel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.backPanel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pinLabel);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.idNumberLabe);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.titleLabel);
            this.groupBox2.Controls.Add(this.nameLabel);
            this.groupBox2.Controls.Add(this.birthdayLabel);
            this.groupBox2.Controls.Add(this.degreeLabel);
            this.groupBox2.Controls.Add(this.sexLabel);
            this.groupBox2.Location = new Point(553, 49);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(438, 234);
            this.groupBox2.TabIndex = 57;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "个人详细信息";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(219, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(59, 20);
            this.label2.TabIndex = 7;
            this.label2.Text = "性别:";
            this.label2.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label2.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "姓名:";
            this.label1.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label1.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.nameLabel.ForeColor = Color.MediumBlue;
            this.nameLabel.Location = new Point(71, 24);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new Size(110, 24);
            this.nameLabel.TabIndex = 7;
            this.nameLabel.Text = "张小三四";
            this.nameLabel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.nameLabel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // addRemarkButton
            // 
            this.addRemarkButton.Location = new Point(930, 474);
            this.addRemarkButton.Name = "addRemarkButton";
            this.addRemarkButton.Size = new Size(55, 23);
            this.addRemarkButton.TabIndex = 55;
            this.addRemarkButton.Text = "增加";
            this.addRemarkButton.UseVisualStyleBackColor = true;
            this.addRemarkButton.Visible = false;
            this.addRemarkButton.Click += new EventHandler(this.addRemarkButton_Click);
            // 
            // recordRemarkTextBox
            // 
            this.recordRemarkTextBox.Location = new Point(740, 476);
            this.recordRemarkTextBox.MaxLength = 64;
            this.recordRemarkTextBox.Name = "recordRemarkTextBox";
            this.recordRemarkTextBox.Size = new Size(184, 20);
            this.recordRemarkTextBox.TabIndex = 54;
            this.recordRemarkTextBox.Visible = false;
            this.recordRemarkTextBox.KeyPress += new KeyPressEventHandler(this.recordRemarkTextBox_KeyPress);
            // 
            // placeLabel
            // 
            this.placeLabel.AutoSize = true;
            this.placeLabel.Font = new Font("宋体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.placeLabel.ForeColor = Color.MediumBlue;
            this.placeLabel.Location = new Point(815, 431);
            this.placeLabel.Name = "placeLabel";
            this.placeLabel.Size = new Size(70, 24);
            this.placeLabel.TabIndex = 4;
            this.placeLabel.Text = "Place";
            this.placeLabel.Visible = false;
            this.placeLabel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.placeLabel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // RemarkLabel
            // 
            this.RemarkLabel.AutoSize = true;
            this.RemarkLabel.Location = new Point(664, 479);
            this.RemarkLabel.Name = "RemarkLabel";
            this.RemarkLabel.Size = new Size(44, 13);
            this.RemarkLabel.TabIndex = 53;
            this.RemarkLabel.Text = "Remark";
            this.RemarkLabel.Visible = false;
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.timeLabel.ForeColor = Color.Blue;
            this.timeLabel.Location = new Point(446, 393);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new Size(62, 24);
            this.timeLabel.TabIndex = 5;
            this.timeLabel.Text = "Time";
            this.timeLabel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.timeLabel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // attTypeLabel
            // 
            this.attTypeLabel.AutoSize = true;
            this.attTypeLabel.Font = new Font("宋体", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.attTypeLabel.ForeColor = Color.MediumBlue;
            this.attTypeLabel.Location = new Point(891, 431);
            this.attTypeLabel.Name = "attTypeLabel";
            this.attTypeLabel.Size = new Size(94, 24);
            this.attTypeLabel.TabIndex = 10;
            this.attTypeLabel.Text = "attType";
            this.attTypeLabel.Visible = false;
            // 
            // verifyModeLabel
            // 
            this.verifyModeLabel.AutoSize = true;
            this.verifyModeLabel.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.verifyModeLabel.ForeColor = Color.MediumBlue;
            this.verifyModeLabel.Location = new Point(446, 427);
            this.verifyModeLabel.Name = "verifyModeLabel";
            this.verifyModeLabel.Size = new Size(88, 24);
            this.verifyModeLabel.TabIndex = 52;
            this.verifyModeLabel.Text = "verify";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new Point(345, 303);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(646, 77);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "操作提示";
            // 
            // companyNameLabel
            // 
            this.companyNameLabel.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.companyNameLabel.ForeColor = Color.Red;
            this.companyNameLabel.Location = new Point(81, 0);
            this.companyNameLabel.Name = "companyNameLabel";
            this.companyNameLabel.Size = new Size(836, 33);
            this.companyNameLabel.TabIndex = 56;
            this.companyNameLabel.Text = "签到系统标题";
            this.companyNameLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // settingPanel
            // 
            this.settingPanel.Controls.Add(this.cancelButton);
            this.settingPanel.Controls.Add(this.applyButton);
            this.settingPanel.Controls.Add(this.screenSaverGroupBox);
            this.settingPanel.Controls.Add(this.settinhGroupBox);
            this.settingPanel.Location = new Point(50, 417);
            this.settingPanel.Name = "settingPanel";
            this.settingPanel.Size = new Size(911, 224);
            this.settingPanel.TabIndex = 51;
            this.settingPanel.Visible = false;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new Point(729, 185);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.TabIndex = 52;
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // applyButton
            // 
            this.applyButton.Location = new Point(824, 185);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new Size(75, 25);
            this.applyButton.TabIndex = 51;
            this.applyButton.Text = "应用";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new EventHandler(this.applyButton_Click);
            // 
            // screenSaverGroupBox
            // 
            this.screenSaverGroupBox.Controls.Add(this.saveCreenTextBox);
            this.screenSaverGroupBox.Controls.Add(this.screenSaverInfoTextBox);
            this.screenSaverGroupBox.Controls.Add(this.browseButton);
            this.screenSaverGroupBox.Controls.Add(this.infoLabel);
            this.screenSaverGroupBox.Controls.Add(this.waitLabel);
            this.screenSaverGroupBox.Controls.Add(this.addImageLabel);
            this.screenSaverGroupBox.Controls.Add(this.waitNumericUpDown);
            this.screenSaverGroupBox.Controls.Add(this.minuteLabel);
            this.screenSaverGroupBox.Controls.Add(this.screenSaverCheckBox);
            this.screenSaverGroupBox.Location = new Point(502, 14);
            this.screenSaverGroupBox.Name = "screenSaverGroupBox";
            this.screenSaverGroupBox.Size = new Size(397, 153);
            this.screenSaverGroupBox.TabIndex = 50;
            this.screenSaverGroupBox.TabStop = false;
            this.screenSaverGroupBox.Text = "屏保设置";
            // 
            // saveCreenTextBox
            // 
            this.saveCreenTextBox.Location = new Point(115, 93);
            this.saveCreenTextBox.Name = "saveCreenTextBox";
            this.saveCreenTextBox.Size = new Size(197, 20);
            this.saveCreenTextBox.TabIndex = 52;
            // 
            // screenSaverInfoTextBox
            // 
            this.screenSaverInfoTextBox.Location = new Point(115, 57);
            this.screenSaverInfoTextBox.Name = "screenSaverInfoTextBox";
            this.screenSaverInfoTextBox.Size = new Size(197, 20);
            this.screenSaverInfoTextBox.TabIndex = 51;
            // 
            // browseButton
            // 
            this.browseButton.Location = new Point(318, 92);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new Size(62, 25);
            this.browseButton.TabIndex = 48;
            this.browseButton.Text = "...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new EventHandler(this.browseButton_Click);
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new Point(24, 62);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new Size(79, 13);
            this.infoLabel.TabIndex = 50;
            this.infoLabel.Text = "屏保滚动文字";
            // 
            // waitLabel
            // 
            this.waitLabel.AutoSize = true;
            this.waitLabel.Location = new Point(24, 31);
            this.waitLabel.Name = "waitLabel";
            this.waitLabel.Size = new Size(31, 13);
            this.waitLabel.TabIndex = 0;
            this.waitLabel.Text = "等待";
            // 
            // addImageLabel
            // 
            this.addImageLabel.AutoSize = true;
            this.addImageLabel.Location = new Point(24, 98);
            this.addImageLabel.Name = "addImageLabel";
            this.addImageLabel.Size = new Size(79, 13);
            this.addImageLabel.TabIndex = 49;
            this.addImageLabel.Text = "增加屏保图像";
            // 
            // waitNumericUpDown
            // 
            this.waitNumericUpDown.Location = new Point(115, 27);
            this.waitNumericUpDown.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.waitNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.waitNumericUpDown.Name = "waitNumericUpDown";
            this.waitNumericUpDown.Size = new Size(62, 20);
            this.waitNumericUpDown.TabIndex = 1;
            this.waitNumericUpDown.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.waitNumericUpDown.ValueChanged += new EventHandler(this.waitNumericUpDown_ValueChanged);
            // 
            // minuteLabel
            // 
            this.minuteLabel.AutoSize = true;
            this.minuteLabel.Location = new Point(225, 31);
            this.minuteLabel.Name = "minuteLabel";
            this.minuteLabel.Size = new Size(31, 13);
            this.minuteLabel.TabIndex = 2;
            this.minuteLabel.Text = "分钟";
            // 
            // screenSaverCheckBox
            // 
            this.screenSaverCheckBox.AutoSize = true;
            this.screenSaverCheckBox.Location = new Point(28, 129);
            this.screenSaverCheckBox.Name = "screenSaverCheckBox";
            this.screenSaverCheckBox.Size = new Size(74, 17);
            this.screenSaverCheckBox.TabIndex = 0;
            this.screenSaverCheckBox.Text = "设置屏保";
            this.screenSaverCheckBox.UseVisualStyleBackColor = true;
            this.screenSaverCheckBox.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.screenSaverCheckBox.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // settinhGroupBox
            // 
            this.settinhGroupBox.Controls.Add(this.monitoringRetryNumericUpDown);
            this.settinhGroupBox.Controls.Add(this.changeBackgroudImageCheckBox);
            this.settinhGroupBox.Controls.Add(this.retryLabel);
            this.settinhGroupBox.Controls.Add(this.monitoringSpanNumericUpDown);
            this.settinhGroupBox.Controls.Add(this.recordCountCheckBox);
            this.settinhGroupBox.Controls.Add(this.spanLabel);
            this.settinhGroupBox.Controls.Add(this.backgroundImageTextBox);
            this.settinhGroupBox.Controls.Add(this.recordsCountNumericUpDown);
            this.settinhGroupBox.Controls.Add(this.recordCountLabel);
            this.settinhGroupBox.Controls.Add(this.imageSizeComboBox);
            this.settinhGroupBox.Controls.Add(this.imageLabel);
            this.settinhGroupBox.Controls.Add(this.backImageBrowseButton);
            this.settinhGroupBox.Location = new Point(5, 14);
            this.settinhGroupBox.Name = "settinhGroupBox";
            this.settinhGroupBox.Size = new Size(477, 155);
            this.settinhGroupBox.TabIndex = 6;
            this.settinhGroupBox.TabStop = false;
            this.settinhGroupBox.Text = "功能设置";
            // 
            // monitoringRetryNumericUpDown
            // 
            this.monitoringRetryNumericUpDown.Location = new Point(398, 69);
            this.monitoringRetryNumericUpDown.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.monitoringRetryNumericUpDown.Name = "monitoringRetryNumericUpDown";
            this.monitoringRetryNumericUpDown.Size = new Size(57, 20);
            this.monitoringRetryNumericUpDown.TabIndex = 55;
            this.monitoringRetryNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.monitoringRetryNumericUpDown.Visible = false;
            // 
            // changeBackgroudImageCheckBox
            // 
            this.changeBackgroudImageCheckBox.AutoSize = true;
            this.changeBackgroudImageCheckBox.Location = new Point(21, 109);
            this.changeBackgroudImageCheckBox.Name = "changeBackgroudImageCheckBox";
            this.changeBackgroudImageCheckBox.Size = new Size(98, 17);
            this.changeBackgroudImageCheckBox.TabIndex = 52;
            this.changeBackgroudImageCheckBox.Text = "更换背景图像";
            this.changeBackgroudImageCheckBox.UseVisualStyleBackColor = true;
            this.changeBackgroudImageCheckBox.CheckedChanged += new EventHandler(this.changeBackgroudImageCheckBox_CheckedChanged);
            // 
            // retryLabel
            // 
            this.retryLabel.AutoSize = true;
            this.retryLabel.BackColor = Color.Transparent;
            this.retryLabel.ImeMode = ImeMode.NoControl;
            this.retryLabel.Location = new Point(292, 74);
            this.retryLabel.Name = "retryLabel";
            this.retryLabel.Size = new Size(79, 13);
            this.retryLabel.TabIndex = 53;
            this.retryLabel.Text = "失败重试次数";
            this.retryLabel.Visible = false;
            // 
            // monitoringSpanNumericUpDown
            // 
            this.monitoringSpanNumericUpDown.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            this.monitoringSpanNumericUpDown.Location = new Point(143, 69);
            this.monitoringSpanNumericUpDown.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.monitoringSpanNumericUpDown.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
            this.monitoringSpanNumericUpDown.Name = "monitoringSpanNumericUpDown";
            this.monitoringSpanNumericUpDown.Size = new Size(73, 20);
            this.monitoringSpanNumericUpDown.TabIndex = 56;
            this.monitoringSpanNumericUpDown.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.monitoringSpanNumericUpDown.Visible = false;
            // 
            // recordCountCheckBox
            // 
            this.recordCountCheckBox.AutoSize = true;
            this.recordCountCheckBox.Location = new Point(222, 30);
            this.recordCountCheckBox.Name = "recordCountCheckBox";
            this.recordCountCheckBox.Size = new Size(50, 17);
            this.recordCountCheckBox.TabIndex = 51;
            this.recordCountCheckBox.Text = "保留";
            this.recordCountCheckBox.UseVisualStyleBackColor = true;
            this.recordCountCheckBox.CheckedChanged += new EventHandler(this.recordCountCheckBox_CheckedChanged);
            // 
            // spanLabel
            // 
            this.spanLabel.AutoSize = true;
            this.spanLabel.ImeMode = ImeMode.NoControl;
            this.spanLabel.Location = new Point(19, 74);
            this.spanLabel.Name = "spanLabel";
            this.spanLabel.Size = new Size(127, 13);
            this.spanLabel.TabIndex = 54;
            this.spanLabel.Text = "监控间隔时间（毫秒）";
            this.spanLabel.Visible = false;
            // 
            // backgroundImageTextBox
            // 
            this.backgroundImageTextBox.Location = new Point(143, 107);
            this.backgroundImageTextBox.Name = "backgroundImageTextBox";
            this.backgroundImageTextBox.Size = new Size(213, 20);
            this.backgroundImageTextBox.TabIndex = 50;
            // 
            // recordsCountNumericUpDown
            // 
            this.recordsCountNumericUpDown.Location = new Point(143, 28);
            this.recordsCountNumericUpDown.Maximum = new decimal(new int[] { 200000, 0, 0, 0 });
            this.recordsCountNumericUpDown.Name = "recordsCountNumericUpDown";
            this.recordsCountNumericUpDown.Size = new Size(73, 20);
            this.recordsCountNumericUpDown.TabIndex = 49;
            this.recordsCountNumericUpDown.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // recordCountLabel
            // 
            this.recordCountLabel.AutoSize = true;
            this.recordCountLabel.Location = new Point(19, 33);
            this.recordCountLabel.Name = "recordCountLabel";
            this.recordCountLabel.Size = new Size(67, 13);
            this.recordCountLabel.TabIndex = 48;
            this.recordCountLabel.Text = "条监控记录";
            // 
            // imageSizeComboBox
            // 
            this.imageSizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.imageSizeComboBox.FormattingEnabled = true;
            this.imageSizeComboBox.Location = new Point(398, 28);
            this.imageSizeComboBox.Name = "imageSizeComboBox";
            this.imageSizeComboBox.Size = new Size(57, 21);
            this.imageSizeComboBox.TabIndex = 46;
            this.imageSizeComboBox.SelectedIndexChanged += new EventHandler(this.imageSizeComboBox_SelectedIndexChanged);
            // 
            // imageLabel
            // 
            this.imageLabel.AutoSize = true;
            this.imageLabel.Location = new Point(292, 33);
            this.imageLabel.Name = "imageLabel";
            this.imageLabel.Size = new Size(55, 13);
            this.imageLabel.TabIndex = 45;
            this.imageLabel.Text = "头像大小";
            // 
            // backImageBrowseButton
            // 
            this.backImageBrowseButton.Location = new Point(398, 106);
            this.backImageBrowseButton.Name = "backImageBrowseButton";
            this.backImageBrowseButton.Size = new Size(57, 25);
            this.backImageBrowseButton.TabIndex = 44;
            this.backImageBrowseButton.Text = "...";
            this.backImageBrowseButton.UseVisualStyleBackColor = true;
            this.backImageBrowseButton.Click += new EventHandler(this.backImageBrowseButton_Click);
            // 
            // recordsDataGridView
            // 
            this.recordsDataGridView.AllowUserToAddRows = false;
            this.recordsDataGridView.AllowUserToDeleteRows = false;
            this.recordsDataGridView.BackgroundColor = Color.WhiteSmoke;
            this.recordsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.recordsDataGridView.Columns.AddRange(new DataGridViewColumn[] { this.NameColumn, this.DeptColumn, this.PINColumn });
            this.recordsDataGridView.Location = new Point(7, 49);
            this.recordsDataGridView.Name = "recordsDataGridView";
            this.recordsDataGridView.RowTemplate.Height = 23;
            this.recordsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.recordsDataGridView.Size = new Size(306, 584);
            this.recordsDataGridView.TabIndex = 9;
            this.recordsDataGridView.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.recordsDataGridView_RowPostPaint);
            this.recordsDataGridView.SelectionChanged += new EventHandler(this.recordsDataGridView_SelectionChanged);
            // 
            // NameColumn
            // 
            this.NameColumn.HeaderText = "姓名";
            this.NameColumn.Name = "NameColumn";
            // 
            // DeptColumn
            // 
            this.DeptColumn.HeaderText = "部门";
            this.DeptColumn.Name = "DeptColumn";
            // 
            // PINColumn
            // 
            this.PINColumn.HeaderText = "编号";
            this.PINColumn.Name = "PINColumn";
            // 
            // userPictureBox
            // 
            this.userPictureBox.BackColor = Color.Transparent;
            this.userPictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.userPictureBox.Location = new Point(345, 49);
            this.userPictureBox.Name = "userPictureBox";
            this.userPictureBox.Size = new Size(171, 234);
            this.userPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.userPictureBox.TabIndex = 1;
            this.userPictureBox.TabStop = false;
            this.userPictureBox.MouseDoubleClick += new MouseEventHandler(this.MonitorForm_MouseDoubleClick);
            this.userPictureBox.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.userPictureBox.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // monitorToolStrip
            // 
            this.monitorToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.monitorToolStrip.ImageScalingSize = new Size(24, 24);
            this.monitorToolStrip.Items.AddRange(new ToolStripItem[] { this.previousToolStripButton, this.nextToolStripSplitButton, this.settingToolStripButton, this.fullScreenToolStripButton });
            this.monitorToolStrip.Location = new Point(0, 0);
            this.monitorToolStrip.Name = "monitorToolStrip";
            this.monitorToolStrip.Size = new Size(1006, 31);
            this.monitorToolStrip.TabIndex = 59;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = ((Image)(resources.GetObject("previousToolStripButton.Image")));
            this.previousToolStripButton.ImageTransparentColor = Color.Magenta;
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Size = new Size(28, 28);
            this.previousToolStripButton.Text = "返回";
            this.previousToolStripButton.Click += new EventHandler(this.previousToolStripButton_Click);
            // 
            // nextToolStripSplitButton
            // 
            this.nextToolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.nextToolStripSplitButton.Enabled = false;
            this.nextToolStripSplitButton.Image = ((Image)(resources.GetObject("nextToolStripSplitButton.Image")));
            this.nextToolStripSplitButton.ImageTransparentColor = Color.Magenta;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            this.nextToolStripSplitButton.Size = new Size(40, 28);
            this.nextToolStripSplitButton.Text = "前进";
            // 
            // settingToolStripButton
            // 
            this.settingToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.settingToolStripButton.Image = Images.SysUpdate;
            this.settingToolStripButton.ImageTransparentColor = Color.Magenta;
            this.settingToolStripButton.Name = "settingToolStripButton";
            this.settingToolStripButton.Size = new Size(28, 28);
            this.settingToolStripButton.Text = Labels.Set;
            this.settingToolStripButton.Click += new EventHandler(this.settingToolStripButton_Click);
            // 
            // fullScreenToolStripButton
            // 
            this.fullScreenToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.fullScreenToolStripButton.Image = Images.SyncData_32;
            this.fullScreenToolStripButton.ImageTransparentColor = Color.Magenta;
            this.fullScreenToolStripButton.Name = "fullScreenToolStripButton";
            this.fullScreenToolStripButton.Size = new Size(28, 28);
            this.fullScreenToolStripButton.Text = Labels.FullScreen;
            this.fullScreenToolStripButton.Click += new EventHandler(this.fullScreenToolStripButton_Click);
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.BackColor = Color.Transparent;
            this.mainGroupBox.Controls.Add(this.backPanel);
            this.mainGroupBox.Location = new Point(3, 32);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Padding = new Padding(0);
            this.mainGroupBox.Size = new Size(996, 658);
            this.mainGroupBox.TabIndex = 51;
            this.mainGroupBox.TabStop = false;
            // 
            // sexLabel
            // 
            this.sexLabel.AutoSize = true;
            this.sexLabel.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.sexLabel.ForeColor = Color.MediumBlue;
            this.sexLabel.Location = new Point(284, 24);
            this.sexLabel.Name = "sexLabel";
            this.sexLabel.Size = new Size(35, 24);
            this.sexLabel.TabIndex = 4;
            this.sexLabel.Text = "男";
            this.sexLabel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.sexLabel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(6, 87);
            this.label3.Name = "label3";
            this.label3.Size = new Size(59, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Title:";
            this.label3.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label3.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.titleLabel.ForeColor = Color.MediumBlue;
            this.titleLabel.Location = new Point(71, 83);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(60, 24);
            this.titleLabel.TabIndex = 7;
            this.titleLabel.Text = "院士";
            this.titleLabel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.titleLabel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // degreeLabel
            // 
            this.degreeLabel.AutoSize = true;
            this.degreeLabel.Font = new Font("宋体", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.degreeLabel.ForeColor = Color.MediumBlue;
            this.degreeLabel.Location = new Point(284, 83);
            this.degreeLabel.Name = "degreeLabel";
            this.degreeLabel.Size = new Size(60, 24);
            this.degreeLabel.TabIndex = 4;
            this.degreeLabel.Text = "博士";
            this.degreeLabel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.degreeLabel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new Point(219, 87);
            this.label6.Name = "label6";
            this.label6.Size = new Size(59, 20);
            this.label6.TabIndex = 7;
            this.label6.Text = "Address:";
            this.label6.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label6.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // pinLabel
            // 
            this.pinLabel.AutoSize = true;
            this.pinLabel.Font = new Font("Arial Unicode MS", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.pinLabel.ForeColor = Color.MediumBlue;
            this.pinLabel.Location = new Point(111, 141);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Size = new Size(107, 26);
            this.pinLabel.TabIndex = 7;
            this.pinLabel.Text = "DOC0012";
            this.pinLabel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.pinLabel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(6, 145);
            this.label5.Name = "label5";
            this.label5.Size = new Size(99, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "UserId";
            this.label5.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label5.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // birthdayLabel
            // 
            this.birthdayLabel.AutoSize = true;
            this.birthdayLabel.Font = new Font("Arial Unicode MS", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.birthdayLabel.ForeColor = Color.MediumBlue;
            this.birthdayLabel.Location = new Point(319, 141);
            this.birthdayLabel.Name = "birthdayLabel";
            this.birthdayLabel.Size = new Size(124, 26);
            this.birthdayLabel.TabIndex = 4;
            this.birthdayLabel.Text = "1980-01-01";
            this.birthdayLabel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.birthdayLabel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new Point(341, 431);
            this.label8.Name = "label8";
            this.label8.Size = new Size(99, 20);
            this.label8.TabIndex = 7;
            this.label8.Text = "签到状态:";
            this.label8.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label8.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(6, 201);
            this.label4.Name = "label4";
            this.label4.Size = new Size(99, 20);
            this.label4.TabIndex = 7;
            this.label4.Text = "证件号码:";
            this.label4.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label4.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // idNumberLabe
            // 
            this.idNumberLabe.AutoSize = true;
            this.idNumberLabe.Font = new Font("Arial Unicode MS", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.idNumberLabe.ForeColor = Color.MediumBlue;
            this.idNumberLabe.Location = new Point(111, 192);
            this.idNumberLabe.Name = "idNumberLabe";
            this.idNumberLabe.Size = new Size(253, 33);
            this.idNumberLabe.TabIndex = 7;
            this.idNumberLabe.Text = "12345678901234567";
            this.idNumberLabe.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.idNumberLabe.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial Unicode MS", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = Color.Green;
            this.label7.Location = new Point(80, 26);
            this.label7.Name = "label7";
            this.label7.Size = new Size(415, 33);
            this.label7.TabIndex = 7;
            this.label7.Text = "请按指纹或刷二代身份证进行验证。";
            this.label7.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label7.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new Point(341, 397);
            this.label9.Name = "label9";
            this.label9.Size = new Size(99, 20);
            this.label9.TabIndex = 7;
            this.label9.Text = "签到时间:";
            this.label9.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label9.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("宋体", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new Point(219, 145);
            this.label10.Name = "label10";
            this.label10.Size = new Size(99, 20);
            this.label10.TabIndex = 7;
            this.label10.Text = "出生日期:";
            this.label10.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.label10.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // datetimeLabel
            // 
            this.datetimeLabel.AutoSize = true;
            this.datetimeLabel.Font = new Font("Arial Unicode MS", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.datetimeLabel.ForeColor = SystemColors.ControlText;
            this.datetimeLabel.Location = new Point(339, 600);
            this.datetimeLabel.Name = "datetimeLabel";
            this.datetimeLabel.Size = new Size(310, 33);
            this.datetimeLabel.TabIndex = 7;
            this.datetimeLabel.Text = "2014年10月10日 10:10:10";
            this.datetimeLabel.MouseLeave += new EventHandler(this.MonitorForm_MouseLeave);
            this.datetimeLabel.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            // 
            // datetimeTimer
            // 
            this.datetimeTimer.Enabled = true;
            this.datetimeTimer.Interval = 1000;
            this.datetimeTimer.Tick += new EventHandler(this.datetimeTimer_Tick);
            // 
            // MonitorASForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1006, 698);
            this.Controls.Add(this.mainGroupBox);
            this.Controls.Add(this.monitorToolStrip);
            this.MaximizeBox = true;
            this.Name = "MonitorASForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MonitorForm";
            this.FormClosing += new FormClosingEventHandler(this.MonitorForm_FormClosing);
            this.Load += new EventHandler(this.MonitorForm_Load);
            this.EnabledChanged += new EventHandler(this.MonitorForm_EnabledChanged);
            this.SizeChanged += new EventHandler(this.MonitorForm_SizeChanged);
            this.Enter += new EventHandler(this.MonitorASForm_Enter);
            this.MouseDoubleClick += new MouseEventHandler(this.MonitorForm_MouseDoubleClick);
            this.MouseMove += new MouseEventHandler(this.MonitorForm_MouseMove);
            this.backPanel.ResumeLayout(false);
            this.backPanel.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.settingPanel.ResumeLayout(false);
            this.screenSaverGroupBox.ResumeLayout(false);
            this.screenSaverGroupBox.PerformLayout();
            ((ISupportInitialize)(this.waitNumericUpDown)).EndInit();
            this.settinhGroupBox.ResumeLayout(false);
            this.settinhGroupBox.PerformLayout();
            ((ISupportInitialize)(this.monitoringRetryNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.monitoringSpanNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.recordsCountNumericUpDown)).EndInit();
            ((ISupportInitialize)(this.recordsDataGridView)).EndInit();
            ((ISupportInitialize)(this.userPictureBox)).EndInit();
            this.monitorToolStrip.ResumeLayout(false);
            this.monitorToolStrip.PerformLayout();
            this.mainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
