/*
 * Declares two status enums whose members carry explicit numbers; DoorStatus leaves out 1.
 */
using System.Data.SqlClient;
using Microsoft.Win32.SafeHandles;
using Riss.Devices;
using DorroFen;
using LORVIRO.FpSservice;
using LORVIRO;
using LORVIRO.Entity;
using System.Net.NetworkInformation;
using System.Collections.Concurrent;

namespace LORVIRO.Att
{
	public enum DoorStatus
	{
		Unknown = 0,
		/// <summary>
		/// Restart is 2, so casting the integer 1 to DoorStatus gives an unnamed value.
		/// </summary>
		Restart = 2
	}
	public enum StatusIndex
	{
		Power = 1
	}
}
