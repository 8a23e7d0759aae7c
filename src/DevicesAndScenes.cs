/*
 * Keeps an editor's list of devices and list of scenes, plus the string tables that translate each
 * classification enum (device type, address type, scene adjustable type, scene type) between a
 * JSON name, a Chinese label and an English label. Only the two lists are data members, so
 * DataContractJsonSerializer writes just them; CopyDevicesAndScene uses a write-then-read round
 * trip to make an independent copy. The list-editing methods keep every item's index field equal
 * to its position in its list, renumbering after inserts, deletes and moves. Because DEVICE and
 * SCENE are structs, each renumbered item is read out as a copy, changed and written back into the
 * list. GetbyteArr rescales icon image bytes to 50 pixels high over a solid background color.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Management;

namespace LCD7Editor
{
    #region ALL DEVICES

    /// <summary>
    /// Only the members marked DataMember (deviceList and sceneList) take part in JSON
    /// serialization; the constants, the static tables and dataTables are never written or read.
    /// </summary>
    [DataContract]
    public class DevicesAndScenes
    {

        #region JSONNAME

        #region DEVICES

        #region DEVICE TYPE

        //device type add here
        //NONE
        private const String NONE_JSON_1 = "";
        /// <summary>
        /// Each enum value has three strings: a JSON name used by the Enum2JSON and JSON2Enum
        /// tables, and two UI labels. The Chinese and English labels of a group all become keys of
        /// one UI2Enum dictionary, so every label in a group must differ from every other one, this
        /// NONE pair included, or building that dictionary throws.
        /// </summary>
        private const String NONE_UI_1_Chinese = "";
        private const String NONE_UI_1_English = "  ";
        //DEVICE_NAME
        private const String AirConditioning_JSON = "air conditioning";
        private const String AirConditioning_UI_Chinese = "空调";
        private const String AirConditioning_UI_English = "air conditioner";

        private const String Curtain_JSON = "curtain";
        private const String Curtain_UI_Chinese = "窗帘";
        private const String Curtain_UI_English = "curtain";

        /// <summary>
        /// The JSON text need not match the enum member name; conversion goes only through the
        /// tables below, so changing a _JSON string changes which stored text maps to Light.
        /// </summary>
        private const String Light_JSON = "Switch gear";
        private const String Light_UI_Chinese = "开关设备";
        private const String Light_UI_English = "A.C. Switch";

        private const String AdjustableLight_JSON = "adjustable light";
        private const String AdjustableLight_UI_Chinese = "可调亮度灯具";
        private const String AdjustableLight_UI_English = "Adjustable brightness lamp";

        private const String AdjustableTemperatureColorAndLight_JSON = "adjustable Temperature Color light";
        private const String AdjustableTemperatureColorAndLight_UI_Chinese = "可调色温灯具";
        private const String AdjustableTemperatureColorAndLight_UI_English = "Adjustable CCT lamp";

        /// <summary>
        /// Members take implicit numbers from declaration order (NONE 0, Curtain 1, AirConditioning
        /// 2, and so on), an order that differs from the constants above; inserting a member in the
        /// middle shifts the numbers of all later ones. A new member needs an entry in each of the
        /// five device tables below, since an indexer lookup of a missing key throws
        /// KeyNotFoundException.
        /// </summary>
        public enum DEVICE_TYPE
        {
            //NONE
            NONE,

            //DEVICE_NAME
            Curtain,
            AirConditioning,
            Light,
            AdjustableLight,
            AdjustableTemperatureColorAndLight
        }

        #endregion

        #region DEVICE ADDRESS TYPE

        //device type add here
        //NONE
        private const String NONE_JSON_3 = "";
        private const String NONE_UI_3_Chinese = "";
        private const String NONE_UI_3_English = "  ";
        //DEVICE_NAME
        private const String ADDRESS_JSON = "Address";
        private const String ADDRESS_UI_Chinese = "独立地址";
        private const String ADDRESS_UI_English = "Independent";

        private const String ALL_JSON = "All";
        private const String ALL_UI_Chinese = "广播地址";
        private const String ALL_UI_English = "Broadcast";

        private const String GROUP_JSON = "Group";
        private const String GROUP_UI_Chinese = "组地址";
        private const String GROUP_UI_English = "Group";

        /// <summary>
        /// Pairs with TargetTypeIncludeTargetIndex, which lists the index options offered for each
        /// member; the member numbers again follow declaration order, not the order of the
        /// constants.
        /// </summary>
        public enum TARGET_TYPE
        {
            //NONE
            NONE,

            ALL,
            GROUP,
            ADDRESS
        }

        #endregion

        #endregion

        #region SCENES

        #region SCENE TYPE

        //NONE
        private const String NONE_JSON_Scene = "";
        private const String NONE_UI_Scene_Chinese = "不可调节";
        private const String NONE_UI_Scene_English = "unadjustable";
        //SCENE_NAME
        private const String AdjustableScene_JSON = "adjustable scene";
        private const String AdjustableScene_UI_Chinese = "可调亮度";
        private const String AdjustableScene_UI_English = "adjustable brightness";

        private const String AdjustableTemperatureColorAndScene_JSON = "adjustable Temperature Color scene";
        /// <summary>
        /// One JSON name is the other with " Standard" appended; dictionary keys match whole
        /// strings exactly, so the two are never confused.
        /// </summary>
        private const String AdjustableTemperatureColorAndScene_Standard_JSON = "adjustable Temperature Color scene Standard";
        private const String AdjustableTemperatureColorAndScene_UI_Chinese = "可调色温(TALNOLIX)";
        private const String AdjustableTemperatureColorAndScene_UI_English = "adjustable CCT (TALNOLIX)";
        private const String AdjustableTemperatureColorAndScene_Standard_UI_Chinese = "可调色温(标准)";
        private const String AdjustableTemperatureColorAndScene_Standard_UI_English = "adjustable CCT (Standard)";

        /// <summary>
        /// A SCENE carries one value of this enum and, separately, one value of SCENE_TYPE; the two
        /// are converted through their own tables.
        /// </summary>
        public enum SCENE_Adjustable_TYPE
        {
            //NONE
            NONE,

            //SCENE_NAME
            AdjustableScene,
            AdjustableTemperatureColor,
            AdjustableTemperatureColor_Standard,
        }

        #endregion

        #region SCENE TYPE

        //NONE
        private const String NONE_JSON_SceneType = "";
        private const String NONE_UI_SceneType_Chinese = " ";
        private const String NONE_UI_SceneType_English = "";
        //SCENE_NAME
        private const String DALI_SceneType_JSON = "DALI Scene";
        private const String DALI_SceneType_UI_Chinese = "标准场景";
        private const String DALI_SceneType_UI_English = "Standard type";

        private const String Max_SceneType_JSON = "Max Scene";
        private const String Max_SceneType_UI_Chinese = "最大亮度";
        private const String Max_SceneType_UI_English = "Maximum brightness";

        private const String Min_SceneType_JSON = "Min Scene";
        private const String Min_SceneType_UI_Chinese = "最小亮度";
        private const String Min_SceneType_UI_English = "Minimum brightness";

        private const String Off_SceneType_JSON = "Off Scene";
        private const String Off_SceneType_UI_Chinese = "关闭";
        private const String Off_SceneType_UI_English = "OFF";

        private const String Level_SceneType_JSON = "Level Scene";
        private const String Level_SceneType_UI_Chinese = "进入指定亮度";
        private const String Level_SceneType_UI_English = "Enter the specified brightness";

        /// <summary>
        /// Stored in SCENE.sceneType independently of sceneAdjustableType; as with the other enums,
        /// new members need entries in all five sceneType tables.
        /// </summary>
        public enum SCENE_TYPE
        {
            //NONE
            NONE,

            //SCENE_NAME
            DALIScene,
            Max,
            Min,
            Off,
            Level
        }

        #endregion


        #region GATEWAY


        public enum GATEWAY_TYPE
         {
            NONE,
            SSID,
            LOCATION
        }



        #endregion

        #endregion

        //LIST
        //List<DEVICE>
        [DataMember]
        public List<DEVICE> deviceList;
        //List<SCENE>
        [DataMember]
        public List<SCENE> sceneList;

        #endregion

        #region INIT TABLENAME TABLECOLUMNS

        /// <summary>
        /// Fixed table and column names; the HeadText fields further down start from these same
        /// strings.
        /// </summary>
        public const String DeviceTableName = "Devices";
        public const String SceneTableName = "Scenes";

        public const String TableIndexColumnName = "序号";
        public const String TableNameColumnName = "外文名";
        public const String TableNameSIMColumnName = "简体中文名";
        public const String TableNameTRAColumnName = "繁体中文名";
        public const String TableDeviceTypeColumnName = "设备类型";
        public const String TableIconColumnName = "图标";
        public const String TableIconColorColumnName = "图标底色";
        public const String TableGateWayColumnName = "网关";

        public const String TableTargetTypeColumnName = "地址类型";
        public const String TableTargetIndexColumnName = "地址";

        public const String TableSceneTypeValueColumnName = "场景号";
        public const String TableSceneAdjustableTypeColumnName = "场景可调节类型";
        public const String TableSceneTypeColumnName = "场景类型";
        

        /// <summary>
        /// Each enum has five tables: Enum2JSON and JSON2Enum convert to and from stored text,
        /// UI2Enum turns a label in either language back into the enum, and Enum2UIChinese and
        /// Enum2UIEnglish give the label for one language. Each Enum2X table and its reverse must
        /// stay exact inverses, or a value converted one way will not come back.
        /// </summary>
        public static Dictionary<DEVICE_TYPE, String> deviceTypeName_Enum2JSON = new Dictionary<DEVICE_TYPE, String>()
        {
                   { DEVICE_TYPE.NONE, NONE_JSON_1 },
                   { DEVICE_TYPE.AirConditioning, AirConditioning_JSON },
                   { DEVICE_TYPE.Curtain, Curtain_JSON },
                   { DEVICE_TYPE.Light, Light_JSON },
                   { DEVICE_TYPE.AdjustableLight, AdjustableLight_JSON },
                   { DEVICE_TYPE.AdjustableTemperatureColorAndLight, AdjustableTemperatureColorAndLight_JSON }
        };
        public static Dictionary<String, DEVICE_TYPE> deviceTypeName_JSON2Enum = new Dictionary<String, DEVICE_TYPE>()
        {
                   { NONE_JSON_1, DEVICE_TYPE.NONE },
                   { AirConditioning_JSON, DEVICE_TYPE.AirConditioning },
                   { Curtain_JSON, DEVICE_TYPE.Curtain },
                   { Light_JSON, DEVICE_TYPE.Light },
                   { AdjustableLight_JSON, DEVICE_TYPE.AdjustableLight },
                   { AdjustableTemperatureColorAndLight_JSON, DEVICE_TYPE.AdjustableTemperatureColorAndLight }
        };
        /// <summary>
        /// Both languages share one dictionary so a label maps back to its enum whichever language
        /// is on screen. The collection initializer calls Add, so a repeated key throws while the
        /// class's static fields are set up, and every later use of the class then fails with
        /// TypeInitializationException.
        /// </summary>
        public static Dictionary<String, DEVICE_TYPE> deviceTypeName_UI2Enum = new Dictionary<String, DEVICE_TYPE>()
        {
                   { NONE_UI_1_Chinese, DEVICE_TYPE.NONE },
                   { AirConditioning_UI_Chinese, DEVICE_TYPE.AirConditioning },
                   { Curtain_UI_Chinese, DEVICE_TYPE.Curtain },
                   { Light_UI_Chinese, DEVICE_TYPE.Light },
                   { AdjustableLight_UI_Chinese, DEVICE_TYPE.AdjustableLight },
                   { AdjustableTemperatureColorAndLight_UI_Chinese, DEVICE_TYPE.AdjustableTemperatureColorAndLight },
                   { NONE_UI_1_English, DEVICE_TYPE.NONE },
                   { AirConditioning_UI_English, DEVICE_TYPE.AirConditioning },
                   { Curtain_UI_English, DEVICE_TYPE.Curtain },
                   { Light_UI_English, DEVICE_TYPE.Light },
                   { AdjustableLight_UI_English, DEVICE_TYPE.AdjustableLight },
                   { AdjustableTemperatureColorAndLight_UI_English, DEVICE_TYPE.AdjustableTemperatureColorAndLight }
        };
        public static Dictionary<DEVICE_TYPE, String> deviceTypeName_Enum2UIChinese = new Dictionary<DEVICE_TYPE, String>()
        {
                   { DEVICE_TYPE.NONE, NONE_UI_1_Chinese },
                   { DEVICE_TYPE.AirConditioning, AirConditioning_UI_Chinese },
                   { DEVICE_TYPE.Curtain, Curtain_UI_Chinese },
                   { DEVICE_TYPE.Light, Light_UI_Chinese },
                   { DEVICE_TYPE.AdjustableLight, AdjustableLight_UI_Chinese },
                   { DEVICE_TYPE.AdjustableTemperatureColorAndLight, AdjustableTemperatureColorAndLight_UI_Chinese }
        };
        public static Dictionary<DEVICE_TYPE, String> deviceTypeName_Enum2UIEnglish = new Dictionary<DEVICE_TYPE, String>()
        {
                   { DEVICE_TYPE.NONE, NONE_UI_1_English },
                   { DEVICE_TYPE.AirConditioning, AirConditioning_UI_English },
                   { DEVICE_TYPE.Curtain, Curtain_UI_English },
                   { DEVICE_TYPE.Light, Light_UI_English },
                   { DEVICE_TYPE.AdjustableLight, AdjustableLight_UI_English },
                   { DEVICE_TYPE.AdjustableTemperatureColorAndLight, AdjustableTemperatureColorAndLight_UI_English }
        };

        /// <summary>
        /// Same five-table scheme for address types; the order of entries inside an initializer has
        /// no effect on lookups.
        /// </summary>
        public static Dictionary<TARGET_TYPE, String> TargetTypeName_Enum2JSON = new Dictionary<TARGET_TYPE, String>()
        {
                   { TARGET_TYPE.NONE, NONE_JSON_3 },
                   { TARGET_TYPE.ADDRESS, ADDRESS_JSON },
                   { TARGET_TYPE.ALL, ALL_JSON },
                   { TARGET_TYPE.GROUP, GROUP_JSON }
        };
        public static Dictionary<String, TARGET_TYPE> TargetTypeName_JSON2Enum = new Dictionary<String, TARGET_TYPE>()
        {
                   { NONE_JSON_3, TARGET_TYPE.NONE },
                   { ADDRESS_JSON, TARGET_TYPE.ADDRESS },
                   { ALL_JSON, TARGET_TYPE.ALL },
                   { GROUP_JSON, TARGET_TYPE.GROUP }
        };
        public static Dictionary<String, TARGET_TYPE> TargetTypeName_UI2Enum = new Dictionary<String, TARGET_TYPE>()
        {
                   { NONE_UI_3_Chinese, TARGET_TYPE.NONE },
                   { ADDRESS_UI_Chinese, TARGET_TYPE.ADDRESS },
                   { ALL_UI_Chinese, TARGET_TYPE.ALL },
                   { GROUP_UI_Chinese, TARGET_TYPE.GROUP },
                   { NONE_UI_3_English, TARGET_TYPE.NONE },
                   { ADDRESS_UI_English, TARGET_TYPE.ADDRESS },
                   { ALL_UI_English, TARGET_TYPE.ALL },
                   { GROUP_UI_English, TARGET_TYPE.GROUP }
        };
        public static Dictionary<TARGET_TYPE, String> TargetTypeName_Enum2UIChinese = new Dictionary<TARGET_TYPE, String>()
        {
                   { TARGET_TYPE.NONE, NONE_UI_3_Chinese },
                   { TARGET_TYPE.ADDRESS, ADDRESS_UI_Chinese },
                   { TARGET_TYPE.ALL, ALL_UI_Chinese },
                   { TARGET_TYPE.GROUP, GROUP_UI_Chinese }
        };
        public static Dictionary<TARGET_TYPE, String> TargetTypeName_Enum2UIEnglish = new Dictionary<TARGET_TYPE, String>()
        {
                   { TARGET_TYPE.NONE, NONE_UI_3_English },
                   { TARGET_TYPE.ADDRESS, ADDRESS_UI_English },
                   { TARGET_TYPE.ALL, ALL_UI_English },
                   { TARGET_TYPE.GROUP, GROUP_UI_English }
        };

        /// <summary>
        /// Same scheme for scene adjustable types, with separate JSON names for the two CCT
        /// variants so both survive a round trip.
        /// </summary>
        public static Dictionary<SCENE_Adjustable_TYPE, String> sceneAdjustableTypeName_Enum2JSON = new Dictionary<SCENE_Adjustable_TYPE, String>()
        {
                   { SCENE_Adjustable_TYPE.NONE, NONE_JSON_Scene },
                   { SCENE_Adjustable_TYPE.AdjustableScene, AdjustableScene_JSON },
                   { SCENE_Adjustable_TYPE.AdjustableTemperatureColor, AdjustableTemperatureColorAndScene_JSON },
                   { SCENE_Adjustable_TYPE.AdjustableTemperatureColor_Standard, AdjustableTemperatureColorAndScene_Standard_JSON }
        };
        public static Dictionary<String, SCENE_Adjustable_TYPE> sceneAdjustableTypeName_JSON2Enum = new Dictionary<String, SCENE_Adjustable_TYPE>()
        {
                   { NONE_JSON_Scene, SCENE_Adjustable_TYPE.NONE },
                   { AdjustableScene_JSON, SCENE_Adjustable_TYPE.AdjustableScene },
                   { AdjustableTemperatureColorAndScene_JSON, SCENE_Adjustable_TYPE.AdjustableTemperatureColor },
                   { AdjustableTemperatureColorAndScene_Standard_JSON, SCENE_Adjustable_TYPE.AdjustableTemperatureColor_Standard }
        };
        public static Dictionary<String, SCENE_Adjustable_TYPE> sceneAdjustableTypeName_UI2Enum = new Dictionary<String, SCENE_Adjustable_TYPE>()
        {
                   { NONE_UI_Scene_Chinese, SCENE_Adjustable_TYPE.NONE },
                   { AdjustableScene_UI_Chinese, SCENE_Adjustable_TYPE.AdjustableScene },
                   { AdjustableTemperatureColorAndScene_UI_Chinese, SCENE_Adjustable_TYPE.AdjustableTemperatureColor },
                   { AdjustableTemperatureColorAndScene_Standard_UI_Chinese, SCENE_Adjustable_TYPE.AdjustableTemperatureColor_Standard },
                   { NONE_UI_Scene_English, SCENE_Adjustable_TYPE.NONE },
                   { AdjustableScene_UI_English, SCENE_Adjustable_TYPE.AdjustableScene },
                   { AdjustableTemperatureColorAndScene_UI_English, SCENE_Adjustable_TYPE.AdjustableTemperatureColor },
                   { AdjustableTemperatureColorAndScene_Standard_UI_English, SCENE_Adjustable_TYPE.AdjustableTemperatureColor_Standard }
        };
        public static Dictionary<SCENE_Adjustable_TYPE, String> sceneAdjustableTypeName_Enum2UIChinese = new Dictionary<SCENE_Adjustable_TYPE, String>()
        {
                   { SCENE_Adjustable_TYPE.NONE, NONE_UI_Scene_Chinese },
                   { SCENE_Adjustable_TYPE.AdjustableScene, AdjustableScene_UI_Chinese },
                   { SCENE_Adjustable_TYPE.AdjustableTemperatureColor, AdjustableTemperatureColorAndScene_UI_Chinese },
                   { SCENE_Adjustable_TYPE.AdjustableTemperatureColor_Standard, AdjustableTemperatureColorAndScene_Standard_UI_Chinese }
        };
        public static Dictionary<SCENE_Adjustable_TYPE, String> sceneAdjustableTypeName_Enum2UIEnglish = new Dictionary<SCENE_Adjustable_TYPE, String>()
        {
                   { SCENE_Adjustable_TYPE.NONE, NONE_UI_Scene_English },
                   { SCENE_Adjustable_TYPE.AdjustableScene, AdjustableScene_UI_English },
                   { SCENE_Adjustable_TYPE.AdjustableTemperatureColor, AdjustableTemperatureColorAndScene_UI_English },
                   { SCENE_Adjustable_TYPE.AdjustableTemperatureColor_Standard, AdjustableTemperatureColorAndScene_Standard_UI_English }
        };

        /// <summary>
        /// Same scheme for SCENE_TYPE; the Chinese and English NONE labels must stay distinct from
        /// each other for the UI2Enum table below to build.
        /// </summary>
        public static Dictionary<SCENE_TYPE, String> sceneTypeName_Enum2JSON = new Dictionary<SCENE_TYPE, String>()
        {
                   { SCENE_TYPE.NONE, NONE_JSON_SceneType },
                   { SCENE_TYPE.DALIScene, DALI_SceneType_JSON },
                   { SCENE_TYPE.Max, Max_SceneType_JSON },
                   { SCENE_TYPE.Min, Min_SceneType_JSON },
                   { SCENE_TYPE.Off, Off_SceneType_JSON },
                   { SCENE_TYPE.Level, Level_SceneType_JSON }
        };
        public static Dictionary<String, SCENE_TYPE> sceneTypeName_JSON2Enum = new Dictionary<String, SCENE_TYPE>()
        {
                   { NONE_JSON_SceneType, SCENE_TYPE.NONE },
                   { DALI_SceneType_JSON, SCENE_TYPE.DALIScene },
                   { Max_SceneType_JSON, SCENE_TYPE.Max },
                   { Min_SceneType_JSON, SCENE_TYPE.Min },
                   { Off_SceneType_JSON, SCENE_TYPE.Off },
                   { Level_SceneType_JSON, SCENE_TYPE.Level }
        };
        public static Dictionary<String, SCENE_TYPE> sceneTypeName_UI2Enum = new Dictionary<String, SCENE_TYPE>()
        {
                   { NONE_UI_SceneType_Chinese, SCENE_TYPE.NONE },
                   { DALI_SceneType_UI_Chinese, SCENE_TYPE.DALIScene },
                   { Max_SceneType_UI_Chinese, SCENE_TYPE.Max },
                   { Min_SceneType_UI_Chinese, SCENE_TYPE.Min },
                   { Off_SceneType_UI_Chinese, SCENE_TYPE.Off },
                   { Level_SceneType_UI_Chinese, SCENE_TYPE.Level },
                   { NONE_UI_SceneType_English, SCENE_TYPE.NONE },
                   { DALI_SceneType_UI_English, SCENE_TYPE.DALIScene },
                   { Max_SceneType_UI_English, SCENE_TYPE.Max },
                   { Min_SceneType_UI_English, SCENE_TYPE.Min },
                   { Off_SceneType_UI_English, SCENE_TYPE.Off },
                   { Level_SceneType_UI_English, SCENE_TYPE.Level }
        };
        public static Dictionary<SCENE_TYPE, String> sceneTypeName_Enum2UIChinese = new Dictionary<SCENE_TYPE, String>()
        {
                   { SCENE_TYPE.NONE, NONE_UI_SceneType_Chinese },
                   { SCENE_TYPE.DALIScene, DALI_SceneType_UI_Chinese },
                   { SCENE_TYPE.Max, Max_SceneType_UI_Chinese },
                   { SCENE_TYPE.Min, Min_SceneType_UI_Chinese },
                   { SCENE_TYPE.Off, Off_SceneType_UI_Chinese },
                   { SCENE_TYPE.Level, Level_SceneType_UI_Chinese }
        };
        public static Dictionary<SCENE_TYPE, String> sceneTypeName_Enum2UIEnglish = new Dictionary<SCENE_TYPE, String>()
        {
                   { SCENE_TYPE.NONE, NONE_UI_SceneType_English },
                   { SCENE_TYPE.DALIScene, DALI_SceneType_UI_English },
                   { SCENE_TYPE.Max, Max_SceneType_UI_English },
                   { SCENE_TYPE.Min, Min_SceneType_UI_English },
                   { SCENE_TYPE.Off, Off_SceneType_UI_English },
                   { SCENE_TYPE.Level, Level_SceneType_UI_English }
        };

        /// <summary>
        /// These start as copies of the const column names but, being ordinary static fields, can
        /// be reassigned at run time while the const names stay fixed; code that needs a stable
        /// column identity can rely on the const.
        /// </summary>
        public static String TableIndexColumnNameHeadText = TableIndexColumnName;
        public static String TableNameColumnNameHeadText = TableNameColumnName;
        public static String TableNameSIMColumnNameHeadText = TableNameSIMColumnName;
        public static String TableNameTRAColumnNameHeadText = TableNameTRAColumnName;
        public static String TableDeviceTypeColumnNameHeadText = TableDeviceTypeColumnName;
        public static String TableIconColumnNameHeadText = TableIconColumnName;
        public static String TableIconColorColumnNameHeadText = TableIconColorColumnName;
        public static String TableGateWayColumnNameHeadText = TableGateWayColumnName;

        public static String TableTargetTypeColumnNameHeadText = TableTargetTypeColumnName;
        public static String TableTargetIndexColumnNameHeadText = TableTargetIndexColumnName;

        public static String TableSceneTypeValueColumnNameHeadText = TableSceneTypeValueColumnName;
        public static String TableSceneAdjustableTypeColumnNameHeadText = TableSceneAdjustableTypeColumnName;
        public static String TableSceneTypeColumnNameHeadText = TableSceneTypeColumnName;


        /// <summary>
        /// Option lists of index strings for each target type. ADDRESS: Range(0,64) is joined to
        /// "0,1,...,63" and split back into 64 strings "0" to "63"; GROUP likewise gives 16 strings
        /// "0" to "15"; ALL offers the single entry ALL_JSON; NONE offers an empty array.
        /// </summary>
        public static Dictionary<TARGET_TYPE, String[]> TargetTypeIncludeTargetIndex = new Dictionary<TARGET_TYPE, String[]>()
        {
                   { TARGET_TYPE.NONE,new String[]{  } },
                   { TARGET_TYPE.ADDRESS, String.Join(",",Enumerable.Range(0,64)).Split(',') },
                   { TARGET_TYPE.ALL,new String[]{ ALL_JSON } },
                   { TARGET_TYPE.GROUP,String.Join(",",Enumerable.Range(0,16)).Split(',') }
        };

        #endregion


        #region INIT DeviceAndScene

        /// <summary>
        /// Not a DataMember, so serialization skips it and a copy from CopyDevicesAndScene has it
        /// null; nothing in this class assigns it.
        /// </summary>
        public DataSet dataTables;

        /// <summary>
        /// Runs only for objects built with new; DataContract deserialization does not call
        /// constructors, so deserialized objects go through initDevicesAndSceneJSON instead.
        /// </summary>
        public DevicesAndScenes()
        {
            initDevicesAndScene();
        }

        private void initDevicesAndScene()
        {

            deviceList = new List<DevicesAndScenes.DEVICE>();
            sceneList = new List<DevicesAndScenes.SCENE>();

        }

        /// <summary>
        /// Creates only the lists that are null and leaves existing lists and their items
        /// untouched; needed after deserialization, where a missing or null list member leaves its
        /// field null and every list method below would throw NullReferenceException.
        /// </summary>
        public void initDevicesAndSceneJSON()
        {
            if (this.deviceList == null)
            {
                this.deviceList = new List<DevicesAndScenes.DEVICE>();
            }
            if (this.sceneList == null)
            {
                this.sceneList = new List<DevicesAndScenes.SCENE>();
            }
        }

        /// <summary>
        /// Deep copy by JSON round trip of the argument: the result gets new lists and new byte and
        /// int arrays, so edits to it never reach the original. Only what the serializer writes
        /// survives, so dataTables is not carried over.
        /// </summary>
        public DevicesAndScenes CopyDevicesAndScene(DevicesAndScenes lcdDataDevicesAndScene)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(DevicesAndScenes));
            MemoryStream stream = new MemoryStream();
            serializer.WriteObject(stream, lcdDataDevicesAndScene);
            // WriteObject leaves the position at the end of the written data; rewinding lets
            // ReadObject read from the start instead of finding nothing.
            stream.Position = 0;
            DevicesAndScenes lcdNewData = (DevicesAndScenes)serializer.ReadObject(stream);
            stream.Close();
            // Guarantees both lists exist even when the written data held a null list.
            lcdNewData.initDevicesAndSceneJSON();
            return lcdNewData;
        }

        #endregion

        #region Modify List

        /// <summary>
        /// Appends without touching device.index; the other edit methods treat index as the list
        /// position, so they stay correct only when the appended item carries an index equal to the
        /// Count before the add.
        /// </summary>
        public void AddDevice(DevicesAndScenes.DEVICE device)
        {

            this.deviceList.Add(device);

        }

        public void AddScene(DevicesAndScenes.SCENE scene)
        {

            this.sceneList.Add(scene);

        }

        /// <summary>
        /// Inserts at index (0 to Count, else ArgumentOutOfRangeException) and renumbers every
        /// later item; the inserted item's own index is kept as passed. Example: items 0, 1, 2 and
        /// insert at 1: the former 1 and 2 now sit at 2 and 3 and get index 2 and 3.
        /// </summary>
        public void InsertDevice(int index, DevicesAndScenes.DEVICE device)
        {

            this.deviceList.Insert(index, device);
            for (int i = index + 1; i < this.deviceList.Count; i++)
            {
                DevicesAndScenes.DEVICE device_Renew = new DevicesAndScenes.DEVICE();
                // The list indexer returns a copy of the struct, so setting index on it alone
                // would not change the list; the RemoveAt and Insert at the same position write
                // the changed copy back in place.
                device_Renew = this.deviceList[i];
                device_Renew.index = i;
                this.deviceList.RemoveAt(i);
                this.deviceList.Insert(i, device_Renew);
            }


        }

        /// <summary>
        /// Scene version of InsertDevice, with the same bounds and the same renumbering of later
        /// items.
        /// </summary>
        public void InsertScene(int index, DevicesAndScenes.SCENE scene)
        {

            this.sceneList.Insert(index, scene);
            for (int i = index + 1; i < this.sceneList.Count; i++)
            {
                DevicesAndScenes.SCENE scene_Renew = new DevicesAndScenes.SCENE();
                scene_Renew = this.sceneList[i];
                scene_Renew.index = i;
                this.sceneList.RemoveAt(i);
                this.sceneList.Insert(i, scene_Renew);
            }


        }

        /// <summary>
        /// Removes by the struct's index field, not by matching contents, so an index that no
        /// longer matches its position deletes a different item. Renumbers from the freed slot on:
        /// deleting index 1 of four items moves the former 2 and 3 to 1 and 2 and sets their index
        /// to match.
        /// </summary>
        public void DeleteDevice(DevicesAndScenes.DEVICE device)
        {

            this.deviceList.RemoveAt(device.index);
            for (int i = device.index; i < this.deviceList.Count; i++)
            {
                DevicesAndScenes.DEVICE delvice_Renew = new DevicesAndScenes.DEVICE();
                delvice_Renew = this.deviceList[i];
                delvice_Renew.index = i;
                this.deviceList.RemoveAt(i);
                this.deviceList.Insert(i, delvice_Renew);
            }

        }

        /// <summary>
        /// Scene version of DeleteDevice; the position comes from scene.index in the same way.
        /// </summary>
        public void DeleteScene(DevicesAndScenes.SCENE scene)
        {

            this.sceneList.RemoveAt(scene.index);
            for (int i = scene.index; i < this.sceneList.Count; i++)
            {
                DevicesAndScenes.SCENE scene_Renew = new DevicesAndScenes.SCENE();
                scene_Renew = this.sceneList[i];
                scene_Renew.index = i;
                this.sceneList.RemoveAt(i);
                this.sceneList.Insert(i, scene_Renew);
            }

        }

        /// <summary>
        /// Replaces the item at device.index with the passed copy; Count and all other indices stay
        /// the same. RemoveAt throws ArgumentOutOfRangeException unless index is between 0 and
        /// Count minus 1.
        /// </summary>
        public void ChangeDevice(DevicesAndScenes.DEVICE device)
        {
            this.deviceList.RemoveAt(device.index);
            this.deviceList.Insert(device.index, device);
        }

        /// <summary>
        /// Scene version of ChangeDevice, with the same bounds rule.
        /// </summary>
        public void ChangeScene(DevicesAndScenes.SCENE scene)
        {
            this.sceneList.RemoveAt(scene.index);
            this.sceneList.Insert(scene.index, scene);
        }

        /// <summary>
        /// Moves one item and renumbers only the span between the two positions, since items
        /// outside it keep their places. Returns false without changing anything when either index
        /// is outside 0 to Count minus 1. Example: A0 B1 C2 D3, move 0 to 2: removal gives B C D,
        /// insert at 2 gives B C A D, the loop sets B0 C1 A2, and D keeps 3.
        /// </summary>
        public bool MoveDeviceItem(int sourceIndex, int destIndex)
        {

            int min = sourceIndex > destIndex ? destIndex : sourceIndex;
            int max = sourceIndex < destIndex ? destIndex : sourceIndex;

            if (min >= 0 && max < deviceList.Count)
            {
                DEVICE temp = this.deviceList[sourceIndex];

                this.deviceList.RemoveAt(sourceIndex);
                // After the removal the list is one shorter, but a destIndex below the old Count
                // is still a valid insert position, so the moved item ends up exactly at
                // destIndex.
                this.deviceList.Insert(destIndex, temp);

                for (int i = min; i < max + 1; i++)
                {
                    DevicesAndScenes.DEVICE device_Renew = new DevicesAndScenes.DEVICE();
                    device_Renew = this.deviceList[i];
                    device_Renew.index = i;
                    this.deviceList.RemoveAt(i);
                    this.deviceList.Insert(i, device_Renew);
                }

                return true;
            }


            return false;
        }

        /// <summary>
        /// Same steps as MoveDeviceItem on sceneList; with equal indices the item is taken out, put
        /// back in place, and only its own index is refreshed.
        /// </summary>
        public bool MoveSceneItem(int sourceIndex, int destIndex)
        {
            int min = sourceIndex > destIndex ? destIndex : sourceIndex;
            int max = sourceIndex < destIndex ? destIndex : sourceIndex;

            if (min >= 0 && max < sceneList.Count)
            {
                SCENE temp = this.sceneList[sourceIndex];

                this.sceneList.RemoveAt(sourceIndex);
                this.sceneList.Insert(destIndex, temp);

                for (int i = min; i < max + 1; i++)
                {
                    DevicesAndScenes.SCENE scene_Renew = new DevicesAndScenes.SCENE();
                    scene_Renew = this.sceneList[i];
                    scene_Renew.index = i;
                    this.sceneList.RemoveAt(i);
                    this.sceneList.Insert(i, scene_Renew);
                }

                return true;
            }

            return false;
        }
        #endregion

        #region Save BIN

        /// <summary>
        /// A value type: reading one from a list or assigning it copies its fields, but the
        /// iconStream and gateWay arrays are references that such copies share. Built with new
        /// DEVICE() instead of this constructor, its arrays and strings are null rather than empty.
        /// </summary>
        public struct DEVICE
        {

            /// <summary>
            /// Must equal the item's position in deviceList; DeleteDevice and ChangeDevice use it
            /// to find the item.
            /// </summary>
            public int index;
            public DEVICE_TYPE deviceType;
            public byte[] iconStream;
            public Form_IconColor.color_struct iconColor;
            public Form_IconEditor.Icon_Struct iconPath;
            public String deviceName;
            public String deviceNameSIM;
            public String deviceNameTRA;
            public int[] gateWay;
            public TARGET_TYPE targetType;
            /// <summary>
            /// A byte holds every number TargetTypeIncludeTargetIndex offers, the largest being 63.
            /// </summary>
            public byte targetIndex;

            /// <summary>
            /// Sets empty arrays and empty strings and TARGET_TYPE.NONE, so the fields can be read
            /// without null checks; index starts at 0 and list methods or callers set the real
            /// position.
            /// </summary>
            public DEVICE(DEVICE_TYPE deviceTypePar)
            {
                index = 0;
                deviceType = deviceTypePar;
                iconStream = new byte[0];
                iconColor = new Form_IconColor.color_struct();
                iconPath = new Form_IconEditor.Icon_Struct();
                deviceName = String.Empty;
                deviceNameSIM = String.Empty;
                deviceNameTRA = String.Empty;
                gateWay = new int[0];
                targetType = TARGET_TYPE.NONE;
                targetIndex = 0;
            }

        };

        /// <summary>
        /// Same value-type copy rules as DEVICE, including shared arrays between copies and null
        /// fields when built with new SCENE().
        /// </summary>
        public struct SCENE
        {

            /// <summary>
            /// Must equal the item's position in sceneList; DeleteScene and ChangeScene use it to
            /// find the item.
            /// </summary>
            public int index;
            public byte[] iconStream;
            public SCENE_Adjustable_TYPE sceneAdjustableType;
            public SCENE_TYPE sceneType;
            public Form_IconColor.color_struct iconColor;
            public Form_IconEditor.Icon_Struct iconPath;
            public String sceneName;
            public String sceneNameSIM;
            public String sceneNameTRA;
            public int[] gateWay;
            public TARGET_TYPE targetType;
            public byte targetIndex;
            public byte sceneTypeValue;

            /// <summary>
            /// Gives empty arrays and strings, NONE for all three enum fields and zero for every
            /// number, the same read-without-null-checks defaults as the DEVICE constructor.
            /// </summary>
            public SCENE(int i)
            {
                index = 0;
                iconStream = new byte[0];
                sceneAdjustableType = SCENE_Adjustable_TYPE.NONE;
                sceneType = SCENE_TYPE.NONE;
                iconColor = new Form_IconColor.color_struct();
                iconPath = new Form_IconEditor.Icon_Struct();
                sceneName = String.Empty;
                sceneNameSIM = String.Empty;
                sceneNameTRA = String.Empty;
                gateWay = new int[0];
                targetType = TARGET_TYPE.NONE;
                targetIndex = 0;
                sceneTypeValue = 0;
            }

        };
        /// <summary>
        /// Decodes icon bytes, rescales the image to 50 pixels high keeping its proportions,
        /// flattens it onto backColor, and encodes it again in the format it was read in.
        /// </summary>
        private byte[] GetbyteArr(byte[] iconStream, Color backColor)
        {

            MemoryStream stm = new MemoryStream(iconStream);
            Bitmap icon = new Bitmap(stm);
            // Read before resizing, because the resized copy is a new in-memory bitmap that does
            // not carry the source image's file format.
            System.Drawing.Imaging.ImageFormat format = icon.RawFormat;

            int iconSize = 50;

            // Width scales by 50/height with integer division: 120x80 becomes 75x50, 30x100
            // becomes 15x50; a source more than 50 times taller than wide gives width 0 and the
            // Bitmap constructor throws ArgumentException. The using disposes the decoded original
            // once the resized copy exists, and icon then refers to the copy.
            using (Bitmap original = icon)
                icon = new Bitmap(original, new Size(original.Width * iconSize / original.Height, iconSize));
            Bitmap templateBmp = new Bitmap(icon.Width, icon.Height);

            // Clearing to backColor before drawing means transparent or partly transparent pixels
            // of the icon end up blended with that color in the result.
            Graphics g = Graphics.FromImage(templateBmp);
            g.Clear(backColor);
            g.DrawImage(icon, 0, 0);
            g.Save();
            icon.Dispose();
            g.Dispose();

            MemoryStream backUpstm = new MemoryStream();
            // Encodes with the remembered format, so the returned bytes form a complete image file
            // rather than raw pixel data.
            templateBmp.Save(backUpstm, format);
            backUpstm.Position = 0;
            byte[] iconStreamData = backUpstm.ToArray();
            backUpstm.Close();
            templateBmp.Dispose();

            return iconStreamData;

        }

        #endregion

    }

    #endregion

}
