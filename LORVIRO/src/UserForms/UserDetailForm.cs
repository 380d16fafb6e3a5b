/*
 * Shows a user read from a file next to the matching stored user and lets the operator choose
 * which version to keep. The constructor stores the file user and sets the localized captions.
 * Load then builds one UserDetail panel per side, looks up the stored user by DIN and then by PIN,
 * and highlights the fields that agree. Each replace button asks for confirmation, deletes the
 * stored record, sets SelectedUser and closes with OK. Return and Cancel close with Cancel, and
 * SelectedUser stays null on those paths.
 */
using System;
using System.Windows.Forms;

namespace LORVIRO.UserForms
{
    public class UserDetailForm : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// The user passed to the constructor, shown on the file side.
        /// </summary>
        private Entity.User user;
        private Entity.User userFromUSB;
        /// <summary>
        /// Result of the DIN/PIN lookup in Load; null when neither lookup finds a stored user.
        /// </summary>
        private Entity.User userFromSW;
        private Entity.User selectedUser;

        /// <summary>
        /// Set only by the two confirmed replace actions, so it is null whenever the dialog closes
        /// with Cancel.
        /// </summary>
        public Entity.User SelectedUser
        {
            get { return selectedUser; }
        }

        public UserDetailForm(Entity.User u)
        {
            // The designer controls must exist before Translate writes their captions.
            InitializeComponent();

            this.user = u;

            Translate();
        }

        protected override void Translate()
        {
            // Resource strings overwrite the hard-coded designer texts, so the shown captions
            // follow the current language.
            this.Text = Res.Labels.UserInfo;

            returnToolStripButton.Text = Res.Labels.Return;
            returnToolStripButton.ToolTipText = Res.Labels.Return;

            tsb_UDiskReplaceSoftware.Text = Res.Labels.UDiskReplaceSoftware;
            tsb_UDiskReplaceSoftware.ToolTipText = Res.Labels.UDiskReplaceSoftwareTooltipText;

            tsb_SoftwareReplaceUDisk.Text = Res.Labels.SoftwareReplaceUDisk;
            tsb_SoftwareReplaceUDisk.ToolTipText = Res.Labels.SoftwareReplaceUDiskTooltipText;

            tsb_Cancel.Text = Res.Labels.Cancel;
            tsb_Cancel.ToolTipText = Res.Labels.Cancel;

            group_UserDetailFromFile.Text = Res.Labels.UserInfoFromFile;
            group_UserFromDB.Text = Res.Labels.UserInfoFromDB;
        }

        private void returnToolStripButton_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form, giving the same result as tsb_Cancel.
            this.DialogResult = DialogResult.Cancel;
            
        }

        private void UserDetailForm_Load(object sender, EventArgs e)
        {
            // Each panel is cleared before its new UserDetail control is added, so only one view
            // per side is shown.
            panel_UserFromFile.Controls.Clear();
            LORVIRO.Controls.UserDetail filUD = new LORVIRO.Controls.UserDetail();
            filUD.CurrentUser = this.user;
            filUD.IsFromFile = true;
            userFromUSB = this.user;
            panel_UserFromFile.Controls.Add(filUD);

            panel_UserFromDB.Controls.Clear();
            LORVIRO.Controls.UserDetail dbUD = new LORVIRO.Controls.UserDetail();

            // DIN is tried first and PIN only as a fallback; if both return null, the database
            // panel gets a null CurrentUser.
            Entity.User u = Entity.User.GetUserByDIN(user.DIN);
            if (u == null)
            {
                u = Entity.User.GetUserByPIN(user.PIN);
            }
            dbUD.CurrentUser = u;
            dbUD.IsFromFile = false;
            userFromSW = u;
            panel_UserFromDB.Controls.Add(dbUD);

            
            // Colours are applied only when a stored user was found. For example, with equal DINs
            // and different PINs, only the DIN fields are coloured on both panels.
            if (u != null)
            {
                if (this.user.DIN.Equals(u.DIN))
                {
                    filUD.SetDINColor();
                    dbUD.SetDINColor();
                }

                if (this.user.PIN.Equals(u.PIN))
                {
                    filUD.SetPINColor();
                    dbUD.SetPINColor();
                }
            }

        }

        private void tsb_UDiskReplaceSoftware_Click(object sender, EventArgs e)
        {
            // On Yes, the file version wins: the stored record is deleted and the form closes with
            // OK. On No, nothing changes and the form stays open.
            if (Utils.ShowMessage(LORVIRO.Res.Messages.UDiskReplaceSoftware, MessageBoxButtons.YesNo, MessageBoxIcon.Information).Equals(DialogResult.Yes))
            {
                this.selectedUser = userFromUSB;
                userFromSW.Delete();
                this.DialogResult = DialogResult.OK;
            }
        }

        private void tsb_SoftwareReplaceUDisk_Click(object sender, EventArgs e)
        {
            if (Utils.ShowMessage(LORVIRO.Res.Messages.SoftwareReplaceUDisk, MessageBoxButtons.YesNo,MessageBoxIcon.Information).Equals(DialogResult.Yes))
            {
                // The stored user object itself is returned. Its Enrolls are copied into
                // EnrollsFromFile before the stored record is deleted, and afterwards the object
                // is flagged IsNew.
                selectedUser = userFromSW;
                selectedUser.EnrollsFromFile = this.userFromSW.Enrolls;
                userFromSW.Delete();             
                selectedUser.IsNew = true;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void tsb_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }


        #region 自动生成================================================================================

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose call,
            // not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserDetailForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.returnToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.forwardToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_UDiskReplaceSoftware = new System.Windows.Forms.ToolStripButton();
            this.tsb_SoftwareReplaceUDisk = new System.Windows.Forms.ToolStripButton();
            this.tsb_Cancel = new System.Windows.Forms.ToolStripButton();
            this.group_UserFromDB = new System.Windows.Forms.GroupBox();
            this.panel_UserFromDB = new System.Windows.Forms.Panel();
            this.group_UserDetailFromFile = new System.Windows.Forms.GroupBox();
            this.panel_UserFromFile = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.group_UserFromDB.SuspendLayout();
            this.group_UserDetailFromFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.returnToolStripButton,
            this.forwardToolStripSplitButton,
            this.toolStripSeparator1,
            this.tsb_UDiskReplaceSoftware,
            this.tsb_SoftwareReplaceUDisk,
            this.tsb_Cancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(769, 31);
            this.toolStrip1.TabIndex = 43;
            // 
            // returnToolStripButton
            // 
            this.returnToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.returnToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("returnToolStripButton.Image")));
            this.returnToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.returnToolStripButton.Name = "returnToolStripButton";
            this.returnToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.returnToolStripButton.Text = "返回";
            this.returnToolStripButton.Click += new System.EventHandler(this.returnToolStripButton_Click);
            // 
            // forwardToolStripSplitButton
            // 
            this.forwardToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.forwardToolStripSplitButton.Enabled = false;
            this.forwardToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("forwardToolStripSplitButton.Image")));
            this.forwardToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.forwardToolStripSplitButton.Name = "forwardToolStripSplitButton";
            this.forwardToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.forwardToolStripSplitButton.Text = "前进";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tsb_UDiskReplaceSoftware
            // 
            this.tsb_UDiskReplaceSoftware.Image = global::LORVIRO.Res.Images.USB_32;
            this.tsb_UDiskReplaceSoftware.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_UDiskReplaceSoftware.Name = "tsb_UDiskReplaceSoftware";
            this.tsb_UDiskReplaceSoftware.Size = new System.Drawing.Size(153, 28);
            this.tsb_UDiskReplaceSoftware.Text = "U盘数据替换软件数据";
            this.tsb_UDiskReplaceSoftware.Click += new System.EventHandler(this.tsb_UDiskReplaceSoftware_Click);
            // 
            // tsb_SoftwareReplaceUDisk
            // 
            this.tsb_SoftwareReplaceUDisk.Image = global::LORVIRO.Res.Images.DatabaseAccept_32;
            this.tsb_SoftwareReplaceUDisk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_SoftwareReplaceUDisk.Name = "tsb_SoftwareReplaceUDisk";
            this.tsb_SoftwareReplaceUDisk.Size = new System.Drawing.Size(153, 28);
            this.tsb_SoftwareReplaceUDisk.Text = "软件数据替换U盘数据";
            this.tsb_SoftwareReplaceUDisk.Click += new System.EventHandler(this.tsb_SoftwareReplaceUDisk_Click);
            // 
            // tsb_Cancel
            // 
            this.tsb_Cancel.Image = global::LORVIRO.Res.Images.Cancel_32;
            this.tsb_Cancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Cancel.Name = "tsb_Cancel";
            this.tsb_Cancel.Size = new System.Drawing.Size(60, 28);
            this.tsb_Cancel.Text = "取消";
            this.tsb_Cancel.Click += new System.EventHandler(this.tsb_Cancel_Click);
            // 
            // group_UserFromDB
            // 
            this.group_UserFromDB.Controls.Add(this.panel_UserFromDB);
            this.group_UserFromDB.Location = new System.Drawing.Point(388, 34);
            this.group_UserFromDB.Name = "group_UserFromDB";
            this.group_UserFromDB.Size = new System.Drawing.Size(370, 333);
            this.group_UserFromDB.TabIndex = 1;
            this.group_UserFromDB.TabStop = false;
            this.group_UserFromDB.Text = "人员信息来自软件";
            // 
            // panel_UserFromDB
            // 
            this.panel_UserFromDB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_UserFromDB.Location = new System.Drawing.Point(3, 17);
            this.panel_UserFromDB.Name = "panel_UserFromDB";
            this.panel_UserFromDB.Size = new System.Drawing.Size(364, 313);
            this.panel_UserFromDB.TabIndex = 0;
            // 
            // group_UserDetailFromFile
            // 
            this.group_UserDetailFromFile.Controls.Add(this.panel_UserFromFile);
            this.group_UserDetailFromFile.Location = new System.Drawing.Point(12, 34);
            this.group_UserDetailFromFile.Name = "group_UserDetailFromFile";
            this.group_UserDetailFromFile.Size = new System.Drawing.Size(370, 333);
            this.group_UserDetailFromFile.TabIndex = 0;
            this.group_UserDetailFromFile.TabStop = false;
            this.group_UserDetailFromFile.Text = "人员信息来自U盘文件";
            // 
            // panel_UserFromFile
            // 
            this.panel_UserFromFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_UserFromFile.Location = new System.Drawing.Point(3, 17);
            this.panel_UserFromFile.Name = "panel_UserFromFile";
            this.panel_UserFromFile.Size = new System.Drawing.Size(364, 313);
            this.panel_UserFromFile.TabIndex = 0;
            // 
            // UserDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(769, 379);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.group_UserFromDB);
            this.Controls.Add(this.group_UserDetailFromFile);
            this.Name = "UserDetailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UserDetailForm - RIMS - RAMS";
            this.Load += new System.EventHandler(this.UserDetailForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.group_UserFromDB.ResumeLayout(false);
            this.group_UserDetailFromFile.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer-created controls that are wired up in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.GroupBox group_UserDetailFromFile;
        private System.Windows.Forms.GroupBox group_UserFromDB;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton returnToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton forwardToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panel_UserFromFile;
        private System.Windows.Forms.Panel panel_UserFromDB;
        private System.Windows.Forms.ToolStripButton tsb_UDiskReplaceSoftware;
        private System.Windows.Forms.ToolStripButton tsb_SoftwareReplaceUDisk;
        private System.Windows.Forms.ToolStripButton tsb_Cancel;

    }
}
