/*
 * Read-only window that lists the alarm settings. On load it subscribes to
 * frmAlarmConfig.updateAlarmList, switches the headers to English when _languageSetting is "eng",
 * and binds the grid. Each raise of the event rebinds the grid from the database, and closing the
 * form removes the subscription.
 */
using System;
using System.Windows.Forms;

namespace draneRio
{
    /// <summary>
    /// Lists the stored alarm settings; refreshed whenever frmAlarmConfig changes them.
    /// </summary>
    public partial class frmConfiguratedAlarms : Form
    {
        public frmConfiguratedAlarms()
        {
            InitializeComponent();
        }

        private void frmConfiguratedAlarms_Load(object sender, EventArgs e)
        {
            // The event is static, so without the removal in FormClosed it would keep the closed
            // form reachable and keep rebinding its grid.
            frmAlarmConfig.updateAlarmList += fillAlarmConfigList;
            if (frmMain._languageSetting == "eng")
            {
                this.Text = "Alarm List";
                this.columnDevice.HeaderText = "Device";
                this.columnParameter.HeaderText = "Parameter";
                this.columnLowLimit.HeaderText = "Low Limit";
                this.columnUpLimit.HeaderText = "Up Limit";
                this.columnDefinition.HeaderText = "Alarm Definition";
            }
            fillAlarmConfigList();
        }

        private void fillAlarmConfigList()
        {
            // Each call replaces the whole DataSource with a fresh list.
            dataGridViewAlarms.DataSource = Alarm.getAlarmConfigListFromDatabase();
        }

        private void frmConfiguratedAlarms_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmAlarmConfig.updateAlarmList -= fillAlarmConfigList;
        }
    }
}
