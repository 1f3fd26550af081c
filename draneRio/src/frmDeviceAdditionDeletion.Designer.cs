namespace draneRio
{
    partial class frmDeviceAdditionDeletion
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnRemoveDevice = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnAddDevice = new System.Windows.Forms.ToolStripButton();
            this.grpBoxAddDevice = new System.Windows.Forms.GroupBox();
            this.lblDeviceGroup = new System.Windows.Forms.Label();
            this.comboBoxDeviceGroup = new System.Windows.Forms.ComboBox();
            this.lblDeviceLabel = new System.Windows.Forms.Label();
            this.txtDeviceLabel = new System.Windows.Forms.TextBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.lblDeviceAddress = new System.Windows.Forms.Label();
            this.txtDeviceAddress = new System.Windows.Forms.TextBox();
            this.comboBoxDeviceList = new System.Windows.Forms.ComboBox();
            this.grpBoxDevices = new System.Windows.Forms.GroupBox();
            this.comboBoxProjectDevices = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.listView1 = new System.Windows.Forms.ListView();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip1.SuspendLayout();
            this.grpBoxAddDevice.SuspendLayout();
            this.grpBoxDevices.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnRemoveDevice,
            this.toolStripBtnAddDevice});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(364, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripBtnRemoveDevice
            // 
            this.toolStripBtnRemoveDevice.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripBtnRemoveDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnRemoveDevice.Image = global::draneRio.Properties.Resources.@remove;
            this.toolStripBtnRemoveDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnRemoveDevice.Name = "toolStripBtnRemoveDevice";
            this.toolStripBtnRemoveDevice.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnRemoveDevice.Text = "Cihaz Sil";
            this.toolStripBtnRemoveDevice.Click += new System.EventHandler(this.toolStripBtnRemoveDevice_Click);
            // 
            // toolStripBtnAddDevice
            // 
            this.toolStripBtnAddDevice.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripBtnAddDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnAddDevice.Image = global::draneRio.Properties.Resources.@add;
            this.toolStripBtnAddDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnAddDevice.Name = "toolStripBtnAddDevice";
            this.toolStripBtnAddDevice.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnAddDevice.Text = "Cihaz Ekle";
            this.toolStripBtnAddDevice.Click += new System.EventHandler(this.toolStripBtnAddDevice_Click);
            // 
            // grpBoxAddDevice
            // 
            this.grpBoxAddDevice.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxAddDevice.Controls.Add(this.lblDeviceGroup);
            this.grpBoxAddDevice.Controls.Add(this.comboBoxDeviceGroup);
            this.grpBoxAddDevice.Controls.Add(this.lblDeviceLabel);
            this.grpBoxAddDevice.Controls.Add(this.txtDeviceLabel);
            this.grpBoxAddDevice.Controls.Add(this.lblDevice);
            this.grpBoxAddDevice.Controls.Add(this.lblDeviceAddress);
            this.grpBoxAddDevice.Controls.Add(this.txtDeviceAddress);
            this.grpBoxAddDevice.Controls.Add(this.comboBoxDeviceList);
            this.grpBoxAddDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBoxAddDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpBoxAddDevice.Location = new System.Drawing.Point(0, 49);
            this.grpBoxAddDevice.Name = "grpBoxAddDevice";
            this.grpBoxAddDevice.Size = new System.Drawing.Size(364, 125);
            this.grpBoxAddDevice.TabIndex = 1;
            this.grpBoxAddDevice.TabStop = false;
            this.grpBoxAddDevice.Text = "Cihaz Parametreleri";
            // 
            // lblDeviceGroup
            // 
            this.lblDeviceGroup.AutoSize = true;
            this.lblDeviceGroup.Location = new System.Drawing.Point(6, 23);
            this.lblDeviceGroup.Name = "lblDeviceGroup";
            this.lblDeviceGroup.Size = new System.Drawing.Size(84, 13);
            this.lblDeviceGroup.TabIndex = 6;
            this.lblDeviceGroup.Text = "Cihaz Grubu :";
            // 
            // comboBoxDeviceGroup
            // 
            this.comboBoxDeviceGroup.FormattingEnabled = true;
            this.comboBoxDeviceGroup.Location = new System.Drawing.Point(102, 19);
            this.comboBoxDeviceGroup.Name = "comboBoxDeviceGroup";
            this.comboBoxDeviceGroup.Size = new System.Drawing.Size(189, 21);
            this.comboBoxDeviceGroup.Sorted = true;
            this.comboBoxDeviceGroup.TabIndex = 7;
            this.comboBoxDeviceGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceGroup_SelectedIndexChanged);
            // 
            // lblDeviceLabel
            // 
            this.lblDeviceLabel.AutoSize = true;
            this.lblDeviceLabel.Location = new System.Drawing.Point(6, 73);
            this.lblDeviceLabel.Name = "lblDeviceLabel";
            this.lblDeviceLabel.Size = new System.Drawing.Size(86, 13);
            this.lblDeviceLabel.TabIndex = 0;
            this.lblDeviceLabel.Text = "Cihaz Etiketi :";
            // 
            // txtDeviceLabel
            // 
            this.txtDeviceLabel.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.txtDeviceLabel.Location = new System.Drawing.Point(102, 69);
            this.txtDeviceLabel.MaxLength = 20;
            this.txtDeviceLabel.Name = "txtDeviceLabel";
            this.txtDeviceLabel.Size = new System.Drawing.Size(189, 20);
            this.txtDeviceLabel.TabIndex = 1;
            this.txtDeviceLabel.Tag = "";
            this.txtDeviceLabel.Text = "Sadece Harf, Rakam Kullanınız!";
            this.txtDeviceLabel.Enter += new System.EventHandler(this.txtDeviceLabel_Enter);
            this.txtDeviceLabel.Leave += new System.EventHandler(this.txtDeviceLabel_Leave);
            this.txtDeviceLabel.MouseHover += new System.EventHandler(this.txtDeviceLabel_MouseHover);
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(6, 48);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(46, 13);
            this.lblDevice.TabIndex = 8;
            this.lblDevice.Text = "Cihaz :";
            // 
            // lblDeviceAddress
            // 
            this.lblDeviceAddress.AutoSize = true;
            this.lblDeviceAddress.Location = new System.Drawing.Point(6, 95);
            this.lblDeviceAddress.Name = "lblDeviceAddress";
            this.lblDeviceAddress.Size = new System.Drawing.Size(85, 13);
            this.lblDeviceAddress.TabIndex = 4;
            this.lblDeviceAddress.Text = "Cihaz Adresi :";
            // 
            // txtDeviceAddress
            // 
            this.txtDeviceAddress.Location = new System.Drawing.Point(102, 95);
            this.txtDeviceAddress.Name = "txtDeviceAddress";
            this.txtDeviceAddress.Size = new System.Drawing.Size(189, 20);
            this.txtDeviceAddress.TabIndex = 5;
            this.txtDeviceAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDeviceAddress_KeyPress);
            // 
            // comboBoxDeviceList
            // 
            this.comboBoxDeviceList.FormattingEnabled = true;
            this.comboBoxDeviceList.Location = new System.Drawing.Point(102, 44);
            this.comboBoxDeviceList.Name = "comboBoxDeviceList";
            this.comboBoxDeviceList.Size = new System.Drawing.Size(189, 21);
            this.comboBoxDeviceList.Sorted = true;
            this.comboBoxDeviceList.TabIndex = 9;
            // 
            // grpBoxDevices
            // 
            this.grpBoxDevices.BackColor = System.Drawing.SystemColors.Control;
            this.grpBoxDevices.Controls.Add(this.comboBoxProjectDevices);
            this.grpBoxDevices.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBoxDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.grpBoxDevices.Location = new System.Drawing.Point(0, 174);
            this.grpBoxDevices.Name = "grpBoxDevices";
            this.grpBoxDevices.Size = new System.Drawing.Size(364, 47);
            this.grpBoxDevices.TabIndex = 4;
            this.grpBoxDevices.TabStop = false;
            this.grpBoxDevices.Text = "Cihazlarım";
            // 
            // comboBoxProjectDevices
            // 
            this.comboBoxProjectDevices.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxProjectDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProjectDevices.FormattingEnabled = true;
            this.comboBoxProjectDevices.Location = new System.Drawing.Point(3, 16);
            this.comboBoxProjectDevices.Name = "comboBoxProjectDevices";
            this.comboBoxProjectDevices.Size = new System.Drawing.Size(358, 21);
            this.comboBoxProjectDevices.TabIndex = 0;
            this.comboBoxProjectDevices.SelectedIndexChanged += new System.EventHandler(this.comboBoxProjectDevices_SelectedIndexChanged);
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(0, 221);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(364, 268);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // toolTip2
            // 
            this.toolTip2.AutoPopDelay = 500000;
            this.toolTip2.InitialDelay = 500;
            this.toolTip2.ReshowDelay = 100;
            this.toolTip2.ShowAlways = true;
            // 
            // frmDeviceAdditionDeletion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(364, 490);
            this.CloseButtonVisible = false;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.grpBoxDevices);
            this.Controls.Add(this.grpBoxAddDevice);
            this.Controls.Add(this.toolStrip1);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockTop)
            | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.MaximizeBox = false;
            this.Name = "frmDeviceAdditionDeletion";
            this.Padding = new System.Windows.Forms.Padding(0, 24, 0, 1);
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.frmDeviceAdditionDeletion_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.grpBoxAddDevice.ResumeLayout(false);
            this.grpBoxAddDevice.PerformLayout();
            this.grpBoxDevices.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripBtnRemoveDevice;
        private System.Windows.Forms.ToolStripButton toolStripBtnAddDevice;
        private System.Windows.Forms.GroupBox grpBoxAddDevice;
        private System.Windows.Forms.Label lblDeviceLabel;
        private System.Windows.Forms.TextBox txtDeviceLabel;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.Label lblDeviceAddress;
        private System.Windows.Forms.TextBox txtDeviceAddress;
        private System.Windows.Forms.ComboBox comboBoxDeviceList;
        private System.Windows.Forms.GroupBox grpBoxDevices;
        private System.Windows.Forms.ComboBox comboBoxProjectDevices;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label lblDeviceGroup;
        private System.Windows.Forms.ComboBox comboBoxDeviceGroup;
        private System.Windows.Forms.ToolTip toolTip2;
    }
}
