/*
 * A borderless, taskbar-less notification window that places itself near the bottom-right of the
 * virtual screen, fades in, stays for a time and then fades out or closes. Four WinForms timers
 * share its state: notifyTimer closes the form when its ShowTime interval elapses, fadeInTimer
 * raises Opacity in steps of 0.05, and fadeOutTimer lowers it the same way. The ChangeTime,
 * ShowTime and PauseTime properties write straight into the timer intervals, so they should be set
 * before Form_Load enables the timers. Pointer hover pauses the countdown, and a left-button drag
 * moves the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace LORVIRO.SysForms
{
    public class BaseNotifyForm : Form 
    {
        public BaseNotifyForm()
        {
            InitializeComponent();
            this.Icon = LORVIRO.Res.Images.realand_neutral_icon;
            
        }

        #region 自定义

        protected virtual  void Translate() { }

        public int ChangeTime
        {
            get { return changeTime; }
            set
            {
                changeTime = value;
                if (value != 0)
                {
                    // The fade moves in 20 steps of 0.05, so each tick gets a twentieth of the
                    // total, e.g. 800 ms gives 40 ms per tick.
                    fadeInTimer.Interval = value / 20;//change mutiple values at the same time;
                    fadeOutTimer.Interval = value / 20;
                }
                // A zero fade time means no fade at all, so the form is shown fully opaque at
                // once.
                if (value == 0)
                {
                    this.Opacity = 1;
                }
            }
        }
        public int ShowTime
        {
            get { return showTime; }
            set
            {
                showTime = value;
                // This is the total time before notifyTimer closes the form.
                notifyTimer.Interval = value;
            }
        }
        public int PauseTime
        {
            get { return pauseTime; }
            set
            {
                pauseTime = value;
                pauseTimer.Interval = value;
            }
        }
        /// <summary>
        /// VirtualScreen spans all monitors, so the corner used is that of the combined desktop.
        /// For a 1920x1080 screen and a 240x156 form, the location is (1675, 888), which leaves 5
        /// px at the right and 36 px at the bottom.
        /// </summary>
        protected void SetBaseNotifyFormLocation()
        {
            Rectangle workingRectangle = SystemInformation.VirtualScreen;
            int w = workingRectangle.Right;
            int h = workingRectangle.Bottom;
            this.Location = new Point(w - this.Width -5, h - this.Height - 36);
        }

        /// <summary>
        /// These are set by MouseDown and read by MouseMove while a drag is in progress.
        /// </summary>
        private bool IsMouseDown = false;
        private int changeTime;
        private int showTime;
        private int pauseTime;
        private Point mouseOffset;

        #endregion 自定义

        #region  重载

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawFormBorder(e.Graphics);
        }

        protected void DrawFormBorder(Graphics g)
        {
            Pen mPen = Pens.CornflowerBlue;
            // Width - 1 and Height - 1 keep the right and bottom edges of the outline inside the
            // paintable area.
            g.DrawRectangle(mPen, 0, 0, Width - 1, Height - 1);
        }

        private void DrawUserPictuer()
        {
        }

        private void SetMouseDown(bool val)  
        {
            this.IsMouseDown = val;
        }

        protected virtual void BaseNotifyForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetMouseDown(true);
                    // The click point inside the form is stored negated, so adding it to the
                    // screen cursor keeps that point under the pointer. A click at (10,20) with
                    // the cursor at (500,400) gives Location (490,380).
                    mouseOffset = new Point(-e.X, -e.Y);
            }
        }

        protected virtual void BaseNotifyForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMouseDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset);
                Location = mousePos;
            }
        }
        protected virtual void BaseNotifyForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetMouseDown(false);
            }
        }

        private void closePictureBox_Click(object sender, EventArgs e)
        {
            ExitNotify();
        }

        private void notifyTimer_Tick(object sender, EventArgs e)
        {
            ExitNotify(); 
        }

        /// <summary>
        /// The close button and the expiry of notifyTimer both end here, and this form is disposed
        /// right after closing.
        /// </summary>
        protected virtual void ExitNotify()
        {
            Close();
            Dispose();
        }

        /// <summary>
        /// Stopping every countdown while the pointer is over the form keeps the notification open
        /// and halts any fade-out in progress.
        /// </summary>
        protected virtual void BaseNotifyForm_MouseEnter(object sender, EventArgs e)
        {
            notifyTimer.Enabled = false;
            pauseTimer.Enabled = false;
            fadeOutTimer.Enabled = false;
        }

        protected virtual void BaseNotifyForm_MouseLeave(object sender, EventArgs e)
        {
            // Re-enabling restarts both intervals from zero, so the full show time runs again
            // after the pointer leaves.
            notifyTimer.Enabled = true;
            pauseTimer.Enabled = true;
        }

        private void fadeInTimer_Tick(object sender, EventArgs e)
        {
            if (this.Opacity < 1)
            {
                this.Opacity += 0.05;
            }
            else
            {
                fadeInTimer.Enabled = false;
                // Once fully opaque, the form starts pauseTimer.
                pauseTimer.Enabled = true;
            }
        }

        private void fadeOutTimer_Tick(object sender, EventArgs e)
        {
            if (this.Opacity > 0)
            {
                this.Opacity -= 0.05;
                // Stopping and starting again restarts the interval after each 0.05 step.
                fadeOutTimer.Stop();
                fadeOutTimer.Start();
            }
            else
            {
                fadeOutTimer.Enabled = false;
            }
        }

        private void pauseTimer_Tick(object sender, EventArgs e)
        {
            fadeOutTimer.Enabled = true;
        }

        private void BaseNotifyForm_MouseHover(object sender, EventArgs e)
        {
            // A partly faded form is brought back to nearly full opacity when the pointer rests on
            // it.
            if (this.Opacity < 0.8)
            {
                Opacity = 0.95;
            }
        }

        /// <summary>
        /// This places the form, then starts the close countdown and, when an interval is set, the
        /// fade-in.
        /// </summary>
        protected virtual void Form_Load()
        {
            SetBaseNotifyFormLocation();
            notifyTimer.Enabled = true;
            if (fadeInTimer.Interval > 0) fadeInTimer.Enabled= true;
            
            
        }
        private void BaseNotifyForm_Load(object sender, EventArgs e)
        {
        }



        #endregion  重载

        #region 窗体生成器控件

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
            // Disposing components also disposes the four timers created in InitializeComponent.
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
            this.components = new System.ComponentModel.Container();
            this.notifyTimer = new System.Windows.Forms.Timer(this.components);
            this.fadeInTimer = new System.Windows.Forms.Timer(this.components);
            this.fadeOutTimer = new System.Windows.Forms.Timer(this.components);
            this.pauseTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // notifyTimer
            // 
            this.notifyTimer.Interval = 4000;
            this.notifyTimer.Tick += new System.EventHandler(this.notifyTimer_Tick);
            // 
            // fadeInTimer
            // 
            this.fadeInTimer.Interval = 40;
            this.fadeInTimer.Tick += new System.EventHandler(this.fadeInTimer_Tick);
            // 
            // fadeOutTimer
            // 
            this.fadeOutTimer.Interval = 40;
            this.fadeOutTimer.Tick += new System.EventHandler(this.fadeOutTimer_Tick);
            // 
            // pauseTimer
            // 
            this.pauseTimer.Interval = 1000;
            this.pauseTimer.Tick += new System.EventHandler(this.fadeOutTimer_Tick);
            // 
            // BaseNotifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 156);
            this.ControlBox = false;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseNotifyForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "BaseNotifyForm";
            this.Load += new System.EventHandler(this.BaseNotifyForm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BaseNotifyForm_MouseUp);
            this.MouseEnter += new System.EventHandler(this.BaseNotifyForm_MouseEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BaseNotifyForm_MouseDown);
            this.MouseLeave += new System.EventHandler(this.BaseNotifyForm_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BaseNotifyForm_MouseMove);
            this.MouseHover += new System.EventHandler(this.BaseNotifyForm_MouseHover);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.Timer notifyTimer;
        protected System.Windows.Forms.Timer fadeInTimer;
        protected System.Windows.Forms.Timer fadeOutTimer;
        protected System.Windows.Forms.Timer pauseTimer;
        #endregion 
    }
}
