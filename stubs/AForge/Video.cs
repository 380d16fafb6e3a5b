// Stand-in for the AForge.NET camera library (AForge.Video), which can't be had here; the only
// source behind it is the simulated camera of DirectShow.cs.
// IVideoSource is what VideoSourcePlayer drives: start/stop and a NewFrame event per frame.
using System;
using System.Drawing;

namespace AForge.Video
{
    /// <summary>Raised for each frame; the frame belongs to the source and is disposed after the event.</summary>
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        private readonly Bitmap frame;

        public NewFrameEventArgs(Bitmap frame)
        {
            this.frame = frame;
        }

        public Bitmap Frame
        {
            get { return frame; }
        }
    }

    public interface IVideoSource
    {
        event NewFrameEventHandler NewFrame;

        bool IsRunning { get; }

        void Start();

        void SignalToStop();

        void Stop();
    }
}
