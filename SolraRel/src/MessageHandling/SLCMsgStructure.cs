/*
 * Holds one message field with the columns InputMsg and OutputMsg share, plus byte bounds, a
 * default value and an integer messageType.
 */
namespace SolraRel.MessageHandling
{
    /// <summary>
    /// This structure denotes the InputMsg and OutputMsg structure..
    /// </summary>
    struct SLCMsgStructure
    {
        public int messageType;
        public int messageID;
        public string messageName;
        public int fieldNumber;
        public string fieldName;
        public int bytes;
        public string datatype;
        public string units;
        public double scale;
        public int startByte;
        public int endByte;
        public string defaultValue;
    }
}
