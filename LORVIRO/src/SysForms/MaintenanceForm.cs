/*
 * Builds a maintenance window in which the node picked in the left-hand tree decides which
 * user-control panel fills rulePanel. Each Bind method sets the title text, summary text and
 * header icon from ruleImageList, then swaps the panel in. The constructor builds the controls,
 * applies the translated texts, creates the reusable panels and removes one node, and Load then
 * removes another. Choosing a node raises AfterSelect, which routes through
 * BindMaintenanceOptions. Several panels are given this form through their Maintenance property.
 * The public Bind and Tip methods let code outside the form change the header or the panel. The
 * general settings are saved when the user leaves by the return button or by closing the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using LORVIRO.Res;
using LORVIRO.Controls;
using Riss.Log;

namespace LORVIRO.SysForms
{
	/// <summary>
	/// Hosts one option panel at a time in rulePanel, chosen from the side tree, with a title bar
	/// above it.
	/// </summary>
	public class MaintenanceForm : BaseForm
	{
		/// <summary>
		/// Created once in InitMaintenanceOptions and shown for the CompanyInfo node, so what it
		/// holds survives moving between nodes.
		/// </summary>
		private SysMaintenance sysMaintenance;

		private AdminInfo adminInfo;

		private NormalSettings normalSettings;

		/// <summary>
		/// Reused panel for the Database node. It holds a reference to this form, and its
		/// StateChanged event hides or re-shows the form.
		/// </summary>
		private DbMaintenance dbMaintenance;

		/// <summary>
		/// Shown only by BindSysUpdate, for the SysUpdate node that the constructor removes from
		/// the tree.
		/// </summary>
		private SysUpdateUC sysUpdate;

		private Panel rulePanel;

		private Panel titlePanel;

		private Label summaryLabel;

		private Label titleLabel;

		private PictureBox titlePictureBox;

		private TreeView ruleOptionsTreeView;

		/// <summary>
		/// Shared by the tree-node icons and the header picture box. The Bind methods look images
		/// up by string key, and a key that is not present yields null, which leaves the header
		/// icon empty.
		/// </summary>
		private ImageList ruleImageList;

		private ToolStrip dmsToolStrip;

		private ToolStripButton previousToolStripButton;

		private ToolStripSplitButton nextToolStripSplitButton;

		private ToolStripSeparator dmsToolStripSeparator1;

		private StatusStrip dmsStatusStrip;

		/// <summary>
		/// Owns ruleImageList, which is created with this container, so Dispose releases it.
		/// </summary>
		private IContainer components = null;

		public MaintenanceForm()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because it overwrites the designer's fixed texts
			// with localized labels.
			Translate();
			InitMaintenanceOptions();
			// Runs before Load, which then removes a further node by position, so it must stay
			// ahead of that RemoveAt.
			ruleOptionsTreeView.Nodes.RemoveByKey("SysUpdate");
		}

		protected override void Translate()
		{
			base.Translate();
			previousToolStripButton.Text = Labels.Return;
			nextToolStripSplitButton.Text = Labels.Forward;
			this.Text = Labels.SysMaintenance;
		}

		private void InitMaintenanceOptions()
		{
			// Every reused panel sits at the same 5,5 offset inside rulePanel, the same point
			// BindDbDelRecords uses.
			Point point = new Point(5, 5);
			sysMaintenance = new SysMaintenance();
			sysMaintenance.Location = point;
			adminInfo = new AdminInfo();
			adminInfo.Location = point;
			normalSettings = new NormalSettings();
			normalSettings.Location = point;
			dbMaintenance = new DbMaintenance();
			dbMaintenance.Maintenance = this;
			dbMaintenance.Location = point;
			sysUpdate = new SysUpdateUC();
			sysUpdate.Location = point;
			DbDelRecords dbDelRecords = new DbDelRecords();
			dbDelRecords.Maintenance = this;
			dbDelRecords.Location = point;
			ClearUpImage clearUpImage = new ClearUpImage();
			clearUpImage.Location = base.Location;
			TranslateZKdatabase translateZKdatabase = new TranslateZKdatabase();
			translateZKdatabase.Location = base.Location;
			// The designer's image stream keys only eight images. BindDbDelRecords looks up this
			// runtime key, so it must be added before that panel is shown.
			ruleImageList.Images.Add("DbDelRecords", Images.DatabaseDelRecords_24);
		}

		private void ruleOptionsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			BindMaintenanceOptions();
		}

		private void BindMaintenanceOptions()
		{
			// Setting SelectedNode raises AfterSelect, which re-enters this method. The outer call
			// then binds the Normal panel a second time.
			if (ruleOptionsTreeView.SelectedNode == null)
			{
				ruleOptionsTreeView.SelectedNode = ruleOptionsTreeView.Nodes["Normal"];
			}
			// Any node name not listed falls back to the general settings panel.
			switch (ruleOptionsTreeView.SelectedNode.Name)
			{
			case "Database":
				BindDbMaintenance();
				break;
			case "SysUpdate":
				BindSysUpdate();
				break;
			case "Admin":
				BindAdmin();
				break;
			case "CompanyInfo":
				BindCompanInfo();
				break;
			case "DbDelRecords":
				BindDbDelRecords();
				break;
			case "ClearUpImage":
				BindImageClearUp();
				break;
			case "TranslateDatabase":
				BindTranslateDatabase();
				break;
			case "Normal":
			default:
				BindNormalSettings();
				break;
			}
		}

		public void BindDbMaintenance()
		{
			titleLabel.Text = Labels.DbMaintenance;
			summaryLabel.Text = Labels.DbMaintenanceSummary;
			titlePictureBox.Image = ruleImageList.Images["Database"];
			// Clear only detaches the previous panel and does not dispose it, which is why the
			// reused panel fields stay usable on later visits.
			rulePanel.Controls.Clear();
			rulePanel.Controls.Add(dbMaintenance);
			dbMaintenance.StateChanged += dbMaintenance_StateChanged;
		}

		private void dbMaintenance_StateChanged(object sender, EventArgs e)
		{
			DbMaintenance dbMaintenance = sender as DbMaintenance;
			// The database panel asks for this form to be hidden while it works and shown again
			// afterwards. Failures while re-showing go to Utils.ExceptionManage instead of leaving
			// the event.
			if (dbMaintenance.MaintenanceFormHide)
			{
				Hide();
				return;
			}
			try
			{
				Activate();
				Show();
			}
			catch (Exception ex)
			{
				Utils.ExceptionManage(ex);
			}
		}

		private void BindSysUpdate()
		{
			titleLabel.Text = Labels.SysUpdate;
			summaryLabel.Text = Labels.SysUpdateSummary;
			titlePictureBox.Image = ruleImageList.Images["SysUpdate"];
			rulePanel.Controls.Clear();
			rulePanel.Controls.Add(sysUpdate);
		}

		private void BindNormalSettings()
		{
			titleLabel.Text = Labels.OptionSetting;
			summaryLabel.Text = Labels.Personality;
			titlePictureBox.Image = ruleImageList.Images["Normal"];
			rulePanel.Controls.Clear();
			rulePanel.Controls.Add(normalSettings);
			// Reloads the stored options into the reused panel on every visit, so it reflects any
			// saved changes.
			normalSettings.BindNormalSettings();
		}

		public void BindDbDelRecords()
		{
			titleLabel.Text = Labels.DeleteRecords;
			summaryLabel.Text = Labels.DbDelRecordsSummary;
			titlePictureBox.Image = ruleImageList.Images["DbDelRecords"];
			rulePanel.Controls.Clear();
			// Unlike the admin, company and settings panels, which are created once and keep their
			// state, this panel is rebuilt on each visit.
			rulePanel.Controls.Add(new DbDelRecords
			{
				Maintenance = this,
				Location = new Point(5, 5)
			});
		}

		/// <summary>
		/// Changes only the header and leaves the content of rulePanel as it is.
		/// </summary>
		public void BindMaitenanceTip()
		{
			titleLabel.Text = Labels.DbMaintenance;
			summaryLabel.Text = Labels.DbMaintenanceSummary;
			titlePictureBox.Image = ruleImageList.Images["Database"];
		}

		public void BindDeployDatabaseTip()
		{
			// Changes the header only, like BindMaitenanceTip, and uses the DatabaseDeploy image
			// key set in InitializeComponent.
			titleLabel.Text = Labels.SqlDeploy;
			summaryLabel.Text = Labels.DataSourceSummary;
			titlePictureBox.Image = ruleImageList.Images["DatabaseDeploy"];
		}

		public void BindTranslateTip()
		{
			titleLabel.Text = Labels.DataTransition;
			summaryLabel.Text = Labels.DataTransitionSummary;
			titlePictureBox.Image = ruleImageList.Images["TransitionDatabase"];
		}

		private void BindImageClearUp()
		{
			// A new panel is built on each visit, so nothing entered on an earlier visit carries
			// over.
			ClearUpImage value = new ClearUpImage();
			titleLabel.Text = Labels.DeleteAttImage;
			summaryLabel.Text = Labels.DeleteAttImageSummary;
			titlePictureBox.Image = ruleImageList.Images["ClearUpImage"];
			rulePanel.Controls.Clear();
			rulePanel.Controls.Add(value);
		}

		public void BindTranslateDatabase()
		{
			// A new migration panel is given this form through Maintenance, and it shares the
			// TransitionDatabase icon with BindTranslateTip and BindMigarationRIMS.
			TranslateZKdatabase value = new TranslateZKdatabase
			{
				Maintenance = this
			};
			titleLabel.Text = Labels.OtherMigration;
			summaryLabel.Text = Labels.OtherMigrationSummary;
			titlePictureBox.Image = ruleImageList.Images["TransitionDatabase"];
			rulePanel.Controls.Clear();
			rulePanel.Controls.Add(value);
		}

		public void BindMigarationRIMS()
		{
			// No tree node leads here. The method is public, builds a new migration panel for each
			// call and replaces whatever rulePanel held.
			DbMigration value = new DbMigration
			{
				Maintenance = this
			};
			titleLabel.Text = Labels.RIMSMigration;
			summaryLabel.Text = Labels.RimsMigrationSummary;
			titlePictureBox.Image = ruleImageList.Images["TransitionDatabase"];
			rulePanel.Controls.Clear();
			rulePanel.Controls.Add(value);
		}

		private void BindAdmin()
		{
			titleLabel.Text = Labels.Administrator;
			summaryLabel.Text = Labels.AdminSummary;
			titlePictureBox.Image = ruleImageList.Images["Admin"];
			rulePanel.Controls.Clear();
			rulePanel.Controls.Add(adminInfo);
		}

		private void BindCompanInfo()
		{
			titleLabel.Text = Labels.CompanyInfo;
			summaryLabel.Text = Labels.CompanyInfoSummary;
			titlePictureBox.Image = ruleImageList.Images["CompanyInfo"];
			rulePanel.Controls.Clear();
			rulePanel.Controls.Add(sysMaintenance);
		}

		private void MaintenanceForm_Load(object sender, EventArgs e)
		{
			SetLocation();
			// On first show no node is selected yet, so this selects Normal and ends up binding
			// the general settings panel.
			BindMaintenanceOptions();
			// The constructor has already removed the SysUpdate node, so the list holds Normal,
			// CompanyInfo, Admin, Database, ClearUpImage. Index 4 is ClearUpImage, and only four
			// nodes remain. With fewer than five nodes this throws ArgumentOutOfRangeException.
			ruleOptionsTreeView.Nodes.RemoveAt(4);
		}

		private void returnButton_Click(object sender, EventArgs e)
		{
			// Settings are saved on both the return button and form closing, so either way of
			// leaving keeps the options.
			if (normalSettings != null)
			{
				normalSettings.SaveSettings();
			}
			Return();
		}

		private void MaintenanceForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (normalSettings != null)
			{
				normalSettings.SaveSettings();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is null only if InitializeComponent never ran. Otherwise, disposing it
			// releases the image list.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Tree nodes are keyed by Name, which is what the switch, Nodes["Normal"] and RemoveByKey
		/// depend on. Their icons use ImageKey, except ClearUpImage, which uses index 5, the image
		/// keyed ClearUpImage. The AfterSelect, Load and FormClosing handlers are attached here, so
		/// renaming a handler means updating these hookups as well.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			TreeNode normalNode = new TreeNode(Labels.OptionSetting);
			TreeNode companyInfoNode = new TreeNode(Labels.CompanyInfo);
			TreeNode adminNode = new TreeNode(Labels.Administrator);
			TreeNode databaseNode = new TreeNode(Labels.DbMaintenance);
			TreeNode clearUpImageNode = new TreeNode(Labels.ImageManage, 5, 5);
			TreeNode sysUpdateNode = new TreeNode(Labels.SysUpdate);
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MaintenanceForm));
			rulePanel = new Panel();
			titlePanel = new Panel();
			summaryLabel = new Label();
			titleLabel = new Label();
			titlePictureBox = new PictureBox();
			ruleOptionsTreeView = new TreeView();
			ruleImageList = new ImageList(components);
			dmsToolStrip = new ToolStrip();
			previousToolStripButton = new ToolStripButton();
			nextToolStripSplitButton = new ToolStripSplitButton();
			dmsToolStripSeparator1 = new ToolStripSeparator();
			dmsStatusStrip = new StatusStrip();
			titlePanel.SuspendLayout();
			((ISupportInitialize)titlePictureBox).BeginInit();
			dmsToolStrip.SuspendLayout();
			SuspendLayout();
			rulePanel.BackColor = Color.White;
			rulePanel.Location = new Point(150, 93);
			rulePanel.Margin = new Padding(0);
			rulePanel.Name = "rulePanel";
			rulePanel.Size = new Size(472, 300);
			rulePanel.TabIndex = 35;
			titlePanel.BackgroundImage = Images.Title_bg;
			titlePanel.BackgroundImageLayout = ImageLayout.Stretch;
			titlePanel.Controls.Add(summaryLabel);
			titlePanel.Controls.Add(titleLabel);
			titlePanel.Controls.Add(titlePictureBox);
			titlePanel.Location = new Point(150, 46);
			titlePanel.Margin = new Padding(0);
			titlePanel.Name = "titlePanel";
			titlePanel.Size = new Size(472, 48);
			titlePanel.TabIndex = 34;
			summaryLabel.AutoSize = true;
			summaryLabel.BackColor = Color.Transparent;
			summaryLabel.ForeColor = Color.MidnightBlue;
			summaryLabel.Location = new Point(45, 26);
			summaryLabel.Name = "summaryLabel";
			summaryLabel.Size = new Size(145, 13);
			summaryLabel.TabIndex = 2;
			summaryLabel.Text = "设置公司的名称、LOGO等";
			titleLabel.AutoSize = true;
			titleLabel.BackColor = Color.Transparent;
			titleLabel.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			titleLabel.ForeColor = Color.White;
			titleLabel.Location = new Point(45, 9);
			titleLabel.Name = "titleLabel";
			titleLabel.Size = new Size(57, 12);
			titleLabel.TabIndex = 1;
			titleLabel.Text = "公司信息";
			titlePictureBox.BackColor = Color.Transparent;
			titlePictureBox.Location = new Point(12, 11);
			titlePictureBox.Name = "titlePictureBox";
			titlePictureBox.Size = new Size(24, 26);
			titlePictureBox.TabIndex = 0;
			titlePictureBox.TabStop = false;
			ruleOptionsTreeView.ImageIndex = 0;
			ruleOptionsTreeView.ImageList = ruleImageList;
			ruleOptionsTreeView.ItemHeight = 32;
			ruleOptionsTreeView.Location = new Point(12, 46);
			ruleOptionsTreeView.Name = "ruleOptionsTreeView";
			normalNode.ImageKey = "Normal";
			normalNode.Name = "Normal";
			normalNode.SelectedImageKey = "Normal";
			normalNode.Text = Labels.OptionSetting;
			companyInfoNode.ImageKey = "CompanyInfo";
			companyInfoNode.Name = "CompanyInfo";
			companyInfoNode.SelectedImageKey = "CompanyInfo";
			companyInfoNode.Text = Labels.CompanyInfo;
			adminNode.ImageKey = "Admin";
			adminNode.Name = "Admin";
			adminNode.SelectedImageKey = "Admin";
			adminNode.Text = Labels.Administrator;
			databaseNode.ImageKey = "Database";
			databaseNode.Name = "Database";
			databaseNode.SelectedImageKey = "Database";
			databaseNode.Text = Labels.DbMaintenance;
			clearUpImageNode.ImageIndex = 5;
			clearUpImageNode.Name = "ClearUpImage";
			clearUpImageNode.SelectedImageIndex = 5;
			clearUpImageNode.Text = Labels.ImageManage;
			sysUpdateNode.ImageKey = "SysUpdate";
			sysUpdateNode.Name = "SysUpdate";
			sysUpdateNode.SelectedImageKey = "SysUpdate";
			sysUpdateNode.Text = Labels.SysUpdate;
			ruleOptionsTreeView.Nodes.AddRange(new TreeNode[] { normalNode, companyInfoNode, adminNode, databaseNode, clearUpImageNode, sysUpdateNode });
			ruleOptionsTreeView.SelectedImageIndex = 0;
			ruleOptionsTreeView.ShowLines = false;
			ruleOptionsTreeView.ShowPlusMinus = false;
			ruleOptionsTreeView.ShowRootLines = false;
			ruleOptionsTreeView.Size = new Size(123, 347);
			ruleOptionsTreeView.TabIndex = 32;
			ruleOptionsTreeView.AfterSelect += ruleOptionsTreeView_AfterSelect;
			ruleImageList.ImageStream = (ImageListStreamer)resources.GetObject("ruleImageList.ImageStream");
			ruleImageList.TransparentColor = Color.Transparent;
			ruleImageList.Images.SetKeyName(0, "Normal");
			ruleImageList.Images.SetKeyName(1, "CompanyInfo");
			ruleImageList.Images.SetKeyName(2, "Admin");
			ruleImageList.Images.SetKeyName(3, "Database");
			ruleImageList.Images.SetKeyName(4, "SysUpdate");
			ruleImageList.Images.SetKeyName(5, "ClearUpImage");
			ruleImageList.Images.SetKeyName(6, "TransitionDatabase");
			ruleImageList.Images.SetKeyName(7, "DatabaseDeploy");
			dmsToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			dmsToolStrip.ImageScalingSize = new Size(24, 24);
			dmsToolStrip.Items.AddRange(new ToolStripItem[] { previousToolStripButton, nextToolStripSplitButton, dmsToolStripSeparator1 });
			dmsToolStrip.Location = new Point(0, 0);
			dmsToolStrip.Name = "dmsToolStrip";
			dmsToolStrip.Size = new Size(634, 31);
			dmsToolStrip.TabIndex = 36;
			previousToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			previousToolStripButton.Image = (Image)resources.GetObject("previousToolStripButton.Image");
			previousToolStripButton.ImageTransparentColor = Color.Magenta;
			previousToolStripButton.Name = "previousToolStripButton";
			previousToolStripButton.Size = new Size(28, 28);
			previousToolStripButton.Text = "返回";
			previousToolStripButton.Click += returnButton_Click;
			nextToolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			nextToolStripSplitButton.Enabled = false;
			nextToolStripSplitButton.Image = (Image)resources.GetObject("nextToolStripSplitButton.Image");
			nextToolStripSplitButton.ImageTransparentColor = Color.Magenta;
			nextToolStripSplitButton.Name = "nextToolStripSplitButton";
			nextToolStripSplitButton.Size = new Size(40, 28);
			nextToolStripSplitButton.Text = "前进";
			dmsToolStripSeparator1.Name = "dmsToolStripSeparator1";
			dmsToolStripSeparator1.Size = new Size(6, 31);
			dmsStatusStrip.Location = new Point(0, 408);
			dmsStatusStrip.Name = "dmsStatusStrip";
			dmsStatusStrip.Size = new Size(634, 22);
			dmsStatusStrip.TabIndex = 37;
			dmsStatusStrip.Text = "statusStrip1";
			AutoScaleDimensions = new SizeF(6f, 13f);
			ClientSize = new Size(634, 430);
			Controls.Add(dmsStatusStrip);
			Controls.Add(rulePanel);
			Controls.Add(titlePanel);
			Controls.Add(ruleOptionsTreeView);
			Controls.Add(dmsToolStrip);
			Name = "MaintenanceForm";
			Text = "系统维护";
			FormClosing += MaintenanceForm_FormClosing;
			Load += MaintenanceForm_Load;
			titlePanel.ResumeLayout(false);
			titlePanel.PerformLayout();
			((ISupportInitialize)titlePictureBox).EndInit();
			dmsToolStrip.ResumeLayout(false);
			dmsToolStrip.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
