namespace LORVIRO.Reports
{
    partial class ReportBaseUC
    {
        private System.Windows.Forms.ToolStrip queryFilterToolStrip;
        private System.Windows.Forms.ToolStripLabel fromToolStripLabel;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.ToolStripControlHost fromDateToolStripHost;
        private System.Windows.Forms.ToolStripLabel toToolStripLabel;
        private System.Windows.Forms.DateTimePicker toDateTimePicker;
        private System.Windows.Forms.ToolStripControlHost toDateToolStripHost;
        private System.Windows.Forms.ToolStripButton queryToolStripButton;
        private System.Windows.Forms.DataGridView reportDataGridView;
        private System.Windows.Forms.ToolStrip pagerToolStrip;
        private System.Windows.Forms.ToolStripButton moveFirstToolStripButton;
        private System.Windows.Forms.ToolStripButton movePreviousToolStripButton;
        private System.Windows.Forms.ToolStripTextBox positionToolStripTextBox;
        private System.Windows.Forms.ToolStripLabel pageCountToolStripLabel;
        private System.Windows.Forms.ToolStripButton moveNextToolStripButton;
        private System.Windows.Forms.ToolStripButton moveLastToolStripButton;
        private System.Windows.Forms.ToolStripSeparator pagerToolStripSeparator;
        private System.Windows.Forms.ToolStripLabel totalItemsToolStripLabel;

        /// <summary>
        ///     Runs the export; reports override exportBackgroundWorker_DoWork and report progress
        ///     with a percentage and a message.
        /// </summary>
        protected System.ComponentModel.BackgroundWorker exportBackgroundWorker;

        /// <summary>
        ///     Collects the rows to print; reports override printBackgroundWorker_DoWork.
        /// </summary>
        protected System.ComponentModel.BackgroundWorker printBackgroundWorker;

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
            this.queryFilterToolStrip = new System.Windows.Forms.ToolStrip();
            this.fromToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.fromDateToolStripHost = new System.Windows.Forms.ToolStripControlHost(this.fromDateTimePicker);
            this.toToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toDateToolStripHost = new System.Windows.Forms.ToolStripControlHost(this.toDateTimePicker);
            this.queryToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.reportDataGridView = new System.Windows.Forms.DataGridView();
            this.pagerToolStrip = new System.Windows.Forms.ToolStrip();
            this.moveFirstToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.movePreviousToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.positionToolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.pageCountToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.moveNextToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.moveLastToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pagerToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.totalItemsToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.exportBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.printBackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.queryFilterToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataGridView)).BeginInit();
            this.pagerToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // queryFilterToolStrip
            // 
            this.queryFilterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.queryFilterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fromToolStripLabel,
            this.fromDateToolStripHost,
            this.toToolStripLabel,
            this.toDateToolStripHost});
            this.queryFilterToolStrip.Location = new System.Drawing.Point(0, 0);
            this.queryFilterToolStrip.Name = "queryFilterToolStrip";
            this.queryFilterToolStrip.Size = new System.Drawing.Size(700, 25);
            this.queryFilterToolStrip.TabIndex = 0;
            // 
            // fromToolStripLabel
            // 
            this.fromToolStripLabel.Name = "fromToolStripLabel";
            this.fromToolStripLabel.Size = new System.Drawing.Size(29, 22);
            this.fromToolStripLabel.Text = "从";
            // 
            // fromDateTimePicker
            // 
            this.fromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.Size = new System.Drawing.Size(100, 21);
            // 
            // fromDateToolStripHost
            // 
            this.fromDateToolStripHost.Name = "fromDateToolStripHost";
            this.fromDateToolStripHost.Size = new System.Drawing.Size(100, 22);
            // 
            // toToolStripLabel
            // 
            this.toToolStripLabel.Name = "toToolStripLabel";
            this.toToolStripLabel.Size = new System.Drawing.Size(17, 22);
            this.toToolStripLabel.Text = "到";
            // 
            // toDateTimePicker
            // 
            this.toDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.Size = new System.Drawing.Size(100, 21);
            // 
            // toDateToolStripHost
            // 
            this.toDateToolStripHost.Name = "toDateToolStripHost";
            this.toDateToolStripHost.Size = new System.Drawing.Size(100, 22);
            // 
            // queryToolStripButton
            // 
            this.queryToolStripButton.Image = global::LORVIRO.Res.Images.Search_16;
            this.queryToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.queryToolStripButton.Name = "queryToolStripButton";
            this.queryToolStripButton.Size = new System.Drawing.Size(52, 22);
            this.queryToolStripButton.Text = "查询";
            this.queryToolStripButton.Click += new System.EventHandler(this.queryToolStripButton_Click);
            // 
            // reportDataGridView
            // 
            this.reportDataGridView.AllowUserToAddRows = false;
            this.reportDataGridView.AllowUserToDeleteRows = false;
            this.reportDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.reportDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.reportDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportDataGridView.Location = new System.Drawing.Point(0, 25);
            this.reportDataGridView.Name = "reportDataGridView";
            this.reportDataGridView.ReadOnly = true;
            this.reportDataGridView.RowTemplate.Height = 23;
            this.reportDataGridView.Size = new System.Drawing.Size(700, 350);
            this.reportDataGridView.TabIndex = 1;
            // 
            // pagerToolStrip
            // 
            this.pagerToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.pagerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveFirstToolStripButton,
            this.movePreviousToolStripButton,
            this.positionToolStripTextBox,
            this.pageCountToolStripLabel,
            this.moveNextToolStripButton,
            this.moveLastToolStripButton,
            this.pagerToolStripSeparator,
            this.totalItemsToolStripLabel});
            this.pagerToolStrip.Location = new System.Drawing.Point(0, 375);
            this.pagerToolStrip.Name = "pagerToolStrip";
            this.pagerToolStrip.Size = new System.Drawing.Size(700, 25);
            this.pagerToolStrip.TabIndex = 2;
            // 
            // moveFirstToolStripButton
            // 
            this.moveFirstToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.moveFirstToolStripButton.Name = "moveFirstToolStripButton";
            this.moveFirstToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.moveFirstToolStripButton.Text = "|<";
            this.moveFirstToolStripButton.Click += new System.EventHandler(this.moveFirstToolStripButton_Click);
            // 
            // movePreviousToolStripButton
            // 
            this.movePreviousToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.movePreviousToolStripButton.Image = global::LORVIRO.Res.Images.Previous_24;
            this.movePreviousToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.movePreviousToolStripButton.Name = "movePreviousToolStripButton";
            this.movePreviousToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.movePreviousToolStripButton.Text = "<";
            this.movePreviousToolStripButton.Click += new System.EventHandler(this.movePreviousToolStripButton_Click);
            // 
            // positionToolStripTextBox
            // 
            this.positionToolStripTextBox.Name = "positionToolStripTextBox";
            this.positionToolStripTextBox.Size = new System.Drawing.Size(40, 25);
            this.positionToolStripTextBox.Text = "0";
            this.positionToolStripTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.positionToolStripTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.positionToolStripTextBox_KeyDown);
            // 
            // pageCountToolStripLabel
            // 
            this.pageCountToolStripLabel.Name = "pageCountToolStripLabel";
            this.pageCountToolStripLabel.Size = new System.Drawing.Size(23, 22);
            this.pageCountToolStripLabel.Text = "/ 0";
            // 
            // moveNextToolStripButton
            // 
            this.moveNextToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveNextToolStripButton.Image = global::LORVIRO.Res.Images.Next_24;
            this.moveNextToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveNextToolStripButton.Name = "moveNextToolStripButton";
            this.moveNextToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.moveNextToolStripButton.Text = ">";
            this.moveNextToolStripButton.Click += new System.EventHandler(this.moveNextToolStripButton_Click);
            // 
            // moveLastToolStripButton
            // 
            this.moveLastToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.moveLastToolStripButton.Name = "moveLastToolStripButton";
            this.moveLastToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.moveLastToolStripButton.Text = ">|";
            this.moveLastToolStripButton.Click += new System.EventHandler(this.moveLastToolStripButton_Click);
            // 
            // pagerToolStripSeparator
            // 
            this.pagerToolStripSeparator.Name = "pagerToolStripSeparator";
            this.pagerToolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // totalItemsToolStripLabel
            // 
            this.totalItemsToolStripLabel.Name = "totalItemsToolStripLabel";
            this.totalItemsToolStripLabel.Size = new System.Drawing.Size(11, 22);
            this.totalItemsToolStripLabel.Text = "0";
            // 
            // exportBackgroundWorker
            // 
            this.exportBackgroundWorker.WorkerReportsProgress = true;
            this.exportBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.exportBackgroundWorker_DoWork);
            this.exportBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.exportBackgroundWorker_ProgressChanged);
            this.exportBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.exportBackgroundWorker_RunWorkerCompleted);
            // 
            // printBackgroundWorker
            // 
            this.printBackgroundWorker.WorkerReportsProgress = true;
            this.printBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.printBackgroundWorker_DoWork);
            this.printBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.printBackgroundWorker_ProgressChanged);
            this.printBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.printBackgroundWorker_RunWorkerCompleted);
            // 
            // ReportBaseUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportDataGridView);
            this.Controls.Add(this.pagerToolStrip);
            this.Controls.Add(this.queryFilterToolStrip);
            this.Name = "ReportBaseUC";
            this.Size = new System.Drawing.Size(700, 400);
            this.queryFilterToolStrip.ResumeLayout(false);
            this.queryFilterToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataGridView)).EndInit();
            this.pagerToolStrip.ResumeLayout(false);
            this.pagerToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
