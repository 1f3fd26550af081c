/*
 * Lets the user pick a project device, tick some of its registers and a date range, then read
 * those registers' stored rows from the database. The rows are either shown in the grid or written
 * as a semicolon-separated file on the desktop. Load fills the combo box from
 * frmMain._listProjectDevices and keeps index 0 as a prompt item, so both buttons act only when a
 * real device (index above 0) is chosen. The selection handler stores the device label in
 * selectedDeviceName and lists its register names, and both buttons then pass that label to
 * SqlScripts.readTable together with a bracketed column list and a WHERE clause. Closing the form
 * clears frmMain._isReportCreateOpened.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using Modbus.Device;
using Modbus.Utility;
using DigitalDisplay;
using draneRio.Classes;

namespace draneRio
{
    public partial class frmReportCreate : DockContent
    {

        public frmReportCreate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the label of the device last picked in the combo box and serves as the table name
        /// for SqlScripts.readTable. Only the selection handler sets it, and only for an index
        /// above 0.
        /// </summary>
        string selectedDeviceName = "";

        private void frmReportCreate_Load(object sender, EventArgs e)
        {
            // In English mode, the Turkish prompt set by the designer is cleared and replaced, so
            // index 0 is the prompt in either language.
            if (frmMain._languageSetting == "eng")
            {
                this.Text = "Report Creation";
                comboBoxProjectDevices.Items.Clear();
                comboBoxProjectDevices.Items.Add("Please select the device");
                btnCsvCreate.Text = "Export to csv file.";
                btnShowDeviceData.Text = "Show device register data";
                lblStartDateTime.Text = "Start date :";
                lblEndDateTime.Text = "End date :";
            }
            // Devices are appended after the prompt, so the device at list position n sits at
            // combo index n + 1. For example, the first device is at index 1.
            foreach (var item in frmMain._listProjectDevices)
            {
                comboBoxProjectDevices.Items.Add(item.deviceLabel);
            }
            //default selectedIndex =0
            comboBoxProjectDevices.SelectedIndex = 0;

        }

        /// <summary>
        /// Rebuilds the register list from scratch on every change and clears the row count label.
        /// When the prompt at index 0 is selected, both stay empty, and selectedDeviceName keeps
        /// its previous value.
        /// </summary>
        private void comboBoxProjectDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkedBoxRegisterList.Items.Clear();
            lblInfo.Text = "";
            if (comboBoxProjectDevices.SelectedIndex > 0)
            {
                selectedDeviceName = comboBoxProjectDevices.SelectedItem.ToString();
                // Matching is by label, so if two devices share a label, First picks the earlier
                // one in frmMain._listProjectDevices. A match exists as long as that list still
                // holds the labels added in Load.
                var selectedProjectDevices = frmMain._listProjectDevices.Where(r => r.deviceLabel == selectedDeviceName);

                // PV is listed without a null check, while SV and PV_1 are listed only when not
                // null. SV_1 is tested only inside the PV_1 branch, so a device with SV_1 but no
                // PV_1 never shows SV_1.
                checkedBoxRegisterList.Items.Add(selectedProjectDevices.First().PVRegisterName, false);

                if (selectedProjectDevices.First().SVRegisterName != null)
                {
                    checkedBoxRegisterList.Items.Add(selectedProjectDevices.First().SVRegisterName, false);
                }

                if (selectedProjectDevices.First().PV_1RegisterName != null)
                {
                    checkedBoxRegisterList.Items.Add(selectedProjectDevices.First().PV_1RegisterName, false);
                    if (selectedProjectDevices.First().SV_1RegisterName != null)
                    {
                        checkedBoxRegisterList.Items.Add(selectedProjectDevices.First().SV_1RegisterName, false);
                    }

                }
            }

        }

        private void btnShowDeviceData_Click(object sender, EventArgs e)
        {
            // The grid is emptied first, so an aborted or empty lookup leaves no rows from an
            // earlier device on screen.
            dataGridViewReceivedDataList.DataSource = null;

            if (comboBoxProjectDevices.SelectedIndex > 0)
            {
                string records = "";

                if (checkedBoxRegisterList.CheckedItems.Count > 0)
                {
                    // Builds the SELECT column list in checked order. For example, ticking Temp
                    // and Set gives "[readingID],[Temp],[Set],[datetime]". Each register name is
                    // wrapped in brackets exactly as it appears in the list.
                    records += "[readingID],";

                    foreach (var item in checkedBoxRegisterList.CheckedItems)
                    {
                        records += "[" + item.ToString() + "]";
                        records += ",";
                    }

                    records += "[datetime]";

                    // The index test repeats the outer one. Because the selection handler set
                    // selectedDeviceName for that same index, this branch is always taken here.
                    if (selectedDeviceName != "" && comboBoxProjectDevices.SelectedIndex != 0)
                    {
                        // The bounds are the start of the first picked day and the end of the last,
                        // written as "yyyy-M-d HH:mm:ss" so SQL Server style 120 can parse them.
                        // The time part of each picker is dropped.
                        string tableWhere = @"WHERE [datetime] between convert(datetime,'" + string.Format("{0:yyyy-M-d 00:00:00}", dateTimePickerFirstDateTime.Value) + @"',120) and convert(datetime,'" + string.Format("{0:yyyy-M-d 23:59:59}", dateTimePickerLastDateTime.Value) + @"',120)";


                        try
                        {
                            // The device label is used as the table name. When readTable returns
                            // null, the grid stays empty and lblInfo keeps whatever text it had.
                            var dt = SqlScripts.readTable(frmMain.connectionString, selectedDeviceName, records, tableWhere);
                            if (dt != null)
                            {
                                // Only the two fixed columns are renamed into the current
                                // language; register columns keep their database names. The rename
                                // must happen before binding and before the width lookup below,
                                // which finds the time column by its new name.
                                foreach (DataColumn item in dt.Columns)
                                {
                                    if (item.ColumnName == "readingID")
                                    {
                                        if (frmMain._languageSetting != "eng")
                                        {
                                            item.ColumnName = "Okuma No";
                                        }
                                        else
                                        {
                                            item.ColumnName = "Read ID";
                                        }
                                    }
                                    else if (item.ColumnName == "datetime")
                                    {
                                        if (frmMain._languageSetting != "eng")
                                        {
                                            item.ColumnName = "Okuma Zamanı";
                                        }
                                        else
                                        {
                                            item.ColumnName = "Read Time";
                                        }
                                    }
                                }

                                dataGridViewReceivedDataList.DataSource = dt;
                                if (frmMain._languageSetting != "eng")
                                {
                                    // Columns is looked up by the translated header set in the
                                    // loop above. If that loop's text changes, this name must
                                    // change with it.
                                    dataGridViewReceivedDataList.Columns["Okuma Zamanı"].Width = 120;
                                }
                                else
                                {
                                    dataGridViewReceivedDataList.Columns["Read Time"].Width = 120;
                                }

                                if (frmMain._languageSetting != "eng")
                                {
                                    // The count is the number of rows readTable returned for the
                                    // chosen range, for example "Data count : 42" in English.
                                    lblInfo.Text = "Okunan veri sayısı: " + dt.Rows.Count.ToString();
                                }
                                else
                                {
                                    lblInfo.Text = "Data count : " + dt.Rows.Count.ToString();
                                }

                            }
                        }
                        catch (Exception)
                        {

                            throw;
                        }
                    }
                }
                else
                {
                    if (frmMain._languageSetting != "eng")
                    {
                        MessageBox.Show("Lütfen en az bir parametre seçiniz.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Please select at least one parameter.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

            }
            else
            {
                if (frmMain._languageSetting != "eng")
                {
                    MessageBox.Show("Lütfen bir cihaz seçiniz.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Please select the device.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }

        }

        /// <summary>
        /// Runs the same device, register and date checks and the same query as the show button,
        /// but writes the result to a file instead of the grid. The grid is left as it was.
        /// </summary>
        private void btnCsvCreate_Click(object sender, EventArgs e)
        {
            if (comboBoxProjectDevices.SelectedIndex > 0)
            {
                string records = "";
                // readingID is added before the checked-items test here. This makes no difference,
                // because the no-selection branch never uses records.
                records += "[readingID],";

                if (checkedBoxRegisterList.CheckedItems.Count > 0)
                {

                    foreach (var item in checkedBoxRegisterList.CheckedItems)
                    {
                        records += "[" + item.ToString() + "]";
                        records += ",";
                    }

                    records += "[datetime]";

                    if (selectedDeviceName != "" && comboBoxProjectDevices.SelectedIndex != 0)
                    {
                        string tableWhere = @"WHERE [datetime] between convert(datetime,'" + string.Format("{0:yyyy-M-d 00:00:00}", dateTimePickerFirstDateTime.Value) + @"',120) and convert(datetime,'" + string.Format("{0:yyyy-M-d 23:59:59}", dateTimePickerLastDateTime.Value) + @"',120)";


                        // Unlike the show button, this call has no try block, so any exception
                        // from the query propagates straight out of the click handler.
                        var dt = SqlScripts.readTable(frmMain.connectionString, selectedDeviceName, records, tableWhere);

                        if (dt != null)
                        {
                            // The same renaming as in the show button, so the CSV header uses the
                            // translated names "Read ID" and "Read Time", or their Turkish forms.
                            foreach (DataColumn item in dt.Columns)
                            {
                                if (item.ColumnName == "readingID")
                                {
                                    if (frmMain._languageSetting != "eng")
                                    {
                                        item.ColumnName = "Okuma No";
                                    }
                                    else
                                    {
                                        item.ColumnName = "Read ID";
                                    }
                                }
                                else if (item.ColumnName == "datetime")
                                {
                                    if (frmMain._languageSetting != "eng")
                                    {
                                        item.ColumnName = "Okuma Zamanı";
                                    }
                                    else
                                    {
                                        item.ColumnName = "Read Time";
                                    }
                                }
                            }

                            // The file name goes down to the minute, for example Device_rpr_
                            // followed by the timestamp. A second export by the same device in the
                            // same minute writes the same file anew.
                            string fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), selectedDeviceName + "_rpr_" + string.Format("{0:yyyyMdHHmm}", DateTime.Now) + ".csv");

                            // The false argument overwrites an existing file of the same name.
                            // Encoding.UTF8 writes a byte order mark at the start of the file.
                            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
                            {
                                string csvValue = "";

                                // The header row is made of the column names joined by semicolons,
                                // and Trim strips the trailing separator. For example, "Read
                                // ID;Temp;Read Time".
                                for (int i = 0; i < dt.Columns.Count; i++)
                                {
                                    csvValue += dt.Columns[i].ToString();
                                    csvValue += ";";
                                }
                                // Trim(';') removes semicolons from both ends of the string, not
                                // just the last one.
                                csvValue = csvValue.Trim(';');
                                writer.WriteLine(csvValue);

                                csvValue = "";

                                // Each row's values use their culture-dependent ToString text.
                                // With semicolons as separators, a decimal comma such as 12,5
                                // stays inside one cell.
                                foreach (DataRow dr in dt.Rows)
                                {
                                    for (int i = 0; i < dt.Columns.Count; i++)
                                    {
                                        csvValue += dr[i].ToString();
                                        csvValue += ";";
                                    }
                                    csvValue = csvValue.Trim(';');
                                    writer.WriteLine(csvValue);

                                    // The buffer is reset after every row, so each line holds only
                                    // its own values.
                                    csvValue = "";
                                }
                            }

                            // The message shows the full path built above, so the user can find
                            // the file on the desktop.
                            if (frmMain._languageSetting != "eng")
                            {
                                MessageBox.Show(fileName + " dosyası Masaüstüne oluşturulmuştur. ", "Dosya oluşturuldu.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show(fileName + " file is created to UserDesktop.", "File is created.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
                else
                {
                    if (frmMain._languageSetting != "eng")
                    {
                        MessageBox.Show("Lütfen en az bir parametre seçiniz.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Please select at least one parameter.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

            }
            else
            {
                if (frmMain._languageSetting != "eng")
                {
                    MessageBox.Show("Lütfen bir cihaz seçiniz.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Please select the device.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }
        }

        private void frmReportCreate_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resets the shared frmMain flag when the form closes. This form's code never sets the
            // flag to true.
            frmMain._isReportCreateOpened = false;
        }


    }


}
