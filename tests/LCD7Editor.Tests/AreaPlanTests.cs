/*
 * Drives the editor's main window Form1 the way a user would, by calling its private event
 * handlers and reading its private controls through the Field and Call helpers. The window and the
 * test plan copy are built per test in the constructor, and the window is disposed in Dispose.
 * Results are read from Lcd's static members: the areas in treeArea, the shown area's drawing in
 * currentWMF, its DXF devices in currentDXFdevice, and the plan-loading threads in treeThread.
 * Creating an area follows a fixed order. The create dialog is answered by a DialogAnswerer, the
 * loading threads are waited for, and then the area's button is clicked so that it becomes the
 * current area.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using LCD7Editor;
using Xunit;
using static LCD7Editor.Tests.Reflect;

namespace LCD7Editor.Tests
{
    /// <summary>
    /// Areas and their floor plan as the main window's handlers run them: create, select, edit and
    /// delete an area; zoom, pan and refit the plan; select, label and edit the devices on it.
    /// </summary>
    public class AreaPlanTests : IDisposable
    {
        /// <summary>
        /// Folder beside the test assembly that holds plan.dxf and plan.wmf, the files every area
        /// is built from.
        /// </summary>
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData");
        // The test plan with its first lamp on address 21 instead of 1.
        private static readonly string Plan2 = Path.Combine(Path.GetTempPath(), "areaplan_plan2.dxf");
        /// <summary>
        /// The window whose handlers each test calls; Lcd's current area follows what these
        /// handlers select.
        /// </summary>
        private readonly Form1 main;

        public AreaPlanTests()
        {
            main = new Form1();
            // Showing the window and pumping messages once gives its panels their real sizes
            // before any plan is fitted to them.
            main.Show();
            Application.DoEvents();
            // The (?m) flag makes ^ and $ match at each line, so only a line that is exactly A1
            // becomes A21, while a line such as A12 stays as it is.
            File.WriteAllText(Plan2, Regex.Replace(File.ReadAllText(Path.Combine(Data, "plan.dxf")), @"(?m)^A1$", "A21"));
        }

        public void Dispose()
        {
            // Each plan-loading thread gets up to 5 s to finish before the window goes; the ToList
            // copy lets the loop run even if entries leave the dictionary meanwhile.
            foreach (Thread worker in Lcd.treeThread.Values.ToList()) worker.Join(5000);
            main.Dispose();
        }

        /// <summary>
        /// The panel the plan is drawn on; OnPlan and Mouse give coordinates in its pixels.
        /// </summary>
        private Panel Plan { get { return Field<Panel>(main, "panel_CADLay"); } }
        private DataGridView Grid { get { return Field<DataGridView>(main, "dGView_Devices"); } }
        /// <summary>
        /// Looks the button up by its control key; when no control has that key, the collection
        /// gives null, which the delete test relies on.
        /// </summary>
        private Button AreaButton(string key) { return (Button)Field<TableLayoutPanel>(main, "tLPanel_Area").Controls[key]; }

        // Fills Form_AddArea as a user does: a name, a position from 1, and (when given) a new
        // drawing and DXF, then Confirm.
        private static DialogResult FillArea(Form form, string name, int position, string wmf, string dxf)
        {
            Field<TextBox>(form, "tBox_Name").Text = name;
            // A position of 0 leaves the dialog's own index, so the area is placed where the
            // dialog puts it by default.
            if (position > 0) Field<NumericUpDown>(form, "nUD_Index").Value = position;
            if (wmf != null)
            {
                // The dialog's private paths are set directly, as if the user had picked the
                // files; both are set together or not at all.
                form.GetType().GetField("newWMFPath", Any).SetValue(form, Path.Combine(Data, wmf));
                form.GetType().GetField("newDXFPath", Any).SetValue(form, Path.Combine(Data, dxf));
            }
            // Runs the dialog's Confirm handler; what it sets as DialogResult is handed back to
            // the DialogAnswerer.
            Call(form, "btn_OK_Click", null, EventArgs.Empty);
            return form.DialogResult;
        }

        // Waits for the worker threads that load plans, while the window keeps running.
        private static void WaitForWorkers()
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Polls for up to 10 s until every loader has removed itself, pumping messages so the
            // window stays live while it waits.
            while (Lcd.treeThread.Count > 0 && sw.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Fails the test when a loader is still registered after the time limit.
            Assert.Empty(Lcd.treeThread);
        }

        // Creates an area with the test plan through the create button and selects it.
        private string CreateArea(string name, string dxf = "plan.dxf")
        {
            // The new area's key is predicted from the count before creation: the first area is
            // area0, the second area1.
            string key = "area" + Lcd.treeArea.Count;
            using (new DialogAnswerer(f => FillArea(f, name, 0, "plan.wmf", dxf)))
                Call(main, "btn_CreatArea_Click", null, EventArgs.Empty);
            WaitForWorkers();
            // Creating an area does not select it here; clicking its button makes it current, so
            // Lcd.current* refers to it.
            Call(main, "btn_Area_Click", AreaButton(key), EventArgs.Empty);
            return key;
        }

        private void Menu(string item, string key, Func<Form, DialogResult> answer)
        {
            ContextMenuStrip menu = Field<ContextMenuStrip>(main, "cMenuS_Tree");
            // What a right-click on the area button sets.
            MethodInfo set = typeof(ContextMenuStrip).GetMethod("SetSourceControl", Any);
            // The menu's source control normally comes from the right-click. When the type has no
            // SetSourceControl method, the property is set through reflection instead.
            if (set != null) set.Invoke(menu, new object[] { AreaButton(key) });
            else typeof(ContextMenuStrip).GetProperty("SourceControl").SetValue(menu, AreaButton(key));
            using (new DialogAnswerer(answer))
                Call(main, item + "_Click", Field<ToolStripMenuItem>(main, item), EventArgs.Empty);
        }

        // Where the plan shows a CAD point, in panel pixels.
        private Point OnPlan(PointF cad)
        {
            // OnPlan inverts the drawing transform: CAD units scale by image size over (scale
            // times BlockSize), and the Y axis is flipped because CAD Y grows upward.
            DrawWMF w = Lcd.currentWMF;
            PointF block = Lcd.currentDXFdevice.Devices.BlockSize.location;
            // For example, with BlockSize 20000x12000, an image of 2000x1200 and a scale of 2 at
            // start 0, the CAD point (4000, 9000) gives x = 4000*2000/(2*20000) = 200.
            int x = (int)Math.Round((decimal)cad.X * w.imageFiledeletetransSize.Width / (w.imageScale * (decimal)block.X) - w.imageStart.X);
            // With the same numbers, y = 1200/2 - 9000*1200/(2*12000) = 600 - 450 = 150, so a
            // higher CAD Y lands nearer the top.
            int y = (int)Math.Round((decimal)w.imageFiledeletetransSize.Height / w.imageScale - (decimal)cad.Y * w.imageFiledeletetransSize.Height / (w.imageScale * (decimal)block.Y) - w.imageStart.Y);
            // The drawing is centred in the panel, so half of the space left around btCAD is added
            // on each axis.
            return new Point(x + (Plan.Width - w.btCAD.Width) / 2, y + (Plan.Height - w.btCAD.Height) / 2);
        }

        private void Mouse(string handler, Point p, int clicks = 1, int delta = 0)
        {
            // A nonzero delta makes a wheel event with no button pressed; any other event is a
            // left-button event with the given click count.
            Call(main, handler, Plan, new MouseEventArgs(delta == 0 ? MouseButtons.Left : MouseButtons.None, clicks, p.X, p.Y, delta));
        }

        [Fact]
        public void CreateArea_ShowsThePlanAndOneDevicePerAddressedBlock()
        {
            string key = CreateArea("Ground");

            Assert.Equal("Ground", AreaButton(key).Text);
            Assert.Equal(key, Lcd.currentKey);
            Assert.NotNull(Lcd.currentWMF.mf);
            Assert.NotNull(Plan.BackgroundImage);
            AreaDeviceDXF.DEVICES d = Lcd.currentDXFdevice.Devices;
            // The test plan holds 4 lamps, 2 line lamps, 1 curtain and 1 fan, so 8 addressed
            // devices in all.
            Assert.Equal(new[] { 4, 2, 1, 1 }, new[] { d.BlockLamp.Count, d.BlockLineLamp.Count, d.BlockCurtain.Count, d.BlockFan.Count });
            // Curtains, fans, lamps, then line lamps, each at its block's address.
            Assert.Equal(new byte[] { 7, 8, 1, 2, 3, 4, 5, 6 }, Lcd.currentDeviceAndScene.deviceList.Select(x => x.targetIndex).ToArray());
            // The grid shows one row more than the 8 devices; after a delete, an empty grid still
            // shows that one row.
            Assert.Equal(9, Grid.Rows.Count);
        }

        [Theory]
        [InlineData("plan.wmf", "missing.dxf", "缺少矢量图或DXF文件。")]
        [InlineData("plan.dxf", "plan.dxf", "加载矢量图文件失败。")]
        [InlineData("plan.wmf", "plan.wmf", "加载DXF文件失败。")]
        public void AddArea_MissingOrUnreadableFile_GivesItsMessageAndNoDevices(string wmf, string dxf, string message)
        {
            // addArea takes the DXF name relative to the app's temp folder, so each case copies
            // its file there under a t_ prefix.
            string temp = Path.Combine(Application.StartupPath, Form1.tempFile, "t_" + dxf);
            // In the missing case any copy left from an earlier run is deleted, so the file really
            // is absent.
            if (dxf != "missing.dxf") File.Copy(Path.Combine(Data, dxf), temp, true);
            else File.Delete(temp);
            // Argument list in the order addArea reads it, carrying the drawing's bytes as the
            // last element.
            object[] args = { Path.Combine(Data, wmf), "t_" + dxf, "areaX", true, 676, 518, "X", (byte)0, "X", "X", File.ReadAllBytes(Path.Combine(Data, wmf)) };

            // The answerer presses OK on each message box and records its text, so the error can
            // be checked without a user.
            using (DialogAnswerer answerer = new DialogAnswerer(f => DialogResult.OK))
            {
                Lcd.addArea(args);
                Assert.Contains(message, answerer.Texts);
            }
            // Even when loading fails the area is registered, but with no devices.
            Assert.Empty(Lcd.treeArea["areaX"].DeviceAndScene.deviceList);
        }

        [Fact]
        public void LoadDeviceFormDXF_ReadsEachBlockKind()
        {
            AreaDeviceDXF dxf = new AreaDeviceDXF();
            Assert.True(dxf.LoadDeviceFormDXF(Path.Combine(Data, "plan.dxf")));
            AreaDeviceDXF.DEVICES d = dxf.Devices;

            // BlockSize holds the DXF extents; OnPlan divides by them to turn CAD units into image
            // pixels.
            Assert.Equal(new PointF(20000, 12000), d.BlockSize.location);
            Assert.Equal(new[] { "L1/A1", "L1/A2", "L2/A3", "L2/A4" }, d.BlockLamp.Select(l => l.type + "/" + l.add));
            Assert.Equal(new PointF(4000, 9000), d.BlockLamp[0].location);
            // R1 is an open line, R2 a closed outline.
            Assert.Equal(new[] { "R1/A5/2/False", "R2/A6/4/True" }, d.BlockLineLamp.Select(l => l.type + "/" + l.add + "/" + l.point.Length + "/" + l.closure));
            // The curtain's location is its rectangle's top-left corner.
            Assert.Equal("C1/A7", d.BlockCurtain[0].type + "/" + d.BlockCurtain[0].add);
            Assert.Equal(new PointF(10000, 11800), d.BlockCurtain[0].location);
            Assert.Equal(new SizeF(4000, 300), d.BlockCurtain[0].size);
            // The fan's address is a text inside its block, not an attribute.
            Assert.Equal("F1/A8", d.BlockFan[0].type + "/" + d.BlockFan[0].add);
            Assert.Equal(new PointF(200, 200), d.BlockFan[0].center);
            Assert.Equal(400, d.BlockFan[0].r);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("0\nSECTION\n2\nHEADER\n0\nENDSEC\n0\nEOF\n")]
        [InlineData("zero\nSECTION\n")]
        public void LoadDeviceFormDXF_BadFile_ReturnsFalse(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "areaplan_bad.dxf");
            // A null case removes the file, so a missing path is tested next to a header-only DXF
            // and one whose group code is not a number.
            if (text == null) File.Delete(path);
            else File.WriteAllText(path, text);
            Assert.False(new AreaDeviceDXF().LoadDeviceFormDXF(path));
        }

        [Fact]
        public void SwitchingAreas_EachKeepsItsPlanViewAndDevices()
        {
            string a = CreateArea("A");
            // One wheel notch up zooms area A in, so its scale differs from a freshly fitted area.
            Mouse("panel_CADLay_MouseWheel", new Point(300, 200), 0, 120);
            decimal zoomed = Lcd.currentWMF.imageScale;
            // B uses the copy whose first lamp is A21, so the current devices show which area is
            // shown.
            string b = CreateArea("B", Plan2);

            Assert.Equal("A21", Lcd.currentDXFdevice.Devices.BlockLamp[0].add);
            Assert.NotEqual(zoomed, Lcd.currentWMF.imageScale);
            Call(main, "btn_Area_Click", AreaButton(a), EventArgs.Empty);
            Assert.Equal("A1", Lcd.currentDXFdevice.Devices.BlockLamp[0].add);
            // Going back to A restores its own zoom, so each area keeps its view state.
            Assert.Equal(zoomed, Lcd.currentWMF.imageScale);
            Assert.NotNull(Lcd.currentWMF.mf);
            Assert.Equal(9, Grid.Rows.Count);
        }

        [Fact]
        public void EditArea_RenameMoveAndNewDrawing_RebuildsTheArea()
        {
            CreateArea("A");
            string b = CreateArea("B");

            // Renames B to B2, moves it to position 1 and gives it the A21 plan through the area's
            // Edit menu item.
            Menu("MenuItem_Editor", b, f => FillArea(f, "B2", 1, "plan.wmf", Plan2));
            // The shown area was rebuilt: its old devices are gone from the grid at once.
            Assert.Equal(1, Grid.Rows.Count);
            WaitForWorkers();
            Call(main, "btn_Area_Click", AreaButton(b), EventArgs.Empty);

            Assert.Equal("B2", AreaButton(b).Text);
            // Position 1 is index 0, so B moves to the front and A shifts to index 1.
            Assert.Equal(0, Lcd.treeArea[b].index);
            Assert.Equal(1, Lcd.treeArea["area0"].index);
            Assert.Equal("A21", Lcd.currentDXFdevice.Devices.BlockLamp[0].add);
            Assert.Equal(9, Grid.Rows.Count);
        }

        [Fact]
        public void DeleteArea_AsksFirst()
        {
            string a = CreateArea("A");
            Menu("MenuItem_Delete", a, f => DialogResult.Cancel);
            Assert.True(Lcd.treeArea.ContainsKey(a));

            Menu("MenuItem_Delete", a, f => DialogResult.OK);
            Assert.False(Lcd.treeArea.ContainsKey(a));
            Assert.Null(AreaButton(a));
            Assert.Null(Lcd.currentWMF.mf);
            Assert.Equal(1, Grid.Rows.Count);
        }

        [Fact]
        public void WheelZoomsAboutThePointerBetweenTheFitAndSixteenTimesIt()
        {
            CreateArea("A");
            DrawWMF w = Lcd.currentWMF;
            decimal fit = w.imageScale;
            Point mouse = new Point(400, 200);
            // The drawing-file X under the pointer: its panel offset from the centred image, plus
            // the pan, times the scale.
            Func<decimal> fileX = () => (mouse.X - (Plan.Width - w.panelImageSize.Width) / 2 + w.imageStart.X) * w.imageScale;
            decimal before = fileX();

            Mouse("panel_CADLay_MouseWheel", mouse, 0, 120);
            // One notch in divides the scale by 1.25.
            Assert.Equal(fit / 1.25m, w.imageScale);
            // The zoom keeps the point under the pointer within one scaled pixel of where it was.
            Assert.InRange(fileX() - before, -w.imageScale, w.imageScale);
            // Twenty notches would pass 16 times (1.25^20 is about 87), so the scale stops at
            // fit/16; the twenty notches out stop at the fit.
            for (int i = 0; i < 20; i++) Mouse("panel_CADLay_MouseWheel", mouse, 0, 120);
            Assert.Equal(fit / 16, w.imageScale);
            for (int i = 0; i < 20; i++) Mouse("panel_CADLay_MouseWheel", mouse, 0, -120);
            Assert.Equal(fit, w.imageScale);

            // A resize refits the whole drawing.
            Mouse("panel_CADLay_MouseWheel", mouse, 0, 120);
            main.Size = new Size(main.Width - 200, main.Height - 100);
            // The refit scale is the larger of the two ratios, so the whole drawing fits:
            // 2000x1200 on an 800x600 panel gives max(2.5, 2) = 2.5.
            Assert.Equal(Math.Max((decimal)w.imageFiledeletetransSize.Width / Plan.Width, (decimal)w.imageFiledeletetransSize.Height / Plan.Height), w.imageScale);
            Assert.NotEqual(fit, w.imageScale);
            // The refit also clears the pan.
            Assert.Equal(Point.Empty, w.imageStart);
        }

        [Fact]
        public void DraggingPansTheZoomedPlanAlongBothAxes()
        {
            CreateArea("A");
            // Four notches in make the plan larger than the panel, so there is room to pan on both
            // axes.
            for (int i = 0; i < 4; i++) Mouse("panel_CADLay_MouseWheel", new Point(300, 250), 0, 120);
            Point start = Lcd.currentWMF.imageStart;

            Mouse("panel_CADLay_MouseDown", new Point(300, 250));
            // Moving from (300,250) to (250,220) drags 50 px left and 30 px up.
            Mouse("panel_CADLay_MouseMove", new Point(250, 220));
            // While the drag lasts, a panelLoc control is present in panel2.
            Assert.True(Field<Panel>(main, "panel2").Controls.ContainsKey("panelLoc"));
            Mouse("panel_CADLay_MouseUp", new Point(250, 220));

            // The pan offset grows by the drag distance, so the view shifts by 50 and 30.
            Assert.Equal(new Point(start.X + 50, start.Y + 30), Lcd.currentWMF.imageStart);
            Assert.False(Field<Panel>(main, "panel2").Controls.ContainsKey("movePanel"));
        }

        [Fact]
        public void TrackBarSetsThePlanBackgroundGrey()
        {
            TrackBar bar = Field<TrackBar>(main, "trackBar_backcolor");
            // Only the colour channels are compared; a half-way value gives grey 127, and the
            // maximum gives black.
            bar.Value = bar.Maximum / 2;
            Assert.Equal(Color.FromArgb(127, 127, 127), Color.FromArgb(Plan.BackColor.R, Plan.BackColor.G, Plan.BackColor.B));
            bar.Value = bar.Maximum;
            Assert.Equal(Color.FromArgb(0, 0, 0), Color.FromArgb(Plan.BackColor.R, Plan.BackColor.G, Plan.BackColor.B));
        }

        [Fact]
        public void PlanClickSelectsTheGridRowAndAGridRowSelectsOnThePlan()
        {
            CreateArea("A");
            AreaDeviceDXF.DEVICES d = Lcd.currentDXFdevice.Devices;

            Mouse("panel_CADLay_MouseClick", OnPlan(d.BlockLamp[2].location));
            Assert.Equal(AreaDeviceDXF.SelectedDeviceStype.lamp, Lcd.currentDXFdevice.selectedDevice);
            // Rows run curtain (0), fan (1), lamps (2 to 5), then line lamps (6, 7), so the third
            // lamp is row 4.
            Assert.Equal(4, Grid.CurrentCell.RowIndex);
            Mouse("panel_CADLay_MouseClick", OnPlan(d.BlockCurtain[0].location));
            Assert.Equal(AreaDeviceDXF.SelectedDeviceStype.curtain, Lcd.currentDXFdevice.selectedDevice);
            Assert.Equal(0, Grid.CurrentCell.RowIndex);
            // A point in the panel's corner hits no device and clears the selection.
            Mouse("panel_CADLay_MouseClick", new Point(2, 2));
            Assert.Equal(AreaDeviceDXF.SelectedDeviceStype.none, Lcd.currentDXFdevice.selectedDevice);

            // The next grid row the user picks is selected on the plan.
            Grid.CurrentCell = Grid.Rows[7].Cells[0];
            Assert.Equal(AreaDeviceDXF.SelectedDeviceStype.lineLamp, Lcd.currentDXFdevice.selectedDevice);
            Assert.Equal("A6", Lcd.currentDXFdevice.selectLineLamp.add);
        }

        [Fact]
        public void TooltipAndLabelsShowTheChosenAttributes()
        {
            CreateArea("A");
            Mouse("panel_CADLay_MouseMove", OnPlan(Lcd.currentDXFdevice.Devices.BlockLamp[2].location), 0);
            // The tooltip lists the address and then the type, each on its own line.
            Assert.Equal("\nA3\nL2", Field<ToolTip>(main, "toolTip1").GetToolTip(Plan));

            // The attribute dialog is answered by unticking the type and ticking the level, then
            // confirming.
            using (new DialogAnswerer(f => { Field<CheckBox>(f, "checkBox_Type").Checked = false; Field<CheckBox>(f, "checkBox_Level").Checked = true; Call(f, "button_OK_Click", null, EventArgs.Empty); return f.DialogResult; }))
                Call(main, "灯具属性配置ToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(0x06, Field<byte>(main, "SELECTLAMPATTRIBUTES"));
            // With level chosen instead of type, the lamp's level 0 takes the type's line.
            Assert.Equal("\nA3\n0", Call(main, "getLampAttributes", "", "L2", "A3", (byte)0, -1, AreaDeviceDXF.LampState.off));

            Call(main, "显示灯具属性ToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(Field<bool>(main, "SHOWLAMPATTRIBUTES"));
        }

        [Theory]
        [InlineData("64", "L2/A3")]
        [InlineData("12", "L9/A12")]
        public void DoubleClickEditsTypeAndAddressInline_Only0To63(string address, string result)
        {
            CreateArea("A");
            // A double-click on the third lamp opens the inline editor with its address shown
            // without the A.
            Mouse("panel_CADLay_MouseDoubleClick", OnPlan(Lcd.currentDXFdevice.Devices.BlockLamp[2].location), 2);
            Assert.True(Field<Panel>(main, "panel_Editer").Visible);
            Assert.Equal("3", Field<TextBox>(main, "textBox_Addr").Text);

            using (DialogAnswerer answerer = new DialogAnswerer(f => DialogResult.OK))
            {
                Field<TextBox>(main, "textBox_Type").Text = "9";
                Field<TextBox>(main, "textBox_Addr").Text = address;
                Call(main, "button_OK_Click", null, EventArgs.Empty);
                // Address 64 is refused with the range message, counted twice, and the lamp stays
                // L2/A3; 12 is accepted without it, giving L9/A12.
                Assert.Equal(address == "64" ? 2 : 0, answerer.Texts.Count(t => t == "地址值应在0至63之间。"));
            }
            Assert.Contains(result, Lcd.currentDXFdevice.Devices.BlockLamp.Select(l => l.type + "/" + l.add));
        }

        [Fact]
        public void MonitorTogglesTheTimerWhoseTickFeedsStates()
        {
            CreateArea("A");
            System.Windows.Forms.Timer timer = Field<System.Windows.Forms.Timer>(main, "timer_RefressLampState");
            ToolStripMenuItem item = Field<ToolStripMenuItem>(main, "监控ToolStripMenuItem");

            Call(main, "监控ToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(timer.Enabled);
            Assert.NotNull(item.Image);
            // A tick leaves the timer running, so monitoring keeps refreshing until it is switched
            // off.
            Call(main, "timer_RefressLampState_Tick", null, EventArgs.Empty);
            Assert.True(timer.Enabled);
            // Every addressed device got a state from the tick, so none is marked lost.
            Assert.DoesNotContain(Lcd.currentDXFdevice.Devices.BlockLamp, l => l.state == AreaDeviceDXF.LampState.lost);
            Assert.DoesNotContain(Lcd.currentDXFdevice.Devices.BlockFan, l => l.state == AreaDeviceDXF.LampState.lost);

            Call(main, "监控ToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(timer.Enabled);
            Assert.Null(item.Image);
        }

        [Fact]
        public void MonitorDrawsACurtainThatIsOnAtALowLevel()
        {
            CreateArea("A");
            // The curtain on address 7 reported on at level 1: less than 5 px of it is open.
            Call(main, "ResetLampState", new object[] { new int[,] { { 7, 1, 1, -1 } } });
            Assert.Equal(AreaDeviceDXF.LampState.on, Lcd.currentDXFdevice.Devices.BlockCurtain[0].state);
            // Drawing such a curtain must finish without an exception, which is all this test
            // checks after the state.
            Call(main, "RefressLamp");
        }

        [Fact]
        public void ACurtainAndItsSelectionBoxAreDrawnWhereItsBlockLies()
        {
            // The DXF extents twice as wide as the drawing, so each axis has its own factor.
            string wide = Path.Combine(Path.GetTempPath(), "areaplan_wide.dxf");
            // Doubling the X extent makes the X factor half the Y factor, so a mix-up of axes
            // would misplace the curtain.
            File.WriteAllText(wide, File.ReadAllText(Path.Combine(Data, "plan.dxf")).Replace("20000.0", "40000.0"));
            CreateArea("A", wide);
            AreaDeviceDXF.BLOCK_CURTAIN_STRUCT c = Lcd.currentDXFdevice.Devices.BlockCurtain[0];
            DrawWMF w = Lcd.currentWMF;
            PointF block = Lcd.currentDXFdevice.Devices.BlockSize.location;
            Point top = Plan.PointToScreen(OnPlan(c.location));
            // Samples a quarter of the curtain's width in from its left edge, converting CAD width
            // to pixels with the X factor.
            int x = top.X + (int)(c.size.Width * w.imageFiledeletetransSize.Width / (block.X * (float)w.imageScale)) / 4;
            // The curtain's height in pixels uses the Y factor, so its bottom edge is found
            // independently of X.
            int height = (int)(c.size.Height * w.imageFiledeletetransSize.Height / (block.Y * (float)w.imageScale));
            Func<int, Color> at = y =>
            {
                // Reads one screen pixel, which only works while the window is shown and not
                // covered.
                using (Bitmap shot = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(shot))
                {
                    g.CopyFromScreen(x, y, 0, 0, shot.Size);
                    return shot.GetPixel(0, 0);
                }
            };

            // No device answers, so the curtain is lost: a blue box on the plan.
            Call(main, "ResetLampState", new object[] { new int[0, 4] });
            Call(main, "RefressLamp");
            // Both the top and bottom edges of the lost curtain are blue at the sampled x.
            Assert.Equal(Color.Blue.ToArgb(), at(top.Y).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), at(top.Y + height).ToArgb());
            // The red selection box is 10 px outside it.
            Mouse("panel_CADLay_MouseClick", OnPlan(c.location));
            Assert.Equal(Color.Red.ToArgb(), at(top.Y + height + 10).ToArgb());
        }
    }
}
