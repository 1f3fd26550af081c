/*
 * Drives the MIDANO panel through the main window's menu, its text boxes and its buttons, and
 * checks the effects in four places: the semicolon-separated device list file in the MIDANO folder
 * beside the program, the device cards, the big display window and the per-device CSV logs. The
 * constructor snapshots the list file's bytes and the folder's file names before each test.
 * Dispose closes the extra forms, restores those bytes and deletes any file the test added, so
 * every test starts from the same list. The assembly disables test parallelization, so these
 * shared files and the static frmMain settings are never touched by two tests at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DigitalDisplay;
using Xunit;

namespace draneRio.Tests
{
    /// <summary>
    /// The MIDANO panel, opened from frmMain's menu, against the device stand-in's MIDANO counter
    /// at unit 5 (stubs/registers.txt). The device list and the logs beside the program are put
    /// back as they were after each test.
    /// </summary>
    public class MidanoTests : IDisposable
    {
        private readonly frmMain _main;
        private readonly string _folder = Path.Combine(Application.StartupPath, "MIDANO");
        private readonly string _list = Path.Combine(Application.StartupPath, "MIDANO", "ECHdevicelist.csv");
        private readonly byte[] _listBytes;
        /// <summary>
        /// Holds the names of the files already in the folder, so Dispose deletes only the files a
        /// test created, such as Counter.csv.
        /// </summary>
        private readonly string[] _files;
        /// <summary>
        /// Holds the path returned by Support.UseListedPort. Dispose deletes it.
        /// </summary>
        private readonly string _port;

        /// <summary>
        /// English is set first because these tests compare English message texts. Both snapshots
        /// are taken before frmMain is constructed.
        /// </summary>
        public MidanoTests()
        {
            frmMain._languageSetting = "eng";
            Support.UseNewDatabase();
            _listBytes = File.ReadAllBytes(_list);
            _files = Directory.GetFiles(_folder);
            _main = new frmMain();
            _port = Support.UseListedPort();
        }

        /// <summary>
        /// Closes the forms other than the main window, such as a frmMIDANODevice opened by a
        /// double-click. ToList copies the form list first, because closing a form changes
        /// Application.OpenForms while it is being enumerated.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != _main).ToList())
                form.Close();
            _main.Dispose();
            File.Delete(_port);
            File.WriteAllBytes(_list, _listBytes);
            foreach (string file in Directory.GetFiles(_folder).Except(_files))
                File.Delete(file);
        }

        /// <summary>
        /// Requires the menu click to raise no dialog. Single then fails if the MIDANO child is
        /// missing or open more than once.
        /// </summary>
        private frmMIDANOPanel OpenPanel()
        {
            Assert.Empty(OpenPanelAnswering());
            return _main.MdiChildren.OfType<frmMIDANOPanel>().Single();
        }

        /// <summary>
        /// Returns whatever AnswerDialogs collected while the menu was clicked. The missing-port
        /// test relies on this to see the port error.
        /// </summary>
        private List<string> OpenPanelAnswering()
        {
            _main.Show();
            return Support.AnswerDialogs(() => { Support.Get<ToolStripMenuItem>(_main, "midanoToolStripMenuItem").PerformClick(); Support.Pump(); });
        }

        /// <summary>
        /// Fills txtDevice and txtModbusAddr, then clicks btnEkle. An empty returned list means the
        /// device was accepted.
        /// </summary>
        private static List<string> Add(frmMIDANOPanel panel, string name, string address)
        {
            Support.Get<TextBox>(panel, "txtDevice").Text = name;
            Support.Get<TextBox>(panel, "txtModbusAddr").Text = address;
            return Support.AnswerDialogs(() => Support.Get<Button>(panel, "btnEkle").PerformClick());
        }

        /// <summary>
        /// The Cast throws if the flow panel holds anything other than MIDANODisplay controls, so
        /// every child is expected to be a card.
        /// </summary>
        private static MIDANODisplay[] Cards(frmMIDANOPanel panel)
        {
            return Support.Get<FlowLayoutPanel>(panel, "flowLayoutPanelMIDANODevices").Controls.Cast<MIDANODisplay>().ToArray();
        }

        /// <summary>
        /// Runs up to 100 rounds of Support.Pump(50), stopping early once the condition holds. The
        /// final assert checks the condition again, so a timeout fails the test instead of passing
        /// it silently.
        /// </summary>
        private static void PumpUntil(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
                Support.Pump(50);
            Assert.True(done());
        }

        private static string Text(string file)
        {
            return File.ReadAllText(file);
        }

        [Fact]
        public void AddingADeviceAppendsItToTheListFileAndShowsItsCard()
        {
            var panel = OpenPanel();
            Assert.Empty(Add(panel, "Counter", "5"));

            // The file must equal the old bytes followed by exactly the UTF-8 line "Counter;5" and
            // a bare newline. Stored lines therefore take the form name;address.
            Assert.Equal(_listBytes.Concat(Encoding.UTF8.GetBytes("Counter;5\n")), File.ReadAllBytes(_list));
            Assert.Equal(new[] { "Counter" }, Cards(panel).Select(c => c.lblDevice.Text));

            panel.Close();
            // Reopening the panel after Close rebuilds the card from the file, with the device
            // name in Tag.
            Assert.Equal(new object[] { "Counter" }, Cards(OpenPanel()).Select(c => c.Tag));
        }

        [Fact]
        public void AnEmptyOrBadNameOrAddressAddsNothing()
        {
            var panel = OpenPanel();
            // Mono's TextBox takes a paste past its MaxLength of 3 and the digit filter.
            foreach (var entry in new[] { new[] { "", "5" }, new[] { "Counter", "40000" }, new[] { "A;B", "5" }, new[] { "Line 1/2", "5" } })
                Assert.Equal(new[] { "Please check device name and modbus Address , use different device name and modbus address." }, Add(panel, entry[0], entry[1]));
            // None of the four entries changes the list file. They are an empty name, the address
            // 40000, a name containing the ';' that separates fields in the list, and a name
            // containing '/'.
            Assert.Equal(_listBytes, File.ReadAllBytes(_list));
            Assert.Empty(Cards(panel));
            panel.Close();
            Assert.Empty(Cards(OpenPanel()));
        }

        [Fact]
        public void ASecondDeviceOnTheSameAddressIsRefused()
        {
            var panel = OpenPanel();
            Add(panel, "Counter", "5");
            // A second device at address 5 yields exactly one dialog, and only the first card
            // remains. The message text is not checked here.
            Assert.Single(Add(panel, "Other", "5"));
            Assert.Equal(new[] { "Counter" }, Cards(panel).Select(c => c.lblDevice.Text));
        }

        [Fact]
        public void DeletingRemovesItsLine()
        {
            var panel = OpenPanel();
            Add(panel, "Counter", "05");
            Add(panel, "Other", "6");
            string withBoth = Text(_list);

            Support.Get<ComboBox>(panel, "cmbDeviceList").SelectedItem = "Counter";
            Support.Get<Button>(panel, "btnSil").PerformClick();

            // Only Counter's line goes. Other's line and the lines that were there before stay as
            // they were.
            Assert.Equal(withBoth.Replace("Counter;5\n", ""), Text(_list));
            Assert.Equal(new[] { "Other" }, Cards(panel).Select(c => c.lblDevice.Text));
        }

        [Fact]
        public void APortThatIsNotThereIsReportedAndConnectStaysOff()
        {
            // The path is set before the panel opens, so the panel's port check runs against a
            // device path that does not exist.
            frmMain._serialPortforSetGetRegisters = "/dev/ttyUSB-draneRio-missing";
            Assert.Equal(new[] { "Please check serial port and connection configuration." }, OpenPanelAnswering());
            Assert.False(Support.Get<Button>(_main.MdiChildren.OfType<frmMIDANOPanel>().Single(), "btnConnect").Enabled);
        }

        [Fact]
        public void ConnectAndATickShowTheCountersOnTheCardAndInTheBigDisplay()
        {
            var panel = OpenPanel();
            Add(panel, "Ghost", "9");
            Add(panel, "Counter", "5");
            // Waits until btnConnect is enabled before clicking it.
            PumpUntil(() => Support.Get<Button>(panel, "btnConnect").Enabled);
            Support.Get<Button>(panel, "btnConnect").PerformClick();

            var ghost = Cards(panel)[0];
            var card = Cards(panel)[1];
            // Once one display changes to its expected value, a tick has updated the card, and all
            // seven displays are compared together.
            PumpUntil(() => card.digitalDisplayControlI14.DigitText == "3000");
            Assert.Equal(new[] { "123456", "42", "999999", "-250", "ABCDEF", "1500", "3000" },
                new[] { card.digitalDisplayControlI0, card.digitalDisplayControlI2, card.digitalDisplayControlI4, card.digitalDisplayControlI6, card.digitalDisplayControlI10, card.digitalDisplayControlI12, card.digitalDisplayControlI14 }.Select(d => d.DigitText));
            Assert.Equal("Counter device is in Tachometer Mode.", card.lblDevice.Text);
            Assert.Equal(" CONNECTION ERROR", ghost.lblDevice.Text);

            Support.Call(card, "OnDoubleClick", EventArgs.Empty);
            Support.Call(card, "OnDoubleClick", EventArgs.Empty);
            var big = Application.OpenForms.OfType<frmMIDANODevice>().Single();
            // The big window's display must fill its client area exactly.
            Assert.Equal(big.ClientSize, big.myDisplay.Size);
            PumpUntil(() => big.myDisplay.digitalDisplayControlI8.DigitText == "100000");
            Assert.Equal(new[] { "Counter", "123456", "999999", "ABCDEF" }, new[] { big.Text, big.myDisplay.digitalDisplayControlI0.DigitText, big.myDisplay.digitalDisplayControlI4.DigitText, big.myDisplay.digitalDisplayControlI10.DigitText });

            // A row is logged on the tick that completes a minute (240 ticks of 250 ms).
            string log = Path.Combine(_folder, "Counter.csv");
            // Setting the counter to 239 makes the next tick the 240th. The log then holds the
            // header, one row and the empty text after the last newline, so Split('\n') gives 3
            // parts.
            panel.counter = 239;
            PumpUntil(() => File.Exists(log) && Text(log).Split('\n').Length == 3);
            Assert.StartsWith("Time;Counter;Batch Counter;Total;Counter Hold;Counter2;Tachometer CPA;Tachometer CPB\n", Text(log));
            // Each row ends with a ';' after its last value. The values follow the header's column
            // order, after the time.
            Assert.EndsWith(";123456;42;999999;-250;ABCDEF;1500;3000;\n", Text(log));

            Support.Get<Button>(panel, "btnDisconnect").PerformClick();
            // Disconnecting resets the card's first display to "0".
            Assert.Equal("0", card.digitalDisplayControlI0.DigitText);

            // Deleting the device leaves its big display open with its last values.
            Support.Get<ComboBox>(panel, "cmbDeviceList").SelectedItem = "Counter";
            // Deleting a device that has a log raises no dialog. Pump(500) gives the panel time to
            // finish the removal before the big display is read.
            Assert.Empty(Support.AnswerDialogs(() => { Support.Get<Button>(panel, "btnSil").PerformClick(); Support.Pump(500); }));
            Assert.Equal("123456", big.myDisplay.digitalDisplayControlI0.DigitText);
        }

        [Fact]
        public void AReportCopiesTheLogToTheDesktopFolder()
        {
            var panel = OpenPanel();
            Add(panel, "Counter", "5");
            string log = Path.Combine(_folder, "Counter.csv");
            // The log is written by hand, so the report copies known text and not rows from a
            // timed run.
            File.WriteAllText(log, "Time;Counter\n01/02/2026 - 9:30;7;\n");
            Support.WithDesktop(desktop =>
            {
                var report = Support.Get<Button>(panel, "btnReport");
                // With no device selected, the report only asks for one.
                Assert.Equal(new[] { "Please select device." }, Support.AnswerDialogs(report.PerformClick));
                Support.Get<ComboBox>(panel, "cmbDeviceList").SelectedItem = "Counter";
                Assert.Equal(new[] { "Report is created to desktop." }, Support.AnswerDialogs(report.PerformClick));

                // After the report, the desktop folder must hold a single file whose name starts
                // with "Counter_rpr_" and whose text is exactly the log's.
                string copy = Directory.GetFiles(desktop).Single();
                Assert.StartsWith("Counter_rpr_", Path.GetFileName(copy));
                Assert.Equal(Text(log), Text(copy));
            });
        }
    }
}
