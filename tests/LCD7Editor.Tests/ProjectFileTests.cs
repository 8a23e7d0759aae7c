/*
 * Round-trips projects and exports through LCDData, and drives the bus-project import through its
 * file dialog, which DialogAnswerer answers. The helpers build a two-area project from TestData's
 * plan, light devices aimed at one bus address, and two gateways added to Class_Gateway's static
 * table. Call Gateways before the device and save steps, because the assertions expect "Local bus"
 * at key 0 and "WiFi 1" at key 1. The tests save to a temporary file, read it back and compare. To
 * check a failed open, a test reads Form1's private static lcdData and calls its private
 * OpenProject through reflection.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using LCD7Editor;
using Xunit;

namespace LCD7Editor.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Points into the TestData folder under the test run's base directory, where the plan and
        /// bus files are copied.
        /// </summary>
        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TestData", name);
        }

        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "ProjectFileTests_" + Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Two areas made from TestData's plan as the program makes them, area0 selected.
        /// </summary>
        private static LCDData TwoAreas()
        {
            var data = new LCDData();
            byte[] wmf = File.ReadAllBytes(Data("plan.wmf"));
            // The positional array carries the plan's WMF and DXF paths and the key later used
            // with treeArea and changeArea. It also carries the text that the open test reads back
            // as AreaText. Both areas share the same plan files and WMF bytes.
            data.addArea(new object[] { Data("plan.wmf"), Data("plan.dxf"), "area0", false, 676, 518, "Hall", (byte)0, "大厅", "大廳", wmf });
            data.addArea(new object[] { Data("plan.wmf"), Data("plan.dxf"), "area1", false, 676, 518, "Office", (byte)1, "办公室", "辦公室", wmf });
            // Makes area0 current, so currentDeviceAndScene, currentWMF and currentDXFdevice refer
            // to it when the tests add devices or compare.
            Assert.True(data.changeArea("area0"));
            return data;
        }

        private static DevicesAndScenes.DEVICE Device(string name, int gatewayId, byte address)
        {
            // gateWay holds one gateway id: 0 is the local bus and 1 the WiFi gateway added by
            // Gateways. targetIndex is the bus address that the export test matches against
            // daliECG.
            var device = new DevicesAndScenes.DEVICE(DevicesAndScenes.DEVICE_TYPE.Light)
            {
                deviceName = name,
                gateWay = new[] { gatewayId },
                targetType = DevicesAndScenes.TARGET_TYPE.ADDRESS,
                targetIndex = address
            };
            return device;
        }

        private static void Gateways()
        {
            Class_Gateway.initClass_Gateway();
            // Both gateways pass -1 for their ids. The tests still expect them at keys 0 and 1, in
            // the order they are added here.
            Assert.True(Class_Gateway.AddGateway(new Class_Gateway.Gateway_Struct(-1, -1, "Local bus", Class_Gateway.GATEWAY_TYPE2.LOCATION, "", ""), out _, out _));
            Assert.True(Class_Gateway.AddGateway(new Class_Gateway.Gateway_Struct(-1, -1, "WiFi 1", Class_Gateway.GATEWAY_TYPE2.TCPIP, "127.0.0.1:8080", ""), out _, out _));
        }

        [Fact]
        public void SavedProjectOpensWithItsAreasDevicesGatewaysAndPlanView()
        {
            Gateways();
            LCDData saved = TwoAreas();
            // Goes into area0, the current area, so after opening it should be found through
            // currentDeviceAndScene.
            saved.currentDeviceAndScene.AddDevice(Device("Lamp A", 0, 3));
            string file = TempFile(".LCD7Pro");
            try
            {
                Assert.True(saved.SaveProject(file));
                // OpenProject runs on one fresh LCDData and is handed a second fresh one. The
                // loaded project is its return value.
                LCDData opened = new LCDData().OpenProject(new LCDData(), file);

                // A file saved now carries currentVersion. The damaged-file test relies on that
                // being written as [1,2,0,0].
                Assert.Equal(LCDData.currentVersion, opened.Version);
                Assert.Equal(new[] { "Hall", "Office" }, new[] { opened.treeArea["area0"].AreaText, opened.treeArea["area1"].AreaText });
                Assert.Equal("area0", opened.currentKey);
                Assert.Contains(opened.currentDeviceAndScene.deviceList, d => d.deviceName == "Lamp A" && d.targetIndex == 3);
                // Area1 got no added devices, so equal counts show that the non-current area comes
                // back as addArea built it.
                Assert.Equal(saved.treeArea["area1"].DeviceAndScene.deviceList.Count, opened.treeArea["area1"].DeviceAndScene.deviceList.Count);
                Assert.Equal(saved.currentDXFdevice.Devices.BlockLamp.Count, opened.currentDXFdevice.Devices.BlockLamp.Count);
                // the plan view comes back from the saved image, the drawing from treeWMF
                Assert.Equal(saved.currentWMF.btCAD.Size, opened.currentWMF.btCAD.Size);
                // Checks the non-current area too, so the image is restored for every area and not
                // only the current one.
                Assert.NotNull(opened.treeArea["area1"].WMFmes.btCAD);
                Assert.NotNull(opened.currentWMF.mf);
                Assert.Equal(new[] { "Local bus", "WiFi 1" }, new[] { opened.gateway[0].name, opened.gateway[1].name });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData("\"Version\":[1,1,0,0]")]
        [InlineData("damaged")]
        public void OpeningAnotherVersionOrADamagedFileKeepsTheCurrentProject(string content)
        {
            string file = TempFile(".LCD7Pro");
            Assert.True(new LCDData().SaveProject(file));
            string text = File.ReadAllText(file);
            // For the version case, Replace swaps the saved [1,2,0,0] for [1,1,0,0]. For
            // "damaged", Substring keeps half the text, e.g. 2000 of 4000 characters, so the JSON
            // no longer parses.
            File.WriteAllText(file, content == "damaged" ? text.Substring(0, text.Length / 2) : text.Replace("\"Version\":[1,2,0,0]", content));
            // The field is static, so GetValue(null) reads the project before and after the failed
            // open.
            FieldInfo lcdData = typeof(Form1).GetField("lcdData", BindingFlags.NonPublic | BindingFlags.Static);
            using (var form = new Form1())
            using (var answerer = new DialogAnswerer(f => DialogResult.OK))
            {
                object current = lcdData.GetValue(null);
                // Calls Form1's private instance OpenProject with the path, just as the menu
                // would.
                typeof(Form1).GetMethod("OpenProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
                // An older version and a truncated file both must show the same incompatibility
                // text, in either language.
                Assert.Contains(answerer.Texts, t => t.Contains("版本不兼容") || t.Contains("version is not compatible"));
                // Same proves the field still holds the very object it held before, so no new or
                // half-loaded project replaced it.
                Assert.Same(current, lcdData.GetValue(null));
            }
            File.Delete(file);
        }

        /// <summary>
        /// Answers the file dialog (Mono's own form) as a user types into its name box: first the
        /// file's folder, which the dialog opens (the folder it remembers may be gone), then the
        /// path. Any message is answered with OK.
        /// </summary>
        private static DialogResult Choose(Form form, string path)
        {
            // Only the file dialog's form has a private owner field. A null result marks any other
            // form, which is answered OK.
            FieldInfo owner = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
            if (owner == null) return DialogResult.OK;
            object dialog = owner.GetValue(form);
            foreach (string typed in new[] { Path.GetDirectoryName(path), path })
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = typed;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// The third case copies the mixed-case file to an upper-case name in a new folder. This
        /// checks that the import takes the extension regardless of case and records the name as
        /// chosen.
        /// </summary>
        [Theory]
        [InlineData("bus-example.Dali", "Example bus project", 3, 10, 250, 128)]
        [InlineData("bus-binary.dali", "Binary bus project", 4, 20, 240, 255)]
        [InlineData("bus-example.DALI", "Example bus project", 3, 10, 250, 128, "bus-example.Dali")]
        public void BusProjectImportFillsTheGearsLevelsGroupsAndScenes(string file, string project, int address, int min, int max, int scene1, string copyOf = null)
        {
            var data = new LCDData();
            string path = Data(file);
            // path is reassigned inside the File.Copy call. The copy lands in a fresh temp folder
            // under the upper-case name, and Choose later types that path.
            if (copyOf != null) File.Copy(Data(copyOf), path = Path.Combine(Directory.CreateDirectory(TempFile("")).FullName, file));
            using (new DialogAnswerer(f => Choose(f, path)))
            {
                // Runs inside the using, so the file dialog the import opens is answered by Choose
                // with path.
                data.OpenTalnolixBusProject();
            }
            // daliECG is indexed by bus address, so gear is the entry at address 3 or 4.
            DaliParameter.daliECG_t gear = data.mykeeyBusProject.daliECG[address];
            // Stores just the file name, not the folder, e.g. "bus-example.DALI" for the copy.
            Assert.Equal(file, data.talnolix_bus_filename);
            Assert.Equal(project, data.mykeeyBusProject.daliPROJECT.PROJECT_NAME);
            Assert.True(gear.ADDRESS_ASSIGNED);
            Assert.Equal(new[] { min, max, scene1 }, new int[] { gear.MIN_LEVEL, gear.MAX_LEVEL, gear.Scene_VALUE_1 });
            // Address 3 is in group 2 and address 4 in group 3. Each line also checks that the
            // other gear's flag stays false.
            Assert.Equal(address == 3, gear.GROUP_VALUE_2);
            Assert.Equal(address == 4, gear.GROUP_VALUE_3);
            // Removes the whole temp folder holding the copy.
            if (copyOf != null) Directory.Delete(Path.GetDirectoryName(path), true);
        }

        [Serializable]
        public class NotABusProject
        {
            /// <summary>
            /// Static, because Done runs on an instance the test never receives.
            /// </summary>
            public static bool Built;
            [OnDeserialized] private void Done(StreamingContext context) { Built = true; }
        }

        [Fact]
        public void BinaryImportBuildsNothingButTheBusProject()
        {
            string file = TempFile(".dali");
            // Writes a BinaryFormatter stream of the unrelated type into a file with the bus
            // extension.
            using (var stream = File.Create(file)) new BinaryFormatter().Serialize(stream, new NotABusProject());
            using (var answerer = new DialogAnswerer(f => Choose(f, file)))
            {
                new LCDData().OpenTalnolixBusProject();
                // The import must answer with the version-mismatch message in either language.
                Assert.Contains(answerer.Texts, t => t == "工程文件版本不符" || t == "Version of project file does not match");
            }
            File.Delete(file);
            // The flag stays false only if the import refused the stream before building any
            // object from it.
            Assert.False(NotABusProject.Built);
        }

        [Fact]
        public void ExportHoldsTheProjectTheLocalBusDevicesDaliValuesAndTheGateways()
        {
            Gateways();
            LCDData data = TwoAreas();
            data.currentDeviceAndScene.AddDevice(Device("Lamp A", 0, 3));
            data.currentDeviceAndScene.AddDevice(Device("WiFi lamp", 1, 3));
            // Values go on address 3, the address that Lamp A targets, so they should appear on
            // Lamp A's exported entry.
            data.mykeeyBusProject.daliPROJECT.PROJECT_NAME = "Example";
            data.mykeeyBusProject.daliECG[3].ADDRESS_ASSIGNED = true;
            data.mykeeyBusProject.daliECG[3].MIN_LEVEL = 10;
            data.mykeeyBusProject.daliECG[3].GROUP_VALUE_2 = true;
            data.mykeeyBusProject.daliECG[3].Scene_VALUE_1 = 128;
            // A copy of the static table becomes the project's gateway list, which the export's
            // gateway names come from.
            data.gateway = new System.Collections.Generic.Dictionary<int, Class_Gateway.Gateway_Struct>(Class_Gateway.gateway);
            string file = TempFile(".LCD7");
            try
            {
                // file is passed by ref and may be changed by the save, so the finally block
                // deletes whatever path it ends as.
                Assert.True(new DevicesAndSceneFor7LCD(data).Save2JSONLCD7(ref file));
                DevicesAndSceneFor7LCD export;
                using (var stream = File.OpenRead(file))
                {
                    export = (DevicesAndSceneFor7LCD)new DataContractJsonSerializer(typeof(DevicesAndSceneFor7LCD)).ReadObject(stream);
                }

                Assert.Equal("Example", export.fileMes.projectMes.ProjectName);
                // One data entry per area, two here.
                Assert.Equal(2, export.data.Count);
                var local = export.data[0].devices.Find(d => d.name == "Lamp A");
                var wifi = export.data[0].devices.Find(d => d.name == "WiFi lamp");
                // minLevel is 10 as set. maxLevel comes out as 254 although MAX_LEVEL was not set
                // in this test.
                Assert.Equal(new[] { 10, 254 }, new[] { local.minLevel, local.maxLevel });
                // GROUP_VALUE_2 becomes a group list holding just 2.
                Assert.Equal(new byte[] { 2 }, local.group.ToArray());
                Assert.Equal(128, local.scene["S1"]);
                // The WiFi lamp targets address 3 as well, yet it gets no bus values: minLevel -1
                // and no groups.
                Assert.Equal(new[] { -1, 0 }, new[] { wifi.minLevel, wifi.group.Count });
                // Gateway id 1 is written as 256 in the export.
                Assert.Equal(new[] { 256 }, wifi.gateWay);
                Assert.Equal(new[] { "Local bus", "WiFi 1" }, export.gateway.ConvertAll(g => g.name).ToArray());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
