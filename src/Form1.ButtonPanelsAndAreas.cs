/*
 * Renders button groups as bitmaps and manages the editor's area buttons. A group is drawn in two
 * forms: a full-size outline view with address labels for the detail list, and a filled thumbnail
 * scaled to one button cell for the group list. Both images are stored under the key
 * "group<index>.png". Dragging a group item onto the CAD panel converts the drop point into
 * drawing units and marks the group and its buttons as placed, while splitting a group returns its
 * buttons to the single-button list with placement removed. The area side keeps a flat button in
 * tLPanel_Area for each treeArea entry, keeps each entry's index in step with control order, and
 * reloads the device, scene and button views after switching areas, opening a project or editing
 * an area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace LCD7Editor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Draws a group at full group size: the group frame, then each button as a circle or
        /// rectangle outline with its add text centred inside, all colored by state. The caller
        /// owns the returned bitmap; the drag-drop handler stores it in imageList_groupImageDetail.
        /// </summary>
        public Bitmap getGroupImageDetail(AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT newButtonGroup)
        {
            // Index 0 holds the group frame and index i holds button i-1, an offset the drawing
            // loop below relies on.
            List<Rectangle> Reclist = new List<Rectangle>();
            // Insetting by half the pen width keeps the whole stroke inside the bitmap; with
            // penWidth 2 and a 200x100 group the frame is (1,1,198,98).
            Reclist.Add(new Rectangle(penWidth / 2, penWidth / 2, groupSize.Width - penWidth, groupSize.Height - penWidth));
            for (int i = 0; i < newButtonGroup.button.Count; i++)
            {
                // GroupLocation is used as the button's top-left corner in the same pixel space as
                // groupSize, shifted by the same half-pen inset.
                Reclist.Add(new Rectangle(newButtonGroup.button[i].GroupLocation.X + penWidth / 2,
                    newButtonGroup.button[i].GroupLocation.Y + penWidth / 2,
                    buttonSize.Width - penWidth, buttonSize.Height - penWidth));
            }

            Bitmap CreatImage = new Bitmap(groupSize.Width, groupSize.Height);
            Graphics g = Graphics.FromImage(CreatImage);
            Color color = Color.White;
            g.Clear(Color.White);
            // A state outside these four cases leaves the frame color at white.
            switch (newButtonGroup.state)
            {
                case AreaDeviceDXF.ButtonState.SYSCAD: color = SysCADColor; break;
                case AreaDeviceDXF.ButtonState.SYS: color = SysColor; break;
                case AreaDeviceDXF.ButtonState.CAD: color = CADColor; break;
                case AreaDeviceDXF.ButtonState.NONE: color = NoneColor; break;
            }

            using (Pen pen = new Pen(color, penWidth)) g.DrawRectangle(pen, Reclist[0]);

            for (int i = 1; i < Reclist.Count; i++)
            {
                string text = newButtonGroup.button[i - 1].add;
                // The size is measured at font height 9 with a trailing space added and is only
                // used to place the label box.
                Size textsize = fonttosize(text + " ", 9, this.Font);
                // Same state-to-color mapping per button; a state that matches no case keeps the
                // color of the previous button or of the frame.
                switch (newButtonGroup.button[i - 1].state)
                {
                    case AreaDeviceDXF.ButtonState.SYSCAD: color = SysCADColor; break;
                    case AreaDeviceDXF.ButtonState.SYS: color = SysColor; break;
                    case AreaDeviceDXF.ButtonState.CAD: color = CADColor; break;
                    case AreaDeviceDXF.ButtonState.NONE: color = NoneColor; break;
                }

                if (newButtonGroup.button[i - 1].buttonType == AreaDeviceDXF.ButtonType.Circle)
                    using (Pen pen = new Pen(color, penWidth)) g.DrawEllipse(pen, Reclist[i]);
                else
                    using (Pen pen = new Pen(color, penWidth)) g.DrawRectangle(pen, Reclist[i]);

                // The label box is centred by taking half the spare width and height; a label
                // wider than its button gets a negative offset and overflows evenly on both sides.
                using (SolidBrush brush = new SolidBrush(color)) g.DrawString(text, this.Font, brush,
                    new RectangleF(Reclist[i].X + (Reclist[i].Width - textsize.Width) / 2,
                    Reclist[i].Y + (Reclist[i].Height - textsize.Height) / 2,
                    textsize.Width, textsize.Height));
            }
            // Save only records the graphics state; the Graphics is disposed here, while the
            // bitmap lives on for the caller.
            g.Save();
            g.Dispose();
            return CreatImage;
        }

        /// <summary>
        /// Draws the group as a thumbnail exactly one button cell in size: every button becomes a
        /// filled shape scaled by buttonSize.Width / groupSize.Width, with no text.
        /// </summary>
        public Bitmap getGroupImage(AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT newButtonGroup)
        {
            List<Rectangle> Reclist = new List<Rectangle>();
            // The -1 keeps the right and bottom edges of the frame inside a bitmap that is exactly
            // buttonSize.
            Reclist.Add(new Rectangle(0, 0, buttonSize.Width - 1, buttonSize.Height - 1));
            for (int i = 0; i < newButtonGroup.button.Count; i++)
            {
                // All four values use the width ratio, including the heights. With buttonSize
                // 60x60 and groupSize 240x240, a button at (120,60) lands at (30,15) with size
                // 14x14 (60*60/240 - 1). Multiplying before the integer division keeps small
                // values from collapsing to zero.
                Reclist.Add(new Rectangle(newButtonGroup.button[i].GroupLocation.X * buttonSize.Width / groupSize.Width,
                    newButtonGroup.button[i].GroupLocation.Y * buttonSize.Width / groupSize.Width,
                    buttonSize.Width * buttonSize.Width / groupSize.Width - 1, buttonSize.Height * buttonSize.Width / groupSize.Width - 1));
            }

            Bitmap CreatImage = new Bitmap(buttonSize.Width, buttonSize.Height);
            Graphics g = Graphics.FromImage(CreatImage);
            Color color = Color.White;
            g.Clear(Color.White);
            switch (newButtonGroup.state)
            {
                case AreaDeviceDXF.ButtonState.SYSCAD: color = SysCADColor; break;
                case AreaDeviceDXF.ButtonState.SYS: color = SysColor; break;
                case AreaDeviceDXF.ButtonState.CAD: color = CADColor; break;
                case AreaDeviceDXF.ButtonState.NONE: color = NoneColor; break;
            }

            using (Pen pen = new Pen(color, penWidth)) g.DrawRectangle(pen, Reclist[0]);

            for (int i = 1; i < Reclist.Count; i++)
            {
                switch (newButtonGroup.button[i - 1].state)
                {
                    case AreaDeviceDXF.ButtonState.SYSCAD: color = SysCADColor; break;
                    case AreaDeviceDXF.ButtonState.SYS: color = SysColor; break;
                    case AreaDeviceDXF.ButtonState.CAD: color = CADColor; break;
                    case AreaDeviceDXF.ButtonState.NONE: color = NoneColor; break;
                }

                if (newButtonGroup.button[i - 1].buttonType == AreaDeviceDXF.ButtonType.Circle)
                    using (SolidBrush brush = new SolidBrush(color)) g.FillEllipse(brush, Reclist[i]);
                else
                    using (SolidBrush brush = new SolidBrush(color)) g.FillRectangle(brush, Reclist[i]);
            }
            g.Save();
            g.Dispose();
            return CreatImage;
        }

        //按键字符串文字的尺寸
        private static Size fonttosize(string text, int Fontheight, Font ft)
        {
            // The scratch bitmap only supplies a Graphics to measure with; because no layout width
            // is given, its size has no effect on the result.
            Bitmap canvus = new Bitmap(272, 480);
            Graphics g = Graphics.FromImage(canvus);
            g.Clear(Color.White);

            StringFormat f = new StringFormat(StringFormatFlags.NoClip);
            // This assignment replaces the NoClip flag from the constructor, leaving only
            // MeasureTrailingSpaces, so a trailing space added by the caller counts toward the
            // width.
            f.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            f.Alignment = StringAlignment.Near;
            f.LineAlignment = StringAlignment.Near;

            // The using chain disposes the bitmap, graphics, format and temporary font after
            // measuring. The font takes family, style and unit from ft and Fontheight as its size,
            // and ToSize truncates fractional pixels.
            using (canvus) using (g) using (f) using (Font font = new Font(ft.FontFamily, Fontheight, ft.Style, ft.Unit))
                return g.MeasureString(text, font, new PointF(0, 0), f).ToSize();

        }

        /// <summary>
        /// Splits every selected group back into single buttons. It first collects the matching
        /// groups and their buttons, then asks for confirmation if any group is placed on the plan.
        /// It then removes the groups, their images and list items, and finally adds the buttons as
        /// single entries with new images.
        /// </summary>
        private void button_Single_Click(object sender, EventArgs e)
        {
            List<AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT> devices = new List<AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT>();
            List<string> groupKeylist = new List<string>();
            List<AreaDeviceDXF.BLOCK_BUTTON_STRUCT> newbutton = new List<AreaDeviceDXF.BLOCK_BUTTON_STRUCT>();
            byte placedOnPlan = 0;
            for (int i = 0; i < listView_groupPanel.SelectedItems.Count; i++)
            {
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; j++)
                {
                    // Item names are "group" followed by the index, so stripping the prefix and
                    // parsing gives the index to match; a name with no number after the prefix
                    // makes int.Parse throw.
                    if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].index == int.Parse(listView_groupPanel.SelectedItems[i].Name.Replace("group", string.Empty)))
                    {
                        if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].state == AreaDeviceDXF.ButtonState.CAD || lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].state == AreaDeviceDXF.ButtonState.SYSCAD)
                        {
                            // A single selected group that is already on the CAD plan (CAD or
                            // SYSCAD) is enough to require confirmation for the whole selection.
                            placedOnPlan = 1;
                        }
                        devices.Add(lcdData.currentDXFdevice.Devices.BlockButtonGroup[j]);
                        // The group's buttons are gathered before the group is removed, so they
                        // can be added back as single buttons.
                        newbutton.AddRange(lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].button);
                        break;
                    }
                }
                // The key is recorded even when no group matched, so that list item is still
                // removed below.
                groupKeylist.Add(listView_groupPanel.SelectedItems[i].Name);
            }
            if (placedOnPlan == 1)
            {
                if (Form_MessageBox.Show("选中的面板已置于布灯图中，拆分会先从布灯图中移出该面板", "提示", Form_MessageBox.CYButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Keys were copied into groupKeylist beforehand because removing list items changes
            // SelectedItems, which the first loop walked.
            for (int i = 0; i < devices.Count; i++)
            {
                lcdData.currentDXFdevice.Devices.BlockButtonGroup.Remove(devices[i]);
                imageList_groupImageDetail.Images.RemoveByKey("group" + devices[i].index + ".png");
                imageList_groupImage.Images.RemoveByKey("group" + devices[i].index + ".png");
            }

            for (int i = 0; i < groupKeylist.Count; i++)
            {
                listView_groupPanel.Items.RemoveByKey(groupKeylist[i]);
            }

            for (int i = 0; i < newbutton.Count; i++)
            {
                AreaDeviceDXF.BLOCK_BUTTON_STRUCT temp = newbutton[i];
                // Splitting drops plan placement: CAD becomes NONE and SYSCAD becomes SYS, while
                // SYS and NONE stay as they are.
                if (temp.state == AreaDeviceDXF.ButtonState.CAD)
                    temp.state = AreaDeviceDXF.ButtonState.NONE;
                else if (temp.state == AreaDeviceDXF.ButtonState.SYSCAD)
                    temp.state = AreaDeviceDXF.ButtonState.SYS;
                // The changed temp is written back by removing and reinserting at index i, which
                // keeps the order and leaves the loop index valid.
                newbutton.RemoveAt(i);
                newbutton.Insert(i, temp);
            }
            // Buttons reach BlockButton only after their states are changed, so none enters the
            // single list from here with a CAD flag.
            lcdData.currentDXFdevice.Devices.BlockButton.AddRange(newbutton);


            for (int i = 0; i < newbutton.Count; i++)
            {
                // Each button gets a fresh image keyed "button<index>.png" and a list item named
                // "button<index>", the pairing the list uses to find its image.
                Bitmap tempBitmap = getButtonImage(newbutton[i].name, newbutton[i].add, newbutton[i].state, newbutton[i].buttonType, buttonSize);
                imageList_buttonImage.Images.Add("button" + newbutton[i].index + ".png", tempBitmap);
                listView_buttonPanel.Items.Add("button" + newbutton[i].index, string.Empty, "button" + newbutton[i].index + ".png");
            }
        }

        /// <summary>
        /// A plain left click, without Control or Shift, in the button list clears the group list's
        /// selection, so only one of the two lists holds a selection at a time.
        /// </summary>
        private void listView_buttonPanel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (ModifierKeys != Keys.Control && ModifierKeys != Keys.Shift)
                {
                    // There is no increment: unselecting an item removes it from SelectedItems, so
                    // index 0 is cleared repeatedly until the count reaches zero.
                    for (int i = 0; i < listView_groupPanel.SelectedItems.Count; )
                    {
                        listView_groupPanel.SelectedItems[i].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the button-list handler: a plain left click here clears the button list's
        /// selection with the same no-increment loop.
        /// </summary>
        private void listView_groupPanel_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (ModifierKeys != Keys.Control && ModifierKeys != Keys.Shift)
                {
                    for (int i = 0; i < listView_buttonPanel.SelectedItems.Count; )
                    {
                        listView_buttonPanel.SelectedItems[i].Selected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the first selected group in listView_groupDetail and makes it the current
        /// selection for the lamp view.
        /// </summary>
        private void listView_groupPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_groupPanel.SelectedItems.Count > 0)
            {
                // The detail list is rebuilt only when the first selected group differs from the
                // one already shown, so extending a multi-selection skips the rebuild.
                if (listView_groupDetail.Items.Count == 0 || listView_groupPanel.SelectedItems[0].Name != listView_groupDetail.Items[0].Name)
                {
                    listView_groupDetail.Items.Clear();
                    // The image key "<name>.png" refers to the detail image list that the
                    // drag-drop handler refreshes with getGroupImageDetail.
                    listView_groupDetail.Items.Add(listView_groupPanel.SelectedItems[0].Name, listView_groupPanel.SelectedItems[0].Text,
                        listView_groupPanel.SelectedItems[0].Name + ".png");
                    for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
                    {
                        // The same "group" prefix stripping as in the split handler finds the data
                        // entry behind the list item.
                        if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index == int.Parse(listView_groupPanel.SelectedItems[0].Name.Replace("group", string.Empty)))
                        {
                            lcdData.currentDXFdevice.selectButtonGroup = lcdData.currentDXFdevice.Devices.BlockButtonGroup[i];
                            lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.group;
                            RefressLamp();
                            break;
                        }
                    }
                }
            }
            else
            {
                // With nothing selected the detail list empties, and the selection type is reset
                // to none only when it was a group, so a selection of another kind is kept.
                listView_groupDetail.Items.Clear();
                if (lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.group)
                {
                    lcdData.currentDXFdevice.selectedDevice = AreaDeviceDXF.SelectedDeviceStype.none;
                    RefressLamp();
                }
            }
        }

        /// <summary>
        /// A right click opens the sorting menu only when exactly one group is selected; with none
        /// the menu is hidden, and with several a message says ordering works within a single panel
        /// only.
        /// </summary>
        private void listView_groupDetail_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (listView_groupPanel.SelectedItems.Count == 1)
                {
                    contextMenuStrip_buttonlist.Show(this.listView_groupDetail, e.Location);
                }
                else if (listView_groupPanel.SelectedItems.Count == 0)
                {
                    contextMenuStrip_buttonlist.Hide();
                }
                else if (listView_groupPanel.SelectedItems.Count > 1)
                {
                    contextMenuStrip_buttonlist.Hide();
                    Form_MessageBox.Show("仅支持单个面板内的按键排序。");
                }
            }
        }

        /// <summary>
        /// Any effect is accepted while the pointer moves over the panel; the drop handler checks
        /// the data and the image bounds itself.
        /// </summary>
        private void panel_CADLay_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Places a dragged group on the CAD plan. The drop point is converted from screen pixels
        /// to drawing units, the state is confirmed or upgraded, and the group is written back with
        /// its buttons. Both group images are then redrawn and the views refreshed.
        /// </summary>
        private void panel_CADLay_DragDrop(object sender, DragEventArgs e)
        {
            ListViewItem item = null;
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
                {
                    if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index == int.Parse(item.Name.Replace("group", string.Empty)))
                    {
                        AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT temp = lcdData.currentDXFdevice.Devices.BlockButtonGroup[i];

                        // BlockSize.location X and Y are used as the drawing's extent in CAD
                        // units, the target of the pixel scaling below.
                        decimal cadWidth = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.X;
                        decimal cadHeigth = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.Y;

                        // The background image is centred in the panel, so start is its top-left
                        // corner; for an 800-wide panel and a 600-wide image, start.X is 100.
                        Point start = new Point((panel_CADLay.Width - lcdData.currentWMF.btCAD.Width) / 2, (panel_CADLay.Height - lcdData.currentWMF.btCAD.Height) / 2);
                        // Drag event coordinates are in screen space; subtracting the panel's
                        // screen origin gives panel coordinates.
                        Point tab = new Point(e.X - this.panel_CADLay.PointToScreen(new Point(0, 0)).X, e.Y - this.panel_CADLay.PointToScreen(new Point(0, 0)).Y);
                        // Drops on or outside the image edge end the handler with no change.
                        if (tab.X > start.X && tab.X < start.X + lcdData.currentWMF.btCAD.Width && tab.Y > start.Y && tab.Y < start.Y + lcdData.currentWMF.btCAD.Height)
                        {
                            Point pi = new Point(tab.X - start.X, tab.Y - start.Y);
                            // X scales from image pixels to CAD units, and Y is counted from the
                            // bottom of the scaled image. With imageScale 1, imageStart (0,0),
                            // imageFiledeletetransSize 1000x500, CAD extent 2000x1000 and pi
                            // (100,100): X = 100*2000/1000 = 200 and Y = (500-100)*1000/500 = 800.
                            // Using decimal keeps the division exact before rounding.
                            temp.CADlocation = new Point((int)Math.Round((decimal)(pi.X + lcdData.currentWMF.imageStart.X) * (lcdData.currentWMF.imageScale * cadWidth) / lcdData.currentWMF.imageFiledeletetransSize.Width),
                                (int)Math.Round(((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)pi.Y - (decimal)lcdData.currentWMF.imageStart.Y) * (lcdData.currentWMF.imageScale * cadHeigth) / lcdData.currentWMF.imageFiledeletetransSize.Height)
                                );
                        }
                        else
                        {
                            return;
                        }

                        // The new location exists only in temp so far, so cancelling here leaves
                        // the stored group unchanged. An already placed group keeps its state and
                        // only gets the new location.
                        if (temp.state == AreaDeviceDXF.ButtonState.CAD || temp.state == AreaDeviceDXF.ButtonState.SYSCAD)
                        {
                            if (!(Form_MessageBox.Show("该按键面板已在图中标识，重新标识将清除原有位置信息。", "提示", Form_MessageBox.CYButtons.OKCancel) == DialogResult.OK))
                            {
                                return;
                            }
                        }
                        else
                        {
                            // First placement adds the CAD flag: NONE becomes CAD and SYS becomes
                            // SYSCAD.
                            if (temp.state == AreaDeviceDXF.ButtonState.NONE)
                                temp.state = AreaDeviceDXF.ButtonState.CAD;
                            else if (temp.state == AreaDeviceDXF.ButtonState.SYS)
                                temp.state = AreaDeviceDXF.ButtonState.SYSCAD;
                        }

                        // Every button gets the same CAD upgrade, even when the group was already
                        // placed, and each is written back at its own index.
                        for (int j = 0; j < temp.button.Count; j++)
                        {
                            AreaDeviceDXF.BLOCK_BUTTON_STRUCT tempButton = temp.button[j];
                            if (tempButton.state == AreaDeviceDXF.ButtonState.SYS)
                            {
                                tempButton.state = AreaDeviceDXF.ButtonState.SYSCAD;
                            }
                            else if (tempButton.state == AreaDeviceDXF.ButtonState.NONE)
                            {
                                tempButton.state = AreaDeviceDXF.ButtonState.CAD;
                            }
                            temp.button.RemoveAt(j);
                            temp.button.Insert(j, tempButton);
                        }

                        // RemoveAt followed by Insert at i writes the updated group back at its
                        // original position, and selectButtonGroup is pointed at it.
                        lcdData.currentDXFdevice.Devices.BlockButtonGroup.RemoveAt(i);
                        lcdData.currentDXFdevice.Devices.BlockButtonGroup.Insert(i, temp);
                        lcdData.currentDXFdevice.selectButtonGroup = temp;
                        // Both images are rebuilt under the same key, so the list items show the
                        // new colors without a change of ImageKey.
                        imageList_groupImageDetail.Images.RemoveByKey(item.Name + ".png");
                        imageList_groupImageDetail.Images.Add(item.Name + ".png", getGroupImageDetail(temp));
                        imageList_groupImage.Images.RemoveByKey(item.Name + ".png");
                        imageList_groupImage.Images.Add(item.Name + ".png", getGroupImage(temp));
                        listView_groupPanel.Refresh();
                        listView_groupDetail.Refresh();
                        RefressLamp();
                        // break stops the search once the matching group has been handled.
                        e.Effect = DragDropEffects.Copy;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The dragged ListViewItem itself is the drag data, which panel_CADLay_DragEnter and
        /// panel_CADLay_DragDrop read back by type.
        /// </summary>
        private void listView_groupPanel_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.DoDragDrop(e.Item, DragDropEffects.Copy);
        }

        private void panel_CADLay_DragEnter(object sender, DragEventArgs e)
        {

            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));

                // Replace returns an equal string when "group" is absent, which marks a non-group
                // item; such an item is refused.
                if (item.Name.Replace("group", string.Empty) == item.Name)
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
                e.Effect = DragDropEffects.None;

        }

        /// <summary>
        /// Each splitter distance is clamped between Panel1MinSize and the container extent minus
        /// Panel2MinSize. Containers 2, 3 and 6 subtract a fixed amount from their extent,
        /// container 5 uses a fixed first-panel distance, and container 4 takes half of what
        /// remains after subtracting 171. With a height of 600 and both minimums at 25,
        /// splitContainer2 gets 372; at a height of 240, the result of 12 is raised to 25.
        /// </summary>
        private void splitContainer2_SizeChanged(object sender, EventArgs e)
        {
            splitContainer2.SplitterDistance = (splitContainer2.Height - 228 < splitContainer2.Panel1MinSize) ? splitContainer2.Panel1MinSize :
                (splitContainer2.Height - 228 > splitContainer2.Height - splitContainer2.Panel2MinSize) ? splitContainer2.Height - splitContainer2.Panel2MinSize : splitContainer2.Height - 228;

            splitContainer3.SplitterDistance = (splitContainer3.Width - 99 < splitContainer3.Panel1MinSize) ? splitContainer3.Panel1MinSize :
                (splitContainer3.Width - 99 > splitContainer3.Width - splitContainer3.Panel2MinSize) ? splitContainer3.Width - splitContainer3.Panel2MinSize : splitContainer3.Width - 99;

            splitContainer5.SplitterDistance = (189 < splitContainer5.Panel1MinSize) ? splitContainer5.Panel1MinSize :
                (189 > splitContainer5.Width - splitContainer5.Panel2MinSize) ? splitContainer5.Width - splitContainer5.Panel2MinSize : 189;

            splitContainer4.SplitterDistance = ((splitContainer4.Width - 171) / 2 < splitContainer4.Panel1MinSize) ? splitContainer4.Panel1MinSize :
                ((splitContainer4.Width - 171) / 2 > splitContainer4.Width - splitContainer4.Panel2MinSize) ? splitContainer4.Width - splitContainer4.Panel2MinSize : (splitContainer4.Width - 171) / 2;

            splitContainer6.SplitterDistance = (splitContainer6.Width - 171 < splitContainer6.Panel1MinSize) ? splitContainer6.Panel1MinSize :
                (splitContainer6.Width - 171 > splitContainer6.Width - splitContainer6.Panel2MinSize) ? splitContainer6.Width - splitContainer6.Panel2MinSize : splitContainer6.Width - 171;
        }

        private void OpenProject(string fileNamesour)
        {

            // The empty statement after the if means an OK falls through to loading, and any other
            // answer returns.
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
            {
                if (Form_MessageBox.Show("当前项目会丢失未保存的配置，继续打开项目?", "注意", Form_MessageBox.CYButtons.OKCancel, Form_MessageBox.CYIcon.Warning) == DialogResult.OK) ;
                else
                    return;
            }
            else
            {
                if (Form_MessageBox.Show("Current project will lose the currently unsaved configuration, do you want to continue to open a project?", "Warning", Form_MessageBox.CYButtons.OKCancel, Form_MessageBox.CYIcon.Warning) == DialogResult.OK) ;
                else
                    return;
            }

            try
            {
                string sourcePath;
                LCDData openNewProject = new LCDData();
                // LCDData.OpenProject fills a fresh instance and reports the resolved path through
                // sourcePath; the current project stays untouched until the version and path
                // checks pass.
                openNewProject = openNewProject.OpenProject(openNewProject, fileNamesour, out sourcePath);

                // Only the first two version elements must match the running data, and a project
                // with no version is refused.
                if (openNewProject.Version == null || openNewProject.Version[0] != lcdData.Version[0] || openNewProject.Version[1] != lcdData.Version[1])
                {
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("打开失败，版本不兼容。");
                    else
                        Form_MessageBox.Show("Failed to open , version is not compatible");
                    return;
                }

                // A missing file leaves the current data in place and only clears the path and the
                // file name in the title, with no message.
                if (File.Exists(sourcePath))
                {
                    // newProject resets the interface before lcdData is replaced; the gateway is
                    // then initialised from the opened data.
                    newProject();
                    projectFilePath = sourcePath;
                    lcdData = openNewProject;
                    Class_Gateway.initClass_Gateway(lcdData.gateway);

                    string[] keylist = lcdData.treeArea.Keys.ToArray();
                    for (int i = 0; i < keylist.Length; i++)
                    {
                        // Each area gets a button: the row count grows with the control count, the
                        // button moves to its stored index, and btn_CreatArea is kept in the last
                        // row.
                        Button button_Temp = CreatButtonForFLPanel(keylist[i], lcdData.treeArea[keylist[i]].AreaText);
                        this.tLPanel_Area.RowCount = tLPanel_Area.Controls.Count + 1;
                        this.tLPanel_Area.Controls.Add(button_Temp);
                        this.tLPanel_Area.Controls.SetChildIndex(button_Temp, lcdData.treeArea[keylist[i]].index);
                        this.tLPanel_Area.SetRow(btn_CreatArea, tLPanel_Area.Controls.Count - 1);
                        this.tLPanel_Area_Refress();
                    }

                    // The panel gets its own copy of the stored bitmap, or no image when none is
                    // stored.
                    panel_CADLay.BackgroundImage = lcdData.currentWMF.btCAD == null ? null : new Bitmap(lcdData.currentWMF.btCAD);
                    buildDGVdevices();
                    buildDGVscenes();
                    LoadButtonAndButtonGroup();
                    SetAreaButtonSelectColor(lcdData.currentKey);
                    this.Text = softwarename + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + " - " + Path.GetFileName(projectFilePath);

                    // An empty or whitespace bus file name is shown as "-".
                    lb_KEEYBUS_name.Text = string.IsNullOrWhiteSpace(lcdData.talnolix_bus_filename) ? "-" : lcdData.talnolix_bus_filename;

                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                        Form_MessageBox.Show("打开成功。");
                    else
                        Form_MessageBox.Show("Open successfully");
                }
                else
                {
                    projectFilePath = string.Empty;
                    this.Text = softwarename + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                }
            }
            catch (Exception)
            {
                // Any exception while loading resets to an empty project and a default gateway
                // before the failure message is shown.
                newProject();
                Class_Gateway.initClass_Gateway();
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese)
                    Form_MessageBox.Show("打开失败。");
                else
                    Form_MessageBox.Show("Failed to open");
            }
        }

        private void TSMenuItem_OpenProject_Click(object sender, EventArgs e)
        {
            // An empty path is passed on; which file is loaded depends on LCDData.OpenProject and
            // the sourcePath it returns.
            OpenProject(String.Empty);
        }

        /// <summary>
        /// Writes each area button's current child index into its treeArea entry; controls whose
        /// names are not area keys are skipped.
        /// </summary>
        private void refressAreaIndex()
        {
            for (int i = 0; i < tLPanel_Area.Controls.Count; i++)
            {
                string key = tLPanel_Area.Controls[i].Name;
                if (lcdData.treeArea.ContainsKey(key))
                {
                    var cValue = lcdData.treeArea[key];
                    // The entry is taken out, its index changed and added again under the same
                    // key, so the dictionary holds the updated value.
                    lcdData.treeArea.Remove(key);
                    cValue.index = tLPanel_Area.Controls.GetChildIndex(this.tLPanel_Area.Controls[i]);
                    lcdData.treeArea.Add(key, cValue);
                }
            }
        }

        /// <summary>
        /// The border and background match the panel, so the button blends in until
        /// SetAreaButtonSelectColor highlights it. Attaching cMenuS_Tree lets MenuItem_Editor_Click
        /// find the button through SourceControl.
        /// </summary>
        private Button CreatButtonForFLPanel(string name, string text)
        {
            Button button_Temp = new Button();
            button_Temp.Name = name;
            button_Temp.Text = text;
            button_Temp.BackColor = this.tLPanel_Area.BackColor;
            button_Temp.FlatStyle = FlatStyle.Flat;
            button_Temp.FlatAppearance.BorderColor = this.tLPanel_Area.BackColor;
            button_Temp.Margin = new Padding(0);
            button_Temp.Dock = DockStyle.Fill;
            button_Temp.ContextMenuStrip = this.cMenuS_Tree;
            button_Temp.Click += new EventHandler(btn_Area_Click);
            return button_Temp;
        }

        /// <summary>
        /// Resets every area button except name to the panel color, then marks name in blue.
        /// Controls that are not area keys keep their look, and an unknown name leaves no button
        /// highlighted.
        /// </summary>
        private void SetAreaButtonSelectColor(string name)
        {
            for (int i = 0; i < tLPanel_Area.Controls.Count; i++)
            {
                if (tLPanel_Area.Controls[i].Name != name)
                    if (lcdData.treeArea.ContainsKey(tLPanel_Area.Controls[i].Name))
                    {
                        (tLPanel_Area.Controls[i] as Button).FlatAppearance.BorderColor = tLPanel_Area.BackColor;
                        tLPanel_Area.Controls[i].BackColor = tLPanel_Area.BackColor;
                    }
            }

            if (tLPanel_Area.Controls.ContainsKey(name))
            {
                (tLPanel_Area.Controls[name] as Button).FlatAppearance.BorderColor = Color.FromArgb(255, 0, 128, 255);
                tLPanel_Area.Controls[name].BackColor = Color.FromArgb(255, 0, 128, 255);
            }
        }

        private void btn_Area_Click(object sender, EventArgs e) //选择按键
        {
            Button button_temp = sender as Button;
            // The views are rebuilt only when changeArea reports true.
            if (lcdData.changeArea(button_temp.Name))
            {
                SetAreaButtonSelectColor(button_temp.Name);
                // The old panel image is disposed before a new copy of the stored bitmap is set,
                // so disposing the panel's image never touches the bitmap kept in the area data.
                panel_CADLay.BackgroundImage?.Dispose();
                panel_CADLay.BackgroundImage = lcdData.treeArea[lcdData.currentKey].WMFmes.btCAD == null ? null : new Bitmap(lcdData.treeArea[lcdData.currentKey].WMFmes.btCAD);
                buildDGVdevices();
                buildDGVscenes();
                LoadButtonAndButtonGroup();
            }
        }

        private void MenuItem_Editor_Click(object sender, EventArgs e)
        {
            // The clicked area button comes from the context menu's SourceControl, which works
            // because each area button carries cMenuS_Tree.
            Button btn = (Button)((sender as ToolStripMenuItem).Owner as ContextMenuStrip).SourceControl;
            LCDData.Area_Property areaPro = lcdData.treeArea[btn.Name];

            // The control count minus one is passed as the total, and this value and the index
            // below are cast to byte, which wraps above 255.
            byte totalArea = (byte)(tLPanel_Area.Controls.Count - 1);
            int beforeIndex = tLPanel_Area.Controls.GetChildIndex(btn);
            List<string> textlist = new List<string>();
            for (int j = 0; j < tLPanel_Area.Controls.Count; j++)
            {
                textlist.Add(tLPanel_Area.Controls[j].Text.ToString());
            }
            // textlist ends up with every button text except one occurrence of this button's own;
            // it goes to the dialog together with the area properties and current position.
            textlist.Remove(btn.Text);

            Form_AddArea f_AddArea = new Form_AddArea(false, areaPro, totalArea, (byte)beforeIndex, textlist.ToArray());
            if (f_AddArea.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                btn.Text = f_AddArea.areaPro.AreaText;
                // The button moves to the chosen position first, and refressAreaIndex then writes
                // every area's new position into treeArea.
                tLPanel_Area.Controls.SetChildIndex(btn, f_AddArea.itemIndex);
                refressAreaIndex();
                // A different WMF name or DXF path means the area is rebuilt: its data is deleted,
                // the views are rebuilt, and the area is added again from the dialog's values.
                if (areaPro.WMFName != f_AddArea.areaPro.WMFName || areaPro.Path_DXF != f_AddArea.areaPro.Path_DXF)
                {
                    if (lcdData.currentKey == btn.Name)
                        panel_CADLay.BackgroundImage = null;
                    lcdData.deleteArea(btn.Name);
                    buildDGVdevices();
                    buildDGVscenes();
                    LoadButtonAndButtonGroup();
                    // This argument order is what lcdData.addArea receives as its single object
                    // parameter, whether it is called directly or through the thread.
                    object[] areaArgs = { f_AddArea.areaPro.WMFName, f_AddArea.areaPro.Path_DXF, btn.Name, true, this.panel_CADLay.Width, this.panel_CADLay.Height, f_AddArea.areaPro.AreaText, f_AddArea.itemIndex, f_AddArea.areaPro.AreaTextSIM, f_AddArea.areaPro.AreaTextTRA, f_AddArea.WMFdata };
                    // Without LoadBackgroud the area is added on this thread and, if changeArea
                    // succeeds, shown right away.
                    if (!f_AddArea.LoadBackgroud)
                    {
                        lcdData.addArea(areaArgs);
                        if (lcdData.changeArea(btn.Name))
                        {
                            SetAreaButtonSelectColor(btn.Name);
                            panel_CADLay.BackgroundImage = lcdData.treeArea[lcdData.currentKey].WMFmes.btCAD == null ? null : new Bitmap(lcdData.treeArea[lcdData.currentKey].WMFmes.btCAD);
                            buildDGVdevices();
                            buildDGVscenes();
                            LoadButtonAndButtonGroup();
                        }
                    }
                    else
                    {
                        // Otherwise addArea runs on a new thread stored in treeThread under the
                        // button name, replacing any earlier entry for that name, and is started
                        // with areaArgs.
                        Thread temptreenodethread = new Thread(new ParameterizedThreadStart(lcdData.addArea));
                        if (lcdData.treeThread.ContainsKey(btn.Name))
                            lcdData.treeThread.Remove(btn.Name);
                        lcdData.treeThread.Add(btn.Name, temptreenodethread);
                        lcdData.treeThread[btn.Name].Start(areaArgs);
                    }
                }
                // Otherwise the area entry is replaced with the dialog's properties; after a new
                // drawing addArea stores the rebuilt entry itself.
                else
                {
                    lcdData.treeArea.Remove(btn.Name);
                    lcdData.treeArea.Add(btn.Name, f_AddArea.areaPro);
                }
            }
        }
    }
}
