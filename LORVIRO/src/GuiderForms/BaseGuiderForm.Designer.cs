namespace LORVIRO.GuiderForms
{
    partial class BaseGuiderForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // BaseGuiderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 378);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseGuiderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RAMS";
            this.Load += new System.EventHandler(this.BaseGuiderForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseGuiderForm_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
