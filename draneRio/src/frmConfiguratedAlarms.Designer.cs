namespace draneRio
{
    partial class frmConfiguratedAlarms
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
            this.dataGridViewAlarms = new System.Windows.Forms.DataGridView();
            this.columnDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnLowLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnUpLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDefinition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlarms)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewAlarms
            // 
            this.dataGridViewAlarms.AllowUserToAddRows = false;
            this.dataGridViewAlarms.AllowUserToDeleteRows = false;
            this.dataGridViewAlarms.AutoGenerateColumns = false;
            this.dataGridViewAlarms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDevice,
            this.columnParameter,
            this.columnLowLimit,
            this.columnUpLimit,
            this.columnDefinition});
            this.dataGridViewAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAlarms.Name = "dataGridViewAlarms";
            this.dataGridViewAlarms.ReadOnly = true;
            this.dataGridViewAlarms.TabIndex = 0;
            // 
            // columns
            // 
            this.columnDevice.DataPropertyName = "_deviceLabel";
            this.columnDevice.HeaderText = "Cihaz";
            this.columnDevice.Name = "columnDevice";
            this.columnParameter.DataPropertyName = "_parameterName";
            this.columnParameter.HeaderText = "Parametre";
            this.columnParameter.Name = "columnParameter";
            this.columnLowLimit.DataPropertyName = "_lowLimit";
            this.columnLowLimit.HeaderText = "Alt Limit";
            this.columnLowLimit.Name = "columnLowLimit";
            this.columnUpLimit.DataPropertyName = "_upLimit";
            this.columnUpLimit.HeaderText = "Üst Limit";
            this.columnUpLimit.Name = "columnUpLimit";
            this.columnDefinition.DataPropertyName = "_definition";
            this.columnDefinition.HeaderText = "Alarm Tanımı";
            this.columnDefinition.Name = "columnDefinition";
            this.columnDefinition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // frmConfiguratedAlarms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.dataGridViewAlarms);
            this.Name = "frmConfiguratedAlarms";
            this.Text = "Alarm Listesi";
            this.Load += new System.EventHandler(this.frmConfiguratedAlarms_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConfiguratedAlarms_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAlarms)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridViewAlarms;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnParameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnLowLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnUpLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDefinition;
    }
}
