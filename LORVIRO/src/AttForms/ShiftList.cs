/*
 * Builds a borderless popup whose checked list offers an empty choice followed by every segment,
 * shift and shift group as "Name:ID" entries, then sizes the form to the item count. Checking one
 * entry unchecks all the others, so a single choice stays checked, and clicking the list hides the
 * form.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LORVIRO.AttForms
{
    public partial class ShiftList : LORVIRO.Controls.BaseForm
    {
        public ShiftList()
        {
            InitializeComponent();
            InitShiftCheckedListBox();
        }

        /// <summary>
        /// Clears and refills the list, so calling it again rebuilds the entries from the current
        /// collections.
        /// </summary>
        public void InitShiftCheckedListBox()
        {
            this.shiftCheckedListBox.Items.Clear();
            // The empty entry sits at index 0, so the item count is never below one.
            this.shiftCheckedListBox.Items.Add(LORVIRO.Res.Labels.EmptyShitf,false);
            if (Entity.Segment.Segments != null)
            {
                for (int i = 0; i < Entity.Segment.Segments.Count; i++)
                {
                    this.shiftCheckedListBox.Items.Add(Entity.Segment.Segments[i].Name + ":" + Entity.Segment.Segments[i].ID, false);
                }
            }
            if (Entity.Shift.Shifts != null)
            {
                for (int i = 0; i < Entity.Shift.Shifts.Count; i++)
                {
                    this.shiftCheckedListBox.Items.Add(Entity.Shift.Shifts[i].Name + ":" + Entity.Shift.Shifts[i].ID, false);
                }
            }

            if (Entity.ShiftGroup.ShiftGroups != null)
            {
                for (int i = 0; i < Entity.ShiftGroup.ShiftGroups.Count; i++)
                {
                    this.shiftCheckedListBox.Items.Add(Entity.ShiftGroup.ShiftGroups[i].Name + ":" + Entity.ShiftGroup.ShiftGroups[i].ID, false);
                }
            }

            int len = this.shiftCheckedListBox.Items.Count;
            int width = 0;
            int height = 0;
            // Counts full columns of 20 beyond the first item: 15 items give jz 0 (180 by 255),
            // and 45 items give jz 2 (360 by 180).
            int jz = (len - 1) / 20;
            if (jz < 1)
            {
                width = 180;
                height = len * 17;
            }
            else
            {
                width = 180 * jz;
                height = 180;
            }
            System.Drawing.Size size = new System.Drawing.Size(width, height);
            this.Size = size;
        }

        private void shiftCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            for (int i = 0; i < this.shiftCheckedListBox.Items.Count; i++)
            {
                // Every item except the one being changed is unchecked.
                if (i != e.Index)
                {
                    this.shiftCheckedListBox.SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
                }
            }
        }

        private void shiftCheckedListBox_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
    }
}
