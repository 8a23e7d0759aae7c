/*
 * The main editor window for LCD7Editor projects. Form1_Load sets the UI language, styles the
 * grids and list views, wipes and recreates a temp folder beside the executable, and builds the
 * device and scene grids. The Project menu works on the shared lcdData object: newProject tears
 * down the area controls, replaces lcdData and rebuilds every list from it, while save either
 * overwrites projectFilePath or falls back to save-as. The plan panel shows lcdData.currentWMF as
 * its background image, re-rendered on resize and mouse wheel. Paint redraws lamps through
 * RefressLamp when a metafile is loaded and RefressLampState is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LCD7Editor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Folder name under Application.StartupPath. It is deleted with all its contents and
        /// recreated both on load and on every new project, so nothing stored there outlives either
        /// event.
        /// </summary>
        public const string tempFile = "tempFile";

        private Point mouseDownLocation;
        private Rectangle rectChild;
        private decimal panelMouseMovePar;
        private Point buttonSetLocCAD;

        private SplitContainer splitContainer1;
        private Panel panel_CADLay;
        private Panel panel2;
        private Panel panel_Editer;
        private TextBox textBox_Addr;
        private Label label_add;
        private TextBox textBox_Type;
        private Label label_name;
        private Button button_OK;
        private Button button_Cancle;
        private Timer timer_RefressLampState;
        private TrackBar trackBar_backcolor;
        private Label label1;
        private ToolTip toolTip1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem TSMenuI_Project;
        private ToolStripMenuItem TSMenuItem_NewProject;
        private ToolStripMenuItem TSMenuItem_OpenProject;
        private ToolStripMenuItem TSMenuItem_SaveProject;
        private ToolStripMenuItem 设置ToolStripMenuItem;
        private ToolStripMenuItem 监控ToolStripMenuItem;
        private ToolStripMenuItem 显示灯具属性ToolStripMenuItem;
        private ToolStripMenuItem 灯具属性配置ToolStripMenuItem;
        private ToolTip toolTip2;
        private ContextMenuStrip contextMenuStrip_Function;
        private ToolStripMenuItem toolStripMenuItem_SelectDevice;
        private ToolStripMenuItem toolStripMenuItem_SelectDeviceMore;
        private ToolStripMenuItem toolStripMenuItem_buttonPanel;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private Panel panel1;
        private ListView listView_buttonPanel;
        private Panel panel3;
        private Button button_deleteButton;
        private Button button_AddButton;
        private Button button_Single;
        private Button button_Group;
        private ImageList imageList_buttonImage;
        private SplitContainer splitContainer4;
        private ListView listView_groupPanel;
        private ImageList imageList_groupImageDetail;
        private ContextMenuStrip contextMenuStrip_buttonlist;
        private ToolStripMenuItem toolStripMenuItem_list;
        private SplitContainer splitContainer5;
        private Label label5;
        private Label label4;
        private Panel panel_NoneColor;
        private Label label3;
        private Panel panel_SysColor;
        private Label label2;
        private Panel panel_CADColor;
        private Panel panel_SysCADColor;
        private Panel panel4;
        private SplitContainer splitContainer6;
        private Panel panel6;
        private ListView listView_groupDetail;
        private ImageList imageList_groupImage;
        private Panel panel5;
        private ContextMenuStrip cMenuS_Tree;
        private ToolStripMenuItem MenuItem_Delete;
        private ToolStripMenuItem MenuItem_Editor;
        private DataGridView dGView_Scenes;
        private DataGridView dGView_Devices;
        private SplitContainer splitContainer7;
        private TableLayoutPanel tLPanel_Area;
        private Button btn_CreatArea;
        private ContextMenuStrip cMenuS_DGV;
        private TabControl tCon_DeviceAndScene;
        private TabPage tPage_Device;
        private TabPage tPage_Scene;
        private ToolStripMenuItem tSMenuItem_delete;
        private ToolStripMenuItem tSMenuItem_editor;
        private ToolStripMenuItem TSMenuItem_SendToLCD7;
        private ToolStripMenuItem TSMenuItem_SaveAsProject;
        private ToolStripMenuItem TSMenuItem_SaveForLCD7;
        private ToolStripMenuItem TSMenuItem_InputKeeyBusProject;
        private ToolStripMenuItem 窗口ToolStripMenuItem;
        private ToolStripMenuItem TSMenuItem_GroupSetting;
        private ToolStripMenuItem TSMenuItem_SceneSetting;
        private Label lb_KEEYBUS_name;
        private Label label6;
        private ToolStripMenuItem TSMenuItem_OpenDemo;
        private ToolStripMenuItem TSMenuI_settingGateway;
        private ToolStripMenuItem TSMenuI_about;
        private ToolStripMenuItem tSMenuItem_update;
        private ToolStripMenuItem TSMenuItem_InputProjectFromLCD7;
        private ToolStripMenuItem TSMenuI_language;
        private ToolStripMenuItem TSMenuItem_chinese;
        private ToolStripMenuItem TSMenuItem_english;

        #region DllImport User32.dll 方法
        /// <summary>
        /// Win32 SendMessage with int wParam and lParam. Here it only sends LVM_SETICONSPACING to
        /// the three list views, where lParam packs the spacing as width in the low word and height
        /// in the high word.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
        #endregion

        #region 变量
        /// <summary>
        /// Static product name used as the prefix of every window title this form sets.
        /// </summary>
        public static string softwarename = "LCD7Editor";
        /// <summary>
        /// Lamp attributes shown on the plan, one bit each: 0x01 type, 0x02 address, 0x04 level,
        /// 0x08 colour temperature, 0x10 failure, 0x20 name.
        /// </summary>
        byte SELECTLAMPATTRIBUTES = 0x03;
        /// <summary>
        /// Which side started a selection: the plan (CAD2Gridview) or not (Begin).
        /// </summary>
        enum refressDirection { Begin, CAD2Gridview }
        /// <summary>
        /// Empty means the project has not been saved or opened from a file yet. In that case
        /// File.Exists fails in the save handler, so saving goes straight to save-as.
        /// </summary>
        string projectFilePath = System.String.Empty;
        /// <summary>
        /// Computed again in Form1_Load before it is shown, so the field initializer value is only
        /// a default.
        /// </summary>
        string form1text = softwarename + " V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// Gate for panel_CADLay_Paint. While true, each repaint with a loaded metafile also calls
        /// RefressLamp.
        /// </summary>
        bool RefressLampState = true;
        int rectWidth = 25;

        /// <summary>
        /// Toggled only by the show-lamp-attributes menu item, whose tick image mirrors it.
        /// </summary>
        bool SHOWLAMPATTRIBUTES = false;

        /// <summary>
        /// The four state colours below are copied into the swatch panels once in Form1_Load.
        /// Changing a field later does not update its swatch.
        /// </summary>
        Color SysCADColor = Color.Green;
        Color SysColor = Color.Yellow;
        Color CADColor = Color.Red;
        Color NoneColor = Color.Orange;
        int penWidth = 2;
        /// <summary>
        /// Icon size for the button image list and the group image list, and the size passed to
        /// getButtonImage.
        /// </summary>
        Size buttonSize = new Size(40, 40);
        /// <summary>
        /// Icon size of the large group detail image list; LVM_SETICONSPACING for
        /// listView_groupDetail uses the same 160 by 160.
        /// </summary>
        public Size groupSize = new Size(160, 160);
        /// <summary>
        /// Six slots, but setGroupImage fills only indices 1 to 5, so slot 0 stays null.
        /// </summary>
        private Bitmap[] groupImageCAD = new Bitmap[6];

        private Point moveButtonGroupregLoc = new Point(0, 0);
        #endregion
        //隐藏滚动条
        int LVM_SETICONSPACING = 0x1035;

        /// <summary>
        /// Starts as Begin, meaning no selection has been started from the plan side.
        /// </summary>
        private refressDirection selectedRefressDirection = refressDirection.Begin;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// lcdData is created before InitializeComponent, so it already exists when designer-wired
        /// handlers such as paint or resize first fire. Double buffering keeps repaints of the plan
        /// from flickering.
        /// </summary>
        public Form1()
        {
            lcdData = new LCDData();
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Order matters here: UI text first, then title, colours and image sizes, then the temp
        /// folder, and last the grids. initalUiText therefore runs before initalDGVdevices and
        /// initalDGVscenes, and its header-renaming block only acts on grids that already have
        /// columns.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            initalUiText();
            // Title is product name plus the executing assembly version; project file name is
            // appended only after a successful save.
            form1text = softwarename + " V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.Text = form1text;

            // Shows "-" when no Keey-Bus file name is recorded (null, empty or whitespace).
            lb_KEEYBUS_name.Text = String.IsNullOrWhiteSpace(lcdData.talnolix_bus_filename) ? "-" : lcdData.talnolix_bus_filename;
            //------------------------------------初始化-------------------------------
            //隐藏滚动条
            SendMessage(listView_buttonPanel.Handle, LVM_SETICONSPACING, 0x0000, 0x0032 << 16 | 0x0032);
            // Spacing for the group panel: 0x3c in the high word is 60 pixels vertically, 0x32 in
            // the low word is 50 pixels horizontally.
            SendMessage(listView_groupPanel.Handle, LVM_SETICONSPACING, 0x0000, 0x003c << 16 | 0x0032);
            // 0xa0 is 160 in both directions, matching groupSize so detail icons sit edge to edge.
            SendMessage(listView_groupDetail.Handle, LVM_SETICONSPACING, 0x0000, 0x00a0 << 16 | 0x00a0);

            //绑定鼠标滚轮事件
            panel_CADLay.MouseWheel += panel_CADLay_MouseWheel;
            // Wheel and move handlers are attached here, so they only start receiving events once
            // the form has loaded.
            panel_CADLay.MouseMove += panel_MouseMove;

            // Both grids get the same dark background, a slightly lighter cell colour and white
            // text.
            dGView_Devices.BackgroundColor = Color.FromArgb(12, 20, 28);
            dGView_Scenes.BackgroundColor = Color.FromArgb(12, 20, 28);

            dGView_Devices.DefaultCellStyle.BackColor = Color.FromArgb(29, 43, 54);
            dGView_Scenes.DefaultCellStyle.BackColor  = Color.FromArgb(29, 43, 54);
            dGView_Devices.DefaultCellStyle.ForeColor = Color.White;
            dGView_Scenes.DefaultCellStyle.ForeColor = Color.White;

            //初始化窗体颜色
            panel_SysCADColor.BackColor = SysCADColor;
            panel_SysColor.BackColor = SysColor;
            panel_CADColor.BackColor = CADColor;
            panel_NoneColor.BackColor = NoneColor;
            //初始化图标尺寸
            imageList_buttonImage.ImageSize = buttonSize;
            // The small group list shares buttonSize (40 by 40), not groupSize, so group icons in
            // the side panel match button icons.
            imageList_groupImage.ImageSize = buttonSize;
            imageList_groupImageDetail.ImageSize = groupSize;
            // Must follow the ImageSize assignment above, because sizes[0] in setGroupImage reads
            // imageList_groupImage.ImageSize.
            setGroupImage();             //设置组图标,imageList_groupImage
            //初始化临时文件夹
            if (Directory.Exists(Path.Combine(Application.StartupPath, tempFile)))   //存储截图的临时文件
            {
                // Recursive delete of the whole temp folder; an IOException propagates out of
                // Form1_Load if a file in it is in use.
                Directory.Delete(Path.Combine(Application.StartupPath, tempFile), true);
            }
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, tempFile));

            // Grids are built only after the temp folder exists and the static header texts have
            // been set by initalUiText.
            initalDGVdevices();
            initalDGVscenes();
        }

        /// <summary>
        /// Picks every visible string by GlobalSetting.language; any value other than Chinese gets
        /// English. It also sets the static DevicesAndScenes header texts, then relabels existing
        /// grid columns and rebuilds both grids.
        /// </summary>
        private void initalUiText()
        {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.TSMenuI_Project.Text = "项目";
                this.TSMenuItem_NewProject.Text = "新建项目";
                this.TSMenuItem_OpenProject.Text = "打开";
                this.TSMenuItem_OpenDemo.Text = "打开 Demo";
                this.TSMenuItem_SaveProject.Text = "保存";
                this.TSMenuItem_SaveAsProject.Text = "另存为";
                this.TSMenuItem_SendToLCD7.Text = "同步到七寸屏";
                this.TSMenuItem_SaveForLCD7.Text = "导出七寸屏文件";
                this.TSMenuItem_InputKeeyBusProject.Text = "导入Keey-Bus 工程文件";
                this.TSMenuItem_InputProjectFromLCD7.Text = "读取设备的工程文件";
                this.TSMenuI_settingGateway.Text = "配置网关";
                this.TSMenuI_language.Text = "语言";
                this.TSMenuItem_chinese.Text = "中文";
                this.TSMenuItem_english.Text = "English";
                this.TSMenuI_about.Text = "关于";

                this.label6.Text = "已导入KEEY Bus工程文件：";
                this.label1.Text = "背景色：";
                this.btn_CreatArea.Text = "创建新的区域";
                this.tPage_Scene.Text = "场景列表";
                this.tPage_Device.Text = "设备列表";
                this.MenuItem_Delete.Text = "删除";
                this.MenuItem_Editor.Text = "编辑";
                this.tSMenuItem_delete.Text = "删除";
                this.tSMenuItem_editor.Text = "编辑";
                this.tSMenuItem_update.Text = "批量修改";

                // These are static, so the texts stay in effect for any later grid built through
                // DevicesAndScenes, not just this form.
                DevicesAndScenes.TableIndexColumnNameHeadText = "序号";
                DevicesAndScenes.TableNameColumnNameHeadText = "外文名";
                DevicesAndScenes.TableNameSIMColumnNameHeadText = "简体中文名";
                DevicesAndScenes.TableNameTRAColumnNameHeadText = "繁体中文名";
                DevicesAndScenes.TableDeviceTypeColumnNameHeadText = "设备类型";
                DevicesAndScenes.TableIconColumnNameHeadText = "图标";
                DevicesAndScenes.TableIconColorColumnNameHeadText = "图标底色";
                DevicesAndScenes.TableGateWayColumnNameHeadText = "网关";
                DevicesAndScenes.TableTargetTypeColumnNameHeadText = "地址类型";
                DevicesAndScenes.TableTargetIndexColumnNameHeadText = "地址";
                DevicesAndScenes.TableSceneTypeValueColumnNameHeadText = "场景号";
                DevicesAndScenes.TableSceneAdjustableTypeColumnNameHeadText = "场景可调节类型";
                DevicesAndScenes.TableSceneTypeColumnNameHeadText = "场景类型";
            }
            else
            {
                this.TSMenuI_Project.Text = "Project";
                this.TSMenuItem_NewProject.Text = "New Project";
                this.TSMenuItem_OpenProject.Text = "Open";
                this.TSMenuItem_OpenDemo.Text = "Open Demo";
                this.TSMenuItem_SaveProject.Text = "Save";
                this.TSMenuItem_SaveAsProject.Text = "Save as";
                this.TSMenuItem_SendToLCD7.Text = "Sync to a 7-inch screen";
                this.TSMenuItem_SaveForLCD7.Text = "Export seven-inch screen file";
                this.TSMenuItem_InputKeeyBusProject.Text = "Import Keey-Bus project files";
                this.TSMenuItem_InputProjectFromLCD7.Text = "Upload the project file of the device";
                this.TSMenuI_settingGateway.Text = "Gateway configuration";
                this.TSMenuI_language.Text = "Language";
                this.TSMenuItem_chinese.Text = "中文";
                this.TSMenuItem_english.Text = "English";
                this.TSMenuI_about.Text = "About";

                this.label6.Text = "Keey Bus project file imported：";
                this.label1.Text = "Background color";
                this.btn_CreatArea.Text = "Create a new area";
                this.tPage_Scene.Text = "Scene list";
                this.tPage_Device.Text = "Device List";
                this.MenuItem_Delete.Text = "Delete";
                this.MenuItem_Editor.Text = "Edit";
                this.tSMenuItem_delete.Text = "Delete";
                this.tSMenuItem_editor.Text = "Edit";
                this.tSMenuItem_update.Text = "Batch editing";

                DevicesAndScenes.TableIndexColumnNameHeadText = "Serial number";
                DevicesAndScenes.TableNameColumnNameHeadText = "Foreign name";
                DevicesAndScenes.TableNameSIMColumnNameHeadText = "Simplified Chinese name";
                DevicesAndScenes.TableNameTRAColumnNameHeadText = "Traditional Chinese name";
                DevicesAndScenes.TableDeviceTypeColumnNameHeadText = "Equipment type";
                DevicesAndScenes.TableIconColumnNameHeadText = "Icon";
                DevicesAndScenes.TableIconColorColumnNameHeadText = "Icon background color";
                DevicesAndScenes.TableGateWayColumnNameHeadText = "Gateway";
                DevicesAndScenes.TableTargetTypeColumnNameHeadText = "Address type";
                DevicesAndScenes.TableTargetIndexColumnNameHeadText = "Address";
                DevicesAndScenes.TableSceneTypeValueColumnNameHeadText = "Scene number";
                DevicesAndScenes.TableSceneAdjustableTypeColumnNameHeadText = "Scene adjustable type";
                DevicesAndScenes.TableSceneTypeColumnNameHeadText = "Scene type";
            }

            // Columns are looked up by their Name, which stays a fixed Chinese string in both
            // languages. Only HeaderText changes, so the lookup works after switching language. A
            // name with no matching column makes the indexer return null and this line throw.
            if(dGView_Devices.Columns.Count > 0)
            {
                dGView_Devices.Columns["序号"].HeaderText = DevicesAndScenes.TableIndexColumnNameHeadText;
                dGView_Devices.Columns["外文名"].HeaderText = DevicesAndScenes.TableNameColumnNameHeadText;
                dGView_Devices.Columns["简体中文名"].HeaderText = DevicesAndScenes.TableNameSIMColumnNameHeadText;
                dGView_Devices.Columns["繁体中文名"].HeaderText = DevicesAndScenes.TableNameTRAColumnNameHeadText;
                dGView_Devices.Columns["设备类型"].HeaderText = DevicesAndScenes.TableDeviceTypeColumnNameHeadText;
                dGView_Devices.Columns["图标"].HeaderText = DevicesAndScenes.TableIconColumnNameHeadText;
                dGView_Devices.Columns["图标底色"].HeaderText = DevicesAndScenes.TableIconColorColumnNameHeadText;
                dGView_Devices.Columns["网关"].HeaderText = DevicesAndScenes.TableGateWayColumnNameHeadText;
                dGView_Devices.Columns["地址类型"].HeaderText = DevicesAndScenes.TableTargetTypeColumnNameHeadText;
                dGView_Devices.Columns["地址"].HeaderText = DevicesAndScenes.TableTargetIndexColumnNameHeadText;

                // Rebuilds rows so that content built from the language-dependent static texts
                // picks up the new language.
                buildDGVdevices();
            }
            // The scene grid has three extra columns (scene number, adjustable type, scene type)
            // and no device-type column.
            if (dGView_Scenes.Columns.Count > 0)
            {
                dGView_Scenes.Columns["序号"].HeaderText = DevicesAndScenes.TableIndexColumnNameHeadText;
                dGView_Scenes.Columns["外文名"].HeaderText = DevicesAndScenes.TableNameColumnNameHeadText;
                dGView_Scenes.Columns["简体中文名"].HeaderText = DevicesAndScenes.TableNameSIMColumnNameHeadText;
                dGView_Scenes.Columns["繁体中文名"].HeaderText = DevicesAndScenes.TableNameTRAColumnNameHeadText;
                dGView_Scenes.Columns["图标"].HeaderText = DevicesAndScenes.TableIconColumnNameHeadText;
                dGView_Scenes.Columns["图标底色"].HeaderText = DevicesAndScenes.TableIconColorColumnNameHeadText;
                dGView_Scenes.Columns["网关"].HeaderText = DevicesAndScenes.TableGateWayColumnNameHeadText;
                dGView_Scenes.Columns["地址类型"].HeaderText = DevicesAndScenes.TableTargetTypeColumnNameHeadText;
                dGView_Scenes.Columns["地址"].HeaderText = DevicesAndScenes.TableTargetIndexColumnNameHeadText;
                dGView_Scenes.Columns["场景号"].HeaderText = DevicesAndScenes.TableSceneTypeValueColumnNameHeadText;
                dGView_Scenes.Columns["场景可调节类型"].HeaderText = DevicesAndScenes.TableSceneAdjustableTypeColumnNameHeadText;
                dGView_Scenes.Columns["场景类型"].HeaderText = DevicesAndScenes.TableSceneTypeColumnNameHeadText;

                buildDGVscenes();
            }
        }

        /// <summary>
        /// 设置组图标,imageList_groupImage
        /// </summary>
        void setGroupImage()
        {
            // sizes[0] is the image list's own size and the loop below skips it. Entries 1 to 5
            // double each time: 7, 14, 28, 56, 112.
            Size[] sizes = new Size[] {
                imageList_groupImage.ImageSize,
                new Size(7,7),
                new Size(14, 14),
                new Size(28, 28),
                new Size(56, 56),
                new Size(112, 112) };
            imageList_groupImage.Images.Clear();
            // Creates five solid red bitmaps. Each is added to imageList_groupImage, which scales
            // it to the list's ImageSize, and is also stored in groupImageCAD at the same index i,
            // from 1 to 5.
            for (int i = 1; i < sizes.Length; i++)
            {
                Bitmap image = new Bitmap(sizes[i].Width, sizes[i].Height);
                Graphics tempG = Graphics.FromImage(image);
                tempG.Clear(Color.Red);
                tempG.Save();
                tempG.Dispose();
                imageList_groupImage.Images.Add(image);
                groupImageCAD[i] = image;
            }

        }

        #region panel_CAD

        /// <summary>
        /// Lamps are only redrawn when a metafile is loaded; otherwise the paint event leaves the
        /// panel to its background.
        /// </summary>
        private void panel_CADLay_Paint(object sender, PaintEventArgs e)
        {
            if (lcdData.currentWMF.mf != null)
            {
                if (RefressLampState)   /// 刷新灯具状态
                {
                    RefressLamp();
                }

            }
        }

        /// <summary>
        /// Maps the slider to a grey level. D1 = Value / Maximum runs from 0 to 1, and each channel
        /// is 255 - 255 * D1, truncated. For example, Value 5 of Maximum 10 gives 127.5, cast to
        /// 127. Value 0 gives white and Maximum gives black.
        /// </summary>
        private void trackBar_backcolor_ValueChanged(object sender, EventArgs e)
        {
            double D1 = (double)trackBar_backcolor.Value / trackBar_backcolor.Maximum;
            panel_CADLay.BackColor = Color.FromArgb(255, (int)(255 - 255 * D1), (int)(255 - 255 * D1), (int)(255 - 255 * D1));
        }

        #endregion


        #region 菜单栏

        #region 监控


        /// <summary>
        /// 刷新按钮
        /// </summary>
        private void 监控ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Image doubles as the on/off state: null means monitoring is off.
            // Clicking turns the refresh timer on and shows a copy of the Tick resource.
            if ((监控ToolStripMenuItem.Image == null))
            {
                timer_RefressLampState.Enabled = true;
                Bitmap image = (Bitmap)Properties.Resources.ResourceManager.GetObject("Tick");
                监控ToolStripMenuItem.Image = new Bitmap(image);
            }
            else
            {
                // Turning off clears the image, so the next click takes the enable branch again.
                timer_RefressLampState.Enabled = false;
                监控ToolStripMenuItem.Image = null;
            }
        }

        //显示灯具属性
        private void 显示灯具属性ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both branches flip the flag, set or clear the tick, and call RefressLamp so the plan
            // reflects the change at once.
            if (SHOWLAMPATTRIBUTES)
            { SHOWLAMPATTRIBUTES = false; 显示灯具属性ToolStripMenuItem.Image = null; RefressLamp(); }
            else
            {
                SHOWLAMPATTRIBUTES = true;
                Bitmap image = (Bitmap)Properties.Resources.ResourceManager.GetObject("Tick");
                显示灯具属性ToolStripMenuItem.Image = new Bitmap(image);
                RefressLamp();
            }
        }
        //灯具属性设置
        private void 灯具属性配置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current attribute mask. Only an OK result writes its
            // selection back; Cancel keeps the old mask.
            LampAttributes LA = new LampAttributes(SELECTLAMPATTRIBUTES);
            if (LA.ShowDialog() == DialogResult.OK)
            {
                SELECTLAMPATTRIBUTES = LA.selectlampattributes;
            }
        }
        #endregion
        #region 菜单栏的项目菜单
        /// <summary>
        /// Resets to an empty project. The area buttons are removed using keys from the old
        /// lcdData, so that must happen before lcdData is replaced below. The temp folder is wiped,
        /// and the grids and button lists are rebuilt from the fresh LCDData.
        /// </summary>
        private void newProject()
        {
            projectFilePath = string.Empty;
            this.Text = softwarename + " V" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Keys are read from the current lcdData, before the replacement further down; read
            // afterwards they would come from the new, empty data and the old area controls would
            // stay.
            string[] areaList = lcdData.treeArea.Keys.ToArray();
            for (int i = 0; i < areaList.Length; i++)
            {
                if (tLPanel_Area.Controls.ContainsKey(areaList[i]))
                {
                    tLPanel_Area.Controls.RemoveByKey(areaList[i]);
                }
            }

            // After removal, the create-area button is placed on row Count - 1. If it is the only
            // control left, that is row 0, matching RowCount = 1.
            tLPanel_Area.SetRow(btn_CreatArea, tLPanel_Area.Controls.Count - 1);
            tLPanel_Area.RowCount = 1;
            tLPanel_Area_Refress();


            // Clears the rendered plan so no image from the previous project remains.
            panel_CADLay.BackgroundImage = null;
            if (Directory.Exists(Path.Combine(Application.StartupPath, tempFile)))   //存储截图的临时文件
            {
                Directory.Delete(Path.Combine(Application.StartupPath, tempFile), true);
            }
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, tempFile));

            // Every rebuild call below reads from this new instance.
            lcdData = new LCDData();

            lb_KEEYBUS_name.Text = string.IsNullOrWhiteSpace(lcdData.talnolix_bus_filename) ? "-" : lcdData.talnolix_bus_filename;

            buildDGVdevices();
            buildDGVscenes();
            LoadButtonAndButtonGroup();
        }
        /// <summary>
        /// 新建项目
        /// </summary>
        private void TSMenuItem_NewProject_Click(object sender, EventArgs e)
        {
            // The prompt text follows the language setting. Only OK resets both the project and
            // Class_Gateway; Cancel changes nothing.
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                if (Form_MessageBox.Show("新建项目会丢失当前未保存的配置，继续创建新的项目?", "注意", Form_MessageBox.CYButtons.OKCancel, Form_MessageBox.CYIcon.Warning) == DialogResult.OK)
                {
                    newProject();
                    Class_Gateway.initClass_Gateway();
                }
            }
            else
            {
                if (Form_MessageBox.Show("New project will lose the currently unsaved configuration, do you want to continue to create a new project?", "Warning", Form_MessageBox.CYButtons.OKCancel, Form_MessageBox.CYIcon.Warning) == DialogResult.OK)
                {
                    newProject();
                    Class_Gateway.initClass_Gateway();
                }
            }
        }

        /// <summary>
        /// 保存项目文件
        /// </summary>
        private void TSMenuItem_SaveProject_Click(object sender, EventArgs e)
        {

            // Overwrite happens only if projectFilePath exists and the user answers Yes. Because
            // of &&, no prompt appears when the file is missing. Answering No does not cancel: it
            // falls through to the save-as branch.
            if (File.Exists(projectFilePath) && (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese ?
                Form_MessageBox.Show("是否覆盖原有文件？", "保存", Form_MessageBox.CYButtons.YesNo) == DialogResult.Yes
                :
                Form_MessageBox.Show("Do you overwrite the original file?", "Save", Form_MessageBox.CYButtons.YesNo) == DialogResult.Yes
                ))  //保存到当前路径
            {
                // On success the title gets the file name appended; projectFilePath is unchanged
                // because it was already this file.
                if (lcdData.SaveProject(projectFilePath))
                {
                    this.Text = softwarename + " V" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " - " +
                                Path.GetFileName(projectFilePath); ;
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("已保存文件。");
                    else
                        Form_MessageBox.Show("Saved file.");
                }
                else
                {
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("保存文件失败。");
                    else
                        Form_MessageBox.Show("Failed to save file.");
                }
            }
            else   //没有文件，另存为
            {
                // projectFilePath and the title are updated only when SaveAsProject returns true
                // and the file is then found at the returned path. A true result with no file at
                // that path shows no message at all.
                if (lcdData.SaveAsProject(out string path))
                {
                    if (File.Exists(path))
                    {
                        projectFilePath = path;
                        this.Text = softwarename + " V" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " - " +
                                    Path.GetFileName(projectFilePath);
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            Form_MessageBox.Show("已保存文件。");
                        else
                            Form_MessageBox.Show("Saved file.");
                    }
                }
                else
                {
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("保存文件失败。");
                    else
                        Form_MessageBox.Show("Failed to save file.");
                }
            }
        }
        /// <summary>
        /// Rebuilds the group and button side lists from lcdData.currentDXFdevice.Devices. Each
        /// image is added under the key "group{index}.png" or "button{index}.png" before the list
        /// item that refers to it by that key. Clearing imageList_groupImage here also discards the
        /// red squares setGroupImage put there; the copies in groupImageCAD are not touched.
        /// </summary>
        private void LoadButtonAndButtonGroup()
        {
            //读取按键组
            listView_groupPanel.Clear();
            // Both group image lists are cleared together so the detail and small lists hold the
            // same keys.
            imageList_groupImageDetail.Images.Clear();
            imageList_groupImage.Images.Clear();
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
            {
                imageList_groupImageDetail.Images.Add(
                "group" + lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index + ".png",
                getGroupImageDetail(lcdData.currentDXFdevice.Devices.BlockButtonGroup[i]));
                imageList_groupImage.Images.Add(
                "group" + lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index + ".png",
                getGroupImage(lcdData.currentDXFdevice.Devices.BlockButtonGroup[i]));

                // Item key is "group" plus index without ".png", the text is the group name, and
                // the last argument is the image key added just above.
                listView_groupPanel.Items.Add(
                    "group" + lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index,
                    lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].name,
                    "group" + lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index + ".png");
            }

            //读取按键
            listView_buttonPanel.Clear();
            // Button images are drawn by getButtonImage from name, address, state and type at
            // buttonSize, so a change to any of these needs this method to run again to show.
            imageList_buttonImage.Images.Clear();
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButton.Count; i++)
            {
                imageList_buttonImage.Images.Add(
                "button" + lcdData.currentDXFdevice.Devices.BlockButton[i].index + ".png",
                getButtonImage(lcdData.currentDXFdevice.Devices.BlockButton[i].name,
                               lcdData.currentDXFdevice.Devices.BlockButton[i].add,
                               lcdData.currentDXFdevice.Devices.BlockButton[i].state,
                               lcdData.currentDXFdevice.Devices.BlockButton[i].buttonType,
                               buttonSize));
                // Empty item text, so the button panel shows icons only; any label has to be drawn
                // inside the image by getButtonImage.
                listView_buttonPanel.Items.Add(
                    "button" + lcdData.currentDXFdevice.Devices.BlockButton[i].index,
                    string.Empty,
                    "button" + lcdData.currentDXFdevice.Devices.BlockButton[i].index + ".png");
            }
        }

        #endregion

        #region 背景图片的自适应刷新
        /// <summary>
        /// Re-renders the whole metafile at the new panel size on every resize, replacing the
        /// background image.
        /// </summary>
        private void panel_CADLay_SizeChanged(object sender, EventArgs e)
        {
            panel_CADLay.BackgroundImage = lcdData.currentWMF.WMF2Image(panel_CADLay.Size);
        }
        //panel里面的CAD图纸，支持鼠标滚轮放大缩小
        private void panel_CADLay_MouseWheel(object sender, MouseEventArgs e)
        {
            // The background is replaced only when panelCADLayMouseWheel returns true. It receives
            // the cursor position, the panel size and the signed wheel delta.
            if (lcdData.currentWMF.panelCADLayMouseWheel(e.Location, panel_CADLay.Size, e.Delta, out Bitmap _bitmap))
            {
                panel_CADLay.BackgroundImage = _bitmap;
            }
        }
        #endregion

        /// <summary>
        /// 鼠标图形化tool
        /// </summary>
        /// <param name="cursor"></param>
        /// <param name="hotPoint"></param>
        public void SetCursor(Bitmap cursor, Point hotPoint)
        {
            // Builds a transparent bitmap sized 2W - hx by 2H - hy and draws the cursor at offset
            // (W - hx, H - hy), which puts the hot point at pixel (W, H). For example, a 32 by 32
            // image with hot point (4, 4) gives a 60 by 60 bitmap drawn at (28, 28), so the hot
            // point lands on (32, 32).
            int hotPointX = hotPoint.X;
            int hotPointY = hotPoint.Y;
            Bitmap dot = new Bitmap(cursor.Width * 2 - hotPointX, cursor.Height * 2 - hotPointY);
            Graphics dotGraphic = Graphics.FromImage(dot);
            dotGraphic.Clear(Color.FromArgb(0, 0, 0, 0));
            dotGraphic.DrawImage(cursor, cursor.Width - hotPointX, cursor.Height - hotPointY, cursor.Width, cursor.Height);
            // Sets the form's cursor from an icon handle made from the bitmap. The bitmap and its
            // Graphics are disposed right after, once the Cursor has been created from that
            // handle.
            Cursor = new Cursor(dot.GetHicon());
            dotGraphic.Dispose();
            dot.Dispose();
        }
        #endregion
    }
}
