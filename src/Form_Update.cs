/*
 * Runs a batch-edit dialog over a list of scenes or of devices, with one check box per item whose
 * Tag holds that item. The constructor picks the mode and builds the boxes, and the "all"/"none"
 * radio buttons and the item boxes keep each other in sync through two Tag flags that stop their
 * handlers from re-entering each other. Each edit button opens a sub-dialog and, on OK, copies the
 * returned fields into every checked item's Tag and raises a matching change flag. Save gathers
 * every Tag, checked or not, into a dictionary keyed by item index and closes with OK, after which
 * the caller reads the dictionary and the flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static LCD7Editor.DevicesAndScenes;

namespace LCD7Editor {
    public partial class Form_Update : Form {
        private const string deviceType = "Device";
        private const string sceneType = "Scene";

        /// <summary>
        /// Set by each constructor to one of the two constants above; the gateway, address, icon
        /// and save handlers branch on it to know which type to cast each Tag to.
        /// </summary>
        private string type = "";

        /// <summary>
        /// Stay null until Save runs, so after Cancel both properties return null; only the
        /// dictionary for the current mode is filled.
        /// </summary>
        private Dictionary<int, SCENE> _itemScene;
        private Dictionary<int, DEVICE> _itemDevice;

        public Dictionary<int,SCENE> itemScene{
            get{
                return _itemScene;
            }
        }

        public Dictionary<int,DEVICE> itemDevice{
            get{
                return _itemDevice;
            }
        }

        /// <summary>
        /// Each change flag turns true only when its dialog returns OK while at least one box is
        /// checked; nothing resets it within this form.
        /// </summary>
        public bool changeSceneAdjust{
            get{
                return _changeSceneAdjust;
            }
        }

        bool _changeSceneAdjust = false;

        public bool changeSceneType {
            get {
                return _changeSceneType;
            }
        }

        bool _changeSceneType = false;

        public bool changeDeviceType {
            get {
                return _changeDeviceType;
            }
        }

        bool _changeDeviceType = false;

        public bool changeGateway{
            get{
                return _changeGateway;
            }
        }

        bool _changeGateway = false;

        public bool changeAddress {
            get {
                return _changeAddress;
            }
        }

        bool _changeAddress = false;

        public bool changeIconBackgroud {
            get {
                return _changeIconBackgroud;
            }
        }

        bool _changeIconBackgroud = false;

        /// <summary>
        /// Builds one box per scene labelled "index-name", for example index 3 named "Lamp" gives
        /// "3-Lamp", using the SIM name when the language is Chinese; the Tag keeps the scene
        /// itself for later edits and for Save.
        /// </summary>
        private void createCheckBox(List<SCENE> items) {
            foreach (SCENE item in items) {
                CheckBox cBox = new CheckBox();
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    cBox.Text = item.index + "-" + item.sceneNameSIM;
                else
                    cBox.Text = item.index + "-" + item.sceneName;
                cBox.Tag = item;
                cBox.CheckedChanged += ckBox_CheckedChanged;
                fLPanel_Items.Controls.Add(cBox);
            }
        }

        /// <summary>
        /// Same as the scene overload, but labels each box with the device index and device name.
        /// </summary>
        private void createCheckBox(List<DEVICE> items) {
            foreach (DEVICE item in items) {
                CheckBox cBox = new CheckBox();
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    cBox.Text = item.index + "-" + item.deviceNameSIM;
                else
                    cBox.Text = item.index + "-" + item.deviceName;
                cBox.Tag = item;
                cBox.CheckedChanged += ckBox_CheckedChanged;
                fLPanel_Items.Controls.Add(cBox);
            }
        }

        /// <summary>
        /// Scene mode: the device-type button is disabled because its handler casts every Tag to
        /// DEVICE, which would fail on a scene.
        /// </summary>
        public Form_Update(List<SCENE> item) {
            InitializeComponent();

            type = sceneType;
            // Both Tags start false so neither sync handler skips its work; the handlers cast them
            // to bool, so they must be set before any box can fire an event.
            fLPanel_Items.Tag = false;
            pan_rad.Tag = false;

            // Removes the designer's placeholder boxes, so every control in the panel is an item
            // box; each handler's cast of Controls[i] to CheckBox and of its Tag to an item relies
            // on this.
            fLPanel_Items.Controls.Clear();

            btn_Address.Enabled = true;
            btn_DeviceType.Enabled = false;
            btn_Gateway.Enabled = true;
            btn_IconBackgroud.Enabled = true;
            btn_SceneAdjust.Enabled = true;
            btn_SceneType.Enabled = true;
            radBtn_All.Enabled = true;
            radBtn_None.Enabled = true;

            createCheckBox(item);
        }

        /// <summary>
        /// Device mode: the two scene buttons are disabled because their handlers cast every Tag to
        /// SCENE.
        /// </summary>
        public Form_Update(List<DEVICE> item) {
            InitializeComponent();

            type = deviceType;
            fLPanel_Items.Tag = false;
            pan_rad.Tag = false;

            fLPanel_Items.Controls.Clear();

            btn_Address.Enabled = true;
            btn_DeviceType.Enabled = true;
            btn_Gateway.Enabled = true;
            btn_IconBackgroud.Enabled = true;
            btn_SceneAdjust.Enabled = false;
            btn_SceneType.Enabled = false;
            radBtn_All.Enabled = true;
            radBtn_None.Enabled = true;

            createCheckBox(item);
        }

        private void Form_Update_Load(object sender, EventArgs e) {
            initalUiText();
        }

        /// <summary>
        /// Replaces the designer's Chinese captions with the ones for the current language; it runs
        /// on Load, so later language changes do not reach an open form.
        /// </summary>
        private void initalUiText() {
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) {
                radBtn_All.Text = "全部选中";
                radBtn_None.Text = "取消所有选择";
                btn_SceneAdjust.Text = "场景可调节类型";
                btn_SceneType.Text = "场景类型";
                btn_DeviceType.Text = "设备类型";
                btn_Gateway.Text = "网关";
                btn_Address.Text = "地址";
                btn_IconBackgroud.Text = "图标背景色";
                btn_Save.Text = "保存并退出";
                btn_Cancle.Text = "撤销所有编辑并退出";
            }
            else {
                radBtn_All.Text = "Select all";
                radBtn_None.Text = "Cancel selected";
                btn_SceneAdjust.Text = "Scene adjustable type";
                btn_SceneType.Text = "Scene type";
                btn_DeviceType.Text = "Equipment type";
                btn_Gateway.Text = "Gateway";
                btn_Address.Text = "Address";
                btn_IconBackgroud.Text = "Icon background color";
                btn_Save.Text = "Save & exit";
                btn_Cancle.Text = "Revoke all edits and quit";
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, so one switch calls it twice, once for the button
        /// that turns off and once for the one that turns on; each call acts only on whichever
        /// button is checked at that moment. With an empty list the loops do nothing.
        /// </summary>
        private void radBtn_CheckedChanged(object sender, EventArgs e) {
            // True while ckBox_CheckedChanged is setting the radio buttons to match the boxes;
            // without this return, that update would check or clear every box again.
            if ((bool)fLPanel_Items.Tag)
                return;

            // Makes each box's CheckedChanged return early while the loop below flips them, so the
            // boxes do not try to set the radio buttons mid-loop.
            pan_rad.Tag = true;

            if (radBtn_All.Checked) {
                for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                    CheckBox cBox = (CheckBox)fLPanel_Items.Controls[i];
                    cBox.Checked = true;
                }
            }
            else if (radBtn_None.Checked) {
                for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                    CheckBox cBox = (CheckBox)fLPanel_Items.Controls[i];
                    cBox.Checked = false;
                }
            }

            pan_rad.Tag = false;
        }

        /// <summary>
        /// Sets the radio buttons to reflect the boxes: "all" when every box is checked, "none"
        /// when every box is clear, and neither when they differ. For example, with three boxes,
        /// checking the third after the first two gives no mismatch, so i reaches 2 and radBtn_All
        /// is checked. With boxes true, false, true, a mismatch at i = 1 clears both radio buttons
        /// and stops.
        /// </summary>
        private void ckBox_CheckedChanged(object sender, EventArgs e) {
            if ((bool)pan_rad.Tag)
                return;

            // Tells radBtn_CheckedChanged to ignore the radio changes made below, so a mixed
            // selection is not overwritten.
            fLPanel_Items.Tag = true;

            // Only a box's own event calls this, so the panel holds at least one box and index 0
            // exists.
            bool itemChecked = ((CheckBox)fLPanel_Items.Controls[0]).Checked;
            // The loop starts at the first box itself, so a single item also reaches the last-index
            // check below.
            for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                if (((CheckBox)fLPanel_Items.Controls[i]).Checked != itemChecked) {
                    radBtn_All.Checked = false;
                    radBtn_None.Checked = false;
                    break;
                }
                if (i == fLPanel_Items.Controls.Count - 1) {
                    if (itemChecked == true) {
                        radBtn_All.Checked = true;
                        radBtn_None.Checked = false;
                    }
                    else {
                        radBtn_All.Checked = false;
                        radBtn_None.Checked = true;
                    }
                }
            }

            fLPanel_Items.Tag = false;
        }

        /// <summary>
        /// Applies the adjustable type chosen in the sub-dialog to every checked scene; on Cancel,
        /// or with no box checked, no Tag changes and the flag stays as it was.
        /// </summary>
        private void btn_SceneAdjust_Click(object sender, EventArgs e) {
            Form_UpdateType form = new Form_UpdateType("sceneAdju");
            if (form.ShowDialog() == DialogResult.OK) {
                for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                    if (((CheckBox)fLPanel_Items.Controls[i]).Checked) {
                        // Each edit is written back into the Tag, so the change persists even if
                        // the cast yields a separate copy of the item.
                        SCENE item = (SCENE)((CheckBox)fLPanel_Items.Controls[i]).Tag;
                        item.sceneAdjustableType = form.scene.sceneAdjustableType;
                        ((CheckBox)fLPanel_Items.Controls[i]).Tag = item;
                        _changeSceneAdjust = true;
                    }
                }
            }
        }

        /// <summary>
        /// Copies both the scene type and its value from the sub-dialog, so the two fields of a
        /// checked scene stay in step.
        /// </summary>
        private void btn_SceneType_Click(object sender, EventArgs e) {
            Form_UpdateType form = new Form_UpdateType("sceneType");
            if (form.ShowDialog() == DialogResult.OK) {
                for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                    if (((CheckBox)fLPanel_Items.Controls[i]).Checked) {
                        SCENE item = (SCENE)((CheckBox)fLPanel_Items.Controls[i]).Tag;
                        item.sceneType = form.scene.sceneType;
                        item.sceneTypeValue = form.scene.sceneTypeValue;
                        ((CheckBox)fLPanel_Items.Controls[i]).Tag = item;
                        _changeSceneType = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only enabled in device mode; copies the chosen device type to every checked device.
        /// </summary>
        private void btn_DeviceType_Click(object sender, EventArgs e) {
            Form_UpdateType form = new Form_UpdateType("deviceType");
            if (form.ShowDialog() == DialogResult.OK) {
                for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                    if (((CheckBox)fLPanel_Items.Controls[i]).Checked) {
                        DEVICE item = (DEVICE)((CheckBox)fLPanel_Items.Controls[i]).Tag;
                        item.deviceType = form.device.deviceType;
                        ((CheckBox)fLPanel_Items.Controls[i]).Tag = item;
                        _changeDeviceType = true;
                    }
                }
            }
        }

        /// <summary>
        /// The gateway picker opens with an empty starting selection, so its result replaces each
        /// checked item's gateways rather than adding to them.
        /// </summary>
        private void btn_Gateway_Click(object sender, EventArgs e) {
            Form_GatewayList form = new Form_GatewayList(new int[0]);
            if (form.ShowDialog() == DialogResult.OK) {
                if (type == deviceType) {
                    for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                        if (((CheckBox)fLPanel_Items.Controls[i]).Checked) {
                            DEVICE item = (DEVICE)((CheckBox)fLPanel_Items.Controls[i]).Tag;
                            item.gateWay = form.selectedGateway.ToArray();
                            ((CheckBox)fLPanel_Items.Controls[i]).Tag = item;
                            _changeGateway = true;
                        }
                    }
                }
                else if (type == sceneType) {
                    for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                        if (((CheckBox)fLPanel_Items.Controls[i]).Checked) {
                            SCENE item = (SCENE)((CheckBox)fLPanel_Items.Controls[i]).Tag;
                            item.gateWay = form.selectedGateway.ToArray();
                            ((CheckBox)fLPanel_Items.Controls[i]).Tag = item;
                            _changeGateway = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies both target type and target index together, taken from the sub-dialog's device or
        /// scene according to the mode.
        /// </summary>
        private void btn_Address_Click(object sender, EventArgs e) {
            Form_UpdateType form = new Form_UpdateType("address");
            if (form.ShowDialog() == DialogResult.OK) {
                if (type == deviceType) {
                    for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                        if (((CheckBox)fLPanel_Items.Controls[i]).Checked) {
                            DEVICE item = (DEVICE)((CheckBox)fLPanel_Items.Controls[i]).Tag;
                            item.targetType = form.device.targetType;
                            item.targetIndex = form.device.targetIndex;
                            ((CheckBox)fLPanel_Items.Controls[i]).Tag = item;
                            _changeAddress = true;
                        }
                    }
                }
                else if (type == sceneType) {
                    for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                        if (((CheckBox)fLPanel_Items.Controls[i]).Checked) {
                            SCENE item = (SCENE)((CheckBox)fLPanel_Items.Controls[i]).Tag;
                            item.targetType = form.scene.targetType;
                            item.targetIndex = form.scene.targetIndex;
                            ((CheckBox)fLPanel_Items.Controls[i]).Tag = item;
                            _changeAddress = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the colour value from the colour dialog to every checked item in the current
        /// mode.
        /// </summary>
        private void btn_IconBackgroud_Click(object sender, EventArgs e) {
            Form_IconColor form = new Form_IconColor();
            if (form.ShowDialog() == DialogResult.OK) {
                if (type == deviceType) {
                    for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                        if (((CheckBox)fLPanel_Items.Controls[i]).Checked) {
                            DEVICE item = (DEVICE)((CheckBox)fLPanel_Items.Controls[i]).Tag;
                            item.iconColor = form.colorValue;
                            ((CheckBox)fLPanel_Items.Controls[i]).Tag = item;
                            _changeIconBackgroud = true;
                        }
                    }
                }
                else if (type == sceneType) {
                    for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                        if (((CheckBox)fLPanel_Items.Controls[i]).Checked) {
                            SCENE item = (SCENE)((CheckBox)fLPanel_Items.Controls[i]).Tag;
                            item.iconColor = form.colorValue;
                            ((CheckBox)fLPanel_Items.Controls[i]).Tag = item;
                            _changeIconBackgroud = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Includes every item, checked or not, so the dictionary holds the full list with edits
        /// applied; it is rebuilt on each click.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e) {
            if (type == deviceType) {
                _itemDevice = new Dictionary<int, DEVICE>();
                for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                    DEVICE dItem = (DEVICE)fLPanel_Items.Controls[i].Tag;
                    // Dictionary.Add throws on a repeated key, so two items with the same index
                    // make Save fail before the dialog closes.
                    _itemDevice.Add(dItem.index, dItem);
                }
            }
            else if (type == sceneType) {
                _itemScene = new Dictionary<int, SCENE>();
                for (int i = 0; i < fLPanel_Items.Controls.Count; i++) {
                    SCENE sItem = (SCENE)fLPanel_Items.Controls[i].Tag;
                    _itemScene.Add(sItem.index, sItem);
                }
            }

            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes with Cancel without building the dictionaries, so itemScene and itemDevice stay
        /// null even if the Tags were already edited.
        /// </summary>
        private void btn_Cancle_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
