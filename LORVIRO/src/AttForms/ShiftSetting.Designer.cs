namespace LORVIRO.AttForms
{
    partial class ShiftSetting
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode(LORVIRO.Res.Labels.All);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(LORVIRO.Res.Labels.AttSegment);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode(LORVIRO.Res.Labels.AttShift);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode(LORVIRO.Res.Labels.AttShiftGroup);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShiftSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dmsToolStrip = new System.Windows.Forms.ToolStrip();
            this.previousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nextToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.dmsToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.applyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.attRuleToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.shiftSelectTreeView = new System.Windows.Forms.TreeView();
            this.shiftImageList = new System.Windows.Forms.ImageList(this.components);
            this.shiftSelectStatusStrip = new System.Windows.Forms.StatusStrip();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.titlePictureBox = new System.Windows.Forms.PictureBox();
            this.scheduingModeDataGridView = new System.Windows.Forms.DataGridView();
            this.shiftCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.settingPanel = new System.Windows.Forms.Panel();
            this.dayLabel = new System.Windows.Forms.Label();
            this.spanDayLabel = new System.Windows.Forms.Label();
            this.spanDayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.schedulingModeToolStripComboBox = new System.Windows.Forms.ComboBox();
            this.schedulingLabel = new System.Windows.Forms.Label();
            this.showModeToolStripComboBox = new System.Windows.Forms.ComboBox();
            this.schedulingModeLabel = new System.Windows.Forms.Label();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.dmsToolStrip.SuspendLayout();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduingModeDataGridView)).BeginInit();
            this.settingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spanDayNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // dmsToolStrip
            // 
            this.dmsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dmsToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.dmsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousToolStripButton,
            this.nextToolStripSplitButton,
            this.dmsToolStripSeparator1,
            this.attRuleToolStripButton,
            this.toolStripSeparator1,
            this.applyToolStripButton});
            this.dmsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.dmsToolStrip.Name = "dmsToolStrip";
            this.dmsToolStrip.Size = new System.Drawing.Size(651, 31);
            this.dmsToolStrip.TabIndex = 57;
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
            // applyToolStripButton
            // 
            this.applyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.applyToolStripButton.Image = global::LORVIRO.Res.Images.Apply_32;
            this.applyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.applyToolStripButton.Name = "applyToolStripButton";
            this.applyToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.applyToolStripButton.Text = LORVIRO.Res.Labels.Save;
            this.applyToolStripButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // attRuleToolStripButton
            // 
            this.attRuleToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.attRuleToolStripButton.Image = global::LORVIRO.Res.Images.AttAdd_48;
            this.attRuleToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.attRuleToolStripButton.Name = "attRuleToolStripButton";
            this.attRuleToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.attRuleToolStripButton.Text = LORVIRO.Res.Labels.NewShift;
            this.attRuleToolStripButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // shiftSelectTreeView
            // 
            this.shiftSelectTreeView.ImageIndex = 0;
            this.shiftSelectTreeView.ImageList = this.shiftImageList;
            this.shiftSelectTreeView.ItemHeight = 32;
            this.shiftSelectTreeView.Location = new System.Drawing.Point(6, 42);
            this.shiftSelectTreeView.Name = "shiftSelectTreeView";
            treeNode1.ImageIndex = 4;
            treeNode1.Name = "All";
            treeNode1.SelectedImageKey = "All";
            treeNode1.Text = LORVIRO.Res.Labels.All;
            treeNode2.ImageIndex = 1;
            treeNode2.Name = "Segment";
            treeNode2.SelectedImageKey = "Segment";
            treeNode2.Text = LORVIRO.Res.Labels.AttSegment;
            treeNode3.ImageKey = "Shift";
            treeNode3.Name = "Shift";
            treeNode3.SelectedImageIndex = 2;
            treeNode3.Text = LORVIRO.Res.Labels.AttShift;
            treeNode4.ImageKey = "ShiftGroup";
            treeNode4.Name = "ShiftGroup";
            treeNode4.SelectedImageIndex = 3;
            treeNode4.Text = LORVIRO.Res.Labels.AttShiftGroup;
            this.shiftSelectTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4});
            this.shiftSelectTreeView.SelectedImageIndex = 0;
            this.shiftSelectTreeView.ShowLines = false;
            this.shiftSelectTreeView.ShowPlusMinus = false;
            this.shiftSelectTreeView.ShowRootLines = false;
            this.shiftSelectTreeView.Size = new System.Drawing.Size(103, 330);
            this.shiftSelectTreeView.TabIndex = 58;
            this.shiftSelectTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.shiftSelectTreeView_AfterSelect);
            // 
            // shiftImageList
            // 
            this.shiftImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("shiftImageList.ImageStream")));
            this.shiftImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.shiftImageList.Images.SetKeyName(0, "Default");
            this.shiftImageList.Images.SetKeyName(1, "Segment");
            this.shiftImageList.Images.SetKeyName(2, "Shift");
            this.shiftImageList.Images.SetKeyName(3, "ShiftGroup");
            this.shiftImageList.Images.SetKeyName(4, "All");
            // 
            // shiftSelectStatusStrip
            // 
            this.shiftSelectStatusStrip.Location = new System.Drawing.Point(0, 386);
            this.shiftSelectStatusStrip.Name = "shiftSelectStatusStrip";
            this.shiftSelectStatusStrip.Size = new System.Drawing.Size(651, 22);
            this.shiftSelectStatusStrip.TabIndex = 59;
            this.shiftSelectStatusStrip.Text = "statusStrip1";
            // 
            // titlePanel
            // 
            this.titlePanel.BackgroundImage = global::LORVIRO.Res.Images.Title_bg;
            this.titlePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.titlePanel.Controls.Add(this.summaryLabel);
            this.titlePanel.Controls.Add(this.titleLabel);
            this.titlePanel.Controls.Add(this.titlePictureBox);
            this.titlePanel.Location = new System.Drawing.Point(117, 42);
            this.titlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(526, 44);
            this.titlePanel.TabIndex = 60;
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.BackColor = System.Drawing.Color.Transparent;
            this.summaryLabel.ForeColor = System.Drawing.Color.White;
            this.summaryLabel.Location = new System.Drawing.Point(45, 24);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(401, 12);
            this.summaryLabel.TabIndex = 2;
            this.summaryLabel.Text = "请选择合适的班，在下面的日期中点击设置，拖动可用设置多个日期的班次";
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(45, 8);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(70, 12);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "所有班信息";
            // 
            // titlePictureBox
            // 
            this.titlePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.titlePictureBox.Location = new System.Drawing.Point(12, 10);
            this.titlePictureBox.Name = "titlePictureBox";
            this.titlePictureBox.Size = new System.Drawing.Size(24, 24);
            this.titlePictureBox.TabIndex = 0;
            this.titlePictureBox.TabStop = false;
            // 
            // scheduingModeDataGridView
            // 
            this.scheduingModeDataGridView.AllowUserToAddRows = false;
            this.scheduingModeDataGridView.AllowUserToDeleteRows = false;
            this.scheduingModeDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.scheduingModeDataGridView.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.scheduingModeDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scheduingModeDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.scheduingModeDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.scheduingModeDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.scheduingModeDataGridView.Location = new System.Drawing.Point(117, 260);
            this.scheduingModeDataGridView.Name = "scheduingModeDataGridView";
            this.scheduingModeDataGridView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("楷体_GB2312", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.scheduingModeDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.scheduingModeDataGridView.RowTemplate.Height = 23;
            this.scheduingModeDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.scheduingModeDataGridView.Size = new System.Drawing.Size(526, 112);
            this.scheduingModeDataGridView.TabIndex = 54;
            this.scheduingModeDataGridView.CurrentCellChanged += new System.EventHandler(this.shiftRecordDataGridView_CurrentCellChanged);
            // 
            // shiftCheckedListBox
            // 
            this.shiftCheckedListBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.shiftCheckedListBox.CheckOnClick = true;
            this.shiftCheckedListBox.ColumnWidth = 261;
            this.shiftCheckedListBox.FormattingEnabled = true;
            this.shiftCheckedListBox.Location = new System.Drawing.Point(117, 89);
            this.shiftCheckedListBox.MultiColumn = true;
            this.shiftCheckedListBox.Name = "shiftCheckedListBox";
            this.shiftCheckedListBox.Size = new System.Drawing.Size(526, 132);
            this.shiftCheckedListBox.TabIndex = 53;
            this.shiftCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ShiftCheckedListBox_ItemCheck);
            this.shiftCheckedListBox.ImeModeChanged += new System.EventHandler(this.ViewRepaint);
            // 
            // settingPanel
            // 
            this.settingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.settingPanel.Controls.Add(this.dayLabel);
            this.settingPanel.Controls.Add(this.spanDayLabel);
            this.settingPanel.Controls.Add(this.spanDayNumericUpDown);
            this.settingPanel.Controls.Add(this.schedulingModeToolStripComboBox);
            this.settingPanel.Controls.Add(this.schedulingLabel);
            this.settingPanel.Controls.Add(this.showModeToolStripComboBox);
            this.settingPanel.Controls.Add(this.schedulingModeLabel);
            this.settingPanel.Location = new System.Drawing.Point(117, 224);
            this.settingPanel.Margin = new System.Windows.Forms.Padding(0);
            this.settingPanel.Name = "settingPanel";
            this.settingPanel.Size = new System.Drawing.Size(526, 33);
            this.settingPanel.TabIndex = 61;
            // 
            // dayLabel
            // 
            this.dayLabel.AutoSize = true;
            this.dayLabel.Location = new System.Drawing.Point(483, 9);
            this.dayLabel.Name = "dayLabel";
            this.dayLabel.Size = new System.Drawing.Size(17, 12);
            this.dayLabel.TabIndex = 6;
            this.dayLabel.Text = "天";
            // 
            // spanDayLabel
            // 
            this.spanDayLabel.AutoSize = true;
            this.spanDayLabel.Location = new System.Drawing.Point(372, 9);
            this.spanDayLabel.Name = "spanDayLabel";
            this.spanDayLabel.Size = new System.Drawing.Size(53, 12);
            this.spanDayLabel.TabIndex = 5;
            this.spanDayLabel.Text = "间隔时间";
            // 
            // spanDayNumericUpDown
            // 
            this.spanDayNumericUpDown.Location = new System.Drawing.Point(436, 7);
            this.spanDayNumericUpDown.Maximum = new decimal(new int[] {
            35,
            0,
            0,
            0});
            this.spanDayNumericUpDown.Name = "spanDayNumericUpDown";
            this.spanDayNumericUpDown.Size = new System.Drawing.Size(41, 21);
            this.spanDayNumericUpDown.TabIndex = 4;
            this.spanDayNumericUpDown.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.spanDayNumericUpDown.ValueChanged += new System.EventHandler(this.ViewRepaint);
            // 
            // schedulingModeToolStripComboBox
            // 
            this.schedulingModeToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.schedulingModeToolStripComboBox.FormattingEnabled = true;
            this.schedulingModeToolStripComboBox.Items.AddRange(new object[] {
            LORVIRO.Res.Labels.SchedulingUseName,
            LORVIRO.Res.Labels.SchedulingUseID});
            this.schedulingModeToolStripComboBox.Location = new System.Drawing.Point(254, 6);
            this.schedulingModeToolStripComboBox.Name = "schedulingModeToolStripComboBox";
            this.schedulingModeToolStripComboBox.Size = new System.Drawing.Size(80, 20);
            this.schedulingModeToolStripComboBox.TabIndex = 3;
            // 
            // schedulingLabel
            // 
            this.schedulingLabel.AutoSize = true;
            this.schedulingLabel.Location = new System.Drawing.Point(188, 9);
            this.schedulingLabel.Name = "schedulingLabel";
            this.schedulingLabel.Size = new System.Drawing.Size(53, 12);
            this.schedulingLabel.TabIndex = 2;
            this.schedulingLabel.Text = "排班方式";
            // 
            // showModeToolStripComboBox
            // 
            this.showModeToolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.showModeToolStripComboBox.FormattingEnabled = true;
            this.showModeToolStripComboBox.Items.AddRange(new object[] {
            LORVIRO.Res.Labels.Week,
            LORVIRO.Res.Labels.Month,
            LORVIRO.Res.Labels.Day});
            this.showModeToolStripComboBox.Location = new System.Drawing.Point(76, 6);
            this.showModeToolStripComboBox.Name = "showModeToolStripComboBox";
            this.showModeToolStripComboBox.Size = new System.Drawing.Size(80, 20);
            this.showModeToolStripComboBox.TabIndex = 1;
            this.showModeToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.ViewRepaint);
            // 
            // schedulingModeLabel
            // 
            this.schedulingModeLabel.AutoSize = true;
            this.schedulingModeLabel.Location = new System.Drawing.Point(10, 9);
            this.schedulingModeLabel.Name = "schedulingModeLabel";
            this.schedulingModeLabel.Size = new System.Drawing.Size(53, 12);
            this.schedulingModeLabel.TabIndex = 0;
            this.schedulingModeLabel.Text = "排班模板";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // ShiftSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(651, 408);
            this.Controls.Add(this.settingPanel);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.shiftCheckedListBox);
            this.Controls.Add(this.shiftSelectStatusStrip);
            this.Controls.Add(this.scheduingModeDataGridView);
            this.Controls.Add(this.shiftSelectTreeView);
            this.Controls.Add(this.dmsToolStrip);
            this.Name = "ShiftSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手动排班 - RAMS";
            this.dmsToolStrip.ResumeLayout(false);
            this.dmsToolStrip.PerformLayout();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduingModeDataGridView)).EndInit();
            this.settingPanel.ResumeLayout(false);
            this.settingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spanDayNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip dmsToolStrip;
        private System.Windows.Forms.ToolStripButton previousToolStripButton;
        private System.Windows.Forms.ToolStripSplitButton nextToolStripSplitButton;
        private System.Windows.Forms.ToolStripSeparator dmsToolStripSeparator1;
        private System.Windows.Forms.ToolStripButton applyToolStripButton;
        private System.Windows.Forms.ToolStripButton attRuleToolStripButton;
        private System.Windows.Forms.TreeView shiftSelectTreeView;
        private System.Windows.Forms.StatusStrip shiftSelectStatusStrip;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label summaryLabel;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.PictureBox titlePictureBox;
        private System.Windows.Forms.DataGridView scheduingModeDataGridView;
        public System.Windows.Forms.CheckedListBox shiftCheckedListBox;
        private System.Windows.Forms.ImageList shiftImageList;
        private System.Windows.Forms.Panel settingPanel;
        private System.Windows.Forms.Label schedulingModeLabel;
        public System.Windows.Forms.ComboBox showModeToolStripComboBox;
        public System.Windows.Forms.ComboBox schedulingModeToolStripComboBox;
        private System.Windows.Forms.Label schedulingLabel;
        private System.Windows.Forms.NumericUpDown spanDayNumericUpDown;
        private System.Windows.Forms.Label spanDayLabel;
        private System.Windows.Forms.Label dayLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
