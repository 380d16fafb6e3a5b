/*
 * Exercises ZDC2911Finger, ZDC2911UserFileManagement and ZDC2911Listener against a simulated
 * terminal. Each test's constructor writes a fresh terminal file, holding two users and three
 * punches, into a folder of its own and points the static DeviceConnection.TerminalsFolder at it.
 * Dispose clears that setting and deletes the folder. Links come from Terminal(), whose IP address
 * and port name that file. The tests then check what opens, downloads, uploads, deletions and the
 * listener read from the file or leave in it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using DorroFen;
using Riss.Devices;
using Xunit;
using Enroll = DorroFen.Enroll;
using Record = DorroFen.Record;

/// <summary>
/// ZDC2911Finger against a simulated terminal: a file 10.0.0.5_5005.xml the test writes into a
/// temp terminals folder. One class, so the tests never share the folder setting at once.
/// </summary>
public class ZDC2911FingerTests : IDisposable
{
    /// <summary>
    /// A new GUID-named folder for each test instance, so no test sees another's terminal file or
    /// leftovers.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), "terminals-" + Guid.NewGuid().ToString("N"));
    private readonly string file;

    public ZDC2911FingerTests()
    {
        Directory.CreateDirectory(folder);
        // The setting is static, so every simulated terminal is looked up in this folder instead
        // of the configured one.
        DeviceConnection.TerminalsFolder = folder;
        file = Path.Combine(folder, "10.0.0.5_5005.xml");
        // Ann's mask 1027 sets bits 0, 1 and 10: fingerprint slots 0 and 1, matching Fingers(0,
        // 1), plus a password. Bob's mask 2048 is bit 11, a card. The March 1 punch is already
        // downloaded, and the other two count as new because New defaults to true.
        File.WriteAllText(file,
            "<Terminal Password='123' ProductCode='ZDC2911A' Mac='0A-1B-2C-3D-4E-5F'><Users>" +
            "<User DIN='1' UserName='Ann' Privilege='2'><Enroll EnrollType='1027' Password='4321' Fingerprint='" + Convert.ToBase64String(Fingers(0, 1)) + "'/></User>" +
            "<User DIN='2' UserName='Bob'><Enroll EnrollType='2048' CardID='99887766'/></User>" +
            "</Users><Records>" +
            "<Record DN='1' DIN='1' Clock='2024-03-01 08:00:00' Verify='1' New='false'/>" +
            "<Record DN='1' DIN='2' Clock='2024-03-02 08:05:00' Verify='1' Antipassback='1'/>" +
            "<Record DN='1' DIN='1' Clock='2024-03-05 17:30:00' Verify='1' Action='1'/>" +
            "</Records></Terminal>");
    }

    public void Dispose()
    {
        // Reset before deleting, so later code falls back to the configured folder and does not
        // use a removed one.
        DeviceConnection.TerminalsFolder = null;
        Directory.Delete(folder, true);
    }

    /// <summary>Set up as Entity.Device.SetOperateDevice does for a TCP terminal.</summary>
    private static ZDC2911Finger Terminal(int password = 123)
    {
        ZDC2911Finger finger = new ZDC2911Finger();
        finger.Baudrate = 38400;
        finger.Communication = 1;
        finger.SerialNumber = string.Empty;
        finger.ComPort = 1;
        finger.DN = 1;
        finger.IpAddress = "10.0.0.5";
        finger.IpPort = 5005;
        // Must equal the file's Password='123' for OpenDevice to succeed.
        finger.Password = password;
        finger.Model = "ZDC2911A";
        return finger;
    }

    /// <summary>A 4980-byte buffer with a pattern in the given 498-byte slots.</summary>
    private static byte[] Fingers(params int[] slots)
    {
        // Ten 498-byte slots. Each byte is (slot * 31 + i) cut to a byte, so slots differ; for
        // example, slot 1 starts 31, 32, 33.
        byte[] buffer = new byte[4980];
        foreach (int slot in slots)
            for (int i = 0; i < 498; i++)
                buffer[slot * 498 + i] = (byte)(slot * 31 + i);
        return buffer;
    }

    private static List<DateTime> Span(DateTime start, DateTime end)
    {
        return new List<DateTime> { start, end };
    }

    private static List<DateTime> All()
    {
        // The widest span the device takes, so no punch is left out by its date.
        return Span(ZDC2911Utils.DeviceMinDateValue, ZDC2911Utils.DeviceMaxDateValue);
    }

    [Fact]
    public void ConnectProbeReadsProductCodeAndStatus()
    {
        ZDC2911Finger finger = Terminal();
        Assert.True(finger.OpenDevice());
        string code = null;
        Assert.True(finger.GetProductCode(ref code, true));
        Status status = finger.GetStatusO();
        finger.CloseDevice();

        Assert.Equal("ZDC2911A", code);
        // From the file: two users, Ann's two fingerprint slots, Bob's one card, Ann's one
        // password, and two new punches out of three.
        Assert.Equal(new[] { 2, 1, 2, 1, 1, 2, 3 }, new[] { status.Users, status.Managers, status.Fingerprints,
            status.Cards, status.Passwords, status.NewlyAttendance, status.AllAttendance });
    }

    [Fact]
    public void WrongPasswordOrMissingTerminalFailsTheOpen()
    {
        ZDC2911Finger finger = Terminal(124);
        // 124 differs from the stored 123. A failed open leaves Model empty, and downloads return
        // nothing.
        Assert.False(finger.OpenDevice());
        Assert.Equal(string.Empty, finger.Model);
        Assert.Empty(finger.GetAllEnroll());

        finger = Terminal();
        finger.IpPort = 5006;
        Assert.False(finger.OpenDevice());
        Assert.True(Terminal().OpenDevice());
    }

    [Fact]
    public void DownloadsAllUsersWithTheirEnrolments()
    {
        ZDC2911Finger finger = Terminal();
        List<Enroll> users = finger.GetAllEnroll();
        Assert.Equal(new[] { 1UL, 2UL }, users.Select(u => u.DIN));
        // GetAllEnroll returns each user's whole mask as BackupNumber.
        Assert.Equal(new[] { 1027, 2048 }, users.Select(u => u.BackupNumber));
        Assert.Equal(2, users[0].Privilege);

        // As UserForm does: each user asked for with a bare mask-0 enrolment.
        Assert.True(finger.OpenDevice());
        List<Enroll> ann = new List<Enroll> { new Enroll { DIN = 1 } };
        List<Enroll> bob = new List<Enroll> { new Enroll { DIN = 2 } };
        Assert.True(finger.GetEnrollO(ref ann));
        Assert.True(finger.GetEnrollO(ref bob));
        finger.CloseDevice();

        // GetEnrollO splits Ann's mask into one enrolment per set bit: slots 0 and 1, and bit 10
        // for the password.
        Assert.Equal(new[] { 0, 1, 10 }, ann.Select(e => e.BackupNumber));
        Assert.All(ann, e => Assert.Equal("Ann", e.UserName));
        // Slot 1 is bytes 498 to 995 of the stored buffer.
        Assert.Equal(Fingers(1).Skip(498).Take(498), ZDC2911Utils.GetByteOffFingerprint((string)ann[1].Fingerprint));
        Assert.Equal(4321u, ann[2].Password);
        Assert.Equal(11, bob.Single().BackupNumber);
        // The card enrolment (bit 11) brings the card number back in Password.
        Assert.Equal(99887766u, bob.Single().Password);
    }

    [Fact]
    public void UploadedUserReadsBackAndReplacesTheStoredOne()
    {
        // Bytes 1494 to 1991, the slot 3 pattern.
        byte[] slot = Fingers(3).Skip(3 * 498).Take(498).ToArray();
        Enroll finger3 = new Enroll { DIN = 7, BackupNumber = 3, UserName = "Cy", Privilege = 1, Enable = true, Fingerprint = ZDC2911Utils.MakeLongeFingerprint(slot) };
        // Enrolments other than fingerprints carry an empty fingerprint string.
        Enroll password = new Enroll { DIN = 7, BackupNumber = 10, Password = 555, Fingerprint = string.Empty };
        Assert.True(Terminal().SetEnroll(new List<Enroll> { finger3, password }));

        List<Enroll> back = new List<Enroll> { new Enroll { DIN = 7 } };
        ZDC2911Finger finger = Terminal();
        Assert.True(finger.GetEnroll(ref back));
        finger.CloseDevice();
        Assert.Equal(new[] { 3, 10 }, back.Select(e => e.BackupNumber));
        Assert.Equal(slot, ZDC2911Utils.GetByteOffFingerprint((string)back[0].Fingerprint));
        Assert.Equal(555u, back[1].Password);
        Assert.Equal("Cy", back[1].UserName);

        // Uploading the user again with only a card replaces name and credentials.
        Enroll card = new Enroll { DIN = 7, BackupNumber = 11, UserName = "Cyd", Password = 42, Fingerprint = string.Empty };
        Assert.True(Terminal().SetEnroll(new List<Enroll> { card }));
        Status status = Terminal().GetStatus();
        // Three users: Ann, Bob and Cy. Two cards: Bob's and Cy's new one. Two fingerprints, both
        // Ann's, since Cy's slot 3 was replaced.
        Assert.Equal(3, status.Users);
        Assert.Equal(2, status.Cards);
        Assert.Equal(2, status.Fingerprints);
        Assert.Contains("UserName=\"Cyd\"", File.ReadAllText(file));
    }

    [Fact]
    public void NewPunchesDownloadOnceThenAreNoLongerNew()
    {
        // The Guider flow: count, read, then walk the cursor.
        ZDC2911Finger finger = Terminal();
        Assert.True(finger.OpenDevice());
        Assert.Equal(2, finger.GetNewlyGeneralLogCountO(All()).NewlyAttendance);
        Assert.True(finger.ReadGeneralLogData(All()));
        List<Record> read = new List<Record>();
        Record r = new Record();
        // A new Record is made each pass because GetGeneralLogDataO fills the object it is given.
        // Reusing one object would make every list entry the same punch.
        while (finger.GetGeneralLogDataO(r))
        {
            read.Add(r);
            r = new Record();
        }
        // Reading the punches marked them as downloaded.
        Assert.Equal(0, finger.GetNewlyGeneralLogCountO(All()).NewlyAttendance);
        finger.CloseDevice();

        // The two new punches, in file order. The March 1 punch was skipped because it was already
        // downloaded.
        Assert.Equal(new[] { 2UL, 1UL }, read.Select(x => x.DIN));
        Assert.True(read[0].Antipassback);
        Assert.Equal(new DateTime(2024, 3, 5, 17, 30, 0), read[1].Clock);
        // Nothing new remains, yet the full download below still lists all three punches.
        Assert.Empty(Terminal().GetNewlyRecords(All()));
        Assert.Equal(3, Terminal().GetAllRecords(All()).Count);
    }

    [Fact]
    public void PunchesInADateSpan()
    {
        List<DateTime> span = Span(new DateTime(2024, 3, 2), new DateTime(2024, 3, 5, 23, 59, 59));
        // Only the March 5 new punch lies within March 3 to 6; the March 2 one falls before the
        // span.
        Assert.Equal(1, Terminal().GetNewlyGeneralLogCount(Span(new DateTime(2024, 3, 3), new DateTime(2024, 3, 6))).NewlyAttendance);
        // March 2 and March 5 fall inside the span; March 1 does not.
        Assert.Equal(2, Terminal().GetGeneralLogCount(span).AllAttendance);
        List<Record> records = Terminal().GetAllRecords(span);
        Assert.Equal(new[] { 2UL, 1UL }, records.Select(x => x.DIN));

        string text = null;
        // The single March 1 punch is returned even though it is no longer new.
        Assert.Equal(1, Terminal().GetRecords(ref text, Span(new DateTime(2024, 3, 1), new DateTime(2024, 3, 1, 23, 0, 0)), false, false));
        Assert.Equal("1,1,0,2024,3,1,8,0,0,", text);

        // Read on a connection the caller opened and closed; a later download opens its own.
        ZDC2911Finger finger = Terminal();
        Assert.True(finger.OpenDevice());
        Assert.Equal(1, finger.GetRecords(ref text, Span(new DateTime(2024, 3, 1), new DateTime(2024, 3, 1, 23, 0, 0)), false, true));
        finger.CloseDevice();
        // The caller closed this connection, yet the download still succeeds.
        Assert.Equal(2, finger.GetAllRecords(span).Count);
    }

    [Fact]
    public void DeletesOneUserThenAll()
    {
        Assert.True(Terminal().DelEnroll(new Enroll { DIN = 2 }, false));
        // The second delete fails because Bob is already gone.
        Assert.False(Terminal().DelEnroll(new Enroll { DIN = 2 }, false));
        Assert.Equal(new[] { 1UL }, Terminal().GetAllEnroll().Select(e => e.DIN));

        Assert.True(Terminal().EmptyAllEnroll());
        Assert.Empty(Terminal().GetAllEnroll());
        // Emptying the users leaves all three punches in place.
        Assert.Equal(3, Terminal().GetStatus().AllAttendance);
    }

    [Fact]
    public void UsbDiskFileKeepsUsersAndEnrolments()
    {
        ZDC2911Finger finger = Terminal();
        Assert.True(finger.OpenDevice());
        List<Enroll> ann = new List<Enroll> { new Enroll { DIN = 1 } };
        Assert.True(finger.GetEnrollO(ref ann));
        finger.CloseDevice();

        // Kept in the temp folder, so Dispose removes it.
        string path = Path.Combine(folder, "AllEnrollData.fps");
        ZDC2911UserFileManagement files = new ZDC2911UserFileManagement();
        Assert.True(files.SaveAllUserToFile(path, ann));
        List<Enroll> loaded = new List<Enroll>();
        Assert.True(files.OpenAllUserFromFile(path, ref loaded));

        // Compared as text, because Fingerprint holds a string.
        Assert.Equal(ann.Select(e => e.BackupNumber + ":" + e.Fingerprint + ":" + e.Password),
            loaded.Select(e => e.BackupNumber + ":" + e.Fingerprint + ":" + e.Password));
    }

    [Fact]
    public void ListenerReportsPunchesAppendedWhileListening()
    {
        ZDC2911Listener listener = new ZDC2911Listener(new DorroFen.Monitor { Mode = 0, UDPPort = 5055 });
        List<Record> got = new List<Record>();
        listener.ReceiveDataHandler += (sender, record) => { lock (got) got.Add(record); };
        Assert.True(listener.StartListen());
        Assert.True(listener.IsBusy);

        XDocument doc = XDocument.Load(file);
        // Appended without a New attribute, so it counts as a new punch.
        doc.Root.Element("Records").Add(XElement.Parse("<Record DN='1' DIN='9' Clock='2024-03-06 09:00:00'/>"));
        doc.Save(file);
        // Polls for up to five seconds (50 × 100 ms) for the listener to report the appended
        // punch.
        for (int i = 0; i < 50 && got.Count == 0; i++)
            Thread.Sleep(100);
        listener.StopListen();

        Assert.False(listener.IsBusy);
        Record punch = Assert.Single(got);
        Assert.Equal(9UL, punch.DIN);
        // ExtInfo carries the terminal's Mac from the file.
        Assert.Equal("0A-1B-2C-3D-4E-5F", punch.ExtInfo);
    }
}
