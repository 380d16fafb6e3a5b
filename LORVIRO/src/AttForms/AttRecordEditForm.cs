/*
 * Edits one attendance punch in a dialog. BindRecords copies the record's user, clock time, remark
 * and type into the controls and, when the image folder exists, shows the enrolment and punch
 * images. On Update the image name is changed to the new time, the stored record is deleted,
 * refilled from the controls by attUpdate, given DN 0 and saved again. Closing by a button or by
 * the window's own close goes through AllClose, which for a modal dialog only sets DialogResult
 * and leaves disposing to the caller.
 */
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Res;
using System;
using System.Windows.Forms;

namespace LORVIRO.AttForms
{
    public partial class AttRecordEditForm : Controls.BaseForm
    {
        /// <summary>
        /// Replaced by the record passed to BindRecords; Update deletes and re-saves this same
        /// object.
        /// </summary>
        AttRecord CurrentAttRecord = new AttRecord();

        public AttRecordEditForm()
        {

        }

        public AttRecordEditForm(AttRecord att)
        {
            InitializeComponent();
            Translate();           
            this.StartPosition = FormStartPosition.CenterScreen;
            BindRecords(att);
        }

        /// <summary>
        /// 翻译
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            dateLabel.Text = LORVIRO.Res.Att.Date;
            timeLabel.Text = LORVIRO.Res.Att.Time;
            typeLabel.Text = LORVIRO.Res.Labels.AttType;
            userNameLabel.Text = LORVIRO.Res.Labels.Username;
            dinLabel.Text = LORVIRO.Res.Labels.DIN;
            remarkLabel.Text = LORVIRO.Res.Labels.Remark;
            returnButton.Text = LORVIRO.Res.Labels.Return;    
            updateButton.Text = LORVIRO.Res.Labels.Update;
            this.Text = LORVIRO.Res.Labels.AttRecordEditTitle;
            attDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
        }

        /// <summary>
        /// 绑定一条记录
        /// </summary>
        /// <param name="att"></param>
        private void BindRecords(AttRecord att)
        {
            CurrentAttRecord = att;
            User user = att.User;
            dinTextBox.Text = user.DIN.ToString();
            userNameTextBox.Text = user.UserName;
            attDateTimePicker.Value = att.Clock;
            attTimePicker.Value = att.Clock;
            remarkTextBox.Text = att.Remark;
           
            // The type list must be filled before SetAttTypeId selects the record's type in it.
            LORVIRO.Att.Utils.BindAttItemID(attTypecomboBox, false);

            attTypecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            LORVIRO.Att.Utils.SetAttTypeId(attTypecomboBox, att.AttTypeId);

            // The image control is shown only when its folder exists; Update later uses Visible to
            // decide whether to rename the image.
            if (imageContrast.ImageFloderExists)
            {
                imageContrast.record = CurrentAttRecord;
                imageContrast.SetEnrolImage();
                imageContrast.SetAttImage();
                imageContrast.Visible = true;
            }
            else
            {
                imageContrast.Visible = false;
            }      
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AttRecordEditForm_Load(object sender, EventArgs e)
        {
            SetLocation();
        }

        /// <summary>
        /// 数据返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void returnButton_Click(object sender, EventArgs e)
        {
            AllClose();
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // att is the same object as CurrentAttRecord, so the rename below still sees the
            // record's old values, because it runs before attUpdate overwrites them.
            AttRecord att = CurrentAttRecord;

            if (imageContrast.Visible)
            {
                // ToLongTimeString keeps seconds: a picker at 08:30:15 on day D gives D 08:30:15,
                // the same value attUpdate builds for Clock.
                DateTime dt = System.Convert.ToDateTime(string.Format("{0} {1}", attDateTimePicker.Value.ToShortDateString(), attTimePicker.Value.ToLongTimeString()));
                imageContrast.ChangeImageName(att, dt);
            }


            CurrentAttRecord.Delete();
            attUpdate();
            // Set after attUpdate, so the re-saved record carries DN 0.
            CurrentAttRecord.DN = 0;
            CurrentAttRecord.Save();
            
            AllClose();
            DialogResult = DialogResult.OK;
        }

        private void attUpdate()
        {
            CurrentAttRecord.IsNew = true;
            // The DIN is read back from the disabled text box that BindRecords filled from the
            // user's DIN; Parse throws unless it is a whole non-negative number.
            CurrentAttRecord.DIN = UInt64.Parse(dinTextBox.Text);
            CurrentAttRecord.AttTypeId = attTypecomboBox.SelectedValue.ToString();
            // Date and time are joined as text and parsed with the current culture, as in the
            // image rename above.
            CurrentAttRecord.Clock = System.Convert.ToDateTime(string.Format("{0} {1}", attDateTimePicker.Value.ToShortDateString(), attTimePicker.Value.ToLongTimeString()));
            CurrentAttRecord.Remark = remarkTextBox.Text;
            // Resets CollectDate to Date.MinDateValue on the re-saved record.
            CurrentAttRecord.CollectDate = LORVIRO.Att.Date.MinDateValue;
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AttRecordEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sends the window's own close through AllClose as well, so both paths end the same
            // way.
            AllClose();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void AllClose()
        {
            // A dialog ends through its DialogResult, as in BaseForm.Return, and its caller
            // disposes it: Mono's dialog loop never ends for a form disposed in it.
            if (this.Modal)
            {
                // Fills in Cancel only when no result was set yet; setting DialogResult on a modal
                // form ends its dialog loop.
                if (this.DialogResult == DialogResult.None) this.DialogResult = DialogResult.Cancel;
                return;
            }
            // Non-modal path: hide, release and close the form directly.
            this.Hide();
            this.Dispose();
            this.Close();
        }

    }
}
