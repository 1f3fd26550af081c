/*
 * Tests the database code in Alarm and SqlScripts directly, without a window. It covers alarm
 * settings saved, read, adjusted and deleted, and received alarms read back in different orders.
 * It also covers device values written to per-device tables and read by date range, and alarms
 * cleared per device. The constructor gives each test a fresh database, so no test depends on rows
 * left by another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using draneRio.Classes;
using Xunit;

namespace draneRio.Tests
{
    public class DatabaseTests
    {
        public DatabaseTests()
        {
            Support.UseNewDatabase();
        }

        [Fact]
        public void AlarmSettingIsSavedReadAdjustedAndDeletedAndADuplicateIsRefused()
        {
            var alarm = new Alarm { _deviceLabel = "Oven", _parameterName = "PV", _lowLimit = 10, _upLimit = 90.5f, _definition = "Oven PV" };
            Assert.True(Alarm.saveAlarmConfigToDatabase(alarm));
            // A setting is keyed by device label and parameter name, so a second save for Oven/PV
            // returns false even with other limits.
            Assert.False(Alarm.saveAlarmConfigToDatabase(new Alarm { _deviceLabel = "Oven", _parameterName = "PV", _lowLimit = 1, _upLimit = 2, _definition = "again" }));

            bool found;
            // The lookup needs only the key; found says whether a row exists, and the limit 90.5
            // comes back exactly.
            var read = Alarm.getAlarmConfigFromDatabase(new Alarm { _deviceLabel = "Oven", _parameterName = "PV" }, out found);
            Assert.True(found);
            Assert.Equal(10f, read._lowLimit);
            Assert.Equal(90.5f, read._upLimit);
            Assert.Equal("Oven PV", read._definition);

            alarm._upLimit = 120;
            // Adjusting matches the same key, so raising _upLimit on the saved object replaces
            // 90.5 with 120.
            Assert.True(Alarm.adjustAlarmConfigFromDatabase(alarm));
            Assert.Equal(120f, Alarm.getAlarmConfigListFromDatabase().Single()._upLimit);

            Assert.True(Alarm.deleteAlarmConfigFromDatabase(alarm));
            Assert.Empty(Alarm.getAlarmConfigListFromDatabase());
            Alarm.getAlarmConfigFromDatabase(new Alarm { _deviceLabel = "Oven", _parameterName = "PV" }, out found);
            Assert.False(found);
            // The second delete finds no row and returns false.
            Assert.False(Alarm.deleteAlarmConfigFromDatabase(alarm));
        }

        [Fact]
        public void ReceivedAlarmsReadBackAsDistinctRowsByTimeAndByDevice()
        {
            var now = new DateTime(2026, 12, 14, 10, 0, 0);
            // Saved so that time order and device-label order differ, which lets the two readers
            // be told apart.
            Assert.True(Alarm.saveAlarmToDatabase(new setAlarm { deviceLabel = "Zeta", parameterName = "PV", parameterValue = 95.5f, alarmDateTime = now.AddMinutes(-5) }));
            Assert.True(Alarm.saveAlarmToDatabase(new setAlarm { deviceLabel = "Alpha", parameterName = "PV_1", parameterValue = -3f, alarmDateTime = now }));

            List<setAlarm> byTime = Alarm.readReceivedAlarmList();
            Assert.Equal(new[] { "Zeta", "Alpha" }, byTime.Select(a => a.deviceLabel));
            Assert.Equal(new[] { 95.5f, -3f }, byTime.Select(a => a.parameterValue));
            Assert.Equal(now.AddMinutes(-5), byTime[0].alarmDateTime);
            // Each received alarm gets its own id.
            Assert.NotEqual(byTime[0].receivedAlarmID, byTime[1].receivedAlarmID);
            Assert.Equal(new[] { "Zeta", "Alpha" }, Alarm.readAlarmOrderByTime().Select(a => a.deviceLabel));
            Assert.Equal(new[] { "Alpha", "Zeta" }, Alarm.readAlarmByOrderDeviceLabel().Select(a => a.deviceLabel));
        }

        [Fact]
        public void ValuesTableIsWrittenScaledByTheProductGroupRuleAndReadBetweenDates()
        {
            // Values are raw register values, scaled by the decimal-point registers. With dPnt 1,
            // PV 253 becomes 25.3 and SV 300 becomes 30.0; with dPnt_1 2, PV_1 1234 becomes 12.34
            // and SV_1 7 becomes 0.07.
            var device = new projectDevice
            {
                deviceLabel = "Mixer", productGroup = "EUC9526", productName = "EUC9526",
                PVRegisterName = "PV", SVRegisterName = "SV", PV_1RegisterName = "PV_1", SV_1RegisterName = "SV_1",
                PVRegisterValue = 253, SVRegisterValue = 300, PV_1RegisterValue = 1234, SV_1RegisterValue = 7,
                dPntRegisterValue = 1, dPnt_1RegisterValue = 2, isDeviceReady = true
            };
            var idle = new projectDevice { deviceLabel = "Idle", productGroup = "EUC9526", PVRegisterName = "PV", isDeviceReady = false };
            // writeTable takes frmMain's static device list, so both devices go into it.
            frmMain._listProjectDevices.Add(device);
            frmMain._listProjectDevices.Add(idle);
            Assert.True(SqlScripts.createTable("Mixer"));
            Assert.True(SqlScripts.createTable("Idle"));

            // Only ready devices get a row; Idle has isDeviceReady false, so its table stays
            // empty.
            Assert.True(SqlScripts.writeTable(frmMain.connectionString, frmMain._listProjectDevices));

            // The window runs one minute either side of now, in yyyy-MM-dd HH:mm:ss, the form that
            // convert(datetime, ..., 120) reads.
            string from = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
            string to = DateTime.Now.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss");
            var rows = SqlScripts.readTable(frmMain.connectionString, "Mixer", "[PV],[SV],[PV_1],[SV_1],[datetime]",
                "WHERE datetime BETWEEN convert(datetime,'" + from + "',120) AND convert(datetime,'" + to + "',120)");
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(25.3, Convert.ToDouble(rows.Rows[0]["PV"]), 3);
            Assert.Equal(30.0, Convert.ToDouble(rows.Rows[0]["SV"]), 3);
            Assert.Equal(12.34, Convert.ToDouble(rows.Rows[0]["PV_1"]), 3);
            Assert.Equal(0.07, Convert.ToDouble(rows.Rows[0]["SV_1"]), 3);

            // A range well before the write returns no rows, which shows the date filter is
            // applied.
            var earlier = SqlScripts.readTable(frmMain.connectionString, "Mixer", "[PV]",
                "WHERE datetime BETWEEN convert(datetime,'2013-12-01',120) AND convert(datetime,'2014-12-04 12:00:00',120)");
            Assert.Equal(0, earlier.Rows.Count);
            Assert.Equal(0, SqlScripts.readTable(frmMain.connectionString, "Idle", "[PV]", "").Rows.Count);
            // Reading a table that was never created gives null, not an empty table.
            Assert.Null(SqlScripts.readTable(frmMain.connectionString, "Missing", "[PV]", ""));
        }

        [Fact]
        public void ClearingAlarmsOfADeviceLeavesTheOthers()
        {
            Alarm.saveAlarmToDatabase(new setAlarm { deviceLabel = "Oven", parameterName = "PV", parameterValue = 1, alarmDateTime = DateTime.Now });
            Alarm.saveAlarmToDatabase(new setAlarm { deviceLabel = "Oven", parameterName = "PV", parameterValue = 2, alarmDateTime = DateTime.Now });
            Alarm.saveAlarmToDatabase(new setAlarm { deviceLabel = "Press", parameterName = "PV", parameterValue = 3, alarmDateTime = DateTime.Now });

            // Both Oven alarms are removed and Press's alarm stays.
            Assert.True(SqlScripts.clearsAlarmByDevice("Oven"));

            Assert.Equal(new[] { "Press" }, Alarm.readReceivedAlarmList().Select(a => a.deviceLabel));
        }
    }
}
