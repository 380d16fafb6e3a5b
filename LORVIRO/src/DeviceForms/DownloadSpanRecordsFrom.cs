/*
 * Shows a dialog that lets the user download either every attendance record or only those between
 * two dates. The constructor builds the controls, puts the given record count into a label, then
 * calls Translate to apply the localized texts, the date format and a default two-month range.
 * Clicking OK copies the picker values and the radio choice into BeginTime, EndTime and
 * SpanRecods, which the caller reads after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using System.Data.OleDb;

namespace LORVIRO.DeviceForms
{
    /// <summary>
    /// Dialog that asks whether to download all attendance records or only those in a date range,
    /// and exposes the chosen dates.
    /// </summary>
    public class DownloadSpanRecordsFrom : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// Assigned only in okButton_Click, though the public setters also let a caller overwrite
        /// them.
        /// </summary>
        private DateTime beginTime;
        private DateTime endTime;

        private DateTimePicker endDateTimePicker;
        private Label fromLabel;
        private Label toLabel;
        private DateTimePicker beginDateTimePicker;
        private Label allRecordCountsLabel;
        private RadioButton allRadioButton;
        private RadioButton spanRadioButton;
        private Button okButton;
        private Label countLabel;
        /// <summary>
        /// Starting at true matches the span radio button, which InitializeComponent checks by
        /// default.
        /// </summary>
        public bool SpanRecods = true; //是否下载时间段的记录


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="recordCount"></param>
        public DownloadSpanRecordsFrom(int recordCount)
        {
            InitializeComponent();

            // Both this label and its caption are created with Visible set to false, so the count
            // shows only if both are made visible.
            countLabel.Text = recordCount.ToString();

            // Must follow InitializeComponent, since it overwrites the designer texts and date
            // format.
            Translate();
        }
        #region 翻译

        protected override void Translate()
        {
            this.Text = LORVIRO.Res.Labels.GetAllRecords;
            allRecordCountsLabel.Text = LORVIRO.Res.Labels.NumberOfAllRecords;
            fromLabel.Text = LORVIRO.Res.Labels.FromTime;
            toLabel.Text = LORVIRO.Res.Labels.EndTime;
            allRadioButton.Text = LORVIRO.Res.Labels.GetAllRecords;
            spanRadioButton.Text = LORVIRO.Res.Labels.GetSpanTimeRecord;
            okButton.Text = LORVIRO.Res.Labels.Apply;

            // The chained assignment gives both pickers the same resource format, replacing the
            // fixed format set in InitializeComponent.
            beginDateTimePicker.CustomFormat =
                endDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;

            // Runs after InitializeComponent, so it replaces the fixed designer start date. The
            // end picker still holds its default of the current date and time, so the range covers
            // the last two months. AddMonths clamps the day: ending on a 31st starts on the 30th
            // or the last day of that month.
            beginDateTimePicker.Value = endDateTimePicker.Value.AddMonths(-2);//设置初始时间为2个月前的时间
        }
        #endregion

        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime BeginTime
        {
            get
            {
                return beginTime;
            }
            set
            {
                beginTime = value;
            }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return endTime;
            }
            set
            {
                endTime = value;
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // The pickers display only the date, but Value still carries a time of day, so code
            // comparing against these bounds sees that time too.
            BeginTime = beginDateTimePicker.Value;
            EndTime = endDateTimePicker.Value;
            // False means fetch all records, though both dates are still stored. If the dialog
            // closes without this button, SpanRecods stays true and both dates stay
            // DateTime.MinValue.
            SpanRecods = spanRadioButton.Checked;
            // No DialogResult is assigned, so a ShowDialog caller gets Cancel both here and after
            // a plain window close; the dates, still MinValue after a plain close, tell the two
            // apart.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The span radio button starts checked, and the count label and its caption start hidden;
        /// SuspendLayout and ResumeLayout batch the control setup into one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.endDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.fromLabel = new System.Windows.Forms.Label();
            this.toLabel = new System.Windows.Forms.Label();
            this.beginDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.allRecordCountsLabel = new System.Windows.Forms.Label();
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.spanRadioButton = new System.Windows.Forms.RadioButton();
            this.okButton = new System.Windows.Forms.Button();
            this.countLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // endDateTimePicker
            // 
            this.endDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.endDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endDateTimePicker.Location = new System.Drawing.Point(301, 47);
            this.endDateTimePicker.Name = "endDateTimePicker";
            this.endDateTimePicker.Size = new System.Drawing.Size(123, 21);
            this.endDateTimePicker.TabIndex = 19;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Location = new System.Drawing.Point(11, 51);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(17, 12);
            this.fromLabel.TabIndex = 16;
            this.fromLabel.Text = "从";
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Location = new System.Drawing.Point(207, 51);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(17, 12);
            this.toLabel.TabIndex = 18;
            this.toLabel.Text = "到";
            // 
            // beginDateTimePicker
            // 
            this.beginDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.beginDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.beginDateTimePicker.Location = new System.Drawing.Point(83, 47);
            this.beginDateTimePicker.Name = "beginDateTimePicker";
            this.beginDateTimePicker.Size = new System.Drawing.Size(123, 21);
            this.beginDateTimePicker.TabIndex = 17;
            this.beginDateTimePicker.Value = new System.DateTime(2010, 10, 30, 17, 6, 0, 0);
            // 
            // allRecordCountsLabel
            // 
            this.allRecordCountsLabel.AutoSize = true;
            this.allRecordCountsLabel.Location = new System.Drawing.Point(12, 20);
            this.allRecordCountsLabel.Name = "allRecordCountsLabel";
            this.allRecordCountsLabel.Size = new System.Drawing.Size(89, 12);
            this.allRecordCountsLabel.TabIndex = 20;
            this.allRecordCountsLabel.Text = "所有记录数目：";
            this.allRecordCountsLabel.Visible = false;
            // 
            // allRadioButton
            // 
            this.allRadioButton.AutoSize = true;
            this.allRadioButton.Location = new System.Drawing.Point(15, 101);
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.Size = new System.Drawing.Size(95, 16);
            this.allRadioButton.TabIndex = 21;
            this.allRadioButton.Text = "获取全部记录";
            this.allRadioButton.UseVisualStyleBackColor = true;
            // 
            // spanRadioButton
            // 
            this.spanRadioButton.AutoSize = true;
            this.spanRadioButton.Checked = true;
            this.spanRadioButton.Location = new System.Drawing.Point(15, 79);
            this.spanRadioButton.Name = "spanRadioButton";
            this.spanRadioButton.Size = new System.Drawing.Size(131, 16);
            this.spanRadioButton.TabIndex = 22;
            this.spanRadioButton.TabStop = true;
            this.spanRadioButton.Text = "获取时间段内的记录";
            this.spanRadioButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(338, 92);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(86, 24);
            this.okButton.TabIndex = 23;
            this.okButton.Text = "确定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // countLabel
            // 
            this.countLabel.AutoSize = true;
            this.countLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.countLabel.Location = new System.Drawing.Point(104, 20);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(0, 12);
            this.countLabel.TabIndex = 25;
            this.countLabel.Visible = false;
            // 
            // DownloadSpanRecordsFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(439, 138);
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.spanRadioButton);
            this.Controls.Add(this.allRadioButton);
            this.Controls.Add(this.allRecordCountsLabel);
            this.Controls.Add(this.endDateTimePicker);
            this.Controls.Add(this.fromLabel);
            this.Controls.Add(this.toLabel);
            this.Controls.Add(this.beginDateTimePicker);
            this.Name = "DownloadSpanRecordsFrom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
