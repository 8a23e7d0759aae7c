namespace LCD7Editor
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.TSMenuI_Project = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_NewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_OpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_OpenDemo = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_SaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_SaveAsProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_SendToLCD7 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_SaveForLCD7 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_InputKeeyBusProject = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_InputProjectFromLCD7 = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuI_settingGateway = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuI_language = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_english = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuI_about = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.监控ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示灯具属性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.灯具属性配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.窗口ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_GroupSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMenuItem_SceneSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuS_Tree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItem_Editor = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuS_DGV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tSMenuItem_editor = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMenuItem_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.tSMenuItem_update = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_buttonlist = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_list = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Function = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_SelectDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SelectDeviceMore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_buttonPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.tLPanel_Area = new System.Windows.Forms.TableLayoutPanel();
            this.btn_CreatArea = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_CADLay = new System.Windows.Forms.Panel();
            this.panel_Editer = new System.Windows.Forms.Panel();
            this.label_name = new System.Windows.Forms.Label();
            this.textBox_Type = new System.Windows.Forms.TextBox();
            this.label_add = new System.Windows.Forms.Label();
            this.textBox_Addr = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancle = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBar_backcolor = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.lb_KEEYBUS_name = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel_SysCADColor = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel_SysColor = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_CADColor = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_NoneColor = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listView_buttonPanel = new System.Windows.Forms.ListView();
            this.imageList_buttonImage = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.listView_groupPanel = new System.Windows.Forms.ListView();
            this.imageList_groupImage = new System.Windows.Forms.ImageList(this.components);
            this.panel6 = new System.Windows.Forms.Panel();
            this.listView_groupDetail = new System.Windows.Forms.ListView();
            this.imageList_groupImageDetail = new System.Windows.Forms.ImageList(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.button_AddButton = new System.Windows.Forms.Button();
            this.button_deleteButton = new System.Windows.Forms.Button();
            this.button_Group = new System.Windows.Forms.Button();
            this.button_Single = new System.Windows.Forms.Button();
            this.tCon_DeviceAndScene = new System.Windows.Forms.TabControl();
            this.tPage_Device = new System.Windows.Forms.TabPage();
            this.dGView_Devices = new System.Windows.Forms.DataGridView();
            this.tPage_Scene = new System.Windows.Forms.TabPage();
            this.dGView_Scenes = new System.Windows.Forms.DataGridView();
            this.timer_RefressLampState = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.cMenuS_Tree.SuspendLayout();
            this.cMenuS_DGV.SuspendLayout();
            this.contextMenuStrip_buttonlist.SuspendLayout();
            this.contextMenuStrip_Function.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.tLPanel_Area.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel_CADLay.SuspendLayout();
            this.panel_Editer.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_backcolor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tCon_DeviceAndScene.SuspendLayout();
            this.tPage_Device.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGView_Devices)).BeginInit();
            this.tPage_Scene.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGView_Scenes)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuI_Project,
            this.TSMenuI_settingGateway,
            this.设置ToolStripMenuItem,
            this.窗口ToolStripMenuItem,
            this.TSMenuI_language,
            this.TSMenuI_about});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // TSMenuI_Project
            // 
            this.TSMenuI_Project.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuItem_NewProject,
            this.TSMenuItem_OpenProject,
            this.TSMenuItem_OpenDemo,
            this.TSMenuItem_SaveProject,
            this.TSMenuItem_SaveAsProject,
            this.TSMenuItem_SendToLCD7,
            this.TSMenuItem_SaveForLCD7,
            this.TSMenuItem_InputKeeyBusProject,
            this.TSMenuItem_InputProjectFromLCD7});
            this.TSMenuI_Project.Name = "TSMenuI_Project";
            this.TSMenuI_Project.Text = "项目";
            // 
            // TSMenuItem_NewProject
            // 
            this.TSMenuItem_NewProject.Name = "TSMenuItem_NewProject";
            this.TSMenuItem_NewProject.Text = "新建项目";
            this.TSMenuItem_NewProject.Click += new System.EventHandler(this.TSMenuItem_NewProject_Click);
            // 
            // TSMenuItem_OpenProject
            // 
            this.TSMenuItem_OpenProject.Name = "TSMenuItem_OpenProject";
            this.TSMenuItem_OpenProject.Text = "打开";
            this.TSMenuItem_OpenProject.Click += new System.EventHandler(this.TSMenuItem_OpenProject_Click);
            // 
            // TSMenuItem_OpenDemo
            // 
            this.TSMenuItem_OpenDemo.Name = "TSMenuItem_OpenDemo";
            this.TSMenuItem_OpenDemo.Text = "打开 Demo";
            this.TSMenuItem_OpenDemo.Click += new System.EventHandler(this.TSMenuItem_OpenDemo_Click);
            // 
            // TSMenuItem_SaveProject
            // 
            this.TSMenuItem_SaveProject.Name = "TSMenuItem_SaveProject";
            this.TSMenuItem_SaveProject.Text = "保存";
            this.TSMenuItem_SaveProject.Click += new System.EventHandler(this.TSMenuItem_SaveProject_Click);
            // 
            // TSMenuItem_SaveAsProject
            // 
            this.TSMenuItem_SaveAsProject.Name = "TSMenuItem_SaveAsProject";
            this.TSMenuItem_SaveAsProject.Text = "另存为";
            this.TSMenuItem_SaveAsProject.Click += new System.EventHandler(this.TSMenuItem_SaveAsProject_Click);
            // 
            // TSMenuItem_SendToLCD7
            // 
            this.TSMenuItem_SendToLCD7.Name = "TSMenuItem_SendToLCD7";
            this.TSMenuItem_SendToLCD7.Text = "同步到七寸屏";
            this.TSMenuItem_SendToLCD7.Click += new System.EventHandler(this.TSMenuItem_SendToLCD7_Click);
            // 
            // TSMenuItem_SaveForLCD7
            // 
            this.TSMenuItem_SaveForLCD7.Name = "TSMenuItem_SaveForLCD7";
            this.TSMenuItem_SaveForLCD7.Text = "导出七寸屏文件";
            this.TSMenuItem_SaveForLCD7.Click += new System.EventHandler(this.TSMenuItem_SaveForLCD7_Click);
            // 
            // TSMenuItem_InputKeeyBusProject
            // 
            this.TSMenuItem_InputKeeyBusProject.Name = "TSMenuItem_InputKeeyBusProject";
            this.TSMenuItem_InputKeeyBusProject.Text = "导入Keey-Bus 工程文件";
            this.TSMenuItem_InputKeeyBusProject.Click += new System.EventHandler(this.TSMenuItem_InputKeeyBusProject_Click);
            // 
            // TSMenuItem_InputProjectFromLCD7
            // 
            this.TSMenuItem_InputProjectFromLCD7.Name = "TSMenuItem_InputProjectFromLCD7";
            this.TSMenuItem_InputProjectFromLCD7.Text = "读取设备的工程文件";
            this.TSMenuItem_InputProjectFromLCD7.Click += new System.EventHandler(this.TSMenuItem_InputProjectFromLCD7_Click);
            // 
            // TSMenuI_settingGateway
            // 
            this.TSMenuI_settingGateway.Name = "TSMenuI_settingGateway";
            this.TSMenuI_settingGateway.Text = "配置网关";
            this.TSMenuI_settingGateway.Click += new System.EventHandler(this.TSMenuI_settingGateway_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.监控ToolStripMenuItem,
            this.显示灯具属性ToolStripMenuItem,
            this.灯具属性配置ToolStripMenuItem});
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Text = "设置";
            // 
            // 监控ToolStripMenuItem
            // 
            this.监控ToolStripMenuItem.Name = "监控ToolStripMenuItem";
            this.监控ToolStripMenuItem.Text = "监控";
            this.监控ToolStripMenuItem.Click += new System.EventHandler(this.监控ToolStripMenuItem_Click);
            // 
            // 显示灯具属性ToolStripMenuItem
            // 
            this.显示灯具属性ToolStripMenuItem.Name = "显示灯具属性ToolStripMenuItem";
            this.显示灯具属性ToolStripMenuItem.Text = "显示灯具属性";
            this.显示灯具属性ToolStripMenuItem.Click += new System.EventHandler(this.显示灯具属性ToolStripMenuItem_Click);
            // 
            // 灯具属性配置ToolStripMenuItem
            // 
            this.灯具属性配置ToolStripMenuItem.Name = "灯具属性配置ToolStripMenuItem";
            this.灯具属性配置ToolStripMenuItem.Text = "灯具属性配置";
            this.灯具属性配置ToolStripMenuItem.Click += new System.EventHandler(this.灯具属性配置ToolStripMenuItem_Click);
            // 
            // 窗口ToolStripMenuItem
            // 
            this.窗口ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuItem_GroupSetting,
            this.TSMenuItem_SceneSetting});
            this.窗口ToolStripMenuItem.Name = "窗口ToolStripMenuItem";
            this.窗口ToolStripMenuItem.Text = "窗口";
            // 
            // TSMenuItem_GroupSetting
            // 
            this.TSMenuItem_GroupSetting.Name = "TSMenuItem_GroupSetting";
            this.TSMenuItem_GroupSetting.Text = "组设置";
            this.TSMenuItem_GroupSetting.Click += new System.EventHandler(this.TSMenuItem_GroupSetting_Click);
            // 
            // TSMenuItem_SceneSetting
            // 
            this.TSMenuItem_SceneSetting.Name = "TSMenuItem_SceneSetting";
            this.TSMenuItem_SceneSetting.Text = "场景设置";
            this.TSMenuItem_SceneSetting.Click += new System.EventHandler(this.TSMenuItem_SceneSetting_Click);
            // 
            // TSMenuI_language
            // 
            this.TSMenuI_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMenuItem_chinese,
            this.TSMenuItem_english});
            this.TSMenuI_language.Name = "TSMenuI_language";
            this.TSMenuI_language.Text = "语言";
            // 
            // TSMenuItem_chinese
            // 
            this.TSMenuItem_chinese.Name = "TSMenuItem_chinese";
            this.TSMenuItem_chinese.Text = "中文";
            this.TSMenuItem_chinese.Click += new System.EventHandler(this.TSMenuItem_chinese_Click);
            // 
            // TSMenuItem_english
            // 
            this.TSMenuItem_english.Name = "TSMenuItem_english";
            this.TSMenuItem_english.Text = "English";
            this.TSMenuItem_english.Click += new System.EventHandler(this.TSMenuItem_english_Click);
            // 
            // TSMenuI_about
            // 
            this.TSMenuI_about.Name = "TSMenuI_about";
            this.TSMenuI_about.Text = "关于";
            this.TSMenuI_about.Click += new System.EventHandler(this.TSMenuI_about_Click);
            // 
            // cMenuS_Tree
            // 
            this.cMenuS_Tree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Editor,
            this.MenuItem_Delete});
            this.cMenuS_Tree.Name = "cMenuS_Tree";
            // 
            // MenuItem_Editor
            // 
            this.MenuItem_Editor.Name = "MenuItem_Editor";
            this.MenuItem_Editor.Text = "编辑";
            this.MenuItem_Editor.Click += new System.EventHandler(this.MenuItem_Editor_Click);
            // 
            // MenuItem_Delete
            // 
            this.MenuItem_Delete.Name = "MenuItem_Delete";
            this.MenuItem_Delete.Text = "删除";
            this.MenuItem_Delete.Click += new System.EventHandler(this.MenuItem_Delete_Click);
            // 
            // cMenuS_DGV
            // 
            this.cMenuS_DGV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSMenuItem_editor,
            this.tSMenuItem_delete,
            this.tSMenuItem_update});
            this.cMenuS_DGV.Name = "cMenuS_DGV";
            // 
            // tSMenuItem_editor
            // 
            this.tSMenuItem_editor.Name = "tSMenuItem_editor";
            this.tSMenuItem_editor.Text = "编辑";
            this.tSMenuItem_editor.Click += new System.EventHandler(this.tSMenuItem_editor_Click);
            // 
            // tSMenuItem_delete
            // 
            this.tSMenuItem_delete.Name = "tSMenuItem_delete";
            this.tSMenuItem_delete.Text = "删除";
            this.tSMenuItem_delete.Click += new System.EventHandler(this.tSMenuItem_delete_Click);
            // 
            // tSMenuItem_update
            // 
            this.tSMenuItem_update.Name = "tSMenuItem_update";
            this.tSMenuItem_update.Text = "批量修改";
            this.tSMenuItem_update.Click += new System.EventHandler(this.tSMenuItem_update_Click);
            // 
            // contextMenuStrip_buttonlist
            // 
            this.contextMenuStrip_buttonlist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_list});
            this.contextMenuStrip_buttonlist.Name = "contextMenuStrip_buttonlist";
            // 
            // toolStripMenuItem_list
            // 
            this.toolStripMenuItem_list.Name = "toolStripMenuItem_list";
            this.toolStripMenuItem_list.Text = "按键排列";
            this.toolStripMenuItem_list.Click += new System.EventHandler(this.toolStripMenuItem_list_Click);
            // 
            // contextMenuStrip_Function
            // 
            this.contextMenuStrip_Function.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_SelectDevice,
            this.toolStripMenuItem_SelectDeviceMore,
            this.toolStripMenuItem_buttonPanel});
            this.contextMenuStrip_Function.Name = "contextMenuStrip_Function";
            // 
            // toolStripMenuItem_SelectDevice
            // 
            this.toolStripMenuItem_SelectDevice.Name = "toolStripMenuItem_SelectDevice";
            this.toolStripMenuItem_SelectDevice.Text = "选择设备";
            // 
            // toolStripMenuItem_SelectDeviceMore
            // 
            this.toolStripMenuItem_SelectDeviceMore.Name = "toolStripMenuItem_SelectDeviceMore";
            this.toolStripMenuItem_SelectDeviceMore.Text = "选择多个设备";
            // 
            // toolStripMenuItem_buttonPanel
            // 
            this.toolStripMenuItem_buttonPanel.Name = "toolStripMenuItem_buttonPanel";
            this.toolStripMenuItem_buttonPanel.Text = "按键面板";
            this.toolStripMenuItem_buttonPanel.Click += new System.EventHandler(this.toolStripMenuItem_buttonPanel_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer7);
            this.splitContainer1.Panel2.Controls.Add(this.tCon_DeviceAndScene);
            this.splitContainer1.Size = new System.Drawing.Size(1280, 776);
            this.splitContainer1.SplitterDistance = 820;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Panel1.Controls.Add(this.tLPanel_Area);
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer7.Size = new System.Drawing.Size(820, 776);
            this.splitContainer7.SplitterDistance = 140;
            this.splitContainer7.TabIndex = 0;
            // 
            // tLPanel_Area
            // 
            this.tLPanel_Area.AutoScroll = true;
            this.tLPanel_Area.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(43)))), ((int)(((byte)(54)))));
            this.tLPanel_Area.ColumnCount = 1;
            this.tLPanel_Area.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPanel_Area.Controls.Add(this.btn_CreatArea, 0, 0);
            this.tLPanel_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPanel_Area.ForeColor = System.Drawing.Color.White;
            this.tLPanel_Area.Location = new System.Drawing.Point(0, 0);
            this.tLPanel_Area.Name = "tLPanel_Area";
            this.tLPanel_Area.RowCount = 1;
            this.tLPanel_Area.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tLPanel_Area.Size = new System.Drawing.Size(140, 776);
            this.tLPanel_Area.TabIndex = 0;
            this.tLPanel_Area.SizeChanged += new System.EventHandler(this.tLPanel_Area_SizeChanged);
            // 
            // btn_CreatArea
            // 
            this.btn_CreatArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_CreatArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CreatArea.Margin = new System.Windows.Forms.Padding(0);
            this.btn_CreatArea.Name = "btn_CreatArea";
            this.btn_CreatArea.TabIndex = 0;
            this.btn_CreatArea.Text = "创建新的区域";
            this.btn_CreatArea.Click += new System.EventHandler(this.btn_CreatArea_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.panel2);
            this.splitContainer2.Panel1.Controls.Add(this.panel5);
            this.splitContainer2.Panel1MinSize = 100;
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2MinSize = 100;
            this.splitContainer2.Size = new System.Drawing.Size(676, 776);
            this.splitContainer2.SplitterDistance = 548;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.SizeChanged += new System.EventHandler(this.splitContainer2_SizeChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel_CADLay);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 30);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(676, 518);
            this.panel2.TabIndex = 1;
            // 
            // panel_CADLay
            // 
            this.panel_CADLay.AllowDrop = true;
            this.panel_CADLay.BackColor = System.Drawing.Color.White;
            this.panel_CADLay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_CADLay.Controls.Add(this.panel_Editer);
            this.panel_CADLay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_CADLay.Location = new System.Drawing.Point(0, 0);
            this.panel_CADLay.Name = "panel_CADLay";
            this.panel_CADLay.Size = new System.Drawing.Size(676, 518);
            this.panel_CADLay.TabIndex = 0;
            this.panel_CADLay.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel_CADLay_DragDrop);
            this.panel_CADLay.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel_CADLay_DragEnter);
            this.panel_CADLay.DragOver += new System.Windows.Forms.DragEventHandler(this.panel_CADLay_DragOver);
            this.panel_CADLay.SizeChanged += new System.EventHandler(this.panel_CADLay_SizeChanged);
            this.panel_CADLay.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_CADLay_Paint);
            this.panel_CADLay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_CADLay_MouseClick);
            this.panel_CADLay.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_CADLay_MouseDoubleClick);
            this.panel_CADLay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_CADLay_MouseDown);
            this.panel_CADLay.MouseEnter += new System.EventHandler(this.panel_CADLay_MouseEnter);
            this.panel_CADLay.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_CADLay_MouseMove);
            this.panel_CADLay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_CADLay_MouseUp);
            // 
            // panel_Editer
            // 
            this.panel_Editer.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Editer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Editer.Controls.Add(this.label_name);
            this.panel_Editer.Controls.Add(this.textBox_Type);
            this.panel_Editer.Controls.Add(this.label_add);
            this.panel_Editer.Controls.Add(this.textBox_Addr);
            this.panel_Editer.Controls.Add(this.button_OK);
            this.panel_Editer.Controls.Add(this.button_Cancle);
            this.panel_Editer.Location = new System.Drawing.Point(20, 20);
            this.panel_Editer.Name = "panel_Editer";
            this.panel_Editer.Size = new System.Drawing.Size(150, 90);
            this.panel_Editer.TabIndex = 0;
            this.panel_Editer.Visible = false;
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.Location = new System.Drawing.Point(4, 8);
            this.label_name.Name = "label_name";
            this.label_name.Text = "Type";
            // 
            // textBox_Type
            // 
            this.textBox_Type.Location = new System.Drawing.Point(50, 4);
            this.textBox_Type.Name = "textBox_Type";
            this.textBox_Type.Size = new System.Drawing.Size(92, 20);
            this.textBox_Type.TabIndex = 0;
            // 
            // label_add
            // 
            this.label_add.AutoSize = true;
            this.label_add.Location = new System.Drawing.Point(4, 34);
            this.label_add.Name = "label_add";
            this.label_add.Text = "Addr";
            // 
            // textBox_Addr
            // 
            this.textBox_Addr.Location = new System.Drawing.Point(50, 30);
            this.textBox_Addr.Name = "textBox_Addr";
            this.textBox_Addr.Size = new System.Drawing.Size(92, 20);
            this.textBox_Addr.TabIndex = 1;
            this.textBox_Addr.TextChanged += new System.EventHandler(this.textBox_Addr_TextChanged);
            this.textBox_Addr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Addr_KeyPress);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(4, 58);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(66, 24);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancle
            // 
            this.button_Cancle.Location = new System.Drawing.Point(76, 58);
            this.button_Cancle.Name = "button_Cancle";
            this.button_Cancle.Size = new System.Drawing.Size(66, 24);
            this.button_Cancle.TabIndex = 3;
            this.button_Cancle.Text = "Cancel";
            this.button_Cancle.Click += new System.EventHandler(this.button_Cancle_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.trackBar_backcolor);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.lb_KEEYBUS_name);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(676, 30);
            this.panel5.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Text = "背景色：";
            // 
            // trackBar_backcolor
            // 
            this.trackBar_backcolor.AutoSize = false;
            this.trackBar_backcolor.Location = new System.Drawing.Point(110, 3);
            this.trackBar_backcolor.Maximum = 20;
            this.trackBar_backcolor.Name = "trackBar_backcolor";
            this.trackBar_backcolor.Size = new System.Drawing.Size(150, 24);
            this.trackBar_backcolor.TabIndex = 0;
            this.trackBar_backcolor.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar_backcolor.ValueChanged += new System.EventHandler(this.trackBar_backcolor_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(280, 8);
            this.label6.Name = "label6";
            this.label6.Text = "已导入KEEY Bus工程文件：";
            // 
            // lb_KEEYBUS_name
            // 
            this.lb_KEEYBUS_name.AutoSize = true;
            this.lb_KEEYBUS_name.Location = new System.Drawing.Point(470, 8);
            this.lb_KEEYBUS_name.Name = "lb_KEEYBUS_name";
            this.lb_KEEYBUS_name.Text = "-";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer3.Panel2.Controls.Add(this.panel3);
            this.splitContainer3.Size = new System.Drawing.Size(676, 224);
            this.splitContainer3.SplitterDistance = 577;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.panel4);
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer5.Size = new System.Drawing.Size(577, 224);
            this.splitContainer5.SplitterDistance = 189;
            this.splitContainer5.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel_SysCADColor);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.panel_SysColor);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.panel_CADColor);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.panel_NoneColor);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(189, 224);
            this.panel4.TabIndex = 0;
            // 
            // panel_SysCADColor
            // 
            this.panel_SysCADColor.Location = new System.Drawing.Point(8, 12);
            this.panel_SysCADColor.Name = "panel_SysCADColor";
            this.panel_SysCADColor.Size = new System.Drawing.Size(20, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 15);
            this.label2.Name = "label2";
            this.label2.Text = "系统 + 平面图 / System + plan";
            // 
            // panel_SysColor
            // 
            this.panel_SysColor.Location = new System.Drawing.Point(8, 42);
            this.panel_SysColor.Name = "panel_SysColor";
            this.panel_SysColor.Size = new System.Drawing.Size(20, 20);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 45);
            this.label3.Name = "label3";
            this.label3.Text = "系统 / System";
            // 
            // panel_CADColor
            // 
            this.panel_CADColor.Location = new System.Drawing.Point(8, 72);
            this.panel_CADColor.Name = "panel_CADColor";
            this.panel_CADColor.Size = new System.Drawing.Size(20, 20);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(34, 75);
            this.label4.Name = "label4";
            this.label4.Text = "平面图 / Plan";
            // 
            // panel_NoneColor
            // 
            this.panel_NoneColor.Location = new System.Drawing.Point(8, 102);
            this.panel_NoneColor.Name = "panel_NoneColor";
            this.panel_NoneColor.Size = new System.Drawing.Size(20, 20);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(34, 105);
            this.label5.Name = "label5";
            this.label5.Text = "无 / None";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.panel1);
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer4.Size = new System.Drawing.Size(384, 224);
            this.splitContainer4.SplitterDistance = 106;
            this.splitContainer4.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listView_buttonPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(106, 224);
            this.panel1.TabIndex = 0;
            // 
            // listView_buttonPanel
            // 
            this.listView_buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_buttonPanel.HideSelection = false;
            this.listView_buttonPanel.LargeImageList = this.imageList_buttonImage;
            this.listView_buttonPanel.Location = new System.Drawing.Point(0, 0);
            this.listView_buttonPanel.Name = "listView_buttonPanel";
            this.listView_buttonPanel.Size = new System.Drawing.Size(106, 224);
            this.listView_buttonPanel.TabIndex = 0;
            this.listView_buttonPanel.View = System.Windows.Forms.View.LargeIcon;
            this.listView_buttonPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_buttonPanel_MouseClick);
            // 
            // imageList_buttonImage
            // 
            this.imageList_buttonImage.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_buttonImage.ImageSize = new System.Drawing.Size(40, 40);
            this.imageList_buttonImage.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.listView_groupPanel);
            this.splitContainer6.Panel2.Controls.Add(this.panel6);
            this.splitContainer6.Size = new System.Drawing.Size(274, 224);
            this.splitContainer6.SplitterDistance = 100;
            this.splitContainer6.TabIndex = 0;
            // 
            // listView_groupPanel
            // 
            this.listView_groupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_groupPanel.HideSelection = false;
            this.listView_groupPanel.LargeImageList = this.imageList_groupImage;
            this.listView_groupPanel.Location = new System.Drawing.Point(0, 0);
            this.listView_groupPanel.Name = "listView_groupPanel";
            this.listView_groupPanel.Size = new System.Drawing.Size(100, 224);
            this.listView_groupPanel.TabIndex = 0;
            this.listView_groupPanel.View = System.Windows.Forms.View.LargeIcon;
            this.listView_groupPanel.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_groupPanel_ItemDrag);
            this.listView_groupPanel.SelectedIndexChanged += new System.EventHandler(this.listView_groupPanel_SelectedIndexChanged);
            this.listView_groupPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_groupPanel_MouseClick);
            // 
            // imageList_groupImage
            // 
            this.imageList_groupImage.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_groupImage.ImageSize = new System.Drawing.Size(40, 40);
            this.imageList_groupImage.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.listView_groupDetail);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(170, 224);
            this.panel6.TabIndex = 0;
            // 
            // listView_groupDetail
            // 
            this.listView_groupDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_groupDetail.HideSelection = false;
            this.listView_groupDetail.LargeImageList = this.imageList_groupImageDetail;
            this.listView_groupDetail.Location = new System.Drawing.Point(0, 0);
            this.listView_groupDetail.Name = "listView_groupDetail";
            this.listView_groupDetail.Size = new System.Drawing.Size(170, 224);
            this.listView_groupDetail.TabIndex = 0;
            this.listView_groupDetail.View = System.Windows.Forms.View.LargeIcon;
            this.listView_groupDetail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listView_groupDetail_MouseClick);
            // 
            // imageList_groupImageDetail
            // 
            this.imageList_groupImageDetail.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList_groupImageDetail.ImageSize = new System.Drawing.Size(160, 160);
            this.imageList_groupImageDetail.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button_AddButton);
            this.panel3.Controls.Add(this.button_deleteButton);
            this.panel3.Controls.Add(this.button_Group);
            this.panel3.Controls.Add(this.button_Single);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(95, 224);
            this.panel3.TabIndex = 0;
            // 
            // button_AddButton
            // 
            this.button_AddButton.Location = new System.Drawing.Point(6, 10);
            this.button_AddButton.Name = "button_AddButton";
            this.button_AddButton.Size = new System.Drawing.Size(84, 28);
            this.button_AddButton.TabIndex = 0;
            this.button_AddButton.Text = "添加 / Add";
            this.button_AddButton.Click += new System.EventHandler(this.button_AddButton_Click);
            // 
            // button_deleteButton
            // 
            this.button_deleteButton.Location = new System.Drawing.Point(6, 46);
            this.button_deleteButton.Name = "button_deleteButton";
            this.button_deleteButton.Size = new System.Drawing.Size(84, 28);
            this.button_deleteButton.TabIndex = 1;
            this.button_deleteButton.Text = "删除 / Delete";
            this.button_deleteButton.Click += new System.EventHandler(this.button_deleteButton_Click);
            // 
            // button_Group
            // 
            this.button_Group.Location = new System.Drawing.Point(6, 82);
            this.button_Group.Name = "button_Group";
            this.button_Group.Size = new System.Drawing.Size(84, 28);
            this.button_Group.TabIndex = 2;
            this.button_Group.Text = "组合 / Group";
            this.button_Group.Click += new System.EventHandler(this.button_Group_Click);
            // 
            // button_Single
            // 
            this.button_Single.Location = new System.Drawing.Point(6, 118);
            this.button_Single.Name = "button_Single";
            this.button_Single.Size = new System.Drawing.Size(84, 28);
            this.button_Single.TabIndex = 3;
            this.button_Single.Text = "拆分 / Split";
            this.button_Single.Click += new System.EventHandler(this.button_Single_Click);
            // 
            // tCon_DeviceAndScene
            // 
            this.tCon_DeviceAndScene.Controls.Add(this.tPage_Device);
            this.tCon_DeviceAndScene.Controls.Add(this.tPage_Scene);
            this.tCon_DeviceAndScene.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tCon_DeviceAndScene.Location = new System.Drawing.Point(0, 0);
            this.tCon_DeviceAndScene.Name = "tCon_DeviceAndScene";
            this.tCon_DeviceAndScene.SelectedIndex = 0;
            this.tCon_DeviceAndScene.Size = new System.Drawing.Size(456, 776);
            this.tCon_DeviceAndScene.TabIndex = 0;
            // 
            // tPage_Device
            // 
            this.tPage_Device.Controls.Add(this.dGView_Devices);
            this.tPage_Device.Name = "tPage_Device";
            this.tPage_Device.Text = "设备列表";
            // 
            // dGView_Devices
            // 
            this.dGView_Devices.AllowUserToAddRows = false;
            this.dGView_Devices.AllowUserToDeleteRows = false;
            this.dGView_Devices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGView_Devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGView_Devices.Name = "dGView_Devices";
            this.dGView_Devices.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dGView_Devices.RowHeadersVisible = false;
            this.dGView_Devices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGView_Devices.TabIndex = 0;
            this.dGView_Devices.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGView_Devices_CellMouseClick);
            this.dGView_Devices.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGView_Devices_CellMouseDoubleClick);
            this.dGView_Devices.CurrentCellChanged += new System.EventHandler(this.dGView_Devices_CurrentCellChanged);
            // 
            // tPage_Scene
            // 
            this.tPage_Scene.Controls.Add(this.dGView_Scenes);
            this.tPage_Scene.Name = "tPage_Scene";
            this.tPage_Scene.Text = "场景列表";
            // 
            // dGView_Scenes
            // 
            this.dGView_Scenes.AllowUserToAddRows = false;
            this.dGView_Scenes.AllowUserToDeleteRows = false;
            this.dGView_Scenes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGView_Scenes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGView_Scenes.Name = "dGView_Scenes";
            this.dGView_Scenes.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dGView_Scenes.RowHeadersVisible = false;
            this.dGView_Scenes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGView_Scenes.TabIndex = 0;
            this.dGView_Scenes.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGView_Scenes_CellMouseClick);
            this.dGView_Scenes.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dGView_Scenes_CellMouseDoubleClick);
            // 
            // timer_RefressLampState
            // 
            this.timer_RefressLampState.Interval = 1000;
            this.timer_RefressLampState.Tick += new System.EventHandler(this.timer_RefressLampState_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.cMenuS_Tree.ResumeLayout(false);
            this.cMenuS_DGV.ResumeLayout(false);
            this.contextMenuStrip_buttonlist.ResumeLayout(false);
            this.contextMenuStrip_Function.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.tLPanel_Area.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel_CADLay.ResumeLayout(false);
            this.panel_Editer.ResumeLayout(false);
            this.panel_Editer.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_backcolor)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tCon_DeviceAndScene.ResumeLayout(false);
            this.tPage_Device.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGView_Devices)).EndInit();
            this.tPage_Scene.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGView_Scenes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
