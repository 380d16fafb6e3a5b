using System;
using System.Windows.Forms;

using LORVIRO.Controls;
using LORVIRO.Res;

namespace LORVIRO.SysForms
{
    /// <summary>
    /// Tells the operator that a newer version exists. The caller opens a download address
    /// depending on the answer: Yes for the archive, OK for the installer; Cancel does nothing.
    /// </summary>
    public partial class SysUpdateMessageForm : BaseForm
    {
        public SysUpdateMessageForm()
        {
            InitializeComponent();
            Translate();
        }

        protected override void Translate()
        {
            base.Translate();
            Text = Labels.SysUpdate;
            titleLabel.Text = Labels.CheckForUpdates;
            downloadButton.Text = Labels.DownloadOrUpdate;
            updateButton.Text = Labels.Update;
            cancelButton.Text = Labels.Cancel;
        }

        /// <summary>
        /// The text of the update notice (the first field of the server's answer).
        /// </summary>
        public void SetMessage(string message)
        {
            messageTextBox.Text = (message ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            messageTextBox.Select(0, 0);
        }
    }
}
