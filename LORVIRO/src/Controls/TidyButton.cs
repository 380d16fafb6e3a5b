/*
 * A button that never draws the dotted focus rectangle, since ShowFocusCues always returns false.
 */
namespace LORVIRO.Controls
{
    public class TidyButton:System.Windows.Forms.Button
    {
        public TidyButton()
        {
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
