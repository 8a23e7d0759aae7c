/*
 * Holds a device layout read from a DXF drawing in the single Devices value, together with the
 * editor's selection state. The layout covers lamps, line lamps, curtains, fan coils, buttons,
 * button groups and the block size. LoadDeviceFormDXF hands parsing to a LoadDXF instance and, on
 * success, moves that reader's lists into Devices. CopyLoadDXF duplicates an instance through a
 * JSON round trip in which only Devices is serialized. The copy then calls initAreaDeviceDXFJSON
 * to rebuild the reader and reset the selection fields, which the round trip does not carry over.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace LCD7Editor
{
    [DataContract]
    public class AreaDeviceDXF
    {
        /// <summary>
        /// Reader used by LoadDeviceFormDXF; it must be non-null before loading, so both init
        /// methods create a fresh one.
        /// </summary>
        LoadDXF loadDXF;

        #region 区域装置结构体
        public struct BLOCK_STRUCT 
        {//装置区域大小结构体

            public string type;//块名
            public PointF location;//DXF左下角坐标
        }
        public enum LampState//灯状态类型枚举
        {
            error = -1,//错误
            off =  0,//关（白）
            on = 1, //开（黄）
            lost = 2, //离线（红）
            flicker = 3, //闪烁
            none = 4 //无
        }
        public struct BLOCK_LAMP_STRUCT 
        {//灯结构体
            public string name;//名字
            public string type;//块名
            public string add;//地址（编号）

            public PointF location;//DXF起始坐标
            public LampState state;//状态(DXF参数)

            public byte level;//设备级别
            public int colourTemperature;//灯色温
        }

        public struct BLOCK_LINE_LAMP_STRUCT
        {//线灯结构体
            public string name;//名字
            public string type;//块名
            public string add;//地址（编号）

            public PointF location;//DXF线灯起始坐标

            public PointF[] point;//线灯走向点列表
            public bool closure;//线条闭合状态
            public LampState state;//状态(DXF参数)

            public byte level;//设备级别
            public int colourTemperature;//灯色温
        }

        public struct BLOCK_CURTAIN_STRUCT 
        {//窗帘结构体
            public string name;//名字
            public string type;//块名
            public string add;//地址（编号）

            public PointF location;//DXF窗帘起始坐标
            public LampState state;//状态(DXF参数)

            public SizeF size;//RECTANGLE大小
            public byte level;//当前位置 0~16   0为关灯16为开，将RECTANGLE等分为16份

        }

        public struct BLOCK_FAN_STRUCT 
        {//风机盘管结构体

            public string name;//名字
            public string type;//块名
            public string add;//地址（编号）

            public PointF location;//DXF风机盘管起始坐标
            public LampState state;//状态(DXF参数)


            public PointF center;//中心坐标
            public double r;//半径

            public byte level;//风速 0~16 将HATCH PROPERTIES PATTERN SCALE/SPACING等分为16份
        }

        //JSON化结构体
        public struct DEVICES
        {
            public List<BLOCK_CURTAIN_STRUCT> BlockCurtain;
            public List<BLOCK_FAN_STRUCT> BlockFan;
            public List<BLOCK_LAMP_STRUCT> BlockLamp;
            public List<BLOCK_LINE_LAMP_STRUCT> BlockLineLamp;
            public List<BLOCK_BUTTONGROUP_STRUCT> BlockButtonGroup;
            public List<BLOCK_BUTTON_STRUCT> BlockButton;
            public BLOCK_STRUCT BlockSize;


            /// <summary>
            /// Gives every list an empty instance; default(DEVICES) or new DEVICES() would leave
            /// all six lists null, and only BlockSize would get a usable default.
            /// </summary>
            public DEVICES(int i)
            {
                BlockSize = new BLOCK_STRUCT();
                BlockLamp = new List<BLOCK_LAMP_STRUCT>();
                BlockButtonGroup = new List<BLOCK_BUTTONGROUP_STRUCT>();
                BlockButton = new List<BLOCK_BUTTON_STRUCT>();
                BlockFan = new List<BLOCK_FAN_STRUCT>();
                BlockCurtain = new List<BLOCK_CURTAIN_STRUCT>();
                BlockLineLamp = new List<BLOCK_LINE_LAMP_STRUCT>();
            }
        }
        #endregion

        #region 选择设备结构体
        public enum SelectedDeviceStype//设备区域选择的装置类型
        {//（当前选择的装置）
            none = -1,//全部显示
            lamp = 0,//选择区域DXF灯集
            lineLamp = 1,//选择DXF线灯
            curtain = 2,//选择DXF窗帘
            fan = 3,//选择DXF风机盘管
            button = 4,//选择DXF按键（编辑器专用）
            group = 5//选择DXF按键组（编辑器专用）
        }
        /// <summary>
        /// This initializer runs only on normal construction; an object produced by the JSON reader
        /// starts at 0 (lamp) until initAreaDeviceDXFJSON sets it back to none.
        /// </summary>
        public SelectedDeviceStype selectedDevice = SelectedDeviceStype.none;//当前选择的装置
        public int selectedDeviceAddress = -1; //DXF地址（选择指定地址设备）
        //保持DXF读取数据：
        public BLOCK_LAMP_STRUCT SHOWLAMPATTRIBUTES_selectLamp;
        public BLOCK_LINE_LAMP_STRUCT SHOWLAMPATTRIBUTES_selectLineLamp;
        public BLOCK_CURTAIN_STRUCT SHOWLAMPATTRIBUTES_selectCurtain;
        public BLOCK_FAN_STRUCT SHOWLAMPATTRIBUTES_selectFan;
        //保存谁被选择
        public BLOCK_LAMP_STRUCT selectLamp;//已选择灯编号
        public BLOCK_LINE_LAMP_STRUCT selectLineLamp;//已选择线灯编号
        public BLOCK_CURTAIN_STRUCT selectCurtain;//已选择窗帘编号
        public BLOCK_FAN_STRUCT selectFan;//已选择风机编号
        /// <summary>
        /// Button group of the current selection; a freshly reset value has a null button list.
        /// </summary>
        public BLOCK_BUTTONGROUP_STRUCT selectButtonGroup;//已选择按键/按键组编号
        #endregion

        #region 按键结构体
        public enum ButtonState//按键指向类型枚举
        {
            NONE = -1,//无跳转
            SYS = 0,//系统跳转
            CAD = 1,//CAD界面跳转
            SYSCAD = 2,//系统和CAD界面同时跳转
        }
        public enum ButtonType//按键形状枚举
        {
            Circle = -1,//圆形
            Rect = 0,//矩形
        }
        public struct BLOCK_BUTTONGROUP_STRUCT
        {//按键组结构体
            public int index;//编号
            public string name;//名字
            public string add;//系统界面跳转（编号）
            public List<BLOCK_BUTTON_STRUCT> button;//按键列表
            public Point CADlocation;//CAD界面跳转坐标
            public ButtonState state;//按键类型
        }

        public struct BLOCK_BUTTON_STRUCT
        {//区域装置按键结构体
            public int index;//编号
            public string name;//名字
            public string add;//系统界面跳转（编号）
            public ButtonType buttonType;//按键形状类型CircleRect
            public Point CADLocation;//CAD界面跳转坐标
            public Point GroupLocation;//按键组相对坐标
            public ButtonState state;//按键状态类型
        }
        #endregion

        #region 方法
        //构造函数
        public AreaDeviceDXF()
        {
            // Construction path only; deserialized copies do not pass through here.
            initAreaDeviceDXF();
        }

        //初始化结构体
        private void initAreaDeviceDXF(){
            // Devices is created only on this path, so a constructed object always has empty lists
            // rather than null ones.
            Devices = new DEVICES(0);
            loadDXF = new LoadDXF();//实例化DXF读取类

            //保持DXF读取数据：
            SHOWLAMPATTRIBUTES_selectLamp = new BLOCK_LAMP_STRUCT();
            SHOWLAMPATTRIBUTES_selectLineLamp = new BLOCK_LINE_LAMP_STRUCT();
            SHOWLAMPATTRIBUTES_selectCurtain = new BLOCK_CURTAIN_STRUCT();
            SHOWLAMPATTRIBUTES_selectFan = new BLOCK_FAN_STRUCT();
            //保存谁被选择
            selectLamp = new BLOCK_LAMP_STRUCT();//已选择灯编号
            selectLineLamp = new BLOCK_LINE_LAMP_STRUCT();//已选择线灯编号
            selectCurtain = new BLOCK_CURTAIN_STRUCT();//已选择窗帘编号
            selectFan = new BLOCK_FAN_STRUCT();//已选择风机编号
            selectButtonGroup = new BLOCK_BUTTONGROUP_STRUCT();//已选择按键/按键组编号

            selectedDevice = SelectedDeviceStype.none;//当前选择的装置
            selectedDeviceAddress = -1; //DXF地址（选择指定地址设备）
        }
        //设备区域结构体重新初始化
        public void initAreaDeviceDXFJSON()
        {
            // Resets everything initAreaDeviceDXF does except Devices, so data read back from JSON
            // survives while the unserialized reader and selection fields are rebuilt.
            loadDXF = new LoadDXF();//实例化DXF读取类

            //保持DXF读取数据：
            SHOWLAMPATTRIBUTES_selectLamp = new BLOCK_LAMP_STRUCT();
            SHOWLAMPATTRIBUTES_selectLineLamp = new BLOCK_LINE_LAMP_STRUCT();
            SHOWLAMPATTRIBUTES_selectCurtain = new BLOCK_CURTAIN_STRUCT();
            SHOWLAMPATTRIBUTES_selectFan = new BLOCK_FAN_STRUCT();
            //保存谁被选择
            selectLamp = new BLOCK_LAMP_STRUCT();//已选择灯编号
            selectLineLamp = new BLOCK_LINE_LAMP_STRUCT();//已选择线灯编号
            selectCurtain = new BLOCK_CURTAIN_STRUCT();//已选择窗帘编号
            selectFan = new BLOCK_FAN_STRUCT();//已选择风机编号
            selectButtonGroup = new BLOCK_BUTTONGROUP_STRUCT();//已选择按键/按键组编号

            // Needed after deserialization, where the enum field would otherwise hold 0 (lamp)
            // instead of none.
            selectedDevice = SelectedDeviceStype.none;//当前选择的装置
            // Without this a copied object would hold address 0 instead of the -1 that means no
            // specific device.
            selectedDeviceAddress = -1; //DXF地址（选择指定地址设备）
        }

        //复制结构体
        public AreaDeviceDXF CopyLoadDXF(AreaDeviceDXF lcdDataAreaDeviceDXF)
        {            
                // Deep copy via JSON: because the type is a data contract with Devices as its only
                // data member, everything else on the source is dropped from the copy.
                DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(AreaDeviceDXF));
                MemoryStream ms = new MemoryStream();
                json.WriteObject(ms, lcdDataAreaDeviceDXF);
                // Rewinds the stream written just above; without it ReadObject would start at the
                // end and find no data.
                ms.Position = 0;
                // The data contract reader does not run the class constructor, so the result has a
                // null loadDXF and default selection fields at this point.
                AreaDeviceDXF Area = (AreaDeviceDXF)(json.ReadObject(ms));
                ms.Close();
                // Restores the reader and selection state on the copy; calling LoadDeviceFormDXF
                // on the copy before this line would dereference a null loadDXF.
                Area.initAreaDeviceDXFJSON();
                return Area;

        }

        //是否成功读取装置
        public bool LoadDeviceFormDXF(string filePath)
        {
                // When the reader reports failure, Devices is left exactly as it was and false is
                // returned.
                if (loadDXF.LoadDeviceFormDXF(filePath))
                {
                    // Devices is a struct field, so these assignments update this object's field
                    // in place; the lists are assigned, not copied, so Devices refers to the same
                    // list objects that loadDXF.DeviceDXF returned.
                    Devices.BlockButton = loadDXF.DeviceDXF.BlockButton;
                    Devices.BlockButtonGroup = loadDXF.DeviceDXF.BlockButtonGroup;
                    Devices.BlockCurtain = loadDXF.DeviceDXF.BlockCurtain;
                    Devices.BlockFan = loadDXF.DeviceDXF.BlockFan;
                    Devices.BlockLamp = loadDXF.DeviceDXF.BlockLamp;
                    Devices.BlockLineLamp = loadDXF.DeviceDXF.BlockLineLamp;
                    // BlockSize is a struct and is copied by value, unlike the lists above.
                    Devices.BlockSize = loadDXF.DeviceDXF.BlockSize;
                    return true;
            }
                return false;
        }

        /// <summary>
        /// The only serialized member. Because DEVICES is a struct, code that reads Devices into a
        /// local and edits that local changes only the copy, while adding to one of its lists still
        /// reaches the shared list.
        /// </summary>
        [DataMember]//属性内序列化元素声明
        public DEVICES Devices;//实例化结构体（访问方式：AreaDeviceDXF AreaDeviceDXF = new AreaDeviceDXF();）
        #endregion

    }
}
