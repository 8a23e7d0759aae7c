/*
 * Handles mouse input on the CAD plan panel: dragging it to pan, moving a selected button group,
 * and showing device attributes in a tooltip on hover. A left press builds two temporary controls
 * in panel2: a full-resolution drag image named "movePanel" and a corner thumbnail named
 * "panelLoc" with a red view frame. Mouse-move handlers then shift them, and mouse-up removes them
 * and commits the pan to imageStart. Mouse-down and mouse-up share state through
 * mouseDownLocation, rectChild, panelMouseMovePar and moveButtonGroupregLoc, so mouse-up relies on
 * what mouse-down stored. The hit tests map CAD block coordinates to panel pixels with the same
 * scale and origin that the pan code changes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace LCD7Editor
{
    public partial class Form1 : Form
    {
        #region CAD Panel Paint
        /// <summary>
        /// Picks one of two modes. If the group device is selected and the press lands on the
        /// selected button group, it only records the start point for a group move. Otherwise a
        /// single left click sets up the pan preview. A double click (Clicks of 2) and a right
        /// press off the group set up nothing, so the move and up handlers find no "movePanel" or
        /// "panelLoc".
        /// </summary>
        private void panel_CADLay_MouseDown(object sender, MouseEventArgs e)
        {
            if (lcdData.currentWMF.mf == null) return;
            AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT iSelectedButtonGroup = new AreaDeviceDXF.BLOCK_BUTTONGROUP_STRUCT();
            Bitmap cursorimage;
            //設備被選取且為Group.按鈕群組被選取，才可以移動按鈕群組
            if (lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.group && isSelectedButtonGroup(e.Location, out iSelectedButtonGroup, true) && lcdData.currentDXFdevice.selectButtonGroup.index == iSelectedButtonGroup.index)
            {
                // A non-zero value here is what mouse-up checks to apply a group move. It is reset
                // to (0,0) after the move is applied, so (0,0) means no group move is pending.
                moveButtonGroupregLoc = e.Location;
                // The cursor bitmap is resized to 30×30 before use. The full-size resource copy is
                // disposed as soon as the scaled copy exists.
                using (Bitmap original = new Bitmap(global::LCD7Editor.Properties.Resources.MouseCursor_1))
                    cursorimage = new Bitmap(original, new Size(30, 30));
                SetCursor(cursorimage, new Point(0, 0));//參考https://www.codeproject.com/Questions/214806/how-to-change-cursor-for-a-period-of-time-in-Csharp
            }
            else if (MouseButtons.Left == e.Button && e.Clicks < 2)
            {
                // movePanel shows the plan image while it is dragged. panelLoc is a thumbnail of
                // the whole drawing with a frame marking the visible part. Both are found again
                // later by their Name keys in panel2.Controls, so the names must stay as they are.
                MyPanel movePanel = new MyPanel();
                MyPanel panelLoc = new MyPanel();
                // Set back to true in mouse-up, so the flag is cleared only while a pan is in
                // progress.
                RefressLampState = false;

                // Mouse-move and mouse-up measure the drag as the offset from this point. Mouse-up
                // also treats an equal point as a click with no pan.
                mouseDownLocation = e.Location;

                movePanel.Name = "movePanel";
                movePanel.BackgroundImageLayout = panel_CADLay.BackgroundImageLayout;
                movePanel.BackColor = panel_CADLay.BackColor;

                panelLoc.Name = "panelLoc";
                panelLoc.BorderStyle = BorderStyle.FixedSingle;
                panelLoc.BackColor = panel_CADLay.BackColor;
                // The thumbnail is fixed at 200 px wide, with its height scaled to the drawing's
                // aspect ratio. For example, a 4000×3000 source gives 200×150. The panel is placed
                // flush with the bottom-right corner of panel2.
                panelLoc.Size = new Size(200, lcdData.currentWMF.imageFiledeletetransSize.Height * 200 / lcdData.currentWMF.imageFiledeletetransSize.Width);
                panelLoc.Location = new Point(panel2.Width - panelLoc.Width, panel2.Height - panelLoc.Height);

                //產生縮圖
                //先高解析度縮放，再轉換為縮圖，可以避免失真
                Bitmap LocSizeImg = new Bitmap(panelLoc.Width, panelLoc.Height);
                // The whole source rectangle (imageFileStart, imageFiledeletetransSize) is drawn
                // straight into the small bitmap. This gives the thumbnail the full drawing and
                // not just the current view.
                Graphics LocSizeGr = Graphics.FromImage(LocSizeImg);
                lcdData.currentWMF.DrawPart(LocSizeGr, new Rectangle(new Point(0, 0), panelLoc.Size), new Rectangle(lcdData.currentWMF.imageFileStart, lcdData.currentWMF.imageFiledeletetransSize));
                LocSizeGr.Save(); LocSizeGr.Dispose();
                panelLoc.BackgroundImage = LocSizeImg;

                Bitmap img;
                Graphics gr;
                //先高解析度縮放，再轉換為螢幕顯示，可以避免失真
                if ((decimal)lcdData.currentWMF.imageFiledeletetransSize.Width / lcdData.currentWMF.imageScale >= lcdData.currentWMF.btCAD.Width * 3)
                {
                    // Large drawing case: the full image at the current scale is at least three
                    // view-widths wide. Only a 3×-sized window is rendered, starting one
                    // panelImageSize left of and above the current view. The view itself then sits
                    // in the middle third. For example, with btCAD 800×600 the bitmap is
                    // 2400×1800.
                    img = new Bitmap(lcdData.currentWMF.btCAD.Width * 3, lcdData.currentWMF.btCAD.Height * 3);
                    gr = Graphics.FromImage(img);
                    // The source origin is imageStart converted to file units (times imageScale)
                    // minus one panel size in file units. The source size is the bitmap size times
                    // imageScale, so one bitmap pixel equals one screen pixel at the current zoom.
                    lcdData.currentWMF.DrawPart(gr, new Rectangle(new Point(0, 0), img.Size), new Rectangle(new Point(lcdData.currentWMF.imageFileStart.X + (int)(lcdData.currentWMF.imageStart.X * lcdData.currentWMF.imageScale - lcdData.currentWMF.panelImageSize.Width * lcdData.currentWMF.imageScale),
                                                                                        lcdData.currentWMF.imageFileStart.Y + (int)(lcdData.currentWMF.imageStart.Y * lcdData.currentWMF.imageScale - lcdData.currentWMF.panelImageSize.Height * lcdData.currentWMF.imageScale)), new Size((int)(img.Width * lcdData.currentWMF.imageScale), (int)(img.Height * lcdData.currentWMF.imageScale))));

                    // The panel is shifted back by one panelImageSize, which puts the current view
                    // at the panel's visible origin. It is then moved by half the free space when
                    // the plan panel is larger than the view. panel_CADLay_MouseMove recomputes
                    // this exact position, so the two formulas must change together.
                    movePanel.Location = new Point(-lcdData.currentWMF.panelImageSize.Width + Math.Max(0, (panel_CADLay.Width - lcdData.currentWMF.panelImageSize.Width) / 2),
                                                   -lcdData.currentWMF.panelImageSize.Height + Math.Max(0, (panel_CADLay.Height - lcdData.currentWMF.panelImageSize.Height) / 2));

                }
                else
                {
                    // Small drawing case: the whole drawing is rendered at the current scale. For
                    // example, a 4000 px wide source at imageScale 2 gives a 2000 px wide bitmap.
                    img = new Bitmap((int)(lcdData.currentWMF.imageFiledeletetransSize.Width / lcdData.currentWMF.imageScale), (int)(lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale));
                    gr = Graphics.FromImage(img);
                    lcdData.currentWMF.DrawPart(gr, new Rectangle(new Point(0, 0), img.Size), new Rectangle(lcdData.currentWMF.imageFileStart, lcdData.currentWMF.imageFiledeletetransSize));

                    // Shifting by -imageStart lines up the part of the full image that is
                    // currently on screen with the plan panel. The same centring offset as the
                    // other branch is added.
                    movePanel.Location = new Point(-lcdData.currentWMF.imageStart.X + Math.Max(0, (panel_CADLay.Width - lcdData.currentWMF.panelImageSize.Width) / 2),
                                                   -lcdData.currentWMF.imageStart.Y + Math.Max(0, (panel_CADLay.Height - lcdData.currentWMF.panelImageSize.Height) / 2));
                }
                gr.Dispose();

                // The panel gets its own copy of the bitmap, so the original can be disposed on
                // the next line.
                movePanel.Size = img.Size;
                movePanel.BackgroundImage = new Bitmap(img);
                img.Dispose();

                // Both panels start hidden. The drag image appears only after the mouse moves, and
                // the thumbnail only once panel_MouseMove runs. BringToFront keeps the thumbnail
                // above the drag image because it is added later.
                movePanel.Visible = false;
                movePanel.TabIndex = 0;
                panel2.Controls.Add(movePanel);
                movePanel.BringToFront();

                panelLoc.Visible = false;
                panel2.Controls.Add(panelLoc);
                panelLoc.BringToFront();

                // The view rectangle in thumbnail pixels is screen pixels × imageScale × thumbnail
                // size ÷ source size. For example, with thumbnail width 200, source width 4000,
                // imageScale 2 and imageStart.X 500, X = 200·500·2/4000 = 50. A btCAD width of 800
                // gives a frame width of 80.
                rectChild = new Rectangle((int)(panel2.Controls["panelLoc"].Width * lcdData.currentWMF.imageStart.X * lcdData.currentWMF.imageScale / lcdData.currentWMF.imageFiledeletetransSize.Width),
                                          (int)(panel2.Controls["panelLoc"].Height * lcdData.currentWMF.imageStart.Y * lcdData.currentWMF.imageScale / lcdData.currentWMF.imageFiledeletetransSize.Height),
                                          (int)(panel2.Controls["panelLoc"].Width * lcdData.currentWMF.btCAD.Width * lcdData.currentWMF.imageScale / lcdData.currentWMF.imageFiledeletetransSize.Width),
                                          (int)(panel2.Controls["panelLoc"].Height * lcdData.currentWMF.btCAD.Height * lcdData.currentWMF.imageScale / lcdData.currentWMF.imageFiledeletetransSize.Height));
                // Thumbnail pixels per screen pixel of drag. With the numbers above, 200·2/4000 =
                // 0.1, so a 100 px drag moves the frame 10 px.
                panelMouseMovePar = (decimal)panel2.Controls["panelLoc"].Width * lcdData.currentWMF.imageScale / lcdData.currentWMF.imageFiledeletetransSize.Width;
                // The frame is drawn straight on the control's surface rather than in a Paint
                // handler. Any repaint of panelLoc erases it, which is why panel_MouseMove
                // refreshes the panel before drawing again.
                using (Graphics locGr = panel2.Controls["panelLoc"].CreateGraphics()) using (Pen framePen = new Pen(Brushes.Red, 3)) locGr.DrawRectangle(framePen, rectChild);
            }
        }

        /// <summary>
        /// Redraws the thumbnail frame for the current drag. It works only while mouse-down's
        /// "panelLoc" exists and uses the rectChild and panelMouseMovePar stored there.
        /// </summary>
        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            if (lcdData.currentWMF.mf == null) return;
            if (panel2.Controls.ContainsKey("panelLoc"))
            {
                panel2.Controls["panelLoc"].Visible = true;
                // The frame moves opposite to the drag, because pulling the plan right brings
                // content from the left into view. For example, a +100 px drag with factor 0.1
                // moves the frame from X 50 to X 40.
                Rectangle rect = new Rectangle(0, 0, rectChild.Width, rectChild.Height);
                rect.Location = new Point(rectChild.Location.X - (int)(panelMouseMovePar * (e.X - mouseDownLocation.X)),
                                            rectChild.Location.Y - (int)(panelMouseMovePar * (e.Y - mouseDownLocation.Y)));
                if (panel2.Controls.ContainsKey("movePanel"))
                {
                    // Refreshing clears the old frame before the new one is drawn on the next
                    // lines. Without it, frames from earlier moves would pile up.
                    panel2.Controls["movePanel"].Refresh();
                }
                panel2.Controls["panelLoc"].Refresh();
                using (Graphics locGr = panel2.Controls["panelLoc"].CreateGraphics()) using (Pen framePen = new Pen(Brushes.Red, 3)) locGr.DrawRectangle(framePen, rect);
            }
        }

        /// <summary>
        /// During a pan it moves the drag image with the pointer. Otherwise, when
        /// SHOWLAMPATTRIBUTES is false, it updates the hover tooltip for the device under the
        /// cursor.
        /// </summary>
        private void panel_CADLay_MouseMove(object sender, MouseEventArgs e)
        {
            if (lcdData.currentWMF.mf == null) return;
            if (panel2.Controls.ContainsKey("movePanel"))
            {
                // The drag image is shown over the plan only after real movement, so a click
                // without a move leaves the normal view shown. The plan stays visible under it,
                // so it keeps the mouse capture until mouse-up.
                if (e.Location != mouseDownLocation)
                {
                    panel2.Controls["movePanel"].Visible = true;
                }
                Point panel_CADLay_DefaultBCADLocation;//為了讓CAD平移置中
                // Same two cases and formulas as in mouse-down, so the drag image starts exactly
                // where mouse-down placed it. With zero offset it covers the plan pixel for pixel.
                if ((decimal)lcdData.currentWMF.imageFiledeletetransSize.Width / lcdData.currentWMF.imageScale >= lcdData.currentWMF.btCAD.Width * 3)
                {
                    panel_CADLay_DefaultBCADLocation = new Point(-lcdData.currentWMF.panelImageSize.Width + Math.Max(0, (panel_CADLay.Width - lcdData.currentWMF.panelImageSize.Width) / 2),
                                                                 -lcdData.currentWMF.panelImageSize.Height + Math.Max(0, (panel_CADLay.Height - lcdData.currentWMF.panelImageSize.Height) / 2));
                }
                else
                {
                    panel_CADLay_DefaultBCADLocation = new Point(-lcdData.currentWMF.imageStart.X + Math.Max(0, (panel_CADLay.Width - lcdData.currentWMF.panelImageSize.Width) / 2),
                                                                 -lcdData.currentWMF.imageStart.Y + Math.Max(0, (panel_CADLay.Height - lcdData.currentWMF.panelImageSize.Height) / 2));
                }
                // The drag image follows the pointer one to one: its rest position plus the offset
                // since the press.
                panel2.Controls["movePanel"].Location = new Point(panel_CADLay_DefaultBCADLocation.X + (e.Location.X - mouseDownLocation.X),
                                                                  panel_CADLay_DefaultBCADLocation.Y + (e.Location.Y - mouseDownLocation.Y));
            }
            else if (!SHOWLAMPATTRIBUTES)
            {
                // The previous selections are copied before the out calls overwrite them. This
                // lets the tooltip be reset only when the device under the cursor changes, and not
                // on every move. The kinds the chain below may not reach are cleared, so coming
                // back to a device from another kind counts as a change.
                AreaDeviceDXF.BLOCK_LAMP_STRUCT iTempLampStruct = lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLamp;
                AreaDeviceDXF.BLOCK_LINE_LAMP_STRUCT iTempLineLampStruct = lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp;
                AreaDeviceDXF.BLOCK_CURTAIN_STRUCT iTempCurtainLampStruct = lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectCurtain;
                AreaDeviceDXF.BLOCK_FAN_STRUCT iTempFanStruct = lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectFan;
                lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp = new AreaDeviceDXF.BLOCK_LINE_LAMP_STRUCT();
                lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectCurtain = new AreaDeviceDXF.BLOCK_CURTAIN_STRUCT();
                lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectFan = new AreaDeviceDXF.BLOCK_FAN_STRUCT();
                // This branch runs only when SHOWLAMPATTRIBUTES is false, so every hit test here
                // gets false for IncludeTextArea. Only the marker squares count, not the text
                // labels. The out argument writes straight into the shared selection, and a miss
                // stores a default value.
                if (isSelectedLamp(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLamp))
                {
                    // A change is detected only by comparing location. Moving within the same
                    // device keeps the existing tooltip text, and two devices at the same location
                    // count as one.
                    if (iTempLampStruct.location != lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLamp.location)
                    {
                        toolTip1.Active = true;
                        toolTip1.SetToolTip(panel_CADLay, getLampAttributes(lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLamp.name, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLamp.type, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLamp.add, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLamp.level, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLamp.colourTemperature, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLamp.state));
                    }
                }
                else if (isSelectedLineLamp(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp))
                {
                    if (iTempLineLampStruct.location != lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp.location)
                    {
                        toolTip1.Active = true;
                        toolTip1.SetToolTip(panel_CADLay, getLampAttributes(lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp.name, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp.type, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp.add, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp.level, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp.colourTemperature, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectLineLamp.state));
                    }
                }
                else if (isSelectedCurtain(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectCurtain))
                {
                    if (iTempCurtainLampStruct.location != lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectCurtain.location)
                    {
                        toolTip1.Active = true;
                        // Curtains and fans pass -1 in the colour temperature position of
                        // getLampAttributes, because they carry no such value here.
                        toolTip1.SetToolTip(panel_CADLay, getLampAttributes(lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectCurtain.name, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectCurtain.type, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectCurtain.add, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectCurtain.level, -1, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectCurtain.state));
                    }
                }
                else if (isSelectedFan(e.Location, SHOWLAMPATTRIBUTES, out lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectFan))
                {
                    if (iTempFanStruct.location != lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectFan.location)
                    {
                        toolTip1.Active = true;
                        toolTip1.SetToolTip(panel_CADLay, getLampAttributes(lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectFan.name, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectFan.type, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectFan.add, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectFan.level, -1, lcdData.currentDXFdevice.SHOWLAMPATTRIBUTES_selectFan.state));
                    }
                }
                else
                {
                    // Turning the tooltip off keeps the last text from showing over empty space.
                    // The lamp selection was already reset to default by the failed test, so
                    // returning to the lamp counts as a change.
                    toolTip1.Active = false;
                }
            }
        }

        /// <summary>
        /// Ends whatever mouse-down started. It drops the preview panels, commits a pan to
        /// imageStart and re-renders the view, then applies a pending button-group move.
        /// </summary>
        private void panel_CADLay_MouseUp(object sender, MouseEventArgs e)
        {
            // The cursor is reset before the null check, so the custom group-move cursor is
            // cleared even when no plan is loaded.
            this.Cursor = Cursors.Arrow;
            if (lcdData.currentWMF.mf == null) return;
            // Restores the flag that mouse-down cleared for the pan.
            RefressLampState = true;
            if (panel2.Controls.ContainsKey("panelLoc"))
            {
                // Removing the panels by name ends the preview. It also makes the move handlers
                // fall back to their idle paths, since they test for these keys.
                panel2.Controls.RemoveByKey("panelLoc");
            }
            if (panel2.Controls.ContainsKey("movePanel"))
            {
                panel2.Controls.RemoveByKey("movePanel");
                // A press and release at the same point leaves imageStart and the rendered image
                // unchanged.
                if (e.Location != mouseDownLocation)
                {
                    // The pan applies only on axes where the drawing at the current scale is wider
                    // or taller than the view. An axis that already fits keeps its imageStart
                    // value. For example, a drawing 2000 px wide in an 800 px view pans
                    // horizontally, while one 500 px tall in a 600 px view does not pan
                    // vertically.
                    if ((decimal)lcdData.currentWMF.imageFiledeletetransSize.Width / lcdData.currentWMF.imageScale > lcdData.currentWMF.panelImageSize.Width && (decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale > lcdData.currentWMF.panelImageSize.Height)
                    {
                        lcdData.currentWMF.imageStart = new Point(lcdData.currentWMF.imageStart.X - (e.Location.X - mouseDownLocation.X), lcdData.currentWMF.imageStart.Y - (e.Location.Y - mouseDownLocation.Y));
                    }
                    else if ((decimal)lcdData.currentWMF.imageFiledeletetransSize.Width / lcdData.currentWMF.imageScale > lcdData.currentWMF.panelImageSize.Width && (decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale <= lcdData.currentWMF.panelImageSize.Height)
                    {
                        lcdData.currentWMF.imageStart = new Point(lcdData.currentWMF.imageStart.X - (e.Location.X - mouseDownLocation.X), lcdData.currentWMF.imageStart.Y);
                    }
                    else if ((decimal)lcdData.currentWMF.imageFiledeletetransSize.Width / lcdData.currentWMF.imageScale <= lcdData.currentWMF.panelImageSize.Width && (decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale > lcdData.currentWMF.panelImageSize.Height)
                    {
                        lcdData.currentWMF.imageStart = new Point(lcdData.currentWMF.imageStart.X, lcdData.currentWMF.imageStart.Y - (e.Location.Y - mouseDownLocation.Y));
                    }
                    else
                    { }
                    // Clamps imageStart to the range 0 to (source size ÷ scale − view size). The
                    // upper clamp runs last. Example: with width 2000, view 800 and start 1000, a
                    // 500 px drag left gives 1500; since 1500 + 800 > 2000, it is clamped to 1200.
                    if (lcdData.currentWMF.imageStart.X < 0) lcdData.currentWMF.imageStart.X = 0;
                    if (lcdData.currentWMF.imageStart.Y < 0) lcdData.currentWMF.imageStart.Y = 0;
                    if (lcdData.currentWMF.imageStart.X + lcdData.currentWMF.panelImageSize.Width > (decimal)lcdData.currentWMF.imageFiledeletetransSize.Width / lcdData.currentWMF.imageScale) lcdData.currentWMF.imageStart.X = (int)((decimal)lcdData.currentWMF.imageFiledeletetransSize.Width / lcdData.currentWMF.imageScale - lcdData.currentWMF.panelImageSize.Width);
                    if (lcdData.currentWMF.imageStart.Y + lcdData.currentWMF.panelImageSize.Height > (decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale) lcdData.currentWMF.imageStart.Y = (int)((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - lcdData.currentWMF.panelImageSize.Height);

                    // Renders only the visible window at view size with high-quality settings. The
                    // source rectangle is imageStart and panelImageSize converted back to file
                    // units by imageScale and offset by imageFileStart.
                    Bitmap bmp = new Bitmap(lcdData.currentWMF.panelImageSize.Width, lcdData.currentWMF.panelImageSize.Height);
                    Graphics gr = Graphics.FromImage(bmp);
                    //保留高解析度
                    gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    lcdData.currentWMF.DrawPart(gr, new Rectangle(0, 0, bmp.Width, bmp.Height), new Rectangle((int)(lcdData.currentWMF.imageFileStart.X + lcdData.currentWMF.imageStart.X * lcdData.currentWMF.imageScale),
                                                        (int)(lcdData.currentWMF.imageFileStart.Y + lcdData.currentWMF.imageStart.Y * lcdData.currentWMF.imageScale),
                                                        (int)(lcdData.currentWMF.panelImageSize.Width * lcdData.currentWMF.imageScale),
                                                        (int)(lcdData.currentWMF.panelImageSize.Height * lcdData.currentWMF.imageScale)));
                    gr.Save();
                    gr.Dispose();
                    // btCAD keeps its own copy while the panel background holds bmp. The previous
                    // bitmaps are disposed first so each swap does not leave one behind.
                    lcdData.currentWMF.btCAD?.Dispose();
                    lcdData.currentWMF.btCAD = new Bitmap(bmp);
                    panel_CADLay.BackgroundImage?.Dispose();
                    panel_CADLay.BackgroundImage = bmp;
                }
                panel_CADLay.Visible = true;
            }
            // A group move is pending only if mouse-down hit the selected group and stored a
            // non-zero start point, and the group device is still selected.
            if (moveButtonGroupregLoc != new Point(0, 0) && lcdData.currentDXFdevice.selectedDevice == AreaDeviceDXF.SelectedDeviceStype.group)
            {
                Point mouseUpTemp = e.Location;
                // The index is read while selectButtonGroup still has its old location, so the
                // list entry it came from can be matched before the change.
                int iTempIndex = lcdData.currentDXFdevice.Devices.BlockButtonGroup.IndexOf(lcdData.currentDXFdevice.selectButtonGroup);
                decimal iTempBlockWidth = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.X;
                decimal iTempBlockHeight = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.Y;
                // The inverse of the hit-test mapping: CAD delta = screen delta × imageScale ×
                // BlockSize ÷ source size. For example, 10 px with scale 2, block width 10000 and
                // source width 4000 gives 10·2·10000/4000 = 50 CAD units. Y is subtracted because
                // the CAD Y axis points up, which is the reverse of screen Y.
                lcdData.currentDXFdevice.selectButtonGroup.CADlocation = new Point(lcdData.currentDXFdevice.selectButtonGroup.CADlocation.X + (int)Math.Round(((decimal)mouseUpTemp.X - moveButtonGroupregLoc.X) * lcdData.currentWMF.imageScale * iTempBlockWidth / lcdData.currentWMF.imageFiledeletetransSize.Width),
                                                                            lcdData.currentDXFdevice.selectButtonGroup.CADlocation.Y - (int)Math.Round(((decimal)mouseUpTemp.Y - moveButtonGroupregLoc.Y) * lcdData.currentWMF.imageScale * iTempBlockHeight / lcdData.currentWMF.imageFiledeletetransSize.Height));
                // The old entry is replaced by removing it and appending the updated selection.
                // The moved group therefore ends up last in BlockButtonGroup.
                lcdData.currentDXFdevice.Devices.BlockButtonGroup.RemoveAt(iTempIndex);
                lcdData.currentDXFdevice.Devices.BlockButtonGroup.Add(lcdData.currentDXFdevice.selectButtonGroup);
                moveButtonGroupregLoc = new Point(0, 0);
                RefressLamp();
            }
        }
        /// <summary>
        /// Gives the plan panel focus as soon as the pointer enters, so keyboard and mouse-wheel
        /// input go to it without a click first.
        /// </summary>
        private void panel_CADLay_MouseEnter(object sender, EventArgs e)
        {
            panel_CADLay.Focus();
        }

        #endregion
        #region 判斷滑鼠位置是否位於燈具、迴路、窗簾、風車上
        /// <summary>
        /// Returns the first lamp in BlockLamp order whose marker square, or label box when
        /// IncludeTextArea is true, contains MouseLoc. Each lamp's marker is tested before its
        /// label, so an earlier lamp's label wins over a later lamp's marker. On a miss,
        /// SelectedLamp is left as a default struct.
        /// </summary>
        private bool isSelectedLamp(Point MouseLoc, bool IncludeTextArea, out AreaDeviceDXF.BLOCK_LAMP_STRUCT SelectedLamp)
        {
            // An out parameter must be assigned on every path, and callers store this default on a
            // miss.
            SelectedLamp = new AreaDeviceDXF.BLOCK_LAMP_STRUCT();
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockLamp.Count; i++)
            {
                // BlockSize.location holds the CAD extent that lamp coordinates are measured
                // against. It is the same for each lamp, so the values repeat unchanged on every
                // pass of the loop.
                decimal iTempBlockWidth = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.X;
                decimal iTempBlockHeight = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.Y;
                // Converts CAD to view pixels: x = cadX·sourceW ÷ (scale·blockW) − imageStart.X. Y
                // is flipped, measured from the bottom of the scaled drawing. Example: cadX 5000,
                // blockW 10000, sourceW 4000, scale 2, imageStart.X 500 gives 1000 − 500 = 500.
                // Midpoints round to even.
                Point iTempLampLocationPoint = new Point(
                      (int)Math.Round((decimal)lcdData.currentDXFdevice.Devices.BlockLamp[i].location.X * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * iTempBlockWidth) - lcdData.currentWMF.imageStart.X, 0, MidpointRounding.ToEven),
                      (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - ((decimal)lcdData.currentDXFdevice.Devices.BlockLamp[i].location.Y * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * iTempBlockHeight)) - lcdData.currentWMF.imageStart.Y, 0, MidpointRounding.ToEven));
                // A throwaway 100×100 bitmap supplies a Graphics object just to measure the
                // two-line "type\nadd" label in the form's font.
                Bitmap aTempImage = new Bitmap(100, 100);
                Graphics g = Graphics.FromImage(aTempImage);
                string target1 = lcdData.currentDXFdevice.Devices.BlockLamp[i].type + "\n" + lcdData.currentDXFdevice.Devices.BlockLamp[i].add;
                SizeF size1 = g.MeasureString(target1, this.Font);
                g.Dispose(); aTempImage.Dispose();
                // The label box sits directly above the marker square, with its left edge aligned
                // to the square. Its size is the measured text size rounded up.
                Point aTempLocationText = new Point(iTempLampLocationPoint.X - rectWidth / 2, iTempLampLocationPoint.Y - rectWidth / 2 - (int)Math.Ceiling(size1.Height));
                // The offset that centres btCAD in the plan panel. Subtracting it turns MouseLoc
                // from panel coordinates into view-image coordinates before the bounds checks.
                Point panel_CADLay_DefaultBCADLocation = new Point((panel_CADLay.Width - lcdData.currentWMF.btCAD.Width) / 2, (panel_CADLay.Height - lcdData.currentWMF.btCAD.Height) / 2);
                // The marker is a square of side rectWidth centred on the lamp point. The bounds
                // are inclusive on all sides, and both halves use integer division by 2.
                if (MouseLoc.X - panel_CADLay_DefaultBCADLocation.X >= iTempLampLocationPoint.X - rectWidth / 2 && MouseLoc.X - panel_CADLay_DefaultBCADLocation.X <= (iTempLampLocationPoint.X + rectWidth / 2) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y >= (iTempLampLocationPoint.Y - rectWidth / 2) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y <= (iTempLampLocationPoint.Y + rectWidth / 2))
                {
                    SelectedLamp = lcdData.currentDXFdevice.Devices.BlockLamp[i];
                    return true;
                }
                else if (IncludeTextArea && (MouseLoc.X - panel_CADLay_DefaultBCADLocation.X >= aTempLocationText.X && MouseLoc.X - panel_CADLay_DefaultBCADLocation.X <= (aTempLocationText.X + (int)Math.Ceiling(size1.Width)) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y >= (aTempLocationText.Y) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y <= (aTempLocationText.Y + (int)Math.Ceiling(size1.Height))))
                {
                    // A label hit selects the lamp just as a marker hit does. It can only happen
                    // when the caller passes IncludeTextArea as true.
                    SelectedLamp = lcdData.currentDXFdevice.Devices.BlockLamp[i];
                    return true;
                }
            }
            // Reached when BlockLamp is empty or no lamp matched.
            return false;
        }
        /// <summary>
        /// Works the same way as isSelectedLamp, but checks BlockLineLamp entries with the same
        /// mapping, marker square and label box.
        /// </summary>
        private bool isSelectedLineLamp(Point MouseLoc, bool IncludeTextArea, out AreaDeviceDXF.BLOCK_LINE_LAMP_STRUCT SelectedLineLamp)
        {
            SelectedLineLamp = new AreaDeviceDXF.BLOCK_LINE_LAMP_STRUCT();
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockLineLamp.Count; i++)
            {
                decimal iTempBlockWidth = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.X;
                decimal iTempBlockHeight = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.Y;
                Point iTempLampLocationPoint = new Point(
                      (int)Math.Round((decimal)lcdData.currentDXFdevice.Devices.BlockLineLamp[i].location.X * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * iTempBlockWidth) - lcdData.currentWMF.imageStart.X, 0, MidpointRounding.ToEven),
                      (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - ((decimal)lcdData.currentDXFdevice.Devices.BlockLineLamp[i].location.Y * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * iTempBlockHeight)) - lcdData.currentWMF.imageStart.Y, 0, MidpointRounding.ToEven));
                Bitmap aTempImage = new Bitmap(100, 100);
                Graphics g = Graphics.FromImage(aTempImage);
                string target1 = lcdData.currentDXFdevice.Devices.BlockLineLamp[i].type + "\n" + lcdData.currentDXFdevice.Devices.BlockLineLamp[i].add;
                SizeF size1 = g.MeasureString(target1, this.Font);
                g.Dispose(); aTempImage.Dispose();
                Point aTempLocationText = new Point(iTempLampLocationPoint.X - rectWidth / 2, iTempLampLocationPoint.Y - rectWidth / 2 - (int)Math.Ceiling(size1.Height));
                Point panel_CADLay_DefaultBCADLocation = new Point((panel_CADLay.Width - lcdData.currentWMF.btCAD.Width) / 2, (panel_CADLay.Height - lcdData.currentWMF.btCAD.Height) / 2);
                if (MouseLoc.X - panel_CADLay_DefaultBCADLocation.X >= iTempLampLocationPoint.X - rectWidth / 2 && MouseLoc.X - panel_CADLay_DefaultBCADLocation.X <= (iTempLampLocationPoint.X + rectWidth / 2) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y >= (iTempLampLocationPoint.Y - rectWidth / 2) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y <= (iTempLampLocationPoint.Y + rectWidth / 2))
                {
                    SelectedLineLamp = lcdData.currentDXFdevice.Devices.BlockLineLamp[i];
                    return true;
                }
                else if (IncludeTextArea && (MouseLoc.X - panel_CADLay_DefaultBCADLocation.X >= aTempLocationText.X && MouseLoc.X - panel_CADLay_DefaultBCADLocation.X <= (aTempLocationText.X + (int)Math.Ceiling(size1.Width)) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y >= (aTempLocationText.Y) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y <= (aTempLocationText.Y + (int)Math.Ceiling(size1.Height))))
                {
                    SelectedLineLamp = lcdData.currentDXFdevice.Devices.BlockLineLamp[i];
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Works the same way as isSelectedLamp, but checks BlockCurtain entries with the same
        /// coordinate mapping and hit boxes.
        /// </summary>
        private bool isSelectedCurtain(Point MouseLoc, bool IncludeTextArea, out AreaDeviceDXF.BLOCK_CURTAIN_STRUCT SelectedCurtain)
        {
            SelectedCurtain = new AreaDeviceDXF.BLOCK_CURTAIN_STRUCT();
            for (int i = 0; i < lcdData.currentDXFdevice.Devices.BlockCurtain.Count; i++)
            {
                decimal iTempBlockWidth = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.X;
                decimal iTempBlockHeight = (decimal)lcdData.currentDXFdevice.Devices.BlockSize.location.Y;
                Point iTempLampLocationPoint = new Point(
                      (int)Math.Round((decimal)lcdData.currentDXFdevice.Devices.BlockCurtain[i].location.X * lcdData.currentWMF.imageFiledeletetransSize.Width / (lcdData.currentWMF.imageScale * iTempBlockWidth) - lcdData.currentWMF.imageStart.X, 0, MidpointRounding.ToEven),
                      (int)Math.Round((decimal)lcdData.currentWMF.imageFiledeletetransSize.Height / lcdData.currentWMF.imageScale - ((decimal)lcdData.currentDXFdevice.Devices.BlockCurtain[i].location.Y * lcdData.currentWMF.imageFiledeletetransSize.Height / (lcdData.currentWMF.imageScale * iTempBlockHeight)) - lcdData.currentWMF.imageStart.Y, 0, MidpointRounding.ToEven));
                Bitmap aTempImage = new Bitmap(100, 100);
                Graphics g = Graphics.FromImage(aTempImage);
                string target1 = lcdData.currentDXFdevice.Devices.BlockCurtain[i].type + "\n" + lcdData.currentDXFdevice.Devices.BlockCurtain[i].add;
                SizeF size1 = g.MeasureString(target1, this.Font);
                g.Dispose(); aTempImage.Dispose();
                Point aTempLocationText = new Point(iTempLampLocationPoint.X - rectWidth / 2, iTempLampLocationPoint.Y - rectWidth / 2 - (int)Math.Ceiling(size1.Height));
                Point panel_CADLay_DefaultBCADLocation = new Point((panel_CADLay.Width - lcdData.currentWMF.btCAD.Width) / 2, (panel_CADLay.Height - lcdData.currentWMF.btCAD.Height) / 2);
                if (MouseLoc.X - panel_CADLay_DefaultBCADLocation.X >= iTempLampLocationPoint.X - rectWidth / 2 && MouseLoc.X - panel_CADLay_DefaultBCADLocation.X <= (iTempLampLocationPoint.X + rectWidth / 2) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y >= (iTempLampLocationPoint.Y - rectWidth / 2) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y <= (iTempLampLocationPoint.Y + rectWidth / 2))
                {
                    SelectedCurtain = lcdData.currentDXFdevice.Devices.BlockCurtain[i];
                    return true;
                }
                else if (IncludeTextArea && (MouseLoc.X - panel_CADLay_DefaultBCADLocation.X >= aTempLocationText.X && MouseLoc.X - panel_CADLay_DefaultBCADLocation.X <= (aTempLocationText.X + (int)Math.Ceiling(size1.Width)) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y >= (aTempLocationText.Y) && MouseLoc.Y - panel_CADLay_DefaultBCADLocation.Y <= (aTempLocationText.Y + (int)Math.Ceiling(size1.Height))))
                {
                    SelectedCurtain = lcdData.currentDXFdevice.Devices.BlockCurtain[i];
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
