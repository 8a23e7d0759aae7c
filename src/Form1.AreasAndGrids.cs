/*
 * Manages the floor-plan area list and the device and scene grids of the main form. The area list
 * is the table layout tLPanel_Area. It holds one button per area, named with the key lcdData uses
 * for that area, and btn_CreatArea is kept in its last row. Adding or deleting an area goes
 * through a dialog and updates lcdData. The layout is then refreshed, the area indices are
 * renumbered and the grids and button groups are rebuilt from lcdData.currentDeviceAndScene.
 * Editing a grid row opens a property dialog, writes the result into the current device/scene set,
 * saves the current area and rebuilds the grid. The handlers share the static lcdData and its
 * currentKey, which names the selected area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static LCD7Editor.DevicesAndScenes;

namespace LCD7Editor
{
    public partial class Form1 : Form
    {
        #region 平面图区域建立命令
        /// <summary>
        /// 区域建立命令(为新区域创建区域删除右键菜单命令)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItem_Delete_Click(object sender, EventArgs e)
        {
            // The sender is the Delete menu item. Its Owner is the context menu, and the menu's
            // SourceControl is the area button that was right-clicked. Each cast throws if the
            // handler is wired to a different kind of control.
            Button sourceBtn = (Button)((ContextMenuStrip)((ToolStripMenuItem)sender).Owner).SourceControl;
             DialogResult result;

            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                result = Form_MessageBox.Show("确定要删除该区域吗？", "删除区域", Form_MessageBox.CYButtons.OKCancel);
            else
                result = Form_MessageBox.Show("Are you sure that you want to delete this area?"," Delete the area", Form_MessageBox.CYButtons.OKCancel);

            // Only OK deletes anything. Cancel or closing the box leaves the layout and lcdData
            // untouched.
            if (result == DialogResult.OK)
            {
                // The button is removed first so that Controls.Count already reflects the deletion
                // when RowCount is recomputed below.
                tLPanel_Area.Controls.Remove(sourceBtn);

                // The button Name is the key lcdData uses for the area. A match with currentKey
                // means the floor plan on screen belongs to this area, so it is cleared.
                if (lcdData.currentKey == sourceBtn.Name)
                    panel_CADLay.BackgroundImage = null;

                lcdData.deleteArea(sourceBtn.Name);

                // The count includes the create button, which needs a row of its own. For example,
                // 4 area buttons plus the create button give 5 controls; after one delete, 4
                // controls leave RowCount 4.
                tLPanel_Area.RowCount = tLPanel_Area.Controls.Count;
                // The order matters: row styles and the create button row first, then index
                // numbering, then the grids and button groups rebuilt from whatever lcdData now
                // holds as current.
                tLPanel_Area_Refress();
                refressAreaIndex();
                buildDGVdevices();
                buildDGVscenes();
                LoadButtonAndButtonGroup();
            }
        }
        private void btn_CreatArea_Click(object sender, EventArgs e)
        {
            string[] str_name;

            // Controls include the create button, so Count - 1 is the number of existing areas.
            // For example, 3 areas and the button give 4 controls, areaNum 3 and the default name
            // "Area 3". The byte cast keeps only the low 8 bits of the count.
            byte areaNum = (byte)(tLPanel_Area.Controls.Count - 1);

            LCDData.Area_Property areaPro = new LCDData.Area_Property(0);

            // Collects the Text of every child, the create button included, and passes them to the
            // dialog.
            str_name = new string[areaNum + 1];
            for (int i = 0; i < areaNum + 1; i++)
            {
                str_name[i] = tLPanel_Area.Controls[i].Text;
            }

            // Default names in the three languages, all numbered with areaNum. Empty paths mean no
            // background is chosen yet.
            areaPro.AreaText = "Area " + areaNum;
            areaPro.AreaTextSIM= "区域" + areaNum;
            areaPro.AreaTextTRA= "區域" + areaNum;
            areaPro.Path_DXF = string.Empty;
            areaPro.WMFName = string.Empty;

            Form_AddArea f_AddArea = new Form_AddArea(true, areaPro, areaNum, areaNum, str_name);
            if (f_AddArea.ShowDialog() == DialogResult.OK)
            {
                // Button names must be unique keys in the panel and in lcdData. If an earlier
                // delete left "area3" in use, "temp" is appended until the name is free: "area3",
                // then "area3temp", then "area3temptemp".
                var address = "area" + areaNum.ToString();
                while (tLPanel_Area.Controls.ContainsKey(address))
                {
                    address += "temp";
                }

                // RowCount is raised before the add so the new button gets a row instead of
                // pushing the layout into an extra column.
                tLPanel_Area.RowCount = tLPanel_Area.Controls.Count + 1;
                Button btn = CreatButtonForFLPanel(address, f_AddArea.areaPro.AreaText);
                tLPanel_Area.Controls.Add(btn);
                // Places the new button at the position chosen in the dialog. The next line then
                // returns the create button to the last row.
                tLPanel_Area.Controls.SetChildIndex(btn, f_AddArea.itemIndex);
                tLPanel_Area.SetRow(btn_CreatArea, tLPanel_Area.Controls.Count - 1);

                tLPanel_Area_Refress();
                refressAreaIndex();
                // One argument array serves both the direct call and the thread start, so its
                // element order is what addArea reads. The button Name (third element) becomes the
                // area key.
                object[] areaArgs = new object[] { f_AddArea.areaPro.WMFName,
                                        f_AddArea.areaPro.Path_DXF,
                                        btn.Name,
                                        true,
                                        panel_CADLay.Width,
                                        panel_CADLay.Height,
                                        f_AddArea.areaPro.AreaText,
                                        f_AddArea.itemIndex,
                                        f_AddArea.areaPro.AreaTextSIM,
                                        f_AddArea.areaPro.AreaTextTRA ,
                                        f_AddArea.WMFdata};

                // With no background to load, the area is added on the UI thread. If changeArea
                // then selects it, the button is highlighted and the plan and grids are shown at
                // once.
                if (!f_AddArea.LoadBackgroud)
                {
                    lcdData.addArea(areaArgs);
                    if (lcdData.changeArea(btn.Name))
                    {
                        SetAreaButtonSelectColor(btn.Name);
                        // A new Bitmap is made from btCAD, so the panel gets its own image object.
                        // A null btCAD leaves the panel empty.
                        panel_CADLay.BackgroundImage = lcdData.treeArea[lcdData.currentKey].WMFmes.btCAD==null? null:new Bitmap(lcdData.treeArea[lcdData.currentKey].WMFmes.btCAD);
                        buildDGVdevices();
                        buildDGVscenes();
                        LoadButtonAndButtonGroup();
                    }
                }
                else
                {
                    // When a background must be loaded, addArea runs on a new thread with the same
                    // arguments. Nothing on screen is updated here. The thread is registered in
                    // treeThread under the button Name, and any older entry for that key is
                    // removed first because Dictionary.Add throws on a duplicate key.
                    Thread th__addArea = new Thread(new ParameterizedThreadStart(lcdData.addArea));
                    if (lcdData.treeThread.ContainsKey(btn.Name))
                        lcdData.treeThread.Remove(btn.Name);
                    lcdData.treeThread.Add(btn.Name, th__addArea);
                    lcdData.treeThread[btn.Name].Start(areaArgs);
                }
            }
        }
        private void tLPanel_Area_SizeChanged(object sender, EventArgs e)
        {
            // Switching AutoScroll off and on again makes the panel re-evaluate its scrollbars for
            // the new size.
            tLPanel_Area.AutoScroll = false;
            tLPanel_Area.AutoScroll = true;
        }
        private void tLPanel_Area_Refress()
        {

            // Matches the RowStyles count to RowCount, adding at the end or removing from the
            // front. Every style is then reset to a fixed 36 px, so it does not matter which ones
            // were removed.
            while (tLPanel_Area.RowStyles.Count < tLPanel_Area.RowCount)
                tLPanel_Area.RowStyles.Add(new RowStyle());
            while (tLPanel_Area.RowStyles.Count > tLPanel_Area.RowCount)
                tLPanel_Area.RowStyles.RemoveAt(0);
            for (int i = 0; i < tLPanel_Area.RowStyles.Count; i++)
                tLPanel_Area.RowStyles[i] = new RowStyle(SizeType.Absolute, 36);

            //上面会改变创建区域按钮的顺序，要让他在最下面
            tLPanel_Area.SetRow(btn_CreatArea, tLPanel_Area.Controls.Count - 1);
            // Undocking, growing the height by one pixel and docking to Fill again forces a full
            // layout pass. Fill then restores the real size.
            tLPanel_Area.Dock = DockStyle.None;
            tLPanel_Area.Height = tLPanel_Area.Height + 1;
            tLPanel_Area.Dock = DockStyle.Fill;
        }
        #endregion
        /// <summary>
        /// Encodes the bitmap as PNG into memory and returns the bytes. Save leaves the stream
        /// position at the end, so it is rewound before the whole length is read back.
        /// </summary>
        public static byte[] Bitmap2Byte(Bitmap bitmap)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                var data = new byte[stream.Length];
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(data, 0, Convert.ToInt32(stream.Length));
                return data;
            }
        }

        #region 设备和场景表格

        /// <summary>
        /// Builds the device grid columns by hand. The column Names are the keys that
        /// buildDGVdevices uses in Cells[...], and the header texts come from DevicesAndScenes. The
        /// grid stays disabled while its columns are replaced.
        /// </summary>
        private void initalDGVdevices()
        {
            dGView_Devices.Enabled = false;
            dGView_Devices.Columns.Clear();
            dGView_Devices.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dGView_Devices.Columns.Add("序号", DevicesAndScenes.TableIndexColumnNameHeadText);
            dGView_Devices.Columns["序号"].Width = 50;
            dGView_Devices.Columns["序号"].ValueType = typeof(byte);
            dGView_Devices.Columns.Add("外文名", DevicesAndScenes.TableNameColumnNameHeadText);
            dGView_Devices.Columns["外文名"].ValueType = typeof(string);
            dGView_Devices.Columns.Add("简体中文名", DevicesAndScenes.TableNameSIMColumnNameHeadText);
            dGView_Devices.Columns["简体中文名"].ValueType = typeof(string);
            dGView_Devices.Columns.Add("繁体中文名", DevicesAndScenes.TableNameTRAColumnNameHeadText);
            dGView_Devices.Columns["繁体中文名"].ValueType = typeof(string);
            dGView_Devices.Columns.Add("设备类型", DevicesAndScenes.TableDeviceTypeColumnNameHeadText);
            dGView_Devices.Columns["设备类型"].ValueType = typeof(string);

            // The false argument makes the column hold Image values rather than Icon values, which
            // fits the Bitmap that GetIcon returns.
            DataGridViewImageColumn dataGridViewImageColumn = new DataGridViewImageColumn(false);
            dataGridViewImageColumn.Name = "图标";
            dataGridViewImageColumn.HeaderText = DevicesAndScenes.TableIconColumnNameHeadText;
            dGView_Devices.Columns.Add(dataGridViewImageColumn);
            dGView_Devices.Columns.Add("图标底色", DevicesAndScenes.TableIconColorColumnNameHeadText);
            dGView_Devices.Columns["图标底色"].ValueType = typeof(string);

            dGView_Devices.Columns.Add("网关", DevicesAndScenes.TableGateWayColumnNameHeadText);
            dGView_Devices.Columns["网关"].Width = 80;
            dGView_Devices.Columns["网关"].ValueType = typeof(string);

            dGView_Devices.Columns.Add("地址类型", DevicesAndScenes.TableTargetTypeColumnNameHeadText);
            dGView_Devices.Columns["地址类型"].Width = 60;
            dGView_Devices.Columns["地址类型"].ValueType = typeof(string);

            dGView_Devices.Columns.Add("地址", DevicesAndScenes.TableTargetIndexColumnNameHeadText);
            dGView_Devices.Columns["地址"].Width = 50;
            dGView_Devices.Columns["地址"].ValueType = typeof(string);

            // Sorting is disabled because row position equals list position. The double-click
            // handlers index deviceList with the row number, and a sorted view would open the
            // wrong item.
            for (int i = 0; i < dGView_Devices.ColumnCount; i++)
            {
                dGView_Devices.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dGView_Devices.Enabled = true;
        }
        /// <summary>
        /// Same column layout and key names as the device grid, with three scene-type columns in
        /// place of the device-type column and no ValueType set.
        /// </summary>
        private void initalDGVscenes()
        {
            dGView_Scenes.Enabled = false;
            dGView_Scenes.Columns.Clear();
            dGView_Scenes.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dGView_Scenes.Columns.Add("序号", DevicesAndScenes.TableIndexColumnNameHeadText);
            dGView_Scenes.Columns["序号"].Width = 50;
            dGView_Scenes.Columns.Add("外文名", DevicesAndScenes.TableNameColumnNameHeadText);
            dGView_Scenes.Columns.Add("简体中文名", DevicesAndScenes.TableNameSIMColumnNameHeadText);
            dGView_Scenes.Columns.Add("繁体中文名", DevicesAndScenes.TableNameTRAColumnNameHeadText);

            dGView_Scenes.Columns.Add("场景可调节类型", DevicesAndScenes.TableSceneAdjustableTypeColumnNameHeadText);
            dGView_Scenes.Columns.Add("场景类型", DevicesAndScenes.TableSceneTypeColumnNameHeadText);
            dGView_Scenes.Columns.Add("场景号", DevicesAndScenes.TableSceneTypeValueColumnNameHeadText);

            DataGridViewImageColumn dataGridViewImageColumn = new DataGridViewImageColumn(false);
            dataGridViewImageColumn.Name = "图标";
            dataGridViewImageColumn.HeaderText = DevicesAndScenes.TableIconColumnNameHeadText;
            dGView_Scenes.Columns.Add(dataGridViewImageColumn);
            dGView_Scenes.Columns.Add("图标底色", DevicesAndScenes.TableIconColorColumnNameHeadText);

            dGView_Scenes.Columns.Add("网关", DevicesAndScenes.TableGateWayColumnNameHeadText);
            dGView_Scenes.Columns["网关"].Width = 80;

            dGView_Scenes.Columns.Add("地址类型", DevicesAndScenes.TableTargetTypeColumnNameHeadText);
            dGView_Scenes.Columns["地址类型"].Width = 60;

            dGView_Scenes.Columns.Add("地址", DevicesAndScenes.TableTargetIndexColumnNameHeadText);
            dGView_Scenes.Columns["地址"].Width = 50;

            for (int i = 0; i < dGView_Scenes.ColumnCount; i++)
            {
                dGView_Scenes.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;//给出不可排序标志
            }

            dGView_Scenes.Enabled = true;
        }

        /// <summary>
        /// Rebuilds every device row from currentDeviceAndScene. One blank row is added first, and
        /// each device is inserted before it at index i, so the blank row ends up last. For
        /// example, 2 devices give rows 0 and 1 with data and an empty row 2. The double-click
        /// handler treats that last row as "add new".
        /// </summary>
        private void buildDGVdevices()
        {
            dGView_Devices.Enabled = false;
            dGView_Devices.Rows.Clear();
            dGView_Devices.Rows.Add();
            for (int i = 0; i < lcdData.currentDeviceAndScene.deviceList.Count; i++)
            {
                dGView_Devices.Rows.Insert(i, 1);
                dGView_Devices.Rows[i].Cells["序号"].Value = lcdData.currentDeviceAndScene.deviceList[i].index;
                dGView_Devices.Rows[i].Cells["外文名"].Value = lcdData.currentDeviceAndScene.deviceList[i].deviceName;
                dGView_Devices.Rows[i].Cells["简体中文名"].Value = lcdData.currentDeviceAndScene.deviceList[i].deviceNameSIM;
                dGView_Devices.Rows[i].Cells["繁体中文名"].Value = lcdData.currentDeviceAndScene.deviceList[i].deviceNameTRA;                
                // iconColor must hold a value for every device, because .Value on an empty
                // nullable throws. The same colour is used for the icon background and the colour
                // text.
                dGView_Devices.Rows[i].Cells["图标"].Value = GetIcon(lcdData.currentDeviceAndScene.deviceList[i].iconStream, lcdData.currentDeviceAndScene.deviceList[i].iconColor.Value);
                dGView_Devices.Rows[i].Cells["图标底色"].Value = TableColorFormat(lcdData.currentDeviceAndScene.deviceList[i].iconColor.Value);
                dGView_Devices.Rows[i].Cells["网关"].Value = GetGatewayTableText(lcdData.currentDeviceAndScene.deviceList[i].gateWay);
                dGView_Devices.Rows[i].Cells["地址"].Value = GetTargetIndexTableText(lcdData.currentDeviceAndScene.deviceList[i].targetType, lcdData.currentDeviceAndScene.deviceList[i].targetIndex);
                // The language picks the dictionary that turns enum values into display text. Each
                // dictionary must contain every type present in the list, or the indexer throws.
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                {
                    dGView_Devices.Rows[i].Cells["设备类型"].Value = deviceTypeName_Enum2UIChinese[lcdData.currentDeviceAndScene.deviceList[i].deviceType];
                    dGView_Devices.Rows[i].Cells["地址类型"].Value = TargetTypeName_Enum2UIChinese[lcdData.currentDeviceAndScene.deviceList[i].targetType];
                }
                else
                {
                    dGView_Devices.Rows[i].Cells["设备类型"].Value = deviceTypeName_Enum2UIEnglish[lcdData.currentDeviceAndScene.deviceList[i].deviceType];
                    dGView_Devices.Rows[i].Cells["地址类型"].Value = TargetTypeName_Enum2UIEnglish[lcdData.currentDeviceAndScene.deviceList[i].targetType];
                }              
            }         
            dGView_Devices.Enabled = true;
        }
        /// <summary>
        /// Same approach as buildDGVdevices: a trailing blank row, then one inserted row per scene
        /// in list order, with the blank row serving as "add new".
        /// </summary>
        private void buildDGVscenes()
        {           
            dGView_Scenes.Enabled = false;
            dGView_Scenes.Rows.Clear();
            dGView_Scenes.Rows.Add();
            for (int i = 0; i < lcdData.currentDeviceAndScene.sceneList.Count; i++)
            {
                dGView_Scenes.Rows.Insert(i, 1);
                dGView_Scenes.Rows[i].Cells["序号"].Value = lcdData.currentDeviceAndScene.sceneList[i].index;
                dGView_Scenes.Rows[i].Cells["外文名"].Value = lcdData.currentDeviceAndScene.sceneList[i].sceneName;
                dGView_Scenes.Rows[i].Cells["简体中文名"].Value = lcdData.currentDeviceAndScene.sceneList[i].sceneNameSIM;
                dGView_Scenes.Rows[i].Cells["繁体中文名"].Value = lcdData.currentDeviceAndScene.sceneList[i].sceneNameTRA;              
                // The scene number is shown only for DALIScene and Level types; all other types
                // show "NA".
                dGView_Scenes.Rows[i].Cells["场景号"].Value = GetSceneTypeValue(lcdData.currentDeviceAndScene.sceneList[i].sceneType, lcdData.currentDeviceAndScene.sceneList[i].sceneTypeValue);
                dGView_Scenes.Rows[i].Cells["图标"].Value = GetIcon(lcdData.currentDeviceAndScene.sceneList[i].iconStream, lcdData.currentDeviceAndScene.sceneList[i].iconColor.Value);
                dGView_Scenes.Rows[i].Cells["图标底色"].Value = TableColorFormat(lcdData.currentDeviceAndScene.sceneList[i].iconColor.Value);
                dGView_Scenes.Rows[i].Cells["网关"].Value = GetGatewayTableText(lcdData.currentDeviceAndScene.sceneList[i].gateWay);
                dGView_Scenes.Rows[i].Cells["地址"].Value = GetTargetIndexTableText(lcdData.currentDeviceAndScene.sceneList[i].targetType, lcdData.currentDeviceAndScene.sceneList[i].targetIndex);
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                {                
                dGView_Scenes.Rows[i].Cells["场景可调节类型"].Value = sceneAdjustableTypeName_Enum2UIChinese[lcdData.currentDeviceAndScene.sceneList[i].sceneAdjustableType];                
                dGView_Scenes.Rows[i].Cells["场景类型"].Value = sceneTypeName_Enum2UIChinese[lcdData.currentDeviceAndScene.sceneList[i].sceneType];                
                dGView_Scenes.Rows[i].Cells["地址类型"].Value = TargetTypeName_Enum2UIChinese[lcdData.currentDeviceAndScene.sceneList[i].targetType];
                }
                else
                {
                    dGView_Scenes.Rows[i].Cells["场景可调节类型"].Value = sceneAdjustableTypeName_Enum2UIEnglish[lcdData.currentDeviceAndScene.sceneList[i].sceneAdjustableType];
                    dGView_Scenes.Rows[i].Cells["场景类型"].Value = sceneTypeName_Enum2UIEnglish[lcdData.currentDeviceAndScene.sceneList[i].sceneType];
                    dGView_Scenes.Rows[i].Cells["地址类型"].Value = TargetTypeName_Enum2UIEnglish[lcdData.currentDeviceAndScene.sceneList[i].targetType];
                }
            }          
            dGView_Scenes.Enabled = true;
        }
        private Bitmap GetIcon(byte[] iconStream,Color backColor)
        {
            // An absent or empty icon gives a null cell value, so the cell shows no image.
            if (iconStream == null || iconStream.Length == 0)
                return null;
            else
            {
                MemoryStream ms = new MemoryStream(iconStream);
                Bitmap tempB = new Bitmap(ms);

                int tempHeight = 50;
                // Scales to a height of 50 px while keeping the aspect ratio, using integer
                // division. For example, a 100x200 image becomes 25x50. The using blocks dispose
                // the stream and the decoded original once the scaled copy exists, and tempB then
                // refers to the copy.
                using (ms) using (Bitmap decoded = tempB) tempB = new Bitmap(decoded, new Size(decoded.Width * tempHeight / decoded.Height, tempHeight));

                Bitmap iconImage = new Bitmap(tempB.Width, tempB.Height);

                // Fills the background colour first and then draws the icon over it, so
                // transparent parts of the icon show the colour.
                Graphics iconGraphics = Graphics.FromImage(iconImage);
                iconGraphics.Clear(backColor);
                iconGraphics.DrawImage(tempB, 0, 0);

                iconGraphics.Save();

                // Only iconImage survives. The grid cell it is assigned to holds the only
                // reference.
                tempB.Dispose();
                iconGraphics.Dispose();
               
                return iconImage;
            }
        }
        private string TableColorFormat(Color Par)
        {
            string s;
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                s = "透明度：";
            else
                s = "Transparency ：";
           
            // Converts alpha into a 0 to 100 transparency percentage, truncated: A=255 gives 0,
            // A=0 gives 100, and A=128 gives 127/2.55 = 49.8, which becomes 49. R, G and B follow
            // on their own lines.
            s += ((int)((255 - Par.A) / 2.55)).ToString() + Environment.NewLine;
            s += "     R：" + Par.R + Environment.NewLine;
            s += "     G：" + Par.G + Environment.NewLine;
            s += "     B：" + Par.B + Environment.NewLine;
            return s;
        }

        /// <summary>
        /// 获取网关index列表以"index-name"格式文本表示
        /// </summary>
        /// <param name="gateWay">网关index列表</param>
        /// <returns></returns>
        internal static string GetGatewayTableText(int[] gateWay)
        {
            // Looks up each index in Class_Gateway.gateway, and indices not found there are
            // skipped. Each match adds one line ending in a newline, so [1, 5] with only 1 known
            // yields a single "1-name" line. An empty array gives an empty string, and a null
            // array throws on .Length.
            string gateWayText = string.Empty;
            for (int i=0;i< gateWay.Length; i++)
            {
                if (Class_Gateway.gateway.ContainsKey(gateWay[i]))
                {
                    gateWayText +=Class_Gateway.gateway[gateWay[i]].index + "-" + Class_Gateway.gateway[gateWay[i]].name + Environment.NewLine;
                }    
            }
            return gateWayText;
        }

        private string GetTargetIndexTableText(DevicesAndScenes.TARGET_TYPE targetType, byte targetIndex)
        {
            // ADDRESS and GROUP both show two zero-padded digits, so 7 becomes "07" and 12 stays
            // "12". Any other target type shows "NA".
            switch (targetType)
            {
                case DevicesAndScenes.TARGET_TYPE.ADDRESS:
                    return targetIndex.ToString("D2");                   
                case DevicesAndScenes.TARGET_TYPE.GROUP:
                    return targetIndex.ToString("D2");
                default:
                    return "NA";
            }
        }

        /// <summary>
        /// Only DALIScene and Level have a scene value to show, printed as a plain decimal; other
        /// types show "NA".
        /// </summary>
        private string GetSceneTypeValue(SCENE_TYPE type, byte sceneValue)
        {
            switch (type)
            {
                case DevicesAndScenes.SCENE_TYPE.DALIScene:
                    return sceneValue.ToString();
                case DevicesAndScenes.SCENE_TYPE.Level:
                    return sceneValue.ToString();
                default:
                    return "NA";
            }
        }
        #endregion

        /// <summary>
        /// Static, so it is shared by every Form1 instance. Every handler here dereferences it, so
        /// it must be assigned before any of them runs.
        /// </summary>
        private static LCDData lcdData = null;
        /// <summary>
        /// Binds both grids to the DataTables of the current device/scene set instead of filling
        /// rows by hand. DataSource is cleared first because a data-bound grid does not allow
        /// Rows.Clear. AutoGenerateColumns then creates one column per table column.
        /// </summary>
        private void initial7LCD()
        {           
            dGView_Devices.Enabled = false;
            dGView_Scenes.Enabled = false;

            dGView_Devices.DataSource = null;
            dGView_Scenes.DataSource = null;
            dGView_Devices.AutoGenerateColumns = true;
            dGView_Scenes.AutoGenerateColumns = true;
            dGView_Devices.Rows.Clear();
            dGView_Scenes.Rows.Clear();
            dGView_Devices.Columns.Clear();
            dGView_Scenes.Columns.Clear();
            dGView_Devices.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dGView_Scenes.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            //class中的table绑定，当建立新数据，数据更新时，界面自动更新
            dGView_Devices.DataSource = lcdData.currentDeviceAndScene.dataTables.Tables["Devices"];
            dGView_Scenes.DataSource = lcdData.currentDeviceAndScene.dataTables.Tables["Scenes"];

            for (int i=0;i<dGView_Devices.ColumnCount;i++)
            {
                dGView_Devices.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            for (int i = 0; i < dGView_Scenes.ColumnCount; i++)
            {
                dGView_Scenes.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }


            // The width settings assume the bound tables have columns named 序号, 地址, 地址类型 and 网关.
            // The ColumnCount check only covers the case of a table with no columns.
            if (dGView_Devices.ColumnCount > 0)
            {
                dGView_Devices.Columns["序号"].Width = 40;
                dGView_Devices.Columns["地址"].Width = 50;
                dGView_Devices.Columns["地址类型"].Width = 60;
                dGView_Devices.Columns["网关"].Width = 80;
            }
            if (dGView_Scenes.ColumnCount > 0)
            {
                dGView_Scenes.Columns["序号"].Width = 40;
                dGView_Scenes.Columns["地址"].Width = 50;
                dGView_Scenes.Columns["地址类型"].Width = 60;
                dGView_Scenes.Columns["网关"].Width = 80;
            }
            dGView_Scenes.Refresh();
            dGView_Devices.Refresh();
            dGView_Devices.Enabled = true;
            dGView_Scenes.Enabled = true;
        }

        /// <summary>
        /// 双击表格编辑表格内容
        /// </summary>
        /// <param name="eRowIndex">双击所选行编号</param>
        private void dGView_Devices_CellDoubleClick(int eRowIndex)
        {
            // A blank currentKey means no area is selected, so there is no device list to edit and
            // only a message is shown.
            if (string.IsNullOrWhiteSpace(lcdData.currentKey))
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("请先选择一个区域。");
                else
                    Form_MessageBox.Show("Please select a region first");
                   
            }
            else
            {
                Form_DeviceProperty f;
                // An index past the last device is the trailing blank row, which adds a new
                // device. Its default index is Count, which appends it, and the dialog receives
                // Count + 1, the list size once the new device is in. For example, with 3 devices,
                // double-clicking row 3 proposes index 3 and passes 4.
                if (eRowIndex > lcdData.currentDeviceAndScene.deviceList.Count-1)
                {
                    DEVICE addDevice = new DEVICE(DEVICE_TYPE.NONE);
                    addDevice.index = lcdData.currentDeviceAndScene.deviceList.Count;
                    f = new Form_DeviceProperty(addDevice, lcdData.currentDeviceAndScene.deviceList.Count+1);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // Inserts at whatever index the dialog returned, saves the area, rebuilds
                        // the grid and selects the new device's row.
                        lcdData.currentDeviceAndScene.InsertDevice(f.device.index, f.device);
                        lcdData.saveCurrentArea();
                        buildDGVdevices();
                        dGView_Devices.CurrentCell = dGView_Devices.Rows[f.device.index].Cells[0];
                    }
                }
                else
                {
                    // A row index of -1 is the column header, which is ignored.
                    if (eRowIndex > -1)
                    {
                        f = new Form_DeviceProperty(lcdData.currentDeviceAndScene.deviceList[eRowIndex], lcdData.currentDeviceAndScene.deviceList.Count);
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            // The dialog may change the index to move the item. The edited data is
                            // first written back at its old row (eRowIndex) and then moved to the
                            // new position newIndex, so the grid selection follows the item there.
                            int newIndex = f.device.index;
                            f.device.index = eRowIndex;
                            lcdData.currentDeviceAndScene.ChangeDevice(f.device);
                            lcdData.currentDeviceAndScene.MoveDeviceItem(eRowIndex, newIndex);// 从后往前排序                        
                            lcdData.saveCurrentArea();
                            buildDGVdevices();
                            // The row at newIndex holds the moved device after the rebuild,
                            // because the grid rows follow deviceList order.
                            dGView_Devices.CurrentCell = dGView_Devices.Rows[newIndex].Cells[0];
                        }
                    }
                }
            }
        }
        private void dGView_Scenes_CellDoubleClick(int eRowIndex)
        {
            // Same flow as the device handler: no selected area only shows a message; the blank
            // row adds a scene; an existing row is edited and then moved.
            if (string.IsNullOrWhiteSpace(lcdData.currentKey))
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("请先选择一个区域。");
                else
                    Form_MessageBox.Show("Please select a region first");
            }
            else
            {
                Form_SceneProperty f;
                if (eRowIndex > lcdData.currentDeviceAndScene.sceneList.Count-1)
                {
                    // The new scene's default index is Count, which appends it after the existing
                    // scenes. The dialog receives Count + 1.
                    SCENE addScene = new SCENE(0);
                    addScene.index = lcdData.currentDeviceAndScene.sceneList.Count;
                    f = new Form_SceneProperty(addScene, lcdData.currentDeviceAndScene.sceneList.Count + 1);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                       lcdData.currentDeviceAndScene.InsertScene(f.scene.index, f.scene);
                        lcdData.saveCurrentArea();
                        buildDGVscenes();
                        dGView_Scenes.CurrentCell = dGView_Scenes.Rows[f.scene.index].Cells[0];
                    }
                }
                else
                {
                    if (eRowIndex > -1)
                    {
                        f = new Form_SceneProperty(lcdData.currentDeviceAndScene.sceneList[eRowIndex], lcdData.currentDeviceAndScene.sceneList.Count);
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            // Same order as for devices: write back at the old row, then move to
                            // the chosen index newIndex and select it there.
                            int newIndex = f.scene.index;
                            f.scene.index = eRowIndex;
                            lcdData.currentDeviceAndScene.ChangeScene(f.scene);
                            lcdData.currentDeviceAndScene.MoveSceneItem(eRowIndex,newIndex);// 从后往前排序
                            lcdData.saveCurrentArea();
                            buildDGVscenes();
                            // Selects the scene at its new position; the rebuilt rows follow
                            // sceneList order.
                            dGView_Scenes.CurrentCell = dGView_Scenes.Rows[newIndex].Cells[0];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The context menu Tag must hold a boxed int row index, or the unboxing cast throws. The
        /// handler opens the same editor as a double-click for the active tab, then rebuilds the
        /// grid and selects the row at the Tag index.
        /// </summary>
        private void tSMenuItem_editor_Click(object sender, EventArgs e)
        {
            if (tCon_DeviceAndScene.SelectedTab == tCon_DeviceAndScene.TabPages["tPage_Device"] )
            {
                dGView_Devices_CellDoubleClick((int)cMenuS_DGV.Tag);
                buildDGVdevices();
                dGView_Devices.CurrentCell = dGView_Devices.Rows[(int)cMenuS_DGV.Tag].Cells[0];
            }
            else if(tCon_DeviceAndScene.SelectedTab == tCon_DeviceAndScene.TabPages["tPage_Scene"]) 
            {
                dGView_Scenes_CellDoubleClick((int)cMenuS_DGV.Tag);
                buildDGVscenes();
                dGView_Scenes.CurrentCell = dGView_Scenes.Rows[(int)cMenuS_DGV.Tag].Cells[0];
            }
        }
    }//public partial class Form1 : Form
}//namespace LCD7Editor
