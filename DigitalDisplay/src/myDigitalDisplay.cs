/*
 * Builds a fixed 209×118 device panel: three hover-hinted status lamps down the left, a device
 * name label, and PV and SV seven-segment readouts, each with a hidden minus label. The host
 * drives it by writing directly into the public child controls and hint texts. The control itself
 * only handles lamp tooltips and disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Owf.Controls;

namespace DigitalDisplay
{
    /// <summary>
    /// Device panel with the name, PV and SV seven-segment values, a minus sign label for each
    /// value and three status lamps. Parts are public so the host writes values straight into them.
    /// </summary>
    public class myDigitalDisplay : UserControl
    {
        public int dPointValue=10;
        /// <summary>
        /// Hover text for lamp 1. It is read on each hover, so it can change at run time.
        /// </summary>
        public string pictureBox1Definition { get; set; }
        /// <summary>
        /// Hover text for lamp 2. Like lamp 1, it is read on each hover.
        /// </summary>
        public string pictureBox2Definition { get; set; }
        public string pictureBox3Definition { get; set; }
        public bool reconnectToDevice = false;


        public myDigitalDisplay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by all three lamps, as is the one tooltip. It picks the text by control Name, so
        /// renaming a lamp breaks its hint. Each hint stays for 2000 ms.
        /// </summary>
        private ToolTip sToolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Finds the lamp under the mouse by its Name, then shows that lamp's current hint text
        /// over it.
        /// </summary>
        private void pictureBox_MouseHover(object sender, EventArgs e)
        {
            PictureBox thisPictureBox = sender as PictureBox;
            if (thisPictureBox.Name == "pictureBoxLed1Status")
            {
               sToolTip.Show(pictureBox1Definition,pictureBoxLed1Status,2000);
            }
            else if (thisPictureBox.Name == "pictureBoxLed2Status")
            {                
                sToolTip.Show(pictureBox2Definition, pictureBoxLed2Status,2000);
            }
            else if (thisPictureBox.Name == "pictureBoxLed3Status")
            {
                sToolTip.Show(pictureBox3Definition, pictureBoxLed3Status,2000);            
            }
        }

    #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // The tooltip is created outside the components container, so components.Dispose does
            // not release it. It must be disposed here.
            if (disposing)
                sToolTip.Dispose();
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components = null;

        #endregion

        /// <summary>
        /// Lamps sit at x=3 on rows y=3, 41 and 76, and each starts with the green LED image. Sign
        /// labels at x=89 sit just left of the digits at x=106. All three lamps share one hover
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.digitalDisplayControlProcessValue = new Owf.Controls.DigitalDisplayControl();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.digitalDisplayControlSetValue = new Owf.Controls.DigitalDisplayControl();
            this.lblPV = new System.Windows.Forms.Label();
            this.lblSV = new System.Windows.Forms.Label();
            this.pictureBoxLed1Status = new System.Windows.Forms.PictureBox();
            this.lblPVSign = new System.Windows.Forms.Label();
            this.lblSVSign = new System.Windows.Forms.Label();
            this.pictureBoxLed2Status = new System.Windows.Forms.PictureBox();
            this.pictureBoxLed3Status = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLed1Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLed2Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLed3Status)).BeginInit();
            this.SuspendLayout();
            // 
            // digitalDisplayControlProcessValue
            // 
            this.digitalDisplayControlProcessValue.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlProcessValue.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlProcessValue.Location = new System.Drawing.Point(106, 41);
            this.digitalDisplayControlProcessValue.Name = "digitalDisplayControlProcessValue";
            this.digitalDisplayControlProcessValue.Size = new System.Drawing.Size(100, 32);
            this.digitalDisplayControlProcessValue.TabIndex = 0;
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDeviceName.Location = new System.Drawing.Point(55, 2);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(0, 20);
            this.lblDeviceName.TabIndex = 2;
            // 
            // digitalDisplayControlSetValue
            // 
            this.digitalDisplayControlSetValue.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlSetValue.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlSetValue.Location = new System.Drawing.Point(106, 79);
            this.digitalDisplayControlSetValue.Name = "digitalDisplayControlSetValue";
            this.digitalDisplayControlSetValue.Size = new System.Drawing.Size(100, 32);
            this.digitalDisplayControlSetValue.TabIndex = 3;
            // 
            // lblPV
            // 
            this.lblPV.AutoSize = true;
            this.lblPV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblPV.Location = new System.Drawing.Point(55, 47);
            this.lblPV.Name = "lblPV";
            this.lblPV.Size = new System.Drawing.Size(37, 20);
            this.lblPV.TabIndex = 6;
            this.lblPV.Text = "PV:";
            // 
            // lblSV
            // 
            this.lblSV.AutoSize = true;
            this.lblSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSV.Location = new System.Drawing.Point(55, 85);
            this.lblSV.Name = "lblSV";
            this.lblSV.Size = new System.Drawing.Size(38, 20);
            this.lblSV.TabIndex = 7;
            this.lblSV.Text = "SV:";
            // 
            // pictureBoxLed1Status
            // 
            this.pictureBoxLed1Status.Image = global::DigitalDisplay.Properties.Resources.led_green;
            this.pictureBoxLed1Status.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxLed1Status.Name = "pictureBoxLed1Status";
            this.pictureBoxLed1Status.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxLed1Status.TabIndex = 5;
            this.pictureBoxLed1Status.TabStop = false;
            this.pictureBoxLed1Status.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // lblPVSign
            // 
            this.lblPVSign.AutoSize = true;
            this.lblPVSign.BackColor = System.Drawing.Color.Black;
            this.lblPVSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblPVSign.ForeColor = System.Drawing.Color.Lime;
            this.lblPVSign.Location = new System.Drawing.Point(89, 41);
            this.lblPVSign.Name = "lblPVSign";
            this.lblPVSign.Size = new System.Drawing.Size(24, 32);
            this.lblPVSign.TabIndex = 8;
            this.lblPVSign.Text = "-";
            this.lblPVSign.Visible = false;
            // 
            // lblSVSign
            // 
            this.lblSVSign.AutoSize = true;
            this.lblSVSign.BackColor = System.Drawing.Color.Black;
            this.lblSVSign.Font = new System.Drawing.Font("Microsoft Sans Serif", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSVSign.ForeColor = System.Drawing.Color.Lime;
            this.lblSVSign.Location = new System.Drawing.Point(89, 79);
            this.lblSVSign.Name = "lblSVSign";
            this.lblSVSign.Size = new System.Drawing.Size(24, 32);
            this.lblSVSign.TabIndex = 9;
            this.lblSVSign.Text = "-";
            this.lblSVSign.Visible = false;
            // 
            // pictureBoxLed2Status
            // 
            this.pictureBoxLed2Status.Image = global::DigitalDisplay.Properties.Resources.led_green;
            this.pictureBoxLed2Status.Location = new System.Drawing.Point(3, 41);
            this.pictureBoxLed2Status.Name = "pictureBoxLed2Status";
            this.pictureBoxLed2Status.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxLed2Status.TabIndex = 10;
            this.pictureBoxLed2Status.TabStop = false;
            this.pictureBoxLed2Status.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // pictureBoxLed3Status
            // 
            this.pictureBoxLed3Status.Image = global::DigitalDisplay.Properties.Resources.led_green;
            this.pictureBoxLed3Status.Location = new System.Drawing.Point(3, 76);
            this.pictureBoxLed3Status.Name = "pictureBoxLed3Status";
            this.pictureBoxLed3Status.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxLed3Status.TabIndex = 11;
            this.pictureBoxLed3Status.TabStop = false;
            this.pictureBoxLed3Status.MouseHover += new System.EventHandler(this.pictureBox_MouseHover);
            // 
            // myDigitalDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBoxLed3Status);
            this.Controls.Add(this.pictureBoxLed2Status);
            this.Controls.Add(this.lblSVSign);
            this.Controls.Add(this.lblPVSign);
            this.Controls.Add(this.lblSV);
            this.Controls.Add(this.lblPV);
            this.Controls.Add(this.pictureBoxLed1Status);
            this.Controls.Add(this.digitalDisplayControlSetValue);
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.digitalDisplayControlProcessValue);
            this.Name = "myDigitalDisplay";
            this.Size = new System.Drawing.Size(209, 118);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLed1Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLed2Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLed3Status)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Upper readout for the process value, on the PV row at y=41.
        /// </summary>
        public DigitalDisplayControl digitalDisplayControlProcessValue;
        public System.Windows.Forms.Label lblDeviceName;
        public DigitalDisplayControl digitalDisplayControlSetValue;
        public System.Windows.Forms.PictureBox pictureBoxLed1Status;
        public System.Windows.Forms.Label lblSV;
        /// <summary>
        /// Sits just left of the PV digits and starts hidden, so no minus shows until the host
        /// makes it visible.
        /// </summary>
        public System.Windows.Forms.Label lblPVSign;
        /// <summary>
        /// Sits just left of the SV digits at y=79 and also starts hidden.
        /// </summary>
        public System.Windows.Forms.Label lblSVSign;
        public System.Windows.Forms.PictureBox pictureBoxLed2Status;
        public System.Windows.Forms.PictureBox pictureBoxLed3Status;
        public System.Windows.Forms.ToolTip pictureBoxLed1Tooltip;
        public System.Windows.Forms.ToolTip pictureBoxLed2Tooltip;
        public System.Windows.Forms.ToolTip pictureBoxLed3Tooltip;
        public System.Windows.Forms.Label lblPV;
    }
}    
