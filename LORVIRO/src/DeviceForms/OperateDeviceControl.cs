/*
 * Shows the online devices in a checked list, labelled with their place name and number, and lets
 * the user tick some of them. Load fetches the devices once, keeps them in loadedDevices and adds
 * one ticked row per device in the same order. Apply walks the rows by index, adds the device of
 * each ticked row to SelectedDevices and closes the form. Select-all and invert only change the
 * ticks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LORVIRO.DeviceForms
{
    public partial class OperateDeviceControl : LORVIRO.Controls.BaseForm
    {
        /// <summary>
        /// Filled only by Apply. After Return it stays empty, which means nothing was chosen.
        /// </summary>
        public List<Entity.Device> SelectedDevices = new List<Entity.Device>();

        /// <summary>
        /// Rows and this list share one order and length, so Apply's devices[i] lookup relies on
        /// the rows being added only by Load.
        /// </summary>
        private List<Entity.Device> loadedDevices = new List<Entity.Device>();

        public OperateDeviceControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent because Translate writes to controls that it creates.
            Translate();
        }

        protected override void Translate()
        {
            base.Translate();
            this.Text = Res.Labels.DeviceManagementTooltipText;
            this.selectAllLinkLabel.Text = Res.Labels.SelectAll;
            this.selectInvertLinkLabel.Text = Res.Labels.SelectInvert;
            this.previousToolStripButton.ToolTipText = Res.Labels.Return;
            this.applyToolStripButton.ToolTipText = Res.Labels.Apply;
        }

        private void OperateDeviceControl_Load(object sender, EventArgs e)
        {
            // Keeping the fetched list means Apply maps rows back to these same objects rather
            // than to a new query that could differ in length or order.
            List<Entity.Device> devices = this.loadedDevices = Entity.Device.GetOnLineDevices();
            foreach (Entity.Device device in devices)
            {
                // A device whose PlaceId matches no place keeps an empty name, so its row shows
                // only its number, e.g. "(#7)".
                string placeName = string.Empty;
                // The first place with a matching ID wins.
                foreach (Entity.Place place in Entity.Place.Places)
                {
                    if (place.ID == device.PlaceId)
                    {
                        placeName = place.Name;
                        break;
                    }
                }
                // Every row starts ticked.
                this.devicesCheckedListBox.Items.Add(string.Format("{0}(#{1})", placeName, device.DN), true);

            }
        }

        private void applyToolStripButton_Click(object sender, EventArgs e)
        {
            // Row i is mapped to devices[i], the same list Load built the rows from.
            List<Entity.Device> devices = this.loadedDevices;
            for (int i = 0; i < this.devicesCheckedListBox.Items.Count; i++)
            {
                Boolean checkFlag = this.devicesCheckedListBox.GetItemChecked(i);
                if (checkFlag)
                    this.SelectedDevices.Add(devices[i]);
            }
            this.Close();
        }

        private void selectAllLinkLabel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.devicesCheckedListBox.Items.Count; i++)
            {
                this.devicesCheckedListBox.SetItemChecked(i, true);
            }
        }

        private void selectInvertLinkLabel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.devicesCheckedListBox.Items.Count; i++)
            {
                // Each row is flipped on its own, e.g. ticks [on, off, on] become [off, on, off].
                Boolean checkFlag = !this.devicesCheckedListBox.GetItemChecked(i);
                this.devicesCheckedListBox.SetItemChecked(i, checkFlag);
            }
        }

        private void previousToolStripButton_Click(object sender, EventArgs e)
        {
            // SelectedDevices is not touched, so the caller sees an empty list.
            Close();
        }
    }
}
