/*
 * Plain data holder pairing a day with a shift's name and id, all kept as strings without checks;
 * each property reads or writes its backing field directly.
 */
namespace LORVIRO.Reports
{
    public class SchedulingMode
    {
        // Fields
        private string day;
        private string shiftName;
        private string shiftId;

        // Properties
        public string Day
        {
            get { return this.day; }
            set { this.day = value; }
        }

        public string ShiftName
        {
            get { return this.shiftName; }
            set { this.shiftName = value; }
        }

        public string ShiftId
        {
            get { return this.shiftId; }
            set { this.shiftId = value; }
        }
    }
}
