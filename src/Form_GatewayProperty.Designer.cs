namespace LCD7Editor
{
    partial class Form_GatewayProperty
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
            this.lab_Name = new System.Windows.Forms.Label();
            this.tBox_Name = new System.Windows.Forms.TextBox();
            this.lab_Type = new System.Windows.Forms.Label();
            this.cBox_Type = new System.Windows.Forms.ComboBox();
            this.lab_Address = new System.Windows.Forms.Label();
            this.tBox_Address = new System.Windows.Forms.TextBox();
            this.lab_Remarks = new System.Windows.Forms.Label();
            this.tBox_Remarks = new System.Windows.Forms.TextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lab_Name
            // 
            this.lab_Name.AutoSize = true;
            this.lab_Name.Location = new System.Drawing.Point(20, 19);
            this.lab_Name.Name = "lab_Name";
            this.lab_Name.Size = new System.Drawing.Size(29, 12);
            this.lab_Name.TabIndex = 0;
            this.lab_Name.Text = "名字";
            // 
            // tBox_Name
            // 
            this.tBox_Name.Location = new System.Drawing.Point(100, 15);
            this.tBox_Name.Name = "tBox_Name";
            this.tBox_Name.Size = new System.Drawing.Size(200, 21);
            this.tBox_Name.TabIndex = 1;
            // 
            // lab_Type
            // 
            this.lab_Type.AutoSize = true;
            this.lab_Type.Location = new System.Drawing.Point(20, 51);
            this.lab_Type.Name = "lab_Type";
            this.lab_Type.Size = new System.Drawing.Size(29, 12);
            this.lab_Type.TabIndex = 2;
            this.lab_Type.Text = "类型";
            // 
            // cBox_Type
            // 
            this.cBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_Type.FormattingEnabled = true;
            this.cBox_Type.Location = new System.Drawing.Point(100, 47);
            this.cBox_Type.Name = "cBox_Type";
            this.cBox_Type.Size = new System.Drawing.Size(200, 21);
            this.cBox_Type.TabIndex = 3;
            // 
            // lab_Address
            // 
            this.lab_Address.AutoSize = true;
            this.lab_Address.Location = new System.Drawing.Point(20, 83);
            this.lab_Address.Name = "lab_Address";
            this.lab_Address.Size = new System.Drawing.Size(29, 12);
            this.lab_Address.TabIndex = 4;
            this.lab_Address.Text = "地址";
            // 
            // tBox_Address
            // 
            this.tBox_Address.Location = new System.Drawing.Point(100, 79);
            this.tBox_Address.Name = "tBox_Address";
            this.tBox_Address.Size = new System.Drawing.Size(200, 21);
            this.tBox_Address.TabIndex = 5;
            // 
            // lab_Remarks
            // 
            this.lab_Remarks.AutoSize = true;
            this.lab_Remarks.Location = new System.Drawing.Point(20, 115);
            this.lab_Remarks.Name = "lab_Remarks";
            this.lab_Remarks.Size = new System.Drawing.Size(29, 12);
            this.lab_Remarks.TabIndex = 6;
            this.lab_Remarks.Text = "备注";
            // 
            // tBox_Remarks
            // 
            this.tBox_Remarks.Location = new System.Drawing.Point(100, 111);
            this.tBox_Remarks.Name = "tBox_Remarks";
            this.tBox_Remarks.Size = new System.Drawing.Size(200, 21);
            this.tBox_Remarks.TabIndex = 7;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(100, 148);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(225, 148);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancle.TabIndex = 9;
            this.btn_Cancle.Text = "取消";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
            // 
            // Form_GatewayProperty
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancle;
            this.ClientSize = new System.Drawing.Size(320, 186);
            this.Controls.Add(this.btn_Cancle);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.tBox_Remarks);
            this.Controls.Add(this.lab_Remarks);
            this.Controls.Add(this.tBox_Address);
            this.Controls.Add(this.lab_Address);
            this.Controls.Add(this.cBox_Type);
            this.Controls.Add(this.lab_Type);
            this.Controls.Add(this.tBox_Name);
            this.Controls.Add(this.lab_Name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_GatewayProperty";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网关属性";
            this.Load += new System.EventHandler(this.Form_GatewayProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lab_Name;
        private System.Windows.Forms.TextBox tBox_Name;
        private System.Windows.Forms.Label lab_Type;
        private System.Windows.Forms.ComboBox cBox_Type;
        private System.Windows.Forms.Label lab_Address;
        private System.Windows.Forms.TextBox tBox_Address;
        private System.Windows.Forms.Label lab_Remarks;
        private System.Windows.Forms.TextBox tBox_Remarks;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancle;
    }
}
