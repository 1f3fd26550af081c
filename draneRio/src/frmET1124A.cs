/*
 * Configures a four-channel controller over Modbus RTU through the serial port chosen in the main
 * form. Loading the form validates and opens that port, clears old channel displays and starts a
 * background thread. The thread scans unit addresses 1 to 255, then builds one grid row per
 * register in a JSON map, with one column per channel whose registers sit 50 addresses apart, and
 * fills the grid through readRegisters. After a load, Connect starts a 2-second timer that polls
 * each channel into its display, and editing a holding or coil cell writes it back. The thread and
 * the UI share the serial master, the found address and the grid, so the thread changes controls
 * only through Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Modbus.Device;
using System.Resources;
using System.IO.Ports;
using System.Threading;
using Modbus.IO;
using System.Configuration;
using System.IO;
using Owf.Controls;
using DigitalDisplay;
using draneRio.Classes;

namespace draneRio
{
    public partial class frmET1124A : Form
    {

        #region Reading Thread
        /// <summary>
        /// Static, so it is shared by every instance of the form and holds the thread most recently
        /// started by the load handler, which always runs GenerateDG.
        /// </summary>
        public static Thread _modbusReadingThread;
        
        /// <summary>
        /// Runs on the background thread. It finds the unit address, adds four channel displays,
        /// rebuilds the grid from the JSON map, reads all values into it, and then enables Connect
        /// and Read. Every control change goes through Invoke because this thread does not own the
        /// controls. Any exception not caught inside ends in the outer catch, which shows an
        /// interrupted-reading message and closes the form.
        /// </summary>
        public void GenerateDG()
        {
            try
            {
               
                // When the port is closed nothing is scanned, and _isET1124Ready keeps the false
                // value set by the load handler, so the grid step below is skipped as well.
                if (_serialPort.IsOpen)
                {
                    // Short timeouts during the scan make a unit that does not answer fail after
                    // 50 ms instead of waiting longer on each of the 255 addresses.
                    _serialPort.ReadTimeout = 50;
                    _serialPort.WriteTimeout = 50;
                    // Connect and Disconnect stay off and polling stops while the scan and grid
                    // build run, so the timer makes no requests on the master while this thread
                    // uses it.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        btnConnect1124A.Enabled = false;
                        btnDisconnect1124A.Enabled = false;
                        timer1.Enabled = false;
                    }));
                    // A new RTU master is made on each run over the same port object. The timer,
                    // the Read button and the cell edits all use this master later.
                    _modBusMasterSerial = ModbusSerialMaster.CreateRtu(_serialPort);
                    // The bar runs from 0 to 255, one step per unit address tried.
                    toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Minimum = 0; toolStripProgressBarLoad.Maximum = 255; toolStripProgressBarLoad.Value = 0; }));
                    // Tries unit addresses 1 to 255 in order and stops at the first match. Address
                    // 0 is never tried.
                    for (int i = 1; i < 256; i++)
                    {
                        // Invoke is synchronous, so the lambda reads the current i before the loop
                        // moves on.
                        toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Value = i; }));
                        try
                        {
                            // Asks unit i for input register 200, the value the grid later shows
                            // in its Modbus address row. A unit that does not answer throws, the
                            // empty catch swallows the exception, and the next address is tried.
                            ushort[] readRegList = _modBusMasterSerial.ReadInputRegisters(Convert.ToByte(i), 200, 1);
                            // Only the low byte is kept. A unit counts as found when it reports
                            // its own address: unit 7 answering 7 matches, and so does an answer
                            // of 263, because its low byte is also 7.
                            modbusAddress = (byte)readRegList[0];
                            if (i == modbusAddress)
                            {
                                toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Value = 255; }));
                                // This flag is set nowhere else and is the only thing that lets
                                // the grid build below run. Timeouts are then raised to 100 ms for
                                // normal traffic with the found unit.
                                _isET1124Ready = true;
                                _serialPort.ReadTimeout = 100;
                                _serialPort.WriteTimeout = 100;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                            
                          
                        }
                       
                    }
                    // Four displays are made, one per channel. Each display's Tag holds the
                    // channel index 0 to 3, which the timer multiplies by 50 to find that
                    // channel's registers.
                    if (_isET1124Ready)
                    {
                        myDigitalDisplay dDisplay = null;

                        // The bar is rescaled to 0–350 for the grid stages. Those stages set it to
                        // fixed points (5, 15, 28) and then add one per JSON entry.
                        toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Minimum = 0; toolStripProgressBarLoad.Maximum = 350; toolStripProgressBarLoad.Value = 2; }));
     
                        for (int i = 0; i < 4; i++)
                        {
                            // A new display object is made on each pass before the Invoke, so each
                            // lambda adds its own display to the panel.
                            dDisplay = new myDigitalDisplay();
                            flowLayoutPanel1.Invoke(new MethodInvoker(() =>
                            {
                                // Each display starts with the off LED image and only its first
                                // LED visible. The timer later switches that LED from the
                                // channel's first discrete input.
                                dDisplay.pictureBoxLed1Status.Image = draneRio.Properties.Resources.led_red_flu;
                                dDisplay.pictureBoxLed1Status.SizeMode = PictureBoxSizeMode.StretchImage;
                                {

                                    if (frmMain._languageSetting == "eng")
                                    {
                                        dDisplay.pictureBox1Definition = "Output";
                                        dDisplay.lblDeviceName.Text = "Channel " + (i + 1).ToString();
                                    }
                                    else
                                    {
                                        dDisplay.pictureBox1Definition = "Çıkış";
                                        dDisplay.lblDeviceName.Text = "Kanal " + (i + 1).ToString();
                                    }
                                 
                                    // The channel index is stored as text. The timer converts it
                                    // back with Convert.ToByte.
                                    dDisplay.Tag = i.ToString();

                                    dDisplay.pictureBoxLed2Status.Hide();
                                    dDisplay.pictureBoxLed3Status.Hide();


                                    flowLayoutPanel1.Controls.Add(dDisplay);
                                }
                            }));
                        }
                       
                        // The channel count shown is the fixed 4, matching the four displays and
                        // the four grid columns.
                        if(frmMain._languageSetting=="eng")
                        {
                            toolStrip1.Invoke(new MethodInvoker(() =>
                            {
                                toolStripLabelConnectionStatus.Text = "ET1124A is connected.";
                                toolStripLabelSlaveCount.Text = "Channel count : " + (4).ToString();
                            }));
                        }
                        else
                        {
                            toolStrip1.Invoke(new MethodInvoker(() =>
                            {
                                toolStripLabelConnectionStatus.Text = "ET1124A ile bağlantı kuruldu.";
                                toolStripLabelSlaveCount.Text = "Kanal sayısı : " +  (4).ToString();
                            }));
                        }
                      
                    }
                    else
                    {
                        // No unit matched, so only the status text changes. The buttons stay
                        // disabled and the grid is left as it was.
                        if (frmMain._languageSetting == "eng")
                        {
                            toolStrip1.Invoke(new MethodInvoker(() => { toolStripLabelConnectionStatus.Text = "ET1124A is not connected."; }));
                            
                        }
                        else
                        {
                            toolStrip1.Invoke(new MethodInvoker(() => { toolStripLabelConnectionStatus.Text = "ET1124A ile bağlantı kurulamadı."; }));
                        }
                    }
                }
                // Grid build. Columns and rows are cleared first so that a refresh does not stack
                // a second copy.
                if (_isET1124Ready)
                {
                    toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Value = 5; }));
                    dataGridView1.Invoke(new MethodInvoker(() =>
                    {
                        dataGridView1.Columns.Clear();
                        dataGridView1.Rows.Clear();
                    }));
                    #region columns
                    // One column per channel, named with the channel number 1 to 4. Column index c
                    // later maps to register base c*50.
                    for (int i = 0; i < 4; i++)
                    {
                        dataGridView1.Invoke(new MethodInvoker(() =>
                        {
                            if (frmMain._languageSetting == "eng")
                            {
                                dataGridView1.Columns.Add("Channel" + (i + 1), "Channel" + (i + 1));
                            }
                            else
                            {
                                dataGridView1.Columns.Add("Kanal" + (i + 1), "Kanal" + (i + 1));
                            }
                        }));
                    }
                    #endregion

                    toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Value = 15; }));
                    #region Read JSON
                    // The register map is read from xmlDeviceList\ET under the application's start
                    // folder. A missing or unreadable file throws into the outer catch, which
                    // reports an interrupted reading and closes the form.
                    StreamReader fetchStream = new StreamReader(System.Windows.Forms.Application.StartupPath + "\\xmlDeviceList\\ET\\ET1124A.json");
                    string jsonText = fetchStream.ReadToEnd();
                    fetchStream.Close();
                    // The decoded JSON must be an object holding a "Registers" array of objects.
                    // Each object describes one register row.
                    Hashtable json = (Hashtable)Procurios.Public.JSON.JsonDecode(jsonText);
                    ArrayList registers = (ArrayList)json["Registers"];
                    IEnumerator rgEnum = registers.GetEnumerator();
                    // loopIndex counts every entry in the file, including entries dropped by the
                    // catch below. It is therefore the entry's position in the JSON list, not its
                    // grid row index.
                    int loopIndex = 0;
                    // These four lists collect the offsets of each register kind in file order.
                    List<ushort> holdRegAddrList = new List<ushort>();
                    List<ushort> inpRegAddrList = new List<ushort>();
                    List<ushort> coilRegAddrList = new List<ushort>();
                    List<ushort> distReAddrList = new List<ushort>();
                    toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Value = 28; }));
                    if(frmMain._languageSetting == "eng")
                    {
                    toolStrip1.Invoke(new MethodInvoker(() => { toolStripLabelConnectionStatus.Text = "Registers are being read and processed from ET1124A. Please wait."; }));

                    }
                    else
                    {
                        toolStrip1.Invoke(new MethodInvoker(() => { toolStripLabelConnectionStatus.Text = "ET1124A üzerinden register bilgileri okunuyor ve işleniyor. Lütfen bekleyin."; }));

                    }
                    #endregion
                    // Each JSON entry becomes one grid row with four cells, one per channel. Rows
                    // are appended in file order and readRegisters fills them by position. The
                    // file must therefore list 23 holding, then 10 coil, 5 input and 3 discrete
                    // entries, in that order.
                    while (rgEnum.MoveNext())
                    {
                        // One bar step per entry.
                        toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Value += 1; }));
                        try
                        {
                            Hashtable register = (Hashtable)rgEnum.Current;
                            DataGridViewRow row = new DataGridViewRow();
                            // Rows marked ReadOnly cannot be edited, so no cell edit write starts
                            // from them.
                            if (register.ContainsKey("ReadOnly") && ((bool)register["ReadOnly"]))
                                row.ReadOnly = true;

                            // RegType and Offset are required. A missing key or a non-numeric
                            // offset throws, the catch drops the entry, and no row is added.
                            string regType = register["RegType"].ToString();
                            ushort ofset = ushort.Parse(register["Offset"].ToString());
                            // The kind sets the m_mappings key prefix and the row tag. The tag,
                            // such as Holding_5, is what the cell edit handler splits to choose
                            // the write and the address. A duplicate key, such as two Holding
                            // entries with offset 5, makes Add throw, and that entry is dropped.
                            if (regType.Equals("Holding", StringComparison.CurrentCultureIgnoreCase)) //Holding
                            {
                                m_mappings.Add("h_" + ofset, loopIndex);
                                holdRegAddrList.Add(ofset);
                                row.Tag = "Holding_" + ofset.ToString();
                               
                            }
                            if (regType.Equals("Input", StringComparison.CurrentCultureIgnoreCase)) //Input
                            {
                                m_mappings.Add("i_" + ofset, loopIndex);
                                inpRegAddrList.Add(ofset);
                                row.Tag = "Input_" + ofset.ToString();
                            }
                            if (regType.Equals("Coil", StringComparison.CurrentCultureIgnoreCase)) //Coil
                            {
                                m_mappings.Add("c_" + ofset, loopIndex);
                                coilRegAddrList.Add(ofset);
                                row.Tag = "Coil_" + ofset.ToString();
                            }
                            if (regType.Equals("Discrete", StringComparison.CurrentCultureIgnoreCase)) //Discrete Input
                            {
                                m_mappings.Add("d_" + ofset, loopIndex);
                                distReAddrList.Add(ofset);
                                row.Tag = "Discrete_" + ofset.ToString();
                            }

                            // Çift Dil Desteği:
                            // Modbus haritası düzenlenirken her bir alanın adı türkceTanım_ingilizceTanım şeklinde tutulur.
                            // _ karakteri ile split edilerek uygun değer seçilir.
                            if (frmMain._languageSetting == "eng")
                            {
                                // The header is the first letter of RegType, then the offset, then
                                // the name part for the current language. RegType Holding with
                                // Offset 5 gives "H5 - " followed by the name. A Header without
                                // '_' makes ElementAt(1) throw here, which drops the entry.
                                row.HeaderCell.Value = regType[0].ToString() + ofset.ToString() + " - " + register.GetString("Header").Split('_').ElementAt(1);
                            }
                            else
                            {
                                row.HeaderCell.Value = regType[0].ToString() + ofset.ToString() + " - " + register.GetString("Header").Split('_').ElementAt(0);
                            }
                            row.HeaderCell.ToolTipText = register.GetString("Description");
                            for (int i = 0; i < 4; i++)
                            {
                                // Type equal to Combobox, in any case, gives a drop-down whose
                                // item order matters. readRegisters selects the item at the
                                // register value's index, and the edit handler writes the chosen
                                // item's index.
                                String cellType = register.GetString("Type");

                                if (cellType.Equals("Combobox", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    DataGridViewComboBoxCell cmb = new DataGridViewComboBoxCell();
                                    ArrayList dropList = (ArrayList)register.Get("Values");

                                    // Each Values item needs a Text field in the same two-language
                                    // form as the header.
                                    foreach (Hashtable item in dropList)
                                    {
                                        if (frmMain._languageSetting == "eng")
                                        {
                                            cmb.Items.Add(item["Text"].ToString().Split('_').ElementAt(1));
                                        }
                                        else
                                        {
                                            cmb.Items.Add(item["Text"].ToString().Split('_').ElementAt(0));
                                        }
                                        
                                    }

                                    row.Cells.Add(cmb);
                                }
                                else
                                {
                                    DataGridViewTextBoxCell txt = new DataGridViewTextBoxCell();
                                    row.Cells.Add(txt);
                                }


                               
                               
                            }
                            // The row is built off the UI thread and added to the grid through
                            // Invoke.
                            dataGridView1.Invoke(new MethodInvoker(() => { dataGridView1.Rows.Add(row); }));
                        }
                        catch (Exception)
                        {

                            
                        }
                        loopIndex++;
                    }

                    // Two fixed rows with a single cell each follow the JSON rows: the unit
                    // address (input 200) and the baud rate (holding 200). With the expected 41
                    // JSON rows they land at indices 41 and 42, which is where readRegisters looks
                    // for them.
                    DataGridViewTextBoxCell age = new DataGridViewTextBoxCell();

                    DataGridViewRow rowAge = new DataGridViewRow();
                    rowAge.HeaderCell.Value = "Modbus Adr.";
                    rowAge.Cells.Add(age);
                    // An Input tag means edits to this row are never written to the device.
                    rowAge.Tag = "Input_" + 200;
                    dataGridView1.Invoke(new MethodInvoker(() => { dataGridView1.Rows.Add(rowAge); }));

                    age = new DataGridViewTextBoxCell();

                    rowAge = new DataGridViewRow();
                    rowAge.HeaderCell.Value = "Baudrate";
                    rowAge.Cells.Add(age);
                    rowAge.Tag = "Holding_" + 200;
                    dataGridView1.Invoke(new MethodInvoker(() => { dataGridView1.Rows.Add(rowAge); }));

                    // The v1 model adds holding 201 and coil 10 as rows 43 and 44. The flag is
                    // cleared when the form closes.
                    if (frmMain._isET1124A_v1_Selected)
                    {
                        DataGridViewTextBoxCell agew = new DataGridViewTextBoxCell();

                        DataGridViewRow rowAgem = new DataGridViewRow();
                        rowAgem.HeaderCell.Value = "H201 - RS485 hata çıkışları off yapma süresi";
                        rowAgem.Cells.Add(agew);
                        rowAgem.Tag = "Holding_" + 201;
                        dataGridView1.Invoke(new MethodInvoker(() => { dataGridView1.Rows.Add(rowAgem); }));

                        DataGridViewComboBoxCell cmbx = new DataGridViewComboBoxCell();

                        DataGridViewRow rowAgem1001 = new DataGridViewRow();
                        rowAgem1001.HeaderCell.Value = "C10 - RS485 bağlantı kopma hatası kontrolü";
                        // Off is index 0 and On is index 1, matching how coil values are mapped
                        // both when reading and when writing.
                        cmbx.Items.Add("Off");
                        cmbx.Items.Add("On");
                        rowAgem1001.Cells.Add(cmbx);
                        rowAgem1001.Tag = "Coil_" + 10;
                        dataGridView1.Invoke(new MethodInvoker(() => {
                            dataGridView1.Rows.Add(rowAgem1001);

                        }));
                    }

                    // Runs on this background thread, so its exceptions reach the outer catch
                    // below.
                    readRegisters();

                    // Connect and Read become usable only after a complete load. Disconnect stays
                    // off until Connect is pressed.
                    this.Invoke(new MethodInvoker(() => { btnConnect1124A.Enabled = true; btnDisconnect1124A.Enabled = false; btnRead1124A.Enabled = true; }));
                }
            }
            catch (Exception)
            {
                // Any failure above that no inner catch takes, such as the JSON file or a register
                // read, ends here.
                if (frmMain._languageSetting == "eng")
                {
                    MessageBox.Show("Modbus reading process is interrupted.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Modbus okuma işlemi yarıda kesildi.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Closing is skipped if the form is already disposed, since Invoke cannot run on a
                // disposed form.
                if (!this.IsDisposed)
                {
                    this.Invoke(new MethodInvoker(() => { this.Close(); }));
                }
                else
                { 
                }
                        }
                    
                 }
        /// <summary>
        /// Reads every channel's holding, coil, input and discrete blocks and writes them into the
        /// grid by row position. It is called from the background load and from the Read button on
        /// the UI thread, where Invoke runs the lambdas directly. Channel i uses addresses from
        /// i*50, so channel 2 reads holding 100–122, coils 100–109, inputs 100–104 and discrete
        /// inputs 100–102. A failed request throws to the caller.
        /// </summary>
        public void readRegisters()
        {
                ushort[][] holdingRegisters;
                bool[][] coilsReg;
                ushort[][] inputRegisters;
                bool[][] discreteRegisters;

         
                holdingRegisters = new ushort[4][];
                coilsReg = new bool[4][];
                inputRegisters = new ushort[4][];
                discreteRegisters = new bool[4][];
                
                // Sixteen requests in all, four per channel, are made before any cell is touched.
                for (int i = 0; i < 4; i++)
                {
                    holdingRegisters[i] = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, Convert.ToUInt16(i * 50), 23);
                    coilsReg[i] = _modBusMasterSerial.ReadCoils(modbusAddress, Convert.ToUInt16(i * 50), 10);
                    inputRegisters[i] = _modBusMasterSerial.ReadInputRegisters(modbusAddress, Convert.ToUInt16(i * 50), 5);
                    discreteRegisters[i] = _modBusMasterSerial.ReadInputs(modbusAddress, Convert.ToUInt16(i * 50), 3);
                }



                // The bar restarts for this loop and advances one step a row.
                toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Value = 0; toolStripProgressBarLoad.Maximum = dataGridView1.Rows.Count; }));
                // Row ranges follow the JSON order: 0–22 holding, 23–32 coils, 33–37 inputs, 38–40
                // discrete inputs, 41 address, 42 baud rate, and 43–44 only for the v1 model.
                foreach (var item in dataGridView1.Rows)
                {
                    var rowItem = item as DataGridViewRow;

                    toolStrip1.Invoke(new MethodInvoker(() => { toolStripProgressBarLoad.Value += 1; }));

                    // Row index r shows register r of each channel's holding block, so row 5 in
                    // column 2 shows holding 105.
                    if (rowItem.Index < 23) // Holding registerları
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            if (rowItem.Cells[i] is DataGridViewComboBoxCell)
                            {
                                var comboBoxCell = rowItem.Cells[i] as DataGridViewComboBoxCell;
                                dataGridView1.Invoke(new MethodInvoker(() => { 
                                    // The register value picks the drop-down item, so a value of 2
                                    // selects the third item.
                                    comboBoxCell.Value = comboBoxCell.Items[(int)holdingRegisters[i][rowItem.Index]];
                                }));
                            }
                            else
                            {
                                // The cast to Int16 shows values above 32767 as negative, for
                                // example 65535 as -1.
                                dataGridView1.Invoke(new MethodInvoker(() => { rowItem.Cells[i].Value = (Int16)holdingRegisters[i][rowItem.Index]; }));
                            }
                        }
                        

                    }

                    else if (23 <= rowItem.Index && rowItem.Index < 33) // Coil registerları
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            // Coil rows are expected to be drop-downs with Off at index 0 and On
                            // at index 1. Row 23 shows coil 0 of each block, which is coil 50 in
                            // the second column.
                            var comboBoxCell = rowItem.Cells[i] as DataGridViewComboBoxCell;

                            int cmbIndex = coilsReg[i][rowItem.Index - 23] == false ? 0 : 1;
                            dataGridView1.Invoke(new MethodInvoker(() => { 
                            
                                comboBoxCell.Value = comboBoxCell.Items[cmbIndex];

                            
                            }));

                        }
                    }
                    else if (33 <= rowItem.Index && rowItem.Index < 38) // Input Registerları
                    {
                       
                        dataGridView1.Invoke(new MethodInvoker(() => {

                            for (int i = 0; i < 4; i++)
                            {
                                // Row 33 shows input register 0 of each channel, the same value
                                // the timer shows as the process value.
                                rowItem.Cells[i].Value = (Int16)inputRegisters[i][rowItem.Index - 33];
                            }
                        
                        
                        }));

                    }
                    else if (38 <= rowItem.Index && rowItem.Index < 41) // Discrete Registerlar
                    {
                        dataGridView1.Invoke(new MethodInvoker(() => {

                            for (int i = 0; i < 4; i++)
                            {
                                // Discrete cells hold the raw bool.
                                rowItem.Cells[i].Value = discreteRegisters[i][rowItem.Index - 38];
                            }
                           
                        }));
                    }

                    else if (rowItem.Index == 41) // Addr reg 200
                    {

                        // The address and baud rows are read again from register 200, with one
                        // request each, and filled only in column 0.
                        dataGridView1.Invoke(new MethodInvoker(() => { rowItem.Cells[0].Value = (Int16)_modBusMasterSerial.ReadInputRegisters(modbusAddress, 200, 1)[0]; }));
                    }
                    else if (rowItem.Index == 42) // Baud rate reg 200
                    {

                        dataGridView1.Invoke(new MethodInvoker(() => { rowItem.Cells[0].Value = (Int16)_modBusMasterSerial.ReadHoldingRegisters(modbusAddress, 200, 1)[0]; }));
                    }


                    // This check depends on the v1 flag alone. When the flag is off, the empty
                    // else below runs for every row and does nothing.
                    if (frmMain._isET1124A_v1_Selected)
                    {
                        if (rowItem.Index == 43) // RS485 error output off time reg 201
                        {

                            dataGridView1.Invoke(new MethodInvoker(() => { rowItem.Cells[0].Value = (Int16)_modBusMasterSerial.ReadHoldingRegisters(modbusAddress, 201, 1)[0]; }));

                        }
                        else if (rowItem.Index == 44) // RS485 connection loss check coil 10
                        {
                            dataGridView1.Invoke(new MethodInvoker(() =>
                            {
                                var comboBoxCell = rowItem.Cells[0] as DataGridViewComboBoxCell;

                                // A coil read as false selects Off (index 0), and true selects On
                                // (index 1).
                                int cmbIndex = _modBusMasterSerial.ReadCoils(modbusAddress, 10, 1)[0] == false ? 0 : 1;

                                comboBoxCell.Value = comboBoxCell.Items[cmbIndex];


                            }));

                        }

                    }
                    else
                    {
                    }

                }
            
            
            
            if (frmMain._languageSetting == "eng")
            {
                toolStrip1.Invoke(new MethodInvoker (() => { toolStripLabelConnectionStatus.Text = "Registers are read from ET1124."; }));
             }
            else
            {
                toolStrip1.Invoke(new MethodInvoker(() => { toolStripLabelConnectionStatus.Text = "ET1124 üzerinden register okuma işlemi tamamlandı."; }));
            }
        }
        #endregion
        /// <summary>
        /// Only builds the controls. The port, the scan and the grid start in the load handler.
        /// </summary>
        public frmET1124A()
        {
            InitializeComponent();
        }


        #region Value fileds
        /// <summary>
        /// The unit address found by the scan, used by every later request. It stays 0 until a scan
        /// matches.
        /// </summary>
        private byte modbusAddress = 0;
        /// <summary>
        /// Set true only when the scan finds a unit. It gates the grid build and is reset on each
        /// load.
        /// </summary>
        private bool _isET1124Ready = false;

        #endregion
        /// <summary>
        /// Created on each load run in GenerateDG. The timer, the Read button and cell edits all
        /// use it and expect a completed load.
        /// </summary>
        private Modbus.Device.IModbusSerialMaster _modBusMasterSerial;
        /// <summary>
        /// Created once per form and reused on refresh. It is closed when the form is closing.
        /// </summary>
        private SerialPort _serialPort;
        /// <summary>
        /// Maps a kind prefix and offset, such as h_5, to the entry's position in the JSON list. It
        /// is rebuilt on each load.
        /// </summary>
        Dictionary<string, int> m_mappings = new Dictionary<string, int>();
        private readonly string[] m_registers = new string[] { "h", "i", "c", "d" };
        private void frmET1124A_FormClosed(object sender, FormClosedEventArgs e)
        {
         }

        private void frmET1124A_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            

    
        }

        /// <summary>
        /// Runs on form load and again from the refresh tool button. It checks the chosen port name
        /// against the system's list, opens the port, removes the previous channel displays and
        /// starts GenerateDG on a new thread. An unknown port only sets a status message.
        /// </summary>
        private void frmET1124A_Load_1(object sender, EventArgs e)
        {
            this.Icon = draneRio.Properties.Resources.enda;
            if (frmMain._languageSetting == "eng")
            {
                this.Text = "ET1124A PID Universal Profil Controller Configuration Utility";
                this.toolStripLabelConnectionStatus.Text = "ET1124A modbus address is being searched , please wait.";
                this.toolStripButtonRefresh.Text = "Refresh";
                this.btnConnect1124A.Text = "Connect";
                this.btnDisconnect1124A.Text = "Disconnect";
                this.btnRead1124A.Text = "Read Register";
            }
            else
            {
                this.toolStripLabelConnectionStatus.Text = "ET1124A modbus adresi aranıyor , lütfen bekleyin .";
            }
            // Reset before each run, so a refresh starts with no device found and an empty mapping
            // table.
            _isET1124Ready = false;
            m_mappings = new Dictionary<string, int>();
            // The port name is the one chosen in the connection parameters. It is accepted only
            // if the system currently lists that port.
            string selectedPort = frmMain._serialPortforSetGetRegisters;
            bool validPort = false;
            string[] availablePorts = SerialPort.GetPortNames();
            // A plain name comparison. A port that is not in the list is rejected without any
            // attempt to open it.
            foreach (string port in availablePorts)
            {
                if (selectedPort.ToString() == port)
                {
                    validPort = true;
                }
            }
           

            if (validPort)
            {
                if (_serialPort == null)
                {
                    _serialPort = new SerialPort();
                    // The port is created once per form instance and configured through frmMain
                    // with a read and write timeout of 50 ms.
                    _serialPort = frmMain.configureSerialPort(_serialPort, 50);
                }
                // Open is retried until it succeeds. A listed port that cannot be opened (held by
                // another program) is reported as an unusable port.
                try
                {
                    while (!_serialPort.IsOpen) { _serialPort.Open(); }
                }
                catch (Exception)
                {
                    if (frmMain._languageSetting == "eng")
                    {
                        this.toolStripLabelConnectionStatus.Text = "Please check serial port and connection configuration.";
                    }
                    else
                    {
                        this.toolStripLabelConnectionStatus.Text = "Lütfen seri port ve bağlantı ayarlarını kontrol ediniz.";
                    }
                    return;
                }
                // Repeats passes over the panel until a pass finds no display left. The group box
                // with the buttons stays in the panel, so each pass visits at least one control
                // and the flag can be set.
                bool isClearedParent = false;
                while (!isClearedParent)
                {
                    foreach (var item in flowLayoutPanel1.Controls)
                    {
                        // The count is taken before the current control is removed. The pass that
                        // removes the last display still sees one, so another pass follows.
                        int count = flowLayoutPanel1.Controls.OfType<myDigitalDisplay>().Where(disp => disp != null).Count();
                        if (count == 0)
                        {
                            isClearedParent = true;
                        }
                        if (item is myDigitalDisplay)
                        {
                            // Removed displays are also disposed, since they are not reused.
                            flowLayoutPanel1.Controls.Remove(item as myDigitalDisplay);
                            (item as myDigitalDisplay).Dispose();
                        }
                    }
                }
                flowLayoutPanel1.Refresh();
                // The scan and grid build run off the UI thread so the form stays responsive. That
                // thread changes controls only through Invoke.
                _modbusReadingThread = new Thread(this.GenerateDG);
                _modbusReadingThread.Start();
            }
            else
            {
                if (frmMain._languageSetting == "eng")
                {
                    this.toolStripLabelConnectionStatus.Text = "Please check serial port and connection configuration.";
                }
                else
                {
                    this.toolStripLabelConnectionStatus.Text = "Lütfen seri port ve bağlantı ayarlarını kontrol ediniz.";
                }
            }
          


        }

        private void frmET1124A_FormClosed_1(object sender, FormClosedEventArgs e)
        {
            // Tells the main form that this page is no longer open.
            frmMain._isET1124AConfigurationPageOpened = false;
          
        }

        /// <summary>
        /// Closes the port if one was made, so the system port is free for the next open. The v1
        /// flag is cleared, so the extra rows appear next time only if it is set again.
        /// </summary>
        private void frmET1124A_FormClosing_1(object sender, FormClosingEventArgs e)
        {
            if (_serialPort != null)
            {
                _serialPort.Close();
            }
            frmMain._isET1124A_v1_Selected = false;
        }

        /// <summary>
        /// Starts the 2-second polling. With the grid read-only and refresh off, no cell write or
        /// new scan can start while polling runs.
        /// </summary>
        private void btnConnect1124A_Click_1(object sender, EventArgs e)
        {
            dataGridView1.ReadOnly = true;
            btnConnect1124A.Enabled = false;
            toolStripButtonRefresh.Enabled = false;
            btnDisconnect1124A.Enabled = true;
            //serial
            timer1.Enabled = true;
        }

        /// <summary>
        /// Stops polling, unlocks the grid and refresh, and resets every display to 88.88 with the
        /// off LED image.
        /// </summary>
        private void btnDisconnect1124A_Click_1(object sender, EventArgs e)
        {
            dataGridView1.ReadOnly = false;
            btnConnect1124A.Enabled = true;
            toolStripButtonRefresh.Enabled = true;
            btnDisconnect1124A.Enabled = false;
            //serial
            timer1.Enabled = false;
            foreach (Control item in flowLayoutPanel1.Controls)
            {
                if (item is myDigitalDisplay)
                {
                    (item as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = "88.88";
                    (item as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = "88.88";
                    (item as myDigitalDisplay).pictureBoxLed1Status.Image = draneRio.Properties.Resources.led_red_flu;
                }
            }
        }

        /// <summary>
        /// Reads all values again on the UI thread. A failed request shows the interrupted message,
        /// and cells filled before the failure keep their new values.
        /// </summary>
        private void btnRead1124A_Click_1(object sender, EventArgs e)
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

        /// <summary>
        /// Writes an edited cell back to the device. The row tag gives the kind and offset, and the
        /// column gives the channel, so Holding_5 in column 2 writes holding register 105. Holding
        /// rows write one register and Coil rows write one coil. Input and Discrete rows fall to
        /// the default case and are not written.
        /// </summary>
        private void dataGridView1_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            int col = e.ColumnIndex;
            String s = dataGridView1.Rows[row].Tag.ToString().Split('_')[0];
            // The address is the offset plus col*50. The baud row, Holding_200, in column 0 gives
            // 200.
            ushort s2 = Convert.ToUInt16(Convert.ToUInt16(col * 50) + Convert.ToInt16(dataGridView1.Rows[row].Tag.ToString().Split('_')[1]));


            int type;
            if (s == "Holding")
            {
                type = 1;
            }
            else if (s == "Coil")
            {
                type = 2;
            
            }
            else { type = 1111;  }


            switch (type)
            {
                case 1:
                    // Text that is not a 16-bit number gets the invalid-value message below.
                    short value = 0;
                    if (dataGridView1.Rows[row].Cells[col].Value != null && (dataGridView1.Rows[row].Cells[col] is DataGridViewComboBoxCell || short.TryParse(dataGridView1.Rows[row].Cells[col].Value.ToString(), out value)))
                    {
                        ushort data = 0;
                        if (dataGridView1.Rows[row].Cells[col] is DataGridViewComboBoxCell)
                        {
                            // A drop-down writes the index of its chosen item, so the third item
                            // writes 2.
                            data = (ushort)Convert.ToInt16((dataGridView1.Rows[row].Cells[col] as DataGridViewComboBoxCell).Items.IndexOf(dataGridView1.Rows[row].Cells[col].Value));

                            // Grid row 16 adds a fixed 23040 to that index before the write.
                            if (row == 16)
                            {
                                data += 23040;
                            }
                        }
                        else
                        {
                            // Text is parsed as a signed 16-bit value and then reinterpreted as
                            // unsigned. For example, -1 is sent as 65535.
                            data = (ushort)value;
                        }
                        
                        try
                        {

                            // Written to the unit found by the scan. A failed write shows the
                            // not-updated message, and the cell keeps the edited value.
                            _modBusMasterSerial.WriteSingleRegister(modbusAddress, s2, data);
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
                // The coil is written as a one-element array. Item index 0 (Off) writes false, and
                // any other item writes true.
                case 2:
                    if (dataGridView1.Rows[row].Cells[col].Value != null)
                    {

                        bool[] writeCoil = new bool[1];
                        // The Coil row's cell is taken to be a drop-down.
                        if ((dataGridView1.Rows[row].Cells[col] as DataGridViewComboBoxCell).Items.IndexOf(dataGridView1.Rows[row].Cells[col].Value) == 0)
                        {
                            writeCoil[0] = false;

                            try
                            {

                                _modBusMasterSerial.WriteMultipleCoils(modbusAddress, s2, writeCoil);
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
                            writeCoil[0] = true;
                            try
                            {

                                _modBusMasterSerial.WriteMultipleCoils(modbusAddress, s2, writeCoil);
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
                default:
                    break;
            }





        }

        /// <summary>
        /// Fires every 2000 ms while connected and runs on the UI thread, so each tick holds the
        /// form for the requests it makes. For each channel display it reads four values at base
        /// channel*50: input registers base and base+1 as the process and set values, holding base
        /// as the mode, and discrete input base for the LED.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {
         
            foreach (Control c in flowLayoutPanel1.Controls)
            {
                // A failed request for one channel sets both of its digit displays to 88.88, and
                // the loop goes on to the next control.
                try
                {
                    if (c is myDigitalDisplay)
                    {
                        // The Tag set in GenerateDG gives the channel 0 to 3, so channel index 1
                        // reads from address 50.
                        byte slave = Convert.ToByte(c.Tag);
                        ushort[] PVReg = _modBusMasterSerial.ReadInputRegisters(modbusAddress, Convert.ToUInt16(slave * 50), 1);
                        // The cast to short makes raw values above 32767 negative, for example
                        // 65526 becomes -10.
                        int PV = (short)PVReg[0];
                        ushort[] SVReg = _modBusMasterSerial.ReadInputRegisters(modbusAddress, Convert.ToUInt16(slave * 50 + 1), 1);
                        int SV = (short)SVReg[0];
                        ushort[] miscReg = _modBusMasterSerial.ReadHoldingRegisters(modbusAddress, Convert.ToUInt16(slave * 50), 1);
                        int ioMode = (short)miscReg[0];
                        bool[] digReg = _modBusMasterSerial.ReadInputs(modbusAddress, Convert.ToUInt16(slave * 50), 1);

                        

                        // Even modes are shown with one decimal place as value/10. The split on
                        // ',' or '.' takes the decimal separator of any culture. For example, 253
                        // gives "25,3" or "25.3" and is shown as "25.3". A whole result such as
                        // 250 gives "25" and is shown as "25.0".
                        if ((ioMode == 0) || (ioMode == 2) || (ioMode == 4) || (ioMode == 6) || (ioMode == 8))// Analoq
                        {

                            (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = ((Convert.ToDecimal(PV) / Convert.ToDecimal(10)).ToString()).Split(',', '.')[0];

                            // A negative value keeps its minus sign in the text: -53 gives -5.3,
                            // split into "-5" and "3" and joined as "-5.3".
                            if ((Convert.ToDecimal(PV) / Convert.ToDecimal(10)).ToString().Split(',', '.').Count() > 1)
                            {
                                (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText + "." + (Convert.ToDecimal(PV) / Convert.ToDecimal(10)).ToString().Split(',', '.')[1];

                            }
                            else
                            {
                                (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText + ".0";

                            }
                            (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = ((Convert.ToDecimal(SV) / Convert.ToDecimal(10)).ToString()).Split(',', '.')[0];

                            if ((Convert.ToDecimal(SV) / Convert.ToDecimal(10)).ToString().Split(',', '.').Count() > 1)
                            {
                                (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText + "." + (Convert.ToDecimal(SV) / Convert.ToDecimal(10)).ToString().Split(',', '.')[1];

                            }
                            else
                            {
                                (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText + ".0";

                            }
                           // The separate sign label is shown only when the value is negative.
                           if(PV>=0)
                            {
                                (c as myDigitalDisplay).lblPVSign.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).lblPVSign.Visible = false; }));
                            }
                            else{
                            (c as myDigitalDisplay).lblPVSign.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).lblPVSign.Visible = true; }));

                        }
                            if(SV>=0)
                            {
                                (c as myDigitalDisplay).lblSVSign.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).lblSVSign.Visible = false; }));
                            }
                            else{
                            (c as myDigitalDisplay).lblSVSign.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).lblSVSign.Visible = true; }));

                            }
                        }
                        else if ((ioMode == 1) || (ioMode == 3) || (ioMode == 5) || (ioMode == 7) || (ioMode == 9))// Dig
                        {
                            (c as myDigitalDisplay).digitalDisplayControlProcessValue.DigitText = (PV).ToString();
                            (c as myDigitalDisplay).digitalDisplayControlSetValue.DigitText = (SV).ToString();
                           
                                // Odd modes show the value as a whole number with no scaling.
                                // Modes outside 0 to 9 leave both digit displays unchanged, so
                                // only the LED below is updated.
                                if(PV>=0)
                                {
                                (c as myDigitalDisplay).lblPVSign.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).lblPVSign.Visible = false; }));
                            }
                            else{
                                (c as myDigitalDisplay).lblPVSign.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).lblPVSign.Visible = true; }));

                                }
                                if(SV>=0)
                                {
                                    (c as myDigitalDisplay).lblSVSign.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).lblSVSign.Visible = false; }));
                            }
                            else{
                                (c as myDigitalDisplay).lblSVSign.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).lblSVSign.Visible = true; }));

                            }
                        }
                        // The channel's first discrete input picks the LED image: the lit image
                        // when true, the off image when false.
                        if (digReg != null)
                        {
                            if (digReg[0] == false)
                            {
                                (c as myDigitalDisplay).pictureBoxLed1Status.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).pictureBoxLed1Status.Image = draneRio.Properties.Resources.led_red_flu; }));
                            }
                            else
                            {
                                (c as myDigitalDisplay).pictureBoxLed1Status.Invoke(new MethodInvoker(() => { (c as myDigitalDisplay).pictureBoxLed1Status.Image = draneRio.Properties.Resources.led_red; }));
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
    }
}
