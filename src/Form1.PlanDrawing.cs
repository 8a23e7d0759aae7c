/*
 * Draws the plan overlay and refreshes the button image lists. RefressLamp maps each device's CAD
 * coordinates to pixels on the scaled background image and draws the devices in a fixed order onto
 * a transparent bitmap: group buttons, fans, curtains, line lamps, then lamps. It adds optional
 * attribute labels and a red selection box, lays the result over the background, and paints it
 * centred on panel_CADLay. getLampImageSize turns the ratio between image size, panel size and
 * imageScale into an icon tier from 1 to 5. DrawLampState and DrawFanState use that tier to choose
 * resource bitmaps by name, so all icons in one pass share a size. RefressButton2 rebuilds three
 * ImageLists from the button and button-group collections.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Management;
using Microsoft.Win32;
namespace LCD7Editor
{
    public partial class Form1 : Form
    {
        #region Refresh

        /// <summary>
        /// Each device position uses the same mapping. The X pixel is round(cadX * W / (imageScale
        /// * widthunitCAD) - imageStart.X). The Y pixel is round(H / imageScale - cadY * H /
        /// (imageScale * heightunitCAD) - imageStart.Y). W and H are the two dimensions of
        /// imageFiledeletetransSize. The Y term is subtracted from the full scaled height because
        /// CAD Y grows upward while bitmap Y grows downward. If imageScale or a CAD unit is zero,
        /// the decimal division throws.
        /// </summary>
        private void RefressLamp()
        {
            // With no metafile loaded the method returns before drawing anything, so the panel
            // keeps whatever it last showed.
            if (lcdData.currentWMF.mf == null) { return; }
            Color colorWhite = Color.White;
            // These two values are the CAD extents that map onto the full image width and height.
            // A device at cadX equal to widthunitCAD lands at W / imageScale before the start
            // offset is applied.
            decimal widthunitCAD = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.X;
            decimal heightunitCAD = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.Y;

            //CAD图像上的按钮和注释

            #region 设备位置
            Bitmap dxResult = new Bitmap(lcdData.currentWMF.btCAD.Width, lcdData.currentWMF.btCAD.Height);
            // Devices are drawn on a separate overlay the size of the background image, and only
            // afterwards composited over it.
            Graphics G = Graphics.FromImage(dxResult);
            // A fully transparent clear means only the device drawings cover the background when
            // the overlay is drawn over btCAD later.
            G.Clear(Color.FromArgb(0, 0, 0, 0));

            //所绘制的顺序
            //groupbutton--fan--curtain--lineLamp--lamp
            int j = 0;
            //绘制组按键的，作为底稿的重要指示按键
            for (j = 0; j < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; j++)
            {
                // Group buttons come first, so every later device category paints over them where
                // they overlap.
                Point tmpbloc = new Point(), centerbloc = new Point();
                tmpbloc = lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].CADlocation;
                // For example, with W=1000, imageScale=1, widthunitCAD=500, cadX=250 and
                // imageStart.X=0, the result is 250*1000/500 = 500 px.
                centerbloc.X = (int)Math.Round((decimal)(tmpbloc.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X);
                // For example, with H=800, imageScale=1, heightunitCAD=400, cadY=100 and
                // imageStart.Y=0, the result is 800 - 100*800/400 = 600 px. This point is near the
                // bottom because CAD Y was small.
                centerbloc.Y = (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(tmpbloc.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y);
                //按钮的背景图片
                Bitmap tB = groupImageCAD[getLampImageSize()];
                // The icon is centred on the converted point by shifting it half its size up and
                // left.
                G.DrawImage(tB, new Point(centerbloc.X - tB.Width / 2, centerbloc.Y - tB.Height / 2));
                // The font is a third of the icon height but never below 12 px. A 30 px icon gets
                // 12 px, and a 48 px icon gets 16 px. The name is drawn just under the icon's
                // bottom-left corner.
                using (Font groupFont = new Font(this.Font.FontFamily, Math.Max(tB.Height / (float)3.0, 12), FontStyle.Bold, GraphicsUnit.Pixel))
                    G.DrawString(lcdData.currentDXFdevice.Devices.BlockButtonGroup[j].name, groupFont, Brushes.Orange, new Point(centerbloc.X - tB.Width / 2, centerbloc.Y + tB.Height / 2));
                //图片和中心重叠
            }
            //绘制风扇
            for (j = 0; j < lcdData.currentDXFdevice.Devices.BlockFan.Count; j++)
            {
                Point tmpbloc = new Point(), centerbloc = new Point();
                tmpbloc.X = (int)Math.Round((decimal)(lcdData.currentDXFdevice.Devices.BlockFan[j].location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X);
                tmpbloc.Y = (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.Devices.BlockFan[j].location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y);


                // The fan icon is centred on location plus its center offset. The (int) cast
                // truncates rather than rounds, so this point can differ by one pixel from a
                // Math.Round result.
                centerbloc.X = (int)((decimal)(lcdData.currentDXFdevice.Devices.BlockFan[j].location.X + lcdData.currentDXFdevice.Devices.BlockFan[j].center.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X);
                centerbloc.Y = (int)((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.Devices.BlockFan[j].location.Y + lcdData.currentDXFdevice.Devices.BlockFan[j].center.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y);

                // The fan's state chooses the resource bitmap, and its size comes from the current
                // icon tier.
                DrawFanState(G, lcdData.currentDXFdevice.Devices.BlockFan[j].state, centerbloc);
            }
            //绘制窗帘
            for (j = 0; j < lcdData.currentDXFdevice.Devices.BlockCurtain.Count; j++)
            {
                // tmpbloc anchors the attribute label, while centerbloc is the anchor passed to
                // the curtain drawing routine.
                Point tmpbloc = new Point(), centerbloc = new Point(), textloc = new Point();
                tmpbloc.X = (int)Math.Round((decimal)(lcdData.currentDXFdevice.Devices.BlockCurtain[j].location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X);
                tmpbloc.Y = (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.Devices.BlockCurtain[j].location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y);


                // The curtain anchor is the raw location, with no center offset and truncated
                // instead of rounded.
                centerbloc.X = (int)((decimal)(lcdData.currentDXFdevice.Devices.BlockCurtain[j].location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X);
                centerbloc.Y = (int)((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.Devices.BlockCurtain[j].location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y);

                // The curtain size in CAD units is scaled to pixels with each axis's own factor.
                Size currentsize = new Size((int)((decimal)lcdData.currentDXFdevice.Devices.BlockCurtain[j].size.Width * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD)), (int)((decimal)lcdData.currentDXFdevice.Devices.BlockCurtain[j].size.Height * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD)));

                // The curtain level is passed on together with the pixel size so the drawing
                // routine can show how far the curtain is drawn.
                Byte tmplevel = lcdData.currentDXFdevice.Devices.BlockCurtain[j].level;
                DrawCurtainState(G, lcdData.currentDXFdevice.Devices.BlockCurtain[j].state, centerbloc, currentsize, tmplevel);

                // Attribute labels are drawn only while SHOWLAMPATTRIBUTES is set, and only for
                // curtains, line lamps and lamps.
                if (SHOWLAMPATTRIBUTES)
                {
                    // Curtains pass -1 in the colour-temperature argument, where lamps and line
                    // lamps pass their own value.
                    string tstr = getLampAttributes(
                             lcdData.currentDXFdevice.Devices.BlockCurtain[j].name,
                             lcdData.currentDXFdevice.Devices.BlockCurtain[j].type,
                            lcdData.currentDXFdevice.Devices.BlockCurtain[j].add,
                            lcdData.currentDXFdevice.Devices.BlockCurtain[j].level, -1,

                            lcdData.currentDXFdevice.Devices.BlockCurtain[j].state);
                    // The label is measured first so a white box of exactly that size can be
                    // filled behind it. This keeps the orange text readable over the plan lines.
                    SizeF tsizef = G.MeasureString(tstr, this.Font);
                    // The label sits above the anchor, with its bottom edge 2 px above the
                    // anchor's Y. Math.Ceiling keeps a fractional text height from overlapping
                    // that gap.
                    textloc = new Point(tmpbloc.X, tmpbloc.Y - (int)Math.Ceiling(tsizef.Height) - 2);
                    using (SolidBrush labelBrush = new SolidBrush(colorWhite)) G.FillRectangle(labelBrush, new RectangleF(textloc, tsizef));
                    G.DrawString(tstr, this.Font, Brushes.Orange, textloc);
                }
            }
            //绘制线性灯具
            for (j = 0; j < lcdData.currentDXFdevice.Devices.BlockLineLamp.Count; j++)
            {
                // A line lamp's point array holds offsets from its location. Only the location
                // itself is used to place the label.
                Point tmpbloc = new Point(), textloc = new Point();
                //文本的定位
                tmpbloc.X = (int)Math.Round((decimal)(lcdData.currentDXFdevice.Devices.BlockLineLamp[j].location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X);
                tmpbloc.Y = (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.Devices.BlockLineLamp[j].location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y);
                //线段上的离散点
                Point[] centerbloc2 = new Point[lcdData.currentDXFdevice.Devices.BlockLineLamp[j].point.Length];
                // Each offset is added to the location in CAD units before the usual conversion,
                // so the whole polyline moves with the lamp's location.
                for (int k = 0; k < lcdData.currentDXFdevice.Devices.BlockLineLamp[j].point.Length; k++)
                {
                    //绘制线段
                    centerbloc2[k].X = (int)Math.Round((decimal)(lcdData.currentDXFdevice.Devices.BlockLineLamp[j].point[k].X + lcdData.currentDXFdevice.Devices.BlockLineLamp[j].location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X);
                    centerbloc2[k].Y = (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.Devices.BlockLineLamp[j].point[k].Y + lcdData.currentDXFdevice.Devices.BlockLineLamp[j].location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y);
                }

                // The converted polyline is handed over with closure, level and colour
                // temperature. An empty point array gives an empty pixel array.
                DrawLineLampState(G, lcdData.currentDXFdevice.Devices.BlockLineLamp[j].state, centerbloc2,
                    lcdData.currentDXFdevice.Devices.BlockLineLamp[j].closure, lcdData.currentDXFdevice.Devices.BlockLineLamp[j].level, lcdData.currentDXFdevice.Devices.BlockLineLamp[j].colourTemperature
                    );

                if (SHOWLAMPATTRIBUTES)
                {
                    string tstr = getLampAttributes(
                                lcdData.currentDXFdevice.Devices.BlockLineLamp[j].name,
                                lcdData.currentDXFdevice.Devices.BlockLineLamp[j].type,
                                lcdData.currentDXFdevice.Devices.BlockLineLamp[j].add,
                                lcdData.currentDXFdevice.Devices.BlockLineLamp[j].level,
                                lcdData.currentDXFdevice.Devices.BlockLineLamp[j].colourTemperature,

                                lcdData.currentDXFdevice.Devices.BlockLineLamp[j].state);
                    SizeF tsizef = G.MeasureString(tstr, this.Font);
                    textloc = new Point(tmpbloc.X, tmpbloc.Y - (int)Math.Ceiling(tsizef.Height) - 2);
                    using (SolidBrush labelBrush = new SolidBrush(colorWhite)) G.FillRectangle(labelBrush, new RectangleF(textloc, tsizef));
                    G.DrawString(tstr, this.Font, Brushes.Orange, textloc);
                }
            }
            //绘制灯具
            for (j = 0; j < lcdData.currentDXFdevice.Devices.BlockLamp.Count; j++)
            {
                // Point lamps are drawn last, so their glow and icons sit above every other
                // device.
                Point tmpbloc = new Point(), textloc;
                tmpbloc.X = (int)Math.Round((decimal)(lcdData.currentDXFdevice.Devices.BlockLamp[j].location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X);
                tmpbloc.Y = (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.Devices.BlockLamp[j].location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y);

                // The lamp is centred on its converted location. Level and colour temperature
                // shape the glow when the lamp is on.
                DrawLampState(G, lcdData.currentDXFdevice.Devices.BlockLamp[j].state, tmpbloc, lcdData.currentDXFdevice.Devices.BlockLamp[j].level, lcdData.currentDXFdevice.Devices.BlockLamp[j].colourTemperature);

                if (SHOWLAMPATTRIBUTES)
                {
                    string tstr = getLampAttributes(
                        lcdData.currentDXFdevice.Devices.BlockLamp[j].name,
                        lcdData.currentDXFdevice.Devices.BlockLamp[j].type,
                        lcdData.currentDXFdevice.Devices.BlockLamp[j].add,
                        lcdData.currentDXFdevice.Devices.BlockLamp[j].level,
                        lcdData.currentDXFdevice.Devices.BlockLamp[j].colourTemperature,

                        lcdData.currentDXFdevice.Devices.BlockLamp[j].state);
                    SizeF tsizef = G.MeasureString(tstr, this.Font);
                    // Unlike the other labels, this one is moved up and left by half of rectWidth,
                    // which puts it above the lamp icon rather than at its centre.
                    textloc = new Point(tmpbloc.X - rectWidth / 2, tmpbloc.Y - rectWidth / 2 - (int)Math.Ceiling(tsizef.Height) - 2);
                    using (SolidBrush labelBrush = new SolidBrush(colorWhite)) G.FillRectangle(labelBrush, new RectangleF(textloc, tsizef));
                    G.DrawString(tstr, this.Font, Brushes.Orange, textloc);
                }
            }
            #endregion
            //选中区域的矩形框
            Rectangle rect = new Rectangle();
            // Only the device named by selectedDevice gets a box, computed in the same pixel space
            // as the devices. Every case pads by 10 px on each side, so width and height grow by
            // 20.
            switch (lcdData.currentDXFdevice.selectedDevice)
            {
                case AreaDeviceDXF.SelectedDeviceStype.curtain:
                    Point tp = new Point((int)Math.Round((decimal)(lcdData.currentDXFdevice.selectCurtain.location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X),
       (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.selectCurtain.location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y));
                    Size ts = new Size((int)Math.Round((decimal)(lcdData.currentDXFdevice.selectCurtain.size.Width) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD)),
                        (int)Math.Round((decimal)(lcdData.currentDXFdevice.selectCurtain.size.Height) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD)));
                    // The curtain box starts at the curtain's location, which is treated as a
                    // corner, and covers its scaled size. A 100x40 px curtain at (50,60) gives the
                    // box (40,50,120,60).
                    rect = new Rectangle(tp.X - 10, tp.Y - 10, ts.Width + 20, ts.Height + 20);
                    break;
                case AreaDeviceDXF.SelectedDeviceStype.fan:
                    Point msFan = new Point((int)Math.Round((decimal)(lcdData.currentDXFdevice.selectFan.location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X),
       (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.selectFan.location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y));
                    // Fan, lamp and line-lamp boxes all use the current group icon size around the
                    // converted location, not the device's own drawn size.
                    rect = new Rectangle(msFan.X - groupImageCAD[getLampImageSize()].Size.Width / 2 - 10, msFan.Y - groupImageCAD[getLampImageSize()].Size.Height / 2 - 10, groupImageCAD[getLampImageSize()].Size.Width + 20, groupImageCAD[getLampImageSize()].Size.Height + 20);
                    break;
                case AreaDeviceDXF.SelectedDeviceStype.group:
                    // For a group, the icon size goes into rect first, so the next step can centre
                    // the box on the converted point.
                    rect.Size = groupImageCAD[getLampImageSize()].Size;
                    rect.Location = new Point((int)Math.Round((decimal)lcdData.currentDXFdevice.selectButtonGroup.CADlocation.X * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X),
                          (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)lcdData.currentDXFdevice.selectButtonGroup.CADlocation.Y * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y));
                    // Half the size is subtracted to move from centre to corner before padding. A
                    // 32x32 icon at (200,100) gives (174,74,52,52).
                    rect = new Rectangle(rect.X - rect.Width / 2 - 10, rect.Y - rect.Height / 2 - 10, rect.Width + 20, rect.Height + 20);
                    break;
                case AreaDeviceDXF.SelectedDeviceStype.lamp:
                    Point msLamp = new Point((int)Math.Round((decimal)(lcdData.currentDXFdevice.selectLamp.location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X),
       (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.selectLamp.location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y));
                    rect = new Rectangle(msLamp.X - groupImageCAD[getLampImageSize()].Size.Width / 2 - 10, msLamp.Y - groupImageCAD[getLampImageSize()].Size.Height / 2 - 10, groupImageCAD[getLampImageSize()].Size.Width + 20, groupImageCAD[getLampImageSize()].Size.Height + 20);
                    break;
                case AreaDeviceDXF.SelectedDeviceStype.lineLamp:
                    Point msLineLamp = new Point((int)Math.Round((decimal)(lcdData.currentDXFdevice.selectLineLamp.location.X) * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * widthunitCAD) - (decimal)lcdData.currentWMF.imageStart.X),
       (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - (decimal)(lcdData.currentDXFdevice.selectLineLamp.location.Y) * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * heightunitCAD) - (decimal)lcdData.currentWMF.imageStart.Y));
                    rect = new Rectangle(msLineLamp.X - groupImageCAD[getLampImageSize()].Size.Width / 2 - 10, msLineLamp.Y - groupImageCAD[getLampImageSize()].Size.Height / 2 - 10, groupImageCAD[getLampImageSize()].Size.Width + 20, groupImageCAD[getLampImageSize()].Size.Height + 20);
                    break;
                case AreaDeviceDXF.SelectedDeviceStype.none:
                    break;
                default:
                    break;
            }
            if (lcdData.currentDXFdevice.selectedDevice != AreaDeviceDXF.SelectedDeviceStype.none)
            {
                if (lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.group)
                {
                    // A selected group is outlined only while its state is CAD or SYSCAD. In other
                    // states no box appears, even though rect was computed.
                    if (lcdData.currentDXFdevice.selectButtonGroup.state == AreaDeviceDXF.ButtonState.CAD || lcdData.currentDXFdevice.selectButtonGroup.state == AreaDeviceDXF.ButtonState.SYSCAD)
                        //绘制转移矩形框
                        G.DrawRectangle(new Pen(Color.Red, 3), rect);
                }
                else
                    G.DrawRectangle(new Pen(Color.Red, 3), rect);
            }
            // Disposing the Graphics releases the overlay bitmap so it can be drawn from in the
            // next step.
            G.Save();
            G.Dispose();
            //底稿和dxf叠加做双缓存
            Bitmap composite = new Bitmap(dxResult.Width, dxResult.Height);
            G = Graphics.FromImage(composite);
            // The second Clear paints over the first, so panel_CADLay.BackColor is what shows
            // through any transparent parts of btCAD.
            G.Clear(Color.FromArgb(255, 255, 255, 255));
            G.Clear(panel_CADLay.BackColor);
            // The background goes down first and the overlay second; swapping them would hide
            // every device under the plan.
            G.DrawImage(lcdData.currentWMF.btCAD, new Point(0, 0));
            G.DrawImage(dxResult, new Point(0, 0));
            G.Dispose();
            // Drawing through CreateGraphics puts the image straight on the panel, centred by half
            // the size difference. The panel keeps no copy of it, so a later repaint of the panel
            // clears the image until this method runs again.
            using (Graphics panelGraphics = panel_CADLay.CreateGraphics()) panelGraphics.DrawImage(composite, (panel_CADLay.Width - dxResult.Width) / 2, (panel_CADLay.Height - dxResult.Height) / 2);
            //现实图像
            dxResult.Dispose();
            composite.Dispose();
        }

        /// <summary>
        /// Each list is cleared first so images from a previous device set do not remain. The
        /// images are then rebuilt from the current devices in collection order.
        /// </summary>
        private void RefressButton2()
        {
            //刷新按键图像
            imageList_buttonImage.Images.Clear();
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButton.Count; i++)
            {
                Bitmap image1 = getButtonImage(
lcdData.currentDXFdevice.Devices.BlockButton[i].name,
lcdData.currentDXFdevice.Devices.BlockButton[i].add,
lcdData.currentDXFdevice.Devices.BlockButton[i].state,
lcdData.currentDXFdevice.Devices.BlockButton[i].buttonType
,
buttonSize
);
                // Images are keyed by the device's index field, not by its position in the list,
                // so lookups by key depend on those indexes.
                imageList_buttonImage.Images.Add("button" + lcdData.currentDXFdevice.Devices.BlockButton[i].index + ".png", image1);
            }
            //刷新按键组的图像
            imageList_groupImageDetail.Images.Clear();
            imageList_groupImage.Images.Clear();
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockButtonGroup.Count; i++)
            {
                //详细按键组的内部信息的绘制
                Bitmap image1 = getGroupImageDetail(lcdData.currentDXFdevice.Devices.BlockButtonGroup[i]);
                //区域组设备图像的绘制
                Bitmap image2 = getGroupImage(lcdData.currentDXFdevice.Devices.BlockButtonGroup[i]);
                // The detail list and the summary list share the same "group" + index key, so one
                // key finds both images of a group.
                imageList_groupImageDetail.Images.Add("group" + lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index + ".png", image1);
                imageList_groupImage.Images.Add("group" + lcdData.currentDXFdevice.Devices.BlockButtonGroup[i].index + ".png", image2);
            }
        }
        #endregion
        //底稿缩放比转化为能使用的灯具图标
        private int getLampImageSize()
        {
            // trans becomes the smaller of the two image-to-panel ratios.
            decimal trans = 0;
            // For a 2000x1000 image in a 1000x800 panel, the width ratio is 2 and the height ratio
            // is 1.25. Because 2 > 1.25, trans is 1.25. A zero panel dimension makes the division
            // throw.
            if ((decimal)lcdData.currentWMF.imageFiledeletetransSize.Width / panel_CADLay.Width > (decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / panel_CADLay.Height)
                trans = ((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / panel_CADLay.Height);
            else
                trans = ((decimal)lcdData.currentWMF.imageFiledeletetransSize.Width / panel_CADLay.Width);
            // Tier 1 needs a ratio of at most 1 and a panel narrower or shorter than 650 px. With
            // a larger panel, a ratio of at most 1 falls through to tier 2. In the example above,
            // 1.25 / imageScale 1 gives tier 2, and ratios above 8 give tier 5.
            if (trans / lcdData.currentWMF.imageScale <= 1 &&( panel_CADLay.Width<650||panel_CADLay.Height<650))
                return 1;
            else if (trans / lcdData.currentWMF.imageScale <= 2)
                return 2;
            else if (trans / lcdData.currentWMF.imageScale <= 4)
                return 3;
            else if (trans / lcdData.currentWMF.imageScale <= 8)
                return 4;
            else
                return 5;
        }

        #region LampState
        //绘制灯具状态
        private void DrawLampState(Graphics g, AreaDeviceDXF.LampState state, Point loc, Byte level, int colourTemperature)
        {
            //根据图像大小绘制对应大小的图像5个等级，小图会变模糊
            string tmpstr;
            // The tier number becomes the suffix of the resource name, so resources must exist for
            // suffixes 1 to 5 in every state. Any other tier value uses 5.
            switch (getLampImageSize())
            {
                case 1:
                    tmpstr = "1";
                    break;
                case 2:
                    tmpstr = "2";
                    break;
                case 3:
                    tmpstr = "3";
                    break;
                case 4:
                    tmpstr = "4";
                    break;
                default:
                    tmpstr = "5";
                    break;
            }
            // Each state draws a different resource for the same tier. States not listed here draw
            // nothing.
            switch (state)
            {
                case AreaDeviceDXF.LampState.error:
                    //错误状态
                    tmpstr = "CircleError_" + tmpstr;
                    // The bitmap name is built from state and tier, for example CircleError_3. A
                    // missing resource gives null, and DrawImage then throws.
                    Bitmap imgtemp = (Bitmap)LCD7Editor.Properties.Resources.ResourceManager.GetObject(tmpstr);
                    g.DrawImage(imgtemp, loc.X - imgtemp.Width / 2, loc.Y - imgtemp.Height / 2, imgtemp.Width, imgtemp.Height);
                    imgtemp.Dispose();
                    break;
                case AreaDeviceDXF.LampState.off:
                    //关闭状态
                    tmpstr = "CircleOff_" + tmpstr;
                    imgtemp = (Bitmap)LCD7Editor.Properties.Resources.ResourceManager.GetObject(tmpstr);
                    g.DrawImage(imgtemp, loc.X - imgtemp.Width / 2, loc.Y - imgtemp.Height / 2, imgtemp.Width, imgtemp.Height);
                    imgtemp.Dispose();
                    break;
                case AreaDeviceDXF.LampState.lost:
                    //丢失状态
                    tmpstr = "CircleLost_" + tmpstr;
                    imgtemp = (Bitmap)LCD7Editor.Properties.Resources.ResourceManager.GetObject(tmpstr);
                    g.DrawImage(imgtemp, loc.X - imgtemp.Width / 2, loc.Y - imgtemp.Height / 2, imgtemp.Width, imgtemp.Height);
                    imgtemp.Dispose();
                    break;
                case AreaDeviceDXF.LampState.on:
                    //亮度的信息，不同的灯具不同的颜色
                    tmpstr = "CircleOn_" + tmpstr;
                    imgtemp = (Bitmap)LCD7Editor.Properties.Resources.ResourceManager.GetObject(tmpstr);
                    //亮度代表发光有多大放射开来,level代表着亮度
                    int totalWidth = imgtemp.Width * 2 * level / 254 + imgtemp.Height * 2;

                    // The inner rectangle is half the icon size, centred on the lamp, and the
                    // outer square is the glow size.
                    Rectangle rectin = new Rectangle(loc.X - imgtemp.Width / 4, loc.Y - imgtemp.Height / 4, imgtemp.Width / 2, imgtemp.Height / 2);
                    Rectangle rectout = new Rectangle(loc.X - totalWidth / 2, loc.Y - totalWidth / 2, totalWidth, totalWidth);
                    // With the path's default alternate fill mode, the area inside both ellipses
                    // is left unfilled. The glow therefore forms a ring around the inner ellipse,
                    // which the loop below then draws over.
                    GraphicsPath gpath = new GraphicsPath();
                    gpath.AddEllipse(rectin);
                    gpath.AddEllipse(rectout);
                    PathGradientBrush blueBrush = new PathGradientBrush(gpath);
                    //颜色加入色温的影响
                    Color result;
                    //不指定色温的话，使用默认橙色
                    if (colourTemperature < 0)
                    {
                        // A negative colour temperature means none was given, and the glow uses
                        // opaque orange.
                        result = Color.FromArgb(255, 255, 165, 0);
                    }
                    else
                    {
                        result = getColourTemperatureRGB(colourTemperature);
                    }
                    // The brush fades from the tint at alpha 200 to the same tint at alpha 0 along
                    // the path's edge.
                    blueBrush.CenterColor = Color.FromArgb(200, result.R, result.G, result.B);
                    blueBrush.SurroundColors = new Color[] { Color.FromArgb(0, result.R, result.G, result.B), };

                    g.FillPath(blueBrush, gpath);
                    blueBrush.Dispose();
                    gpath.Dispose();

                    // The icon is scaled down to the inner rectangle, and the full-size original
                    // is disposed through the using block.
                    using (Bitmap icon = imgtemp) imgtemp = new Bitmap(icon, rectin.Size);
                    // Rings are drawn from the outside inward, one pixel step each, until either
                    // half-size is reached. A 10x10 inner rectangle gives five rings.
                    for (int i = 0; i < rectin.Width / 2 && i < rectin.Height / 2; i++)
                    {
                        // Each ring's alpha is read from the scaled icon's pixel at column i on
                        // its middle row. The icon's left-to-right transparency profile thus
                        // becomes concentric rings in the lamp's tint.
                        using (Pen ring = new Pen(Color.FromArgb(imgtemp.GetPixel(i, rectin.Height / 2).A, result.R, result.G, result.B), 2)) g.DrawEllipse(ring, new Rectangle(new Point(loc.X - rectin.Width / 2 + i, loc.Y - rectin.Height / 2 + i), new Size(rectin.Width - 2 * i, rectin.Height - 2 * i)));
                    }
                    // This disposes the resized copy made above; the original was already released
                    // by the using block.
                    imgtemp.Dispose();
                    break;
                default:
                    break;
            }
        }
        //绘制风扇的状态
        private void DrawFanState(Graphics g, AreaDeviceDXF.LampState state, Point loc)
        {
            //根据图像大小绘制对应大小的图像5个等级，小图会变模糊

            string tmpstr;
            // Fans use the same tier and the same resource names as lamps, so a fan looks like a
            // lamp of that state.
            switch (getLampImageSize())
            {
                case 1:
                    tmpstr = "1";
                    break;
                case 2:
                    tmpstr = "2";
                    break;
                case 3:
                    tmpstr = "3";
                    break;
                case 4:
                    tmpstr = "4";
                    break;
                default:
                    tmpstr = "5";
                    break;
            }
            // Unlike lamps, fans have no level or colour input, so the on state draws only the
            // static icon with no glow.
            switch (state)
            {
                case AreaDeviceDXF.LampState.error:
                    //错误状态
                    tmpstr = "CircleError_" + tmpstr;
                    Bitmap imgtemp = (Bitmap)LCD7Editor.Properties.Resources.ResourceManager.GetObject(tmpstr);
                    g.DrawImage(imgtemp, loc.X - imgtemp.Width / 2, loc.Y - imgtemp.Height / 2, imgtemp.Width, imgtemp.Height);
                    imgtemp.Dispose();
                    break;
                case AreaDeviceDXF.LampState.off:
                    //关闭状态
                    tmpstr = "CircleOff_" + tmpstr;
                    imgtemp = (Bitmap)LCD7Editor.Properties.Resources.ResourceManager.GetObject(tmpstr);
                    g.DrawImage(imgtemp, loc.X - imgtemp.Width / 2, loc.Y - imgtemp.Height / 2, imgtemp.Width, imgtemp.Height);
                    imgtemp.Dispose();
                    break;
                case AreaDeviceDXF.LampState.lost:
                    //丢失状态
                    tmpstr = "CircleLost_" + tmpstr;
                    imgtemp = (Bitmap)LCD7Editor.Properties.Resources.ResourceManager.GetObject(tmpstr);
                    g.DrawImage(imgtemp, loc.X - imgtemp.Width / 2, loc.Y - imgtemp.Height / 2, imgtemp.Width, imgtemp.Height);
                    imgtemp.Dispose();
                    break;
                case AreaDeviceDXF.LampState.on:

                    //开启状态
                    tmpstr = "CircleOn_" + tmpstr;
                    imgtemp = (Bitmap)LCD7Editor.Properties.Resources.ResourceManager.GetObject(tmpstr);

                    // The on icon is centred on the fan's centre point in the same way as the
                    // other states.
                    g.DrawImage(imgtemp, loc.X - imgtemp.Width / 2, loc.Y - imgtemp.Height / 2, imgtemp.Width, imgtemp.Height);
                    imgtemp.Dispose();

                    break;
                default:
                    break;
            }
        }
        #endregion

    }
}
