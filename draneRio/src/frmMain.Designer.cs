namespace draneRio
{
    partial class frmMain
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.midanoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.et1122ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.et1124AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.et1124Av1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eup1122ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eup1122v1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerPolling = new System.Windows.Forms.Timer(this.components);
            this.timerLogging = new System.Windows.Forms.Timer(this.components);
            this.dataGridViewAlarmList = new System.Windows.Forms.DataGridView();
            this.columnAlarmDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAlarmParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAlarmValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAlarmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlarmList)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectionToolStripMenuItem,
            this.windowsToolStripMenuItem,
            this.configurationToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1560, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem});
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Text = "Bağlantı";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Text = "Bağlan";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Enabled = false;
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Text = "Bağlantıyı Kes";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateRegisterToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.graphToolStripMenuItem,
            this.midanoToolStripMenuItem});
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Text = "Pencereler";
            // 
            // updateRegisterToolStripMenuItem
            // 
            this.updateRegisterToolStripMenuItem.Name = "updateRegisterToolStripMenuItem";
            this.updateRegisterToolStripMenuItem.Text = "Register Güncelle";
            this.updateRegisterToolStripMenuItem.Click += new System.EventHandler(this.updateRegisterToolStripMenuItem_Click);
            // 
            // reportToolStripMenuItem
            // 
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Text = "Rapor";
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            // 
            // graphToolStripMenuItem
            // 
            this.graphToolStripMenuItem.Name = "graphToolStripMenuItem";
            this.graphToolStripMenuItem.Text = "Grafik";
            this.graphToolStripMenuItem.Click += new System.EventHandler(this.graphToolStripMenuItem_Click);
            // 
            // midanoToolStripMenuItem
            // 
            this.midanoToolStripMenuItem.Name = "midanoToolStripMenuItem";
            this.midanoToolStripMenuItem.Text = "MIDANO Sayaçları";
            this.midanoToolStripMenuItem.Click += new System.EventHandler(this.midanoToolStripMenuItem_Click);
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.et1122ToolStripMenuItem,
            this.et1124AToolStripMenuItem,
            this.et1124Av1ToolStripMenuItem,
            this.eup1122ToolStripMenuItem,
            this.eup1122v1ToolStripMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Text = "Konfigürasyon";
            // 
            // et1122ToolStripMenuItem
            // 
            this.et1122ToolStripMenuItem.Name = "et1122ToolStripMenuItem";
            this.et1122ToolStripMenuItem.Text = "ET1122";
            this.et1122ToolStripMenuItem.Click += new System.EventHandler(this.et1122ToolStripMenuItem_Click);
            // 
            // et1124AToolStripMenuItem
            // 
            this.et1124AToolStripMenuItem.Name = "et1124AToolStripMenuItem";
            this.et1124AToolStripMenuItem.Text = "ET1124A";
            this.et1124AToolStripMenuItem.Click += new System.EventHandler(this.et1124AToolStripMenuItem_Click);
            // 
            // et1124Av1ToolStripMenuItem
            // 
            this.et1124Av1ToolStripMenuItem.Name = "et1124Av1ToolStripMenuItem";
            this.et1124Av1ToolStripMenuItem.Text = "ET1124A v1";
            this.et1124Av1ToolStripMenuItem.Click += new System.EventHandler(this.et1124AToolStripMenuItem_Click);
            // 
            // eup1122ToolStripMenuItem
            // 
            this.eup1122ToolStripMenuItem.Name = "eup1122ToolStripMenuItem";
            this.eup1122ToolStripMenuItem.Text = "EUP1122";
            this.eup1122ToolStripMenuItem.Click += new System.EventHandler(this.eup1122ToolStripMenuItem_Click);
            // 
            // eup1122v1ToolStripMenuItem
            // 
            this.eup1122v1ToolStripMenuItem.Name = "eup1122v1ToolStripMenuItem";
            this.eup1122v1ToolStripMenuItem.Text = "EUP1122 v1";
            this.eup1122v1ToolStripMenuItem.Click += new System.EventHandler(this.eup1122ToolStripMenuItem_Click);
            // 
            // timerPolling
            // 
            this.timerPolling.Interval = 1000;
            this.timerPolling.Tick += new System.EventHandler(this.timerPolling_Tick);
            // 
            // timerLogging
            // 
            this.timerLogging.Tick += new System.EventHandler(this.timerLogging_Tick);
            // 
            // dataGridViewAlarmList
            // 
            this.dataGridViewAlarmList.AllowUserToAddRows = false;
            this.dataGridViewAlarmList.AllowUserToDeleteRows = false;
            this.dataGridViewAlarmList.AutoGenerateColumns = false;
            this.dataGridViewAlarmList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnAlarmDevice,
            this.columnAlarmParameter,
            this.columnAlarmValue,
            this.columnAlarmTime});
            this.dataGridViewAlarmList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridViewAlarmList.Name = "dataGridViewAlarmList";
            this.dataGridViewAlarmList.ReadOnly = true;
            this.dataGridViewAlarmList.Size = new System.Drawing.Size(1560, 150);
            this.dataGridViewAlarmList.TabIndex = 1;
            this.dataGridViewAlarmList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewAlarmList_ColumnHeaderMouseClick);
            // 
            // alarm list columns
            // 
            this.columnAlarmDevice.DataPropertyName = "deviceLabel";
            this.columnAlarmDevice.HeaderText = "Cihaz";
            this.columnAlarmDevice.Name = "columnAlarmDevice";
            this.columnAlarmDevice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.columnAlarmParameter.DataPropertyName = "parameterName";
            this.columnAlarmParameter.HeaderText = "Parametre";
            this.columnAlarmParameter.Name = "columnAlarmParameter";
            this.columnAlarmValue.DataPropertyName = "parameterValue";
            this.columnAlarmValue.HeaderText = "Değer";
            this.columnAlarmValue.Name = "columnAlarmValue";
            this.columnAlarmTime.DataPropertyName = "alarmDateTime";
            this.columnAlarmTime.HeaderText = "Zaman";
            this.columnAlarmTime.Name = "columnAlarmTime";
            this.columnAlarmTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.columnAlarmTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1560, 900);
            this.Controls.Add(this.dataGridViewAlarmList);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "frmMain";
            this.Text = "LANVOZA Modbus Studio";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlarmList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem connectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem midanoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem et1122ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem et1124AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem et1124Av1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eup1122ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eup1122v1ToolStripMenuItem;
        private System.Windows.Forms.Timer timerPolling;
        private System.Windows.Forms.Timer timerLogging;
        private System.Windows.Forms.DataGridView dataGridViewAlarmList;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAlarmDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAlarmParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAlarmValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAlarmTime;
    }
}
