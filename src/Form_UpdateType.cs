/*
 * Edits one part of a scene or device definition in a borderless dialog, picking one of four
 * stacked panels (address, device type, scene adjustable type, scene type) from the constructor's
 * editorType string. Load builds a new SCENE and DEVICE and fills each drop-down with display
 * names for the current language. Each selection handler maps the chosen name back to an enum
 * through the matching UI2Enum dictionary and stores it in _scene or _device at once. OK runs the
 * range check for the visible panel, which also writes the numeric index into _scene, then copies
 * the target into _device and closes with DialogResult.OK. The caller reads scene and device
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// 用于配置场景类型和设备类型的窗口
    /// </summary>
    public partial class Form_UpdateType : Form
    {
        /// <summary>
        /// Replaced by a new SCENE in Load, so only values chosen in this dialog after loading end
        /// up here. targetType and sceneTypeValue come from the address and scene type panels,
        /// sceneAdjustableType from the adjustable panel.
        /// </summary>
        DevicesAndScenes.SCENE _scene; // 存储窗口修改后，场景类型数据
        public DevicesAndScenes.SCENE scene { get { return _scene; } }

        /// <summary>
        /// deviceType is set by its drop-down, while targetType and targetIndex are copied from
        /// _scene when OK is pressed.
        /// </summary>
        DevicesAndScenes.DEVICE _device; // 存储窗口修改后，设备类型数据
        public DevicesAndScenes.DEVICE device { get { return _device; } }

        /// <summary>
        /// All four panels dock-fill the same area inside panel1, so they are hidden first and at
        /// most one is shown. An editorType outside the four cases leaves the dialog with only the
        /// two buttons.
        /// </summary>
        public Form_UpdateType(string editorType)
        {
            InitializeComponent();
            tLPanel_address.Visible = false;
            tLPanel_deviceType.Visible = false;
            tLPanel_sceneAdju.Visible = false;
            tLPanel_sceneType.Visible = false;

            switch (editorType)
            {
                case "address":
                    tLPanel_address.Visible = true;
                    break;
                case "deviceType":
                    tLPanel_deviceType.Visible = true;
                    break;
                case "sceneAdju":
                    tLPanel_sceneAdju.Visible = true;
                    break;
                case "sceneType":
                    tLPanel_sceneType.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the address and scene type panels are validated. Their checks also store
        /// targetIndex or sceneTypeValue in _scene, so they must run before the copy below. If a
        /// check fails, the dialog stays open with DialogResult unchanged.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (tLPanel_address.Visible)
            {
                if (!this.cBox_ADD_TextCheck()) return;
            }
            if (tLPanel_sceneType.Visible)
            {
                if (!this.cBox_SceneTypeValue_TextCheck()) return;
            }
            // Runs for every panel, so with the device type or adjustable panel the copied target
            // is whatever the fresh SCENE from Load holds.
            _device.targetType = _scene.targetType;
            _device.targetIndex = _scene.targetIndex;
            // Setting DialogResult closes a form that was opened with ShowDialog and hands OK to
            // the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Labels are localised first, then the result objects are created, then every drop-down is
        /// refilled from the language-specific name tables.
        /// </summary>
        private void Form_UpdateType_Load(object sender, EventArgs e)
        {
            this.initalUiText();
            this._scene = new DevicesAndScenes.SCENE();
            this._device = new DevicesAndScenes.DEVICE();
            //初始化场景号下拉列表，从0到15
            cBox_SceneIndex.Items.Clear();
            // Provisional list. cBox_SceneIndex is rebuilt by initalcBox_SceneTypeValue whenever
            // the scene type changes.
            for (int i = 0; i < 16; i++)
                cBox_SceneIndex.Items.Add(i.ToString());

            cBox_AddressType.Items.Clear();
            cBox_SceneAdju.Items.Clear();
            cBox_SceneType.Items.Clear();
            cBox_DeviceType.Items.Clear();

            // Only the dictionary Values (display names) go into the lists. The handlers later
            // look those same strings up in the UI2Enum maps, so each display name must exist
            // there as a key.
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                cBox_AddressType.Items.AddRange(DevicesAndScenes.TargetTypeName_Enum2UIChinese.Values.ToArray<string>()); //字符串数组                
                cBox_SceneAdju.Items.AddRange(DevicesAndScenes.sceneAdjustableTypeName_Enum2UIChinese.Values.ToArray<string>());
                cBox_SceneType.Items.AddRange(DevicesAndScenes.sceneTypeName_Enum2UIChinese.Values.ToArray<string>());
                cBox_DeviceType.Items.AddRange(DevicesAndScenes.deviceTypeName_Enum2UIChinese.Values.ToArray<string>());
            }
            else
            {
                cBox_AddressType.Items.AddRange(DevicesAndScenes.TargetTypeName_Enum2UIEnglish.Values.ToArray<string>()); //字符串数组                
                cBox_SceneAdju.Items.AddRange(DevicesAndScenes.sceneAdjustableTypeName_Enum2UIEnglish.Values.ToArray<string>());
                cBox_SceneType.Items.AddRange(DevicesAndScenes.sceneTypeName_Enum2UIEnglish.Values.ToArray<string>());
                cBox_DeviceType.Items.AddRange(DevicesAndScenes.deviceTypeName_Enum2UIEnglish.Values.ToArray<string>());
            }
        }

        /// <summary>
        /// Overrides the designer text. lab_SceneIndex is changed again by
        /// initalcBox_SceneTypeValue to match the chosen scene type.
        /// </summary>
        private void initalUiText()
        {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.btn_OK.Text = "确定";
                this.btn_Cancle.Text = "取消";

                this.label1.Text = "场景可调节类型";
                this.label7.Text = "场景类型";
                this.lab_SceneIndex.Text = "场景号";
                this.label5.Text = "设备类型";
                this.label3.Text = "地址类型";
                this.label4.Text = "地址";
            }
            else
            {
                this.btn_OK.Text = "Confirm";
                this.btn_Cancle.Text = "Cancel";

                this.label1.Text = "Scene adjustable type";
                this.label7.Text = "Scene type";
                this.lab_SceneIndex.Text = "Scene number";
                this.label5.Text = "Equipment type";
                this.label3.Text = "Address type";
                this.label4.Text = "Address";
            }
        }

        //01、已经选择设备类型，更新设备类型
        private void cBox_DeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The displayed name is turned back into the DEVICE_TYPE enum. Nothing else on _device
            // is set until OK.
            _device.deviceType = DevicesAndScenes.deviceTypeName_UI2Enum[cBox_DeviceType.SelectedItem.ToString()];
        }
        //02、已经选择场景可调节类型，更换场景可调节类型
        private void cBox_SceneAdjustableType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored immediately. The adjustable panel has no OK-time check, so this value goes
            // out as selected.
            _scene.sceneAdjustableType = DevicesAndScenes.sceneAdjustableTypeName_UI2Enum[cBox_SceneAdju.SelectedItem.ToString()];
        }

        //03、已经选择场景类型，准备更换场景类型
        private void cBox_SceneType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty or missing selection is looked up as the empty string, so
            // sceneTypeName_UI2Enum is expected to hold an entry for it.
            string o_select;
            if (cBox_SceneType.SelectedItem == null || string.IsNullOrWhiteSpace(cBox_SceneType.SelectedItem.ToString()))
            {
                o_select = string.Empty;
            }
            else
            {
                o_select = cBox_SceneType.SelectedItem.ToString();
            }
            _scene.sceneType = DevicesAndScenes.sceneTypeName_UI2Enum[o_select];
            // Refills the index list so it matches the new scene type.
            this.initalcBox_SceneTypeValue();
        }
        //04、已经选择地址类型，准备更换地址类型
        private void cBox_AddressType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string o_select;
            if (cBox_AddressType.SelectedItem == null || string.IsNullOrWhiteSpace(cBox_AddressType.SelectedItem.ToString()))
            {
                o_select = string.Empty;
            }
            else
            {
                o_select = cBox_AddressType.SelectedItem.ToString();
            }
            // Only the type is stored here. The matching targetIndex is taken from the address
            // list's selection when OK runs cBox_ADD_TextCheck.
            _scene.targetType = DevicesAndScenes.TargetTypeName_UI2Enum[o_select];
            this.initalcBox_ADD();
        }




        //05、按地址类型重新填充地址下拉列表
        private void initalcBox_ADD()
        {

            // Cleared first so indexes from the previous type never remain. With no type selected
            // the list stays empty.
            cBox_AddressIndex.Items.Clear();
            if (cBox_AddressType.SelectedIndex != -1)  // 没有选中时将会导致index = -1
            {            
                DevicesAndScenes.TARGET_TYPE addressType = DevicesAndScenes.TargetTypeName_UI2Enum[cBox_AddressType.SelectedItem.ToString()];
                string[] addStrings = DevicesAndScenes.TargetTypeIncludeTargetIndex[addressType];
                cBox_AddressIndex.Items.AddRange(addStrings);                
                // NONE leaves the address unselected. Any other type preselects the first entry,
                // so pressing OK straight away passes the range check with index 0.
                if (addressType == DevicesAndScenes.TARGET_TYPE.NONE)     // 选择NONE时不选中任何地址
                    cBox_AddressIndex.SelectedIndex = -1;
                else
                    cBox_AddressIndex.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Sets list, label and enabled state from the scene type. DALIScene gives 16 entries
        /// (0–15) and Level gives 255 entries (0–254). Max, Min, Off and any other type leave the
        /// list empty and disabled, with the label showing the Level text.
        /// </summary>
        private void initalcBox_SceneTypeValue()
        {
            cBox_SceneIndex.Items.Clear();
            if (cBox_SceneType.SelectedIndex != -1) // 没有选中时将会导致index = -1
            {                
                DevicesAndScenes.SCENE_TYPE sceneType = DevicesAndScenes.sceneTypeName_UI2Enum[cBox_SceneType.SelectedItem.ToString()];
                switch (sceneType)
                {
                    case DevicesAndScenes.SCENE_TYPE.DALIScene:
                        foreach (int i in Enumerable.Range(0, 16))  //创建从0到15的数组
                        {
                            cBox_SceneIndex.Items.Add(i.ToString());
                        }
                        lab_SceneIndex.Text = GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese ? "场景号" + "    ：" : "Scene number";
                        cBox_SceneIndex.Enabled = true;
                        break;
                    case DevicesAndScenes.SCENE_TYPE.Level:
                        foreach (int i in Enumerable.Range(0, 255))  //创建从0到254的数组
                        {
                            cBox_SceneIndex.Items.Add(i.ToString());
                        }
                        lab_SceneIndex.Text = GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese ? "功率等级" + "  ：" : "Level";
                        cBox_SceneIndex.Enabled = true;
                        break;
                    default:
                        lab_SceneIndex.Text = GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese ? "功率等级" + "  ：" : "Level";
                        cBox_SceneIndex.Enabled = false;
                        break;
                }
                // Preselecting index 0 lets OK pass the range check without a further choice.
                if (cBox_SceneIndex.Items.Count > 0) cBox_SceneIndex.SelectedIndex = 0;
            }
            else
            {
                lab_SceneIndex.Text = GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese ? "功率等级" + "  ：" : "Level";
                cBox_SceneIndex.Enabled = false;
            }
        }


        //06、检查地址类型选择框检测返回值
        private bool cBox_ADD_TextCheck()
        {
            // Uses the list position as the value, not the item text: picking the fourth address
            // entry gives targetIndex 3. ADDRESS allows 0–63, GROUP 0–15, and ALL always stores 0.
            // Any other type, NONE included, is rejected. With no address type selected,
            // SelectedItem is null, and the exception is caught below and shown as a message.
            try
            {
                switch (DevicesAndScenes.TargetTypeName_UI2Enum[cBox_AddressType.SelectedItem.ToString()])
                {
                    case DevicesAndScenes.TARGET_TYPE.ADDRESS:
                        // An unselected list has SelectedIndex -1, so it fails here and the range
                        // message is shown.
                        if (cBox_AddressIndex.SelectedIndex >= 0 && cBox_AddressIndex.SelectedIndex <= 63)
                        {
                            _scene.targetIndex = (byte)cBox_AddressIndex.SelectedIndex;
                            return true;
                        }
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("地址范围为0--63");
                            else
                                Form_MessageBox.Show("Address range is 0-63");
                            return false;
                        }
                    case DevicesAndScenes.TARGET_TYPE.ALL:
                        _scene.targetIndex = 0;
                        return true;
                    case DevicesAndScenes.TARGET_TYPE.GROUP:
                        if (cBox_AddressIndex.SelectedIndex >= 0 && cBox_AddressIndex.SelectedIndex <= 15)
                        {
                            _scene.targetIndex = (byte)cBox_AddressIndex.SelectedIndex;
                            return true;
                        }
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("组范围为0--15");
                            else
                                Form_MessageBox.Show("Group range is 0-15");
                            return false;
                        }

                    default:
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            Form_MessageBox.Show("请选择标准的地址类型");
                        else
                            Form_MessageBox.Show("Please select a standard address type");
                        return false;
                }
            }
            catch
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("请检查地址栏");
                else
                    Form_MessageBox.Show("Please check the address bar");
                return false;
            }
        }
        //07、检查场景类型选择框检测返回值
        private bool cBox_SceneTypeValue_TextCheck()
        {
            // Position in cBox_SceneIndex becomes sceneTypeValue. For Level, picking entry 128
            // stores 128, and the 0–254 limit keeps the byte cast in range. Max, Min and Off take
            // no number and always store 0. Any other enum value is rejected. A null selection
            // throws inside the try and ends in the catch message.
            try
            {
                switch (DevicesAndScenes.sceneTypeName_UI2Enum[cBox_SceneType.SelectedItem.ToString()])
                {
                    case DevicesAndScenes.SCENE_TYPE.DALIScene:
                        if (cBox_SceneIndex.SelectedIndex >= 0 && cBox_SceneIndex.SelectedIndex <= 15)
                        {
                            _scene.sceneTypeValue = (byte)cBox_SceneIndex.SelectedIndex;
                            return true;
                        }
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("场景号范围为0--15");
                            else
                                Form_MessageBox.Show("Range of scene number is 0-15");
                            return false;
                        }
                    case DevicesAndScenes.SCENE_TYPE.Level:
                        if (cBox_SceneIndex.SelectedIndex >= 0 && cBox_SceneIndex.SelectedIndex <= 254)
                        {
                            _scene.sceneTypeValue = (byte)cBox_SceneIndex.SelectedIndex;
                            return true;
                        }
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                                Form_MessageBox.Show("功率范围为0--254");
                            else
                                Form_MessageBox.Show("Range of power is 0-254");
                            return false;
                        }
                    case DevicesAndScenes.SCENE_TYPE.Max:
                        _scene.sceneTypeValue = 0;
                        return true;
                    case DevicesAndScenes.SCENE_TYPE.Min:
                        _scene.sceneTypeValue = 0;
                        return true;
                    case DevicesAndScenes.SCENE_TYPE.Off:
                        _scene.sceneTypeValue = 0;
                        return true;
                    default:
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                            Form_MessageBox.Show("请选择场景类型");
                        else
                            Form_MessageBox.Show("Please select  type of scene");
                        return false;
                }
            }
            catch
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("请检查场景类型栏");
                else
                    Form_MessageBox.Show("Please check the column of scene type");
                return false;
            }

        }

    }
}
