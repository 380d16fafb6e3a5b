using System;
using System.Windows.Forms;

using LORVIRO.Controls;

namespace LORVIRO.DeviceForms
{
    /// <summary>
    /// The full-screen ("advanced") live monitor window. Instance stands for one of two windows:
    /// MonitorVForm, the video variant that also takes a camera picture of each punch and posts
    /// it to the real-time push address, when a push address (Settings.RealtimePushUrlImage) is
    /// configured; MonitorASForm otherwise. Setting Instance to null (when monitoring stops)
    /// drops that window, so the next start builds a fresh one that listens to punches again.
    /// </summary>
    public sealed class MonitorForm
    {
        private static MonitorForm instance;

        private readonly BaseForm form;

        private MonitorForm(BaseForm form)
        {
            this.form = form;
        }

        /// <summary>
        /// Created on first use with the variant the settings choose.
        /// </summary>
        public static MonitorForm Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MonitorForm(CreateForm());
                }
                return instance;
            }
            set
            {
                if (instance != null && !object.ReferenceEquals(instance, value))
                {
                    instance.Release();
                }
                instance = value;
            }
        }

        /// <summary>
        /// True when the video variant is used: a real-time push address is configured.
        /// </summary>
        public static bool UseVideoMonitor
        {
            get { return !string.IsNullOrEmpty(Properties.Settings.Default.RealtimePushUrlImage); }
        }

        private static BaseForm CreateForm()
        {
            if (UseVideoMonitor)
            {
                return MonitorVForm.Instance;
            }
            return MonitorASForm.Instance;
        }

        /// <summary>
        /// The window shown.
        /// </summary>
        public Form Form
        {
            get { return form; }
        }

        /// <summary>
        /// A disabled window receives no punches (it leaves Guider.RecordChanged).
        /// </summary>
        public bool Enabled
        {
            get { return form.Enabled; }
            set { form.Enabled = value; }
        }

        public FormWindowState WindowState
        {
            get { return form.WindowState; }
            set { form.WindowState = value; }
        }

        public bool Visible
        {
            get { return form.Visible; }
        }

        public void Show()
        {
            form.Show();
            form.Activate();
        }

        public void Show(IWin32Window owner)
        {
            // A window that is already shown cannot be given an owner again.
            if (form.Visible)
            {
                form.Activate();
                return;
            }
            form.Show(owner);
        }

        public void Hide()
        {
            form.Hide();
        }

        public void FullScreen()
        {
            MonitorVForm videoForm = form as MonitorVForm;
            if (videoForm != null)
            {
                videoForm.FullScreen();
                return;
            }
            MonitorASForm asForm = form as MonitorASForm;
            if (asForm != null)
            {
                asForm.FullScreen();
            }
        }

        /// <summary>
        /// Ends the window: its single instance is cleared and the window disposed (its closing
        /// only hides it, so it is disposed directly). The video variant stops its remote-command
        /// listener and its camera first.
        /// </summary>
        private void Release()
        {
            MonitorVForm videoForm = form as MonitorVForm;
            if (videoForm != null)
            {
                try
                {
                    videoForm.StopListenProcess();
                }
                catch (Exception ex)
                {
                    Utils.ExceptionManage(ex);
                }
                // Closing only hides the window, and turns its camera off.
                videoForm.Close();
                // Cleared through the setter; reading Instance would build a new window.
                MonitorVForm.Instance = null;
            }
            else if (form is MonitorASForm)
            {
                MonitorASForm.Instance = null;
            }
            if (!form.IsDisposed)
            {
                form.Enabled = false;
                form.Hide();
                form.Dispose();
            }
        }
    }
}
