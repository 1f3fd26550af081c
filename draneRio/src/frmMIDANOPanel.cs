/*
 * Keeps a list of Modbus devices in a ';'-separated file under the MIDANO folder, shows one
 * MIDANODisplay card per device, and polls every device over Modbus RTU while connected. Load
 * opens the serial port that frmMain configures and starts a thread that wraps the port in an RTU
 * master and enables the Connect button. Connect and Disconnect only start and stop timer1 and
 * lock or unlock the editing controls. On each tick, every device's input and holding registers
 * are read, its card is updated, and about once a minute a row is appended to that device's own
 * CSV log. Add and Delete change the list file and then call getDeviceList, which rebuilds
 * _deviceList, the combo box and the cards together, in file order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Modbus.Device;
using draneRio.Properties;
using System.IO;
using DigitalDisplay;
using System.Configuration;

namespace draneRio
{
    public partial class frmMIDANOPanel : Form
    {
        /// <summary>
        /// Static, so every instance of the form shares it. getDeviceList clears and refills it
        /// from the list file, and the tick and Disconnect handlers use its index i to address the
        /// matching card.
        /// </summary>
        public static List<MIDANODevice> _deviceList = new List<MIDANODevice>();
        /// <summary>
        /// Runs prepareModbusConnection once, after Load has opened the port.
        /// </summary>
        public static Thread _modbusReadingThread;
        /// <summary>
        /// The first line is the header "DeviceName;ModbusAddress". Each following line is
        /// "label;address" and ends in a newline, which getDeviceList relies on.
        /// </summary>
        string deviceListPath = Application.StartupPath + "\\MIDANO\\ECHdevicelist.csv";
        /// <summary>
        /// The card double-click handler sets this before it opens a frmMIDANODevice. While it is
        /// true, further double-clicks open nothing.
        /// </summary>
        public static bool _isMyDeviceFormOpened = false;
        /// <summary>
        /// Created by prepareModbusConnection on the background thread over _serialPort. It stays
        /// null if that step fails, and every read in timer1_Tick then throws into the per-device
        /// catch.
        /// </summary>
        private IModbusSerialMaster _modBusMasterSerial;
        /// <summary>
        /// Stays null when the configured port is not found in Load. In that case the
        /// NullReferenceException raised in FormClosing is caught and ignored.
        /// </summary>
        private SerialPort _serialPort;

        public class MIDANODevice
        {
            public ushort _deviceMode { get; set; }
            public string _deviceLabel { get; set; }
            public ushort _modbusAddress { get; set; }
            public int I0 { get; set; }
            public int I2 { get; set; }
            public int I4 { get; set; }
            public int I6 { get; set; }
            public int I8 { get; set; }
            public int I10 { get; set; }
            public int I12 { get; set; }
            public int I14 { get; set; }
        }

        public frmMIDANOPanel()
        {
            InitializeComponent();
        }

        private void frmMIDANOPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain._isMIDANOPanelPageOpened = false;
        }

        /// <summary>
        /// Closes the port so it is free again after the panel closes. Any exception is swallowed,
        /// including the one raised when _serialPort was never created.
        /// </summary>
        private void frmMIDANOPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The steps run in order: translate texts when the language is "eng", load or create the
        /// device list, then find and open the serial port and start the worker thread.
        /// </summary>
        private void frmMIDANOPanel_Load(object sender, EventArgs e)
        {
            this.Icon = Resources.enda;

            if (frmMain._languageSetting == "eng")
            {
                this.Text = "MIDANO Monitoring Panel";
                btnConnect.Text = "Connect";
                btnDisconnect.Text = "Disconnect";
                btnEkle.Text = "Add Device";
                btnSil.Text = "Delete Device";
                btnReport.Text = "Create Report";
                lblDeviceList.Text = "Device List:";
                lblDevice.Text = "Device Name:";
                lblModbusAdr.Text = "Modbus Address:";
                groupBoxDeviceInfo.Text = "Device Informations";
            }

            // A missing list file is created holding only the header. getDeviceList is not called
            // on that path, so the panel starts with no cards.
            if (System.IO.File.Exists(deviceListPath))
            {
                getDeviceList();
            }
            else
            {
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(deviceListPath, true, Encoding.UTF8))
                {
                    string header = "DeviceName;ModbusAddress";
                    file.Write(header + "\n");
                }
            }

            // check the selected serial port exists: the one configureSerialPort opens below
            // (ConfigurationManager.AppSettings keeps the start-up value under Mono).
            var selectedSerialPort = frmMain._serialPortforSetGetRegisters;
            // chkSP becomes true only on an exact, case-sensitive match between the configured
            // name and a port the system reports.
            var chkSP = false;
            foreach (var port in SerialPort.GetPortNames())
            {
                if (selectedSerialPort.ToString() == port)
                {
                    chkSP = true;
                }
            }

            // if serial port exists open it.
            if (chkSP)
            {
                // The port object is created and configured only once per form instance.
                // configureSerialPort's return value replaces the new object.
                if (_serialPort == null)
                {
                    _serialPort = new SerialPort();
                    // frmMain.configureSerialPort sets a read and write timeout of 50 ms.
                    _serialPort = frmMain.configureSerialPort(_serialPort, 50);
                }

                try
                {
                    // Open either succeeds or throws into the catch below, so the loop exits
                    // either way.
                    while (!_serialPort.IsOpen)
                    {
                        _serialPort.Open();
                    }
                    if (_serialPort.IsOpen)
                    {
                        // The RTU master is created off the UI thread, so Load returns without
                        // waiting for it.
                        _modbusReadingThread = new Thread(prepareModbusConnection);
                        _modbusReadingThread.Start();
                    }
                }
                catch (Exception)
                {
                    // The port is listed but cannot be opened (in use, access denied).
                    if (frmMain._languageSetting == "eng")
                    {
                        MessageBox.Show("Please check serial port and connection configuration.", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Lütfen seri port ve bağlantı ayarlarını kontrol ediniz.", " ", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
            }
            // show a warning message if serial port didn't exist.
            else
            {
                if (frmMain._languageSetting == "eng")
                {
                    MessageBox.Show("Please check serial port and connection configuration.", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
  
                }
                else
                {
                    MessageBox.Show("Lütfen seri port ve bağlantı ayarlarını kontrol ediniz.", " ", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Invoke is needed because this runs on _modbusReadingThread, and controls may only be
        /// changed on the UI thread. The button is enabled before the master exists. Any failure is
        /// swallowed, which can leave Connect disabled or the master null.
        /// </summary>
        public void prepareModbusConnection()
        {
            try
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    btnConnect.Enabled = true;
                }));

                _modBusMasterSerial = ModbusSerialMaster.CreateRtu(_serialPort);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disables Add, Delete, Report and the device combo box, so the list and the cards cannot
        /// be rebuilt while the timer is indexing them. Polling then runs every 250 ms, the
        /// interval set in the designer.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            btnConnect.Enabled = false;
            btnDisconnect.Enabled = true;
            btnEkle.Enabled = false;
            btnSil.Enabled = false;
            btnReport.Enabled = false;
            cmbDeviceList.Enabled = false;
            timer1.Enabled = true;
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // Zeroes every stored value and its display. Each device has its own try, so a device
            // without a matching card does not stop the others. I8 is reset but has no display.
            for(int i=0;i<_deviceList.Count();i++)
            {
                try
                {
                    _deviceList[i].I0 = 0;
                    _deviceList[i].I2 = 0;
                    _deviceList[i].I4 = 0;
                    _deviceList[i].I6 = 0;
                    _deviceList[i].I8 = 0;
                    _deviceList[i].I10 = 0;
                    _deviceList[i].I12 = 0;
                    _deviceList[i].I14 = 0;

                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI0.DigitText = _deviceList[i].I0.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI2.DigitText = _deviceList[i].I2.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI4.DigitText = _deviceList[i].I4.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI6.DigitText = _deviceList[i].I6.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI10.DigitText = _deviceList[i].I10.ToString("X");
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI12.DigitText = _deviceList[i].I12.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI14.DigitText = _deviceList[i].I14.ToString();
                }
                catch (Exception)
                { }
            }

            // Restores the control states that btnConnect_Click changed, and stops polling.
            btnConnect.Enabled = true;
            btnDisconnect.Enabled = false;
            btnEkle.Enabled = true;
            btnSil.Enabled = true;
            btnReport.Enabled = true;
            cmbDeviceList.Enabled = true;
            timer1.Enabled = false;
        }

        /// <summary>
        /// chkEklenecek stays true only if the name and address pass validation and neither matches
        /// an existing device. address receives the parsed byte, so "300" is rejected even though
        /// MaxLength allows three digits.
        /// </summary>
        private void btnEkle_Click(object sender, EventArgs e)
        {
            Boolean chkEklenecek = true;
            byte address = 0;
            try
            {
                // The name is a field of the ';'-separated list and the name of its log file; the
                // address is the Modbus slave id, one byte (a paste can bring any text).
                if (txtDevice.Text == "" || txtDevice.Text.IndexOfAny(Path.GetInvalidFileNameChars().Concat(";\\").ToArray()) >= 0 || !byte.TryParse(txtModbusAddr.Text, out address))
                {
                    chkEklenecek = false;
                }
                else
                {
                    // Either match rejects the device. For example, a new name at an address
                    // already in use, such as 17, is refused.
                    foreach (MIDANODevice cihaz in _deviceList)
                    {
                        if (cihaz._deviceLabel == txtDevice.Text || cihaz._modbusAddress == address)
                        {
                            chkEklenecek = false;
                        }
                    }
                }

                // Example: name "Line1" and address "017" append "Line1;17\n", since the parsed
                // byte is written and not the typed text. The reload then adds a card at the end.
                if (chkEklenecek == true)
                {
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(deviceListPath, true, Encoding.UTF8))
                    {
                        file.Write(txtDevice.Text + ";" + address + "\n");
                    }
                    getDeviceList();
                }
                else
                {
                    if (frmMain._languageSetting == "eng")
                    {
                        MessageBox.Show("Please check device name and modbus Address , use different device name and modbus address.", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Lütfen cihaz adı ve modbus adresini kontrol ediniz , farklı isim ve adres kullanınız.", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Copies every line except the selected device's line to a temp file, then replaces the
        /// list file with that copy. The match uses txtModbusAddr as it stands now. If that box no
        /// longer holds the address that cmbDeviceList_SelectedIndexChanged put there, no line
        /// matches and nothing is removed.
        /// </summary>
        private void btnSil_Click(object sender, EventArgs e)
        {
            var tempFile = Path.GetTempFileName();
            if (cmbDeviceList.SelectedItem != null)
            {
                using (var sr = new StreamReader(deviceListPath))
                using (var sw = new StreamWriter(tempFile))
                {
                    string line;

                    // WriteLine ends the kept lines with Environment.NewLine. On Windows, the '\n'
                    // split in getDeviceList then leaves a trailing '\r' on each address field,
                    // which Convert.ToInt16 accepts as trailing white space.
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line != cmbDeviceList.SelectedItem.ToString() + ";" + txtModbusAddr.Text)
                            sw.WriteLine(line);
                    }
                }

                File.Delete(deviceListPath);
                File.Move(tempFile, deviceListPath);
                File.Delete(tempFile);
            }

            // Runs even with nothing selected, which clears the text boxes and rebuilds all cards.
            getDeviceList();
        }

        /// <summary>
        /// Add rejects duplicate labels, so the first label match is the only one. The match then
        /// fills both text boxes for editing or deletion.
        /// </summary>
        private void cmbDeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cihaza = from s in _deviceList
                         where s._deviceLabel == cmbDeviceList.SelectedItem.ToString()
                         select s;
            txtDevice.Text = cihaza.First()._deviceLabel;
            txtModbusAddr.Text = cihaza.First()._modbusAddress.ToString();
        }

        /// <summary>
        /// Counts timer ticks since the last time log rows were written.
        /// </summary>
        public int counter = 0;
        private void timer1_Tick(object sender, EventArgs e)
        {
            // At 250 ms per tick, 240 ticks are roughly 60 s. Ticks run on the UI thread and do
            // not overlap, so slow or timed-out reads stretch this period.
            bool timeToWrite = false;
            counter++;
            if (counter == 240)
            {
                counter = 0;
                timeToWrite = true;
            }
            // Index i is used both for _deviceList and for flowLayoutPanelMIDANODevices.Controls.
            // getDeviceList adds one MIDANODisplay per device in the same order, so the two must
            // always be rebuilt together.
            for (int i = 0; i < _deviceList.Count(); i++)
            {
                // Any failure for this device, such as a timeout, an exception response or a
                // missing card, sends it to the catch. The catch sets the card label to "
                // CONNECTION ERROR", with its leading space. The check below compares against that
                // exact text, so the label is rewritten after the next good read.
                try
                {
                    // Reads 16 input registers starting at 0, which fill the eight 32-bit fields.
                    // btnEkle stores only addresses that fit in a byte.
                    ushort[] valuesPerLastSecond = _modBusMasterSerial.ReadInputRegisters((byte)_deviceList[i]._modbusAddress, 0, 16);
                    // The shift binds tighter than |, so this is low | (high << 16). Example:
                    // registers 5 and 1 give 5 + 65536 = 65541. A high word of 0x8000 or more
                    // gives a negative int, and 0xFFFF, 0xFFFF gives -1.
                    _deviceList[i].I0 = valuesPerLastSecond[0] | valuesPerLastSecond[1] << 16;
                    _deviceList[i].I2 = valuesPerLastSecond[2] | valuesPerLastSecond[3] << 16;
                    _deviceList[i].I4 = valuesPerLastSecond[4] | valuesPerLastSecond[5] << 16;
                    _deviceList[i].I6 = valuesPerLastSecond[6] | valuesPerLastSecond[7] << 16;
                    _deviceList[i].I8 = valuesPerLastSecond[8] | valuesPerLastSecond[9] << 16;
                    _deviceList[i].I10 = valuesPerLastSecond[10] | valuesPerLastSecond[11] << 16;
                    _deviceList[i].I12 = valuesPerLastSecond[12] | valuesPerLastSecond[13] << 16;
                    _deviceList[i].I14 = valuesPerLastSecond[14] | valuesPerLastSecond[15] << 16;

                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI0.DigitText = _deviceList[i].I0.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI2.DigitText = _deviceList[i].I2.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI4.DigitText = _deviceList[i].I4.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI6.DigitText = _deviceList[i].I6.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI10.DigitText = _deviceList[i].I10.ToString("X");
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI12.DigitText = _deviceList[i].I12.ToString();
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).digitalDisplayControlI14.DigitText = _deviceList[i].I14.ToString();

                    // The mode label is rewritten when the mode has changed, when the card still
                    // shows only the device label (the first good read, even for mode 0, which
                    // equals the default _deviceMode), or after a connection error. Mode 0 reads
                    // as counter, and any other value as tachometer.
                    ushort[] deviceMode = _modBusMasterSerial.ReadHoldingRegisters((byte)_deviceList[i]._modbusAddress, 31, 1);
                    if (deviceMode.First() != _deviceList[i]._deviceMode || ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).lblDevice.Text == _deviceList[i]._deviceLabel || ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).lblDevice.Text == " CONNECTION ERROR")
                    {
                        _deviceList[i]._deviceMode = deviceMode.First();
                        string modx = null;
                        if (frmMain._languageSetting == "eng")
                        {
                            if (deviceMode.First() == 0)
                            {
                                modx = "Counter";
                            }
                            
                            else
                            {
                                modx = "Tachometer";
                            }
                            ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).lblDevice.Text = _deviceList[i]._deviceLabel + " device is in " + modx + " Mode.";
                        }
                        else
                        {
                            if (deviceMode.First() == 0)
                            {
                                modx = "Sayıcı";
                            }
                                
                            else
                            {
                                modx = "Takometre";
                            }
                            ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).lblDevice.Text = _deviceList[i]._deviceLabel + " cihazı " + modx + " modunda.";
                        }
                    }

                    // A device with no log yet only gets the header on this tick. Its data rows
                    // start at the next minute mark. The one timeToWrite flag covers every device
                    // polled in this tick.
                    if (File.Exists(Application.StartupPath + "\\MIDANO\\" + _deviceList[i]._deviceLabel + ".csv"))
                    {
                        if (timeToWrite)
                        {
                            using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.StartupPath + "\\MIDANO\\" + _deviceList[i]._deviceLabel + ".csv", true, Encoding.UTF8))
                            {
                                // The row is the local time followed by I0, I2, I4, I6, I10 (in
                                // hexadecimal), I12 and I14. These line up, in order, with the
                                // seven header columns after "Time". Each row ends with ';'.
                                file.Write(DateTime.Now.ToString("dd/MM/yyyy - H:mm") + ";" + _deviceList[i].I0.ToString() + ";" + _deviceList[i].I2.ToString() + ";" + _deviceList[i].I4.ToString() + ";" + _deviceList[i].I6.ToString() + ";" + _deviceList[i].I10.ToString("X") + ";" + _deviceList[i].I12.ToString() + ";" + _deviceList[i].I14.ToString() + ";\n");
                            }
                        }
                    }
                    else
                    {
                        using (System.IO.StreamWriter file = new System.IO.StreamWriter(Application.StartupPath + "\\MIDANO\\" + _deviceList[i]._deviceLabel + ".csv", true, Encoding.UTF8))
                        {
                            string header = "Time;Counter;Batch Counter;Total;Counter Hold;Counter2;Tachometer CPA;Tachometer CPB" + "\n";
                            file.Write(header);
                        }
                    }
                }
                catch (Exception)
                {
                    ((MIDANODisplay)(flowLayoutPanelMIDANODevices.Controls[i])).lblDevice.Text = " CONNECTION ERROR";
                }
            }
        }

        /// <summary>
        /// Only digits and control characters such as Backspace get through typing. Pasted text
        /// skips this filter, which is why btnEkle parses the address again.
        /// </summary>
        private void txtModbusAddr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the cards, the list, the combo box and both text boxes, then rebuilds them from
        /// the file. Cards are added in list order, so index i refers to the same device in
        /// _deviceList and in the panel's Controls.
        /// </summary>
        public void getDeviceList()
        {
            flowLayoutPanelMIDANODevices.Controls.Clear();
            flowLayoutPanelMIDANODevices.Refresh();
            _deviceList.Clear();
            cmbDeviceList.Items.Clear();
            cmbDeviceList.Text = "";
            cmbDeviceList.Refresh();
            txtDevice.Text = "";
            txtModbusAddr.Text = "";

            using (System.IO.StreamReader file = new System.IO.StreamReader(deviceListPath))
            {
                var alltext = file.ReadToEnd();
                string[] data = alltext.Split('\n');

                // Starting at 1 skips the header. Stopping one short skips the empty piece after
                // the final '\n'. For example, "DeviceName;ModbusAddress\nA;1\nB;2\n" splits into
                // four pieces, and only A and B are read.
                for (int i = 1; i < data.Count() - 1; i++)
                {
                    MIDANODevice temp = new MIDANODevice()
                    {
                        _deviceLabel = data[i].Split(';')[0],
                        _modbusAddress = (ushort)Convert.ToInt16(data[i].Split(';')[1])
                    };
                    _deviceList.Add(temp);
                }
            }

            foreach (MIDANODevice midanoD in _deviceList)
            {
                cmbDeviceList.Items.Add(midanoD._deviceLabel);
                MIDANODisplay uc = new MIDANODisplay();
                uc.lblDevice.Text = midanoD._deviceLabel;
                // Tag carries the label into the double-click handler, which passes it to the
                // device form.
                uc.Tag = midanoD._deviceLabel;
                // A double-click on the card opens its big display, one at a time.
                uc.DoubleClick += (s, e) =>
                {
                    if (!_isMyDeviceFormOpened)
                    {
                        _isMyDeviceFormOpened = true;
                        new frmMIDANODevice { _deviceLabel = (string)uc.Tag }.Show();
                    }
                };
                flowLayoutPanelMIDANODevices.Controls.Add(uc);
            }
        }

        /// <summary>
        /// Copies the selected device's log file to the desktop under a timestamped name. When the
        /// device has no log yet, nothing is copied and no message is shown. Copy errors, such as a
        /// locked destination, are swallowed without notice.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbDeviceList.SelectedItem != null)
                {
                    string path = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    // The file name uses the local time with month and day not zero-padded. A
                    // second report within the same minute replaces the first.
                    string destinationPath = Path.Combine(path, (cmbDeviceList.SelectedItem) + "_rpr_" + string.Format("{0:yyyyMdHHmm}", DateTime.Now) + ".csv");
                    
                    if (File.Exists(Application.StartupPath + "\\MIDANO\\" + cmbDeviceList.SelectedItem + ".csv"))
                    {
                        File.Copy(Application.StartupPath + "\\MIDANO\\" + cmbDeviceList.SelectedItem + ".csv", destinationPath, true);
                        if (frmMain._languageSetting == "eng")
                        {
                            MessageBox.Show("Report is created to desktop.", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Rapor masaüstüne oluşturuldu.", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    
                }
                else
                {
                    // Reached only when no device is selected in the combo box.
                    if (frmMain._languageSetting == "eng")
                    {
                        MessageBox.Show("Please select device.", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Lütfen bir cihaz seçiniz.", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            catch (Exception)
            {

            }
        }

    }
}
