/*
 * Shows the first step of a setup wizard, with a read-only text box, a logo and a Next button. The
 * constructor builds the controls, applies translated labels, then replaces the body with neutral
 * text and swaps in a logo read from disk when one loads. Clicking Next saves the welcome-form
 * setting, asks the owning Guider to open the admin password step, and then hides and disposes
 * this form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LORVIRO.Entity;
using LORVIRO.GuiderForms;

namespace LORVIRO
{
    public class Welcome : BaseGuiderForm
    {
        private System.Windows.Forms.Button NextButton;
        private System.Windows.Forms.CheckBox NextTimeHideMe;
        private System.Windows.Forms.RichTextBox WelcomeContent;
        private PictureBox LogoPictureBox;

        private System.ComponentModel.IContainer components = null;

        public Welcome()
        {
            InitializeComponent();
            Translate();
            // Translate has just set WelcomeText, so this line must stay after it or the neutral
            // text is lost.
            this.WelcomeContent.Text = Res.Messages.WelcomeNeutralText;
            // The file name has no extension, and Image.FromStream works out the image format from
            // the bytes themselves.
            var logoPath = Application.StartupPath + "\\Images\\Logo";
            if (File.Exists(logoPath))
            {
                try
                {
                    // ReadWrite sharing lets the logo open even while another process has the file
                    // open for writing.
                    var logo = File.Open(logoPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    var loaded = Image.FromStream(logo);
                    // GDI+ needs the source stream open for the whole life of an image read from
                    // it. Copying into a new Bitmap lets both the stream and the first image be
                    // disposed right away.
                    this.LogoPictureBox.Image = new Bitmap(loaded);
                    loaded.Dispose();
                    logo.Dispose();
                }
                catch
                {
                    // Any read or decode failure hides the box instead of stopping the wizard.
                    this.LogoPictureBox.Visible = false;
                }
            }
            else
            {
                // Without a file on disk the box is hidden, so the built-in logo from the designer
                // is never shown.
                this.LogoPictureBox.Visible = false;
            }
        }

        /// <summary>
        /// Runs once from the constructor, after InitializeComponent, and overwrites the designer
        /// texts with resource strings.
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            this.Text = Res.Labels.Welcome;
            this.WelcomeContent.Text = Res.Messages.WelcomeText;
            this.NextButton.Text = Res.Labels.NextStep;
        }

        #region Events
        private void NextButton_Click(object sender, EventArgs e)
        {
           
            // The box starts checked and hidden, so unless other code changes it this always
            // stores false.
            if (this.NextTimeHideMe.Checked)
                SysSettings.Instance.ShowWelcomeForm = false;
            else
                SysSettings.Instance.ShowWelcomeForm = true;
            // Saved before moving on so the choice persists. Owner must be a Guider, or the cast
            // on the next line throws.
            SysSettings.Instance.Save();
            ((Guider)this.Owner).ShowAdminPasswordGuider();
            // Once control has passed to the owner's next step, this instance is released and must
            // not be shown again.
            this.Hide();
            this.Dispose();           
        }
        #endregion;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is freed here. The controls go with the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.NextButton = new System.Windows.Forms.Button();
            this.NextTimeHideMe = new System.Windows.Forms.CheckBox();
            this.WelcomeContent = new System.Windows.Forms.RichTextBox();
            this.LogoPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // NextButton
            // 
            this.NextButton.Location = new System.Drawing.Point(562, 333);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(75, 23);
            this.NextButton.TabIndex = 0;
            this.NextButton.Text = global::LORVIRO.Res.Labels.NextStep;
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // NextTimeHideMe
            // 
            this.NextTimeHideMe.AutoSize = true;
            this.NextTimeHideMe.Checked = true;
            this.NextTimeHideMe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.NextTimeHideMe.Location = new System.Drawing.Point(453, 337);
            this.NextTimeHideMe.Name = "NextTimeHideMe";
            this.NextTimeHideMe.Size = new System.Drawing.Size(102, 16);
            this.NextTimeHideMe.TabIndex = 1;
            this.NextTimeHideMe.Text = global::LORVIRO.Res.Labels.HideNextTime;
            this.NextTimeHideMe.UseVisualStyleBackColor = true;
            this.NextTimeHideMe.Visible = false;
            // 
            // WelcomeContent
            // 
            this.WelcomeContent.BackColor = System.Drawing.Color.White;
            this.WelcomeContent.Location = new System.Drawing.Point(74, 58);
            this.WelcomeContent.Name = "WelcomeContent";
            this.WelcomeContent.ReadOnly = true;
            this.WelcomeContent.Size = new System.Drawing.Size(533, 234);
            this.WelcomeContent.TabIndex = 2;
            this.WelcomeContent.Text = "欢迎使用荣策考勤管理系统 (Velvebex Attendance Management System)。 接下来系统将通过向导一步步指引你进行初始配置操作。\n\n现在，请单击“下一步”。";
            // 
            // LogoPictureBox
            // 
            this.LogoPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.LogoPictureBox.Image = global::LORVIRO.Properties.Resources.lorviro_Logo;
            this.LogoPictureBox.Location = new System.Drawing.Point(0, 0);
            this.LogoPictureBox.Name = "LogoPictureBox";
            this.LogoPictureBox.Size = new System.Drawing.Size(73, 83);
            this.LogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LogoPictureBox.TabIndex = 3;
            this.LogoPictureBox.TabStop = false;
            // 
            // Welcome
            // 
            this.AcceptButton = this.NextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.ControlBox = false;
            this.Controls.Add(this.LogoPictureBox);
            this.Controls.Add(this.WelcomeContent);
            this.Controls.Add(this.NextTimeHideMe);
            this.Controls.Add(this.NextButton);
            this.Name = "Welcome";
            this.Text = "欢迎 - RAMS";
            ((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion;
    }
}
