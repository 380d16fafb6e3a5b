/*
 * Edits one DeviceMessage as a single row of controls: BindMessage copies the public Message into
 * the controls, and SetMessage writes the edited values back. Message must be assigned before
 * either call. The Belong box keeps the shown name in Text and the numeric recipient id in Tag,
 * where 0 stands for everyone. Its Enter, Leave and TextChanged handlers turn typed names, PINs or
 * numbers into that Text/Tag pair. EndTime_Leave only warns when the time range is inverted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using LORVIRO.Entity;
using LORVIRO.Att;
using LORVIRO.Res;
using DorroFen;

namespace LORVIRO.Controls
{
    public class DeviceMessageRecord : System.Windows.Forms.UserControl
    {
        public DeviceMessage Message;
        private TextBox Content;
        private DateTimePicker StartTime;
        private TextBox Belong;
        private CheckBox Valid;
        private Label indexLabel;
        private DateTimePicker EndTime;
        private ComboBox cbo_Sound;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The picker limits are set before BindMessage assigns Value, because a DateTimePicker
        /// throws when Value lies outside MinDate/MaxDate. The combo gets exactly three entries, so
        /// Message.Sound must be 0 to 2 when bound.
        /// </summary>
        public DeviceMessageRecord()
        {
            InitializeComponent();

            //必须设置时间范围
            StartTime.MinDate = ZDC2911Utils.DeviceMinDateValue;
            StartTime.MaxDate = ZDC2911Utils.DeviceMaxDateValue;
            EndTime.MinDate = ZDC2911Utils.DeviceMinDateValue;
            EndTime.MaxDate = ZDC2911Utils.DeviceMaxDateValue;

            cbo_Sound.Items.Add(Labels.Default);
            cbo_Sound.Items.Add(Labels.UserDefined + " 1");
            cbo_Sound.Items.Add(Labels.UserDefined + " 2");

            cbo_Sound.SelectedIndex = 0;

            Content.MaxLength = 30;
        }

        /// <summary>
        /// Formats the query text and searches only when the formatted string is non-empty. It
        /// returns whatever FoundUsers holds after that.
        /// </summary>
        List<User> GetPinyinUser(string query)
        {
            QueryUser qu = new QueryUser();
            string queryOptions = qu.FormatQueryStrings(query);
            if (queryOptions != string.Empty)
            {
                qu.PinYinyQueryUser(queryOptions);
            }
            return qu.FoundUsers;
        }

        private void Belong_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).Select();
        }

        /// <summary>
        /// Each rule overrides the one before it. A pinyin hit is taken first. Empty input or "0"
        /// then becomes everyone. Otherwise an exact name, PIN or DIN match replaces the pinyin
        /// hit. With no hit at all, "25" keeps Tag 25 and Text "25", while "abc" or "-3" become
        /// everyone with Tag 0.
        /// </summary>
        private void Belong_Leave(object sender, EventArgs e)
        {
            string Num = Belong.Text.Trim();
            bool bfind = false;

            List<User> li = GetPinyinUser(Num);
            if (li.Count > 0)
            {
                Belong.Text = li[0].UserName;
                Belong.Tag = li[0].DIN;
                bfind = true;
            }

            if (string.IsNullOrEmpty(Num) || Num == "0")
            {
                Belong.Tag = 0;
                Belong.Text = Labels.Everyone;
            }
            else
            {
                foreach (User user in User.Users)
                {
                    //判断数字
                    if (user.UserName.Equals(Num) || user.PIN.Equals(Num) || user.DIN.ToString().Equals(Num))
                    {
                        Belong.Text = user.UserName;
                        Belong.Tag = user.DIN;
                        bfind = true;
                        break;
                    }
                }

                if (!bfind)
                {
                    int iout = 0;
                    if (Num == "0" || !int.TryParse(Num, out iout) || iout < 0)
                    {
                        Belong.Tag = 0;
                        Belong.Text = Labels.Everyone;
                    }
                    else
                    {
                        Belong.Tag = iout;
                        Belong.Text = Num;
                    }
                }
            }
        }

        /// <summary>
        /// A Type of 0 shows everyone. Otherwise Message.Belong is matched against each user's
        /// name, DIN or PIN, and if no user matches, the raw number is shown. Tag may therefore
        /// hold an int, a DIN or a ulong.
        /// </summary>
        public void BindMessage()
        {
            bool bfind = false;

            indexLabel.Text = Message.ID.ToString();

            Content.Text = Message.Content;
            Valid.Checked = Message.Valid;

            if (Message.Type == 0)
            {
                Belong.Tag = (int)0;
                Belong.Text = Labels.Everyone;
            }
            else
            {
                //如果Message是指定人时的绑定
                foreach (User user in User.Users)
                {
                    if (user.UserName.Equals(Message.Belong.ToString()) ||
                        user.DIN.Equals(Message.Belong) ||
                        user.PIN.Equals(Message.Belong.ToString()))//支持绑定人员
                    {
                        Belong.Text = user.UserName;
                        Belong.Tag = user.DIN;
                        bfind = true;
                        break;
                    }
                }

                if (!bfind)
                {
                    Belong.Text = Message.Belong.ToString();
                    Belong.Tag = Message.Belong;
                }
            }
            // These values must fall inside the device date range set in the constructor, or the
            // picker throws.
            StartTime.Value = Message.StartTime;
            EndTime.Value = Message.EndTime;
            cbo_Sound.SelectedIndex = Message.Sound;
        }

        /// <summary>
        /// Tag is converted through its string form, so any of the numeric types stored there parse
        /// the same way. Type is derived from the id: Tag 0 gives Type 0, and Tag 25 gives Type 1
        /// with Belong 25.
        /// </summary>
        public void SetMessage()
        {
            Message.Valid = Valid.Checked;

            ulong y = Convert.ToUInt64(Belong.Tag.ToString());
            if (y == 0)
            {
                Message.Type = 0;
            }
            else
            {
                Message.Type = 1;
            }

            Message.Belong = y;
            Message.Sound = cbo_Sound.SelectedIndex;
            Message.StartTime = StartTime.Value;
            Message.EndTime = EndTime.Value;
            Message.Content = Content.Text.Trim();
        }

        /// <summary>
        /// Runs on every edit, so typing "0" turns into everyone at once instead of waiting for
        /// Leave.
        /// </summary>
        private void Belong_TextChanged(object sender, EventArgs e)
        {
            string Num = Belong.Text.Trim();

            if (Num == "0")
            {
                Belong.Tag = 0;
                Belong.Text = Labels.Everyone;
            }
        }

        /// <summary>
        /// The warning and refocus leave EndTime unchanged, so SetMessage still copies an inverted
        /// range.
        /// </summary>
        private void EndTime_Leave(object sender, EventArgs e)
        {
            if (StartTime.Value >= EndTime.Value)
            {
                Utils.ShowMessage(Messages.DateAlarm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                EndTime.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Lays out a 750×23 row. From left to right it holds the index, the valid box, Belong, the
        /// start time, the end time, sound and content, and it wires the Belong and EndTime
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.Content = new System.Windows.Forms.TextBox();
            this.StartTime = new System.Windows.Forms.DateTimePicker();
            this.Belong = new System.Windows.Forms.TextBox();
            this.Valid = new System.Windows.Forms.CheckBox();
            this.indexLabel = new System.Windows.Forms.Label();
            this.EndTime = new System.Windows.Forms.DateTimePicker();
            this.cbo_Sound = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // Content
            // 
            this.Content.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.Content.Location = new System.Drawing.Point(467, 0);
            this.Content.MaxLength = 30;
            this.Content.Name = "Content";
            this.Content.Size = new System.Drawing.Size(280, 20);
            this.Content.TabIndex = 5;
            // 
            // StartTime
            // 
            this.StartTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.StartTime.Location = new System.Drawing.Point(104, 0);
            this.StartTime.Name = "StartTime";
            this.StartTime.Size = new System.Drawing.Size(135, 20);
            this.StartTime.TabIndex = 3;
            // 
            // Belong
            // 
            this.Belong.Location = new System.Drawing.Point(40, 0);
            this.Belong.Name = "Belong";
            this.Belong.Size = new System.Drawing.Size(60, 20);
            this.Belong.TabIndex = 2;
            this.Belong.TextChanged += new System.EventHandler(this.Belong_TextChanged);
            this.Belong.Enter += new System.EventHandler(this.Belong_Enter);
            this.Belong.Leave += new System.EventHandler(this.Belong_Leave);
            // 
            // Valid
            // 
            this.Valid.AutoSize = true;
            this.Valid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Valid.Location = new System.Drawing.Point(21, 3);
            this.Valid.Name = "Valid";
            this.Valid.Size = new System.Drawing.Size(15, 14);
            this.Valid.TabIndex = 1;
            this.Valid.UseVisualStyleBackColor = true;
            // 
            // indexLabel
            // 
            this.indexLabel.Location = new System.Drawing.Point(0, 3);
            this.indexLabel.Name = "indexLabel";
            this.indexLabel.Size = new System.Drawing.Size(20, 13);
            this.indexLabel.TabIndex = 9;
            this.indexLabel.Text = "10";
            this.indexLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EndTime
            // 
            this.EndTime.CustomFormat = "yyyy-MM-dd HH:mm";
            this.EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.EndTime.Location = new System.Drawing.Point(245, 0);
            this.EndTime.Name = "EndTime";
            this.EndTime.Size = new System.Drawing.Size(135, 20);
            this.EndTime.TabIndex = 10;
            this.EndTime.Leave += new System.EventHandler(this.EndTime_Leave);
            // 
            // cbo_Sound
            // 
            this.cbo_Sound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_Sound.FormattingEnabled = true;
            this.cbo_Sound.Location = new System.Drawing.Point(386, 0);
            this.cbo_Sound.Name = "cbo_Sound";
            this.cbo_Sound.Size = new System.Drawing.Size(75, 21);
            this.cbo_Sound.TabIndex = 11;
            // 
            // DeviceMessageRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.cbo_Sound);
            this.Controls.Add(this.EndTime);
            this.Controls.Add(this.indexLabel);
            this.Controls.Add(this.Content);
            this.Controls.Add(this.StartTime);
            this.Controls.Add(this.Belong);
            this.Controls.Add(this.Valid);
            this.Name = "DeviceMessageRecord";
            this.Size = new System.Drawing.Size(750, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
