/*
 * Exercises the MDI panels that frmMain opens, covering five areas. The first is device addition
 * and removal, with its database row, its per-device values table, the in-memory device list and
 * the list view. The others are the offline alarm panel's cards, saving connection parameters to
 * the exe configuration, alarm settings and the list of received alarms. Each test starts with a
 * new database and a fresh frmMain in English. Panel<T> shows the main window on first use and
 * returns the single child of the requested type. Tests that need stored devices call
 * Support.StoreDevice before that first Panel<T> call.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DigitalDisplay;
using draneRio.Classes;
using Xunit;

namespace draneRio.Tests
{
    /// <summary>
    /// The constructor resets the language and the database for every test. Dispose only disposes
    /// the main window, so tests that open other windows or change the config file close them or
    /// restore it themselves.
    /// </summary>
    public class PanelTests : IDisposable
    {
        private readonly frmMain _main;

        public PanelTests()
        {
            frmMain._languageSetting = "eng";
            Support.UseNewDatabase();
            _main = new frmMain();
        }

        public void Dispose()
        {
            _main.Dispose();
        }

        /// <summary>
        /// Shows the window and pumps messages only on the first call. Later calls look up the
        /// children that are already open, and Single fails if there is none or more than one.
        /// </summary>
        private T Panel<T>() where T : Form
        {
            if (!_main.Visible)
            {
                _main.Show();
                Support.Pump();
            }
            return _main.MdiChildren.OfType<T>().Single();
        }

        [Fact]
        public void AddingADeviceStoresItMakesItsTableAndListsItAndRemovingClearsAllOfIt()
        {
            var window = Panel<frmDeviceAdditionDeletion>();
            // The group is chosen before the model, because the model is picked from
            // comboBoxDeviceList after the group is set.
            Support.Get<ComboBox>(window, "comboBoxDeviceGroup").SelectedItem = "ET";
            Support.Get<ComboBox>(window, "comboBoxDeviceList").SelectedItem = "ET1122";
            Support.Get<TextBox>(window, "txtDeviceLabel").Text = "Oven";
            Support.Get<TextBox>(window, "txtDeviceAddress").Text = "7";
            Support.AnswerDialogs(() => Support.Get<ToolStripButton>(window, "toolStripBtnAddDevice").PerformClick());

            var row = frmMain.db.TblProjectDevice.Single();
            // The address typed as "7" is stored as the int 7, and the group and model come from
            // the combo boxes.
            Assert.Equal(new object[] { "Oven", 7, "ET", "ET1122" }, new object[] { row.DeviceLabel, row.DeviceAddress, row.ProductGroup, row.ProductName });
            // A non-null result shows that a values table named after the label exists, with PV,
            // SV and datetime columns.
            Assert.NotNull(SqlScripts.readTable(frmMain.connectionString, "Oven", "[PV],[SV],[datetime]", ""));
            var device = frmMain._listProjectDevices.Single();
            // The ET1122 register map as loaded into the in-memory device: PV is Input at 0, SV is
            // HoldingRegister at 0, dPnt is at 28, and Out3 is Discrete at 2.
            Assert.Equal(new object[] { "PV", "Input", 0, "SV", "HoldingRegister", 0, "dPnt", 28, "Out3", "Discrete", 2 },
                new object[] { device.PVRegisterName, device.PVRegisterType, device.PVRegisterAddress, device.SVRegisterName, device.SVRegisterType, device.SVRegisterAddress,
                    device.dPntRegisterName, device.dPntRegisterAddress, device.OutPutRegister3Name, device.OutPutRegister3Type, device.OutPutRegister3Address });
            // No second-channel PV register is set for this model.
            Assert.Null(device.PV_1RegisterName);
            Assert.Equal((byte)7, device.devicesAdress);
            Assert.Equal("Oven", Support.Get<ListView>(window, "listView1").Items.Cast<ListViewItem>().Single().Text);

            // Adds one setting for Oven, one for Press and one received alarm for Oven. Removing
            // Oven can then be shown to clear only Oven's entries.
            Alarm.saveAlarmConfigToDatabase(new Alarm { _deviceLabel = "Oven", _parameterName = "PV", _lowLimit = 0, _upLimit = 50, _definition = "hot" });
            Alarm.saveAlarmConfigToDatabase(new Alarm { _deviceLabel = "Press", _parameterName = "PV", _lowLimit = 0, _upLimit = 50, _definition = "kept" });
            Alarm.saveAlarmToDatabase(new setAlarm { deviceLabel = "Oven", parameterName = "PV", parameterValue = 60, alarmDateTime = DateTime.Now });
            Support.Get<ComboBox>(window, "comboBoxProjectDevices").SelectedItem = "Oven";
            Support.AnswerDialogs(() => Support.Get<ToolStripButton>(window, "toolStripBtnRemoveDevice").PerformClick());

            Assert.Empty(frmMain.db.TblProjectDevice);
            Assert.Empty(frmMain._listProjectDevices);
            // readTable returns null once Oven's values table has been dropped.
            Assert.Null(SqlScripts.readTable(frmMain.connectionString, "Oven", "[PV]", ""));
            Assert.Empty(Alarm.readReceivedAlarmList());
            // Press's setting survives, so the alarm settings are removed by device label only.
            Assert.Equal(new[] { "Press" }, Alarm.getAlarmConfigListFromDatabase().Select(a => a._deviceLabel));
            Assert.Empty(Support.Get<ListView>(window, "listView1").Items);
        }

        [Fact]
        public void AddingWithoutALabelMarksTheFieldAndStoresNothing()
        {
            var window = Panel<frmDeviceAdditionDeletion>();
            Support.Get<ComboBox>(window, "comboBoxDeviceGroup").SelectedItem = "ET";
            Support.Get<ComboBox>(window, "comboBoxDeviceList").SelectedItem = "ET1122";
            Support.Get<TextBox>(window, "txtDeviceLabel").Text = "";
            Support.Get<TextBox>(window, "txtDeviceAddress").Text = "7";
            Support.AnswerDialogs(() => Support.Get<ToolStripButton>(window, "toolStripBtnAddDevice").PerformClick());

            // A missing label turns its caption red and adds the " * " marker.
            Assert.Equal(System.Drawing.Color.Red, Support.Get<Label>(window, "lblDeviceLabel").ForeColor);
            Assert.Equal("Device Tag * :", Support.Get<Label>(window, "lblDeviceLabel").Text);

            Support.Get<TextBox>(window, "txtDeviceLabel").Text = "Oven";
            // An address of 70000 is refused, and the address caption is marked in the same way.
            Support.Get<TextBox>(window, "txtDeviceAddress").Text = "70000";
            Support.AnswerDialogs(() => Support.Get<ToolStripButton>(window, "toolStripBtnAddDevice").PerformClick());
            Assert.Equal("Device Adr * :", Support.Get<Label>(window, "lblDeviceAddress").Text);

            // After the switch to Turkish, txtDeviceLabel_Leave is called directly so the marked
            // caption is rebuilt in the new language.
            frmMain._languageSetting = "tr";
            Support.Get<TextBox>(window, "txtDeviceLabel").Text = "";
            Support.Get<TextBox>(window, "txtDeviceAddress").Text = "7";
            Support.Call(window, "txtDeviceLabel_Leave", null, EventArgs.Empty);
            Support.AnswerDialogs(() => Support.Get<ToolStripButton>(window, "toolStripBtnAddDevice").PerformClick());
            Assert.Equal("Cihaz Etiketi * :", Support.Get<Label>(window, "lblDeviceLabel").Text);
            // None of the three attempts stored a device.
            Assert.Empty(frmMain.db.TblProjectDevice);
        }

        [Fact]
        public void ADeviceWhoseRowFailsToBeRemovedKeepsItsValuesTable()
        {
            Support.StoreDevice("Oven", "ET", "ET1122", 7);
            var window = Panel<frmDeviceAdditionDeletion>();
            SqlScripts.createTable("Oven");
            // The raw SQL changes the row underneath frmMain.db. Its delete of the row it loaded
            // then matches nothing and fails with the "Row not found or changed." message.
            frmMain.db.ExecuteCommand("UPDATE tblProjectDevice SET deviceAddress = 9");
            Support.Get<ComboBox>(window, "comboBoxProjectDevices").SelectedItem = "Oven";

            Assert.Equal(new[] { "Row not found or changed." }, Support.AnswerDialogs(() => Support.Get<ToolStripButton>(window, "toolStripBtnRemoveDevice").PerformClick()));

            // The failed removal leaves the values table in place.
            Assert.NotNull(SqlScripts.readTable(frmMain.connectionString, "Oven", "[PV]", ""));
        }

        [Fact]
        public void OfflinePanelShowsACardPerChannelWithOutputHints()
        {
            Support.StoreDevice("Oven", "ET", "ET1122", 1);
            Support.StoreDevice("Mixer", "EUC9526", "EUC9526", 2);

            var cards = Support.Get<FlowLayoutPanel>(Panel<frmProjectAlarmPanel>(), "flowLayoutPanel").Controls.Cast<myDigitalDisplay>().ToList();

            // Oven gets one card and Mixer gets two, one for each of its channels.
            Assert.Equal(new[] { "Oven", "Mixer", "Mixer" }, cards.Select(c => c.lblDeviceName.Text));
            // Hints for the single-channel device name only the output. The two-channel device's
            // hints also name the channel, as in "Channel 2 Output 3" on its second card.
            Assert.Equal("Output 1", cards[0].pictureBox1Definition);
            Assert.Equal("Output 3", cards[0].pictureBox3Definition);
            Assert.Equal("Channel 1 Output 2", cards[1].pictureBox2Definition);
            Assert.Equal("Channel 2 Output 3", cards[2].pictureBox3Definition);
            // Offline, the process value shows nothing. The ?? accepts either null or empty.
            Assert.Equal("", cards[0].digitalDisplayControlProcessValue.DigitText ?? "");

            // Calling fillAlarmPanel again rebuilds the panel and disposes every old card.
            Support.Call(Panel<frmProjectAlarmPanel>(), "fillAlarmPanel");
            Assert.All(cards, c => Assert.True(c.IsDisposed));
        }

        [Fact]
        public void SavingConnectionParametersWritesTheConfigAndClearsABadMailAddress()
        {
            var window = Panel<frmConnectionParameter>();
            Support.Get<ComboBox>(window, "comboBoxBaudrate").SelectedItem = "19200";
            Support.Get<TextBox>(window, "txtMailAddress1").Text = "operator@plant.example";
            Support.Get<TextBox>(window, "txtMailAddress2").Text = "not an address";
            try
            {
                Support.AnswerDialogs(() => Support.Get<Button>(window, "btnSave").PerformClick());

                // Reads the saved config file as XML and maps each add element's key to its value,
                // with a missing value read as empty.
                var saved = XDocument.Load(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath).Descendants("add").ToDictionary(a => (string)a.Attribute("key"), a => (string)a.Attribute("value") ?? "");
                Assert.Equal("19200", saved["baudrate"]);
                Assert.Equal("operator@plant.example", saved["Mail_1"]);
                // The invalid address is saved as empty and also cleared from its box.
                Assert.Equal("", saved["Mail_2"]);
                Assert.Equal("", Support.Get<TextBox>(window, "txtMailAddress2").Text);
                // Runs isEmail on 40 'a' characters on a background thread. Join(5000) requires it
                // to return within five seconds, and IsBackground keeps a thread that never
                // returns from holding the test process open.
                var check = new System.Threading.Thread(() => frmConnectionParameter.isEmail(new string('a', 40))) { IsBackground = true };
                check.Start();
                Assert.True(check.Join(5000));
            }
            finally
            {
                // Sets baudrate and Mail_1 back to the values the other tests expect.
                // RefreshSection makes later ConfigurationManager reads see the restored file.
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.AppSettings.Settings["baudrate"].Value = "9600";
                config.AppSettings.Settings["Mail_1"].Value = "";
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
        }

        [Fact]
        public void AlarmListShowsReceivedAlarmsByTimeOrByDeviceOnAHeaderClick()
        {
            // Press's alarm is one minute older than Oven's, so the list starts in time order:
            // Press, then Oven.
            Alarm.saveAlarmToDatabase(new setAlarm { deviceLabel = "Press", parameterName = "PV", parameterValue = 1, alarmDateTime = DateTime.Now.AddMinutes(-1) });
            Alarm.saveAlarmToDatabase(new setAlarm { deviceLabel = "Oven", parameterName = "PV", parameterValue = 2, alarmDateTime = DateTime.Now });
            Panel<frmAlarmConfig>();
            // The alarm list grid belongs to the main window, not to the alarm config panel.
            var list = Support.Get<DataGridView>(_main, "dataGridViewAlarmList");
            Func<string[]> devices = () => list.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
            Assert.Equal(new[] { "Press", "Oven" }, devices());

            // A click on the header of column 0 orders the rows by device: Oven before Press.
            Support.Call(_main, "dataGridViewAlarmList_ColumnHeaderMouseClick", list, new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "Oven", "Press" }, devices());

            // A click on the header of column 3 brings back the time order, Press then Oven.
            Support.Call(_main, "dataGridViewAlarmList_ColumnHeaderMouseClick", list, new DataGridViewCellMouseEventArgs(3, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Assert.Equal(new[] { "Press", "Oven" }, devices());
        }

        [Fact]
        public void AlarmListWindowShowsTheStoredSettingsAndFollowsAnAddition()
        {
            Support.StoreDevice("Oven", "ET", "ET1122", 1);
            var window = Panel<frmAlarmConfig>();
            // btnAlarmList opens a separate frmConfiguratedAlarms form, so it is found through
            // Application.OpenForms and not through MdiChildren.
            Support.Get<Button>(window, "btnAlarmList").PerformClick();
            var listWindow = Application.OpenForms.OfType<frmConfiguratedAlarms>().Single();
            try
            {
                var grid = Support.Get<DataGridView>(listWindow, "dataGridViewAlarms");
                Assert.Empty(grid.Rows);

                Support.Get<ComboBox>(window, "comboBoxProjectDevices").SelectedItem = "Oven";
                Support.AnswerDialogs(() => Support.Get<ComboBox>(window, "comboBoxParameters").SelectedItem = "PV");
                // "10,5" and "90.5" are read as 10.5 and 90.5, so either a comma or a dot is
                // accepted as the decimal separator.
                Support.Get<TextBox>(window, "txtLowLimit").Text = "10,5";
                Support.Get<TextBox>(window, "txtUpLimit").Text = "90.5";
                Support.Get<TextBox>(window, "txtAlarmDefinition").Text = "too hot";
                Support.AnswerDialogs(() => Support.Get<Button>(window, "btnAlarmAdd").PerformClick());

                // The open list shows the new setting without being reopened, with its limits
                // stored as floats.
                Assert.Equal(new object[] { "Oven", "PV", 10.5f, 90.5f, "too hot" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            }
            finally
            {
                // The list window is closed here because Dispose only disposes the main window.
                listWindow.Close();
            }
        }

        [Fact]
        public void AlarmSettingWithANonNumericLimitIsNotStored()
        {
            Support.StoreDevice("Oven", "ET", "ET1122", 1);
            var window = Panel<frmAlarmConfig>();
            Support.Get<ComboBox>(window, "comboBoxProjectDevices").SelectedItem = "Oven";
            Support.AnswerDialogs(() => Support.Get<ComboBox>(window, "comboBoxParameters").SelectedItem = "PV");
            Support.Get<TextBox>(window, "txtLowLimit").Text = "low";
            Support.Get<TextBox>(window, "txtUpLimit").Text = "90";
            Support.Get<TextBox>(window, "txtAlarmDefinition").Text = "too hot";

            var captions = Support.AnswerDialogs(() => Support.Get<Button>(window, "btnAlarmAdd").PerformClick());

            // A limit that is not a number produces the fill-in message and stores no setting.
            Assert.Equal(new[] { "Please fill in all fields." }, captions);
            Assert.Empty(Alarm.getAlarmConfigListFromDatabase());
        }

        [Fact]
        public void AlarmButtonsAfterAnotherDeviceIsChosenAskForItsParameter()
        {
            Support.StoreDevice("Oven", "ET", "ET1122", 1);
            Support.StoreDevice("Press", "ET", "ET1122", 2);
            Alarm.saveAlarmConfigToDatabase(new Alarm { _deviceLabel = "Press", _parameterName = "PV", _lowLimit = 0, _upLimit = 50, _definition = "kept" });
            var window = Panel<frmAlarmConfig>();
            Support.Get<ComboBox>(window, "comboBoxProjectDevices").SelectedItem = "Oven";
            Support.AnswerDialogs(() => Support.Get<ComboBox>(window, "comboBoxParameters").SelectedItem = "PV");
            Support.Get<TextBox>(window, "txtLowLimit").Text = "10";
            Support.Get<TextBox>(window, "txtUpLimit").Text = "90";
            Support.Get<TextBox>(window, "txtAlarmDefinition").Text = "too hot";
            // Press is chosen after Oven's fields were filled, and no parameter has been chosen
            // for Press.
            Support.Get<ComboBox>(window, "comboBoxProjectDevices").SelectedItem = "Press";

            var captions = Support.AnswerDialogs(() =>
            {
                Support.Get<Button>(window, "btnAlarmAdd").PerformClick();
                Support.Get<Button>(window, "btnAlarmDelete").PerformClick();
            });

            // Distinct folds the dialogs from both buttons into one, so both buttons gave this
            // same message.
            Assert.Equal(new[] { "Please select device and parameter informations." }, captions.Distinct());
            // The delete did not remove Press's existing setting.
            Assert.Equal(new[] { "kept" }, Alarm.getAlarmConfigListFromDatabase().Select(a => a._definition));
        }
    }
}
