/*
 * Settings holder for a mode, a UDP address and port, and a serial port and baud rate, with no
 * logic.
 */
namespace DorroFen
{
    public class Monitor
    {
        public Monitor()
        {

        }

        public int Mode { get; set; }
        public string UDPAddress { get; set; }
        public int UDPPort { get; set; }
        public int SerialPort { get; set; }
        public int SerialBaudRate { get; set; }
    }
}
