/*
 * Hosts a four-page import wizard in one panel, which shows one page at a time as Next and
 * Previous move between them. The current page is found from the type of
 * containerPanel.Controls[0], so every step method clears the panel before adding the next page.
 * Only the first page is created here; the second, third and fourth pages must be assigned through
 * the properties before the user presses Next. With AttImport set, the column-mapping page is
 * skipped in both directions. Closing or cancelling checks the fourth page's IsComplete and
 * cancels its worker if it is still running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using LORVIRO.Controls;
using LORVIRO.Reports;
namespace LORVIRO.ImportForms
{
     /// <summary>
    /// 导入人员数据向导界面
    /// </summary>
    public class ImportDataForm : LorviroForm
    {
        /// <summary>
        /// When true, the wizard goes straight from the file page to the third page and back,
        /// skipping the column-mapping page.
        /// </summary>
        bool _attImport = false;
        /// <summary>
        /// The only page this form creates itself; the other pages are supplied through the
        /// properties below.
        /// </summary>
        private ImportDataFirst firstStep = new ImportDataFirst();
        private ImportDataSecond secondStep;
        private ImportDataThird thirdStep;
        private ImportDataFourth fourthStep;
        protected Button previousButton;
        protected Button nextButton;
        protected Button cancelButton;
        private Panel containerPanel;



        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 员工导入窗口构造函数
        /// </summary>
        public ImportDataForm()
        {
            InitializeComponent();
            Translate();  
        }

        #region 变量

        public void Translate()
        {
            base.Translate();
            this.Text = Res.Labels.ImportBaseFormTitle;
            nextButton.Text = Res.Labels.NextStep;
            previousButton.Text = Res.Labels.PreviousStep;
            cancelButton.Text = Res.Labels.Cancel;
        }

        /// <summary>
        /// Overwrites the title set by Translate, so it takes effect only when called after
        /// construction.
        /// </summary>
        public void SetImportFormInfo(string tipInfo)
        {
            this.Text = tipInfo;
        }

        public bool AttImport
        {
            get { return _attImport; }
            set { _attImport = value; }
        }

        public ImportDataSecond SecondStepForm
        {
            get { return secondStep; }
            set { secondStep = value; }
        }

        public ImportDataThird ThirdStepForm
        {
            get { return thirdStep; }
            set { thirdStep = value; }
        }

        public ImportDataFourth FourthStep
        {
            get { return fourthStep; }
            set { fourthStep = value; }
        }

        #endregion 变量

        private void ImportDataForm_Load(object sender, EventArgs e)
        {
            InitStep();
        }

        /// <summary>
        /// Resets to the file page. Clearing first leaves the file page at index 0, so the Next and
        /// Previous handlers dispatch to the right step.
        /// </summary>
        private void InitStep()
        {
            containerPanel.Controls.Clear();
            containerPanel.Controls.Add(firstStep);
            previousButton.Enabled = false;
            nextButton.Enabled = true;
        }
        
        private void FirstStep()
        {
            // SetImportFilename re-reads the text box and returns false for a missing file, in
            // which case nothing is loaded and the error is shown.
            if (firstStep.SetImportFilename())
            {
                try
                {
                    // Layout is suspended while the pages swap, so the panel is not laid out
                    // half-empty.
                    containerPanel.SuspendLayout();
                    containerPanel.Controls.Clear();
                    if (AttImport)
                    {
                        // In this branch the file is converted directly, with no column mapping
                        // taken from the second page.
                        thirdStep.ConvertExcelTable(firstStep.ImportFilename);
                        containerPanel.Controls.Add(thirdStep);
                    }
                    else
                    {
                        // Reads the spreadsheet's column schema so the second page can offer those
                        // columns for mapping.
                        secondStep.ImportDataColumns = Utils.GetExcelTableSchema(firstStep.ImportFilename);
                        secondStep.BindColumns();
                        containerPanel.Controls.Add(secondStep);
                    }

                    containerPanel.ResumeLayout();

                    previousButton.Enabled = true;
                    nextButton.Enabled = true;
                }
                catch (Exception)
                {
                    // Layout is resumed before going back, because InitStep adds the file page to
                    // the panel again.
                    containerPanel.ResumeLayout();
                    InitStep();
                    Utils.ShowMessage(Res.Messages.OpenFileFailed, MessageBoxIcon.Error);
                }
            }
            else
            {
                Utils.ShowMessage(Res.Messages.OpenFileFailed, MessageBoxIcon.Error);    
            }
        }

        private void SecondStep()
        {
            //绑定第二步，检查有无必要项未选择
            List<string> NeedColumns = secondStep.CheckSelectedVaild();
            int count = NeedColumns.Count;
            string names = string.Empty;
            // Each required column still unselected is joined with a trailing semicolon, e.g.
            // ["Name", "PIN"] gives "Name;PIN;", which is formatted into the warning while the
            // wizard stays on this page.
            if (count != 0)
            {
                for (int i = 0; i < count; i++)
                {
                    names += NeedColumns[i] + ";";
                }
                string messages = string.Format(Res.Messages.ErrSelectEmpty, names);
                Utils.ShowMessage(messages, MessageBoxIcon.Warning);
            }
            else
            {
                try
                {
                    // If the mapping or the conversion throws, the panel still shows the mapping
                    // page, because it is cleared only after both succeed.
                    thirdStep.ColumnsKeyValue = secondStep.GetColumnsKeyValue();
                    thirdStep.ConvertExcelTable(firstStep.ImportFilename);

                    containerPanel.SuspendLayout();
                    containerPanel.Controls.Clear();
                    containerPanel.Controls.Add(thirdStep);
                    containerPanel.ResumeLayout();
                
                    previousButton.Enabled = true;
                    nextButton.Enabled = true;
                }
                catch (Exception exc)
                {
                    Utils.ShowMessage(String.Format("{0}{1}{2}", Res.Messages.BindingDataFailed, Environment.NewLine, exc.Message),
                        MessageBoxIcon.Error);
                }
            }
        }
        
        private void ThirdStep()
        {
            // The fourth page is placed in the panel before the worker starts, so its progress
            // updates land on a page that is showing.
            containerPanel.SuspendLayout();
            containerPanel.Controls.Clear();
            containerPanel.Controls.Add(fourthStep);
            containerPanel.ResumeLayout();

            fourthStep.ImportDataTable = thirdStep.GetTableData();
            fourthStep.StartImportDataProcess();

            // Both buttons stay disabled once the import starts, so there is no way back to
            // earlier pages.
            previousButton.Enabled = false;
            nextButton.Enabled = false;
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // Each step method leaves one page in the panel, so index 0 is the current page; on
            // the fourth page no branch matches and Next does nothing.
            Control currentControl = containerPanel.Controls[0];
            if (currentControl is ImportDataFirst)
            {
                FirstStep();
            }
            else if (currentControl is ImportDataSecond)
            {
                SecondStep();
            }
            else if (currentControl is ImportDataThird)
            {
                ThirdStep();
            }
        }

        private void previousButton_Click(object sender, EventArgs e)
        {
            Control currentControl = containerPanel.Controls[0];
            if (currentControl is ImportDataSecond)
            {
                InitStep();
            }
            // From the third page, Previous returns to the file page when AttImport is set;
            // otherwise FirstStep reads the schema from the file again and shows the mapping page.
            if (currentControl is ImportDataThird)
            {
                if (AttImport)
                {
                    InitStep();
                }
                else
                {
                    FirstStep();
                }
            }
        }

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
            this.previousButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.containerPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // previousButton
            // 
            this.previousButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.previousButton.Enabled = false;
            this.previousButton.Location = new System.Drawing.Point(385, 373);
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(75, 23);
            this.previousButton.TabIndex = 3;
            this.previousButton.Text = "上一步(&P)";
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Location = new System.Drawing.Point(466, 373);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 2;
            this.nextButton.Text = "下一步(&N)";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(547, 373);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "取消(&C)";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // containerPanel
            // 
            this.containerPanel.Location = new System.Drawing.Point(13, 13);
            this.containerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.containerPanel.Name = "containerPanel";
            this.containerPanel.Size = new System.Drawing.Size(610, 350);
            this.containerPanel.TabIndex = 4;
            // 
            // ImportDataForm
            // 
            this.AcceptButton = this.nextButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(634, 408);
            this.Controls.Add(this.containerPanel);
            this.Controls.Add(this.previousButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入人员数据向导 - RAMS";
            this.Load += new System.EventHandler(this.ImportDataForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportDataForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private void ImportDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsComplete stays false until the import worker finishes, so closing before or during
            // the import asks for confirmation; fourthStep must be assigned by then.
            if (!fourthStep.IsComplete)
            {
                DialogResult dr = Utils.ShowMessage(Res.Messages.ImportDataNotComplete, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                //询问用户是否退出系统。
                if (dr == DialogResult.Yes)
                {
                    // CancelAsync only sets CancellationPending; the import code running in the
                    // worker decides when to stop.
                    if (fourthStep.importDataWorker.IsBusy)
                    {
                        fourthStep.importDataWorker.CancelAsync();
                    }
                    this.Dispose();
                }
                else
                {
                    // Setting Cancel keeps the wizard open.
                    e.Cancel = true;//取消关闭窗口
                }
            }
            else
            {
                this.Dispose();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
        
            // Cancel also carries DialogResult.Cancel, so when the form is shown modally it then
            // starts closing, and FormClosing decides whether to ask the user.
            if (!fourthStep.IsComplete)
            {
                if (fourthStep.importDataWorker.IsBusy)
                {
                    fourthStep.importDataWorker.CancelAsync();
                }
            }

        }

    }
}
