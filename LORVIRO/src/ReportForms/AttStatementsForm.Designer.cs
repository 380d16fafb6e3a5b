namespace LORVIRO.ReportForms
{
    partial class AttStatementsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statementsToolStrip = new System.Windows.Forms.ToolStrip();
            this.processToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.columnsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.returnToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.userSelector = new LORVIRO.Controls.UserSelector();
            this.reportTabControl = new System.Windows.Forms.TabControl();
            this.rep10003TabPage = new System.Windows.Forms.TabPage();
            this.rep10003 = new LORVIRO.Reports.Rep10003();
            this.rep10004TabPage = new System.Windows.Forms.TabPage();
            this.rep10004 = new LORVIRO.Reports.Rep10004();
            this.rep10005TabPage = new System.Windows.Forms.TabPage();
            this.rep10005 = new LORVIRO.Reports.Rep10005();
            this.schedulingTabPage = new System.Windows.Forms.TabPage();
            this.schedulingDataGridView = new System.Windows.Forms.DataGridView();
            this.schedulingPanel = new System.Windows.Forms.Panel();
            this.schedulingFromLabel = new System.Windows.Forms.Label();
            this.schedulingFromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.schedulingToLabel = new System.Windows.Forms.Label();
            this.schedulingToDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.schedulingQueryButton = new LORVIRO.Controls.TidyButton();
            this.schedulingSetButton = new LORVIRO.Controls.TidyButton();
            this.schedulingDayButton = new LORVIRO.Controls.TidyButton();
            this.schedulingShowModeLabel = new System.Windows.Forms.Label();
            this.schedulingShowModeComboBox = new System.Windows.Forms.ComboBox();
            this.statementsStatusStrip = new System.Windows.Forms.StatusStrip();
            this.statementsToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statementsToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statementsToolStrip.SuspendLayout();
            this.reportTabControl.SuspendLayout();
            this.rep10003TabPage.SuspendLayout();
            this.rep10004TabPage.SuspendLayout();
            this.rep10005TabPage.SuspendLayout();
            this.schedulingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schedulingDataGridView)).BeginInit();
            this.schedulingPanel.SuspendLayout();
            this.statementsStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statementsToolStrip
            // 
            this.statementsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.statementsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.processToolStripButton,
            this.exportToolStripButton,
            this.printToolStripButton,
            this.columnsToolStripButton,
            this.toolStripSeparator1,
            this.returnToolStripButton});
            this.statementsToolStrip.Location = new System.Drawing.Point(0, 0);
            this.statementsToolStrip.Name = "statementsToolStrip";
            this.statementsToolStrip.Size = new System.Drawing.Size(1000, 25);
            this.statementsToolStrip.TabIndex = 0;
            // 
            // processToolStripButton
            // 
            this.processToolStripButton.Image = global::LORVIRO.Res.Images.Process;
            this.processToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.processToolStripButton.Name = "processToolStripButton";
            this.processToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.processToolStripButton.Text = "统计";
            this.processToolStripButton.Click += new System.EventHandler(this.processToolStripButton_Click);
            // 
            // exportToolStripButton
            // 
            this.exportToolStripButton.Image = global::LORVIRO.Res.Images.ToExcel;
            this.exportToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportToolStripButton.Name = "exportToolStripButton";
            this.exportToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.exportToolStripButton.Text = "导出";
            this.exportToolStripButton.Click += new System.EventHandler(this.exportToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = global::LORVIRO.Res.Images.Print_32;
            this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripButton.Name = "printToolStripButton";
            this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // columnsToolStripButton
            // 
            this.columnsToolStripButton.Image = global::LORVIRO.Res.Images.GridColumns;
            this.columnsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.columnsToolStripButton.Name = "columnsToolStripButton";
            this.columnsToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.columnsToolStripButton.Text = "列设置";
            this.columnsToolStripButton.Click += new System.EventHandler(this.columnsToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // returnToolStripButton
            // 
            this.returnToolStripButton.Image = global::LORVIRO.Res.Images.Return_32;
            this.returnToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.returnToolStripButton.Name = "returnToolStripButton";
            this.returnToolStripButton.Size = new System.Drawing.Size(60, 22);
            this.returnToolStripButton.Text = "返回";
            this.returnToolStripButton.Click += new System.EventHandler(this.returnToolStripButton_Click);
            // 
            // userSelector
            // 
            this.userSelector.BackColor = System.Drawing.Color.Transparent;
            this.userSelector.Dock = System.Windows.Forms.DockStyle.Left;
            this.userSelector.Location = new System.Drawing.Point(0, 25);
            this.userSelector.Name = "userSelector";
            this.userSelector.Size = new System.Drawing.Size(190, 573);
            this.userSelector.TabIndex = 1;
            // 
            // reportTabControl
            // 
            this.reportTabControl.Controls.Add(this.rep10003TabPage);
            this.reportTabControl.Controls.Add(this.rep10004TabPage);
            this.reportTabControl.Controls.Add(this.rep10005TabPage);
            this.reportTabControl.Controls.Add(this.schedulingTabPage);
            this.reportTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportTabControl.Location = new System.Drawing.Point(190, 25);
            this.reportTabControl.Name = "reportTabControl";
            this.reportTabControl.SelectedIndex = 0;
            this.reportTabControl.Size = new System.Drawing.Size(810, 573);
            this.reportTabControl.TabIndex = 2;
            // 
            // rep10003TabPage
            // 
            this.rep10003TabPage.Controls.Add(this.rep10003);
            this.rep10003TabPage.Location = new System.Drawing.Point(4, 21);
            this.rep10003TabPage.Name = "rep10003TabPage";
            this.rep10003TabPage.Size = new System.Drawing.Size(802, 548);
            this.rep10003TabPage.TabIndex = 0;
            this.rep10003TabPage.Text = "考勤日报表";
            this.rep10003TabPage.UseVisualStyleBackColor = true;
            // 
            // rep10003
            // 
            this.rep10003.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rep10003.Location = new System.Drawing.Point(0, 0);
            this.rep10003.Name = "rep10003";
            this.rep10003.TabIndex = 0;
            // 
            // rep10004TabPage
            // 
            this.rep10004TabPage.Controls.Add(this.rep10004);
            this.rep10004TabPage.Location = new System.Drawing.Point(4, 21);
            this.rep10004TabPage.Name = "rep10004TabPage";
            this.rep10004TabPage.Size = new System.Drawing.Size(802, 548);
            this.rep10004TabPage.TabIndex = 1;
            this.rep10004TabPage.Text = "考勤汇总表";
            this.rep10004TabPage.UseVisualStyleBackColor = true;
            // 
            // rep10004
            // 
            this.rep10004.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rep10004.Location = new System.Drawing.Point(0, 0);
            this.rep10004.Name = "rep10004";
            this.rep10004.TabIndex = 0;
            // 
            // rep10005TabPage
            // 
            this.rep10005TabPage.Controls.Add(this.rep10005);
            this.rep10005TabPage.Location = new System.Drawing.Point(4, 21);
            this.rep10005TabPage.Name = "rep10005TabPage";
            this.rep10005TabPage.Size = new System.Drawing.Size(802, 548);
            this.rep10005TabPage.TabIndex = 2;
            this.rep10005TabPage.Text = "打卡日报表";
            this.rep10005TabPage.UseVisualStyleBackColor = true;
            // 
            // rep10005
            // 
            this.rep10005.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rep10005.Location = new System.Drawing.Point(0, 0);
            this.rep10005.Name = "rep10005";
            this.rep10005.TabIndex = 0;
            // 
            // schedulingTabPage
            // 
            this.schedulingTabPage.Controls.Add(this.schedulingDataGridView);
            this.schedulingTabPage.Controls.Add(this.schedulingPanel);
            this.schedulingTabPage.Location = new System.Drawing.Point(4, 21);
            this.schedulingTabPage.Name = "schedulingTabPage";
            this.schedulingTabPage.Size = new System.Drawing.Size(802, 548);
            this.schedulingTabPage.TabIndex = 3;
            this.schedulingTabPage.Text = "排班报表";
            this.schedulingTabPage.UseVisualStyleBackColor = true;
            // 
            // schedulingDataGridView
            // 
            this.schedulingDataGridView.AllowUserToAddRows = false;
            this.schedulingDataGridView.AllowUserToDeleteRows = false;
            this.schedulingDataGridView.AllowUserToResizeRows = false;
            this.schedulingDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.schedulingDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.schedulingDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schedulingDataGridView.Location = new System.Drawing.Point(0, 36);
            this.schedulingDataGridView.Name = "schedulingDataGridView";
            this.schedulingDataGridView.ReadOnly = true;
            this.schedulingDataGridView.RowHeadersVisible = false;
            this.schedulingDataGridView.RowTemplate.Height = 23;
            this.schedulingDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.schedulingDataGridView.Size = new System.Drawing.Size(802, 512);
            this.schedulingDataGridView.TabIndex = 1;
            // 
            // schedulingPanel
            // 
            this.schedulingPanel.Controls.Add(this.schedulingFromLabel);
            this.schedulingPanel.Controls.Add(this.schedulingFromDateTimePicker);
            this.schedulingPanel.Controls.Add(this.schedulingToLabel);
            this.schedulingPanel.Controls.Add(this.schedulingToDateTimePicker);
            this.schedulingPanel.Controls.Add(this.schedulingQueryButton);
            this.schedulingPanel.Controls.Add(this.schedulingSetButton);
            this.schedulingPanel.Controls.Add(this.schedulingDayButton);
            this.schedulingPanel.Controls.Add(this.schedulingShowModeLabel);
            this.schedulingPanel.Controls.Add(this.schedulingShowModeComboBox);
            this.schedulingPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.schedulingPanel.Location = new System.Drawing.Point(0, 0);
            this.schedulingPanel.Name = "schedulingPanel";
            this.schedulingPanel.Size = new System.Drawing.Size(802, 36);
            this.schedulingPanel.TabIndex = 0;
            // 
            // schedulingFromLabel
            // 
            this.schedulingFromLabel.AutoSize = true;
            this.schedulingFromLabel.Location = new System.Drawing.Point(6, 11);
            this.schedulingFromLabel.Name = "schedulingFromLabel";
            this.schedulingFromLabel.Size = new System.Drawing.Size(29, 12);
            this.schedulingFromLabel.TabIndex = 0;
            this.schedulingFromLabel.Text = "从";
            // 
            // schedulingFromDateTimePicker
            // 
            this.schedulingFromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.schedulingFromDateTimePicker.Location = new System.Drawing.Point(44, 7);
            this.schedulingFromDateTimePicker.Name = "schedulingFromDateTimePicker";
            this.schedulingFromDateTimePicker.Size = new System.Drawing.Size(100, 21);
            this.schedulingFromDateTimePicker.TabIndex = 1;
            // 
            // schedulingToLabel
            // 
            this.schedulingToLabel.AutoSize = true;
            this.schedulingToLabel.Location = new System.Drawing.Point(152, 11);
            this.schedulingToLabel.Name = "schedulingToLabel";
            this.schedulingToLabel.Size = new System.Drawing.Size(17, 12);
            this.schedulingToLabel.TabIndex = 2;
            this.schedulingToLabel.Text = "到";
            // 
            // schedulingToDateTimePicker
            // 
            this.schedulingToDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.schedulingToDateTimePicker.Location = new System.Drawing.Point(178, 7);
            this.schedulingToDateTimePicker.Name = "schedulingToDateTimePicker";
            this.schedulingToDateTimePicker.Size = new System.Drawing.Size(100, 21);
            this.schedulingToDateTimePicker.TabIndex = 3;
            // 
            // schedulingQueryButton
            // 
            this.schedulingQueryButton.Location = new System.Drawing.Point(288, 6);
            this.schedulingQueryButton.Name = "schedulingQueryButton";
            this.schedulingQueryButton.Size = new System.Drawing.Size(75, 23);
            this.schedulingQueryButton.TabIndex = 4;
            this.schedulingQueryButton.Text = "查询";
            this.schedulingQueryButton.UseVisualStyleBackColor = true;
            this.schedulingQueryButton.Click += new System.EventHandler(this.schedulingQueryButton_Click);
            // 
            // schedulingSetButton
            // 
            this.schedulingSetButton.Location = new System.Drawing.Point(369, 6);
            this.schedulingSetButton.Name = "schedulingSetButton";
            this.schedulingSetButton.Size = new System.Drawing.Size(110, 23);
            this.schedulingSetButton.TabIndex = 5;
            this.schedulingSetButton.Text = "排班";
            this.schedulingSetButton.UseVisualStyleBackColor = true;
            this.schedulingSetButton.Click += new System.EventHandler(this.schedulingSetButton_Click);
            // 
            // schedulingDayButton
            // 
            this.schedulingDayButton.Location = new System.Drawing.Point(485, 6);
            this.schedulingDayButton.Name = "schedulingDayButton";
            this.schedulingDayButton.Size = new System.Drawing.Size(130, 23);
            this.schedulingDayButton.TabIndex = 8;
            this.schedulingDayButton.Text = "按日排班";
            this.schedulingDayButton.UseVisualStyleBackColor = true;
            this.schedulingDayButton.Click += new System.EventHandler(this.schedulingDayButton_Click);
            // 
            // schedulingShowModeLabel
            // 
            this.schedulingShowModeLabel.AutoSize = true;
            this.schedulingShowModeLabel.Location = new System.Drawing.Point(630, 11);
            this.schedulingShowModeLabel.Name = "schedulingShowModeLabel";
            this.schedulingShowModeLabel.Size = new System.Drawing.Size(53, 12);
            this.schedulingShowModeLabel.TabIndex = 6;
            this.schedulingShowModeLabel.Text = "显示方式";
            // 
            // schedulingShowModeComboBox
            // 
            this.schedulingShowModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.schedulingShowModeComboBox.FormattingEnabled = true;
            this.schedulingShowModeComboBox.Location = new System.Drawing.Point(716, 7);
            this.schedulingShowModeComboBox.Name = "schedulingShowModeComboBox";
            this.schedulingShowModeComboBox.Size = new System.Drawing.Size(130, 20);
            this.schedulingShowModeComboBox.TabIndex = 7;
            // 
            // statementsStatusStrip
            // 
            this.statementsStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statementsToolStripStatusLabel,
            this.statementsToolStripProgressBar});
            this.statementsStatusStrip.Location = new System.Drawing.Point(0, 598);
            this.statementsStatusStrip.Name = "statementsStatusStrip";
            this.statementsStatusStrip.Size = new System.Drawing.Size(1000, 22);
            this.statementsStatusStrip.TabIndex = 3;
            // 
            // statementsToolStripStatusLabel
            // 
            this.statementsToolStripStatusLabel.Name = "statementsToolStripStatusLabel";
            this.statementsToolStripStatusLabel.Size = new System.Drawing.Size(783, 17);
            this.statementsToolStripStatusLabel.Spring = true;
            this.statementsToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statementsToolStripProgressBar
            // 
            this.statementsToolStripProgressBar.Name = "statementsToolStripProgressBar";
            this.statementsToolStripProgressBar.Size = new System.Drawing.Size(200, 16);
            this.statementsToolStripProgressBar.Visible = false;
            // 
            // AttStatementsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Controls.Add(this.reportTabControl);
            this.Controls.Add(this.userSelector);
            this.Controls.Add(this.statementsToolStrip);
            this.Controls.Add(this.statementsStatusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "AttStatementsForm";
            this.Text = "考勤报表 - RAMS";
            this.Load += new System.EventHandler(this.AttStatementsForm_Load);
            this.statementsToolStrip.ResumeLayout(false);
            this.statementsToolStrip.PerformLayout();
            this.reportTabControl.ResumeLayout(false);
            this.rep10003TabPage.ResumeLayout(false);
            this.rep10004TabPage.ResumeLayout(false);
            this.rep10005TabPage.ResumeLayout(false);
            this.schedulingTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.schedulingDataGridView)).EndInit();
            this.schedulingPanel.ResumeLayout(false);
            this.schedulingPanel.PerformLayout();
            this.statementsStatusStrip.ResumeLayout(false);
            this.statementsStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip statementsToolStrip;
        private System.Windows.Forms.ToolStripButton processToolStripButton;
        private System.Windows.Forms.ToolStripButton exportToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton columnsToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton returnToolStripButton;
        private LORVIRO.Controls.UserSelector userSelector;
        private System.Windows.Forms.TabControl reportTabControl;
        private System.Windows.Forms.TabPage rep10003TabPage;
        private LORVIRO.Reports.Rep10003 rep10003;
        private System.Windows.Forms.TabPage rep10004TabPage;
        private LORVIRO.Reports.Rep10004 rep10004;
        private System.Windows.Forms.TabPage rep10005TabPage;
        private LORVIRO.Reports.Rep10005 rep10005;
        private System.Windows.Forms.TabPage schedulingTabPage;
        private System.Windows.Forms.DataGridView schedulingDataGridView;
        private System.Windows.Forms.Panel schedulingPanel;
        private System.Windows.Forms.Label schedulingFromLabel;
        private System.Windows.Forms.DateTimePicker schedulingFromDateTimePicker;
        private System.Windows.Forms.Label schedulingToLabel;
        private System.Windows.Forms.DateTimePicker schedulingToDateTimePicker;
        private LORVIRO.Controls.TidyButton schedulingQueryButton;
        private LORVIRO.Controls.TidyButton schedulingSetButton;
        private LORVIRO.Controls.TidyButton schedulingDayButton;
        private System.Windows.Forms.Label schedulingShowModeLabel;
        private System.Windows.Forms.ComboBox schedulingShowModeComboBox;
        private System.Windows.Forms.StatusStrip statementsStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statementsToolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar statementsToolStripProgressBar;
    }
}
