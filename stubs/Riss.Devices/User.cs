// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// User, Enroll and EnrollType: a staff member as a simulated terminal keeps it.
using System;
using System.Collections.Generic;

namespace Riss.Devices
{
    /// <summary>
    /// Credential mask. Bits 0-9 are fingerprint slots (498 bytes each at i * 498 of
    /// Enroll.Fingerprint), bit 10 a password, bit 11 a card. KEY lies outside those bits.
    /// </summary>
    public enum EnrollType
    {
        None = 0,
        KEY = 0x1000
    }

    public class Enroll
    {
        public ulong DIN { get; set; }
        public EnrollType EnrollType { get; set; }
        public byte[] Fingerprint { get; set; }
        /// <summary>Digits, or null when the user has no password.</summary>
        public string Password { get; set; }
        /// <summary>Digits, or null when the user has no card.</summary>
        public string CardID { get; set; }
    }

    public class User
    {
        public User()
        {
            Enrolls = new List<Enroll>();
        }

        public ulong DIN { get; set; }
        public string UserName { get; set; }
        public string Comment { get; set; }
        public int Privilege { get; set; }
        public int AccessControl { get; set; }
        public int AccessTimeZone { get; set; }
        public int AttType { get; set; }
        public int Department { get; set; }
        public int UserGroup { get; set; }
        public bool Enable { get; set; }
        public bool ValidityPeriod { get; set; }
        public bool UseUserGroupACTZ { get; set; }
        public bool UseUserGroupVM { get; set; }
        public DateTime ValidDate { get; set; }
        public DateTime InvalidDate { get; set; }
        public List<Enroll> Enrolls { get; set; }
    }
}
