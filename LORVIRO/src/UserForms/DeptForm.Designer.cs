namespace LORVIRO.UserForms
{
    partial class DeptForm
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
            this.deptPanel = new System.Windows.Forms.Panel();
            this.deptLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.superDeptLabel = new System.Windows.Forms.Label();
            this.deviceRangeEndNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.UmsButton = new System.Windows.Forms.Button();
            this.deviceRangeStartNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.returnButton = new System.Windows.Forms.Button();
            this.deviceRangeLabel = new System.Windows.Forms.Label();
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.deptNameTextBox = new System.Windows.Forms.TextBox();
            this.parentDeptComboBox = new System.Windows.Forms.ComboBox();
            this.cmdToolStrip = new LORVIRO.Controls.CmdToolStrip();
            this.deptPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceRangeEndNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceRangeStartNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // deptPanel
            // 
            this.deptPanel.BackColor = System.Drawing.Color.Transparent;
            this.deptPanel.Controls.Add(this.deptLabel);
            this.deptPanel.Controls.Add(this.label2);
            this.deptPanel.Controls.Add(this.superDeptLabel);
            this.deptPanel.Controls.Add(this.deviceRangeEndNumericUpDown);
            this.deptPanel.Controls.Add(this.UmsButton);
            this.deptPanel.Controls.Add(this.deviceRangeStartNumericUpDown);
            this.deptPanel.Controls.Add(this.returnButton);
            this.deptPanel.Controls.Add(this.deviceRangeLabel);
            this.deptPanel.Controls.Add(this.deptTreeView);
            this.deptPanel.Controls.Add(this.deptNameTextBox);
            this.deptPanel.Controls.Add(this.parentDeptComboBox);
            this.deptPanel.Location = new System.Drawing.Point(12, 42);
            this.deptPanel.Name = "deptPanel";
            this.deptPanel.Size = new System.Drawing.Size(391, 210);
            this.deptPanel.TabIndex = 25;
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deptLabel.Location = new System.Drawing.Point(136, 38);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(55, 13);
            this.deptLabel.TabIndex = 28;
            this.deptLabel.Text = "部门名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(289, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "-";
            // 
            // superDeptLabel
            // 
            this.superDeptLabel.AutoSize = true;
            this.superDeptLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.superDeptLabel.Location = new System.Drawing.Point(136, 10);
            this.superDeptLabel.Name = "superDeptLabel";
            this.superDeptLabel.Size = new System.Drawing.Size(55, 13);
            this.superDeptLabel.TabIndex = 29;
            this.superDeptLabel.Text = "上级部门";
            // 
            // deviceRangeEndNumericUpDown
            // 
            this.deviceRangeEndNumericUpDown.Location = new System.Drawing.Point(308, 61);
            this.deviceRangeEndNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.deviceRangeEndNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.deviceRangeEndNumericUpDown.Name = "deviceRangeEndNumericUpDown";
            this.deviceRangeEndNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.deviceRangeEndNumericUpDown.TabIndex = 28;
            this.deviceRangeEndNumericUpDown.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.deviceRangeEndNumericUpDown.ValueChanged += new System.EventHandler(this.deviceRangeStartNumericUpDown_ValueChanged);
            // 
            // UmsButton
            // 
            this.UmsButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UmsButton.Image = global::LORVIRO.Res.Images.User_48;
            this.UmsButton.Location = new System.Drawing.Point(237, 132);
            this.UmsButton.Name = "UmsButton";
            this.UmsButton.Size = new System.Drawing.Size(72, 78);
            this.UmsButton.TabIndex = 27;
            this.UmsButton.Text = "人员管理";
            this.UmsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.UmsButton.UseVisualStyleBackColor = true;
            this.UmsButton.Click += new System.EventHandler(this.UmsButton_Click);
            // 
            // deviceRangeStartNumericUpDown
            // 
            this.deviceRangeStartNumericUpDown.Location = new System.Drawing.Point(232, 61);
            this.deviceRangeStartNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.deviceRangeStartNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.deviceRangeStartNumericUpDown.Name = "deviceRangeStartNumericUpDown";
            this.deviceRangeStartNumericUpDown.Size = new System.Drawing.Size(48, 20);
            this.deviceRangeStartNumericUpDown.TabIndex = 27;
            this.deviceRangeStartNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.deviceRangeStartNumericUpDown.ValueChanged += new System.EventHandler(this.deviceRangeStartNumericUpDown_ValueChanged);
            // 
            // returnButton
            // 
            this.returnButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.returnButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.returnButton.Image = global::LORVIRO.Res.Images.Return_48;
            this.returnButton.Location = new System.Drawing.Point(310, 132);
            this.returnButton.Name = "returnButton";
            this.returnButton.Size = new System.Drawing.Size(72, 78);
            this.returnButton.TabIndex = 26;
            this.returnButton.Text = "返回";
            this.returnButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.returnButton.UseVisualStyleBackColor = true;
            this.returnButton.Click += new System.EventHandler(this.returnButton_Click);
            // 
            // deviceRangeLabel
            // 
            this.deviceRangeLabel.AutoSize = true;
            this.deviceRangeLabel.Location = new System.Drawing.Point(136, 65);
            this.deviceRangeLabel.Name = "deviceRangeLabel";
            this.deviceRangeLabel.Size = new System.Drawing.Size(55, 13);
            this.deviceRangeLabel.TabIndex = 26;
            this.deviceRangeLabel.Text = "设备范围";
            // 
            // deptTreeView
            // 
            this.deptTreeView.Location = new System.Drawing.Point(3, 7);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(124, 190);
            this.deptTreeView.TabIndex = 12;
            this.deptTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deptTreeView_AfterSelect);
            // 
            // deptNameTextBox
            // 
            this.deptNameTextBox.Location = new System.Drawing.Point(232, 35);
            this.deptNameTextBox.Name = "deptNameTextBox";
            this.deptNameTextBox.Size = new System.Drawing.Size(147, 20);
            this.deptNameTextBox.TabIndex = 15;
            // 
            // parentDeptComboBox
            // 
            this.parentDeptComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parentDeptComboBox.FormattingEnabled = true;
            this.parentDeptComboBox.Location = new System.Drawing.Point(232, 7);
            this.parentDeptComboBox.Name = "parentDeptComboBox";
            this.parentDeptComboBox.Size = new System.Drawing.Size(147, 21);
            this.parentDeptComboBox.TabIndex = 17;
            // 
            // cmdToolStrip
            // 
            this.cmdToolStrip.AutoSize = true;
            this.cmdToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.cmdToolStrip.Location = new System.Drawing.Point(12, 9);
            this.cmdToolStrip.Name = "cmdToolStrip";
            this.cmdToolStrip.Size = new System.Drawing.Size(127, 27);
            this.cmdToolStrip.TabIndex = 24;
            // 
            // DeptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.returnButton;
            this.ClientSize = new System.Drawing.Size(415, 274);
            this.Controls.Add(this.deptPanel);
            this.Controls.Add(this.cmdToolStrip);
            this.Name = "DeptForm";
            this.Text = "部门设置 - RAMS";
            this.Load += new System.EventHandler(this.DeptForm_Load);
            this.deptPanel.ResumeLayout(false);
            this.deptPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deviceRangeEndNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceRangeStartNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel deptPanel;
        private System.Windows.Forms.TreeView deptTreeView;
        private System.Windows.Forms.TextBox deptNameTextBox;
        private System.Windows.Forms.ComboBox parentDeptComboBox;
        private Controls.CmdToolStrip cmdToolStrip;
        private System.Windows.Forms.Button returnButton;
        private System.Windows.Forms.Button UmsButton;
        private System.Windows.Forms.Label deptLabel;
        private System.Windows.Forms.Label superDeptLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown deviceRangeEndNumericUpDown;
        private System.Windows.Forms.NumericUpDown deviceRangeStartNumericUpDown;
        private System.Windows.Forms.Label deviceRangeLabel;
    }
}
