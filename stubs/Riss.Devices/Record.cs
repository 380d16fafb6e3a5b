// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// Record: one punch (attendance log) or, with MDIN, one administrator log of a simulated terminal.
using System;

namespace Riss.Devices
{
    public class Record
    {
        public int DN { get; set; }
        public ulong DIN { get; set; }
        public DateTime Clock { get; set; }
        public int Verify { get; set; }
        public int Action { get; set; }
        public int JobCode { get; set; }
        /// <summary>1 means the antipassback rule applied.</summary>
        public int Antipassback { get; set; }
        /// <summary>The administrator's DIN on an administrator log.</summary>
        public ulong MDIN { get; set; }
    }
}
