namespace LCD7Editor
{
    partial class Form_SceneProperty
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
            this.lab_Index = new System.Windows.Forms.Label();
            this.cBox_Index = new System.Windows.Forms.ComboBox();
            this.lab_Name = new System.Windows.Forms.Label();
            this.tBox_Name = new System.Windows.Forms.TextBox();
            this.lab_NameSIM = new System.Windows.Forms.Label();
            this.tBox_NameSIM = new System.Windows.Forms.TextBox();
            this.lab_NameTRA = new System.Windows.Forms.Label();
            this.tBox_NameTRA = new System.Windows.Forms.TextBox();
            this.lab_SceneAdju = new System.Windows.Forms.Label();
            this.cBox_SceneAdju = new System.Windows.Forms.ComboBox();
            this.lab_SceneType = new System.Windows.Forms.Label();
            this.cBox_SceneType = new System.Windows.Forms.ComboBox();
            this.lab_SceneTypeValue = new System.Windows.Forms.Label();
            this.cBox_SceneTypeValue = new System.Windows.Forms.ComboBox();
            this.lab_Icon = new System.Windows.Forms.Label();
            this.pBox_Icon = new System.Windows.Forms.PictureBox();
            this.btn_Icon = new System.Windows.Forms.Button();
            this.lab_IconColorName = new System.Windows.Forms.Label();
            this.lab_IconColor = new System.Windows.Forms.Label();
            this.btn_IconColor = new System.Windows.Forms.Button();
            this.lab_Gateway = new System.Windows.Forms.Label();
            this.tBox_Gateway = new System.Windows.Forms.TextBox();
            this.btn_Gateway = new System.Windows.Forms.Button();
            this.lab_AddressType = new System.Windows.Forms.Label();
            this.cBox_AddressType = new System.Windows.Forms.ComboBox();
            this.lab_Address = new System.Windows.Forms.Label();
            this.cBox_AddressIndex = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Icon)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel1.Controls.Add(this.lab_Index, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cBox_Index, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_Name, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tBox_Name, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lab_NameSIM, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tBox_NameSIM, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lab_NameTRA, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tBox_NameTRA, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lab_SceneAdju, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cBox_SceneAdju, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lab_SceneType, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cBox_SceneType, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lab_SceneTypeValue, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.cBox_SceneTypeValue, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lab_Icon, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.pBox_Icon, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btn_Icon, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lab_IconColorName, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lab_IconColor, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.btn_IconColor, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lab_Gateway, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.tBox_Gateway, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.btn_Gateway, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lab_AddressType, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.cBox_AddressType, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lab_Address, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.cBox_AddressIndex, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 12);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.tableLayoutPanel1.RowCount = 13;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 474);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lab_Index
            // 
            this.lab_Index.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_Index.AutoSize = true;
            this.lab_Index.Location = new System.Drawing.Point(9, 15);
            this.lab_Index.Name = "lab_Index";
            this.lab_Index.Size = new System.Drawing.Size(24, 12);
            this.lab_Index.TabIndex = 0;
            this.lab_Index.Text = "序号";
            // 
            // cBox_Index
            // 
            this.cBox_Index.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cBox_Index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_Index.FormattingEnabled = true;
            this.cBox_Index.Location = new System.Drawing.Point(159, 11);
            this.cBox_Index.Name = "cBox_Index";
            this.cBox_Index.Size = new System.Drawing.Size(206, 20);
            this.cBox_Index.TabIndex = 1;
            // 
            // lab_Name
            // 
            this.lab_Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_Name.AutoSize = true;
            this.lab_Name.Location = new System.Drawing.Point(9, 45);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(36, 12);
            this.lab_Name.TabIndex = 2;
            this.lab_Name.Text = "外文名";
            // 
            // tBox_Name
            // 
            this.tBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_Name.Location = new System.Drawing.Point(159, 40);
            this.tBox_Name.Name = "tBox_Name";
            this.tBox_Name.Size = new System.Drawing.Size(206, 21);
            this.tBox_Name.TabIndex = 3;
            // 
            // lab_NameSIM
            // 
            this.lab_NameSIM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_NameSIM.AutoSize = true;
            this.lab_NameSIM.Location = new System.Drawing.Point(9, 75);
            this.lab_NameSIM.Name = "lab_NameSIM";
            this.lab_NameSIM.Size = new System.Drawing.Size(60, 12);
            this.lab_NameSIM.TabIndex = 4;
            this.lab_NameSIM.Text = "简体中文名";
            // 
            // tBox_NameSIM
            // 
            this.tBox_NameSIM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_NameSIM.Location = new System.Drawing.Point(159, 70);
            this.tBox_NameSIM.Name = "tBox_NameSIM";
            this.tBox_NameSIM.Size = new System.Drawing.Size(206, 21);
            this.tBox_NameSIM.TabIndex = 5;
            // 
            // lab_NameTRA
            // 
            this.lab_NameTRA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_NameTRA.AutoSize = true;
            this.lab_NameTRA.Location = new System.Drawing.Point(9, 105);
            this.lab_NameTRA.Name = "lab_NameTRA";
            this.lab_NameTRA.Size = new System.Drawing.Size(60, 12);
            this.lab_NameTRA.TabIndex = 6;
            this.lab_NameTRA.Text = "繁体中文名";
            // 
            // tBox_NameTRA
            // 
            this.tBox_NameTRA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_NameTRA.Location = new System.Drawing.Point(159, 100);
            this.tBox_NameTRA.Name = "tBox_NameTRA";
            this.tBox_NameTRA.Size = new System.Drawing.Size(206, 21);
            this.tBox_NameTRA.TabIndex = 7;
            // 
            // lab_SceneAdju
            // 
            this.lab_SceneAdju.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_SceneAdju.AutoSize = true;
            this.lab_SceneAdju.Location = new System.Drawing.Point(9, 135);
            this.lab_SceneAdju.Name = "lab_SceneAdju";
            this.lab_SceneAdju.Size = new System.Drawing.Size(84, 12);
            this.lab_SceneAdju.TabIndex = 8;
            this.lab_SceneAdju.Text = "场景可调节类型";
            // 
            // cBox_SceneAdju
            // 
            this.cBox_SceneAdju.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cBox_SceneAdju.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_SceneAdju.FormattingEnabled = true;
            this.cBox_SceneAdju.Location = new System.Drawing.Point(159, 131);
            this.cBox_SceneAdju.Name = "cBox_SceneAdju";
            this.cBox_SceneAdju.Size = new System.Drawing.Size(206, 20);
            this.cBox_SceneAdju.TabIndex = 9;
            // 
            // lab_SceneType
            // 
            this.lab_SceneType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_SceneType.AutoSize = true;
            this.lab_SceneType.Location = new System.Drawing.Point(9, 165);
            this.lab_SceneType.Name = "lab_SceneType";
            this.lab_SceneType.Size = new System.Drawing.Size(48, 12);
            this.lab_SceneType.TabIndex = 10;
            this.lab_SceneType.Text = "场景类型";
            // 
            // cBox_SceneType
            // 
            this.cBox_SceneType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cBox_SceneType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_SceneType.FormattingEnabled = true;
            this.cBox_SceneType.Location = new System.Drawing.Point(159, 161);
            this.cBox_SceneType.Name = "cBox_SceneType";
            this.cBox_SceneType.Size = new System.Drawing.Size(206, 20);
            this.cBox_SceneType.TabIndex = 11;
            this.cBox_SceneType.SelectedIndexChanged += new System.EventHandler(this.cBox_SceneType_SelectedIndexChanged);
            // 
            // lab_SceneTypeValue
            // 
            this.lab_SceneTypeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_SceneTypeValue.AutoSize = true;
            this.lab_SceneTypeValue.Location = new System.Drawing.Point(9, 195);
            this.lab_SceneTypeValue.Name = "lab_SceneTypeValue";
            this.lab_SceneTypeValue.Size = new System.Drawing.Size(36, 12);
            this.lab_SceneTypeValue.TabIndex = 12;
            this.lab_SceneTypeValue.Text = "场景号";
            // 
            // cBox_SceneTypeValue
            // 
            this.cBox_SceneTypeValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cBox_SceneTypeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_SceneTypeValue.FormattingEnabled = true;
            this.cBox_SceneTypeValue.Location = new System.Drawing.Point(159, 191);
            this.cBox_SceneTypeValue.Name = "cBox_SceneTypeValue";
            this.cBox_SceneTypeValue.Size = new System.Drawing.Size(206, 20);
            this.cBox_SceneTypeValue.TabIndex = 13;
            // 
            // lab_Icon
            // 
            this.lab_Icon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_Icon.AutoSize = true;
            this.lab_Icon.Location = new System.Drawing.Point(9, 243);
            this.lab_Icon.Name = "lab_Icon";
            this.lab_Icon.Size = new System.Drawing.Size(24, 12);
            this.lab_Icon.TabIndex = 14;
            this.lab_Icon.Text = "图标";
            // 
            // pBox_Icon
            // 
            this.pBox_Icon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pBox_Icon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBox_Icon.Location = new System.Drawing.Point(159, 219);
            this.pBox_Icon.Name = "pBox_Icon";
            this.pBox_Icon.Size = new System.Drawing.Size(60, 60);
            this.pBox_Icon.TabIndex = 15;
            this.pBox_Icon.TabStop = false;
            // 
            // btn_Icon
            // 
            this.btn_Icon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Icon.Location = new System.Drawing.Point(373, 237);
            this.btn_Icon.Name = "btn_Icon";
            this.btn_Icon.Size = new System.Drawing.Size(75, 23);
            this.btn_Icon.TabIndex = 16;
            this.btn_Icon.Text = "选择...";
            this.btn_Icon.UseVisualStyleBackColor = true;
            this.btn_Icon.Click += new System.EventHandler(this.btn_Icon_Click);
            // 
            // lab_IconColorName
            // 
            this.lab_IconColorName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_IconColorName.AutoSize = true;
            this.lab_IconColorName.Location = new System.Drawing.Point(9, 291);
            this.lab_IconColorName.Name = "lab_IconColorName";
            this.lab_IconColorName.Size = new System.Drawing.Size(48, 12);
            this.lab_IconColorName.TabIndex = 17;
            this.lab_IconColorName.Text = "图标底色";
            // 
            // lab_IconColor
            // 
            this.lab_IconColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_IconColor.AutoSize = true;
            this.lab_IconColor.Location = new System.Drawing.Point(159, 291);
            this.lab_IconColor.Name = "lab_IconColor";
            this.lab_IconColor.Size = new System.Drawing.Size(0, 12);
            this.lab_IconColor.TabIndex = 18;
            this.lab_IconColor.Text = "";
            // 
            // btn_IconColor
            // 
            this.btn_IconColor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_IconColor.Location = new System.Drawing.Point(373, 285);
            this.btn_IconColor.Name = "btn_IconColor";
            this.btn_IconColor.Size = new System.Drawing.Size(75, 23);
            this.btn_IconColor.TabIndex = 19;
            this.btn_IconColor.Text = "选择...";
            this.btn_IconColor.UseVisualStyleBackColor = true;
            this.btn_IconColor.Click += new System.EventHandler(this.btn_IconColor_Click);
            // 
            // lab_Gateway
            // 
            this.lab_Gateway.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_Gateway.AutoSize = true;
            this.lab_Gateway.Location = new System.Drawing.Point(9, 334);
            this.lab_Gateway.Name = "lab_Gateway";
            this.lab_Gateway.Size = new System.Drawing.Size(24, 12);
            this.lab_Gateway.TabIndex = 20;
            this.lab_Gateway.Text = "网关";
            // 
            // tBox_Gateway
            // 
            this.tBox_Gateway.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tBox_Gateway.Location = new System.Drawing.Point(159, 315);
            this.tBox_Gateway.Multiline = true;
            this.tBox_Gateway.Name = "tBox_Gateway";
            this.tBox_Gateway.ReadOnly = true;
            this.tBox_Gateway.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tBox_Gateway.Size = new System.Drawing.Size(206, 50);
            this.tBox_Gateway.TabIndex = 21;
            // 
            // btn_Gateway
            // 
            this.btn_Gateway.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Gateway.Location = new System.Drawing.Point(373, 328);
            this.btn_Gateway.Name = "btn_Gateway";
            this.btn_Gateway.Size = new System.Drawing.Size(75, 23);
            this.btn_Gateway.TabIndex = 22;
            this.btn_Gateway.Text = "选择...";
            this.btn_Gateway.UseVisualStyleBackColor = true;
            this.btn_Gateway.Click += new System.EventHandler(this.btn_Gateway_Click);
            // 
            // lab_AddressType
            // 
            this.lab_AddressType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_AddressType.AutoSize = true;
            this.lab_AddressType.Location = new System.Drawing.Point(9, 377);
            this.lab_AddressType.Name = "lab_AddressType";
            this.lab_AddressType.Size = new System.Drawing.Size(48, 12);
            this.lab_AddressType.TabIndex = 23;
            this.lab_AddressType.Text = "地址类型";
            // 
            // cBox_AddressType
            // 
            this.cBox_AddressType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cBox_AddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_AddressType.FormattingEnabled = true;
            this.cBox_AddressType.Location = new System.Drawing.Point(159, 373);
            this.cBox_AddressType.Name = "cBox_AddressType";
            this.cBox_AddressType.Size = new System.Drawing.Size(206, 20);
            this.cBox_AddressType.TabIndex = 24;
            this.cBox_AddressType.SelectedIndexChanged += new System.EventHandler(this.cBox_AddressType_SelectedIndexChanged);
            // 
            // lab_Address
            // 
            this.lab_Address.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_Address.AutoSize = true;
            this.lab_Address.Location = new System.Drawing.Point(9, 407);
            this.lab_Address.Name = "lab_Address";
            this.lab_Address.Size = new System.Drawing.Size(24, 12);
            this.lab_Address.TabIndex = 25;
            this.lab_Address.Text = "地址";
            // 
            // cBox_AddressIndex
            // 
            this.cBox_AddressIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cBox_AddressIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_AddressIndex.FormattingEnabled = true;
            this.cBox_AddressIndex.Location = new System.Drawing.Point(159, 403);
            this.cBox_AddressIndex.Name = "cBox_AddressIndex";
            this.cBox_AddressIndex.Size = new System.Drawing.Size(206, 20);
            this.cBox_AddressIndex.TabIndex = 26;
            // 
            // flowLayoutPanel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 3);
            this.flowLayoutPanel1.Controls.Add(this.btn_Cancle);
            this.flowLayoutPanel1.Controls.Add(this.btn_OK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(9, 431);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(442, 34);
            this.flowLayoutPanel1.TabIndex = 27;
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(364, 9);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancle.TabIndex = 1;
            this.btn_Cancle.Text = "取消";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(286, 9);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Form_SceneProperty
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancle;
            this.ClientSize = new System.Drawing.Size(460, 474);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SceneProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "场景属性";
            this.Load += new System.EventHandler(this.Form_SceneProperty_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Icon)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lab_Index;
        private System.Windows.Forms.ComboBox cBox_Index;
        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.TextBox tBox_Name;
        private System.Windows.Forms.Label lab_NameSIM;
        private System.Windows.Forms.TextBox tBox_NameSIM;
        private System.Windows.Forms.Label lab_NameTRA;
        private System.Windows.Forms.TextBox tBox_NameTRA;
        private System.Windows.Forms.Label lab_SceneAdju;
        private System.Windows.Forms.ComboBox cBox_SceneAdju;
        private System.Windows.Forms.Label lab_SceneType;
        private System.Windows.Forms.ComboBox cBox_SceneType;
        private System.Windows.Forms.Label lab_SceneTypeValue;
        private System.Windows.Forms.ComboBox cBox_SceneTypeValue;
        private System.Windows.Forms.Label lab_Icon;
        private System.Windows.Forms.PictureBox pBox_Icon;
        private System.Windows.Forms.Button btn_Icon;
        private System.Windows.Forms.Label lab_IconColorName;
        private System.Windows.Forms.Label lab_IconColor;
        private System.Windows.Forms.Button btn_IconColor;
        private System.Windows.Forms.Label lab_Gateway;
        private System.Windows.Forms.TextBox tBox_Gateway;
        private System.Windows.Forms.Button btn_Gateway;
        private System.Windows.Forms.Label lab_AddressType;
        private System.Windows.Forms.ComboBox cBox_AddressType;
        private System.Windows.Forms.Label lab_Address;
        private System.Windows.Forms.ComboBox cBox_AddressIndex;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_Cancle;
        private System.Windows.Forms.Button btn_OK;
    }
}
