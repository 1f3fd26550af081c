namespace draneRio
{
    partial class frmMIDANOPanel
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
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanelConfiguration = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxConnection = new System.Windows.Forms.GroupBox();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.groupBoxDeviceInfo = new System.Windows.Forms.GroupBox();
            this.btnSil = new System.Windows.Forms.Button();
            this.btnEkle = new System.Windows.Forms.Button();
            this.txtModbusAddr = new System.Windows.Forms.TextBox();
            this.lblModbusAdr = new System.Windows.Forms.Label();
            this.txtDevice = new System.Windows.Forms.TextBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblDeviceList = new System.Windows.Forms.Label();
            this.cmbDeviceList = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanelMIDANODevices = new System.Windows.Forms.FlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnReport = new System.Windows.Forms.Button();
            this.flowLayoutPanelConfiguration.SuspendLayout();
            this.groupBoxConnection.SuspendLayout();
            this.groupBoxDeviceInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelConfiguration
            // 
            this.flowLayoutPanelConfiguration.AutoScroll = true;
            this.flowLayoutPanelConfiguration.Controls.Add(this.groupBoxConnection);
            this.flowLayoutPanelConfiguration.Controls.Add(this.groupBoxDeviceInfo);
            this.flowLayoutPanelConfiguration.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelConfiguration.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelConfiguration.Name = "flowLayoutPanelConfiguration";
            this.flowLayoutPanelConfiguration.Size = new System.Drawing.Size(1008, 131);
            this.flowLayoutPanelConfiguration.TabIndex = 4;
            // 
            // groupBoxConnection
            // 
            this.groupBoxConnection.Controls.Add(this.btnDisconnect);
            this.groupBoxConnection.Controls.Add(this.btnConnect);
            this.groupBoxConnection.Location = new System.Drawing.Point(3, 3);
            this.groupBoxConnection.Name = "groupBoxConnection";
            this.groupBoxConnection.Size = new System.Drawing.Size(139, 117);
            this.groupBoxConnection.TabIndex = 0;
            this.groupBoxConnection.TabStop = false;
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Enabled = false;
            this.btnDisconnect.Location = new System.Drawing.Point(9, 66);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(120, 45);
            this.btnDisconnect.TabIndex = 1;
            this.btnDisconnect.Text = "BAĞLANTIYI KES";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Enabled = false;
            this.btnConnect.Location = new System.Drawing.Point(9, 15);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(120, 45);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "BAĞLAN";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // groupBoxDeviceInfo
            // 
            this.groupBoxDeviceInfo.Controls.Add(this.btnReport);
            this.groupBoxDeviceInfo.Controls.Add(this.btnSil);
            this.groupBoxDeviceInfo.Controls.Add(this.btnEkle);
            this.groupBoxDeviceInfo.Controls.Add(this.txtModbusAddr);
            this.groupBoxDeviceInfo.Controls.Add(this.lblModbusAdr);
            this.groupBoxDeviceInfo.Controls.Add(this.txtDevice);
            this.groupBoxDeviceInfo.Controls.Add(this.lblDevice);
            this.groupBoxDeviceInfo.Controls.Add(this.lblDeviceList);
            this.groupBoxDeviceInfo.Controls.Add(this.cmbDeviceList);
            this.groupBoxDeviceInfo.Location = new System.Drawing.Point(148, 3);
            this.groupBoxDeviceInfo.Name = "groupBoxDeviceInfo";
            this.groupBoxDeviceInfo.Size = new System.Drawing.Size(431, 117);
            this.groupBoxDeviceInfo.TabIndex = 1;
            this.groupBoxDeviceInfo.TabStop = false;
            this.groupBoxDeviceInfo.Text = "Cihaz Bilgileri";
            // 
            // btnSil
            // 
            this.btnSil.Location = new System.Drawing.Point(325, 88);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(100, 23);
            this.btnSil.TabIndex = 7;
            this.btnSil.Text = "Sil";
            this.btnSil.UseVisualStyleBackColor = true;
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnEkle
            // 
            this.btnEkle.Location = new System.Drawing.Point(219, 88);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(100, 23);
            this.btnEkle.TabIndex = 6;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.UseVisualStyleBackColor = true;
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // txtModbusAddr
            // 
            this.txtModbusAddr.Location = new System.Drawing.Point(114, 64);
            this.txtModbusAddr.MaxLength = 3;
            this.txtModbusAddr.Name = "txtModbusAddr";
            this.txtModbusAddr.Size = new System.Drawing.Size(311, 20);
            this.txtModbusAddr.TabIndex = 5;
            this.txtModbusAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtModbusAddr_KeyPress);
            // 
            // lblModbusAdr
            // 
            this.lblModbusAdr.AutoSize = true;
            this.lblModbusAdr.Location = new System.Drawing.Point(4, 68);
            this.lblModbusAdr.Name = "lblModbusAdr";
            this.lblModbusAdr.Size = new System.Drawing.Size(83, 13);
            this.lblModbusAdr.TabIndex = 4;
            this.lblModbusAdr.Text = "Modbus Adresi :";
            // 
            // txtDevice
            // 
            this.txtDevice.Location = new System.Drawing.Point(114, 40);
            this.txtDevice.MaxLength = 32;
            this.txtDevice.Name = "txtDevice";
            this.txtDevice.Size = new System.Drawing.Size(311, 20);
            this.txtDevice.TabIndex = 3;
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(4, 44);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(71, 13);
            this.lblDevice.TabIndex = 2;
            this.lblDevice.Text = "Cihaz Etiketi :";
            // 
            // lblDeviceList
            // 
            this.lblDeviceList.AutoSize = true;
            this.lblDeviceList.Location = new System.Drawing.Point(4, 19);
            this.lblDeviceList.Name = "lblDeviceList";
            this.lblDeviceList.Size = new System.Drawing.Size(50, 13);
            this.lblDeviceList.TabIndex = 1;
            this.lblDeviceList.Text = "Cihazlar :";
            // 
            // cmbDeviceList
            // 
            this.cmbDeviceList.FormattingEnabled = true;
            this.cmbDeviceList.Location = new System.Drawing.Point(114, 15);
            this.cmbDeviceList.Name = "cmbDeviceList";
            this.cmbDeviceList.Size = new System.Drawing.Size(311, 21);
            this.cmbDeviceList.TabIndex = 0;
            this.cmbDeviceList.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceList_SelectedIndexChanged);
            // 
            // flowLayoutPanelMIDANODevices
            // 
            this.flowLayoutPanelMIDANODevices.AutoScroll = true;
            this.flowLayoutPanelMIDANODevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMIDANODevices.Location = new System.Drawing.Point(0, 131);
            this.flowLayoutPanelMIDANODevices.Name = "flowLayoutPanelMIDANODevices";
            this.flowLayoutPanelMIDANODevices.Size = new System.Drawing.Size(1008, 599);
            this.flowLayoutPanelMIDANODevices.TabIndex = 5;
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnReport
            // 
            this.btnReport.Location = new System.Drawing.Point(114, 88);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(100, 23);
            this.btnReport.TabIndex = 8;
            this.btnReport.Text = "Rapor Oluştur";
            this.btnReport.UseVisualStyleBackColor = true;
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // frmMIDANOPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.flowLayoutPanelMIDANODevices);
            this.Controls.Add(this.flowLayoutPanelConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmMIDANOPanel";
            this.Text = "MIDANO İzleme Paneli";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMIDANOPanel_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMIDANOPanel_FormClosed);
            this.Load += new System.EventHandler(this.frmMIDANOPanel_Load);
            this.flowLayoutPanelConfiguration.ResumeLayout(false);
            this.groupBoxConnection.ResumeLayout(false);
            this.groupBoxDeviceInfo.ResumeLayout(false);
            this.groupBoxDeviceInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelConfiguration;
        private System.Windows.Forms.GroupBox groupBoxConnection;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMIDANODevices;
        private System.Windows.Forms.GroupBox groupBoxDeviceInfo;
        private System.Windows.Forms.Label lblDeviceList;
        private System.Windows.Forms.ComboBox cmbDeviceList;
        private System.Windows.Forms.TextBox txtDevice;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Button btnSil;
        private System.Windows.Forms.Button btnEkle;
        private System.Windows.Forms.TextBox txtModbusAddr;
        private System.Windows.Forms.Label lblModbusAdr;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnReport;
    }
}
