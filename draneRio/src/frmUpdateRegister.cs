/*
 * Lets the user pick a project device, read each of its configured Modbus registers over an RTU
 * serial link, and write coils or holding registers back one at a time. Loading the form opens the
 * serial port and fills the device list from frmMain._listProjectDevices. Choosing a device probes
 * it, builds a grid from its register table and reads every row. Clicking a row's button then
 * reads or writes that single register. Handlers look the device up again by its label each time,
 * and texts switch language on frmMain._languageSetting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using Modbus.Device;
namespace draneRio
{
    /// <summary>
    /// The form keeps one SerialPort for its whole lifetime, and the Modbus master is rebuilt over
    /// that port before each read pass and each button action.
    /// </summary>
    public class frmUpdateRegister : Form
    {
        /// <summary>
        /// Recreated over _serialPort on each device selection and each grid button click, so it
        /// carries no state from one action to the next.
        /// </summary>
        private IModbusSerialMaster _modBusMasterSerial = null;
        /// <summary>
        /// Opened in the load handler and closed in FormClosing; every Modbus call on this form
        /// goes through it.
        /// </summary>
        private SerialPort _serialPort;
        /// <summary>
        /// Chooses the action for a grid button click: 0 to 3 read a coil, discrete input, holding
        /// register or input register, 4 writes a coil, 5 writes a holding register, and 1111 means
        /// no action.
        /// </summary>
        int _functionNumber = 1111;
        private Label lblDevice;
        private ComboBox comboBoxSelectDevice;
        private Label lblStatus;
        private DataGridView dataGridView1;
        private ProgressBar progressBar1;
        private System.ComponentModel.IContainer components = null;
        public frmUpdateRegister()
        {
            InitializeComponent();
        }

        //load 
        private void frmUpdateRegister_Load(object sender, EventArgs e)
        {
            // Sets the icon and, only for English, replaces the title and label text; the text set
            // in InitializeComponent is the non-English version.
            this.Icon = global::draneRio.Properties.Resources.lanvoza;
            if (frmMain._languageSetting=="eng")
            {
                this.Text = "Update Parameters";
                lblDevice.Text = "Select Device in order to read register values :";
            }
            try
            {
                _serialPort = new SerialPort();
                // Port settings come from the main form, with a read and write timeout of 100 ms.
                _serialPort = frmMain.configureSerialPort(_serialPort,100);
                // Open is retried until the port reports open; if Open throws, control jumps to
                // the catch below and the device list stays empty.
                while (!_serialPort.IsOpen)
                {
                    _serialPort.Open();
                }
                if (_serialPort.IsOpen)
                {
                    if (frmMain._languageSetting != "eng")
                    {
                        lblStatus.Text = "RS-485 Bağlantısı açıldı.";
                    }
                    else
                    {
                        lblStatus.Text = "RS-485 connection is opened.";
                    }
                    // Device labels fill the combo box in list order; later handlers find the
                    // device again by matching this label, so the first device with a given label
                    // is the one used.
                    foreach (var item in frmMain._listProjectDevices)
                    {
                        comboBoxSelectDevice.Items.Add(item.deviceLabel);

                    }
                }
                else
                {
                    if (frmMain._languageSetting != "eng")
                    {
                        lblStatus.Text = "RS-485 Bağlantısı açılamadı.";
                    }
                    else
                    {
                        lblStatus.Text = "RS-485 connection is not opened.";
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure while configuring or opening the port leaves the combo box empty, so
                // no device can be selected and no Modbus traffic happens from this form.
                if (frmMain._languageSetting != "eng")
                {
                    lblStatus.Text = "RS-485 Bağlantısı açılamadı.";
                }
                else
                {
                    lblStatus.Text = "RS-485 connection is not opened.";
                }
            }
        }
        private void frmUpdateRegister_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the shared static flag once this window has closed, so it no longer marks the
            // update form as open.
            frmMain._isUpdateRegisterOpened = false;
        }
        private void comboBoxSelectDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool _isConnected = false;
            // With the port closed nothing happens, and the status label keeps whatever the load
            // handler set.
            if (_serialPort.IsOpen)
            {
                _modBusMasterSerial = ModbusSerialMaster.CreateRtu(_serialPort);
                try
                {
                    // to prevent misbehaviour check device is connected or not
                    IEnumerable<byte> _val1 = frmMain._listProjectDevices.Where(d => d.deviceLabel == comboBoxSelectDevice.SelectedItem.ToString()).Select(d => d.devicesAdress);
                    // The probe reads one holding register at address 0 from the selected device's
                    // address; a timeout, an exception reply or no device with that label lands in
                    // the catch and counts as not connected.
                    _modBusMasterSerial.ReadHoldingRegisters(_val1.First(), 0, 1);
                    // Reached only when the probe read returned without throwing.
                    _isConnected = true;
                }
                catch (Exception ex)
                {
                    _isConnected = false;
                }
                if (_isConnected)
                {
                    //get selected device and its parameters and print data grid view
                         
                    dataGridView1.DataSource=null;
                    // Clearing the data source and then the columns removes the four bound columns
                    // and the three added ones from a previous selection, so the fixed column
                    // indexes used below start again from zero.
                    dataGridView1.Columns.Clear();

                    


                    // The register table and the Modbus address of the selected device are picked
                    // by label; both are lazy queries that run again each time First() is called.
                    IEnumerable<DataTable> _values = frmMain._listProjectDevices.Where(d => d.deviceLabel == comboBoxSelectDevice.SelectedItem.ToString()).Select(d => d.tblDeviceRegister);
                    IEnumerable<byte> _val2 = frmMain._listProjectDevices.Where(d => d.deviceLabel == comboBoxSelectDevice.SelectedItem.ToString()).Select(d => d.devicesAdress);
                    DataTable _table;
                    _table = new DataTable();
                    // Only the header text differs by language; the column order fixes the grid
                    // indexes 0 to 3 that the rest of this form relies on.
                    if (frmMain._languageSetting=="eng")
                    {
                        _table.Columns.Add("Register Type", typeof(string));
                        _table.Columns.Add("Register Name", typeof(string));
                        _table.Columns.Add("Register Address", typeof(int));
                        _table.Columns.Add("Register Definition", typeof(string));

                    }  
                    else
                    {
                        _table.Columns.Add("Register Tipi", typeof(string));
                        _table.Columns.Add("Register Adı", typeof(string));
                        _table.Columns.Add("Register Addresi", typeof(int));
                        _table.Columns.Add("Register Açıklaması", typeof(string));

                    } 
                   



                    // Copies type, name and address from columns 0 to 2 of the device table and
                    // takes the description from its column 4, which holds both language versions
                    // joined by an underscore.
                    foreach (DataRow _row in _values.First().Rows)
                    {
                        
                            DataRow _rownew;
                            _rownew = _table.NewRow();
                            _rownew[0] = _row[0];
                            _rownew[1] = _row[1];
                            _rownew[2] = _row[2];
                            if (frmMain._languageSetting!="eng")
                            {
                                // For a description "A_B" the split gives ["A","B"]: index 0 is
                                // shown in the non-English view and index 1 in English.
                                _rownew[3] = _row[4].ToString().Split('_').ElementAt(0);
                            }
                            else
                            {
                                _rownew[3] = _row[4].ToString().Split('_').ElementAt(1);
                            }
                            
                            _table.Rows.Add(_rownew);
                       
                    }


                    

                    

                    // Binding the table creates grid columns 0 to 3; widths and read-only flags
                    // are set only after binding because those columns do not exist before it.
                    dataGridView1.DataSource = _table;
                    dataGridView1.Columns[0].ReadOnly = true;
                    dataGridView1.Columns[0].Width = 100;
                    dataGridView1.Columns[1].ReadOnly = true;
                    dataGridView1.Columns[1].Width = 70;
                    dataGridView1.Columns[2].ReadOnly = true;
                    dataGridView1.Columns[2].Width = 50;
                    dataGridView1.Columns[3].ReadOnly = true;
                    dataGridView1.Columns[3].Width = 400;
                    dataGridView1.AllowUserToResizeColumns = false;
                    dataGridView1.AllowUserToResizeRows = false;
                    // Added after the four bound columns, this text box becomes column 4, where
                    // read values appear and where values to write are typed.
                    DataGridViewTextBoxColumn _textBoxColumn = new DataGridViewTextBoxColumn();
                    dataGridView1.Columns.Add(_textBoxColumn);
                    if (frmMain._languageSetting != "eng")
                    {
                        _textBoxColumn.HeaderText = "Register Değeri";
                        _textBoxColumn.Name = "txt";
                    }
                    else
                    {
                        _textBoxColumn.HeaderText = "Register Value";
                        _textBoxColumn.Name = "txt";
                    }
                               
                    // Becomes column 5; the click handler treats a click in this column as a write
                    // request.
                    DataGridViewButtonColumn _writebuttonColumn = new DataGridViewButtonColumn();
                    dataGridView1.Columns.Add(_writebuttonColumn);
                    if (frmMain._languageSetting != "eng")
                    {
                        _writebuttonColumn.HeaderText = "Register Yaz";
                        _writebuttonColumn.Text = "Yaz";
                        _writebuttonColumn.Name = "btn";
                        _writebuttonColumn.UseColumnTextForButtonValue = true;
                    }
                    else
                    {
                        _writebuttonColumn.HeaderText = "Write Register";
                        _writebuttonColumn.Text = "Write";
                        _writebuttonColumn.Name = "btn";
                        _writebuttonColumn.UseColumnTextForButtonValue = true;
                    }
                    // Becomes column 6; the click handler treats a click in this column as a read
                    // request.
                    DataGridViewButtonColumn _readbuttonColumn = new DataGridViewButtonColumn();
                    dataGridView1.Columns.Add(_readbuttonColumn);
                    if (frmMain._languageSetting != "eng")
                    {
                        _readbuttonColumn.HeaderText = "Register Oku";
                        _readbuttonColumn.Text = "Oku";
                        _readbuttonColumn.Name = "btn";
                        _readbuttonColumn.UseColumnTextForButtonValue = true;
                    }
                    else
                    {
                        _readbuttonColumn.HeaderText = "Read Register";
                        _readbuttonColumn.Text = "Read";
                        _readbuttonColumn.Name = "btn";
                        _readbuttonColumn.UseColumnTextForButtonValue = true;
                    }


                    
                    // Sorting is turned off on all seven columns, so rows stay in the order of the
                    // device's register table.
                    dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridView1.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridView1.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridView1.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;

                    foreach (DataGridViewRow _row in dataGridView1.Rows)
                    {
                        // Input and Discrete registers are read-only in Modbus, so their write
                        // cell is swapped for a plain text cell and shows no button; the column is
                        // still a button column, but the click handler maps these types in column
                        // 5 to no action.
                        if (_row.Cells[0].Value.ToString() == "Input" || _row.Cells[0].Value.ToString() == "Discrete")
                        {
                            _row.Cells[5]=new DataGridViewTextBoxCell();   
                        }
                       
                    }


                    // The bar counts rows, with one step per register whether its read succeeds or
                    // not, so it reaches Maximum when the loop below ends.
                    progressBar1.Minimum = 0;
                    progressBar1.Maximum = dataGridView1.Rows.Count;
                    progressBar1.Value = 0;
                    if (frmMain._languageSetting != "eng")
                    {
                        lblStatus.Text = "Cihaz parametreleri okunuyor.";
                    }
                    else
                    {
                        lblStatus.Text = "Device parameters is being read.";
                    }

                    // Reads the rows one register at a time in grid order, using the Modbus
                    // function that matches the row's type in column 0 and the address in column
                    // 2.
                    foreach (DataGridViewRow _row in dataGridView1.Rows)
                    {
                         
                        try
                        {
                             if (_row.Cells[0].Value.ToString() == "HoldingRegister")
                            {
                                ushort[] _inputvalue = _modBusMasterSerial.ReadHoldingRegisters(_val2.First(), Convert.ToUInt16(_row.Cells[2].Value), 1);
                                // Holding and input registers arrive as unsigned 16-bit words and
                                // are shown as signed values, so 0xFFFF displays as -1 and 0x7FFF
                                // as 32767.
                                _row.Cells[4].Value = ((short)_inputvalue[0]).ToString();
                            }

                            else if (_row.Cells[0].Value.ToString() == "Input")
                            {
                                ushort[] _inputvalue = _modBusMasterSerial.ReadInputRegisters(_val2.First(), Convert.ToUInt16(_row.Cells[2].Value), 1);
                                _row.Cells[4].Value = ((short)_inputvalue[0]).ToString();
                            }

                            else if (_row.Cells[0].Value.ToString() == "Coil")
                            {
                                bool[] _inputvalue = _modBusMasterSerial.ReadCoils(_val2.First(), Convert.ToUInt16(_row.Cells[2].Value), 1);
                                // Coils and discrete inputs display as "1" or "0".
                                _row.Cells[4].Value = (_inputvalue[0] ? "1" : "0");
                            }

                            else if (_row.Cells[0].Value.ToString() == "Discrete")
                            {
                                bool[] _inputvalue = _modBusMasterSerial.ReadInputs(_val2.First(), Convert.ToUInt16(_row.Cells[2].Value), 1);
                                _row.Cells[4].Value = (_inputvalue[0] ? "1" : "0");
                            }
                            
                              
                        }
                        catch (Exception ex)
                        {
                            // A failed read blanks only this row's value, and the loop goes on to
                            // the next register.
                            _row.Cells[4].Value = null; 
                        }
                        progressBar1.Value += 1;    
                    }
                    if (frmMain._languageSetting != "eng")
                    {
                        lblStatus.Text = "Cihaz parametreleri okundu.";
                    }
                    else
                    {
                        lblStatus.Text = "Device parameters is read.";
                    }
                }
                else
                {
                    // Shown when the probe read failed; the grid keeps whatever it held before
                    // this selection.
                    if (frmMain._languageSetting != "eng")
                    {
                        lblStatus.Text = "Cihaz ile bağlantı kurulamadı.";
                    }
                    else
                    {
                        lblStatus.Text = "Can not connect to device.";
                    }
                }
            }
        }
        private void frmUpdateRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs before FormClosed and releases the port that the load handler opened.
            _serialPort.Close();
        }
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The cast relies on dataGridView1 being the only control wired to this handler in
            // InitializeComponent.
            DataGridView _sender = (DataGridView)sender;
            // check that clicked cell is from ButtonColumn type
            if (_sender.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {

                // Header clicks arrive with RowIndex -1 and are ignored.
                if (e.RowIndex >= 0)
                {
                    if (comboBoxSelectDevice.SelectedItem.ToString() != "")
                    {
                        IEnumerable<byte> _val1 = frmMain._listProjectDevices.Where(d => d.deviceLabel == comboBoxSelectDevice.SelectedItem.ToString()).Select(d => d.devicesAdress);
                        // First() takes the address of the first project device whose label
                        // matches the current selection.
                        byte _deviceAddress = _val1.First();
                        ushort _adet = 1;
                        string _registerType = "";
                        ushort _registerAdress = 0;
                        _registerType = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
                        _registerAdress = Convert.ToUInt16(dataGridView1.Rows[e.RowIndex].Cells[2].Value);
                        // Column 6 is the read button and column 5 the write button, and the
                        // register type in column 0 picks the function. For example, a
                        // HoldingRegister row clicked in column 5 gives 5, and an Input row
                        // clicked in column 5 falls through to 1111.
                        if (_registerType == "Coil" && e.ColumnIndex == 6)
                        {
                            _functionNumber = 0;
                        }
                        else if (_registerType == "Discrete" && e.ColumnIndex == 6)
                        {
                            _functionNumber = 1;
                        }
                        else if (_registerType == "HoldingRegister" && e.ColumnIndex == 6)
                        {
                            _functionNumber = 2;
                        }
                        else if (_registerType == "Input" && e.ColumnIndex == 6)
                        {
                            _functionNumber = 3;
                        }
                        else if (_registerType == "Coil" && e.ColumnIndex == 5)
                        {
                            _functionNumber = 4;
                        }
                        else if (_registerType == "HoldingRegister" && e.ColumnIndex == 5)
                        {
                            _functionNumber = 5;
                        }
                        else
                        {
                            // 1111 matches no case in the switch below, so the click does nothing.
                            _functionNumber = 1111;
                        }
                        
                        try
                        {
                            // With the port closed the click is ignored without any message.
                            if (_serialPort.IsOpen)
                            {
                                _modBusMasterSerial = ModbusSerialMaster.CreateRtu(_serialPort);

                                switch (_functionNumber)
                                {
                                    
                                    case 0:  //READ FUNCTION READ COIL 0X01 bitI olarak okunur
                                    {


                                        bool[] _inputvalue = _modBusMasterSerial.ReadCoils(_deviceAddress,_registerAdress, _adet);
                                        dataGridView1.Rows[e.RowIndex].Cells[4].Value = (_inputvalue[0] ? "1" : "0");
                                        break;
                                    }
                                    case 1:  // READ FUNCTION READ DISCRETE 0X02 bitI olarak okunur
                                    {


                                        bool[] _inputvalue = _modBusMasterSerial.ReadInputs(_deviceAddress,_registerAdress, _adet);
                                        dataGridView1.Rows[e.RowIndex].Cells[4].Value = (_inputvalue[0] ? "1" : "0");
                                        break;
                                    }
                                    case 2:  // READ FUNCTION READ HOLDING REGISTER 0X03 16 bitI olarak okunur signed integer formatýnda
                                    {

                                        ushort[] _inputvalue = _modBusMasterSerial.ReadHoldingRegisters(_deviceAddress,_registerAdress,_adet);
                                        // Uses the same signed display as the bulk read, so a
                                        // re-read of one row looks the same as the value shown
                                        // after selecting the device.
                                        dataGridView1.Rows[e.RowIndex].Cells[4].Value = ((short)_inputvalue[0]).ToString();
                                        break;
                                    }
                                    case 3: // READ FUNCTION READ INPUTREGISTER 0X04 16 bitI olarak okunur signed integer formatýnda
                                    {


                                        ushort[] _inputvalue = _modBusMasterSerial.ReadInputRegisters(_deviceAddress,_registerAdress, _adet);
                                       
                                        dataGridView1.Rows[e.RowIndex].Cells[4].Value = ((short)_inputvalue[0]).ToString();
                                        break;
                                    }
                                    case 4: 
                                    {
                                        // The value to write is the text typed in column 4, and
                                        // only "0" and "1" are accepted; anything else shows a
                                        // validation message and sends nothing.
                                        if (dataGridView1.Rows[e.RowIndex].Cells[4].Value != null)
                                        {
                                            bool[] _temp = new bool[] { false };
                                            if (dataGridView1.Rows[e.RowIndex].Cells[4].Value.ToString() == "0")
                                            {
                                                _temp[0] = false;
                                                try
                                                {
                                                    // A one-element array writes exactly one coil at
                                                    // _registerAdress.
                                                    _modBusMasterSerial.WriteMultipleCoils(_deviceAddress,_registerAdress, _temp);  // write function
                                                    if (frmMain._languageSetting!="eng")
                                                    {
                                                        MessageBox.Show("Coil güncellendi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Coil is updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                    // After a successful write the value cell is
                                                    // emptied, so the row shows no value until it is
                                                    // read again.
                                                    dataGridView1.Rows[e.RowIndex].Cells[4].Value ="";
                                                }
                                                catch (Exception ex)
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
                                            else if (dataGridView1.Rows[e.RowIndex].Cells[4].Value.ToString() == "1")
                                            {
                                                _temp[0] = true;
                                                try
                                                {
                                                    _modBusMasterSerial.WriteMultipleCoils(_deviceAddress,_registerAdress, _temp);  // write function
                                                    if (frmMain._languageSetting != "eng")
                                                    {
                                                        MessageBox.Show("Coil güncellendi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Coil is updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                    dataGridView1.Rows[e.RowIndex].Cells[4].Value = "";
                                                }
                                                catch (Exception ex)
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
                                                if (frmMain._languageSetting != "eng")
                                                {
                                                    MessageBox.Show("Lütfen geçerli değer (0 ya da 1) giriniz.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Please enter valid value (0 or 1) .", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
                                    }
                                    case 5:
                                    {
                                        if (dataGridView1.Rows[e.RowIndex].Cells[4].Value != null)
                                        {
                                            ushort _temp = 0;
                                            // The text is parsed as a signed 16-bit number and its
                                            // bits are sent as the unsigned word, so "-1" is
                                            // written as 65535 and "100" as 100. Text that is not
                                            // a number, or lies outside -32768 to 32767, throws
                                            // here, outside the inner try, and the outer catch
                                            // shows the general failure message.
                                            _temp = (ushort)Convert.ToInt16(dataGridView1.Rows[e.RowIndex].Cells[4].Value.ToString());
                                            try
                                            {
                                                _modBusMasterSerial.WriteSingleRegister(_deviceAddress, _registerAdress, _temp);  // write function
                                                if (frmMain._languageSetting != "eng")
                                                {
                                                    MessageBox.Show("Register güncellendi. ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Register is updated.  ", " ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                dataGridView1.Rows[e.RowIndex].Cells[4].Value = "";
                                            }
                                            catch (Exception ex)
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
                                    }
                                }//switch

                            }//if series port open
                          
                        }
                        catch (Exception ex)
                        {
                            // Reached when building the Modbus master, a read or the value
                            // conversion throws; write failures are reported first by their own
                            // inner catches.
                            if (frmMain._languageSetting != "eng")
                            {
                                MessageBox.Show("İşlem yapılamadı lütfen fiziksel bağlantı ve bağlantı parametrelerini kontrol edin ve tekrar deneyin.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                MessageBox.Show("Porcess could not be performed ,please check physical connections,connection parameters and try again.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        


                    }


                }//row selection index >=0
            }//datagridview1 column select 
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls, sets the non-English default texts that the load handler replaces
        /// for English, and wires the load, closing, closed, selection and cell-click handlers that
        /// drive the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblDevice = new System.Windows.Forms.Label();
            this.comboBoxSelectDevice = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(12, 16);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(220, 13);
            this.lblDevice.TabIndex = 8;
            this.lblDevice.Text = "Cihaz seçerek register değerlerini okuyunuz  :";
            // 
            // comboBoxSelectDevice
            // 
            this.comboBoxSelectDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectDevice.FormattingEnabled = true;
            this.comboBoxSelectDevice.Location = new System.Drawing.Point(292, 8);
            this.comboBoxSelectDevice.Name = "comboBoxSelectDevice";
            this.comboBoxSelectDevice.Size = new System.Drawing.Size(136, 21);
            this.comboBoxSelectDevice.TabIndex = 12;
            this.comboBoxSelectDevice.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectDevice_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(12, 633);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 20);
            this.lblStatus.TabIndex = 14;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 35);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(984, 594);
            this.dataGridView1.TabIndex = 15;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(434, 6);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(562, 23);
            this.progressBar1.TabIndex = 16;
            // 
            // frmUpdateRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1008, 658);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.comboBoxSelectDevice);
            this.Controls.Add(this.lblDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmUpdateRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parametre Güncelleme";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdateRegister_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUpdateRegister_FormClosed);
            this.Load += new System.EventHandler(this.frmUpdateRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
           
        }
       
    }
