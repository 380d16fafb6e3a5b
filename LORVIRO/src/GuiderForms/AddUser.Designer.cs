namespace LORVIRO.GuiderForms
{
    partial class AddUser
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
            this.GuiderTips = new System.Windows.Forms.RichTextBox();
            this.deptLabel = new System.Windows.Forms.Label();
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.userPanel = new System.Windows.Forms.Panel();
            this.pinLabel = new System.Windows.Forms.Label();
            this.pinTextBox = new System.Windows.Forms.TextBox();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.dinLabel = new System.Windows.Forms.Label();
            this.dinNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.addButton = new System.Windows.Forms.Button();
            this.usersListView = new System.Windows.Forms.ListView();
            this.pinColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.userNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.deptColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.userPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // GuiderTips
            // 
            this.GuiderTips.BackColor = System.Drawing.Color.White;
            this.GuiderTips.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GuiderTips.Location = new System.Drawing.Point(8, 12);
            this.GuiderTips.Name = "GuiderTips";
            this.GuiderTips.ReadOnly = true;
            this.GuiderTips.Size = new System.Drawing.Size(140, 308);
            this.GuiderTips.TabIndex = 8;
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n在选中的部门中增加人员";
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.BackColor = System.Drawing.Color.Transparent;
            this.deptLabel.Location = new System.Drawing.Point(207, 12);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(29, 12);
            this.deptLabel.TabIndex = 0;
            this.deptLabel.Text = "部门";
            // 
            // deptTreeView
            // 
            this.deptTreeView.HideSelection = false;
            this.deptTreeView.Location = new System.Drawing.Point(207, 30);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(180, 290);
            this.deptTreeView.TabIndex = 1;
            // 
            // userPanel
            // 
            this.userPanel.BackColor = System.Drawing.Color.Transparent;
            this.userPanel.Controls.Add(this.pinLabel);
            this.userPanel.Controls.Add(this.pinTextBox);
            this.userPanel.Controls.Add(this.userNameLabel);
            this.userPanel.Controls.Add(this.userNameTextBox);
            this.userPanel.Controls.Add(this.dinLabel);
            this.userPanel.Controls.Add(this.dinNumericUpDown);
            this.userPanel.Controls.Add(this.addButton);
            this.userPanel.Location = new System.Drawing.Point(400, 30);
            this.userPanel.Name = "userPanel";
            this.userPanel.Size = new System.Drawing.Size(250, 124);
            this.userPanel.TabIndex = 2;
            // 
            // pinLabel
            // 
            this.pinLabel.AutoSize = true;
            this.pinLabel.Location = new System.Drawing.Point(3, 8);
            this.pinLabel.Name = "pinLabel";
            this.pinLabel.Size = new System.Drawing.Size(29, 12);
            this.pinLabel.TabIndex = 0;
            this.pinLabel.Text = "工号";
            // 
            // pinTextBox
            // 
            this.pinTextBox.Location = new System.Drawing.Point(90, 4);
            this.pinTextBox.MaxLength = 20;
            this.pinTextBox.Name = "pinTextBox";
            this.pinTextBox.Size = new System.Drawing.Size(150, 21);
            this.pinTextBox.TabIndex = 1;
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(3, 38);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(29, 12);
            this.userNameLabel.TabIndex = 2;
            this.userNameLabel.Text = "姓名";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(90, 34);
            this.userNameTextBox.MaxLength = 50;
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(150, 21);
            this.userNameTextBox.TabIndex = 3;
            // 
            // dinLabel
            // 
            this.dinLabel.AutoSize = true;
            this.dinLabel.Location = new System.Drawing.Point(3, 68);
            this.dinLabel.Name = "dinLabel";
            this.dinLabel.Size = new System.Drawing.Size(53, 12);
            this.dinLabel.TabIndex = 4;
            this.dinLabel.Text = "考勤号码";
            // 
            // dinNumericUpDown
            // 
            this.dinNumericUpDown.Location = new System.Drawing.Point(90, 64);
            this.dinNumericUpDown.Maximum = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.dinNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.dinNumericUpDown.Name = "dinNumericUpDown";
            this.dinNumericUpDown.Size = new System.Drawing.Size(150, 21);
            this.dinNumericUpDown.TabIndex = 5;
            this.dinNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(165, 94);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 6;
            this.addButton.Text = "增加";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // usersListView
            // 
            this.usersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.pinColumnHeader,
            this.userNameColumnHeader,
            this.deptColumnHeader});
            this.usersListView.FullRowSelect = true;
            this.usersListView.Location = new System.Drawing.Point(400, 160);
            this.usersListView.MultiSelect = false;
            this.usersListView.Name = "usersListView";
            this.usersListView.Size = new System.Drawing.Size(250, 160);
            this.usersListView.TabIndex = 3;
            this.usersListView.UseCompatibleStateImageBehavior = false;
            this.usersListView.View = System.Windows.Forms.View.Details;
            // 
            // pinColumnHeader
            // 
            this.pinColumnHeader.Text = "工号";
            this.pinColumnHeader.Width = 70;
            // 
            // userNameColumnHeader
            // 
            this.userNameColumnHeader.Text = "姓名";
            this.userNameColumnHeader.Width = 80;
            // 
            // deptColumnHeader
            // 
            this.deptColumnHeader.Text = "部门";
            this.deptColumnHeader.Width = 80;
            // 
            // PreviousButton
            // 
            this.PreviousButton.Location = new System.Drawing.Point(460, 333);
            this.PreviousButton.Name = "PreviousButton";
            this.PreviousButton.Size = new System.Drawing.Size(75, 23);
            this.PreviousButton.TabIndex = 16;
            this.PreviousButton.Text = "上一步(&P)";
            this.PreviousButton.UseVisualStyleBackColor = true;
            this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // NextButton
            // 
            this.NextButton.Location = new System.Drawing.Point(562, 333);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(75, 23);
            this.NextButton.TabIndex = 15;
            this.NextButton.Text = "完成(&F)";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // AddUser
            // 
            this.AcceptButton = this.addButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.Controls.Add(this.usersListView);
            this.Controls.Add(this.userPanel);
            this.Controls.Add(this.deptTreeView);
            this.Controls.Add(this.deptLabel);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.GuiderTips);
            this.Name = "AddUser";
            this.Text = "增加人员 - RAMS";
            this.Load += new System.EventHandler(this.AddUser_Load);
            this.userPanel.ResumeLayout(false);
            this.userPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dinNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox GuiderTips;
        private System.Windows.Forms.Label deptLabel;
        private System.Windows.Forms.TreeView deptTreeView;
        private System.Windows.Forms.Panel userPanel;
        private System.Windows.Forms.Label pinLabel;
        private System.Windows.Forms.TextBox pinTextBox;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label dinLabel;
        private System.Windows.Forms.NumericUpDown dinNumericUpDown;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.ListView usersListView;
        private System.Windows.Forms.ColumnHeader pinColumnHeader;
        private System.Windows.Forms.ColumnHeader userNameColumnHeader;
        private System.Windows.Forms.ColumnHeader deptColumnHeader;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;
    }
}
