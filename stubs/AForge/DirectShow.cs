// Stand-in for the AForge.NET camera library (AForge.Video.DirectShow), which can't be had here.
// It simulates a camera: the video input category lists one virtual camera, and a capture device
// opened on it delivers a 640x480 frame about ten times a second, drawn with the current time so
// successive frames differ. No real device is opened.
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using AForge.Video;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        /// <summary>The DirectShow video input device category.</summary>
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public const string VirtualCameraName = "Virtual camera";
        public const string VirtualCameraMoniker = "virtual:0";

        internal FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; private set; }

        public string MonikerString { get; private set; }
    }

    /// <summary>The devices of a category: the virtual camera for video input, nothing for any other.</summary>
    public class FilterInfoCollection : ReadOnlyCollectionBase
    {
        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice)
            {
                InnerList.Add(new FilterInfo(FilterInfo.VirtualCameraName, FilterInfo.VirtualCameraMoniker));
            }
        }

        public FilterInfo this[int index]
        {
            get { return (FilterInfo)InnerList[index]; }
        }
    }

    /// <summary>
    /// A capture device on a moniker. Only the virtual camera's moniker delivers frames; on any
    /// other the capture thread ends at once, as a device that can't be opened.
    /// </summary>
    public class VideoCaptureDevice : IVideoSource
    {
        public const int FrameWidth = 640;
        public const int FrameHeight = 480;
        private const int FrameInterval = 100;

        private readonly string moniker;
        private Thread thread;
        private ManualResetEvent stopEvent;

        public event NewFrameEventHandler NewFrame;

        public VideoCaptureDevice(string deviceMoniker)
        {
            moniker = deviceMoniker;
        }

        public bool IsRunning
        {
            get
            {
                Thread t = thread;
                return t != null && t.IsAlive;
            }
        }

        public void Start()
        {
            if (IsRunning)
                return;
            stopEvent = new ManualResetEvent(false);
            thread = new Thread(Capture);
            thread.Name = moniker;
            thread.IsBackground = true;
            thread.Start(stopEvent);
        }

        public void SignalToStop()
        {
            if (stopEvent != null)
                stopEvent.Set();
        }

        public void WaitForStop()
        {
            Thread t = thread;
            if (t != null)
                t.Join();
        }

        public void Stop()
        {
            SignalToStop();
            WaitForStop();
        }

        private void Capture(object state)
        {
            ManualResetEvent stop = (ManualResetEvent)state;
            if (moniker != FilterInfo.VirtualCameraMoniker)
                return;
            long count = 0;
            using (Font font = new Font(FontFamily.GenericSansSerif, 28f, FontStyle.Bold))
            {
                do
                {
                    count++;
                    using (Bitmap frame = DrawFrame(font, DateTime.Now, count))
                    {
                        NewFrameEventHandler handler = NewFrame;
                        if (handler != null)
                            handler(this, new NewFrameEventArgs(frame));
                    }
                }
                while (!stop.WaitOne(FrameInterval));
            }
        }

        private static Bitmap DrawFrame(Font font, DateTime now, long count)
        {
            Bitmap frame = new Bitmap(FrameWidth, FrameHeight);
            using (Graphics g = Graphics.FromImage(frame))
            {
                // The background shade and a bar crossing the frame move with time.
                int shade = 40 + now.Second * 2;
                g.Clear(Color.FromArgb(shade, shade, 90));
                int x = (int)(count * 8 % FrameWidth);
                g.FillRectangle(Brushes.SteelBlue, x, 0, 16, FrameHeight);
                g.DrawString(FilterInfo.VirtualCameraName, font, Brushes.White, 20, 20);
                g.DrawString(now.ToString("yyyy-MM-dd HH:mm:ss.fff"), font, Brushes.White, 20, FrameHeight / 2 - 20);
                g.DrawString("#" + count, font, Brushes.White, 20, FrameHeight - 70);
            }
            return frame;
        }
    }
}
