namespace LORVIRO.DeviceForms
{
    partial class PlaceForm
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
            this.dmsToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.dmsToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.deptBelongsGroupBox = new System.Windows.Forms.GroupBox();
            this.containerPanel = new System.Windows.Forms.Panel();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.deptBelongsLabel = new System.Windows.Forms.Label();
            this.remarkTextBox = new System.Windows.Forms.TextBox();
            this.deptTextBox = new System.Windows.Forms.TextBox();
            this.placeLabel = new System.Windows.Forms.Label();
            this.placesComboBox = new System.Windows.Forms.ComboBox();
            this.cmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.dmsToolStrip.SuspendLayout();
            this.deptBelongsGroupBox.SuspendLayout();
            this.containerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dmsToolStrip
            // 
            this.dmsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dmsToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.dmsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.dmsToolStripSeparator1});
            this.dmsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.dmsToolStrip.Name = "dmsToolStrip";
            this.dmsToolStrip.Size = new System.Drawing.Size(495, 31);
            this.dmsToolStrip.TabIndex = 38;
            // 
            // previousToolStripButton
            // 
            this.previousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousToolStripButton.Image = global::LORVIRO.Res.Images.Previous_24;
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
            this.nextToolStripSplitButton.Image = global::LORVIRO.Res.Images.Next_24;
            this.nextToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextToolStripSplitButton.Name = "nextToolStripSplitButton";
            this.nextToolStripSplitButton.Size = new System.Drawing.Size(40, 28);
            this.nextToolStripSplitButton.Text = "前进";
            // 
            // dmsToolStripSeparator1
            // 
            this.dmsToolStripSeparator1.Name = "dmsToolStripSeparator1";
            this.dmsToolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 260);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(495, 22);
            this.statusStrip1.TabIndex = 39;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // deptTreeView
            // 
            this.deptTreeView.Location = new System.Drawing.Point(3, 17);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(163, 203);
            this.deptTreeView.TabIndex = 40;
            this.deptTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deptTreeView_AfterSelect);
            // 
            // deptBelongsGroupBox
            // 
            this.deptBelongsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.deptBelongsGroupBox.Controls.Add(this.deptTreeView);
            this.deptBelongsGroupBox.Location = new System.Drawing.Point(12, 34);
            this.deptBelongsGroupBox.Name = "deptBelongsGroupBox";
            this.deptBelongsGroupBox.Size = new System.Drawing.Size(169, 223);
            this.deptBelongsGroupBox.TabIndex = 41;
            this.deptBelongsGroupBox.TabStop = false;
            this.deptBelongsGroupBox.Text = "所属部门";
            // 
            // containerPanel
            // 
            this.containerPanel.BackColor = System.Drawing.Color.Transparent;
            this.containerPanel.Controls.Add(this.remarkLabel);
            this.containerPanel.Controls.Add(this.deptBelongsLabel);
            this.containerPanel.Controls.Add(this.remarkTextBox);
            this.containerPanel.Controls.Add(this.deptTextBox);
            this.containerPanel.Controls.Add(this.placeLabel);
            this.containerPanel.Controls.Add(this.placesComboBox);
            this.containerPanel.Location = new System.Drawing.Point(187, 65);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(247, 169);
            this.containerPanel.TabIndex = 43;
            // 
            // remarkLabel
            // 
            this.remarkLabel.AutoSize = true;
            this.remarkLabel.Location = new System.Drawing.Point(3, 60);
            this.remarkLabel.Name = "remarkLabel";
            this.remarkLabel.Size = new System.Drawing.Size(29, 12);
            this.remarkLabel.TabIndex = 16;
            this.remarkLabel.Text = "备注";
            // 
            // deptBelongsLabel
            // 
            this.deptBelongsLabel.AutoSize = true;
            this.deptBelongsLabel.Location = new System.Drawing.Point(3, 33);
            this.deptBelongsLabel.Name = "deptBelongsLabel";
            this.deptBelongsLabel.Size = new System.Drawing.Size(53, 12);
            this.deptBelongsLabel.TabIndex = 16;
            this.deptBelongsLabel.Text = "所属部门";
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.remarkTextBox.Location = new System.Drawing.Point(70, 57);
            this.remarkTextBox.MaxLength = 64;
            this.remarkTextBox.Multiline = true;
            this.remarkTextBox.Name = "remarkTextBox";
            this.remarkTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.remarkTextBox.Size = new System.Drawing.Size(150, 65);
            this.remarkTextBox.TabIndex = 17;
            // 
            // deptTextBox
            // 
            this.deptTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.deptTextBox.Enabled = false;
            this.deptTextBox.Location = new System.Drawing.Point(70, 29);
            this.deptTextBox.MaxLength = 64;
            this.deptTextBox.Name = "deptTextBox";
            this.deptTextBox.ReadOnly = true;
            this.deptTextBox.Size = new System.Drawing.Size(150, 21);
            this.deptTextBox.TabIndex = 17;
            // 
            // placeLabel
            // 
            this.placeLabel.AutoSize = true;
            this.placeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.placeLabel.Location = new System.Drawing.Point(3, 6);
            this.placeLabel.Name = "placeLabel";
            this.placeLabel.Size = new System.Drawing.Size(29, 12);
            this.placeLabel.TabIndex = 15;
            this.placeLabel.Text = "位置";
            // 
            // placesComboBox
            // 
            this.placesComboBox.FormattingEnabled = true;
            this.placesComboBox.Location = new System.Drawing.Point(70, 2);
            this.placesComboBox.Name = "placesComboBox";
            this.placesComboBox.Size = new System.Drawing.Size(150, 20);
            this.placesComboBox.TabIndex = 11;
            this.placesComboBox.SelectedIndexChanged += new System.EventHandler(this.placesComboBox_SelectedIndexChanged);
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(187, 34);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(127, 25);
            this.cmdToolStrip.TabIndex = 42;
            // 
            // PlaceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(495, 282);
            this.Controls.Add(this.containerPanel);
            this.Controls.Add(this.cmdToolStrip);
            this.Controls.Add(this.deptBelongsGroupBox);
            this.Controls.Add(this.dmsToolStrip);
            this.Controls.Add(this.statusStrip1);
            this.Name = "PlaceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LorviroForm - RAMS";
            this.Load += new System.EventHandler(this.PlaceForm_Load);
            this.dmsToolStrip.ResumeLayout(false);
            this.dmsToolStrip.PerformLayout();
            this.deptBelongsGroupBox.ResumeLayout(false);
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip dmsToolStrip;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton nextToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator dmsToolStripSeparator1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TreeView deptTreeView;
        private System.Windows.Forms.GroupBox deptBelongsGroupBox;
        private System.Windows.Forms.Panel containerPanel;
        private System.Windows.Forms.Label placeLabel;
        private System.Windows.Forms.ComboBox placesComboBox;
        private LORVIRO.Controls.CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.Label deptBelongsLabel;
        private System.Windows.Forms.TextBox deptTextBox;
        private System.Windows.Forms.Label remarkLabel;
        private System.Windows.Forms.TextBox remarkTextBox;
    }
}
