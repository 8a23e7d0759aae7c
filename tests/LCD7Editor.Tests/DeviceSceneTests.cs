/*
 * Runs the main window's device and scene grids through their own handlers by reflection, using
 * the Reflect helpers Call, Field and Lcd. Each property dialog those handlers open is filled and
 * confirmed by a function passed to DialogAnswerer. Every test gets a fresh Form1 with its gateway
 * list reset and both grids built, and most tests call AddArea first, because editing with no area
 * chosen is refused. The Assert helpers compare the stored lists with the grid rows, so a test
 * checks names, order and renumbered indexes at the same time.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LCD7Editor;
using Xunit;
using static LCD7Editor.Tests.Reflect;

namespace LCD7Editor.Tests
{
    /// <summary>
    /// The device and scene lists as the main window's grid handlers run them, the batch edit,
    /// and Form_UpdateType's range checks.
    /// </summary>
    public class DeviceSceneTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test has its own form; the form is
        /// never shown here.
        /// </summary>
        private readonly Form1 main;

        public DeviceSceneTests()
        {
            // The gateway list is static, and init leaves it empty, which the gateway test below
            // relies on.
            Class_Gateway.initClass_Gateway();
            main = new Form1();
            // English is chosen so that combo items and messages match the English strings that
            // the tests select and compare.
            Call(main, "TSMenuItem_english_Click", null, EventArgs.Empty);
            Call(main, "initalDGVdevices");
            Call(main, "initalDGVscenes");
        }

        public void Dispose()
        {
            // Chinese is chosen again before disposal; the button panel tests expect Chinese
            // messages.
            Call(main, "TSMenuItem_chinese_Click", null, EventArgs.Empty);
            main.Dispose();
        }

        private static void Select(Form form, string combo, string item)
        {
            ComboBox box = Field<ComboBox>(form, combo);
            // IndexOf returns -1 for an item the box lacks, and that clears the selection rather
            // than failing here.
            box.SelectedIndex = box.Items.IndexOf(item);
        }

        private static DialogResult Confirm(Form form)
        {
            // The OK handler is called directly; if the form refuses the input, the DialogResult
            // read afterwards is not OK.
            Call(form, "btn_OK_Click", null, EventArgs.Empty);
            return form.DialogResult;
        }

        private void AddArea()
        {
            // addArea takes the area's fields as one object array, and "area0" is the key that
            // changeArea selects and that treeArea is read by later.
            Lcd.addArea(new object[] { "", "", "area0", true, 100, 100, "Area 0", (byte)0, "", "", null });
            Assert.True(Lcd.changeArea("area0"));
        }

        // A double-click on row `row` of the grid; answer fills the property dialog it opens.
        private void DoubleClickDevice(int row, Func<Form_DeviceProperty, DialogResult> answer)
        {
            // The answer runs from the dialog's own message loop while the handler waits on the
            // dialog.
            using (new DialogAnswerer(f => answer((Form_DeviceProperty)f)))
                Call(main, "dGView_Devices_CellDoubleClick", row);
        }

        private void DoubleClickScene(int row, Func<Form_SceneProperty, DialogResult> answer)
        {
            using (new DialogAnswerer(f => answer((Form_SceneProperty)f)))
                Call(main, "dGView_Scenes_CellDoubleClick", row);
        }

        // The context menu's item on row `row` of the page's grid; answer fills the dialogs it opens.
        private void ContextMenu(string page, int row, string item, Func<Form, DialogResult> answer = null)
        {
            // The menu handlers serve both pages, so the page is chosen before the click.
            TabControl tabs = Field<TabControl>(main, "tCon_DeviceAndScene");
            tabs.SelectedTab = tabs.TabPages[page];
            // The row is handed to the menu handler through the menu's Tag.
            Field<ContextMenuStrip>(main, "cMenuS_DGV").Tag = row;
            // With no answer function, every dialog gets OK.
            using (new DialogAnswerer(answer ?? (f => DialogResult.OK)))
                Call(main, item, null, EventArgs.Empty);
        }

        private Func<Form_DeviceProperty, DialogResult> Device(string name, int position = -1, string address = null)
        {
            return f =>
            {
                Field<TextBox>(f, "tBox_Name").Text = name;
                // These English item texts only exist after the constructor's switch to English.
                Select(f, "cBox_DeviceType", "curtain");
                Select(f, "cBox_AddressType", "Independent");
                // address is an item text of cBox_AddressIndex; "5" stores targetIndex 5, as the
                // first test asserts.
                if (address != null) Select(f, "cBox_AddressIndex", address);
                // position is an index into cBox_Index and sets where the item goes in the list;
                // -1 keeps the dialog's default, which appends in these tests.
                if (position >= 0) Field<ComboBox>(f, "cBox_Index").SelectedIndex = position;
                return Confirm(f);
            };
        }

        private Func<Form_SceneProperty, DialogResult> Scene(string name, int position = -1)
        {
            return f =>
            {
                Field<TextBox>(f, "tBox_Name").Text = name;
                Select(f, "cBox_SceneAdju", "unadjustable");
                Select(f, "cBox_SceneType", "Standard type");
                // Standard type with value 9 is stored as DALIScene and 9.
                Select(f, "cBox_SceneTypeValue", "9");
                Select(f, "cBox_AddressType", "Group");
                if (position >= 0) Field<ComboBox>(f, "cBox_Index").SelectedIndex = position;
                return Confirm(f);
            };
        }

        private void AssertDevices(params string[] names)
        {
            var list = Lcd.currentDeviceAndScene.deviceList;
            DataGridView grid = Field<DataGridView>(main, "dGView_Devices");
            // Names and indexes are checked together, so a move must renumber every index to match
            // its position.
            Assert.Equal(names, list.Select(d => d.deviceName).ToArray());
            Assert.Equal(Enumerable.Range(0, names.Length), list.Select(d => d.index));
            // one row per device plus the blank row that adds
            Assert.Equal(names.Length + 1, grid.Rows.Count);
            // The column keys are the grid's own column names.
            Assert.Equal(names, Enumerable.Range(0, names.Length).Select(i => (string)grid.Rows[i].Cells["外文名"].Value).ToArray());
        }

        private void AssertScenes(params string[] names)
        {
            var list = Lcd.currentDeviceAndScene.sceneList;
            DataGridView grid = Field<DataGridView>(main, "dGView_Scenes");
            Assert.Equal(names, list.Select(s => s.sceneName).ToArray());
            Assert.Equal(Enumerable.Range(0, names.Length), list.Select(s => s.index));
            Assert.Equal(names.Length + 1, grid.Rows.Count);
            Assert.Equal(names, Enumerable.Range(0, names.Length).Select(i => (string)grid.Rows[i].Cells["外文名"].Value).ToArray());
        }

        [Fact]
        public void DevicesAreAddedEditedMovedAndDeletedFromTheGrid()
        {
            AddArea();
            // Each double-click is on the blank row at the end of the grid, so it adds a device.
            // "x" is put at position 1, which gives the order a, x, b.
            DoubleClickDevice(0, Device("a", address: "5"));
            DoubleClickDevice(1, Device("b"));
            DoubleClickDevice(2, Device("x", position: 1));
            AssertDevices("a", "x", "b");
            DevicesAndScenes.DEVICE a = Lcd.currentDeviceAndScene.deviceList[0];
            Assert.Equal(DevicesAndScenes.DEVICE_TYPE.Curtain, a.deviceType);
            Assert.Equal(DevicesAndScenes.TARGET_TYPE.ADDRESS, a.targetType);
            Assert.Equal(5, a.targetIndex);

            // Edit by double-click: the dialog shows the stored values, and a new position moves it.
            DoubleClickDevice(2, f =>
            {
                // Row 2 is "b". Position 0 moves it to the front, which gives b2, a, x.
                Assert.Equal("b", Field<TextBox>(f, "tBox_Name").Text);
                Field<TextBox>(f, "tBox_Name").Text = "b2";
                Field<ComboBox>(f, "cBox_Index").SelectedIndex = 0;
                return Confirm(f);
            });
            AssertDevices("b2", "a", "x");

            // Deleting row 1 removes "a".
            ContextMenu("tPage_Device", 1, "tSMenuItem_delete_Click");
            AssertDevices("b2", "x");
            // Adds and edits reach the stored area too.
            Assert.Equal(new[] { "b2", "a", "x" }, Lcd.treeArea["area0"].DeviceAndScene.deviceList.Select(d => d.deviceName));
        }

        [Fact]
        public void LampIsFoundAndRenamedByAddressBesideOneWithoutAddress()
        {
            // An area must be chosen before its DXF device set is filled.
            AddArea();
            // A DXF block with no address text gives a lamp with an empty address.
            Lcd.currentDXFdevice.Devices.BlockLamp.Add(new AreaDeviceDXF.BLOCK_LAMP_STRUCT { type = "L1", add = "" });
            Lcd.currentDXFdevice.Devices.BlockLamp.Add(new AreaDeviceDXF.BLOCK_LAMP_STRUCT { type = "L2", add = "A5" });
            // getLampType is indexed by address number, so A5 is entry 5, and the lamp with an
            // empty address does not prevent the lookup.
            Assert.Equal("L2", main.getLampType()[5]);
            // Renaming by address 5 changes only L2; L1's name stays null.
            Assert.True(main.setLampName(5, "hall"));
            Assert.Equal(new string[] { null, "hall" }, Lcd.currentDXFdevice.Devices.BlockLamp.Select(l => l.name));
        }

        [Fact]
        public void ScenesAreAddedEditedMovedAndDeletedFromTheGrid()
        {
            AddArea();
            DoubleClickScene(0, Scene("a"));
            DoubleClickScene(1, Scene("b"));
            // "x" is put at position 0, which gives x, a, b.
            DoubleClickScene(2, Scene("x", position: 0));
            AssertScenes("x", "a", "b");
            DevicesAndScenes.SCENE x = Lcd.currentDeviceAndScene.sceneList[0];
            Assert.Equal(DevicesAndScenes.SCENE_TYPE.DALIScene, x.sceneType);
            Assert.Equal(9, x.sceneTypeValue);
            Assert.Equal(DevicesAndScenes.TARGET_TYPE.GROUP, x.targetType);

            // Edit through the context menu's Edit: the stored values are shown; rename and move.
            ContextMenu("tPage_Scene", 0, "tSMenuItem_editor_Click", f =>
            {
                Assert.Equal("9", Field<ComboBox>(f, "cBox_SceneTypeValue").SelectedItem);
                Field<TextBox>(f, "tBox_Name").Text = "x2";
                // Index 2 moves the renamed scene to the end, which gives a, b, x2.
                Field<ComboBox>(f, "cBox_Index").SelectedIndex = 2;
                return Confirm(f);
            });
            AssertScenes("a", "b", "x2");

            // Deleting row 1 removes "b".
            ContextMenu("tPage_Scene", 1, "tSMenuItem_delete_Click");
            AssertScenes("a", "x2");
        }

        [Theory]
        [InlineData("dGView_Devices_CellDoubleClick")]
        [InlineData("dGView_Scenes_CellDoubleClick")]
        [InlineData("tSMenuItem_update_Click")]
        public void EditingBeforeAnAreaIsChosenAsksForOne(string handler)
        {
            using (var answerer = new DialogAnswerer(f => DialogResult.OK))
            {
                // The grid handlers take a row index, and the menu handler takes a sender and
                // event arguments.
                Call(main, handler, handler.StartsWith("dGView") ? new object[] { 0 } : new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "Please select a region first" }, answerer.Texts);
            }
            // Nothing was added behind the prompt.
            Assert.Empty(Lcd.currentDeviceAndScene.deviceList);
            Assert.Empty(Lcd.currentDeviceAndScene.sceneList);
        }

        /// <summary>
        /// For each kind, the largest valid index passes, and -1, meaning nothing selected, gives
        /// that kind's range message.
        /// </summary>
        [Theory]
        [InlineData("address", "cBox_AddressType", "Independent", "cBox_AddressIndex", 63, null)]
        [InlineData("address", "cBox_AddressType", "Independent", "cBox_AddressIndex", -1, "Address range is 0-63")]
        [InlineData("address", "cBox_AddressType", "Group", "cBox_AddressIndex", 15, null)]
        [InlineData("address", "cBox_AddressType", "Group", "cBox_AddressIndex", -1, "Group range is 0-15")]
        [InlineData("sceneType", "cBox_SceneType", "Standard type", "cBox_SceneIndex", 15, null)]
        [InlineData("sceneType", "cBox_SceneType", "Standard type", "cBox_SceneIndex", -1, "Range of scene number is 0-15")]
        [InlineData("sceneType", "cBox_SceneType", "Enter the specified brightness", "cBox_SceneIndex", 254, null)]
        [InlineData("sceneType", "cBox_SceneType", "Enter the specified brightness", "cBox_SceneIndex", -1, "Range of power is 0-254")]
        public void UpdateTypeAcceptsOnlyValuesInRange(string editor, string typeBox, string type, string valueBox, int value, string refusal)
        {
            // "address" makes the dialog fill form.device, and "sceneType" makes it fill
            // form.scene.
            using (var form = new Form_UpdateType(editor))
            using (var answerer = new DialogAnswerer(f => DialogResult.OK))
            {
                form.Show();
                Select(form, typeBox, type);
                // The stored value is asserted to equal the index, so item i stands for value i,
                // for example index 254 for power 254.
                Field<ComboBox>(form, valueBox).SelectedIndex = value;
                DialogResult result = Confirm(form);

                if (refusal == null)
                {
                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal(value, editor == "address" ? form.device.targetIndex : form.scene.sceneTypeValue);
                    Assert.Empty(answerer.Texts);
                }
                else
                {
                    Assert.NotEqual(DialogResult.OK, result);
                    Assert.Equal(new[] { refusal }, answerer.Texts);
                }
            }
        }

        [Fact]
        public void BatchSceneTypeGivesTheCheckedScenesTypeAndValue()
        {
            AddArea();
            DoubleClickScene(0, Scene("a"));
            DoubleClickScene(1, Scene("b"));
            DoubleClickScene(2, Scene("c"));

            // One answer function serves every dialog the update opens, and the two flags order
            // its calls. A return of None keeps Form_Update open, so the answerer calls the
            // function again on later ticks. The first call checks scenes 0 and 2 and queues the
            // type click. Once the type dialog has been confirmed, the next call saves.
            bool typeChosen = false, clicked = false;
            ContextMenu("tPage_Scene", 0, "tSMenuItem_update_Click", f =>
            {
                if (f is Form_UpdateType type)
                {
                    Select(type, "cBox_SceneType", "Enter the specified brightness");
                    // Brightness 200 is index 200, which gives the Level value 200 below.
                    Field<ComboBox>(type, "cBox_SceneIndex").SelectedIndex = 200;
                    typeChosen = true;
                    return Confirm(type);
                }
                var update = (Form_Update)f;
                if (!clicked)
                {
                    clicked = true;
                    var items = Field<FlowLayoutPanel>(update, "fLPanel_Items").Controls;
                    ((CheckBox)items[0]).Checked = true;
                    ((CheckBox)items[2]).Checked = true;
                    // The scene-type dialog is opened from the message loop, not from this answer.
                    update.BeginInvoke((Action)(() => Call(update, "btn_SceneType_Click", null, EventArgs.Empty)));
                }
                else if (typeChosen)
                {
                    Call(update, "btn_Save_Click", null, EventArgs.Empty);
                }
                return update.DialogResult;
            });

            var scenes = Lcd.currentDeviceAndScene.sceneList;
            // Only the checked first and third scenes change; "b" keeps DALIScene 9.
            Assert.Equal(new[] { DevicesAndScenes.SCENE_TYPE.Level, DevicesAndScenes.SCENE_TYPE.DALIScene, DevicesAndScenes.SCENE_TYPE.Level }, scenes.Select(s => s.sceneType).ToArray());
            Assert.Equal(new byte[] { 200, 9, 200 }, scenes.Select(s => s.sceneTypeValue).ToArray());
            // The grid's third row shows the new value as text.
            Assert.Equal("200", Field<DataGridView>(main, "dGView_Scenes").Rows[2].Cells["场景号"].Value);
        }

        [Fact]
        public void GatewayCanBeDeletedOnlyWhileNoDeviceUsesIt()
        {
            Class_Gateway.Gateway_Struct gateway;
            string message;
            // The returned struct carries the ID that the device references below.
            Assert.True(Class_Gateway.AddGateway(new Class_Gateway.Gateway_Struct(0, 0, "GW", Class_Gateway.GATEWAY_TYPE2.TCPIP, "127.0.0.1:8080", ""), out gateway, out message));
            AddArea();
            DoubleClickDevice(0, f =>
            {
                // what Form_GatewayList's OK hands back to the dialog
                DevicesAndScenes.DEVICE device = f.device;
                // The changed copy is written back to the dialog's device before its name and type
                // are filled.
                device.gateWay = new[] { gateway.ID };
                f.device = device;
                return Device("a")(f);
            });

            // While the device references the gateway, removal fails and returns an English
            // message.
            Assert.False(Class_Gateway.RemoveGateway(gateway, out message));
            Assert.StartsWith("The gateway has been referenced", message);

            // Deleting the only device leaves the gateway unreferenced, so removal then succeeds.
            ContextMenu("tPage_Device", 0, "tSMenuItem_delete_Click");
            Assert.True(Class_Gateway.RemoveGateway(gateway, out message));
            Assert.Empty(Class_Gateway.gateway);
        }

        [Fact]
        public void ColorDialogOpensOnTheStoredPalette()
        {
            using (var form = new Form_IconColor(new Form_IconColor.color_struct { NameList = "Light" }))
            using (new DialogAnswerer(f => DialogResult.OK))
            {
                // the palettes beside the program; the test host's StartupPath is elsewhere
                typeof(Form_IconColor).GetField("colorFilePath", Any).SetValue(form, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Icon_Templates", "ColorFileList.JSON"));
                form.Show();
                // The stored colour name "Light" ends up selected in the palette list.
                Assert.Equal("Light", Field<ComboBox>(form, "cBox_ColorList").SelectedItem);
                Assert.Equal("Light", form.colorValue.NameList);
            }
        }
    }
}
