namespace draneRio
{
    partial class frmConnectionParameter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.comboBoxSerialPort = new System.Windows.Forms.ComboBox();
            this.radioButtonParityNone = new System.Windows.Forms.RadioButton();
            this.radioButtonParityOdd = new System.Windows.Forms.RadioButton();
            this.radioButtonParityEven = new System.Windows.Forms.RadioButton();
            this.radioButtonDataBits7 = new System.Windows.Forms.RadioButton();
            this.radioButtonDataBits8 = new System.Windows.Forms.RadioButton();
            this.comboBoxBaudrate = new System.Windows.Forms.ComboBox();
            this.groupBoxDataBits = new System.Windows.Forms.GroupBox();
            this.lblSerialPort = new System.Windows.Forms.Label();
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.groupBoxParity = new System.Windows.Forms.GroupBox();
            this.groupBoxStopBits = new System.Windows.Forms.GroupBox();
            this.radioButtonStopBits1 = new System.Windows.Forms.RadioButton();
            this.radioButtonStopBits2 = new System.Windows.Forms.RadioButton();
            this.groupBoxSerialPort = new System.Windows.Forms.GroupBox();
            this.checkBoxSendMail = new System.Windows.Forms.CheckBox();
            this.comboBoxMailPeriod = new System.Windows.Forms.ComboBox();
            this.lblMailPeriod = new System.Windows.Forms.Label();
            this.comboBoxReadingPeriod = new System.Windows.Forms.ComboBox();
            this.lblReadingPeriod = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMailAddress1 = new System.Windows.Forms.Label();
            this.lblMailAddress2 = new System.Windows.Forms.Label();
            this.lblMailAddress3 = new System.Windows.Forms.Label();
            this.lblMailAddress4 = new System.Windows.Forms.Label();
            this.lblMailAddress5 = new System.Windows.Forms.Label();
            this.txtMailAddress1 = new System.Windows.Forms.TextBox();
            this.txtMailAddress2 = new System.Windows.Forms.TextBox();
            this.txtMailAddress3 = new System.Windows.Forms.TextBox();
            this.txtMailAddress4 = new System.Windows.Forms.TextBox();
            this.txtMailAddress5 = new System.Windows.Forms.TextBox();
            this.groupBoxDataBits.SuspendLayout();
            this.groupBoxParity.SuspendLayout();
            this.groupBoxStopBits.SuspendLayout();
            this.groupBoxSerialPort.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(451, 325);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Kaydet";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // comboBoxSerialPort
            // 
            this.comboBoxSerialPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxSerialPort.FormattingEnabled = true;
            this.comboBoxSerialPort.Location = new System.Drawing.Point(127, 17);
            this.comboBoxSerialPort.Name = "comboBoxSerialPort";
            this.comboBoxSerialPort.Size = new System.Drawing.Size(100, 21);
            this.comboBoxSerialPort.TabIndex = 1;
            // 
            // radioButtonParityNone
            // 
            this.radioButtonParityNone.AutoSize = true;
            this.radioButtonParityNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioButtonParityNone.Location = new System.Drawing.Point(6, 19);
            this.radioButtonParityNone.Name = "radioButtonParityNone";
            this.radioButtonParityNone.Size = new System.Drawing.Size(51, 17);
            this.radioButtonParityNone.TabIndex = 4;
            this.radioButtonParityNone.TabStop = true;
            this.radioButtonParityNone.Text = "None";
            this.radioButtonParityNone.UseVisualStyleBackColor = true;
            // 
            // radioButtonParityOdd
            // 
            this.radioButtonParityOdd.AutoSize = true;
            this.radioButtonParityOdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioButtonParityOdd.Location = new System.Drawing.Point(6, 42);
            this.radioButtonParityOdd.Name = "radioButtonParityOdd";
            this.radioButtonParityOdd.Size = new System.Drawing.Size(45, 17);
            this.radioButtonParityOdd.TabIndex = 5;
            this.radioButtonParityOdd.TabStop = true;
            this.radioButtonParityOdd.Text = "Odd";
            this.radioButtonParityOdd.UseVisualStyleBackColor = true;
            // 
            // radioButtonParityEven
            // 
            this.radioButtonParityEven.AutoSize = true;
            this.radioButtonParityEven.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioButtonParityEven.Location = new System.Drawing.Point(6, 65);
            this.radioButtonParityEven.Name = "radioButtonParityEven";
            this.radioButtonParityEven.Size = new System.Drawing.Size(50, 17);
            this.radioButtonParityEven.TabIndex = 6;
            this.radioButtonParityEven.TabStop = true;
            this.radioButtonParityEven.Text = "Even";
            this.radioButtonParityEven.UseVisualStyleBackColor = true;
            // 
            // radioButtonDataBits7
            // 
            this.radioButtonDataBits7.AutoSize = true;
            this.radioButtonDataBits7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioButtonDataBits7.Location = new System.Drawing.Point(6, 19);
            this.radioButtonDataBits7.Name = "radioButtonDataBits7";
            this.radioButtonDataBits7.Size = new System.Drawing.Size(31, 17);
            this.radioButtonDataBits7.TabIndex = 2;
            this.radioButtonDataBits7.TabStop = true;
            this.radioButtonDataBits7.Text = "7";
            this.radioButtonDataBits7.UseVisualStyleBackColor = true;
            // 
            // radioButtonDataBits8
            // 
            this.radioButtonDataBits8.AutoSize = true;
            this.radioButtonDataBits8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioButtonDataBits8.Location = new System.Drawing.Point(84, 19);
            this.radioButtonDataBits8.Name = "radioButtonDataBits8";
            this.radioButtonDataBits8.Size = new System.Drawing.Size(31, 17);
            this.radioButtonDataBits8.TabIndex = 3;
            this.radioButtonDataBits8.TabStop = true;
            this.radioButtonDataBits8.Text = "8";
            this.radioButtonDataBits8.UseVisualStyleBackColor = true;
            // 
            // comboBoxBaudrate
            // 
            this.comboBoxBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxBaudrate.FormattingEnabled = true;
            this.comboBoxBaudrate.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "1800",
            "2400",
            "4800",
            "7200",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400"});
            this.comboBoxBaudrate.Location = new System.Drawing.Point(127, 41);
            this.comboBoxBaudrate.Name = "comboBoxBaudrate";
            this.comboBoxBaudrate.Size = new System.Drawing.Size(100, 21);
            this.comboBoxBaudrate.TabIndex = 9;
            // 
            // groupBoxDataBits
            // 
            this.groupBoxDataBits.Controls.Add(this.radioButtonDataBits7);
            this.groupBoxDataBits.Controls.Add(this.radioButtonDataBits8);
            this.groupBoxDataBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupBoxDataBits.Location = new System.Drawing.Point(12, 12);
            this.groupBoxDataBits.Name = "groupBoxDataBits";
            this.groupBoxDataBits.Size = new System.Drawing.Size(248, 48);
            this.groupBoxDataBits.TabIndex = 2;
            this.groupBoxDataBits.TabStop = false;
            this.groupBoxDataBits.Text = "Data Bitleri";
            // 
            // lblSerialPort
            // 
            this.lblSerialPort.AutoSize = true;
            this.lblSerialPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSerialPort.Location = new System.Drawing.Point(10, 21);
            this.lblSerialPort.Name = "lblSerialPort";
            this.lblSerialPort.Size = new System.Drawing.Size(64, 13);
            this.lblSerialPort.TabIndex = 10;
            this.lblSerialPort.Text = "Seri Port :";
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblBaudrate.Location = new System.Drawing.Point(10, 45);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(66, 13);
            this.lblBaudrate.TabIndex = 12;
            this.lblBaudrate.Text = "Baudrate :";
            // 
            // groupBoxParity
            // 
            this.groupBoxParity.Controls.Add(this.radioButtonParityNone);
            this.groupBoxParity.Controls.Add(this.radioButtonParityOdd);
            this.groupBoxParity.Controls.Add(this.radioButtonParityEven);
            this.groupBoxParity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupBoxParity.Location = new System.Drawing.Point(12, 66);
            this.groupBoxParity.Name = "groupBoxParity";
            this.groupBoxParity.Size = new System.Drawing.Size(248, 93);
            this.groupBoxParity.TabIndex = 13;
            this.groupBoxParity.TabStop = false;
            this.groupBoxParity.Text = "Parity Bitleri";
            // 
            // groupBoxStopBits
            // 
            this.groupBoxStopBits.Controls.Add(this.radioButtonStopBits1);
            this.groupBoxStopBits.Controls.Add(this.radioButtonStopBits2);
            this.groupBoxStopBits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupBoxStopBits.Location = new System.Drawing.Point(12, 165);
            this.groupBoxStopBits.Name = "groupBoxStopBits";
            this.groupBoxStopBits.Size = new System.Drawing.Size(248, 52);
            this.groupBoxStopBits.TabIndex = 14;
            this.groupBoxStopBits.TabStop = false;
            this.groupBoxStopBits.Text = "Stop Bitleri";
            // 
            // radioButtonStopBits1
            // 
            this.radioButtonStopBits1.AutoSize = true;
            this.radioButtonStopBits1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioButtonStopBits1.Location = new System.Drawing.Point(6, 19);
            this.radioButtonStopBits1.Name = "radioButtonStopBits1";
            this.radioButtonStopBits1.Size = new System.Drawing.Size(31, 17);
            this.radioButtonStopBits1.TabIndex = 2;
            this.radioButtonStopBits1.TabStop = true;
            this.radioButtonStopBits1.Text = "1";
            this.radioButtonStopBits1.UseVisualStyleBackColor = true;
            // 
            // radioButtonStopBits2
            // 
            this.radioButtonStopBits2.AutoSize = true;
            this.radioButtonStopBits2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.radioButtonStopBits2.Location = new System.Drawing.Point(84, 19);
            this.radioButtonStopBits2.Name = "radioButtonStopBits2";
            this.radioButtonStopBits2.Size = new System.Drawing.Size(31, 17);
            this.radioButtonStopBits2.TabIndex = 3;
            this.radioButtonStopBits2.TabStop = true;
            this.radioButtonStopBits2.Text = "2";
            this.radioButtonStopBits2.UseVisualStyleBackColor = true;
            // 
            // groupBoxSerialPort
            // 
            this.groupBoxSerialPort.Controls.Add(this.comboBoxReadingPeriod);
            this.groupBoxSerialPort.Controls.Add(this.lblReadingPeriod);
            this.groupBoxSerialPort.Controls.Add(this.comboBoxBaudrate);
            this.groupBoxSerialPort.Controls.Add(this.comboBoxSerialPort);
            this.groupBoxSerialPort.Controls.Add(this.lblSerialPort);
            this.groupBoxSerialPort.Controls.Add(this.lblBaudrate);
            this.groupBoxSerialPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupBoxSerialPort.Location = new System.Drawing.Point(12, 223);
            this.groupBoxSerialPort.Name = "groupBoxSerialPort";
            this.groupBoxSerialPort.Size = new System.Drawing.Size(248, 96);
            this.groupBoxSerialPort.TabIndex = 15;
            this.groupBoxSerialPort.TabStop = false;
            // 
            // checkBoxSendMail
            // 
            this.checkBoxSendMail.AutoSize = true;
            this.checkBoxSendMail.Location = new System.Drawing.Point(16, 19);
            this.checkBoxSendMail.Name = "checkBoxSendMail";
            this.checkBoxSendMail.Size = new System.Drawing.Size(208, 17);
            this.checkBoxSendMail.TabIndex = 18;
            this.checkBoxSendMail.Text = "Alarm durumunda E-mail gönder.";
            this.checkBoxSendMail.UseVisualStyleBackColor = true;
            // 
            // comboBoxMailPeriod
            // 
            this.comboBoxMailPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxMailPeriod.FormattingEnabled = true;
            this.comboBoxMailPeriod.Items.AddRange(new object[] {
            "1",
            "2",
            "5",
            "10",
            "15",
            "30",
            "60",
            "120"});
            this.comboBoxMailPeriod.Location = new System.Drawing.Point(145, 47);
            this.comboBoxMailPeriod.Name = "comboBoxMailPeriod";
            this.comboBoxMailPeriod.Size = new System.Drawing.Size(119, 21);
            this.comboBoxMailPeriod.TabIndex = 15;
            // 
            // lblMailPeriod
            // 
            this.lblMailPeriod.AutoSize = true;
            this.lblMailPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblMailPeriod.Location = new System.Drawing.Point(13, 51);
            this.lblMailPeriod.Name = "lblMailPeriod";
            this.lblMailPeriod.Size = new System.Drawing.Size(122, 13);
            this.lblMailPeriod.TabIndex = 16;
            this.lblMailPeriod.Text = "Mail Periyodu (min) :";
            // 
            // comboBoxReadingPeriod
            // 
            this.comboBoxReadingPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxReadingPeriod.FormattingEnabled = true;
            this.comboBoxReadingPeriod.Items.AddRange(new object[] {
            "1",
            "2",
            "5",
            "10",
            "15",
            "30",
            "60",
            "120",
            "180",
            "240",
            "480",
            "720",
            "1440"});
            this.comboBoxReadingPeriod.Location = new System.Drawing.Point(148, 65);
            this.comboBoxReadingPeriod.Name = "comboBoxReadingPeriod";
            this.comboBoxReadingPeriod.Size = new System.Drawing.Size(79, 21);
            this.comboBoxReadingPeriod.TabIndex = 13;
            // 
            // lblReadingPeriod
            // 
            this.lblReadingPeriod.AutoSize = true;
            this.lblReadingPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblReadingPeriod.Location = new System.Drawing.Point(10, 69);
            this.lblReadingPeriod.Name = "lblReadingPeriod";
            this.lblReadingPeriod.Size = new System.Drawing.Size(127, 13);
            this.lblReadingPeriod.TabIndex = 14;
            this.lblReadingPeriod.Text = "Kayıt Periyodu (min) :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtMailAddress5);
            this.groupBox1.Controls.Add(this.txtMailAddress4);
            this.groupBox1.Controls.Add(this.txtMailAddress3);
            this.groupBox1.Controls.Add(this.txtMailAddress2);
            this.groupBox1.Controls.Add(this.txtMailAddress1);
            this.groupBox1.Controls.Add(this.lblMailAddress5);
            this.groupBox1.Controls.Add(this.lblMailAddress4);
            this.groupBox1.Controls.Add(this.lblMailAddress3);
            this.groupBox1.Controls.Add(this.lblMailAddress2);
            this.groupBox1.Controls.Add(this.lblMailAddress1);
            this.groupBox1.Controls.Add(this.comboBoxMailPeriod);
            this.groupBox1.Controls.Add(this.lblMailPeriod);
            this.groupBox1.Controls.Add(this.checkBoxSendMail);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupBox1.Location = new System.Drawing.Point(266, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 307);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "E-mail Ayarları";
            // 
            // lblMailAddress1
            // 
            this.lblMailAddress1.AutoSize = true;
            this.lblMailAddress1.Location = new System.Drawing.Point(13, 79);
            this.lblMailAddress1.Name = "lblMailAddress1";
            this.lblMailAddress1.Size = new System.Drawing.Size(63, 13);
            this.lblMailAddress1.TabIndex = 19;
            this.lblMailAddress1.Text = "E-mail_1 :";
            // 
            // lblMailAddress2
            // 
            this.lblMailAddress2.AutoSize = true;
            this.lblMailAddress2.Location = new System.Drawing.Point(13, 107);
            this.lblMailAddress2.Name = "lblMailAddress2";
            this.lblMailAddress2.Size = new System.Drawing.Size(63, 13);
            this.lblMailAddress2.TabIndex = 20;
            this.lblMailAddress2.Text = "E-mail_2 :";
            // 
            // lblMailAddress3
            // 
            this.lblMailAddress3.AutoSize = true;
            this.lblMailAddress3.Location = new System.Drawing.Point(13, 135);
            this.lblMailAddress3.Name = "lblMailAddress3";
            this.lblMailAddress3.Size = new System.Drawing.Size(63, 13);
            this.lblMailAddress3.TabIndex = 21;
            this.lblMailAddress3.Text = "E-mail_3 :";
            // 
            // lblMailAddress4
            // 
            this.lblMailAddress4.AutoSize = true;
            this.lblMailAddress4.Location = new System.Drawing.Point(13, 163);
            this.lblMailAddress4.Name = "lblMailAddress4";
            this.lblMailAddress4.Size = new System.Drawing.Size(59, 13);
            this.lblMailAddress4.TabIndex = 22;
            this.lblMailAddress4.Text = "E-mail_4:";
            // 
            // lblMailAddress5
            // 
            this.lblMailAddress5.AutoSize = true;
            this.lblMailAddress5.Location = new System.Drawing.Point(13, 191);
            this.lblMailAddress5.Name = "lblMailAddress5";
            this.lblMailAddress5.Size = new System.Drawing.Size(59, 13);
            this.lblMailAddress5.TabIndex = 23;
            this.lblMailAddress5.Text = "E-mail_5:";
            // 
            // txtMailAddress1
            // 
            this.txtMailAddress1.Location = new System.Drawing.Point(100, 75);
            this.txtMailAddress1.Name = "txtMailAddress1";
            this.txtMailAddress1.Size = new System.Drawing.Size(164, 20);
            this.txtMailAddress1.TabIndex = 24;
            // 
            // txtMailAddress2
            // 
            this.txtMailAddress2.Location = new System.Drawing.Point(100, 103);
            this.txtMailAddress2.Name = "txtMailAddress2";
            this.txtMailAddress2.Size = new System.Drawing.Size(164, 20);
            this.txtMailAddress2.TabIndex = 25;
            // 
            // txtMailAddress3
            // 
            this.txtMailAddress3.Location = new System.Drawing.Point(100, 131);
            this.txtMailAddress3.Name = "txtMailAddress3";
            this.txtMailAddress3.Size = new System.Drawing.Size(164, 20);
            this.txtMailAddress3.TabIndex = 26;
            // 
            // txtMailAddress4
            // 
            this.txtMailAddress4.Location = new System.Drawing.Point(100, 159);
            this.txtMailAddress4.Name = "txtMailAddress4";
            this.txtMailAddress4.Size = new System.Drawing.Size(164, 20);
            this.txtMailAddress4.TabIndex = 27;
            // 
            // txtMailAddress5
            // 
            this.txtMailAddress5.Location = new System.Drawing.Point(100, 187);
            this.txtMailAddress5.Name = "txtMailAddress5";
            this.txtMailAddress5.Size = new System.Drawing.Size(164, 20);
            this.txtMailAddress5.TabIndex = 28;
            // 
            // frmConnectionParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(551, 360);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxSerialPort);
            this.Controls.Add(this.groupBoxStopBits);
            this.Controls.Add(this.groupBoxParity);
            this.Controls.Add(this.groupBoxDataBits);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Name = "frmConnectionParameter";
            this.ShowIcon = false;
            this.Text = "Modbus Bağlantı Ayarı";
            this.Load += new System.EventHandler(this.frmConnectionParameter_Load);
            this.groupBoxDataBits.ResumeLayout(false);
            this.groupBoxDataBits.PerformLayout();
            this.groupBoxParity.ResumeLayout(false);
            this.groupBoxParity.PerformLayout();
            this.groupBoxStopBits.ResumeLayout(false);
            this.groupBoxStopBits.PerformLayout();
            this.groupBoxSerialPort.ResumeLayout(false);
            this.groupBoxSerialPort.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox comboBoxSerialPort;
        private System.Windows.Forms.RadioButton radioButtonParityNone;
        private System.Windows.Forms.RadioButton radioButtonParityOdd;
        private System.Windows.Forms.RadioButton radioButtonParityEven;
        private System.Windows.Forms.RadioButton radioButtonDataBits7;
        private System.Windows.Forms.RadioButton radioButtonDataBits8;
        private System.Windows.Forms.ComboBox comboBoxBaudrate;
        private System.Windows.Forms.GroupBox groupBoxDataBits;
        private System.Windows.Forms.Label lblSerialPort;
        private System.Windows.Forms.Label lblBaudrate;
        private System.Windows.Forms.GroupBox groupBoxParity;
        private System.Windows.Forms.GroupBox groupBoxStopBits;
        private System.Windows.Forms.RadioButton radioButtonStopBits1;
        private System.Windows.Forms.RadioButton radioButtonStopBits2;
        private System.Windows.Forms.GroupBox groupBoxSerialPort;
        private System.Windows.Forms.ComboBox comboBoxReadingPeriod;
        private System.Windows.Forms.Label lblReadingPeriod;
        private System.Windows.Forms.CheckBox checkBoxSendMail;
        private System.Windows.Forms.ComboBox comboBoxMailPeriod;
        private System.Windows.Forms.Label lblMailPeriod;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtMailAddress5;
        private System.Windows.Forms.TextBox txtMailAddress4;
        private System.Windows.Forms.TextBox txtMailAddress3;
        private System.Windows.Forms.TextBox txtMailAddress2;
        private System.Windows.Forms.TextBox txtMailAddress1;
        private System.Windows.Forms.Label lblMailAddress5;
        private System.Windows.Forms.Label lblMailAddress4;
        private System.Windows.Forms.Label lblMailAddress3;
        private System.Windows.Forms.Label lblMailAddress2;
        private System.Windows.Forms.Label lblMailAddress1;
    }
}
