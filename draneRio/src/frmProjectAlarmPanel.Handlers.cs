/*
 * Responds to notifications from the main form and the device add/delete form by rebuilding the
 * alarm panel through fillAlarmPanel.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace draneRio
{
    public partial class frmProjectAlarmPanel : DockContent
    {
        private void frmMain_alarmPanelContentUpdate()
        {
            // Invokes _update with null sender and arguments, so its targets must not rely on
            // either.
            _update.Invoke(null, null);
        }

        private void frmMain_alarmPanelControlUpdate()
        {
            fillAlarmPanel();
        }

        private void frmDeviceAdditionDeletion_reloadProjectDeviceList()
        {
            fillAlarmPanel();
        }

        private void frmMain_disconnectHandler()
        {
            fillAlarmPanel();
        }

        private void frmProjectAlarmPanel__update(object sender, EventArgs e)
        {
            fillAlarmPanel();
        }
    }
}
