/*
 * Drives frmMain's alarm watch, alarm mail and value logging end to end. Each test starts from a
 * fresh database with "Oven" stored at unit 1, an emptied mail folder and a new main window. It
 * then connects through the menu and calls the polling or logging timer handler directly instead
 * of waiting for the timers. Register values are changed between polls, and results are read back
 * from the database, the mail folder and the window's alarm grid. Dispose disconnects when needed
 * and restores the register value and mail settings, so one test's changes don't reach the next.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using draneRio.Classes;
using Xunit;

namespace draneRio.Tests
{
    /// <summary>
    /// The alarm watch, alarm mail and logging of a connected main window, against the device
    /// stand-in (the ET1122 "Oven" at unit 1, PV 253) and the mail stand-in.
    /// </summary>
    public class AlarmWatchTests : IDisposable
    {
        private readonly frmMain _main;
        /// <summary>
        /// Folder named by DRANERIO_MAILDIR; each sent mail appears in it as one file, which is how
        /// the mail tests count and read mails.
        /// </summary>
        private readonly string _mailDir = Environment.GetEnvironmentVariable("DRANERIO_MAILDIR");

        public AlarmWatchTests()
        {
            frmMain._languageSetting = "eng";
            Support.UseNewDatabase();
            Support.StoreDevice("Oven", "ET", "ET1122", 1);
            // Mails left by an earlier test are deleted, because the mail tests assert exactly one
            // file in the folder.
            foreach (var mail in Directory.GetFiles(_mailDir))
                File.Delete(mail);
            _main = new frmMain();
        }

        public void Dispose()
        {
            // _isConnected is static, so a test that never connected skips the disconnect click.
            if (frmMain._isConnected)
                Support.Get<ToolStripMenuItem>(_main, "disconnectToolStripMenuItem").PerformClick();
            _main.Dispose();
            // Puts back what every test expects at start: input register 0 of unit 1 at 253, mail
            // sending off and no mail address.
            Support.SetRegister(1, "input", 0, 253);
            Support.SetSetting("sendMail", "0");
            Support.SetSetting("Mail_1", "");
        }

        private void Connect()
        {
            // The window is shown and pumped before the connect click, so its load-time setup has
            // run when the connection starts.
            _main.Show();
            Support.Pump();
            Support.Get<ToolStripMenuItem>(_main, "connectToolStripMenuItem").PerformClick();
        }

        private void Poll(int times = 1)
        {
            // The private polling handler runs synchronously once per pass, so the test decides
            // exactly how many polls happen.
            for (int i = 0; i < times; i++)
                Support.Call(_main, "timerPolling_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void AValueBeyondItsLimitIsStoredOnceUntilItComesBackInside()
        {
            // Limits 0..200 with the register at 253 put the value out of range from the very
            // first poll.
            Alarm.saveAlarmConfigToDatabase(new Alarm { _deviceLabel = "Oven", _parameterName = "PV", _lowLimit = 0, _upLimit = 200, _definition = "too hot" });
            Connect();

            // Three polls above the limit store only one alarm: an alarm is stored when the value
            // leaves its range, not on every poll.
            Poll(3);
            Assert.Equal(new[] { 253f }, Alarm.readReceivedAlarmList().Select(a => a.parameterValue));

            // Going back to 150 (inside) and then to 260 (outside again) re-arms the watch, so the
            // second excursion stores a second alarm with value 260.
            Support.SetRegister(1, "input", 0, 150);
            Poll(2);
            Support.SetRegister(1, "input", 0, 260);
            Poll(2);

            var received = Alarm.readReceivedAlarmList();
            Assert.Equal(new[] { 253f, 260f }, received.Select(a => a.parameterValue));
            Assert.All(received, a => Assert.Equal("Oven", a.deviceLabel));
            // Row 1 of the alarm grid is the second alarm, so the grid lists alarms in the order
            // they were raised.
            var list = Support.Get<DataGridView>(_main, "dataGridViewAlarmList");
            Assert.Equal(new object[] { "Oven", "PV", 260f }, new[] { list.Rows[1].Cells[0].Value, list.Rows[1].Cells[1].Value, list.Rows[1].Cells[2].Value });
        }

        [Fact]
        public void ASettingAddedInTheAlarmWindowIsWatchedAndALowValueRaisesAnAlarm()
        {
            _main.Show();
            Support.Pump();
            // The alarm configuration window is already an MDI child of the shown main window, and
            // the setting is entered through its controls.
            var window = _main.MdiChildren.OfType<frmAlarmConfig>().Single();
            Support.Get<ComboBox>(window, "comboBoxProjectDevices").SelectedItem = "Oven";
            // Choosing the parameter is wrapped in AnswerDialogs, so a message box it raises is
            // answered and doesn't block the test.
            Support.AnswerDialogs(() => Support.Get<ComboBox>(window, "comboBoxParameters").SelectedItem = "PV");
            // Limits 300..400 put the value 253 below the low limit, so the first poll raises an
            // alarm.
            Support.Get<TextBox>(window, "txtLowLimit").Text = "300";
            Support.Get<TextBox>(window, "txtUpLimit").Text = "400";
            Support.Get<TextBox>(window, "txtAlarmDefinition").Text = "too cold";
            Support.AnswerDialogs(() => Support.Get<Button>(window, "btnAlarmAdd").PerformClick());

            Connect();
            Poll();

            Assert.Equal(new[] { 253f }, Alarm.readReceivedAlarmList().Select(a => a.parameterValue));
        }

        [Fact]
        public void AlarmMailNamesDeviceAndValueAndFailsWithoutAnAddress()
        {
            var alarm = new setAlarm { deviceLabel = "Oven", parameterName = "PV", parameterValue = 253f, alarmDateTime = DateTime.Now };
            // With no address configured the send returns false; once Mail_1 is set, the same
            // alarm goes out as one mail file.
            Assert.False(Alarm.sendAlarmInEmail(alarm));

            Support.SetSetting("Mail_1", "operator@plant.example");
            Assert.True(Alarm.sendAlarmInEmail(alarm));

            // Single() also proves that the failed send left no file behind.
            string mail = File.ReadAllText(Directory.GetFiles(_mailDir).Single());
            Assert.Contains("operator@plant.example", mail);
            Assert.Contains("Subject: Alarm: Oven PV", mail);
        }

        [Fact]
        public void AlarmsAreMailedAtMostOncePerMailPeriod()
        {
            Support.SetSetting("Mail_1", "operator@plant.example");
            // sendMail "1" turns on mailing from the alarm watch.
            Support.SetSetting("sendMail", "1");
            Alarm.saveAlarmConfigToDatabase(new Alarm { _deviceLabel = "Oven", _parameterName = "PV", _lowLimit = 0, _upLimit = 200, _definition = "too hot" });
            Connect();

            // These three polls give two alarms (253, then 260 after the dip to 150), but both
            // fall in one mail period, so only one mail is written.
            Poll();
            Support.SetRegister(1, "input", 0, 150);
            Poll();
            Support.SetRegister(1, "input", 0, 260);
            Poll();

            Assert.Equal(2, Alarm.readReceivedAlarmList().Count);
            Assert.Single(Directory.GetFiles(_mailDir));
        }

        [Fact]
        public void ADueLoggingTickWritesOneRowPerReadyDevice()
        {
            // Ghost is stored at unit 9 and its table is expected to stay empty, so the logging
            // tick writes rows only for ready devices.
            Support.StoreDevice("Ghost", "ET", "ET1122", 9);
            // Reloads frmMain's device list so it includes Ghost, which was stored after the
            // window was built.
            frmMain.fillProjectDevicesList();
            SqlScripts.createTable("Oven");
            SqlScripts.createTable("Ghost");
            Connect();
            // One poll first, so Oven has read values and is ready when the logging tick runs.
            Poll();

            Support.Call(_main, "timerLogging_Tick", null, EventArgs.Empty);

            var rows = SqlScripts.readTable(frmMain.connectionString, "Oven", "[PV],[SV]", "");
            Assert.Equal(1, rows.Rows.Count);
            // PV is logged scaled: the raw register 253 becomes 25.3.
            Assert.Equal(25.3, Convert.ToDouble(rows.Rows[0]["PV"]), 3);
            Assert.Equal(0, SqlScripts.readTable(frmMain.connectionString, "Ghost", "[PV]", "").Rows.Count);
        }
    }
}
