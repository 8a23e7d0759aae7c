/*
 * Draws lamp and curtain glyphs on the layout canvas, and manages the keypad buttons and button
 * groups listed in the editor's panels. The drawing helpers pick colours and shapes from a
 * LampState and scale widths by a byte level where 254 means full. getColourTemperatureRGB turns a
 * colour temperature value into the tint of a lit line lamp. The button handlers keep three things
 * in step: the lists in lcdData.currentDXFdevice.Devices, the ListView items keyed "button<index>"
 * or "group<index>", and the ImageList entries keyed by that name plus ".png". Handlers recover an
 * index from a selected item's Name by stripping that prefix, so any code that adds items must
 * keep this key scheme.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static LCD7Editor.AreaDeviceDXF;
using ButtonState = LCD7Editor.AreaDeviceDXF.ButtonState;
using System.Drawing;
using System.Drawing.Imaging;

namespace LCD7Editor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Draws a curtain glyph in the rectangle at loc with size. The error, off and lost states
        /// draw a framed box with a horizontal midline, coloured and marked by state. When on, a
        /// zigzag curve covers the opened part, scaled by level (254 = fully open), and a straight
        /// midline runs on to the right edge. A state outside the four handled cases draws nothing.
        /// </summary>
        private void DrawCurtainState(Graphics g, LampState state, Point loc, Size size, byte level)
        {
            var r = new Rectangle(loc, size);
            switch (state)
            {
                case LampState.error:
                    //Lamp failure
                    using (Pen pen = new Pen(Color.Red, 3)) g.DrawRectangle(pen, r);
                    using (Pen pen = new Pen(Color.Red, 2)) g.DrawLine(pen, new Point(r.X, r.Y + r.Height / 2), new Point(r.X + r.Width, r.Y + r.Height / 2));
                    // Centring both ways makes the given point the glyph's centre rather than its
                    // top-left corner.
                    var sf1 = new StringFormat();
                    sf1.Alignment = StringAlignment.Center;
                    sf1.LineAlignment = StringAlignment.Center;
                    // The font size is the box height minus 2 pixels, so the mark nearly fills the
                    // box; the height must exceed 2 or the Font constructor rejects the size.
                    Font font1 = new Font(this.Font.FontFamily, r.Height - 2, FontStyle.Bold, GraphicsUnit.Pixel);
                    g.DrawString("×", font1, Brushes.Red, r.X + r.Width / 2, r.Y + r.Height / 2, sf1);
                    font1.Dispose();
                    sf1.Dispose();
                    break;
                // Off draws the same frame and midline as error, in white and with no mark.
                case LampState.off:
                    //Lamp off状态
                    using (Pen pen = new Pen(Color.White, 3)) g.DrawRectangle(pen, r);
                    using (Pen pen = new Pen(Color.White, 2)) g.DrawLine(pen, new Point(r.X, r.Y + r.Height / 2), new Point(r.X + r.Width, r.Y + r.Height / 2));
                    break;
                // Lost draws the frame and midline in blue and centres a "!" the same way error
                // centres its cross.
                case LampState.lost:
                    //Lamp Lost状态
                    using (Pen pen = new Pen(Color.Blue, 3)) g.DrawRectangle(pen, r);
                    using (Pen pen = new Pen(Color.Blue, 2)) g.DrawLine(pen, new Point(r.X, r.Y + r.Height / 2), new Point(r.X + r.Width, r.Y + r.Height / 2));
                    var sf2 = new StringFormat();
                    sf2.Alignment = StringAlignment.Center;
                    sf2.LineAlignment = StringAlignment.Center;
                    Font font2 = new Font(this.Font.FontFamily, r.Height - 2, FontStyle.Bold, GraphicsUnit.Pixel);
                    g.DrawString("!", font2, Brushes.Blue, r.X + r.Width / 2, r.Y + r.Height / 2, sf2);
                    font2.Dispose();
                    sf2.Dispose();
                    break;
                case LampState.on:
                    //tick状态
                    using (Pen pen = new Pen(Color.White, 3)) g.DrawRectangle(pen, r);
                    // One point every 5 px across the opened part, and at least the first and last.
                    // Example: width 50 at level 254 gives 50*254/254/5+1 = 11 points; at level 127
                    // it gives 25/5+1 = 6; at level 5 it gives 2.
                    Point[] pta = new Point[Math.Max(2, r.Width * level / 254 / 5 + 1)];
                    // The first point sits on the midline at the left edge and the last at the
                    // opened fraction of the width, e.g. width 50 at level 127 ends 25 px in.
                    pta[0] = new Point(r.X, r.Y + r.Height / 2);
                    pta[pta.Length - 1] = new Point(r.X + r.Width * level / 254, r.Y + r.Height / 2);
                    // Inner points alternate between the edges: odd i gives (i+1)%2 = 0, the top,
                    // and even i the bottom, so 6 points run mid, top, bottom, top, bottom, mid.
                    for (int i = 1; i < pta.Length - 1; i++)
                        pta[i] = new Point(r.X + i * 5, ((i + 1) % 2) * r.Height + r.Y);
                    using (Pen pen = new Pen(Color.White, 2)) g.DrawCurve(pen, pta);
                    // The rest of the width, from the curve's end to the right edge, stays a
                    // straight midline and shows the closed part.
                    using (Pen pen = new Pen(Color.White, 2)) g.DrawLine(pen, pta[pta.Length - 1], new Point(r.X + r.Width, r.Y + r.Height / 2));
                    break;
            } 
        }


        /// <summary>
        /// Draws a line lamp as a polyline through loc, closed back to its first point when closure
        /// is set. Error, off and lost draw three stacked strokes, from wide and translucent to
        /// narrow and opaque. On paints a glow whose width grows with level, coloured from
        /// colourTemperature, or orange when that value is negative.
        /// </summary>
        private void DrawLineLampState(Graphics g, LampState state, Point[] loc, bool closure, byte level, int colourTemperature)
        {
            int penWidth = 4;
            var errorColor = Color.FromArgb(255,255,0,0);
            var offColor = Color.FromArgb(255, 51, 204, 51);
            #region//闭合
            // The work is done on a new list, so closing the shape leaves the caller's array
            // unchanged; with closure, points A, B, C become A, B, C, A.
            var pos = loc.ToList<Point>();
            var poss = new List<Point>();
            var dataToSave = new List<Point>();
            if (closure)
            {
                pos.Add(loc[0]);
            }
            #endregion
            // DrawLines needs at least two points, so a lone point without closure draws nothing.
            if (pos.Count > 1)
            {
                loc = pos.ToArray();
                #region//柔化效果
                // The path, brush and bitmap built here are disposed after the switch; the on case
                // disposes them and rebuilds them with its own sizes and colour first.
                System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
                
                int width = penWidth * 4;
                int innerWidth = penWidth / 2;
                Rectangle rectan = new Rectangle(0, 0, (width - innerWidth) * 2, (width - innerWidth) * 2);
                gp.AddEllipse(rectan);
                System.Drawing.Drawing2D.PathGradientBrush pb = new System.Drawing.Drawing2D.PathGradientBrush(gp);
                pb.CenterColor = Color.FromArgb(150, errorColor.R, errorColor.G, errorColor.B);
                pb.SurroundColors = new Color[] { Color.FromArgb(0, errorColor.R, errorColor.G, errorColor.B) };
                //创建新图片，即为刚才的PathGradientBrush图片 
                Bitmap b = new Bitmap(rectan.Width, rectan.Height);
                Graphics gr = Graphics.FromImage(b);
                gr.FillPath(pb, gp);
                gr.Dispose();
                #endregion
                // This size factor scales every pen width below, in all four states.
                int lampImageSize = getLampImageSize();
                switch (state)
                {
                    case LampState.error:


                        // Three passes from widest to narrowest give a halo around the line: with
                        // a lamp image size of 2 the pens are 10, 6 and 2 px, each drawn over the
                        // last.
                        g.DrawLines(new Pen(Color.FromArgb(204, 255, 169, 169), 5*lampImageSize), loc);
                        g.DrawLines(new Pen(Color.FromArgb(229, 255, 95, 95), 3*lampImageSize), loc);
                        g.DrawLines(new Pen(Color.FromArgb(255, Color.Red), 1*lampImageSize), loc);
                        break;
                    case LampState.off:

                        g.DrawLines(new Pen(Color.FromArgb(204, 160, 160, 160), 5 * lampImageSize), loc);
                        g.DrawLines(new Pen(Color.FromArgb(229, 35, 35, 35), 3 * lampImageSize), loc);
                        g.DrawLines(new Pen(Color.FromArgb(255, Color.Black), 1 * lampImageSize), loc);
                        break;
                    case LampState.lost:
                        g.DrawLines(new Pen(Color.FromArgb(204, 192, 236, 255), 5 * lampImageSize), loc);
                        g.DrawLines(new Pen(Color.FromArgb(229, 34, 131, 211), 3 * lampImageSize), loc);
                        g.DrawLines(new Pen(Color.FromArgb(255, 23, 81, 140), 1 * lampImageSize), loc);
                        break;
                    case LampState.on:
                        // The outer and inner half-widths grow linearly from their base at level 0
                        // to double at level 254. With a lamp image size of 1, level 0 gives 16
                        // and 2, level 127 gives 24 and 3, and level 254 gives 32 and 4.
                        width = 16 * lampImageSize * level / 254 + 16 * lampImageSize;
                        innerWidth = 2 * lampImageSize * level / 254 + 2 * lampImageSize;
                        Rectangle innerrect = new Rectangle(0, 0, innerWidth * 2, innerWidth * 2);
                        rectan = new Rectangle(0, 0, width * 2, width * 2);
                        gp.Dispose(); pb.Dispose(); b.Dispose();
                        gp = new System.Drawing.Drawing2D.GraphicsPath();
                        gp.AddEllipse(innerrect);
                        gp.AddEllipse(rectan);
                        pb = new System.Drawing.Drawing2D.PathGradientBrush(gp);
                        Color loccolor;
                        // A negative colour temperature gets the same orange that
                        // getColourTemperatureRGB returns for values out of its range.
                        if (colourTemperature < 0)
                            loccolor = Color.FromArgb(255, 255, 165, 0);
                        else
                            loccolor = getColourTemperatureRGB(colourTemperature);
                        pb.CenterColor = Color.FromArgb(150, loccolor.R, loccolor.G, loccolor.B);
                        pb.SurroundColors = new Color[] { Color.FromArgb(0, loccolor.R, loccolor.G, loccolor.B) };
                        //创建新图片，即为刚才的PathGradientBrush图片 
                        b = new Bitmap(rectan.Width, rectan.Height);
                        gr = Graphics.FromImage(b);
                        gr.FillPath(pb, gp);
                        gr.Dispose();
                        // The glow is built from strokes that narrow by one pixel per pass: pass j
                        // uses width b.Width/2 - j, which is width - j. Each stroke takes the
                        // colour of the bitmap pixel j pixels in from the left edge of the middle
                        // row, so wide outer strokes get the faint rim of the gradient and narrow
                        // inner ones its denser colour. With width 32 and innerWidth 4 this makes
                        // 28 passes, from 32 px down to 5 px.
                        for (int j = 0; j < width - innerWidth; j++)
                        {
                            // Each pass first repaints in the panel background, so the
                            // semi-transparent colours do not pile up over the wider strokes
                            // beneath; every band shows one sampled colour over the background.
                            using (Pen pen = new Pen(panel_CADLay.BackColor, b.Width / 2 - j)) g.DrawLines(pen, loc);
                            using (Pen pen = new Pen(b.GetPixel(j, b.Height / 2), b.Width / 2 - j)) g.DrawLines(pen, loc);
                        }
                        // A 4 px translucent stroke and a 2 px opaque stroke in the lamp colour
                        // mark the line itself on top of the glow.
                        g.DrawLines(new Pen(Color.FromArgb(153, loccolor.R, loccolor.G, loccolor.B), 4), loc);
                        g.DrawLines(new Pen(Color.FromArgb(255, loccolor.R, loccolor.G, loccolor.B), 2), loc);
                        break;
                }
                gp.Dispose(); pb.Dispose(); b.Dispose();
            }
        }

        /// <summary>
        /// Builds a lamp's multi-line label, picking fields by bits of SELECTLAMPATTRIBUTES in a
        /// fixed order. The order is name (0x20), address (0x02), type (0x01), level (0x04), colour
        /// temperature (0x08, only when positive), then a status line (0x10) for the error and lost
        /// states. Every field after the name starts with a newline, so with the name bit clear the
        /// label begins with a blank line. Example: 0x26 with level 200 gives the name, the address
        /// and 200 on three lines.
        /// </summary>
        private string getLampAttributes(string name, string type, string address, byte level, int colourtemperature, LampState state)
        {
            var str = string.Empty;
            if ((SELECTLAMPATTRIBUTES & 0x20) == 0x20)
            {
                str += name;
            }
            if ((SELECTLAMPATTRIBUTES & 0x02) == 0x02)
            {
                str += "\n";
                str += address;
            }
            if ((SELECTLAMPATTRIBUTES & 0x01) == 0x01)
            {
                str += "\n";
                str += type;
            }
            if ((SELECTLAMPATTRIBUTES & 0x04) == 0x04)
            {
                str += "\n";
                str += level.ToString();
            }
            if ((SELECTLAMPATTRIBUTES & 0x08) == 0x08 && colourtemperature > 0)
            {
                str += "\n";
                str += colourtemperature.ToString();
            }
            if ((SELECTLAMPATTRIBUTES & 0x10) == 0x10 && LampState.error == state)
            {
                str += "\nLamp failure";
            }
            if ((SELECTLAMPATTRIBUTES & 0x10) == 0x10 && LampState.lost == state)
            {
                str += "\nLamp Lost";
            }
            return str;
        }

        /// <summary>
        /// Maps a colour temperature to a tint in steps of 100. From 2700 up to 4499 it moves from
        /// warm toward white, and from 4500 to 6500 from white toward cool, each over steps/2 = 19
        /// divisions. Any other value gives orange (255,165,0). Integer division truncates, e.g.
        /// 3600 is step 9 and gives (255, 209, 166), and 5400 is step 9 and gives (242, 245, 255).
        /// The warm range ends at step 17, short of white, and 6500 is step 20, giving (226, 232,
        /// 255); all channels stay within 0 to 255.
        /// </summary>
        private Color getColourTemperatureRGB(int value)
        {
            var warmColor = Color.FromArgb(255, 255, 169, 87);
            var coolColor = Color.FromArgb(255, 227, 233, 255);
            var whiteColor = Color.FromArgb(255, 255, 255, 255);
            int steps = 38;
            int step;
            Color retColor;
            if (value < 4500 && value >= 2700)
            {
                step = (value - 2700) / 100;
                retColor = Color.FromArgb(255,
                    warmColor.R + (step * whiteColor.R - step * warmColor.R) / (steps / 2),
                    warmColor.G + (step * whiteColor.G - step * warmColor.G) / (steps / 2),
                    warmColor.B + (step * whiteColor.B - step * warmColor.B) / (steps / 2));
            }
            else if (value <= 6500 && value >= 4500)
            {
                step = (value - 4500) / 100;
                retColor = Color.FromArgb(255,
                    whiteColor.R + (step * coolColor.R - step * whiteColor.R) / (steps / 2),
                    whiteColor.G + (step * coolColor.G - step * whiteColor.G) / (steps / 2),
                    whiteColor.B + (step * coolColor.B - step * whiteColor.B) / (steps / 2));
            }
            else
            {
                retColor = Color.FromArgb(255, 255, 165, 0);
            }
            return retColor;
        }

        /// <summary>
        /// Marks the one selected button group as placed on the CAD layout at buttonSetLocCAD, then
        /// rebuilds its images and refreshes the views. Any selection other than exactly one item
        /// only shows a prompt.
        /// </summary>
        private void toolStripMenuItem_buttonPanel_Click(object sender, EventArgs e)
        {
            if (listView_groupPanel.SelectedItems.Count == 1)
            {
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
                {
                    // The group is matched by the index parsed from the item Name "group<index>";
                    // any other Name form makes int.Parse throw.
                    if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index == int.Parse(listView_groupPanel.SelectedItems[0].Name.Replace("group", string.Empty)))
                    {
                        var btngroup = lcdData.currentDXFdevice.Devices.BlockButtonGroup[i];
                        btngroup.CADlocation = buttonSetLocCAD;
                        // A group already in CAD or SYSCAD asks before it is placed again; on OK
                        // its state stays as it is and the location and button states are still
                        // updated.
                        if (btngroup.state == ButtonState.CAD || btngroup.state == ButtonState.SYSCAD)
                        {
                            if (Form_MessageBox.Show("该按键面板已在图中标识，重新标识将清除原有位置信息。", "提示", Form_MessageBox.CYButtons.OKCancel) != System.Windows.Forms.DialogResult.OK)
                            {
                                return;
                            }
                        }
                        else
                        {
                            // Adds the CAD flag to the state: NONE becomes CAD and SYS becomes
                            // SYSCAD.
                            if (btngroup.state == ButtonState.NONE)
                                btngroup.state = ButtonState.CAD;
                            else if (btngroup.state == ButtonState.SYS)
                                btngroup.state = ButtonState.SYSCAD;
                        }
                        // Each button in the group gets the same flag change; buttons already in
                        // CAD or SYSCAD keep their state.
                        for (int j = 0; j < btngroup.button.Count; j++)
                        {
                            var btn = btngroup.button[j];
                            if (btn.state == ButtonState.SYS)
                            {
                                btn.state = ButtonState.SYSCAD;
                            }
                            else if (btn.state == ButtonState.NONE)
                            {
                                btn.state = ButtonState.CAD;
                            }
                            // The updated button is put back at position j, so the order and count
                            // of the group's buttons are unchanged.
                            btngroup.button.RemoveAt(j);
                            btngroup.button.Insert(j, btn);
                        }
                        // The updated group replaces the entry at position i in the same way.
                        lcdData.currentDXFdevice.Devices.BlockButtonGroup.RemoveAt(i);
                        lcdData.currentDXFdevice.Devices.BlockButtonGroup.Insert(i, btngroup);
                        lcdData.currentDXFdevice.selectButtonGroup = btngroup;
                        // Both image lists are rebuilt under the same key, so the list views pick
                        // up the new state colours.
                        imageList_groupImageDetail.Images.RemoveByKey(listView_groupPanel.SelectedItems[0].Name + ".png");
                        imageList_groupImageDetail.Images.Add(listView_groupPanel.SelectedItems[0].Name + ".png", getGroupImageDetail(btngroup));
                        imageList_groupImage.Images.RemoveByKey(listView_groupPanel.SelectedItems[0].Name + ".png");
                        imageList_groupImage.Images.Add(listView_groupPanel.SelectedItems[0].Name + ".png", getGroupImage(btngroup));

                        listView_groupPanel.Refresh();
                        listView_groupDetail.Refresh();
                        RefressLamp();
                        break;
                    }
                }

            }
            else
            {
                Form_MessageBox.Show("请先选择一个按键面板。");
            }
        }


        /// <summary>
        /// Returns the smallest index not yet used, either by buttons (isButton true, counting
        /// loose buttons and those inside groups) or by groups (false). With N such items only the
        /// indices 0 to N-1 are checked, and N is returned if all of them are taken. Example:
        /// button indices 0, 1 and 3 give N = 3 and return 2; indices 0, 1 and 2 return 3.
        /// </summary>
        private int getAddButtonNameIndex(bool isButton)
        {
            int lastname = 
                isButton?lcdData.currentDXFdevice.Devices.BlockButton.Count:lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count  ;
            if (isButton)
            {
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
                {
                    lastname += lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Count;
                }
            }
            // More than 640 items returns -1 instead of an index.
            if (lastname > 640)
                return -1;
            // This default is the result when every index below N is taken.
            int retName = lastname;
            bool[] indexisExist = new bool[lastname];
            for (int i = 0; i < indexisExist.Length; i++)
            {
                indexisExist[i] = false;
            }
            if (isButton)
            {
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButton.Count; i++)
                {
                    // Indices of N or more are skipped: they cannot fill a slot below N and would
                    // fall outside the array.
                    if (lcdData.currentDXFdevice.Devices.BlockButton[i].index < indexisExist.Length)
                        indexisExist[lcdData.currentDXFdevice.Devices.BlockButton[i].index] = true;
                }
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
                {
                    for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button.Count; j++)
                    {
                        if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j].index < indexisExist.Length)
                            indexisExist[lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].button[j].index] = true;
                    }
                }

            }
            else
            {
                for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
                {
                    if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index < indexisExist.Length)
                            indexisExist[lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index] = true;
                    
                }
            }
            for (int i = 0; i < indexisExist.Length; i++)
            {
                if (!indexisExist[i])
                {
                    retName = i;
                    break;
                }
            }
            return retName;
        }

        //获取按钮的图像
        private Bitmap getButtonImage(string text, string ADD, ButtonState state, ButtonType type,Size buttonSize)
        {
            // Renders a button icon of buttonSize on white: a circle or rectangle outline in the
            // colour for its state, with the ADD string centred inside.
            Bitmap buttonImage = new Bitmap(buttonSize.Width, buttonSize.Height);
            Graphics g = Graphics.FromImage(buttonImage);
            Color locButtonColor = Color.White;
            // The layout box is sized from the label padded with a space on each side, and is then
            // centred in the image.
            Size strSize = fonttosize(" " + ADD + " ", 8, this.Font);
            switch (state)
            {
                case ButtonState.SYSCAD: locButtonColor = SysCADColor; break;
                case ButtonState.SYS: locButtonColor = SysColor; break;
                case ButtonState.CAD: locButtonColor = CADColor; break;
                case ButtonState.NONE: locButtonColor = NoneColor; break;
            }
            g.Clear(Color.White);
            // Insetting by half the pen width keeps the whole stroke inside the bitmap, since the
            // pen straddles the outline.
            if (type == ButtonType.Circle)
                g.DrawEllipse(new Pen(locButtonColor, penWidth), new Rectangle(penWidth / 2, penWidth / 2, buttonImage.Width - penWidth, buttonImage.Height - penWidth));
            else
                g.DrawRectangle(new Pen(locButtonColor, penWidth), new Rectangle(penWidth / 2, penWidth / 2, buttonImage.Width - penWidth, buttonImage.Height - penWidth));

            g.DrawString(" " + ADD, this.Font, new SolidBrush(locButtonColor), new RectangleF((buttonImage.Width - strSize.Width) / 2, (buttonImage.Height - strSize.Height) / 2, strSize.Width, strSize.Height));
            g.Save();
            g.Dispose();
            return buttonImage;
        }

        /// <summary>
        /// Opens Form_AddButton with the next free button index. On OK it adds a new unplaced
        /// (NONE) button to the loose-button list, its icon to imageList_buttonImage and a list
        /// item, all keyed by "button&lt;index&gt;".
        /// </summary>
        private void button_AddButton_Click(object sender, EventArgs e)
        {
            int lastname = getAddButtonNameIndex(true);
            using (var AddBtn = new Form_AddButton(lastname))
            if (AddBtn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // The address is stored with an "A" prefix, and both locations stay at the origin
                // until the button is placed or grouped.
                var buttonls = new AreaDeviceDXF.BLOCK_BUTTON_STRUCT { name = AddBtn.buttonName, add = "A" + AddBtn.buttonAdd, index = lastname, buttonType = (ButtonType)AddBtn.buttonType, CADLocation = new Point(0, 0), GroupLocation = new Point(0, 0), state = ButtonState.NONE };//新的按键

                Bitmap loadbutton = getButtonImage(buttonls.name, buttonls.add, buttonls.state, buttonls.buttonType, buttonSize);
                imageList_buttonImage.Images.Add("button" + buttonls.index + ".png", loadbutton);
                lcdData.currentDXFdevice.Devices.BlockButton.Add(buttonls);
                // The item shows no text, only its icon; its Name "button<index>" is what the
                // delete and group handlers parse back into the index.
                listView_buttonPanel.Items.Add("button" + buttonls.index, string.Empty, "button" + buttonls.index + ".png");
            }
        }

        /// <summary>
        /// After confirmation, deletes every selected loose button and every selected group, from
        /// the data lists as well as from the list views and image lists.
        /// </summary>
        private void button_deleteButton_Click(object sender, EventArgs e)
        {
            if (Form_MessageBox.Show("确定要删除选中按键？", "提示", Form_MessageBox.CYButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                // Matches are gathered first and removed afterwards, so neither the data lists nor
                // SelectedItems change while they are being walked.
                List<BLOCK_BUTTON_STRUCT> delButtonls = new List<BLOCK_BUTTON_STRUCT>();
                List<String> delButton = new List<string>();
                List<BLOCK_BUTTONGROUP_STRUCT> delButtonGroupls = new List<BLOCK_BUTTONGROUP_STRUCT>();
                List<string> delButtonGroup = new List<string>();
                for (int i = 0; i < listView_buttonPanel.SelectedItems.Count; i++)
                {
                    for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButton.Count; j++)
                    {
                        if (lcdData.currentDXFdevice.Devices.BlockButton[j].index == int.Parse(listView_buttonPanel.SelectedItems[i].Name.Replace("button", string.Empty)))
                        {
                            delButtonls.Add(lcdData.currentDXFdevice.Devices.BlockButton[j]);
                            break;
                        }
                    }
                    // The item name is queued even when no data entry matched, so the list view
                    // entry is still removed.
                    delButton.Add(listView_buttonPanel.SelectedItems[i].Name);
                }
                for (int i = 0; i < listView_groupPanel.SelectedItems.Count; i++)
                {
                    for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; j++)
                    {
                        if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].index == int.Parse(listView_groupPanel.SelectedItems[i].Name.Replace("group", string.Empty)))
                        {
                            delButtonGroupls.Add(lcdData.currentDXFdevice.Devices.BlockButtonGroup[j]);
                            break;
                        }
                    }
                    delButtonGroup.Add(listView_groupPanel.SelectedItems[i].Name);
                }
                for (int i = 0; i < delButtonls.Count; i++)
                {
                    lcdData.currentDXFdevice.Devices.BlockButton.Remove(delButtonls[i]);
                }
                for (int i = 0; i < delButtonGroupls.Count; i++)
                {
                    lcdData.currentDXFdevice.Devices.BlockButtonGroup.Remove(delButtonGroupls[i]);
                }
                for (int i = 0; i < delButton.Count; i++)
                {
                    listView_buttonPanel.Items.RemoveByKey(delButton[i]);
                    imageList_buttonImage.Images.RemoveByKey(delButton[i] + ".png");
                }
                for (int i = 0; i < delButtonGroup.Count; i++)
                {
                    listView_groupPanel.Items.RemoveByKey(delButtonGroup[i]);
                    imageList_groupImageDetail.Images.RemoveByKey(delButtonGroup[i] + ".png");
                    imageList_groupImage.Images.RemoveByKey(delButtonGroup[i] + ".png");
                }
            }
        }

        /// <summary>
        /// Merges the selected loose buttons and groups into one new group of at most 16 buttons,
        /// laid out on a 4 by 4 grid. It then removes the source buttons and groups and adds and
        /// selects the new group.
        /// </summary>
        private void button_Group_Click(object sender, EventArgs e)
        {
            var buttonNeedToDel = new List<AreaDeviceDXF.BLOCK_BUTTON_STRUCT>();
            var buttonNeedToChange = new List<AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT>();
            var buttongroup = new AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT ();//新的按键组合

            // A quick check before any lookup: each group counts as at least two buttons, and at
            // least two items must be chosen. Example: 10 buttons and 4 groups give 10 + 8 = 18
            // and are refused.
            if (listView_buttonPanel.SelectedItems.Count + listView_groupPanel.SelectedItems.Count * 2 > 16 ||
                 listView_buttonPanel.SelectedItems.Count + listView_groupPanel.SelectedItems.Count < 2)
            {
                Form_MessageBox.Show("按键数量需不少于2个且不超过16个，请重新选择。", "出错！", Form_MessageBox.CYButtons.OK);
                return;
            }
           
            for (int i = 0; i < listView_buttonPanel.SelectedItems.Count; i++)
            {
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButton.Count; j++)
                {
                    if (lcdData.currentDXFdevice.Devices.BlockButton[j].index == int.Parse(listView_buttonPanel.SelectedItems[i].Name.Replace("button", string.Empty)))
                    {
                        buttonNeedToDel.Add(lcdData.currentDXFdevice.Devices.BlockButton[j]);
                        break;
                    }
                }
            }
            // The exact count is the loose buttons plus every button inside the selected groups,
            // e.g. 3 buttons with groups of 6 and 5 give 14, which passes.
            int groupCount = listView_buttonPanel.SelectedItems.Count; 
            for (int i = 0; i < listView_groupPanel.SelectedItems.Count; i++)
            {
                for (int j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; j++)
                {
                    if (lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].index == int.Parse(listView_groupPanel.SelectedItems[i].Name.Replace("group", string.Empty)))
                    {
                        buttonNeedToChange.Add(lcdData.currentDXFdevice.Devices.BlockButtonGroup[j]);
                        groupCount +=   lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].button.Count;
                        break;
                    }
                }
            }

            //按钮数超过16个出错
            if (groupCount > 16)
            {
                Form_MessageBox.Show("按键数量不应超过16个，请重新选择。", "出错！", Form_MessageBox.CYButtons.OK);
                return;
            }

            buttongroup.button = new List<AreaDeviceDXF.BLOCK_BUTTON_STRUCT>();
            buttongroup.CADlocation = new Point(0, 0);
            buttongroup.state = ButtonState.NONE;
            // The index is taken before the old groups are removed, so the new index also avoids
            // those of the groups being merged.
            buttongroup.index = getAddButtonNameIndex(false);
            buttongroup.name = "P" + buttongroup.index;
            bool cadImage = false;
            // Group buttons come first, in selection order, followed by the loose buttons. If a
            // merged group is already placed on the layout the user must confirm, and Cancel
            // leaves all data unchanged.
            for (int i = 0; i < buttonNeedToChange.Count; i++)//将集合按钮读入新建的组合按钮
            {
                if (buttonNeedToChange[i].state == AreaDeviceDXF.ButtonState.CAD || buttonNeedToChange[i].state == AreaDeviceDXF.ButtonState.SYSCAD) cadImage = true;
                buttongroup.button.AddRange(buttonNeedToChange[i].button);
            }
            if (cadImage)
            {
                if (Form_MessageBox.Show("组合已放置于布灯图的面板将导致该面板移出布灯图。", "提示", Form_MessageBox.CYButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }
            buttongroup.button.AddRange(buttonNeedToDel);
            // Slot i sits at (40 * (i % 4), 40 * (i / 4)), e.g. button 5 at (40, 40); the limit of
            // 16 keeps i within these slots.
            Point[] newLoc = { new Point(0, 0), new Point(40, 0), new Point(80, 0), new Point(120, 0), 
                                 new Point(0, 40), new Point(40, 40), new Point(80, 40), new Point(120, 40),
                                 new Point(0, 80), new Point(40, 80), new Point(80, 80), new Point(120, 80), 
                                 new Point(0, 120), new Point(40, 120), new Point(80, 120), new Point(120, 120)};
            for (int i = 0; i < buttongroup.button.Count; i++)//刷新按键相对组合的位置
            {
                var tmp = buttongroup.button[i];
                buttongroup.button.RemoveAt(i);
                tmp.GroupLocation = newLoc[i];
                // Grouping drops the CAD placement flag but keeps the SYS part: CAD becomes NONE
                // and SYSCAD becomes SYS.
                if (tmp.state == ButtonState.CAD)
                    tmp.state = ButtonState.NONE;
                else if (tmp.state == ButtonState.SYSCAD)
                    tmp.state = ButtonState.SYS;
                buttongroup.button.Insert(i, tmp);
            }
            // Both images are drawn from the finished group before any source is removed.
            Bitmap newGroupDetailImage = getGroupImageDetail(buttongroup);//绘制组合按键组面板
            Bitmap newGroupImage = getGroupImage(buttongroup);//绘制组合按钮
            for (int i = 0; i < buttonNeedToDel.Count; i++)
            {
                lcdData.currentDXFdevice.Devices.BlockButton.Remove(buttonNeedToDel[i]);
                listView_buttonPanel.Items.RemoveByKey("button" + buttonNeedToDel[i].index);
                imageList_buttonImage.Images.RemoveByKey("button" + buttonNeedToDel[i].index + ".png");
            }
            for (int i = 0; i < buttonNeedToChange.Count; i++)
            {
                lcdData.currentDXFdevice.Devices.BlockButtonGroup.Remove(buttonNeedToChange[i]);
                listView_groupPanel.Items.RemoveByKey("group" + buttonNeedToChange[i].index);
                imageList_groupImageDetail.Images.RemoveByKey("group" + buttonNeedToChange[i].index + ".png");
                imageList_groupImage.Images.RemoveByKey("group" + buttonNeedToChange[i].index + ".png");
            }
            // The new group has state NONE and sits at the origin, so it has to be placed on the
            // layout again.
            lcdData.currentDXFdevice.Devices.BlockButtonGroup.Add(buttongroup);

            imageList_groupImageDetail.Images.Add("group" + buttongroup.index + ".png", newGroupDetailImage);
            imageList_groupImage.Images.Add("group" + buttongroup.index + ".png", newGroupImage);
            // The item shows the group name "P<index>", and the new item is left selected.
            listView_groupPanel.Items.Add("group" + buttongroup.index, buttongroup.name, "group" + buttongroup.index + ".png");
            listView_groupPanel.Items["group" + buttongroup.index].Selected = true;

        }

    }
}
