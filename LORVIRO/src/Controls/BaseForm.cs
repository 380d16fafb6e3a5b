/*
 * Base window for child forms that hand control back to the form that owns them. SetLocation
 * places this form over its owner, at a Guider's StrictLocation or otherwise centred across the
 * owner and a quarter of the leftover height down. SetOwnerLocation moves an owner sitting at or
 * beyond the top or left edge to this form's position. Closing the form or calling Return reshows
 * the owner for the owner types each checks, and Return also activates the owner and hides this
 * form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORVIRO.Controls
{
    public class BaseForm : LorviroForm
    {
        private System.ComponentModel.IContainer components = null;

        public BaseForm()
        {
            InitializeComponent();
            this.Icon = Res.Images.zalnetra_neutral_icon;
        }

        private void BaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (base.Owner is Guider)
            {
                SetOwnerLocation();
                (base.Owner as Guider).ShowMainGuider();

            }
        }
        protected void SetLocation()
        {
            if (base.Owner is Guider)
            {
                Point ownerLocation = (base.Owner as Guider).StrictLocation;
                this.Top = ownerLocation.Y;
                this.Left = ownerLocation.X;
            }
            else if (base.Owner != null)
            {
                // An owner at 0 or less on either axis is ignored, so this form keeps its own
                // position.
                if (base.Owner.Top > 0 && base.Owner.Left > 0)
                {
                    this.Left = base.Owner.Left + (base.Owner.Width - this.Width) / 2;
                    // Owner 600 tall and form 200 tall gives Top = owner.Top + (600 − 200) / 4 =
                    // owner.Top + 100.
                    this.Top = base.Owner.Top + (base.Owner.Height - this.Height) / 4;
                }
            }
        }
        protected void SetOwnerLocation()
        {
            if (base.Owner != null)
            {
                // Only an owner with Top or Left below 1 is moved; one already on screen stays
                // where it is.
                if (base.Owner.Top < 1 || base.Owner.Left < 1)
                {
                    base.Owner.Top = this.Top;
                    base.Owner.Left = this.Left;
                }   
            }
        }
        protected void Return()
        {
            if (base.Owner is Guider)
            {
                SetOwnerLocation();
                (base.Owner as Guider).ShowMainGuider();
            }
            else if (base.Owner is AttForms.ShiftSetting)
            {
                (base.Owner as AttForms.ShiftSetting).ShowShiftSetting();
            }
            else if (base.Owner is ImportForms.ImportUserData)
            {
                (base.Owner as ImportForms.ImportUserData).Show();
            }
            // Any owner is activated, including types not matched above.
            if (base.Owner != null)
                base.Owner.Activate();
            // A dialog ends through its DialogResult, as Mono gives the other windows back only
            // when a dialog has closed. Hiding neither closes nor disposes the form.
            if (this.Modal)
                this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseForm_FormClosing);
            this.ResumeLayout(false);

        }
    }
}
