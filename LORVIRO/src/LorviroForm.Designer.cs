namespace LORVIRO
{
    partial class LorviroForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BaseFormToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // BaseFormToolTip
            // 
            this.BaseFormToolTip.ShowAlways = true;
            // 
            // LorviroForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.BackgroundImage = global::LORVIRO.Properties.Resources.lorviro_bg2;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "LorviroForm";
            this.Text = "LorviroForm";
            this.Shown += new System.EventHandler(this.LorviroForm_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.ToolTip BaseFormToolTip;



    }
}
