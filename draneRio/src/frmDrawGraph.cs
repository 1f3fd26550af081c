/*
 * Plots one or two recorded register series of the selected project device as time-based point
 * curves in a ZedGraph pane. Choosing a device in the combo box resolves it to a projectDevice
 * kept in _selectedDevice. A date-picker change then calls drawGrap, which covers whole days, and
 * a Min/Hour/Day/Week/Month button calls drawSpecifiedTime, which covers the last N units up to
 * now. Both read the PV column, the optional SV column and the datetime column through
 * SqlScripts.readTable and rebuild the curves. The colour, line-width and show/hide controls
 * restyle the stored curves in place, without a new query. Static state on frmMain (language,
 * device list, connection string, open flag) and a static reload event on
 * frmDeviceAdditionDeletion tie this form to the rest of the program.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using draneRio.Classes;
using ZedGraph;


namespace draneRio
{
    public partial class frmDrawGraph : Form
    {
        /// <summary>
        /// Line width for both curves; the symbol size is always one more than this. The width
        /// radio buttons set it to 1, 2 or 3, and the initial 2 matches the Normal radio button,
        /// which the designer checks.
        /// </summary>
        private float _markerSize = 2;
        /// <summary>
        /// Set to true after the first plot that has rows, and never set back to false in this
        /// class, even when a later query returns no rows and the curves are cleared.
        /// btnDrawLine_Click relies on it before touching myPVCurve.
        /// </summary>
        private bool _isGraphDrawn = false;
        /// <summary>
        /// Colour of the PV curve, chosen with the colour buttons. The load handler sets it to red
        /// so it matches the red button's starting highlight.
        /// </summary>
        private Color _lineColor;
        /// <summary>
        /// Colour of the SV curve. It is set to black on load, and no handler in this class changes
        /// it.
        /// </summary>
        private Color SV_lineColor;
        /// <summary>
        /// projectDevice whose label matches the combo selection. It stays null until an entry
        /// above index 0 is chosen. Choosing the placeholder again leaves the previous device here,
        /// which is why both draw methods check the combo index before using it.
        /// </summary>
        private projectDevice _selectedDevice = null;


        //Grafik olusturma
        //http://zedgraph.org/wiki/index.php?title=Main_Page
        private GraphPane myPane;
        /// <summary>
        /// Curves from the latest plot. The colour, width and show/hide handlers change these
        /// objects directly, then only repaint.
        /// </summary>
        private LineItem myPVCurve;
        private LineItem mySVCurve;
        /// <summary>
        /// Point lists rebuilt on every plot. Each x is the row's datetime converted with ToOADate
        /// (an OLE Automation date as a double), and each y is the register value.
        /// </summary>
        private PointPairList PVlist;
        private PointPairList SVlist;
        public frmDrawGraph()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Switches the control texts to English when the language setting is "eng", prepares the
        /// empty pane's grid, and marks red as the selected colour. It then fills the combo box
        /// after its single placeholder entry, so a combo index i above 0 refers to the (i-1)th
        /// device of frmMain._listProjectDevices. Finally it subscribes to the static reload event.
        /// </summary>
        private void frmDrawGraph_Load(object sender, EventArgs e)
        {
            this.Icon = draneRio.Properties.Resources.enda;
            if (frmMain._languageSetting == "eng")
            {
                this.Text = "Draw Graph";
                // Clearing first swaps the designer's Turkish placeholder for an English one, so
                // there is still exactly one entry ahead of the device labels.
                comboBoxDeviceList.Items.Clear(); comboBoxDeviceList.Items.Add("Please select the device");
                lblDevice.Text = "Device :";
                lblStartDateTime.Text = "Start date :";
                lblEndDateTime.Text = "End date :";
                lblColorPicker.Text = "Select Color";
                lblEnd.Text = "Last :";
                groupBoxLineWidth.Text = "Line Width";
                radioButtonLineSlim.Text = "Slim";
                radioButtonLineNormal.Text = "Normal";
                radioButtonLineThick.Text = "Thick";
                btnMin.Text = "Min";
                btnHour.Text = "Hour";
                btnDay.Text = "Day";
                btnWeek.Text = "Week";
                btnMonth.Text = "Month";
                btnDrawLine.Text = "Show/Hide Line";
            }

            myPane = zedGraphControl1.GraphPane;
            myPane.Title.Text = "";
            myPane.XAxis.Title.Text = "";
            myPane.YAxis.Title.Text = "";
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MajorGrid.Color = Color.Gray;
            myPane.YAxis.MajorGrid.Color = Color.Gray;
            // Uses the same black 2-pixel border that selectColor gives the chosen colour, so the
            // initial highlight agrees with _lineColor.
            btnRed.FlatAppearance.BorderColor = Color.Black; btnRed.FlatAppearance.BorderSize = 2;
            _lineColor = Color.Red;
            SV_lineColor = Color.Black;
            //Combobox doldur
            foreach (projectDevice device in frmMain._listProjectDevices)
            {
                // Only labels are stored in the combo box. The selection handler and both draw
                // methods find the device again by comparing labels, so if two devices share a
                // label, the first one in the list is always used.
                comboBoxDeviceList.Items.Add(device.deviceLabel);
            }
            // Index 0 is the placeholder. The SelectedIndexChanged handler ignores it, so
            // _selectedDevice remains null after load.
            comboBoxDeviceList.SelectedIndex = 0;



            // The event is static. Closing this window when the project device list reloads keeps
            // the combo box and _selectedDevice from pointing at devices that changed; FormClosed
            // removes the handler again.
            frmDeviceAdditionDeletion.reloadProjectDeviceList += frmDeviceAdditionDeletion_reloadProjectDeviceList;
        }

        /// <summary>
        /// Closing starts FormClosed, which removes this handler from the static event again.
        /// </summary>
        private void frmDeviceAdditionDeletion_reloadProjectDeviceList()
        {
            Close();
        }

        private void frmDrawGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Sets frmMain._isDrawGraphOpened back to false whenever the form closes, including a
            // close triggered by the reload event.
            frmMain._isDrawGraphOpened = false;
            // Without this removal the static event would keep a reference to the closed form and
            // call Close on it at every later reload.
            frmDeviceAdditionDeletion.reloadProjectDeviceList -= frmDeviceAdditionDeletion_reloadProjectDeviceList;
        }

        /// <summary>
        /// Rebuilds the graph for the selected device over whole days, from the first picker's day
        /// to the last picker's day. Old curves are cleared before any check, so every path starts
        /// from an empty pane. Only the no-rows path also resets the scale and repaints. A null
        /// table from readTable ends the method with no message.
        /// </summary>
        private void drawGrap()
        {


            myPane = zedGraphControl1.GraphPane; //ekranda gosterilen kutunun referansini aldim.
            zedGraphControl1.GraphPane.CurveList.Clear(); //daha onceden olan Curve silindi
            zedGraphControl1.GraphPane.GraphObjList.Clear(); //daha onceden olan GraphObjList da onceden eklenmis olsa silinir

            // Index 0 is the placeholder entry, so anything above it is a real device.
            if (comboBoxDeviceList.SelectedIndex > 0)
            {

                //Cihazdan kaydedilen tüm column name leri içerir.
                string columns = "";
                if (_selectedDevice != null)
                {
                    // Builds the column list "[PV],[SV],[datetime]", or "[PV],[datetime]" when
                    // there is no SV register. For example, PV "T1" and SV "S1" give
                    // "[T1],[S1],[datetime]". The row loops and axis limits below depend on this
                    // order, reading datetime at index 2 or at index 1.
                    columns += "["+_selectedDevice.PVRegisterName + "],";
                    if (_selectedDevice.SVRegisterName != null)
                    {
                        columns += "[" + _selectedDevice.SVRegisterName + "],";
                    }
                    columns += "[datetime]";
                    // Both picker values are cut to whole days, so the range runs from the start
                    // of the first day to the end of the last. For example, picking 5 to 7 reads
                    // from 5 00:00:00 to 7 23:59:59. Style 120 lets SQL Server parse the
                    // yyyy-M-d HH:mm:ss text.
                    string where = "WHERE [datetime] between convert(datetime,'" + String.Format("{0:yyyy-M-d 00:00:00}", dateTimePickerFirstDateTime.Value) + "',120) and convert(datetime,'" + String.Format("{0:yyyy-M-d 23:59:59}", dateTimePickerLastDateTime.Value) + "',120)";
                    // The device label is passed to readTable along with the column list and the
                    // WHERE text. When the result is null, the method ends without a plot and
                    // without a message.
                    DataTable t = SqlScripts.readTable(frmMain.connectionString, _selectedDevice.deviceLabel, columns, where);
                    if (t != null)
                    {

                        // With zero rows, the else branch shows the date range that was searched
                        // and empties the pane.
                        if (t.Rows.Count > 0 )
                        {
                            // Fetches the register-definition table of the device whose label
                            // equals the selected combo text. First throws if no device matches,
                            // but the combo is filled from this same list.
                            IEnumerable<DataTable> query =
                                //Projedeki cihaz list sinde secilene ait datatable almak
                            from d in frmMain._listProjectDevices
                            where d.deviceLabel == comboBoxDeviceList.SelectedItem.ToString()
                            select d.tblDeviceRegister;
                            //register datatable

                            string regDefinition = "";
                            string SVRegisterDefinition = "";

                            //Register name e ait definition
                            var q_res =from r in query.First().AsEnumerable()
                            where r.Field<string>("RegisterName") == _selectedDevice.PVRegisterName
                            select new
                            {
                                regDefinition = r.Field<string>("RegisterDefinition"),
                            };
                            // First throws InvalidOperationException if the register table has no
                            // row whose RegisterName equals PVRegisterName.
                            regDefinition = q_res.First().regDefinition;
                            
                            //secondary register name e ait definition
                            if (_selectedDevice.SVRegisterName != null)
                            {
                                var query_sv = from r in query.First().AsEnumerable()
                                               where r.Field<string>("RegisterName") == _selectedDevice.SVRegisterName
                                               select new
                                               {
                                                   regDefinition = r.Field<string>("RegisterDefinition"),
                                               };
                                // Same lookup for the SV register; a missing row throws in the
                                // same way.
                                SVRegisterDefinition = query_sv.First().regDefinition;
                            }

                            //Grafik title la
                            string TitleTR = _selectedDevice.deviceLabel+ " : " + regDefinition.Split('_').ElementAt(0);
                            if (_selectedDevice.SVRegisterName != null)
                            {
                                TitleTR += " /  " + SVRegisterDefinition.Split('_').ElementAt(0);
                            }
                            // Each definition is split on '_'. Part 0 becomes the Turkish title
                            // and part 1 the English title. For example, "A_B" gives "A" and "B".
                            // Both titles are built before the language check, so a definition
                            // without an underscore makes ElementAt(1) throw
                            // ArgumentOutOfRangeException, even when Turkish is displayed.
                            string TitleEN = _selectedDevice.deviceLabel + " : " + regDefinition.Split('_').ElementAt(1);
                            if (_selectedDevice.SVRegisterName != null)
                            {
                                TitleEN += " /  " + SVRegisterDefinition.Split('_').ElementAt(1);
                            }

                            //Label
                            if (frmMain._languageSetting != "eng")
                            {
                                // Any setting other than "eng" shows the Turkish texts.
                                myPane.Title.Text = TitleTR;
                                myPane.XAxis.Title.Text = "Zaman";
                            }
                            else
                            {
                                myPane.Title.Text = TitleEN;
                                myPane.XAxis.Title.Text = "Time";
                            }
                            //Y Ekseni Label
                            myPane.YAxis.Title.Text = _selectedDevice.PVRegisterName;
                            if (_selectedDevice.SVRegisterName != null)
                            { myPane.YAxis.Title.Text += "-" + _selectedDevice.SVRegisterName; }

                            //Liste olarak olusturma
                            PVlist = new PointPairList();
                            // SVlist is created even without an SV register; it then stays empty
                            // and is not added to the pane.
                            SVlist = new PointPairList();
                            if (_selectedDevice.SVRegisterName != null)
                            {
                               
                                foreach (DataRow row in t.Rows)
                                {
                                    // Index 2 is the datetime column because the SV column sits at
                                    // index 1 in this branch.
                                    double x = ((DateTime)row[2]).ToOADate();
                                    double y1 = Convert.ToDouble(row[0]);
                                    PVlist.Add(x, y1);

                                    double y2 = Convert.ToDouble(row[1]);
                                    SVlist.Add(x, y2);
                                }
                            }
                            else
                            {
                               

                                foreach (DataRow row in t.Rows)
                                {
                                    // Without SV, the datetime column moves to index 1.
                                    double x = ((DateTime)row[1]).ToOADate(); //DateTime i  double a cevir
                                    double y1 = Convert.ToDouble(row[0]);

                                    PVlist.Add(x, y1); //plot edilecek liste
                                }
                            }

                            //Grafik ozellikleri
                            myPane.XAxis.MajorGrid.IsVisible = true;
                            myPane.YAxis.MajorGrid.IsVisible = true;
                            myPane.XAxis.MajorGrid.Color = Color.Gray;
                            myPane.YAxis.MajorGrid.Color = Color.Gray;
                            myPane.XAxis.Scale.FontSpec.Size = 8;
                            myPane.YAxis.Scale.FontSpec.Size = 8;

                            //Curve ekleme,

                            myPVCurve = myPane.AddCurve(_selectedDevice.PVRegisterName, PVlist, _lineColor, SymbolType.Circle);
                            // The symbol is one larger than the line width. Normal width 2 gives
                            // symbol size 3.
                            myPVCurve.Symbol.Size = _markerSize + 1;
                            myPVCurve.Symbol.Fill = new Fill(_lineColor);
                            myPVCurve.Line.Width = _markerSize;
                            // Curves start as points only. btnDrawLine_Click toggles the
                            // connecting lines for both curves together.
                            myPVCurve.Line.IsVisible = false;

                            if (_selectedDevice.SVRegisterName != null)
                            {
                                // The SV curve always uses SV_lineColor, which the colour buttons
                                // do not change.
                                mySVCurve = myPane.AddCurve(_selectedDevice.SVRegisterName, SVlist, SV_lineColor, SymbolType.Circle);
                                mySVCurve.Symbol.Size = _markerSize + 1;
                                mySVCurve.Symbol.Fill = new Fill(SV_lineColor);
                                mySVCurve.Line.Width = _markerSize;
                                mySVCurve.Line.IsVisible = false;
                            }

                            // A Date axis reads x values as OLE Automation dates, matching the
                            // ToOADate values above. The format puts the time above the date on
                            // two lines.
                            myPane.XAxis.Type = AxisType.Date;
                            myPane.XAxis.Scale.Format = "HH:mm:ss\n d-MM-yyyy";


                            // The legend lists each curve under its register name, as passed to
                            // AddCurve.
                            myPane.Legend.Position = LegendPos.Bottom;

                            //y minimum ve maximum degerlerini otomatik secsin
                            myPane.YAxis.Scale.MinAuto = true;
                            myPane.YAxis.Scale.MaxAuto = true;
                            
                            //İlk ve son değer alırken sorun çıkmış olacak. Onu düzelttim.
                            if (t.Columns.Count>2)
                            {
                                // More than two columns means an SV column was selected, so
                                // datetime is at index 2. The x range is pinned to the times of
                                // the first and last row, in the order readTable returns them.
                                // Only the Y axis is left to auto-scaling.
                                myPane.XAxis.Scale.Min = ((DateTime)t.Rows[0][2]).ToOADate();
                                int len = t.Rows.Count - 1;
                                myPane.XAxis.Scale.Max = ((DateTime)t.Rows[len][2]).ToOADate();
                            }
                            else
                            {
                                // Two columns: datetime at index 1.
                                myPane.XAxis.Scale.Min = ((DateTime)t.Rows[0][1]).ToOADate();
                                int len = t.Rows.Count - 1;

                                myPane.XAxis.Scale.Max = ((DateTime)t.Rows[len][1]).ToOADate(); 
                            }

                            //Grafigi guncelleme
                            zedGraphControl1.Invalidate();

                            // AxisChange recomputes the auto-scaled Y range from the new points,
                            // and Refresh repaints the control at once.
                            zedGraphControl1.AxisChange();

                            zedGraphControl1.Refresh();

                            // Enables the show/hide line button.
                            _isGraphDrawn = true;
                        }
                        else
                        {
                            if (frmMain._languageSetting != "eng")
                            {
                                // The message shows the same whole-day bounds used in the query,
                                // in day-month-year form.
                                MessageBox.Show("Seçilen tarih ve saat aralığında  ( " + String.Format("{0:d-MM-yyyy 00:00:00}", dateTimePickerFirstDateTime.Value) + " - " + String.Format("{0:d-MM-yyyy 23:59:59}", dateTimePickerLastDateTime.Value) 
                                    + " )  veri bulunamadı , seçilen tarih aralığını kontrol ediniz.", "Tarihleri kontrol ediniz.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Data is not exist between selected date and time  ( " + String.Format("{0:d-MM-yyyy 00:00:00}", dateTimePickerFirstDateTime.Value) + " - " + String.Format("{0:d-MM-yyyy 23:59:59}", dateTimePickerLastDateTime.Value) +
                                    " ) , please check the dates.", "Check the dates.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            //ekrandan cizilen sileceksin
                            myPane = zedGraphControl1.GraphPane; //ekranda gosterilen kutunun referansini aldim.
                            zedGraphControl1.GraphPane.CurveList.Clear(); //daha onceden olan Curve silindi
                            zedGraphControl1.GraphPane.GraphObjList.Clear(); //daha onceden olan GraphObjList da onceden eklenmis olsa silinir
                            // RestoreScale resets the axis scales, so the empty pane does not keep
                            // the previous plot's range or zoom.
                            zedGraphControl1.RestoreScale(myPane);
                            zedGraphControl1.Refresh();
                        }
                    }
                }
                else
                {
                    // Reached only when a device index is selected but _selectedDevice is still
                    // null.
                    if (frmMain._languageSetting != "eng")
                    {
                        MessageBox.Show("Lütfen bir yukardaki listeden bir cihaz ve bir register seçiniz.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Please select the one device and one register above lists.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                

            }
            else
            {
                // The placeholder is selected. Each picker change lands here until a device is
                // chosen.
                if (frmMain._languageSetting != "eng")
                {
                    MessageBox.Show("Lütfen bir cihaz seçiniz.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Please select the device.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Only resolves the selected label to its projectDevice; it does not redraw. A new device
        /// shows up after a picker change or a time button. Choosing the placeholder does nothing.
        /// </summary>
        private void comboBoxDeviceList_SelectedIndexChanged(object sender, EventArgs e)
        {
            //cihaz secili ise
            if (comboBoxDeviceList.SelectedIndex > 0)
            {
                // First throws if no device has this label. With duplicate labels, the first match
                // is used.
                var query =
                    //projenin cihaz listesinden arayin
                from d in frmMain._listProjectDevices
                where d.deviceLabel == comboBoxDeviceList.SelectedItem.ToString()
                select d;
                //projenin cihaz listesindeki secilene ait object
                _selectedDevice = query.First();
            }
        }


        /// <summary>
        /// Shared Click handler of the five colour buttons. It removes every highlight, gives the
        /// clicked button the black 2-pixel border, and maps the button's Name to a colour. Only
        /// the PV curve is recoloured. The symbol Fill set at plot time is not changed here, and
        /// SV_lineColor stays as it is.
        /// </summary>
        private void selectColor(object sender, EventArgs e)
        {


            btnRed.FlatAppearance.BorderColor = Color.White; btnRed.FlatAppearance.BorderSize = 0;
            btnGreen.FlatAppearance.BorderColor = Color.White; btnGreen.FlatAppearance.BorderSize = 0;
            btnBlue.FlatAppearance.BorderColor = Color.White; btnBlue.FlatAppearance.BorderSize = 0;
            btnOrange.FlatAppearance.BorderColor = Color.White; btnOrange.FlatAppearance.BorderSize = 0;
            btnBlack.FlatAppearance.BorderColor = Color.White; btnBlack.FlatAppearance.BorderSize = 0;
            (sender as Button).FlatAppearance.BorderColor = Color.Black; (sender as Button).FlatAppearance.BorderSize = 2;

            //selected button color ile ana graph line ları renklendir.
            string buttonName = (sender as Button).Name;
            // The colour comes from this switch, not from the button's BackColor. A name that
            // matches no case falls to default and keeps the previous colour, while the highlight
            // still moves to the clicked button.
            switch (buttonName)
            {
                case "btnRed":
                    _lineColor = Color.Red;
                    break;

                case "btnGreen":
                    _lineColor = Color.Turquoise;
                    break;

                case "btnBlue":
                    _lineColor = Color.Blue;
                    break;

                case "btnOrange":
                    _lineColor = Color.Orange;
                    break;

                case "btnBlack":
                    _lineColor = Color.Black;
                    break;

                default:
                    break;
            }
            if (myPVCurve !=null)
            {
                // myPVCurve is null until the first successful plot. Before that, the choice only
                // affects the next plot.
                myPVCurve.Color = _lineColor;
            }
            // Repaints so the change appears without a new query.
            zedGraphControl1.Refresh();
        }

        /// <summary>
        /// CheckedChanged fires for the button being unchecked as well as for the one being
        /// checked. The Checked test lets only the newly checked button act, so each change is
        /// applied once.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                switch ((sender as RadioButton).Name)
                {
                    case "radioButtonLineSlim":
                        _markerSize =1;
                        break;

                    case "radioButtonLineNormal":
                        _markerSize = 2;
                        break;

                    case "radioButtonLineThick":
                        _markerSize = 3;
                        break;

                    default:
                        break;
                }
                // A plot needs a selected device, so _selectedDevice is set whenever myPVCurve is.
                // Thick gives line width 3 and symbol size 4.
                if (myPVCurve != null)
                {
                    myPVCurve.Symbol.Size = _markerSize+1;
                    myPVCurve.Line.Width = _markerSize;

                    // Checks mySVCurve as well, because the current device having an SV register
                    // does not by itself mean an SV curve was drawn.
                    if (_selectedDevice.SVRegisterName != null && mySVCurve != null)
                    {
                        mySVCurve.Symbol.Size = _markerSize + 1;
                        mySVCurve.Line.Width = _markerSize;
                    }

                }
                zedGraphControl1.Refresh();
            }
        }

        /// <summary>
        /// Toggles the connecting lines of the plotted curves. The PV line's state decides the
        /// direction, and the SV line is set to match, so the two stay in step. Before any plot
        /// with rows, it only shows a message.
        /// </summary>
        private void btnDrawLine_Click(object sender, EventArgs e)
        {
            if (_isGraphDrawn)
            {
                if (myPVCurve.Line.IsVisible )
                {
                    myPVCurve.Line.IsVisible = false;
                    if (mySVCurve != null)
                    {
                        mySVCurve.Line.IsVisible = false;
                    }
                }
                else
                {
                    myPVCurve.Line.IsVisible = true;
                    if (mySVCurve != null)
                    {
                        mySVCurve.Line.IsVisible = true;
                    }
                }
                zedGraphControl1.Refresh();
            }
            else
            {
                if (frmMain._languageSetting != "eng")
                {
                    MessageBox.Show("Lütfen önce grafiği çizdirin.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Please draw a graph.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

       

        /// <summary>
        /// Shared Click handler of the Min, Hour, Day, Week and Month buttons. The button's Name is
        /// the period key that drawSpecifiedTime expects.
        /// </summary>
        private void btnTimeProcess(object sender, EventArgs e)
        {
            Button button = (sender as Button);
            drawSpecifiedTime(button.Name);

        }
        /// <summary>
        /// Son seçilen sayıda dakika, saat, gün, hafta veya ay içindeki tüm kayıtların grafiğini çizer
        /// </summary>
        /// <param name="type">
        /// btnMin,
        /// btnHour,
        /// btnDay,
        /// btnWeek,
        /// btnMonth,
        /// </param>
        private void drawSpecifiedTime(string type)
        {
            // If the key matches none of the five names, start keeps DateTime's default value
            // (DateTime.MinValue).
            DateTime start = new DateTime() ;

            if (type == "btnMin")
            {
                // numericUpDown allows 1 to 10000, so start is always before now. Value 3 with
                // btnHour gives now minus 3 hours.
                start = DateTime.Now.AddMinutes(-1 * (double)numericUpDown.Value);
            }
            else if (type == "btnHour") //1 saat önceden seçilen zaman
            {
                start = DateTime.Now.AddHours(-1 * (double)numericUpDown.Value);
            }
            else if (type == "btnDay") //1 gün önceden seçilen zaman
            {
                start = DateTime.Now.AddDays(-1 * (double)numericUpDown.Value);
            }
            else if (type == "btnWeek") //1 hafta önceden seçilen zaman
            {
                // A week counts as 7 days per unit, so value 2 goes back 14 days.
                start = DateTime.Now.AddDays(-7 * (double)numericUpDown.Value);
            }
            else if (type == "btnMonth") //1 ay önceden seçilen zaman
            {
                // AddMonths moves to the same day of an earlier month, clamped to that month's
                // last day. For example, day 31 going back into a 30-day month gives day 30.
                start = DateTime.Now.AddMonths(-1 * (int)numericUpDown.Value);
            }
          

            // From here the method follows drawGrap step by step. Only the WHERE bounds and the
            // no-data message differ.
            myPane = zedGraphControl1.GraphPane; //ekranda gosterilen kutunun referansini aldim.
            zedGraphControl1.GraphPane.CurveList.Clear(); //daha onceden olan Curve silindi
            zedGraphControl1.GraphPane.GraphObjList.Clear(); //daha onceden olan GraphObjList da onceden eklenmis olsa silinir

            if (comboBoxDeviceList.SelectedIndex > 0)
            {

                //Cihazdan kaydedilen tüm column name leri içerir.
                string columns = "";
                if (_selectedDevice != null)
                {
                    columns += "[" + _selectedDevice.PVRegisterName + "],";
                    if (_selectedDevice.SVRegisterName != null)
                    {
                        columns += "[" + _selectedDevice.SVRegisterName + "],";
                    }
                    columns += "[datetime]";
                    // Unlike drawGrap, both bounds keep the time of day. DateTime.Now is read
                    // again here, a moment after start was computed. The format drops fractions of
                    // a second.
                    string where = "WHERE [datetime] between convert(datetime,'" + String.Format("{0:yyyy-M-d HH:mm:ss}", start) + "',120) and convert(datetime,'" + String.Format("{0:yyyy-M-d HH:mm:ss}", DateTime.Now) + "',120)";
                    DataTable t = SqlScripts.readTable(frmMain.connectionString, _selectedDevice.deviceLabel, columns, where);
                    if (t != null)
                    {

                        if (t.Rows.Count > 0)
                        {
                            IEnumerable<DataTable> query =
                                //Projedeki cihaz list sinde secilene ait datatable almak
                            from d in frmMain._listProjectDevices
                            where d.deviceLabel == comboBoxDeviceList.SelectedItem.ToString()
                            select d.tblDeviceRegister;
                            //register datatable

                            string regDefinition = "";
                            string SVRegisterDefinition = "";

                            //Register name e ait definition
                            var q_res = from r in query.First().AsEnumerable()
                                        where r.Field<string>("RegisterName") == _selectedDevice.PVRegisterName
                                        select new
                                        {
                                            regDefinition = r.Field<string>("RegisterDefinition"),
                                        };
                            // First throws if PVRegisterName has no row in the device's register
                            // table.
                            regDefinition = q_res.First().regDefinition;

                            //secondary register name e ait definition
                            if (_selectedDevice.SVRegisterName != null)
                            {
                                var query_sv = from r in query.First().AsEnumerable()
                                               where r.Field<string>("RegisterName") == _selectedDevice.SVRegisterName
                                               select new
                                               {
                                                   regDefinition = r.Field<string>("RegisterDefinition"),
                                               };
                                SVRegisterDefinition = query_sv.First().regDefinition;
                            }

                            //Grafik title la
                            string TitleTR = _selectedDevice.deviceLabel + " : " + regDefinition.Split('_').ElementAt(0);
                            if (_selectedDevice.SVRegisterName != null)
                            {
                                TitleTR += " /  " + SVRegisterDefinition.Split('_').ElementAt(0);
                            }
                            // Needs an underscore in every definition, as in drawGrap. Otherwise
                            // ElementAt(1) throws.
                            string TitleEN = _selectedDevice.deviceLabel + " : " + regDefinition.Split('_').ElementAt(1);
                            if (_selectedDevice.SVRegisterName != null)
                            {
                                TitleEN += " /  " + SVRegisterDefinition.Split('_').ElementAt(1);
                            }

                            //Label
                            if (frmMain._languageSetting != "eng")
                            {
                                myPane.Title.Text = TitleTR;
                                myPane.XAxis.Title.Text = "Zaman";
                            }
                            else
                            {
                                myPane.Title.Text = TitleEN;
                                myPane.XAxis.Title.Text = "Time";
                            }


                            //Y Ekseni Label
                            myPane.YAxis.Title.Text = _selectedDevice.PVRegisterName;
                            if (_selectedDevice.SVRegisterName != null)
                            { myPane.YAxis.Title.Text += "-" + _selectedDevice.SVRegisterName; }

                            //Liste olarak olusturma
                            PVlist = new PointPairList();
                            SVlist = new PointPairList();

                            if (_selectedDevice.SVRegisterName != null)
                            {
                                foreach (DataRow row in t.Rows)
                                {
                                    // Index 2 is datetime when the SV column is present.
                                    double x = ((DateTime)row[2]).ToOADate();
                                    double y1 = Convert.ToDouble(row[0]);
                                    PVlist.Add(x, y1);

                                    double y2 = Convert.ToDouble(row[1]);
                                    SVlist.Add(x, y2);
                                }
                            }
                            else
                            {
                                foreach (DataRow row in t.Rows)
                                {
                                    // Index 1 is datetime when only PV was selected.
                                    double x = ((DateTime)row[1]).ToOADate(); //DateTime i  double a cevir
                                    double y1 = Convert.ToDouble(row[0]);

                                    PVlist.Add(x, y1); //plot edilecek liste
                                }
                            }


                            //Grafik ozellikleri
                            myPane.XAxis.MajorGrid.IsVisible = true;
                            myPane.YAxis.MajorGrid.IsVisible = true;
                            myPane.XAxis.MajorGrid.Color = Color.Gray;
                            myPane.YAxis.MajorGrid.Color = Color.Gray;
                            myPane.XAxis.Scale.FontSpec.Size = 8;
                            myPane.YAxis.Scale.FontSpec.Size = 8;

                            //Curve ekleme,

                            myPVCurve = myPane.AddCurve(_selectedDevice.PVRegisterName, PVlist, _lineColor, SymbolType.Circle);
                            myPVCurve.Symbol.Size = _markerSize + 1;
                            myPVCurve.Symbol.Fill = new Fill(_lineColor);
                            myPVCurve.Line.Width = _markerSize;
                            // Lines start hidden, whatever their state was in the previous plot.
                            myPVCurve.Line.IsVisible = false;

                            if (_selectedDevice.SVRegisterName != null)
                            {
                                mySVCurve = myPane.AddCurve(_selectedDevice.SVRegisterName, SVlist, SV_lineColor, SymbolType.Circle);
                                mySVCurve.Symbol.Size = _markerSize + 1;
                                mySVCurve.Symbol.Fill = new Fill(SV_lineColor);
                                mySVCurve.Line.Width = _markerSize;
                                mySVCurve.Line.IsVisible = false;
                            }

                            myPane.XAxis.Type = AxisType.Date;
                            myPane.XAxis.Scale.Format = "HH:mm:ss\n d-MM-yyyy";


                            myPane.Legend.Position = LegendPos.Bottom;

                            //y minimum ve maximum degerlerini otomatik secsin
                            myPane.YAxis.Scale.MinAuto = true;
                            myPane.YAxis.Scale.MaxAuto = true;

                            //İlk ve son değer alırken sorun çıkmış olacak. Onu düzelttim.
                            if (t.Columns.Count > 2)
                            {
                                // The x range runs from the first row's time to the last row's
                                // time, as returned by readTable.
                                myPane.XAxis.Scale.Min = ((DateTime)t.Rows[0][2]).ToOADate();
                                int len = t.Rows.Count - 1;
                                myPane.XAxis.Scale.Max = ((DateTime)t.Rows[len][2]).ToOADate();
                            }
                            else
                            {
                                myPane.XAxis.Scale.Min = ((DateTime)t.Rows[0][1]).ToOADate();
                                int len = t.Rows.Count - 1;

                                myPane.XAxis.Scale.Max = ((DateTime)t.Rows[len][1]).ToOADate();
                            }
                            // Recomputes the Y auto-scale before the repaint.
                            zedGraphControl1.AxisChange();

                            //Grafigi guncelleme
                            zedGraphControl1.Invalidate();

                            zedGraphControl1.Refresh();

                            // Lets btnDrawLine_Click work on the new curves.
                            _isGraphDrawn = true;
                        }
                        else
                        {
                            if (frmMain._languageSetting != "eng")
                            {
                                // The end time shown comes from a fresh DateTime.Now, so it can
                                // differ slightly from the queried bound.
                                MessageBox.Show("Seçilen aralıkta ( " + String.Format("{0:d-MM-yyyy HH:mm:ss}", start) + " - " + String.Format("{0:d-MM-yyyy HH:mm:ss}", DateTime.Now)
                                    + " ) veri bulunamadı.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Data is not exist between selected times ( " + String.Format("{0:d-MM-yyyy HH:mm:ss}", start) + " - " + String.Format("{0:d-MM-yyyy HH:mm:ss}", DateTime.Now) +
                                    " ).", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            //ekrandan cizilen sileceksin
                            myPane = zedGraphControl1.GraphPane; //ekranda gosterilen kutunun referansini aldim.
                            zedGraphControl1.GraphPane.CurveList.Clear(); //daha onceden olan Curve silindi
                            zedGraphControl1.GraphPane.GraphObjList.Clear(); //daha onceden olan GraphObjList da onceden eklenmis olsa silinir
                            // Resets the scales so the cleared pane does not keep the old range.
                            zedGraphControl1.RestoreScale(myPane);
                            zedGraphControl1.Refresh();
                        }
                    }
                }
                else
                {
                    if (frmMain._languageSetting != "eng")
                    {
                        MessageBox.Show("Lütfen bir yukardaki listeden bir cihaz ve bir register seçiniz.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Please select the one device and one register above lists.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
            }
        }

        /// <summary>
        /// Every date change redraws at once. While the placeholder is selected, each change brings
        /// up the select-device message instead.
        /// </summary>
        private void dateTimePickerFirstDateTime_ValueChanged(object sender, EventArgs e)
        {
            drawGrap();
        }

        /// <summary>
        /// Same redraw for the end-date picker. Its day is read together with the start picker's
        /// day.
        /// </summary>
        private void dateTimePickerLastDateTime_ValueChanged(object sender, EventArgs e)
        {
            drawGrap();
        }

        /// <summary>
        /// Adds a 100-point sine curve, y = sin(0.6x) for x from 0 to 99, to myPane and redraws. It
        /// does not clear existing curves, and it does not update myPVCurve, _isGraphDrawn or the
        /// axis titles.
        /// </summary>
        private void grafik_ciz()
        {
            //Grafik olusturma
            //http://zedgraph.org/wiki/index.php?title=Main_Page


            
            {
                double[] x_shell = new double[100];   
                double[] y_shell = new double[100];  
                for (int i = 0; i < 100; i++) 
                { 
                    x_shell[i] = i; 
                    // For example, x = 5 gives sin(3.0), about 0.141.
                    y_shell[i] = Math.Sin(0.6 * x_shell[i]); 
                }

                // dizilerle PointPairList oluşturuyoruz
                PointPairList curve = new PointPairList(x_shell, y_shell);

                //  Curve ekliyoruz
                LineItem myCurve = myPane.AddCurve("Sinus Dalgası", curve, Color.Red, SymbolType.None);

                //  Çizgi kalınlığı
                myCurve.Line.Width = 3.0F;

                // Artık çizim işlemi hazır demektir
                zedGraphControl1.AxisChange();
                // The axis ranges are recomputed by AxisChange just above before the control is
                // invalidated and repainted.
                zedGraphControl1.Invalidate();       
                zedGraphControl1.Refresh();
            }            


        
        }

        /// <summary>
        /// Adds the sample sine curve through grafik_ciz.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            grafik_ciz();
        }




    }
}
