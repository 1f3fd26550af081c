/*
 * Main MDI window that owns the device model and the serial Modbus polling loop. On load it reads
 * the alarm settings, builds _listProjectDevices from database rows and per-product XML files,
 * shows the received alarms and opens four fixed child panels. Connect opens the serial port and
 * starts two timers. Each polling tick reads every role register of every device by reflection,
 * raises alarmPanelContentUpdate and checks the alarm limits, storing and perhaps mailing new
 * alarms; each logging tick writes to the database. Other forms share state through the public
 * static fields and events.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using draneRio.Classes;
using Modbus.Device;

namespace draneRio
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// "eng" shows English texts, anything else Turkish. Program.cs reads it before any form
        /// runs, so it starts from the current UI culture.
        /// </summary>
        public static string _languageSetting = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "tr" ? "tr" : "eng";

        /// <summary>
        /// SQL Server Compact file in the db folder beside the executable; the same string feeds
        /// the shared db context and SqlScripts.writeTable.
        /// </summary>
        public static string connectionString = "Data Source=" + Application.StartupPath + "\\db\\obroLioStudioDB.sdf";
        public static obroLioStudioDBContext db = new obroLioStudioDBContext(new SqlCeConnection(connectionString));
        /// <summary>
        /// fillProjectDevicesList clears and refills this same instance, so references kept by
        /// other forms see the new contents.
        /// </summary>
        public static List<projectDevice> _listProjectDevices = new List<projectDevice>();
        public static bool _isConnected = false;
        /// <summary>
        /// Read once when the type is initialised; configureSerialPort uses it as the port name.
        /// </summary>
        public static string _serialPortforSetGetRegisters = ConfigurationManager.AppSettings["serialPort"];
        /// <summary>
        /// showWindow sets a flag before its window is created; while a flag is true, another click
        /// on that menu item does nothing.
        /// </summary>
        public static bool _isUpdateRegisterOpened = false;
        public static bool _isReportCreateOpened = false;
        public static bool _isDrawGraphOpened = false;
        public static bool _isETConfigurationPageOpened = false;
        public static bool _isET1124AConfigurationPageOpened = false;
        public static bool _isEUP1122ConfigurationPageOpened = false;
        /// <summary>
        /// Set by the ET1124A and EUP1122 menu handlers just before their window is created.
        /// </summary>
        public static bool _isET1124A_v1_Selected = false;
        public static bool _isEUP1122_v1_Selected = false;
        public static bool _isMIDANOPanelPageOpened = false;

        /// <summary>
        /// alarmPanelControlUpdate is raised after a connect, alarmPanelContentUpdate after every
        /// polling tick and disconnectHandler after a disconnect.
        /// </summary>
        public delegate void delegateAlarmPanelControlUpdateHandler();
        public static event delegateAlarmPanelControlUpdateHandler alarmPanelControlUpdate;
        public delegate void delegateAlarmPanelContentUpdateHandler();
        public static event delegateAlarmPanelContentUpdateHandler alarmPanelContentUpdate;
        public delegate void delegateDisconnectTickHandler();
        public static event delegateDisconnectTickHandler disconnectHandler;

        /// <summary>
        /// The grid of received alarms in the open main window, which fillProjectAlarmList fills.
        /// </summary>
        private static DataGridView _alarmListGrid;

        /// <summary>
        /// The projectDevice register groups a product file can fill; each has Name, Type,
        /// Address and Value properties.
        /// </summary>
        private static readonly string[] _registerRoles = { "PVRegister", "SVRegister", "PV_1Register", "SV_1Register",
            "OutPutRegister1", "OutPutRegister2", "OutPutRegister3", "OutPut_1Register1", "OutPut_1Register2", "OutPut_1Register3",
            "dPntRegister", "dPnt_1Register" };

        /// <summary>
        /// One port object for the form's lifetime, given fresh settings on each connect.
        /// </summary>
        private SerialPort _serialPort = new SerialPort();
        /// <summary>
        /// Created on connect over _serialPort; readRegister uses it, so polling must start only
        /// after a connect.
        /// </summary>
        private IModbusSerialMaster _modBusMasterSerial;
        /// <summary>
        /// checkAlarms keeps per-alarm state (_measurementValue, _assignAlarm) on these objects;
        /// reloading the list replaces them, so that state starts over.
        /// </summary>
        private List<Alarm> _alarmConfigList;
        /// <summary>
        /// MinValue makes the first alarm mail due at once.
        /// </summary>
        private DateTime _lastMailTime = DateTime.MinValue;

        public frmMain()
        {
            InitializeComponent();
            // Kept in a static field so the static fillProjectAlarmList can reach this grid; that
            // method needs the form to be built first.
            _alarmListGrid = dataGridViewAlarmList;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            this.Icon = draneRio.Properties.Resources.lanvoza;
            if (frmMain._languageSetting == "eng")
            {
                this.Text = "LANVOZA Modbus Studio - Main Window";
                this.columnAlarmDevice.HeaderText = "Device";
                this.columnAlarmParameter.HeaderText = "Parameter";
                this.columnAlarmValue.HeaderText = "Value";
                this.columnAlarmTime.HeaderText = "Time";
                this.connectionToolStripMenuItem.Text = "Connection";
                this.connectToolStripMenuItem.Text = "Connect";
                this.disconnectToolStripMenuItem.Text = "Disconnect";
                this.windowsToolStripMenuItem.Text = "Windows";
                this.updateRegisterToolStripMenuItem.Text = "Update Registers";
                this.reportToolStripMenuItem.Text = "Report";
                this.graphToolStripMenuItem.Text = "Graph";
                this.midanoToolStripMenuItem.Text = "MIDANO Counters";
                this.configurationToolStripMenuItem.Text = "Configuration";
            }
            else
            {
                this.Text = "LANVOZA Modbus Studio - Ana Pencere";
            }
            // After the settings are edited, the handler reloads _alarmConfigList, so checkAlarms
            // uses the new limits.
            frmAlarmConfig.updateAlarmList += frmAlarmConfig_updateAlarmList;
            _alarmConfigList = Alarm.getAlarmConfigListFromDatabase();
            fillProjectDevicesList();
            fillProjectAlarmList();
            // The panels sit side by side: the alarm panel covers x 0 to 600 and the device panel
            // 600 to 980. The right column starts at 980, with the connection panel at y 0 to 400
            // and the alarm config panel below from y 400.
            showPanel(new frmProjectAlarmPanel(), 0, 0, 600, 560);
            showPanel(new frmDeviceAdditionDeletion(), 600, 0, 380, 530);
            showPanel(new frmAlarmConfig(), 980, 400, 547, 130);
            showPanel(new frmConnectionParameter(), 980, 0, 567, 400);
        }

        private void showPanel(Form panel, int x, int y, int width, int height)
        {
            // MdiParent is set before Show so the panel opens inside the main window, and Manual
            // placement lets SetBounds position it.
            panel.MdiParent = this;
            panel.StartPosition = FormStartPosition.Manual;
            panel.SetBounds(x, y, width, height);
            panel.Show();
        }

        /// <summary>
        /// Rebuilds _listProjectDevices from tblProjectDevice: one projectDevice a row, its
        /// registers read from xmlDeviceList\group\product.xml. A register with a Role fills the
        /// projectDevice group of that name (PVRegister, SVRegister, OutPutRegister1, ...).
        /// </summary>
        public static void fillProjectDevicesList()
        {
            // Clearing first means a repeated call rebuilds the list instead of duplicating the
            // devices.
            _listProjectDevices.Clear();
            foreach (TblProjectDevice row in db.TblProjectDevice)
            {
                // The address is cast to byte, the Modbus unit id width; a value above 255 keeps
                // only its low byte (300 becomes 44).
                projectDevice device = new projectDevice
                {
                    deviceID = row.DeviceID,
                    devicesAdress = (byte)row.DeviceAddress,
                    deviceLabel = row.DeviceLabel,
                    productName = row.ProductName,
                    productGroup = row.ProductGroup,
                    productExplanation = row.ProductExplanation,
                    desimalPointValue = row.DesimalPointValue
                };
                XmlDocument productFile = new XmlDocument();
                // A row with group G and product P reads StartupPath\xmlDeviceList\G\P.xml. A
                // missing or malformed file throws here, leaving only the devices added so far.
                productFile.Load(Application.StartupPath + "\\xmlDeviceList\\" + row.ProductGroup + "\\" + row.ProductName + ".xml");
                foreach (XmlElement register in productFile.SelectNodes("/Device/Register"))
                {
                    string name = register.GetAttribute("Name");
                    string type = register.GetAttribute("Type");
                    // Address must be a decimal integer, otherwise Convert throws and the rebuild
                    // stops.
                    int address = Convert.ToInt32(register.GetAttribute("Address"));
                    // The values are positional and follow the column order of tblDeviceRegister;
                    // every register starts with value 0.
                    device.tblDeviceRegister.Rows.Add(type, name, address, 0, register.GetAttribute("Definition"));
                    string role = register.GetAttribute("Role");
                    // A register without a Role, or with one outside _registerRoles, only adds its
                    // table row. A second register with the same role overwrites the first one's
                    // name, type and address.
                    if (_registerRoles.Contains(role))
                    {
                        // Role "PVRegister" sets PVRegisterName, PVRegisterType and
                        // PVRegisterAddress; each property must exist with a matching type, or the
                        // call throws.
                        typeof(projectDevice).GetProperty(role + "Name").SetValue(device, name);
                        typeof(projectDevice).GetProperty(role + "Type").SetValue(device, type);
                        typeof(projectDevice).GetProperty(role + "Address").SetValue(device, address);
                    }
                }
                _listProjectDevices.Add(device);
            }
        }

        /// <summary>
        /// Shows the received alarms in the main window's list, oldest first.
        /// </summary>
        public static void fillProjectAlarmList()
        {
            // Replaces the DataSource on every call, so an order chosen by a header click is lost
            // when the next alarm is stored.
            _alarmListGrid.DataSource = Alarm.readReceivedAlarmList();
        }

        /// <summary>
        /// A click on the device or time header orders the alarm list by that column.
        /// </summary>
        private void dataGridViewAlarmList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the two columns with Programmatic sort mode react; each click reads the list
            // from the database again and applies the same order, never reversing it.
            if (dataGridViewAlarmList.Columns[e.ColumnIndex] == columnAlarmDevice)
                dataGridViewAlarmList.DataSource = Alarm.readAlarmByOrderDeviceLabel();
            else if (dataGridViewAlarmList.Columns[e.ColumnIndex] == columnAlarmTime)
                dataGridViewAlarmList.DataSource = Alarm.readAlarmOrderByTime();
        }

        private void frmAlarmConfig_updateAlarmList()
        {
            // Replacing the list resets the per-alarm state that checkAlarms keeps.
            _alarmConfigList = Alarm.getAlarmConfigListFromDatabase();
        }

        /// <summary>
        /// A setting as last saved in the program's config file. ConfigurationManager.AppSettings
        /// keeps the values read at start under Mono, even after RefreshSection.
        /// </summary>
        internal static string appSetting(string key)
        {
            return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key].Value;
        }

        /// <summary>
        /// Sets the port to the chosen serial port and the saved line parameters, with read and
        /// write timeouts of timeout ms.
        /// </summary>
        public static SerialPort configureSerialPort(SerialPort port, int timeout)
        {
            // The port name comes from the value read at start, while the line parameters come
            // from the config file as saved now.
            port.PortName = _serialPortforSetGetRegisters;
            port.BaudRate = Convert.ToInt32(appSetting("baudrate"));
            port.DataBits = Convert.ToInt32(appSetting("dataBits"));
            // Parity is stored by its enum name, e.g. "None" or "Even"; StopBits is stored as a
            // number, so 1 becomes One and 2 becomes Two.
            port.Parity = (Parity)Enum.Parse(typeof(Parity), appSetting("parity"));
            port.StopBits = (StopBits)Convert.ToInt32(appSetting("stopBits"));
            port.ReadTimeout = timeout;
            port.WriteTimeout = timeout;
            return port;
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A 100 ms timeout lets a silent device fail its read quickly inside the
                // one-second poll.
                configureSerialPort(_serialPort, 100);
                _serialPort.Open();
            }
            catch (Exception)
            {
                // Any failure, such as a bad setting or a busy port, leaves the connection state
                // and the menu items unchanged.
                if (frmMain._languageSetting == "eng")
                    MessageBox.Show("Serial port " + _serialPortforSetGetRegisters + " could not be opened.", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(_serialPortforSetGetRegisters + " seri portu açılamadı.", "Bağlan", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // RTU framing runs over the already opened port.
            _modBusMasterSerial = ModbusSerialMaster.CreateRtu(_serialPort);
            _isConnected = true;
            connectToolStripMenuItem.Enabled = false;
            disconnectToolStripMenuItem.Enabled = true;
            alarmPanelControlUpdate();
            // readingPeriod is in minutes: 5 gives 300000 ms.
            timerLogging.Interval = Convert.ToInt32(appSetting("readingPeriod")) * 60000;
            timerLogging.Start();
            timerPolling.Start();
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The timers stop before the port closes, so no tick reads from a closed port.
            timerPolling.Stop();
            timerLogging.Stop();
            _serialPort.Close();
            _isConnected = false;
            connectToolStripMenuItem.Enabled = true;
            disconnectToolStripMenuItem.Enabled = false;
            disconnectHandler();
        }

        /// <summary>
        /// Reads every role register of every device, with the read its type names; a device is
        /// ready when all its reads answered. Then the panel is refreshed and the alarms checked.
        /// </summary>
        private void timerPolling_Tick(object sender, EventArgs e)
        {
            foreach (projectDevice device in _listProjectDevices)
            {
                // Each device has its own try, so one silent device is marked not ready and skips
                // its remaining roles while the others are still polled.
                try
                {
                    foreach (string role in _registerRoles)
                    {
                        string name = (string)typeof(projectDevice).GetProperty(role + "Name").GetValue(device);
                        // Roles that the product file did not assign keep a null name and are not
                        // read.
                        if (name == null)
                            continue;
                        string type = (string)typeof(projectDevice).GetProperty(role + "Type").GetValue(device);
                        ushort address = Convert.ToUInt16(typeof(projectDevice).GetProperty(role + "Address").GetValue(device));
                        int value = readRegister(device.devicesAdress, type, address);
                        var valueProperty = typeof(projectDevice).GetProperty(role + "Value");
                        // A short target takes the 16-bit reading as signed, so 65535 becomes -1;
                        // other property types are converted with ChangeType.
                        if (valueProperty.PropertyType == typeof(short))
                            value = (short)value;
                        valueProperty.SetValue(device, Convert.ChangeType(value, valueProperty.PropertyType));
                        // Every table row with this register name gets the value, not just the
                        // first.
                        foreach (System.Data.DataRow row in device.tblDeviceRegister.Rows)
                        {
                            if ((string)row["RegisterName"] == name)
                                row["RegisterValue"] = value;
                        }
                    }
                    // Reached only when every read of the device succeeded.
                    device.isDeviceReady = true;
                }
                catch (Exception)
                {
                    device.isDeviceReady = false;
                }
            }
            // The WinForms timer ticks on the UI thread, so the panels and checkAlarms see the
            // values and readiness from this tick.
            alarmPanelContentUpdate();
            checkAlarms();
        }

        private int readRegister(byte unit, string type, ushort address)
        {
            switch (type)
            {
                // Reads one item at a time; coils and discrete inputs come back as 1 or 0, and any
                // unknown type is read as a discrete input.
                case "HoldingRegister": return _modBusMasterSerial.ReadHoldingRegisters(unit, address, 1)[0];
                case "Input": return _modBusMasterSerial.ReadInputRegisters(unit, address, 1)[0];
                case "Coil": return _modBusMasterSerial.ReadCoils(unit, address, 1)[0] ? 1 : 0;
                default: return _modBusMasterSerial.ReadInputs(unit, address, 1)[0] ? 1 : 0;
            }
        }

        /// <summary>
        /// A measured value outside its alarm limits is stored once as a received alarm, and
        /// mailed when mail is on and the mail period has passed; it is stored again only after
        /// the value has come back inside.
        /// </summary>
        private void checkAlarms()
        {
            foreach (Alarm alarm in _alarmConfigList)
            {
                // Takes the first ready device with the alarm's label; when none is ready, the
                // alarm and its state are left alone this tick.
                projectDevice device = _listProjectDevices.FirstOrDefault(d => d.deviceLabel == alarm._deviceLabel && d.isDeviceReady);
                if (device == null)
                    continue;
                // A parameter that matches the PV register name uses PVRegisterValue; any other
                // name uses PV_1RegisterValue.
                short value = alarm._parameterName == device.PVRegisterName ? device.PVRegisterValue : device.PV_1RegisterValue;
                // A raw 253 with desimalPointValue 10 gives 25.3.
                alarm._measurementValue = (float)value / device.desimalPointValue;
                // A value equal to a limit counts as inside.
                bool outside = alarm._measurementValue < alarm._lowLimit || alarm._measurementValue > alarm._upLimit;
                // _assignAlarm holds whether the value was outside on the previous check, so an
                // alarm is stored only when the value crosses outward.
                if (outside && !alarm._assignAlarm)
                {
                    setAlarm received = new setAlarm { deviceLabel = alarm._deviceLabel, parameterName = alarm._parameterName, parameterValue = alarm._measurementValue, alarmDateTime = DateTime.Now };
                    Alarm.saveAlarmToDatabase(received);
                    fillProjectAlarmList();
                    // With mailPeriod 10 and the last mail at 12:00, an alarm at 12:05 is stored
                    // but not mailed, and it is never mailed later.
                    if (appSetting("sendMail") == "1" && DateTime.Now >= _lastMailTime.AddMinutes(Convert.ToInt32(appSetting("mailPeriod"))))
                    {
                        _lastMailTime = DateTime.Now;
                        Alarm.sendAlarmInEmail(received);
                    }
                }
                alarm._assignAlarm = outside;
            }
        }

        /// <summary>
        /// Every saving period the values of the ready devices are written to their tables.
        /// </summary>
        private void timerLogging_Tick(object sender, EventArgs e)
        {
            // Runs every readingPeriod minutes, set on connect.
            SqlScripts.writeTable(connectionString, _listProjectDevices);
        }

        /// <summary>
        /// Opens a menu window as a child of the main window, unless its flag says it is open;
        /// the window clears its flag when it closes.
        /// </summary>
        private void showWindow(ref bool isOpened, Func<Form> window)
        {
            // The ref parameter writes the static flag directly; it is set before the window is
            // built.
            if (!isOpened)
            {
                isOpened = true;
                Form form = window();
                form.MdiParent = this;
                form.Show();
            }
        }

        private void updateRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showWindow(ref _isUpdateRegisterOpened, () => new frmUpdateRegister());
        }

        private void reportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showWindow(ref _isReportCreateOpened, () => new frmReportCreate());
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showWindow(ref _isDrawGraphOpened, () => new frmDrawGraph());
        }

        private void midanoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showWindow(ref _isMIDANOPanelPageOpened, () => new frmMIDANOPanel());
        }

        private void et1122ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showWindow(ref _isETConfigurationPageOpened, () => new frmET1122());
        }

        /// <summary>
        /// ET1124A and its v1 variant share one window; the v1 item selects the variant first.
        /// </summary>
        private void et1124AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The variant changes only while the window is closed; a click on the other variant
            // while it is open does nothing.
            if (!_isET1124AConfigurationPageOpened)
                _isET1124A_v1_Selected = sender == et1124Av1ToolStripMenuItem;
            showWindow(ref _isET1124AConfigurationPageOpened, () => new frmET1124A());
        }

        private void eup1122ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!_isEUP1122ConfigurationPageOpened)
                _isEUP1122_v1_Selected = sender == eup1122v1ToolStripMenuItem;
            showWindow(ref _isEUP1122ConfigurationPageOpened, () => new frmEUP1122());
        }
    }
}
