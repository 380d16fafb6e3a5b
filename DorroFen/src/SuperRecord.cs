/*
 * Carries one record's values as settable properties, with no logic of its own; System supplies
 * DateTime and the Serializable attribute.
 */
using System;

namespace DorroFen
{
	/// <summary>
	/// Marked Serializable so runtime formatters can persist it; every field is an int, ulong or
	/// DateTime value, so an instance holds no object references.
	/// </summary>
	[Serializable]
	public class SuperRecord
	{
		#region Fields

		private int udn;
		private int sdn;
		private ulong udin;
		private ulong sdin;
		private DateTime clock;
		private int manipulation;
		private int backupNumber;

		#endregion
	
		#region Properties

		public int UDN
		{
			get{return udn;}
			set{udn = value;}
		}

		public int SDN
		{
			get{return sdn;}
			set{sdn = value;}
		}

		public ulong UDIN
		{
			get{return udin;}
			set{udin = value;}
		}

		public ulong SDIN
		{
			get{return sdin;}
			set{sdin = value;}
		}

		public DateTime Clock
		{
			get{return clock;}
			set{clock = value;}
		}

		public int Manipulation
		{
			get{return manipulation;}
			set{manipulation = value;}
		}

		public int BackupNumber
		{
			get{return backupNumber;}
			set{backupNumber = value;}
		}

		#endregion
	}
}
