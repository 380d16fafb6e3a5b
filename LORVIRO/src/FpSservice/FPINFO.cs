using System;
using System.Runtime.InteropServices;

namespace LORVIRO.FpSservice
{
    /// <summary>
    /// One template slot of the USB reader as it travels over UDP and is stored in the database
    /// (FpHelper.GetFpShortData/MakeLongeFingerprint). The layout is packed and exactly
    /// FpHelper.ARM9Size (1404) bytes: DIN, backup number, privilege, valid flag, a reserved
    /// byte and the template.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FPINFO
    {
        public const int TemplateSize = 1396;

        public uint ID;                 //登记号, 0 = empty slot
        public byte FingerNum;          //备份号
        public byte Manager;            //权限
        public byte Valid;              //1 = enabled
        public byte Reserved;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = TemplateSize)]
        public byte[] Template;
    }

    /// <summary>
    /// Results of the reader calls (ReaderDevic); 0 and above is success.
    /// </summary>
    public enum ReturnValue
    {
        Success = 0,
        NoReader = -1,
        NoFinger = -2,
        BadImage = -3,
        NotStarted = -4,
        InvalidSlot = -5,
        NotFound = -6,
        BadQuality = -11,
        NotSameFinger = -12,
        Full = -101,
        Repeat = -102
    }

    /// <summary>
    /// Where the enrolment client keeps users and templates: the service's SQL database, the
    /// local Access database, or the fingerprint service over UDP (appSettings fpServiceProvider).
    /// </summary>
    public enum FpProviders
    {
        AccessAttProvider,
        SqlAttProvider,
        UdpAttProvider
    }
}
