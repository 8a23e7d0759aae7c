/*
 * Holds an editor project and moves it to and from disk. Areas are kept in treeArea, each with
 * devices read from a DXF drawing, a WMF picture and a device and scene list, and their raw WMF
 * bytes are kept in treeWMF under the same key. One area at a time is copied into the current*
 * fields for editing, and changeArea and saveCurrentArea move data between those fields and
 * treeArea. SaveAsProject and SaveProject write the whole object as JSON through
 * DataContractJsonSerializer. OpenProject reads a project back and must then call initLCDDataJSON
 * to rebuild what the serializer does not restore. A DALI bus project can also be imported into
 * mykeeyBusProject, either from a binary file or from a line-based JSON file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Threading;
using System.Net.WebSockets;
using System.Security.Policy;
using System.Xml.Linq;

namespace LCD7Editor
{
    /// <summary>
    /// Only fields marked [DataMember] are written to the project file; treeThread and the static
    /// tables are never saved.
    /// </summary>
    [DataContract]
    public class LCDData
    {
        /// <summary>
        /// Per-area record stored in treeArea. Because it is a struct, reading it from the
        /// dictionary gives a copy, so changes to its own fields must be stored back. Changes made
        /// through WMFmes, which is a reference, reach the shared object directly.
        /// </summary>
        public struct Area_Property
        {
            /// <summary>
            /// Set from the byte passed to addArea; the constructor itself leaves it at 0.
            /// </summary>
            public int index;
            public string AreaText;
            public string AreaTextSIM;
            public string AreaTextTRA;
            public string Path_DXF;//DXF文件路径
            public string WMFName;//WMF文件路径
            public AreaDeviceDXF DeviceDXF;//DXF设备信息
            public DrawWMF WMFmes;//WMF信息
            public DevicesAndScenes DeviceAndScene;//区域场景信息
            /// <summary>
            /// The argument is ignored. The constructor starts the strings empty and the three
            /// member objects as new instances, which default(Area_Property) would leave null.
            /// </summary>
            public Area_Property(int i)
            {
                index = 0;
                AreaText = string.Empty;
                AreaTextSIM = string.Empty;
                AreaTextTRA = string.Empty;
                Path_DXF = string.Empty;//DXF文件路径
                WMFName = string.Empty;//WMF文件路径
                DeviceDXF = new AreaDeviceDXF();//DXF设备信息
                WMFmes = new DrawWMF();//WMF信息
                DeviceAndScene = new DevicesAndScenes();//区域场景信息
            }
        }
        public struct System_Message
        {
            public Dictionary<string, List<byte>> Groups;
            public Dictionary<string, List<Scene_Message>> Scenes;
        }
        /// <summary>
        /// One scene step: a target byte, a level byte and a CT_Value; the constructor only copies
        /// its three arguments.
        /// </summary>
        public struct Scene_Message
        {
            public byte target;
            public byte level;
            public int CT_Value;
            public Scene_Message(byte target_Par, byte level_Par, int CT_Value_Par)
            {
                target = target_Par;
                level = level_Par;
                CT_Value = CT_Value_Par;
            }
        }
        #region 序列化时使用到的字段（保存和打开时序列化和反序列化使用的字段，搭配[DataMember]使用）

        /// <summary>
        /// File name, without a directory, of the imported bus project. initLCDDataJSON treats a
        /// blank value as no import and discards mykeeyBusProject.
        /// </summary>
        [DataMember]
        public string talnolix_bus_filename=string.Empty;
        /// <summary>
        /// Four-byte project version. Both save methods stamp it with currentVersion, and
        /// initLCDDataJSON replaces any array whose length is not exactly four.
        /// </summary>
        [DataMember]
        public byte [] Version=new byte[4];
        /// <summary>
        /// Working copies of the area named by currentKey. Edits are made here and reach treeArea
        /// only through saveCurrentArea.
        /// </summary>
        [DataMember]
        public AreaDeviceDXF currentDXFdevice;
        [DataMember]
        public DrawWMF currentWMF;
        [DataMember]
        public DevicesAndScenes currentDeviceAndScene;
        /// <summary>
        /// Areas keyed by the name passed to addArea, changeArea and deleteArea. Every key here
        /// must also have an entry in treeWMF, because initLCDDataJSON reads treeWMF[key] for each
        /// area.
        /// </summary>
        [DataMember]
        public Dictionary<string, Area_Property> treeArea;
        /// <summary>
        /// Raw WMF bytes per area, kept so the Metafile can be rebuilt after loading; an entry may
        /// be null or empty.
        /// </summary>
        [DataMember]
        public Dictionary<string, byte[]> treeWMF;
        /// <summary>
        /// Key of the area held in the current* fields; an empty value means no area is open.
        /// </summary>
        [DataMember]
        public string currentKey=string.Empty;
        [DataMember]
        public DaliParameter mykeeyBusProject= new DaliParameter();
        /// <summary>
        /// Copy of the static Class_Gateway.gateway, taken at each save so that it goes into the
        /// project file.
        /// </summary>
        [DataMember]
        public Dictionary<int, Class_Gateway.Gateway_Struct> gateway= new Dictionary<int, Class_Gateway.Gateway_Struct>();

        #endregion

        #region 常用字段

        /// <summary>
        /// Thread per area key. It has no [DataMember], so it is never saved and is null after JSON
        /// loading until initLCDDataJSON recreates it.
        /// </summary>
        public Dictionary<string, Thread> treeThread = new Dictionary<string, Thread>();
        /// <summary>
        /// Static label tables of sixteen entries each; because they are static, they are not part
        /// of the saved data.
        /// </summary>
        static string[] groupName = new string[16]{
            "G0","G1","G2","G3","G4","G5","G6","G7",
            "G8","G9","G10","G11","G12","G13","G14","G15",
        };
        static string[] sceneName = new string[16]{
            "S0","S1","S2","S3","S4","S5","S6","S7",
            "S8","S9","S10","S11","S12","S13","S14","S15",
        };

        /// <summary>
        /// Version written into saved projects. The getter returns this same array, not a copy, so
        /// a Version set from it refers to the static array itself.
        /// </summary>
        private static byte[] _currentVersion=new byte[]{1,2,0,0};
        public static byte[] currentVersion { get { return _currentVersion; } }
        #endregion

        #region 构造方法
        /// <summary>
        /// Builds an empty project with no areas, no bus project and Version set to currentVersion.
        /// </summary>
        public LCDData()
        {
            initLCDData();
        }
        /// <summary>
        /// Gives every field a fresh instance. It runs only from the constructor, which JSON
        /// deserialization does not call, so initLCDDataJSON covers loaded objects instead.
        /// </summary>
        private void initLCDData()
        {
            talnolix_bus_filename = string.Empty;
            mykeeyBusProject = new DaliParameter();
            gateway = new Dictionary<int, Class_Gateway.Gateway_Struct>();
            Version = _currentVersion;
            currentKey = string.Empty;
            currentDXFdevice = new AreaDeviceDXF();
            currentWMF = new DrawWMF();
            currentDeviceAndScene = new DevicesAndScenes();
            treeThread = new Dictionary<string, Thread>();
            treeArea = new Dictionary<string, Area_Property>();
            treeWMF = new Dictionary<string, byte[]>();
        }
        /// <summary>
        /// 用于打开工程后，重新初始化LCDData内所有类实例
        /// </summary>
        public void initLCDDataJSON()
        {
            #region 通用代码（器、总线）

            #region 器、总线

            // Bus data is kept only when a bus file name was recorded; otherwise a fresh
            // DaliParameter replaces whatever was loaded.
            if (string.IsNullOrWhiteSpace(talnolix_bus_filename))
            {
                talnolix_bus_filename = string.Empty;
                mykeeyBusProject = new DaliParameter();
            }

            #endregion

            #endregion

            #region 服务器

            // The serializer builds the object without running constructors or field initializers.
            // Unsaved fields such as treeThread therefore arrive null, and saved ones can be null
            // in the file, so each is given an empty default here.
            if (Version == null || Version.Length != 4) Version = new byte[4];
            if (treeThread == null) treeThread = new Dictionary<string, Thread>();
            if (treeWMF == null) treeWMF = new Dictionary<string, byte[]>();
            if (gateway == null) gateway = new Dictionary<int, Class_Gateway.Gateway_Struct>();

            #endregion

            #region 地址分区模式
            {
                #region 分区

                if (treeArea == null)
                {
                    treeArea = new Dictionary<string, Area_Property>();
                }
                else
                {
                    string[] keyArr = treeArea.Keys.ToArray();
                    for (int i = 0; i < keyArr.Length; i++)
                    {
                        #region 分区内内容初始化

                        // Each area's member objects get their own post-load setup. These calls go
                        // through the struct copy returned by the indexer, so they act on the
                        // member objects that the stored area shares.
                        treeArea[keyArr[i]].DeviceDXF.initAreaDeviceDXFJSON();
                        treeArea[keyArr[i]].DeviceAndScene.initDevicesAndSceneJSON();
                        treeArea[keyArr[i]].WMFmes.initDrawWMFJSON();
                        // If treeWMF lacks any area key, this indexer throws KeyNotFoundException
                        // and aborts the whole load. A null or empty byte array leaves the area
                        // without a Metafile.
                        if (treeWMF[keyArr[i]] != null && treeWMF[keyArr[i]].Length != 0)
                        {
                            // The Metafile is rebuilt from the saved bytes. The assignment reaches
                            // the stored area because WMFmes is a reference held by the struct
                            // copy.
                            treeArea[keyArr[i]].WMFmes.mf = new Metafile(new MemoryStream(treeWMF[keyArr[i]]));
                        }

                        #endregion
                    }
                }

                #endregion

                #region 分区内内容初始化

                // A blank currentKey, or one that names no area, resets the working set, so the
                // project opens with no area selected.
                if (string.IsNullOrWhiteSpace(currentKey) || !treeArea.ContainsKey(currentKey))
                {
                    currentKey = string.Empty;
                    currentDXFdevice = new AreaDeviceDXF();
                    currentWMF = new DrawWMF();
                    currentDeviceAndScene = new DevicesAndScenes();
                }
                else
                {
                    // Otherwise the loaded working objects are kept and set up the same way as the
                    // areas, and the Metafile is rebuilt from treeWMF[currentKey].
                    if (currentDXFdevice == null)
                        currentDXFdevice = new AreaDeviceDXF();
                    else currentDXFdevice.initAreaDeviceDXFJSON();

                    if (currentDeviceAndScene == null)
                        currentDeviceAndScene = new DevicesAndScenes();
                    else
                        currentDeviceAndScene.initDevicesAndSceneJSON();
                    if (currentWMF == null)
                        currentWMF = new DrawWMF();
                    else
                    {
                        currentWMF.initDrawWMFJSON();
                        if (treeWMF[currentKey] != null && treeWMF[currentKey].Length != 0)
                        {
                            currentWMF.mf = new Metafile(new MemoryStream(treeWMF[currentKey]));
                        }
                    }
                }

                #endregion
            }
            #endregion

        }
        #endregion

        #region 地址分区模式的方法

        /// <summary>
        /// 保存新分区数据
        /// </summary>
        /// <param name="Obj"></param>
        public void addArea(object Obj)
        {
            // Obj must be an object[] with at least 11 items in this order: WMF name, DXF path,
            // key, showErr, WMF width, WMF height, area text, index, simplified text, traditional
            // text and WMF bytes. Unboxing does not convert, so items 4 and 5 must be boxed ints
            // and item 7 a boxed byte, or an InvalidCastException is thrown. The single object
            // parameter matches the ParameterizedThreadStart shape.
            Area_Property pro = new Area_Property(0);
            object[] objarr = (object[])Obj;
            pro.WMFName = (string)objarr[0];
            pro.Path_DXF = (string)objarr[1];
            string keystr = (string)objarr[2];
            bool showErr = (bool)objarr[3];
            int wmfwidth = (int)objarr[4];
            int wmfheight = (int)objarr[5];
            pro.AreaText = (string)objarr[6];
            byte index = (byte)objarr[7];
            pro.AreaTextSIM = (string)objarr[8];
            pro.AreaTextTRA = (string)objarr[9];
            byte[] wmfbyteArr = (byte[])objarr[10];
            pro.index = index;

            // Holds at most one message, which is chosen by language.
            string errstr = string.Empty;
            Bitmap wmfbmp = new Bitmap(1, 1);

            AreaDeviceDXF adx = new AreaDeviceDXF();
            DrawWMF wmf = new DrawWMF();
            // Files are loaded only when both names are given; otherwise the area is stored with
            // empty DXF and WMF objects and no error.
            if (!string.IsNullOrWhiteSpace(pro.WMFName) && !string.IsNullOrWhiteSpace(pro.Path_DXF))
            {
                // The DXF file is read from a tempFile folder under the application directory,
                // with Path_DXF as the relative name.
                string tempPath = Path.Combine(Application.StartupPath, "tempFile", pro.Path_DXF);
                if (wmfbyteArr != null && wmfbyteArr.Length != 0 && File.Exists(tempPath))
                {
                    // The WMF bytes are loaded first and the DXF is tried only if they succeed, so
                    // a bad WMF produces only the vector-graphics message.
                    if (wmf.LoadWMF(wmfbyteArr))
                    {
                        wmfbmp.Dispose();
                        // The bitmap rendered at the requested size is disposed at the end of the
                        // method and is not stored.
                        wmfbmp = wmf.WMF2Image(new Size(wmfwidth, wmfheight));
                        if (adx.LoadDeviceFormDXF(tempPath))
                        {

                        }
                        else
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) errstr = "加载DXF文件失败。";
                            else errstr =  "Failed to load DXF file." ;
                        }
                    }
                    else
                    {
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) errstr = "加载矢量图文件失败。";
                        else errstr = "Failed to load vector graphics file.";
                    }
                }
                else
                {
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) errstr = "缺少矢量图或DXF文件。";
                    else errstr = "Lack of vector graphics or DXF files.";
                }
            }
            wmfbmp?.Dispose();

            pro.DeviceDXF = adx;
            pro.WMFmes = wmf;
            // Devices are numbered on from the list's current count. Each of the four loops
            // rereads deviceList.Count and adds j, which grows only for blocks whose address
            // parses. For example, with a count of 0 and curtain addresses "A3", "X1" and "A7",
            // "X1" is skipped and the two curtains get index 0 and 1 with targetIndex 3 and 7.
            int indexNum = pro.DeviceAndScene.deviceList.Count;
            int i = 0;
            int j = 0;
            for (i = 0; i < pro.DeviceDXF.Devices.BlockCurtain.Count; i++)
            {
                int tempaddr;
                // Every "A" is removed before parsing, so "A12" gives 12. The byte cast keeps only
                // the low eight bits, so 300 would become 44.
                if (int.TryParse(pro.DeviceDXF.Devices.BlockCurtain[i].add.Replace("A", string.Empty), out tempaddr))
                {
                    DevicesAndScenes.DEVICE device = new DevicesAndScenes.DEVICE(DevicesAndScenes.DEVICE_TYPE.Curtain);
                    device.index = indexNum + j;
                    device.targetType = DevicesAndScenes.TARGET_TYPE.ADDRESS;
                    device.targetIndex = (byte)tempaddr;
                    pro.DeviceAndScene.AddDevice(device);
                    j++;
                }
            }
            indexNum = pro.DeviceAndScene.deviceList.Count;
            i = 0;
            j = 0;
            for (i = 0; i < pro.DeviceDXF.Devices.BlockFan.Count; i++)
            {
                int tempaddr;
                if (int.TryParse(pro.DeviceDXF.Devices.BlockFan[i].add.Replace("A", string.Empty), out tempaddr))
                {
                    // Fan blocks become Light devices.
                    DevicesAndScenes.DEVICE device = new DevicesAndScenes.DEVICE(DevicesAndScenes.DEVICE_TYPE.Light);
                    device.index = indexNum + j;
                    device.targetType = DevicesAndScenes.TARGET_TYPE.ADDRESS;
                    device.targetIndex = (byte)tempaddr;
                    pro.DeviceAndScene.AddDevice(device);
                    j++;
                }
            }
            indexNum = pro.DeviceAndScene.deviceList.Count;
            i = 0;
            j = 0;
            for (i = 0; i < pro.DeviceDXF.Devices.BlockLamp.Count; i++)
            {
                int tempaddr;
                if (int.TryParse(pro.DeviceDXF.Devices.BlockLamp[i].add.Replace("A", string.Empty), out tempaddr))
                {
                    // Lamp blocks here, and line-lamp blocks below, both get DEVICE_TYPE.NONE.
                    DevicesAndScenes.DEVICE device = new DevicesAndScenes.DEVICE(DevicesAndScenes.DEVICE_TYPE.NONE);
                    device.index = indexNum + j;
                    device.targetType = DevicesAndScenes.TARGET_TYPE.ADDRESS;
                    device.targetIndex = (byte)tempaddr;
                    pro.DeviceAndScene.AddDevice(device);
                    j++;
                }
            }
            indexNum = pro.DeviceAndScene.deviceList.Count;
            i = 0;
            j = 0;
            for (i = 0; i < pro.DeviceDXF.Devices.BlockLineLamp.Count; i++)
            {
                int tempaddr;
                if (int.TryParse(pro.DeviceDXF.Devices.BlockLineLamp[i].add.Replace("A", string.Empty), out tempaddr))
                {
                    DevicesAndScenes.DEVICE device = new DevicesAndScenes.DEVICE(DevicesAndScenes.DEVICE_TYPE.NONE);
                    device.index = indexNum + j;
                    device.targetType = DevicesAndScenes.TARGET_TYPE.ADDRESS;
                    device.targetIndex = (byte)tempaddr;
                    pro.DeviceAndScene.AddDevice(device);
                    j++;
                }
            }
            // Add throws ArgumentException if the key already exists, which stops the method
            // before treeWMF is updated. The WMF bytes are stored as passed, even when null.
            treeArea.Add(keystr, pro);
            treeWMF.Add(keystr, wmfbyteArr);
            // The area's entry in treeThread is dropped once the area is stored.
            if (treeThread.ContainsKey(keystr)) treeThread.Remove(keystr);
            // Errors are shown only when showErr is set; the area is stored either way.
            if (showErr && !string.IsNullOrWhiteSpace(errstr)) Form_MessageBox.Show(errstr);
        }

        public void saveCurrentArea()
        {
            // Does nothing when no area is open or when the open key is no longer in treeArea.
            if (!string.IsNullOrWhiteSpace(currentKey))
            {
                if (treeArea.ContainsKey(currentKey))
                {
                    // The Copy methods are called on the working objects with themselves as the
                    // argument, and their results replace the stored members.
                    AreaDeviceDXF tempDXF = currentDXFdevice.CopyLoadDXF(currentDXFdevice);
                    DrawWMF tempWMF = currentWMF.CopyDrawWMF(currentWMF);
                    DevicesAndScenes tempScene = currentDeviceAndScene.CopyDevicesAndScene(currentDeviceAndScene);
                    // Area_Property is a struct, so this copy is changed and then put back.
                    // Removing and re-adding the key stores the new value under the same key.
                    Area_Property tempPro = treeArea[currentKey];
                    treeArea.Remove(currentKey);
                    tempPro.WMFmes = tempWMF;
                    tempPro.DeviceDXF = tempDXF;
                    tempPro.DeviceAndScene = tempScene;
                    treeArea.Add(currentKey, tempPro);
                }
            }
        }

        public bool changeArea(string btnName)
        {
            // Switching requires the target to be in treeArea, which addArea fills only at its
            // end. Otherwise the user is asked to retry and false is returned.
            if (treeArea.ContainsKey(btnName))
            {
                // The open area is written back first; without this, its edits would be lost when
                // the current* fields are replaced.
                saveCurrentArea();
                currentKey = btnName;
                // The working objects are replaced with the results of the Copy methods applied to
                // the stored area's members.
                currentWMF = currentWMF.CopyDrawWMF(treeArea[btnName].WMFmes);
                currentDXFdevice = currentDXFdevice.CopyLoadDXF(treeArea[btnName].DeviceDXF);
                currentDeviceAndScene = currentDeviceAndScene.CopyDevicesAndScene(treeArea[btnName].DeviceAndScene);
                return true;
            }
            else
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("该区域数据尚未加载完成，请稍后再试。");
                else Form_MessageBox.Show("The area data has not been loaded yet, please try again later.");
                return false;
            }
        }

        public void deleteArea(string btnName)
        {
            // Any thread for the area is aborted before the area's data is removed, so that it
            // stops before it can store the area.
            if (treeThread.ContainsKey(btnName))
            {
                treeThread[btnName].Abort();
                treeThread.Remove(btnName);
            }
            if (treeArea.ContainsKey(btnName))
            {
                treeArea.Remove(btnName);
            }
            if (treeWMF.ContainsKey(btnName))
            {
                treeWMF.Remove(btnName);
            }
            // Deleting the open area also clears the working set.
            if (currentKey == btnName)
            {
                currentKey = string.Empty;
                currentDXFdevice = new AreaDeviceDXF();
                currentWMF = new DrawWMF();
                currentDeviceAndScene = new DevicesAndScenes();
            }
        }

        #endregion

        #region 保存和打开工程的方法

        /// <summary>
        /// Returns true both after a save and when the dialog is cancelled; saveFilePath is
        /// non-empty only after a save. Any exception returns false with an empty path.
        /// </summary>
        public bool SaveAsProject(out string saveFilePath)
        {
            try
            {
                Version = currentVersion;
                #region 保存前准备

                saveFilePath = string.Empty;

                SaveFileDialog sf = new SaveFileDialog();
                sf.Title = "Save as...";
                sf.Filter = "Project File|*.LCD7Pro";
                if (sf.ShowDialog() == DialogResult.OK)
                {
                    MemoryStream msm = new MemoryStream();
                    // The btCAD bitmap of the open area, and of each stored area below, is encoded
                    // as PNG into btCADbyteArr before serialization; a missing bitmap gives an
                    // empty array.
                    if (currentWMF.btCAD != null)
                    {
                        currentWMF.btCAD.Save(msm, System.Drawing.Imaging.ImageFormat.Png);
                        currentWMF.btCADbyteArr = msm.ToArray();
                    }
                    else currentWMF.btCADbyteArr = new byte[0];
                    #region 地址分区模式

                    string[] keyArr = treeArea.Keys.ToArray();
                    for (int i = 0; i < keyArr.Length; i++)
                    {
                        if (treeArea[keyArr[i]].WMFmes.btCAD != null)
                        {
                            msm = new MemoryStream();
                            treeArea[keyArr[i]].WMFmes.btCAD.Save(msm, System.Drawing.Imaging.ImageFormat.Png);
                            treeArea[keyArr[i]].WMFmes.btCADbyteArr = msm.ToArray();
                        }
                        else treeArea[keyArr[i]].WMFmes.btCADbyteArr = new byte[0];
                    }

                    #endregion

                    // The static gateway table is copied into a new dictionary at save time, so
                    // the file carries its current entries.
                    gateway = new Dictionary<int, Class_Gateway.Gateway_Struct>(Class_Gateway.gateway);

                    // The whole object is serialized into memory before the file is opened.
                    // FileMode.Create overwrites an existing file.
                    DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(LCDData));
                    MemoryStream msjson = new MemoryStream();
                    json.WriteObject(msjson, this);
                    msjson.Position = 0;
                    FileStream fs = new FileStream(sf.FileName, System.IO.FileMode.Create);
                    msjson.WriteTo(fs);
                    msjson.Close();
                    fs.Close();
                    saveFilePath = sf.FileName;
                    // After writing, each stored area's PNG bytes are cleared again; the open
                    // area's array is left as it is.
                    for (int i = 0; i < keyArr.Length; i++)
                    {
                        treeArea[keyArr[i]].WMFmes.btCADbyteArr = new byte[0];
                    }
                    return true;
                }
                else
                {
                    return true;
                }
                #endregion
            }
            catch (Exception)
            {
                saveFilePath = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Does the same as SaveAsProject for a known path, without a dialog. The areas' PNG arrays
        /// are not cleared afterwards.
        /// </summary>
        public bool SaveProject(string saveFilePath)
        {
            try
            {
                Version = currentVersion;
                #region 保存前准备

                MemoryStream msm = new MemoryStream();
                if (currentWMF.btCAD != null)
                {
                    currentWMF.btCAD.Save(msm, System.Drawing.Imaging.ImageFormat.Png);
                    currentWMF.btCADbyteArr = msm.ToArray();
                }
                else currentWMF.btCADbyteArr = new byte[0];
                #region 地址分区模式

                string[] keyArr = treeArea.Keys.ToArray();
                for (int i = 0; i < keyArr.Length; i++)
                {
                    if (treeArea[keyArr[i]].WMFmes.btCAD != null)
                    {
                        msm = new MemoryStream();
                        treeArea[keyArr[i]].WMFmes.btCAD.Save(msm, System.Drawing.Imaging.ImageFormat.Png);
                        treeArea[keyArr[i]].WMFmes.btCADbyteArr = msm.ToArray();
                    }
                    else treeArea[keyArr[i]].WMFmes.btCADbyteArr = new byte[0];
                }

                #endregion

                gateway = new Dictionary<int, Class_Gateway.Gateway_Struct>(Class_Gateway.gateway);

                DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(LCDData));
                MemoryStream msjson = new MemoryStream();
                json.WriteObject(msjson, this);
                msjson.Position = 0;
                FileStream fs = new FileStream(saveFilePath, System.IO.FileMode.Create);
                msjson.WriteTo(fs);
                msjson.Close();
                fs.Close();
                return true;
                #endregion
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the project read from fileNamesour, or from a file picked in a dialog when that
        /// path does not exist. The instance this method is called on is not changed, so the caller
        /// must use the returned object. If no file is chosen, lcdData is returned unchanged and
        /// fileName is empty.
        /// </summary>
        public LCDData OpenProject(LCDData lcdData, string fileNamesour, out string fileName)
        {
            #region 打开工程

            fileName = string.Empty;
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = "Project File|*.LCD7Pro";
            if (File.Exists(fileNamesour)) fileName = fileNamesour;
            else
            {
                if (od.ShowDialog() == DialogResult.OK)
                {
                    fileName = od.FileName;
                }
            }

            if (File.Exists(fileName))
            {
                // The FileStream is opened outside the try, so an error opening the file reaches
                // the caller.
                FileStream fs = new FileStream(fileName, System.IO.FileMode.Open);
                try
                {
                    DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(LCDData));
                    lcdData = (LCDData)json.ReadObject(fs);
                    fs.Close();
                    // initLCDDataJSON must run on the new object before it is used, because the
                    // serializer skips constructors.
                    lcdData.initLCDDataJSON();
                    return lcdData;
                }
                catch
                {
                    // On a read or setup failure, the stream is closed and fileName cleared.
                    // Version is reset on whichever object lcdData refers to at that point: the
                    // passed-in object, unless ReadObject had already succeeded.
                    fs.Close();
                    fileName = string.Empty;
                    lcdData.Version = new  byte[4];
                    return lcdData;
                }
            }
            else return lcdData;
            #endregion
        }

        /// <summary>
        /// Same as the other overload but with a fixed path and no dialog. A missing file throws
        /// from the FileStream constructor, because it sits outside the try.
        /// </summary>
        public LCDData OpenProject(LCDData lcdData, string fileName)
        {
            #region 打开工程

            FileStream fs = new FileStream(fileName, System.IO.FileMode.Open);
            try
            {
                DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(LCDData));
                lcdData = (LCDData)json.ReadObject(fs);
                fs.Close();
                lcdData.initLCDDataJSON();
                return lcdData;
            }
            catch (Exception)
            {
                fs.Close();
                lcdData.Version = new byte[4];
                return lcdData;
            }
            #endregion
        }

        #endregion

        /// <summary>
        /// Imports a DALI bus project chosen in a dialog into mykeeyBusProject and records its file
        /// name. Any exception is reported as a version mismatch.
        /// </summary>
        public void OpenTalnolixBusProject()
        {
            #region 打开keeyBus工程
            try
            {
                OpenFileDialog od = new OpenFileDialog();
                od.Filter = "DALI(*.Dali)|*.Dali";
                od.Multiselect = false;
                if (od.ShowDialog() == DialogResult.OK)
                {
                    // The extension is the text after the last dot. Exactly "dali" is read with
                    // BinaryFormatter and BusProjectBinder; any other casing, such as "Dali", is
                    // read by the line-based OpenJson reader.
                    string extension = od.FileName.Substring(od.FileName.LastIndexOf(".") + 1, od.FileName.Length - od.FileName.LastIndexOf(".") - 1);
                    if (extension.Equals("dali"))
                    {
                        // A failed binary read leaves mykeeyBusProject unchanged, because the
                        // assignment never happens.
                        BinaryFormatter bf = new BinaryFormatter() { Binder = new BusProjectBinder() };
                        using (System.IO.Stream stream = od.OpenFile())
                            mykeeyBusProject = (DaliParameter)bf.Deserialize(stream);

                    }
                    else if (extension.Equals("Dali", StringComparison.OrdinalIgnoreCase))
                    {
                        // OpenJson writes into the existing mykeeyBusProject and shows its own
                        // error. When it returns false, this method returns without recording the
                        // file name or showing success.
                        if (!OpenJson(mykeeyBusProject, od.FileName)) return;
                    }
                    talnolix_bus_filename = Path.GetFileName(od.FileName);
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("导入成功");
                    else Form_MessageBox.Show("Import successfully");
                }
            }
            catch (Exception)
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) Form_MessageBox.Show("工程文件版本不符");
                else Form_MessageBox.Show("Version of project file does not match");
            }

            #endregion
        }

        /// <summary>
        /// A binary bus project holds a DaliParameter: its nested structs, arrays of them and the
        /// MC_panel dictionary. Any other type in the file is refused before it is built.
        /// </summary>
        private class BusProjectBinder : SerializationBinder
        {
            /// <summary>
            /// The allowed list is built once: each nested type of DaliParameter with its array
            /// type, DaliParameter itself, and the dictionary, pair, list and string comparer types
            /// that the dictionary member needs.
            /// </summary>
            private static readonly Type[] busTypes = typeof(DaliParameter).GetNestedTypes().SelectMany(t => new[] { t, t.MakeArrayType() }).Concat(new[] {
                typeof(DaliParameter), typeof(Dictionary<string, List<int>>), typeof(KeyValuePair<string, List<int>>), typeof(KeyValuePair<string, List<int>>[]),
                typeof(List<int>), EqualityComparer<string>.Default.GetType() }).ToArray();

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Matching uses the full type name only and ignores assemblyName. An unknown name
                // throws SerializationException, which ends deserialization.
                Type type = busTypes.FirstOrDefault(t => t.FullName == typeName);
                if (type == null) throw new SerializationException("Not a bus project type: " + typeName);
                return type;
            }
        }

        #region 打开keeyBus工程和打开LCDpro工程

        /// <summary>
        /// Each line is a tag, a space, then JSON; the tag "Gear" or "Project" chooses the record
        /// type, and lines with any other tag are skipped. Records are applied as they are read, so
        /// a failure partway through leaves the earlier lines applied. Any exception is shown in
        /// full and returns false.
        /// </summary>
        private  bool OpenJson(DaliParameter daliClass, string Path)
        {
            try
            {
                string line;
                using (System.IO.StreamReader ss = new System.IO.StreamReader(Path, System.Text.Encoding.UTF8))
                while ((line = ss.ReadLine()) != null)
                {
                    // Split(' ') keeps empty entries, so rejoining words[1] onward with single
                    // spaces restores the JSON exactly. For example, "Gear {"Address": 3}" yields
                    // {"Address": 3}. A line holding only the tag has no words[1] and throws.
                    string[] words = line.Split(' ');
                    if (words[0].Equals("Gear"))
                    {
                        string jsonText = words[1];

                        if (words.Length > 2)
                        {
                            for (int i = 2; i < words.Length; i++)
                            {
                                jsonText = jsonText + " " + words[i];
                            }
                        }

                        using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonText)))
                        {
                            DataContractJsonSerializer Json = new DataContractJsonSerializer(typeof(DaliGearJson));
                            DaliGearJson gear = (DaliGearJson)Json.ReadObject(ms);

                            // The gear's own Address field selects the slot it is written to.
                            GetJsonGear(daliClass, gear.Address, gear);
                        }
                    }
                    else if (words[0].Equals("Project"))
                    {
                        string jsonText = words[1];

                        if (words.Length > 2)
                        {
                            for (int i = 2; i < words.Length; i++)
                            {
                                jsonText = jsonText + " " + words[i];
                            }
                        }

                        using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonText)))
                        {
                            DataContractJsonSerializer Json = new DataContractJsonSerializer(typeof(DaliProjectJson));
                            DaliProjectJson Project = (DaliProjectJson)Json.ReadObject(ms);

                            // A later Project line overwrites the fields set by an earlier one.
                            GetJsonProject(daliClass, Project);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Form_MessageBox.Show(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Copies one gear record into slot address of daliECG and ECG_Special and marks that slot
        /// as assigned. An address with no slot throws, and OpenJson catches the exception.
        /// </summary>
        private void GetJsonGear(DaliParameter daliClass, int address, DaliGearJson gear)
        {
            daliClass.daliECG[address].ADDRESS_ASSIGNED              = true;
            daliClass.daliECG[address].SHORT_ADDRESS                 = gear.Address;
            daliClass.daliECG[address].DEVICE_NAME                   = gear.Name;
            daliClass.daliECG[address].DEVICE_TYPE                   = gear.Type;
            daliClass.daliECG[address].DEVICE_VERSION                = gear.Version;
            daliClass.daliECG[address].PHYSICAL_MIN_LEVER            = gear.PhysicalMinLevel;
            daliClass.daliECG[address].RANDOM_ADDRESS                = gear.RandomAddress;
            daliClass.daliECG[address].DTR                           = gear.DTR;
            daliClass.daliECG[address].POWER_ON_LEVER                = gear.PowerOnLevel;
            daliClass.daliECG[address].SYS_FAILURE_LEVEL             = gear.SysFailureLevel;
            daliClass.daliECG[address].MIN_LEVEL                     = gear.MinLevel;
            daliClass.daliECG[address].MAX_LEVEL                     = gear.MaxLevel;
            daliClass.daliECG[address].FADE_RATE                     = gear.FadeRate;
            daliClass.daliECG[address].FADE_TIME                     = gear.FadeTime;
            daliClass.daliECG[address].GROUP_VALUE_0                 = gear.Group0;
            daliClass.daliECG[address].GROUP_VALUE_1                 = gear.Group1;
            daliClass.daliECG[address].GROUP_VALUE_2                 = gear.Group2;
            daliClass.daliECG[address].GROUP_VALUE_3                 = gear.Group3;
            daliClass.daliECG[address].GROUP_VALUE_4                 = gear.Group4;
            daliClass.daliECG[address].GROUP_VALUE_5                 = gear.Group5;
            daliClass.daliECG[address].GROUP_VALUE_6                 = gear.Group6;
            daliClass.daliECG[address].GROUP_VALUE_7                 = gear.Group7;
            daliClass.daliECG[address].GROUP_VALUE_8                 = gear.Group8;
            daliClass.daliECG[address].GROUP_VALUE_9                 = gear.Group9;
            daliClass.daliECG[address].GROUP_VALUE_10                = gear.Group10;
            daliClass.daliECG[address].GROUP_VALUE_11                = gear.Group11;
            daliClass.daliECG[address].GROUP_VALUE_12                = gear.Group12;
            daliClass.daliECG[address].GROUP_VALUE_13                = gear.Group13;
            daliClass.daliECG[address].GROUP_VALUE_14                = gear.Group14;
            daliClass.daliECG[address].GROUP_VALUE_15                = gear.Group15;
            daliClass.daliECG[address].Scene_VALUE_0                 = gear.Scene0;
            daliClass.daliECG[address].Scene_VALUE_1                 = gear.Scene1;
            daliClass.daliECG[address].Scene_VALUE_2                 = gear.Scene2;
            daliClass.daliECG[address].Scene_VALUE_3                 = gear.Scene3;
            daliClass.daliECG[address].Scene_VALUE_4                 = gear.Scene4;
            daliClass.daliECG[address].Scene_VALUE_5                 = gear.Scene5;
            daliClass.daliECG[address].Scene_VALUE_6                 = gear.Scene6;
            daliClass.daliECG[address].Scene_VALUE_7                 = gear.Scene7;
            daliClass.daliECG[address].Scene_VALUE_8                 = gear.Scene8;
            daliClass.daliECG[address].Scene_VALUE_9                 = gear.Scene9;
            daliClass.daliECG[address].Scene_VALUE_10                = gear.Scene10;
            daliClass.daliECG[address].Scene_VALUE_11                = gear.Scene11;
            daliClass.daliECG[address].Scene_VALUE_12                = gear.Scene12;
            daliClass.daliECG[address].Scene_VALUE_13                = gear.Scene13;
            daliClass.daliECG[address].Scene_VALUE_14                = gear.Scene14;
            daliClass.daliECG[address].Scene_VALUE_15                = gear.Scene15;
            daliClass.ECG_Special[address].Scene_COLOR_TC_0          = gear.SceneColor0;
            daliClass.ECG_Special[address].Scene_COLOR_TC_1          = gear.SceneColor1;
            daliClass.ECG_Special[address].Scene_COLOR_TC_2          = gear.SceneColor2;
            daliClass.ECG_Special[address].Scene_COLOR_TC_3          = gear.SceneColor3;
            daliClass.ECG_Special[address].Scene_COLOR_TC_4          = gear.SceneColor4;
            daliClass.ECG_Special[address].Scene_COLOR_TC_5          = gear.SceneColor5;
            daliClass.ECG_Special[address].Scene_COLOR_TC_6          = gear.SceneColor6;
            daliClass.ECG_Special[address].Scene_COLOR_TC_7          = gear.SceneColor7;
            daliClass.ECG_Special[address].Scene_COLOR_TC_8          = gear.SceneColor8;
            daliClass.ECG_Special[address].Scene_COLOR_TC_9          = gear.SceneColor9;
            daliClass.ECG_Special[address].Scene_COLOR_TC_10         = gear.SceneColor10;
            daliClass.ECG_Special[address].Scene_COLOR_TC_11         = gear.SceneColor11;
            daliClass.ECG_Special[address].Scene_COLOR_TC_12         = gear.SceneColor12;
            daliClass.ECG_Special[address].Scene_COLOR_TC_13         = gear.SceneColor13;
            daliClass.ECG_Special[address].Scene_COLOR_TC_14         = gear.SceneColor14;
            daliClass.ECG_Special[address].Scene_COLOR_TC_15         = gear.SceneColor15;
        }

        /// <summary>
        /// Copies the project record field by field into daliPROJECT, with no checks on the values.
        /// </summary>
        private void GetJsonProject(DaliParameter daliClass, DaliProjectJson Project)
        {
            daliClass.daliPROJECT.PROJECT_NAME = Project.ProjectName;
            daliClass.daliPROJECT.START_TIME = Project.StartTime;
            daliClass.daliPROJECT.ADDRESS = Project.Address;
            daliClass.daliPROJECT.END_TIME = Project.EndTime;
            daliClass.daliPROJECT.DESIGN = Project.Design;
            daliClass.daliPROJECT.BUILD = Project.Build;
            daliClass.daliPROJECT.SUMMARY = Project.Summary;
            daliClass.daliPROJECT.LEADER = Project.Leader;
            daliClass.daliPROJECT.LEADER_P = Project.LeaderP;
            daliClass.daliPROJECT.DESIGNER = Project.Designer;
            daliClass.daliPROJECT.DESIGNER_P = Project.DesignerP;
            daliClass.daliPROJECT.BUILDER = Project.Builder;
            daliClass.daliPROJECT.BUILDER_P = Project.BuilderP;
            daliClass.daliPROJECT.FILE = Project.File;
            daliClass.daliPROJECT.TIME = Project.Time;
            daliClass.daliPROJECT.CONFIGURATION = Project.Configuration;
            daliClass.daliPROJECT.IMAGE = Project.Image;
            daliClass.daliPROJECT.RECORD = Project.Record;

        }
        #endregion


    }
}
