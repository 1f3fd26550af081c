using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace draneRio
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// "eng" shows English texts, anything else Turkish. Program.cs reads it before any form
        /// runs, so it starts from the current UI culture.
        /// </summary>
        public static string _languageSetting = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "tr" ? "tr" : "eng";

        public static string connectionString = "Data Source=" + Application.StartupPath + "\\db\\obroLioStudioDB.sdf";
        public static obroLioStudioDBContext db = new obroLioStudioDBContext(new SqlCeConnection(connectionString));
        public static List<projectDevice> _listProjectDevices = new List<projectDevice>();
        public static bool _isConnected = false;
        public static string _serialPortforSetGetRegisters = ConfigurationManager.AppSettings["serialPort"];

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

        public frmMain()
        {
            InitializeComponent();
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
            }
            else
            {
                this.Text = "LANVOZA Modbus Studio - Ana Pencere";
            }
            frmAlarmConfig.updateAlarmList += frmAlarmConfig_updateAlarmList;
            fillProjectDevicesList();
            fillProjectAlarmList();
            showPanel(new frmProjectAlarmPanel(), 0, 0, 600, 560);
            showPanel(new frmDeviceAdditionDeletion(), 600, 0, 380, 530);
            showPanel(new frmAlarmConfig(), 980, 400, 547, 130);
            showPanel(new frmConnectionParameter(), 980, 0, 567, 400);
        }

        private void showPanel(Form panel, int x, int y, int width, int height)
        {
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
            _listProjectDevices.Clear();
            foreach (TblProjectDevice row in db.TblProjectDevice)
            {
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
                productFile.Load(Application.StartupPath + "\\xmlDeviceList\\" + row.ProductGroup + "\\" + row.ProductName + ".xml");
                foreach (XmlElement register in productFile.SelectNodes("/Device/Register"))
                {
                    string name = register.GetAttribute("Name");
                    string type = register.GetAttribute("Type");
                    int address = Convert.ToInt32(register.GetAttribute("Address"));
                    device.tblDeviceRegister.Rows.Add(type, name, address, 0, register.GetAttribute("Definition"));
                    string role = register.GetAttribute("Role");
                    if (role != "")
                    {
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
            _alarmListGrid.DataSource = Alarm.readReceivedAlarmList();
        }

        /// <summary>
        /// A click on the device or time header orders the alarm list by that column.
        /// </summary>
        private void dataGridViewAlarmList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridViewAlarmList.Columns[e.ColumnIndex] == columnAlarmDevice)
                dataGridViewAlarmList.DataSource = Alarm.readAlarmByOrderDeviceLabel();
            else if (dataGridViewAlarmList.Columns[e.ColumnIndex] == columnAlarmTime)
                dataGridViewAlarmList.DataSource = Alarm.readAlarmOrderByTime();
        }

        private void frmAlarmConfig_updateAlarmList()
        {
        }
    }
}
