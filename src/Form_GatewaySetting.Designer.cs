namespace LCD7Editor
{
   partial class Form_GatewaySetting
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
         System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
         this.panel1 = new System.Windows.Forms.Panel();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
         this.btn_AddGateway = new System.Windows.Forms.Button();
         this.btn_EditorGateway = new System.Windows.Forms.Button();
         this.btn_DeleteGateway = new System.Windows.Forms.Button();
         this.btn_SearchGateway_DALIWIFI = new System.Windows.Forms.Button();
         this.btn_Close = new System.Windows.Forms.Button();
         this.dGView_Gateway = new System.Windows.Forms.DataGridView();
         this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
         this.panel5 = new System.Windows.Forms.Panel();
         this.tBox_Port = new System.Windows.Forms.TextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.panel4 = new System.Windows.Forms.Panel();
         this.radBtn_defaultPort = new System.Windows.Forms.RadioButton();
         this.radBtn_DefinePort = new System.Windows.Forms.RadioButton();
         this.panel2 = new System.Windows.Forms.Panel();
         this.radBtn_DefineIP = new System.Windows.Forms.RadioButton();
         this.radBtn_defaultIP = new System.Windows.Forms.RadioButton();
         this.panel3 = new System.Windows.Forms.Panel();
         this.label1 = new System.Windows.Forms.Label();
         this.tBox_IP = new System.Windows.Forms.TextBox();
         this.cMenuS_DGV = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.tSMenuItem_Editor = new System.Windows.Forms.ToolStripMenuItem();
         this.tSMenuItem_delete = new System.Windows.Forms.ToolStripMenuItem();
         this.Col_IndexSys = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Col_Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Col_Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.Col_remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.panel1.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         this.tableLayoutPanel2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dGView_Gateway)).BeginInit();
         this.tableLayoutPanel3.SuspendLayout();
         this.panel5.SuspendLayout();
         this.panel4.SuspendLayout();
         this.panel2.SuspendLayout();
         this.panel3.SuspendLayout();
         this.cMenuS_DGV.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.tableLayoutPanel1);
         this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel1.Location = new System.Drawing.Point(0, 0);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(734, 461);
         this.panel1.TabIndex = 1;
         // 
         // tableLayoutPanel1
         // 
         this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
         this.tableLayoutPanel1.ColumnCount = 1;
         this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
         this.tableLayoutPanel1.Controls.Add(this.dGView_Gateway, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
         this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         this.tableLayoutPanel1.RowCount = 3;
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 112F));
         this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
         this.tableLayoutPanel1.Size = new System.Drawing.Size(734, 461);
         this.tableLayoutPanel1.TabIndex = 3;
         // 
         // tableLayoutPanel2
         // 
         this.tableLayoutPanel2.ColumnCount = 7;
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
         this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
         this.tableLayoutPanel2.Controls.Add(this.btn_AddGateway, 1, 0);
         this.tableLayoutPanel2.Controls.Add(this.btn_EditorGateway, 2, 0);
         this.tableLayoutPanel2.Controls.Add(this.btn_DeleteGateway, 3, 0);
         this.tableLayoutPanel2.Controls.Add(this.btn_SearchGateway_DALIWIFI, 4, 0);
         this.tableLayoutPanel2.Controls.Add(this.btn_Close, 5, 0);
         this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 423);
         this.tableLayoutPanel2.Name = "tableLayoutPanel2";
         this.tableLayoutPanel2.RowCount = 1;
         this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel2.Size = new System.Drawing.Size(726, 34);
         this.tableLayoutPanel2.TabIndex = 3;
         // 
         // btn_AddGateway
         // 
         this.btn_AddGateway.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.btn_AddGateway.Location = new System.Drawing.Point(75, 5);
         this.btn_AddGateway.Margin = new System.Windows.Forms.Padding(0);
         this.btn_AddGateway.Name = "btn_AddGateway";
         this.btn_AddGateway.Size = new System.Drawing.Size(75, 23);
         this.btn_AddGateway.TabIndex = 0;
         this.btn_AddGateway.Text = "添加";
         this.btn_AddGateway.UseVisualStyleBackColor = true;
         this.btn_AddGateway.Click += new System.EventHandler(this.btn_AddGateway_Click);
         // 
         // btn_EditorGateway
         // 
         this.btn_EditorGateway.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.btn_EditorGateway.Location = new System.Drawing.Point(200, 5);
         this.btn_EditorGateway.Margin = new System.Windows.Forms.Padding(0);
         this.btn_EditorGateway.Name = "btn_EditorGateway";
         this.btn_EditorGateway.Size = new System.Drawing.Size(75, 23);
         this.btn_EditorGateway.TabIndex = 1;
         this.btn_EditorGateway.Text = "编辑";
         this.btn_EditorGateway.UseVisualStyleBackColor = true;
         this.btn_EditorGateway.Click += new System.EventHandler(this.btn_EditorGateway_Click);
         // 
         // btn_DeleteGateway
         // 
         this.btn_DeleteGateway.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.btn_DeleteGateway.Location = new System.Drawing.Point(325, 5);
         this.btn_DeleteGateway.Margin = new System.Windows.Forms.Padding(0);
         this.btn_DeleteGateway.Name = "btn_DeleteGateway";
         this.btn_DeleteGateway.Size = new System.Drawing.Size(75, 23);
         this.btn_DeleteGateway.TabIndex = 2;
         this.btn_DeleteGateway.Text = "删除";
         this.btn_DeleteGateway.UseVisualStyleBackColor = true;
         this.btn_DeleteGateway.Click += new System.EventHandler(this.btn_DeleteGateway_Click);
         // 
         // btn_SearchGateway_DALIWIFI
         // 
         this.btn_SearchGateway_DALIWIFI.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.btn_SearchGateway_DALIWIFI.Location = new System.Drawing.Point(429, 5);
         this.btn_SearchGateway_DALIWIFI.Margin = new System.Windows.Forms.Padding(0);
         this.btn_SearchGateway_DALIWIFI.Name = "btn_SearchGateway_DALIWIFI";
         this.btn_SearchGateway_DALIWIFI.Size = new System.Drawing.Size(117, 23);
         this.btn_SearchGateway_DALIWIFI.TabIndex = 3;
         this.btn_SearchGateway_DALIWIFI.Text = "搜索DALI WIFI";
         this.btn_SearchGateway_DALIWIFI.UseVisualStyleBackColor = true;
         this.btn_SearchGateway_DALIWIFI.Click += new System.EventHandler(this.btn_SearchGateway_DALIWIFI_Click);
         // 
         // btn_Close
         // 
         this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.btn_Close.Location = new System.Drawing.Point(575, 5);
         this.btn_Close.Margin = new System.Windows.Forms.Padding(0);
         this.btn_Close.Name = "btn_Close";
         this.btn_Close.Size = new System.Drawing.Size(75, 23);
         this.btn_Close.TabIndex = 4;
         this.btn_Close.Text = "退出";
         this.btn_Close.UseVisualStyleBackColor = true;
         this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
         // 
         // dGView_Gateway
         // 
         this.dGView_Gateway.AllowUserToDeleteRows = false;
         headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         headerStyle.BackColor = System.Drawing.SystemColors.Control;
         headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
         headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
         headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.dGView_Gateway.ColumnHeadersDefaultCellStyle = headerStyle;
         this.dGView_Gateway.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dGView_Gateway.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_IndexSys,
            this.Col_Index,
            this.Col_Name,
            this.Col_Type,
            this.Col_Address,
            this.Col_remarks});
         this.dGView_Gateway.Dock = System.Windows.Forms.DockStyle.Fill;
         this.dGView_Gateway.Location = new System.Drawing.Point(4, 4);
         this.dGView_Gateway.Name = "dGView_Gateway";
         this.dGView_Gateway.RowHeadersVisible = false;
         this.dGView_Gateway.RowTemplate.Height = 23;
         this.dGView_Gateway.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.dGView_Gateway.Size = new System.Drawing.Size(726, 299);
         this.dGView_Gateway.TabIndex = 2;
         this.dGView_Gateway.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGView_Gateway_CellDoubleClick);
         this.dGView_Gateway.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGView_Gateway_CellMouseClick);
         // 
         // tableLayoutPanel3
         // 
         this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
         this.tableLayoutPanel3.ColumnCount = 4;
         this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.68966F));
         this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.13793F));
         this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.10345F));
         this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.34483F));
         this.tableLayoutPanel3.Controls.Add(this.panel5, 3, 0);
         this.tableLayoutPanel3.Controls.Add(this.panel4, 2, 0);
         this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 0);
         this.tableLayoutPanel3.Controls.Add(this.panel3, 1, 0);
         this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 310);
         this.tableLayoutPanel3.Name = "tableLayoutPanel3";
         this.tableLayoutPanel3.RowCount = 1;
         this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.tableLayoutPanel3.Size = new System.Drawing.Size(726, 106);
         this.tableLayoutPanel3.TabIndex = 4;
         // 
         // panel5
         // 
         this.panel5.Controls.Add(this.tBox_Port);
         this.panel5.Controls.Add(this.label2);
         this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel5.Location = new System.Drawing.Point(566, 4);
         this.panel5.Name = "panel5";
         this.panel5.Size = new System.Drawing.Size(156, 98);
         this.panel5.TabIndex = 6;
         // 
         // tBox_Port
         // 
         this.tBox_Port.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.tBox_Port.Location = new System.Drawing.Point(3, 9);
         this.tBox_Port.Margin = new System.Windows.Forms.Padding(0);
         this.tBox_Port.Name = "tBox_Port";
         this.tBox_Port.ReadOnly = true;
         this.tBox_Port.Size = new System.Drawing.Size(152, 21);
         this.tBox_Port.TabIndex = 5;
         this.tBox_Port.Text = "8080";
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point(3, 36);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(149, 63);
         this.label2.TabIndex = 4;
         this.label2.Text = "例：8080,1200（最小为0，最大为65535,多个端口号用逗号隔开）";
         // 
         // panel4
         // 
         this.panel4.Controls.Add(this.radBtn_defaultPort);
         this.panel4.Controls.Add(this.radBtn_DefinePort);
         this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel4.Location = new System.Drawing.Point(385, 4);
         this.panel4.Name = "panel4";
         this.panel4.Size = new System.Drawing.Size(174, 98);
         this.panel4.TabIndex = 2;
         // 
         // radBtn_defaultPort
         // 
         this.radBtn_defaultPort.AutoSize = true;
         this.radBtn_defaultPort.Checked = true;
         this.radBtn_defaultPort.Location = new System.Drawing.Point(12, 34);
         this.radBtn_defaultPort.Name = "radBtn_defaultPort";
         this.radBtn_defaultPort.Size = new System.Drawing.Size(83, 16);
         this.radBtn_defaultPort.TabIndex = 6;
         this.radBtn_defaultPort.TabStop = true;
         this.radBtn_defaultPort.Text = "默认端口号";
         this.radBtn_defaultPort.UseVisualStyleBackColor = true;
         this.radBtn_defaultPort.CheckedChanged += new System.EventHandler(this.radBtn_Port_CheckedChanged);
         // 
         // radBtn_DefinePort
         // 
         this.radBtn_DefinePort.AutoSize = true;
         this.radBtn_DefinePort.Location = new System.Drawing.Point(12, 9);
         this.radBtn_DefinePort.Name = "radBtn_DefinePort";
         this.radBtn_DefinePort.Size = new System.Drawing.Size(83, 16);
         this.radBtn_DefinePort.TabIndex = 8;
         this.radBtn_DefinePort.Text = "指定端口号";
         this.radBtn_DefinePort.UseVisualStyleBackColor = true;
         this.radBtn_DefinePort.CheckedChanged += new System.EventHandler(this.radBtn_Port_CheckedChanged);
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this.radBtn_DefineIP);
         this.panel2.Controls.Add(this.radBtn_defaultIP);
         this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel2.Location = new System.Drawing.Point(4, 4);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(200, 98);
         this.panel2.TabIndex = 0;
         // 
         // radBtn_DefineIP
         // 
         this.radBtn_DefineIP.AutoSize = true;
         this.radBtn_DefineIP.Location = new System.Drawing.Point(6, 9);
         this.radBtn_DefineIP.Name = "radBtn_DefineIP";
         this.radBtn_DefineIP.Size = new System.Drawing.Size(107, 16);
         this.radBtn_DefineIP.TabIndex = 7;
         this.radBtn_DefineIP.Text = "指定IP地址范围";
         this.radBtn_DefineIP.UseVisualStyleBackColor = true;
         this.radBtn_DefineIP.CheckedChanged += new System.EventHandler(this.radBtn_IP_CheckedChanged);
         // 
         // radBtn_defaultIP
         // 
         this.radBtn_defaultIP.AutoSize = true;
         this.radBtn_defaultIP.Checked = true;
         this.radBtn_defaultIP.Location = new System.Drawing.Point(6, 34);
         this.radBtn_defaultIP.Name = "radBtn_defaultIP";
         this.radBtn_defaultIP.Size = new System.Drawing.Size(107, 16);
         this.radBtn_defaultIP.TabIndex = 5;
         this.radBtn_defaultIP.TabStop = true;
         this.radBtn_defaultIP.Text = "默认IP地址范围";
         this.radBtn_defaultIP.UseVisualStyleBackColor = true;
         this.radBtn_defaultIP.CheckedChanged += new System.EventHandler(this.radBtn_IP_CheckedChanged);
         // 
         // panel3
         // 
         this.panel3.Controls.Add(this.label1);
         this.panel3.Controls.Add(this.tBox_IP);
         this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
         this.panel3.Location = new System.Drawing.Point(211, 4);
         this.panel3.Name = "panel3";
         this.panel3.Size = new System.Drawing.Size(167, 98);
         this.panel3.TabIndex = 5;
         // 
         // label1
         // 
         this.label1.Location = new System.Drawing.Point(3, 38);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(164, 30);
         this.label1.TabIndex = 4;
         this.label1.Text = "例：1-254（最小为1，最大为254）";
         // 
         // tBox_IP
         // 
         this.tBox_IP.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.tBox_IP.Location = new System.Drawing.Point(2, 9);
         this.tBox_IP.Margin = new System.Windows.Forms.Padding(0);
         this.tBox_IP.Name = "tBox_IP";
         this.tBox_IP.ReadOnly = true;
         this.tBox_IP.Size = new System.Drawing.Size(162, 21);
         this.tBox_IP.TabIndex = 3;
         this.tBox_IP.Text = "1-254";
         // 
         // cMenuS_DGV
         // 
         this.cMenuS_DGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMenuItem_Editor,
            this.tSMenuItem_delete});
         this.cMenuS_DGV.Name = "contextMenuStrip1";
         this.cMenuS_DGV.Size = new System.Drawing.Size(101, 48);
         // 
         // tSMenuItem_Editor
         // 
         this.tSMenuItem_Editor.Name = "tSMenuItem_Editor";
         this.tSMenuItem_Editor.Size = new System.Drawing.Size(100, 22);
         this.tSMenuItem_Editor.Text = "编辑";
         this.tSMenuItem_Editor.Click += new System.EventHandler(this.tSMenuItem_Editor_Click);
         // 
         // tSMenuItem_delete
         // 
         this.tSMenuItem_delete.Name = "tSMenuItem_delete";
         this.tSMenuItem_delete.Size = new System.Drawing.Size(100, 22);
         this.tSMenuItem_delete.Text = "删除";
         this.tSMenuItem_delete.Click += new System.EventHandler(this.tSMenuItem_delete_Click);
         // 
         // Col_IndexSys
         // 
         this.Col_IndexSys.HeaderText = "ID";
         this.Col_IndexSys.Name = "Col_IndexSys";
         this.Col_IndexSys.ReadOnly = true;
         this.Col_IndexSys.Width = 60;
         // 
         // Col_Index
         // 
         this.Col_Index.HeaderText = "索引号";
         this.Col_Index.Name = "Col_Index";
         this.Col_Index.ReadOnly = true;
         this.Col_Index.Width = 80;
         // 
         // Col_Name
         // 
         this.Col_Name.HeaderText = "名字";
         this.Col_Name.Name = "Col_Name";
         this.Col_Name.ReadOnly = true;
         this.Col_Name.Width = 150;
         // 
         // Col_Type
         // 
         this.Col_Type.HeaderText = "类型";
         this.Col_Type.Name = "Col_Type";
         this.Col_Type.ReadOnly = true;
         // 
         // Col_Address
         // 
         this.Col_Address.HeaderText = "地址";
         this.Col_Address.Name = "Col_Address";
         this.Col_Address.ReadOnly = true;
         this.Col_Address.Width = 140;
         // 
         // Col_remarks
         // 
         this.Col_remarks.HeaderText = "备注";
         this.Col_remarks.Name = "Col_remarks";
         this.Col_remarks.ReadOnly = true;
         this.Col_remarks.Width = 190;
         // 
         // Form_GatewaySetting
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(734, 461);
         this.Controls.Add(this.panel1);
         this.MaximumSize = new System.Drawing.Size(765, 500);
         this.MinimumSize = new System.Drawing.Size(728, 425);
         this.Name = "Form_GatewaySetting";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "网关配置";
         this.Load += new System.EventHandler(this.Form_GatewaySetting_Load);
         this.panel1.ResumeLayout(false);
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel2.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.dGView_Gateway)).EndInit();
         this.tableLayoutPanel3.ResumeLayout(false);
         this.panel5.ResumeLayout(false);
         this.panel5.PerformLayout();
         this.panel4.ResumeLayout(false);
         this.panel4.PerformLayout();
         this.panel2.ResumeLayout(false);
         this.panel2.PerformLayout();
         this.panel3.ResumeLayout(false);
         this.panel3.PerformLayout();
         this.cMenuS_DGV.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.DataGridView dGView_Gateway;
      private System.Windows.Forms.ContextMenuStrip cMenuS_DGV;
      private System.Windows.Forms.ToolStripMenuItem tSMenuItem_Editor;
      private System.Windows.Forms.ToolStripMenuItem tSMenuItem_delete;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
      private System.Windows.Forms.Button btn_AddGateway;
      private System.Windows.Forms.Button btn_EditorGateway;
      private System.Windows.Forms.Button btn_DeleteGateway;
      private System.Windows.Forms.Button btn_SearchGateway_DALIWIFI;
      private System.Windows.Forms.Button btn_Close;
      private System.Windows.Forms.RadioButton radBtn_defaultIP;
      private System.Windows.Forms.RadioButton radBtn_defaultPort;
      private System.Windows.Forms.RadioButton radBtn_DefineIP;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
      private System.Windows.Forms.Panel panel5;
      private System.Windows.Forms.TextBox tBox_Port;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.Panel panel4;
      private System.Windows.Forms.RadioButton radBtn_DefinePort;
      private System.Windows.Forms.Panel panel2;
      private System.Windows.Forms.Panel panel3;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.TextBox tBox_IP;
      private System.Windows.Forms.DataGridViewTextBoxColumn Col_IndexSys;
      private System.Windows.Forms.DataGridViewTextBoxColumn Col_Index;
      private System.Windows.Forms.DataGridViewTextBoxColumn Col_Name;
      private System.Windows.Forms.DataGridViewTextBoxColumn Col_Type;
      private System.Windows.Forms.DataGridViewTextBoxColumn Col_Address;
      private System.Windows.Forms.DataGridViewTextBoxColumn Col_remarks;
   }
}
