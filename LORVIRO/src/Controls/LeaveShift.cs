#region 引用
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LORVIRO.Entity;
#endregion

namespace LORVIRO.Controls
{
    /// <summary>
    /// 班段选择: a checked list of the time segments of one user's schedule, used when clocks or
    /// leave are entered by segment, shift or shift group. SelectKind says what the AttId given
    /// to BindShiftList names: "E" a segment, "S" a shift (its segments), "G" a shift group (the
    /// segments of its shifts). Segments[i] is the segment shown at listBox row i, so a caller
    /// maps listBox.CheckedIndices to segments.
    /// </summary>
    public partial class LeaveShift : UserControl
    {
        #region 本地变量
        private string _selectKind = "E";
        private List<Segment> _segments = new List<Segment>();
        #endregion

        #region 构造函数
        public LeaveShift()
        {
            InitializeComponent();
        }
        #endregion

        #region 属性
        /// <summary>
        /// "E" (segment), "S" (shift) or "G" (shift group); any other value lists nothing.
        /// </summary>
        public string SelectKind
        {
            get { return _selectKind; }
            set { _selectKind = value; }
        }

        /// <summary>
        /// The segments shown, in row order.
        /// </summary>
        public List<Segment> Segments
        {
            get { return _segments; }
        }
        #endregion

        #region 绑定
        /// <summary>
        /// Lists the segments that attId names under SelectKind, all unchecked. An attId that names
        /// nothing of that kind leaves the list empty. A segment used twice in a group is listed
        /// once, under the first shift that has it.
        /// </summary>
        public void BindShiftList(string attId)
        {
            _segments = new List<Segment>();
            List<string> texts = new List<string>();
            if (!string.IsNullOrEmpty(attId))
            {
                switch (_selectKind)
                {
                    case "E":
                        AddSegment(Segment.GetSegment(attId), string.Empty, texts);
                        break;
                    case "S":
                        Shift shift = Shift.GetShift(attId);
                        if (shift != null)
                        {
                            foreach (Segment segment in shift.Segments)
                                AddSegment(segment, string.Empty, texts);
                        }
                        break;
                    case "G":
                        ShiftGroup group = ShiftGroup.GetShiftGroup(attId);
                        if (group != null)
                        {
                            foreach (Shift groupShift in group.Shifts)
                            {
                                if (groupShift == null) continue;
                                foreach (Segment segment in groupShift.Segments)
                                    AddSegment(segment, groupShift.Name + ": ", texts);
                            }
                        }
                        break;
                }
            }
            listBox.BeginUpdate();
            listBox.Items.Clear();
            foreach (string text in texts)
                listBox.Items.Add(text, false);
            listBox.EndUpdate();
        }

        /// <summary>
        /// A row reads "prefix name (start-off)", e.g. "Day: Morning (09:00-12:00)".
        /// </summary>
        private void AddSegment(Segment segment, string prefix, List<string> texts)
        {
            if (segment == null) return;
            foreach (Segment listed in _segments)
            {
                if (listed.ID == segment.ID) return;
            }
            _segments.Add(segment);
            texts.Add(string.Format("{0}{1} ({2}-{3})", prefix, segment.Name,
                segment.StartWorkTime.ToString("HH:mm"), segment.OffWorkTime.ToString("HH:mm")));
        }
        #endregion
    }
}
