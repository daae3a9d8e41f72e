/*
 * Each class here ties a number pair and a name string to one payload type and exposes that
 * payload through a common base. The MessageAttribute on each class carries the pair and the name.
 * The constructor passes the same pair, plus the result of Factory.Instance(), to BaseMessage. A
 * field initializer creates the class's own payload object, and the GetData override returns it as
 * a BaseDataItem. In every class shown, the attribute pair and the constructor pair are
 * numerically equal, although many constructors write the second number in hexadecimal.
 */
namespace Msg
{
    /// <summary>
    /// The pair (48, 6) appears twice in this class: once in the attribute and once in the base
    /// constructor call below. Edit both together so the class stays consistent with its tag, as
    /// every class in this file does.
    /// </summary>
    [MessageAttribute(48, 6, "SIRF_MSG_SSB_DR_GYR_FACT_CAL")]
    public class Message_48_6 : BaseMessage
    {
        /// <summary>
        /// C# runs field initializers before the base constructor. Data is therefore already
        /// non-null if BaseMessage calls GetData while it is being constructed. Each new message
        /// object gets its own fresh payload object.
        /// </summary>
        public tSIRF_MSG_SSB_DR_GYR_FACT_CAL Data = new tSIRF_MSG_SSB_DR_GYR_FACT_CAL();

        /// <summary>
        /// 0x06 is 6, so the base receives the same (48, 6) pair as the attribute.
        /// Factory.Instance() is called again for each message object built.
        /// </summary>
        public Message_48_6() : base(48, 0x06, Factory.Instance()) { }
        /// <summary>
        /// Returning the field as BaseDataItem lets code that holds only a BaseMessage reach the
        /// payload without knowing its concrete type. Any replacement payload type must still
        /// convert implicitly to BaseDataItem, or this line stops compiling.
        /// </summary>
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The shape is the same as Message_48_6. From class to class, only the pair, the name string
    /// and the payload type change. A new message is added by copying this pattern with those three
    /// parts changed.
    /// </summary>
    [MessageAttribute(48, 7, "SIRF_MSG_SSB_DR_SENS_PARAM")]
    public class Message_48_7 : BaseMessage
    {
        /// <summary>
        /// Data is a public, writable field, so a caller can assign a different payload object.
        /// GetData returns whichever object the field holds at the moment of the call, not
        /// necessarily the one created here.
        /// </summary>
        public tSIRF_MSG_SSB_DR_SENS_PARAM Data = new tSIRF_MSG_SSB_DR_SENS_PARAM();

        public Message_48_7() : base(48, 0x07, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The pair (48, 8) is written as 0x08 in the constructor, which is plain 8, so the two
    /// statements of the pair agree.
    /// </summary>
    [MessageAttribute(48, 8, "SIRF_MSG_SSB_DR_DATA_BLK")]
    public class Message_48_8 : BaseMessage
    {
        public tSIRF_MSG_SSB_DR_DATA_BLK Data = new tSIRF_MSG_SSB_DR_DATA_BLK();

        public Message_48_8() : base(48, 0x08, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The attribute gives the second number as decimal 80, while the constructor writes 0x50. Both
    /// are 80 (5 × 16 + 0 = 80), so the pair is (48, 80) in both places.
    /// </summary>
    [MessageAttribute(48, 80, "SIRF_MSG_SSB_MMF_STATUS")]
    public class Message_48_80 : BaseMessage
    {
        public tSIRF_MSG_SSB_MMF_STATUS Data = new tSIRF_MSG_SSB_MMF_STATUS();

        public Message_48_80() : base(48, 0x50, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// Zero is an ordinary second number here, written 0x00 in the constructor. Message_66_0 and
    /// Message_68_0 also use it.
    /// </summary>
    [MessageAttribute(50, 0, "SIRF_MSG_SSB_SBAS_PARAM")]
    public class Message_50_0 : BaseMessage
    {
        public tSIRF_MSG_SSB_SBAS_PARAM Data = new tSIRF_MSG_SSB_SBAS_PARAM();

        public Message_50_0() : base(50, 0x00, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// Seven classes share the first number 51, with second numbers 1, 4, 6, 7, 8, 9 and 24. Their
    /// second numbers all differ, so no two of them carry the same pair.
    /// </summary>
    [MessageAttribute(51, 1, "SIRF_MSG_SSB_SIRFNAV_COMPLETE")]
    public class Message_51_1 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIRFNAV_COMPLETE Data = new tSIRF_MSG_SSB_SIRFNAV_COMPLETE();

        public Message_51_1() : base(51, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(51, 4, "SIRF_MSG_SSB_SIRFNAV_TIME_TAGS")]
    public class Message_51_4 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIRFNAV_TIME_TAGS Data = new tSIRF_MSG_SSB_SIRFNAV_TIME_TAGS();

        public Message_51_4() : base(51, 0x04, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(51, 6, "SIRF_MSG_SSB_TRACKER_LOADER_STATE")]
    public class Message_51_6 : BaseMessage
    {
        public tSIRF_MSG_SSB_TRACKER_LOADER_STATE Data = new tSIRF_MSG_SSB_TRACKER_LOADER_STATE();

        public Message_51_6() : base(51, 0x06, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// Message_51_7 and Message_51_8 each have their own payload type, unlike the (54, 1) and (54,
    /// 2) classes further down, which share one.
    /// </summary>
    [MessageAttribute(51, 7, "SIRF_MSG_SSB_SIRFNAV_START")]
    public class Message_51_7 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIRFNAV_START Data = new tSIRF_MSG_SSB_SIRFNAV_START();

        public Message_51_7() : base(51, 0x07, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(51, 8, "SIRF_MSG_SSB_SIRFNAV_STOP")]
    public class Message_51_8 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIRFNAV_STOP Data = new tSIRF_MSG_SSB_SIRFNAV_STOP();

        public Message_51_8() : base(51, 0x08, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The pair (51, 9) follows directly after (51, 8). The constructor's 0x09 equals the
    /// attribute's 9.
    /// </summary>
    [MessageAttribute(51, 9, "SIRF_MSG_SSB_RESULT")]
    public class Message_51_9 : BaseMessage
    {
        public tSIRF_MSG_SSB_RESULT Data = new tSIRF_MSG_SSB_RESULT();

        public Message_51_9() : base(51, 0x09, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The attribute writes decimal 24 and the constructor writes 0x18. These agree, since 1 × 16 +
    /// 8 = 24.
    /// </summary>
    [MessageAttribute(51, 24, "SIRF_MSG_SSB_SIRFNAV5_START")]
    public class Message_51_24 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIRFNAV5_START Data = new tSIRF_MSG_SSB_SIRFNAV5_START();

        public Message_51_24() : base(51, 0x18, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// Message_54_1 and Message_54_2 hold the same payload type, which ends in GNSS_STATE_INFO.
    /// Only the pair (54, 1) versus (54, 2) and the name string tell them apart, so a change to
    /// that payload type affects both messages.
    /// </summary>
    [MessageAttribute(54, 1, "SIRF_MSG_SSB_STARTUP_INFO")]
    public class Message_54_1 : BaseMessage
    {
        public tSIRF_MSG_SSB_GNSS_STATE_INFO Data = new tSIRF_MSG_SSB_GNSS_STATE_INFO();

        public Message_54_1() : base(54, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(54, 2, "SIRF_MSG_SSB_STOP_INFO")]
    public class Message_54_2 : BaseMessage
    {
        /// <summary>
        /// This is a separate new instance of the same type Message_54_1 uses. The two messages
        /// share a Data object only if a caller assigns one object to both public fields.
        /// </summary>
        public tSIRF_MSG_SSB_GNSS_STATE_INFO Data = new tSIRF_MSG_SSB_GNSS_STATE_INFO();

        public Message_54_2() : base(54, 0x02, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(54, 3, "SIRF_MSG_SSB_POWER_UP_INFO")]
    public class Message_54_3 : BaseMessage
    {
        /// <summary>
        /// This payload type's name lacks the MSG_ segment found in the attribute's name string, as
        /// does Message_54_4's. The class only needs the type to exist and convert to BaseDataItem.
        /// </summary>
        public tSIRF_SSB_POWER_UP_INFO Data = new tSIRF_SSB_POWER_UP_INFO();

        public Message_54_3() : base(54, 0x03, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(54, 4, "SIRF_MSG_SSB_POWER_DOWN_INFO")]
    public class Message_54_4 : BaseMessage
    {
        public tSIRF_SSB_POWER_DOWN_INFO Data = new tSIRF_SSB_POWER_DOWN_INFO();

        public Message_54_4() : base(54, 0x04, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The first number 56 forms the largest group in this file. Its second numbers are 1–5, 17–19,
    /// 32–42, 65–68, 70–71, 80–90, 95 and 255.
    /// </summary>
    [MessageAttribute(56, 1, "SIRF_MSG_SSB_EE_GPS_TIME_INFO")]
    public class Message_56_1 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_GPS_TIME_INFO Data = new tSIRF_MSG_SSB_EE_GPS_TIME_INFO();

        public Message_56_1() : base(56, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 2, "SIRF_MSG_SSB_EE_INTEGRITY")]
    public class Message_56_2 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_INTEGRITY Data = new tSIRF_MSG_SSB_EE_INTEGRITY();

        public Message_56_2() : base(56, 0x02, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 3, "SIRF_MSG_SSB_EE_STATE")]
    public class Message_56_3 : BaseMessage
    {
        /// <summary>
        /// The payload type name adds an _MSG ending that the name string does not have, as does
        /// Message_56_4's. The pair and the name string, not the payload type name, identify the
        /// message.
        /// </summary>
        public tSIRF_MSG_SSB_EE_STATE_MSG Data = new tSIRF_MSG_SSB_EE_STATE_MSG();

        public Message_56_3() : base(56, 0x03, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 4, "SIRF_MSG_SSB_EE_CLK_BIAS_ADJ")]
    public class Message_56_4 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_CLK_BIAS_ADJ_MSG Data = new tSIRF_MSG_SSB_EE_CLK_BIAS_ADJ_MSG();

        public Message_56_4() : base(56, 0x04, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 5, "SIRF_MSG_SSB_EE_50BPS_DATA_VERIFIED")]
    public class Message_56_5 : BaseMessage
    {
        public tSIRF_MSG_SSB_50BPS_DATA Data = new tSIRF_MSG_SSB_50BPS_DATA();

        public Message_56_5() : base(56, 0x05, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The pair (56, 17) appears as 0x11 in the constructor, since 1 × 16 + 1 = 17. The payload
    /// type here drops the SSB segment used by most neighbouring payload types.
    /// </summary>
    [MessageAttribute(56, 17, "SIRF_MSG_SSB_EE_EPHEMERIS_AGE")]
    public class Message_56_17 : BaseMessage
    {
        public tSIRF_MSG_EE_AGE Data = new tSIRF_MSG_EE_AGE();

        public Message_56_17() : base(56, 0x11, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 18, "SIRF_MSG_SSB_EE_STORE_NOW")]
    public class Message_56_18 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_STORE_NOW Data = new tSIRF_MSG_SSB_EE_STORE_NOW();

        /// <summary>
        /// 0x12 is 1 × 16 + 2 = 18, matching the attribute's decimal 18.
        /// </summary>
        public Message_56_18() : base(56, 0x12, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 19, "SIRF_MSG_SSB_EE_FILE_PART_RESP")]
    public class Message_56_19 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_FILE_PART_RESP Data = new tSIRF_MSG_SSB_EE_FILE_PART_RESP();

        /// <summary>
        /// 0x13 is 1 × 16 + 3 = 19, matching the attribute's decimal 19.
        /// </summary>
        public Message_56_19() : base(56, 0x13, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The second numbers jump from 19 to 32 here. The constructor's 0x20 is 2 × 16 + 0 = 32.
    /// </summary>
    [MessageAttribute(56, 32, "SIRF_MSG_SSB_SIF_ACK_NACK")]
    public class Message_56_32 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_ACK_NACK Data = new tSIRF_MSG_SSB_SIF_ACK_NACK();

        public Message_56_32() : base(56, 0x20, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 33, "SIRF_MSG_SSB_SIF_EE_AGE")]
    public class Message_56_33 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_EE_AGE Data = new tSIRF_MSG_SSB_SIF_EE_AGE();

        public Message_56_33() : base(56, 0x21, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 34, "SIRF_MSG_SSB_SIF_SGEE_AGE")]
    public class Message_56_34 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_SGEE_AGE Data = new tSIRF_MSG_SSB_SIF_SGEE_AGE();

        public Message_56_34() : base(56, 0x22, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 35, "SIRF_MSG_SSB_SIF_PKT_INVOKE_DLD")]
    public class Message_56_35 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_PKT_INVOKE_DLD Data = new tSIRF_MSG_SSB_SIF_PKT_INVOKE_DLD();

        /// <summary>
        /// 0x23 is 2 × 16 + 3 = 35, matching the attribute.
        /// </summary>
        public Message_56_35() : base(56, 0x23, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 36, "SIRF_MSG_SSB_SIF_PKT_ERASE")]
    public class Message_56_36 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_PKT_ERASE Data = new tSIRF_MSG_SSB_SIF_PKT_ERASE();

        public Message_56_36() : base(56, 0x24, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 37, "SIRF_MSG_SSB_SIF_STR_PKT_DATA")]
    public class Message_56_37 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_STR_PKT_DATA Data = new tSIRF_MSG_SSB_SIF_STR_PKT_DATA();

        public Message_56_37() : base(56, 0x25, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 38, "SIRF_MSG_SSB_SIF_RCV_PKT_DATA")]
    public class Message_56_38 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_RCV_PKT_DATA Data = new tSIRF_MSG_SSB_SIF_RCV_PKT_DATA();

        public Message_56_38() : base(56, 0x26, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 39, "SIRF_MSG_SSB_SIF_NVM_HEADER_DATA")]
    public class Message_56_39 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA Data = new tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA();

        /// <summary>
        /// 0x27 is 2 × 16 + 7 = 39, matching the attribute.
        /// </summary>
        public Message_56_39() : base(56, 0x27, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The name string ends in GET_HOST_HEADER, but the payload type name ends in GET_NVM_HEADER.
    /// The class name and pair come from the attribute and constructor, not from the payload type,
    /// so code that looks up this payload by type must use the NVM name.
    /// </summary>
    [MessageAttribute(56, 40, "SIRF_MSG_SSB_SIF_GET_HOST_HEADER")]
    public class Message_56_40 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_GET_NVM_HEADER Data = new tSIRF_MSG_SSB_SIF_GET_NVM_HEADER();

        public Message_56_40() : base(56, 0x28, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 41, "SIRF_MSG_SSB_SIF_AIDING_STATUS")]
    public class Message_56_41 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_AIDING_STATUS Data = new tSIRF_MSG_SSB_SIF_AIDING_STATUS();

        public Message_56_41() : base(56, 0x29, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 42, "SIRF_MSG_SSB_SIF_STATUS")]
    public class Message_56_42 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_STATUS Data = new tSIRF_MSG_SSB_SIF_STATUS();

        /// <summary>
        /// The letter digit A stands for 10 in hexadecimal, so 0x2A is 2 × 16 + 10 = 42, matching
        /// the attribute.
        /// </summary>
        public Message_56_42() : base(56, 0x2A, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// 0x41 is 4 × 16 + 1 = 65. In this file the _EXT classes sit at fixed distances from their
    /// counterparts: 64 above for 1–4 (1 → 65, 4 → 68), 53 above for 17–18 (17 → 70) and 48 above
    /// for 32–42 (32 → 80, 42 → 90).
    /// </summary>
    [MessageAttribute(56, 65, "SIRF_MSG_SSB_EE_GPS_TIME_INFO_EXT")]
    public class Message_56_65 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_GPS_TIME_INFO_EXT Data = new tSIRF_MSG_SSB_EE_GPS_TIME_INFO_EXT();

        public Message_56_65() : base(56, 0x41, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 66, "SIRF_MSG_SSB_EE_INTEGRITY_EXT")]
    public class Message_56_66 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_INTEGRITY_EXT Data = new tSIRF_MSG_SSB_EE_INTEGRITY_EXT();

        public Message_56_66() : base(56, 0x42, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 67, "SIRF_MSG_SSB_EE_STATE_EXT")]
    public class Message_56_67 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_STATE_EXT Data = new tSIRF_MSG_SSB_EE_STATE_EXT();

        public Message_56_67() : base(56, 0x43, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 68, "SIRF_MSG_SSB_EE_CLK_BIAS_ADJ_EXT")]
    public class Message_56_68 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_CLK_BIAS_ADJ_EXT Data = new tSIRF_MSG_SSB_EE_CLK_BIAS_ADJ_EXT();

        public Message_56_68() : base(56, 0x44, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 70, "SIRF_MSG_SSB_EE_EPHEMERIS_AGE_EXT")]
    public class Message_56_70 : BaseMessage
    {
        public tSIRF_MSG_EE_AGE_EXT Data = new tSIRF_MSG_EE_AGE_EXT();

        /// <summary>
        /// 0x46 is 4 × 16 + 6 = 70. The payload type, like Message_56_17's, lacks the SSB segment.
        /// </summary>
        public Message_56_70() : base(56, 0x46, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 71, "SIRF_MSG_SSB_EE_STORE_NOW_EXT")]
    public class Message_56_71 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_STORE_NOW_EXT Data = new tSIRF_MSG_SSB_EE_STORE_NOW_EXT();

        public Message_56_71() : base(56, 0x47, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The second number 80 is also used by Message_48_80. Only the first number, 56 versus 48,
    /// keeps the two pairs distinct, so both numbers matter when identifying a class.
    /// </summary>
    [MessageAttribute(56, 80, "SIRF_MSG_SSB_SIF_ACK_NACK_EXT")]
    public class Message_56_80 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_ACK_NACK_EXT Data = new tSIRF_MSG_SSB_SIF_ACK_NACK_EXT();

        public Message_56_80() : base(56, 0x50, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 81, "SIRF_MSG_SSB_SIF_EE_AGE_RSP_EXT")]
    public class Message_56_81 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_EE_AGE_RSP_EXT Data = new tSIRF_MSG_SSB_SIF_EE_AGE_RSP_EXT();

        public Message_56_81() : base(56, 0x51, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 82, "SIRF_MSG_SSB_SIF_SGEE_AGE_EXT")]
    public class Message_56_82 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_SGEE_AGE_EXT Data = new tSIRF_MSG_SSB_SIF_SGEE_AGE_EXT();

        public Message_56_82() : base(56, 0x52, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 83, "SIRF_MSG_SSB_SIF_PKT_INVOKE_DLD_EXT")]
    public class Message_56_83 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_PKT_INVOKE_DLD_EXT Data = new tSIRF_MSG_SSB_SIF_PKT_INVOKE_DLD_EXT();

        /// <summary>
        /// 0x53 is 5 × 16 + 3 = 83, matching the attribute.
        /// </summary>
        public Message_56_83() : base(56, 0x53, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 84, "SIRF_MSG_SSB_SIF_PKT_ERASE_EXT")]
    public class Message_56_84 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_PKT_ERASE_EXT Data = new tSIRF_MSG_SSB_SIF_PKT_ERASE_EXT();

        public Message_56_84() : base(56, 0x54, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 85, "SIRF_MSG_SSB_SIF_STR_PKT_DATA_EXT")]
    public class Message_56_85 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_STR_PKT_DATA_EXT Data = new tSIRF_MSG_SSB_SIF_STR_PKT_DATA_EXT();

        public Message_56_85() : base(56, 0x55, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 86, "SIRF_MSG_SSB_SIF_RCV_PKT_DATA_EXT")]
    public class Message_56_86 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_RCV_PKT_DATA_EXT Data = new tSIRF_MSG_SSB_SIF_RCV_PKT_DATA_EXT();

        public Message_56_86() : base(56, 0x56, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 87, "SIRF_MSG_SSB_SIF_NVM_HEADER_DATA_EXT")]
    public class Message_56_87 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA_EXT Data = new tSIRF_MSG_SSB_SIF_NVM_HEADER_DATA_EXT();

        public Message_56_87() : base(56, 0x57, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 88, "SIRF_MSG_SSB_SIF_GET_HOST_HEADER_EXT")]
    public class Message_56_88 : BaseMessage
    {
        /// <summary>
        /// The name string ends in GET_HOST_HEADER_EXT while the payload type ends in
        /// GET_NVM_HEADER_EXT, the same split seen in Message_56_40.
        /// </summary>
        public tSIRF_MSG_SSB_SIF_GET_NVM_HEADER_EXT Data = new tSIRF_MSG_SSB_SIF_GET_NVM_HEADER_EXT();

        public Message_56_88() : base(56, 0x58, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 89, "SIRF_MSG_SSB_SIF_AIDING_STATUS_EXT")]
    public class Message_56_89 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_AIDING_STATUS_EXT Data = new tSIRF_MSG_SSB_SIF_AIDING_STATUS_EXT();

        public Message_56_89() : base(56, 0x59, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 90, "SIRF_MSG_SSB_SIF_STATUS_EXT")]
    public class Message_56_90 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_STATUS_EXT Data = new tSIRF_MSG_SSB_SIF_STATUS_EXT();

        /// <summary>
        /// 0x5A is 5 × 16 + 10 = 90, the last of the consecutive _EXT run that starts at 80.
        /// </summary>
        public Message_56_90() : base(56, 0x5A, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(56, 95, "SIRF_MSG_SSB_SIF_ACTIVITY_INDICATION")]
    public class Message_56_95 : BaseMessage
    {
        public tSIRF_MSG_SSB_SIF_ACTIVITY_INDICATION Data = new tSIRF_MSG_SSB_SIF_ACTIVITY_INDICATION();

        /// <summary>
        /// 0x5F is 5 × 16 + 15 = 95, the only second number between 91 and 254 in the 56 group.
        /// </summary>
        public Message_56_95() : base(56, 0x5F, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// Here the attribute itself uses hexadecimal. 0xFF is 15 × 16 + 15 = 255, the largest value a
    /// single byte can hold, and the class name spells it in decimal as 255.
    /// </summary>
    [MessageAttribute(56, 0xFF, "SIRF_MSG_SSB_EE_ACK")]
    public class Message_56_255 : BaseMessage
    {
        public tSIRF_MSG_SSB_EE_ACK Data = new tSIRF_MSG_SSB_EE_ACK();

        public Message_56_255() : base(56, 0xFF, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// Three classes share the first number 63, with second numbers 7, 8 and 9. Each has its own
    /// payload type named with the matching digit.
    /// </summary>
    [MessageAttribute(63, 7, "SIRF_MSG_SSB_TEST_MODE_DATA_7")]
    public class Message_63_7 : BaseMessage
    {
        public tSIRF_MSG_SSB_TEST_MODE_DATA_7 Data = new tSIRF_MSG_SSB_TEST_MODE_DATA_7();

        public Message_63_7() : base(63, 0x07, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(63, 8, "SIRF_MSG_SSB_TEST_MODE_DATA_8")]
    public class Message_63_8 : BaseMessage
    {
        public tSIRF_MSG_SSB_TEST_MODE_DATA_8 Data = new tSIRF_MSG_SSB_TEST_MODE_DATA_8();

        public Message_63_8() : base(63, 0x08, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(63, 9, "SIRF_MSG_SSB_TEST_MODE_DATA_9")]
    public class Message_63_9 : BaseMessage
    {
        public tSIRF_MSG_SSB_TEST_MODE_DATA_9 Data = new tSIRF_MSG_SSB_TEST_MODE_DATA_9();

        public Message_63_9() : base(63, 0x09, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// Three classes share the first number 64, with second numbers 1, 2 and 3. Each has its own
    /// payload type.
    /// </summary>
    [MessageAttribute(64, 1, "SIRF_MSG_SSB_NL_AUX_INIT_DATA")]
    public class Message_64_1 : BaseMessage
    {
        public tSIRF_MSG_SSB_NL_AUX_INIT_DATA Data = new tSIRF_MSG_SSB_NL_AUX_INIT_DATA();

        public Message_64_1() : base(64, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(64, 2, "SIRF_MSG_SSB_NL_AUX_MEAS_DATA")]
    public class Message_64_2 : BaseMessage
    {
        public tSIRF_MSG_SSB_NL_AUX_MEAS_DATA Data = new tSIRF_MSG_SSB_NL_AUX_MEAS_DATA();

        public Message_64_2() : base(64, 0x02, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(64, 3, "SIRF_MSG_SSB_NL_AUX_AID_DATA")]
    public class Message_64_3 : BaseMessage
    {
        public tSIRF_MSG_SSB_NL_AUX_AID_DATA Data = new tSIRF_MSG_SSB_NL_AUX_AID_DATA();

        public Message_64_3() : base(64, 0x03, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(65, 192, "SIRF_MSG_SSB_GPIO_READ")]
    public class Message_65_192 : BaseMessage
    {
        public tSIRF_MSG_SSB_GPIO_READ Data = new tSIRF_MSG_SSB_GPIO_READ();

        /// <summary>
        /// 0xC0 is 12 × 16 + 0 = 192, matching the attribute's decimal 192.
        /// </summary>
        public Message_65_192() : base(65, 0xC0, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(66, 0, "SIRF_MSG_SSB_DOP_VALUES")]
    public class Message_66_0 : BaseMessage
    {
        public tSIRF_MSG_SSB_DOP_VALUES Data = new tSIRF_MSG_SSB_DOP_VALUES();

        public Message_66_0() : base(66, 0x00, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    /// <summary>
    /// The first number 67 appears with second numbers 1 and 16. In Message_67_16, 0x10 is 1 × 16 +
    /// 0 = 16.
    /// </summary>
    [MessageAttribute(67, 1, "SIRF_MSG_SSB_GNSS_NAV_DATA")]
    public class Message_67_1 : BaseMessage
    {
        public tSIRF_MSG_SSB_GNSS_NAV_DATA Data = new tSIRF_MSG_SSB_GNSS_NAV_DATA();

        public Message_67_1() : base(67, 0x01, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(67, 16, "SIRF_MSG_SSB_GNSS_SAT_DATA")]
    public class Message_67_16 : BaseMessage
    {
        public tSIRF_MSG_SSB_GNSS_SAT_DATA Data = new tSIRF_MSG_SSB_GNSS_SAT_DATA();

        public Message_67_16() : base(67, 0x10, Factory.Instance()) { }
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
    [MessageAttribute(68, 0, "SIRF_MSG_SSB_TRKR_DBG")]
    public class Message_68_0 : BaseMessage
    {
        /// <summary>
        /// Unlike every other class here, the payload is the general VariableData type rather than
        /// a type named after the message.
        /// </summary>
        public VariableData Data = new VariableData();

        public Message_68_0() : base(68, 0x00, Factory.Instance()) { }
        /// <summary>
        /// The VariableData payload is still returned as BaseDataItem, so VariableData must convert
        /// to BaseDataItem in the same way as the other payload types.
        /// </summary>
        public override BaseDataItem GetData()
        {
            return Data;
        }
    }
}
