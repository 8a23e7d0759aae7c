/*
 * Finds which placed device is under the mouse on the floor-plan panel and lets the user select it
 * or edit its type and address there. Each device's stored plan coordinate is turned into a pixel
 * on the drawn plan using the image size, imageScale, imageStart and BlockSize, and the Y axis is
 * flipped. The pixel is then shifted by the offset that centres btCAD in panel_CADLay. A left
 * click runs the hit tests and stores the result in the selection fields of
 * lcdData.currentDXFdevice, then syncs the group list and the device grid. A double click fills
 * panel_Editer from that selection, and button_OK_Click later writes the edit back through the
 * same fields. A timer builds random state tables for every lamp-like device and button and passes
 * them to ResetLampState and ResetButtonState.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using LCD7Editor.Properties;
using System.Runtime.Serialization.Formatters.Binary;
using System.Management;
using static LCD7Editor.GlobalSetting;

namespace LCD7Editor
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Checks each fan in list order and returns true for the first one hit; on a miss
        /// SelectedFan stays a default struct. The fan location becomes a pixel as
        /// X*W/(scale*BlockSize.X) - imageStart.X and H/scale - Y*H/(scale*BlockSize.Y) -
        /// imageStart.Y. For example, with W=1000, scale=2, BlockSize.X=500 and X=250, the pixel X
        /// is 250 - imageStart.X. A zero scale or BlockSize throws DivideByZeroException, because
        /// the maths is done in decimal.
        /// </summary>
        bool isSelectedFan(Point MouseLoc, bool IncludeTextArea, out AreaDeviceDXF.BLOCK_FAN_STRUCT SelectedFan)
        {
            // An out parameter must be assigned before any return, so a default value is set even
            // when nothing is hit.
            SelectedFan = new AreaDeviceDXF.BLOCK_FAN_STRUCT();
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockFan.Count; i++)
            {
                decimal px1, py1;
                px1 = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.X;
                py1 = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.Y;
                
                // Y example: with H=800, scale=2, BlockSize.Y=400 and Y=100, the result is 400 -
                // 200 - imageStart.Y = 200 - imageStart.Y. Banker's rounding sends an exact .5 to
                // the even integer, so 2.5 becomes 2.
                Point p = new Point(
                    (int)Math.Round(((decimal)lcdData.currentDXFdevice.Devices.BlockFan[i].location.X * (decimal)lcdData.currentWMF.imageFiledeletetransSize.Width) / (lcdData.currentWMF.imageScale * px1) - (decimal)lcdData.currentWMF.imageStart.X, 0, MidpointRounding.ToEven),
                    (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - ((decimal)lcdData.currentDXFdevice.Devices.BlockFan[i].location.Y * (decimal)lcdData.currentWMF.imageFiledeletetransSize.Height) / (lcdData.currentWMF.imageScale * py1) - (decimal)lcdData.currentWMF.imageStart.Y, 0, MidpointRounding.ToEven)
                    );
                // The bitmap is only a surface to measure the label with the form font; it and the
                // Graphics are made again for every fan in the loop and released after measuring.
                Bitmap bitmap = new Bitmap(100, 100);
                Graphics g = Graphics.FromImage(bitmap);
                string str = lcdData.currentDXFdevice.Devices.BlockFan[i].type + "\n" + lcdData.currentDXFdevice.Devices.BlockFan[i].add;
                SizeF sz = g.MeasureString(str, Font);
                g.Dispose(); bitmap.Dispose();
                // The label box has the same left edge as the device square, and its top sits one
                // label height above the square's top, so the text is drawn just above the marker.
                Point pdrawDevice = new Point(p.X - rectWidth / 2, p.Y - rectWidth / 2 - (int)Math.Ceiling(sz.Height));
                // This is the top-left of the plan bitmap when it is centred in the panel. It is
                // negative when the bitmap is larger than the panel, and every mouse point is
                // first reduced by it.
                Point pdrawCAD = new Point((panel_CADLay.Width - lcdData.currentWMF.btCAD.Width) / 2, (panel_CADLay.Height - lcdData.currentWMF.btCAD.Height) / 2);
                // The square is rectWidth wide around p and its edges count as hits. With
                // rectWidth=20 and p=(250,200), mouse X from 240 to 260 (after the offset)
                // matches.
                if (MouseLoc.X - pdrawCAD.X >= p.X - rectWidth / 2 && MouseLoc.X - pdrawCAD.X <= p.X + rectWidth / 2 && MouseLoc.Y - pdrawCAD.Y >= p.Y - rectWidth / 2 && MouseLoc.Y - pdrawCAD.Y <= p.Y + rectWidth / 2)
                {
                    SelectedFan = lcdData.currentDXFdevice.Devices.BlockFan[i];
                    return true;
                }
                // The label area is tried only after the square misses, and only when the caller
                // asks for it.
                if (IncludeTextArea)
                {
                    // The label box is MeasureString's size rounded up, so a fraction of a pixel
                    // still counts as inside.
                    if (MouseLoc.X - pdrawCAD.X >= pdrawDevice.X && MouseLoc.X - pdrawCAD.X <= pdrawDevice.X + (int)Math.Ceiling(sz.Width) && MouseLoc.Y - pdrawCAD.Y >= pdrawDevice.Y && MouseLoc.Y - pdrawCAD.Y <= pdrawDevice.Y + (int)Math.Ceiling(sz.Height))
                    {
                        SelectedFan = lcdData.currentDXFdevice.Devices.BlockFan[i];
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Hit test for button groups. It uses the same coordinate mapping as isSelectedFan,
        /// applied to CADlocation, and a box the size of the current group image centred on the
        /// mapped pixel. The first group in list order wins, and a miss leaves a default struct.
        /// </summary>
        bool isSelectedButtonGroup(Point MouseLoc, out AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT SelectedGroup,bool move)
        {
            SelectedGroup = new AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT();
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
            {
                decimal px1, py1;
                px1 = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.X;
                py1 = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.Y;
                Point p = new Point((int)Math.Round(((decimal)lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].CADlocation.X * (decimal)lcdData.currentWMF.imageFiledeletetransSize.Width) / (lcdData.currentWMF.imageScale * px1) - (decimal)lcdData.currentWMF.imageStart.X, 0, MidpointRounding.ToEven), (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - ((decimal)lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].CADlocation.Y * (decimal)lcdData.currentWMF.imageFiledeletetransSize.Height) / (lcdData.currentWMF.imageScale * py1) - (decimal)lcdData.currentWMF.imageStart.Y, 0, MidpointRounding.ToEven));
                Point pdrawCAD = new Point((panel_CADLay.Width - lcdData.currentWMF.btCAD.Width) / 2, (panel_CADLay.Height - lcdData.currentWMF.btCAD.Height) / 2);


                Rectangle rtY = new Rectangle();
                // The box size comes from the group image picked by getLampImageSize, so the hit
                // area follows the drawn icon size.
                rtY.Size = groupImageCAD[getLampImageSize()].Size;
                // With move set, the box grows by 10 pixels on every side. A 40x30 image at
                // (100,100) is hit from X 80 to 119 normally, and from 70 to 129 with move set.
                if (move)
                    rtY = new Rectangle(p.X - rtY.Width / 2 - 10, p.Y - rtY.Height / 2 - 10, rtY.Width + 20, rtY.Height + 20);
                else
                    rtY.Location = new Point(p.X - rtY.Width / 2, p.Y - rtY.Height / 2);
                // Rectangle.Contains leaves out the right and bottom edges, unlike the inclusive
                // test used for fans.
                if (rtY.Contains(new Point(MouseLoc.X - pdrawCAD.X, MouseLoc.Y - pdrawCAD.Y)))
                {
                    SelectedGroup = lcdData.currentDXFdevice.Devices.BlockButtonGroup[i];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the button-position dialog for the group selected in listView_groupDetail. The
        /// number after "group" in the item name is matched against each group's index, so "group3"
        /// picks the group with index 3. An item must be selected, and int.Parse throws if the rest
        /// of the name is not a number.
        /// </summary>
        private void toolStripMenuItem_list_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
            {
                if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index == int.Parse(listView_groupDetail.SelectedItems[0].Name.Replace("group", string.Empty)))
                {
                    // names, locations and bms are parallel arrays, one entry per button in the
                    // group's list order, and the dialog returns its results in that same order.
                    string[] names = new string[lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Count];
                    Point[] locations = new Point[names.Length];
                    Bitmap[] bms = new Bitmap[names.Length];
                    for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Count; j++)
                    {
                        names[j] = lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j].name;
                        locations[j] = lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j].GroupLocation;
                        bms[j] = getButtonImage(lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j].name, lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j].add, lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j].state, lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j].buttonType, buttonSize);
                    }
                    // buttonSize is used both to draw each button's image and by the dialog as the
                    // layout cell size.
                    Form_buttonLoctionEditor fm = new Form_buttonLoctionEditor(names, locations, bms, buttonSize);
                    if (fm.ShowDialog() == DialogResult.OK)
                    {
                        for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Count; j++)
                        {
                            // Each button is copied into a local, changed, and put back at the
                            // same index with RemoveAt and Insert, so the button order does not
                            // change.
                            AreaDeviceDXF.BLOCK_BUTTON_STRUCT buttonTemp = lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j];
                            buttonTemp.name = fm.buttonName[j];
                            buttonTemp.GroupLocation = fm.buttonLoc[j];
                            lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.RemoveAt(j);
                            lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Insert(j, buttonTemp);
                        }
                        // The group's detail and panel images are stored under the selected
                        // listView_groupPanel item's name plus ".png". They are replaced so both
                        // list views show the new layout after Refresh.
                        imageList_groupImageDetail.Images.RemoveByKey(listView_groupPanel.SelectedItems[0].Name + ".png");
                        imageList_groupImageDetail.Images.Add(listView_groupPanel.SelectedItems[0].Name + ".png", getGroupImageDetail(lcdData.currentDXFdevice.Devices.BlockButtonGroup[i]));
                        imageList_groupImage.Images.RemoveByKey(listView_groupPanel.SelectedItems[0].Name + ".png");
                        imageList_groupImage.Images.Add(listView_groupPanel.SelectedItems[0].Name + ".png", getGroupImage(lcdData.currentDXFdevice.Devices.BlockButtonGroup[i]));
                        listView_groupDetail.Refresh();
                        listView_groupPanel.Refresh();
                    }
                    // The search stops after the first matching group, whether the dialog was
                    // confirmed or cancelled.
                    return;
                }
            }
        }

        /// <summary>
        /// Handles plan clicks. A right click records the drawing-unit point for the context menu,
        /// and a left click selects a device and syncs the other views.
        /// </summary>
        private void panel_CADLay_MouseClick(object sender, MouseEventArgs e)
        {
            // mf being null means no plan is loaded, so no mapping data exists and the click is
            // ignored.
            if (lcdData.currentWMF.mf == null)
            {
                return;
            }
            
            // Any click closes an open inline editor without saving.
            panel_Editer.Visible = false;
            if (e.Button == MouseButtons.Right)
            {
                // The plan point under the mouse, in drawing units as panel_CADLay_DragDrop maps it,
                // is where the context menu marks a button panel.
                Point pi = new Point(e.X - (panel_CADLay.Width - lcdData.currentWMF.btCAD.Width) / 2, e.Y - (panel_CADLay.Height - lcdData.currentWMF.btCAD.Height) / 2);
                // This is the inverse of the hit-test mapping. Pixel X 250 with imageStart.X 0,
                // scale 2, BlockSize.X 500 and W 1000 maps back to 250. Pixel Y 200 with H 800,
                // scale 2 and BlockSize.Y 400 gives (400-200)*800/800 = 200.
                buttonSetLocCAD = new Point((int)Math.Round((decimal)(pi.X + lcdData.currentWMF.imageStart.X) * (lcdData.currentWMF.imageScale * (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.X) / lcdData.currentWMF.imageFiledeletetransSize.Width),
                    (int)Math.Round(((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - pi.Y - lcdData.currentWMF.imageStart.Y) * (lcdData.currentWMF.imageScale * (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.Y) / lcdData.currentWMF.imageFiledeletetransSize.Height));
                contextMenuStrip_Function.Show(panel_CADLay, e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Selection is skipped while moveButtonGroupregLoc holds any point other than
                // (0,0).
                if (moveButtonGroupregLoc == new Point(0, 0))
                {
                    // The direction flag is CAD2Gridview only while RefressLamp and the grid sync
                    // run, and it is set back to Begin at the end.
                    selectedRefressDirection = refressDirection.CAD2Gridview;
                    // The address starts at -1, so a hit on a group or on nothing leaves no
                    // address for the grid sync.
                    lcdData.currentDXFdevice.selectedDeviceAddress = -1;
                    // The tests run in a fixed order: lamp, line lamp, curtain, fan, group. When
                    // devices overlap, the first kind hit wins.
                    if (isSelectedLamp(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.selectLamp))
                    {
                        lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.lamp;
                        // The loop has no increment. Each deselection shrinks SelectedItems, so it
                        // keeps clearing item 0 until the collection is empty.
                        for (int i = 0; i < listView_groupPanel.SelectedItems.Count; )
                            listView_groupPanel.SelectedItems[0].Selected = false;
                        // An address such as "A12" gives 12. TryParse writes 0 when it fails, so
                        // -1 is set again to avoid matching address 0.
                        if (!int.TryParse(lcdData.currentDXFdevice.selectLamp.add.Replace("A", string.Empty), out lcdData.currentDXFdevice.selectedDeviceAddress))
                            lcdData.currentDXFdevice.selectedDeviceAddress = -1;
                    }
                    else if (isSelectedLineLamp(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.selectLineLamp))
                    {
                        lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.lineLamp;
                        for (int i = 0; i < listView_groupPanel.SelectedItems.Count; )
                            listView_groupPanel.SelectedItems[0].Selected = false;
                        if (!int.TryParse(lcdData.currentDXFdevice.selectLineLamp.add.Replace("A", string.Empty), out lcdData.currentDXFdevice.selectedDeviceAddress))
                            lcdData.currentDXFdevice.selectedDeviceAddress = -1;
                    }
                    else if (isSelectedCurtain(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.selectCurtain))
                    {
                        lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.curtain;
                        for (int i = 0; i < listView_groupPanel.SelectedItems.Count; )
                            listView_groupPanel.SelectedItems[0].Selected = false;
                        if (!int.TryParse(lcdData.currentDXFdevice.selectCurtain.add.Replace("A", string.Empty), out lcdData.currentDXFdevice.selectedDeviceAddress))
                            lcdData.currentDXFdevice.selectedDeviceAddress = -1;
                    }
                    else if (isSelectedFan(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.selectFan))
                    {
                        lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.fan;
                        for (int i = 0; i < listView_groupPanel.SelectedItems.Count; )
                            listView_groupPanel.SelectedItems[0].Selected = false;
                        if (!int.TryParse(lcdData.currentDXFdevice.selectFan.add.Replace("A", string.Empty), out lcdData.currentDXFdevice.selectedDeviceAddress))
                            lcdData.currentDXFdevice.selectedDeviceAddress = -1;
                    }
                    else if (isSelectedButtonGroup(e.Location, out lcdData.currentDXFdevice.selectButtonGroup,false))
                    {
                        lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.group;
                        for (int i = 0; i < listView_groupPanel.SelectedItems.Count; )
                            listView_groupPanel.SelectedItems[0].Selected = false;
                        // The panel list entry whose "groupN" number equals the group's index is
                        // selected, so the list follows the plan.
                        for (int i = 0; i < listView_groupPanel.Items.Count; i++)
                            if (int.Parse(listView_groupPanel.Items[i].Name.Replace("group", string.Empty)) == lcdData.currentDXFdevice.selectButtonGroup.index)
                            {
                                listView_groupPanel.Items[i].Selected = true;
                                break;
                            }
                    }
                    else
                    {
                        lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.none;
                        for (int i = 0; i < listView_groupPanel.SelectedItems.Count; )
                            listView_groupPanel.SelectedItems[0].Selected = false;
                    }
                    // The plan is redrawn first, and then the device grid moves to the row of the
                    // selected address.
                    RefressLamp();
                    refressDatagridviewDeviceCurrentRow();
                    selectedRefressDirection = refressDirection.Begin;
                }
            }
        }

        /// <summary>
        /// Makes the first device-list entry that targets the selected address the grid's current
        /// row. Only ADDRESS targets are compared. A row index outside 0 to Rows.Count-2 is skipped
        /// and the search goes on, so the grid's last row is never chosen. With address -1, only an
        /// entry whose targetIndex is -1 can match.
        /// </summary>
        private void refressDatagridviewDeviceCurrentRow()
        {
            for (int i = 0; i < lcdData.currentDeviceAndScene.deviceList.Count;i++)
            {
                if (lcdData.currentDeviceAndScene.deviceList[i].targetType == DevicesAndScenes.TARGET_TYPE.ADDRESS &&
                    lcdData.currentDXFdevice.selectedDeviceAddress == lcdData.currentDeviceAndScene.deviceList[i].targetIndex)
                {
                    if (lcdData.currentDeviceAndScene.deviceList[i].index < dGView_Devices.Rows.Count - 1 && lcdData.currentDeviceAndScene.deviceList[i].index >= 0)
                    {
                        dGView_Devices.CurrentCell = dGView_Devices.Rows[lcdData.currentDeviceAndScene.deviceList[i].index].Cells[0];
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Opens panel_Editer at the mouse for a lamp, line lamp, curtain or fan, in the same test
        /// order as a single click. Button groups are not edited here. The first character of type
        /// and address is cut off, so "L5" and "A12" show as "5" and "12".
        /// </summary>
        private void panel_CADLayMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lcdData.currentWMF.mf == null)
            {
                return;
            }
            if (isSelectedLamp(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.selectLamp))
            {
                lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.lamp;
                panel_Editer.Location = e.Location;
                // IsNullOrWhiteSpace guards Substring(1), which would throw on a null or empty
                // string.
                textBox_Type.Text = string.IsNullOrWhiteSpace(lcdData.currentDXFdevice.selectLamp.type) ? string.Empty : lcdData.currentDXFdevice.selectLamp.type.Substring(1);
                textBox_Addr.Text = string.IsNullOrWhiteSpace(lcdData.currentDXFdevice.selectLamp.add) ? string.Empty : lcdData.currentDXFdevice.selectLamp.add.Substring(1);
                panel_Editer.Visible = true;
            }
            else if (isSelectedLineLamp(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.selectLineLamp))
            {
                lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.lineLamp;
                panel_Editer.Location = e.Location;
                textBox_Type.Text = string.IsNullOrWhiteSpace(lcdData.currentDXFdevice.selectLineLamp.type) ? string.Empty : lcdData.currentDXFdevice.selectLineLamp.type.Substring(1);
                textBox_Addr.Text = string.IsNullOrWhiteSpace(lcdData.currentDXFdevice.selectLineLamp.add) ? string.Empty : lcdData.currentDXFdevice.selectLineLamp.add.Substring(1);
                panel_Editer.Visible = true;
            }
            else if (isSelectedCurtain(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.selectCurtain))
            {
                lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.curtain;
                panel_Editer.Location = e.Location;
                textBox_Type.Text = string.IsNullOrWhiteSpace(lcdData.currentDXFdevice.selectCurtain.type) ? string.Empty : lcdData.currentDXFdevice.selectCurtain.type.Substring(1);
                textBox_Addr.Text = string.IsNullOrWhiteSpace(lcdData.currentDXFdevice.selectCurtain.add) ? string.Empty : lcdData.currentDXFdevice.selectCurtain.add.Substring(1);
                panel_Editer.Visible = true;
            }
            else if (isSelectedFan(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.selectFan))
            {
                lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.fan;
                panel_Editer.Location = e.Location;
                textBox_Type.Text = string.IsNullOrWhiteSpace(lcdData.currentDXFdevice.selectFan.type) ? string.Empty : lcdData.currentDXFdevice.selectFan.type.Substring(1);
                textBox_Addr.Text = string.IsNullOrWhiteSpace(lcdData.currentDXFdevice.selectFan.add) ? string.Empty : lcdData.currentDXFdevice.selectFan.add.Substring(1);
                panel_Editer.Visible = true;
            }
        }
        /// <summary>
        /// The event handler only forwards to panel_CADLayMouseDoubleClick, where the logic lives.
        /// </summary>
        private void panel_CADLay_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            panel_CADLayMouseDoubleClick(sender, e);
        }

        /// <summary>
        /// Only digits, backspace (8) and 127 are let through as typed keys. Text that arrives by
        /// other means is not filtered here.
        /// </summary>
        private void textBox_Addr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != 127))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Warns on every change that leaves the text outside 0 to 63, including an empty box while
        /// the user is clearing it. The text itself is kept. byte.TryParse already rejects negative
        /// values and values over 255, and add &gt;= 64 catches 64 to 255.
        /// </summary>
        private void textBox_Addr_TextChanged(object sender, EventArgs e)
        {
            if (!byte.TryParse(textBox_Addr.Text.Trim(), out byte add) || add >= 64)
            {
                if (language == LANGUAGE.Chinese)
                    Form_MessageBox.Show("地址值应在0至63之间。");
                else
                    Form_MessageBox.Show("Address value should be between 0-63");
            }
        }

        /// <summary>
        /// Saves the inline edit for the kind stored in selectedDevice. The address is checked
        /// again because the TextChanged warning does not block anything. With type "5" and address
        /// "12", a lamp becomes type "L5" and address "A12". The prefixes are L, R, C and F for
        /// lamp, line lamp, curtain and fan.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!byte.TryParse(textBox_Addr.Text.Trim(), out byte add) || add >= 64)
            {
                if (language == LANGUAGE.Chinese)
                    Form_MessageBox.Show("地址值应在0至63之间。");
                else
                    Form_MessageBox.Show("Address value should be between 0-63");
                return;
            }
            if (lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.lamp)
            {
                // Remove looks for an element equal to the selection copied at double click. The
                // changed copy is then added at the end of the list, so the device moves to the
                // last position.
                lcdData.currentDXFdevice.Devices.BlockLamp.Remove(lcdData.currentDXFdevice.selectLamp);
                lcdData.currentDXFdevice.selectLamp.type = "L" + textBox_Type.Text;
                lcdData.currentDXFdevice.selectLamp.add = "A" + textBox_Addr.Text;
                lcdData.currentDXFdevice.Devices.BlockLamp.Add(lcdData.currentDXFdevice.selectLamp);
                panel_Editer.Visible = false;
                // A redraw happens only when RefressLampState is set; otherwise the plan keeps its
                // old labels until something else redraws it.
                if (RefressLampState)
                {
                    RefressLamp();
                }
            }
            else if (lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.lineLamp)
            {
                lcdData.currentDXFdevice.Devices.BlockLineLamp.Remove(lcdData.currentDXFdevice.selectLineLamp);
                lcdData.currentDXFdevice.selectLineLamp.type = "R" + textBox_Type.Text;
                lcdData.currentDXFdevice.selectLineLamp.add = "A" + textBox_Addr.Text;
                lcdData.currentDXFdevice.Devices.BlockLineLamp.Add(lcdData.currentDXFdevice.selectLineLamp);
                panel_Editer.Visible = false;
                if (RefressLampState)
                {
                    RefressLamp();
                }
            }
            else if (lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.curtain)
            {
                lcdData.currentDXFdevice.Devices.BlockCurtain.Remove(lcdData.currentDXFdevice.selectCurtain);
                lcdData.currentDXFdevice.selectCurtain.type = "C" + textBox_Type.Text;
                lcdData.currentDXFdevice.selectCurtain.add = "A" + textBox_Addr.Text;
                lcdData.currentDXFdevice.Devices.BlockCurtain.Add(lcdData.currentDXFdevice.selectCurtain);
                panel_Editer.Visible = false;
                if (RefressLampState)
                {
                    RefressLamp();
                }
            }
            else if (lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.fan)
            {
                lcdData.currentDXFdevice.Devices.BlockFan.Remove(lcdData.currentDXFdevice.selectFan);
                lcdData.currentDXFdevice.selectFan.type = "F" + textBox_Type.Text;
                lcdData.currentDXFdevice.selectFan.add = "A" + textBox_Addr.Text;
                lcdData.currentDXFdevice.Devices.BlockFan.Add(lcdData.currentDXFdevice.selectFan);
                panel_Editer.Visible = false;
                if (RefressLampState)
                {
                    RefressLamp();
                }
            }
        }

        /// <summary>
        /// Only hides the editor. Nothing was written to the device lists, so no rollback is
        /// needed.
        /// </summary>
        private void button_Cancle_Click(object sender, EventArgs e)
        {
            panel_Editer.Visible = false;
        }

        /// <summary>
        /// Builds random state tables and hands them on. Lamp-like devices get one row each in the
        /// order lamps, line lamps, curtains, fans. Buttons get one row each: loose buttons first,
        /// then the buttons of each group.
        /// </summary>
        private void timer_RefressLampState_Tick(object sender, EventArgs e)
        {
            if (lcdData.currentWMF.mf == null)
            {
                return;
            }
            // The timer is stopped while the tables are built and started again at the end, so
            // ticks cannot overlap.
            timer_RefressLampState.Enabled = false;
            // Columns are the address, (m%4)-1 (so -1 to 2), 254*m/100, and 2700+3800*m/100 or -1.
            // With m=50 the row reads 1, 127, 4600.
            int[,] lampstates = new int[lcdData.currentDXFdevice.Devices.BlockLamp.Count+lcdData.currentDXFdevice.Devices.BlockLineLamp.Count+lcdData.currentDXFdevice.Devices.BlockCurtain.Count+lcdData.currentDXFdevice.Devices.BlockFan.Count, 4];
            int buttoncount = lcdData.currentDXFdevice.Devices.BlockButton.Count;
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count;i++)
            {
                buttoncount += lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Count;
            }
            int[,] buttonstates = new int[buttoncount, 2];


            // Each device's Random is seeded with the value drawn for the previous device, so a
            // whole pass follows from the starting millisecond (0 to 999). Lamps use Next+1, so m
            // runs from 1 to 100 and the third column can reach 254 and the fourth 6500. The other
            // kinds use m from 0 to 99.
            int millisecond = DateTime.Now.Millisecond;
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockLamp.Count; i++)
            {
                string str = lcdData.currentDXFdevice.Devices.BlockLamp[i].add.Trim();
                // The first character of the address is dropped, so "A12" gives 12. A blank
                // address leaves the row all zeros, and any other text makes int.Parse throw.
                str = string.IsNullOrWhiteSpace(str) ? string.Empty : str.Substring(1).Trim();
                if (string.IsNullOrWhiteSpace(str))
                    continue;
                lampstates[i, 0] = int.Parse(str);
                Random RandomNumGenerator = new Random(millisecond);
                millisecond = RandomNumGenerator.Next(0, 100) + 1;
                lampstates[i, 1] = (millisecond % 4) - 1;
                lampstates[i, 2] = (int)(254d * millisecond / 100);
                lampstates[i, 3] = (int)(2700d + 3800 * millisecond / 100);
            }

            millisecond = DateTime.Now.Millisecond;
            // Line lamps fill the rows after the lamps, so the list index is the row minus the
            // lamp count.
            for (int i = lcdData.currentDXFdevice.Devices.BlockLamp.Count; i < lcdData.currentDXFdevice.Devices.BlockLamp.Count+lcdData.currentDXFdevice.Devices.BlockLineLamp.Count; i++)
            {
                string str = lcdData.currentDXFdevice.Devices.BlockLineLamp[i-lcdData.currentDXFdevice.Devices.BlockLamp.Count].add.Trim();
                str = string.IsNullOrWhiteSpace(str) ? string.Empty : str.Substring(1).Trim();
                if (string.IsNullOrWhiteSpace(str))
                    continue;
                lampstates[i, 0] = int.Parse(str);
                Random RandomNumGenerator = new Random(millisecond);
                millisecond = RandomNumGenerator.Next(0, 100);
                lampstates[i, 1] = (millisecond % 4) - 1;
                lampstates[i, 2] = (int)(254d * millisecond / 100);
                lampstates[i, 3] = (int)(2700d + 3800 * millisecond / 100);
            }
            millisecond = DateTime.Now.Millisecond;
            for (int i = lcdData.currentDXFdevice.Devices.BlockLamp.Count+ lcdData.currentDXFdevice.Devices.BlockLineLamp.Count; i < lcdData.currentDXFdevice.Devices.BlockLamp.Count + lcdData.currentDXFdevice.Devices.BlockLineLamp.Count+ lcdData.currentDXFdevice.Devices.BlockCurtain.Count; i++)
            {
                string str = lcdData.currentDXFdevice.Devices.BlockCurtain[i - lcdData.currentDXFdevice.Devices.BlockLamp.Count - lcdData.currentDXFdevice.Devices.BlockLineLamp.Count].add.Trim();
                str = string.IsNullOrWhiteSpace(str) ? string.Empty : str.Substring(1).Trim();
                if (string.IsNullOrWhiteSpace(str))
                    continue;
                lampstates[i, 0] = int.Parse(str);
                Random RandomNumGenerator = new Random(millisecond);
                millisecond = RandomNumGenerator.Next(0, 100);
                lampstates[i, 1] = (millisecond % 4) - 1;
                lampstates[i, 2] = (int)(254d * millisecond / 100);
                // Curtains and fans get -1 in the last column instead of a computed value.
                lampstates[i, 3] = -1;
            }
            millisecond = DateTime.Now.Millisecond;
            for (int i = lcdData.currentDXFdevice.Devices.BlockLamp.Count + lcdData.currentDXFdevice.Devices.BlockLineLamp.Count+ lcdData.currentDXFdevice.Devices.BlockCurtain.Count; i < lcdData.currentDXFdevice.Devices.BlockLamp.Count + lcdData.currentDXFdevice.Devices.BlockLineLamp.Count + lcdData.currentDXFdevice.Devices.BlockCurtain.Count + lcdData.currentDXFdevice.Devices.BlockFan.Count; i++)
            {
                string str = lcdData.currentDXFdevice.Devices.BlockFan[i - lcdData.currentDXFdevice.Devices.BlockLamp.Count-lcdData.currentDXFdevice.Devices.BlockLineLamp.Count- lcdData.currentDXFdevice.Devices.BlockCurtain.Count].add.Trim();
                str = string.IsNullOrWhiteSpace(str) ? string.Empty : str.Substring(1).Trim();
                if (string.IsNullOrWhiteSpace(str))
                    continue;
                lampstates[i, 0] = int.Parse(str);
                Random RandomNumGenerator = new Random(millisecond);
                millisecond = RandomNumGenerator.Next(0, 100);
                lampstates[i, 1] = (millisecond % 4) - 1;
                lampstates[i, 2] = (int)(254d * millisecond / 100);
                lampstates[i, 3] = -1;
            }

            // Loose buttons fill rows from 0 with the address and (m%3)-1, which is -1 to 1. The
            // millisecond is not taken again here, so the chain continues from the value drawn for
            // the fans.
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButton.Count; i++)
            {
                string str = lcdData.currentDXFdevice.Devices.BlockButton[i].add.Trim();
                str = string.IsNullOrWhiteSpace(str) ? string.Empty : str.Substring(1).Trim();
                if (string.IsNullOrWhiteSpace(str))
                    continue;
                buttonstates[i, 0] = int.Parse(str);
                Random RandomNumGenerator = new Random(millisecond);
                millisecond = RandomNumGenerator.Next(0, 100) + 1;
                buttonstates[i, 1] = (millisecond % 3)-1;
            }

            millisecond = DateTime.Now.Millisecond;
            // Group buttons take the rows after the loose buttons, one row each.
            int row = lcdData.currentDXFdevice.Devices.BlockButton.Count;
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
            {
                // row advances in the for header even when a button is skipped, so a blank address
                // leaves a zero row and the rows after it stay lined up.
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Count; j++, row++)
                {
                    string str = lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j].add.Trim();
                    str = string.IsNullOrWhiteSpace(str) ? string.Empty : str.Substring(1).Trim();
                    if (string.IsNullOrWhiteSpace(str))
                        continue;
                    buttonstates[row, 0] = int.Parse(str);
                    Random RandomNumGenerator = new Random(millisecond);
                    millisecond = RandomNumGenerator.Next(0, 100) + 1;
                    buttonstates[row, 1] = (millisecond % 3) - 1;
                }
            }

            // Both tables are complete before either call, and their row order matches the device
            // list order used above.
            ResetLampState(lampstates);
            ResetButtonState(buttonstates);
            timer_RefressLampState.Enabled = true;
        }


        /// <summary>
        /// Returns 64 strings, one per address from 0 to 63. Each joins, with ";", the type of
        /// every lamp, line lamp, curtain and fan at that address, in that order. A lamp "L1" and a
        /// fan "F2" both at "A5" give "L1;F2" at index 5. Addresses with no device hold an empty
        /// string.
        /// </summary>
        public string[] getLampType()
        {
            string[] names = new string[64];
            for (int i = 0; i < 64; i++)
            {
                names[i] = string.Empty;
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockLamp.Count; j++)
                {
                    // The address text must be a number once "A" is removed; an empty or other
                    // text is skipped. Addresses outside 0 to 63 are never matched.
                    if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockLamp[j].add.Replace("A", string.Empty).Trim(), out int add) && add == i)
                        names[i] = names[i].Length > 0 ? names[i] + ";" + lcdData.currentDXFdevice.Devices.BlockLamp[j].type : lcdData.currentDXFdevice.Devices.BlockLamp[j].type;
                }
                // Line lamps, curtains and fans use the same match as lamps. Replace removes every
                // "A" in the address, not only the first.
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockLineLamp.Count; j++)
                {
                    if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockLineLamp[j].add.Replace("A", string.Empty).Trim(), out int add) && add == i)
                        names[i] = names[i].Length > 0 ? names[i] + ";" + lcdData.currentDXFdevice.Devices.BlockLineLamp[j].type : lcdData.currentDXFdevice.Devices.BlockLineLamp[j].type;
                }
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockCurtain.Count; j++)
                {
                    if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockCurtain[j].add.Replace("A", string.Empty).Trim(), out int add) && add == i)
                        names[i] = names[i].Length > 0 ? names[i] + ";" + lcdData.currentDXFdevice.Devices.BlockCurtain[j].type : lcdData.currentDXFdevice.Devices.BlockCurtain[j].type;
                }
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockFan.Count; j++)
                {
                    if (int.TryParse(lcdData.currentDXFdevice.Devices.BlockFan[j].add.Replace("A", string.Empty).Trim(), out int add) && add == i)
                        names[i] = names[i].Length > 0 ? names[i] + ";" + lcdData.currentDXFdevice.Devices.BlockFan[j].type : lcdData.currentDXFdevice.Devices.BlockFan[j].type;
                }
            }
            // The array always has 64 entries, and none of them is null.
            return names;
        }


    }
}
