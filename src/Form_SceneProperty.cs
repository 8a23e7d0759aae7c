/*
 * Edits one scene in place and hands it back through the public scene field when the dialog closes
 * with OK. Load fills each choice list from the DevicesAndScenes name tables for the current
 * language, then selects the scene's stored values. The scene type and address type handlers
 * refill the dependent value and address lists. The icon, icon color and gateway buttons open
 * their own dialogs and write the result into scene at once, then redraw the preview or gateway
 * text. Confirm runs the scene type check, then the shared address check, and only when both pass
 * copies the position, names and adjustable type and closes with OK.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// 编辑一个场景的属性：名称、可调节类型、场景类型、图标、图标底色、网关、地址和位置
    /// </summary>
    public partial class Form_SceneProperty : Form
    {
        /// <summary>
        /// The scene being edited. Read it only after DialogResult.OK; index then holds the
        /// position picked in the dialog.
        /// </summary>
        public DevicesAndScenes.SCENE scene;

        // Number of positions offered, 0 to count-1.
        private int count;

        /// <summary>
        /// Only stores the arguments; the lists are built in Load, after InitializeComponent has
        /// created the controls.
        /// </summary>
        public Form_SceneProperty(DevicesAndScenes.SCENE scene, int count)
        {
            InitializeComponent();
            this.scene = scene;
            this.count = count;
        }

        private void Form_SceneProperty_Load(object sender, EventArgs e)
        {
            // Captions are set before the lists, so the value label text chosen by the scene type
            // handler during Load is not overwritten afterwards.
            initalUiText();

            cBox_Index.Items.Clear();
            // An entry's position equals its number, so SelectedIndex is the scene position
            // itself; count 8 offers "0" to "7".
            for (int i = 0; i < count; i++)
                cBox_Index.Items.Add(i.ToString());
            // A stored index outside 0..count-1 leaves nothing selected, and Confirm then stores
            // -1 as index.
            if (scene.index >= 0 && scene.index < count)
                cBox_Index.SelectedIndex = scene.index;

            tBox_Name.Text = scene.sceneName;
            tBox_NameSIM.Text = scene.sceneNameSIM;
            tBox_NameTRA.Text = scene.sceneNameTRA;

            cBox_SceneAdju.Items.Clear();
            cBox_SceneType.Items.Clear();
            cBox_AddressType.Items.Clear();
            // Each list is filled from one table's Values and then selected by looking up the
            // scene's enum in that same table, so the selected text always matches an item.
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                cBox_SceneAdju.Items.AddRange(DevicesAndScenes.sceneAdjustableTypeName_Enum2UIChinese.Values.ToArray<string>());
                cBox_SceneType.Items.AddRange(DevicesAndScenes.sceneTypeName_Enum2UIChinese.Values.ToArray<string>());
                cBox_AddressType.Items.AddRange(DevicesAndScenes.TargetTypeName_Enum2UIChinese.Values.ToArray<string>());
                // Setting SelectedItem here runs the type handlers, which refill the value and
                // address lists before the stored values are applied below.
                cBox_SceneAdju.SelectedItem = DevicesAndScenes.sceneAdjustableTypeName_Enum2UIChinese[scene.sceneAdjustableType];
                cBox_SceneType.SelectedItem = DevicesAndScenes.sceneTypeName_Enum2UIChinese[scene.sceneType];
                cBox_AddressType.SelectedItem = DevicesAndScenes.TargetTypeName_Enum2UIChinese[scene.targetType];
            }
            else
            {
                cBox_SceneAdju.Items.AddRange(DevicesAndScenes.sceneAdjustableTypeName_Enum2UIEnglish.Values.ToArray<string>());
                cBox_SceneType.Items.AddRange(DevicesAndScenes.sceneTypeName_Enum2UIEnglish.Values.ToArray<string>());
                cBox_AddressType.Items.AddRange(DevicesAndScenes.TargetTypeName_Enum2UIEnglish.Values.ToArray<string>());
                cBox_SceneAdju.SelectedItem = DevicesAndScenes.sceneAdjustableTypeName_Enum2UIEnglish[scene.sceneAdjustableType];
                cBox_SceneType.SelectedItem = DevicesAndScenes.sceneTypeName_Enum2UIEnglish[scene.sceneType];
                cBox_AddressType.SelectedItem = DevicesAndScenes.TargetTypeName_Enum2UIEnglish[scene.targetType];
            }
            // Selecting the scene type refilled its value list; the stored number or level is
            // selected over the first entry.
            if (scene.sceneTypeValue < cBox_SceneTypeValue.Items.Count)
                cBox_SceneTypeValue.SelectedIndex = scene.sceneTypeValue;
            // Selecting the address type above refilled the address list and picked its first
            // entry; the stored address is selected over it. ALL has the single entry All.
            if (scene.targetType != DevicesAndScenes.TARGET_TYPE.ALL && scene.targetIndex < cBox_AddressIndex.Items.Count)
                cBox_AddressIndex.SelectedIndex = scene.targetIndex;

            // The icon preview and gateway text are drawn from scene after the lists are set up.
            refressIcon();
            refressGateway();
        }

        private void initalUiText()
        {
            // Every caption is replaced in code for the chosen language, so the designer's texts
            // are not what the user sees.
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "场景属性";
                lab_Index.Text = "序号";
                lab_Name.Text = "外文名";
                lab_NameSIM.Text = "简体中文名";
                lab_NameTRA.Text = "繁体中文名";
                lab_SceneAdju.Text = "场景可调节类型";
                lab_SceneType.Text = "场景类型";
                lab_SceneTypeValue.Text = "场景号";
                lab_Icon.Text = "图标";
                lab_IconColorName.Text = "图标底色";
                lab_Gateway.Text = "网关";
                lab_AddressType.Text = "地址类型";
                lab_Address.Text = "地址";
                btn_Icon.Text = "选择...";
                btn_IconColor.Text = "选择...";
                btn_Gateway.Text = "选择...";
                btn_OK.Text = "确定";
                btn_Cancle.Text = "取消";
            }
            else
            {
                this.Text = "Scene properties";
                lab_Index.Text = "Serial number";
                lab_Name.Text = "Foreign name";
                lab_NameSIM.Text = "Simplified Chinese name";
                lab_NameTRA.Text = "Traditional Chinese name";
                lab_SceneAdju.Text = "Scene adjustable type";
                lab_SceneType.Text = "Scene type";
                lab_SceneTypeValue.Text = "Scene number";
                lab_Icon.Text = "Icon";
                lab_IconColorName.Text = "Icon background color";
                lab_Gateway.Text = "Gateway";
                lab_AddressType.Text = "Address type";
                lab_Address.Text = "Address";
                btn_Icon.Text = "Select...";
                btn_IconColor.Text = "Select...";
                btn_Gateway.Text = "Select...";
                btn_OK.Text = "Confirm";
                btn_Cancle.Text = "Cancel";
            }
        }

        private void refressIcon()
        {
            // Uses the drawing helper shared with the device dialog, passing the picture box, the
            // color label, the color value and the stored icon bytes.
            Form_DeviceProperty.showIcon(pBox_Icon, lab_IconColor, scene.iconColor.Value, scene.iconStream);
        }

        private void refressGateway()
        {
            // The gateway box shows the text that Form1.GetGatewayTableText builds from the
            // gateway array.
            tBox_Gateway.Text = Form1.GetGatewayTableText(scene.gateWay);
        }

        private void btn_Icon_Click(object sender, EventArgs e)
        {
            // The editor opens on the current icon path and is told to offer the Scene icon group.
            Form_IconEditor f = new Form_IconEditor(scene.iconPath, (UInt16)Form_IconEditor.ICON_TYPE_LABEL.Scene);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // On OK both the path and the image bytes are replaced; on Cancel the scene keeps
                // its old icon.
                scene.iconPath = f.iconPathValue;
                scene.iconStream = Form1.Bitmap2Byte(f.iconImage);
                refressIcon();
            }
        }

        private void btn_IconColor_Click(object sender, EventArgs e)
        {
            Form_IconColor f = new Form_IconColor(scene.iconColor);
            if (f.ShowDialog() == DialogResult.OK)
            {
                scene.iconColor = f.colorValue;
                refressIcon();
            }
        }

        private void btn_Gateway_Click(object sender, EventArgs e)
        {
            Form_GatewayList f = new Form_GatewayList(scene.gateWay);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The selected gateways are copied into a new array that replaces scene.gateWay.
                scene.gateWay = f.selectedGateway.ToArray();
                refressGateway();
            }
        }

        /// <summary>
        /// Refills the scene number or level list for the chosen scene type, as Form_UpdateType
        /// does: DALI scene 0-15, level 0-254, none for the other types.
        /// </summary>
        private void cBox_SceneType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cBox_SceneTypeValue.Items.Clear();
            // The displayed text is mapped back to the enum through sceneTypeName_UI2Enum.
            DevicesAndScenes.SCENE_TYPE sceneType = DevicesAndScenes.sceneTypeName_UI2Enum[cBox_SceneType.SelectedItem.ToString()];
            if (sceneType == DevicesAndScenes.SCENE_TYPE.DALIScene)
            {
                // Range(0, 16) yields 0 to 15, so position equals scene number; choosing "7" gives
                // SelectedIndex 7.
                foreach (int i in Enumerable.Range(0, 16))
                    cBox_SceneTypeValue.Items.Add(i.ToString());
            }
            else if (sceneType == DevicesAndScenes.SCENE_TYPE.Level)
            {
                // Range(0, 255) yields 0 to 254, the same range checkSceneType accepts for Level.
                foreach (int i in Enumerable.Range(0, 255))
                    cBox_SceneTypeValue.Items.Add(i.ToString());
            }
            if (sceneType == DevicesAndScenes.SCENE_TYPE.Level)
                lab_SceneTypeValue.Text = GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese ? "功率等级" : "Level";
            else
                lab_SceneTypeValue.Text = GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese ? "场景号" : "Scene number";
            // Types with no entries leave the list empty and disabled; otherwise the first entry,
            // value 0, is selected by default.
            cBox_SceneTypeValue.Enabled = cBox_SceneTypeValue.Items.Count > 0;
            if (cBox_SceneTypeValue.Items.Count > 0)
                cBox_SceneTypeValue.SelectedIndex = 0;
        }

        /// <summary>
        /// The scene type is checked with Form_UpdateType's ranges: DALI scene 0-15, level 0-254,
        /// Max, Min and Off store 0, and no scene type is refused.
        /// </summary>
        private bool checkSceneType()
        {
            // Reads the type from the displayed text, as the change handler does.
            DevicesAndScenes.SCENE_TYPE sceneType = DevicesAndScenes.sceneTypeName_UI2Enum[cBox_SceneType.SelectedItem.ToString()];
            switch (sceneType)
            {
                case DevicesAndScenes.SCENE_TYPE.DALIScene:
                    // The list holds exactly 16 entries, so this fails only when nothing is
                    // selected (-1).
                    if (cBox_SceneTypeValue.SelectedIndex >= 0 && cBox_SceneTypeValue.SelectedIndex <= 15)
                    {
                        // SelectedIndex equals the value, so it is stored directly; the checked
                        // range keeps the byte cast exact.
                        scene.sceneTypeValue = (byte)cBox_SceneTypeValue.SelectedIndex;
                        break;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("场景号范围为0--15");
                    else
                        Form_MessageBox.Show("Range of scene number is 0-15");
                    return false;
                case DevicesAndScenes.SCENE_TYPE.Level:
                    // Fails only with no selection, since the list holds exactly 255 entries.
                    if (cBox_SceneTypeValue.SelectedIndex >= 0 && cBox_SceneTypeValue.SelectedIndex <= 254)
                    {
                        scene.sceneTypeValue = (byte)cBox_SceneTypeValue.SelectedIndex;
                        break;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("功率范围为0--254");
                    else
                        Form_MessageBox.Show("Range of power is 0-254");
                    return false;
                // These types carry no number, so their stored value is forced to 0.
                case DevicesAndScenes.SCENE_TYPE.Max:
                case DevicesAndScenes.SCENE_TYPE.Min:
                case DevicesAndScenes.SCENE_TYPE.Off:
                    scene.sceneTypeValue = 0;
                    break;
                // Any other type is refused, and neither sceneType nor sceneTypeValue is written.
                default:
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("请选择场景类型");
                    else
                        Form_MessageBox.Show("Please select  type of scene");
                    return false;
            }
            // The type is written only after its value has been accepted.
            scene.sceneType = sceneType;
            return true;
        }

        /// <summary>
        /// Refills the address list for the chosen type, as Form_UpdateType does.
        /// </summary>
        private void cBox_AddressType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Address filling is shared with the device dialog so both offer the same address
            // ranges per type.
            Form_DeviceProperty.fillAddressIndex(cBox_AddressType, cBox_AddressIndex);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Scene type is checked first; if it fails the dialog stays open and no other field is
            // written.
            if (!checkSceneType()) return;
            // The address fields are passed by ref so the shared check writes them into scene
            // directly.
            if (!Form_DeviceProperty.checkAddress(cBox_AddressType, cBox_AddressIndex, ref scene.targetType, ref scene.targetIndex)) return;

            // SelectedIndex is stored as is, so no selection gives -1.
            scene.index = cBox_Index.SelectedIndex;
            scene.sceneName = tBox_Name.Text;
            scene.sceneNameSIM = tBox_NameSIM.Text;
            scene.sceneNameTRA = tBox_NameTRA.Text;
            // The adjustable type is read from its displayed text through
            // sceneAdjustableTypeName_UI2Enum.
            scene.sceneAdjustableType = DevicesAndScenes.sceneAdjustableTypeName_UI2Enum[cBox_SceneAdju.SelectedItem.ToString()];
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            // Returns Cancel; fields already written by the icon, color and gateway buttons stay
            // in scene.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
