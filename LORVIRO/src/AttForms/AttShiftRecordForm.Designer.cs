namespace LORVIRO.AttForms {
    partial class AttShiftRecordForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.userSelector = new LORVIRO.Controls.UserSelector();
            this.cmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.shiftCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.shiftRecordToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.shiftRecordToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.shiftRecordDataGridView = new System.Windows.Forms.DataGridView();
            this.Sunday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tuesday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Wednesday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Thursday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Friday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Saturday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shiftRecordDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.saveScheduleBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shiftRecordDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // userSelector
            // 
            this.userSelector.BackColor = System.Drawing.Color.Transparent;
            this.userSelector.Location = new System.Drawing.Point(3, 2);
            this.userSelector.Name = "userSelector";
            this.userSelector.Size = new System.Drawing.Size(190, 397);
            this.userSelector.TabIndex = 1;
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(705, 9);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(125, 25);
            this.cmdToolStrip.TabIndex = 2;
            // 
            // shiftCheckedListBox
            // 
            this.shiftCheckedListBox.CheckOnClick = true;
            this.shiftCheckedListBox.FormattingEnabled = true;
            this.shiftCheckedListBox.Location = new System.Drawing.Point(194, 40);
            this.shiftCheckedListBox.Name = "shiftCheckedListBox";
            this.shiftCheckedListBox.Size = new System.Drawing.Size(197, 356);
            this.shiftCheckedListBox.TabIndex = 3;
            this.shiftCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.shiftCheckedListBox_ItemCheck);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.shiftRecordToolStripStatusLabel,
            this.toolStripProgressBar1,
            this.shiftRecordToolStripProgressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 402);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(904, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // shiftRecordToolStripStatusLabel
            // 
            this.shiftRecordToolStripStatusLabel.Name = "shiftRecordToolStripStatusLabel";
            this.shiftRecordToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(580, 16);
            // 
            // shiftRecordToolStripProgressBar
            // 
            this.shiftRecordToolStripProgressBar.Name = "shiftRecordToolStripProgressBar";
            this.shiftRecordToolStripProgressBar.Size = new System.Drawing.Size(200, 16);
            // 
            // shiftRecordDataGridView
            // 
            this.shiftRecordDataGridView.AllowUserToAddRows = false;
            this.shiftRecordDataGridView.AllowUserToDeleteRows = false;
            this.shiftRecordDataGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.shiftRecordDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.shiftRecordDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sunday,
            this.Monday,
            this.Tuesday,
            this.Wednesday,
            this.Thursday,
            this.Friday,
            this.Saturday});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.shiftRecordDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.shiftRecordDataGridView.Location = new System.Drawing.Point(395, 40);
            this.shiftRecordDataGridView.Name = "shiftRecordDataGridView";
            this.shiftRecordDataGridView.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("楷体_GB2312", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.shiftRecordDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.shiftRecordDataGridView.RowTemplate.Height = 23;
            this.shiftRecordDataGridView.Size = new System.Drawing.Size(502, 356);
            this.shiftRecordDataGridView.TabIndex = 5;
            this.shiftRecordDataGridView.CurrentCellChanged += new System.EventHandler(this.shiftRecordDataGridView_CurrentCellChanged);
            // 
            // Sunday
            // 
            this.Sunday.HeaderText = "周日";
            this.Sunday.Name = "Sunday";
            this.Sunday.ReadOnly = true;
            // 
            // Monday
            // 
            this.Monday.HeaderText = "周一";
            this.Monday.Name = "Monday";
            this.Monday.ReadOnly = true;
            // 
            // Tuesday
            // 
            this.Tuesday.HeaderText = "周二";
            this.Tuesday.Name = "Tuesday";
            this.Tuesday.ReadOnly = true;
            // 
            // Wednesday
            // 
            this.Wednesday.HeaderText = "周三";
            this.Wednesday.Name = "Wednesday";
            this.Wednesday.ReadOnly = true;
            // 
            // Thursday
            // 
            this.Thursday.HeaderText = "周四";
            this.Thursday.Name = "Thursday";
            this.Thursday.ReadOnly = true;
            // 
            // Friday
            // 
            this.Friday.HeaderText = "周五";
            this.Friday.Name = "Friday";
            this.Friday.ReadOnly = true;
            // 
            // Saturday
            // 
            this.Saturday.HeaderText = "周六";
            this.Saturday.Name = "Saturday";
            this.Saturday.ReadOnly = true;
            // 
            // shiftRecordDateTimePicker
            // 
            this.shiftRecordDateTimePicker.Location = new System.Drawing.Point(476, 13);
            this.shiftRecordDateTimePicker.Name = "shiftRecordDateTimePicker";
            this.shiftRecordDateTimePicker.Size = new System.Drawing.Size(200, 21);
            this.shiftRecordDateTimePicker.TabIndex = 6;
            this.shiftRecordDateTimePicker.ValueChanged += new System.EventHandler(this.scheduleDateTimePicker_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(393, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "请选择日期：";
            // 
            // saveScheduleBackgroundWorker
            // 
            this.saveScheduleBackgroundWorker.WorkerReportsProgress = true;
            this.saveScheduleBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.saveScheduleBackgroundWorker_DoWork);
            this.saveScheduleBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.saveScheduleBackgroundWorker_RunWorkerCompleted);
            this.saveScheduleBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.saveScheduleBackgroundWorker_ProgressChanged);
            // 
            // AttShiftRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.shiftRecordDateTimePicker);
            this.Controls.Add(this.shiftRecordDataGridView);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.shiftCheckedListBox);
            this.Controls.Add(this.cmdToolStrip);
            this.Controls.Add(this.userSelector);
            this.Name = "AttShiftRecordForm";
            this.Text = "AttSchedule - RAMS";
            this.Load += new System.EventHandler(this.AttShiftRecord_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.shiftRecordDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LORVIRO.Controls.UserSelector userSelector;
        private LORVIRO.Controls.CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.CheckedListBox shiftCheckedListBox;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.DataGridView shiftRecordDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sunday;
        private System.Windows.Forms.DataGridViewTextBoxColumn Monday;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tuesday;
        private System.Windows.Forms.DataGridViewTextBoxColumn Wednesday;
        private System.Windows.Forms.DataGridViewTextBoxColumn Thursday;
        private System.Windows.Forms.DataGridViewTextBoxColumn Friday;
        private System.Windows.Forms.DataGridViewTextBoxColumn Saturday;
        private System.Windows.Forms.DateTimePicker shiftRecordDateTimePicker;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker saveScheduleBackgroundWorker;
        private System.Windows.Forms.ToolStripStatusLabel shiftRecordToolStripStatusLabel;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripProgressBar shiftRecordToolStripProgressBar;
    }
}
