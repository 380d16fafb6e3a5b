/*
 * Shows the close-or-hide choice as a fading corner notice that runs on the base class timers. The
 * constructor makes it transparent, and the Load handler sets the localized texts before the base
 * Form_Load places it and starts the fade-in and lifetime timers. The close icon, ticking the
 * remind box and notifyTimer expiring all end in the overriding ExitNotify. With close checked,
 * that exits the whole application through the owning Guider; otherwise it only closes the notice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LORVIRO.SysForms
{
    /// <summary>
    /// Asks whether closing exits the program or hides it to the tray. Hide is preselected.
    /// </summary>
    public class CloseNotifyForm : BaseNotifyForm
    {
        public CloseNotifyForm()
        {
            // Runs after the base constructor, which has already created the timers, and adds only
            // this form's own controls.
            InitializeComponent();
            // Starts invisible so the base fade-in raises it from 0.
            this.Opacity = 0;
        }

        /// <summary>
        /// The icon takes the same path as a timeout, so clicking it while close is selected exits
        /// the application.
        /// </summary>
        private void closePictureBox_Click(object sender, EventArgs e)
        {
            ExitNotify();
        }

        /// <summary>
        /// Wired to CheckStateChanged. Unchecking does nothing. Checking records the current radio
        /// choice (1 close, 2 hide) and ends the notice at once.
        /// </summary>
        private void remindCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.remindCheckBox.Checked)
            {
                var settings = LORVIRO.Entity.UserSettings.Instance;
                if (closeRadioButton.Checked)
                {
                    settings.HideOrClose = 1;
                }
                else
                {
                    settings.HideOrClose = 2;
                }
                // HideOrClose was just set from the radio buttons, so this test follows
                // closeRadioButton.Checked, and only the close choice is saved here.
                if (settings.HideOrClose == 1)
                {
                    // Saved before the exit so the choice persists.
                    Utils.SaveSettings();
                    // Close is chosen, so the notice's own end exits the program.
                    ExitNotify();
                }
                else
                {
                    ExitNotify();
                }
            }
        }

        /// <summary>
        /// Also reached when notifyTimer ends ShowTime, so if the close option is selected at that
        /// moment the whole application exits.
        /// </summary>
        protected override void ExitNotify()
        {
            if (this.closeRadioButton.Checked)
            {
                // Needs the notice to be shown with a Guider as Owner, and the owner is read
                // before Close and Dispose.
                Guider guider = (Guider)Owner;
                this.Close();
                this.Dispose();
                guider.ExitApplication();
            }
            else
            {
                base.ExitNotify();
            }
        }
        private void CloseNotifyForm_Load(object sender, EventArgs e)
        {
            closeRadioButton.Text = Res.Labels.CloseGuiderTips;
            hideRadioButton.Text = Res.Labels.HideGuiderTips;
            remindCheckBox.Text = Res.Labels.NotRemindAgain;
            Opacity = this.Opacity;
            // Texts are set before Form_Load so the AutoSize form has its final size when the
            // location is computed.
            base.Form_Load();
        }

        /// <summary>
        /// Entering a child control raises the form's MouseLeave, which restarts the timers. The
        /// title bar and option controls route here to stop them again.
        /// </summary>
        private void titlePane_MouseEnter(object sender, EventArgs e)
        {
            notifyTimer.Enabled = false;
            pauseTimer.Enabled = false;
            fadeOutTimer.Enabled = false;
        }

        private void titlePane_MouseLeave(object sender, EventArgs e)
        {
            // Restarts only the lifetime and pause timers, each from its full interval; fade-out
            // resumes on the next pause tick.
            notifyTimer.Enabled = true;
            pauseTimer.Enabled = true;
        }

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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose disposes the base container, which owns the four timers.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.titlePane = new System.Windows.Forms.Panel();
            this.tipsPictureBox = new System.Windows.Forms.PictureBox();
            this.closePictureBox = new System.Windows.Forms.PictureBox();
            this.remindCheckBox = new System.Windows.Forms.CheckBox();
            this.closeRadioButton = new System.Windows.Forms.RadioButton();
            this.hideRadioButton = new System.Windows.Forms.RadioButton();
            this.titlePane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tipsPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePane
            // 
            this.titlePane.BackgroundImage = global::LORVIRO.Res.Images.UserCardTitle_Bg;
            this.titlePane.Controls.Add(this.tipsPictureBox);
            this.titlePane.Controls.Add(this.closePictureBox);
            this.titlePane.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePane.Location = new System.Drawing.Point(0, 0);
            this.titlePane.Margin = new System.Windows.Forms.Padding(0);
            this.titlePane.Name = "titlePane";
            this.titlePane.Padding = new System.Windows.Forms.Padding(2);
            this.titlePane.Size = new System.Drawing.Size(230, 18);
            this.titlePane.TabIndex = 3;
            this.titlePane.MouseLeave += new System.EventHandler(this.titlePane_MouseLeave);
            this.titlePane.MouseEnter += new System.EventHandler(this.titlePane_MouseEnter);
            // 
            // tipsPictureBox
            // 
            this.tipsPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.tipsPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.tipsPictureBox.Image = global::LORVIRO.Res.Images.About_16;
            this.tipsPictureBox.Location = new System.Drawing.Point(2, 2);
            this.tipsPictureBox.Name = "tipsPictureBox";
            this.tipsPictureBox.Size = new System.Drawing.Size(12, 14);
            this.tipsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tipsPictureBox.TabIndex = 3;
            this.tipsPictureBox.TabStop = false;
            // 
            // closePictureBox
            // 
            this.closePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.closePictureBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.closePictureBox.Image = global::LORVIRO.Res.Images.Close_16;
            this.closePictureBox.Location = new System.Drawing.Point(216, 2);
            this.closePictureBox.Name = "closePictureBox";
            this.closePictureBox.Size = new System.Drawing.Size(12, 14);
            this.closePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.closePictureBox.TabIndex = 2;
            this.closePictureBox.TabStop = false;
            this.closePictureBox.Click += new System.EventHandler(this.closePictureBox_Click);
            // 
            // remindCheckBox
            // 
            this.remindCheckBox.AutoSize = true;
            this.remindCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.remindCheckBox.Location = new System.Drawing.Point(12, 85);
            this.remindCheckBox.Name = "remindCheckBox";
            this.remindCheckBox.Size = new System.Drawing.Size(96, 16);
            this.remindCheckBox.TabIndex = 8;
            this.remindCheckBox.Text = "不要再提醒我";
            this.remindCheckBox.UseVisualStyleBackColor = false;
            this.remindCheckBox.MouseEnter += new System.EventHandler(this.titlePane_MouseEnter);
            this.remindCheckBox.CheckStateChanged += new System.EventHandler(this.remindCheckBox_CheckedChanged);
            // 
            // closeRadioButton
            // 
            this.closeRadioButton.AutoSize = true;
            this.closeRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.closeRadioButton.Location = new System.Drawing.Point(12, 53);
            this.closeRadioButton.Name = "closeRadioButton";
            this.closeRadioButton.Size = new System.Drawing.Size(95, 16);
            this.closeRadioButton.TabIndex = 7;
            this.closeRadioButton.Text = "关闭考勤软件";
            this.closeRadioButton.UseVisualStyleBackColor = false;
            this.closeRadioButton.MouseEnter += new System.EventHandler(this.titlePane_MouseEnter);
            // 
            // hideRadioButton
            // 
            this.hideRadioButton.AutoSize = true;
            this.hideRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.hideRadioButton.Checked = true;
            this.hideRadioButton.Location = new System.Drawing.Point(12, 30);
            this.hideRadioButton.Name = "hideRadioButton";
            this.hideRadioButton.Size = new System.Drawing.Size(143, 16);
            this.hideRadioButton.TabIndex = 6;
            this.hideRadioButton.TabStop = true;
            this.hideRadioButton.Text = "考勤软件最小化到托盘";
            this.hideRadioButton.UseVisualStyleBackColor = false;
            this.hideRadioButton.MouseEnter += new System.EventHandler(this.titlePane_MouseEnter);
            // 
            // CloseNotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoSize = true;
            this.BackgroundImage = global::LORVIRO.Res.Images.CloseNitify;
            this.ClientSize = new System.Drawing.Size(230, 120);
            this.Controls.Add(this.remindCheckBox);
            this.Controls.Add(this.closeRadioButton);
            this.Controls.Add(this.titlePane);
            this.Controls.Add(this.hideRadioButton);
            this.Name = "CloseNotifyForm";
            this.Load += new System.EventHandler(this.CloseNotifyForm_Load);
            this.titlePane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tipsPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
                
        private System.Windows.Forms.Panel titlePane;
        private PictureBox closePictureBox;
        private CheckBox remindCheckBox;
        /// <summary>
        /// Both radio buttons sit directly on the form, so checking one unchecks the other.
        /// </summary>
        private RadioButton closeRadioButton;
        private RadioButton hideRadioButton;
        private System.Windows.Forms.PictureBox tipsPictureBox;
    }
}
