/*
 * Gives each two-byte message identifier its own class that holds that message's payload. Each
 * class has a MessageAttribute with the two identifier bytes and a name. Its constructor passes
 * the same two bytes and the shared Factory.Instance() to BaseMessage. The payload lives in a
 * public Data field, and GetData returns it as a BaseDataItem. Messages with no payload use
 * EmptyData. Only the sensor messages 0x48/0x00 and 0x48/0x01 do more work while being built: they
 * link length items to variable data inside their payload, and they dispose themselves if that
 * step throws.
 */
using System;
namespace Msg
{
    /// <summary>
    /// The two bytes in the attribute must match the two bytes passed to the base constructor, so
    /// change them together. The class name gives them in decimal: 0x46 and 0x09 become 70 and 9,
    /// hence Message_70_9.
    /// </summary>
    [MessageAttribute((byte)0x46, (byte)0x09, "MIVOMEX_MSG_SSB_TX_BLANKING_RESP")]
    public class Message_70_9 : BaseMessage
    {
        /// <summary>
        /// C# runs this field initializer before the base constructor. So Data is already built
        /// when BaseMessage's constructor runs, and a virtual GetData call made from there would
        /// see a live object rather than null.
        /// </summary>
        public tMIVOMEX_MSG_SSB_TX_BLANKING_RSP Data = new tMIVOMEX_MSG_SSB_TX_BLANKING_RSP();
        public Message_70_9() : base(0x46, 0x09, Factory.Instance()) { }
        /// <summary>
        /// Returns the same Data instance on every call, so a change made through the returned item
        /// also shows through Data. Assigning a new object to Data changes what later calls return.
        /// </summary>
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// Opens the 0x45 group, which has second bytes 0x01 to 0x03 and then jumps to 0x84 and 0x85.
    /// Those two are written in decimal as 132 and 133 in the class names.
    /// </summary>
    [MessageAttribute((byte)0x45, (byte)0x01, "MIVOMEX_MSG_SSB_POS_RSP")]
    public class Message_69_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_POSITION_RSP Data = new tMIVOMEX_MSG_SSB_POSITION_RSP();
        public Message_69_1() : base(0x45, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// Each class builds its own payload object, so several live messages of this type never share
    /// one.
    /// </summary>
    [MessageAttribute((byte)0x45, (byte)0x02, "MIVOMEX_MSG_SSB_MEAS_RSP")]
    public class Message_69_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_MEAS_RSP Data = new tMIVOMEX_MSG_SSB_MEAS_RSP();
        public Message_69_2() : base(0x45, 0x02, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x45, (byte)0x03, "MIVOMEX_MSG_SSB_PARTPOS_RSP")]
    public class Message_69_3 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PARTPOS_RSP Data = new tMIVOMEX_MSG_SSB_PARTPOS_RSP();
        public Message_69_3() : base(0x45, 0x03, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// Second byte 0x84 is 132 in decimal, which gives the name Message_69_132. Message_78_132
    /// further down uses the same second byte but has first byte 0x4E.
    /// </summary>
    [MessageAttribute((byte)0x45, (byte)0x84, "MIVOMEX_MSG_SSB_WIFI_SLN")]
    public class Message_69_132 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_WIFI_SLN Data = new tMIVOMEX_MSG_SSB_WIFI_SLN();
        public Message_69_132() : base(0x45, 0x84, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x45, (byte)0x85, "MIVOMEX_MSG_SSB_WIFI_SLN_2")]
    public class Message_69_133 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_WIFI_SLN_2 Data = new tMIVOMEX_MSG_SSB_WIFI_SLN_2();
        public Message_69_133() : base(0x45, 0x85, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// Message_70_1 and Message_70_10 use the same payload type,
    /// tMIVOMEX_MSG_SSB_SLC_EPH_STATUS_RSP. A change to that type affects both messages, and only
    /// their identifier bytes tell them apart.
    /// </summary>
    [MessageAttribute((byte)0x46, (byte)0x01, "MIVOMEX_MSG_SSB_EPH_RSP")]
    public class Message_70_1 : BaseMessage
    {
        /// <summary>
        /// A separate instance from the one in Message_70_10, even though the type is the same.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SLC_EPH_STATUS_RSP Data = new tMIVOMEX_MSG_SSB_SLC_EPH_STATUS_RSP();
        public Message_70_1() : base(0x46, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x46, (byte)0x02, "MIVOMEX_MSG_SSB_ALM_RSP")]
    public class Message_70_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_ALMANAC_RSP Data = new tMIVOMEX_MSG_SSB_ALMANAC_RSP();
        public Message_70_2() : base(0x46, 0x02, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x46, (byte)0x03, "MIVOMEX_MSG_SSB_B_EPH_RSP")]
    public class Message_70_3 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_BE_RSP Data = new tMIVOMEX_MSG_SSB_BE_RSP();
        public Message_70_3() : base(0x46, 0x03, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// The attribute name says APPROX, but the payload type is spelled APROX. Code must use each
    /// name exactly as written here.
    /// </summary>
    [MessageAttribute((byte)0x46, (byte)0x04, "MIVOMEX_MSG_SSB_TIME_FREQ_APPROX_POS_RSP")]
    public class Message_70_4 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_RSP Data = new tMIVOMEX_MSG_SSB_TIME_FREQ_APROX_POS_RSP();
        public Message_70_4() : base(0x46, 0x04, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x46, (byte)0x05, "MIVOMEX_MSG_SSB_CH_LOAD_RSP")]
    public class Message_70_5 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP Data = new tMIVOMEX_MSG_SSB_CHANNEL_LOAD_RSP();
        public Message_70_5() : base(0x46, 0x05, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x46, (byte)0x06, "MIVOMEX_MSG_SSB_CLIENT_STATUS_RSP")]
    public class Message_70_6 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SLC_STATUS Data = new tMIVOMEX_MSG_SSB_SLC_STATUS();
        public Message_70_6() : base(0x46, 0x06, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x46, (byte)0x07, "MIVOMEX_MSG_SSB_OSP_REV_RSP")]
    public class Message_70_7 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_OSP_REV_RSP Data = new tMIVOMEX_MSG_SSB_OSP_REV_RSP();
        public Message_70_7() : base(0x46, 0x07, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// The attribute name says SETTINGS, while the payload type ends in SETTING_RSP.
    /// </summary>
    [MessageAttribute((byte)0x46, (byte)0x08, "MIVOMEX_MSG_SSB_SERIAL_SETTINGS_RSP")]
    public class Message_70_8 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SERIAL_SETTING_RSP Data = new tMIVOMEX_MSG_SSB_SERIAL_SETTING_RSP();
        public Message_70_8() : base(0x46, 0x08, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// Same payload type as 0x46/0x01. Second byte 0x0A is 10, which gives Message_70_10.
    /// </summary>
    [MessageAttribute((byte)0x46, (byte)0x0A, "MIVOMEX_MSG_SSB_GLO_EPH_STATUS_RSP")]
    public class Message_70_10 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SLC_EPH_STATUS_RSP Data = new tMIVOMEX_MSG_SSB_SLC_EPH_STATUS_RSP();
        public Message_70_10() : base(0x46, 0x0A, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x46, (byte)0x0B, "MIVOMEX_MSG_SSB_GLO_ALM_RSP")]
    public class Message_70_11 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_GLO_ALMANAC_RSP Data = new tMIVOMEX_MSG_SSB_GLO_ALMANAC_RSP();
        public Message_70_11() : base(0x46, 0x0B, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// 0x0C is 12 in decimal. The 0x46 group runs from 0x01 to 0x0F with no gaps, but 0x09 is
    /// declared at the top of the file.
    /// </summary>
    [MessageAttribute((byte)0x46, (byte)0x0C, "MIVOMEX_MSG_SSB_GLO_B_EPH_RSP")]
    public class Message_70_12 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_GLO_EPHEMERIS_RSP Data = new tMIVOMEX_MSG_SSB_GLO_EPHEMERIS_RSP();
        public Message_70_12() : base(0x46, 0x0C, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x46, (byte)0x0D, "MIVOMEX_MSG_SSB_UTC_MODEL_RESP")]
    public class Message_70_13 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_UTC_MODEL_RSP Data = new tMIVOMEX_MSG_SSB_UTC_MODEL_RSP();
        public Message_70_13() : base(0x46, 0x0D, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x46, (byte)0x0E, "MIVOMEX_MSG_SSB_STORAGE_SETTINGS_RSP")]
    public class Message_70_14 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_STORAGE_SETTINGS_RSP Data = new tMIVOMEX_MSG_SSB_STORAGE_SETTINGS_RSP();
        public Message_70_14() : base(0x46, 0x0E, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x46, (byte)0x0F, "MIVOMEX_MSG_SSB_EXT_STORAGE_MAP_RSP")]
    public class Message_70_15 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_EXT_STORAGE_MAP_RSP Data = new tMIVOMEX_MSG_SSB_EXT_STORAGE_MAP_RSP();
        public Message_70_15() : base(0x46, 0x0F, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// Uses EmptyData as its payload. So do 0x49/0x01, 0x49/0x02 and 0x4E/0x82, which makes four
    /// EmptyData messages in this file.
    /// </summary>
    [MessageAttribute((byte)0x47, (byte)0x00, "MIVOMEX_MSG_SSB_HW_CONFIG_REQ")]
    public class Message_71_0 : BaseMessage
    {
        /// <summary>
        /// Built like every other payload, even though it is empty, so GetData never returns null
        /// for this message.
        /// </summary>
        public EmptyData Data = new EmptyData();
        public Message_71_0() : base(0x47, 0x00, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// The first message whose constructor does more than call the base constructor.
    /// </summary>
    [MessageAttribute((byte)0x48, (byte)0x00, "MIVOMEX_MSG_SSB_SENSOR_DATA")]
    public class Message_72_0 : BaseMessage
    {
        /// <summary>
        /// Created here like the other messages' Data. The constructor below works on
        /// its members directly, so any change to how Data is created must keep that wiring in
        /// place.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SENSOR_DATA Data = new tMIVOMEX_MSG_SSB_SENSOR_DATA();
        /// <summary>
        /// Gives the payload's data member a new tMIVOMEX_UINT8 as its SizeProvider. That item is
        /// not one of Data's own fields, unlike Message_72_1, which points each slot at its own
        /// dataLength. If the cast or the assignment throws, Dispose(true) runs on the half-built
        /// message first. The bare throw then rethrows the original exception with its stack trace
        /// kept.
        /// </summary>
        public Message_72_0() : base(0x48, 0x00, Factory.Instance()) {
            try { Data.data.SizeProvider = (SimpleDataItem)new tMIVOMEX_UINT8();} catch (Exception) { Dispose(true); throw; }
        }
        /// <summary>
        /// Returns the Data whose size link the constructor set up. Replacing Data later would drop
        /// that link unless the new object is wired the same way.
        /// </summary>
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x48, (byte)0x01, "MIVOMEX_MSG_SSB_SENSOR_READINGS")]
    public class Message_72_1 : BaseMessage
    {
        /// <summary>
        /// Created here as well, and the constructor loop reads it through a local.
        /// Keep the two in step if the declaration changes.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SENSOR_READINGS Data = new tMIVOMEX_MSG_SSB_SENSOR_READINGS();
        /// <summary>
        /// Links each slot of the payload's dataSet to one length item. The loop goes over every
        /// index below MaxCount, not only the slots in use. For example, with MaxCount 3, slots 0,
        /// 1 and 2 all get the same dataLength object as their SizeProvider. With MaxCount 0 the
        /// body never runs and nothing is linked. Any exception triggers Dispose(true) and is then
        /// rethrown unchanged.
        /// </summary>
        public Message_72_1() : base(0x48, 0x01, Factory.Instance()) {
            try {
                for (int i = 0; i < Data.dataSet.MaxCount; i++) {
                    // root is set to Data again on each pass and always refers to the same object,
                    // so writes through it change Data itself.
                    tMIVOMEX_MSG_SSB_SENSOR_READINGS root = Data;
                    // The cast only succeeds if dataLength is a SimpleDataItem. Otherwise an
                    // InvalidCastException is raised and handled by the catch below. Slots written
                    // before the failure keep their link, but the message is disposed all the
                    // same.
                    root.dataSet[i].data.SizeProvider = (SimpleDataItem)(root.dataLength);
                }
            } catch (Exception) { Dispose(true); throw; }
        }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// The rest of the 0x48 group, 0x02 to 0x07, does no setup in its constructors, unlike
    /// 0x48/0x00 and 0x48/0x01.
    /// </summary>
    [MessageAttribute((byte)0x48, (byte)0x02, "MIVOMEX_MSG_SSB_SENSOR_FACTORY_STORED_PARAMS")]
    public class Message_72_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SENSOR_FACTORY_STORED_PARAMS Data = new tMIVOMEX_MSG_SSB_SENSOR_FACTORY_STORED_PARAMS();
        public Message_72_2() : base(0x48, 0x02, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x48, (byte)0x03, "MIVOMEX_MSG_SSB_RCVR_STATE")]
    public class Message_72_3 : BaseMessage
    {
        /// <summary>
        /// The payload type name reads SBB, while the attribute reads SSB. Code must refer to the
        /// type exactly as written.
        /// </summary>
        public tMIVOMEX_MSG_SBB_RCVR_STATE Data = new tMIVOMEX_MSG_SBB_RCVR_STATE();
        public Message_72_3() : base(0x48, 0x03, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x48, (byte)0x04, "MIVOMEX_MSG_SSB_POINT_N_TELL_OUTPUT")]
    public class Message_72_4 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_POINT_N_TELL_OUTPUT Data = new tMIVOMEX_MSG_SSB_POINT_N_TELL_OUTPUT();
        public Message_72_4() : base(0x48, 0x04, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x48, (byte)0x05, "MIVOMEX_MSG_SSB_SENSOR_CALIBRATION_OUTPUT")]
    public class Message_72_5 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SENSOR_CALIBRATION_OUTPUT Data = new tMIVOMEX_MSG_SSB_SENSOR_CALIBRATION_OUTPUT();
        public Message_72_5() : base(0x48, 0x05, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x48, (byte)0x06, "MIVOMEX_MSG_SSB_MAG_MODEL_PARAMS")]
    public class Message_72_6 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_MAG_MODEL_PARAMS Data = new tMIVOMEX_MSG_SSB_MAG_MODEL_PARAMS();
        public Message_72_6() : base(0x48, 0x06, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x48, (byte)0x07, "MIVOMEX_MSG_SSB_PDR_OUTPUT")]
    public class Message_72_7 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_PDR_OUTPUT Data = new tMIVOMEX_MSG_SSB_PDR_OUTPUT();
        public Message_72_7() : base(0x48, 0x07, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// Opens the 0x49 group. Second bytes 0x01 and 0x02 carry EmptyData, while 0x03, 0x04 and 0x10
    /// carry payload types.
    /// </summary>
    [MessageAttribute((byte)0x49, (byte)0x01, "MIVOMEX_MSG_SSB_APROX_MS_POS_REQ")]
    public class Message_73_1 : BaseMessage
    {
        public EmptyData Data = new EmptyData();
        public Message_73_1() : base(0x49, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x49, (byte)0x02, "MIVOMEX_MSG_SSB_TIME_TX_REQ")]
    public class Message_73_2 : BaseMessage
    {
        public EmptyData Data = new EmptyData();
        public Message_73_2() : base(0x49, 0x02, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x49, (byte)0x03, "MIVOMEX_MSG_SSB_FREQ_TX_REQ")]
    public class Message_73_3 : BaseMessage
    {
        /// <summary>
        /// The attribute name says FREQ_TX, while the payload type says FREQ_TRANSFER. The name in
        /// the attribute and the type used here do not have to match.
        /// </summary>
        public tMIVOMEX_MSG_SSB_FREQ_TRANSFER_REQ Data = new tMIVOMEX_MSG_SSB_FREQ_TRANSFER_REQ();
        public Message_73_3() : base(0x49, 0x03, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x49, (byte)0x04, "MIVOMEX_MSG_SSB_NBA_REQ")]
    public class Message_73_4 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SLC_AIDING_REQ Data = new tMIVOMEX_MSG_SSB_SLC_AIDING_REQ();
        public Message_73_4() : base(0x49, 0x04, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// 0x10 is 16 in decimal, which gives Message_73_16.
    /// </summary>
    [MessageAttribute((byte)0x49, (byte)0x10, "MIVOMEX_MSG_SSB_ROADMAP_REQ")]
    public class Message_73_16 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_ROADMAP_REQ Data = new tMIVOMEX_MSG_SSB_ROADMAP_REQ();
        public Message_73_16() : base(0x49, 0x10, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// Opens the 0x4A pair, with second bytes 0x01 and 0x02.
    /// </summary>
    [MessageAttribute((byte)0x4A, (byte)0x01, "MIVOMEX_MSG_SSB_SESSION_OPEN_RSP")]
    public class Message_74_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SESSION_OPEN_RSP Data = new tMIVOMEX_MSG_SSB_SESSION_OPEN_RSP();
        public Message_74_1() : base(0x4A, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x4A, (byte)0x02, "MIVOMEX_MSG_SSB_SESSION_CLOSE_RSP")]
    public class Message_74_2 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_SESSION_CLOSE_RSP Data = new tMIVOMEX_MSG_SSB_SESSION_CLOSE_RSP();
        public Message_74_2() : base(0x4A, 0x02, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// Opens the 0x4B pair. Second byte 0x01 carries tMIVOMEX_MSG_SSB_ACKNACK_ERROR.
    /// </summary>
    [MessageAttribute((byte)0x4B, (byte)0x01, "MIVOMEX_MSG_SSB_ACK_NACK_ERROR_OUT")]
    public class Message_75_1 : BaseMessage
    {
        public tMIVOMEX_MSG_SSB_ACKNACK_ERROR Data = new tMIVOMEX_MSG_SSB_ACKNACK_ERROR();
        public Message_75_1() : base(0x4B, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    [MessageAttribute((byte)0x4B, (byte)0x02, "MIVOMEX_MSG_SSB_REJECT_OUT")]
    public class Message_75_2 : BaseMessage
    {
        /// <summary>
        /// The payload type ends in REJECT_CP, while the attribute ends in REJECT_OUT.
        /// </summary>
        public tMIVOMEX_MSG_SSB_REJECT_CP Data = new tMIVOMEX_MSG_SSB_REJECT_CP();
        public Message_75_2() : base(0x4B, 0x02, Factory.Instance()) { }
        public override BaseDataItem GetData() { return Data; }
    }
    /// <summary>
    /// From here on, the classes are indented one level deeper, but each closing brace still ends
    /// just its own class. So everything down to the last class is still inside namespace Msg.
    /// </summary>
    [MessageAttribute((byte)0x4D, (byte)0x01, "MIVOMEX_MSG_SSB_MPM_STATUS_SVD")]
        public class Message_77_1 : BaseMessage
    {
            /// <summary>
            /// Each 0x4D message has its own payload type. None of the five shares one.
            /// </summary>
            public tMIVOMEX_MSG_SSB_MPM_STATUS_SVD Data = new tMIVOMEX_MSG_SSB_MPM_STATUS_SVD();
            public Message_77_1() : base(0x4D, 0x01, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4D, (byte)0x02, "MIVOMEX_MSG_SSB_MPM_STATUS_EPH")]
        public class Message_77_2 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_MPM_STATUS_EPH Data = new tMIVOMEX_MSG_SSB_MPM_STATUS_EPH();
            public Message_77_2() : base(0x4D, 0x02, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4D, (byte)0x03, "MIVOMEX_MSG_SSB_MPM_STATUS_ALM")]
        public class Message_77_3 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_MPM_STATUS_ALM Data = new tMIVOMEX_MSG_SSB_MPM_STATUS_ALM();
            public Message_77_3() : base(0x4D, 0x03, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4D, (byte)0x04, "MIVOMEX_MSG_SSB_MPM_STATUS_UPD")]
        public class Message_77_4 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_MPM_STATUS_UPD Data = new tMIVOMEX_MSG_SSB_MPM_STATUS_UPD();
            public Message_77_4() : base(0x4D, 0x04, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4D, (byte)0x05, "MIVOMEX_MSG_SSB_MPM_STATUS_REC")]
        public class Message_77_5 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_MPM_STATUS_REC Data = new tMIVOMEX_MSG_SSB_MPM_STATUS_REC();
            public Message_77_5() : base(0x4D, 0x05, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        /// <summary>
        /// Opens the 0x4E group, whose second bytes skip around. In decimal they are 17, 80, 81,
        /// 83, 84, 128, 130, 131, 132, 134 and 163, and the class names carry those numbers.
        /// </summary>
        [MessageAttribute((byte)0x4E, (byte)0x11, "MIVOMEX_MSG_SSB_LOC_TECH_USAGE_RSP")]
        public class Message_78_17 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_LOC_TECH_USAGE_RSP Data = new tMIVOMEX_MSG_SSB_LOC_TECH_USAGE_RSP();
            public Message_78_17() : base(0x4E, 0x11, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        /// <summary>
        /// 0x50 is 80 in decimal, which gives Message_78_80.
        /// </summary>
        [MessageAttribute((byte)0x4E, (byte)0x50, "MIVOMEX_MSG_SSB_GSM_HARVEST_REPORT")]
        public class Message_78_80 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_GSM_HARVEST_REPORT Data = new tMIVOMEX_MSG_SSB_GSM_HARVEST_REPORT();
            public Message_78_80() : base(0x4E, 0x50, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4E, (byte)0x51, "MIVOMEX_MSG_SSB_GSM_MEAS_RSP")]
        public class Message_78_81 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_GSM_MEAS_RSP Data = new tMIVOMEX_MSG_SSB_GSM_MEAS_RSP();
            public Message_78_81() : base(0x4E, 0x51, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4E, (byte)0x53, "MIVOMEX_MSG_SSB_GSM_AST_REQ_IND")]
        public class Message_78_83 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_GSM_AST_REQ_IND Data = new tMIVOMEX_MSG_SSB_GSM_AST_REQ_IND();
            public Message_78_83() : base(0x4E, 0x53, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4E, (byte)0x54, "MIVOMEX_MSG_SSB_GSM_AST_IND")]
        public class Message_78_84 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_GSM_AST_IND Data = new tMIVOMEX_MSG_SSB_GSM_AST_IND();
            public Message_78_84() : base(0x4E, 0x54, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4E, (byte)0x80, "MIVOMEX_MSG_SSB_WIFI_HARVEST_REPORT")]
        public class Message_78_128 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_WIFI_HARVEST_REPORT Data = new tMIVOMEX_MSG_SSB_WIFI_HARVEST_REPORT();
            public Message_78_128() : base(0x4E, 0x80, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        /// <summary>
        /// One of the four EmptyData messages.
        /// </summary>
        [MessageAttribute((byte)0x4E, (byte)0x82, "MIVOMEX_MSG_SSB_WIFI_AST_CNF")]
        public class Message_78_130 : BaseMessage
    {
            public EmptyData Data = new EmptyData();
            public Message_78_130() : base(0x4E, 0x82, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4E, (byte)0x83, "MIVOMEX_MSG_SSB_WIFI_AST_REQ_IND")]
        public class Message_78_131 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_WIFI_AST_REQ_IND Data = new tMIVOMEX_MSG_SSB_WIFI_AST_REQ_IND();
            public Message_78_131() : base(0x4E, 0x83, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        /// <summary>
        /// The attribute name ends in AST_IND, but the payload type is
        /// tMIVOMEX_MSG_SSB_WIFI_AST_RSP. Shares second byte 0x84 with Message_69_132, so only the
        /// first byte, 0x4E against 0x45, tells them apart.
        /// </summary>
        [MessageAttribute((byte)0x4E, (byte)0x84, "MIVOMEX_MSG_SSB_WIFI_AST_IND")]
        public class Message_78_132 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_WIFI_AST_RSP Data = new tMIVOMEX_MSG_SSB_WIFI_AST_RSP();
            public Message_78_132() : base(0x4E, 0x84, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x4E, (byte)0x86, "MIVOMEX_MSG_SSB_WIFI_NL_MEAS")]
        public class Message_78_134 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_WIFI_NL_MEAS Data = new tMIVOMEX_MSG_SSB_WIFI_NL_MEAS();
            public Message_78_134() : base(0x4E, 0x86, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        /// <summary>
        /// 0xA3 is 163 in decimal, which gives Message_78_163.
        /// </summary>
        [MessageAttribute((byte)0x4E, (byte)0xA3, "MIVOMEX_MSG_SSB_MEI_OVER_OSP_IND")]
        public class Message_78_163 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_MEI_OVER_OSP_IND Data = new tMIVOMEX_MSG_SSB_MEI_OVER_OSP_IND();
            public Message_78_163() : base(0x4E, 0xA3, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        /// <summary>
        /// Six of the seven 0x5A classes carry tMIVOMEX_MSG_SSB_PWR_MODE_RSP: second bytes 0x01 and
        /// 0x03 to 0x07. Only 0x02 uses tMIVOMEX_MSG_SSB_PWR_MODE_MPM_RSP. Each message still
        /// builds its own instance, so filling in one leaves the others untouched.
        /// </summary>
        [MessageAttribute((byte)0x5A, (byte)0x01, "MIVOMEX_MSG_SSB_PWR_MODE_APM_RSP")]
        public class Message_90_1 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_PWR_MODE_RSP Data = new tMIVOMEX_MSG_SSB_PWR_MODE_RSP();
            public Message_90_1() : base(0x5A, 0x01, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        /// <summary>
        /// Declared between 0x01 and 0x02, out of numeric order. The order of classes in the file
        /// has no effect on the bytes each one carries.
        /// </summary>
        [MessageAttribute((byte)0x5A, (byte)0x07, "MIVOMEX_MSG_SSB_PWR_MODE_RSP")]
        public class Message_90_7 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_PWR_MODE_RSP Data = new tMIVOMEX_MSG_SSB_PWR_MODE_RSP();
            public Message_90_7() : base(0x5A, 0x07, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x5A, (byte)0x02, "MIVOMEX_MSG_SSB_PWR_MODE_MPM_RSP")]
        public class Message_90_2 : BaseMessage
    {
            /// <summary>
            /// The only 0x5A payload with a type of its own, so changes to
            /// tMIVOMEX_MSG_SSB_PWR_MODE_RSP do not reach this message.
            /// </summary>
            public tMIVOMEX_MSG_SSB_PWR_MODE_MPM_RSP Data = new tMIVOMEX_MSG_SSB_PWR_MODE_MPM_RSP();
            public Message_90_2() : base(0x5A, 0x02, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x5A, (byte)0x03, "MIVOMEX_MSG_SSB_PWR_MODE_TP_RSP")]
        public class Message_90_3 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_PWR_MODE_RSP Data = new tMIVOMEX_MSG_SSB_PWR_MODE_RSP();
            public Message_90_3() : base(0x5A, 0x03, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x5A, (byte)0x04, "MIVOMEX_MSG_SSB_PWR_MODE_PTF_RSP")]
        public class Message_90_4 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_PWR_MODE_RSP Data = new tMIVOMEX_MSG_SSB_PWR_MODE_RSP();
            public Message_90_4() : base(0x5A, 0x04, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x5A, (byte)0x05, "MIVOMEX_MSG_SSB_PWR_MODE_ERR_RSP")]
        public class Message_90_5 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_PWR_MODE_RSP Data = new tMIVOMEX_MSG_SSB_PWR_MODE_RSP();
            public Message_90_5() : base(0x5A, 0x05, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x5A, (byte)0x06, "MIVOMEX_MSG_SSB_PWR_MODE_LPM_RSP")]
        public class Message_90_6 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_PWR_MODE_RSP Data = new tMIVOMEX_MSG_SSB_PWR_MODE_RSP();
            public Message_90_6() : base(0x5A, 0x06, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        /// <summary>
        /// 0x5B is 91 in decimal. This is the only message here with that first byte.
        /// </summary>
        [MessageAttribute((byte)0x5B, (byte)0x03, "MIVOMEX_MSG_SSB_AGC_GAIN_OUTPUT")]
        public class Message_91_3 : BaseMessage
    {
            public tMIVOMEX_MSG_SSB_AGC_GAIN_OUTPUT Data = new tMIVOMEX_MSG_SSB_AGC_GAIN_OUTPUT();
            public Message_91_3() : base(0x5B, 0x03, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        /// <summary>
        /// Opens the 0x5C pair, with second bytes 0x01 and 0x02. 0x5C is 92 in decimal.
        /// </summary>
        [MessageAttribute((byte)0x5C, (byte)0x01, "MIVOMEX_MSG_SSB_GPS_CW_DATA")]
        public class Message_92_1 : BaseMessage
    {
            /// <summary>
            /// The attribute name says GPS_CW_DATA, while the payload type is
            /// tMIVOMEX_MSG_SSB_CW_DATA.
            /// </summary>
            public tMIVOMEX_MSG_SSB_CW_DATA Data = new tMIVOMEX_MSG_SSB_CW_DATA();
            public Message_92_1() : base(0x5C, 0x01, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
        [MessageAttribute((byte)0x5C, (byte)0x02, "MIVOMEX_MSG_SSB_CW_FILTER")]
        public class Message_92_2 : BaseMessage
    {
            /// <summary>
            /// Like most classes in this file, the constructor only passes the identifier bytes and
            /// the factory to BaseMessage.
            /// </summary>
            public tMIVOMEX_MSG_SSB_CW_FILTER Data = new tMIVOMEX_MSG_SSB_CW_FILTER();
            public Message_92_2() : base(0x5C, 0x02, Factory.Instance()) { }
            public override BaseDataItem GetData() { return Data; }
        }
}
