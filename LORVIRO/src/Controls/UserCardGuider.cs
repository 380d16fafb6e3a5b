/*
 * Shows a small navigation and count panel: start, previous, next and end image buttons above
 * labels for the selected department and the current, remaining and total item counts. Each
 * property setter stores its value and immediately redraws its own label or button state. The
 * counts are independent; nothing here derives one from another or checks that they agree. The
 * host wires the public buttons' click handlers and toggles them through the Show properties.
 */
#region

using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

#endregion

namespace LORVIRO.Controls
{
    /// <summary>
    ///     The Current List Status User Control
    /// </summary>
    public class UserCardGuider : UserControl
    {
        /// <summary>
        /// Getters return these stored values, not the label text.
        /// </summary>
        private bool _showPreviousButton;
        private bool _showNextButton;
        private int _currentItemCount;
        private int _totalItemCount;
        private int _remainItemCount;
        private string _currentDeptName;

        private Label currentDeptLabel;
        private Label deptLabel;
        private Label currentItemCountLabel;
        private Label totalItemCountLabel;
        private Label remainItemCountLabel;
        /// <summary>
        /// Public so the host can subscribe to Click; this control raises no navigation events of
        /// its own.
        /// </summary>
        public TidyButton PreviousButton;
        public TidyButton NextButton;
        public TidyButton EndButton;
        public TidyButton StartButton;
        private IContainer components = null;

        public UserCardGuider()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since the labels are null until it creates them;
            // replaces the designer's placeholder caption with the resource string.
            currentDeptLabel.Text = Res.Labels.SelectedDept;
        }

        /// <summary>
        ///     Indicating whether it shows Previous Button
        /// </summary>
        public bool ShowPreviousButton
        {
            get { return _showPreviousButton; }
            set
            {
                _showPreviousButton = value;
                // Previous and Start are enabled or disabled together, as are Next and End below.
                PreviousButton.Enabled = _showPreviousButton;
                StartButton.Enabled = _showPreviousButton;
            }
        }

        /// <summary>
        ///     Indicating whether it shows the Next Button
        /// </summary>
        public bool ShowNextButton
        {
            get { return _showNextButton; }
            set
            {
                _showNextButton = value;
                NextButton.Enabled = _showNextButton;
                EndButton.Enabled = _showNextButton;
            }
        }

        /// <summary>
        ///     Set the CurrentItemCount in UserCardGuider
        /// </summary>
        public int CurrentItemCount
        {
            get { return _currentItemCount; }
            set
            {
                _currentItemCount = value;
                // Until a setter runs, each count label keeps its designer sample text; assigning
                // 8 formats 8 into the resource string.
                currentItemCountLabel.Text = string.Format(Res.Labels.CurrentItemCount, _currentItemCount);
            }
        }

        /// <summary>
        ///     Set the TotalItemCount in UserCardGuider
        /// </summary>
        public int TotalItemCount
        {
            get { return _totalItemCount; }
            set
            {
                _totalItemCount = value;
                totalItemCountLabel.Text = string.Format(Res.Labels.TotalItemCount, _totalItemCount);
            }
        }

        public string CurrentDeptName
        {
            get { return _currentDeptName; }
            set
            {
                _currentDeptName = value;
                // Label text is shown as given, with no resource formatting.
                deptLabel.Text = _currentDeptName;
            }
        }

        public int RemainItemCount
        {
            get { return _remainItemCount; }
            set
            {
                _remainItemCount = value;
                // The caller must compute the remaining count itself.
                remainItemCountLabel.Text = string.Format(Res.Labels.RemainItemCount, _remainItemCount);
            }
        }

        private void InitializeComponent()
        {
            this.currentDeptLabel = new System.Windows.Forms.Label();
            this.deptLabel = new System.Windows.Forms.Label();
            this.currentItemCountLabel = new System.Windows.Forms.Label();
            this.totalItemCountLabel = new System.Windows.Forms.Label();
            this.StartButton = new LORVIRO.Controls.TidyButton();
            this.EndButton = new LORVIRO.Controls.TidyButton();
            this.PreviousButton = new LORVIRO.Controls.TidyButton();
            this.NextButton = new LORVIRO.Controls.TidyButton();
            this.remainItemCountLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // currentDeptLabel
            // 
            this.currentDeptLabel.AutoSize = true;
            this.currentDeptLabel.Location = new System.Drawing.Point(3, 47);
            this.currentDeptLabel.Name = "currentDeptLabel";
            this.currentDeptLabel.Size = new System.Drawing.Size(59, 12);
            this.currentDeptLabel.TabIndex = 5;
            this.currentDeptLabel.Text = "所选机构:";
            // 
            // deptLabel
            // 
            this.deptLabel.AutoSize = true;
            this.deptLabel.Location = new System.Drawing.Point(72, 47);
            this.deptLabel.Name = "deptLabel";
            this.deptLabel.Size = new System.Drawing.Size(29, 12);
            this.deptLabel.TabIndex = 6;
            this.deptLabel.Text = "总部";
            // 
            // currentItemCountLabel
            // 
            this.currentItemCountLabel.AutoSize = true;
            this.currentItemCountLabel.Location = new System.Drawing.Point(3, 67);
            this.currentItemCountLabel.Name = "currentItemCountLabel";
            this.currentItemCountLabel.Size = new System.Drawing.Size(71, 12);
            this.currentItemCountLabel.TabIndex = 7;
            this.currentItemCountLabel.Text = "当前页 8 项";
            // 
            // totalItemCountLabel
            // 
            this.totalItemCountLabel.AutoSize = true;
            this.totalItemCountLabel.Location = new System.Drawing.Point(3, 107);
            this.totalItemCountLabel.Name = "totalItemCountLabel";
            this.totalItemCountLabel.Size = new System.Drawing.Size(65, 12);
            this.totalItemCountLabel.TabIndex = 7;
            this.totalItemCountLabel.Text = "共有 15 项";
            // 
            // StartButton
            // 
            this.StartButton.FlatAppearance.BorderSize = 0;
            this.StartButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartButton.Image = global::LORVIRO.Res.Images.Start_24;
            this.StartButton.Location = new System.Drawing.Point(3, 3);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(28, 28);
            this.StartButton.TabIndex = 3;
            this.StartButton.UseVisualStyleBackColor = true;
            // 
            // EndButton
            // 
            this.EndButton.FlatAppearance.BorderSize = 0;
            this.EndButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EndButton.Image = global::LORVIRO.Res.Images.End_24;
            this.EndButton.Location = new System.Drawing.Point(105, 3);
            this.EndButton.Name = "EndButton";
            this.EndButton.Size = new System.Drawing.Size(28, 28);
            this.EndButton.TabIndex = 4;
            this.EndButton.UseVisualStyleBackColor = true;
            // 
            // PreviousButton
            // 
            this.PreviousButton.FlatAppearance.BorderSize = 0;
            this.PreviousButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PreviousButton.Image = global::LORVIRO.Res.Images.Previous_24;
            this.PreviousButton.Location = new System.Drawing.Point(37, 3);
            this.PreviousButton.Name = "PreviousButton";
            this.PreviousButton.Size = new System.Drawing.Size(28, 28);
            this.PreviousButton.TabIndex = 3;
            this.PreviousButton.UseVisualStyleBackColor = true;
            // 
            // NextButton
            // 
            this.NextButton.FlatAppearance.BorderSize = 0;
            this.NextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NextButton.Image = global::LORVIRO.Res.Images.Next_24;
            this.NextButton.Location = new System.Drawing.Point(71, 3);
            this.NextButton.Name = "NextButton";
            this.NextButton.Size = new System.Drawing.Size(28, 28);
            this.NextButton.TabIndex = 4;
            this.NextButton.UseVisualStyleBackColor = true;
            // 
            // remainItemCountLabel
            // 
            this.remainItemCountLabel.AutoSize = true;
            this.remainItemCountLabel.Location = new System.Drawing.Point(3, 87);
            this.remainItemCountLabel.Name = "remainItemCountLabel";
            this.remainItemCountLabel.Size = new System.Drawing.Size(59, 12);
            this.remainItemCountLabel.TabIndex = 7;
            this.remainItemCountLabel.Text = "尚有 7 项";
            // 
            // UserCardGuider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.remainItemCountLabel);
            this.Controls.Add(this.totalItemCountLabel);
            this.Controls.Add(this.currentItemCountLabel);
            this.Controls.Add(this.deptLabel);
            this.Controls.Add(this.currentDeptLabel);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.EndButton);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.NextButton);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "UserCardGuider";
            this.Size = new System.Drawing.Size(208, 128);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on explicit disposal, and the null check skips
            // them when none were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
