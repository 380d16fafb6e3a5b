namespace LORVIRO.UserForms
{
    partial class DeleteEnrollForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.userLabel = new System.Windows.Forms.Label();
            this.enrollCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.selectAllCheckBox = new System.Windows.Forms.CheckBox();
            this.deleteButton = new LORVIRO.Controls.TidyButton();
            this.cancelButton = new LORVIRO.Controls.TidyButton();
            this.SuspendLayout();
            // 
            // userLabel
            // 
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new System.Drawing.Point(12, 12);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(0, 12);
            this.userLabel.TabIndex = 0;
            // 
            // enrollCheckedListBox
            // 
            this.enrollCheckedListBox.CheckOnClick = true;
            this.enrollCheckedListBox.FormattingEnabled = true;
            this.enrollCheckedListBox.Location = new System.Drawing.Point(12, 34);
            this.enrollCheckedListBox.Name = "enrollCheckedListBox";
            this.enrollCheckedListBox.Size = new System.Drawing.Size(268, 196);
            this.enrollCheckedListBox.TabIndex = 1;
            // 
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.AutoSize = true;
            this.selectAllCheckBox.Location = new System.Drawing.Point(12, 242);
            this.selectAllCheckBox.Name = "selectAllCheckBox";
            this.selectAllCheckBox.Size = new System.Drawing.Size(48, 16);
            this.selectAllCheckBox.TabIndex = 2;
            this.selectAllCheckBox.Text = "全选";
            this.selectAllCheckBox.UseVisualStyleBackColor = true;
            this.selectAllCheckBox.CheckedChanged += new System.EventHandler(this.selectAllCheckBox_CheckedChanged);
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(124, 238);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(75, 23);
            this.deleteButton.TabIndex = 3;
            this.deleteButton.Text = "删除(&D)";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(205, 238);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "取消(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // DeleteEnrollForm
            // 
            this.AcceptButton = this.deleteButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.enrollCheckedListBox);
            this.Controls.Add(this.selectAllCheckBox);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteEnrollForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "删除登记";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.CheckedListBox enrollCheckedListBox;
        private System.Windows.Forms.CheckBox selectAllCheckBox;
        private LORVIRO.Controls.TidyButton deleteButton;
        private LORVIRO.Controls.TidyButton cancelButton;
    }
}
