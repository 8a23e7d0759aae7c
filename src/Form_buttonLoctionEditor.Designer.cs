namespace LCD7Editor
{
    partial class Form_buttonLoctionEditor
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
            this.panel_Canvas = new System.Windows.Forms.Panel();
            this.pBox_Canvas = new System.Windows.Forms.PictureBox();
            this.dGView_Names = new System.Windows.Forms.DataGridView();
            this.Col_Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Cancle = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_Canvas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Canvas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGView_Names)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_Canvas, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dGView_Names, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(8);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(464, 261);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_Canvas
            // 
            this.panel_Canvas.AutoScroll = true;
            this.panel_Canvas.Controls.Add(this.pBox_Canvas);
            this.panel_Canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Canvas.Location = new System.Drawing.Point(11, 11);
            this.panel_Canvas.Name = "panel_Canvas";
            this.panel_Canvas.Size = new System.Drawing.Size(194, 199);
            this.panel_Canvas.TabIndex = 0;
            // 
            // pBox_Canvas
            // 
            this.pBox_Canvas.BackColor = System.Drawing.Color.White;
            this.pBox_Canvas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBox_Canvas.Location = new System.Drawing.Point(10, 10);
            this.pBox_Canvas.Name = "pBox_Canvas";
            this.pBox_Canvas.Size = new System.Drawing.Size(162, 162);
            this.pBox_Canvas.TabIndex = 0;
            this.pBox_Canvas.TabStop = false;
            this.pBox_Canvas.Paint += new System.Windows.Forms.PaintEventHandler(this.pBox_Canvas_Paint);
            this.pBox_Canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pBox_Canvas_MouseDown);
            this.pBox_Canvas.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pBox_Canvas_MouseMove);
            this.pBox_Canvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pBox_Canvas_MouseUp);
            // 
            // dGView_Names
            // 
            this.dGView_Names.AllowUserToAddRows = false;
            this.dGView_Names.AllowUserToDeleteRows = false;
            this.dGView_Names.AllowUserToResizeRows = false;
            this.dGView_Names.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGView_Names.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGView_Names.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Index,
            this.Col_Name});
            this.dGView_Names.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGView_Names.Location = new System.Drawing.Point(211, 11);
            this.dGView_Names.MultiSelect = false;
            this.dGView_Names.Name = "dGView_Names";
            this.dGView_Names.RowHeadersVisible = false;
            this.dGView_Names.RowTemplate.Height = 23;
            this.dGView_Names.Size = new System.Drawing.Size(242, 199);
            this.dGView_Names.TabIndex = 1;
            this.dGView_Names.CurrentCellChanged += new System.EventHandler(this.dGView_Names_CurrentCellChanged);
            // 
            // Col_Index
            // 
            this.Col_Index.FillWeight = 30F;
            this.Col_Index.HeaderText = "序号";
            this.Col_Index.Name = "Col_Index";
            this.Col_Index.ReadOnly = true;
            this.Col_Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_Name
            // 
            this.Col_Name.FillWeight = 70F;
            this.Col_Name.HeaderText = "名称";
            this.Col_Name.Name = "Col_Name";
            this.Col_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btn_Cancle);
            this.flowLayoutPanel1.Controls.Add(this.btn_OK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(11, 216);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(442, 34);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // btn_Cancle
            // 
            this.btn_Cancle.Location = new System.Drawing.Point(364, 3);
            this.btn_Cancle.Name = "btn_Cancle";
            this.btn_Cancle.Size = new System.Drawing.Size(75, 25);
            this.btn_Cancle.TabIndex = 1;
            this.btn_Cancle.Text = "取消";
            this.btn_Cancle.UseVisualStyleBackColor = true;
            this.btn_Cancle.Click += new System.EventHandler(this.btn_Cancle_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(283, 3);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 25);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Form_buttonLoctionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 261);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "Form_buttonLoctionEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "按键布局";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_Canvas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Canvas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGView_Names)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_Canvas;
        private System.Windows.Forms.PictureBox pBox_Canvas;
        private System.Windows.Forms.DataGridView dGView_Names;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Name;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancle;
    }
}
