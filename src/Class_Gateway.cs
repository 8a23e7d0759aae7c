/*
 * Keeps one shared table of gateways, keyed by a system ID, and controls how entries are added,
 * changed and removed. AddGateway takes the lowest free ID from 0 to 999 and a second,
 * type-specific index: 0 for a local DALI bus, 256–511 for TCP/IP and 512–767 for air-conditioner
 * gateways. NONE, 485 and Bluetooth types are refused. ChangeGateway allocates a new index only
 * when the type changes, and RemoveGateway refuses any gateway that Form1 reports as referenced.
 * initClass_Gateway swaps in a fresh table, either empty or copied from a loaded one, and every
 * other call then works on that table. Helpers parse IP:port and MAC text, and paired dictionaries
 * translate the type enums to and from JSON names and Chinese or English UI labels; failure
 * messages follow GlobalSetting.language.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LCD7Editor
{
    public static class Class_Gateway
    {
        /// <summary>
        /// 网关类型
        /// </summary>
        public enum GATEWAY_TYPE2
        {
            /// <summary>
            /// AddGateway and ChangeGateway refuse this type. Being zero, it is also the type of a
            /// default-constructed Gateway_Struct.
            /// </summary>
            NONE = 0,
            LOCATION = 1,       //本地-DALI总线
            TCPIP = 2,          //TCP/IP-DALI总线
            B485 = 3,           //B485-DALI总线
            BLUETOOTH = 4,      //Bluetooth-DALI总线
            AIRCONDITIONER = 5  //远程-空调（p1023板子的同一网段）
        }
        public const int AirConditionerGatewayPort = 9999;     // TCPIP空调网关广播端口


        /// <summary>
        /// 网关工具栏结构体
        /// </summary>
        public struct Gateway_Struct
        {
            /// <summary>
            /// AddGateway overwrites this with the lowest free ID from 0 to 999, and the same value
            /// becomes the entry's key in the table.
            /// </summary>
            public int ID;               //ID
            /// <summary>
            /// Filled in by AddGateway, or by ChangeGateway when the type changes: 0 for LOCATION,
            /// 256–511 for TCPIP and 512–767 for AIRCONDITIONER.
            /// </summary>
            public int index;            //序号（网关类型内部的）
            public string name;         //名称
            public Class_Gateway.GATEWAY_TYPE2 type;       //类型
            public string address;      //IP
            public string remarks;      //备注

            /// <summary>
            /// AddGateway replaces ID and index, so the values passed here for them only matter to
            /// ChangeGateway (lookup by ID) and RemoveGateway (whole-value match).
            /// </summary>
            public Gateway_Struct(
                int INDEX_SYS,
                int INDEX,
                string NAME,
                Class_Gateway.GATEWAY_TYPE2 TYPE,
                string ADDRESS,
                string MARKS
                )
            {
                ID = INDEX_SYS;
                index = INDEX;
                name = NAME;
                type = TYPE;
                address = ADDRESS;
                remarks = MARKS;
            }
        }
        //网关设备
        private static Dictionary<int, Gateway_Struct> _gateway = new Dictionary<int, Gateway_Struct>();


        public static void initClass_Gateway(Dictionary<int, Gateway_Struct> gateway_par)
        {
            // Builds a new dictionary from the given one, so later edits to gateway_par do not
            // reach the table. Because the entries are structs, the values are independent copies
            // too. A null argument makes the Dictionary constructor throw ArgumentNullException.
            _gateway = new Dictionary<int, Gateway_Struct>(gateway_par);
        }

        public static void initClass_Gateway()
        {
            // Drops every gateway. The next AddGateway will then get ID 0.
            _gateway = new Dictionary<int, Gateway_Struct>();
        }

        public static Dictionary<int, Gateway_Struct> gateway
        {
            // Returns the live table, not a copy. Writes made through it bypass the ID and index
            // allocation that AddGateway and ChangeGateway perform.
            get { return _gateway; }
        }


        /*--------------------------------------------------------------------------.
        | Function:     getIndex                                                    |
        | Description:  分配可用索引号                                              |
        | Input:        无                                                          |
        | Output:       无                                                          |
        | Return:       >=0 <1000：成功
        |               -1：失败                                                    |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        private static int getIndex()
        {
            // Linear search for the lowest unused key. With keys {0, 1, 3}, it returns 2, so gaps
            // left by removed gateways are reused first.
            for (int i = 0; i < 1000; i++)
            {
                if (!_gateway.ContainsKey(i))
                {
                    return i;
                }
            }
            // Reached only when all 1000 IDs from 0 to 999 are taken.
            return -1;
        }
        /*--------------------------------------------------------------------------.
        | Function:     getIndex_Location                                           |
        | Description:  分配DALI总线索引号                                          |
        | Input:        无                                                          |
        | Output:       无                                                          |
        | Return:       >=0 : 成功                                                  |
        |               -1 : 失败                                                   |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        public static int getIndex_Location()
        {
            // Takes a snapshot of the keys and indexes the table with each one, so entries are
            // read in the dictionary's own order.
            int[] gw_Keys = _gateway.Keys.ToArray();
            for (int i = 0; i < gw_Keys.Length; i++)
            {
                // Any entry with index 0 blocks the allocation, whatever its type. Since TCPIP and
                // AIRCONDITIONER indexes start at 256 and 512, in practice only one LOCATION
                // gateway can be added.
                if (_gateway[gw_Keys[i]].index == 0)
                {
                    return -1;
                }
            }
            // Every DALI bus gateway receives index 0; there is no second slot to hand out.
            return 0;
        }

        /*--------------------------------------------------------------------------.
        | Function:     getIndex_TCPIP                                              |
        | Description:  分配TCPIP网关的可用索引号                                   |
        | Input:        无                                                          |
        | Output:       无                                                          |
        | Return:       >=256 <512                                                  |
        |               -1 : 失败                                                   |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        public static int getIndex_TCPIP()
        {
            // One flag for each TCPIP index from 256 to 511; slot i stands for index i + 256.
            bool[] TCPIP_index = new bool[256];
            int[] gw_Keys = _gateway.Keys.ToArray();

            for (int i = 0; i < TCPIP_index.Length; i++)
            {
                TCPIP_index[i] = false;
            }

            for (int i=0; i< gw_Keys.Length; i++)
            {
                // Only TCPIP entries mark slots, so gateways of other types never block a TCPIP
                // index.
                if(_gateway[gw_Keys[i]].type == GATEWAY_TYPE2.TCPIP)
                {
                    // The range check keeps index − 256 inside the 256-slot array. An entry whose
                    // index lies outside 256–511 is simply not counted.
                    if ((_gateway[gw_Keys[i]].index >= 256) && (_gateway[gw_Keys[i]].index < 512))
                    {
                        TCPIP_index[_gateway[gw_Keys[i]].index - 256] = true;       //正在使用该索引值
                    }
                }
            }

            for (int i=0; i< TCPIP_index.Length; i++)
            {
                // Returns the lowest free slot. With 256 and 257 in use the result is 258; with
                // only 257 in use it is 256.
                if(TCPIP_index[i] == false)
                {
                    return (i + 256);
                }
            }
            // All 256 TCPIP indexes are in use.
            return -1;
        }

        /*--------------------------------------------------------------------------.
        | Function:     getIndex_AirConditioner                                     |
        | Description:  分配空调网关的可用索引号                                    |
        | Input:        无                                                          |
        | Output:       无                                                          |
        | Return:       >=512 <768                                                  |
        |               -1 : 失败                                                   |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        public static int getIndex_AirConditioner()
        {
            // Same scheme as getIndex_TCPIP, shifted up: slot i stands for index i + 512.
            bool[] AirConditioner_index = new bool[256];
            int[] gw_Keys = _gateway.Keys.ToArray();

            for (int i = 0; i < AirConditioner_index.Length; i++)
            {
                AirConditioner_index[i] = false;
            }

            for (int i = 0; i < gw_Keys.Length; i++)
            {
                // Only AIRCONDITIONER entries whose index lies in 512–767 mark a slot.
                if (_gateway[gw_Keys[i]].type == GATEWAY_TYPE2.AIRCONDITIONER)
                {
                    if ((_gateway[gw_Keys[i]].index >= 512) && (_gateway[gw_Keys[i]].index < 768))
                    {
                        AirConditioner_index[_gateway[gw_Keys[i]].index - 512] = true;       //正在使用该索引值
                    }
                }
            }

            for (int i = 0; i < AirConditioner_index.Length; i++)
            {
                // Lowest gap wins. For example, with 512 and 514 in use, the result is 513.
                if (AirConditioner_index[i] == false)
                {
                    return (i + 512);
                }
            }
            return -1;
        }

        /*--------------------------------------------------------------------------.
        | Function:     checkedText_ipPort                                          |
        | Description:  解析ip地址+端口                                             |
        | Input:        无                                                          |
        | Output:       byte[] IP,                                                  |
        |               int Port                                                    |
        | Return:       true : 成功                                                 |
        |               false : 失败                                                |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        public static bool checkedText_ipPort(string text, out byte[] IP, out int Port)
        {
            // C# requires out values to be set on every return. On failure, IP may be partly
            // filled, and Port may be −1, 0 (after a failed parse) or an out-of-range number that
            // did parse.
            IP = new byte[4];
            Port = -1;

            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            string[] addressAndPort = text.Split(':');
            if (addressAndPort.Length != 2)
            {
                return false;
            }

            string textPort = addressAndPort[1];
            // Needs exactly four dot-separated parts before the colon.
            string[] octets = addressAndPort[0].Split('.');
            if (octets.Length != 4)
            {
                return false;
            }
            if (!int.TryParse(textPort, out Port) || (Port < 0) || (Port > 65535))
            {
                return false;
            }

            for (int i = 0; i < octets.Length; i++)
            {
                if (!Byte.TryParse(octets[i], out IP[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /*--------------------------------------------------------------------------.
        | Function:     checkedText_MAC                                             |
        | Description:  解析MAC地址                                                 |
        | Input:        无                                                          |
        | Output:       byte[] MAC                                                  |
        | Return:       true : 成功                                                 |
        |               false : 失败                                                |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        public static bool checkedText_MAC(string text, out byte[] MAC)
        {
            // The six-byte array is created before any check, so a failed parse still leaves a
            // non-null, possibly partly filled MAC.
            MAC = new byte[6];

            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }

            // Only colon-separated text is accepted; a hyphen-separated address gives one field
            // and fails the count check.
            string[] fields = text.Split(':');
            if (fields.Length != 6)
            {
                return false;
            }

            for (int i = 0; i < fields.Length; i++)
            {
                try
                {
                    // Each field is read as base 16. "1A" gives 26, and "00:1A:2B:3C:4D:5E" fills
                    // MAC with 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E.
                    MAC[i] = Convert.ToByte(fields[i], 16);
                }
                catch
                {
                    // Any conversion exception, such as a non-hex digit or a value above FF like
                    // "100", ends the parse with false.
                    return false;
                }
            }
            return true;
        }

        /*--------------------------------------------------------------------------.
        | Function:     isExistName                                                 |
        | Description:  是否存在同名的网关                                          |
        | Input:        无                                                          |
        | Output:       无                                                          |
        | Return:       true : 存在                                                 |
        |               false : 不存在                                             |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        public static bool isExistName(string name)
        {
            // A blank or null name counts as already taken, so a caller that treats true as "name
            // unavailable" also rejects blank names.
            if (string.IsNullOrWhiteSpace(name)) return true;
            int[] gw_Keys = _gateway.Keys.ToArray();

            for (int i = 0; i < gw_Keys.Length; i++)
            {
                // Uses an exact, case-sensitive string comparison across gateways of every type.
                if (_gateway[gw_Keys[i]].name == name)
                {
                    return true;
                }
            }
            return false;
        }

        /*--------------------------------------------------------------------------.
        | Function:     AddGateway                                                  |
        | Description:  增加一个网关                                                |
        | Input:        Gateway_Struct gw                                           |   
        | Output:       Gateway_Struct gw_out,                                      |
        |               out string mes                                              |
        | Return:       true : 成功                                                 |
        |               false : 失败                                                |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        public static bool AddGateway(Gateway_Struct gw, out Gateway_Struct gw_out, out string mes)
        {
            // The ID is allocated before the type is checked. If the type is then refused, nothing
            // is stored and the ID stays free.
            int sysID = getIndex();
            int auxiliaryID = -1;
            mes = string.Empty;
            // gw_out starts as a copy of gw, so a failure still hands the caller its own values
            // back; on the unsupported-type paths its ID has already been replaced.
            gw_out = gw;
            if (sysID == -1)
            {
                if(GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("添加失败，未能分配到索引号。");
                else mes = ("Addition failed, failed to assign index number.");                
                return false;
            }
            // Whatever ID the caller put in gw is discarded in favour of the allocated one.
            gw_out.ID = sysID;

            switch (gw.type)
            {
                case GATEWAY_TYPE2.NONE:
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("添加失败，请先确认网关的类型。");
                    else mes = ("The Addition failed, please confirm the type of gateway first.");
                    return false;
                case GATEWAY_TYPE2.LOCATION:
                    auxiliaryID = getIndex_Location();
                    if (auxiliaryID == -1)
                    {
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("未能分配到DALI总线索引号。");
                        else mes = ("Failed to assign index number of DALI bus. ");
                        return false;
                    }
                    gw_out.index = auxiliaryID;
                    // Add cannot hit a duplicate key here, because getIndex only returns an ID
                    // that is absent from the table.
                    _gateway.Add(gw_out.ID, gw_out);
                    return true;
                case GATEWAY_TYPE2.TCPIP:
                    auxiliaryID = getIndex_TCPIP();
                    if (auxiliaryID == -1)
                    {
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("未能分配到TCP/IP索引号。");
                        else mes = ("Failed to assign index number of TCP/IP .");
                        return false;
                    }
                    gw_out.index = auxiliaryID;
                    // Example: with TCPIP indexes 256 and 257 in use and keys 0–4 taken, the new
                    // entry gets ID 5 and index 258.
                    _gateway.Add(gw_out.ID, gw_out);
                    return true;
                // Bluetooth and 485 gateways are refused with a message, and nothing is stored.
                case GATEWAY_TYPE2.BLUETOOTH:
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("添加失败，暂未支持蓝牙网关。");
                    else mes = ("Addition failed, Bluetooth gateway is not supported yet.");
                    return false;
                case GATEWAY_TYPE2.B485:
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("添加失败，暂未支持485总线。");
                    else mes = ("Addition failed, 485 bus is not supported yet.");
                    return false;
                case GATEWAY_TYPE2.AIRCONDITIONER:
                    auxiliaryID = getIndex_AirConditioner();
                    if (auxiliaryID == -1)
                    {
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("未能分配到空调索引号。");
                        else mes = ("Failed to assign index number of air conditioning .");
                        return false;
                    }
                    gw_out.index = auxiliaryID;
                    _gateway.Add(gw_out.ID, gw_out);
                    return true;
                // Catches values cast into GATEWAY_TYPE2 that match no named member.
                default:
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("添加失败，请先确认网关的类型。");
                    else mes = ("The Addition failed, please confirm the type of gateway first.");
                    return false;
            }
        }

        /*--------------------------------------------------------------------------.
        | Function:     ChangeGateway                                               |
        | Description:  修改一个网关                                                |
        | Input:        Gateway_Struct gw                                           |   
        | Output:       Gateway_Struct gw_out,                                      |
        |               out string mes                                              |
        | Return:       true : 成功                                                 |
        |               false : 失败                                                |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        public static bool ChangeGateway(Gateway_Struct gw, out Gateway_Struct gw_out, out string mes)
        {
            // gw_out starts as a copy of gw. Every path below assigns mes, as the out parameter
            // requires.
            gw_out = gw;
            // The entry is found by ID alone, so every other field may differ from the stored one.
            if (!_gateway.ContainsKey(gw.ID))
            {
                if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("不存在指定索引号的网关。");
                else mes = ("There is no gateway with the specified index number.");
                return false;
            }
            // A new index is needed only when the type changes. The stored entry still has its old
            // type, so its own index is not counted when scanning the new type's range.
            if (gw.type != _gateway[gw.ID].type)
            {
                int auxiliaryID = -1;
                switch (gw.type)
                {
                    case GATEWAY_TYPE2.NONE:
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("修改失败，请先确认网关的类型。");
                        else mes = ("Modification failed, please confirm the type of gateway first.");
                        return false;
                    case GATEWAY_TYPE2.LOCATION:
                        auxiliaryID = getIndex_Location();
                        if (auxiliaryID == -1)
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("未能分配到DALI总线索引号。");
                            else mes = ("Failed to assign index number of DALI bus. ");
                            return false;
                        }
                        gw_out.index = auxiliaryID;
                        _gateway[gw_out.ID] = gw_out;
                        mes = string.Empty;
                        return true;
                    case GATEWAY_TYPE2.TCPIP:
                        auxiliaryID = getIndex_TCPIP();
                        if (auxiliaryID == -1)
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("未能分配到TCP/IP索引号。");
                            else mes = ("Failed to assign index number of TCP/IP .");
                            return false;
                        }
                        gw_out.index = auxiliaryID;
                        _gateway[gw_out.ID] = gw_out;
                        mes = string.Empty;
                        return true;
                    case GATEWAY_TYPE2.BLUETOOTH:
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("修改失败，暂未支持蓝牙网关。");
                        else mes = ("Modification failed, Bluetooth gateway is not supported yet.");
                        return false;
                    case GATEWAY_TYPE2.B485:
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("修改失败，暂未支持485总线。");
                        else mes = ("Modification failed, 485 bus is not supported yet. ");
                        return false;
                    // Example: a TCPIP gateway at index 300 becomes an air conditioner while 512
                    // is already used. It is stored with index 513, and 300 is free again for
                    // TCPIP.
                    case GATEWAY_TYPE2.AIRCONDITIONER:
                        auxiliaryID = getIndex_AirConditioner();
                        if (auxiliaryID == -1)
                        {
                            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("未能分配到空调索引号。");
                            else mes = ("Failed to assign index number of air conditioning .");
                            return false;
                        }
                        gw_out.index = auxiliaryID;
                        _gateway[gw_out.ID] = gw_out;
                        mes = string.Empty;
                        return true;
                    default:
                        if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("修改失败，请先确认网关的类型。");
                        else mes = ("Modification failed, please confirm the type of gateway first.");
                        return false;
                }
            }
            // The type is unchanged, so the caller's struct, including its index, replaces the
            // stored one as given, with no range check.
            _gateway[gw.ID] = gw;
            mes = string.Empty;
            return true;
        }

        /*--------------------------------------------------------------------------.
        | Function:     RemoveGateway                                               |
        | Description:  删除一个网关（1、不存在该网关则删除失败 2、存在该网关，但被|
        |               设备、或者场景引用则也删除失败）                            |
        | Input:        Gateway_Struct gw                                           |   
        | Output:       out string mes                                              |
        | Return:       true : 成功                                                 |
        |               false : 失败                                                |
        | Others:       None.                                                       |
        `--------------------------------------------------------------------------*/
        public static bool RemoveGateway(Gateway_Struct gw, out string mes)
        {
            // ContainsValue compares the whole struct field by field in a linear scan. A gw with
            // the right ID but an edited name or remarks is reported as not found.
            if (_gateway.ContainsValue(gw))
            {
                // Form1.isQuoteGateway is asked with the ID. When it returns true, the gateway is
                // kept and the reason is returned in mes.
                if (Form1.isQuoteGateway(gw.ID))
                {
                    if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("该网关已被设备或场景引用，如需删除，请先调整引用的设备或场景。");
                    else mes = ("The gateway has been referenced by the device or the scene. If you want to delete it, please adjust the referenced device or scene first .");
                    return false;
                }
                // Removal is by ID. The freed ID and index can be handed out again by the next
                // allocation.
                _gateway.Remove(gw.ID);
                mes = string.Empty;
                return true;
            }
            if (GlobalSetting.language == GlobalSetting.LANGUAGE.Chinese) mes = ("删除失败，没有找到相应的网关。");
            else mes = ("Deletion failed, the corresponding gateway was not found.");
            return false;
        }

        //网关类型的翻译（JSON文件中的写法：如何写入文件、如何从文件中读出）
        private const string NONE_JSON_2 = "";
        /// <summary>
        /// Each gateway type has one JSON name and one UI label per language. The TCPIP type uses
        /// the IP_* constants.
        /// </summary>
        private const string NONE_UI_2_Chinese = "";
        private const string NONE_UI_2_English = "  ";
        private const string IP_JSON_2 = "DALI WIFI";
        private const string IP_UI_2_Chinese = "DALI WIFI";
        private const string IP_UI_2_English = "DALI  WIFI";
        private const string LOCATION_JSON = "Location";
        private const string LOCATION_UI_Chinese = "本地DALI总线";
        private const string LOCATION_UI_English = "DALI Bus";
        private const string B485_JSON = "B485";
        private const string B485_UI_Chinese = "485总线";
        private const string B485_UI_English = "485 Bus";
        private const string BLUETOOTH_JSON = "BLUETOOTH";
        private const string BLUETOOTH_UI_Chinese = "蓝牙";
        private const string BLUETOOTH_UI_English = "Bluetooth";
        private const string AIRCONDITIONER_JSON = "Air conditioner";
        private const string AIRCONDITIONER_UI_Chinese = "空调";
        private const string AIRCONDITIONER_UI_English = "Air conditioner";

        /// <summary>
        /// Used when writing a gateway's type to a JSON file; each enum member has exactly one
        /// entry.
        /// </summary>
        public static Dictionary<GATEWAY_TYPE2, String> GateWayTypeName_Enum2JSON = new Dictionary<GATEWAY_TYPE2, string>()
        {
            {GATEWAY_TYPE2.NONE,            NONE_JSON_2 },
            {GATEWAY_TYPE2.LOCATION,        LOCATION_JSON },
            {GATEWAY_TYPE2.TCPIP,           IP_JSON_2 },
            {GATEWAY_TYPE2.B485,            B485_JSON },
            {GATEWAY_TYPE2.BLUETOOTH,       BLUETOOTH_JSON },
            {GATEWAY_TYPE2.AIRCONDITIONER,  AIRCONDITIONER_JSON }
        };
        /// <summary>
        /// Reverse of GateWayTypeName_Enum2JSON, so a type written and read back gives the same
        /// enum. Looking up unknown text with the indexer throws KeyNotFoundException, while
        /// TryGetValue does not.
        /// </summary>
        public static Dictionary<String, GATEWAY_TYPE2> GateWayTypeName_JSON2Enum = new Dictionary<string, GATEWAY_TYPE2>()
        {
            {NONE_JSON_2,        GATEWAY_TYPE2.NONE},
            {LOCATION_JSON,      GATEWAY_TYPE2.LOCATION},
            {IP_JSON_2 ,         GATEWAY_TYPE2.TCPIP},
            {B485_JSON,          GATEWAY_TYPE2.B485},
            {BLUETOOTH_JSON,     GATEWAY_TYPE2.BLUETOOTH},
            {AIRCONDITIONER_JSON,GATEWAY_TYPE2.AIRCONDITIONER}
        };

        /// <summary>
        /// Holds both languages' labels, so text picked in either UI language maps back to the
        /// enum. A dictionary initializer throws on a repeated key, so every label here must stay
        /// distinct across both languages or the class fails to initialise.
        /// </summary>
        public static Dictionary<String, GATEWAY_TYPE2> GateWayTypeName_UI2Enum = new Dictionary<string, GATEWAY_TYPE2>()
        {
            {NONE_UI_2_Chinese,        GATEWAY_TYPE2.NONE},
            {LOCATION_UI_Chinese,      GATEWAY_TYPE2.LOCATION},
            {IP_UI_2_Chinese ,         GATEWAY_TYPE2.TCPIP},
            {B485_UI_Chinese,          GATEWAY_TYPE2.B485},
            {BLUETOOTH_UI_Chinese,     GATEWAY_TYPE2.BLUETOOTH},
            {AIRCONDITIONER_UI_Chinese,GATEWAY_TYPE2.AIRCONDITIONER},
            {NONE_UI_2_English,        GATEWAY_TYPE2.NONE},
            {LOCATION_UI_English,      GATEWAY_TYPE2.LOCATION},
            {IP_UI_2_English ,         GATEWAY_TYPE2.TCPIP},
            {B485_UI_English,          GATEWAY_TYPE2.B485},
            {BLUETOOTH_UI_English,     GATEWAY_TYPE2.BLUETOOTH},
            {AIRCONDITIONER_UI_English,GATEWAY_TYPE2.AIRCONDITIONER}
        };

        /// <summary>
        /// Chinese display label for each type, used when GlobalSetting.language is Chinese.
        /// </summary>
        public static Dictionary<GATEWAY_TYPE2, String> GateWayTypeName_Enum2UIChinese = new Dictionary<GATEWAY_TYPE2, string>()
        {
            {GATEWAY_TYPE2.NONE,            NONE_UI_2_Chinese },
            {GATEWAY_TYPE2.LOCATION,        LOCATION_UI_Chinese },
            {GATEWAY_TYPE2.TCPIP,           IP_UI_2_Chinese },
            {GATEWAY_TYPE2.B485,            B485_UI_Chinese  },
            {GATEWAY_TYPE2.BLUETOOTH,       BLUETOOTH_UI_Chinese  },
            {GATEWAY_TYPE2.AIRCONDITIONER,  AIRCONDITIONER_UI_Chinese  }
        };

        /// <summary>
        /// English display label for each type.
        /// </summary>
        public static Dictionary<GATEWAY_TYPE2, String> GateWayTypeName_Enum2UIEnglish = new Dictionary<GATEWAY_TYPE2, string>()
        {
            {GATEWAY_TYPE2.NONE,            NONE_UI_2_English  },
            {GATEWAY_TYPE2.LOCATION,        LOCATION_UI_English  },
            {GATEWAY_TYPE2.TCPIP,           IP_UI_2_English  },
            {GATEWAY_TYPE2.B485,            B485_UI_English  },
            {GATEWAY_TYPE2.BLUETOOTH,       BLUETOOTH_UI_English  },
            {GATEWAY_TYPE2.AIRCONDITIONER,  AIRCONDITIONER_UI_English  }
        };

        /// <summary>
        /// TCPIP空调的类型
        /// </summary>
        public enum DEVICE_AIRCONDITIONER_TYPE
        {
            /// <summary>
            /// The only member, with value 1. default(DEVICE_AIRCONDITIONER_TYPE) is therefore 0,
            /// which none of the dictionaries below contain.
            /// </summary>
            DA_JIN_AIRCONDITIONER_B01X2RT = 1,  // 大金空调B01X2RT型 (也就是说该空调网关的下位机固定，都只支持XXXX型的空调)
        }

        /// <summary>
        /// JSON name, then the Chinese and English UI labels for the single air-conditioner model.
        /// </summary>
        private const String DA_JIN_AIRCONDITIONER_B01X2RT_JSON = "DaJin-B01X2RT";
        private const String DA_JIN_AIRCONDITIONER_B01X2RT_UIChinese = "大金-B01X2RT";
        private const String DA_JIN_AIRCONDITIONER_B01X2RT_UIEnglish = "DaJin-B01X2RT";

        /// <summary>
        /// Used when writing the air-conditioner model to JSON; its reverse follows.
        /// </summary>
        public static Dictionary<DEVICE_AIRCONDITIONER_TYPE, String> DeviceAirConditionerTypeName_Enum2JSON = new Dictionary<DEVICE_AIRCONDITIONER_TYPE, string>()
        {
            {DEVICE_AIRCONDITIONER_TYPE.DA_JIN_AIRCONDITIONER_B01X2RT, DA_JIN_AIRCONDITIONER_B01X2RT_JSON }
        };

        /// <summary>
        /// Reading back a model name that has no entry throws KeyNotFoundException with the
        /// indexer.
        /// </summary>
        public static Dictionary<String, DEVICE_AIRCONDITIONER_TYPE> DeviceAirConditionerType_JSON2Enum = new Dictionary<string, DEVICE_AIRCONDITIONER_TYPE>()
        {
            {DA_JIN_AIRCONDITIONER_B01X2RT_JSON, DEVICE_AIRCONDITIONER_TYPE.DA_JIN_AIRCONDITIONER_B01X2RT }
        };

        /// <summary>
        /// Accepts the model label from either UI language.
        /// </summary>
        public static Dictionary<String, DEVICE_AIRCONDITIONER_TYPE> DeviceAirConditionerType_UI2Enum = new Dictionary<string, DEVICE_AIRCONDITIONER_TYPE>()
        {
            {DA_JIN_AIRCONDITIONER_B01X2RT_UIChinese, DEVICE_AIRCONDITIONER_TYPE.DA_JIN_AIRCONDITIONER_B01X2RT },
            {DA_JIN_AIRCONDITIONER_B01X2RT_UIEnglish, DEVICE_AIRCONDITIONER_TYPE.DA_JIN_AIRCONDITIONER_B01X2RT }
        };

        /// <summary>
        /// Chinese display name for each model, looked up by enum.
        /// </summary>
        public static Dictionary<DEVICE_AIRCONDITIONER_TYPE, String> DeviceAirConditionerType_Enum2UIChinese = new Dictionary<DEVICE_AIRCONDITIONER_TYPE, string>()
        {
            {DEVICE_AIRCONDITIONER_TYPE.DA_JIN_AIRCONDITIONER_B01X2RT, DA_JIN_AIRCONDITIONER_B01X2RT_UIChinese }
        };

        /// <summary>
        /// English display name for each model, looked up by enum.
        /// </summary>
        public static Dictionary<DEVICE_AIRCONDITIONER_TYPE, String> DeviceAirConditionerType_Enum2UIEnglish = new Dictionary<DEVICE_AIRCONDITIONER_TYPE, string>()
        {
            {DEVICE_AIRCONDITIONER_TYPE.DA_JIN_AIRCONDITIONER_B01X2RT, DA_JIN_AIRCONDITIONER_B01X2RT_JSON }
        };
    }
}
