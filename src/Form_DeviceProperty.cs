/*
 * A modal dialog that edits one device record. The load handler fills the position, name, type and
 * address boxes from the device, and the icon, colour and gateway sub-dialogs each write their
 * result into the device as soon as they return OK. Pressing OK first validates the address; only
 * then does it copy the remaining boxes back and set DialogResult.OK. The static helpers draw the
 * icon preview, refill the address list and validate the address. They work only through the
 * controls passed to them, so other dialogs can call them with their own boxes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// 编辑一个设备的属性：名称、类型、图标、图标底色、网关、地址和位置
    /// </summary>
    public partial class Form_DeviceProperty : Form
    {
        /// <summary>
        /// The device being edited. Read it only after DialogResult.OK; index then holds the
        /// position picked in the dialog.
        /// </summary>
        public DevicesAndScenes.DEVICE device;

        // Number of positions offered, 0 to count-1.
        private int count;

        /// <summary>
        /// Only stores its arguments; nothing is shown until the Load handler runs, so count must
        /// already be the number of positions to offer.
        /// </summary>
        public Form_DeviceProperty(DevicesAndScenes.DEVICE device, int count)
        {
            InitializeComponent();
            this.device = device;
            this.count = count;
        }

        private void Form_DeviceProperty_Load(object sender, EventArgs e)
        {
            initalUiText();

            cBox_Index.Items.Clear();
            for (int i = 0; i < count; i++)
                cBox_Index.Items.Add(i.ToString());
            // An index outside 0 to count-1, such as -1, leaves no position selected; pressing OK
            // then stores SelectedIndex, which is -1.
            if (device.index >= 0 && device.index < count)
                cBox_Index.SelectedIndex = device.index;

            tBox_Name.Text = device.deviceName;
            tBox_NameSIM.Text = device.deviceNameSIM;
            tBox_NameTRA.Text = device.deviceNameTRA;

            cBox_DeviceType.Items.Clear();
            cBox_AddressType.Items.Clear();
            // Both boxes list the dictionaries' display strings in Values order and select by
            // string. The chosen text is mapped back through the UI2Enum dictionaries, so each
            // display string must appear in them. A type missing from the Enum2UI dictionary makes
            // the indexer throw.
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                cBox_DeviceType.Items.AddRange(DevicesAndScenes.deviceTypeName_Enum2UIChinese.Values.ToArray<string>());
                cBox_AddressType.Items.AddRange(DevicesAndScenes.TargetTypeName_Enum2UIChinese.Values.ToArray<string>());
                cBox_DeviceType.SelectedItem = DevicesAndScenes.deviceTypeName_Enum2UIChinese[device.deviceType];
                cBox_AddressType.SelectedItem = DevicesAndScenes.TargetTypeName_Enum2UIChinese[device.targetType];
            }
            else
            {
                cBox_DeviceType.Items.AddRange(DevicesAndScenes.deviceTypeName_Enum2UIEnglish.Values.ToArray<string>());
                cBox_AddressType.Items.AddRange(DevicesAndScenes.TargetTypeName_Enum2UIEnglish.Values.ToArray<string>());
                cBox_DeviceType.SelectedItem = DevicesAndScenes.deviceTypeName_Enum2UIEnglish[device.deviceType];
                cBox_AddressType.SelectedItem = DevicesAndScenes.TargetTypeName_Enum2UIEnglish[device.targetType];
            }
            // Selecting the address type above refilled the address list and picked its first
            // entry; the stored address is selected over it. ALL has the single entry All.
            if (device.targetType != DevicesAndScenes.TARGET_TYPE.ALL && device.targetIndex < cBox_AddressIndex.Items.Count)
                cBox_AddressIndex.SelectedIndex = device.targetIndex;

            // Runs after the boxes are filled, so the preview and the gateway text reflect the
            // device as loaded.
            refressIcon();
            refressGateway();
        }

        private void initalUiText()
        {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "设备属性";
                lab_Index.Text = "序号";
                lab_Name.Text = "外文名";
                lab_NameSIM.Text = "简体中文名";
                lab_NameTRA.Text = "繁体中文名";
                lab_DeviceType.Text = "设备类型";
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
                this.Text = "Device properties";
                lab_Index.Text = "Serial number";
                lab_Name.Text = "Foreign name";
                lab_NameSIM.Text = "Simplified Chinese name";
                lab_NameTRA.Text = "Traditional Chinese name";
                lab_DeviceType.Text = "Equipment type";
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
            showIcon(pBox_Icon, lab_IconColor, device.iconColor.Value, device.iconStream);
        }

        /// <summary>
        /// Shows the icon over its background colour, as the grid does, and the colour's values.
        /// The device and scene dialogs share it.
        /// </summary>
        internal static void showIcon(PictureBox pBox_Icon, Label lab_IconColor, Color color, byte[] iconStream)
        {
            // The preview is built at the picture box's client size, so the icon is stretched to
            // fill it exactly.
            Bitmap bt = new Bitmap(pBox_Icon.ClientSize.Width, pBox_Icon.ClientSize.Height);
            Graphics g = Graphics.FromImage(bt);
            // The background colour is painted first, so transparent pixels of the icon show it,
            // as on the device grid.
            g.Clear(color);
            // A null or empty stream gives a plain colour swatch with no icon.
            if (iconStream != null && iconStream.Length > 0)
            {
                // The decoded icon is needed only while it is drawn; its pixels are already copied
                // into bt when the using block disposes it.
                using (MemoryStream ms = new MemoryStream(iconStream))
                using (Bitmap icon = new Bitmap(ms))
                {
                    g.DrawImage(icon, new Rectangle(0, 0, bt.Width, bt.Height));
                }
            }
            g.Dispose();
            pBox_Icon.Image = bt;

            // Transparency is shown as a percentage of alpha, truncated to an integer. For
            // example, A=255 gives 0, A=128 gives (127/2.55)=49.8, shown as 49, and A=0 gives 100.
            lab_IconColor.Text = (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese ? "透明度：" : "Transparency：")
                + ((int)((255 - color.A) / 2.55)) + "   R：" + color.R + "  G：" + color.G + "  B：" + color.B;
        }

        private void refressGateway()
        {
            // gateWay holds gateway keys; Form1.GetGatewayTableText turns them into the text
            // shown.
            tBox_Gateway.Text = Form1.GetGatewayTableText(device.gateWay);
        }

        /// <summary>
        /// The icon library is limited to device icons (low byte 0x02) of the kind chosen in the
        /// type box (high byte); with no type chosen every device kind is offered.
        /// </summary>
        private UInt16 iconLimitType()
        {
            // Stays None when no type is selected or the type is not a light, curtain or air
            // conditioner, so the library is then not narrowed by kind.
            Form_IconEditor.DEVICE_GROUP_LABEL group = Form_IconEditor.DEVICE_GROUP_LABEL.None;
            if (cBox_DeviceType.SelectedItem != null)
            {
                switch (DevicesAndScenes.deviceTypeName_UI2Enum[cBox_DeviceType.SelectedItem.ToString()])
                {
                    case DevicesAndScenes.DEVICE_TYPE.Light:
                    case DevicesAndScenes.DEVICE_TYPE.AdjustableLight:
                    case DevicesAndScenes.DEVICE_TYPE.AdjustableTemperatureColorAndLight:
                        group = Form_IconEditor.DEVICE_GROUP_LABEL.Light;
                        break;
                    case DevicesAndScenes.DEVICE_TYPE.Curtain:
                        group = Form_IconEditor.DEVICE_GROUP_LABEL.Curtain;
                        break;
                    case DevicesAndScenes.DEVICE_TYPE.AirConditioning:
                        group = Form_IconEditor.DEVICE_GROUP_LABEL.AirCondition;
                        break;
                }
            }
            // The group goes in the high byte and the device label in the low byte, giving one
            // 16-bit filter value for the icon editor.
            return (UInt16)(((int)group << 8) | (int)Form_IconEditor.ICON_TYPE_LABEL.Device);
        }

        private void btn_Icon_Click(object sender, EventArgs e)
        {
            // The filter is read from the type box at click time, not from the saved type, so
            // changing the type first changes which icons are offered.
            Form_IconEditor f = new Form_IconEditor(device.iconPath, iconLimitType());
            if (f.ShowDialog() == DialogResult.OK)
            {
                device.iconPath = f.iconPathValue;
                // The chosen image is converted to bytes here, because the preview and the rest of
                // the device record read the icon from iconStream, not from the path.
                device.iconStream = Form1.Bitmap2Byte(f.iconImage);
                refressIcon();
            }
        }

        private void btn_IconColor_Click(object sender, EventArgs e)
        {
            Form_IconColor f = new Form_IconColor(device.iconColor);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The colour is written to the device at once and the preview redrawn from it.
                device.iconColor = f.colorValue;
                refressIcon();
            }
        }

        private void btn_Gateway_Click(object sender, EventArgs e)
        {
            Form_GatewayList f = new Form_GatewayList(device.gateWay);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // The keys come back in the list's order, which is sorted by gateway index, not in
                // the order they were checked.
                device.gateWay = f.selectedGateway.ToArray();
                refressGateway();
            }
        }

        /// <summary>
        /// Refills the address list for the chosen type, as Form_UpdateType does.
        /// </summary>
        private void cBox_AddressType_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillAddressIndex(cBox_AddressType, cBox_AddressIndex);
        }

        internal static void fillAddressIndex(ComboBox cBox_AddressType, ComboBox cBox_AddressIndex)
        {
            // Cleared first, so with no type selected the address list stays empty.
            cBox_AddressIndex.Items.Clear();
            if (cBox_AddressType.SelectedIndex != -1)
            {
                DevicesAndScenes.TARGET_TYPE addressType = DevicesAndScenes.TargetTypeName_UI2Enum[cBox_AddressType.SelectedItem.ToString()];
                // The entries come from TargetTypeIncludeTargetIndex for the type. Selecting the
                // first entry means an untouched box is read as index 0.
                cBox_AddressIndex.Items.AddRange(DevicesAndScenes.TargetTypeIncludeTargetIndex[addressType]);
                if (cBox_AddressIndex.Items.Count > 0)
                    cBox_AddressIndex.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The address is checked with Form_UpdateType's ranges: address 0-63, group 0-15, ALL
        /// stores 0, and no address type is refused. The device and scene dialogs share it.
        /// </summary>
        internal static bool checkAddress(ComboBox cBox_AddressType, ComboBox cBox_AddressIndex, ref DevicesAndScenes.TARGET_TYPE targetType, ref byte targetIndex)
        {
            // No selected type is treated as NONE and falls to the default branch, which refuses
            // it.
            DevicesAndScenes.TARGET_TYPE addressType = cBox_AddressType.SelectedItem == null ? DevicesAndScenes.TARGET_TYPE.NONE : DevicesAndScenes.TargetTypeName_UI2Enum[cBox_AddressType.SelectedItem.ToString()];
            switch (addressType)
            {
                case DevicesAndScenes.TARGET_TYPE.ADDRESS:
                    // The stored value is the entry's position in the list, not its text; picking
                    // the fifth entry stores 4.
                    if (cBox_AddressIndex.SelectedIndex >= 0 && cBox_AddressIndex.SelectedIndex <= 63)
                    {
                        targetIndex = (byte)cBox_AddressIndex.SelectedIndex;
                        break;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("地址范围为0--63");
                    else
                        Form_MessageBox.Show("Address range is 0-63");
                    return false;
                case DevicesAndScenes.TARGET_TYPE.GROUP:
                    if (cBox_AddressIndex.SelectedIndex >= 0 && cBox_AddressIndex.SelectedIndex <= 15)
                    {
                        targetIndex = (byte)cBox_AddressIndex.SelectedIndex;
                        break;
                    }
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("组范围为0--15");
                    else
                        Form_MessageBox.Show("Group range is 0-15");
                    return false;
                case DevicesAndScenes.TARGET_TYPE.ALL:
                    // ALL ignores the address list and always stores 0.
                    targetIndex = 0;
                    break;
                default:
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("请选择标准的地址类型");
                    else
                        Form_MessageBox.Show("Please select a standard address type");
                    return false;
            }
            // Both ref outputs are written only on success. A refusal returns before either is
            // touched, so the device keeps its previous address.
            targetType = addressType;
            return true;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // On a refused address, the dialog stays open and none of the other boxes are copied
            // into the device.
            if (!checkAddress(cBox_AddressType, cBox_AddressIndex, ref device.targetType, ref device.targetIndex)) return;

            // The position, names and type are copied only after the address has passed
            // validation.
            device.index = cBox_Index.SelectedIndex;
            device.deviceName = tBox_Name.Text;
            device.deviceNameSIM = tBox_NameSIM.Text;
            device.deviceNameTRA = tBox_NameTRA.Text;
            // The type is stored by mapping the selected display string back to its enum value.
            device.deviceType = DevicesAndScenes.deviceTypeName_UI2Enum[cBox_DeviceType.SelectedItem.ToString()];
            this.DialogResult = DialogResult.OK;
        }

        private void btn_Cancle_Click(object sender, EventArgs e)
        {
            // This only closes the dialog; it does not undo icon, colour or gateway changes
            // already written by the sub-dialogs.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
