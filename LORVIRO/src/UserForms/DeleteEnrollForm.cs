using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LORVIRO.Controls;
using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.UserForms
{
    /// <summary>
    /// Removes enrolments (fingerprints, password, card, face, photo) of one user of the USB-disk
    /// user list. Only the list's copy (User.EnrollsFromFile) changes; no file or database record
    /// is touched until the list is saved. CurrentUser is the changed user after Delete, and
    /// stays null when nothing was removed.
    /// </summary>
    public partial class DeleteEnrollForm : BaseForm
    {
        /// <summary>
        /// One row of the list: the enrolment and its caption.
        /// </summary>
        private class EnrollItem
        {
            public readonly LORVIRO.Entity.Enroll Enroll;

            public EnrollItem(LORVIRO.Entity.Enroll enroll)
            {
                Enroll = enroll;
            }

            public override string ToString()
            {
                return EnrollName(Enroll.BackupNumber);
            }
        }

        private readonly User user;

        private User currentUser = null;

        public DeleteEnrollForm(User user)
        {
            InitializeComponent();
            this.user = user;
            Translate();
            BindEnrolls();
        }

        /// <summary>
        /// The user with the chosen enrolments removed, or null when nothing was removed.
        /// </summary>
        public User CurrentUser
        {
            get { return currentUser; }
        }

        /// <summary>
        /// The caption of a backup number: 0-9 the ten fingerprints (numbered as the list's
        /// columns), 10 password, 11 card, 12 face, 13 photo.
        /// </summary>
        public static string EnrollName(int backupNumber)
        {
            if (backupNumber >= 0 && backupNumber <= 9)
                return string.Format("{0} {1}", Labels.Fingerprint, backupNumber);
            switch (backupNumber)
            {
                case 10:
                    return Labels.Password;
                case 11:
                    return Labels.Card;
                case 12:
                    return Labels.Face;
                case 13:
                    return Labels.UserImage;
                default:
                    return string.Format("{0} {1}", Labels.Unknown, backupNumber);
            }
        }

        protected override void Translate()
        {
            base.Translate();
            Text = Labels.DeleteEnroll;
            selectAllCheckBox.Text = Labels.SelectAll;
            deleteButton.Text = Labels.Delete;
            cancelButton.Text = Labels.Cancel;
            if (user != null)
            {
                userLabel.Text = string.Format("{0}: {1}    {2}: {3}", Labels.DIN, user.DIN, Labels.Username, user.UserName);
            }
        }

        private void BindEnrolls()
        {
            enrollCheckedListBox.Items.Clear();
            if (user == null)
                return;
            List<LORVIRO.Entity.Enroll> enrolls = new List<LORVIRO.Entity.Enroll>(user.EnrollsFromFile);
            enrolls.Sort(delegate (LORVIRO.Entity.Enroll a, LORVIRO.Entity.Enroll b) { return a.BackupNumber.CompareTo(b.BackupNumber); });
            foreach (LORVIRO.Entity.Enroll enroll in enrolls)
            {
                enrollCheckedListBox.Items.Add(new EnrollItem(enroll));
            }
            deleteButton.Enabled = enrolls.Count > 0;
            selectAllCheckBox.Enabled = enrolls.Count > 0;
        }

        private void selectAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < enrollCheckedListBox.Items.Count; i++)
            {
                enrollCheckedListBox.SetItemChecked(i, selectAllCheckBox.Checked);
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (enrollCheckedListBox.CheckedItems.Count == 0)
            {
                Utils.ShowMessage(Messages.SelectFirst, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Utils.ShowMessage(string.Format(Messages.DeleteUserEnrolls, user.UserName), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            foreach (object item in enrollCheckedListBox.CheckedItems)
            {
                user.EnrollsFromFile.Remove((item as EnrollItem).Enroll);
            }
            currentUser = user;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
