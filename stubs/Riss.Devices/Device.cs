// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// Device describes the link to one simulated terminal; the link picks the terminal's file in
// the terminals folder (see TerminalFile.cs). No socket or serial port is ever opened.
using System;

namespace Riss.Devices
{
    /// <summary>
    /// Link kinds, cast from DorroFen's int Communication: 0 serial, 1 TCP, 2 USB, 3 P2P.
    /// </summary>
    public enum CommunicationType
    {
        Serial = 0,
        Tcp = 1,
        Usb = 2,
        P2p = 3
    }

    /// <summary>
    /// The same link kinds as ints, for code that keeps the link as an int.
    /// </summary>
    public static class Communications
    {
        public const int Ethernet = 1;
        public const int USB = 2;
    }

    /// <summary>
    /// Connection settings of one terminal. Password travels as a string.
    /// </summary>
    public class Device
    {
        public string Model { get; set; }
        public int DN { get; set; }
        public string IpAddress { get; set; }
        public int IpPort { get; set; }
        public string Password { get; set; }
        public int Baudrate { get; set; }
        public int SerialPort { get; set; }
        public CommunicationType CommunicationType { get; set; }
        public int ConnectionModel { get; set; }
        public string SerialNumber { get; set; }
    }
}
