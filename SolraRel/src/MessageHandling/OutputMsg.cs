/*
 * Each instance describes one field of an output message: where it sits by start and end byte, its
 * type, units and scale, and both its raw and decoded text.
 */
namespace SolraRel.MessageHandling
{
    /// <summary>
    /// Denotes a single output message structure
    /// </summary>
    public struct OutputMsg
    {
        public int messageID;
        public string messageID_STR;
        public int fieldNumber;
        public string fieldName;
        public int bytes;
        public string datatype;
        public string units;
        public double scale;
        public int startByte;
        public int endByte;
        public string referenceField;
        public string rawValue;
        public string decodeValue;
        public int order;
        public bool IsResponse;
        public string Representation;
    }
}
