/*
 * Edits one leave record in a dialog. The constructor builds and translates the controls, then
 * BindLeave copies the record's user, start and end times, remark and type into them, and keeps
 * the record and the user id. On Update the stored record is deleted, refilled from the controls
 * by attUpdate, marked new and saved again, so an edit is a delete followed by a fresh save. Both
 * buttons end through AllClose, which for a modal dialog only sets DialogResult and leaves
 * disposing to the caller.
 */
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Res;
using System;
using System.Windows.Forms;

namespace LORVIRO.AttForms
{
    public partial class AttLeaveEditForm : Controls.BaseForm
    {
        /// <summary>
        /// Replaced by the record passed to BindLeave; the Update handler deletes and re-saves this
        /// same object.
        /// </summary>
        AttLeaveRecord CurrentAttLeave = new AttLeaveRecord();
        /// <summary>
        /// User id taken from the bound record's user and written back to the record in attUpdate.
        /// </summary>
        int uid;

        public AttLeaveEditForm()
        {

        }

        /// <summary>
        /// 翻译
        /// </summary>
        protected override void Translate()
        {
            base.Translate();
            returnButton.Text = Res.Labels.Return;
            editUpdateButton.Text = Res.Labels.Update;
            dinLabel.Text = Res.Labels.DIN;
            userNameLabel.Text = Res.Labels.Username;
            fromLabel.Text = Res.Att.From;
            time2Label.Text = Res.Att.Time;
            timeLabel.Text = Res.Att.Time;
            toLabel.Text = Res.Att.To;
            typeLabel.Text = Res.Labels.AttType;
            remarkLabel.Text = Res.Labels.Remark;
            this.Text = LORVIRO.Res.Labels.LeaveRecordEditTitle; 
            attFromDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            attToDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
        }

        public AttLeaveEditForm(AttLeaveRecord attLeave)
        {
            // The controls must exist before the formats, translation and binding below touch
            // them.
            InitializeComponent();
            attFromDateTimePicker.CustomFormat = Res.Att.DateFormat;
            attToDateTimePicker.CustomFormat = Res.Att.DateFormat;
            attFromTimePicker.CustomFormat = Res.Att.ShortTimeFormat;
            attToTimePicker.CustomFormat = Res.Att.ShortTimeFormat;
            Translate();
            this.StartPosition = FormStartPosition.CenterScreen;
            BindLeave(attLeave);
        }

        /// <summary>
        /// 绑定一条记录
        /// </summary>
        /// <param name="attLeave"></param>
        private void BindLeave(AttLeaveRecord attLeave)
        {
            CurrentAttLeave = attLeave;
            User user = attLeave.User;
            dinTextBox.Text = user.DIN.ToString();
            userNameTextBox.Text = user.UserName;
            attFromDateTimePicker.Value = attLeave.FromDate;
            attFromTimePicker.Value = attLeave.FromDate;
            attToDateTimePicker.Value = attLeave.ToDate;
            attToTimePicker.Value = attLeave.ToDate;
            remarkTextBox.Text = attLeave.Remark;
            this.uid = user.UID;
            // The type list has to be filled before SetLeaveAttTypeId can select the record's type
            // in it.
            BindAttRecordList();
            Att.Utils.SetLeaveAttTypeId(attTypecomboBox, attLeave.AttTypeId);
        }

        /// <summary>
        /// 绑定考勤类型下拉框
        /// </summary>
        private void BindAttRecordList()
        {
            // 考勤状态
            Att.Utils.BindAttTypeName(attTypecomboBox, false);
            attTypecomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// 数据更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editUpdateButton_Click(object sender, EventArgs e)
        {
            // Delete runs while the record still holds its stored values, before attUpdate
            // overwrites them and sets IsNew for the Save that follows.
            CurrentAttLeave.Delete();            
            attUpdate();
            CurrentAttLeave.Save();
            // For a modal dialog AllClose sets DialogResult to Cancel while it is still None, and
            // the next line replaces it with OK, which is what the caller sees.
            AllClose();
            DialogResult = DialogResult.OK;
        }

        private void attUpdate()
        {
            CurrentAttLeave.IsNew = true;
            CurrentAttLeave.UID = uid;
            // Needs a selected type, since SelectedValue is null otherwise.
            CurrentAttLeave.AttTypeId = attTypecomboBox.SelectedValue.ToString();
            // Date and time come from separate pickers, are joined as text and parsed back with
            // the current culture, so day D with 08:30 chosen gives D 08:30. ToShortTimeString
            // normally has no seconds, so leave times keep only minutes.
            CurrentAttLeave.FromDate = System.Convert.ToDateTime(string.Format("{0} {1}", attFromDateTimePicker.Value.ToShortDateString(), attFromTimePicker.Value.ToShortTimeString()));
            CurrentAttLeave.ToDate = System.Convert.ToDateTime(string.Format("{0} {1}", attToDateTimePicker.Value.ToShortDateString(), attToTimePicker.Value.ToShortTimeString()));
            CurrentAttLeave.Remark = remarkTextBox.Text;
        }

        private void AttLeaveEditForm_Load(object sender, EventArgs e)
        {
            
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
