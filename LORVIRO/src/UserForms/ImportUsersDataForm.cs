/*
 * Runs a four-page import wizard inside one panel that, after Load, holds a single step control;
 * Next and Previous check which step is showing to decide what to do. Step one picks a file, and
 * its sheet schema goes to step two for column mapping. The mapping and file name let step three
 * convert the sheet, and the resulting table goes to step four, which imports it on a background
 * worker. Cancelling or closing while step four's IsComplete is false asks that worker to stop.
 */
using System;
using System.Windows.Forms;
using LORVIRO.Att;
using LORVIRO.Entity;
using LORVIRO.Res;
using LORVIRO.Controls;

namespace LORVIRO.UserForms
{
    public partial class ImportUsersDataForm : LorviroForm
    {
        /// <summary>
        /// The steps are built once and reused, so a page revisited through Previous keeps its
        /// state.
        /// </summary>
        private ImportUsersDataFirst firstStep = new ImportUsersDataFirst();
        private ImportUsersDataSecond secondStep = new ImportUsersDataSecond();
        private ImportUsersDataThird thirdStep = new ImportUsersDataThird();
        private ImportUsersDataFourth fourthStep = new ImportUsersDataFourth();

        public ImportUsersDataForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized labels replace the designer's texts.
            Translate();
        }

        protected override void Translate()
        {
            base.Translate();
            nextButton.Text = Labels.NextStep;
            previousButton.Text = Labels.PreviousStep;
            cancelButton.Text = Labels.Cancel;
            Text = Labels.ImportUerInfo;
        }

        private void ImportUsersDataForm_Load(object sender, EventArgs e)
        {
            InitStep();
        }

        /// <summary>
        /// Only asks the worker to stop; the button's DialogResult of Cancel closes a modal dialog,
        /// which then runs the FormClosing prompt.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (!fourthStep.IsComplete)
            {
                // 导入数据线程进行中
                if (fourthStep.importDataWorker.IsBusy)
                {
                    fourthStep.importDataWorker.CancelAsync();
                }
            }
        }

        private void InitStep()
        {
            this.containerPanel.Controls.Clear();
            this.containerPanel.Controls.Add(this.firstStep);
            this.previousButton.Enabled = false;
            this.nextButton.Enabled = true;
        }

        /// <summary>
        /// Moves to step two only when step one reports a file name; a failure reading the schema
        /// or binding columns is logged and leaves step one showing.
        /// </summary>
        private void FirstStep()
        {
            if (firstStep.SetImportFilename())
            {
                try
                {
                    secondStep.ImportDataColumns = Utils.GetExcelTableSchema(firstStep.ImportFilename);
                    secondStep.BindColumns();
                    this.containerPanel.SuspendLayout();
                    this.containerPanel.Controls.Clear();
                    this.containerPanel.Controls.Add(this.secondStep);
                    this.containerPanel.ResumeLayout();
                    this.previousButton.Enabled = true;
                    this.nextButton.Enabled = true;
                }
                catch (Exception ex)
                {
                    Utils.ExceptionManage(ex);
                    Utils.ShowMessage(Messages.OpenFileFailed, MessageBoxIcon.Error);
                }
            }
            else
            {
                Utils.ShowMessage(Messages.OpenFileFailed, MessageBoxIcon.Error);
            }
        }

        private void SecondStep()
        {
            if (!secondStep.CheckSelectedVaild())
            {
                Utils.ShowMessage(Messages.SelectFirst, MessageBoxIcon.Warning);
            }
            else
            {
                try
                {
                    // The mapping is set before converting, and the conversion reads the file
                    // chosen in step one again; any failure keeps step two showing.
                    thirdStep.ColumnsKeyValue = secondStep.GetColumnsKeyValue();
                    thirdStep.ConvertExcelTable(firstStep.ImportFilename);

                    this.containerPanel.SuspendLayout();
                    this.containerPanel.Controls.Clear();
                    this.containerPanel.Controls.Add(this.thirdStep);
                    this.containerPanel.ResumeLayout();
                    this.previousButton.Enabled = true;
                    this.nextButton.Enabled = true;
                }
                catch (Exception ex)
                {
                    Utils.ShowMessage(Messages.BindingDataFailed + Environment.NewLine + ex.Message, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The panel shows step four before the import starts, and both navigation buttons are
        /// disabled, leaving Cancel as the way to stop it.
        /// </summary>
        private void ThirdStep()
        {
            this.containerPanel.SuspendLayout();
            this.containerPanel.Controls.Clear();
            this.containerPanel.Controls.Add(this.fourthStep);
            this.containerPanel.ResumeLayout();

            fourthStep.ImportDataTable = thirdStep.GetTableData();
            fourthStep.StartImportDataProcess();
            this.previousButton.Enabled = false;
            this.nextButton.Enabled = false;
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            // Each transition clears the panel before adding one step, so index 0 is the current
            // step; on step four no branch matches.
            Control control = this.containerPanel.Controls[0];
            if (control is ImportUsersDataFirst)
            {
                FirstStep();
            }
            else if (control is ImportUsersDataSecond)
            {
                SecondStep();
            }
            else if (control is ImportUsersDataThird)
            {
                ThirdStep();
            }
        }

        private void previousButton_Click(object sender, EventArgs e)
        {
            Control control = this.containerPanel.Controls[0];

            if (control is ImportUsersDataSecond)
            {
                InitStep();
            }

            if (control is ImportUsersDataThird)
            {
                // Going back from step three re-runs step one's handler, which reads the file
                // again and shows step two.
                FirstStep();
            }
        }

        private void ImportUsersDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsComplete starts false and only the worker's completion sets it, so closing at any
            // earlier step also prompts; Yes requests cancellation and disposes without waiting
            // for the worker, No keeps the form open.
            if (!fourthStep.IsComplete)
            {
                DialogResult dr = Utils.ShowMessage(Messages.ImportDataNotComplete, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    if (fourthStep.importDataWorker.IsBusy)
                    {
                        fourthStep.importDataWorker.CancelAsync();
                    }
                    this.Dispose();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                this.Dispose();
            }
        }
    }
}
