namespace LCD7Editor
{
    partial class Form_ConnectAddDevice
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lab_IP = new System.Windows.Forms.Label();
            this.tBox_IP = new System.Windows.Forms.TextBox();
            this.lab_MAC = new System.Windows.Forms.Label();
            this.tBox_MAC = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lab_IP, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tBox_IP, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_MAC, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tBox_MAC, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_OK, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_Cancle, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(304, 111);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lab_IP
            // 
            this.lab_IP.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lab_IP.AutoSize = true;
            this.lab_IP.Location = new System.Drawing.Point(50, 12);
            this.lab_IP.Name = "lab_IP";
            this.lab_IP.Size = new System.Drawing.Size(41, 12);
            this.lab_IP.TabIndex = 0;
            this.lab_IP.Text = "IP地址";
            // 
            // tBox_IP
            // 
            this.tBox_IP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tBox_IP.Location = new System.Drawing.Point(103, 8);
            this.tBox_IP.Name = "tBox_IP";
            this.tBox_IP.Size = new System.Drawing.Size(180, 21);
            this.tBox_IP.TabIndex = 1;
            // 
            // lab_MAC
            // 
            this.lab_MAC.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lab_MAC.AutoSize = true;
            this.lab_MAC.Location = new System.Drawing.Point(44, 49);
            this.lab_MAC.Name = "lab_MAC";
            this.lab_MAC.Size = new System.Drawing.Size(47, 12);
            this.lab_MAC.TabIndex = 2;
            this.lab_MAC.Text = "MAC地址";
            // 
            // tBox_MAC
            // 
            this.tBox_MAC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tBox_MAC.Location = new System.Drawing.Point(103, 45);
            this.tBox_MAC.Name = "tBox_MAC";
            this.tBox_MAC.Size = new System.Drawing.Size(180, 21);
            this.tBox_MAC.TabIndex = 3;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_OK.Location = new System.Drawing.Point(12, 80);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Cancle.Location = new System.Drawing.Point(164, 80);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancle.TabIndex = 5;
            this.btn_Cancle.Text = "取消";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
            // 
            // Form_ConnectAddDevice
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancle;
            this.ClientSize = new System.Drawing.Size(304, 111);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ConnectAddDevice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加设备";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lab_IP;
        private System.Windows.Forms.TextBox tBox_IP;
        private System.Windows.Forms.Label lab_MAC;
        private System.Windows.Forms.TextBox tBox_MAC;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancle;
    }
}
