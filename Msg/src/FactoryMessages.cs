/*
 * Declares one BaseMessage subclass per (id, sub id) pair, each holding a data item built with it
 * and returning that item from GetData. Factory's codec reaches the data only through that method:
 * MessageToCleanBinary writes the id byte, then the sub id byte when HasSubId(id) is true, then
 * GetData().SaveToBinary. CreateFromCleanBinary reads the same bytes, gets the message from
 * CreateMessageById and fills its item with LoadFromBinary. Each class gives the same pair to
 * MessageAttribute and to its base constructor, along with the object Factory.Instance() returns.
 * A few pairs share a data type, such as VariableData for 97/0, 127/0 and 255/0.
 */
namespace Msg
{
    // The messages the factory creates that no other file defines. Each pairs its (id, sub id) with
    // the data type these files already hold for it: the request/response, input/output and _EXT
    // pairings of the ids around it, the data item titles, and the names in the program's
    // Communication/MessageId.cs. Ids without a fitting type are left out of the factory.

    [MessageAttribute(92, 3, "MIVOMEX_MSG_SSB_CW_CANCELLER")]
    public class Message_92_3 : BaseMessage
    {
        /// <summary>
        /// Made together with the message, so a message built with new encodes this item's starting
        /// values until its fields are set. A decoded message keeps whatever LoadFromBinary read in
        /// this same object.
        /// </summary>
        public tMIVOMEX_MSG_SSB_CW_CANCELLER Data = new tMIVOMEX_MSG_SSB_CW_CANCELLER();
        /// <summary>
        /// Takes the same 92, 3 as the attribute above; a new class keeps both places and its
        /// GetData in step, as the classes here do.
        /// </summary>
        public Message_92_3() : base(92, 3, Factory.Instance()) { }
        /// <summary>
        /// Returns the Data field itself. Bytes loaded in CreateFromCleanBinary therefore land in
        /// Data, and values set on Data before MessageToCleanBinary are the ones written.
        /// </summary>
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Id 93 has sub ids 1, 2, 14 and 18 in this file. CreateFromCleanBinary reads a sub id byte
    /// only when HasSubId(93) is true; otherwise it asks CreateMessageById for (93, 0), a pair none
    /// of these four has.
    /// </summary>
    [MessageAttribute(93, 1, "MIVOMEX_MSG_SSB_XO_DEFAULTS_OUT")]
    public class Message_93_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_DEFAULTS_OUT Data = new tMIVOMEX_MSG_SSB_XO_DEFAULTS_OUT();
        public Message_93_1() : base(93, 1, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// If LoadFromBinary rejects the data after 93 and 2, the EWrongFormat text starts "Invalid
    /// message 93,2 data " and ends with the whole binary as BinaryToGp2 writes it.
    /// </summary>
    [MessageAttribute(93, 2, "MIVOMEX_MSG_SSB_TCXO_TABLE_OUT")]
    public class Message_93_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_TCXO_TABLE_OUT Data = new tMIVOMEX_MSG_SSB_TCXO_TABLE_OUT();
        public Message_93_2() : base(93, 2, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// A clean binary that starts with the bytes 93 and 14 reaches CreateMessageById as (93, 14)
    /// when HasSubId(93) holds. The remaining bytes go to LoadFromBinary on the data item of the
    /// message returned.
    /// </summary>
    [MessageAttribute(93, 14, "MIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT")]
    public class Message_93_14 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT Data = new tMIVOMEX_MSG_SSB_XO_RTC_TABLE_OUT();
        public Message_93_14() : base(93, 14, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// The attribute's text name plays no part in the codec: encoding and decoding go only by id,
    /// sub id and the bytes of the data item.
    /// </summary>
    [MessageAttribute(93, 18, "MIVOMEX_MSG_SSB_XO_TEMP_REC_VALUE")]
    public class Message_93_18 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_TEMP_REC_VALUE Data = new tMIVOMEX_MSG_SSB_XO_TEMP_REC_VALUE();
        public Message_93_18() : base(93, 18, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Takes VariableData, like 127/0 and 255/0. Each message still builds its own instance in its
    /// field, so decoding one of them leaves the others untouched.
    /// </summary>
    [MessageAttribute(97, 0, "MIVOMEX_MSG_SSB_USER_OUTPUT_BEGIN")]
    public class Message_97_0 : BaseMessage
    {
        public VariableData Data = new VariableData();
        public Message_97_0() : base(97, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// When HasSubId(127) is false, the codec writes only the id byte ahead of the data and reads
    /// no second byte, so the 0 given here never appears in a clean binary.
    /// </summary>
    [MessageAttribute(127, 0, "MIVOMEX_MSG_SSB_USER_OUTPUT_END")]
    public class Message_127_0 : BaseMessage
    {
        public VariableData Data = new VariableData();
        public Message_127_0() : base(127, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// An empty binary never reaches this class or any other: CreateFromCleanBinary throws
    /// EWrongFormat with "Empty message" before it knows the id.
    /// </summary>
    [MessageAttribute(128, 0, "MIVOMEX_MSG_SSB_INITIALIZE")]
    public class Message_128_0 : BaseMessage
    {
        /// <summary>
        /// If the data after 128 fails to load while HasSubId(128) is false, the error reads
        /// "Invalid message 128,0 data " followed by the binary; the 0 is subId left at its
        /// starting value.
        /// </summary>
        public tMIVOMEX_MSG_SSB_INITIALIZE Data = new tMIVOMEX_MSG_SSB_INITIALIZE();
        public Message_128_0() : base(128, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Both the name and the data type carry the SIRF_ prefix where most neighbours carry MIVOMEX_.
    /// The codec reads neither, so the prefix has no effect on the bytes.
    /// </summary>
    [MessageAttribute(129, 0, "SIRF_MSG_SSB_SET_NMEA_MODE")]
    public class Message_129_0 : BaseMessage
    {
        public tSIRF_MSG_SSB_SET_NMEA_MODE Data = new tSIRF_MSG_SSB_SET_NMEA_MODE();
        public Message_129_0() : base(129, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Setting and polling the almanac are separate pairs, 130/0 here and 146/0 below, each with a
    /// data type of its own.
    /// </summary>
    [MessageAttribute(130, 0, "MIVOMEX_MSG_SSB_SET_ALMANAC")]
    public class Message_130_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_ALMANAC Data = new tMIVOMEX_MSG_SSB_SET_ALMANAC();
        public Message_130_0() : base(130, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Even this poll has a data type of its own rather than EmptyData, so its LoadFromBinary and
    /// SaveToBinary decide how many bytes follow the id.
    /// </summary>
    [MessageAttribute(132, 0, "MIVOMEX_MSG_SSB_POLL_SW_VERSION")]
    public class Message_132_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_POLL_SW_VERSION Data = new tMIVOMEX_MSG_SSB_POLL_SW_VERSION();
        public Message_132_0() : base(132, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// For ids 133 to 137, each with one class at sub id 0, the id byte alone decides which pair
    /// CreateMessageById gets whenever HasSubId is false for that id.
    /// </summary>
    [MessageAttribute(133, 0, "MIVOMEX_MSG_SSB_SET_DGPS_SOURCE")]
    public class Message_133_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_DGPS_SOURCE Data = new tMIVOMEX_MSG_SSB_SET_DGPS_SOURCE();
        public Message_133_0() : base(133, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(134, 0, "MIVOMEX_MSG_SSB_SET_PORT_VALUES")]
    public class Message_134_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_PORT_VALUES Data = new tMIVOMEX_MSG_SSB_SET_PORT_VALUES();
        public Message_134_0() : base(134, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(135, 0, "MIVOMEX_MSG_SSB_SET_PORT_PROTOCOL")]
    public class Message_135_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_PORT_PROTOCOL Data = new tMIVOMEX_MSG_SSB_SET_PORT_PROTOCOL();
        public Message_135_0() : base(135, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(136, 0, "MIVOMEX_MSG_SSB_SET_NAV_MODE")]
    public class Message_136_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_NAV_MODE Data = new tMIVOMEX_MSG_SSB_SET_NAV_MODE();
        public Message_136_0() : base(136, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(137, 0, "MIVOMEX_MSG_SSB_SET_DOP_MODE")]
    public class Message_137_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_DOP_MODE Data = new tMIVOMEX_MSG_SSB_SET_DOP_MODE();
        public Message_137_0() : base(137, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(139, 0, "MIVOMEX_MSG_SSB_SET_ELEV_MASK")]
    public class Message_139_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_ELEV_MASK Data = new tMIVOMEX_MSG_SSB_SET_ELEV_MASK();
        public Message_139_0() : base(139, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(140, 0, "MIVOMEX_MSG_SSB_SET_POWER_MASK")]
    public class Message_140_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_POWER_MASK Data = new tMIVOMEX_MSG_SSB_SET_POWER_MASK();
        public Message_140_0() : base(140, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(143, 0, "MIVOMEX_MSG_SSB_SET_STAT_NAV")]
    public class Message_143_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_STAT_NAV Data = new tMIVOMEX_MSG_SSB_SET_STAT_NAV();
        public Message_143_0() : base(143, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(144, 0, "MIVOMEX_MSG_SSB_POLL_CLOCK_STATUS")]
    public class Message_144_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_POLL_CLOCK_STATUS Data = new tMIVOMEX_MSG_SSB_POLL_CLOCK_STATUS();
        public Message_144_0() : base(144, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(146, 0, "MIVOMEX_MSG_SSB_POLL_ALMANAC")]
    public class Message_146_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_POLL_ALMANAC Data = new tMIVOMEX_MSG_SSB_POLL_ALMANAC();
        public Message_146_0() : base(146, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Polling the ephemeris is 147/0 and setting it is 149/0; between them sits 148/0, which
    /// carries EmptyData.
    /// </summary>
    [MessageAttribute(147, 0, "MIVOMEX_MSG_SSB_POLL_EPHEMERIS")]
    public class Message_147_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_POLL_EPHEMERIS Data = new tMIVOMEX_MSG_SSB_POLL_EPHEMERIS();
        public Message_147_0() : base(147, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Uses EmptyData, as 212/13 and 212/15 do further down; each of the three still holds a
    /// separate instance.
    /// </summary>
    [MessageAttribute(148, 0, "MIVOMEX_MSG_SSB_FLASH_UPDATE")]
    public class Message_148_0 : BaseMessage
    {
        public EmptyData Data = new EmptyData();
        public Message_148_0() : base(148, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(149, 0, "MIVOMEX_MSG_SSB_SET_EPHEMERIS")]
    public class Message_149_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_EPHEMERIS Data = new tMIVOMEX_MSG_SSB_SET_EPHEMERIS();
        public Message_149_0() : base(149, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(150, 0, "MIVOMEX_MSG_SSB_SET_OP_MODE")]
    public class Message_150_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_OP_MODE Data = new tMIVOMEX_MSG_SSB_SET_OP_MODE();
        public Message_150_0() : base(150, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Another SIRF_-named pair; 129/0, 151/0 and 166/0 are the ones among them with sub id 0.
    /// </summary>
    [MessageAttribute(151, 0, "SIRF_MSG_SSB_SET_LOW_POWER")]
    public class Message_151_0 : BaseMessage
    {
        public tSIRF_MSG_SSB_SET_LOW_POWER Data = new tSIRF_MSG_SSB_SET_LOW_POWER();
        public Message_151_0() : base(151, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(152, 0, "MIVOMEX_MSG_SSB_NAV_POLL_RECEIVER_PARAMS")]
    public class Message_152_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_NAV_POLL_RECEIVER_PARAMS Data = new tMIVOMEX_MSG_SSB_NAV_POLL_RECEIVER_PARAMS();
        public Message_152_0() : base(152, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Id 161 has sub ids 1 to 3, 5 to 9, 35 and 36 here. Decoding reaches any of them only when
    /// HasSubId(161) is true, since otherwise CreateMessageById is asked for (161, 0).
    /// </summary>
    [MessageAttribute(161, 1, "MIVOMEX_MSG_SSB_DEMO_SET_RESTART_MODE")]
    public class Message_161_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DEMO_SET_RESTART_MODE Data = new tMIVOMEX_MSG_SSB_DEMO_SET_RESTART_MODE();
        public Message_161_1() : base(161, 1, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(161, 2, "MIVOMEX_MSG_SSB_DEMO_TEST_CPU_STRESS")]
    public class Message_161_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DEMO_TEST_CPU_STRESS Data = new tMIVOMEX_MSG_SSB_DEMO_TEST_CPU_STRESS();
        public Message_161_2() : base(161, 2, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(161, 3, "MIVOMEX_MSG_SSB_DEMO_STOP_TEST_APP")]
    public class Message_161_3 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DEMO_STOP_TEST_APP Data = new tMIVOMEX_MSG_SSB_DEMO_STOP_TEST_APP();
        public Message_161_3() : base(161, 3, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(161, 5, "MIVOMEX_MSG_SSB_DEMO_START_GPS_ENGINE")]
    public class Message_161_5 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DEMO_START_GPS_ENGINE Data = new tMIVOMEX_MSG_SSB_DEMO_START_GPS_ENGINE();
        public Message_161_5() : base(161, 5, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(161, 6, "MIVOMEX_MSG_SSB_DEMO_STOP_GPS_ENGINE")]
    public class Message_161_6 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DEMO_STOP_GPS_ENGINE Data = new tMIVOMEX_MSG_SSB_DEMO_STOP_GPS_ENGINE();
        public Message_161_6() : base(161, 6, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// The name ends in _IN, but the data type, tMIVOMEX_MSG_SSB_SIRFNAV_START, has no suffix.
    /// 161/8 below pairs its _IN name with tMIVOMEX_MSG_SSB_SIRFNAV_STOP the same way.
    /// </summary>
    [MessageAttribute(161, 7, "MIVOMEX_MSG_SSB_SIRFNAV_START_IN")]
    public class Message_161_7 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SIRFNAV_START Data = new tMIVOMEX_MSG_SSB_SIRFNAV_START();
        public Message_161_7() : base(161, 7, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(161, 8, "MIVOMEX_MSG_SSB_SIRFNAV_STOP_IN")]
    public class Message_161_8 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SIRFNAV_STOP Data = new tMIVOMEX_MSG_SSB_SIRFNAV_STOP();
        public Message_161_8() : base(161, 8, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(161, 9, "MIVOMEX_MSG_SSB_DEMO_START_NAV_ENGINE")]
    public class Message_161_9 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DEMO_START_NAV_ENGINE Data = new tMIVOMEX_MSG_SSB_DEMO_START_NAV_ENGINE();
        public Message_161_9() : base(161, 9, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// 35 and 36 follow 9 with nothing between them in this file; the start carries a SIRF_ type
    /// and the stop a MIVOMEX_ type, each separate.
    /// </summary>
    [MessageAttribute(161, 35, "SIRF_MSG_SSB_DEMO_TEST_DUT_START")]
    public class Message_161_35 : BaseMessage
    {
        public tSIRF_MSG_SSB_DEMO_TEST_DUT_START Data = new tSIRF_MSG_SSB_DEMO_TEST_DUT_START();
        public Message_161_35() : base(161, 35, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(161, 36, "MIVOMEX_MSG_SSB_DEMO_TEST_DUT_STOP")]
    public class Message_161_36 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DEMO_TEST_DUT_STOP Data = new tMIVOMEX_MSG_SSB_DEMO_TEST_DUT_STOP();
        public Message_161_36() : base(161, 36, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(166, 0, "SIRF_MSG_SSB_SET_MSG_RATE")]
    public class Message_166_0 : BaseMessage
    {
        public tSIRF_MSG_SSB_SET_MSG_RATE Data = new tSIRF_MSG_SSB_SET_MSG_RATE();
        public Message_166_0() : base(166, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(167, 0, "MIVOMEX_MSG_SSB_SET_LOW_POWER_PARAMS")]
    public class Message_167_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_LOW_POWER_PARAMS Data = new tMIVOMEX_MSG_SSB_SET_LOW_POWER_PARAMS();
        public Message_167_0() : base(167, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(168, 0, "MIVOMEX_MSG_SSB_POLL_CMD_PARAM")]
    public class Message_168_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_POLL_CMD_PARAM Data = new tMIVOMEX_MSG_SSB_POLL_CMD_PARAM();
        public Message_168_0() : base(168, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// The name says SET_SBAS_PARAM while the data type is tMIVOMEX_MSG_SSB_SET_SBAS_PRN; only that
    /// type's LoadFromBinary and SaveToBinary shape the bytes of this pair.
    /// </summary>
    [MessageAttribute(170, 0, "MIVOMEX_MSG_SSB_SET_SBAS_PARAM")]
    public class Message_170_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SET_SBAS_PRN Data = new tMIVOMEX_MSG_SSB_SET_SBAS_PRN();
        public Message_170_0() : base(170, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// A response pair whose data type is named for the command,
    /// tMIVOMEX_MSG_SSB_TRKR_FLASHSTORE_CMD; 178/7 below does the same with the CONFIG command
    /// type.
    /// </summary>
    [MessageAttribute(178, 5, "MIVOMEX_MSG_SSB_TRKR_FLASHSTORE_RSP")]
    public class Message_178_5 : BaseMessage
    {
        /// <summary>
        /// Decoding this response fills an object of the command's type, so code reading Data works
        /// with the command's fields.
        /// </summary>
        public tMIVOMEX_MSG_SSB_TRKR_FLASHSTORE_CMD Data = new tMIVOMEX_MSG_SSB_TRKR_FLASHSTORE_CMD();
        public Message_178_5() : base(178, 5, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(178, 7, "MIVOMEX_MSG_SSB_TRKR_CONFIG_RSP")]
    public class Message_178_7 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_TRKR_CONFIG_CMD Data = new tMIVOMEX_MSG_SSB_TRKR_CONFIG_CMD();
        public Message_178_7() : base(178, 7, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Sub ids under id 178 here are 5, 7, 63, 77, 78, 144 and 145. The sub id byte, read only when
    /// HasSubId(178) is true, is what tells them apart.
    /// </summary>
    [MessageAttribute(178, 63, "MIVOMEX_MSG_SSB_GPIO_TRIG_SOURCE_RSP")]
    public class Message_178_63 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_GPIO_TRIG_SOURCE_RSP Data = new tMIVOMEX_MSG_SSB_GPIO_TRIG_SOURCE_RSP();
        public Message_178_63() : base(178, 63, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// 77 and 78 are neighbours, with a SIRF_ type for the content and a MIVOMEX_ type for the end;
    /// decoding picks between them by the sub id alone.
    /// </summary>
    [MessageAttribute(178, 77, "SIRF_MSG_SSB_BBRAM_BACK_DATA_CONTENT")]
    public class Message_178_77 : BaseMessage
    {
        public tSIRF_MSG_SSB_BBRAM_BACK_DATA_CONTENT Data = new tSIRF_MSG_SSB_BBRAM_BACK_DATA_CONTENT();
        public Message_178_77() : base(178, 77, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(178, 78, "MIVOMEX_MSG_SSB_BBRAM_BACK_DATA_TERM")]
    public class Message_178_78 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_BBRAM_BACK_DATA_TERM Data = new tMIVOMEX_MSG_SSB_BBRAM_BACK_DATA_TERM();
        public Message_178_78() : base(178, 78, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Sub id 144 is over 127 but still fits the single byte that CreateFromCleanBinary reads into
    /// subId, whose range is 0 to 255.
    /// </summary>
    [MessageAttribute(178, 144, "MIVOMEX_MSG_SSB_PM_PROMPT_OUT")]
    public class Message_178_144 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PM_PROMPT_OUT Data = new tMIVOMEX_MSG_SSB_PM_PROMPT_OUT();
        public Message_178_144() : base(178, 144, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(178, 145, "MIVOMEX_MSG_SSB_PM_ACK_OUT")]
    public class Message_178_145 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PM_ACK_OUT Data = new tMIVOMEX_MSG_SSB_PM_ACK_OUT();
        public Message_178_145() : base(178, 145, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Another EmptyData pair. 212/14, between it and 212/15, has a data type of its own, so the
    /// three sub ids of id 212 don't all share one layout.
    /// </summary>
    [MessageAttribute(212, 13, "MIVOMEX_MSG_SSB_UTC_MODEL_REQ")]
    public class Message_212_13 : BaseMessage
    {
        public EmptyData Data = new EmptyData();
        public Message_212_13() : base(212, 13, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(212, 14, "SIRF_MSG_SSB_STORAGE_SETTINGS_REQ")]
    public class Message_212_14 : BaseMessage
    {
        public tSIRF_MSG_SSB_STORAGE_SETTINGS_REQ Data = new tSIRF_MSG_SSB_STORAGE_SETTINGS_REQ();
        public Message_212_14() : base(212, 14, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(212, 15, "MIVOMEX_MSG_SSB_EXT_STORAGE_MAP_REQ")]
    public class Message_212_15 : BaseMessage
    {
        public EmptyData Data = new EmptyData();
        public Message_212_15() : base(212, 15, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Opening and closing a session are 213/1 and 213/2, each with its own request type.
    /// </summary>
    [MessageAttribute(213, 1, "MIVOMEX_MSG_SSB_SESSION_OPEN_REQ")]
    public class Message_213_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SESSION_OPEN_REQ Data = new tMIVOMEX_MSG_SSB_SESSION_OPEN_REQ();
        public Message_213_1() : base(213, 1, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(213, 2, "MIVOMEX_MSG_SSB_SESSION_CLOSE_REQ")]
    public class Message_213_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SESSION_CLOSE_REQ Data = new tMIVOMEX_MSG_SSB_SESSION_CLOSE_REQ();
        public Message_213_2() : base(213, 2, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(214, 0, "MIVOMEX_MSG_SSB_HW_CONFIG_RSP")]
    public class Message_214_0 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_HW_CONFIG_RSP Data = new tMIVOMEX_MSG_SSB_HW_CONFIG_RSP();
        public Message_214_0() : base(214, 0, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Id 215 has sub ids 1 to 5 and 16 here. A clean binary holding only the byte 215 throws
    /// "Invalid message length" when HasSubId(215) is true, before CreateMessageById is called.
    /// </summary>
    [MessageAttribute(215, 1, "MIVOMEX_MSG_SSB_APRX_MS_POSITION_RSP")]
    public class Message_215_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_APRX_MS_POSITION_RSP Data = new tMIVOMEX_MSG_SSB_APRX_MS_POSITION_RSP();
        public Message_215_1() : base(215, 1, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(215, 2, "SIRF_MSG_SSB_TIME_TRANSFER_RSP")]
    public class Message_215_2 : BaseMessage
    {
        public tSIRF_MSG_SSB_TIME_TRANSFER_RSP Data = new tSIRF_MSG_SSB_TIME_TRANSFER_RSP();
        public Message_215_2() : base(215, 2, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(215, 3, "MIVOMEX_MSG_SSB_FREQ_TRANSFER_RSP")]
    public class Message_215_3 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_FREQ_TRANSFER_RSP Data = new tMIVOMEX_MSG_SSB_FREQ_TRANSFER_RSP();
        public Message_215_3() : base(215, 3, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(215, 4, "MIVOMEX_MSG_SSB_NAV_SF_123_RSP")]
    public class Message_215_4 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_NAV_SF_123_RSP Data = new tMIVOMEX_MSG_SSB_NAV_SF_123_RSP();
        public Message_215_4() : base(215, 4, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(215, 5, "MIVOMEX_MSG_SSB_NAV_SF_45_RSP")]
    public class Message_215_5 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_NAV_SF_45_RSP Data = new tMIVOMEX_MSG_SSB_NAV_SF_45_RSP();
        public Message_215_5() : base(215, 5, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(215, 16, "MIVOMEX_MSG_SSB_MAP_DATA")]
    public class Message_215_16 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_MAP_DATA Data = new tMIVOMEX_MSG_SSB_MAP_DATA();
        public Message_215_16() : base(215, 16, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Named _IN, yet the data type tMIVOMEX_MSG_SSB_ACKNACK_ERROR has no suffix and writes ACKNACK
    /// as one word. 216/2 below pairs REJECT_IN with tMIVOMEX_MSG_SSB_REJECT_CP.
    /// </summary>
    [MessageAttribute(216, 1, "MIVOMEX_MSG_SSB_ACK_NACK_ERROR_IN")]
    public class Message_216_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_ACKNACK_ERROR Data = new tMIVOMEX_MSG_SSB_ACKNACK_ERROR();
        public Message_216_1() : base(216, 1, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(216, 2, "MIVOMEX_MSG_SSB_REJECT_IN")]
    public class Message_216_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_REJECT_CP Data = new tMIVOMEX_MSG_SSB_REJECT_CP();
        public Message_216_2() : base(216, 2, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Id 218 has seven sub ids here, 1 to 7, each with a request type of its own.
    /// </summary>
    [MessageAttribute(218, 1, "MIVOMEX_MSG_SSB_PWR_MODE_APM_REQ")]
    public class Message_218_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PWR_MODE_APM_REQ Data = new tMIVOMEX_MSG_SSB_PWR_MODE_APM_REQ();
        public Message_218_1() : base(218, 1, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(218, 2, "MIVOMEX_MSG_SSB_PWR_MODE_MPM_REQ")]
    public class Message_218_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PWR_MODE_MPM_REQ Data = new tMIVOMEX_MSG_SSB_PWR_MODE_MPM_REQ();
        public Message_218_2() : base(218, 2, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(218, 3, "MIVOMEX_MSG_SSB_PWR_MODE_TP_REQ")]
    public class Message_218_3 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PWR_MODE_TP_REQ Data = new tMIVOMEX_MSG_SSB_PWR_MODE_TP_REQ();
        public Message_218_3() : base(218, 3, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(218, 4, "MIVOMEX_MSG_SSB_PWR_MODE_PTF_REQ")]
    public class Message_218_4 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PWR_MODE_PTF_REQ Data = new tMIVOMEX_MSG_SSB_PWR_MODE_PTF_REQ();
        public Message_218_4() : base(218, 4, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(218, 5, "MIVOMEX_MSG_SSB_PWR_MODE_FPM_REQ")]
    public class Message_218_5 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PWR_MODE_FPM_REQ Data = new tMIVOMEX_MSG_SSB_PWR_MODE_FPM_REQ();
        public Message_218_5() : base(218, 5, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(218, 6, "MIVOMEX_MSG_SSB_PWR_MODE_LPM_REQ")]
    public class Message_218_6 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PWR_MODE_LPM_REQ Data = new tMIVOMEX_MSG_SSB_PWR_MODE_LPM_REQ();
        public Message_218_6() : base(218, 6, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// The V2 request at sub id 7 has a type apart from the one 218/4 uses, so changing either
    /// layout leaves the other pair's bytes as they were.
    /// </summary>
    [MessageAttribute(218, 7, "MIVOMEX_MSG_SSB_PWR_MODE_PTF_V2_REQ")]
    public class Message_218_7 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PWR_MODE_PTF_V2_REQ Data = new tMIVOMEX_MSG_SSB_PWR_MODE_PTF_V2_REQ();
        public Message_218_7() : base(218, 7, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(220, 1, "SIRF_MSG_SSB_CW_CONFIG")]
    public class Message_220_1 : BaseMessage
    {
        public tSIRF_MSG_SSB_CW_CONFIG Data = new tSIRF_MSG_SSB_CW_CONFIG();
        public Message_220_1() : base(220, 1, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Id 221 has sub ids 1 to 9 and 15 here, each with an _IN type; 15 follows 9 with nothing
    /// between them in this file.
    /// </summary>
    [MessageAttribute(221, 1, "MIVOMEX_MSG_SSB_XO_OUTPUT_CONTROL_IN")]
    public class Message_221_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_OUTPUT_CONTROL_IN Data = new tMIVOMEX_MSG_SSB_XO_OUTPUT_CONTROL_IN();
        public Message_221_1() : base(221, 1, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(221, 2, "MIVOMEX_MSG_SSB_XO_DEFAULTS_IN")]
    public class Message_221_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_DEFAULTS_IN Data = new tMIVOMEX_MSG_SSB_XO_DEFAULTS_IN();
        public Message_221_2() : base(221, 2, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(221, 3, "MIVOMEX_MSG_SSB_TCXO_TABLE_IN")]
    public class Message_221_3 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_TCXO_TABLE_IN Data = new tMIVOMEX_MSG_SSB_TCXO_TABLE_IN();
        public Message_221_3() : base(221, 3, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(221, 4, "MIVOMEX_MSG_SSB_XO_TEST_CONTROL_IN")]
    public class Message_221_4 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_TEST_CONTROL_IN Data = new tMIVOMEX_MSG_SSB_XO_TEST_CONTROL_IN();
        public Message_221_4() : base(221, 4, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(221, 5, "MIVOMEX_MSG_SSB_XO_POLY_IN")]
    public class Message_221_5 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_POLY_IN Data = new tMIVOMEX_MSG_SSB_XO_POLY_IN();
        public Message_221_5() : base(221, 5, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(221, 6, "MIVOMEX_MSG_SSB_XO_TABLE_IN")]
    public class Message_221_6 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_TABLE_IN Data = new tMIVOMEX_MSG_SSB_XO_TABLE_IN();
        public Message_221_6() : base(221, 6, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(221, 7, "MIVOMEX_MSG_SSB_XO_FILL_TABLE_DATA_IN")]
    public class Message_221_7 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_FILL_TABLE_DATA_IN Data = new tMIVOMEX_MSG_SSB_XO_FILL_TABLE_DATA_IN();
        public Message_221_7() : base(221, 7, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(221, 8, "MIVOMEX_MSG_SSB_XO_CLEAR_TABLE_IN")]
    public class Message_221_8 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_CLEAR_TABLE_IN Data = new tMIVOMEX_MSG_SSB_XO_CLEAR_TABLE_IN();
        public Message_221_8() : base(221, 8, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(221, 9, "MIVOMEX_MSG_SSB_XO_CPRIME_IN")]
    public class Message_221_9 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_CPRIME_IN Data = new tMIVOMEX_MSG_SSB_XO_CPRIME_IN();
        public Message_221_9() : base(221, 9, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(221, 15, "MIVOMEX_MSG_SSB_XO_ADAPTATION_CONTROL_IN")]
    public class Message_221_15 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_XO_ADAPTATION_CONTROL_IN Data = new tMIVOMEX_MSG_SSB_XO_ADAPTATION_CONTROL_IN();
        public Message_221_15() : base(221, 15, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Id 222 has sub ids 16, 17 and 162 here; all three fit the byte the codec reads, 162
    /// included.
    /// </summary>
    [MessageAttribute(222, 16, "MIVOMEX_MSG_SSB_LOC_TECH_CONST_REQ")]
    public class Message_222_16 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_LOC_TECH_CONST_REQ Data = new tMIVOMEX_MSG_SSB_LOC_TECH_CONST_REQ();
        public Message_222_16() : base(222, 16, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(222, 17, "MIVOMEX_MSG_SSB_LOC_TECH_USAGE_REQ")]
    public class Message_222_17 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_LOC_TECH_USAGE_REQ Data = new tMIVOMEX_MSG_SSB_LOC_TECH_USAGE_REQ();
        public Message_222_17() : base(222, 17, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(222, 162, "MIVOMEX_MSG_SSB_MEI_OVER_OSP_REQ")]
    public class Message_222_162 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_MEI_OVER_OSP_REQ Data = new tMIVOMEX_MSG_SSB_MEI_OVER_OSP_REQ();
        public Message_222_162() : base(222, 162, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Id 225 has sub ids 6, 7, 32, 35 and 36 here, each with its own type.
    /// </summary>
    [MessageAttribute(225, 6, "MIVOMEX_MSG_SSB_MIVOMEX_STATS")]
    public class Message_225_6 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_MIVOMEX_STATS Data = new tMIVOMEX_MSG_SSB_MIVOMEX_STATS();
        public Message_225_6() : base(225, 6, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(225, 7, "MIVOMEX_MSG_SSB_MIVOMEX_STATS_AGPS")]
    public class Message_225_7 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_MIVOMEX_STATS_AGPS Data = new tMIVOMEX_MSG_SSB_MIVOMEX_STATS_AGPS();
        public Message_225_7() : base(225, 7, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(225, 32, "MIVOMEX_MSG_SSB_DL_COMPAT_REC_OUT")]
    public class Message_225_32 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DL_COMPAT_REC_OUT Data = new tMIVOMEX_MSG_SSB_DL_COMPAT_REC_OUT();
        public Message_225_32() : base(225, 32, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(225, 35, "MIVOMEX_MSG_SSB_DL_REC_OUT")]
    public class Message_225_35 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DL_REC_OUT Data = new tMIVOMEX_MSG_SSB_DL_REC_OUT();
        public Message_225_35() : base(225, 35, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// The _EXT record at 225/36 has a type apart from the plain record at 225/35, so each decodes
    /// with its own layout.
    /// </summary>
    [MessageAttribute(225, 36, "MIVOMEX_MSG_SSB_DL_REC_EXT_OUT")]
    public class Message_225_36 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_DL_REC_EXT_OUT Data = new tMIVOMEX_MSG_SSB_DL_REC_EXT_OUT();
        public Message_225_36() : base(225, 36, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Id 232 has sub ids 1, 16, 18, 22, 23 and 24 here, each with its own type.
    /// </summary>
    [MessageAttribute(232, 1, "MIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH")]
    public class Message_232_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH Data = new tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH();
        public Message_232_1() : base(232, 1, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(232, 16, "MIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD")]
    public class Message_232_16 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD Data = new tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD();
        public Message_232_16() : base(232, 16, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(232, 18, "MIVOMEX_MSG_SSB_EE_FILE_PART")]
    public class Message_232_18 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_EE_FILE_PART Data = new tMIVOMEX_MSG_SSB_EE_FILE_PART();
        public Message_232_18() : base(232, 18, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(232, 22, "MIVOMEX_MSG_SSB_SIF_START_DLD")]
    public class Message_232_22 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SIF_START_DLD Data = new tMIVOMEX_MSG_SSB_SIF_START_DLD();
        public Message_232_22() : base(232, 22, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(232, 23, "MIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE")]
    public class Message_232_23 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE Data = new tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE();
        public Message_232_23() : base(232, 23, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    [MessageAttribute(232, 24, "MIVOMEX_MSG_SSB_SIF_PKT_DATA")]
    public class Message_232_24 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SIF_PKT_DATA Data = new tMIVOMEX_MSG_SSB_SIF_PKT_DATA();
        public Message_232_24() : base(232, 24, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }

    /// <summary>
    /// Id 255 is the top value the id byte can hold; it carries VariableData like 97/0 and 127/0.
    /// </summary>
    [MessageAttribute(255, 0, "MIVOMEX_MSG_SSB_ASCII_DATA")]
    public class Message_255_0 : BaseMessage
    {
        public VariableData Data = new VariableData();
        public Message_255_0() : base(255, 0, Factory.Instance()) { }
        /// <summary>
        /// CleanBinaryToGps decodes through CreateFromCleanBinary before any text is made. A clean
        /// binary for this pair that LoadFromBinary rejects therefore throws EWrongFormat instead
        /// of yielding a string.
        /// </summary>
        public override BaseDataItem GetData() { return Data; }
    }
}
