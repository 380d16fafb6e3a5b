/*
 * Shows a borderless, topmost card for one attendance record near the bottom-right corner of the
 * virtual screen, with the user's photo, name, time, place and type. Record and UserImage must be
 * assigned before the form loads, because the Load handler reads both. Opacity is driven by
 * chained timers: fadeInTimer raises it, then enables pauseTimer, whose ticks enable fadeOutTimer
 * to lower it. Separately, notifyTimer closes and disposes the form after its interval. Hovering
 * stops these timers, and leaving restarts them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using LORVIRO.Entity;
using LORVIRO.Res;

namespace LORVIRO.SysForms
{
    using Att = LORVIRO.Res.Att;
    public partial class NotifyForm : Form
    {
        #region Fields
        
        /// <summary>
        /// Read by BindUserInfo during Load; a null value throws there, since Record.DIN is read
        /// without a check.
        /// </summary>
        public AttRecord Record;
        
        /// <summary>
        /// Its Data bytes are decoded with Image.FromStream to give the photo.
        /// </summary>
        public ImageBin UserImage;
        
        /// <summary>
        /// Holds the negated cursor position inside the form, captured on left mouse down, so the
        /// grabbed point stays under the cursor while dragging.
        /// </summary>
        private Point mouseOffset;
        
        #endregion

        #region Constructors
        public NotifyForm()
        {
            InitializeComponent();

            // Overrides the designer's 0.9 so that fadeInTimer, already enabled by the designer,
            // starts from zero: steps of 0.05 every 40 ms reach 1 in about 20 ticks, roughly 0.8
            // s.
            this.Opacity = 0;
        }

        #endregion

        #region Core Private Methods

        private void NotifyForm_Load(object sender, EventArgs e)
        {
            // Runs in Load rather than the constructor's start, after InitializeComponent has
            // fixed Width and Height, which the position depends on.
            SetNotifyFormLocation();

            BindUserInfo();            
        }
        
        private void SetNotifyFormLocation()
        {
            Rectangle rect = SystemInformation.VirtualScreen;
            int maxWidth = rect.Right;
            int maxHeight = rect.Bottom;

            // Uses the right and bottom edges of the virtual screen. For a 1920x1080 screen and a 240x169 form
            // this gives (1675, 875).
            this.Location = new Point(maxWidth - this.Width - 5, maxHeight - this.Height - 36);
        }
        
        private void BindUserInfo()
        {
            // A photo larger than the 88x130 box in either dimension is zoomed to fit: a 100x100
            // image is zoomed because its width is over 88, while 80x120 is shown at natural size.
            Image userImage = Image.FromStream(new MemoryStream(UserImage.Data));

            // Set Picture Style
            if (userImage.Width > userPictureBox.Width || userImage.Height > userPictureBox.Height)
                userPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            else
                userPictureBox.SizeMode = PictureBoxSizeMode.Normal;

            userPictureBox.Image = userImage;

            // Set Name
            dinText.Text = Record.DIN.ToString();

            User user = Record.User;
            // A missing user or an empty name falls back to the DIN label and number; if DIN is
            // also 0, the name stays empty.
            string name = user == null ? string.Empty : user.UserName;
            if (string.IsNullOrEmpty(name))
                if (Record.DIN != 0)
                    name = string.Format("{0}: {1}", Labels.DIN, Record.DIN);

            nameText.Text = name;

            // Set infomation
            infoPanel.Controls.Clear();

            // Labels below are added in order to a FlowLayoutPanel, so the order of Add calls sets
            // their stacking order.
            string datetime = Record.Clock.ToString(Att.FullTimeFormat);

            // A clock more than 60 s old, for example 90 s, gets a history caption plus a
            // month-day time; otherwise one large time label is shown.
            if ((DateTime.Now - Record.Clock).TotalSeconds > 60)
            {
                Label historyLabel = new Label()
                {
                    Width = 122,
                    Height = 14,
                    Margin = new Padding(0, 0, 0, 3),
                    ForeColor = Color.LightSlateGray,
                    Text = Labels.History,
                };

                Label historyTimeLabel = new Label()
                {
                    Width = 122,
                    Height = 14,
                    Margin = new Padding(0, 1, 0, 3),
                    ForeColor = Color.SlateGray,
                    Text = Record.Clock.ToString(
                            string.Format("{0} {1}", Att.MonthDayFormat, Att.FullTimeFormat)),
                };

                infoPanel.Controls.Add(historyLabel);
                infoPanel.Controls.Add(historyTimeLabel);
            }
            else
            {
                Label timeLabel = new Label()
                {
                    Width = 122,
                    Height = 25,
                    Margin = new Padding(-3, 3, 0, 5),
                    ForeColor = Color.LightSlateGray,
                    Font = new Font(FontFamily.GenericSansSerif, 15, FontStyle.Bold),
                    Text = datetime,
                };
                infoPanel.Controls.Add(timeLabel);
            }
            
            // Stays empty when either the device lookup or the place lookup returns null.
            string locationName = string.Empty;
            Device device = Device.GetDevice(Record.DN);
            if (device != null)
            {
                Place place = Place.GetPlace(device.PlaceId);
                if (place != null)
                    locationName = place.Name;
            }

            Label locationLabel = new Label()
            {
                Width = 122,
                Height = 18,
                Margin = new Padding(0, 3, 0, 3),
                ForeColor = Color.RoyalBlue,
                Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold),
                Text = locationName,
            };
            infoPanel.Controls.Add(locationLabel);

            // The type text comes from the Att resources, keyed by AttTypeId.
            string typeName = Att.ResourceManager.GetString(Record.AttTypeId);
            Label typeLabel = new Label()
            {
                Width = 122,
                Height = 18,
                Margin = new Padding(0, 3, 0, 3),
                ForeColor = Color.RoyalBlue,
                Font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold),
                Text = typeName,
            };
            infoPanel.Controls.Add(typeLabel);
        }

        private void NotifyForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region Draw Method
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            DrawFormBorder(e.Graphics);
        }

        private void DrawFormBorder(Graphics g)
        {
            Pen pen = Pens.CornflowerBlue;
            // Width - 1 and Height - 1 keep the right and bottom edges inside the drawable area.
            g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
        }

        private void DrawUserPictuer()
        {

        }
        #endregion

        #region Form Mouse dowm and move

        private void SetMouseDown(bool val)
        {
            upDown = val;
        }

        private void NotifyForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetMouseDown(true);
                this.mouseOffset = new Point(-e.X, -e.Y);
            }
        }

        private void NotifyForm_MouseMove(object sender, MouseEventArgs e)
        {
            // upDown is set only by a left-button press and cleared only by a left-button release.
            if (upDown)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset);
                Location = mousePos;
            }
        }

        private bool upDown = false;
        private void NotifyForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                SetMouseDown(false);
            }
        }
        #endregion

        #region Control Event

        private void closePictureBox_Click(object sender, EventArgs e)
        {
            ExitNotify();
        }

        /// <summary>
        /// Because the designer enables it, this fires 3000 ms after creation whatever the fade
        /// state, unless mouse entry has stopped it.
        /// </summary>
        private void notifyTimer_Tick(object sender, EventArgs e)
        {
            ExitNotify();
        }

        /// <summary>
        /// Close is followed by Dispose, so the form cannot be shown again.
        /// </summary>
        private void ExitNotify()
        {
            this.Close();
            this.Dispose();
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
                this.pauseTimer.Enabled = true;
            }
        }

        #endregion
        #region Form Events

        private void NotifyForm_MouseEnter(object sender, EventArgs e)
        {
            // All three timers stop, so the card neither closes nor fades while under the cursor.
            notifyTimer.Enabled = false;
            pauseTimer.Enabled = false;
            fadeOutTimer.Enabled = false;
        }

        private void NotifyForm_MouseLeave(object sender, EventArgs e)
        {
            // Re-enabling restarts the full 3000 ms countdown. fadeOutTimer is not restarted here;
            // pauseTimer re-enables it after 1000 ms.
            notifyTimer.Enabled = true;
            pauseTimer.Enabled = true;
        }

        #endregion

        #region Pause

        /// <summary>
        /// Stops at zero opacity without closing the form; closing comes only from notifyTimer or
        /// the close box.
        /// </summary>
        private void fadeOutTimer_Tick(object sender, EventArgs e)
        {
            if (this.Opacity > 0)
            {
                this.Opacity -= 0.05;
            }
            else
            {
                this.fadeOutTimer.Enabled = false;
            }
        }

        private void pauseTimer_Tick(object sender, EventArgs e)
        {
            // pauseTimer stays enabled, so it keeps re-enabling fadeOutTimer every second.
            this.fadeOutTimer.Enabled = true;
        }

        private void NotifyForm_MouseHover(object sender, EventArgs e)
        {
            // Brings a card that has faded below 0.8 back to 0.95.
            if (this.Opacity < 0.8)
            {
                this.Opacity = 0.95;
            }
        }

        #endregion
    }
}
