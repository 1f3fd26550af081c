namespace draneRio
{
    partial class frmET1124A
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRead1124A = new System.Windows.Forms.Button();
            this.btnDisconnect1124A = new System.Windows.Forms.Button();
            this.btnConnect1124A = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelConnectionStatus = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabelSlaveCount = new System.Windows.Forms.ToolStripLabel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStripProgressBarLoad = new System.Windows.Forms.ToolStripProgressBar();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.groupBox1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 31);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1344, 155);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRead1124A);
            this.groupBox1.Controls.Add(this.btnDisconnect1124A);
            this.groupBox1.Controls.Add(this.btnConnect1124A);
            this.groupBox1.Location = new System.Drawing.Point(4, 4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(184, 144);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // btnRead1124A
            // 
            this.btnRead1124A.Enabled = false;
            this.btnRead1124A.Location = new System.Drawing.Point(8, 100);
            this.btnRead1124A.Margin = new System.Windows.Forms.Padding(4);
            this.btnRead1124A.Name = "btnRead1124A";
            this.btnRead1124A.Size = new System.Drawing.Size(167, 37);
            this.btnRead1124A.TabIndex = 2;
            this.btnRead1124A.Text = "REGISTER OKU";
            this.btnRead1124A.UseVisualStyleBackColor = true;
            this.btnRead1124A.Click += new System.EventHandler(this.btnRead1124A_Click_1);
            // 
            // btnDisconnect1124A
            // 
            this.btnDisconnect1124A.Enabled = false;
            this.btnDisconnect1124A.Location = new System.Drawing.Point(8, 55);
            this.btnDisconnect1124A.Margin = new System.Windows.Forms.Padding(4);
            this.btnDisconnect1124A.Name = "btnDisconnect1124A";
            this.btnDisconnect1124A.Size = new System.Drawing.Size(167, 37);
            this.btnDisconnect1124A.TabIndex = 1;
            this.btnDisconnect1124A.Text = "BAĞLANTIYI KES";
            this.btnDisconnect1124A.UseVisualStyleBackColor = true;
            this.btnDisconnect1124A.Click += new System.EventHandler(this.btnDisconnect1124A_Click_1);
            // 
            // btnConnect1124A
            // 
            this.btnConnect1124A.Enabled = false;
            this.btnConnect1124A.Location = new System.Drawing.Point(8, 10);
            this.btnConnect1124A.Margin = new System.Windows.Forms.Padding(4);
            this.btnConnect1124A.Name = "btnConnect1124A";
            this.btnConnect1124A.Size = new System.Drawing.Size(167, 37);
            this.btnConnect1124A.TabIndex = 0;
            this.btnConnect1124A.Text = "BAĞLAN";
            this.btnConnect1124A.UseVisualStyleBackColor = true;
            this.btnConnect1124A.Click += new System.EventHandler(this.btnConnect1124A_Click_1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripLabelConnectionStatus,
            this.toolStripLabelSlaveCount,
            this.toolStripProgressBarLoad});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1344, 30);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = draneRio.Properties.Resources.Refresh_h;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(24, 27);
            this.toolStripButtonRefresh.Text = "Yenile";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.frmET1124A_Load_1);
            // 
            // toolStripLabelConnectionStatus
            // 
            this.toolStripLabelConnectionStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabelConnectionStatus.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabelConnectionStatus.Name = "toolStripLabelConnectionStatus";
            this.toolStripLabelConnectionStatus.Size = new System.Drawing.Size(355, 27);
            this.toolStripLabelConnectionStatus.Text = "ET1124 modbus adresi aranıyor , lütfen bekleyin .";
            // 
            // toolStripLabelSlaveCount
            // 
            this.toolStripLabelSlaveCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelSlaveCount.Name = "toolStripLabelSlaveCount";
            this.toolStripLabelSlaveCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripLabelSlaveCount.Size = new System.Drawing.Size(0, 27);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AccessibleRole = System.Windows.Forms.AccessibleRole.Document;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 186);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView1.Size = new System.Drawing.Size(1344, 713);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit_1);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            // 
            // toolStripProgressBarLoad
            // 
            this.toolStripProgressBarLoad.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBarLoad.Name = "toolStripProgressBarLoad";
            this.toolStripProgressBarLoad.Size = new System.Drawing.Size(467, 27);
            // 
            // frmET1124A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1344, 898);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmET1124A";
            this.Text = "ET1124A PID Universal Profil Kontrolör Konfigürasyon Aracı";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmET1124A_FormClosing_1);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmET1124A_FormClosed_1);
            this.Load += new System.EventHandler(this.frmET1124A_Load_1);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripLabel toolStripLabelConnectionStatus;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSlaveCount;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRead1124A;
        private System.Windows.Forms.Button btnDisconnect1124A;
        private System.Windows.Forms.Button btnConnect1124A;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarLoad;
    }
}
