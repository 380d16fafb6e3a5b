/*
 * A wizard form that only shows a tips text box and adds no behaviour of its own.
 */
using System.Windows.Forms;

namespace LORVIRO.GuiderForms
{
    public partial class ShiftRule : BaseGuiderForm
    {
        public ShiftRule()
        {
            InitializeComponent();
        }
    }
}
