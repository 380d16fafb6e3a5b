using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.Controls
{
    /// <summary>
    /// System maintenance page "Company information": the company name (shown by the monitor
    /// windows and tray notices) and the OEM logo file Images\Logo that the start logo and the
    /// welcome page show instead of the built-in one. Nothing is stored until Apply.
    /// </summary>
    public partial class SysMaintenance : UserControl
    {
        /// <summary>
        /// The logo file may be at most this long (Messages.LogoFileLimited: GIF up to 100 KB).
        /// </summary>
        private const int MaxLogoLength = 100 * 1024;

        /// <summary>
        /// A newly chosen logo file, not yet copied; null when the logo is unchanged.
        /// </summary>
        private string newLogoFile = null;

        /// <summary>
        /// True when Remove was pressed and the logo file is to be deleted on Apply.
        /// </summary>
        private bool removeLogo = false;

        public SysMaintenance()
        {
            InitializeComponent();
            Translate();
            BindCompanyInfo();
        }

        /// <summary>
        /// Images\Logo beside the program, the file Logo and Welcome read.
        /// </summary>
        public static string LogoPath
        {
            get { return Application.StartupPath + "\\Images\\Logo"; }
        }

        private void Translate()
        {
            companyNameLabel.Text = Labels.CompanyInfo;
            logoGroupBox.Text = Labels.ImageManage;
            changeLogoButton.Text = Labels.ChangeImage;
            removeLogoButton.Text = Labels.RemoveImage;
            logoTipsLabel.Text = Messages.LogoFileLimited;
            applyButton.Text = Labels.Apply;
            cancelButton.Text = Labels.Cancel;
        }

        /// <summary>
        /// Shows the stored name and logo and forgets any change not yet applied.
        /// </summary>
        private void BindCompanyInfo()
        {
            newLogoFile = null;
            removeLogo = false;
            companyNameTextBox.Text = SysSettings.Instance.CompanyName ?? string.Empty;
            ShowLogo(File.Exists(LogoPath) ? LogoPath : null);
        }

        /// <summary>
        /// Shows a copy of the image in file (so the file stays free), or the "no logo" picture
        /// when file is null or cannot be read.
        /// </summary>
        private void ShowLogo(string file)
        {
            Image old = logoPictureBox.Image;
            logoPictureBox.Image = LoadImage(file) ?? Images.NoLogo;
            if (old != null && old != logoPictureBox.Image)
            {
                old.Dispose();
            }
            removeLogoButton.Enabled = file != null;
        }

        private static Image LoadImage(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return null;
            try
            {
                using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (Image image = Image.FromStream(stream))
                    {
                        return new Bitmap(image);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.ExceptionManage(ex);
                return null;
            }
        }

        private void changeLogoButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Labels.ChangeImage;
                dialog.Filter = "GIF (*.gif)|*.gif";
                dialog.Multiselect = false;
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;

                FileInfo info = new FileInfo(dialog.FileName);
                // Only a GIF file up to 100 KB that really is an image is taken.
                if (!info.Extension.Equals(".gif", StringComparison.OrdinalIgnoreCase)
                    || info.Length > MaxLogoLength)
                {
                    Utils.ShowMessage(Messages.LogoFileLimited, MessageBoxIcon.Exclamation);
                    return;
                }
                Image image = LoadImage(info.FullName);
                if (image == null)
                {
                    Utils.ShowMessage(Messages.InvalidFile, MessageBoxIcon.Exclamation);
                    return;
                }
                image.Dispose();

                newLogoFile = info.FullName;
                removeLogo = false;
                ShowLogo(newLogoFile);
            }
        }

        private void removeLogoButton_Click(object sender, EventArgs e)
        {
            newLogoFile = null;
            removeLogo = true;
            ShowLogo(null);
        }

        /// <summary>
        /// Stores the trimmed company name and copies or deletes the logo file. An empty name is
        /// allowed (the captions then show none).
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e)
        {
            try
            {
                SysSettings.Instance.CompanyName = companyNameTextBox.Text.Trim();
                SysSettings.Instance.Save();

                if (newLogoFile != null)
                {
                    string folder = Path.GetDirectoryName(LogoPath);
                    if (!Directory.Exists(folder))
                        Directory.CreateDirectory(folder);
                    File.Copy(newLogoFile, LogoPath, true);
                }
                else if (removeLogo && File.Exists(LogoPath))
                {
                    File.Delete(LogoPath);
                }

                BindCompanyInfo();
                Utils.ShowMessage(Messages.OperateSuccess, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Utils.ExceptionManage(ex);
                Utils.ShowMessage(Messages.OperateFailure + Environment.NewLine + ex.Message, MessageBoxIcon.Error);
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            BindCompanyInfo();
        }
    }
}
