/*
 * Plain container for the counts read from one device: managers, users, fingerprints, passwords,
 * cards, faces, and newly added versus total management and attendance records. Device.Status
 * creates it lazily.
 */
namespace LORVIRO.Entity
{
    public class DeviceStatus
    {
        /// <summary>
        /// Every counter starts at 0, and the setters accept any int, negatives included.
        /// </summary>
        private int numberOfManagers;
        private int numberOfUsers;
        private int fingerprints;
        private int passwords;
        private int cards;
        private int newlyManagement;
        private int newlyAttendance;
        private int allAttendance;
        private int allManagement;
        private int face;

        public int Managers
        {
            get { return numberOfManagers; }
            set { numberOfManagers = value; }
        }
        public int Users
        {
            get { return numberOfUsers; }
            set { numberOfUsers = value; }
        }

        public int Fingerprints
        {
            get { return fingerprints; }
            set { fingerprints = value; }
        }
        public int Passwords
        {
            get { return passwords; }
            set { passwords = value; }
        }

        public int Cards
        {
            get { return cards; }
            set { cards = value; }
        }

        /// <summary>
        /// Each Newly/All pair is two independent fields; nothing here keeps a Newly count at or
        /// below its All count.
        /// </summary>
        public int NewlyManagement
        {
            get { return newlyManagement; }
            set { newlyManagement = value; }
        }

        public int NewlyAttendance
        {
            get { return newlyAttendance; }
            set { newlyAttendance = value; }
        }

        public int AllAttendance
        {
            get { return allAttendance; }
            set { allAttendance = value; }
        }

        public int AllManagement
        {
            get { return allManagement; }
            set { allManagement = value; }
        }
        public int Face
        {
            get { return face; }
            set { face = value; }
        }
    }
}
