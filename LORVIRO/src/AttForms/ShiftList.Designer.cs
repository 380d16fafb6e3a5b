namespace LORVIRO.AttForms
{
    partial class ShiftList
    {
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
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.shiftCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // shiftCheckedListBox
            // 
            this.shiftCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.shiftCheckedListBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.shiftCheckedListBox.CheckOnClick = true;
            this.shiftCheckedListBox.ColumnWidth = 170;
            this.shiftCheckedListBox.FormattingEnabled = true;
            this.shiftCheckedListBox.Location = new System.Drawing.Point(0, 0);
            this.shiftCheckedListBox.MultiColumn = true;
            this.shiftCheckedListBox.Name = "shiftCheckedListBox";
            this.shiftCheckedListBox.Size = new System.Drawing.Size(80, 100);
            this.shiftCheckedListBox.TabIndex = 53;
            this.shiftCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.shiftCheckedListBox_ItemCheck);
            this.shiftCheckedListBox.Click += new System.EventHandler(this.shiftCheckedListBox_Click);
            // 
            // ShiftList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(80, 100);
            this.Controls.Add(this.shiftCheckedListBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ShiftList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SelectShift";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.CheckedListBox shiftCheckedListBox;
    }
}
