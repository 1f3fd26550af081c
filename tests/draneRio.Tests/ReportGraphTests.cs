/*
 * Checks the report and graph windows against four readings of the device "Oven", inserted
 * straight into its values table through SQL Server CE. The constructor stores the device, shows
 * the main window, creates the table and inserts three readings on separate days plus one from 90
 * minutes ago. Open<T> clicks a menu item and returns the single MDI child of that type. The
 * report test reads a two-day range and exports it to the desktop. The graph test checks the PV
 * and SV curves over a date range and PV alone over recent hours.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using draneRio.Classes;
using Xunit;
using ZedGraph;

namespace draneRio.Tests
{
    /// <summary>
    /// The report and graph windows, opened from the main window's menu, on logged readings of
    /// the ET1122 "Oven".
    /// </summary>
    public class ReportGraphTests : IDisposable
    {
        private readonly frmMain _main;

        public ReportGraphTests()
        {
            frmMain._languageSetting = "eng";
            Support.UseNewDatabase();
            Support.StoreDevice("Oven", "ET", "ET1122", 1);
            _main = new frmMain();
            _main.Show();
            Support.Pump();
            SqlScripts.createTable("Oven");
            // The first two readings fall on consecutive days, the second at 23:59, and the third
            // falls two days after the second.
            Log(new DateTime(2026, 12, 10, 10, 0, 0), 20.5, 30);
            Log(new DateTime(2026, 12, 11, 23, 59, 0), 21.5, 30);
            Log(new DateTime(2026, 12, 13, 10, 0, 0), 23.5, 35);
            // This reading is used only by the hours view, and it lies outside both date ranges
            // the tests select.
            Log(DateTime.Now.AddMinutes(-90), 24.5, 35);
        }

        public void Dispose()
        {
            _main.Dispose();
        }

        /// <summary>
        /// Writes one row into the values table that the constructor created with
        /// SqlScripts.createTable.
        /// </summary>
        private static void Log(DateTime time, double pv, double sv)
        {
            using (var con = new SqlCeConnection(frmMain.connectionString))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = "INSERT INTO tblOven([PV],[SV],[datetime]) VALUES (@pv, @sv, @time)";
                foreach (var value in new object[] { pv, sv, time })
                {
                    var parameter = cmd.CreateParameter();
                    // Each parameter is named by how many parameters are already on the command,
                    // so the values must come in pv, sv, time order to match @pv, @sv and @time.
                    parameter.ParameterName = new[] { "@pv", "@sv", "@time" }[cmd.Parameters.Count];
                    parameter.Value = value;
                    cmd.Parameters.Add(parameter);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Pumps after the click so the window can create the child before MdiChildren is searched.
        /// </summary>
        private T Open<T>(string menuItem) where T : Form
        {
            Support.Get<ToolStripMenuItem>(_main, menuItem).PerformClick();
            Support.Pump();
            return _main.MdiChildren.OfType<T>().Single();
        }

        [Fact]
        public void ReportShowsTheReadingsBetweenTwoDatesAndExportsThemToTheDesktop()
        {
            var report = Open<frmReportCreate>("reportToolStripMenuItem");
            Support.Get<ComboBox>(report, "comboBoxProjectDevices").SelectedItem = "Oven";
            // Ticks only the first register in the list, PV, so the grid gets the columns Read ID,
            // PV and Read Time.
            Support.Get<CheckedListBox>(report, "checkedBoxRegisterList").SetItemChecked(0, true);
            Support.Get<DateTimePicker>(report, "dateTimePickerFirstDateTime").Value = new DateTime(2026, 12, 10);
            Support.Get<DateTimePicker>(report, "dateTimePickerLastDateTime").Value = new DateTime(2026, 12, 11);
            Support.Get<Button>(report, "btnShowDeviceData").PerformClick();

            var grid = Support.Get<DataGridView>(report, "dataGridViewReceivedDataList");
            Assert.Equal(new[] { "Read ID", "PV", "Read Time" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // Both readings from the two selected days appear, including the one at 23:59 on the
            // last day. The last date therefore covers that whole day.
            Assert.Equal(new[] { 20.5, 21.5 }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells[1].Value)));
            Assert.Equal("Data count : 2", Support.Get<System.Windows.Forms.Label>(report, "lblInfo").Text);

            Support.WithDesktop(desktop =>
            {
                var captions = Support.AnswerDialogs(() => Support.Get<Button>(report, "btnCsvCreate").PerformClick());
                Assert.Equal(new[] { "File is created." }, captions);
                var lines = File.ReadAllLines(Directory.GetFiles(desktop, "Oven_rpr_*").Single());
                // The export holds the header and two rows.
                Assert.Equal(3, lines.Length);
                Assert.Equal("Read ID;PV;Read Time", lines[0]);
                // Replace turns a decimal comma into a dot, so the check holds whichever separator
                // the export writes.
                Assert.StartsWith("1;20.5;", lines[1].Replace(',', '.'));
            });
            report.Close();
            // Closing the report clears the static flag that marks the window as open.
            Assert.False(frmMain._isReportCreateOpened);
        }

        [Fact]
        public void ReportWithNoRegisterTickedReadsNothing()
        {
            var report = Open<frmReportCreate>("reportToolStripMenuItem");
            Support.Get<ComboBox>(report, "comboBoxProjectDevices").SelectedItem = "Oven";
            Support.Get<DateTimePicker>(report, "dateTimePickerFirstDateTime").Value = new DateTime(2026, 12, 10);

            var captions = Support.AnswerDialogs(() => Support.Get<Button>(report, "btnShowDeviceData").PerformClick());

            Assert.Equal(new[] { "Please select at least one parameter." }, captions);
            // Without a ticked register, no DataSource is ever set on the grid.
            Assert.Null(Support.Get<DataGridView>(report, "dataGridViewReceivedDataList").DataSource);
        }

        [Fact]
        public void GraphDrawsPVAndSVOverADateRangeAndPVAloneOverTheLastHours()
        {
            var graph = Open<frmDrawGraph>("graphToolStripMenuItem");
            var pane = Support.Get<ZedGraphControl>(graph, "zedGraphControl1").GraphPane;
            Support.Get<ComboBox>(graph, "comboBoxDeviceList").SelectedItem = "Oven";
            Support.AnswerDialogs(() =>
            {
                // The range spans the first to the third dated reading, so each curve gets three
                // points. The 90-minute-old reading lies outside it.
                Support.Get<DateTimePicker>(graph, "dateTimePickerLastDateTime").Value = new DateTime(2026, 12, 13);
                Support.Get<DateTimePicker>(graph, "dateTimePickerFirstDateTime").Value = new DateTime(2026, 12, 10);
            });

            Assert.Equal(new[] { "PV", "SV" }, pane.CurveList.Select(c => c.Label.Text));
            Assert.Equal(new[] { 20.5, 21.5, 23.5 }, Enumerable.Range(0, pane.CurveList[0].Points.Count).Select(i => pane.CurveList[0].Points[i].Y));
            Assert.Equal(new[] { 30.0, 30, 35 }, Enumerable.Range(0, pane.CurveList[1].Points.Count).Select(i => pane.CurveList[1].Points[i].Y));
            // The title text includes the double space as the window builds it.
            Assert.Equal("Oven : Process Value /  Set Value", pane.Title.Text);

            // Clearing SVRegisterName on the in-memory device makes the hours view draw PV alone.
            frmMain._listProjectDevices.Single().SVRegisterName = null;
            // The last 2 hours take in only the reading from 90 minutes ago, 24.5.
            Support.Get<NumericUpDown>(graph, "numericUpDown").Value = 2;
            Support.Get<Button>(graph, "btnHour").PerformClick();

            Assert.Equal(new[] { "PV" }, pane.CurveList.Select(c => c.Label.Text));
            Assert.Equal(new[] { 24.5 }, Enumerable.Range(0, pane.CurveList[0].Points.Count).Select(i => pane.CurveList[0].Points[i].Y));
        }
    }
}
