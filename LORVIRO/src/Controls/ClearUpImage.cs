/*
 * Provides a panel for deleting stored photos in one of three modes: everything before a date,
 * everything in a date range, or everything for one Din value. Every input change rebuilds a
 * DeletePrameters snapshot from the controls. Apply checks the snapshot and hands it to a
 * BackgroundWorker, which calls the matching AttImage delete method off the UI thread. When the
 * worker finishes, the ImageCount on the shared AttImage is reported and Apply is enabled again.
 * Translate caps the date pickers using SysSettings.DeleteDateBefore, so recent photos cannot be
 * chosen.
 */
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Res;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORVIRO.Controls
{
    public class ClearUpImage : UserControl
    {
        /// <summary>
        /// Holds one deletion request, and the flag that is set decides which AttImage method
        /// DoWork calls.
        /// </summary>
        public class DeletePrameters
        {
            /// <summary>
            /// Folder under the application's startup directory; it is passed to the before-date
            /// and Din deletes but not to the range delete.
            /// </summary>
            public string destPath = string.Format("{0}\\UserData\\photo-log", Application.StartupPath);

            public DateTime fromDate;

            public DateTime toDate;

            public DateTime beforeDate;

            public bool deletedDinImageValue;

            public bool deleteBeforeValue;

            public bool deleteFromValue;

            /// <summary>
            /// Read only when deletedDinImageValue is set.
            /// </summary>
            public int Din;

            public DeletePrameters()
            {
                // Matches the radio button the constructor checks by default.
                deleteBeforeValue = true;
            }
        }

        private GroupBox deleteImageGroupBox;

        private DateTimePicker toDateTimePicker;

        private DateTimePicker fromDateTimePicker;

        private DateTimePicker beforeDateTimePicker;

        private Label toLabel;

        private RadioButton deleteFromRadioButton;

        private RadioButton deleteBeforeRadioButton;

        private Button applyButton;

        private Label dinLabel;

        private RadioButton deleteDinRadioButton;

        private TextBox dinTextBox;

        /// <summary>
        /// One instance is reused across runs: DoWork sets its ImageCount on the worker thread and
        /// RunWorkerCompleted reads it afterwards on the UI thread.
        /// </summary>
        private AttImage AttImagePrameters = new AttImage();

        /// <summary>
        /// DeletePrametersChange replaces this object rather than changing it, and whichever
        /// instance is current at Apply becomes the worker argument.
        /// </summary>
        private DeletePrameters DeletePrametersValue = new DeletePrameters();

        private System.ComponentModel.BackgroundWorker deleteImageBackgroundWorker;

        private System.ComponentModel.IContainer components = null;

        private ToolTip dateSelectBeforeToolTip;
        private ToolTip dateSelectTOtoolTip;
        private ToolTip dateSelectFromToolTip;

        public ClearUpImage()
        {
            // The controls must exist before BindEvent subscribes to their events.
            InitializeComponent();
            BindEvent();
            // This runs after BindEvent but before Translate, so the picker values Translate
            // assigns may raise ValueChanged and capture this selection too.
            deleteBeforeRadioButton.Checked = true;
            Translate();
        }

        /// <summary>
        /// Sets the localized texts and derives the cutoff from SysSettings.DeleteDateBefore: dt is
        /// now minus the protected months, and its date becomes the latest selectable day on all
        /// three pickers.
        /// </summary>
        protected void Translate()
        {
            SysSettings instance = SysSettings.Instance;
            deleteImageGroupBox.Text = Labels.DeleteAttImage;
            DateTime dt = default(DateTime);
            int dateBefore = instance.DeleteDateBefore;
            // Integer division: a DeleteDateBefore of 223200 gives 2 months, and anything below
            // one month gives 0, so today stays selectable.
            var month = dateBefore / Date.DeleteDateBeforePerMonth;
            dt = DateTime.Now.AddMonths(-month);
            // Keeps photos newer than the protected number of months from being chosen.
            beforeDateTimePicker.MaxDate = dt.Date;
            fromDateTimePicker.Value = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            fromDateTimePicker.MaxDate = dt.Date;
            toDateTimePicker.Value = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            toDateTimePicker.MaxDate = dt.Date;
            fromDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            toDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            beforeDateTimePicker.CustomFormat = LORVIRO.Res.Att.DateFormat;
            deleteBeforeRadioButton.Text = Labels.DeleteBeforDayAttImage;
            deleteFromRadioButton.Text = Labels.DeleteSpanTimeAttImage;
            deleteDinRadioButton.Text = Labels.DeleteDinImageTips;
            applyButton.Text = Labels.Apply;
            // DateTip shows the same whole-month figure that sets the cutoff.
            dinLabel.Text = Labels.DIN; string DateTip = string.Format(Messages.TimeLimitTip, month);
            dateSelectBeforeToolTip.ToolTipTitle = DateTip;
            dateSelectBeforeToolTip.SetToolTip(beforeDateTimePicker, Messages.TimeLimit);
            dateSelectFromToolTip.ToolTipTitle = DateTip;
            dateSelectFromToolTip.SetToolTip(fromDateTimePicker, Messages.TimeLimit);
            dateSelectTOtoolTip.ToolTipTitle = DateTip;
            dateSelectTOtoolTip.SetToolTip(toDateTimePicker, Messages.TimeLimit);
        }

        /// <summary>
        /// Routes every input that affects a request into one handler, so the snapshot is rebuilt
        /// after any change.
        /// </summary>
        private void BindEvent()
        {
            deleteBeforeRadioButton.Click += DeletePrametersChange;
            beforeDateTimePicker.ValueChanged += DeletePrametersChange;
            fromDateTimePicker.ValueChanged += DeletePrametersChange;
            toDateTimePicker.ValueChanged += DeletePrametersChange;
            deleteDinRadioButton.Click += DeletePrametersChange;
            deleteFromRadioButton.Click += DeletePrametersChange;
            dinTextBox.TextChanged += DeletePrametersChange;
        }

        /// <summary>
        /// Each change makes a new DeletePrameters, so a run already started keeps the one it was
        /// given at Apply.
        /// </summary>
        private void DeletePrametersChange(object sender, EventArgs e)
        {
            DeletePrametersValue = new DeletePrameters();
            // Only the date part is kept, so Before and From start at midnight of the chosen day.
            DateTime dateTime = new DateTime(beforeDateTimePicker.Value.Year, beforeDateTimePicker.Value.Month, beforeDateTimePicker.Value.Day);
            DateTime d = new DateTime(fromDateTimePicker.Value.Year, fromDateTimePicker.Value.Month, fromDateTimePicker.Value.Day);
            // Moving to the next midnight makes the range cover the whole last day: a To value of
            // 5 March 14:30 becomes 6 March 00:00.
            DateTime t = toDateTimePicker.Value.AddDays(1);
            // d2 is the exclusive end of the range.
            DateTime d2 = new DateTime(t.Year, t.Month, t.Day);
            DeletePrametersValue.fromDate = d;
            DeletePrametersValue.toDate = d2;
            DeletePrametersValue.beforeDate = dateTime;
            DeletePrametersValue.deleteBeforeValue = deleteBeforeRadioButton.Checked;
            DeletePrametersValue.deleteFromValue = deleteFromRadioButton.Checked;
            DeletePrametersValue.deletedDinImageValue = deleteDinRadioButton.Checked;
            // Empty or non-numeric text leaves Din 0.
            int.TryParse(dinTextBox.Text, out DeletePrametersValue.Din);
        }

        private void applyButton_Click(object sender, EventArgs e)
        {
            // Only range mode is validated. From and To on the same day passes, because toDate is
            // already the following midnight.
            if (DeletePrametersValue.deleteFromValue && fromDateTimePicker.Enabled && DeletePrametersValue.toDate < DeletePrametersValue.fromDate)
            {
                Utils.ShowMessage(Messages.DateAlarm, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Stays disabled until RunWorkerCompleted, so RunWorkerAsync is never called while
                // the worker is busy.
                applyButton.Enabled = false;
                deleteImageBackgroundWorker.RunWorkerAsync(DeletePrametersValue);
            }
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls; it reads only the snapshot that Apply
        /// passed in.
        /// </summary>
        private void deleteImageBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            DeletePrameters deletePrameters = e.Argument as DeletePrameters;
            // Reset so the reported count reflects this run only.
            AttImagePrameters.ImageCount = 0;
            // The radio buttons are exclusive, so only one branch runs.
            if (deletePrameters.deletedDinImageValue)
            {
                AttImagePrameters.DeleteDinImage(deletePrameters.Din, deletePrameters.destPath);
            }
            if (deletePrameters.deleteBeforeValue)
            {
                AttImagePrameters.DeleteImage(deletePrameters.beforeDate, deletePrameters.destPath);
            }
            if (deletePrameters.deleteFromValue)
            {
                // Range mode passes the two dates and no destPath.
                AttImagePrameters.DeleteSpanTimeImage(deletePrameters.fromDate, deletePrameters.toDate);
            }
        }

        /// <summary>
        /// This runs on the UI thread, so it can show dialogs and re-enable the button. A count of
        /// zero shows the Hand icon.
        /// </summary>
        private void deleteImageBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // DoWork zeroed ImageCount before calling AttImage, so this shows the total for this
            // run as AttImage left it.
            string content = string.Format(Messages.DelImageSuccess, AttImagePrameters.ImageCount);
            if (AttImagePrameters.ImageCount > 0)
            {
                Utils.ShowMessage(content, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Utils.ShowMessage(content, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            applyButton.Enabled = true;
        }

        /// <summary>
        /// components owns the three tooltips, which were created with it as their container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls with default texts; after construction, Translate
        /// replaces the texts of the group box, radio buttons, Din label and button, the picker
        /// formats and the before-date tooltip title. The applyButton Click and worker events are
        /// wired here, while the input events are wired in BindEvent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.deleteImageGroupBox = new System.Windows.Forms.GroupBox();
            this.dinTextBox = new System.Windows.Forms.TextBox();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.beforeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toLabel = new System.Windows.Forms.Label();
            this.dinLabel = new System.Windows.Forms.Label();
            this.deleteFromRadioButton = new System.Windows.Forms.RadioButton();
            this.deleteDinRadioButton = new System.Windows.Forms.RadioButton();
            this.deleteBeforeRadioButton = new System.Windows.Forms.RadioButton();
            this.applyButton = new System.Windows.Forms.Button();
            this.deleteImageBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.dateSelectBeforeToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dateSelectTOtoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dateSelectFromToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.deleteImageGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // deleteImageGroupBox
            // 
            this.deleteImageGroupBox.Controls.Add(this.dinTextBox);
            this.deleteImageGroupBox.Controls.Add(this.toDateTimePicker);
            this.deleteImageGroupBox.Controls.Add(this.fromDateTimePicker);
            this.deleteImageGroupBox.Controls.Add(this.beforeDateTimePicker);
            this.deleteImageGroupBox.Controls.Add(this.toLabel);
            this.deleteImageGroupBox.Controls.Add(this.dinLabel);
            this.deleteImageGroupBox.Controls.Add(this.deleteFromRadioButton);
            this.deleteImageGroupBox.Controls.Add(this.deleteDinRadioButton);
            this.deleteImageGroupBox.Controls.Add(this.deleteBeforeRadioButton);
            this.deleteImageGroupBox.Location = new System.Drawing.Point(3, 3);
            this.deleteImageGroupBox.Name = "deleteImageGroupBox";
            this.deleteImageGroupBox.Size = new System.Drawing.Size(441, 220);
            this.deleteImageGroupBox.TabIndex = 24;
            this.deleteImageGroupBox.TabStop = false;
            this.deleteImageGroupBox.Text = "删除图像";
            // 
            // dinTextBox
            // 
            this.dinTextBox.Location = new System.Drawing.Point(324, 101);
            this.dinTextBox.Name = "dinTextBox";
            this.dinTextBox.Size = new System.Drawing.Size(58, 21);
            this.dinTextBox.TabIndex = 4;
            this.dinTextBox.Text = "1";
            // 
            // toDateTimePicker
            // 
            this.toDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.toDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.toDateTimePicker.Location = new System.Drawing.Point(323, 68);
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.Size = new System.Drawing.Size(110, 21);
            this.toDateTimePicker.TabIndex = 3;
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.fromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fromDateTimePicker.Location = new System.Drawing.Point(196, 68);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.Size = new System.Drawing.Size(110, 21);
            this.fromDateTimePicker.TabIndex = 3;
            // 
            // beforeDateTimePicker
            // 
            this.beforeDateTimePicker.CustomFormat = "yyyy年MM月dd日";
            this.beforeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.beforeDateTimePicker.Location = new System.Drawing.Point(196, 35);
            this.beforeDateTimePicker.Name = "beforeDateTimePicker";
            this.beforeDateTimePicker.Size = new System.Drawing.Size(110, 21);
            this.beforeDateTimePicker.TabIndex = 3;
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.toLabel.Location = new System.Drawing.Point(308, 72);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(11, 12);
            this.toLabel.TabIndex = 2;
            this.toLabel.Text = "-";
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dinLabel.Location = new System.Drawing.Point(239, 105);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(65, 12);
            this.dinLabel.TabIndex = 2;
            this.dinLabel.Text = "登记号码：";
            // 
            // deleteFromRadioButton
            // 
            this.deleteFromRadioButton.AutoSize = true;
            this.deleteFromRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deleteFromRadioButton.Location = new System.Drawing.Point(15, 70);
            this.deleteFromRadioButton.Name = "deleteFromRadioButton";
            this.deleteFromRadioButton.Size = new System.Drawing.Size(131, 16);
            this.deleteFromRadioButton.TabIndex = 1;
            this.deleteFromRadioButton.Text = "删除时间段内的图像";
            this.deleteFromRadioButton.UseVisualStyleBackColor = true;
            // 
            // deleteDinRadioButton
            // 
            this.deleteDinRadioButton.AutoSize = true;
            this.deleteDinRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deleteDinRadioButton.Location = new System.Drawing.Point(15, 103);
            this.deleteDinRadioButton.Name = "deleteDinRadioButton";
            this.deleteDinRadioButton.Size = new System.Drawing.Size(143, 16);
            this.deleteDinRadioButton.TabIndex = 1;
            this.deleteDinRadioButton.Text = "根据登记号码删除图像";
            this.deleteDinRadioButton.UseVisualStyleBackColor = true;
            // 
            // deleteBeforeRadioButton
            // 
            this.deleteBeforeRadioButton.AutoSize = true;
            this.deleteBeforeRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deleteBeforeRadioButton.Location = new System.Drawing.Point(15, 37);
            this.deleteBeforeRadioButton.Name = "deleteBeforeRadioButton";
            this.deleteBeforeRadioButton.Size = new System.Drawing.Size(119, 16);
            this.deleteBeforeRadioButton.TabIndex = 1;
            this.deleteBeforeRadioButton.Text = "删除日期前的图像";
            this.deleteBeforeRadioButton.UseVisualStyleBackColor = true;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(369, 238);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.TabIndex = 25;
            this.applyButton.Text = "应用(&A)";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
            // 
            // deleteImageBackgroundWorker
            // 
            this.deleteImageBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.deleteImageBackgroundWorker_DoWork);
            this.deleteImageBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.deleteImageBackgroundWorker_RunWorkerCompleted);
            // 
            // dateSelectBeforeToolTip
            // 
            this.dateSelectBeforeToolTip.AutoPopDelay = 5000;
            this.dateSelectBeforeToolTip.InitialDelay = 300;
            this.dateSelectBeforeToolTip.ReshowDelay = 100;
            this.dateSelectBeforeToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.dateSelectBeforeToolTip.ToolTipTitle = "默认只能删除删除3个月前的数据，如需删除当前数据请到考勤规则处设置";
            this.dateSelectBeforeToolTip.UseAnimation = false;
            // 
            // ClearUpImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.deleteImageGroupBox);
            this.Controls.Add(this.applyButton);
            this.Name = "ClearUpImage";
            this.Size = new System.Drawing.Size(466, 280);
            this.deleteImageGroupBox.ResumeLayout(false);
            this.deleteImageGroupBox.PerformLayout();
            this.ResumeLayout(false);

            dateSelectTOtoolTip.ShowAlways = true;
            dateSelectTOtoolTip.ToolTipIcon = ToolTipIcon.Info;
            dateSelectFromToolTip.ToolTipIcon = ToolTipIcon.Info;
        }
    }
}
