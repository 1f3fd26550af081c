/*
 * Starts the application with one main window, but first counts running processes that share this
 * process's name. If another one is found, it shows a warning in the language chosen by
 * frmMain._languageSetting and returns without opening any window.
 */
using System.Windows.Forms;
using System.Diagnostics;
using System;
namespace draneRio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            string _procName = Process.GetCurrentProcess().ProcessName;
            Process[] _existingProc = Process.GetProcessesByName(_procName);
            // The list includes the current process, so a count above one means another copy is
            // already running.
            if (_existingProc.Length > 1)
            {
                if (frmMain._languageSetting != "eng")
                {
                    MessageBox.Show("LANVOZA Modbus Studio açık durumda.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("LANVOZA Modbus Studio is already running.", " ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmMain());
            }
        }
    }
}
