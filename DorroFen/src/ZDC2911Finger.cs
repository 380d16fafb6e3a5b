/*
 * Adapts a Riss.Devices terminal to the program's Device base class by translating between the
 * program's Record, SuperRecord, Enroll, Status and AccessControlSettings objects and property
 * reads or writes on a Riss DeviceConnection. Most methods open their own connection with
 * OpenDevice, make one or two GetProperty or SetProperty calls and close it with CloseDevice.
 * Methods that take an isOpened flag reuse a connection the caller already holds, and open and
 * close one only when the flag is false. Methods whose names end in O, the Read methods and
 * GetMonitoringRecord never open a connection, so they must run while one from OpenDevice or
 * OpenCommunication is live. The Read methods load one shared record list that the cursor methods
 * then hand out one entry per call, and most fixed-size settings blocks travel as UTF-16 strings
 * built with Encoding.Unicode, two bytes per character, selected by a number in the param or value
 * slot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Riss.Devices;
using System.Net;
using DorroFen;

namespace DorroFen
{
	/// <summary>
	/// Holds the connection state for one terminal: the Riss device description rebuilt on every
	/// open, the live DeviceConnection, and a record list with a read cursor shared by the Read and
	/// cursor methods. Settings such as Model, DN, IpAddress, IpPort, Password, Baudrate, ComPort,
	/// Communication and SerialNumber come from the Device base class and are copied into the Riss
	/// device each time InitDevice runs.
	/// </summary>
	[Serializable()]
	public class ZDC2911Finger : Device, IDisposable
	{
		/// <summary>
		/// Created by InitDevice on every OpenDevice or OpenCommunication call and set back to null
		/// only by CloseDevice; every property call goes through it, so a method that does not open
		/// its own connection cannot be used after CloseDevice until something opens one again.
		/// </summary>
		private DeviceConnection deviceConnection;
		/// <summary>
		/// Rebuilt by InitDevice and passed by ref to GetProperty, which lets the library update
		/// it; its DN is stamped onto every Enroll produced here and its CommunicationType decides
		/// whether AutoLink is written on open and close.
		/// </summary>
		private Riss.Devices.Device currentDevice;
		/// <summary>
		/// Serializes OpenDevice(int) with GetStatusO and the two log-count O methods; no other
		/// method takes this lock.
		/// </summary>
		private object lockObject = new object();
		/// <summary>
		/// Position of the next entry of rissRecordList to hand out; every Read method resets it to
		/// 0 and each successful cursor read advances it by one.
		/// </summary>
		private int recordIndex;
		/// <summary>
		/// Cleared by CloseDevice and CloseCommunication and set from its argument by GetRecords;
		/// GetAllRecords reads it to decide whether to open and close a connection itself. Opening
		/// a connection does not set it.
		/// </summary>
		private bool IsOpened;
		/// <summary>
		/// Filled by the Read methods and consumed through recordIndex; a failed read leaves it
		/// empty because it is cleared before the device is queried.
		/// </summary>
		private List<Riss.Devices.Record> rissRecordList = new List<Riss.Devices.Record>();

		#region About connect and status

		/// <summary>
		/// Opens its own connection, reads NumOfUsersMgrFp and copies nine counters into Status.
		/// When opening or reading fails, Status is returned holding whatever it held before, so
		/// the result alone does not show whether the read worked.
		/// </summary>
		public override Status GetStatus()
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();

				isOpened = this.deviceConnection.GetProperty(DeviceProperty.NumOfUsersMgrFp, empty, ref this.currentDevice, ref value);
				if (isOpened)
				{
					// The reply must be a UInt32 array of at least nine entries, in the order
					// users, managers, fingerprints, cards, passwords, newly management, newly
					// attendance, all management, all attendance.
					UInt32[] rs = (UInt32[])value;
					this.Status.Users = (int)rs[0];
					this.Status.Managers = (int)rs[1];
					this.Status.Fingerprints = (int)rs[2];
					this.Status.Cards = (int)rs[3];
					this.Status.Passwords = (int)rs[4];
					this.Status.NewlyManagement = (int)rs[5];
					this.Status.NewlyAttendance = (int)rs[6];
					this.Status.AllManagement = (int)rs[7];
					this.Status.AllAttendance = (int)rs[8];
				}
				CloseDevice();
			}
			return this.Status;
		}

		/// <summary>
		/// Same read as GetStatus on a connection the caller already opened; it holds lockObject
		/// but neither opens nor closes, which lets ClearKeeperData refresh the counters before it
		/// closes.
		/// </summary>
		public override Status GetStatusO()
		{
			lock (lockObject)
			{
				object empty = new object();
				object value = new object();

				bool bl = this.deviceConnection.GetProperty(DeviceProperty.NumOfUsersMgrFp, empty, ref this.currentDevice, ref value);
				if (bl)
				{
					UInt32[] rs = (UInt32[])value;
					this.Status.Users = (int)rs[0];
					this.Status.Managers = (int)rs[1];
					this.Status.Fingerprints = (int)rs[2];
					this.Status.Cards = (int)rs[3];
					this.Status.Passwords = (int)rs[4];
					this.Status.NewlyManagement = (int)rs[5];
					this.Status.NewlyAttendance = (int)rs[6];
					this.Status.AllManagement = (int)rs[7];
					this.Status.AllAttendance = (int)rs[8];
				}
				return this.Status;
			}
		}

		/// <summary>
		/// The flag true goes in the param slot and the date list goes in through value, which the
		/// library replaces with an int count on success. Only Status.NewlyAttendance changes; the
		/// other counters keep their values.
		/// </summary>
		public override Status GetNewlyGeneralLogCount(List<DateTime> date)
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object onlyNewlyFlag = new object();
				onlyNewlyFlag = true;

				object value = new object();
				value = date;
				isOpened = this.deviceConnection.GetProperty(DeviceProperty.LogCount, onlyNewlyFlag, ref this.currentDevice, ref value);
				if (isOpened)
				{
					int result = (int)value;
					this.Status.NewlyAttendance = result;
				}
				CloseDevice();
			}
			return this.Status;
		}

		/// <summary>
		/// Counterpart of GetNewlyGeneralLogCount for an already open connection, run under
		/// lockObject.
		/// </summary>
		public override Status GetNewlyGeneralLogCountO(List<DateTime> date)
		{
			lock (lockObject)
			{
				object onlyNewlyFlag = new object();
				onlyNewlyFlag = true;

				object value = new object();
				value = date;
				bool bl = this.deviceConnection.GetProperty(DeviceProperty.LogCount, onlyNewlyFlag, ref this.currentDevice, ref value);
				if (bl)
				{
					int result = (int)value;
					this.Status.NewlyAttendance = result;
				}
				return this.Status;
			}
		}

		/// <summary>
		/// Same query as GetNewlyGeneralLogCount with false in the param slot; the count lands in
		/// Status.AllAttendance.
		/// </summary>
		public override Status GetGeneralLogCount(List<DateTime> date)
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				empty = false;

				object value = new object();
				value = date;
				isOpened = this.deviceConnection.GetProperty(DeviceProperty.LogCount, empty, ref this.currentDevice, ref value);
				if (isOpened)
				{
					int result = (int)value;
					this.Status.AllAttendance = result;
				}
				CloseDevice();
			}
			return this.Status;
		}

		/// <summary>
		/// Counterpart of GetGeneralLogCount for an already open connection, run under lockObject.
		/// </summary>
		public override Status GetGeneralLogCountO(List<DateTime> date)
		{
			lock (lockObject)
			{
				object empty = new object();
				empty = false;

				object value = new object();
				value = date;
				bool bl = this.deviceConnection.GetProperty(DeviceProperty.LogCount, empty, ref this.currentDevice, ref value);
				if (bl)
				{
					int result = (int)value;
					this.Status.AllAttendance = result;
				}

				return this.Status;
			}
		}

		/// <summary>
		/// Downloads general log entries with the list {true, true} as param; the first element is
		/// the newly flag that GetAllRecords and ReadAllGLogData set to false. Each library record
		/// is copied into a new Record, and an empty list comes back when the device cannot be
		/// opened or the read fails.
		/// </summary>
		public override List<Record> GetNewlyRecords(List<DateTime> date)
		{
			List<Record> result = new List<Record>();
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				List<bool> boolList = new List<bool>();
				boolList.Add(true);
				boolList.Add(true);
				object booleanType = new object();
				booleanType = boolList;
				object value = new object();
				value = date;
				isOpened = this.deviceConnection.GetProperty(DeviceProperty.GeneralLogData, booleanType, ref this.currentDevice, ref value);
				if (isOpened)
				{
					List<Riss.Devices.Record> tempRecords = (List<Riss.Devices.Record>)value;
					foreach (Riss.Devices.Record tempRecord in tempRecords)
					{
						Record record = new Record();
						#region Set Value
						record.DN = tempRecord.DN;
						record.DIN = tempRecord.DIN;
						record.Clock = tempRecord.Clock;
						record.VerifyMode = tempRecord.Verify;
						record.Action = tempRecord.Action;
						record.JobCode = tempRecord.JobCode;
						// Antipassback becomes true only when the device value is exactly 1; 0 or
						// any other number maps to false.
						record.Antipassback = (tempRecord.Antipassback == 1 ? true : false);
						#endregion
						result.Add(record);
					}
				}
				CloseDevice();
			}
			return result;
		}

		/// <summary>
		/// Copies the entry at recordIndex into the caller's Record, which must not be null, and
		/// advances the cursor. Example: after a Read method loads three entries, the first three
		/// calls return true with entries 0, 1 and 2, and every later call returns false without
		/// touching the record until a Read method reloads the list.
		/// </summary>
		public override bool GetGeneralLogDataO(Record record)
		{
			if (this.recordIndex < this.rissRecordList.Count)
			{
				record.DIN = this.rissRecordList[this.recordIndex].DIN;
				record.DN = this.rissRecordList[this.recordIndex].DN;
				record.VerifyMode = this.rissRecordList[this.recordIndex].Verify;
				record.Action = this.rissRecordList[this.recordIndex].Action;
				record.Clock = this.rissRecordList[this.recordIndex].Clock;
				record.JobCode = this.rissRecordList[this.recordIndex].JobCode;
				record.Antipassback = (rissRecordList[this.recordIndex].Antipassback == 1 ? true : false);
				this.recordIndex++;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Same cursor as GetGeneralLogDataO over the same list and index, so mixing the two
		/// advances one shared position.
		/// </summary>
		public override bool GetAllGLogDataO(Record record)
		{
			if (this.recordIndex < this.rissRecordList.Count)
			{
				record.DIN = this.rissRecordList[this.recordIndex].DIN;
				record.DN = this.rissRecordList[this.recordIndex].DN;
				record.VerifyMode = this.rissRecordList[this.recordIndex].Verify;
				record.Action = this.rissRecordList[this.recordIndex].Action;
				record.Clock = this.rissRecordList[this.recordIndex].Clock;
				record.JobCode = this.rissRecordList[this.recordIndex].JobCode;
				record.Antipassback = (rissRecordList[this.recordIndex].Antipassback == 1 ? true : false);

				this.recordIndex++;
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Hands out one record not yet downloaded per call, on a connection opened by
		/// OpenCommunication. When the list of the last read is used up, the new logs are read
		/// again, which clears their "new" flag on the device; false when there are none.
		/// </summary>
		public override bool GetMonitoringRecord(Record record)
		{
			// recordIndex equal to Count covers both an exhausted list and one never loaded,
			// including the start where both are 0.
			if (this.recordIndex >= this.rissRecordList.Count)
			{
				List<DateTime> date = new List<DateTime>();
				date.Add(ZDC2911Utils.DeviceMinDateValue);
				date.Add(ZDC2911Utils.DeviceMaxDateValue);
				// On failure the Read method has already emptied the list and reset the cursor, so
				// the next call asks the device again.
				if (!ReadGeneralLogData(date))
				{
					return false;
				}
			}
			// A successful reload that returned no entries still yields false here, because the
			// cursor check fails on an empty list.
			return GetGeneralLogDataO(record);
		}

		/// <summary>
		/// Reads every general log entry with the newly flag false and maps them like
		/// GetNewlyRecords. When IsOpened is true, as after GetRecords with isOpened true, the
		/// existing connection is used and left open; otherwise one is opened here and closed
		/// afterwards.
		/// </summary>
		public override List<Record> GetAllRecords(List<DateTime> date)
		{
			bool isOpened = this.IsOpened;
			if (!this.IsOpened)
			{
				isOpened = OpenDevice();
			}

			List<Record> result = new List<Record>();
			if (isOpened)
			{
				List<bool> boolList = new List<bool>();
				boolList.Add(false);
				boolList.Add(true);
				object booleanType = new object();
				booleanType = boolList;
				object value = new object();
				value = date;
				if (this.deviceConnection.GetProperty(DeviceProperty.GeneralLogData, booleanType, ref this.currentDevice, ref value))
				{

					List<Riss.Devices.Record> tempRecords = (List<Riss.Devices.Record>)value;
					foreach (Riss.Devices.Record tempRecord in tempRecords)
					{
						Record record = new Record();
						#region Set Value
						record.DN = tempRecord.DN;
						record.DIN = tempRecord.DIN;
						record.Clock = tempRecord.Clock;
						record.VerifyMode = tempRecord.Verify;
						record.Action = tempRecord.Action;
						record.JobCode = tempRecord.JobCode;
						record.Antipassback = (tempRecord.Antipassback == 1 ? true : false);
						#endregion
						result.Add(record);
					}
				}

				if (!this.IsOpened)
					CloseDevice();
			}
			return result;
		}

		/// <summary>
		/// Stores isOpened in the IsOpened field before reading, which also changes how a later
		/// GetAllRecords behaves, then fetches raw records through GetAttRecords and flattens them
		/// with ConvertToString. The return value counts records, not fields in strData; a failed
		/// read yields 0 and an empty string.
		/// </summary>
		public override int GetRecords(ref string strData, List<DateTime> date, bool newlyOnly, bool isOpened)
		{
			IsOpened = isOpened;
			List<Riss.Devices.Record> recordList = GetAttRecords(newlyOnly, date, isOpened);
			strData = ConvertToString(recordList);
			return recordList.Count;
		}

		/// <summary>
		/// Reads admin log entries with the same {true, true} param as GetNewlyRecords and maps
		/// each library Record to a SuperRecord: UDN and SDN both take DN, UDIN takes DIN, SDIN
		/// takes MDIN, BackupNumber takes Verify and Manipulation takes Action.
		/// </summary>
		public override List<SuperRecord> GetNewlySuperRecords(List<DateTime> date)
		{
			List<SuperRecord> retVal = new List<SuperRecord>();
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				List<bool> boolList = new List<bool>();
				boolList.Add(true);
				boolList.Add(true);
				object booleanType = new object();
				booleanType = boolList;
				object value = new object();
				value = date;
				if (this.deviceConnection.GetProperty(DeviceProperty.AdminLogData, booleanType, ref this.currentDevice, ref value))
				{

					List<Riss.Devices.Record> tempRecords = (List<Riss.Devices.Record>)value;
					foreach (Riss.Devices.Record tempRecord in tempRecords)
					{
						SuperRecord record = new SuperRecord();
						#region Set Value
						record.UDN = tempRecord.DN;
						record.UDIN = tempRecord.DIN;
						record.SDN = tempRecord.DN;
						record.SDIN = tempRecord.MDIN;
						record.BackupNumber = tempRecord.Verify;
						record.Manipulation = tempRecord.Action;
						record.Clock = tempRecord.Clock;
						#endregion
						retVal.Add(record);
					}
				}
				CloseDevice();
			}
			return retVal;
		}

		/// <summary>
		/// Loads newly marked general log entries for the cursor methods on a connection the caller
		/// must already hold. Clearing the list and resetting the cursor first means a failure
		/// leaves nothing to hand out rather than stale entries.
		/// </summary>
		public override bool ReadGeneralLogData(List<DateTime> date)
		{
			rissRecordList.Clear();
			this.recordIndex = 0;

			List<bool> boolList = new List<bool>();
			boolList.Add(true);
			boolList.Add(true);
			object booleanType = new object();
			booleanType = boolList;
			object value = new object();
			value = date;

			if (this.deviceConnection.GetProperty(DeviceProperty.GeneralLogData, booleanType, ref this.currentDevice, ref value))
			{
				this.rissRecordList = (List<Riss.Devices.Record>)value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same as ReadGeneralLogData with the newly flag false.
		/// </summary>
		public override bool ReadAllGLogData(List<DateTime> date)
		{
			rissRecordList.Clear();
			this.recordIndex = 0;

			List<bool> boolList = new List<bool>();
			boolList.Add(false);
			boolList.Add(true);
			object booleanType = new object();
			booleanType = boolList;
			object value = new object();
			value = date;

			if (this.deviceConnection.GetProperty(DeviceProperty.GeneralLogData, booleanType, ref this.currentDevice, ref value))
			{
				this.rissRecordList = (List<Riss.Devices.Record>)value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Loads admin log entries into the same list and cursor the general log readers use, so
		/// any general entries not yet handed out are discarded.
		/// </summary>
		public override bool ReadSuperLogData(List<DateTime> date)
		{
			rissRecordList.Clear();
			this.recordIndex = 0;

			List<bool> boolList = new List<bool>();
			boolList.Add(true);
			boolList.Add(true);
			object booleanType = new object();
			booleanType = boolList;
			object value = new object();
			value = date;

			if (this.deviceConnection.GetProperty(DeviceProperty.AdminLogData, booleanType, ref this.currentDevice, ref value))
			{
				this.rissRecordList = (List<Riss.Devices.Record>)value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same as ReadSuperLogData with the newly flag false.
		/// </summary>
		public override bool ReadAllSLogData(List<DateTime> date)
		{
			rissRecordList.Clear();
			this.recordIndex = 0;

			List<bool> boolList = new List<bool>();
			boolList.Add(false);
			boolList.Add(true);
			object booleanType = new object();
			booleanType = boolList;
			object value = new object();
			value = date;

			if (this.deviceConnection.GetProperty(DeviceProperty.AdminLogData, booleanType, ref this.currentDevice, ref value))
			{
				this.rissRecordList = (List<Riss.Devices.Record>)value;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Opening counterpart of ReadAllSLogData: all admin log entries, newly flag false, mapped
		/// field for field as in GetNewlySuperRecords.
		/// </summary>
		public override List<SuperRecord> GetAllSuperRecords(List<DateTime> date)
		{
			List<SuperRecord> result = new List<SuperRecord>();
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				List<bool> boolList = new List<bool>();
				boolList.Add(false);
				boolList.Add(true);
				object booleanType = new object();
				booleanType = boolList;
				object value = new object();
				value = date;
				if (this.deviceConnection.GetProperty(DeviceProperty.AdminLogData, booleanType, ref this.currentDevice, ref value))
				{

					List<Riss.Devices.Record> tempRecords = (List<Riss.Devices.Record>)value;
					foreach (Riss.Devices.Record tempRecord in tempRecords)
					{
						SuperRecord record = new SuperRecord();
						#region Set Value
						record.UDN = tempRecord.DN;
						record.UDIN = tempRecord.DIN;
						record.SDN = tempRecord.DN;
						record.SDIN = tempRecord.MDIN;
						record.BackupNumber = tempRecord.Verify;
						record.Manipulation = tempRecord.Action;
						record.Clock = tempRecord.Clock;
						#endregion
						result.Add(record);
					}
				}
				CloseDevice();
			}
			return result;
		}

		/// <summary>
		/// enrollList must hold at least one entry. Its first element supplies the DIN and, through
		/// BackupNumber cast to EnrollType, the mask sent with the request. On success the caller's
		/// list is replaced by a new one built from the mask the device returns; on failure the
		/// list passed in is left as it was.
		/// </summary>
		public override bool GetEnroll(ref List<Enroll> enrollList)
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object booleanType = new object();
				object value = new object();

				Riss.Devices.User rissUser = new Riss.Devices.User();
				rissUser.DIN = enrollList[0].DIN;
				Riss.Devices.Enroll rissEnroll = new Riss.Devices.Enroll();
				rissEnroll.DIN = enrollList[0].DIN;
				rissEnroll.EnrollType = (EnrollType)enrollList[0].BackupNumber;
				rissUser.Enrolls.Add(rissEnroll);
				isOpened = this.deviceConnection.GetProperty(UserProperty.Enroll, booleanType, ref rissUser, ref value);
				if (isOpened)
				{
					enrollList = new List<Enroll>();

					rissEnroll = rissUser.Enrolls[0];
					// Positions 0 to 9 of the returned EnrollType, as tested by
					// Zd2911Utils.BitCheck, select fingerprint slots, each a 498-byte block at
					// offset i * 498. Example: if positions 2 and 11 are reported, this loop
					// yields one entry with BackupNumber 2 built from bytes 996 to 1493, and the
					// position 11 branch below adds a second entry.
					for (int i = 0; i < 10; ++i)
					{
						if (Zd2911Utils.BitCheck((int)rissEnroll.EnrollType, i) != 0)
						{
							Enroll enroll = new Enroll();
							#region Set Value
							enroll.DN = this.currentDevice.DN;
							ZDC2911Utils.ConvertUserDataToEnroll(enroll, rissUser);
							byte[] temp = new byte[498];
							// The Fingerprint buffer must be at least (i + 1) * 498 bytes long for
							// every reported slot, or Array.Copy throws.
							Array.Copy(rissEnroll.Fingerprint, i * 498, temp, 0, temp.Length);
							enroll.Fingerprint = ZDC2911Utils.MakeLongeFingerprint(temp);
							enroll.BackupNumber = i;
							#endregion
							enrollList.Add(enroll);
						}
					}
					// Position 10 carries a password and position 11 a card ID. Both are stored in
					// Enroll.Password through Convert.ToUInt32, which throws when the device
					// string is not a decimal number in UInt32 range, and BackupNumber 10 or 11
					// tells them apart.
					if (Zd2911Utils.BitCheck((int)rissEnroll.EnrollType, 10) != 0)
					{
						Enroll enroll = new Enroll();
						#region Set Value
						enroll.DN = this.currentDevice.DN;
						ZDC2911Utils.ConvertUserDataToEnroll(enroll, rissUser);
						enroll.Fingerprint = String.Empty;
						enroll.Password = Convert.ToUInt32(rissEnroll.Password);
						enroll.BackupNumber = 10;
						#endregion
						enrollList.Add(enroll);
					}
					if (Zd2911Utils.BitCheck((int)rissEnroll.EnrollType, 11) != 0)
					{
						Enroll enroll = new Enroll();
						#region Set Value
						enroll.DN = this.currentDevice.DN;
						ZDC2911Utils.ConvertUserDataToEnroll(enroll, rissUser);
						enroll.Fingerprint = String.Empty;
						enroll.Password = Convert.ToUInt32(rissEnroll.CardID);
						enroll.BackupNumber = 11;
						#endregion
						enrollList.Add(enroll);
					}
				}
				CloseDevice();
			}
			// The connection opened by OpenDevice is closed before this method returns.
			return isOpened;
		}

		/// <summary>
		/// Same request and mapping as GetEnroll on a connection the caller already opened; it
		/// neither opens nor closes.
		/// </summary>
		public override bool GetEnrollO(ref List<Enroll> enrollList)
		{
			object booleanType = new object();
			object value = new object();

			Riss.Devices.User rissUser = new Riss.Devices.User();
			rissUser.DIN = enrollList[0].DIN;
			Riss.Devices.Enroll rissEnroll = new Riss.Devices.Enroll();
			rissEnroll.DIN = enrollList[0].DIN;
			rissEnroll.EnrollType = (EnrollType)enrollList[0].BackupNumber;
			rissUser.Enrolls.Add(rissEnroll);
			bool bl = this.deviceConnection.GetProperty(UserProperty.Enroll, booleanType, ref rissUser, ref value);
			if (bl)
			{
				enrollList = new List<Enroll>();

				rissEnroll = rissUser.Enrolls[0];
				for (int i = 0; i < 10; ++i)
				{
					if (Zd2911Utils.BitCheck((int)rissEnroll.EnrollType, i) != 0)
					{
						Enroll enroll = new Enroll();
						#region Set Value
						enroll.DN = this.currentDevice.DN;
						ZDC2911Utils.ConvertUserDataToEnroll(enroll, rissUser);
						byte[] temp = new byte[498];
						Array.Copy(rissEnroll.Fingerprint, i * 498, temp, 0, temp.Length);
						enroll.Fingerprint = ZDC2911Utils.MakeLongeFingerprint(temp);
						enroll.BackupNumber = i;
						#endregion
						enrollList.Add(enroll);
					}
				}
				if (Zd2911Utils.BitCheck((int)rissEnroll.EnrollType, 10) != 0)
				{
					Enroll enroll = new Enroll();
					#region Set Value
					enroll.DN = this.currentDevice.DN;
					ZDC2911Utils.ConvertUserDataToEnroll(enroll, rissUser);
					enroll.Fingerprint = String.Empty;
					enroll.Password = Convert.ToUInt32(rissEnroll.Password);
					enroll.BackupNumber = 10;
					#endregion
					enrollList.Add(enroll);
				}
				if (Zd2911Utils.BitCheck((int)rissEnroll.EnrollType, 11) != 0)
				{
					Enroll enroll = new Enroll();
					#region Set Value
					enroll.DN = this.currentDevice.DN;
					ZDC2911Utils.ConvertUserDataToEnroll(enroll, rissUser);
					enroll.Fingerprint = String.Empty;
					enroll.Password = Convert.ToUInt32(rissEnroll.CardID);
					enroll.BackupNumber = 11;
					#endregion
					enrollList.Add(enroll);
				}
			}
			return bl;
		}

		/// <summary>
		/// Packs every entry of enrollList into one Riss Enroll and writes it with a single
		/// SetProperty call. Fingerprint entries are copied into a 4980-byte buffer at BackupNumber
		/// * 498, and each handled entry adds Zd2911Utils.SetBit(0, BackupNumber) to EnrollType.
		/// Example: entries for backups 1 and 10 give SetBit(0, 1) + SetBit(0, 10) and a buffer
		/// whose only filled block starts at byte 498.
		/// </summary>
		public override bool SetEnroll(List<Enroll> enrollList)
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				int EnrollType = 0;
				Riss.Devices.Enroll rissEnroll = new Riss.Devices.Enroll();
				Riss.Devices.User rissUser = new Riss.Devices.User();
				rissEnroll.DIN = enrollList[0].DIN;
				rissEnroll.Fingerprint = new byte[10 * 498];
				foreach (Enroll enroll in enrollList)
				{
					// A slot below 10 counts only when its fingerprint text is non-empty. An entry
					// that fails that test is not 10 or 11 either, so it is skipped and its bit
					// stays clear. For slot 11 the card ID comes from the Password field, matching
					// how GetEnroll returns it.
					if (enroll.BackupNumber < 10 && !String.IsNullOrEmpty(enroll.Fingerprint.ToString()))
					{
						EnrollType += Zd2911Utils.SetBit(0, enroll.BackupNumber);
						byte[] temp = ZDC2911Utils.GetByteOffFingerprint(enroll.Fingerprint.ToString());
						Array.Copy(temp, 0, rissEnroll.Fingerprint, enroll.BackupNumber * 498, temp.Length);
					}
					else if (10 == enroll.BackupNumber)
					{
						EnrollType += Zd2911Utils.SetBit(0, enroll.BackupNumber);
						rissEnroll.Password = enroll.Password.ToString();
					}
					else if (11 == enroll.BackupNumber)
					{
						EnrollType += Zd2911Utils.SetBit(0, enroll.BackupNumber);
						rissEnroll.CardID = enroll.Password.ToString();
					}
				}
				// User-level data is converted from the first entry only; later entries contribute
				// only their slot data.
				ZDC2911Utils.ConvertEnrollDataToUser(rissUser, enrollList[0]);
				rissEnroll.EnrollType = (Riss.Devices.EnrollType)EnrollType;
				rissUser.Enrolls.Add(rissEnroll);
				object result = new object();
				{
					object booleanType = new object();
					booleanType = false;
					isOpened = this.deviceConnection.SetProperty(UserProperty.Enroll, booleanType, rissUser, booleanType);
					CloseDevice();
				}
			}
			return isOpened;
		}

		/// <summary>
		/// Builds the same packed Enroll as SetEnroll and writes it on a connection the caller
		/// already opened.
		/// </summary>
		public override bool SetEnrollO(List<Enroll> enrollList)
		{
			bool isOpened = false;
			int EnrollType = 0;
			Riss.Devices.Enroll rissEnroll = new Riss.Devices.Enroll();
			Riss.Devices.User rissUser = new Riss.Devices.User();
			rissEnroll.DIN = enrollList[0].DIN;
			rissEnroll.Fingerprint = new byte[10 * 498];
			foreach (Enroll enroll in enrollList)
			{
				if (enroll.BackupNumber < 10 && !String.IsNullOrEmpty(enroll.Fingerprint.ToString()))
				{
					EnrollType += Zd2911Utils.SetBit(0, enroll.BackupNumber);
					byte[] temp = ZDC2911Utils.GetByteOffFingerprint(enroll.Fingerprint.ToString());
					Array.Copy(temp, 0, rissEnroll.Fingerprint, enroll.BackupNumber * 498, temp.Length);
				}
				else if (10 == enroll.BackupNumber)
				{
					EnrollType += Zd2911Utils.SetBit(0, enroll.BackupNumber);
					rissEnroll.Password = enroll.Password.ToString();
				}
				else if (11 == enroll.BackupNumber)
				{
					EnrollType += Zd2911Utils.SetBit(0, enroll.BackupNumber);
					rissEnroll.CardID = enroll.Password.ToString();
				}
			}
			ZDC2911Utils.ConvertEnrollDataToUser(rissUser, enrollList[0]);
			rissEnroll.EnrollType = (Riss.Devices.EnrollType)EnrollType;
			rissUser.Enrolls.Add(rissEnroll);
			object result = new object();
			{
				object booleanType = new object();
				booleanType = false;
				isOpened = this.deviceConnection.SetProperty(UserProperty.Enroll, booleanType, rissUser, booleanType);
				return isOpened;
			}
		}

		/// <summary>
		/// Sends the DIN as the value of a DelUser write. The isOpened flag follows the pattern
		/// used across this class: true means the caller holds a connection that is reused and left
		/// open, false means one is opened here and closed before returning. Returns false without
		/// contacting the device when opening fails.
		/// </summary>
		public override bool DelEnroll(Enroll enroll, bool isOpened)
		{
			bool result = false;
			bool isOpened2 = isOpened;
			if (!isOpened)
			{
				isOpened2 = OpenDevice();
			}
			if (isOpened2)
			{
				object empty = new object();
				object value = new object();
				value = enroll.DIN;
				result = this.deviceConnection.SetProperty(DeviceProperty.DelUser, empty, this.currentDevice, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}

		/// <summary>
		/// A DelUser read with 0UL in the param slot returns a List&lt;User&gt;, and one Enroll is
		/// emitted per credential record whose EnrollType is not None. Unlike GetEnroll,
		/// BackupNumber here holds the whole EnrollType value rather than a single slot number, and
		/// only DN, DIN, BackupNumber and Privilege are filled in.
		/// </summary>
		public override List<Enroll> GetAllEnroll()
		{
			List<Enroll> result = new List<Enroll>();
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				empty = 0UL;
				isOpened = this.deviceConnection.GetProperty(DeviceProperty.DelUser, empty, ref this.currentDevice, ref value);
				if (isOpened)
				{
					List<Riss.Devices.User> userList = (List<Riss.Devices.User>)value;
					foreach (Riss.Devices.User user in userList)
					{
						foreach (Riss.Devices.Enroll rissEnroll in user.Enrolls)
						{
							if (rissEnroll.EnrollType != EnrollType.None)
							{
								Enroll enroll = new Enroll();
								#region Set Value
								enroll.DN = this.currentDevice.DN;
								enroll.DIN = rissEnroll.DIN;
								enroll.BackupNumber = (int)rissEnroll.EnrollType;
								enroll.Privilege = user.Privilege;
								#endregion
								result.Add(enroll);
							}
						}
					}
				}
				CloseDevice();
			}
			return result;
		}

		/// <summary>
		/// Counterpart of GetAllEnroll for an already open connection.
		/// </summary>
		public override List<Enroll> GetAllEnrollO()
		{
			List<Enroll> result = new List<Enroll>();
			object empty = new object();
			object value = new object();
			empty = 0UL;
			bool bl = this.deviceConnection.GetProperty(DeviceProperty.DelUser, empty, ref this.currentDevice, ref value);
			if (bl)
			{
				List<Riss.Devices.User> userList = (List<Riss.Devices.User>)value;
				foreach (Riss.Devices.User user in userList)
				{
					foreach (Riss.Devices.Enroll rissEnroll in user.Enrolls)
					{
						if (rissEnroll.EnrollType != EnrollType.None)
						{
							Enroll enroll = new Enroll();
							#region Set Value
							enroll.DN = this.currentDevice.DN;
							enroll.DIN = rissEnroll.DIN;
							enroll.BackupNumber = (int)rissEnroll.EnrollType;
							enroll.Privilege = user.Privilege;
							#endregion
							result.Add(enroll);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Writes 0UL as the DelUser value, the same property DelEnroll uses with a single DIN. On
		/// success it zeroes the user, manager, fingerprint, card and password counters in Status
		/// locally, without rereading them, and leaves the log counters untouched.
		/// </summary>
		public override bool EmptyAllEnroll()
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				value = 0UL;
				isOpened = this.deviceConnection.SetProperty(DeviceProperty.DelUser, empty, this.currentDevice, value);
				if (isOpened)
				{
					this.Status.Managers = 0;
					this.Status.Users = 0;
					this.Status.Fingerprints = 0;
					this.Status.Cards = 0;
					this.Status.Passwords = 0;
				}
				CloseDevice();
			}
			return isOpened;
		}

		#endregion

		#region User Management

		/// <summary>
		/// Makes two reads on the same User object: the UserName property supplies Comment, copied
		/// to UserExtInfo, and the UserInfo property supplies UserName. The return value reflects
		/// only the second read, so UserExtInfo can change even when false is returned.
		/// </summary>
		public override bool GetUserName(Enroll enroll, bool isOpened)
		{
			bool bRetVal = isOpened;
			bool bl = false;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				Riss.Devices.User rissUser = new Riss.Devices.User();
				rissUser.DIN = enroll.DIN;
				bl = this.deviceConnection.GetProperty(UserProperty.UserName, empty, ref rissUser, ref value);
				if (bl)
				{
					enroll.UserExtInfo = rissUser.Comment;
				}
				bl = this.deviceConnection.GetProperty(UserProperty.UserInfo, empty, ref rissUser, ref value);
				if (bl)
				{
					enroll.UserName = rissUser.UserName;
				}
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return bl;
		}

		/// <summary>
		/// Writes UserName and Comment through both the UserName and UserInfo properties; the
		/// result is that of the UserInfo write.
		/// </summary>
		public override bool SetUserName(Enroll enroll)
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				Riss.Devices.User rissUser = new Riss.Devices.User();
				rissUser.DIN = enroll.DIN;
				rissUser.UserName = enroll.UserName;
				rissUser.Comment = enroll.UserExtInfo;
				isOpened = this.deviceConnection.SetProperty(UserProperty.UserName, empty, rissUser, value);
				isOpened = this.deviceConnection.SetProperty(UserProperty.UserInfo, empty, rissUser, value);
				CloseDevice();
			}
			return isOpened;
		}

		/// <summary>
		/// Reads only the UserName property, which fills UserExtInfo from Comment; enroll.UserName
		/// is not changed.
		/// </summary>
		public override bool GetUserLongName(Enroll enroll, bool isOpened)
		{
			bool bRetVal = isOpened;
			bool bl = false;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				Riss.Devices.User rissUser = new Riss.Devices.User();
				rissUser.DIN = enroll.DIN;
				bl = this.deviceConnection.GetProperty(UserProperty.UserName, empty, ref rissUser, ref value);
				if (bl)
				{
					enroll.UserExtInfo = rissUser.Comment;
				}
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return bl;
		}

		/// <summary>
		/// Writes through the UserName property alone, carrying both UserName and Comment, and
		/// returns that write's result.
		/// </summary>
		public override bool SetUserLongName(Enroll enroll, bool isOpened)
		{
			bool bRetVal = isOpened;
			bool bl = false;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				Riss.Devices.User rissUser = new Riss.Devices.User();
				rissUser.DIN = enroll.DIN;
				rissUser.UserName = enroll.UserName;
				rissUser.Comment = enroll.UserExtInfo;
				bl = this.deviceConnection.SetProperty(UserProperty.UserName, empty, rissUser, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return bl;
		}

		/// <summary>
		/// Same two writes as SetUserName on an already open connection.
		/// </summary>
		public override bool SetUserNameO(Enroll enroll)
		{
			bool isOpened = false;
			object empty = new object();
			object value = new object();
			Riss.Devices.User rissUser = new Riss.Devices.User();
			rissUser.DIN = enroll.DIN;
			rissUser.UserName = enroll.UserName;
			rissUser.Comment = enroll.UserExtInfo;
			isOpened = this.deviceConnection.SetProperty(UserProperty.UserName, empty, rissUser, value);
			isOpened = this.deviceConnection.SetProperty(UserProperty.UserInfo, empty, rissUser, value);
			return isOpened;
		}
		#endregion

		#region Device Management

		/// <summary>
		/// Writes GeneralLogData with fresh objects for param and value on its own connection;
		/// EmptyAllSuperRecords does the same for AdminLogData.
		/// </summary>
		public override bool EmptyAllRecords()
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				isOpened = this.deviceConnection.SetProperty(DeviceProperty.GeneralLogData, empty, this.currentDevice, value);
				CloseDevice();
			}
			return isOpened;
		}

		public override bool EmptyAllSuperRecords()
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				isOpened = this.deviceConnection.SetProperty(DeviceProperty.AdminLogData, empty, this.currentDevice, value);
				CloseDevice();
			}
			return isOpened;
		}

		/// <summary>
		/// Uses the Communication setting as the connection type; DNS handling and the AutoLink
		/// write happen in OpenDevice(int).
		/// </summary>
		public override bool OpenDevice()
		{
			return OpenDevice(Communication);
		}

		/// <summary>
		/// Clears IsOpened first. If a connection exists, it writes AutoLink 0 on non-USB links to
		/// undo the AutoLink 1 sent by OpenDevice(int), closes the connection and sets it to null.
		/// Exceptions from the AutoLink write are swallowed so Close still runs, and a second call
		/// finds no connection and returns false.
		/// </summary>
		public override bool CloseDevice()
		{
			bool result = false;
			this.IsOpened = false;
			if (this.deviceConnection != null)
			{
				if (CommunicationType.Usb != this.currentDevice.CommunicationType)
				{
					try
					{
						this.deviceConnection.SetProperty(DeviceProperty.AutoLink, null, this.currentDevice, 0);
					}
					catch
					{ }
				}
				this.deviceConnection.Close();
				this.deviceConnection = null;
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Falls back to the host's DateTime.Now when the device cannot be opened or the RealTime
		/// read fails, so the result alone does not show where it came from.
		/// </summary>
		public override DateTime GetDateTime()
		{
			DateTime dateTime = DateTime.Now;
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				isOpened = this.deviceConnection.GetProperty(DeviceProperty.RealTime, empty, ref this.currentDevice, ref value);
				if (isOpened)
				{
					dateTime = (DateTime)value;
				}
				CloseDevice();
			}
			return dateTime;
		}

		/// <summary>
		/// Follows the isOpened pattern of DelEnroll; returns false when the connection could not
		/// be opened or the RealTime write fails.
		/// </summary>
		public override bool SetDateTime(bool isOpened)
		{
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			bool bl = false;
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				bl = this.deviceConnection.SetProperty(DeviceProperty.RealTime, empty, this.currentDevice, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return bl;
		}

		/// <summary>
		/// Uses OpenCommunication and CloseCommunication, so no AutoLink write is sent. The 8-byte
		/// payload is the int 1 followed by action, each in the host's BitConverter byte order; on
		/// a little-endian host action 2 gives 01 00 00 00 02 00 00 00.
		/// </summary>
		public override bool Shutdown(int action)
		{
			bool isOpened = OpenCommunication();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				byte[] bytes = BitConverter.GetBytes(1);
				byte[] suffixBytes = BitConverter.GetBytes(action);

				byte[] resultBytes = new byte[bytes.Length + suffixBytes.Length];
				Array.Copy(bytes, 0, resultBytes, 0, bytes.Length);
				Array.Copy(suffixBytes, 0, resultBytes, bytes.Length, suffixBytes.Length);

				value = resultBytes;
				isOpened = this.deviceConnection.SetProperty(DeviceProperty.FunctionShutdown, empty, this.currentDevice, value);
				CloseCommunication();
			}
			return isOpened;
		}

		/// <summary>
		/// Sends 0UL as the value of both a DelUser write and a GeneralLogData write; success is
		/// judged by the second write only.
		/// </summary>
		public override bool ClearKeeperData()
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				value = 0UL;
				isOpened = this.deviceConnection.SetProperty(DeviceProperty.DelUser, empty, this.currentDevice, value);
				isOpened = this.deviceConnection.SetProperty(DeviceProperty.GeneralLogData, empty, this.currentDevice, value);
				if (isOpened)
				{
					// GetStatusO must run before CloseDevice because it uses deviceConnection,
					// which CloseDevice sets to null. It can take lockObject here because
					// OpenDevice released it on return.
					GetStatusO();
				}
				CloseDevice();
			}
			return isOpened;
		}

		/// <summary>
		/// Sends a User carrying only DIN and Privilege through the Privilege property.
		/// </summary>
		public override bool ModifyPrivilege(Enroll enroll)
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				Riss.Devices.User rissUser = new Riss.Devices.User();
				rissUser.DIN = enroll.DIN;
				rissUser.Privilege = enroll.Privilege;
				object empty = new object();
				object value = new object();
				isOpened = this.deviceConnection.SetProperty(UserProperty.Privilege, empty, rissUser, value);
				CloseDevice();
			}
			return isOpened;
		}

		/// <summary>
		/// Same write as ModifyPrivilege on an already open connection.
		/// </summary>
		public override bool ModifyPrivilegeO(Enroll enroll)
		{
			Riss.Devices.User rissUser = new Riss.Devices.User();
			rissUser.DIN = enroll.DIN;
			rissUser.Privilege = enroll.Privilege;
			object empty = new object();
			object value = new object();

			return this.deviceConnection.SetProperty(UserProperty.Privilege, empty, rissUser, value);
		}

		#endregion

		#region About Access Control

		/// <summary>
		/// Reads the block selected by 68 and turns its first 128 bytes into 64 TimeSpans, one
		/// (hour, minute) byte pair each, so the pair 8, 30 becomes 08:30:00. Entries are appended
		/// to the caller's list; a reply shorter than 128 bytes throws inside the try and returns
		/// false, possibly after some entries were already added.
		/// </summary>
		public override bool GetPassTime(List<TimeSpan> times)
		{
			bool result = false;
			bool isOpened = OpenCommunication();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				value = 68;
				try
				{
					result = this.deviceConnection.GetProperty(DeviceProperty.TemplateZoneTime, empty, ref this.currentDevice, ref value);
					if (result)
					{
						// Encoding.Unicode turns each character of the reply back into its two
						// UTF-16 little-endian bytes, which is how every string block in this
						// class is unpacked.
						byte[] bytes = Encoding.Unicode.GetBytes((String)value);
						int block = 64;
						for (int i = 0; i < block; i++)
						{
							times.Add(new TimeSpan(bytes[i * 2], bytes[i * 2 + 1], 0));
						}
					}
				}
				catch (Exception)
				{
					result = false;
				}
				CloseCommunication();
			}
			return result;
		}

		/// <summary>
		/// times must hold at least 64 entries, or the loop throws inside the try and false is
		/// returned. Only Hours and Minutes are sent, so days and seconds are dropped, and the 128
		/// bytes are packed two per character. 68 selects the same block GetPassTime reads.
		/// </summary>
		public override bool SetPassTime(List<TimeSpan> times)
		{
			bool result = false;
			bool isOpened = OpenCommunication();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				try
				{
					byte[] bytes = new byte[64 * 2];

					int block = 64;
					for (int i = 0; i < block; i++)
					{
						bytes[i * 2] = (byte)times[i].Hours;
						bytes[i * 2 + 1] = (byte)times[i].Minutes;
					}

					value = Encoding.Unicode.GetString(bytes);
					empty = 68;

					result = this.deviceConnection.SetProperty(DeviceProperty.TemplateZoneTime, empty, this.currentDevice, value);
				}
				catch (Exception)
				{
					result = false;
				}
				CloseCommunication();
			}
			return result;
		}

		/// <summary>
		/// Returns the block selected by 69 as raw bytes without checking its length; SetGroupTime
		/// accepts exactly 320 bytes for the same block.
		/// </summary>
		public override bool GetGroupTime(ref byte[] bytes)
		{
			bool result = false;
			bool isOpened = OpenCommunication();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				value = 69;
				try
				{
					result = this.deviceConnection.GetProperty(DeviceProperty.TemplateGroup, empty, ref this.currentDevice, ref value);
					if (result)
					{
						bytes = Encoding.Unicode.GetBytes((String)value);
					}
				}
				catch (Exception)
				{
					result = false;
				}
				CloseCommunication();
			}
			return result;
		}

		/// <summary>
		/// Rejects any buffer other than 320 bytes, 160 two-byte units, before opening a
		/// connection.
		/// </summary>
		public override bool SetGroupTime(byte[] bytes)
		{
			if (bytes.Length != 160 * 2)
				return false;

			bool result = false;
			bool isOpened = OpenCommunication();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				try
				{
					value = Encoding.Unicode.GetString(bytes);
					empty = 69;
					result = this.deviceConnection.SetProperty(DeviceProperty.TemplateGroup, empty, this.currentDevice, value);
				}
				catch (Exception)
				{
					result = false;
				}
				CloseCommunication();
			}
			return result;
		}

		/// <summary>
		/// Same pattern as GetGroupTime for the block selected by 70; SetTimeZone expects 224
		/// bytes.
		/// </summary>
		public override bool GetTimeZone(ref byte[] bytes)
		{
			bool result = false;
			bool isOpened = OpenCommunication();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				value = 70;
				try
				{
					result = this.deviceConnection.GetProperty(DeviceProperty.TemplateUnlock, empty, ref this.currentDevice, ref value);
					if (result)
					{
						bytes = Encoding.Unicode.GetBytes((String)value);
					}
				}
				catch (Exception)
				{
					result = false;
				}
				CloseCommunication();
			}
			return result;
		}

		/// <summary>
		/// Rejects anything but 224 bytes, 112 two-byte units, before connecting.
		/// </summary>
		public override bool SetTimeZone(byte[] bytes)
		{
			if (bytes.Length != 112 * 2)
				return false;

			bool result = false;
			bool isOpened = OpenCommunication();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				try
				{
					value = Encoding.Unicode.GetString(bytes);
					empty = 70;
					result = this.deviceConnection.SetProperty(DeviceProperty.TemplateUnlock, empty, this.currentDevice, value);
				}
				catch (Exception)
				{
					result = false;
				}
				CloseCommunication();
			}
			return result;
		}

		/// <summary>
		/// Reads the AutoDSM block selected by 66 through OpenDevice and CloseDevice, unlike the
		/// template blocks, which use OpenCommunication; the bytes come back without a length
		/// check.
		/// </summary>
		public override bool GetTimerOnOff(ref byte[] data)
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				object value = new object();
				value = 66;
				isOpened = this.deviceConnection.GetProperty(DeviceProperty.AutoDSM, empty, ref this.currentDevice, ref value);
				if (isOpened)
				{
					String rs = (String)value;
					data = Encoding.Unicode.GetBytes(rs);
				}
				CloseDevice();
			}
			return isOpened;
		}

		/// <summary>
		/// Accepts exactly 96 bytes, 48 UTF-16 units, for the block GetTimerOnOff reads.
		/// </summary>
		public override bool SetTimerOnOff(byte[] data)
		{
			if (data.Length != 48 * 2)
				return false;

			bool isOpened = OpenDevice();
			if (isOpened)
			{
				object empty = new object();
				empty = 66;
				object value = new object();
				String tmp = Encoding.Unicode.GetString(data);
				value = tmp;
				isOpened = this.deviceConnection.SetProperty(DeviceProperty.AutoDSM, empty, this.currentDevice, value);
				CloseDevice();
			}
			return isOpened;
		}

		/// <summary>
		/// Unpacks the first 40 bytes of block 71 as ten Int32 values into the caller's array,
		/// which must already have at least ten elements; a short reply or array throws inside the
		/// try and gives false.
		/// </summary>
		public override bool GetLockGroup(ref int[] data)
		{
			bool isOpened = false;
			bool result = OpenCommunication();
			if (result)
			{
				object booleanType = new object();
				object value = new object();
				value = 71;

				try
				{
					isOpened = this.deviceConnection.GetProperty(DeviceProperty.TemplateUnlockCom, booleanType, ref this.currentDevice, ref value);
					if (isOpened)
					{
						byte[] bytes = Encoding.Unicode.GetBytes((String)value);
						for (int i = 0; i < 10; ++i)
						{
							data[i] = BitConverter.ToInt32(bytes, i * 4);
						}
					}
				}
				catch (Exception)
				{
					isOpened = false;
				}
				CloseCommunication();
			}
			return isOpened;
		}

		/// <summary>
		/// Needs exactly ten values. Each becomes four BitConverter bytes, so value i occupies
		/// bytes 4i to 4i + 3 of the 40-byte block sent as 20 characters.
		/// </summary>
		public override bool SetLockGroup(int[] data)
		{
			if (data.Length != 10)
				return false;

			bool isOpened = false;
			bool result = OpenCommunication();
			if (result)
			{
				object empty = new object();
				object value = new object();

				try
				{
					byte[] tmp = new byte[10 * 4];
					for (int i = 0; i < 10; ++i)
					{
						byte[] temp = BitConverter.GetBytes(data[i]);
						temp.CopyTo(tmp, i * 4);
					}

					value = Encoding.Unicode.GetString(tmp);
					empty = 71;
					isOpened = this.deviceConnection.SetProperty(DeviceProperty.TemplateUnlockCom, empty, this.currentDevice, value);
				}
				catch (Exception)
				{
					isOpened = false;
				}
				CloseCommunication();
			}
			return isOpened;
		}

		/// <summary>
		/// Reads block 65 through the AutoResetCounter property and returns its bytes without a
		/// length check.
		/// </summary>
		public override bool GetBellTime(ref byte[] bytes, ref int bellRepeatTimes, bool isOpened)
		{
			bool result = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				value = 65;
				result = this.deviceConnection.GetProperty(DeviceProperty.AutoResetCounter, empty, ref this.currentDevice, ref value);
				if (result)
				{
					String rs = (String)value;
					bytes = Encoding.Unicode.GetBytes(rs);
				}
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}

		/// <summary>
		/// Accepts exactly 192 bytes for block 65 before any connection is made.
		/// </summary>
		public override bool SetBellTime(byte[] bytes, int bellRepeatTimes, bool isOpened)
		{
			if (192 != bytes.Length)
				return false;

			bool result = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				empty = 65;
				object value = new object();
				String rs = Encoding.Unicode.GetString(bytes);
				value = rs;
				result = this.deviceConnection.SetProperty(DeviceProperty.AutoResetCounter, empty, this.currentDevice, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}

		/// <summary>
		/// Decodes a 32-byte options block selected by 72: bytes 0 to 7 and 16 to 31 map to one
		/// setting each, and bytes 8 to 15 form HijackPassword, one character per byte. All eight
		/// bytes are appended, so a stored 1234 padded with zeros comes back as 1234 followed by
		/// four NUL characters. A reply shorter than 32 bytes throws inside the try and returns
		/// false, possibly after some settings were already set.
		/// </summary>
		public override bool GetDoorKey(AccessControlSettings settings)
		{
			bool isOpened = false;
			bool result = OpenCommunication();
			if (result)
			{
				object empty = new object();
				object value = 72;
				try
				{
					isOpened = this.deviceConnection.GetProperty(DeviceProperty.TemplateOptions, empty, ref this.currentDevice, ref value);
					if (isOpened)
					{
						byte[] bytes = Encoding.Unicode.GetBytes((String)value);

						settings.Wiegand = bytes[0];
						settings.HijackOpen = bytes[1];
						settings.HijackAlarm = bytes[2];
						settings.AntiPassback = bytes[3];
						settings.FireAlarm = bytes[4];
						settings.HijackFpNo = bytes[5];
						settings.EnableAntiHijack = bytes[6];
						settings.Lock2Control = bytes[7];

						StringBuilder sb = new StringBuilder();
						for (int i = 0; i < 8; ++i)
						{
							sb.Append((Char)bytes[8 + i]);
						}

						settings.HijackPassword = sb.ToString();
						settings.Lock1OpenDelay = bytes[16];
						settings.CheckDoor1Status = bytes[17];
						settings.Lock1OpenOvertimeAlarm = bytes[18];
						settings.Lock1IllegalOpenAlarm = bytes[19];
						settings.Lock2OpenDelay = bytes[20];
						settings.CheckDoor2Status = bytes[21];
						settings.Lock2OpenOvertimeAlarm = bytes[22];
						settings.Lock2IllegalOpenAlarm = bytes[23];
						settings.MultOpen = bytes[24];
						settings.LinkageOpen = bytes[25];
						settings.LinkageAlarm = bytes[26];
						settings.Unlock1PassGroup = bytes[27];
						settings.Unlock2PassGroup = bytes[28];
						settings.EnableRelayAlarm = bytes[29];
						settings.Res1 = bytes[30];
						settings.Res2 = bytes[31];
					}
				}
				catch (Exception)
				{
					isOpened = false;
				}
				CloseCommunication();
			}
			return isOpened;
		}

		/// <summary>
		/// Builds the same 32-byte layout GetDoorKey reads. HijackPassword is written one byte per
		/// character, keeping the low byte of each, cut to eight characters and padded with zeros,
		/// so 1234 fills bytes 8 to 11 and bytes 12 to 15 become 0. A null password throws inside
		/// the try and gives false.
		/// </summary>
		public override bool SetDoorKey(AccessControlSettings settings)
		{
			bool isOpened = false;
			bool result = OpenCommunication();
			if (result)
			{
				object empty = new object();
				object value = 72;
				try
				{
					byte[] tmp = new byte[32];
					tmp[0] = (byte)settings.Wiegand;
					tmp[1] = (byte)settings.HijackOpen;
					tmp[2] = (byte)settings.HijackAlarm;
					tmp[3] = (byte)settings.AntiPassback;
					tmp[4] = (byte)settings.FireAlarm;
					tmp[5] = (byte)settings.HijackFpNo;
					tmp[6] = (byte)settings.EnableAntiHijack;
					tmp[7] = (byte)settings.Lock2Control;
					String pwd = settings.HijackPassword;
					for (int i = 0; i < 8; ++i)
					{
						if (i < pwd.Length)
							tmp[8 + i] = (byte)pwd[i];
						else
							tmp[8 + i] = (byte)0;
					}
					tmp[16] = (byte)settings.Lock1OpenDelay;
					tmp[17] = (byte)settings.CheckDoor1Status;
					tmp[18] = (byte)settings.Lock1OpenOvertimeAlarm;
					tmp[19] = (byte)settings.Lock1IllegalOpenAlarm;
					tmp[20] = (byte)settings.Lock2OpenDelay;
					tmp[21] = (byte)settings.CheckDoor2Status;
					tmp[22] = (byte)settings.Lock2OpenOvertimeAlarm;
					tmp[23] = (byte)settings.Lock2IllegalOpenAlarm;
					tmp[24] = (byte)settings.MultOpen;
					tmp[25] = (byte)settings.LinkageOpen;
					tmp[26] = (byte)settings.LinkageAlarm;
					tmp[27] = (byte)settings.Unlock1PassGroup;
					tmp[28] = (byte)settings.Unlock2PassGroup;
					tmp[29] = (byte)settings.EnableRelayAlarm;
					tmp[30] = (byte)settings.Res1;
					tmp[31] = (byte)settings.Res2;

					value = Encoding.Unicode.GetString(tmp);
					empty = 72;
					isOpened = this.deviceConnection.SetProperty(DeviceProperty.TemplateOptions, empty, this.currentDevice, value);
				}
				catch (Exception)
				{
					isOpened = false;
				}
				CloseCommunication();
			}
			return isOpened;
		}

		/// <summary>
		/// Reads the UnlockSetting property for one DIN and copies access time zone, valid and
		/// invalid dates, unlock group and enable flag into the Enroll.
		/// </summary>
		public override bool GetUserCtrl(Enroll enroll)
		{
			bool isOpened = OpenDevice();
			if (isOpened)
			{
				Riss.Devices.User user = new Riss.Devices.User();
				user.DIN = enroll.DIN;
				object empty = new object();
				object value = new object();
				isOpened = this.deviceConnection.GetProperty(UserProperty.UnlockSetting, empty, ref user, ref value);
				if (isOpened)
				{
					enroll.TimeAccessZone = user.AccessTimeZone;
					enroll.ValidDate = user.ValidDate;
					enroll.InvalidDate = user.InvalidDate;
					enroll.UnlockGroup = user.UserGroup;
					enroll.Enable = user.Enable;
				}
				CloseDevice();
			}
			return isOpened;
		}

		/// <summary>
		/// Converts the whole Enroll with ZDC2911Utils.ConvertEnrollDataToUser and writes
		/// UnlockSetting.
		/// </summary>
		public override bool SetUserCtrl(Enroll enroll, bool isOpened)
		{
			bool result = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				Riss.Devices.User user = new Riss.Devices.User();
				ZDC2911Utils.ConvertEnrollDataToUser(user, enroll);
				object empty = new object();
				object value = new object();
				result = this.deviceConnection.SetProperty(UserProperty.UnlockSetting, empty, user, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}

		/// <summary>
		/// flag goes in the param slot and birthday in the value slot of a Birthday write for the
		/// DIN.
		/// </summary>
		public override bool SetUserBirthday(Enroll enroll, DateTime birthday, int flag, bool isOpened)
		{
			bool result = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				Riss.Devices.User user = new Riss.Devices.User();
				user.DIN = enroll.DIN;
				object empty = new object();
				empty = flag;
				object value = new object();
				value = birthday;
				result = this.deviceConnection.SetProperty(UserProperty.Birthday, empty, user, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}

		#endregion

		#region Private


		/// <summary>
		/// Same DNS handling and InitDevice as OpenDevice(int), but with no lock, no AutoLink write
		/// and no clearing of Model on failure; true when Open returns a positive value. A host
		/// name that cannot be resolved raises an Exception instead of returning false.
		/// </summary>
		public override bool OpenCommunication()
		{
			bool result = false;
			if (1 == this.Communication && !IsIpAddress(this.IpAddress))
			{
				try
				{
					IPHostEntry ipHostEntry = Dns.GetHostEntry(this.IpAddress);
					this.IpAddress = ipHostEntry.AddressList[0].ToString();
				}
				catch
				{
					throw new Exception(String.Format("Can not reach {0}.", this.IpAddress));
				}
			}

			if (InitDevice(ref this.currentDevice))
			{
				result = (this.deviceConnection.Open() > 0);
			}
			return result;
		}

		/// <summary>
		/// value is both input and output: 1 selects index 42 and anything else index 40, the index
		/// goes out as four bytes, and on success value is overwritten with the UInt32 in the first
		/// four bytes of the reply.
		/// </summary>
		public override bool GetDoorStatus(ref int value)
		{
			bool isOpened = false;
			bool result = OpenCommunication();
			if (result)
			{
				object empty = new object();
				object value1 = new object();
				UInt32 lockGateIndex = 40;
				if (value == 1)
				{
					lockGateIndex = 42;
				}
				value1 = BitConverter.GetBytes(lockGateIndex);
				isOpened = this.deviceConnection.GetProperty(DeviceProperty.FunctionLedStatus, empty, ref this.currentDevice, ref value1);
				if (isOpened)
				{
					value = (int)BitConverter.ToUInt32((byte[])value1, 0);
				}
				CloseCommunication();
			}
			return isOpened;
		}

		/// <summary>
		/// paramIndex 0 maps to 40 and 1 to 42; any other index sends 0. The 8-byte payload is the
		/// index followed by paramValue, so paramIndex 1 with paramValue 3 sends 42 then 3, four
		/// bytes each. With isOpened false it opens and closes through OpenCommunication rather
		/// than OpenDevice.
		/// </summary>
		public override bool SetDoorStatus(UInt32 paramIndex, UInt32 paramValue, bool isOpened)
		{
			bool result = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenCommunication();
			}
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				UInt32 lockGateIndex = 0;
				if (paramIndex == 0)
				{
					lockGateIndex = 40;
				}
				else if (paramIndex == 1)
				{
					lockGateIndex = 42;
				}
				byte[] bytes = BitConverter.GetBytes(lockGateIndex);
				byte[] suffixBytes = BitConverter.GetBytes(paramValue);

				byte[] resultBytes = new byte[bytes.Length + suffixBytes.Length];
				Array.Copy(bytes, 0, resultBytes, 0, bytes.Length);
				Array.Copy(suffixBytes, 0, resultBytes, bytes.Length, suffixBytes.Length);

				value = resultBytes;
				result = this.deviceConnection.SetProperty(DeviceProperty.FunctionLedStatus, empty, this.currentDevice, value);
				if (!isOpened)
				{
					CloseCommunication();
				}
			}
			return result;
		}

		/// <summary>
		/// Reads block 62 as a string and removes every NUL character, so padding does not reach
		/// the caller.
		/// </summary>
		public override bool GetProductCode(ref string code, bool isOpened)
		{
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			bool result = false;
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				value = 62;
				result = this.deviceConnection.GetProperty(DeviceProperty.AutoFROCounter, empty, ref this.currentDevice, ref value);
				if (result)
				{
					code = ((String)value).Replace("\0", "");
				}
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}

		/// <summary>
		/// Reads the string selected by 60 through the BackupAll property; unlike GetProductCode,
		/// NUL characters are kept.
		/// </summary>
		public override bool GetDeviceText(ref string name, bool isOpened)
		{
			bool isOpened2 = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				value = 60;
				isOpened2 = this.deviceConnection.GetProperty(DeviceProperty.BackupAll, empty, ref this.currentDevice, ref value);
				if (isOpened2)
				{
					name = (String)value;
				}
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return isOpened2;
		}

		/// <summary>
		/// Writes name as the string for selector 60, the one GetDeviceText reads.
		/// </summary>
		public override bool SetDeviceText(string name, bool isOpened)
		{
			bool retVal = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				empty = 60;
				object value = new object();
				value = name;
				retVal = this.deviceConnection.SetProperty(DeviceProperty.BackupAll, empty, this.currentDevice, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Reads the string selected by 61 through the RestoreAll property; SetDeviceStandbyText
		/// writes the same selector.
		/// </summary>
		public override bool GetDeviceStandbyText(ref string title, bool isOpened)
		{
			bool retVal = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object booleanType = new object();
				object value = new object();
				value = 61;
				retVal = this.deviceConnection.GetProperty(DeviceProperty.RestoreAll, booleanType, ref this.currentDevice, ref value);
				if (retVal)
				{
					title = (String)value;
				}
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return retVal;
		}

		public override bool SetDeviceStandbyText(string title, bool isOpened)
		{
			bool retVal = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object booleanType = new object();
				booleanType = 61;
				object value = new object();
				value = title;
				retVal = this.deviceConnection.SetProperty(DeviceProperty.RestoreAll, booleanType, this.currentDevice, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Returns the block selected by 64 as bytes without a length check; SetDeviceMessage needs
		/// exactly 840 bytes, 420 UTF-16 units.
		/// </summary>
		public override bool GetDeviceMessage(ref byte[] data, bool isOpened)
		{
			bool result = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				value = 64;
				result = this.deviceConnection.GetProperty(DeviceProperty.FunctionGenVerify, empty, ref this.currentDevice, ref value);
				if (result)
				{
					String rs = (String)value;
					data = Encoding.Unicode.GetBytes(rs);
				}
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}

		public override bool SetDeviceMessage(byte[] data, bool isOpened)
		{
			if (840 != data.Length)
				return false;

			bool result = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				empty = 64;
				object value = new object();
				String tmp = Encoding.Unicode.GetString(data);
				value = tmp;
				result = this.deviceConnection.SetProperty(DeviceProperty.FunctionGenVerify, empty, this.currentDevice, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}

		/// <summary>
		/// Sets how the device displays text; 0 is ASCII.
		/// </summary>
		public override bool SetDeviceDisplay(int GBK, bool isOpened)
		{
			bool result = false;
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				object empty = new object();
				object value = new object();
				value = GBK;
				result = this.deviceConnection.SetProperty(DeviceProperty.DisplayEncoding, empty, this.currentDevice, value);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}

		/// <summary>
		/// Closes the connection but keeps deviceConnection set and sends no AutoLink write,
		/// matching OpenCommunication.
		/// </summary>
		public override void CloseCommunication()
		{
			this.IsOpened = false;
			if (this.deviceConnection != null)
			{
				this.deviceConnection.Close();
			}
		}

		/// <summary>
		/// Sends buffer on an already open connection, with the list {soundType, offSet} in the
		/// param slot.
		/// </summary>
		public override bool UploadSoundO(int soundType, int offSet, byte[] buffer)
		{
			List<int> paramList = new List<int>();
			paramList.Add(soundType);
			paramList.Add(offSet);
			object param = new object();
			param = paramList;
			object value = new object();
			value = buffer;
			bool result = this.deviceConnection.SetProperty(DeviceProperty.UploadSound, param, this.currentDevice, value);
			return result;
		}

		/// <summary>
		/// Closes through CloseDevice; with no connection open it only clears IsOpened.
		/// </summary>
		public void Dispose()
		{
			CloseDevice();
		}

		/// <summary>
		/// True when model is non-empty and contains 2911 anywhere; a null or empty model gives
		/// false.
		/// </summary>
		private bool IsZd2911(String model)
		{
			bool retVal = false;
			if (!String.IsNullOrEmpty(model) && model.Contains("2911"))
			{
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// Returns 5 whatever mode holds; InitDevice stores that as the connection model.
		/// </summary>
		private int GetConnectionKind(String mode)
		{
			int retVal = 0;
			retVal = 5;
			return retVal;
		}

		/// <summary>
		/// Replaces currentDevice with a new Riss device built from this object's settings and asks
		/// DeviceConnection.CreateConnection for a connection; Open is left to the caller. Password
		/// is stored in its ToString form and Communication is cast straight to CommunicationType.
		/// </summary>
		private bool InitDevice(ref Riss.Devices.Device device)
		{
			bool retVal = false;
			this.currentDevice = new Riss.Devices.Device();
			this.currentDevice.Model = this.Model;
			this.currentDevice.DN = this.DN;
			this.currentDevice.IpAddress = this.IpAddress;
			this.currentDevice.IpPort = this.IpPort;
			this.currentDevice.Password = this.Password.ToString();
			this.currentDevice.Baudrate = this.Baudrate;
			this.currentDevice.SerialPort = this.ComPort;
			this.currentDevice.CommunicationType = (CommunicationType)this.Communication;
			this.currentDevice.ConnectionModel = GetConnectionKind(this.Model);
			this.currentDevice.SerialNumber = this.SerialNumber;
			this.deviceConnection = DeviceConnection.CreateConnection(ref this.currentDevice);
			if (null != this.deviceConnection)
			{
				retVal = true;
			}
			return retVal;
		}

		/// <summary>
		/// The whole open runs under lockObject. After a successful Open, non-USB links get
		/// AutoLink 1, which CloseDevice later sets back to 0. A failed Open clears Model, and
		/// InitDevice copies that empty Model on the next attempt.
		/// </summary>
		private bool OpenDevice(int connectionType)
		{
			lock (lockObject)
			{
				int result = 0;

				if (1 == connectionType && !IsIpAddress(this.IpAddress))
				{
					try
					{
						IPHostEntry ipHostEntry = Dns.GetHostEntry(this.IpAddress);
						// The first address DNS returns replaces the host name in IpAddress, so
						// later opens connect to it directly.
						this.IpAddress = ipHostEntry.AddressList[0].ToString();
					}
					catch
					{
						throw new Exception(String.Format("Can not reach {0}.", this.IpAddress));
					}
				}

				if (InitDevice(ref this.currentDevice))
				{
					result = this.deviceConnection.Open();
					if (result > 0)
					{
						if (CommunicationType.Usb != this.currentDevice.CommunicationType)
						{
							this.deviceConnection.SetProperty(DeviceProperty.AutoLink, null, this.currentDevice, 1);
						}
					}
					else
					{
						this.Model = String.Empty;
					}
				}
				return (result > 0);
			}
		}

		/// <summary>
		/// Raw read behind GetRecords: isNew becomes the first element of the param list, the
		/// second stays true, and the library's record list is returned as is, or an empty list
		/// when the open or read fails.
		/// </summary>
		private List<Riss.Devices.Record> GetAttRecords(bool isNew, List<DateTime> date, bool isOpened)
		{
			List<Riss.Devices.Record> retVal = new List<Riss.Devices.Record>();
			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}
			if (bRetVal)
			{
				List<bool> boolList = new List<bool>();
				boolList.Add(isNew);
				boolList.Add(true);
				object booleanType = new object();
				booleanType = boolList;
				object value = new object();
				value = date;
				if (this.deviceConnection.GetProperty(DeviceProperty.GeneralLogData, booleanType, ref this.currentDevice, ref value))
				{
					retVal = (List<Riss.Devices.Record>)value;
				}
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Writes nine comma-terminated fields per record: DIN, DN, Action and the clock's year,
		/// month, day, hour, minute and second. Records are separated only by that trailing comma,
		/// so two records give 18 fields ending in a comma, and an empty list gives an empty
		/// string.
		/// </summary>
		private string ConvertToString(List<Riss.Devices.Record> records)
		{
			StringBuilder result = new StringBuilder();
			foreach (Riss.Devices.Record record in records)
			{
				result.AppendFormat("{0},{1},{2},{3},{4},{5},{6},{7},{8},", record.DIN, record.DN, record.Action, record.Clock.Year, record.Clock.Month, record.Clock.Day, record.Clock.Hour, record.Clock.Minute, record.Clock.Second);
			}
			return result.ToString();
		}
		#endregion

		/// <summary>
		/// Rejects enrollType above 2 before any connection is made, then sends it as a byte in the
		/// param slot of an ExtendRight write for the given user, following the isOpened pattern.
		/// </summary>
		public override Boolean OnlineEnroll(Riss.Devices.User user, int enrollType, bool isOpened)
		{
			if (enrollType > 2)
				return false;

			bool bRetVal = isOpened;
			if (!isOpened)
			{
				bRetVal = OpenDevice();
			}

			bool result = false;
			if (bRetVal)
			{
				object empty = new object();
				object valueE = new object();
				empty = (byte)enrollType;
				result = this.deviceConnection.SetProperty(UserProperty.ExtendRight, empty, user, valueE);
				if (!isOpened)
				{
					CloseDevice();
				}
			}
			return result;
		}
	}
}
