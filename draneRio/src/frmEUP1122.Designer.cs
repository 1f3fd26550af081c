namespace draneRio
{
    partial class frmEUP1122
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelConnectionStatus = new System.Windows.Forms.ToolStripLabel();
            this.toolStripProgressBarLoad = new System.Windows.Forms.ToolStripProgressBar();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnReadEUP1122 = new System.Windows.Forms.Button();
            this.btnDisconnectEUP1122 = new System.Windows.Forms.Button();
            this.btnConnectEUP1122 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripLabelConnectionStatus,
            this.toolStripProgressBarLoad});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 27);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = global::draneRio.Properties.Resources.Refresh_h;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(24, 24);
            this.toolStripButtonRefresh.Text = "toolStripButton1";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.frmEUP1122_Load);
            // 
            // toolStripLabelConnectionStatus
            // 
            this.toolStripLabelConnectionStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.toolStripLabelConnectionStatus.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabelConnectionStatus.Name = "toolStripLabelConnectionStatus";
            this.toolStripLabelConnectionStatus.Size = new System.Drawing.Size(280, 24);
            this.toolStripLabelConnectionStatus.Text = "EUP1122 modbus adresi aranıyor, lütfen bekleyin.";
            this.toolStripLabelConnectionStatus.VisitedLinkColor = System.Drawing.Color.Purple;
            // 
            // toolStripProgressBarLoad
            // 
            this.toolStripProgressBarLoad.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBarLoad.Name = "toolStripProgressBarLoad";
            this.toolStripProgressBarLoad.Size = new System.Drawing.Size(350, 24);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.flowLayoutPanel1.Controls.Add(this.groupBox1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1008, 126);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnReadEUP1122);
            this.groupBox1.Controls.Add(this.btnDisconnectEUP1122);
            this.groupBox1.Controls.Add(this.btnConnectEUP1122);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(138, 117);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnReadEUP1122
            // 
            this.btnReadEUP1122.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnReadEUP1122.Location = new System.Drawing.Point(6, 81);
            this.btnReadEUP1122.Name = "btnReadEUP1122";
            this.btnReadEUP1122.Size = new System.Drawing.Size(125, 30);
            this.btnReadEUP1122.TabIndex = 2;
            this.btnReadEUP1122.Text = "REGISTER OKU";
            this.btnReadEUP1122.UseVisualStyleBackColor = true;
            this.btnReadEUP1122.Click += new System.EventHandler(this.btnReadEUP1122_Click);
            // 
            // btnDisconnectEUP1122
            // 
            this.btnDisconnectEUP1122.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnDisconnectEUP1122.Location = new System.Drawing.Point(6, 45);
            this.btnDisconnectEUP1122.Name = "btnDisconnectEUP1122";
            this.btnDisconnectEUP1122.Size = new System.Drawing.Size(125, 30);
            this.btnDisconnectEUP1122.TabIndex = 1;
            this.btnDisconnectEUP1122.Text = "BAĞLANTIYI KES";
            this.btnDisconnectEUP1122.UseVisualStyleBackColor = true;
            this.btnDisconnectEUP1122.Click += new System.EventHandler(this.btnDisconnectEUP1122_Click);
            // 
            // btnConnectEUP1122
            // 
            this.btnConnectEUP1122.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnConnectEUP1122.Location = new System.Drawing.Point(6, 8);
            this.btnConnectEUP1122.Name = "btnConnectEUP1122";
            this.btnConnectEUP1122.Size = new System.Drawing.Size(125, 30);
            this.btnConnectEUP1122.TabIndex = 0;
            this.btnConnectEUP1122.Text = "BAĞLAN";
            this.btnConnectEUP1122.UseVisualStyleBackColor = true;
            this.btnConnectEUP1122.Click += new System.EventHandler(this.btnConnectEUP1122_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, 150);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(1008, 579);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // frmEUP1122
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Location = new System.Drawing.Point(0, 186);
            this.Name = "frmEUP1122";
            this.Text = "EUP1122 PID Universal Adım Kontrol Cihazı";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEUP1122_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEUP1122_FormClosed);
            this.Load += new System.EventHandler(this.frmEUP1122_Load);
            this.Click += new System.EventHandler(this.btnReadEUP11122_Click);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripLabel toolStripLabelConnectionStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnConnectEUP1122;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDisconnectEUP1122;
        private System.Windows.Forms.Button btnReadEUP1122;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarLoad;
    }
}
