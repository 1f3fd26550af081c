namespace draneRio
{
    partial class frmReportCreate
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.comboBoxProjectDevices = new System.Windows.Forms.ComboBox();
            this.btnCsvCreate = new System.Windows.Forms.Button();
            this.dataGridViewReceivedDataList = new System.Windows.Forms.DataGridView();
            this.btnShowDeviceData = new System.Windows.Forms.Button();
            this.dateTimePickerFirstDateTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerLastDateTime = new System.Windows.Forms.DateTimePicker();
            this.lblStartDateTime = new System.Windows.Forms.Label();
            this.lblEndDateTime = new System.Windows.Forms.Label();
            this.checkedBoxRegisterList = new System.Windows.Forms.CheckedListBox();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReceivedDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxProjectDevices
            // 
            this.comboBoxProjectDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProjectDevices.FormattingEnabled = true;
            this.comboBoxProjectDevices.Items.AddRange(new object[] {
            "Lütfen cihaz seçiniz."});
            this.comboBoxProjectDevices.Location = new System.Drawing.Point(623, 12);
            this.comboBoxProjectDevices.Name = "comboBoxProjectDevices";
            this.comboBoxProjectDevices.Size = new System.Drawing.Size(225, 21);
            this.comboBoxProjectDevices.TabIndex = 9;
            this.comboBoxProjectDevices.SelectedIndexChanged += new System.EventHandler(this.comboBoxProjectDevices_SelectedIndexChanged);
            // 
            // btnCsvCreate
            // 
            this.btnCsvCreate.Location = new System.Drawing.Point(623, 209);
            this.btnCsvCreate.Name = "btnCsvCreate";
            this.btnCsvCreate.Size = new System.Drawing.Size(225, 23);
            this.btnCsvCreate.TabIndex = 8;
            this.btnCsvCreate.Text = "CSV dosyasına aktar";
            this.btnCsvCreate.UseVisualStyleBackColor = true;
            this.btnCsvCreate.Click += new System.EventHandler(this.btnCsvCreate_Click);
            // 
            // dataGridViewReceivedDataList
            // 
            this.dataGridViewReceivedDataList.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dataGridViewReceivedDataList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewReceivedDataList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReceivedDataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReceivedDataList.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewReceivedDataList.Name = "dataGridViewReceivedDataList";
            this.dataGridViewReceivedDataList.Size = new System.Drawing.Size(600, 335);
            this.dataGridViewReceivedDataList.TabIndex = 5;
            // 
            // btnShowDeviceData
            // 
            this.btnShowDeviceData.Location = new System.Drawing.Point(623, 180);
            this.btnShowDeviceData.Name = "btnShowDeviceData";
            this.btnShowDeviceData.Size = new System.Drawing.Size(225, 23);
            this.btnShowDeviceData.TabIndex = 7;
            this.btnShowDeviceData.Text = "Cihaz verilerini göster";
            this.btnShowDeviceData.UseVisualStyleBackColor = true;
            this.btnShowDeviceData.Click += new System.EventHandler(this.btnShowDeviceData_Click);
            // 
            // dateTimePickerFirstDateTime
            // 
            this.dateTimePickerFirstDateTime.Location = new System.Drawing.Point(717, 39);
            this.dateTimePickerFirstDateTime.Name = "dateTimePickerFirstDateTime";
            this.dateTimePickerFirstDateTime.Size = new System.Drawing.Size(131, 20);
            this.dateTimePickerFirstDateTime.TabIndex = 10;
            // 
            // dateTimePickerLastDateTime
            // 
            this.dateTimePickerLastDateTime.Location = new System.Drawing.Point(717, 65);
            this.dateTimePickerLastDateTime.Name = "dateTimePickerLastDateTime";
            this.dateTimePickerLastDateTime.Size = new System.Drawing.Size(131, 20);
            this.dateTimePickerLastDateTime.TabIndex = 11;
            // 
            // lblStartDateTime
            // 
            this.lblStartDateTime.AutoSize = true;
            this.lblStartDateTime.Location = new System.Drawing.Point(623, 39);
            this.lblStartDateTime.Name = "lblStartDateTime";
            this.lblStartDateTime.Size = new System.Drawing.Size(88, 13);
            this.lblStartDateTime.TabIndex = 12;
            this.lblStartDateTime.Text = "Başlangıç Tarihi :";
            // 
            // lblEndDateTime
            // 
            this.lblEndDateTime.AutoSize = true;
            this.lblEndDateTime.Location = new System.Drawing.Point(623, 65);
            this.lblEndDateTime.Name = "lblEndDateTime";
            this.lblEndDateTime.Size = new System.Drawing.Size(61, 13);
            this.lblEndDateTime.TabIndex = 13;
            this.lblEndDateTime.Text = "Bitiş Tarihi :";
            // 
            // checkedBoxRegisterList
            // 
            this.checkedBoxRegisterList.FormattingEnabled = true;
            this.checkedBoxRegisterList.Location = new System.Drawing.Point(695, 91);
            this.checkedBoxRegisterList.Name = "checkedBoxRegisterList";
            this.checkedBoxRegisterList.Size = new System.Drawing.Size(153, 79);
            this.checkedBoxRegisterList.TabIndex = 14;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 355);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 13);
            this.lblInfo.TabIndex = 15;
            // 
            // frmReportCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1184, 395);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.checkedBoxRegisterList);
            this.Controls.Add(this.lblEndDateTime);
            this.Controls.Add(this.lblStartDateTime);
            this.Controls.Add(this.dateTimePickerLastDateTime);
            this.Controls.Add(this.dateTimePickerFirstDateTime);
            this.Controls.Add(this.comboBoxProjectDevices);
            this.Controls.Add(this.btnCsvCreate);
            this.Controls.Add(this.btnShowDeviceData);
            this.Controls.Add(this.dataGridViewReceivedDataList);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Name = "frmReportCreate";
            this.Text = "Rapor Oluşturma";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReportCreate_FormClosed);
            this.Load += new System.EventHandler(this.frmReportCreate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReceivedDataList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox comboBoxProjectDevices;
        private System.Windows.Forms.Button btnCsvCreate;
        private System.Windows.Forms.DataGridView dataGridViewReceivedDataList;
        private System.Windows.Forms.Button btnShowDeviceData;
        private System.Windows.Forms.DateTimePicker dateTimePickerFirstDateTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerLastDateTime;
        private System.Windows.Forms.Label lblStartDateTime;
        private System.Windows.Forms.Label lblEndDateTime;
        private System.Windows.Forms.CheckedListBox checkedBoxRegisterList;
        private System.Windows.Forms.Label lblInfo;
    }
}
