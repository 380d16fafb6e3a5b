/*
 * Shows one employee as a small card: a title strip with the zero-padded device number and one
 * icon per enroll record, and a content area with photo, name, id, department and, depending on
 * user settings, either that day's attendance records or the assigned shift. The caller fills
 * User, AttRecords, AttLeaveRecords and AttDate, then calls RefreshUserCard. RefreshUserCard runs
 * BindUserInfo, which calls BindUserStatus and then one of BindAttRecordInfo or BindShiftInfo. It
 * then loads the photo from the user's face enroll record. The two panels draw a shared border in
 * their Paint handlers, and double-clicking either panel opens the user form unless the user is
 * locked out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.Properties;
using LORVIRO.Res;
using LORVIRO.UserForms;
using Resources = LORVIRO.Properties.Resources;
using System.Drawing.Drawing2D;

namespace LORVIRO.Controls
{
    /// <summary>
    /// Card for one employee. User, AttRecords, AttLeaveRecords and AttDate must be set before
    /// RefreshUserCard is called.
    /// </summary>
    public class UserCard : UserControl
    {
        /// <summary>
        /// Number of icons the status row is laid out for; BindUserStatus shifts the row right by
        /// one icon width for each enroll below this count.
        /// </summary>
        private const int MaxEnrollCount = 5;
        /// <summary>
        /// The employee shown. Every bind method and the double-click handler read it, so it must
        /// be non-null before RefreshUserCard.
        /// </summary>
        public User User;
        /// <summary>
        /// Read only when attendance records are shown on the card; BindAttRecordInfo reorders this
        /// same list.
        /// </summary>
        public List<AttRecord> AttRecords;
        /// <summary>
        /// Leave records checked against AttDate and the day before; read only on the
        /// attendance-record path and must then be non-null.
        /// </summary>
        public List<AttLeaveRecord> AttLeaveRecords;

        /// <summary>
        /// The day the card reports on; BeforeAttDate is derived from it.
        /// </summary>
        public DateTime AttDate;

        #region UI Methods
        /// <summary>
        /// Shared by both Paint handlers. Pens.CornflowerBlue is a system-owned pen, so the card
        /// must not dispose it.
        /// </summary>
        private Pen borderPen = Pens.CornflowerBlue;

        /// <summary>
        /// InitializeComponent must run first because it creates the labels and menu items whose
        /// designer texts are replaced here; items 0 and 1 are change and remove, in the order
        /// AddRange added them.
        /// </summary>
        public UserCard()
        {
            InitializeComponent();

            pinLabel.Text = Labels.ID;
            deptLabel.Text = Labels.Dept;
            pictureContextMenuStrip.Items[0].Text = Labels.ChangeImage;
            pictureContextMenuStrip.Items[1].Text = Labels.RemoveImage;


        }

        /// <summary>
        /// Rebinds every visible part of the card from the current fields. Status icons come first,
        /// then the record or shift panel, then the photo, all inside one suspended layout pass.
        /// </summary>
        private void BindUserInfo()
        {
            // Layout is suspended while every child is rebound and resumed in the matching order
            // at the end.
            userCardTableLayoutPanel.SuspendLayout();
            titlePanel.SuspendLayout();
            contentPanel.SuspendLayout();
            nameFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            // User.Dept must be set as well, since its Name is read directly.
            nameText.Text = User.UserName;
            pinText.Text = User.PIN;
            deptText.Text = User.Dept.Name;
            // The device number is shown as five digits: 28 becomes "00028".
            dinText.Text = User.DIN.ToString().PadLeft(5,'0');
            BindUserStatus();

            // Attendance records win over the shift when both settings are on.
            if (UserSettings.Instance.ShowAttRecordInUserCard)
            {
                // The tooltip title is set before binding, so the balloon shown over the record
                // items carries the user's name.
                userCardToolTip.ToolTipTitle = string.Format(Messages.UserAttRecordsTip,User.UserName);
                BindAttRecordInfo(AttRecords,AttLeaveRecords);
            }
            else if (UserSettings.Instance.ShowShifInUserCard)
            {
                userCardToolTip.ToolTipTitle = string.Format(Messages.UserShitTip, User.UserName);
                BindShiftInfo();
            }
            //////////加载照片-----
            bool is_nopic = true;
            byte[] pictureByte = null;
            // Every enroll is scanned, so with several face records the last one that decodes is
            // the picture left in the box.
            foreach (Enroll en in User.Enrolls)
            {
                if (en.BackupNumber == (int)BK_TYPE.BIO_BK_FACE)
                {
                    is_nopic = false;
                    pictureByte = Utils.GetByteOffPhoto_2(en.Fingerprint);
                    // The last two bytes of the photo buffer, at maxPhotoLength - 2, hold the
                    // length of the image data at its start, so the buffer must be at least
                    // maxPhotoLength bytes and that length no larger than the buffer.
                    int size = BitConverter.ToUInt16(pictureByte, Utils.maxPhotoLength - 2);
                    // Trimming to the stored length keeps the padding after the image data out of
                    // the decoder.
                    byte[] size_pictureByte = new byte[size];
                    Array.Copy(pictureByte, 0, size_pictureByte, 0, size);
                    try
                    {
                        // The MemoryStream is left open because GDI+ needs the source stream for
                        // as long as the Image is in use.
                        Image photo = Image.FromStream(new MemoryStream(size_pictureByte));
                        userPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                        userPictureBox.Image = photo;
                    }
                    catch
                    {
                        // A face record whose bytes do not decode as an image is deleted rather
                        // than shown.
                        en.Delete();
                    }
                }
            }
            //////////加载照片-----
            if (is_nopic)
            {
                // The placeholder is shown at its natural size rather than zoomed.
                userPictureBox.SizeMode = PictureBoxSizeMode.Normal;
                userPictureBox.Image = Images.NoPicture;
            }
            // Each ResumeLayout(false) is followed by one PerformLayout, so the rebound children
            // are laid out once instead of after every change.
            userCardTableLayoutPanel.ResumeLayout(false);
            titlePanel.ResumeLayout(false);
            titlePanel.PerformLayout();
            contentPanel.ResumeLayout(false);
            contentPanel.PerformLayout();
            nameFlowLayoutPanel.ResumeLayout(false);
            nameFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 绑定班组信息
        /// </summary>
        private void BindShiftInfo()
        {
            // Replaces the panel contents with two labels: the assignment name on one line and its
            // time text below.
            Label attNameLabel = new Label();
            Label attTypeLabel = new Label();
            attRecordPanel.Controls.Clear();
            attRecordPanel.Controls.Add(attNameLabel);
            attRecordPanel.Controls.Add(attTypeLabel);

            attNameLabel.ForeColor = Color.SlateGray;
            attTypeLabel.ForeColor = Color.RoyalBlue;

            // A fixed 130 px width keeps the name inside the 134 px record panel.
            attNameLabel.Width = 130;
            attNameLabel.Height = 14;

            attTypeLabel.AutoSize = true;
            attTypeLabel.Margin = attNameLabel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // Both labels share one 11 px serif font, the same one CreateRecordItemControl uses
            // for record items.
            attTypeLabel.Font = attNameLabel.Font = new Font(FontFamily.GenericSerif, 11, GraphicsUnit.Pixel);
            // AttId must be non-null because the branches below call Contains on it.
            string attId = User.AttId;
            Segment segment = null;
            Shift shift = null;
            ShiftGroup shiftGroup = null;
            // The letter checks run in order, so an id holding more than one of E, S and G takes
            // the first matching branch. An id with none leaves both labels empty.
            if (attId.Contains("E"))
            {
                segment = Segment.GetSegment(attId);
                attNameLabel.Text = segment.Name;
                Att.Utils.SetAttTypeSegmentText(segment, attTypeLabel);
            }
            else if (attId.Contains("S"))
            {
                shift = Shift.GetShift(attId);
                attNameLabel.Text = shift.Name;

                // Sorts the shift's own segment list in place so segment text is appended in
                // start-work order.
                shift.Segments.Sort(new Comparison<Segment>(Segment.CompareSegmentByStartWork));
                foreach (Segment s in shift.Segments)
                {
                    
                    Att.Utils.SetAttTypeSegmentText(s, attTypeLabel);
                }



            }
            else if (attId.Contains("G"))
            {
                shiftGroup = ShiftGroup.GetShiftGroup(attId);
                attNameLabel.Text = shiftGroup.Name;
                // As with a shift's segments, the group's own shift list is reordered in place.
                shiftGroup.Shifts.Sort(new Comparison<Shift>(Shift.CompareShiftBySegment));
                foreach (Shift s in shiftGroup.Shifts)
                {
                    Att.Utils.SetAttTypeShiftText(s, attTypeLabel);
                }
            }

            // Both labels show the same tip: the name, a line break, then the type text.
            string tipText = string.Format("{0}{1}{2}", attNameLabel.Text, Environment.NewLine, attTypeLabel.Text);

            userCardToolTip.SetToolTip(attNameLabel, tipText);
            userCardToolTip.SetToolTip(attTypeLabel, tipText);
        }

        /// <summary>
        /// Rebinds the whole card from the current fields.
        /// </summary>
        public void RefreshUserCard()
        {
            BindUserInfo();
        }
        
        /// <summary>
        /// Fills the record panel for AttDate and builds a tooltip that also covers the day before.
        /// Both lists must be non-null.
        /// </summary>
        private void BindAttRecordInfo(List<AttRecord> records,List<AttLeaveRecord> lRecords)
        {
            // Sorts the caller's list in place, so the panel shows records in AttRecord order.
            // AttRecord must be comparable or Sort throws.
            records.Sort();
            attRecordPanel.Controls.Clear();
            // When both lists are empty the panel stays empty and no tooltip is set here.
            if (records.Count > 0 || lRecords.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (AttRecord item in records)
                {
                    // Records from AttDate and the day before go into the tooltip, but only
                    // AttDate records appear in the panel. The comparisons assume AttDate carries
                    // no time of day.
                    if (item.Clock.Date == AttDate || item.Clock.Date == BeforeAttDate)
                    {
                        // A label is built for day-before records too, only so its Text can be
                        // reused as the tooltip line.
                        Control c = CreateRecordItemControl(item.AttTypeId, item.Clock);
                        sb.AppendLine(c.Text);
                        if (item.Clock.Date == AttDate)
                            attRecordPanel.Controls.Add(c);
                    }
                }
                foreach (AttLeaveRecord item in lRecords)
                {
                    // A leave covers a day when it starts on or before that day and ToDate is not
                    // earlier than it. Only leaves covering AttDate itself are added to the panel.
                    if ((item.FromDate.Date <= AttDate && item.ToDate >= AttDate) || (item.FromDate.Date <= BeforeAttDate && item.ToDate >= BeforeAttDate))
                    {
                        // Two labels, one for the start and one for the end, go to the panel,
                        // while the tooltip gets a single combined line.
                        Control c = CreateRecordItemControl(item.AttTypeId, item.FromDate);
                        Control c2 = CreateRecordItemControl(item.AttTypeId, item.ToDate);
                        // ResourceManager.GetString returns null for an unknown type id, and
                        // string.Format prints null as empty text. Example: AttDate is the 10th
                        // and a leave runs from the 8th 09:00 to the 9th 18:00. The AttDate test
                        // fails because 9th 18:00 is before 10th 00:00, but the day-before test
                        // passes, so the leave gets a tooltip line and no panel labels.
                        string text = string.Format("{0} {1}~{2}", Res.Att.ResourceManager.GetString(item.AttTypeId), 
                            Att.Date.ConvertToFriendlyDateString(item.FromDate), Att.Date.ConvertToFriendlyDateString(item.ToDate));
                        sb.AppendLine(text);
                        if (item.FromDate.Date <= AttDate && item.ToDate >= AttDate)
                        {
                            attRecordPanel.Controls.Add(c);
                            attRecordPanel.Controls.Add(c2);
                        }
                    }
                }
                string tipText = sb.ToString();
                userCardToolTip.SetToolTip(attRecordPanel, tipText);
                // Every panel child gets the same tip, so hovering any single item shows the full
                // list.
                foreach (Control item in attRecordPanel.Controls)
                {
                    userCardToolTip.SetToolTip(item, tipText);
                }
            }
        }

        /// <summary>
        /// Builds one record label, coloured by type id. Any id outside the listed H-codes,
        /// including null, falls to green.
        /// </summary>
        private Control CreateRecordItemControl(string attId, DateTime clock)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            l.Font = new Font(FontFamily.GenericSerif, 11, GraphicsUnit.Pixel);
            if (attId == "H01")
                l.ForeColor = Color.DimGray;
            else if (attId == "H05" || attId == "H06")
                l.ForeColor = Color.RoyalBlue;
            else if (attId == "H07" || attId == "H08")
                l.ForeColor = Color.OrangeRed;
            else if (attId == "H09" || attId == "H10")
                l.ForeColor = Color.SlateGray;
            else
                l.ForeColor = Color.ForestGreen;

            // The label reads as the localized type name followed by the friendly form of the
            // time.
            l.Text = string.Format("{0} {1}", Res.Att.ResourceManager.GetString(attId), Att.Date.ConvertToFriendlyDateString(clock));
            return l;
        }


        /// <summary>
        /// Rebuilds the row of credential icons, one per enroll record.
        /// </summary>
        public void BindUserStatus()
        {
            // The row is rebuilt on each call, so repeated refreshes do not stack icons.
            statusFlowLayoutPanel.Controls.Clear();
            int enrollCount = User.Enrolls.Count;
            // Icon tips use their own balloon tooltip created on each call, separate from
            // userCardToolTip and its title.
            ToolTip enrollToolTip = new ToolTip();
            enrollToolTip.ShowAlways = true;
            enrollToolTip.IsBalloon = true;

            // With no enrolls the row stays empty and keeps its previous location.
            if (enrollCount > 0)
            {
                // Each icon is 16 px wide plus a 1 px right margin, so 17 px per icon keeps the
                // row right-aligned: 2 enrolls give x = 121 + 17 * 3 = 172. More than
                // MaxEnrollCount enrolls push x below 121.
                statusFlowLayoutPanel.Location = new Point(121 + 17 * (UserCard.MaxEnrollCount - enrollCount), 2);
                foreach (var enroll in User.Enrolls)
                {
                    PictureBox enrollPBox = new PictureBox();
                    enrollPBox.Margin = new Padding(0, 0, 1, 0);
                    enrollPBox.Size = new Size(16, 16);

                    // Backup numbers 0 to 9 are fingerprints, shown one-based: 0 becomes
                    // "Fingerprint-1". A number matching no branch still adds an empty icon box.
                    if (enroll.BackupNumber >= 0 && enroll.BackupNumber <= 9)
                    {
                        enrollPBox.Image = Images.Finger_16;
                        enrollToolTip.SetToolTip(enrollPBox, string.Format("{0}-{1}", Labels.Fingerprint, enroll.BackupNumber + 1));
                    }
                    else if (enroll.BackupNumber == 10)
                    {
                        enrollPBox.Image = Images.Password_16;
                        enrollToolTip.SetToolTip(enrollPBox, Labels.Password);
                    }
                    else if (enroll.BackupNumber == 11)
                    {
                        enrollPBox.Image = Images.Card_16;
                        enrollToolTip.SetToolTip(enrollPBox, Labels.Card);
                    }
                    else if (enroll.BackupNumber == 12)
                    {
                        enrollPBox.Image = Images.Face_16;
                        enrollToolTip.SetToolTip(enrollPBox, Labels.EnrollFace);
                    }
                    else if (enroll.BackupNumber == (int)BK_TYPE.BIO_BK_FACE)
                    {
                        enrollPBox.Image = Images.Face_16;
                        enrollToolTip.SetToolTip(enrollPBox, Labels.EnrollFace);
                    }

                    statusFlowLayoutPanel.Controls.Add(enrollPBox);
                }
            }
        }
        /// <summary>
        /// Used with AttDate as the window for records and leaves that may appear in the tooltip.
        /// </summary>
        private DateTime BeforeAttDate
        {
            get
            {
                // The day before AttDate, taken at midnight.
                return AttDate.Date.AddDays(-1);
            }
        }

        /// <summary>
        /// Wired only to contentPanel, so the sender is always that panel.
        /// </summary>
        private void contentPanel_Paint(object sender, PaintEventArgs e)
        {
            Panel p = sender as Panel;
            // Drawing is skipped only when both width and height are zero.
            if (p.Width == 0 && p.Height == 0) return;

            Graphics g = e.Graphics;
            // Anti-aliasing is set before the one-pixel border is drawn.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The content panel draws all four edges, one pixel inside its bounds.
            g.DrawRectangle(borderPen, 0, 0, p.Width - 1, p.Height - 1);
        }

        /// <summary>
        /// Same border as the content panel, but drawn one pixel taller so the two panels share a
        /// single line.
        /// </summary>
        private void titlePanel_Paint(object sender, PaintEventArgs e)
        {
            Panel p = sender as Panel;
            if (p.Width == 0 && p.Height == 0) return;

            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // The height is not reduced by one, so the bottom edge falls outside the title panel
            // and the content panel's top edge serves as the divider.
            g.DrawRectangle(borderPen, 0, 0, p.Width - 1, p.Height);
        }

        /// <summary>
        /// Wired to the MouseDoubleClick of both panels. Double-clicks on child labels or the photo
        /// go to those controls and do not reach this handler.
        /// </summary>
        private void UserCard_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Locked-out users cannot open the edit form from the card.
            if (!User.IsLockedOut)
            {
                // The form opens modeless on this card's User object.
                UserForm userForm = new UserForm();
                userForm.CurrentUser = User;
                userForm.Show();
            }
        }
        #endregion

        private void UserCard_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gives code outside the card access to the edit icon beside the name; the card attaches
        /// no handler to it.
        /// </summary>
        public Control WriteNameControl
        {
            get { return this.writeNamePictureBox; }
        }

        private void userPictureBox_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancelling in Opening stops the menu from appearing at all.
        /// </summary>
        private void pictureContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The change and remove menu does not open while the placeholder is shown.
            if (NoUserImage())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// userPictureBox.Image must be non-null, as its Size and Flags are read.
        /// </summary>
        private bool NoUserImage()
        {
            var img1 = userPictureBox.Image;
            var img2 = Images.NoPicture;
            // The placeholder is recognised by size and flags, not pixels, so any image matching
            // both counts as no picture.
            return img1.Size == img2.Size && img1.Flags == img2.Flags;
        }

        private void SelectUserPicture()
        {
            // Stored images are keyed by the user's UID as a string, and a new record is made when
            // none exists.
            var img = ImageBin.GetImage(User.UID.ToString());
            if (img == null)
            {
                img = new ImageBin();
            }

            img.ID = User.UID.ToString();
            Utils.SelectUserImage(img);
            img.Save();
            SetUserPictuer(img);
        }

        private void changePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void SetUserPictuer(ImageBin img)
        {
            // An empty image leaves the current picture unchanged.
            if (img.IsNotEmpty)
            {
                userPictureBox.Image = Image.FromStream(new MemoryStream(img.Data));
            }
        }

        private void removePictureToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code

        /// <summary>
        /// Owns the context menu and card tooltip created with it, so Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanel userCardTableLayoutPanel;
        private Panel titlePanel;
        private Label dinText;
        private Label dinLabel;
        private Panel contentPanel;
        private PictureBox userPictureBox;
        private Label nameText;
        private Label pinText;
        private Label pinLabel;
        private Label deptText;
        private Label deptLabel;
        private FlowLayoutPanel statusFlowLayoutPanel;
        private FlowLayoutPanel nameFlowLayoutPanel;
        private PictureBox writeNamePictureBox;
        private FlowLayoutPanel attRecordPanel;
        private ToolTip userCardToolTip;
        private ContextMenuStrip pictureContextMenuStrip;
        private ToolStripMenuItem changePictureToolStripMenuItem;
        private ToolStripMenuItem removePictureToolStripMenuItem;

        /// <summary>
        /// Components in the container are disposed only on an explicit dispose, not during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 208 x 128 card whose rows split about 15/85, giving an 18 px title and a 110
        /// px content area. The status row starts at x = 121 with width 85, room for MaxEnrollCount
        /// icons at 17 px each: 5 * 17 = 85. The sample name, id and department texts are
        /// overwritten by BindUserInfo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.userCardTableLayoutPanel = new TableLayoutPanel();
            this.titlePanel = new Panel();
            this.statusFlowLayoutPanel = new FlowLayoutPanel();
            this.dinText = new Label();
            this.dinLabel = new Label();
            this.contentPanel = new Panel();
            this.pinText = new Label();
            this.pinLabel = new Label();
            this.attRecordPanel = new FlowLayoutPanel();
            this.nameFlowLayoutPanel = new FlowLayoutPanel();
            this.nameText = new Label();
            this.writeNamePictureBox = new PictureBox();
            this.deptText = new Label();
            this.deptLabel = new Label();
            this.userPictureBox = new PictureBox();
            this.pictureContextMenuStrip = new ContextMenuStrip(this.components);
            this.changePictureToolStripMenuItem = new ToolStripMenuItem();
            this.removePictureToolStripMenuItem = new ToolStripMenuItem();
            this.userCardToolTip = new ToolTip(this.components);
            this.userCardTableLayoutPanel.SuspendLayout();
            this.titlePanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.nameFlowLayoutPanel.SuspendLayout();
            ((ISupportInitialize)(this.writeNamePictureBox)).BeginInit();
            ((ISupportInitialize)(this.userPictureBox)).BeginInit();
            this.pictureContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // userCardTableLayoutPanel
            // 
            this.userCardTableLayoutPanel.ColumnCount = 1;
            this.userCardTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.userCardTableLayoutPanel.Controls.Add(this.titlePanel, 0, 0);
            this.userCardTableLayoutPanel.Controls.Add(this.contentPanel, 0, 1);
            this.userCardTableLayoutPanel.Dock = DockStyle.Fill;
            this.userCardTableLayoutPanel.Location = new Point(0, 0);
            this.userCardTableLayoutPanel.Name = "userCardTableLayoutPanel";
            this.userCardTableLayoutPanel.RowCount = 2;
            this.userCardTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 14.72868F));
            this.userCardTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 85.27132F));
            this.userCardTableLayoutPanel.Size = new Size(208, 128);
            this.userCardTableLayoutPanel.TabIndex = 0;
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = Images.UserCardTitle_Bg;
            this.titlePanel.Controls.Add(this.statusFlowLayoutPanel);
            this.titlePanel.Controls.Add(this.dinText);
            this.titlePanel.Controls.Add(this.dinLabel);
            this.titlePanel.Dock = DockStyle.Fill;
            this.titlePanel.Location = new Point(0, 0);
            this.titlePanel.Margin = new Padding(0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Padding = new Padding(2);
            this.titlePanel.Size = new Size(208, 18);
            this.titlePanel.TabIndex = 0;
            this.titlePanel.Paint += new PaintEventHandler(this.titlePanel_Paint);
            this.titlePanel.MouseDoubleClick += new MouseEventHandler(this.UserCard_MouseDoubleClick);
            // 
            // statusFlowLayoutPanel
            // 
            this.statusFlowLayoutPanel.AutoSize = true;
            this.statusFlowLayoutPanel.BackColor = Color.Transparent;
            this.statusFlowLayoutPanel.Location = new Point(121, 2);
            this.statusFlowLayoutPanel.Margin = new Padding(0);
            this.statusFlowLayoutPanel.Name = "statusFlowLayoutPanel";
            this.statusFlowLayoutPanel.Size = new Size(85, 16);
            this.statusFlowLayoutPanel.TabIndex = 4;
            // 
            // dinText
            // 
            this.dinText.AutoSize = true;
            this.dinText.BackColor = Color.Transparent;
            this.dinText.ForeColor = Color.Teal;
            this.dinText.Location = new Point(29, 4);
            this.dinText.Name = "dinText";
            this.dinText.Size = new Size(35, 12);
            this.dinText.TabIndex = 1;
            this.dinText.Text = "00028";
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.BackColor = Color.Transparent;
            this.dinLabel.ForeColor = Color.SteelBlue;
            this.dinLabel.Location = new Point(5, 4);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new Size(23, 12);
            this.dinLabel.TabIndex = 0;
            this.dinLabel.Text = "DIN";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.pinText);
            this.contentPanel.Controls.Add(this.pinLabel);
            this.contentPanel.Controls.Add(this.attRecordPanel);
            this.contentPanel.Controls.Add(this.nameFlowLayoutPanel);
            this.contentPanel.Controls.Add(this.deptText);
            this.contentPanel.Controls.Add(this.deptLabel);
            this.contentPanel.Controls.Add(this.userPictureBox);
            this.contentPanel.Dock = DockStyle.Fill;
            this.contentPanel.Location = new Point(0, 18);
            this.contentPanel.Margin = new Padding(0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new Size(208, 110);
            this.contentPanel.TabIndex = 1;
            this.contentPanel.Paint += new PaintEventHandler(this.contentPanel_Paint);
            this.contentPanel.MouseDoubleClick += new MouseEventHandler(this.UserCard_MouseDoubleClick);
            // 
            // pinText
            // 
            this.pinText.AutoSize = true;
            this.pinText.Location = new Point(109, 28);
            this.pinText.Name = "pinText";
            this.pinText.Size = new Size(41, 12);
            this.pinText.TabIndex = 3;
            this.pinText.Text = "ZD0028";
            // 
            // pinLabel
            // 
            this.pinLabel.AutoSize = true;
            this.pinLabel.ForeColor = Color.Gray;
            this.pinLabel.Location = new Point(80, 28);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Size = new Size(29, 12);
            this.pinLabel.TabIndex = 2;
            this.pinLabel.Text = "编号";
            // 
            // attRecordPanel
            // 
            this.attRecordPanel.AutoScroll = true;
            this.attRecordPanel.Location = new Point(72, 60);
            this.attRecordPanel.Name = "attRecordPanel";
            this.attRecordPanel.Size = new Size(134, 48);
            this.attRecordPanel.TabIndex = 5;
            // 
            // nameFlowLayoutPanel
            // 
            this.nameFlowLayoutPanel.AutoSize = true;
            this.nameFlowLayoutPanel.Controls.Add(this.nameText);
            this.nameFlowLayoutPanel.Controls.Add(this.writeNamePictureBox);
            this.nameFlowLayoutPanel.Location = new Point(80, 5);
            this.nameFlowLayoutPanel.Margin = new Padding(0);
            this.nameFlowLayoutPanel.Name = "nameFlowLayoutPanel";
            this.nameFlowLayoutPanel.Size = new Size(101, 22);
            this.nameFlowLayoutPanel.TabIndex = 4;
            // 
            // nameText
            // 
            this.nameText.AutoSize = true;
            this.nameText.BackColor = Color.Transparent;
            this.nameText.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.nameText.Location = new Point(0, 0);
            this.nameText.Margin = new Padding(0);
            this.nameText.Name = "nameText";
            this.nameText.Size = new Size(42, 16);
            this.nameText.TabIndex = 1;
            this.nameText.Text = "张三";
            // 
            // writeNamePictureBox
            // 
            this.writeNamePictureBox.Image = Resources.editicon;
            this.writeNamePictureBox.Location = new Point(45, 0);
            this.writeNamePictureBox.Margin = new Padding(3, 0, 3, 3);
            this.writeNamePictureBox.Name = "writeNamePictureBox";
            this.writeNamePictureBox.Size = new Size(16, 16);
            this.writeNamePictureBox.TabIndex = 2;
            this.writeNamePictureBox.TabStop = false;
            // 
            // deptText
            // 
            this.deptText.AutoSize = true;
            this.deptText.Location = new Point(109, 42);
            this.deptText.Name = "deptText";
            this.deptText.Size = new Size(65, 12);
            this.deptText.TabIndex = 3;
            this.deptText.Text = "技术测试部";
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.ForeColor = Color.Gray;
            this.deptLabel.Location = new Point(80, 42);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new Size(29, 12);
            this.deptLabel.TabIndex = 2;
            this.deptLabel.Text = "部门";
            // 
            // userPictureBox
            // 
            this.userPictureBox.ContextMenuStrip = this.pictureContextMenuStrip;
            this.userPictureBox.Image = Images.NoPicture;
            this.userPictureBox.Location = new Point(2, 2);
            this.userPictureBox.Name = "userPictureBox";
            this.userPictureBox.Size = new Size(70, 95);
            this.userPictureBox.TabIndex = 0;
            this.userPictureBox.TabStop = false;
            this.userPictureBox.Click += new EventHandler(this.userPictureBox_Click);
            // 
            // pictureContextMenuStrip
            // 
            this.pictureContextMenuStrip.Enabled = false;
            this.pictureContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.changePictureToolStripMenuItem,
            this.removePictureToolStripMenuItem});
            this.pictureContextMenuStrip.Name = "pictureContextMenuStrip";
            this.pictureContextMenuStrip.Size = new Size(153, 70);
            this.pictureContextMenuStrip.Opening += new CancelEventHandler(this.pictureContextMenuStrip_Opening);
            // 
            // changePictureToolStripMenuItem
            // 
            this.changePictureToolStripMenuItem.Enabled = false;
            this.changePictureToolStripMenuItem.Image = Images.UserCardFolder_16;
            this.changePictureToolStripMenuItem.Name = "changePictureToolStripMenuItem";
            this.changePictureToolStripMenuItem.Size = new Size(152, 22);
            this.changePictureToolStripMenuItem.Text = "更换";
            this.changePictureToolStripMenuItem.Click += new EventHandler(this.changePictureToolStripMenuItem_Click);
            // 
            // removePictureToolStripMenuItem
            // 
            this.removePictureToolStripMenuItem.Enabled = false;
            this.removePictureToolStripMenuItem.Image = Images.Recycle_16;
            this.removePictureToolStripMenuItem.Name = "removePictureToolStripMenuItem";
            this.removePictureToolStripMenuItem.Size = new Size(152, 22);
            this.removePictureToolStripMenuItem.Text = "移除";
            this.removePictureToolStripMenuItem.Click += new EventHandler(this.removePictureToolStripMenuItem_Click);
            // 
            // userCardToolTip
            // 
            this.userCardToolTip.IsBalloon = true;
            this.userCardToolTip.ShowAlways = true;
            this.userCardToolTip.ToolTipIcon = ToolTipIcon.Info;
            // 
            // UserCard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.Disable;
            this.BackColor = Color.White;
            this.Controls.Add(this.userCardTableLayoutPanel);
            this.DoubleBuffered = true;
            this.Margin = new Padding(5);
            this.Name = "UserCard";
            this.Size = new Size(208, 128);
            this.Load += new EventHandler(this.UserCard_Load);
            this.userCardTableLayoutPanel.ResumeLayout(false);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.nameFlowLayoutPanel.ResumeLayout(false);
            this.nameFlowLayoutPanel.PerformLayout();
            ((ISupportInitialize)(this.writeNamePictureBox)).EndInit();
            ((ISupportInitialize)(this.userPictureBox)).EndInit();
            this.pictureContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
