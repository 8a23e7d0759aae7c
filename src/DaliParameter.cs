/*
 * Holds one DALI lighting configuration as a single serializable object: a string-keyed map that
 * starts empty, a record of group and scene names, a project record, and fixed-size arrays of
 * per-slot structs for control gear, their extra settings, buttons, sensors and sixteen numbered
 * entries. Each array element is built at declaration with its own index passed to its struct's
 * constructor. That constructor seeds the slot's address, name and defaults, so a new
 * DaliParameter already has every slot filled. Callers read and write the public fields directly.
 * Because the element types are structs, writes must go through the array element and not through
 * a copied local.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LCD7Editor
{
    /// <summary>
    /// Marked Serializable, so a serializer that honours the attribute stores the fields by name
    /// and type. Renaming, retyping or removing any field in this class or its nested structs
    /// changes the stored shape and can stop existing saved data from loading.
    /// </summary>
    [Serializable]
    public class DaliParameter
    {
        /// <summary>
        /// Starts empty. Keys are strings and each maps to a list of ints; Dictionary and List are
        /// both serializable, so the map is stored along with the rest of the object.
        /// </summary>
        public Dictionary<string, List<int>> MC_panel = new Dictionary<string, List<int>>();
        /// <summary>
        /// Built through the byte constructor so that all 32 names start as empty strings rather
        /// than null; the 0 argument itself is never read.
        /// </summary>
        public daliNAME_t daliNAME = new daliNAME_t(0);
        /// <summary>
        /// Built through the byte constructor so that all 18 project strings start empty rather
        /// than null; the 0 argument is never read.
        /// </summary>
        public daliPROJECT_t daliPROJECT = new daliPROJECT_t(0);

        /// <summary>
        /// Sixty-five slots, indices 0 to 64; slot i gets SHORT_ADDRESS i from its constructor, so
        /// index and short address agree until a caller changes one of them. The elements are
        /// structs: daliECG[i].MIN_LEVEL = 5 updates the stored entry, while copying daliECG[i]
        /// into a local and editing the local leaves the array unchanged until the copy is written
        /// back.
        /// </summary>
        public daliECG_t[] daliECG = new daliECG_t[]{
            new daliECG_t(0),new daliECG_t(1),new daliECG_t(2),new daliECG_t(3),
            new daliECG_t(4),new daliECG_t(5),new daliECG_t(6),new daliECG_t(7),
            new daliECG_t(8),new daliECG_t(9),new daliECG_t(10),new daliECG_t(11),
            new daliECG_t(12),new daliECG_t(13),new daliECG_t(14),new daliECG_t(15),
            new daliECG_t(16),new daliECG_t(17),new daliECG_t(18),new daliECG_t(19),
            new daliECG_t(20),new daliECG_t(21),new daliECG_t(22),new daliECG_t(23),
            new daliECG_t(24),new daliECG_t(25),new daliECG_t(26),new daliECG_t(27),
            new daliECG_t(28),new daliECG_t(29),new daliECG_t(30),new daliECG_t(31),
            new daliECG_t(32),new daliECG_t(33),new daliECG_t(34),new daliECG_t(35),
            new daliECG_t(36),new daliECG_t(37),new daliECG_t(38),new daliECG_t(39),
            new daliECG_t(40),new daliECG_t(41),new daliECG_t(42),new daliECG_t(43),
            new daliECG_t(44),new daliECG_t(45),new daliECG_t(46),new daliECG_t(47),
            new daliECG_t(48),new daliECG_t(49),new daliECG_t(50),new daliECG_t(51),
            new daliECG_t(52),new daliECG_t(53),new daliECG_t(54),new daliECG_t(55),
            new daliECG_t(56),new daliECG_t(57),new daliECG_t(58),new daliECG_t(59),
            new daliECG_t(60),new daliECG_t(61),new daliECG_t(62),new daliECG_t(63),
            new daliECG_t(64)
        }; // 65

        /// <summary>
        /// Runs parallel to daliECG over the same 65 slots. The constructor ignores its index
        /// argument, so these entries carry no address of their own, and ECG_Special[i] is tied to
        /// daliECG[i] only by array position.
        /// </summary>
        public daliECG_special[] ECG_Special = new daliECG_special[]{
            new daliECG_special(0),new daliECG_special(1),new daliECG_special(2),new daliECG_special(3),
            new daliECG_special(4),new daliECG_special(5),new daliECG_special(6),new daliECG_special(7),
            new daliECG_special(8),new daliECG_special(9),new daliECG_special(10),new daliECG_special(11),
            new daliECG_special(12),new daliECG_special(13),new daliECG_special(14),new daliECG_special(15),
            new daliECG_special(16),new daliECG_special(17),new daliECG_special(18),new daliECG_special(19),
            new daliECG_special(20),new daliECG_special(21),new daliECG_special(22),new daliECG_special(23),
            new daliECG_special(24),new daliECG_special(25),new daliECG_special(26),new daliECG_special(27),
            new daliECG_special(28),new daliECG_special(29),new daliECG_special(30),new daliECG_special(31),
            new daliECG_special(32),new daliECG_special(33),new daliECG_special(34),new daliECG_special(35),
            new daliECG_special(36),new daliECG_special(37),new daliECG_special(38),new daliECG_special(39),
            new daliECG_special(40),new daliECG_special(41),new daliECG_special(42),new daliECG_special(43),
            new daliECG_special(44),new daliECG_special(45),new daliECG_special(46),new daliECG_special(47),
            new daliECG_special(48),new daliECG_special(49),new daliECG_special(50),new daliECG_special(51),
            new daliECG_special(52),new daliECG_special(53),new daliECG_special(54),new daliECG_special(55),
            new daliECG_special(56),new daliECG_special(57),new daliECG_special(58),new daliECG_special(59),
            new daliECG_special(60),new daliECG_special(61),new daliECG_special(62),new daliECG_special(63),
            new daliECG_special(64)
        }; // 65

        /// <summary>
        /// A total of 113 button slots, indices 0 to 112. Each entry's ADDRESS equals its index and
        /// its NAME is built from that index with no offset.
        /// </summary>
        public daliMC_t[] daliMC = new daliMC_t[]{
            new daliMC_t(0),new daliMC_t(1),new daliMC_t(2),new daliMC_t(3),
            new daliMC_t(4),new daliMC_t(5),new daliMC_t(6),new daliMC_t(7),
            new daliMC_t(8),new daliMC_t(9),new daliMC_t(10),new daliMC_t(11),
            new daliMC_t(12),new daliMC_t(13),new daliMC_t(14),new daliMC_t(15),
            new daliMC_t(16),new daliMC_t(17),new daliMC_t(18),new daliMC_t(19),
            new daliMC_t(20),new daliMC_t(21),new daliMC_t(22),new daliMC_t(23),
            new daliMC_t(24),new daliMC_t(25),new daliMC_t(26),new daliMC_t(27),
            new daliMC_t(28),new daliMC_t(29),new daliMC_t(30),new daliMC_t(31),
            new daliMC_t(32),new daliMC_t(33),new daliMC_t(34),new daliMC_t(35),
            new daliMC_t(36),new daliMC_t(37),new daliMC_t(38),new daliMC_t(39),
            new daliMC_t(40),new daliMC_t(41),new daliMC_t(42),new daliMC_t(43),
            new daliMC_t(44),new daliMC_t(45),new daliMC_t(46),new daliMC_t(47),
            new daliMC_t(48),new daliMC_t(49),new daliMC_t(50),new daliMC_t(51),
            new daliMC_t(52),new daliMC_t(53),new daliMC_t(54),new daliMC_t(55),
            new daliMC_t(56),new daliMC_t(57),new daliMC_t(58),new daliMC_t(59),
            new daliMC_t(60),new daliMC_t(61),new daliMC_t(62),new daliMC_t(63),
            new daliMC_t(64),new daliMC_t(65),new daliMC_t(66),new daliMC_t(67),
            new daliMC_t(68),new daliMC_t(69),new daliMC_t(70),new daliMC_t(71),
            new daliMC_t(72),new daliMC_t(73),new daliMC_t(74),new daliMC_t(75),
            new daliMC_t(76),new daliMC_t(77),new daliMC_t(78),new daliMC_t(79),
            new daliMC_t(80),new daliMC_t(81),new daliMC_t(82),new daliMC_t(83),
            new daliMC_t(84),new daliMC_t(85),new daliMC_t(86),new daliMC_t(87),
            new daliMC_t(88),new daliMC_t(89),new daliMC_t(90),new daliMC_t(91),
            new daliMC_t(92),new daliMC_t(93),new daliMC_t(94),new daliMC_t(95),
            new daliMC_t(96),new daliMC_t(97),new daliMC_t(98),new daliMC_t(99),
            new daliMC_t(100),new daliMC_t(101),new daliMC_t(102),new daliMC_t(103),
            new daliMC_t(104),new daliMC_t(105),new daliMC_t(106),new daliMC_t(107),
            new daliMC_t(108),new daliMC_t(109),new daliMC_t(110),new daliMC_t(111),
            new daliMC_t(112)
        }; // 113

        /// <summary>
        /// Sixty-five sensor slots. Slot i gets ADDRESS i + 64, so the slots cover addresses 64 to
        /// 128; slot 0 therefore shares the number 64 with daliECG slot 64's short address.
        /// </summary>
        public daliSensor_t[] daliSensor = new daliSensor_t[]{
            new daliSensor_t(0),new daliSensor_t(1),new daliSensor_t(2),new daliSensor_t(3),
            new daliSensor_t(4),new daliSensor_t(5),new daliSensor_t(6),new daliSensor_t(7),
            new daliSensor_t(8),new daliSensor_t(9),new daliSensor_t(10),new daliSensor_t(11),
            new daliSensor_t(12),new daliSensor_t(13),new daliSensor_t(14),new daliSensor_t(15),
            new daliSensor_t(16),new daliSensor_t(17),new daliSensor_t(18),new daliSensor_t(19),
            new daliSensor_t(20),new daliSensor_t(21),new daliSensor_t(22),new daliSensor_t(23),
            new daliSensor_t(24),new daliSensor_t(25),new daliSensor_t(26),new daliSensor_t(27),
            new daliSensor_t(28),new daliSensor_t(29),new daliSensor_t(30),new daliSensor_t(31),
            new daliSensor_t(32),new daliSensor_t(33),new daliSensor_t(34),new daliSensor_t(35),
            new daliSensor_t(36),new daliSensor_t(37),new daliSensor_t(38),new daliSensor_t(39),
            new daliSensor_t(40),new daliSensor_t(41),new daliSensor_t(42),new daliSensor_t(43),
            new daliSensor_t(44),new daliSensor_t(45),new daliSensor_t(46),new daliSensor_t(47),
            new daliSensor_t(48),new daliSensor_t(49),new daliSensor_t(50),new daliSensor_t(51),
            new daliSensor_t(52),new daliSensor_t(53),new daliSensor_t(54),new daliSensor_t(55),
            new daliSensor_t(56),new daliSensor_t(57),new daliSensor_t(58),new daliSensor_t(59),
            new daliSensor_t(60),new daliSensor_t(61),new daliSensor_t(62),new daliSensor_t(63),
            new daliSensor_t(64)
        }; // 65

        /// <summary>
        /// Sixteen entries with Id 0 to 15; this is the only array whose element constructor takes
        /// an int rather than a byte.
        /// </summary>
        public daliPs_t[] daliPs = new daliPs_t[]{
            new daliPs_t(0),new daliPs_t(1),new daliPs_t(2),new daliPs_t(3),
            new daliPs_t(4),new daliPs_t(5),new daliPs_t(6),new daliPs_t(7),
            new daliPs_t(8),new daliPs_t(9),new daliPs_t(10),new daliPs_t(11),
            new daliPs_t(12),new daliPs_t(13),new daliPs_t(14),new daliPs_t(15)
        }; // 16
        /// <summary>
        /// Flat record of 16 group names and 16 scene names held as separate fields rather than
        /// arrays, so selecting a name by its number means naming the matching numbered field in
        /// code.
        /// </summary>
        [Serializable]
        public struct daliNAME_t
        {
            public string GROUP_NAME_0, GROUP_NAME_1, GROUP_NAME_2, GROUP_NAME_3,
                          GROUP_NAME_4, GROUP_NAME_5, GROUP_NAME_6, GROUP_NAME_7,
                          GROUP_NAME_8, GROUP_NAME_9, GROUP_NAME_10, GROUP_NAME_11,
                          GROUP_NAME_12, GROUP_NAME_13, GROUP_NAME_14, GROUP_NAME_15,
                          Scene_NAME_0, Scene_NAME_1, Scene_NAME_2, Scene_NAME_3,
                          Scene_NAME_4, Scene_NAME_5, Scene_NAME_6, Scene_NAME_7,
                          Scene_NAME_8, Scene_NAME_9, Scene_NAME_10, Scene_NAME_11,
                          Scene_NAME_12, Scene_NAME_13, Scene_NAME_14, Scene_NAME_15;
            /// <summary>
            /// The byte argument is never read. Only this constructor sets the names to empty
            /// strings; new daliNAME_t() or default(daliNAME_t) leaves all 32 of them null.
            /// </summary>
            public daliNAME_t(byte p)
            {
                GROUP_NAME_0 = "";
                GROUP_NAME_1 = "";
                GROUP_NAME_2 = "";
                GROUP_NAME_3 = "";
                GROUP_NAME_4 = "";
                GROUP_NAME_5 = "";
                GROUP_NAME_6 = "";
                GROUP_NAME_7 = "";
                GROUP_NAME_8 = "";
                GROUP_NAME_9 = "";
                GROUP_NAME_10 = "";
                GROUP_NAME_11 = "";
                GROUP_NAME_12 = "";
                GROUP_NAME_13 = "";
                GROUP_NAME_14 = "";
                GROUP_NAME_15 = "";
                Scene_NAME_0 = "";
                Scene_NAME_1 = "";
                Scene_NAME_2 = "";
                Scene_NAME_3 = "";
                Scene_NAME_4 = "";
                Scene_NAME_5 = "";
                Scene_NAME_6 = "";
                Scene_NAME_7 = "";
                Scene_NAME_8 = "";
                Scene_NAME_9 = "";
                Scene_NAME_10 = "";
                Scene_NAME_11 = "";
                Scene_NAME_12 = "";
                Scene_NAME_13 = "";
                Scene_NAME_14 = "";
                Scene_NAME_15 = "";
            }
        }
        
        /// <summary>
        /// Eighteen free-text project fields. The time fields are plain strings too, so no date
        /// parsing or checking happens at this level.
        /// </summary>
        [Serializable]
        public struct daliPROJECT_t
        {
            public string PROJECT_NAME, START_TIME, ADDRESS, END_TIME,
                          DESIGN, BUILD, SUMMARY, LEADER, LEADER_P,
                          DESIGNER, DESIGNER_P, BUILDER, BUILDER_P, FILE,
                          TIME, CONFIGURATION, IMAGE, RECORD;
            /// <summary>
            /// The argument is unused, and only this body turns the 18 fields from null into empty
            /// strings. The assignments run in a different order from the declaration, which has no
            /// effect because each field is set exactly once.
            /// </summary>
            public daliPROJECT_t(byte p)
            {
                PROJECT_NAME = "";
                START_TIME = "";
                END_TIME = "";
                ADDRESS = "";
                DESIGN = "";
                BUILD = "";
                SUMMARY = "";
                LEADER = "";
                LEADER_P = "";
                DESIGNER = "";
                DESIGNER_P = "";
                BUILDER = "";
                BUILDER_P = "";
                FILE = "";
                TIME = "";
                CONFIGURATION = "";
                IMAGE = "";
                RECORD = "";
            }
        }
        
        /// <summary>
        /// State of one control-gear slot: address flags, 16 group memberships, 16 scene levels,
        /// level and fade settings, identity bytes and a few strings. Only ACTUAL_COLOR_TC and
        /// FIRMWARE_VERSION carry OptionalField, so stored data lacking those two still loads,
        /// while data lacking any other field here does not.
        /// </summary>
        [Serializable]
        public struct daliECG_t
        {
            /// <summary>
            /// Set from the constructor argument, so on a fresh array it mirrors the slot's index,
            /// 0 to 64.
            /// </summary>
            public byte SHORT_ADDRESS;
            public string DEVICE_NAME;
            /// <summary>
            /// Two independent flags, both false at creation; nothing in this struct keeps them
            /// consistent with each other or with SHORT_ADDRESS.
            /// </summary>
            public bool ADDRESS_ASSIGNED;
            public bool NEW_ADDRESS_ASSIGNED;
            /// <summary>
            /// One flag per group 0 to 15, all false at creation, so a new slot belongs to no
            /// group.
            /// </summary>
            public bool GROUP_VALUE_0, GROUP_VALUE_1, GROUP_VALUE_2, GROUP_VALUE_3,
                    GROUP_VALUE_4, GROUP_VALUE_5, GROUP_VALUE_6, GROUP_VALUE_7,
                    GROUP_VALUE_8, GROUP_VALUE_9, GROUP_VALUE_10, GROUP_VALUE_11,
                    GROUP_VALUE_12, GROUP_VALUE_13, GROUP_VALUE_14, GROUP_VALUE_15;
            /// <summary>
            /// One level byte per scene 0 to 15. The constructor sets each to 255, the DALI mask
            /// value, so a new slot takes part in no scene.
            /// </summary>
            public byte Scene_VALUE_0, Scene_VALUE_1, Scene_VALUE_2, Scene_VALUE_3,
                    Scene_VALUE_4, Scene_VALUE_5, Scene_VALUE_6, Scene_VALUE_7,
                    Scene_VALUE_8, Scene_VALUE_9, Scene_VALUE_10, Scene_VALUE_11,
                    Scene_VALUE_12, Scene_VALUE_13, Scene_VALUE_14, Scene_VALUE_15;
            /// <summary>
            /// Spelled LEVER, as is PHYSICAL_MIN_LEVER below. Because the field name is part of the
            /// stored format, correcting the spelling would break loading of existing data.
            /// </summary>
            public byte POWER_ON_LEVER;
            public byte SYS_FAILURE_LEVEL;
            /// <summary>
            /// Level bounds start at 1 and 254. Nothing in this struct enforces MIN_LEVEL &lt;=
            /// MAX_LEVEL or keeps MIN_LEVEL at or above PHYSICAL_MIN_LEVER; that is up to whoever
            /// writes them.
            /// </summary>
            public byte MIN_LEVEL;
            public byte MAX_LEVEL;
            public byte FADE_RATE;
            public byte FADE_TIME;
            public byte ACTUAL_LEVEL;
            /// <summary>
            /// Data lacking this field deserializes with ACTUAL_COLOR_TC set to 0, not the
            /// constructor's 3000, because deserialization does not run the constructor. It is an
            /// int, unlike the byte level fields, so it can hold values above 255 such as 3000.
            /// </summary>
            [OptionalField]
            public int ACTUAL_COLOR_TC;
            public byte PHYSICAL_MIN_LEVER;
            public byte DEVICE_TYPE;
            public byte DEVICE_VERSION;
            public byte DTR;
            /// <summary>
            /// Kept as text rather than a number; the constructor seeds six zero characters.
            /// </summary>
            public string RANDOM_ADDRESS;
            /// <summary>
            /// Data lacking this field loads it as null, not the constructor's "0.0".
            /// </summary>
            [OptionalField]
            public string FIRMWARE_VERSION;
            /// <summary>
            /// Calling new daliECG_t() without the argument skips this body and yields every scene
            /// level 0 instead of 255, MAX_LEVEL 0 and null strings. That is a different
            /// configuration, not an empty slot, so arrays must be filled through this constructor.
            /// </summary>
            public daliECG_t(byte p1)
            {
                SHORT_ADDRESS = p1;
                DEVICE_NAME = "";
                ADDRESS_ASSIGNED = false;
                NEW_ADDRESS_ASSIGNED = false;
                GROUP_VALUE_0 = GROUP_VALUE_1 = GROUP_VALUE_2 = GROUP_VALUE_3 =
                    GROUP_VALUE_4 = GROUP_VALUE_5 = GROUP_VALUE_6 = GROUP_VALUE_7 =
                    GROUP_VALUE_8 = GROUP_VALUE_9 = GROUP_VALUE_10 = GROUP_VALUE_11 =
                    GROUP_VALUE_12 = GROUP_VALUE_13 = GROUP_VALUE_14 = GROUP_VALUE_15 = false;
                Scene_VALUE_0 = Scene_VALUE_1 = Scene_VALUE_2 = Scene_VALUE_3 =
                    Scene_VALUE_4 = Scene_VALUE_5 = Scene_VALUE_6 = Scene_VALUE_7 =
                    Scene_VALUE_8 = Scene_VALUE_9 = Scene_VALUE_10 = Scene_VALUE_11 =
                    Scene_VALUE_12 = Scene_VALUE_13 = Scene_VALUE_14 = Scene_VALUE_15 = 255;

                // Power-on and system-failure levels both start at 254, the same value as
                // MAX_LEVEL.
                POWER_ON_LEVER = 254;
                SYS_FAILURE_LEVEL = 254;
                MIN_LEVEL = 1;
                MAX_LEVEL = 254;
                FADE_RATE = 7;
                FADE_TIME = 0;
                ACTUAL_LEVEL = 0;
                ACTUAL_COLOR_TC = 3000;
                PHYSICAL_MIN_LEVER = 1;
                DEVICE_TYPE = 0;
                DEVICE_VERSION = 1;
                DTR = 0;
                RANDOM_ADDRESS = "000000";
                FIRMWARE_VERSION = "0.0";

            }// constructor
			
			
        }// daliECG_t

        /// <summary>
        /// Extra per-gear data kept beside daliECG_t: a curve byte, per-scene colour settings, two
        /// sets of eight-character strings, and a long run of emergency-related values. Every field
        /// is OptionalField, so stored data missing any of them still loads. A missing field takes
        /// its type default (false, 0 or null), never the constructor values such as 65535 or eight
        /// zero characters.
        /// </summary>
        [Serializable]
        public struct daliECG_special
        {
            [OptionalField]
            public Boolean Name;
            [OptionalField]
            public byte Curve;
            /// <summary>
            /// Sixteen colour-type bytes, numbered 0 to 15 like the scene levels in daliECG_t, all
            /// starting at 0.
            /// </summary>
            [OptionalField]
            public byte
                Scene_COLOR_TYPE_0,
                Scene_COLOR_TYPE_1,
                Scene_COLOR_TYPE_2,
                Scene_COLOR_TYPE_3,
                Scene_COLOR_TYPE_4,
                Scene_COLOR_TYPE_5,
                Scene_COLOR_TYPE_6,
                Scene_COLOR_TYPE_7,
                Scene_COLOR_TYPE_8,
                Scene_COLOR_TYPE_9,
                Scene_COLOR_TYPE_10,
                Scene_COLOR_TYPE_11,
                Scene_COLOR_TYPE_12,
                Scene_COLOR_TYPE_13,
                Scene_COLOR_TYPE_14,
                Scene_COLOR_TYPE_15;
            /// <summary>
            /// These are ints, so the constructor's 65535, the largest unsigned 16-bit value, fits;
            /// a byte or short field could not hold it.
            /// </summary>
            [OptionalField]
            public int
                Scene_COLOR_TC_0, Scene_COLOR_TC_1, Scene_COLOR_TC_2,
                Scene_COLOR_TC_3, Scene_COLOR_TC_4, Scene_COLOR_TC_5,
                Scene_COLOR_TC_6, Scene_COLOR_TC_7, Scene_COLOR_TC_8,
                Scene_COLOR_TC_9, Scene_COLOR_TC_10, Scene_COLOR_TC_11,
                Scene_COLOR_TC_12, Scene_COLOR_TC_13, Scene_COLOR_TC_14,
                Scene_COLOR_TC_15;
            /// <summary>
            /// Four strings seeded with eight zero characters each; they are stored as text, so any
            /// per-character meaning has to be read from the string.
            /// </summary>
            [OptionalField]
            public string FEATURE1;
            [OptionalField]
            public string FEATURE2;
            [OptionalField]
            public string FEATURE3;
            [OptionalField]
            public string FEATURE4;
            
            /// <summary>
            /// Five more eight-character zero strings, handled the same way as the FEATURE fields.
            /// </summary>
            [OptionalField]
            public string DIMMERSTATUS1;
            [OptionalField]
            public string DIMMERSTATUS2;
            [OptionalField]
            public string DIMMERSTATUS3;
            [OptionalField]
            public string DIMMERSTATUS4;
            [OptionalField]
            public string DIMMERSTATUS5;   
            [OptionalField]
            public byte RunningTime;
            // emergency
            [OptionalField]
            public byte ErrorValue;
            /// <summary>
            /// Separate from FADE_RATE in daliECG_t, which starts at 7 while this one starts at 1;
            /// no code here links the two.
            /// </summary>
            [OptionalField]
            public byte FadeRate;
            /// <summary>
            /// The status and test fields from here on are strings and start empty on a new entry,
            /// but data lacking them loads them as null, so readers meet both empty and null.
            /// </summary>
            [OptionalField]
            public string Current_Mode;
            [OptionalField]
            public string Inhibit_Mode_Active;            
            [OptionalField]
            public string Hardwired_Inhibit_Mode_Active;            
            [OptionalField]
            public string Switched_Maintained_Light_On;

            [OptionalField]
            public string Lamp_Burning_Hours_In_Emergency_Mode;
            [OptionalField]
            public string Total_Lamp_Burning_Hours;
            [OptionalField]
            public string Identification_Active;
            [OptionalField]
            public string Battery_Fully_Charged;
            [OptionalField]
            public string Battery_Changing_State;
            [OptionalField]
            public string Battery_Fault;
            [OptionalField]
            public string Circuit_Defective;
            /// <summary>
            /// Misspelled names here and in the Durating fields below are serialized field names;
            /// keeping them as they stand is what lets existing data load.
            /// </summary>
            [OptionalField]
            public string Lamp_Fauilure;
            [OptionalField]
            public string Function_Test_Completed;
            [OptionalField]
            public string Function_Test_On_Hold;
            [OptionalField]
            public string Function_Test_Failed;
            [OptionalField]
            public string Test_Window_For_Function_Test_Exceeded;
            [OptionalField]
            public string Durating_Test_Completed;
            [OptionalField]
            public string Durating_Test_On_Hold;
            [OptionalField]
            public string Durating_Test_Failed;
            [OptionalField]
            public string Test_Window_For_Durating_Test_Exceeded;
            [OptionalField]
            public string Time_Span_Durating_Test;
            [OptionalField]
            public string Rate_Durating;
            [OptionalField]
            public string Function_Maintained_Light;
            [OptionalField]
            public string Function_Switched_Maintained_Light;
            [OptionalField]
            public string Function_Self_Test_Adjustable;
            [OptionalField]
            public string Function_Intensity_For_Emergency_Mode_Adjustable;
            [OptionalField]
            public string Function_Hardwired_Inhibit_Mode;
            [OptionalField]
            public string Function_Rest_Mode_Terminable_Via_Software;
            [OptionalField]
            public string EmergencyLevel;
            [OptionalField]
            public string EmergencyMinLevel;
            [OptionalField]
            public string EmergencyMaxLevel;
            [OptionalField]
            public string EmergencyRemainTime;
            [OptionalField]
            public string EmergencyTestWindows;
            [OptionalField]
            public string EmergencyFunctionTestHours;
            [OptionalField]
            public string EmergencyFunctionTestInterval;
            [OptionalField]
            public string EmergencyDurationTestHours;
            [OptionalField]
            public string EmergencyDurationTestInterval;
            /// <summary>
            /// The byte argument is never read, so every ECG_Special entry starts identical. new
            /// daliECG_special() without it leaves every colour TC at 0 rather than 65535 and every
            /// string null.
            /// </summary>
            public daliECG_special(byte p1)
            {
                Name = false;
                Curve = 0;
                Scene_COLOR_TYPE_0 = 0;
                Scene_COLOR_TC_0 = 65535;
                Scene_COLOR_TYPE_1 = 0;
                Scene_COLOR_TC_1 = 65535;
                Scene_COLOR_TYPE_2 = 0;
                Scene_COLOR_TC_2 = 65535;
                Scene_COLOR_TYPE_3 = 0;
                Scene_COLOR_TC_3 = 65535;
                Scene_COLOR_TYPE_4 = 0;
                Scene_COLOR_TC_4 = 65535;
                Scene_COLOR_TYPE_5 = 0;
                Scene_COLOR_TC_5 = 65535;
                Scene_COLOR_TYPE_6 = 0;
                Scene_COLOR_TC_6 = 65535;
                Scene_COLOR_TYPE_7 = 0;
                Scene_COLOR_TC_7 = 65535;
                Scene_COLOR_TYPE_8 = 0;
                Scene_COLOR_TC_8 = 65535;
                Scene_COLOR_TYPE_9 = 0;
                Scene_COLOR_TC_9 = 65535;
                Scene_COLOR_TYPE_10 = 0;
                Scene_COLOR_TC_10 = 65535;
                Scene_COLOR_TYPE_11 = 0;
                Scene_COLOR_TC_11 = 65535;
                Scene_COLOR_TYPE_12 = 0;
                Scene_COLOR_TC_12 = 65535;
                Scene_COLOR_TYPE_13 = 0;
                Scene_COLOR_TC_13 = 65535;
                Scene_COLOR_TYPE_14 = 0;
                Scene_COLOR_TC_14 = 65535;
                Scene_COLOR_TYPE_15 = 0;
                Scene_COLOR_TC_15 = 65535;
                FEATURE1 = "00000000";
                FEATURE2 = "00000000";
                FEATURE3 = "00000000";
                FEATURE4 = "00000000";

                DIMMERSTATUS1 = "00000000";
                DIMMERSTATUS2 = "00000000";
                DIMMERSTATUS3 = "00000000";
                DIMMERSTATUS4 = "00000000";
                DIMMERSTATUS5 = "00000000";

                RunningTime = 0x01;
                // emergency
                ErrorValue = 0x03;
                FadeRate = 0x01;
                Current_Mode = string.Empty;
                Inhibit_Mode_Active = string.Empty;
                Hardwired_Inhibit_Mode_Active = string.Empty;
                Switched_Maintained_Light_On = string.Empty; ;
                Lamp_Burning_Hours_In_Emergency_Mode = string.Empty;
                Total_Lamp_Burning_Hours = string.Empty;
                Identification_Active = string.Empty;
                Battery_Fully_Charged = string.Empty;
                Battery_Changing_State = string.Empty;
                Battery_Fault = string.Empty;
                Circuit_Defective = string.Empty;
                Lamp_Fauilure = string.Empty;
                Function_Test_Completed = string.Empty;
                Function_Test_On_Hold = string.Empty;
                Function_Test_Failed = string.Empty;
                Test_Window_For_Function_Test_Exceeded = string.Empty;
                Durating_Test_Completed = string.Empty;
                Durating_Test_On_Hold = string.Empty;
                Durating_Test_Failed = string.Empty;
                Test_Window_For_Durating_Test_Exceeded = string.Empty;
                Time_Span_Durating_Test = string.Empty;
                Rate_Durating = string.Empty;
                Function_Maintained_Light = string.Empty;
                Function_Switched_Maintained_Light = string.Empty;
                Function_Self_Test_Adjustable = string.Empty;
                Function_Intensity_For_Emergency_Mode_Adjustable = string.Empty;
                Function_Hardwired_Inhibit_Mode = string.Empty;
                Function_Rest_Mode_Terminable_Via_Software = string.Empty;
                EmergencyLevel = string.Empty;
                EmergencyMinLevel = string.Empty;
                EmergencyMaxLevel = string.Empty;
                EmergencyRemainTime = string.Empty;
                EmergencyTestWindows = string.Empty;
                EmergencyFunctionTestHours = string.Empty;
                EmergencyFunctionTestInterval = string.Empty;
                EmergencyDurationTestHours = string.Empty;
                EmergencyDurationTestInterval = string.Empty;

            }// constructor
        }// daliECG_special

        /// <summary>
        /// Settings for one button slot: identity bytes, a name, flags, two targets and twelve COM,
        /// DT and DAP ints. Only ENABLE carries OptionalField, and data lacking it loads ENABLE as
        /// false, which matches the constructor default.
        /// </summary>
        [Serializable]
        public struct daliMC_t
        {
            public Boolean ADDRESS_ASSIGNED;
            public byte DEVICE_TYPE;
            public byte Version;
            public byte ADDRESS;
            public string NAME;
            public Boolean VOICE;
            [OptionalField]
            public Boolean ENABLE;
            /// <summary>
            /// Ints rather than bytes, so they can hold -1. TARGET1 starts at 0 and TARGET2 at -1,
            /// so code reading them must tell the two starting values apart.
            /// </summary>
            public int TARGET1;
            public int TARGET2;
            public bool PANEL;
            /// <summary>
            /// COM and DT fields start at -1 and DAP fields at 0.
            /// </summary>
            public int COM_A, COM_B, COM_C, COM_D, COM_E,
                DT_AB, DT_CD, DT_E,
                DAP_A, DAP_B, DAP_C, DAP_D;
            /// <summary>
            /// The index argument becomes ADDRESS and feeds NAME directly; unlike daliSensor_t, no
            /// offset is added.
            /// </summary>
            public daliMC_t(byte p1)
            {
                ADDRESS_ASSIGNED = false;
                DEVICE_TYPE = 0x81;
                Version = 0x00;
                ADDRESS = p1;
                // Integer division binds tighter than +, so the text becomes the tens part
                // followed by the last digit. For p1 = 7 that is 0 then 7, giving Button[07]; for
                // 45 it gives Button[45]; and for 112, 11 then 2 gives Button[112].
                NAME = "Button[" + p1 / 10 + (p1 % 10) + "]";
                VOICE = false;
                ENABLE = false;
                TARGET1 = 0;
                TARGET2 = -1;
                PANEL = false;
                COM_A = COM_B = COM_C = COM_D = COM_E = DT_AB = DT_CD = DT_E = -1;
                DAP_A = DAP_B = DAP_C = DAP_D = 0;
            }// constructor
			
			
        }// daliMC_t

        /// <summary>
        /// Settings for one sensor slot: enable and mask bytes, a name, then 16-slot sets of scene
        /// targets, targets, COM, DT and DAP values, and 8-slot sets of mode, light-level and
        /// sensitivity values. No field here is OptionalField, so a newly added field makes
        /// existing stored data fail to load unless that field is marked optional.
        /// </summary>
        [Serializable]
        public struct daliSensor_t
        {
            public Boolean ADDRESS_ASSIGNED;
            public Boolean ENABLE;
            /// <summary>
            /// The two enable bytes start at 0x00, all bits clear, and the two mask bytes at 0xFF,
            /// all bits set.
            /// </summary>
            public byte ENABLE1;
            public byte ENABLE2;
            public byte MASK1;
            public byte MASK2;
            public byte ADDRESS;
            public string NAME;
            public byte TYPE;
            public Boolean LOOP;
            public byte VERSION;
            /// <summary>
            /// Two scene-target sets, slots 0 to 15 each, all starting at 0.
            /// </summary>
            public int SCENE_TARGET1_0, SCENE_TARGET1_1, SCENE_TARGET1_2, SCENE_TARGET1_3,
                SCENE_TARGET1_4, SCENE_TARGET1_5, SCENE_TARGET1_6, SCENE_TARGET1_7,
                SCENE_TARGET1_8,
                SCENE_TARGET1_9, SCENE_TARGET1_10, SCENE_TARGET1_11, SCENE_TARGET1_12,
                SCENE_TARGET1_13, SCENE_TARGET1_14, SCENE_TARGET1_15,
                SCENE_TARGET2_0, SCENE_TARGET2_1, SCENE_TARGET2_2, SCENE_TARGET2_3,
                SCENE_TARGET2_4, SCENE_TARGET2_5, SCENE_TARGET2_6, SCENE_TARGET2_7,
                SCENE_TARGET2_8,
                SCENE_TARGET2_9, SCENE_TARGET2_10, SCENE_TARGET2_11, SCENE_TARGET2_12,
                SCENE_TARGET2_13, SCENE_TARGET2_14, SCENE_TARGET2_15;
            /// <summary>
            /// The plain target sets start at -1, unlike the scene-target sets above, which start
            /// at 0.
            /// </summary>
            public int TARGET1_0, TARGET1_1, TARGET1_2, TARGET1_3,
                    TARGET1_4, TARGET1_5, TARGET1_6, TARGET1_7, TARGET1_8,
                    TARGET1_9, TARGET1_10, TARGET1_11, TARGET1_12,
                    TARGET1_13, TARGET1_14, TARGET1_15,
                    TARGET2_0, TARGET2_1, TARGET2_2, TARGET2_3,
                    TARGET2_4, TARGET2_5, TARGET2_6, TARGET2_7, TARGET2_8,
                    TARGET2_9, TARGET2_10, TARGET2_11, TARGET2_12,
                    TARGET2_13, TARGET2_14, TARGET2_15;

            /// <summary>
            /// Five 16-slot int sets, all starting at 0. The DT sets here are DT_AB and DT_BC,
            /// whereas daliMC_t has DT_AB, DT_CD and DT_E, so the field names do not line up
            /// between the two structs.
            /// </summary>
            public int COM_A_0, COM_A_1, COM_A_2, COM_A_3,
                    COM_A_4, COM_A_5, COM_A_6, COM_A_7, COM_A_8,
                    COM_A_9, COM_A_10, COM_A_11, COM_A_12,
                    COM_A_13, COM_A_14, COM_A_15,
                    COM_B_0, COM_B_1, COM_B_2, COM_B_3,
                    COM_B_4, COM_B_5, COM_B_6, COM_B_7, COM_B_8,
                    COM_B_9, COM_B_10, COM_B_11, COM_B_12,
                    COM_B_13, COM_B_14, COM_B_15,
                    COM_C_0, COM_C_1, COM_C_2, COM_C_3,
                    COM_C_4, COM_C_5, COM_C_6, COM_C_7, COM_C_8,
                    COM_C_9, COM_C_10, COM_C_11, COM_C_12,
                    COM_C_13, COM_C_14, COM_C_15,
                    DT_AB_0, DT_AB_1, DT_AB_2, DT_AB_3,
                    DT_AB_4, DT_AB_5, DT_AB_6, DT_AB_7, DT_AB_8,
                    DT_AB_9, DT_AB_10, DT_AB_11, DT_AB_12,
                    DT_AB_13, DT_AB_14, DT_AB_15,
                    DT_BC_0, DT_BC_1, DT_BC_2, DT_BC_3,
                    DT_BC_4, DT_BC_5, DT_BC_6, DT_BC_7, DT_BC_8,
                    DT_BC_9, DT_BC_10, DT_BC_11, DT_BC_12,
                    DT_BC_13, DT_BC_14, DT_BC_15;
            /// <summary>
            /// Declared interleaved by slot (A, B, C for slot 0, then for slot 1, and so on) but
            /// assigned letter by letter in the constructor; each field is still set exactly once.
            /// </summary>
            public byte DAP_A_0, DAP_B_0, DAP_C_0, DAP_A_1, DAP_B_1, DAP_C_1,
                    DAP_A_2, DAP_B_2, DAP_C_2, DAP_A_3, DAP_B_3, DAP_C_3,
                    DAP_A_4, DAP_B_4, DAP_C_4, DAP_A_5, DAP_B_5, DAP_C_5,
                    DAP_A_6, DAP_B_6, DAP_C_6, DAP_A_7, DAP_B_7, DAP_C_7,
                    DAP_A_8, DAP_B_8, DAP_C_8,
                    DAP_A_9, DAP_B_9, DAP_C_9, DAP_A_10, DAP_B_10, DAP_C_10,
                    DAP_A_11, DAP_B_11, DAP_C_11, DAP_A_12, DAP_B_12, DAP_C_12,
                    DAP_A_13, DAP_B_13, DAP_C_13, DAP_A_14, DAP_B_14, DAP_C_14,
                    DAP_A_15, DAP_B_15, DAP_C_15;

            /// <summary>
            /// Eight-slot sets. MODE starts true in every slot, LMAX at 650 and every other value
            /// at 0; 650 exceeds a byte, which is why these are ints.
            /// </summary>
            public bool MODE_0, MODE_1, MODE_2, MODE_3,
                    MODE_4, MODE_5, MODE_6, MODE_7;
            public int LMAX_0, LMIN_0, LUX_0, DEVIATION_0,
                    LMAX_1, LMIN_1, LUX_1, DEVIATION_1,
                    LMAX_2, LMIN_2, LUX_2, DEVIATION_2,
                    LMAX_3, LMIN_3, LUX_3, DEVIATION_3,
                    LMAX_4, LMIN_4, LUX_4, DEVIATION_4,
                    LMAX_5, LMIN_5, LUX_5, DEVIATION_5,
                    LMAX_6, LMIN_6, LUX_6, DEVIATION_6,
                    LMAX_7, LMIN_7, LUX_7, DEVIATION_7;
            public byte SENSITIVITY_LUX_0, SENSITIVITY_T_0,
                    SENSITIVITY_LUX_1, SENSITIVITY_T_1,
                    SENSITIVITY_LUX_2, SENSITIVITY_T_2,
                    SENSITIVITY_LUX_3, SENSITIVITY_T_3,
                    SENSITIVITY_LUX_4, SENSITIVITY_T_4,
                    SENSITIVITY_LUX_5, SENSITIVITY_T_5,
                    SENSITIVITY_LUX_6, SENSITIVITY_T_6,
                    SENSITIVITY_LUX_7, SENSITIVITY_T_7,
                    SENSITIVITY_0, SENSITIVITY_1, SENSITIVITY_2, SENSITIVITY_3,
                    SENSITIVITY_4, SENSITIVITY_5, SENSITIVITY_6, SENSITIVITY_7;
            /// <summary>
            /// Offsets the index by 64 for ADDRESS and builds NAME from the offset address, not the
            /// raw index.
            /// </summary>
            public daliSensor_t(byte p1)
            {
                ADDRESS_ASSIGNED = false;
                ENABLE = false;
				ENABLE1 = 0x00;
				ENABLE2 = 0x00;
				MASK1 = 0xFF;
				MASK2 = 0xFF;
                // The sum is computed as an int and cast back to byte. Array indices 0 to 64 give
                // 64 to 128, well inside the byte range; for example, index 5 gives 69.
                ADDRESS = (byte)(p1 + 64);

                // Uses the same tens-plus-last-digit pattern as daliMC_t, but on ADDRESS: index 0
                // gives Sensor[64], and index 64 gives 128, which becomes 12 then 8, or
                // Sensor[128].
                NAME = "Sensor[" + ADDRESS / 10 + (ADDRESS % 10) + "]";
                TYPE = 0x00;
                LOOP = true;
                VERSION = 0x00;

                SCENE_TARGET1_0 = 0;
                SCENE_TARGET1_1 = 0;
                SCENE_TARGET1_2 = 0;
                SCENE_TARGET1_3 = 0;
                SCENE_TARGET1_4 = 0;
                SCENE_TARGET1_5 = 0;
                SCENE_TARGET1_6 = 0;
                SCENE_TARGET1_7 = 0;
                SCENE_TARGET1_8 = 0;
                SCENE_TARGET1_9 = 0;
                SCENE_TARGET1_10 = 0;
                SCENE_TARGET1_11 = 0;
                SCENE_TARGET1_12 = 0;
                SCENE_TARGET1_13 = 0;
                SCENE_TARGET1_14 = 0;
                SCENE_TARGET1_15 = 0;
                SCENE_TARGET2_0 = 0;
                SCENE_TARGET2_1 = 0;
                SCENE_TARGET2_2 = 0;
                SCENE_TARGET2_3 = 0;
                SCENE_TARGET2_4 = 0;
                SCENE_TARGET2_5 = 0;
                SCENE_TARGET2_6 = 0;
                SCENE_TARGET2_7 = 0;
                SCENE_TARGET2_8 = 0;
                SCENE_TARGET2_9 = 0;
                SCENE_TARGET2_10 = 0;
                SCENE_TARGET2_11 = 0;
                SCENE_TARGET2_12 = 0;
                SCENE_TARGET2_13 = 0;
                SCENE_TARGET2_14 = 0;
                SCENE_TARGET2_15 = 0;

                TARGET1_0 = -1;
                TARGET1_1 = -1;
                TARGET1_2 = -1;
                TARGET1_3 = -1;
                TARGET1_4 = -1;
                TARGET1_5 = -1;
                TARGET1_6 = -1;
                TARGET1_7 = -1;
                TARGET1_8 = -1;
                TARGET1_9 = -1;
                TARGET1_10 = -1;
                TARGET1_11 = -1;
                TARGET1_12 = -1;
                TARGET1_13 = -1;
                TARGET1_14 = -1;
                TARGET1_15 = -1;
                TARGET2_0 = -1;
                TARGET2_1 = -1;
                TARGET2_2 = -1;
                TARGET2_3 = -1;
                TARGET2_4 = -1;
                TARGET2_5 = -1;
                TARGET2_6 = -1;
                TARGET2_7 = -1;
                TARGET2_8 = -1;
                TARGET2_9 = -1;
                TARGET2_10 = -1;
                TARGET2_11 = -1;
                TARGET2_12 = -1;
                TARGET2_13 = -1;
                TARGET2_14 = -1;
                TARGET2_15 = -1;

                COM_A_0 = COM_A_1 = COM_A_2 = COM_A_3 = COM_A_4 = COM_A_5 = COM_A_6 = COM_A_7 = COM_A_8 = 0;
                COM_A_9 = COM_A_10 = COM_A_11 = COM_A_12 = COM_A_13 = COM_A_14 = COM_A_15 = 0;
                COM_B_0 = COM_B_1 = COM_B_2 = COM_B_3 = COM_B_4 = COM_B_5 = COM_B_6 = COM_B_7 = COM_B_8 = 0;
                COM_B_9 = COM_B_10 = COM_B_11 = COM_B_12 = COM_B_13 = COM_B_14 = COM_B_15 = 0;
                COM_C_0 = COM_C_1 = COM_C_2 = COM_C_3 = COM_C_4 = COM_C_5 = COM_C_6 = COM_C_7 = COM_C_8 = 0;
                COM_C_9 = COM_C_10 = COM_C_11 = COM_C_12 = COM_C_13 = COM_C_14 = COM_C_15 = 0;
                DT_AB_0 = DT_AB_1 = DT_AB_2 = DT_AB_3 = DT_AB_4 = DT_AB_5 = DT_AB_6 = DT_AB_7 = DT_AB_8 = 0;
                DT_AB_9 = DT_AB_10 = DT_AB_11 = DT_AB_12 = DT_AB_13 = DT_AB_14 = DT_AB_15 = 0;
                DT_BC_0 = DT_BC_1 = DT_BC_2 = DT_BC_3 = DT_BC_4 = DT_BC_5 = DT_BC_6 = DT_BC_7 = DT_BC_8 = 0;
                DT_BC_9 = DT_BC_10 = DT_BC_11 = DT_BC_12 = DT_BC_13 = DT_BC_14 = DT_BC_15 = 0;
                DAP_A_0 = DAP_A_1 = DAP_A_2 = DAP_A_3 = DAP_A_4 = DAP_A_5 = DAP_A_6 = DAP_A_7 = DAP_A_8 = 0;
                DAP_A_9 = DAP_A_10 = DAP_A_11 = DAP_A_12 = DAP_A_13 = DAP_A_14 = DAP_A_15 = 0;
                DAP_B_0 = DAP_B_1 = DAP_B_2 = DAP_B_3 = DAP_B_4 = DAP_B_5 = DAP_B_6 = DAP_B_7 = DAP_B_8 = 0;
                DAP_B_9 = DAP_B_10 = DAP_B_11 = DAP_B_12 = DAP_B_13 = DAP_B_14 = DAP_B_15 = 0;
                DAP_C_0 = DAP_C_1 = DAP_C_2 = DAP_C_3 = DAP_C_4 = DAP_C_5 = DAP_C_6 = DAP_C_7 = DAP_C_8 = 0;
                DAP_C_9 = DAP_C_10 = DAP_C_11 = DAP_C_12 = DAP_C_13 = DAP_C_14 = DAP_C_15 = 0;

                MODE_0 = MODE_1 = MODE_2 = MODE_3 = MODE_4 = MODE_5 = MODE_6 = MODE_7 = true;
                LMAX_0 = 650;
                LMAX_1 = 650;
                LMAX_2 = 650;
                LMAX_3 = 650;
                LMAX_4 = 650;
                LMAX_5 = 650;
                LMAX_6 = 650;
                LMAX_7 = 650;
                LMIN_0 = LMIN_1 = LMIN_2 = LMIN_3 = LMIN_4 = LMIN_5 = LMIN_6 = LMIN_7 = 0;
                SENSITIVITY_LUX_0 = SENSITIVITY_LUX_1 = SENSITIVITY_LUX_2 = SENSITIVITY_LUX_3 = SENSITIVITY_LUX_4 = SENSITIVITY_LUX_5 = SENSITIVITY_LUX_6 = SENSITIVITY_LUX_7 = 0;
                SENSITIVITY_T_0 = SENSITIVITY_T_1 = SENSITIVITY_T_2 = SENSITIVITY_T_3 = SENSITIVITY_T_4 = SENSITIVITY_T_5 = SENSITIVITY_T_6 = SENSITIVITY_T_7 = 0;
                LUX_0 = LUX_1 = LUX_2 = LUX_3 = LUX_4 = LUX_5 = LUX_6 = LUX_7 = 0;
                DEVIATION_0 = DEVIATION_1 = DEVIATION_2 = DEVIATION_3 = DEVIATION_4 = DEVIATION_5 = DEVIATION_6 = DEVIATION_7 = 0;
                SENSITIVITY_0 = SENSITIVITY_1 = SENSITIVITY_2 = SENSITIVITY_3 = SENSITIVITY_4 = SENSITIVITY_5 = SENSITIVITY_6 = SENSITIVITY_7 = 0;

            }// constructor
			
			
        }// daliSensor_t
        /// <summary>
        /// One of sixteen entries, each with an Id, an ASSIGNED flag, two parallel DA1 and DA2
        /// groups (each holding two int addresses, an int command and a byte value) and a Mode.
        /// Each Address2 starts at -1, while each Address1 and the other fields start at 0.
        /// </summary>
        [Serializable]
        public struct daliPs_t
        {
            public int Id;
            public bool ASSIGNED;
            public int DA1_Address1, DA1_Address2, DA1_Command;
            public byte DA1_value;
            public int DA2_Address1, DA2_Address2, DA2_Command;
            public byte DA2_value;
            public int Mode;

            /// <summary>
            /// Unlike the other structs, this constructor takes an int and stores it as Id. new
            /// daliPs_t() without it would give both Address2 fields 0 instead of -1.
            /// </summary>
            public daliPs_t(int id)
            {
                Id = id;
                ASSIGNED = false;
                DA1_Address1 = 0;
                DA1_Address2 = -1;
                DA1_Command = 0;
                DA1_value = 0;
                DA2_Address1 = 0;
                DA2_Address2 = -1;
                DA2_Command = 0;
                DA2_value = 0;
                Mode = 0;
            }
        }
    }
}
