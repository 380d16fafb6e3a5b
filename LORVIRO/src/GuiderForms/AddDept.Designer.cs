namespace LORVIRO.GuiderForms
{
    partial class AddDept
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
            this.deptTreeView = new System.Windows.Forms.TreeView();
            this.deptPanel = new System.Windows.Forms.Panel();
            this.superDeptLabel = new System.Windows.Forms.Label();
            this.superDeptTextBox = new System.Windows.Forms.TextBox();
            this.deptNameLabel = new System.Windows.Forms.Label();
            this.deptNameTextBox = new System.Windows.Forms.TextBox();
            this.addButton = new System.Windows.Forms.Button();
            this.PreviousButton = new System.Windows.Forms.Button();
            this.NextButton = new System.Windows.Forms.Button();
            this.deptPanel.SuspendLayout();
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
            this.GuiderTips.Text = "请根据向导一步步操作：\n\n在选中的部门下增加部门";
            // 
            // deptTreeView
            // 
            this.deptTreeView.HideSelection = false;
            this.deptTreeView.Location = new System.Drawing.Point(207, 12);
            this.deptTreeView.Name = "deptTreeView";
            this.deptTreeView.Size = new System.Drawing.Size(180, 308);
            this.deptTreeView.TabIndex = 0;
            this.deptTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deptTreeView_AfterSelect);
            // 
            // deptPanel
            // 
            this.deptPanel.BackColor = System.Drawing.Color.Transparent;
            this.deptPanel.Controls.Add(this.superDeptLabel);
            this.deptPanel.Controls.Add(this.superDeptTextBox);
            this.deptPanel.Controls.Add(this.deptNameLabel);
            this.deptPanel.Controls.Add(this.deptNameTextBox);
            this.deptPanel.Controls.Add(this.addButton);
            this.deptPanel.Location = new System.Drawing.Point(400, 12);
            this.deptPanel.Name = "deptPanel";
            this.deptPanel.Size = new System.Drawing.Size(250, 100);
            this.deptPanel.TabIndex = 1;
            // 
            // superDeptLabel
            // 
            this.superDeptLabel.AutoSize = true;
            this.superDeptLabel.Location = new System.Drawing.Point(3, 8);
            this.superDeptLabel.Name = "superDeptLabel";
            this.superDeptLabel.Size = new System.Drawing.Size(53, 12);
            this.superDeptLabel.TabIndex = 0;
            this.superDeptLabel.Text = "上级部门";
            // 
            // superDeptTextBox
            // 
            this.superDeptTextBox.Location = new System.Drawing.Point(90, 4);
            this.superDeptTextBox.Name = "superDeptTextBox";
            this.superDeptTextBox.ReadOnly = true;
            this.superDeptTextBox.Size = new System.Drawing.Size(150, 21);
            this.superDeptTextBox.TabIndex = 1;
            this.superDeptTextBox.TabStop = false;
            // 
            // deptNameLabel
            // 
            this.deptNameLabel.AutoSize = true;
            this.deptNameLabel.Location = new System.Drawing.Point(3, 38);
            this.deptNameLabel.Name = "deptNameLabel";
            this.deptNameLabel.Size = new System.Drawing.Size(53, 12);
            this.deptNameLabel.TabIndex = 2;
            this.deptNameLabel.Text = "部门名称";
            // 
            // deptNameTextBox
            // 
            this.deptNameTextBox.Location = new System.Drawing.Point(90, 34);
            this.deptNameTextBox.MaxLength = 50;
            this.deptNameTextBox.Name = "deptNameTextBox";
            this.deptNameTextBox.Size = new System.Drawing.Size(150, 21);
            this.deptNameTextBox.TabIndex = 3;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(165, 66);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 4;
            this.addButton.Text = "增加";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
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
            this.NextButton.Text = "下一步(&N)";
            this.NextButton.UseVisualStyleBackColor = true;
            this.NextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // AddDept
            // 
            this.AcceptButton = this.addButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.Controls.Add(this.deptPanel);
            this.Controls.Add(this.deptTreeView);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Controls.Add(this.GuiderTips);
            this.Name = "AddDept";
            this.Text = "增加部门 - RAMS";
            this.Load += new System.EventHandler(this.AddDept_Load);
            this.deptPanel.ResumeLayout(false);
            this.deptPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox GuiderTips;
        private System.Windows.Forms.TreeView deptTreeView;
        private System.Windows.Forms.Panel deptPanel;
        private System.Windows.Forms.Label superDeptLabel;
        private System.Windows.Forms.TextBox superDeptTextBox;
        private System.Windows.Forms.Label deptNameLabel;
        private System.Windows.Forms.TextBox deptNameTextBox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button PreviousButton;
        private System.Windows.Forms.Button NextButton;
    }
}
