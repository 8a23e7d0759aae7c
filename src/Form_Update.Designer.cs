namespace LCD7Editor {
    partial class Form_Update {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.fLPanel_Items = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pan_rad = new System.Windows.Forms.Panel();
            this.radBtn_None = new System.Windows.Forms.RadioButton();
            this.radBtn_All = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_SceneType = new System.Windows.Forms.Button();
            this.btn_SceneAdjust = new System.Windows.Forms.Button();
            this.btn_Gateway = new System.Windows.Forms.Button();
            this.btn_IconBackgroud = new System.Windows.Forms.Button();
            this.btn_Address = new System.Windows.Forms.Button();
            this.btn_DeviceType = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancle = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.fLPanel_Items.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pan_rad.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fLPanel_Items);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(941, 363);
            this.splitContainer1.SplitterDistance = 284;
            this.splitContainer1.TabIndex = 0;
            // 
            // fLPanel_Items
            // 
            this.fLPanel_Items.Controls.Add(this.checkBox1);
            this.fLPanel_Items.Controls.Add(this.checkBox2);
            this.fLPanel_Items.Controls.Add(this.checkBox3);
            this.fLPanel_Items.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fLPanel_Items.Location = new System.Drawing.Point(0, 0);
            this.fLPanel_Items.Name = "fLPanel_Items";
            this.fLPanel_Items.Size = new System.Drawing.Size(939, 282);
            this.fLPanel_Items.TabIndex = 0;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(78, 16);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(87, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(78, 16);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.Text = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(171, 3);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(78, 16);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.Text = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pan_rad);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer2.Size = new System.Drawing.Size(941, 75);
            this.splitContainer2.SplitterDistance = 166;
            this.splitContainer2.TabIndex = 0;
            // 
            // pan_rad
            // 
            this.pan_rad.Controls.Add(this.radBtn_None);
            this.pan_rad.Controls.Add(this.radBtn_All);
            this.pan_rad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_rad.Location = new System.Drawing.Point(0, 0);
            this.pan_rad.Name = "pan_rad";
            this.pan_rad.Size = new System.Drawing.Size(164, 73);
            this.pan_rad.TabIndex = 6;
            // 
            // radBtn_None
            // 
            this.radBtn_None.AutoSize = true;
            this.radBtn_None.Checked = true;
            this.radBtn_None.Location = new System.Drawing.Point(25, 35);
            this.radBtn_None.Name = "radBtn_None";
            this.radBtn_None.Size = new System.Drawing.Size(95, 16);
            this.radBtn_None.TabIndex = 1;
            this.radBtn_None.TabStop = true;
            this.radBtn_None.Text = "取消所有选择";
            this.radBtn_None.UseVisualStyleBackColor = true;
            this.radBtn_None.CheckedChanged += new System.EventHandler(this.radBtn_CheckedChanged);
            // 
            // radBtn_All
            // 
            this.radBtn_All.AutoSize = true;
            this.radBtn_All.Location = new System.Drawing.Point(25, 13);
            this.radBtn_All.Name = "radBtn_All";
            this.radBtn_All.Size = new System.Drawing.Size(71, 16);
            this.radBtn_All.TabIndex = 0;
            this.radBtn_All.Text = "全部选中";
            this.radBtn_All.UseVisualStyleBackColor = true;
            this.radBtn_All.CheckedChanged += new System.EventHandler(this.radBtn_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Controls.Add(this.btn_SceneType, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_SceneAdjust, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Gateway, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_IconBackgroud, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Address, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_DeviceType, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Save, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Cancle, 8, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(769, 73);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btn_SceneType
            // 
            this.btn_SceneType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_SceneType.Location = new System.Drawing.Point(83, 3);
            this.btn_SceneType.Name = "btn_SceneType";
            this.btn_SceneType.Size = new System.Drawing.Size(74, 67);
            this.btn_SceneType.TabIndex = 1;
            this.btn_SceneType.Text = "场景类型";
            this.btn_SceneType.UseVisualStyleBackColor = true;
            this.btn_SceneType.Click += new System.EventHandler(this.btn_SceneType_Click);
            // 
            // btn_SceneAdjust
            // 
            this.btn_SceneAdjust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_SceneAdjust.Location = new System.Drawing.Point(3, 3);
            this.btn_SceneAdjust.Name = "btn_SceneAdjust";
            this.btn_SceneAdjust.Size = new System.Drawing.Size(74, 67);
            this.btn_SceneAdjust.TabIndex = 0;
            this.btn_SceneAdjust.Text = "场景可调节类型";
            this.btn_SceneAdjust.UseVisualStyleBackColor = true;
            this.btn_SceneAdjust.Click += new System.EventHandler(this.btn_SceneAdjust_Click);
            // 
            // btn_Gateway
            // 
            this.btn_Gateway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Gateway.Location = new System.Drawing.Point(243, 3);
            this.btn_Gateway.Name = "btn_Gateway";
            this.btn_Gateway.Size = new System.Drawing.Size(74, 67);
            this.btn_Gateway.TabIndex = 2;
            this.btn_Gateway.Text = "网关";
            this.btn_Gateway.UseVisualStyleBackColor = true;
            this.btn_Gateway.Click += new System.EventHandler(this.btn_Gateway_Click);
            // 
            // btn_IconBackgroud
            // 
            this.btn_IconBackgroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_IconBackgroud.Location = new System.Drawing.Point(403, 3);
            this.btn_IconBackgroud.Name = "btn_IconBackgroud";
            this.btn_IconBackgroud.Size = new System.Drawing.Size(74, 67);
            this.btn_IconBackgroud.TabIndex = 3;
            this.btn_IconBackgroud.Text = "图标背景色";
            this.btn_IconBackgroud.UseVisualStyleBackColor = true;
            this.btn_IconBackgroud.Click += new System.EventHandler(this.btn_IconBackgroud_Click);
            // 
            // btn_Address
            // 
            this.btn_Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Address.Location = new System.Drawing.Point(323, 3);
            this.btn_Address.Name = "btn_Address";
            this.btn_Address.Size = new System.Drawing.Size(74, 67);
            this.btn_Address.TabIndex = 4;
            this.btn_Address.Text = "地址";
            this.btn_Address.UseVisualStyleBackColor = true;
            this.btn_Address.Click += new System.EventHandler(this.btn_Address_Click);
            // 
            // btn_DeviceType
            // 
            this.btn_DeviceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_DeviceType.Location = new System.Drawing.Point(163, 3);
            this.btn_DeviceType.Name = "btn_DeviceType";
            this.btn_DeviceType.Size = new System.Drawing.Size(74, 67);
            this.btn_DeviceType.TabIndex = 5;
            this.btn_DeviceType.Text = "设备类型";
            this.btn_DeviceType.UseVisualStyleBackColor = true;
            this.btn_DeviceType.Click += new System.EventHandler(this.btn_DeviceType_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Save.Location = new System.Drawing.Point(612, 3);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(74, 67);
            this.btn_Save.TabIndex = 6;
            this.btn_Save.Text = "保存并退出";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Cancle.Location = new System.Drawing.Point(692, 3);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.Size = new System.Drawing.Size(74, 67);
            this.btn_Cancle.TabIndex = 7;
            this.btn_Cancle.Text = "撤销所有编辑并退出";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
            // 
            // Form_Update
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 363);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量编辑";
            this.Load += new System.EventHandler(this.Form_Update_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.fLPanel_Items.ResumeLayout(false);
            this.fLPanel_Items.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.pan_rad.ResumeLayout(false);
            this.pan_rad.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btn_SceneType;
        private System.Windows.Forms.Button btn_SceneAdjust;
        private System.Windows.Forms.FlowLayoutPanel fLPanel_Items;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.RadioButton radBtn_None;
        private System.Windows.Forms.RadioButton radBtn_All;
        private System.Windows.Forms.Button btn_Gateway;
        private System.Windows.Forms.Button btn_IconBackgroud;
        private System.Windows.Forms.Button btn_Address;
        private System.Windows.Forms.Button btn_DeviceType;
        private System.Windows.Forms.Panel pan_rad;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancle;
    }
}
