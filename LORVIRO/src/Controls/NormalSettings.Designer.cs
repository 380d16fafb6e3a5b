namespace LORVIRO.Controls
{
	public class NormalSettings : global::System.Windows.Forms.UserControl
	{
		private const int DefaultUserCardPerPageValue = 8;

		private global::System.Windows.Forms.GroupBox umsGroupBox;

		private global::System.Windows.Forms.RadioButton showShiftInUserCardRadioButton;

		private global::System.Windows.Forms.RadioButton showAttRecordInUserCardRadioButton;

		private global::System.Windows.Forms.GroupBox userCardGroupBox;

		private global::System.Windows.Forms.RadioButton userListViewRadioButton;

		private global::System.Windows.Forms.RadioButton userCardViewRadioButton;

		private global::System.Windows.Forms.Label cardNumLabel;

		private global::System.Windows.Forms.NumericUpDown userCardPerPageNumericUpDown;

		private global::System.Windows.Forms.CheckBox autoUserCardPerPageCheckBox;

		private global::System.Windows.Forms.TabControl NormalSettingTabControl;

		private global::System.Windows.Forms.TabPage normalTabPage;

		private global::System.Windows.Forms.TabPage advacedTabPage;

		private global::System.Windows.Forms.TabPage softTabPage;

		private global::System.Windows.Forms.GroupBox reportsGroupBox;

		private global::System.Windows.Forms.GroupBox sysDeleteGroupBox;

		private global::System.Windows.Forms.Label monthLabel;

		private global::System.Windows.Forms.NumericUpDown allowDeleteMonthNumericUpDown;

		private global::System.Windows.Forms.Label allowDeleteLabel;

		private global::System.Windows.Forms.NumericUpDown reportRecordNumericUpDown;

		private global::System.Windows.Forms.Label reportsRecordCountLabel;

		private global::System.Windows.Forms.NumericUpDown userNumericUpDown;

		private global::System.Windows.Forms.Label userCountLabel;

		private global::System.Windows.Forms.GroupBox imageGroupBox;

		private global::System.Windows.Forms.CheckBox sysReplaceSdCheckBox;

		private global::System.Windows.Forms.CheckBox sDreplaceSysCheckBox;

		private global::System.Windows.Forms.CheckBox replaceCheckBox;

		private global::System.Windows.Forms.Label label2;

		private global::System.Windows.Forms.Label pictureSizesLabel;

		private global::System.Windows.Forms.NumericUpDown userImageFileMaxSizeNumericUpDown;

		private global::System.Windows.Forms.CheckBox saveDateCheckBox;

		private global::System.Windows.Forms.CheckBox settingDefaultUserSettingsCheckBox;

		private global::System.Windows.Forms.Button restoreNormalButton;

		private global::System.Windows.Forms.Button restoreAadvancedButton;

		private global::System.Windows.Forms.Panel connectorPanel;

		private global::System.Windows.Forms.RadioButton ocxRadioButton;

		private global::System.Windows.Forms.RadioButton zdRadioButton;

		private global::System.Windows.Forms.Button dbButton;

		private global::System.Windows.Forms.CheckBox chk_UserEnroll;

		private global::System.Windows.Forms.GroupBox groupBox1;

		private global::System.Windows.Forms.NumericUpDown p2pServerPortNumericUpDown;

		private global::System.Windows.Forms.Label p2pServerPortLabel;

		private global::System.Windows.Forms.Label p2pServerIpLabel;

		private global::System.Windows.Forms.CheckBox hexCardNoCheckBox;

		private global::System.Windows.Forms.ComboBox p2pServerIpComboBox;

		private global::System.Windows.Forms.Label p2pResultCacheLabel;

		private global::System.Windows.Forms.CheckBox p2pResultCacheCheckBox;

		private global::LORVIRO.Entity.SysSettings SysSetting = global::LORVIRO.Entity.SysSettings.Instance;

		private global::LORVIRO.Entity.UserSettings USetting = global::LORVIRO.Entity.UserSettings.Instance;

		private global::System.ComponentModel.IContainer components = null;

		private bool loadingSettings;

		public NormalSettings()
		{
			this.InitializeComponent();
			this.Translate();
		}

		protected void Translate()
		{
			this.umsGroupBox.Text = Res.Labels.UserManagementTooltipText;
			this.userCardGroupBox.Text = Res.Labels.UserCards;
			this.autoUserCardPerPageCheckBox.Text = Res.Labels.Auto;
			this.allowDeleteLabel.Text = Res.Labels.AllowDeleteMonth;
			this.monthLabel.Text = Res.Labels.Month;
			this.sysDeleteGroupBox.Text = Res.Labels.DbMaintenance;
			this.chk_UserEnroll.Text = Res.Labels.EmptyEnroll;
			this.pictureSizesLabel.Text = Res.Labels.PictureSizes;
			this.cardNumLabel.Text = Res.Labels.CardNum;
			this.showAttRecordInUserCardRadioButton.Text = Res.Labels.ShowAttendance;
			this.showShiftInUserCardRadioButton.Text = Res.Labels.ShowShift;
			this.userCardViewRadioButton.Text = Res.Labels.ShowCard;
			this.userListViewRadioButton.Text = Res.Labels.ShowUserList;
			this.replaceCheckBox.Text = Res.Labels.ImportCompletImage;
			this.sDreplaceSysCheckBox.Text = Res.Labels.CardReplaceSysImage;
			this.sysReplaceSdCheckBox.Text = Res.Labels.SysReplaceCardImage;
			this.imageGroupBox.Text = Res.Labels.ImageManage;
			this.normalTabPage.Text = Res.Labels.Normal;
			this.softTabPage.Text = Res.Labels.Program;
			this.advacedTabPage.Text = Res.Labels.AdvancedOption;
			this.reportsGroupBox.Text = Res.Labels.Report;
			this.reportsRecordCountLabel.Text = Res.Labels.ItemPerPage;
			this.userCountLabel.Text = Res.Labels.UserPerPage;
			this.saveDateCheckBox.Text = Res.Labels.SaveDateTime;
			this.settingDefaultUserSettingsCheckBox.Text = Res.Labels.NormalSettings;
			this.restoreNormalButton.Text = Res.Labels.ResetNormal;
			this.restoreAadvancedButton.Text = Res.Labels.ResetAdvanced;
			this.dbButton.Text = Res.Labels.SourceDatabase;
			this.p2pServerIpLabel.Text = Res.Labels.Server;
			this.p2pServerPortLabel.Text = Res.Labels.Port;
			this.p2pResultCacheCheckBox.Text = Res.Labels.Enable;
		}

		private void NormalSettings_Load(object sender, global::System.EventArgs e)
		{
			this.loadingSettings = true;
			this.reportRecordNumericUpDown.Value = (decimal)LORVIRO.Entity.UserSettings.Instance.RepotsRecordCount;
			this.userNumericUpDown.Value = (decimal)LORVIRO.Entity.UserSettings.Instance.UserPerPageCount;
			this.saveDateCheckBox.Checked = (LORVIRO.Entity.UserSettings.Instance.FromDay != LORVIRO.Att.Date.MinDateValue);
			this.loadingSettings = false;
		}

		public void BindNormalSettings()
		{
			if (!this.USetting.UserListView && !this.USetting.UserCardView)
			{
				this.USetting.UserCardView = true;
			}
			if (!this.USetting.ShowAttRecordInUserCard && !this.USetting.ShowShifInUserCard)
			{
				this.USetting.ShowAttRecordInUserCard = true;
			}
			this.userCardViewRadioButton.Checked = this.USetting.UserCardView;
			this.userListViewRadioButton.Checked = this.USetting.UserListView;
			this.showAttRecordInUserCardRadioButton.Checked = this.USetting.ShowAttRecordInUserCard;
			this.showShiftInUserCardRadioButton.Checked = this.USetting.ShowShifInUserCard;
			this.userImageFileMaxSizeNumericUpDown.Value = (decimal)(this.USetting.MaxUserPictureSize / 1024);
			this.chk_UserEnroll.Checked = this.USetting.IsWriteUserWithNoEnroll;
			this.userCardGroupBox.Enabled = this.userCardViewRadioButton.Checked;
			if (this.USetting.UserCardPerPage == 0)
			{
				this.autoUserCardPerPageCheckBox.Checked = true;
				this.userCardPerPageNumericUpDown.Enabled = false;
				this.userCardPerPageNumericUpDown.Value = new decimal(8);
			}
			else
			{
				this.autoUserCardPerPageCheckBox.Checked = false;
				this.userCardPerPageNumericUpDown.Enabled = true;
				this.userCardPerPageNumericUpDown.Value = (decimal)this.USetting.UserCardPerPage;
			}
			this.allowDeleteMonthNumericUpDown.Value = (decimal)(this.SysSetting.DeleteDateBefore / LORVIRO.Att.Date.DeleteDateBeforePerMonth);
			this.sDreplaceSysCheckBox.Checked = this.SysSetting.SdReplaceSys;
			this.sysReplaceSdCheckBox.Checked = this.SysSetting.SysReplaceSd;
			this.replaceCheckBox.Checked = this.SysSetting.ImageCompleted;
			this.hexCardNoCheckBox.Checked = this.SysSetting.HexCardNo;
			this.zdRadioButton.Checked = (this.SysSetting.ConnectorType == 0);
			this.ocxRadioButton.Checked = (this.SysSetting.ConnectorType == 1);
			this.zdRadioButton.CheckedChanged += new global::System.EventHandler(this.zdRadioButton_CheckedChanged);
			this.p2pServerPortNumericUpDown.Value = (decimal)this.SysSetting.P2pServerPort;
			this.p2pResultCacheCheckBox.Checked = this.SysSetting.P2pResultCache;
			bool flag = false;
			for (int i = 0; i < this.p2pServerIpComboBox.Items.Count; i++)
			{
				if (this.p2pServerIpComboBox.Items[i].ToString().Equals(this.SysSetting.P2pServerIpAddress))
				{
					this.p2pServerIpComboBox.SelectedIndex = i;
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				this.p2pServerIpComboBox.Items.Insert(0, this.SysSetting.P2pServerIpAddress);
				this.p2pServerIpComboBox.SelectedIndex = 0;
			}
		}

		private void UserViewRadioButton_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.USetting.UserCardView = this.userCardViewRadioButton.Checked;
			this.USetting.UserListView = this.userListViewRadioButton.Checked;
			this.userCardGroupBox.Enabled = this.userCardViewRadioButton.Checked;
		}

		private void UserCardRadioButton_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.USetting.ShowAttRecordInUserCard = this.showAttRecordInUserCardRadioButton.Checked;
			this.USetting.ShowShifInUserCard = this.showShiftInUserCardRadioButton.Checked;
		}

		private void userImageFileMaxSizeNumericUpDown_ValueChanged(object sender, global::System.EventArgs e)
		{
			this.USetting.MaxUserPictureSize = (int)(1024m * this.userImageFileMaxSizeNumericUpDown.Value);
		}

		private void autoUserCardPerPageCheckBox_CheckedChanged(object sender, global::System.EventArgs e)
		{
			bool @checked = this.autoUserCardPerPageCheckBox.Checked;
			this.userCardPerPageNumericUpDown.Enabled = !@checked;
			int num = (int)this.userCardPerPageNumericUpDown.Value;
			if (@checked)
			{
				num = 0;
			}
			else
			{
				if (num < 0)
				{
					num = 8;
				}
				this.userCardPerPageNumericUpDown.Value = (decimal)num;
			}
			this.USetting.UserCardPerPage = num;
		}

		private void userCardPerPageNumericUpDown_ValueChanged(object sender, global::System.EventArgs e)
		{
			this.USetting.UserCardPerPage = (int)this.userCardPerPageNumericUpDown.Value;
		}

		private void allowDeleteMonthNumericUpDown_ValueChanged(object sender, global::System.EventArgs e)
		{
			int num = (int)this.allowDeleteMonthNumericUpDown.Value;
			int num2 = num * LORVIRO.Att.Date.DeleteDateBeforePerMonth;
			this.SysSetting.DeleteDateBefore = num2;
			this.SysSetting.Save();
		}

		private void replaceCheckBox_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.SysSetting.ImageCompleted = this.replaceCheckBox.Checked;
			this.SysSetting.Save();
		}

		private void sDreplaceSysCheckBox_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.SysSetting.SdReplaceSys = this.sDreplaceSysCheckBox.Checked;
			if (this.sDreplaceSysCheckBox.Checked)
			{
				this.sysReplaceSdCheckBox.Checked = !this.sDreplaceSysCheckBox.Checked;
			}
			this.SysSetting.Save();
		}

		private void sysReplaceSdCheckBox_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.SysSetting.SysReplaceSd = this.sysReplaceSdCheckBox.Checked;
			if (this.sysReplaceSdCheckBox.Checked)
			{
				this.sDreplaceSysCheckBox.Checked = !this.sysReplaceSdCheckBox.Checked;
			}
			this.SysSetting.Save();
		}

		private void UserSetting_Changed(object sender, global::System.EventArgs e)
		{
			if (this.loadingSettings)
			{
				return;
			}
			if (!this.autoUserCardPerPageCheckBox.Checked)
			{
				this.USetting.UserCardPerPage = (int)this.userCardPerPageNumericUpDown.Value;
			}
			this.USetting.UserPerPageCount = (int)this.userNumericUpDown.Value;
			this.USetting.RepotsRecordCount = (int)this.reportRecordNumericUpDown.Value;
			this.USetting.MaxUserPictureSize = (int)(1024m * this.userImageFileMaxSizeNumericUpDown.Value);
			this.USetting.FromDay = (this.saveDateCheckBox.Checked ? global::System.DateTime.Now : LORVIRO.Att.Date.MinDateValue);
			this.USetting.ToDay = (this.saveDateCheckBox.Checked ? global::System.DateTime.Now : LORVIRO.Att.Date.MinDateValue);
		}

		private void settingDefaultUserSettingsCheckBox_CheckedChanged(object sender, global::System.EventArgs e)
		{
			LORVIRO.DAL.Parameter.IsSetDefaultUserSetting = this.settingDefaultUserSettingsCheckBox.Checked;
			if (this.settingDefaultUserSettingsCheckBox.Checked)
			{
				this.connectorPanel.Visible = true;
			}
		}

		private void restoreNormalButton_Click(object sender, global::System.EventArgs e)
		{
			if (Utils.ShowMessage(Res.Messages.DefaultSettings, global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Asterisk).Equals(global::System.Windows.Forms.DialogResult.Yes))
			{
				this.SysSetting.UseAdmin = false;
				this.SysSetting.CheckForHideNextTime = false;
				this.SysSetting.Save();
				LORVIRO.Entity.UserSettings.Instance.ReSetDefualtValue();
			}
		}

		private void restoreAadvancedButton_Click(object sender, global::System.EventArgs e)
		{
			this.SysSetting.DeleteDateBefore = 3 * LORVIRO.Att.Date.DeleteDateBeforePerMonth;
			this.SysSetting.ImageCompleted = true;
			this.SysSetting.SdReplaceSys = false;
			this.SysSetting.SysReplaceSd = false;
			this.SysSetting.Save();
			this.BindNormalSettings();
			this.connectorPanel.Visible = true;
		}

		private void zdRadioButton_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.SysSetting.ConnectorType = (this.zdRadioButton.Checked ? 0 : 1);
			this.SysSetting.Save();
			LORVIRO.Entity.Device.SetOperateDevice(null);
		}

		private void dbButton_Click(object sender, global::System.EventArgs e)
		{
			LORVIRO.SysForms.BackupDatabaseForm backupDatabaseForm = new LORVIRO.SysForms.BackupDatabaseForm();
			backupDatabaseForm.ShowDialog(this);
		}

		private void chk_UserEnroll_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.USetting.IsWriteUserWithNoEnroll = this.chk_UserEnroll.Checked;
		}

		private void p2pServerPortNumericUpDown_ValueChanged(object sender, global::System.EventArgs e)
		{
			this.SysSetting.P2pServerPort = (int)this.p2pServerPortNumericUpDown.Value;
			this.SysSetting.Save();
			Riss.Devices.P2pUtils.SetP2pServerPort(LORVIRO.Entity.SysSettings.Instance.P2pServerPort);
		}

		private void hexCardNoCheckBox_CheckedChanged(object sender, global::System.EventArgs e)
		{
			this.SysSetting.HexCardNo = this.hexCardNoCheckBox.Checked;
			this.SysSetting.Save();
		}

		private void p2pServerIpComboBox_Leave(object sender, global::System.EventArgs e)
		{
			this.SaveP2pServerIpSettings();
		}

		private void SaveP2pServerIpSettings()
		{
			if (this.SysSetting.P2pServerIpAddress != this.p2pServerIpComboBox.Text)
			{
				this.SysSetting.P2pServerIpAddress = this.p2pServerIpComboBox.Text;
				this.SysSetting.Save();
				Riss.Devices.P2pUtils.SetP2pServerIpAddress(LORVIRO.Entity.SysSettings.Instance.P2pServerIpAddress);
			}
		}

		public void SaveSettings()
		{
			this.SaveP2pServerIpSettings();
		}

		private void p2pResultCacheCheckBox_CheckedChanged(object sender, global::System.EventArgs e)
		{
			if (this.SysSetting.P2pResultCache != this.p2pResultCacheCheckBox.Checked)
			{
				this.SysSetting.P2pResultCache = this.p2pResultCacheCheckBox.Checked;
				this.SysSetting.Save();
				Riss.Devices.P2pUtils.SetP2pResultCache(this.SysSetting.P2pResultCache);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.umsGroupBox = new global::System.Windows.Forms.GroupBox();
			this.chk_UserEnroll = new global::System.Windows.Forms.CheckBox();
			this.userListViewRadioButton = new global::System.Windows.Forms.RadioButton();
			this.userNumericUpDown = new global::System.Windows.Forms.NumericUpDown();
			this.userCardViewRadioButton = new global::System.Windows.Forms.RadioButton();
			this.userCountLabel = new global::System.Windows.Forms.Label();
			this.userCardGroupBox = new global::System.Windows.Forms.GroupBox();
			this.hexCardNoCheckBox = new global::System.Windows.Forms.CheckBox();
			this.label2 = new global::System.Windows.Forms.Label();
			this.pictureSizesLabel = new global::System.Windows.Forms.Label();
			this.userImageFileMaxSizeNumericUpDown = new global::System.Windows.Forms.NumericUpDown();
			this.autoUserCardPerPageCheckBox = new global::System.Windows.Forms.CheckBox();
			this.cardNumLabel = new global::System.Windows.Forms.Label();
			this.userCardPerPageNumericUpDown = new global::System.Windows.Forms.NumericUpDown();
			this.showAttRecordInUserCardRadioButton = new global::System.Windows.Forms.RadioButton();
			this.showShiftInUserCardRadioButton = new global::System.Windows.Forms.RadioButton();
			this.NormalSettingTabControl = new global::System.Windows.Forms.TabControl();
			this.normalTabPage = new global::System.Windows.Forms.TabPage();
			this.reportsGroupBox = new global::System.Windows.Forms.GroupBox();
			this.saveDateCheckBox = new global::System.Windows.Forms.CheckBox();
			this.reportRecordNumericUpDown = new global::System.Windows.Forms.NumericUpDown();
			this.reportsRecordCountLabel = new global::System.Windows.Forms.Label();
			this.softTabPage = new global::System.Windows.Forms.TabPage();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.p2pServerIpComboBox = new global::System.Windows.Forms.ComboBox();
			this.p2pServerPortNumericUpDown = new global::System.Windows.Forms.NumericUpDown();
			this.p2pServerPortLabel = new global::System.Windows.Forms.Label();
			this.p2pServerIpLabel = new global::System.Windows.Forms.Label();
			this.imageGroupBox = new global::System.Windows.Forms.GroupBox();
			this.sysReplaceSdCheckBox = new global::System.Windows.Forms.CheckBox();
			this.sDreplaceSysCheckBox = new global::System.Windows.Forms.CheckBox();
			this.replaceCheckBox = new global::System.Windows.Forms.CheckBox();
			this.sysDeleteGroupBox = new global::System.Windows.Forms.GroupBox();
			this.monthLabel = new global::System.Windows.Forms.Label();
			this.allowDeleteMonthNumericUpDown = new global::System.Windows.Forms.NumericUpDown();
			this.allowDeleteLabel = new global::System.Windows.Forms.Label();
			this.advacedTabPage = new global::System.Windows.Forms.TabPage();
			this.dbButton = new global::System.Windows.Forms.Button();
			this.connectorPanel = new global::System.Windows.Forms.Panel();
			this.ocxRadioButton = new global::System.Windows.Forms.RadioButton();
			this.zdRadioButton = new global::System.Windows.Forms.RadioButton();
			this.restoreAadvancedButton = new global::System.Windows.Forms.Button();
			this.restoreNormalButton = new global::System.Windows.Forms.Button();
			this.settingDefaultUserSettingsCheckBox = new global::System.Windows.Forms.CheckBox();
			this.p2pResultCacheLabel = new global::System.Windows.Forms.Label();
			this.p2pResultCacheCheckBox = new global::System.Windows.Forms.CheckBox();
			this.umsGroupBox.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.userNumericUpDown).BeginInit();
			this.userCardGroupBox.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.userImageFileMaxSizeNumericUpDown).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.userCardPerPageNumericUpDown).BeginInit();
			this.NormalSettingTabControl.SuspendLayout();
			this.normalTabPage.SuspendLayout();
			this.reportsGroupBox.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.reportRecordNumericUpDown).BeginInit();
			this.softTabPage.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.p2pServerPortNumericUpDown).BeginInit();
			this.imageGroupBox.SuspendLayout();
			this.sysDeleteGroupBox.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.allowDeleteMonthNumericUpDown).BeginInit();
			this.advacedTabPage.SuspendLayout();
			this.connectorPanel.SuspendLayout();
			base.SuspendLayout();
			this.umsGroupBox.Controls.Add(this.chk_UserEnroll);
			this.umsGroupBox.Controls.Add(this.userListViewRadioButton);
			this.umsGroupBox.Controls.Add(this.userNumericUpDown);
			this.umsGroupBox.Controls.Add(this.userCardViewRadioButton);
			this.umsGroupBox.Controls.Add(this.userCountLabel);
			this.umsGroupBox.Controls.Add(this.userCardGroupBox);
			this.umsGroupBox.Location = new global::System.Drawing.Point(6, 7);
			this.umsGroupBox.Name = "umsGroupBox";
			this.umsGroupBox.Size = new global::System.Drawing.Size(445, 165);
			this.umsGroupBox.TabIndex = 0;
			this.umsGroupBox.TabStop = false;
			this.umsGroupBox.Text = "人员管理";
			this.chk_UserEnroll.AutoSize = true;
			this.chk_UserEnroll.Location = new global::System.Drawing.Point(227, 20);
			this.chk_UserEnroll.Name = "chk_UserEnroll";
			this.chk_UserEnroll.Size = new global::System.Drawing.Size(182, 17);
			this.chk_UserEnroll.TabIndex = 4;
			this.chk_UserEnroll.Text = "同时写入没有登记信息的用户";
			this.chk_UserEnroll.UseVisualStyleBackColor = true;
			this.chk_UserEnroll.CheckedChanged += new global::System.EventHandler(this.chk_UserEnroll_CheckedChanged);
			this.userListViewRadioButton.AutoSize = true;
			this.userListViewRadioButton.Location = new global::System.Drawing.Point(12, 46);
			this.userListViewRadioButton.Name = "userListViewRadioButton";
			this.userListViewRadioButton.Size = new global::System.Drawing.Size(97, 17);
			this.userListViewRadioButton.TabIndex = 2;
			this.userListViewRadioButton.TabStop = true;
			this.userListViewRadioButton.Text = "显示人员列表";
			this.userListViewRadioButton.UseVisualStyleBackColor = true;
			this.userListViewRadioButton.CheckedChanged += new global::System.EventHandler(this.UserViewRadioButton_CheckedChanged);
			this.userNumericUpDown.Location = new global::System.Drawing.Point(358, 43);
			this.userNumericUpDown.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.userNumericUpDown.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.userNumericUpDown.Name = "userNumericUpDown";
			this.userNumericUpDown.Size = new global::System.Drawing.Size(43, 20);
			this.userNumericUpDown.TabIndex = 3;
			this.userNumericUpDown.Value = new decimal(new int[]
			{
				36,
				0,
				0,
				0
			});
			this.userNumericUpDown.ValueChanged += new global::System.EventHandler(this.UserSetting_Changed);
			this.userCardViewRadioButton.AutoSize = true;
			this.userCardViewRadioButton.Location = new global::System.Drawing.Point(12, 20);
			this.userCardViewRadioButton.Name = "userCardViewRadioButton";
			this.userCardViewRadioButton.Size = new global::System.Drawing.Size(97, 17);
			this.userCardViewRadioButton.TabIndex = 2;
			this.userCardViewRadioButton.TabStop = true;
			this.userCardViewRadioButton.Text = "显示人员卡片";
			this.userCardViewRadioButton.UseVisualStyleBackColor = true;
			this.userCardViewRadioButton.CheckedChanged += new global::System.EventHandler(this.UserViewRadioButton_CheckedChanged);
			this.userCountLabel.AutoSize = true;
			this.userCountLabel.Location = new global::System.Drawing.Point(227, 48);
			this.userCountLabel.Name = "userCountLabel";
			this.userCountLabel.Size = new global::System.Drawing.Size(79, 13);
			this.userCountLabel.TabIndex = 2;
			this.userCountLabel.Text = "每页显示人员";
			this.userCardGroupBox.Controls.Add(this.hexCardNoCheckBox);
			this.userCardGroupBox.Controls.Add(this.label2);
			this.userCardGroupBox.Controls.Add(this.pictureSizesLabel);
			this.userCardGroupBox.Controls.Add(this.userImageFileMaxSizeNumericUpDown);
			this.userCardGroupBox.Controls.Add(this.autoUserCardPerPageCheckBox);
			this.userCardGroupBox.Controls.Add(this.cardNumLabel);
			this.userCardGroupBox.Controls.Add(this.userCardPerPageNumericUpDown);
			this.userCardGroupBox.Controls.Add(this.showAttRecordInUserCardRadioButton);
			this.userCardGroupBox.Controls.Add(this.showShiftInUserCardRadioButton);
			this.userCardGroupBox.Location = new global::System.Drawing.Point(6, 74);
			this.userCardGroupBox.Name = "userCardGroupBox";
			this.userCardGroupBox.Size = new global::System.Drawing.Size(426, 81);
			this.userCardGroupBox.TabIndex = 1;
			this.userCardGroupBox.TabStop = false;
			this.userCardGroupBox.Text = "人员卡片";
			this.hexCardNoCheckBox.AutoSize = true;
			this.hexCardNoCheckBox.Location = new global::System.Drawing.Point(352, 25);
			this.hexCardNoCheckBox.Name = "hexCardNoCheckBox";
			this.hexCardNoCheckBox.Size = new global::System.Drawing.Size(48, 17);
			this.hexCardNoCheckBox.TabIndex = 33;
			this.hexCardNoCheckBox.Text = "HEX";
			this.hexCardNoCheckBox.UseVisualStyleBackColor = true;
			this.hexCardNoCheckBox.CheckedChanged += new global::System.EventHandler(this.hexCardNoCheckBox_CheckedChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(401, 54);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(21, 13);
			this.label2.TabIndex = 32;
			this.label2.Text = "KB";
			this.pictureSizesLabel.AutoSize = true;
			this.pictureSizesLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.pictureSizesLabel.Location = new global::System.Drawing.Point(221, 54);
			this.pictureSizesLabel.Name = "pictureSizesLabel";
			this.pictureSizesLabel.Size = new global::System.Drawing.Size(127, 13);
			this.pictureSizesLabel.TabIndex = 30;
			this.pictureSizesLabel.Text = "限制人员头像文件大小";
			this.userImageFileMaxSizeNumericUpDown.Increment = new decimal(new int[]
			{
				5,
				0,
				0,
				0
			});
			this.userImageFileMaxSizeNumericUpDown.Location = new global::System.Drawing.Point(352, 50);
			this.userImageFileMaxSizeNumericUpDown.Name = "userImageFileMaxSizeNumericUpDown";
			this.userImageFileMaxSizeNumericUpDown.Size = new global::System.Drawing.Size(43, 20);
			this.userImageFileMaxSizeNumericUpDown.TabIndex = 31;
			this.userImageFileMaxSizeNumericUpDown.Value = new decimal(new int[]
			{
				10,
				0,
				0,
				0
			});
			this.userImageFileMaxSizeNumericUpDown.ValueChanged += new global::System.EventHandler(this.UserSetting_Changed);
			this.autoUserCardPerPageCheckBox.AutoSize = true;
			this.autoUserCardPerPageCheckBox.Location = new global::System.Drawing.Point(160, 52);
			this.autoUserCardPerPageCheckBox.Name = "autoUserCardPerPageCheckBox";
			this.autoUserCardPerPageCheckBox.Size = new global::System.Drawing.Size(50, 17);
			this.autoUserCardPerPageCheckBox.TabIndex = 29;
			this.autoUserCardPerPageCheckBox.Text = "自动";
			this.autoUserCardPerPageCheckBox.UseVisualStyleBackColor = true;
			this.autoUserCardPerPageCheckBox.CheckedChanged += new global::System.EventHandler(this.autoUserCardPerPageCheckBox_CheckedChanged);
			this.cardNumLabel.AutoSize = true;
			this.cardNumLabel.Location = new global::System.Drawing.Point(8, 54);
			this.cardNumLabel.Name = "cardNumLabel";
			this.cardNumLabel.Size = new global::System.Drawing.Size(91, 13);
			this.cardNumLabel.TabIndex = 1;
			this.cardNumLabel.Text = "每页显示卡片数";
			this.userCardPerPageNumericUpDown.Location = new global::System.Drawing.Point(107, 50);
			this.userCardPerPageNumericUpDown.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.userCardPerPageNumericUpDown.Name = "userCardPerPageNumericUpDown";
			this.userCardPerPageNumericUpDown.Size = new global::System.Drawing.Size(43, 20);
			this.userCardPerPageNumericUpDown.TabIndex = 28;
			this.userCardPerPageNumericUpDown.Value = new decimal(new int[]
			{
				8,
				0,
				0,
				0
			});
			this.userCardPerPageNumericUpDown.ValueChanged += new global::System.EventHandler(this.UserSetting_Changed);
			this.showAttRecordInUserCardRadioButton.AutoSize = true;
			this.showAttRecordInUserCardRadioButton.Location = new global::System.Drawing.Point(6, 24);
			this.showAttRecordInUserCardRadioButton.Name = "showAttRecordInUserCardRadioButton";
			this.showAttRecordInUserCardRadioButton.Size = new global::System.Drawing.Size(97, 17);
			this.showAttRecordInUserCardRadioButton.TabIndex = 0;
			this.showAttRecordInUserCardRadioButton.TabStop = true;
			this.showAttRecordInUserCardRadioButton.Text = "显示考勤记录";
			this.showAttRecordInUserCardRadioButton.UseVisualStyleBackColor = true;
			this.showAttRecordInUserCardRadioButton.CheckedChanged += new global::System.EventHandler(this.UserCardRadioButton_CheckedChanged);
			this.showShiftInUserCardRadioButton.AutoSize = true;
			this.showShiftInUserCardRadioButton.Location = new global::System.Drawing.Point(219, 24);
			this.showShiftInUserCardRadioButton.Name = "showShiftInUserCardRadioButton";
			this.showShiftInUserCardRadioButton.Size = new global::System.Drawing.Size(73, 17);
			this.showShiftInUserCardRadioButton.TabIndex = 0;
			this.showShiftInUserCardRadioButton.TabStop = true;
			this.showShiftInUserCardRadioButton.Text = "显示班次";
			this.showShiftInUserCardRadioButton.UseVisualStyleBackColor = true;
			this.showShiftInUserCardRadioButton.CheckedChanged += new global::System.EventHandler(this.UserCardRadioButton_CheckedChanged);
			this.NormalSettingTabControl.Controls.Add(this.normalTabPage);
			this.NormalSettingTabControl.Controls.Add(this.softTabPage);
			this.NormalSettingTabControl.Controls.Add(this.advacedTabPage);
			this.NormalSettingTabControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.NormalSettingTabControl.Location = new global::System.Drawing.Point(0, 0);
			this.NormalSettingTabControl.Name = "NormalSettingTabControl";
			this.NormalSettingTabControl.SelectedIndex = 0;
			this.NormalSettingTabControl.Size = new global::System.Drawing.Size(469, 307);
			this.NormalSettingTabControl.TabIndex = 3;
			this.normalTabPage.Controls.Add(this.reportsGroupBox);
			this.normalTabPage.Controls.Add(this.umsGroupBox);
			this.normalTabPage.Location = new global::System.Drawing.Point(4, 22);
			this.normalTabPage.Name = "normalTabPage";
			this.normalTabPage.Padding = new global::System.Windows.Forms.Padding(3);
			this.normalTabPage.Size = new global::System.Drawing.Size(461, 281);
			this.normalTabPage.TabIndex = 0;
			this.normalTabPage.Text = "常规";
			this.normalTabPage.UseVisualStyleBackColor = true;
			this.reportsGroupBox.Controls.Add(this.saveDateCheckBox);
			this.reportsGroupBox.Controls.Add(this.reportRecordNumericUpDown);
			this.reportsGroupBox.Controls.Add(this.reportsRecordCountLabel);
			this.reportsGroupBox.Location = new global::System.Drawing.Point(6, 183);
			this.reportsGroupBox.Name = "reportsGroupBox";
			this.reportsGroupBox.Size = new global::System.Drawing.Size(445, 90);
			this.reportsGroupBox.TabIndex = 1;
			this.reportsGroupBox.TabStop = false;
			this.reportsGroupBox.Text = "报表管理";
			this.saveDateCheckBox.AutoSize = true;
			this.saveDateCheckBox.Location = new global::System.Drawing.Point(12, 57);
			this.saveDateCheckBox.Name = "saveDateCheckBox";
			this.saveDateCheckBox.Size = new global::System.Drawing.Size(122, 17);
			this.saveDateCheckBox.TabIndex = 4;
			this.saveDateCheckBox.Text = "保存报表查询时间";
			this.saveDateCheckBox.UseVisualStyleBackColor = true;
			this.saveDateCheckBox.CheckedChanged += new global::System.EventHandler(this.UserSetting_Changed);
			this.reportRecordNumericUpDown.Location = new global::System.Drawing.Point(113, 25);
			this.reportRecordNumericUpDown.Minimum = new decimal(new int[]
			{
				20,
				0,
				0,
				0
			});
			this.reportRecordNumericUpDown.Name = "reportRecordNumericUpDown";
			this.reportRecordNumericUpDown.Size = new global::System.Drawing.Size(43, 20);
			this.reportRecordNumericUpDown.TabIndex = 1;
			this.reportRecordNumericUpDown.Value = new decimal(new int[]
			{
				36,
				0,
				0,
				0
			});
			this.reportRecordNumericUpDown.ValueChanged += new global::System.EventHandler(this.UserSetting_Changed);
			this.reportsRecordCountLabel.AutoSize = true;
			this.reportsRecordCountLabel.Location = new global::System.Drawing.Point(10, 29);
			this.reportsRecordCountLabel.Name = "reportsRecordCountLabel";
			this.reportsRecordCountLabel.Size = new global::System.Drawing.Size(91, 13);
			this.reportsRecordCountLabel.TabIndex = 0;
			this.reportsRecordCountLabel.Text = "报表每页显示数";
			this.softTabPage.Controls.Add(this.groupBox1);
			this.softTabPage.Controls.Add(this.imageGroupBox);
			this.softTabPage.Controls.Add(this.sysDeleteGroupBox);
			this.softTabPage.Location = new global::System.Drawing.Point(4, 22);
			this.softTabPage.Name = "softTabPage";
			this.softTabPage.Size = new global::System.Drawing.Size(461, 281);
			this.softTabPage.TabIndex = 2;
			this.softTabPage.Text = "程序";
			this.softTabPage.UseVisualStyleBackColor = true;
			this.groupBox1.Controls.Add(this.p2pResultCacheCheckBox);
			this.groupBox1.Controls.Add(this.p2pServerIpComboBox);
			this.groupBox1.Controls.Add(this.p2pServerPortNumericUpDown);
			this.groupBox1.Controls.Add(this.p2pResultCacheLabel);
			this.groupBox1.Controls.Add(this.p2pServerPortLabel);
			this.groupBox1.Controls.Add(this.p2pServerIpLabel);
			this.groupBox1.Location = new global::System.Drawing.Point(6, 157);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new global::System.Drawing.Size(445, 110);
			this.groupBox1.TabIndex = 33;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "P2P Server Options";
			this.p2pServerIpComboBox.FormattingEnabled = true;
			this.p2pServerIpComboBox.Items.AddRange(new object[]
			{
				"Auto",
				"s1.p2p-relay.example",
				"203.0.113.81",
				"203.0.113.124"
			});
			this.p2pServerIpComboBox.Location = new global::System.Drawing.Point(92, 17);
			this.p2pServerIpComboBox.Name = "p2pServerIpComboBox";
			this.p2pServerIpComboBox.Size = new global::System.Drawing.Size(121, 21);
			this.p2pServerIpComboBox.TabIndex = 3;
			this.p2pServerIpComboBox.Leave += new global::System.EventHandler(this.p2pServerIpComboBox_Leave);
			this.p2pServerPortNumericUpDown.Location = new global::System.Drawing.Point(92, 43);
			this.p2pServerPortNumericUpDown.Maximum = new decimal(new int[]
			{
				65534,
				0,
				0,
				0
			});
			this.p2pServerPortNumericUpDown.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.p2pServerPortNumericUpDown.Name = "p2pServerPortNumericUpDown";
			this.p2pServerPortNumericUpDown.Size = new global::System.Drawing.Size(121, 20);
			this.p2pServerPortNumericUpDown.TabIndex = 2;
			this.p2pServerPortNumericUpDown.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.p2pServerPortNumericUpDown.ValueChanged += new global::System.EventHandler(this.p2pServerPortNumericUpDown_ValueChanged);
			this.p2pServerPortLabel.AutoSize = true;
			this.p2pServerPortLabel.Location = new global::System.Drawing.Point(9, 48);
			this.p2pServerPortLabel.Name = "p2pServerPortLabel";
			this.p2pServerPortLabel.Size = new global::System.Drawing.Size(26, 13);
			this.p2pServerPortLabel.TabIndex = 0;
			this.p2pServerPortLabel.Text = "Port";
			this.p2pServerIpLabel.AutoSize = true;
			this.p2pServerIpLabel.Location = new global::System.Drawing.Point(9, 20);
			this.p2pServerIpLabel.Name = "p2pServerIpLabel";
			this.p2pServerIpLabel.Size = new global::System.Drawing.Size(38, 13);
			this.p2pServerIpLabel.TabIndex = 0;
			this.p2pServerIpLabel.Text = "Server";
			this.imageGroupBox.Controls.Add(this.sysReplaceSdCheckBox);
			this.imageGroupBox.Controls.Add(this.sDreplaceSysCheckBox);
			this.imageGroupBox.Controls.Add(this.replaceCheckBox);
			this.imageGroupBox.Location = new global::System.Drawing.Point(6, 80);
			this.imageGroupBox.Name = "imageGroupBox";
			this.imageGroupBox.Size = new global::System.Drawing.Size(445, 70);
			this.imageGroupBox.TabIndex = 32;
			this.imageGroupBox.TabStop = false;
			this.imageGroupBox.Text = "头像管理";
			this.sysReplaceSdCheckBox.AutoSize = true;
			this.sysReplaceSdCheckBox.Location = new global::System.Drawing.Point(219, 48);
			this.sysReplaceSdCheckBox.Name = "sysReplaceSdCheckBox";
			this.sysReplaceSdCheckBox.Size = new global::System.Drawing.Size(149, 17);
			this.sysReplaceSdCheckBox.TabIndex = 33;
			this.sysReplaceSdCheckBox.Text = "软件头像替换SD卡头像";
			this.sysReplaceSdCheckBox.UseVisualStyleBackColor = true;
			this.sysReplaceSdCheckBox.CheckedChanged += new global::System.EventHandler(this.sysReplaceSdCheckBox_CheckedChanged);
			this.sDreplaceSysCheckBox.AutoSize = true;
			this.sDreplaceSysCheckBox.Location = new global::System.Drawing.Point(6, 48);
			this.sDreplaceSysCheckBox.Name = "sDreplaceSysCheckBox";
			this.sDreplaceSysCheckBox.Size = new global::System.Drawing.Size(149, 17);
			this.sDreplaceSysCheckBox.TabIndex = 32;
			this.sDreplaceSysCheckBox.Text = "SD卡头像替换软件头像";
			this.sDreplaceSysCheckBox.UseVisualStyleBackColor = true;
			this.sDreplaceSysCheckBox.CheckedChanged += new global::System.EventHandler(this.sDreplaceSysCheckBox_CheckedChanged);
			this.replaceCheckBox.AutoSize = true;
			this.replaceCheckBox.Checked = true;
			this.replaceCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
			this.replaceCheckBox.Location = new global::System.Drawing.Point(6, 22);
			this.replaceCheckBox.Name = "replaceCheckBox";
			this.replaceCheckBox.Size = new global::System.Drawing.Size(158, 17);
			this.replaceCheckBox.TabIndex = 31;
			this.replaceCheckBox.Text = "导入登记头像时补全头像";
			this.replaceCheckBox.UseVisualStyleBackColor = true;
			this.replaceCheckBox.CheckedChanged += new global::System.EventHandler(this.replaceCheckBox_CheckedChanged);
			this.sysDeleteGroupBox.Controls.Add(this.monthLabel);
			this.sysDeleteGroupBox.Controls.Add(this.allowDeleteMonthNumericUpDown);
			this.sysDeleteGroupBox.Controls.Add(this.allowDeleteLabel);
			this.sysDeleteGroupBox.Location = new global::System.Drawing.Point(6, 15);
			this.sysDeleteGroupBox.Name = "sysDeleteGroupBox";
			this.sysDeleteGroupBox.Size = new global::System.Drawing.Size(445, 46);
			this.sysDeleteGroupBox.TabIndex = 2;
			this.sysDeleteGroupBox.TabStop = false;
			this.sysDeleteGroupBox.Text = "数据维护";
			this.monthLabel.AutoSize = true;
			this.monthLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.monthLabel.Location = new global::System.Drawing.Point(271, 21);
			this.monthLabel.Name = "monthLabel";
			this.monthLabel.Size = new global::System.Drawing.Size(19, 13);
			this.monthLabel.TabIndex = 30;
			this.monthLabel.Text = "月";
			this.allowDeleteMonthNumericUpDown.Location = new global::System.Drawing.Point(224, 16);
			this.allowDeleteMonthNumericUpDown.Maximum = new decimal(new int[]
			{
				36,
				0,
				0,
				0
			});
			this.allowDeleteMonthNumericUpDown.Name = "allowDeleteMonthNumericUpDown";
			this.allowDeleteMonthNumericUpDown.Size = new global::System.Drawing.Size(38, 20);
			this.allowDeleteMonthNumericUpDown.TabIndex = 2;
			this.allowDeleteMonthNumericUpDown.Value = new decimal(new int[]
			{
				3,
				0,
				0,
				0
			});
			this.allowDeleteMonthNumericUpDown.ValueChanged += new global::System.EventHandler(this.allowDeleteMonthNumericUpDown_ValueChanged);
			this.allowDeleteLabel.AutoSize = true;
			this.allowDeleteLabel.Location = new global::System.Drawing.Point(6, 21);
			this.allowDeleteLabel.Name = "allowDeleteLabel";
			this.allowDeleteLabel.Size = new global::System.Drawing.Size(151, 13);
			this.allowDeleteLabel.TabIndex = 0;
			this.allowDeleteLabel.Text = "允许删除多少个月前的数据";
			this.advacedTabPage.Controls.Add(this.dbButton);
			this.advacedTabPage.Controls.Add(this.connectorPanel);
			this.advacedTabPage.Controls.Add(this.restoreAadvancedButton);
			this.advacedTabPage.Controls.Add(this.restoreNormalButton);
			this.advacedTabPage.Controls.Add(this.settingDefaultUserSettingsCheckBox);
			this.advacedTabPage.Location = new global::System.Drawing.Point(4, 22);
			this.advacedTabPage.Name = "advacedTabPage";
			this.advacedTabPage.Padding = new global::System.Windows.Forms.Padding(3);
			this.advacedTabPage.Size = new global::System.Drawing.Size(461, 281);
			this.advacedTabPage.TabIndex = 1;
			this.advacedTabPage.Text = "高级";
			this.advacedTabPage.UseVisualStyleBackColor = true;
			this.dbButton.AutoSize = true;
			this.dbButton.Location = new global::System.Drawing.Point(19, 15);
			this.dbButton.Name = "dbButton";
			this.dbButton.Size = new global::System.Drawing.Size(106, 25);
			this.dbButton.TabIndex = 4;
			this.dbButton.Text = "还原常规设置";
			this.dbButton.UseVisualStyleBackColor = true;
			this.dbButton.Click += new global::System.EventHandler(this.dbButton_Click);
			this.connectorPanel.Controls.Add(this.ocxRadioButton);
			this.connectorPanel.Controls.Add(this.zdRadioButton);
			this.connectorPanel.Location = new global::System.Drawing.Point(6, 153);
			this.connectorPanel.Name = "connectorPanel";
			this.connectorPanel.Size = new global::System.Drawing.Size(286, 56);
			this.connectorPanel.TabIndex = 3;
			this.connectorPanel.Visible = false;
			this.ocxRadioButton.AutoSize = true;
			this.ocxRadioButton.Location = new global::System.Drawing.Point(107, 23);
			this.ocxRadioButton.Name = "ocxRadioButton";
			this.ocxRadioButton.Size = new global::System.Drawing.Size(47, 17);
			this.ocxRadioButton.TabIndex = 1;
			this.ocxRadioButton.Text = "OCX";
			this.ocxRadioButton.UseVisualStyleBackColor = true;
			this.zdRadioButton.AutoSize = true;
			this.zdRadioButton.Checked = true;
			this.zdRadioButton.Location = new global::System.Drawing.Point(13, 23);
			this.zdRadioButton.Name = "zdRadioButton";
			this.zdRadioButton.Size = new global::System.Drawing.Size(40, 17);
			this.zdRadioButton.TabIndex = 0;
			this.zdRadioButton.TabStop = true;
			this.zdRadioButton.Text = "ZD";
			this.zdRadioButton.UseVisualStyleBackColor = true;
			this.restoreAadvancedButton.AutoSize = true;
			this.restoreAadvancedButton.Location = new global::System.Drawing.Point(19, 88);
			this.restoreAadvancedButton.Name = "restoreAadvancedButton";
			this.restoreAadvancedButton.Size = new global::System.Drawing.Size(106, 25);
			this.restoreAadvancedButton.TabIndex = 2;
			this.restoreAadvancedButton.Text = "还原高级设置";
			this.restoreAadvancedButton.UseVisualStyleBackColor = true;
			this.restoreAadvancedButton.Visible = false;
			this.restoreAadvancedButton.Click += new global::System.EventHandler(this.restoreAadvancedButton_Click);
			this.restoreNormalButton.AutoSize = true;
			this.restoreNormalButton.Location = new global::System.Drawing.Point(19, 47);
			this.restoreNormalButton.Name = "restoreNormalButton";
			this.restoreNormalButton.Size = new global::System.Drawing.Size(106, 25);
			this.restoreNormalButton.TabIndex = 1;
			this.restoreNormalButton.Text = "还原常规设置";
			this.restoreNormalButton.UseVisualStyleBackColor = true;
			this.restoreNormalButton.Click += new global::System.EventHandler(this.restoreNormalButton_Click);
			this.settingDefaultUserSettingsCheckBox.AutoSize = true;
			this.settingDefaultUserSettingsCheckBox.Location = new global::System.Drawing.Point(19, 129);
			this.settingDefaultUserSettingsCheckBox.Name = "settingDefaultUserSettingsCheckBox";
			this.settingDefaultUserSettingsCheckBox.Size = new global::System.Drawing.Size(86, 17);
			this.settingDefaultUserSettingsCheckBox.TabIndex = 0;
			this.settingDefaultUserSettingsCheckBox.Text = "定制默认值";
			this.settingDefaultUserSettingsCheckBox.UseVisualStyleBackColor = true;
			this.settingDefaultUserSettingsCheckBox.Visible = false;
			this.settingDefaultUserSettingsCheckBox.CheckedChanged += new global::System.EventHandler(this.settingDefaultUserSettingsCheckBox_CheckedChanged);
			this.p2pResultCacheLabel.AutoSize = true;
			this.p2pResultCacheLabel.Location = new global::System.Drawing.Point(9, 79);
			this.p2pResultCacheLabel.Name = "p2pResultCacheLabel";
			this.p2pResultCacheLabel.Size = new global::System.Drawing.Size(38, 13);
			this.p2pResultCacheLabel.TabIndex = 0;
			this.p2pResultCacheLabel.Text = "Cache";
			this.p2pResultCacheCheckBox.AutoSize = true;
			this.p2pResultCacheCheckBox.Location = new global::System.Drawing.Point(92, 79);
			this.p2pResultCacheCheckBox.Name = "p2pResultCacheCheckBox";
			this.p2pResultCacheCheckBox.Size = new global::System.Drawing.Size(59, 17);
			this.p2pResultCacheCheckBox.TabIndex = 4;
			this.p2pResultCacheCheckBox.Text = "Enable";
			this.p2pResultCacheCheckBox.UseVisualStyleBackColor = true;
			this.p2pResultCacheCheckBox.CheckedChanged += new global::System.EventHandler(this.p2pResultCacheCheckBox_CheckedChanged);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = global::System.Drawing.Color.Transparent;
			base.Controls.Add(this.NormalSettingTabControl);
			base.Name = "NormalSettings";
			base.Size = new global::System.Drawing.Size(469, 307);
			base.Load += new global::System.EventHandler(this.NormalSettings_Load);
			this.umsGroupBox.ResumeLayout(false);
			this.umsGroupBox.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.userNumericUpDown).EndInit();
			this.userCardGroupBox.ResumeLayout(false);
			this.userCardGroupBox.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.userImageFileMaxSizeNumericUpDown).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.userCardPerPageNumericUpDown).EndInit();
			this.NormalSettingTabControl.ResumeLayout(false);
			this.normalTabPage.ResumeLayout(false);
			this.reportsGroupBox.ResumeLayout(false);
			this.reportsGroupBox.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.reportRecordNumericUpDown).EndInit();
			this.softTabPage.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.p2pServerPortNumericUpDown).EndInit();
			this.imageGroupBox.ResumeLayout(false);
			this.imageGroupBox.PerformLayout();
			this.sysDeleteGroupBox.ResumeLayout(false);
			this.sysDeleteGroupBox.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.allowDeleteMonthNumericUpDown).EndInit();
			this.advacedTabPage.ResumeLayout(false);
			this.advacedTabPage.PerformLayout();
			this.connectorPanel.ResumeLayout(false);
			this.connectorPanel.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
