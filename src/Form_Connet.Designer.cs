namespace LCD7Editor
{
    partial class Form_Connet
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Connet));
            this.radBtn_USB = new System.Windows.Forms.RadioButton();
            this.radBtn_Network = new System.Windows.Forms.RadioButton();
            this.btn_ConTypeOK = new System.Windows.Forms.Button();
            this.btn_ConTypeCancle = new System.Windows.Forms.Button();
            this.tLayoutPanel_ConnectType = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_ConTypeRead = new System.Windows.Forms.Button();
            this.tLayoutPanel_WriteType = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lab_count = new System.Windows.Forms.Label();
            this.radBtn_DirectSend = new System.Windows.Forms.RadioButton();
            this.radBtn_querySend = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_ReadProject = new System.Windows.Forms.Button();
            this.btn_WriteTypeCancle = new System.Windows.Forms.Button();
            this.btn_Search = new System.Windows.Forms.Button();
            this.btn_WriteTypeOK = new System.Windows.Forms.Button();
            this.btn_AddConnect = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tLayoutPanel_ConnectType.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tLayoutPanel_WriteType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // radBtn_USB
            // 
            this.radBtn_USB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radBtn_USB.AutoSize = true;
            this.radBtn_USB.Checked = true;
            this.radBtn_USB.Location = new System.Drawing.Point(58, 43);
            this.radBtn_USB.Name = "radBtn_USB";
            this.radBtn_USB.Size = new System.Drawing.Size(41, 16);
            this.radBtn_USB.TabIndex = 0;
            this.radBtn_USB.TabStop = true;
            this.radBtn_USB.Text = "USB";
            this.radBtn_USB.UseVisualStyleBackColor = true;
            this.radBtn_USB.CheckedChanged += new System.EventHandler(this.radBtn_ConnectType_CheckedChanged);
            // 
            // radBtn_Network
            // 
            this.radBtn_Network.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radBtn_Network.AutoSize = true;
            this.radBtn_Network.Location = new System.Drawing.Point(58, 96);
            this.radBtn_Network.Name = "radBtn_Network";
            this.radBtn_Network.Size = new System.Drawing.Size(59, 16);
            this.radBtn_Network.TabIndex = 1;
            this.radBtn_Network.Text = "局域网";
            this.radBtn_Network.UseVisualStyleBackColor = true;
            this.radBtn_Network.CheckedChanged += new System.EventHandler(this.radBtn_ConnectType_CheckedChanged);
            // 
            // btn_ConTypeOK
            // 
            this.btn_ConTypeOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ConTypeOK.Location = new System.Drawing.Point(60, 10);
            this.btn_ConTypeOK.Margin = new System.Windows.Forms.Padding(5);
            this.btn_ConTypeOK.Name = "btn_ConTypeOK";
            this.btn_ConTypeOK.Size = new System.Drawing.Size(75, 23);
            this.btn_ConTypeOK.TabIndex = 2;
            this.btn_ConTypeOK.Text = "发送";
            this.btn_ConTypeOK.UseVisualStyleBackColor = true;
            this.btn_ConTypeOK.Click += new System.EventHandler(this.btn_ConTypeOK_Click);
            // 
            // btn_ConTypeCancle
            // 
            this.btn_ConTypeCancle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ConTypeCancle.Location = new System.Drawing.Point(225, 10);
            this.btn_ConTypeCancle.Margin = new System.Windows.Forms.Padding(5);
            this.btn_ConTypeCancle.Name = "btn_ConTypeCancle";
            this.btn_ConTypeCancle.Size = new System.Drawing.Size(75, 23);
            this.btn_ConTypeCancle.TabIndex = 3;
            this.btn_ConTypeCancle.Text = "退出";
            this.btn_ConTypeCancle.UseVisualStyleBackColor = true;
            this.btn_ConTypeCancle.Click += new System.EventHandler(this.btn_ConTypeCancle_Click);
            // 
            // tLayoutPanel_ConnectType
            // 
            this.tLayoutPanel_ConnectType.ColumnCount = 4;
            this.tLayoutPanel_ConnectType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tLayoutPanel_ConnectType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLayoutPanel_ConnectType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLayoutPanel_ConnectType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tLayoutPanel_ConnectType.Controls.Add(this.tableLayoutPanel4, 0, 3);
            this.tLayoutPanel_ConnectType.Controls.Add(this.radBtn_USB, 1, 1);
            this.tLayoutPanel_ConnectType.Controls.Add(this.radBtn_Network, 1, 2);
            this.tLayoutPanel_ConnectType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLayoutPanel_ConnectType.Location = new System.Drawing.Point(0, 0);
            this.tLayoutPanel_ConnectType.Name = "tLayoutPanel_ConnectType";
            this.tLayoutPanel_ConnectType.RowCount = 5;
            this.tLayoutPanel_ConnectType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tLayoutPanel_ConnectType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.27586F));
            this.tLayoutPanel_ConnectType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.72414F));
            this.tLayoutPanel_ConnectType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tLayoutPanel_ConnectType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLayoutPanel_ConnectType.Size = new System.Drawing.Size(368, 203);
            this.tLayoutPanel_ConnectType.TabIndex = 4;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tLayoutPanel_ConnectType.SetColumnSpan(this.tableLayoutPanel4, 4);
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.tableLayoutPanel4.Controls.Add(this.btn_ConTypeRead, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_ConTypeCancle, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_ConTypeOK, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 135);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(362, 44);
            this.tableLayoutPanel4.TabIndex = 4;
            // 
            // btn_ConTypeRead
            // 
            this.btn_ConTypeRead.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ConTypeRead.Location = new System.Drawing.Point(145, 10);
            this.btn_ConTypeRead.Margin = new System.Windows.Forms.Padding(5);
            this.btn_ConTypeRead.Name = "btn_ConTypeRead";
            this.btn_ConTypeRead.Size = new System.Drawing.Size(70, 23);
            this.btn_ConTypeRead.TabIndex = 4;
            this.btn_ConTypeRead.Text = "读取";
            this.btn_ConTypeRead.UseVisualStyleBackColor = true;
            this.btn_ConTypeRead.Click += new System.EventHandler(this.btn_ConTypeRead_Click);
            // 
            // tLayoutPanel_WriteType
            // 
            this.tLayoutPanel_WriteType.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tLayoutPanel_WriteType.ColumnCount = 1;
            this.tLayoutPanel_WriteType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLayoutPanel_WriteType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLayoutPanel_WriteType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLayoutPanel_WriteType.Controls.Add(this.panel1, 0, 0);
            this.tLayoutPanel_WriteType.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tLayoutPanel_WriteType.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tLayoutPanel_WriteType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLayoutPanel_WriteType.Location = new System.Drawing.Point(0, 0);
            this.tLayoutPanel_WriteType.Name = "tLayoutPanel_WriteType";
            this.tLayoutPanel_WriteType.RowCount = 3;
            this.tLayoutPanel_WriteType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 62.33766F));
            this.tLayoutPanel_WriteType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.42857F));
            this.tLayoutPanel_WriteType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.28572F));
            this.tLayoutPanel_WriteType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLayoutPanel_WriteType.Size = new System.Drawing.Size(368, 203);
            this.tLayoutPanel_WriteType.TabIndex = 4;
            this.tLayoutPanel_WriteType.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 117);
            this.panel1.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(360, 117);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lab_count, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.radBtn_DirectSend, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.radBtn_querySend, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 128);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(360, 32);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // lab_count
            // 
            this.lab_count.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_count.AutoSize = true;
            this.lab_count.Location = new System.Drawing.Point(3, 10);
            this.lab_count.Name = "lab_count";
            this.lab_count.Size = new System.Drawing.Size(47, 12);
            this.lab_count.TabIndex = 8;
            this.lab_count.Text = "Count:0";
            // 
            // radBtn_DirectSend
            // 
            this.radBtn_DirectSend.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radBtn_DirectSend.AutoSize = true;
            this.radBtn_DirectSend.Location = new System.Drawing.Point(74, 8);
            this.radBtn_DirectSend.Name = "radBtn_DirectSend";
            this.radBtn_DirectSend.Size = new System.Drawing.Size(101, 16);
            this.radBtn_DirectSend.TabIndex = 9;
            this.radBtn_DirectSend.Text = "Send directly";
            this.radBtn_DirectSend.UseVisualStyleBackColor = true;
            this.radBtn_DirectSend.CheckedChanged += new System.EventHandler(this.radBtn_SendFileType_CheckedChanged);
            // 
            // radBtn_querySend
            // 
            this.radBtn_querySend.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.radBtn_querySend.AutoSize = true;
            this.radBtn_querySend.Checked = true;
            this.radBtn_querySend.Location = new System.Drawing.Point(191, 8);
            this.radBtn_querySend.Name = "radBtn_querySend";
            this.radBtn_querySend.Size = new System.Drawing.Size(161, 16);
            this.radBtn_querySend.TabIndex = 10;
            this.radBtn_querySend.TabStop = true;
            this.radBtn_querySend.Text = "Send after confirmation";
            this.radBtn_querySend.UseVisualStyleBackColor = true;
            this.radBtn_querySend.CheckedChanged += new System.EventHandler(this.radBtn_SendFileType_CheckedChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 7;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.btn_ReadProject, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn_WriteTypeCancle, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn_Search, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn_WriteTypeOK, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn_AddConnect, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 167);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(360, 32);
            this.tableLayoutPanel3.TabIndex = 8;
            // 
            // btn_ReadProject
            // 
            this.btn_ReadProject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadProject.Location = new System.Drawing.Point(243, 4);
            this.btn_ReadProject.Name = "btn_ReadProject";
            this.btn_ReadProject.Size = new System.Drawing.Size(49, 23);
            this.btn_ReadProject.TabIndex = 15;
            this.btn_ReadProject.Text = "读取";
            this.btn_ReadProject.UseVisualStyleBackColor = true;
            this.btn_ReadProject.Click += new System.EventHandler(this.btn_ReadProject_Click);
            // 
            // btn_WriteTypeCancle
            // 
            this.btn_WriteTypeCancle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_WriteTypeCancle.Location = new System.Drawing.Point(298, 4);
            this.btn_WriteTypeCancle.Name = "btn_WriteTypeCancle";
            this.btn_WriteTypeCancle.Size = new System.Drawing.Size(49, 23);
            this.btn_WriteTypeCancle.TabIndex = 13;
            this.btn_WriteTypeCancle.Text = "返回";
            this.btn_WriteTypeCancle.UseVisualStyleBackColor = true;
            this.btn_WriteTypeCancle.Click += new System.EventHandler(this.btn_WriteTypeCancle_Click);
            // 
            // btn_Search
            // 
            this.btn_Search.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Search.Location = new System.Drawing.Point(13, 4);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(49, 23);
            this.btn_Search.TabIndex = 11;
            this.btn_Search.Text = "搜索";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // btn_WriteTypeOK
            // 
            this.btn_WriteTypeOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_WriteTypeOK.Location = new System.Drawing.Point(129, 4);
            this.btn_WriteTypeOK.Name = "btn_WriteTypeOK";
            this.btn_WriteTypeOK.Size = new System.Drawing.Size(101, 23);
            this.btn_WriteTypeOK.TabIndex = 12;
            this.btn_WriteTypeOK.Text = "发送";
            this.btn_WriteTypeOK.UseVisualStyleBackColor = true;
            this.btn_WriteTypeOK.Click += new System.EventHandler(this.btn_WriteTypeOK_Click);
            // 
            // btn_AddConnect
            // 
            this.btn_AddConnect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_AddConnect.Location = new System.Drawing.Point(68, 4);
            this.btn_AddConnect.Name = "btn_AddConnect";
            this.btn_AddConnect.Size = new System.Drawing.Size(49, 23);
            this.btn_AddConnect.TabIndex = 14;
            this.btn_AddConnect.Text = "添加";
            this.btn_AddConnect.UseVisualStyleBackColor = true;
            this.btn_AddConnect.Click += new System.EventHandler(this.btn_AddConnect_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 6000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form_Connet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 203);
            this.Controls.Add(this.tLayoutPanel_WriteType);
            this.Controls.Add(this.tLayoutPanel_ConnectType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Connet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_Connet";
            this.Load += new System.EventHandler(this.Form_Connet_Load);
            this.tLayoutPanel_ConnectType.ResumeLayout(false);
            this.tLayoutPanel_ConnectType.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tLayoutPanel_WriteType.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RadioButton radBtn_USB;
        private System.Windows.Forms.RadioButton radBtn_Network;
        private System.Windows.Forms.Button btn_ConTypeOK;
        private System.Windows.Forms.Button btn_ConTypeCancle;
        private System.Windows.Forms.TableLayoutPanel tLayoutPanel_ConnectType;
        private System.Windows.Forms.TableLayoutPanel tLayoutPanel_WriteType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lab_count;
        private System.Windows.Forms.RadioButton radBtn_DirectSend;
        private System.Windows.Forms.RadioButton radBtn_querySend;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btn_WriteTypeCancle;
        private System.Windows.Forms.Button btn_Search;
        private System.Windows.Forms.Button btn_WriteTypeOK;
        private System.Windows.Forms.Button btn_AddConnect;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btn_ReadProject;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btn_ConTypeRead;
    }
}
