namespace LCD7Editor
{
    partial class Form_UpdateType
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tLPanel_sceneAdju = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cBox_SceneAdju = new System.Windows.Forms.ComboBox();
            this.tLPanel_sceneType = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.lab_SceneIndex = new System.Windows.Forms.Label();
            this.cBox_SceneType = new System.Windows.Forms.ComboBox();
            this.cBox_SceneIndex = new System.Windows.Forms.ComboBox();
            this.tLPanel_deviceType = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.cBox_DeviceType = new System.Windows.Forms.ComboBox();
            this.tLPanel_address = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cBox_AddressType = new System.Windows.Forms.ComboBox();
            this.cBox_AddressIndex = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tLPanel_sceneAdju.SuspendLayout();
            this.tLPanel_sceneType.SuspendLayout();
            this.tLPanel_deviceType.SuspendLayout();
            this.tLPanel_address.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btn_OK, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_Cancle, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(386, 86);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_OK.Location = new System.Drawing.Point(115, 63);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 20);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Cancle.Location = new System.Drawing.Point(196, 63);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.Size = new System.Drawing.Size(75, 20);
            this.btn_Cancle.TabIndex = 1;
            this.btn_Cancle.Text = "取消";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 4);
            this.panel1.Controls.Add(this.tLPanel_address);
            this.panel1.Controls.Add(this.tLPanel_sceneAdju);
            this.panel1.Controls.Add(this.tLPanel_sceneType);
            this.panel1.Controls.Add(this.tLPanel_deviceType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(380, 54);
            this.panel1.TabIndex = 6;
            // 
            // tLPanel_sceneAdju
            // 
            this.tLPanel_sceneAdju.ColumnCount = 4;
            this.tLPanel_sceneAdju.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPanel_sceneAdju.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tLPanel_sceneAdju.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tLPanel_sceneAdju.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel_sceneAdju.Controls.Add(this.label1, 1, 0);
            this.tLPanel_sceneAdju.Controls.Add(this.cBox_SceneAdju, 2, 0);
            this.tLPanel_sceneAdju.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanel_sceneAdju.Location = new System.Drawing.Point(0, 0);
            this.tLPanel_sceneAdju.Name = "tLPanel_sceneAdju";
            this.tLPanel_sceneAdju.RowCount = 1;
            this.tLPanel_sceneAdju.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel_sceneAdju.Size = new System.Drawing.Size(380, 54);
            this.tLPanel_sceneAdju.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "场景可调节类型";
            // 
            // cBox_SceneAdju
            // 
            this.cBox_SceneAdju.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cBox_SceneAdju.FormattingEnabled = true;
            this.cBox_SceneAdju.Location = new System.Drawing.Point(167, 17);
            this.cBox_SceneAdju.Name = "cBox_SceneAdju";
            this.cBox_SceneAdju.Size = new System.Drawing.Size(143, 20);
            this.cBox_SceneAdju.TabIndex = 2;
            this.cBox_SceneAdju.SelectedIndexChanged += new System.EventHandler(this.cBox_SceneAdjustableType_SelectedIndexChanged);
            // 
            // tLPanel_sceneType
            // 
            this.tLPanel_sceneType.ColumnCount = 4;
            this.tLPanel_sceneType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPanel_sceneType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tLPanel_sceneType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tLPanel_sceneType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel_sceneType.Controls.Add(this.label7, 1, 0);
            this.tLPanel_sceneType.Controls.Add(this.lab_SceneIndex, 1, 1);
            this.tLPanel_sceneType.Controls.Add(this.cBox_SceneType, 2, 0);
            this.tLPanel_sceneType.Controls.Add(this.cBox_SceneIndex, 2, 1);
            this.tLPanel_sceneType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanel_sceneType.Location = new System.Drawing.Point(0, 0);
            this.tLPanel_sceneType.Name = "tLPanel_sceneType";
            this.tLPanel_sceneType.RowCount = 2;
            this.tLPanel_sceneType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPanel_sceneType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPanel_sceneType.Size = new System.Drawing.Size(380, 54);
            this.tLPanel_sceneType.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(68, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "场景类型";
            // 
            // lab_SceneIndex
            // 
            this.lab_SceneIndex.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_SceneIndex.AutoSize = true;
            this.lab_SceneIndex.Location = new System.Drawing.Point(74, 34);
            this.lab_SceneIndex.Name = "lab_SceneIndex";
            this.lab_SceneIndex.Size = new System.Drawing.Size(41, 12);
            this.lab_SceneIndex.TabIndex = 1;
            this.lab_SceneIndex.Text = "场景号";
            // 
            // cBox_SceneType
            // 
            this.cBox_SceneType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cBox_SceneType.FormattingEnabled = true;
            this.cBox_SceneType.Location = new System.Drawing.Point(173, 3);
            this.cBox_SceneType.Name = "cBox_SceneType";
            this.cBox_SceneType.Size = new System.Drawing.Size(131, 20);
            this.cBox_SceneType.TabIndex = 2;
            this.cBox_SceneType.SelectedIndexChanged += new System.EventHandler(this.cBox_SceneType_SelectedIndexChanged);
            // 
            // cBox_SceneIndex
            // 
            this.cBox_SceneIndex.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cBox_SceneIndex.FormattingEnabled = true;
            this.cBox_SceneIndex.Location = new System.Drawing.Point(173, 30);
            this.cBox_SceneIndex.Name = "cBox_SceneIndex";
            this.cBox_SceneIndex.Size = new System.Drawing.Size(131, 20);
            this.cBox_SceneIndex.TabIndex = 3;
            // 
            // tLPanel_deviceType
            // 
            this.tLPanel_deviceType.ColumnCount = 4;
            this.tLPanel_deviceType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPanel_deviceType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tLPanel_deviceType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tLPanel_deviceType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel_deviceType.Controls.Add(this.label5, 1, 0);
            this.tLPanel_deviceType.Controls.Add(this.cBox_DeviceType, 2, 0);
            this.tLPanel_deviceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanel_deviceType.Location = new System.Drawing.Point(0, 0);
            this.tLPanel_deviceType.Name = "tLPanel_deviceType";
            this.tLPanel_deviceType.RowCount = 1;
            this.tLPanel_deviceType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPanel_deviceType.Size = new System.Drawing.Size(380, 54);
            this.tLPanel_deviceType.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(66, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "设备类型";
            // 
            // cBox_DeviceType
            // 
            this.cBox_DeviceType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cBox_DeviceType.FormattingEnabled = true;
            this.cBox_DeviceType.Location = new System.Drawing.Point(168, 17);
            this.cBox_DeviceType.Name = "cBox_DeviceType";
            this.cBox_DeviceType.Size = new System.Drawing.Size(140, 20);
            this.cBox_DeviceType.TabIndex = 2;
            this.cBox_DeviceType.SelectedIndexChanged += new System.EventHandler(this.cBox_DeviceType_SelectedIndexChanged);
            // 
            // tLPanel_address
            // 
            this.tLPanel_address.ColumnCount = 4;
            this.tLPanel_address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPanel_address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tLPanel_address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tLPanel_address.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel_address.Controls.Add(this.label3, 1, 0);
            this.tLPanel_address.Controls.Add(this.label4, 1, 1);
            this.tLPanel_address.Controls.Add(this.cBox_AddressType, 2, 0);
            this.tLPanel_address.Controls.Add(this.cBox_AddressIndex, 2, 1);
            this.tLPanel_address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanel_address.Location = new System.Drawing.Point(0, 0);
            this.tLPanel_address.Name = "tLPanel_address";
            this.tLPanel_address.RowCount = 2;
            this.tLPanel_address.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPanel_address.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPanel_address.Size = new System.Drawing.Size(380, 54);
            this.tLPanel_address.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(61, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "地址类型";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(73, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "地址";
            // 
            // cBox_AddressType
            // 
            this.cBox_AddressType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cBox_AddressType.FormattingEnabled = true;
            this.cBox_AddressType.Location = new System.Drawing.Point(161, 3);
            this.cBox_AddressType.Name = "cBox_AddressType";
            this.cBox_AddressType.Size = new System.Drawing.Size(154, 20);
            this.cBox_AddressType.TabIndex = 2;
            this.cBox_AddressType.SelectedIndexChanged += new System.EventHandler(this.cBox_AddressType_SelectedIndexChanged);
            // 
            // cBox_AddressIndex
            // 
            this.cBox_AddressIndex.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cBox_AddressIndex.FormattingEnabled = true;
            this.cBox_AddressIndex.Location = new System.Drawing.Point(161, 30);
            this.cBox_AddressIndex.Name = "cBox_AddressIndex";
            this.cBox_AddressIndex.Size = new System.Drawing.Size(154, 20);
            this.cBox_AddressIndex.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(388, 88);
            this.panel2.TabIndex = 1;
            // 
            // Form_UpdateType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 88);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_UpdateType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form_UpdateType";
            this.Load += new System.EventHandler(this.Form_UpdateType_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tLPanel_sceneAdju.ResumeLayout(false);
            this.tLPanel_sceneAdju.PerformLayout();
            this.tLPanel_sceneType.ResumeLayout(false);
            this.tLPanel_sceneType.PerformLayout();
            this.tLPanel_deviceType.ResumeLayout(false);
            this.tLPanel_deviceType.PerformLayout();
            this.tLPanel_address.ResumeLayout(false);
            this.tLPanel_address.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancle;
        private System.Windows.Forms.TableLayoutPanel tLPanel_sceneAdju;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tLPanel_sceneType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lab_SceneIndex;
        private System.Windows.Forms.ComboBox cBox_SceneType;
        private System.Windows.Forms.ComboBox cBox_SceneIndex;
        private System.Windows.Forms.TableLayoutPanel tLPanel_deviceType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cBox_DeviceType;
        private System.Windows.Forms.TableLayoutPanel tLPanel_address;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cBox_AddressType;
        private System.Windows.Forms.ComboBox cBox_AddressIndex;
        private System.Windows.Forms.ComboBox cBox_SceneAdju;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
