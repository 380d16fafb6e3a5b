/*
 * Shows a user's enrolment photo beside the photo stored with one attendance record. The caller
 * assigns the public record field and then calls SetEnrolImage or SetAttImage. Both methods load
 * an ImageBin and draw it through the shared AttImage helper, queryImage, which also renames
 * record images when a time changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Res;
using System.IO;

namespace LORVIRO.Controls
{
    /// <summary>
    /// 显示和对比注册像和验证照像的组件
    /// </summary>
    public class ImageContrast : System.Windows.Forms.UserControl
    {
        private TableLayoutPanel tableLayoutPane;
        private Panel panel1;
        private Label photoLabel;
        private Panel titlePanel;
        private Label enrolLabel;
        private PictureBox enrolPictureBox;
        private PictureBox attPictureBox;
        private AttImage queryImage = new AttImage();
        /// <summary>
        /// 用来绑定考勤记录
        /// </summary>
        public AttRecord record = new AttRecord();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 显示注册和验证照片的UserControl。
        /// </summary>
        public ImageContrast()
        {
            InitializeComponent();
            Translate();
        }

        /// <summary>
        /// 照像存放目录是否存在
        /// </summary>
        public bool ImageFloderExists
        {
            // The path is rebuilt from the application startup folder on every read.
            get
            {
                string folder = string.Format(@"{0}\UserData\photo-log\", Application.StartupPath);
                return Directory.Exists(folder);
            }
        }

        /// <summary>
        /// 翻译。
        /// </summary>
        protected void Translate()
        {
            enrolLabel.Text = Labels.PhotoEnrol;
            photoLabel.Text = Labels.PhotoAtt;
        }

        /// <summary>
        /// 显示注册图片
        /// </summary>
        public void SetEnrolImage()
        {
            // The photo is looked up by the user's UID as a string, so record.User must be set
            // first.
            ImageBin image = ImageBin.GetImage(record.User.UID.ToString());
            queryImage.ShowImage(enrolPictureBox, image);
        }

        /// <summary>
        /// 显示考勤图片
        /// </summary>
        public void SetAttImage()
        {
            // The helper finds the image from the record itself rather than from a user id.
            ImageBin image = queryImage.GetRecordImage(record);
            queryImage.ShowImage(attPictureBox, image);
        }

        /// <summary>
        /// 改变图片名称上的时间。
        /// </summary>
        /// <param name="record">考勤记录实体。</param>
        /// <param name="newTime">新的出勤时间。</param>

        public void ChangeImageName(AttRecord record, DateTime newTime)
        {
            // Works on the record passed in, not on the record field.
            queryImage.ChangeImageName(record, newTime);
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
        /// The first column is 50% wide and the second a fixed 84 pixels. The title row sits above
        /// the picture row, and both pictures start as NoPicture.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPane = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.photoLabel = new System.Windows.Forms.Label();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.enrolLabel = new System.Windows.Forms.Label();
            this.enrolPictureBox = new System.Windows.Forms.PictureBox();
            this.attPictureBox = new System.Windows.Forms.PictureBox();
            this.tableLayoutPane.SuspendLayout();
            this.panel1.SuspendLayout();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enrolPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPane
            // 
            this.tableLayoutPane.ColumnCount = 2;
            this.tableLayoutPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPane.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPane.Controls.Add(this.titlePanel, 0, 0);
            this.tableLayoutPane.Controls.Add(this.enrolPictureBox, 0, 1);
            this.tableLayoutPane.Controls.Add(this.attPictureBox, 1, 1);
            this.tableLayoutPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPane.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPane.Name = "tableLayoutPane";
            this.tableLayoutPane.RowCount = 2;
            this.tableLayoutPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20.68966F));
            this.tableLayoutPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 79.31035F));
            this.tableLayoutPane.Size = new System.Drawing.Size(172, 79);
            this.tableLayoutPane.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::LORVIRO.Res.Images.UserCardTitle_Bg;
            this.panel1.Controls.Add(this.photoLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(88, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(2);
            this.panel1.Size = new System.Drawing.Size(84, 16);
            this.panel1.TabIndex = 3;
            // 
            // photoLabel
            // 
            this.photoLabel.AutoSize = true;
            this.photoLabel.BackColor = System.Drawing.Color.Transparent;
            this.photoLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this.photoLabel.Location = new System.Drawing.Point(5, 4);
            this.photoLabel.Name = "photoLabel";
            this.photoLabel.Size = new System.Drawing.Size(53, 12);
            this.photoLabel.TabIndex = 0;
            this.photoLabel.Text = "即时相片";
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = global::LORVIRO.Res.Images.UserCardTitle_Bg;
            this.titlePanel.Controls.Add(this.enrolLabel);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Padding = new System.Windows.Forms.Padding(2);
            this.titlePanel.Size = new System.Drawing.Size(88, 16);
            this.titlePanel.TabIndex = 1;
            // 
            // enrolLabel
            // 
            this.enrolLabel.AutoSize = true;
            this.enrolLabel.BackColor = System.Drawing.Color.Transparent;
            this.enrolLabel.ForeColor = System.Drawing.Color.SteelBlue;
            this.enrolLabel.Location = new System.Drawing.Point(6, 4);
            this.enrolLabel.Name = "enrolLabel";
            this.enrolLabel.Size = new System.Drawing.Size(53, 12);
            this.enrolLabel.TabIndex = 0;
            this.enrolLabel.Text = "注册相片";
            // 
            // enrolPictureBox
            // 
            this.enrolPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.enrolPictureBox.Image = global::LORVIRO.Res.Images.NoPicture;
            this.enrolPictureBox.Location = new System.Drawing.Point(3, 19);
            this.enrolPictureBox.Name = "enrolPictureBox";
            this.enrolPictureBox.Size = new System.Drawing.Size(82, 57);
            this.enrolPictureBox.TabIndex = 4;
            this.enrolPictureBox.TabStop = false;
            // 
            // attPictureBox
            // 
            this.attPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attPictureBox.Image = global::LORVIRO.Res.Images.NoPicture;
            this.attPictureBox.Location = new System.Drawing.Point(91, 19);
            this.attPictureBox.Name = "attPictureBox";
            this.attPictureBox.Size = new System.Drawing.Size(78, 57);
            this.attPictureBox.TabIndex = 2;
            this.attPictureBox.TabStop = false;
            // 
            // ImageContrast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPane);
            this.Name = "ImageContrast";
            this.Size = new System.Drawing.Size(172, 79);
            this.tableLayoutPane.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enrolPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
