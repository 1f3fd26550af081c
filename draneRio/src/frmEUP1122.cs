/*
 * Finds an EUP1122 on a serial Modbus RTU line, builds an editable register grid from a JSON
 * description, and shows live values on a digital display. frmEUP1122_Load opens the serial port
 * chosen in frmMain, removes old displays, starts GenerateDG on a background thread and then sets
 * the block sizes and row boundaries. GenerateDG scans slave addresses twice, adds one display,
 * turns each JSON entry into a grid row and calls readRegisters, which reads eight blocks and
 * places values in rows purely by row index. Connect starts timer1, which polls the display
 * values. Cell edits write holding registers or coils back through the same master and the shared
 * modbusAddress.
 */
using Modbus.Device;
using Owf.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DigitalDisplay;
using draneRio.Classes;
using draneRio.Properties;
using Procurios.Public;

namespace draneRio
{
    public partial class frmEUP1122 : Form
    {
        /// <summary>
        /// Set during each address scan in GenerateDG from the value read at input register 4.
        /// Every later read and write uses it. It is assigned before the match check, so after a
        /// scan with no match it holds the last value some slave returned, not necessarily a
        /// matched address.
        /// </summary>
        private byte modbusAddress = 0;
        /// <summary>
        /// Becomes true only when a scan finds a slave whose echoed address equals the probed one.
        /// GenerateDG clears it before the second scan, and frmEUP1122_Load clears it before each
        /// new load.
        /// </summary>
        private bool _isEUP1122Ready = false;

        /// <summary>
        /// Created in GenerateDG over _serialPort and shared by readRegisters, timer1_Tick and the
        /// cell edit handler. It stays null until GenerateDG reaches its creation.
        /// </summary>
        IModbusSerialMaster _modBusMasterSerial;
        /// <summary>
        /// Created once per form instance in frmEUP1122_Load when still null, reused by later
        /// refreshes, and closed in frmEUP1122_FormClosing.
        /// </summary>
        private SerialPort _serialPort;

        /// <summary>
        /// Maps a key made of a type letter, '_' and an offset to the entry's position in the JSON
        /// Registers array. frmEUP1122_Load replaces it on every load, so a refresh does not hit
        /// duplicate keys left from the previous load.
        /// </summary>
        Dictionary<string, int> m_mappings = new Dictionary<string, int>();
        /// <summary>
        /// The four letters are the same prefixes GenerateDG uses for m_mappings keys: holding,
        /// input, coil and discrete.
        /// </summary>
        readonly string[] m_registers = new[] { "h", "i", "c", "d" };

        /// <summary>
        /// Each register kind is read in two blocks. The "1" count is read from address 0 and the
        /// "2" count from address 100. frmEUP1122_Load sets all eight counts, and readRegisters
        /// uses them as request lengths.
        /// </summary>
        ushort holding1Count = 0;
        ushort holding2Count = 0;

        ushort coil1Count = 0;
        ushort coil2Count = 0;

        ushort discrete1Count = 0;
        ushort discrete2Count = 0;

        ushort input1Count = 0;
        ushort input2Count = 0;

        /// <summary>
        /// Running totals of the block counts, computed in frmEUP1122_Load. Each one is the
        /// exclusive upper grid row index of a block. There is no holding1Check because
        /// holding1Count already serves as the first boundary.
        /// </summary>
        ushort holding2Check = 0;
        ushort coil1Check = 0;
        ushort coil2Check = 0;
        ushort input1Check = 0;
        ushort input2Check = 0;
        ushort discrete1Check = 0;
        ushort discrete2Check = 0;

        /// <summary>
        /// Static, so every form instance and every refresh overwrite the same reference, and only
        /// the most recently started scan thread stays reachable through it.
        /// </summary>
        public static Thread _modbusReadingThread;

        public frmEUP1122()
        {
            // The designer also wires the toolbar refresh button to frmEUP1122_Load and the form's
            // own Click event to btnReadEUP11122_Click, so both the refresh button and a click on
            // the form background run device code.
            InitializeComponent();
        }

        #region Modbus Read Process

        /// <summary>
        /// This runs on a background thread, so every UI access goes through Invoke. The search
        /// probes addresses 1 to 255 and accepts the first slave whose input register 4 echoes its
        /// own address. Short 50 ms timeouts keep the scan of non-responding addresses quick.
        /// </summary>
        public void GenerateDG()
        {
            // Failures that the inner catches do not absorb end up in the outer catch at the
            // bottom. These include a missing JSON file, a bad JSON structure and a failed first
            // readRegisters. That catch then closes the form.
            try
            {
                // If the port has closed since frmEUP1122_Load opened it, nothing is scanned and
                // the buttons keep their current state.
                if (_serialPort.IsOpen)
                {

                    _serialPort.ReadTimeout = 50;
                    _serialPort.WriteTimeout = 50;


                    // Connect, Disconnect and polling are turned off so that no timer reads share
                    // the line with the address scan.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        btnConnectEUP1122.Enabled = false;
                        btnDisconnectEUP1122.Enabled = false;
                        timer1.Enabled = false;
                    }));

                    // A fresh RTU master is built on every run, including each refresh, over the
                    // single port object this form owns.
                    _modBusMasterSerial = ModbusSerialMaster.CreateRtu(_serialPort);

                    // The bar range of 0 to 255 matches the highest address probed, so the bar's
                    // position shows which address is being tried.
                    toolStrip1.Invoke(new MethodInvoker(delegate
                    {
                        toolStripProgressBarLoad.Minimum = 0;
                        toolStripProgressBarLoad.Maximum = 255;
                        toolStripProgressBarLoad.Value = 0;
                    }));

                    // Probes addresses 1 to 255. Address 0, the Modbus broadcast address, is not
                    // probed.
                    for (int i = 1; i < 256; i++)
                    {
                        // Invoke waits until the delegate has run, so the captured loop variable i
                        // still holds the address being probed when the bar is set.
                        toolStrip1.Invoke(new MethodInvoker(delegate
                        {
                            toolStripProgressBarLoad.Value = i;
                        }));

                        try
                        {
                            // A missing or wrong slave times out and throws. The empty catch turns
                            // that into "try the next address".
                            var result = _modBusMasterSerial.ReadInputRegisters((byte)i, 4, 1);
                            // The cast keeps only the low byte of the register. A returned value
                            // of 0x0105 becomes 5, so it matches only when address 5 is probed.
                            modbusAddress = (byte)result[0];
                            // Example: probing address 7, a device that answers 7 is accepted and
                            // the loop stops. A device at 7 that answers 9 is skipped, but
                            // modbusAddress is left at 9.
                            if (i == modbusAddress)
                            {
                                toolStrip1.Invoke(new MethodInvoker(delegate
                                {
                                    // The bar jumps straight to the end because the remaining
                                    // addresses are no longer probed.
                                    toolStripProgressBarLoad.Value = 255;
                                }));

                                // Once the device is found, timeouts are raised to 100 ms for the
                                // slower full register reads.
                                _isEUP1122Ready = true;
                                _serialPort.ReadTimeout = 100;
                                _serialPort.WriteTimeout = 100;
                                break;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    // If the first scan succeeds, the address is searched a second time from 1.
                    // That second scan must succeed too before the display is added and the grid
                    // is built.
                    if (_isEUP1122Ready)
                    {
                        // The bar is reset here, but the second scan below moves it back to the
                        // probed address.
                        toolStrip1.Invoke(new MethodInvoker(delegate
                        {
                            toolStripProgressBarLoad.Minimum = 0;
                            toolStripProgressBarLoad.Maximum = 350;
                            toolStripProgressBarLoad.Value = 2;
                        }));

                        // Cleared so that the second scan has to find its own match. The first
                        // result alone does not count.
                        _isEUP1122Ready = false;
                        // This is the same scan as above, and the address it leaves in
                        // modbusAddress is the one used from now on.
                        for (int i = 1; i < 256; i++)
                        {
                            toolStrip1.Invoke(new MethodInvoker(delegate
                            {
                                toolStripProgressBarLoad.Value = i;
                            }));

                            try
                            {
                                var result = _modBusMasterSerial.ReadInputRegisters((byte)i, 4, 1);
                                modbusAddress = (byte)result[0];
                                if (i == modbusAddress)
                                {
                                    toolStrip1.Invoke(new MethodInvoker(delegate
                                    {
                                        toolStripProgressBarLoad.Value = 255;
                                    }));

                                    _isEUP1122Ready = true;
                                    _serialPort.ReadTimeout = 100;
                                    _serialPort.WriteTimeout = 100;
                                    break;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }

                        if (_isEUP1122Ready)
                        {
                            // From here the range is 0 to 350, which covers the JSON rows added
                            // one step at a time below.
                            toolStrip1.Invoke(new MethodInvoker(delegate
                            {
                                toolStripProgressBarLoad.Minimum = 0;
                                toolStripProgressBarLoad.Maximum = 350;
                                toolStripProgressBarLoad.Value = 2;
                            }));

                            // The display is configured and added to the panel inside
                            // flowLayoutPanel1.Invoke, on the UI thread that owns the panel.
                            DigitalDisplay.myDigitalDisplay dDisplay = new myDigitalDisplay();
                            flowLayoutPanel1.Invoke(new MethodInvoker(delegate
                            {
                                // The display starts with the led_red_flu image. timer1_Tick later
                                // switches it according to discrete input 0.
                                dDisplay.pictureBoxLed1Status.Image = Resources.led_red_flu;
                                dDisplay.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;

                                // Any language setting other than "eng" selects the Turkish texts.
                                // This rule holds for every language branch in the form.
                                if (frmMain._languageSetting == "eng")
                                {
                                    dDisplay.pictureBox1Definition = "Output";
                                    dDisplay.lblDeviceName.Text = "Channel ";
                                }
                                else
                                {
                                    dDisplay.pictureBox1Definition = "Çıkış";
                                    dDisplay.lblDeviceName.Text = "Kanal ";
                                }

                                // The display tag "1" is parsed as a byte by timer1_Tick.
                                dDisplay.Tag = "1";

                                // Only LED 1 is driven by timer1_Tick, so the other two indicators
                                // are hidden.
                                dDisplay.pictureBoxLed2Status.Hide();
                                dDisplay.pictureBoxLed3Status.Hide();

                                // timer1_Tick iterates over the panel's controls and polls each
                                // display found there. frmEUP1122_Load removes these displays
                                // again on every refresh.
                                this.flowLayoutPanel1.Controls.Add(dDisplay);
                            }));

                            if (frmMain._languageSetting == "eng")
                            {
                                toolStrip1.Invoke(new MethodInvoker(delegate
                                {
                                    toolStripLabelConnectionStatus.Text = "EUP1122 is connected.";
                                }));
                            }
                            else
                            {
                                toolStrip1.Invoke(new MethodInvoker(delegate
                                {
                                    toolStripLabelConnectionStatus.Text = "EUP1122 ile bağlantı kuruldu.";
                                }));
                            }

                        }
                        else
                        {
                            // The first scan matched but the repeat scan did not, so no display or
                            // grid is created.
                            if (frmMain._languageSetting == "eng")
                            {
                                toolStrip1.Invoke(new MethodInvoker(delegate { toolStripLabelConnectionStatus.Text = "EUP1122 is not connected."; }));
                            }
                            else
                            {
                                toolStrip1.Invoke(new MethodInvoker(delegate { toolStripLabelConnectionStatus.Text = "EUP1122 ile bağlantı kurulamadı."; }));
                            }

                        }
                    }
                    else
                    {
                        // The first scan found no device. Connect and Disconnect stay disabled on
                        // this path. They are enabled again only after a successful grid load
                        // further down.
                        if (frmMain._languageSetting == "eng")
                        {
                            toolStrip1.Invoke(new MethodInvoker(delegate { toolStripLabelConnectionStatus.Text = "EUP1122 is not connected."; }));
                        }
                        else
                        {
                            toolStrip1.Invoke(new MethodInvoker(delegate { toolStripLabelConnectionStatus.Text = "EUP1122 ile bağlantı kurulamadı."; }));
                        }
                    }

                    // This is true only when both scans matched. Everything below builds the grid
                    // from the JSON file and fills it.
                    if (_isEUP1122Ready)
                    {
                        toolStrip1.Invoke(new MethodInvoker(delegate
                        {
                            toolStripProgressBarLoad.Value = 5;
                        }));


                        // Columns and rows are cleared so a refresh rebuilds the grid from
                        // nothing. Leftover rows would shift every row index readRegisters depends
                        // on.
                        dataGridView1.Invoke(new MethodInvoker(delegate
                        {
                            dataGridView1.Columns.Clear();
                            dataGridView1.Rows.Clear();
                        }));

                        dataGridView1.Invoke(new MethodInvoker(delegate
                        {
                            if (frmMain._languageSetting == "eng")
                            {
                                // The grid has exactly one column. The cell edit handler therefore
                                // always sees column index 0.
                                dataGridView1.Columns.Add("Channel", "Channel");
                            }
                            else
                            {
                                dataGridView1.Columns.Add("Kanal", "Kanal");
                            }

                        }));

                        toolStrip1.Invoke(new MethodInvoker(delegate
                        {
                            toolStripProgressBarLoad.Value = 15;
                        }));

                        StreamReader sr = null;

                        // Which register file is loaded must agree with the block counts set from
                        // the same flag in frmEUP1122_Load.
                        if (!frmMain._isEUP1122_v1_Selected)
                        {
                            // The path is relative to the application's start folder. A missing
                            // file makes the StreamReader constructor throw, which reaches the
                            // outer catch and closes the form.
                            sr = new StreamReader(Application.StartupPath + "\\xmlDeviceList\\EUP\\EUP1122.json");
                        }
                        else if (frmMain._isEUP1122_v1_Selected)
                        {
                            sr = new StreamReader(Application.StartupPath + "\\xmlDeviceList\\EUP\\EUP1122_v1.json");
                        }

                        // The file must have a "Registers" array. Its entries are turned into grid
                        // rows in file order, and that order decides how readRegisters maps values
                        // onto them.
                        string jsonText = sr.ReadToEnd();
                        // The reader is closed before decoding, because the whole text has already
                        // been read into memory.
                        sr.Close();
                        // If the text does not decode to an object with a Registers array, one of
                        // these lines or the enumerator call throws, and the outer catch handles
                        // it.
                        Hashtable json = (Hashtable)Procurios.Public.JSON.JsonDecode(jsonText);
                        var products = (ArrayList)json["Registers"];
                        var enumProducts = products.GetEnumerator();
                        // Counts JSON entries, not grid rows, as the existing note at the
                        // increment explains.
                        int sayac = 0;

                        // Each list collects the offsets of one register type in file order while
                        // the rows are being built.
                        List<ushort> holdingList = new List<ushort>();
                        List<ushort> inputList = new List<ushort>();
                        List<ushort> coilList = new List<ushort>();
                        List<ushort> discreteList = new List<ushort>();

                        // The bar is at 28 of 350 here. Each JSON entry then adds one step.
                        toolStrip1.Invoke(new MethodInvoker(delegate
                        {
                            toolStripProgressBarLoad.Value = 28;
                        }));

                        if (frmMain._languageSetting == "eng")
                        {
                            toolStrip1.Invoke(new MethodInvoker(delegate
                            {
                                toolStripLabelConnectionStatus.Text = "Registers are being read and processed from EUP1122. Please wait.";
                            }));
                        }
                        else
                        {
                            toolStrip1.Invoke(new MethodInvoker(delegate
                            {
                                toolStripLabelConnectionStatus.Text = "EUP1122 üzerinden register bilgileri okunuyor ve işleniyor. Lütfen bekleyin.";
                            }));
                        }

                        // Each JSON entry becomes at most one grid row. An exception anywhere
                        // inside the try drops that entry, because the row is only added to the
                        // grid at the end.
                        while (enumProducts.MoveNext())
                        {
                            toolStrip1.Invoke(new MethodInvoker(delegate
                            {
                                toolStripProgressBarLoad.Value += 1;
                            }));

                            try
                            {
                                // A row built here is added to the grid only at the end, so any
                                // exception before that point drops the entry.
                                DataGridViewRow r = new DataGridViewRow();
                                Hashtable item = (Hashtable)enumProducts.Current;

                                // ReadOnly must be a JSON boolean. Any other type makes the
                                // unboxing cast throw, and the entry is dropped.
                                if (item.ContainsKey("ReadOnly") && (bool)item["ReadOnly"] == true)
                                    r.ReadOnly = true;

                                // RegType and Offset are required. A missing key, or an offset
                                // that is not a whole number between 0 and 65535, throws and drops
                                // the entry. For example, an Offset of 105 becomes 105.
                                string regType = item["RegType"].ToString();
                                ushort regOffset = ushort.Parse(item["Offset"].ToString());
                                // Matching ignores case, so "holding" and "HOLDING" both count. A
                                // RegType that matches none of the four names still produces a
                                // row, but with no Tag and no mapping.
                                if (regType.Equals("Holding", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // The key is the type letter plus the offset, for example
                                    // "h_105". A duplicate type and offset makes Add throw, and
                                    // the catch then skips the whole row.
                                    m_mappings.Add("h" + "_" + regOffset, sayac);
                                    holdingList.Add(regOffset);
                                    r.Tag = "Holding" + "_" + regOffset.ToString();
                                }
                                else if (regType.Equals("Input", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // Input rows are tagged but never written back, because the
                                    // edit handler handles only Holding and Coil tags.
                                    m_mappings.Add("i" + "_" + regOffset, sayac);
                                    inputList.Add(regOffset);
                                    r.Tag = "Input" + "_" + regOffset.ToString();
                                }
                                else if (regType.Equals("Coil", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    m_mappings.Add("c" + "_" + regOffset, sayac);
                                    coilList.Add(regOffset);
                                    r.Tag = "Coil" + "_" + regOffset.ToString();
                                }
                                else if (regType.Equals("Discrete", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    m_mappings.Add("d" + "_" + regOffset, sayac);
                                    discreteList.Add(regOffset);
                                    r.Tag = "Discrete" + "_" + regOffset.ToString();
                                }

                                // The header starts with the first letter of RegType and the
                                // offset. RegType "Holding", offset 105 and Header "A_B" give
                                // "H105 - B" in English mode.
                                if (frmMain._languageSetting == "eng")
                                {
                                    // A Header holds Turkish and English text joined by '_', with
                                    // Turkish first. A header without '_' throws here, and that
                                    // row is dropped.
                                    r.HeaderCell.Value = regType[0] + regOffset.ToString() + " - " +  item.GetString("Header").Split('_').ElementAt(1); //EN
                                }
                                else
                                {
                                    // Element 0 always exists after Split, so in Turkish mode a
                                    // header without '_' is kept whole. English mode drops the
                                    // same entry.
                                    r.HeaderCell.Value = regType[0] + regOffset.ToString() + " - " + item.GetString("Header").Split('_').ElementAt(0); //TR
                                }

                                // The entry's Description becomes the row header tooltip.
                                r.HeaderCell.ToolTipText = item.GetString("Description");

                                // A Type of "Combobox", in any letter case, yields a drop-down
                                // cell. Every other Type yields a free-text cell.
                                string regInputType = item.GetString("Type");

                                if (regInputType.Equals("Combobox", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    // The order of the items defines the meaning of each index.
                                    // readRegisters picks an item by the raw register value, and
                                    // the edit handler writes back the chosen item's index.
                                    DataGridViewComboBoxCell dgvSecimAlani = new DataGridViewComboBoxCell();

                                    // Values is expected to be an array of objects, each with a
                                    // Text key. Any other shape throws and drops the whole entry.
                                    var values = (ArrayList)item.Get("Values");

                                    var enumValues = values.GetEnumerator();

                                    while (enumValues.MoveNext())
                                    {
                                        var val = (Hashtable)enumValues.Current;

                                        if (frmMain._languageSetting == "eng")
                                        {
                                            // Each option text follows the same '_' rule as the
                                            // header, with element 1 for English. A single option
                                            // without '_' drops the entire row in English mode.
                                            dgvSecimAlani.Items.Add(val["Text"].ToString().Split('_').ElementAt(1)); //EN
                                        }
                                        else
                                        {
                                            dgvSecimAlani.Items.Add(val["Text"].ToString().Split('_').ElementAt(0)); //TR
                                        }
                                    }
                                    // Each row gets exactly one cell, which matches the grid's
                                    // single column.
                                    r.Cells.Add(dgvSecimAlani);
                                }
                                else
                                {
                                    DataGridViewTextBoxCell dgvtextAlani = new DataGridViewTextBoxCell();
                                    r.Cells.Add(dgvtextAlani);
                                }

                                // Rows are added on the UI thread. Each new row's index equals the
                                // number of rows already added, and readRegisters uses that index
                                // to choose a register block.
                                dataGridView1.Invoke(new MethodInvoker(delegate
                                {
                                    dataGridView1.Rows.Add(r);
                                }));
                            }
                            catch (Exception)
                            {
                            }

                            // The counter advances even when a row is dropped, so m_mappings
                            // values stay equal to the JSON position and can drift from the grid
                            // row index.
                            sayac++;
                        }

                        // The grid is filled right after it is built. A failed read here falls to
                        // the outer catch, which shows an error and closes the form.
                        readRegisters();

                        // Reading and connecting become possible only after the grid exists.
                        // Disconnect stays off until Connect starts polling.
                        this.Invoke(new MethodInvoker(delegate
                        {
                            btnConnectEUP1122.Enabled = true;
                            btnDisconnectEUP1122.Enabled = false;
                            btnReadEUP1122.Enabled = true;
                        }));

                    }
                }
            }


            catch (Exception) //Modbus okuma işlemi yarıda kesilirse geldiği yer.
            {
                // This is reached for any failure in the scan, in loading the JSON file, or in the
                // first readRegisters call.
                if (frmMain._languageSetting == "eng")
                {
                    MessageBox.Show("Modbus reading process is interrupted.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Modbus okuma işlemi yarıda kesildi.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                // Close is marshalled to the UI thread because this catch runs on the background
                // thread.
                if (this.IsDisposed == false)
                {
                    // FormClosing then runs and closes the serial port.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        this.Close();
                    }));
                }
                else
                {

                }
            }

        }

        #endregion

        #region Read Registers Method

        /// <summary>
        /// Reads eight register blocks and writes each value into the grid row with the matching
        /// index. It is called from GenerateDG on the background thread and from
        /// btnReadEUP1122_Click on the UI thread. From the UI thread, Invoke simply runs the
        /// delegate directly. The grid is updated only if all eight requests succeed.
        /// </summary>
        public void readRegisters()
        {
            // Index 0 of each array holds the block read from address 0, and index 1 the block
            // read from address 100.
            ushort[][] holdingRegisters = new ushort[2][];
            // Coils as booleans, in a block at address 0 and a block at address 100.
            bool[][] coilRegisters = new bool[2][];
            ushort[][] inputRegisters = new ushort[2][];
            // Despite the similar name, this array holds discrete inputs read with ReadInputs,
            // while inputRegisters holds 16-bit input registers.
            bool[][] inputsRegisters = new bool[2][];

            // Each register kind is read as two blocks, starting at addresses 0 and 100, with the
            // sizes set in frmEUP1122_Load. Any failed read throws out of this method before the
            // grid is touched.
            holdingRegisters[0] = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, 0, holding1Count);

            // Block 0 of each kind is requested in the order holding, coil, input register,
            // discrete input. Block 1 follows in the same order.
            coilRegisters[0] = _modBusMasterSerial.ReadCoils(modbusAddress, 0, coil1Count);

            inputRegisters[0] = _modBusMasterSerial.ReadInputRegisters(modbusAddress, 0, input1Count);

            inputsRegisters[0] = _modBusMasterSerial.ReadInputs(modbusAddress, 0, discrete1Count);

            // The second blocks all start at address 100, so a value at position n of a second
            // block comes from address 100 plus n.
            holdingRegisters[1] = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, 100, holding2Count);

            coilRegisters[1] = _modBusMasterSerial.ReadCoils(modbusAddress, 100, coil2Count);

            inputRegisters[1] = _modBusMasterSerial.ReadInputRegisters(modbusAddress, 100, input2Count);

            inputsRegisters[1] = _modBusMasterSerial.ReadInputs(modbusAddress, 100, discrete2Count);


            // The bar restarts for this loop and advances one step a row.
            toolStrip1.Invoke(new MethodInvoker(delegate
            {
                // The bar's maximum is the row count at this moment, read on the UI thread. One
                // step is added for each row below.
                toolStripProgressBarLoad.Value = 0;
                toolStripProgressBarLoad.Maximum = dataGridView1.Rows.Count;
            }));
            foreach (DataGridViewRow item in dataGridView1.Rows)
            {
                toolStrip1.Invoke(new MethodInvoker(delegate
                {
                    toolStripProgressBarLoad.Value += 1;
                }));

                // Grid rows are matched to read results purely by position: rows below
                // holding1Count take block-0 holding values, then each range between consecutive
                // Check values takes the next block. The JSON row order must follow this block
                // order exactly.
                if (item.Index < holding1Count)
                {
                    // A combo cell in holding block 0 treats the register value as an item index.
                    // A text cell shows the number itself.
                    if(item.Cells[0] is DataGridViewComboBoxCell)
                    {
                        DataGridViewComboBoxCell comboBoxCell = item.Cells[0] as DataGridViewComboBoxCell;

                        dataGridView1.Invoke(new MethodInvoker(delegate
                        {
                            // A combobox register holds the index of the chosen item, so the raw
                            // register value picks the item. A value at or past Items.Count throws
                            // here.
                            comboBoxCell.Value = comboBoxCell.Items[holdingRegisters[0][item.Index]];
                        }));

                    }
                    else
                    {
                        dataGridView1.Invoke(new MethodInvoker(delegate
                        {
                            // Text cells show holding values as signed 16-bit, so 0xFFFF appears
                            // as -1.
                            item.Cells[0].Value = (short)holdingRegisters[0][item.Index];
                        }));
                    }
                    
                }
                else if (holding1Count <= item.Index && item.Index < holding2Check)
                {
                    // Rows from holding1Count up to holding2Check take block-1 holding values.
                    // With non-v1 counts, row 60 takes holdingRegisters[1][8], which is the value
                    // at address 108.
                    if (item.Cells[0] is DataGridViewComboBoxCell)
                    {
                        DataGridViewComboBoxCell comboBoxCell = item.Cells[0] as DataGridViewComboBoxCell;

                        dataGridView1.Invoke(new MethodInvoker(delegate
                        {
                            comboBoxCell.Value = comboBoxCell.Items[holdingRegisters[1][item.Index - holding1Count]];
                        }));
                    }
                    else
                    {
                        dataGridView1.Invoke(new MethodInvoker(delegate
                        {
                            item.Cells[0].Value = (short)holdingRegisters[1][item.Index - holding1Count];
                        }));
                    }
                }
                else if (holding2Check <= item.Index && item.Index < coil1Check)
                {
                    // With non-v1 boundaries, row 95 takes coilRegisters[0][5], which is coil
                    // address 5.
                    DataGridViewComboBoxCell comboBoxCell = item.Cells[0] as DataGridViewComboBoxCell;

                    // Coil and discrete rows assume a two-item combobox, where item 0 means false
                    // and item 1 means true.
                    int cmbIndex = coilRegisters[0][item.Index - holding2Check] == false ? 0 : 1;
                    dataGridView1.Invoke(new MethodInvoker(delegate
                    {
                        comboBoxCell.Value = comboBoxCell.Items[cmbIndex];
                    }));
                }
                else if (coil1Check <= item.Index && item.Index < coil2Check)
                {
                    // Example: row 120 with coil1Check 101 takes coilRegisters[1][19], which is
                    // coil address 119.
                    DataGridViewComboBoxCell comboBoxCell = item.Cells[0] as DataGridViewComboBoxCell;

                    int cmbIndex = coilRegisters[1][item.Index - coil1Check] == false ? 0 : 1;

                    dataGridView1.Invoke(new MethodInvoker(delegate
                    {
                        comboBoxCell.Value = comboBoxCell.Items[cmbIndex];
                    }));
                }
                else if (coil2Check <= item.Index && item.Index < discrete1Check)
                {
                    // Discrete block 0 follows the coil blocks. With non-v1 counts, row 142 takes
                    // inputsRegisters[0][2], which is discrete input address 2.
                    DataGridViewComboBoxCell comboBoxCell = item.Cells[0] as DataGridViewComboBoxCell;

                    int cmbIndex = inputsRegisters[0][item.Index - coil2Check] == false ? 0 : 1;
                    dataGridView1.Invoke(new MethodInvoker(delegate
                    {
                        comboBoxCell.Value = comboBoxCell.Items[cmbIndex];
                    }));
                }
                else if (discrete1Check <= item.Index && item.Index < discrete2Check)
                {
                    // Discrete block 1 was read from address 100, so row 147 in non-v1 maps to
                    // discrete input 102.
                    DataGridViewComboBoxCell comboBoxCell = item.Cells[0] as DataGridViewComboBoxCell;

                    int cmbIndex = inputsRegisters[1][item.Index - discrete1Check] == false ? 0 : 1;
                    dataGridView1.Invoke(new MethodInvoker(delegate
                    {
                        comboBoxCell.Value = comboBoxCell.Items[cmbIndex];
                    }));
                }
                else if (discrete2Check <= item.Index && item.Index < input1Check)
                {
                    // With non-v1 counts, rows 150 to 156 take input registers 0 to 6 from block
                    // 0. A combo cell uses the value as an item index.
                    if (item.Cells[0] is DataGridViewComboBoxCell)
                    {
                        DataGridViewComboBoxCell comboBoxCell = item.Cells[0] as DataGridViewComboBoxCell;

                        dataGridView1.Invoke(new MethodInvoker(delegate
                        {
                            comboBoxCell.Value = comboBoxCell.Items[inputRegisters[0][item.Index - discrete2Check]];
                        }));

                    }
                    else
                    {
                        dataGridView1.Invoke(new MethodInvoker(delegate
                        {
                            item.Cells[0].Value = (short)inputRegisters[0][item.Index - discrete2Check];
                        }));
                    }

                    
                }
                else if (input1Check <= item.Index && item.Index < input2Check)
                {
                    // Rows 157 to 159 in non-v1 show input registers 100 to 102. Rows at or past
                    // input2Check get no value.
                    dataGridView1.Invoke(new MethodInvoker(delegate
                    {
                        // This last input block is shown as unsigned, unlike the other blocks,
                        // which are cast to short.
                        item.Cells[0].Value = inputRegisters[1][item.Index - input1Check];
                    }));
                }
            }

            // This status is set only after every row has been visited without an exception.
            if (frmMain._languageSetting == "eng")
            {
                toolStrip1.Invoke(new MethodInvoker(delegate
                {
                    toolStripLabelConnectionStatus.Text = "Registers are read from EUP1122.";
                }));
            }
            else
            {
                toolStrip1.Invoke(new MethodInvoker(delegate
                {
                    toolStripLabelConnectionStatus.Text = "EUP1122 üzerinden register okuma işlemi tamamlandı.";
                }));
            }
            
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs after FormClosing and clears the frmMain flag that marks this page as open.
        /// </summary>
        private void frmEUP1122_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain._isEUP1122ConfigurationPageOpened = false;
        }

        /// <summary>
        /// If no serial port was found at load, _serialPort is still null. The resulting exception
        /// is absorbed by the empty catch, and the form closes anyway.
        /// </summary>
        private void frmEUP1122_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Closing the port also clears the v1 selection in frmMain, but only when the port
                // was open.
                if (_serialPort.IsOpen)
                {
                    // The port is released so another page or a new instance of this form can open
                    // it.
                    _serialPort.Close();
                    frmMain._isEUP1122_v1_Selected = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Polling runs every 2000 ms, the timer interval set in the designer. Refresh is disabled
        /// so that frmEUP1122_Load cannot start a new scan while the timer is polling.
        /// </summary>
        private void btnConnectEUP1122_Click(object sender, EventArgs e)
        {
            // While polling, the grid is read-only so edits cannot send writes alongside the
            // timer's reads.
            dataGridView1.ReadOnly = true;

            btnConnectEUP1122.Enabled = false;
            toolStripButtonRefresh.Enabled = false;
            btnDisconnectEUP1122.Enabled = true;
            timer1.Enabled = true;
        }

        /// <summary>
        /// This reverses Connect: the grid becomes editable, Refresh and Connect are usable again,
        /// and polling stops.
        /// </summary>
        private void btnDisconnectEUP1122_Click(object sender, EventArgs e)
        {
            dataGridView1.ReadOnly = false;

            btnConnectEUP1122.Enabled = true;
            toolStripButtonRefresh.Enabled = true;
            btnDisconnectEUP1122.Enabled = false;
            timer1.Enabled = false;

            // On disconnect, the displays return to the 88.88 placeholder and the LED returns to
            // led_red_flu.
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                if (c is myDigitalDisplay)
                {
                    (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = "88.88";
                    (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = "88.88";
                    (c as myDigitalDisplay).pictureBoxLed1Status.Image = Resources.led_red_flu;
                }
            }
        }

        /// <summary>
        /// Wired to the form's own Click event, so a click on empty form area reruns readRegisters
        /// with the same error handling as the Read button.
        /// </summary>
        private void btnReadEUP11122_Click(object sender, EventArgs e)
        {
            btnReadEUP1122_Click(sender, e);
        }

        private void dataGridView1_CellEndEdit_1(object sender, DataGridViewCellCancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs at form load and again from the toolbar refresh button. Both paths reopen the port
        /// if needed, remove the old displays, restart the scan thread and recompute the block
        /// boundaries.
        /// </summary>
        private void frmEUP1122_Load(object sender, EventArgs e)
        {
            // The form icon comes from the project resources.
            this.Icon = Resources.enda;

            if (frmMain._languageSetting == "eng")
            {
                this.Text = "EUP1122 PID Universal Step Controller";
                toolStripLabelConnectionStatus.Text = "EUP1122 modbus address is being searched , please wait.";
                toolStripButtonRefresh.Text = "Refresh";
                btnConnectEUP1122.Text = "Connect";
                btnDisconnectEUP1122.Text = "Disconnect";
                btnReadEUP1122.Text = "Read Register";
            }
            else
            {
                // In Turkish mode only the status text is replaced. The button texts keep their
                // Turkish designer values.
                toolStripLabelConnectionStatus.Text = "EUP1122 modbus adresi aranıyor , lütfen bekleyin .";
            }

            _isEUP1122Ready = false;

            // Without this fresh dictionary, a refresh would make every m_mappings.Add throw on
            // keys from the previous load, and every row would be dropped.
            m_mappings = new Dictionary<string, int>();

            // This is the port name chosen in frmMain. It is compared against the ports currently
            // present on the machine.
            string selectedPort = frmMain._serialPortforSetGetRegisters;
            bool isSerialPortFound = false;

            // GetPortNames lists the ports the system reports as present. A configured port that
            // is not listed leads to the error branch below.
            string[] ports = SerialPort.GetPortNames();

            foreach (var item in ports)
            {
                // selectedPort is the port chosen in the connection parameters. If none is set this
                // throws, because ToString is called on null.
                if (selectedPort.ToString() == item)
                {
                    isSerialPortFound = true;
                }
            }

            if (isSerialPortFound)
            {
                // The port object is created only once. Later refreshes reuse it, along with the
                // settings frmMain.configureSerialPort applied to it.
                if (_serialPort == null)
                {
                    _serialPort = new SerialPort();

                    _serialPort = frmMain.configureSerialPort(_serialPort, 50);
                }

                // This loop retries Open until it succeeds. A listed port that cannot be opened
                // (held by another program) is reported as an unusable port.
                try
                {
                    while (!_serialPort.IsOpen)
                    {
                        _serialPort.Open();
                    }
                }
                catch (Exception)
                {
                    if (frmMain._languageSetting == "eng")
                    {
                        toolStripLabelConnectionStatus.Text = "Please check serial port and connection configuration.";
                    }
                    else
                    {
                        toolStripLabelConnectionStatus.Text = "Lütfen seri port ve bağlantı ayarlarını kontrol ediniz.";
                    }
                    return;
                }

                bool isControlsCleaned = false;

                // Removing controls while enumerating the collection changes it. The outer loop
                // repeats until no myDigitalDisplay remains, and the count check on each pass
                // detects that.
                while (!isControlsCleaned)
                {
                    foreach (var control in flowLayoutPanel1.Controls)
                    {
                        // The count is recomputed on each iteration. Once it reaches zero, the
                        // outer while loop ends after the current pass.
                        int res = flowLayoutPanel1.Controls.OfType<myDigitalDisplay>().Where(disp => disp != null).Count();

                        if (res == 0)
                        {
                            isControlsCleaned = true;
                        }

                        if (control is myDigitalDisplay)
                        {
                            flowLayoutPanel1.Controls.Remove(control as myDigitalDisplay);
                            (control as myDigitalDisplay).Dispose();
                        }
                    }
                }

                // The panel is repainted immediately so that the removed displays disappear before
                // the scan starts.
                flowLayoutPanel1.Refresh();

                // The scan and grid load run off the UI thread so the form stays responsive. The
                // block sizes below are set after Start, so the thread relies on them being in
                // place before readRegisters runs.
                _modbusReadingThread = new Thread(new ThreadStart(GenerateDG));
                // GenerateDG runs on this new thread. The Invoke calls inside it wait on the UI
                // thread, which stays free because this handler returns right away.
                _modbusReadingThread.Start();
            }
            else
            {
                // The port is not present, so no scan starts. The block counts below are still
                // set.
                if (frmMain._languageSetting == "eng")
                {
                    toolStripLabelConnectionStatus.Text = "Please check serial port and connection configuration.";
                }
                else
                {
                    toolStripLabelConnectionStatus.Text = "Lütfen seri port ve bağlantı ayarlarını kontrol ediniz.";
                }
                
            }
            // These counts must match the number of JSON rows of each register type and block, in
            // file order, because readRegisters maps grid rows to read results purely by row
            // index.
            holding2Count = 38;
            coil2Count = 39;
            discrete1Count = 5;
            discrete2Count = 5;

            input1Count = 7;
            input2Count = 3;

            // The v1 register file has one more holding register and one more coil in the first
            // block, so both counts grow by one and every later boundary shifts by two.
            if (frmMain._isEUP1122_v1_Selected == false)
            {
                // Non-v1 file: 52 holding rows in block 0 and 11 coil rows in block 0.
                holding1Count = 52;
                coil1Count = 11;
            }
            else if (frmMain._isEUP1122_v1_Selected == true)
            {
                // With the v1 counts, the boundaries become 53, 91, 103, 142, 147, 152, 159 and
                // 162.
                holding1Count = 53;
                coil1Count = 12;
            }

            // Each Check value is the exclusive upper row index of one block, in the order the
            // JSON rows are expected: holding block 1, holding block 2, coil 1, coil 2, discrete
            // 1, discrete 2, input 1, input 2. With the non-v1 counts: 52, 90, 101, 140, 145, 150,
            // 157, 160.
            holding2Check = (ushort)(holding1Count + holding2Count);
            coil1Check = (ushort)(holding2Check + coil1Count);
            coil2Check = (ushort)(coil1Check + coil2Count);
            discrete1Check = (ushort)(coil2Check + discrete1Count);
            discrete2Check = (ushort)(discrete1Check + discrete2Count);
            input1Check = (ushort)(discrete2Check + input1Count);
            input2Check = (ushort)(input1Check + input2Count);
        }

        private void toolStripLabelSlaveCount_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler is attached to both CellEndEdit and CellContentClick, so clicking a
        /// combobox cell may also write its current value.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The handler works out the target address and register kind from the edited row's
            // Tag, then writes the cell's value back to the device.
            int row = e.RowIndex;
            int col = e.ColumnIndex;

            // A Tag of "Holding_105" gives the register kind "Holding".
            string[] sa1 = dataGridView1.Rows[row].Tag.ToString().Split('_');
            string register = sa1[0];

            string[] sa2 = dataGridView1.Rows[row].Tag.ToString().Split('_');
            // The offset goes through Int16, so only offsets up to 32767 convert. A larger offset
            // throws an OverflowException here.
            ushort startindex = (ushort)(Convert.ToInt16(sa2[1]));

            // The device address is the offset from the row tag plus 50 times the column index.
            // The grid has only one column, so col is 0 and the address equals the JSON offset,
            // for example Holding_105 writes to 105.
            startindex = Convert.ToUInt16((ushort)(col * 50) + startindex);

            // Any kind other than Holding or Coil keeps this value, which no case in the switch
            // below handles.
            int regIndex = 1111;

            if (register == "Holding")
            {
                regIndex = 1;
            }
            else if (register == "Coil")
            {
                regIndex = 2;
            }
            else
            {
                regIndex = 1111;
            }

            // Only Holding and Coil rows are written back. Input and Discrete rows fall through to
            // the default value 1111, which no case handles, so edits to them are ignored.
            switch (regIndex)
            {
                case 1:

                    // Text that is not a 16-bit number gets the invalid-value message below.
                    short value = 0;
                    // A combo cell is accepted whenever it has a value. A text cell must also
                    // parse as a 16-bit signed number, and the parse result goes into value.
                    if (dataGridView1.Rows[row].Cells[col].Value != null && (dataGridView1.Rows[row].Cells[col] is DataGridViewComboBoxCell || short.TryParse(dataGridView1.Rows[row].Cells[col].Value.ToString(), out value)))
                    {
                        ushort set = 0;

                        if (dataGridView1.Rows[row].Cells[col] is DataGridViewComboBoxCell)
                        {
                            // The written value is the position of the chosen text in the cell's
                            // item list. A value that is not in the list gives IndexOf -1, which
                            // becomes 0xFFFF after the casts.
                            set = (ushort)(Convert.ToInt16((dataGridView1.Rows[row].Cells[col] as DataGridViewComboBoxCell).Items.IndexOf(dataGridView1.Rows[row].Cells[col].Value)));
                            
                            // Only grid row 16 gets 0x5A00 added to the chosen item index, so
                            // choosing item 1 writes 0x5A01. This depends on row 16 staying the
                            // same register in the JSON file.
                            if (row == 16)
                            {
                                set += 0x5A00;
                            }
                        }
                        else
                        {
                            // Text input is parsed as a signed 16-bit value and reinterpreted, so
                            // "-1" writes 0xFFFF.
                            set = (ushort)value;
                        }

                        try
                        {
                            // One Modbus single-register write to the address derived from the row
                            // tag. A success or failure message is shown afterward.
                            _modBusMasterSerial.WriteSingleRegister(modbusAddress, startindex, set);

                            if (frmMain._languageSetting != "eng")
                            {
                                MessageBox.Show("Register güncellendi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("Register is updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }


                        }
                        catch (Exception)
                        {
                            if (frmMain._languageSetting != "eng")
                            {
                                MessageBox.Show("Register güncellenemedi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show("Register is not updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }

                    }
                    else
                    {
                        if (frmMain._languageSetting != "eng")
                        {
                            MessageBox.Show("Lütfen geçerli değer giriniz.", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Please enter valid value.", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }

                    break;

                case 2:

                    // Coil rows are expected to be combo cells. An empty cell only produces the
                    // invalid-value message and writes nothing.
                    if (dataGridView1.Rows[row].Cells[col].Value != null)
                    {

                        bool[] set = new bool[1];

                        // The coil is written as a one-element WriteMultipleCoils call. Item index
                        // 0 writes false, and any other index writes true.
                        if ((dataGridView1.Rows[row].Cells[col] as DataGridViewComboBoxCell).Items.IndexOf(dataGridView1.Rows[row].Cells[col].Value) == 0)
                        {
                            set[0] = false;

                            try
                            {
                                // Writes false, which corresponds to item index 0, to the single
                                // coil at startindex.
                                _modBusMasterSerial.WriteMultipleCoils(modbusAddress, startindex, set);
                                if (frmMain._languageSetting != "eng")
                                {
                                    MessageBox.Show("Coil güncellendi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Coil is updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                }

                            }
                            catch (Exception)
                            {
                                if (frmMain._languageSetting != "eng")
                                {
                                    MessageBox.Show("Coil güncellenemedi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show("Coil is not updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                            }
                        }
                        else
                        {
                            set[0] = true;

                            try
                            {
                                // Writes true for any item index other than 0, including -1 when
                                // the value is not found in the list.
                                _modBusMasterSerial.WriteMultipleCoils(modbusAddress, startindex, set);
                                if (frmMain._languageSetting != "eng")
                                {
                                    MessageBox.Show("Coil güncellendi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    MessageBox.Show("Coil is updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                }

                            }
                            catch (Exception)
                            {
                                if (frmMain._languageSetting != "eng")
                                {
                                    MessageBox.Show("Coil güncellenemedi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else
                                {
                                    MessageBox.Show("Coil is not updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                            }
                        }
                    }
                    else
                    {
                        if (frmMain._languageSetting != "eng")
                        {
                            MessageBox.Show("Lütfen geçerli değer giriniz.", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Please enter valid value.", " ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                    }

                    break;
            }
        }

        /// <summary>
        /// timer1 is a Windows Forms timer, so this runs on the UI thread. Each Modbus request
        /// blocks the form until the device answers or the port timeout expires, and the Invoke
        /// calls here run directly.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                try
                {
                    if (c is myDigitalDisplay)
                    {
                        // The tag is parsed from the "1" set in GenerateDG, but all reads below
                        // use modbusAddress, so every display shows the same device.
                        byte tag = Convert.ToByte(c.Tag);

                        // Four separate requests are sent for each display on each tick. Any one
                        // failing drops to the catch block, which shows 88.88.
                        var result1 = _modBusMasterSerial.ReadInputRegisters(modbusAddress, 0, 1);

                        // The register is reinterpreted as signed, so 0xFFF6 becomes -10.
                        int pvValue = (Int16)result1[0];

                        // Input register 5 is shown in the set-value digits of the display.
                        var result2 = _modBusMasterSerial.ReadInputRegisters(modbusAddress, 5, 1);

                        int compensatedValue = (Int16)result2[0];

                        // Holding register 28 selects the number format handled by the branches
                        // below.
                        var result3 = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, 28, 1);
                        int id = (Int16)result3[0];

                        // Discrete input 0 drives LED 1 further down.
                        var result5 = _modBusMasterSerial.ReadInputs(modbusAddress, 0, 1);

                        // The register read from holding address 28 picks the display format. Even
                        // values 0 to 8 show one decimal place, odd values 1 to 9 show whole
                        // numbers, and any other value leaves the display unchanged.
                        if (id == 0 || id == 2 || id == 4 || id == 6 || id == 8)
                        {
                            (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = ((decimal)pvValue / 10).ToString().Split(',', '.')[0];

                            // The integer part is written first, then this check appends the
                            // fraction, or ".0" when there is none. Splitting on both ',' and '.'
                            // handles either decimal separator. For example, 253 gives 25.3 and
                            // becomes "25.3", while 250 gives 25 and becomes "25.0".
                            if ((((decimal)pvValue / 10).ToString().Split(',', '.').Count()) > 1)
                            {
                                (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText += "." + ((decimal)pvValue / 10).ToString().Split(',', '.')[1];
                            }
                            else
                            {
                                (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText += ".0";
                            }



                            (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = ((decimal)compensatedValue / 10).ToString().Split(',', '.')[0];

                            // The set value is formatted the same way. A raw value of 1005 becomes
                            // "100.5".
                            if ((((decimal)compensatedValue / 10).ToString().Split(',', '.').Count()) > 1)
                            {
                                (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText += "." + ((decimal)compensatedValue / 10).ToString().Split(',', '.')[1];
                            }
                            else
                            {
                                (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText += ".0";
                            }

                            // The sign is shown by a separate label, so the minus sign is shown or
                            // hidden there by the sign of the raw value.
                            if (pvValue >= 0)
                            {
                                (c as myDigitalDisplay).lblPVSign.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).lblPVSign.Visible = false;
                                }));
                            }
                            else
                            {
                                (c as myDigitalDisplay).lblPVSign.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).lblPVSign.Visible = true;
                                }));
                            }

                            if (compensatedValue >= 0)
                            {

                                (c as myDigitalDisplay).lblSVSign.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).lblSVSign.Visible = false;
                                }));
                            }
                            else
                            {
                                (c as myDigitalDisplay).lblSVSign.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).lblSVSign.Visible = true;
                                }));
                            }
                        }
                        else if (id == 1 || id == 3 || id == 5 || id == 7 || id == 9)
                        {
                            (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = pvValue.ToString();
                            (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = compensatedValue.ToString();

                            // Whole-number formats show the raw value as it is, so 253 appears as
                            // "253".
                            if (pvValue >= 0)
                            {
                                (c as myDigitalDisplay).lblPVSign.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).lblPVSign.Visible = false;
                                }));
                            }
                            else
                            {
                                (c as myDigitalDisplay).lblPVSign.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).lblPVSign.Visible = true;
                                }));
                            }

                            if (compensatedValue >= 0)
                            {

                                (c as myDigitalDisplay).lblSVSign.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).lblSVSign.Visible = false;
                                }));
                            }
                            else
                            {
                                (c as myDigitalDisplay).lblSVSign.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).lblSVSign.Visible = true;
                                }));
                            }
                        }

                        // Only the first discrete input is used. The null check skips the LED
                        // update when no array is returned.
                        if (result5 != null)
                        {
                            // Discrete input 0 switches the LED between two images: false shows
                            // led_red_flu and true shows led_red.
                            if (result5[0] == false)
                            {
                                (c as myDigitalDisplay).pictureBoxLed1Status.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).pictureBoxLed1Status.Image = Resources.led_red_flu;
                                }));
                            }
                            else
                            {
                                (c as myDigitalDisplay).pictureBoxLed1Status.Invoke(new MethodInvoker(delegate
                                {
                                    (c as myDigitalDisplay).pictureBoxLed1Status.Image = Resources.led_red;
                                }));
                            }
                        }

                        
                    }
                }
                catch (Exception)
                {
                    (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = "88.88";
                    (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = "88.88";
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs readRegisters on the UI thread. Unlike the failure path in GenerateDG, a failed
        /// read here only shows a message, and the form stays open.
        /// </summary>
        private void btnReadEUP1122_Click(object sender, EventArgs e)
        {
            try
            {
                readRegisters();
            }
            catch (Exception)
            {
                if (frmMain._languageSetting == "eng")
                {
                    MessageBox.Show("Modbus reading process is interrupted.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Modbus okuma işlemi yarıda kesildi.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
