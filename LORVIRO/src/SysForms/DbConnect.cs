/*
 * Lets the user pick a SQL Server instance, an authentication mode and a database, either through
 * a step-by-step base tab or an advanced tab, and then test, save or hand back the resulting
 * connection string. Slow SQL work runs on operateBackgroundWorker, whose single string argument
 * chooses the job by its count of ';'-separated parts. statueBackgroundWorker only animates the
 * status-bar progress bar, and the layout panel stays disabled until the operation completes. The
 * result comes back as one string through ProgressChanged, which fills the server or database
 * combo box, shows the create-database group or writes a wizard line. The wizard step is the
 * number of lines in deployInfoListBox, so Next and Previous move by adding and removing those
 * lines, while Restart and IsFpService decide where apply stores the string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using LORVIRO.Core;
using LORVIRO.DAL;
using LORVIRO.Res;
using LORVIRO.Controls;

namespace LORVIRO.SysForms {
    public partial class DbConnect : BaseForm {
        /// <summary>
        /// Connection string built from the current fields, set only by a successful apply or save;
        /// it stays empty if the form is closed any other way, so a caller using Restart false
        /// reads it afterwards to learn the outcome.
        /// </summary>
        public string ConnectionStriong = string.Empty;
        /// <summary>
        /// When true, apply saves the setting and restarts the application; when false it only
        /// fills ConnectionStriong and closes. InitDefaultConnection also uses it to choose between
        /// prefilling and clearing the fields.
        /// </summary>
        public bool Restart = true;
        /// <summary>
        /// Selects the fp service settings keys when saving and removes the base wizard tab.
        /// </summary>
        public bool IsFpService = false;
        
        /// <summary>
        /// Field initializers run before this body, so the InitDefaultConnection call here always
        /// sees Restart true and IsFpService false; a caller that changes those fields must call
        /// InitDefaultConnection again for them to take effect.
        /// </summary>
        public DbConnect() {
            InitializeComponent();
            Translate();
            // Must follow Translate, which clears and refills the items and so drops any earlier
            // selection; index 0 is Windows authentication, which keeps sqlPanel disabled.
            CheckComboBox.SelectedIndex = 0;
            InitDefaultConnection();     
            // Sizes the form without the hidden create group: with the designer sizes, 266 + 36 +
            // 65 gives 367. The same sum is repeated wherever the create group is hidden again,
            // and the group's height of 119 is added when it is shown.
            this.Height = databaseTabControl.Size.Height + applyPanel.Size.Height + 65;//createGroupBox不可见
        }

        /// <summary>
        /// Replaces every designer text with localized resources. The authentication items are
        /// re-added in a fixed order, Windows first and SQL Server second, which
        /// CheckComboBox_SelectedIndexChanged and InitDefaultConnection rely on by index.
        /// </summary>
        protected override void Translate() {
            this.CheckComboBox.Items.Clear();
            this.CheckComboBox.Items.Add(Labels.WindowsAU);
            this.CheckComboBox.Items.Add(Labels.SqlAU);
            this.serverNameToolTip.SetToolTip(this.serviceNameComboBox, Messages.ServerTips);            
            this.Text = Labels.SqlDatabaseDeploy;
            this.connectServiceGroupBox.Text = Labels.LoginToServer;
            this.connectDatabaseGroupBox.Text = Labels.ConnectToDatabase;
            this.userNameLabel.Text = Labels.User;
            this.passwordLabel.Text = Labels.Password;
            this.auLabel.Text = Labels.Authentication;
            this.savePasswordCheckBox.Text = Labels.SavePassword;
            this.selectDatabaseRadioButton.Text = Labels.SelectDatabase;
            this.createNewDatabaseRadioButton.Text = Labels.CreateDatabase;            
            this.createGroupBox.Text = Labels.CreateDatabase;
            this.addNewDatabaseRadioButton.Text = Labels.CreateNewDatabase;
            this.appendDatabaseRadioButton.Text = Labels.AttachDB;
            this.nameLabel.Text = Labels.DatabaseName;
            this.testConnectButton.Text = Labels.TestConnection;
            this.applyButton.Text = Labels.Apply;
            this.cancelButton.Text = Labels.Cancel;
            this.exitButton.Text = Labels.Cancel;
            this.createButton.Text = Labels.CreateDatabase;
            this.dataBrowseButton.Text = Labels.Browse;
            this.serviceNameLabel.Text = Labels.ServerName;

            //advance base deploy
            baseTabPage.Text = Labels.BaseDeploy;
            advanceTabPage.Text = Labels.AdvanceDeploy;
            NextButton.Text = Labels.NextStep;
            PreviousButton.Text = Labels.PreviousStep;
            GuiderTips.Text = Messages.BaseDatabaseDeployTips;
            
        }

        /// <summary>
        /// With Restart true the base tab is removed for the fp service, and otherwise the fields
        /// are prefilled from the stored default string when it reaches a database. With Restart
        /// false the server, database and credentials are cleared and the create option is hidden.
        /// </summary>
        public void InitDefaultConnection() {
            if (Restart) {
                if (IsFpService){
                    databaseTabControl.TabPages.RemoveAt(0);
                }
                else{
                    string defaultConnstr = SQLUtils.GetDefaultConnectiongString();
                    if(!Utils.IsAccess&&SQLUtils.CheckDatabase(defaultConnstr)) { //access模式下不初始化信息
                        databaseComboBox.Text =SQLUtils.GetDefaultDatabase(defaultConnstr);
                        // More than five pieces after splitting on '=' (at least five '=' signs)
                        // is taken to mean the stored string carries SQL Server credentials. The
                        // user name and password are then read as the text after '=' in the second
                        // and third ';'-separated parts, so parts "User ID=u" and "Password=p"
                        // give u and p.
                        if (defaultConnstr.Split('=').Length > 5) {
                            CheckComboBox.SelectedIndex = 1;
                            userNameTextBox.Text = defaultConnstr.Split(';')[1].Split('=')[1];
                            passwordTextBox.Text = defaultConnstr.Split(';')[2].Split('=')[1];
                        }
                    }
                }
                // The create option is shown only on this path; the reset branch below hides it.
                this.createNewDatabaseRadioButton.Visible = true; 
            }
            else {
                serviceNameComboBox.Text =string.Empty;
                databaseComboBox.Text =string.Empty;
                userNameTextBox.Text =string.Empty; 
                passwordTextBox.Text =string.Empty;
                this.createNewDatabaseRadioButton.Visible = false;
            }
        }

        /// <summary>
        /// Servers are searched only once; with items already present the drop-down just shows
        /// them. The argument "0" has one ';'-part, which makes operateBackgroundWorker list
        /// servers, and each worker is started only when idle because RunWorkerAsync on a busy
        /// worker throws.
        /// </summary>
        private void serviceNameComboBox_DropDown(object sender, EventArgs e) {
            if (serviceNameComboBox.Items.Count == 0) {
                if (!statueBackgroundWorker.IsBusy) {
                    operateToolStripLabel.Text = Messages.SearchServer;
                    toolStripProgressBar.Visible = true;
                    // Disabling the whole layout panel blocks further input until
                    // operateBackgroundWorker_RunWorkerCompleted enables it again.
                    flowLayoutPanel1.Enabled = false;
                    operateToolStripLabel.Visible = true;
                    statueBackgroundWorker.RunWorkerAsync();
                }
                if (!operateBackgroundWorker.IsBusy) operateBackgroundWorker.RunWorkerAsync("0");
            }
        }

        /// <summary>
        /// Loads the database list once per server; serviceNameComboBox_TextChanged and NextButton
        /// empty the items, so the next drop-down loads it again.
        /// </summary>
        private void databaseComboBox_DropDown(object sender, EventArgs e) {
            if (databaseComboBox.Items.Count == 0) {
                string serverName = serviceNameComboBox.Text;
                // "localhost" is swapped for this machine's name when a sqlservr process runs. For
                // host "pc1" it tries pc1\SQLEXPRESS, then pc1, and keeps pc1 only if the named
                // instance fails and the plain one succeeds; otherwise the text becomes
                // pc1\SQLEXPRESS.
                if (serverName.ToLower().Trim() == "localhost") {
                    //判断服务是否启动再连接服务器。
                    Process[] pos = Process.GetProcessesByName("sqlservr");
                    if (pos.Length != 0) {
                        string host = Dns.GetHostName().ToLower();
                        serverName = host + "\\SQLEXPRESS";
                        bool isSucced = SQLUtils.ConnectLocalServer(serverName, userNameTextBox.Text, passwordTextBox.Text);
                        if (!isSucced) {
                            isSucced = SQLUtils.ConnectLocalServer(host, userNameTextBox.Text, passwordTextBox.Text);
                            if (isSucced) serverName = host;
                        } 
                        // Changing the server text fires serviceNameComboBox_TextChanged, which
                        // clears the database list and text, so this must happen before the
                        // request below is built.
                        serviceNameComboBox.Text = serverName;
                    }
                }
                // Three ';'-parts (server;user;password) make operateBackgroundWorker fetch the
                // database names. With Windows authentication the user and password are empty, and
                // "srv;;" still splits into three parts.
                string paras = serviceNameComboBox.Text + ";" + userNameTextBox.Text + ";" + passwordTextBox.Text;
                operateToolStripLabel.Text = Messages.ConnetingServer;
                toolStripProgressBar.Visible = true;
                operateToolStripLabel.Visible = true;
                flowLayoutPanel1.Enabled = false;
                if (!statueBackgroundWorker.IsBusy) statueBackgroundWorker.RunWorkerAsync();
                if (!operateBackgroundWorker.IsBusy) operateBackgroundWorker.RunWorkerAsync(paras);
            }
        }

        /// <summary>
        /// Runs the test synchronously on the UI thread, so the form does not respond until
        /// SQLUtils.ConnectDatabase returns.
        /// </summary>
        private void testConnectButton_Click(object sender, EventArgs e) {
            bool result= ConnectTest();
            if (result) {
                Utils.ShowMessage(Labels.ConnectToDatabase + Labels.SuccessNum, MessageBoxIcon.Information);
            }
            else {
                Utils.ShowMessage(Labels.ConnectToDatabase + Labels.FailedNum, MessageBoxIcon.Information);
            }
        }
        
        /// <summary>
        /// Reads all four fields at call time; used by the test button, by apply and by the last
        /// wizard step.
        /// </summary>
        private bool ConnectTest() {
            bool result = false;
            string databaseName = databaseComboBox.Text;
            string serverName = serviceNameComboBox.Text;
            string userName = userNameTextBox.Text;
            string password = passwordTextBox.Text;
            result = SQLUtils.ConnectDatabase(serverName, databaseName, userName, password);
            return result;
        }

        /// <summary>
        /// Builds the string from the current fields and stores it. It returns the result of the
        /// settings write, not of a connection test, so callers test first.
        /// </summary>
        private bool SetConfigInfo() {
            bool result = false;
            string serverName = serviceNameComboBox.Text;
            string userName = userNameTextBox.Text;
            string password = passwordTextBox.Text;
            string databaseName = databaseComboBox.Text;
            string connStr = SQLUtils.PackConnectString(serverName, databaseName, userName, password);

            string encryptStr = string.Empty;
            // Without the save-password box, the empty encryptStr is what gets stored, while
            // ConnectionStriong still receives the plain string.
            if (savePasswordCheckBox.Checked) encryptStr = Encrypt.EncryptString(connStr);
            ConnectionStriong = connStr;
            // fp service mode writes two separate settings and returns only the second write's
            // outcome; otherwise the encrypted string goes through SetProviderInfo.
            if (IsFpService) {
                LORVIRO.DAL.Utils.SaveSettings("fpServiceConnectString", encryptStr);
                result = LORVIRO.DAL.Utils.SaveSettings("fpServiceProvider","SqlAttProvider");
            }
            else {
                result = LORVIRO.DAL.Utils.SetProviderInfo(encryptStr, true);
            }

            if (!result) {
                Utils.ShowMessage(Messages.DatabaseSetting + Messages.OperateSuccess, MessageBoxIcon.Information);
            }
            return result;
        }

        /// <summary>
        /// Apply always tests first, and a failed test skips saving. With Restart true a saved
        /// setting restarts the application; with Restart false nothing is saved, and the packed
        /// string is handed back through ConnectionStriong before closing.
        /// </summary>
        private void applyButton_Click(object sender, EventArgs e) {
            bool flag = false;
            flag = ConnectTest();
            if (Restart) {
                if (flag) flag = SetConfigInfo();                
                if (flag) {
                    Utils.ShowMessage(Messages.DatabaseSetting + Messages.OperateSuccess + Messages.RestarSoftware, MessageBoxIcon.Information);
                    Utils.RestartApplication();
                }
                else {
                    Utils.ShowMessage(Messages.DatabaseSetting + Labels.FailedNum, MessageBoxIcon.Information);
                }                
            }
            else {
                if (flag) {
                    string serverName = serviceNameComboBox.Text;
                    string userName = userNameTextBox.Text;
                    string password = passwordTextBox.Text;
                    string databaseName = databaseComboBox.Text;
                    Utils.ShowMessage(Messages.DatabaseSetting + Messages.OperateSuccess, MessageBoxIcon.Information);
                    string connStr = SQLUtils.PackConnectString(serverName, databaseName, userName, password);
                    ConnectionStriong = connStr;
                    Close();
                }
                else {
                    Utils.ShowMessage(Messages.DatabaseSetting + Labels.FailedNum, MessageBoxIcon.Information);                    
                }
            }
            
        }
        #region  控件事件

        /// <summary>
        /// Any server change invalidates the database list. The explicit call re-evaluates the
        /// buttons even when the database text was already empty, since clearing it then raises no
        /// TextChanged of its own.
        /// </summary>
        private void serviceNameComboBox_TextChanged(object sender, EventArgs e) {
            databaseComboBox.Items.Clear();
            databaseComboBox.Text = string.Empty;
            databaseComboBox_TextChanged(sender, e);
        }

        /// <summary>
        /// Keeps the enable rules: the database panel needs a server name, and test and apply need
        /// both a server and a database name. For example, server "srv" with database "" turns the
        /// panel on and both buttons off.
        /// </summary>
        private void databaseComboBox_TextChanged(object sender, EventArgs e) {
            if (serviceNameComboBox.Text != string.Empty) {
                databasePanel.Enabled = true;
                if (databaseComboBox.Text != string.Empty) {
                    testConnectButton.Enabled = true;
                    applyButton.Enabled = true;
                }
                else {
                    testConnectButton.Enabled = false;
                    applyButton.Enabled = false;
                }
            }
            else {
                testConnectButton.Enabled = false;
                applyButton.Enabled = false;
                databasePanel.Enabled = false;
            }
        }

        private void selectDatabaseRadioButton_CheckedChanged(object sender, EventArgs e) {
            databaseComboBox.Enabled = this.selectDatabaseRadioButton.Checked;
            if (!selectDatabaseRadioButton.Checked) {
                databaseComboBox.Text = string.Empty;
                databaseComboBox.Items.Clear();
            }
        }
            
        /// <summary>
        /// Checking starts a connection test against master. Four ';'-parts
        /// "server;master;user;password" make the worker return "1" or "0", and "1" later reveals
        /// the create group. Unchecking hides the group and shrinks the form back to 367.
        /// </summary>
        private void createNewDatabaseRadioButton_CheckedChanged(object sender, EventArgs e) {
            if (createNewDatabaseRadioButton.Checked) {
                string databaseName = "master";
                string paras = serviceNameComboBox.Text + ";" + databaseName + ";" + userNameTextBox.Text + ";" + passwordTextBox.Text;
                operateToolStripLabel.Text = Messages.ConnetingServer;
                toolStripProgressBar.Visible = true;
                operateToolStripLabel.Visible = true;
                flowLayoutPanel1.Enabled = false;
                if (!statueBackgroundWorker.IsBusy) statueBackgroundWorker.RunWorkerAsync();
                if (!operateBackgroundWorker.IsBusy) operateBackgroundWorker.RunWorkerAsync(paras);
            }
            else {
                createGroupBox.Visible = false;
                this.Height = databaseTabControl.Size.Height + applyPanel.Size.Height + 65;
            }
        }

        /// <summary>
        /// Index 1 is SQL Server authentication, matching Translate's item order. Switching back to
        /// Windows clears the credentials so they are not sent with later connection attempts.
        /// </summary>
        private void CheckComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (CheckComboBox.SelectedIndex == 1) {
                sqlPanel.Enabled = true;
            }
            else {
                sqlPanel.Enabled = false;
                userNameTextBox.Text = string.Empty;
                passwordTextBox.Text = string.Empty;
            }
        }

        private void exitButton_Click(object sender, EventArgs e) {
            Close();
        }

        private void appendDatabaseRadioButton_CheckedChanged(object sender, EventArgs e) {
            filePanel.Enabled = appendDatabaseRadioButton.Checked;
        }

        /// <summary>
        /// Fills in the path and proposes a database name from the chosen file. "D:\data\Sales.MDF"
        /// splits on '\' to "Sales.MDF", and dropping its last four characters leaves "Sales"; the
        /// cut assumes a four-character extension such as ".MDF" from the filter.
        /// </summary>
        private void dataBrowseButton_Click(object sender, EventArgs e) {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            openFileDialog1.Title = Messages.ImportUsbLogDialogTitle;
            openFileDialog1.Filter =  "Microsoft SQL Server(*.MDF) | *.MDF";
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK) {
                databasePathTextBox.Text = openFileDialog1.FileName;
                string[] fileNames = openFileDialog1.FileName.Split('\\');
                newDatabaseNameTextBox.Text =fileNames[fileNames.Length-1].Substring(0, fileNames[fileNames.Length-1].Length - 4);
            }
        }

        /// <summary>
        /// Both modes connect through master. Create mode uses CreateNewDatabase's result, while
        /// attach mode ignores AppendSqlDatabase's return and judges success by connecting to the
        /// new name. The base wizard also calls this to create its default database.
        /// </summary>
        private void createButton_Click(object sender, EventArgs e) {
            bool result = false;
            string databaseName = "master";       
            string connStr =SQLUtils.PackConnectString(serviceNameComboBox.Text, databaseName, userNameTextBox.Text, passwordTextBox.Text);
            if (addNewDatabaseRadioButton.Checked) {
                string newDatabaseName = newDatabaseNameTextBox.Text;
                result = SQLUtils.CreateNewDatabase(connStr, newDatabaseName);                
            }
            else {
                string newDatabaseName = newDatabaseNameTextBox.Text;
                string path = databasePathTextBox.Text;
                SQLUtils.AppendSqlDatabase(connStr, newDatabaseName, path);
                result = SQLUtils.ConnectDatabase(serviceNameComboBox.Text, newDatabaseName, userNameTextBox.Text, passwordTextBox.Text);
            }
            if (result ) {
                // Setting the text fires databaseComboBox_TextChanged, which enables test and
                // apply when a server is set.
                databaseComboBox.Text = newDatabaseNameTextBox.Text;
                Utils.ShowMessage(Labels.CreateDatabase + " " + Messages.OperateSuccess, MessageBoxIcon.Information);
                createGroupBox.Visible = false;
                this.Height = databaseTabControl.Size.Height + applyPanel.Size.Height + 65;
            }
            else {
                Utils.ShowMessage(Labels.CreateDatabase + Labels.FailedNum, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Unchecking the radio lets a later check raise CheckedChanged again and start a new test;
        /// its handler also hides the group.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e) {
            this.createNewDatabaseRadioButton.Checked = false;
            createGroupBox.Visible = false;
            this.Height = databaseTabControl.Size.Height + applyPanel.Size.Height + 65;
        }

        /// <summary>
        /// Wired to the attach radio in the designer; the path panel is shown only while attaching.
        /// </summary>
        private void appendDatabaseRadioButton_CheckedChanged_1(object sender, EventArgs e) {
            filePanel.Visible = appendDatabaseRadioButton.Checked;
        }

        #endregion

        private void DbConnect_Load(object sender, EventArgs e) {
            
        }

        /// <summary>
        /// Only animates the bar: 19 steps from 5 to 95 percent, one every 850 ms, about 16 seconds
        /// in all. It does not track the real operation, whose completion handler sets 100, hides
        /// the bar and resets it to 0.
        /// </summary>
        private void statueBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            for (int i = 1; i < 20; i++) {
                System.Threading.Thread.Sleep(850);
                int progress = i * 5;
                statueBackgroundWorker.ReportProgress(progress,string.Empty);
            }
        }

        private void statueBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            this.toolStripProgressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Dispatches by part count: one part lists servers, three list databases joined with '@',
        /// and four test a connection and return "1" or "0". The result is delivered through
        /// ReportProgress so that it is handled on the UI thread.
        /// </summary>
        private void operateBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            string str = e.Argument as string;
            string[] strs = str.Split(';');
            int count = strs.Length;
            string backMsg = string.Empty;
            switch (count) {
                case 1:
                    backMsg = SQLUtils.GetServers();
                    break;
                case 3:
                    List<string> databases = SQLUtils.GetServerDatabases(strs[0], strs[1], strs[2]);
                    foreach (string database in databases) {
                        backMsg = backMsg + database + "@";
                    }
                    // The trailing '@' is trimmed only when there are two or more names. A single
                    // name keeps its '@', so it still reaches the list branch instead of being
                    // read as a server list. With no databases the message is a lone '@', which
                    // adds no name.
                    if (databases.Count > 1) backMsg = backMsg.Remove(backMsg.Length - 1);
                    if (databases.Count == 0) backMsg = "@";
                    break;
                case 4:
                    bool flag = false;
                    flag = SQLUtils.ConnectDatabase(strs[0], strs[1], strs[2], strs[3]);
                    backMsg = flag ? "1" : "0";
                    break;
            }            
            operateBackgroundWorker.ReportProgress(100, backMsg);
        }

        /// <summary>
        /// Restores the form after any operation. On the advanced tab with the create group hidden,
        /// it reopens the list that was just filled, because the drop-down the user opened was
        /// still empty: servers but no databases opens the server list, and any databases opens the
        /// database list.
        /// </summary>
        private void operateBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            statueBackgroundWorker.CancelAsync();
            this.toolStripProgressBar.Value = 100;
            this.toolStripProgressBar.Visible = false;
            this.operateToolStripLabel.Visible = false;
            this.flowLayoutPanel1.Enabled = true;
            if (serviceNameComboBox.Items.Count > 0)
                if (databaseComboBox.Items.Count == 0 && !createGroupBox.Visible && databaseTabControl.SelectedIndex == 1)
                    serviceNameComboBox.DroppedDown = true;
            if (databaseComboBox.Items.Count > 0 && !createGroupBox.Visible && databaseTabControl.SelectedIndex == 1)
                databaseComboBox.DroppedDown = true;            
            toolStripProgressBar.Value = 0;
        }

        /// <summary>
        /// Tells results apart by content: any '@' means a database list, "1" or "0" a connection
        /// test, and anything else a comma-separated server list.
        /// </summary>
        private void operateBackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
            string backMsg = e.UserState.ToString();
            if (backMsg.Contains("@")) {
                // "a@b" splits into "a" and "b", while "@" alone gives two empty strings, which
                // are skipped like master, so an empty server adds nothing.
                string[] databaseNames = backMsg.Split('@');
                for (int i = 0; i < databaseNames.Length; i++) {
                    if(databaseNames[i]!="master" && databaseNames[i] != string.Empty) databaseComboBox.Items.Add(databaseNames[i]);
                }

                // On the base wizard tab, RIMS_Attendance is selected when it is listed and
                // otherwise created through createButton_Click. Either way one line is added to
                // deployInfoListBox, which advances the wizard step count.
                if (databaseTabControl.SelectedIndex == 0 && !IsFpService) {
                    string deployInfoMsg = Messages.ConnectDatabaseErrorTips;
                    for (int i = 0; i < databaseComboBox.Items.Count; i++) {
                        if (databaseComboBox.Items[i].ToString() == "RIMS_Attendance")
                        {
                            databaseComboBox.SelectedIndex = i;
                            break;
                        }
                    }
                    if (databaseComboBox.Text == string.Empty) {                        
                        newDatabaseNameTextBox.Text = "RIMS_Attendance";
                        createButton_Click(sender, e);
                    }
                    if (databaseComboBox.Text != string.Empty) {
                        deployInfoMsg = Labels.DatabaseName + ":" + databaseComboBox.Text ;                        
                        NextButton.Enabled = true;
                    }
                    deployInfoListBox.Items.Add(deployInfoMsg);
                }
            }
            else if (backMsg == "1" || backMsg == "0") {//服务器，数据库连接测试
                if (backMsg == "1") {
                    string databaseName = "master";
                    string sqlConnStr = SQLUtils.PackConnectString(serviceNameComboBox.Text, databaseName, userNameTextBox.Text, passwordTextBox.Text);
                    databaseComboBox.Text = string.Empty;
                    createGroupBox.Visible = true;
                    // Grows the form to fit the create group: 266 + 36 + 119 + 65 = 486.
                    this.Height = databaseTabControl.Size.Height + applyPanel.Size.Height + createGroupBox.Size.Height + 65;
                    // The attach option is offered only when SQLUtils.IsHost holds for the
                    // server's master connection.
                    appendDatabaseRadioButton.Visible = SQLUtils.IsHost(sqlConnStr);
                }
                else {
                    // Unchecking leaves the create group hidden, so the user can check again to
                    // retry.
                    createNewDatabaseRadioButton.Checked = false;
                    Utils.ShowMessage(Messages.ConnectServerError, MessageBoxIcon.Information);
                }
            }
            else {//搜索服务器
                string[] servers=null;
                // An empty result yields no server array, so nothing is added from the search.
                if (e.UserState.ToString().Length > 0) {
                    servers =e.UserState.ToString().Split(',');
                }
                if (servers != null) {
                    for (int i = 0; i < servers.Length; i++) {
                        // A first entry of (LOCAL), in any letter case, is replaced by the entries
                        // "(local)" and "(local)\SQLEXPRESS" instead of being added as given.
                        if (i == 0 && servers[i].ToString().ToUpper() == "(LOCAL)") {
                            string serverName = "(local)";
                            bool isSucced = SQLUtils.ConnectLocalServer(serverName, userNameTextBox.Text, passwordTextBox.Text);
                            if (isSucced)serviceNameComboBox.Items.Add(serverName);
                            serverName = "(local)\\SQLEXPRESS";
                            isSucced = SQLUtils.ConnectLocalServer(serverName, userNameTextBox.Text, passwordTextBox.Text);
                            serviceNameComboBox.Items.Add(serverName);
                        }
                        else {
                            serviceNameComboBox.Items.Add(servers[i]);
                        }
                    }
                }

                //判断服务是否启动，查询其中的服务器
                Process[] pos = Process.GetProcessesByName("sqlservr");
                // When a sqlservr process is running but no listed server passes IsHost, this
                // machine's name is probed as host\SQLEXPRESS and as host, and each one that
                // connects is added.
                if (pos.Length != 0) {     
                    bool isHost = false;
                    string databaseName = "master";
                    for (int i = 0; i < serviceNameComboBox.Items.Count; i++) {
                        string sqlConnStr = SQLUtils.PackConnectString(serviceNameComboBox.Items[i].ToString(), databaseName, userNameTextBox.Text, passwordTextBox.Text);
                        isHost = SQLUtils.IsHost(sqlConnStr);
                        if (isHost) {
                            break;
                        }
                    }
                    if (!isHost) {
                        string host = Dns.GetHostName().ToLower();
                        string serverName = host + "\\SQLEXPRESS";
                        bool isSucced = SQLUtils.ConnectLocalServer(serverName, userNameTextBox.Text, passwordTextBox.Text);
                        if (isSucced) serviceNameComboBox.Items.Add(serverName);
                        isSucced = SQLUtils.ConnectLocalServer(host, userNameTextBox.Text, passwordTextBox.Text);
                        if (isSucced) serviceNameComboBox.Items.Add(host);
                    }
                }
                // On the base tab the first listed server passing IsHost is selected and reported
                // with Windows authentication; when none does, the search error tip is logged
                // instead. Either way the list gains a line.
                if (databaseTabControl.SelectedIndex == 0) {
                    string deployInfoMsg = Messages.SeachServerError;
                    bool isHost = false;
                    string databaseName = "master";
                    for (int i = 0; i < serviceNameComboBox.Items.Count; i++) {
                        string sqlConnStr = SQLUtils.PackConnectString(serviceNameComboBox.Items[i].ToString(), databaseName, userNameTextBox.Text, passwordTextBox.Text);
                        isHost = SQLUtils.IsHost(sqlConnStr);
                        if (isHost) {
                            serviceNameComboBox.SelectedIndex = i;
                            break;
                        }
                    }
                    if (isHost) {
                        deployInfoMsg = Labels.ServerName + ":" + serviceNameComboBox.Text + "  " + Labels.Authentication + ":" +Labels.WindowsAU;
                        NextButton.Enabled = true;
                    } 
                    deployInfoListBox.Items.Add(deployInfoMsg);
                }
            }
        }

        /// <summary>
        /// The wizard step is the number of lines in deployInfoListBox: 0 searches for servers, 1
        /// loads databases, and 2 tests the chosen database.
        /// </summary>
        private void NextButton_Click(object sender, EventArgs e) {
            int count = deployInfoListBox.Items.Count;
            string deployInfoMsg = string.Empty;
            switch (count) {
                case 0:
                    serviceNameComboBox_DropDown(sender, e);
                    PreviousButton.Enabled = true;

                    // The search above runs asynchronously, so this check passes only when servers
                    // are already listed and one is selected, as after going back one step;
                    // otherwise the result handler adds the line.
                    if (serviceNameComboBox.Text != string.Empty&&serviceNameComboBox.Items.Count>0) {
                        deployInfoMsg = Labels.ServerName + ":" + serviceNameComboBox.Text + "  " + Labels.Authentication + ":" + Labels.WindowsAU;
                        NextButton.Enabled = true;
                        deployInfoListBox.Items.Add(deployInfoMsg);
                    }
                    break;
                case 1:
                    
                    // Clearing forces databaseComboBox_DropDown to query again, and its result
                    // handler adds the second line.
                    databaseComboBox.Items.Clear();
                    databaseComboBox_DropDown(sender, e);

                    break;
                case 2:            
                    if (ConnectTest()) {
                        // A third line marks the end of the wizard, and Next is disabled because
                        // no step follows a count of 3.
                        NextButton.Enabled = false;
                        deployInfoMsg = Messages.DatabaseSetting  + Messages.OperateSuccess;
                        deployInfoListBox.Items.Add(deployInfoMsg);
                    }
                    else {
                        Utils.ShowMessage(Messages.DatabaseSetting + Labels.FailedNum, MessageBoxIcon.Information);
                    }
                    break;
            }
           
        }

        /// <summary>
        /// Steps back by removing the newest line: going from 1 line to 0 also disables Previous,
        /// and going from 2 to 1 returns to database loading. At 3 lines nothing is removed.
        /// </summary>
        private void PreviousButton_Click(object sender, EventArgs e) {
            int count = deployInfoListBox.Items.Count;
            string deployInfoMsg = string.Empty;
            switch (count) {
                case 1:
                    PreviousButton.Enabled = false;
                    deployInfoListBox.Items.RemoveAt(0);
                    break;
                case 2:
                    deployInfoListBox.Items.RemoveAt(1);
                    break;             
            }
        }

    }
}
