namespace LORVIRO.UserForms
{
    partial class ImportUsersDataSecond
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tipsLabel = new System.Windows.Forms.Label();
            this.deptLabel = new System.Windows.Forms.Label();
            this.deptComboBox = new System.Windows.Forms.ComboBox();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.usernameComboBox = new System.Windows.Forms.ComboBox();
            this.userPinLabel = new System.Windows.Forms.Label();
            this.userPinComboBox = new System.Windows.Forms.ComboBox();
            this.userDinLabel = new System.Windows.Forms.Label();
            this.userDinComboBox = new System.Windows.Forms.ComboBox();
            this.cardNoLabel = new System.Windows.Forms.Label();
            this.ruleLabel = new System.Windows.Forms.Label();
            this.weekendComboBox = new System.Windows.Forms.ComboBox();
            this.attIdLabel = new System.Windows.Forms.Label();
            this.weekendLabel = new System.Windows.Forms.Label();
            this.attIdComboBox = new System.Windows.Forms.ComboBox();
            this.ruleComboBox = new System.Windows.Forms.ComboBox();
            this.cardNoComboBox = new System.Windows.Forms.ComboBox();
            this.idNoLabel = new System.Windows.Forms.Label();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.registerLabel = new System.Windows.Forms.Label();
            this.addressComboBox = new System.Windows.Forms.ComboBox();
            this.birthdayComboBox = new System.Windows.Forms.ComboBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.userTitleLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.birthdayLabel = new System.Windows.Forms.Label();
            this.emailComboBox = new System.Windows.Forms.ComboBox();
            this.titleComboBox = new System.Windows.Forms.ComboBox();
            this.phoneComboBox = new System.Windows.Forms.ComboBox();
            this.idNoComboBox = new System.Windows.Forms.ComboBox();
            this.registerComboBox = new System.Windows.Forms.ComboBox();
            this.sexComboBox = new System.Windows.Forms.ComboBox();
            this.sexLabel = new System.Windows.Forms.Label();
            this.containerPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).BeginInit();
            this.containerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Size = new System.Drawing.Size(88, 16);
            this.titleLabel.Text = "2.匹配字段";
            // 
            // tipsLabel
            // 
            this.tipsLabel.AutoSize = true;
            this.tipsLabel.Location = new System.Drawing.Point(10, 70);
            this.tipsLabel.Name = "tipsLabel";
            this.tipsLabel.Size = new System.Drawing.Size(551, 12);
            this.tipsLabel.TabIndex = 36;
            this.tipsLabel.Text = "系统自动分析Excel文件中的第一个表，并以第一行为标题行。请选择匹配的标题，蓝色字段不可留空。";
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.Location = new System.Drawing.Point(3, 7);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(29, 12);
            this.deptLabel.TabIndex = 37;
            this.deptLabel.Text = "部门";
            // 
            // deptComboBox
            // 
            this.deptComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deptComboBox.FormattingEnabled = true;
            this.deptComboBox.Location = new System.Drawing.Point(94, 4);
            this.deptComboBox.Name = "deptComboBox";
            this.deptComboBox.Size = new System.Drawing.Size(100, 20);
            this.deptComboBox.TabIndex = 38;
            this.deptComboBox.Tag = "Dept";
            // 
            // usernameLabel
            // 
            this.usernameLabel.AutoSize = true;
            this.usernameLabel.ForeColor = System.Drawing.Color.Blue;
            this.usernameLabel.Location = new System.Drawing.Point(3, 33);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(29, 12);
            this.usernameLabel.TabIndex = 37;
            this.usernameLabel.Text = "姓名";
            // 
            // usernameComboBox
            // 
            this.usernameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.usernameComboBox.FormattingEnabled = true;
            this.usernameComboBox.Location = new System.Drawing.Point(94, 30);
            this.usernameComboBox.Name = "usernameComboBox";
            this.usernameComboBox.Size = new System.Drawing.Size(100, 20);
            this.usernameComboBox.TabIndex = 38;
            this.usernameComboBox.Tag = "Username";
            // 
            // userPinLabel
            // 
            this.userPinLabel.AutoSize = true;
            this.userPinLabel.ForeColor = System.Drawing.Color.Blue;
            this.userPinLabel.Location = new System.Drawing.Point(3, 59);
            this.userPinLabel.Name = "userPinLabel";
            this.userPinLabel.Size = new System.Drawing.Size(29, 12);
            this.userPinLabel.TabIndex = 37;
            this.userPinLabel.Text = "编号";
            // 
            // userPinComboBox
            // 
            this.userPinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userPinComboBox.FormattingEnabled = true;
            this.userPinComboBox.Location = new System.Drawing.Point(94, 56);
            this.userPinComboBox.Name = "userPinComboBox";
            this.userPinComboBox.Size = new System.Drawing.Size(100, 20);
            this.userPinComboBox.TabIndex = 38;
            this.userPinComboBox.Tag = "PIN";
            // 
            // userDinLabel
            // 
            this.userDinLabel.AutoSize = true;
            this.userDinLabel.ForeColor = System.Drawing.Color.Blue;
            this.userDinLabel.Location = new System.Drawing.Point(3, 85);
            this.userDinLabel.Name = "userDinLabel";
            this.userDinLabel.Size = new System.Drawing.Size(53, 12);
            this.userDinLabel.TabIndex = 37;
            this.userDinLabel.Text = "登记号码";
            // 
            // userDinComboBox
            // 
            this.userDinComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userDinComboBox.FormattingEnabled = true;
            this.userDinComboBox.Location = new System.Drawing.Point(94, 82);
            this.userDinComboBox.Name = "userDinComboBox";
            this.userDinComboBox.Size = new System.Drawing.Size(100, 20);
            this.userDinComboBox.TabIndex = 38;
            this.userDinComboBox.Tag = "DIN";
            // 
            // cardNoLabel
            // 
            this.cardNoLabel.AutoSize = true;
            this.cardNoLabel.Location = new System.Drawing.Point(3, 111);
            this.cardNoLabel.Name = "cardNoLabel";
            this.cardNoLabel.Size = new System.Drawing.Size(53, 12);
            this.cardNoLabel.TabIndex = 37;
            this.cardNoLabel.Text = "卡片号码";
            // 
            // ruleLabel
            // 
            this.ruleLabel.AutoSize = true;
            this.ruleLabel.Location = new System.Drawing.Point(3, 137);
            this.ruleLabel.Name = "ruleLabel";
            this.ruleLabel.Size = new System.Drawing.Size(53, 12);
            this.ruleLabel.TabIndex = 37;
            this.ruleLabel.Text = "考勤制度";
            // 
            // weekendComboBox
            // 
            this.weekendComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.weekendComboBox.FormattingEnabled = true;
            this.weekendComboBox.Location = new System.Drawing.Point(94, 186);
            this.weekendComboBox.Name = "weekendComboBox";
            this.weekendComboBox.Size = new System.Drawing.Size(100, 20);
            this.weekendComboBox.TabIndex = 38;
            this.weekendComboBox.Tag = "DefaultWeekend";
            // 
            // attIdLabel
            // 
            this.attIdLabel.AutoSize = true;
            this.attIdLabel.Location = new System.Drawing.Point(3, 163);
            this.attIdLabel.Name = "attIdLabel";
            this.attIdLabel.Size = new System.Drawing.Size(53, 12);
            this.attIdLabel.TabIndex = 37;
            this.attIdLabel.Text = "默认考勤";
            // 
            // weekendLabel
            // 
            this.weekendLabel.AutoSize = true;
            this.weekendLabel.Location = new System.Drawing.Point(3, 189);
            this.weekendLabel.Name = "weekendLabel";
            this.weekendLabel.Size = new System.Drawing.Size(53, 12);
            this.weekendLabel.TabIndex = 37;
            this.weekendLabel.Text = "默认公休";
            // 
            // attIdComboBox
            // 
            this.attIdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.attIdComboBox.FormattingEnabled = true;
            this.attIdComboBox.Location = new System.Drawing.Point(94, 160);
            this.attIdComboBox.Name = "attIdComboBox";
            this.attIdComboBox.Size = new System.Drawing.Size(100, 20);
            this.attIdComboBox.TabIndex = 38;
            this.attIdComboBox.Tag = "DefaultAttTypeValue";
            // 
            // ruleComboBox
            // 
            this.ruleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ruleComboBox.FormattingEnabled = true;
            this.ruleComboBox.Location = new System.Drawing.Point(94, 134);
            this.ruleComboBox.Name = "ruleComboBox";
            this.ruleComboBox.Size = new System.Drawing.Size(100, 20);
            this.ruleComboBox.TabIndex = 38;
            this.ruleComboBox.Tag = "AttRule";
            // 
            // cardNoComboBox
            // 
            this.cardNoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cardNoComboBox.FormattingEnabled = true;
            this.cardNoComboBox.Location = new System.Drawing.Point(94, 108);
            this.cardNoComboBox.Name = "cardNoComboBox";
            this.cardNoComboBox.Size = new System.Drawing.Size(100, 20);
            this.cardNoComboBox.TabIndex = 38;
            this.cardNoComboBox.Tag = "CardNumber";
            // 
            // idNoLabel
            // 
            this.idNoLabel.AutoSize = true;
            this.idNoLabel.Location = new System.Drawing.Point(276, 111);
            this.idNoLabel.Name = "idNoLabel";
            this.idNoLabel.Size = new System.Drawing.Size(41, 12);
            this.idNoLabel.TabIndex = 37;
            this.idNoLabel.Text = "证件号";
            // 
            // phoneLabel
            // 
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(276, 137);
            this.phoneLabel.Name = "phoneLabel";
            this.phoneLabel.Size = new System.Drawing.Size(53, 12);
            this.phoneLabel.TabIndex = 37;
            this.phoneLabel.Text = "联系电话";
            // 
            // registerLabel
            // 
            this.registerLabel.AutoSize = true;
            this.registerLabel.Location = new System.Drawing.Point(276, 33);
            this.registerLabel.Name = "registerLabel";
            this.registerLabel.Size = new System.Drawing.Size(53, 12);
            this.registerLabel.TabIndex = 37;
            this.registerLabel.Text = "入职日期";
            // 
            // addressComboBox
            // 
            this.addressComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addressComboBox.FormattingEnabled = true;
            this.addressComboBox.Location = new System.Drawing.Point(365, 186);
            this.addressComboBox.Name = "addressComboBox";
            this.addressComboBox.Size = new System.Drawing.Size(100, 20);
            this.addressComboBox.TabIndex = 38;
            this.addressComboBox.Tag = "Address";
            // 
            // birthdayComboBox
            // 
            this.birthdayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.birthdayComboBox.FormattingEnabled = true;
            this.birthdayComboBox.Location = new System.Drawing.Point(365, 82);
            this.birthdayComboBox.Name = "birthdayComboBox";
            this.birthdayComboBox.Size = new System.Drawing.Size(100, 20);
            this.birthdayComboBox.TabIndex = 38;
            this.birthdayComboBox.Tag = "Birthday";
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(276, 163);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(35, 12);
            this.emailLabel.TabIndex = 37;
            this.emailLabel.Text = "Email";
            // 
            // userTitleLabel
            // 
            this.userTitleLabel.AutoSize = true;
            this.userTitleLabel.Location = new System.Drawing.Point(276, 59);
            this.userTitleLabel.Name = "userTitleLabel";
            this.userTitleLabel.Size = new System.Drawing.Size(29, 12);
            this.userTitleLabel.TabIndex = 37;
            this.userTitleLabel.Text = "职务";
            // 
            // addressLabel
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(276, 189);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(53, 12);
            this.addressLabel.TabIndex = 37;
            this.addressLabel.Text = "家庭住址";
            // 
            // birthdayLabel
            // 
            this.birthdayLabel.AutoSize = true;
            this.birthdayLabel.Location = new System.Drawing.Point(276, 85);
            this.birthdayLabel.Name = "birthdayLabel";
            this.birthdayLabel.Size = new System.Drawing.Size(53, 12);
            this.birthdayLabel.TabIndex = 37;
            this.birthdayLabel.Text = "出生日期";
            // 
            // emailComboBox
            // 
            this.emailComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.emailComboBox.FormattingEnabled = true;
            this.emailComboBox.Location = new System.Drawing.Point(365, 160);
            this.emailComboBox.Name = "emailComboBox";
            this.emailComboBox.Size = new System.Drawing.Size(100, 20);
            this.emailComboBox.TabIndex = 38;
            this.emailComboBox.Tag = "Email";
            // 
            // titleComboBox
            // 
            this.titleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.titleComboBox.FormattingEnabled = true;
            this.titleComboBox.Location = new System.Drawing.Point(365, 56);
            this.titleComboBox.Name = "titleComboBox";
            this.titleComboBox.Size = new System.Drawing.Size(100, 20);
            this.titleComboBox.TabIndex = 38;
            this.titleComboBox.Tag = "Title";
            // 
            // phoneComboBox
            // 
            this.phoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.phoneComboBox.FormattingEnabled = true;
            this.phoneComboBox.Location = new System.Drawing.Point(365, 134);
            this.phoneComboBox.Name = "phoneComboBox";
            this.phoneComboBox.Size = new System.Drawing.Size(100, 20);
            this.phoneComboBox.TabIndex = 38;
            this.phoneComboBox.Tag = "Phone";
            // 
            // idNoComboBox
            // 
            this.idNoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.idNoComboBox.FormattingEnabled = true;
            this.idNoComboBox.Location = new System.Drawing.Point(365, 108);
            this.idNoComboBox.Name = "idNoComboBox";
            this.idNoComboBox.Size = new System.Drawing.Size(100, 20);
            this.idNoComboBox.TabIndex = 38;
            this.idNoComboBox.Tag = "IDNumber";
            // 
            // registerComboBox
            // 
            this.registerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registerComboBox.FormattingEnabled = true;
            this.registerComboBox.Location = new System.Drawing.Point(365, 30);
            this.registerComboBox.Name = "registerComboBox";
            this.registerComboBox.Size = new System.Drawing.Size(100, 20);
            this.registerComboBox.TabIndex = 38;
            this.registerComboBox.Tag = "RegisterDate";
            // 
            // sexComboBox
            // 
            this.sexComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sexComboBox.FormattingEnabled = true;
            this.sexComboBox.Location = new System.Drawing.Point(365, 4);
            this.sexComboBox.Name = "sexComboBox";
            this.sexComboBox.Size = new System.Drawing.Size(100, 20);
            this.sexComboBox.TabIndex = 38;
            this.sexComboBox.Tag = "Sex";
            // 
            // sexLabel
            // 
            this.sexLabel.AutoSize = true;
            this.sexLabel.ForeColor = System.Drawing.Color.Blue;
            this.sexLabel.Location = new System.Drawing.Point(276, 7);
            this.sexLabel.Name = "sexLabel";
            this.sexLabel.Size = new System.Drawing.Size(29, 12);
            this.sexLabel.TabIndex = 37;
            this.sexLabel.Text = "性别";
            // 
            // containerPanel
            // 
            this.containerPanel.Controls.Add(this.deptLabel);
            this.containerPanel.Controls.Add(this.cardNoLabel);
            this.containerPanel.Controls.Add(this.idNoLabel);
            this.containerPanel.Controls.Add(this.sexLabel);
            this.containerPanel.Controls.Add(this.ruleLabel);
            this.containerPanel.Controls.Add(this.sexComboBox);
            this.containerPanel.Controls.Add(this.phoneLabel);
            this.containerPanel.Controls.Add(this.deptComboBox);
            this.containerPanel.Controls.Add(this.usernameLabel);
            this.containerPanel.Controls.Add(this.registerComboBox);
            this.containerPanel.Controls.Add(this.registerLabel);
            this.containerPanel.Controls.Add(this.usernameComboBox);
            this.containerPanel.Controls.Add(this.weekendComboBox);
            this.containerPanel.Controls.Add(this.idNoComboBox);
            this.containerPanel.Controls.Add(this.addressComboBox);
            this.containerPanel.Controls.Add(this.cardNoComboBox);
            this.containerPanel.Controls.Add(this.userDinComboBox);
            this.containerPanel.Controls.Add(this.phoneComboBox);
            this.containerPanel.Controls.Add(this.birthdayComboBox);
            this.containerPanel.Controls.Add(this.ruleComboBox);
            this.containerPanel.Controls.Add(this.attIdLabel);
            this.containerPanel.Controls.Add(this.titleComboBox);
            this.containerPanel.Controls.Add(this.emailLabel);
            this.containerPanel.Controls.Add(this.userPinComboBox);
            this.containerPanel.Controls.Add(this.userPinLabel);
            this.containerPanel.Controls.Add(this.emailComboBox);
            this.containerPanel.Controls.Add(this.userTitleLabel);
            this.containerPanel.Controls.Add(this.attIdComboBox);
            this.containerPanel.Controls.Add(this.weekendLabel);
            this.containerPanel.Controls.Add(this.birthdayLabel);
            this.containerPanel.Controls.Add(this.addressLabel);
            this.containerPanel.Controls.Add(this.userDinLabel);
            this.containerPanel.Location = new System.Drawing.Point(53, 103);
            this.containerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(517, 218);
            this.containerPanel.TabIndex = 39;
            // 
            // ImportUsersDataSecond
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.containerPanel);
            this.Controls.Add(this.tipsLabel);
            this.Name = "ImportUsersDataSecond";
            this.Controls.SetChildIndex(this.tipsLabel, 0);
            this.Controls.SetChildIndex(this.containerPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.titlePictureBox)).EndInit();
            this.containerPanel.ResumeLayout(false);
            this.containerPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label tipsLabel;
        private System.Windows.Forms.Label deptLabel;
        private System.Windows.Forms.ComboBox deptComboBox;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.ComboBox usernameComboBox;
        private System.Windows.Forms.Label userPinLabel;
        private System.Windows.Forms.ComboBox userPinComboBox;
        private System.Windows.Forms.Label userDinLabel;
        private System.Windows.Forms.ComboBox userDinComboBox;
        private System.Windows.Forms.Label cardNoLabel;
        private System.Windows.Forms.Label ruleLabel;
        private System.Windows.Forms.ComboBox weekendComboBox;
        private System.Windows.Forms.Label attIdLabel;
        private System.Windows.Forms.Label weekendLabel;
        private System.Windows.Forms.ComboBox attIdComboBox;
        private System.Windows.Forms.ComboBox ruleComboBox;
        private System.Windows.Forms.ComboBox cardNoComboBox;
        private System.Windows.Forms.Label idNoLabel;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.Label registerLabel;
        private System.Windows.Forms.ComboBox addressComboBox;
        private System.Windows.Forms.ComboBox birthdayComboBox;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.Label userTitleLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label birthdayLabel;
        private System.Windows.Forms.ComboBox emailComboBox;
        private System.Windows.Forms.ComboBox titleComboBox;
        private System.Windows.Forms.ComboBox phoneComboBox;
        private System.Windows.Forms.ComboBox idNoComboBox;
        private System.Windows.Forms.ComboBox registerComboBox;
        private System.Windows.Forms.ComboBox sexComboBox;
        private System.Windows.Forms.Label sexLabel;
        private System.Windows.Forms.Panel containerPanel;
    }
}
