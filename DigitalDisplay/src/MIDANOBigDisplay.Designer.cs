namespace DigitalDisplay
{
    partial class MIDANOBigDisplay
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblI10 = new System.Windows.Forms.Label();
            this.lblI8 = new System.Windows.Forms.Label();
            this.lblI4 = new System.Windows.Forms.Label();
            this.lblI0 = new System.Windows.Forms.Label();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblI10Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI10 = new Owf.Controls.DigitalDisplayControl();
            this.lblI8Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI8 = new Owf.Controls.DigitalDisplayControl();
            this.lblI4Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI4 = new Owf.Controls.DigitalDisplayControl();
            this.lblI0Sign = new System.Windows.Forms.Label();
            this.digitalDisplayControlI0 = new Owf.Controls.DigitalDisplayControl();
            this.SuspendLayout();
            // 
            // lblI10
            // 
            this.lblI10.AutoSize = true;
            this.lblI10.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI10.Location = new System.Drawing.Point(9, 469);
            this.lblI10.Name = "lblI10";
            this.lblI10.Size = new System.Drawing.Size(275, 51);
            this.lblI10.TabIndex = 64;
            this.lblI10.Text = "Tachometer :";
            // 
            // lblI8
            // 
            this.lblI8.AutoSize = true;
            this.lblI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI8.Location = new System.Drawing.Point(9, 343);
            this.lblI8.Name = "lblI8";
            this.lblI8.Size = new System.Drawing.Size(194, 51);
            this.lblI8.TabIndex = 63;
            this.lblI8.Text = "Preset1 :";
            // 
            // lblI4
            // 
            this.lblI4.AutoSize = true;
            this.lblI4.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI4.Location = new System.Drawing.Point(9, 217);
            this.lblI4.Name = "lblI4";
            this.lblI4.Size = new System.Drawing.Size(141, 51);
            this.lblI4.TabIndex = 61;
            this.lblI4.Text = "Total :";
            // 
            // lblI0
            // 
            this.lblI0.AutoSize = true;
            this.lblI0.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI0.Location = new System.Drawing.Point(9, 91);
            this.lblI0.Name = "lblI0";
            this.lblI0.Size = new System.Drawing.Size(198, 51);
            this.lblI0.TabIndex = 59;
            this.lblI0.Text = "Counter :";
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 32.25F);
            this.lblDevice.Location = new System.Drawing.Point(9, 11);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(319, 51);
            this.lblDevice.TabIndex = 58;
            this.lblDevice.Text = "DEVICE NAME";
            // 
            // lblI10Sign
            // 
            this.lblI10Sign.AutoSize = true;
            this.lblI10Sign.BackColor = System.Drawing.Color.Black;
            this.lblI10Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 80.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI10Sign.ForeColor = System.Drawing.Color.Lime;
            this.lblI10Sign.Location = new System.Drawing.Point(323, 434);
            this.lblI10Sign.Name = "lblI10Sign";
            this.lblI10Sign.Size = new System.Drawing.Size(86, 120);
            this.lblI10Sign.TabIndex = 53;
            this.lblI10Sign.Text = "-";
            this.lblI10Sign.Visible = false;
            // 
            // digitalDisplayControlI10
            // 
            this.digitalDisplayControlI10.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI10.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlI10.DigitText = "-999.999.999";
            this.digitalDisplayControlI10.Location = new System.Drawing.Point(409, 434);
            this.digitalDisplayControlI10.Name = "digitalDisplayControlI10";
            this.digitalDisplayControlI10.Size = new System.Drawing.Size(350, 120);
            this.digitalDisplayControlI10.TabIndex = 52;
            // 
            // lblI8Sign
            // 
            this.lblI8Sign.AutoSize = true;
            this.lblI8Sign.BackColor = System.Drawing.Color.Black;
            this.lblI8Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 80.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI8Sign.ForeColor = System.Drawing.Color.Lime;
            this.lblI8Sign.Location = new System.Drawing.Point(323, 308);
            this.lblI8Sign.Name = "lblI8Sign";
            this.lblI8Sign.Size = new System.Drawing.Size(86, 120);
            this.lblI8Sign.TabIndex = 51;
            this.lblI8Sign.Text = "-";
            this.lblI8Sign.Visible = false;
            // 
            // digitalDisplayControlI8
            // 
            this.digitalDisplayControlI8.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI8.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlI8.DigitText = "-999.999.999";
            this.digitalDisplayControlI8.Location = new System.Drawing.Point(409, 308);
            this.digitalDisplayControlI8.Name = "digitalDisplayControlI8";
            this.digitalDisplayControlI8.Size = new System.Drawing.Size(350, 120);
            this.digitalDisplayControlI8.TabIndex = 50;
            // 
            // lblI4Sign
            // 
            this.lblI4Sign.AutoSize = true;
            this.lblI4Sign.BackColor = System.Drawing.Color.Black;
            this.lblI4Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 80.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI4Sign.ForeColor = System.Drawing.Color.Lime;
            this.lblI4Sign.Location = new System.Drawing.Point(323, 182);
            this.lblI4Sign.Name = "lblI4Sign";
            this.lblI4Sign.Size = new System.Drawing.Size(86, 120);
            this.lblI4Sign.TabIndex = 47;
            this.lblI4Sign.Text = "-";
            this.lblI4Sign.Visible = false;
            // 
            // digitalDisplayControlI4
            // 
            this.digitalDisplayControlI4.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI4.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlI4.DigitText = "-999.999.999";
            this.digitalDisplayControlI4.Location = new System.Drawing.Point(409, 182);
            this.digitalDisplayControlI4.Name = "digitalDisplayControlI4";
            this.digitalDisplayControlI4.Size = new System.Drawing.Size(350, 120);
            this.digitalDisplayControlI4.TabIndex = 46;
            // 
            // lblI0Sign
            // 
            this.lblI0Sign.AutoSize = true;
            this.lblI0Sign.BackColor = System.Drawing.Color.Black;
            this.lblI0Sign.Font = new System.Drawing.Font("Microsoft Sans Serif", 80.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblI0Sign.ForeColor = System.Drawing.Color.Lime;
            this.lblI0Sign.Location = new System.Drawing.Point(323, 56);
            this.lblI0Sign.Name = "lblI0Sign";
            this.lblI0Sign.Size = new System.Drawing.Size(86, 120);
            this.lblI0Sign.TabIndex = 43;
            this.lblI0Sign.Text = "-";
            this.lblI0Sign.Visible = false;
            // 
            // digitalDisplayControlI0
            // 
            this.digitalDisplayControlI0.BackColor = System.Drawing.Color.Black;
            this.digitalDisplayControlI0.DigitColor = System.Drawing.Color.GreenYellow;
            this.digitalDisplayControlI0.DigitText = "-999.999.999";
            this.digitalDisplayControlI0.Location = new System.Drawing.Point(409, 56);
            this.digitalDisplayControlI0.Name = "digitalDisplayControlI0";
            this.digitalDisplayControlI0.Size = new System.Drawing.Size(350, 120);
            this.digitalDisplayControlI0.TabIndex = 42;
            // 
            // MIDANOBigDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SlateGray;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblI10);
            this.Controls.Add(this.lblI8);
            this.Controls.Add(this.lblI4);
            this.Controls.Add(this.lblI0);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.lblI10Sign);
            this.Controls.Add(this.digitalDisplayControlI10);
            this.Controls.Add(this.lblI8Sign);
            this.Controls.Add(this.digitalDisplayControlI8);
            this.Controls.Add(this.lblI4Sign);
            this.Controls.Add(this.digitalDisplayControlI4);
            this.Controls.Add(this.lblI0Sign);
            this.Controls.Add(this.digitalDisplayControlI0);
            this.Name = "MIDANOBigDisplay";
            this.Size = new System.Drawing.Size(790, 590);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblI10;
        public System.Windows.Forms.Label lblI8;
        public System.Windows.Forms.Label lblI4;
        public System.Windows.Forms.Label lblI0;
        public System.Windows.Forms.Label lblDevice;
        public System.Windows.Forms.Label lblI10Sign;
        public Owf.Controls.DigitalDisplayControl digitalDisplayControlI10;
        public System.Windows.Forms.Label lblI8Sign;
        public Owf.Controls.DigitalDisplayControl digitalDisplayControlI8;
        public System.Windows.Forms.Label lblI4Sign;
        public Owf.Controls.DigitalDisplayControl digitalDisplayControlI4;
        public System.Windows.Forms.Label lblI0Sign;
        public Owf.Controls.DigitalDisplayControl digitalDisplayControlI0;
    }
}
