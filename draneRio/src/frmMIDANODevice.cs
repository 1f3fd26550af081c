/*
 * Shows the live values of one device, picked by _deviceLabel from the panel's shared
 * frmMIDANOPanel._deviceList, in a resizable big-digit window. Load builds the MIDANOBigDisplay,
 * lays it out, copies the label into the display and the title, and starts the 250 ms timer. Each
 * tick copies I0, I4 and I8 as decimal and I10 as hex into the digit controls. SizeChanged
 * rescales positions, sizes and fonts to the client area, and closing stops the timer and clears
 * the panel's open flag.
 */
using DigitalDisplay;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace draneRio
{
    public partial class frmMIDANODevice : Form
    {
        public MIDANOBigDisplay myDisplay;
        /// <summary>
        /// Must be set before the form loads: Load copies it once into the label and title, while
        /// each tick reads it again to find the device.
        /// </summary>
        public string _deviceLabel { get; set; }

        public frmMIDANODevice()
        {
            InitializeComponent();
        }

        private void frmMIDANODevice_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.lanvoza;

            // The display is created here, not in the constructor, so myDisplay stays null until
            // Load; SizeChanged checks for that.
            myDisplay = new MIDANOBigDisplay();

            this.Controls.Add(myDisplay);
            // SizeChanged has already fired before the display existed: lay it out once now.
            frmMIDANODevice_SizeChanged(this, EventArgs.Empty);

            myDisplay.lblDevice.Text = _deviceLabel;
            this.Text = _deviceLabel;
            // Enabled only after myDisplay exists, because Tick writes to its controls without a
            // null check.
            timer1.Enabled = true;
        }

        private void frmMIDANODevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer1.Enabled = false;
            // Resets the panel's static flag so that it sees this window as closed.
            frmMIDANOPanel._isMyDeviceFormOpened = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The query runs again on every First() call. A device deleted in the panel while this
            // window is open leaves the list empty: the window then keeps its last values.
            IEnumerable<frmMIDANOPanel.MIDANODevice> matchingDevices = from d in frmMIDANOPanel._deviceList
                                                            where d._deviceLabel == _deviceLabel
                                                            select d;
            // If several devices share the label, First() takes the earliest in list order.
            if (!matchingDevices.Any())
                return;

            myDisplay.digitalDisplayControlI0.DigitText = matchingDevices.First().I0.ToString();
            myDisplay.digitalDisplayControlI4.DigitText = matchingDevices.First().I4.ToString();
            myDisplay.digitalDisplayControlI8.DigitText = matchingDevices.First().I8.ToString();
            // I10 alone is shown in hexadecimal, so 255 appears as "FF".
            myDisplay.digitalDisplayControlI10.DigitText = matchingDevices.First().I10.ToString("X");
        }

        private void frmMIDANODevice_SizeChanged(object sender, EventArgs e)
        {
            // Skipping a minimized window keeps the previous layout rather than sizing to a
            // minimized client area.
            if (myDisplay == null || WindowState == FormWindowState.Minimized)
                return;

            myDisplay.Width = ClientSize.Width;
            myDisplay.Height = ClientSize.Height;

            myDisplay.lblDevice.Location = new Point(50, 0);
            // Rows start at 2, 5, 8 and 11 fifteenths of the height; at 572 px integer division
            // gives 76, 190, 305 and 419.
            myDisplay.lblI0.Location = new Point(50, 2 * myDisplay.Height / 15);
            myDisplay.lblI4.Location = new Point(50, 5 * myDisplay.Height / 15);
            myDisplay.lblI8.Location = new Point(50, 8 * myDisplay.Height / 15);
            myDisplay.lblI10.Location = new Point(50, 11 * myDisplay.Height / 15);

            // Digits start at the horizontal middle and are a third wide: at 794 px, x is 397 and
            // width 264, with height 572 / 5.2 = 110.
            myDisplay.digitalDisplayControlI0.Location = new Point(myDisplay.Width / 2, 2 * myDisplay.Height / 15);
            myDisplay.digitalDisplayControlI4.Location = new Point(myDisplay.Width / 2, 5 * myDisplay.Height / 15);
            myDisplay.digitalDisplayControlI8.Location = new Point(myDisplay.Width / 2, 8 * myDisplay.Height / 15);
            myDisplay.digitalDisplayControlI10.Location = new Point(myDisplay.Width / 2, 11 * myDisplay.Height / 15);

            myDisplay.digitalDisplayControlI0.Width = myDisplay.Width / 3;
            myDisplay.digitalDisplayControlI4.Width = myDisplay.Width / 3;
            myDisplay.digitalDisplayControlI8.Width = myDisplay.Width / 3;
            myDisplay.digitalDisplayControlI10.Width = myDisplay.Width / 3;

            myDisplay.digitalDisplayControlI0.Height = (int)(myDisplay.Height / 5.2);
            myDisplay.digitalDisplayControlI4.Height = (int)(myDisplay.Height / 5.2);
            myDisplay.digitalDisplayControlI8.Height = (int)(myDisplay.Height / 5.2);
            myDisplay.digitalDisplayControlI10.Height = (int)(myDisplay.Height / 5.2);

            // Below 20, Height / 20 would be 0, and a Font with size 0 throws.
            if (myDisplay.Height < 20)
                return;

            // Sizes come from integer division: at 572 px, 28 for the device label and 38 for the
            // row labels.
            myDisplay.lblDevice.Font = new Font(myDisplay.lblI0.Font.FontFamily, myDisplay.Height / 20, myDisplay.lblI0.Font.Style);
            myDisplay.lblI0.Font = new Font(myDisplay.lblI0.Font.FontFamily, myDisplay.Height / 15, myDisplay.lblI0.Font.Style);
            myDisplay.lblI4.Font = new Font(myDisplay.lblI0.Font.FontFamily, myDisplay.Height / 15, myDisplay.lblI0.Font.Style);
            myDisplay.lblI8.Font = new Font(myDisplay.lblI0.Font.FontFamily, myDisplay.Height / 15, myDisplay.lblI0.Font.Style);
            myDisplay.lblI10.Font = new Font(myDisplay.lblI0.Font.FontFamily, myDisplay.Height / 15, myDisplay.lblI0.Font.Style);
        }
    }
}
