/*
 * Handles the menus and grid events of the main editor form: batch edits and deletes on the
 * current area's device and scene lists, syncing the device grid selection with the CAD drawing,
 * saving and exporting the project, sending it to an LCD7 panel or reading it back through
 * Form_Connet, and opening the gateway, demo, about and language commands. All handlers work on
 * the shared static lcdData, whose currentDeviceAndScene holds the lists the two grids show. After
 * changing a list, a handler rebuilds its grid through buildDGVdevices or buildDGVscenes. The
 * right-click handlers store the clicked row in cMenuS_DGV.Tag for the delete handler, and the
 * selected tab decides which list a menu command acts on. The export paths copy
 * Class_Gateway.gateway into lcdData.gateway before building the JSON, while a project read from
 * the panel replaces lcdData and reloads the gateways from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace LCD7Editor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Applies a batch edit from Form_Update to the list on the selected tab. Each change flag
        /// the dialog sets enables one pass over the list, and each pass copies only the fields it
        /// owns. A field group whose flag is off keeps its old values even if the dialog's copy
        /// differs. The grid is rebuilt only when some item really differed.
        /// </summary>
        private void tSMenuItem_update_Click(object sender, EventArgs e)
        {
            bool change = false;

            // Without a current area key there is no area whose lists could be edited, so only a
            // prompt is shown and nothing else runs.
            if (string.IsNullOrWhiteSpace(lcdData.currentKey))
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("请先选择一个区域。");
                else
                    Form_MessageBox.Show("Please select a region first");
            }
            else if (tCon_DeviceAndScene.SelectedTab == tCon_DeviceAndScene.TabPages["tPage_Device"])
            {
                // The dialog gets a new list holding the same items, so it cannot add or remove
                // entries of the area's list through it. Changes come back only through the
                // field-by-field passes below.
                var tempDeviceList = new List<DevicesAndScenes.DEVICE>( lcdData.currentDeviceAndScene.deviceList);
                Form_Update fUpdate = new Form_Update(tempDeviceList);
                if(fUpdate.ShowDialog() == DialogResult.OK)
                {
                    // Cleared again so that a dialog closed with OK, but with no differing field
                    // in any enabled pass, leaves the grid untouched.
                    change = false;
                    if(fUpdate.changeAddress)
                    {
                        // The dialog's version of each item is looked up by the item's own index
                        // field, not by the loop position. Every item's index must therefore exist
                        // in itemDevice.
                        for(int loop = 0; loop < lcdData.currentDeviceAndScene.deviceList.Count; loop++)
                        {
                            var tempItem = lcdData.currentDeviceAndScene.deviceList[loop];
                            // Target type and target index are compared and copied as a pair, so
                            // an item that differs in either part takes both values from the
                            // dialog.
                            if(
                                tempItem.targetType != fUpdate.itemDevice[tempItem.index].targetType ||
                                tempItem.targetIndex != fUpdate.itemDevice[tempItem.index].targetIndex
                                )
                            {
                                tempItem.targetType = fUpdate.itemDevice[tempItem.index].targetType;
                                tempItem.targetIndex = fUpdate.itemDevice[tempItem.index].targetIndex;
                                // The edited copy is written back into the list slot. If DEVICE is
                                // a value type, the assignments to tempItem alone would not reach
                                // the list.
                                lcdData.currentDeviceAndScene.deviceList[loop] = tempItem;
                                change = true;
                            }
                        }
                    }
                    // The device type pass exists only in the device branch. The scene branch has
                    // no matching flag.
                    if(fUpdate.changeDeviceType)
                    {
                        for(int loop = 0; loop < lcdData.currentDeviceAndScene.deviceList.Count; loop++)
                        {
                            var tempItem = lcdData.currentDeviceAndScene.deviceList[loop];
                            if (
                                tempItem.deviceType != fUpdate.itemDevice[tempItem.index].deviceType
                                )
                            {
                                tempItem.deviceType = fUpdate.itemDevice[tempItem.index].deviceType;
                                lcdData.currentDeviceAndScene.deviceList[loop] = tempItem;
                                change = true;
                            }
                        }
                    }
                    // The gateway is compared and replaced as one value; gateWay is not merged
                    // with the item's existing value.
                    if(fUpdate.changeGateway)
                    {
                        for (int loop = 0; loop < lcdData.currentDeviceAndScene.deviceList.Count; loop++)
                        {
                            var tempItem = lcdData.currentDeviceAndScene.deviceList[loop];
                            if (
                                tempItem.gateWay != fUpdate.itemDevice[tempItem.index].gateWay
                                )
                            {
                                tempItem.gateWay = fUpdate.itemDevice[tempItem.index].gateWay;
                                lcdData.currentDeviceAndScene.deviceList[loop] = tempItem;
                                change = true;
                            }
                        }
                    }
                    // The icon colour counts as changed when its name list, selected item or value
                    // differs. In that case the whole iconColor is taken from the dialog, not just
                    // the differing part.
                    if(fUpdate.changeIconBackgroud)
                    {
                        for(int loop = 0; loop < lcdData.currentDeviceAndScene.deviceList.Count; loop++)
                        {
                            var tempItem = lcdData.currentDeviceAndScene.deviceList[loop];
                            if (
                                tempItem.iconColor.NameList != fUpdate.itemDevice[tempItem.index].iconColor.NameList ||
                                tempItem.iconColor.SelectedColorItem != fUpdate.itemDevice[tempItem.index].iconColor.SelectedColorItem ||
                                tempItem.iconColor.Value != fUpdate.itemDevice[tempItem.index].iconColor.Value
                                )
                            {
                                tempItem.iconColor = fUpdate.itemDevice[tempItem.index].iconColor;
                                lcdData.currentDeviceAndScene.deviceList[loop] = tempItem;
                                change = true;
                            }
                        }
                    }
                }
                // A cancelled dialog or an OK without differences leaves change false, so the
                // device grid is not rebuilt.
                if (change)
                {
                    buildDGVdevices();
                }
            }
            else if (tCon_DeviceAndScene.SelectedTab == tCon_DeviceAndScene.TabPages["tPage_Scene"])
            {
                // The scene branch follows the same pattern using itemScene. It adds passes for
                // the adjustable type and for the scene type, and it has no device-type pass.
                var tempSceneList = new List<DevicesAndScenes.SCENE>( lcdData.currentDeviceAndScene.sceneList);
                Form_Update fUpdate = new Form_Update(tempSceneList);
                if (fUpdate.ShowDialog() == DialogResult.OK)
                {
                    change = false;
                    if (fUpdate.changeAddress)
                    {
                        for (int loop = 0; loop < lcdData.currentDeviceAndScene.sceneList.Count; loop++)
                        {
                            var tempItem = lcdData.currentDeviceAndScene.sceneList[loop];
                            if (
                                tempItem.targetType != fUpdate.itemScene[tempItem.index].targetType ||
                                tempItem.targetIndex != fUpdate.itemScene[tempItem.index].targetIndex
                                )
                            {
                                tempItem.targetType = fUpdate.itemScene[tempItem.index].targetType;
                                tempItem.targetIndex = fUpdate.itemScene[tempItem.index].targetIndex;
                                lcdData.currentDeviceAndScene.sceneList[loop] = tempItem;
                                change = true;
                            }
                        }
                    }
                    if (fUpdate.changeGateway)
                    {
                        for (int loop = 0; loop < lcdData.currentDeviceAndScene.sceneList.Count; loop++)
                        {
                            var tempItem = lcdData.currentDeviceAndScene.sceneList[loop];
                            if (
                                tempItem.gateWay != fUpdate.itemScene[tempItem.index].gateWay
                                )
                            {
                                tempItem.gateWay = fUpdate.itemScene[tempItem.index].gateWay;
                                lcdData.currentDeviceAndScene.sceneList[loop] = tempItem;
                                change = true;
                            }
                        }
                    }
                    if (fUpdate.changeIconBackgroud)
                    {
                        for (int loop = 0; loop < lcdData.currentDeviceAndScene.sceneList.Count; loop++)
                        {
                            var tempItem = lcdData.currentDeviceAndScene.sceneList[loop];
                            if (
                                tempItem.iconColor.NameList != fUpdate.itemScene[tempItem.index].iconColor.NameList ||
                                tempItem.iconColor.SelectedColorItem != fUpdate.itemScene[tempItem.index].iconColor.SelectedColorItem ||
                                tempItem.iconColor.Value != fUpdate.itemScene[tempItem.index].iconColor.Value
                                )
                            {
                                tempItem.iconColor = fUpdate.itemScene[tempItem.index].iconColor;
                                lcdData.currentDeviceAndScene.sceneList[loop] = tempItem;
                                change = true;
                            }
                        }
                    }
                    // sceneAdjustableType is compared and copied by itself, independent of the
                    // scene type pass below.
                    if (fUpdate.changeSceneAdjust)
                    {
                        for (int loop = 0; loop < lcdData.currentDeviceAndScene.sceneList.Count; loop++)
                        {
                            var tempItem = lcdData.currentDeviceAndScene.sceneList[loop];
                            if (
                                tempItem.sceneAdjustableType != fUpdate.itemScene[tempItem.index].sceneAdjustableType
                                )
                            {
                                tempItem.sceneAdjustableType = fUpdate.itemScene[tempItem.index].sceneAdjustableType;
                                lcdData.currentDeviceAndScene.sceneList[loop] = tempItem;
                                change = true;
                            }
                        }
                    }
                    // sceneType and sceneTypeValue are copied together whenever either one
                    // differs, so the value taken from the dialog always comes with the type it
                    // was set for.
                    if (fUpdate.changeSceneType)
                    {
                        for (int loop = 0; loop < lcdData.currentDeviceAndScene.sceneList.Count; loop++)
                        {
                            var tempItem = lcdData.currentDeviceAndScene.sceneList[loop];
                            if (
                                tempItem.sceneType != fUpdate.itemScene[tempItem.index].sceneType ||
                                tempItem.sceneTypeValue != fUpdate.itemScene[tempItem.index].sceneTypeValue
                                )
                            {
                                tempItem.sceneType = fUpdate.itemScene[tempItem.index].sceneType;
                                tempItem.sceneTypeValue = fUpdate.itemScene[tempItem.index].sceneTypeValue;
                                lcdData.currentDeviceAndScene.sceneList[loop] = tempItem;
                                change = true;
                            }
                        }
                    }
                }
                // The scene grid is rebuilt only when at least one pass changed an item.
                if (change)
                {
                    buildDGVscenes();
                }
            }
        }

        /// <summary>
        /// Deletes the item at the row index that the right-click handlers stored in
        /// cMenuS_DGV.Tag. The list is chosen by the selected tab, not by the grid that was
        /// clicked. The row index is used directly as the list position, so grid rows must be in
        /// list order. The Tag is set only by a right-click on a data cell, so the menu must have
        /// been opened that way.
        /// </summary>
        private void tSMenuItem_delete_Click(object sender, EventArgs e)
        {
            if (tCon_DeviceAndScene.SelectedTab == tCon_DeviceAndScene.TabPages["tPage_Device"])
            {
                lcdData.currentDeviceAndScene.DeleteDevice(lcdData.currentDeviceAndScene.deviceList[(int)cMenuS_DGV.Tag]);
                buildDGVdevices();
            }
            else if (tCon_DeviceAndScene.SelectedTab == tCon_DeviceAndScene.TabPages["tPage_Scene"])
            {
                lcdData.currentDeviceAndScene.DeleteScene(lcdData.currentDeviceAndScene.sceneList[(int)cMenuS_DGV.Tag]);
                buildDGVscenes();
            }
        }

        /// <summary>
        /// Opens the shared context menu on a right-click over a data cell. A row or column of -1
        /// means a header cell, which is ignored. The last row is not treated as a list item here
        /// or in the selection handler, so delete is hidden for it while update remains available.
        /// The row index is kept in the menu's Tag for the delete handler.
        /// </summary>
        private void dGView_Devices_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (e.RowIndex == dGView_Devices.Rows.Count - 1)
                    {
                        tSMenuItem_delete.Visible = false;
                    }
                    else
                    {
                        tSMenuItem_delete.Visible = true;
                    }
                    cMenuS_DGV.Tag = e.RowIndex;
                    cMenuS_DGV.Show(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// A left double-click on a data cell is passed on as a row index to the overload that
        /// takes an int. Header cells are skipped by the same -1 test as for right-clicks.
        /// </summary>
        private void dGView_Devices_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                    dGView_Devices_CellDoubleClick(e.RowIndex);
            }
        }

        /// <summary>
        /// Mirrors the device grid handler but tests the scene grid's row count. Both grids share
        /// cMenuS_DGV and tSMenuItem_delete, so the Tag always holds the row from the most recent
        /// right-click on either grid.
        /// </summary>
        private void dGView_Scenes_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (e.RowIndex == dGView_Scenes.Rows.Count - 1)
                    {
                        tSMenuItem_delete.Visible = false;
                    }
                    else
                    {
                        tSMenuItem_delete.Visible = true;
                    }
                    cMenuS_DGV.Tag = e.RowIndex;
                    cMenuS_DGV.Show(Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Same left-button and header filtering as for the device grid, forwarded to the scene
        /// overload.
        /// </summary>
        private void dGView_Scenes_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                    dGView_Scenes_CellDoubleClick(e.RowIndex);
            }
        }

        /// <summary>
        /// SaveAsProject reports success and returns the chosen path. That path becomes the project
        /// path and appears in the window title only if the file is on disk, so a successful return
        /// with no file changes nothing and shows no message. The title is built from the software
        /// name, " V", the assembly version, " - " and the file name.
        /// </summary>
        private void TSMenuItem_SaveAsProject_Click(object sender, EventArgs e)
        {
            string outputProjectPath;
            if (lcdData.SaveAsProject(out outputProjectPath))
            {
                if (File.Exists(outputProjectPath))
                {
                    projectFilePath = outputProjectPath;
                    this.Text = softwarename + " V" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " - " + System.IO.Path.GetFileName(projectFilePath);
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

        /// <summary>
        /// Prepares the two files the send dialog needs in the temp folder under the startup path:
        /// the project saved as tempLCD7.LCD7Pro, and the device data written as JSON by
        /// DevicesAndSceneFor7LCD. Either failure shows a message and returns before any connection
        /// dialog opens.
        /// </summary>
        private void TSMenuItem_SendToLCD7_Click(object sender, EventArgs e)
        {
            string targetFile = Path.Combine(Application.StartupPath, tempFile, "tempLCD7.json");
            string targetProjectFile = Path.Combine(Application.StartupPath, tempFile, "tempLCD7.LCD7Pro");

            if (!Directory.Exists(Path.Combine(Application.StartupPath, tempFile)))
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, tempFile));
            }
            // The old JSON is deleted first, so a leftover file at this path cannot satisfy the
            // later File.Exists check by itself.
            if (File.Exists(targetFile))
            {
                File.Delete(targetFile);
            }
            // The empty block is the success path; only the else branch acts.
            if (lcdData.SaveProject(targetProjectFile) && File.Exists(targetProjectFile))
            { }
            else
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("生成项目文件失败。");
                else
                    Form_MessageBox.Show("Failed to generate project file.");
                return;
            }

            // The export reads gateways from lcdData, so the global gateway table is copied into
            // it first. The copy is a separate dictionary, so later additions to or removals from
            // Class_Gateway.gateway do not change its key set.
            lcdData.gateway = new Dictionary<int, Class_Gateway.Gateway_Struct>(Class_Gateway.gateway);

            DevicesAndSceneFor7LCD dasF7 = new DevicesAndSceneFor7LCD(lcdData);

            // targetFile is passed by ref, so the path tested with File.Exists and handed to
            // Form_Connet is whatever Save2JSONLCD7 leaves in it.
            if (dasF7.Save2JSONLCD7(ref targetFile) && File.Exists(targetFile))
            { }
            else
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("生成数据文件失败。");
                else
                    Form_MessageBox.Show("Failed to generate data file.");
                return;
            }

            // Both file paths go to the connection dialog, and its result is not used afterwards.
            Form_Connet fConn = new Form_Connet(targetFile, targetProjectFile, true,false);
            if (fConn.ShowDialog() == DialogResult.OK)
            { }
        }

        /// <summary>
        /// Runs the same export as the send handler, without the project file. Here Save2JSONLCD7
        /// starts from an empty path and fills it in itself. As with save-as, a successful call
        /// whose file is absent shows no message.
        /// </summary>
        private void TSMenuItem_SaveForLCD7_Click(object sender, EventArgs e)
        {
            lcdData.gateway = new Dictionary<int, Class_Gateway.Gateway_Struct>(Class_Gateway.gateway);

            DevicesAndSceneFor7LCD dasF7 = new DevicesAndSceneFor7LCD(lcdData);

            string targetFile = string.Empty;
            if (dasF7.Save2JSONLCD7(ref targetFile))
            {
                if (File.Exists(targetFile))
                {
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


        /// <summary>
        /// The label is refreshed from talnolix_bus_filename after the call. It shows "-" when the
        /// name is null, empty or white space.
        /// </summary>
        private void TSMenuItem_InputKeeyBusProject_Click(object sender, EventArgs e)
        {
            lcdData.OpenTalnolixBusProject();
            lb_KEEYBUS_name.Text = string.IsNullOrWhiteSpace(lcdData.talnolix_bus_filename) == true ? "-" : lcdData.talnolix_bus_filename;
        }

        /// <summary>
        /// Reads a project back from the panel. The first button transfers it to a temp file, loads
        /// it and replaces the current project. The second lets the user choose a path, passes it
        /// to Form_Connet and does nothing after the dialog returns. Cancel, a closed prompt or a
        /// cancelled file dialog returns before any connection. bTemp records which of the two
        /// cases applies, both for Form_Connet and for the code after it.
        /// </summary>
        private void TSMenuItem_InputProjectFromLCD7_Click(object sender, EventArgs e)
        {
            bool bTemp = false;
            string sourceFile;

            myMessageBox msg;
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                msg = new myMessageBox("提示", "加载项目会导致当前项目丢失未保存的配置!", SystemIcons.Exclamation, "加载","另存为", "取消");
            else
                msg = new myMessageBox("Warning", "Loading the project will cause the current project to lose the unsaved configuration!", SystemIcons.Exclamation, "Uploading", "Save as", "Cancel");

            if (msg.ShowDialog() == DialogResult.OK)
            {
                if (msg.Value == myMessageBox.value.btn1)
                {
                    // The temp folder is created if missing, so the fixed path under the startup
                    // folder can be used.
                    sourceFile = Path.Combine(Application.StartupPath, tempFile, "tempReadLCD7.LCD7Pro");
                    if (!Directory.Exists(Path.GetDirectoryName(sourceFile)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(sourceFile));
                    }
                    bTemp = true;
                }
                else if (msg.Value == myMessageBox.value.btn2)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Title = "Save as...";
                    saveFileDialog.Filter = "Project File|*.LCD7Pro";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(saveFileDialog.FileName))
                    {
                        sourceFile = saveFileDialog.FileName;
                        bTemp = false;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else return;

            // Unlike in the send handler, no JSON path is given here; only the project path and
            // bTemp are passed.
            Form_Connet fConn = new Form_Connet(string.Empty, sourceFile, false, bTemp);
            if (fConn.ShowDialog() == DialogResult.OK)
            {
                if (bTemp)//need read
                {
                    try
                    {
                        // The file is opened into a separate LCDData first. A version mismatch
                        // therefore leaves the current project in place, although an exception
                        // still leads to newProject in the catch block.
                        LCDData targetLCDData = new LCDData();
                        targetLCDData = targetLCDData.OpenProject(targetLCDData, sourceFile);
                        // Only the first two Version elements must equal the running editor's;
                        // later elements may differ. A null Version is rejected before indexing,
                        // and a Version with fewer than two elements throws into the catch block.
                        if (targetLCDData.Version == null || targetLCDData.Version[0] != lcdData.Version[0] || targetLCDData.Version[1] != lcdData.Version[1])
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("加载失败，版本不兼容。");
                            else
                                Form_MessageBox.Show("Failed to load the file, version is not compatible.");
                            return;
                        }

                        if (File.Exists(sourceFile))
                        {
                            // newProject clears the current project and its area buttons before
                            // lcdData is swapped. projectFilePath is emptied, so the title built
                            // below ends in " - " with no file name.
                            newProject();
                            projectFilePath = string.Empty;

                            lcdData = targetLCDData;
                            // Gateways are reloaded from the loaded data, the reverse of the copy
                            // the export handlers make.
                            Class_Gateway.initClass_Gateway(lcdData.gateway);

                            // One area button is added per treeArea key. SetChildIndex places each
                            // button at its area's stored index, whatever order the keys come in.
                            // btn_CreatArea is moved to the last row every time, so it stays below
                            // the area buttons.
                            var keylist = lcdData.treeArea.Keys.ToArray();
                            for (int loop = 0; loop < keylist.Length; loop++)
                            {
                                var bt = CreatButtonForFLPanel(keylist[loop], lcdData.treeArea[keylist[loop]].AreaText);
                                tLPanel_Area.RowCount = tLPanel_Area.Controls.Count + 1;
                                tLPanel_Area.Controls.Add(bt);
                                tLPanel_Area.Controls.SetChildIndex(bt, lcdData.treeArea[keylist[loop]].index);
                                tLPanel_Area.SetRow(btn_CreatArea, tLPanel_Area.Controls.Count - 1);
                                tLPanel_Area_Refress();
                            }

                            // The CAD image is copied into a new Bitmap, so the panel shows a
                            // separate object from the one lcdData holds. A null image clears the
                            // background.
                            panel_CADLay.BackgroundImage = (lcdData.currentWMF.btCAD == null) ? null : new Bitmap(lcdData.currentWMF.btCAD);
                            buildDGVdevices();
                            buildDGVscenes();
                            LoadButtonAndButtonGroup();

                            SetAreaButtonSelectColor(lcdData.currentKey);
                            this.Text = softwarename + " V" + Assembly.GetExecutingAssembly().GetName().Version.ToString() + " - " + System.IO.Path.GetFileName(projectFilePath);
                            lb_KEEYBUS_name.Text = string.IsNullOrWhiteSpace(lcdData.talnolix_bus_filename) == true ? "-" : lcdData.talnolix_bus_filename;

                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("加载成功。");
                            else
                                Form_MessageBox.Show("Loaded successfully.");
                        }
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("文件丢失，加载失败。");
                            else
                                Form_MessageBox.Show("File is missing, Failed to load the file.");
                        }
                    }
                    catch (Exception)
                    {
                        newProject();
                        Class_Gateway.initClass_Gateway();
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            Form_MessageBox.Show("加载失败。");
                        else
                            Form_MessageBox.Show("Failed to load the file.");
                    }
                    // The temp file is deleted after both a successful load and a caught failure.
                    if (File.Exists(sourceFile))//del temp file
                        File.Delete(sourceFile);
                }
                else
                {
                }
            }
        }

        private void TSMenuItem_GroupSetting_Click(object sender, EventArgs e)
        {
        }

        private void TSMenuItem_SceneSetting_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the device grid and the CAD drawing selection in step. If selectedRefressDirection
        /// is CAD2Gridview, the drawing caused the change and the grid follows it. Otherwise the
        /// user changed the grid, and the drawing selection is derived from the current row. The
        /// direction is reset to Begin at once, so only the change the drawing caused takes the
        /// first path.
        /// </summary>
        private void dGView_Devices_CurrentCellChanged(object sender, EventArgs e)
        {
            if (selectedRefressDirection == refressDirection.CAD2Gridview)
            {
                selectedRefressDirection = refressDirection.Begin;
                // The handler is detached while CurrentCell is set, because that assignment raises
                // CurrentCellChanged again. The nested call would take the grid-to-drawing path
                // and overwrite the drawing's selection, so the handler is reattached only
                // afterwards.
                dGView_Devices.CurrentCellChanged -= new EventHandler(this.dGView_Devices_CurrentCellChanged);
                // No address, nothing selected, or a selected button or group has no device row,
                // so the grid selection is cleared.
                if (
                    lcdData.currentDXFdevice.selectedDeviceAddress == -1 ||
                    lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.none ||
                    lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.button ||
                    lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.group
                    )
                {
                    dGView_Devices.CurrentCell = null;
                }
                else
                {
                    // Only ADDRESS-targeted devices can match. The first match whose index field
                    // is a valid row other than the last gets focus. For example, address 12 on an
                    // item with index 3 selects row 3, column 0. A match with an out-of-range
                    // index is skipped and the search continues.
                    for (int loop = 0; loop < lcdData.currentDeviceAndScene.deviceList.Count; loop++)
                    {
                        if (lcdData.currentDeviceAndScene.deviceList[loop].targetType == DevicesAndScenes.TARGET_TYPE.ADDRESS &&
                            lcdData.currentDeviceAndScene.deviceList[loop].targetIndex == lcdData.currentDXFdevice.selectedDeviceAddress)
                        {
                            if (lcdData.currentDeviceAndScene.deviceList[loop].index >= 0 &&
                                lcdData.currentDeviceAndScene.deviceList[loop].index < dGView_Devices.Rows.Count - 1)
                            {
                                dGView_Devices.CurrentCell = dGView_Devices.Rows[lcdData.currentDeviceAndScene.deviceList[loop].index].Cells[0];
                                break;
                            }
                        }
                    }
                }
                dGView_Devices.CurrentCellChanged += new EventHandler(this.dGView_Devices_CurrentCellChanged);
            }
            else
            {
                // Starting from no selection means that an empty current cell, the last row, or a
                // device not targeted by ADDRESS leaves nothing selected in the drawing.
                lcdData.currentDXFdevice.selectedDeviceAddress = -1;
                lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.none;

                if (dGView_Devices.CurrentCell != null && dGView_Devices.CurrentCell.RowIndex != dGView_Devices.Rows.Count - 1)
                {
                    // Here the row index is used as the list position, whereas the drawing-to-grid
                    // path picks the row from the item's index field.
                    var index = dGView_Devices.CurrentCell.RowIndex;
                    if (lcdData.currentDeviceAndScene.deviceList[index].targetType == DevicesAndScenes.TARGET_TYPE.ADDRESS)
                    {
                        lcdData.currentDXFdevice.selectedDeviceAddress = lcdData.currentDeviceAndScene.deviceList[index].targetIndex;
                    }
                }

                if (lcdData.currentDXFdevice.selectedDeviceAddress == -1)
                {
                }
                else
                {
                    // Device blocks are searched in the order curtain, fan, lamp, line lamp. Each
                    // loop condition also stops once a type is set, so the first match wins and
                    // later lists are not scanned. Every "A" is removed from the add text before
                    // parsing, so "A12" matches address 12, and text that does not parse is
                    // skipped.
                    for (int loop = 0; lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.none && loop < lcdData.currentDXFdevice.Devices.BlockCurtain.Count; loop++)
                    {
                        int temp = -1;
                        if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockCurtain[loop].add.Replace("A", string.Empty), out temp) && temp == lcdData.currentDXFdevice.selectedDeviceAddress)
                        {
                            lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.curtain;
                            lcdData.currentDXFdevice.selectCurtain = lcdData.currentDXFdevice.Devices.BlockCurtain[loop];
                            break;
                        }
                    }
                    for (int loop = 0; lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.none && loop < lcdData.currentDXFdevice.Devices.BlockFan.Count; loop++)
                    {
                        int temp = -1;
                        if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockFan[loop].add.Replace("A", string.Empty), out temp) && temp == lcdData.currentDXFdevice.selectedDeviceAddress)
                        {
                            lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.fan;
                            lcdData.currentDXFdevice.selectFan = lcdData.currentDXFdevice.Devices.BlockFan[loop];
                            break;
                        }
                    }
                    for (int loop = 0; lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.none && loop < lcdData.currentDXFdevice.Devices.BlockLamp.Count; loop++)
                    {
                        int temp = -1;
                        if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockLamp[loop].add.Replace("A", string.Empty), out temp) && temp == lcdData.currentDXFdevice.selectedDeviceAddress)
                        {
                            lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.lamp;
                            lcdData.currentDXFdevice.selectLamp = lcdData.currentDXFdevice.Devices.BlockLamp[loop];
                            break;
                        }
                    }
                    for (int loop = 0; lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.none && loop < lcdData.currentDXFdevice.Devices.BlockLineLamp.Count; loop++)
                    {
                        int temp = -1;
                        if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockLineLamp[loop].add.Replace("A", string.Empty), out temp) && temp == lcdData.currentDXFdevice.selectedDeviceAddress)
                        {
                            lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.lineLamp;
                            lcdData.currentDXFdevice.selectLineLamp = lcdData.currentDXFdevice.Devices.BlockLineLamp[loop];
                            break;
                        }
                    }
                }
                // RefressLamp runs on every grid-originated change, whether or not a block
                // matched.
                RefressLamp();
            }
        }

        public static bool isQuoteGateway(int index)
        {
            // The area being edited is saved first, so that deletes and batch edits are in
            // treeArea before it is read.
            lcdData.saveCurrentArea();
            // Every area is scanned, devices before scenes, and the first reference found returns
            // true. With no areas, or no item referencing the index, the result is false.
            var tempDictKey = lcdData.treeArea.Keys.ToArray();
            for (int loop = 0; loop < tempDictKey.Length; loop++)
            {
                foreach (var item in lcdData.treeArea[tempDictKey[loop]].DeviceAndScene.deviceList)
                {
                    if (item.gateWay.Contains(index))
                    {
                        return true;
                    }
                }
                foreach (var item in lcdData.treeArea[tempDictKey[loop]].DeviceAndScene.sceneList)
                {
                    if (item.gateWay.Contains(index))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void TSMenuI_settingGateway_Click(object sender, EventArgs e)
        {
            // The gateway dialog is shown modally, and its result is not read here.
            Form_GatewaySetting fGs = new Form_GatewaySetting();
            fGs.ShowDialog();
        }

        private void TSMenuItem_OpenDemo_Click(object sender, EventArgs e)
        {
            // The demo project is looked up in the startup folder; if the file is absent, only a
            // message is shown.
            var fileName = Path.Combine(Application.StartupPath, "demo1-lcd7.LCD7Pro");
            if (File.Exists(fileName))
            {
                OpenProject(fileName);
            }
            else
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("找不到示例文件。");
                else
                    Form_MessageBox.Show("Demo not found.");
            }
        }

        private void TSMenuI_about_Click(object sender, EventArgs e)
        {
            // The about dialog is shown modally, with nothing read back.
            Form_about fAbout = new Form_about();
            fAbout.ShowDialog();
        }

        /// <summary>
        /// Only the global language is changed, and initalUiText reapplies the control texts. The
        /// message boxes in this form check GlobalSetting.language each time they are shown, so
        /// they switch as well.
        /// </summary>
        private void TSMenuItem_chinese_Click(object sender, EventArgs e)
        {
            GlobalSetting.language = GlobalSetting.LANGUAGE.Chinese;
            initalUiText();
        }

        /// <summary>
        /// Same as the Chinese handler, with English as the language.
        /// </summary>
        private void TSMenuItem_english_Click(object sender, EventArgs e)
        {
            GlobalSetting.language = GlobalSetting.LANGUAGE.English;
            initalUiText();
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
