/*
 * Opens each device configuration page (ET1122, ET1124A and its v1 variant, EUP1122 and its v1
 * variant) from frmMain's menu. It checks the unit the scan finds, the grid built from the read
 * registers, writes made by editing cells, the live displays after Connect, and the messages shown
 * when the port or the device fails. Each page scans on a thread held in its static
 * _modbusReadingThread field, and Open and Wait pump the UI until that thread ends. Registers are
 * set in the file named by DRANERIO_REGISTERS before a page opens. Dispose closes every page and
 * writes the original file back, so each test starts from the same values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DigitalDisplay;
using Xunit;

namespace draneRio.Tests
{
    /// <summary>
    /// The configuration pages, opened from frmMain's menu, against the device stand-in: an ET1122
    /// at unit 1, an ET1124A at unit 3 and an EUP1122 at unit 4 (stubs/registers.txt).
    /// </summary>
    public class ConfigurationPageTests : IDisposable
    {
        private readonly frmMain _main;
        /// <summary>
        /// Text of the register file before any test changes it; Dispose writes it back.
        /// </summary>
        private readonly string _registers = File.ReadAllText(Environment.GetEnvironmentVariable("DRANERIO_REGISTERS"));
        private readonly string _port;

        public ConfigurationPageTests()
        {
            frmMain._languageSetting = "eng";
            Support.UseNewDatabase();
            // Path of the port file returned by UseListedPort; Dispose deletes it, and the port
            // test empties it.
            _port = Support.UseListedPort();
            _main = new frmMain();
            _main.Show();
            Support.Pump();
        }

        public void Dispose()
        {
            foreach (var page in _main.MdiChildren)
                page.Close();
            _main.Dispose();
            File.Delete(_port);
            // The stand-in reads its register file again when it changes, which drops the pages' writes.
            File.WriteAllText(Environment.GetEnvironmentVariable("DRANERIO_REGISTERS"), _registers);
        }

        /// <summary>
        /// Opens the page from the menu and pumps the UI until its scan and grid fill are done.
        /// </summary>
        private T Open<T>(string menuItem) where T : Form
        {
            Support.Get<ToolStripMenuItem>(_main, menuItem).PerformClick();
            // Only MDI children that declare _modbusReadingThread are kept, which picks the device
            // page out from other children such as the alarm window. Single throws if zero or
            // several such pages of type T are open.
            var page = _main.MdiChildren.OfType<T>().Single(f => f.GetType().GetField("_modbusReadingThread") != null);
            // Wait takes the page's type, not the page, because the thread field is static.
            Wait(page.GetType());
            return page;
        }

        private static void Wait(Type page)
        {
            // GetValue(null) reads the static field once, so after a refresh starts a new thread,
            // Wait must be called again to see it.
            var thread = (Thread)page.GetField("_modbusReadingThread").GetValue(null);
            // The 40-second cap makes a scan that hangs fail at Assert.False instead of blocking
            // the test run.
            var until = DateTime.Now.AddSeconds(40);
            // The do-while pumps at least once even if the thread has already ended. The loop runs
            // inside AnswerDialogs and must show no message: a scan, even one that finds no unit,
            // reports through the page and not through a message box.
            Assert.Empty(Support.AnswerDialogs(() => { do Support.Pump(); while (thread.IsAlive && DateTime.Now < until); }));
            Assert.False(thread.IsAlive);
        }

        private static string Cell(DataGridView grid, string tag, int column = 0)
        {
            // Rows are found by their Tag, of the form kind_address such as "Holding_137", not by
            // position. Single throws unless exactly one row has the tag, and Convert.ToString
            // turns a null cell into an empty string.
            return Convert.ToString(grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Tag == tag).Cells[column].Value);
        }

        /// <summary>
        /// Edits a cell as the user does (the grid's editing control, then end of edit) and returns
        /// the messages the page shows.
        /// </summary>
        private static string[] Edit(DataGridView grid, string tag, string value, int column = 0)
        {
            return Support.AnswerDialogs(() =>
            {
                // Setting CurrentCell and calling BeginEdit makes the grid create its editing
                // control, so the value goes through the same validation and end-of-edit handling
                // as typing.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Tag == tag).Cells[column];
                grid.BeginEdit(false);
                // On/Off cells edit through a combo box, whose item is selected; every other cell
                // takes the value as text.
                var combo = grid.EditingControl as ComboBox;
                if (combo != null)
                    combo.SelectedItem = value;
                else
                    grid.EditingControl.Text = value;
                // EndEdit commits the value, which is when the page writes to the device and shows
                // its message.
                grid.EndEdit();
            }).Select(m => m.Trim()).ToArray();
        }

        [Fact]
        public void ET1122PageFindsUnit1FillsEveryRowAndWritesAHoldingAndACoilCell()
        {
            // Set before the page opens so the first scan reads them; -5 checks that a holding
            // value is shown signed.
            Support.SetRegister(1, "holding", 137, -5);
            Support.SetRegister(1, "coil", 138, 1);
            Support.SetRegister(1, "input", 102, 9);
            Support.SetRegister(1, "discrete", 105, 1);
            var page = Open<frmET1122>("et1122ToolStripMenuItem");
            var grid = Support.Get<DataGridView>(page, "dataGridView1");

            // modbusAddress is the unit the scan settled on.
            Assert.Equal((byte)1, Support.Get<byte>(page, "modbusAddress"));
            // All 160 rows get a value from the first read: no row's first cell is null.
            Assert.Equal(160, grid.Rows.Count);
            Assert.Equal(new[] { "Master" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.NotNull(r.Cells[0].Value));
            // File defaults (300, 1, 253 and so on) are checked next to the four values set above.
            // On this page both coils and discrete inputs show On/Off.
            Assert.Equal(new[] { "300", "1", "-5", "Off", "On", "253", "9", "On", "Off", "On" },
                new[] { "Holding_0", "Holding_29", "Holding_137", "Coil_0", "Coil_138", "Input_0", "Input_102", "Discrete_0", "Discrete_1", "Discrete_105" }.Select(t => Cell(grid, t)));

            // Each write is confirmed by pressing Read, which reloads the grid from the device, so
            // the cell shows what the device now holds and not just what was typed.
            Assert.Equal(new[] { "Register is updated." }, Edit(grid, "Holding_0", "275"));
            Assert.Equal(new[] { "Coil is updated." }, Edit(grid, "Coil_0", "On"));
            Support.Get<Button>(page, "btnRead").PerformClick();
            Assert.Equal("275", Cell(grid, "Holding_0"));
            Assert.Equal("On", Cell(grid, "Coil_0"));
        }

        [Fact]
        public void ET1124APageFindsUnit3FillsEveryChannelAndWritesAHoldingAndACoilCellOfItsChannel()
        {
            // Channel c's copy of row address a sits at device address a + 50·c. So holding 172
            // shows in Holding_22 column 3 (22 + 3·50), coil 59 in Coil_9 column 1, input 104 in
            // Input_4 column 2, and discrete 152 in Discrete_2 column 3.
            Support.SetRegister(3, "holding", 172, 7);
            Support.SetRegister(3, "coil", 59, 1);
            Support.SetRegister(3, "input", 104, -3);
            Support.SetRegister(3, "discrete", 152, 1);
            var page = Open<frmET1124A>("et1124AToolStripMenuItem");
            var grid = Support.Get<DataGridView>(page, "dataGridView1");

            Assert.Equal((byte)3, Support.Get<byte>(page, "modbusAddress"));
            // Only the first 41 rows must have a value in every channel column; the last two rows
            // are checked in column 0 only.
            Assert.Equal(43, grid.Rows.Count);
            Assert.All(grid.Rows.Cast<DataGridViewRow>().Take(41).SelectMany(r => r.Cells.Cast<DataGridViewCell>()), c => Assert.NotNull(c.Value));
            Assert.Equal(new[] { "0", "1", "2", "3" }, Enumerable.Range(0, 4).Select(c => Cell(grid, "Holding_0", c)));
            Assert.Equal(new[] { "253", "-42", "1200", "75" }, Enumerable.Range(0, 4).Select(c => Cell(grid, "Input_0", c)));
            // Unlike the ET1122 page, this page shows discrete inputs as True/False.
            Assert.Equal(new[] { "True", "False", "True", "False" }, Enumerable.Range(0, 4).Select(c => Cell(grid, "Discrete_0", c)));
            Assert.Equal(new[] { "7", "On", "-3", "True", "3" }, new[] { Cell(grid, "Holding_22", 3), Cell(grid, "Coil_9", 1), Cell(grid, "Input_4", 2), Cell(grid, "Discrete_2", 3), Cell(grid, "Input_200") });

            // Editing column 2 writes only that channel (device address 105); after Read the other
            // columns of Holding_5 still show 0.
            Assert.Equal(new[] { "Register is updated." }, Edit(grid, "Holding_5", "123", 2));
            Assert.Equal(new[] { "Coil is updated." }, Edit(grid, "Coil_3", "On", 1));
            Support.Get<Button>(page, "btnRead1124A").PerformClick();
            Assert.Equal(new[] { "0", "0", "123", "0" }, Enumerable.Range(0, 4).Select(c => Cell(grid, "Holding_5", c)));
            Assert.Equal(new[] { "Off", "On", "Off", "Off" }, Enumerable.Range(0, 4).Select(c => Cell(grid, "Coil_3", c)));
        }

        [Fact]
        public void ET1124Av1PageAddsAndWritesTheRS485Rows()
        {
            // Holding 201 feeds a row that only the v1 menu item adds; the v1 page has 45 rows,
            // two more than the plain ET1124A page.
            Support.SetRegister(3, "holding", 201, 30);
            var page = Open<frmET1124A>("et1124Av1ToolStripMenuItem");
            var grid = Support.Get<DataGridView>(page, "dataGridView1");

            Assert.Equal(45, grid.Rows.Count);
            Assert.Equal(new[] { "30", "Off" }, new[] { Cell(grid, "Holding_201"), Cell(grid, "Coil_10") });
            Assert.Equal(new[] { "Coil is updated." }, Edit(grid, "Coil_10", "On"));
            Support.Get<Button>(page, "btnRead1124A").PerformClick();
            Assert.Equal("On", Cell(grid, "Coil_10"));
            page.Close();
            // The static _isET1124A_v1_Selected flag must be false again once the v1 page closes.
            Assert.False(frmMain._isET1124A_v1_Selected);
        }

        [Theory]
        [InlineData("eup1122ToolStripMenuItem", 160, 51, 10)]
        [InlineData("eup1122v1ToolStripMenuItem", 162, 52, 11)]
        public void EUP1122PageFindsUnit4FillsEveryRowAndWritesAHoldingAndACoilCell(string menuItem, int rows, int lastHolding, int lastCoil)
        {
            // The v1 item adds two rows (162 against 160) and moves the last holding and coil
            // addresses up by one (51 to 52, 10 to 11), so these set registers follow the variant.
            Support.SetRegister(4, "holding", lastHolding, 66);
            Support.SetRegister(4, "holding", 137, -5);
            Support.SetRegister(4, "coil", lastCoil, 1);
            Support.SetRegister(4, "coil", 138, 1);
            Support.SetRegister(4, "discrete", 104, 1);
            Support.SetRegister(4, "input", 102, 9);
            var page = Open<frmEUP1122>(menuItem);
            var grid = Support.Get<DataGridView>(page, "dataGridView1");

            Assert.Equal((byte)4, Support.Get<byte>(page, "modbusAddress"));
            Assert.Equal(rows, grid.Rows.Count);
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.NotNull(r.Cells[0].Value));
            // Input_0 512, Input_5 480 and Input_4 4 are unit 4's defaults from the register file,
            // since the test does not set them.
            Assert.Equal(new[] { "66", "-5", "On", "On", "Off", "On", "On", "512", "480", "4", "9" },
                new[] { "Holding_" + lastHolding, "Holding_137", "Coil_" + lastCoil, "Coil_138", "Coil_0", "Discrete_0", "Discrete_104", "Input_0", "Input_5", "Input_4", "Input_102" }.Select(t => Cell(grid, t)));

            Assert.Equal(new[] { "Register is updated." }, Edit(grid, "Holding_100", "-7"));
            Assert.Equal(new[] { "Coil is updated." }, Edit(grid, "Coil_0", "On"));
            Support.Get<Button>(page, "btnReadEUP1122").PerformClick();
            Assert.Equal(new[] { "-7", "On" }, new[] { Cell(grid, "Holding_100"), Cell(grid, "Coil_0") });
        }

        [Fact]
        public void ET1122PageWithASlaveCardReadsAndWritesItsColumnAtTheCardsThousand()
        {
            // Input 4 at 1 makes the ET1122 page add a slave card, giving a Slave1 column and a
            // second display. The slave's values sit 1000 above the master's: holding 1000 shows
            // in Holding_0 column 1, and input 1102 in Input_102 column 1.
            Support.SetRegister(1, "input", 4, 1);
            Support.SetRegister(1, "holding", 1000, 450);
            Support.SetRegister(1, "input", 1102, 8);
            var page = Open<frmET1122>("et1122ToolStripMenuItem");
            var grid = Support.Get<DataGridView>(page, "dataGridView1");

            Assert.Equal(new[] { "Master", "Slave1" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal(2, Support.Get<FlowLayoutPanel>(page, "flowLayoutPanel1").Controls.OfType<myDigitalDisplay>().Count());
            Assert.Equal(new[] { "300", "450", "0", "8" }, new[] { Cell(grid, "Holding_0"), Cell(grid, "Holding_0", 1), Cell(grid, "Input_102"), Cell(grid, "Input_102", 1) });

            // Editing column 1 writes the slave's address 1000; after Read the master's 300 is
            // unchanged and the slave shows 460.
            Assert.Equal(new[] { "Register is updated." }, Edit(grid, "Holding_0", "460", 1));
            Support.Get<Button>(page, "btnRead").PerformClick();
            Assert.Equal(new[] { "300", "460" }, new[] { Cell(grid, "Holding_0"), Cell(grid, "Holding_0", 1) });
        }

        [Fact]
        public void ET1122LimitRowsShowAndWriteOneDigitANibble()
        {
            // The limit register holds one decimal digit per nibble, so 0x1999 shows as "1999",
            // and "0250" reads back with its leading zero.
            Support.SetRegister(1, "holding", 104, 0x1999);
            var page = Open<frmET1122>("et1122ToolStripMenuItem");
            var grid = Support.Get<DataGridView>(page, "dataGridView1");

            Assert.Equal("1999", Cell(grid, "Holding_104"));
            Assert.Equal(new[] { "Register is updated." }, Edit(grid, "Holding_104", "0250"));
            Support.Get<Button>(page, "btnRead").PerformClick();
            Assert.Equal("0250", Cell(grid, "Holding_104"));
        }

        [Theory]
        [InlineData("et1124AToolStripMenuItem", 43, 4)]
        [InlineData("eup1122ToolStripMenuItem", 160, 1)]
        public void RefreshScansAgainAndRebuildsTheGridAndDisplaysOnce(string menuItem, int rows, int displays)
        {
            var page = Open<Form>(menuItem);
            // Open<Form> accepts either page type; the unit whose input changes follows from the
            // type opened.
            Support.SetRegister(page is frmEUP1122 ? 4 : 3, "input", 0, 99);
            // Refresh starts a new scan thread, which is why Wait is called again here.
            Support.Get<ToolStrip>(page, "toolStrip1").Items["toolStripButtonRefresh"].PerformClick();
            Wait(page.GetType());

            var grid = Support.Get<DataGridView>(page, "dataGridView1");
            // Row and display counts match the first scan, so the refresh replaced the grid and
            // displays rather than adding to them.
            Assert.Equal(rows, grid.Rows.Count);
            Assert.Equal("99", Cell(grid, "Input_0"));
            Assert.Equal(displays, Support.Get<FlowLayoutPanel>(page, "flowLayoutPanel1").Controls.OfType<myDigitalDisplay>().Count());
        }

        [Fact]
        public void ET1124APageSaysNotConnectedWhenNoUnitAnswersItsScan()
        {
            // With input 200 at 0 instead of the 3 the file holds, the scan accepts no unit. The
            // page says not connected, builds no rows and disables Read.
            Support.SetRegister(3, "input", 200, 0);
            var page = Open<frmET1124A>("et1124AToolStripMenuItem");

            Assert.Equal("ET1124A is not connected.", Support.Get<ToolStripLabel>(page, "toolStripLabelConnectionStatus").Text);
            Assert.Equal(0, Support.Get<DataGridView>(page, "dataGridView1").Rows.Count);
            Assert.False(Support.Get<Button>(page, "btnRead1124A").Enabled);
        }

        [Theory]
        [InlineData("et1122ToolStripMenuItem", "btnConnect", "25.3 30.0 1")]
        [InlineData("et1124AToolStripMenuItem", "btnConnect1124A", "25.3 30.0 1|-42 -40 0|120.0 100.0 1|75 80 0")]
        [InlineData("eup1122ToolStripMenuItem", "btnConnectEUP1122", "51.2 48.0 1")]
        public void ConnectShowsEachDisplaysLiveValuesInTheFormatItsModeSets(string menuItem, string connect, string shown)
        {
            var page = Open<Form>(menuItem);
            // Connect starts live reading, and three seconds of pumping let values reach the
            // displays.
            Support.Get<Button>(page, connect).PerformClick();
            Support.Pump(3000);
            // Each display is summed as process value, set value and LED state, the LED counting
            // as on when pixel (8,8) has red above 200. 253 shows as 25.3 with one decimal, while
            // ET1124A channels two and four show whole numbers (-42, 75).
            Assert.Equal(shown, string.Join("|", Support.Get<FlowLayoutPanel>(page, "flowLayoutPanel1").Controls.OfType<myDigitalDisplay>().Select(d =>
                d.digitalDisplayControlProcessValue.DigitText + " " + d.digitalDisplayControlSetValue.DigitText + " " + (((Bitmap)d.pictureBoxLed1Status.Image).GetPixel(8, 8).R > 200 ? 1 : 0))));
        }

        [Fact]
        public void ET1124AWriteTheDeviceDoesNotAnswerSaysNotUpdated()
        {
            var page = Open<frmET1124A>("et1124AToolStripMenuItem");
            var file = Environment.GetEnvironmentVariable("DRANERIO_REGISTERS");
            // Dropping every line that starts with "3 " removes unit 3 after the page has opened,
            // so the page's write gets no answer.
            File.WriteAllLines(file, File.ReadAllLines(file).Where(l => !l.StartsWith("3 ")));

            Assert.Equal(new[] { "Register is not updated." }, Edit(Support.Get<DataGridView>(page, "dataGridView1"), "Holding_5", "123"));
        }

        [Fact]
        public void EUP1122PageSaysNotConnectedWhenNoUnitAnswersItsFirstScan()
        {
            // For the EUP1122, input 4 of unit 4 at 0 makes the first scan accept no unit.
            Support.SetRegister(4, "input", 4, 0);
            var page = Open<frmEUP1122>("eup1122ToolStripMenuItem");

            Assert.Equal("EUP1122 is not connected.", Support.Get<ToolStripLabel>(page, "toolStripLabelConnectionStatus").Text);
            Assert.Equal(0, Support.Get<DataGridView>(page, "dataGridView1").Rows.Count);
        }

        /// <summary>
        /// Text that is no 16-bit number, in a limit row of the ET1122 (held as text) and in an
        /// ET1124A cell the load leaves empty (the grid refuses it in cells holding a number).
        /// </summary>
        [Theory]
        [InlineData("et1122ToolStripMenuItem", "btnRead", "Holding_104", 0, "12x")]
        [InlineData("et1124AToolStripMenuItem", "btnRead1124A", "Holding_200", 1, "abc")]
        public void HoldingTextThatIsNoNumberSaysInvalidValueAndWritesNothing(string menuItem, string read, string tag, int column, string text)
        {
            // Only the ET1122 case (unit 1) reads this register; the ET1124A case works at unit 3.
            Support.SetRegister(1, "holding", 104, 0x1999);
            var page = Open<Form>(menuItem);
            var grid = Support.Get<DataGridView>(page, "dataGridView1");
            // The value before the edit is kept so that, after Read, the test can show the device
            // still holds it.
            var before = Cell(grid, tag);

            Assert.Equal(new[] { "Please enter valid value." }, Edit(grid, tag, text, column));
            Support.Get<Button>(page, read).PerformClick();
            Assert.Equal(before, Cell(grid, tag));
        }

        [Theory]
        [InlineData("et1122ToolStripMenuItem", "btnRead", 1)]
        [InlineData("et1124AToolStripMenuItem", "btnRead1124A", 3)]
        [InlineData("eup1122ToolStripMenuItem", "btnReadEUP1122", 4)]
        public void ReadWhileTheDeviceDoesNotAnswerSaysTheReadIsInterrupted(string menuItem, string read, int unit)
        {
            var page = Open<Form>(menuItem);
            var file = Environment.GetEnvironmentVariable("DRANERIO_REGISTERS");
            // unit + " " drops only that unit's lines: "1 " does not match lines of unit 10.
            File.WriteAllLines(file, File.ReadAllLines(file).Where(l => !l.StartsWith(unit + " ")));

            Assert.Equal(new[] { "Modbus reading process is interrupted." }, Support.AnswerDialogs(() => Support.Get<Button>(page, read).PerformClick()));
        }

        [Theory]
        [InlineData("et1122ToolStripMenuItem")]
        [InlineData("et1124AToolStripMenuItem")]
        [InlineData("eup1122ToolStripMenuItem")]
        public void PageSaysCheckThePortWhenTheListedPortCannotBeOpened(string menuItem)
        {
            // An empty port file leaves the listed port unusable. The page is found without Open,
            // so the test reads the status label without waiting on the scan thread.
            File.Delete(_port);
            File.WriteAllText(_port, "");
            Support.Get<ToolStripMenuItem>(_main, menuItem).PerformClick();
            var page = _main.MdiChildren.Single(f => f.GetType().GetField("_modbusReadingThread") != null);

            Assert.Equal("Please check serial port and connection configuration.", Support.Get<ToolStripLabel>(page, "toolStripLabelConnectionStatus").Text);
        }
    }
}
