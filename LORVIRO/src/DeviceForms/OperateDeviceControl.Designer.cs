namespace LORVIRO.DeviceForms
{
    partial class OperateDeviceControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperateDeviceControl));
            this.devicesCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.selectInvertLinkLabel = new System.Windows.Forms.LinkLabel();
            this.selectAllLinkLabel = new System.Windows.Forms.LinkLabel();
            this.userColumnToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.importToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.applyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.userColumnToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // devicesCheckedListBox
            // 
            this.devicesCheckedListBox.CheckOnClick = true;
            this.devicesCheckedListBox.ColumnWidth = 160;
            this.devicesCheckedListBox.FormattingEnabled = true;
            this.devicesCheckedListBox.Location = new System.Drawing.Point(12, 43);
            this.devicesCheckedListBox.MultiColumn = true;
            this.devicesCheckedListBox.Name = "devicesCheckedListBox";
            this.devicesCheckedListBox.Size = new System.Drawing.Size(463, 228);
            this.devicesCheckedListBox.TabIndex = 49;
            // 
            // selectInvertLinkLabel
            // 
            this.selectInvertLinkLabel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.selectInvertLinkLabel.AutoSize = true;
            this.selectInvertLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectInvertLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.selectInvertLinkLabel.LinkColor = System.Drawing.Color.FromArgb(10, 124, 255);
            this.selectInvertLinkLabel.Location = new System.Drawing.Point(114, 283);
            this.selectInvertLinkLabel.Name = "selectInvertLinkLabel";
            this.selectInvertLinkLabel.Size = new System.Drawing.Size(29, 12);
            this.selectInvertLinkLabel.TabIndex = 54;
            this.selectInvertLinkLabel.TabStop = true;
            this.selectInvertLinkLabel.Text = "反选";
            this.selectInvertLinkLabel.Click += new System.EventHandler(this.selectInvertLinkLabel_Click);
            // 
            // selectAllLinkLabel
            // 
            this.selectAllLinkLabel.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.selectAllLinkLabel.AutoSize = true;
            this.selectAllLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.selectAllLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.selectAllLinkLabel.LinkColor = System.Drawing.Color.FromArgb(10, 124, 255);
            this.selectAllLinkLabel.Location = new System.Drawing.Point(19, 283);
            this.selectAllLinkLabel.Name = "selectAllLinkLabel";
            this.selectAllLinkLabel.Size = new System.Drawing.Size(29, 12);
            this.selectAllLinkLabel.TabIndex = 53;
            this.selectAllLinkLabel.TabStop = true;
            this.selectAllLinkLabel.Text = "全选";
            this.selectAllLinkLabel.Click += new System.EventHandler(this.selectAllLinkLabel_Click);
            // 
            // userColumnToolStrip
            // 
            this.userColumnToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.userColumnToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.userColumnToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.importToolStripSeparator1,
            this.applyToolStripButton});
            this.userColumnToolStrip.Location = new System.Drawing.Point(0, 0);
            this.userColumnToolStrip.Name = "userColumnToolStrip";
            this.userColumnToolStrip.Size = new System.Drawing.Size(487, 31);
            this.userColumnToolStrip.TabIndex = 60;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("previousToolStripButton.Image")));
            this.previousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousToolStripButton.Name = "previousToolStripButton";
            this.previousToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.previousToolStripButton.Text = "返回";
            this.previousToolStripButton.Click += new System.EventHandler(this.previousToolStripButton_Click);
            // 
            // nextToolStripSplitButton
            // 
            this.nextToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextToolStripSplitButton.Enabled = false;
            this.nextToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("nextToolStripSplitButton.Image")));
            this.nextToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            this.nextToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.nextToolStripSplitButton.Text = "前进";
            // 
            // importToolStripSeparator1
            // 
            this.importToolStripSeparator1.Name = "importToolStripSeparator1";
            this.importToolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // applyToolStripButton
            // 
            this.applyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.applyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("applyToolStripButton.Image")));
            this.applyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.applyToolStripButton.Name = "applyToolStripButton";
            this.applyToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.applyToolStripButton.Text = "数据导入";
            this.applyToolStripButton.Click += new System.EventHandler(this.applyToolStripButton_Click);
            // 
            // OperateDeviceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(487, 308);
            this.Controls.Add(this.userColumnToolStrip);
            this.Controls.Add(this.selectInvertLinkLabel);
            this.Controls.Add(this.selectAllLinkLabel);
            this.Controls.Add(this.devicesCheckedListBox);
            this.Name = "OperateDeviceControl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BaseForm - RAMS";
            this.Load += new System.EventHandler(this.OperateDeviceControl_Load);
            this.userColumnToolStrip.ResumeLayout(false);
            this.userColumnToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckedListBox devicesCheckedListBox;
        private System.Windows.Forms.LinkLabel selectInvertLinkLabel;
        private System.Windows.Forms.LinkLabel selectAllLinkLabel;
        private System.Windows.Forms.ToolStrip userColumnToolStrip;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton nextToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator importToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton applyToolStripButton;
    }
}
