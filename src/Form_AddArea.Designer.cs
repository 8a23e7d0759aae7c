namespace LCD7Editor
{
    partial class Form_AddArea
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
            this.label_Name = new System.Windows.Forms.Label();
            this.tBox_Name = new System.Windows.Forms.TextBox();
            this.label_NameSIM = new System.Windows.Forms.Label();
            this.tBox_NameSIM = new System.Windows.Forms.TextBox();
            this.label_NameTRA = new System.Windows.Forms.Label();
            this.tBox_NameTRA = new System.Windows.Forms.TextBox();
            this.label_Index = new System.Windows.Forms.Label();
            this.nUD_Index = new System.Windows.Forms.NumericUpDown();
            this.label_WMF = new System.Windows.Forms.Label();
            this.tBox_WMF = new System.Windows.Forms.TextBox();
            this.btn_WMF = new System.Windows.Forms.Button();
            this.label_DXF = new System.Windows.Forms.Label();
            this.tBox_DXF = new System.Windows.Forms.TextBox();
            this.btn_DXF = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Index)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.label_Name, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tBox_Name, 1, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_Name, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_NameSIM, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tBox_NameSIM, 1, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_NameSIM, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_NameTRA, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tBox_NameTRA, 1, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.tBox_NameTRA, 2);
            this.tableLayoutPanel1.Controls.Add(this.label_Index, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.nUD_Index, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_WMF, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tBox_WMF, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_WMF, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.label_DXF, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tBox_DXF, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.btn_DXF, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 6);
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(464, 236);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label_Name
            // 
            this.label_Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(11, 17);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(77, 12);
            this.label_Name.TabIndex = 0;
            this.label_Name.Text = "英文名称";
            // 
            // tBox_Name
            // 
            this.tBox_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_Name.Location = new System.Drawing.Point(151, 12);
            this.tBox_Name.Name = "tBox_Name";
            this.tBox_Name.Size = new System.Drawing.Size(300, 21);
            this.tBox_Name.TabIndex = 1;
            // 
            // label_NameSIM
            // 
            this.label_NameSIM.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_NameSIM.AutoSize = true;
            this.label_NameSIM.Location = new System.Drawing.Point(11, 47);
            this.label_NameSIM.Name = "label_NameSIM";
            this.label_NameSIM.Size = new System.Drawing.Size(77, 12);
            this.label_NameSIM.TabIndex = 2;
            this.label_NameSIM.Text = "简体中文名称";
            // 
            // tBox_NameSIM
            // 
            this.tBox_NameSIM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_NameSIM.Location = new System.Drawing.Point(151, 42);
            this.tBox_NameSIM.Name = "tBox_NameSIM";
            this.tBox_NameSIM.Size = new System.Drawing.Size(300, 21);
            this.tBox_NameSIM.TabIndex = 3;
            // 
            // label_NameTRA
            // 
            this.label_NameTRA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_NameTRA.AutoSize = true;
            this.label_NameTRA.Location = new System.Drawing.Point(11, 77);
            this.label_NameTRA.Name = "label_NameTRA";
            this.label_NameTRA.Size = new System.Drawing.Size(77, 12);
            this.label_NameTRA.TabIndex = 4;
            this.label_NameTRA.Text = "繁体中文名称";
            // 
            // tBox_NameTRA
            // 
            this.tBox_NameTRA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_NameTRA.Location = new System.Drawing.Point(151, 72);
            this.tBox_NameTRA.Name = "tBox_NameTRA";
            this.tBox_NameTRA.Size = new System.Drawing.Size(300, 21);
            this.tBox_NameTRA.TabIndex = 5;
            // 
            // label_Index
            // 
            this.label_Index.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_Index.AutoSize = true;
            this.label_Index.Location = new System.Drawing.Point(11, 107);
            this.label_Index.Name = "label_Index";
            this.label_Index.Size = new System.Drawing.Size(77, 12);
            this.label_Index.TabIndex = 6;
            this.label_Index.Text = "位置";
            // 
            // nUD_Index
            // 
            this.nUD_Index.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nUD_Index.Location = new System.Drawing.Point(151, 102);
            this.nUD_Index.Name = "nUD_Index";
            this.nUD_Index.Size = new System.Drawing.Size(80, 21);
            this.nUD_Index.TabIndex = 7;
            // 
            // label_WMF
            // 
            this.label_WMF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_WMF.AutoSize = true;
            this.label_WMF.Location = new System.Drawing.Point(11, 137);
            this.label_WMF.Name = "label_WMF";
            this.label_WMF.Size = new System.Drawing.Size(77, 12);
            this.label_WMF.TabIndex = 8;
            this.label_WMF.Text = "矢量图(WMF)";
            // 
            // tBox_WMF
            // 
            this.tBox_WMF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_WMF.Location = new System.Drawing.Point(151, 132);
            this.tBox_WMF.Name = "tBox_WMF";
            this.tBox_WMF.ReadOnly = true;
            this.tBox_WMF.Size = new System.Drawing.Size(262, 21);
            this.tBox_WMF.TabIndex = 9;
            // 
            // btn_WMF
            // 
            this.btn_WMF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_WMF.Location = new System.Drawing.Point(419, 131);
            this.btn_WMF.Name = "btn_WMF";
            this.btn_WMF.Size = new System.Drawing.Size(32, 23);
            this.btn_WMF.TabIndex = 10;
            this.btn_WMF.Text = "...";
            this.btn_WMF.UseVisualStyleBackColor = true;
            this.btn_WMF.Click += new System.EventHandler(this.btn_WMF_Click);
            // 
            // label_DXF
            // 
            this.label_DXF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label_DXF.AutoSize = true;
            this.label_DXF.Location = new System.Drawing.Point(11, 167);
            this.label_DXF.Name = "label_DXF";
            this.label_DXF.Size = new System.Drawing.Size(77, 12);
            this.label_DXF.TabIndex = 11;
            this.label_DXF.Text = "DXF文件";
            // 
            // tBox_DXF
            // 
            this.tBox_DXF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tBox_DXF.Location = new System.Drawing.Point(151, 162);
            this.tBox_DXF.Name = "tBox_DXF";
            this.tBox_DXF.ReadOnly = true;
            this.tBox_DXF.Size = new System.Drawing.Size(262, 21);
            this.tBox_DXF.TabIndex = 12;
            // 
            // btn_DXF
            // 
            this.btn_DXF.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_DXF.Location = new System.Drawing.Point(419, 161);
            this.btn_DXF.Name = "btn_DXF";
            this.btn_DXF.Size = new System.Drawing.Size(32, 23);
            this.btn_DXF.TabIndex = 13;
            this.btn_DXF.Text = "...";
            this.btn_DXF.UseVisualStyleBackColor = true;
            this.btn_DXF.Click += new System.EventHandler(this.btn_DXF_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btn_Cancle);
            this.flowLayoutPanel1.Controls.Add(this.btn_OK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(11, 191);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(442, 34);
            this.flowLayoutPanel1.TabIndex = 14;
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(364, 3);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancle.TabIndex = 16;
            this.btn_Cancle.Text = "取消";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(283, 3);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 15;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Form_AddArea
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancle;
            this.ClientSize = new System.Drawing.Size(464, 236);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_AddArea";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建区域";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Index)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox tBox_Name;
        private System.Windows.Forms.Label label_NameSIM;
        private System.Windows.Forms.TextBox tBox_NameSIM;
        private System.Windows.Forms.Label label_NameTRA;
        private System.Windows.Forms.TextBox tBox_NameTRA;
        private System.Windows.Forms.Label label_Index;
        private System.Windows.Forms.NumericUpDown nUD_Index;
        private System.Windows.Forms.Label label_WMF;
        private System.Windows.Forms.TextBox tBox_WMF;
        private System.Windows.Forms.Button btn_WMF;
        private System.Windows.Forms.Label label_DXF;
        private System.Windows.Forms.TextBox tBox_DXF;
        private System.Windows.Forms.Button btn_DXF;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_Cancle;
        private System.Windows.Forms.Button btn_OK;
    }
}
