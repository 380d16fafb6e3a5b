using System.Windows.Forms;

namespace LORVIRO.Controls
{
    /// <summary>
    /// A button that raises DoubleClick. A plain Button turns double clicks into two clicks and
    /// never raises DoubleClick; this one switches the standard click styles back on, so a double
    /// click raises Click (for the first press), then DoubleClick.
    /// </summary>
    public class DoubleClickButton : Button
    {
        public DoubleClickButton()
        {
            SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
        }

        /// <summary>
        /// Never draws the focus rectangle, like the other device buttons.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get { return false; }
        }
    }
}
