/*
 * Binds each pair of message identifier bytes, a major id of 232, 234, 235 or 236 and a minor id
 * under it, to one BaseMessage subclass and one payload type. Every class has the same shape. A
 * MessageAttribute carries the two bytes and a name string, and a public Data field is built when
 * the message is created. A parameterless constructor passes the same two bytes and the object
 * from Factory.Instance(), cast to BaseFactory, to the base class, and a GetData override hands
 * Data back as a BaseDataItem. The classes hold no state but their Data field and do not call one
 * another. Most payload types belong to one class alone, but 232/65 and 232/66 share one type, as
 * do 234/1 and 234/5.
 */
namespace Msg {
    /// <summary>
    /// The attribute pair and the base-constructor pair are the same two constants in every class
    /// here, and a new class should keep them equal so the attribute and the object report one
    /// identity. The byte casts apply to constants, so an id above 255 is a compile error rather
    /// than a silent wrap. Minor 255, used at 232/255, is the highest value the byte can hold.
    /// </summary>
    [MessageAttribute(((byte)(232)), ((byte)(25)), "MIVOMEX_MSG_SSB_SIF_GET_EE_AGE")]
    public class Message_232_25 : BaseMessage {
        
        /// <summary>
        /// Created by a field initializer, which C# runs before the base constructor, so Data is
        /// already set if the base constructor calls GetData. Each instance gets its own payload
        /// object. The field is public and not readonly, so a caller may replace it, and GetData
        /// then returns the replacement.
        /// </summary>
        public tMIVOMEX_MSG_SSB_SIF_EE_AGE Data = new tMIVOMEX_MSG_SSB_SIF_EE_AGE();
        
        /// <summary>
        /// Takes no arguments, so the identity of a message comes only from the constants written
        /// here. Every instance of a class carries the same major and minor bytes, and nothing
        /// passed at run time can change them through this constructor.
        /// </summary>
        public Message_232_25() : 
                base(((byte)(232)), ((byte)(25)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        /// <summary>
        /// Returns the current value of Data, widened to BaseDataItem, so code that holds only a
        /// BaseMessage reference can still reach the typed payload without knowing which subclass
        /// it has. The override keyword means BaseMessage declares GetData as virtual or abstract,
        /// so a call through a base reference reaches this body.
        /// </summary>
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    /// <summary>
    /// The payload type names in most classes follow the attribute name. 232/25 above is an
    /// exception: its type drops the GET_ that its name string keeps, while this class's type keeps
    /// it, so the two neighbours hold differently patterned type names.
    /// </summary>
    [MessageAttribute(((byte)(232)), ((byte)(26)), "MIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE")]
    public class Message_232_26 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE Data = new tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE();
        
        public Message_232_26() : 
                base(((byte)(232)), ((byte)(26)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(27)), "MIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA")]
    public class Message_232_27 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA Data = new tMIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA();
        
        public Message_232_27() : 
                base(((byte)(232)), ((byte)(27)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(28)), "MIVOMEX_MSG_SSB_HOST_ACK_NACK")]
    public class Message_232_28 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_HOST_ACK_NACK Data = new tMIVOMEX_MSG_SSB_HOST_ACK_NACK();
        
        public Message_232_28() : 
                base(((byte)(232)), ((byte)(28)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(29)), "MIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER")]
    public class Message_232_29 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER Data = new tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER();
        
        public Message_232_29() : 
                base(((byte)(232)), ((byte)(29)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(30)), "MIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER")]
    public class Message_232_30 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER Data = new tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER();
        
        public Message_232_30() : 
                base(((byte)(232)), ((byte)(30)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(31)), "MIVOMEX_MSG_SSB_READ_I2CDATA")]
    public class Message_232_31 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_READ_I2CData Data = new tMIVOMEX_MSG_SSB_READ_I2CData();
        
        public Message_232_31() : 
                base(((byte)(232)), ((byte)(31)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(32)), "MIVOMEX_MSG_SSB_SIF_DISABLE_AIDING")]
    public class Message_232_32 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING Data = new tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING();
        
        public Message_232_32() : 
                base(((byte)(232)), ((byte)(32)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(33)), "MIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS")]
    public class Message_232_33 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS Data = new tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS();
        
        public Message_232_33() : 
                base(((byte)(232)), ((byte)(33)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    /// <summary>
    /// Minor ids under major 232 come in blocks: 25 to 33, 65 to 67, 69, 73 to 87, 89 to 92, 208,
    /// and 252 to 255. A new class under 232 needs a minor id outside these blocks, since no two
    /// classes here share a pair of bytes.
    /// </summary>
    [MessageAttribute(((byte)(232)), ((byte)(65)), "MIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT")]
    public class Message_232_65 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT Data = new tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT();
        
        public Message_232_65() : 
                base(((byte)(232)), ((byte)(65)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(66)), "MIVOMEX_MSG_SSB_EE_POLL_STATE_EXT")]
    public class Message_232_66 : BaseMessage {
        
        /// <summary>
        /// Holds tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT, the same payload type as 232/65, while
        /// the attribute gives a different name. A change to that type changes what both messages
        /// carry, though each instance still builds its own object.
        /// </summary>
        public tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT Data = new tMIVOMEX_MSG_SSB_EE_SEA_PROVIDE_EPH_EXT();
        
        public Message_232_66() : 
                base(((byte)(232)), ((byte)(66)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(67)), "MIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD_EXT")]
    public class Message_232_67 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD_EXT Data = new tMIVOMEX_MSG_SSB_EE_FILE_DOWNLOAD_EXT();
        
        public Message_232_67() : 
                base(((byte)(232)), ((byte)(67)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(69)), "MIVOMEX_MSG_SSB_EE_FILE_PART_EXT")]
    public class Message_232_69 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_EE_FILE_PART_EXT Data = new tMIVOMEX_MSG_SSB_EE_FILE_PART_EXT();
        
        public Message_232_69() : 
                base(((byte)(232)), ((byte)(69)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(73)), "MIVOMEX_MSG_SSB_SIF_START_DLD_EXT")]
    public class Message_232_73 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_START_DLD_EXT Data = new tMIVOMEX_MSG_SSB_SIF_START_DLD_EXT();
        
        public Message_232_73() : 
                base(((byte)(232)), ((byte)(73)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(74)), "MIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE_EXT")]
    public class Message_232_74 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE_EXT Data = new tMIVOMEX_MSG_SSB_SIF_EE_FILE_SIZE_EXT();
        
        public Message_232_74() : 
                base(((byte)(232)), ((byte)(74)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(75)), "MIVOMEX_MSG_SSB_SIF_PKT_DATA_EXT")]
    public class Message_232_75 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_PKT_DATA_EXT Data = new tMIVOMEX_MSG_SSB_SIF_PKT_DATA_EXT();
        
        public Message_232_75() : 
                base(((byte)(232)), ((byte)(75)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    /// <summary>
    /// Starts the run 76 to 84, whose names repeat those of 25 to 33 with _EXT added, at a fixed
    /// offset of 51 in the minor byte: 25 + 51 = 76 for GET_EE_AGE and 33 + 51 = 84 for
    /// GET_AIDING_STATUS. Each class in the run has its own _EXT payload type, so changing one side
    /// of a pair leaves the other untouched.
    /// </summary>
    [MessageAttribute(((byte)(232)), ((byte)(76)), "MIVOMEX_MSG_SSB_SIF_GET_EE_AGE_EXT")]
    public class Message_232_76 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_GET_EE_AGE_EXT Data = new tMIVOMEX_MSG_SSB_SIF_GET_EE_AGE_EXT();
        
        public Message_232_76() : 
                base(((byte)(232)), ((byte)(76)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(77)), "MIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT")]
    public class Message_232_77 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT Data = new tMIVOMEX_MSG_SSB_SIF_GET_SGEE_AGE_EXT();
        
        public Message_232_77() : 
                base(((byte)(232)), ((byte)(77)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(78)), "MIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA_EXT")]
    public class Message_232_78 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA_EXT Data = new tMIVOMEX_MSG_SSB_HOST_RCV_PKT_DATA_EXT();
        
        public Message_232_78() : 
                base(((byte)(232)), ((byte)(78)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(79)), "MIVOMEX_MSG_SSB_HOST_ACK_NACK_EXT")]
    public class Message_232_79 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_HOST_ACK_NACK_EXT Data = new tMIVOMEX_MSG_SSB_HOST_ACK_NACK_EXT();
        
        public Message_232_79() : 
                base(((byte)(232)), ((byte)(79)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(80)), "MIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER_EXT")]
    public class Message_232_80 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER_EXT Data = new tMIVOMEX_MSG_SSB_SIF_GET_NVM_HEADER_EXT();
        
        public Message_232_80() : 
                base(((byte)(232)), ((byte)(80)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(81)), "MIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER_EXT")]
    public class Message_232_81 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER_EXT Data = new tMIVOMEX_MSG_SSB_SIF_UPDATE_NVM_HEADER_EXT();
        
        public Message_232_81() : 
                base(((byte)(232)), ((byte)(81)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(82)), "MIVOMEX_MSG_SSB_READ_I2CDATA_EXT")]
    public class Message_232_82 : BaseMessage {
        
        /// <summary>
        /// The payload type is spelled I2CData_EXT while the name string reads I2CDATA_EXT, so a
        /// case-sensitive text search on one spelling misses the other.
        /// </summary>
        public tMIVOMEX_MSG_SSB_READ_I2CData_EXT Data = new tMIVOMEX_MSG_SSB_READ_I2CData_EXT();
        
        public Message_232_82() : 
                base(((byte)(232)), ((byte)(82)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(83)), "MIVOMEX_MSG_SSB_SIF_DISABLE_AIDING_EXT")]
    public class Message_232_83 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING_EXT Data = new tMIVOMEX_MSG_SSB_SIF_DISABLE_AIDING_EXT();
        
        public Message_232_83() : 
                base(((byte)(232)), ((byte)(83)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(84)), "MIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS_EXT")]
    public class Message_232_84 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS_EXT Data = new tMIVOMEX_MSG_SSB_SIF_GET_AIDING_STATUS_EXT();
        
        public Message_232_84() : 
                base(((byte)(232)), ((byte)(84)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    /// <summary>
    /// Minor ids 85, 86 and 87 carry the names of 252, 253 and 254 with _EXT added. Here the offset
    /// is not the fixed 51 of the run from 76, so only the names tie each pair together, and each
    /// side has its own payload type.
    /// </summary>
    [MessageAttribute(((byte)(232)), ((byte)(85)), "MIVOMEX_MSG_SSB_SIF_SET_CONFIG_EXT")]
    public class Message_232_85 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_SET_CONFIG_EXT Data = new tMIVOMEX_MSG_SSB_SIF_SET_CONFIG_EXT();
        
        public Message_232_85() : 
                base(((byte)(232)), ((byte)(85)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(86)), "MIVOMEX_MSG_SSB_EE_STORAGE_CONTROL_EXT")]
    public class Message_232_86 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL_EXT Data = new tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL_EXT();
        
        public Message_232_86() : 
                base(((byte)(232)), ((byte)(86)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(87)), "MIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS_EXT")]
    public class Message_232_87 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS_EXT Data = new tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS_EXT();
        
        public Message_232_87() : 
                base(((byte)(232)), ((byte)(87)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    /// <summary>
    /// Minor ids 89 to 92 each use a payload type whose name matches the attribute name exactly, so
    /// for this block the type can be found from the name string alone.
    /// </summary>
    [MessageAttribute(((byte)(232)), ((byte)(89)), "MIVOMEX_MSG_SSB_SIF_PROCESS_REQ")]
    public class Message_232_89 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_PROCESS_REQ Data = new tMIVOMEX_MSG_SSB_SIF_PROCESS_REQ();
        
        public Message_232_89() : 
                base(((byte)(232)), ((byte)(89)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(90)), "MIVOMEX_MSG_SSB_SIF_SET_START")]
    public class Message_232_90 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_SET_START Data = new tMIVOMEX_MSG_SSB_SIF_SET_START();
        
        public Message_232_90() : 
                base(((byte)(232)), ((byte)(90)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(91)), "MIVOMEX_MSG_SSB_SIF_SET_STOP")]
    public class Message_232_91 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_SET_STOP Data = new tMIVOMEX_MSG_SSB_SIF_SET_STOP();
        
        public Message_232_91() : 
                base(((byte)(232)), ((byte)(91)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(92)), "MIVOMEX_MSG_SSB_SIF_SYNC_NEW_SGEE_FILE")]
    public class Message_232_92 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_SYNC_NEW_SGEE_FILE Data = new tMIVOMEX_MSG_SSB_SIF_SYNC_NEW_SGEE_FILE();
        
        public Message_232_92() : 
                base(((byte)(232)), ((byte)(92)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(208)), "MIVOMEX_MSG_SSB_POS_FROMPART_REQ")]
    public class Message_232_208 : BaseMessage {
        
        /// <summary>
        /// The payload type carries RSP in its name while the attribute name for 232/208 ends in
        /// REQ. The fields of tMIVOMEX_MSG_SSB_PARTPOS_RSP, not the name string, define what this
        /// message holds.
        /// </summary>
        public tMIVOMEX_MSG_SSB_PARTPOS_RSP Data = new tMIVOMEX_MSG_SSB_PARTPOS_RSP();
        
        public Message_232_208() : 
                base(((byte)(232)), ((byte)(208)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(252)), "MIVOMEX_MSG_SSB_SIF_SET_CONFIG")]
    public class Message_232_252 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SIF_SET_CONFIG Data = new tMIVOMEX_MSG_SSB_SIF_SET_CONFIG();
        
        public Message_232_252() : 
                base(((byte)(232)), ((byte)(252)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(253)), "MIVOMEX_MSG_SSB_EE_STORAGE_CONTROL")]
    public class Message_232_253 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL Data = new tMIVOMEX_MSG_SSB_EE_STORAGE_CONTROL();
        
        public Message_232_253() : 
                base(((byte)(232)), ((byte)(253)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(254)), "MIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS")]
    public class Message_232_254 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS Data = new tMIVOMEX_MSG_SSB_EE_DISABLE_EE_SECS();
        
        public Message_232_254() : 
                base(((byte)(232)), ((byte)(254)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(232)), ((byte)(255)), "MIVOMEX_MSG_SSB_EE_DEBUG")]
    public class Message_232_255 : BaseMessage {
        
        /// <summary>
        /// Built from the PROPRIETARY_DEBUG payload type while the attribute name is EE_DEBUG, so
        /// the type and the name string for 232/255 have to be searched under different words.
        /// </summary>
        public tMIVOMEX_MSG_SSB_EE_PROPRIETARY_DEBUG Data = new tMIVOMEX_MSG_SSB_EE_PROPRIETARY_DEBUG();
        
        public Message_232_255() : 
                base(((byte)(232)), ((byte)(255)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    /// <summary>
    /// Minor id 1 appears under majors 234, 235 and 236 alike, so the minor byte alone never
    /// identifies a message. For example, 234/1 is the sensor config and 236/1 the factory reset,
    /// told apart only by the major byte.
    /// </summary>
    [MessageAttribute(((byte)(234)), ((byte)(1)), "MIVOMEX_MSG_SSB_SENSOR_CONFIG")]
    public class Message_234_1 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SENSOR_CONFIG Data = new tMIVOMEX_MSG_SSB_SENSOR_CONFIG();
        
        public Message_234_1() : 
                base(((byte)(234)), ((byte)(1)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(234)), ((byte)(2)), "MIVOMEX_MSG_SSB_SENSOR_SWITCH")]
    public class Message_234_2 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SENSOR_SWITCH Data = new tMIVOMEX_MSG_SSB_SENSOR_SWITCH();
        
        public Message_234_2() : 
                base(((byte)(234)), ((byte)(2)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(234)), ((byte)(3)), "MIVOMEX_MSG_SSB_SENSOR_POLL_PARAMS")]
    public class Message_234_3 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SENSOR_POLL_PARAMS Data = new tMIVOMEX_MSG_SSB_SENSOR_POLL_PARAMS();
        
        public Message_234_3() : 
                base(((byte)(234)), ((byte)(3)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    [MessageAttribute(((byte)(234)), ((byte)(4)), "MIVOMEX_MSG_SSB_SENSOR_ORIENTATION")]
    public class Message_234_4 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SENSOR_ORIENTATION Data = new tMIVOMEX_MSG_SSB_SENSOR_ORIENTATION();
        
        public Message_234_4() : 
                base(((byte)(234)), ((byte)(4)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    /// <summary>
    /// The EXT sensor config at 234/5 uses the same non-EXT payload type as 234/1. A change to
    /// tMIVOMEX_MSG_SSB_SENSOR_CONFIG affects both messages.
    /// </summary>
    [MessageAttribute(((byte)(234)), ((byte)(5)), "MIVOMEX_MSG_SSB_SENSOR_CONFIG_EXT")]
    public class Message_234_5 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_SENSOR_CONFIG Data = new tMIVOMEX_MSG_SSB_SENSOR_CONFIG();
        
        public Message_234_5() : 
                base(((byte)(234)), ((byte)(5)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    /// <summary>
    /// The only class under major 235. Its name has EXT in the middle rather than as the _EXT
    /// suffix the 232 classes use, and its payload type is used by no other class.
    /// </summary>
    [MessageAttribute(((byte)(235)), ((byte)(1)), "MIVOMEX_MSG_SSB_EXT_GNSS_LOC_REQ")]
    public class Message_235_1 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_EXT_GNSS_LOC_REQ Data = new tMIVOMEX_MSG_SSB_EXT_GNSS_LOC_REQ();
        
        public Message_235_1() : 
                base(((byte)(235)), ((byte)(1)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
    
    /// <summary>
    /// The only class under major 236. Its FACTORY_RESET payload type belongs to it alone, unlike
    /// the types shared by 232/65 with 232/66 and by 234/1 with 234/5.
    /// </summary>
    [MessageAttribute(((byte)(236)), ((byte)(1)), "MIVOMEX_MSG_SSB_FACTORY_RESET")]
    public class Message_236_1 : BaseMessage {
        
        public tMIVOMEX_MSG_SSB_FACTORY_RESET Data = new tMIVOMEX_MSG_SSB_FACTORY_RESET();
        
        public Message_236_1() : 
                base(((byte)(236)), ((byte)(1)), ((BaseFactory)(Factory.Instance()))) {
        }
        
        public override BaseDataItem GetData() {
            return Data;
        }
    }
}
