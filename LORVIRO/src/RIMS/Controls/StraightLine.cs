using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RIMS.Controls
{
    /// <summary>
    /// A separator line drawn in ForeColor across the control's client area, horizontal, vertical
    /// or along one of its diagonals as LineType says. It takes no focus and shows no text.
    /// </summary>
    public class StraightLine : Control
    {
        private StraightLineTypes lineType = StraightLineTypes.Horizontal;

        public StraightLine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            this.TabStop = false;
            this.ForeColor = SystemColors.ControlDark;
        }

        /// <summary>
        /// Which line is drawn. Changing it repaints the control.
        /// </summary>
        [DefaultValue(StraightLineTypes.Horizontal)]
        public StraightLineTypes LineType
        {
            get { return lineType; }
            set
            {
                if (lineType != value)
                {
                    lineType = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The horizontal line runs through the vertical middle, the vertical one through the
        /// horizontal middle; the diagonals join opposite corners.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = this.ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0) return;
            using (Pen pen = new Pen(this.ForeColor))
            {
                switch (lineType)
                {
                    case StraightLineTypes.Vertical:
                        e.Graphics.DrawLine(pen, r.Left + r.Width / 2, r.Top, r.Left + r.Width / 2, r.Bottom - 1);
                        break;
                    case StraightLineTypes.DiagonalDescending:
                        e.Graphics.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Bottom - 1);
                        break;
                    case StraightLineTypes.DiagonalAscending:
                        e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Top);
                        break;
                    case StraightLineTypes.Horizontal:
                    default:
                        e.Graphics.DrawLine(pen, r.Left, r.Top + r.Height / 2, r.Right - 1, r.Top + r.Height / 2);
                        break;
                }
            }
        }
    }
}
