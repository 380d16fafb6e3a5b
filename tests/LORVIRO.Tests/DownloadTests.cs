using System;
using System.Collections.Generic;
using LORVIRO.Att;
using LORVIRO.Entity;
using Xunit;

namespace LORVIRO.Tests
{
    /// <summary>
    /// Storing the byte tables read from a terminal (pass times, groups, weekly zones) in the
    /// program's database, and writing them back in the same form.
    /// </summary>
    [Collection("Database file")]
    public class DownloadTests
    {
        [Fact]
        public void DownloadedTablesAreStoredAndComeBackTheSame()
        {
            // As at start: the database is brought up to date before anything reads data.
            Utils.AutoUpdateDatabase();
            int dn = 77;
            List<TimeSpan> times = new List<TimeSpan>();
            for (int i = 0; i < 64; i++) times.Add(TimeSpan.Zero);
            times[1] = new TimeSpan(23, 59, 0);
            times[10] = new TimeSpan(8, 30, 0);
            times[11] = new TimeSpan(12, 0, 0);
            Utils.ConvertToPassTime(times, dn);

            List<PassTime> stored = PassTime.GetPassTimes(dn);
            Assert.Equal(new[] { 0, 5, 31 }, stored.ConvertAll(p => p.ID).ToArray());
            Assert.Equal("NoEntry", PassTime.GetPassTime(dn, 31).ItemName);
            List<TimeSpan> back = new List<TimeSpan>();
            Utils.Convert(back, stored);
            Assert.Equal(times, back);

            byte[] groups = new byte[320];
            for (int i = 0; i < groups.Length; i++) groups[i] = 31;
            for (int i = 0; i < 10; i++) groups[i] = 0;
            groups[30] = 5;
            groups[31] = 9;
            Utils.ConvertToGroupTime(groups, dn);
            GroupTime group3 = GroupTime.GetGroupTime(dn, 3);
            Assert.Equal(5, group3.PassTimes[0].ID);
            // Pass time 9 is not stored, so the slot points at NoEntry.
            Assert.Equal(31, group3.PassTimes[1].ID);
            Assert.Equal(new[] { 0, 3, 31 }, GroupTime.GetGroupTimes(dn).ConvertAll(g => g.ID).ToArray());

            byte[] zones = new byte[224];
            for (int i = 0; i < zones.Length; i++) zones[i] = 31;
            for (int i = 0; i < 7; i++) zones[i] = 0;
            zones[14] = 3;
            Utils.ConvertToAreaTime(zones, dn);
            AreaTime zone2 = AreaTime.GetAreaTimes(dn).Find(a => a.ID == 2);
            Assert.Equal(3, zone2.Sunday.ID);
            Assert.Equal(31, zone2.Monday.ID);
            byte[] zonesBack = new byte[224];
            Utils.Convert(zonesBack, AreaTime.GetAreaTimes(dn));
            Assert.Equal(zones, zonesBack);

            // A second download without pass time 5 removes it.
            times[10] = TimeSpan.Zero;
            times[11] = TimeSpan.Zero;
            Utils.ConvertToPassTime(times, dn);
            Assert.Null(PassTime.GetPassTime(dn, 5));
        }
    }
}
