namespace draneRio
{
    partial class frmDrawGraph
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblEndDateTime = new System.Windows.Forms.Label();
            this.lblStartDateTime = new System.Windows.Forms.Label();
            this.dateTimePickerLastDateTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFirstDateTime = new System.Windows.Forms.DateTimePicker();
            this.lblDevice = new System.Windows.Forms.Label();
            this.comboBoxDeviceList = new System.Windows.Forms.ComboBox();
            this.btnRed = new System.Windows.Forms.Button();
            this.btnOrange = new System.Windows.Forms.Button();
            this.btnGreen = new System.Windows.Forms.Button();
            this.btnBlue = new System.Windows.Forms.Button();
            this.btnBlack = new System.Windows.Forms.Button();
            this.lblColorPicker = new System.Windows.Forms.Label();
            this.radioButtonLineSlim = new System.Windows.Forms.RadioButton();
            this.radioButtonLineNormal = new System.Windows.Forms.RadioButton();
            this.radioButtonLineThick = new System.Windows.Forms.RadioButton();
            this.groupBoxLineWidth = new System.Windows.Forms.GroupBox();
            this.btnDrawLine = new System.Windows.Forms.Button();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.btnHour = new System.Windows.Forms.Button();
            this.btnMonth = new System.Windows.Forms.Button();
            this.btnWeek = new System.Windows.Forms.Button();
            this.btnDay = new System.Windows.Forms.Button();
            this.lblEnd = new System.Windows.Forms.Label();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.btnMin = new System.Windows.Forms.Button();
            this.groupBoxLineWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEndDateTime
            // 
            this.lblEndDateTime.AutoSize = true;
            this.lblEndDateTime.Location = new System.Drawing.Point(7, 562);
            this.lblEndDateTime.Name = "lblEndDateTime";
            this.lblEndDateTime.Size = new System.Drawing.Size(61, 13);
            this.lblEndDateTime.TabIndex = 18;
            this.lblEndDateTime.Text = "Bitiş Tarihi :";
            // 
            // lblStartDateTime
            // 
            this.lblStartDateTime.AutoSize = true;
            this.lblStartDateTime.Location = new System.Drawing.Point(7, 528);
            this.lblStartDateTime.Name = "lblStartDateTime";
            this.lblStartDateTime.Size = new System.Drawing.Size(88, 13);
            this.lblStartDateTime.TabIndex = 17;
            this.lblStartDateTime.Text = "Başlangıç Tarihi :";
            // 
            // dateTimePickerLastDateTime
            // 
            this.dateTimePickerLastDateTime.Location = new System.Drawing.Point(101, 558);
            this.dateTimePickerLastDateTime.Name = "dateTimePickerLastDateTime";
            this.dateTimePickerLastDateTime.Size = new System.Drawing.Size(151, 20);
            this.dateTimePickerLastDateTime.TabIndex = 16;
            this.dateTimePickerLastDateTime.ValueChanged += new System.EventHandler(this.dateTimePickerLastDateTime_ValueChanged);
            // 
            // dateTimePickerFirstDateTime
            // 
            this.dateTimePickerFirstDateTime.Location = new System.Drawing.Point(101, 524);
            this.dateTimePickerFirstDateTime.Name = "dateTimePickerFirstDateTime";
            this.dateTimePickerFirstDateTime.Size = new System.Drawing.Size(151, 20);
            this.dateTimePickerFirstDateTime.TabIndex = 15;
            this.dateTimePickerFirstDateTime.ValueChanged += new System.EventHandler(this.dateTimePickerFirstDateTime_ValueChanged);
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(7, 498);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(39, 13);
            this.lblDevice.TabIndex = 21;
            this.lblDevice.Text = "Cihaz :";
            // 
            // comboBoxDeviceList
            // 
            this.comboBoxDeviceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDeviceList.FormattingEnabled = true;
            this.comboBoxDeviceList.Items.AddRange(new object[] {
            "Lütfen cihaz seçiniz."});
            this.comboBoxDeviceList.Location = new System.Drawing.Point(101, 494);
            this.comboBoxDeviceList.Name = "comboBoxDeviceList";
            this.comboBoxDeviceList.Size = new System.Drawing.Size(151, 21);
            this.comboBoxDeviceList.TabIndex = 20;
            this.comboBoxDeviceList.SelectedIndexChanged += new System.EventHandler(this.comboBoxDeviceList_SelectedIndexChanged);
            // 
            // btnRed
            // 
            this.btnRed.BackColor = System.Drawing.Color.Red;
            this.btnRed.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRed.FlatAppearance.BorderSize = 0;
            this.btnRed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRed.Location = new System.Drawing.Point(843, 494);
            this.btnRed.Name = "btnRed";
            this.btnRed.Size = new System.Drawing.Size(20, 20);
            this.btnRed.TabIndex = 23;
            this.btnRed.UseVisualStyleBackColor = false;
            this.btnRed.Click += new System.EventHandler(this.selectColor);
            // 
            // btnOrange
            // 
            this.btnOrange.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btnOrange.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnOrange.FlatAppearance.BorderSize = 0;
            this.btnOrange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrange.Location = new System.Drawing.Point(948, 494);
            this.btnOrange.Name = "btnOrange";
            this.btnOrange.Size = new System.Drawing.Size(20, 20);
            this.btnOrange.TabIndex = 24;
            this.btnOrange.UseVisualStyleBackColor = false;
            this.btnOrange.Click += new System.EventHandler(this.selectColor);
            // 
            // btnGreen
            // 
            this.btnGreen.BackColor = System.Drawing.Color.Turquoise;
            this.btnGreen.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnGreen.FlatAppearance.BorderSize = 0;
            this.btnGreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGreen.Location = new System.Drawing.Point(878, 494);
            this.btnGreen.Name = "btnGreen";
            this.btnGreen.Size = new System.Drawing.Size(20, 20);
            this.btnGreen.TabIndex = 26;
            this.btnGreen.UseVisualStyleBackColor = false;
            this.btnGreen.Click += new System.EventHandler(this.selectColor);
            // 
            // btnBlue
            // 
            this.btnBlue.BackColor = System.Drawing.Color.Blue;
            this.btnBlue.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBlue.FlatAppearance.BorderSize = 0;
            this.btnBlue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlue.Location = new System.Drawing.Point(913, 494);
            this.btnBlue.Name = "btnBlue";
            this.btnBlue.Size = new System.Drawing.Size(20, 20);
            this.btnBlue.TabIndex = 25;
            this.btnBlue.UseVisualStyleBackColor = false;
            this.btnBlue.Click += new System.EventHandler(this.selectColor);
            // 
            // btnBlack
            // 
            this.btnBlack.BackColor = System.Drawing.Color.Black;
            this.btnBlack.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnBlack.FlatAppearance.BorderSize = 0;
            this.btnBlack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlack.Location = new System.Drawing.Point(983, 494);
            this.btnBlack.Name = "btnBlack";
            this.btnBlack.Size = new System.Drawing.Size(20, 20);
            this.btnBlack.TabIndex = 27;
            this.btnBlack.UseVisualStyleBackColor = false;
            this.btnBlack.Click += new System.EventHandler(this.selectColor);
            // 
            // lblColorPicker
            // 
            this.lblColorPicker.AutoSize = true;
            this.lblColorPicker.Location = new System.Drawing.Point(762, 498);
            this.lblColorPicker.Name = "lblColorPicker";
            this.lblColorPicker.Size = new System.Drawing.Size(76, 13);
            this.lblColorPicker.TabIndex = 31;
            this.lblColorPicker.Text = "Renk Seçiniz :";
            // 
            // radioButtonLineSlim
            // 
            this.radioButtonLineSlim.AutoSize = true;
            this.radioButtonLineSlim.Location = new System.Drawing.Point(18, 23);
            this.radioButtonLineSlim.Name = "radioButtonLineSlim";
            this.radioButtonLineSlim.Size = new System.Drawing.Size(70, 17);
            this.radioButtonLineSlim.TabIndex = 33;
            this.radioButtonLineSlim.Text = "İnce çizgi";
            this.radioButtonLineSlim.UseVisualStyleBackColor = true;
            this.radioButtonLineSlim.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonLineNormal
            // 
            this.radioButtonLineNormal.AutoSize = true;
            this.radioButtonLineNormal.Checked = true;
            this.radioButtonLineNormal.Location = new System.Drawing.Point(18, 46);
            this.radioButtonLineNormal.Name = "radioButtonLineNormal";
            this.radioButtonLineNormal.Size = new System.Drawing.Size(82, 17);
            this.radioButtonLineNormal.TabIndex = 34;
            this.radioButtonLineNormal.TabStop = true;
            this.radioButtonLineNormal.Text = "Normal çizgi";
            this.radioButtonLineNormal.UseVisualStyleBackColor = true;
            this.radioButtonLineNormal.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonLineThick
            // 
            this.radioButtonLineThick.AutoSize = true;
            this.radioButtonLineThick.Location = new System.Drawing.Point(18, 69);
            this.radioButtonLineThick.Name = "radioButtonLineThick";
            this.radioButtonLineThick.Size = new System.Drawing.Size(72, 17);
            this.radioButtonLineThick.TabIndex = 35;
            this.radioButtonLineThick.Text = "Kalın çizgi";
            this.radioButtonLineThick.UseVisualStyleBackColor = true;
            this.radioButtonLineThick.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBoxLineWidth
            // 
            this.groupBoxLineWidth.Controls.Add(this.btnDrawLine);
            this.groupBoxLineWidth.Controls.Add(this.radioButtonLineSlim);
            this.groupBoxLineWidth.Controls.Add(this.radioButtonLineThick);
            this.groupBoxLineWidth.Controls.Add(this.radioButtonLineNormal);
            this.groupBoxLineWidth.Location = new System.Drawing.Point(838, 525);
            this.groupBoxLineWidth.Name = "groupBoxLineWidth";
            this.groupBoxLineWidth.Size = new System.Drawing.Size(165, 129);
            this.groupBoxLineWidth.TabIndex = 37;
            this.groupBoxLineWidth.TabStop = false;
            this.groupBoxLineWidth.Text = "Çizgi kalınlığı";
            // 
            // btnDrawLine
            // 
            this.btnDrawLine.Location = new System.Drawing.Point(8, 100);
            this.btnDrawLine.Name = "btnDrawLine";
            this.btnDrawLine.Size = new System.Drawing.Size(151, 23);
            this.btnDrawLine.TabIndex = 43;
            this.btnDrawLine.Text = "Çizgiyi Gizle / Göster";
            this.btnDrawLine.UseVisualStyleBackColor = true;
            this.btnDrawLine.Click += new System.EventHandler(this.btnDrawLine_Click);
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zedGraphControl1.IsEnableVZoom = false;
            this.zedGraphControl1.IsShowPointValues = true;
            this.zedGraphControl1.Location = new System.Drawing.Point(0, 0);
            this.zedGraphControl1.Margin = new System.Windows.Forms.Padding(4);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.Size = new System.Drawing.Size(1008, 483);
            this.zedGraphControl1.TabIndex = 42;
            // 
            // btnHour
            // 
            this.btnHour.Location = new System.Drawing.Point(461, 518);
            this.btnHour.Name = "btnHour";
            this.btnHour.Size = new System.Drawing.Size(151, 23);
            this.btnHour.TabIndex = 43;
            this.btnHour.Text = "Saat";
            this.btnHour.UseVisualStyleBackColor = true;
            this.btnHour.Click += new System.EventHandler(this.btnTimeProcess);
            // 
            // btnMonth
            // 
            this.btnMonth.Location = new System.Drawing.Point(461, 593);
            this.btnMonth.Name = "btnMonth";
            this.btnMonth.Size = new System.Drawing.Size(151, 23);
            this.btnMonth.TabIndex = 44;
            this.btnMonth.Text = "Ay";
            this.btnMonth.UseVisualStyleBackColor = true;
            this.btnMonth.Click += new System.EventHandler(this.btnTimeProcess);
            // 
            // btnWeek
            // 
            this.btnWeek.Location = new System.Drawing.Point(461, 568);
            this.btnWeek.Name = "btnWeek";
            this.btnWeek.Size = new System.Drawing.Size(151, 23);
            this.btnWeek.TabIndex = 45;
            this.btnWeek.Text = "Hafta";
            this.btnWeek.UseVisualStyleBackColor = true;
            this.btnWeek.Click += new System.EventHandler(this.btnTimeProcess);
            // 
            // btnDay
            // 
            this.btnDay.Location = new System.Drawing.Point(461, 543);
            this.btnDay.Name = "btnDay";
            this.btnDay.Size = new System.Drawing.Size(151, 23);
            this.btnDay.TabIndex = 46;
            this.btnDay.Text = "Gün";
            this.btnDay.UseVisualStyleBackColor = true;
            this.btnDay.Click += new System.EventHandler(this.btnTimeProcess);
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(362, 498);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(32, 13);
            this.lblEnd.TabIndex = 47;
            this.lblEnd.Text = "Son :";
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(401, 494);
            this.numericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(54, 20);
            this.numericUpDown.TabIndex = 48;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnMin
            // 
            this.btnMin.Location = new System.Drawing.Point(461, 493);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(151, 23);
            this.btnMin.TabIndex = 49;
            this.btnMin.Text = "Dakika";
            this.btnMin.UseVisualStyleBackColor = true;
            this.btnMin.Click += new System.EventHandler(this.btnTimeProcess);
            // 
            // frmDrawGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1008, 662);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.btnDay);
            this.Controls.Add(this.btnWeek);
            this.Controls.Add(this.btnMonth);
            this.Controls.Add(this.btnHour);
            this.Controls.Add(this.zedGraphControl1);
            this.Controls.Add(this.groupBoxLineWidth);
            this.Controls.Add(this.lblColorPicker);
            this.Controls.Add(this.btnBlack);
            this.Controls.Add(this.btnGreen);
            this.Controls.Add(this.btnBlue);
            this.Controls.Add(this.btnOrange);
            this.Controls.Add(this.btnRed);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.comboBoxDeviceList);
            this.Controls.Add(this.lblEndDateTime);
            this.Controls.Add(this.lblStartDateTime);
            this.Controls.Add(this.dateTimePickerLastDateTime);
            this.Controls.Add(this.dateTimePickerFirstDateTime);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmDrawGraph";
            this.Text = "Grafik Oluştur";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDrawGraph_FormClosed);
            this.Load += new System.EventHandler(this.frmDrawGraph_Load);
            this.groupBoxLineWidth.ResumeLayout(false);
            this.groupBoxLineWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblEndDateTime;
        private System.Windows.Forms.Label lblStartDateTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerLastDateTime;
        private System.Windows.Forms.DateTimePicker dateTimePickerFirstDateTime;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.ComboBox comboBoxDeviceList;
        private System.Windows.Forms.Button btnRed;
        private System.Windows.Forms.Button btnOrange;
        private System.Windows.Forms.Button btnGreen;
        private System.Windows.Forms.Button btnBlue;
        private System.Windows.Forms.Button btnBlack;
        private System.Windows.Forms.Label lblColorPicker;
        private System.Windows.Forms.RadioButton radioButtonLineSlim;
        private System.Windows.Forms.RadioButton radioButtonLineNormal;
        private System.Windows.Forms.RadioButton radioButtonLineThick;
        private System.Windows.Forms.GroupBox groupBoxLineWidth;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.Button btnDrawLine;
        private System.Windows.Forms.Button btnHour;
        private System.Windows.Forms.Button btnMonth;
        private System.Windows.Forms.Button btnWeek;
        private System.Windows.Forms.Button btnDay;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.Button btnMin;
    }
}
