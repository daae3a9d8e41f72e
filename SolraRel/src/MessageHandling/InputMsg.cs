/*
 * Each instance describes one field of an input message rather than a whole message, holding its
 * identity, size, type, units, scaling, and both a default and a saved value.
 */
namespace SolraRel.MessageHandling
{
    /// <summary>
    /// Denotes a single input message structure
    /// </summary>
    public struct InputMsg
    {
        public int messageID;
        public string messageID_STR;
        public int subID;
        public string messageName;
        public int fieldNumber;
        public string fieldName;
        public int bytes;
        public string datatype;
        public string units;
        public double scale;
        public string defaultValue;
        public string savedValue;
        public string referenceField;
        public string Representation;
    }
}
