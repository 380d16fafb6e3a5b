/*
 * Holds a set of integer counts as plain read-write properties, with no checks or links between
 * them. Callers fill and read it one property at a time, and every count not set in the
 * constructor starts at 0.
 */
namespace DorroFen
{
	public class Status
	{
		#region Fields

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

		#endregion

		#region Constructor

		public Status()
		{
			// AllAttendance and AllManagement start at -1 rather than the default 0, so until a
			// caller sets them they read -1, unlike the other counts.
			allAttendance = -1;
			allManagement = -1;
			// Face is set to 0 explicitly, the same value an int field would get by default.
			face = 0;
		}

		#endregion

		#region Properties

		public int Managers
		{
			get{return numberOfManagers;}
			set{numberOfManagers = value;}
		}

		public int Users
		{
			get{return numberOfUsers;}
			set{numberOfUsers = value;}
		}

		public int Fingerprints
		{
			get{return fingerprints;}
			set{fingerprints = value;}
		}

		public int Passwords
		{
			get{return passwords;}
			set{passwords = value;}
		}

		public int Cards
		{
			get{return cards;}
			set{cards = value;}
		}

		public int NewlyManagement
		{
			get{return newlyManagement;}
			set{newlyManagement = value;}
		}

		public int NewlyAttendance
		{
			get{return newlyAttendance;}
			set{newlyAttendance = value;}
		}

		public int AllAttendance
		{
			get{return allAttendance;}
			set{allAttendance = value;}
		}

		public int AllManagement
		{
			get{return allManagement;}
			set{allManagement = value;}
		}

		public int Face
		{
			get{return face;}
			set{face = value;}
		}

		#endregion
	}
}
