/*
 * Converts the editor's in-memory project (an LCDData) into a flat snapshot and writes it as a
 * JSON file for the LCD_7 model. The constructor walks every area in lcdData.treeArea and turns
 * each device and scene into a DEVICE or SCENE struct, replacing enum values with JSON name
 * strings. Alongside the areas it stores a header with the project description and one entry per
 * gateway. A device gets its DALI control-gear parameters from the project's daliECG and
 * ECG_Special arrays only if it is addressed directly and lists gateway key 0. Save2JSONLCD7 runs
 * after construction and serializes the three DataMember fields with DataContractJsonSerializer,
 * so the public field names of the nested structs become the JSON keys.
 */
using static LCD7Editor.DaliParameter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace LCD7Editor
{
    /// <summary>
    /// Only fields marked DataMember are written, so the JSON object has exactly the keys fileMes,
    /// data and gateway. The static currentVersion is not written directly and reaches the output
    /// only through fileMes.version.
    /// </summary>
    [DataContract]
    public class DevicesAndSceneFor7LCD
    {
        /// <summary>
        /// Every header built by the constructor points at this same array rather than a copy.
        /// Changing one of its elements therefore changes the version of every snapshot, including
        /// ones already built.
        /// </summary>
        public static byte[] currentVersion = new byte[] { 0x01, 0x02, 0x00 };

        /// <summary>
        /// Header of the written file. It has no DataContract attribute, so the serializer writes
        /// all of its public fields under their own names; renaming a field renames its JSON key.
        /// </summary>
        public struct FILE_MES
        {
            /// <summary>
            /// Set from currentVersion. As a byte[] it serializes as a JSON array of numbers.
            /// </summary>
            public byte[] version;

            /// <summary>
            /// The constructor always sets this to "write".
            /// </summary>
            public string cmd;

            public string model;

            public string sid;

            /// <summary>
            /// The constructor always sets this to 0, and sid to an empty string.
            /// </summary>
            public int token;

            /// <summary>
            /// Built from lcdData.mykeeyBusProject.daliPROJECT by the PROJECT_MES constructor.
            /// </summary>
            public PROJECT_MES projectMes;
        }

        /// <summary>
        /// Project description strings copied from a daliPROJECT_t. Like FILE_MES, its field names
        /// are the JSON keys.
        /// </summary>
        public struct PROJECT_MES
        {
            public string Address;

            public string Build;

            public string Builder;

            public string BuilderP;

            public string Configuration;

            public string Design;

            public string Designer;

            public string DesignerP;

            public string EndTime;

            public string File;

            public string Image;

            public string Leader;

            public string LeaderP;

            public string ProjectName;

            public string Record;

            public string StartTime;

            public string Summary;

            public string Time;

            /// <summary>
            /// Every field is assigned on both branches, which a struct constructor must do before
            /// it returns. None of the fields can end up null: a null, empty or whitespace-only
            /// source value is stored as an empty string.
            /// </summary>
            public PROJECT_MES(daliPROJECT_t daliPROJECT)
            {
                // The same test repeats for every field. For example, an ADDRESS of "  " becomes
                // "", while " Room 1" is kept exactly as given, surrounding spaces included.
                if (!string.IsNullOrWhiteSpace(daliPROJECT.ADDRESS))
                {
                    Address = daliPROJECT.ADDRESS;
                }
                else
                {
                    Address = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.BUILD))
                {
                    Build = daliPROJECT.BUILD;
                }
                else
                {
                    Build = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.BUILDER))
                {
                    Builder = daliPROJECT.BUILDER;
                }
                else
                {
                    Builder = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.BUILDER_P))
                {
                    BuilderP = daliPROJECT.BUILDER_P;
                }
                else
                {
                    BuilderP = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.CONFIGURATION))
                {
                    Configuration = daliPROJECT.CONFIGURATION;
                }
                else
                {
                    Configuration = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.DESIGN))
                {
                    Design = daliPROJECT.DESIGN;
                }
                else
                {
                    Design = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.DESIGNER))
                {
                    Designer = daliPROJECT.DESIGNER;
                }
                else
                {
                    Designer = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.DESIGNER_P))
                {
                    DesignerP = daliPROJECT.DESIGNER_P;
                }
                else
                {
                    DesignerP = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.END_TIME))
                {
                    EndTime = daliPROJECT.END_TIME;
                }
                else
                {
                    EndTime = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.FILE))
                {
                    File = daliPROJECT.FILE;
                }
                else
                {
                    File = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.IMAGE))
                {
                    Image = daliPROJECT.IMAGE;
                }
                else
                {
                    Image = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.LEADER))
                {
                    Leader = daliPROJECT.LEADER;
                }
                else
                {
                    Leader = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.LEADER_P))
                {
                    LeaderP = daliPROJECT.LEADER_P;
                }
                else
                {
                    LeaderP = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.PROJECT_NAME))
                {
                    ProjectName = daliPROJECT.PROJECT_NAME;
                }
                else
                {
                    ProjectName = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.RECORD))
                {
                    Record = daliPROJECT.RECORD;
                }
                else
                {
                    Record = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.START_TIME))
                {
                    StartTime = daliPROJECT.START_TIME;
                }
                else
                {
                    StartTime = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.SUMMARY))
                {
                    Summary = daliPROJECT.SUMMARY;
                }
                else
                {
                    Summary = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(daliPROJECT.TIME))
                {
                    Time = daliPROJECT.TIME;
                }
                else
                {
                    Time = string.Empty;
                }
            }
        }

        /// <summary>
        /// Header written first in the JSON object; it is filled in at the top of the constructor.
        /// </summary>
        [DataMember]
        public FILE_MES fileMes;

        /// <summary>
        /// One DATA entry per area, in the order the keys of lcdData.treeArea are enumerated.
        /// </summary>
        [DataMember]
        public List<DATA> data;

        /// <summary>
        /// One entry per value in lcdData.gateway, in that dictionary's enumeration order.
        /// </summary>
        [DataMember]
        public List<GATEWAY_MESSAGE> gateway;

        /// <summary>
        /// One area of the tree with all of its devices and scenes. Each DEVICE and SCENE inside it
        /// also carries the same area index in its own areaIndex field.
        /// </summary>
        public struct DATA
        {
            /// <summary>
            /// Copied from the area's own index, not from its position in the data list.
            /// </summary>
            public int index;

            public string text;

            public string textSIM;

            public string textTRA;

            /// <summary>
            /// Filled by the constructor with one DEVICE per entry of the area's deviceList, kept
            /// in list order.
            /// </summary>
            public List<DEVICE> devices;

            /// <summary>
            /// Filled with one SCENE per entry of the area's sceneList, kept in list order.
            /// </summary>
            public List<SCENE> scenes;
        }

        /// <summary>
        /// Flat copy of a Class_Gateway.Gateway_Struct with its type enum replaced by a name
        /// string.
        /// </summary>
        public struct GATEWAY_MESSAGE
        {
            public int index;

            public string type;

            public string name;

            public string address;

            public string remarks;

            /// <summary>
            /// index, name, address and remarks are copied as they stand. The type goes through the
            /// GateWayTypeName_Enum2JSON lookup, so a gateway type with no entry there makes
            /// construction fail.
            /// </summary>
            public GATEWAY_MESSAGE(Class_Gateway.Gateway_Struct gateway)
            {
                this.index = gateway.index;
                this.name = gateway.name;
                this.address = gateway.address;
                this.remarks = gateway.remarks;
                this.type = Class_Gateway.GateWayTypeName_Enum2JSON[gateway.type];
            }
        }

        /// <summary>
        /// Flat, serializable form of a DevicesAndScenes.DEVICE. The numeric DALI fields hold -1
        /// whenever no control-gear parameters were read for the device.
        /// </summary>
        public struct DEVICE
        {
            public int index;

            public int areaIndex;

            public string deviceType;

            /// <summary>
            /// Assigned directly from the source device, so both refer to the same byte array.
            /// </summary>
            public byte[] iconStream;

            /// <summary>
            /// The icon colour packed as a 32-bit ARGB integer by Color.ToArgb.
            /// </summary>
            public int iconColor;

            public string name;

            public string nameSIM;

            public string nameTRA;

            /// <summary>
            /// Holds the index value of each gateway the device uses, read from
            /// Class_Gateway.gateway, not the key stored on the source device.
            /// </summary>
            public int[] gateWay;

            public string targetType;

            /// <summary>
            /// For devices that receive DALI parameters, this value is also the position used in
            /// the daliECG and ECG_Special arrays.
            /// </summary>
            public byte targetIndex;

            /// <summary>
            /// fadeRate through daliversion are -1 unless the parameter constructor ran with
            /// ADDRESS_ASSIGNED set.
            /// </summary>
            public int fadeRate;

            public int fadeTime;

            /// <summary>
            /// Group numbers 0 to 15 the gear belongs to, in ascending order. The list is empty
            /// when no parameters were read.
            /// </summary>
            public List<byte> group;

            /// <summary>
            /// Scene levels keyed "S0" to "S15". A slot is left out when its value is 255, and the
            /// dictionary is empty when no parameters were read.
            /// </summary>
            public Dictionary<string, byte> scene;

            public int maxLevel;

            public int minLevel;

            public int physicalMinLevel;

            public int powerOnLevel;

            public int sysFailureLevel;

            public int daliDeviceType;

            public int daliversion;

            /// <summary>
            /// Extra per-type values keyed by name. Which keys appear depends on the DALI device
            /// type, and the dictionary stays empty for types without a case below.
            /// </summary>
            public Dictionary<string, object> property;

            /// <summary>
            /// Used for devices that get no DALI parameters. Every level and timing field is set to
            /// -1, and the group, scene and property collections are created empty rather than left
            /// null.
            /// </summary>
            public DEVICE(DevicesAndScenes.DEVICE device, int AREAINDEX)
            {
                this.index = device.index;
                this.areaIndex = AREAINDEX;
                this.deviceType = DevicesAndScenes.deviceTypeName_Enum2JSON[device.deviceType];
                this.iconStream = device.iconStream;
                // Reads Value on iconColor, so the source device needs a colour set before
                // conversion.
                this.iconColor = device.iconColor.Value.ToArgb();
                this.name = device.deviceName;
                this.nameSIM = device.deviceNameSIM;
                this.nameTRA = device.deviceNameTRA;

                // The output array has the same length as the source. For example, a source
                // holding keys {0, 2} becomes {Class_Gateway.gateway[0].index,
                // Class_Gateway.gateway[2].index}.
                this.gateWay = new int[device.gateWay.Length];
                for (int i = 0; i < device.gateWay.Length; i++)
                {
                    this.gateWay[i] = Class_Gateway.gateway[device.gateWay[i]].index;
                }

                // The target type enum is swapped for its JSON name from TargetTypeName_Enum2JSON.
                // targetIndex is copied unchanged.
                this.targetType = DevicesAndScenes.TargetTypeName_Enum2JSON[device.targetType];
                this.targetIndex = device.targetIndex;

                this.group = new List<byte>();
                this.scene = new Dictionary<string, byte>();
                this.property = new Dictionary<string, object>();
                this.fadeRate = -1;
                this.fadeTime = -1;
                this.maxLevel = -1;
                this.minLevel = -1;
                this.physicalMinLevel = -1;
                this.powerOnLevel = -1;
                this.sysFailureLevel = -1;
                this.daliDeviceType = -1;
                this.daliversion = -1;
            }

            /// <summary>
            /// Same mapping as the short constructor, plus the DALI parameters in daliPar and
            /// daliParSpecial. The caller indexes both of them by the device's targetIndex.
            /// </summary>
            public DEVICE(DevicesAndScenes.DEVICE device, int AREAINDEX, daliECG_t daliPar, daliECG_special daliParSpecial)
            {
                this.index = device.index;
                this.areaIndex = AREAINDEX;
                this.deviceType = DevicesAndScenes.deviceTypeName_Enum2JSON[device.deviceType];
                this.iconStream = device.iconStream;
                this.iconColor = device.iconColor.Value.ToArgb();
                this.name = device.deviceName;
                this.nameSIM = device.deviceNameSIM;
                this.nameTRA = device.deviceNameTRA;

                this.gateWay = new int[device.gateWay.Length];
                for (int i = 0; i < device.gateWay.Length; i++)
                {
                    this.gateWay[i] = Class_Gateway.gateway[device.gateWay[i]].index;
                }

                this.targetType = DevicesAndScenes.TargetTypeName_Enum2JSON[device.targetType];
                this.targetIndex = device.targetIndex;

                this.group = new List<byte>();
                this.scene = new Dictionary<string, byte>();
                this.property = new Dictionary<string, object>();

                // Parameters are copied only when the gear reports an assigned address. Otherwise
                // the else branch writes -1 to every numeric field, exactly as the short
                // constructor does, and the collections stay empty.
                if (daliPar.ADDRESS_ASSIGNED)
                {
                    this.fadeRate = daliPar.FADE_RATE;
                    this.fadeTime = daliPar.FADE_TIME;
                    this.maxLevel = daliPar.MAX_LEVEL;
                    this.minLevel = daliPar.MIN_LEVEL;
                    this.physicalMinLevel = daliPar.PHYSICAL_MIN_LEVER;
                    this.powerOnLevel = daliPar.POWER_ON_LEVER;
                    this.sysFailureLevel = daliPar.SYS_FAILURE_LEVEL;
                    this.daliDeviceType = daliPar.DEVICE_TYPE;
                    this.daliversion = daliPar.DEVICE_VERSION;

                    //存储 group 数组
                    if (daliPar.GROUP_VALUE_0)
                    {
                        // Each set flag appends its group number, checked in ascending order. For
                        // example, GROUP_VALUE_2 and GROUP_VALUE_5 set yields [2, 5].
                        this.group.Add(0);
                    }
                    if (daliPar.GROUP_VALUE_1)
                    {
                        this.group.Add(1);
                    }
                    if (daliPar.GROUP_VALUE_2)
                    {
                        this.group.Add(2);
                    }
                    if (daliPar.GROUP_VALUE_3)
                    {
                        this.group.Add(3);
                    }
                    if (daliPar.GROUP_VALUE_4)
                    {
                        this.group.Add(4);
                    }
                    if (daliPar.GROUP_VALUE_5)
                    {
                        this.group.Add(5);
                    }
                    if (daliPar.GROUP_VALUE_6)
                    {
                        this.group.Add(6);
                    }
                    if (daliPar.GROUP_VALUE_7)
                    {
                        this.group.Add(7);
                    }
                    if (daliPar.GROUP_VALUE_8)
                    {
                        this.group.Add(8);
                    }
                    if (daliPar.GROUP_VALUE_9)
                    {
                        this.group.Add(9);
                    }
                    if (daliPar.GROUP_VALUE_10)
                    {
                        this.group.Add(10);
                    }
                    if (daliPar.GROUP_VALUE_11)
                    {
                        this.group.Add(11);
                    }
                    if (daliPar.GROUP_VALUE_12)
                    {
                        this.group.Add(12);
                    }
                    if (daliPar.GROUP_VALUE_13)
                    {
                        this.group.Add(13);
                    }
                    if (daliPar.GROUP_VALUE_14)
                    {
                        this.group.Add(14);
                    }
                    if (daliPar.GROUP_VALUE_15)
                    {
                        this.group.Add(15);
                    }

                    //存储场景数组
                    if (daliPar.Scene_VALUE_0 != 255)
                    {
                        // Each slot is added under "S" plus its number unless it holds 255. For
                        // example, Scene_VALUE_3 = 128 and every other slot 255 yields a single
                        // entry, "S3" = 128.
                        this.scene.Add("S0", daliPar.Scene_VALUE_0);
                    }
                    if (daliPar.Scene_VALUE_1 != 255)
                    {
                        this.scene.Add("S1", daliPar.Scene_VALUE_1);
                    }
                    if (daliPar.Scene_VALUE_2 != 255)
                    {
                        this.scene.Add("S2", daliPar.Scene_VALUE_2);
                    }
                    if (daliPar.Scene_VALUE_3 != 255)
                    {
                        this.scene.Add("S3", daliPar.Scene_VALUE_3);
                    }
                    if (daliPar.Scene_VALUE_4 != 255)
                    {
                        this.scene.Add("S4", daliPar.Scene_VALUE_4);
                    }
                    if (daliPar.Scene_VALUE_5 != 255)
                    {
                        this.scene.Add("S5", daliPar.Scene_VALUE_5);
                    }
                    if (daliPar.Scene_VALUE_6 != 255)
                    {
                        this.scene.Add("S6", daliPar.Scene_VALUE_6);
                    }
                    if (daliPar.Scene_VALUE_7 != 255)
                    {
                        this.scene.Add("S7", daliPar.Scene_VALUE_7);
                    }
                    if (daliPar.Scene_VALUE_8 != 255)
                    {
                        this.scene.Add("S8", daliPar.Scene_VALUE_8);
                    }
                    if (daliPar.Scene_VALUE_9 != 255)
                    {
                        this.scene.Add("S9", daliPar.Scene_VALUE_9);
                    }
                    if (daliPar.Scene_VALUE_10 != 255)
                    {
                        this.scene.Add("S10", daliPar.Scene_VALUE_10);
                    }
                    if (daliPar.Scene_VALUE_11 != 255)
                    {
                        this.scene.Add("S11", daliPar.Scene_VALUE_11);
                    }
                    if (daliPar.Scene_VALUE_12 != 255)
                    {
                        this.scene.Add("S12", daliPar.Scene_VALUE_12);
                    }
                    if (daliPar.Scene_VALUE_13 != 255)
                    {
                        this.scene.Add("S13", daliPar.Scene_VALUE_13);
                    }
                    if (daliPar.Scene_VALUE_14 != 255)
                    {
                        this.scene.Add("S14", daliPar.Scene_VALUE_14);
                    }
                    if (daliPar.Scene_VALUE_15 != 255)
                    {
                        this.scene.Add("S15", daliPar.Scene_VALUE_15);
                    }

                    //存储特殊特征参数
                    switch (daliPar.DEVICE_TYPE)
                    {
                        // Selects by daliPar.DEVICE_TYPE which daliParSpecial values are written.
                        // Each case adds fixed keys to a dictionary that is always empty at this
                        // point, so no Add in this switch can collide with an earlier one.
                        case 6://LED模块
                            this.property.Add("Curve", daliParSpecial.Curve);
                            break;
                        // For scenes 0 to 15, a scene's colour type and value are written as a
                        // pair, and only when its TC value is not 65535. The keys use
                        // "Scene_COLOR_TYPE_n" and "Scene_Color_TC_n" with that exact casing,
                        // which is what appears in the JSON.
                        case 8://颜色控制
                            //场景颜色
                            if (daliParSpecial.Scene_COLOR_TC_0 != 65535)
                            {
                                // Example: Scene_COLOR_TC_0 = 4000 adds both Scene_COLOR_TYPE_0
                                // and Scene_Color_TC_0 = 4000. A TC of 65535 adds neither key.
                                this.property.Add("Scene_COLOR_TYPE_0", daliParSpecial.Scene_COLOR_TYPE_0);
                                this.property.Add("Scene_Color_TC_0", daliParSpecial.Scene_COLOR_TC_0);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_1 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_1", daliParSpecial.Scene_COLOR_TYPE_1);
                                this.property.Add("Scene_Color_TC_1", daliParSpecial.Scene_COLOR_TC_1);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_2 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_2", daliParSpecial.Scene_COLOR_TYPE_2);
                                this.property.Add("Scene_Color_TC_2", daliParSpecial.Scene_COLOR_TC_2);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_3 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_3", daliParSpecial.Scene_COLOR_TYPE_3);
                                this.property.Add("Scene_Color_TC_3", daliParSpecial.Scene_COLOR_TC_3);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_4 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_4", daliParSpecial.Scene_COLOR_TYPE_4);
                                this.property.Add("Scene_Color_TC_4", daliParSpecial.Scene_COLOR_TC_4);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_5 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_5", daliParSpecial.Scene_COLOR_TYPE_5);
                                this.property.Add("Scene_Color_TC_5", daliParSpecial.Scene_COLOR_TC_5);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_6 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_6", daliParSpecial.Scene_COLOR_TYPE_6);
                                this.property.Add("Scene_Color_TC_6", daliParSpecial.Scene_COLOR_TC_6);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_7 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_7", daliParSpecial.Scene_COLOR_TYPE_7);
                                this.property.Add("Scene_Color_TC_7", daliParSpecial.Scene_COLOR_TC_7);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_8 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_8", daliParSpecial.Scene_COLOR_TYPE_8);
                                this.property.Add("Scene_Color_TC_8", daliParSpecial.Scene_COLOR_TC_8);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_9 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_9", daliParSpecial.Scene_COLOR_TYPE_9);
                                this.property.Add("Scene_Color_TC_9", daliParSpecial.Scene_COLOR_TC_9);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_10 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_10", daliParSpecial.Scene_COLOR_TYPE_10);
                                this.property.Add("Scene_Color_TC_10", daliParSpecial.Scene_COLOR_TC_10);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_11 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_11", daliParSpecial.Scene_COLOR_TYPE_11);
                                this.property.Add("Scene_Color_TC_11", daliParSpecial.Scene_COLOR_TC_11);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_12 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_12", daliParSpecial.Scene_COLOR_TYPE_12);
                                this.property.Add("Scene_Color_TC_12", daliParSpecial.Scene_COLOR_TC_12);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_13 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_13", daliParSpecial.Scene_COLOR_TYPE_13);
                                this.property.Add("Scene_Color_TC_13", daliParSpecial.Scene_COLOR_TC_13);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_14 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_14", daliParSpecial.Scene_COLOR_TYPE_14);
                                this.property.Add("Scene_Color_TC_14", daliParSpecial.Scene_COLOR_TC_14);
                            }
                            if (daliParSpecial.Scene_COLOR_TC_15 != 65535)
                            {
                                this.property.Add("Scene_COLOR_TYPE_15", daliParSpecial.Scene_COLOR_TYPE_15);
                                this.property.Add("Scene_Color_TC_15", daliParSpecial.Scene_COLOR_TC_15);
                            }
                            break;
                        // Writes the four feature values and the five dimmer status values under
                        // their field names.
                        case 4://Dimmer 调光开关
                            this.property.Add("FEATURE1", daliParSpecial.FEATURE1);
                            this.property.Add("FEATURE2", daliParSpecial.FEATURE2);
                            this.property.Add("FEATURE3", daliParSpecial.FEATURE3);
                            this.property.Add("FEATURE4", daliParSpecial.FEATURE4);
                            this.property.Add("DIMMERSTATUS1", daliParSpecial.DIMMERSTATUS1);
                            this.property.Add("DIMMERSTATUS2", daliParSpecial.DIMMERSTATUS2);
                            this.property.Add("DIMMERSTATUS3", daliParSpecial.DIMMERSTATUS3);
                            this.property.Add("DIMMERSTATUS4", daliParSpecial.DIMMERSTATUS4);
                            this.property.Add("DIMMERSTATUS5", daliParSpecial.DIMMERSTATUS5);
                            break;
                        // Writes the running time, error value and fade rate. This FadeRate key is
                        // separate from the device's top-level fadeRate field.
                        case 20://Relay 继电器
                            this.property.Add("RunningTime", daliParSpecial.RunningTime);
                            this.property.Add("ErrorValue", daliParSpecial.ErrorValue);
                            this.property.Add("FadeRate", daliParSpecial.FadeRate);
                            break;
                        // Writes every emergency status, test result, capability flag and setting
                        // under a key spelled exactly like the daliParSpecial field it comes from.
                        case 1://应急照明
                            this.property.Add("Current_Mode", daliParSpecial.Current_Mode);
                            this.property.Add("Inhibit_Mode_Active", daliParSpecial.Inhibit_Mode_Active);
                            this.property.Add("Hardwired_Inhibit_Mode_Active", daliParSpecial.Hardwired_Inhibit_Mode_Active);
                            this.property.Add("Switched_Maintained_Light_On", daliParSpecial.Switched_Maintained_Light_On);
                            this.property.Add("Lamp_Burning_Hours_In_Emergency_Mode", daliParSpecial.Lamp_Burning_Hours_In_Emergency_Mode);
                            this.property.Add("Total_Lamp_Burning_Hours", daliParSpecial.Total_Lamp_Burning_Hours);
                            this.property.Add("Identification_Active", daliParSpecial.Identification_Active);
                            this.property.Add("Battery_Fully_Charged", daliParSpecial.Battery_Fully_Charged);
                            this.property.Add("Battery_Changing_State", daliParSpecial.Battery_Changing_State);
                            this.property.Add("Battery_Fault", daliParSpecial.Battery_Fault);
                            this.property.Add("Circuit_Defective", daliParSpecial.Circuit_Defective);
                            this.property.Add("Lamp_Fauilure", daliParSpecial.Lamp_Fauilure);
                            this.property.Add("Function_Test_Completed", daliParSpecial.Function_Test_Completed);
                            this.property.Add("Function_Test_On_Hold", daliParSpecial.Function_Test_On_Hold);
                            this.property.Add("Function_Test_Failed", daliParSpecial.Function_Test_Failed);
                            this.property.Add("Test_Window_For_Function_Test_Exceeded", daliParSpecial.Test_Window_For_Function_Test_Exceeded);
                            this.property.Add("Durating_Test_Completed", daliParSpecial.Durating_Test_Completed);
                            this.property.Add("Durating_Test_On_Hold", daliParSpecial.Durating_Test_On_Hold);
                            this.property.Add("Durating_Test_Failed", daliParSpecial.Durating_Test_Failed);
                            this.property.Add("Test_Window_For_Durating_Test_Exceeded", daliParSpecial.Test_Window_For_Durating_Test_Exceeded);
                            this.property.Add("Time_Span_Durating_Test", daliParSpecial.Time_Span_Durating_Test);
                            this.property.Add("Rate_Durating", daliParSpecial.Rate_Durating);
                            this.property.Add("Function_Maintained_Light", daliParSpecial.Function_Maintained_Light);
                            this.property.Add("Function_Switched_Maintained_Light", daliParSpecial.Function_Switched_Maintained_Light);
                            this.property.Add("Function_Self_Test_Adjustable", daliParSpecial.Function_Self_Test_Adjustable);
                            this.property.Add("Function_Intensity_For_Emergency_Mode_Adjustable", daliParSpecial.Function_Intensity_For_Emergency_Mode_Adjustable);
                            this.property.Add("Function_Hardwired_Inhibit_Mode", daliParSpecial.Function_Hardwired_Inhibit_Mode);
                            this.property.Add("Function_Rest_Mode_Terminable_Via_Software", daliParSpecial.Function_Rest_Mode_Terminable_Via_Software);
                            this.property.Add("EmergencyLevel", daliParSpecial.EmergencyLevel);
                            this.property.Add("EmergencyMinLevel", daliParSpecial.EmergencyMinLevel);
                            this.property.Add("EmergencyMaxLevel", daliParSpecial.EmergencyMaxLevel);
                            this.property.Add("EmergencyRemainTime", daliParSpecial.EmergencyRemainTime);
                            this.property.Add("EmergencyTestWindows", daliParSpecial.EmergencyTestWindows);
                            this.property.Add("EmergencyFunctionTestHours", daliParSpecial.EmergencyFunctionTestHours);
                            this.property.Add("EmergencyFunctionTestInterval", daliParSpecial.EmergencyFunctionTestInterval);
                            this.property.Add("EmergencyDurationTestHours", daliParSpecial.EmergencyDurationTestHours);
                            this.property.Add("EmergencyDurationTestInterval", daliParSpecial.EmergencyDurationTestInterval);
                            break;
                        // Types 5 and 7, and any type not listed, add no properties, so property
                        // is written as an empty collection.
                        case 5:
                            break;
                        case 7:
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Same -1 markers as the short constructor, so a reader cannot tell the two
                    // paths apart by these fields.
                    this.fadeRate = -1;
                    this.fadeTime = -1;
                    this.maxLevel = -1;
                    this.minLevel = -1;
                    this.physicalMinLevel = -1;
                    this.powerOnLevel = -1;
                    this.sysFailureLevel = -1;
                    this.daliDeviceType = -1;
                    this.daliversion = -1;
                }
            }


        }

        /// <summary>
        /// Flat, serializable form of a DevicesAndScenes.SCENE. Unlike DEVICE, it always comes from
        /// one constructor and carries no DALI parameters.
        /// </summary>
        public struct SCENE
        {
            public int index;

            public int areaIndex;

            public string sceneAdjustableType;

            public string sceneType;

            public byte[] iconStream;

            public int iconColor;

            public string name;

            public string nameSIM;

            public string nameTRA;

            public int[] gateWay;

            public string targetType;

            public byte targetIndex;

            /// <summary>
            /// Copied unchanged from the source scene.
            /// </summary>
            public byte sceneTypeValue;

            /// <summary>
            /// sceneAdjustableType, sceneType and targetType are replaced by their JSON name
            /// strings. The gateWay array is translated exactly as in DEVICE, from gateway keys to
            /// gateway index values.
            /// </summary>
            public SCENE(DevicesAndScenes.SCENE scene, int AREAINDEX)
            {
                this.index = scene.index;
                this.areaIndex = AREAINDEX;
                this.sceneAdjustableType = DevicesAndScenes.sceneAdjustableTypeName_Enum2JSON[scene.sceneAdjustableType];
                this.sceneType = DevicesAndScenes.sceneTypeName_Enum2JSON[scene.sceneType];
                this.iconStream = scene.iconStream;
                // As with devices, reads Value on iconColor, so the scene must have a colour set.
                this.iconColor = scene.iconColor.Value.ToArgb();
                this.name = scene.sceneName;
                this.nameSIM = scene.sceneNameSIM;
                this.nameTRA = scene.sceneNameTRA;

                this.gateWay = new int[scene.gateWay.Length];
                for (int i = 0; i < scene.gateWay.Length; i++)
                {
                    this.gateWay[i] = Class_Gateway.gateway[scene.gateWay[i]].index;
                }

                this.targetType = DevicesAndScenes.TargetTypeName_Enum2JSON[scene.targetType];
                this.targetIndex = scene.targetIndex;
                this.sceneTypeValue = scene.sceneTypeValue;
            }
        }

        /// <summary>
        /// Builds the whole snapshot in one pass: header first, then one DATA entry per area, then
        /// the gateway list. All of it is read from lcdData at this moment.
        /// </summary>
        public DevicesAndSceneFor7LCD(LCDData lcdData)
        {
            // Both lists are created before anything is added, so they are never null in the JSON,
            // even when there are no areas or gateways.
            this.gateway = new List<GATEWAY_MESSAGE>();
            this.data = new List<DevicesAndSceneFor7LCD.DATA>();

            //存储参数文件的包头
            this.fileMes = new FILE_MES();
            // Shares the static version array rather than copying it.
            this.fileMes.version = currentVersion;
            this.fileMes.cmd = "write";
            this.fileMes.model = "LCD_7";
            this.fileMes.sid = string.Empty;
            this.fileMes.token = 0;
            // Blank project fields come out as empty strings (see PROJECT_MES).
            this.fileMes.projectMes = new PROJECT_MES(lcdData.mykeeyBusProject.daliPROJECT);

            // Runs before treeArea is read. The loop below sees treeArea only as it stands after
            // this call, so moving the call later would change what gets exported.
            lcdData.saveCurrentArea();
            // Takes a snapshot of the keys, and the loop indexes treeArea by each key. The order
            // of data therefore follows the dictionary's key enumeration.
            string[] areaKeyArray = lcdData.treeArea.Keys.ToArray();
            for (int i = 0; i < areaKeyArray.Length; i++)
            {
                DATA data4single = new DATA();
                data4single.index = lcdData.treeArea[areaKeyArray[i]].index;
                data4single.text = lcdData.treeArea[areaKeyArray[i]].AreaText;
                data4single.textSIM = lcdData.treeArea[areaKeyArray[i]].AreaTextSIM;
                data4single.textTRA = lcdData.treeArea[areaKeyArray[i]].AreaTextTRA;
                data4single.devices = new List<DevicesAndSceneFor7LCD.DEVICE>();
                for (int j = 0; j < lcdData.treeArea[areaKeyArray[i]].DeviceAndScene.deviceList.Count; j++)
                {
                    DEVICE device;
                    // A device gets full DALI parameters only when its gateway keys include 0 and
                    // it targets a single address. For example, a device on gateway keys {1} with
                    // target type ADDRESS still takes the short constructor and is written with -1
                    // values.
                    if ((lcdData.treeArea[areaKeyArray[i]].DeviceAndScene.deviceList[j].gateWay.Contains<int>(0))
                        && (lcdData.treeArea[areaKeyArray[i]].DeviceAndScene.deviceList[j].targetType == DevicesAndScenes.TARGET_TYPE.ADDRESS))
                    {
                        // targetIndex selects the matching entries in daliECG and ECG_Special, so
                        // it must lie within both arrays.
                        device = new DEVICE(lcdData.treeArea[areaKeyArray[i]].DeviceAndScene.deviceList[j],
                           lcdData.treeArea[areaKeyArray[i]].index,
                           lcdData.mykeeyBusProject.daliECG[lcdData.treeArea[areaKeyArray[i]].DeviceAndScene.deviceList[j].targetIndex],
                           lcdData.mykeeyBusProject.ECG_Special[lcdData.treeArea[areaKeyArray[i]].DeviceAndScene.deviceList[j].targetIndex]);
                    }
                    else
                    {
                        // Group and broadcast targets, and devices not on gateway key 0, are
                        // written without DALI parameters.
                        device = new DEVICE(lcdData.treeArea[areaKeyArray[i]].DeviceAndScene.deviceList[j],
                           lcdData.treeArea[areaKeyArray[i]].index);
                    }
                    data4single.devices.Add(device);
                }
                data4single.scenes = new List<DevicesAndSceneFor7LCD.SCENE>();
                // Scenes are converted the same way whatever their gateway or target type.
                for (int j = 0; j < lcdData.treeArea[areaKeyArray[i]].DeviceAndScene.sceneList.Count; j++)
                {
                    SCENE scene = new SCENE(lcdData.treeArea[areaKeyArray[i]].DeviceAndScene.sceneList[j],
                        lcdData.treeArea[areaKeyArray[i]].index);
                    data4single.scenes.Add(scene);
                }
                this.data.Add(data4single);
            }

            // Converts every gateway in lcdData.gateway. By contrast, the gateway indexes inside
            // DEVICE and SCENE are resolved through Class_Gateway.gateway.
            foreach (var item in lcdData.gateway.Values)
            {
                this.gateway.Add(new GATEWAY_MESSAGE(item));
            }

        }

        /// <summary>
        /// 根据参数生成json文件，并存储到指定路径下（若未指定存储路径，则弹出路径选择窗口）
        /// </summary>
        /// <param name="fileName">存储的文件名（含路径）</param>
        /// <returns>是否存储成功</returns>
        public bool Save2JSONLCD7(ref string fileName)
        {
            // Any exception in the dialog, the file open or the serialization ends in the catch,
            // which clears fileName and returns false.
            try
            {
                // A blank or whitespace-only fileName opens a save dialog. A name that is already
                // set is used without asking.
                if (string.IsNullOrWhiteSpace(fileName))
                {
                    SaveFileDialog savefile = new SaveFileDialog();
                    savefile.Filter = "7寸屏数据文件|*.LCD7";
                    if (savefile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        fileName = savefile.FileName;
                    }
                    else
                    {
                        // If the user cancels, the method still returns true but leaves fileName
                        // empty. A caller needs to check fileName to tell a cancel from a saved
                        // file.
                        fileName = string.Empty;
                        return true;
                    }
                }
                // FileMode.Create makes a new file or truncates an existing one with the same
                // name.
                FileStream file = new FileStream(fileName, System.IO.FileMode.Create);
                // Serializes the DevicesAndSceneFor7LCD type, so only its DataMember fields are
                // written, together with the public fields of the structs they contain.
                System.Runtime.Serialization.Json.DataContractJsonSerializer serializer =
                    new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(DevicesAndSceneFor7LCD));
                // The JSON is built fully in memory first and then copied to the file in one
                // WriteTo call.
                MemoryStream MS = new MemoryStream();
                serializer.WriteObject(MS, this);
                MS.Position = 0;
                MS.WriteTo(file);
                MS.Close();
                file.Close();
                return true;
            }
            catch (Exception)
            {
                // On failure, fileName is cleared just as on cancel. The false return is the only
                // thing that separates the two cases.
                fileName = string.Empty;
                return false;
            }
        }

        /// <summary>
        /// Groups are keyed by name, each holding a list of bytes. Scenes are keyed by name, each
        /// holding a list of Scene_Message entries.
        /// </summary>
        public struct System_Message
        {
            public Dictionary<string, List<byte>> Groups;
            public Dictionary<string, List<Scene_Message>> Scenes;
        }

        /// <summary>
        /// Per-target scene entry made of a target byte, a level and a colour-temperature value,
        /// copied field by field from LCDData.Scene_Message.
        /// </summary>
        public struct Scene_Message
        {
            public byte target;
            public byte level;
            public int CT_Value;

            public Scene_Message(LCDData.Scene_Message scene_mes)
            {
                this.target = scene_mes.target;
                this.level = scene_mes.level;
                this.CT_Value = scene_mes.CT_Value;
            }
        }

        /// <summary>
        /// A scene level and colour-temperature pair without a target.
        /// </summary>
        public struct Scene_Message2
        {
            public byte level;
            public int CT_Value;

            public Scene_Message2(byte levelPar, int CT_Value_Par)
            {
                this.level = levelPar;
                this.CT_Value = CT_Value_Par;
            }
        }

        /// <summary>
        /// Scene colour type and TC pair. Both fields are private and can only be set through the
        /// constructor.
        /// </summary>
        public struct Scene_Message3
        {
            private byte Scene_Color_Type;
            private int Scene_Color_TC;

            public Scene_Message3(byte Scene_Color_Type_Par, int Scene_Color_TC_Par)
            {
                this.Scene_Color_Type = Scene_Color_Type_Par;
                this.Scene_Color_TC = Scene_Color_TC_Par;
            }
        }

        /// <summary>
        /// String constants for curtain property keys.
        /// </summary>
        public struct PROPERTY_NAME_Curtain
        {
            public const string status = "status";
            public const string openLevel = "openLevel";
        }

        /// <summary>
        /// String constants for air-conditioning property keys.
        /// </summary>
        public struct PROPERTY_NAME_AirConditioning
        {
            public const string mode = "mode";
            public const string windSpeed = "windSpeed";
        }

        /// <summary>
        /// String constants for light property keys. "status" has the same text as the curtain key
        /// of the same name.
        /// </summary>
        public struct PROPERTY_NAME_Light
        {
            public const string status = "status";
            public const string level = "level";
            public const string color_temperature = "color_temperature";
        }
    }
}
