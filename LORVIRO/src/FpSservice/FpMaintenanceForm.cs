/*
 * Hosts four fingerprint settings pages in one shared panel and swaps them when a node in the left
 * tree is selected, setting the title strip's label, summary and icon for each page. The page
 * objects are created once as fields and reused, so a page keeps its state when it is shown again.
 * All four pages report through one MessageChanged handler, which either retitles the form or
 * updates the status bar's message and progress bar. The context menu switches language, opens web
 * or help resources, exits, or leaves this mode by saving settings and restarting the application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LORVIRO.DAL;
using LORVIRO.FpSservice;
using LORVIRO.Res;

namespace LORVIRO.FpSservice
{
    public partial class FpMaintenanceForm : LORVIRO.Controls.BaseForm
    {
        public FpMaintenanceForm()
        {
            // Must run first: Translate and InitMaintenanceOptions use controls created here, and
            // the page fields already exist because field initializers run before the constructor
            // body.
            InitializeComponent();
            Translate();
            InitMaintenanceOptions();
        }
        #region Translate
        protected override void Translate()
        {
            base.Translate();
            previousToolStripButton.Text = Labels.Return;
            nextToolStripSplitButton.Text = Labels.Forward;
            Text = Labels.FpClient; ;
        }
        #endregion Translate
        #region 初始化系统维护选项
        private void InitMaintenanceOptions()
        {
            Point location = new Point(5, 5); //新添加的Panel相对于ContentPanel的Location
            // Subscribed only here, in the constructor, so each page raises into the handler once.
            // The handler casts sender to FpServiceBase, so every page wired here must derive from
            // it.
            ServiceSetting.MessageChanged += ServiceSetting_MessageChanged;
            EnrollSetting.MessageChanged += ServiceSetting_MessageChanged;
            databaseSetting.MessageChanged += ServiceSetting_MessageChanged;
            UdpSetting.MessageChanged += ServiceSetting_MessageChanged;
        }

        private void ruleOptionsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BindMaintenanceOptions();
        }

        /// <summary>
        /// Picks the page for the selected node by the node Name values set in the designer; any
        /// unmatched name falls back to the service page.
        /// </summary>
        private void BindMaintenanceOptions()
        {
            // At first load nothing is selected, so the service node is chosen before the switch
            // reads SelectedNode.Name.
            if (ruleOptionsTreeView.SelectedNode == null)
            {
                ruleOptionsTreeView.SelectedNode = ruleOptionsTreeView.Nodes["ServiceSetting"];
            }
            switch (ruleOptionsTreeView.SelectedNode.Name)
            {
                case "DatabaseSetting":
                    BindDbMaintenance();
                    break;
                case "ServiceSetting":
                    BinServiceSetting();
                    break;
                case "EnrollSetting":
                    BindEnrollSetting();
                    break;
                case "UdpSetting":
                    BindUdpSetting();
                    break;
                default:
                    BinServiceSetting();
                    break;
            }
        }

        private void BindDbMaintenance()
        {
            titleLabel.Text = Labels.SqlDeploy;
            summaryLabel.Text = Labels.DataSourceSummary;
            titlePictureBox.Image = ruleImageList.Images["Normal"];
            // Clear only detaches the previous page and does not dispose it, which lets the same
            // field instance be added back later.
            rulePanel.Controls.Clear();
            rulePanel.Controls.Add(databaseSetting);
            // Attached once, however often the page is shown.
            databaseSetting.StateChanged -= dbMaintenance_StateChanged;
            databaseSetting.StateChanged += dbMaintenance_StateChanged;
        }

        /// <summary>
        /// 切换数据库后需要重启维护窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dbMaintenance_StateChanged(object sender, EventArgs e)
        {
            LORVIRO.Controls.DbMaintenance dbMaintenance = sender as LORVIRO.Controls.DbMaintenance;
            // Reads the flag from the databaseSetting field, not from sender. When it is true the
            // form hides; otherwise it is brought forward and shown, and any exception goes to
            // Utils.ExceptionManage instead of escaping the event.
            if (databaseSetting.MaintenanceFormHide)
            {
                Hide();
            }
            else
            {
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
        }

        private void BindSysUpdate()
        {
            titleLabel.Text = Labels.SysUpdate;
            summaryLabel.Text = Labels.SysUpdateSummary;
            titlePictureBox.Image = ruleImageList.Images["SysUpdate"];
            rulePanel.Controls.Clear();
            rulePanel.Controls.Add(sysUpdate);
        }

        private void BinServiceSetting()
        {
            titleLabel.Text = Labels.FpServiceInfo;
            summaryLabel.Text = Labels.FpServiceInfoSummary;
            titlePictureBox.Image = ruleImageList.Images["CompanyInfo"];
            rulePanel.Controls.Clear();
            rulePanel.Controls.Add(ServiceSetting);
            // Only the service page refreshes its status each time it is shown; the other pages
            // refresh only through the toolbar button.
            ServiceSetting.RefleshStatus();
        }

        private void ServiceSetting_MessageChanged(object sender, EventArgs e)
        {
            int proccessIndex = ((FpServiceBase)sender).proccessIndex;
            // A negative index is a mode signal rather than progress: -1 selects the reader-enroll
            // title and icon, and any other negative value, such as -2, selects the data-enroll
            // ones.
            if (proccessIndex < 0)
            {
                if (proccessIndex == -1)
                {
                    titleLabel.Text = Labels.FpReaderEnroll;
                    summaryLabel.Text = Labels.FpReaderEnrollSummary;
                    titlePictureBox.Image = ruleImageList.Images["FpReader"];
                }
                else
                {
                    titleLabel.Text = Labels.FpDataEnroll;
                    summaryLabel.Text = Labels.FpDataEnrollSummary;
                    titlePictureBox.Image = ruleImageList.Images["DatabaseEnroll"];
                }
            }
            else
            {
                // Only values above 100 are capped, to 99, so 150 shows as 99 while 100 passes
                // unchanged. With the designer's default range of 0 to 100 this keeps Value in
                // range for positive input.
                if (proccessIndex > 100) proccessIndex = 99;
                contorMessageToolStripStatusLabel.Text = ((FpServiceBase)sender).ControlMessage;
                controlToolStripProgressBar.Value = proccessIndex;
                // The bar is hidden at 0 and shown for 1 through 100.
                controlToolStripProgressBar.Visible = proccessIndex > 0;
            }
        }

        private void BindEnrollSetting()
        {
            titleLabel.Text = Labels.FpEnrollInfo;
            summaryLabel.Text = Labels.FpEnrollInfoSummary;
            titlePictureBox.Image = ruleImageList.Images["Enroll"];
            rulePanel.Controls.Clear();
            rulePanel.Controls.Add(EnrollSetting);
        }

        private void BindUdpSetting()
        {
            titleLabel.Text = Labels.FpEnrollInfo;
            summaryLabel.Text = Labels.FpEnrollInfoSummary;
            titlePictureBox.Image = ruleImageList.Images["Udp"];
            rulePanel.Controls.Clear();
            rulePanel.Controls.Add(UdpSetting);
        }
        #endregion 初始化系统维护选项

        private void MaintenanceForm_Load(object sender, EventArgs e)
        {
            SetLocation();
            BindMaintenanceOptions();
            Utils.BindLanguageSettings(languageToolStripMenuItem);
        }

        private void returnButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each page is built once with the form and reused whenever its node is selected.
        /// </summary>
        private LORVIRO.Controls.SysUpdateUC sysUpdate = new LORVIRO.Controls.SysUpdateUC();
        FpUdpSetting UdpSetting = new FpUdpSetting();
        FpEnroll EnrollSetting = new FpEnroll();
        FpService ServiceSetting = new FpService();
        FpDatabase databaseSetting = new FpDatabase();

        private void dmsRefreshToolStripButton_Click(object sender, EventArgs e)
        {
            // Refreshes the database, service and enroll pages; the UDP page is not refreshed
            // here.
            databaseSetting.RefleshStatus();
            ServiceSetting.RefleshStatus();
            EnrollSetting.RefleshStatus();
        }

        private void LangToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem langMenuItem = sender as ToolStripMenuItem;
            // Picking the language that is already checked does nothing, so ChangeLanguage runs
            // only on a real change.
            if (langMenuItem.Checked) return;
            Utils.ChangeLanguage(langMenuItem, languageToolStripMenuItem);
        }

        private void hpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the address with the system's default handler for it.
            System.Diagnostics.Process.Start("http://www.vendor.example/");
        }

        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://download.vendor.example/");
        }

        private void onlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The manual is resolved under the Docs folder beside the executable. A failure to
                // start it, for example when the file is missing, is shown as an error message
                // instead of being thrown.
                System.Diagnostics.Process.Start(Application.StartupPath + @"\Docs\UserManual.pdf");
            }
            catch (Exception se)
            {
                Utils.ShowMessage(se.Message, MessageBoxIcon.Error);
            }
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://support.vendor.example/");
        }

        private void productsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://products.vendor.example/");
        }

        private void bugReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://bug.vendor.example/");
        }

        private void aboutRIMSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutRIMS aboutRIMS = new AboutRIMS();
            aboutRIMS.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing this form alone does not end the process, so Application.Exit follows to
            // stop the application.
            Close();
            Dispose();
            Application.Exit();
        }

        private void showMainToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the stored provider and connection string and passes them back to
            // ChangeProviderInfo, with the flag false only when the provider is
            // "AccessAttProvider". It then stores isFpService as "False" before restarting the
            // application.
            string defaultApp = LORVIRO.DAL.Utils.GetAccessSettingsValue("defaultProvider");
            string connectstring = LORVIRO.DAL.Utils.GetAccessSettingsValue("connectstring");
            Utils.ChangeProviderInfo(connectstring, !defaultApp.Equals("AccessAttProvider"));
            LORVIRO.DAL.Utils.SaveSettings("isFpService", false.ToString());
            Utils.RestartApplication();
        }
    }
}
