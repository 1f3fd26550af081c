/*
 * Finds an ET1122 controller on a serial Modbus RTU line, reads its slave count and shows every
 * device's registers in a grid, one column per device. Load opens the port and starts GenerateDG
 * on a background thread, which pushes every UI change through Invoke. GenerateDG scans unit
 * addresses, builds one display panel per device, makes the grid rows from a JSON register list
 * and calls readRegisters to fill them. The scan must finish first, because modbusAddress,
 * _slaveCount, deviceList and _modBusMasterSerial are set there and later used by readRegisters,
 * the cell-edit writer and the two-second status timer. Slaves are not separate Modbus units: each
 * device's registers sit in the master's address map at device number times 1000.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Modbus.Device;
using Procurios.Public;
using DigitalDisplay;
using System.Drawing;
using draneRio.Classes;

namespace draneRio
{
    public partial class frmET1122 : Form
    {
        #region Variable

        /// <summary>
        /// Holds one device's most recent bulk read, filled by readRegisters. A deviceName of
        /// exactly "Master" selects the absolute base addresses 0 and 0x64, and any other entry
        /// reads from slaveNumber * 1000. The list position of each entry matches its grid column
        /// index, with Master at 0.
        /// </summary>
        public class ET1122
        {
            public string deviceName { get; set; }
            public int slaveNumber { get; set; }
            /// <summary>
            /// Each array is replaced on every readRegisters pass. Group1 arrays come from block
            /// offset 0 and Group2 arrays from block offset 0x64 (100), with the lengths set by the
            /// _n fields below.
            /// </summary>
            public ushort[] _holdingRegisterGroup1;
            public ushort[] _holdingRegisterGroup2;
            public ushort[] _inputRegisterGroup1;
            public ushort[] _inputRegisterGroup2;
            public bool[] _coilGroup1;
            public bool[] _coilGroup2;
            public bool[] _discreteGroup1;
            public bool[] _discreteGroup2;
        }
        /// <summary>
        /// Unit address found by the scan in GenerateDG. Every read and write in the form goes to
        /// this one address, slaves included. It holds the last value read during the scan, so it
        /// is only meaningful once _isET1122Ready is true.
        /// </summary>
        byte modbusAddress = 0x00;
        /// <summary>
        /// Static, so it points to the last thread started by any instance of this form. Each Load
        /// or Refresh assigns a new thread here.
        /// </summary>
        public static Thread _modbusReadingThread;
        /// <summary>
        /// Set only when a scanned unit echoes its own address from holding register 29. Everything
        /// after the scan in GenerateDG is gated on it.
        /// </summary>
        bool _isET1122Ready = false;
        /// <summary>
        /// Number of slaves behind the master. The device count, the grid columns and the display
        /// panels are all this value plus one.
        /// </summary>
        int _slaveCount = 0;

        /// <summary>
        /// Created in GenerateDG over _serialPort and shared by every reader and writer in the
        /// form. It is null until a scan has run.
        /// </summary>
        IModbusSerialMaster _modBusMasterSerial;
        SerialPort _serialPort;
        /// <summary>
        /// Index i in this list is grid column i and display Tag i, so readRegisters can address
        /// deviceList[i] and item.Cells[i] together.
        /// </summary>
        List<ET1122> deviceList = new List<ET1122>();

        /// <summary>
        /// Maps keys such as "h_12" (register letter, underscore, offset) to the position of that
        /// entry in the JSON list. Add throws on a repeated key, so a JSON entry with the same type
        /// and offset as an earlier one produces no row.
        /// </summary>
        Dictionary<string, int> m_mappings = new Dictionary<string, int>();
        /// <summary>
        /// Four offset-range lists in the order Holding, Input, Coil, Discrete, the same order as
        /// the letters in m_registers.
        /// </summary>
        List<Range>[] m_ranges = new List<Range>[] { new List<Range>(), new List<Range>(), new List<Range>(), new List<Range>() };
        /// <summary>
        /// Single-letter prefixes used to build the keys of m_mappings and m_cache. Index j here
        /// matches index j of m_ranges.
        /// </summary>
        readonly string[] m_registers = new string[] { "h", "i", "c", "d" };
        /// <summary>
        /// Keyed "device_letter_offset", for example "2_h_12", and seeded with zeros in GenerateDG.
        /// It is replaced with an empty table on each Load.
        /// </summary>
        Hashtable m_cache = new Hashtable();

        /// <summary>
        /// Register counts per block. readRegisters slices the grid rows by hard-coded indices that
        /// add these up in order (52, 90, 100, 139, 146, 149, 154, 160). Changing a count here
        /// means changing those boundaries as well.
        /// </summary>
        public ushort _nHolding1 = 52;
        public ushort _nHolding2 = 38;
        public ushort _nCoil1 = 10;
        public ushort _nCoil2 = 39;
        public ushort _nDiscrete1 = 5;
        public ushort _nDiscrete2 = 6;
        public ushort _nInput1 = 7;
        public ushort _nInput2 = 3;

        public static class Utils
        {
            /// <summary>
            /// Turns a list of offsets into runs of consecutive values. For example [5,1,2,3,7]
            /// sorts to [1,2,3,5,7] and gives (1,3), (5,5) and (7,7). Repeated offsets give a diff
            /// of 0 and are skipped. The array is sorted in place, and an empty array makes
            /// offsets[0] throw.
            /// </summary>
            public static Range[] ExtractRanges(ushort[] offsets)
            {
                List<Range> ranges = new List<Range>();
                Array.Sort(offsets);
                ushort min, max;
                min = max = offsets[0];
                for (int i = 1; i < offsets.Length; i++)
                {
                    ushort cur = offsets[i];
                    // After sorting, diff is never negative. A diff of 1 extends the current run,
                    // a diff of 0 is a duplicate and is ignored, and anything larger closes the
                    // run.
                    int diff = cur - max;
                    if (diff == 1)
                    {
                        max = cur;
                    }
                    else if (diff > 1)
                    {
                        ranges.Add(new Range(min, max));
                        min = max = cur;
                    }
                }
                // The run still open when the loop ends is added here. A single-element input
                // therefore gives one range (x,x).
                ranges.Add(new Range(min, max));
                return ranges.ToArray();
            }
        }
        /// <summary>
        /// An inclusive offset span. Len counts both ends, so (5,7) has Len 3. Len is computed once
        /// in the constructor and does not follow later changes to Min or Max.
        /// </summary>
        public class Range
        {
            public Range(ushort min, ushort max)
            {
                Min = min;
                Max = max;
                Len = (ushort)(max - min + 1);
            }
            public ushort Min { get; set; }
            public ushort Max { get; set; }
            public ushort Len { get; set; }
            /// <summary>
            /// Two ranges are equal when Min and Max match, and Len is not compared. The direct
            /// cast throws for an argument that is not a Range.
            /// </summary>
            public override bool Equals(object obj)
            {
                Range o = (Range)obj;
                return o.Min.Equals(Min) && o.Max.Equals(Max);
            }
        }
        /// <summary>
        /// Wraps a JSON value entry holding "Value" and "Text" keys. A combo box shows ToString,
        /// and Value gives the number behind the chosen text.
        /// </summary>
        class RegisterComboboxItem
        {
            private Hashtable m_value;

            public RegisterComboboxItem(Hashtable ht)
            {
                m_value = ht;
            }

            public ushort Value
            {
                get
                {
                    // Parses the stored object's text each time it is read. A missing key or a
                    // non-numeric value throws here.
                    return ushort.Parse(m_value["Value"].ToString());
                }
            }

            public override string ToString()
            {
                return m_value["Text"].ToString();
            }
        }

        #endregion
        #region Constructor

        public frmET1122()
        {
            InitializeComponent();
        }

        #endregion
        #region EnvantsListeners

        /// <summary>
        /// Runs both at form load and from the toolbar Refresh button, which the designer wires to
        /// this same handler. Each run resets the scan state, reopens the port if needed, removes
        /// old display panels and starts a fresh GenerateDG thread.
        /// </summary>
        private void frmET1122_Load(object sender, EventArgs e)
        {
            this.Icon = global::draneRio.Properties.Resources.enda;

            #region Language
            // Only the exact value "eng" switches to English. Any other setting keeps the Turkish
            // texts from the designer.
            if (frmMain._languageSetting == "eng")
            {
                this.Text = "ET1122 Profil Controller Configuration Utility";
                toolStripLabelConnectionStatus.Text = "ET1122 modbus address is being searched , please wait.";
                this.toolStripButtonRefresh.Text = "Refresh";

                btnConnect.Text = "Connect";
                btnDisconnect.Text = "Disconnect";
                btnRead.Text = "Read Register";
            }
            else
            {
                toolStripLabelConnectionStatus.Text = "ET1122 modbus adresi aranıyor , lütfen bekleyin .";
            }
            #endregion

            #region Initialize
            // These resets make a Refresh start from an empty device list and empty mappings.
            // Without them, m_mappings.Add and m_cache.Add would throw on keys left over from the
            // previous run.
            _isET1122Ready = false;
            _slaveCount = 0;
            deviceList = new List<ET1122>();
            m_mappings = new Dictionary<string, int>();
            m_ranges = new List<Range>[] { new List<Range>(), new List<Range>(), new List<Range>(), new List<Range>() };
            m_cache = new Hashtable();

            #endregion

            // El ile değeri eklen comport değerini Registertan eşit olmadığı için kontrol edildi.
            string selectedPort = frmMain._serialPortforSetGetRegisters;
            // The loop does not break on a match. validPort ends true if any listed port name
            // equals the configured one.
            bool validPort = false;
            foreach (var strCom in SerialPort.GetPortNames())
            {
                // The port chosen in the connection parameters is used only if Windows currently
                // lists it. A missing setting makes selectedPort null and throws here.
                if (selectedPort.ToString() == strCom)
                {
                    validPort = true;
                }
            }
            if (validPort)
            {
                #region SerialPort

                // The port object is kept across Refresh runs, so it is only configured once per
                // form instance.
                if (_serialPort == null)
                {
                    _serialPort = new SerialPort();
                    _serialPort = frmMain.configureSerialPort(_serialPort, 50);
                }

                //open the serial port
                try
                {
                    // Open is retried until IsOpen is true. A failing Open leaves the loop through
                    // the catch below instead.
                    while (!_serialPort.IsOpen)
                    {
                        _serialPort.Open();
                    }
                }
                catch (Exception)
                {
                    // A listed port that cannot be opened (held by another program) is reported
                    // as an unusable port.
                    if (frmMain._languageSetting == "eng")
                    {
                        toolStripLabelConnectionStatus.Text = "Please check serial port and connection configuration.";
                    }
                    else
                    {
                        toolStripLabelConnectionStatus.Text = "Lütfen seri port ve bağlantı ayarlarını kontrol ediniz.";
                    }
                    // Returning here leaves all three buttons disabled as set in the designer.
                    // Refresh is the only way to try again.
                    return;
                }
                #endregion
                #region DG tüm kontrollerin silinmesi
                // The flag is set only when a pass finds no display panel left, and the outer
                // while keeps repeating passes until then. groupBox1 stays in the panel, so every
                // pass visits at least one control and can set the flag.
                bool isControlsDelete = false;
                while (!isControlsDelete)
                {
                    foreach (var item in flowLayoutPanel1.Controls)
                    {
                        // Counted before this item is removed, so the pass that removes the last
                        // panel still counts one. The loop ends on the following pass.
                        int kontrolCount = flowLayoutPanel1.Controls.OfType<myDigitalDisplay>().Where(disp => disp != null).Count();
                        if (kontrolCount == 0)
                        {
                            isControlsDelete = true;
                        }
                        if (item is DigitalDisplay.myDigitalDisplay)
                        {
                            flowLayoutPanel1.Controls.Remove(item as DigitalDisplay.myDigitalDisplay);
                            (item as DigitalDisplay.myDigitalDisplay).Dispose();
                        }
                    }
                }
                // Repaints the emptied panel before the background thread starts adding new
                // panels.
                flowLayoutPanel1.Refresh();
                #endregion
                // GenerateDG does blocking serial I/O for up to 255 address probes, so it runs off
                // the UI thread. Every UI change inside it goes through Invoke.
                _modbusReadingThread = new Thread(GenerateDG);
                _modbusReadingThread.Start();
            }
            else
            {
                if (frmMain._languageSetting == "eng")
                {
                    toolStripLabelConnectionStatus.Text = "Please check serial port and connection configuration.";
                }
                else
                {
                    toolStripLabelConnectionStatus.Text = "Lütfen seri port ve bağlantı ayarlarını kontrol ediniz.";
                }
            }
        }

        #endregion
        #region OnSite Methods

        /// <summary>
        /// Runs on the background thread in four stages: address scan, slave count, building the
        /// panels and grid rows from JSON, and a first full read. Any exception not caught inside
        /// reaches the outer catch, which shows a message and closes the form. The connect and read
        /// buttons are turned back on only when every stage succeeds.
        /// </summary>
        public void GenerateDG()
        {
            try
            {
                if (_serialPort.IsOpen)
                {
                    // Short timeouts make each silent address in the 255-step scan fail quickly.
                    _serialPort.ReadTimeout = 50;
                    _serialPort.WriteTimeout = 50;
                    // Stops the status timer and locks the buttons, so timer polls do not use the
                    // port while the scan runs.
                    this.Invoke((MethodInvoker)delegate { this.btnConnect.Enabled = false; this.btnDisconnect.Enabled = false; this.timer1.Enabled=false; });
                    // Each GenerateDG run wraps the same open port in a new RTU master.
                    _modBusMasterSerial = ModbusSerialMaster.CreateRtu(_serialPort);// Serial port üzerinden Modbus iletişimi için yapılması gereken konfigürasyon

                    #region Modbus adresi bulma
                    // Modbus adresini bulmak için
                    this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Minimum = 0; this.toolStripProgressBarLoad.Maximum = 255; this.toolStripProgressBarLoad.Value = 0; });
                    // Probes unit addresses 1 to 255 in order and stops at the first one whose
                    // holding register 29 holds that same address. Timeouts and error replies are
                    // swallowed, so each address that does not answer just moves the bar one step.
                    for (int i = 1; i < 256; i++)
                    {
                        // Invoke waits until the UI thread has run the delegate, so the captured
                        // loop variable i is read before the loop moves on.
                        this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Value = i; });
                        try
                        {
                            // Modbus adreslerini tarayarak 29. registera gönder
                            var registerAddress = _modBusMasterSerial.ReadHoldingRegisters((byte)i, 29, 1);
                            // Only the low byte of the register is kept. For example, unit 7
                            // answering 0x0107 gives 7, which counts as a match.
                            modbusAddress = (byte)registerAddress[0];
                            if (i == modbusAddress)
                            {
                                this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Value = 255; });
                                _isET1122Ready = true;
                                // After a match, the longer timeouts apply to the slave-count
                                // read, the bulk reads and all later traffic.
                                _serialPort.ReadTimeout = 100;
                                _serialPort.WriteTimeout = 100;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    #endregion
                    // Modbus adresi bulunduysa slavecount bul (4. registerdan oku)
                    if (_isET1122Ready)
                    {
                        #region Slave Count bulma
                        // slave sayısı bulmak için
                        this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Minimum = 0; this.toolStripProgressBarLoad.Maximum = 350; this.toolStripProgressBarLoad.Value = 2; });
                        // Input register 4 of the found unit gives the slave count. A failure here
                        // is not caught locally and ends up in the outer catch, which closes the
                        // form.
                        ushort[] slaveCounter = _modBusMasterSerial.ReadInputRegisters(modbusAddress, 4, 1);
                        // The cast to short makes raw values above 32767 negative. A negative
                        // count leaves the slave loops below with nothing to do.
                        _slaveCount = (short)slaveCounter[0];

                        // More than four slaves grows the panel from the designer height of 155 to
                        // 252, giving room for a second row of displays.
                        if (_slaveCount > 4)
                        {
                            this.flowLayoutPanel1.Invoke((MethodInvoker)delegate { this.flowLayoutPanel1.Height = 252; });
                        }
                        #endregion

                        #region Device List generated
                        //  device count = _slaveCount + Master (0x00)
                        ET1122 deviceItem = new ET1122();
                        // Master is always entry 0. Its slaveNumber stays 0, but readRegisters
                        // picks its addresses by name, not by number.
                        deviceItem.deviceName = "Master";
                        deviceList.Add(deviceItem);

                        myDigitalDisplay dDisplay;
                        // Master kartı controle ekletmek için
                        dDisplay = new myDigitalDisplay();
                        // Invoke is synchronous, so the display object assigned just above is the
                        // one configured here, even though dDisplay is reassigned for each slave.
                        flowLayoutPanel1.Invoke((MethodInvoker)delegate
                       {
                           dDisplay.pictureBoxLed1Status.Image = draneRio.Properties.Resources.led_red_flu;
                           dDisplay.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                           dDisplay.pictureBox1Definition = "C/A2";

                           dDisplay.pictureBoxLed2Status.Image = draneRio.Properties.Resources.led_red_flu;
                           dDisplay.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                           dDisplay.pictureBox2Definition = "A1";

                           dDisplay.pictureBoxLed3Status.Image = draneRio.Properties.Resources.led_red_flu;
                           dDisplay.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                           dDisplay.pictureBox3Definition = "SSR";

                           dDisplay.lblDeviceName.Text = "Master";
                           // The Tag is the device number. timer1_Tick turns it into the register
                           // base Tag * 1000, so the master polls from address 0.
                           dDisplay.Tag = "0";
                           this.flowLayoutPanel1.Controls.Add(dDisplay);
                       });

                        // Slaves are numbered 1.._slaveCount. Slave i gets list index i, display
                        // Tag i and, further down, grid column i.
                        for (int i = 1; i < _slaveCount + 1; i++)
                        {
                            // Slave cihazlarının Device list ekletmek için
                            ET1122 _deviceItem = new ET1122();
                            _deviceItem.deviceName = "Slave" + i.ToString();
                            _deviceItem.slaveNumber = i;
                            deviceList.Add(_deviceItem);

                            // Slave cihazlarının dgye ekletmek için
                            dDisplay = new myDigitalDisplay();
                            flowLayoutPanel1.Invoke((MethodInvoker)delegate
                           {
                               dDisplay.pictureBoxLed1Status.Image = draneRio.Properties.Resources.led_red_flu;
                               dDisplay.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                               dDisplay.pictureBox1Definition = "C/A2";

                               dDisplay.pictureBoxLed2Status.Image = draneRio.Properties.Resources.led_red_flu;
                               dDisplay.pictureBoxLed2Status.SizeMode = PictureBoxSizeMode.StretchImage;
                               dDisplay.pictureBox2Definition = "A1";

                               dDisplay.pictureBoxLed3Status.Image = draneRio.Properties.Resources.led_red_flu;
                               dDisplay.pictureBoxLed3Status.SizeMode = PictureBoxSizeMode.StretchImage;
                               dDisplay.pictureBox3Definition = "SSR";

                               dDisplay.lblDeviceName.Text = "Slave" + i.ToString();
                               // The Tag is stored as text. timer1_Tick converts it back with
                               // Convert.ToByte.
                               dDisplay.Tag = i.ToString();
                               this.flowLayoutPanel1.Controls.Add(dDisplay);
                           });
                        }
                        if (frmMain._languageSetting == "eng")
                        {
                            this.toolStrip1.Invoke((MethodInvoker)delegate
                           {
                               this.toolStripLabelConnectionStatus.Text = "ET1122 is connected.";
                               this.toolStripLabelSlaveCount.Text = "Slave count : " + _slaveCount.ToString();
                           });
                        }
                        else
                        {
                            this.toolStrip1.Invoke((MethodInvoker)delegate
                          {
                              this.toolStripLabelConnectionStatus.Text = "ET1122 ile bağlantı kuruldu.";
                              this.toolStripLabelSlaveCount.Text = "Slave sayısı : " + _slaveCount.ToString();
                          });
                        }

                        #endregion
                    }
                    else
                    {
                        if (frmMain._languageSetting == "eng")
                        {
                            this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripLabelConnectionStatus.Text = "ET1122 is not connected."; });
                        }
                        else
                        {
                            this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripLabelConnectionStatus.Text = "ET1122 ile bağlantı kurulamadı."; });
                        }
                    }
                }
                // Tested outside the IsOpen block. When the scan fails, or the port was closed,
                // the method ends here with the buttons still locked by the Invoke at the start.
                if (_isET1122Ready)
                {
                    this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Value = 5; });
                    #region DataGridview'un tekrar hazır hale getirilmesi
                    // Columns are rebuilt in device order, Master first. CellEndEdit uses the
                    // column index as the device number when it computes a write address.
                    this.dataGridView1.Invoke((MethodInvoker)delegate
                   {
                       this.dataGridView1.Columns.Clear();
                       this.dataGridView1.Rows.Clear();
                       this.dataGridView1.Columns.Add("Master", "Master");
                   });
                    // The lambda reads i while Invoke waits, so each column gets its own number: i
                    // = 0 adds "Slave1".
                    for (int i = 0; i < _slaveCount; i++)
                    {
                        this.dataGridView1.Invoke((MethodInvoker)delegate { this.dataGridView1.Columns.Add("Slave" + (i + 1), "Slave" + (i + 1)); });
                    }
                    this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Value = 15; });
                    #endregion

                    #region Json to Datagrid View
                    // Json okunarak datagridview format oluşturuluyor.
                    StreamReader sr = new StreamReader(Application.StartupPath + "\\xmlDeviceList\\ET\\ET1120.json");
                    // A missing file throws here, which reaches the outer catch and closes the
                    // form.
                    string json = sr.ReadToEnd();
                    sr.Close();
                    // The decoded root must be a Hashtable with a "Registers" array, and each
                    // element describes one grid row in file order.
                    var root = (Hashtable)JSON.JsonDecode(json);
                    var registers = (ArrayList)root["Registers"];
                    var registersEnumerator = registers.GetEnumerator();
                    // Counts JSON entries, not grid rows. It still advances when an entry throws
                    // and adds no row, so after such an entry the two numberings differ.
                    var indexLoop = 0;
                    List<ushort> arrReadHolding = new List<ushort>();
                    List<ushort> arrReadInput = new List<ushort>();
                    List<ushort> arrReadCoil = new List<ushort>();
                    List<ushort> arrReadDescrte = new List<ushort>();

                    this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Value = 28; });
                    if (frmMain._languageSetting == "eng")
                    {
                        this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripLabelConnectionStatus.Text = "Registers are being read and processed from ET1122. Please wait."; });
                    }
                    else
                    {
                        this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripLabelConnectionStatus.Text = "ET1122 üzerinden register bilgileri okunuyor ve işleniyor. Lütfen bekleyin."; });
                    }
                    // The progress bar was given a maximum of 350 and stands at 28 here, so it has
                    // room for 322 entries. The increment sits outside the try, and an error from
                    // it would reach the outer catch.
                    for (; registersEnumerator.MoveNext(); indexLoop++)
                    {
                        this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Value += 1; });
                        try
                        {
                            var row = new DataGridViewRow();

                            // All failures while building one entry (missing keys, a bad offset, a
                            // Header without an underscore) are swallowed by the catch below. That
                            // entry then simply gets no row.
                            var regItemHashtable = (Hashtable)registersEnumerator.Current;

                            // A row marked ReadOnly cannot be edited by the user, so CellEndEdit
                            // is never raised for it.
                            if (regItemHashtable.ContainsKey("ReadOnly") && (bool)regItemHashtable["ReadOnly"])
                                row.ReadOnly = true;

                            // RegType is matched case-insensitively against the four register
                            // kinds. A type matching none of them still gets a row, but with no
                            // Tag, no m_mappings entry and no offset collected.
                            var type = regItemHashtable["RegType"].ToString();
                            // The offset must fit in a ushort. It becomes part of the row Tag,
                            // which CellEndEdit later parses to get the register address.
                            var offset = ushort.Parse(regItemHashtable["Offset"].ToString());

                            if (type.Equals("Holding", StringComparison.CurrentCultureIgnoreCase))
                            {
                                #region "Holding" read
                                // The Tag format "Kind_offset" is what CellEndEdit splits on '_'
                                // to get both the register kind and its offset.
                                m_mappings.Add("h_" + offset, indexLoop);
                                arrReadHolding.Add(offset);
                                row.Tag = "Holding_" + offset.ToString();
                                #endregion
                            }
                            else if (type.Equals("Input", StringComparison.CurrentCultureIgnoreCase))
                            {
                                #region "Input" read
                                m_mappings.Add("i_" + offset, indexLoop);
                                arrReadInput.Add(offset);
                                row.Tag = "Input_" + offset.ToString();
                                #endregion
                            }
                            else if (type.Equals("Coil", StringComparison.CurrentCultureIgnoreCase))
                            {
                                #region "Coil" read
                                m_mappings.Add("c_" + offset, indexLoop);
                                arrReadCoil.Add(offset);
                                row.Tag = "Coil_" + offset.ToString();
                                #endregion
                            }
                            else if (type.Equals("Discrete", StringComparison.CurrentCultureIgnoreCase))
                            {
                                #region "Discrete" read
                                m_mappings.Add("d_" + offset, indexLoop);
                                arrReadDescrte.Add(offset);
                                row.Tag = "Discrete_" + offset.ToString();
                                #endregion
                            }
                            if (frmMain._languageSetting == "eng")
                            {
                                // Header holds Turkish and English text joined by '_', and element
                                // 1 is the English part. For example RegType "Holding", offset 12
                                // and Header "Hız_Speed" give "H12 - Speed".
                                row.HeaderCell.Value = (type[0].ToString() + offset.ToString() + " - " + regItemHashtable.GetString("Header").Split('_').ElementAt(1));
                            }
                            else
                            {
                                row.HeaderCell.Value = type[0].ToString() + offset.ToString() + " - " + regItemHashtable.GetString("Header").Split('_').ElementAt(0);
                            }
                            // The description text becomes the row header's tooltip.
                            row.HeaderCell.ToolTipText = (regItemHashtable.GetString("Description"));

                            //cihaz sayısı kadar döner -- > slave sayısı + 1 (master)
                            for (int i = 0; i < _slaveCount + 1; i++)
                            {
                                // One cell is added per device, Master included, so the row has
                                // exactly as many cells as the grid has columns.
                                var currentRegisterType = regItemHashtable.GetString("Type");

                                // A cell type of "Combobox" gives a drop-down per device.
                                // readRegisters and CellEndEdit treat the position of an item in
                                // this list as the register value itself.
                                if (currentRegisterType.Equals("Combobox", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    var comboBoxCell = new DataGridViewComboBoxCell();
                                    // Item order follows the order of the JSON "Values" array, so
                                    // item 0 stands for raw value 0. For coil and discrete rows,
                                    // item 0 is false and item 1 is true.
                                    var values = (ArrayList)regItemHashtable.Get("Values");
                                    var valuesEnum = values.GetEnumerator();
                                    while (valuesEnum.MoveNext())
                                    {
                                        var ht = (Hashtable)valuesEnum.Current;

                                        if (frmMain._languageSetting == "eng")
                                        {
                                            // Each value text is split the same way as Header,
                                            // with the Turkish part before '_' and the English
                                            // part after it.
                                            comboBoxCell.Items.Add((ht["Text"].ToString().Split('_').ElementAt(1)));

                                        }
                                        else
                                        {
                                            comboBoxCell.Items.Add((ht["Text"].ToString().Split('_').ElementAt(0)));
                                        }
                                    }
                                    row.Cells.Add(comboBoxCell);
                                }
                                else
                                {
                                    var textBoxCell = new DataGridViewTextBoxCell();
                                    row.Cells.Add(textBoxCell);
                                }


                            }
                            // The row is built on this thread and only added on the UI thread.
                            // Rows are added in file order, which the fixed row indices in
                            // readRegisters and CellEndEdit depend on.
                            dataGridView1.Invoke((MethodInvoker)delegate { dataGridView1.Rows.Add(row); });
                        }
                        catch (Exception)
                        {
                        }
                    }
                    #endregion

                    #region Slave'den register okuma : "Holding, Input,Coil,Discrete "


                    // Each register kind's offsets are collapsed into consecutive runs. A kind
                    // with no entries in the JSON makes ExtractRanges throw, which reaches the
                    // outer catch.
                    foreach (var item in m_ranges)
                        item.Clear();
                    // ReadHolding , ReadInput , ReadCoil ve ReadDiscrete registerları arrayliste edildi.
                    m_ranges[0].AddRange(Utils.ExtractRanges(arrReadHolding.ToArray()));
                    m_ranges[1].AddRange(Utils.ExtractRanges(arrReadInput.ToArray()));
                    m_ranges[2].AddRange(Utils.ExtractRanges(arrReadCoil.ToArray()));
                    m_ranges[3].AddRange(Utils.ExtractRanges(arrReadDescrte.ToArray()));


                    // Seeds a zero for 8 device numbers, 4 register letters and every offset in
                    // the Holding ranges. For example, Holding offsets 0 to 2 give 96 keys such as
                    // "0_c_1".
                    for (int i = 0; i < 8; i++)
                    {
                        for (int j = 0; j < 4; j++) // Holding, Input, Coil, Discrete
                        {
                            foreach (var range in m_ranges[0])
                            {
                                for (int max = range.Min; max <= range.Max; max++)
                                {
                                    // Hashtable.Add throws on a repeated key. The ranges never
                                    // overlap, and the table is recreated in Load, so a Refresh
                                    // does not add the same key twice.
                                    m_cache.Add(i + "_" + m_registers[j] + "_" + max, (ushort)0);
                                }
                            }
                        }
                    }
                    #endregion

                    #region İlk bütün register okuunuyor
                    // The first full read runs on this background thread. Its Invoke calls move
                    // each grid update onto the UI thread.
                    readRegisters();
                    #endregion

                    // Reached only after the scan, grid build and first read all succeed. Polling
                    // can then be started with Connect, and Read can refresh the values.
                    this.Invoke((MethodInvoker)delegate
                    {
                        this.btnConnect.Enabled = true;
                        this.btnDisconnect.Enabled = false;
                        this.btnRead.Enabled = true;
                    });
                }
            }

            catch (Exception)
            {
                // Catches anything thrown by the slave-count read, the JSON load, range extraction
                // or readRegisters. The message box is shown from the background thread.
                if (frmMain._languageSetting == "eng")
                {
                    MessageBox.Show("Modbus reading process is interrupted.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Modbus okuma işlemi yarıda kesildi.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The form may already have been closed while this thread was still working. In
                // that case it is not closed again through Invoke.
                if (!this.IsDisposed)
                {
                    this.Invoke((MethodInvoker)delegate { this.Close(); });
                }
            }
        }

        /// <summary>
        /// First reads all eight blocks of every device into deviceList, then writes the values
        /// into the grid by fixed row index. Rows 0-51 hold Holding group 1, 52-89 Holding group 2,
        /// 90-99 Coil group 1, 100-138 Coil group 2, 139-145 Input group 1, 146-148 Input group 2,
        /// 149-153 Discrete group 1 and 154-159 Discrete group 2. It is called from GenerateDG's
        /// thread and from the Read button on the UI thread. Any failed read throws out to the
        /// caller.
        /// </summary>
        public void readRegisters()
        {
            // Each device's reads finish before any grid update starts. A timeout on one device
            // therefore leaves the grid unchanged for all devices.
            foreach (var item in deviceList)
            {
                if (item.deviceName == "Master")
                {
                    // The master's blocks start at absolute addresses 0 and 0x64 (100).
                    item._holdingRegisterGroup1 = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, 0x00, _nHolding1);
                    item._holdingRegisterGroup2 = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, 0x64, _nHolding2);
                    item._coilGroup1 = _modBusMasterSerial.ReadCoils(modbusAddress, 0x00, _nCoil1);
                    item._coilGroup2 = _modBusMasterSerial.ReadCoils(modbusAddress, 0x64, _nCoil2);
                    item._discreteGroup1 = _modBusMasterSerial.ReadInputs(modbusAddress, 0x00, _nDiscrete1);
                    item._discreteGroup2 = _modBusMasterSerial.ReadInputs(modbusAddress, 0x64, _nDiscrete2);
                    item._inputRegisterGroup1 = _modBusMasterSerial.ReadInputRegisters(modbusAddress, 0x00, _nInput1);
                    item._inputRegisterGroup2 = _modBusMasterSerial.ReadInputRegisters(modbusAddress, 0x64, _nInput2);
                }
                else
                {
                    // Slave blocks are reached through the master's own unit address, offset by
                    // slaveNumber * 1000. For example, slave 3 reads holding group 1 from 3000 and
                    // group 2 from 3100.
                    item._holdingRegisterGroup1 = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, (ushort)(item.slaveNumber * 1000 + 0x00), _nHolding1);
                    item._holdingRegisterGroup2 = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, (ushort)(item.slaveNumber * 1000 + 0x64), _nHolding2);
                    item._coilGroup1 = _modBusMasterSerial.ReadCoils(modbusAddress, (ushort)(item.slaveNumber * 1000 + 0x00), _nCoil1);
                    item._coilGroup2 = _modBusMasterSerial.ReadCoils(modbusAddress, (ushort)(item.slaveNumber * 1000 + 0x64), _nCoil2);
                    item._discreteGroup1 = _modBusMasterSerial.ReadInputs(modbusAddress, (ushort)(item.slaveNumber * 1000 + 0x00), _nDiscrete1);
                    item._discreteGroup2 = _modBusMasterSerial.ReadInputs(modbusAddress, (ushort)(item.slaveNumber * 1000 + 0x64), _nDiscrete2);
                    item._inputRegisterGroup1 = _modBusMasterSerial.ReadInputRegisters(modbusAddress, (ushort)(item.slaveNumber * 1000 + 0x00), _nInput1);
                    item._inputRegisterGroup2 = _modBusMasterSerial.ReadInputRegisters(modbusAddress, (ushort)(item.slaveNumber * 1000 + 0x64), _nInput2);
                }
            }

            // The bar restarts for this loop and advances one step a row.
            this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Value = 0; this.toolStripProgressBarLoad.Maximum = this.dataGridView1.Rows.Count; });
            // Row index picks the block and the position inside it. This only lines up when the
            // JSON list has exactly this order and no entry was skipped while the grid was built.
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                this.toolStrip1.Invoke((MethodInvoker)delegate { this.toolStripProgressBarLoad.Value += 1; });
                // Holding Register Range : 0 -- 52
                if (item.Index < 52)
                {
                    // When called from the UI thread, Invoke runs the delegate directly. The
                    // nested Invoke calls inside it also run inline.
                    this.dataGridView1.Invoke((MethodInvoker)delegate
                    {
                        // Column i is read from deviceList[i], so column order and list order must
                        // match.
                        for (int i = 0; i < _slaveCount + 1; i++) // i = master + slave count. 
                        {
                            if (item.Cells[i] is DataGridViewComboBoxCell)
                            {
                                // Row 36 holds its choice with 0x5A00 (23040) added. For example,
                                // a raw 0x5A02 selects item 2. CellEndEdit adds 0x5A00 back when
                                // writing.
                                if (item.Index == 36) // Feedback type range
                                {
                                    // A raw 0 on row 36 leaves the cell as it is. Subtracting the
                                    // offset from it would give a negative item index.
                                    if (deviceList[i]._holdingRegisterGroup1[item.Index] != 0)
                                    {
                                        this.dataGridView1.Invoke((MethodInvoker)delegate { (item.Cells[i] as DataGridViewComboBoxCell).Value = (item.Cells[i] as DataGridViewComboBoxCell).Items[(int)deviceList[i]._holdingRegisterGroup1[item.Index] - 23040]; });
                                    }
                                }
                                else
                                {
                                    // The raw register value is used directly as the item index. A
                                    // value beyond the item list throws, and the exception ends
                                    // this read.
                                    this.dataGridView1.Invoke((MethodInvoker)delegate { (item.Cells[i] as DataGridViewComboBoxCell).Value = (item.Cells[i] as DataGridViewComboBoxCell).Items[(int)deviceList[i]._holdingRegisterGroup1[item.Index]]; });
                                }
                            }
                            else
                            {
                                // Okunan Holding değerne göre döner.
                                this.dataGridView1.Invoke((MethodInvoker)delegate { item.Cells[i].Value = (short)deviceList[i]._holdingRegisterGroup1[item.Index]; });
                            }
                        }
                    });
                }
                // Holding Register Range : 52-90
                else if (52 <= item.Index && item.Index < 90)
                {
                    this.dataGridView1.Invoke((MethodInvoker)delegate
                    {
                        for (int i = 0; i < _slaveCount + 1; i++)
                        {
                            if (item.Cells[i] is DataGridViewComboBoxCell)
                            {
                                // Holding group 2 is indexed from row 52. For example, row 60
                                // reads element 8, which is address 108 in the device's block.
                                this.dataGridView1.Invoke((MethodInvoker)delegate { (item.Cells[i] as DataGridViewComboBoxCell).Value = (item.Cells[i] as DataGridViewComboBoxCell).Items[(int)deviceList[i]._holdingRegisterGroup2[item.Index - 52]]; });
                            }
                            else
                            {
                                // The sixteen even rows from 56 to 86 store four decimal digits
                                // packed one per 4-bit field. CellEndEdit packs them the same way
                                // when writing.
                                if (item.Index == 56 || item.Index == 58 || item.Index == 60 || item.Index == 62 ||
                                    item.Index == 64 || item.Index == 66 || item.Index == 68 || item.Index == 70 ||
                                    item.Index == 72 || item.Index == 74 || item.Index == 76 || item.Index == 78 ||
                                    item.Index == 80 || item.Index == 82 || item.Index == 84 || item.Index == 86
                                    ) // Low Limit--High Limit Range
                                {
                                    try
                                    {
                                        // The register is read as short. The & 0x000f masks below
                                        // drop any sign-extended bits that the shift carries in.
                                        var number = (short)deviceList[i]._holdingRegisterGroup2[item.Index - 52];
                                        // Each 4-bit field is printed in decimal and the four are
                                        // joined. For example, 0x0805 shows as "0805", and a field
                                        // above 9 shows as two characters, so 0x0A05 becomes
                                        // "01005".
                                        var item1 = ((number >> 12 & 0x000f)).ToString();
                                        var item2 = ((number >> 8 & 0x000f)).ToString();
                                        var item3 = ((number >> 4 & 0x000f)).ToString();
                                        var item4 = ((number & 0x000f)).ToString();
                                        item.Cells[i].Value = item1 + item2 + item3 + item4;
                                    }
                                    catch (Exception)
                                    {

                                        // Rethrows, so a failure here ends the read like any other
                                        // exception.
                                        throw;
                                    }
                                }
                                else
                                {
                                    this.dataGridView1.Invoke((MethodInvoker)delegate { item.Cells[i].Value = (short)deviceList[i]._holdingRegisterGroup2[item.Index - 52]; });
                                }
                            }
                        }
                    });
                }
                // Coil Register Range : 90 -- 100.
                else if (90 <= item.Index && item.Index < 100)
                {
                    // Coil rows are filled outside an Invoke, and only the value assignment is
                    // marshalled. The cell must be a combo box, because a text cell makes the cast
                    // null.
                    for (int i = 0; i < _slaveCount + 1; i++)
                    {
                        var comboBoxCell = item.Cells[i] as DataGridViewComboBoxCell;
                        // false selects item 0 and true selects item 1, the same mapping
                        // CellEndEdit uses when writing a coil.
                        int cmbIndex = deviceList[i]._coilGroup1[item.Index - 90] == false ? 0 : 1;
                        this.dataGridView1.Invoke((MethodInvoker)delegate { comboBoxCell.Value = comboBoxCell.Items[cmbIndex]; });
                    }
                }
                // Coil Register Range : 100 -- 139.
                else if (100 <= item.Index && item.Index < 139)
                {
                    for (int i = 0; i < _slaveCount + 1; i++)
                    {
                        var comboBoxCell = item.Cells[i] as DataGridViewComboBoxCell;
                        int cmbIndex = deviceList[i]._coilGroup2[item.Index - 100] == false ? 0 : 1;
                        this.dataGridView1.Invoke((MethodInvoker)delegate { comboBoxCell.Value = comboBoxCell.Items[cmbIndex]; });
                    }
                }
                // Input register Range : 139 -- 146
                else if (139 <= item.Index && item.Index < 146)
                {
                    // Input registers are shown as signed values. For example, a raw 0xFFFF shows
                    // as -1.
                    this.dataGridView1.Invoke((MethodInvoker)delegate
                    {
                        for (int i = 0; i < _slaveCount + 1; i++)
                        {
                            item.Cells[i].Value = (short)deviceList[i]._inputRegisterGroup1[item.Index - 139];
                        }
                    });
                }
                // Input register Range : 146 -- 149
                else if (146 <= item.Index && item.Index < 149)
                {
                    this.dataGridView1.Invoke((MethodInvoker)delegate
                    {
                        for (int i = 0; i < _slaveCount + 1; i++)
                        {
                            // Row 147, the second entry of Input group 2, uses the same four-digit
                            // unpacking as the limit rows. Any error in it is ignored and leaves
                            // the cell unchanged.
                            if (item.Index == 147) // X1-X2 offset
                            {
                                try
                                {
                                    var number = (short)deviceList[i]._inputRegisterGroup2[item.Index - 146];
                                    var item1 = ((number >> 12 & 0x000f)).ToString();
                                    var item2 = ((number >> 8 & 0x000f)).ToString();
                                    var item3 = ((number >> 4 & 0x000f)).ToString();
                                    var item4 = ((number & 0x000f)).ToString();
                                    item.Cells[i].Value = item1 + item2 + item3 + item4;
                                }
                                catch (Exception) { }
                            }
                            else
                            {
                                this.dataGridView1.Invoke((MethodInvoker)delegate { item.Cells[i].Value = (short)deviceList[i]._inputRegisterGroup2[item.Index - 146]; });
                            }
                        }
                    });
                }
                // Descrete register Range : 149 -- 154.
                else if (149 <= item.Index && item.Index < 154)
                {
                    // Discrete inputs use the same false-to-item-0, true-to-item-1 mapping as
                    // coils.
                    for (int i = 0; i < _slaveCount + 1; i++)
                    {
                        var comboBoxCell = item.Cells[i] as DataGridViewComboBoxCell;
                        int cmbIndex = deviceList[i]._discreteGroup1[item.Index - 149] == false ? 0 : 1;
                        this.dataGridView1.Invoke((MethodInvoker)delegate { comboBoxCell.Value = comboBoxCell.Items[cmbIndex]; });
                    }
                }
                // Descrete register Range : 154 -- 160.
                else if (154 <= item.Index && item.Index < 160)
                {
                    for (int i = 0; i < _slaveCount + 1; i++)
                    {
                        var comboBoxCell = item.Cells[i] as DataGridViewComboBoxCell;
                        int cmbIndex = deviceList[i]._discreteGroup2[item.Index - 154] == false ? 0 : 1;
                        this.dataGridView1.Invoke((MethodInvoker)delegate { comboBoxCell.Value = comboBoxCell.Items[cmbIndex]; });
                    }
                }
            }
            // The status text is updated only when every read and every cell update above
            // succeeded.
            if (frmMain._languageSetting == "eng")
            {
                this.toolStrip1.Invoke((MethodInvoker)delegate
                {
                    this.toolStripLabelConnectionStatus.Text = "Registers are read from ET1122.";
                });
            }
            else
            {
                this.toolStrip1.Invoke((MethodInvoker)delegate
                  {
                      this.toolStripLabelConnectionStatus.Text = "ET1122 üzerinden register okuma işlemi tamamlandı.";
                  });
            }
        }

        #endregion
        #region datagridview editend
        /// <summary>
        /// Writes a single edited cell back to the device. The row Tag gives the register kind and
        /// offset, and the column gives the device number. Holding cells go through
        /// WriteSingleRegister, coil cells through WriteMultipleCoils with one value, and Input or
        /// Discrete rows write nothing. Each outcome is reported in a message box.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columndIndex = e.ColumnIndex;

            // Tag i Holding leyenlsr
            var tagControl = dataGridView1.Rows[rowIndex].Tag.ToString().Split('_')[0];
            // The offset after '_' is parsed as Int16 and then cast. An offset above 32767 throws
            // here.
            var registerAddress = (ushort)Convert.ToInt16(dataGridView1.Rows[rowIndex].Tag.ToString().Split('_')[1]);
            // The device block is column * 1000 plus the offset. For example, column 2 on
            // "Holding_12" writes address 2012, and column 0 writes to the master's own offset.
            registerAddress = Convert.ToUInt16(columndIndex * 1000 + registerAddress);
            // 1111 is only a marker for kinds that get no case in the switch below.
            short controlcase = 1111;
            if (tagControl == "Holding") { controlcase = 1; }
            else if (tagControl == "Coil") { controlcase = 2; }
            else { controlcase = 1111; }

            switch (controlcase)
            {
                case 1:
                    #region Holding

                    // Text that is not a 16-bit number gets the invalid-value message below.
                    short num = 0;
                    // A combo box cell is accepted as long as it has a value. A text cell must
                    // parse as a short, so "40000" or "abc" is rejected. When a combo box
                    // short-circuits the test, num stays 0.
                    if (dataGridView1.Rows[rowIndex].Cells[columndIndex].Value != null && (dataGridView1.Rows[rowIndex].Cells[columndIndex] is DataGridViewComboBoxCell || short.TryParse(dataGridView1.Rows[rowIndex].Cells[columndIndex].Value.ToString(), out num)))
                    {
                        // ilk data combobox datası mı ?
                        ushort data = 0;
                        if (dataGridView1.Rows[rowIndex].Cells[columndIndex] is DataGridViewComboBoxCell)
                        {
                            // The position of the selected text in the item list is the value
                            // written. A value not found in the list gives -1, which becomes
                            // 0xFFFF.
                            data = (ushort)Convert.ToInt16((dataGridView1.Rows[rowIndex].Cells[columndIndex] as DataGridViewComboBoxCell).Items.IndexOf(dataGridView1.Rows[rowIndex].Cells[columndIndex].Value));
                            if (rowIndex == 36) // Feedback mode
                            {
                                // Row 36 is written with 0x5A00 added to the item index. For
                                // example, item 2 is written as 0x5A02, the same offset
                                // readRegisters subtracts when reading.
                                data += 0x5A00;
                            }
                        }
                        else
                        {
                            /* Range Range Low
                                     Range High
                                     Target Offset
                                     Alarm-1 Low
                                     Alarm-1 High
                                     Alarm-2 Low
                                     Alarm-2 High
                                     Alarm-3 Low
                                     Alarm-3 High
                                     Alarm-4 Low
                                     Alarm-4 High
                                     Alarm-5 Low
                                     Alarm-5 High
                                     Alarm-6 Low
                                     Alarm-6 High
                                     Alarm-7 Low
                               info = datagridview cellinde girilen 4 basamaklı bir sayının ilk basamağı ile 1000 çarpılır sonuç 3. basamağa  '080a' = 08 <<8 =
                               08 0a  her basamak 4 bit ile  base 16 bit = short dönüştüyor. Toplanıyorlar0a
                                  */
                            if (rowIndex == 56 || rowIndex == 58 || rowIndex == 60 || rowIndex == 62
                                || rowIndex == 64 || rowIndex == 66 || rowIndex == 68 || rowIndex == 70
                                || rowIndex == 72 || rowIndex == 74 || rowIndex == 76 || rowIndex == 78
                                || rowIndex == 80 || rowIndex == 82 || rowIndex == 84 || rowIndex == 86)
                            {
                                // Reverses the display packing in readRegisters by splitting the
                                // decimal entry into four digits, one per 4-bit field.
                                try
                                {
                                    // Worked example: 805 gives item1 = 0, item2 = 8, item3 = 0
                                    // and item4 = 5.
                                    var item1 = (num / 1000);
                                    var item2 = (num - item1 * 1000) / 100;
                                    var item3 = (num - item1 * 1000 - item2 * 100) / 10;
                                    var item4 = (num - item1 * 1000 - item2 * 100 - item3 * 10);
                                    // Continuing the example, 805 packs to 0x0805.
                                    data = (ushort)(item1 << 12 | item2 << 8 | item3 << 4 | item4);

                                }
                                catch (Exception)
                                {
                                }
                            }
                            else
                            {
                                // Negative shorts are written in two's complement. For example, -1
                                // becomes 0xFFFF.
                                data = (ushort)num;
                            }
                        }

                        try
                        {
                            // Function 6 goes to the master's unit address. Every slave is reached
                            // through its 1000-wide address block.
                            _modBusMasterSerial.WriteSingleRegister(modbusAddress, registerAddress, data);
                            if (frmMain._languageSetting != "eng")
                            {
                                MessageBox.Show("Register güncellendi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Register is updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        catch (Exception)
                        {
                            if (frmMain._languageSetting != "eng")
                            {
                                MessageBox.Show("Register güncellenemedi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show("Register is not updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    else
                    {
                        // Shown when a text cell is empty or its value does not fit a short. The
                        // cell keeps the rejected text.
                        if (frmMain._languageSetting != "eng")
                        {
                            MessageBox.Show("Lütfen geçerli değer giriniz.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show("Please enter valid value.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    break;
                #endregion
                case 2:
                    #region Coil

                    // Coil cells are combo boxes whose item 0 means false. An empty selection
                    // writes nothing.
                    if (dataGridView1.Rows[rowIndex].Cells[columndIndex].Value != null)
                    {
                        // A single coil is written as a one-element array through
                        // WriteMultipleCoils.
                        bool[] data = new bool[1];
                        // Item 0 writes false, and any other selected item writes true.
                        if ((dataGridView1.Rows[rowIndex].Cells[columndIndex] as DataGridViewComboBoxCell).Items.IndexOf(dataGridView1.Rows[rowIndex].Cells[columndIndex].Value) == 0)
                        {
                            data[0] = false;
                            try
                            {
                                _modBusMasterSerial.WriteMultipleCoils(modbusAddress, registerAddress, data);
                                if (frmMain._languageSetting != "eng")
                                {
                                    MessageBox.Show("Coil güncellendi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("Coil is updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            catch (Exception)
                            {
                                if (frmMain._languageSetting != "eng")
                                {
                                    MessageBox.Show("Coil güncellenemedi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    MessageBox.Show("Coil is not updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        else
                        {
                            data[0] = true;
                            try
                            {
                                _modBusMasterSerial.WriteMultipleCoils(modbusAddress, registerAddress, data);
                                if (frmMain._languageSetting != "eng")
                                {
                                    MessageBox.Show("Coil güncellendi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("Coil is updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            catch (Exception)
                            {
                                if (frmMain._languageSetting != "eng")
                                {
                                    MessageBox.Show("Coil güncellenemedi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    MessageBox.Show("Coil is not updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }

                    }
                    else
                    {
                        if (frmMain._languageSetting != "eng")
                        {
                            MessageBox.Show("Lütfen geçerli değer giriniz.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show("Please enter valid value.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    break;
                    #endregion
            }
        }

        #endregion
        #region Connect Disconnect Form close
        // Form kapandığında seri port kapatılıyor.
        private void frmET1122_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the flag that frmMain uses to track whether this page is open.
            frmMain._isETConfigurationPageOpened = false;
        }

        /// <summary>
        /// Closes the port so it can be opened again. An exception here, including a port that was
        /// never created, is ignored so that closing is not blocked.
        /// </summary>
        private void frmET1122_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_serialPort.IsOpen)
                { _serialPort.Close(); }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Starts the two-second status polling and makes the grid read-only, so no edit writes to
        /// the port while the timer is reading. Refresh is disabled for the same period.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.dataGridView1.ReadOnly = true;
            this.btnConnect.Enabled = false;
            this.toolStripButtonRefresh.Enabled = false;
            this.btnDisconnect.Enabled = true;
            this.timer1.Enabled = true;
        }

        /// <summary>
        /// Stops polling and makes the grid editable again. Every display then shows "88.88" with
        /// all three LEDs set to the unlit image.
        /// </summary>
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            this.dataGridView1.ReadOnly = false;
            this.btnConnect.Enabled = true;
            this.toolStripButtonRefresh.Enabled = true;
            this.btnDisconnect.Enabled = false;
            this.timer1.Enabled = false;
            // Only display panels are reset. The group box holding the buttons is skipped by the
            // type check.
            foreach (var item in this.flowLayoutPanel1.Controls)
            {
                if (item is myDigitalDisplay)
                {
                    (item as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = "88.88";
                    (item as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = "88.88";
                    (item as myDigitalDisplay).pictureBoxLed1Status.Image = draneRio.Properties.Resources.led_red_flu;
                    (item as myDigitalDisplay).pictureBoxLed2Status.Image = draneRio.Properties.Resources.led_red_flu;
                    (item as myDigitalDisplay).pictureBoxLed3Status.Image = draneRio.Properties.Resources.led_red_flu;
                }
            }
        }

        // Her 2 saniyede interval olarak bağlı olan Led kontrol kartlarının statu bilgileri alınır.
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread every 2000 ms while polling is on. Each panel's Tag selects
            // the device block, and four reads fetch the measured value, the set value, the status
            // and three alarm bits. A failure affects only that panel, which shows "88.88".
            foreach (var item in flowLayoutPanel1.Controls)
            {
                try
                {
                    if (item is myDigitalDisplay)
                    {
                        // Tag "0" is the master and "n" is slave n. Convert.ToByte keeps device
                        // numbers in the range 0 to 255.
                        byte address = Convert.ToByte((item as myDigitalDisplay).Tag);
                        // The measured value comes from input register 0 and the set value from
                        // holding register 0, both in the device's block.
                        var ReceivedData_pv = _modBusMasterSerial.ReadInputRegisters(modbusAddress, (ushort)(address * 1000), 1);
                        var pv = (short)ReceivedData_pv[0];
                        var ReceivedData_sv = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, (ushort)(address * 1000), 1);
                        var sv = (short)ReceivedData_sv[0];
                        // Holding register 28 of the block holds the status code, which decides
                        // how both values are shown.
                        var ReceivedData_ctrlstatus = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, (ushort)(address * 1000 + 28), 1);
                        var ctrlStatu = (short)ReceivedData_ctrlstatus[0];
                        // Discrete inputs 0 to 2 of the block drive LEDs 1 to 3 in that order.
                        bool[] ReceivedData_alarm = _modBusMasterSerial.ReadInputs(modbusAddress, (ushort)(address * 1000), 3);
                        #region Temp
                        // Even status codes from 0 to 8 show both values in tenths. For example,
                        // 253 shows "25.3" and -53 shows "-5.3". Splitting on both ',' and '.'
                        // handles the separator of any culture.
                        if (ctrlStatu == 0 || ctrlStatu == 2 || ctrlStatu == 4 || ctrlStatu == 6 || ctrlStatu == 8)
                        {
                            (item as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = (pv / (decimal)10).ToString().Split(',', '.')[0];
                            // A whole-number quotient has no fraction part, so ".0" is appended
                            // instead. For example, 250 shows as "25.0".
                            if ((pv / (decimal)10).ToString().Split(',', '.').Count() > 1)
                            {
                                (item as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText += "." + (pv / (decimal)10).ToString().Split(',', '.')[1];
                            }
                            else
                            {
                                (item as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText += ".0";
                            }
                            (item as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = (sv / (decimal)10).ToString().Split(',', '.')[0];
                            if ((sv / (decimal)10).ToString().Split(',', '.').Count() > 1)
                            {
                                (item as myDigitalDisplay).digitalDisplayControlSetValue.DigitText += "." + (sv / (decimal)10).ToString().Split(',', '.')[1];
                            }
                            else
                            {
                                (item as myDigitalDisplay).digitalDisplayControlSetValue.DigitText += ".0";
                            }
                            // The sign labels follow the sign of the scaled value, which is the
                            // same as the sign of the raw value.
                            if (pv / (decimal)10 >= 0)
                            {
                                (item as myDigitalDisplay).lblPVSign.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).lblPVSign.Visible = false; });
                            }
                            else
                            {
                                (item as myDigitalDisplay).lblPVSign.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).lblPVSign.Visible = true; });
                            }
                            if (sv / (decimal)10 >= 0)
                            {
                                (item as myDigitalDisplay).lblSVSign.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).lblSVSign.Visible = false; });
                            }
                            else
                            {
                                (item as myDigitalDisplay).lblSVSign.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).lblSVSign.Visible = true; });
                            }
                        }
                        else if (ctrlStatu == 1 || ctrlStatu == 3 || ctrlStatu == 5 || ctrlStatu == 7 || ctrlStatu == 9 || ctrlStatu == 10 || ctrlStatu == 11 || ctrlStatu == 12 || ctrlStatu == 13 || ctrlStatu == 14 || ctrlStatu == 15 || ctrlStatu == 16 || ctrlStatu == 17)
                        {
                            (item as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = pv.ToString();
                            (item as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = sv.ToString();
                            if (pv / (decimal)10 >= 0)
                            {
                                (item as myDigitalDisplay).lblPVSign.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).lblPVSign.Visible = false; });
                            }
                            else
                            {
                                (item as myDigitalDisplay).lblPVSign.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).lblPVSign.Visible = true; });
                            }
                            if (sv / (decimal)10 >= 0)
                            {
                                (item as myDigitalDisplay).lblSVSign.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).lblSVSign.Visible = false; });
                            }
                            else
                            {
                                (item as myDigitalDisplay).lblSVSign.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).lblSVSign.Visible = true; });
                            }
                        }
                        #endregion

                        #region Alarm
                        // Each LED shows the led_red image when its bit is true and led_red_flu
                        // when it is false.
                        if (ReceivedData_alarm != null)
                        {
                            if (ReceivedData_alarm[0] == false)
                            {
                                (item as myDigitalDisplay).pictureBoxLed1Status.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).pictureBoxLed1Status.Image = draneRio.Properties.Resources.led_red_flu; });
                            }
                            else
                            {
                                (item as myDigitalDisplay).pictureBoxLed1Status.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).pictureBoxLed1Status.Image = draneRio.Properties.Resources.led_red; });
                            }
                        }
                        if (ReceivedData_alarm != null)
                        {
                            if (ReceivedData_alarm[1] == false)
                            {
                                (item as myDigitalDisplay).pictureBoxLed2Status.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).pictureBoxLed2Status.Image = draneRio.Properties.Resources.led_red_flu; });
                            }
                            else
                            {
                                (item as myDigitalDisplay).pictureBoxLed2Status.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).pictureBoxLed2Status.Image = draneRio.Properties.Resources.led_red; });
                            }
                        }
                        if (ReceivedData_alarm != null)
                        {
                            if (ReceivedData_alarm[2] == false)
                            {
                                (item as myDigitalDisplay).pictureBoxLed3Status.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).pictureBoxLed3Status.Image = draneRio.Properties.Resources.led_red_flu; });
                            }
                            else
                            {
                                (item as myDigitalDisplay).pictureBoxLed3Status.Invoke((MethodInvoker)delegate { (item as myDigitalDisplay).pictureBoxLed3Status.Image = draneRio.Properties.Resources.led_red; });
                            }
                        }
                        #endregion
                    }
                }
                catch (Exception)
                {
                    (item as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = "88.88";
                    (item as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = "88.88";
                }
            }
        }

        /// <summary>
        /// Runs readRegisters on the UI thread, so the window waits until every device's reads
        /// finish. A failure shows the interruption message and leaves the form open, unlike a
        /// failure in GenerateDG.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            try
            {
                readRegisters();
            }
            catch (Exception)
            {
                if (frmMain._languageSetting == "eng")
                {
                    MessageBox.Show("Modbus reading process is interrupted.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Modbus okuma işlemi yarıda kesildi.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        #endregion
    }


}
