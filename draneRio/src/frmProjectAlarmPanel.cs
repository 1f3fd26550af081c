/*
 * A dockable panel form that fills its alarm panel on load, then subscribes to static update,
 * disconnect and device-list events from other forms and to its own static update event.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace draneRio
{
    public partial class frmProjectAlarmPanel : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.IContainer components = null;

        public frmProjectAlarmPanel()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Static, so one raise of this event reaches every panel instance that has subscribed.
        /// </summary>
        public static event EventHandler _update;
        private void frmPanel_Load(object sender, EventArgs e)
        {
            // The panel is filled before any handler is attached, so content exists before update
            // events arrive.
            fillAlarmPanel();
            frmMain.alarmPanelControlUpdate += new frmMain.delegateAlarmPanelControlUpdateHandler(frmMain_alarmPanelControlUpdate);
            frmMain.alarmPanelContentUpdate += new frmMain.delegateAlarmPanelContentUpdateHandler(frmMain_alarmPanelContentUpdate);
            frmMain.disconnectHandler += new frmMain.delegateDisconnectTickHandler(frmMain_disconnectHandler);
            frmDeviceAdditionDeletion.reloadProjectDeviceList += new frmDeviceAdditionDeletion.delegateReloadProjectDeviceList(frmDeviceAdditionDeletion_reloadProjectDeviceList);
            _update += new EventHandler(frmProjectAlarmPanel__update);
            // Only the "eng" setting replaces the title; any other value keeps the designer's
            // text.
            if (frmMain._languageSetting == "eng") this.Text = "Device Panel";
        }
    }
}
