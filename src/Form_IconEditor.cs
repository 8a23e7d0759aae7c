/*
 * Runs a modal icon picker over a library kept under Icon_Templates beside the executable. On
 * load, a JSON index is deserialized into icon lists, and only lists whose folder exists are
 * offered in the combo box. The checkboxes are then fixed by the caller's 16-bit limit. Selecting
 * a list decodes each icon into a 70x70 thumbnail kept in itemList, and refressiconlist copies the
 * subset that passes the type checkboxes and the limit's device group into the grouped ListView.
 * Confirming writes the chosen list and file names into iconPathValue and loads a 130x130 copy
 * into iconImage; both are public and carry the result out once DialogResult is OK.
 */
using System.IO;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization.Json;
using System.Text;

namespace LCD7Editor
{
    public partial class Form_IconEditor : Form
    {
        /// <summary>
        /// Folder name relative to Application.StartupPath; each icon list is a subfolder of it and
        /// each icon a file in that subfolder.
        /// </summary>
        public const string IconDirectoryPath = "Icon_Templates";
        /// <summary>
        /// Relative path of the JSON index; LoadIconList prefixes it with Application.StartupPath.
        /// </summary>
        private string IconJSONPath = System.IO.Path.Combine(IconDirectoryPath, "IconJSON.json");

        /// <summary>
        /// Flag values matching the bits of a label's low byte, as tested by iconTypeValue; when
        /// several bits are set, only one of them wins there.
        /// </summary>
        public enum ICON_TYPE_LABEL : int
        {
            None = 0x00,
            Scene = 0x01,
            Device = 0x02,
            Area = 0x04
        }

        /// <summary>
        /// Values matching a label's high byte, as decoded by iconGroupValue; only exact single
        /// values map to a member.
        /// </summary>
        public enum DEVICE_GROUP_LABEL : int
        {
            None = 0x00,
            Light = 0x01,
            Curtain = 0x02,
            OtherDevice = 0x04,
            AirCondition = 0x08
        }

        /// <summary>
        /// Label in the same 16-bit layout as the TypeIcon values. Its low byte locks the type
        /// checkboxes in the load handler, and its high byte, when it decodes to a device group,
        /// hides device icons of other groups. Zero means no limit.
        /// </summary>
        private UInt16 limitType = 0;

        /// <summary>
        /// Result image, set only by button_OK_Click just before DialogResult becomes OK.
        /// </summary>
        public Bitmap iconImage;
        /// <summary>
        /// Holds the selection passed to the constructor and receives the picked list and icon
        /// names on confirm; being a struct, it is a copy of the caller's value.
        /// </summary>
        public Icon_Struct iconPathValue;
        /// <summary>
        /// Filled by LoadIconList; it is an empty list rather than null whenever reading the index
        /// fails.
        /// </summary>
        private List<Icon_Struct_List> iconList;
        /// <summary>
        /// The list whose icons are loaded now; reset to a default struct, whose fields are null,
        /// each time the combo selection changes.
        /// </summary>
        private Icon_Struct_List currentIconList = new Icon_Struct_List();
        /// <summary>
        /// Every successfully decoded icon item of the current list, whether shown or not;
        /// refressiconlist rebuilds the ListView from it on each filter change.
        /// </summary>
        private List<ListViewItem> itemList = new List<ListViewItem>();

        /// <summary>
        /// Null or blank names become empty strings so the lookups in the load handler always have
        /// a string to match. LimitType is stored for the load handler and the device group filter.
        /// </summary>
        public Form_IconEditor(Icon_Struct valuePar, UInt16 LimitType)
        {
            InitializeComponent();
            
            if (string.IsNullOrWhiteSpace(valuePar.NameList))
                valuePar.NameList = string.Empty;
            if (string.IsNullOrWhiteSpace(valuePar.NameIcon))
                valuePar.NameIcon = string.Empty;

            iconPathValue = valuePar;

            limitType = LimitType;
        }


        /// <summary>
        /// Order matters here. The index must be loaded before initalUI fills the combo, and the
        /// checkboxes are set before a list is selected so the first icon load is filtered by them.
        /// With a type limit, unchecking "all" fires its handler, which clears the three type
        /// boxes; then only the matching type is checked again, and every box stays disabled.
        /// Example: a limit of 0x0102 gives Device, so only device icons remain visible.
        /// </summary>
        private void Form_IconEditor_Load(object sender, EventArgs e)
        {
            initalUiText();

            LoadIconList();
            initalUI();
            ICON_TYPE_LABEL ctrValue = iconTypeValue(limitType);
            if (ctrValue == ICON_TYPE_LABEL.None)
            {
                // Nothing before this point changes checkBox_all, so it is still checked from the
                // designer and this assignment fires no event.
                checkBox_all.Checked = true;
                checkBox_all.Enabled = true;
                checkBox_area.Enabled = true;
                checkBox_device.Enabled = true;
                checkBox_scene.Enabled = true;
            }
            else
            {
                checkBox_all.Checked = false;
                checkBox_all.Enabled = false;
                checkBox_area.Enabled = false;
                checkBox_device.Enabled = false;
                checkBox_scene.Enabled = false;
            }
            switch (ctrValue)
            {
                case ICON_TYPE_LABEL.Area:
                    checkBox_area.Checked = true;
                    break;
                case ICON_TYPE_LABEL.Device:
                    checkBox_device.Checked = true;
                    break;
                case ICON_TYPE_LABEL.Scene:
                    checkBox_scene.Checked = true;
                    break;
            }
            // Setting SelectedItem fires the combo handler, which loads and filters the list's
            // icons before this loop searches them. Only items that passed the filter are in the
            // view, so a saved icon of a hidden type is not selected.
            if (cBox_iconListName.Items.Contains(iconPathValue.NameList))
            {
                cBox_iconListName.SelectedItem = iconPathValue.NameList;
                // With MultiSelect off, if several items share the key, the last one selected
                // stays selected.
                for (int i = 0; i < lView_icons.Items.Count; i++)
                {
                    if (lView_icons.Items[i].ImageKey == iconPathValue.NameIcon)
                    {
                        lView_icons.Items[i].Selected = true;
                        lView_icons.Items[i].EnsureVisible();
                    }
                }
            }
            else
            {
                // Picking index 0 fires the combo handler and loads the first available list; with
                // no lists the view stays empty.
                if (cBox_iconListName.Items.Count > 0) cBox_iconListName.SelectedIndex = 0;
                else cBox_iconListName.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Sets captions for the two languages at runtime, overwriting the Chinese text set in the
        /// designer.
        /// </summary>
        private void initalUiText()
        {
            if(GlobalSetting.language==GlobalSetting.LANGUAGE.Chinese)
            {
                this.Text = "图标库";
                this.label1.Text = "图标库:";
                this.checkBox_all.Text = "全部";
                this.checkBox_area.Text = "区域";
                this.checkBox_scene.Text = "场景";
                this.checkBox_device.Text = "设备";
                this.button_OK.Text = "确定";
                this.button_Cancel.Text = "取消";
            }
            else
            {
                this.Text = "Icon library";
                this.label1.Text = "Icon library";
                this.checkBox_all.Text = "ALL";
                this.checkBox_area.Text = "Area";
                this.checkBox_scene.Text = "Scene";
                this.checkBox_device.Text = "Device";
                this.button_OK.Text = "Confirm";
                this.button_Cancel.Text = "Cancel";
            }
        }

        /// <summary>
        /// Adds a list name to the combo only if its folder exists, and shows one notice however
        /// many lists are missing. Requires iconList to be set, so it runs after LoadIconList.
        /// </summary>
        private void initalUI()
        {
            bool anyMissing = false;
            cBox_iconListName.Items.Clear();
            for (int i = 0; i < iconList.Count; i++)
            {
                if (Directory.Exists(Path.Combine(Application.StartupPath, IconDirectoryPath, iconList[i].NameList)))
                {
                    cBox_iconListName.Items.Add(iconList[i].NameList);
                }
                else
                {
                    anyMissing = true;
                }
            }
            if(anyMissing)
            {
                if(GlobalSetting.language==GlobalSetting.LANGUAGE.Chinese)Form_MessageBox.Show("部分图标类已丢失。");
                else Form_MessageBox.Show("Some icon classes have been lost.");
            }
        }
        /// <summary>
        /// Both a missing file and any exception while reading or deserializing leave iconList as
        /// an empty list and show the same corruption message, so the form still opens with no
        /// lists.
        /// </summary>
        private void LoadIconList()
        {
            try
            {
                string path = Path.Combine(Application.StartupPath,IconJSONPath);
                if (!Directory.Exists(Path.GetDirectoryName(path)) || !File.Exists(path))
                {
                    iconList = new List<Icon_Struct_List>();
                    if(GlobalSetting.language==GlobalSetting.LANGUAGE.Chinese)Form_MessageBox.Show("图标库相关文件已损坏。");
                    else Form_MessageBox.Show("Icon library related files are corrupt.");
                }
                else
                {
                    // The file is read as UTF-8 text and turned back into UTF-8 bytes because
                    // DataContractJsonSerializer reads from a stream.
                    StreamReader sr = new StreamReader(path, Encoding.UTF8);
                    string json = sr.ReadToEnd();
                    sr.Close();
                    using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(List<Icon_Struct_List>));
                        iconList = (List<Icon_Struct_List>)serializer.ReadObject(stream);
                    }
                }
            }
            catch
            {
                iconList = new List<Icon_Struct_List>();
                if(GlobalSetting.language==GlobalSetting.LANGUAGE.Chinese)Form_MessageBox.Show("图标库相关文件已损坏。");
                else Form_MessageBox.Show("Icon library related files are corrupt.");
            }
        }
        /// <summary>
        /// Produces a 70x70 thumbnail, the ImageList size, for the ListView. An image whose longer
        /// side is at least 70 is scaled so that side becomes 70, keeping the aspect ratio with a
        /// floor of 1 pixel; a smaller image is copied at its own size. The result is centred on a
        /// transparent canvas. Returns false on any exception, and then bt must not be used.
        /// </summary>
        private bool creatIconImage(string path, out Bitmap bt)
        {
            // Gives the out parameter a value even if opening the file throws.
            bt = new Bitmap(1, 1);
            FileStream fileStream = null;

            try
            {
                //使用文件流打开icon图片，达到不占用文件资源
                fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                bt = new Bitmap(fileStream);
                Bitmap bt2;
                // Example: a 140x70 image takes this branch and is scaled to 70x35, since
                // 70*70/140 is 35; a 40x30 image is copied unchanged.
                if (bt.Width >= bt.Height)
                {
                    if (imageList_icons.ImageSize.Width <= bt.Width)
                    {
                        bt2 = new Bitmap(bt, new Size(imageList_icons.ImageSize.Width, imageList_icons.ImageSize.Width * bt.Height / bt.Width > 0 ? imageList_icons.ImageSize.Width * bt.Height / bt.Width : 1));
                    }
                    else
                    {
                        bt2 =new Bitmap( bt);
                    }
                }
                else
                {
                    if (imageList_icons.ImageSize.Height <= bt.Height)
                    {
                        // Example: a 50x200 image is scaled to 17x70, since 50*70/200 is 17 in
                        // integer division; a 1x500 image would give 0, so the width is raised to
                        // 1.
                        bt2 = new Bitmap(bt, new Size(bt.Width * imageList_icons.ImageSize.Height / bt.Height > 0 ? bt.Width * imageList_icons.ImageSize.Height / bt.Height : 1, imageList_icons.ImageSize.Height));
                    }
                    else
                    {
                        bt2 =new Bitmap( bt);
                    }
                }
                //释放文件流
                fileStream.Close();
                // bt2 is a separate copy, so the decoded source can be released here and the
                // variable bt reused for the canvas.
                bt.Dispose();
                bt = new Bitmap(imageList_icons.ImageSize.Width, imageList_icons.ImageSize.Height);
                Graphics gg = Graphics.FromImage(bt);
                // Clearing to alpha 0 makes the margins around a non-square icon transparent.
                gg.Clear(Color.FromArgb(0, 255, 255, 255));
                // Example: a 70x35 thumbnail is drawn at (0, 17), leaving 17 transparent rows
                // above and 18 below.
                gg.DrawImage(bt2, new Point((bt.Width - bt2.Width) / 2, (bt.Height - bt2.Height) / 2));
                bt2.Dispose();
                gg.Dispose();
                return true;
            }
            catch
            {
                fileStream?.Close();
                return false;
            }
        }
        /// <summary>
        /// Rebuilds everything for the chosen list: view items, ImageList and itemList are cleared
        /// first, so a -1 selection leaves an empty view. Only the first entry in iconList with the
        /// selected name is used. Each icon is added to the ImageList under its file name, and the
        /// ListViewItem uses that same name as text and image key, which is how TypeIcon and the OK
        /// handler find it later.
        /// </summary>
        private void cBox_iconListName_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool anyMissing = false;
            lView_icons.Items.Clear();
            imageList_icons.Images.Clear();
            itemList.Clear();
            currentIconList = new Icon_Struct_List();
            if (cBox_iconListName.SelectedIndex == -1)
            {

            }
            else
            {
                for (int i = 0; i < iconList.Count; i++)
                {
                    if (iconList[i].NameList == cBox_iconListName.SelectedItem.ToString())
                    {
                        // For the list with this exact name, the hidden track bar is moved to the
                        // middle, and its ValueChanged handler turns the view background mid grey.
                        if(iconList[i].NameList=="White Icon")
                        {
                            this.trackBar_backcolor.Value = 10;
                        }
                        currentIconList = iconList[i];
                        for (int j = 0; j < currentIconList.NameIcon.Length; j++)
                        {
                            Bitmap icon;
                            string pathicon = Path.Combine(Application.StartupPath, IconDirectoryPath, currentIconList.NameList, currentIconList.NameIcon[j]);
                            // A file that is missing or fails to decode is skipped and noted; one
                            // notice is shown after the loop.
                            if (File.Exists(pathicon) && creatIconImage(pathicon, out icon))
                            {
                                imageList_icons.Images.Add(currentIconList.NameIcon[j], icon);

                                ListViewItem item = new ListViewItem(currentIconList.NameIcon[j], currentIconList.NameIcon[j]);
                                itemList.Add(item);
                            }
                            else
                            {
                                anyMissing = true;
                            }

                        }
                        if (anyMissing)
                        {
                            if(GlobalSetting.language==GlobalSetting.LANGUAGE.Chinese)Form_MessageBox.Show("部分图标已丢失。");
                            else Form_MessageBox.Show("Some icons have been lost.");
                        }
                        // Filtering happens here, so itemList holds all loaded icons and the view
                        // only the ones the checkboxes and limit allow.
                        refressiconlist();
                        // Moves keyboard focus to the ListView.
                        lView_icons.Select();
                        break;
                    }
                }
            }
            
        }

        /// <summary>
        /// Reads only the low byte and checks bits in the fixed order Scene, Device, Area. Example:
        /// 0x0103 has low byte 0x03 and gives Scene; 0x0806 gives Device; 0x0100 gives None.
        /// </summary>
        private ICON_TYPE_LABEL iconTypeValue(UInt16 group_type_label)
        {
            byte lowByte = (byte)group_type_label;
            if ((lowByte & 0x01) == (0x01)) return ICON_TYPE_LABEL.Scene;
            else if ((lowByte & 0x02) == (0x02)) return ICON_TYPE_LABEL.Device;
            else if ((lowByte & 0x04) == (0x04)) return ICON_TYPE_LABEL.Area;
            else return ICON_TYPE_LABEL.None;
        }

        /// <summary>
        /// Returns a group only when the low byte is exactly 2, meaning Device and no other bit,
        /// and the high byte is exactly one of 0x01, 0x02, 0x04 or 0x08. Example: 0x0802 gives
        /// AirCondition, 0x0803 gives None because of the low byte, and 0x0302 gives None because
        /// the high byte has two bits.
        /// </summary>
        private DEVICE_GROUP_LABEL iconGroupValue(UInt16 group_type_label)
        {
            byte b8 = (byte)group_type_label;
            if (b8 != 2) return DEVICE_GROUP_LABEL.None;
            b8 = (byte)(group_type_label >> 8);
            switch (b8)
            {
                case 0x01:
                    return DEVICE_GROUP_LABEL.Light;
                case 0x02:
                    return DEVICE_GROUP_LABEL.Curtain;
                case 0x04:
                    return DEVICE_GROUP_LABEL.OtherDevice;
                case 0x08:
                    return DEVICE_GROUP_LABEL.AirCondition;
                default:
                    return DEVICE_GROUP_LABEL.None;
            }
        }

        /// <summary>
        /// Refills the view from itemList. An icon is shown only if its file name is a key in
        /// TypeIcon; its label then picks the checkbox that must be checked and the group it goes
        /// into. Device icons also need a group that iconGroupValue resolves, and that group must
        /// match the limit's group unless the limit's group is None.
        /// </summary>
        private void refressiconlist()
        {
            // Groups are cleared and added again so the keys used below exist on every refresh.
            lView_icons.Columns.Clear();
            lView_icons.Groups.Clear();
            lView_icons.Items.Clear();

            if(GlobalSetting.language==GlobalSetting.LANGUAGE.Chinese)
            {
                lView_icons.Groups.Add("scene", "场景");
                lView_icons.Groups.Add("area", "区域");
                lView_icons.Groups.Add("light", "灯具");
                lView_icons.Groups.Add("curtain", "窗帘");
                lView_icons.Groups.Add("airCondition", "空调");
                lView_icons.Groups.Add("otherDevice", "其他设备");
            }
            else
            {
                lView_icons.Groups.Add("scene", "Scene");
                lView_icons.Groups.Add("area", "Area");
                lView_icons.Groups.Add("light", "Light");
                lView_icons.Groups.Add("curtain", "Curtain");
                lView_icons.Groups.Add("airCondition", "Air conditioner");
                lView_icons.Groups.Add("otherDevice", "Other Device");

            }

            lView_icons.View = System.Windows.Forms.View.LargeIcon;

            for (int i = 0; i < this.itemList.Count; i++)
            {
                if(currentIconList.TypeIcon.ContainsKey(itemList[i].ImageKey))
                {
                    ICON_TYPE_LABEL type_label = iconTypeValue(currentIconList.TypeIcon[itemList[i].ImageKey]);
                    switch(type_label)
                    {
                        case ICON_TYPE_LABEL.None:
                            // A None label means no type bit is set in the low byte; such items
                            // are added without setting Group and appear only while "all" is
                            // checked.
                            if (checkBox_all.Checked) lView_icons.Items.Add(itemList[i]);
                            break;
                        case ICON_TYPE_LABEL.Scene:
                            if (checkBox_scene.Checked)
                            {
                                itemList[i].Group = lView_icons.Groups["scene"];
                                lView_icons.Items.Add(itemList[i]);
                            }
                            break;
                        case ICON_TYPE_LABEL.Area:
                            if (checkBox_area.Checked)
                            {
                                itemList[i].Group = lView_icons.Groups["area"];
                                lView_icons.Items.Add(itemList[i]);
                            }
                            break;
                        case ICON_TYPE_LABEL.Device:
                            if(checkBox_device.Checked)
                            {
                                // A device label whose group decodes to None, such as 0x0006,
                                // matches no case here and is never shown.
                                switch(iconGroupValue(currentIconList.TypeIcon[itemList[i].ImageKey]))
                                {
                                    case DEVICE_GROUP_LABEL.Light:
                                        // Example: with limitType 0x0102 only Light icons pass;
                                        // with limitType 0x0002 or 0, any device group passes.
                                        if (iconGroupValue(limitType) == DEVICE_GROUP_LABEL.None || iconGroupValue(limitType) == DEVICE_GROUP_LABEL.Light)
                                        {
                                            itemList[i].Group = lView_icons.Groups["light"];
                                            lView_icons.Items.Add(itemList[i]);
                                        }
                                        break;
                                    case DEVICE_GROUP_LABEL.Curtain:
                                        if (iconGroupValue(limitType) == DEVICE_GROUP_LABEL.None || iconGroupValue(limitType) == DEVICE_GROUP_LABEL.Curtain)
                                        {
                                            itemList[i].Group = lView_icons.Groups["curtain"];
                                            lView_icons.Items.Add(itemList[i]);
                                        }
                                        break;
                                    case DEVICE_GROUP_LABEL.AirCondition:
                                        if (iconGroupValue(limitType) == DEVICE_GROUP_LABEL.None || iconGroupValue(limitType) == DEVICE_GROUP_LABEL.AirCondition)
                                        {
                                            itemList[i].Group = lView_icons.Groups["airCondition"];
                                            lView_icons.Items.Add(itemList[i]);
                                        }
                                        break;
                                    case DEVICE_GROUP_LABEL.OtherDevice:
                                        if (iconGroupValue(limitType) == DEVICE_GROUP_LABEL.None || iconGroupValue(limitType) == DEVICE_GROUP_LABEL.OtherDevice)
                                        {
                                            itemList[i].Group = lView_icons.Groups["otherDevice"];
                                            lView_icons.Items.Add(itemList[i]);
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
            }
            lView_icons.ShowGroups = true;

        }

        /// <summary>
        /// The three type handlers are detached while their boxes change, otherwise each change
        /// would run its handler and refresh the view again; the view is refreshed once at the end.
        /// Removing a new EventHandler instance works because delegates compare equal by target and
        /// method.
        /// </summary>
        private void checkBox_all_CheckedChanged(object sender, EventArgs e)
        {

            checkBox_scene.CheckedChanged -= new System.EventHandler(this.checkBoxonoff_CheckedChanged);
            checkBox_device.CheckedChanged -= new System.EventHandler(this.checkBox_pervalue_CheckedChanged);
            checkBox_area.CheckedChanged -= new System.EventHandler(this.checkBox_value_CheckedChanged);

            if (checkBox_all.Checked)
            {
                checkBox_scene.Checked = true;
                checkBox_device.Checked = true;
                checkBox_area.Checked = true;
            }
            else
            {
                checkBox_scene.Checked = false;
                checkBox_device.Checked = false;
                checkBox_area.Checked = false;
            }

            checkBox_scene.CheckedChanged += new System.EventHandler(this.checkBoxonoff_CheckedChanged);
            checkBox_device.CheckedChanged += new System.EventHandler(this.checkBox_pervalue_CheckedChanged);
            checkBox_area.CheckedChanged += new System.EventHandler(this.checkBox_value_CheckedChanged);
            refressiconlist();
        }

        /// <summary>
        /// Keeps "all" in step with the three type boxes: unchecking any box clears "all", and
        /// checking one when all three are checked sets "all". The "all" handler is detached during
        /// that change, since it would otherwise copy its new state onto every type box. Example:
        /// with all four checked, unchecking Scene leaves Device and Area checked and only clears
        /// "all".
        /// </summary>
        private void checkBoxonoff_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == false)
            {
                if (checkBox_all.Checked == true)
                {
                    checkBox_all.CheckedChanged -= new System.EventHandler(this.checkBox_all_CheckedChanged);
                    checkBox_all.Checked = false;
                    checkBox_all.CheckedChanged += new System.EventHandler(this.checkBox_all_CheckedChanged);
                }
            }
            else
            {
                if (checkBox_scene.Checked && checkBox_device.Checked && checkBox_area.Checked)
                {
                    checkBox_all.CheckedChanged -= new System.EventHandler(this.checkBox_all_CheckedChanged);
                    checkBox_all.Checked = true;
                    checkBox_all.CheckedChanged += new System.EventHandler(this.checkBox_all_CheckedChanged);
                }
            }
            refressiconlist();
        }

        /// <summary>
        /// Same logic as checkBoxonoff_CheckedChanged, wired to the device box.
        /// </summary>
        private void checkBox_pervalue_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == false)
            {
                if (checkBox_all.Checked == true)
                {
                    checkBox_all.CheckedChanged -= new System.EventHandler(this.checkBox_all_CheckedChanged);
                    checkBox_all.Checked = false;
                    checkBox_all.CheckedChanged += new System.EventHandler(this.checkBox_all_CheckedChanged);
                }
            }
            else
            {
                if (checkBox_scene.Checked && checkBox_device.Checked && checkBox_area.Checked)
                {
                    checkBox_all.CheckedChanged -= new System.EventHandler(this.checkBox_all_CheckedChanged);
                    checkBox_all.Checked = true;
                    checkBox_all.CheckedChanged += new System.EventHandler(this.checkBox_all_CheckedChanged);
                }
            }
            refressiconlist();
        }

        /// <summary>
        /// Same logic again, wired to the area box.
        /// </summary>
        private void checkBox_value_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked == false)
            {
                if (checkBox_all.Checked == true)
                {
                    checkBox_all.CheckedChanged -= new System.EventHandler(this.checkBox_all_CheckedChanged);
                    checkBox_all.Checked = false;
                    checkBox_all.CheckedChanged += new System.EventHandler(this.checkBox_all_CheckedChanged);
                }
            }
            else
            {
                if (checkBox_scene.Checked && checkBox_device.Checked && checkBox_area.Checked)
                {
                    checkBox_all.CheckedChanged -= new System.EventHandler(this.checkBox_all_CheckedChanged);
                    checkBox_all.Checked = true;
                    checkBox_all.CheckedChanged += new System.EventHandler(this.checkBox_all_CheckedChanged);
                }
            }
            refressiconlist();
        }

        /// <summary>
        /// Returns the confirmed icon stretched to exactly 130x130 regardless of aspect ratio, so a
        /// 200x100 image is distorted. The scaled copy is saved to memory in the source file's
        /// format and decoded again, so the result no longer reads the file; the memory stream
        /// stays open because GDI+ needs a Bitmap's source stream for the Bitmap's lifetime.
        /// </summary>
        private Bitmap GetBitmap(string path)
        {
            //先用文件流打开图片
            FileStream open = new FileStream(path, FileMode.Open);
            Bitmap bm = new Bitmap(open);//将文件流中的数据生成bitmap对象

            int size = 130;
            Bitmap btm = new Bitmap(bm, new Size(size, size));
            MemoryStream ms = new MemoryStream();//这里将图像保存到内存中，防止图片在使用时文件资源被占用
            btm.Save(ms, bm.RawFormat);
            open.Close();//释放文件流
            bm.Dispose();
            btm.Dispose();

            bm = new Bitmap(ms);
            return bm;
        }

        /// <summary>
        /// Requires a selected item; its ImageKey is the icon file name. The names are written to
        /// iconPathValue before the file check, so they stay changed even when the file is gone and
        /// the dialog stays open. Setting DialogResult closes a modal dialog.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if(lView_icons.SelectedItems.Count > 0)
            { 
                iconPathValue.NameIcon = lView_icons.SelectedItems[0].ImageKey;
                iconPathValue.NameList = cBox_iconListName.SelectedItem.ToString();
                var pathValue = Path.Combine(Application.StartupPath, IconDirectoryPath, iconPathValue.NameList, iconPathValue.NameIcon);
                if (File.Exists(pathValue))
                {
                    iconImage = GetBitmap(pathValue);
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    if(GlobalSetting.language==GlobalSetting.LANGUAGE.Chinese)Form_MessageBox.Show("选中的图标文件不存在。");
                    else Form_MessageBox.Show("The selected icon file does not exist.");
                }
            }
            else
            {
                if(GlobalSetting.language==GlobalSetting.LANGUAGE.Chinese)Form_MessageBox.Show("请先选择一个图标。");
                else Form_MessageBox.Show("Please select an icon first.");
            }
        }

        /// <summary>
        /// Setting DialogResult closes a modal dialog without touching iconPathValue or iconImage.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// The track bar and its label are hidden, so this runs when code sets the value, as the
        /// combo handler does for one list.
        /// </summary>
        private void trackBar_backcolor_ValueChanged(object sender, EventArgs e)
        {
            // Maps the track bar position to a grey level from white (value 0) to black (value
            // Maximum). Example: with Maximum 20, a value of 10 gives 0.5, so an RGB of 127 each.
            double darkness = trackBar_backcolor.Value * 1.0 / trackBar_backcolor.Maximum;
            this.lView_icons.BackColor = Color.FromArgb(255, (int)(255 - 255 * darkness), (int)(255 - 255 * darkness), (int)(255 - 255 * darkness));
        }
        /// <summary>
        /// Names one icon: the list folder and the file name in it; the full path combines
        /// StartupPath, Icon_Templates, NameList and NameIcon.
        /// </summary>
        public struct Icon_Struct
        {
            public string NameList;
            public string NameIcon;
        }
        /// <summary>
        /// One entry of the JSON index: the list folder, the icon file names to load, and a map
        /// from file name to a 16-bit label whose low byte holds the ICON_TYPE_LABEL bits and whose
        /// high byte the DEVICE_GROUP_LABEL value.
        /// </summary>
        public struct Icon_Struct_List
        {
            public string NameList;
            public string[] NameIcon;
            /// <summary>
            /// Icons missing from this map are loaded but never shown by refressiconlist.
            /// </summary>
            public Dictionary<string, UInt16> TypeIcon;
        }
    }
}
