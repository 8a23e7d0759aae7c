using System;

namespace LCD7Editor
{
    public partial class LampAttributes : System.Windows.Forms.Form
    {
        byte returnValue, inputValue;
        public byte selectlampattributes
        {
            get{ return returnValue;}
        }
        private System.Windows.Forms.CheckBox checkBox_Type;
        private System.Windows.Forms.CheckBox checkBox_Address;
        private System.Windows.Forms.CheckBox checkBox_Level;
        private System.Windows.Forms.CheckBox checkBox_ColourTemperature;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancle;
        private System.Windows.Forms.CheckBox checkBox_Error;
        private System.Windows.Forms.CheckBox checkBox_Name;

        // 如果关闭由 设计器所管理的窗体
        // 那么 ‘this.Dispose()’ 将会自动的清除这个窗体类
        protected override void Dispose(bool disposing)
        {
            //检测状态
            if (disposing && components != null)
            {
                components.Dispose();		//移除组件
            }
			
            //处理基础窗体的消除
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器关联的一个变量.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 创建由设计器所提供的一个方法
        /// 如果改变了这个方法中的内容
        /// 那么代码必须被重新生成。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LampAttributes));
            this.checkBox_Type = new System.Windows.Forms.CheckBox();
            this.checkBox_Address = new System.Windows.Forms.CheckBox();
            this.checkBox_Level = new System.Windows.Forms.CheckBox();
            this.checkBox_ColourTemperature = new System.Windows.Forms.CheckBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancle = new System.Windows.Forms.Button();
            this.checkBox_Error = new System.Windows.Forms.CheckBox();
            this.checkBox_Name = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBox_Type
            // 
            this.checkBox_Type.AutoSize = true;
            this.checkBox_Type.Checked = true;
            this.checkBox_Type.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Type.Location = new System.Drawing.Point(62, 28);
            this.checkBox_Type.Name = "checkBox_Type";
            this.checkBox_Type.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Type.TabIndex = 0;
            this.checkBox_Type.Text = "类型";
            this.checkBox_Type.UseVisualStyleBackColor = true;
            // 
            // checkBox_Address
            // 
            this.checkBox_Address.AutoSize = true;
            this.checkBox_Address.Checked = true;
            this.checkBox_Address.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Address.Location = new System.Drawing.Point(62, 64);
            this.checkBox_Address.Name = "checkBox_Address";
            this.checkBox_Address.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Address.TabIndex = 1;
            this.checkBox_Address.Text = "地址";
            this.checkBox_Address.UseVisualStyleBackColor = true;
            // 
            // checkBox_Level
            // 
            this.checkBox_Level.AutoSize = true;
            this.checkBox_Level.Location = new System.Drawing.Point(245, 28);
            this.checkBox_Level.Name = "checkBox_Level";
            this.checkBox_Level.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Level.TabIndex = 2;
            this.checkBox_Level.Text = "功率等级";
            this.checkBox_Level.UseVisualStyleBackColor = true;
            // 
            // checkBox_ColourTemperature
            // 
            this.checkBox_ColourTemperature.AutoSize = true;
            this.checkBox_ColourTemperature.Location = new System.Drawing.Point(159, 64);
            this.checkBox_ColourTemperature.Name = "checkBox_ColourTemperature";
            this.checkBox_ColourTemperature.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ColourTemperature.TabIndex = 3;
            this.checkBox_ColourTemperature.Text = "色温";
            this.checkBox_ColourTemperature.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(84, 95);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancle
            // 
            this.button_Cancle.Location = new System.Drawing.Point(197, 95);
            this.button_Cancle.Name = "button_Cancle";
            this.button_Cancle.Size = new System.Drawing.Size(75, 23);
            this.button_Cancle.TabIndex = 5;
            this.button_Cancle.Text = "取消";
            this.button_Cancle.UseVisualStyleBackColor = true;
            this.button_Cancle.Click += new System.EventHandler(this.button_Cancle_Click);
            // 
            // checkBox_Error
            // 
            this.checkBox_Error.AutoSize = true;
            this.checkBox_Error.Location = new System.Drawing.Point(245, 64);
            this.checkBox_Error.Name = "checkBox_Error";
            this.checkBox_Error.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Error.TabIndex = 6;
            this.checkBox_Error.Text = "故障";
            this.checkBox_Error.UseVisualStyleBackColor = true;
            // 
            // checkBox_Name
            // 
            this.checkBox_Name.AutoSize = true;
            this.checkBox_Name.Location = new System.Drawing.Point(159, 28);
            this.checkBox_Name.Name = "checkBox_Name";
            this.checkBox_Name.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Name.TabIndex = 7;
            this.checkBox_Name.Text = "名字";
            this.checkBox_Name.UseVisualStyleBackColor = true;
            // 
            // LampAttributes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 133);
            this.Controls.Add(this.checkBox_Name);
            this.Controls.Add(this.checkBox_Error);
            this.Controls.Add(this.button_Cancle);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.checkBox_ColourTemperature);
            this.Controls.Add(this.checkBox_Level);
            this.Controls.Add(this.checkBox_Address);
            this.Controls.Add(this.checkBox_Type);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LampAttributes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LampAttributes";
            this.Load += new System.EventHandler(this.LampAttributes_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
