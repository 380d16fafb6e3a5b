using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using LORVIRO.Att;
using LORVIRO.Entity;
namespace LORVIRO.Reports
{
    /// <summary>
    /// 考勤记录
    /// </summary>
    partial class Rep10004
    {

        private System.Windows.Forms.ToolStripComboBox queryToolStripComboBox;
        private System.Windows.Forms.ToolStripButton queryResultToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        ///初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.queryResultToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.queryToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SuspendLayout();
            //
            // queryResultToolStripButton
            //
            this.queryResultToolStripButton.Image = LORVIRO.Res.Images.Search;
            this.queryResultToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.queryResultToolStripButton.Name = "queryResultToolStripButton";
            this.queryResultToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.queryResultToolStripButton.Tag = 4;
            this.queryResultToolStripButton.Text = LORVIRO.Res.Labels.Type;
            // 
            // queryToolStripComboBox
            // 
            this.queryToolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.queryToolStripComboBox.Name = "queryToolStripComboBox";
            this.queryToolStripComboBox.Size = new System.Drawing.Size(80, 23);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            //
            // Rep10004 
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "Rep10004";
            this.ResumeLayout(false);
        }
        #endregion

    }
}
