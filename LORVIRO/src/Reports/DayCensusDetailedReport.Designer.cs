namespace LORVIRO.Reports
{
    partial class DayCensusDetailedReport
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
            this.dinLabel = new System.Windows.Forms.Label();
            this.dinValueLabel = new System.Windows.Forms.Label();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.userNameValueLabel = new System.Windows.Forms.Label();
            this.deptLabel = new System.Windows.Forms.Label();
            this.deptValueLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.dateValueLabel = new System.Windows.Forms.Label();
            this.dayShiftLabel = new System.Windows.Forms.Label();
            this.defaultShiftLabel = new System.Windows.Forms.Label();
            this.dayShiftComboBox = new System.Windows.Forms.ComboBox();
            this.defaultShiftComboBox = new System.Windows.Forms.ComboBox();
            this.recordsGroupBox = new System.Windows.Forms.GroupBox();
            this.leavesGroupBox = new System.Windows.Forms.GroupBox();
            this.resultGroupBox = new System.Windows.Forms.GroupBox();
            this.commentsGroupBox = new System.Windows.Forms.GroupBox();
            this.recordsDataGridView = new System.Windows.Forms.DataGridView();
            this.recordTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recordTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.recordRemarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.leavesDataGridView = new System.Windows.Forms.DataGridView();
            this.leaveFromColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.leaveToColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.leaveTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.leaveRemarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultDataGridView = new System.Windows.Forms.DataGridView();
            this.resultItemColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultUnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentsTextBox = new System.Windows.Forms.TextBox();
            this.setDayShiftButton = new LORVIRO.Controls.TidyButton();
            this.setDefaultShiftButton = new LORVIRO.Controls.TidyButton();
            this.ruleButton = new LORVIRO.Controls.TidyButton();
            this.addRecordButton = new LORVIRO.Controls.TidyButton();
            this.editRecordButton = new LORVIRO.Controls.TidyButton();
            this.deleteRecordButton = new LORVIRO.Controls.TidyButton();
            this.addLeaveButton = new LORVIRO.Controls.TidyButton();
            this.editLeaveButton = new LORVIRO.Controls.TidyButton();
            this.deleteLeaveButton = new LORVIRO.Controls.TidyButton();
            this.saveCommentsButton = new LORVIRO.Controls.TidyButton();
            this.returnButton = new LORVIRO.Controls.TidyButton();
            this.dayStatusStrip = new System.Windows.Forms.StatusStrip();
            this.dayStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dayProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.recordsGroupBox.SuspendLayout();
            this.leavesGroupBox.SuspendLayout();
            this.resultGroupBox.SuspendLayout();
            this.commentsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leavesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).BeginInit();
            this.dayStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dinLabel
            // 
            this.dinLabel.Location = new System.Drawing.Point(12, 14);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(60, 14);
            this.dinLabel.TabIndex = 0;
            this.dinLabel.Text = "工号";
            // 
            // dinValueLabel
            // 
            this.dinValueLabel.Location = new System.Drawing.Point(80, 14);
            this.dinValueLabel.Name = "dinValueLabel";
            this.dinValueLabel.Size = new System.Drawing.Size(110, 14);
            this.dinValueLabel.TabIndex = 1;
            this.dinValueLabel.Text = "";
            this.dinValueLabel.ForeColor = System.Drawing.Color.MediumBlue;
            // 
            // userNameLabel
            // 
            this.userNameLabel.Location = new System.Drawing.Point(200, 14);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(60, 14);
            this.userNameLabel.TabIndex = 2;
            this.userNameLabel.Text = "姓名";
            // 
            // userNameValueLabel
            // 
            this.userNameValueLabel.Location = new System.Drawing.Point(268, 14);
            this.userNameValueLabel.Name = "userNameValueLabel";
            this.userNameValueLabel.Size = new System.Drawing.Size(160, 14);
            this.userNameValueLabel.TabIndex = 3;
            this.userNameValueLabel.Text = "";
            this.userNameValueLabel.ForeColor = System.Drawing.Color.MediumBlue;
            // 
            // deptLabel
            // 
            this.deptLabel.Location = new System.Drawing.Point(12, 36);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(60, 14);
            this.deptLabel.TabIndex = 4;
            this.deptLabel.Text = "部门";
            // 
            // deptValueLabel
            // 
            this.deptValueLabel.Location = new System.Drawing.Point(80, 36);
            this.deptValueLabel.Name = "deptValueLabel";
            this.deptValueLabel.Size = new System.Drawing.Size(110, 14);
            this.deptValueLabel.TabIndex = 5;
            this.deptValueLabel.Text = "";
            this.deptValueLabel.ForeColor = System.Drawing.Color.MediumBlue;
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(200, 36);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(60, 14);
            this.dateLabel.TabIndex = 6;
            this.dateLabel.Text = "日期";
            // 
            // dateValueLabel
            // 
            this.dateValueLabel.Location = new System.Drawing.Point(268, 36);
            this.dateValueLabel.Name = "dateValueLabel";
            this.dateValueLabel.Size = new System.Drawing.Size(200, 14);
            this.dateValueLabel.TabIndex = 7;
            this.dateValueLabel.Text = "";
            this.dateValueLabel.ForeColor = System.Drawing.Color.MediumBlue;
            // 
            // dayShiftLabel
            // 
            this.dayShiftLabel.Location = new System.Drawing.Point(12, 62);
            this.dayShiftLabel.Name = "dayShiftLabel";
            this.dayShiftLabel.Size = new System.Drawing.Size(86, 14);
            this.dayShiftLabel.TabIndex = 8;
            this.dayShiftLabel.Text = "排班";
            // 
            // defaultShiftLabel
            // 
            this.defaultShiftLabel.Location = new System.Drawing.Point(12, 90);
            this.defaultShiftLabel.Name = "defaultShiftLabel";
            this.defaultShiftLabel.Size = new System.Drawing.Size(86, 14);
            this.defaultShiftLabel.TabIndex = 9;
            this.defaultShiftLabel.Text = "默认班次";
            // 
            // dayShiftComboBox
            // 
            this.dayShiftComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dayShiftComboBox.FormattingEnabled = true;
            this.dayShiftComboBox.Location = new System.Drawing.Point(100, 58);
            this.dayShiftComboBox.Name = "dayShiftComboBox";
            this.dayShiftComboBox.Size = new System.Drawing.Size(224, 20);
            this.dayShiftComboBox.TabIndex = 10;
            // 
            // defaultShiftComboBox
            // 
            this.defaultShiftComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultShiftComboBox.FormattingEnabled = true;
            this.defaultShiftComboBox.Location = new System.Drawing.Point(100, 86);
            this.defaultShiftComboBox.Name = "defaultShiftComboBox";
            this.defaultShiftComboBox.Size = new System.Drawing.Size(224, 20);
            this.defaultShiftComboBox.TabIndex = 11;
            // 
            // recordsGroupBox
            // 
            this.recordsGroupBox.Controls.Add(this.recordsDataGridView);
            this.recordsGroupBox.Controls.Add(this.addRecordButton);
            this.recordsGroupBox.Controls.Add(this.editRecordButton);
            this.recordsGroupBox.Controls.Add(this.deleteRecordButton);
            this.recordsGroupBox.Location = new System.Drawing.Point(12, 116);
            this.recordsGroupBox.Name = "recordsGroupBox";
            this.recordsGroupBox.Size = new System.Drawing.Size(280, 180);
            this.recordsGroupBox.TabIndex = 12;
            this.recordsGroupBox.TabStop = false;
            this.recordsGroupBox.Text = "打卡记录";
            // 
            // leavesGroupBox
            // 
            this.leavesGroupBox.Controls.Add(this.leavesDataGridView);
            this.leavesGroupBox.Controls.Add(this.addLeaveButton);
            this.leavesGroupBox.Controls.Add(this.editLeaveButton);
            this.leavesGroupBox.Controls.Add(this.deleteLeaveButton);
            this.leavesGroupBox.Location = new System.Drawing.Point(300, 116);
            this.leavesGroupBox.Name = "leavesGroupBox";
            this.leavesGroupBox.Size = new System.Drawing.Size(288, 180);
            this.leavesGroupBox.TabIndex = 13;
            this.leavesGroupBox.TabStop = false;
            this.leavesGroupBox.Text = "请假记录";
            // 
            // resultGroupBox
            // 
            this.resultGroupBox.Controls.Add(this.resultDataGridView);
            this.resultGroupBox.Location = new System.Drawing.Point(12, 302);
            this.resultGroupBox.Name = "resultGroupBox";
            this.resultGroupBox.Size = new System.Drawing.Size(576, 150);
            this.resultGroupBox.TabIndex = 14;
            this.resultGroupBox.TabStop = false;
            this.resultGroupBox.Text = "考勤结果";
            // 
            // commentsGroupBox
            // 
            this.commentsGroupBox.Controls.Add(this.commentsTextBox);
            this.commentsGroupBox.Controls.Add(this.saveCommentsButton);
            this.commentsGroupBox.Location = new System.Drawing.Point(12, 458);
            this.commentsGroupBox.Name = "commentsGroupBox";
            this.commentsGroupBox.Size = new System.Drawing.Size(576, 70);
            this.commentsGroupBox.TabIndex = 15;
            this.commentsGroupBox.TabStop = false;
            this.commentsGroupBox.Text = "备注";
            // 
            // recordsDataGridView
            // 
            this.recordsDataGridView.AllowUserToAddRows = false;
            this.recordsDataGridView.AllowUserToDeleteRows = false;
            this.recordsDataGridView.AllowUserToResizeRows = false;
            this.recordsDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.recordsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.recordsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.recordTimeColumn,
            this.recordTypeColumn,
            this.recordRemarkColumn});
            this.recordsDataGridView.Location = new System.Drawing.Point(6, 18);
            this.recordsDataGridView.MultiSelect = false;
            this.recordsDataGridView.Name = "recordsDataGridView";
            this.recordsDataGridView.ReadOnly = true;
            this.recordsDataGridView.RowHeadersVisible = false;
            this.recordsDataGridView.RowTemplate.Height = 23;
            this.recordsDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.recordsDataGridView.Size = new System.Drawing.Size(268, 124);
            this.recordsDataGridView.TabIndex = 16;
            this.recordsDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.recordsDataGridView_CellDoubleClick);
            this.recordsDataGridView.CurrentCellChanged += new System.EventHandler(this.dataGridView_CurrentCellChanged);
            // 
            // recordTimeColumn
            // 
            this.recordTimeColumn.HeaderText = "时间";
            this.recordTimeColumn.Name = "recordTimeColumn";
            this.recordTimeColumn.ReadOnly = true;
            this.recordTimeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.recordTimeColumn.Width = 70;
            // 
            // recordTypeColumn
            // 
            this.recordTypeColumn.HeaderText = "类型";
            this.recordTypeColumn.Name = "recordTypeColumn";
            this.recordTypeColumn.ReadOnly = true;
            this.recordTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.recordTypeColumn.Width = 80;
            // 
            // recordRemarkColumn
            // 
            this.recordRemarkColumn.HeaderText = "备注";
            this.recordRemarkColumn.Name = "recordRemarkColumn";
            this.recordRemarkColumn.ReadOnly = true;
            this.recordRemarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.recordRemarkColumn.Width = 100;
            // 
            // leavesDataGridView
            // 
            this.leavesDataGridView.AllowUserToAddRows = false;
            this.leavesDataGridView.AllowUserToDeleteRows = false;
            this.leavesDataGridView.AllowUserToResizeRows = false;
            this.leavesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.leavesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.leavesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.leaveFromColumn,
            this.leaveToColumn,
            this.leaveTypeColumn,
            this.leaveRemarkColumn});
            this.leavesDataGridView.Location = new System.Drawing.Point(6, 18);
            this.leavesDataGridView.MultiSelect = false;
            this.leavesDataGridView.Name = "leavesDataGridView";
            this.leavesDataGridView.ReadOnly = true;
            this.leavesDataGridView.RowHeadersVisible = false;
            this.leavesDataGridView.RowTemplate.Height = 23;
            this.leavesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.leavesDataGridView.Size = new System.Drawing.Size(276, 124);
            this.leavesDataGridView.TabIndex = 17;
            this.leavesDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.leavesDataGridView_CellDoubleClick);
            this.leavesDataGridView.CurrentCellChanged += new System.EventHandler(this.dataGridView_CurrentCellChanged);
            // 
            // leaveFromColumn
            // 
            this.leaveFromColumn.HeaderText = "从";
            this.leaveFromColumn.Name = "leaveFromColumn";
            this.leaveFromColumn.ReadOnly = true;
            this.leaveFromColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.leaveFromColumn.Width = 90;
            // 
            // leaveToColumn
            // 
            this.leaveToColumn.HeaderText = "到";
            this.leaveToColumn.Name = "leaveToColumn";
            this.leaveToColumn.ReadOnly = true;
            this.leaveToColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.leaveToColumn.Width = 90;
            // 
            // leaveTypeColumn
            // 
            this.leaveTypeColumn.HeaderText = "类型";
            this.leaveTypeColumn.Name = "leaveTypeColumn";
            this.leaveTypeColumn.ReadOnly = true;
            this.leaveTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.leaveTypeColumn.Width = 60;
            // 
            // leaveRemarkColumn
            // 
            this.leaveRemarkColumn.HeaderText = "备注";
            this.leaveRemarkColumn.Name = "leaveRemarkColumn";
            this.leaveRemarkColumn.ReadOnly = true;
            this.leaveRemarkColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.leaveRemarkColumn.Width = 80;
            // 
            // resultDataGridView
            // 
            this.resultDataGridView.AllowUserToAddRows = false;
            this.resultDataGridView.AllowUserToDeleteRows = false;
            this.resultDataGridView.AllowUserToResizeRows = false;
            this.resultDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.resultDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.resultItemColumn,
            this.resultValueColumn,
            this.resultUnitColumn});
            this.resultDataGridView.Location = new System.Drawing.Point(6, 18);
            this.resultDataGridView.MultiSelect = false;
            this.resultDataGridView.Name = "resultDataGridView";
            this.resultDataGridView.ReadOnly = true;
            this.resultDataGridView.RowHeadersVisible = false;
            this.resultDataGridView.RowTemplate.Height = 23;
            this.resultDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.resultDataGridView.Size = new System.Drawing.Size(564, 124);
            this.resultDataGridView.TabIndex = 18;
            // 
            // resultItemColumn
            // 
            this.resultItemColumn.HeaderText = "项目";
            this.resultItemColumn.Name = "resultItemColumn";
            this.resultItemColumn.ReadOnly = true;
            this.resultItemColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.resultItemColumn.Width = 240;
            // 
            // resultValueColumn
            // 
            this.resultValueColumn.HeaderText = "结果";
            this.resultValueColumn.Name = "resultValueColumn";
            this.resultValueColumn.ReadOnly = true;
            this.resultValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.resultValueColumn.Width = 150;
            // 
            // resultUnitColumn
            // 
            this.resultUnitColumn.HeaderText = "单位";
            this.resultUnitColumn.Name = "resultUnitColumn";
            this.resultUnitColumn.ReadOnly = true;
            this.resultUnitColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.resultUnitColumn.Width = 150;
            // 
            // commentsTextBox
            // 
            this.commentsTextBox.Location = new System.Drawing.Point(6, 18);
            this.commentsTextBox.MaxLength = 250;
            this.commentsTextBox.Multiline = true;
            this.commentsTextBox.Name = "commentsTextBox";
            this.commentsTextBox.Size = new System.Drawing.Size(480, 44);
            this.commentsTextBox.TabIndex = 19;
            // 
            // setDayShiftButton
            // 
            this.setDayShiftButton.Location = new System.Drawing.Point(330, 57);
            this.setDayShiftButton.Name = "setDayShiftButton";
            this.setDayShiftButton.Size = new System.Drawing.Size(60, 23);
            this.setDayShiftButton.TabIndex = 20;
            this.setDayShiftButton.Text = "设置";
            this.setDayShiftButton.UseVisualStyleBackColor = true;
            this.setDayShiftButton.Click += new System.EventHandler(this.setDayShiftButton_Click);
            // 
            // setDefaultShiftButton
            // 
            this.setDefaultShiftButton.Location = new System.Drawing.Point(330, 85);
            this.setDefaultShiftButton.Name = "setDefaultShiftButton";
            this.setDefaultShiftButton.Size = new System.Drawing.Size(60, 23);
            this.setDefaultShiftButton.TabIndex = 21;
            this.setDefaultShiftButton.Text = "设置";
            this.setDefaultShiftButton.UseVisualStyleBackColor = true;
            this.setDefaultShiftButton.Click += new System.EventHandler(this.setDefaultShiftButton_Click);
            // 
            // ruleButton
            // 
            this.ruleButton.Location = new System.Drawing.Point(468, 57);
            this.ruleButton.Name = "ruleButton";
            this.ruleButton.Size = new System.Drawing.Size(120, 23);
            this.ruleButton.TabIndex = 22;
            this.ruleButton.Text = "考勤制度";
            this.ruleButton.UseVisualStyleBackColor = true;
            this.ruleButton.Click += new System.EventHandler(this.ruleButton_Click);
            // 
            // addRecordButton
            // 
            this.addRecordButton.Location = new System.Drawing.Point(6, 148);
            this.addRecordButton.Name = "addRecordButton";
            this.addRecordButton.Size = new System.Drawing.Size(96, 23);
            this.addRecordButton.TabIndex = 23;
            this.addRecordButton.Text = "补登";
            this.addRecordButton.UseVisualStyleBackColor = true;
            this.addRecordButton.Click += new System.EventHandler(this.addRecordButton_Click);
            // 
            // editRecordButton
            // 
            this.editRecordButton.Location = new System.Drawing.Point(106, 148);
            this.editRecordButton.Name = "editRecordButton";
            this.editRecordButton.Size = new System.Drawing.Size(80, 23);
            this.editRecordButton.TabIndex = 24;
            this.editRecordButton.Text = "修改";
            this.editRecordButton.UseVisualStyleBackColor = true;
            this.editRecordButton.Click += new System.EventHandler(this.editRecordButton_Click);
            // 
            // deleteRecordButton
            // 
            this.deleteRecordButton.Location = new System.Drawing.Point(190, 148);
            this.deleteRecordButton.Name = "deleteRecordButton";
            this.deleteRecordButton.Size = new System.Drawing.Size(80, 23);
            this.deleteRecordButton.TabIndex = 25;
            this.deleteRecordButton.Text = "删除";
            this.deleteRecordButton.UseVisualStyleBackColor = true;
            this.deleteRecordButton.Click += new System.EventHandler(this.deleteRecordButton_Click);
            // 
            // addLeaveButton
            // 
            this.addLeaveButton.Location = new System.Drawing.Point(6, 148);
            this.addLeaveButton.Name = "addLeaveButton";
            this.addLeaveButton.Size = new System.Drawing.Size(96, 23);
            this.addLeaveButton.TabIndex = 26;
            this.addLeaveButton.Text = "请假";
            this.addLeaveButton.UseVisualStyleBackColor = true;
            this.addLeaveButton.Click += new System.EventHandler(this.addLeaveButton_Click);
            // 
            // editLeaveButton
            // 
            this.editLeaveButton.Location = new System.Drawing.Point(106, 148);
            this.editLeaveButton.Name = "editLeaveButton";
            this.editLeaveButton.Size = new System.Drawing.Size(80, 23);
            this.editLeaveButton.TabIndex = 27;
            this.editLeaveButton.Text = "修改";
            this.editLeaveButton.UseVisualStyleBackColor = true;
            this.editLeaveButton.Click += new System.EventHandler(this.editLeaveButton_Click);
            // 
            // deleteLeaveButton
            // 
            this.deleteLeaveButton.Location = new System.Drawing.Point(190, 148);
            this.deleteLeaveButton.Name = "deleteLeaveButton";
            this.deleteLeaveButton.Size = new System.Drawing.Size(80, 23);
            this.deleteLeaveButton.TabIndex = 28;
            this.deleteLeaveButton.Text = "删除";
            this.deleteLeaveButton.UseVisualStyleBackColor = true;
            this.deleteLeaveButton.Click += new System.EventHandler(this.deleteLeaveButton_Click);
            // 
            // saveCommentsButton
            // 
            this.saveCommentsButton.Location = new System.Drawing.Point(492, 18);
            this.saveCommentsButton.Name = "saveCommentsButton";
            this.saveCommentsButton.Size = new System.Drawing.Size(78, 23);
            this.saveCommentsButton.TabIndex = 29;
            this.saveCommentsButton.Text = "保存";
            this.saveCommentsButton.UseVisualStyleBackColor = true;
            this.saveCommentsButton.Click += new System.EventHandler(this.saveCommentsButton_Click);
            // 
            // returnButton
            // 
            this.returnButton.Location = new System.Drawing.Point(513, 536);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(75, 23);
            this.returnButton.TabIndex = 30;
            this.returnButton.Text = "返回(&R)";
            this.returnButton.UseVisualStyleBackColor = true;
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // dayStatusStrip
            // 
            this.dayStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dayStatusLabel,
            this.dayProgressBar});
            this.dayStatusStrip.Location = new System.Drawing.Point(0, 568);
            this.dayStatusStrip.Name = "dayStatusStrip";
            this.dayStatusStrip.Size = new System.Drawing.Size(600, 22);
            this.dayStatusStrip.TabIndex = 31;
            // 
            // dayStatusLabel
            // 
            this.dayStatusLabel.Name = "dayStatusLabel";
            this.dayStatusLabel.Size = new System.Drawing.Size(383, 17);
            this.dayStatusLabel.Spring = true;
            this.dayStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dayProgressBar
            // 
            this.dayProgressBar.Name = "dayProgressBar";
            this.dayProgressBar.Size = new System.Drawing.Size(200, 16);
            this.dayProgressBar.Visible = false;
            // 
            // DayCensusDetailedReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 590);
            this.Controls.Add(this.dinLabel);
            this.Controls.Add(this.dinValueLabel);
            this.Controls.Add(this.userNameLabel);
            this.Controls.Add(this.userNameValueLabel);
            this.Controls.Add(this.deptLabel);
            this.Controls.Add(this.deptValueLabel);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.dateValueLabel);
            this.Controls.Add(this.dayShiftLabel);
            this.Controls.Add(this.defaultShiftLabel);
            this.Controls.Add(this.dayShiftComboBox);
            this.Controls.Add(this.defaultShiftComboBox);
            this.Controls.Add(this.setDayShiftButton);
            this.Controls.Add(this.setDefaultShiftButton);
            this.Controls.Add(this.ruleButton);
            this.Controls.Add(this.returnButton);
            this.Controls.Add(this.recordsGroupBox);
            this.Controls.Add(this.leavesGroupBox);
            this.Controls.Add(this.resultGroupBox);
            this.Controls.Add(this.commentsGroupBox);
            this.Controls.Add(this.dayStatusStrip);
            this.MinimizeBox = false;
            this.Name = "DayCensusDetailedReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "日考勤明细 - RAMS";
            this.Load += new System.EventHandler(this.DayCensusDetailedReport_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DayCensusDetailedReport_FormClosing);
            this.recordsGroupBox.ResumeLayout(false);
            this.leavesGroupBox.ResumeLayout(false);
            this.resultGroupBox.ResumeLayout(false);
            this.commentsGroupBox.ResumeLayout(false);
            this.commentsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leavesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultDataGridView)).EndInit();
            this.dayStatusStrip.ResumeLayout(false);
            this.dayStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label dinLabel;
        private System.Windows.Forms.Label dinValueLabel;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.Label userNameValueLabel;
        private System.Windows.Forms.Label deptLabel;
        private System.Windows.Forms.Label deptValueLabel;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Label dateValueLabel;
        private System.Windows.Forms.Label dayShiftLabel;
        private System.Windows.Forms.Label defaultShiftLabel;
        private System.Windows.Forms.ComboBox dayShiftComboBox;
        private System.Windows.Forms.ComboBox defaultShiftComboBox;
        private System.Windows.Forms.GroupBox recordsGroupBox;
        private System.Windows.Forms.GroupBox leavesGroupBox;
        private System.Windows.Forms.GroupBox resultGroupBox;
        private System.Windows.Forms.GroupBox commentsGroupBox;
        private System.Windows.Forms.DataGridView recordsDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn recordTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn recordTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn recordRemarkColumn;
        private System.Windows.Forms.DataGridView leavesDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn leaveFromColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn leaveToColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn leaveTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn leaveRemarkColumn;
        private System.Windows.Forms.DataGridView resultDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultItemColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultUnitColumn;
        private System.Windows.Forms.TextBox commentsTextBox;
        private LORVIRO.Controls.TidyButton setDayShiftButton;
        private LORVIRO.Controls.TidyButton setDefaultShiftButton;
        private LORVIRO.Controls.TidyButton ruleButton;
        private LORVIRO.Controls.TidyButton addRecordButton;
        private LORVIRO.Controls.TidyButton editRecordButton;
        private LORVIRO.Controls.TidyButton deleteRecordButton;
        private LORVIRO.Controls.TidyButton addLeaveButton;
        private LORVIRO.Controls.TidyButton editLeaveButton;
        private LORVIRO.Controls.TidyButton deleteLeaveButton;
        private LORVIRO.Controls.TidyButton saveCommentsButton;
        private LORVIRO.Controls.TidyButton returnButton;
        private System.Windows.Forms.StatusStrip dayStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel dayStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar dayProgressBar;
    }
}
