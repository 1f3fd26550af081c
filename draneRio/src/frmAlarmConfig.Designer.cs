namespace draneRio
{
    partial class frmAlarmConfig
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
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.comboBoxProjectDevices = new System.Windows.Forms.ComboBox();
            this.lblParameters = new System.Windows.Forms.Label();
            this.comboBoxParameters = new System.Windows.Forms.ComboBox();
            this.lblLowerLimit = new System.Windows.Forms.Label();
            this.lblUpLimit = new System.Windows.Forms.Label();
            this.txtLowLimit = new System.Windows.Forms.TextBox();
            this.txtUpLimit = new System.Windows.Forms.TextBox();
            this.btnAlarmAdd = new System.Windows.Forms.Button();
            this.btnAlarmAdjust = new System.Windows.Forms.Button();
            this.btnAlarmDelete = new System.Windows.Forms.Button();
            this.btnAlarmList = new System.Windows.Forms.Button();
            this.txtAlarmDefinition = new System.Windows.Forms.TextBox();
            this.lblAlarmDefinition = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDeviceName.Location = new System.Drawing.Point(6, 42);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(46, 13);
            this.lblDeviceName.TabIndex = 9;
            this.lblDeviceName.Text = "Cihaz :";
            // 
            // comboBoxProjectDevices
            // 
            this.comboBoxProjectDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProjectDevices.FormattingEnabled = true;
            this.comboBoxProjectDevices.Location = new System.Drawing.Point(68, 38);
            this.comboBoxProjectDevices.Name = "comboBoxProjectDevices";
            this.comboBoxProjectDevices.Size = new System.Drawing.Size(90, 21);
            this.comboBoxProjectDevices.TabIndex = 0;
            this.comboBoxProjectDevices.SelectedIndexChanged += new System.EventHandler(this.comboBoxProjectDevices_SelectedIndexChanged);
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblParameters.Location = new System.Drawing.Point(164, 42);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(72, 13);
            this.lblParameters.TabIndex = 10;
            this.lblParameters.Text = "Parametre :";
            // 
            // comboBoxParameters
            // 
            this.comboBoxParameters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParameters.FormattingEnabled = true;
            this.comboBoxParameters.Location = new System.Drawing.Point(237, 38);
            this.comboBoxParameters.Name = "comboBoxParameters";
            this.comboBoxParameters.Size = new System.Drawing.Size(90, 21);
            this.comboBoxParameters.TabIndex = 1;
            this.comboBoxParameters.SelectedIndexChanged += new System.EventHandler(this.getAlarmConfig);
            // 
            // lblLowerLimit
            // 
            this.lblLowerLimit.AutoSize = true;
            this.lblLowerLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblLowerLimit.Location = new System.Drawing.Point(6, 69);
            this.lblLowerLimit.Name = "lblLowerLimit";
            this.lblLowerLimit.Size = new System.Drawing.Size(60, 13);
            this.lblLowerLimit.TabIndex = 11;
            this.lblLowerLimit.Text = "Alt Limit :";
            // 
            // lblUpLimit
            // 
            this.lblUpLimit.AutoSize = true;
            this.lblUpLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblUpLimit.Location = new System.Drawing.Point(164, 69);
            this.lblUpLimit.Name = "lblUpLimit";
            this.lblUpLimit.Size = new System.Drawing.Size(64, 13);
            this.lblUpLimit.TabIndex = 12;
            this.lblUpLimit.Text = "Üst Limit :";
            // 
            // txtLowLimit
            // 
            this.txtLowLimit.Location = new System.Drawing.Point(68, 65);
            this.txtLowLimit.Name = "txtLowLimit";
            this.txtLowLimit.Size = new System.Drawing.Size(90, 20);
            this.txtLowLimit.TabIndex = 2;
            this.txtLowLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLowLimit_KeyPress);
            // 
            // txtUpLimit
            // 
            this.txtUpLimit.Location = new System.Drawing.Point(237, 65);
            this.txtUpLimit.Name = "txtUpLimit";
            this.txtUpLimit.Size = new System.Drawing.Size(90, 20);
            this.txtUpLimit.TabIndex = 3;
            this.txtUpLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUpLimit_KeyPress);
            // 
            // btnAlarmAdd
            // 
            this.btnAlarmAdd.Location = new System.Drawing.Point(333, 36);
            this.btnAlarmAdd.Name = "btnAlarmAdd";
            this.btnAlarmAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAlarmAdd.TabIndex = 4;
            this.btnAlarmAdd.Text = "Alarm Ekle";
            this.btnAlarmAdd.UseVisualStyleBackColor = true;
            this.btnAlarmAdd.Click += new System.EventHandler(this.btnAlarmAdd_Click);
            // 
            // btnAlarmAdjust
            // 
            this.btnAlarmAdjust.Location = new System.Drawing.Point(422, 36);
            this.btnAlarmAdjust.Name = "btnAlarmAdjust";
            this.btnAlarmAdjust.Size = new System.Drawing.Size(85, 23);
            this.btnAlarmAdjust.TabIndex = 5;
            this.btnAlarmAdjust.Text = "Alarm Düzenle";
            this.btnAlarmAdjust.UseVisualStyleBackColor = true;
            this.btnAlarmAdjust.Click += new System.EventHandler(this.btnAlarmAdjust_Click);
            // 
            // btnAlarmDelete
            // 
            this.btnAlarmDelete.Location = new System.Drawing.Point(333, 62);
            this.btnAlarmDelete.Name = "btnAlarmDelete";
            this.btnAlarmDelete.Size = new System.Drawing.Size(85, 23);
            this.btnAlarmDelete.TabIndex = 6;
            this.btnAlarmDelete.Text = "Alarm Sil";
            this.btnAlarmDelete.UseVisualStyleBackColor = true;
            this.btnAlarmDelete.Click += new System.EventHandler(this.btnAlarmDelete_Click);
            // 
            // btnAlarmList
            // 
            this.btnAlarmList.Location = new System.Drawing.Point(422, 62);
            this.btnAlarmList.Name = "btnAlarmList";
            this.btnAlarmList.Size = new System.Drawing.Size(85, 23);
            this.btnAlarmList.TabIndex = 7;
            this.btnAlarmList.Text = "Alarm Listesi";
            this.btnAlarmList.UseVisualStyleBackColor = true;
            this.btnAlarmList.Click += new System.EventHandler(this.btnAlarmList_Click);
            // 
            // txtAlarmDefinition
            // 
            this.txtAlarmDefinition.Location = new System.Drawing.Point(121, 8);
            this.txtAlarmDefinition.MaxLength = 30;
            this.txtAlarmDefinition.Name = "txtAlarmDefinition";
            this.txtAlarmDefinition.Size = new System.Drawing.Size(386, 20);
            this.txtAlarmDefinition.TabIndex = 13;
            // 
            // lblAlarmDefinition
            // 
            this.lblAlarmDefinition.AutoSize = true;
            this.lblAlarmDefinition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblAlarmDefinition.Location = new System.Drawing.Point(6, 12);
            this.lblAlarmDefinition.Name = "lblAlarmDefinition";
            this.lblAlarmDefinition.Size = new System.Drawing.Size(87, 13);
            this.lblAlarmDefinition.TabIndex = 14;
            this.lblAlarmDefinition.Text = "Alarm Tanımı :";
            // 
            // frmAlarmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(531, 91);
            this.Controls.Add(this.lblAlarmDefinition);
            this.Controls.Add(this.txtAlarmDefinition);
            this.Controls.Add(this.btnAlarmList);
            this.Controls.Add(this.btnAlarmDelete);
            this.Controls.Add(this.btnAlarmAdjust);
            this.Controls.Add(this.btnAlarmAdd);
            this.Controls.Add(this.txtUpLimit);
            this.Controls.Add(this.txtLowLimit);
            this.Controls.Add(this.lblUpLimit);
            this.Controls.Add(this.lblLowerLimit);
            this.Controls.Add(this.comboBoxParameters);
            this.Controls.Add(this.lblParameters);
            this.Controls.Add(this.comboBoxProjectDevices);
            this.Controls.Add(this.lblDeviceName);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Name = "frmAlarmConfig";
            this.ShowIcon = false;
            this.Text = "Alarm Ayarı";
            this.Load += new System.EventHandler(this.frmAlarm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.ComboBox comboBoxProjectDevices;
        private System.Windows.Forms.Label lblParameters;
        private System.Windows.Forms.ComboBox comboBoxParameters;
        private System.Windows.Forms.Label lblLowerLimit;
        private System.Windows.Forms.Label lblUpLimit;
        private System.Windows.Forms.TextBox txtLowLimit;
        private System.Windows.Forms.TextBox txtUpLimit;
        private System.Windows.Forms.Button btnAlarmAdd;
        private System.Windows.Forms.Button btnAlarmAdjust;
        private System.Windows.Forms.Button btnAlarmDelete;
        private System.Windows.Forms.Button btnAlarmList;
        private System.Windows.Forms.TextBox txtAlarmDefinition;
        private System.Windows.Forms.Label lblAlarmDefinition;
    }
}
