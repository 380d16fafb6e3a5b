namespace LORVIRO.Controls
{
    partial class LeaveShift
    {
        /// <summary>
        /// The rows; callers read CheckedIndices.
        /// </summary>
        public System.Windows.Forms.CheckedListBox listBox;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBox = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.CheckOnClick = true;
            this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox.FormattingEnabled = true;
            this.listBox.HorizontalScrollbar = true;
            this.listBox.IntegralHeight = false;
            this.listBox.Location = new System.Drawing.Point(0, 0);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(255, 77);
            this.listBox.TabIndex = 0;
            // 
            // LeaveShift
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.listBox);
            this.Name = "LeaveShift";
            this.Size = new System.Drawing.Size(255, 77);
            this.ResumeLayout(false);
        }
    }
}
