/*
 * A WinForms user control showing a device-name heading above seven labelled rows, each pairing a
 * caption, a hidden minus-sign label and a digital display control. InitializeComponent builds and
 * positions every child, so the constructor must run it before any field is touched. The fields
 * are public, so outside code can write display text and show signs. Displays I0 to I6 draw green,
 * and I10 to I14 draw red.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Owf.Controls;
using System.IO.Ports;

namespace DigitalDisplay
{
    public class MIDANODisplay : UserControl
    {

        public MIDANODisplay()
        {
            // Until this runs, every control field is null.
            InitializeComponent();
        }
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so base disposal tears down the Controls
            // children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #endregion

        private void InitializeComponent()
        {
            this.lblI0Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI0 = new Owf.Controls.DigitalDisplayControl();
            this.lblI4Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI4 = new Owf.Controls.DigitalDisplayControl();
            this.lblI10Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI10 = new Owf.Controls.DigitalDisplayControl();
            this.lblI12Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI12 = new Owf.Controls.DigitalDisplayControl();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblI0 = new System.Windows.Forms.Label();
            this.lblI4 = new System.Windows.Forms.Label();
            this.lblI10 = new System.Windows.Forms.Label();
            this.lblI12 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lblI2Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI2 = new Owf.Controls.DigitalDisplayControl();
            this.lblI6 = new System.Windows.Forms.Label();
            this.lblI6Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI6 = new Owf.Controls.DigitalDisplayControl();
            this.lblI14 = new System.Windows.Forms.Label();
            this.lblI14Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI14 = new Owf.Controls.DigitalDisplayControl();
            this.SuspendLayout();
            // 
            // lblI0Sign
            // 
            this.lblI0Sign.AutoSize = true;
            this.lblI0Sign.BackColor = System.Drawing.Color.Black;
            this.lblI0Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI0Sign.ForeColor = System.Drawing.Color.Lime;
            this.lblI0Sign.Location = new System.Drawing.Point(122, 35);
            this.lblI0Sign.Name = "lblI0Sign";
            this.lblI0Sign.Size = new System.Drawing.Size(14, 20);
            this.lblI0Sign.TabIndex = 18;
            this.lblI0Sign.Text = "-";
            this.lblI0Sign.Visible = false;
            // 
            // digitalDisplayControlI0
            // 
            this.digitalDisplayControlI0.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI0.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlI0.DigitText = "-999.999.999";
            this.digitalDisplayControlI0.Location = new System.Drawing.Point(136, 35);
            this.digitalDisplayControlI0.Name = "digitalDisplayControlI0";
            this.digitalDisplayControlI0.Size = new System.Drawing.Size(100, 20);
            this.digitalDisplayControlI0.TabIndex = 12;
            // 
            // lblI4Sign
            // 
            this.lblI4Sign.AutoSize = true;
            this.lblI4Sign.BackColor = System.Drawing.Color.Black;
            this.lblI4Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI4Sign.ForeColor = System.Drawing.Color.Lime;
            this.lblI4Sign.Location = new System.Drawing.Point(122, 95);
            this.lblI4Sign.Name = "lblI4Sign";
            this.lblI4Sign.Size = new System.Drawing.Size(14, 20);
            this.lblI4Sign.TabIndex = 22;
            this.lblI4Sign.Text = "-";
            this.lblI4Sign.Visible = false;
            // 
            // digitalDisplayControlI4
            // 
            this.digitalDisplayControlI4.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI4.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlI4.DigitText = "-999.999.999";
            this.digitalDisplayControlI4.Location = new System.Drawing.Point(136, 95);
            this.digitalDisplayControlI4.Name = "digitalDisplayControlI4";
            this.digitalDisplayControlI4.Size = new System.Drawing.Size(100, 20);
            this.digitalDisplayControlI4.TabIndex = 21;
            // 
            // lblI10Sign
            // 
            this.lblI10Sign.AutoSize = true;
            this.lblI10Sign.BackColor = System.Drawing.Color.Black;
            this.lblI10Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI10Sign.ForeColor = System.Drawing.Color.Red;
            this.lblI10Sign.Location = new System.Drawing.Point(121, 163);
            this.lblI10Sign.Name = "lblI10Sign";
            this.lblI10Sign.Size = new System.Drawing.Size(14, 20);
            this.lblI10Sign.TabIndex = 26;
            this.lblI10Sign.Text = "-";
            this.lblI10Sign.Visible = false;
            // 
            // digitalDisplayControlI10
            // 
            this.digitalDisplayControlI10.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI10.DigitColor = System.Drawing.Color.Red;
            this.digitalDisplayControlI10.DigitText = "-999.999.999";
            this.digitalDisplayControlI10.Location = new System.Drawing.Point(135, 163);
            this.digitalDisplayControlI10.Name = "digitalDisplayControlI10";
            this.digitalDisplayControlI10.Size = new System.Drawing.Size(100, 20);
            this.digitalDisplayControlI10.TabIndex = 25;
            // 
            // lblI12Sign
            // 
            this.lblI12Sign.AutoSize = true;
            this.lblI12Sign.BackColor = System.Drawing.Color.Black;
            this.lblI12Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI12Sign.ForeColor = System.Drawing.Color.Red;
            this.lblI12Sign.Location = new System.Drawing.Point(121, 194);
            this.lblI12Sign.Name = "lblI12Sign";
            this.lblI12Sign.Size = new System.Drawing.Size(14, 20);
            this.lblI12Sign.TabIndex = 28;
            this.lblI12Sign.Text = "-";
            this.lblI12Sign.Visible = false;
            // 
            // digitalDisplayControlI12
            // 
            this.digitalDisplayControlI12.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI12.DigitColor = System.Drawing.Color.Red;
            this.digitalDisplayControlI12.DigitText = "-999.999.999";
            this.digitalDisplayControlI12.Location = new System.Drawing.Point(135, 194);
            this.digitalDisplayControlI12.Name = "digitalDisplayControlI12";
            this.digitalDisplayControlI12.Size = new System.Drawing.Size(100, 20);
            this.digitalDisplayControlI12.TabIndex = 27;
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDevice.Location = new System.Drawing.Point(5, 9);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(111, 17);
            this.lblDevice.TabIndex = 33;
            this.lblDevice.Text = "DEVICE NAME";
            // 
            // lblI0
            // 
            this.lblI0.AutoSize = true;
            this.lblI0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI0.Location = new System.Drawing.Point(6, 35);
            this.lblI0.Name = "lblI0";
            this.lblI0.Size = new System.Drawing.Size(69, 16);
            this.lblI0.TabIndex = 34;
            this.lblI0.Text = "Counter :";
            // 
            // lblI4
            // 
            this.lblI4.AutoSize = true;
            this.lblI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI4.Location = new System.Drawing.Point(6, 97);
            this.lblI4.Name = "lblI4";
            this.lblI4.Size = new System.Drawing.Size(52, 16);
            this.lblI4.TabIndex = 36;
            this.lblI4.Text = "Total :";
            // 
            // lblI10
            // 
            this.lblI10.AutoSize = true;
            this.lblI10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI10.Location = new System.Drawing.Point(5, 165);
            this.lblI10.Name = "lblI10";
            this.lblI10.Size = new System.Drawing.Size(77, 16);
            this.lblI10.TabIndex = 38;
            this.lblI10.Text = "Counter2 :";
            // 
            // lblI12
            // 
            this.lblI12.AutoSize = true;
            this.lblI12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI12.Location = new System.Drawing.Point(5, 196);
            this.lblI12.Name = "lblI12";
            this.lblI12.Size = new System.Drawing.Size(110, 13);
            this.lblI12.TabIndex = 39;
            this.lblI12.Text = "Tachometer CPA :";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lbl2.Location = new System.Drawing.Point(6, 66);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(112, 16);
            this.lbl2.TabIndex = 42;
            this.lbl2.Text = "Batch Counter :";
            // 
            // lblI2Sign
            // 
            this.lblI2Sign.AutoSize = true;
            this.lblI2Sign.BackColor = System.Drawing.Color.Black;
            this.lblI2Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI2Sign.ForeColor = System.Drawing.Color.Lime;
            this.lblI2Sign.Location = new System.Drawing.Point(122, 64);
            this.lblI2Sign.Name = "lblI2Sign";
            this.lblI2Sign.Size = new System.Drawing.Size(14, 20);
            this.lblI2Sign.TabIndex = 41;
            this.lblI2Sign.Text = "-";
            this.lblI2Sign.Visible = false;
            // 
            // digitalDisplayControlI2
            // 
            this.digitalDisplayControlI2.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI2.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlI2.DigitText = "-999.999.999";
            this.digitalDisplayControlI2.Location = new System.Drawing.Point(136, 64);
            this.digitalDisplayControlI2.Name = "digitalDisplayControlI2";
            this.digitalDisplayControlI2.Size = new System.Drawing.Size(100, 20);
            this.digitalDisplayControlI2.TabIndex = 40;
            // 
            // lblI6
            // 
            this.lblI6.AutoSize = true;
            this.lblI6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI6.Location = new System.Drawing.Point(6, 128);
            this.lblI6.Name = "lblI6";
            this.lblI6.Size = new System.Drawing.Size(106, 16);
            this.lblI6.TabIndex = 45;
            this.lblI6.Text = "Counter Hold :";
            // 
            // lblI6Sign
            // 
            this.lblI6Sign.AutoSize = true;
            this.lblI6Sign.BackColor = System.Drawing.Color.Black;
            this.lblI6Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI6Sign.ForeColor = System.Drawing.Color.Lime;
            this.lblI6Sign.Location = new System.Drawing.Point(122, 126);
            this.lblI6Sign.Name = "lblI6Sign";
            this.lblI6Sign.Size = new System.Drawing.Size(14, 20);
            this.lblI6Sign.TabIndex = 44;
            this.lblI6Sign.Text = "-";
            this.lblI6Sign.Visible = false;
            // 
            // digitalDisplayControlI6
            // 
            this.digitalDisplayControlI6.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI6.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlI6.DigitText = "-999.999.999";
            this.digitalDisplayControlI6.Location = new System.Drawing.Point(136, 126);
            this.digitalDisplayControlI6.Name = "digitalDisplayControlI6";
            this.digitalDisplayControlI6.Size = new System.Drawing.Size(100, 20);
            this.digitalDisplayControlI6.TabIndex = 43;
            // 
            // lblI14
            // 
            this.lblI14.AutoSize = true;
            this.lblI14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI14.Location = new System.Drawing.Point(5, 227);
            this.lblI14.Name = "lblI14";
            this.lblI14.Size = new System.Drawing.Size(110, 13);
            this.lblI14.TabIndex = 51;
            this.lblI14.Text = "Tachometer CPB :";
            // 
            // lblI14Sign
            // 
            this.lblI14Sign.AutoSize = true;
            this.lblI14Sign.BackColor = System.Drawing.Color.Black;
            this.lblI14Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI14Sign.ForeColor = System.Drawing.Color.Red;
            this.lblI14Sign.Location = new System.Drawing.Point(121, 225);
            this.lblI14Sign.Name = "lblI14Sign";
            this.lblI14Sign.Size = new System.Drawing.Size(14, 20);
            this.lblI14Sign.TabIndex = 50;
            this.lblI14Sign.Text = "-";
            this.lblI14Sign.Visible = false;
            // 
            // digitalDisplayControlI14
            // 
            this.digitalDisplayControlI14.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI14.DigitColor = System.Drawing.Color.Red;
            this.digitalDisplayControlI14.DigitText = "-999.999.999";
            this.digitalDisplayControlI14.Location = new System.Drawing.Point(135, 225);
            this.digitalDisplayControlI14.Name = "digitalDisplayControlI14";
            this.digitalDisplayControlI14.Size = new System.Drawing.Size(100, 20);
            this.digitalDisplayControlI14.TabIndex = 49;
            // 
            // MIDANODisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SlateGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblI14);
            this.Controls.Add(this.lblI14Sign);
            this.Controls.Add(this.digitalDisplayControlI14);
            this.Controls.Add(this.lblI6);
            this.Controls.Add(this.lblI6Sign);
            this.Controls.Add(this.digitalDisplayControlI6);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lblI2Sign);
            this.Controls.Add(this.digitalDisplayControlI2);
            this.Controls.Add(this.lblI12);
            this.Controls.Add(this.lblI10);
            this.Controls.Add(this.lblI4);
            this.Controls.Add(this.lblI0);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.lblI12Sign);
            this.Controls.Add(this.digitalDisplayControlI12);
            this.Controls.Add(this.lblI10Sign);
            this.Controls.Add(this.digitalDisplayControlI10);
            this.Controls.Add(this.lblI4Sign);
            this.Controls.Add(this.digitalDisplayControlI4);
            this.Controls.Add(this.lblI0Sign);
            this.Controls.Add(this.digitalDisplayControlI0);
            this.Name = "MIDANODisplay";
            this.Size = new System.Drawing.Size(250, 255);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Each sign label sits about 14 pixels left of its display.
        /// </summary>
        public System.Windows.Forms.Label lblI0Sign;
        public DigitalDisplayControl digitalDisplayControlI0;
        public System.Windows.Forms.Label lblI4Sign;
        public DigitalDisplayControl digitalDisplayControlI4;
        public System.Windows.Forms.Label lblI10Sign;
        public DigitalDisplayControl digitalDisplayControlI10;
        public System.Windows.Forms.Label lblI12Sign;
        public DigitalDisplayControl digitalDisplayControlI12;
        public System.Windows.Forms.Label lblDevice;
        public System.Windows.Forms.Label lblI0;
        public System.Windows.Forms.Label lblI4;
        public System.Windows.Forms.Label lblI10;
        public System.Windows.Forms.Label lblI12;
        public System.Windows.Forms.Label lbl2;
        public System.Windows.Forms.Label lblI2Sign;
        public DigitalDisplayControl digitalDisplayControlI2;
        public System.Windows.Forms.Label lblI6;
        public System.Windows.Forms.Label lblI6Sign;
        public DigitalDisplayControl digitalDisplayControlI6;
        public System.Windows.Forms.Label lblI14;
        public System.Windows.Forms.Label lblI14Sign;
        public DigitalDisplayControl digitalDisplayControlI14;

    }
}
