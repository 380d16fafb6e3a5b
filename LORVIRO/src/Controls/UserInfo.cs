/*
 * Shows one user's details as caption and value label pairs; the constructor builds the labels,
 * then sets captions from resource strings, and BindUserInfo fills the value labels from a User.
 */
using System.Windows.Forms;

using LORVIRO.Entity;
using LORVIRO.Res;
namespace LORVIRO.Controls
{
    public partial class UserInfo : UserControl
    {
        public UserInfo()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the labels this writes to.
            Translate();
        }

        protected void Translate()
        {
            this.nameLabel.Text = Labels.Username;
            this.dinLabel.Text = Labels.DIN;
            this.pinLabel.Text = Labels.PIN;
            this.deptlabel.Text = Labels.Dept;
            this.registeLabel.Text = Labels.RegisterDate;
        }
        public void BindUserInfo(User user)
        {
            this.namelabelT.Text = user.UserName;
            this.dinLabelText.Text = user.DIN.ToString();
            this.pinLabelText.Text = user.PIN.ToString();
            this.departmentLabelText.Text = user.Dept.Name;
            // "d" formats as the current culture's short date; a null Dept throws before this
            // line.
            this.registeLabelText.Text = user.RegisterDate.ToString("d");
        }
    }
}
