// Stand-in for the AForge.NET camera library (AForge.Controls), which can't be had here; the
// frames it shows come from the simulated camera of DirectShow.cs.
// VideoSourcePlayer keeps a copy of the latest frame of its source and paints it scaled to the
// control; GetCurrentVideoFrame hands out a copy of it.
using System;
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;

namespace AForge.Controls
{
    public class VideoSourcePlayer : Control
    {
        private readonly object frameLock = new object();
        private IVideoSource videoSource;
        private Bitmap currentFrame;

        public VideoSourcePlayer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>The source shown; setting another one drops the last frame of the old one.</summary>
        public IVideoSource VideoSource
        {
            get { return videoSource; }
            set
            {
                if (videoSource == value)
                    return;
                if (videoSource != null)
                    videoSource.NewFrame -= videoSource_NewFrame;
                SetFrame(null);
                videoSource = value;
                if (videoSource != null)
                    videoSource.NewFrame += videoSource_NewFrame;
                Invalidate();
            }
        }

        public bool IsRunning
        {
            get { return videoSource != null && videoSource.IsRunning; }
        }

        public void Start()
        {
            if (videoSource != null)
                videoSource.Start();
        }

        public void SignalToStop()
        {
            if (videoSource != null)
                videoSource.SignalToStop();
        }

        public void Stop()
        {
            if (videoSource != null)
                videoSource.Stop();
            Invalidate();
        }

        /// <summary>A copy of the latest frame, or null when none has arrived yet.</summary>
        public Bitmap GetCurrentVideoFrame()
        {
            lock (frameLock)
            {
                return currentFrame == null ? null : new Bitmap(currentFrame);
            }
        }

        private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            SetFrame(new Bitmap(eventArgs.Frame));
            // Frames arrive on the source's thread; repaint on the control's.
            try
            {
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke(new MethodInvoker(Invalidate));
            }
            catch (InvalidOperationException)
            {
                // The control went away while the frame arrived.
            }
        }

        private void SetFrame(Bitmap frame)
        {
            lock (frameLock)
            {
                if (currentFrame != null)
                    currentFrame.Dispose();
                currentFrame = frame;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = ClientRectangle;
            g.Clear(BackColor);
            lock (frameLock)
            {
                if (currentFrame != null)
                {
                    g.DrawImage(currentFrame, rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2);
                }
            }
            using (Pen pen = new Pen(Color.Black))
            {
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (videoSource != null)
                    videoSource.NewFrame -= videoSource_NewFrame;
                SetFrame(null);
            }
            base.Dispose(disposing);
        }
    }
}
