namespace LCD7Editor
{
    partial class Form_IconEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_IconEditor));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lView_icons = new System.Windows.Forms.ListView();
            this.imageList_icons = new System.Windows.Forms.ImageList(this.components);
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cBox_iconListName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar_backcolor = new System.Windows.Forms.TrackBar();
            this.checkBox_scene = new System.Windows.Forms.CheckBox();
            this.checkBox_all = new System.Windows.Forms.CheckBox();
            this.checkBox_area = new System.Windows.Forms.CheckBox();
            this.checkBox_device = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_backcolor)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lView_icons, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.button_Cancel, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.button_OK, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(900, 349);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lView_icons
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.lView_icons, 5);
            this.lView_icons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lView_icons.FullRowSelect = true;
            this.lView_icons.HideSelection = false;
            this.lView_icons.LargeImageList = this.imageList_icons;
            this.lView_icons.Location = new System.Drawing.Point(3, 78);
            this.lView_icons.MultiSelect = false;
            this.lView_icons.Name = "lView_icons";
            this.lView_icons.Size = new System.Drawing.Size(894, 240);
            this.lView_icons.TabIndex = 16;
            this.lView_icons.UseCompatibleStateImageBehavior = false;
            // 
            // imageList_icons
            // 
            this.imageList_icons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_icons.ImageSize = new System.Drawing.Size(70, 70);
            this.imageList_icons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Cancel.Location = new System.Drawing.Point(463, 324);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(69, 22);
            this.button_Cancel.TabIndex = 14;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_OK.Location = new System.Drawing.Point(368, 324);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(69, 22);
            this.button_OK.TabIndex = 13;
            this.button_OK.Text = "确定";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 5);
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.trackBar_backcolor);
            this.panel1.Controls.Add(this.checkBox_scene);
            this.panel1.Controls.Add(this.checkBox_all);
            this.panel1.Controls.Add(this.checkBox_area);
            this.panel1.Controls.Add(this.checkBox_device);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(894, 69);
            this.panel1.TabIndex = 15;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.45392F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80.54607F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cBox_iconListName, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(9, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(293, 25);
            this.tableLayoutPanel2.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "图标库:";
            // 
            // cBox_iconListName
            // 
            this.cBox_iconListName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBox_iconListName.FormattingEnabled = true;
            this.cBox_iconListName.Location = new System.Drawing.Point(59, 3);
            this.cBox_iconListName.Name = "cBox_iconListName";
            this.cBox_iconListName.Size = new System.Drawing.Size(176, 20);
            this.cBox_iconListName.TabIndex = 12;
            this.cBox_iconListName.SelectedIndexChanged += new System.EventHandler(this.cBox_iconListName_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(627, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "背景色：";
            this.label2.Visible = false;
            // 
            // trackBar_backcolor
            // 
            this.trackBar_backcolor.Location = new System.Drawing.Point(676, 12);
            this.trackBar_backcolor.Maximum = 20;
            this.trackBar_backcolor.Name = "trackBar_backcolor";
            this.trackBar_backcolor.Size = new System.Drawing.Size(209, 45);
            this.trackBar_backcolor.TabIndex = 22;
            this.trackBar_backcolor.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBar_backcolor.Visible = false;
            this.trackBar_backcolor.ValueChanged += new System.EventHandler(this.trackBar_backcolor_ValueChanged);
            // 
            // checkBox_scene
            // 
            this.checkBox_scene.AutoSize = true;
            this.checkBox_scene.Checked = true;
            this.checkBox_scene.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_scene.Location = new System.Drawing.Point(64, 36);
            this.checkBox_scene.Name = "checkBox_scene";
            this.checkBox_scene.Size = new System.Drawing.Size(48, 16);
            this.checkBox_scene.TabIndex = 17;
            this.checkBox_scene.Text = "场景";
            this.checkBox_scene.UseVisualStyleBackColor = true;
            this.checkBox_scene.CheckedChanged += new System.EventHandler(this.checkBoxonoff_CheckedChanged);
            // 
            // checkBox_all
            // 
            this.checkBox_all.AutoSize = true;
            this.checkBox_all.Checked = true;
            this.checkBox_all.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_all.Location = new System.Drawing.Point(10, 36);
            this.checkBox_all.Name = "checkBox_all";
            this.checkBox_all.Size = new System.Drawing.Size(48, 16);
            this.checkBox_all.TabIndex = 16;
            this.checkBox_all.Text = "全部";
            this.checkBox_all.UseVisualStyleBackColor = true;
            this.checkBox_all.CheckedChanged += new System.EventHandler(this.checkBox_all_CheckedChanged);
            // 
            // checkBox_area
            // 
            this.checkBox_area.AutoSize = true;
            this.checkBox_area.Checked = true;
            this.checkBox_area.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_area.Location = new System.Drawing.Point(169, 36);
            this.checkBox_area.Name = "checkBox_area";
            this.checkBox_area.Size = new System.Drawing.Size(48, 16);
            this.checkBox_area.TabIndex = 20;
            this.checkBox_area.Text = "区域";
            this.checkBox_area.UseVisualStyleBackColor = true;
            this.checkBox_area.CheckedChanged += new System.EventHandler(this.checkBox_value_CheckedChanged);
            // 
            // checkBox_device
            // 
            this.checkBox_device.AutoSize = true;
            this.checkBox_device.Checked = true;
            this.checkBox_device.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_device.Location = new System.Drawing.Point(117, 36);
            this.checkBox_device.Name = "checkBox_device";
            this.checkBox_device.Size = new System.Drawing.Size(48, 16);
            this.checkBox_device.TabIndex = 18;
            this.checkBox_device.Text = "设备";
            this.checkBox_device.UseVisualStyleBackColor = true;
            this.checkBox_device.CheckedChanged += new System.EventHandler(this.checkBox_pervalue_CheckedChanged);
            // 
            // Form_IconEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 349);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_IconEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "图标库";
            this.Load += new System.EventHandler(this.Form_IconEditor_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_backcolor)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ListView lView_icons;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox_scene;
        private System.Windows.Forms.ComboBox cBox_iconListName;
        private System.Windows.Forms.CheckBox checkBox_all;
        private System.Windows.Forms.CheckBox checkBox_area;
        private System.Windows.Forms.CheckBox checkBox_device;
        private System.Windows.Forms.ImageList imageList_icons;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TrackBar trackBar_backcolor;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
