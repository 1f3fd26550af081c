/*
 * Runs frmMain against devices on the serial port the test run provides: an ET1122 at unit 1 and
 * an EUC9526 at unit 2. The checks cover three places: the register values in frmMain's device
 * list, the live panel's cards and the register update window. Each test stores its devices on a
 * new database. ConnectAndPoll then shows the window, clicks Connect and calls timerPolling_Tick
 * by hand, so the values are in place without waiting for the timer. Dispose clicks Disconnect if
 * a test left the connection open, then disposes the window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DigitalDisplay;
using Xunit;

namespace draneRio.Tests
{
    /// <summary>
    /// Against the device stand-in on the pty pair that tests/run.sh brings up: an ET1122 at
    /// unit 1 and an EUC9526 at unit 2 (stubs/registers.txt).
    /// </summary>
    public class SerialTests : IDisposable
    {
        private readonly frmMain _main;

        public SerialTests()
        {
            frmMain._languageSetting = "eng";
            Support.UseNewDatabase();
            _main = new frmMain();
        }

        public void Dispose()
        {
            if (frmMain._isConnected)
                Support.Get<ToolStripMenuItem>(_main, "disconnectToolStripMenuItem").PerformClick();
            _main.Dispose();
        }

        private void ConnectAndPoll()
        {
            _main.Show();
            Support.Pump();
            Support.Get<ToolStripMenuItem>(_main, "connectToolStripMenuItem").PerformClick();
            Assert.True(frmMain._isConnected);
            // The tick is called directly, so exactly one poll has run when the assertions start.
            Support.Call(_main, "timerPolling_Tick", null, EventArgs.Empty);
        }

        private static bool LedIsOn(PictureBox led)
        {
            // Counts the LED as on when the red channel at pixel (8, 8) is above 200. The cast
            // requires the Image to be a Bitmap.
            return ((Bitmap)led.Image).GetPixel(8, 8).R > 200;
        }

        [Fact]
        public void ConnectAndAPollPutTheDevicesValuesOnTheDevicesAndTheLivePanel()
        {
            Support.StoreDevice("Oven", "ET", "ET1122", 1);
            Support.StoreDevice("Mixer", "EUC9526", "EUC9526", 2);

            ConnectAndPoll();

            var oven = frmMain._listProjectDevices.Single(d => d.deviceLabel == "Oven");
            var mixer = frmMain._listProjectDevices.Single(d => d.deviceLabel == "Mixer");
            Assert.True(oven.isDeviceReady && mixer.isDeviceReady);
            Assert.Equal(new[] { 253, 300, 1, 0, 1 }, new[] { oven.PVRegisterValue, oven.SVRegisterValue, oven.OutPutRegister1Value, oven.OutPutRegister2Value, oven.OutPutRegister3Value });
            Assert.Equal(new[] { 215, 250, 180, 200, 1, 1 }, new[] { mixer.PVRegisterValue, mixer.SVRegisterValue, mixer.PV_1RegisterValue, mixer.SV_1RegisterValue, mixer.dPntRegisterValue, mixer.dPnt_1RegisterValue });
            Assert.Equal(new[] { 1, 0, 0, 0, 1, 0 }, new[] { mixer.OutPutRegister1Value, mixer.OutPutRegister2Value, mixer.OutPutRegister3Value, mixer.OutPut_1Register1Value, mixer.OutPut_1Register2Value, mixer.OutPut_1Register3Value });
            // The polled PV value is also written into the PV row of the device's register table.
            Assert.Equal(253, oven.tblDeviceRegister.AsEnumerable().Single(r => r.Field<string>("RegisterName") == "PV").Field<int>("RegisterValue"));

            var cards = Support.Get<FlowLayoutPanel>(_main.MdiChildren.OfType<frmProjectAlarmPanel>().Single(), "flowLayoutPanel").Controls.Cast<myDigitalDisplay>().ToList();
            // Cards follow storage order, with Mixer's two channels as two cards, and each card
            // yields its PV and then its SV.
            Assert.Equal(new[] { "253", "300", "215", "250", "180", "200" }, cards.SelectMany(c => new[] { c.digitalDisplayControlProcessValue.DigitText, c.digitalDisplayControlSetValue.DigitText }));
            Assert.Equal(new[] { true, false, true }, new[] { cards[0].pictureBoxLed1Status, cards[0].pictureBoxLed2Status, cards[0].pictureBoxLed3Status }.Select(LedIsOn));
            Assert.Equal(new[] { false, true, false }, new[] { cards[2].pictureBoxLed1Status, cards[2].pictureBoxLed2Status, cards[2].pictureBoxLed3Status }.Select(LedIsOn));

            Support.Get<ToolStripMenuItem>(_main, "disconnectToolStripMenuItem").PerformClick();
            Assert.False(frmMain._isConnected);
            // The cards are looked up again after Disconnect. The panel still holds three cards,
            // each with an empty process value.
            cards = Support.Get<FlowLayoutPanel>(_main.MdiChildren.OfType<frmProjectAlarmPanel>().Single(), "flowLayoutPanel").Controls.Cast<myDigitalDisplay>().ToList();
            Assert.Equal(3, cards.Count);
            Assert.All(cards, c => Assert.True(string.IsNullOrEmpty(c.digitalDisplayControlProcessValue.DigitText)));
        }

        [Fact]
        public void ADeviceWhoseUnitDoesNotAnswerIsNotReadyWhileTheOthersAre()
        {
            Support.StoreDevice("Oven", "ET", "ET1122", 1);
            // Nothing answers at unit 9, so only Ghost should fail to become ready.
            Support.StoreDevice("Ghost", "ET", "ET1122", 9);

            ConnectAndPoll();

            Assert.True(frmMain._listProjectDevices.Single(d => d.deviceLabel == "Oven").isDeviceReady);
            Assert.False(frmMain._listProjectDevices.Single(d => d.deviceLabel == "Ghost").isDeviceReady);
        }

        [Fact]
        public void ConnectingToAMissingPortSaysSoAndStaysDisconnected()
        {
            frmMain._serialPortforSetGetRegisters = "/dev/ttyMissing";
            _main.Show();
            Support.Pump();
            var captions = Support.AnswerDialogs(() => Support.Get<ToolStripMenuItem>(_main, "connectToolStripMenuItem").PerformClick());
            // The failed connect raises exactly one dialog, which AnswerDialogs reports as
            // "Connect".
            Assert.Equal(new[] { "Connect" }, captions);
            Assert.False(frmMain._isConnected);
        }

        [Fact]
        public void RegisterWindowReadsTheDevicesRegistersAndWritesAHoldingRegister()
        {
            Support.StoreDevice("Oven", "ET", "ET1122", 1);
            _main.Show();
            Support.Pump();
            Support.Get<ToolStripMenuItem>(_main, "updateRegisterToolStripMenuItem").PerformClick();
            var window = _main.MdiChildren.OfType<frmUpdateRegister>().Single();
            Support.Pump();
            try
            {
                Support.AnswerDialogs(() => Support.Get<ComboBox>(window, "comboBoxSelectDevice").SelectedItem = "Oven");
                var grid = Support.Get<DataGridView>(window, "dataGridView1");
                // Maps the register name in column 1 of each row to the value text in column 4.
                var values = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[1].Value, r => (string)r.Cells[4].Value);
                Assert.Equal("253", values["PV"]);
                Assert.Equal("300", values["SV"]);
                Assert.Equal("1", values["Out3"]);
                Assert.Equal("Process Value", grid.Rows[0].Cells[3].Value);

                var sv = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "SV");
                sv.Cells[4].Value = "275";
                // Clicking column 5 with 275 in SV's value cell raises a dialog, which is
                // answered. After the column 6 click that follows, the cell must still read 275.
                Support.AnswerDialogs(() => Support.Call(window, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(5, sv.Index)));
                Support.Call(window, "dataGridView1_CellContentClick", grid, new DataGridViewCellEventArgs(6, sv.Index));
                Assert.Equal("275", sv.Cells[4].Value);
            }
            finally
            {
                window.Close();
                // Puts holding register 0 of unit 1 back to 300, the SV that the other tests read.
                Support.SetRegister(1, "holding", 0, 300);
            }
            // Closing the window clears the static flag that marks it as open.
            Assert.False(frmMain._isUpdateRegisterOpened);
        }
    }
}
